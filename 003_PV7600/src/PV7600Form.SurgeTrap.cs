/*
 * Handles several parts of a multi-phase power source's main window: context menus on the
 * harmonics grid and charts, export of the harmonics grid to a tab-separated file, painting of the
 * phase vector diagram, and the surge-trap, output mode, range, scope phase and harmonic order
 * controls. Control handlers talk to the instrument through IteVirtualLayerClass text commands,
 * and every such exchange runs between GlobalVariable.LockSession.WaitOne and Set, so only one
 * caller uses the instrument at a time. FbFirstRun is shared by the handlers: while it is true
 * they return at once, which stops values written into controls by code from being sent back to
 * the instrument. Replies use '.' as the decimal mark and are converted with FsDecimalPoint before
 * parsing, and outgoing numbers are converted back. Limits read from the instrument are kept in
 * FcMaxMinValue, and SetMaxMinRange and CheckAndEditFormSetValue are run after the active voltage
 * limits change.
 */
#region Using directives

using DevComponents.DotNetBar;
using IT9000InterfaceDll;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ZedGraph;
#endregion

namespace PV7600
{
    public partial class PV7600Form
    {
        /// <summary>
        /// Writes grdHarmonics as plain text: one header line, then one line per row whose first
        /// cell has a value, with cells separated by tabs. The file gets the .xls extension but
        /// holds tab-separated text, written in the system default code page.
        /// </summary>
        private void mnuexportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Execl files (*.xls)|*.xls";
            save.FilterIndex = 0;
            save.RestoreDirectory = true;
            save.CreatePrompt = true;
            save.Title = "Export Excel File";
            save.ShowDialog();
            // The result of ShowDialog is not checked; a cancelled dialog leaves FileName empty,
            // and the method returns before any file is opened.
            if (save.FileName == "")
                return;
            Stream myStream;
            myStream = save.OpenFile();
            // Encoding.GetEncoding(0) selects the system's default ANSI code page.
            StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
            string str = "";
            try
            {
                // Builds the header line from the column header texts, for example "Order", "U"
                // and "I" give "Order\tU\tI".
                for (int i = 0; i < grdHarmonics.ColumnCount; i++)
                {
                    if (i > 0)
                    {
                        str += "\t";
                    }
                    str += grdHarmonics.Columns[i].HeaderText;
                }
                sw.WriteLine(str);
                for (int j = 0; j < grdHarmonics.Rows.Count; j++)
                {
                    // Rows without a value in the first cell, such as unfilled rows, are left out
                    // of the file.
                    if (grdHarmonics.Rows[j].Cells[0].Value == null)
                        continue;
                    string tempStr = "";
                    for (int k = 0; k < grdHarmonics.Columns.Count; k++)
                    {
                        if (k > 0)
                        {
                            tempStr += "\t";
                        }
                        // In a kept row every cell must hold a value; a null cell in a later
                        // column throws, the catch below shows the message, and the rows written
                        // so far stay in the file.
                        tempStr += grdHarmonics.Rows[j].Cells[k].Value.ToString();
                    }
                    sw.WriteLine(tempStr);
                }
                // The writer and stream are closed again in finally, which covers the error path;
                // closing an already closed StreamWriter or Stream has no effect.
                sw.Close();
                myStream.Close();
            }
            catch(Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                sw.Close();
                myStream.Close();
            }
        }

        /// <summary>
        /// A right click on the harmonics grid opens the shared popup menu with only the export
        /// item visible.
        /// </summary>
        private void grdHarmonics_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                mnusaveScope.Visible = false;
                mnuexportToExcel.Visible = true;
                popMenu.Show(grdHarmonics, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// The bar chart shares popMenu with the grid, so the item visibility is reset on each
        /// right click: here only the save item shows.
        /// </summary>
        private void chartBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                mnusaveScope.Visible = true;
                mnuexportToExcel.Visible = false;
                popMenu.Show(chartBar, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Same menu setup as the bar chart, for the scope graph. Returning false lets ZedGraph go
        /// on with its own mouse handling.
        /// </summary>
        private bool zedScopeGraph_MouseDownEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                mnusaveScope.Visible = true;
                mnuexportToExcel.Visible = false;
                popMenu.Show(zedScopeGraph, new Point(e.X, e.Y));
            }
            return false;
        }

