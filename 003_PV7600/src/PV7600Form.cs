/*
 * Partial Windows Forms form class holding the designer-created controls, the resource cleanup in
 * Dispose, two kernel32 imports and the private state fields. The controls are built from several
 * libraries: DotNetBar toolbars, tabs, panels and grid columns, Axis LEDs, switches, knobs and
 * analog editors, a ZedGraph graph, an Axis plot and a WinForms Chart, all alongside standard
 * WinForms controls. The state fields cover a measurement data object, four lists of ctlMeterCell,
 * scope, max/min and configuration parameter objects, four Thread references, vector objects and a
 * handful of flags and integers. Dispose is the only method with a body here, so nothing in this
 * part fixes an order of calls between the fields.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Runtime.InteropServices;
using IT9000InterfaceDll;
using ZedGraph;
using CustomControl.控件;
using CustomControl;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Both conditions matter: when disposing is false the call comes from the finalizer,
            // and other managed objects must not be touched then. components starts as null and
            // stays null unless something assigns a container, so the null test prevents a
            // NullReferenceException.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it.
                // Components not added to it are not released by this call.
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the Form base class always gets to release
            // its window handle. On the disposing path it also disposes the controls in its
            // Controls collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fields from here down to the GetLocaleInfo import are control references. Their
        /// types come from DotNetBar, the Axis digital, analog and plot libraries, ZedGraph,
        /// DataVisualization.Charting and the CustomControl assembly, so the project must reference
        /// all of these for this class to compile.
        /// </summary>
        private DevComponents.DotNetBar.Bar barToolBar;
        private DevComponents.DotNetBar.ButtonItem btnOnLine;
        private DevComponents.DotNetBar.ButtonItem btnOffLine;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem btnClearProtect;
        /// <summary>
        /// A DotNetBar SwitchButtonItem holds a two-state value. The name lists the two choices as
        /// they stand.
        /// </summary>
        private DevComponents.DotNetBar.SwitchButtonItem switchParallelOr3Phase;
        private System.Windows.Forms.Panel panMainPanel;
        private AxisDigitalLibrary.AxiLedRectangleX ledOT;
        private System.Windows.Forms.Label lblOT;
        private AxisDigitalLibrary.AxiLedRectangleX ledOP;
        private System.Windows.Forms.Label lblOP;
        private System.Windows.Forms.Label lblOutputOff;
        private System.Windows.Forms.Label lblOutputOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchOutputOnOff;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.SuperTabControl tabControlMain;
        /// <summary>
        /// ZenrorixTabControlPanel comes from CustomControl.控件, which is imported under a non-ASCII
        /// namespace name. Any file that uses this type needs the same using directive or the fully
        /// qualified name.
        /// </summary>
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanelMeter;
        private DevComponents.DotNetBar.SuperTabItem TabMeter;
        private CustomControl.控件.ZenrorixTabControlPanel tabListForm;
        private DevComponents.DotNetBar.SuperTabItem TabList;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanelBar;
        private DevComponents.DotNetBar.ExpandablePanel panHarmonicsList;
        private DevComponents.DotNetBar.ExpandablePanel panHarmonicsBar;
        private DevComponents.DotNetBar.ExpandablePanel panHarmonicsConfig;
        private DevComponents.DotNetBar.Controls.GroupPanel grpTHDFormal;
        private System.Windows.Forms.RadioButton rdbHarmonicSetupTHDFormalf;
        private System.Windows.Forms.RadioButton rdbHarmonicSetupTHDFormalr;
        private DevComponents.DotNetBar.SuperTabItem TabHarmonic;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanelWave;
        /// <summary>
        /// A ZedGraph control draws from the GraphPane it owns. Curves added to that pane appear
        /// only after the control is refreshed or invalidated.
        /// </summary>
        private ZedGraph.ZedGraphControl zedScopeGraph;
        private System.Windows.Forms.Panel panScopeParamter2;
        private DevComponents.DotNetBar.ButtonX btnScopeAuto;
        private DevComponents.DotNetBar.ButtonX btnScopeSingle;
        private DevComponents.DotNetBar.ButtonX btnScopeStop;
        private DevComponents.DotNetBar.ButtonX btnScopeRun;
        private System.Windows.Forms.Panel panScopeParamter1;
        private System.Windows.Forms.Label lblTrigA;
        private System.Windows.Forms.Label lblBaseA;
        private System.Windows.Forms.Label lblTrigV;
        private System.Windows.Forms.Label lblBaseU;
        private System.Windows.Forms.Label lblTrigDivTime;
        private System.Windows.Forms.Label lblTrigDelay;
        private System.Windows.Forms.Label lblAR;
        private System.Windows.Forms.Label lblUR;
        private System.Windows.Forms.Panel panWaveSetup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// AxiKnobX is the only knob control declared in this class, alongside the single set of
        /// knob-select radio buttons.
        /// </summary>
        private AxisAnalogLibrary.AxiKnobX axiKnobSet;
        private System.Windows.Forms.GroupBox grpKnobSelect;
        private System.Windows.Forms.RadioButton rdbKnobSelectTDel;
        private System.Windows.Forms.RadioButton rdbKnobSelectTL;
        private System.Windows.Forms.RadioButton rdbKnobSelectUB;
        private System.Windows.Forms.GroupBox grpTDIV;
        private System.Windows.Forms.ComboBox cbxTDiv;
        private System.Windows.Forms.GroupBox grpIRange;
        private System.Windows.Forms.ComboBox cbxARange;
        private System.Windows.Forms.GroupBox grpVRange;
        private System.Windows.Forms.ComboBox cbxVRange;
        private System.Windows.Forms.GroupBox grpTrigSlope;
        private System.Windows.Forms.RadioButton rdbTrigSlopeANY;
        private System.Windows.Forms.RadioButton rdbTrigSlopeNeg;
        private System.Windows.Forms.RadioButton rdbTrigSlopePos;
        private System.Windows.Forms.GroupBox grpCurveVisible;
        private System.Windows.Forms.GroupBox grpTrigSource;
        private System.Windows.Forms.RadioButton rdbTrigSourceI;
        private System.Windows.Forms.RadioButton rdbTrigSourceU;
        private System.Windows.Forms.GroupBox grpTrigMode;
        private System.Windows.Forms.RadioButton rdbTrigModeNorm;
        private System.Windows.Forms.RadioButton rdbTrigModeAuto;
        private DevComponents.DotNetBar.SuperTabItem TabScope;
        private DevComponents.DotNetBar.ButtonItem btnConfig;
        private AxisDigitalLibrary.AxiLedRectangleX ledStep;
        private System.Windows.Forms.Label lblStep;
        private AxisDigitalLibrary.AxiLedRectangleX ledList;
        private System.Windows.Forms.Label lblSpeedHigh;
        private System.Windows.Forms.Label lblSpeedLow;
        private AxisDigitalLibrary.AxiSwitchToggleX switchSpeedHighLow;
        private System.Windows.Forms.Label lblRelayClose;
        private System.Windows.Forms.Label lblRelayOpen;
        private AxisDigitalLibrary.AxiSwitchToggleX switchRelayOpenClose;
        private System.Windows.Forms.Label lblOutputWave;
        private System.Windows.Forms.ComboBox cbxOutputWave;
        private System.Windows.Forms.RadioButton rdbCurveVisibleVA;
        private System.Windows.Forms.RadioButton rdbCurveVisibleA;
        private System.Windows.Forms.RadioButton rdbCurveVisibleV;
        private System.Windows.Forms.RadioButton rdbKnobSelectAB;
        private System.Windows.Forms.RadioButton rdbKnobSelectNone;
        private AxisDigitalLibrary.AxiLedRectangleX ledOCPeak;
        private System.Windows.Forms.Label label1;
        private AxisDigitalLibrary.AxiLedRectangleX ledOCRms;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblList;
        private AxisDigitalLibrary.AxiLedRectangleX ledDSGProt;
        private System.Windows.Forms.Label label5;
        private AxisDigitalLibrary.AxiLedRectangleX ledOVLoad;
        private System.Windows.Forms.Label label3;
        private AxisDigitalLibrary.AxiLedRectangleX ledOV;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The harmonics grid pairs one plain text column with six DotNetBar double-input columns,
        /// declared below. The double-input cells take numeric values rather than free text.
        /// </summary>
        private System.Windows.Forms.DataGridView grdHarmonics;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSelectPhase;
        private System.Windows.Forms.RadioButton rdbHarmonicCPhase;
        private System.Windows.Forms.RadioButton rdbHarmonicBPhase;
        private System.Windows.Forms.RadioButton rdbHarmonicAPhase;
        private DevComponents.DotNetBar.Controls.GroupPanel grpHarmonicType;
        private System.Windows.Forms.RadioButton rdbHarmonicTypeI;
        private System.Windows.Forms.RadioButton rdbHarmonicTypeU;
        private CustomControl.ctlMeterCell ctlHarmonicTHD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHarmonicOrder;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colUa;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colPA;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colUb;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colPB;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colUc;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colPC;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The context menu carries the two menu items declared next. A ContextMenuStrip appears
        /// only on controls whose ContextMenuStrip property points to it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip popMenu;
        private System.Windows.Forms.ToolStripMenuItem mnusaveScope;
        private System.Windows.Forms.ToolStripMenuItem mnuexportToExcel;
        /// <summary>
        /// A SaveFileDialog returns a path only when ShowDialog gives DialogResult.OK. On Cancel,
        /// FileName must not be treated as a chosen file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Declared as a PictureBox, not a Panel, despite its prefix, so it exposes Image and the
        /// PictureBox paint behaviour.
        /// </summary>
        private System.Windows.Forms.PictureBox panVector;
        /// <summary>
        /// Uses the .NET Framework System.Windows.Forms.DataVisualization.Charting Chart, which
        /// needs that assembly referenced separately from System.Windows.Forms.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartBar;
        private System.Windows.Forms.Label lblOutputMode;
        private System.Windows.Forms.ComboBox cbxOutputMode;
        private System.Windows.Forms.Label lblPeakHoldOff;
        private System.Windows.Forms.Label lblPeakHoldOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchPeakHold;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanel1;
        private System.Windows.Forms.Panel panScanControl;
        private System.Windows.Forms.Button btnScanRun;
        private System.Windows.Forms.Button btnScanAdd;
        private System.Windows.Forms.Button btnScanDelete;
        private System.Windows.Forms.Button btnScanDownLoad;
        private System.Windows.Forms.Button btnScanLoad;
        private DevComponents.DotNetBar.SuperTabItem TabStep;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem TabSelfDefineWave;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.SuperTabItem TabTHDWave;
        /// <summary>
        /// Three separate DataGridView grids for scan rows, THD wave rows and self-defined wave
        /// rows. Each has its own typed column fields declared further down.
        /// </summary>
        private System.Windows.Forms.DataGridView grdScan;
        private System.Windows.Forms.DataGridView grdThdWave;
        private System.Windows.Forms.Panel panThdWaveControl;
        private System.Windows.Forms.TextBox edtTHDWaveOrder;
        private System.Windows.Forms.Button btnThdWaveEdit;
        private AxisAnalogLibrary.AxiAnalogOutputX edtThdPhase;
        private System.Windows.Forms.Label lblThdPhase;
        private AxisAnalogLibrary.AxiAnalogOutputX edtThdValue;
        private System.Windows.Forms.Label lblThdValue;
        private System.Windows.Forms.Label lblThdWaveOrder;
        private System.Windows.Forms.Panel panSelfDefineWaveControl;
        private System.Windows.Forms.ComboBox cbxSelfDefineWaveFileName;
        private System.Windows.Forms.Label lblSelfDefineWaveFileName;
        private System.Windows.Forms.Button btnSelfDefineWaveDownLoad;
        private System.Windows.Forms.Button btnSelfDefineWaveLoad;
        private System.Windows.Forms.Button btnSelfDefineWaveExport;
        private System.Windows.Forms.Button btnSelfDefineWaveImport;
        private System.Windows.Forms.DataGridView grdSelfDefineWave;
        private AxiPlotLibrary.AxiPlotX pltSelfDefineWave;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colTHDWaveThdOrder;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colTHDWaveThdValue;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colTHDWaveThdPhase;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.SuperTabItem TabListGeneralList;
        private DevComponents.DotNetBar.ExpandablePanel panStandard;
        private System.Windows.Forms.Panel panListControl1;
        private System.Windows.Forms.Button btnListAdd;
        private System.Windows.Forms.Button btnListDelete;
        private System.Windows.Forms.Button btnListExport;
        private System.Windows.Forms.Button btnListInsert;
        private System.Windows.Forms.Button btnListImport;
        private System.Windows.Forms.Panel panListControl;
        private System.Windows.Forms.Panel panListControl2;
        private System.Windows.Forms.Label lblListCurrentLoop;
        private System.Windows.Forms.ComboBox cbxEndState;
        private System.Windows.Forms.Label lblEndState;
        private System.Windows.Forms.ComboBox cbxFileName;
        private System.Windows.Forms.Label lblListFileName;
        private System.Windows.Forms.Button btnListDownLoad;
        private System.Windows.Forms.Button btnListLoad;
        /// <summary>
        /// A NumericUpDown clamps Value between Minimum and Maximum. Assigning a value outside that
        /// range in code throws ArgumentOutOfRangeException instead of clamping.
        /// </summary>
        private System.Windows.Forms.NumericUpDown edtListRunCount;
        private System.Windows.Forms.Label lblListRunCount;
        private System.Windows.Forms.NumericUpDown edtListRunJump;
        private System.Windows.Forms.Label lblListRunJump;
        private System.Windows.Forms.Button btnListRun;
        private DevComponents.DotNetBar.ExpandablePanel panSurgeTrap;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSurgeTrapRun;
        private System.Windows.Forms.Panel panelSurgeTrapParamter;
        private System.Windows.Forms.Label lblListPercent;
        private AxisAnalogLibrary.AxiAnalogOutputX edtListPercent;
        private System.Windows.Forms.Label lblListWidth;
        private AxisAnalogLibrary.AxiAnalogOutputX edtListWidth;
        private System.Windows.Forms.Label lblListPeriod;
        private AxisAnalogLibrary.AxiAnalogOutputX edtListPeriod;
        private System.Windows.Forms.Label lblListFrequency;
        private AxisAnalogLibrary.AxiAnalogOutputX edtListFrequency;
        private AxisAnalogLibrary.AxiAnalogOutputX edtListRMS;
        private System.Windows.Forms.Label lblListRMS;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSurgeTrap;
        private System.Windows.Forms.RadioButton rdbSurgeTrapDisable;
        private System.Windows.Forms.RadioButton rdbSurgeTrapEnable;
        private DevComponents.DotNetBar.ButtonItem btnIEC61000_4_11;
        private DevComponents.DotNetBar.SuperTabControl superTabControlList;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanel5;
        private System.Windows.Forms.DataGridView grdList;
        private DevComponents.DotNetBar.SuperTabItem tabParallelList;
        private CustomControl.控件.ZenrorixTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.SuperTabItem tab3PhaseList;
        private System.Windows.Forms.DataGridView grd3PhaseList;
        private DevComponents.DotNetBar.Controls.GroupPanel grpHarmonicOrder;
        private System.Windows.Forms.ComboBox cbxHarmonicIndex;
        /// <summary>
        /// A NotifyIcon shows in the notification area only while Visible is true and it has an
        /// Icon. It should be hidden or disposed before exit, or a stale icon can linger until the
        /// mouse passes over it.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Panel panWaveABCPhase;
        private System.Windows.Forms.RadioButton rdbWaveCPhase;
        private System.Windows.Forms.RadioButton rdbWaveBPhase;
        private System.Windows.Forms.RadioButton rdbWaveAPhase;
        /// <summary>
        /// AxiSwitchSliderX is the one slider switch here; the other switches use AxiSwitchToggleX.
        /// </summary>
        private AxisDigitalLibrary.AxiSwitchSliderX switchRangeAutoHigh;
        private System.Windows.Forms.Button btnThdWaveDownLoad;
        private System.Windows.Forms.Label lblTrigCtrlOff;
        private System.Windows.Forms.Label lblTrigCtrlOn;
        private AxisDigitalLibrary.AxiSwitchToggleX switchSurgetrapTriger;
        private AxisDigitalLibrary.AxiSwitchToggleX switchBalance;
        private System.Windows.Forms.Label lblUnBalance;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.RadioButton rdbWaveAll;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanStartV;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanStopV;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanStepV;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanStartF;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanStopF;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanStepF;
        /// <summary>
        /// A DataGridViewComboBoxColumn accepts only values found in its Items or data source.
        /// Loading a cell value outside that set makes the grid raise its DataError event.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn colScanMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScanPriority;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colScanDelay;
        /// <summary>
        /// An integer input column beside the double input columns, so repetition counts are whole
        /// numbers.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colScanRepetition;
        private System.Windows.Forms.RadioButton rdbTrigModeSingle;
        private DevComponents.DotNetBar.ButtonItem btnSetup;
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colSelfDefineWaveOrder;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colSelfDefineWaveValue;
        /// <summary>
        /// Each ProgressBar keeps Value between Minimum and Maximum. Setting it outside that range
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ProgressBar prgList;
        private System.Windows.Forms.ProgressBar prgSelfDefineWave;
        private System.Windows.Forms.Button btnThdWaveClear;
        private System.Windows.Forms.Label lblListStart;
        private AxisAnalogLibrary.AxiAnalogOutputX edtlListStart;
        private DevComponents.DotNetBar.Controls.GroupPanel grpListWave;
        private System.Windows.Forms.RadioButton rdbListThd;
        private System.Windows.Forms.RadioButton rdbListSine;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// The parallel list grid's columns: an integer number column, combo-box columns for wave
        /// and type, and double-input columns for the numeric step values.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn colListNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn colListWave;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListFreq;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListAM;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListTime;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListKac;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListSPhase;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListEPhase;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListOffSet;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colListKFreq;
        private System.Windows.Forms.DataGridViewComboBoxColumn colListType;
        /// <summary>
        /// The three-phase list grid's columns: per-phase wave combo boxes and per-phase amplitude
        /// and offset columns for A, B and C. The frequency, time and phase columns are shared once
        /// per row.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewIntegerInputColumn col3PhaseListOrder;
        private System.Windows.Forms.DataGridViewComboBoxColumn col3PhaseListAWave;
        private System.Windows.Forms.DataGridViewComboBoxColumn col3PhaseListBWave;
        private System.Windows.Forms.DataGridViewComboBoxColumn col3PhaseListCWave;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListAAM;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListBAM;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListCAM;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListAOffSet;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListBOffSet;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListCOffSet;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListKFreq;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListFreq;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListTime;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListKac;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListSPhase;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn col3PhaseListEPhase;
        private System.Windows.Forms.DataGridViewComboBoxColumn col3PhaseListType;

        /// <summary>
        /// No CharSet is given, so the default Ansi marshalling binds this to GetLocaleInfoA and
        /// fills lpLCData with ANSI text; cchData is its capacity in characters. The result is the
        /// number of characters written, counting the terminating null, or 0 on failure. On 0 the
        /// contents of lpLCData must not be used.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetLocaleInfo(int Locale, int LCType, StringBuilder lpLCData, int cchData);
        /// <summary>
        /// Starts at 0 and is an int.
        /// </summary>
        private int FiHardwareAddr = 0;

        /// <summary>
        /// Starts true, unlike the other two flags below, which start false.
        /// </summary>
        private bool FbLoadOrImport = true;
        bool FbProtect = false;
        bool FbEnterThdWave = false;
        /// <summary>
        /// Created with the default comparer, so keys are case-sensitive ordinal strings. Calling
        /// Add with an existing key throws ArgumentException, while assigning through the indexer
        /// overwrites the old value.
        /// </summary>
        private Dictionary<string, string> FlanguageList = new Dictionary<string, string>();
        /// <summary>
        /// Has no initializer, so it is null until assigned, and any member access before then
        /// throws NullReferenceException.
        /// </summary>
        private CMeasureData FcMeasureData;
        /// <summary>
        /// GetTickCount returns milliseconds since system start as a uint that wraps to 0 after
        /// about 49.7 days. In an unchecked context, subtracting two readings still gives the
        /// elapsed time across one wrap: start 4294967000, now 704 gives 1000 ms. Casting a reading
        /// to int turns negative after about 24.9 days.
        /// </summary>
        [DllImport("kernel32.dll")]//启动时间
        private static extern uint GetTickCount();
        /// <summary>
        /// Four lists of ctlMeterCell with no initializer, so each is null, not empty, until a list
        /// is created and assigned.
        /// </summary>
        private List<CustomControl.ctlMeterCell> FlAPhaseMeterCellList;
        private List<CustomControl.ctlMeterCell> FlBPhaseMeterCellList;
        private List<CustomControl.ctlMeterCell> FlCPhaseMeterCellList;
        private List<CustomControl.ctlMeterCell> FlAllPhaseMeterCellList;
        /// <summary>
        /// The scope, max/min and configuration parameter objects are also uninitialized and hold
        /// null until assigned.
        /// </summary>
        private CScopeBaseParamter FScopeBaseParamter;
        private CMaxMinValue FcMaxMinValue;
        private CConfigParamter FcConfigParamter;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool FbKeyChangePosition;
        /// <summary>
        /// Four Thread references, null until created. A Thread instance can be started only once;
        /// after it ends, running the same work again needs a new Thread object. A thread left as a
        /// foreground thread keeps the process alive after the form closes unless IsBackground is
        /// set or the thread ends.
        /// </summary>
        private Thread FReadMeterDataThread;
        private Thread FReadScopeDataThread;
        private Thread FReadHarmonicsDataThread;
        private Thread FListRunThread;
        /// <summary>
        /// The vector object and vector data references hold null until assigned.
        /// </summary>
        private VectorObject FobjVectorObject;
        private VectorData FVectorData;
        /// <summary>
        /// Both integers default to 0, so 0 is the value seen before any assignment.
        /// </summary>
        private int FiScopeCurveType;
        private int FiSourceType;
    }
}
