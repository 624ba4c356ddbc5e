/*
 * Polls the instrument from background threads and applies localized captions to the form.
 * ReadHarmonicsDataThread and ReadListRunThread each loop forever. Each takes
 * GlobalVariable.LockSession before every IteVirtualLayerClass.IteDC_ReadCmd query and releases it
 * in a finally block, then parses the comma-separated reply and hands the result to the UI thread
 * with Invoke. The list-run loop ends only when CloseListRunThread aborts it, which StopListRun
 * calls after resetting its button. UpdateUILanguage loads a caption table from
 * Config\Language.xml, and CloseForm unlinks the device and sends a local-mode command under the
 * same lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        private void ReadHarmonicsDataThread()
        {		
			// One object is reused for the thread's lifetime and filled in place. Only the fields
			// a pass parses are overwritten, so the two phases not being polled keep their last
			// values, and a malformed reply leaves the previous numbers in place. Control.Invoke
			// runs the handler synchronously, so each handler call finishes before the next pass
			// writes to this object.
			HARMonicsArray arrayData=new HARMonicsArray();
			Byte[] bytes;
			string ret="";
			int iRet=0;
            while (true)
			{
                if (GlobalVariable.g_iHarmonicPhase == 0)
                {
                    // LockSession serialises access to the instrument session across threads;
                    // every WaitOne here is paired with Set in a finally block so an exception
                    // during the read cannot leave the session blocked for other threads. It is
                    // taken before the try, so a thread aborted while waiting releases nothing.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        // Each query gets a fresh 8192-byte buffer. The unused tail stays zero, so
                        // the Trim below can strip it.
                        bytes = new Byte[8192];
                        Array.Clear(bytes, 0, bytes.Length);
                        if ((GlobalVariable.g_iHarmonicType) == 0)
                        {
                            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:HARM? A,U", bytes);
                        }
                        else
                        {
                            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:HARM? A,I", bytes);
                        }
                        if (iRet == 1)
                        {
                            // The whole buffer is decoded with the system default encoding, and
                            // NUL characters are trimmed from both ends, leaving only the text
                            // reply.
                            ret = Encoding.Default.GetString(bytes, 0, 8192);
                            ret = ret.Trim('\0');
                            string[] dataArray = ret.Split(',');
                            // The reply must hold exactly 156 fields: three totals, then three
                            // blocks of 51 values. Fields 0 to 2 fill fTotalTHD, fTHDPercent and
                            // fTHDFreq. Fields 3 to 53 fill fVOLT, 54 to 104 fill fDIST and 105 to
                            // 155 fill fPHAS. For example, slot i = 50 of the last block reads
                            // field 105 + 50 = 155, the final one. Any other field count is
                            // ignored and nothing is updated.
                            if (dataArray.Length == 3 + 51 * 3)
                            {
                                double fTemp;
                                fTemp = 0;
                                // The instrument's "." is swapped for the configured decimal
                                // separator before parsing with the current culture, so with
                                // FsDecimalPoint set to "," the text "0.25" becomes "0,25". A
                                // field only changes when TryParse succeeds; the reset of fTemp to
                                // 0 never reaches the data.
                                dataArray[0] = dataArray[0].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[0], out fTemp))
                                {
                                    arrayData.A.fTotalTHD = fTemp;
                                }
                                fTemp = 0;
                                dataArray[1] = dataArray[1].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[1], out fTemp))
                                {
                                    arrayData.A.fTHDPercent = fTemp;
                                }
                                fTemp = 0;
                                dataArray[2] = dataArray[2].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[2], out fTemp))
                                {
                                    arrayData.A.fTHDFreq = fTemp;
                                }

                                // Each block loop writes slots 0 to 50, so fVOLT, fDIST and fPHAS
                                // must hold at least 51 elements.
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[3 + i] = dataArray[3 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[3 + i], out fTemp))
                                    {
                                        arrayData.A.fVOLT[i] = fTemp;
                                    }
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[54 + i] = dataArray[54 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[54 + i], out fTemp))
                                    {
                                        arrayData.A.fDIST[i] = fTemp;
                                    }
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[105 + i] = dataArray[105 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[105 + i], out fTemp))
                                    {
                                        arrayData.A.fPHAS[i] = fTemp;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A failed read, meaning any return other than 1, leaves the data
                            // untouched and calls IsQueryCommandOK while LockSession is still
                            // held.
                            IsQueryCommandOK();
                        }
                    }
                    finally
                    {
                        // The lock is given up before the blocking Invoke below, so code on the UI
                        // thread that takes LockSession can't deadlock against this thread waiting
                        // on the UI.
                        GlobalVariable.LockSession.Set();
                    }
					try 
					{
						// InvokeRequired is true on this worker thread, so the list handler runs
						// on the UI thread and this call blocks until it returns. Any exception is
						// swallowed so polling continues, whether it comes from the form being
						// disposed or from the handler itself.
						if (this.InvokeRequired)
						{
							this.Invoke(new UpdateHarmonicsListValue(updateHarmonicsListValue), new object[] { arrayData });
						}
					}
					catch
					{
					}
                }
                else if (GlobalVariable.g_iHarmonicPhase == 1)
                {
                    // Same sequence as phase A, but the queries name phase B and the results go to
                    // arrayData.B.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        bytes = new Byte[8192];
                        Array.Clear(bytes, 0, bytes.Length);
                        if ((GlobalVariable.g_iHarmonicType) == 0)
                        {
                            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:HARM? B,U", bytes);
                        }
                        else
                        {
                            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:HARM? B,I", bytes);
                        }
                        if (iRet == 1)
                        {
                            ret = Encoding.Default.GetString(bytes, 0, 8192);
                            ret = ret.Trim('\0');
                            string[] dataArray = ret.Split(',');
                            if (dataArray.Length == 3 + 51 * 3)
                            {
                                double fTemp;
                                fTemp = 0;
                                dataArray[0] = dataArray[0].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[0], out fTemp))
                                {
                                    arrayData.B.fTotalTHD = fTemp;
                                }
                                fTemp = 0;
                                dataArray[1] = dataArray[1].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[1], out fTemp))
                                {
                                    arrayData.B.fTHDPercent = fTemp;
                                }
                                fTemp = 0;
                                dataArray[2] = dataArray[2].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[2], out fTemp))
                                {
                                    arrayData.B.fTHDFreq = fTemp;
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[3 + i] = dataArray[3 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[3 + i], out fTemp))
                                    {
                                        arrayData.B.fVOLT[i] = fTemp;
                                    }
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[54 + i] = dataArray[54 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[54 + i], out fTemp))
                                    {
                                        arrayData.B.fDIST[i] = fTemp;
                                    }
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[105 + i] = dataArray[105 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[105 + i], out fTemp))
                                    {
                                        arrayData.B.fPHAS[i] = fTemp;
                                    }
                                }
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
                    try
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new UpdateHarmonicsListValue(updateHarmonicsListValue), new object[] { arrayData });
                        }
                    }
                    catch
                    {
                    }
                }
                else if (GlobalVariable.g_iHarmonicPhase == 2)
                {
                    // Phase C follows the same steps into arrayData.C. Unlike A and B, it has no
                    // Invoke of its own and relies on the shared one below.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        bytes = new Byte[8192];
                        Array.Clear(bytes, 0, bytes.Length);
                        if ((GlobalVariable.g_iHarmonicType) == 0)
                        {
                            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:HARM? C,U", bytes);
                        }
                        else
                        {
                            iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "MEAS:HARM? C,I", bytes);
                        }
                        if (iRet == 1)
                        {
                            ret = Encoding.Default.GetString(bytes, 0, 8192);
                            ret = ret.Trim('\0');
                            string[] dataArray = ret.Split(',');
                            if (dataArray.Length == 3 + 51 * 3)
                            {
                                double fTemp;
                                fTemp = 0;
                                dataArray[0] = dataArray[0].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[0], out fTemp))
                                {
                                    arrayData.C.fTotalTHD = fTemp;
                                }
                                fTemp = 0;
                                dataArray[1] = dataArray[1].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[1], out fTemp))
                                {
                                    arrayData.C.fTHDPercent = fTemp;
                                }
                                fTemp = 0;
                                dataArray[2] = dataArray[2].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[2], out fTemp))
                                {
                                    arrayData.C.fTHDFreq = fTemp;
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[3 + i] = dataArray[3 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[3 + i], out fTemp))
                                    {
                                        arrayData.C.fVOLT[i] = fTemp;
                                    }
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[54 + i] = dataArray[54 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[54 + i], out fTemp))
                                    {
                                        arrayData.C.fDIST[i] = fTemp;
                                    }
                                }
                                for (int i = 0; i < 51; i++)
                                {
                                    fTemp = 0;
                                    dataArray[105 + i] = dataArray[105 + i].Replace(".", FsDecimalPoint);
                                    if (double.TryParse(dataArray[105 + i], out fTemp))
                                    {
                                        arrayData.C.fPHAS[i] = fTemp;
                                    }
                                }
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
                // Runs after whichever branch was taken. For phase 2, and for values outside 0 to
                // 2, this is the only list update of the pass. For phases 0 and 1, the list
                // handler is called a second time with the same data.
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateHarmonicsListValue(updateHarmonicsListValue), new object[] { arrayData });
                    }
                }
                catch
                {
                }

                // Vector data is read only while GlobalVariable.g_bReadVector is set. It uses its
                // own lock hold after the harmonic query, so another thread can issue commands
                // between the two.
                if (GlobalVariable.g_bReadVector)
                {
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        bytes = new Byte[8192];
                        Array.Clear(bytes, 0, bytes.Length);
                        // Uses the same 8192-byte buffer, decoding and NUL trimming as the
                        // harmonic queries.
                        iRet = IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VECT:DATA?", bytes);
                        if (iRet == 1)
                        {
                            ret = Encoding.Default.GetString(bytes, 0, 8192);
                            ret = ret.Trim('\0');
                            string[] dataArray = ret.Split(',');
                            // Exactly 12 fields are required. Fields 0 to 5 fill VectAV, VectAP,
                            // VectBV, VectBP, VectCV and VectCP, and fields 6 to 11 fill VectAA,
                            // VectAAP, VectBA, VectBAP, VectCA and VectCAP, in that order. Any
                            // other count leaves VrData as it was.
                            if (dataArray.Length == 12)
                            {
                                double fTemp;
                                fTemp = 0;
                                // As with the harmonic fields, a value is only overwritten when
                                // its text parses after the decimal-separator swap.
                                dataArray[0] = dataArray[0].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[0], out fTemp))
                                {
                                    arrayData.VrData.VectAV = fTemp;
                                }
                                fTemp = 0;
                                dataArray[1] = dataArray[1].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[1], out fTemp))
                                {
                                    arrayData.VrData.VectAP = fTemp;
                                }
                                fTemp = 0;
                                dataArray[2] = dataArray[2].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[2], out fTemp))
                                {
                                    arrayData.VrData.VectBV = fTemp;
                                }
                                fTemp = 0;
                                dataArray[3] = dataArray[3].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[3], out fTemp))
                                {
                                    arrayData.VrData.VectBP = fTemp;
                                }
                                fTemp = 0;
                                dataArray[4] = dataArray[4].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[4], out fTemp))
                                {
                                    arrayData.VrData.VectCV = fTemp;
                                }
                                fTemp = 0;
                                dataArray[5] = dataArray[5].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[5], out fTemp))
                                {
                                    arrayData.VrData.VectCP = fTemp;
                                }
                                fTemp = 0;
                                dataArray[6] = dataArray[6].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[6], out fTemp))
                                {
                                    arrayData.VrData.VectAA = fTemp;
                                }
                                fTemp = 0;
                                dataArray[7] = dataArray[7].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[7], out fTemp))
                                {
                                    arrayData.VrData.VectAAP = fTemp;
                                }
                                fTemp = 0;
                                dataArray[8] = dataArray[8].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[8], out fTemp))
                                {
                                    arrayData.VrData.VectBA = fTemp;
                                }
                                fTemp = 0;
                                dataArray[9] = dataArray[9].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[9], out fTemp))
                                {
                                    arrayData.VrData.VectBAP = fTemp;
                                }
                                fTemp = 0;
                                dataArray[10] = dataArray[10].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[10], out fTemp))
                                {
                                    arrayData.VrData.VectCA = fTemp;
                                }
                                fTemp = 0;
                                dataArray[11] = dataArray[11].Replace(".", FsDecimalPoint);
                                if (double.TryParse(dataArray[11], out fTemp))
                                {
                                    arrayData.VrData.VectCAP = fTemp;
                                }
                            }
                        }
                        else
                        {
                            // On a failed read the vector fields keep their previous values.
                            IsQueryCommandOK();
                        }
                    }
                    finally
                    {
                        GlobalVariable.LockSession.Set();
                    }
                    try
                    {
                        if (this.InvokeRequired)
                        {
                            // The vector handler gets the same shared object, so it also sees the
                            // harmonic values just parsed. Exceptions are swallowed here as in the
                            // harmonic updates.
                            this.Invoke(new UpdateVectorValue(updateVectorValue), new object[] { arrayData });
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
		
		#region List

        /// <summary>
        /// Abort raises ThreadAbortException inside the poll thread; its finally block still
        /// releases LockSession if the thread holds it, and a thread still waiting for the
        /// lock releases nothing.
        /// </summary>
        private void CloseListRunThread()
        {
            // The null check makes repeated calls harmless, and clearing the field after Abort
            // leaves no thread tracked. Abort is not joined, so the thread may still be finishing
            // when this returns.
            if (FListRunThread != null)
			{
				FListRunThread.Abort();
				FListRunThread=null;
			}
        }

        /// <summary>
        /// Resets the run button caption and calls SetListRunEnabled(false) before aborting the
        /// poll thread. FlanguageList must already hold the "Run" entry, as loaded by
        /// UpdateUILanguage.
        /// </summary>
        private void StopListRun()
        {
            btnListRun.Text = FlanguageList["Run"];
            SetListRunEnabled(false);
			CloseListRunThread();
        }

        /// <summary>
        /// Called on the UI thread through Invoke from ReadListRunThread. When
        /// switchParallelOr3Phase is on (its OnText is the "Parallel" caption) the step is shown in
        /// grdList, otherwise in grd3PhaseList. iCurrentStep is used as a zero-based row index, so
        /// step 2 selects the third row and scrolls it to the top.
        /// </summary>
        private void updateListRunValue(ListRunData data)
        {
			try
			{
                if (this.switchParallelOr3Phase.Value)
                {
                    // A step at or past the row count is ignored. A negative step passes this
                    // check and makes the row indexer throw, which the empty catch swallows.
                    if (data.iCurrentStep < grdList.RowCount)
                    {
                        if (grdList.Rows[data.iCurrentStep] == null)
                        {
                            return;
                        }
                        grdList.Rows[data.iCurrentStep].Selected = true;
                        grdList.FirstDisplayedScrollingRowIndex = data.iCurrentStep;
                    }
                }
                else
                {
                    if (data.iCurrentStep < grd3PhaseList.RowCount)
                    {
                        if (grd3PhaseList.Rows[data.iCurrentStep] == null)
                        {
                            return;
                        }
                        grd3PhaseList.Rows[data.iCurrentStep].Selected = true;
                        grd3PhaseList.FirstDisplayedScrollingRowIndex = data.iCurrentStep;
                    }
                }
			}
			catch
			{
			}
			// This line is outside the try, so the loop count is shown even when selecting the row
			// failed. Only the early return for a null row skips it.
			lblListCurrentLoop.Text=data.iCurrentLoop.ToString();
        }

        /// <summary>
        /// Endlessly polls the list-run progress with no pause between passes, and ends only
        /// through Abort in CloseListRunThread. Both queries are made in one lock hold, so no other
        /// thread's command runs between the loop-count and step reads. The ListRunData object is
        /// reused, so a failed query keeps the previous value of its field.
        /// </summary>
        private void ReadListRunThread()
        {
			ListRunData data=new ListRunData();
            byte[] bytes;
            string ret = "";
            while (true)
            {
                GlobalVariable.LockSession.WaitOne();
                try
                {
                    // Each reply is parsed as a single integer; the 255-byte buffer is decoded
                    // whole and NUL-trimmed.
                    bytes = new Byte[255];
                    Array.Clear(bytes, 0, bytes.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RUN:REPE?", bytes) == 1)
                    {
                        ret = Encoding.Default.GetString(bytes, 0, 255);
                        ret = ret.Trim('\0');
                        // The field is zeroed before parsing, and int.TryParse also sets it to 0
                        // on failure, so unreadable text shows as loop 0.
                        data.iCurrentLoop = 0;
                        int.TryParse(ret, out data.iCurrentLoop);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                    // The buffer is reused for the second query, so it must be cleared first.
                    // Otherwise a shorter reply would keep trailing bytes of the first one.
                    Array.Clear(bytes, 0, bytes.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RUN:RECO?", bytes) == 1)
                    {
                        ret = Encoding.Default.GetString(bytes, 0, 255);
                        ret = ret.Trim('\0');
                        // updateListRunValue later uses iCurrentStep directly as a grid row index.
                        data.iCurrentStep = 0;
                        int.TryParse(ret, out data.iCurrentStep);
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
                // This runs only after the lock is released, and Invoke blocks until
                // updateListRunValue returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new UpdateListRunValue(updateListRunValue), new object[] { data });
                }
            }
        }
		#endregion
	
        /// <summary>
        /// Loads the caption table for sLanguage from Config\Language.xml under the application
        /// start-up folder. It applies the captions to buttons, labels, tabs, group boxes and grid
        /// column headers. A missing file shows a message and keeps the current table. A null table
        /// from ReadUILanguage replaces the old one but changes no caption. Any exception is shown
        /// in a message box, and captions set before the failure stay applied.
        /// </summary>
        public void UpdateUILanguage(string sLanguage)
        {
			try
			{
				string sfilename;
				sfilename = Application.StartupPath + "\\Config\\Language.xml";
				// Checking File.Exists first gives a plain message for a missing file instead of
				// an exception from the reader.
				if (!File.Exists(sfilename))
				{
					MessageBox.Show("Language.xml isn't Exists!");
					return;
				}
				FlanguageList=ReadUILanguage(sfilename,sLanguage);
				if (FlanguageList!=null)
				{
					this.btnOnLine.Text=FlanguageList["OnLine"];
					this.btnOffLine.Text=FlanguageList["OffLine"];					
					this.btnClearProtect.Text=FlanguageList["ClearProtect"];
					this.btnConfig.Text=FlanguageList["Config"];
                    this.btnSetup.Text = FlanguageList["Setup"];
                    // The switch's on side is the parallel layout and its off side is three-phase.
                    // updateListRunValue picks its grid by this same switch value.
                    switchParallelOr3Phase.OnText = FlanguageList["Parallel"];
                    switchParallelOr3Phase.OffText = FlanguageList["3Phase"];
					this.lblOutputWave.Text=FlanguageList["Wave"];
					this.lblOutputOn.Text=FlanguageList["OutputOn"];
					this.lblOutputOff.Text=FlanguageList["OutputOff"];
					this.lblRelayOpen.Text=FlanguageList["RelayOn"];
					this.lblRelayClose.Text=FlanguageList["RelayOff"];
					this.lblSpeedHigh.Text=FlanguageList["HighSpeed"];
					this.lblSpeedLow.Text=FlanguageList["LowSpeed"];
					this.switchRangeAutoHigh.PositionLabels=FlanguageList["Range"];
					this.lblPeakHoldOn.Text=FlanguageList["PeakHoldOn"];
					this.lblPeakHoldOff.Text=FlanguageList["PeakHoldOff"];
					this.TabMeter.Text=FlanguageList["Meter"];
					this.TabScope.Text=FlanguageList["Scope"];	
					this.grpCurveVisible.Text=FlanguageList["CurveVisible"];					
					this.grpTrigSource.Text=FlanguageList["TrigSource"];					
					this.grpTrigMode.Text=FlanguageList["TrigMode"];					
					this.rdbTrigModeAuto.Text=FlanguageList["Auto"];					
					this.rdbTrigModeNorm.Text=FlanguageList["Norm"];					
					this.grpTrigSlope.Text=FlanguageList["TrigSlope"];					
					this.rdbTrigSlopePos.Text=FlanguageList["POS"];					
					this.rdbTrigSlopeNeg.Text=FlanguageList["NEG"];					
					this.rdbTrigSlopeANY.Text=FlanguageList["ANY"];					
					this.grpVRange.Text=FlanguageList["VRange"];					
					this.grpIRange.Text=FlanguageList["ARange"];					
					this.grpTDIV.Text=FlanguageList["TDIV"];					
					this.grpKnobSelect.Text=FlanguageList["KnobSet"];					
					this.rdbKnobSelectUB.Text=FlanguageList["UBase"];					
					this.rdbKnobSelectAB.Text=FlanguageList["ABase"];					
					this.rdbKnobSelectTL.Text=FlanguageList["TL"];					
					this.rdbKnobSelectTDel.Text=FlanguageList["TD"];
                    // The Run, Single, Stop and Auto captions reuse the general keys, and "Single"
                    // is shared by the scope button and the trigger-mode radio button.
                    btnScopeRun.Text = FlanguageList["Run"];
                    btnScopeSingle.Text = FlanguageList["Single"];
                    rdbTrigModeSingle.Text = FlanguageList["Single"];
                    btnScopeStop.Text = FlanguageList["Stop"];
                    btnScopeAuto.Text = FlanguageList["Auto"];
					this.TabHarmonic.Text=FlanguageList["Harmonic"];					
					this.panHarmonicsConfig.TitleText=FlanguageList["Config"];					
					this.grpSelectPhase.Text=FlanguageList["SelectPhase"];					
					this.grpTHDFormal.Text=FlanguageList["THDFormal"];					
					this.grpHarmonicType.Text=FlanguageList["HarmonicType"];					
					this.grpHarmonicOrder.Text=FlanguageList["HarmonicOrder"];
                    this.colHarmonicOrder.HeaderText = FlanguageList["Order"];
                    this.colUa.HeaderText = FlanguageList["UA"];
                    this.colPA.HeaderText = FlanguageList["PhaseA"];
                    this.colUb.HeaderText = FlanguageList["UB"];
                    this.colPB.HeaderText = FlanguageList["PhaseB"];
                    this.colUc.HeaderText = FlanguageList["UC"];
                    this.colPC.HeaderText = FlanguageList["PhaseC"];
                    this.TabList.Text = FlanguageList["List"];
					this.TabStep.Text=FlanguageList["Scan"];
                    this.colScanStartV.HeaderText = FlanguageList["StartVoltage"];
                    this.colScanStopV.HeaderText = FlanguageList["StopVoltage"];
                    this.colScanStepV.HeaderText = FlanguageList["StepVoltage"];
                    this.colScanStartF.HeaderText = FlanguageList["StartFrequency"];
                    this.colScanStopF.HeaderText = FlanguageList["StopFrequency"];
                    this.colScanStepF.HeaderText = FlanguageList["StepFrequency"];
                    this.colScanMode.HeaderText = FlanguageList["Mode"];
                    this.colScanPriority.HeaderText = FlanguageList["Priority"];
                    this.colScanRepetition.HeaderText = FlanguageList["Repetition"];
                    this.colScanDelay.HeaderText = FlanguageList["Delay"];
                    this.btnScanLoad.Text = FlanguageList["Load"];
                    this.btnScanDownLoad.Text = FlanguageList["DownLoad"];
                    this.btnScanAdd.Text = FlanguageList["Add"];
                    this.btnScanDelete.Text = FlanguageList["Delete"];
                    this.btnScanRun.Text = FlanguageList["Run"];
                    this.TabList.Text = FlanguageList["List"];										
					this.colListNo.HeaderText=FlanguageList["Order"];					
					this.colListWave.HeaderText=FlanguageList["Wave"];	
	                // Unit suffixes such as "(HZ)", "(V)", "(S)" and "(Deg)" are appended
	                // untranslated to the looked-up text.
	                this.colListFreq.HeaderText=FlanguageList["Freq"] + "(HZ)";				
					this.colListKFreq.HeaderText=FlanguageList["KFreq"];				
					this.colListAM.HeaderText=FlanguageList["AM"] + "(V)";					
					this.colListTime.HeaderText=FlanguageList["Time"] + "(S)";					
					this.colListKac.HeaderText=FlanguageList["Kac"] + "(S)";					
					this.colListSPhase.HeaderText=FlanguageList["SPhase"] + "(Deg)";					
					this.colListEPhase.HeaderText=FlanguageList["EPhase"] + "(Deg)";					
					this.colListType.HeaderText=FlanguageList["Type"];					
					this.colListOffSet.HeaderText=FlanguageList["Offset"];					
					this.btnListAdd.Text=FlanguageList["Add"];					
					this.btnListInsert.Text=FlanguageList["Insert"];					
					this.btnListDelete.Text=FlanguageList["Delete"];					
					this.btnListImport.Text=FlanguageList["Import"];					
					this.btnListExport.Text=FlanguageList["Export"];					
					this.lblListFileName.Text=FlanguageList["FileName"];					
					this.btnListLoad.Text=FlanguageList["Load"];					
					this.btnListDownLoad.Text=FlanguageList["DownLoad"];					
					this.lblListRunJump.Text=FlanguageList["RunJump"];					
					this.lblListRunCount.Text=FlanguageList["RunCount"];					
					this.btnListRun.Text=FlanguageList["Run"];					
					this.lblEndState.Text=FlanguageList["EndState"];
                    this.tabParallelList.Text = FlanguageList["Parallel"];
                    this.tab3PhaseList.Text = FlanguageList["3Phase"];
                    this.col3PhaseListOrder.HeaderText = FlanguageList["Order"];
                    // Three-phase list headers combine the shared keys with an untranslated phase
                    // prefix, so "A-" plus the "Wave" entry names the phase A wave column.
                    this.col3PhaseListAWave.HeaderText = "A-" + FlanguageList["Wave"];
                    this.col3PhaseListBWave.HeaderText = "B-" + FlanguageList["Wave"];
                    this.col3PhaseListCWave.HeaderText = "C-" + FlanguageList["Wave"];
                    this.col3PhaseListAAM.HeaderText = "A-" + FlanguageList["AM"] + "(V)";
                    this.col3PhaseListBAM.HeaderText = "B-" + FlanguageList["AM"] + "(V)";
                    this.col3PhaseListCAM.HeaderText = "C-" + FlanguageList["AM"] + "(V)";
                    this.col3PhaseListAOffSet.HeaderText = "A-" + FlanguageList["Offset"];
                    this.col3PhaseListBOffSet.HeaderText = "B-" + FlanguageList["Offset"];
                    this.col3PhaseListCOffSet.HeaderText = "C-" + FlanguageList["Offset"];
                    this.col3PhaseListFreq.HeaderText = FlanguageList["Freq"] + "(HZ)";
                    this.col3PhaseListKFreq.HeaderText = FlanguageList["KFreq"];
                    this.col3PhaseListTime.HeaderText = FlanguageList["Time"] + "(S)";
                    this.col3PhaseListKac.HeaderText = FlanguageList["Kac"] + "(S)";
                    this.col3PhaseListSPhase.HeaderText = FlanguageList["SPhase"] + "(Deg)";
                    this.col3PhaseListEPhase.HeaderText = FlanguageList["EPhase"] + "(Deg)";
                    this.col3PhaseListType.HeaderText = FlanguageList["Type"];
                    this.TabTHDWave.Text = FlanguageList["THDWaveConfigure"];					
					
					this.colTHDWaveThdOrder.HeaderText=FlanguageList["Order"];										
					this.colTHDWaveThdValue.HeaderText=FlanguageList["Value"];					
					this.colTHDWaveThdPhase.HeaderText=FlanguageList["Phase"];					
					this.lblThdWaveOrder.Text=FlanguageList["Order"];					
					this.lblThdValue.Text=FlanguageList["Value"];					
					this.lblThdPhase.Text=FlanguageList["Phase"];					
					this.btnThdWaveEdit.Text=FlanguageList["Edit"];
                    this.TabSelfDefineWave.Text = FlanguageList["SelfDefineWave"];					
					this.colSelfDefineWaveOrder.HeaderText=FlanguageList["Order"];										
					this.colSelfDefineWaveValue.HeaderText=FlanguageList["Value"];					
					this.btnSelfDefineWaveImport.Text=FlanguageList["Import"];					
					this.btnSelfDefineWaveExport.Text=FlanguageList["Export"];					
					this.lblSelfDefineWaveFileName.Text=FlanguageList["FileName"];					
					this.btnSelfDefineWaveLoad.Text=FlanguageList["Load"];					
					this.btnSelfDefineWaveDownLoad.Text=FlanguageList["DownLoad"];					
					this.btnThdWaveDownLoad.Text=FlanguageList["DownLoad"];					
					this.btnThdWaveClear.Text=FlanguageList["Clear"];
                    this.mnusaveScope.Text = FlanguageList["SaveToBmp"];
                    this.mnuexportToExcel.Text = FlanguageList["ExportToExcel"];
					this.panStandard.TitleText=FlanguageList["List"];					
					this.panSurgeTrap.TitleText=FlanguageList["SurgeTrap"];					
					this.grpSurgeTrap.Text=FlanguageList["SurgeTrap"];					
					this.rdbSurgeTrapEnable.Text=FlanguageList["Enable"];					
					this.rdbSurgeTrapDisable.Text=FlanguageList["Disable"];					
					this.lblListFrequency.Text=FlanguageList["Frequency"];					
					this.lblListPeriod.Text=FlanguageList["Period"];					
					this.lblListStart.Text=FlanguageList["Start"];					
					this.lblListWidth.Text=FlanguageList["Width"];					
					this.lblListPercent.Text=FlanguageList["Percent"];					
					this.btnSurgeTrapRun.Text=FlanguageList["Run"];					
					this.panHarmonicsBar.TitleText=FlanguageList["Bar"];					
					this.panHarmonicsList.TitleText=FlanguageList["List"];					
					this.lblOutputMode.Text=FlanguageList["Mode"];					
					this.lblTrigCtrlOn.Text=FlanguageList["TrigCtrlOn"];					
					this.lblTrigCtrlOff.Text=FlanguageList["TrigCtrlOff"];
                    this.lblBalance.Text = FlanguageList["Balance"];
                    this.lblUnBalance.Text = FlanguageList["UnBalance"];
				}
			}
			catch (Exception ex)
			{
                MessageBox.Show(ex.Message);
			}
		}

        /// <summary>
        /// Sets FbFirstRun back to true first, so the reset happens even when the form is already
        /// offline. When btnOffLine is disabled, the method stops there without contacting the
        /// instrument. Otherwise it calls UnLinkDevice and then ItePow_LocalMode for
        /// FiHardwareAddr.
        /// </summary>
        public void CloseForm()
        {   
            FbFirstRun = true;
            if (!btnOffLine.Enabled)
                return;
                        
            UnLinkDevice();
            try
            {
                // The local-mode command is sent while holding LockSession, so it can't interleave
                // with a query from a poll thread that is still running.
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.ItePow_LocalMode(FiHardwareAddr);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            
        }
    }
}
