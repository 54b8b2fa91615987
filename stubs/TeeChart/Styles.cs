// Stand-in for the commercial Steema TeeChart chart control (series part), written for CYMETRA
// from how its chart windows use it: a series keeps its settings and the points added to it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum ValueListOrder { None, Ascending }
    public enum TreatNullsStyle { Ignore, DontPaint, DoNotPaint = DontPaint }
    public enum PointerStyles { Rectangle }
    public enum ArrowHeadStyles { None }

    /// <summary>The X or the Y values of a series.</summary>
    public class ValueList
    {
        internal readonly List<double> Values = new List<double>();
        private readonly object sync;

        internal ValueList(object sync) { this.sync = sync; }

        public string DataMember { get; set; }
        public ValueListOrder Order { get; set; }
        public int Count { get { lock (sync) return Values.Count; } }
        public double this[int index] { get { lock (sync) return Values[index]; } }
        public double First { get { lock (sync) return Values.Count > 0 ? Values[0] : 0; } }
        public double Last { get { lock (sync) return Values.Count > 0 ? Values[Values.Count - 1] : 0; } }

        internal double Minimum
        {
            get { lock (sync) { double m = double.MaxValue; foreach (double v in Values) m = Math.Min(m, v); return m; } }
        }

        internal double Maximum
        {
            get { lock (sync) { double m = double.MinValue; foreach (double v in Values) m = Math.Max(m, v); return m; } }
        }
    }

    public class Callout
    {
        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public ChartBrush Brush { get; } = new ChartBrush();
        public int Distance { get; set; }
        public bool Draw3D { get; set; }
        public int Length { get; set; }
        public PointerStyles Style { get; set; }
        public bool Visible { get; set; }
    }

    public class SeriesMarks
    {
        public Callout Callout { get; } = new Callout();
    }

    /// <summary>A series of (x, y) points drawn as a polyline on the bottom axis and its vertical axis.</summary>
    public class Series
    {
        private readonly object sync = new object();
        private bool active = true;
        private Color color;

        public Series()
        {
            XValues = new ValueList(sync);
            YValues = new ValueList(sync);
        }

        public TChart Chart { get; internal set; }
        public ValueList XValues { get; }
        public ValueList YValues { get; }
        public string Title { get; set; }
        public bool ColorEach { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public double DefaultNullValue { get; set; }
        public TreatNullsStyle TreatNulls { get; set; }
        public ChartPen LinePen { get; } = new ChartPen();
        public SeriesMarks Marks { get; } = new SeriesMarks();
        public Axis CustomVertAxis { get; set; }

        /// <summary>The vertical axis it is drawn on: its custom one, else the left axis.</summary>
        public Axis GetVertAxis
        {
            get { return CustomVertAxis ?? Chart?.Axes.Left; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; Chart?.Repaint(); }
        }

        /// <summary>The series colour, which is also the colour of its line.</summary>
        public Color Color
        {
            get { return color; }
            set { color = value; LinePen.Color = value; Chart?.Repaint(); }
        }

        public int Count { get { return XValues.Count; } }

        /// <summary>Adds y at the next index as its X.</summary>
        public int Add(double y)
        {
            lock (sync) return Add(XValues.Values.Count, y);
        }

        public int Add(double x, double y)
        {
            int index;
            lock (sync)
            {
                XValues.Values.Add(x);
                YValues.Values.Add(y);
                index = XValues.Values.Count - 1;
            }
            Chart?.Repaint();
            return index;
        }

        /// <summary>Removes count points from index on.</summary>
        public void Delete(int index, int count)
        {
            lock (sync)
            {
                XValues.Values.RemoveRange(index, count);
                YValues.Values.RemoveRange(index, count);
            }
            Chart?.Repaint();
        }

        public void Clear()
        {
            lock (sync)
            {
                XValues.Values.Clear();
                YValues.Values.Clear();
            }
            Chart?.Repaint();
        }

        /// <summary>Index of the point whose X is closest to x, or -1 when it has none.</summary>
        internal int IndexNear(double x)
        {
            lock (sync)
            {
                int best = -1;
                for (int i = 0; i < XValues.Values.Count; i++)
                {
                    if (best < 0 || Math.Abs(XValues.Values[i] - x) < Math.Abs(XValues.Values[best] - x)) best = i;
                }
                return best;
            }
        }

        internal PointF[] ToPixels()
        {
            Func<double, int> toX = Chart.Axes.Bottom.Mapper(), toY = GetVertAxis.Mapper();
            double[] xs, ys;
            lock (sync)
            {
                xs = XValues.Values.ToArray();
                ys = YValues.Values.ToArray();
            }
            PointF[] points = new PointF[xs.Length];
            for (int i = 0; i < xs.Length; i++)
            {
                points[i] = new PointF(toX(xs[i]), toY(ys[i]));
            }
            return points;
        }
    }

    public class FastLine : Series
    {
        public bool DrawAllPoints { get; set; }
    }

    public class Line : Series
    {
        public ChartBrush Brush { get; } = new ChartBrush();
    }
}
