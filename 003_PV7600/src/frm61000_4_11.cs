/*
 * Drives a device's list mode for two test tabs: voltage dips and short interruptions, and voltage
 * variations. Each tab pairs knobs with numeric boxes for nominal voltage and frequency, and a
 * lever switch that, when turned on, writes a list program of rows and starts it. Every device
 * exchange waits on the shared GlobalVariable.LockSession and sets it again afterwards. A
 * successful start launches a background thread that keeps querying "LIST:RUN:STAT?" and hands
 * each result to the UI thread. Once the state has gone to 1 and back to 0, the lever is reset,
 * the settings are re-enabled and the thread is stopped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Text;

namespace PV7600
{
    public partial class frm61000_4_11 : Form
    {
        /// <summary>
        /// Culture decimal separator; every number sent to the device has it replaced with "."
        /// first.
        /// </summary>
        private string FsDecimalPoint = ".";

        /// <summary>
        /// FcMaxMinValue must be assigned before InitFormParamter, which reads its limits to set
        /// the control ranges.
        /// </summary>
        public frm61000_4_11(int iHardwareAddr, string sDecimalPoint, Dictionary<string, string> languageList, CMaxMinValue cMaxMinValue)
        {
            InitializeComponent();
            FiHardwareAddr = iHardwareAddr;
            FsDecimalPoint = sDecimalPoint;
            FcMaxMinValue = cMaxMinValue;
            UpdateUILanguage(languageList);
            InitFormParamter();
            // Closing the dialog mid-test stops its list-poll thread.
            FormClosed += delegate { CloseListRunThread(); };
        }

        /// <summary>
        /// Only the window title is translated; a missing "Config" key throws inside the try, the
        /// catch swallows it and the title stays as it was.
        /// </summary>
        private void UpdateUILanguage(Dictionary<string, string> languageList)
        {
            try
            {
                if (languageList == null)
                {
                    return;
                }
                this.Text = languageList["Config"];
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each range is set before its value, because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum, so the defaults of 100 V and 50 Hz
        /// must lie within the device limits.
        /// </summary>
        private void InitFormParamter()
        {
            axiKnobVnom.PositionMax = FcMaxMinValue.fMaxVoltage;
            axiKnobVnom.PositionMin = FcMaxMinValue.fMinVoltage;
            edtVnom.Maximum = (decimal)FcMaxMinValue.fMaxVoltage;
            edtVnom.Minimum = (decimal)FcMaxMinValue.fMinVoltage;
            axiKnobVnom.Position = 100;
            edtVnom.Value = 100;
            axiKnobFreq.PositionMax = FcMaxMinValue.fMaxFrequency;
            axiKnobFreq.PositionMin = FcMaxMinValue.fMinFrequency;
            axiKnobFreq.Position = 50;
            edtFreq.Maximum = (decimal)FcMaxMinValue.fMaxFrequency;
            edtFreq.Minimum = (decimal)FcMaxMinValue.fMinFrequency;
            edtFreq.Value = 50;
        }

        /// <summary>
        /// Knob and box mirror each other; ValueChanged fires only when the value actually differs,
        /// so writing back the same value does not loop.
        /// </summary>
        private void axiKnobVnom_OnPositionChangeFinished(Object sender, EventArgs e)
        {
            edtVnom.Value = (decimal)axiKnobVnom.Position;
        }

        private void edtVnom_ValueChanged(Object sender, EventArgs e)
        {
            axiKnobVnom.Position = (double)edtVnom.Value;
        }

        private void axiKnobFreq_OnPositionChangeFinished(Object sender, EventArgs e)
        {
            edtFreq.Value = (decimal)axiKnobFreq.Position;
        }

        private void edtFreq_ValueChanged(Object sender, EventArgs e)
        {
            axiKnobFreq.Position = (double)edtFreq.Value;
        }

        /// <summary>
        /// Position 1 unlocks the nominal voltage and frequency; position 0 locks them and restores
        /// 100 V and 50 Hz.
        /// </summary>
        private void swtOperationMode_OnPositionChangeFinished(object sender, EventArgs e)
        {
            lblVnom.Enabled = swtOperationMode.Position == 1;
            axiKnobVnom.Enabled = swtOperationMode.Position == 1;
            edtVnom.Enabled = swtOperationMode.Position == 1;
            lblFreq.Enabled = swtOperationMode.Position == 1;
            axiKnobFreq.Enabled = swtOperationMode.Position == 1;
            edtFreq.Enabled = swtOperationMode.Position == 1;
            if (swtOperationMode.Position == 0)
            {
                edtVnom.Value = 100;
                axiKnobVnom.Position = 100;
                edtFreq.Value = 50;
                axiKnobFreq.Position = 50;
            }
        }
        
        /// <summary>
        /// Levels 4, 3, 2 and 1 give fixed rates of 80, 70, 40 and 0 percent; any other position
        /// unlocks the rate box for a custom value. For example, level 2 with 100 V later produces
        /// a 40 V dip row.
        /// </summary>
        private void swtTestLevel_OnPositionChangeFinished(object sender, EventArgs e)
        {
            edtRate.Enabled = false;
            if (swtTestLevel.Position == 4)
            {
                edtRate.Value = 80;
            }
            else if (swtTestLevel.Position == 3)
            {
                edtRate.Value = 70;
            }
            else if (swtTestLevel.Position == 2)
            {
                edtRate.Value = 40;
            }
            else if (swtTestLevel.Position == 1)
            {
                edtRate.Value = 0;
            }
            else
            {
                edtRate.Enabled = true;
            }
        }

        private void swtTrig_OnChange(object sender, EventArgs e)
        {
            // StopListRun sets this flag while it turns the lever off in code, so the resulting
            // OnChange does not send a second stop.
            if (FbFirst)
            {
                return;
            }
            SetTrigEnabled(swtTrig.Active);
            if (swtTrig.Active)
            {
                StartShortTest();
            }
            else
            {
                StopShortTest();
            }
        }

        /// <summary>
        /// Lets the poll thread marshal each status reading onto the UI thread through Invoke.
        /// </summary>
        private delegate void UpdateListRunValue(ListRunData data);

        private int FiHardwareAddr;

        private CMaxMinValue FcMaxMinValue;

        /// <summary>
        /// Null means no poller is running; the start methods only create a thread when it is null.
        /// </summary>
        private Thread FListRunThread;

        /// <summary>
        /// 0 when the dip tab started the run, 1 for the variations tab; StopListRun uses it to
        /// reset the matching lever and controls.
        /// </summary>
        private int FiTrigType;

        private bool FbFirst;

        /// <summary>
        /// Becomes true once a poll reports state 1, so a 0 read before the run has begun does not
        /// end it.
        /// </summary>
        private bool FbListOrStepRun;
        
        private void axiKnobVnomVar_OnPositionChangeFinished(object sender, EventArgs e)
        {
            edtVnomVar.Value = (decimal)axiKnobVnomVar.Position;
        }

        private void edtVnomVar_ValueChanged(object sender, EventArgs e)
        {
            axiKnobVnomVar.Position = (double)edtVnomVar.Value;
        }

        private void axiKnobFreqVar_OnPositionChangeFinished(object sender, EventArgs e)
        {
            edtFreqVar.Value = (decimal)axiKnobFreqVar.Position;
        }

        private void edtFreqVar_ValueChanged(object sender, EventArgs e)
        {
            axiKnobFreqVar.Position = (double)edtFreqVar.Value;
        }

        /// <summary>
        /// Unlike the dip tab, this mode switch also gates the rate box, which is editable only in
        /// mode 1.
        /// </summary>
        private void swtOperationModeVar_OnPositionChangeFinished(object sender, EventArgs e)
        {
            lblVnomVar.Enabled = swtOperationModeVar.Position == 1;
            axiKnobVnomVar.Enabled = swtOperationModeVar.Position == 1;
            edtVnomVar.Enabled = swtOperationModeVar.Position == 1;
            lblFreqVar.Enabled = swtOperationModeVar.Position == 1;
            axiKnobFreqVar.Enabled = swtOperationModeVar.Position == 1;
            edtFreqVar.Enabled = swtOperationModeVar.Position == 1;
            edtRateVar.Enabled = swtOperationModeVar.Position == 1;
            if (swtOperationModeVar.Position == 0)
            {
                edtVnomVar.Value = 100;
                axiKnobVnomVar.Position = 100;
                edtFreqVar.Value = 50;
                axiKnobFreqVar.Position = 50;
            }
        }

        /// <summary>
        /// Same flow as swtTrig_OnChange, but for the five-row variations list.
        /// </summary>
        private void swtTrigVar_OnChange(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            SetTrigVarEnabled(swtTrigVar.Active);
            if (swtTrigVar.Active)
            {
                StartShortVarTest();
            }
            else
            {
                StopShortVarTest();
            }
        }

        /// <summary>
        /// Disables every dip setting while the run is triggered and enables them again when it is
        /// not, except those the operation mode or the test level holds fixed.
        /// </summary>
        private void SetTrigEnabled(bool bTrig)
        {
            // Vnom and frequency stay fixed unless the operation mode is 1.
            bool bVnomFree = !bTrig && swtOperationMode.Position == 1;
            lblVnom.Enabled = bVnomFree;
            axiKnobVnom.Enabled = bVnomFree;
            edtVnom.Enabled = bVnomFree;
            lblFreq.Enabled = bVnomFree;
            axiKnobFreq.Enabled = bVnomFree;
            edtFreq.Enabled = bVnomFree;
            lblOperationMode.Enabled = !bTrig;
            swtOperationMode.Enabled = !bTrig;
            lblTestLevel.Enabled = !bTrig;
            swtTestLevel.Enabled = !bTrig;
            lblRate.Enabled = !bTrig;
            // The rate is editable only outside test levels 1 to 4, matching
            // swtTestLevel_OnPositionChangeFinished.
            edtRate.Enabled = !bTrig && (swtTestLevel.Position < 1 || swtTestLevel.Position > 4);
            lblCycle.Enabled = !bTrig;
            edtCycle.Enabled = !bTrig;
            lblCount.Enabled = !bTrig;
            edtCount.Enabled = !bTrig;
        }

        private void SetTrigVarEnabled(bool bTrig)
        {
            // Vnom, frequency and rate stay fixed unless the operation mode is 1.
            bool bVnomFree = !bTrig && swtOperationModeVar.Position == 1;
            lblVnomVar.Enabled = bVnomFree;
            axiKnobVnomVar.Enabled = bVnomFree;
            edtVnomVar.Enabled = bVnomFree;
            lblFreqVar.Enabled = bVnomFree;
            axiKnobFreqVar.Enabled = bVnomFree;
            edtFreqVar.Enabled = bVnomFree;
            lblOperationModeVar.Enabled = !bTrig;
            swtOperationModeVar.Enabled = !bTrig;
            lblRateVar.Enabled = !bTrig;
            // Rate follows the same mode-1 rule as voltage and frequency here.
            edtRateVar.Enabled = bVnomFree;
            lblCountVar.Enabled = !bTrig;
            edtCountVar.Enabled = !bTrig;
            lbltd.Enabled = !bTrig;
            edttd.Enabled = !bTrig;
            lbltdshow.Enabled = !bTrig;
            lblts.Enabled = !bTrig;
            edtts.Enabled = !bTrig;
            lbltsshow.Enabled = !bTrig;
            lblti.Enabled = !bTrig;
            edtti.Enabled = !bTrig;
            lbltishow.Enabled = !bTrig;
        }

        private void CloseListRunThread()
        {
            if (FListRunThread != null)
            {
                // The field is cleared after aborting so the next start can create a new poller.
                FListRunThread.Abort();
                FListRunThread = null;
            }
        }

        /// <summary>
        /// Order matters: FbFirst is raised before the lever changes and lowered before the thread
        /// is aborted.
        /// </summary>
        private void StopListRun()
        {
            FbFirst = true;
            if (FiTrigType == 0)
            {
                swtTrig.Active = false;
                SetTrigEnabled(false);
            }
            else
            {
                swtTrigVar.Active = false;
                SetTrigVarEnabled(false);
            }
            FbFirst = false;
            CloseListRunThread();
        }

        /// <summary>
        /// Runs on the UI thread; state 1 marks the run as started, and a later 0 marks it finished
        /// and triggers StopListRun once, since the flag is cleared first.
        /// </summary>
        private void updateListRunValue(ListRunData data)
        {
            if (data.iCurrentstate == 1)
            {
                FbListOrStepRun = true;
            }
            if (FbListOrStepRun && data.iCurrentstate == 0)
            {
                FbListOrStepRun = false;
                StopListRun();
            }
        }

        /// <summary>
        /// Loops without pause, taking the session lock for each query and releasing it before the
        /// synchronous Invoke so the UI thread can take the lock.
        /// </summary>
        private void ReadListRunThread()
        {
            // Reused for every poll; when ReadCmd does not return 1 the previous state is passed
            // on unchanged.
            ListRunData lListRunData = new ListRunData();
            while (true)
            {
                byte[] result = new byte[255];
                string strsOut = "";
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    Array.Clear(result, 0, result.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RUN:STAT?", result) == 1)
                    {
                        // The reply buffer is 255 bytes; the trailing NUL padding is trimmed
                        // before parsing.
                        string str = System.Text.Encoding.Default.GetString(result, 0, 255);
                        strsOut = str.Trim('\0');
                        lListRunData.iCurrentstate = 0;
                        // An unparsable reply leaves iCurrentstate at 0, which the UI side reads
                        // as stopped once a run has been seen.
                        int.TryParse(strsOut, out lListRunData.iCurrentstate);
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateListRunValue(updateListRunValue), new object[] { lListRunData });
                }
            }
        }

        /// <summary>
        /// Builds a five-row list named 'ETC': nominal row, a row using td (labelled fall time), a
        /// row using ts (time at reduced voltage), a row using ti (rise time) back at nominal, and
        /// a final nominal row. It then saves and runs the list.
        /// </summary>
        private void StartShortVarTest()
        {
            string ListRowCmd = "";
            try
            {
                GlobalVariable.LockSession.WaitOne();

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:NAME 'ETC'") == 0)
                {
                    // Any early return still reaches the finally, which releases the session lock.
                    return;
                }
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:REPE " + edtCountVar.Value.ToString()) == 0)
                {
                    return;
                }
                // Row fields: first 0, then frequency, voltage and a fixed 0.1 in the fourth
                // field.
                ListRowCmd = "0," + edtFreqVar.Value.ToString().Replace(FsDecimalPoint, ".") + "," + edtVnomVar.Value.ToString().Replace(FsDecimalPoint, ".") + ",0.1,0,0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,0,'" + ListRowCmd + "'");
                // Reduced voltage is rate percent of nominal: 70 / 100 * 100 V = 70 V.
                double dVoltage = (double)(edtRateVar.Value / 100 * edtVnomVar.Value);
                // Cycles are turned into seconds as cycles / frequency: td 0 at 50 Hz gives 0, and
                // the value fills both the fourth and fifth fields. A frequency of 0 makes this
                // decimal division throw DivideByZeroException.
                double dTimer = (double)(1 / edtFreqVar.Value * edttd.Value);
                ListRowCmd = "0," + edtFreqVar.Value.ToString().Replace(FsDecimalPoint, ".") + "," + dVoltage.ToString().Replace(FsDecimalPoint, ".") + "," + dTimer.ToString().Replace(FsDecimalPoint, ".") + "," + dTimer.ToString().Replace(FsDecimalPoint, ".") + ",0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,1,'" + ListRowCmd + "'");
                // ts 1 at 50 Hz gives 0.02 s, written only into the fourth field.
                dTimer = (double)(1 / edtFreqVar.Value * edtts.Value);
                ListRowCmd = "0," + edtFreqVar.Value.ToString().Replace(FsDecimalPoint, ".") + "," + dVoltage.ToString().Replace(FsDecimalPoint, ".") + "," + dTimer.ToString().Replace(FsDecimalPoint, ".") + ",0,0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,2,'" + ListRowCmd + "'");
                // ti 25 at 50 Hz gives 0.5 s, in both the fourth and fifth fields, with the
                // voltage back at nominal.
                dTimer = (double)(1 / edtFreqVar.Value * edtti.Value);
                ListRowCmd = "0," + edtFreqVar.Value.ToString().Replace(FsDecimalPoint, ".") + "," + edtVnomVar.Value.ToString().Replace(FsDecimalPoint, ".") + "," + dTimer.ToString().Replace(FsDecimalPoint, ".") + "," + dTimer.ToString().Replace(FsDecimalPoint, ".") + ",0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,3,'" + ListRowCmd + "'");

                ListRowCmd = "0," + edtFreqVar.Value.ToString().Replace(FsDecimalPoint, ".") + "," + edtVnomVar.Value.ToString().Replace(FsDecimalPoint, ".") + ",0.1,0,0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,4,'" + ListRowCmd + "'");
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:SAVE") == 0)
                {
                    return;
                }
                // Only a return of 1 counts as started; any other result leaves no poller and the
                // lever stays on.
                int iStatus = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RUN");
                if (iStatus == 1)
                {
                    if (FListRunThread == null)
                    {
                        FiTrigType = 1;
                        FbListOrStepRun = false;
                        FListRunThread = new Thread(ReadListRunThread);
                        FListRunThread.IsBackground = true;
                        FListRunThread.Start();
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Holds the session lock while stopping the list and resetting the UI, and then aborts the
        /// poller.
        /// </summary>
        private void StopShortVarTest()
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:STOP");
                FiTrigType = 1;
                StopListRun();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Builds a three-row list named 'ETC': nominal, dipped voltage for the set cycles, and
        /// nominal again. It then saves, waits, and runs it while holding the session lock
        /// throughout.
        /// </summary>
        private void StartShortTest()
        {
            string ListRowCmd = "";
            try
            {
                GlobalVariable.LockSession.WaitOne();

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:NAME 'ETC'") == 0)
                {
                    return;
                }
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:REPE " + edtCount.Value.ToString()) == 0)
                {
                    return;
                }
                ListRowCmd = "0," + edtFreq.Value.ToString().Replace(FsDecimalPoint, ".") + "," + edtVnom.Value.ToString().Replace(FsDecimalPoint, ".") + ",0.1,0,0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,0,'" + ListRowCmd +"'");
                // Dip voltage as rate percent of nominal; level 1 gives 0 V, an interruption.
                double dVoltage = (double)(edtRate.Value / 100 * edtVnom.Value);
                // With 50 Hz and 1.0 cycle the dip lasts 1 / 50 * 1 = 0.02 s; the box allows
                // tenths of a cycle, so 0.5 gives 0.01 s.
                double dTimer = (double)(1 / edtFreq.Value * edtCycle.Value);
                ListRowCmd = "0," + edtFreq.Value.ToString().Replace(FsDecimalPoint, ".") + "," + dVoltage.ToString().Replace(FsDecimalPoint, ".") + "," + dTimer.ToString().Replace(FsDecimalPoint, ".") + ",0,0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,1,'" + ListRowCmd + "'");
                ListRowCmd = "0," + edtFreq.Value.ToString().Replace(FsDecimalPoint, ".") + "," + edtVnom.Value.ToString().Replace(FsDecimalPoint, ".") + ",0.1,0,0,0,0,0";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A,2,'" + ListRowCmd + "'");
                // The save result is not checked here, unlike in the variations test.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:SAVE");
                // The one-second pause happens with the lock held, so the poll thread and other
                // users of the session wait too.
                Thread.Sleep(1000);
                int iStatus = IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RUN");
                if (iStatus == 1)
                {
                    if (FListRunThread == null)
                    {
                        FiTrigType = 0;
                        FbListOrStepRun = false;
                        FListRunThread = new Thread(ReadListRunThread);
                        FListRunThread.IsBackground = true;
                        FListRunThread.Start();
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Mirror of StopShortVarTest for the dip tab, which is recorded as trigger type 0.
        /// </summary>
        private void StopShortTest()
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:STOP");
                FiTrigType = 0;
                StopListRun();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
    }
}
