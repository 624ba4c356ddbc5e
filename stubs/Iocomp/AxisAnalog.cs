// Stand-in for the Iocomp ActiveX instrument controls: the AxisAnalogLibrary edit box, read-out and knob.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Iocomp;

namespace AxisAnalogLibrary
{
    /// <summary>
    /// A numeric set-point box with units. The user's entry (Enter, leaving the box, arrow keys or
    /// the wheel) is clamped to [ValueMin, ValueMax]; Value set in code is kept as given. OnChange
    /// is raised whenever Value changes.
    /// </summary>
    public class AxiAnalogOutputX : AxControl
    {
        private readonly TextBox FEdit = new TextBox();
        private readonly Label FUnits = new Label();
        private double FValue;
        private int FiPrecision = 3;

        public event EventHandler OnChange;

        public AxiAnalogOutputX()
        {
            ValueMax = 100;
            FEdit.Dock = DockStyle.Fill;
            FEdit.TextAlign = HorizontalAlignment.Right;
            FUnits.Dock = DockStyle.Right;
            FUnits.AutoSize = true;
            FUnits.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(FEdit);
            Controls.Add(FUnits);
            FEdit.KeyDown += Edit_KeyDown;
            FEdit.Leave += delegate { Commit(); };
            FEdit.MouseWheel += delegate (object sender, MouseEventArgs e) { Step(e.Delta / 120); };
            ShowValue();
        }

        public double ValueMax { get; set; }

        public double ValueMin { get; set; }

        public double Value
        {
            get { return FValue; }
            set
            {
                if (FValue == value)
                {
                    return;
                }
                FValue = value;
                ShowValue();
                Raise(OnChange, this);
            }
        }

        public int Precision
        {
            get { return FiPrecision; }
            set
            {
                FiPrecision = value;
                ShowValue();
            }
        }

        public string UnitsText
        {
            get { return FUnits.Text; }
            set { FUnits.Text = value; }
        }

        private string Shown
        {
            get { return FValue.ToString("F" + FiPrecision); }
        }

        private void ShowValue()
        {
            FEdit.Text = Shown;
        }

        private double Clamp(double d)
        {
            return Math.Max(ValueMin, Math.Min(ValueMax, d));
        }

