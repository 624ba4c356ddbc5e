/*
 * Reads the instrument's harmonic-analysis and surge-trap settings through the hardware layer and
 * copies them into the form's radio buttons, numeric editors and combo box. It also switches the
 * main panel's controls on or off as a group. Every query follows one pattern: clear a 255-byte
 * buffer, send the query to FiHardwareAddr with IteDC_ReadCmd, decode the reply and map it to a
 * control. When the call does not return 1, IsQueryCommandOK is called and the control keeps its
 * old state. ReadHarmonicParamter writes a default back to the device when it does not recognise a
 * reply, and stores the phase and type indices in GlobalVariable.
 */
#region namesapce
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using AxisDigitalLibrary;
using AxisAnalogLibrary;
using CustomControl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ZedGraph;
using System.Windows.Forms.DataVisualization.Charting;
#endregion

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        #region Private functions

        /// <summary>
        /// Reads the phase, the THD formula, the harmonic type and, only while grpHarmonicOrder is
        /// enabled, the order. Each read is independent, so one failed query does not stop the ones
        /// after it.
        /// </summary>
        private void ReadHarmonicParamter()
        {
            string strCommand = "";
            // One buffer is reused for every query. It is cleared before each read because
            // Trim('\0') only strips zero bytes at the ends. Bytes left over from a longer earlier
            // reply would otherwise stay glued to a shorter new one.
            byte[] buffer = new byte[255];

            // PHASE
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "HARM:PHAS?", buffer) == 1)
            {
                // All 255 bytes are decoded and the zero padding trimmed. The text is lowercased
                // so that "A" and "a" both match the comparisons below.
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0').ToLower();
                if (strCommand.Equals("a"))
                    rdbHarmonicAPhase.Checked = true;
                else if (strCommand.Equals("b"))
                    rdbHarmonicBPhase.Checked = true;
                else if (strCommand.Equals("c"))
                    rdbHarmonicCPhase.Checked = true;
                else
                {                   
                    // Any other reply, including an empty one, sets phase A on the device and
                    // checks phase A here, so the device and the UI agree. The result of the write
                    // is not checked.
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:PHAS A");
                    rdbHarmonicAPhase.Checked = true;
                }
            }
            else
                IsQueryCommandOK();
            // Taken from the radio buttons rather than the reply, so after a failed query it
            // reflects whatever the UI already showed. A=0, B=1, C=2; for example, a reply of "c"
            // gives 2.
            GlobalVariable.g_iHarmonicPhase = rdbHarmonicBPhase.Checked ? 1 : rdbHarmonicCPhase.Checked ? 2 : 0;

            //Formal
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "HARM:FORM? A", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0').ToLower();
                // Only "r" selects the r formula. Every other reply, including an empty one, falls
                // to f, and unlike phase and type nothing is written back to the device.
                if (strCommand.Equals("r"))
                {
                    rdbHarmonicSetupTHDFormalr.Checked = true;
                    // Passes the list title that matches the formula just selected, so the
                    // harmonic list heading and the radio button change together.
                    SetHarmonicListTitle("%r");
                }
                else
                {
                    rdbHarmonicSetupTHDFormalf.Checked = true;
                    SetHarmonicListTitle("%f");
                }
            }
            else
                IsQueryCommandOK();

            // Type
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "HARM:SELE? A", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0').ToLower();
                // Lowercased like the phase reply, so either case of the letter matches.
                if (strCommand.Equals("u"))
                    rdbHarmonicTypeU.Checked = true;
                else if (strCommand.Equals("i"))
                    rdbHarmonicTypeI.Checked = true;
                else
                {   
                    // An unrecognised type reply writes U back to the device and checks U in the
                    // UI, the same default pattern as the phase.
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "HARM:SELE A,U");
                    rdbHarmonicTypeU.Checked = true;
                }
            }
            else
                IsQueryCommandOK();
            GlobalVariable.g_iHarmonicType = rdbHarmonicTypeI.Checked ? 1 : 0;

            if (grpHarmonicOrder.Enabled)
            {
                // Order
                Array.Clear(buffer, 0, buffer.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "VECT:ORDE?", buffer) == 1)
                {
                    strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0').ToLower();
                    // The reply is used directly as the combo index; for example, a reply of "3"
                    // selects the fourth item. Convert.ToInt32 throws FormatException on
                    // non-numeric text. SelectedIndex throws ArgumentOutOfRangeException for a
                    // number outside the item range.
                    cbxHarmonicIndex.SelectedIndex = System.Convert.ToInt32(strCommand);
                }
                else
                    IsQueryCommandOK();
            }
        }

        /// <summary>
        /// Fills the RMS, frequency, period, width and percent editors with their maximum, minimum
        /// and current value in that order, then the start value. It then reads the enable state,
        /// which drives several panels, and the waveform choice.
        /// </summary>
        private void ReadSurgeTrap()
        {
            string strCommand = "";
            byte[] buffer = new byte[255];

            // Abs max 
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:RMS:MAX?", buffer) == 1)
            {

                // Numeric replies are not lowercased; only zero padding is removed before parsing.
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListRMS.ValueMax = System.Convert.ToDouble(strCommand);
            }
            else
                IsQueryCommandOK();

            // Abs min 
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:RMS:MIN?", buffer) == 1)
            {

                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListRMS.ValueMin = System.Convert.ToDouble(strCommand);

            }
            else
                IsQueryCommandOK();

            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:RMS?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListRMS.Value = System.Convert.ToDouble(strCommand);
            }
            else
                IsQueryCommandOK();

            // Abs max 
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:FREQ:MAX?", buffer) == 1)
            {

                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListFrequency.ValueMax = System.Convert.ToDouble(strCommand);

            }
            else
                IsQueryCommandOK();

            // Abs min 
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:FREQ:MIN?", buffer) == 1)
            {

                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListFrequency.ValueMin = System.Convert.ToDouble(strCommand);

            }
            else
                IsQueryCommandOK();


            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:FREQ?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListFrequency.Value = System.Convert.ToDouble(strCommand);
            }
            else
                IsQueryCommandOK();


            //Surge start phase
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:STAR?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);

                // The start value has no max or min query; only the current value is read.
                edtlListStart.Value = System.Convert.ToDouble(strCommand);
            }
            else
                IsQueryCommandOK();


            // Abs max
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERI:MAX?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListPeriod.ValueMax = System.Convert.ToDouble(strCommand);
            }
            else
                IsQueryCommandOK();

            // Abs min
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERI:MIN?", buffer) == 1)
            {

                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListPeriod.ValueMin = System.Convert.ToDouble(strCommand);

            }
            else
                IsQueryCommandOK();



            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERI?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListPeriod.Value = System.Convert.ToDouble(strCommand);
            }
            else
                IsQueryCommandOK();


            // Abs max
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID:MAX?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                // Width replies are multiplied by 1000 before being shown; for example, a reply of
                // "0.002" puts 2 in the editor. The max, min and value of this editor use the same
                // factor.
                edtListWidth.ValueMax = System.Convert.ToDouble(strCommand) * 1000;
            }
            else
                IsQueryCommandOK();

            // Abs min
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID:MIN?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListWidth.ValueMin = System.Convert.ToDouble(strCommand) * 1000;
            }
            else
                IsQueryCommandOK();


            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WID?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListWidth.Value = System.Convert.ToDouble(strCommand) * 1000;
            }
            else
                IsQueryCommandOK();

            // Abs max
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERC:MAX?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                // Percent replies are multiplied by 100; for example, "0.25" displays as 25. All
                // three percent reads use this factor.
                edtListPercent.ValueMax = System.Convert.ToDouble(strCommand) * 100;
            }
            else
                IsQueryCommandOK();

            // Abs min
            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERC:MIN?", buffer) == 1)
            {

                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListPercent.ValueMin = System.Convert.ToDouble(strCommand) * 100;

            }
            else
                IsQueryCommandOK();

            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:PERC?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                strCommand = strCommand.Replace(".", FsDecimalPoint);
                edtListPercent.Value = System.Convert.ToDouble(strCommand) * 100;
            }
            else
                IsQueryCommandOK();

            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:ENAB?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                // The reply is compared as the exact string "1" with no whitespace trimming or
                // case change. Any other text, including an empty reply, counts as disabled.
                rdbSurgeTrapEnable.Checked = strCommand == "1";
                rdbSurgeTrapDisable.Checked = !(strCommand == "1");
                btnSurgeTrapRun.Enabled = strCommand == "1";
                panelSurgeTrapParamter.Enabled = strCommand == "1";
                // The list control panel is enabled opposite to the surge trap, so only one of the
                // two can be edited at a time.
                panListControl.Enabled = !(strCommand == "1");
                // These three lines follow the radio button set two lines above, which already
                // holds the comparison result.
                switchSurgetrapTriger.Enabled = rdbSurgeTrapEnable.Checked;
                lblTrigCtrlOn.Enabled = rdbSurgeTrapEnable.Checked;
                lblTrigCtrlOff.Enabled = rdbSurgeTrapEnable.Checked;
            }
            else
                IsQueryCommandOK();

            Array.Clear(buffer, 0, buffer.Length);
            if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "SURG:WAV?", buffer) == 1)
            {
                strCommand = System.Text.Encoding.Default.GetString(buffer, 0, 255).Trim('\0');
                // "1" checks the THD option; any other reply checks sine.
                if (strCommand == "1")
                    rdbListThd.Checked = true;
                else
                    rdbListSine.Checked = true;
            }
            else
                IsQueryCommandOK();



        }

        /// <summary>
        /// Sets the output, relay, speed, range, peak hold, balance and waveform controls to b. The
        /// surge trigger controls get the opposite value, so the trigger can only be used while the
        /// main controls are locked.
        /// </summary>
        private void SetMainPanelEnabled(bool b)
        {
            switchOutputOnOff.Enabled = b;
            lblOutputOn.Enabled = b;
            lblOutputOff.Enabled = b;
            switchRelayOpenClose.Enabled = b;
            lblRelayOpen.Enabled = b;
            lblRelayClose.Enabled = b;


            switchSpeedHighLow.Enabled = b;
            lblSpeedHigh.Enabled = b;
            lblSpeedLow.Enabled = b;
            switchRangeAutoHigh.Enabled = b;

            switchPeakHold.Enabled = b;
            lblPeakHoldOn.Enabled = b;
            lblPeakHoldOff.Enabled = b;




            // Inverted on purpose, matching the enable logic in ReadSurgeTrap, which turns the
            // trigger controls on only when the surge trap is enabled.
            switchSurgetrapTriger.Enabled = !b;
            lblTrigCtrlOn.Enabled = !b;
            lblTrigCtrlOff.Enabled = !b;

            switchBalance.Enabled = b;
            lblBalance.Enabled = b;
            lblUnBalance.Enabled = b;



            cbxOutputWave.Enabled = b;

            // The output mode combo is changed only while switchParallelOr3Phase is true.
            // Otherwise it keeps its current enabled state whatever b is.
            if (switchParallelOr3Phase.Value)
                cbxOutputMode.Enabled = b;
        }
        #endregion
    }
}
