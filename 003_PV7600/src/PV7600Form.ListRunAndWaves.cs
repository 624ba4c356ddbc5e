/*
 * Runs the form's list, harmonic, THD-wave and self-defined-wave pages, turning grid rows and
 * editor values into text commands sent through IteVirtualLayerClass to the device at
 * FiHardwareAddr, and turning device replies back into grid rows. Every device command here is
 * sent between GlobalVariable.LockSession.WaitOne and a Set in a finally block, so command
 * sequences from different handlers cannot interleave. FbFirstRun makes most handlers return at
 * once, and FbLoadOrImport stops cell edits from redrawing the plot while a whole grid is being
 * filled. Numbers go out with FsDecimalPoint replaced by '.', and come back with '.' replaced by
 * FsDecimalPoint before they are parsed with the current culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DevComponents.DotNetBar;


namespace PV7600
{
    public partial class PV7600Form : Form
    {
        /// <summary>
        /// Sends the whole three-phase list as one ordered sequence: LIST:CLE, then the name,
        /// repeat count, jump and end state, then three LIST:RECO records per grid row, and last
        /// LIST:SAVE. Any command that returns 0 ends the method at once, so the device can be left
        /// with a partly written list. The finally block still releases the lock and hides the
        /// progress bar. The file name is added to cbxFileName only when every step, including the
        /// save, has succeeded.
        /// </summary>
        private void DownLoad3PhaseList()
        {
            string strCmd = "";
            try
            {
                // The lock is held for the whole sequence, so no other handler can send a command
                // between the clear and the save.
                GlobalVariable.LockSession.WaitOne();
                prgList.Visible = true;
                prgList.Value = 0;

                //Clear List
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:CLE") == 0 /*IVLC_FAIL*/)
                {
                    return ;
                }
                // Waits 100 ms after the clear before the next command is sent.
                Thread.Sleep(100);
                //Set List Name
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:NAME '" + cbxFileName.Text.Replace("'", "''") + "'") == 0 /*IVLC_FAIL*/)
                {
                    return ;
                }
                //Set List RepeatCount
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:REPE " + edtListRunCount.Value.ToString()) == 0 /*IVLC_FAIL*/)
                {
                    return ;
                }
                //Set List RepeatJump
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:JUMP " + edtListRunJump.Value.ToString()) == 0 /*IVLC_FAIL*/)
                {
                    return ;
                }
                //Set List End State
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:ENDS " + cbxEndState.SelectedIndex.ToString()) == 0 /*IVLC_FAIL*/)
                {
                    return ;
                }

                // Maximum is the row count and Value is set to i before row i is sent, so the bar
                // never reaches Maximum inside the loop. It is hidden in the finally block.
                prgList.Maximum = grd3PhaseList.RowCount;
                for (int i = 0; i < grd3PhaseList.RowCount; i++)
                {
                    // Each row gives three records. strCmd first holds the phase's wave name from
                    // cells 1, 2 or 3, trimmed and lowercased, and is then overwritten by the full
                    // comma-separated record built from it.
                    prgList.Value = i;

                    //A PHASE
                    strCmd = grd3PhaseList.Rows[i].Cells[1].Value.ToString().Trim().ToLower();

                    // Cells 10 to 15 are shared by all three phases. Cells 4 to 6 (AM) and 7 to 9
                    // (offset) hold the per-phase values for A, B and C. Every number is rewritten
                    // with '.' so the source receives the same text whatever the local decimal
                    // separator is.
                    string sFreq = grd3PhaseList.Rows[i].Cells[11].Value.ToString();
                    sFreq = sFreq.Replace(FsDecimalPoint, ".");
                    string sAM = grd3PhaseList.Rows[i].Cells[4].Value.ToString();
                    sAM = sAM.Replace(FsDecimalPoint, ".");
                    string sTime = grd3PhaseList.Rows[i].Cells[12].Value.ToString();
                    sTime = sTime.Replace(FsDecimalPoint, ".");
                    string sKac = grd3PhaseList.Rows[i].Cells[13].Value.ToString();
                    sKac = sKac.Replace(FsDecimalPoint, ".");
                    string sSPhase = grd3PhaseList.Rows[i].Cells[14].Value.ToString();
                    sSPhase = sSPhase.Replace(FsDecimalPoint, ".");
                    string sEPhase = grd3PhaseList.Rows[i].Cells[15].Value.ToString();
                    sEPhase = sEPhase.Replace(FsDecimalPoint, ".");
                    string sOffSet = grd3PhaseList.Rows[i].Cells[7].Value.ToString();
                    sOffSet = sOffSet.Replace(FsDecimalPoint, ".");
                    string sKFreq = grd3PhaseList.Rows[i].Cells[10].Value.ToString();
                    sKFreq = sKFreq.Replace(FsDecimalPoint, ".");

                    // The field order is the single-phase record's: wave index, Freq, AM, Time,
                    // Kac, SPhase, EPhase, OffSet, KFreq, then the list row index from cell 16.
                    // The B and C records below keep this order and change only the wave and phase
                    // fields.
                    strCmd = GetWaveIndexFromTypeName(strCmd) + "," 
                        + sFreq + "," 
                        + sAM + "," 
                        + sTime + "," 
                        + sKac + "," 
                        + sSPhase + "," 
                        + sEPhase + "," 
                        + sOffSet + "," 
                        + sKFreq + "," 
                        + GetListRowIndexFromTypeName(grd3PhaseList.Rows[i].Cells[16].Value.ToString().ToLower());

                    // The record is sent as LIST:RECO <phase>,<row>,'<fields>'. For example, the A
                    // record of the first row is LIST:RECO A,0,'...'. The phase letter and the
                    // same row index tie the three records of one grid row together.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A," + i.ToString() + ",'" + strCmd + "'") == 0 /*IVLC_FAIL*/)
                    {
                        return ;
                    }

                    //B PHASE
                    strCmd = grd3PhaseList.Rows[i].Cells[2].Value.ToString().Trim().ToLower();

                    // Only the two phase fields are re-read for B. The shared values are reused
                    // from the A record.
                    sAM = grd3PhaseList.Rows[i].Cells[5].Value.ToString();
                    // For phase B, the AM value comes from cell 5 and the offset from cell 8. All
                    // other fields keep the values read for A.
                    sAM = sAM.Replace(FsDecimalPoint, ".");
                    sOffSet = grd3PhaseList.Rows[i].Cells[8].Value.ToString();
                    sOffSet = sOffSet.Replace(FsDecimalPoint, ".");

                    strCmd = GetWaveIndexFromTypeName(strCmd) + "," 
                        + sFreq + "," 
                        + sAM + "," 
                        + sTime + "," 
                        + sKac + "," 
                        + sSPhase + "," 
                        + sEPhase + "," 
                        + sOffSet + "," 
                        + sKFreq + "," 
                        + GetListRowIndexFromTypeName(grd3PhaseList.Rows[i].Cells[16].Value.ToString().ToLower());

                    // If B fails after A was accepted, the method stops with only A written for
                    // this row.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO B," + i.ToString() + ",'" + strCmd + "'") == 0  /*IVLC_FAIL*/)
                    {
                        return ;
                    }

                    //C PHASE
                    strCmd = grd3PhaseList.Rows[i].Cells[3].Value.ToString().Trim().ToLower();

                    // For phase C, the AM value comes from cell 6 and the offset from cell 9.
                    sAM = grd3PhaseList.Rows[i].Cells[6].Value.ToString();
                    sAM = sAM.Replace(FsDecimalPoint, ".");
                    sOffSet = grd3PhaseList.Rows[i].Cells[9].Value.ToString();
                    sOffSet = sOffSet.Replace(FsDecimalPoint, ".");

                    strCmd = GetWaveIndexFromTypeName(strCmd) + "," 
                        + sFreq + "," 
                        + sAM + "," 
                        + sTime + "," 
                        + sKac + "," 
                        + sSPhase + "," 
                        + sEPhase + "," 
                        + sOffSet + "," 
                        + sKFreq + "," 
                        + GetListRowIndexFromTypeName(grd3PhaseList.Rows[i].Cells[16].Value.ToString().ToLower());

                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO C," + i.ToString() + ",'" + strCmd + "'") == 0 /*IVLC_FAIL*/)
                    {
                        return ;
                    }

                }

                // LIST:SAVE is sent only after every row's three records were accepted.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:SAVE") == 0 /*IVLC_FAIL*/)
                {
                    return ;
                }
                // The name is added only if the combo box does not list it yet, so saving under
                // the same name again adds no duplicate.
                if (cbxFileName.Items.IndexOf(cbxFileName.Text) < 0)
                {
                    cbxFileName.Items.Add(cbxFileName.Text);
                }
       
            }
            finally
            {
                // This also runs on every early return, so the lock is never left held after a
                // failed command.
                GlobalVariable.LockSession.Set();
                prgList.Visible = false;
            }
        }

        /// <summary>
        /// The handler checks the grid of the selected tab (0 is the single-phase list, any other
        /// tab the three-phase list) and then downloads that grid. Nothing is sent while FbFirstRun
        /// is set or while the file name is empty.
        /// </summary>
        private void btnListDownLoad_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            if (cbxFileName.Text.Equals(""))
            {
                return;
            }
            // A row with an empty cell, such as one whose load query failed, stops the download
            // before anything is sent.
            foreach (DataGridViewRow row in (superTabControlList.SelectedTabIndex == 0) ? grdList.Rows : grd3PhaseList.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Convert.ToString gives "" for a null value as well as for an empty string,
                    // so an unset cell also stops the download.
                    if (Convert.ToString(cell.Value) == "")
                    {
                        return;
                    }
                }
            }
            if (superTabControlList.SelectedTabIndex == 0)
            {
                DownLoadList();
            }
            else
            {
                DownLoad3PhaseList();
            }  
            // An early return inside the two download methods does not throw, so this message is
            // still shown after them.
            MessageBox.Show(FlanguageList["DownLoadFinished"]);
        }

        /// <summary>
        /// Passing true locks every control that could change the output while a list runs, and
        /// passing false unlocks them.
        /// </summary>
        private void SetListRunEnabled(bool bRun)
        {
            cbxOutputWave.Enabled = (!bRun);
            btnConfig.Enabled = (!bRun);
            btnSetup.Enabled = (!bRun);
            panMainPanel.Enabled = (!bRun);
            panScanControl.Enabled = (!bRun);
            panListControl1.Enabled = (!bRun);
            panListControl2.Enabled = (!bRun);
            grdList.Enabled = (!bRun);
            grd3PhaseList.Enabled = (!bRun);
            // btnSurgeTrapRun is only changed while surge trap is enabled. Otherwise it keeps its
            // current state in both directions.
            if (rdbSurgeTrapEnable.Checked)
            {
                btnSurgeTrapRun.Enabled = (!bRun);
            }
            grpSurgeTrap.Enabled = (!bRun);
            panSurgeTrap.Enabled = (!bRun);
            cbxOutputWave.Enabled = (!bRun);

        }

        /// <summary>
        /// The button's current text picks the command: LIST:RUN when it equals the localized "Run"
        /// text, otherwise LIST:STOP. This handler does not change the text, so the text has to
        /// follow the run state from somewhere else.
        /// </summary>
        private void btnListRun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (btnListRun.Text == FlanguageList["Run"])
                {
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RUN") == 0 /*IVLC_FAIL*/)
                    {
                        return;
                    }
                }
                else
                {
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:STOP") == 0 /*IVLC_FAIL*/)
                    {
                        return;
                    }
                }

            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void PV7600Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// On every tab change after startup, any pending THD-wave state on the device is reset,
        /// the main panel is enabled, and the view for the selected index is shown. Any exception
        /// in these steps is swallowed.
        /// </summary>
        private void tabControlMain_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }

            try
            {
                // The flag is cleared before the command is sent, so the reset is sent only once
                // even if the write fails. It also runs when the newly selected tab is the
                // THD-wave tab itself.
                if (FbEnterThdWave)
                {
                    FbEnterThdWave = false;
                    try
                    {
                        GlobalVariable.LockSession.WaitOne();
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:THD:SEC A,0");
                    }
                    finally
                    {
                        GlobalVariable.LockSession.Set();
                    }
                }

                // The main panel is enabled before the view is chosen, so each Display method
                // starts from an enabled panel and can disable it again.
                SetMainPanelEnabled(true);
                // Indexes 0 to 6 follow the tab order. Any other index shows no view.
                switch (tabControlMain.SelectedTabIndex)
                {
                    case 0:
                        DisplayMeterForm();
                        break;
                    case 1:       
                        DisplayScopeForm();
 
                        break;
                    case 2:
                        DisplayHarmonicForm();                           
                        break;
                    case 3:
                        DisplayListForm();
                        break;
                    case 4: //Step
                        DisplayStepForm();
                        break;
                    case 5: //Harmonic THD Wave
                        DisplayTHDWaveForm();                            
                        break;
                    case 6: //Self-Define Wave
                        DisplaySelfDefineWaveForm();
                        break;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The phase is stored in g_iHarmonicPhase as 0 for A, 1 for B and 2 for C. The index and
        /// the highlight colour change only after the device accepted HARM:PHAS, so on failure they
        /// keep showing the previous phase.
        /// </summary>
        private void rdbHarmonicAPhase_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }

            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:PHAS A") == 0 /*IVLC_FAIL*/)
                {
                    return;
                }
                // A and the value 0 pair with yellow. The B and C handlers pair 1 with lime and 2
                // with red.
                GlobalVariable.g_iHarmonicPhase = 0;
                ctlHarmonicTHD.CellBackColor = Color.Yellow; //A-fase
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbHarmonicBPhase_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }

            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:PHAS B") == 0 /*IVLC_FAIL*/)
                {
                    return;
                }
                GlobalVariable.g_iHarmonicPhase = 1;
                ctlHarmonicTHD.CellBackColor = Color.Lime; //B-fase
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbHarmonicCPhase_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }

            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:PHAS C") == 0 /*IVLC_FAIL*/)
                {
                    return;
                }
                GlobalVariable.g_iHarmonicPhase = 2;
                ctlHarmonicTHD.CellBackColor = Color.Red; //C-fase
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Unlike the phase handlers, the write result is ignored here, and g_iHarmonicType is set
        /// to 0 for U after the lock is released, even if the command failed.
        /// </summary>
        private void rdbHarmonicTypeU_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:SELE A,U");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            GlobalVariable.g_iHarmonicType = 0;
        }

        private void rdbHarmonicTypeI_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:SELE A,I");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            GlobalVariable.g_iHarmonicType = 1;
        }

        /// <summary>
        /// The grid title is changed to %r whether or not HARM:FORM A,R succeeded. The %f handler
        /// below works the same way.
        /// </summary>
        private void rdbHarmonicSetupTHDFormalr_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:FORM A,R");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            SetHarmonicListTitle("%r");
        }

        private void rdbHarmonicSetupTHDFormalf_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:FORM A,F");
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            SetHarmonicListTitle("%f");
        }

        /// <summary>
        /// Adds column 1 of every THD-wave row except iRow, then adds the value in edtThdValue in
        /// place of that row's current value. The result is the total the grid would have after the
        /// edit. For example, with rows 0.1, 0.15 and 0.05 and row 2 edited to 0.08, the total is
        /// 0.1 + 0.15 + 0.08 = 0.33.
        /// </summary>
        private double GetTotalValueFromThdWaveValue(int iRow)
        {
            double dbTotalValue = 0;

            for (int i = 0; i < grdThdWave.RowCount; i++)
            {
                if (iRow != i)
                {
                    dbTotalValue = dbTotalValue + (Convert.ToDouble(grdThdWave.Rows[i].Cells[1].Value.ToString()));
                }
            }

            dbTotalValue = dbTotalValue + edtThdValue.Value;

            return dbTotalValue;
        }

        /// <summary>
        /// Writes the three editor values into the selected row and sends the same order, amplitude
        /// and phase to the device as NORM:THD:ORD:DATA A,'order,amp,phase'.
        /// </summary>
        private void btnThdWaveEdit_Click(object sender, EventArgs e)
        {

            if (grdThdWave.CurrentRow == null)
            {
                return;
            }

            // The lock is taken before the try, so the finally block that releases it covers the
            // early return below.
            GlobalVariable.LockSession.WaitOne();
            try
            {
                int currentRow = grdThdWave.CurrentRow.Index;
                if (currentRow < 0)
                {
                    return;
                }

                // Totals up to 0.3 are accepted. The small margin above 0.3 lets sums such as 0.1
                // + 0.2, which come out just above 0.3 as doubles, pass. In the example above,
                // 0.33 is rejected with the OverFlow message and neither the grid nor the device
                // is changed.
                if (GetTotalValueFromThdWaveValue(currentRow) > 0.300001)
                {
                    MessageBox.Show(FlanguageList["OverFlow"]);
                    return;
                }

       
                // The grid is updated before the command is sent, and the write result is not
                // checked, so a failed write leaves the grid showing values the device does not
                // have.
                grdThdWave.Rows[currentRow].Cells[0].Value = Convert.ToInt32(edtTHDWaveOrder.Text);
                grdThdWave.Rows[currentRow].Cells[1].Value = edtThdValue.Value;
                grdThdWave.Rows[currentRow].Cells[2].Value = edtThdPhase.Value;
                                
                string strAmp;
                string strPhase;
                string strDecimalPointValue = edtThdValue.Value.ToString();
                // Amplitude and phase are sent with '.' as separator. The order text is sent as
                // typed.
                strDecimalPointValue = strDecimalPointValue.Replace(FsDecimalPoint, ".");
                strAmp = strDecimalPointValue;

                strDecimalPointValue = edtThdPhase.Value.ToString();
                strDecimalPointValue = strDecimalPointValue.Replace(FsDecimalPoint, ".");
                strPhase = strDecimalPointValue;

                string strCmd = "'" + edtTHDWaveOrder.Text + "," + strAmp + "," + strPhase + "'";
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:THD:ORD:DATA A," + strCmd);
            }
            finally
            {

                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Copies the entered row into the three editors. The (double) casts only succeed when the
        /// cells hold boxed doubles, and any exception ends the copy silently, which can leave the
        /// editors partly updated.
        /// </summary>
        private void grdThdWave_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                edtTHDWaveOrder.Text = grdThdWave.Rows[e.RowIndex].Cells[0].Value.ToString();
                edtThdValue.Value = (double)grdThdWave.Rows[e.RowIndex].Cells[1].Value;
                edtThdPhase.Value = (double)grdThdWave.Rows[e.RowIndex].Cells[2].Value;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Redraws the whole plot from the grid: each row with a value becomes a point, with the
        /// row index as X and the value as Y.
        /// </summary>
        private void DrawSelfDefineWavePlot()
        {
            if (pltSelfDefineWave == null)
            {
                return;
            }
            try
            {
                string strvalue;
                int i = 0;
                double m = 0;
                pltSelfDefineWave.ClearAllData();
                for (i = 0; i < grdSelfDefineWave.Rows.Count; i++)
                {
                    // Rows with empty text are skipped, but i still advances, so the later points
                    // keep their own row index as X and a gap appears in the curve.
                    if (!string.IsNullOrEmpty(grdSelfDefineWave.Rows[i].Cells[1].Value.ToString()))
                    {
                        strvalue = grdSelfDefineWave.Rows[i].Cells[1].Value.ToString();
                        m = Convert.ToDouble(strvalue);
                        // A value outside -1 to 1 is reported as "row = value" but is still
                        // plotted.
                        if ((m > 1.0) || (m < -1.0))
                        {
                            MessageBox.Show(i.ToString() + " = " + grdSelfDefineWave.Rows[i].Cells[1].Value.ToString());
                        }
                        pltSelfDefineWave.get_Channel(0).AddXY(i, m);
                    }
                }
            }
            catch (System.Exception e)
            {
                // A value that fails to parse ends the redraw. The points added before it stay on
                // the plot.
                MessageBox.Show(e.Message);
                return;
            }
        }

        /// <summary>
        /// Writes each row's zero-based position into column 0. Load and import add rows with only
        /// column 1 filled, so this gives them their index. The CellValueChanged handler ignores
        /// column 0, so renumbering does not redraw the plot.
        /// </summary>
        private void SortSelfDefineWaveList()
        {
            for (int i = 0; i < grdSelfDefineWave.Rows.Count; i++)
            {
                grdSelfDefineWave.Rows[i].Cells[0].Value = i.ToString();
            }
        }

        /// <summary>
        /// Recalls a stored wave by name on the device and reads it back in 64 groups, filling one
        /// grid row per value, and then numbers and plots the rows.
        /// </summary>
        private void btnSelfDefineWaveLoad_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            if (cbxSelfDefineWaveFileName.Text.Equals(""))
            {
                return;
            }
     
            int i;
            byte[] bData = new byte[1024];
            string str = "";


            try
            {
                FbLoadOrImport = true;
                // The grid and plot are cleared before the recall, so a failed RECAll leaves both
                // empty.
                grdSelfDefineWave.Rows.Clear();
                pltSelfDefineWave.ClearAllData();

                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SELF:RECAll '" + cbxSelfDefineWaveFileName.Text.Replace("'", "''") + "'") == 0 /*IVLC_FAIL*/)
                {
                    // Returning here skips the LoadFinished message after the finally block, so
                    // the message only follows a recall that was accepted.
                    return;
                }
                prgSelfDefineWave.Visible = true;
                prgSelfDefineWave.Value = 0;
                // FbFirstRun is set while the rows are filled, so CellValueChanged and the other
                // guarded handlers return at once during the load.
                FbFirstRun = true;

                // 64 groups are read. The download builds groups of 16 values, so a full wave of
                // 1024 rows makes groups 0 to 63.
                for (i = 0; i < 64; i++)
                {

                    // The buffer is cleared before each read, so a shorter reply cannot keep bytes
                    // from the previous one.
                    Array.Clear(bData, 0, bData.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SELF:GROU:DATA? " + i.ToString(), bData) == 1 /*IVLC_OK*/)
                    {
                        // Only the first 255 bytes of the 1024-byte buffer are decoded, and the
                        // NUL padding left after the reply is trimmed off.
                        string strData = System.Text.Encoding.Default.GetString(bData, 0, 255);
                        str = strData.Trim('\0');
                        // Each comma-separated value in the reply becomes one new grid row, in
                        // reply order.
                        string[] data = str.Split(',');
                        for (int j = 0; j < data.Length; j++)
                        {
                            int iListRowIndex;
                            iListRowIndex = grdSelfDefineWave.Rows.Add();
                            data[j] = data[j].Replace(".", FsDecimalPoint);

                            double currentValue = Convert.ToDouble(data[j]);
                            // Values are clamped to -1 to 1. For example, 1.2 is stored as 1 and
                            // -3 as -1.
                            if (currentValue > 1.0000000)
                                grdSelfDefineWave.Rows[iListRowIndex].Cells[1].Value = 1;
                            else if (currentValue < -1.0000000)
                                grdSelfDefineWave.Rows[iListRowIndex].Cells[1].Value = -1;
                            else
                                grdSelfDefineWave.Rows[iListRowIndex].Cells[1].Value = currentValue;
                            prgSelfDefineWave.Value = prgSelfDefineWave.Value + 1;
                        }
                        Thread.Sleep(30);
                    }
                    else
                    {
                        // A group whose query fails adds no rows, and the loop goes on with the
                        // next group, so the later values move up by the missing count.
                        IsQueryCommandOK();
                    }
                }
                prgSelfDefineWave.Visible = false;
                // This runs while FbFirstRun is still set, so neither the renumbering nor the
                // redraw triggers a second redraw.
                SortSelfDefineWaveList();
                DrawSelfDefineWavePlot();
            }
            finally
            {
                // FbFirstRun was false on entry, so it is cleared on every exit, also when a reply
                // fails to parse.
                FbFirstRun = false;
                FbLoadOrImport = false;
                GlobalVariable.LockSession.Set();
            }
            MessageBox.Show(FlanguageList["LoadFinished"]);
        }

        /// <summary>
        /// Gives the grid a storage slot on the device, keeping the name lists in step, and then
        /// sends the rows in groups of 16 and saves them. A name that is not listed yet either goes
        /// into a new slot or replaces the last slot.
        /// </summary>
        private void btnSelfDefineWaveDownLoad_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }
            if (cbxSelfDefineWaveFileName.Text.Equals(""))
            {
                return;
            }
            bool bExist = true;
            // iExistIndex is the name's position in the combo box, or -1 if it is not listed. That
            // position is used as the device slot number for SELF:SAVE:EXIS.
            int iExistIndex = cbxSelfDefineWaveFileName.Items.IndexOf(cbxSelfDefineWaveFileName.Text);
            try
            {

                if (iExistIndex < 0)
                {
                    // While fewer than five names are listed, a new name is added to the combo box
                    // and to the four wave columns of both lists. It is saved with a plain
                    // SELF:SAVE.
                    if (cbxSelfDefineWaveFileName.Items.Count < 5)
                    {
                        colListWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        col3PhaseListAWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        col3PhaseListBWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        col3PhaseListCWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        cbxSelfDefineWaveFileName.Items.Add(cbxSelfDefineWaveFileName.Text);
                        iExistIndex = cbxSelfDefineWaveFileName.Items.Count - 1;
                        bExist = false;
                    }
                    else
                    {
                        // With five names listed, the one at index 4 is dropped everywhere and the
                        // new name takes its place. The data is saved over slot 4.
                        string strOldWaveName = (string)cbxSelfDefineWaveFileName.Items[4];
                        int iIndex = colListWave.Items.IndexOf(strOldWaveName);
                        if (iIndex > -1)
                        {
                            colListWave.Items.RemoveAt(iIndex);
                        }
                        col3PhaseListAWave.Items.Remove(strOldWaveName);
                        col3PhaseListBWave.Items.Remove(strOldWaveName);
                        col3PhaseListCWave.Items.Remove(strOldWaveName);
                        // The new name goes back to index 4 because Add appends after the four
                        // remaining items.
                        cbxSelfDefineWaveFileName.Items.RemoveAt(4);
                        cbxSelfDefineWaveFileName.Items.Add(cbxSelfDefineWaveFileName.Text);
                        colListWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        col3PhaseListAWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        col3PhaseListBWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        col3PhaseListCWave.Items.Add(cbxSelfDefineWaveFileName.Text);
                        iExistIndex = 4;
                        bExist = true;
                        // List rows that used the dropped name are renamed to the new one, so no
                        // list row is left pointing at a wave that is no longer listed. Only cell
                        // 1 is checked in the single-phase list, and cells 1 to 3 in the
                        // three-phase list.
                        for (int i = 0; i < grdList.RowCount; i++)
                        {
                            if (grdList.Rows[i].Cells[1].Value.ToString() == strOldWaveName)
                            {
                                grdList.Rows[i].Cells[1].Value = cbxSelfDefineWaveFileName.Text;
                            }
                        }

                        for (int i = 0; i < grd3PhaseList.RowCount; i++)
                        {
                            if (grd3PhaseList.Rows[i].Cells[1].Value.ToString() == strOldWaveName)
                            {
                                grd3PhaseList.Rows[i].Cells[1].Value = cbxSelfDefineWaveFileName.Text;
                            }
                            if (grd3PhaseList.Rows[i].Cells[2].Value.ToString() == strOldWaveName)
                            {
                                grd3PhaseList.Rows[i].Cells[2].Value = cbxSelfDefineWaveFileName.Text;
                            }
                            if (grd3PhaseList.Rows[i].Cells[3].Value.ToString() == strOldWaveName)
                            {
                                grd3PhaseList.Rows[i].Cells[3].Value = cbxSelfDefineWaveFileName.Text;
                            }

                        }

                    }
                }
                else
                {
                    // An existing name is saved over its own slot, with iExistIndex being its
                    // position in the combo box.
                    bExist = true;
                }

            }
            catch (System.Exception e1)
            {
                // A failure while updating the name lists is shown but does not stop the download
                // below.
                System.Windows.Forms.MessageBox.Show(e1.Message);
            }

            string strCmd = "";
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The name is quoted the same way as the list name, with single quotes doubled.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SELF:NAME '" + cbxSelfDefineWaveFileName.Text.Replace("'", "''") + "'") == 0 /*IVLC_FAIL*/)
                {
                    return;
                }
                prgSelfDefineWave.Visible = true;
                prgSelfDefineWave.Value = 0;

                int iGroup = 0;
                // Rows are read in blocks of 16. A last block short of 16 rows, as after importing
                // a shorter file, is filled up with 0. Group numbers start at 0 and go up by one
                // for each block.
                for (int i = 0; i < grdSelfDefineWave.RowCount; i = i + 16)
                {
                    strCmd = "";
                    for (int j = 0; j < 16; j++)
                    {
                        if (j < 15)
                        {
                            string strDecimalPointValue = "";
                            // Positions past the last row are sent as "0". For example, with 20
                            // rows, group 1 holds rows 16 to 19 followed by twelve zeros.
                            strDecimalPointValue = (i + j < grdSelfDefineWave.RowCount) ? grdSelfDefineWave.Rows[i + j].Cells[1].Value.ToString() : "0";
                            strDecimalPointValue = strDecimalPointValue.Replace(FsDecimalPoint, ".");                           
                            // The first 15 values end with a comma and the 16th does not, so each
                            // group is exactly 16 comma-separated values.
                            strCmd = strCmd + strDecimalPointValue + ",";
                        }
                        else
                        {
                            string strDecimalPointValue = "";
                            strDecimalPointValue = (i + j < grdSelfDefineWave.RowCount) ? grdSelfDefineWave.Rows[i + j].Cells[1].Value.ToString() : "0";
                            strDecimalPointValue = strDecimalPointValue.Replace(FsDecimalPoint, ".");
                            strCmd = strCmd + strDecimalPointValue;
                        }
                        prgSelfDefineWave.Value = prgSelfDefineWave.Value + 1;
                    }
                    strCmd = "'" + strCmd + "'";
                    // Each group is sent as SELF:GROU:DATA <group>,'v0,...,v15'. A failed write
                    // ends the method before any save, and the DownLoadFinished message is
                    // skipped.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SELF:GROU:DATA " + iGroup.ToString() + "," + strCmd) == 0 /*IVLC_FAIL*/)
                    {
                        return;
                    }
                    iGroup++;
                    Thread.Sleep(50);
                }
                prgSelfDefineWave.Visible = false;
                // bExist is true for an existing name and for one that replaced slot 4. Both save
                // over iExistIndex. Only a newly appended name uses SELF:SAVE.
                if (bExist)
                {
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SELF:SAVE:EXIS " + iExistIndex) == 0 /*IVLC_FAIL*/)
                    {
                        return;
                    }
                }
                else
                {
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SELF:SAVE") == 0 /*IVLC_FAIL*/)
                    {
                        return;
                    }
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
            MessageBox.Show(FlanguageList["DownLoadFinished"]);
        }

        /// <summary>
        /// Fills the wave grid from a CSV file: it skips the first line, takes the second field of
        /// each remaining line as a value, clamps it to -1 to 1, and then numbers and plots the
        /// rows. It returns true only when every line was read and parsed.
        /// </summary>
        private bool ImportSelfDefineWaveCSV(string filename)
        {
            FileStream FileCSV = null;
            StreamReader StreamReadLine = null;
            try
            {
                // If the file cannot be opened, the method reports it and returns before the grid
                // is cleared, so the current wave stays.
                FileCSV = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                StreamReadLine = new StreamReader(FileCSV, System.Text.Encoding.ASCII);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return false;
            }
            string InfoLine = "";
            string[] info = null;
            // iRow starts at 1 for the title line and is increased before each data line, so it
            // holds the 1-based file line being parsed. For example, the first data line is
            // reported as row 2.
            int iRow = 1;
            int iCol = 0;

            grdSelfDefineWave.Rows.Clear();
            pltSelfDefineWave.ClearAllData();

            try
            {
                FbLoadOrImport = true;
                prgSelfDefineWave.Visible = true;
                prgSelfDefineWave.Value = 0;

                // The first line is dropped unread, so a file without a title line loses its first
                // value.
                StreamReadLine.ReadLine();		//Skip column title
                while ((InfoLine = StreamReadLine.ReadLine()) != null)
                {
                    iRow++;
                    prgSelfDefineWave.Value = prgSelfDefineWave.Value + 1;
                    // A line must split on FsCSV into exactly two fields. Any other count ends the
                    // import, and the rows added so far stay in the grid.
                    info = InfoLine.Split(FsCSV);
                    if (info.Length != 2)
                    {
                        MessageBox.Show(FlanguageList["ImportFail"] + "\r\n" + FlanguageList["IncorrectFileFormat"]);
                        return false;

                    }

                    int iListRowIndex;
                    // A row is added before its value is parsed, so if parsing fails the catch
                    // below clears the grid.
                    iListRowIndex = grdSelfDefineWave.Rows.Add();

                    // A point is swapped for the locale decimal separator, as in the list import,
                    // before the value is parsed with the current culture.
                    double currentValue = Convert.ToDouble(info[1].Replace(".", FsDecimalPoint));
                    // Values beyond the range are clamped, as in the device load. For example, 1.5
                    // becomes 1 and -2 becomes -1.
                    if (currentValue > 1.0000000)
                        grdSelfDefineWave.Rows[iListRowIndex].Cells[1].Value = 1;
                    else if (currentValue < -1.0000000)
                        grdSelfDefineWave.Rows[iListRowIndex].Cells[1].Value = -1;
                    else
                        grdSelfDefineWave.Rows[iListRowIndex].Cells[1].Value = currentValue;
                }
                if (StreamReadLine != null)
                {
                    StreamReadLine.Close();
                }
                if (FileCSV != null)
                {
                    FileCSV.Close();
                }
            }
            catch (Exception err)
            {
                // A parse or read error clears the grid and reports the line number before the
                // message.
                grdSelfDefineWave.Rows.Clear();
                MessageBox.Show(FlanguageList["ImportFail"] + "---" + FlanguageList["Row"] + "[" + iRow + "]" + FlanguageList["Column"] + "[" + iCol + "]\r\n" + err.Message);
                return false;
            }
            finally
            {
                // The early return and the catch leave the file closed too.
                StreamReadLine.Close();
                // FbLoadOrImport is cleared here, before the renumbering below, but
                // CellValueChanged skips column 0, so the renumbering does not redraw the plot.
                prgSelfDefineWave.Visible = false;
                FbLoadOrImport = false;
            }
            // Numbering and plotting run only after a successful import. Both failure paths return
            // before reaching them.
            SortSelfDefineWaveList();
            DrawSelfDefineWavePlot();
            FbFirstRun = false;
            return true;


        }

        /// <summary>
        /// Clears the grid and imports the chosen file if its name ends in CSV in any letter case.
        /// The grid is cleared even when the name check then fails.
        /// </summary>
        private void btnSelfDefineWaveImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog objOpenFile = new OpenFileDialog();
            objOpenFile.DefaultExt = "csv";
            objOpenFile.Filter = "csv files|*.csv";
            objOpenFile.Title = "Import CSV File";
            if (objOpenFile.ShowDialog() == DialogResult.OK)
            {
                grdSelfDefineWave.Rows.Clear();
                string filename = objOpenFile.FileName;
                if (filename.Trim().ToUpper().EndsWith("CSV"))
                {
                    if (ImportSelfDefineWaveCSV(filename))
                    {
                        MessageBox.Show(FlanguageList["ImportFinished"]);
                    }
                }
            }
        }





        /// <summary>
        /// Writes the grid as text: a title line with the column headers joined by FsCSV, then one
        /// line per row with each cell's text joined the same way. The import expects two fields
        /// per line and reads the second, so a grid with an index and a value column re-imports.
        /// </summary>
        private void ExportSelfDefineWaveCSV(string filename)
        {
            try
            {
                using (StreamWriter objStreamWriter = new StreamWriter(filename, false, System.Text.Encoding.Default))
                {
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Clear();
                    for (int i = 0; i < grdSelfDefineWave.ColumnCount; i++)
                    {
                        if (i == grdSelfDefineWave.ColumnCount - 1)
                        {
                            strBuilder.Append(grdSelfDefineWave.Columns[i].HeaderText);
                        }
                        else
                        {
                            strBuilder.Append(grdSelfDefineWave.Columns[i].HeaderText + FsCSV);
                        }
                    }
                    objStreamWriter.WriteLine(strBuilder.ToString());

                    for (int i = 0; i < grdSelfDefineWave.Rows.Count; i++)
                    {
                        strBuilder.Clear();
                        for (int j = 0; j < grdSelfDefineWave.ColumnCount; j++)
                        {
                            if (j == grdSelfDefineWave.ColumnCount - 1)
                            {
                                // Cell text comes from ToString under the current culture, so
                                // values are written with the local decimal separator. The import
                                // swaps '.' for it, so both forms are read back.
                                strBuilder.Append(grdSelfDefineWave.Rows[i].Cells[j].Value.ToString());
                            }
                            else
                            {
                                strBuilder.Append(grdSelfDefineWave.Rows[i].Cells[j].Value.ToString() + FsCSV);
                            }
                        }
                        objStreamWriter.WriteLine(strBuilder.ToString());
                    }
                    objStreamWriter.Flush();
                    objStreamWriter.Close();
                }
            }
            catch (Exception err)
            {

                // Any error while writing reports ExportFail and returns before the ExportFinished
                // message, which is shown only after a complete write.
                MessageBox.Show(FlanguageList["ExportFail"] + "\r\n" + err.Message);
                return;
            }
            MessageBox.Show(FlanguageList["ExportFinished"]);
        }





        /// <summary>
        /// An empty grid exports nothing. A chosen name that does not end in CSV in any letter case
        /// is ignored without a message.
        /// </summary>
        private void btnSelfDefineWaveExport_Click(object sender, EventArgs e)
        {
            if (grdSelfDefineWave.Rows.Count == 0)
            {
                return;
            }
            SaveFileDialog objSaveFile = new SaveFileDialog();
            objSaveFile.Filter = "csv files|*.csv";
            objSaveFile.FilterIndex = 1;
            objSaveFile.RestoreDirectory = true;
            objSaveFile.Title = "Export CSV File";

            if (objSaveFile.ShowDialog() == DialogResult.OK)
            {

                string filename = objSaveFile.FileName;
                if (filename.Trim().ToUpper().EndsWith("CSV"))
                {
                    ExportSelfDefineWaveCSV(filename);
                }
 
            }
        }

        /// <summary>
        /// Redraws the plot after a user edit to a value cell. Changes made during startup, during
        /// a load or import, or in the index column are ignored, so bulk fills do not redraw once
        /// per row.
        /// </summary>
        private void grdSelfDefineWave_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FbFirstRun)
            {
                return;
            }

            if ((FbLoadOrImport) || (e.ColumnIndex == 0))
            {
                return;
            }
            DrawSelfDefineWavePlot();
        }

        /// <summary>
        /// Keeps the vector drawing the same size as the panel's client area, once the drawing
        /// object exists.
        /// </summary>
        private void panVector_Resize(object sender, EventArgs e)
        {
            if (FobjVectorObject == null)
            {
                return;
            }
            FobjVectorObject.ResizeRectange(panVector.ClientRectangle.Width, panVector.ClientRectangle.Height);
        }

        /// <summary>
        /// Applies the panel size once when the form is first shown, in case no resize event comes
        /// after the drawing object was created.
        /// </summary>
        private void PV7600Form_Shown(object sender, EventArgs e)
        {
            if (FobjVectorObject != null)
            {
                FobjVectorObject.ResizeRectange(panVector.ClientRectangle.Width, panVector.ClientRectangle.Height);
            }
        }

        /// <summary>
        /// Saves the graph of the current tab: tab 1 uses the scope graph's own bitmap save, and
        /// tab 2 writes the bar chart as a BMP to the file chosen in saveFileDialog1. Other tabs
        /// save nothing.
        /// </summary>
        private void mnusaveScope_Click(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedTabIndex == 1)
            {
                zedScopeGraph.SaveAsBitmap();
            }
            else if (tabControlMain.SelectedTabIndex == 2)
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    chartBar.SaveImage(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }

        }

    }
}
