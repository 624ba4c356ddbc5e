// Stand-in for the Iocomp ActiveX instrument controls: the AxiPlotLibrary plot, drawn by ZedGraph.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Iocomp;
using ZedGraph;

namespace AxiPlotLibrary
{
    public delegate void IiPlotXEvents_OnMouseDownEventHandler(object sender, IiPlotXEvents_OnMouseDownEvent e);

    /// <summary>
    /// The plot's mouse-down event: button 1 left, 2 right, 4 middle; x and y in the plot's client
    /// pixels.
    /// </summary>
    public class IiPlotXEvents_OnMouseDownEvent
    {
        public int button;
        public int x;
        public int y;

        public IiPlotXEvents_OnMouseDownEvent(int button, int x, int y)
        {
            this.button = button;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// A line plot with channels (one curve each), one Y axis and a tool bar for zooming. The X axis
    /// scales itself to the data; the Y axis too until the code sets its Min or Span.
    /// </summary>
    public class AxiPlotX : AxControl
    {
        private static readonly Color[] FaColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Magenta, Color.Teal };
        internal readonly ZedGraphControl FGraph = new ZedGraphControl();
        internal readonly DateTime FCreated = DateTime.Now;
        private readonly List<AxiPlotChannel> FChannels = new List<AxiPlotChannel>();
        private readonly AxiPlotYAxis FYAxis;
        private readonly AxiPlotToolBar FToolBar;
        private bool FbRedrawPending;

        public new event IiPlotXEvents_OnMouseDownEventHandler OnMouseDown;

        public AxiPlotX()
        {
            FYAxis = new AxiPlotYAxis(this);
            FToolBar = new AxiPlotToolBar(this);
            FGraph.Dock = DockStyle.Fill;
            FGraph.IsShowContextMenu = false;
            FGraph.IsEnableHZoom = false;
            FGraph.IsEnableVZoom = false;
            FGraph.IsEnableWheelZoom = false;
            GraphPane pane = FGraph.GraphPane;
            pane.Title.IsVisible = false;
            pane.XAxis.Title.IsVisible = false;
            pane.YAxis.Title.IsVisible = false;
            pane.Legend.IsVisible = false;
            pane.IsFontsScaled = false;
            pane.XAxis.Scale.FontSpec.Size = 8;
            pane.YAxis.Scale.FontSpec.Size = 8;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            ((Control)FGraph).MouseDown += Graph_MouseDown;
            Controls.Add(FGraph);
        }

        internal GraphPane Pane
        {
            get { return FGraph.GraphPane; }
        }

        public AxiPlotChannel get_Channel(int index)
        {
            while (FChannels.Count <= index)
            {
                FChannels.Add(new AxiPlotChannel(this, FaColors[FChannels.Count % FaColors.Length]));
            }
            return FChannels[index];
        }

        /// <summary>
        /// The plot has one Y axis; every index gives it.
        /// </summary>
        public AxiPlotYAxis get_YAxis(int index)
        {
            return FYAxis;
        }

        /// <summary>
        /// The plot has one tool bar; every index gives it.
        /// </summary>
        public AxiPlotToolBar get_ToolBar(int index)
        {
            return FToolBar;
        }

        public void ClearAllData()
        {
            foreach (AxiPlotChannel c in FChannels)
            {
                c.Clear();
            }
            Redraw();
        }

        /// <summary>
        /// Rescales and repaints once the caller is done: points added in one go cost one rescale.
        /// </summary>
        internal void Redraw()
        {
            if (FbRedrawPending)
            {
                return;
            }
            if (!IsHandleCreated)
            {
                FGraph.AxisChange();
                FGraph.Invalidate();
                return;
            }
            FbRedrawPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                FbRedrawPending = false;
                FGraph.AxisChange();
                FGraph.Invalidate();
            });
        }

