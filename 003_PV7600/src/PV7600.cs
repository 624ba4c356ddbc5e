/*
 * Exposes a power instrument to a host program through three plug-in interfaces: fixed identity
 * strings, a form the host embeds, a flat list of named readings, and named actions. Initialize
 * must run first, because it builds the measurement holder and the form around it, and GetData
 * reads from that same holder. Before that, a GetData call leaves the caller's value unchanged.
 * GetDataNameList publishes 36 double fields, twelve per phase with the suffix A, B or C. GetData
 * maps each of those names, compared case-insensitively, to index 0, 1 or 2 of one of twelve
 * indexed members of the holder. UpdateUILanguage and DisposePlug forward to the form and do
 * nothing while no form exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace PV7600
{
    /// <summary>
    /// All three host interfaces are implemented on one object, so the identity, data and action
    /// calls the host makes all share the two fields below.
    /// </summary>
    public class PV7600 : IIT9000Data, IIT9000Plugin, IIT9000Action
    {
        //插件名稱。被主程序調用
        public string PlugName
        {
            get
            {
                return " PV7600";
            }
        }

        //插入描述。被主程序調用
        public string Description
        {
            get
            {
                return "0;Power;0;PV7600";
            }
        }

        //插件作者。被主程序調用
        public string Author
        {
            get
            {
                return "Zenrorix";
            }
        }

        //插件版本。被主程序調用
        public string Version
        {
            get
            {
                return "V1.0";
            }
        }

        /// <summary>
        /// Set only by a successful Initialize and null until then, which is why UpdateUILanguage
        /// and DisposePlug test it before forwarding.
        /// </summary>
        PV7600Form FForm;
        /// <summary>
        /// Holder created anew on every Initialize call; the form is built around this instance and
        /// GetData reads from it, so both refer to the same object.
        /// </summary>
        CMeasureData FcMeasureData;

        //插件初始化。被主程序調用
        public Form Initialize(int iHardwareAddr, bool bSingle, int iAddress)
        {
            try
            {
                // Built before the form because the form's constructor takes it; a later
                // Initialize replaces this field even if the form constructor then throws, leaving
                // FForm on the previous form.
                this.FcMeasureData = new CMeasureData();

                FForm = new PV7600Form(iHardwareAddr, FcMeasureData,bSingle);
                return FForm;
            }
            catch (Exception ex)
            {
                // A failure while building the holder or the form reaches the host as a null form
                // rather than as an exception, after the message has been shown to the user.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        //更新語言介面.被主程序調用
        public void UpdateUILanguage(string sLanguage)
        {
            // Guards calls made before Initialize, or after an Initialize that failed on its first
            // run and left FForm null.
            if (FForm == null) return;
            FForm.UpdateUILanguage(sLanguage);
        }

        //更新插件狀態。被主程序調用，插件自已的時間控制器每隔一段時間調用一次
        public void UpdatePlug()
        {

        }

        //註銷插件。被主程序調用
        public void DisposePlug()
        {
            // The reference is kept after CloseForm, so FForm is not null afterwards and a second
            // DisposePlug call reaches the same form again.
            if (FForm == null) return;
            FForm.CloseForm();
        }

        //獲得數據項列表
        public List<CDataField> GetDataNameList()
        {
            // Starts as null, so the host receives null only if creating the list itself fails; a
            // failure after that point returns the entries added so far.
            List<CDataField> wDataList = null;

            try
            {
                // Each phase gets twelve fields in a fixed order (U, F, I, P, Ip_?_Pos, Ip_?_Neg,
                // CF, PF, Ipeak, VA, Var, Ptot), 36 in all, each typed da_Double. Every name here
                // needs a matching branch in GetData, or the host can list a field whose value
                // GetData never assigns.
                wDataList = new List<CDataField>();
                CDataField wData;

                // A new CDataField is needed for each entry, because reusing one object would add
                // the same reference repeatedly and every entry would show the last name set.
                wData = new CDataField();
                wData.DataName = "U_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "F_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);
                
                wData = new CDataField();
                wData.DataName = "I_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "P_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ip_A_Pos";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "Ip_A_Neg";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "CF_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "PF_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ipeak_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "VA_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Var_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ptot_A";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

/*-----------相B數據------------------------------------------------*/

                wData = new CDataField();
                // Phase B repeats the phase A sequence and name pattern; GetData serves these
                // names from index 1 of the same members.
                wData.DataName = "U_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "F_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);
                
                wData = new CDataField();
                wData.DataName = "I_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "P_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ip_B_Pos";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "Ip_B_Neg";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "CF_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "PF_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ipeak_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "VA_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Var_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ptot_B";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

     /*-----------相C數據------------------------------------------------*/
                wData = new CDataField();
                // Phase C repeats the sequence once more and is served from index 2, so the list
                // ends with Ptot_C as its 36th entry.
                wData.DataName = "U_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "F_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);
                
                wData = new CDataField();
                wData.DataName = "I_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "P_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ip_C_Pos";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                wData = new CDataField();
                wData.DataName = "Ip_C_Neg";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "CF_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "PF_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ipeak_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "VA_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Var_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

                 wData = new CDataField();
                wData.DataName = "Ptot_C";
                wData.iDataType = (int)DataTypeEnum.da_Double;
                wDataList.Add(wData);

            }
            catch
            {

            }

            // Returned even when the catch above ran, so the caller may receive a partial list
            // rather than null.
            return wDataList;
        }

        //獲得數據
        public void GetData(string DataName, ref object Value)
        {
            // Each name is lowered before comparing, so "U_A", "u_a" and "U_a" all reach the same
            // branch, and the phase suffix picks the index: a→0, b→1, c→2. For example, "Ptot_B"
            // lowers to "ptot_b" and yields FcMeasureData.fPtot[1].
            try
            {
                if (DataName.ToLower() == "u_a") 
                {
                    // Every hit assigns and returns at once, so the tests that follow are skipped;
                    // the order of the tests does not affect the result because all names are
                    // distinct.
                    Value = FcMeasureData.fU[0];
                     return;
                }

                if (DataName.ToLower() == "u_b") 
                {
                    Value = FcMeasureData.fU[1];
                     return;
                }

                if (DataName.ToLower() == "u_c") 
                {
                    Value = FcMeasureData.fU[2];
                     return;
                }

                if (DataName.ToLower() == "f_a") 
                {
                    Value = FcMeasureData.fF[0];
                     return;
                }

                if (DataName.ToLower() == "f_b") 
                {
                    Value = FcMeasureData.fF[1];
                     return;
                }

                if (DataName.ToLower() == "f_c") 
                {
                    Value = FcMeasureData.fF[2];
                     return;
                }

                if (DataName.ToLower() == "i_a") 
                {
                    Value = FcMeasureData.fI[0];
                     return;
                }

                if (DataName.ToLower() == "i_b") 
                {
                    Value = FcMeasureData.fI[1];
                     return;
                }

                if (DataName.ToLower() == "i_c") 
                {
                    Value = FcMeasureData.fI[2];
                     return;
                }

                if (DataName.ToLower() == "p_a") 
                {
                    Value = FcMeasureData.fP[0];
                     return;
                }

                if (DataName.ToLower() == "p_b") 
                {
                    Value = FcMeasureData.fP[1];
                     return;
                }

                if (DataName.ToLower() == "p_c") 
                {
                    Value = FcMeasureData.fP[2];
                     return;
                }

                // The Ip_x_Pos names read fIpAdd and the Ip_x_Neg names read fIpSub, so here the
                // published name and the member name differ.
                if (DataName.ToLower() == "ip_a_pos") 
                {
                    Value = FcMeasureData.fIpAdd[0];
                     return;
                }

                if (DataName.ToLower() == "ip_b_pos") 
                {
                    Value = FcMeasureData.fIpAdd[1];
                     return;
                }

                if (DataName.ToLower() == "ip_c_pos") 
                {
                    Value = FcMeasureData.fIpAdd[2];
                     return;
                }

                if (DataName.ToLower() == "ip_a_neg") 
                {
                    Value = FcMeasureData.fIpSub[0];
                     return;
                }

                if (DataName.ToLower() == "ip_b_neg") 
                {
                    Value = FcMeasureData.fIpSub[1];
                     return;
                }

                if (DataName.ToLower() == "ip_c_neg") 
                {
                    Value = FcMeasureData.fIpSub[2];
                     return;
                }

                if (DataName.ToLower() == "cf_a") 
                {
                    Value = FcMeasureData.fCF[0];
                     return;
                }

                if (DataName.ToLower() == "cf_b") 
                {
                    Value = FcMeasureData.fCF[1];
                     return;
                }

                if (DataName.ToLower() == "cf_c") 
                {
                    Value = FcMeasureData.fCF[2];
                     return;
                }

                if (DataName.ToLower() == "pf_a") 
                {
                    Value = FcMeasureData.fPF[0];
                     return;
                }

                if (DataName.ToLower() == "pf_b") 
                {
                    Value = FcMeasureData.fPF[1];
                     return;
                }
                    
                if (DataName.ToLower() == "pf_c") 
                {
                    Value = FcMeasureData.fPF[2];
                     return;
                }
                
                // The Ipeak names are tested after the Ip_x_Pos/Neg names, but the comparison is
                // exact equality, not a prefix match, so "ipeak_a" never matches an earlier
                // branch.
                if (DataName.ToLower() == "ipeak_a") 
                {
                    Value = FcMeasureData.fIpeak[0];
                     return;
                }

                if (DataName.ToLower() == "ipeak_b") 
                {
                    Value = FcMeasureData.fIpeak[1];
                     return;
                }

                if (DataName.ToLower() == "ipeak_c") 
                {
                    Value = FcMeasureData.fIpeak[2];
                     return;
                }


                if (DataName.ToLower() == "va_a") 
                {
                    Value = FcMeasureData.fVA[0];
                     return;
                }

                if (DataName.ToLower() == "va_b") 
                {
                    Value = FcMeasureData.fVA[1];
                     return;
                }

                if (DataName.ToLower() == "va_c") 
                {
                    Value = FcMeasureData.fVA[2];
                     return;
                }

                if (DataName.ToLower() == "var_a") 
                {
                    Value = FcMeasureData.fVar[0];
                     return;
                }

                if (DataName.ToLower() == "var_b") 
                {
                    Value = FcMeasureData.fVar[1];
                     return;
                }

                if (DataName.ToLower() == "var_c") 
                {
                    Value = FcMeasureData.fVar[2];
                     return;
                }

                if (DataName.ToLower() == "ptot_a") 
                {
                    Value = FcMeasureData.fPtot[0];
                     return;
                }

                if (DataName.ToLower() == "ptot_b") 
                {
                    Value = FcMeasureData.fPtot[1];
                    return;
                }

                // A name that matches no test falls through and leaves Value as the caller passed
                // it. A null DataName, or a holder not yet created by Initialize, throws inside
                // the try and is swallowed by the empty catch, again leaving Value unchanged.
                if (DataName.ToLower() == "ptot_c") 
                {
                    Value = FcMeasureData.fPtot[2];
                    return;
                }
            }

            catch
            {

            }
        }

        //設置參數
        public void SetData(string DataName, Object Value)
        {
            //Out_Voltage
            if (DataName.ToLower() == "volt")
            {
                return;
            }

            //Out_Current
            if (DataName.ToLower() == "current")
            {
                return;
            }

            //Out_Power
            if (DataName.ToLower() == "power")
            {
                return;
            }

            if (DataName.ToLower() == "desc")
            {
                   
            }
        }

        //獲得可執行動作的名稱及所需要的參數名稱
        public List<CActionField> GetActionList()
        {
            // Two parameterless actions are advertised, SetOutputOn and SetOutputOff.
            List<CActionField> wActionList = null;

            try
            {
                // Both entries declare zero parameters with an empty ParamTypeList, so the count
                // and the list length agree (0 and 0).
                wActionList = new List<CActionField>();
                CActionField wAction;

                wAction = new CActionField();
                wAction.ActionFunctionName = "SetOutputOn";
                wAction.ActionParamterCount = 0;

                wAction.ParamTypeList = new int[0];

                wActionList.Add(wAction);

                // A second CActionField instance is created for the same reason as in
                // GetDataNameList: reusing the first would add one object twice.
                wAction = new CActionField();
                wAction.ActionFunctionName = "SetOutputOff";
                wAction.ActionParamterCount = 0;

                wAction.ParamTypeList = new int[0];
                wActionList.Add(wAction);
            }
            catch 
            {
              
            }
            // As in GetDataNameList, this is null only if creating the list fails; otherwise both
            // actions are present in the order On, Off.
            return wActionList;
        }

        //執行某動作
        public void ExceuteAction(string sActionName, string sParamters)
        {
            //SetOutputOn
            if (sActionName.ToLower() == "setoutputon")
            {
                return;
            }

            //SetOutputOff
            if (sActionName.ToLower() == "setoutputoff")
            {
                return;
            }

            //SetVoltCurr
            if (sActionName.ToLower() == "setvoltcurr")
            {
                return;
            }
        }

    }
}
