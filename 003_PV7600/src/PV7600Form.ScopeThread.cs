/*
 * Polls the instrument for scope waveform samples on a background loop and draws them as ZedGraph
 * curves on the form's UI thread, and also fills the harmonics grid, bar chart and vector fields
 * from a HARMonicsArray. ReadScopeDataThread holds GlobalVariable.LockSession while it sends the
 * wave queries. It splits each comma-separated reply into the string arrays of one reused
 * ScopeDataField, releases the lock, then hands that object to updateScopeValue through a blocking
 * Invoke. FiScopeCurveType selects the mode: values 0 to 2 read and draw one phase, and 3 reads
 * and draws all three. The harmonics and vector updaters only copy values into controls and
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using ZedGraph;
using CustomControl;
using IT9000InterfaceDll;
using DevComponents.DotNetBar;

namespace PV7600
{
    public partial class PV7600Form:Form
    {
        /// <summary>
        /// Redraws the voltage curves and then the current curves from the text samples in
        /// wavedata, then rescales and repaints the graph. Each array is read as 500 samples at
        /// indices 0 to 499, with two range values at indices 500 and 501. The method rewrites the
        /// array entries in place with the local decimal separator, so wavedata is changed as it is
        /// drawn.
        /// </summary>
        private void updateScopeValue(ScopeDataField wavedata)
        {
            try
            {
                ZedGraph.LineItem curveVoltWave = null;
                ZedGraph.LineItem curveVoltWave1 = null;
                ZedGraph.LineItem curveVoltWave2 = null;
                // Voltage and current sit in separate try blocks, so a parse or index error in the
                // voltage part still lets the current part and the redraw run.
                try
                {
                    // Values 0 to 2 fill one curve chosen by that value. Value 3 fills all three
                    // phase curves. Any other value matches no case, so no voltage curve changes.
                    switch (FiScopeCurveType)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // For FiScopeCurveType 0, 1 and 2 the curve is "Volt1", "Volt2" and
                            // "Volt3" in turn. A missing name yields null, and that case then does
                            // nothing.
                            if (FiScopeCurveType == 0)
                                curveVoltWave = zedScopeGraph.GraphPane.CurveList["Volt1"] as LineItem;
                            else if (FiScopeCurveType == 1)
                                curveVoltWave = zedScopeGraph.GraphPane.CurveList["Volt2"] as LineItem;
                            else if (FiScopeCurveType == 2)
                                curveVoltWave = zedScopeGraph.GraphPane.CurveList["Volt3"] as LineItem;

                            if (curveVoltWave != null)
                            {
                                // The curve shows when either the voltage-only or the
                                // voltage-and-current radio button is checked. Otherwise it is
                                // hidden, and the break leaves the switch before the point list is
                                // touched, so the old points stay in the hidden curve.
                                if (!this.rdbCurveVisibleV.Checked && !this.rdbCurveVisibleVA.Checked)
                                {
                                    curveVoltWave.IsVisible = false;
                                    break;
                                }
                                else
                                {
                                    curveVoltWave.IsVisible = true;
                                }
                                IPointListEdit list = curveVoltWave.Points as IPointListEdit;
                                // If the curve's points are not editable, this return leaves the
                                // whole method, so the current curves, AxisChange and Refresh
                                // below are all skipped for this frame.
                                if (list == null)
                                    return;
                                list.Clear();

                                wavedata.U_A[500] = wavedata.U_A[500].Replace(".", FsDecimalPoint);
                                wavedata.U_A[501] = wavedata.U_A[501].Replace(".", FsDecimalPoint);
                                double max = Math.Abs(Convert.ToDouble(wavedata.U_A[500]));
                                double min = Math.Abs(Convert.ToDouble(wavedata.U_A[501]));
                                // The larger absolute value of the two range fields becomes the
                                // scale. For example, fields "150" and "-200" give max 200.
                                if (max < min) max = min;
                                for (int i = 0; i < 500; i++)
                                {
                                    // Empty fields are skipped, so that x position has no point
                                    // instead of a zero.
                                    if (wavedata.U_A[i] != "")
                                    {
                                        wavedata.U_A[i] = wavedata.U_A[i].Replace(".", FsDecimalPoint);
                                        Double v1 = Convert.ToDouble(wavedata.U_A[i]);
                                        // The two factors of 5 cancel, so the plotted value is
                                        // sample × max / GetURValue(). For example, sample 0.5,
                                        // max 200 and GetURValue() 400 give 0.5 × 200 × 5 / 2000 =
                                        // 0.25.
                                        v1 = (v1 * max * 5) / (GetURValue() * 5);
                                        // Subtracting 250 centres the trace on x = 0. Index 0
                                        // plots at -250, index 250 at 0 and index 499 at 249.
                                        list.Add(i - 250, v1);
                                    }
                                }
                            }
                            break;
                        case 3:
                            //Three Phase Volt							
                            curveVoltWave = zedScopeGraph.GraphPane.CurveList["Volt1"] as LineItem;
                            curveVoltWave1 = zedScopeGraph.GraphPane.CurveList["Volt2"] as LineItem;
                            curveVoltWave2 = zedScopeGraph.GraphPane.CurveList["Volt3"] as LineItem;
                            // In three-phase mode all three voltage curves are hidden together
                            // when neither voltage radio button is checked. The curves are looked
                            // up without a null check, so a missing curve name throws and the
                            // catch below ends the voltage part.
                            if (!this.rdbCurveVisibleV.Checked && !this.rdbCurveVisibleVA.Checked)
                            {
                                curveVoltWave.IsVisible = false;
                                curveVoltWave1.IsVisible = false;
                                curveVoltWave2.IsVisible = false;
                                break;
                            }
                            else
                                curveVoltWave.IsVisible = true;
                            // Only Volt1 is made visible here. Volt2 and Volt3 are made visible
                            // inside the nested blocks, so each later phase is shown and filled
                            // only when the earlier phase's point list was editable.
                            IPointListEdit listVoltWave = curveVoltWave.Points as IPointListEdit;
                            if (listVoltWave != null)
                            {
                                listVoltWave.Clear();
                                //get range
                                wavedata.U_A[500] = wavedata.U_A[500].Replace(".", FsDecimalPoint);
                                wavedata.U_A[501] = wavedata.U_A[501].Replace(".", FsDecimalPoint);
                                double maxVoltWave = Math.Abs(Convert.ToDouble(wavedata.U_A[500]));
                                double minVoltWave = Math.Abs(Convert.ToDouble(wavedata.U_A[501]));
                                if (maxVoltWave < minVoltWave) maxVoltWave = minVoltWave;
                                for (int i = 0; i < 500; i++)
                                {
                                    if (wavedata.U_A[i] != "")
                                    {
                                        wavedata.U_A[i] = wavedata.U_A[i].Replace(".", FsDecimalPoint);
                                        Double v1 = Convert.ToDouble(wavedata.U_A[i]);
                                        // Same scaling as the single-phase case, using phase A's
                                        // own range fields at indices 500 and 501.
                                        v1 = (v1 * maxVoltWave * 5) / (GetURValue() * 5);
                                        listVoltWave.Add(i - 250, v1);
                                    }
                                }

                                //Volt2
                                curveVoltWave1.IsVisible = true;
                                // maxVoltWave and minVoltWave are reused for phase B, recomputed
                                // from U_B's range fields, so each phase is scaled by its own
                                // range.
                                listVoltWave = curveVoltWave1.Points as IPointListEdit;
                                if (listVoltWave != null)
                                {
                                    listVoltWave.Clear();
                                    //get range
                                    wavedata.U_B[500] = wavedata.U_B[500].Replace(".", FsDecimalPoint);
                                    wavedata.U_B[501] = wavedata.U_B[501].Replace(".", FsDecimalPoint);
                                    maxVoltWave = Math.Abs(Convert.ToDouble(wavedata.U_B[500]));
                                    minVoltWave = Math.Abs(Convert.ToDouble(wavedata.U_B[501]));
                                    if (maxVoltWave < minVoltWave) maxVoltWave = minVoltWave;
                                    for (int i = 0; i < 500; i++)
                                    {
                                        if (wavedata.U_B[i] != "")
                                        {
                                            wavedata.U_B[i] = wavedata.U_B[i].Replace(".", FsDecimalPoint);
                                            Double v1 = Convert.ToDouble(wavedata.U_B[i]);
                                            v1 = (v1 * maxVoltWave * 5) / (GetURValue() * 5);
                                            listVoltWave.Add(i - 250, v1);
                                        }
                                    }

                                    //Volt3
                                    curveVoltWave2.IsVisible = true;
                                    // Phase C follows the same steps, using U_C's range fields and
                                    // samples.
                                    listVoltWave = curveVoltWave2.Points as IPointListEdit;
                                    if (listVoltWave != null)
                                    {
                                        listVoltWave.Clear();
                                        //get range
                                        wavedata.U_C[500] = wavedata.U_C[500].Replace(".", FsDecimalPoint);
                                        wavedata.U_C[501] = wavedata.U_C[501].Replace(".", FsDecimalPoint);
                                        maxVoltWave = Math.Abs(Convert.ToDouble(wavedata.U_C[500]));
                                        minVoltWave = Math.Abs(Convert.ToDouble(wavedata.U_C[501]));
                                        if (maxVoltWave < minVoltWave) maxVoltWave = minVoltWave;
                                        for (int i = 0; i < 500; i++)
                                        {
                                            if (wavedata.U_C[i] != "")
                                            {
                                                wavedata.U_C[i] = wavedata.U_C[i].Replace(".", FsDecimalPoint);
                                                Double v1 = Convert.ToDouble(wavedata.U_C[i]);
                                                v1 = (v1 * maxVoltWave * 5) / (GetURValue() * 5);
                                                listVoltWave.Add(i - 250, v1);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                catch (Exception) { }

                // This block repeats the voltage logic for the "Curr1" to "Curr3" curves. It
                // reuses the same local curve variables and reads the A_A, A_B and A_C arrays.
                try
                {
                    switch (FiScopeCurveType)
                    {
                        case 0:
                        case 1:
                        case 2:
                            if (FiScopeCurveType == 0)
                                curveVoltWave = zedScopeGraph.GraphPane.CurveList["Curr1"] as LineItem;
                            else if (FiScopeCurveType == 1)
                                curveVoltWave = zedScopeGraph.GraphPane.CurveList["Curr2"] as LineItem;
                            else if (FiScopeCurveType == 2)
                                curveVoltWave = zedScopeGraph.GraphPane.CurveList["Curr3"] as LineItem;
                            if (curveVoltWave != null)
                            {
                                // Current curves show when either the current-only or the
                                // voltage-and-current radio button is checked.
                                if (!this.rdbCurveVisibleA.Checked && !this.rdbCurveVisibleVA.Checked)
                                {
                                    curveVoltWave.IsVisible = false;
                                    break;
                                }
                                else
                                {
                                    curveVoltWave.IsVisible = true;
                                }
                                IPointListEdit list = curveVoltWave.Points as IPointListEdit;
                                // As in the voltage part, a non-editable point list ends the
                                // method here, without AxisChange or Refresh.
                                if (list == null)
                                    return;

                                list.Clear();

                                wavedata.A_A[500] = wavedata.A_A[500].Replace(".", FsDecimalPoint);
                                wavedata.A_A[501] = wavedata.A_A[501].Replace(".", FsDecimalPoint);
                                double max = Math.Abs(Convert.ToDouble(wavedata.A_A[500]));
                                double min = Math.Abs(Convert.ToDouble(wavedata.A_A[501]));
                                if (max < min) max = min;
                                for (int i = 0; i < 500; i++)
                                {
                                    if (wavedata.A_A[i] != "")
                                    {
                                        wavedata.A_A[i] = wavedata.A_A[i].Replace(".", FsDecimalPoint);
                                        Double v1 = Convert.ToDouble(wavedata.A_A[i]);
                                        // Current samples are divided by GetARValue() where
                                        // voltage samples use GetURValue(). Otherwise the formula
                                        // is the same: sample × range-max / GetARValue().
                                        v1 = (v1 * max * 5) / (GetARValue() * 5);
                                        list.Add(i - 250, v1);
                                    }
                                }
                            }
                            break;
                        case 3:
                            curveVoltWave = zedScopeGraph.GraphPane.CurveList["Curr1"] as LineItem;
                            curveVoltWave1 = zedScopeGraph.GraphPane.CurveList["Curr2"] as LineItem;
                            curveVoltWave2 = zedScopeGraph.GraphPane.CurveList["Curr3"] as LineItem;
                            // All three current curves are hidden together, and the break skips
                            // filling them.
                            if (!this.rdbCurveVisibleA.Checked && !this.rdbCurveVisibleVA.Checked)
                            {
                                curveVoltWave.IsVisible = false;
                                curveVoltWave1.IsVisible = false;
                                curveVoltWave2.IsVisible = false;
                                break;
                            }
                            else
                                curveVoltWave.IsVisible = true;
                            // Only Curr1's visibility is set at this point. Curr2 and Curr3 become
                            // visible only when the earlier phases' point lists were editable.
                            IPointListEdit listVoltWave = curveVoltWave.Points as IPointListEdit;
                            if (listVoltWave != null)
                            {
                                listVoltWave.Clear();
                                //get range
                                wavedata.A_A[500] = wavedata.A_A[500].Replace(".", FsDecimalPoint);
                                wavedata.A_A[501] = wavedata.A_A[501].Replace(".", FsDecimalPoint);
                                double maxVoltWave = Math.Abs(Convert.ToDouble(wavedata.A_A[500]));
                                double minVoltWave = Math.Abs(Convert.ToDouble(wavedata.A_A[501]));
                                if (maxVoltWave < minVoltWave) maxVoltWave = minVoltWave;
                                for (int i = 0; i < 500; i++)
                                {
                                    if (wavedata.A_A[i] != "")
                                    {
                                        wavedata.A_A[i] = wavedata.A_A[i].Replace(".", FsDecimalPoint);
                                        Double v1 = Convert.ToDouble(wavedata.A_A[i]);
                                        v1 = (v1 * maxVoltWave * 5) / (GetARValue() * 5);
                                        listVoltWave.Add(i - 250, v1);
                                    }
                                }

                                //Current2
                                curveVoltWave1.IsVisible = true;
                                listVoltWave = curveVoltWave1.Points as IPointListEdit;
                                if (listVoltWave != null)
                                {
                                    listVoltWave.Clear();
                                    //get range
                                    wavedata.A_B[500] = wavedata.A_B[500].Replace(".", FsDecimalPoint);
                                    wavedata.A_B[501] = wavedata.A_B[501].Replace(".", FsDecimalPoint);
                                    // Phase B current is scaled by its own range, taken from
                                    // A_B[500] and A_B[501].
                                    maxVoltWave = Math.Abs(Convert.ToDouble(wavedata.A_B[500]));
                                    minVoltWave = Math.Abs(Convert.ToDouble(wavedata.A_B[501]));
                                    if (maxVoltWave < minVoltWave) maxVoltWave = minVoltWave;
                                    for (int i = 0; i < 500; i++)
                                    {
                                        if (wavedata.A_B[i] != "")
                                        {
                                            wavedata.A_B[i] = wavedata.A_B[i].Replace(".", FsDecimalPoint);
                                            Double v1 = Convert.ToDouble(wavedata.A_B[i]);
                                            v1 = (v1 * maxVoltWave * 5) / (GetARValue() * 5);
                                            listVoltWave.Add(i - 250, v1);
                                        }
                                    }

                                    //Current3
                                    curveVoltWave2.IsVisible = true;
                                    listVoltWave = curveVoltWave2.Points as IPointListEdit;
                                    if (listVoltWave != null)
                                    {
                                        listVoltWave.Clear();
                                        //get range
                                        wavedata.A_C[500] = wavedata.A_C[500].Replace(".", FsDecimalPoint);
                                        wavedata.A_C[501] = wavedata.A_C[501].Replace(".", FsDecimalPoint);
                                        // Phase C current is scaled from A_C's own range fields.
                                        maxVoltWave = Math.Abs(Convert.ToDouble(wavedata.A_C[500]));
                                        minVoltWave = Math.Abs(Convert.ToDouble(wavedata.A_C[501]));
                                        if (maxVoltWave < minVoltWave) maxVoltWave = minVoltWave;
                                        for (int i = 0; i < 500; i++)
                                        {
                                            if (wavedata.A_C[i] != "")
                                            {
                                                wavedata.A_C[i] = wavedata.A_C[i].Replace(".", FsDecimalPoint);
                                                Double v1 = Convert.ToDouble(wavedata.A_C[i]);
                                                v1 = (v1 * maxVoltWave * 5) / (GetARValue() * 5);
                                                listVoltWave.Add(i - 250, v1);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                catch (Exception) { }
                // AxisChange recomputes the axis scales from the new points, and Refresh then
                // repaints the control. Both run after the voltage and current blocks, whether or
                // not those blocks threw.
                zedScopeGraph.AxisChange();
                zedScopeGraph.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs as an endless polling loop that has no exit of its own. Any exception is swallowed
        /// and the next pass starts at once. One ScopeDataField instance is reused for every frame,
        /// so arrays from earlier frames remain in it when a later read fails.
        /// </summary>
        private void ReadScopeDataThread()
        {
            ScopeDataField wavedata = new ScopeDataField();
            // The 4096-byte buffer is shared by every query, so any reply is read as at most 4096
            // bytes.
            byte[] szResult = new byte[4096];
            string strTemp = "";

            while (true)
            {
                try
                {
                    // Each pass waits on LockSession before talking to the instrument. The finally
                    // below calls Set, so the gate reopens even when a read fails, a continue
                    // fires or an exception is thrown.
                    GlobalVariable.LockSession.WaitOne();
                    try
                    {
                        // Values below 3 read only the voltage and current waves into U_A and A_A.
                        // Any other value runs the three-phase sequence.
                        if (FiScopeCurveType < 3)
                        {
                            // Clearing before each read keeps bytes from a longer earlier reply
                            // from trailing into this one. Trim('\0') then removes the zero
                            // padding.
                            Array.Clear(szResult, 0, 4096); //VolWave
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:DATA?", szResult) == 1)
                            {
                                // The bytes are decoded with the system default encoding, and the
                                // text is split on commas into one string per field. The index
                                // layout that updateScopeValue expects follows from that split.
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.U_A = strTemp.Split(',');
                            }
                            else
                            {
                                // On a failed query, IsQueryCommandOK is called and continue
                                // restarts the loop. The finally still releases the lock, and the
                                // Invoke is skipped, so no partial frame is drawn.
                                IsQueryCommandOK();
                                continue;
                            }

                            Array.Clear(szResult, 0, 4096); //Curr Wave								
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.A_A = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }
                        }
                        else
                        {
                            //change to phase A
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:ADDR A");
                            // The queries do not name a phase, so each read depends on the
                            // WAVE:ADDR write just before it. The thread waits 10 ms after each
                            // switch before querying.
                            Thread.Sleep(10);
                            Array.Clear(szResult, 0, 4096); //VolWave A						
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.U_A = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }

                            Array.Clear(szResult, 0, 4096); //Curr Wave A							
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.A_A = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }
                            //change to phase B
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:ADDR B");
                            // Phase B is selected the same way, and its replies go to U_B and A_B.
                            Thread.Sleep(10);
                            Array.Clear(szResult, 0, 4096); //VolWave B
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.U_B = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }

                            Array.Clear(szResult, 0, 4096); //Curr Wave B
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.A_B = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }
                            //change to phase C
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:ADDR C");
                            // Phase C is selected last, and its replies fill U_C and A_C. A
                            // failure at any step restarts the whole A-B-C sequence.
                            Thread.Sleep(10);
                            Array.Clear(szResult, 0, 4096); //VolWave C
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:VOLT:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.U_C = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }

                            Array.Clear(szResult, 0, 4096); //Curr Wave C
                            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:CURR:DATA?", szResult) == 1)
                            {
                                string s = Encoding.Default.GetString(szResult, 0, 4096);
                                strTemp = s.Trim('\0');
                                wavedata.A_C = strTemp.Split(',');
                            }
                            else
                            {
                                IsQueryCommandOK();
                                continue;
                            }
                        }
                    }
                    finally
                    {
                        // Releasing here, before the Invoke, keeps the lock free while the UI
                        // thread draws.
                        GlobalVariable.LockSession.Set();

                    }
                    // The thread runs off the UI thread, so Invoke marshals the redraw to it.
                    // Invoke blocks until updateScopeValue returns, so this loop cannot overwrite
                    // wavedata while it is being drawn or edited in place.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateScopeValue(updateScopeValue), new Object[] { wavedata });
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Aborts the harmonics reader thread if one is running. Clearing the field lets a later
        /// check see that no thread is active and avoids a second Abort on the same thread.
        /// </summary>
        private void CloseHarmonicsDataThread()
        {
            if (FReadHarmonicsDataThread != null)
            {
                FReadHarmonicsDataThread.Abort();
                FReadHarmonicsDataThread = null;
            }
        }

        /// <summary>
        /// Fills the harmonics grid, the THD indicator and the bar chart from hmdata, then repaints
        /// the vector panel if it is shown. Any exception is swallowed, which leaves a partial
        /// update.
        /// </summary>
        private void updateHarmonicsListValue(HARMonicsArray hmdata)
        {
            try
            {
                // Orders 0 to 50 give 51 entries. The grid needs at least 51 rows, and each
                // phase's fDIST and fPHAS arrays need at least 51 values, or the loop throws
                // partway through.
                int loopCnt = 51;
                string[] harmCnt = new string[loopCnt];

                for (int i = 0; i < loopCnt; i++)
                {
                    harmCnt[i] = i.ToString();
                    grdHarmonics.Rows[i].Cells[0].Value = i.ToString();
                    // Columns 1, 3 and 5 hold the fDIST ratios times 100 for phases A, B and C,
                    // and columns 2, 4 and 6 hold the matching phase values. For example, a ratio
                    // of 0.035 shows as 3.5.
                    grdHarmonics.Rows[i].Cells[1].Value = hmdata.A.fDIST[i] * 100.0;
                    grdHarmonics.Rows[i].Cells[2].Value = hmdata.A.fPHAS[i];
                    grdHarmonics.Rows[i].Cells[3].Value = hmdata.B.fDIST[i] * 100.0;
                    grdHarmonics.Rows[i].Cells[4].Value = hmdata.B.fPHAS[i];
                    grdHarmonics.Rows[i].Cells[5].Value = hmdata.C.fDIST[i] * 100.0;
                    grdHarmonics.Rows[i].Cells[6].Value = hmdata.C.fPHAS[i];
                }
                // g_iHarmonicPhase 0 picks phase A and 1 picks phase B. Any other value falls to
                // phase C.
                if (GlobalVariable.g_iHarmonicPhase == 0)
                {
                    ctlHarmonicTHD.CurrentValue = hmdata.A.fTHDPercent * 100;
                }
                else if (GlobalVariable.g_iHarmonicPhase == 1)
                {
                    ctlHarmonicTHD.CurrentValue = hmdata.B.fTHDPercent * 100;
                }
                else
                {
                    ctlHarmonicTHD.CurrentValue = hmdata.C.fTHDPercent * 100;
                }
                double[] HarmResult = new double[loopCnt];
                for (int i = 0; i < loopCnt; i++)
                {
                    if (GlobalVariable.g_iHarmonicPhase == 0)
                    {
                        // The chart values are read back from the grid. The unboxing cast to
                        // double succeeds because the cells were just set from a product with
                        // 100.0, which is a double. A value of another type stored in these cells
                        // would throw here.
                        HarmResult[i] = (double)grdHarmonics.Rows[i].Cells[1].Value;
                    }
                    else if (GlobalVariable.g_iHarmonicPhase == 1)
                    {
                        HarmResult[i] = (double)grdHarmonics.Rows[i].Cells[3].Value;
                    }
                    else
                    {
                        HarmResult[i] = (double)grdHarmonics.Rows[i].Cells[5].Value;
                    }
                }
                // The x labels are the strings "0" to "50", paired by index with the selected
                // phase's percentages.
                chartBar.Series["V"].Points.DataBindXY(harmCnt, HarmResult);
                // The vector panel is repainted only when it is visible. A hidden panel picks up
                // current data when it next paints.
                if (panVector.Visible)
                    panVector.Refresh();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the twelve vector values from hmdata.VrData into FVectorData field by field. It
        /// only copies and triggers no repaint itself. updateHarmonicsListValue is the method that
        /// refreshes panVector when it is visible.
        /// </summary>
        private void updateVectorValue(HARMonicsArray hmdata)
        {
            try
            {
                FVectorData.VectAV = hmdata.VrData.VectAV;
                FVectorData.VectAP = hmdata.VrData.VectAP;
                FVectorData.VectBV = hmdata.VrData.VectBV;
                FVectorData.VectBP = hmdata.VrData.VectBP;
                FVectorData.VectCV = hmdata.VrData.VectCV;
                FVectorData.VectCP = hmdata.VrData.VectCP;

                FVectorData.VectAA = hmdata.VrData.VectAA;
                FVectorData.VectAAP = hmdata.VrData.VectAAP;
                FVectorData.VectBA = hmdata.VrData.VectBA;
                FVectorData.VectBAP = hmdata.VrData.VectBAP;
                FVectorData.VectCA = hmdata.VrData.VectCA;
                FVectorData.VectCAP = hmdata.VrData.VectCAP;
            }
            catch
            {
            }
        }

    }
}
