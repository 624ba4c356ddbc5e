/*
 * Builds the main instrument form and starts live reading. The constructor shows a splash window
 * while the designer controls are created and turns on double-buffered painting. It stores the
 * hardware address, measurement data and single flag, then runs InitVar and InitForm before
 * disposing the splash. The online button checks communication, switches to online mode and starts
 * one background reader thread.
 */
using System;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows;
using System.Windows.Forms;
using ZedGraph;

using System.Drawing.Drawing2D;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        Boolean FbSingle=true;		
		Boolean FbFirstRun=true;
        string FsOperationPhase = "A";
        /// <summary>
        /// Replaces "." in instrument replies before double.TryParse in the poll threads; with the
        /// default "." that replace changes nothing.
        /// </summary>
        string FsDecimalPoint = ".";
        char FsCSV = ',';
        
        #region Init

        public PV7600Form(int iHardwareAddr, CMeasureData MeasureData, bool bSingle)
        {
            frmSplash SplashForm = new frmSplash();
            SplashForm.Show();
            SplashForm.Refresh();            
            this.InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            this.DoubleBuffered = true;
            FiHardwareAddr = iHardwareAddr;
            FcMeasureData = MeasureData;
			FbSingle=bSingle;
            InitVar();
            InitForm();
            SplashForm.Dispose();
        }

        #endregion
        #region MenuButtonClick
        private void btnOnLine_Click(object sender, EventArgs e)
        {
            if (!IsCommunicationSuccess())
            {
                MessageBox.Show(FlanguageList["CommunicationError"]);
                return;
            }
            SetOnLineMode(true);
            if (!GetMachineInitStatus())
            {
                SetOnLineMode(false);
                return;
            }
            // The null check keeps a second click from starting another reader, and as a
            // background thread it won't keep the process running once all foreground threads end.
            if (FReadMeterDataThread == null)
            {
                FReadMeterDataThread = new Thread(new ParameterizedThreadStart(ReadMeterDataThread));
                FReadMeterDataThread.IsBackground = true;
                FReadMeterDataThread.Start(this);
            }
        }
        #endregion    
    }
}
