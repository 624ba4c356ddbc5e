// Stand-in for the instrument layer: command parsing and the table-driven setting store shared
// by the simulated instruments.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace IteVirtualLayer
{
    /// <summary>One SCPI command: header in upper-case short form (each node cut to 4 letters), query flag, arguments (quotes removed).</summary>
    internal class Command
    {
        internal string sHeader;
        internal bool bQuery;
        internal List<string> lArguments = new List<string>();

        internal static Command Parse(string sText)
        {
            sText = sText.Trim().TrimStart(':');
            if (sText == "")
            {
                return null;
            }
            int iSpace = sText.IndexOf(' ');
            string sHead = iSpace < 0 ? sText : sText.Substring(0, iSpace);
            Command command = new Command { bQuery = sHead.EndsWith("?") };
            command.sHeader = string.Join(":", sHead.TrimEnd('?').ToUpperInvariant().Split(':').Select(sNode => sNode.Length > 4 ? sNode.Substring(0, 4) : sNode));
            if (iSpace >= 0)
            {
                foreach (string sArgument in Device.Split(sText.Substring(iSpace + 1), ','))
                {
                    string sTrimmed = sArgument.Trim();
                    command.lArguments.Add(sTrimmed.Length > 1 && sTrimmed[0] == '\'' && sTrimmed[sTrimmed.Length - 1] == '\'' ? sTrimmed.Substring(1, sTrimmed.Length - 2).Replace("''", "'") : sTrimmed);
                }
            }
            return command;
        }
    }

    /// <summary>
    /// A simulated instrument. Plain "X value" / "X?" settings come from a table, one line each:
    /// "HEADER default [min max] [P|G] [WRITTEN=ANSWERED ...]" (P: per phase A/B/C, G: per PARA/THRE),
    /// or "ALIAS=HEADER". Numbers are clamped to their limits; "X? MAX", "X:MAX?" and "X:LIM? sel,max" answer them.
    /// </summary>
    internal abstract class Device
    {
        static readonly Stopwatch FClock = Stopwatch.StartNew();

        class Definition
        {
            public bool bText;
            public double dMin, dMax;
            public string[] aSelectors;
            public Dictionary<string, string> lAnswers = new Dictionary<string, string>();
        }

        readonly Dictionary<string, Definition> FlDefinitions = new Dictionary<string, Definition>();
        readonly Dictionary<string, string> FlAliases = new Dictionary<string, string>();
        readonly Dictionary<string, string> FlValues = new Dictionary<string, string>();

        protected Device(string sTable)
        {
            foreach (string sLine in sTable.Split('\n'))
            {
                string[] aFields = sLine.Trim().Split(' ');
                if (aFields[0].Contains("="))
                {
                    FlAliases[aFields[0].Split('=')[0]] = aFields[0].Split('=')[1];
                    continue;
                }
                if (aFields.Length < 2)
                {
                    continue;
                }
                string[] aDefaults = aFields[1].Split('/');
                Definition definition = new Definition { bText = double.IsNaN(ParseNumber(aDefaults[0])) };
                int iField = 2;
                if (!definition.bText)
                {
                    definition.dMin = ParseNumber(aFields[2]);
                    definition.dMax = ParseNumber(aFields[3]);
                    iField = 4;
                }
                for (; iField < aFields.Length; iField++)
                {
                    if (aFields[iField] == "P")
                    {
                        definition.aSelectors = new[] { "A", "B", "C" };
                    }
                    else if (aFields[iField] == "G")
                    {
                        definition.aSelectors = new[] { "PARA", "THRE" };
                    }
                    else
                    {
                        definition.lAnswers[aFields[iField].Split('=')[0]] = aFields[iField].Split('=')[1];
                    }
                }
                FlDefinitions[aFields[0]] = definition;
                for (int iSelector = 0; iSelector < (definition.aSelectors == null ? 1 : definition.aSelectors.Length); iSelector++)
                {
                    FlValues[Key(aFields[0], definition.aSelectors == null ? null : definition.aSelectors[iSelector])] = aDefaults[Math.Min(iSelector, aDefaults.Length - 1)];
                }
            }
        }

        internal static double Now { get { return FClock.Elapsed.TotalSeconds; } }

        internal static string Format(double dValue)
        {
            return (Math.Round(dValue, 5) + 0.0).ToString("0.#####", CultureInfo.InvariantCulture);
        }

        internal static double ParseNumber(string sText)
        {
            double dValue;
            return double.TryParse(sText, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) ? dValue : double.NaN;
        }

        /// <summary>Splits on the separator outside single-quoted strings.</summary>
        internal static List<string> Split(string sText, char cSeparator)
        {
            List<string> lParts = new List<string>();
            bool bQuoted = false;
            int iStart = 0;
            for (int iChar = 0; iChar < sText.Length; iChar++)
            {
                if (sText[iChar] == '\'')
                {
                    bQuoted = !bQuoted;
                }
                else if (sText[iChar] == cSeparator && !bQuoted)
                {
                    lParts.Add(sText.Substring(iStart, iChar - iStart));
                    iStart = iChar + 1;
                }
            }
            lParts.Add(sText.Substring(iStart));
            return lParts;
        }

        string Key(string sHeader, string sSelector)
        {
            string[] aSelectors = FlDefinitions[sHeader].aSelectors;
            return aSelectors == null ? sHeader : sHeader + "|" + (aSelectors.Contains(sSelector) ? sSelector : aSelectors[0]);
        }

        protected string Resolve(string sHeader)
        {
            string sTarget;
            return FlAliases.TryGetValue(sHeader, out sTarget) ? sTarget : sHeader;
        }

        protected bool Has(string sHeader)
        {
            return FlDefinitions.ContainsKey(sHeader);
        }

        internal string Get(string sHeader, string sSelector = "A")
        {
            return FlValues[Key(sHeader, sSelector)];
        }

        internal double Number(string sHeader, string sSelector = "A")
        {
            return ParseNumber(Get(sHeader, sSelector));
        }

        /// <summary>Stores a written value ("ALL" sets every phase), then keeps every number inside its (possibly changed) limits.</summary>
        protected void Set(string sHeader, string sSelector, string sValue)
        {
            Definition definition = FlDefinitions[sHeader];
            string sAnswer;
            sValue = sValue.Trim().ToUpperInvariant();
            if (definition.lAnswers.TryGetValue(sValue, out sAnswer))
            {
                sValue = sAnswer;
            }
            if (!definition.bText && double.IsNaN(ParseNumber(sValue)))
            {
                return;
            }
            foreach (string sEach in sSelector == "ALL" && definition.aSelectors != null ? definition.aSelectors : new[] { sSelector })
            {
                FlValues[Key(sHeader, sEach)] = sValue;
            }
            foreach (string sKey in FlValues.Keys.ToList())
            {
                string sBase = sKey.Split('|')[0];
                if (!FlDefinitions[sBase].bText)
                {
                    FlValues[sKey] = Format(Math.Max(Limit(sBase, false), Math.Min(Limit(sBase, true), ParseNumber(FlValues[sKey]))));
                }
            }
        }

        protected virtual double Limit(string sHeader, bool bMax)
        {
            return bMax ? FlDefinitions[sHeader].dMax : FlDefinitions[sHeader].dMin;
        }

        protected virtual string Identity { get { return "SIMULATED,INSTRUMENT,0,1.0"; } }

        protected virtual void Tick()
        {
        }

        internal virtual string OutputState()
        {
            return null;
        }

        /// <summary>Runs every ';'-separated command of a message; returns the reply of its query, or null.</summary>
        internal string Run(string sMessage)
        {
            string sReply = null;
            foreach (string sPart in Split(sMessage, ';'))
            {
                Command command = Command.Parse(sPart);
                if (command == null)
                {
                    continue;
                }
                Tick();
                if (command.bQuery)
                {
                    sReply = Query(command);
                    if (sReply == null)
                    {
                        Console.Error.WriteLine("IteVirtualLayer: unknown query " + sPart);
                    }
                }
                else if (!Write(command))
                {
                    Console.Error.WriteLine("IteVirtualLayer: unknown command " + sPart);
                }
            }
            return sReply;
        }

        internal virtual bool Write(Command command)
        {
            if (command.sHeader == "SYST:REM" || command.sHeader == "SYST:LOC")
            {
                return true;
            }
            string sHeader = Resolve(command.sHeader);
            if (!Has(sHeader) || command.lArguments.Count == 0)
            {
                return false;
            }
            Set(sHeader, command.lArguments.Count > 1 ? command.lArguments[0].ToUpperInvariant() : "A", command.lArguments[command.lArguments.Count - 1]);
            return true;
        }

        internal virtual string Query(Command command)
        {
            string sHeader = command.sHeader;
            string sMaxMin = command.lArguments.Count > 0 ? command.lArguments[command.lArguments.Count - 1].ToUpperInvariant() : "";
            if (sHeader == "*IDN")
            {
                return Identity;
            }
            if (!Has(Resolve(sHeader)) && (sHeader.EndsWith(":LIM") || sHeader.EndsWith(":MAX") || sHeader.EndsWith(":MIN")))
            {
                if (!sHeader.EndsWith(":LIM"))
                {
                    sMaxMin = sHeader.Substring(sHeader.Length - 3);
                }
                sHeader = sHeader.Substring(0, sHeader.Length - 4);
            }
            sHeader = Resolve(sHeader);
            if (!Has(sHeader))
            {
                return null;
            }
            if (sMaxMin == "MAX" || sMaxMin == "MIN")
            {
                return Format(Limit(sHeader, sMaxMin == "MAX"));
            }
            return Get(sHeader, command.lArguments.Count > 0 ? command.lArguments[0].ToUpperInvariant() : "A");
        }
    }
}
