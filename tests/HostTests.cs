/*
 * Checks the host's main form as it is built from its device configuration. The tests cover the
 * device list and the language switch, the PV7600 window the host owns, and the single
 * multi-device window opened from Use Device. Each test builds its own host inside Ui.Run and
 * closes it in finally.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class HostTests
{
    [Fact]
    public void MainFormListsConfiguredDevicesAndSwitchesLanguage()
    {
        Ui.Run(() =>
        {
            IT9000.IT9000 host = new IT9000.IT9000();
            try
            {
                // Find with true also searches nested controls, and [0] takes the first control
                // named lstDevice.
                ListView list = (ListView)host.Controls.Find("lstDevice", true)[0];
                // Each row becomes alias|type, built from the item text and its first sub-item, so
                // both the order and both columns are compared at once.
                string[] rows = list.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
                Assert.Equal(new[] { "PV7600@1|PV7600", "PV3100@1|PV3100", "PV3100@2|PV3100", "PV3600@1|PV3600" }, rows);
                Assert.Equal("Device Alias", list.Columns[0].Text);

                // After Chinese is chosen, both the column header and the host's language table
                // must change.
                Ui.MenuItem(host, "Chinese").PerformClick();

                Assert.Equal("设备别名", list.Columns[0].Text);
                Assert.Equal("正在初始化，请稍候...", host.FlanguageList["Initializing"]);
            }
            finally
            {
                host.Close();
            }
        });
    }

    [Fact]
    public void PV7600WindowOpensFromHostWithItsSevenTabs()
    {
        Ui.Run(() =>
        {
            IT9000.IT9000 host = new IT9000.IT9000();
            host.Show();
            try
            {
                // Single fails if the host owns no window or more than one, so the PV7600 window
                // must be the host's only owned form.
                Form pv = host.OwnedForms.Single();
                Assert.True(pv.Visible);
                TabControl tabs = (TabControl)pv.Controls.Find("tabControlMain", true)[0];
                Assert.Equal(new[] { "Meter", "Scope", "Harmonic", "List", "Scan", "THD Wave", "User Wave" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

                // Closed, it is shown again by a double-click on its device.
                pv.Close();
                ListView list = (ListView)host.Controls.Find("lstDevice", true)[0];
                list.Items[0].Selected = true;
                // OnDoubleClick is protected, so it is invoked by reflection to raise the list's
                // double-click as a user would, with the first device selected.
                typeof(Control).GetMethod("OnDoubleClick", Ui.Hidden).Invoke(list, new object[] { System.EventArgs.Empty });
                // Single again proves that the closed window is shown again rather than a second
                // one being added.
                Assert.True(host.OwnedForms.Single().Visible);
            }
            finally
            {
                host.Close();
            }
        });
    }

    [Fact]
    public void UseDeviceOpensOneMultiDeviceWindowForTheChosenDevices()
    {
        Ui.Run(() =>
        {
            IT9000.IT9000 host = new IT9000.IT9000();
            host.Show();
            try
            {
                // Use Device runs twice with the same choice, and the checks after the loop
                // require that the second run reuses the one window.
                for (int i = 0; i < 2; i++)
                {
                    Ui.InDialog(() => Ui.MenuItem(host, "Use Device").PerformClick(), f =>
                    {
                        CheckedListBox list = Ui.Find<CheckedListBox>(f, "lstSelectDevice");
                        list.SetItemChecked(list.Items.IndexOf("PV3100@1"), true);
                        list.SetItemChecked(list.Items.IndexOf("PV3600@1"), true);
                        Ui.Find<Button>(f, "tbnOK").PerformClick();
                    });
                }

                Assert.Single(Application.OpenForms.OfType<MulDevice.MulDeviceForm>());
                // The shared list must hold only the two checked devices, in list order, so the
                // second pass replaces the list instead of adding to it.
                Assert.Equal(new[] { "PV3100@1", "PV3600@1" }, MulDevice.PublicClass.MulDeviceBaseInformationList.Select(d => d.DeviceAliasName));
            }
            finally
            {
                host.Close();
            }
        });
    }
}
