/*
 * Checklist dialog that chooses which devices from GlobalVariable.g_lSingleVirtualDeviceList go
 * into GlobalVariable.g_lDisplayMultiVirtualDeviceList. The constructor lists every device by its
 * alias and pre-checks the ones already in the display list, matching them by alias. OK rebuilds
 * the display list from the checked aliases; Cancel leaves it untouched. The All box checks or
 * clears every item, and it starts checked only when every item is checked.
 */
using System;
using System.Windows.Forms;


namespace IT9000.窗体
{
    public partial class frmSelectMultiDevice : Form
    {
        private IT9000 FIT9000 = null;

        public frmSelectMultiDevice(IT9000 frmMain)
        {
            InitializeComponent();

            FIT9000 = frmMain;
            UpdateUILanguage();

            DisplayDeviceList();
        }

        private void UpdateUILanguage()
        {
            if (FIT9000 == null || FIT9000.FlanguageList == null)
                return;

            try
            {
                this.Text = FIT9000.FlanguageList["UseDevice"];
                lblSelectDevice.Text = FIT9000.FlanguageList["UseDevice"];
                tbnOK.Text = FIT9000.FlanguageList["OK"];
                tbnCancel.Text = FIT9000.FlanguageList["Cancel"];

                ckxAllDevice.Text = FIT9000.FlanguageList["SelectAll"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true for an empty list, because the loop never runs; with no devices, the All
        /// box therefore starts checked.
        /// </summary>
        private bool IsSelectAllItem(CheckedListBox lst)
        {
            bool boolSel = true;
            for (int i = 0; i < lst.Items.Count; i++)
            {
                if (!lst.GetItemChecked(i))
                {
                    boolSel = false;
                    break;
                }
            }
            return boolSel;
        }

        /// <summary>
        /// Any exception is swallowed by the empty catch, which can leave the list half filled and
        /// the All box unset.
        /// </summary>
        private void DisplayDeviceList()
        {
            try
            {
                foreach (CVirtualDevice Vtu in GlobalVariable.g_lSingleVirtualDeviceList)
                {
                    lstSelectDevice.Items.Add(Vtu.sAliasName);
                }

                if (GlobalVariable.g_lDisplayMultiVirtualDeviceList.Count > 0)
                {
                    for (int i = 0; i < lstSelectDevice.Items.Count; i++)
                    {
                        string sAliasName = lstSelectDevice.Items[i].ToString();
                        // Matching is by alias string only; two devices that share an alias are
                        // both checked when either of them is in the display list.
                        foreach (CVirtualDevice Vtu in GlobalVariable.g_lDisplayMultiVirtualDeviceList)
                        {
                            if (sAliasName == Vtu.sAliasName)
                            {
                                lstSelectDevice.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                }

                ckxAllDevice.Checked = IsSelectAllItem(lstSelectDevice);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs before the close that tbnOK's designer DialogResult triggers. The display list is
        /// cleared first and then refilled in list order. Each checked item adds the first device
        /// with that alias, so two checked items with the same alias add the same device twice.
        /// </summary>
        private void tbnOK_Click(object sender, EventArgs e)
        {
            GlobalVariable.g_lDisplayMultiVirtualDeviceList.Clear();
            for (int i = 0; i < lstSelectDevice.Items.Count; i++)
            {
                if (lstSelectDevice.GetItemChecked(i))
                {
                    foreach (CVirtualDevice Vtu in GlobalVariable.g_lSingleVirtualDeviceList)
                    {
                        if (lstSelectDevice.Items[i].ToString() == Vtu.sAliasName)
                        {
                            GlobalVariable.g_lDisplayMultiVirtualDeviceList.Add(Vtu);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Click is raised after the box has toggled, so every item takes the new Checked state.
        /// Checking items one by one does not update the All box while the dialog is open.
        /// </summary>
        private void ckxAllDevice_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstSelectDevice.Items.Count; i++)
                lstSelectDevice.SetItemChecked(i, ckxAllDevice.Checked);
        }
    }
}
