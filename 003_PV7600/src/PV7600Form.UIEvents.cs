/*
 * Handles the form's controls by turning each user change into a text command for the instrument
 * at FiHardwareAddr, sent through IteVirtualLayerClass. Most handlers return at once while
 * FbFirstRun is true, a flag the Deactivate handler sets. Every command is bracketed by
 * GlobalVariable.LockSession.WaitOne before it and Set after it. Numbers are turned into text with
 * the current culture and then have FsDecimalPoint replaced by "." before sending. Replies go the
 * other way: they are read into a 255-byte buffer, and "." is swapped back to the local decimal
 * point before parsing. The knob double-click handler resets the selected scope quantity to zero,
 * updates its label and its scope mapping, and reads the value back where a query exists.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using CustomControl;
using AxisAnalogLibrary;
using AxisDigitalLibrary;
using ZedGraph;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        #region UI Event
        /// <summary>
        /// The value is divided by 1000 before sending, so 250 becomes 0.25 and is sent as
        /// "SURG:WID 0.25". On a culture with a comma decimal point, ToString gives "0,25", and the
        /// Replace below turns it into "0.25".
        /// </summary>
        void edtListWidth_OnChange(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            try
            {
                // WaitOne sits inside the try, so the finally calls Set on every way out of the
                // block, including a write that throws.
                GlobalVariable.LockSession.WaitOne();
                
                String sTemp = (edtListWidth.Value / 1000.0).ToString();
                sTemp = sTemp.Replace(this.FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:WID " + sTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        void edtListPercent_OnChange(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            
            try
            {
                GlobalVariable.LockSession.WaitOne();

                // Unlike the width handler, the percentage is sent unscaled; only the decimal
                // point is normalised.
                String sTemp = edtListPercent.Value.ToString();
                sTemp = sTemp.Replace(this.FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:PERC " + sTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// There is no FbFirstRun check here, so a click always sends the download command, and the
        /// write's return value is not examined.
        /// </summary>
        void btnThdWaveDownLoad_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:THD:DOWN A");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Double-click resets the knob to zero and writes 0 to whichever quantity the knob radio
        /// buttons select: voltage base, current base, trigger level or trigger delay. After the
        /// chosen branch, the scope graph is rescaled and redrawn. A failed write returns early and
        /// skips that redraw, while the finally still releases the lock.
        /// </summary>
        private void axiKnobSet_OnDblClick(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (this.FbFirstRun == true)
            {
                return;
            }
            this.axiKnobSet.Position = 0.0;
            double fValue =0.0;
            // sTemp holds "0" here, the text every write below sends; the Replace has nothing to
            // change for zero.
            String sTemp = fValue.ToString();
            sTemp = sTemp.Replace(this.FsDecimalPoint, ".");
            // Reply buffer for the read-back queries; it is cleared before each query, so a
            // shorter reply is not followed by bytes left over from an earlier one.
            byte[] DataValueList = new byte[255];
            String sConvertValue = "";
            Double fActual;
            // Stays 0.0 unless a branch computes it, so a trigger-level double-click with neither
            // trigger source checked passes 0.0 to SetScopTrigLevel.
            Double fScope = 0.0;
            
            //U Base
            if (this.rdbKnobSelectUB.Checked)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // A zero return from IteDC_WriteCmd is treated as failure: the localized error
                    // text is shown and the handler returns, with the finally still calling Set.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "WAVE:VOLT:BASE " + sTemp) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }
                    else
                    {
                        //上方標籤
                        this.FScopeBaseParamter.fV_Base = fValue;
                        sTemp = String.Format("{0:####0.##}V", fValue);
                        if (sTemp.Equals("V")) lblBaseU.Text = "0.00V";
                        else lblBaseU.Text = sTemp; 
                        
                        //換算出Scope的值
                        fActual = fValue;
                        double fuDivisionPoints=GetURValue()*5.0;   //5.0為標準Div數,交流系列應為10.0
                        // The scope value is derived from the value just written, not from the
                        // read-back below, so the scope shows 0 even if the instrument later
                        // reports something else.
                        fScope=this.GetScopeValueFromActualValue(fActual, fuDivisionPoints);
                        this.SetScopeVoltageBaseValue(fScope);
                    }

                    //查詢儀器狀態
                    Array.Clear(DataValueList, 0, DataValueList.Length);
                    // A return of 1 means a reply arrived; any other result is passed to
                    // IsQueryCommandOK instead of updating the label.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr, "WAVE:VOLT:BASE?", DataValueList) == 1)
                    {
                        sConvertValue = System.Text.Encoding.Default.GetString(DataValueList, 0, 255);
                        sConvertValue = sConvertValue.Trim('\0').Trim().ToLower();
                        sConvertValue = sConvertValue.Replace(".", this.FsDecimalPoint);
                        fActual = Convert.ToDouble(sConvertValue);

                        //上方標籤
                        sTemp = String.Format("{0:####0.##}V", fActual);
                        if (sTemp.Equals("V")) lblBaseU.Text = "0.00V";
                        else lblBaseU.Text = sTemp;
                        
                        // The read-back overwrites fV_Base, so the stored base follows what the
                        // instrument reports rather than the requested 0.
                        this.FScopeBaseParamter.fV_Base = fActual;
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (this.rdbKnobSelectAB.Checked)  //I Base
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "WAVE:CURR:BASE " + sTemp) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }
                    else
                    {
                        //上方標籤
                        this.FScopeBaseParamter.fA_Base = fValue;
                        // Magnitudes under 1 are shown in milliamps: 0.25 becomes "250mA" while
                        // 2.5 stays "2.5A"; the requested 0 therefore shows as "0mA".
                        if (Math.Abs(fValue) < 1.0)
                        {
                            sTemp = String.Format("{0:####0.##}mA", fValue * 1000.0);
                            if (sTemp.Equals("mA")) lblBaseA.Text = "0.00mA";
                            else lblBaseA.Text = sTemp;
                        }
                        else
                        {
                            sTemp = String.Format("{0:####0.##}A", fValue);
                            if (sTemp.Equals("A")) lblBaseA.Text = "0.00A";
                            else lblBaseA.Text = sTemp; 
                        }

                        //換算出Scope的值
                        fActual = fValue;
                        
                        double fiDivisionPoints = GetARValue() * 5.0; //5.0為標準Div數,交流系列應為10.0
                        fScope = this.GetScopeValueFromActualValue(fActual, fiDivisionPoints);
                        this.SetScopeCurrentBaseValue(fScope);
                    }
                    
                    //查詢儀器狀態
                    Array.Clear(DataValueList, 0, DataValueList.Length);
                    // This is the same read-back as in the voltage branch; fA_Base is stored
                    // before the label is built, and the mA/A split uses the returned value.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FiHardwareAddr, "WAVE:CURR:BASE?", DataValueList) == 1)
                    {
                        sConvertValue = System.Text.Encoding.Default.GetString(DataValueList, 0, 255);
                        sConvertValue = sConvertValue.Trim('\0').Trim().ToLower();
                        sConvertValue = sConvertValue.Replace(".", this.FsDecimalPoint);
                        fActual = Convert.ToDouble(sConvertValue);
                        this.FScopeBaseParamter.fA_Base = fActual;

                        sTemp = "";
                        if (Math.Abs(fActual) < 1.0)
                        {
                            sTemp = String.Format("{0:####0.##}mA", fActual * 1000.0);
                            if (sTemp.Equals("mA")) lblBaseA.Text = "0.00mA";
                            else lblBaseA.Text = sTemp;
                        }
                        else
                        {
                            sTemp = String.Format("{0:####0.##}A", fActual);
                            if (sTemp.Equals("A")) lblBaseA.Text = "0.00A";
                            else lblBaseA.Text = sTemp; 
                        }
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }  
            //Trig Level
            else if (this.rdbKnobSelectTL.Checked)
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // The trigger source selects the command, the stored field (fV_Trig or
                    // fA_Trig) and the range used for the scope mapping; there is no read-back
                    // query in this branch.
                    if (this.rdbTrigSourceU.Checked)
                    {
                        if (IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "WAVE:TRIG:VOLT " + sTemp) == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        else
                        {
                            //上方標籤
                            this.FScopeBaseParamter.fV_Trig = fValue;
                            // The trigger labels allow three decimals, one more than the base
                            // labels above.
                            lblTrigV.Text = String.Format("{0:#####0.###}V", fValue);
                        }

                        //換算出Scope的值
                        fActual = fValue;
                        
                        double fuDivisionPoints = GetURValue() * 5.0; //5.0為標準Div數,交流系列應為10.0
                        fScope = this.GetScopeValueFromActualValue(fActual, fuDivisionPoints);
                    }
                    else if (this.rdbTrigSourceI.Checked)
                    {
                        if (IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "WAVE:TRIG:CURR " + sTemp) == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        else
                        {
                            //上方標籤
                            this.FScopeBaseParamter.fA_Trig = fValue;
                            if (Math.Abs(fValue) < 1.0)
                            {
                                sTemp = String.Format("{0:#####0.###}mA", fValue * 1000.0);
                                if (sTemp.Equals("mA")) lblTrigA.Text = "0.000mA";
                                else lblTrigA.Text = sTemp;
                            }
                            else
                            {
                                sTemp = String.Format("{0:#####0.###}A", fValue);
                                if (sTemp.Equals("A")) lblTrigA.Text = "0.000A";
                                else lblTrigA.Text = sTemp;
                            }

                            //換算出Scope的值
                            fActual = fValue;

                            double fiDivisionPoints = GetARValue() * 5.0; //5.0為標準Div數,交流系列應為10.0
                            fScope = this.GetScopeValueFromActualValue(fActual, fiDivisionPoints);
                        }
                    }
                    
                    // Called whichever source branch ran, so the scope trigger line is moved even
                    // when neither source radio is checked and fScope is still 0.0.
                    this.SetScopTrigLevel(fScope);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            //Trigger Delay
            else if (this.rdbKnobSelectTDel.Checked)
            {
                // Trigger delay is handed to SetTDelayKnobValue, which runs without this handler
                // taking the lock.
                this.SetTDelayKnobValue();
            }

            // Reached after any branch that did not return, including when no knob radio is
            // checked, so the graph is rescaled even when nothing was written.
            zedScopeGraph.AxisChange();
            zedScopeGraph.Refresh();

        }

        void switchSurgetrapTriger_OnChange(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The switch state maps directly to the argument: active sends 1, inactive sends
                // 0.
                if (switchSurgetrapTriger.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:TRIG 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:TRIG 0");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void switchBalance_OnChange(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (this.FbFirstRun == true)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (this.switchBalance.Active)
                {
                    // On enabling sync, the B and C set voltages in FcMaxMinValue are copied from
                    // A; disabling sends the command but leaves all three values as they are.
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "NORM:SYNC ENAB");
                    this.FcMaxMinValue.fSetBPhaseVoltage = this.FcMaxMinValue.fSetAPhaseVoltage;
                    this.FcMaxMinValue.fSetCPhaseVoltage = this.FcMaxMinValue.fSetAPhaseVoltage;
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FiHardwareAddr, "NORM:SYNC DIS");
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            
        }

        void rdbWaveAll_Click(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:PHAS ALL");
                // FiScopeCurveType is set to 3 whatever the write returned.
                FiScopeCurveType = 3;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void PV7600Form_Load(object sender, System.EventArgs e)
        {

        }

        void rdbTrigModeSingle_Click(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:MODE SING");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        /// <summary>
        /// The setup dialog needs the source in Setup mode (type 0). The mode is switched first
        /// when the source is in List mode.
        /// </summary>
        private void btnSetup_Click(object sender, System.EventArgs e)
        {
            // 0-Setup,1-List
            if (FiSourceType != 0)
            {
                 // The source is switched to Setup mode first. The main panel is then re-enabled
                 // and type 0 recorded, so a later click skips this block.
                 GlobalVariable.LockSession.WaitOne();
                 IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:SOUR:MODE SETU");
                 GlobalVariable.LockSession.Set();
                 SetMainPanelEnabled(true);
                 FiSourceType = 0;
            }

            // FcMaxMinValue is passed by ref, so the dialog's constructor can replace the form's
            // own instance. The current parallel/3-phase, balance and output-mode selections are
            // passed in as arguments.
            frmSetup wfrma = new frmSetup(FiHardwareAddr, ref FcMaxMinValue, this.FsDecimalPoint,
                                          switchParallelOr3Phase.Value, switchBalance.Active, cbxOutputMode.SelectedIndex, this.FlanguageList);
            // ShowDialog blocks until the dialog closes; the explicit Dispose is needed because a
            // form shown modally is not disposed when it closes.
            wfrma.ShowDialog();
            wfrma.Dispose();
            // Afterwards the first tab is selected, and the output-mode box is enabled when the
            // parallel/3-phase switch is on; it is never disabled here.
            tabControlMain.SelectedTabIndex = 0;
            if (switchParallelOr3Phase.Value)
            {
                cbxOutputMode.Enabled = true;
            }
        }

        private void PV7600Form_Deactivate(object sender, EventArgs e)
        {
            // Once set, every handler above that checks FbFirstRun returns without sending
            // anything for as long as the flag stays true.
            this.FbFirstRun = true;
        }

        void btnThdWaveClear_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:THD:CLE A");

                // Columns 1 and 2 of every row are zeroed while the lock is still held, whatever
                // the write returned; column 0 is left as it is.
                for (int i = 0; i < grdThdWave.RowCount; i++)
                {
                    grdThdWave.Rows[i].Cells[1].Value = 0;
                    grdThdWave.Rows[i].Cells[2].Value = 0;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }


        private void edtlListStart_OnChange(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();

                // The start value is sent unscaled, with only the decimal point normalised.
                String sTemp = edtlListStart.Value.ToString();
                sTemp = sTemp.Replace(this.FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:STAR " + sTemp);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbListSine_Click(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The sine and THD choices send 0 and 1 to the same SURG:WAV command.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:WAV 0");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbListThd_Click(object sender, EventArgs e)
        {
            //導入出廠資料時來自DLL的觸發
            if (FbFirstRun == true)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:WAV 1");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
 
        #region "Async Control Update"

        /// <summary>
        /// Delegate signatures for control updates take either no argument or one payload of scope,
        /// harmonics or list-run data. The two harmonics delegates share a signature but remain
        /// separate types.
        /// </summary>
        delegate void UpdateMeterValue();

        delegate void UpdateScopeValue(ScopeDataField wavedata);

        delegate void UpdateVectorValue(HARMonicsArray hmdata);

        delegate void UpdateHarmonicsListValue(HARMonicsArray hmdata);

        delegate void UpdateListRunValue(ListRunData data);

        delegate void UpdateRunStatus();

        delegate void UpdateCommnuicationError();

        #endregion
        #endregion

    }
}
