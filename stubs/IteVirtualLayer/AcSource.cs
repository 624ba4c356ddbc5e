// Stand-in for the instrument layer: a three-phase AC source (settings, list/step/surge runs,
// THD table, user waveforms).
using System;
using System.Collections.Generic;
using System.Linq;

namespace IteVirtualLayer
{
    /// <summary>Simulated three-phase AC source; what it measures is in AcSource.Measure.cs.</summary>
    internal partial class AcSource : Device
    {
        const string Table = @"
NORM:VOLT:AC 220 0 300 P
NORM:VOLT:DC 0 -424 424
NORM:FREQ 50 45 500
NORM:PHAS:STAR 0 0 359.9
NORM:PHAS:STOP 0 0 359.9
NORM:PHAS:DIFF 0/120/240 0 359.9 P
NORM:MODE AC AC+DC=ACDC
NORM:WAVE 0 0 15
NORM:SYNC DISABLE ENAB=ENABLE DIS=DISABLE
NORM:THD:SEC 0 0 1
RELA:MODE CLOSE
LOOP SLOW HIGH=FAST LOW=SLOW
RANG AUTO
METE:PEAK:HOLD 0 0 1
EXTS:FUNC OFF
DEV:TYPE THREEPHASE THRE=THREEPHASE PARA=PARALLEL
SYST:DEV:NUM 3 3 3
SYST:SOUR:MODE SETUP SETU=SETUP SURG=SURGE
SYST:MEAS:MODE METER METE=METER SCOP=SCOPE HARM=HARMONIC VECT=VECTOR
SYST:TRIG:SOUR KEY EXT=EXTERNAL
WAVE:SCOP:SEL UA
WAVE:TRIG:SOUR VOLT
WAVE:TRIG:MODE AUTO SING=SINGLE
WAVE:TRIG:SLOP POS
WAVE:VOLT:RANG 100 1 100
WAVE:CURR:RANG 2 0.005 10
WAVE:TRIG:VOLT 0 -500 500
WAVE:TRIG:CURR 0 -50 50
WAVE:VOLT:BASE 0 -500 500
WAVE:CURR:BASE 0 -50 50
WAVE:SCOP:DIVT 0.005 0.001 0.5
WAVE:TRIG:DEL:TIME 0 -1 1
WAVE:KNOB:SEL UB
WAVE:PHAS A
WAVE:ADDR A
HARM:PHAS A
HARM:FORM F
HARM:SELE U
VECT:ORDE 1 1 50
PROT:RMS:CURR 10 0 20 G
PROT:RMS:TIME 1 0.1 60 G
PROT:RMS:CTR IMME G
PROT:PEAK:CURR 30 0 60 G
PROT:PEAK:TIME 1 0.1 60 G
PROT:PEAK:CTR IMME G
PROT:RMS=PROT:RMS:CURR
PROT:PEAK=PROT:PEAK:CURR
SURG:RMS 230 0 300
SURG:FREQ 50 45 500
SURG:STAR 0 0 359.9
SURG:PERI 1 0.002 100
SURG:WID 0.02 0.0005 100
SURG:PERC 0.1 -1 10
SURG:ENAB 0 0 1
SURG:WAV 0 0 1
SURG:TRIG 0 0 1
STEP:VOLT:STAR 0 0 300
STEP:VOLT:STOP 220 0 300
STEP:VOLT:INTE 10 0 300
STEP:FREQ:STAR 50 45 500
STEP:FREQ:STOP 50 45 500
STEP:FREQ:INTE 1 0 500
STEP:MODE TIME
STEP:PRI VOLT
STEP:TIME:INTE 1 0.01 9999
STEP:TIME=STEP:TIME:INTE
STEP:REP 1 1 9999
LIST:REPE 1 0 32767
LIST:JUMP 0 0 100
LIST:ENDS 0 0 1";

        /// <summary>A list: name, rows per phase (wave, freq, amplitude, time, Kac, start, stop, offset, Kfreq, type) and REPE/JUMP/ENDS.</summary>
        class ListData
        {
            public string sName = "";
            public List<double[]>[] aRows = { new List<double[]>(), new List<double[]>(), new List<double[]>() };
            public string[] aOptions;

