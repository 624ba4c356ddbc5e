/*
 * Draws a three-vector polar diagram onto a Graphics passed in by the caller: a white circle, four
 * labelled degree axes and three arrowed lines from the centre, coloured yellow, green and red.
 * ResizeRectange must run first, since it derives the centre, the spacing, the diameter and the
 * radius that every drawing method reads. SetValuePerPixel supplies the value that maps to the
 * circle's radius. Draw paints the circle and axes before the vectors, so the arrows sit on top.
 * Each step except the vectors swallows its own exceptions, so later steps still run.
 */
using System;
using System.Drawing;

namespace PV7600
{
    public class VectorObject
    {
        Graphics graphics;
        Rectangle rectangle;
        Point ptCenterPoint;
        int iMinSide;
        int iRadial;
        int iDiameter;
        int iInterval;
        double fValueRange;

        /// <summary>
        /// Splits the smaller side into ten intervals and makes the circle eight of them wide,
        /// leaving one interval of margin on each side along the shorter dimension. For 200×300
        /// this gives iInterval 20, iDiameter 160, iRadial 80 and centre (100,150). Integer
        /// division truncates, so a side under 10 gives a zero-sized circle.
        /// </summary>
        public void ResizeRectange(int iWidth, int iHeight)
        {
            rectangle.Width = iWidth;
            rectangle.Height = iHeight;
            ptCenterPoint.X = iWidth / 2;
            ptCenterPoint.Y = iHeight / 2;
            if (iHeight < iWidth)
                iMinSide = iHeight;
            else
                iMinSide = iWidth;
            iInterval = iMinSide / 10;
            iDiameter = iInterval * 8;
            iRadial = iDiameter / 2;
        }
        void DrawCircle(System.Drawing.Graphics grp)
        {
            try
            {
                int x = 0, y = 0;
                Pen pen = new Pen(Color.White);
                // Centres the circle along the longer side: with 200×300, y = (300-200)/2 + 20 =
                // 70, so the circle spans y 70 to 230 around the centre at 150. A square area
                // takes the else branch.
                if (rectangle.Height > rectangle.Width)
                {
                    x = iInterval;
                    y = ((rectangle.Height - iInterval * 10) / 2) + iInterval; ;
                    grp.DrawEllipse(pen, x, y, iDiameter, iDiameter);
                }
                else
                {
                    x = ((rectangle.Width - iInterval * 10) / 2) + iInterval;
                    y = iInterval;
                    grp.DrawEllipse(pen, x, y, iDiameter, iDiameter);
                }
                pen.Dispose();
            }
            catch
            {

            }
        }
        void DrawVerticalAxis(System.Drawing.Graphics grp)
        {
            try
            {
                Pen pen = new Pen(Color.DimGray);
                Font font = new Font("Calibri", 9.0f);
                SolidBrush brush = new SolidBrush(Color.DimGray);
                if (rectangle.Height > rectangle.Width)
                {
                    int iX, iY;
                    // In a tall area the line runs from the circle's top edge to its bottom edge;
                    // iX holds a Y coordinate here. The labels sit one interval above the top and
                    // just below the bottom end.
                    iX = iY = ((rectangle.Height - iInterval * 10) / 2) + iInterval;
                    int iY2 = rectangle.Height - ((rectangle.Height - iInterval * 10) / 2) - iInterval;
                    grp.DrawLine(pen, ptCenterPoint.X, iX, ptCenterPoint.X, iY2);
                    grp.DrawString("90", font, brush, ptCenterPoint.X - 5, iX - iInterval);
                    grp.DrawString("270", font, brush, ptCenterPoint.X - 5, iY2 + 15);
                }
                else
                {
                    // Here the height is the shorter side, so iInterval and Height - iInterval
                    // roughly match the circle's top and bottom.
                    grp.DrawLine(pen, ptCenterPoint.X, iInterval, ptCenterPoint.X, rectangle.Height - iInterval);
                    grp.DrawString("90", font, brush, ptCenterPoint.X - 5, iInterval - 15);
                    grp.DrawString("270", font, brush, ptCenterPoint.X - 5, rectangle.Height - iInterval + 1);
                }
                pen.Dispose(); font.Dispose(); brush.Dispose();
            }
            catch
            {

            }
        }
        void DrawHorizontalAxis(System.Drawing.Graphics grp)
        {
            try
            {
                Pen pen = new Pen(Color.DimGray);
                Font font = new Font("Calibri", 9.0f);
                SolidBrush brush = new SolidBrush(Color.DimGray);
                if (rectangle.Height > rectangle.Width)
                {
                    grp.DrawLine(pen, iInterval, ptCenterPoint.Y, rectangle.Width - iInterval, ptCenterPoint.Y);
                    grp.DrawString("180", font, brush, iInterval-15, ptCenterPoint.Y);
                    grp.DrawString("0", font, brush, rectangle.Width - iInterval + 5, ptCenterPoint.Y);
                }
                else
                {
                    // Mirrors the tall case of the vertical axis: in a wide area the horizontal
                    // line is limited to the circle's left and right edges.
                    int iX = ((rectangle.Width - iInterval * 10) / 2) + iInterval;
                    int iX2 = rectangle.Width - ((rectangle.Width - iInterval * 10) / 2) - iInterval;
                    grp.DrawLine(pen, iX, ptCenterPoint.Y, iX2, ptCenterPoint.Y);
                    grp.DrawString("180", font, brush, iX - 25, ptCenterPoint.Y - 5);
                    grp.DrawString("0", font, brush, iX2 + 5, ptCenterPoint.Y - 5);

                }
                pen.Dispose(); font.Dispose(); brush.Dispose();
            }
            catch
            {
            }
        }
        void DrawLeftTopToRightBottomAxis(System.Drawing.Graphics grp)
        {
            try
            {
                Pen pen = new Pen(Color.DimGray);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Font font = new Font("Calibri", 9.0f);
                SolidBrush brush = new SolidBrush(Color.DimGray);
                Point p = new Point(0,0), p1 = new Point(0,0);
                // Sin is added to the centre Y, and screen Y grows downward. So the 45° point
                // lands down-right and is labelled 315, and the 225° point lands up-left and is
                // labelled 135. This matches the upward-90 labels of the vertical axis. Both ends
                // lie iRadial from the centre.
                p.X = (int)(Math.Cos(45 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.X);
                p.Y = (int)(Math.Sin(45 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.Y);
                p1.X = (int)(Math.Cos(225 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.X);
                p1.Y = (int)(Math.Sin(225 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.Y);
                grp.DrawLine(pen, p.X, p.Y, p1.X, p1.Y);
                grp.DrawString("135", font, brush, p1.X-25, p1.Y-10);
                grp.DrawString("315", font, brush, p.X+10, p.Y);
                pen.Dispose(); font.Dispose(); brush.Dispose();
            }
            catch
            {

            }
        }
        void DrawRightTopToLeftBottomAxis(System.Drawing.Graphics grp)
        {
            try
            {
                Pen pen = new Pen(Color.DimGray);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                Font font = new Font("Calibri", 9.0f);
                SolidBrush brush = new SolidBrush(Color.DimGray);
                Point p = new Point(0, 0), p1 = new Point(0, 0);
                // Same construction as the other diagonal: the 315° point lands up-right and is
                // labelled 45, and the 135° point lands down-left and is labelled 225.
                p.X = (int)(Math.Cos(315 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.X);
                p.Y = (int)(Math.Sin(315 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.Y);
                p1.X = (int)(Math.Cos(135 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.X);
                p1.Y = (int)(Math.Sin(135 * (Math.PI / 180)) * iRadial) + (ptCenterPoint.Y);
                grp.DrawLine(pen, p.X, p.Y, p1.X, p1.Y);
                grp.DrawString("45", font, brush, p.X+15, p.Y-10);
                grp.DrawString("225", font, brush, p1.X-15, p1.Y+5);
                pen.Dispose(); font.Dispose(); brush.Dispose();
            }
            catch
            {

            }
        }
        void DrawVectorLine(System.Drawing.Graphics grp, double fValue, double fPhase, double fPixelCountPerValue, int iMode )
        {
            // Pixel length is the value times the scale computed in DrawVector. The later int
            // casts truncate toward zero.
            double dLength = (fValue * fPixelCountPerValue);
            Point p = new Point(0, 0);
            double dOffset;
            // fPhase is taken in degrees; 0 points right and 90 points up, matching the axis
            // labels.
            dOffset = Math.Cos((Math.PI / 180) * fPhase) * dLength;
            p.X = this.ptCenterPoint.X + ((int)dOffset);
            dOffset = Math.Sin((Math.PI / 180) * fPhase) * dLength;
            // Subtracted because screen Y grows downward. Phase 90 with length 40 gives a zero X
            // offset and an end point 40 pixels above the centre.
            p.Y = this.ptCenterPoint.Y - ((int)dOffset);
            Pen pen = new Pen(Color.Yellow);
            // Mode 1, and any value other than 2 or 3, keeps yellow. DrawVector passes 1, 2 and 3
            // for A, B and C.
            if (iMode == 2)
                pen.Color = Color.Green;
            else if (iMode == 3)
                pen.Color = Color.Red;
            pen.Width = 3.0f;
            // Puts the arrow head at the far end, away from the centre.
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            grp.DrawLine(pen, ptCenterPoint.X, ptCenterPoint.Y, p.X, p.Y);
            pen.Dispose();
        }

        void DrawVector(System.Drawing.Graphics grp, double AValue, double APhase, double BValue, double BPhase, double CValue, double CPhase)
        {
            // Nothing is drawn until SetValuePerPixel supplies a non-zero value, which keeps the
            // scale below finite.
            if (fValueRange == 0.0)
                return;
            // A value equal to fValueRange reaches the circle's edge. With iRadial 80 and a range
            // of 220, the scale is about 0.364 pixels per unit, so a value of 110 draws a 40-pixel
            // arrow. Values above the range extend past the circle.
            double fPixels = iRadial / fValueRange;
            DrawVectorLine(grp, AValue, APhase, fPixels, 1);
            DrawVectorLine(grp, BValue, BPhase, fPixels, 2);
            DrawVectorLine(grp, CValue, CPhase, fPixels, 3);
        }
        public void SetValuePerPixel(double fvalue)
        {
            // Used as the value drawn at a full radius; it takes effect on the next Draw.
            fValueRange = fvalue;
        }
        public void Draw(System.Drawing.Graphics grp, double AValue, double APValue, double BValue, double BPValue, double CValue, double CPValue)
        {
            if (grp == null)
                return;
            // The background goes first so the vectors, drawn last, are not covered by the circle
            // or axis lines.
            DrawCircle(grp);
            DrawVerticalAxis(grp);
            DrawHorizontalAxis(grp);
            DrawLeftTopToRightBottomAxis(grp);
            DrawRightTopToLeftBottomAxis(grp);
            DrawVector(grp, AValue, APValue, BValue, BPValue, CValue, CPValue);
        }
    }
}
