// Stand-in for the Iocomp ActiveX instrument controls: the AxisDigitalLibrary LED and switches.
using System;
using System.Drawing;
using System.Windows.Forms;
using Iocomp;

namespace AxisDigitalLibrary
{
    /// <summary>
    /// A rectangular status light: lime while Active, dark green otherwise.
    /// </summary>
    public class AxiLedRectangleX : AxControl
    {
        private bool FbActive;

        public bool Active
        {
            get { return FbActive; }
            set
            {
                if (FbActive == value)
                {
                    return;
                }
                FbActive = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(1, 1, Width - 3, Height - 3);
            using (SolidBrush b = new SolidBrush(Tint(FbActive ? Color.Lime : Color.FromArgb(0, 70, 0))))
            {
                e.Graphics.FillRectangle(b, r);
            }
            e.Graphics.DrawRectangle(Pens.DimGray, r);
        }
    }

    /// <summary>
    /// A sliding on/off switch; the knob sits right (or up) while Active.
    /// </summary>
    public class AxiSwitchToggleX : AxSwitch
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(1, 1, Width - 3, Height - 3);
            using (SolidBrush b = new SolidBrush(Tint(Active ? Color.LimeGreen : Color.Silver)))
            {
                g.FillRectangle(b, r);
            }
            g.DrawRectangle(Pens.DimGray, r);
            Rectangle k;
            if (Width >= Height)
            {
                k = new Rectangle(Active ? r.Right - r.Width / 2 : r.X, r.Y, r.Width / 2, r.Height);
            }
            else
            {
                k = new Rectangle(r.X, Active ? r.Y : r.Bottom - r.Height / 2, r.Width, r.Height / 2);
            }
            k.Inflate(-2, -2);
            g.FillRectangle(SystemBrushes.Control, k);
            ControlPaint.DrawBorder3D(g, k, Border3DStyle.Raised);
        }
    }

    /// <summary>
    /// A switch with several positions, 0 at the bottom (or left). A click on a position or the
    /// arrow keys move it and raise OnPositionChangeFinished; setting Position in code raises nothing.
    /// The positions are the comma-separated PositionLabels, or five unlabelled ones.
    /// </summary>
    public class AxiSwitchSliderX : AxControl
    {
        private int FiPosition;
        private string[] FaLabels = new string[0];

        public event EventHandler OnPositionChangeFinished;

        public int Position
        {
            get { return FiPosition; }
            set
            {
                FiPosition = value;
                Invalidate();
            }
        }

        public string PositionLabels
        {
            get { return string.Join(",", FaLabels); }
            set
            {
                FaLabels = string.IsNullOrEmpty(value) ? new string[0] : value.Split(',');
                Invalidate();
            }
        }

        private int Count
        {
            get { return FaLabels.Length > 1 ? FaLabels.Length : 5; }
        }

        private bool Vertical
        {
            get { return Height >= Width; }
        }

        /// <summary>
        /// The centre of position i along the travel (y when vertical, x otherwise).
        /// </summary>
        private int Spot(int i)
        {
            int iLength = (Vertical ? Height : Width) - 16;
            int d = 8 + iLength * i / (Count - 1);
            return Vertical ? Height - d : d;
        }

        private void MoveTo(int i)
        {
            i = Math.Max(0, Math.Min(Count - 1, i));
            if (i == FiPosition)
            {
                return;
            }
            Position = i;
            Raise(OnPositionChangeFinished, this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int iBest = 0;
            for (int i = 1; i < Count; i++)
            {
                if (Math.Abs(Spot(i) - (Vertical ? e.Y : e.X)) < Math.Abs(Spot(iBest) - (Vertical ? e.Y : e.X)))
                {
                    iBest = i;
                }
            }
            MoveTo(iBest);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Right)
            {
                MoveTo(FiPosition + 1);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left)
            {
                MoveTo(FiPosition - 1);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int iTrack = Vertical ? Math.Min(16, Width / 3) : Math.Min(16, Height / 3);
            Rectangle t = Vertical ? new Rectangle(4, 4, iTrack, Height - 8) : new Rectangle(4, 4, Width - 8, iTrack);
            g.FillRectangle(Brushes.DimGray, t);
            int iShown = Math.Max(0, Math.Min(Count - 1, FiPosition));
            using (SolidBrush b = new SolidBrush(Tint(ForeColor)))
            {
                for (int i = 0; i < Count; i++)
                {
                    string s = i < FaLabels.Length ? FaLabels[i].Trim() : i.ToString();
                    SizeF sz = g.MeasureString(s, Font);
                    if (Vertical)
                    {
                        g.DrawString(s, Font, b, t.Right + 4, Spot(i) - sz.Height / 2);
                    }
                    else
                    {
                        g.DrawString(s, Font, b, Math.Max(0, Math.Min(Width - sz.Width, Spot(i) - sz.Width / 2)), t.Bottom + 2);
                    }
                }
            }
            Rectangle k = Vertical ? new Rectangle(t.X - 2, Spot(iShown) - 5, t.Width + 4, 10) : new Rectangle(Spot(iShown) - 5, t.Y - 2, 10, t.Height + 4);
            using (SolidBrush b = new SolidBrush(Tint(Color.LimeGreen)))
            {
                g.FillRectangle(b, k);
            }
            ControlPaint.DrawBorder3D(g, k, Border3DStyle.Raised);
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
