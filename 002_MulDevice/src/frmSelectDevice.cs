/*
 * A small top-most dialog lists each multi-device entry by its alias name and lets the user
 * double-click one to add that device's control panel to the main window. The constructor applies
 * translated captions and fills the list from PublicClass.MulDeviceBaseInformationList. A
 * double-click looks the chosen name back up, builds a PV3100 or PV3600 panel docked into the main
 * window's panMain, and records it in PublicClass.DeviceControlList under a lock. It then removes
 * the name from the list, so each entry can be added once per dialog instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace MulDevice
{
	public class frmSelectDevice : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.CheckBox ckxSynchronization;
        public ListBox lstDeviceList;
        #region  UI定义信息
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
            this.ckxSynchronization = new System.Windows.Forms.CheckBox();
            this.lstDeviceList = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckxSynchronization);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 386);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 26); 
            this.panel1.TabIndex = 1;
            // 
            // ckxSynchronization
            // 
            this.ckxSynchronization.AutoSize = true;
            this.ckxSynchronization.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckxSynchronization.Location = new System.Drawing.Point(3, 5);
            this.ckxSynchronization.Name = "ckxSynchronization";
            this.ckxSynchronization.Size = new System.Drawing.Size(111, 18);
            this.ckxSynchronization.TabIndex = 2;
            this.ckxSynchronization.Text = "Synchronization";
            this.ckxSynchronization.UseVisualStyleBackColor = true;
            // 
            // lstDeviceList
            // 
            this.lstDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDeviceList.Font = new System.Drawing.Font("Calibri", 9F);
            this.lstDeviceList.FormattingEnabled = true;
            this.lstDeviceList.HorizontalScrollbar = true;
            this.lstDeviceList.ItemHeight = 14;
            this.lstDeviceList.Location = new System.Drawing.Point(0, 0);
            this.lstDeviceList.Name = "lstDeviceList";
            this.lstDeviceList.Size = new System.Drawing.Size(161, 386);
            this.lstDeviceList.TabIndex = 2;
            this.lstDeviceList.DoubleClick += new System.EventHandler(this.lstDeviceList_DoubleClick);
            // 
            // frmSelectDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(161, 412);
            this.Controls.Add(this.lstDeviceList);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DeviceList";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectDevice_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
              
		}
        /// <summary>
        /// If a lookup throws, the empty catch swallows it, so a missing second key leaves the
        /// title translated but the checkbox caption in English.
        /// </summary>
        void UpdateUILanguage()
        {
            try
            {
                if (PublicClass.LanguageList != null)
                {
                    this.Text = PublicClass.LanguageList["DeviceList"];
                    this.ckxSynchronization.Text = PublicClass.LanguageList["Synchronization"];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Names are added in list order. A failure partway keeps the names already added and stops
        /// without notice.
        /// </summary>
        void LoadDeviceToList()
        {
            try
            {
                foreach (IT9000InterfaceDll.CMulDeviceBaseInformation Information in PublicClass.MulDeviceBaseInformationList)
                {
                    this.lstDeviceList.Items.Add(Information.DeviceAliasName);
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Linear, case-sensitive search on the exact alias name. With duplicate names, the first
        /// match always wins, so a second entry of the same name resolves to the first device.
        /// </summary>
        IT9000InterfaceDll.CMulDeviceBaseInformation GetDeviceInformation(string sDeviceName)
        {
            try
            {
                foreach (IT9000InterfaceDll.CMulDeviceBaseInformation Information in PublicClass.MulDeviceBaseInformationList)
                {
                    if (Information.DeviceAliasName.Equals(sDeviceName))
                    {
                        return Information;
                    }
                }
            }
            catch
            {
            }
            // A null here makes the double-click handler end in its catch, which shows the error,
            // with nothing added.
            return null;
        }
        #endregion 
		
		MulDeviceForm FMainWindow;
		public frmSelectDevice(MulDeviceForm fm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The main window must be stored before any double-click, since every panel is
			// parented to its panMain.
			FMainWindow = fm;
            UpdateUILanguage();
            LoadDeviceToList();
		}


        #region UI 事件
        private void frmSelectDevice_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Hide();
            // Cancelling the user's close and hiding keeps this one instance alive, so devices
            // already taken from the list stay removed when the dialog is shown again. Any other
            // close (application exit, shutdown) goes ahead.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
        }
        private void lstDeviceList_DoubleClick(object sender, System.EventArgs e)
        {
            // An index of -1 means nothing is selected, for example after a double-click on empty
            // space below the items.
            if (this.lstDeviceList.SelectedIndex == -1)
            {
                return;
            }
            try
            {
                string sDeviceName = this.lstDeviceList.Items[this.lstDeviceList.SelectedIndex].ToString();
                IT9000InterfaceDll.CMulDeviceBaseInformation Information = GetDeviceInformation(sDeviceName);
                // The device type is trimmed, so padded values still match. Any other type falls
                // through both branches: nothing is created and the name stays in the list.
                if (Information.DeviceType.Trim().Equals("PV3100"))
                {
                    if (this.ckxSynchronization.Checked)
                    {
                        // With Synchronization checked, these four commands are sent in this order
                        // before the panel is built: select the channel, enter remote mode, then
                        // set and enable the link.
                        IteVirtualLayerClass.IteDC_WriteCmd(Information.iHardwareAddr, "CHAN "+Information.sChannelNumber);
                        IteVirtualLayerClass.IteDC_WriteCmd(Information.iHardwareAddr, "SYST:REM");
                        IteVirtualLayerClass.IteDC_WriteCmd(Information.iHardwareAddr, "LINK:MODE DUPL");
                        IteVirtualLayerClass.IteDC_WriteCmd(Information.iHardwareAddr, "LINK 1");
                    }
                    PV3100 tem_PV3100 = new PV3100(Information, FMainWindow);
                    tem_PV3100.panTitle.TitleText = sDeviceName;
                    tem_PV3100.Parent = FMainWindow.panMain;
                    tem_PV3100.Dock = DockStyle.Top;
                    DeviceControlClass DeviceObj = new DeviceControlClass();
                    DeviceObj.DeviceBaseInformation = Information;
                    DeviceObj.DevicePanel = tem_PV3100;
                    lock (PublicClass.DeviceControlList)
                        PublicClass.DeviceControlList.Add(DeviceObj);
                    // The name is removed only after the panel is registered. If anything above
                    // throws, the message box shows and the entry stays selectable.
                    this.lstDeviceList.Items.RemoveAt(this.lstDeviceList.SelectedIndex);
                }
                else if (Information.DeviceType.Trim().Equals("PV3600"))
                {
                    PV3600 tem_PV3600 = new PV3600(Information, FMainWindow);
                    tem_PV3600.panTitle.TitleText = sDeviceName;
                    tem_PV3600.Parent = FMainWindow.panMain;
                    tem_PV3600.Dock = DockStyle.Top;
                    DeviceControlClass DeviceObj = new DeviceControlClass();
                    DeviceObj.DeviceBaseInformation = Information;
                    DeviceObj.DevicePanel = tem_PV3600;
                    lock (PublicClass.DeviceControlList)
                        PublicClass.DeviceControlList.Add(DeviceObj);
                    this.lstDeviceList.Items.RemoveAt(this.lstDeviceList.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion 
     		
     }
}
