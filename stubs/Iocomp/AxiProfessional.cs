// Stand-in for the Iocomp ActiveX instrument controls: the AxiProfessionalLibrary lever switch.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Iocomp;

namespace AxiProfessionalLibrary
{
    /// <summary>
    /// A toggle lever: up and lit while Active, down otherwise.
    /// </summary>
    public class AxiSwitchLeverX : AxSwitch
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cx = Width / 2;
            int cy = Height / 2;
            int w = Math.Max(6, Width / 5);
            Rectangle plate = new Rectangle(cx - Width / 3, cy - 6, 2 * (Width / 3), 12);
            g.FillRectangle(Brushes.DimGray, plate);
            int iTip = Active ? 4 + w / 2 : Height - 4 - w / 2;
            using (Pen p = new Pen(Tint(Color.Silver), w / 2))
            {
                g.DrawLine(p, cx, cy, cx, iTip);
            }
            using (SolidBrush b = new SolidBrush(Tint(Active ? Color.Red : Color.Gray)))
            {
                g.FillEllipse(b, cx - w / 2, iTip - w / 2, w, w);
            }
        }
    }
}