        /// <summary>
        /// Takes the typed text as the new value; text that is not a number is put back. Text that
        /// was not edited leaves Value as it is (not rounded to the shown decimals).
        /// </summary>
        private void Commit()
        {
            double d;
            string s = FEdit.Text.Trim();
            if (s == Shown)
            {
                return;
            }
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d) || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                Value = Clamp(d);
            }
            ShowValue();
        }

        private void Step(int iSteps)
        {
            Commit();
            Value = Clamp(FValue + iSteps * Math.Pow(10, -FiPrecision));
        }

        private void Edit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Commit();
                FEdit.SelectAll();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                Step(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// A seven-segment read-out of Value with three decimals.
    /// </summary>
    public class AxiSevenSegmentAnalogX : AxControl
    {
        // Segments a (top), b, c, d, e, f clockwise, g (middle) as bits 0..6, for '0'..'9'.
        private static readonly int[] FaDigits = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };
        private double FValue;

        public AxiSevenSegmentAnalogX()
        {
            BackColor = Color.Black;
        }

        public double Value
        {
            get { return FValue; }
            set
            {
                FValue = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string s = FValue.ToString("F3", CultureInfo.InvariantCulture);
            int iCells = Math.Max(6, s.Replace(".", "").Length);
            float h = Height - 8;
            float w = Math.Min(h * 0.75f, (Width - 8) / (float)iCells);
            float x = Width - 4 - w;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen on = new Pen(Tint(Color.Lime), Math.Max(1.5f, w / 8)))
            using (Pen off = new Pen(Color.FromArgb(0, 40, 0), on.Width))
            {
                on.StartCap = on.EndCap = off.StartCap = off.EndCap = LineCap.Round;
                bool bDot = false;
                for (int i = s.Length - 1; iCells > 0; i--, iCells--)
                {
                    char c = i >= 0 ? s[i] : ' ';
                    if (c == '.')
                    {
                        bDot = true;
                        iCells++;
                        continue;
                    }
                    int iMask = c == '-' ? 0x40 : (char.IsDigit(c) ? FaDigits[c - '0'] : 0);
                    DrawDigit(e.Graphics, on, off, iMask, bDot, x, 4, w, h);
                    bDot = false;
                    x -= w;
                }
            }
        }

        private static void DrawDigit(Graphics g, Pen on, Pen off, int iMask, bool bDot, float x, float y, float w, float h)
        {
            float m = on.Width;
            float l = x + m, r = x + w - 2.5f * m, t = y + m / 2, mid = y + h / 2, b = y + h - m / 2;
            PointF[][] segs =
            {
                new[] { new PointF(l, t), new PointF(r, t) },
                new[] { new PointF(r, t), new PointF(r, mid) },
                new[] { new PointF(r, mid), new PointF(r, b) },
                new[] { new PointF(l, b), new PointF(r, b) },
                new[] { new PointF(l, mid), new PointF(l, b) },
                new[] { new PointF(l, t), new PointF(l, mid) },
                new[] { new PointF(l, mid), new PointF(r, mid) }
            };
            for (int i = 0; i < 7; i++)
            {
                g.DrawLine((iMask & (1 << i)) != 0 ? on : off, segs[i][0], segs[i][1]);
            }
            if (bDot)
            {
                using (SolidBrush br = new SolidBrush(on.Color))
                {
                    g.FillEllipse(br, r + m * 0.7f, b - m * 0.7f, m * 1.4f, m * 1.4f);
                }
            }
        }
    }

    public delegate void IiKnobXEvents_OnKeyDownEventHandler(object sender, IiKnobXEvents_OnKeyDownEvent e);

    /// <summary>
    /// The knob's key event.
    /// </summary>
    public class IiKnobXEvents_OnKeyDownEvent
    {
    }

    /// <summary>
    /// A rotary knob over [PositionMin, PositionMax] (270 degrees of travel); Position is clamped.
    /// Every change raises OnPositionChange. Dragging raises OnPositionChangeFinished on mouse-up,
    /// a wheel step right after its change; a key raises OnKeyDown before it steps the knob.
    /// </summary>
    public class AxiKnobX : AxControl
    {
        private double FPosition;
        private bool FbDragged;

        public event EventHandler OnPositionChange;
        public event EventHandler OnPositionChangeFinished;
        public event EventHandler OnDblClick;
        public new event IiKnobXEvents_OnKeyDownEventHandler OnKeyDown;

        public AxiKnobX()
        {
            PositionMax = 100;
            PositionDisplayUnits = "";
            KeyDown += Knob_KeyDown;
        }

        public double PositionMax { get; set; }

        public double PositionMin { get; set; }

        public double Position
        {
            get { return FPosition; }
            set
            {
                value = Math.Max(PositionMin, Math.Min(PositionMax, value));
                if (FPosition == value)
                {
                    return;
                }
                FPosition = value;
                Invalidate();
                Raise(OnPositionChange, this);
            }
        }

        /// <summary>
        /// Position as a percentage of the travel.
        /// </summary>
        public double PositionPercent
        {
            get { return PositionMax == PositionMin ? 0 : (FPosition - PositionMin) * 100 / (PositionMax - PositionMin); }
            set { Position = PositionMin + value * (PositionMax - PositionMin) / 100; }
        }

        public string PositionDisplayUnits { get; set; }

        /// <summary>
        /// True when the value is written beside the dial rather than below it.
        /// </summary>
        private bool Wide
        {
            get { return Width >= Height * 3 / 2; }
        }

        private Rectangle Dial
        {
            get
            {
                int d = Math.Max(8, (Wide ? Height : Math.Min(Width, Height - Font.Height - 2)) - 4);
                return new Rectangle(Wide ? 2 : (Width - d) / 2, 2, d, d);
            }
        }

        private void Step(double fPercent)
        {
            Position = FPosition + fPercent * (PositionMax - PositionMin) / 100;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
        }

        private void Knob_KeyDown(object sender, KeyEventArgs e)
        {
            if (OnKeyDown != null)
            {
                // In this stub the event object is always empty, so handlers of OnKeyDown cannot
                // tell which key was pressed. An ActiveX wrapper event class holds the event's
                // arguments as fields.
                OnKeyDown(this, new IiKnobXEvents_OnKeyDownEvent());
            }
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Right:
                    Step(1);
                    break;
                case Keys.Down:
                case Keys.Left:
                    Step(-1);
                    break;
                case Keys.PageUp:
                    Step(10);
                    break;
                case Keys.PageDown:
                    Step(-10);
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            FbDragged = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Rectangle r = Dial;
            double a = Math.Atan2(e.X - (r.X + r.Width / 2.0), (r.Y + r.Height / 2.0) - e.Y) * 180 / Math.PI;
            a = Math.Max(-135, Math.Min(135, a));
            PositionPercent = (a + 135) * 100 / 270;
            FbDragged = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (FbDragged)
            {
                FbDragged = false;
                Raise(OnPositionChangeFinished, this);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Step(e.Delta / 120);
            Raise(OnPositionChangeFinished, this);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Raise(OnDblClick, this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = Dial;
            using (LinearGradientBrush b = new LinearGradientBrush(r, Color.White, Tint(Color.DimGray), 45f))
            {
                g.FillEllipse(b, r);
            }
            g.DrawEllipse(Pens.Black, r);
            double a = (PositionPercent * 270 / 100 - 135) * Math.PI / 180;
            float cx = r.X + r.Width / 2f, cy = r.Y + r.Height / 2f, l = r.Width * 0.42f;
            using (Pen p = new Pen(Tint(Color.Red), Math.Max(2, r.Width / 16)))
            {
                g.DrawLine(p, cx, cy, cx + l * (float)Math.Sin(a), cy - l * (float)Math.Cos(a));
            }
            string s = FPosition.ToString("0.###") + " " + PositionDisplayUnits;
            using (SolidBrush b = new SolidBrush(Tint(ForeColor)))
            {
                if (Wide)
                {
                    g.DrawString(s, Font, b, r.Right + 6, (Height - Font.Height) / 2);
                }
                else
                {
                    g.DrawString(s, Font, b, (Width - g.MeasureString(s, Font).Width) / 2, r.Bottom + 1);
                }
            }
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
