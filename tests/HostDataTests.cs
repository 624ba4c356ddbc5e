/*
 * Drives the host's main form through its Data menu from start to finish. Each test builds a fresh
 * host, shows it, runs its steps and closes it even when an assertion fails. ChooseFields stores
 * the field list and interval on the first device instance. Record then fills a named table for a
 * fixed wait, and the query dialog lists, shows, exports to CSV and deletes that table. The global
 * device instance list and database link carry results between the dialog handlers and the
 * assertions made after them.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IT9000;
using IT9000.窗体;
using Xunit;

/// <summary>
/// The host's data jobs from its Data menu: choose fields and interval, record rows from the running
/// PV7600 (address 1, the simulated AC source), then list, show, export and delete the table.
/// </summary>
public class HostDataTests
{
    /// <summary>
    /// Tests name menu entries by their visible English text, which is passed straight through
    /// here.
    /// </summary>
    private static void Click(Form host, string menuText)
    {
        Ui.MenuItem(host, menuText).PerformClick();
    }

    /// <summary>
    /// Every test gets its own shown host. The finally block closes it even when an assertion
    /// fails, so no host form is left open for the next test.
    /// </summary>
    private static void WithHost(Action<IT9000.IT9000> job)
    {
        Ui.Run(() =>
        {
            IT9000.IT9000 host = new IT9000.IT9000();
            host.Show();
            try
            {
                job(host);
            }
            finally
            {
                host.Close();
            }
        });
    }

    /// <summary>Data → Save Data Setting: picks the PV7600's fields U_A and F_A at 500 ms.</summary>
    private static void ChooseFields(IT9000.IT9000 host)
    {
        Ui.InDialog(() => Click(host, "Save Data Setting"), f =>
        {
            frmSaveDataFieldSetting fm = (frmSaveDataFieldSetting)f;
            fm.lstDeviceAlias.SelectedItem = "PV7600@1";
            CheckedListBox fields = Ui.Find<CheckedListBox>(fm, "lstDataField");
            // IndexOf gives -1 for a field that is not listed, and SetItemChecked then throws, so
            // a renamed data field fails here rather than later.
            fields.SetItemChecked(fields.Items.IndexOf("U_A"), true);
            fields.SetItemChecked(fields.Items.IndexOf("F_A"), true);
            // The saved list is expected as alias::field entries in the order they were checked,
            // with U_A before F_A.
            Ui.Find<Button>(fm, "btnAdd").PerformClick();
            // A 500 ms interval is what the recording test relies on when it expects rows roughly
            // half a second apart.
            fm.edtSaveIntervalTime.Value = 500;
            Ui.Find<Button>(fm, "tbnSave").PerformClick();
        });
    }

    /// <summary>Data → Save Data into the named table for the given time, then Stop Save.</summary>
    private static void Record(IT9000.IT9000 host, string table, int ms)
    {
        Ui.Answer = DialogResult.Yes;
        Ui.InDialog(() => Click(host, "Save Data"), f =>
        {
            ((frmInputBox)f).edtTableName.Text = table;
            Ui.Find<Button>(f, "btnOK").PerformClick();
        });
        // With the 500 ms interval from ChooseFields, a wait of 1800 ms gives room for about three
        // rows before Stop Save, more than the two the test requires.
        Ui.Wait(ms);
        Click(host, "Stop Save");
    }

    [Fact]
    public void SaveDataSettingKeepsFieldsAndInterval()
    {
        WithHost(host =>
        {
            ChooseFields(host);
            // Only the first device instance is checked, and the test takes it to be PV7600@1.
            Assert.Equal(new[] { "PV7600@1::U_A", "PV7600@1::F_A" }, GlobalVariable.g_DeviceInstanceList[0].lDataField);

            // Opened again, the dialog shows the chosen fields and interval.
            Ui.InDialog(() => Click(host, "Save Data Setting"), f =>
            {
                frmSaveDataFieldSetting seen = (frmSaveDataFieldSetting)f;
                Assert.Equal(new[] { "PV7600@1::U_A", "PV7600@1::F_A" }, seen.lstSaveFiled.Items.Cast<string>());
                // Reopening the dialog must show the interval set earlier, so the setting survives
                // the dialog closing.
                Assert.Equal(500, seen.edtSaveIntervalTime.Value);
            });
        });
    }

    [Fact]
    public void RecordsRunningPV7600ReadingsThenQueryListsExportsAndDeletes()
    {
        WithHost(host =>
        {
            // Online with the output on, the meter reads the simulated source's voltage.
            Form pv = host.OwnedForms.Single();
            ((DevComponents.DotNetBar.ButtonItem)pv.GetType().GetField("btnOnLine", Ui.Hidden).GetValue(pv)).PerformClick();
            ((AxisDigitalLibrary.AxiSwitchToggleX)pv.GetType().GetField("switchOutputOnOff", Ui.Hidden).GetValue(pv)).Active = true;
            // The device's data interface is read directly, which confirms live readings before
            // any recording starts.
            IT9000InterfaceDll.IIT9000Data data = (IT9000InterfaceDll.IIT9000Data)GlobalVariable.g_DeviceInstanceList[0].IT9000Data;
            // u is an object because GetData fills it through a ref object parameter. After the
            // wait it holds the last voltage read, and every recorded row is later compared with
            // it.
            object u = 0.0;
            // Readings arrive only some time after going online with the output on, so the check
            // waits until U_A exceeds 100 instead of testing once.
            Assert.True(Ui.WaitFor(() => { data.GetData("U_A", ref u); return (double)u > 100; }));
            Assert.Equal(36, data.GetDataNameList().Count);

            ChooseFields(host);
            Record(host, "TableRecorded", 1800);

            // A fixed name in the temp folder is deleted first, so reading it later proves that
            // this export wrote it; File.Delete does not throw when the file is absent.
            string csv = Path.Combine(Path.GetTempPath(), "HostDataTests.csv");
            File.Delete(csv);
            DataTable shown = null;
            string[] left = null;
            Ui.InDialog(() => Click(host, "Query Data"), f =>
            {
                ListBox tables = Ui.Find<ListBox>(f, "lstTableName");
                tables.SelectedItem = "TableRecorded";
                DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView1");
                // The grid's DataView is copied into a table while the dialog is still open, so
                // the assertions after the handler can still use it.
                shown = ((DataView)grid.DataSource).ToTable();
                Ui.ChooseFile(csv);
                // Started without a language table, the export still ends with its message.
                var languageList = host.FlanguageList;
                // The export is run with no language table, and its message is still expected in
                // English. The table is restored before Delete so the later steps use it again.
                host.FlanguageList = null;
                Ui.Messages.Clear();
                Ui.Find<Button>(f, "tbnExport").PerformClick();
                Assert.Equal("Export finished!", Ui.Messages.Single());
                host.FlanguageList = languageList;
                Ui.Find<Button>(f, "tbnDelete").PerformClick();
                // The items are copied to an array inside the handler, so the list as it stands
                // after Delete can be checked once the dialog has gone.
                left = tables.Items.Cast<string>().ToArray();
            });

            // ID and SaveTime come first, followed by the chosen fields named alias::field.
            Assert.Equal(new[] { "ID", "SaveTime", "PV7600@1::U_A", "PV7600@1::F_A" }, shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.True(shown.Rows.Count >= 2);
            // The first two rows must lie roughly one 500 ms interval apart; the window from 400
            // to 1500 ms allows for timer delay.
            Assert.InRange(((DateTime)shown.Rows[1][1] - (DateTime)shown.Rows[0][1]).TotalMilliseconds, 400, 1500);
            // Each voltage must equal the last reading when both are rounded to zero decimals, so
            // the source is expected to stay steady while recording.
            Assert.All(shown.Rows.Cast<DataRow>(), r => Assert.Equal((double)u, (double)r[2], 0));
            Assert.All(shown.Rows.Cast<DataRow>(), r => Assert.Equal(50.0, (double)r[3], 1));
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal("ID,SaveTime,PV7600@1::U_A,PV7600@1::F_A", lines[0]);
            // The file must hold one header line plus one line per shown row, so the export
            // contains every row.
            Assert.Equal(shown.Rows.Count + 1, lines.Length);
            Assert.DoesNotContain("TableRecorded", left);
        });
    }

    [Fact]
    public void EmptyTableNameAndVanishedTableAreRefused()
    {
        WithHost(host =>
        {
            Ui.Messages.Clear();
            bool stayedOpen = false;
            Ui.InDialog(() => Click(host, "Save Data"), f =>
            {
                ((frmInputBox)f).edtTableName.Text = "";
                Ui.Find<Button>(f, "btnOK").PerformClick();
                // The short pause lets any close caused by OK happen before Visible is read.
                Ui.Wait(200);
                stayedOpen = f.Visible;
            });
            Assert.True(stayedOpen);
            Assert.Equal("The table name cannot be empty!", Ui.Messages.Single());
            Assert.NotNull(Ui.MenuItem(host, "Save Data"));

            // A table dropped after the query window listed it is refused when selected.
            GlobalVariable.CreateTable(GlobalVariable.g_cnDatabaseLink, "TableGone", "ID AUTOINCREMENT PRIMARY KEY");
            Ui.Messages.Clear();
            Ui.InDialog(() => Click(host, "Query Data"), f =>
            {
                // The table is dropped only after the dialog has loaded its list, so its name can
                // still be selected although the table no longer exists.
                GlobalVariable.DetelteTableName(GlobalVariable.g_cnDatabaseLink, "TableGone");
                Ui.Find<ListBox>(f, "lstTableName").SelectedItem = "TableGone";
            });
            Assert.Equal("Table Error!", Ui.Messages.Single());

            // Without a language table the empty name is refused in English.
            host.FlanguageList = null;
            Ui.Messages.Clear();
            Ui.InDialog(() => Click(host, "Save Data"), f =>
            {
                ((frmInputBox)f).edtTableName.Text = "";
                Ui.Find<Button>(f, "btnOK").PerformClick();
                Ui.Wait(200);
            });
            Assert.Equal("The table name cannot be empty!", Ui.Messages.Single());
        });
    }
}
