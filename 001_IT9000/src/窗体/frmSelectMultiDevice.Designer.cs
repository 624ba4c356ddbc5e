namespace IT9000.窗体
{
    partial class frmSelectMultiDevice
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
            this.lstSelectDevice = new System.Windows.Forms.CheckedListBox();
            this.tbnCancel = new System.Windows.Forms.Button();
            this.tbnOK = new System.Windows.Forms.Button();
            this.lblSelectDevice = new System.Windows.Forms.Label();
            this.ckxAllDevice = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lstSelectDevice
            // 
            this.lstSelectDevice.FormattingEnabled = true;
            this.lstSelectDevice.Location = new System.Drawing.Point(7, 30);
            this.lstSelectDevice.Name = "lstSelectDevice";
            this.lstSelectDevice.Size = new System.Drawing.Size(154, 327);
            this.lstSelectDevice.TabIndex = 14;
            // 
            // tbnCancel
            // 
            this.tbnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tbnCancel.Location = new System.Drawing.Point(110, 378);
            this.tbnCancel.Name = "tbnCancel";
            this.tbnCancel.Size = new System.Drawing.Size(51, 27);
            this.tbnCancel.TabIndex = 13;
            this.tbnCancel.Text = "Cancel";
            this.tbnCancel.UseVisualStyleBackColor = true;
            // 
            // tbnOK
            // 
            this.tbnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.tbnOK.Location = new System.Drawing.Point(7, 378);
            this.tbnOK.Name = "tbnOK";
            this.tbnOK.Size = new System.Drawing.Size(51, 27);
            this.tbnOK.TabIndex = 12;
            this.tbnOK.Text = "OK";
            this.tbnOK.UseVisualStyleBackColor = true;
            this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
            // 
            // lblSelectDevice
            // 
            this.lblSelectDevice.AutoSize = true;
            this.lblSelectDevice.Location = new System.Drawing.Point(5, 10);
            this.lblSelectDevice.Name = "lblSelectDevice";
            this.lblSelectDevice.Size = new System.Drawing.Size(67, 14);
            this.lblSelectDevice.TabIndex = 11;
            this.lblSelectDevice.Text = "Use Device";
            // 
            // ckxAllDevice
            // 
            this.ckxAllDevice.AutoSize = true;
            this.ckxAllDevice.Location = new System.Drawing.Point(120, 8);
            this.ckxAllDevice.Name = "ckxAllDevice";
            this.ckxAllDevice.Size = new System.Drawing.Size(41, 18);
            this.ckxAllDevice.TabIndex = 146;
            this.ckxAllDevice.Text = "All";
            this.ckxAllDevice.UseVisualStyleBackColor = true;
            this.ckxAllDevice.Click += new System.EventHandler(this.ckxAllDevice_Click);
            // 
            // frmSelectMultiDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(170, 408);
            this.Controls.Add(this.ckxAllDevice);
            this.Controls.Add(this.lstSelectDevice);
            this.Controls.Add(this.tbnCancel);
            this.Controls.Add(this.tbnOK);
            this.Controls.Add(this.lblSelectDevice);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectMultiDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Use Device";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox lstSelectDevice;
        private System.Windows.Forms.Button tbnCancel;
        private System.Windows.Forms.Button tbnOK;
        private System.Windows.Forms.Label lblSelectDevice;
        public System.Windows.Forms.CheckBox ckxAllDevice;
    }
}
