/*
 * Runs a polling loop that reads the instrument's measurements and run states, stores them in the
 * shared FcMeasureData object, and then refreshes the form from that data on the UI thread. Each
 * pass of ReadMeterDataThread holds GlobalVariable.LockSession while it sends six queries in a
 * fixed order through IteVirtualLayerClass, and releases it in a finally block. After the lock is
 * released, the worker calls updateRunStatus and then updateMeterValue through Invoke. These two
 * methods only read FcMeasureData and change controls. After more than three consecutive failed
 * queries the loop ends and updateCommnuicationError is invoked once. CloseScopeDataThread
 * separately aborts the scope reader thread if one exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AxisDigitalLibrary;
using System.Threading;


using CustomControl;
using CustomControl.控件;

namespace PV7600
{
    public partial class PV7600Form : Form
	{
        
		  
        #region 以下是更新界面控件显示内容，由线程调用
        /// <summary>
        /// Runs on the UI thread through Invoke from the polling loop. The button caption compared
        /// with the localized "Run" and "Stop" strings from FlanguageList serves as the previous
        /// state, so the enable/disable helpers and the thread start run only when a state changes,
        /// not on every poll. Any exception is swallowed, so a failed update leaves the controls as
        /// they were until the next pass.
        /// </summary>
        private void updateRunStatus()
        {
            try
            {
                // The two LEDs follow the polled list and step states directly on every call, with
                // no check for a change.
                ledList.Active = FcMeasureData.bListState;
                ledStep.Active = FcMeasureData.bStepState;

                // The step button changes only when the device state and the caption disagree. For
                // example, if bStepState is true and the caption reads Run, it becomes Stop and
                // step controls are enabled. If the caption already reads Stop, nothing happens.
                if (FcMeasureData.bStepState)
                {
                    if (btnScanRun.Text == FlanguageList["Run"])
                    {
                        btnScanRun.Text = FlanguageList["Stop"];
                        this.SetStepRunEnabled(true);
                    }
                }
                else
                {
                    if (btnScanRun.Text == FlanguageList["Stop"])
                    {
                        btnScanRun.Text = FlanguageList["Run"];
                        this.SetStepRunEnabled(false);
                    }
                }

                // When a list run is reported and the caption still reads Run, the caption becomes
                // Stop, list controls are enabled, and the loop counter label is reset to "1"
                // before the reader thread starts.
                if (FcMeasureData.bListState)
                {
                    if (btnListRun.Text == FlanguageList["Run"])
                    {
                        btnListRun.Text = FlanguageList["Stop"];
                        this.SetListRunEnabled(true);
                        lblListCurrentLoop.Text = "1";
                        // A non-null FListRunThread means no second reader is started.
                        // IsBackground lets the process exit without waiting for this thread.
                        if (FListRunThread == null)
                        {
                            FListRunThread = new Thread(ReadListRunThread);
                            FListRunThread.IsBackground = true;
                            FListRunThread.Start();
                        }
                    }
                }
                else
                {
                    if (btnListRun.Text == FlanguageList["Stop"])
                    {
                        // Resetting after a list run ends goes through StopListRun rather than
                        // changing the caption here.
                        this.StopListRun();
                    }
                }

                // The surge/trap button uses the same caption-as-state pattern as the step button,
                // driven by bSurgeTrapState.
                if (FcMeasureData.bSurgeTrapState)
                {
                    if (btnSurgeTrapRun.Text == FlanguageList["Run"])
                    {
                        btnSurgeTrapRun.Text = FlanguageList["Stop"];
                        this.SetSurgeTrapRunEnabled(true);
                    }
                }
                else
                {
                    if (btnSurgeTrapRun.Text == FlanguageList["Stop"])
                    {
                        btnSurgeTrapRun.Text = FlanguageList["Run"];
                        this.SetSurgeTrapRunEnabled(false);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Runs on the UI thread after updateRunStatus. It copies the latest FcMeasureData values
        /// into every ctlMeterCell on the meter panel, choosing the value by the cell's Caption.
        /// The letter before the dash selects the array index, A=0, B=1, C=2, and the rest selects
        /// the quantity. For example, "B-PF" receives fPF[1]. A cell whose caption matches none of
        /// the 48 strings keeps its current value. The method then decodes the protection bitmask
        /// into LEDs and derives FbProtect.
        /// </summary>
        private void updateMeterValue()
        {
            try
            {
                // Only direct children of superTabControlPanelMeter are visited. A meter cell
                // nested inside another container on the panel is not updated.
                foreach (Control c in superTabControlPanelMeter.Controls)
                {
                    if (c is ctlMeterCell)
                    {
                        // Phase A chain, all at index 0. The else-if chain stops at the first
                        // matching caption.
                        if (((ctlMeterCell)c).Caption == "A-U")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fU[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-F")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fF[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-I")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fI[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-P")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fP[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Ip+")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpAdd[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Ip-")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpSub[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-CF")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fCF[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-PF")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fPF[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Ipeak")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpeak[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-VA")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fVA[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Var")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fVar[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Ptot")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fPtot[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Udc")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUdc[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Idc")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIdc[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Up+")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUadd[0];
                        }
                        else if (((ctlMeterCell)c).Caption == "A-Up-")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUsub[0];
                        }

                        // Phase B chain, index 1. It starts with a fresh if, so it is tested even
                        // for a cell that matched in the A chain. Because the caption strings are
                        // all distinct, a cell still receives at most one value.
                        if (((ctlMeterCell)c).Caption == "B-U")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fU[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-F")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fF[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-I")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fI[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-P")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fP[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Ip+")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpAdd[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Ip-")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpSub[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-CF")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fCF[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-PF")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fPF[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Ipeak")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpeak[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-VA")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fVA[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Var")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fVar[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Ptot")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fPtot[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Udc")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUdc[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Idc")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIdc[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Up+")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUadd[1];
                        }
                        else if (((ctlMeterCell)c).Caption == "B-Up-")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUsub[1];
                        }

                        // Phase C chain, index 2, built like the A and B chains.
                        if (((ctlMeterCell)c).Caption == "C-U")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fU[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-F")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fF[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-I")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fI[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-P")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fP[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Ip+")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpAdd[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Ip-")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpSub[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-CF")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fCF[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-PF")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fPF[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Ipeak")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIpeak[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-VA")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fVA[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Var")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fVar[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Ptot")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fPtot[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Udc")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUdc[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Idc")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fIdc[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Up+")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUadd[2];
                        }
                        else if (((ctlMeterCell)c).Caption == "C-Up-")
                        {
                            ((ctlMeterCell)c).CurrentValue = FcMeasureData.fUsub[2];
                        }
                    }
                }
                // Each LED is on when its bit is set in iProtStatus. For example, 0x00000014 sets
                // bits 0x10 and 0x04, which turns on ledOV and ledOCRms and leaves the other five
                // off. Bits 0x01, 0x40 and every bit other than those tested here drive no LED.
                ledOT.Active = ((FcMeasureData.iProtStatus & 0x00000002) == 0x00000002);
                ledOCRms.Active = ((FcMeasureData.iProtStatus & 0x00000004) == 0x00000004);
                ledOCPeak.Active = ((FcMeasureData.iProtStatus & 0x00000008) == 0x00000008);
                ledOV.Active = ((FcMeasureData.iProtStatus & 0x00000010) == 0x00000010);
                ledOP.Active = ((FcMeasureData.iProtStatus & 0x00000020) == 0x00000020);
                ledOVLoad.Active = ((FcMeasureData.iProtStatus & 0x00000080) == 0x00000080);
                ledDSGProt.Active = ((FcMeasureData.iProtStatus & 0x00001000) == 0x00001000);
                // FbFirstRun is true only while the switch is set from the polled output state, so
                // any code that reads the flag during this assignment sees true. It is false again
                // right after.
                FbFirstRun = true;
                switchOutputOnOff.Active = FcMeasureData.bOutputState;
                FbFirstRun = false;
                // FbProtect is computed from the LEDs just set, so it must come after the bitmask
                // decoding. It is true when at least one of the seven protection LEDs is active.
                FbProtect = ledOV.Active || ledOCPeak.Active || ledOCRms.Active || ledOP.Active || ledOT.Active || ledOVLoad.Active || ledDSGProt.Active;
                // The clear-protection button is usable only while a protection condition is
                // shown.
                btnClearProtect.Enabled = FbProtect;

                // The switch was just set from bOutputState, so this branch runs when the device
                // reports output on while a protection bit is set. The switch is then shown off,
                // again with FbFirstRun raised around the assignment.
                if (FbProtect && switchOutputOnOff.Active)
                {
                    FbFirstRun = true;
                    switchOutputOnOff.Active = false;
                    FbFirstRun = false;
                }
            }
            catch
            {

            }
        }
        #endregion

        #region 读取仪表数据线程
        /// <summary>
        /// Runs as an endless polling loop until the link is declared lost. A pass sends, in order,
        /// the measurement fetch, the protection status query, the output state query, then the
        /// step, list and surge/trap state queries. On a failed query the pass calls
        /// IsQueryCommandOK and either retries from the top with continue or leaves the loop with
        /// break. Both paths skip the UI refresh for that pass. The finally block still releases
        /// LockSession on either path. Apart from the blocking calls and the synchronous Invoke,
        /// there is no delay between passes.
        /// </summary>
        private void ReadMeterDataThread(Object fm)
        {
            // ErrCount counts consecutive failures across all six queries, and any successful
            // query resets it to 0. For example, three failed fetches raise it to 1, 2 and 3 and
            // each retries. A fourth consecutive failure makes it 4, which exceeds 3 and ends the
            // loop.
            int ErrCount = 0;
            bool bLinkLost = false;
            // One 4000-byte buffer is reused for every reply. It is cleared before each query so
            // bytes left from a longer earlier reply cannot trail a shorter one, and the NUL
            // padding is then trimmed off.
            Byte[] bReadArray = new Byte[4000];
            while (true)
            {
                // Blocks until LockSession is signaled. The finally block's Set releases it on
                // every exit from the try, including continue, break and a caught exception, so
                // other code waiting on the same handle can proceed between passes.
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    Array.Clear(bReadArray, 0, bReadArray.Length);
                    // A return value of 1 from the library call counts as success. Any other value
                    // goes to the failure path.
                    if (1 == IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "FETC? ALL", bReadArray))
                    {
                        ErrCount = 0;
                        // The whole buffer is decoded as ASCII and split on commas. Trim removes
                        // the zero padding left by the clear.
                        String sTemp = System.Text.Encoding.ASCII.GetString(bReadArray).Trim('\0');
                        String[] sVals = sTemp.Split(',');
                        // Exactly 48 fields are expected, three phases of 16 quantities each. Any
                        // other count leaves all measurements unchanged, but the fetch still
                        // counts as a success and the pass goes on to the remaining queries.
                        if (sVals.Length == 48)
                        {
                            for (int i = 0; i <= 47; i++)
                            {
                                sVals[i] = sVals[i].Replace(".", FsDecimalPoint);
                            }

                            // Field index = phase × 16 + quantity position, in the order U, F, I,
                            // P, Ip+, Ip-, CF, PF, Ipeak, VA, Var, Ptot, Udc, Idc, Up+, Up-. For
                            // example, sVals[19] = 1 × 16 + 3 is fP[1]. This order must match the
                            // caption chains in updateMeterValue.
                            FcMeasureData.fU[0] = System.Convert.ToDouble( sVals[0] );
                            FcMeasureData.fF[0] = System.Convert.ToDouble( sVals[1] );
                            FcMeasureData.fI[0] = System.Convert.ToDouble( sVals[2] );
                            FcMeasureData.fP[0] = System.Convert.ToDouble( sVals[3] );
                            FcMeasureData.fIpAdd[0] = System.Convert.ToDouble( sVals[4] );
                            FcMeasureData.fIpSub[0] = System.Convert.ToDouble( sVals[5] );
                            FcMeasureData.fCF[0] = System.Convert.ToDouble( sVals[6] );
                            FcMeasureData.fPF[0] = System.Convert.ToDouble( sVals[7] );
                            FcMeasureData.fIpeak[0] = System.Convert.ToDouble( sVals[8] );
                            FcMeasureData.fVA[0] = System.Convert.ToDouble(sVals[9]);
                            FcMeasureData.fVar[0] = System.Convert.ToDouble(sVals[10]);
                            FcMeasureData.fPtot[0] = System.Convert.ToDouble(sVals[11]);
                            FcMeasureData.fUdc[0] = System.Convert.ToDouble(sVals[12]);
                            FcMeasureData.fIdc[0] = System.Convert.ToDouble(sVals[13]);
                            FcMeasureData.fUadd[0] = System.Convert.ToDouble(sVals[14]);
                            FcMeasureData.fUsub[0] = System.Convert.ToDouble(sVals[15]);

                            // Phase B block, fields 16 to 31, stored at index 1.
                            FcMeasureData.fU[1] = System.Convert.ToDouble( sVals[16] );
                            FcMeasureData.fF[1] = System.Convert.ToDouble( sVals[17] );
                            FcMeasureData.fI[1] = System.Convert.ToDouble( sVals[18] );
                            FcMeasureData.fP[1] = System.Convert.ToDouble( sVals[19] );
                            FcMeasureData.fIpAdd[1] = System.Convert.ToDouble( sVals[20] );
                            FcMeasureData.fIpSub[1] = System.Convert.ToDouble( sVals[21] );
                            FcMeasureData.fCF[1] = System.Convert.ToDouble( sVals[22] );
                            FcMeasureData.fPF[1] = System.Convert.ToDouble( sVals[23] );
                            FcMeasureData.fIpeak[1] = System.Convert.ToDouble( sVals[24] );
                            FcMeasureData.fVA[1] = System.Convert.ToDouble(sVals[25]);
                            FcMeasureData.fVar[1] = System.Convert.ToDouble(sVals[26]);
                            FcMeasureData.fPtot[1] = System.Convert.ToDouble(sVals[27]);
                            FcMeasureData.fUdc[1] = System.Convert.ToDouble(sVals[28]);
                            FcMeasureData.fIdc[1] = System.Convert.ToDouble(sVals[29]);
                            FcMeasureData.fUadd[1] = System.Convert.ToDouble(sVals[30]);
                            FcMeasureData.fUsub[1] = System.Convert.ToDouble(sVals[31]);

                            // Phase C block, fields 32 to 47, stored at index 2.
                            FcMeasureData.fU[2] = System.Convert.ToDouble( sVals[32] );
                            FcMeasureData.fF[2] = System.Convert.ToDouble( sVals[33] );
                            FcMeasureData.fI[2] = System.Convert.ToDouble( sVals[34] );
                            FcMeasureData.fP[2] = System.Convert.ToDouble( sVals[35] );
                            FcMeasureData.fIpAdd[2] = System.Convert.ToDouble( sVals[36] );
                            FcMeasureData.fIpSub[2] = System.Convert.ToDouble( sVals[37] );
                            FcMeasureData.fCF[2] = System.Convert.ToDouble( sVals[38] );
                            FcMeasureData.fPF[2] = System.Convert.ToDouble( sVals[39] );
                            FcMeasureData.fIpeak[2] = System.Convert.ToDouble( sVals[40] );
                            FcMeasureData.fVA[2] = System.Convert.ToDouble(sVals[41]);
                            FcMeasureData.fVar[2] = System.Convert.ToDouble(sVals[42]);
                            FcMeasureData.fPtot[2] = System.Convert.ToDouble(sVals[43]);
                            FcMeasureData.fUdc[2] = System.Convert.ToDouble(sVals[44]);
                            FcMeasureData.fIdc[2] = System.Convert.ToDouble(sVals[45]);
                            FcMeasureData.fUadd[2] = System.Convert.ToDouble(sVals[46]);
                            FcMeasureData.fUsub[2] = System.Convert.ToDouble(sVals[47]);
                        }
                    }
                    else
                    {
                        // Failure path, repeated after each query below: IsQueryCommandOK is
                        // called before the failure is counted.
                        IsQueryCommandOK();
                        ErrCount = ErrCount + 1;

                        // The comparison is strictly greater than 3, so the link is declared lost
                        // on the fourth consecutive failure, not the third.
                        if (ErrCount > 3)
                        {
                            bLinkLost = true;
                            break;
                        }
                        else
                        {
                            // Restarts the loop from the measurement fetch. The later queries and
                            // the UI refresh are skipped for this pass, and the finally block
                            // still releases the lock before the next WaitOne.
                            continue;
                        }
                    }

                    Array.Clear(bReadArray, 0, bReadArray.Length);
                    // Reads the protection bitmask that updateMeterValue decodes into the LEDs.
                    if (1 == IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "PROT? A", bReadArray))
                    {
                        ErrCount = 0;
                        // Only the first 255 bytes are decoded, using Encoding.Default (the
                        // system's default code page), unlike the ASCII decode of the fetch reply.
                        String sTemp = System.Text.Encoding.Default.GetString(bReadArray, 0, 255).Trim('\0');
                        // An empty reply keeps the previous iProtStatus. A non-numeric reply makes
                        // ToUInt32 throw, which the catch swallows, skipping the remaining queries
                        // for this pass.
                        if (sTemp != "")
                        {
                            FcMeasureData.iProtStatus = System.Convert.ToUInt32(sTemp);
                        }
                    }
                    else
                    {
                        IsQueryCommandOK();
                        ErrCount = ErrCount + 1;

                        if (ErrCount > 3)
                        {
                            bLinkLost = true;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    Array.Clear(bReadArray, 0, bReadArray.Length);
                    // Output state comes from a dedicated library call rather than a text command,
                    // but its reply is decoded the same way.
                    if (1 == IteVirtualLayerClass.ItePow_GetOutputState(FiHardwareAddr, bReadArray))
                    {
                        ErrCount = 0;
                        String sTemp = System.Text.Encoding.Default.GetString(bReadArray, 0, 255).Trim('\0');
                        // Only the exact text "1" after NUL trimming counts as on. Any other
                        // reply, including "0" or an empty reply, sets the state to off.
                        FcMeasureData.bOutputState = sTemp.Equals("1");
                    }
                    else
                    {
                        IsQueryCommandOK();
                        ErrCount = ErrCount + 1;

                        if (ErrCount > 3)
                        {
                            bLinkLost = true;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    Array.Clear(bReadArray, 0, bReadArray.Length);
                    // Step state feeds both ledStep and the step button caption in
                    // updateRunStatus.
                    if (1 == IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "STEP:STAT?", bReadArray))
                    {
                        ErrCount = 0;
                        String sTemp = System.Text.Encoding.Default.GetString(bReadArray, 0, 255).Trim('\0');
                        FcMeasureData.bStepState = sTemp.Equals("1");
                    }
                    else
                    {
                        IsQueryCommandOK();
                        ErrCount = ErrCount + 1;

                        if (ErrCount > 3)
                        {
                            bLinkLost = true;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    Array.Clear(bReadArray, 0, bReadArray.Length);
                    // List run state is what updateRunStatus uses to start the list reader thread
                    // or call StopListRun.
                    if (1 == IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RUN:STAT?", bReadArray))
                    {
                        ErrCount = 0;

                        String sTemp = System.Text.Encoding.Default.GetString(bReadArray, 0, 255).Trim('\0');
                        FcMeasureData.bListState = sTemp.Equals("1");
                    }
                    else
                    {
                        IsQueryCommandOK();
                        ErrCount = ErrCount + 1;

                        if (ErrCount > 3)
                        {
                            bLinkLost = true;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    Array.Clear(bReadArray, 0, bReadArray.Length);
                    // Surge/trap state is the last query of a pass, so the UI refresh below runs
                    // only after all six queries succeed, or after an exception ends the try
                    // early.
                    if (1 == IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:STAT?", bReadArray))
                    {
                        ErrCount = 0;

                        String sTemp = System.Text.Encoding.Default.GetString(bReadArray, 0, 255).Trim('\0');
                        FcMeasureData.bSurgeTrapState = sTemp.Equals("1");
                    }
                    else
                    {
                        IsQueryCommandOK();
                        ErrCount = ErrCount + 1;

                        if (ErrCount > 3)
                        {
                            bLinkLost = true;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // Releasing here, rather than after the Invoke calls, keeps the session free
                    // while the UI thread updates controls.
                    GlobalVariable.LockSession.Set();
                }

                // Invoke is synchronous, so the worker waits until each UI update finishes before
                // the next pass. Run status is applied before meter values, so buttons and LEDs
                // reflect the same pass as the meter readings.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateRunStatus(this.updateRunStatus));
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateMeterValue(this.updateMeterValue));
                }
            }

            // bLinkLost is set only on the break paths, so the error handler runs exactly once
            // when the thread stops after repeated failures.
            if (bLinkLost && this.InvokeRequired)
            {
                this.Invoke(new UpdateCommnuicationError(this.updateCommnuicationError));

            }
        }


        /// <summary>
        /// 关闭读示波器线程
        /// </summary>
        private void CloseScopeDataThread()
        {
            // Does nothing when no scope reader thread exists. Otherwise it aborts that thread and
            // clears the reference so a later null check treats it as stopped.
            if (FReadScopeDataThread != null)
            {
                FReadScopeDataThread.Abort();
                FReadScopeDataThread = null;
            }
        }
        #endregion
	}
}
