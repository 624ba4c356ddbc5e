// Stand-in for DevComponents DotNetBar: ExpandablePanel, a Panel with a title strip that can fold it up.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandablePanel : Panel
    {
        private readonly ItemStyle style = new ItemStyle();
        private readonly ItemStyle titleStyle = new ItemStyle();
        private string titleText = "";
        private int titleHeight = 26;
        private bool expandButtonVisible = true;
        private bool expanded = true;
        private int expandedHeight;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new Padding(0, titleHeight, 0, 0);
        }

        public ItemStyle Style { get { return style; } }
        public ItemStyle TitleStyle { get { return titleStyle; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                titleText = value;
                Invalidate();
            }
        }

        // Docked children go below the title; placed ones may sit on it.
        public int TitleHeight
        {
            get { return titleHeight; }
            set
            {
                titleHeight = value;
                Padding = new Padding(0, value, 0, 0);
                Invalidate();
            }
        }

        public bool ExpandButtonVisible
        {
            get { return expandButtonVisible; }
            set
            {
                expandButtonVisible = value;
                Invalidate();
            }
        }

        private Rectangle ExpandButtonBounds
        {
            get { return new Rectangle(Width - titleHeight, 0, titleHeight, titleHeight); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (expandButtonVisible && e.Button == MouseButtons.Left && ExpandButtonBounds.Contains(e.Location))
            {
                expanded = !expanded;
                if (expanded)
                    Height = expandedHeight;
                else
                {
                    expandedHeight = Height;
                    Height = titleHeight;
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, titleHeight);
            if (title.Width <= 0 || title.Height <= 0)
                return;
            Graphics g = e.Graphics;
            using (LinearGradientBrush brush = new LinearGradientBrush(title,
                titleStyle.BackColor1.Resolve(Color.FromArgb(227, 239, 255)),
                titleStyle.BackColor2.Resolve(Color.FromArgb(175, 210, 255)), titleStyle.GradientAngle))
            {
                g.FillRectangle(brush, title);
            }
            using (Pen pen = new Pen(titleStyle.BorderColor.Resolve(Color.FromArgb(101, 147, 207))))
            {
                g.DrawLine(pen, 0, titleHeight - 1, Width, titleHeight - 1);
            }
            Rectangle text = title;
            if (expandButtonVisible)
            {
                text.Width -= titleHeight;
                Rectangle b = ExpandButtonBounds;
                int cx = b.X + b.Width / 2;
                int cy = b.Y + b.Height / 2;
                Point[] arrow = expanded
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
                g.FillPolygon(Brushes.DimGray, arrow);
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (titleStyle.Alignment == StringAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (titleStyle.Alignment == StringAlignment.Far)
                flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, titleText, Font, text, titleStyle.ForeColor.Resolve(ForeColor), flags);
            if (style.Border != eBorderType.None)
            {
                using (Pen pen = new Pen(style.BorderColor.Resolve(Color.FromArgb(101, 147, 207))))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
