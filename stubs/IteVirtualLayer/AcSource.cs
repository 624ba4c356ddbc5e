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
            public string Name = "";
            public List<double[]>[] Rows = { new List<double[]>(), new List<double[]>(), new List<double[]>() };
            public string[] Opts;

            public ListData Copy()
            {
                return new ListData { Name = Name, Opts = Opts, Rows = Rows.Select(r => r.Select(x => (double[])x.Clone()).ToList()).ToArray() };
            }
        }

        static readonly string[] ListOpts = { "LIST:REPE", "LIST:JUMP", "LIST:ENDS" };
        ListData list = new ListData();
        readonly List<ListData> lists = new List<ListData>();
        ListData running;

        readonly double[][] thd = new double[51][], thdOut = new double[51][];
        string selfName = "";
        double[] selfPts = new double[1024];
        readonly List<KeyValuePair<string, double[]>> selfWaves = new List<KeyValuePair<string, double[]>>();
        int selfSel = -1;

        bool output;
        int prot;
        char run;
        double t0;

        internal AcSource() : base(Table)
        {
            for (int n = 0; n < 51; n++)
            {
                thd[n] = new double[2];
                thdOut[n] = new double[2];
            }
        }

        protected override string Idn { get { return "SIMULATED,AC SOURCE,0,1.0"; } }

        internal override string OutputState()
        {
            return output ? "1" : "0";
        }

        protected override double Limit(string h, bool max)
        {
            bool low = Get("RANG") == "LOW";
            switch (h)
            {
                case "NORM:VOLT:AC":
                    return max ? (low ? 150 : 300) : 0;
                case "NORM:VOLT:DC":
                    return (max ? 1 : -1) * (low ? 212 : 424);
                case "SURG:PERI":
                    return max ? 100 : 1 / Num("SURG:FREQ");
                case "SURG:WID":
                    return max ? Num("SURG:PERI") : 0.0005;
                case "SURG:PERC":
                    return max ? 300 / Math.Max(Num("SURG:RMS"), 1) - 1 : -1;
            }
            return base.Limit(h, max);
        }

        int Find<T>(IEnumerable<T> items, Func<T, string> name, string n)
        {
            return items.Select(name).ToList().FindIndex(x => string.Equals(x, n, StringComparison.OrdinalIgnoreCase));
        }

        static char Kind(string h)
        {
            return h.StartsWith("LIST") ? 'L' : h.StartsWith("STEP") ? 'S' : 'U';
        }

        void Start(char kind)
        {
            run = kind;
            t0 = Now;
            output = prot == 0;
        }

        /// <summary>Row, loop and fraction of the row reached by the running list at time t; false once it is over.</summary>
        bool ListPos(double t, out int row, out int loop, out double frac)
        {
            List<double[]> a = running.Rows[0];
            double total = a.Sum(r => r[3]), repe = Val(running.Opts[0]);
            row = loop = 0;
            frac = 0;
            if (total <= 0 || (repe > 0 && t >= total * repe))
            {
                return false;
            }
            loop = (int)(t / total);
            t -= loop * total;
            while (row < a.Count - 1 && t >= a[row][3])
            {
                t -= a[row][3];
                row++;
            }
            frac = a[row][3] > 0 ? Math.Min(1, t / a[row][3]) : 1;
            return true;
        }

        static int Points(double start, double stop, double step)
        {
            return step > 0 ? (int)(Math.Abs(stop - start) / step + 1e-9) + 1 : 1;
        }

        /// <summary>Voltage and frequency of the step sweep at time t (priority quantity changes fastest); returns the run length.</summary>
        double StepAt(double t, out double v, out double f)
        {
            double vs = Num("STEP:VOLT:STAR"), ve = Num("STEP:VOLT:STOP"), vi = Num("STEP:VOLT:INTE");
            double fs = Num("STEP:FREQ:STAR"), fe = Num("STEP:FREQ:STOP"), fi = Num("STEP:FREQ:INTE"), dt = Num("STEP:TIME:INTE");
            int nv = Points(vs, ve, vi), nf = Points(fs, fe, fi), k = (int)(t / dt) % (nv * nf);
            bool voltFirst = Get("STEP:PRI") != "FREQ";
            v = vs + Math.Sign(ve - vs) * vi * (voltFirst ? k % nv : k / nf);
            f = fs + Math.Sign(fe - fs) * fi * (voltFirst ? k / nv : k % nf);
            return nv * nf * dt * Num("STEP:REP");
        }

        /// <summary>Surge/sag: one period at SURG:RMS with the level changed by PERC for WID seconds from the start angle; returns the run length.</summary>
        double SurgeAt(double t, out double v)
        {
            double ts = Num("SURG:STAR") / 360 / Num("SURG:FREQ"), wid = Num("SURG:WID");
            v = Num("SURG:RMS") * (t >= ts && t < ts + wid ? 1 + Num("SURG:PERC") : 1);
            return Math.Max(Num("SURG:PERI"), ts + wid);
        }

        /// <summary>Ends a run whose time is up: a list then switches off (ENDS 0) or keeps its last row (ENDS 1).</summary>
        protected override void Tick()
        {
            double t = Now - t0, v, f;
            int row, loop;
            bool over = run == 'L' ? !ListPos(t, out row, out loop, out v) : run == 'S' ? t >= StepAt(t, out v, out f) : run == 'U' && t >= SurgeAt(t, out v);
            if (!over)
            {
                return;
            }
            if (run == 'L' && Val(running.Opts[2]) == 0)
            {
                output = false;
            }
            else if (run == 'L' && running.Rows[0].Count > 0)
            {
                for (int p = 0; p < 3; p++)
                {
                    List<double[]> rows = running.Rows[p].Count > 0 ? running.Rows[p] : running.Rows[0];
                    double[] r = rows[rows.Count - 1];
                    Set("NORM:VOLT:AC", "ABC".Substring(p, 1), F(r[2]));
                    Set("NORM:FREQ", "A", F(r[1]));
                    Set("NORM:WAVE", "A", F(r[0]));
                }
            }
            run = '\0';
        }

        internal override bool Write(Cmd c)
        {
            string a0 = c.A.Count > 0 ? c.A[0] : "", a1 = c.A.Count > 1 ? c.A[1] : "";
            int i;
            switch (c.H)
            {
                case "OUTP":
                    output = Val(c.A.Count > 0 ? c.A[c.A.Count - 1] : "0") == 1 && prot == 0;
                    if (!output)
                        run = '\0';
                    return true;
                case "SYST:PROT:CLEA":
                    prot = 0;
                    return true;
                case "NORM:VOLT:AC":
                    if (Get("NORM:SYNC") == "ENABLE" && c.A.Count > 1)
                        c.A[0] = "ALL";
                    break;
                case "SURG:PERC":
                    if (c.A.Count > 0)
                        c.A[0] = F(Val(a0) / 100);
                    break;
                case "METE:PEAK:HOLD":
                    Array.Clear(holdPos, 0, 3);
                    Array.Clear(holdNeg, 0, 3);
                    break;
                case "LIST:CLE":
                    list = new ListData { Name = list.Name };
                    return true;
                case "LIST:NAME":
                    list.Name = a0;
                    return true;
                case "LIST:RECO":
                    List<double[]> rows = list.Rows[Math.Max(0, "ABC".IndexOf(a0.ToUpperInvariant()))];
                    double[] row = Split(c.A.Count > 2 ? c.A[2] : "", ',').Select(Val).Concat(new double[10]).Take(10).ToArray();
                    for (i = (int)Val(a1); rows.Count <= i;)
                        rows.Add(new double[10]);
                    rows[i] = row;
                    return true;
                case "LIST:SAVE":
                    list.Opts = ListOpts.Select(o => Get(o)).ToArray();
                    i = Find(lists, l => l.Name, list.Name);
                    if (i >= 0)
                        lists[i] = list.Copy();
                    else
                        lists.Add(list.Copy());
                    return true;
                case "LIST:CONF":
                    return true;
                case "LIST:RECA":
                    i = Find(lists, l => l.Name, a0);
                    if (i >= 0)
                    {
                        list = lists[i].Copy();
                        for (int k = 0; k < 3; k++)
                            Set(ListOpts[k], "A", list.Opts[k]);
                    }
                    return true;
                case "LIST:RUN":
                    running = list.Copy();
                    running.Opts = ListOpts.Select(o => Get(o)).ToArray();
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
                    if (run == Kind(c.H))
                        run = '\0';
                    return true;
                case "WAVE:RUN":
                case "WAVE:STOP":
                case "WAVE:SING":
                    scopeRun = c.H == "WAVE:RUN";
                    frames.Clear();
                    return true;
                case "WAVE:AUTO":
                    AutoScale();
                    return true;
                case "NORM:THD:ORD:DATA":
                    double[] d = Split(a1, ',').Select(Val).ToArray();
                    if (d.Length >= 3 && d[0] >= 2 && d[0] <= 50)
                        thd[(int)d[0]] = new[] { d[1], d[2] };
                    return true;
                case "NORM:THD:CLE":
                    for (i = 0; i < 51; i++)
                        thd[i] = new double[2];
                    return true;
                case "NORM:THD:DOWN":
                    Array.Copy(thd, thdOut, 51);
                    waves.Clear();
                    return true;
                case "SELF:NAME":
                    selfName = a0;
                    selfPts = new double[1024];
                    return true;
                case "SELF:GROU:DATA":
                    List<string> v = Split(a1, ',');
                    for (i = 0; i < 16 && i < v.Count && Val(a0) * 16 + i < 1024; i++)
                        selfPts[(int)Val(a0) * 16 + i] = Val(v[i]);
                    return true;
                case "SELF:SAVE":
                case "SELF:SAVE:EXIS":
                    i = c.H == "SELF:SAVE" ? Find(selfWaves, w => w.Key, selfName) : (int)Val(a0);
                    if (i >= 0 && i < selfWaves.Count)
                        selfWaves[i] = new KeyValuePair<string, double[]>(selfName, selfPts);
                    else if (selfWaves.Count < 5)
                        selfWaves.Add(new KeyValuePair<string, double[]>(selfName, selfPts));
                    selfPts = (double[])selfPts.Clone();
                    waves.Clear();
                    return true;
                case "SELF:RECA":
                    selfSel = Find(selfWaves, w => w.Key, a0);
                    return true;
            }
            return base.Write(c);
        }

        internal override string Query(Cmd c)
        {
            string a0 = c.A.Count > 0 ? c.A[0].ToUpperInvariant() : "", a1 = c.A.Count > 1 ? c.A[1].ToUpperInvariant() : "";
            int i = (int)Val(a1 == "" ? a0 : a1), row, loop;
            double frac;
            List<double[]> rows = list.Rows[Math.Max(0, "ABC".IndexOf(a0))];
            switch (c.H)
            {
                case "FETC":
                    return string.Join(",", Measure().Select(F));
                case "PROT":
                    Measure();
                    return prot.ToString();
                case "OUTP":
                    return OutputState();
                case "LIST:RUN:STAT":
                case "STEP:STAT":
                case "SURG:STAT":
                    return run == Kind(c.H) ? "1" : "0";
                case "LIST:RUN:RECO":
                    return run == 'L' && ListPos(Now - t0, out row, out loop, out frac) ? row.ToString() : "0";
                case "LIST:RUN:REPE":
                    return run == 'L' && ListPos(Now - t0, out row, out loop, out frac) ? (loop + 1).ToString() : "0";
                case "LIST:RECA:NUM":
                    return lists.Count.ToString();
                case "LIST:RECA:NAME":
                    return i >= 0 && i < lists.Count ? lists[i].Name : "";
                case "LIST:RECO:NUM":
                    return list.Rows[0].Count.ToString();
                case "LIST:RECO":
                    return i >= 0 && i < rows.Count ? string.Join(",", rows[i].Select(F)) : null;
                case "SELF:RECA:NUM":
                    return selfWaves.Count.ToString();
                case "SELF:RECA:NAME":
                    return i >= 0 && i < selfWaves.Count ? selfWaves[i].Key : "";
                case "SELF:GROU:DATA":
                    double[] pts = selfSel >= 0 && selfSel < selfWaves.Count ? selfWaves[selfSel].Value : new double[1024];
                    return i >= 0 && i < 64 ? string.Join(",", pts.Skip(i * 16).Take(16).Select(v => F(Math.Round(v, 4)))) : null;
                case "NORM:THD:ORD:DATA":
                    return i >= 2 && i <= 50 ? F(thd[i][0]) + "," + F(thd[i][1]) : null;
                case "NORM:VOLT:AC":
                    if (a0 == "ALL" && c.A.Count == 1)
                        return F(Num(c.H, "A")) + "," + F(Num(c.H, "B")) + "," + F(Num(c.H, "C"));
                    break;
                case "WAVE:VOLT:DATA":
                case "WAVE:CURR:DATA":
                    return Scope(c.H == "WAVE:CURR:DATA");
                case "MEAS:HARM":
                    return Harmonics(Math.Max(0, "ABC".IndexOf(a0)), a1 == "I");
                case "VECT:DATA":
                    return Vector();
            }
            return base.Query(c);
        }
    }
}
