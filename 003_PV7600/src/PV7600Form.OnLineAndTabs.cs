using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CustomControl;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        // Meter quantities in FETC? ALL order; updateMeterValue routes a cell by "<phase>-<name>".
        private static readonly string[] FsMeterNames = { "U", "F", "I", "P", "Ip+", "Ip-", "CF", "PF", "Ipeak", "VA", "Var", "Ptot", "Udc", "Idc", "Up+", "Up-" };
        private static readonly string[] FsMeterUnits = { "V", "Hz", "A", "W", "A", "A", "", "", "A", "VA", "Var", "W", "V", "A", "V", "V" };

        #region Init
        private void InitVar()
        {
            FScopeBaseParamter = new CScopeBaseParamter();
            FcMaxMinValue = new CMaxMinValue();
            FcConfigParamter = new CConfigParamter();
            FVectorData = new VectorData();
            FobjVectorObject = new VectorObject();
            FlAPhaseMeterCellList = new List<ctlMeterCell>();
            FlBPhaseMeterCellList = new List<ctlMeterCell>();
            FlCPhaseMeterCellList = new List<ctlMeterCell>();
            FlAllPhaseMeterCellList = new List<ctlMeterCell>();

            // Replies are parsed in the current culture after '.' is replaced by its separator.
            FsDecimalPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            StringBuilder sbList = new StringBuilder(255);
            if (GetLocaleInfo(2048, 0x0C, sbList, 255) > 0)      //list separator of the CSV files
            {
                FsCSV = sbList[0];
            }
        }

        private void InitForm()
        {
            // Meter tab: 16 cells for each phase, B and C hidden in parallel mode (SetParallelForm).
            string[] sPhases = { "A", "B", "C" };
            Color[] cPhaseColors = { Color.Yellow, Color.Lime, Color.Red };
            List<ctlMeterCell>[] lPhaseLists = { FlAPhaseMeterCellList, FlBPhaseMeterCellList, FlCPhaseMeterCellList };
            for (int p = 0; p < 3; p++)
            {
                for (int i = 0; i < FsMeterNames.Length; i++)
                {
                    ctlMeterCell pCell = new ctlMeterCell();
                    pCell.Caption = sPhases[p] + "-" + FsMeterNames[i];
                    pCell.CellBackColor = cPhaseColors[p];
                    pCell.CurrentValue = 0;
                    pCell.Name = "ctlMeter" + sPhases[p] + i;
                    pCell.Price = 3;
                    pCell.Units = FsMeterUnits[i];
                    superTabControlPanelMeter.Controls.Add(pCell);
                    lPhaseLists[p].Add(pCell);
                    FlAllPhaseMeterCellList.Add(pCell);
                }
            }
            ResizeMeterCellLocation();

            // Harmonic tab: orders 0..50 (updateHarmonicsListValue fills rows 0..50); the vector
            // order box holds the same orders, its index being the order.
            for (int i = 0; i <= 50; i++)
            {
                grdHarmonics.Rows.Add(i.ToString(), 0D, 0D, 0D, 0D, 0D, 0D);
                cbxHarmonicIndex.Items.Add(i.ToString());
            }

            InitScope();
            SetParallelForm(switchParallelOr3Phase.Value);
            SetOnLineMode(false);
        }

        /// <summary>
        /// Eight cells a row, two rows a phase: A on top, then B and C.
        /// </summary>
        private void ResizeMeterCellLocation()
        {
            if (FlAllPhaseMeterCellList == null)
            {
                return;
            }
            int iWidth = Math.Max(100, (this.ClientSize.Width - 16) / 8 - 6);
            int iHeight = 40;
            for (int i = 0; i < FlAllPhaseMeterCellList.Count; i++)
            {
                FlAllPhaseMeterCellList[i].SetBounds(8 + (i % 8) * (iWidth + 6), 8 + (i / 8) * (iHeight + 6) + (i / 16) * 10, iWidth, iHeight);
            }
        }
        #endregion

        #region OnLine / OffLine
        /// <summary>
        /// btnOffLine.Enabled is the "online" flag (CloseForm, Display*Form).
        /// </summary>
        private void SetOnLineMode(bool bOnLine)
        {
            btnOnLine.Enabled = !bOnLine;
            btnOffLine.Enabled = bOnLine;
            btnClearProtect.Enabled = false;
            btnConfig.Enabled = bOnLine;
            btnSetup.Enabled = bOnLine;
            switchParallelOr3Phase.Enabled = bOnLine;
            panMainPanel.Enabled = bOnLine;
            superTabControlPanelWave.Enabled = bOnLine;
            superTabControlPanelBar.Enabled = bOnLine;
            tabListForm.Enabled = bOnLine;
            superTabControlPanel1.Enabled = bOnLine;
            superTabControlPanel2.Enabled = bOnLine;
            superTabControlPanel3.Enabled = bOnLine;
        }

        /// <summary>
        /// Stops every reader thread and clears it, so that going online again restarts polling.
        /// </summary>
        private void UnLinkDevice()
        {
            if (FReadMeterDataThread != null)
            {
                FReadMeterDataThread.Abort();
                FReadMeterDataThread = null;
            }
            CloseScopeDataThread();
            CloseHarmonicsDataThread();
            if (FListRunThread != null)
            {
                StopListRun();
            }
            SetOnLineMode(false);
        }

        /// <summary>
        /// Called by the meter thread, through Invoke, when it gives up after repeated failures.
        /// </summary>
        private void updateCommnuicationError()
        {
            MessageBox.Show(FlanguageList["CommunicationError"]);
            // the meter thread ends once this returns
            FReadMeterDataThread = null;
            UnLinkDevice();
        }

        private Dictionary<string, string> ReadUILanguage(string sXmlName, string sLanguage)
        {
            if (!File.Exists(sXmlName))
                return null;

            Dictionary<string, string> LanguageList = new Dictionary<string, string>();
            try
            {
                XDocument xd = XDocument.Load(sXmlName);
                XElement FormList = xd.Element("Root");
                XElement obj = FormList.Element("PV7600Form");
                foreach (XElement language in obj.Descendants("Language"))
                {
                    if (language.Attribute("Name").Value == sLanguage)
                    {
                        foreach (XElement label in language.Descendants("Label"))
                        {
                            LanguageList.Add(label.Attribute("Name").Value, label.Attribute("Title").Value);
                        }
                        return LanguageList;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region Tabs
        // Each tab sets the instrument's source and measure mode (read back by GetMachineInitStatus
        // with SYST:SOUR:MODE? / SYST:MEAS:MODE?) and runs only the reader thread it shows.
        private void DisplayMeterForm()
        {
            CloseScopeDataThread();
            CloseHarmonicsDataThread();
            SetSourceMode(0, "SETU");
            WriteModeCommand("SYST:MEAS:MODE METER");
            ResizeMeterCellLocation();
        }

        private void DisplayScopeForm()
        {
            CloseHarmonicsDataThread();
            SetSourceMode(0, "SETU");
            WriteModeCommand("SYST:MEAS:MODE SCOPE");
            if (btnOffLine.Enabled && FReadScopeDataThread == null)
            {
                FReadScopeDataThread = new Thread(new ThreadStart(ReadScopeDataThread));
                FReadScopeDataThread.IsBackground = true;
                FReadScopeDataThread.Start();
            }
        }

        private void DisplayHarmonicForm()
        {
            CloseScopeDataThread();
            SetSourceMode(0, "SETU");
            WriteModeCommand("SYST:MEAS:MODE HARMONIC");
            if (btnOffLine.Enabled && FReadHarmonicsDataThread == null)
            {
                FReadHarmonicsDataThread = new Thread(new ThreadStart(ReadHarmonicsDataThread));
                FReadHarmonicsDataThread.IsBackground = true;
                FReadHarmonicsDataThread.Start();
            }
        }

        // List and surge/trap share the source type 1; the main output panel is locked there.
        private void DisplayListForm()
        {
            CloseScopeDataThread();
            CloseHarmonicsDataThread();
            SetSourceMode(1, "LIST");
            SetMainPanelEnabled(false);
        }

        private void DisplayStepForm()
        {
            CloseScopeDataThread();
            CloseHarmonicsDataThread();
            SetSourceMode(2, "STEP");
            SetMainPanelEnabled(false);
        }

        // Enters the THD wave section; tabControlMain_SelectedTabChanged leaves it with "NORM:THD:SEC A,0".
        private void DisplayTHDWaveForm()
        {
            CloseScopeDataThread();
            CloseHarmonicsDataThread();
            SetSourceMode(0, "SETU");
            if (btnOffLine.Enabled)
            {
                FbEnterThdWave = true;
                WriteModeCommand("NORM:THD:SEC A,1");
            }
        }

        private void DisplaySelfDefineWaveForm()
        {
            CloseScopeDataThread();
            CloseHarmonicsDataThread();
            SetSourceMode(0, "SETU");
        }

        /// <summary>
        /// FiSourceType: 0 setup, 1 list/surge, 2 step. While GetMachineInitStatus reads the
        /// instrument (FbFirstRun) the instrument's own mode is kept.
        /// </summary>
        private void SetSourceMode(int iSourceType, string sMode)
        {
            if (btnOffLine.Enabled && !FbFirstRun && FiSourceType != iSourceType)
            {
                WriteModeCommand("SYST:SOUR:MODE " + sMode);
                FiSourceType = iSourceType;
            }
        }

        private void WriteModeCommand(string sCommand)
        {
            if (!btnOffLine.Enabled)
            {
                return;
            }
            try
            {
                GlobalVariable.LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, sCommand);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion
    }
}
