// Stand-in for the instrument layer: a multi-channel DC power supply / electronic load.
using System;
using System.Collections.Generic;

namespace IteVirtualLayer
{
    /// <summary>Holds the channels; "CHAN n" selects the one later commands go to.</summary>
    internal class DcInstrument : Device
    {
        readonly Dictionary<int, DcChannel> chans = new Dictionary<int, DcChannel>();
        int chan = 1;

        internal DcInstrument() : base("LINK 0 0 1\nLINK:MODE NONE")
        {
        }

        DcChannel Ch
        {
            get
            {
                DcChannel c;
                if (!chans.TryGetValue(chan, out c))
                {
                    chans[chan] = c = new DcChannel();
                }
                return c;
            }
        }

        protected override string Idn { get { return "SIMULATED,DC SOURCE/LOAD,0,1.0"; } }

        internal override string OutputState()
        {
            return Ch.OutputState();
        }

        internal override bool Write(Cmd c)
        {
            if (c.H == "CHAN" && c.A.Count > 0)
            {
                chan = (int)Val(c.A[0]);
                return true;
            }
            return base.Write(c) || Ch.Write(c);
        }

        internal override string Query(Cmd c)
        {
            return c.H == "CHAN" ? chan.ToString() : base.Query(c) ?? Ch.Query(c);
        }
    }

    /// <summary>
    /// One channel, working as a source (SYST:FUNC SOURCE) into a 20 Ω resistor, or as a load
    /// (SYST:FUNC LOAD) on a 24 V supply with 2 Ω inside. Source and load keep their own setpoints.
    /// In voltage priority the source current is held at CURR and at the current limit CURR:LIM
    /// (at its maximum until written, for supplies that only set CURR); in current priority at CURR.
    /// </summary>
    internal class DcChannel : Device
    {
        const double Rext = 20, E = 24, Rint = 2;

        internal DcChannel() : base(@"
SYST:FUNC SOURCE SOUR=SOURCE
VOLT 12 0 60
CURR 1 0 10
CURR:LIM 10 0 10
FUNC VOLTAGE VOLT=VOLTAGE CURR=CURRENT
OUTP 0 0 1 ON=1 OFF=0
L:VOLT 12 0 60
L:CURR 1 0 10
L:FUNC CURRENT VOLT=VOLTAGE CURR=CURRENT RES=RESISTNACE RESISTANCE=RESISTNACE POW=POWER
RES 10 0.1 10000
POW 10 0 300
INP 0 0 1 ON=1 OFF=0")
        {
        }

        bool Load { get { return Get("SYST:FUNC") == "LOAD"; } }

        internal override string OutputState()
        {
            return Get(Load ? "INP" : "OUTP");
        }

        // The source current is limited by its 300 W rating.
        protected override double Limit(string h, bool max)
        {
            return max && (h == "CURR" || h == "CURR:LIM") ? Math.Min(10, 300 / Math.Max(Num("VOLT"), 1)) : base.Limit(h, max);
        }

        /// <summary>Measured volts and amps; oper gets the STAT:OPER bits (0x400 on, 0x10 CV, 0x20 CC), ques 0x2 when the load cannot regulate.</summary>
        double[] Measure(out int oper, out int ques)
        {
            double v, i;
            oper = ques = 0;
            if (Load)
            {
                string f = Get("L:FUNC");
                double p = Num("POW"), d = E * E - 4 * Rint * p;
                i = Num("INP") == 0 ? 0 : f == "VOLTAGE" ? (E - Math.Min(E, Num("L:VOLT"))) / Rint : f == "CURRENT" ? Num("L:CURR")
                    : f == "POWER" ? (d >= 0 ? (E - Math.Sqrt(d)) / (2 * Rint) : E / (2 * Rint)) : E / (Num("RES") + Rint);
                if (i > Limit("L:CURR", true))
                {
                    i = Limit("L:CURR", true);
                    ques = 0x2;
                }
                v = E - i * Rint;
                if (Num("INP") == 1)
                    oper = 0x400 | (f == "VOLTAGE" ? 0x10 : 0x20);
                return new[] { v, i };
            }
            if (Num("OUTP") == 0)
            {
                return new double[] { 0, 0 };
            }
            double held = Get("FUNC") == "CURRENT" ? Num("CURR") : Math.Min(Num("CURR"), Num("CURR:LIM"));
            v = Math.Min(Num("VOLT"), held * Rext);
            oper = 0x400 | (Num("VOLT") <= held * Rext ? 0x10 : 0x20);
            return new[] { v, v / Rext };
        }

        internal override bool Write(Cmd c)
        {
            if (Load && (c.H == "VOLT" || c.H == "CURR" || c.H == "FUNC"))
            {
                c.H = "L:" + c.H;
            }
            return base.Write(c);
        }

        internal override string Query(Cmd c)
        {
            int oper, ques;
            double[] m = Measure(out oper, out ques);
            switch (c.H)
            {
                case "FETC":
                    return F(m[0]) + "," + F(m[1]) + "," + F(m[0] * m[1]) + ",0,0";
                case "FETC:VOLT":
                    return F(m[0]);
                case "FETC:CURR":
                    return F(m[1]);
                case "STAT:OPER:COND":
                    return oper.ToString();
                case "STAT:QUES:COND":
                    return ques.ToString();
            }
            if (Load && (c.H == "VOLT" || c.H == "CURR" || c.H == "FUNC"))
            {
                c.H = "L:" + c.H;
            }
            return base.Query(c);
        }
    }
}
