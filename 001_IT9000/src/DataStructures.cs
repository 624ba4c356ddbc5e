using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace IT9000
{
    //子通道结构
    /// <summary>
    /// 子通道结构体定义
    /// </summary>
    public class CSubHDConfig//子通道
    {
        /// <summary>
        /// 子通道号
        /// </summary>
        public int iChannelNum;
        /// <summary>
        /// 映射的名称
        /// </summary>
        public string sMappingName;
    }

    /// <summary>
    /// CBaseHDConfig
    /// </summary>
    public class CBaseHDConfig//主通道
    {
        /// <summary>
        /// sDeviceType
        /// </summary>
        public string sDeviceType;//设备类型
        /// <summary>
        /// sMachineModel
        /// </summary>
        public string sMachineModel;//设备型号
        /// <summary>
        /// sInterfaceType
        /// </summary>
        public string sInterfaceType;//仪器接口
        /// <summary>
        /// sInterfaceParam
        /// </summary>
        public string sInterfaceParam;//接口参数（如：TCPIP8886等）
        /// <summary>
        /// iAddress
        /// </summary>
        public int iAddress;//地址
    }

    /// <summary>
    /// CHardWareConfig
    /// </summary>
    public class CHardWareConfig//基本硬件配置
    {
        /// <summary>
        /// cBaseConfig
        /// </summary>
        public CBaseHDConfig cBaseConfig;
        /// <summary>
        /// lSubDeviceList
        /// </summary>
        public List<CSubHDConfig> lSubDeviceList;
    }
    /// <summary>
    /// 工程设置下按比率设置的内容数据结构
    /// </summary>
    public class CSetValuePerRate
    {
        /// <summary>
        /// 设备名字或者通道名称同工程设置界面设置名字一致
        /// </summary>
        public String sAliasName;
        /// <summary>
        /// 设置的比率参数
        /// </summary>
        public float fPerRate;
    }
    /// <summary>
    /// CRelationConfig
    /// </summary>
    //按比率设置工程设置数据结构
    public class CRelationConfig
    {
        /// <summary>
        /// RelationAlias
        /// </summary>
        public String RelationAlias;
        /// <summary>
        /// RelationType
        /// </summary>
        public String RelationType;//预留暂时无用
        /// <summary>
        /// sDeviceType
        /// </summary>
        public String sDeviceType;
        /// <summary>
        /// sDeviceName
        /// </summary>
        public String sDeviceName;
        /// <summary>
        /// lSelectChannelList
        /// </summary>
        public List<CSetValuePerRate> lSelectChannelList;
    }
    /// <summary>
    /// Pairs a plugin's name with its loaded type; a new instance starts with an empty name and no
    /// type.
    /// </summary>
    public class PluginInfo
    {
        public String PluginName;
        public Type PluginType;

        public PluginInfo()
        {
            PluginName = "";
            PluginType = null;
        }

    }

    /// <summary>
    /// 每个接口实例数据结构
    /// </summary>
    public class CDeviceInstanceData
    {

        /// <summary>
        /// Starts as a bare Object, not null, so code must test for the expected interface rather
        /// than only for null.
        /// </summary>
        public Object IT9000Data;//接口实例


        /// <summary>
        /// Compared elsewhere ignoring case and surrounding spaces, so aliases differing only in
        /// those respects match the same instance.
        /// </summary>
        public String sDeviceAlias;//设备在软件中别名
        /// <summary>
        /// 数据保存时需要保存在数据库中显示的字段名(设备别名::数据域名称）
        /// </summary>
        public List<String> lDataField;

        /// <summary>
        /// All fields start non-null, so the field list can be cleared or added to without a null
        /// test.
        /// </summary>
        public CDeviceInstanceData()
        {
            IT9000Data = new Object();
            sDeviceAlias = "";
            lDataField = new List<string>();
        }


    }

    /// <summary>
    /// 虚拟设备数据结构
    /// </summary>
    public class CVirtualDevice
    {
        /// <summary>
        /// 描述符
        /// </summary>
        public String sAliasName;
        /// <summary>
        /// 型号
        /// </summary>
        public String sMachineModel;
        /// <summary>
        /// 是否激活
        /// </summary>
        public bool bActive;
        /// <summary>
        /// 通道类型
        /// </summary>
        public String sSerisOrParaName;
        /// <summary>
        /// 同步
        /// </summary>
        public String sSynrName;
        /// <summary>
        /// 端口号
        /// </summary>
        public String sChannelNumber;
        /// <summary>
        /// 主机地址
        /// </summary>
        public int iHardwareAddr;
        /// <summary>
        /// 类型号(1=ISeries,2=IParallel,3=ISynchronization)
        /// </summary>
        public int iType;
        /// <summary>
        /// 地址
        /// </summary>
        public int iAddress;
        
        /// <summary>
        /// The channel number starts at "1" rather than empty; iType starts at 0, outside the
        /// documented range of 1 to 3.
        /// </summary>
        public CVirtualDevice()
        {
            sAliasName = "";
            sMachineModel = "";
            bActive = false;
            sSerisOrParaName = "";
            sSynrName = "";
            sChannelNumber = "1";
            iHardwareAddr = 0;
            iType = iAddress = 0;
        }
    }

    /// <summary>
    /// 设备通道基本配置
    /// </summary>
    public class CDeviceBaseConfigInformation
    {
        public String sAliasName = "";
        public String sChannelNumber = "1";
    }

    /// <summary>
    /// 串联组
    /// </summary>
    public class CSeriesInformation
    {
        public String sAliasName = "";
    }

    /// <summary>
    /// 并联组
    /// </summary>
    public class CParallelInformation
    {
        public String sAliasName = "";
    }

    /// <summary>
    /// 同步组
    /// </summary>
    public class CSynchronizationInformation
    {
        public String sAliasName = "";
    }

    /// <summary>
    /// 一个型号的串联、并联和同步组
    /// </summary>
    public class CSPSConfigInformation
    {
        public List<CSeriesInformation> lSeriesList = new List<CSeriesInformation>();
        public List<CParallelInformation> lParallelList = new List<CParallelInformation>();
        public List<CSynchronizationInformation> lSynchronizationList = new List<CSynchronizationInformation>();
    }

    /// <summary>
    /// 每个型号的硬件配置
    /// </summary>
    public class CMachineModelConfigInformation
    {
        public String sMachineModel = "";
        public List<CDeviceBaseConfigInformation> lDeviceBaseInforamtionList = new List<CDeviceBaseConfigInformation>();
        public CSPSConfigInformation SPSConfigInformation = new CSPSConfigInformation();
    }
}
