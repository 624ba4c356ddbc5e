namespace MulDevice
{
    partial class MulDeviceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MulDeviceForm));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnSelectDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btnDataQuery = new DevComponents.DotNetBar.ButtonItem();
            this.panMain = new System.Windows.Forms.Panel();
            this.btnSaveData = new DevComponents.DotNetBar.ButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Calibri", 9F);
            this.bar1.Images = this.imageList1;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSelectDevice,
            this.btnSaveData,
            this.btnDataQuery});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(864, 41);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 0;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // btnSelectDevice
            // 
            this.btnSelectDevice.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSelectDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectDevice.Image")));
            this.btnSelectDevice.Name = "btnSelectDevice";
            this.btnSelectDevice.Text = "DeviceList";
            this.btnSelectDevice.Click += new System.EventHandler(this.btnSelectDevice_Click);
            // 
            // btnDataQuery
            // 
            this.btnDataQuery.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDataQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnDataQuery.Image")));
            this.btnDataQuery.ImageIndex = 1;
            this.btnDataQuery.Name = "btnDataQuery";
            this.btnDataQuery.Text = "Data Query";
            this.btnDataQuery.Click += new System.EventHandler(this.btnDataQuery_Click);
            // 
            // panMain
            // 
            this.panMain.AutoScroll = true;
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 41);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(864, 367);
            this.panMain.TabIndex = 1;
            // 
            // btnSaveData
            // 
            this.btnSaveData.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveData.ImageIndex = 0;
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Tag = "0";
            this.btnSaveData.Text = "Save Data";
            this.btnSaveData.Tooltip = "Start Save Data";
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_OUTLLIBR0072.ico");
            this.imageList1.Images.SetKeyName(1, "ico_OUTLLIBR0074.ico");
            // 
            // MulDeviceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 408);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.bar1);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Name = "MulDeviceForm";
            this.Text = "MulDeviceForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MulDeviceForm_FormClosing);
            this.Shown += new System.EventHandler(this.MulDeviceForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnDataQuery;
        private DevComponents.DotNetBar.ButtonItem btnSelectDevice;
        public System.Windows.Forms.Panel panMain;
        public DevComponents.DotNetBar.ButtonItem btnSaveData;
        private System.Windows.Forms.ImageList imageList1;
    }
}
