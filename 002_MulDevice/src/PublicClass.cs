/*
 * Holds the plugin's shared static state and the plain data classes passed between device panels
 * and the saving code. MulDeviceForm's constructor fills the statics. Its timer thread reads
 * DeviceControlList, which MulDeviceForm locks whenever it changes or copies the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IT9000InterfaceDll;
using System.Data.OleDb;


namespace MulDevice
{
    //存放公共变量
    public static class PublicClass
    {
        /// <summary>
        /// The host's device list; MulDeviceForm.CloseForm walks it to remove every panel.
        /// </summary>
        public static List<CMulDeviceBaseInformation> MulDeviceBaseInformationList = null;
        /// <summary>
        /// Maps Label Name to Title for the current language. It is null until UpdateUILanguage
        /// loads one, and lookups use the indexer, so a missing key throws.
        /// </summary>
        public static Dictionary<string, string> LanguageList = null;
        /// <summary>
        /// Pairs each device's information with its panel; lock this list whenever changing or
        /// copying it.
        /// </summary>
        public static List<DeviceControlClass> DeviceControlList = null;
        /// <summary>
        /// Decimal separator of the current culture, set by the MulDeviceForm constructor.
        /// </summary>
        public static string DecimalPoint = ".";
        /// <summary>
        /// First character of the list separator from the regional settings, which the
        /// MulDeviceForm constructor writes over this default.
        /// </summary>
        public static char FsCSV = ',';

    }

    //存放设备界面
    public class DeviceControlClass
    {
        public CMulDeviceBaseInformation DeviceBaseInformation;
        /// <summary>
        /// DeleteDevice and SaveDataThread cast this panel to PV3100 or PV3600 according to the
        /// device type.
        /// </summary>
        public UserControl DevicePanel;
    }

    //存储设备测试数据
    public class CMeasureData
    {
        public double fVoltage;                          //电压
        public double fCurrent;                          //电流
        public double fPower;                            //功耗
        public double fResistance;                       //电阻
        public Int64 iQuesStatus64;                      //Ques Status
        public ushort iOperStatus;                       //Oper Status
        public bool bOnOff;                              //OnOff
        /// <summary>
        /// Written to the ChannelNum column of the save table.
        /// </summary>
        public int iChannelNumber;                       //通道值
    }

    //存储设备最大最小值
    public class CMaxMinValue
    {
        public double fMaxVoltage;                          //最大电压
        public double fMinVoltage;                          //最小电压
        public double fVoltage;                             //电压
        public double fMaxCurrent;                          //最大电流
        public double fMinCurrent;                          //最小电流
        public double fCurrent;                             //电流
        public double fMaxPower;                            //最大功耗
        public double fMinPower;                            //最小功耗
        public double fPower;                               //功耗
        public double fMaxRes;                              //最大电阻
        public double fMinRes;                              //最小电阻
        public double fRes;                                 //电阻
        public double fSetMaxHighCurrent;                   //设置最大High电流
        public double fSetMinHighCurrent;                   //设置最小High电流
        public double fSetHighCurrent;                      //设置High电流值
        public double fSetPowerMaxCurrent;                   //设置功率最大High电流
        public double fSetPowerMinCurrent;                   //设置功率最小High电流
        public double fSetPowerCurrent;                      //设置功率High电流值
    }

}
