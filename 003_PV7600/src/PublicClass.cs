using System.Threading;

namespace PV7600
{
    /// <summary>
    /// Process-wide state shared by the form and its reader threads.
    /// </summary>
    public static class GlobalVariable
    {
        // Guards every exchange with the instrument; created signalled so the first WaitOne passes.
        public static AutoResetEvent LockSession = new AutoResetEvent(true);
        public static bool g_bReadVector = false;
        public static int g_iHarmonicPhase = 0;     // 0 = A, 1 = B, 2 = C
        public static int g_iHarmonicType = 0;      // 0 = U, 1 = I
    }

    /// <summary>
    /// Readings of FETC? ALL and the run states; index 0/1/2 = phase A/B/C.
    /// </summary>
    public class CMeasureData
    {
        public double[] fU = new double[3];
        public double[] fF = new double[3];
        public double[] fI = new double[3];
        public double[] fP = new double[3];
        public double[] fIpAdd = new double[3];
        public double[] fIpSub = new double[3];
        public double[] fCF = new double[3];
        public double[] fPF = new double[3];
        public double[] fIpeak = new double[3];
        public double[] fVA = new double[3];
        public double[] fVar = new double[3];
        public double[] fPtot = new double[3];
        public double[] fUdc = new double[3];
        public double[] fIdc = new double[3];
        public double[] fUadd = new double[3];
        public double[] fUsub = new double[3];
        public bool bOutputState;
        public bool bStepState;
        public bool bListState;
        public bool bSurgeTrapState;
        public uint iProtStatus;
    }

    public class CScopeBaseParamter
    {
        public double fV_Base;
        public double fA_Base;
        public double fV_Trig;
        public double fA_Trig;
        public double fTrigDelay;
        public int iV_Range;
        public int iA_Range;
        public int iTime_Range;
        public int iKnobSelect;
        // knob PositionPercent used when the knob is pointed at a voltage / current value
        public double iVRangePrice = 3;
        public double iARangePrice = 3;
        public string sTrigSource = "";
    }

    /// <summary>
    /// Set values and limits read from the instrument.
    /// </summary>
    public class CMaxMinValue
    {
        public double fMaxVoltage;
        public double fMinVoltage;
        public double fMaxACVoltage;
        public double fMinACVoltage;
        public double fSetACVoltage;
        public double fMaxDCVoltage;
        public double fMinDCVoltage;
        public double fSetDCVoltage;
        public double fMaxFrequency;
        public double fMinFrequency;
        public double fSetFrequency;
        public double fMaxPhase;
        public double fMinPhase;
        public double fSetPhase;
        public double fSetEndPhase;
        public double fSetBToAPhase;
        public double fSetCToAPhase;
        public double fMaxAPhaseVoltage;
        public double fMinAPhaseVoltage;
        public double fSetAPhaseVoltage;
        public double fMaxBPhaseVoltage;
        public double fMinBPhaseVoltage;
        public double fSetBPhaseVoltage;
        public double fMaxCPhaseVoltage;
        public double fMinCPhaseVoltage;
        public double fSetCPhaseVoltage;
        public double fMaxScanDelay;
        public double fMinScanDelay;
    }

    /// <summary>
    /// Trigger source, external control and current protection (Config dialog).
    /// </summary>
    public class CConfigParamter
    {
        public int iTrigSource;
        public bool bExtCtrl;
        public int iCurrentRmsMode;
        public double fCurrentRmsA;
        public double fCurrentRmsMaxA;
        public double fCurrentRmsMinA;
        public double fCurrentRmsTime;
        public double fCurrentRmsMaxTime;
        public double fCurrentRmsMinTime;
        public int iCurrentPeakMode;
        public double fCurrentPeakA;
        public double fCurrentPeakMaxA;
        public double fCurrentPeakMinA;
        public double fCurrentPeakTime;
        public double fCurrentPeakMaxTime;
        public double fCurrentPeakMinTime;
    }

    /// <summary>
    /// VECT:DATA?: voltage (V) and current (A) magnitude and angle per phase.
    /// </summary>
    public class VectorData
    {
        public double VectAV, VectAP, VectBV, VectBP, VectCV, VectCP;
        public double VectAA, VectAAP, VectBA, VectBAP, VectCA, VectCAP;
    }

    /// <summary>
    /// MEAS:HARM? of one phase: THD summary and orders 0..50.
    /// </summary>
    public class HARMonicsData
    {
        public double fTotalTHD;
        public double fTHDPercent;
        public double fTHDFreq;
        public double[] fVOLT = new double[51];
        public double[] fDIST = new double[51];
        public double[] fPHAS = new double[51];
    }

    public class HARMonicsArray
    {
        public HARMonicsData A = new HARMonicsData();
        public HARMonicsData B = new HARMonicsData();
        public HARMonicsData C = new HARMonicsData();
        public VectorData VrData = new VectorData();
    }

    /// <summary>
    /// Scope traces as sent: 500 samples, then the range pair at [500] and [501].
    /// </summary>
    public class ScopeDataField
    {
        public string[] U_A = NewTrace();
        public string[] U_B = NewTrace();
        public string[] U_C = NewTrace();
        public string[] A_A = NewTrace();
        public string[] A_B = NewTrace();
        public string[] A_C = NewTrace();

        private static string[] NewTrace()
        {
            string[] sTrace = new string[502];
            for (int i = 0; i < sTrace.Length; i++)
            {
                sTrace[i] = "0";
            }
            return sTrace;
        }
    }

    /// <summary>
    /// Progress of a running list: loop and row (form), run state (61000-4-11 dialog).
    /// </summary>
    public class ListRunData
    {
        public int iCurrentLoop;
        public int iCurrentStep;
        public int iCurrentstate;
    }
}
