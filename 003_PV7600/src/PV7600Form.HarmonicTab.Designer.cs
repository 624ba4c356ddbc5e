namespace PV7600
{
    public partial class PV7600Form : System.Windows.Forms.Form
    {
        private void InitializeHarmonicTab()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
			System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnSelfDefineWaveExport.TabIndex = 155;
			this.btnSelfDefineWaveExport.Text = "Export";
			this.btnSelfDefineWaveExport.UseVisualStyleBackColor = true;
			this.btnSelfDefineWaveExport.Click += new System.EventHandler(this.btnSelfDefineWaveExport_Click);
			this.btnSelfDefineWaveImport.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnSelfDefineWaveImport.Location = new System.Drawing.Point(417, 4);
			this.btnSelfDefineWaveImport.Name = "btnSelfDefineWaveImport";
			this.btnSelfDefineWaveImport.Size = new System.Drawing.Size(76, 26);
			this.btnSelfDefineWaveImport.TabIndex = 154;
			this.btnSelfDefineWaveImport.Text = "Import";
			this.btnSelfDefineWaveImport.UseVisualStyleBackColor = true;
			this.btnSelfDefineWaveImport.Click += new System.EventHandler(this.btnSelfDefineWaveImport_Click);
			// 
			// TabSelfDefineWave
			// 
			this.TabSelfDefineWave.AttachedControl = this.superTabControlPanel3;
			this.TabSelfDefineWave.GlobalItem = false;
			this.TabSelfDefineWave.Name = "TabSelfDefineWave";
			this.TabSelfDefineWave.Text = "SelfDefineWave";
			// 
			// superTabControlPanelBar
			// 
			this.superTabControlPanelBar.AutoScroll = true;
			this.superTabControlPanelBar.Controls.Add(this.panHarmonicsList);
			this.superTabControlPanelBar.Controls.Add(this.panHarmonicsBar);
			this.superTabControlPanelBar.Controls.Add(this.panHarmonicsConfig);
			this.superTabControlPanelBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanelBar.Location = new System.Drawing.Point(0, 0);
			this.superTabControlPanelBar.Name = "superTabControlPanelBar";
			this.superTabControlPanelBar.Size = new System.Drawing.Size(1291, 400);
			this.superTabControlPanelBar.TabIndex = 0;
			this.superTabControlPanelBar.TabItem = this.TabHarmonic;
			// 
			// panHarmonicsList
			// 
			this.panHarmonicsList.CanvasColor = System.Drawing.SystemColors.Control;
			this.panHarmonicsList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panHarmonicsList.Controls.Add(this.grdHarmonics);
			this.panHarmonicsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panHarmonicsList.ExpandButtonVisible = false;
			this.panHarmonicsList.Location = new System.Drawing.Point(0, 330);
			this.panHarmonicsList.Name = "panHarmonicsList";
			this.panHarmonicsList.Size = new System.Drawing.Size(1291, 70);
			this.panHarmonicsList.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panHarmonicsList.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panHarmonicsList.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panHarmonicsList.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panHarmonicsList.Style.GradientAngle = 90;
			this.panHarmonicsList.TabIndex = 32;
			this.panHarmonicsList.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.panHarmonicsList.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panHarmonicsList.TitleStyle.BackColor2.Color = System.Drawing.Color.Red;
			this.panHarmonicsList.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
			this.panHarmonicsList.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panHarmonicsList.TitleStyle.GradientAngle = 90;
			this.panHarmonicsList.TitleText = "List";
			// 
			// grdHarmonics
			// 
			this.grdHarmonics.AllowUserToAddRows = false;
			this.grdHarmonics.AllowUserToResizeColumns = false;
			this.grdHarmonics.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdHarmonics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.grdHarmonics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdHarmonics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHarmonicOrder,
            this.colUa,
            this.colPA,
            this.colUb,
            this.colPB,
            this.colUc,
            this.colPC});
			this.grdHarmonics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdHarmonics.Location = new System.Drawing.Point(0, 26);
			this.grdHarmonics.MultiSelect = false;
			this.grdHarmonics.Name = "grdHarmonics";
			this.grdHarmonics.RowHeadersVisible = false;
			this.grdHarmonics.RowHeadersWidth = 50;
			this.grdHarmonics.RowTemplate.Height = 23;
			this.grdHarmonics.Size = new System.Drawing.Size(1291, 44);
			this.grdHarmonics.TabIndex = 31;
			this.grdHarmonics.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdHarmonics_MouseDown);
			this.grdHarmonics.Resize += new System.EventHandler(this.grdHarmonics_Resize);
			// 
			// colHarmonicOrder
			// 
			this.colHarmonicOrder.HeaderText = "Order";
			this.colHarmonicOrder.Name = "colHarmonicOrder";
			this.colHarmonicOrder.ReadOnly = true;
			this.colHarmonicOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colHarmonicOrder.Width = 40;
			// 
			// colUa
			// 
			this.colUa.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colUa.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colUa.DisplayFormat = "N3";
			this.colUa.HeaderText = "Ua(%f)";
			this.colUa.Increment = 1D;
			this.colUa.Name = "colUa";
			this.colUa.ReadOnly = true;
			this.colUa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPA
			// 
			this.colPA.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colPA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colPA.DisplayFormat = "N1";
			this.colPA.HeaderText = "PhaseA(°)";
			this.colPA.Increment = 1D;
			this.colPA.Name = "colPA";
			this.colPA.ReadOnly = true;
			this.colPA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colUb
			// 
			this.colUb.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colUb.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colUb.DisplayFormat = "N3";
			this.colUb.HeaderText = "Ub(%f)";
			this.colUb.Increment = 1D;
			this.colUb.Name = "colUb";
			this.colUb.ReadOnly = true;
			this.colUb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPB
			// 
			this.colPB.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colPB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colPB.DisplayFormat = "N1";
			this.colPB.HeaderText = "PhaseB(°)";
			this.colPB.Increment = 1D;
			this.colPB.Name = "colPB";
			this.colPB.ReadOnly = true;
			this.colPB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colUc
			// 
			this.colUc.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colUc.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colUc.DisplayFormat = "N3";
			this.colUc.HeaderText = "Uc(%f)";
			this.colUc.Increment = 1D;
			this.colUc.Name = "colUc";
			this.colUc.ReadOnly = true;
			this.colUc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPC
			// 
			this.colPC.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colPC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colPC.DisplayFormat = "N1";
			this.colPC.HeaderText = "PhaseC(°)";
			this.colPC.Increment = 1D;
			this.colPC.Name = "colPC";
			this.colPC.ReadOnly = true;
			this.colPC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panHarmonicsBar
			// 
			this.panHarmonicsBar.CanvasColor = System.Drawing.SystemColors.Control;
			this.panHarmonicsBar.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panHarmonicsBar.Controls.Add(this.panel2);
			this.panHarmonicsBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.panHarmonicsBar.Location = new System.Drawing.Point(0, 89);
			this.panHarmonicsBar.Name = "panHarmonicsBar";
			this.panHarmonicsBar.Size = new System.Drawing.Size(1291, 241);
			this.panHarmonicsBar.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panHarmonicsBar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panHarmonicsBar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panHarmonicsBar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panHarmonicsBar.Style.GradientAngle = 90;
			this.panHarmonicsBar.TabIndex = 31;
			this.panHarmonicsBar.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.panHarmonicsBar.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panHarmonicsBar.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.panHarmonicsBar.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
			this.panHarmonicsBar.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panHarmonicsBar.TitleStyle.GradientAngle = 90;
			this.panHarmonicsBar.TitleText = "Bar";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.Controls.Add(this.chartBar);
			this.panel2.Controls.Add(this.panVector);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 26);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1291, 215);
			this.panel2.TabIndex = 1;
			// 
			// chartBar
			// 
			chartArea2.AxisY.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Triangle;
			chartArea2.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea2.AxisY.Maximum = 100D;
			chartArea2.AxisY.Minimum = 0D;
			chartArea2.InnerPlotPosition.Auto = false;
			chartArea2.InnerPlotPosition.Height = 80.08644F;
			chartArea2.InnerPlotPosition.Width = 92.29894F;
			chartArea2.InnerPlotPosition.X = 5F;
			chartArea2.InnerPlotPosition.Y = 10F;
			chartArea2.Name = "V";
			this.chartBar.ChartAreas.Add(chartArea2);
			this.chartBar.Dock = System.Windows.Forms.DockStyle.Fill;
			legend1.Name = "Legend1";
			this.chartBar.Legends.Add(legend1);
			this.chartBar.Location = new System.Drawing.Point(303, 0);
			this.chartBar.Name = "chartBar";
			series1.ChartArea = "V";
			series1.IsVisibleInLegend = false;
			series1.Legend = "Legend1";
			series1.Name = "V";
			this.chartBar.Series.Add(series1);
			this.chartBar.Size = new System.Drawing.Size(988, 215);
			this.chartBar.TabIndex = 19;
			this.chartBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartBar_MouseDown);
			// 
			// panVector
			// 
			this.panVector.BackColor = System.Drawing.Color.Black;
			this.panVector.Dock = System.Windows.Forms.DockStyle.Left;
			this.panVector.Location = new System.Drawing.Point(0, 0);
			this.panVector.Name = "panVector";
			this.panVector.Size = new System.Drawing.Size(303, 215);
			this.panVector.TabIndex = 17;
			this.panVector.TabStop = false;
			this.panVector.Paint += new System.Windows.Forms.PaintEventHandler(this.panVector_Paint);
			this.panVector.Resize += new System.EventHandler(this.panVector_Resize);
			// 
			// panHarmonicsConfig
			// 
			this.panHarmonicsConfig.CanvasColor = System.Drawing.SystemColors.Control;
			this.panHarmonicsConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.panHarmonicsConfig.Controls.Add(this.grpHarmonicOrder);
			this.panHarmonicsConfig.Controls.Add(this.ctlHarmonicTHD);
			this.panHarmonicsConfig.Controls.Add(this.grpHarmonicType);
			this.panHarmonicsConfig.Controls.Add(this.grpSelectPhase);
			this.panHarmonicsConfig.Controls.Add(this.grpTHDFormal);
			this.panHarmonicsConfig.Dock = System.Windows.Forms.DockStyle.Top;
			this.panHarmonicsConfig.Location = new System.Drawing.Point(0, 0);
			this.panHarmonicsConfig.Name = "panHarmonicsConfig";
			this.panHarmonicsConfig.Size = new System.Drawing.Size(1291, 89);
			this.panHarmonicsConfig.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panHarmonicsConfig.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panHarmonicsConfig.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panHarmonicsConfig.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panHarmonicsConfig.Style.GradientAngle = 90;
			this.panHarmonicsConfig.TabIndex = 30;
			this.panHarmonicsConfig.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.panHarmonicsConfig.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panHarmonicsConfig.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.panHarmonicsConfig.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
			this.panHarmonicsConfig.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panHarmonicsConfig.TitleStyle.GradientAngle = 90;
			this.panHarmonicsConfig.TitleText = "Config";
			// 
			// grpHarmonicOrder
			// 
			this.grpHarmonicOrder.BackColor = System.Drawing.Color.Transparent;
			this.grpHarmonicOrder.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpHarmonicOrder.Style.BackColorGradientAngle = 90;
			this.grpHarmonicOrder.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpHarmonicOrder.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicOrder.Style.BorderBottomWidth = 1;
			this.grpHarmonicOrder.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpHarmonicOrder.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicOrder.Style.BorderLeftWidth = 1;
			this.grpHarmonicOrder.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicOrder.Style.BorderRightWidth = 1;
			this.grpHarmonicOrder.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicOrder.Style.BorderTopWidth = 1;
			this.grpHarmonicOrder.Style.CornerDiameter = 4;
			this.grpHarmonicOrder.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpHarmonicOrder.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpHarmonicOrder.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpHarmonicOrder.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpHarmonicOrder.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpHarmonicOrder.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpHarmonicOrder.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpHarmonicOrder.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpHarmonicOrder.Controls.Add(this.cbxHarmonicIndex);
			this.grpHarmonicOrder.Enabled = false;
			this.grpHarmonicOrder.Location = new System.Drawing.Point(496, 32);
			this.grpHarmonicOrder.Name = "grpHarmonicOrder";
			this.grpHarmonicOrder.Size = new System.Drawing.Size(130, 48);
			this.grpHarmonicOrder.TabIndex = 9;
			this.grpHarmonicOrder.Text = "Harmonic Order";
			// 
			// cbxHarmonicIndex
			// 
			this.cbxHarmonicIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxHarmonicIndex.FormattingEnabled = true;
			this.cbxHarmonicIndex.Location = new System.Drawing.Point(1, 2);
			this.cbxHarmonicIndex.Name = "cbxHarmonicIndex";
			this.cbxHarmonicIndex.Size = new System.Drawing.Size(121, 20);
			this.cbxHarmonicIndex.TabIndex = 0;
			this.cbxHarmonicIndex.SelectedIndexChanged += new System.EventHandler(this.cbxHarmonicIndex_SelectedIndexChanged);
			// 
			// ctlHarmonicTHD
			// 
			this.ctlHarmonicTHD.BackColor = System.Drawing.Color.Transparent;
			this.ctlHarmonicTHD.Caption = "Thd";
			this.ctlHarmonicTHD.CellBackColor = System.Drawing.Color.Yellow;
			this.ctlHarmonicTHD.CurrentValue = 0D;
			this.ctlHarmonicTHD.ForeColor = System.Drawing.Color.Black;
			this.ctlHarmonicTHD.Location = new System.Drawing.Point(646, 42);
			this.ctlHarmonicTHD.Name = "ctlHarmonicTHD";
			this.ctlHarmonicTHD.Price = 2;
			this.ctlHarmonicTHD.Size = new System.Drawing.Size(247, 30);
			this.ctlHarmonicTHD.TabIndex = 8;
			this.ctlHarmonicTHD.Units = "%f";
			// 
			// grpHarmonicType
			// 
			this.grpHarmonicType.BackColor = System.Drawing.Color.Transparent;
			this.grpHarmonicType.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpHarmonicType.Style.BackColorGradientAngle = 90;
			this.grpHarmonicType.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpHarmonicType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicType.Style.BorderBottomWidth = 1;
			this.grpHarmonicType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpHarmonicType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicType.Style.BorderLeftWidth = 1;
			this.grpHarmonicType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicType.Style.BorderRightWidth = 1;
			this.grpHarmonicType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpHarmonicType.Style.BorderTopWidth = 1;
			this.grpHarmonicType.Style.CornerDiameter = 4;
			this.grpHarmonicType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpHarmonicType.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpHarmonicType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpHarmonicType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpHarmonicType.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpHarmonicType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpHarmonicType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpHarmonicType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpHarmonicType.Controls.Add(this.rdbHarmonicTypeI);
			this.grpHarmonicType.Controls.Add(this.rdbHarmonicTypeU);
			this.grpHarmonicType.Location = new System.Drawing.Point(336, 32);
			this.grpHarmonicType.Name = "grpHarmonicType";
			this.grpHarmonicType.Size = new System.Drawing.Size(130, 48);
			this.grpHarmonicType.TabIndex = 3;
			this.grpHarmonicType.Text = "Harmonic Type";
			// 
			// rdbHarmonicTypeI
			// 
			this.rdbHarmonicTypeI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicTypeI.AutoSize = true;
			this.rdbHarmonicTypeI.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicTypeI.Location = new System.Drawing.Point(85, 3);
			this.rdbHarmonicTypeI.Name = "rdbHarmonicTypeI";
			this.rdbHarmonicTypeI.Size = new System.Drawing.Size(29, 16);
			this.rdbHarmonicTypeI.TabIndex = 2;
			this.rdbHarmonicTypeI.Text = "I";
			this.rdbHarmonicTypeI.UseVisualStyleBackColor = false;
			this.rdbHarmonicTypeI.Click += new System.EventHandler(this.rdbHarmonicTypeI_Click);
			// 
			// rdbHarmonicTypeU
			// 
			this.rdbHarmonicTypeU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicTypeU.AutoSize = true;
			this.rdbHarmonicTypeU.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicTypeU.Checked = true;
			this.rdbHarmonicTypeU.Location = new System.Drawing.Point(10, 3);
			this.rdbHarmonicTypeU.Name = "rdbHarmonicTypeU";
			this.rdbHarmonicTypeU.Size = new System.Drawing.Size(29, 16);
			this.rdbHarmonicTypeU.TabIndex = 1;
			this.rdbHarmonicTypeU.TabStop = true;
			this.rdbHarmonicTypeU.Text = "U";
			this.rdbHarmonicTypeU.UseVisualStyleBackColor = false;
			this.rdbHarmonicTypeU.Click += new System.EventHandler(this.rdbHarmonicTypeU_Click);
			// 
			// grpSelectPhase
			// 
			this.grpSelectPhase.BackColor = System.Drawing.Color.Transparent;
			this.grpSelectPhase.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpSelectPhase.Style.BackColorGradientAngle = 90;
			this.grpSelectPhase.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpSelectPhase.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectPhase.Style.BorderBottomWidth = 1;
			this.grpSelectPhase.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpSelectPhase.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectPhase.Style.BorderLeftWidth = 1;
			this.grpSelectPhase.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectPhase.Style.BorderRightWidth = 1;
			this.grpSelectPhase.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpSelectPhase.Style.BorderTopWidth = 1;
			this.grpSelectPhase.Style.CornerDiameter = 4;
			this.grpSelectPhase.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpSelectPhase.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpSelectPhase.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpSelectPhase.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpSelectPhase.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpSelectPhase.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpSelectPhase.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpSelectPhase.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpSelectPhase.Controls.Add(this.rdbHarmonicCPhase);
			this.grpSelectPhase.Controls.Add(this.rdbHarmonicBPhase);
			this.grpSelectPhase.Controls.Add(this.rdbHarmonicAPhase);
			this.grpSelectPhase.Location = new System.Drawing.Point(10, 32);
			this.grpSelectPhase.Name = "grpSelectPhase";
			this.grpSelectPhase.Size = new System.Drawing.Size(130, 48);
			this.grpSelectPhase.TabIndex = 2;
			this.grpSelectPhase.Text = "Select Phase ";
			// 
			// rdbHarmonicCPhase
			// 
			this.rdbHarmonicCPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicCPhase.AutoSize = true;
			this.rdbHarmonicCPhase.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicCPhase.Location = new System.Drawing.Point(92, 4);
			this.rdbHarmonicCPhase.Name = "rdbHarmonicCPhase";
			this.rdbHarmonicCPhase.Size = new System.Drawing.Size(29, 16);
			this.rdbHarmonicCPhase.TabIndex = 3;
			this.rdbHarmonicCPhase.Text = "C";
			this.rdbHarmonicCPhase.UseVisualStyleBackColor = false;
			this.rdbHarmonicCPhase.Click += new System.EventHandler(this.rdbHarmonicCPhase_Click);
			// 
			// rdbHarmonicBPhase
			// 
			this.rdbHarmonicBPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicBPhase.AutoSize = true;
			this.rdbHarmonicBPhase.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicBPhase.Location = new System.Drawing.Point(51, 4);
			this.rdbHarmonicBPhase.Name = "rdbHarmonicBPhase";
			this.rdbHarmonicBPhase.Size = new System.Drawing.Size(29, 16);
			this.rdbHarmonicBPhase.TabIndex = 2;
			this.rdbHarmonicBPhase.Text = "B";
			this.rdbHarmonicBPhase.UseVisualStyleBackColor = false;
			this.rdbHarmonicBPhase.Click += new System.EventHandler(this.rdbHarmonicBPhase_Click);
			// 
			// rdbHarmonicAPhase
			// 
			this.rdbHarmonicAPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicAPhase.AutoSize = true;
			this.rdbHarmonicAPhase.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicAPhase.Checked = true;
			this.rdbHarmonicAPhase.Location = new System.Drawing.Point(10, 4);
			this.rdbHarmonicAPhase.Name = "rdbHarmonicAPhase";
			this.rdbHarmonicAPhase.Size = new System.Drawing.Size(29, 16);
			this.rdbHarmonicAPhase.TabIndex = 1;
			this.rdbHarmonicAPhase.TabStop = true;
			this.rdbHarmonicAPhase.Text = "A";
			this.rdbHarmonicAPhase.UseVisualStyleBackColor = false;
			this.rdbHarmonicAPhase.Click += new System.EventHandler(this.rdbHarmonicAPhase_Click);
			// 
			// grpTHDFormal
			// 
			this.grpTHDFormal.BackColor = System.Drawing.Color.Transparent;
			this.grpTHDFormal.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.grpTHDFormal.Style.BackColorGradientAngle = 90;
			this.grpTHDFormal.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.grpTHDFormal.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpTHDFormal.Style.BorderBottomWidth = 1;
			this.grpTHDFormal.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.grpTHDFormal.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpTHDFormal.Style.BorderLeftWidth = 1;
			this.grpTHDFormal.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpTHDFormal.Style.BorderRightWidth = 1;
			this.grpTHDFormal.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.grpTHDFormal.Style.BorderTopWidth = 1;
			this.grpTHDFormal.Style.CornerDiameter = 4;
			this.grpTHDFormal.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.grpTHDFormal.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.grpTHDFormal.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.grpTHDFormal.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.grpTHDFormal.CanvasColor = System.Drawing.SystemColors.Control;
			this.grpTHDFormal.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.grpTHDFormal.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpTHDFormal.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.grpTHDFormal.Controls.Add(this.rdbHarmonicSetupTHDFormalf);
			this.grpTHDFormal.Controls.Add(this.rdbHarmonicSetupTHDFormalr);
			this.grpTHDFormal.Location = new System.Drawing.Point(173, 32);
			this.grpTHDFormal.Name = "grpTHDFormal";
			this.grpTHDFormal.Size = new System.Drawing.Size(130, 48);
			this.grpTHDFormal.TabIndex = 1;
			this.grpTHDFormal.Text = "THD Formal";
			// 
			// rdbHarmonicSetupTHDFormalf
			// 
			this.rdbHarmonicSetupTHDFormalf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicSetupTHDFormalf.AutoSize = true;
			this.rdbHarmonicSetupTHDFormalf.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicSetupTHDFormalf.Location = new System.Drawing.Point(85, 3);
			this.rdbHarmonicSetupTHDFormalf.Name = "rdbHarmonicSetupTHDFormalf";
			this.rdbHarmonicSetupTHDFormalf.Size = new System.Drawing.Size(35, 16);
			this.rdbHarmonicSetupTHDFormalf.TabIndex = 2;
			this.rdbHarmonicSetupTHDFormalf.Text = "%f";
			this.rdbHarmonicSetupTHDFormalf.UseVisualStyleBackColor = false;
			this.rdbHarmonicSetupTHDFormalf.Click += new System.EventHandler(this.rdbHarmonicSetupTHDFormalf_Click);
			// 
			// rdbHarmonicSetupTHDFormalr
			// 
			this.rdbHarmonicSetupTHDFormalr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rdbHarmonicSetupTHDFormalr.AutoSize = true;
			this.rdbHarmonicSetupTHDFormalr.BackColor = System.Drawing.Color.Transparent;
			this.rdbHarmonicSetupTHDFormalr.Checked = true;
			this.rdbHarmonicSetupTHDFormalr.Location = new System.Drawing.Point(10, 3);
			this.rdbHarmonicSetupTHDFormalr.Name = "rdbHarmonicSetupTHDFormalr";
			this.rdbHarmonicSetupTHDFormalr.Size = new System.Drawing.Size(35, 16);
			this.rdbHarmonicSetupTHDFormalr.TabIndex = 1;
			this.rdbHarmonicSetupTHDFormalr.TabStop = true;
			this.rdbHarmonicSetupTHDFormalr.Text = "%r";
			this.rdbHarmonicSetupTHDFormalr.UseVisualStyleBackColor = false;
			this.rdbHarmonicSetupTHDFormalr.Click += new System.EventHandler(this.rdbHarmonicSetupTHDFormalr_Click);
			// 
			// TabHarmonic
			// 
			this.TabHarmonic.AttachedControl = this.superTabControlPanelBar;
			this.TabHarmonic.GlobalItem = false;
			this.TabHarmonic.Name = "TabHarmonic";
			this.TabHarmonic.Text = "Harmonic";
			// 
			// popMenu
			// 
			this.popMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnusaveScope,
            this.mnuexportToExcel});
			this.popMenu.Name = "popScope";
			this.popMenu.Size = new System.Drawing.Size(176, 48);
			// 
			// mnusaveScope
			// 
			this.mnusaveScope.Name = "mnusaveScope";
			this.mnusaveScope.Size = new System.Drawing.Size(175, 22);
			this.mnusaveScope.Text = "Save To Bmp";
			this.mnusaveScope.Click += new System.EventHandler(this.mnusaveScope_Click);
			// 
			// mnuexportToExcel
			// 
			this.mnuexportToExcel.Name = "mnuexportToExcel";
			this.mnuexportToExcel.Size = new System.Drawing.Size(175, 22);
			this.mnuexportToExcel.Text = "Export To Excel...";
			this.mnuexportToExcel.Click += new System.EventHandler(this.mnuexportToExcel_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "BMP files (*.BMP)|*.BMP";
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Text = "notifyIcon1";
			this.notifyIcon1.Visible = true;
			// 
			// colListNo
			// 
			this.colListNo.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colListNo.HeaderText = "Order";
			this.colListNo.Name = "colListNo";
			this.colListNo.ReadOnly = true;
			this.colListNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colListNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colListNo.Width = 90;
			// 
			// colListWave
			// 
			this.colListWave.HeaderText = "Wave";
			this.colListWave.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Triangle",
            "Exp",
            "Ramp_rise",
            "Ramp_fall",
            "Sin_Pos",
            "Sin_Neg",
            "THDWave",
            "2nd_Step",
            "2nd_impulse"});
			this.colListWave.Name = "colListWave";
			this.colListWave.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colListWave.Width = 90;
			// 
			// colListFreq
			// 
			this.colListFreq.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListFreq.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle3.Format = "N1";
			this.colListFreq.DefaultCellStyle = dataGridViewCellStyle3;
			this.colListFreq.HeaderText = "Freq(Hz)";
			this.colListFreq.Increment = 1D;
			this.colListFreq.MaxValue = 9999D;
			this.colListFreq.MinValue = 0.0001D;
			this.colListFreq.Name = "colListFreq";
			this.colListFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colListFreq.Width = 90;
			// 
			// colListAM
			// 
			this.colListAM.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListAM.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle11.Format = "N1";
			this.colListAM.DefaultCellStyle = dataGridViewCellStyle11;
			this.colListAM.HeaderText = "AM(V)";
			this.colListAM.Increment = 1D;
			this.colListAM.MaxValue = 65535D;
			this.colListAM.MinValue = 0.1D;
			this.colListAM.Name = "colListAM";
			this.colListAM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colListAM.Width = 90;
			// 
			// colListTime
			// 
			this.colListTime.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle12.Format = "N3";
			this.colListTime.DefaultCellStyle = dataGridViewCellStyle12;
			this.colListTime.DisplayFormat = "N3";
			this.colListTime.HeaderText = "Time(S)";
			this.colListTime.Increment = 1D;
			this.colListTime.Name = "colListTime";
			this.colListTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colListTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colListTime.Width = 90;
			// 
			// colListKac
			// 
			this.colListKac.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListKac.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle13.Format = "N1";
			this.colListKac.DefaultCellStyle = dataGridViewCellStyle13;
			this.colListKac.HeaderText = "Kac(S)";
			this.colListKac.Increment = 1D;
			this.colListKac.Name = "colListKac";
			this.colListKac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colListSPhase
			// 
			this.colListSPhase.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListSPhase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle14.Format = "N1";
			this.colListSPhase.DefaultCellStyle = dataGridViewCellStyle14;
			this.colListSPhase.HeaderText = "S-Phase(Deg)";
			this.colListSPhase.Increment = 1D;
			this.colListSPhase.Name = "colListSPhase";
			this.colListSPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colListEPhase
			// 
			this.colListEPhase.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListEPhase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle15.Format = "N1";
			this.colListEPhase.DefaultCellStyle = dataGridViewCellStyle15;
			this.colListEPhase.HeaderText = "E-Phase(Deg)";
			this.colListEPhase.Increment = 1D;
			this.colListEPhase.Name = "colListEPhase";
			this.colListEPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colListOffSet
			// 
			this.colListOffSet.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListOffSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colListOffSet.DisplayFormat = "N3";
			this.colListOffSet.HeaderText = "OffSet";
			this.colListOffSet.Increment = 1D;
			this.colListOffSet.MaxValue = 300D;
			this.colListOffSet.MinValue = -300D;
			this.colListOffSet.Name = "colListOffSet";
			this.colListOffSet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colListKFreq
			// 
			this.colListKFreq.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.colListKFreq.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.colListKFreq.DisplayFormat = "N0";
			this.colListKFreq.HeaderText = "KFreq";
			this.colListKFreq.Increment = 1D;
			this.colListKFreq.Name = "colListKFreq";
			this.colListKFreq.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colListKFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colListKFreq.ToolTipText = "频率变化率";
			// 
			// colListType
			// 
			this.colListType.HeaderText = "Type";
			this.colListType.Items.AddRange(new object[] {
            "Time",
            "Trig"});
			this.colListType.Name = "colListType";
			// 
			// col3PhaseListOrder
			// 
			this.col3PhaseListOrder.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.col3PhaseListOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.col3PhaseListOrder.HeaderText = "Order";
			this.col3PhaseListOrder.Name = "col3PhaseListOrder";
			this.col3PhaseListOrder.ReadOnly = true;
			this.col3PhaseListOrder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col3PhaseListOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.col3PhaseListOrder.Width = 90;
			// 
			// col3PhaseListAWave
			// 
			this.col3PhaseListAWave.HeaderText = "A-Wave";
			this.col3PhaseListAWave.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Triangle",
            "Exp",
            "Ramp_rise",
            "Ramp_fall",
            "Sin_Pos",
            "Sin_Neg",
            "THDWave",
            "2nd_Step",
            "2nd_impulse"});
			this.col3PhaseListAWave.Name = "col3PhaseListAWave";
			this.col3PhaseListAWave.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.col3PhaseListAWave.Width = 90;
			// 
			// col3PhaseListBWave
			// 
			this.col3PhaseListBWave.HeaderText = "B-Wave";
			this.col3PhaseListBWave.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Triangle",
            "Exp",
            "Ramp_rise",
            "Ramp_fall",
            "Sin_Pos",
            "Sin_Neg",
            "THDWave",
            "2nd_Step",
            "2nd_impulse"});
			this.col3PhaseListBWave.Name = "col3PhaseListBWave";
			// 
			// col3PhaseListCWave
			// 
			this.col3PhaseListCWave.HeaderText = "C-Wave";
			this.col3PhaseListCWave.Items.AddRange(new object[] {
            "Sine",
            "Square",
            "Triangle",
            "Exp",
            "Ramp_rise",
            "Ramp_fall",
            "Sin_Pos",
            "Sin_Neg",
            "THDWave",
            "2nd_Step",
            "2nd_impulse"});
			this.col3PhaseListCWave.Name = "col3PhaseListCWave";
			// 
			// col3PhaseListAAM
			// 
			this.col3PhaseListAAM.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.col3PhaseListAAM.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			dataGridViewCellStyle17.Format = "N1";
			this.col3PhaseListAAM.DefaultCellStyle = dataGridViewCellStyle17;
			this.col3PhaseListAAM.HeaderText = "A-AM(V)";
			this.col3PhaseListAAM.Increment = 1D;
			this.col3PhaseListAAM.MaxValue = 65535D;
			this.col3PhaseListAAM.MinValue = 0.1D;
			this.col3PhaseListAAM.Name = "col3PhaseListAAM";
			this.col3PhaseListAAM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.col3PhaseListAAM.Width = 90;
			// 
			// col3PhaseListBAM
			// 
			this.col3PhaseListBAM.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.col3PhaseListBAM.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.col3PhaseListBAM.HeaderText = "B-AM(V)";
			this.col3PhaseListBAM.Increment = 1D;
			this.col3PhaseListBAM.Name = "col3PhaseListBAM";
			this.col3PhaseListBAM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col3PhaseListCAM
			// 
			this.col3PhaseListCAM.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.col3PhaseListCAM.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.col3PhaseListCAM.HeaderText = "C-AM(V)";
			this.col3PhaseListCAM.Increment = 1D;
			this.col3PhaseListCAM.Name = "col3PhaseListCAM";
			this.col3PhaseListCAM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col3PhaseListAOffSet
			// 
			this.col3PhaseListAOffSet.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.col3PhaseListAOffSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.col3PhaseListAOffSet.DisplayFormat = "N3";
			this.col3PhaseListAOffSet.HeaderText = "A-OffSet";
			this.col3PhaseListAOffSet.Increment = 1D;
			this.col3PhaseListAOffSet.MaxValue = 424D;
			this.col3PhaseListAOffSet.MinValue = -99.99D;
			this.col3PhaseListAOffSet.Name = "col3PhaseListAOffSet";
			this.col3PhaseListAOffSet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col3PhaseListBOffSet
			// 
			this.col3PhaseListBOffSet.BackgroundStyle.Class = "DataGridViewNumericBorder";
			this.col3PhaseListBOffSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.col3PhaseListBOffSet.DisplayFormat = "N3";
			this.col3PhaseListBOffSet.HeaderText = "B-OffSet";
			this.col3PhaseListBOffSet.Increment = 1D;
        }
    }
}
