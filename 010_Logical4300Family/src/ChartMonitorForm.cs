/*
 * Shows one monitoring value as a live line chart. The constructor takes the monitoring source
 * from the model and sets up the axes. OnLoad fills the series from the stored history and then
 * subscribes to the MonitoringInfos events. Each Received event appends the latest point, trimming
 * the series to NbPoints when Limited Points is checked, and OnClosing unsubscribes. Cursor moves
 * cache xVal and yVal, which UpdateChartHeaderText and ChartAfterDraw read to show the value in
 * the header and as a dot. Freeze stops appends, and unfreezing reloads the series from the
 * history.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Globalization;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System.Text;
using System.Drawing;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Chart of one monitoring value (one eMonitorInfo series), made like ChartAdcErrorsForm:
    /// filled from the monitoring history on load or file load, then one point per received packet.
    /// </summary>
    public partial class ChartMonitorForm : AdvForm
    {
        #region Att
        /// <summary>
        /// Its Model is cast to Model4300 here and again in UpdateChartHeaderText to read the
        /// sampling Period.
        /// </summary>
        private IHoldover4300Mib mib;
        private IMonitoringInfos monitor;       // Source of our data
        private ICMClientBase parent;
        private eMonitorInfo info;
        /// <summary>
        /// Highest point count kept while Limited Points is checked. The text box changes it only
        /// with a positive integer.
        /// </summary>
        private int NbPoints;
        /// <summary>
        /// True until OnLoad and again from OnClosing, so Received calls that arrive before load or
        /// were queued before closing do nothing.
        /// </summary>
        private bool IsClosed;

        // Delegate needed for the  pseudo-asynchronous call
        private delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);
        /// <summary>
        /// Built once in the constructor and used by BeginInvoke to re-run OnMonitoringReceived on
        /// the UI thread.
        /// </summary>
        DelOnMonitoringReceived dOnMonitoringReceived;

        // cached cursor position
        double xVal;
        /// <summary>
        /// Last cursor position in axis units, written by OnCursorToolChange and read by the header
        /// text and the cursor dot.
        /// </summary>
        double yVal;

        /// <summary>
        /// Always the first header line; the cursor readout is added as a second line.
        /// </summary>
        string headerText;
        #endregion Att

        #region Constructor
        /// <summary>
        /// Designer support only.
        /// </summary>
        protected ChartMonitorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// mib.Model must be a Model4300, otherwise the as-cast gives null and reading Monitoring
        /// throws.
        /// </summary>
        protected ChartMonitorForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog,
                                   eMonitorInfo info, string title, string axisTitle)
            : base(debugLog)
        {
            InitializeComponent();

            IsClosed = true;
            this.mib = mib;
            this.parent = parent;
            this.info = info;

            Model4300 model = this.mib.Model as Model4300;
            this.monitor = model.Monitoring;

            dOnMonitoringReceived = new DelOnMonitoringReceived(this.OnMonitoringReceived);

            this.Text = title;
            checkBox1.Text = title;
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = axisTitle;
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;
            tChart1.Axes.Bottom.Title.Caption = ("Time [s]");
            tChart1.Axes.Bottom.Automatic = true;
            fastLine1.DrawAllPoints = false;
            tChart1.Series[0].Title = title;

            // The cursor stays off until Show Cursors is checked with the series shown.
            cursorTool1.Active = false;

            headerText = title;
            tChart1.Header.Lines = new string[] { headerText };

            NbPoints = 3600;        // 1h
            textBoxNbOfpoints.Text = this.NbPoints.ToString(CultureInfo.InvariantCulture);
        }
        #endregion Constructor

        #region Event Handler
        private void OnLoad(object sender, EventArgs e)
        {
            DisplaySerialNumber(parent, mib);

            IsClosed = false;
            // Chart handlers are attached before the first fill, and the monitoring events only
            // after it.
            cursorTool1.Change += new CursorChangeEventHandler(this.OnCursorToolChange);
            tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.ChartAfterDraw);
            this.InitChartWithCurrentValues();

            // OnClosing removes these with new delegates; they compare equal by target and method,
            // so the same handlers are removed.
            MonitoringInfos.Received += new MonitoringReceivedEventHandler(this.OnMonitoringReceived);
            MonitoringInfos.AllMeasureCleared += new MonitoringAllMeasuresClearedEventHandler(this.OnAllMeasureCleared);
            MonitoringInfos.FileLoaded += new MonitoringFileLoadedEventHandler(this.OnMonitoringFileLoaded);
        }

        private void OnMonitoringReceived(Object sender, MonitoringEventArgs e)
        {
            // Received can be raised off the UI thread. The call is queued on the UI thread and
            // this one returns without waiting.
            if (tChart1.InvokeRequired)
            {
                BeginInvoke(dOnMonitoringReceived, new object[] { sender, e });
                return;
            }

            // While frozen, received points are dropped; OnFreeze reloads them from the history on
            // unfreeze.
            if (IsClosed || this.IsDisposed || checkFreeze.Checked)
                return;

            // A packet that failed its checks raises Received too, without adding a value.
            if (monitor.GetYValues(info).Count == 0)
                return;

            // Shares the form lock with OnClickLimitedPoints, which rebuilds the same series.
            lock (this)
            {
                Series serie = tChart1.Series[0];
                // Holds painting off so the trim and the append give one redraw.
                tChart1.AutoRepaint = false;

                bool repaint = false;
                if (checkLimitedPoints.Checked && serie.Count >= NbPoints)
                {
                    // Leaves NbPoints - 1 points before the append. With NbPoints 3600 and Count
                    // 3600 it deletes 1; after the limit is lowered from 5000 to 3600 it deletes
                    // 1401; either way the append brings the count to 3600.
                    serie.Delete(0, serie.Count - (NbPoints - 1));
                    repaint = true;
                }

                serie.Add(monitor.GetLastXValue(), monitor.GetLastYValue(info));

                // Trimming can drop the point under the cursor, so the cursor is moved to the new
                // left edge.
                if (repaint && cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
                    cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;

                if (checkLimitedPoints.Checked)
                {
                    // Pins the bottom axis to the kept points so the window scrolls.
                    // OnClickLimitedPoints sets it back to automatic.
                    tChart1.Axes.Bottom.Minimum = serie.XValues.First;
                    tChart1.Axes.Bottom.Maximum = serie.XValues.Last;
                }

                tChart1.AutoRepaint = true;
                tChart1.Invalidate();
            }
        }

        void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            xVal = e.XValue;
            yVal = e.YValue;
            this.UpdateChartHeaderText();
        }

        /// <summary>
        /// Title line, plus the cursor value when the cursor is shown.
        /// </summary>
        private void UpdateChartHeaderText()
        {
            try
            {
                Series serie = tChart1.Series[0];
                if (serie.Active && cursorTool1.Active)
                {
                    // Turns the cursor X into seconds: X 120 with a Period of 0.5 gives "60.00".
                    double timeInSeconds = xVal * ((Model4300)mib.Model).Monitoring.Period;

                    StringBuilder sb = new StringBuilder();
                    sb.Append(serie.Title);
                    sb.Append(": Y(");
                    sb.Append(timeInSeconds.ToString("0.00", CultureInfo.InvariantCulture));
                    sb.Append(")= ");
                    sb.Append(yVal.ToString("0.00", CultureInfo.InvariantCulture));
                    tChart1.Header.Lines = new string[] { headerText, sb.ToString() };
                }
                else
                {
                    tChart1.Header.Lines = new string[] { headerText };
                }
            }
            catch (Exception exc)
            {
                // On any error the header keeps its previous lines.
                this.AddDebugLog(exc.Message, Environment.StackTrace);
            }
        }

        void ChartAfterDraw(Object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // The dot is drawn only while Show Cursors is checked and the series is shown.
            if (!checkShowCursor.Checked)
                return;

            try
            {
                Series serie = this.tChart1.Series[0];
                if (!serie.Active)
                    return;

                g.Brush.Visible = true;
                g.Brush.Solid = true;
                // Converts the cached cursor values to pixels; the 8 by 8 ellipse is centred on
                // that point.
                int x = this.tChart1.Axes.Bottom.CalcXPosValue(xVal);
                int y = serie.GetVertAxis.CalcYPosValue(yVal);
                g.Brush.Color = serie.Color;
                g.Ellipse(new Rectangle(x - 4, y - 4, 8, 8));
            }
            catch (Exception exc)
            {
                this.AddDebugLog(exc.Message, Environment.StackTrace);
            }
        }

        private void OnClosing(Object sender, FormClosingEventArgs e)
        {
            // Set first so that calls already queued by BeginInvoke return at the IsClosed check.
            IsClosed = true;
            MonitoringInfos.Received -= new MonitoringReceivedEventHandler(this.OnMonitoringReceived);
            MonitoringInfos.AllMeasureCleared -= new MonitoringAllMeasuresClearedEventHandler(this.OnAllMeasureCleared);
            MonitoringInfos.FileLoaded -= new MonitoringFileLoadedEventHandler(this.OnMonitoringFileLoaded);
        }

        /// <summary>
        /// Empty and refill the chart with the known values (the last NbPoints when limited).
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            List<double> yValues = monitor.GetYValues(info);
            List<double> xValues = monitor.GetXValues();

            Series serie = tChart1.Series[0];
            serie.Clear();

            int startIndex = 0;
            // With 5000 values and NbPoints 3600, startIndex is 1400 and indices 1400 to 4999 are
            // added, which is 3600 points.
            if (checkLimitedPoints.Checked && yValues.Count >= this.NbPoints)
                startIndex = yValues.Count - NbPoints;

            // Stops at the shorter list, so a missing X or Y value never causes an out-of-range
            // index.
            int end = Math.Min(yValues.Count, xValues.Count);
            for (int i = startIndex; i < end; i++)
            {
                serie.Add(xValues[i], yValues[i]);
            }
        }

        private void OnAllMeasureCleared(Object sender, MonitoringEventArgs e)
        {
            // Only empties the series; new points come from later Received events.
            this.tChart1.Series[0].Clear();
        }

        private void OnMonitoringFileLoaded(Object sender, EventArgs e)
        {
            InitChartWithCurrentValues();
        }

        private void OnClickAutoScale(object sender, EventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s == null) return;

            double maxValue;
            double minValue;
            if (!s.Checked)
            {
                // On unchecking, both text boxes must parse. If either fails, the handler returns
                // and the axis stays automatic.
                if (!MibConvert.ConvertToDouble(textMinimum.Text, out minValue))
                    return;
                if (!MibConvert.ConvertToDouble(textMaximum.Text, out maxValue))
                    return;

                tChart1.Axes.Left.Maximum = maxValue;
                tChart1.Axes.Left.Minimum = minValue;
            }

            // Checking Auto Scale only switches the axis back to automatic and leaves the manual
            // bounds unused.
            tChart1.Axes.Left.Automatic = s.Checked;
        }

        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s == null) return;

            // Checking needs a positive count in the text box, or the box is unchecked again.
            // Unchecking goes on to reload the whole history.
            if (s.Checked && (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0))
            {
                checkLimitedPoints.Checked = false;
                return;
            }
            lock (this)
            {
                this.InitChartWithCurrentValues();
                // Undoes the bottom-axis bounds pinned by OnMonitoringReceived.
                tChart1.Axes.Bottom.Automatic = true;
            }
        }

        private void OnChangeMinimum(object sender, EventArgs e)
        {
            double min;
            // Typed bounds apply at once only in manual scale; otherwise they are read when Auto
            // Scale is unchecked.
            if (!this.checkAutoScale.Checked && MibConvert.ConvertToDouble(textMinimum.Text, out min))
                tChart1.Axes.Left.Minimum = min;
        }

        private void OnChangeMaximum(object sender, EventArgs e)
        {
            double max;
            if (!this.checkAutoScale.Checked && MibConvert.ConvertToDouble(textMaximum.Text, out max))
                tChart1.Axes.Left.Maximum = max;
        }

        private void OnShowCursors(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            // The cursor is active only if the series is also shown. It is moved onto the axis
            // range when left of it.
            cursorTool1.Active = chk.Checked && this.tChart1.Series[0].Active;
            if (cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
                cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;

            this.UpdateChartHeaderText();
        }

        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            int nb;
            // A count of zero or less is ignored.
            if (MibConvert.ConvertToInt(this.textBoxNbOfpoints.Text, out nb) && nb > 0)
                this.NbPoints = nb;
        }

        private void OnFreeze(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            // Unfreezing rebuilds the series so the points dropped while frozen appear.
            if (!chk.Checked)
                this.InitChartWithCurrentValues();
        }

        private void OnSeries(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            this.tChart1.Series[0].Active = chk.Checked;
            // Hiding the series turns the cursor off too, and the header drops back to the title
            // line.
            cursorTool1.Active = chk.Checked && this.checkShowCursor.Checked;
            this.UpdateChartHeaderText();
        }
        #endregion Event Handler
    }
}
