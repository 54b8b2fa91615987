// Stand-in for the commercial Steema TeeChart chart control, written for CYMETRA from how its
// chart windows use it: it keeps what they set and the points they add, and draws each active
// series as a plain polyline on its axes, the header and footer text and the cursor lines, then
// raises AfterDraw. Nothing else of the commercial control is rebuilt.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
    /// <summary>
    /// Each paint clears to the Panel colour, centres header lines from the top and footer lines
    /// from the bottom, and places PlotRect between those lines and the axes. Each active series is
    /// then mapped to pixels through the Mapper of the bottom axis and of its vertical axis,
    /// followed by the cursor lines. Setters call Repaint, which invalidates only when AutoRepaint
    /// is on and the handle exists, going through BeginInvoke from other threads. Unlike the
    /// commercial control, it draws no legend, axis labels, grid, marks or 3D view, and never
    /// raises GetAxisLabel, Zoomed or UndoneZoom.
    /// </summary>
    public delegate void PaintChartEventHandler(object sender, Graphics3D g);
    public delegate void GetAxisLabelEventHandler(object sender, GetAxisLabelEventArgs e);

    public class GetAxisLabelEventArgs : EventArgs
    {
        public string LabelText { get; set; }
    }

    public enum LegendStyles { Series, LastValues }
    public enum ControllerButtonSize { Default, Normal, x16, Small, OneThirdSize, Auto }

    // Property holders: they only keep what the windows set.
    public class Bevel
    {
        public Color ColorOne { get; set; }
        public Color ColorTwo { get; set; }
        public string StringColorOne { get; set; }
        public string StringColorTwo { get; set; }
    }

    public class Gradient
    {
        public Color StartColor { get; set; }
        public Color MiddleColor { get; set; }
        public Color EndColor { get; set; }
        public float SigmaFocus { get; set; }
        public float SigmaScale { get; set; }
        public bool UseMiddle { get; set; }
        public bool Visible { get; set; }
    }

    public class ChartBrush
    {
        public Color Color { get; set; }
        public bool Solid { get; set; } = true;
        public bool Visible { get; set; } = true;
        public Gradient Gradient { get; } = new Gradient();
    }

    public class ChartPen
    {
        public Color Color { get; set; } = Color.Black;
        public int Width { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public DashStyle Style { get; set; } = DashStyle.Solid;
    }

    public class ChartFont
    {
        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };
    }

    /// <summary>Header, footer, panel, wall, axis title or labels: text lines and their looks.</summary>
    public class TextShape
    {
        public string[] Lines { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get; set; }
        public int Angle { get; set; }
        public bool GridIgnoresLabelSize { get; set; }
        public Bevel Bevel { get; } = new Bevel();
        public ChartBrush Brush { get; } = new ChartBrush();
        public ChartFont Font { get; } = new ChartFont();
        public ChartPen Pen { get; } = new ChartPen();
    }

    public class Legend : TextShape
    {
        public LegendStyles LegendStyle { get; set; }
        public TextShape Title { get; } = new TextShape();
        public LegendItems Items { get; } = new LegendItems();

        public class LegendItems
        {
            private readonly List<LegendItem> items = new List<LegendItem>();
            public bool Custom { get; set; }
            public LegendItem this[int index]
            {
                get
                {
                    while (items.Count <= index) items.Add(new LegendItem());
                    return items[index];
                }
            }
        }

        public class LegendItem
        {
            public string Text { get; set; }
        }
    }

    public class Walls
    {
        public TextShape Back { get; } = new TextShape();
        public TextShape Bottom { get; } = new TextShape();
        public TextShape Left { get; } = new TextShape();
        public TextShape Right { get; } = new TextShape();
    }

    public class Aspect
    {
        public bool View3D { get; set; }
        public double ZOffset { get; set; }
    }

    public class Page
    {
        public bool AutoScale { get; set; }
    }

    public class Axis
    {
        private readonly TChart chart;
        private readonly bool horizontal;
        private double minimum, maximum;

        internal Axis(TChart chart, bool horizontal)
        {
            this.chart = chart;
            this.horizontal = horizontal;
        }

        public bool Visible { get; set; } = true;
        public bool AutomaticMinimum { get; set; } = true;
        public bool AutomaticMaximum { get; set; } = true;
        public bool Automatic
        {
            get { return AutomaticMinimum && AutomaticMaximum; }
            set { AutomaticMinimum = AutomaticMaximum = value; }
        }

        /// <summary>The set minimum, or the smallest value of its series while automatic.</summary>
        public double Minimum
        {
            get { return AutomaticMinimum ? DataRange(true) : minimum; }
            set { minimum = value; chart.Repaint(); }
        }

        public double Maximum
        {
            get { return AutomaticMaximum ? DataRange(false) : maximum; }
            set { maximum = value; chart.Repaint(); }
        }

        public int MinimumOffset { get; set; }
        public int MaximumOffset { get; set; }
        public bool MinimumRound { get; set; }
        public bool MaximumRound { get; set; }
        public double Increment { get; set; }
        public bool LabelsAsSeriesTitles { get; set; }
        public TextShape Title { get; } = new TextShape();
        public TextShape Labels { get; } = new TextShape();
        public ChartPen Grid { get; } = new ChartPen();
        public ChartPen Ticks { get; } = new ChartPen();
        public ChartPen MinorTicks { get; } = new ChartPen();
        public ChartPen AxisPen { get; } = new ChartPen();

        /// <summary>Smallest X value of the active series.</summary>
        public double MinXValue
        {
            get
            {
                double min = double.MaxValue;
                foreach (Series s in chart.Series)
                {
                    if (s.Active && s.Count > 0) min = Math.Min(min, s.XValues.Minimum);
                }
                return min == double.MaxValue ? 0 : min;
            }
        }

        /// <summary>Takes the range of its series as its set minimum and maximum.</summary>
        public void AdjustMaxMin()
        {
            minimum = DataRange(true);
            maximum = DataRange(false);
            chart.Repaint();
        }

        public int CalcXPosValue(double value)
        {
            return CalcPosValue(value);
        }

        public int CalcYPosValue(double value)
        {
            return CalcPosValue(value);
        }

        internal int CalcPosValue(double value)
        {
            return Mapper()(value);
        }

        /// <summary>Value to pixel for the present range and plot area.</summary>
        internal Func<double, int> Mapper()
        {
            double min = Minimum, span = Maximum - min;
            if (span == 0) { min -= 1; span = 2; }
            Rectangle r = chart.PlotRect();
            int lo = MinimumOffset, hi = MaximumOffset;
            if (horizontal) return value => (int)Math.Round(r.Left + lo + (value - min) / span * (r.Width - lo - hi));
            return value => (int)Math.Round(r.Bottom - lo - (value - min) / span * (r.Height - lo - hi));
        }

        internal double CalcPosPoint(int pixel)
        {
            double min = Minimum, span = Maximum - min;
            if (span == 0) { min -= 1; span = 2; }
            Rectangle r = chart.PlotRect();
            double v = horizontal
                ? (double)(pixel - r.Left - MinimumOffset) / Math.Max(1, r.Width - MinimumOffset - MaximumOffset)
                : (double)(r.Bottom - MinimumOffset - pixel) / Math.Max(1, r.Height - MinimumOffset - MaximumOffset);
            return min + v * span;
        }

        private double DataRange(bool min)
        {
            double result = min ? double.MaxValue : double.MinValue;
            foreach (Series s in chart.Series)
            {
                if (!s.Active || s.Count == 0 || (!horizontal && s.GetVertAxis != this)) continue;
                ValueList values = horizontal ? s.XValues : s.YValues;
                result = min ? Math.Min(result, values.Minimum) : Math.Max(result, values.Maximum);
            }
            return Math.Abs(result) == double.MaxValue ? 0 : result;
        }
    }

    public class Axes
    {
        internal Axes(TChart chart)
        {
            Left = new Axis(chart, false);
            Right = new Axis(chart, false);
            Top = new Axis(chart, true);
            Bottom = new Axis(chart, true);
            Depth = new Axis(chart, false);
            DepthTop = new Axis(chart, false);
        }

        public Axis Left { get; }
        public Axis Right { get; }
        public Axis Top { get; }
        public Axis Bottom { get; }
        public Axis Depth { get; }
        public Axis DepthTop { get; }
    }

    public class SeriesCollection : System.Collections.IEnumerable
    {
        private readonly List<Series> list = new List<Series>();

        internal SeriesCollection(TChart chart) { Chart = chart; }

        public TChart Chart { get; }
        public int Count { get { return list.Count; } }
        public Series this[int index] { get { return list[index]; } }

        public Series Add(Series series)
        {
            series.Chart = Chart;
            list.Add(series);
            Chart.Repaint();
            return series;
        }

        public System.Collections.IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ToolsCollection : System.Collections.IEnumerable
    {
        private readonly List<Tool> list = new List<Tool>();
        private readonly TChart chart;

        internal ToolsCollection(TChart chart) { this.chart = chart; }

        public int Count { get { return list.Count; } }
        public Tool this[int index] { get { return list[index]; } }
        public int IndexOf(Tool tool) { return list.IndexOf(tool); }

        public Tool Add(Tool tool)
        {
            tool.Chart = chart;
            list.Add(tool);
            return tool;
        }

        public System.Collections.IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The chart control.</summary>
    public class TChart : Control
    {
        private bool autoRepaint = true;
        private CursorTool dragged;

        public TChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Axes = new Axes(this);
            Series = new SeriesCollection(this);
            Tools = new ToolsCollection(this);
        }

        public event PaintChartEventHandler AfterDraw;
        /// <summary>
        /// No axis label is drawn and this event is never raised in this stub, so handlers that
        /// change LabelText have no visible effect; the commercial control raises it for each axis
        /// label it draws.
        /// </summary>
        public event GetAxisLabelEventHandler GetAxisLabel;
        /// <summary>
        /// Never raised here because this stub has no mouse zooming, whereas the commercial control
        /// raises Zoomed after the user zooms and UndoneZoom when the zoom is undone.
        /// </summary>
        public event EventHandler Zoomed;
        public event EventHandler UndoneZoom;

        public Aspect Aspect { get; } = new Aspect();
        public Axes Axes { get; }
        public TextShape Header { get; } = new TextShape();
        public TextShape SubHeader { get; } = new TextShape();
        public TextShape Footer { get; } = new TextShape { Visible = false };
        public TextShape SubFooter { get; } = new TextShape();
        /// <summary>
        /// Kept but never painted in this stub, so its LegendStyle, Title and custom Items change
        /// nothing on screen, unlike the commercial control, which draws a legend.
        /// </summary>
        public Legend Legend { get; } = new Legend();
        public TextShape Panel { get; } = new TextShape();
        public Walls Walls { get; } = new Walls();
        public Page Page { get; } = new Page();
        public SeriesCollection Series { get; }
        public ToolsCollection Tools { get; }
        public TChart Chart { get { return this; } }

        /// <summary>When true, each change repaints the chart.</summary>
        public bool AutoRepaint
        {
            get { return autoRepaint; }
            set { autoRepaint = value; Repaint(); }
        }

        public int CountActiveSeries()
        {
            int n = 0;
            foreach (Series s in Series) if (s.Active) n++;
            return n;
        }

        /// <summary>The first active series, or null.</summary>
        public Series GetASeries()
        {
            foreach (Series s in Series) if (s.Active) return s;
            return null;
        }

        internal void Repaint()
        {
            if (!autoRepaint || !IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate);
            else Invalidate();
        }

        private static int LineCount(TextShape t)
        {
            return t.Visible && t.Lines != null ? t.Lines.Length : 0;
        }

        /// <summary>The area inside the axes, below the header lines and above the footer lines.</summary>
        internal Rectangle PlotRect()
        {
            int h = Font.Height;
            int top = 8 + h * (LineCount(Header) + LineCount(SubHeader));
            int bottom = 16 + h * (LineCount(Footer) + LineCount(SubFooter));
            int left = Axes.Left.Visible ? 40 : 12, right = Axes.Right.Visible ? 40 : 12;
            return new Rectangle(left, top, Math.Max(1, Width - left - right), Math.Max(1, Height - top - bottom));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Panel.Brush.Color.IsEmpty ? BackColor : Panel.Brush.Color);
            int h = Font.Height, y = 4;
            foreach (TextShape t in new[] { Header, SubHeader })
                for (int i = 0; i < LineCount(t); i++, y += h) DrawText(g, t, t.Lines[i], y);
            y = Height - 4 - h * (LineCount(Footer) + LineCount(SubFooter));
            foreach (TextShape t in new[] { Footer, SubFooter })
                for (int i = 0; i < LineCount(t); i++, y += h) DrawText(g, t, t.Lines[i], y);

            Rectangle r = PlotRect();
            using (Pen pen = new Pen(Color.Gray))
            {
                if (Axes.Left.Visible) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                if (Axes.Right.Visible) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                if (Axes.Top.Visible) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                if (Axes.Bottom.Visible) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
            }

            g.SetClip(r);
            foreach (Series s in Series)
            {
                if (!s.Active) continue;
                PointF[] points = s.ToPixels();
                if (points.Length < 2) continue;
                using (Pen pen = new Pen(s.LinePen.Color, s.LinePen.Width))
                {
                    g.DrawLines(pen, points);
                }
            }
            foreach (Tool tool in Tools)
            {
                CursorTool cursor = tool as CursorTool;
                if (cursor == null || !cursor.Active) continue;
                if ((cursor.Style & CursorToolStyles.Vertical) != 0)
                {
                    int x = Axes.Bottom.CalcXPosValue(cursor.XValue);
                    g.DrawLine(Pens.Black, x, r.Top, x, r.Bottom);
                }
                if ((cursor.Style & CursorToolStyles.Horizontal) != 0)
                {
                    int yc = cursor.VertAxis.CalcYPosValue(cursor.YValue);
                    g.DrawLine(Pens.Black, r.Left, yc, r.Right, yc);
                }
            }
            g.ResetClip();

            AfterDraw?.Invoke(this, new Graphics3D(g));
            base.OnPaint(e);
        }

        private void DrawText(Graphics g, TextShape t, string text, int y)
        {
            if (string.IsNullOrEmpty(text)) return;
            Color color = t.Font.Brush.Color.IsEmpty ? ForeColor : t.Font.Brush.Color;
            using (Brush brush = new SolidBrush(color))
            {
                SizeF size = g.MeasureString(text, Font);
                g.DrawString(text, Font, brush, (Width - size.Width) / 2, y);
            }
        }

        // A cursor line is dragged with the mouse; its tool raises Change.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (Tool tool in Tools)
            {
                CursorTool cursor = tool as CursorTool;
                if (cursor == null || !cursor.Active) continue;
                bool vertical = (cursor.Style & CursorToolStyles.Vertical) != 0;
                int distance = vertical ? Math.Abs(Axes.Bottom.CalcXPosValue(cursor.XValue) - e.X)
                                        : Math.Abs(cursor.VertAxis.CalcYPosValue(cursor.YValue) - e.Y);
                if (distance <= 4) { dragged = cursor; Capture = true; return; }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null) return;
            if ((dragged.Style & CursorToolStyles.Vertical) != 0) dragged.XValue = Axes.Bottom.CalcPosPoint(e.X);
            else dragged.YValue = dragged.VertAxis.CalcPosPoint(e.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragged = null;
            Capture = false;
        }
    }

    /// <summary>The button bar tied to a chart; it keeps its settings and shows an empty strip.</summary>
    public class ChartController : Control
    {
        public ControllerButtonSize ButtonSize { get; set; }
        public TChart Chart { get; set; }
        public bool LabelValues { get; set; }
    }
}

namespace Steema.TeeChart.Drawing
{
    /// <summary>The canvas handed to AfterDraw.</summary>
    public class Graphics3D
    {
        private readonly Graphics graphics;

        public Graphics3D(Graphics graphics) { this.graphics = graphics; }

        public ChartBrush Brush { get; } = new ChartBrush { Color = Color.White };

        /// <summary>Fills the ellipse with the brush when it is visible.</summary>
        public void Ellipse(Rectangle rect)
        {
            if (!Brush.Visible) return;
            using (Brush b = new SolidBrush(Brush.Color)) graphics.FillEllipse(b, rect);
        }
    }
}

namespace Steema.TeeChart.Functions
{
    // Imported by two chart windows that take nothing from it; a namespace needs a type to exist.
    internal static class NamespaceMarker { }
}
