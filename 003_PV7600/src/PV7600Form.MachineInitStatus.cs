/*
 * Reads the power source's present settings back from the device at start-up and mirrors them into
 * the form's switches, combo boxes, panels and tabs, and into the limit and set-value fields of
 * FcMaxMinValue and FcConfigParamter. GetMachineInitStatus sends a fixed sequence of text queries
 * through IteVirtualLayerClass, each filling one shared reply buffer that is decoded as text and
 * matched or parsed. The device-type query has to come early, because it sets
 * switchParallelOr3Phase.Value and FsOperationPhase, and these pick the channel argument of most
 * later queries. A first try block reads the settings, then several helper reads run, then a
 * second try block chooses the tab from the source and measure modes. SetMaxMinRange runs last,
 * with FbFirstRun cleared.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CustomControl;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
            /// <summary>
        /// 获取电源当前的状态。
        /// </summary>
        /// <returns>
        /// 成功返回true，否则返回false。
        /// </returns>
        private bool GetMachineInitStatus()
        {
            // FbFirstRun stays true through every query below and is cleared on both exits (the
            // early return and the end), so it brackets the whole initial read-back.
            FbFirstRun = true;

            // sTemp holds each reply as text; it is overwritten by every query.
            String sTemp = "";//临时变量
            // sCommand is filled before each read whose text depends on the phase setup or carries
            // a fixed argument list; queries with a constant text pass their string literal
            // directly instead.
            String sCommand = "";//命令变量
            // One 255-byte reply buffer is reused for every query. It is cleared before each call
            // so that a shorter reply is not followed by bytes left over from an earlier, longer
            // one; the trailing zeros are then trimmed off.
            byte[] byRead = new byte[255];

            // Every query from here to the voltage-limit choice shares this one try. The first
            // exception of any kind, such as a format error from Convert, skips all remaining
            // queries in the block and is discarded by the empty catch below, and execution
            // resumes at ReadHarmonicParamter.
            try
            {
                #region Read Output Status 读取当前输出状态

                // Clearing all 255 bytes means the unused tail of a reply decodes as zero
                // characters, which Trim('\0') then strips from both ends.
                Array.Clear(byRead, 0, byRead.Length);
                // Each query follows the same rule: a return value of 1 means the reply is in
                // byRead. Any other value goes to IsQueryCommandOK, whose result is ignored, so
                // the read continues with the next query.
                if (IteVirtualLayerClass.ItePow_GetOutputState(
                    this.FiHardwareAddr, byRead) == 1)
                {
                    // Only the exact reply "1" turns the output switch on; any other text,
                    // including an empty reply, turns it off.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    this.switchOutputOnOff.Active = sTemp == "1";

                }
                else
                {
                    // A failed output-state read leaves switchOutputOnOff as it was, because the
                    // switch is assigned only in the success branch.
                    this.IsQueryCommandOK();
                }
                #endregion


                #region Read Output Number 读取当前电源组合是否可并机输出
                Array.Clear(byRead, 0, byRead.Length);
                // The count reply is trimmed of zeros and white space, so a reply such as " 3"
                // plus a line break ends up as "3". Lower-casing does not change digits, but a
                // reply with a decimal point such as "3.0" still makes Convert.ToInt32 throw.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "SYST:DEV:NUM?", byRead) == 1)
                {
                    // The reply must be a plain integer. Convert.ToInt32 throws on anything else,
                    // and that throw ends the whole first block.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The device count modulo 3 decides whether the parallel/three-phase switch
                    // can be used. For example, 3 or 6 units give 0 and enable it, while 4 units
                    // give 1 and disable it.
                    int iOperationPhase = Convert.ToInt32(sTemp) % 3;
                    // Only Enabled is set here. The switch's Value is set by the type query that
                    // follows, so with 4 units the Value is still updated even though the user
                    // cannot toggle it.
                    this.switchParallelOr3Phase.Enabled = iOperationPhase == 0;
                }
                else
                {
                    // When the count cannot be read, switchParallelOr3Phase.Enabled keeps whatever
                    // state it had before this call.
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Dev Type 读取是否为三相电源
                Array.Clear(byRead, 0, byRead.Length);
                // g_bReadVector is reset before the type query, so it stays false if the query
                // fails or the type is not "threephase".
                GlobalVariable.g_bReadVector = false;
                // The type reply is compared exactly after trimming and lower-casing, so
                // "ThreePhase" and "THREEPHASE" both match. Any other type string, including an
                // empty reply, takes the single-phase branch.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "DEV:TYPE?", byRead) == 1)
                {
                    // Trim() after Trim('\0') removes any spaces or line breaks around the reply
                    // before it is compared.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // switchParallelOr3Phase.Value is false for a three-phase unit and true
                    // otherwise. Every later query picks its channel argument from this value
                    // ("a"/PARA when true, "all"/THRE when false). If this query fails, the value
                    // and FsOperationPhase keep whatever they held before.
                    if (sTemp.Equals("threephase"))
                    {
                        // g_bReadVector lives in GlobalVariable and not on the form, so this
                        // result is visible beyond this method once it is set here.
                        GlobalVariable.g_bReadVector = true;
                        this.switchParallelOr3Phase.Value = false;
                        // The three-phase branch shows the A/B/C wave panel but does not touch
                        // panVector, switchBalance or the balance labels, so they keep their
                        // earlier visibility. The single-phase branch hides them explicitly.
                        this.panWaveABCPhase.Visible = true;
                        // FsOperationPhase is appended to several later queries, so it must be set
                        // before them.
                        this.FsOperationPhase = "ALL";
                        // After either branch exactly one list tab is visible: tab3PhaseList here,
                        // tabParallelList in the other branch.
                        this.tab3PhaseList.Visible = true;
                        this.tabParallelList.Visible = false;
                        // Output mode selection is locked in three-phase mode.
                        this.cbxOutputMode.Enabled = false;
                        // grpSelectPhase is enabled only in this branch and disabled in the other,
                        // so phase selection is offered only for a three-phase unit.
                        this.grpSelectPhase.Enabled = true;
                    }
                    else
                    {
                        // This branch does not assign cbxOutputMode.Enabled, so if a three-phase
                        // result locked the combo earlier, it stays locked here.
                        this.switchParallelOr3Phase.Value = true;
                        this.panVector.Visible = false;
                        this.panWaveABCPhase.Visible = false;
                        // "A" here and "ALL" above are appended after a space to NORM:MODE?,
                        // RELA:MODE?, LOOP?, Rang? and NORM:WAVE?, giving for example "NORM:MODE?
                        // A". They are also followed by ",max" or ",min" in the DC limit queries.
                        this.FsOperationPhase = "A";
                        this.tab3PhaseList.Visible = false;
                        this.tabParallelList.Visible = true;
                        this.switchBalance.Visible = false;
                        this.lblBalance.Visible = false;
                        this.lblUnBalance.Visible = false;
                        this.grpSelectPhase.Enabled = false;
                    }
                    // The layout is applied here from the freshly set switch value. FbFirstRun is
                    // then set again so the flag is still true for the rest of the reads.
                    SetParallelForm(this.switchParallelOr3Phase.Value);
                    FbFirstRun = true;
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion


                #region Read Mode flag  输出波形是 AC AC+DC DC模式
                Array.Clear(byRead, 0, byRead.Length);
                // The reply is upper-cased before matching. An unrecognised reply leaves the
                // current SelectedIndex unchanged.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "NORM:MODE? " + this.FsOperationPhase, byRead) == 1)
                {
                    // This reply is upper-cased, unlike most text replies in this method, which
                    // are lower-cased. Each comparison below is written in the matching case.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToUpper();
                    // Matching is exact, so only the reply "ACDC" selects index 2. A reply written
                    // as "ac+dc" upper-cases to "AC+DC" and matches nothing.
                    if (sTemp.Equals("AC"))
                    {
                        // Index order: 0 is AC, 1 is DC, 2 is AC+DC. The voltage-limit choice at
                        // the end of the method relies on index 1 meaning DC.
                        this.cbxOutputMode.SelectedIndex = 0;
                    }
                    else if (sTemp.Equals("DC"))
                    {
                        this.cbxOutputMode.SelectedIndex = 1;
                    }
                    else if (sTemp.Equals("ACDC"))
                    {
                        this.cbxOutputMode.SelectedIndex = 2;
                    }
                }
                else
                {
                    // On a failed read SelectedIndex keeps its earlier value, and that value still
                    // drives the DC-or-AC voltage-limit choice at the end of the block.
                    this.IsQueryCommandOK();
                }
                #endregion



                #region Read Relay Mode 读取当前继电器状态

                Array.Clear(byRead, 0, byRead.Length);
                // The relay query follows the device type through FsOperationPhase, for example
                // "RELA:MODE? ALL" for a three-phase unit.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "RELA:MODE? " + this.FsOperationPhase, byRead) == 1)
                {
                    // Because the reply is lower-cased, "OPEN" also activates the switch, while
                    // "close" or any other text clears it.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The relay switch is active only for the exact reply "open".
                    this.switchRelayOpenClose.Active = sTemp.Equals("open");
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion




                #region Read SPEED  当前电源是处于高速输出模式 还是低速输出模式

                Array.Clear(byRead, 0, byRead.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "LOOP? " + this.FsOperationPhase, byRead) == 1)
                {
                    // Lower-casing lets "FAST" match as well. Every successful read assigns the
                    // switch one way or the other.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The speed switch is active only for "fast"; any other reply means low speed.
                    this.switchSpeedHighLow.Active = sTemp.Equals("fast");
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion




                #region Read Range  读取当前电源输出量程
                Array.Clear(byRead, 0, byRead.Length);
                // Position mapping: 0 is low, 1 is high, 2 is auto. An unknown reply leaves the
                // position unchanged.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "Rang? " + this.FsOperationPhase, byRead) == 1)
                {
                    // After lower-casing, "AUTO", "High" and "LOW" are all recognised by the
                    // comparisons below.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The three checks exclude each other, so at most one Position assignment
                    // happens for each reply.
                    if (sTemp.Equals("auto"))
                    {
                        this.switchRangeAutoHigh.Position = 2;
                    }
                    else if (sTemp.Equals("high"))
                    {
                        this.switchRangeAutoHigh.Position = 1;
                    }
                    else if (sTemp.Equals("low"))
                    {
                        this.switchRangeAutoHigh.Position = 0;
                    }
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion


                #region Read Peak Hold
                Array.Clear(byRead, 0, byRead.Length);
                // Peak hold is always queried on phase A, whatever FsOperationPhase is.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "METE:PEAK:HOLD? A", byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // "1" turns peak hold on, and every other reply, including "0" or an empty
                    // one, turns it off. Unlike the range switch, this switch is always assigned
                    // on a successful read.
                    if (sTemp.Equals("1"))
                    {
                        this.switchPeakHold.Active = true;

                    }
                    else
                    {
                        this.switchPeakHold.Active = false;
                    }
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion


                #region Read Surge Trap Mode 

                Array.Clear(byRead, 0, byRead.Length);
                // SURG:TRIG? takes no channel, so the same query is sent in parallel and in
                // three-phase setups.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "SURG:TRIG?", byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The surge trigger switch is active only for the reply "1".
                    this.switchSurgetrapTriger.Active = sTemp.Equals("1");

                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion


                #region Read Balance Status 读取相位±30°同步状态
                Array.Clear(byRead, 0, byRead.Length);
                // NORM:SYNC? is read in both setups, even though switchBalance is hidden for a
                // single-phase unit. Only Active is changed here, not Visible.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, "NORM:SYNC?", byRead) == 1)
                {

                    // Lower-casing lets "ENABLE" match. "disable" or any other reply turns the
                    // switch off.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The ±30° sync switch is active only for the reply "enable".
                    this.switchBalance.Active = sTemp.Equals("enable");
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Wave Phase  读取波形显示的相位

                Array.Clear(byRead, 0, byRead.Length);                // 清空BYTE数组

                // WAVE:PHAS? takes no channel. Its reply decides which of the four wave radio
                // buttons is checked.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "WAVE:PHAS?", byRead) == 1)
                {
                    // The single letters are compared after lower-casing, so a reply of "A"
                    // selects phase A.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // FiScopeCurveType follows the radio button: 0, 1 and 2 for phases A, B and C,
                    // and 3 for all phases.
                    if (sTemp.Equals("a"))
                    {
                        // Setting Checked on a WinForms radio button unchecks its siblings in the
                        // same container, so only the matched button is set in each branch.
                        this.rdbWaveAPhase.Checked = true;
                        this.FiScopeCurveType = 0;
                    }
                    else if (sTemp.Equals("b"))
                    {
                        this.rdbWaveBPhase.Checked = true;
                        this.FiScopeCurveType = 1;
                    }
                    else if (sTemp.Equals("c"))
                    {
                        this.rdbWaveCPhase.Checked = true;
                        this.FiScopeCurveType = 2;
                    }
                    else
                    {
                        // Any reply other than a, b or c, including an empty one, falls back to
                        // showing all phases.
                        this.rdbWaveAll.Checked = true;
                        this.FiScopeCurveType = 3;
                    }
                }
                else
                {
                    // On a failed read both the radio selection and FiScopeCurveType keep their
                    // previous values.
                    this.IsQueryCommandOK();
                }
                #endregion


                #region Read Out Wave Type 读取当前输出波形
                Array.Clear(byRead, 0, byRead.Length);
                // This query is sent with FsOperationPhase like the mode query, for example
                // "NORM:WAVE? ALL" for a three-phase unit.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "NORM:WAVE? " + this.FsOperationPhase, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The reply is used directly as the combo index. A non-numeric reply, or one
                    // beyond the item count, throws and ends the first block.
                    this.cbxOutputWave.SelectedIndex = Convert.ToInt32(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read AC Voltage Limit
                Array.Clear(byRead, 0, byRead.Length);
                // These generic AC limits always come from phase A. They feed fMaxVoltage and
                // fMinVoltage at the end of the method when the output mode is not DC.
                sCommand = "NORM:VOLT:AC:LIM? a,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    // If this read fails, fMaxACVoltage keeps its earlier value, and that value
                    // still reaches fMaxVoltage at the end when the mode is not DC.
                    this.FcMaxMinValue.fMaxACVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC:LIM? a,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    // The same applies to fMinACVoltage, which becomes fMinVoltage for AC and
                    // AC+DC modes.
                    this.FcMaxMinValue.fMinACVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                // The present AC set value is read after its two limits. This method does not
                // compare fSetACVoltage with them.
                sCommand = "NORM:VOLT:AC? a";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetACVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Frequency Limit

                Array.Clear(byRead, 0, byRead.Length);


                // True (not three-phase) queries channel a; false queries all phases together.
                if (this.switchParallelOr3Phase.Value)
                {
                    // Unlike the mode queries, which use FsOperationPhase ("A" or "ALL"), the
                    // frequency and phase queries write the channel in lower case, chosen here
                    // from the switch value. Both follow the same device-type result.
                    sCommand = "NORM:FREQ:LIM? a,max";
                }
                else
                {
                    sCommand = "NORM:FREQ:LIM? all,max";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMaxFrequency = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "NORM:FREQ:LIM? a,min";
                }
                else
                {
                    sCommand = "NORM:FREQ:LIM? all,min";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMinFrequency = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    // This query uses the longer keyword form "NORMal" where the others use
                    // "NORM". The text is sent as written.
                    sCommand = "NORMal:FREQ? a";
                }
                else
                {
                    sCommand = "NORMal:FREQ? all";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                      this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetFrequency = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Phase Limit

                Array.Clear(byRead, 0, byRead.Length);

                if (this.switchParallelOr3Phase.Value)
                {
                    // The start-phase limits fill fMaxPhase and fMinPhase, and the start-phase set
                    // value fills fSetPhase. The stop phase further down has only a set value and
                    // no limits.
                    sCommand = "NORM:PHAS:STAR:LIM? a,max";
                }
                else
                {
                    sCommand = "NORM:PHAS:STAR:LIM? all,max";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMaxPhase = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "NORM:PHAS:STAR:LIM? a,min";
                }
                else
                {
                    sCommand = "NORM:PHAS:STAR:LIM? all,min";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMinPhase = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "NORM:PHAS:STAR? a";
                }
                else
                {
                    sCommand = "NORM:PHAS:STAR? all";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                      this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetPhase = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                // The stop-phase command is chosen before the buffer is cleared. The order does
                // not matter here because the buffer is only written by the read call.
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "NORM:PHAS:STOP? a";
                }
                else
                {
                    sCommand = "NORM:PHAS:STOP? all";
                }
                Array.Clear(byRead, 0, byRead.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                      this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetEndPhase = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read DC Voltage Limit
                // DC limits are read only when the switch is true. In three-phase mode,
                // fMaxDCVoltage, fMinDCVoltage and fSetDCVoltage keep their previous values.
                if (this.switchParallelOr3Phase.Value)
                {
                    Array.Clear(byRead, 0, byRead.Length);
                    // When the type query succeeded, FsOperationPhase is "A" in this branch, so
                    // the command reads "NORM:VOLT:DC:LIM? A,max".
                    sCommand = "NORM:VOLT:DC:LIM? " + this.FsOperationPhase + ",max";
                    if (IteVirtualLayerClass.IteDC_ReadCmd(
                         this.FiHardwareAddr, sCommand, byRead) == 1)
                    {
                        sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                        sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                        this.FcMaxMinValue.fMaxDCVoltage = Convert.ToDouble(sTemp);
                    }
                    else
                    {
                        this.IsQueryCommandOK();
                    }

                    Array.Clear(byRead, 0, byRead.Length);
                    sCommand = "NORM:VOLT:DC:LIM? " + this.FsOperationPhase + ",min";
                    if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                    {
                        sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                        sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                        this.FcMaxMinValue.fMinDCVoltage = Convert.ToDouble(sTemp);
                    }
                    else
                    {
                        this.IsQueryCommandOK();
                    }

                    Array.Clear(byRead, 0, byRead.Length);
                    sCommand = "NORM:VOLT:DC? " + this.FsOperationPhase;
                    if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                    {
                        sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                        sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                        this.FcMaxMinValue.fSetDCVoltage = Convert.ToDouble(sTemp);
                    }
                    else
                    {
                        this.IsQueryCommandOK();
                    }
                }
                #endregion


                #region Read Phase Diff

                Array.Clear(byRead, 0, byRead.Length);
                // C is read before B. Each reply goes into its own field, so the order does not
                // change the result.
                sCommand = "NORM:PHAS:DIFF? C";
                // The two phase differences are read in both setups, not only for a three-phase
                // unit, and neither query takes a channel choice.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                     this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetCToAPhase = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:PHAS:DIFF? B";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetBToAPhase = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read AC Voltage Limit

                // These send the same phase A queries as the earlier AC voltage region, but store
                // the results in the per-phase A fields; B and C follow.
                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC:LIM? a,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMaxAPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC:LIM? a,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMinAPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC? a";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetAPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }


                Array.Clear(byRead, 0, byRead.Length);
                // The letters B and C are sent in upper case here, while A above is lower case.
                // Each letter is fixed and does not depend on the device type, so all three phases
                // are read even for a single-phase unit.
                sCommand = "NORM:VOLT:AC:LIM? B,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMaxBPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC:LIM? B,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMinBPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC? B";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetBPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }


                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC:LIM? C,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMaxCPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC:LIM? C,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMinCPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                sCommand = "NORM:VOLT:AC? C";
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fSetCPhaseVoltage = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Trig Mode   //读触发模式 0：KEY模式 1：SOFT模式 2：BUS模式 3：EXTERNAL模式
                Array.Clear(byRead, 0, byRead.Length);
                // Trigger source mapping: key is 0, soft is 1, bus is 2, external is 3. An unknown
                // reply leaves iTrigSource unchanged.
                if (IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr, "SYST:TRIG:SOUR?", byRead) == 1)
                {
                    // Matching is exact after lower-casing, so an abbreviated reply such as "ext"
                    // matches none of the four sources.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    if (sTemp.Equals("key"))
                    {
                        this.FcConfigParamter.iTrigSource = 0;
                    }
                    else if (sTemp.Equals("soft"))
                    {
                        this.FcConfigParamter.iTrigSource = 1;
                    }
                    else if (sTemp.Equals("bus"))
                    {
                        this.FcConfigParamter.iTrigSource = 2;
                    }
                    else if (sTemp.Equals("external"))
                    {
                        this.FcConfigParamter.iTrigSource = 3;
                    }
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read External Control 外部控制开启状态
                Array.Clear(byRead, 0, byRead.Length);
                // External control is read for phase A only. It is treated as on only for the
                // reply "on".
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "EXTS:FUNC? A", byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    this.FcConfigParamter.bExtCtrl = sTemp.Equals("on");
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Max Current and Min Current
                Array.Clear(byRead, 0, byRead.Length);
                // RMS and peak protection queries target PARA when the switch is true and THRE
                // when it is false. Both members of each pair follow the same rule.
                if (this.switchParallelOr3Phase.Value)
                {
                    // PARA and THRE are the fixed channel words of the protection queries.
                    // FsOperationPhase is not used for them.
                    sCommand = "PROT:RMS:MAX? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                      this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    // The protection values go into FcConfigParamter, next to the trigger source
                    // and the external-control flag read above, and not into FcMaxMinValue.
                    this.FcConfigParamter.fCurrentRmsMaxA = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:RMS:MIN? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentRmsMinA = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Get Rms Setted Value
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:RMS:CURR? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:CURR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    // fCurrentRmsA holds the RMS protection current that is set now, read after
                    // its minimum and maximum.
                    this.FcConfigParamter.fCurrentRmsA = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Get Rms Control Mode
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:RMS:CTR? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:CTR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    // Upper-casing means "imme" and "Time" are recognised as well.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToUpper();

                    // Control mode: IMME is 0 and TIME is 1. Any other reply leaves the stored
                    // mode unchanged. The peak control mode below uses the same mapping.
                    if (sTemp.Equals("IMME"))
                    {
                        this.FcConfigParamter.iCurrentRmsMode = 0;
                    }
                    else if (sTemp.Equals("TIME"))
                    {
                        this.FcConfigParamter.iCurrentRmsMode = 1;
                    }

                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Get Rms Over Time Limit
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:RMS:TIME:MAX? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:TIME:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    // The RMS time limits and set time fill fCurrentRmsMaxTime, fCurrentRmsMinTime
                    // and fCurrentRmsTime, in the same max, min, set order as the current values
                    // above.
                    this.FcConfigParamter.fCurrentRmsMaxTime = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:RMS:TIME:MIN? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:TIME:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentRmsMinTime = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                #endregion


                #region Get Rms Setted Time Value
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:RMS:TIME? PARA";
                }
                else
                {
                    sCommand = "PROT:RMS:TIME? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentRmsTime = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Read Max Current and Min Current
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    // The peak group repeats the RMS group's six queries in the same order, with
                    // PEAK in place of RMS, and fills the Peak fields of FcConfigParamter.
                    sCommand = "PROT:PEAK:MAX? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                      this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentPeakMaxA = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:PEAK:MIN? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentPeakMinA = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Get Peak Setted Value
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:PEAK:CURR? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:CURR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentPeakA = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Get Peak Control Mode
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:PEAK:CTR? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:CTR? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToUpper();

                    if (sTemp.Equals("IMME"))
                    {
                        this.FcConfigParamter.iCurrentPeakMode = 0;
                    }
                    else if (sTemp.Equals("TIME"))
                    {
                        this.FcConfigParamter.iCurrentPeakMode = 1;
                    }
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Get Peak Over Time Limit
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:PEAK:TIME:MAX? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:TIME:MAX? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                        this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentPeakMaxTime = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:PEAK:TIME:MIN? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:TIME:MIN? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentPeakMinTime = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                #endregion


                #region Get Peak Setted Time Value
                Array.Clear(byRead, 0, byRead.Length);
                if (this.switchParallelOr3Phase.Value)
                {
                    sCommand = "PROT:PEAK:TIME? PARA";
                }
                else
                {
                    sCommand = "PROT:PEAK:TIME? THRE";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, sCommand, byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcConfigParamter.fCurrentPeakTime = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                #region Sacn Max and Min Delay Value
                Array.Clear(byRead, 0, byRead.Length);
                // The scan delay limits do not depend on the phase setup and are always queried
                // without a channel.
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                    this.FiHardwareAddr, "STEP:TIME:MAX?", byRead) == 1)
                {
                    // The step delay limits go into FcMaxMinValue next to the voltage, frequency
                    // and phase limits.
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMaxScanDelay = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }

                Array.Clear(byRead, 0, byRead.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(
                   this.FiHardwareAddr, "STEP:TIME:MIN?", byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0');
                    sTemp = sTemp.Replace(".", this.FsDecimalPoint);
                    this.FcMaxMinValue.fMinScanDelay = Convert.ToDouble(sTemp);
                }
                else
                {
                    this.IsQueryCommandOK();
                }
                #endregion

                // Only DC mode (index 1) uses the DC limits; AC and AC+DC both use the AC limits.
                // This step is skipped if anything in the block above threw.
                if (this.cbxOutputMode.SelectedIndex == 1)
                {
                    // For example, with DC selected and a DC maximum of 300 read earlier,
                    // fMaxVoltage becomes 300. In three-phase mode the DC fields were not read in
                    // this pass, so they keep their older values.
                    this.FcMaxMinValue.fMaxVoltage = this.FcMaxMinValue.fMaxDCVoltage;
                    this.FcMaxMinValue.fMinVoltage = this.FcMaxMinValue.fMinDCVoltage;
                }
                else
                {
                    // Index 0 (AC), index 2 (AC+DC) and -1 (no selection) all take this branch.
                    this.FcMaxMinValue.fMaxVoltage = this.FcMaxMinValue.fMaxACVoltage;
                    this.FcMaxMinValue.fMinVoltage = this.FcMaxMinValue.fMinACVoltage;
                }
            }
            catch (System.Exception)
            { }

            // The reads from here on run even after a failure in the first block.
            ReadHarmonicParamter();
            // This is the only failure return. It clears FbFirstRun and skips the source-mode
            // switch and SetMaxMinRange.
            if (!ReadWaveInitValue())
            {
                FbFirstRun = false;
                return false;
            }
            // These four reads run only after ReadWaveInitValue succeeds, in the order written.
            // Any value they return is not used here.
            this.ReadSurgeTrap();
            this.ReadListFileListName();
            this.ReadThdWaveListData();
            this.ReadSelfDefineWaveFileListName();
            // This second try is separate from the first, so a failure in the first block does not
            // stop the tab selection. Its catch also discards every exception.
            try
            {
                // The buffer is cleared again because it still holds the last reply of the first
                // block. The helper reads above are not given this buffer.
                Array.Clear(byRead, 0, byRead.Length);
                // The source mode decides which tab opens. "setup" keeps the main panel enabled;
                // list, surge and step disable it.
                if (IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr, "SYST:SOUR:MODE?", byRead) == 1)
                {
                    sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                    // The comparisons here use == after trimming and lower-casing. Any other
                    // source mode changes nothing, so the tab, FiSourceType and panel state stay
                    // as they were.
                    if (sTemp == "setup")
                    {
                        // FiSourceType: 0 is setup, 1 is list or surge, 2 is step.
                        this.FiSourceType = 0;
                        // Tab 0 is selected before the measure mode is read, so it stays selected
                        // if SYST:MEAS:MODE? fails or returns an unknown mode.
                        this.tabControlMain.SelectedTabIndex = 0;
                        this.SetMainPanelEnabled(true);            // 当前为输出参数设置面板
                        // The buffer is cleared again before the nested measure-mode query, so the
                        // "setup" reply does not leak into it.
                        Array.Clear(byRead, 0, byRead.Length);

                        if (IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr, "SYST:MEAS:MODE?", byRead) == 1)
                        {
                            sTemp = System.Text.Encoding.Default.GetString(byRead, 0, 255).Trim('\0').Trim().ToLower();
                            // Meter mode is the only measure mode that looks at the output wave
                            // before it chooses a tab.
                            if (sTemp == "meter")
                            {
                                // In meter mode with THDWAVE output, tab 5 is shown without
                                // calling DisplayMeterForm. Otherwise tab 0 is shown and the meter
                                // view is built.
                                if (this.cbxOutputWave.Text.ToUpper().Equals("THDWAVE"))
                                {
                                    // The entry text is compared after upper-casing, so any casing
                                    // of THDWAVE matches. The entry was selected in the first
                                    // block, or keeps its earlier selection if that read failed.
                                    this.tabControlMain.SelectedTabIndex = 5;
                                }
                                else
                                {
                                    this.tabControlMain.SelectedTabIndex = 0;
                                    DisplayMeterForm();
                                }
                            }
                            else if (sTemp == "scope")
                            {
                                this.tabControlMain.SelectedTabIndex = 1;
                                DisplayScopeForm();
                            }
                            else if (sTemp == "harmonic")
                            {
                                // Tab indices follow the measure mode: meter uses 0 or 5, scope 1,
                                // harmonic and vector 2. Among the source modes, list and surge
                                // use 3 and step uses 4.
                                this.tabControlMain.SelectedTabIndex = 2;
                                DisplayHarmonicForm();
                            }
                            else if (sTemp == "vector")
                            {
                                // Vector mode opens the same tab and form as harmonic mode.
                                this.tabControlMain.SelectedTabIndex = 2;
                                DisplayHarmonicForm();
                            }
                        }
                        else
                        {
                            this.IsQueryCommandOK();
                        }
                    }
                    else if (sTemp == "list" || sTemp == "surge")   // 当前为List控制区域
                    {
                        // list and surge share FiSourceType 1 and tab 3. The measure mode is not
                        // read for them.
                        this.FiSourceType = 1;
                        this.tabControlMain.SelectedTabIndex = 3;
                        DisplayListForm();
                        this.SetMainPanelEnabled(false);
                    }
                    else if (sTemp == "step")            // 当前为Step控制区域
                    {
                        // FiSourceType 2 keeps step mode apart from list and surge, although it
                        // shares the scope view with the scope measure mode.
                        this.FiSourceType = 2;
                        this.tabControlMain.SelectedTabIndex = 4;
                        // Step mode shows tab 4 but uses the scope display.
                        DisplayScopeForm();
                        this.SetMainPanelEnabled(false);
                    }
                }
                else
                {
                    // If the source mode cannot be read, the tab, FiSourceType and main-panel
                    // state are left as they were before this call.
                    this.IsQueryCommandOK();
                }
            }
            catch
            {
            }
            // FbFirstRun is cleared before SetMaxMinRange, so that call runs with the flag off,
            // after all limits have been read.
            FbFirstRun = false;
            SetMaxMinRange();

            // True is returned even when individual queries failed or were skipped; only the
            // ReadWaveInitValue failure returns false.
            return true;
        }
  }
}
