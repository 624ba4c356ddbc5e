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
        static readonly double R = 50 * 0.95, X = 50 * Math.Sqrt(1 - 0.95 * 0.95);

        /// <summary>One period (N points) of a waveform scaled to 1 V rms, the current it drives through the load, and both spectra to order 50.</summary>
        class Wave
        {
            public const int N = 256, H = 50;
            public double[] U = new double[N], I = new double[N];
            public double[] Ua = new double[H + 1], Up = new double[H + 1], Ia = new double[H + 1], Ip = new double[H + 1];
            public double Q;

            public Wave(Func<double, double> shape)
            {
                double rms = 0;
                for (int k = 0; k < N; k++)
                {
                    U[k] = shape((double)k / N);
                    rms += U[k] * U[k] / N;
                }
                rms = rms > 0 ? Math.Sqrt(rms) : 1;
                for (int k = 0; k < N; k++)
                {
                    U[k] /= rms;
                }
                for (int n = 0; n <= H; n++)
                {
                    double a = 0, b = 0, phi = Math.Atan2(n * X, R);
                    for (int k = 0; k < N; k++)
                    {
                        a += U[k] * Math.Cos(2 * Math.PI * n * k / N) * 2 / N;
                        b += U[k] * Math.Sin(2 * Math.PI * n * k / N) * 2 / N;
                    }
                    Ua[n] = n == 0 ? a / 2 : Math.Sqrt((a * a + b * b) / 2);
                    Up[n] = Math.Atan2(a, b);
                    Ia[n] = Ua[n] / Math.Sqrt(R * R + n * n * X * X);
                    Ip[n] = Up[n] - phi;
                    Q += Ua[n] * Ia[n] * Math.Sin(phi);
                }
                for (int k = 0; k < N; k++)
                {
                    I[k] = Ia[0];
                    for (int n = 1; n <= H; n++)
                        I[k] += Math.Sqrt(2) * Ia[n] * Math.Sin(2 * Math.PI * n * k / N + Ip[n]);
                }
            }

            /// <summary>Value at x periods, interpolated.</summary>
            public static double At(double[] v, double x)
            {
                x = (x - Math.Floor(x)) * N;
                int k = (int)x % N;
                return v[k] + (v[(k + 1) % N] - v[k]) * (x - Math.Floor(x));
            }
        }

        /// <summary>What one phase puts out now.</summary>
        class Out
        {
            public double Ac, Dc, F, Theta;
            public Wave W;
        }

        readonly Dictionary<int, Wave> waves = new Dictionary<int, Wave>();
        readonly double[] holdPos = new double[3], holdNeg = new double[3];
        double overRms = -1, overPeak = -1;
        bool scopeRun = true;
        readonly Dictionary<string, string> frames = new Dictionary<string, string>();

        /// <summary>Waveform index 0..10 (Sine, Square, Triangle, Exp, Ramp_rise, Ramp_fall, Sin_Pos, Sin_Neg, THDWave, 2nd_Step, 2nd_impulse), 11+ user waves; x in periods.</summary>
        double Shape(int w, double x)
        {
            double s = Math.Sin(2 * Math.PI * x), half = x < 0.5 ? 1 : -1;
            switch (w)
            {
                case 1: return half;
                case 2: return 2 / Math.PI * Math.Asin(s);
                case 3: return half * (1 - Math.Exp(-10 * (x % 0.5)));
                case 4: return 2 * x - 1;
                case 5: return 1 - 2 * x;
                case 6: return Math.Max(s, 0);
                case 7: return Math.Min(s, 0);
                case 8: return s + Enumerable.Range(2, 49).Sum(n => thdOut[n][0] * Math.Sin(2 * Math.PI * n * x + thdOut[n][1] * Math.PI / 180));
                case 9: return Math.Round(2 * s) / 2;
                case 10: return x >= 0.25 && x < 0.27 ? 1.5 : s;
            }
            return w > 10 && w - 11 < selfWaves.Count ? selfWaves[w - 11].Value[(int)(x * 1024) % 1024] : s;
        }

        Wave WaveOf(int w)
        {
            Wave v;
            if (!waves.TryGetValue(w, out v))
            {
                waves[w] = v = new Wave(x => Shape(w, x));
            }
            return v;
        }

        /// <summary>Output of phase p (0..2) now: the setpoints, or the running list/step/surge; null when off (B, C are off in parallel mode).</summary>
        Out Eff(int p)
        {
            if (!output || (p > 0 && Get("DEV:TYPE") != "THREEPHASE"))
            {
                return null;
            }
            string ph = "ABC".Substring(p, 1);
            double t = Now - t0, v, f, frac;
            int row, loop, wave = (int)Num("NORM:WAVE");
            Out o = new Out { Ac = Num("NORM:VOLT:AC", ph), Dc = Num("NORM:VOLT:DC"), F = Num("NORM:FREQ"), Theta = Num("NORM:PHAS:STAR") - (p > 0 ? Num("NORM:PHAS:DIFF", ph) : 0) };
            if (run == 'L' && ListPos(t, out row, out loop, out frac))
            {
                // Kac / Kfreq set: amplitude / frequency ramp from the row before over the row's time.
                List<double[]> rows = running.Rows[p].Count > row ? running.Rows[p] : running.Rows[0];
                double[] r = rows[row], prev = row > 0 ? rows[row - 1] : r;
                wave = (int)r[0];
                o.F = r[8] > 0 ? prev[1] + (r[1] - prev[1]) * frac : r[1];
                o.Ac = r[4] > 0 ? prev[2] + (r[2] - prev[2]) * frac : r[2];
                o.Dc = r[7];
            }
            else if (run == 'S')
            {
                StepAt(t, out v, out f);
                o.Ac = v;
                o.F = f;
            }
            else if (run == 'U')
            {
                SurgeAt(t, out v);
                o.Ac = v;
                o.F = Num("SURG:FREQ");
                wave = Num("SURG:WAV") == 1 ? 8 : 0;
            }
            string mode = Get("NORM:MODE");
            if (mode == "DC")
            {
                o.Ac = 0;
                o.F = 0;
            }
            else if (mode == "AC")
            {
                o.Dc = 0;
            }
            o.W = WaveOf(wave);
            return o;
        }

        /// <summary>FETC? ALL: per phase U, F, I, P, Ip+, Ip-, CF, PF, Ipeak, VA, Var, Ptot, Udc, Idc, Up+, Up-. Also trips the protection.</summary>
        double[] Measure()
        {
            double[] m = new double[48];
            double ptot = 0, imax = 0, ipk = 0;
            bool open = Get("RELA:MODE") == "OPEN", hold = Num("METE:PEAK:HOLD") == 1;
            for (int p = 0; p < 3; p++)
            {
                Out o = Eff(p);
                if (o == null)
                {
                    continue;
                }
                double su = 0, si = 0, sp = 0, mu = 0, mi = 0, umax = double.MinValue, umin = double.MaxValue, ipos = double.MinValue, ineg = double.MaxValue;
                for (int k = 0; k < Wave.N; k++)
                {
                    double u = o.Dc + o.Ac * o.W.U[k], i = open ? 0 : o.Dc / R + o.Ac * o.W.I[k];
                    su += u * u;
                    si += i * i;
                    sp += u * i;
                    mu += u;
                    mi += i;
                    umax = Math.Max(umax, u);
                    umin = Math.Min(umin, u);
                    ipos = Math.Max(ipos, i);
                    ineg = Math.Min(ineg, i);
                }
                double uRms = Math.Sqrt(su / Wave.N), iRms = Math.Sqrt(si / Wave.N), pw = sp / Wave.N, va = uRms * iRms;
                if (hold)
                {
                    ipos = holdPos[p] = Math.Max(holdPos[p], ipos);
                    ineg = holdNeg[p] = Math.Min(holdNeg[p], ineg);
                }
                double peak = Math.Max(Math.Abs(ipos), Math.Abs(ineg));
                new[] { uRms, o.F, iRms, pw, ipos, ineg, iRms > 0 ? peak / iRms : 0, va > 0 ? pw / va : 0, peak, va, open ? 0 : o.Ac * o.Ac * o.W.Q, 0,
                    mu / Wave.N, mi / Wave.N, umax, umin }.CopyTo(m, 16 * p);
                ptot += pw;
                imax = Math.Max(imax, iRms);
                ipk = Math.Max(ipk, peak);
            }
            for (int p = 0; p < 3; p++)
            {
                m[16 * p + 11] = ptot;
            }
            string g = Get("DEV:TYPE") == "THREEPHASE" ? "THRE" : "PARA";
            Protect(0x04, imax > Num("PROT:RMS:CURR", g), ref overRms, "PROT:RMS", g);
            Protect(0x08, ipk > Num("PROT:PEAK:CURR", g), ref overPeak, "PROT:PEAK", g);
            return m;
        }

        /// <summary>Over-current at once (CTR IMME) or for longer than TIME sets the protection bit and switches the output off.</summary>
        void Protect(int bit, bool over, ref double since, string key, string g)
        {
            if (!over)
            {
                since = -1;
                return;
            }
            if (since < 0)
            {
                since = Now;
            }
            if (Get(key + ":CTR", g) == "IMME" || Now - since >= Num(key + ":TIME", g))
            {
                prot |= bit;
                output = false;
                run = '\0';
                since = -1;
            }
        }

        double Signal(Out o, bool cur, double t)
        {
            double x = o.F * t + o.Theta / 360;
            return cur ? (Get("RELA:MODE") == "OPEN" ? 0 : o.Dc / R + o.Ac * Wave.At(o.W.I, x)) : o.Dc + o.Ac * Wave.At(o.W.U, x);
        }

        /// <summary>Time of the trigger: first crossing of the level with the set slope on the trigger phase; free-running without one.</summary>
        double TriggerTime()
        {
            bool cur = Get("WAVE:TRIG:SOUR") == "CURR";
            string slope = Get("WAVE:TRIG:SLOP");
            double level = Num(cur ? "WAVE:TRIG:CURR" : "WAVE:TRIG:VOLT");
            Out o = Eff(Math.Max(0, "ABC".IndexOf(Get("WAVE:PHAS"))));
            for (int k = 0; o != null && o.F > 0 && k < Wave.N; k++)
            {
                double t1 = k / (Wave.N * o.F), t2 = (k + 1) / (Wave.N * o.F), a = Signal(o, cur, t1) - level, b = Signal(o, cur, t2) - level;
                if ((a < 0 && b >= 0 && slope != "NEG") || (a > 0 && b <= 0 && slope != "POS"))
                {
                    return t1 + (t2 - t1) * a / (a - b);
                }
            }
            return Now;
        }

        /// <summary>WAVE:VOLT|CURR:DATA? for the WAVE:ADDR phase: 500 samples (±127 = ±5 div, trigger at 250, 50 per div), then +div, -div. Frozen after WAVE:STOP.</summary>
        string Scope(bool cur)
        {
            string addr = Get("WAVE:ADDR"), key = addr + cur, s;
            if (!scopeRun && frames.TryGetValue(key, out s))
            {
                return s;
            }
            Out o = Eff(Math.Max(0, "ABC".IndexOf(addr)));
            double div = Num(cur ? "WAVE:CURR:RANG" : "WAVE:VOLT:RANG"), dt = Num("WAVE:SCOP:DIVT"), tt = TriggerTime() + Num("WAVE:TRIG:DEL:TIME");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 500; i++)
            {
                double v = o == null ? 0 : Signal(o, cur, tt + (i - 250) / 50.0 * dt);
                sb.Append(Math.Max(-127, Math.Min(127, (int)Math.Round(127 * v / (5 * div))))).Append(',');
            }
            return frames[key] = sb.Append(F(div)).Append(',').Append(F(-div)).ToString();
        }

        static double Pick(double[] steps, double v)
        {
            foreach (double s in steps)
            {
                if (s >= v)
                    return s;
            }
            return steps[steps.Length - 1];
        }

        /// <summary>WAVE:AUTO: smallest V/div and A/div that hold the peaks in 4 divisions, about 2.5 periods across the screen.</summary>
        void AutoScale()
        {
            int p = Math.Max(0, "ABC".IndexOf(Get("WAVE:ADDR")));
            double[] m = Measure();
            Out o = Eff(p);
            Set("WAVE:VOLT:RANG", "A", F(Pick(new double[] { 1, 2, 5, 10, 20, 50, 100 }, Math.Max(m[16 * p + 14], -m[16 * p + 15]) / 4)));
            Set("WAVE:CURR:RANG", "A", F(Pick(new[] { 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10 }, m[16 * p + 8] / 4)));
            Set("WAVE:SCOP:DIVT", "A", F(Pick(new[] { 0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5 }, o != null && o.F > 0 ? 0.25 / o.F : 0.005)));
            frames.Clear();
        }

        /// <summary>Rms amplitude and phase (0..360 deg, sine reference) of order n of a phase's voltage or current.</summary>
        void Spectrum(Out o, bool cur, int n, out double amp, out double ph)
        {
            if (cur && Get("RELA:MODE") == "OPEN")
                amp = 0;
            else if (n == 0)
                amp = Math.Abs(cur ? o.Dc / R + o.Ac * o.W.Ia[0] : o.Dc + o.Ac * o.W.Ua[0]);
            else
                amp = o.Ac * (cur ? o.W.Ia[n] : o.W.Ua[n]);
            ph = n == 0 || amp < 1e-9 ? 0 : (((cur ? o.W.Ip[n] : o.W.Up[n]) * 180 / Math.PI + n * o.Theta) % 360 + 360) % 360;
        }

        /// <summary>MEAS:HARM? p,U|I: THD (%), THD (fraction), frequency, then amplitude, ratio (to order 1, or to rms with HARM:FORM R) and phase of orders 0..50.</summary>
        string Harmonics(int p, bool cur)
        {
            Out o = Eff(p);
            double[] amp = new double[51], ph = new double[51];
            for (int n = 0; o != null && n <= 50; n++)
            {
                Spectrum(o, cur, n, out amp[n], out ph[n]);
            }
            double rms = Math.Sqrt(amp.Sum(a => a * a)), basis = Get("HARM:FORM") == "R" ? rms : amp[1];
            double thdv = basis > 0 ? Math.Sqrt(amp.Skip(2).Sum(a => a * a)) / basis : 0;
            return string.Join(",", new[] { thdv * 100, thdv, o == null ? 0 : o.F }.Concat(amp).Concat(amp.Select(a => basis > 0 ? a / basis : 0)).Concat(ph).Select(F));
        }

        /// <summary>VECT:DATA?: amplitude and angle of order VECT:ORDE for UA, UB, UC, then IA, IB, IC.</summary>
        string Vector()
        {
            List<double> r = new List<double>();
            foreach (bool cur in new[] { false, true })
            {
                for (int p = 0; p < 3; p++)
                {
                    Out o = Eff(p);
                    double a = 0, ph = 0;
                    if (o != null)
                        Spectrum(o, cur, (int)Num("VECT:ORDE"), out a, out ph);
                    r.Add(a);
                    r.Add(ph);
                }
            }
            return string.Join(",", r.Select(F));
        }
    }
}
