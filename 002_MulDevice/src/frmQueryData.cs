/*
 * Browses the tables of the database connection owned by the main window, MulDeviceForm. When the
 * form is shown it lists the table names. Selecting a name loads that table into the grid, ordered
 * by ID. Delete asks for confirmation and then drops the table through the main window. Export
 * writes the grid's visible columns to a CSV file, using the separator from PublicClass. All
 * database access goes through FMainWindow.FcnDatabaseLink, which this form opens and closes but
 * does not create.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MulDevice
{
    public partial class frmQueryData : Form
    {
        /// <summary>
        /// Supplies the shared connection, isTableExists and DetelteTableName. The constructor
        /// requires it to be non-null.
        /// </summary>
        private MulDeviceForm FMainWindow;

        public frmQueryData(MulDeviceForm fm)
        {
            InitializeComponent();

            FMainWindow = fm;
            UpdateUILanguage();
        }

        /// <summary>
        /// A missing key throws and is swallowed, so that control and every later one keep their
        /// designer text.
        /// </summary>
        private void UpdateUILanguage()
        {
            if (PublicClass.LanguageList == null)
                return;

            try
            {
                this.Text = PublicClass.LanguageList["DataQuery"];
                lblTableName.Text = PublicClass.LanguageList["TableName"];
                lblDataList.Text = PublicClass.LanguageList["DataList"];
                tbnDelete.Text = PublicClass.LanguageList["Delete"];
                tbnExport.Text = PublicClass.LanguageList["Export"];
                tbnCancel.Text = PublicClass.LanguageList["Cancel"];
            }
            catch
            {
            }
        }

        //获取数据库的所有表名
        private List<string> GetTableNameList()
        {
            // Returns null, not an empty list, when there is no connection or any step throws.
            // frmQueryData_Shown treats null as nothing to list.
            List<string> lTableName = new List<string>();
            if (FMainWindow.FcnDatabaseLink == null)
                return null;
            try
            {
                // Opens the connection only if it is Closed. The finally block closes it whenever
                // it is Open, so it ends up closed even if it was open before the call.
                if (FMainWindow.FcnDatabaseLink.State == ConnectionState.Closed)
                    FMainWindow.FcnDatabaseLink.Open();

                // The Tables schema also lists views and system tables. Only rows whose type is
                // exactly "TABLE" are kept.
                DataTable dt = FMainWindow.FcnDatabaseLink.GetSchema("Tables");
                foreach (DataRow row in dt.Rows)
                {
                    // Column 2 is TABLE_NAME and column 3 is TABLE_TYPE.
                    if (row[3].ToString() == "TABLE")
                        lTableName.Add(row[2].ToString());
                }
                return lTableName;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (FMainWindow.FcnDatabaseLink.State == ConnectionState.Open)
                    FMainWindow.FcnDatabaseLink.Close();
            }
        }

        private void lstTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (FMainWindow.FcnDatabaseLink == null)
                    return;

                if (lstTableName.SelectedIndex < 0)
                    return;

                string sTableName = lstTableName.Items[lstTableName.SelectedIndex].ToString();
                // Checks that the table still exists before querying it, so a table dropped
                // elsewhere shows a message instead of a query error.
                if (FMainWindow.isTableExists(sTableName) == false)
                {
                    if (PublicClass.LanguageList != null)
                        MessageBox.Show(PublicClass.LanguageList["TableError"]);
                    else
                        MessageBox.Show("Table Error!");
                    return;
                }

                // The DataSource is cleared first because Rows.Clear throws on a data-bound grid.
                dataGridView1.DataSource = null;
                dataGridView1.Rows.Clear();

                DataSet dataSet1 = new DataSet();
                // The name is quoted as MulDeviceForm quotes it, with any "]" dropped.
                string cmdText = "select * from [" + sTableName.Replace("]", "") + "] order by ID";
                // Fill opens the connection if it is closed and closes it again afterwards. A
                // table without an ID column makes the query fail, and the catch below shows the
                // error.
                System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(cmdText, FMainWindow.FcnDatabaseLink);
                adapter.Fill(dataSet1);
                dataGridView1.DataSource = dataSet1.Tables[0].DefaultView;

                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    // Header clicks are disabled, so rows stay in the ID order given by the query.
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (dataGridView1.Columns[i].HeaderText == "SaveTime")
                    {
                        dataGridView1.Columns[i].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";  //调整时间显示
                        dataGridView1.Columns[i].Width = 200;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void frmQueryData_Shown(object sender, EventArgs e)
        {
            lstTableName.Items.Clear();
            // Runs on every Shown event. The list is cleared first, so a null result leaves it
            // empty.
            List<string> lTb = GetTableNameList();
            if (lTb == null)
                return;
            foreach (string s in lTb)
            {
                lstTableName.Items.Add(s);
            }
        }

        private void tbnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (FMainWindow.FcnDatabaseLink == null)
                    return;

                if (lstTableName.SelectedIndex < 0)
                    return;

                string sTableName = lstTableName.Items[lstTableName.SelectedIndex].ToString();
                // A table that no longer exists is skipped silently, with no prompt.
                if (FMainWindow.isTableExists(sTableName) == true)
                {
                    string sText = (PublicClass.LanguageList != null) ? PublicClass.LanguageList["DeleteThisTable"] : "delete this table?";
                    string sCaption = (PublicClass.LanguageList != null) ? PublicClass.LanguageList["Warn"] : "warn";
                    if (MessageBox.Show(sText, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        FMainWindow.DetelteTableName(sTableName);
                        // Runs only after DetelteTableName returns. If that call throws, the list
                        // and grid are left unchanged and the error is shown.
                        lstTableName.Items.RemoveAt(lstTableName.SelectedIndex);
                        dataGridView1.DataSource = null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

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
                // The test is case-insensitive and does not look for a dot, so any name ending in
                // the letters csv passes, for example "data.CSV" or "mycsv".
                if (fileName.Trim().ToUpper().EndsWith("CSV"))
                    ExportCSV(dataGridView1, fileName);
            }
        }

        private void ExportCSV(DataGridView dv, string filename)
        {
            char cCSV = PublicClass.FsCSV;
            try
            {
                // Passing false overwrites an existing file. Encoding.Default writes in the
                // system's default code page.
                using (StreamWriter sr = new StreamWriter(filename, false, Encoding.Default))
                {
                    StringBuilder builder = new StringBuilder();

                    // Only visible columns are written, in grid column order.
                    for (int col = 0; col < dv.ColumnCount; col++)
                    {
                        if (dv.Columns[col].Visible == true)
                        {
                            // The separator goes only between fields: it is added before every
                            // field except the first, because the builder is empty only at the
                            // start of the line.
                            if (builder.Length > 0)
                                builder.Append(cCSV);
                            builder.Append(dv.Columns[col].HeaderText);
                        }
                    }
                    // The header line uses the same visible-column filter as the data rows, so
                    // headers and values stay aligned.
                    sr.WriteLine(builder.ToString());

                    for (int i = 0; i < dv.Rows.Count; i++)
                    {
                        builder.Clear();
                        for (int j = 0; j < dv.ColumnCount; j++)
                        {
                            if (dv.Columns[j].Visible == true)
                            {
                                if (builder.Length > 0)
                                    builder.Append(cCSV);
                                // A value holding the separator, a quote or a line break is quoted,
                                // its quotes doubled.
                                string sValue = dv.Rows[i].Cells[j].Value.ToString();
                                // For example, with a comma separator, the value a"b becomes
                                // "a""b" and 1,5 becomes "1,5". Values without these characters
                                // are written unchanged.
                                if (sValue.IndexOfAny(new char[] { cCSV, '"', '\r', '\n' }) >= 0)
                                    sValue = "\"" + sValue.Replace("\"", "\"\"") + "\"";
                                builder.Append(sValue);
                            }
                        }
                        sr.WriteLine(builder.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, the error is shown and the finished message is skipped. Lines
                // written before the error stay in the file.
                MessageBox.Show(ex.Message);
                return;
            }
            // Reached only when every row was written without an exception.
            MessageBox.Show((PublicClass.LanguageList != null) ? PublicClass.LanguageList["ExportFinished"] : "Export finished!");
        }
    }
}
