namespace MulDevice
{
    partial class PV3100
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PV3100));
            this.panTitle = new DevComponents.DotNetBar.ExpandablePanel();
            this.pltVA = new AxiPlotLibrary.AxiPlotX();
            this.btnMore = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.switchOutputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.lblOff = new System.Windows.Forms.Label();
            this.lblOn = new System.Windows.Forms.Label();
            this.edtASet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.edtVSet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.ledPS = new AxisDigitalLibrary.AxiLedRectangleX();
            this.label3 = new System.Windows.Forms.Label();
            this.ledCC = new AxisDigitalLibrary.AxiLedRectangleX();
            this.label2 = new System.Windows.Forms.Label();
            this.ledCV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.lblCV = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtMeasureA = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.lblMeasureV = new System.Windows.Forms.Label();
            this.edtMeasureV = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.timerReadData = new System.Windows.Forms.Timer(this.components);
            this.popVoltageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popResume = new System.Windows.Forms.ToolStripMenuItem();
            this.popZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.popZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.popPartialZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.panTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pltVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchOutputOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtASet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).BeginInit();
            this.popVoltageMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTitle
            // 
            this.panTitle.CanvasColor = System.Drawing.Color.Transparent;
            this.panTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panTitle.Controls.Add(this.pltVA);
            this.panTitle.Controls.Add(this.btnMore);
            this.panTitle.Controls.Add(this.btnClose);
            this.panTitle.Controls.Add(this.switchOutputOnOff);
            this.panTitle.Controls.Add(this.lblOff);
            this.panTitle.Controls.Add(this.lblOn);
            this.panTitle.Controls.Add(this.edtASet);
            this.panTitle.Controls.Add(this.edtVSet);
            this.panTitle.Controls.Add(this.ledPS);
            this.panTitle.Controls.Add(this.label3);
            this.panTitle.Controls.Add(this.ledCC);
            this.panTitle.Controls.Add(this.label2);
            this.panTitle.Controls.Add(this.ledCV);
            this.panTitle.Controls.Add(this.lblCV);
            this.panTitle.Controls.Add(this.label1);
            this.panTitle.Controls.Add(this.edtMeasureA);
            this.panTitle.Controls.Add(this.lblMeasureV);
            this.panTitle.Controls.Add(this.edtMeasureV);
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitle.ExpandButtonVisible = false;
            this.panTitle.Location = new System.Drawing.Point(0, 0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(906, 188);
            this.panTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panTitle.Style.GradientAngle = 90;
            this.panTitle.TabIndex = 141;
            this.panTitle.TitleHeight = 20;
            this.panTitle.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panTitle.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTitle.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTitle.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panTitle.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTitle.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTitle.TitleStyle.GradientAngle = 90;
            this.panTitle.TitleText = "Title Bar";
            // 
            // pltVA
            // 
            this.pltVA.Enabled = true;
            this.pltVA.Location = new System.Drawing.Point(5, 61);
            this.pltVA.Name = "pltVA";
            this.pltVA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("pltVA.OcxState")));
            this.pltVA.Size = new System.Drawing.Size(895, 133);
            this.pltVA.TabIndex = 158;
            this.pltVA.OnMouseDown += new AxiPlotLibrary.IiPlotXEvents_OnMouseDownEventHandler(this.pltVA_OnMouseDown);
            // 
            // btnMore
            // 
            this.btnMore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMore.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMore.Image = global::MulDevice.Properties.Resources.expand;
            this.btnMore.Location = new System.Drawing.Point(33, 1);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(21, 17);
            this.btnMore.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMore.TabIndex = 157;
            this.btnMore.Tag = "0";
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(4, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnClose.Size = new System.Drawing.Size(21, 17);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 156;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // switchOutputOnOff
            // 
            this.switchOutputOnOff.Location = new System.Drawing.Point(694, 24);
            this.switchOutputOnOff.Name = "switchOutputOnOff";
            this.switchOutputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchOutputOnOff.OcxState")));
            this.switchOutputOnOff.Size = new System.Drawing.Size(62, 22);
            this.switchOutputOnOff.TabIndex = 155;
            this.switchOutputOnOff.OnChange += new System.EventHandler(this.switchOutputOnOff_OnChange);
            // 
            // lblOff
            // 
            this.lblOff.AutoSize = true;
            this.lblOff.BackColor = System.Drawing.Color.Transparent;
            this.lblOff.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblOff.Location = new System.Drawing.Point(655, 24);
            this.lblOff.Name = "lblOff";
            this.lblOff.Size = new System.Drawing.Size(29, 19);
            this.lblOff.TabIndex = 154;
            this.lblOff.Text = "Off";
            // 
            // lblOn
            // 
            this.lblOn.AutoSize = true;
            this.lblOn.BackColor = System.Drawing.Color.Transparent;
            this.lblOn.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblOn.Location = new System.Drawing.Point(757, 24);
            this.lblOn.Name = "lblOn";
            this.lblOn.Size = new System.Drawing.Size(28, 19);
            this.lblOn.TabIndex = 153;
            this.lblOn.Text = "On";
            // 
            // edtASet
            // 
            this.edtASet.Location = new System.Drawing.Point(573, 24);
            this.edtASet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edtASet.Name = "edtASet";
            this.edtASet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtASet.OcxState")));
            this.edtASet.Size = new System.Drawing.Size(81, 23);
            this.edtASet.TabIndex = 152;
            this.edtASet.OnChange += new System.EventHandler(this.edtASet_OnChange);
            // 
            // edtVSet
            // 
            this.edtVSet.Location = new System.Drawing.Point(491, 25);
            this.edtVSet.Name = "edtVSet";
            this.edtVSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtVSet.OcxState")));
            this.edtVSet.Size = new System.Drawing.Size(81, 23);
            this.edtVSet.TabIndex = 151;
            this.edtVSet.OnChange += new System.EventHandler(this.edtVSet_OnChange);
            // 
            // ledPS
            // 
            this.ledPS.Location = new System.Drawing.Point(421, 26);
            this.ledPS.Name = "ledPS";
            this.ledPS.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledPS.OcxState")));
            this.ledPS.Size = new System.Drawing.Size(22, 23);
            this.ledPS.TabIndex = 150;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F);
            this.label3.Location = new System.Drawing.Point(446, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 19);
            this.label3.TabIndex = 149;
            this.label3.Text = "PS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ledCC
            // 
            this.ledCC.Location = new System.Drawing.Point(360, 26);
            this.ledCC.Name = "ledCC";
            this.ledCC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCC.OcxState")));
            this.ledCC.Size = new System.Drawing.Size(22, 23);
            this.ledCC.TabIndex = 148;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Calibri", 12F);
            this.label2.Location = new System.Drawing.Point(384, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 19);
            this.label2.TabIndex = 147;
            this.label2.Text = "CC";
            // 
            // ledCV
            // 
            this.ledCV.Location = new System.Drawing.Point(301, 25);
            this.ledCV.Name = "ledCV";
            this.ledCV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCV.OcxState")));
            this.ledCV.Size = new System.Drawing.Size(22, 23);
            this.ledCV.TabIndex = 146;
            // 
            // lblCV
            // 
            this.lblCV.AutoSize = true;
            this.lblCV.BackColor = System.Drawing.Color.Transparent;
            this.lblCV.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblCV.Location = new System.Drawing.Point(325, 27);
            this.lblCV.Name = "lblCV";
            this.lblCV.Size = new System.Drawing.Size(27, 19);
            this.lblCV.TabIndex = 145;
            this.lblCV.Text = "CV";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F);
            this.label1.Location = new System.Drawing.Point(280, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 19);
            this.label1.TabIndex = 144;
            this.label1.Text = "A";
            // 
            // edtMeasureA
            // 
            this.edtMeasureA.Enabled = true;
            this.edtMeasureA.Location = new System.Drawing.Point(156, 23);
            this.edtMeasureA.Name = "edtMeasureA";
            this.edtMeasureA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureA.OcxState")));
            this.edtMeasureA.Size = new System.Drawing.Size(124, 28);
            this.edtMeasureA.TabIndex = 143;
            // 
            // lblMeasureV
            // 
            this.lblMeasureV.AutoSize = true;
            this.lblMeasureV.BackColor = System.Drawing.Color.Transparent;
            this.lblMeasureV.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblMeasureV.Location = new System.Drawing.Point(134, 27);
            this.lblMeasureV.Name = "lblMeasureV";
            this.lblMeasureV.Size = new System.Drawing.Size(18, 19);
            this.lblMeasureV.TabIndex = 142;
            this.lblMeasureV.Text = "V";
            // 
            // edtMeasureV
            // 
            this.edtMeasureV.Enabled = true;
            this.edtMeasureV.Location = new System.Drawing.Point(10, 23);
            this.edtMeasureV.Name = "edtMeasureV";
            this.edtMeasureV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureV.OcxState")));
            this.edtMeasureV.Size = new System.Drawing.Size(124, 28);
            this.edtMeasureV.TabIndex = 141;
            // 
            // timerReadData
            // 
            this.timerReadData.Interval = 1000;
            this.timerReadData.Tick += new System.EventHandler(this.timerReadData_Tick);
            // 
            // popVoltageMenu
            // 
            this.popVoltageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popResume,
            this.popZoomOut,
            this.popZoomIn,
            this.popPartialZoom});
            this.popVoltageMenu.Name = "contextMenuStrip1";
            this.popVoltageMenu.Size = new System.Drawing.Size(147, 92);
            // 
            // popResume
            // 
            this.popResume.Name = "popResume";
            this.popResume.Size = new System.Drawing.Size(146, 22);
            this.popResume.Text = "Resume";
            this.popResume.Click += new System.EventHandler(this.popResume_Click);
            // 
            // popZoomOut
            // 
            this.popZoomOut.Name = "popZoomOut";
            this.popZoomOut.Size = new System.Drawing.Size(146, 22);
            this.popZoomOut.Text = "Zoom Out";
            this.popZoomOut.Click += new System.EventHandler(this.popZoomOut_Click);
            // 
            // popZoomIn
            // 
            this.popZoomIn.Name = "popZoomIn";
            this.popZoomIn.Size = new System.Drawing.Size(146, 22);
            this.popZoomIn.Text = "Zoom In";
            this.popZoomIn.Click += new System.EventHandler(this.popZoomIn_Click);
            // 
            // popPartialZoom
            // 
            this.popPartialZoom.Name = "popPartialZoom";
            this.popPartialZoom.Size = new System.Drawing.Size(146, 22);
            this.popPartialZoom.Text = "PartialZoom";
            this.popPartialZoom.Click += new System.EventHandler(this.popPartialZoom_Click);
            // 
            // PV3100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.panTitle);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PV3100";
            this.Size = new System.Drawing.Size(906, 55);
            this.Resize += new System.EventHandler(this.PV3100_Resize);
            this.panTitle.ResumeLayout(false);
            this.panTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pltVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchOutputOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtASet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtVSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).EndInit();
            this.popVoltageMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX btnClose;
        private AxisDigitalLibrary.AxiSwitchToggleX switchOutputOnOff;
        private System.Windows.Forms.Label lblOff;
        private System.Windows.Forms.Label lblOn;
        public AxisAnalogLibrary.AxiAnalogOutputX edtASet;
        public AxisAnalogLibrary.AxiAnalogOutputX edtVSet;
        private AxisDigitalLibrary.AxiLedRectangleX ledPS;
        private System.Windows.Forms.Label label3;
        private AxisDigitalLibrary.AxiLedRectangleX ledCC;
        private System.Windows.Forms.Label label2;
        private AxisDigitalLibrary.AxiLedRectangleX ledCV;
        private System.Windows.Forms.Label lblCV;
        private System.Windows.Forms.Label label1;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureA;
        private System.Windows.Forms.Label lblMeasureV;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureV;
        public DevComponents.DotNetBar.ExpandablePanel panTitle;
        private System.Windows.Forms.Timer timerReadData;
        private DevComponents.DotNetBar.ButtonX btnMore;
        private AxiPlotLibrary.AxiPlotX pltVA;
        private System.Windows.Forms.ContextMenuStrip popVoltageMenu;
        private System.Windows.Forms.ToolStripMenuItem popResume;
        private System.Windows.Forms.ToolStripMenuItem popZoomOut;
        private System.Windows.Forms.ToolStripMenuItem popZoomIn;
        private System.Windows.Forms.ToolStripMenuItem popPartialZoom;
    }
}
