// Stand-in for the instrument layer: what the simulated AC source measures (meter, scope,
// harmonics, vectors), computed from its output and a simulated load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IteVirtualLayer
{
    internal partial class AcSource
    {
        // Load on every phase: 50 Ω at the fundamental with power factor 0.95 (resistor and inductor in series).
        static readonly double LoadResistance = 50 * 0.95, LoadReactance = 50 * Math.Sqrt(1 - 0.95 * 0.95);

        /// <summary>One period (PointCount points) of a waveform scaled to 1 V rms, the current it drives through the load, and both spectra to order 50.</summary>
        class Wave
        {
            public const int PointCount = 256, OrderCount = 50;
            public double[] aVoltage = new double[PointCount], aCurrent = new double[PointCount];
            public double[] aVoltageAmplitude = new double[OrderCount + 1], aVoltagePhase = new double[OrderCount + 1], aCurrentAmplitude = new double[OrderCount + 1], aCurrentPhase = new double[OrderCount + 1];
            public double dReactivePower;

            public Wave(Func<double, double> shape)
            {
                double dRms = 0;
                for (int iPoint = 0; iPoint < PointCount; iPoint++)
                {
                    aVoltage[iPoint] = shape((double)iPoint / PointCount);
                    dRms += aVoltage[iPoint] * aVoltage[iPoint] / PointCount;
                }
                dRms = dRms > 0 ? Math.Sqrt(dRms) : 1;
                for (int iPoint = 0; iPoint < PointCount; iPoint++)
                {
                    aVoltage[iPoint] /= dRms;
                }
                for (int iOrder = 0; iOrder <= OrderCount; iOrder++)
                {
                    double dCosine = 0, dSine = 0, dLoadAngle = Math.Atan2(iOrder * LoadReactance, LoadResistance);
                    for (int iPoint = 0; iPoint < PointCount; iPoint++)
                    {
                        dCosine += aVoltage[iPoint] * Math.Cos(2 * Math.PI * iOrder * iPoint / PointCount) * 2 / PointCount;
                        dSine += aVoltage[iPoint] * Math.Sin(2 * Math.PI * iOrder * iPoint / PointCount) * 2 / PointCount;
                    }
                    aVoltageAmplitude[iOrder] = iOrder == 0 ? dCosine / 2 : Math.Sqrt((dCosine * dCosine + dSine * dSine) / 2);
                    aVoltagePhase[iOrder] = Math.Atan2(dCosine, dSine);
                    aCurrentAmplitude[iOrder] = aVoltageAmplitude[iOrder] / Math.Sqrt(LoadResistance * LoadResistance + iOrder * iOrder * LoadReactance * LoadReactance);
                    aCurrentPhase[iOrder] = aVoltagePhase[iOrder] - dLoadAngle;
                    dReactivePower += aVoltageAmplitude[iOrder] * aCurrentAmplitude[iOrder] * Math.Sin(dLoadAngle);
                }
                for (int iPoint = 0; iPoint < PointCount; iPoint++)
                {
                    aCurrent[iPoint] = aCurrentAmplitude[0];
                    for (int iOrder = 1; iOrder <= OrderCount; iOrder++)
                    {
                        aCurrent[iPoint] += Math.Sqrt(2) * aCurrentAmplitude[iOrder] * Math.Sin(2 * Math.PI * iOrder * iPoint / PointCount + aCurrentPhase[iOrder]);
                    }
                }
            }

            /// <summary>Value at the given number of periods, interpolated.</summary>
            public static double At(double[] aValues, double dPeriods)
            {
                dPeriods = (dPeriods - Math.Floor(dPeriods)) * PointCount;
                int iPoint = (int)dPeriods % PointCount;
                return aValues[iPoint] + (aValues[(iPoint + 1) % PointCount] - aValues[iPoint]) * (dPeriods - Math.Floor(dPeriods));
            }
        }

        /// <summary>What one phase puts out now.</summary>
        class PhaseOutput
        {
            public double dAc, dDc, dFrequency, dStartAngle;
            public Wave wave;
        }

        readonly Dictionary<int, Wave> FlWaves = new Dictionary<int, Wave>();
        readonly double[] FaHoldPositive = new double[3], FaHoldNegative = new double[3];
        double FdOverRmsSince = -1, FdOverPeakSince = -1;
        bool FbScopeRun = true;
        readonly Dictionary<string, string> FlFrames = new Dictionary<string, string>();

        /// <summary>Waveform index 0..10 (Sine, Square, Triangle, Exp, Ramp_rise, Ramp_fall, Sin_Pos, Sin_Neg, THDWave, 2nd_Step, 2nd_impulse), 11+ user waves; the position in periods.</summary>
        double Shape(int iWave, double dPeriods)
        {
            double dSine = Math.Sin(2 * Math.PI * dPeriods), dHalf = dPeriods < 0.5 ? 1 : -1;
            switch (iWave)
            {
                case 1: return dHalf;
                case 2: return 2 / Math.PI * Math.Asin(dSine);
                case 3: return dHalf * (1 - Math.Exp(-10 * (dPeriods % 0.5)));
                case 4: return 2 * dPeriods - 1;
                case 5: return 1 - 2 * dPeriods;
                case 6: return Math.Max(dSine, 0);
                case 7: return Math.Min(dSine, 0);
                case 8: return dSine + Enumerable.Range(2, 49).Sum(iOrder => FaThdOutput[iOrder][0] * Math.Sin(2 * Math.PI * iOrder * dPeriods + FaThdOutput[iOrder][1] * Math.PI / 180));
                case 9: return Math.Round(2 * dSine) / 2;
                case 10: return dPeriods >= 0.25 && dPeriods < 0.27 ? 1.5 : dSine;
            }
            return iWave > 10 && iWave - 11 < FlUserWaves.Count ? FlUserWaves[iWave - 11].Value[(int)(dPeriods * 1024) % 1024] : dSine;
        }

        Wave WaveOf(int iWave)
        {
            Wave wave;
            if (!FlWaves.TryGetValue(iWave, out wave))
            {
                FlWaves[iWave] = wave = new Wave(dPeriods => Shape(iWave, dPeriods));
            }
            return wave;
        }

        /// <summary>Output of a phase (0..2) now: the setpoints, or the running list/step/surge; null when off (B, C are off in parallel mode).</summary>
        PhaseOutput OutputOf(int iPhase)
        {
            if (!FbOutput || (iPhase > 0 && Get("DEV:TYPE") != "THREEPHASE"))
            {
                return null;
            }
            string sPhase = "ABC".Substring(iPhase, 1);
            double dTime = Now - FdRunStart, dVolts, dFrequency, dFraction;
            int iRow, iLoop, iWave = (int)Number("NORM:WAVE");
            PhaseOutput output = new PhaseOutput { dAc = Number("NORM:VOLT:AC", sPhase), dDc = Number("NORM:VOLT:DC"), dFrequency = Number("NORM:FREQ"), dStartAngle = Number("NORM:PHAS:STAR") - (iPhase > 0 ? Number("NORM:PHAS:DIFF", sPhase) : 0) };
            if (FsRunKind == 'L' && ListPosition(dTime, out iRow, out iLoop, out dFraction))
            {
                // Kac / Kfreq set: amplitude / frequency ramp from the row before over the row's time.
                List<double[]> lRows = FRunning.aRows[iPhase].Count > iRow ? FRunning.aRows[iPhase] : FRunning.aRows[0];
                double[] aRow = lRows[iRow], aPrevious = iRow > 0 ? lRows[iRow - 1] : aRow;
                iWave = (int)aRow[0];
                output.dFrequency = aRow[8] > 0 ? aPrevious[1] + (aRow[1] - aPrevious[1]) * dFraction : aRow[1];
                output.dAc = aRow[4] > 0 ? aPrevious[2] + (aRow[2] - aPrevious[2]) * dFraction : aRow[2];
                output.dDc = aRow[7];
            }
            else if (FsRunKind == 'S')
            {
                StepAt(dTime, out dVolts, out dFrequency);
                output.dAc = dVolts;
                output.dFrequency = dFrequency;
            }
            else if (FsRunKind == 'U')
            {
                SurgeAt(dTime, out dVolts);
                output.dAc = dVolts;
                output.dFrequency = Number("SURG:FREQ");
                iWave = Number("SURG:WAV") == 1 ? 8 : 0;
            }
            string sMode = Get("NORM:MODE");
            if (sMode == "DC")
            {
                output.dAc = 0;
                output.dFrequency = 0;
            }
            else if (sMode == "AC")
            {
                output.dDc = 0;
            }
            output.wave = WaveOf(iWave);
            return output;
        }

        /// <summary>FETC? ALL: per phase U, F, I, P, Ip+, Ip-, CF, PF, Ipeak, VA, Var, Ptot, Udc, Idc, Up+, Up-. Also trips the protection.</summary>
        double[] Measure()
        {
            double[] aMeasured = new double[48];
            double dTotalPower = 0, dMaxRms = 0, dMaxPeak = 0;
            bool bOpen = Get("RELA:MODE") == "OPEN", bHold = Number("METE:PEAK:HOLD") == 1;
            for (int iPhase = 0; iPhase < 3; iPhase++)
            {
                PhaseOutput output = OutputOf(iPhase);
                if (output == null)
                {
                    continue;
                }
                double dSumVolts2 = 0, dSumAmps2 = 0, dSumPower = 0, dSumVolts = 0, dSumAmps = 0, dVoltMax = double.MinValue, dVoltMin = double.MaxValue, dAmpPositive = double.MinValue, dAmpNegative = double.MaxValue;
                for (int iPoint = 0; iPoint < Wave.PointCount; iPoint++)
                {
                    double dVolts = output.dDc + output.dAc * output.wave.aVoltage[iPoint], dAmps = bOpen ? 0 : output.dDc / LoadResistance + output.dAc * output.wave.aCurrent[iPoint];
                    dSumVolts2 += dVolts * dVolts;
                    dSumAmps2 += dAmps * dAmps;
                    dSumPower += dVolts * dAmps;
                    dSumVolts += dVolts;
                    dSumAmps += dAmps;
                    dVoltMax = Math.Max(dVoltMax, dVolts);
                    dVoltMin = Math.Min(dVoltMin, dVolts);
                    dAmpPositive = Math.Max(dAmpPositive, dAmps);
                    dAmpNegative = Math.Min(dAmpNegative, dAmps);
                }
                double dVoltRms = Math.Sqrt(dSumVolts2 / Wave.PointCount), dAmpRms = Math.Sqrt(dSumAmps2 / Wave.PointCount), dPower = dSumPower / Wave.PointCount, dApparentPower = dVoltRms * dAmpRms;
                if (bHold)
                {
                    dAmpPositive = FaHoldPositive[iPhase] = Math.Max(FaHoldPositive[iPhase], dAmpPositive);
                    dAmpNegative = FaHoldNegative[iPhase] = Math.Min(FaHoldNegative[iPhase], dAmpNegative);
                }
                double dPeak = Math.Max(Math.Abs(dAmpPositive), Math.Abs(dAmpNegative));
                new[] { dVoltRms, output.dFrequency, dAmpRms, dPower, dAmpPositive, dAmpNegative, dAmpRms > 0 ? dPeak / dAmpRms : 0, dApparentPower > 0 ? dPower / dApparentPower : 0, dPeak, dApparentPower,
                    bOpen ? 0 : output.dAc * output.dAc * output.wave.dReactivePower, 0, dSumVolts / Wave.PointCount, dSumAmps / Wave.PointCount, dVoltMax, dVoltMin }.CopyTo(aMeasured, 16 * iPhase);
                dTotalPower += dPower;
                dMaxRms = Math.Max(dMaxRms, dAmpRms);
                dMaxPeak = Math.Max(dMaxPeak, dPeak);
            }
            for (int iPhase = 0; iPhase < 3; iPhase++)
            {
                aMeasured[16 * iPhase + 11] = dTotalPower;
            }
            string sGroup = Get("DEV:TYPE") == "THREEPHASE" ? "THRE" : "PARA";
            Protect(0x04, dMaxRms > Number("PROT:RMS:CURR", sGroup), ref FdOverRmsSince, "PROT:RMS", sGroup);
            Protect(0x08, dMaxPeak > Number("PROT:PEAK:CURR", sGroup), ref FdOverPeakSince, "PROT:PEAK", sGroup);
            return aMeasured;
        }

        /// <summary>Over-current at once (CTR IMME) or for longer than TIME sets the protection bit and switches the output off.</summary>
        void Protect(int iBit, bool bOver, ref double dSince, string sKey, string sGroup)
        {
            if (!bOver)
            {
                dSince = -1;
                return;
            }
            if (dSince < 0)
            {
                dSince = Now;
            }
            if (Get(sKey + ":CTR", sGroup) == "IMME" || Now - dSince >= Number(sKey + ":TIME", sGroup))
            {
                FiProtection |= iBit;
                FbOutput = false;
                FsRunKind = '\0';
                dSince = -1;
            }
        }

        double Signal(PhaseOutput output, bool bCurrent, double dTime)
        {
            double dPeriods = output.dFrequency * dTime + output.dStartAngle / 360;
            return bCurrent ? (Get("RELA:MODE") == "OPEN" ? 0 : output.dDc / LoadResistance + output.dAc * Wave.At(output.wave.aCurrent, dPeriods)) : output.dDc + output.dAc * Wave.At(output.wave.aVoltage, dPeriods);
        }

        /// <summary>Time of the trigger: first crossing of the level with the set slope on the trigger phase; free-running without one.</summary>
        double TriggerTime()
        {
            bool bCurrent = Get("WAVE:TRIG:SOUR") == "CURR";
            string sSlope = Get("WAVE:TRIG:SLOP");
            double dLevel = Number(bCurrent ? "WAVE:TRIG:CURR" : "WAVE:TRIG:VOLT");
            PhaseOutput output = OutputOf(Math.Max(0, "ABC".IndexOf(Get("WAVE:PHAS"))));
            for (int iPoint = 0; output != null && output.dFrequency > 0 && iPoint < Wave.PointCount; iPoint++)
            {
                double dTime1 = iPoint / (Wave.PointCount * output.dFrequency), dTime2 = (iPoint + 1) / (Wave.PointCount * output.dFrequency);
                double dBefore = Signal(output, bCurrent, dTime1) - dLevel, dAfter = Signal(output, bCurrent, dTime2) - dLevel;
                if ((dBefore < 0 && dAfter >= 0 && sSlope != "NEG") || (dBefore > 0 && dAfter <= 0 && sSlope != "POS"))
                {
                    return dTime1 + (dTime2 - dTime1) * dBefore / (dBefore - dAfter);
                }
            }
            return Now;
        }

        /// <summary>WAVE:VOLT|CURR:DATA? for the WAVE:ADDR phase: 500 samples (±127 = ±5 div, trigger at 250, 50 per div), then +div, -div. Frozen after WAVE:STOP.</summary>
        string Scope(bool bCurrent)
        {
            string sAddress = Get("WAVE:ADDR"), sKey = sAddress + bCurrent, sFrame;
            if (!FbScopeRun && FlFrames.TryGetValue(sKey, out sFrame))
            {
                return sFrame;
            }
            PhaseOutput output = OutputOf(Math.Max(0, "ABC".IndexOf(sAddress)));
            double dDivision = Number(bCurrent ? "WAVE:CURR:RANG" : "WAVE:VOLT:RANG"), dTimePerDivision = Number("WAVE:SCOP:DIVT"), dTriggerTime = TriggerTime() + Number("WAVE:TRIG:DEL:TIME");
            StringBuilder builder = new StringBuilder();
            for (int iSample = 0; iSample < 500; iSample++)
            {
                double dValue = output == null ? 0 : Signal(output, bCurrent, dTriggerTime + (iSample - 250) / 50.0 * dTimePerDivision);
                builder.Append(Math.Max(-127, Math.Min(127, (int)Math.Round(127 * dValue / (5 * dDivision))))).Append(',');
            }
            return FlFrames[sKey] = builder.Append(Format(dDivision)).Append(',').Append(Format(-dDivision)).ToString();
        }

        static double Pick(double[] aSteps, double dValue)
        {
            foreach (double dStep in aSteps)
            {
                if (dStep >= dValue)
                {
                    return dStep;
                }
            }
            return aSteps[aSteps.Length - 1];
        }

        /// <summary>WAVE:AUTO: smallest V/div and A/div that hold the peaks in 4 divisions, about 2.5 periods across the screen.</summary>
        void AutoScale()
        {
            int iPhase = Math.Max(0, "ABC".IndexOf(Get("WAVE:ADDR")));
            double[] aMeasured = Measure();
            PhaseOutput output = OutputOf(iPhase);
            Set("WAVE:VOLT:RANG", "A", Format(Pick(new double[] { 1, 2, 5, 10, 20, 50, 100 }, Math.Max(aMeasured[16 * iPhase + 14], -aMeasured[16 * iPhase + 15]) / 4)));
            Set("WAVE:CURR:RANG", "A", Format(Pick(new[] { 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10 }, aMeasured[16 * iPhase + 8] / 4)));
            Set("WAVE:SCOP:DIVT", "A", Format(Pick(new[] { 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5 }, output != null && output.dFrequency > 0 ? 0.25 / output.dFrequency : 0.005)));
            FlFrames.Clear();
        }

        /// <summary>Rms amplitude and phase (0..360 deg, sine reference) of an order of a phase's voltage or current.</summary>
        void Spectrum(PhaseOutput output, bool bCurrent, int iOrder, out double dAmplitude, out double dPhase)
        {
            if (bCurrent && Get("RELA:MODE") == "OPEN")
            {
                dAmplitude = 0;
            }
            else if (iOrder == 0)
            {
                dAmplitude = Math.Abs(bCurrent ? output.dDc / LoadResistance + output.dAc * output.wave.aCurrentAmplitude[0] : output.dDc + output.dAc * output.wave.aVoltageAmplitude[0]);
            }
            else
            {
                dAmplitude = output.dAc * (bCurrent ? output.wave.aCurrentAmplitude[iOrder] : output.wave.aVoltageAmplitude[iOrder]);
            }
            dPhase = iOrder == 0 || dAmplitude < 1e-9 ? 0 : (((bCurrent ? output.wave.aCurrentPhase[iOrder] : output.wave.aVoltagePhase[iOrder]) * 180 / Math.PI + iOrder * output.dStartAngle) % 360 + 360) % 360;
        }

        /// <summary>MEAS:HARM? p,U|I: THD (%), THD (fraction), frequency, then amplitude, ratio (to order 1, or to rms with HARM:FORM R) and phase of orders 0..50.</summary>
        string Harmonics(int iPhase, bool bCurrent)
        {
            PhaseOutput output = OutputOf(iPhase);
            double[] aAmplitudes = new double[51], aPhases = new double[51];
            for (int iOrder = 0; output != null && iOrder <= 50; iOrder++)
            {
                Spectrum(output, bCurrent, iOrder, out aAmplitudes[iOrder], out aPhases[iOrder]);
            }
            double dRms = Math.Sqrt(aAmplitudes.Sum(dAmplitude => dAmplitude * dAmplitude)), dBasis = Get("HARM:FORM") == "R" ? dRms : aAmplitudes[1];
            double dThd = dBasis > 0 ? Math.Sqrt(aAmplitudes.Skip(2).Sum(dAmplitude => dAmplitude * dAmplitude)) / dBasis : 0;
            return string.Join(",", new[] { dThd * 100, dThd, output == null ? 0 : output.dFrequency }.Concat(aAmplitudes).Concat(aAmplitudes.Select(dAmplitude => dBasis > 0 ? dAmplitude / dBasis : 0)).Concat(aPhases).Select(Format));
        }

        /// <summary>VECT:DATA?: amplitude and angle of order VECT:ORDE for UA, UB, UC, then IA, IB, IC.</summary>
        string Vector()
        {
            List<double> lValues = new List<double>();
            foreach (bool bCurrent in new[] { false, true })
            {
                for (int iPhase = 0; iPhase < 3; iPhase++)
                {
                    PhaseOutput output = OutputOf(iPhase);
                    double dAmplitude = 0, dPhase = 0;
                    if (output != null)
                    {
                        Spectrum(output, bCurrent, (int)Number("VECT:ORDE"), out dAmplitude, out dPhase);
                    }
                    lValues.Add(dAmplitude);
                    lValues.Add(dPhase);
                }
            }
            return string.Join(",", lValues.Select(Format));
        }
    }
}
