/*
 * Keeps a configuration object and a device in step with the dialog's controls. The constructor
 * copies the config's values and limits into the controls while FbFirstRun is set, so the change
 * handlers that loading may fire do nothing. After that, each user change stores the new value in
 * FcConfig and sends one text command to the device at FiHardwareAddr. Every send runs between
 * GlobalVariable.LockSession.WaitOne() and a Set() in a finally block, so each command is sent
 * while holding the same shared handle as other code that uses it. FbParallel picks the PARA or
 * THRE argument in the current and timing commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PV7600
{
    public partial class frmConfig : Form
    {
        /// <summary>
        /// Settings object being edited; every handler writes its new value into it, whether or not
        /// the device command succeeds.
        /// </summary>
        private CConfigParamter FcConfig;
        /// <summary>
        /// True only while the constructor loads values; setting SelectedIndex, Checked or Value
        /// can raise the bound events, and this flag stops those loads from being sent back to the
        /// device.
        /// </summary>
        private bool FbFirstRun;
        private int FiHardwareAddr;
        /// <summary>
        /// Decimal separator produced by the current culture's ToString; handlers swap it for "."
        /// before sending, e.g. 2,5 becomes "2.5" when this is ",".
        /// </summary>
        private string FsDecimalPoint = ".";
        /// <summary>
        /// When true, commands use the PARA argument; otherwise they use THRE.
        /// </summary>
        private bool FbParallel;

        /// <summary>
        /// Replaces captions by key; a null list leaves the designer captions. A missing key throws
        /// KeyNotFoundException, which the empty catch swallows, so captions set before that key
        /// keep the new text and the rest keep the designer text. Combo box items are never
        /// translated.
        /// </summary>
        private void UpdateUILanguage(Dictionary<string, string> languageList)
        {
            try
            {
                if (languageList == null)
                    return;

                this.Text = languageList["Config"];
                grpTrigSource.Text = languageList["TrigSource"];
                grpExtCtrl.Text = languageList["ExtCtrl"];
                grpCurrentRms.Text = languageList["CurrentRms"];
                grpCurrentPeak.Text = languageList["CurrentPeak"];
                rdbExtCtrlOn.Text = languageList["On"];
                rdbExtCtrlOff.Text = languageList["Off"];

                btnOK.Text = languageList["OK"];
            }
            catch
            {
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the controls exist before config values are loaded
        /// into them.
        /// </summary>
        public frmConfig(int iHardwareAddr, CConfigParamter config, string sDecimalPoint, bool bParallel, bool bBalance, Dictionary<string, string> languageList)
        {
            InitializeComponent();

            FcConfig = config;
            FiHardwareAddr = iHardwareAddr;
            FsDecimalPoint = sDecimalPoint;
            FbParallel = bParallel;

            // Raised before any control is touched so that no handler sends a command during
            // loading.
            FbFirstRun = true;

            // Index must lie within the item list (0 to 3 here, 0 or 1 for the mode boxes), or the
            // setter throws ArgumentOutOfRangeException.
            cbxTrigSource.SelectedIndex = config.iTrigSource;
            if (config.bExtCtrl) rdbExtCtrlOn.Checked = true;
            else rdbExtCtrlOff.Checked = true;
            // Limits are set before the value, so the config's range is in place before its value
            // is applied.
            edtCurrentRms.ValueMax = config.fCurrentRmsMaxA;
            edtCurrentRms.ValueMin = config.fCurrentRmsMinA;
            edtCurrentRms.Value = config.fCurrentRmsA;
            cbxCurrentRms.SelectedIndex = config.iCurrentRmsMode;
            edtCurrentRmsTime.ValueMax = config.fCurrentRmsMaxTime;
            edtCurrentRmsTime.ValueMin = config.fCurrentRmsMinTime;
            edtCurrentRmsTime.Value = config.fCurrentRmsTime;
            edtCurrentPeak.ValueMax = config.fCurrentPeakMaxA;
            edtCurrentPeak.ValueMin = config.fCurrentPeakMinA;
            edtCurrentPeak.Value = config.fCurrentPeakA;
            cbxCurrentPeak.SelectedIndex = config.iCurrentPeakMode;
            edtCurrentPeakTime.ValueMax = config.fCurrentPeakMaxTime;
            edtCurrentPeakTime.ValueMin = config.fCurrentPeakMinTime;
            edtCurrentPeakTime.Value = config.fCurrentPeakTime;
            
            // From here on, each change made by the user goes to the device.
            FbFirstRun = false;

            // Captions are applied last; a failure while loading values above would leave the
            // dialog untranslated.
            UpdateUILanguage(languageList);
        }

        /// <summary>
        /// Stores the index first, then maps it in item order: 0 Key to KEY, 1 Software to SOFT, 2
        /// Bus to BUS, 3 External to EXT. Any other index, such as -1, is stored but sends no
        /// command.
        /// </summary>
        private void cbxTrigSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.iTrigSource = cbxTrigSource.SelectedIndex;
            try
            {
                // Waits on the shared handle before writing; the finally block signals it again
                // even if the write throws.
                GlobalVariable.LockSession.WaitOne();
                switch (FcConfig.iTrigSource)
                {
                    case 0:
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:TRIG:SOUR KEY");
                        break;
                    case 1:
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:TRIG:SOUR SOFT");
                        break;
                    case 2:
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:TRIG:SOUR BUS");
                        break;
                    case 3:
                        IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "SYST:TRIG:SOUR EXT");
                        break;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Stores the RMS current limit and sends it with the culture's separator turned into ".";
        /// e.g. 12,5 with FsDecimalPoint "," and FbParallel false sends "PROT:RMS:CURR THRE,12.5".
        /// </summary>
        private void edtCurrentRms_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.fCurrentRmsA = edtCurrentRms.Value;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                string sTmp = FcConfig.fCurrentRmsA.ToString();
                sTmp = sTmp.Replace(FsDecimalPoint, ".");
                if (FbParallel)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:CURR PARA," + sTmp);
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:CURR THRE," + sTmp);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Mode index 0 (Imme) sends IMME and 1 (Time) sends TIME; any other index is stored but
        /// sends nothing.
        /// </summary>
        private void cbxCurrentRms_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.iCurrentRmsMode = cbxCurrentRms.SelectedIndex;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                switch (FcConfig.iCurrentRmsMode)
                {
                    case 0:
                        if (FbParallel)
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:CTR PARA,IMME");
                        }
                        else
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:CTR THRE,IMME");
                        }
                        break;
                    case 1:
                        if (FbParallel)
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:CTR PARA,TIME ");
                        }
                        else
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:CTR THRE,TIME ");
                        }
                        break;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Same pattern as the RMS current handler, sending the RMS time value with PROT:RMS:TIME.
        /// </summary>
        private void edtCurrentRmsTime_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.fCurrentRmsTime = edtCurrentRmsTime.Value;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                string sTmp = FcConfig.fCurrentRmsTime.ToString();
                sTmp = sTmp.Replace(FsDecimalPoint, ".");
                if (FbParallel)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:TIME PARA," + sTmp);
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:RMS:TIME THRE," + sTmp);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Peak counterpart of the RMS current handler: same separator swap and PARA/THRE choice,
        /// using PROT:PEAK:CURR.
        /// </summary>
        private void edtCurrentPeak_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.fCurrentPeakA = edtCurrentPeak.Value;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                string sTmp = FcConfig.fCurrentPeakA.ToString();
                sTmp = sTmp.Replace(FsDecimalPoint, ".");
                if (FbParallel)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:CURR PARA," + sTmp);
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:CURR THRE," + sTmp);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Peak counterpart of the RMS mode handler: index 0 sends IMME, 1 sends TIME, and other
        /// values send nothing.
        /// </summary>
        private void cbxCurrentPeak_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.iCurrentPeakMode = cbxCurrentPeak.SelectedIndex;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                switch (FcConfig.iCurrentPeakMode)
                {
                    case 0:
                        if (FbParallel)
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:CTR PARA,IMME");
                        }
                        else
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:CTR THRE,IMME");
                        }
                        break;
                    case 1:
                        if (FbParallel)
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:CTR PARA,TIME ");
                        }
                        else
                        {
                            IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:CTR THRE,TIME ");
                        }
                        break;
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Sends the peak time value with PROT:PEAK:TIME after the same separator swap as the other
        /// value handlers.
        /// </summary>
        private void edtCurrentPeakTime_OnChange(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            FcConfig.fCurrentPeakTime = edtCurrentPeakTime.Value;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                string sTmp = FcConfig.fCurrentPeakTime.ToString();
                sTmp = sTmp.Replace(FsDecimalPoint, ".");
                if (FbParallel)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:TIME PARA," + sTmp);
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "PROT:PEAK:TIME THRE," + sTmp);
                }
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Bound to Click rather than CheckedChanged, so setting Checked in the constructor does
        /// not send a command here.
        /// </summary>
        private void rdbExtCtrlOn_Click(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                // Unlike the other handlers, the command goes out before the config is updated; if
                // the write throws, bExtCtrl keeps its old value while the radio button shows On.
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "EXTS:FUNC A,ON");
                FcConfig.bExtCtrl = true;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }

        /// <summary>
        /// Mirror of the On handler; bExtCtrl becomes false only after the OFF command returns
        /// without throwing.
        /// </summary>
        private void rdbExtCtrlOff_Click(object sender, EventArgs e)
        {
            if (FbFirstRun) return;
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "EXTS:FUNC A,OFF");
                FcConfig.bExtCtrl = false;
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
    }
}
