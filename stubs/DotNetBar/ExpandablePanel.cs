// Stand-in for DevComponents DotNetBar: ExpandablePanel, a Panel with a title strip that can fold it up.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ExpandablePanel : Panel
    {
        private readonly ItemStyle FStyle = new ItemStyle();
        private readonly ItemStyle FTitleStyle = new ItemStyle();
        private string FsTitleText = "";
        private int FiTitleHeight = 26;
        private bool FbExpandButtonVisible = true;
        private bool FbExpanded = true;
        private int FiExpandedHeight;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new Padding(0, FiTitleHeight, 0, 0);
        }

        public ItemStyle Style { get { return FStyle; } }
        public ItemStyle TitleStyle { get { return FTitleStyle; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public string TitleText
        {
            get { return FsTitleText; }
            set
            {
                FsTitleText = value;
                Invalidate();
            }
        }

        // Docked children go below the title; placed ones may sit on it.
        public int TitleHeight
        {
            get { return FiTitleHeight; }
            set
            {
                FiTitleHeight = value;
                Padding = new Padding(0, value, 0, 0);
                Invalidate();
            }
        }

        public bool ExpandButtonVisible
        {
            get { return FbExpandButtonVisible; }
            set
            {
                FbExpandButtonVisible = value;
                Invalidate();
            }
        }

        private Rectangle ExpandButtonBounds
        {
            get { return new Rectangle(Width - FiTitleHeight, 0, FiTitleHeight, FiTitleHeight); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (FbExpandButtonVisible && e.Button == MouseButtons.Left && ExpandButtonBounds.Contains(e.Location))
            {
                FbExpanded = !FbExpanded;
                if (FbExpanded)
                    Height = FiExpandedHeight;
                else
                {
                    FiExpandedHeight = Height;
                    Height = FiTitleHeight;
                }
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, FiTitleHeight);
            if (title.Width <= 0 || title.Height <= 0)
                return;
            Graphics g = e.Graphics;
            using (LinearGradientBrush brush = new LinearGradientBrush(title,
                FTitleStyle.BackColor1.Resolve(Color.FromArgb(227, 239, 255)),
                FTitleStyle.BackColor2.Resolve(Color.FromArgb(175, 210, 255)), FTitleStyle.GradientAngle))
            {
                g.FillRectangle(brush, title);
            }
            using (Pen pen = new Pen(FTitleStyle.BorderColor.Resolve(Color.FromArgb(101, 147, 207))))
            {
                g.DrawLine(pen, 0, FiTitleHeight - 1, Width, FiTitleHeight - 1);
            }
            Rectangle text = title;
            if (FbExpandButtonVisible)
            {
                text.Width -= FiTitleHeight;
                Rectangle b = ExpandButtonBounds;
                int cx = b.X + b.Width / 2;
                int cy = b.Y + b.Height / 2;
                Point[] arrow = FbExpanded
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
                g.FillPolygon(Brushes.DimGray, arrow);
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if (FTitleStyle.Alignment == StringAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (FTitleStyle.Alignment == StringAlignment.Far)
                flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, FsTitleText, Font, text, FTitleStyle.ForeColor.Resolve(ForeColor), flags);
            if (FStyle.Border != eBorderType.None)
            {
                using (Pen pen = new Pen(FStyle.BorderColor.Resolve(Color.FromArgb(101, 147, 207))))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
