/*
 * Opens the multi-device window the way the host does, by calling Initialize with a device list.
 * The tests then drive its panels against simulated instruments reached by hardware address. Add
 * places a panel by double-clicking an alias in the selection window, and StartSave begins a
 * recording by answering the table-name dialog. Assertions compare the panel readouts and controls
 * with the instrument's answers to queries such as CHAN 1;:VOLT?. They also cover the data query,
 * the CSV export, the language switch and panels that have no instrument. Every test ends through
 * Ui.Close with the plug's DisposePlug and the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxisAnalogLibrary;
using AxisDigitalLibrary;
using DevComponents.DotNetBar.Controls;
using IT9000InterfaceDll;
using MulDevice;
using Xunit;
using ZedGraph;

/// <summary>
/// The multi-device window opened as the host opens it, with the simulated instruments behind.
/// Each test uses its own hardware addresses, since the instruments live for the whole run.
/// </summary>
public class MulDeviceTests
{
    private static MulDeviceForm Open(MulDevice.MulDevice plug, params CMulDeviceBaseInformation[] devices)
    {
        // The window and its language are set up before Show. The wait for an open frmSelectDevice
        // matters because Selection and Add look that window up among the open forms.
        MulDeviceForm form = (MulDeviceForm)plug.Initialize(new List<CMulDeviceBaseInformation>(devices));
        plug.UpdateUILanguage("English");
        form.Show();
        Assert.True(Ui.WaitFor(() => Application.OpenForms.OfType<frmSelectDevice>().Any()));
        return form;
    }

    private static CMulDeviceBaseInformation Dev(string alias, string type, int addr)
    {
        // The channel is the part after '@', so A@2 is channel 2 of the instrument at addr. An
        // alias without '@' throws IndexOutOfRangeException here.
        return new CMulDeviceBaseInformation { DeviceAliasName = alias, DeviceType = type, iHardwareAddr = addr, sChannelNumber = alias.Split('@')[1] };
    }

    private static frmSelectDevice Selection()
    {
        // First throws if no frmSelectDevice is open.
        return Application.OpenForms.OfType<frmSelectDevice>().First();
    }

    /// <summary>Double-clicks the alias in the device list and gives the panel it adds.</summary>
    private static T Add<T>(string alias) where T : UserControl
    {
        ListBox list = Selection().lstDeviceList;
        list.SelectedItem = alias;
        // The alias is selected first, then the protected OnDoubleClick is invoked by reflection
        // to add it as a user's double-click would.
        typeof(Control).GetMethod("OnDoubleClick", Ui.Hidden).Invoke(list, new object[] { EventArgs.Empty });
        // The panel is taken as the last entry of the shared DeviceControlList, so this assumes
        // the double-click appended exactly one entry. The cast fails if T is not that panel's
        // type.
        return (T)PublicClass.DeviceControlList.Last().DevicePanel;
    }

    /// <summary>Clicks Save Data and answers the table-name dialog with name and one second.</summary>
    private static void StartSave(MulDeviceForm form, string name)
    {
        // The handler is in place before the button is clicked, since the click is what brings up
        // the input box.
        Ui.OnDialog = f =>
        {
            ((frmInputBox)f).edtTableName.Text = name;
            ((frmInputBox)f).edtSaveIntervalTime.Value = 1;
            Ui.Find<Button>(f, "btnOK").PerformClick();
        };
        form.btnSaveData.PerformClick();
    }

    [Fact]
    public void DeviceListAddsOnePanelPerChosenDeviceAndSynchronizes()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            // A@1 and A@2 are two channels of the PV3100 at address 21, and B@1 is the PV3600 at
            // 22. The selection list must keep the order in which they were passed.
            MulDeviceForm form = Open(plug, Dev("A@1", "PV3100", 21), Dev("A@2", "PV3100", 21), Dev("B@1", "PV3600", 22));
            try
            {
                Assert.Equal(new[] { "A@1", "A@2", "B@1" }, Selection().lstDeviceList.Items.Cast<string>());
                // Synchronization is switched on before the panels are added. The added PV3100 is
                // then expected to leave instrument 21 with LINK 1 in mode DUPL.
                Ui.Find<CheckBox>(Selection(), "ckxSynchronization").Checked = true;

                PV3100 a = Add<PV3100>("A@2");
                PV3600 b = Add<PV3600>("B@1");

                Assert.Equal("A@2", a.panTitle.TitleText);
                Assert.Equal(new Control[] { a, b }, form.panMain.Controls.Cast<Control>());
                // Aliases that were added leave the list, so only A@1 remains.
                Assert.Equal(new[] { "A@1" }, Selection().lstDeviceList.Items.Cast<string>());
                Assert.Equal("1", Ui.Query(21, "LINK?"));
                Assert.Equal("DUPL", Ui.Query(21, "LINK:MODE?"));

                // Closed by the user, the window only hides; a shutdown is let through.
                FormClosingEventArgs byUser = new FormClosingEventArgs(CloseReason.UserClosing, false);
                FormClosingEventArgs byShutdown = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
                typeof(Form).GetMethod("OnFormClosing", Ui.Hidden).Invoke(Selection(), new object[] { byUser });
                typeof(Form).GetMethod("OnFormClosing", Ui.Hidden).Invoke(Selection(), new object[] { byShutdown });
                Assert.True(byUser.Cancel);
                Assert.False(Selection().Visible);
                Assert.False(byShutdown.Cancel);
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void PanelExpandsContractsAndClosesBackIntoTheList()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("C@1", "PV3100", 23), Dev("D@1", "PV3600", 24));
            try
            {
                PV3100 c = Add<PV3100>("C@1");
                PV3600 d = Add<PV3600>("D@1");
                Button more = Ui.Find<Button>(c, "btnMore");

                // The panel starts below 100 pixels high. btnMore toggles it to 200 and then back
                // to 55.
                Assert.True(c.Height < 100);
                more.PerformClick();
                Assert.Equal(200, c.Height);
                more.PerformClick();
                Assert.Equal(55, c.Height);

                Ui.Find<Button>(c, "btnClose").PerformClick();
                Assert.False(form.panMain.Controls.Contains(c));
                // Closing a panel must also stop its private read timer, so nothing is read for a
                // panel that has been removed.
                Assert.False(((Timer)typeof(PV3100).GetField("timerReadData", Ui.Hidden).GetValue(c)).Enabled);
                // The closed alias returns to the selection list so it can be added again.
                Assert.Contains("C@1", Selection().lstDeviceList.Items.Cast<string>());

                // DisposePlug must empty panMain and set the PV3600's read-thread field to null.
                plug.DisposePlug();
                Assert.Empty(form.panMain.Controls);
                Assert.Null(typeof(PV3600).GetField("FReadPowerDataThread", Ui.Hidden).GetValue(d));
            }
            finally
            {
                // DisposePlug runs again here after the explicit call above, so a second call must
                // not fail.
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void Pv3100OutputAndSetpointsReachTheChannel()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("E@2", "PV3100", 25));
            try
            {
                PV3100 p = Add<PV3100>("E@2");

                Ui.Find<AxiSwitchToggleX>(p, "switchOutputOnOff").Active = true;
                p.edtVSet.Value = 5;
                p.edtASet.Value = 2;

                // E@2 maps to channel 2, so each query selects CHAN 2 first, in the same message,
                // and the answer then comes from that channel.
                Assert.Equal("1", Ui.Query(25, "CHAN 2;:OUTP?"));
                Assert.Equal("5", Ui.Query(25, "CHAN 2;:VOLT?"));
                Assert.Equal("2", Ui.Query(25, "CHAN 2;:CURR?"));
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void Pv3100ShowsReadingsLedsAndTrendWithZoomMenu()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("F@1", "PV3100", 26));
            try
            {
                PV3100 p = Add<PV3100>("F@1");
                // The instrument is set directly to 30 V with a 0.5 A limit and output on, leaving
                // the panel to pick this up by reading.
                Ui.Write(26, "CHAN 1;:VOLT 30", "CHAN 1;:CURR 0.5", "CHAN 1;:OUTP 1");

                // Into the 20 ohm load the channel limits at 0.5 A, so it runs in CC at 10 V.
                Assert.True(Ui.WaitFor(() => Ui.Find<AxiSevenSegmentAnalogX>(p, "edtMeasureV").Value == 10));
                Assert.Equal(0.5, Ui.Find<AxiSevenSegmentAnalogX>(p, "edtMeasureA").Value);
                Assert.True(Ui.Find<AxiLedRectangleX>(p, "ledCC").Active);
                Assert.False(Ui.Find<AxiLedRectangleX>(p, "ledCV").Active);
                Assert.True(Ui.Find<AxiSwitchToggleX>(p, "switchOutputOnOff").Active);
                // The setpoint field shows 30 as read back from the instrument, not the measured
                // 10 V.
                Assert.Equal(30, p.edtVSet.Value);

                // The plot's first child control is the ZedGraph control, and the last point of
                // its first curve holds the latest voltage, 10.
                ZedGraphControl graph = (ZedGraphControl)Ui.Find<AxiPlotLibrary.AxiPlotX>(p, "pltVA").Controls[0];
                Assert.Equal(10, graph.GraphPane.CurveList[0].Points[graph.GraphPane.CurveList[0].Points.Count - 1].Y);
                // A right-button mouse down at 20,20 is raised by reflection, and the voltage
                // context menu must then be showing.
                typeof(Control).GetMethod("OnMouseDown", Ui.Hidden).Invoke(graph, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 20, 20, 0) });
                ContextMenuStrip menu = (ContextMenuStrip)typeof(PV3100).GetField("popVoltageMenu", Ui.Hidden).GetValue(p);
                Assert.True(menu.Visible);
                Scale x = graph.GraphPane.XAxis.Scale;
                double span = x.Max - x.Min;
                menu.Items["popZoomIn"].PerformClick();
                // Zoom In must halve the X span, so a span of 60 becomes 30; the comparison uses 6
                // decimals.
                Assert.Equal(span / 2, x.Max - x.Min, 6);
                // The menu is closed so it does not stay open while the form is being disposed.
                menu.Close();
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void Pv3600SupplyOutputSetpointsAndPriority()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("G@1", "PV3600", 27));
            try
            {
                PV3600 d = Add<PV3600>("G@1");

                Ui.Find<AxiSwitchToggleX>(d, "switchPowerOutputOnOff").Active = true;
                d.edtPowerVSet.Value = 30;
                d.edtPowerASet.Value = 3;
                // In supply mode the current setpoint of 3 must reach the instrument as CURR:LIM.
                Assert.Equal("3", Ui.Query(27, "CHAN 1;:CURR:LIM?"));
                // 1.5 A at 30 V matches a 20 ohm load, which is below the 3 A limit, so the supply
                // runs in CV.
                Assert.True(Ui.WaitFor(() => Ui.Find<AxiSevenSegmentAnalogX>(d, "edtMeasureA").Value == 1.5));
                Assert.Equal(30, Ui.Find<AxiSevenSegmentAnalogX>(d, "edtMeasureV").Value);
                Assert.True(Ui.Find<AxiLedRectangleX>(d, "ledCV").Active);

                Ui.Find<RadioButton>(d, "rdbPowerConfigCC").PerformClick();
                d.edtPowerASet.Value = 0.2;

                // With CC priority and 0.2 A, FUNC becomes CURRENT, and the voltage must fall to
                // 0.2 A × 20 ohm = 4 V.
                Assert.Equal("CURRENT", Ui.Query(27, "CHAN 1;:FUNC?"));
                Assert.Equal("0.2", Ui.Query(27, "CHAN 1;:CURR?"));
                Assert.True(Ui.WaitFor(() => Ui.Find<AxiSevenSegmentAnalogX>(d, "edtMeasureV").Value == 4));
                Assert.True(Ui.Find<AxiLedRectangleX>(d, "ledCC").Active);
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void Pv3600StartedAsLoadKeepsTheCurrentLimitOnAPriorityClick()
    {
        Ui.Run(() =>
        {
            // Instrument 28 is put into load function with a 4 A limit before the window opens, so
            // the panel starts from that state.
            Ui.Write(28, "CHAN 1;:CURR:LIM 4", "CHAN 1;:SYST:FUNC Load");
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("H@1", "PV3600", 28));
            try
            {
                PV3600 d = Add<PV3600>("H@1");
                // Switching to supply and clicking CV priority must keep the 4 A limit rather than
                // reset it, both on the instrument and in the field.
                Ui.Find<SwitchButton>(d, "switchPowerOrLoad").Value = true;
                Ui.Find<RadioButton>(d, "rdbPowerConfigCV").PerformClick();

                Assert.Equal("SOURCE", Ui.Query(28, "CHAN 1;:SYST:FUNC?"));
                Assert.Equal("4", Ui.Query(28, "CHAN 1;:CURR:LIM?"));
                Assert.Equal(4, d.edtPowerASet.Value);
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void Pv3600LoadModeSetpointAndReadout()
    {
        // On a machine that writes decimals with a comma.
        Ui.Run(() => Ui.InCommaCulture(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("K@1", "PV3600", 29));
            try
            {
                PV3600 d = Add<PV3600>("K@1");
                // false selects the load side of the switch, and CW selects constant power.
                Ui.Find<SwitchButton>(d, "switchPowerOrLoad").Value = false;
                Ui.Find<Button>(d, "btnCW").PerformClick();
                // Typed by the user: the entry is held to the CW range, 0 to 300 W.
                TextBox entry = (TextBox)d.edtLoadSet.Controls[0];
                entry.Text = "50";
                // OnLeave is raised by reflection to commit the typed text, as leaving the box
                // would.
                typeof(Control).GetMethod("OnLeave", Ui.Hidden).Invoke(entry, new object[] { EventArgs.Empty });
                Ui.Find<AxiSwitchToggleX>(d, "switchLoadOutputOnOff").Active = true;

                Assert.Equal("LOAD", Ui.Query(29, "CHAN 1;:SYST:FUNC?"));
                Assert.Equal("POWER", Ui.Query(29, "CHAN 1;:FUNC?"));
                Assert.Equal("50", Ui.Query(29, "CHAN 1;:POW?"));
                Assert.Equal("1", Ui.Query(29, "CHAN 1;:INP?"));
                // The reading is compared within 1e-6 of 50 rather than exactly.
                Assert.True(Ui.WaitFor(() => Math.Abs(Ui.Find<AxiSevenSegmentAnalogX>(d, "edtMeasureValue").Value - 50) < 1e-6));

                // A fractional setpoint is kept as set when the mode is left and taken again.
                Ui.Find<Button>(d, "btnCC").PerformClick();
                d.edtLoadSet.Value = 2.5;
                Ui.Find<Button>(d, "btnCV").PerformClick();
                Ui.Find<Button>(d, "btnCC").PerformClick();
                Assert.Equal(2.5, d.edtLoadSet.Value);
                // The answer 2.5 shows that the value reached the instrument written with a dot,
                // even under a comma culture.
                Assert.Equal("2.5", Ui.Query(29, "CHAN 1;:CURR?"));
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        }));
    }

    [Fact]
    public void Pv3600FindsTheLoadInResistanceMode()
    {
        Ui.Run(() =>
        {
            // Channel 1 starts as a supply and channel 2 as a load, each with the load in CR at 40 ohm.
            Ui.Write(33, "CHAN 1;:SYST:FUNC Load", "CHAN 1;:FUNC RES", "CHAN 1;:RES 40", "CHAN 1;:SYST:FUNC SOUR",
                "CHAN 2;:SYST:FUNC Load", "CHAN 2;:FUNC RES", "CHAN 2;:RES 40");
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("R@1", "PV3600", 33), Dev("R@2", "PV3600", 33));
            try
            {
                PV3600 source = Add<PV3600>("R@1");
                PV3600 load = Add<PV3600>("R@2");
                // Channel 1 starts as a supply, so its panel is switched to load here; channel 2
                // already starts as a load.
                Ui.Find<SwitchButton>(source, "switchPowerOrLoad").Value = false;

                foreach (PV3600 d in new[] { source, load })
                {
                    // Both panels must come up with the CR button orange, which marks resistance
                    // mode as the one in use.
                    Assert.Equal(DevComponents.DotNetBar.eButtonColor.Orange, Ui.Find<DevComponents.DotNetBar.ButtonX>(d, "btnCR").ColorTable);
                    // Each panel first shows the 40 ohm read from the instrument, and the 30
                    // written next must reach that channel's RES.
                    Assert.Equal(40, d.edtLoadSet.Value);
                    d.edtLoadSet.Value = 30;
                }
                Assert.Equal("30", Ui.Query(33, "CHAN 1;:RES?"));
                Assert.Equal("30", Ui.Query(33, "CHAN 2;:RES?"));
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void SavedTableShowsInDataQueryAndExportsAndDeletes()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("L@1", "PV3100", 30));
            // The export path is the temp name with .csv appended, and it is deleted in finally.
            string csv = Path.GetTempFileName() + ".csv";
            try
            {
                PV3100 p = Add<PV3100>("L@1");
                // 6 V into the 20 ohm load gives 6 / 20 = 0.3 A, which is the row the export check
                // expects.
                Ui.Write(30, "CHAN 1;:VOLT 6", "CHAN 1;:OUTP 1");
                Assert.True(Ui.WaitFor(() => Ui.Find<AxiSevenSegmentAnalogX>(p, "edtMeasureV").Value == 6));

                StartSave(form, "Run1");
                // The button reads Stop Save while recording and returns to Save Data after the
                // second click.
                Assert.Equal("Stop Save", form.btnSaveData.Text);
                Ui.Wait(1500);
                form.btnSaveData.PerformClick();
                Assert.Equal("Save Data", form.btnSaveData.Text);

                string[] listed = null, left = null;
                int rows = 0;
                Ui.OnDialog = f =>
                {
                    ListBox tables = Ui.Find<ListBox>(f, "lstTableName");
                    listed = tables.Items.Cast<string>().ToArray();
                    tables.SelectedItem = "Run1";
                    DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView1");
                    rows = grid.Rows.Count;
                    Ui.ChooseFile(csv);
                    Ui.Find<Button>(f, "tbnExport").PerformClick();
                    Ui.Find<Button>(f, "tbnDelete").PerformClick();
                    left = tables.Items.Cast<string>().ToArray();
                    // The dialog is closed from inside the handler once everything has been
                    // gathered into the variables checked below.
                    f.Close();
                };
                ((ToolStrip)Ui.Find<Control>(form, "bar1")).Items["btnDataQuery"].PerformClick();

                Assert.Contains("Run1", listed);
                Assert.True(rows >= 2);
                string[] lines = File.ReadAllLines(csv);
                // A UTF-8 byte order mark may start the file, so it is trimmed before the header
                // is compared.
                Assert.Equal("Id,ChannelNum,Voltage,CurrentA,SaveTime", lines[0].TrimStart('\uFEFF'));
                // The first row holds Id 1, channel 1, 6 V and 0.3 A, followed by its SaveTime.
                Assert.StartsWith("1,1,6,0.3,", lines[1]);
                Assert.Equal(rows + 1, lines.Length);
                Assert.DoesNotContain("Run1", left);
                // isTableExists returning false shows that Delete dropped the table itself, not
                // only its list entry.
                Assert.False(form.isTableExists("Run1"));
            }
            finally
            {
                File.Delete(csv);
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void EmptyTableNameStartsNoRecording()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            // No devices are passed, since refusing an empty name needs none.
            MulDeviceForm form = Open(plug);
            try
            {
                Ui.Messages.Clear();
                Ui.OnDialog = f =>
                {
                    ((frmInputBox)f).edtTableName.Text = "";
                    // The handler is replaced before OK, so any further dialog that follows the
                    // refusal is only closed instead of having the name filled in again.
                    Ui.OnDialog = g => g.Close();
                    Ui.Find<Button>(f, "btnOK").PerformClick();
                };
                form.btnSaveData.PerformClick();

                Assert.Equal("Save Data", form.btnSaveData.Text);
                // Exactly one message must appear, and the button must still read Save Data.
                Assert.Equal(new[] { "The table name cannot be empty!" }, Ui.Messages);
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void LanguageSwitchRelabelsTheWindowAndKeepsStopSaveWhileRecording()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            MulDeviceForm form = Open(plug, Dev("M@1", "PV3100", 31));
            try
            {
                Ui.Answer = DialogResult.Yes;
                StartSave(form, "Run2");
                // The language is switched while Run2 is still recording.
                plug.UpdateUILanguage("Chinese");

                // While recording, the button must show the Chinese Stop Save text rather than
                // fall back to Save Data.
                Assert.Equal("停止保存", form.btnSaveData.Text);
                Assert.Equal("设备列表", ((ToolStrip)Ui.Find<Control>(form, "bar1")).Items["btnSelectDevice"].Text);
                // A panel added after the switch must also come up in Chinese.
                Assert.Equal("开", Ui.Find<System.Windows.Forms.Label>(Add<PV3100>("M@1"), "lblOn").Text);

                form.btnSaveData.PerformClick();
                Assert.Equal("保存数据", form.btnSaveData.Text);
                // The recorded table is dropped so Run2 does not stay in the database.
                form.DetelteTableName("Run2");
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }

    [Fact]
    public void PanelsWithoutAnInstrumentStayQuiet()
    {
        Ui.Run(() =>
        {
            MulDevice.MulDevice plug = new MulDevice.MulDevice();
            // Both devices use hardware address 0, which the test treats as no instrument.
            MulDeviceForm form = Open(plug, Dev("N@1", "PV3100", 0), Dev("P@1", "PV3600", 0));
            try
            {
                Ui.Messages.Clear();
                PV3100 n = Add<PV3100>("N@1");
                PV3600 p = Add<PV3600>("P@1");
                Ui.Find<AxiSwitchToggleX>(n, "switchOutputOnOff").Active = true;
                Ui.Find<AxiSwitchToggleX>(p, "switchPowerOutputOnOff").Active = true;
                // The 1.5 s wait gives the panels time to try reading. Afterwards both readings
                // must still be 0, no message may appear, and both panels must remain.
                Ui.Wait(1500);

                Assert.Equal(2, form.panMain.Controls.Count);
                Assert.Equal(0, Ui.Find<AxiSevenSegmentAnalogX>(n, "edtMeasureV").Value);
                Assert.Equal(0, Ui.Find<AxiSevenSegmentAnalogX>(p, "edtMeasureV").Value);
                Assert.Empty(Ui.Messages);
            }
            finally
            {
                Ui.Close(plug.DisposePlug, form);
            }
        });
    }
}
