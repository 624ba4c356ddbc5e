    using System;

    namespace PV7600
    {

    public partial class PV7600Form : System.Windows.Forms.Form
    {

        private void InitializeListAndStepTabs()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PV7600Form));




            var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            // SuperTabControl1
            //
            superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { superTabControl1.ControlBox.MenuBox, superTabControl1.ControlBox.CloseBox });
            superTabControl1.Controls.Add(superTabControlPanel4);
            superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControl1.Location = new System.Drawing.Point(0, 0);
            superTabControl1.Name = "superTabControl1";
            superTabControl1.ReorderTabsEnabled = true;
            superTabControl1.SelectedTabFont = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Bold);
            superTabControl1.SelectedTabIndex = 0;
            superTabControl1.Size = new System.Drawing.Size(1291, 400);
            superTabControl1.TabFont = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            superTabControl1.TabIndex = 0;
            superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] { TabListGeneralList, btnIEC61000_4_11 });
            superTabControl1.Text = "superTabControl1";
            //
            // SuperTabControlPanel4
            //
            superTabControlPanel4.Controls.Add(panStandard);
            superTabControlPanel4.Controls.Add(panSurgeTrap);
            superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControlPanel4.Location = new System.Drawing.Point(0, 29);
            superTabControlPanel4.Name = "superTabControlPanel4";
            superTabControlPanel4.Size = new System.Drawing.Size(1291, 371);
            superTabControlPanel4.TabIndex = 1;
            superTabControlPanel4.TabItem = TabListGeneralList;
            //
            // panStandard
            //
            panStandard.CanvasColor = System.Drawing.SystemColors.Control;
            panStandard.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panStandard.Controls.Add(superTabControlList);
            panStandard.Controls.Add(panListControl1);
            panStandard.Controls.Add(panListControl);
            panStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            panStandard.ExpandButtonVisible = false;
            panStandard.Location = new System.Drawing.Point(0, 0);
            panStandard.Name = "panStandard";
            panStandard.Size = new System.Drawing.Size(1291, 262);
            panStandard.Style.Alignment = System.Drawing.StringAlignment.Center;
            panStandard.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panStandard.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panStandard.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panStandard.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            panStandard.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            panStandard.Style.GradientAngle = 90;
            panStandard.TabIndex = 102;
            panStandard.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            panStandard.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panStandard.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panStandard.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            panStandard.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panStandard.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panStandard.TitleStyle.GradientAngle = 90;
            panStandard.TitleText = "List";

            //
            // superTabControlList
            //
            superTabControlList.ControlBox.CloseBox.Name = "";
            superTabControlList.ControlBox.MenuBox.Name = "";
            superTabControlList.ControlBox.Name = "";
            superTabControlList.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { superTabControlList.ControlBox.MenuBox, superTabControlList.ControlBox.CloseBox });
            superTabControlList.Controls.Add(superTabControlPanel6);
            superTabControlList.Controls.Add(superTabControlPanel5);
            superTabControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControlList.Location = new System.Drawing.Point(0, 26);
            superTabControlList.Name = "superTabControlList";
            superTabControlList.ReorderTabsEnabled = true;
            superTabControlList.SelectedTabFont = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Bold);
            superTabControlList.SelectedTabIndex = 1;
            superTabControlList.Size = new System.Drawing.Size(1291, 160);
            superTabControlList.TabFont = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            superTabControlList.TabIndex = 102;
            superTabControlList.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] { tabParallelList, tab3PhaseList });
            superTabControlList.Text = "superTabControl2";
            //
            // superTabControlPanel5
            //
            superTabControlPanel5.Controls.Add(grdList);
            superTabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControlPanel5.Location = new System.Drawing.Point(0, 29);
            superTabControlPanel5.Name = "superTabControlPanel5";
            superTabControlPanel5.Size = new System.Drawing.Size(1291, 131);
            superTabControlPanel5.TabIndex = 1;
            superTabControlPanel5.TabItem = tabParallelList;
            //
            // grdList
            //
            grdList.AllowUserToAddRows = false;
            grdList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grdList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colListNo, colListWave, colListFreq, colListAM, colListTime, colListKac, colListSPhase, colListEPhase, colListOffSet, colListKFreq, colListType });
            grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            grdList.Location = new System.Drawing.Point(0, 0);
            grdList.MultiSelect = false;
            grdList.Name = "grdList";
            grdList.RowHeadersVisible = false;
            grdList.RowHeadersWidth = 50;
            grdList.RowTemplate.Height = 23;
            grdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grdList.Size = new System.Drawing.Size(1291, 131);
            grdList.TabIndex = 157;
            grdList.Resize += new EventHandler(grdList_Resize);


            tabParallelList.AttachedControl = superTabControlPanel5;
            tabParallelList.GlobalItem = false;
            tabParallelList.Name = "tabParallelList";
            tabParallelList.Text = "Parallel";
            //
            // superTabControlPanel6
            //
            superTabControlPanel6.Controls.Add(grd3PhaseList);
            superTabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControlPanel6.Location = new System.Drawing.Point(0, 29);
            superTabControlPanel6.Name = "superTabControlPanel6";
            superTabControlPanel6.Size = new System.Drawing.Size(1291, 131);
            superTabControlPanel6.TabIndex = 0;
            superTabControlPanel6.TabItem = tab3PhaseList;
            //
            // grd3PhaseList
            //
            grd3PhaseList.AllowUserToAddRows = false;
            grd3PhaseList.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grd3PhaseList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            grd3PhaseList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grd3PhaseList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { col3PhaseListOrder, col3PhaseListAWave, col3PhaseListBWave, col3PhaseListCWave, col3PhaseListAAM, col3PhaseListBAM, col3PhaseListCAM, col3PhaseListAOffSet, col3PhaseListBOffSet, col3PhaseListCOffSet, col3PhaseListKFreq, col3PhaseListFreq, col3PhaseListTime, col3PhaseListKac, col3PhaseListSPhase, col3PhaseListEPhase, col3PhaseListType });
            grd3PhaseList.Dock = System.Windows.Forms.DockStyle.Fill;
            grd3PhaseList.Location = new System.Drawing.Point(0, 0);
            grd3PhaseList.MultiSelect = false;
            grd3PhaseList.Name = "grd3PhaseList";
            grd3PhaseList.RowHeadersVisible = false;
            grd3PhaseList.RowHeadersWidth = 50;
            grd3PhaseList.RowTemplate.Height = 23;
            grd3PhaseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grd3PhaseList.Size = new System.Drawing.Size(1291, 131);
            grd3PhaseList.TabIndex = 158;
            grd3PhaseList.Resize += new EventHandler(grd3PhaseList_Resize);
            tab3PhaseList.AttachedControl = superTabControlPanel6;
            tab3PhaseList.GlobalItem = false;
            tab3PhaseList.Name = "tab3PhaseList";
            tab3PhaseList.Text = "3Phase";
            //
            // panListControl1
            //
            panListControl1.Controls.Add(prgList);
            panListControl1.Controls.Add(btnListAdd);
            panListControl1.Controls.Add(btnListDelete);
            panListControl1.Controls.Add(btnListExport);
            panListControl1.Controls.Add(btnListInsert);
            panListControl1.Controls.Add(btnListImport);
            panListControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panListControl1.Location = new System.Drawing.Point(0, 186);
            panListControl1.Name = "panListControl1";
            panListControl1.Size = new System.Drawing.Size(1291, 38);
            panListControl1.TabIndex = 101;
            //
            // prgList
            //
            prgList.Dock = System.Windows.Forms.DockStyle.Fill;
            prgList.Location = new System.Drawing.Point(0, 0);
            prgList.Name = "prgList";
            prgList.Size = new System.Drawing.Size(1291, 38);
            prgList.Step = 1;
            prgList.TabIndex = 213;
            prgList.Visible = false;
            //
            // btnListAdd
            //
            btnListAdd.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListAdd.Location = new System.Drawing.Point(5, 6);
            btnListAdd.Name = "btnListAdd";
            btnListAdd.Size = new System.Drawing.Size(76, 26);
            btnListAdd.TabIndex = 151;
            btnListAdd.Text = "Add";
            btnListAdd.UseVisualStyleBackColor = true;
            btnListAdd.Click += new System.EventHandler(btnListAdd_Click);
            //
            // btnListDelete
            //
            btnListDelete.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListDelete.Location = new System.Drawing.Point(163, 6);
            btnListDelete.Name = "btnListDelete";
            btnListDelete.Size = new System.Drawing.Size(76, 26);
            btnListDelete.TabIndex = 152;
            btnListDelete.Text = "Delete";
            btnListDelete.UseVisualStyleBackColor = true;
            btnListDelete.Click += new System.EventHandler(btnListDelete_Click);
            //
            // btnListExport
            //
            btnListExport.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListExport.Location = new System.Drawing.Point(321, 6);
            btnListExport.Name = "btnListExport";
            btnListExport.Size = new System.Drawing.Size(76, 26);
            btnListExport.TabIndex = 155;
            btnListExport.Text = "Export";
            btnListExport.UseVisualStyleBackColor = true;
            btnListExport.Click += new System.EventHandler(btnListExport_Click);
            //
            // btnListInsert
            //
            btnListInsert.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListInsert.Location = new System.Drawing.Point(84, 6);
            btnListInsert.Name = "btnListInsert";
            btnListInsert.Size = new System.Drawing.Size(76, 26);
            btnListInsert.TabIndex = 153;
            btnListInsert.Text = "Insert";
            btnListInsert.UseVisualStyleBackColor = true;
            btnListInsert.Click += new System.EventHandler(btnListInsert_Click);
            //
            // btnListImport
            //
            btnListImport.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListImport.Location = new System.Drawing.Point(242, 6);
            btnListImport.Name = "btnListImport";
            btnListImport.Size = new System.Drawing.Size(76, 26);
            btnListImport.TabIndex = 154;
            btnListImport.Text = "Import";
            btnListImport.UseVisualStyleBackColor = true;
            btnListImport.Click += new System.EventHandler(btnListImport_Click);
            //
            // panListControl
            //
            panListControl.Controls.Add(panListControl2);
            panListControl.Controls.Add(btnListRun);
            panListControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            panListControl.Location = new System.Drawing.Point(0, 224);
            panListControl.Name = "panListControl";
            panListControl.Size = new System.Drawing.Size(1291, 38);
            panListControl.TabIndex = 100;
            //
            // panListControl2
            //
            panListControl2.Controls.Add(lblListCurrentLoop);
            panListControl2.Controls.Add(cbxEndState);
            panListControl2.Controls.Add(lblEndState);
            panListControl2.Controls.Add(cbxFileName);
            panListControl2.Controls.Add(lblListFileName);
            panListControl2.Controls.Add(btnListDownLoad);
            panListControl2.Controls.Add(btnListLoad);
            panListControl2.Controls.Add(edtListRunCount);
            panListControl2.Controls.Add(lblListRunCount);
            panListControl2.Controls.Add(edtListRunJump);
            panListControl2.Controls.Add(lblListRunJump);
            panListControl2.Location = new System.Drawing.Point(5, 5);
            panListControl2.Name = "panListControl2";
            panListControl2.Size = new System.Drawing.Size(940, 32);
            panListControl2.TabIndex = 161;
            //
            // lblListCurrentLoop
            //
            lblListCurrentLoop.AutoSize = true;
            lblListCurrentLoop.Font = new System.Drawing.Font("Calibri", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblListCurrentLoop.ForeColor = System.Drawing.Color.Red;
            lblListCurrentLoop.Location = new System.Drawing.Point(862, 4);
            lblListCurrentLoop.Name = "lblListCurrentLoop";
            lblListCurrentLoop.Size = new System.Drawing.Size(17, 19);
            lblListCurrentLoop.TabIndex = 179;
            lblListCurrentLoop.Text = "1";
            //
            // cbxEndState
            //
            cbxEndState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxEndState.FormattingEnabled = true;
            cbxEndState.Items.AddRange(new object[] { "Stop", "Last" });
            cbxEndState.Location = new System.Drawing.Point(493, 4);
            cbxEndState.Name = "cbxEndState";
            cbxEndState.Size = new System.Drawing.Size(65, 20);
            cbxEndState.TabIndex = 178;
            //
            // lblEndState
            //
            lblEndState.AutoSize = true;
            lblEndState.Location = new System.Drawing.Point(431, 8);
            lblEndState.Name = "lblEndState";
            lblEndState.Size = new System.Drawing.Size(59, 12);
            lblEndState.TabIndex = 177;
            lblEndState.Text = "End State";
            //
            // cbxFileName
            //
            cbxFileName.FormattingEnabled = true;
            cbxFileName.Location = new System.Drawing.Point(68, 4);
            cbxFileName.Name = "cbxFileName";
            cbxFileName.Size = new System.Drawing.Size(121, 20);
            cbxFileName.TabIndex = 176;
            //
            // lblListFileName
            //
            lblListFileName.AutoSize = true;
            lblListFileName.Location = new System.Drawing.Point(8, 8);
            lblListFileName.Name = "lblListFileName";
            lblListFileName.Size = new System.Drawing.Size(53, 12);
            lblListFileName.TabIndex = 175;
            lblListFileName.Text = "FileName";
            //
            // btnListDownLoad
            //
            btnListDownLoad.BackColor = System.Drawing.SystemColors.Control;
            btnListDownLoad.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListDownLoad.Location = new System.Drawing.Point(293, 1);
            btnListDownLoad.Name = "btnListDownLoad";
            btnListDownLoad.Size = new System.Drawing.Size(76, 26);
            btnListDownLoad.TabIndex = 174;
            btnListDownLoad.Text = "DownLoad";
            btnListDownLoad.UseVisualStyleBackColor = false;
            btnListDownLoad.Click += new System.EventHandler(btnListDownLoad_Click);
            //
            // btnListLoad
            //
            btnListLoad.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListLoad.Location = new System.Drawing.Point(195, 1);
            btnListLoad.Name = "btnListLoad";
            btnListLoad.Size = new System.Drawing.Size(76, 26);
            btnListLoad.TabIndex = 173;
            btnListLoad.Text = "Load";
            btnListLoad.UseVisualStyleBackColor = true;
            btnListLoad.Click += new System.EventHandler(btnListLoad_Click);
            //
            // edtListRunCount
            //
            edtListRunCount.Location = new System.Drawing.Point(790, 3);
            edtListRunCount.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            edtListRunCount.Name = "edtListRunCount";
            edtListRunCount.Size = new System.Drawing.Size(56, 22);
            edtListRunCount.TabIndex = 172;
            edtListRunCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            edtListRunCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // lblListRunCount
            //
            lblListRunCount.AutoSize = true;
            lblListRunCount.Location = new System.Drawing.Point(725, 8);
            lblListRunCount.Name = "lblListRunCount";
            lblListRunCount.Size = new System.Drawing.Size(59, 12);
            lblListRunCount.TabIndex = 171;
            lblListRunCount.Text = "Run Count";
            //
            // edtListRunJump
            //
            edtListRunJump.Location = new System.Drawing.Point(623, 3);
            edtListRunJump.Name = "edtListRunJump";
            edtListRunJump.Size = new System.Drawing.Size(75, 22);
            edtListRunJump.TabIndex = 170;
            edtListRunJump.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // lblListRunJump
            //
            lblListRunJump.AutoSize = true;
            lblListRunJump.Location = new System.Drawing.Point(564, 8);
            lblListRunJump.Name = "lblListRunJump";
            lblListRunJump.Size = new System.Drawing.Size(53, 12);
            lblListRunJump.TabIndex = 169;
            lblListRunJump.Text = "Run Jump";
            //
            // btnListRun
            //
            btnListRun.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnListRun.Location = new System.Drawing.Point(951, 8);
            btnListRun.Name = "btnListRun";
            btnListRun.Size = new System.Drawing.Size(76, 26);
            btnListRun.TabIndex = 160;
            btnListRun.Text = "Run";
            btnListRun.UseVisualStyleBackColor = true;
            btnListRun.Click += new System.EventHandler(btnListRun_Click);
            //
            // panSurgeTrap
            //
            panSurgeTrap.CanvasColor = System.Drawing.SystemColors.Control;
            panSurgeTrap.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            panSurgeTrap.Controls.Add(panel3);
            panSurgeTrap.Dock = System.Windows.Forms.DockStyle.Bottom;
            panSurgeTrap.ExpandButtonVisible = false;
            panSurgeTrap.Location = new System.Drawing.Point(0, 262);
            panSurgeTrap.Name = "panSurgeTrap";
            panSurgeTrap.Size = new System.Drawing.Size(1291, 109);
            panSurgeTrap.Style.Alignment = System.Drawing.StringAlignment.Center;
            panSurgeTrap.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panSurgeTrap.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panSurgeTrap.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panSurgeTrap.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            panSurgeTrap.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            panSurgeTrap.Style.GradientAngle = 90;
            panSurgeTrap.TabIndex = 101;
            panSurgeTrap.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            panSurgeTrap.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panSurgeTrap.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panSurgeTrap.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            panSurgeTrap.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panSurgeTrap.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panSurgeTrap.TitleStyle.GradientAngle = 90;
            panSurgeTrap.TitleText = "Surge-Trap";

            //
            // panel3
            //
            panel3.Controls.Add(grpListWave);
            panel3.Controls.Add(btnSurgeTrapRun);
            panel3.Controls.Add(panelSurgeTrapParamter);
            panel3.Controls.Add(grpSurgeTrap);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(0, 26);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1291, 83);
            panel3.TabIndex = 1;
            //
            // grpListWave
            //
            grpListWave.BackColor = System.Drawing.Color.Transparent;
            grpListWave.CanvasColor = System.Drawing.SystemColors.Control;
            grpListWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            grpListWave.Controls.Add(rdbListThd);
            grpListWave.Controls.Add(rdbListSine);
            grpListWave.Location = new System.Drawing.Point(177, 11);
            grpListWave.Name = "grpListWave";
            grpListWave.Size = new System.Drawing.Size(160, 61);
            grpListWave.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            grpListWave.Style.BackColorGradientAngle = 90;
            grpListWave.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            grpListWave.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpListWave.Style.BorderBottomWidth = 1;
            grpListWave.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            grpListWave.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpListWave.Style.BorderLeftWidth = 1;
            grpListWave.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpListWave.Style.BorderRightWidth = 1;
            grpListWave.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpListWave.Style.BorderTopWidth = 1;
            grpListWave.Style.CornerDiameter = 4;
            grpListWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            grpListWave.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            grpListWave.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            grpListWave.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            grpListWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpListWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpListWave.TabIndex = 163;
            grpListWave.Text = "Wave";
            //
            // rdbListThd
            //
            rdbListThd.AutoSize = true;
            rdbListThd.Location = new System.Drawing.Point(86, 9);
            rdbListThd.Name = "rdbListThd";
            rdbListThd.Size = new System.Drawing.Size(41, 16);
            rdbListThd.TabIndex = 1;
            rdbListThd.Text = "THD";
            rdbListThd.UseVisualStyleBackColor = true;
            rdbListThd.Click += new EventHandler(rdbListThd_Click);
            //
            // rdbListSine
            //
            rdbListSine.AutoSize = true;
            rdbListSine.Checked = true;
            rdbListSine.Location = new System.Drawing.Point(3, 9);
            rdbListSine.Name = "rdbListSine";
            rdbListSine.Size = new System.Drawing.Size(47, 16);
            rdbListSine.TabIndex = 0;
            rdbListSine.TabStop = true;
            rdbListSine.Text = "Sine";
            rdbListSine.UseVisualStyleBackColor = true;
            rdbListSine.Click += new EventHandler(rdbListSine_Click);
            //
            // btnSurgeTrapRun
            //
            btnSurgeTrapRun.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnSurgeTrapRun.Location = new System.Drawing.Point(1159, 33);
            btnSurgeTrapRun.Name = "btnSurgeTrapRun";
            btnSurgeTrapRun.Size = new System.Drawing.Size(76, 26);
            btnSurgeTrapRun.TabIndex = 162;
            btnSurgeTrapRun.Text = "Run";
            btnSurgeTrapRun.UseVisualStyleBackColor = true;
            btnSurgeTrapRun.Click += new System.EventHandler(btnSurgeTrapRun_Click);
            //
            // panelSurgeTrapParamter
            //
            panelSurgeTrapParamter.BackColor = System.Drawing.Color.Transparent;
            panelSurgeTrapParamter.Controls.Add(lblListStart);
            panelSurgeTrapParamter.Controls.Add(edtlListStart);
            panelSurgeTrapParamter.Controls.Add(lblListPercent);
            panelSurgeTrapParamter.Controls.Add(edtListPercent);
            panelSurgeTrapParamter.Controls.Add(lblListWidth);
            panelSurgeTrapParamter.Controls.Add(edtListWidth);
            panelSurgeTrapParamter.Controls.Add(lblListPeriod);
            panelSurgeTrapParamter.Controls.Add(edtListPeriod);
            panelSurgeTrapParamter.Controls.Add(lblListFrequency);
            panelSurgeTrapParamter.Controls.Add(edtListFrequency);
            panelSurgeTrapParamter.Controls.Add(edtListRMS);
            panelSurgeTrapParamter.Controls.Add(lblListRMS);
            panelSurgeTrapParamter.Location = new System.Drawing.Point(346, 18);
            panelSurgeTrapParamter.Name = "panelSurgeTrapParamter";
            panelSurgeTrapParamter.Size = new System.Drawing.Size(800, 51);
            panelSurgeTrapParamter.TabIndex = 106;
            //
            // lblListStart
            //
            lblListStart.AutoSize = true;
            lblListStart.Font = new System.Drawing.Font("Calibri", 9.0f);
            lblListStart.Location = new System.Drawing.Point(405, 23);
            lblListStart.Name = "lblListStart";
            lblListStart.Size = new System.Drawing.Size(32, 14);
            lblListStart.TabIndex = 160;
            lblListStart.Text = "Start";
            //
            // edtlListStart
            //
            edtlListStart.Location = new System.Drawing.Point(441, 19);
            edtlListStart.Name = "edtlListStart";
            edtlListStart.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("edtlListStart.OcxState"));
            edtlListStart.Size = new System.Drawing.Size(71, 23);
            edtlListStart.TabIndex = 159;
            edtlListStart.OnChange += edtlListStart_OnChange;
            //
            // lblListPercent
            //
            lblListPercent.AutoSize = true;
            lblListPercent.Font = new System.Drawing.Font("Calibri", 9.0f);
            lblListPercent.Location = new System.Drawing.Point(661, 23);
            lblListPercent.Name = "lblListPercent";
            lblListPercent.Size = new System.Drawing.Size(47, 14);
            lblListPercent.TabIndex = 158;
            lblListPercent.Text = "Percent";
            //
            // edtListPercent
            //
            edtListPercent.Location = new System.Drawing.Point(713, 19);
            edtListPercent.Name = "edtListPercent";
            edtListPercent.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("edtListPercent.OcxState"));
            edtListPercent.Size = new System.Drawing.Size(71, 23);
            edtListPercent.TabIndex = 157;
            edtListPercent.OnChange += edtListPercent_OnChange;
            //
            // lblListWidth
            //
            lblListWidth.AutoSize = true;
            lblListWidth.Font = new System.Drawing.Font("Calibri", 9.0f);
            lblListWidth.Location = new System.Drawing.Point(533, 23);
            lblListWidth.Name = "lblListWidth";
            lblListWidth.Size = new System.Drawing.Size(40, 14);
            lblListWidth.TabIndex = 156;
            lblListWidth.Text = "Width";
            //
            // edtListWidth
            //
            edtListWidth.Location = new System.Drawing.Point(577, 19);
            edtListWidth.Name = "edtListWidth";
            edtListWidth.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("edtListWidth.OcxState"));
            edtListWidth.Size = new System.Drawing.Size(71, 23);
            edtListWidth.TabIndex = 155;
            edtListWidth.OnChange += edtListWidth_OnChange;
            //
            // lblListPeriod
            //
            lblListPeriod.AutoSize = true;
            lblListPeriod.Font = new System.Drawing.Font("Calibri", 9.0f);
            lblListPeriod.Location = new System.Drawing.Point(268, 23);
            lblListPeriod.Name = "lblListPeriod";
            lblListPeriod.Size = new System.Drawing.Size(42, 14);
            lblListPeriod.TabIndex = 154;
            lblListPeriod.Text = "Period";
            //
            // edtListPeriod
            //
            edtListPeriod.Location = new System.Drawing.Point(311, 19);
            edtListPeriod.Name = "edtListPeriod";
            edtListPeriod.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("edtListPeriod.OcxState"));
            edtListPeriod.Size = new System.Drawing.Size(71, 23);
            edtListPeriod.TabIndex = 153;
            edtListPeriod.OnChange += edtListPeriod_OnChange;
            //
            // lblListFrequency
            //
            lblListFrequency.AutoSize = true;
            lblListFrequency.Font = new System.Drawing.Font("Calibri", 9.0f);
            lblListFrequency.Location = new System.Drawing.Point(109, 23);
            lblListFrequency.Name = "lblListFrequency";
            lblListFrequency.Size = new System.Drawing.Size(62, 14);
            lblListFrequency.TabIndex = 152;
            lblListFrequency.Text = "Frequency";
            //
            // edtListFrequency
            //
            edtListFrequency.Location = new System.Drawing.Point(175, 19);
            edtListFrequency.Name = "edtListFrequency";
            edtListFrequency.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("edtListFrequency.OcxState"));
            edtListFrequency.Size = new System.Drawing.Size(71, 23);
            edtListFrequency.TabIndex = 151;
            edtListFrequency.OnChange += edtListFrequency_OnChange;
            //
            // edtListRMS
            //
            edtListRMS.Location = new System.Drawing.Point(33, 19);
            edtListRMS.Name = "edtListRMS";
            edtListRMS.OcxState = ((System.Windows.Forms.AxHost.State)resources.GetObject("edtListRMS.OcxState"));
            edtListRMS.Size = new System.Drawing.Size(71, 23);
            edtListRMS.TabIndex = 140;
            edtListRMS.OnChange += edtListRMS_OnChange;
            //
            // lblListRMS
            //
            lblListRMS.AutoSize = true;
            lblListRMS.Location = new System.Drawing.Point(6, 23);
            lblListRMS.Name = "lblListRMS";
            lblListRMS.Size = new System.Drawing.Size(23, 12);
            lblListRMS.TabIndex = 0;
            lblListRMS.Text = "RMS";

            //
            // grpSurgeTrap
            //
            grpSurgeTrap.BackColor = System.Drawing.Color.Transparent;
            grpSurgeTrap.CanvasColor = System.Drawing.SystemColors.Control;
            grpSurgeTrap.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            grpSurgeTrap.Controls.Add(rdbSurgeTrapDisable);
            grpSurgeTrap.Controls.Add(rdbSurgeTrapEnable);
            grpSurgeTrap.Location = new System.Drawing.Point(7, 11);
            grpSurgeTrap.Name = "grpSurgeTrap";
            grpSurgeTrap.Size = new System.Drawing.Size(160, 61);
            grpSurgeTrap.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            grpSurgeTrap.Style.BackColorGradientAngle = 90;
            grpSurgeTrap.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            grpSurgeTrap.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpSurgeTrap.Style.BorderBottomWidth = 1;
            grpSurgeTrap.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            grpSurgeTrap.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpSurgeTrap.Style.BorderLeftWidth = 1;
            grpSurgeTrap.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpSurgeTrap.Style.BorderRightWidth = 1;
            grpSurgeTrap.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            grpSurgeTrap.Style.BorderTopWidth = 1;
            grpSurgeTrap.Style.CornerDiameter = 4;
            grpSurgeTrap.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            grpSurgeTrap.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            grpSurgeTrap.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            grpSurgeTrap.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            grpSurgeTrap.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpSurgeTrap.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            grpSurgeTrap.TabIndex = 105;
            grpSurgeTrap.Text = "Surge-Trap";
            //
            // rdbSurgeTrapDisable
            //
            rdbSurgeTrapDisable.AutoSize = true;
            rdbSurgeTrapDisable.Location = new System.Drawing.Point(86, 9);
            rdbSurgeTrapDisable.Name = "rdbSurgeTrapDisable";
            rdbSurgeTrapDisable.Size = new System.Drawing.Size(65, 16);
            rdbSurgeTrapDisable.TabIndex = 1;
            rdbSurgeTrapDisable.Text = "Disable";
            rdbSurgeTrapDisable.UseVisualStyleBackColor = true;
            rdbSurgeTrapDisable.Click += new System.EventHandler(rdbSurgeTrapDisable_Click);
            //
            // rdbSurgeTrapEnable
            //
            rdbSurgeTrapEnable.AutoSize = true;
            rdbSurgeTrapEnable.Checked = true;
            rdbSurgeTrapEnable.Location = new System.Drawing.Point(3, 9);
            rdbSurgeTrapEnable.Name = "rdbSurgeTrapEnable";
            rdbSurgeTrapEnable.Size = new System.Drawing.Size(59, 16);
            rdbSurgeTrapEnable.TabIndex = 0;
            rdbSurgeTrapEnable.TabStop = true;
            rdbSurgeTrapEnable.Text = "Enable";
            rdbSurgeTrapEnable.UseVisualStyleBackColor = true;
            rdbSurgeTrapEnable.Click += new System.EventHandler(rdbSurgeTrapEnable_Click);

            //
            // TabListGeneralList
            //
            TabListGeneralList.AttachedControl = superTabControlPanel4;
            TabListGeneralList.GlobalItem = false;
            TabListGeneralList.Name = "TabListGeneralList";
            TabListGeneralList.Text = "List";
            //
            // btnIEC61000_4_11
            //
            btnIEC61000_4_11.Name = "btnIEC61000_4_11";
            btnIEC61000_4_11.Text = "IEC 61000-4-11";
            btnIEC61000_4_11.Visible = false;
            btnIEC61000_4_11.Click += new System.EventHandler(btnIEC61000_4_11_Click);
            //
            //  TabList
            //
            TabList.AttachedControl = tabListForm;
            TabList.GlobalItem = false;
            TabList.Name = "TabList";
            TabList.Text = "List";
            //
            // SuperTabControlPanelMeter
            //
            superTabControlPanelMeter.AutoScroll = true;
            superTabControlPanelMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControlPanelMeter.Location = new System.Drawing.Point(0, 0);
            superTabControlPanelMeter.Name = "superTabControlPanelMeter";
            superTabControlPanelMeter.Size = new System.Drawing.Size(1291, 400);
            superTabControlPanelMeter.TabIndex = 1;
            superTabControlPanelMeter.TabItem = TabMeter;
            //
            // TabMeter
            //
            TabMeter.AttachedControl = superTabControlPanelMeter;
            TabMeter.GlobalItem = false;
            TabMeter.Name = "TabMeter";
            TabMeter.Text = "Meter";
            //
            // SuperTabControlPanel1
            //
            superTabControlPanel1.Controls.Add(grdScan);
            superTabControlPanel1.Controls.Add(panScanControl);
            superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            superTabControlPanel1.Name = "superTabControlPanel1";
            superTabControlPanel1.Size = new System.Drawing.Size(1291, 400);
            superTabControlPanel1.TabIndex = 0;
            superTabControlPanel1.TabItem = TabStep;
            //
            // grdScan
            //
            grdScan.AllowUserToAddRows = false;
            grdScan.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grdScan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            grdScan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grdScan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colScanStartV, colScanStopV, colScanStepV, colScanStartF, colScanStopF, colScanStepF, colScanMode, colScanPriority, colScanDelay, colScanRepetition });
            grdScan.Dock = System.Windows.Forms.DockStyle.Fill;
            grdScan.Location = new System.Drawing.Point(0, 0);
            grdScan.MultiSelect = false;
            grdScan.Name = "grdScan";
            grdScan.RowHeadersVisible = false;
            grdScan.RowHeadersWidth = 50;
            grdScan.RowTemplate.Height = 23;
            grdScan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grdScan.Size = new System.Drawing.Size(1291, 362);
            grdScan.TabIndex = 39;
            grdScan.Resize += new System.EventHandler(grdScan_Resize);
            //
            // colScanStartV
            //
            colScanStartV.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanStartV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanStartV.HeaderText = "StartVoltage";
            colScanStartV.Increment = 1.0d;
            colScanStartV.MaxValue = 65535.0d;
            colScanStartV.MinValue = 0.0d;
            colScanStartV.Name = "colScanStartV";
            colScanStartV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colScanStartV.Width = 90;
            //
            // colScanStopV
            //
            colScanStopV.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanStopV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanStopV.HeaderText = "StopVoltage";
            colScanStopV.Increment = 1.0d;
            colScanStopV.MaxValue = 65535.0d;
            colScanStopV.MinValue = 0.0d;
            colScanStopV.Name = "colScanStopV";
            colScanStopV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colScanStopV.Width = 90;
            //
            // colScanStepV
            //
            colScanStepV.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanStepV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanStepV.HeaderText = "StepVoltage";
            colScanStepV.Increment = 1.0d;
            colScanStepV.MaxValue = 300.0d;
            colScanStepV.MinValue = -300.0d;
            colScanStepV.Name = "colScanStepV";
            colScanStepV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colScanStepV.Width = 90;
            //
            // colScanStartF
            //
            colScanStartF.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanStartF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanStartF.HeaderText = "StartFrequency";
            colScanStartF.Increment = 1.0d;
            colScanStartF.MaxValue = 5000.0d;
            colScanStartF.MinValue = 0.1d;
            colScanStartF.Name = "colScanStartF";
            colScanStartF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colScanStopF
            //
            colScanStopF.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanStopF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanStopF.HeaderText = "StopFrequency";
            colScanStopF.Increment = 1.0d;
            colScanStopF.MaxValue = 5000.0d;
            colScanStopF.MinValue = 0.1d;
            colScanStopF.Name = "colScanStopF";
            colScanStopF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colScanStepF
            //
            colScanStepF.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanStepF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanStepF.HeaderText = "StepFrequency";
            colScanStepF.Increment = 1.0d;
            colScanStepF.MaxValue = 5000.0d;
            colScanStepF.MinValue = -5000.0d;
            colScanStepF.Name = "colScanStepF";
            colScanStepF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // colScanMode
            //
            colScanMode.HeaderText = "Mode";
            colScanMode.Items.AddRange(new object[] { "TIME", "TRIG" });
            colScanMode.Name = "colScanMode";
            colScanMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            //
            // colScanPriority
            //
            colScanPriority.HeaderText = "Priority";
            colScanPriority.Items.AddRange(new object[] { "VOLT", "FREQ" });
            colScanPriority.Name = "colScanPriority";
            //
            // colScanDelay
            //
            colScanDelay.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanDelay.HeaderText = "Delay";
            colScanDelay.Increment = 1.0d;
            colScanDelay.MaxValue = 65535.0d;
            colScanDelay.MinValue = 0.1d;
            colScanDelay.Name = "colScanDelay";
            colScanDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            colScanDelay.Width = 90;
            //
            // colScanRepetition
            //
            colScanRepetition.BackgroundStyle.Class = "DataGridViewNumericBorder";
            colScanRepetition.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            colScanRepetition.HeaderText = "Repetition";
            colScanRepetition.MaxValue = 10000;
            colScanRepetition.MinValue = 1;
            colScanRepetition.Name = "colScanRepetition";
            colScanRepetition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            colScanRepetition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // panScanControl
            //

            panScanControl.Controls.Add(btnScanRun);
            panScanControl.Controls.Add(btnScanAdd);
            panScanControl.Controls.Add(btnScanDelete);
            panScanControl.Controls.Add(btnScanDownLoad);
            panScanControl.Controls.Add(btnScanLoad);
            panScanControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            panScanControl.Location = new System.Drawing.Point(0, 362);
            panScanControl.Name = "panScanControl";
            panScanControl.Size = new System.Drawing.Size(1291, 38);
            panScanControl.TabIndex = 2;
            //
            // btnScanRun
            //
            btnScanRun.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnScanRun.Location = new System.Drawing.Point(353, 6);
            btnScanRun.Name = "btnScanRun";
            btnScanRun.Size = new System.Drawing.Size(76, 26);
            btnScanRun.TabIndex = 143;
            btnScanRun.Text = "Run";
            btnScanRun.UseVisualStyleBackColor = true;
            btnScanRun.Click += new System.EventHandler(btnScanRun_Click);
            //
            // btnScanAdd
            //
            btnScanAdd.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnScanAdd.Location = new System.Drawing.Point(165, 6);
            btnScanAdd.Name = "btnScanAdd";
            btnScanAdd.Size = new System.Drawing.Size(76, 26);
            btnScanAdd.TabIndex = 118;
            btnScanAdd.Text = "Add";
            btnScanAdd.UseVisualStyleBackColor = true;
            btnScanAdd.Click += new System.EventHandler(btnScanAdd_Click);
            //
            // btnScanDelete
            //
            btnScanDelete.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnScanDelete.Location = new System.Drawing.Point(247, 6);
            btnScanDelete.Name = "btnScanDelete";
            btnScanDelete.Size = new System.Drawing.Size(76, 26);
            btnScanDelete.TabIndex = 119;
            btnScanDelete.Text = "Delete";
            btnScanDelete.UseVisualStyleBackColor = true;
            btnScanDelete.Click += new System.EventHandler(btnScanDelete_Click);
            //
            // btnScanDownLoad
            //
            btnScanDownLoad.BackColor = System.Drawing.SystemColors.Control;
            btnScanDownLoad.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnScanDownLoad.Location = new System.Drawing.Point(86, 6);
            btnScanDownLoad.Name = "btnScanDownLoad";
            btnScanDownLoad.Size = new System.Drawing.Size(76, 26);
            btnScanDownLoad.TabIndex = 125;
            btnScanDownLoad.Text = "DownLoad";
            btnScanDownLoad.UseVisualStyleBackColor = false;
            btnScanDownLoad.Click += new System.EventHandler(btnScanDownLoad_Click);
            //
            // btnScanLoad
            //
            btnScanLoad.Font = new System.Drawing.Font("Calibri", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnScanLoad.Location = new System.Drawing.Point(7, 6);
            btnScanLoad.Name = "btnScanLoad";
            btnScanLoad.Size = new System.Drawing.Size(76, 26);
            btnScanLoad.TabIndex = 124;
            btnScanLoad.Text = "Load";
            btnScanLoad.UseVisualStyleBackColor = true;
            btnScanLoad.Click += new System.EventHandler(btnScanLoad_Click);
            //
            // TabStep
            //
            TabStep.AttachedControl = superTabControlPanel1;
            TabStep.GlobalItem = false;
            TabStep.Name = "TabStep";
            TabStep.Text = "Step";
            //
            //  superTabControlPanelWave
            //
            superTabControlPanelWave.AutoScroll = true;
            superTabControlPanelWave.Controls.Add(zedScopeGraph);
            superTabControlPanelWave.Controls.Add(panScopeParamter2);
        }
    }
}
