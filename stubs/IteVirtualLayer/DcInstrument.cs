// Stand-in for the instrument layer: a multi-channel DC power supply / electronic load.
using System;
using System.Collections.Generic;

namespace IteVirtualLayer
{
    /// <summary>Holds the channels; "CHAN n" selects the one later commands go to.</summary>
    internal class DcInstrument : Device
    {
        readonly Dictionary<int, DcChannel> FlChannels = new Dictionary<int, DcChannel>();
        int FiChannel = 1;

        internal DcInstrument() : base("LINK 0 0 1\nLINK:MODE NONE")
        {
        }

        DcChannel Channel
        {
            get
            {
                DcChannel channel;
                if (!FlChannels.TryGetValue(FiChannel, out channel))
                {
                    FlChannels[FiChannel] = channel = new DcChannel();
                }
                return channel;
            }
        }

        protected override string Identity { get { return "SIMULATED,DC SOURCE/LOAD,0,1.0"; } }

        internal override string OutputState()
        {
            return Channel.OutputState();
        }

        internal override bool Write(Command command)
        {
            if (command.sHeader == "CHAN" && command.lArguments.Count > 0)
            {
                FiChannel = (int)ParseNumber(command.lArguments[0]);
                return true;
            }
            return base.Write(command) || Channel.Write(command);
        }

        internal override string Query(Command command)
        {
            return command.sHeader == "CHAN" ? FiChannel.ToString() : base.Query(command) ?? Channel.Query(command);
        }
    }

    /// <summary>
    /// One channel, working as a source (SYST:FUNC SOURCE) into a 20 Ω resistor, or as a load
    /// (SYST:FUNC LOAD) on a 24 V supply with 2 Ω inside. Source and load keep their own setpoints.
    /// In voltage priority the source current is held at the current limit CURR:LIM, which a CURR
    /// write in voltage priority sets as well (for supplies that only set CURR); in current priority at CURR.
    /// </summary>
    internal class DcChannel : Device
    {
        const double ResistorOhms = 20, SupplyVolts = 24, SupplyOhms = 2;

        internal DcChannel() : base(@"
SYST:FUNC SOURCE SOUR=SOURCE
VOLT 12 0 60
CURR 1 0 10
CURR:LIM 10 0 10
FUNC VOLTAGE VOLT=VOLTAGE CURR=CURRENT
OUTP 0 0 1 ON=1 OFF=0
L:VOLT 12 0 60
L:CURR 1 0 10
L:FUNC CURRENT VOLT=VOLTAGE CURR=CURRENT RES=RESISTANCE POW=POWER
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
        protected override double Limit(string sHeader, bool bMax)
        {
            return bMax && (sHeader == "CURR" || sHeader == "CURR:LIM") ? Math.Min(10, 300 / Math.Max(Number("VOLT"), 1)) : base.Limit(sHeader, bMax);
        }

        /// <summary>Measured volts and amps; iOperation gets the STAT:OPER bits (0x400 on, 0x10 CV, 0x20 CC), iQuestionable 0x2 when the load cannot regulate.</summary>
        double[] Measure(out int iOperation, out int iQuestionable)
        {
            double dVolts, dAmps;
            iOperation = iQuestionable = 0;
            if (Load)
            {
                string sFunction = Get("L:FUNC");
                double dPower = Number("POW"), dDiscriminant = SupplyVolts * SupplyVolts - 4 * SupplyOhms * dPower;
                dAmps = Number("INP") == 0 ? 0 : sFunction == "VOLTAGE" ? (SupplyVolts - Math.Min(SupplyVolts, Number("L:VOLT"))) / SupplyOhms : sFunction == "CURRENT" ? Number("L:CURR")
                    : sFunction == "POWER" ? (dDiscriminant >= 0 ? (SupplyVolts - Math.Sqrt(dDiscriminant)) / (2 * SupplyOhms) : SupplyVolts / (2 * SupplyOhms)) : SupplyVolts / (Number("RES") + SupplyOhms);
                if (dAmps > Limit("L:CURR", true))
                {
                    dAmps = Limit("L:CURR", true);
                    iQuestionable = 0x2;
                }
                dVolts = SupplyVolts - dAmps * SupplyOhms;
                if (Number("INP") == 1)
                {
                    iOperation = 0x400 | (sFunction == "VOLTAGE" ? 0x10 : 0x20);
                }
                return new[] { dVolts, dAmps };
            }
            if (Number("OUTP") == 0)
            {
                return new double[] { 0, 0 };
            }
            double dHeldAmps = Get("FUNC") == "CURRENT" ? Number("CURR") : Number("CURR:LIM");
            dVolts = Math.Min(Number("VOLT"), dHeldAmps * ResistorOhms);
            iOperation = 0x400 | (Number("VOLT") <= dHeldAmps * ResistorOhms ? 0x10 : 0x20);
            return new[] { dVolts, dVolts / ResistorOhms };
        }

        // As a load, VOLT, CURR and FUNC address the load's own setpoints (L:VOLT, L:CURR, L:FUNC).
        void ToLoadSetting(Command command)
        {
            if (Load && (command.sHeader == "VOLT" || command.sHeader == "CURR" || command.sHeader == "FUNC"))
            {
                command.sHeader = "L:" + command.sHeader;
            }
        }

        internal override bool Write(Command command)
        {
            ToLoadSetting(command);
            if (command.sHeader == "CURR" && Get("FUNC") == "VOLTAGE")
            {
                base.Write(new Command { sHeader = "CURR:LIM", lArguments = command.lArguments });
            }
            return base.Write(command);
        }

        internal override string Query(Command command)
        {
            int iOperation, iQuestionable;
            double[] aMeasured = Measure(out iOperation, out iQuestionable);
            switch (command.sHeader)
            {
                case "FETC":
                    return Format(aMeasured[0]) + "," + Format(aMeasured[1]) + "," + Format(aMeasured[0] * aMeasured[1]) + ",0,0";
                case "FETC:VOLT":
                    return Format(aMeasured[0]);
                case "FETC:CURR":
                    return Format(aMeasured[1]);
                case "STAT:OPER:COND":
                    return iOperation.ToString();
                case "STAT:QUES:COND":
                    return iQuestionable.ToString();
            }
            ToLoadSetting(command);
            return base.Query(command);
        }
    }
}