        /// <summary>
        /// The graph control covers this one on screen; drawing the pane here as well lets Mono's
        /// DrawToBitmap, which skips child controls, show the plot.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            FGraph.GraphPane.Draw(e.Graphics);
        }

        private void Graph_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnMouseDown == null)
            {
                return;
            }
            int iButton = e.Button == MouseButtons.Left ? 1 : (e.Button == MouseButtons.Right ? 2 : (e.Button == MouseButtons.Middle ? 4 : 0));
            OnMouseDown(this, new IiPlotXEvents_OnMouseDownEvent(iButton, e.X, e.Y));
        }
    }

    /// <summary>
    /// One curve of the plot, holding at most RingBufferSize points (the oldest are dropped).
    /// </summary>
    public class AxiPlotChannel
    {
        private readonly AxiPlotX FPlot;
        private readonly LineItem FCurve;
        private RollingPointPairList FPoints = new RollingPointPairList(10000);
        private DateTime FStart;

        internal AxiPlotChannel(AxiPlotX plot, Color color)
        {
            FPlot = plot;
            FStart = plot.FCreated;
            FCurve = plot.Pane.AddCurve("", FPoints, color, SymbolType.None);
        }

        public int RingBufferSize
        {
            get { return FPoints.Capacity; }
            set
            {
                RollingPointPairList l = new RollingPointPairList(value);
                for (int i = Math.Max(0, FPoints.Count - value); i < FPoints.Count; i++)
                {
                    l.Add(FPoints[i]);
                }
                FPoints = l;
                FCurve.Points = l;
            }
        }

        /// <summary>
        /// Adds a point and gives its index in the channel.
        /// </summary>
        public int AddXY(double x, double y)
        {
            FPoints.Add(x, y);
            FPlot.Redraw();
            return FPoints.Count - 1;
        }

        /// <summary>
        /// Adds y at the seconds elapsed since the channel's start time (the plot's creation, or
        /// the last ResetElapsedStartTime).
        /// </summary>
        public int AddYElapsedTime(double y)
        {
            return AddXY((DateTime.Now - FStart).TotalSeconds, y);
        }

        public void ResetElapsedStartTime()
        {
            FStart = DateTime.Now;
        }

        internal void Clear()
        {
            FPoints.Clear();
        }
    }

    /// <summary>
    /// The Y axis: Min to Min + Span once either is set, self-scaling before that.
    /// </summary>
    public class AxiPlotYAxis
    {
        private readonly AxiPlotX FPlot;
        private bool FbFixed;
        private double FMin;
        private double FSpan = 10;

        internal AxiPlotYAxis(AxiPlotX plot)
        {
            FPlot = plot;
        }

        public double Min
        {
            get { return FbFixed ? FMin : FPlot.Pane.YAxis.Scale.Min; }
            set
            {
                FSpan = Span;
                FMin = value;
                Apply();
            }
        }

        public double Span
        {
            get { return FbFixed ? FSpan : FPlot.Pane.YAxis.Scale.Max - FPlot.Pane.YAxis.Scale.Min; }
            set
            {
                FMin = Min;
                FSpan = value;
                Apply();
            }
        }

        internal void Apply()
        {
            FbFixed = true;
            Scale s = FPlot.Pane.YAxis.Scale;
            s.Min = FMin;
            s.Max = FMin + FSpan;
            FPlot.Redraw();
        }

        internal void Resume()
        {
            if (FbFixed)
            {
                Apply();
            }
            else
            {
                FPlot.Pane.YAxis.Scale.MinAuto = true;
                FPlot.Pane.YAxis.Scale.MaxAuto = true;
            }
        }
    }

    /// <summary>
    /// The plot's zoom buttons.
    /// </summary>
    public class AxiPlotToolBar
    {
        private readonly AxiPlotX FPlot;

        internal AxiPlotToolBar(AxiPlotX plot)
        {
            FPlot = plot;
        }

        /// <summary>
        /// Scales both axes about their middle: 0.5 shows half the range, 2 twice the range.
        /// </summary>
        private void Zoom(double fFraction)
        {
            foreach (Scale s in new[] { FPlot.Pane.XAxis.Scale, FPlot.Pane.YAxis.Scale })
            {
                double c = (s.Min + s.Max) / 2;
                double d = (s.Max - s.Min) / 2 * fFraction;
                s.Min = c - d;
                s.Max = c + d;
            }
            FPlot.Redraw();
        }

        public void DoButtonClickZoomIn()
        {
            Zoom(0.5);
        }

        public void DoButtonClickZoomOut()
        {
            Zoom(2);
        }

        /// <summary>
        /// Undoes every zoom: X scales to the data again, Y goes back to Min and Span.
        /// </summary>
        public void DoButtonClickResume()
        {
            FPlot.FGraph.ZoomOutAll(FPlot.Pane);
            FPlot.Pane.XAxis.Scale.MinAuto = true;
            FPlot.Pane.XAxis.Scale.MaxAuto = true;
            FPlot.get_YAxis(0).Resume();
            FPlot.Redraw();
        }

        /// <summary>
        /// Turns box zooming (drag with the left button) on or off.
        /// </summary>
        public void DoButtonClickZoomBox()
        {
            FPlot.FGraph.IsEnableHZoom = !FPlot.FGraph.IsEnableHZoom;
            FPlot.FGraph.IsEnableVZoom = FPlot.FGraph.IsEnableHZoom;
        }
    }
}
