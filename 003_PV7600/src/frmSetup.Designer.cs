namespace PV7600 {
	partial class frmSetup {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
			this.lblSetDC = new System.Windows.Forms.Label();
			this.edtSetDCValue = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetStopDeg = new System.Windows.Forms.Label();
			this.edtSetStopDeg = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetStartDeg = new System.Windows.Forms.Label();
			this.edtSetStartDeg = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetFreq = new System.Windows.Forms.Label();
			this.edtSetFreq = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetAC = new System.Windows.Forms.Label();
			this.edtSetACValue = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetBToA = new System.Windows.Forms.Label();
			this.edtSetBToA = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetCToA = new System.Windows.Forms.Label();
			this.edtSetCToA = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.label1 = new System.Windows.Forms.Label();
			this.edtSet3PhaseStopDeg = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.label2 = new System.Windows.Forms.Label();
			this.edtSet3PhaseStartDeg = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetCAC = new System.Windows.Forms.Label();
			this.edtSetCAC = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetBAC = new System.Windows.Forms.Label();
			this.edtSetBAC = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.lblSetAAC = new System.Windows.Forms.Label();
			this.edtSetAAC = new AxisAnalogLibrary.AxiAnalogOutputX();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.edtSetDCValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetStopDeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetStartDeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetFreq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetACValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetBToA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetCToA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSet3PhaseStopDeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSet3PhaseStartDeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetCAC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetBAC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetAAC)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSetDC
			// 
			this.lblSetDC.AutoSize = true;
			this.lblSetDC.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetDC.ForeColor = System.Drawing.Color.Black;
			this.lblSetDC.Location = new System.Drawing.Point(547, 14);
			this.lblSetDC.Name = "lblSetDC";
			this.lblSetDC.Size = new System.Drawing.Size(24, 16);
			this.lblSetDC.TabIndex = 176;
			this.lblSetDC.Text = "DC";
			// 
			// edtSetDCValue
			// 
			this.edtSetDCValue.Location = new System.Drawing.Point(577, 12);
			this.edtSetDCValue.Name = "edtSetDCValue";
			this.edtSetDCValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetDCValue.OcxState")));
			this.edtSetDCValue.Size = new System.Drawing.Size(71, 23);
			this.edtSetDCValue.TabIndex = 175;
			this.edtSetDCValue.OnChange += new System.EventHandler(this.edtSetDCValue_OnChange);
			// 
			// lblSetStopDeg
			// 
			this.lblSetStopDeg.AutoSize = true;
			this.lblSetStopDeg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetStopDeg.ForeColor = System.Drawing.Color.Black;
			this.lblSetStopDeg.Location = new System.Drawing.Point(410, 14);
			this.lblSetStopDeg.Name = "lblSetStopDeg";
			this.lblSetStopDeg.Size = new System.Drawing.Size(40, 16);
			this.lblSetStopDeg.TabIndex = 174;
			this.lblSetStopDeg.Text = "Stop";
			// 
			// edtSetStopDeg
			// 
			this.edtSetStopDeg.Location = new System.Drawing.Point(450, 12);
			this.edtSetStopDeg.Name = "edtSetStopDeg";
			this.edtSetStopDeg.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetStopDeg.OcxState")));
			this.edtSetStopDeg.Size = new System.Drawing.Size(71, 23);
			this.edtSetStopDeg.TabIndex = 173;
			this.edtSetStopDeg.OnChange += new System.EventHandler(this.edtSetStopDeg_OnChange);
			// 
			// lblSetStartDeg
			// 
			this.lblSetStartDeg.AutoSize = true;
			this.lblSetStartDeg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetStartDeg.Location = new System.Drawing.Point(260, 14);
			this.lblSetStartDeg.Name = "lblSetStartDeg";
			this.lblSetStartDeg.Size = new System.Drawing.Size(48, 16);
			this.lblSetStartDeg.TabIndex = 172;
			this.lblSetStartDeg.Text = "Start";
			// 
			// edtSetStartDeg
			// 
			this.edtSetStartDeg.Location = new System.Drawing.Point(310, 12);
			this.edtSetStartDeg.Name = "edtSetStartDeg";
			this.edtSetStartDeg.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetStartDeg.OcxState")));
			this.edtSetStartDeg.Size = new System.Drawing.Size(71, 23);
			this.edtSetStartDeg.TabIndex = 171;
			this.edtSetStartDeg.OnChange += new System.EventHandler(this.edtSetStartDeg_OnChange);
			// 
			// lblSetFreq
			// 
			this.lblSetFreq.AutoSize = true;
			this.lblSetFreq.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetFreq.Location = new System.Drawing.Point(7, 15);
			this.lblSetFreq.Name = "lblSetFreq";
			this.lblSetFreq.Size = new System.Drawing.Size(40, 16);
			this.lblSetFreq.TabIndex = 170;
			this.lblSetFreq.Text = "Freq";
			// 
			// edtSetFreq
			// 
			this.edtSetFreq.Location = new System.Drawing.Point(53, 12);
			this.edtSetFreq.Name = "edtSetFreq";
			this.edtSetFreq.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetFreq.OcxState")));
			this.edtSetFreq.Size = new System.Drawing.Size(71, 23);
			this.edtSetFreq.TabIndex = 169;
			this.edtSetFreq.OnChange += new System.EventHandler(this.edtSetFreq_OnChange);
			// 
			// lblSetAC
			// 
			this.lblSetAC.AutoSize = true;
			this.lblSetAC.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetAC.Location = new System.Drawing.Point(134, 15);
			this.lblSetAC.Name = "lblSetAC";
			this.lblSetAC.Size = new System.Drawing.Size(24, 16);
			this.lblSetAC.TabIndex = 168;
			this.lblSetAC.Text = "AC";
			// 
			// edtSetACValue
			// 
			this.edtSetACValue.Location = new System.Drawing.Point(172, 12);
			this.edtSetACValue.Name = "edtSetACValue";
			this.edtSetACValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetACValue.OcxState")));
			this.edtSetACValue.Size = new System.Drawing.Size(71, 23);
			this.edtSetACValue.TabIndex = 167;
			this.edtSetACValue.OnChange += new System.EventHandler(this.edtSetACValue_OnChange);
			// 
			// lblSetBToA
			// 
			this.lblSetBToA.AutoSize = true;
			this.lblSetBToA.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetBToA.Location = new System.Drawing.Point(4, 47);
			this.lblSetBToA.Name = "lblSetBToA";
			this.lblSetBToA.Size = new System.Drawing.Size(40, 16);
			this.lblSetBToA.TabIndex = 178;
			this.lblSetBToA.Text = "B->A";
			// 
			// edtSetBToA
			// 
			this.edtSetBToA.Location = new System.Drawing.Point(53, 44);
			this.edtSetBToA.Name = "edtSetBToA";
			this.edtSetBToA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetBToA.OcxState")));
			this.edtSetBToA.Size = new System.Drawing.Size(71, 23);
			this.edtSetBToA.TabIndex = 177;
			this.edtSetBToA.OnChange += new System.EventHandler(this.edtSetBToA_OnChange);
			// 
			// lblSetCToA
			// 
			this.lblSetCToA.AutoSize = true;
			this.lblSetCToA.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetCToA.Location = new System.Drawing.Point(130, 47);
			this.lblSetCToA.Name = "lblSetCToA";
			this.lblSetCToA.Size = new System.Drawing.Size(40, 16);
			this.lblSetCToA.TabIndex = 180;
			this.lblSetCToA.Text = "C->A";
			// 
			// edtSetCToA
			// 
			this.edtSetCToA.Location = new System.Drawing.Point(172, 44);
			this.edtSetCToA.Name = "edtSetCToA";
			this.edtSetCToA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetCToA.OcxState")));
			this.edtSetCToA.Size = new System.Drawing.Size(71, 23);
			this.edtSetCToA.TabIndex = 179;
			this.edtSetCToA.OnChange += new System.EventHandler(this.edtSetCToA_OnChange);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(410, 47);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 184;
			this.label1.Text = "Stop";
			// 
			// edtSet3PhaseStopDeg
			// 
			this.edtSet3PhaseStopDeg.Location = new System.Drawing.Point(450, 45);
			this.edtSet3PhaseStopDeg.Name = "edtSet3PhaseStopDeg";
			this.edtSet3PhaseStopDeg.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSet3PhaseStopDeg.OcxState")));
			this.edtSet3PhaseStopDeg.Size = new System.Drawing.Size(71, 23);
			this.edtSet3PhaseStopDeg.TabIndex = 183;
			this.edtSet3PhaseStopDeg.OnChange += new System.EventHandler(this.edtSet3PhaseStopDeg_OnChange);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(260, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 182;
			this.label2.Text = "Start";
			// 
			// edtSet3PhaseStartDeg
			// 
			this.edtSet3PhaseStartDeg.Location = new System.Drawing.Point(310, 45);
			this.edtSet3PhaseStartDeg.Name = "edtSet3PhaseStartDeg";
			this.edtSet3PhaseStartDeg.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSet3PhaseStartDeg.OcxState")));
			this.edtSet3PhaseStartDeg.Size = new System.Drawing.Size(71, 23);
			this.edtSet3PhaseStartDeg.TabIndex = 181;
			this.edtSet3PhaseStartDeg.OnChange += new System.EventHandler(this.edtSet3PhaseStartDeg_OnChange);
			// 
			// lblSetCAC
			// 
			this.lblSetCAC.AutoSize = true;
			this.lblSetCAC.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetCAC.Location = new System.Drawing.Point(260, 79);
			this.lblSetCAC.Name = "lblSetCAC";
			this.lblSetCAC.Size = new System.Drawing.Size(40, 16);
			this.lblSetCAC.TabIndex = 190;
			this.lblSetCAC.Text = "C-AC";
			// 
			// edtSetCAC
			// 
			this.edtSetCAC.Location = new System.Drawing.Point(310, 76);
			this.edtSetCAC.Name = "edtSetCAC";
			this.edtSetCAC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetCAC.OcxState")));
			this.edtSetCAC.Size = new System.Drawing.Size(71, 23);
			this.edtSetCAC.TabIndex = 189;
			this.edtSetCAC.OnChange += new System.EventHandler(this.edtSetCAC_OnChange);
			// 
			// lblSetBAC
			// 
			this.lblSetBAC.AutoSize = true;
			this.lblSetBAC.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetBAC.Location = new System.Drawing.Point(130, 76);
			this.lblSetBAC.Name = "lblSetBAC";
			this.lblSetBAC.Size = new System.Drawing.Size(40, 16);
			this.lblSetBAC.TabIndex = 188;
			this.lblSetBAC.Text = "B-AC";
			// 
			// edtSetBAC
			// 
			this.edtSetBAC.Location = new System.Drawing.Point(170, 73);
			this.edtSetBAC.Name = "edtSetBAC";
			this.edtSetBAC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetBAC.OcxState")));
			this.edtSetBAC.Size = new System.Drawing.Size(71, 23);
			this.edtSetBAC.TabIndex = 187;
			this.edtSetBAC.OnChange += new System.EventHandler(this.edtSetBAC_OnChange);
			// 
			// lblSetAAC
			// 
			this.lblSetAAC.AutoSize = true;
			this.lblSetAAC.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSetAAC.Location = new System.Drawing.Point(4, 76);
			this.lblSetAAC.Name = "lblSetAAC";
			this.lblSetAAC.Size = new System.Drawing.Size(40, 16);
			this.lblSetAAC.TabIndex = 186;
			this.lblSetAAC.Text = "A-AC";
			// 
			// edtSetAAC
			// 
			this.edtSetAAC.Location = new System.Drawing.Point(53, 73);
			this.edtSetAAC.Name = "edtSetAAC";
			this.edtSetAAC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtSetAAC.OcxState")));
			this.edtSetAAC.Size = new System.Drawing.Size(71, 23);
			this.edtSetAAC.TabIndex = 185;
			this.edtSetAAC.OnChange += new System.EventHandler(this.edtSetAAC_OnChange);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Location = new System.Drawing.Point(550, 40);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(98, 23);
			this.btnOK.TabIndex = 191;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// frmSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(653, 104);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblSetCAC);
			this.Controls.Add(this.edtSetCAC);
			this.Controls.Add(this.lblSetBAC);
			this.Controls.Add(this.edtSetBAC);
			this.Controls.Add(this.lblSetAAC);
			this.Controls.Add(this.edtSetAAC);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtSet3PhaseStopDeg);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtSet3PhaseStartDeg);
			this.Controls.Add(this.lblSetCToA);
			this.Controls.Add(this.edtSetCToA);
			this.Controls.Add(this.lblSetBToA);
			this.Controls.Add(this.edtSetBToA);
			this.Controls.Add(this.lblSetDC);
			this.Controls.Add(this.edtSetDCValue);
			this.Controls.Add(this.lblSetStopDeg);
			this.Controls.Add(this.edtSetStopDeg);
			this.Controls.Add(this.lblSetStartDeg);
			this.Controls.Add(this.edtSetStartDeg);
			this.Controls.Add(this.lblSetFreq);
			this.Controls.Add(this.edtSetFreq);
			this.Controls.Add(this.lblSetAC);
			this.Controls.Add(this.edtSetACValue);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Setup";
			this.Shown += new System.EventHandler(this.frmSetup_Shown);
			((System.ComponentModel.ISupportInitialize)(this.edtSetDCValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetStopDeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetStartDeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetFreq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetACValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetBToA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetCToA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSet3PhaseStopDeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSet3PhaseStartDeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetCAC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetBAC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtSetAAC)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblSetDC;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetDCValue;
		private System.Windows.Forms.Label lblSetStopDeg;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetStopDeg;
		private System.Windows.Forms.Label lblSetStartDeg;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetStartDeg;
		private System.Windows.Forms.Label lblSetFreq;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetFreq;
		private System.Windows.Forms.Label lblSetAC;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetACValue;
		private System.Windows.Forms.Label lblSetBToA;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetBToA;
		private System.Windows.Forms.Label lblSetCToA;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetCToA;
		private System.Windows.Forms.Label label1;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSet3PhaseStopDeg;
		private System.Windows.Forms.Label label2;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSet3PhaseStartDeg;
		private System.Windows.Forms.Label lblSetCAC;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetCAC;
		private System.Windows.Forms.Label lblSetBAC;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetBAC;
		private System.Windows.Forms.Label lblSetAAC;
		private AxisAnalogLibrary.AxiAnalogOutputX edtSetAAC;
		private System.Windows.Forms.Button btnOK;
	}
}