            public ListData Copy()
            {
                return new ListData { sName = sName, aOptions = aOptions, aRows = aRows.Select(lRows => lRows.Select(aRow => (double[])aRow.Clone()).ToList()).ToArray() };
            }
        }

        static readonly string[] FaListOptions = { "LIST:REPE", "LIST:JUMP", "LIST:ENDS" };
        ListData FList = new ListData();
        readonly List<ListData> FlLists = new List<ListData>();
        ListData FRunning;

        readonly double[][] FaThdTable = new double[51][], FaThdOutput = new double[51][];
        string FsUserWaveName = "";
        double[] FaUserWavePoints = new double[1024];
        readonly List<KeyValuePair<string, double[]>> FlUserWaves = new List<KeyValuePair<string, double[]>>();
        int FiUserWaveSelected = -1;

        bool FbOutput;
        int FiProtection;
        char FsRunKind;
        double FdRunStart;

        internal AcSource() : base(Table)
        {
            for (int iOrder = 0; iOrder < 51; iOrder++)
            {
                FaThdTable[iOrder] = new double[2];
                FaThdOutput[iOrder] = new double[2];
            }
        }

        protected override string Identity { get { return "SIMULATED,AC SOURCE,0,1.0"; } }

        internal override string OutputState()
        {
            return FbOutput ? "1" : "0";
        }

        protected override double Limit(string sHeader, bool bMax)
        {
            bool bLowRange = Get("RANG") == "LOW";
            switch (sHeader)
            {
                case "NORM:VOLT:AC":
                    return bMax ? (bLowRange ? 150 : 300) : 0;
                case "NORM:VOLT:DC":
                    return (bMax ? 1 : -1) * (bLowRange ? 212 : 424);
                case "SURG:PERI":
                    return bMax ? 100 : 1 / Number("SURG:FREQ");
                case "SURG:WID":
                    return bMax ? Number("SURG:PERI") : 0.0005;
                case "SURG:PERC":
                    return bMax ? 300 / Math.Max(Number("SURG:RMS"), 1) - 1 : -1;
            }
            return base.Limit(sHeader, bMax);
        }

        int Find<T>(IEnumerable<T> items, Func<T, string> nameOf, string sName)
        {
            return items.Select(nameOf).ToList().FindIndex(sEach => string.Equals(sEach, sName, StringComparison.OrdinalIgnoreCase));
        }

        static char RunKind(string sHeader)
        {
            return sHeader.StartsWith("LIST") ? 'L' : sHeader.StartsWith("STEP") ? 'S' : 'U';
        }

        void Start(char cKind)
        {
            FsRunKind = cKind;
            FdRunStart = Now;
            FbOutput = FiProtection == 0;
        }

        /// <summary>Row, loop and fraction of the row reached by the running list at the time; false once it is over.</summary>
        bool ListPosition(double dTime, out int iRow, out int iLoop, out double dFraction)
        {
            List<double[]> lRows = FRunning.aRows[0];
            double dTotal = lRows.Sum(aRow => aRow[3]), dRepeat = ParseNumber(FRunning.aOptions[0]);
            iRow = iLoop = 0;
            dFraction = 0;
            if (dTotal <= 0 || (dRepeat > 0 && dTime >= dTotal * dRepeat))
            {
                return false;
            }
            iLoop = (int)(dTime / dTotal);
            dTime -= iLoop * dTotal;
            while (iRow < lRows.Count - 1 && dTime >= lRows[iRow][3])
            {
                dTime -= lRows[iRow][3];
                iRow++;
            }
            dFraction = lRows[iRow][3] > 0 ? Math.Min(1, dTime / lRows[iRow][3]) : 1;
            return true;
        }

        static int Points(double dStart, double dStop, double dStep)
        {
            return dStep > 0 ? (int)(Math.Abs(dStop - dStart) / dStep + 1e-9) + 1 : 1;
        }

