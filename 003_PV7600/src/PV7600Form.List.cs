/*
 * Moves waveform step lists between CSV files, two grids and the instrument: grdList holds
 * single-phase steps and grd3PhaseList holds three-phase steps, and the selected tab of
 * superTabControlList picks between them. Import reads a CSV, checks every field against its
 * column and fills the grid; the click handler then sorts the rows and clamps frequency and
 * voltage to the FcMaxMinValue limits. Export writes the header texts and cell values joined by
 * FsCSV. Load and download talk to the instrument with text commands while holding
 * GlobalVariable.LockSession, converting between wave or row-type names and their numeric indices.
 * Decimal points are swapped for FsDecimalPoint on the way in and swapped back on the way out.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using System.Threading;
using System.Data;
using CustomControl;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        /// <summary>
        /// Reads a single-phase list CSV into dv and returns true only when every data line passes
        /// its checks. The ten fields of a line fill grid columns 1 to 10 in order and column 0 is
        /// left alone, so the grid is expected to have eleven columns. Column 1 must be a built-in
        /// wave name, column 10 must be time or trig, and every other column must parse as a
        /// number.
        /// </summary>
        private bool ImportListCSV(DataGridView dv, string filename)
        {
            // Declared outside the try blocks so that the later blocks can close them.
            System.IO.FileStream fileStream = null;
            System.IO.StreamReader streamReader = null;
            //將檔案串流導向ReadCSV
            try
            {
                // FileShare.Read lets other programs keep reading the file. A missing or locked
                // file shows the exception message and returns false before the grid is touched.
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                // ASCII decoding turns any byte above 127 into '?', so non-ASCII text in a field
                // will not match the wave names.
                streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.ASCII);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            // read text into lines

            string text = "";
            string[] line = null;
            // Starts at 1 to count the header line, so after the increment in the loop it holds
            // the 1-based file line being checked: the first data line reports as row 2.
            int numOfRows = 1;
            // Holds the grid column being checked, so the error message can point to it.
            int nCol = 0;
            // Clearing first makes the import replace the grid contents instead of adding to them.
            dv.Rows.Clear();
            
            try
            {
                // Built-in wave names in lower case, in the same order as indices 0 to 10 of
                // GetWaveIndexFromTypeName. The checks compare against lowered text, so the file
                // may use any letter case. Self-defined wave names are not in this list, so a row
                // that names one fails the import.
                string[] customWave = { "sine", "square", "triangle", "exp", "ramp_rise", "ramp_fall", "sin_pos", "sin_neg", "thdwave", "2nd_step", "2nd_impulse" };
                // Column 0 is skipped; field 0 of each line goes to grid column 1.
                int start = 1;
                // Throws away the header line. For an empty file this returns null, the loop never
                // runs, and the import succeeds with an empty grid.
                streamReader.ReadLine();
                while ((text = streamReader.ReadLine()) != null)
                {
                    numOfRows++;//讀取行累加
                    line = text.Split(FsCSV);

                    // A blank line splits into one field and a line with a trailing separator
                    // splits into eleven, so both stop the import here with a format message.
                    if (line.Length != 10)
                    {
                        MessageBox.Show(FlanguageList["ImportFail"] + "\r\n" + FlanguageList["IncorrectFileFormat"]);
                        return false;
                    }
                    
                    // The row is added before its fields are checked so that each cell can be
                    // filled as soon as its field passes.
                    int nRow = dv.Rows.Add();//行累加
                    int index = 0;

                    // index runs one behind nCol1, so field k lands in column k + 1.
                    for (int nCol1 = start; nCol1 < dv.ColumnCount; nCol1++)
                    {
                        // Trimming drops spaces around a field. The lowered copy is used only for
                        // the checks; the cell keeps the original letter case.
                        string tmpString = line[index].Trim();
                        string tmpLowerString = tmpString.ToLower();
                        // The point is swapped for the locale decimal separator, for the check
                        // below and for the cell, which the clamp then parses in the culture.
                        tmpLowerString = tmpLowerString.Replace(".",FsDecimalPoint);
                        nCol = nCol1;
                        // Column 1 holds the wave type of the step.
                        if (nCol1 == 1)
                        {
                            if (!customWave.Contains(tmpLowerString))
                            {
                                // An unknown value fails the import like a non-numeric field: the
                                // catch below clears the grid and reports the row and column.
                                throw new FormatException(FlanguageList["IncorrectFileFormat"]);
                            }
                        }
                        else if (nCol1 == 10)
                        {
                            // Column 10 holds the row type; any other text fails the whole import
                            // through the catch.
                            if (tmpLowerString != "time" && tmpLowerString != "trig")
                            {
                                throw new FormatException(FlanguageList["IncorrectFileFormat"]);
                            }
                        }
                        else
                        {
                            // The result is thrown away: the call is there only so that a
                            // non-numeric field throws FormatException, or OverflowException for a
                            // huge value, and ends up in the catch. With FsDecimalPoint set to ","
                            // the text "1.5" has become "1,5" at this point and is parsed as one
                            // and a half.
                            Convert.ToDouble(tmpLowerString);
                        }

                        // Stores the trimmed text with its original case, so "Sine" stays "Sine",
                        // which matches what GetWaveTypeNameFromIndex writes when loading.
                        dv.Rows[nRow].Cells[nCol1].Value = tmpString.Replace(".", FsDecimalPoint);
                        index++;
                    }
                }

                // Closes the reader and the stream on the success path.
                if (streamReader != null)
                    streamReader.Close();

                if (fileStream != null)
                    fileStream.Close();
            }
            catch (Exception ex)
            {
                // Removes the rows added before the failing line, so a failed import leaves the
                // grid empty.
                dv.Rows.Clear();
                // Reports the file line and grid column of the failure. For example, a non-numeric
                // frequency on the third line of the file shows Row[3] and Column[2].
                MessageBox.Show(FlanguageList["ImportFail"] +
                                "---" +
                                FlanguageList["Row"] + "[" + numOfRows + "]" +
                                FlanguageList["Column"] + "[" + nCol + "]"+"\r\n" +
                                ex.Message);
                return false;
            }
            finally
            {
                // The early return and the catch leave the file closed too.
                streamReader.Close();
            }

            return true;

        }

        /// <summary>
        /// Clamps grdList column 2 to the frequency limits and column 3 to the voltage limits,
        /// writing the limit back as text. A row is skipped entirely when either cell is null, and
        /// an empty string skips only that cell. Any exception, such as a cell that does not parse,
        /// ends the pass silently and leaves the later cells unchanged.
        /// </summary>
        private void AdjustmentListValue()
        {
            try
            {
                for (int i = 0; i < grdList.Rows.Count; i++)
                {
                    if (grdList.Rows[i].Cells[2].Value != null && grdList.Rows[i].Cells[3].Value != null)
                    {
                        if (grdList.Rows[i].Cells[2].Value.ToString() != "")
                        {
                            // For example, with fMaxFrequency 500 a cell holding "600" becomes
                            // "500"; a value already inside the range is not rewritten.
                            if (Convert.ToDouble(grdList.Rows[i].Cells[2].Value.ToString()) > FcMaxMinValue.fMaxFrequency)
                            {
                                grdList.Rows[i].Cells[2].Value = FcMaxMinValue.fMaxFrequency.ToString();
                            }
                            else if (Convert.ToDouble(grdList.Rows[i].Cells[2].Value.ToString()) < FcMaxMinValue.fMinFrequency)
                            {
                                grdList.Rows[i].Cells[2].Value = FcMaxMinValue.fMinFrequency.ToString();
                            }
                        }

                        if (grdList.Rows[i].Cells[3].Value.ToString() != "")
                        {
                            if (Convert.ToDouble(grdList.Rows[i].Cells[3].Value.ToString()) > FcMaxMinValue.fMaxVoltage)
                            {
                                grdList.Rows[i].Cells[3].Value = FcMaxMinValue.fMaxVoltage.ToString();
                            }
                            else if (Convert.ToDouble(grdList.Rows[i].Cells[3].Value.ToString()) < FcMaxMinValue.fMinVoltage)
                            {
                                grdList.Rows[i].Cells[3].Value = FcMaxMinValue.fMinVoltage.ToString();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works like ImportListCSV but for three-phase lists: each line must have 16 fields, which
        /// fill grid columns 1 to 16. Columns 1 to 3 hold one wave name per phase, column 16 holds
        /// the row type, and columns 4 to 15 must be numeric.
        /// </summary>
        private bool Import3PhaseListCSV(DataGridView dv, string filename)
        {
            System.IO.FileStream fileStream = null;
            System.IO.StreamReader streamReader = null;
            //將檔案串流導向ReadCSV
            try
            {
                fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                streamReader = new System.IO.StreamReader(fileStream, System.Text.Encoding.ASCII);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

            // read text into lines

            string text = "";
            string[] line = null;
            // Starts at 1 for the header line, so the error message gives the 1-based file line.
            int numOfRows = 1;
            int nCol = 0;
            dv.Rows.Clear();

            try
            {
                string[] customWave = { "sine", "square", "triangle", "exp", "ramp_rise", "ramp_fall", "sin_pos", "sin_neg", "thdwave", "2nd_step", "2nd_impulse" };
                int start = 1;
                // Throws away the header line; an empty file imports as an empty grid.
                streamReader.ReadLine();
                while ((text = streamReader.ReadLine()) != null)
                {
                    numOfRows++;//讀取行累加
                    line = text.Split(FsCSV);


                    // Sixteen fields match the sixteen grid columns after column 0; any other
                    // count stops the import with a format message.
                    if (line.Length != 16)
                    {
                        MessageBox.Show(FlanguageList["ImportFail"] + "\r\n" + FlanguageList["IncorrectFileFormat"]);
                        return false;
                    }
                    // The row is added before its fields are checked so each cell can be filled as
                    // soon as its field passes.
                    int nRow = dv.Rows.Add();//行累加
                    int index = 0;

                    for (int nCol1 = start; nCol1 < dv.ColumnCount; nCol1++)
                    {
                        string tmpString = line[index].Trim();
                        string tmpLowerString = tmpString.ToLower();
                        tmpLowerString = tmpLowerString.Replace(".", FsDecimalPoint);
                        nCol = nCol1;
                        // One wave name per phase; each is checked against the same built-in list
                        // as the single-phase import.
                        if (nCol1 >= 1 && nCol1 <= 3)
                        {
                            if (!customWave.Contains(tmpLowerString))
                            {
                                throw new FormatException(FlanguageList["IncorrectFileFormat"]);
                            }
                        }
                        else if (nCol1 == 16)
                        {
                            if (tmpLowerString != "time" && tmpLowerString != "trig")
                            {
                                throw new FormatException(FlanguageList["IncorrectFileFormat"]);
                            }
                        }
                        else
                        {
                            // Parsed only to make a non-numeric field throw into the catch; the
                            // value itself is not kept.
                            Convert.ToDouble(tmpLowerString);
                        }

                        dv.Rows[nRow].Cells[nCol1].Value = tmpString.Replace(".", FsDecimalPoint);
                        index++;
                    }
                }

                if (streamReader != null)
                    streamReader.Close();

                if (fileStream != null)
                    fileStream.Close();
            }
            catch (Exception ex)
            {
                // Removes the partly imported rows, so a failed import leaves the grid empty.
                dv.Rows.Clear();
                MessageBox.Show(FlanguageList["ImportFail"] +
                                "---" +
                                FlanguageList["Row"] + "[" + numOfRows + "]" +
                                FlanguageList["Column"] + "[" + nCol + "]" + "\r\n" +
                                ex.Message);
                return false;
            }
            finally
            {
                // Runs on the early return as well, so the file is closed on every path out of the
                // reading loop.
                streamReader.Close();
            }

            return true;

        }

        /// <summary>
        /// This clamps column 11 to the frequency limits and columns 4 to 6 to the voltage limits.
        /// </summary>
        private void Adjustment3PhaseListValue()
        {
            try
            {
                // Every row is checked, including those that import or load left partly blank.
                for (int i = 0; i < grd3PhaseList.Rows.Count; i++)
                {
                    // A null cell reads as "" and is skipped, so it does not end the clamping.
                    if (Convert.ToString(grd3PhaseList.Rows[i].Cells[11].Value) != "")
                    {
                        // Column 11 is where Load3PhaseList puts phase A's frequency field.
                        if (Convert.ToDouble(grd3PhaseList.Rows[i].Cells[11].Value.ToString()) > FcMaxMinValue.fMaxFrequency)
                        {
                            grd3PhaseList.Rows[i].Cells[11].Value = FcMaxMinValue.fMaxFrequency.ToString();
                        }
                        else if (Convert.ToDouble(grd3PhaseList.Rows[i].Cells[11].Value.ToString()) < FcMaxMinValue.fMinFrequency)
                        {
                            grd3PhaseList.Rows[i].Cells[11].Value = FcMaxMinValue.fMinFrequency.ToString();
                        }
                    }

                    // Columns 4, 5 and 6 hold the voltage of phase A, B and C, as Load3PhaseList
                    // fills them from field 2 of each phase record.
                    for (int j = 4; j < 7; j++)
                    {
                        if (Convert.ToString(grd3PhaseList.Rows[i].Cells[j].Value) != "")
                        {
                            if (Convert.ToDouble(grd3PhaseList.Rows[i].Cells[j].Value.ToString()) > FcMaxMinValue.fMaxVoltage)
                            {
                                grd3PhaseList.Rows[i].Cells[j].Value = FcMaxMinValue.fMaxVoltage.ToString();
                            }
                            else if (Convert.ToDouble(grd3PhaseList.Rows[i].Cells[j].Value.ToString()) < FcMaxMinValue.fMinVoltage)
                            {
                                grd3PhaseList.Rows[i].Cells[j].Value = FcMaxMinValue.fMinVoltage.ToString();
                            }
                        }
                    }
                } 
            }
            catch
            {
            }
        }

        /// <summary>
        /// The CSV import runs first and checks only formats, then the rows are sorted, and then
        /// the values are clamped to the instrument limits. The finished message appears only when
        /// the import returned true; a failed import has already shown its own message.
        /// </summary>
        private void btnListImport_Click(object sender, EventArgs e)
        {
            //開啟CSV檔，進行檔案內容匯入+檔案內容合法性判斷
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.DefaultExt = "csv";
            ofd.Filter = "csv files|*.csv";
            ofd.Title = "Import CSV File";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filename = ofd.FileName;
                // The extension is checked again because a name typed into the dialog can bypass
                // the filter; the comparison ignores letter case, so ".csv" and ".CSV" both pass.
                if (filename.Trim().ToUpper().EndsWith("CSV"))
                {
                    // Tab 0 is the single-phase list; any other tab uses the three-phase list.
                    if (superTabControlList.SelectedTabIndex == 0)
                    {
                        grdList.Rows.Clear();
                        if (ImportListCSV(grdList, filename))
                        {
                            SortList(grdList);
                            AdjustmentListValue();
                            MessageBox.Show(FlanguageList["ImportFinished"]);
                        }
                    }
                    else
                    {
                        grd3PhaseList.Rows.Clear();
                        if (Import3PhaseListCSV(grd3PhaseList, filename))
                        {
                            SortList(grd3PhaseList);
                            Adjustment3PhaseListValue();
                            MessageBox.Show(FlanguageList["ImportFinished"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes dv to a CSV file: first a line of column header texts, then one line per grid
        /// row, with values joined by FsCSV and no trailing separator. When bList is false, column
        /// 0 is left out, giving the same layout the importers expect. A cell whose Value is null
        /// makes ToString throw; the catch then reports ExportFail, and the lines written before it
        /// remain in the file.
        /// </summary>
        private void ExportCSV(DataGridView dv, string filename, bool bList)
        {
            //建立CSV檔，將sender的DataGridView的內容存到CSV檔裡
            try
            {
                // false overwrites an existing file. The using block disposes the writer on every
                // path, including when a cell throws.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.Default))
                {

                    StringBuilder HeaderText = new StringBuilder();
                    int start = 1;
                    if (bList)
                        start = 0;
                    HeaderText.Clear();

                    for (int i = start; i < dv.ColumnCount; i++)
                    {
                        // Leaving the separator off the last column gives an eleven-column
                        // single-phase grid exactly ten fields per line, which is the count
                        // ImportListCSV demands, so an export can be imported back.
                        if (i == dv.ColumnCount - 1)
                        {
                            HeaderText.Append(dv.Columns[i].HeaderText);
                        }
                        else
                        {
                            HeaderText.Append(dv.Columns[i].HeaderText + FsCSV);
                        }
                    }

                    sw.WriteLine(HeaderText.ToString());

                    //寫入Datagridview格子有內容的地方
                    for (int i = 0; i < dv.Rows.Count; i++)
                    {
                        HeaderText.Clear();
                        for (int j = start; j < dv.ColumnCount; j++)
                        {
                            if (j == dv.ColumnCount - 1)
                            {
                                // Values are written as they are stored, so decimals keep the
                                // locale separator that the grid holds.
                                HeaderText.Append(dv.Rows[i].Cells[j].Value.ToString());
                            }
                            else
                            {
                                HeaderText.Append(dv.Rows[i].Cells[j].Value.ToString() + FsCSV);
                            }
                        }

                        sw.WriteLine(HeaderText.ToString());
                    }
                    sw.Flush();
                    sw.Close();
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(FlanguageList["ExportFail"] + "\r\n" + ex.Message);
                return;
            }
            // Reached only when the writer finished without an exception.
            MessageBox.Show(FlanguageList["ExportFinished"]);
            
        }

        /// <summary>
        /// Does nothing when the grid on the selected tab is empty, so no empty file is created.
        /// </summary>
        private void btnListExport_Click(object sender, EventArgs e)
        {
            //將列表呈現的內容存在CSV檔裡，CSV檔名稱也在此指定
            if (superTabControlList.SelectedTabIndex == 0)
            {
                if (grdList.Rows.Count == 0)
                {
                    return;
                }
            }
            else
            {
                if (grd3PhaseList.Rows.Count == 0)
                {
                    return;
                }
            }

            SaveFileDialog sdf = new SaveFileDialog();
            sdf.Filter = "csv files|*.csv";
            sdf.FilterIndex = 1;
            sdf.RestoreDirectory = true;
            sdf.Title = "Export CSV File";
            if (sdf.ShowDialog() == DialogResult.OK)
            {
                string filename = sdf.FileName;
                // The extension check ignores letter case, matching the import handler.
                if (filename.Trim().ToUpper().EndsWith("CSV"))
                {
                    if (superTabControlList.SelectedTabIndex == 0)
                    {
                        // Both tabs pass false, so column 0 is left out of the file.
                        ExportCSV(grdList, filename, false);
                    }
                    else
                    {
                        ExportCSV(grd3PhaseList, filename, false);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a wave index from the instrument to the name shown in the grid. Indices 0 to 10 are
        /// the built-in waves; from 11 up, the index selects a cbxSelfDefineWaveFileName item, so
        /// 12 gives item 1. A negative index gives "", and an index past the last combo item throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetWaveTypeNameFromIndex(int iIndex)
        {
            switch (iIndex)
            {
                case 0:
                    return "Sine";
                case 1:
                    return "Square";
                case 2:
                    return "Triangle";
                case 3:
                    return "Exp";
                case 4:
                    return "Ramp_rise";
                case 5:
                    return "Ramp_fall";
                case 6:
                    return "Sin_Pos";
                case 7:
                    return "Sin_Neg";
                case 8:
                    return "THDWave";
                case 9:
                    return "2nd_Step";
                case 10:
                    return "2nd_impulse";
                default:
                    {
                        if (iIndex > 10)
                        {
                            return cbxSelfDefineWaveFileName.Items[iIndex - 11].ToString();
                        }

                        return "";
                    }
            }
        }

        /// <summary>
        /// Maps a row-type index to its name: 0 is Time, 1 is Trig, and anything else gives "".
        /// </summary>
        private string GetListRowTypeFromIndex(int iIndex)
        {
            if (iIndex == 0)
                return "Time";
            else if (iIndex == 1)
                return "Trig";
            else
                return "";
        }

        /// <summary>
        /// This is the inverse of GetWaveTypeNameFromIndex. Built-in names must be lower case,
        /// because callers lower the text first. Self-defined names, matched in any letter case,
        /// use the combo item index plus 11. Unknown names give -1.
        /// </summary>
        private int GetWaveIndexFromTypeName(string sname)
        {
            if (sname.Equals("sine"))
                return 0;
            else if (sname.Equals("square"))
                return 1;
            else if (sname.Equals("triangle"))
                return 2;
            else if (sname.Equals("exp"))
                return 3;
            else if (sname.Equals("ramp_rise"))
                return 4;
            else if (sname.Equals("ramp_fall"))
                return 5;
            else if (sname.Equals("sin_pos"))
                return 6;
            else if (sname.Equals("sin_neg"))
                return 7;
            else if (sname.Equals("thdwave"))
                return 8;
            else if (sname.Equals("2nd_step"))
                return 9;
            else if (sname.Equals("2nd_impulse"))
                return 10;
            else if (cbxSelfDefineWaveFileName.FindStringExact(sname) >= 0)
                return 11 + cbxSelfDefineWaveFileName.FindStringExact(sname);
            else
                return -1;
        }

        /// <summary>
        /// The comparison is case-sensitive, so callers lower the text first; any other text gives
        /// -1.
        /// </summary>
        private int GetListRowIndexFromTypeName(string sname)
        {
            if (sname.Equals("time"))
                return 0;
            else if(sname.Equals("trig"))
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Clears grdList and, when a list name is given, fills it from the instrument. It recalls
        /// the named list, reads the step count, repeat count, jump and end state, and then reads
        /// one A record per step. It holds GlobalVariable.LockSession during the exchange, and the
        /// finally block releases it and hides the progress bar on every exit, including early
        /// returns and exceptions from Convert.
        /// </summary>
        private void LoadList()
        {
            grdList.Rows.Clear();

            //檔名與保存內容為空
            if (cbxFileName.Text.Equals(""))
            {
                return;
            }

            //檔名與保存內容不為空
            byte[] readBuffer = new byte[1024];
            String sReply = "";

            try
            {
                // Waits for the shared session so that no other instrument traffic happens during
                // this command sequence.
                GlobalVariable.LockSession.WaitOne();

                prgList.Visible = true;
                prgList.Value = 0;

                // Single quotes in the name are doubled so the name stays inside the quoted
                // parameter: a'b is sent as 'a''b'. A return value of 0 means the write failed.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECAll '" + cbxFileName.Text.Replace("'", "''") + "'") == 0)
                {
                    return;
                }

                int nRow = 0;

                // Clearing the buffer before each query makes sure old reply bytes are not left
                // behind the new reply; Trim('\0') then removes the zero padding.
                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECO:NUM?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                // A reply that is not an integer throws here; nothing in this method catches it,
                // so it leaves the method after the finally block has released the lock.
                nRow = Convert.ToInt32(sReply);

                // With zero steps the grid stays empty, and the run count, jump and end state
                // controls keep their earlier values.
                if (nRow == 0)//List長度為零時
                {
                    return;
                }

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:REPE?", readBuffer) == 0)
                {
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                edtListRunCount.Value = Convert.ToInt32(sReply);

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:JUMP?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                edtListRunJump.Value = Convert.ToInt32(sReply);

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:ENDS?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                // The end-state reply is used directly as the combo box index.
                cbxEndState.SelectedIndex = Convert.ToInt32(sReply);

                // Progress runs from 0 to nRow - 1 because Value is set before each step is read.
                prgList.Maximum = nRow;
                for (int i = 0; i < nRow; i++)
                {
                    prgList.Value = i;
                    // Sleeps on the calling thread, which is the UI thread when the load button
                    // starts it, so a 100-step list takes at least one extra second.
                    Thread.Sleep(10);

                    Array.Clear(readBuffer, 0, readBuffer.Length);
                    // A step reply has ten comma-separated fields: the wave index, eight numbers,
                    // and the row-type index. A return value of 1 means the read succeeded.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECO? A," + i.ToString(), readBuffer) == 1)
                    {
                        sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                        sReply = sReply.Trim('\0');
                        string[] strTemp = sReply.Split(',');

                        // A reply with any other field count is skipped without adding a row, so
                        // the grid can end up with fewer rows than nRow.
                        if (strTemp.Length == 10)
                        {
                            for (int j = 1; j <= 8; j++)
                            {
                                // Only the eight numeric fields get the locale separator; the two
                                // index fields are parsed as integers.
                                strTemp[j] = strTemp[j].Replace(".", FsDecimalPoint);
                            }

                            int n1 = grdList.Rows.Add();
                            grdList.Rows[n1].Cells[1].Value = GetWaveTypeNameFromIndex(Convert.ToInt32(strTemp[0]));
                            grdList.Rows[n1].Cells[2].Value = strTemp[1];
                            grdList.Rows[n1].Cells[3].Value = strTemp[2];
                            grdList.Rows[n1].Cells[4].Value = strTemp[3];
                            grdList.Rows[n1].Cells[5].Value = strTemp[4];
                            grdList.Rows[n1].Cells[6].Value = strTemp[5];
                            grdList.Rows[n1].Cells[7].Value = strTemp[6];
                            grdList.Rows[n1].Cells[8].Value = strTemp[7];
                            grdList.Rows[n1].Cells[9].Value = strTemp[8];
                            // Fields 1 to 8 land in grid columns 2 to 9 in order, and the row type
                            // goes to column 10.
                            grdList.Rows[n1].Cells[10].Value = GetListRowTypeFromIndex(Convert.ToInt32(strTemp[9]));
                        }
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }

                SortList(grdList);
            }
            finally
            {
                GlobalVariable.LockSession.Set();

                prgList.Visible = false;
            }
        }

        /// <summary>
        /// Works like LoadList but builds one three-phase row per step from three records, A, B and
        /// C, at the same step index. Phase A supplies most of the row, while B and C add only
        /// their wave type, voltage and field 7. The same lock and finally handling apply.
        /// </summary>
        private void Load3PhaseList()
        {
            grd3PhaseList.Rows.Clear();

            //檔名與保存內容為空
            if (cbxFileName.Text.Equals(""))
            {
                return;
            }

            //檔名與保存內容不為空
            byte[] readBuffer = new byte[1024];
            String sReply = "";

            try
            {
                GlobalVariable.LockSession.WaitOne();
                
                prgList.Visible = true;
                prgList.Value = 0;
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECAll '" + cbxFileName.Text.Replace("'", "''") + "'") == 0)
                {
                    return;
                }

                int nRow = 0;

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECO:NUM?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                nRow = Convert.ToInt32(sReply);

                if (nRow == 0)//List長度為零時
                {
                    return;
                }

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:REPE?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                // The same list-level settings as the single-phase load fill the shared controls.
                edtListRunCount.Value = Convert.ToInt32(sReply);

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:JUMP?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                edtListRunJump.Value = Convert.ToInt32(sReply);

                Array.Clear(readBuffer, 0, readBuffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:ENDS?", readBuffer) == 0)
                {
                    IsQueryCommandOK();
                    return;
                }

                sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                sReply = sReply.Trim('\0');
                cbxEndState.SelectedIndex = Convert.ToInt32(sReply);

                prgList.Maximum = nRow;
                for (int i = 0; i < nRow; i++)
                {
                    prgList.Value = i;
                    Thread.Sleep(10);

                    // The row is added before any phase is read, so a phase whose read fails or
                    // whose reply has the wrong field count leaves blank cells in that row instead
                    // of dropping it.
                    int n1 = grd3PhaseList.Rows.Add();
                    Array.Clear(readBuffer, 0, readBuffer.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECO? A," + i.ToString(), readBuffer) == 1)
                    {
                        sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                        sReply = sReply.Trim('\0');
                        string[] strTemp = sReply.Split(',');
                        if (strTemp.Length == 10)
                        {
                            for (int j = 1; j <= 8; j++)
                            {
                                strTemp[j] = strTemp[j].Replace(".", FsDecimalPoint);
                            }

                            grd3PhaseList.Rows[n1].Cells[1].Value = GetWaveTypeNameFromIndex(Convert.ToInt32(strTemp[0]));
                            // Phase A's fields spread across the grid: frequency goes to column
                            // 11, voltage to 4, fields 3 to 6 to columns 12 to 15, field 7 to
                            // column 7, field 8 to column 10, and the row type to column 16.
                            grd3PhaseList.Rows[n1].Cells[11].Value = strTemp[1];
                            grd3PhaseList.Rows[n1].Cells[4].Value = strTemp[2];
                            grd3PhaseList.Rows[n1].Cells[12].Value = strTemp[3];
                            grd3PhaseList.Rows[n1].Cells[13].Value = strTemp[4];
                            grd3PhaseList.Rows[n1].Cells[14].Value = strTemp[5];
                            grd3PhaseList.Rows[n1].Cells[15].Value = strTemp[6];
                            grd3PhaseList.Rows[n1].Cells[7].Value = strTemp[7];
                            grd3PhaseList.Rows[n1].Cells[10].Value = strTemp[8];
                            grd3PhaseList.Rows[n1].Cells[16].Value = GetListRowTypeFromIndex(Convert.ToInt32(strTemp[9]));
                        }
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }

                    Array.Clear(readBuffer, 0, readBuffer.Length);

                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECO? B," + i.ToString(), readBuffer) == 1)
                    {
                        sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                        sReply = sReply.Trim('\0');
                        string[] strTemp = sReply.Split(',');
                        if (strTemp.Length == 10)
                        {
                            for (int j = 1; j <= 8; j++)
                            {
                                strTemp[j] = strTemp[j].Replace(".", FsDecimalPoint);
                            }

                            // From phase B only the wave type (column 2), voltage (column 5) and
                            // field 7 (column 8) are kept; its other fields are read but not used.
                            grd3PhaseList.Rows[n1].Cells[2].Value = GetWaveTypeNameFromIndex(Convert.ToInt32(strTemp[0]));
                            grd3PhaseList.Rows[n1].Cells[5].Value = strTemp[2];
                            grd3PhaseList.Rows[n1].Cells[8].Value = strTemp[7];
                        }
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }

                    Array.Clear(readBuffer, 0, readBuffer.Length);

                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "LIST:RECO? C," + i.ToString(), readBuffer) == 1)
                    {
                        sReply = System.Text.Encoding.Default.GetString(readBuffer, 0, 1024);
                        sReply = sReply.Trim('\0');
                        string[] strTemp = sReply.Split(',');
                        if (strTemp.Length == 10)
                        {
                            for (int j = 1; j <= 8; j++)
                            {
                                strTemp[j] = strTemp[j].Replace(".", FsDecimalPoint);
                            }

                            // Phase C fills columns 3, 6 and 9 in the same way that phase B fills
                            // columns 2, 5 and 8.
                            grd3PhaseList.Rows[n1].Cells[3].Value = GetWaveTypeNameFromIndex(Convert.ToInt32(strTemp[0]));
                            grd3PhaseList.Rows[n1].Cells[6].Value = strTemp[2];
                            grd3PhaseList.Rows[n1].Cells[9].Value = strTemp[7];
                        }
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }

                SortList(grd3PhaseList);
            }
            finally
            {
                GlobalVariable.LockSession.Set();

                prgList.Visible = false;
            }
        }

        private void btnListLoad_Click(object sender, EventArgs e)
        {
            // Returns before loading while FbFirstRun is set.
            if(FbFirstRun)
                return;

            if (superTabControlList.SelectedTabIndex == 0)
            {
                LoadList();
            }
            else
            {
                Load3PhaseList();
            }

            // Shown after either load method returns, including when it stopped early.
            MessageBox.Show(FlanguageList["LoadFinished"]);
        }

        /// <summary>
        /// Sends grdList to the instrument under the session lock. It first clears the list and
        /// sets the name, repeat count, jump and end state, then writes one A record per grid row,
        /// and finally sends LIST:SAVE and LIST:CONF. Any write that returns 0 stops the sequence,
        /// and the finally block releases the lock and hides the progress bar. A cell whose Value
        /// is null makes ToString throw, and the exception leaves the method after the lock has
        /// been released.
        /// </summary>
        private void DownLoadList()
        {
            String wrtBuffer = "";

            try
            {
                GlobalVariable.LockSession.WaitOne();

                prgList.Visible = true;
                prgList.Value = 0;

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:CLE") == 0)
                {
                    return;
                }

                // Quotes in the name are doubled in the same way as in the recall command, so the
                // saved name matches what LoadList recalls.
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:NAME '" + cbxFileName.Text.Replace("'", "''") + "'") == 0)
                {
                    return;
                }

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:REPE " + edtListRunCount.Value.ToString()) == 0)
                {
                    return;
                }

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:JUMP " + edtListRunJump.Value.ToString()) == 0)
                {
                    return;
                }

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:ENDS " + cbxEndState.SelectedIndex.ToString()) == 0)
                {
                    return;
                }

                prgList.Maximum = grdList.RowCount;

                for (int i = 0; i < grdList.RowCount; i++)
                {
                    Thread.Sleep(10);
                    prgList.Value = i;
                    // Lowered because GetWaveIndexFromTypeName matches built-in names only in
                    // lower case.
                    wrtBuffer = grdList.Rows[i].Cells[1].Value.ToString().Trim().ToLower();
                    string sFreq = grdList.Rows[i].Cells[2].Value.ToString();
                    // Turns the locale separator back into a point for the instrument: with
                    // FsDecimalPoint ",", the text "1,5" is sent as "1.5".
                    sFreq = sFreq.Replace(FsDecimalPoint, ".");
                    string sAM = grdList.Rows[i].Cells[3].Value.ToString();
                    sAM = sAM.Replace(FsDecimalPoint, ".");
                    string sTime = grdList.Rows[i].Cells[4].Value.ToString();
                    sTime = sTime.Replace(FsDecimalPoint, ".");
                    string sKac = grdList.Rows[i].Cells[5].Value.ToString();
                    sKac = sKac.Replace(FsDecimalPoint, ".");
                    string sSPhase = grdList.Rows[i].Cells[6].Value.ToString();
                    sSPhase = sSPhase.Replace(FsDecimalPoint, ".");
                    string sEPhase = grdList.Rows[i].Cells[7].Value.ToString();
                    sEPhase = sEPhase.Replace(FsDecimalPoint, ".");
                    string sOffSet = grdList.Rows[i].Cells[8].Value.ToString();
                    sOffSet = sOffSet.Replace(FsDecimalPoint, ".");
                    string sKFreq = grdList.Rows[i].Cells[9].Value.ToString();
                    sKFreq = sKFreq.Replace(FsDecimalPoint, ".");
                    // Builds the same ten-field layout that LoadList parses: the wave index, eight
                    // numbers in grid column order 2 to 9, and the row-type index. For example, a
                    // Sine step with Time type is sent starting with "0," and ending with ",0". A
                    // name that matches nothing is sent as -1.
                    wrtBuffer = GetWaveIndexFromTypeName(wrtBuffer) + "," + sFreq + "," + sAM + "," + sTime + "," + sKac + "," +
                        sSPhase + "," + sEPhase + "," + sOffSet + "," + sKFreq + "," + GetListRowIndexFromTypeName(grdList.Rows[i].Cells[10].Value.ToString().ToLower());
                    Thread.Sleep(10);
                    // The record text is wrapped in single quotes and addressed by phase A and the
                    // row index i.
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:RECO A," + i.ToString() + ",'" + wrtBuffer + "'") == 0)
                    {
                        return;
                    }
                }

                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:SAVE") == 0)
                {
                    return;
                }
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "LIST:CONF") == 0)
                {
                    return;
                }

                // Waits half a second after the confirm command before the name list is updated.
                DelayMS(500);

                // Adds the name only when it is not already listed, so downloading the same list
                // again does not duplicate the entry.
                if (cbxFileName.Items.IndexOf(cbxFileName.Text) < 0)
                {
                    cbxFileName.Items.Add(cbxFileName.Text);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();

                prgList.Visible = false;
            }
        }
    }
}
