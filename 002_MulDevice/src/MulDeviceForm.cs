/*
 * Hosts the device panels of several instruments and records their readings to a local Access
 * database. The constructor fills the shared PublicClass state and builds the database connection.
 * A selection dialog opened on first show adds panels, and DeleteDevice removes them. Starting a
 * save asks for a table name and interval, creates the table, and then runs a
 * System.Threading.Timer. On each tick, its callback inserts one row per PV3100 panel on a pool
 * thread while the UI thread changes the device list under its lock. The save button's text
 * decides whether the next click starts or stops saving.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Linq;
using DevComponents.DotNetBar;
using System.Data;
using System.Data.OleDb;
using IT9000InterfaceDll;
using System.Globalization;


//
//
//  Abstract:   
//              1.本窗体主要提供设置需要连接的设备
//              2.设置保存时间与数据表名
//              
//  Date:       2018.7.20
//
//  Version:    V1.0
//
namespace MulDevice
{
    public partial class MulDeviceForm : Form
    {
        /// <summary>
        /// This is the table that timer ticks insert into; while it is empty, SaveDataThread writes
        /// nothing.
        /// </summary>
        private string FsTableName = "";
        /// <summary>
        /// Seconds between saves, taken from the input box; StartDataSave multiplies it by 1000 for
        /// the timer period.
        /// </summary>
        private int FiSaveInterval = 1;

        private delegate void DelegateStopDataSave();
        private frmSelectDevice FfmSelectDeviceForm;
        /// <summary>
        /// This is non-null only while saving, and UpdateUILanguage reads it to pick the save
        /// button's label.
        /// </summary>
        private System.Threading.Timer FSaveDataThread;
        /// <summary>
        /// LinkToAccessDatabase creates this connection but does not open it, and leaves it null
        /// when the database file is missing. The table helpers open and close it on each call,
        /// while during saving it stays open for the timer.
        /// </summary>
        public OleDbConnection FcnDatabaseLink;

        //Gets the locale letter
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo")]
        static extern int GetLocaleInfo(int Locale, int LCType, System.Text.StringBuilder lpLCData, int cchData);

        //构建
        public MulDeviceForm(List<CMulDeviceBaseInformation> lst)
        {
            InitializeComponent();
            // These statics are read later by this form's methods; the device control list is
            // replaced by an empty one each time a form is built.
            PublicClass.MulDeviceBaseInformationList = lst;
            PublicClass.DeviceControlList = new List<DeviceControlClass>();
            PublicClass.DecimalPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            StringBuilder sb = new StringBuilder(255);
            // Only the first character of the list separator is kept.
            GetLocaleInfo(2048, 0x0000000C, sb, 255);            //list separator
            PublicClass.FsCSV = sb[0];   //CSV letter from regional settings
            LinkToAccessDatabase();
        }

        //读取Xml文件
        private Dictionary<string, string> ReadUILanguage(string sXmlName, string sLanguage)
        {
            // A missing file, no matching Language element, or any parse failure all give null.
            // For example, a duplicate Label Name makes Dictionary.Add throw, and the empty catch
            // turns that into null.
            if (!File.Exists(sXmlName))
                return null;

            Dictionary<string, string> LanguageList = new Dictionary<string, string>();
            try
            {
                XDocument xd = XDocument.Load(sXmlName);
                XElement FormList = xd.Element("Root");
                XElement obj = FormList.Element("MulDeviceForm");
                foreach (XElement language in obj.Descendants("Language"))
                {
                    // Only the first Language element whose Name matches is used.
                    if (language.Attribute("Name").Value == sLanguage)
                    {
                        foreach (XElement label in language.Descendants("Label"))
                        {
                            LanguageList.Add(label.Attribute("Name").Value, label.Attribute("Title").Value);
                        }
                        return LanguageList;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        //切换对话框语言
        public void UpdateUILanguage(string sLanguage)
        {
            try
            {
                string sXmlName = Application.StartupPath + "\\Config\\Language.xml";
                if (!File.Exists(sXmlName))
                {
                    MessageBox.Show("Language.xml isn't Exists!");
                    return;
                }
                PublicClass.LanguageList = ReadUILanguage(sXmlName, sLanguage);

                // On null the button texts keep their old values, although LanguageList itself has
                // already been replaced by null.
                if (PublicClass.LanguageList != null)
                {
                    btnSelectDevice.Text = PublicClass.LanguageList["DeviceList"];
                    // The save button must read StopSave while the timer runs, because
                    // btnSaveData_Click chooses start or stop by comparing its text with the
                    // SaveData entry.
                    btnSaveData.Text = PublicClass.LanguageList[FSaveDataThread == null ? "SaveData" : "StopSave"];
                    btnDataQuery.Text = PublicClass.LanguageList["DataQuery"];
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        //根据设备名称去除对应的设备窗体
        public void DeleteDevice(CMulDeviceBaseInformation dbi)
        {
            foreach (DeviceControlClass dcc in PublicClass.DeviceControlList)
            {
                // The stored alias is trimmed before comparing, but the passed one is not.
                if (dcc.DeviceBaseInformation.DeviceAliasName.Trim().Equals(dbi.DeviceAliasName))
                {
                    if (dcc.DeviceBaseInformation.DeviceType.Trim().Equals("PV3100"))
                    {
                        ((PV3100)dcc.DevicePanel).CloseForm();
                    }
                    else if (dcc.DeviceBaseInformation.DeviceType.Trim().Equals("PV3600"))
                    {
                        ((PV3600)dcc.DevicePanel).CloseForm();
                    }
                    this.panMain.Controls.Remove(dcc.DevicePanel);
                    // SaveDataThread takes this same lock to copy the list, so a tick never reads
                    // it halfway through a change.
                    lock (PublicClass.DeviceControlList)
                        PublicClass.DeviceControlList.Remove(dcc);
                    if (FfmSelectDeviceForm != null)
                    {
                        // The alias goes back into the selection dialog's list so the device can
                        // be picked again.
                        FfmSelectDeviceForm.lstDeviceList.Items.Add(dbi.DeviceAliasName);
                    }
                    // Returning at once matters: the list was just changed, and continuing the
                    // foreach would make its enumerator throw.
                    return;
                }
            }
        }

        //关闭所有设备窗体
        public void CloseForm()
        {
            try
            {
                // The selection dialog is dropped first, so DeleteDevice does not put aliases back
                // into a list that is going away.
                FfmSelectDeviceForm?.Dispose();
                FfmSelectDeviceForm = null;
                // DeleteDevice does nothing for entries that have no panel, so every known device
                // can be passed.
                foreach (CMulDeviceBaseInformation dbi in PublicClass.MulDeviceBaseInformationList)
                {
                    DeleteDevice(dbi);
                }
                // Saving stops only after all panels are removed.
                StopDataSave();
            }
            catch
            {
            }
        }

        //选择设备
        private void btnSelectDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // An existing dialog is reused rather than creating a second one.
                if (FfmSelectDeviceForm != null)
                {
                    FfmSelectDeviceForm.Show();
                }
                else
                {
                    FfmSelectDeviceForm = new frmSelectDevice(this);
                    FfmSelectDeviceForm.Show();
                }
            }
            catch
            {
            }
        }

        //Shown
        private void MulDeviceForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The selection dialog opens as soon as the form first appears.
                FfmSelectDeviceForm = new frmSelectDevice(this);
                FfmSelectDeviceForm.Show();
            }
            catch
            {
            }
        }

        //关闭窗体
        private void MulDeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm();
        }

        //Data查询
        private void btnDataQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal and disposed after it closes; StartDataSave disables this
                // button while saving.
                frmQueryData fm = new frmQueryData(this);
                fm.ShowDialog();
                fm.Dispose();
            }
            catch
            {
            }
        }

        //连接本地的Access数据库
        private void LinkToAccessDatabase()
        {
            string sFileName = Application.StartupPath + "\\DB\\MulDeviceDb.mdb";

            // Without the file FcnDatabaseLink stays null, and isTableExists, CreateTable,
            // DetelteTableName and StartDataSave then return early.
            if (!File.Exists(sFileName))
                return;
            try
            {
                string sConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                       + sFileName;

                // This only builds the connection object; whichever method needs it opens it
                // later.
                FcnDatabaseLink = new OleDbConnection(sConnString);
            }
            catch
            {
                MessageBox.Show(PublicClass.LanguageList["DatabaseLinkFail"]);
            }
        }

        //表名加方括号
        private static string QuoteTableName(string sTableName)
        {
            // The brackets allow names with spaces, and removing every ']' stops the name from
            // closing the bracket early. For example, "a]b" becomes "[ab]" and null becomes "[]".
            return "[" + (sTableName ?? "").Replace("]", "") + "]";
        }

        //判断表是否存在
        public bool isTableExists(string sTableName)
        {
            bool bResult = false;

            if (FcnDatabaseLink == null)
                return bResult;
            try
            {
                // Existence is tested by reading from the table, so any failure at all counts as
                // the table not existing.
                string sql = "select * from " + QuoteTableName(sTableName);
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                    FcnDatabaseLink.Open();
                OleDbCommand cmd = new OleDbCommand(sql, FcnDatabaseLink);
                OleDbDataReader dr = cmd.ExecuteReader();
                dr.Close();
                bResult = true;
            }
            catch
            {
                bResult = false;
            }
            finally
            {
                // The connection is closed whatever the outcome, which is why StartDataSave opens
                // it again for the timer.
                if (FcnDatabaseLink.State == ConnectionState.Open)
                    FcnDatabaseLink.Close();
            }
            return bResult;
        }

        //Create Table
        public bool CreateTable(string sTableName, string sql)
        {
            OleDbCommand cmd;
            try
            {

                if (FcnDatabaseLink == null)
                    return false;
                // The sql argument holds only the column list; for example, name T with "Id int"
                // gives CREATE TABLE [T](Id int).
                sql = "CREATE TABLE " + QuoteTableName(sTableName) + "(" + sql + ")";
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                    FcnDatabaseLink.Open();
                cmd = new OleDbCommand(sql, FcnDatabaseLink);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (FcnDatabaseLink != null && FcnDatabaseLink.State == ConnectionState.Open)
                    FcnDatabaseLink.Close();
            }
            return true;
        }

        //Delete Table
        public void DetelteTableName(string sTableName)
        {
            try
            {
                if (FcnDatabaseLink == null)
                    return;
                string sql = "drop TABLE " + QuoteTableName(sTableName);
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                    FcnDatabaseLink.Open();
                OleDbCommand cmd = new OleDbCommand(sql, FcnDatabaseLink);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                FcnDatabaseLink?.Close();
            }
        }

        //创建数据表名
        private bool CreateTable()
        {
            frmInputBox fm = new frmInputBox(PublicClass.LanguageList);
            // The suggested name is "Table" followed by the current time as
            // year_month_day_hour_minute_second, so defaults differ from one second to the next.
            fm.edtTableName.Text = "Table" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");

            if (fm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (fm.edtTableName.Text == "")
                    return false;

                FsTableName = fm.edtTableName.Text;
                // Both values are stored before the table is checked, so they stay set even if
                // creation later fails or is declined.
                FiSaveInterval = (int)fm.edtSaveIntervalTime.Value;
                try
                {
                    //Create DataTable
                    string sqlTable = "Id AUTOINCREMENT PRIMARY KEY,"
                                         + "ChannelNum int," + "Voltage float," + "CurrentA float," + "SaveTime varchar(30)";

                    if (isTableExists(FsTableName))
                    {
                        // Answering No falls through to return true: the existing table is kept
                        // and new rows are added to it.
                        if (MessageBox.Show(PublicClass.LanguageList["tablealreadyexists"], PublicClass.LanguageList["Overwritten"], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            DetelteTableName(FsTableName);
                            return CreateTable(FsTableName, sqlTable);
                        }
                    }
                    else
                    {
                        return CreateTable(FsTableName, sqlTable);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(PublicClass.LanguageList["SaveDataFail"] + "\r\n" + ex.Message);
                    return false;
                }
                return true;
            }
            return false;
        }

        //开始保存数据
        private void SaveDataThread(object obj)
        {
            // This runs on a thread-pool thread for every timer tick. An unset table name, or a
            // connection that StopDataSave has closed, makes the tick do nothing.
            if (FsTableName == "")
                return;
            if (FcnDatabaseLink.State == ConnectionState.Closed)
                return;
            // The UI thread adds and removes panels meanwhile, so a copy taken under the list's
            // lock is walked here.
            DeviceControlClass[] aDeviceControl;
            lock (PublicClass.DeviceControlList)
                aDeviceControl = PublicClass.DeviceControlList.ToArray();
            foreach (DeviceControlClass dcc in aDeviceControl)
            {
                // Only PV3100 panels are saved; other device types are skipped.
                if (dcc.DevicePanel is PV3100)
                {
                    try
                    {
                        CMeasureData cmdd = ((PV3100)dcc.DevicePanel).GetSaveData();

                        try
                        {
                            // OleDb binds the ? placeholders by position, so the Add calls must
                            // follow the column order; the parameter names are not used for
                            // matching.
                            string sql = "INSERT INTO " + QuoteTableName(FsTableName)
                                + "(ChannelNum,Voltage,CurrentA,SaveTime) VALUES(?,?,?,?)";
                            OleDbCommand cmd = new OleDbCommand(sql, FcnDatabaseLink);
                            cmd.Parameters.AddWithValue("@ChannelNum", cmdd.iChannelNumber);
                            // Readings are rounded to four decimals, so 3.14159265 is stored as
                            // 3.1416.
                            cmd.Parameters.AddWithValue("@Voltage", Math.Round(cmdd.fVoltage, 4, MidpointRounding.AwayFromZero));
                            cmd.Parameters.AddWithValue("@CurrentA", Math.Round(cmdd.fCurrent, 4, MidpointRounding.AwayFromZero));
                            // SaveTime is text taken from the clock at each tick.
                            cmd.Parameters.AddWithValue("@SaveTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // An insert failure shows a message box from the timer thread, and the
                            // remaining panels are still tried.
                            MessageBox.Show(ex.Message);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        //开始
        private void StartDataSave()
        {
            if (FcnDatabaseLink == null)
                return;
            btnDataQuery.Enabled = false;
            // A second start while the timer is already running only disables the query button.
            if (FSaveDataThread == null)
            {
                if (FcnDatabaseLink.State == ConnectionState.Closed)
                    FcnDatabaseLink.Open();

                TimerCallback timerDelegate = new TimerCallback(SaveDataThread);
                int iInterval = FiSaveInterval * 1000;
                // A due time of 0 makes the first save happen at once, then every iInterval ms; an
                // interval of 5 gives saves at 0, 5000 and 10000 ms.
                FSaveDataThread = new System.Threading.Timer(timerDelegate, null, 0, iInterval);
            }
        }

        //停止
        private void StopDataSave()
        {
            btnDataQuery.Enabled = true;
            if (FSaveDataThread != null)
            {
                // Disposing the timer stops further ticks, and closing the connection afterwards
                // makes any later tick return early.
                FSaveDataThread.Dispose();

                FSaveDataThread = null;
            }
         
            if (FcnDatabaseLink.State == ConnectionState.Open)
                FcnDatabaseLink.Close();
        }

        //保存数据
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text, not the timer, selects the action, so a start needs the text to
                // equal LanguageList's SaveData entry.
                if (btnSaveData.Text == PublicClass.LanguageList["SaveData"])
                {
                    // If the dialog is cancelled or the table is not created, the button label and
                    // the timer are left as they were.
                    if (!CreateTable())
                    {
                        return;
                    }
                    btnSaveData.Text = PublicClass.LanguageList["StopSave"];
                    StartDataSave();
                }
                else
                {
                    btnSaveData.Text = PublicClass.LanguageList["SaveData"];
                    StopDataSave();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
    }
}