        /// <summary>Voltage and frequency of the step sweep at the time (priority quantity changes fastest); returns the run length.</summary>
        double StepAt(double dTime, out double dVolts, out double dFrequency)
        {
            double dVoltStart = Number("STEP:VOLT:STAR"), dVoltStop = Number("STEP:VOLT:STOP"), dVoltInterval = Number("STEP:VOLT:INTE");
            double dFreqStart = Number("STEP:FREQ:STAR"), dFreqStop = Number("STEP:FREQ:STOP"), dFreqInterval = Number("STEP:FREQ:INTE"), dDwell = Number("STEP:TIME:INTE");
            int iVoltPoints = Points(dVoltStart, dVoltStop, dVoltInterval), iFreqPoints = Points(dFreqStart, dFreqStop, dFreqInterval), iStep = (int)(dTime / dDwell) % (iVoltPoints * iFreqPoints);
            bool bVoltFirst = Get("STEP:PRI") != "FREQ";
            dVolts = dVoltStart + Math.Sign(dVoltStop - dVoltStart) * dVoltInterval * (bVoltFirst ? iStep % iVoltPoints : iStep / iFreqPoints);
            dFrequency = dFreqStart + Math.Sign(dFreqStop - dFreqStart) * dFreqInterval * (bVoltFirst ? iStep / iVoltPoints : iStep % iFreqPoints);
            return iVoltPoints * iFreqPoints * dDwell * Number("STEP:REP");
        }

        /// <summary>Surge/sag: one period at SURG:RMS with the level changed by PERC for WID seconds from the start angle; returns the run length.</summary>
        double SurgeAt(double dTime, out double dVolts)
        {
            double dStartTime = Number("SURG:STAR") / 360 / Number("SURG:FREQ"), dWidth = Number("SURG:WID");
            dVolts = Number("SURG:RMS") * (dTime >= dStartTime && dTime < dStartTime + dWidth ? 1 + Number("SURG:PERC") : 1);
            return Math.Max(Number("SURG:PERI"), dStartTime + dWidth);
        }

        /// <summary>Ends a run whose time is up: a list then switches off (ENDS 0) or keeps its last row (ENDS 1).</summary>
        protected override void Tick()
        {
            double dTime = Now - FdRunStart, dVolts, dFrequency;
            int iRow, iLoop;
            bool bOver = FsRunKind == 'L' ? !ListPosition(dTime, out iRow, out iLoop, out dVolts) : FsRunKind == 'S' ? dTime >= StepAt(dTime, out dVolts, out dFrequency) : FsRunKind == 'U' && dTime >= SurgeAt(dTime, out dVolts);
            if (!bOver)
            {
                return;
            }
            if (FsRunKind == 'L' && ParseNumber(FRunning.aOptions[2]) == 0)
            {
                FbOutput = false;
            }
            else if (FsRunKind == 'L' && FRunning.aRows[0].Count > 0)
            {
                for (int iPhase = 0; iPhase < 3; iPhase++)
                {
                    List<double[]> lRows = FRunning.aRows[iPhase].Count > 0 ? FRunning.aRows[iPhase] : FRunning.aRows[0];
                    double[] aRow = lRows[lRows.Count - 1];
                    Set("NORM:VOLT:AC", "ABC".Substring(iPhase, 1), Format(aRow[2]));
                    Set("NORM:FREQ", "A", Format(aRow[1]));
                    Set("NORM:WAVE", "A", Format(aRow[0]));
                }
            }
            FsRunKind = '\0';
        }

