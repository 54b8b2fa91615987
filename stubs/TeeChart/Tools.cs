// Stand-in for the commercial Steema TeeChart chart control (tools part), written for CYMETRA
// from how its chart windows use it: a cursor keeps its position on its series and reports moves.
using System;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Tools
{
    [Flags]
    public enum CursorToolStyles { Vertical = 1, Horizontal = 2, CrossHair = Vertical | Horizontal, XY = Vertical | Horizontal }
    public enum SnapStyle { Vertical, Points, ClosestPoint, Value, GridExact, All, Fastest }
    public enum ScopeCursorStyle { Lines, YCoordinate, XY, Parallel, YAxis }

    public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

    public class CursorChangeEventArgs : EventArgs
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public class Tool
    {
        private bool active = true;

        public TChart Chart { get; internal set; }

        public bool Active
        {
            get { return active; }
            set { active = value; Chart?.Repaint(); }
        }
    }

    public class ToolSeries : Tool
    {
        public Series Series { get; set; }
    }

    /// <summary>
    /// A cursor line on the chart. Moving it (by code or by dragging it) takes the Y of the nearest
    /// point of its series (and that point's X when Snap is set) and raises Change.
    /// </summary>
    public class CursorTool : ToolSeries
    {
        private double xValue, yValue;

        public event CursorChangeEventHandler Change;

        public bool Snap { get; set; }
        public SnapStyle SnapStyle { get; set; }
        public CursorToolStyles Style { get; set; } = CursorToolStyles.Vertical;
        public ScopeCursorStyle ScopeStyle { get; set; }

        public double XValue
        {
            get { return xValue; }
            set
            {
                double y = yValue;
                int index = Series == null ? -1 : Series.IndexNear(value);
                if (index >= 0)
                {
                    if (Snap) value = Series.XValues[index];
                    y = Series.YValues[index];
                }
                MoveTo(value, y);
            }
        }

        public double YValue
        {
            get { return yValue; }
            set { MoveTo(xValue, value); }
        }

        internal Axis VertAxis
        {
            get { return Series?.GetVertAxis ?? Chart.Axes.Left; }
        }

        private void MoveTo(double x, double y)
        {
            if (x == xValue && y == yValue) return;
            xValue = x;
            yValue = y;
            Change?.Invoke(this, new CursorChangeEventArgs { XValue = x, YValue = y });
            Chart?.Repaint();
        }
    }
}
