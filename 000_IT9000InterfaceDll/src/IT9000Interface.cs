using System.Collections.Generic;
using System.Windows.Forms;

namespace IT9000InterfaceDll
{
    /// <summary>
    /// A plug-in that drives one instrument; the host creates one instance per configured device.
    /// </summary>
    public interface IIT9000Plugin
    {
        string PlugName { get; }
        /// <summary>
        /// Four fields separated by ';': kind (0 = one instance per device), category, reserved, key name.
        /// </summary>
        string Description { get; }
        string Author { get; }
        string Version { get; }
        /// <summary>
        /// Returns the plug-in's window, or null when it could not start.
        /// </summary>
        Form Initialize(int iHardwareAddr, bool bSingle, int iAddress);
        void UpdateUILanguage(string sLanguage);
        void UpdatePlug();
        void DisposePlug();
    }

    /// <summary>
    /// A plug-in that shows several device channels in one window (kind 1).
    /// </summary>
    public interface IIT9000MulDevice
    {
        string PlugName { get; }
        string Description { get; }
        string Author { get; }
        string Version { get; }
        Form Initialize(List<CMulDeviceBaseInformation> lst);
        void UpdateUILanguage(string sLanguage);
        void UpdatePlug();
        void DisposePlug();
    }

    /// <summary>
    /// The measured values a plug-in offers to the host's data recorder.
    /// </summary>
    public interface IIT9000Data
    {
        List<CDataField> GetDataNameList();
        void GetData(string DataName, ref object Value);
        void SetData(string DataName, object Value);
    }

    public interface IIT9000Action
    {
        List<CActionField> GetActionList();
        void ExceuteAction(string sActionName, string sParamters);
    }

    public enum DataTypeEnum
    {
        da_Double
    }

    public class CDataField
    {
        public string DataName;
        public int iDataType;
    }

    public class CActionField
    {
        public string ActionFunctionName;
        public int ActionParamterCount;
        public int[] ParamTypeList;
    }

    /// <summary>
    /// One device channel handed to the multi-device window: alias "name@channel", machine model,
    /// hardware handle (0 = no instrument) and channel number.
    /// </summary>
    public class CMulDeviceBaseInformation
    {
        public string DeviceAliasName;
        public string DeviceType;
        public int iHardwareAddr;
        public string sChannelNumber;
    }
}
