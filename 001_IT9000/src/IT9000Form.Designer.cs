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
            this.mnuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUseDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.components = new System.ComponentModel.Container();
            this.mnuData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveDataSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrSaveData = new System.Windows.Forms.Timer(this.components);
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
            this.mnuDevice,
            this.mnuData,
            this.mnuLanguage});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(480, 24);
            this.menuMain.TabIndex = 0;
            // 
            // mnuDevice
            // 
            this.mnuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUseDevice});
            this.mnuDevice.Name = "mnuDevice";
            this.mnuDevice.Text = "Device";
            // 
            // mnuUseDevice
            // 
            this.mnuUseDevice.Name = "mnuUseDevice";
            this.mnuUseDevice.Text = "Use Device";
            this.mnuUseDevice.Click += new System.EventHandler(this.mnuUseDevice_Click);
            // 
            // mnuData
            // 
            this.mnuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaveDataSetting,
            this.mnuSaveData,
            this.mnuDataQuery});
            this.mnuData.Name = "mnuData";
            this.mnuData.Text = "Data";
            // 
            // mnuSaveDataSetting
            // 
            this.mnuSaveDataSetting.Name = "mnuSaveDataSetting";
            this.mnuSaveDataSetting.Text = "Save Data Setting";
            this.mnuSaveDataSetting.Click += new System.EventHandler(this.mnuSaveDataSetting_Click);
            // 
            // mnuSaveData
            // 
            this.mnuSaveData.Name = "mnuSaveData";
            this.mnuSaveData.Text = "Save Data";
            this.mnuSaveData.Click += new System.EventHandler(this.mnuSaveData_Click);
            // 
            // mnuDataQuery
            // 
            this.mnuDataQuery.Name = "mnuDataQuery";
            this.mnuDataQuery.Text = "Query Data";
            this.mnuDataQuery.Click += new System.EventHandler(this.mnuDataQuery_Click);
            // 
            // tmrSaveData
            // 
            this.tmrSaveData.Tick += new System.EventHandler(this.tmrSaveData_Tick);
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
            this.lstDevice.DoubleClick += new System.EventHandler(this.lstDevice_DoubleClick);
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
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IT9000_FormClosing);
            this.Load += new System.EventHandler(this.IT9000_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuUseDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuData;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveDataSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveData;
        private System.Windows.Forms.ToolStripMenuItem mnuDataQuery;
        private System.Windows.Forms.Timer tmrSaveData;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
        private System.Windows.Forms.ListView lstDevice;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ColumnHeader colModel;
    }
}
