namespace PV7600
{
    partial class frm61000_4_11
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm61000_4_11));
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblShortTrig = new System.Windows.Forms.Label();
            this.swtTrig = new AxiProfessionalLibrary.AxiSwitchLeverX();
            this.edtCount = new System.Windows.Forms.NumericUpDown();
            this.lblCount = new System.Windows.Forms.Label();
            this.swtOperationMode = new AxisDigitalLibrary.AxiSwitchSliderX();
            this.lblOperationMode = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.edtRate = new System.Windows.Forms.NumericUpDown();
            this.swtTestLevel = new AxisDigitalLibrary.AxiSwitchSliderX();
            this.lblTestLevel = new System.Windows.Forms.Label();
            this.lblCycle = new System.Windows.Forms.Label();
            this.edtCycle = new System.Windows.Forms.NumericUpDown();
            this.lblFreq = new System.Windows.Forms.Label();
            this.edtFreq = new System.Windows.Forms.NumericUpDown();
            this.axiKnobFreq = new AxisAnalogLibrary.AxiKnobX();
            this.lblVnom = new System.Windows.Forms.Label();
            this.edtVnom = new System.Windows.Forms.NumericUpDown();
            this.axiKnobVnom = new AxisAnalogLibrary.AxiKnobX();
            this.zedScopeGraph = new ZedGraph.ZedGraphControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbltishow = new System.Windows.Forms.Label();
            this.lbltsshow = new System.Windows.Forms.Label();
            this.lbltdshow = new System.Windows.Forms.Label();
            this.lblts = new System.Windows.Forms.Label();
            this.edtts = new System.Windows.Forms.NumericUpDown();
            this.edtti = new System.Windows.Forms.NumericUpDown();
            this.lblti = new System.Windows.Forms.Label();
            this.lbltd = new System.Windows.Forms.Label();
            this.edttd = new System.Windows.Forms.NumericUpDown();
            this.axiKnobFreqVar = new AxisAnalogLibrary.AxiKnobX();
            this.axiKnobVnomVar = new AxisAnalogLibrary.AxiKnobX();
            this.lblTrigVar = new System.Windows.Forms.Label();
            this.swtTrigVar = new AxiProfessionalLibrary.AxiSwitchLeverX();
            this.edtCountVar = new System.Windows.Forms.NumericUpDown();
            this.lblCountVar = new System.Windows.Forms.Label();
            this.swtOperationModeVar = new AxisDigitalLibrary.AxiSwitchSliderX();
            this.lblOperationModeVar = new System.Windows.Forms.Label();
            this.lblRateVar = new System.Windows.Forms.Label();
            this.edtRateVar = new System.Windows.Forms.NumericUpDown();
            this.lblFreqVar = new System.Windows.Forms.Label();
            this.edtFreqVar = new System.Windows.Forms.NumericUpDown();
            this.lblVnomVar = new System.Windows.Forms.Label();
            this.edtVnomVar = new System.Windows.Forms.NumericUpDown();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.TabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swtTrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtOperationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtTestLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVnom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobVnom)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edttd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobFreqVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobVnomVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtTrigVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCountVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtOperationModeVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRateVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFreqVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVnomVar)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tabPage1);
            this.TabControl1.Controls.Add(this.tabPage2);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(947, 548);
            this.TabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblShortTrig);
            this.tabPage1.Controls.Add(this.swtTrig);
            this.tabPage1.Controls.Add(this.edtCount);
            this.tabPage1.Controls.Add(this.lblCount);
            this.tabPage1.Controls.Add(this.swtOperationMode);
            this.tabPage1.Controls.Add(this.lblOperationMode);
            this.tabPage1.Controls.Add(this.lblRate);
            this.tabPage1.Controls.Add(this.edtRate);
            this.tabPage1.Controls.Add(this.swtTestLevel);
            this.tabPage1.Controls.Add(this.lblTestLevel);
            this.tabPage1.Controls.Add(this.lblCycle);
            this.tabPage1.Controls.Add(this.edtCycle);
            this.tabPage1.Controls.Add(this.lblFreq);
            this.tabPage1.Controls.Add(this.edtFreq);
            this.tabPage1.Controls.Add(this.axiKnobFreq);
            this.tabPage1.Controls.Add(this.lblVnom);
            this.tabPage1.Controls.Add(this.edtVnom);
            this.tabPage1.Controls.Add(this.axiKnobVnom);
            this.tabPage1.Controls.Add(this.zedScopeGraph);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(939, 518);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Voltage dips and short interruptions test";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblShortTrig
            // 
            this.lblShortTrig.AutoSize = true;
            this.lblShortTrig.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShortTrig.Location = new System.Drawing.Point(889, 451);
            this.lblShortTrig.Name = "lblShortTrig";
            this.lblShortTrig.Size = new System.Drawing.Size(31, 20);
            this.lblShortTrig.TabIndex = 99;
            this.lblShortTrig.Text = "Trig";
            // 
            // swtTrig
            // 
            this.swtTrig.Enabled = true;
            this.swtTrig.Location = new System.Drawing.Point(889, 460);
            this.swtTrig.Name = "swtTrig";
            this.swtTrig.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("swtTrig.OcxState")));
            this.swtTrig.Size = new System.Drawing.Size(31, 54);
            this.swtTrig.TabIndex = 98;
            this.swtTrig.OnChange += new System.EventHandler(this.swtTrig_OnChange);
            // 
            // edtCount
            // 
            this.edtCount.Location = new System.Drawing.Point(760, 472);
            this.edtCount.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtCount.Name = "edtCount";
            this.edtCount.Size = new System.Drawing.Size(66, 21);
            this.edtCount.TabIndex = 96;
            this.edtCount.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(756, 449);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(43, 20);
            this.lblCount.TabIndex = 95;
            this.lblCount.Text = "Count";
            // 
            // swtOperationMode
            // 
            this.swtOperationMode.Location = new System.Drawing.Point(425, 359);
            this.swtOperationMode.Name = "swtOperationMode";
            this.swtOperationMode.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("swtOperationMode.OcxState")));
            this.swtOperationMode.Size = new System.Drawing.Size(89, 134);
            this.swtOperationMode.TabIndex = 94;
            this.swtOperationMode.OnPositionChangeFinished += new System.EventHandler(this.swtOperationMode_OnPositionChangeFinished);
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.AutoSize = true;
            this.lblOperationMode.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperationMode.Location = new System.Drawing.Point(421, 337);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(106, 20);
            this.lblOperationMode.TabIndex = 93;
            this.lblOperationMode.Text = "Operation Mode";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(660, 449);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(56, 20);
            this.lblRate.TabIndex = 92;
            this.lblRate.Text = "Rate(%)";
            // 
            // edtRate
            // 
            this.edtRate.Enabled = false;
            this.edtRate.Location = new System.Drawing.Point(660, 472);
            this.edtRate.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtRate.Name = "edtRate";
            this.edtRate.Size = new System.Drawing.Size(66, 21);
            this.edtRate.TabIndex = 91;
            this.edtRate.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtRate.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // swtTestLevel
            // 
            this.swtTestLevel.Location = new System.Drawing.Point(565, 359);
            this.swtTestLevel.Name = "swtTestLevel";
            this.swtTestLevel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("swtTestLevel.OcxState")));
            this.swtTestLevel.Size = new System.Drawing.Size(89, 134);
            this.swtTestLevel.TabIndex = 90;
            this.swtTestLevel.OnPositionChangeFinished += new System.EventHandler(this.swtTestLevel_OnPositionChangeFinished);
            // 
            // lblTestLevel
            // 
            this.lblTestLevel.AutoSize = true;
            this.lblTestLevel.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestLevel.Location = new System.Drawing.Point(577, 337);
            this.lblTestLevel.Name = "lblTestLevel";
            this.lblTestLevel.Size = new System.Drawing.Size(71, 20);
            this.lblTestLevel.TabIndex = 89;
            this.lblTestLevel.Text = "Test Level";
            // 
            // lblCycle
            // 
            this.lblCycle.AutoSize = true;
            this.lblCycle.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCycle.Location = new System.Drawing.Point(756, 337);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(129, 20);
            this.lblCycle.TabIndex = 88;
            this.lblCycle.Text = "DIP and Short Cycle";
            // 
            // edtCycle
            // 
            this.edtCycle.DecimalPlaces = 1;
            this.edtCycle.Location = new System.Drawing.Point(760, 368);
            this.edtCycle.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtCycle.Name = "edtCycle";
            this.edtCycle.Size = new System.Drawing.Size(118, 21);
            this.edtCycle.TabIndex = 87;
            this.edtCycle.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtCycle.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblFreq
            // 
            this.lblFreq.AutoSize = true;
            this.lblFreq.Enabled = false;
            this.lblFreq.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreq.Location = new System.Drawing.Point(252, 337);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(97, 20);
            this.lblFreq.TabIndex = 86;
            this.lblFreq.Text = "Frequency(Hz)";
            // 
            // edtFreq
            // 
            this.edtFreq.DecimalPlaces = 2;
            this.edtFreq.Enabled = false;
            this.edtFreq.Location = new System.Drawing.Point(247, 472);
            this.edtFreq.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edtFreq.Name = "edtFreq";
            this.edtFreq.Size = new System.Drawing.Size(118, 21);
            this.edtFreq.TabIndex = 85;
            this.edtFreq.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtFreq.ValueChanged += new System.EventHandler(this.edtFreq_ValueChanged);
            // 
            // axiKnobFreq
            // 
            this.axiKnobFreq.Location = new System.Drawing.Point(210, 368);
            this.axiKnobFreq.Name = "axiKnobFreq";
            this.axiKnobFreq.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiKnobFreq.OcxState")));
            this.axiKnobFreq.Size = new System.Drawing.Size(186, 103);
            this.axiKnobFreq.TabIndex = 84;
            this.axiKnobFreq.OnPositionChangeFinished += new System.EventHandler(this.axiKnobFreq_OnPositionChangeFinished);
            // 
            // lblVnom
            // 
            this.lblVnom.AutoSize = true;
            this.lblVnom.Enabled = false;
            this.lblVnom.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVnom.Location = new System.Drawing.Point(63, 337);
            this.lblVnom.Name = "lblVnom";
            this.lblVnom.Size = new System.Drawing.Size(61, 20);
            this.lblVnom.TabIndex = 83;
            this.lblVnom.Text = "Vnom(V)";
            // 
            // edtVnom
            // 
            this.edtVnom.DecimalPlaces = 1;
            this.edtVnom.Enabled = false;
            this.edtVnom.Location = new System.Drawing.Point(38, 472);
            this.edtVnom.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edtVnom.Name = "edtVnom";
            this.edtVnom.Size = new System.Drawing.Size(118, 21);
            this.edtVnom.TabIndex = 82;
            this.edtVnom.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtVnom.ValueChanged += new System.EventHandler(this.edtVnom_ValueChanged);
            // 
            // axiKnobVnom
            // 
            this.axiKnobVnom.Location = new System.Drawing.Point(1, 368);
            this.axiKnobVnom.Name = "axiKnobVnom";
            this.axiKnobVnom.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiKnobVnom.OcxState")));
            this.axiKnobVnom.Size = new System.Drawing.Size(186, 103);
            this.axiKnobVnom.TabIndex = 81;
            this.axiKnobVnom.OnPositionChangeFinished += new System.EventHandler(this.axiKnobVnom_OnPositionChangeFinished);
            // 
            // zedScopeGraph
            // 
            this.zedScopeGraph.BackColor = System.Drawing.Color.Cyan;
            this.zedScopeGraph.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.zedScopeGraph.Location = new System.Drawing.Point(3, 3);
            this.zedScopeGraph.Name = "zedScopeGraph";
            this.zedScopeGraph.ScrollGrace = 0D;
            this.zedScopeGraph.ScrollMaxX = 0D;
            this.zedScopeGraph.ScrollMaxY = 0D;
            this.zedScopeGraph.ScrollMaxY2 = 0D;
            this.zedScopeGraph.ScrollMinX = 0D;
            this.zedScopeGraph.ScrollMinY = 0D;
            this.zedScopeGraph.ScrollMinY2 = 0D;
            this.zedScopeGraph.Size = new System.Drawing.Size(933, 319);
            this.zedScopeGraph.TabIndex = 80;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lbltishow);
            this.tabPage2.Controls.Add(this.lbltsshow);
            this.tabPage2.Controls.Add(this.lbltdshow);
            this.tabPage2.Controls.Add(this.lblts);
            this.tabPage2.Controls.Add(this.edtts);
            this.tabPage2.Controls.Add(this.edtti);
            this.tabPage2.Controls.Add(this.lblti);
            this.tabPage2.Controls.Add(this.lbltd);
            this.tabPage2.Controls.Add(this.edttd);
            this.tabPage2.Controls.Add(this.axiKnobFreqVar);
            this.tabPage2.Controls.Add(this.axiKnobVnomVar);
            this.tabPage2.Controls.Add(this.lblTrigVar);
            this.tabPage2.Controls.Add(this.swtTrigVar);
            this.tabPage2.Controls.Add(this.edtCountVar);
            this.tabPage2.Controls.Add(this.lblCountVar);
            this.tabPage2.Controls.Add(this.swtOperationModeVar);
            this.tabPage2.Controls.Add(this.lblOperationModeVar);
            this.tabPage2.Controls.Add(this.lblRateVar);
            this.tabPage2.Controls.Add(this.edtRateVar);
            this.tabPage2.Controls.Add(this.lblFreqVar);
            this.tabPage2.Controls.Add(this.edtFreqVar);
            this.tabPage2.Controls.Add(this.lblVnomVar);
            this.tabPage2.Controls.Add(this.edtVnomVar);
            this.tabPage2.Controls.Add(this.zedGraphControl1);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(939, 518);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Voltage variations test";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lbltishow
            // 
            this.lbltishow.AutoSize = true;
            this.lbltishow.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltishow.Location = new System.Drawing.Point(742, 473);
            this.lbltishow.Name = "lbltishow";
            this.lbltishow.Size = new System.Drawing.Size(115, 20);
            this.lbltishow.TabIndex = 122;
            this.lbltishow.Text = "Voltage Rise time";
            // 
            // lbltsshow
            // 
            this.lbltsshow.AutoSize = true;
            this.lbltsshow.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltsshow.Location = new System.Drawing.Point(742, 417);
            this.lbltsshow.Name = "lbltsshow";
            this.lbltsshow.Size = new System.Drawing.Size(154, 20);
            this.lbltsshow.TabIndex = 121;
            this.lbltsshow.Text = "Time at reduced voltage";
            // 
            // lbltdshow
            // 
            this.lbltdshow.AutoSize = true;
            this.lbltdshow.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltdshow.Location = new System.Drawing.Point(742, 359);
            this.lbltdshow.Name = "lbltdshow";
            this.lbltdshow.Size = new System.Drawing.Size(104, 20);
            this.lbltdshow.TabIndex = 120;
            this.lbltdshow.Text = "Voltage fall time";
            // 
            // lblts
            // 
            this.lblts.AutoSize = true;
            this.lblts.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblts.Location = new System.Drawing.Point(670, 398);
            this.lblts.Name = "lblts";
            this.lblts.Size = new System.Drawing.Size(61, 20);
            this.lblts.TabIndex = 119;
            this.lblts.Text = "ts(Cycle)";
            // 
            // edtts
            // 
            this.edtts.Location = new System.Drawing.Point(670, 421);
            this.edtts.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtts.Name = "edtts";
            this.edtts.Size = new System.Drawing.Size(66, 21);
            this.edtts.TabIndex = 118;
            this.edtts.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // edtti
            // 
            this.edtti.Location = new System.Drawing.Point(674, 474);
            this.edtti.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtti.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtti.Name = "edtti";
            this.edtti.Size = new System.Drawing.Size(66, 21);
            this.edtti.TabIndex = 117;
            this.edtti.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtti.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // lblti
            // 
            this.lblti.AutoSize = true;
            this.lblti.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblti.Location = new System.Drawing.Point(670, 451);
            this.lblti.Name = "lblti";
            this.lblti.Size = new System.Drawing.Size(57, 20);
            this.lblti.TabIndex = 116;
            this.lblti.Text = "ti(Cycle)";
            // 
            // lbltd
            // 
            this.lbltd.AutoSize = true;
            this.lbltd.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltd.Location = new System.Drawing.Point(670, 337);
            this.lbltd.Name = "lbltd";
            this.lbltd.Size = new System.Drawing.Size(62, 20);
            this.lbltd.TabIndex = 115;
            this.lbltd.Text = "td(Cycle)";
            // 
            // edttd
            // 
            this.edttd.Location = new System.Drawing.Point(670, 360);
            this.edttd.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edttd.Name = "edttd";
            this.edttd.Size = new System.Drawing.Size(66, 21);
            this.edttd.TabIndex = 114;
            this.edttd.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            // 
            // axiKnobFreqVar
            // 
            this.axiKnobFreqVar.Location = new System.Drawing.Point(210, 368);
            this.axiKnobFreqVar.Name = "axiKnobFreqVar";
            this.axiKnobFreqVar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiKnobFreqVar.OcxState")));
            this.axiKnobFreqVar.Size = new System.Drawing.Size(186, 103);
            this.axiKnobFreqVar.TabIndex = 113;
            this.axiKnobFreqVar.OnPositionChangeFinished += new System.EventHandler(this.axiKnobFreqVar_OnPositionChangeFinished);
            // 
            // axiKnobVnomVar
            // 
            this.axiKnobVnomVar.Location = new System.Drawing.Point(1, 368);
            this.axiKnobVnomVar.Name = "axiKnobVnomVar";
            this.axiKnobVnomVar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axiKnobVnomVar.OcxState")));
            this.axiKnobVnomVar.Size = new System.Drawing.Size(186, 103);
            this.axiKnobVnomVar.TabIndex = 112;
            this.axiKnobVnomVar.OnPositionChangeFinished += new System.EventHandler(this.axiKnobVnomVar_OnPositionChangeFinished);
            // 
            // lblTrigVar
            // 
            this.lblTrigVar.AutoSize = true;
            this.lblTrigVar.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrigVar.Location = new System.Drawing.Point(889, 451);
            this.lblTrigVar.Name = "lblTrigVar";
            this.lblTrigVar.Size = new System.Drawing.Size(31, 20);
            this.lblTrigVar.TabIndex = 111;
            this.lblTrigVar.Text = "Trig";
            // 
            // swtTrigVar
            // 
            this.swtTrigVar.Enabled = true;
            this.swtTrigVar.Location = new System.Drawing.Point(889, 460);
            this.swtTrigVar.Name = "swtTrigVar";
            this.swtTrigVar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("swtTrigVar.OcxState")));
            this.swtTrigVar.Size = new System.Drawing.Size(31, 54);
            this.swtTrigVar.TabIndex = 110;
            this.swtTrigVar.OnChange += new System.EventHandler(this.swtTrigVar_OnChange);
            // 
            // edtCountVar
            // 
            this.edtCountVar.Location = new System.Drawing.Point(560, 472);
            this.edtCountVar.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtCountVar.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtCountVar.Name = "edtCountVar";
            this.edtCountVar.Size = new System.Drawing.Size(66, 21);
            this.edtCountVar.TabIndex = 109;
            this.edtCountVar.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtCountVar.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCountVar
            // 
            this.lblCountVar.AutoSize = true;
            this.lblCountVar.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCountVar.Location = new System.Drawing.Point(556, 449);
            this.lblCountVar.Name = "lblCountVar";
            this.lblCountVar.Size = new System.Drawing.Size(43, 20);
            this.lblCountVar.TabIndex = 108;
            this.lblCountVar.Text = "Count";
            // 
            // swtOperationModeVar
            // 
            this.swtOperationModeVar.Location = new System.Drawing.Point(425, 359);
            this.swtOperationModeVar.Name = "swtOperationModeVar";
            this.swtOperationModeVar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("swtOperationModeVar.OcxState")));
            this.swtOperationModeVar.Size = new System.Drawing.Size(89, 134);
            this.swtOperationModeVar.TabIndex = 107;
            this.swtOperationModeVar.OnPositionChangeFinished += new System.EventHandler(this.swtOperationModeVar_OnPositionChangeFinished);
            // 
            // lblOperationModeVar
            // 
            this.lblOperationModeVar.AutoSize = true;
            this.lblOperationModeVar.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperationModeVar.Location = new System.Drawing.Point(421, 337);
            this.lblOperationModeVar.Name = "lblOperationModeVar";
            this.lblOperationModeVar.Size = new System.Drawing.Size(106, 20);
            this.lblOperationModeVar.TabIndex = 106;
            this.lblOperationModeVar.Text = "Operation Mode";
            // 
            // lblRateVar
            // 
            this.lblRateVar.AutoSize = true;
            this.lblRateVar.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRateVar.Location = new System.Drawing.Point(556, 335);
            this.lblRateVar.Name = "lblRateVar";
            this.lblRateVar.Size = new System.Drawing.Size(56, 20);
            this.lblRateVar.TabIndex = 105;
            this.lblRateVar.Text = "Rate(%)";
            // 
            // edtRateVar
            // 
            this.edtRateVar.Enabled = false;
            this.edtRateVar.Location = new System.Drawing.Point(556, 358);
            this.edtRateVar.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.edtRateVar.Name = "edtRateVar";
            this.edtRateVar.Size = new System.Drawing.Size(66, 21);
            this.edtRateVar.TabIndex = 104;
            this.edtRateVar.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtRateVar.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            // 
            // lblFreqVar
            // 
            this.lblFreqVar.AutoSize = true;
            this.lblFreqVar.Enabled = false;
            this.lblFreqVar.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreqVar.Location = new System.Drawing.Point(252, 337);
            this.lblFreqVar.Name = "lblFreqVar";
            this.lblFreqVar.Size = new System.Drawing.Size(97, 20);
            this.lblFreqVar.TabIndex = 103;
            this.lblFreqVar.Text = "Frequency(Hz)";
            // 
            // edtFreqVar
            // 
            this.edtFreqVar.DecimalPlaces = 2;
            this.edtFreqVar.Enabled = false;
            this.edtFreqVar.Location = new System.Drawing.Point(247, 472);
            this.edtFreqVar.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edtFreqVar.Name = "edtFreqVar";
            this.edtFreqVar.Size = new System.Drawing.Size(118, 21);
            this.edtFreqVar.TabIndex = 102;
            this.edtFreqVar.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtFreqVar.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.edtFreqVar.ValueChanged += new System.EventHandler(this.edtFreqVar_ValueChanged);
            // 
            // lblVnomVar
            // 
            this.lblVnomVar.AutoSize = true;
            this.lblVnomVar.Enabled = false;
            this.lblVnomVar.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVnomVar.Location = new System.Drawing.Point(63, 337);
            this.lblVnomVar.Name = "lblVnomVar";
            this.lblVnomVar.Size = new System.Drawing.Size(61, 20);
            this.lblVnomVar.TabIndex = 101;
            this.lblVnomVar.Text = "Vnom(V)";
            // 
            // edtVnomVar
            // 
            this.edtVnomVar.DecimalPlaces = 1;
            this.edtVnomVar.Enabled = false;
            this.edtVnomVar.Location = new System.Drawing.Point(38, 472);
            this.edtVnomVar.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edtVnomVar.Name = "edtVnomVar";
            this.edtVnomVar.Size = new System.Drawing.Size(118, 21);
            this.edtVnomVar.TabIndex = 100;
            this.edtVnomVar.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.edtVnomVar.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edtVnomVar.ValueChanged += new System.EventHandler(this.edtVnomVar_ValueChanged);
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.BackColor = System.Drawing.Color.Cyan;
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zedGraphControl1.IsEnableHEdit = true;
            this.zedGraphControl1.IsEnableHPan = false;
            this.zedGraphControl1.IsEnableHZoom = false;
            this.zedGraphControl1.IsEnableSelection = true;
            this.zedGraphControl1.IsEnableVEdit = true;
            this.zedGraphControl1.IsEnableVPan = false;
            this.zedGraphControl1.IsEnableVZoom = false;
            this.zedGraphControl1.IsEnableWheelZoom = false;
            this.zedGraphControl1.IsPrintFillPage = false;
            this.zedGraphControl1.IsPrintKeepAspectRatio = false;
            this.zedGraphControl1.IsPrintScaleAll = false;
            this.zedGraphControl1.IsShowContextMenu = false;
            this.zedGraphControl1.IsShowCopyMessage = false;
            this.zedGraphControl1.Location = new System.Drawing.Point(3, 3);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(933, 319);
            this.zedGraphControl1.TabIndex = 81;
            // 
            // frm61000_4_11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 587);
            this.Controls.Add(this.TabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm61000_4_11";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IEC 61000-4-11";
            this.TabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swtTrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtOperationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtTestLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVnom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobVnom)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edttd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobFreqVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiKnobVnomVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtTrigVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCountVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swtOperationModeVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRateVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFreqVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVnomVar)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.NumericUpDown edtCount;
        private System.Windows.Forms.Label lblCount;
        private AxisDigitalLibrary.AxiSwitchSliderX swtOperationMode;
        private System.Windows.Forms.Label lblOperationMode;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.NumericUpDown edtRate;
        private AxisDigitalLibrary.AxiSwitchSliderX swtTestLevel;
        private System.Windows.Forms.Label lblTestLevel;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.NumericUpDown edtCycle;
        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.NumericUpDown edtFreq;
        private AxisAnalogLibrary.AxiKnobX axiKnobFreq;
        private System.Windows.Forms.Label lblVnom;
        private System.Windows.Forms.NumericUpDown edtVnom;
        private AxisAnalogLibrary.AxiKnobX axiKnobVnom;
        private ZedGraph.ZedGraphControl zedScopeGraph;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblShortTrig;
        private AxiProfessionalLibrary.AxiSwitchLeverX swtTrig;
        private AxisAnalogLibrary.AxiKnobX axiKnobFreqVar;
        private AxisAnalogLibrary.AxiKnobX axiKnobVnomVar;
        private System.Windows.Forms.Label lblTrigVar;
        private AxiProfessionalLibrary.AxiSwitchLeverX swtTrigVar;
        private System.Windows.Forms.NumericUpDown edtCountVar;
        private System.Windows.Forms.Label lblCountVar;
        private AxisDigitalLibrary.AxiSwitchSliderX swtOperationModeVar;
        private System.Windows.Forms.Label lblOperationModeVar;
        private System.Windows.Forms.Label lblRateVar;
        private System.Windows.Forms.NumericUpDown edtRateVar;
        private System.Windows.Forms.Label lblFreqVar;
        private System.Windows.Forms.NumericUpDown edtFreqVar;
        private System.Windows.Forms.Label lblVnomVar;
        private System.Windows.Forms.NumericUpDown edtVnomVar;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Label lbltishow;
        private System.Windows.Forms.Label lbltsshow;
        private System.Windows.Forms.Label lbltdshow;
        private System.Windows.Forms.Label lblts;
        private System.Windows.Forms.NumericUpDown edtts;
        private System.Windows.Forms.NumericUpDown edtti;
        private System.Windows.Forms.Label lblti;
        private System.Windows.Forms.Label lbltd;
        private System.Windows.Forms.NumericUpDown edttd;
    }
}
