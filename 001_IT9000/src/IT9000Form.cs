using System;
using System.Collections.Generic;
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
        private string FsLanguage = "English";
        private string FsLanguageFile = Path.Combine(Application.StartupPath, "Config", "Language.xml");
        //每个设备一个实例的插件(类型0)
        private List<PluginInfo> FDevicePluginList = new List<PluginInfo>();
        //多设备窗体插件(类型1)
        private List<PluginInfo> FMulDevicePluginList = new List<PluginInfo>();

        public IT9000()
        {
            InitializeComponent();

            Log.CreateLogFile(Path.Combine(Application.StartupPath, "IT9000.log"));
            FlanguageList = ReadUILanguage(FsLanguageFile, FsLanguage);
            Log.WriteLog("Language " + FsLanguage + (FlanguageList == null ? " not loaded" : " loaded"));

            frmSplash SplashForm = new frmSplash(this);
            SplashForm.Show();
            Application.DoEvents();
            try
            {
                LoadHardWareConfig(Path.Combine(Application.StartupPath, "Config", "HardWare.xml"));
                LoadPlugins();
                DisplayDeviceList();
                FillLanguageMenu();
                UpdateUILanguage();
            }
            finally
            {
                SplashForm.Close();
            }
        }

        //读取Xml文件
        private Dictionary<string, string> ReadUILanguage(string sXmlName, string sLanguage)
        {
            if (!File.Exists(sXmlName))
                return null;

            Dictionary<string, string> LanguageList = new Dictionary<string, string>();
            try
            {
                XElement obj = XDocument.Load(sXmlName).Element("Root").Element("IT9000");
                foreach (XElement language in obj.Elements("Language"))
                {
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
            return null;
        }

        //读取硬件配置，每个子通道一个虚拟设备
        private void LoadHardWareConfig(string sFileName)
        {
            List<CHardWareConfig> lHardWare;
            try
            {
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
            foreach (string sFile in Directory.GetFiles(Application.StartupPath, "*.dll"))
            {
                try
                {
                    foreach (Type t in Assembly.LoadFrom(sFile).GetExportedTypes())
                    {
                        if (!t.IsClass || t.IsAbstract)
                            continue;
                        string sDescription;
                        if (typeof(IIT9000Plugin).IsAssignableFrom(t))
                            sDescription = ((IIT9000Plugin)Activator.CreateInstance(t)).Description;
                        else if (typeof(IIT9000MulDevice).IsAssignableFrom(t))
                            sDescription = ((IIT9000MulDevice)Activator.CreateInstance(t)).Description;
                        else
                            continue;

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
        }

        //切换对话框语言
        private void UpdateUILanguage()
        {
            if (FlanguageList == null)
                return;
            try
            {
                mnuLanguage.Text = FlanguageList["Language"];
                colAlias.Text = FlanguageList["DeviceAlias"];
                colModel.Text = FlanguageList["MachineModel"];
            }
            catch
            {
            }
        }
    }
}
