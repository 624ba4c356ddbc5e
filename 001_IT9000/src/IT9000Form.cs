/*
 * Builds the main window and runs the whole start-up in the constructor: it reads the captions,
 * links the .mdb file if one exists, turns HardWare.xml into one virtual device per sub-channel,
 * scans the startup folder for plug-in DLLs, and creates one plug-in instance for each device
 * whose model matches a plug-in name. Devices and instances live in GlobalVariable lists keyed by
 * alias ("mapping name@channel"), and the window each plug-in returns is kept in FDeviceFormList
 * under the same alias. Recording creates a table for the run, and a timer then inserts one row
 * per interval until the user stops it, an insert fails or the window closes. A language change
 * reaches this window, every device plug-in and the multi-device plug-in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using IT9000InterfaceDll;
using IT9000.窗体;

namespace IT9000
{
    /// <summary>
    /// The host's main window: it loads the language, the hardware configuration and the plug-ins,
    /// lists the configured devices and starts the plug-in windows.
    /// </summary>
    public partial class IT9000 : Form
    {
        /// <summary>
        /// Key → caption in the current language, section IT9000 of Config\Language.xml.
        /// </summary>
        public Dictionary<string, string> FlanguageList = null;
        /// <summary>
        /// Name of the current Language element; ChangeLanguage changes it only after the new
        /// section has loaded.
        /// </summary>
        private string FsLanguage = "English";
        private string FsLanguageFile = Path.Combine(Application.StartupPath, "Config", "Language.xml");
        //每个设备一个实例的插件(类型0)
        private List<PluginInfo> FDevicePluginList = new List<PluginInfo>();
        //多设备窗体插件(类型1)
        private List<PluginInfo> FMulDevicePluginList = new List<PluginInfo>();
        //设备别名对应的插件窗体
        private Dictionary<string, Form> FDeviceFormList = new Dictionary<string, Form>();
        /// <summary>
        /// The one multi-device plug-in instance and its window; both are replaced each time
        /// devices are chosen.
        /// </summary>
        private IIT9000MulDevice FMulDevice = null;
        private Form FMulDeviceForm = null;
        //数据保存间隔(毫秒)和当前保存的表
        private int FiSaveInterval = 1000;
        /// <summary>
        /// Set when recording starts; every timer tick inserts into this table.
        /// </summary>
        private string FsTableName = "";

        /// <summary>
        /// The order matters: CreateDevicePlugins needs both the device list from
        /// LoadHardWareConfig and the plug-in list from LoadPlugins, and the plug-in windows are
        /// shown later, in Load.
        /// </summary>
        public IT9000()
        {
            InitializeComponent();

            Log.CreateLogFile(Path.Combine(Application.StartupPath, "IT9000.log"));
            FlanguageList = ReadUILanguage(FsLanguageFile, FsLanguage);
            Log.WriteLog("Language " + FsLanguage + (FlanguageList == null ? " not loaded" : " loaded"));

            frmSplash SplashForm = new frmSplash(this);
            SplashForm.Show();
            // Lets the splash window paint before the slow loading blocks the UI thread.
            Application.DoEvents();
            try
            {
                LinkToDatabase(Path.Combine(Application.StartupPath, "DB", "IT9000Db.mdb"));
                LoadHardWareConfig(Path.Combine(Application.StartupPath, "Config", "HardWare.xml"));
                LoadPlugins();
                CreateDevicePlugins();
                DisplayDeviceList();
                FillLanguageMenu();
                UpdateUILanguage();
            }
            finally
            {
                // The splash closes even when a step throws; the exception still leaves the
                // constructor.
                SplashForm.Close();
            }
        }

        //读取Xml文件
        private Dictionary<string, string> ReadUILanguage(string sXmlName, string sLanguage)
        {
            // A missing file gives null; the constructor then runs without captions, and
            // ChangeLanguage keeps the old ones.
            if (!File.Exists(sXmlName))
                return null;

            Dictionary<string, string> LanguageList = new Dictionary<string, string>();
            try
            {
                XElement obj = XDocument.Load(sXmlName).Element("Root").Element("IT9000");
                foreach (XElement language in obj.Elements("Language"))
                {
                    // The first Language with a matching Name wins, and every Label below it is
                    // read; a repeated Label Name makes Add throw, which is logged here and gives
                    // null.
                    if (language.Attribute("Name").Value == sLanguage)
                    {
                        foreach (XElement label in language.Descendants("Label"))
                            LanguageList.Add(label.Attribute("Name").Value, label.Attribute("Title").Value);
                        return LanguageList;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("Language file error: " + ex.Message);
            }
            // Also reached when no Language section has the requested name.
            return null;
        }

        //连接数据库，文件不存在时没有数据库
        private void LinkToDatabase(string sFileName)
        {
            // Without the file g_cnDatabaseLink stays null, and the save and query menus then do
            // nothing.
            if (!File.Exists(sFileName))
            {
                Log.WriteLog(sFileName + " not found, no database");
                return;
            }
            // The connection is only created here; each use opens it and closes it again.
            GlobalVariable.g_cnDatabaseLink = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sFileName);
            Log.WriteLog("Database " + sFileName);
        }

        //读取硬件配置，每个子通道一个虚拟设备
        private void LoadHardWareConfig(string sFileName)
        {
            List<CHardWareConfig> lHardWare;
            try
            {
                // If reading or deserializing fails, the method returns before Clear, so the
                // existing device list is kept.
                using (FileStream fs = new FileStream(sFileName, FileMode.Open, FileAccess.Read))
                    lHardWare = (List<CHardWareConfig>)new XmlSerializer(typeof(List<CHardWareConfig>)).Deserialize(fs);
            }
            catch (Exception ex)
            {
                Log.WriteLog("HardWare.xml not loaded: " + ex.Message);
                return;
            }

            GlobalVariable.g_lSingleVirtualDeviceList.Clear();
            for (int i = 0; i < lHardWare.Count; i++)
            {
                foreach (CSubHDConfig sub in lHardWare[i].lSubDeviceList)
                {
                    CVirtualDevice vd = new CVirtualDevice();
                    // One device per sub-channel, for example mapping name "PS" on channel 2 gives
                    // alias "PS@2"; iHardwareAddr is the 1-based index of the hardware entry,
                    // shared by all of its sub-channels.
                    vd.sAliasName = sub.sMappingName + "@" + sub.iChannelNum;
                    vd.sChannelNumber = sub.iChannelNum.ToString();
                    vd.sMachineModel = lHardWare[i].cBaseConfig.sMachineModel;
                    vd.iAddress = lHardWare[i].cBaseConfig.iAddress;
                    vd.iHardwareAddr = i + 1;
                    GlobalVariable.g_lSingleVirtualDeviceList.Add(vd);
                    Log.WriteLog("Device " + vd.sAliasName + " (" + vd.sMachineModel + ") at " + vd.iHardwareAddr);
                }
            }
        }

        //查找程序目录下的插件
        private void LoadPlugins()
        {
            // A DLL that fails to load or reflect is logged and skipped, and the scan goes on with
            // the next file.
            foreach (string sFile in Directory.GetFiles(Application.StartupPath, "*.dll"))
            {
                try
                {
                    // Each matching concrete exported class is instantiated once only to read
                    // Description, and that object is then dropped; CreateDevicePlugins makes the
                    // working instances.
                    foreach (Type t in Assembly.LoadFrom(sFile).GetExportedTypes())
                    {
                        if (!t.IsClass || t.IsAbstract)
                            continue;
                        string sDescription;
                        // IIT9000Plugin is tested first, so a type that implements both interfaces
                        // is read through it.
                        if (typeof(IIT9000Plugin).IsAssignableFrom(t))
                            sDescription = ((IIT9000Plugin)Activator.CreateInstance(t)).Description;
                        else if (typeof(IIT9000MulDevice).IsAssignableFrom(t))
                            sDescription = ((IIT9000MulDevice)Activator.CreateInstance(t)).Description;
                        else
                            continue;

                        // Description is split on ';': field 0 equal to "1" puts the type in the
                        // multi-device list, anything else in the per-device list, and field 3 is
                        // the name matched against machine models. With fewer than four fields, as
                        // in "1;a;b", index 3 throws, and the catch below skips the rest of that
                        // DLL.
                        string[] sFields = sDescription.Split(';');
                        PluginInfo info = new PluginInfo();
                        info.PluginName = sFields[3].Trim();
                        info.PluginType = t;
                        if (sFields[0].Trim() == "1")
                            FMulDevicePluginList.Add(info);
                        else
                            FDevicePluginList.Add(info);
                        Log.WriteLog("Plug-in " + info.PluginName + " loaded from " + Path.GetFileName(sFile));
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("Plug-in file " + Path.GetFileName(sFile) + " skipped: " + ex.Message);
                }
            }
        }

        //为每个有插件的设备创建一个插件实例
        private void CreateDevicePlugins()
        {
            GlobalVariable.g_DeviceInstanceList.Clear();
            foreach (CVirtualDevice vd in GlobalVariable.g_lSingleVirtualDeviceList)
            {
                // The first plug-in whose name equals the model exactly is used; a device with no
                // match gets no instance but still appears in lstDevice.
                PluginInfo info = FDevicePluginList.Find(p => p.PluginName == vd.sMachineModel);
                if (info == null)
                    continue;
                CDeviceInstanceData insData = new CDeviceInstanceData();
                // A new object for each device, so two devices of the same model never share a
                // plug-in instance.
                insData.IT9000Data = Activator.CreateInstance(info.PluginType);
                insData.sDeviceAlias = vd.sAliasName;
                GlobalVariable.g_DeviceInstanceList.Add(insData);
                // The instance is already listed before it is initialized, so a failed start still
                // leaves its entry.
                InitDevicePlugin(insData);
            }
        }

        //插件初始化，返回的窗体按设备别名保存
        private Form InitDevicePlugin(CDeviceInstanceData insData)
        {
            IIT9000Plugin plugin = (IIT9000Plugin)insData.IT9000Data;
            CVirtualDevice vd = GlobalVariable.g_lSingleVirtualDeviceList.Find(v => v.sAliasName == insData.sDeviceAlias);
            // The plug-in gets the 1-based hardware index, the flag true and the address taken
            // from the base configuration.
            Form f = plugin.Initialize(vd.iHardwareAddr, true, vd.iAddress);
            // The form is stored even when it is null, so the indexer in lstDevice_DoubleClick
            // finds the key and can try again.
            FDeviceFormList[vd.sAliasName] = f;
            if (f == null)
            {
                Log.WriteLog("Plug-in of " + vd.sAliasName + " did not start");
                return null;
            }
            // The language is passed to the plug-in only after it has started.
            plugin.UpdateUILanguage(FsLanguage);
            Log.WriteLog("Plug-in of " + vd.sAliasName + " started");
            return f;
        }

        private void IT9000_Load(object sender, EventArgs e)
        {
            // The windows made in the constructor are shown only once the main form loads, owned
            // by it; a plug-in that did not start is skipped.
            foreach (Form f in FDeviceFormList.Values)
            {
                if (f != null)
                    f.Show(this);
            }
        }

        //双击设备再次显示它的窗体，已关闭的重新初始化
        private void lstDevice_DoubleClick(object sender, EventArgs e)
        {
            if (lstDevice.SelectedItems.Count == 0)
                return;
            // Matches the first column's text, which is the alias, against the instances; devices
            // without a plug-in return here.
            CDeviceInstanceData insData = GlobalVariable.g_DeviceInstanceList.Find(d => d.sDeviceAlias == lstDevice.SelectedItems[0].Text);
            if (insData == null)
                return;
            Form f = FDeviceFormList[insData.sDeviceAlias];
            // A window the user closed has been disposed, so the same plug-in object is
            // initialized again to get a new one.
            if (f == null || f.IsDisposed)
                f = InitDevicePlugin(insData);
            if (f == null)
                return;
            f.Show(this);
            f.Activate();
        }

        //选择多设备窗体要显示的设备
        private void mnuUseDevice_Click(object sender, EventArgs e)
        {
            // Nothing changes if the dialog is cancelled or no multi-device plug-in was loaded;
            // the dialog is disposed before the list is read.
            using (frmSelectMultiDevice fm = new frmSelectMultiDevice(this))
                if (fm.ShowDialog() != DialogResult.OK || FMulDevicePluginList.Count == 0)
                    return;

            // Copies each chosen device into the info type that the multi-device plug-in takes.
            List<CMulDeviceBaseInformation> lst = new List<CMulDeviceBaseInformation>();
            foreach (CVirtualDevice vd in GlobalVariable.g_lDisplayMultiVirtualDeviceList)
            {
                CMulDeviceBaseInformation info = new CMulDeviceBaseInformation();
                info.DeviceAliasName = vd.sAliasName;
                info.DeviceType = vd.sMachineModel;
                info.iHardwareAddr = vd.iHardwareAddr;
                info.sChannelNumber = vd.sChannelNumber;
                lst.Add(info);
            }

            // The window keeps its state in statics, so only one can work at a time.
            if (FMulDevice != null)
                FMulDevice.DisposePlug();
            if (FMulDeviceForm != null && !FMulDeviceForm.IsDisposed)
                FMulDeviceForm.Close();
            // Only the first loaded multi-device plug-in is ever used.
            FMulDevice = (IIT9000MulDevice)Activator.CreateInstance(FMulDevicePluginList[0].PluginType);
            FMulDeviceForm = FMulDevice.Initialize(lst);
            if (FMulDeviceForm == null)
                return;
            FMulDevice.UpdateUILanguage(FsLanguage);
            FMulDeviceForm.Show(this);
        }

        //选择要保存的数据域和保存间隔
        private void mnuSaveDataSetting_Click(object sender, EventArgs e)
        {
            // Only instances that implement IIT9000Data are listed, each with its current
            // lDataField entries.
            frmSaveDataFieldSetting fm = new frmSaveDataFieldSetting(this);
            foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
            {
                if (!(insData.IT9000Data is IIT9000Data))
                    continue;
                fm.lstDeviceAlias.Items.Add(insData.sDeviceAlias);
                foreach (string sField in insData.lDataField)
                    fm.lstSaveFiled.Items.Add(sField);
            }
            // FiSaveInterval starts at 1000 and only ever comes back from this control, so it
            // stays within the control's 500..3600000 range and setting Value does not throw.
            fm.edtSaveIntervalTime.Value = FiSaveInterval;
            if (fm.ShowDialog() == DialogResult.OK)
                FiSaveInterval = (int)fm.edtSaveIntervalTime.Value;
            fm.Dispose();
        }

        //开始或停止保存数据
        private void mnuSaveData_Click(object sender, EventArgs e)
        {
            // The same menu item starts and stops recording; stopping also relabels it.
            if (tmrSaveData.Enabled)
            {
                tmrSaveData.Stop();
                UpdateUILanguage();
                return;
            }
            if (GlobalVariable.g_cnDatabaseLink == null)
                return;

            string sTableName;
            using (frmInputBox fm = new frmInputBox(FlanguageList))
            {
                // The default name comes from the current time down to seconds, so it is normally
                // a new table.
                fm.edtTableName.Text = "Table" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
                if (fm.ShowDialog() != DialogResult.OK || fm.edtTableName.Text == "")
                    return;
                sTableName = fm.edtTableName.Text;
            }

            // An existing table is dropped only after the user confirms; declining cancels the
            // start.
            if (GlobalVariable.isTableExists(GlobalVariable.g_cnDatabaseLink, sTableName))
            {
                if (MessageBox.Show(FlanguageList["tablealreadyexists"], FlanguageList["Overwritten"], MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                GlobalVariable.DetelteTableName(GlobalVariable.g_cnDatabaseLink, sTableName);
            }

            // An autonumber ID and SaveTime come first, then one float column for each field of
            // every instance, in brackets because entries look like "alias::field". The tick
            // handler walks the same lists in the same order, so its columns match these.
            string sql = "ID AUTOINCREMENT PRIMARY KEY,SaveTime datetime";
            foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
            {
                foreach (string sField in insData.lDataField)
                    sql += ",[" + sField + "] float";
            }
            if (!GlobalVariable.CreateTable(GlobalVariable.g_cnDatabaseLink, sTableName, sql))
                return;

            FsTableName = sTableName;
            // The interval is taken at start; a new setting takes effect the next time recording
            // starts.
            tmrSaveData.Interval = FiSaveInterval;
            tmrSaveData.Start();
            UpdateUILanguage();
        }

        //每个间隔插入一行：保存时间和每个数据域的当前值
        private void tmrSaveData_Tick(object sender, EventArgs e)
        {
            OleDbConnection cn = GlobalVariable.g_cnDatabaseLink;
            try
            {
                // Placeholders grow with the columns; for example two fields give
                // "SaveTime,[a],[b]" and "?,?,?" with three values.
                string sColumns = "SaveTime";
                string sValues = "?";
                List<object> lValue = new List<object>();
                lValue.Add(DateTime.Now);
                foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
                {
                    foreach (string sField in insData.lDataField)
                    {
                        // GetData gets the part after "::" ("PS@1::Volt" gives "Volt") and fills
                        // value by ref; if the plug-in leaves it alone, DBNull is stored.
                        object value = DBNull.Value;
                        ((IIT9000Data)insData.IT9000Data).GetData(sField.Substring(sField.IndexOf("::") + 2), ref value);
                        sColumns += ",[" + sField + "]";
                        sValues += ",?";
                        lValue.Add(value);
                    }
                }
                OleDbCommand cmd = new OleDbCommand("INSERT INTO [" + FsTableName + "](" + sColumns + ") VALUES(" + sValues + ")", cn);
                // OleDb binds "?" by position, so the names "@p0", "@p1" do not matter, but the
                // order of lValue must match sColumns.
                for (int i = 0; i < lValue.Count; i++)
                    cmd.Parameters.AddWithValue("@p" + i, lValue[i]);
                if (cn.State == ConnectionState.Closed)
                    cn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Any failure stops recording for good, relabels the menu and shows the message;
                // there is no retry.
                tmrSaveData.Stop();
                UpdateUILanguage();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed after every insert, keeping the shared connection
                // closed between ticks.
                if (cn.State == ConnectionState.Open)
                    cn.Close();
            }
        }

        private void mnuDataQuery_Click(object sender, EventArgs e)
        {
            if (GlobalVariable.g_cnDatabaseLink == null) return;
            using (frmQueryData fm = new frmQueryData(this))
                fm.ShowDialog();
        }

        private void IT9000_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first so that no insert runs while the plug-ins are being disposed.
            tmrSaveData.Stop();
            foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
            {
                if (insData.IT9000Data is IIT9000Plugin)
                    ((IIT9000Plugin)insData.IT9000Data).DisposePlug();
            }
            if (FMulDevice != null)
                FMulDevice.DisposePlug();
        }

        //显示设备列表
        private void DisplayDeviceList()
        {
            lstDevice.Items.Clear();
            foreach (CVirtualDevice vd in GlobalVariable.g_lSingleVirtualDeviceList)
                lstDevice.Items.Add(new ListViewItem(new string[] { vd.sAliasName, vd.sMachineModel }));
        }

        //语言菜单
        private void FillLanguageMenu()
        {
            // The menu is rebuilt from the file; if reading fails the error is logged and the menu
            // stays empty.
            mnuLanguage.DropDownItems.Clear();
            try
            {
                foreach (XElement language in XDocument.Load(FsLanguageFile).Element("Root").Element("IT9000").Elements("Language"))
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(language.Attribute("Name").Value);
                    item.Checked = item.Text == FsLanguage;
                    item.Click += new EventHandler(mnuLanguageItem_Click);
                    mnuLanguage.DropDownItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("Language menu: " + ex.Message);
            }
        }

        private void mnuLanguageItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage(((ToolStripMenuItem)sender).Text);
        }

        //切换语言
        public void ChangeLanguage(string sLanguage)
        {
            // The new section is loaded first; on failure the language, captions and check marks
            // stay as they were.
            Dictionary<string, string> languageList = ReadUILanguage(FsLanguageFile, sLanguage);
            if (languageList == null)
                return;
            FsLanguage = sLanguage;
            FlanguageList = languageList;
            foreach (ToolStripMenuItem item in mnuLanguage.DropDownItems)
                item.Checked = item.Text == sLanguage;
            UpdateUILanguage();
            foreach (CDeviceInstanceData insData in GlobalVariable.g_DeviceInstanceList)
            {
                if (insData.IT9000Data is IIT9000Plugin)
                    ((IIT9000Plugin)insData.IT9000Data).UpdateUILanguage(sLanguage);
            }
            if (FMulDevice != null)
                FMulDevice.UpdateUILanguage(sLanguage);
        }

        //切换对话框语言
        private void UpdateUILanguage()
        {
            // Without captions the designer's English texts stay in place.
            if (FlanguageList == null)
                return;
            // A missing key throws, and the empty catch leaves that caption and all later ones
            // unchanged.
            try
            {
                mnuLanguage.Text = FlanguageList["Language"];
                mnuDevice.Text = FlanguageList["Device"];
                mnuUseDevice.Text = FlanguageList["UseDevice"];
                mnuData.Text = FlanguageList["Data"];
                mnuSaveDataSetting.Text = FlanguageList["SaveDataSetting"];
                // The caption follows the timer's state, so this method is called again after
                // every start and stop.
                mnuSaveData.Text = FlanguageList[tmrSaveData.Enabled ? "StopSave" : "SaveData"];
                mnuDataQuery.Text = FlanguageList["DataQuery"];
                colAlias.Text = FlanguageList["DeviceAlias"];
                colModel.Text = FlanguageList["MachineModel"];
            }
            catch
            {
            }
        }
    }
}
