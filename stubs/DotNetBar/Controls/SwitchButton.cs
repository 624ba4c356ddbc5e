// Stand-in for DevComponents DotNetBar: SwitchButton, an on/off toggle showing OnText or OffText.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class SwitchButton : CheckBox
    {
        private readonly ElementStyle FBackgroundStyle = new ElementStyle();
        private string FsOnText = "ON";
        private string FsOffText = "OFF";

        public SwitchButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            Text = FsOffText;
        }

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return FsOnText; }
            set
            {
                FsOnText = value;
                Text = Checked ? FsOnText : FsOffText;
            }
        }

        public string OffText
        {
            get { return FsOffText; }
            set
            {
                FsOffText = value;
                Text = Checked ? FsOnText : FsOffText;
            }
        }

        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get { return FBackgroundStyle; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Text = Checked ? FsOnText : FsOffText;
            Invalidate();
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        // The lit half carries the state text: left and green when on, right and grey when off.
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            g.FillRectangle(SystemBrushes.Window, ClientRectangle);
            int half = r.Width / 2;
            Rectangle lit = Checked ? new Rectangle(0, 0, r.Width - half, r.Height) : new Rectangle(half, 0, r.Width - half, r.Height);
            using (SolidBrush brush = new SolidBrush(!Enabled ? SystemColors.Control : Checked ? Color.FromArgb(146, 208, 80) : Color.FromArgb(200, 200, 200)))
            {
                g.FillRectangle(brush, lit);
            }
            g.DrawRectangle(Pens.Gray, r);
            TextRenderer.DrawText(g, Text, Font, lit, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