        /// <summary>
        /// Draws the three phase vectors on the panel. Nothing is drawn until FobjVectorObject
        /// exists, and any exception while drawing is caught and ignored, so a failed paint leaves
        /// the panel as it was.
        /// </summary>
        private void panVector_Paint(object sender, PaintEventArgs e)
        {
            if (FobjVectorObject == null)
                return;
            try
            {
                // The magnitudes and angles of phases A, B and C: voltages, or currents in current
                // mode.
                double fMagA, fAngleA, fMagB, fAngleB;
                double fMagC;
                double fAngleC;
                double fMaxMag;

                // The harmonic type radio button decides the quantity: with U checked the voltage
                // vectors are drawn, otherwise the current vectors.
                if (rdbHarmonicTypeU.Checked)
                {
                    fMagA = FVectorData.VectAV;
                    fAngleA = FVectorData.VectAP;
                    fMagB= FVectorData.VectBV;
                    fAngleB = FVectorData.VectBP;
                    fMagC = FVectorData.VectCV;
                    fAngleC = FVectorData.VectCP;
                }
                else
                {
                    fMagA = FVectorData.VectAA;
                    fAngleA = FVectorData.VectAAP;
                    fMagB = FVectorData.VectBA;
                    fAngleB = FVectorData.VectBAP;
                    fMagC = FVectorData.VectCA;
                    fAngleC = FVectorData.VectCAP;
                }

                // fMaxMag becomes the largest of the three magnitudes, so the scale fits the
                // longest vector inside the panel. For example, 230, 231 and 229 give a scale for
                // 231.
                fMaxMag = fMagA;
                if (fMaxMag < fMagB)
                {
                    fMaxMag = fMagB;
                }
                if (fMaxMag < fMagC)
                {
                    fMaxMag = fMagC;
                }

                // The scale is set from the largest magnitude before Draw, so all three vectors
                // are drawn to one common scale.
                FobjVectorObject.SetValuePerPixel(fMaxMag);

                // Anti-aliasing is set on this paint's Graphics so the vector lines are drawn
                // smoothly.
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                FobjVectorObject.Draw(e.Graphics, fMagA, fAngleA, fMagB, fAngleB, fMagC, fAngleC);
            }
            catch (Exception ex)
            {
            }
        }

        #region 浪涌闪变
        /// <summary>
        /// Turns surge trap on in the instrument, then enables the surge run button, parameters and
        /// trigger switch and disables the list panel, so surge and list control are not offered
        /// together. WaitOne sits inside try, so finally releases the lock even if the write
        /// throws.
        /// </summary>
        private void rdbSurgeTrapEnable_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:ENAB 1");
                btnSurgeTrapRun.Enabled = true;
                panelSurgeTrapParamter.Enabled = true;
                panListControl.Enabled = false;
                switchSurgetrapTriger.Enabled = true;
                lblTrigCtrlOn.Enabled = true;
                lblTrigCtrlOff.Enabled = true;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// The reverse of the enable handler: sends SURG:ENAB 0, disables the surge controls and
        /// re-enables the list panel.
        /// </summary>
        private void rdbSurgeTrapDisable_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:ENAB 0");
                btnSurgeTrapRun.Enabled = false;
                panelSurgeTrapParamter.Enabled = false;
                panListControl.Enabled = true;
                switchSurgetrapTriger.Enabled = false;
                lblTrigCtrlOn.Enabled = false;
                lblTrigCtrlOff.Enabled = false;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Passing true locks the window while a surge-trap run is active: output waveform, setup,
        /// the main panel, both list panels and grids, the list run button and the surge group are
        /// all disabled; false enables them again.
        /// </summary>
        private void SetSurgeTrapRunEnabled(bool bRun)
        {
            cbxOutputWave.Enabled = !bRun;
            btnConfig.Enabled = !bRun;
            btnSetup.Enabled = !bRun;
            panMainPanel.Enabled = !bRun;
            panListControl1.Enabled = !bRun;
            panListControl2.Enabled = !bRun;
            grdList.Enabled = !bRun;
            grd3PhaseList.Enabled = !bRun;
            btnListRun.Enabled = !bRun;
            grpSurgeTrap.Enabled = !bRun;
            cbxOutputWave.Enabled = !bRun;
        }

