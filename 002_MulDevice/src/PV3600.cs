/*
 * Drives one channel of an instrument that can work either as a DC source or as an electronic
 * load, by sending text commands through IteVirtualLayerClass. The constructor localizes the
 * labels, builds the channel prefix that every command carries, and calls InitDevice. InitDevice
 * reads the active function and collects setpoints and ranges for both functions by switching the
 * device between them, then puts the device back in its original function and starts the matching
 * polling thread. That thread reads output state, measurements and status words into FcMeasureData
 * and hands each pass to updateMeterValue on the UI thread. User edits are written back by event
 * handlers, and FbFirst silences those handlers while code itself changes the controls.
 */
using System.Runtime.InteropServices;

namespace MulDevice
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using IT9000InterfaceDll;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// User control for one device row in the main window. The power panel and the load panel share
    /// one title bar, and switchPowerOrLoad chooses which one is shown. Each panel has its own
    /// polling thread field, and a new thread is created only when that field is null.
    /// </summary>
    public class PV3600 : System.Windows.Forms.UserControl
    {
        public ExpandablePanel panTitle;
        private ButtonX btnClose;
        private IContainer components;
        private StyleManager styleManager1;
        private Panel panPower;
        private GroupBox grpPowerPriority;
        private RadioButton rdbPowerConfigCV;
        private RadioButton rdbPowerConfigCC;
        private AxisDigitalLibrary.AxiSwitchToggleX switchPowerOutputOnOff;
        private Label lblPowerOff;
        private Label lblPowerOn;
        public AxisAnalogLibrary.AxiAnalogOutputX edtPowerASet;
        public AxisAnalogLibrary.AxiAnalogOutputX edtPowerVSet;
        private Label label4;
        private Label label5;
        private Label lblCV;
        private Label label6;
        private Label lblMeasureV;
        private AxisDigitalLibrary.AxiLedRectangleX ledPowerPs;
        private AxisDigitalLibrary.AxiLedRectangleX ledCC;
        private AxisDigitalLibrary.AxiLedRectangleX ledCV;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureA;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureV;
        private SwitchButton switchPowerOrLoad;
        private Panel panLoad;
        private ButtonX btnCW;
        private ButtonX btnCR;
        private ButtonX btnCC;
        private ButtonX btnCV;
        private Label lblOff;
        private Label lblOn;
        private Label label3;
        private Label lblMeasureLoadUnit;
        private AxisDigitalLibrary.AxiSwitchToggleX switchLoadOutputOnOff;
        public AxisAnalogLibrary.AxiAnalogOutputX edtLoadSet;
        private AxisDigitalLibrary.AxiLedRectangleX ledLoadPS;
        private AxisAnalogLibrary.AxiSevenSegmentAnalogX edtMeasureValue;
        /// <summary>
        /// Device record passed in by the caller. Its iHardwareAddr is the handle for every read
        /// and write. When it is 0, InitDevice, both polling threads and both output switch
        /// handlers return without doing anything.
        /// </summary>
        private CMulDeviceBaseInformation FDeviceBaseInformation;
        /// <summary>
        /// Main window; only btnClose_Click uses it, to remove this device.
        /// </summary>
        private MulDeviceForm FMainWindow;
        /// <summary>
        /// Prefix put in front of every command sent to the device. The constructor replaces the
        /// channel number when the alias carries one after '@'. The ";:" lets the channel selection
        /// and the command travel together in one string.
        /// </summary>
        private string FsChannelCommand = "CHAN 1;:";
        /// <summary>
        /// True while code, not the user, is changing controls; the guarded change handlers return
        /// at once while it is set. It starts true so the values InitDevice loads are not echoed
        /// back to the device, and InitDevice clears it at its end.
        /// </summary>
        private bool FbFirst = true;
        /// <summary>
        /// Latest readings and status words. The polling thread writes them, and updateMeterValue
        /// reads them on the UI thread.
        /// </summary>
        private CMeasureData FcMeasureData = new CMeasureData();
        /// <summary>
        /// Setpoints and ranges that InitDevice reads, kept separately for each function. This lets
        /// the mode buttons and priority radios reload a box's range and value without querying the
        /// device again. edtLoadSet_OnChange updates the load setpoints as it sends them.
        /// </summary>
        private CMaxMinValue FcMaxMinValue = new CMaxMinValue();
        /// <summary>
        /// List separator character taken from the system locale in the constructor. It stays a
        /// comma if that step is never reached.
        /// </summary>
        public char FsCSV = ',';

        /// <summary>
        /// Win32 call, used once in the constructor to read a locale setting into a StringBuilder.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int GetLocaleInfo(int Locale, int LCType, StringBuilder lpLCData, int cchData);

        /// <summary>
        /// Order matters here. InitializeComponent must run before the labels are localized, and
        /// FsChannelCommand must be built before the first command is sent. Any exception in this
        /// body is swallowed, so a failing step silently skips every step after it, InitDevice
        /// included.
        /// </summary>
        public PV3600(CMulDeviceBaseInformation md, MulDeviceForm fm)
        {
            this.InitializeComponent();
            try
            {
                this.FDeviceBaseInformation = md;
                this.FMainWindow = fm;
                // Label texts come from PublicClass.LanguageList by key. The switch shows the
                // power title when on and the load title when off, which matches InitDevice
                // setting Value true for the source function.
                this.lblOn.Text = PublicClass.LanguageList["On"];
                this.lblOff.Text = PublicClass.LanguageList["Off"];
                this.btnClose.Tooltip = PublicClass.LanguageList["Close"];
                this.rdbPowerConfigCV.Text = PublicClass.LanguageList["Voltage"];
                this.rdbPowerConfigCC.Text = PublicClass.LanguageList["Current"];
                this.lblPowerOn.Text = PublicClass.LanguageList["On"];
                this.lblPowerOff.Text = PublicClass.LanguageList["Off"];
                this.grpPowerPriority.Text = PublicClass.LanguageList["Priority"];
                this.switchPowerOrLoad.OffText = PublicClass.LanguageList["LoadTitle"];
                this.switchPowerOrLoad.OnText = PublicClass.LanguageList["PowerTitle"];

                // Example: an alias ending in "@2" splits into two parts and gives the prefix
                // "CHAN 2;:". With no '@', or with more than one, the length is not 2 and channel
                // 1 is kept.
                string[] sp = md.DeviceAliasName.Split('@');
                if (sp.Length == 2)
                {
                    this.FsChannelCommand = "CHAN " + sp[1] + ";:";
                }

                // Puts the device in remote mode before any other command; InitDevice sends the
                // same command again.
                IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:REM");
                PublicClass.DecimalPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

                //
                //УПЖрЗжЛЏ,ШЁгУПижЦУаЗжИєЗћКХ.
                //
                StringBuilder sb = new StringBuilder(255);
                // Fills sb with the locale string and keeps only its first character as FsCSV.
                GetLocaleInfo(2048, 0xC, sb, 255);
                this.FsCSV = sb[0];


                // Runs last because it sends commands and parses replies, which needs both the
                // channel prefix and the decimal separator set above.
                InitDevice();
            }
            catch
            { }
        }

        /// <summary>
        /// Runs on the UI thread when a polling thread gives up after repeated read failures, and
        /// shows the localized error text.
        /// </summary>
        private void updateCommnuicationError()
        {
            MessageBox.Show(PublicClass.LanguageList["CommunicationError"]);
        }

        /// <summary>
        /// Copies the latest FcMeasureData onto a panel: bPower true refreshes the power panel and
        /// false refreshes the load panel. It runs on the UI thread through Invoke from a polling
        /// thread, so it may set controls directly.
        /// </summary>
        private void updateMeterValue(bool bPower)
        {
            if (bPower)
            {
                edtMeasureV.Value = FcMeasureData.fVoltage;
                edtMeasureA.Value = FcMeasureData.fCurrent;
                // The PS LED lights when any of the single bits 1, 2, 4, 8 or 0x800 is set in the
                // questionable status, or when all bits of 50 are set together. Since 50 is 32 +
                // 16 + 2, a word of 34 (32 + 2) lights the LED only through the bit-2 test.
                this.ledPowerPs.Active = ((((((FcMeasureData.iQuesStatus64 & 1L) == 1L) || ((FcMeasureData.iQuesStatus64 & 2L) == 2L)) || ((FcMeasureData.iQuesStatus64 & 4L) == 4L)) || ((FcMeasureData.iQuesStatus64 & 8L) == 8L)) || ((FcMeasureData.iQuesStatus64 & 50L) == 50L)) || ((FcMeasureData.iQuesStatus64 & 0x800L) == 0x800L);
                // The CV and CC LEDs each follow a single bit of the operation status: 0x10 for CV
                // and 0x20 for CC.
                this.ledCV.Active = (FcMeasureData.iOperStatus & 0x10) == 0x10;
                this.ledCC.Active = (FcMeasureData.iOperStatus & 0x20) == 0x20;
                // FbFirst is raised while the switch is moved here, so
                // switchPowerOutputOnOff_OnChange does not send OUTP back to the device. It is
                // lowered again once the switch matches the device.
                FbFirst = true;
                // Bit 0x400 of the operation status drives the output switch. The switch is
                // assigned only when its state differs, so it is not rewritten on every pass.
                if ((FcMeasureData.iOperStatus & 0x400) == 0x400)
                {
                    if (!this.switchPowerOutputOnOff.Active)
                    {
                        this.switchPowerOutputOnOff.Active = true;
                    }
                }
                else if (this.switchPowerOutputOnOff.Active)
                {
                    this.switchPowerOutputOnOff.Active = false;
                }
                FbFirst = false;
                return;
            }
            // Load panel: ledLoadPS follows the same PS rule as the power panel.
            ledLoadPS.Active = ((((((FcMeasureData.iQuesStatus64 & 1L) == 1L) || ((FcMeasureData.iQuesStatus64 & 2L) == 2L)) || ((FcMeasureData.iQuesStatus64 & 4L) == 4L)) || ((FcMeasureData.iQuesStatus64 & 8L) == 8L)) || ((FcMeasureData.iQuesStatus64 & 50L) == 50L)) || ((FcMeasureData.iQuesStatus64 & 0x800L) == 0x800L);
            // The orange button marks the active load mode, so the display shows the reading for
            // that mode. When no button is orange, for example before InitDevice has read a mode,
            // the display keeps its old value.
            if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.Orange)
            {
                this.edtMeasureValue.Value = FcMeasureData.fVoltage;
            }
            else if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.Orange)
            {
                this.edtMeasureValue.Value = FcMeasureData.fCurrent;
            }
            else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.Orange)
            {
                this.edtMeasureValue.Value = FcMeasureData.fResistance;
            }
            else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.Orange)
            {
                this.edtMeasureValue.Value = FcMeasureData.fPower;
            }
            // Same guard as the power branch; here it keeps switchLoadOutputOnOff_OnChange from
            // sending INP while the switch follows the device.
            FbFirst = true;
            if ((FcMeasureData.iOperStatus & 0x400) == 0x400)
            {
                if (!this.switchLoadOutputOnOff.Active)
                {
                    this.switchLoadOutputOnOff.Active = true;
                }
            }
            else if (this.switchLoadOutputOnOff.Active)
            {
                this.switchLoadOutputOnOff.Active = false;
            }
            FbFirst = false;
        }

        /// <summary>
        /// Power polling loop, run on a background thread. Each pass reads the output state, then
        /// the measurements, then the two status words, and passes the results to
        /// updateMeterValue(true). The loop ends when FETC? fails on more than three passes in a
        /// row, or when the thread is aborted.
        /// </summary>
        private void ReadPowerDataThread(object fm)
        {
            // With no hardware address the thread exits at once and takes no readings.
            if (this.FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            // One 255-byte buffer is reused for every reply. Array.Clear before a read stops
            // leftover bytes from a longer earlier reply from surviving into a shorter one.
            byte[] buf = new byte[255];
            bool bConnected = false;
            // Counts consecutive failed FETC? reads, and a successful read resets it. Only FETC?
            // failures are counted, so failures of the other queries never end the loop.
            int iConnectFailCount = 0;
            while (true)
            {
                try
                {
                    //
                    //ЖСШЁЪфГізДЬЌЃЌЛиЖС1ЛђЭЃжЙ0
                    //
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "OUTP?", buf) == 1)
                    {
                        // The buffer is zero-filled, so trimming '\0' strips the unused tail before
                        // the reply is compared.
                        string str = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        // Either reply form counts as on: "1" or "ON", compared after trimming and
                        // upper-casing. bOnOff is stored here, but updateMeterValue drives the
                        // switch from the operation status instead.
                        FcMeasureData.bOnOff = (str == "1") || (str == "ON");
                    }
                    //
                    //ЖСШЁВтСПжЕ
                    //
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FETC?", buf) == 1)
                    {
                        // A successful FETC? resets the failure count even if its reply later
                        // fails to parse.
                        iConnectFailCount = 0;
                        string sFetc = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        if (sFetc != "")
                        {
                            string[] Fetc;
                            Fetc = sFetc.Split(new char[] { ',' });
                            // Only a reply with exactly five comma-separated fields is used, and
                            // only its first three: voltage, current and power, in that order. Any
                            // other field count leaves the previous readings in place.
                            if (Fetc.Length == 5)
                            {
                                // Example: under a culture with ',' as separator, "5.012" becomes
                                // "5,012" and parses to 5.012. Under a '.' culture the replace
                                // changes nothing.
                                sFetc = Fetc[0].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fVoltage = Convert.ToDouble(sFetc);
                                sFetc = Fetc[1].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fCurrent = Convert.ToDouble(sFetc);
                                sFetc = Fetc[2].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fPower = Convert.ToDouble(sFetc);
                            }
                        }
                    }
                    else
                    {
                        iConnectFailCount += 1;
                        // The loop stops on the fourth failure in a row: counts 1, 2 and 3
                        // continue, and 4 breaks. Breaking also skips the status reads and the UI
                        // update for that pass.
                        if (iConnectFailCount > 3)
                        {
                            // bConnected set true records that the loop ended through read
                            // failures; only in that case is the error message shown after the
                            // loop.
                            bConnected = true;
                            break;
                        }
                    }
                    //
                    //ЖСШЁзДЬЌ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "STAT:QUES:COND?", buf) == 1)
                    {
                        string sStatus = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        // The questionable status is parsed as a 64-bit integer. A reply that does
                        // not parse throws, the catch below drops it, and the operation status
                        // read that follows is skipped for this pass.
                        FcMeasureData.iQuesStatus64 = Convert.ToInt64(sStatus);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "STAT:OPER:COND?", buf) == 1)
                    {
                        string sStatus = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        // Convert.ToUInt16 throws for a reply above 65535 or below 0; iOperStatus
                        // then keeps its previous value.
                        FcMeasureData.iOperStatus = Convert.ToUInt16(sStatus);
                    }
                }
                catch
                {
                }
                // The UI update has its own try, so it still runs when a read above threw. The
                // measurement fields then hold whatever the last good read left in them.
                try
                {
                    // InvokeRequired is false while the control has no window handle, so passes
                    // made before the handle exists update nothing. Invoke blocks this thread
                    // until updateMeterValue has run on the UI thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new UpdateMeterValue(this.updateMeterValue), true);
                    }
                }
                catch
                {
                }
            }
            // The error is shown only when the loop ended through failures and the control's
            // handle exists. The field still holds the finished thread afterwards, so
            // StartPowerDataThread creates no new one until ClosePowerDataThread clears it.
            if (bConnected && (this.InvokeRequired))
            {
                this.Invoke(new UpdateCommnuicationError(this.updateCommnuicationError));
            }
        }
        /// <summary>
        /// Current power polling thread, or null when none has been started or it has been closed.
        /// </summary>
        private Thread FReadPowerDataThread;

        /// <summary>
        /// Starts the power polling thread only when none is recorded, so repeated calls do not
        /// create a second one. IsBackground lets the process exit without waiting for the endless
        /// loop.
        /// </summary>
        private void StartPowerDataThread()
        {
            if (FReadPowerDataThread == null)
            {
                FReadPowerDataThread = new Thread(ReadPowerDataThread);
                FReadPowerDataThread.IsBackground = true;
                FReadPowerDataThread.Start(this);
            }
        }

        /// <summary>
        /// Stops the power polling thread with Thread.Abort and clears the field, so a later
        /// StartPowerDataThread can create a fresh thread.
        /// </summary>
        private void ClosePowerDataThread()
        {
            if (FReadPowerDataThread != null)
            {
                FReadPowerDataThread.Abort();
                FReadPowerDataThread = null;
            }
        }

        /// <summary>
        /// Load polling loop with the same steps and failure rule as ReadPowerDataThread. It
        /// differs in three ways: it reads the input state with INP?, derives resistance from the
        /// measurements, and calls updateMeterValue(false).
        /// </summary>
        private void ReadLoadDataThread(object fm)
        {
            if (this.FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            byte[] buf = new byte[255];
            bool bConnected = false;
            int iConnectFailCount = 0;
            while (true)
            {
                try
                {
                    //
                    //ЖСШЁЪфГізДЬЌЃЌЛиЖС1ЛђЭЃжЙ0
                    //
                    Array.Clear(buf, 0, buf.Length);
                    // Under the load function the on/off state comes from INP? rather than OUTP?.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "INP?", buf) == 1)
                    {
                        string str = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        FcMeasureData.bOnOff = (str == "1") || (str == "ON");
                    }
                    //
                    //ЖСШЁВтСПжЕ
                    //
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FETC?", buf) == 1)
                    {
                        iConnectFailCount = 0;
                        string sFetc = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        if (sFetc != "")
                        {
                            string[] Fetc;
                            Fetc = sFetc.Split(new char[] { ',' });
                            if (Fetc.Length == 5)
                            {
                                sFetc = Fetc[0].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fVoltage = Convert.ToDouble(sFetc);
                                sFetc = Fetc[1].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fCurrent = Convert.ToDouble(sFetc);
                                sFetc = Fetc[2].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fPower = Convert.ToDouble(sFetc);

                                // Resistance is not part of the FETC? reply, so it is computed as
                                // V / I. Example: 12 V at 0.5 A gives 24 Ω.
                                if (FcMeasureData.fCurrent != 0)
                                {
                                    FcMeasureData.fResistance = FcMeasureData.fVoltage / FcMeasureData.fCurrent;
                                }
                                else
                                {
                                    // With zero current the division is skipped and a fixed
                                    // 9.999999e6 is stored, instead of the infinity or NaN the
                                    // division would produce.
                                    FcMeasureData.fResistance = 9.999999e6;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same rule as the power loop: four consecutive FETC? failures end the
                        // loop.
                        iConnectFailCount += 1;
                        if (iConnectFailCount > 3)
                        {
                            bConnected = true;
                            break;
                        }
                    }
                    //
                    //ЖСШЁзДЬЌ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "STAT:QUES:COND?", buf) == 1)
                    {
                        string sStatus = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        FcMeasureData.iQuesStatus64 = Convert.ToInt64(sStatus);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "STAT:OPER:COND?", buf) == 1)
                    {
                        string sStatus = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        FcMeasureData.iOperStatus = Convert.ToUInt16(sStatus);
                    }
                }
                catch
                {
                }
                try
                {
                    if (this.InvokeRequired)
                    {
                        // Passing false makes updateMeterValue refresh the load panel.
                        this.Invoke(new UpdateMeterValue(this.updateMeterValue), false);
                    }
                }
                catch
                {
                }
            }
            // As in the power loop, the field keeps the finished thread until CloseLoadDataThread
            // clears it.
            if (bConnected && (this.InvokeRequired))
            {
                this.Invoke(new UpdateCommnuicationError(this.updateCommnuicationError));
            }
        }

        /// <summary>
        /// Current load polling thread, or null when none is recorded.
        /// </summary>
        private Thread FReadLoadDataThread;

        /// <summary>
        /// Same null check as StartPowerDataThread, so at most one load thread is recorded per
        /// control.
        /// </summary>
        private void StartLoadDataThread()
        {
            if (FReadLoadDataThread == null)
            {
                FReadLoadDataThread = new Thread(ReadLoadDataThread);
                FReadLoadDataThread.IsBackground = true;
                FReadLoadDataThread.Start(this);
            }
        }

        /// <summary>
        /// Aborts the load polling thread and clears the field so it can be restarted later.
        /// </summary>
        private void CloseLoadDataThread()
        {
            if (FReadLoadDataThread != null)
            {
                FReadLoadDataThread.Abort();
                FReadLoadDataThread = null;
            }
        }

        /// <summary>
        /// Reads the device's active function and loads the settings for both panels. Settings can
        /// only be read for the function that is currently active. So the method reads the active
        /// function's settings, switches to the other function with SYST:FUNC, reads that one's
        /// settings, switches back, and then starts the polling thread for the original function.
        /// Each reply is used only when IteDC_ReadCmd returns 1; otherwise the target keeps its
        /// previous value.
        /// </summary>
        private void InitDevice()
        {
            // With no hardware address the method returns before FbFirst is cleared, so the
            // FbFirst-guarded handlers stay inactive for this control.
            if (this.FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            try
            {
                byte[] buf = new byte[255];

                //
                //ГѕЪМЛЏЩшБИ,ЭЌВНБОЕиУцАх.
                //
                IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:REM");

                //
                //ЖСШЁФЃЪН
                //
                Array.Clear(buf, 0, buf.Length);
                // SYST:FUNC? picks the panel: a reply of "SOURCE" shows the power panel and turns
                // the switch on, and any other reply shows the load panel. If the read fails,
                // panel visibility stays as the designer left it, and the branch below follows
                // that.
                if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC?", buf) == 1)
                {
                    string sfunc = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                    if (sfunc == "SOURCE")
                    {
                        this.panPower.Visible = true;
                        this.panLoad.Visible = false;
                        // Value is set while FbFirst is still true, so
                        // switchPowerOrLoad_ValueChanged returns without sending SYST:FUNC.
                        this.switchPowerOrLoad.Value = true;
                    }
                    else
                    {
                        this.panPower.Visible = false;
                        this.panLoad.Visible = true;
                        this.switchPowerOrLoad.Value = false;
                    }
                }
                //
                //ЖСШЁСПКЭЩшжУжЕ
                //
                if (this.panPower.Visible)
                {
                    // Power branch: the device is in its source function, so these queries return
                    // source settings. OUTP? sets the power output switch.
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "OUTP?", buf) == 1)
                    {
                        string str = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        if ((str == "1") || (str == "ON"))
                        {
                            this.switchPowerOutputOnOff.Active = true;
                        }
                        else
                        {
                            this.switchPowerOutputOnOff.Active = false;
                        }
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC?", buf) == 1)
                    {
                        string sMode = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        // A FUNC? reply of "VOLTAGE" selects voltage priority; any other reply
                        // selects current priority.
                        if (sMode == "VOLTAGE")
                        {
                            this.rdbPowerConfigCV.Checked = true;
                        }
                        else
                        {
                            rdbPowerConfigCC.Checked = true;
                        }
                    }

                    Array.Clear(buf, 0, buf.Length);
                    // The voltage range and value go straight into edtPowerVSet. Every setting
                    // below follows the same three-step pattern: MAX, then MIN, then the present
                    // value.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MAX", buf) == 1)
                    {
                        string sVoltMax = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sVoltMax = sVoltMax.Replace(".", PublicClass.DecimalPoint);
                        this.edtPowerVSet.ValueMax = Convert.ToDouble(sVoltMax);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MIN", buf) == 1)
                    {
                        string sVoltMin = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sVoltMin = sVoltMin.Replace(".", PublicClass.DecimalPoint);
                        this.edtPowerVSet.ValueMin = Convert.ToDouble(sVoltMin);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT?", buf) == 1)
                    {
                        string sVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sVolt = sVolt.Replace(".", PublicClass.DecimalPoint);
                        this.edtPowerVSet.Value = Convert.ToDouble(sVolt);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    // Current setpoints are only cached here, not put into a control. edtPowerASet
                    // shows either these values or the CURR:LIM values, depending on the priority.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetPowerMaxCurrent = Convert.ToDouble(sMaxCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetPowerMinCurrent = Convert.ToDouble(sMinCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetPowerCurrent = Convert.ToDouble(sCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    // Under voltage priority edtPowerASet shows these CURR:LIM values, and
                    // edtPowerASet_OnChange writes CURR:LIM.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetMaxHighCurrent = Convert.ToDouble(sMaxCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetMinHighCurrent = Convert.ToDouble(sMinCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetHighCurrent = Convert.ToDouble(sCurr);
                    }
                    // The priority radio, just set from FUNC?, chooses which cached set fills
                    // edtPowerASet. Voltage priority shows the current limit, and current priority
                    // shows the current setpoint.
                    if (rdbPowerConfigCV.Checked)
                    {
                        edtPowerASet.ValueMax = FcMaxMinValue.fSetMaxHighCurrent;
                        edtPowerASet.ValueMin = FcMaxMinValue.fSetMinHighCurrent;
                        edtPowerASet.Value = FcMaxMinValue.fSetHighCurrent;
                    }
                    else
                    {
                        edtPowerASet.ValueMax = FcMaxMinValue.fSetPowerMaxCurrent;
                        edtPowerASet.ValueMin = FcMaxMinValue.fSetPowerMinCurrent;
                        edtPowerASet.Value = FcMaxMinValue.fSetPowerCurrent;
                    }
                    //
                    //АбЩшБИЧаЛЛЕНИКдиФЃЪН
                    //
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC Load");
                    //
                    //ЖСШЁПижЦЪфГізДЬЌ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    // The device has just been switched to its load function. INP? and the VOLT?,
                    // CURR?, POW? and RES? queries below therefore return load settings, which are
                    // stored in fields separate from the source ones above.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "INP?", buf) == 1)
                    {
                        string str = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        if ((str == "1") || (str == "ON"))
                        {
                            this.switchLoadOutputOnOff.Active = true;
                        }
                        else
                        {
                            this.switchLoadOutputOnOff.Active = false;
                        }
                    }
                    //
                    //ЖСШЁЕчзверйСПИПЖЏжЕ.
                    //
                    #region CVЮЇЩшжЕ
                    Array.Clear(buf, 0, buf.Length);
                    // These load voltage values go into fMaxVoltage, fMinVoltage and fVoltage,
                    // which are separate from the edtPowerVSet values read under the source
                    // function.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MAX", buf) == 1)
                    {
                        string sMaxVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxVolt = sMaxVolt.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxVoltage = Convert.ToDouble(sMaxVolt);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MIN", buf) == 1)
                    {
                        string sMinVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinVolt = sMinVolt.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinVoltage = Convert.ToDouble(sMinVolt);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT?", buf) == 1)
                    {
                        string sVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sVolt = sVolt.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fVoltage = Convert.ToDouble(sVolt);
                    }
                    #endregion

                    #region ЩшжЕЗЖЮЇ
                    //ЕчСїжЕ
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxCurrent = Convert.ToDouble(sMaxCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinCurrent = Convert.ToDouble(sMinCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fCurrent = Convert.ToDouble(sCurr);
                    }
                    //ЙІТЪжЕ
                    Array.Clear(buf, 0, buf.Length);
                    // Power and resistance ranges are read too, so each load mode button can
                    // restore its range later without another query.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW? MAX", buf) == 1)
                    {
                        string sMaxPower = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxPower = sMaxPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxPower = Convert.ToDouble(sMaxPower);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW? MIN", buf) == 1)
                    {
                        string sMinPower = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinPower = sMinPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinPower = Convert.ToDouble(sMinPower);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW?", buf) == 1)
                    {
                        string sPower = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sPower = sPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fPower = Convert.ToDouble(sPower);
                    }
                    //зшжЕ
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES? MAX", buf) == 1)
                    {
                        string sMaxRes = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxRes = sMaxRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxRes = Convert.ToDouble(sMaxRes);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES? MIN", buf) == 1)
                    {
                        string sMinRes = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinRes = sMinRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinRes = Convert.ToDouble(sMinRes);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES?", buf) == 1)
                    {
                        string sRes = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sRes = sRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fRes = Convert.ToDouble(sRes);
                    }
                    #endregion
                    //
                    //ЖСШЁЙЄзїФЃЪНЃЌВЂЪЙгУЃЌЫПШЁжЕ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC?", buf) == 1)
                    {
                        string sKey = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        // The load mode reply decides which button turns orange and which cached
                        // range fills edtLoadSet. Combined replies fall under their leading mode,
                        // so "CV+CC" counts as CV and "CC+CR" as CC. A reply that matches none
                        // leaves every button Flat.
                        if ((sKey == "VOLTAGE") || (sKey == "CV+CC" || sKey == "CV+CR"))//CVФЃЪН
                        {
                            this.btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "V";
                            this.edtLoadSet.UnitsText = "V";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxVoltage;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinVoltage;
                            edtLoadSet.Value = FcMaxMinValue.fVoltage;
                            // Voltage, current and resistance use two decimal places and power
                            // uses one, the same precisions btnLoadMode_Click applies.
                            edtLoadSet.Precision = 2;
                        }
                        else if ((sKey == "CURRENT") || (sKey == "CC+CR"))//CCФЃЪН
                        {
                            this.btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "A";
                            this.edtLoadSet.UnitsText = "A";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxCurrent;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinCurrent;
                            edtLoadSet.Value = FcMaxMinValue.fCurrent;
                            edtLoadSet.Precision = 2;
                        }
                        else if ((sKey == "RESISTANCE") || (sKey == "CRCC"))//CRФЃЪН
                        {
                            this.btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "Ω";
                            this.edtLoadSet.UnitsText = "Ω";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxRes;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinRes;
                            edtLoadSet.Value = FcMaxMinValue.fRes;
                            edtLoadSet.Precision = 2;
                        }
                        else if (sKey == "POWER")//CWФЃЪН
                        {
                            this.btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "W";
                            this.edtLoadSet.UnitsText = "W";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxPower;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinPower;
                            edtLoadSet.Value = FcMaxMinValue.fPower;
                            edtLoadSet.Precision = 1;
                        }
                    }
                    //
                    //АбЩшБИЧаЛЛЕНЙІТЪФЃЪН
                    //
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC SOUR");
                    //
                    //НВЪ§ОнЖСШЁгТМўЯп
                    //
                    StartPowerDataThread();
                }
                else
                {
                    //
                    //ЖСШЁПижЦЪфГізДЬЌ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    // Load branch: the power branch's steps in the opposite order. Load settings
                    // are read first while the device is in its load function, then the device is
                    // switched to SOUR for the power settings, and finally back to Load before the
                    // load polling thread starts.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "INP?", buf) == 1)
                    {
                        string str = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        if ((str == "1") || (str == "ON"))
                        {
                            this.switchLoadOutputOnOff.Active = true;
                        }
                        else
                        {
                            this.switchLoadOutputOnOff.Active = false;
                        }
                    }

                    #region ЩшжЕЗЖЮЇ ЕчСїжЕ
                    //ЕчСїжЕ
                    Array.Clear(buf, 0, buf.Length);
                    // Stored in the voltage fields (fMaxVoltage, fMinVoltage, fVoltage) that the
                    // CV button uses.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxVoltage = Convert.ToDouble(sMaxCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinVoltage = Convert.ToDouble(sMinCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fVoltage = Convert.ToDouble(sCurr);
                    }
                    //ЕчСїжЕ
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxCurrent = Convert.ToDouble(sMaxCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinCurrent = Convert.ToDouble(sMinCurr);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fCurrent = Convert.ToDouble(sCurr);
                    }
                    //ЙІТЪжЕ
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW? MAX", buf) == 1)
                    {
                        string sMaxPower = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxPower = sMaxPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxPower = Convert.ToDouble(sMaxPower);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW? MIN", buf) == 1)
                    {
                        string sMinPower = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinPower = sMinPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinPower = Convert.ToDouble(sMinPower);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW?", buf) == 1)
                    {
                        string sPower = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sPower = sPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fPower = Convert.ToDouble(sPower);
                    }
                    //зшжЕ
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES? MAX", buf) == 1)
                    {
                        string sMaxRes = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxRes = sMaxRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxRes = Convert.ToDouble(sMaxRes);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES? MIN", buf) == 1)
                    {
                        string sMinRes = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinRes = sMinRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinRes = Convert.ToDouble(sMinRes);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES?", buf) == 1)
                    {
                        string sRes = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sRes = sRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fRes = Convert.ToDouble(sRes);
                    }
                    #endregion

                    //
                    //ЖСШЁЙЄзїФЃЪНЃЌВЂЪЙгУЃЌЫПШЁжЕ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC?", buf) == 1)
                    {
                        string sKey = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        // Same mode selection as in the power branch, except that Precision is not
                        // assigned here; edtLoadSet keeps its existing precision until a mode
                        // button is clicked.
                        if ((sKey == "VOLTAGE") || (sKey == "CV+CC" || sKey == "CV+CR"))//CVФЃЪН
                        {
                            this.btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "V";
                            this.edtLoadSet.UnitsText = "V";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxVoltage;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinVoltage;
                            edtLoadSet.Value = FcMaxMinValue.fVoltage;
                        }
                        else if ((sKey == "CURRENT") || (sKey == "CC+CR"))//CCФЃЪН
                        {
                            this.btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "A";
                            this.edtLoadSet.UnitsText = "A";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxCurrent;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinCurrent;
                            edtLoadSet.Value = FcMaxMinValue.fCurrent;
                        }
                        else if ((sKey == "RESISTANCE") || (sKey == "CRCC"))//CRФЃЪН
                        {
                            this.btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "Ω";
                            this.edtLoadSet.UnitsText = "Ω";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxRes;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinRes;
                            edtLoadSet.Value = FcMaxMinValue.fRes;
                        }
                        else if (sKey == "POWER")//CWФЃЪН
                        {
                            this.btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
                            lblMeasureLoadUnit.Text = "W";
                            this.edtLoadSet.UnitsText = "W";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxPower;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinPower;
                            edtLoadSet.Value = FcMaxMinValue.fPower;
                        }
                    }
                    //
                    //АбЩшБИЧаЛЛЕНЙІТЪФЃЪН
                    //
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC SOUR");
                    //
                    //ЖСШЁЪфГіПижЦ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    // From here the device answers in its source function. OUTP? and FUNC? set the
                    // power panel's switch and priority, just as in the power branch.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "OUTP?", buf) == 1)
                    {
                        string sOut = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        if ((sOut == "1") || (sOut == "ON"))
                        {
                            this.switchPowerOutputOnOff.Active = true;
                        }
                        else
                        {
                            this.switchPowerOutputOnOff.Active = false;
                        }
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC?", buf) == 1)
                    {
                        string sFunc = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0').Trim().ToUpper();
                        if (sFunc == "VOLTAGE")
                        {
                            this.rdbPowerConfigCV.Checked = true;
                        }
                        else
                        {
                            rdbPowerConfigCC.Checked = true;
                        }
                    }
                    //
                    //ЖСШЁЕчСїЕчбЙЩшжЕ
                    //
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MAX", buf) == 1)
                    {
                        string sMaxVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxVolt = sMaxVolt.Replace(".", PublicClass.DecimalPoint);
                        this.edtPowerVSet.ValueMax = Convert.ToDouble(sMaxVolt);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT? MIN", buf) == 1)
                    {
                        string sMinVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinVolt = sMinVolt.Replace(".", PublicClass.DecimalPoint);
                        this.edtPowerVSet.ValueMin = Convert.ToDouble(sMinVolt);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT?", buf) == 1)
                    {
                        string sVolt = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sVolt = sVolt.Replace(".", PublicClass.DecimalPoint);
                        this.edtPowerVSet.Value = Convert.ToDouble(sVolt);
                    }

                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetPowerMaxCurrent = Convert.ToDouble(sMaxCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetPowerMinCurrent = Convert.ToDouble(sMinCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetPowerCurrent = Convert.ToDouble(sCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM? MAX", buf) == 1)
                    {
                        string sMaxCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMaxCurr = sMaxCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetMaxHighCurrent = Convert.ToDouble(sMaxCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM? MIN", buf) == 1)
                    {
                        string sMinCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sMinCurr = sMinCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetMinHighCurrent = Convert.ToDouble(sMinCurr);
                    }
                    Array.Clear(buf, 0, buf.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM?", buf) == 1)
                    {
                        string sCurr = Encoding.Default.GetString(buf, 0, buf.Length).Trim('\0');
                        sCurr = sCurr.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fSetHighCurrent = Convert.ToDouble(sCurr);
                    }
                    // Same choice between the current setpoint and the current limit for
                    // edtPowerASet as in the power branch, driven by the priority just read.
                    if (rdbPowerConfigCV.Checked)
                    {
                        edtPowerASet.ValueMax = FcMaxMinValue.fSetMaxHighCurrent;
                        edtPowerASet.ValueMin = FcMaxMinValue.fSetMinHighCurrent;
                        edtPowerASet.Value = FcMaxMinValue.fSetHighCurrent;
                    }
                    else
                    {
                        edtPowerASet.ValueMax = FcMaxMinValue.fSetPowerMaxCurrent;
                        edtPowerASet.ValueMin = FcMaxMinValue.fSetPowerMinCurrent;
                        edtPowerASet.Value = FcMaxMinValue.fSetPowerCurrent;
                    }
                    //
                    //АбЩшБИЧаЛЛЕНИКдиФЃЪН
                    //
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC Load");
                    //
                    //НВЪ§ОнЖСШЁгТМўЯп
                    //
                    StartLoadDataThread();
                }
            }
            catch (Exception e)
            {
                // Any exception from a read or parse ends initialization here with a message box.
                // The remaining queries, the switch back to the original function and the thread
                // start are all skipped.
                MessageBox.Show(e.Message);
            }
            // Cleared even after an exception, so user edits are sent to the device from now on.
            FbFirst = false;
        }

        /// <summary>
        /// Stops both polling threads. Either field may be null, and its Close method then does
        /// nothing.
        /// </summary>
        public void CloseForm()
        {
            ClosePowerDataThread();
            CloseLoadDataThread();
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer's component container, which holds styleManager1, before the base
        /// class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both panels sit inside panTitle, the four load mode buttons share
        /// btnLoadMode_Click and start Flat, and rdbPowerConfigCV starts checked. The Axis controls
        /// are hosted through AxHost and restore their state from the resource file between
        /// BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PV3600));
            this.panTitle = new ExpandablePanel();
            this.switchPowerOrLoad = new SwitchButton();
            this.panLoad = new Panel();
            this.btnCW = new ButtonX();
            this.btnCR = new ButtonX();
            this.btnCC = new ButtonX();
            this.btnCV = new ButtonX();
            this.lblOff = new Label();
            this.lblOn = new Label();
            this.label3 = new Label();
            this.lblMeasureLoadUnit = new Label();
            this.panPower = new Panel();
            this.grpPowerPriority = new GroupBox();
            this.rdbPowerConfigCC = new RadioButton();
            this.rdbPowerConfigCV = new RadioButton();
            this.lblPowerOff = new Label();
            this.lblPowerOn = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.lblCV = new Label();
            this.label6 = new Label();
            this.lblMeasureV = new Label();
            this.btnClose = new ButtonX();
            this.styleManager1 = new StyleManager(this.components);
            this.switchLoadOutputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.edtLoadSet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.ledLoadPS = new AxisDigitalLibrary.AxiLedRectangleX();
            this.edtMeasureValue = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.switchPowerOutputOnOff = new AxisDigitalLibrary.AxiSwitchToggleX();
            this.edtPowerASet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.edtPowerVSet = new AxisAnalogLibrary.AxiAnalogOutputX();
            this.ledPowerPs = new AxisDigitalLibrary.AxiLedRectangleX();
            this.ledCC = new AxisDigitalLibrary.AxiLedRectangleX();
            this.ledCV = new AxisDigitalLibrary.AxiLedRectangleX();
            this.edtMeasureA = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.edtMeasureV = new AxisAnalogLibrary.AxiSevenSegmentAnalogX();
            this.panTitle.SuspendLayout();
            this.panLoad.SuspendLayout();
            this.panPower.SuspendLayout();
            this.grpPowerPriority.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchLoadOutputOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoadSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledLoadPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPowerOutputOnOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerASet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerVSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).BeginInit();
            this.SuspendLayout();
            // 
            // panTitle
            // 
            this.panTitle.CanvasColor = System.Drawing.Color.Transparent;
            this.panTitle.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panTitle.Controls.Add(this.switchPowerOrLoad);
            this.panTitle.Controls.Add(this.panLoad);
            this.panTitle.Controls.Add(this.panPower);
            this.panTitle.Controls.Add(this.btnClose);
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitle.ExpandButtonVisible = false;
            this.panTitle.Location = new System.Drawing.Point(0, 0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(1060, 67);
            // 
            // 
            // 
            this.panTitle.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panTitle.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTitle.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTitle.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panTitle.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panTitle.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panTitle.Style.GradientAngle = 90;
            this.panTitle.TabIndex = 142;
            this.panTitle.TitleHeight = 20;
            // 
            // 
            // 
            this.panTitle.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.panTitle.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panTitle.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panTitle.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.panTitle.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTitle.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTitle.TitleStyle.GradientAngle = 90;
            this.panTitle.TitleText = "Title Bar";
            // 
            // switchPowerOrLoad
            // 
            // 
            // 
            // 
            this.switchPowerOrLoad.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchPowerOrLoad.Location = new System.Drawing.Point(37, 1);
            this.switchPowerOrLoad.Name = "switchPowerOrLoad";
            this.switchPowerOrLoad.OffText = "Load";
            this.switchPowerOrLoad.OnText = "Power";
            this.switchPowerOrLoad.Size = new System.Drawing.Size(89, 17);
            this.switchPowerOrLoad.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.switchPowerOrLoad.TabIndex = 163;
            this.switchPowerOrLoad.ValueChanged += new System.EventHandler(this.switchPowerOrLoad_ValueChanged);
            // 
            // panLoad
            // 
            this.panLoad.BackColor = System.Drawing.Color.Transparent;
            this.panLoad.Controls.Add(this.btnCW);
            this.panLoad.Controls.Add(this.btnCR);
            this.panLoad.Controls.Add(this.btnCC);
            this.panLoad.Controls.Add(this.btnCV);
            this.panLoad.Controls.Add(this.lblOff);
            this.panLoad.Controls.Add(this.lblOn);
            this.panLoad.Controls.Add(this.label3);
            this.panLoad.Controls.Add(this.lblMeasureLoadUnit);
            this.panLoad.Controls.Add(this.switchLoadOutputOnOff);
            this.panLoad.Controls.Add(this.edtLoadSet);
            this.panLoad.Controls.Add(this.ledLoadPS);
            this.panLoad.Controls.Add(this.edtMeasureValue);
            this.panLoad.Location = new System.Drawing.Point(6, 25);
            this.panLoad.Name = "panLoad";
            this.panLoad.Size = new System.Drawing.Size(990, 38);
            this.panLoad.TabIndex = 161;
            // 
            // btnCW
            // 
            this.btnCW.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCW.BackColor = System.Drawing.Color.Transparent;
            this.btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCW.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCW.Location = new System.Drawing.Point(169, 5);
            this.btnCW.Name = "btnCW";
            this.btnCW.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCW.Size = new System.Drawing.Size(48, 27);
            this.btnCW.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCW.TabIndex = 198;
            this.btnCW.Tag = "1";
            this.btnCW.Text = "CW";
            this.btnCW.TextColor = System.Drawing.Color.Black;
            this.btnCW.Click += new System.EventHandler(this.btnLoadMode_Click);
            // 
            // btnCR
            // 
            this.btnCR.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCR.BackColor = System.Drawing.Color.Transparent;
            this.btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCR.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCR.Location = new System.Drawing.Point(115, 5);
            this.btnCR.Name = "btnCR";
            this.btnCR.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCR.Size = new System.Drawing.Size(48, 27);
            this.btnCR.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCR.TabIndex = 197;
            this.btnCR.Tag = "1";
            this.btnCR.Text = "CR";
            this.btnCR.TextColor = System.Drawing.Color.Black;
            this.btnCR.Click += new System.EventHandler(this.btnLoadMode_Click);
            // 
            // btnCC
            // 
            this.btnCC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCC.BackColor = System.Drawing.Color.Transparent;
            this.btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCC.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCC.Location = new System.Drawing.Point(61, 5);
            this.btnCC.Name = "btnCC";
            this.btnCC.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCC.Size = new System.Drawing.Size(48, 27);
            this.btnCC.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCC.TabIndex = 196;
            this.btnCC.Tag = "1";
            this.btnCC.Text = "CC";
            this.btnCC.TextColor = System.Drawing.Color.Black;
            this.btnCC.Click += new System.EventHandler(this.btnLoadMode_Click);
            // 
            // btnCV
            // 
            this.btnCV.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCV.BackColor = System.Drawing.Color.Transparent;
            this.btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnCV.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCV.Location = new System.Drawing.Point(6, 5);
            this.btnCV.Name = "btnCV";
            this.btnCV.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnCV.Size = new System.Drawing.Size(48, 27);
            this.btnCV.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCV.TabIndex = 195;
            this.btnCV.Tag = "1";
            this.btnCV.Text = "CV";
            this.btnCV.TextColor = System.Drawing.Color.Black;
            this.btnCV.Click += new System.EventHandler(this.btnLoadMode_Click);
            // 
            // lblOff
            // 
            this.lblOff.AutoSize = true;
            this.lblOff.BackColor = System.Drawing.Color.Transparent;
            this.lblOff.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblOff.Location = new System.Drawing.Point(332, 8);
            this.lblOff.Name = "lblOff";
            this.lblOff.Size = new System.Drawing.Size(29, 19);
            this.lblOff.TabIndex = 193;
            this.lblOff.Text = "Off";
            // 
            // lblOn
            // 
            this.lblOn.AutoSize = true;
            this.lblOn.BackColor = System.Drawing.Color.Transparent;
            this.lblOn.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblOn.Location = new System.Drawing.Point(435, 8);
            this.lblOn.Name = "lblOn";
            this.lblOn.Size = new System.Drawing.Size(28, 19);
            this.lblOn.TabIndex = 192;
            this.lblOn.Text = "On";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F);
            this.label3.Location = new System.Drawing.Point(681, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 19);
            this.label3.TabIndex = 189;
            this.label3.Text = "PS";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMeasureLoadUnit
            // 
            this.lblMeasureLoadUnit.AutoSize = true;
            this.lblMeasureLoadUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblMeasureLoadUnit.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblMeasureLoadUnit.Location = new System.Drawing.Point(629, 10);
            this.lblMeasureLoadUnit.Name = "lblMeasureLoadUnit";
            this.lblMeasureLoadUnit.Size = new System.Drawing.Size(18, 19);
            this.lblMeasureLoadUnit.TabIndex = 188;
            this.lblMeasureLoadUnit.Text = "V";
            // 
            // panPower
            // 
            this.panPower.BackColor = System.Drawing.Color.Transparent;
            this.panPower.Controls.Add(this.grpPowerPriority);
            this.panPower.Controls.Add(this.switchPowerOutputOnOff);
            this.panPower.Controls.Add(this.lblPowerOff);
            this.panPower.Controls.Add(this.lblPowerOn);
            this.panPower.Controls.Add(this.edtPowerASet);
            this.panPower.Controls.Add(this.edtPowerVSet);
            this.panPower.Controls.Add(this.label4);
            this.panPower.Controls.Add(this.label5);
            this.panPower.Controls.Add(this.lblCV);
            this.panPower.Controls.Add(this.label6);
            this.panPower.Controls.Add(this.lblMeasureV);
            this.panPower.Controls.Add(this.ledPowerPs);
            this.panPower.Controls.Add(this.ledCC);
            this.panPower.Controls.Add(this.ledCV);
            this.panPower.Controls.Add(this.edtMeasureA);
            this.panPower.Controls.Add(this.edtMeasureV);
            this.panPower.Location = new System.Drawing.Point(5, 22);
            this.panPower.Name = "panPower";
            this.panPower.Size = new System.Drawing.Size(1055, 41);
            this.panPower.TabIndex = 160;
            // 
            // grpPowerPriority
            // 
            this.grpPowerPriority.BackColor = System.Drawing.Color.Transparent;
            this.grpPowerPriority.Controls.Add(this.rdbPowerConfigCC);
            this.grpPowerPriority.Controls.Add(this.rdbPowerConfigCV);
            this.grpPowerPriority.Location = new System.Drawing.Point(843, 1);
            this.grpPowerPriority.Name = "grpPowerPriority";
            this.grpPowerPriority.Size = new System.Drawing.Size(159, 37);
            this.grpPowerPriority.TabIndex = 181;
            this.grpPowerPriority.TabStop = false;
            this.grpPowerPriority.Text = "Priority";
            // 
            // rdbPowerConfigCC
            // 
            this.rdbPowerConfigCC.AutoSize = true;
            this.rdbPowerConfigCC.Location = new System.Drawing.Point(79, 14);
            this.rdbPowerConfigCC.Name = "rdbPowerConfigCC";
            this.rdbPowerConfigCC.Size = new System.Drawing.Size(65, 16);
            this.rdbPowerConfigCC.TabIndex = 1;
            this.rdbPowerConfigCC.Text = "Current";
            this.rdbPowerConfigCC.UseVisualStyleBackColor = true;
            this.rdbPowerConfigCC.Click += new System.EventHandler(this.rdbPowerConfigCC_Click);
            // 
            // rdbPowerConfigCV
            // 
            this.rdbPowerConfigCV.AutoSize = true;
            this.rdbPowerConfigCV.Checked = true;
            this.rdbPowerConfigCV.Location = new System.Drawing.Point(8, 14);
            this.rdbPowerConfigCV.Name = "rdbPowerConfigCV";
            this.rdbPowerConfigCV.Size = new System.Drawing.Size(65, 16);
            this.rdbPowerConfigCV.TabIndex = 0;
            this.rdbPowerConfigCV.TabStop = true;
            this.rdbPowerConfigCV.Text = "Voltage";
            this.rdbPowerConfigCV.UseVisualStyleBackColor = true;
            this.rdbPowerConfigCV.Click += new System.EventHandler(this.rdbPowerConfigCV_Click);
            // 
            // lblPowerOff
            // 
            this.lblPowerOff.AutoSize = true;
            this.lblPowerOff.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerOff.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblPowerOff.Location = new System.Drawing.Point(688, 10);
            this.lblPowerOff.Name = "lblPowerOff";
            this.lblPowerOff.Size = new System.Drawing.Size(29, 19);
            this.lblPowerOff.TabIndex = 179;
            this.lblPowerOff.Text = "Off";
            // 
            // lblPowerOn
            // 
            this.lblPowerOn.AutoSize = true;
            this.lblPowerOn.BackColor = System.Drawing.Color.Transparent;
            this.lblPowerOn.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblPowerOn.Location = new System.Drawing.Point(790, 10);
            this.lblPowerOn.Name = "lblPowerOn";
            this.lblPowerOn.Size = new System.Drawing.Size(28, 19);
            this.lblPowerOn.TabIndex = 178;
            this.lblPowerOn.Text = "On";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F);
            this.label4.Location = new System.Drawing.Point(488, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 19);
            this.label4.TabIndex = 174;
            this.label4.Text = "PS";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Calibri", 12F);
            this.label5.Location = new System.Drawing.Point(426, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 19);
            this.label5.TabIndex = 172;
            this.label5.Text = "CC";
            // 
            // lblCV
            // 
            this.lblCV.AutoSize = true;
            this.lblCV.BackColor = System.Drawing.Color.Transparent;
            this.lblCV.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblCV.Location = new System.Drawing.Point(367, 12);
            this.lblCV.Name = "lblCV";
            this.lblCV.Size = new System.Drawing.Size(27, 19);
            this.lblCV.TabIndex = 170;
            this.lblCV.Text = "CV";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Calibri", 12F);
            this.label6.Location = new System.Drawing.Point(304, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 19);
            this.label6.TabIndex = 169;
            this.label6.Text = "A";
            // 
            // lblMeasureV
            // 
            this.lblMeasureV.AutoSize = true;
            this.lblMeasureV.BackColor = System.Drawing.Color.Transparent;
            this.lblMeasureV.Font = new System.Drawing.Font("Calibri", 12F);
            this.lblMeasureV.Location = new System.Drawing.Point(142, 12);
            this.lblMeasureV.Name = "lblMeasureV";
            this.lblMeasureV.Size = new System.Drawing.Size(18, 19);
            this.lblMeasureV.TabIndex = 167;
            this.lblMeasureV.Text = "V";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnClose.Location = new System.Drawing.Point(4, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnClose.Size = new System.Drawing.Size(21, 17);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnClose.TabIndex = 156;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // switchLoadOutputOnOff
            // 
            this.switchLoadOutputOnOff.Location = new System.Drawing.Point(372, 7);
            this.switchLoadOutputOnOff.Name = "switchLoadOutputOnOff";
            this.switchLoadOutputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchLoadOutputOnOff.OcxState")));
            this.switchLoadOutputOnOff.Size = new System.Drawing.Size(62, 23);
            this.switchLoadOutputOnOff.TabIndex = 194;
            this.switchLoadOutputOnOff.OnChange += new System.EventHandler(this.switchLoadOutputOnOff_OnChange);
            // 
            // edtLoadSet
            // 
            this.edtLoadSet.Location = new System.Drawing.Point(235, 7);
            this.edtLoadSet.Name = "edtLoadSet";
            this.edtLoadSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtLoadSet.OcxState")));
            this.edtLoadSet.Size = new System.Drawing.Size(81, 24);
            this.edtLoadSet.TabIndex = 191;
            this.edtLoadSet.OnChange += new System.EventHandler(this.edtLoadSet_OnChange);
            // 
            // ledLoadPS
            // 
            this.ledLoadPS.Location = new System.Drawing.Point(658, 7);
            this.ledLoadPS.Name = "ledLoadPS";
            this.ledLoadPS.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledLoadPS.OcxState")));
            this.ledLoadPS.Size = new System.Drawing.Size(22, 24);
            this.ledLoadPS.TabIndex = 190;
            // 
            // edtMeasureValue
            // 
            this.edtMeasureValue.Enabled = true;
            this.edtMeasureValue.Location = new System.Drawing.Point(493, 5);
            this.edtMeasureValue.Name = "edtMeasureValue";
            this.edtMeasureValue.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureValue.OcxState")));
            this.edtMeasureValue.Size = new System.Drawing.Size(132, 28);
            this.edtMeasureValue.TabIndex = 187;
            // 
            // switchPowerOutputOnOff
            // 
            this.switchPowerOutputOnOff.Location = new System.Drawing.Point(727, 10);
            this.switchPowerOutputOnOff.Name = "switchPowerOutputOnOff";
            this.switchPowerOutputOnOff.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("switchPowerOutputOnOff.OcxState")));
            this.switchPowerOutputOnOff.Size = new System.Drawing.Size(62, 22);
            this.switchPowerOutputOnOff.TabIndex = 180;
            this.switchPowerOutputOnOff.OnChange += new System.EventHandler(this.switchPowerOutputOnOff_OnChange);
            // 
            // edtPowerASet
            // 
            this.edtPowerASet.Location = new System.Drawing.Point(606, 10);
            this.edtPowerASet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.edtPowerASet.Name = "edtPowerASet";
            this.edtPowerASet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtPowerASet.OcxState")));
            this.edtPowerASet.Size = new System.Drawing.Size(81, 23);
            this.edtPowerASet.TabIndex = 177;
            this.edtPowerASet.OnChange += new System.EventHandler(this.edtPowerASet_OnChange);
            // 
            // edtPowerVSet
            // 
            this.edtPowerVSet.Location = new System.Drawing.Point(524, 11);
            this.edtPowerVSet.Name = "edtPowerVSet";
            this.edtPowerVSet.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtPowerVSet.OcxState")));
            this.edtPowerVSet.Size = new System.Drawing.Size(81, 23);
            this.edtPowerVSet.TabIndex = 176;
            this.edtPowerVSet.OnChange += new System.EventHandler(this.edtPowerVSet_OnChange);
            // 
            // ledPowerPs
            // 
            this.ledPowerPs.Location = new System.Drawing.Point(463, 11);
            this.ledPowerPs.Name = "ledPowerPs";
            this.ledPowerPs.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledPowerPs.OcxState")));
            this.ledPowerPs.Size = new System.Drawing.Size(22, 23);
            this.ledPowerPs.TabIndex = 175;
            // 
            // ledCC
            // 
            this.ledCC.Location = new System.Drawing.Point(402, 11);
            this.ledCC.Name = "ledCC";
            this.ledCC.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCC.OcxState")));
            this.ledCC.Size = new System.Drawing.Size(22, 23);
            this.ledCC.TabIndex = 173;
            // 
            // ledCV
            // 
            this.ledCV.Location = new System.Drawing.Point(343, 10);
            this.ledCV.Name = "ledCV";
            this.ledCV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ledCV.OcxState")));
            this.ledCV.Size = new System.Drawing.Size(22, 23);
            this.ledCV.TabIndex = 171;
            // 
            // edtMeasureA
            // 
            this.edtMeasureA.Enabled = true;
            this.edtMeasureA.Location = new System.Drawing.Point(168, 8);
            this.edtMeasureA.Name = "edtMeasureA";
            this.edtMeasureA.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureA.OcxState")));
            this.edtMeasureA.Size = new System.Drawing.Size(132, 28);
            this.edtMeasureA.TabIndex = 168;
            // 
            // edtMeasureV
            // 
            this.edtMeasureV.Enabled = true;
            this.edtMeasureV.Location = new System.Drawing.Point(6, 8);
            this.edtMeasureV.Name = "edtMeasureV";
            this.edtMeasureV.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("edtMeasureV.OcxState")));
            this.edtMeasureV.Size = new System.Drawing.Size(132, 28);
            this.edtMeasureV.TabIndex = 166;
            // 
            // PV3600
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panTitle);
            this.Name = "PV3600";
            this.Size = new System.Drawing.Size(1060, 67);
            this.panTitle.ResumeLayout(false);
            this.panLoad.ResumeLayout(false);
            this.panLoad.PerformLayout();
            this.panPower.ResumeLayout(false);
            this.panPower.PerformLayout();
            this.grpPowerPriority.ResumeLayout(false);
            this.grpPowerPriority.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchLoadOutputOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLoadSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledLoadPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switchPowerOutputOnOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerASet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPowerVSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMeasureV)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Event

        /// <summary>
        /// Stops polling before asking the main window to remove the device, so no thread keeps
        /// reading from a device that is being deleted. Errors from DeleteDevice are ignored.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.CloseForm();
            try
            {
                // Both references come from the constructor; this check covers a control built
                // without them.
                if ((FDeviceBaseInformation != null) && (FMainWindow != null))
                {
                    FMainWindow.DeleteDevice(FDeviceBaseInformation);
                }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Sends OUTP 1 or OUTP 0 to match the switch. It does nothing while FbFirst is set, which
        /// is when updateMeterValue or InitDevice moved the switch, so a change that came from the
        /// device is not sent back.
        /// </summary>
        private void switchPowerOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if ((this.FDeviceBaseInformation.iHardwareAddr == 0) || (FbFirst))
            {
                return;
            }
            try
            {
                if (this.switchPowerOutputOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "OUTP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "OUTP 0");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Load counterpart of the power switch handler: it sends INP 1 or INP 0 under the same
        /// guards.
        /// </summary>
        private void switchLoadOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if (FbFirst || (this.FDeviceBaseInformation.iHardwareAddr == 0))
            {
                return;
            }
            try
            {
                if (this.switchLoadOutputOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "INP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "INP 0");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Selects a load mode from the clicked button. All four buttons reset to Flat, the sender
        /// turns orange, FUNC is sent, and edtLoadSet takes that mode's unit, cached range and
        /// value. The orange colour is the only record of the active mode, which updateMeterValue
        /// and edtLoadSet_OnChange read later. This handler checks neither FbFirst nor the hardware
        /// address.
        /// </summary>
        private void btnLoadMode_Click(object sender, EventArgs e)
        {
            btnCV.ColorTable = eButtonColor.Flat;
            btnCC.ColorTable = eButtonColor.Flat;
            btnCR.ColorTable = eButtonColor.Flat;
            btnCW.ColorTable = eButtonColor.Flat;
            try
            {
                if (sender == this.btnCV)
                {
                    btnCV.ColorTable = eButtonColor.Orange;
                    // The range is set before the value, and the value comes from FcMaxMinValue,
                    // which edtLoadSet_OnChange updates as it sends. For example, after VOLT 12.5
                    // is sent, switching to CC and back to CV shows 12.5 again.
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC VOLT");
                    lblMeasureLoadUnit.Text = "V";
                    this.edtLoadSet.UnitsText = "V";
                    this.edtLoadSet.ValueMax = FcMaxMinValue.fMaxVoltage;
                    this.edtLoadSet.ValueMin = FcMaxMinValue.fMinVoltage;
                    this.edtLoadSet.Value = FcMaxMinValue.fVoltage;
                    this.edtLoadSet.Precision = 2;
                }
                else if (sender == this.btnCC)
                {
                    btnCC.ColorTable = eButtonColor.Orange;
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC CURR");
                    lblMeasureLoadUnit.Text = "A";
                    this.edtLoadSet.UnitsText = "A";
                    this.edtLoadSet.ValueMax = FcMaxMinValue.fMaxCurrent;
                    this.edtLoadSet.ValueMin = FcMaxMinValue.fMinCurrent;
                    this.edtLoadSet.Value = FcMaxMinValue.fCurrent;
                    this.edtLoadSet.Precision = 2;
                }
                else if (sender == this.btnCR)
                {
                    btnCR.ColorTable = eButtonColor.Orange;
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "FUNC RES");
                    lblMeasureLoadUnit.Text = "Ω";
                    this.edtLoadSet.UnitsText = "Ω";
                    this.edtLoadSet.ValueMax = FcMaxMinValue.fMaxRes;
                    this.edtLoadSet.ValueMin = FcMaxMinValue.fMinRes;
                    this.edtLoadSet.Value = FcMaxMinValue.fRes;
                    this.edtLoadSet.Precision = 2;
                }
                else if (sender == this.btnCW)
                {
                    btnCW.ColorTable = eButtonColor.Orange;
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC POW");
                    lblMeasureLoadUnit.Text = "W";
                    this.edtLoadSet.UnitsText = "W";
                    this.edtLoadSet.ValueMax = FcMaxMinValue.fMaxPower;
                    this.edtLoadSet.ValueMin = FcMaxMinValue.fMinPower;
                    this.edtLoadSet.Value = FcMaxMinValue.fPower;
                    this.edtLoadSet.Precision = 1;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Sends the box value with the command for the orange mode and caches it, so that
        /// btnLoadMode_Click can restore it when that mode is picked again.
        /// </summary>
        private void edtLoadSet_OnChange(object sender, EventArgs e)
        {
            // Returns while FbFirst is set, so the values InitDevice loads are not written back to
            // the device.
            if (FbFirst)
            {
                return;
            }
            try
            {
                // The value is formatted in the current culture, and its separator is replaced
                // with '.' for the device. For example, 12,5 under a ',' culture becomes "12.5",
                // is sent as "VOLT 12.5", and is parsed back with the invariant culture for the
                // cache.
                string str = this.edtLoadSet.Value.ToString();
                str = str.Replace(PublicClass.DecimalPoint, ".");
                if (btnCV.ColorTable == eButtonColor.Orange)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT " + str);
                    FcMaxMinValue.fVoltage = Convert.ToDouble(str, CultureInfo.InvariantCulture);
                }
                else if (btnCC.ColorTable == eButtonColor.Orange)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR " + str);
                    FcMaxMinValue.fCurrent = Convert.ToDouble(str, CultureInfo.InvariantCulture);
                }
                else if (btnCR.ColorTable == eButtonColor.Orange)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "RES " + str);
                    FcMaxMinValue.fRes = Convert.ToDouble(str, CultureInfo.InvariantCulture);
                }
                else if (btnCW.ColorTable == eButtonColor.Orange)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "POW " + str);
                    FcMaxMinValue.fPower = Convert.ToDouble(str, CultureInfo.InvariantCulture);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the power voltage setpoint. No cached copy is updated, and nothing else in this
        /// control reloads edtPowerVSet after InitDevice.
        /// </summary>
        private void edtPowerVSet_OnChange(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            try
            {
                string str = this.edtPowerVSet.Value.ToString();
                str = str.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "VOLT " + str);
            }
            catch
            { }
        }

        /// <summary>
        /// The command follows the priority radio: voltage priority writes the current limit
        /// (CURR:LIM) and current priority writes the current setpoint (CURR), matching the range
        /// the box was given. Neither cached value is updated, so toggling priority refills the box
        /// with the value InitDevice read.
        /// </summary>
        private void edtPowerASet_OnChange(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            try
            {
                string str = this.edtPowerASet.Value.ToString();
                str = str.Replace(PublicClass.DecimalPoint, ".");
                if (rdbPowerConfigCV.Checked)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR:LIM " + str);
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "CURR " + str);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Voltage priority: sends FUNC VOLT and refills edtPowerASet with the cached current-limit
        /// range and value. As a Click handler it does not run when InitDevice sets Checked in
        /// code.
        /// </summary>
        private void rdbPowerConfigCV_Click(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC VOLT");
            edtPowerASet.ValueMax = FcMaxMinValue.fSetMaxHighCurrent;
            edtPowerASet.ValueMin = FcMaxMinValue.fSetMinHighCurrent;
            edtPowerASet.Value = FcMaxMinValue.fSetHighCurrent;
        }

        /// <summary>
        /// Current priority: sends FUNC CURR and refills edtPowerASet with the cached
        /// current-setpoint range and value.
        /// </summary>
        private void rdbPowerConfigCC_Click(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "FUNC CURR");
            edtPowerASet.ValueMax = FcMaxMinValue.fSetPowerMaxCurrent;
            edtPowerASet.ValueMin = FcMaxMinValue.fSetPowerMinCurrent;
            edtPowerASet.Value = FcMaxMinValue.fSetPowerCurrent;
        }

        /// <summary>
        /// Switches the device between its source and load functions from the title-bar switch. The
        /// old polling thread is stopped before SYST:FUNC is sent and the new one is started
        /// afterwards, so no poll queries the device across the change. The panels' cached settings
        /// come from InitDevice; nothing is re-read here.
        /// </summary>
        private void switchPowerOrLoad_ValueChanged(object sender, EventArgs e)
        {
            // Returns while FbFirst is set. This covers InitDevice setting Value from the device's
            // reported function.
            if (FbFirst)
            {
                return;
            }
            if (this.switchPowerOrLoad.Value)
            {
                CloseLoadDataThread();
                IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC SOUR");
                this.panPower.Visible = true;
                this.panLoad.Visible = false;
                this.StartPowerDataThread();
                panPower.Refresh();
            }
            else
            {
                ClosePowerDataThread();
                IteVirtualLayerClass.IteDC_WriteCmd(this.FDeviceBaseInformation.iHardwareAddr, this.FsChannelCommand + "SYST:FUNC Load");
                this.panPower.Visible = false;
                this.panLoad.Visible = true;
                this.StartLoadDataThread();
                this.panLoad.Refresh();
            }
        }

        /// <summary>
        /// Delegate types for the Invoke calls that carry a polling thread's results to the UI
        /// thread.
        /// </summary>
        private delegate void UpdateCommnuicationError();

        /// <summary>
        /// bPower selects which panel updateMeterValue refreshes.
        /// </summary>
        private delegate void UpdateMeterValue(bool bPower);
    }
}
