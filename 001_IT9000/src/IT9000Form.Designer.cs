namespace IT9000
{
    partial class IT9000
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
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.lstDevice = new System.Windows.Forms.ListView();
            this.colAlias = new System.Windows.Forms.ColumnHeader();
            this.colModel = new System.Windows.Forms.ColumnHeader();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguage});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(480, 24);
            this.menuMain.TabIndex = 0;
            // 
            // mnuLanguage
            // 
            this.mnuLanguage.Name = "mnuLanguage";
            this.mnuLanguage.Text = "Language";
            // 
            // lstDevice
            // 
            this.lstDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAlias,
            this.colModel});
            this.lstDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDevice.FullRowSelect = true;
            this.lstDevice.MultiSelect = false;
            this.lstDevice.Name = "lstDevice";
            this.lstDevice.TabIndex = 1;
            this.lstDevice.View = System.Windows.Forms.View.Details;
            // 
            // colAlias
            // 
            this.colAlias.Text = "Device Alias";
            this.colAlias.Width = 200;
            // 
            // colModel
            // 
            this.colModel.Text = "Machine Model";
            this.colModel.Width = 200;
            // 
            // IT9000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.lstDevice);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "IT9000";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IT9000";
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ListView lstDevice;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ColumnHeader colModel;
    }
}
