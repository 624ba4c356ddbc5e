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
    internal class Cmd
    {
        internal string H;
        internal bool Q;
        internal List<string> A = new List<string>();

        internal static Cmd Parse(string s)
        {
            s = s.Trim().TrimStart(':');
            if (s == "")
            {
                return null;
            }
            int sp = s.IndexOf(' ');
            string head = sp < 0 ? s : s.Substring(0, sp);
            Cmd c = new Cmd { Q = head.EndsWith("?") };
            c.H = string.Join(":", head.TrimEnd('?').ToUpperInvariant().Split(':').Select(n => n.Length > 4 ? n.Substring(0, 4) : n));
            if (sp >= 0)
            {
                foreach (string a in Device.Split(s.Substring(sp + 1), ','))
                {
                    string t = a.Trim();
                    c.A.Add(t.Length > 1 && t[0] == '\'' && t[t.Length - 1] == '\'' ? t.Substring(1, t.Length - 2).Replace("''", "'") : t);
                }
            }
            return c;
        }
    }

    /// <summary>
    /// A simulated instrument. Plain "X value" / "X?" settings come from a table, one line each:
    /// "HEADER default [min max] [P|G] [WRITTEN=ANSWERED ...]" (P: per phase A/B/C, G: per PARA/THRE),
    /// or "ALIAS=HEADER". Numbers are clamped to their limits; "X? MAX", "X:MAX?" and "X:LIM? sel,max" answer them.
    /// </summary>
    internal abstract class Device
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        class Def
        {
            public bool Text;
            public double Min, Max;
            public string[] Sel;
            public Dictionary<string, string> Map = new Dictionary<string, string>();
        }

        readonly Dictionary<string, Def> defs = new Dictionary<string, Def>();
        readonly Dictionary<string, string> alias = new Dictionary<string, string>();
        readonly Dictionary<string, string> vals = new Dictionary<string, string>();

        protected Device(string table)
        {
            foreach (string line in table.Split('\n'))
            {
                string[] f = line.Trim().Split(' ');
                if (f[0].Contains("="))
                {
                    alias[f[0].Split('=')[0]] = f[0].Split('=')[1];
                    continue;
                }
                if (f.Length < 2)
                {
                    continue;
                }
                string[] init = f[1].Split('/');
                Def d = new Def { Text = double.IsNaN(Val(init[0])) };
                int i = 2;
                if (!d.Text)
                {
                    d.Min = Val(f[2]);
                    d.Max = Val(f[3]);
                    i = 4;
                }
                for (; i < f.Length; i++)
                {
                    if (f[i] == "P")
                        d.Sel = new[] { "A", "B", "C" };
                    else if (f[i] == "G")
                        d.Sel = new[] { "PARA", "THRE" };
                    else
                        d.Map[f[i].Split('=')[0]] = f[i].Split('=')[1];
                }
                defs[f[0]] = d;
                for (int k = 0; k < (d.Sel == null ? 1 : d.Sel.Length); k++)
                {
                    vals[Key(f[0], d.Sel == null ? null : d.Sel[k])] = init[Math.Min(k, init.Length - 1)];
                }
            }
        }

        internal static double Now { get { return clock.Elapsed.TotalSeconds; } }

        internal static string F(double v)
        {
            return (Math.Round(v, 5) + 0.0).ToString("0.#####", CultureInfo.InvariantCulture);
        }

        internal static double Val(string s)
        {
            double v;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : double.NaN;
        }

        /// <summary>Splits on sep outside single-quoted strings.</summary>
        internal static List<string> Split(string s, char sep)
        {
            List<string> r = new List<string>();
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\'')
                    quoted = !quoted;
                else if (s[i] == sep && !quoted)
                {
                    r.Add(s.Substring(start, i - start));
                    start = i + 1;
                }
            }
            r.Add(s.Substring(start));
            return r;
        }

        string Key(string h, string sel)
        {
            string[] s = defs[h].Sel;
            return s == null ? h : h + "|" + (s.Contains(sel) ? sel : s[0]);
        }

        protected string Resolve(string h)
        {
            string a;
            return alias.TryGetValue(h, out a) ? a : h;
        }

        protected bool Has(string h)
        {
            return defs.ContainsKey(h);
        }

        internal string Get(string h, string sel = "A")
        {
            return vals[Key(h, sel)];
        }

        internal double Num(string h, string sel = "A")
        {
            return Val(Get(h, sel));
        }

        /// <summary>Stores a written value ("ALL" sets every phase), then keeps every number inside its (possibly changed) limits.</summary>
        protected void Set(string h, string sel, string v)
        {
            Def d = defs[h];
            string m;
            v = v.Trim().ToUpperInvariant();
            if (d.Map.TryGetValue(v, out m))
            {
                v = m;
            }
            if (!d.Text && double.IsNaN(Val(v)))
            {
                return;
            }
            foreach (string s in sel == "ALL" && d.Sel != null ? d.Sel : new[] { sel })
            {
                vals[Key(h, s)] = v;
            }
            foreach (string k in vals.Keys.ToList())
            {
                string b = k.Split('|')[0];
                if (!defs[b].Text)
                {
                    vals[k] = F(Math.Max(Limit(b, false), Math.Min(Limit(b, true), Val(vals[k]))));
                }
            }
        }

        protected virtual double Limit(string h, bool max)
        {
            return max ? defs[h].Max : defs[h].Min;
        }

        protected virtual string Idn { get { return "SIMULATED,INSTRUMENT,0,1.0"; } }

        protected virtual void Tick()
        {
        }

        internal virtual string OutputState()
        {
            return null;
        }

        /// <summary>Runs every ';'-separated command of a message; returns the reply of its query, or null.</summary>
        internal string Run(string msg)
        {
            string reply = null;
            foreach (string part in Split(msg, ';'))
            {
                Cmd c = Cmd.Parse(part);
                if (c == null)
                {
                    continue;
                }
                Tick();
                if (c.Q)
                {
                    reply = Query(c);
                    if (reply == null)
                        Console.Error.WriteLine("IteVirtualLayer: unknown query " + part);
                }
                else if (!Write(c))
                {
                    Console.Error.WriteLine("IteVirtualLayer: unknown command " + part);
                }
            }
            return reply;
        }

        internal virtual bool Write(Cmd c)
        {
            if (c.H == "SYST:REM" || c.H == "SYST:LOC")
            {
                return true;
            }
            string h = Resolve(c.H);
            if (!Has(h) || c.A.Count == 0)
            {
                return false;
            }
            Set(h, c.A.Count > 1 ? c.A[0].ToUpperInvariant() : "A", c.A[c.A.Count - 1]);
            return true;
        }

        internal virtual string Query(Cmd c)
        {
            string h = c.H;
            string mm = c.A.Count > 0 ? c.A[c.A.Count - 1].ToUpperInvariant() : "";
            if (h == "*IDN")
            {
                return Idn;
            }
            if (!Has(Resolve(h)) && (h.EndsWith(":LIM") || h.EndsWith(":MAX") || h.EndsWith(":MIN")))
            {
                if (!h.EndsWith(":LIM"))
                    mm = h.Substring(h.Length - 3);
                h = h.Substring(0, h.Length - 4);
            }
            h = Resolve(h);
            if (!Has(h))
            {
                return null;
            }
            if (mm == "MAX" || mm == "MIN")
            {
                return F(Limit(h, mm == "MAX"));
            }
            return Get(h, c.A.Count > 0 ? c.A[0].ToUpperInvariant() : "A");
        }
    }
}
