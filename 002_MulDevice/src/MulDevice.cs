/*
 * Plugin entry point that the host drives through the IIT9000MulDevice interface. Initialize
 * builds a MulDeviceForm from the host's device list and hands it back, and the language and
 * dispose calls are passed on to that form once it exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Data.OleDb;
using System.Data.Odbc;
using IT9000InterfaceDll;


namespace MulDevice
{
    //多设备窗口插件
    public class MulDevice : IIT9000MulDevice
    {
        private MulDeviceForm FForm;


        #region 插件属性名称及版本号

        public string PlugName
        {
            get { return "MulDeviceForm"; }
        }

        public string Description
        {
            get { return "1;MulDevice;0;MulDeviceForm"; }

        }

        public string Author
        {
            get { return "Zenrorix"; }
        }

        public string Version
        {
            get { return "V1.0"; }
        }
        #endregion

        //插件初始化
        public Form Initialize(List<CMulDeviceBaseInformation> lst)
        {
            try
            {
                FForm = new MulDeviceForm(lst);
                return FForm;
            }
            catch (Exception ex)
            {
                // A failure while building the form is shown to the user and reported to the host
                // as a null form. On a first call FForm then stays null, so the later calls return
                // early.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        //切换对话框语言
        public void UpdateUILanguage(string sLanguage)
        {
            if (FForm == null)
                return;
            FForm.UpdateUILanguage(sLanguage);
        }

        //插件更新
        public void UpdatePlug()
        {

        }

        //插件释放
        public void DisposePlug()
        {
            if (FForm == null)
                return;
            FForm.CloseForm();
        }
    }
}
