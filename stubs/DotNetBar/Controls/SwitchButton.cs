// Stand-in for DevComponents DotNetBar: SwitchButton, an on/off toggle showing OnText or OffText.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class SwitchButton : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private string onText = "ON";
        private string offText = "OFF";

        public SwitchButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            Text = offText;
        }

        public event EventHandler ValueChanged;

        public bool Value
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public string OnText
        {
            get { return onText; }
            set
            {
                onText = value;
                Text = Checked ? onText : offText;
            }
        }

        public string OffText
        {
            get { return offText; }
            set
            {
                offText = value;
                Text = Checked ? onText : offText;
            }
        }

        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Text = Checked ? onText : offText;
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
