/*
 * Sets up a ZedGraph chart as an oscilloscope screen and keeps its markers, its knob control and
 * the instrument in step. InitScope fixes the axis scales to -250..250 horizontally and -127..127
 * vertically, draws the centre lines and ticks, and creates tagged label/curve pairs for the
 * voltage and current bases, the trigger level and the trigger delay. The Set* helpers later find
 * those pairs by name to move or show them. Physical values from the knob are converted to screen
 * units through the range tables: full scale is the range value times 5, mapped to 127 vertical or
 * 250 horizontal units. SetScopeParamterValue writes the knob value to the device with WAVE:*
 * commands while holding GlobalVariable.LockSession, stores it in FScopeBaseParamter, updates the
 * text labels and markers, and then redraws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using ZedGraph;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace PV7600
{
    public partial class PV7600Form : Form
    {
        #region 刻度处理
        /// <summary>
        /// Turns the FScopeBaseParamter.iV_Range index 0–7 into a voltage range value. Callers
        /// multiply it by 5 to get the physical value that maps to the screen edge at 127; for
        /// example, index 2 gives 5.0, so 25 V is full scale. Any other index returns 0.0.
        /// </summary>
        private double GetURValue()
        {
            switch (FScopeBaseParamter.iV_Range)
            {
                case 0:
                    return 1.0;
                case 1:
                    return 2.0;
                case 2:
                    return 5.0;
                case 3:
                    return 10.0;
                case 4:
                    return 20.0;
                case 5:
                    return 50.0;
                case 6:
                    return 100.0;
                case 7:
                    return 200.0;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Turns the FScopeBaseParamter.iA_Range index 0–10 into a current range value, used the
        /// same way as GetURValue (times 5 for full scale). For example, index 6 gives 0.5, so 2.5
        /// A is full scale. Indices outside 0–10 return 0.0.
        /// </summary>
        private double GetARValue()
        {
            switch (FScopeBaseParamter.iA_Range)
            {
                case 0:
                    return 0.005;
                case 1:
                    return 0.01;
                case 2:
                    return 0.02;
                case 3:
                    return 0.05;
                case 4:
                    return 0.1;
                case 5:
                    return 0.2;
                case 6:
                    return 0.5;
                case 7:
                    return 1.0;
                case 8:
                    return 2.0;
                case 9:
                    return 5.0;
                case 10:
                    return 10.0;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Turns the FScopeBaseParamter.iTime_Range index 0–8 into a time range value. Times 5, it
        /// becomes the time that maps to 250 horizontal units in GetScopeTimeBaseFromActualValue.
        /// Indices outside 0–8 return 0.0.
        /// </summary>
        private double GetTRValue()
        {
            switch (FScopeBaseParamter.iTime_Range)
            {
                case 0:
                    return 0.001;
                case 1:
                    return 0.002;
                case 2:
                    return 0.005;
                case 3:
                    return 0.01;
                case 4:
                    return 0.02;
                case 5:
                    return 0.05;
                case 6:
                    return 0.1;
                case 7:
                    return 0.2;
                case 8:
                    return 0.5;
                default:
                    return 0.0;
            }
        }

        //计算示波器的时间设定要设置的值，实际值->设定值
        private double GetScopeTimeBaseFromActualValue(double fAcutalValue, double fRangeValue)
        {
            // Scales linearly so that fRangeValue lands at 250, the right edge of the X scale set
            // in InitScope. For example, with iTime_Range 3 the range is 0.01*5 = 0.05, and a
            // delay of 0.01 gives 0.01/0.05*250 = 50. Negative delays give negative X in the same
            // way.
            double fValue;
            fValue = (fAcutalValue / fRangeValue) * 250.0f; //把用户输入的物理值对应到示波器的内部设定值 除以上限值 再乘以满值
            return fValue;
        }

        //用实际表示的数值标注线及时间基准线画线
        private void DrawScopeLineLabelPair()
        {
            // Each marker is a TextObj whose Tag matches the label of an empty curve with the same
            // name. The Set* methods look up both by that string, so the names here and there must
            // stay identical, and this must run before any of those setters, which otherwise find
            // null and do nothing. X = -1016 lies far outside the -250..250 X scale.
            PointPairList SeriePPL;
            LineItem SerieLine;
            TextObj lb;

            //红色电压基准线
            lb = new TextObj("U1", -1016, 0f);
            lb.Tag = "Volt1";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("Volt1", SeriePPL, Color.Red, SymbolType.Triangle);
            SerieLine.IsVisible = true;

            //绿色电压基准线
            lb = new TextObj("U2", -1016, 0f);
            lb.Tag = "Volt2";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("Volt2", SeriePPL, Color.Green, SymbolType.Triangle);
            SerieLine.IsVisible = true;

            //蓝色电压基准线
            lb = new TextObj("U3", -1016, 0f);
            lb.Tag = "Volt3";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("Volt3", SeriePPL, Color.Blue, SymbolType.Triangle);
            SerieLine.IsVisible = true;

            // The current labels start at Y = 10 while the voltage labels start at 0. The
            // Set*BaseValue methods later overwrite both positions.
            lb = new TextObj("I1", -1016, 10.0f);
            lb.Tag = "Curr1";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("Curr1", SeriePPL, Color.LightPink, SymbolType.Triangle);
            SerieLine.IsVisible = true;

            lb = new TextObj("I2", -1016, 10.0f);
            lb.Tag = "Curr2";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("Curr2", SeriePPL, Color.LightGreen, SymbolType.Triangle);
            SerieLine.IsVisible = true;

            lb = new TextObj("I3", -1016, 10.0f);
            lb.Tag = "Curr3";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("Curr3", SeriePPL, Color.LightYellow, SymbolType.Triangle);
            SerieLine.IsVisible = true;

            //用于水平设置、触发设置时显示的水平线标签
            lb = new TextObj("T", -1016, 0f);
            lb.Tag = "TrigLevel";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            // The trigger-level curve starts with no points. SetScopTrigLevel fills in a
            // horizontal segment, and the dash settings here make it draw dashed.
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("TrigLevel", SeriePPL, Color.Cyan, SymbolType.Triangle);
            SerieLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            SerieLine.Line.DashOn = 3;
            SerieLine.IsVisible = true;

            //用于时间触发延时显示
            lb = new TextObj("T", 0.0, 128.0);
            // The delay label sits at Y = 128, just above the 127 top of the Y scale.
            // SetScopeTimeDelayValue later moves its X and gives the dotted curve a vertical
            // segment at the same X.
            lb.Tag = "TimeDelay";
            lb.IsVisible = true;
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lb);
            SeriePPL = new PointPairList();
            SerieLine = this.zedScopeGraph.GraphPane.AddCurve("TimeDelay", SeriePPL, Color.Cyan, SymbolType.Triangle);
            SerieLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            SerieLine.IsVisible = true;
        }

        //画X、Y轴中心线及内部小刻度线
        private void DrawXYAxisCenterLine()
        {
            short i;
            double DetaValue, Val;
            LineObj Data_lineOBJ;
            LineObj lo;

            // The main axis lines run from ±500 and ±127. The X line spans twice the -250..250 X
            // scale, so it always crosses the whole visible width.
            float XStart = -500, XEnd = 500, YStart = -127, YEnd = 127;
            lo = new LineObj(Color.Silver, XStart, 0, XEnd, 0); //主X轴线
            this.zedScopeGraph.GraphPane.GraphObjList.Add(lo);

            List<LineObj> lineOBJList = new List<LineObj>();

            // The tick spacing is the scale width divided by 50. With the InitScope scale of
            // -250..250 this is 500/50 = 10, so this must run after the scale is set.
            DetaValue = (this.zedScopeGraph.GraphPane.XAxis.Scale.Max - this.zedScopeGraph.GraphPane.XAxis.Scale.Min) / 50;
            Val = this.zedScopeGraph.GraphPane.XAxis.Scale.Min + DetaValue;
            // Negative half: Val goes -240, -230, … -10 over 24 steps. Every fifth step (-200,
            // -150, -100, -50) is skipped, which leaves 20 short ticks from Y -2 to 2 on this
            // side.
            for (i = 1; i <= 24; i++)
            {
                if (i % 5 != 0) //过滤了主X轴上的对应部分
                {
                    Data_lineOBJ = new LineObj(Color.Silver, Val, -2, Val, 2);
                    lineOBJList.Add(Data_lineOBJ);
                }
                Val = Val + DetaValue;
            }

            // Positive half mirrors the loop above, starting at +DetaValue (10) and going to 240.
            // It skips 50, 100, 150 and 200, which adds another 20 ticks.
            Val = DetaValue;
            for (i = 1; i <= 24; i++)
            {
                if (i % 5 != 0) //过滤了主X轴上的对应部分
                {
                    Data_lineOBJ = new LineObj(Color.Silver, Val, -2, Val, 2);
                    lineOBJList.Add(Data_lineOBJ);
                }
                Val = Val + DetaValue;
            }

            foreach (LineObj Ln in lineOBJList)
            {
                this.zedScopeGraph.GraphPane.GraphObjList.Add(Ln);
            }

            //画Y轴线和刻度线
            {
                lo = new LineObj(Color.Silver, 0, YStart, 0, YEnd); //主Y轴线
                this.zedScopeGraph.GraphPane.GraphObjList.Add(lo);

                // For Y the spacing is (127 - -127)/50 = 5.08. The loops place ticks from -121.92
                // up and from 5.08 up, skipping every fifth step, that is multiples of 25.4.
                DetaValue = (this.zedScopeGraph.GraphPane.YAxis.Scale.Max - this.zedScopeGraph.GraphPane.YAxis.Scale.Min) / 50;
                // The list is reused, so it is cleared to avoid adding the X ticks to the pane a
                // second time.
                lineOBJList.Clear();

                Val = this.zedScopeGraph.GraphPane.YAxis.Scale.Min + DetaValue;
                for (i = 1; i <= 24; i++)
                {
                    if (i % 5 != 0) //过滤了主Y轴上的对应部分
                    {
                        // Y ticks are horizontal stubs from X -3 to 3 centred on the Y axis line,
                        // the counterpart of the X ticks' -2..2 span.
                        Data_lineOBJ = new LineObj(Color.Silver, -3, Val, 3, Val);
                        lineOBJList.Add(Data_lineOBJ);
                    }
                    Val = Val + DetaValue;
                }

                Val = DetaValue;
                for (i = 1; i <= 24; i++)
                {
                    if (i % 5 != 0) //过滤了主Y轴上的对应部分
                    {
                        Data_lineOBJ = new LineObj(Color.Silver, -3, Val, 3, Val);
                        lineOBJList.Add(Data_lineOBJ);
                    }
                    Val = Val + DetaValue;
                }

                foreach (LineObj Ln in lineOBJList)
                {
                    this.zedScopeGraph.GraphPane.GraphObjList.Add(Ln);
                }
            }
        }

        private void InitScope()
        {
            // Order matters here: the axis scales must be fixed before DrawXYAxisCenterLine reads
            // Scale.Min/Max, the tagged markers must exist before any setter runs, and
            // AxisChange/Refresh come last so the pane is laid out with everything in place.
            this.zedScopeGraph.GraphPane.Legend.IsVisible = false;  //不显示图例
            this.zedScopeGraph.GraphPane.Title.IsVisible = false;  //不显示主标题
            this.zedScopeGraph.GraphPane.YAxis.Title.IsVisible = false;    //不显示Y坐标轴标题
            this.zedScopeGraph.GraphPane.YAxis.Scale.IsVisible = false; //不显示Y坐标刻度值
            this.zedScopeGraph.GraphPane.YAxis.Scale.Min = -127; //Y坐标轴最小值-127
            this.zedScopeGraph.GraphPane.YAxis.Scale.Max = 127; //Y坐标轴最大值127
            this.zedScopeGraph.GraphPane.YAxis.Scale.MajorStep = 25; //设置刻度大小25
            this.zedScopeGraph.GraphPane.YAxis.MajorGrid.IsVisible = true; //Y坐标绘格线
            this.zedScopeGraph.GraphPane.YAxis.MajorGrid.IsZeroLine = true;
            this.zedScopeGraph.GraphPane.YAxis.MajorGrid.Color = Color.Gray; //格线颜色为灰色
            this.zedScopeGraph.GraphPane.YAxis.MajorGrid.DashOff = 0; //格线为实线
            this.zedScopeGraph.GraphPane.YAxis.MinorTic.IsOpposite = false;
            this.zedScopeGraph.GraphPane.YAxis.MajorTic.IsOpposite = false;
            this.zedScopeGraph.GraphPane.YAxis.MajorTic.IsAllTics = false;
            this.zedScopeGraph.GraphPane.YAxis.MinorTic.IsAllTics = false;
            this.zedScopeGraph.GraphPane.XAxis.Title.IsVisible = false; //不显示X轴标题
            this.zedScopeGraph.GraphPane.XAxis.Scale.IsVisible = false; //不显示X坐标刻度值
            this.zedScopeGraph.GraphPane.XAxis.Type = AxisType.Linear;
            this.zedScopeGraph.GraphPane.XAxis.Scale.Min = -250; //配置X轴最小坐标-250
            this.zedScopeGraph.GraphPane.XAxis.Scale.Max = 250; //配置X轴最大坐标250
            this.zedScopeGraph.GraphPane.XAxis.Scale.MajorStep = 50; //设置X轴刻线大小50
            this.zedScopeGraph.GraphPane.Chart.Fill = new Fill(Color.Black, Color.Black, 0.0f); //曲面近影灰度为0
            this.zedScopeGraph.GraphPane.XAxis.MajorGrid.IsVisible = true; //显示X轴格线
            this.zedScopeGraph.GraphPane.XAxis.MajorGrid.IsZeroLine = true;
            this.zedScopeGraph.GraphPane.XAxis.MajorGrid.Color = Color.Gray; //格线颜色为灰色
            this.zedScopeGraph.GraphPane.XAxis.MajorGrid.DashOff = 0; //设置格线为实线
            this.zedScopeGraph.GraphPane.XAxis.MajorTic.IsOpposite = false;
            this.zedScopeGraph.GraphPane.XAxis.MinorTic.IsOpposite = false;
            this.zedScopeGraph.GraphPane.XAxis.MajorTic.IsAllTics = false;
            this.zedScopeGraph.GraphPane.XAxis.MinorTic.IsAllTics = false;

            // Runs after the X and Y scale assignments above because it computes tick spacing from
            // those Min/Max values.
            DrawXYAxisCenterLine(); //画主X轴和主Y轴中心线及刻度线

            DrawScopeLineLabelPair(); //画时间轴和电压、电流基准轴

            // Recomputes the axis layout for the objects just added; Refresh then repaints the
            // control.
            this.zedScopeGraph.AxisChange();
            this.zedScopeGraph.Refresh();
        }
        #endregion

        #region 示波器运行状态栏按键处理

        //清除示波器状态按钮上的颜色
        private void ClearScopeButtonStatue()
        {
            // Puts all four run-state buttons (run, stop, single, auto) back on the same blue
            // color table.
            btnScopeRun.ColorTable = eButtonColor.BlueWithBackground;
            btnScopeStop.ColorTable = eButtonColor.BlueWithBackground;
            btnScopeSingle.ColorTable = eButtonColor.BlueWithBackground;
            btnScopeAuto.ColorTable = eButtonColor.BlueWithBackground;
        }
        #endregion

        #region 根据实际设置的值来设置示波器曲线显示的值
        //实际值->从画曲线的底层传进来，设定值->实际写入，实际显示值->在显示时用于真实显示
        //计算示波器的设置值在曲线图的位置,用返回值设置XOR_Knob的Position属性，不写底层
        //实际值->设定值
        private double GetScopeValueFromActualValue(double fAcutalValue, double fRangeValue)
        {
            // Maps a physical value to the -127..127 vertical scale, with fRangeValue at the top
            // edge. For example, with iV_Range 2 the callers pass 5.0*5 = 25, so 10 V gives
            // 10/25*127 = 50.8. Passing a negative value gives the mirrored negative position.
            double fValue;
            fValue = (fAcutalValue / fRangeValue) * 127.0f; //把用户输入的物理值对应到示波器的显示范围 除以上限值 再乘示波器的边沿值
            return fValue;
        }

        //设置示波器电平显示值,不写底层->修改
        private void SetScopeVoltageBaseValue(double fValue)
        {
            TextObj txtOBJ = null;

            // Only the three voltage labels move, all to the same height, and their curves are
            // left untouched. The null checks let this run harmlessly before
            // DrawScopeLineLabelPair has created the labels. The caller is responsible for
            // redrawing.
            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["Volt1"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }

            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["Volt2"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }

            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["Volt3"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }
        }

        //拖拽电压时的参考水平横曲线的位置改变和显示状态
        private void SetTrigLevelLabelStatue(bool bVisible)
        {
            TextObj txtOBJ = null;
            LineItem CurveLine = null;
            // Shows or hides the trigger-level label and dashed line together. Any exception from
            // the lookups is swallowed, so a missing object leaves the display unchanged.
            try
            {
                txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["TrigLevel"] as TextObj;
                CurveLine = this.zedScopeGraph.GraphPane.CurveList["TrigLevel"] as LineItem;
                if (txtOBJ != null)
                {
                    txtOBJ.IsVisible = bVisible;
                }
                if (CurveLine != null)
                {
                    CurveLine.IsVisible = bVisible;
                }
            }
            catch
            {
            }
        }

        //触发延时线及标签的显示状态
        private void SetTrigDelayLabelStatue(bool bVisible)
        {
            TextObj txtOBJ = null;
            LineItem CurveLine = null;
            try
            {
                // Same as the trigger-level version, but for the delay label and dotted vertical
                // line.
                txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["TimeDelay"] as TextObj;
                if (txtOBJ != null)
                {
                    txtOBJ.IsVisible = bVisible;
                }
                CurveLine = this.zedScopeGraph.GraphPane.CurveList["TimeDelay"] as LineItem;
                if (CurveLine != null)
                {
                    CurveLine.IsVisible = bVisible;
                }
            }
            catch
            {
            }
        }

        //设置电流显示值->不写底层
        private void SetScopeCurrentBaseValue(double fValue)
        {
            TextObj txtOBJ = null;

            // Current counterpart of SetScopeVoltageBaseValue: it moves the three current labels
            // to one height and does not touch the curves.
            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["Curr1"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }

            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["Curr2"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }

            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["Curr3"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }
        }

        //拖拽水平触发时的参考水平横曲线的位置改变(U或I)
        private void SetScopTrigLevel(double fValue)
        {
            TextObj txtOBJ = null;
            IPointListEdit ipList;
            LineItem CurveLine = null;

            //拖拽触发电平的线和文字标识调整位置
            txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["TrigLevel"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.Location.X = -1016.0;
                txtOBJ.Location.Y = fValue;
            }

            // The curve's points are replaced, not appended, with one segment from X -1016 to 1016
            // at the new height, so the line spans the whole -250..250 view. If the point list
            // cannot be edited, the method returns before making the marker visible.
            CurveLine = this.zedScopeGraph.GraphPane.CurveList["TrigLevel"] as LineItem;
            if (CurveLine != null)
            {
                ipList = CurveLine.Points as IPointListEdit;
                if (ipList == null)
                    return;
                ipList.Clear();
                ipList.Add(-1016.0, fValue);
                ipList.Add(1016.0, fValue);
            }

            SetTrigLevelLabelStatue(true);
        }

        //从底层调出的参数设置示波器时间延时线显示
        private void SetScopeTimeDelayValue(double fValue)
        {
            // Places the delay label at the top edge (Y 128), then rebuilds the dotted curve as
            // one vertical segment from 128 down to -127 at the same X. fValue is expected in the
            // 250-unit X space from GetScopeTimeBaseFromActualValue.
            TextObj txtOBJ = this.zedScopeGraph.GraphPane.GraphObjList["TimeDelay"] as TextObj;
            if (txtOBJ != null)
            {
                txtOBJ.IsVisible = true;
                txtOBJ.Location.X = fValue;
                txtOBJ.Location.Y = 128.0;
            }

            IPointListEdit ipList;
            LineItem CurveLine = this.zedScopeGraph.GraphPane.CurveList["TimeDelay"] as LineItem;
            if (CurveLine != null)
            {
                ipList = CurveLine.Points as IPointListEdit;
                if (ipList != null)
                {
                    ipList.Clear();
                    ipList.Add(fValue, 128.0);
                    ipList.Add(fValue, -127.0);
                    CurveLine.IsVisible = true;
                }
            }
        }
        #endregion
        
        #region 手动调节时的X轴水平、Y轴电平、触发控件参数
        //这里的设置值是用户在设计波形时输入的物理值
        private void SetKnobParamterFromTLev()
        {
            // Sets the knob's bounds, value and unit from the stored trigger level of whichever
            // source radio button is checked, then moves the on-screen trigger line to match and
            // hides the delay marker. If neither source is checked, only the knob is enabled and
            // the delay marker hidden. Any exception is swallowed.
            this.axiKnobSet.Enabled = true;
            try
            {
                double fTPosition = 0, fTrigMax = 0, fTrigMin = 0;
                if (rdbTrigSourceU.Checked) //根据大约优先级别设置
                {
                    this.axiKnobSet.PositionPercent = FScopeBaseParamter.iVRangePrice;
                    // The knob range is ± full scale. For example, iV_Range 3 gives 10.0, so the
                    // knob spans -50..50 V.
                    fTrigMax = GetURValue() * 5;
                    fTrigMin = GetURValue() * (-5);
                    fTPosition = FScopeBaseParamter.fV_Trig;

                    this.axiKnobSet.PositionMax = fTrigMax;   //设置控件动态上限
                    this.axiKnobSet.PositionMin = fTrigMin;   //设置控件动态下限
                    this.axiKnobSet.Position = fTPosition;	//设置值赋予控件
                    this.axiKnobSet.PositionDisplayUnits = "V"; //设置工程单位为 V

                    // Converts the value read back from the knob, not the stored field, using the
                    // same full scale as the knob bounds. This keeps the line inside ±127 whenever
                    // the knob is within its bounds.
                    fTPosition = GetScopeValueFromActualValue(this.axiKnobSet.Position, (GetURValue() * 5));
                    SetScopTrigLevel(fTPosition);
                }
                else if (rdbTrigSourceI.Checked)
                {
                    this.axiKnobSet.PositionPercent = FScopeBaseParamter.iARangePrice;
                    fTrigMax = GetARValue() * 5;
                    fTrigMin = GetARValue() * (-5);
                    fTPosition = FScopeBaseParamter.fA_Trig;

                    this.axiKnobSet.PositionMax = fTrigMax;   //设置控件动态上限
                    this.axiKnobSet.PositionMin = fTrigMin;   //设置控件动态下限
                    this.axiKnobSet.Position = fTPosition;	//设置值赋予控件
                    this.axiKnobSet.PositionDisplayUnits = "A"; //设置工程单位为 A

                    fTPosition = GetScopeValueFromActualValue(this.axiKnobSet.Position, (GetARValue() * 5));
                    SetScopTrigLevel(fTPosition);
                }

                // Hides the delay marker while a trigger level is being edited, so the trigger
                // line is the only dashed or dotted guide shown.
                SetTrigDelayLabelStatue(false);
            }
            catch
            {
            }
        }

        //显示触发延时
        private void SetTrigDelayLabelText(double fvalue)
        {
            string strValue = "";
            // fvalue is in seconds, and the unit and precision are chosen by magnitude. Below 10
            // µs, 5 µs gives "5us"; below 1 s, 0.0025 gives "2.5ms" at 0.0025*1000; otherwise it
            // shows seconds. In the microsecond branches, negative values get one fewer decimal
            // place than positive ones.
            if (Math.Abs(fvalue) < 0.00001)
            {
                if (fvalue < 0.0)
                    strValue = string.Format("{0:#####0.##}us", fvalue * 1000000.0);
                else
                    strValue = string.Format("{0:#####0.###}us", fvalue * 1000000.0);
                if (strValue.Equals("us"))
                    lblTrigDelay.Text = "0.000us";
                else
                    lblTrigDelay.Text = strValue;
            }
            else if (Math.Abs(fvalue) < 0.0001)
            {
                if (fvalue < 0.0)
                    strValue = string.Format("{0:#####0.##}us", fvalue * 1000000.0);
                else
                    strValue = string.Format("{0:#####0.###}us", fvalue * 1000000.0);
                if (strValue.Equals("us"))
                    lblTrigDelay.Text = "0.00us";
                else
                    lblTrigDelay.Text = strValue;
            }
            else if (Math.Abs(fvalue) < 0.001)
            {
                if (fvalue < 0.0)
                    strValue = string.Format("{0:#####0.#}us", fvalue * 1000000.0);
                else
                    strValue = string.Format("{0:#####0.##}us", fvalue * 1000000.0);
                if (strValue.Equals("us"))
                    lblTrigDelay.Text = "0.0us";
                else
                    lblTrigDelay.Text = strValue;
            }
            else if (Math.Abs(fvalue) < 1.0)
            {
                // Values from 1 ms up to but not including 1 s are shown in milliseconds with up
                // to three decimals. Negative values take the same path because the test uses
                // Math.Abs.
                strValue = string.Format("{0:#####0.###}ms", fvalue * 1000.0);
                if (strValue.Equals("ms"))
                    lblTrigDelay.Text = "0.000ms";
                else
                    lblTrigDelay.Text = strValue;
            }
            else
            {
                // Values with a magnitude of 1 s or more are shown in seconds with up to three
                // decimals.
                strValue = string.Format("{0:#####0.###}s", fvalue);
                if (strValue.Equals("s"))
                    lblTrigDelay.Text = "0.000s";
                else
                    lblTrigDelay.Text = strValue;
            }
        }

        //设置触发延时
        private void SetTDelayKnobValue()
        {
            try
            {
                double fPosition = 0;
                fPosition = this.axiKnobSet.Position;
                // For SelectedIndex 0–5 the knob value is divided by 1000, so a knob at 2.5
                // becomes 0.0025, the seconds value the label and the device command receive. Any
                // other index leaves it unscaled.
                switch (cbxTDiv.SelectedIndex)
                {
                    case 0:
                        fPosition /= 1000.0;
                        break;
                    case 1:
                        fPosition /= 1000.0;
                        break;
                    case 2:
                        fPosition /= 1000.0;
                        break;
                    case 3:
                        fPosition /= 1000.0;
                        break;
                    case 4:
                        fPosition /= 1000.0;
                        break;
                    case 5:
                        fPosition /= 1000.0;
                        break;
                }
                string strValue = fPosition.ToString();
                // ToString follows the current culture, so the local decimal separator is swapped
                // for "." before the value goes into the instrument command.
                strValue = strValue.Replace(FsDecimalPoint, ".");
                // WaitOne is inside the try so that the finally always calls Set, including on the
                // early return after a communication error.
                GlobalVariable.LockSession.WaitOne();
                if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:DEL:TIME " + strValue) == 0)
                {
                    MessageBox.Show(FlanguageList["CommunicationError"]);
                    return;
                }
                // The stored delay and the label change only after the device has accepted the
                // write, so a failed write leaves them at their old values.
                FScopeBaseParamter.fTrigDelay = fPosition;
                SetTrigDelayLabelText(fPosition);

                // Converts seconds to the 250-unit X space. For example, iTime_Range 3 gives a
                // full scale of 0.05 s, so a 0.01 s delay puts the marker at X 50.
                fPosition = GetScopeTimeBaseFromActualValue(FScopeBaseParamter.fTrigDelay, (GetTRValue() * 5));
                SetScopeTimeDelayValue(fPosition);
            }
            finally
            {
                GlobalVariable.LockSession.Set();
            }
        }
        #endregion

        #region 将确定好的参数写入到底层设备
        //通过参数设置桌面将参数下载到底层
        private void SetScopeParamterValue()
        {
            double fPostion;
            // One knob value serves every mode. The radio buttons below decide whether it is
            // written as voltage base, current base, trigger level or trigger delay.
            fPostion = this.axiKnobSet.Position;

            // The outgoing text uses "." as the decimal separator whatever the culture; the reply
            // parsing below does the reverse.
            string strValue = fPostion.ToString();
            strValue = strValue.Replace(FsDecimalPoint, ".");

            // Read replies are decoded from the full 255 bytes and then trimmed of NUL padding and
            // whitespace. The buffer is cleared before each read, so no bytes from an earlier
            // reply remain.
            byte[] RBuffer = new byte[255];
            string stringResult = "";
            double fValue;

            // Each device branch takes LockSession itself and releases it in its own finally. The
            // delay branch calls SetTDelayKnobValue without locking because that method waits on
            // and sets the same LockSession itself.
            if (rdbKnobSelectUB.Checked) //电压基准
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:VOLT:BASE " + strValue) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }

                    // The base is stored only after the device has accepted it. The label shows up
                    // to two decimals, for example 1.5 becomes "1.5V".
                    FScopeBaseParamter.fV_Base = fPostion;
                    strValue = string.Format("{0:####0.##}V", fPostion);
                    if (strValue.Equals("V"))
                        lblBaseU.Text = "0.00V";
                    else
                        lblBaseU.Text = strValue;

                    // Moves the three voltage base labels to the knob value scaled against the
                    // voltage full scale.
                    fValue = GetScopeValueFromActualValue(fPostion, (GetURValue() * 5));
                    SetScopeVoltageBaseValue(fValue);

                    Array.Clear(RBuffer, 0, RBuffer.Length);
                    // The device's trigger voltage is read back after the base is written, and the
                    // label and stored field are refreshed from the reply. If the read fails,
                    // IsQueryCommandOK is called and the trigger values are left unchanged.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:VOLT?", RBuffer) == 1)
                    {
                        stringResult = System.Text.Encoding.Default.GetString(RBuffer, 0, 255);
                        stringResult = stringResult.Trim('\0').Trim().ToLower();
                        stringResult = stringResult.Replace(".", FsDecimalPoint);
                        fValue = Convert.ToDouble(stringResult);
                        lblTrigV.Text = string.Format("{0:#####0.###}V", fValue);
                        FScopeBaseParamter.fV_Trig = fValue;
                    }
                    else
                    {
                        IsQueryCommandOK();
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (rdbKnobSelectAB.Checked) //电流 
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:CURR:BASE " + strValue) == 0)
                    {
                        MessageBox.Show(FlanguageList["CommunicationError"]);
                        return;
                    }
                    FScopeBaseParamter.fA_Base = fPostion;
                    // Bases below 1 A in magnitude are shown in milliamps; for example, 0.25
                    // becomes "250mA" and 1.2 stays "1.2A".
                    if (Math.Abs(fPostion) < 1.0)
                    {
                        strValue = string.Format("{0:####0.##}mA", fPostion * 1000.0);
                        if (strValue.Equals("mA"))
                            lblBaseA.Text = "0.00mA";
                        else
                            lblBaseA.Text = strValue;
                    }
                    else
                    {
                        strValue = string.Format("{0:####0.##}A", fPostion);
                        if (strValue.Equals("A"))
                            lblBaseA.Text = "0.00A";
                        else
                            lblBaseA.Text = strValue;
                    }

                    fValue = this.GetScopeValueFromActualValue(fPostion, (GetARValue() * 5));
                    SetScopeCurrentBaseValue(fValue);

                    Array.Clear(RBuffer, 0, RBuffer.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FiHardwareAddr, "WAVE:TRIG:CURR?", RBuffer) == 1)
                    {
                        stringResult = System.Text.Encoding.Default.GetString(RBuffer, 0, 255);
                        stringResult = stringResult.Trim('\0').Trim().ToLower();
                        stringResult = stringResult.Replace(".", FsDecimalPoint);
                        fValue = Convert.ToDouble(stringResult);
                        FScopeBaseParamter.fA_Trig = fValue;
                        strValue = "";
                        // The queried trigger current uses the same mA/A switch, with up to three
                        // decimals.
                        if (Math.Abs(fValue) < 1.0)
                        {
                            strValue = string.Format("{0:#####0.###}mA", fValue * 1000.0);
                            if (strValue.Equals("mA"))
                                lblTrigA.Text = "0.000mA";
                            else
                                lblTrigA.Text = strValue;
                        }
                        else
                        {
                            strValue = string.Format("{0:#####0.###}A", fValue);
                            if (strValue.Equals("A"))
                                lblTrigA.Text = "0.000A";
                            else
                                lblTrigA.Text = strValue;
                        }
                    }
                    else
                    {
                        this.IsQueryCommandOK();
                    }
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (rdbKnobSelectTL.Checked) //设置触发值
            {
                try
                {
                    GlobalVariable.LockSession.WaitOne();
                    // If neither trigger source is checked, nothing is written, and the trigger
                    // line is still moved using the raw knob value because fPostion is left
                    // unconverted.
                    if (rdbTrigSourceU.Checked)
                    {
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:VOLT " + strValue) == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        FScopeBaseParamter.fV_Trig = fPostion;
                        lblTrigV.Text = string.Format("{0:#####0.###}V", fPostion);
                        // fPostion is reused: from here on it holds the screen Y position rather
                        // than volts.
                        fPostion = GetScopeValueFromActualValue(fPostion, (GetURValue() * 5));
                    }
                    else if (rdbTrigSourceI.Checked)
                    {
                        if (IteVirtualLayerClass.IteDC_WriteCmd(FiHardwareAddr, "WAVE:TRIG:CURR " + strValue) == 0)
                        {
                            MessageBox.Show(FlanguageList["CommunicationError"]);
                            return;
                        }
                        FScopeBaseParamter.fA_Trig = fPostion;
                        if (Math.Abs(fPostion) < 1.0)
                        {
                            strValue = string.Format("{0:#####0.###}mA", fPostion * 1000.0);
                            if (strValue.Equals("mA"))
                                lblTrigA.Text = "0.000mA";
                            else
                                lblTrigA.Text = strValue;
                        }
                        else
                        {
                            strValue = string.Format("{0:#####0.###}A", fPostion);
                            if (strValue.Equals("A"))
                                lblTrigA.Text = "0.000A";
                            else
                                lblTrigA.Text = strValue;
                        }
                        // The current value is likewise converted in place to a screen Y position
                        // against the current full scale.
                        fPostion = GetScopeValueFromActualValue(fPostion, (GetARValue() * 5));
                    }
                    // SetScopTrigLevel also makes the trigger-level label and line visible.
                    SetScopTrigLevel(fPostion);
                }
                finally
                {
                    GlobalVariable.LockSession.Set();
                }
            }
            else if (rdbKnobSelectTDel.Checked) //设置触发延时
            {
                SetTDelayKnobValue();
            }

            // This redraw is skipped whenever a branch returns early after a communication error.
            // It also runs when no mode radio button is checked.
            this.zedScopeGraph.AxisChange();
            this.zedScopeGraph.Refresh();
        }
        #endregion

    }
}
