/*
 * Shows one output channel of a DC supply and controls it by sending text commands through
 * IteVirtualLayerClass. The constructor sets localized captions, starts the one-second poll timer
 * and sets up the plot. It takes the channel from the alias, puts the device in remote mode, then
 * runs InitDevice and a first ReadData. Each tick runs ReadData, which refreshes the output
 * switch, the measured voltage and current (also added to the plot), the setpoints and the status
 * LEDs. User edits send commands back; FbFirst stops an update made by the polling code from being
 * sent to the device again.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IT9000InterfaceDll;
using System.Threading;

namespace MulDevice
{
    public partial class PV3100 : UserControl
    {
        /// <summary>
        /// Holds the device handle used by every read and write; when iHardwareAddr is 0, ReadData,
        /// InitDevice and the change handlers return without sending anything.
        /// </summary>
        private CMulDeviceBaseInformation FDeviceBaseInformation;
        private String FsChannelCommand = "CHAN 1;:";
        private MulDeviceForm FMainWindow;
        /// <summary>
        /// Set to true only while this code writes a control value itself; the switch and setpoint
        /// handlers return early while it is true, so a polled value is not sent back to the
        /// device.
        /// </summary>
        private Boolean FbFirst;
        /// <summary>
        /// Channel number given out by GetSaveData; it stays 1 unless the alias supplies one.
        /// </summary>
        private Int32 FiChannelNumber = 1; 

        /// <summary>
        /// Sends seven queries in a fixed order, each into a cleared buffer, and updates a control
        /// only when IteDC_ReadCmd returns 1. There is no catch here, so a reply that fails to
        /// convert ends the method and skips the remaining queries; both callers catch it.
        /// </summary>
        private void ReadData()
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }

            Byte[] RecBuf = new Byte[255];

            // Each reply is decoded over the whole buffer and trimmed only of NULs, so clearing
            // stops bytes left from a longer earlier reply from being added to the text.
            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sOutOn;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP?", RecBuf) == 1)
            {
                // Upper-casing after the trims means "on", "ON" and "1" all count as output on.
                sOutOn = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0').Trim().ToUpper();
                FbFirst = true;
                if ((sOutOn == "1") || (sOutOn == "ON"))
                {
                    this.switchOutputOnOff.Active = true;
                }
                else
                {
                    this.switchOutputOnOff.Active = false;
                }
                FbFirst = false;
            }

            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sMeasureV;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "FETC:VOLT?", RecBuf) == 1)
            {
                sMeasureV = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0').Trim();
                sMeasureV = sMeasureV.Replace(".", PublicClass.DecimalPoint);
                this.edtMeasureV.Value = Convert.ToDouble(sMeasureV);
                // Voltage and current share Y axis 0, whose Min is 0. This code only ever widens
                // the span: a reading of 12.3 against a span of 1 sets the span to 12.3, and a
                // later 5.0 leaves it there.
                if (this.edtMeasureV.Value > this.pltVA.get_YAxis(0).Span)
                {
                    this.pltVA.get_YAxis(0).Span = this.edtMeasureV.Value;
                }
                
                // Voltage goes to plot channel 0 and current to channel 1, each against elapsed
                // time.
                this.pltVA.get_Channel(0).AddYElapsedTime(this.edtMeasureV.Value);
            }

            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sMeasureA;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "FETC:CURR?", RecBuf) == 1)
            {
                sMeasureA = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0').Trim();
                sMeasureA = sMeasureA.Replace(".", PublicClass.DecimalPoint);
                this.edtMeasureA.Value = Convert.ToDouble(sMeasureA);
                if (this.edtMeasureA.Value > this.pltVA.get_YAxis(0).Span)
                {
                    this.pltVA.get_YAxis(0).Span = this.edtMeasureA.Value;
                }
                this.pltVA.get_Channel(1).AddYElapsedTime(this.edtMeasureA.Value);
            }

            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sSetV;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT?", RecBuf) == 1)
            {
                sSetV = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                sSetV = sSetV.Replace(".", PublicClass.DecimalPoint);
                Double dTemp = Convert.ToDouble(sSetV);
                // The control is written only when the device reports a different value, so a
                // value the user typed is not overwritten on every tick. FbFirst is set around the
                // write so edtVSet_OnChange does not send VOLT back.
                if (dTemp != this.edtVSet.Value)
                {
                    FbFirst = true;
                    this.edtVSet.Value = dTemp;
                    FbFirst = false; 
                }
            }

            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sSetA;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR?", RecBuf) == 1)
            {
                sSetA = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                sSetA = sSetA.Replace(".", PublicClass.DecimalPoint);
                Double dTemp = Convert.ToDouble(sSetA);
                // Same guard as the voltage setpoint, so edtASet_OnChange does not send CURR back.
                if (dTemp != this.edtASet.Value)
                {
                    FbFirst = true;
                    this.edtASet.Value = dTemp;
                    FbFirst = false; 
                }
            }

            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sEvent;
            UInt16 iEvent;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "STAT:QUES:COND?", RecBuf) == 1)
            {
                sEvent = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                iEvent = Convert.ToUInt16(sEvent);
                // Tests bits 0 to 5 together, the same as (iEvent & 0x3F) != 0; a reply of "4"
                // turns ledPS on, while "64" (only bit 6) turns it off.
                if (((iEvent&1) == 1) || ((iEvent & 2) == 2) || ((iEvent & 4) == 4) || ((iEvent & 8) == 8) || ((iEvent & 0x10) == 0x10) || ((iEvent & 0x20) == 0x20))
                {
                    this.ledPS.Active = true; 
                }
                else
                {
                    this.ledPS.Active = false; 
                }
            }

            Array.Clear(RecBuf, 0, RecBuf.Length);
            String sOperEvent;
            UInt16 iOperEvent;
            if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "STAT:OPER:COND?", RecBuf) == 1)
            {
                sOperEvent = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                iOperEvent = Convert.ToUInt16(sOperEvent);
                // Bit 0x10 drives the CV LED and bit 0x20 drives the CC LED, one at a time, so a
                // reply of "48" lights both.
                this.ledCV.Active = ((iOperEvent & 0x10) == 0x10);
                this.ledCC.Active = ((iOperEvent & 0x20) == 0x20);
            }
        }

        /// <summary>
        /// Reads the starting state once: output on or off, then for voltage and for current the
        /// maximum and minimum before the setpoint, so each control has the device's range before
        /// its value is set. The empty catch means a failed conversion leaves every later control
        /// unchanged.
        /// </summary>
        private void InitDevice()
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }

            try
            {
                Byte[] RecBuf = new Byte[255];

                // SYST:REM is also sent by the constructor just before this call.
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand +"SYST:REM");
                
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sOutOn;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP?", RecBuf) == 1)
                {
                    // Unlike ReadData, this does not set FbFirst around the switch update.
                    sOutOn = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0').Trim().ToUpper();
                    if ((sOutOn == "1") || (sOutOn == "ON"))
                    {
                        this.switchOutputOnOff.Active = true;
                    }
                    else
                    {
                        this.switchOutputOnOff.Active = false;
                    }
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sVoltageMax;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT? MAX", RecBuf) == 1)
                {
                    sVoltageMax = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sVoltageMax = sVoltageMax.Replace(".", PublicClass.DecimalPoint);
                    this.edtVSet.ValueMax = Convert.ToDouble(sVoltageMax);
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sVoltageMin;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT? MIN", RecBuf) == 1)
                {
                    sVoltageMin = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sVoltageMin = sVoltageMin.Replace(".", PublicClass.DecimalPoint);
                    this.edtVSet.ValueMin = Convert.ToDouble(sVoltageMin);
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sVoltageMeasure;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT?", RecBuf) == 1)
                {
                    sVoltageMeasure = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sVoltageMeasure = sVoltageMeasure.Replace(".", PublicClass.DecimalPoint);
                    this.edtVSet.Value = Convert.ToDouble(sVoltageMeasure);

                }

                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sCurrentMax;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MAX", RecBuf) == 1)
                {
                    sCurrentMax = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sCurrentMax = sCurrentMax.Replace(".", PublicClass.DecimalPoint);
                    this.edtASet.ValueMax = Convert.ToDouble(sCurrentMax);
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sCurrentMin;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MIN", RecBuf) == 1)
                {
                    sCurrentMin = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sCurrentMin = sCurrentMin.Replace(".", PublicClass.DecimalPoint);
                    this.edtASet.ValueMin = Convert.ToDouble(sCurrentMin);
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sCurrentMeasure;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR?", RecBuf) == 1)
                {
                    sCurrentMeasure = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sCurrentMeasure = sCurrentMeasure.Replace(".", PublicClass.DecimalPoint);
                    this.edtASet.Value = Convert.ToDouble(sCurrentMeasure);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Requires md to be non-null for the alias split. Any exception (a caption lookup, a
        /// channel number that is not a number, or device I/O) is swallowed, and every step after
        /// it is skipped, including starting the timer if the throw comes first.
        /// </summary>
        public PV3100(CMulDeviceBaseInformation md,MulDeviceForm fm)
        {
            InitializeComponent();

            try
            {
                FDeviceBaseInformation = md;
                FMainWindow = fm;

                this.lblOn.Text = PublicClass.LanguageList["On"];
                this.lblOff.Text = PublicClass.LanguageList["Off"];
                this.btnClose.Tooltip = PublicClass.LanguageList["Close"];
                this.btnMore.Tooltip = PublicClass.LanguageList["Expand"];
                this.popResume.Text = PublicClass.LanguageList["Resume"];
                this.popZoomOut.Text = PublicClass.LanguageList["ZoomOut"];
                this.popZoomIn.Text = PublicClass.LanguageList["ZoomIn"];
                this.popPartialZoom.Text = PublicClass.LanguageList["PartialZoom"];
                
                // The timer is started before the channel prefix is set. A WinForms timer raises
                // Tick on this UI thread, so no tick can run before the constructor returns.
                this.timerReadData.Enabled = true;


                // Sets a starting Y range of 0 to 1, which ReadData widens. Only channel 0 gets
                // the 10000-point ring buffer and the elapsed-time reset.
                this.pltVA.get_YAxis(0).Min = 0;
                this.pltVA.get_YAxis(0).Span = 1;
                this.pltVA.get_Channel(0).ResetElapsedStartTime();
                this.pltVA.get_Channel(0).RingBufferSize = 10000;
                
                // Only an alias with exactly one '@' sets the channel: "PSU@3" splits into
                // ["PSU","3"], giving "CHAN 3;:" and channel 3. With no '@' or with two, channel 1
                // is kept. "PSU@x" changes the prefix and then fails in Convert.ToInt32, so the
                // catch skips device setup.
                string[] ss = md.DeviceAliasName.Split('@');

                if (ss.Length == 2)
                {
                    FsChannelCommand = "CHAN " + ss[1] + ";:";
                    FiChannelNumber = Convert.ToInt32(ss[1]);
                }
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "SYST:REM");
                InitDevice();
                ReadData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the values last shown by the displays, not a new reading from the device.
        /// </summary>
        public CMeasureData GetSaveData()
        {
            CMeasureData mt = new CMeasureData();
         
            mt.fVoltage = this.edtMeasureV.Value;
            mt.fCurrent = this.edtMeasureA.Value;
            mt.iChannelNumber = FiChannelNumber ;

            return mt;
        }
        /// <summary>
        /// Only stops polling; it does not release the device or the control.
        /// </summary>
        public void CloseForm()
        {
            this.timerReadData.Enabled = false;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Polling stops before the main window removes the device, so no tick runs against a
            // device already removed.
            CloseForm();
            try
            {
                if ((FDeviceBaseInformation == null) || (FMainWindow == null))
                {
                    return ;
                }
                FMainWindow.DeleteDevice(FDeviceBaseInformation);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends "OUTP 1" or "OUTP 0" to match the switch, but only for a change made by the user;
        /// changes made by ReadData while FbFirst is true send nothing.
        /// </summary>
        private void switchOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }

            if (FbFirst)
            {
                return;
            }

            try
            {
                if (this.switchOutputOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand +"OUTP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP 0");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After sending the new voltage, reads the current maximum, minimum and setpoint again so
        /// the current control reflects the device after the change.
        /// </summary>
        private void edtVSet_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }

            if (FbFirst)
            {
                return;
            }

            try
            {
                // ToString uses the current culture, so the local separator is changed back to
                // '.'; for example "3,3" is sent as "VOLT 3.3".
                string s = this.edtVSet.Value.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand +"VOLT " + s);

                Byte[] RecBuf = new Byte[255];
                // Waits 100 ms on the UI thread between the write and the follow-up queries.
                Thread.Sleep(100);
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sCurrentMax;
                // The same min/max/setpoint sequence as InitDevice, limits first, so the range is
                // set before the value.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MAX", RecBuf) == 1)
                {
                    sCurrentMax = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sCurrentMax = sCurrentMax.Replace(".", PublicClass.DecimalPoint);
                    this.edtASet.ValueMax = Convert.ToDouble(sCurrentMax);
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                String sCurrentMin;
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MIN", RecBuf) == 1)
                {
                    sCurrentMin = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sCurrentMin = sCurrentMin.Replace(".", PublicClass.DecimalPoint);
                    this.edtASet.ValueMin = Convert.ToDouble(sCurrentMin);
                }
                Array.Clear(RecBuf, 0, RecBuf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR?", RecBuf) == 1)
                {
                    sCurrentMax = System.Text.Encoding.Default.GetString(RecBuf, 0, RecBuf.Length).Trim('\0');
                    sCurrentMax = sCurrentMax.Replace(".", PublicClass.DecimalPoint);
                    this.edtASet.Value = Convert.ToDouble(sCurrentMax);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the new current setpoint in the device's decimal format; unlike the voltage
        /// handler it does not read anything back.
        /// </summary>
        private void edtASet_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }

            if (FbFirst)
            {
                return;
            }

            try
            {
                string s = this.edtASet.Value.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand +"CURR " + s);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs once per timer interval (1000 ms as set up in the designer).
        /// </summary>
        private void timerReadData_Tick(object sender, EventArgs e)
        {
            // A reply that fails to parse ends this poll only; the next tick polls again.
            try
            {
                ReadData();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The Tag holds the state as "0" (collapsed) or "1" (expanded). Height 55 shows only the
        /// top row, matching the designer size; height 200 also shows the plot below it. Any other
        /// Tag value is treated as expanded and collapses the control.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnMore.Tag.ToString() == "0")
                {
                    btnMore.Tag = "1";
                    btnMore.Image = Properties.Resources.contract;
                    this.Height = 200;
                    btnMore.Tooltip = PublicClass .LanguageList ["Contract"];
                }
                else
                {
                    btnMore.Tag = "0";
                    btnMore.Image = Properties.Resources.expand;
                    this.Height = 55;
                    btnMore.Tooltip = PublicClass.LanguageList["Expand"];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the plot 5 px in from both sides as the control width changes.
        /// </summary>
        private void PV3100_Resize(object sender, EventArgs e)
        {
            pltVA.Width = this.Width - 10;
            pltVA.Left = 5; 
        }

        private void popZoomOut_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickZoomOut();
        }

        private void popResume_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickResume();
        }

        private void popZoomIn_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickZoomIn();
        }

        private void popPartialZoom_Click(object sender, EventArgs e)
        {
            // The menu tick and the plot's zoom-box tool change together with each click.
            popPartialZoom.Checked = !popPartialZoom.Checked;
            pltVA.get_ToolBar(0).DoButtonClickZoomBox();
        }

        private void pltVA_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
        {
            try
            {
                // Button value 2 opens the context menu at the click point; other buttons are left
                // to the plot.
                if (e.button == 2)
                {
                    popVoltageMenu.Show(pltVA, e.x, e.y);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
    }
}
