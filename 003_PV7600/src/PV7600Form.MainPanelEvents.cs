/*
 * Turns the main panel's button, switch and radio-button actions into text commands sent through
 * IteVirtualLayerClass to the device at FiHardwareAddr, and also lays out grid columns when the
 * grids are resized. Each command sent directly here is wrapped in WaitOne and Set on
 * GlobalVariable.LockSession, with Set in a finally block so the handle is released even when a
 * call throws. While FbFirstRun is true, the device handlers return at once, so the mode-switch
 * handler can set controls from code without those changes being sent back to the device. That
 * handler switches between parallel and three-phase output, then re-reads set values, limits and
 * protection settings into FcMaxMinValue and FcConfigParamter. Last, it rebuilds the allowed
 * voltage range from what it read.
 */
namespace PV7600
{
	#region Using Directives
	using System;
	using System.Windows.Forms;
	using ZedGraph;
	using System.Text;
	using System.Threading;
	#endregion

	public partial class PV7600Form : System.Windows.Forms.Form
	{
        
        /// <summary>
        /// 离线
        /// </summary>
        private void btnOffLine_Click(object sender, System.EventArgs e)
        {
            // While FbFirstRun is true the device is not touched; the same check opens the other
            // handlers here that write to the device.
            if (FbFirstRun)
                return;

            // UnLinkDevice runs before the session handle is taken, and the local-mode command is
            // sent only after it returns.
            UnLinkDevice();

            try
            {
                // Waiting on the shared session handle keeps this exchange from interleaving with
                // other code that waits on the same handle; the finally block releases it on every
                // path, including an exception.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.ItePow_LocalMode(FiHardwareAddr);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        
        /// <summary>
        /// 清除保护
        /// </summary>
        private void btnClearProtect_Click(object sender, System.EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Sends the protection-clear command as a plain write; its return value is not
                // checked, so a failed write shows no message.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:PROT:CLEA");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void btnConfig_Click(object sender, System.EventArgs e)
        {
            // The dialog gets the device address, the configuration object, the decimal separator,
            // the parallel/three-phase switch value, the balance state and the language table, so
            // it opens on the mode shown in the main panel.
            frmConfig cFrmConfig = new frmConfig(FiHardwareAddr, FcConfigParamter, FsDecimalPoint,
                     switchParallelOr3Phase.Value, switchBalance.Active, FlanguageList);
            // ShowDialog blocks until the dialog closes, and no session handle is held while it is
            // open.
            cFrmConfig.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here explicitly.
            cFrmConfig.Dispose();
        }

        /// <summary>
        /// 变量初始化，切换/切相位
        /// </summary>
        private void switchParallelOr3Phase_ValueChanged(object sender, EventArgs e)
        {
            // This handler sets FbFirstRun itself for the re-read below, so the same check also
            // keeps it from running again while that re-read is in progress.
            if (FbFirstRun)
                return;

            String sValue = "";
            String sCmd = "";
            string[] sArray;
            // One 255-byte reply buffer is reused for every query; it is cleared before each read
            // so a shorter reply is not followed by bytes left over from a longer earlier one.
            byte[] rdBuf = new byte[255];

            // Set before any control is changed, so the radio-button and combo-box updates below
            // do not make their own handlers send commands; the finally block clears it whether
            // the re-read completes or throws.
            FbFirstRun = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // True means parallel output and false three-phase; the branch picks the device
                // type command, the visible controls and FsOperationPhase, which every NORM query
                // below ends with.
                if (switchParallelOr3Phase.Value) //并列输出
                {
                    //写设备属性
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "DEV:TYPE PARA");

                    // The balance controls are shown only in three-phase mode, and output mode can
                    // be changed only in parallel mode, the only mode in which the DC values are
                    // read below.
                    switchBalance.Visible = false;
                    lblBalance.Visible = false;
                    lblUnBalance.Visible = false;
                    cbxOutputMode.Enabled = true;

                    SetWAVEAddressA();

                    // Parallel mode always starts on phase A: scope curve type 0, the A-phase
                    // radio button checked and "A" as the phase argument.
                    FiScopeCurveType = 0;
                    rdbWaveAPhase.Checked = true;
                    FsOperationPhase = "A";
                }
                else
                {
                    //写设备属性
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "DEV:TYPE THRE");

                    switchBalance.Visible = true;
                    lblBalance.Visible = true;
                    lblUnBalance.Visible = true;
                    cbxOutputMode.Enabled = false;

                    // With "ALL" as the phase argument, the AC set-voltage reply below is parsed
                    // as three comma-separated values instead of one.
                    FsOperationPhase = "ALL";
                }

                // Rearranges the form for the new mode before any value is read back.
                SetParallelForm(switchParallelOr3Phase.Value);

                // Pauses half a second after the device type write and the layout change before
                // the first query is sent.
                Thread.Sleep(500);

                // Each block below follows one pattern: clear the buffer, query, and on a return
                // of 1 decode the bytes, strip the zero padding, swap "." for FsDecimalPoint and
                // convert. Any other return value goes to IsQueryCommandOK and leaves the stored
                // value as it was.
                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:VOLT:AC:LIM? " + FsOperationPhase + ",max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxACVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:VOLT:AC:LIM? " + FsOperationPhase + ",min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinACVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                // In parallel mode this reply is one number; in three-phase mode it is split on
                // commas and parsed in A, B, C order.
                sCmd = "NORM:VOLT:AC? " + FsOperationPhase;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    if (switchParallelOr3Phase.Value)
                    {
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fSetACVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        // A reply such as "230.0,231.0,229.5" fills the A, B and C phase set
                        // voltages, and the A value is also kept as the general AC set voltage. A
                        // reply with fewer than three parts throws IndexOutOfRangeException.
                        sArray = sValue.Split(',');

                        sArray[0] = sArray[0].Replace(".", FsDecimalPoint);
                        sArray[1] = sArray[1].Replace(".", FsDecimalPoint);
                        sArray[2] = sArray[2].Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fSetACVoltage = Convert.ToDouble(sArray[0]);
                        FcMaxMinValue.fSetAPhaseVoltage = Convert.ToDouble(sArray[0]);
                        FcMaxMinValue.fSetBPhaseVoltage = Convert.ToDouble(sArray[1]);
                        FcMaxMinValue.fSetCPhaseVoltage = Convert.ToDouble(sArray[2]);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The DC set value and limits exist only in parallel mode, for phase A.
                if (switchParallelOr3Phase.Value)
                {
                    Array.Clear(rdBuf, 0, rdBuf.Length);
                    sCmd = "NORM:VOLT:DC? " + FsOperationPhase;
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                    {
                        sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fSetDCVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }

                    Array.Clear(rdBuf, 0, rdBuf.Length);
                    sCmd = "NORM:VOLT:DC:LIM? " + FsOperationPhase + ",max";
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                    {
                        sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMaxDCVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }

                    Array.Clear(rdBuf, 0, rdBuf.Length);
                    sCmd = "NORM:VOLT:DC:LIM? " + FsOperationPhase + ",min";
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                    {
                        sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMinDCVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                // Frequency limits and the frequency set value are read in both modes, with the
                // same phase argument as the voltage queries.
                sCmd = "NORM:FREQ:LIM? " + FsOperationPhase + ",max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxFrequency = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:FREQ:LIM? " + FsOperationPhase + ",min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinFrequency = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:FREQ? " + FsOperationPhase;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fSetFrequency = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                // Start-phase limits, the start phase and the stop phase follow; limits are
                // queried only for the start phase.
                sCmd = "NORM:PHAS:STAR:LIM? " + FsOperationPhase + ",max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxPhase = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:PHAS:STAR:LIM? " + FsOperationPhase + ",min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinPhase = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:PHAS:STAR? " + FsOperationPhase;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fSetPhase = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                sCmd = "NORM:PHAS:STOP? " + FsOperationPhase;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fSetEndPhase = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The protection queries take PARA or THRE from the switch instead of
                // FsOperationPhase, and their results go to FcConfigParamter rather than
                // FcMaxMinValue.
                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:MAX? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentRmsMaxA = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:MIN? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentRmsMinA = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:CURR? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:CURR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentRmsA = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:CTR? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:CTR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    // The control-mode reply is compared as text. It is trimmed of padding and
                    // whitespace and upper-cased; "IMME" maps to 0, "TIME" to 1, and any other
                    // reply leaves iCurrentRmsMode unchanged.
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0').Trim().ToUpper();
                    if (sValue.Equals("IMME"))
                        FcConfigParamter.iCurrentRmsMode = 0;
                    else if (sValue.Equals("TIME"))
                        FcConfigParamter.iCurrentRmsMode = 1;
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The RMS time maximum, minimum and current value are read in the same way, with
                // no special handling beyond the decimal-point swap.
                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:TIME:MAX? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:TIME:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentRmsMaxTime = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:TIME:MIN? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:TIME:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentRmsMinTime = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:RMS:TIME? PARA";
                }
                else
                {
                    sCmd = "PROT:RMS:TIME? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentRmsTime = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The peak-current protection queries mirror the RMS ones above: maximum, minimum,
                // current value, control mode, then the time maximum, minimum and current value.
                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:MAX? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentPeakMaxA = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:MIN? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentPeakMinA = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:CURR? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:CURR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentPeakA = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:CTR? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:CTR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    // Same text mapping as for the RMS control mode: "IMME" is 0, "TIME" is 1, and
                    // anything else keeps the previous iCurrentPeakMode.
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0').Trim().ToUpper();
                    if (sValue.Equals("IMME"))
                        FcConfigParamter.iCurrentPeakMode = 0;
                    else if (sValue.Equals("TIME"))
                        FcConfigParamter.iCurrentPeakMode = 1;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:TIME:MAX? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:TIME:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentPeakMaxTime = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:TIME:MIN? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:TIME:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentPeakMinTime = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                if (switchParallelOr3Phase.Value)
                {
                    sCmd = "PROT:PEAK:TIME? PARA";
                }
                else
                {
                    sCmd = "PROT:PEAK:TIME? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCmd, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcConfigParamter.fCurrentPeakTime = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(rdBuf, 0, rdBuf.Length);
                // The waveform reply is an integer used directly as the combo-box index, so the
                // combo-box items must follow the device's numbering; a value outside the item
                // range throws ArgumentOutOfRangeException.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "NORM:WAVE? " + FsOperationPhase, rdBuf) == 1)
                {
                    sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0').Trim().ToLower();
                    // Setting SelectedIndex raises cbxOutputWave_SelectedIndexChanged, which
                    // returns at once because FbFirstRun is true. The waveform mode is therefore
                    // written back explicitly after the tab is chosen, with the new phase
                    // argument.
                    cbxOutputWave.SelectedIndex = Convert.ToInt32(sValue);
                    // The check uses the selected item's text. "THDWAVE" opens tab 5, sets
                    // FbEnterThdWave and sends the THD section command for phase A; any other
                    // waveform returns to tab 0.
                    if (cbxOutputWave.Text.ToUpper().Equals("THDWAVE"))
                    {
                        tabControlMain.SelectedTabIndex = 5;
                        FbEnterThdWave = true;
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:THD:SEC A,1");
                    }
                    else
                    {
                        tabControlMain.SelectedTabIndex = 0;
                    }
                    //写波形模式
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:WAVE " + FsOperationPhase + ","
                        + cbxOutputWave.SelectedIndex);
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The harmonic order is queried only when its group is enabled, and the reply is
                // used as the index of cbxHarmonicIndex in the same way as the waveform index.
                if (grpHarmonicOrder.Enabled)
                { //读当前谐波次数
                    Array.Clear(rdBuf, 0, rdBuf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VECT:ORDE?", rdBuf) == 1)
                    {
                        sValue = Encoding.Default.GetString(rdBuf, 0, 255).Trim('\0').ToLower();
                        cbxHarmonicIndex.SelectedIndex = Convert.ToInt32(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }

                // Runs while the session handle is still held, as the last step of the re-read.
                ReadListFileListName();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
                // Cleared after the whole re-read, or after a failed one, so the user's later
                // changes go to the instrument again.
                FbFirstRun = false;
            }
            // Reached only when the re-read did not throw. The working voltage range comes from
            // the DC limits when output-mode index 1 is selected and from the AC limits otherwise;
            // with index 1, fMaxVoltage becomes fMaxDCVoltage. In three-phase mode the DC limits
            // were not re-read, so they keep their earlier values.
            FcMaxMinValue.fMaxVoltage = cbxOutputMode.SelectedIndex == 1 ? FcMaxMinValue.fMaxDCVoltage : FcMaxMinValue.fMaxACVoltage;
            FcMaxMinValue.fMinVoltage = cbxOutputMode.SelectedIndex == 1 ? FcMaxMinValue.fMinDCVoltage : FcMaxMinValue.fMinACVoltage;
            // SetMaxMinRange uses the two values just stored, so it has to come after both
            // assignments.
            SetMaxMinRange();
        }

        /// <summary>
        /// 改变面盘尺寸
        /// </summary>
        private void PV7600Form_Resize(object sender, EventArgs e)
        {
            // Only repositions the meter cells; there is no device access on resize.
            ResizeMeterCellLocation();
        }

        private void grdScan_Resize(object sender, System.EventArgs e)
        {
            // The width left after a 20-pixel margin is shared equally by integer division; with
            // Width 820 and 4 columns, each column gets 200. A grid with no columns throws
            // DivideByZeroException.
            int iColumWidth = (grdScan.Width - 20) / grdScan.ColumnCount;
            for (int i = 0; i < grdScan.ColumnCount; i++)
            {
                grdScan.Columns[i].Width = iColumWidth;
            }
        }

        private void grdList_Resize(object sender, System.EventArgs e)
        {
            // Column 0 is fixed at 60 pixels and the remaining columns share Width minus 80. With
            // Width 680 and 5 columns, columns 1 to 4 each get 600 / 4 = 150. A grid with only one
            // column divides by zero.
            int iColumWidth = (grdList.Width - 80) / (grdList.ColumnCount - 1);
            for (int i = 1; i < grdList.ColumnCount; i++)
            {
                grdList.Columns[i].Width = iColumWidth;
            }
            grdList.Columns[0].Width = 60;
        }

        private void grdThdWave_Resize(object sender, System.EventArgs e)
        {
            // Same equal split as grdScan: a 20-pixel margin and integer division over all
            // columns.
            int iColumWidth = (grdThdWave.Width - 20) / grdThdWave.ColumnCount;
            for (int i = 0; i < grdThdWave.ColumnCount; i++)
            {
                grdThdWave.Columns[i].Width = iColumWidth;
            }
        }

        private void grdSelfDefineWave_Resize(object sender, System.EventArgs e)
        {
            // Column 0 is fixed at 100 pixels and the others share Width minus 120. With Width 520
            // and 5 columns, columns 1 to 4 each get 100.
            int iColumWidth = (grdSelfDefineWave.Width - 120) / (grdSelfDefineWave.ColumnCount - 1);
            for (int i = 1; i < grdSelfDefineWave.ColumnCount; i++)
            {
                grdSelfDefineWave.Columns[i].Width = iColumWidth;
            }
            grdSelfDefineWave.Columns[0].Width = 100;
        }

        private void grdHarmonics_Resize(object sender, System.EventArgs e)
        {
            // Same layout as grdList: column 0 fixed at 60 pixels, with the rest sharing Width
            // minus 80.
            int iColumWidth = (grdHarmonics.Width - 80) / (grdHarmonics.ColumnCount - 1);
            for (int i = 1; i < grdHarmonics.ColumnCount; i++)
            {
                grdHarmonics.Columns[i].Width = iColumWidth;
            }
            grdHarmonics.Columns[0].Width = 60;
        }

        private void cbxOutputWave_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during the mode re-read, which sets the index itself and writes the waveform
            // mode explicitly.
            if (FbFirstRun)
                return;            
            
            try
            {
                // The selected combo-box index is sent as the waveform number for the current
                // phase argument, "A" or "ALL"; the write's return value is not checked.
                GlobalVariable.LockSession.WaitOne();
                //写波形模式
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:WAVE " + FsOperationPhase + ","
                    + cbxOutputWave.SelectedIndex);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            // Tab switching happens after the handle is released, and only non-THD waveforms
            // refresh the meters through DisplayMeterForm. Unlike the mode re-read, this path
            // neither sets FbEnterThdWave nor sends the THD section command.
            if (cbxOutputWave.Text.ToUpper().Equals("THDWAVE"))
            {
                tabControlMain.SelectedTabIndex = 5;
            }
            else
            {
                tabControlMain.SelectedTabIndex = 0;

                DisplayMeterForm();
            }
        }

        /// <summary>
        /// 写输出开关状态
        /// </summary>
        private void switchOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The output state is always sent for phase A, whatever FsOperationPhase holds.
                if (switchOutputOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "OUTP A,1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "OUTP A,0");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void switchRelayOpenClose_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The relay command uses FsOperationPhase, so in three-phase mode it carries
                // "ALL". An active switch sends OPEN and an inactive one CLOSE.
                if (switchRelayOpenClose.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RELA:MODE " + FsOperationPhase + ",OPEN");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RELA:MODE " + FsOperationPhase + ",CLOSE");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void switchSpeedHighLow_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Active sends HIGH and inactive sends LOW, for the current phase argument, as the
                // relay command does.
                if (switchSpeedHighLow.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LOOP " + FsOperationPhase + ",HIGH");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LOOP " + FsOperationPhase + ",LOW");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void switchPeakHold_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                // Peak hold is always written for phase A: 1 when the switch is active and 0
                // otherwise.
                GlobalVariable.LockSession.WaitOne();
                //spk hold
                if (switchPeakHold.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "METE:PEAK:HOLD A,1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "METE:PEAK:HOLD A,0");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbCurveVisibleV_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The V and A curve buttons react to Click, while the combined button below reacts
                // to CheckedChanged and filters out unchecks.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:SEL U");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbCurveVisibleA_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:SEL A");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbCurveVisibleVA_CheckedChanged(object sender, EventArgs e)
        {
            // Also raised when another curve button unchecks this one; only a check is sent.
            if (FbFirstRun || !rdbCurveVisibleVA.Checked)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:SCOP:SEL UA");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbTrigSourceU_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // A write that returns 0 shows the communication-error message and returns. The
                // finally block still releases the handle, and neither the knob nor sTrigSource is
                // changed.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SOUR VOLT") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
                

            // The knob is reconfigured only when it is set to adjust the trigger level. Its range
            // becomes plus and minus five times GetURValue(), e.g. -500 to 500 when GetURValue()
            // returns 100, and its position is restored from the stored voltage trigger fV_Trig.
            if (rdbKnobSelectTL.Checked)
            {
                axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                axiKnobSet.PositionMax = GetURValue() * 5;
                axiKnobSet.PositionMin = -GetURValue() * 5;
                axiKnobSet.Position = FScopeBaseParamter.fV_Trig;
                axiKnobSet.PositionDisplayUnits = "V";
                // The restored knob position is converted against the same full scale, five times
                // GetURValue(), and passed to SetScopTrigLevel so the scope's trigger level
                // matches the knob.
                double dTrigPercent = GetScopeValueFromActualValue(axiKnobSet.Position, GetURValue() * 5);
                SetScopTrigLevel(dTrigPercent);
            }
            // Recorded whenever the write did not return 0, whether or not the knob was updated.
            FScopeBaseParamter.sTrigSource = "voltage";
        }

        private void rdbTrigSourceI_Click(object sender, EventArgs e)
        {
            if (FbFirstRun )
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Same error handling as the voltage source: on a return of 0 the message is shown
                // and nothing else changes.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SOUR CURR") == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
                        

            // Mirrors the voltage case using iARangePrice, GetARValue(), the stored current
            // trigger fA_Trig and the unit "A".
            if (rdbKnobSelectTL.Checked)
            {
                axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                axiKnobSet.PositionMax = GetARValue() * 5;
                axiKnobSet.PositionMin = -GetARValue() * 5;
                axiKnobSet.Position = FScopeBaseParamter.fA_Trig;
                axiKnobSet.PositionDisplayUnits = "A";
                double dTrigPercent = GetScopeValueFromActualValue(axiKnobSet.Position, GetARValue() * 5);
                SetScopTrigLevel(dTrigPercent);
            }
            FScopeBaseParamter.sTrigSource = "current";
        }

        private void rdbTrigModeAuto_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The trigger mode and slope commands below are plain writes whose return values
                // are not checked, unlike the trigger source writes above.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:MODE AUTO");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbTrigModeNorm_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:MODE NORM");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbTrigSlopePos_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SLOP POS");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbTrigSlopeNeg_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SLOP NEG");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbTrigSlopeANY_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;

            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:SLOP ANY");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
	}
}
