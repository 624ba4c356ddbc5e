using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        private void InitializeScopeAndWaveTabs()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PV7600Form));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();

            #region ============= 录波 & THD & 谐波 ============
            //
            // superTabControlPanelWave
            //
            this.superTabControlPanelWave.Controls.Add(this.panScopeParamter1);
            this.superTabControlPanelWave.Controls.Add(this.panWaveSetup);
            this.superTabControlPanelWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelWave.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelWave.Name = "superTabControlPanelWave";
            this.superTabControlPanelWave.Size = new System.Drawing.Size(1291, 400);
            this.superTabControlPanelWave.TabIndex = 0;
            this.superTabControlPanelWave.TabItem = this.TabScope;
            //
            // zedScopeGraph
            //
            this.zedScopeGraph.BackColor = System.Drawing.Color.Cyan;
            this.zedScopeGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedScopeGraph.IsEnableHEdit = true;
            this.zedScopeGraph.IsEnableHPan = false;
            this.zedScopeGraph.IsEnableHZoom = false;
            this.zedScopeGraph.IsEnableSelection = true;
            this.zedScopeGraph.IsEnableVEdit = true;
            this.zedScopeGraph.IsEnableVPan = false;
            this.zedScopeGraph.IsEnableVZoom = false;
            this.zedScopeGraph.IsEnableWheelZoom = false;
            this.zedScopeGraph.IsPrintFillPage = false;
            this.zedScopeGraph.IsPrintKeepAspectRatio = false;
            this.zedScopeGraph.IsPrintScaleAll = false;
            this.zedScopeGraph.IsShowContextMenu = false;
            this.zedScopeGraph.IsShowCopyMessage = false;
            this.zedScopeGraph.Location = new System.Drawing.Point(0, 64);
            this.zedScopeGraph.Name = "zedScopeGraph";
            this.zedScopeGraph.ScrollGrace = 0;
            this.zedScopeGraph.ScrollMaxX = 0;
            this.zedScopeGraph.ScrollMaxY = 0;
            this.zedScopeGraph.ScrollMaxY2 = 0;
            this.zedScopeGraph.ScrollMinX = 0;
            this.zedScopeGraph.ScrollMinY = 0;
            this.zedScopeGraph.ScrollMinY2 = 0;
            this.zedScopeGraph.Size = new System.Drawing.Size(1102, 303);
            this.zedScopeGraph.TabIndex = 28;
            this.zedScopeGraph.MouseDownEvent += new ZedGraph.ZedGraphControl.ZedMouseEventHandler(this.zedScopeGraph_MouseDownEvent);
            //
            // panScopeParamter2
            //
            this.panScopeParamter2.BackColor = System.Drawing.Color.Transparent;
            this.panScopeParamter2.Controls.Add(this.panWaveABCPhase);
            this.panScopeParamter2.Controls.Add(this.btnScopeAuto);
            this.panScopeParamter2.Controls.Add(this.btnScopeSingle);
            this.panScopeParamter2.Controls.Add(this.btnScopeStop);
            this.panScopeParamter2.Controls.Add(this.btnScopeRun);
            this.panScopeParamter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panScopeParamter2.Location = new System.Drawing.Point(0, 367);
            this.panScopeParamter2.Name = "panScopeParamter2";
            this.panScopeParamter2.Size = new System.Drawing.Size(1102, 33);
            this.panScopeParamter2.TabIndex = 26;
            //
            // panWaveABCPhase
            //
            this.panWaveABCPhase.Controls.Add(this.rdbWaveAll);
            this.panWaveABCPhase.Controls.Add(this.rdbWaveCPhase);
            this.panWaveABCPhase.Controls.Add(this.rdbWaveBPhase);
            this.panWaveABCPhase.Controls.Add(this.rdbWaveAPhase);
            this.panWaveABCPhase.Location = new System.Drawing.Point(423, 4);
            this.panWaveABCPhase.Name = "panWaveABCPhase";
            this.panWaveABCPhase.Size = new System.Drawing.Size(234, 25);
            this.panWaveABCPhase.TabIndex = 103;
            //
            // rdbWaveAll
            //
            this.rdbWaveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbWaveAll.AutoSize = true;
            this.rdbWaveAll.BackColor = System.Drawing.Color.Transparent;
            this.rdbWaveAll.Location = new System.Drawing.Point(176, 5);
            this.rdbWaveAll.Name = "rdbWaveAll";
            this.rdbWaveAll.Size = new System.Drawing.Size(41, 16);
            this.rdbWaveAll.TabIndex = 11;
            this.rdbWaveAll.Text = "All";
            this.rdbWaveAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbWaveAll.UseVisualStyleBackColor = false;
            this.rdbWaveAll.Click += new System.EventHandler(this.rdbWaveAll_Click);
            //
            // rdbWaveCPhase
            //
            this.rdbWaveCPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbWaveCPhase.AutoSize = true;
            this.rdbWaveCPhase.BackColor = System.Drawing.Color.Transparent;
            this.rdbWaveCPhase.Location = new System.Drawing.Point(129, 5);
            this.rdbWaveCPhase.Name = "rdbWaveCPhase";
            this.rdbWaveCPhase.Size = new System.Drawing.Size(29, 16);
            this.rdbWaveCPhase.TabIndex = 10;
            this.rdbWaveCPhase.Text = "C";
            this.rdbWaveCPhase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbWaveCPhase.UseVisualStyleBackColor = false;
            this.rdbWaveCPhase.Click += new System.EventHandler(this.rdbWaveCPhase_Click);
            //
            // rdbWaveBPhase
            //
            this.rdbWaveBPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbWaveBPhase.AutoSize = true;
            this.rdbWaveBPhase.BackColor = System.Drawing.Color.Transparent;
            this.rdbWaveBPhase.Location = new System.Drawing.Point(71, 5);
            this.rdbWaveBPhase.Name = "rdbWaveBPhase";
            this.rdbWaveBPhase.Size = new System.Drawing.Size(29, 16);
            this.rdbWaveBPhase.TabIndex = 9;
            this.rdbWaveBPhase.Text = "B";
            this.rdbWaveBPhase.UseVisualStyleBackColor = false;
            this.rdbWaveBPhase.Click += new System.EventHandler(this.rdbWaveBPhase_Click);
            //
            // rdbWaveAPhase
            //
            this.rdbWaveAPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbWaveAPhase.AutoSize = true;
            this.rdbWaveAPhase.BackColor = System.Drawing.Color.Transparent;
            this.rdbWaveAPhase.Checked = true;
            this.rdbWaveAPhase.Location = new System.Drawing.Point(13, 5);
            this.rdbWaveAPhase.Name = "rdbWaveAPhase";
            this.rdbWaveAPhase.Size = new System.Drawing.Size(29, 16);
            this.rdbWaveAPhase.TabIndex = 8;
            this.rdbWaveAPhase.TabStop = true;
            this.rdbWaveAPhase.Text = "A";
            this.rdbWaveAPhase.UseVisualStyleBackColor = false;
            this.rdbWaveAPhase.Click += new System.EventHandler(this.rdbWaveAPhase_Click);
            //
            // btnScopeAuto
            //
            this.btnScopeAuto.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeAuto.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnScopeAuto.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeAuto.Location = new System.Drawing.Point(240, 6);
            this.btnScopeAuto.Name = "btnScopeAuto";
            this.btnScopeAuto.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeAuto.Size = new System.Drawing.Size(64, 22);
            this.btnScopeAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnScopeAuto.TabIndex = 102;
            this.btnScopeAuto.Tag = "1";
            this.btnScopeAuto.Text = "Auto";
            this.btnScopeAuto.TextColor = System.Drawing.Color.Black;
            this.btnScopeAuto.Click += new System.EventHandler(this.btnScopeAuto_Click);
            //
            // btnScopeSingle
            //
            this.btnScopeSingle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeSingle.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeSingle.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnScopeSingle.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeSingle.Location = new System.Drawing.Point(163, 6);
            this.btnScopeSingle.Name = "btnScopeSingle";
            this.btnScopeSingle.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeSingle.Size = new System.Drawing.Size(64, 22);
            this.btnScopeSingle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnScopeSingle.TabIndex = 101;
            this.btnScopeSingle.Tag = "1";
            this.btnScopeSingle.Text = "Single";
            this.btnScopeSingle.TextColor = System.Drawing.Color.Black;
            this.btnScopeSingle.Click += new System.EventHandler(this.btnScopeSingle_Click);
            //
            // btnScopeStop
            //
            this.btnScopeStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeStop.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeStop.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnScopeStop.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeStop.Location = new System.Drawing.Point(88, 6);
            this.btnScopeStop.Name = "btnScopeStop";
            this.btnScopeStop.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeStop.Size = new System.Drawing.Size(64, 22);
            this.btnScopeStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnScopeStop.TabIndex = 100;
            this.btnScopeStop.Tag = "1";
            this.btnScopeStop.Text = "Stop";
            this.btnScopeStop.TextColor = System.Drawing.Color.Black;
            this.btnScopeStop.Click += new System.EventHandler(this.btnScopeStop_Click);
            //
            // btnScopeRun
            //
            this.btnScopeRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScopeRun.BackColor = System.Drawing.Color.Transparent;
            this.btnScopeRun.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnScopeRun.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScopeRun.Location = new System.Drawing.Point(12, 6);
            this.btnScopeRun.Name = "btnScopeRun";
            this.btnScopeRun.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnScopeRun.Size = new System.Drawing.Size(64, 22);
            this.btnScopeRun.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnScopeRun.TabIndex = 99;
            this.btnScopeRun.Tag = "1";
            this.btnScopeRun.Text = "Run";
            this.btnScopeRun.TextColor = System.Drawing.Color.Black;
            this.btnScopeRun.Click += new System.EventHandler(this.btnScopeRun_Click);
            //
            // panScopeParamter1
            //
            this.panScopeParamter1.BackColor = System.Drawing.Color.Black;
            this.panScopeParamter1.Controls.Add(this.lblTrigA);
            this.panScopeParamter1.Controls.Add(this.lblBaseA);
            this.panScopeParamter1.Controls.Add(this.lblTrigV);
            this.panScopeParamter1.Controls.Add(this.lblBaseU);
            this.panScopeParamter1.Controls.Add(this.lblTrigDivTime);
            this.panScopeParamter1.Controls.Add(this.lblTrigDelay);
            this.panScopeParamter1.Controls.Add(this.lblAR);
            this.panScopeParamter1.Controls.Add(this.lblUR);
            this.panScopeParamter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panScopeParamter1.Location = new System.Drawing.Point(0, 0);
            this.panScopeParamter1.Name = "panScopeParamter1";
            this.panScopeParamter1.Size = new System.Drawing.Size(1102, 64);
            this.panScopeParamter1.TabIndex = 22;
            //
            // lblTrigA
            //
            this.lblTrigA.AutoSize = true;
            this.lblTrigA.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigA.ForeColor = System.Drawing.Color.Red;
            this.lblTrigA.Location = new System.Drawing.Point(677, 42);
            this.lblTrigA.Name = "lblTrigA";
            this.lblTrigA.Size = new System.Drawing.Size(49, 14);
            this.lblTrigA.TabIndex = 33;
            this.lblTrigA.Text = "0.000A";
            //
            // lblBaseA
            //
            this.lblBaseA.AutoSize = true;
            this.lblBaseA.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaseA.ForeColor = System.Drawing.Color.Yellow;
            this.lblBaseA.Location = new System.Drawing.Point(418, 42);
            this.lblBaseA.Name = "lblBaseA";
            this.lblBaseA.Size = new System.Drawing.Size(49, 14);
            this.lblBaseA.TabIndex = 32;
            this.lblBaseA.Text = "0.000A";
            //
            // lblTrigV
            //
            this.lblTrigV.AutoSize = true;
            this.lblTrigV.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigV.ForeColor = System.Drawing.Color.Red;
            this.lblTrigV.Location = new System.Drawing.Point(207, 47);
            this.lblTrigV.Name = "lblTrigV";
            this.lblTrigV.Size = new System.Drawing.Size(49, 14);
            this.lblTrigV.TabIndex = 31;
            this.lblTrigV.Text = "0.000V";
            //
            // lblBaseU
            //
            this.lblBaseU.AutoSize = true;
            this.lblBaseU.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaseU.ForeColor = System.Drawing.Color.Yellow;
            this.lblBaseU.Location = new System.Drawing.Point(10, 42);
            this.lblBaseU.Name = "lblBaseU";
            this.lblBaseU.Size = new System.Drawing.Size(49, 14);
            this.lblBaseU.TabIndex = 30;
            this.lblBaseU.Text = "0.000V";
            //
            // lblTrigDivTime
            //
            this.lblTrigDivTime.AutoSize = true;
            this.lblTrigDivTime.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigDivTime.ForeColor = System.Drawing.Color.White;
            this.lblTrigDivTime.Location = new System.Drawing.Point(677, 11);
            this.lblTrigDivTime.Name = "lblTrigDivTime";
            this.lblTrigDivTime.Size = new System.Drawing.Size(49, 14);
            this.lblTrigDivTime.TabIndex = 25;
            this.lblTrigDivTime.Text = "500ms/";
            //
            // lblTrigDelay
            //
            this.lblTrigDelay.AutoSize = true;
            this.lblTrigDelay.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrigDelay.ForeColor = System.Drawing.Color.Yellow;
            this.lblTrigDelay.Location = new System.Drawing.Point(418, 11);
            this.lblTrigDelay.Name = "lblTrigDelay";
            this.lblTrigDelay.Size = new System.Drawing.Size(63, 14);
            this.lblTrigDelay.TabIndex = 24;
            this.lblTrigDelay.Text = "200.00ms";
            //
            // lblAR
            //
            this.lblAR.AutoSize = true;
            this.lblAR.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAR.ForeColor = System.Drawing.Color.White;
            this.lblAR.Location = new System.Drawing.Point(207, 11);
            this.lblAR.Name = "lblAR";
            this.lblAR.Size = new System.Drawing.Size(35, 14);
            this.lblAR.TabIndex = 23;
            this.lblAR.Text = "5mA/";
            //
            // lblUR
            //
            this.lblUR.AutoSize = true;
            this.lblUR.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUR.ForeColor = System.Drawing.Color.White;
            this.lblUR.Location = new System.Drawing.Point(10, 11);
            this.lblUR.Name = "lblUR";
            this.lblUR.Size = new System.Drawing.Size(28, 14);
            this.lblUR.TabIndex = 22;
            this.lblUR.Text = "1V/";
            //
            // panWaveSetup
            //
            this.panWaveSetup.Controls.Add(this.tableLayoutPanel1);
            this.panWaveSetup.Dock = System.Windows.Forms.DockStyle.Right;
            this.panWaveSetup.Location = new System.Drawing.Point(1102, 0);
            this.panWaveSetup.Name = "panWaveSetup";
            this.panWaveSetup.Size = new System.Drawing.Size(189, 400);
            this.panWaveSetup.TabIndex = 14;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.axiKnobSet, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.grpKnobSelect, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.grpTDIV, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.grpIRange, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.grpVRange, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.grpTrigSlope, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.grpCurveVisible, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpTrigSource, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpTrigMode, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(189, 400);
            this.tableLayoutPanel1.TabIndex = 30;
            //
            // axiKnobSet
            //
            this.axiKnobSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axiKnobSet.Location = new System.Drawing.Point(3, 393);
            this.axiKnobSet.Name = "axiKnobSet";
            this.axiKnobSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiKnobSet.OcxState")));
            this.axiKnobSet.Size = new System.Drawing.Size(183, 49);
            this.axiKnobSet.TabIndex = 45;
            this.axiKnobSet.OnPositionChange += new System.EventHandler(this.axiKnobSet_OnPositionChange);
            this.axiKnobSet.OnDblClick += new System.EventHandler(this.axiKnobSet_OnDblClick);
            this.axiKnobSet.OnPositionChangeFinished += new System.EventHandler(this.axiKnobSet_OnPositionChangeFinished);
            this.axiKnobSet.OnKeyDown += new AxisAnalogLibrary.IiKnobXEvents_OnKeyDownEventHandler(this.axiKnobSet_OnKeyDown);
            //
            // grpKnobSelect
            //
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectNone);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectAB);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectTDel);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectTL);
            this.grpKnobSelect.Controls.Add(this.rdbKnobSelectUB);
            this.grpKnobSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpKnobSelect.Location = new System.Drawing.Point(3, 318);
            this.grpKnobSelect.Name = "grpKnobSelect";
            this.grpKnobSelect.Size = new System.Drawing.Size(183, 69);
            this.grpKnobSelect.TabIndex = 37;
            this.grpKnobSelect.TabStop = false;
            this.grpKnobSelect.Text = "Knob Select";
            //
            // rdbKnobSelectNone
            //
            this.rdbKnobSelectNone.AutoSize = true;
            this.rdbKnobSelectNone.Checked = true;
            this.rdbKnobSelectNone.Location = new System.Drawing.Point(52, 16);
            this.rdbKnobSelectNone.Name = "rdbKnobSelectNone";
            this.rdbKnobSelectNone.Size = new System.Drawing.Size(47, 16);
            this.rdbKnobSelectNone.TabIndex = 9;
            this.rdbKnobSelectNone.TabStop = true;
            this.rdbKnobSelectNone.Text = "None";
            this.rdbKnobSelectNone.UseVisualStyleBackColor = true;
            this.rdbKnobSelectNone.Visible = false;
            //
            // rdbKnobSelectAB
            //
            this.rdbKnobSelectAB.AutoSize = true;
            this.rdbKnobSelectAB.Location = new System.Drawing.Point(109, 16);
            this.rdbKnobSelectAB.Name = "rdbKnobSelectAB";
            this.rdbKnobSelectAB.Size = new System.Drawing.Size(29, 16);
            this.rdbKnobSelectAB.TabIndex = 8;
            this.rdbKnobSelectAB.Text = "A";
            this.rdbKnobSelectAB.UseVisualStyleBackColor = true;
            this.rdbKnobSelectAB.Click += new System.EventHandler(this.rdbKnobSelectAB_Click);
            //
            // rdbKnobSelectTDel
            //
            this.rdbKnobSelectTDel.AutoSize = true;
            this.rdbKnobSelectTDel.Location = new System.Drawing.Point(109, 43);
            this.rdbKnobSelectTDel.Name = "rdbKnobSelectTDel";
            this.rdbKnobSelectTDel.Size = new System.Drawing.Size(35, 16);
            this.rdbKnobSelectTDel.TabIndex = 5;
            this.rdbKnobSelectTDel.Text = "TD";
            this.rdbKnobSelectTDel.UseVisualStyleBackColor = true;
            this.rdbKnobSelectTDel.Click += new System.EventHandler(this.rdbKnobSelectTDel_Click);
            //
            // rdbKnobSelectTL
            //
            this.rdbKnobSelectTL.AutoSize = true;
            this.rdbKnobSelectTL.Location = new System.Drawing.Point(10, 43);
            this.rdbKnobSelectTL.Name = "rdbKnobSelectTL";
            this.rdbKnobSelectTL.Size = new System.Drawing.Size(35, 16);
            this.rdbKnobSelectTL.TabIndex = 4;
            this.rdbKnobSelectTL.Text = "TL";
            this.rdbKnobSelectTL.UseVisualStyleBackColor = true;
            this.rdbKnobSelectTL.Click += new System.EventHandler(this.rdbKnobSelectTL_Click);
            //
            // rdbKnobSelectUB
            //
            this.rdbKnobSelectUB.AutoSize = true;
            this.rdbKnobSelectUB.Location = new System.Drawing.Point(10, 16);
            this.rdbKnobSelectUB.Name = "rdbKnobSelectUB";
            this.rdbKnobSelectUB.Size = new System.Drawing.Size(29, 16);
            this.rdbKnobSelectUB.TabIndex = 2;
            this.rdbKnobSelectUB.Text = "U";
            this.rdbKnobSelectUB.UseVisualStyleBackColor = true;
            this.rdbKnobSelectUB.Click += new System.EventHandler(this.rdbKnobSelectUB_Click);
            //
            // grpTDIV
            //
            this.grpTDIV.Controls.Add(this.cbxTDiv);
            this.grpTDIV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTDIV.Location = new System.Drawing.Point(3, 273);
            this.grpTDIV.Name = "grpTDIV";
            this.grpTDIV.Size = new System.Drawing.Size(183, 39);
            this.grpTDIV.TabIndex = 44;
            this.grpTDIV.TabStop = false;
            this.grpTDIV.Text = "T/Div";
            //
            // cbxTDiv
            //
            this.cbxTDiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTDiv.FormattingEnabled = true;
            this.cbxTDiv.Items.AddRange(new object[] {
            "1ms",
            "2ms",
            "5ms",
            "10ms",
            "20ms",
            "50ms",
            "100ms",
            "200ms",
            "500ms"});
            this.cbxTDiv.Location = new System.Drawing.Point(10, 15);
            this.cbxTDiv.Name = "cbxTDiv";
            this.cbxTDiv.Size = new System.Drawing.Size(162, 20);
            this.cbxTDiv.TabIndex = 1;
            this.cbxTDiv.SelectedIndexChanged += new System.EventHandler(this.cbxTDiv_SelectedIndexChanged);
            //
            // grpIRange
            //
            this.grpIRange.Controls.Add(this.cbxARange);
            this.grpIRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIRange.Location = new System.Drawing.Point(3, 228);
            this.grpIRange.Name = "grpIRange";
            this.grpIRange.Size = new System.Drawing.Size(183, 39);
            this.grpIRange.TabIndex = 43;
            this.grpIRange.TabStop = false;
            this.grpIRange.Text = "I Range";
            //
            // cbxARange
            //
            this.cbxARange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxARange.FormattingEnabled = true;
            this.cbxARange.Items.AddRange(new object[] {
            "5mA",
            "10mA",
            "20mA",
            "50mA",
            "100mA",
            "200mA",
            "500mA",
            "1A",
            "2A",
            "5A",
            "10A"});
            this.cbxARange.Location = new System.Drawing.Point(10, 15);
            this.cbxARange.Name = "cbxARange";
            this.cbxARange.Size = new System.Drawing.Size(162, 20);
            this.cbxARange.TabIndex = 1;
            this.cbxARange.SelectedIndexChanged += new System.EventHandler(this.cbxARange_SelectedIndexChanged);
            //
            // grpVRange
            //
            this.grpVRange.Controls.Add(this.cbxVRange);
            this.grpVRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpVRange.Location = new System.Drawing.Point(3, 183);
            this.grpVRange.Name = "grpVRange";
            this.grpVRange.Size = new System.Drawing.Size(183, 39);
            this.grpVRange.TabIndex = 42;
            this.grpVRange.TabStop = false;
            this.grpVRange.Text = "U Range";
            //
            // cbxVRange
            //
            this.cbxVRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVRange.FormattingEnabled = true;
            this.cbxVRange.Items.AddRange(new object[] {
            "1V",
            "2V",
            "5V",
            "10V",
            "20V",
            "50V",
            "100V"});
            this.cbxVRange.Location = new System.Drawing.Point(10, 15);
            this.cbxVRange.Name = "cbxVRange";
            this.cbxVRange.Size = new System.Drawing.Size(162, 20);
            this.cbxVRange.TabIndex = 1;
            this.cbxVRange.SelectedIndexChanged += new System.EventHandler(this.cbxVRange_SelectedIndexChanged);
            //
            // grpTrigSlope
            //
            this.grpTrigSlope.Controls.Add(this.rdbTrigSlopeANY);
            this.grpTrigSlope.Controls.Add(this.rdbTrigSlopeNeg);
            this.grpTrigSlope.Controls.Add(this.rdbTrigSlopePos);
            this.grpTrigSlope.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrigSlope.Location = new System.Drawing.Point(3, 138);
            this.grpTrigSlope.Name = "grpTrigSlope";
            this.grpTrigSlope.Size = new System.Drawing.Size(183, 39);
            this.grpTrigSlope.TabIndex = 41;
            this.grpTrigSlope.TabStop = false;
            this.grpTrigSlope.Text = "Trig Slope";
            //
            // rdbTrigSlopeANY
            //
            this.rdbTrigSlopeANY.AutoSize = true;
            this.rdbTrigSlopeANY.Location = new System.Drawing.Point(126, 18);
            this.rdbTrigSlopeANY.Name = "rdbTrigSlopeANY";
            this.rdbTrigSlopeANY.Size = new System.Drawing.Size(41, 16);
            this.rdbTrigSlopeANY.TabIndex = 3;
            this.rdbTrigSlopeANY.Text = "ANY";
            this.rdbTrigSlopeANY.UseVisualStyleBackColor = true;
            this.rdbTrigSlopeANY.Click += new System.EventHandler(this.rdbTrigSlopeANY_Click);
            //
            // rdbTrigSlopeNeg
            //
            this.rdbTrigSlopeNeg.AutoSize = true;
            this.rdbTrigSlopeNeg.Location = new System.Drawing.Point(68, 18);
            this.rdbTrigSlopeNeg.Name = "rdbTrigSlopeNeg";
            this.rdbTrigSlopeNeg.Size = new System.Drawing.Size(41, 16);
            this.rdbTrigSlopeNeg.TabIndex = 2;
            this.rdbTrigSlopeNeg.Text = "NEG";
            this.rdbTrigSlopeNeg.UseVisualStyleBackColor = true;
            this.rdbTrigSlopeNeg.Click += new System.EventHandler(this.rdbTrigSlopeNeg_Click);
            //
            // rdbTrigSlopePos
            //
            this.rdbTrigSlopePos.AutoSize = true;
            this.rdbTrigSlopePos.Checked = true;
            this.rdbTrigSlopePos.Location = new System.Drawing.Point(10, 18);
            this.rdbTrigSlopePos.Name = "rdbTrigSlopePos";
            this.rdbTrigSlopePos.Size = new System.Drawing.Size(41, 16);
            this.rdbTrigSlopePos.TabIndex = 0;
            this.rdbTrigSlopePos.TabStop = true;
            this.rdbTrigSlopePos.Text = "POS";
            this.rdbTrigSlopePos.UseVisualStyleBackColor = true;
            this.rdbTrigSlopePos.Click += new System.EventHandler(this.rdbTrigSlopePos_Click);
            //
            // grpCurveVisible
            //
            this.grpCurveVisible.Controls.Add(this.rdbCurveVisibleVA);
            this.grpCurveVisible.Controls.Add(this.rdbCurveVisibleA);
            this.grpCurveVisible.Controls.Add(this.rdbCurveVisibleV);
            this.grpCurveVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCurveVisible.Location = new System.Drawing.Point(3, 3);
            this.grpCurveVisible.Name = "grpCurveVisible";
            this.grpCurveVisible.Size = new System.Drawing.Size(183, 39);
            this.grpCurveVisible.TabIndex = 38;
            this.grpCurveVisible.TabStop = false;
            this.grpCurveVisible.Text = "Curve Visible";
            //
            // rdbCurveVisibleVA
            //
            this.rdbCurveVisibleVA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbCurveVisibleVA.AutoSize = true;
            this.rdbCurveVisibleVA.BackColor = System.Drawing.Color.Transparent;
            this.rdbCurveVisibleVA.Location = new System.Drawing.Point(126, 17);
            this.rdbCurveVisibleVA.Name = "rdbCurveVisibleVA";
            this.rdbCurveVisibleVA.Size = new System.Drawing.Size(35, 16);
            this.rdbCurveVisibleVA.TabIndex = 7;
            this.rdbCurveVisibleVA.Text = "VA";
            this.rdbCurveVisibleVA.UseVisualStyleBackColor = false;
            this.rdbCurveVisibleVA.CheckedChanged += new System.EventHandler(this.rdbCurveVisibleVA_CheckedChanged);
            //
            // rdbCurveVisibleA
            //
            this.rdbCurveVisibleA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbCurveVisibleA.AutoSize = true;
            this.rdbCurveVisibleA.BackColor = System.Drawing.Color.Transparent;
            this.rdbCurveVisibleA.Location = new System.Drawing.Point(68, 17);
            this.rdbCurveVisibleA.Name = "rdbCurveVisibleA";
            this.rdbCurveVisibleA.Size = new System.Drawing.Size(29, 16);
            this.rdbCurveVisibleA.TabIndex = 6;
            this.rdbCurveVisibleA.Text = "A";
            this.rdbCurveVisibleA.UseVisualStyleBackColor = false;
            this.rdbCurveVisibleA.Click += new System.EventHandler(this.rdbCurveVisibleA_Click);
            //
            // rdbCurveVisibleV
            //
            this.rdbCurveVisibleV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbCurveVisibleV.AutoSize = true;
            this.rdbCurveVisibleV.BackColor = System.Drawing.Color.Transparent;
            this.rdbCurveVisibleV.Checked = true;
            this.rdbCurveVisibleV.Location = new System.Drawing.Point(10, 17);
            this.rdbCurveVisibleV.Name = "rdbCurveVisibleV";
            this.rdbCurveVisibleV.Size = new System.Drawing.Size(29, 16);
            this.rdbCurveVisibleV.TabIndex = 5;
            this.rdbCurveVisibleV.TabStop = true;
            this.rdbCurveVisibleV.Text = "V";
            this.rdbCurveVisibleV.UseVisualStyleBackColor = false;
            this.rdbCurveVisibleV.Click += new System.EventHandler(this.rdbCurveVisibleV_Click);
            //
            // grpTrigSource
            //
            this.grpTrigSource.Controls.Add(this.rdbTrigSourceI);
            this.grpTrigSource.Controls.Add(this.rdbTrigSourceU);
            this.grpTrigSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrigSource.Location = new System.Drawing.Point(3, 48);
            this.grpTrigSource.Name = "grpTrigSource";
            this.grpTrigSource.Size = new System.Drawing.Size(183, 39);
            this.grpTrigSource.TabIndex = 40;
            this.grpTrigSource.TabStop = false;
            this.grpTrigSource.Text = "Trig Source";
            //
            // rdbTrigSourceI
            //
            this.rdbTrigSourceI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbTrigSourceI.AutoSize = true;
            this.rdbTrigSourceI.BackColor = System.Drawing.Color.Transparent;
            this.rdbTrigSourceI.Location = new System.Drawing.Point(126, 16);
            this.rdbTrigSourceI.Name = "rdbTrigSourceI";
            this.rdbTrigSourceI.Size = new System.Drawing.Size(29, 16);
            this.rdbTrigSourceI.TabIndex = 4;
            this.rdbTrigSourceI.Text = "I";
            this.rdbTrigSourceI.UseVisualStyleBackColor = false;
            this.rdbTrigSourceI.Click += new System.EventHandler(this.rdbTrigSourceI_Click);
            //
            // rdbTrigSourceU
            //
            this.rdbTrigSourceU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbTrigSourceU.AutoSize = true;
            this.rdbTrigSourceU.BackColor = System.Drawing.Color.Transparent;
            this.rdbTrigSourceU.Checked = true;
            this.rdbTrigSourceU.Location = new System.Drawing.Point(10, 19);
            this.rdbTrigSourceU.Name = "rdbTrigSourceU";
            this.rdbTrigSourceU.Size = new System.Drawing.Size(29, 16);
            this.rdbTrigSourceU.TabIndex = 3;
            this.rdbTrigSourceU.TabStop = true;
            this.rdbTrigSourceU.Text = "U";
            this.rdbTrigSourceU.UseVisualStyleBackColor = false;
            this.rdbTrigSourceU.Click += new System.EventHandler(this.rdbTrigSourceU_Click);
            //
            // grpTrigMode
            //
            this.grpTrigMode.Controls.Add(this.rdbTrigModeSingle);
            this.grpTrigMode.Controls.Add(this.rdbTrigModeNorm);
            this.grpTrigMode.Controls.Add(this.rdbTrigModeAuto);
            this.grpTrigMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrigMode.Location = new System.Drawing.Point(3, 93);
            this.grpTrigMode.Name = "grpTrigMode";
            this.grpTrigMode.Size = new System.Drawing.Size(183, 39);
            this.grpTrigMode.TabIndex = 40;
            this.grpTrigMode.TabStop = false;
            this.grpTrigMode.Text = "Trig Mode";
            //
            // rdbTrigModeSingle
            //
            this.rdbTrigModeSingle.AutoSize = true;
            this.rdbTrigModeSingle.Location = new System.Drawing.Point(120, 17);
            this.rdbTrigModeSingle.Name = "rdbTrigModeSingle";
            this.rdbTrigModeSingle.Size = new System.Drawing.Size(59, 16);
            this.rdbTrigModeSingle.TabIndex = 3;
            this.rdbTrigModeSingle.Text = "Single";
            this.rdbTrigModeSingle.UseVisualStyleBackColor = true;
            this.rdbTrigModeSingle.Click += new System.EventHandler(this.rdbTrigModeSingle_Click);
            //
            // rdbTrigModeNorm
            //
            this.rdbTrigModeNorm.AutoSize = true;
            this.rdbTrigModeNorm.Location = new System.Drawing.Point(65, 17);
            this.rdbTrigModeNorm.Name = "rdbTrigModeNorm";
            this.rdbTrigModeNorm.Size = new System.Drawing.Size(47, 16);
            this.rdbTrigModeNorm.TabIndex = 2;
            this.rdbTrigModeNorm.Text = "Norm";
            this.rdbTrigModeNorm.UseVisualStyleBackColor = true;
            this.rdbTrigModeNorm.Click += new System.EventHandler(this.rdbTrigModeNorm_Click);
            //
            // rdbTrigModeAuto
            //
            this.rdbTrigModeAuto.AutoSize = true;
            this.rdbTrigModeAuto.Checked = true;
            this.rdbTrigModeAuto.Location = new System.Drawing.Point(10, 17);
            this.rdbTrigModeAuto.Name = "rdbTrigModeAuto";
            this.rdbTrigModeAuto.Size = new System.Drawing.Size(47, 16);
            this.rdbTrigModeAuto.TabIndex = 0;
            this.rdbTrigModeAuto.TabStop = true;
            this.rdbTrigModeAuto.Text = "Auto";
            this.rdbTrigModeAuto.UseVisualStyleBackColor = true;
            this.rdbTrigModeAuto.Click += new System.EventHandler(this.rdbTrigModeAuto_Click);
            //
            // TabScope
            //
            this.TabScope.AttachedControl = this.superTabControlPanelWave;
            this.TabScope.GlobalItem = false;
            this.TabScope.Name = "TabScope";
            this.TabScope.Text = "Scope";
            //
            // superTabControlPanel2
            //
            this.superTabControlPanel2.Controls.Add(this.grdThdWave);
            this.superTabControlPanel2.Controls.Add(this.panThdWaveControl);
            this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel2.Name = "superTabControlPanel2";
            this.superTabControlPanel2.Size = new System.Drawing.Size(1291, 400);
            this.superTabControlPanel2.TabIndex = 0;
            this.superTabControlPanel2.TabItem = this.TabTHDWave;
            //
            // grdThdWave
            //
            this.grdThdWave.AllowUserToAddRows = false;
            this.grdThdWave.AllowUserToResizeRows = false;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdThdWave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.grdThdWave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdThdWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTHDWaveThdOrder,
            this.colTHDWaveThdValue,
            this.colTHDWaveThdPhase});
            this.grdThdWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdThdWave.Location = new System.Drawing.Point(0, 0);
            this.grdThdWave.MultiSelect = false;
            this.grdThdWave.Name = "grdThdWave";
            this.grdThdWave.RowHeadersVisible = false;
            this.grdThdWave.RowHeadersWidth = 50;
            this.grdThdWave.RowTemplate.Height = 23;
            this.grdThdWave.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdThdWave.Size = new System.Drawing.Size(1291, 362);
            this.grdThdWave.TabIndex = 168;
            this.grdThdWave.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdThdWave_RowEnter);
            this.grdThdWave.Resize += new System.EventHandler(this.grdThdWave_Resize);
            //
            // colTHDWaveThdOrder
            //
            this.colTHDWaveThdOrder.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colTHDWaveThdOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colTHDWaveThdOrder.HeaderText = "Order";
            this.colTHDWaveThdOrder.MaxValue = 50;
            this.colTHDWaveThdOrder.MinValue = 0;
            this.colTHDWaveThdOrder.Name = "colTHDWaveThdOrder";
            this.colTHDWaveThdOrder.ReadOnly = true;
            this.colTHDWaveThdOrder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTHDWaveThdOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTHDWaveThdOrder.Width = 90;
            //
            // colTHDWaveThdValue
            //
            this.colTHDWaveThdValue.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colTHDWaveThdValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle26.Format = "N2";
            this.colTHDWaveThdValue.DefaultCellStyle = dataGridViewCellStyle26;
            this.colTHDWaveThdValue.DisplayFormat = "N2";
            this.colTHDWaveThdValue.HeaderText = "Value";
            this.colTHDWaveThdValue.Increment = 0.01;
            this.colTHDWaveThdValue.MaxValue = 0.3;
            this.colTHDWaveThdValue.MinValue = 0;
            this.colTHDWaveThdValue.Name = "colTHDWaveThdValue";
            this.colTHDWaveThdValue.ReadOnly = true;
            this.colTHDWaveThdValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTHDWaveThdValue.Width = 90;
            //
            // colTHDWaveThdPhase
            //
            this.colTHDWaveThdPhase.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colTHDWaveThdPhase.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle27.Format = "N1";
            this.colTHDWaveThdPhase.DefaultCellStyle = dataGridViewCellStyle27;
            this.colTHDWaveThdPhase.DisplayFormat = "N1";
            this.colTHDWaveThdPhase.HeaderText = "Phase";
            this.colTHDWaveThdPhase.Increment = 1;
            this.colTHDWaveThdPhase.MaxValue = 360;
            this.colTHDWaveThdPhase.MinValue = 0;
            this.colTHDWaveThdPhase.Name = "colTHDWaveThdPhase";
            this.colTHDWaveThdPhase.ReadOnly = true;
            this.colTHDWaveThdPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTHDWaveThdPhase.Width = 90;
            //
            // panThdWaveControl
            //
            this.panThdWaveControl.Controls.Add(this.btnThdWaveClear);
            this.panThdWaveControl.Controls.Add(this.btnThdWaveDownLoad);
            this.panThdWaveControl.Controls.Add(this.edtTHDWaveOrder);
            this.panThdWaveControl.Controls.Add(this.btnThdWaveEdit);
            this.panThdWaveControl.Controls.Add(this.edtThdPhase);
            this.panThdWaveControl.Controls.Add(this.lblThdPhase);
            this.panThdWaveControl.Controls.Add(this.edtThdValue);
            this.panThdWaveControl.Controls.Add(this.lblThdValue);
            this.panThdWaveControl.Controls.Add(this.lblThdWaveOrder);
            this.panThdWaveControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panThdWaveControl.Location = new System.Drawing.Point(0, 362);
            this.panThdWaveControl.Name = "panThdWaveControl";
            this.panThdWaveControl.Size = new System.Drawing.Size(1291, 38);
            this.panThdWaveControl.TabIndex = 167;
            //
            // btnThdWaveClear
            //
            this.btnThdWaveClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnThdWaveClear.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnThdWaveClear.Location = new System.Drawing.Point(613, 6);
            this.btnThdWaveClear.Name = "btnThdWaveClear";
            this.btnThdWaveClear.Size = new System.Drawing.Size(76, 26);
            this.btnThdWaveClear.TabIndex = 174;
            this.btnThdWaveClear.Text = "Clear";
            this.btnThdWaveClear.UseVisualStyleBackColor = false;
            this.btnThdWaveClear.Click += new System.EventHandler(this.btnThdWaveClear_Click);
            //
            // btnThdWaveDownLoad
            //
            this.btnThdWaveDownLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnThdWaveDownLoad.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnThdWaveDownLoad.Location = new System.Drawing.Point(529, 6);
            this.btnThdWaveDownLoad.Name = "btnThdWaveDownLoad";
            this.btnThdWaveDownLoad.Size = new System.Drawing.Size(76, 26);
            this.btnThdWaveDownLoad.TabIndex = 173;
            this.btnThdWaveDownLoad.Text = "DownLoad";
            this.btnThdWaveDownLoad.UseVisualStyleBackColor = false;
            this.btnThdWaveDownLoad.Click += new System.EventHandler(this.btnThdWaveDownLoad_Click);
            //
            // edtTHDWaveOrder
            //
            this.edtTHDWaveOrder.Enabled = false;
            this.edtTHDWaveOrder.Location = new System.Drawing.Point(49, 7);
            this.edtTHDWaveOrder.Name = "edtTHDWaveOrder";
            this.edtTHDWaveOrder.ReadOnly = true;
            this.edtTHDWaveOrder.Size = new System.Drawing.Size(100, 22);
            this.edtTHDWaveOrder.TabIndex = 172;
            this.edtTHDWaveOrder.Text = "0";
            //
            // btnThdWaveEdit
            //
            this.btnThdWaveEdit.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnThdWaveEdit.Location = new System.Drawing.Point(445, 6);
            this.btnThdWaveEdit.Name = "btnThdWaveEdit";
            this.btnThdWaveEdit.Size = new System.Drawing.Size(76, 26);
            this.btnThdWaveEdit.TabIndex = 171;
            this.btnThdWaveEdit.Text = "Edit";
            this.btnThdWaveEdit.UseVisualStyleBackColor = true;
            this.btnThdWaveEdit.Click += new System.EventHandler(this.btnThdWaveEdit_Click);
            //
            // edtThdPhase
            //
            this.edtThdPhase.Location = new System.Drawing.Point(355, 8);
            this.edtThdPhase.Name = "edtThdPhase";
            this.edtThdPhase.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtThdPhase.OcxState")));
            this.edtThdPhase.Size = new System.Drawing.Size(71, 23);
            this.edtThdPhase.TabIndex = 170;
            //
            // lblThdPhase
            //
            this.lblThdPhase.AutoSize = true;
            this.lblThdPhase.Location = new System.Drawing.Point(314, 11);
            this.lblThdPhase.Name = "lblThdPhase";
            this.lblThdPhase.Size = new System.Drawing.Size(35, 12);
            this.lblThdPhase.TabIndex = 169;
            this.lblThdPhase.Text = "Phase";
            //
            // edtThdValue
            //
            this.edtThdValue.Location = new System.Drawing.Point(210, 7);
            this.edtThdValue.Name = "edtThdValue";
            this.edtThdValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtThdValue.OcxState")));
            this.edtThdValue.Size = new System.Drawing.Size(71, 23);
            this.edtThdValue.TabIndex = 168;
            //
            // lblThdValue
            //
            this.lblThdValue.AutoSize = true;
            this.lblThdValue.Location = new System.Drawing.Point(169, 11);
            this.lblThdValue.Name = "lblThdValue";
            this.lblThdValue.Size = new System.Drawing.Size(35, 12);
            this.lblThdValue.TabIndex = 167;
            this.lblThdValue.Text = "Value";
            //
            // lblThdWaveOrder
            //
            this.lblThdWaveOrder.AutoSize = true;
            this.lblThdWaveOrder.Location = new System.Drawing.Point(8, 11);
            this.lblThdWaveOrder.Name = "lblThdWaveOrder";
            this.lblThdWaveOrder.Size = new System.Drawing.Size(35, 12);
            this.lblThdWaveOrder.TabIndex = 165;
            this.lblThdWaveOrder.Text = "Order";
            //
            // TabTHDWave
            //
            this.TabTHDWave.AttachedControl = this.superTabControlPanel2;
            this.TabTHDWave.GlobalItem = false;
            this.TabTHDWave.Name = "TabTHDWave";
            this.TabTHDWave.Text = "THDWave";
            //
            // superTabControlPanel3
            //
            this.superTabControlPanel3.Controls.Add(this.grdSelfDefineWave);
            this.superTabControlPanel3.Controls.Add(this.pltSelfDefineWave);
            this.superTabControlPanel3.Controls.Add(this.panSelfDefineWaveControl);
            this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel3.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel3.Name = "superTabControlPanel3";
            this.superTabControlPanel3.Size = new System.Drawing.Size(1291, 400);
            this.superTabControlPanel3.TabIndex = 0;
            this.superTabControlPanel3.TabItem = this.TabSelfDefineWave;
            //
            // grdSelfDefineWave
            //
            this.grdSelfDefineWave.AllowUserToAddRows = false;
            this.grdSelfDefineWave.AllowUserToResizeRows = false;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdSelfDefineWave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.grdSelfDefineWave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSelfDefineWave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelfDefineWaveOrder,
            this.colSelfDefineWaveValue});
            this.grdSelfDefineWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSelfDefineWave.Location = new System.Drawing.Point(0, 259);
            this.grdSelfDefineWave.MultiSelect = false;
            this.grdSelfDefineWave.Name = "grdSelfDefineWave";
            this.grdSelfDefineWave.RowHeadersVisible = false;
            this.grdSelfDefineWave.RowHeadersWidth = 50;
            this.grdSelfDefineWave.RowTemplate.Height = 23;
            this.grdSelfDefineWave.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSelfDefineWave.Size = new System.Drawing.Size(1291, 103);
            this.grdSelfDefineWave.TabIndex = 47;
            this.grdSelfDefineWave.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSelfDefineWave_CellValueChanged);
            this.grdSelfDefineWave.Resize += new System.EventHandler(this.grdSelfDefineWave_Resize);
            //
            // colSelfDefineWaveOrder
            //
            this.colSelfDefineWaveOrder.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colSelfDefineWaveOrder.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSelfDefineWaveOrder.DefaultCellStyle = dataGridViewCellStyle19;
            this.colSelfDefineWaveOrder.HeaderText = "Order";
            this.colSelfDefineWaveOrder.MaxValue = 1024;
            this.colSelfDefineWaveOrder.MinValue = 0;
            this.colSelfDefineWaveOrder.Name = "colSelfDefineWaveOrder";
            this.colSelfDefineWaveOrder.ReadOnly = true;
            this.colSelfDefineWaveOrder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSelfDefineWaveOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelfDefineWaveOrder.Width = 90;
            //
            // colSelfDefineWaveValue
            //
            this.colSelfDefineWaveValue.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colSelfDefineWaveValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.Format = "N5";
            this.colSelfDefineWaveValue.DefaultCellStyle = dataGridViewCellStyle20;
            this.colSelfDefineWaveValue.HeaderText = "Value";
            this.colSelfDefineWaveValue.Increment = 1;
            this.colSelfDefineWaveValue.MaxValue = 1;
            this.colSelfDefineWaveValue.MinValue = -1;
            this.colSelfDefineWaveValue.Name = "colSelfDefineWaveValue";
            this.colSelfDefineWaveValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSelfDefineWaveValue.Width = 90;
            //
            // pltSelfDefineWave
            //
            this.pltSelfDefineWave.Dock = System.Windows.Forms.DockStyle.Top;
            this.pltSelfDefineWave.Enabled = true;
            this.pltSelfDefineWave.Location = new System.Drawing.Point(0, 0);
            this.pltSelfDefineWave.Name = "pltSelfDefineWave";
            this.pltSelfDefineWave.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pltSelfDefineWave.OcxState")));
            this.pltSelfDefineWave.Size = new System.Drawing.Size(1291, 259);
            this.pltSelfDefineWave.TabIndex = 44;
            //
            // panSelfDefineWaveControl
            //
            this.panSelfDefineWaveControl.Controls.Add(this.prgSelfDefineWave);
            this.panSelfDefineWaveControl.Controls.Add(this.cbxSelfDefineWaveFileName);
            this.panSelfDefineWaveControl.Controls.Add(this.lblSelfDefineWaveFileName);
            this.panSelfDefineWaveControl.Controls.Add(this.btnSelfDefineWaveDownLoad);
            this.panSelfDefineWaveControl.Controls.Add(this.btnSelfDefineWaveLoad);
            this.panSelfDefineWaveControl.Controls.Add(this.btnSelfDefineWaveExport);
            this.panSelfDefineWaveControl.Controls.Add(this.btnSelfDefineWaveImport);
            this.panSelfDefineWaveControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panSelfDefineWaveControl.Location = new System.Drawing.Point(0, 362);
            this.panSelfDefineWaveControl.Name = "panSelfDefineWaveControl";
            this.panSelfDefineWaveControl.Size = new System.Drawing.Size(1291, 38);
            this.panSelfDefineWaveControl.TabIndex = 40;
            //
            // prgSelfDefineWave
            //
            this.prgSelfDefineWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgSelfDefineWave.Location = new System.Drawing.Point(0, 0);
            this.prgSelfDefineWave.Name = "prgSelfDefineWave";
            this.prgSelfDefineWave.Size = new System.Drawing.Size(1291, 38);
            this.prgSelfDefineWave.Step = 1;
            this.prgSelfDefineWave.TabIndex = 213;
            this.prgSelfDefineWave.Visible = false;
            //
            // cbxSelfDefineWaveFileName
            //
            this.cbxSelfDefineWaveFileName.FormattingEnabled = true;
            this.cbxSelfDefineWaveFileName.Location = new System.Drawing.Point(67, 7);
            this.cbxSelfDefineWaveFileName.Name = "cbxSelfDefineWaveFileName";
            this.cbxSelfDefineWaveFileName.Size = new System.Drawing.Size(154, 20);
            this.cbxSelfDefineWaveFileName.TabIndex = 177;
            //
            // lblSelfDefineWaveFileName
            //
            this.lblSelfDefineWaveFileName.AutoSize = true;
            this.lblSelfDefineWaveFileName.Location = new System.Drawing.Point(8, 11);
            this.lblSelfDefineWaveFileName.Name = "lblSelfDefineWaveFileName";
            this.lblSelfDefineWaveFileName.Size = new System.Drawing.Size(53, 12);
            this.lblSelfDefineWaveFileName.TabIndex = 169;
            this.lblSelfDefineWaveFileName.Text = "FileName";
            //
            // btnSelfDefineWaveDownLoad
            //
            this.btnSelfDefineWaveDownLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelfDefineWaveDownLoad.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelfDefineWaveDownLoad.Location = new System.Drawing.Point(312, 4);
            this.btnSelfDefineWaveDownLoad.Name = "btnSelfDefineWaveDownLoad";
            this.btnSelfDefineWaveDownLoad.Size = new System.Drawing.Size(76, 26);
            this.btnSelfDefineWaveDownLoad.TabIndex = 168;
            this.btnSelfDefineWaveDownLoad.Text = "DownLoad";
            this.btnSelfDefineWaveDownLoad.UseVisualStyleBackColor = false;
            this.btnSelfDefineWaveDownLoad.Click += new System.EventHandler(this.btnSelfDefineWaveDownLoad_Click);
            //
            // btnSelfDefineWaveLoad
            //
            this.btnSelfDefineWaveLoad.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelfDefineWaveLoad.Location = new System.Drawing.Point(233, 4);
            this.btnSelfDefineWaveLoad.Name = "btnSelfDefineWaveLoad";
            this.btnSelfDefineWaveLoad.Size = new System.Drawing.Size(76, 26);
            this.btnSelfDefineWaveLoad.TabIndex = 167;
            this.btnSelfDefineWaveLoad.Text = "Load";
            this.btnSelfDefineWaveLoad.UseVisualStyleBackColor = true;
            this.btnSelfDefineWaveLoad.Click += new System.EventHandler(this.btnSelfDefineWaveLoad_Click);
            //
            // btnSelfDefineWaveExport
            //
            this.btnSelfDefineWaveExport.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelfDefineWaveExport.Location = new System.Drawing.Point(496, 4);
            this.btnSelfDefineWaveExport.Name = "btnSelfDefineWaveExport";
            this.btnSelfDefineWaveExport.Size = new System.Drawing.Size(76, 26);
            #endregion
        }
    }
}