        internal override bool Write(Command command)
        {
            List<string> lArguments = command.lArguments;
            string sFirst = lArguments.Count > 0 ? lArguments[0] : "", sSecond = lArguments.Count > 1 ? lArguments[1] : "";
            int iIndex;
            switch (command.sHeader)
            {
                case "OUTP":
                    FbOutput = ParseNumber(lArguments.Count > 0 ? lArguments[lArguments.Count - 1] : "0") == 1 && FiProtection == 0;
                    if (!FbOutput)
                    {
                        FsRunKind = '\0';
                    }
                    return true;
                case "SYST:PROT:CLEA":
                    FiProtection = 0;
                    return true;
                case "NORM:VOLT:AC":
                    if (Get("NORM:SYNC") == "ENABLE" && lArguments.Count > 1)
                    {
                        lArguments[0] = "ALL";
                    }
                    break;
                case "SURG:PERC":
                    if (lArguments.Count > 0)
                    {
                        lArguments[0] = Format(ParseNumber(sFirst) / 100);
                    }
                    break;
                case "METE:PEAK:HOLD":
                    Array.Clear(FaHoldPositive, 0, 3);
                    Array.Clear(FaHoldNegative, 0, 3);
                    break;
                case "LIST:CLE":
                    FList = new ListData { sName = FList.sName };
                    return true;
                case "LIST:NAME":
                    FList.sName = sFirst;
                    return true;
                case "LIST:RECO":
                    List<double[]> lRows = FList.aRows[Math.Max(0, "ABC".IndexOf(sFirst.ToUpperInvariant()))];
                    double[] aRow = Split(lArguments.Count > 2 ? lArguments[2] : "", ',').Select(ParseNumber).Concat(new double[10]).Take(10).ToArray();
                    for (iIndex = (int)ParseNumber(sSecond); lRows.Count <= iIndex;)
                    {
                        lRows.Add(new double[10]);
                    }
                    lRows[iIndex] = aRow;
                    return true;
                case "LIST:SAVE":
                    FList.aOptions = FaListOptions.Select(sOption => Get(sOption)).ToArray();
                    iIndex = Find(FlLists, listData => listData.sName, FList.sName);
                    if (iIndex >= 0)
                    {
                        FlLists[iIndex] = FList.Copy();
                    }
                    else
                    {
                        FlLists.Add(FList.Copy());
                    }
                    return true;
                case "LIST:CONF":
                    return true;
                case "LIST:RECA":
                    iIndex = Find(FlLists, listData => listData.sName, sFirst);
                    if (iIndex >= 0)
                    {
                        FList = FlLists[iIndex].Copy();
                        for (int iOption = 0; iOption < 3; iOption++)
                        {
                            Set(FaListOptions[iOption], "A", FList.aOptions[iOption]);
                        }
                    }
                    return true;
                case "LIST:RUN":
                    FRunning = FList.Copy();
                    FRunning.aOptions = FaListOptions.Select(sOption => Get(sOption)).ToArray();
                    Start('L');
                    return true;
                case "STEP:RUN":
                    Start('S');
                    return true;
                case "SURG:RUN":
                    Start('U');
                    return true;
                case "LIST:STOP":
                case "STEP:STOP":
                case "SURG:STOP":
                    if (FsRunKind == RunKind(command.sHeader))
                    {
                        FsRunKind = '\0';
                    }
                    return true;
                case "WAVE:RUN":
                case "WAVE:STOP":
                case "WAVE:SING":
                    FbScopeRun = command.sHeader == "WAVE:RUN";
                    FlFrames.Clear();
                    return true;
                case "WAVE:AUTO":
                    AutoScale();
                    return true;
                case "NORM:THD:ORD:DATA":
                    double[] aOrder = Split(sSecond, ',').Select(ParseNumber).ToArray();
                    if (aOrder.Length >= 3 && aOrder[0] >= 2 && aOrder[0] <= 50)
                    {
                        FaThdTable[(int)aOrder[0]] = new[] { aOrder[1], aOrder[2] };
                    }
                    return true;
                case "NORM:THD:CLE":
                    for (iIndex = 0; iIndex < 51; iIndex++)
                    {
                        FaThdTable[iIndex] = new double[2];
                    }
                    return true;
                case "NORM:THD:DOWN":
                    Array.Copy(FaThdTable, FaThdOutput, 51);
                    FlWaves.Clear();
                    return true;
                case "SELF:NAME":
                    FsUserWaveName = sFirst;
                    FaUserWavePoints = new double[1024];
                    return true;
                case "SELF:GROU:DATA":
                    List<string> lPoints = Split(sSecond, ',');
                    for (iIndex = 0; iIndex < 16 && iIndex < lPoints.Count && ParseNumber(sFirst) * 16 + iIndex < 1024; iIndex++)
                    {
                        FaUserWavePoints[(int)ParseNumber(sFirst) * 16 + iIndex] = ParseNumber(lPoints[iIndex]);
                    }
                    return true;
                case "SELF:SAVE":
                case "SELF:SAVE:EXIS":
                    iIndex = command.sHeader == "SELF:SAVE" ? Find(FlUserWaves, wave => wave.Key, FsUserWaveName) : (int)ParseNumber(sFirst);
                    if (iIndex >= 0 && iIndex < FlUserWaves.Count)
                    {
                        FlUserWaves[iIndex] = new KeyValuePair<string, double[]>(FsUserWaveName, FaUserWavePoints);
                    }
                    else if (FlUserWaves.Count < 5)
                    {
                        FlUserWaves.Add(new KeyValuePair<string, double[]>(FsUserWaveName, FaUserWavePoints));
                    }
                    FaUserWavePoints = (double[])FaUserWavePoints.Clone();
                    FlWaves.Clear();
                    return true;
                case "SELF:RECA":
                    FiUserWaveSelected = Find(FlUserWaves, wave => wave.Key, sFirst);
                    return true;
            }
            return base.Write(command);
        }

