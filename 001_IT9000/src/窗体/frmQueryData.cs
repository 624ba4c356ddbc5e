/*
 * Lets the user browse, delete and export tables of the database behind the shared
 * GlobalVariable.g_cnDatabaseLink connection. When the form is shown, the list is filled with the
 * schema's user tables. Selecting one loads its rows, ordered by ID, into a read-only grid. Delete
 * calls GlobalVariable.DetelteTableName after a Yes answer and drops the entry from the list, and
 * Export writes the grid's visible columns to a CSV file. Texts come from the main form's
 * FlanguageList when it is set, with English fallbacks otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Runtime.InteropServices;

namespace IT9000.窗体
{
    public partial class frmQueryData : Form
    {
        /// <summary>
        /// The main form; its FlanguageList supplies every caption, prompt and message this form
        /// shows.
        /// </summary>
        private IT9000 FIT9000;
        [DllImport("kernel32.dll")]
        private static extern int GetLocaleInfo(int Locale, int LCType, System.Text.StringBuilder lpLCData, int cchData);

        /// <summary>
        /// Field separator for exported CSV files; the comma applies only until the constructor
        /// replaces it with a character from the system locale.
        /// </summary>
        private char FsCSV = ',';
        public frmQueryData(IT9000 frmMain)
        {
            InitializeComponent();

            FIT9000 = frmMain;
            UpdateUILanguage();

            // Only the first character of the string that GetLocaleInfo returns becomes the
            // separator, so a longer setting is cut to one character.
            StringBuilder retVal = new StringBuilder(255);
            GetLocaleInfo(0x800, 0xC, retVal, 255);
            FsCSV = retVal.ToString()[0];
        }

        /// <summary>
        /// Same pattern as the other dialogs: the first missing key throws, and the empty catch
        /// leaves that caption and all later ones at their designer text.
        /// </summary>
        private void UpdateUILanguage()
        {
            if (FIT9000 == null || FIT9000.FlanguageList == null)
                return;

            try
            {
                this.Text = FIT9000.FlanguageList["DataQuery"];
                lblTableName.Text = FIT9000.FlanguageList["TableName"];
                lblDataList.Text = FIT9000.FlanguageList["DataList"];
                tbnDelete.Text = FIT9000.FlanguageList["Delete"];
                tbnExport.Text = FIT9000.FlanguageList["Export"];
                tbnCancel.Text = FIT9000.FlanguageList["Cancel"];
            }
            catch
            {
            }
        }

        //获取数据库的所有表名
        private List<string> GetTableNameList()
        {
            // Returns null on any failure after showing the error, and the Shown handler then leaves
            // the list empty. The finally leaves the shared connection closed on every path.
            List<string> lTableName = new List<string>();
            try
            {
                if (GlobalVariable.g_cnDatabaseLink.State == ConnectionState.Closed)
                    GlobalVariable.g_cnDatabaseLink.Open();

                // In the OLE DB "Tables" schema, column 2 holds the table name and column 3 the
                // type. Keeping only rows typed exactly "TABLE" leaves out views and system
                // tables, which report other type strings.
                DataTable dt = GlobalVariable.g_cnDatabaseLink.GetSchema("Tables");
                foreach (DataRow row in dt.Rows)
                {
                    if (row[3].ToString() == "TABLE")
                        lTableName.Add(row[2].ToString());
                }
                return lTableName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            finally
            {
                if (GlobalVariable.g_cnDatabaseLink.State == ConnectionState.Open)
                    GlobalVariable.g_cnDatabaseLink.Close();
            }
        }

        /// <summary>
        /// Loads the selected table into the grid. Any failure, including a missing language key or
        /// a query error, lands in the catch and is shown as the exception message.
        /// </summary>
        private void lstTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (GlobalVariable.g_cnDatabaseLink == null)
                    return;

                if (lstTableName.SelectedIndex < 0)
                    return;

                string sTableName = lstTableName.Items[lstTableName.SelectedIndex].ToString();
                // Checks the table again before querying, because the list is filled only once,
                // when the form is shown.
                if (GlobalVariable.isTableExists(GlobalVariable.g_cnDatabaseLink, sTableName) == false)
                {
                    if (FIT9000.FlanguageList != null)
                        MessageBox.Show(FIT9000.FlanguageList["TableError"]);
                    else
                        MessageBox.Show("Table Error!");
                    return;
                }

                // DataSource must be cleared before Rows.Clear, because clearing the rows of a
                // data-bound grid throws InvalidOperationException.
                dataGridView1.DataSource = null;
                dataGridView1.Rows.Clear();

                DataSet dataSet1 = new DataSet();
                // Closing brackets in the name are doubled so it stays one bracketed identifier;
                // for example a]b becomes [a]]b]. The query needs an ID column, and a table
                // without one makes Fill fail.
                string cmdText = "select * from [" + sTableName.Replace("]", "]]") + "] order by ID";
                // Fill opens the shared connection when it is closed and closes it again
                // afterwards, so no explicit Open is needed here.
                System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(cmdText, GlobalVariable.g_cnDatabaseLink);
                adapter.Fill(dataSet1);
                dataGridView1.DataSource = dataSet1.Tables[0].DefaultView;

                // Column sorting is turned off so the grid keeps the ID order from the query. A
                // column headed "SaveTime" gets a date-time format and a width of 200.
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (dataGridView1.Columns[i].HeaderText == "SaveTime")
                    {
                        dataGridView1.Columns[i].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";  //调整时间显示
                        dataGridView1.Columns[i].Width = 200;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The list is cleared first so the table names are not duplicated. A null result from
        /// GetTableNameList, whose error has already been shown, leaves the list empty.
        /// </summary>
        private void frmQueryData_Shown(object sender, EventArgs e)
        {
            lstTableName.Items.Clear();
            List<string> lTb = GetTableNameList();
            if (lTb == null)
                return;
            foreach (string s in lTb)
            {
                lstTableName.Items.Add(s);
            }
        }

        /// <summary>
        /// Deletes nothing unless a table is selected and still exists. Each branch shows a Yes/No
        /// prompt, localized or English, and on Yes deletes the table, removes the entry at the
        /// selected index and unbinds the grid.
        /// </summary>
        private void tbnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                 if (GlobalVariable.g_cnDatabaseLink == null)
                    return;

                if (lstTableName.SelectedIndex < 0)
                    return;

                string sTableName = lstTableName.Items[lstTableName.SelectedIndex].ToString();
                if (GlobalVariable.isTableExists(GlobalVariable.g_cnDatabaseLink, sTableName) == true)
                {
                    if (FIT9000.FlanguageList != null)
                    {
                        if (MessageBox.Show(FIT9000.FlanguageList["DeleteThisTable"], FIT9000.FlanguageList["Warn"],
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GlobalVariable.DetelteTableName(GlobalVariable.g_cnDatabaseLink, sTableName);
                            lstTableName.Items.RemoveAt(lstTableName.SelectedIndex);
                            dataGridView1.DataSource = null;
                        }
                    }
                    else
                    {
                        if (MessageBox.Show("delete this table?", "warn",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GlobalVariable.DetelteTableName(GlobalVariable.g_cnDatabaseLink, sTableName);
                            lstTableName.Items.RemoveAt(lstTableName.SelectedIndex);
                            dataGridView1.DataSource = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when the grid has no rows. A chosen file name is exported only if, once
        /// trimmed, it ends with CSV in any letter case: for example data.Csv is written, while
        /// data.txt is silently skipped.
        /// </summary>
        private void tbnExport_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0)
                return;

            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "csv files|*.csv";
            saveDlg.FilterIndex = 1;
            saveDlg.RestoreDirectory = true;
            saveDlg.Title = "Export CSV File";

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveDlg.FileName;
                if (fileName.Trim().ToUpper().EndsWith("CSV"))
                    ExportCSV(dataGridView1, fileName);
            }
        }

        /// <summary>
        /// Writes a header line and then one line per grid row, using only visible columns and
        /// joining fields with FsCSV, in the system default encoding. An existing file is
        /// overwritten. Any I/O error is shown and suppresses the success message.
        /// </summary>
        private void ExportCSV(DataGridView dv, string filename)
        {
            try
            {
                using (StreamWriter sr = new StreamWriter(filename, false,Encoding.Default))
                {
                    StringBuilder builder = new StringBuilder();

                    for (int col = 0; col < dv.ColumnCount; col++)
                    {
                        if (dv.Columns[col].Visible == true)
                        {
                            if(col==dv.ColumnCount-1)
                                builder.Append(dv.Columns[col].HeaderText);
                            else
                                builder.Append(dv.Columns[col].HeaderText + FsCSV);
                        }
                    }
                    sr.WriteLine(builder.ToString());

                    // Rows.Count counts only data rows here, because the designer sets
                    // AllowUserToAddRows to false and so the grid has no blank new-row line.
                    for (int i = 0; i < dv.Rows.Count; i++)
                    {
                        builder.Clear();
                        for (int j = 0; j < dv.ColumnCount; j++)
                        {
                            if (dv.Columns[j].Visible == true)
                            {
                                // A value holding the separator, a quote or a line break is quoted,
                                // its quotes doubled.
                                string sValue = dv.Rows[i].Cells[j].Value.ToString();
                                // With a comma separator, the value a"b,c is written as "a""b,c".
                                // A database null converts through DBNull.ToString to an empty
                                // field.
                                if (sValue.IndexOfAny(new char[] { FsCSV, '"', '\r', '\n' }) >= 0)
                                    sValue = "\"" + sValue.Replace("\"", "\"\"") + "\"";
                                if (builder.Length == 0)
                                    builder.Append(sValue);
                                else
                                    builder.Append(FsCSV + sValue);
                            }
                        }
                        sr.WriteLine(builder.ToString());
                    }
                    sr.Flush();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Reached only when the whole file was written without an exception.
            if (FIT9000.FlanguageList != null)
                MessageBox.Show(FIT9000.FlanguageList["ExportFinished"]);
            else
                MessageBox.Show("Export finished!");
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
