/*
 * Reads the instrument's scope, list and waveform settings through IteVirtualLayerClass and copies
 * them into the form's controls. It also pushes voltage and frequency limits into grid columns and
 * switches the layout between parallel and three-phase views. Every query uses the same steps:
 * clear a 255-byte buffer, call IteDC_ReadCmd with FiHardwareAddr, treat a return of 1 as success,
 * decode with Encoding.Default, strip NUL padding and whitespace, lower-case, and then compare or
 * parse. Scope values are stored in FScopeBaseParamter and read back later by the knob and scope
 * helpers, so the order of queries in ReadWaveInitValue matters. Limits come from FcMaxMinValue.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
namespace PV7600
{
    public partial class PV7600Form : Form
    {
        #region 本地方法
        /// <summary>
        /// Sets the knob up for the voltage base. The knob bounds follow the selected voltage
        /// range, its position is set to the stored base voltage, and the scope's base marker is
        /// set from that position. Both trigger labels are then switched off.
        /// </summary>
        private void SelectUB()
        {
            axiKnobSet.Enabled = true;
            // PositionPercent is set before the switch changes the bounds. Position is assigned
            // again after the bounds are set.
            axiKnobSet.PositionPercent =FScopeBaseParamter.iVRangePrice;
            // k stays 0 if cbxVRange.SelectedIndex is outside 0–7 (for example -1 with nothing
            // selected). The bounds then keep their previous values and 0 is passed as the scale
            // below.
            double k = 0;
            // For each index the knob spans ±5·k, and k matches the upper limit ReadWaveInitValue
            // uses to choose that index. For example, index 2 covers ranges up to 5, so k = 5 and
            // the knob runs from -25 to 25.
            switch (cbxVRange.SelectedIndex)
            {
                case 0:
                    axiKnobSet.PositionMax = 5;
                    axiKnobSet.PositionMin = -5;
                    k = 1;
                    break;
                case 1:
                    axiKnobSet.PositionMax = 10;
                    axiKnobSet.PositionMin = -10;
                    k = 2;
                    break;
                case 2:
                    axiKnobSet.PositionMax = 25;
                    axiKnobSet.PositionMin = -25;
                    k = 5;
                    break;
                case 3:
                    axiKnobSet.PositionMax = 50;
                    axiKnobSet.PositionMin = -50;
                    k = 10;
                    break;
                case 4:
                    axiKnobSet.PositionMax = 100;
                    axiKnobSet.PositionMin = -100;
                    k = 20;
                    break;
                case 5:
                    axiKnobSet.PositionMax = 250;
                    axiKnobSet.PositionMin = -250;
                    k = 50;
                    break;
                case 6:
                    axiKnobSet.PositionMax = 500;
                    axiKnobSet.PositionMin = -500;
                    k = 100;
                    break;
                case 7:
                    axiKnobSet.PositionMax = 1000;
                    axiKnobSet.PositionMin = -1000;
                    k = 200;
                    break;
            }
            // The position is assigned after PositionMax/PositionMin so that it is set against the
            // bounds of the current range, not the previous one.
            axiKnobSet.Position = FScopeBaseParamter.fV_Base;
            FScopeBaseParamter.iKnobSelect = 1;
            axiKnobSet.PositionDisplayUnits = "V";


            // k * 5 is the knob's full-scale value. With index 3 (k = 10), a 20 V knob position is
            // converted against a 50 V full scale before it goes to the scope.
            double dScopeValue = GetScopeValueFromActualValue(axiKnobSet.Position, k * 5);
            SetScopeVoltageBaseValue(dScopeValue);
            SetTrigLevelLabelStatue(false);
            SetTrigDelayLabelStatue(false);
        }
        /// <summary>
        /// Queries the scope and trigger settings one after another and sets the matching radio
        /// buttons, combo boxes, labels and FScopeBaseParamter fields, then redraws the graph. If
        /// one query returns something other than 1, IsQueryCommandOK is called and that setting's
        /// controls are left unchanged; the method still moves on to the next query. Only an
        /// exception (for example a reply that does not parse as a number) stops it early and makes
        /// it return false. Otherwise it returns true.
        /// </summary>
        private bool ReadWaveInitValue()
        {
            string sReadBuffer = "";

            UInt32 iRet = 0;
            // 255 bytes is the largest reply this method reads. The full buffer is always decoded,
            // and the trailing NULs are trimmed off afterwards.
            Byte[] bResponse = new Byte[255];

            double dValue = 0;
            string sV_Base = "";
            string sA_Base = "";
            double fTimeRange = 0;
            double fTrigDelay = 0;

            try
            {
                // The buffer is cleared before every query. Without this, bytes left over from a
                // longer earlier reply would survive the NUL trim and end up in the parsed text.
                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:SCOP:SEL?", bResponse);
                if (iRet == 1)
                {
                    // Only "u" and "a" are checked for. Any other reply, including an empty one,
                    // selects the combined V+A curve view.
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    if (sReadBuffer.Equals("u"))
                    {
                        rdbCurveVisibleV.Checked = true;
                    }
                    else if (sReadBuffer.Equals("a"))
                    {
                        rdbCurveVisibleA.Checked = true;
                    }
                    else
                    {
                        rdbCurveVisibleVA.Checked = true;
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The trigger source is read before the trigger levels further down, because those
                // steps check rdbTrigSourceU and rdbTrigSourceI to decide which level goes to the
                // scope.
                Array.Clear(bResponse, 0, bResponse.Length);
                // Only "volt" selects voltage; any other reply selects current as the trigger
                // source.
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:SOUR?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    if (sReadBuffer.Equals("volt"))
                    {
                        rdbTrigSourceU.Checked = true;
                    }
                    else
                    {
                        rdbTrigSourceI.Checked = true;
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }


                Array.Clear(bResponse, 0, bResponse.Length);
                // "norm" and "single" are matched exactly; anything else falls back to auto
                // trigger mode.
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:MODE?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    if (sReadBuffer.Equals("norm"))
                    {
                        rdbTrigModeNorm.Checked = true;
                    }
                    else if (sReadBuffer.Equals("single"))
                    {
                        rdbTrigModeSingle.Checked = true;
                    }
                    else
                    {
                        rdbTrigModeAuto.Checked = true;
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }


                Array.Clear(bResponse, 0, bResponse.Length);
                // "pos" and "neg" select a slope; any other reply selects the ANY slope option.
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:SLOP?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    if (sReadBuffer.Equals("pos"))
                    {
                        rdbTrigSlopePos.Checked = true;
                    }
                    else if (sReadBuffer.Equals("neg"))
                    {
                        rdbTrigSlopeNeg.Checked = true;
                    }
                    else
                    {
                        rdbTrigSlopeANY.Checked = true;
                    }

                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(bResponse, 0, bResponse.Length);
                // The voltage range is read before the trigger-voltage and voltage-base queries,
                // so cbxVRange already holds the device's range when those steps call GetURValue.
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:RANG?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    dValue = Convert.ToDouble(sReadBuffer);
                    // Each reply is mapped to the smallest range whose upper limit is not below
                    // it. For example, 7.5 fails ≤1, ≤2 and ≤5 and matches ≤10, giving index 3. A
                    // value above 200 leaves the previous selection in place. If nothing was
                    // selected before, Items[-1] below throws and the method returns false.
                    if (dValue <= 1)
                    {
                        cbxVRange.SelectedIndex = 0;
                    }
                    else if (dValue <= 2)
                    {
                        cbxVRange.SelectedIndex = 1;
                    }
                    else if (dValue <= 5)
                    {
                        cbxVRange.SelectedIndex = 2;
                    }
                    else if (dValue <= 10)
                    {
                        cbxVRange.SelectedIndex = 3;
                    }
                    else if (dValue <= 20)
                    {
                        cbxVRange.SelectedIndex = 4;
                    }
                    else if (dValue <= 50)
                    {
                        cbxVRange.SelectedIndex = 5;
                    }
                    else if (dValue <= 100)
                    {
                        cbxVRange.SelectedIndex = 6;
                    }
                    else if (dValue <= 200)
                    {
                        cbxVRange.SelectedIndex = 7;
                    }
                    FScopeBaseParamter.iV_Range = cbxVRange.SelectedIndex;
                    // The range label shows the combo box text with "/" appended, for example
                    // "10V/" when that is the item's text.
                    lblUR.Text = cbxVRange.Items[cbxVRange.SelectedIndex].ToString() + "/";
                }
                else
                {
                    IsQueryCommandOK();
                }


                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:RANG?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    // The current range uses eleven steps from 0.005 to 10, chosen with the same
                    // smallest-range rule as the voltage range. A reply of 0.03 falls in the ≤0.05
                    // step, which is index 3.
                    double dData = Convert.ToDouble(sReadBuffer);
                    if (dData <= 0.005)
                    {
                        cbxARange.SelectedIndex = 0;
                    }
                    else if (dData <= 0.01)
                    {
                        cbxARange.SelectedIndex = 1;
                    }
                    else if (dData <= 0.02)
                    {
                        cbxARange.SelectedIndex = 2;
                    }
                    else if (dData <= 0.05)
                    {
                        cbxARange.SelectedIndex = 3;
                    }
                    else if (dData <= 0.1)
                    {
                        cbxARange.SelectedIndex = 4;
                    }
                    else if (dData <= 0.2)
                    {
                        cbxARange.SelectedIndex = 5;
                    }
                    else if (dData <= 0.5)
                    {
                        cbxARange.SelectedIndex = 6;
                    }
                    else if (dData <= 1)
                    {
                        cbxARange.SelectedIndex = 7;
                    }
                    else if (dData <= 2)
                    {
                        cbxARange.SelectedIndex = 8;
                    }
                    else if (dData <= 5)
                    {
                        cbxARange.SelectedIndex = 9;
                    }
                    else if (dData <= 10)
                    {
                        cbxARange.SelectedIndex = 10;
                    }
                    FScopeBaseParamter.iA_Range = cbxARange.SelectedIndex;
                    lblAR.Text = cbxARange.Items[cbxARange.SelectedIndex].ToString() + "/";
                }
                else
                {
                    IsQueryCommandOK();
                }


                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:VOLT?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    dValue = Convert.ToDouble(sReadBuffer);
                    // The trigger voltage is always shown in the label. It is sent to the scope
                    // only when the knob is set to trigger level and the trigger source is
                    // voltage, scaled against GetURValue() * 5 as the full scale.
                    lblTrigV.Text = string.Format("{0:#####0.###}V", dValue);
                    FScopeBaseParamter.fV_Trig = dValue;
                    if (rdbKnobSelectTL.Checked && rdbTrigSourceU.Checked)
                    {
                        dValue = GetScopeValueFromActualValue(FScopeBaseParamter.fV_Trig, GetURValue() * 5);
                        SetScopTrigLevel(dValue);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:BASE?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    double dData = Convert.ToDouble(sReadBuffer);
                    // The voltage base is shown with up to two decimals, so 12.345 becomes
                    // "12.35V", and the raw value is kept in fV_Base for SelectUB.
                    sV_Base = string.Format("{0:####0.##}V", dData);
                    if (sV_Base.Equals("V"))
                    {
                        lblBaseU.Text = "0.00V";
                    }
                    else
                    {
                        lblBaseU.Text = sV_Base;
                    }
                    FScopeBaseParamter.fV_Base = dData;
                    // The scope's voltage-base marker moves only while the knob controls the
                    // voltage base. Otherwise only the label and the stored value change.
                    if (rdbKnobSelectUB.Checked)
                    {
                        dData = GetScopeValueFromActualValue(FScopeBaseParamter.fV_Base, GetURValue() * 5);
                        SetScopeVoltageBaseValue(dData);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }




                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:CURR?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    dValue = Convert.ToDouble(sReadBuffer);
                    // The stored trigger current is kept in amps. The label switches to milliamps
                    // when the magnitude is below 1: 0.25 gives "250mA", while 1.5 gives "1.5A".
                    FScopeBaseParamter.fA_Trig = dValue;
                    string temp = "";
                    if (Math.Abs(dValue) < 1)
                    {
                        temp = string.Format("{0:#####0.###}mA", dValue * 1000);
                        if (temp.Equals("mA"))
                        {
                            lblTrigA.Text = "0.000mA";
                        }
                        else
                        {
                            lblTrigA.Text = temp;
                        }
                    }
                    else
                    {
                        temp = string.Format("{0:#####0.###}A", dValue);
                        if (temp.Equals("A"))
                        {
                            lblTrigA.Text = "0.000A";
                        }
                        else
                        {
                            lblTrigA.Text = temp;
                        }
                    }

                    if (rdbKnobSelectTL.Checked && rdbTrigSourceI.Checked)
                    {
                        // The current trigger level goes to the scope only when the knob controls
                        // the trigger level and the trigger source is current, scaled against
                        // GetARValue() * 5.
                        dValue = GetScopeValueFromActualValue(FScopeBaseParamter.fA_Trig, GetARValue() * 5);
                        SetScopTrigLevel(dValue);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:BASE?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    dValue = Convert.ToDouble(sReadBuffer);
                    // The current base uses the same mA/A switch as the trigger current but with
                    // two decimals. For example, 0.0123 gives "12.3mA".
                    FScopeBaseParamter.fA_Base = dValue;
                    if (Math.Abs(dValue) < 1)
                    {
                        sA_Base = string.Format("{0:####0.##}mA", dValue * 1000);
                        if (sA_Base.Equals("mA"))
                        {
                            lblBaseA.Text = "0.00mA";
                        }
                        else
                        {
                            lblBaseA.Text = sA_Base;
                        }
                    }
                    else
                    {
                        sA_Base = string.Format("{0:####0.##}A", dValue);
                        if (sA_Base.Equals("A"))
                        {
                            lblBaseA.Text = "0.00A";
                        }
                        else
                        {
                            lblBaseA.Text = sA_Base;
                        }
                    }

                    // The scope's current-base marker moves only while the knob controls the
                    // current base.
                    if (rdbKnobSelectAB.Checked)
                    {
                        dValue = GetScopeValueFromActualValue(FScopeBaseParamter.fA_Base, GetARValue() * 5);
                        SetScopeCurrentBaseValue(dValue);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }


                Array.Clear(bResponse, 0, bResponse.Length);
                // The time per division follows the same smallest-step rule over nine steps from
                // 0.001 to 0.5. For example, 0.004 falls in the ≤0.005 step, which is index 2.
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:SCOP:DIVT?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    fTimeRange = Convert.ToDouble(sReadBuffer);
                    if (fTimeRange <= 0.001)
                    {
                        cbxTDiv.SelectedIndex = 0;
                    }
                    else if (fTimeRange <= 0.002)
                    {
                        cbxTDiv.SelectedIndex = 1;
                    }
                    else if (fTimeRange <= 0.005)
                    {
                        cbxTDiv.SelectedIndex = 2;
                    }
                    else if (fTimeRange <= 0.010)
                    {
                        cbxTDiv.SelectedIndex = 3;
                    }
                    else if (fTimeRange <= 0.020)
                    {
                        cbxTDiv.SelectedIndex = 4;
                    }
                    else if (fTimeRange <= 0.050)
                    {
                        cbxTDiv.SelectedIndex = 5;
                    }
                    else if (fTimeRange <= 0.100)
                    {
                        cbxTDiv.SelectedIndex = 6;
                    }
                    else if (fTimeRange <= 0.200)
                    {
                        cbxTDiv.SelectedIndex = 7;
                    }
                    else if (fTimeRange <= 0.500)
                    {
                        cbxTDiv.SelectedIndex = 8;
                    }
                    FScopeBaseParamter.iTime_Range = cbxTDiv.SelectedIndex;
                    lblTrigDivTime.Text = cbxTDiv.Items[cbxTDiv.SelectedIndex].ToString() + "/";
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:DEL:TIME?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    sReadBuffer = sReadBuffer.Replace(".", FsDecimalPoint);
                    fTrigDelay = Convert.ToDouble(sReadBuffer);
                    // The trigger delay is always stored. The label and the scope's delay marker
                    // are updated only while the knob controls the trigger delay, using
                    // GetTRValue() * 5 as the time full scale.
                    FScopeBaseParamter.fTrigDelay = fTrigDelay;
                    if (rdbKnobSelectTDel.Checked)
                    {
                        SetTrigDelayLabelText(FScopeBaseParamter.fTrigDelay);
                        fTrigDelay = GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, GetTRValue() * 5);
                        SetScopeTimeDelayValue(fTrigDelay);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(bResponse, 0, bResponse.Length);
                // The knob selection is read last because its branches use the base and trigger
                // values stored above. SelectUB reads fV_Base, "ab" uses fA_Base, and "tl" uses
                // fV_Trig or fA_Trig depending on the trigger source read earlier.
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:KNOB:SEL?", bResponse);
                if (iRet == 1)
                {
                    sReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    sReadBuffer = sReadBuffer.Trim('\0').Trim().ToLower();
                    // The "ur" and "ar" replies, and any unknown reply, all select the None
                    // option, which disables the knob at the end of this block.
                    if (sReadBuffer.Equals("ur"))
                    {
                        rdbKnobSelectNone.Checked = true;
                    }
                    else if (sReadBuffer.Equals("ar"))
                    {
                        rdbKnobSelectNone.Checked = true;
                    }
                    else if (sReadBuffer.Equals("ub"))
                    {
                        rdbKnobSelectUB.Checked = true;
                        SelectUB();
                    }
                    else if (sReadBuffer.Equals("ab"))
                    {
                        rdbKnobSelectAB.Checked = true;
                        axiKnobSet.Position = FScopeBaseParamter.fA_Base;
                    }
                    else if (sReadBuffer.Equals("tl"))
                    {
                        rdbKnobSelectTL.Checked = true;
                        if (rdbTrigSourceU.Checked)
                        {
                            axiKnobSet.Position = FScopeBaseParamter.fV_Trig;
                        }
                        else
                        {
                            axiKnobSet.Position = FScopeBaseParamter.fA_Trig;
                        }
                    }
                    else if (sReadBuffer.Equals("td"))
                    {
                        rdbKnobSelectTDel.Checked = true;
                        ChangeTimeRelayKnobValue();
                        SetTrigDelayLabelText(FScopeBaseParamter.fTrigDelay);
                    }
                    else
                    {
                        rdbKnobSelectNone.Checked = true;
                    }
                    // The knob is enabled exactly when some option other than None is selected.
                    // This also overrides the Enabled = true that SelectUB sets.
                    axiKnobSet.Enabled = !rdbKnobSelectNone.Checked;
                }
                else
                {
                    IsQueryCommandOK();
                }
                // AxisChange and then Refresh are called after all queries, so the graph is
                // redrawn once with the final scales and markers.
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Waits for about ms milliseconds while still processing window messages through
        /// Application.DoEvents, so the form keeps responding during the wait. Both tick values are
        /// UInt32, so the subtraction still gives the elapsed time when the counter wraps past its
        /// maximum.
        /// </summary>
        private static void DelayMS(uint ms)
        {
            UInt32 tmp = GetTickCount();
            while ((GetTickCount() - tmp) < ms)
            {
                Application.DoEvents();
            }
        } 
        private void IsQueryCommandOK()
        {
        }
        /// <summary>
        /// Puts the instrument into remote mode, then checks it answers an identity query. A zero
        /// return from either call, or an exception (shown to the user), means no link.
        /// </summary>
        private bool IsCommunicationSuccess()
        {
            try
            {
                Byte[] bResponse = new Byte[255];
                if (IteVirtualLayerClass.ItePow_RemoteMode(FiHardwareAddr) == 0)
                {
                    return false;
                }
                // Waits 200 ms after the remote-mode call returns before sending the identity
                // query.
                Thread.Sleep(200);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "*idn?", bResponse) == 0)
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }
      
        /// <summary>
        /// Clamps every non-empty voltage cell in the single-phase list, three-phase list and scan
        /// grids to FcMaxMinValue's voltage limits. An out-of-range entry is replaced by the limit
        /// itself: with a maximum of 300, a cell holding "350" becomes 300. Cells already in range
        /// are left as they are.
        /// </summary>
        private void CheckAndEditFormSetValue()
        {
            string strValue = "";
            double dValue = 0;
            // Any exception is swallowed. A null cell Value or text that is not a number stops the
            // clamping at that cell, and all later cells and grids are left as they are.
            try
            {
                // In the single-phase list only column 3 is checked.
                for (int i = 0; i < grdList.RowCount; i++)
                {
                    strValue = grdList.Rows[i].Cells[3].Value.ToString().Trim();
                    if (strValue != "")
                    {
                        dValue = Convert.ToDouble(strValue);
                        if (dValue > FcMaxMinValue.fMaxVoltage)
                        {
                            grdList.Rows[i].Cells[3].Value = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (dValue < FcMaxMinValue.fMinVoltage)
                        {
                            grdList.Rows[i].Cells[3].Value = FcMaxMinValue.fMinVoltage;
                        }
                    }
                }

                // In the three-phase list, columns 4, 5 and 6 are checked against the same single
                // voltage limits.
                for (int i = 0; i < grd3PhaseList.RowCount; i++)
                {
                    strValue = grd3PhaseList.Rows[i].Cells[4].Value.ToString().Trim();
                    if (strValue != "")
                    {
                        dValue = Convert.ToDouble(strValue);
                        if (dValue > FcMaxMinValue.fMaxVoltage)
                        {
                            grd3PhaseList.Rows[i].Cells[4].Value = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (dValue < FcMaxMinValue.fMinVoltage)
                        {
                            grd3PhaseList.Rows[i].Cells[4].Value = FcMaxMinValue.fMinVoltage;
                        }
                    }

                    strValue = grd3PhaseList.Rows[i].Cells[5].Value.ToString().Trim();
                    if (strValue != "")
                    {
                        dValue = Convert.ToDouble(strValue);
                        if (dValue > FcMaxMinValue.fMaxVoltage)
                        {
                            grd3PhaseList.Rows[i].Cells[5].Value = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (dValue < FcMaxMinValue.fMinVoltage)
                        {
                            grd3PhaseList.Rows[i].Cells[5].Value = FcMaxMinValue.fMinVoltage;
                        }
                    }

                    strValue = grd3PhaseList.Rows[i].Cells[6].Value.ToString().Trim();
                    if (strValue != "")
                    {
                        dValue = Convert.ToDouble(strValue);
                        if (dValue > FcMaxMinValue.fMaxVoltage)
                        {
                            grd3PhaseList.Rows[i].Cells[6].Value = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (dValue < FcMaxMinValue.fMinVoltage)
                        {
                            grd3PhaseList.Rows[i].Cells[6].Value = FcMaxMinValue.fMinVoltage;
                        }
                    }
                }
                // In the scan grid, columns 0 and 1 are clamped to the voltage limits; the other
                // scan columns are not touched here.
                for (int i = 0; i < grdScan.RowCount; i++)
                {
                    strValue = grdScan.Rows[i].Cells[0].Value.ToString().Trim();
                    if (strValue != "")
                    {
                        dValue = Convert.ToDouble(strValue);
                        if (dValue > FcMaxMinValue.fMaxVoltage)
                        {
                            grdScan.Rows[i].Cells[0].Value = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (dValue < FcMaxMinValue.fMinVoltage)
                        {
                            grdScan.Rows[i].Cells[0].Value = FcMaxMinValue.fMinVoltage;
                        }
                    }

                    strValue = grdScan.Rows[i].Cells[1].Value.ToString().Trim();
                    if (strValue != "")
                    {
                        dValue = Convert.ToDouble(strValue);
                        if (dValue > FcMaxMinValue.fMaxVoltage)
                        {
                            grdScan.Rows[i].Cells[1].Value = FcMaxMinValue.fMaxVoltage;
                        }
                        else if (dValue < FcMaxMinValue.fMinVoltage)
                        {
                            grdScan.Rows[i].Cells[1].Value = FcMaxMinValue.fMinVoltage;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the value bounds of the scan grid columns. Voltage and frequency start/stop, and
        /// the scan delay, come from FcMaxMinValue.
        /// </summary>
        private void SetScanRangeValue()
        {
            colScanStartV.MaxValue = FcMaxMinValue.fMaxVoltage;
            colScanStartV.MinValue = FcMaxMinValue.fMinVoltage;

            colScanStopV.MaxValue = FcMaxMinValue.fMaxVoltage;
            colScanStopV.MinValue = FcMaxMinValue.fMinVoltage;

            // The step bounds are fixed constants. Start, stop and delay come from the device
            // limits.
            colScanStepV.MaxValue = 300;
            colScanStepV.MinValue = 0.01;

            colScanStartF.MaxValue = FcMaxMinValue.fMaxFrequency;
            colScanStartF.MinValue = FcMaxMinValue.fMinFrequency;

            colScanStopF.MaxValue = FcMaxMinValue.fMaxFrequency;
            colScanStopF.MinValue = FcMaxMinValue.fMinFrequency;

            // The frequency step also uses fixed bounds, 0 to 5000.
            colScanStepF.MaxValue = 5000;
            colScanStepF.MinValue = 0;

            colScanDelay.MaxValue = FcMaxMinValue.fMaxScanDelay;
            colScanDelay.MinValue = FcMaxMinValue.fMinScanDelay;
        }
        /// <summary>
        /// Sets the frequency and amplitude bounds for the single-phase list and its frequency
        /// editor. Each three-phase amplitude column gets the limits of its own phase from
        /// FcMaxMinValue.
        /// </summary>
        private void SetListRangeValue()
        {
            colListFreq.MaxValue = FcMaxMinValue.fMaxFrequency;
            colListFreq.MinValue = FcMaxMinValue.fMinFrequency;

            colListAM.MaxValue = FcMaxMinValue.fMaxVoltage;
            colListAM.MinValue = FcMaxMinValue.fMinVoltage;

            edtListFrequency.ValueMax = FcMaxMinValue.fMaxFrequency;
            edtListFrequency.ValueMin = FcMaxMinValue.fMinFrequency;

            col3PhaseListAAM.MaxValue = FcMaxMinValue.fMaxAPhaseVoltage;
            col3PhaseListAAM.MinValue = FcMaxMinValue.fMinAPhaseVoltage;

            col3PhaseListBAM.MaxValue = FcMaxMinValue.fMaxBPhaseVoltage;
            col3PhaseListBAM.MinValue = FcMaxMinValue.fMinBPhaseVoltage;

            col3PhaseListCAM.MaxValue = FcMaxMinValue.fMaxCPhaseVoltage;
            col3PhaseListCAM.MinValue = FcMaxMinValue.fMinCPhaseVoltage;
        }
        //设置最大与最小电压、电流频率值
        private void SetMaxMinRange()
        {
            // The scan and list bounds are independent, so the order of these two calls does not
            // change the result.
            SetScanRangeValue();
            SetListRangeValue();
        }
        /// <summary>
        /// Switches the form between parallel and three-phase layouts. Parallel mode hides the
        /// vector panel, the B and C phase meter cells, the three-phase list tab and the ABC wave
        /// panel. It shows the parallel list tab and clears GlobalVariable.g_bReadVector. Passing
        /// false reverses every one of these settings.
        /// </summary>
        private void SetParallelForm(bool bParal)
        {
            if (bParal)
            {
                panVector.Visible = false;
                foreach (CustomControl.ctlMeterCell pCell in FlBPhaseMeterCellList)
                {
                    pCell.Visible = false;
                }

                foreach (CustomControl.ctlMeterCell pCell in FlCPhaseMeterCellList)
                {
                    pCell.Visible = false;
                }

                GlobalVariable.g_bReadVector = false;
                tab3PhaseList.Visible = false;
                tabParallelList.Visible = true;
                panWaveABCPhase.Visible = false;
            }
            else
            {
                panVector.Visible = true;
                foreach (CustomControl.ctlMeterCell pCell in FlBPhaseMeterCellList)
                {
                    pCell.Visible = true;
                }

                foreach (CustomControl.ctlMeterCell pCell in FlCPhaseMeterCellList)
                {
                    pCell.Visible = true;
                }

                GlobalVariable.g_bReadVector = true;
                tab3PhaseList.Visible = true;
                tabParallelList.Visible = false;
                panWaveABCPhase.Visible = true;
            }
            // Harmonic order and phase selection are enabled only in three-phase mode.
            grpHarmonicOrder.Enabled = !bParal;
            grpSelectPhase.Enabled = !bParal;



        }
        /// <summary>
        /// Fills cbxFileName with the list file names stored on the device. It first asks for the
        /// count, then asks for each name by index from 0 to count-1.
        /// </summary>
        private void ReadListFileListName()
        {
            string strReadBuffer = "";
            Byte[] bResponse = new Byte[255];
            UInt32 iRet = 0;
            int iFileNumber = 0;

            Array.Clear(bResponse, 0, bResponse.Length);
            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECAll:NUM?", bResponse);
            if (iRet == 1)
            {
                strReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                strReadBuffer = strReadBuffer.Trim('\0').Trim().ToLower();
                // If the count query fails, iFileNumber stays 0. The combo box is then cleared and
                // left empty. A reply that is not an integer throws out of this method, because it
                // has no try/catch.
                iFileNumber = Convert.ToInt32(strReadBuffer);

            }
            else
            {
                IsQueryCommandOK();
            }
            cbxFileName.Items.Clear();
            for (int i = 0; i < iFileNumber; i++)
            {
                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECAll:NAME? " + i.ToString(), bResponse);
                if (iRet == 1)
                {
                    strReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    strReadBuffer = strReadBuffer.Trim('\0').Trim().ToLower();
                    // Empty names are skipped, so a combo box position can differ from the device
                    // index used to fetch that name. Names are stored lower-cased.
                    if (!strReadBuffer.Equals(""))
                    {
                        cbxFileName.Items.Add(strReadBuffer);
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            // The first name is selected only when at least one was read.
            if (cbxFileName.Items.Count != 0)
            {
                cbxFileName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds grdThdWave with one row for each harmonic order from 2 to 50 (49 queries). Each
        /// row holds the order and the first two comma-separated numbers from the device's reply.
        /// </summary>
        private void ReadThdWaveListData()
        {
            string strReadBuffer = "";
            Byte[] bResponse = new Byte[255];
            UInt32 iRet = 0;

            grdThdWave.Rows.Clear();
            // Each pass sleeps 20 ms, so the loop blocks for at least about a second in total,
            // plus the time spent on the queries.
            for (int i = 2; i <= 50; i++)
            {
                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "NORM:THD:ORD:DATA? A," + i.ToString(), bResponse);
                if (iRet == 1)
                {
                    strReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    strReadBuffer = strReadBuffer.Trim('\0').Trim().ToLower();
                    // The row is added before the fields are parsed. A reply with fewer than two
                    // fields, or a field that is not a number, throws out of the method and leaves
                    // a partly filled row behind.
                    string[] sData = strReadBuffer.Split(',');
                    int iIndex = grdThdWave.Rows.Add();
                    grdThdWave.Rows[iIndex].Cells[0].Value = i;
                    sData[0] = sData[0].Replace(".", FsDecimalPoint);
                    sData[1] = sData[1].Replace(".", FsDecimalPoint);
                    grdThdWave.Rows[iIndex].Cells[1].Value = Convert.ToDouble(sData[0]);
                    grdThdWave.Rows[iIndex].Cells[2].Value = Convert.ToDouble(sData[1]);
                }
                else
                {
                    IsQueryCommandOK();
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Reads the user-defined wave file names into cbxSelfDefineWaveFileName and the wave
        /// columns of the single- and three-phase lists, then resets grdSelfDefineWave to 1024
        /// zeroed rows and sorts it. Only the combo box is cleared here. The grid columns keep
        /// their items, and names are added only when they are not already present.
        /// </summary>
        private void ReadSelfDefineWaveFileListName()
        {
            string strReadBuffer = "";
            Byte[] bResponse = new Byte[255];
            UInt32 iRet = 0;
            int iFileNumber = 0;
            cbxSelfDefineWaveFileName.Items.Clear();

            Array.Clear(bResponse, 0, bResponse.Length);
            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SELF:RECAll:NUM?", bResponse);
            if (iRet == 1)
            {
                strReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                strReadBuffer = strReadBuffer.Trim('\0').Trim().ToLower();
                iFileNumber = Convert.ToInt32(strReadBuffer);

            }
            else
            {
                IsQueryCommandOK();
            }

            // Names are fetched by index from 0 to the reported count minus 1. If the count query
            // fails, no names are added, but the combo box has already been cleared above.
            for (int i = 0; i < iFileNumber; i++)
            {
                Array.Clear(bResponse, 0, bResponse.Length);
                iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SELF:RECAll:NAME? " + i.ToString(), bResponse);
                if (iRet == 1)
                {
                    strReadBuffer = System.Text.Encoding.Default.GetString(bResponse, 0, 255);
                    strReadBuffer = strReadBuffer.Trim('\0').Trim().ToLower();
                    if (!strReadBuffer.Equals(""))
                    {
                        if (cbxSelfDefineWaveFileName.Items.IndexOf(strReadBuffer) < 0)
                        {
                            cbxSelfDefineWaveFileName.Items.Add(strReadBuffer);
                        }

                        // Membership is checked only in colListWave. The three phase columns get
                        // the name in the same step, so all four columns stay in step only while
                        // this is the only code that adds to them.
                        if (colListWave.Items.IndexOf(strReadBuffer) < 0)
                        {
                            colListWave.Items.Add(strReadBuffer);

                            col3PhaseListAWave.Items.Add(strReadBuffer);

                            col3PhaseListBWave.Items.Add(strReadBuffer);

                            col3PhaseListCWave.Items.Add(strReadBuffer);
                        }
                    }
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            if (cbxSelfDefineWaveFileName.Items.Count != 0)
            {
                cbxSelfDefineWaveFileName.SelectedIndex = 0;
            }

            grdSelfDefineWave.Rows.Clear();
            // The grid is rebuilt with 1024 rows, and column 1 of each row is set to 0 before
            // SortSelfDefineWaveList runs.
            for (int i = 0; i < 1024; i++)
            {
                int index = grdSelfDefineWave.Rows.Add();
                grdSelfDefineWave.Rows[index].Cells[1].Value = 0;
            }
            SortSelfDefineWaveList();
        }
        /// <summary>
        /// Sets the harmonic grid headers from the FlanguageList lookups. The unit is added in
        /// brackets to the three amplitude headers only, and the same unit is passed to
        /// ctlHarmonicTHD. For example, with sUnit "V", the A-phase amplitude header becomes the
        /// text for "UA" followed by "(V)".
        /// </summary>
        private void SetHarmonicListTitle(string sUnit)
        {
            colUa.HeaderText = FlanguageList["UA"] + "(" + sUnit + ")";
            colPA.HeaderText = FlanguageList["PhaseA"];
            colUb.HeaderText = FlanguageList["UB"] + "(" + sUnit + ")";
            colPB.HeaderText = FlanguageList["PhaseB"];
            colUc.HeaderText = FlanguageList["UC"] + "(" + sUnit + ")";
            colPC.HeaderText = FlanguageList["PhaseC"];
            ctlHarmonicTHD.Units = sUnit;

        }
        #endregion
    }
}