        internal override string Query(Command command)
        {
            List<string> lArguments = command.lArguments;
            string sFirst = lArguments.Count > 0 ? lArguments[0].ToUpperInvariant() : "", sSecond = lArguments.Count > 1 ? lArguments[1].ToUpperInvariant() : "";
            int iIndex = (int)ParseNumber(sSecond == "" ? sFirst : sSecond), iRow, iLoop;
            double dFraction;
            List<double[]> lRows = FList.aRows[Math.Max(0, "ABC".IndexOf(sFirst))];
            switch (command.sHeader)
            {
                case "FETC":
                    return string.Join(",", Measure().Select(Format));
                case "PROT":
                    Measure();
                    return FiProtection.ToString();
                case "OUTP":
                    return OutputState();
                case "LIST:RUN:STAT":
                case "STEP:STAT":
                case "SURG:STAT":
                    return FsRunKind == RunKind(command.sHeader) ? "1" : "0";
                case "LIST:RUN:RECO":
                    return FsRunKind == 'L' && ListPosition(Now - FdRunStart, out iRow, out iLoop, out dFraction) ? iRow.ToString() : "0";
                case "LIST:RUN:REPE":
                    return FsRunKind == 'L' && ListPosition(Now - FdRunStart, out iRow, out iLoop, out dFraction) ? (iLoop + 1).ToString() : "0";
                case "LIST:RECA:NUM":
                    return FlLists.Count.ToString();
                case "LIST:RECA:NAME":
                    return iIndex >= 0 && iIndex < FlLists.Count ? FlLists[iIndex].sName : "";
                case "LIST:RECO:NUM":
                    return FList.aRows[0].Count.ToString();
                case "LIST:RECO":
                    return iIndex >= 0 && iIndex < lRows.Count ? string.Join(",", lRows[iIndex].Select(Format)) : null;
                case "SELF:RECA:NUM":
                    return FlUserWaves.Count.ToString();
                case "SELF:RECA:NAME":
                    return iIndex >= 0 && iIndex < FlUserWaves.Count ? FlUserWaves[iIndex].Key : "";
                case "SELF:GROU:DATA":
                    double[] aPoints = FiUserWaveSelected >= 0 && FiUserWaveSelected < FlUserWaves.Count ? FlUserWaves[FiUserWaveSelected].Value : new double[1024];
                    return iIndex >= 0 && iIndex < 64 ? string.Join(",", aPoints.Skip(iIndex * 16).Take(16).Select(dPoint => Format(Math.Round(dPoint, 4)))) : null;
                case "NORM:THD:ORD:DATA":
                    return iIndex >= 2 && iIndex <= 50 ? Format(FaThdTable[iIndex][0]) + "," + Format(FaThdTable[iIndex][1]) : null;
                case "NORM:VOLT:AC":
                    if (sFirst == "ALL" && lArguments.Count == 1)
                    {
                        return Format(Number(command.sHeader, "A")) + "," + Format(Number(command.sHeader, "B")) + "," + Format(Number(command.sHeader, "C"));
                    }
                    break;
                case "WAVE:VOLT:DATA":
                case "WAVE:CURR:DATA":
                    return Scope(command.sHeader == "WAVE:CURR:DATA");
                case "MEAS:HARM":
                    return Harmonics(Math.Max(0, "ABC".IndexOf(sFirst)), sSecond == "I");
                case "VECT:DATA":
                    return Vector();
            }
            return base.Query(command);
        }
    }
}
