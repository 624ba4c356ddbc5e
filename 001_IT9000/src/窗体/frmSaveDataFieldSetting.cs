/*
 * Lets the operator choose which data fields of each device alias are saved, and stores the choice
 * in the global device instance list. Selecting an alias fills the middle list with the field
 * names reported by the matching instance in GlobalVariable.g_DeviceInstanceList. Add copies the
 * checked names into the save list as "alias::field", and Delete removes the checked entries. Save
 * first clears every instance's lDataField, then rebuilds it from the save list by splitting each
 * entry at "::", and closes the dialog with OK. The two "All" boxes are kept in step with the
 * check state of their lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace IT9000.窗体
{
    public partial class frmSaveDataFieldSetting : Form
    {
        #region frmSaveDataFieldSetting
        public frmSaveDataFieldSetting(IT9000 frmMain)
        {
            // Translation must come after InitializeComponent, because the labels and buttons it
            // sets are created there.
            InitializeComponent();
            UpdateUILanguage(frmMain); 
        }
        #endregion

        #region UpdateUILanguage
        void UpdateUILanguage(IT9000 frmMain)
        {
            // Without a main form or language table, every control keeps its designer text.
            if(frmMain==null ||frmMain.FlanguageList==null)
                return;
            // An exception from any lookup stops the rest of the assignments, so later controls
            // keep their designer text.
            try
            {
                this.Text=frmMain.FlanguageList["DataSettingTitle"];
                lblDeviceAlias.Text =frmMain.FlanguageList["DeviceAlias"];
                lblDataField.Text=frmMain.FlanguageList["DataField"];
                lblSaveField.Text=frmMain.FlanguageList["SaveField"];
                btnAdd.Text=frmMain.FlanguageList["Add"];
                btnDelete.Text=frmMain.FlanguageList["Delete"];
                lblSaveInterval.Text=frmMain.FlanguageList["SaveInterval"];
                tbnSave.Text=frmMain.FlanguageList["SaveData"];
                tbnCancel.Text=frmMain.FlanguageList["Cancel"];
                lblSUnits.Text=frmMain.FlanguageList["MS"];
                ckxAllDataField.Text=frmMain.FlanguageList["SelectAll"];
                ckxAllSaveField.Text=frmMain.FlanguageList["SelectAll"];
            }
            catch
            {

            }
        }
        #endregion

        #region GetFirstDeviceNameFromRelationDevice
        /// <summary>
        /// Matches RelationAlias ignoring case and surrounding spaces, and returns the alias of the
        /// first selected channel of the first matching relation. Returns an empty string when no
        /// relation matches or the match has no channels.
        /// </summary>
        string GetFirstDeviceNameFromRelationDevice(String sName)
        {
            foreach (CRelationConfig rConfig in GlobalVariable.g_lRelationConfig)
            {
                if (rConfig.RelationAlias.Trim().ToUpper() == sName.Trim().ToUpper())
                {
                    if (rConfig.lSelectChannelList.Count > 0)
                    {
                        return rConfig.lSelectChannelList[0].sAliasName;
                    }
                    else
                        return "";
                }
            }
            return "";
        }
        #endregion

        #region GetMachineModelFromAlias
        /// <summary>
        /// Searches each model's plain channels first, then its series, parallel and
        /// synchronization groups, and returns the first model that contains the alias. Channels
        /// are matched as "alias@channel": alias "PS1" with channel "2" matches only "PS1@2". Only
        /// the stored side is trimmed, and the comparison is case-sensitive. Returns an empty
        /// string when nothing matches.
        /// </summary>
        string GetMachineModelFromAlias(String sAliasName)
        {
            foreach (CMachineModelConfigInformation machineModelConfInfo in GlobalVariable.g_MachineModelConfigInformationList)
            {
                foreach (CDeviceBaseConfigInformation dbcInfomation in machineModelConfInfo.lDeviceBaseInforamtionList)
                {
                    if (string.Equals(dbcInfomation.sAliasName.Trim() + "@" + dbcInfomation.sChannelNumber.Trim(), sAliasName))
                        return machineModelConfInfo.sMachineModel;
                }

                foreach (CSeriesInformation seriesInformation in machineModelConfInfo.SPSConfigInformation.lSeriesList)
                {
                    if (string.Equals(seriesInformation.sAliasName.Trim(), sAliasName))
                        return machineModelConfInfo.sMachineModel;
                }

                foreach (CParallelInformation parallelInformation in machineModelConfInfo.SPSConfigInformation.lParallelList)
                {
                    if (string.Equals(parallelInformation.sAliasName.Trim(), sAliasName))
                        return machineModelConfInfo.sMachineModel;
                }
                foreach (CSynchronizationInformation synchronInformation in machineModelConfInfo.SPSConfigInformation.lSynchronizationList)
                {
                    if (string.Equals(synchronInformation.sAliasName.Trim(), sAliasName))
                        return machineModelConfInfo.sMachineModel;
                }
            }
             return "";
        }
        #endregion
        private void lstDeviceAlias_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index -1 means nothing is selected, for example right after the list is cleared.
                if (lstDeviceAlias.SelectedIndex < 0)
                    return;
                // Both boxes are reset because the field list is about to be rebuilt for another
                // device.
                ckxAllDataField.Checked = false;
                ckxAllSaveField.Checked = false;
                String sDeviceAlias = lstDeviceAlias.Items[lstDeviceAlias.SelectedIndex].ToString();
                lstDataField.Items.Clear();
                // Every instance whose alias matches adds its fields, so two instances sharing an
                // alias would fill the list with both sets.
                foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
                {
                    if (insData.sDeviceAlias.Trim().ToUpper() == sDeviceAlias.Trim().ToUpper())
                    {
                        if (insData.IT9000Data != null)
                        {
                            // If the instance does not implement IIT9000Data, the cast throws and
                            // the empty catch leaves the list partly filled.
                            List<CDataField> fList = ((IIT9000Data)insData.IT9000Data).GetDataNameList();
                            foreach (CDataField item in fList)
                            {
                                lstDataField.Items.Add(item.DataName);
                            }
                        }//end if
                    }//end if
                }//end of foreach
            }
            catch
            {

            }
        }

        #region isExistsField
        /// <summary>
        /// Exact, case-sensitive comparison against the full "alias::field" text.
        /// </summary>
        private bool isExistsField(String sFieldName)
        {
            foreach (String sName in lstSaveFiled.Items)
            {
                if (sName == sFieldName)
                    return true;
            }
            return false;
        }
        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if(lstDeviceAlias.SelectedIndex<0)
                   return;
            String sDeviceAlias = lstDeviceAlias.Items[lstDeviceAlias.SelectedIndex].ToString();
            try
            {
                 String sFieldName;
				
                 for (int i = 0; i < lstDataField.Items.Count; i++)
                 {
                    if (lstDataField.GetItemChecked(i))
                    {
                        // Alias "PS1" with field "Voltage" gives "PS1::Voltage". Names already in
                        // the save list are skipped, so pressing Add twice adds nothing new.
                        sFieldName = sDeviceAlias + "::" + lstDataField.Items[i].ToString();
                        if(isExistsField(sFieldName))
                           continue;
                        lstSaveFiled.Items.Add(sFieldName);
                    }
                 }
            }
            catch
            {
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {       
             try
            {
                // The loop walks backwards so that removing an item does not shift the items it
                // has not reached yet.
                for (int i = lstSaveFiled.Items.Count - 1; i >= 0; i--)
                {
                    if (lstSaveFiled.GetItemChecked(i))
                    {
                        lstSaveFiled.Items.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        #region GetSaveDataClass
        /// <summary>
        /// Returns the first instance whose alias matches ignoring case and spaces, or null when
        /// there is none.
        /// </summary>
        private CDeviceInstanceData GetSaveDataClass(string sDeviceAlias)
        {

            try
            {
                foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
                {
                    if (insData.sDeviceAlias.Trim().ToUpper() == sDeviceAlias.Trim().ToUpper())
                    {
                       return insData;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region AddDataFiledToList
        private void AddDataFiledToList(String sFieldName)
        {
            try
            {
                 string[] strArray;
			     string[] spliArray ={ "::" };
			     // "PS1::Voltage" splits into "PS1" and "Voltage", and the first part is taken as
			     // the alias. Empty parts are dropped, so a leading "::" makes the field part act
			     // as the alias. An empty entry makes strArray[0] throw, and the catch skips that
			     // entry.
			     strArray=sFieldName.Split(spliArray, StringSplitOptions.RemoveEmptyEntries);

                 CDeviceInstanceData insData=GetSaveDataClass(strArray[0]);
                 if (insData != null)
                 {
                     // The whole "alias::field" text is stored, not only the field part.
                     insData.lDataField.Add(sFieldName);
                 }
                
            }
            catch
            {
            }
        }
        #endregion
        private void tbnSave_Click(object sender, EventArgs e)
        {
            // Clearing every list first means entries deleted from the save list disappear from
            // the instances. Instances with no entries end up with empty lists.
            foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
            {
                insData.lDataField.Clear();
            }
            
            for (int i = 0; i < lstSaveFiled.Items.Count; i++)
            {
                AddDataFiledToList(lstSaveFiled.Items[i].ToString());
            }
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void ckxAllDataField_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled, so its new state is applied to every item.
            // Each SetItemChecked raises ItemCheck, which only queues a resync that ends in the
            // same state.
            for (int i = 0; i < lstDataField.Items.Count; i++)
                lstDataField.SetItemChecked(i, ckxAllDataField.Checked);

        }

        private void ckxAllSaveField_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstSaveFiled.Items.Count; i++)
                lstSaveFiled.SetItemChecked(i, ckxAllSaveField.Checked);
        }

        #region IsSelectAllItem
        /// <summary>
        /// Stops at the first unchecked item. An empty list counts as fully checked.
        /// </summary>
        private bool IsSelectAllItem(CheckedListBox lst)
        {
            bool b = true;
            for (int i = 0; i < lst.Items.Count;i++ )
            {
                if (!lst.GetItemChecked(i))
                {
                    b = false;
                    break;
                }

            }
            return b;
        }
        #endregion
        /// <summary>
        /// Keeps the "All" box in step with the list after the operator checks or unchecks single
        /// items. Also called on ItemCheck, which comes before the item changes, so the box is set
        /// once the change is done.
        /// </summary>
        private void lstDataField_SelectedValueChanged(object sender, EventArgs e)
        {
            BeginInvoke(new MethodInvoker(delegate { ckxAllDataField.Checked = IsSelectAllItem(lstDataField); }));
        }

        private void lstSaveFiled_SelectedValueChanged(object sender, EventArgs e)
        {
            // This does the same for the save list; once it is emptied by Delete, its "All" box
            // turns checked.
            BeginInvoke(new MethodInvoker(delegate { ckxAllSaveField.Checked = IsSelectAllItem(lstSaveFiled); }));
        }

    }
}