        /// <summary>
        /// Restores the button caption to the localized "Run" text and enables the controls again.
        /// </summary>
        private void StopSurgetrapRun()
        {
            btnSurgeTrapRun.Text = FlanguageList["Run"];
            SetSurgeTrapRunEnabled(false);
        }

        /// <summary>
        /// The button caption selects the command: while it shows the localized "Run" text SURG:RUN
        /// is sent, otherwise SURG:STOP. A comparison against the language list means the caption
        /// must come from FlanguageList["Run"] for the start branch to be taken.
        /// </summary>
        private void btnSurgeTrapRun_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (btnSurgeTrapRun.Text == FlanguageList["Run"])
                {
                    // The caption is left to updateRunStatus, which locks the window when it sees
                    // the run start. A failed write returns, and finally still releases the lock.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:RUN") == 0)
                        return;
                }
                else
                {
                    // Stopping also leaves the caption and the enabled state of the controls
                    // unchanged here; a write result of 0 returns early.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:STOP") == 0)
                        return;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        /// <summary>
        /// Sends the output mode for the operating phase, such as "NORM:MODE " + FsOperationPhase +
        /// ",AC". Only when the write returns 1 are the active limits switched and the form
        /// refreshed.
        /// </summary>
        private void cbxOutputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "NORM:MODE " + FsOperationPhase + "," + cbxOutputMode.Text) == 1)
                {
                    // Index 0 copies the AC limits into the active voltage limits and index 1 the
                    // DC limits; any other index keeps the previous active limits.
                    switch (cbxOutputMode.SelectedIndex)
                    {
                        case 0:     //AC
                            {
                                FcMaxMinValue.fMaxVoltage = FcMaxMinValue.fMaxACVoltage;
                                FcMaxMinValue.fMinVoltage = FcMaxMinValue.fMinACVoltage;
                            }
                            break;
                        case 1:     //DC
                            {
                                FcMaxMinValue.fMaxVoltage = FcMaxMinValue.fMaxDCVoltage;
                                FcMaxMinValue.fMinVoltage = FcMaxMinValue.fMinDCVoltage;
                            }
                            break;
                    }
                    // The active limits are set before SetMaxMinRange and CheckAndEditFormSetValue
                    // are called, so both work with the limits of the new mode.
                    SetMaxMinRange();
                    CheckAndEditFormSetValue();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Opens the IEC 61000-4-11 dialog modally, sharing the hardware address, decimal mark,
        /// language list and the limits object, and disposes it once it closes.
        /// </summary>
        private void btnIEC61000_4_11_Click(object sender, EventArgs e)
        {
            frm61000_4_11 f61000_4_11 = new frm61000_4_11(FiHardwareAddr, FsDecimalPoint, FlanguageList,FcMaxMinValue);
            f61000_4_11.ShowDialog();
            f61000_4_11.Dispose();
        }

        private void grd3PhaseList_Resize(object sender, EventArgs e)
        {
            // Columns after the first share the width minus 80 pixels in equal integer parts; for
            // example width 500 with 5 columns gives (500 - 80) / 4 = 105 pixels each.
            int W = (this.grd3PhaseList.Width - 80) / (this.grd3PhaseList.ColumnCount - 1);
            for (int index = 1; index < this.grd3PhaseList.ColumnCount; index++)
            {
                this.grd3PhaseList.Columns[index].Width = W;
            }

            // The first column always gets a fixed 60 pixels, after the other widths are set.
            this.grd3PhaseList.Columns[0].Width = 60;
        }

        private void cbxHarmonicIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Sends the harmonic order chosen in the combo box as text, for example "VECT:ORDE
                // 3".
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "VECT:ORDE " + cbxHarmonicIndex.Text);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Points the scope at phase A and hides the B and C curves. The method does not take
        /// LockSession itself, so the caller must hold it. The curves named "Volt2", "Volt3",
        /// "Curr2" and "Curr3" must exist in the graph pane, otherwise the lookup gives null and
        /// setting IsVisible throws.
        /// </summary>
        private void SetWAVEAddressA()
        {
            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:ADDR A");
            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:PHAS A");
            // Only the other phases' curves are hidden here; the visibility of the phase A curves
            // is not touched.
            LineItem ls = this.zedScopeGraph.GraphPane.CurveList["Volt2"] as LineItem;
            ls.IsVisible = false;
            ls = this.zedScopeGraph.GraphPane.CurveList["Volt3"] as LineItem;
            ls.IsVisible = false;
            ls = this.zedScopeGraph.GraphPane.CurveList["Curr2"] as LineItem;
            ls.IsVisible = false;
            ls = this.zedScopeGraph.GraphPane.CurveList["Curr3"] as LineItem;
            ls.IsVisible = false;
            // FiScopeCurveType records the selected scope phase: 0 for A, 1 for B, 2 for C.
            FiScopeCurveType = 0;
        }

        private void rdbWaveAPhase_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // The wave address and phase commands are sent while this handler holds the lock.
                SetWAVEAddressA();
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbWaveBPhase_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Phase B version of SetWAVEAddressA: it hides the A and C curves and sets
                // FiScopeCurveType to 1.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:ADDR B");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:PHAS B");
                LineItem ls = this.zedScopeGraph.GraphPane.CurveList["Volt1"] as LineItem;
                ls.IsVisible = false;
                ls = this.zedScopeGraph.GraphPane.CurveList["Volt3"] as LineItem;
                ls.IsVisible = false;
                ls = this.zedScopeGraph.GraphPane.CurveList["Curr3"] as LineItem;
                ls.IsVisible = false;
                ls = this.zedScopeGraph.GraphPane.CurveList["Curr1"] as LineItem;
                ls.IsVisible = false;
                FiScopeCurveType = 1;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        private void rdbWaveCPhase_Click(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Phase C version: it hides the A and B curves and sets FiScopeCurveType to 2.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:ADDR C");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:PHAS C");
                LineItem ls = this.zedScopeGraph.GraphPane.CurveList["Volt2"] as LineItem;
                ls.IsVisible = false;
                ls = this.zedScopeGraph.GraphPane.CurveList["Volt1"] as LineItem;
                ls.IsVisible = false;
                ls = this.zedScopeGraph.GraphPane.CurveList["Curr2"] as LineItem;
                ls.IsVisible = false;
                ls = this.zedScopeGraph.GraphPane.CurveList["Curr1"] as LineItem;
                ls.IsVisible = false;
                FiScopeCurveType = 2;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends the range from the switch position (0 LOW, 1 HIGH, any other AUTO) and then reads
        /// the voltage setpoints and AC and DC limits back into FcMaxMinValue, finally switching
        /// the active limits to the current output mode.
        /// </summary>
        private void switchRangeAutoHigh_OnPositionChangeFinished(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            byte[] abBuffer = new byte[255];
            string sCommand = "";
            string sValue = "";
            // FbFirstRun is raised before the lock is taken, so other handlers return at once
            // while the range is sent and the values are read.
            FbFirstRun = true;
            try
            {
                GlobalVariable.LockSession.WaitOne();

                if (switchRangeAutoHigh.Position == 0)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RANG " + FsOperationPhase + ",LOW");
                }
                else if (switchRangeAutoHigh.Position == 1)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RANG " + FsOperationPhase + ",HIGH");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "RANG " + FsOperationPhase + ",AUTO");
                }
                // Each read clears the buffer first, so bytes left from a longer earlier reply
                // cannot end up in the current value; the trailing zeros are then cut off by Trim.
                Array.Clear(abBuffer, 0, abBuffer.Length);
                // With switchParallelOr3Phase on, phase "a" alone is queried; otherwise "all" is
                // queried and the reply holds one value per phase.
                if (switchParallelOr3Phase.Value == true)
                {
                    sCommand = "NORM:VOLT:AC? a";
                }
                else
                {
                    sCommand = "NORM:VOLT:AC? all";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    if (switchParallelOr3Phase.Value == true)
                    {
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fSetACVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        // The "all" reply is split at commas and must hold at least three fields,
                        // for example "220.0,221.0,219.0" sets A 220, B 221 and C 219.
                        string[] sResult = sValue.Split(',');
                        sResult[0] = sResult[0].Replace(".", FsDecimalPoint);
                        sResult[1] = sResult[1].Replace(".", FsDecimalPoint);
                        sResult[2] = sResult[2].Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fSetAPhaseVoltage = Convert.ToDouble(sResult[0]);
                        FcMaxMinValue.fSetBPhaseVoltage = Convert.ToDouble(sResult[1]);
                        FcMaxMinValue.fSetCPhaseVoltage = Convert.ToDouble(sResult[2]);
                        
                        // In this mode the phase A setpoint also stands for the AC setpoint.
                        FcMaxMinValue.fSetACVoltage = FcMaxMinValue.fSetAPhaseVoltage;
                    }
                }
                else
                {
                    // A failed read goes to IsQueryCommandOK, and the field keeps its earlier
                    // value.
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (switchParallelOr3Phase.Value == true)
                {
                    sCommand = "NORM:VOLT:AC:LIM? a,max";
                }
                else
                {
                    sCommand = "NORM:VOLT:AC:LIM? all,max";
                }
                // The AC limit reply is parsed as a single number in both modes.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxACVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (switchParallelOr3Phase.Value == true)
                {
                    sCommand = "NORM:VOLT:AC:LIM? a,min";
                }
                else
                {
                    sCommand = "NORM:VOLT:AC:LIM? all,min";
                }
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinACVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                // The DC setpoint and DC limits are read only when switchParallelOr3Phase is on,
                // using the operating phase; otherwise the DC fields keep their earlier values.
                if (switchParallelOr3Phase.Value == true)
                {
                    Array.Clear(abBuffer, 0, abBuffer.Length);
                    sCommand = "NORM:VOLT:DC? " + FsOperationPhase;
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                    {
                        string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                        sValue = value.Trim('\0');
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fSetDCVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }

                    Array.Clear(abBuffer, 0, abBuffer.Length);
                    sCommand = "NORM:VOLT:DC:LIM? " + FsOperationPhase + ",max";
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                    {
                        string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                        sValue = value.Trim('\0');
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMaxDCVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }

                    Array.Clear(abBuffer, 0, abBuffer.Length);
                    sCommand = "NORM:VOLT:DC:LIM? " + FsOperationPhase + ",min";
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                    {
                        string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                        sValue = value.Trim('\0');
                        sValue = sValue.Replace(".", FsDecimalPoint);
                        FcMaxMinValue.fMinDCVoltage = Convert.ToDouble(sValue);
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }
                // The per-phase limits and setpoints of A, B and C are read in every mode;
                // fSetAPhaseVoltage is read again here, so this reply replaces the value taken
                // from the "all" reply.
                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC:LIM? a,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxAPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC:LIM? a,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinAPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }
                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC? a";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fSetAPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC:LIM? B,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxBPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC:LIM? B,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinBPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }
                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC? B";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fSetBPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC:LIM? C,max";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMaxCPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC:LIM? C,min";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fMinCPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }
                Array.Clear(abBuffer, 0, abBuffer.Length);
                sCommand = "NORM:VOLT:AC? C";
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, sCommand, abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    FcMaxMinValue.fSetCPhaseVoltage = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
                // FbFirstRun is cleared after the lock is released, also when a read failed.
                FbFirstRun = false;
            }
            // The active limits follow the output mode: index 1 uses the DC limits, and any other
            // index the AC limits.
            FcMaxMinValue.fMaxVoltage = cbxOutputMode.SelectedIndex == 1 ? FcMaxMinValue.fMaxDCVoltage : FcMaxMinValue.fMaxACVoltage;
            FcMaxMinValue.fMinVoltage = cbxOutputMode.SelectedIndex == 1 ? FcMaxMinValue.fMinDCVoltage : FcMaxMinValue.fMinACVoltage;
            // SetMaxMinRange and CheckAndEditFormSetValue run outside the lock and with FbFirstRun
            // already cleared.
            SetMaxMinRange();
            CheckAndEditFormSetValue();
            return;
        }

        #region 浪涌闪变
        /// <summary>
        /// Sends the new surge period and then reads the pulse width range and value back, because
        /// they are set again after a period change.
        /// </summary>
        private void edtListPeriod_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            // While FbFirstRun is set the OnChange handlers in this class return at once, so the
            // values written into controls below are not sent back to the instrument.
            FbFirstRun = true;
            try
            {
                string sValue = "";
                byte[] abBuffer = new byte[255];
                GlobalVariable.LockSession.WaitOne();
                sValue = edtListPeriod.Value.ToString();
                // The local decimal mark is turned back into '.', for example "1,5" becomes "1.5"
                // before SURG:PERI is sent.
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:PERI " + sValue);
                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID:MAX?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    // Widths from the instrument are multiplied by 1000 for the control, for
                    // example 0.002 becomes 2. The maximum and minimum are set before Value, so
                    // the new value is applied against the new range.
                    edtListWidth.ValueMax = Convert.ToDouble(sValue) * 1000;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID:MIN?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListWidth.ValueMin = Convert.ToDouble(sValue) * 1000;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListWidth.Value = Convert.ToDouble(sValue) * 1000;
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            finally
            {
                // The lock is released and FbFirstRun cleared even if a read throws.
                GlobalVariable.LockSession.Set();
                FbFirstRun = false;
            }
        }

        /// <summary>
        /// Sends the new surge RMS value and reads the percent range and value back. Instrument
        /// values are multiplied by 100, for example 0.5 is shown as 50.
        /// </summary>
        private void edtListRMS_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            FbFirstRun = true;
            try
            {
                string sValue = "";
                GlobalVariable.LockSession.WaitOne();
                sValue = edtListRMS.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:RMS " + sValue);
                byte[] abBuffer = new byte[255];
                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERC:MAX?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    // The maximum and minimum are written before Value, so the new value is
                    // applied against the new range.
                    edtListPercent.ValueMax = Convert.ToDouble(sValue) * 100;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERC:MIN?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListPercent.ValueMin = Convert.ToDouble(sValue) * 100;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERC?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListPercent.Value = Convert.ToDouble(sValue) * 100;
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
                FbFirstRun = false;
            }
        }

        /// <summary>
        /// Sends the new surge frequency, then reads the period range and value and after them the
        /// width range and value, so controls that follow from the frequency are all refreshed in
        /// one pass.
        /// </summary>
        private void edtListFrequency_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun)
                return;
            // Writing edtListPeriod.Value below would fire edtListPeriod_OnChange; the raised flag
            // makes it return, so the period read from the instrument is not written back.
            FbFirstRun = true;
            try
            {
                string sValue = "";
                byte[] abBuffer = new byte[255];
                GlobalVariable.LockSession.WaitOne();
                sValue = edtListFrequency.Value.ToString();
                sValue = sValue.Replace(FsDecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SURG:FREQ " + sValue);
                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERI:MAX?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    // The period is shown as returned, with no scaling, unlike width and percent.
                    edtListPeriod.ValueMax = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERI:MIN?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListPeriod.ValueMin = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERI?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListPeriod.Value = Convert.ToDouble(sValue);
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID:MAX?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    // The width is read after the period, since the width range is refreshed after
                    // the period again, as in edtListPeriod_OnChange, and is multiplied by 1000
                    // the same way.
                    edtListWidth.ValueMax = Convert.ToDouble(sValue) * 1000;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID:MIN?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListWidth.ValueMin = Convert.ToDouble(sValue) * 1000;
                }
                else
                {
                    IsQueryCommandOK();
                }

                Array.Clear(abBuffer, 0, abBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID?", abBuffer) == 1)
                {
                    string value = System.Text.Encoding.Default.GetString(abBuffer, 0, 255);
                    sValue = value.Trim('\0');
                    sValue = sValue.Replace(".", FsDecimalPoint);
                    edtListWidth.Value = Convert.ToDouble(sValue) * 1000;
                }
                else
                {
                    IsQueryCommandOK();
                }
            }
            finally
            {
                // The lock is released and FbFirstRun cleared on every exit, including a failed
                // parse.
                GlobalVariable.LockSession.Set();
                FbFirstRun = false;
            }
        }
        #endregion
    }
}
