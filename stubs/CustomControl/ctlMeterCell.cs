// Stand-in for the maker's CustomControl library: ctlMeterCell, one measurement shown as caption, value and units.
using System.Drawing;
using System.Windows.Forms;

namespace CustomControl
{
    public class ctlMeterCell : UserControl
    {
        private string FsCaption = "";
        private double FdCurrentValue;
        private Color FCellBackColor = Color.White;
        private int FiPrice = 2;
        private string FsUnits = "";

        public ctlMeterCell()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public string Caption
        {
            get { return FsCaption; }
            set
            {
                FsCaption = value;
                Invalidate();
            }
        }

        public double CurrentValue
        {
            get { return FdCurrentValue; }
            set
            {
                if (FdCurrentValue == value)
                {
                    return;
                }
                FdCurrentValue = value;
                Invalidate();
            }
        }

        public Color CellBackColor
        {
            get { return FCellBackColor; }
            set
            {
                FCellBackColor = value;
                Invalidate();
            }
        }

        // Decimals shown.
        public int Price
        {
            get { return FiPrice; }
            set
            {
                FiPrice = value;
                Invalidate();
            }
        }

        public string Units
        {
            get { return FsUnits; }
            set
            {
                FsUnits = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (r.Width < 4 || r.Height < 4)
                return;
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(FCellBackColor))
            {
                g.FillRectangle(brush, r);
            }
            g.DrawRectangle(Pens.Gray, r);

            int captionWidth = r.Width / 4;
            int unitsWidth = r.Width / 5;
            Rectangle captionRect = new Rectangle(4, 0, captionWidth - 4, Height);
            Rectangle valueRect = new Rectangle(captionWidth, 0, r.Width - captionWidth - unitsWidth, Height);
            Rectangle unitsRect = new Rectangle(r.Width - unitsWidth, 0, unitsWidth - 2, Height);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, FsCaption, Font, captionRect, ForeColor, flags | TextFormatFlags.Left);
            using (Font valueFont = new Font(Font.FontFamily, System.Math.Max(8f, Height * 0.45f), FontStyle.Bold, GraphicsUnit.Pixel))
            {
                TextRenderer.DrawText(g, FdCurrentValue.ToString("F" + FiPrice), valueFont, valueRect, ForeColor, flags | TextFormatFlags.Right);
            }
            TextRenderer.DrawText(g, FsUnits, Font, unitsRect, ForeColor, flags | TextFormatFlags.HorizontalCenter);
        }
    }
}
