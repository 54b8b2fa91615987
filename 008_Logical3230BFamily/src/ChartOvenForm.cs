/*
 * Shows live oven monitoring in a chart: two temperature channels on the left axis and the oven
 * current on the right axis, all read from the model's monitoring source. The constructor sets up
 * axes, series, cursors and the header. OnLoad fills the chart from the stored history and only
 * then subscribes to new samples. Each sample is marshalled to the UI thread, appended to the
 * three series and, in limited mode, trimmed to the last NbPoints points. Cursor moves write
 * per-series header lines and the dots drawn after each paint, and a Mutex is held around every
 * series rebuild, clear and append.
 */
using System;
using CYMETRA;
using System.Text;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using System.Globalization;
using System.Threading;
using Steema.TeeChart.Tools;

namespace Logical3230BFamily
{
    public partial class ChartOvenForm : CYMETRA.AdvForm
    {
        /// <summary>
        /// Its Model is cast to Model3230B to reach the monitoring source and the sample period
        /// used to turn cursor X values into times.
        /// </summary>
        ICesium3230BMib mib;
        /// <summary>
        /// Source of the samples: full X/Y history for the initial fill, and the last value on each
        /// Received event.
        /// </summary>
        MonitoringInfos monitor;
        /// <summary>
        /// Used only to show the serial number when the form loads.
        /// </summary>
        CYMETRA.ICMClientBase parent;

        /// <summary>
        /// Point limit applied while "Limited Points" is checked; only positive values are accepted
        /// from the text box.
        /// </summary>
        int NbPoints;

        /// <summary>
        /// Starts true and becomes false in OnLoad, then true again in OnClosing; queued sample
        /// callbacks check it and do nothing once it is set.
        /// </summary>
        bool IsClosed;

        /// <summary>
        /// Matches the Received handler's signature so BeginInvoke can re-post the same handler to
        /// the UI thread.
        /// </summary>
        delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);

        DelOnMonitoringReceived dOnMonitoringReceived;

        /// <summary>
        /// Last cursor position for each series, indexed like tChart1.Series (0 = Oven T A, 1 =
        /// Oven T B, 2 = I Oven); used for the header text and the drawn dots.
        /// </summary>
        double[] xVal;
        double[] yVal;

        /// <summary>
        /// Slot 0 holds the chart title and slots 1 to 3 hold one cursor line per series; empty
        /// slots are dropped when the header is built.
        /// </summary>
        string[] headerText;
        /// <summary>
        /// Count of non-empty header lines: 1 for the title plus one per series whose cursor is
        /// shown.
        /// </summary>
        int NbLinesToDisplay;

        /// <summary>
        /// Held around every clear, rebuild and append of the series; a Mutex can be re-acquired by
        /// the thread that owns it, which lets OnClickLimitedPoints call OnAllMeasureCleared while
        /// already holding it.
        /// </summary>
        Mutex mutex;

        #region "Init and closing"

        public ChartOvenForm(CYMETRA.ICMClientBase parent, ICesium3230BMib mib,
            CYMETRA.IDebugLog debugLog)
        {
            InitializeComponent();

            // Three slots, one per series, all starting at 0.
            xVal = new double[3];
            yVal = new double[3];
            for (int i = 0; i < 3; i++)
            {
                xVal[i] = 0;
                yVal[i] = 0;
            }

            // Samples are ignored until OnLoad clears this flag.
            IsClosed = true;

            this.mib = mib;
            this.parent = parent;

            // Created before the points text box is written at the end of the constructor, because
            // its TextChanged handler waits on this mutex.
            mutex = new Mutex();

            // init graphics
            Model3230B model = mib.Model as Model3230B;
            monitor = model.Monitoring;

            // Cached so OnMonitoringReceived can re-post itself through BeginInvoke without
            // building a new delegate for each sample.
            dOnMonitoringReceived = OnMonitoringReceived;

            tChart1.Page.AutoScale = true;

            #region axis
            // The left axis carries both temperature series; the right axis, hidden by the
            // designer, is made visible here for the current series.
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = "Temperature [°C]";
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;

            tChart1.Axes.Right.Title.Angle = 90;
            tChart1.Axes.Right.Title.Caption = "Current [mA]";
            tChart1.Axes.Right.MaximumRound = true;
            tChart1.Axes.Right.MinimumRound = true;
            tChart1.Axes.Right.Visible = true;

            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;
            #endregion
            #region series

            // Lets the chart skip points that map to the same pixel, which matters with thousands
            // of points per series.
            fastLine1.DrawAllPoints = false;
            fastLine2.DrawAllPoints = false;
            fastLine3.DrawAllPoints = false;

            tChart1.Series[0].Title = "Oven T A";
            tChart1.Series[1].Title = "Oven T B";
            tChart1.Series[2].Title = "I Oven";

            // Temperatures share the left axis while the current uses the right one, so each unit
            // scales on its own.
            tChart1.Series[0].CustomVertAxis = tChart1.Axes.Left;
            tChart1.Series[1].CustomVertAxis = tChart1.Axes.Left;
            tChart1.Series[2].CustomVertAxis = tChart1.Axes.Right;
            #endregion
            #region tools cursor

            // Cursors start hidden, matching the unchecked "Show Cursors" box.
            cursorTool1.Active = false;
            cursorTool2.Active = false;
            cursorTool3.Active = false;

            #endregion

            // init header
            headerText = new string[4];
            headerText[0] = "Oven Temperature & Current";
            headerText[1] = String.Empty;
            headerText[2] = String.Empty;
            headerText[3] = String.Empty;
            // Only the title line is shown until a cursor is enabled.
            NbLinesToDisplay = 1;
            UpdateChartHeaderText();

            // Same default as the designer text; kept in sync with the text box below.
            NbPoints = 3600;
            textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Needs the form handle and the parent, so it runs at load rather than in the
            // constructor.
            DisplaySerialNumber(parent, mib);

            IsClosed = false;

            // link event for cursor tool
            cursorTool1.Change += OnCursorToolChange;
            cursorTool2.Change += OnCursorToolChange;
            cursorTool3.Change += OnCursorToolChange;

            tChart1.AfterDraw += ChartAfterDraw;
            tChart1.Zoomed += OnZoomChanged;
            tChart1.UndoneZoom += OnZoomChanged;

            // History is loaded before subscribing to Received, so new samples are appended after
            // the stored ones rather than being mixed in or lost.
            mutex.WaitOne();
            InitChartWithCurrentValues();
            mutex.ReleaseMutex();

            monitor.Received += OnMonitoringReceived;
            monitor.AllMeasureCleared += OnAllMeasureCleared;
        }

        /// <summary>
        /// After a zoom or undo-zoom, an active cursor that falls outside the visible X range is
        /// moved to its middle; for example a range of 100 to 300 puts it at 200.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e)
        {
            if (tChart1.Series[0].Active && cursorTool1.Active)
            {
                if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum 
                    || cursorTool1.XValue > tChart1.Axes.Bottom.Maximum)
                {
                    cursorTool1.XValue = (tChart1.Axes.Bottom.Minimum + 
                        (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2.0);
                }
            }

            if (tChart1.Series[1].Active && cursorTool2.Active) 
            {
                if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum
                    || cursorTool2.XValue > tChart1.Axes.Bottom.Maximum)
                {
                    cursorTool2.XValue = (tChart1.Axes.Bottom.Minimum + 
                        (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2.0);
                }
            }

            if (tChart1.Series[2].Active && cursorTool3.Active) 
            {
                if (cursorTool3.XValue < tChart1.Axes.Bottom.Minimum
                    || cursorTool3.XValue > tChart1.Axes.Bottom.Maximum)
                {
                    cursorTool3.XValue = (tChart1.Axes.Bottom.Minimum + 
                        (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2.0);
                }
            }
        }

        /// <summary>
        /// Runs once per new sample and may be raised off the UI thread; it re-posts itself and
        /// does the chart work only on the UI thread.
        /// </summary>
        void OnMonitoringReceived(object sender, MonitoringEventArgs e)
        {
            if (tChart1.InvokeRequired)
            {
                BeginInvoke(dOnMonitoringReceived, sender, e);
                return;
            }
            // Drops samples after closing, after disposal or while frozen; OnFreeze reloads the
            // history when unfreezing, so no frozen samples are lost from the chart.
            if (IsClosed || this.IsDisposed || checkFreeze.Checked) return;

            mutex.WaitOne();
            #region get series
            Series series0 = tChart1.Series[0];
            Series series1 = tChart1.Series[1];
            Series series2 = tChart1.Series[2];

            // Repaint is held off while the three series change so the chart is drawn once, by the
            // Invalidate at the end.
            tChart1.AutoRepaint = false;

            bool fUpdateRenderer = false;

            // Counts are captured before adding so the trim below leaves exactly NbPoints points:
            // with NbPoints 3600 and 3600 points, one is added and one deleted from the start; if
            // NbPoints was lowered to 100, 3501 are deleted.
            if (checkLimitedPoints.Checked)
            {
                int[] nbPoints = new int[3];
                nbPoints[0] = series0.Count;
                nbPoints[1] = series1.Count;
                nbPoints[2] = series2.Count;

                series0.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.OvenTA));
                series1.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.OvenTB));
                series2.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.IOvenReal));

                // Only a trim sets fUpdateRenderer, which is what triggers the cursor clamp below.
                if (nbPoints[0] >= NbPoints)
                {
                    series0.Delete(0, (nbPoints[0] - NbPoints + 1));
                    fUpdateRenderer = true;
                }
                if (nbPoints[1] >= NbPoints)
                {
                    series1.Delete(0, (nbPoints[1] - NbPoints + 1));
                    fUpdateRenderer = true;
                }
                if (nbPoints[2] >= NbPoints)
                {
                    series2.Delete(0, (nbPoints[2] - NbPoints + 1));
                    fUpdateRenderer = true;
                }
            }
            else
            {
                series0.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.OvenTA));
                series1.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.OvenTB));
                series2.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.IOvenReal));
            }

            // Correction scale if limited points
            if (checkLimitedPoints.Checked)
            {
                tChart1.Axes.Bottom.Minimum = series0.XValues.First;
                tChart1.Axes.Bottom.Maximum = series0.XValues.Last;
            }

            // verify cursor is out of range
            if (fUpdateRenderer && checkShowCursor.Checked)
            {
                try
                {
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        cursorTool1.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        cursorTool2.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool3.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        cursorTool3.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                }
                catch (Exception ex)
                {
                    AddDebugLog(ex.Message, Environment.StackTrace);
                }
            }
            #endregion

            tChart1.AutoRepaint = true;
            tChart1.Invalidate();
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Stores the moved cursor's position into the slot of its series and rewrites that series'
        /// header line; moves outside the visible X range or while cursors are hidden are ignored.
        /// </summary>
        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            CursorTool cursor = sender as CursorTool;
            if (cursor == null) return;

            if (!checkShowCursor.Checked) return;

            if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum) return;

            try
            {
                // Header slot is series index plus one, because slot 0 is the title.
                int indexLine = 0;
                if (cursor == cursorTool1)
                {
                    xVal[0] = e.XValue;
                    yVal[0] = e.YValue;
                    indexLine = 1;
                }
                else if (cursor == cursorTool2)
                {
                    xVal[1] = e.XValue;
                    yVal[1] = e.YValue;
                    indexLine = 2;
                }
                else if (cursor == cursorTool3)
                {
                    xVal[2] = e.XValue;
                    yVal[2] = e.YValue;
                    indexLine = 3;
                }
                else return;

                UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, indexLine);
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        #endregion
        #region "header"

        /// <summary>
        /// Rewrites one cursor's header line and rebuilds the chart header from the non-empty
        /// slots, in slot order, up to NbLinesToDisplay lines.
        /// </summary>
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {
            // update header text
            try
            {
                Series series = cursor.Series;

                // For a hidden series or cursor the old line is left in its slot and not
                // rewritten.
                if (series.Active && cursor.Active)
                {
                    Model3230B model = mib.Model as Model3230B;
                    // The X value is scaled by the monitoring period: an X of 120 with a period of
                    // 0.5 gives 60.000; both numbers use three decimals and invariant culture.
                    double xTime = xValue * model.Monitoring.Period;

                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append(series.Title);
                    strBuilder.Append(": Y(");
                    strBuilder.Append(xTime.ToString("0.000", CultureInfo.InvariantCulture));
                    strBuilder.Append(")= ");
                    strBuilder.Append(yValue.ToString("0.000", CultureInfo.InvariantCulture));

                    headerText[indexLine] = strBuilder.ToString();
                }

                // update chart header
                string[] CompactHeaderText = new string[NbLinesToDisplay];
                int j = 0;
                for (int i = 0; i < headerText.Length; i++)
                {
                    if (!String.IsNullOrEmpty(headerText[i]))
                    {
                        // NbLinesToDisplay is only recounted in UpdateChartHeaderText, so this
                        // stop keeps the copy within the array if more slots are filled.
                        if (j >= CompactHeaderText.Length) break;

                        CompactHeaderText[j] = headerText[i];
                        j++;
                    }
                }
                tChart1.Header.Lines = CompactHeaderText;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Recounts the visible cursor lines and rebuilds every header slot from the stored
        /// xVal/yVal, then writes the compacted lines to the chart; for example two active series
        /// with cursors give 3 lines.
        /// </summary>
        private void UpdateChartHeaderText()
        {
            NbLinesToDisplay = 1;

            // update header text
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    CursorTool cursor;
                    switch (i)
                    {
                        case 0: cursor = cursorTool1; break;
                        case 1: cursor = cursorTool2; break;
                        case 2: cursor = cursorTool3; break;
                        // A fourth series returns from the whole method, so the header is not
                        // rewritten in that case.
                        default: return;
                    }

                    if (tChart1.Series[i].Active && cursor.Active)
                    {
                        Model3230B model = mib.Model as Model3230B;
                        // Same scaling as the per-cursor update, but formatted with two decimals
                        // instead of three.
                        double xTime = xVal[i] * model.Monitoring.Period;

                        StringBuilder strBuilder = new StringBuilder();
                        strBuilder.Append(tChart1.Series[i].Title);
                        strBuilder.Append(": Y(");
                        strBuilder.Append(xTime.ToString("0.00", CultureInfo.InvariantCulture));
                        strBuilder.Append(")= ");
                        strBuilder.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));

                        headerText[i + 1] = strBuilder.ToString();
                        NbLinesToDisplay++;
                    }
                    else
                    {
                        // Clearing the slot makes the compaction below skip this series.
                        headerText[i + 1] = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            // update chart header
            string[] CompactHeaderText = new string[NbLinesToDisplay];
            int j = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (!String.IsNullOrEmpty(headerText[i]))
                {
                    CompactHeaderText[j] = headerText[i];
                    j++;
                }
            }
            tChart1.Header.Lines = CompactHeaderText;
        }

        #endregion

        #region "cursor"
        /// <summary>
        /// Runs after each chart paint and draws the cursor dots on top only while "Show Cursors"
        /// is checked.
        /// </summary>
        void ChartAfterDraw(object sender, Graphics3D g)
        {
            if (!checkShowCursor.Checked) return;

            g.Brush.Visible = true;
            g.Brush.Solid = true;

            DrawCursorDot(g);
        }

        /// <summary>
        /// Draws an 8x8 filled circle in the series colour at each active series' stored cursor
        /// position, converted to pixels with the bottom axis and that series' own vertical axis.
        /// </summary>
        void DrawCursorDot(Graphics3D g)
        {
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    int xs, ys;

                    Series series = tChart1.Series[i];

                    if (series.Active)
                    {
                        xs = tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
                        ys = series.GetVertAxis.CalcYPosValue(yVal[i]);

                        // Writes each dot's values and pixel position to the console on every
                        // paint.
                        Console.WriteLine("DrawCursorDot xVal[i] = {0} yVal[i] = {1} xs = {2} ys = {3}",
                            xVal[i], yVal[i], xs, ys);

                        g.Brush.Color = series.Color;
                        g.Ellipse(new System.Drawing.Rectangle(xs - 4, ys - 4, 8, 8));
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        #endregion
        #region "Form events"

        /// <summary>
        /// The flag is set before unsubscribing, so samples already queued through BeginInvoke
        /// return early instead of touching the closing chart.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            IsClosed = true;

            monitor.Received -= OnMonitoringReceived;
            monitor.AllMeasureCleared -= OnAllMeasureCleared;
        }

        /// <summary>
        /// Clears each series and reloads it from the monitor's history, keeping only the last
        /// NbPoints values in limited mode; callers hold the mutex.
        /// </summary>
        void InitChartWithCurrentValues()
        {
            int from = 0;
            int NbPointToDisplay = 0;
            Series series;

            //# 1 Course T A
            var YValues = monitor.GetYValues(eMonitorInfo.OvenTA);
            // X values are read once and shared by all three channels, indexed at the same
            // positions as each channel's Y values.
            var XValues = monitor.GetXValues();

            series = tChart1.Series[0];
            series.Clear();

            // if not limited OR number of values lower than NbPoints
            if (!(checkLimitedPoints.Checked) ||
                YValues.Count < NbPoints)
            {
                from = 0;
                NbPointToDisplay = YValues.Count;
            }
            else
            {
                // Start index of the last NbPoints values: with 5000 values and NbPoints 3600 this
                // is 1400, so indices 1400 to 4999 are added.
                from = (YValues.Count - 1) - (NbPoints - 1);
                NbPointToDisplay = NbPoints;
            }

            int last = NbPointToDisplay + from;
            // Caps the loop at the list size so it never reads past the end.
            if (last > YValues.Count) last = YValues.Count;
            for (int i = from; i < last; i++)
            {
                double y = YValues[i];
                double x = XValues[i];
                series.Add(x, y);
            }

            //# 2 Course T B
            YValues = monitor.GetYValues(eMonitorInfo.OvenTB);

            series = tChart1.Series[1];
            series.Clear();

            // if not limited OR number of values lower than NbPoints
            if (!(checkLimitedPoints.Checked) ||
                YValues.Count < NbPoints)
            {
                from = 0;
                NbPointToDisplay = YValues.Count;
            }
            else
            {
                from = (YValues.Count - 1) - (NbPoints - 1);
                NbPointToDisplay = NbPoints;
            }

            last = NbPointToDisplay + from;
            if (last > YValues.Count) last = YValues.Count;
            for (int i = from; i < last; i++)
            {
                double y = YValues[i];
                double x = XValues[i];
                series.Add(x, y);
            }

            //# 3 Current
            YValues = monitor.GetYValues(eMonitorInfo.IOvenReal);

            series = tChart1.Series[2];
            series.Clear();

            // if not limited OR number of values lower than NbPoints
            if (!(checkLimitedPoints.Checked) ||
                YValues.Count < NbPoints)
            {
                from = 0;
                NbPointToDisplay = YValues.Count;
            }
            else
            {
                from = (YValues.Count - 1) - (NbPoints - 1);
                NbPointToDisplay = NbPoints;
            }

            last = NbPointToDisplay + from;
            if (last > YValues.Count) last = YValues.Count;
            for (int i = from; i < last; i++)
            {
                double y = YValues[i];
                double x = XValues[i];
                series.Add(x, y);
            }
        }

        /// <summary>
        /// Empties all series under the mutex; also called directly, while the mutex is already
        /// held, when the limited mode changes.
        /// </summary>
        void OnAllMeasureCleared(object sender, MonitoringEventArgs e)
        {
            mutex.WaitOne();
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                tChart1.Series[i].Clear();
            }
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Both branches clear the chart, reload the history under the new limit and return the
        /// bottom axis to automatic scaling, which undoes the fixed range set while samples arrive
        /// in limited mode.
        /// </summary>
        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            try
            {
                if (check.Checked)
                {
                    // verify entered value
                    if (!CYMETRA.MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
                    {
                        checkLimitedPoints.Checked = false;
                        return;
                    }

                    mutex.WaitOne();
                    {
                        // Called as a plain method with an empty event argument; only the clearing
                        // matters here.
                        OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));

                        InitChartWithCurrentValues();
                        // correction scale
                        tChart1.Axes.Bottom.Automatic = true;
                    }
                    mutex.ReleaseMutex();
                }
                else
                {
                    mutex.WaitOne();

                    OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));

                    InitChartWithCurrentValues();
                    // correction scale
                    tChart1.Axes.Bottom.Automatic = true;

                    mutex.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Min/max boxes apply to an axis only while its auto-scale box is unchecked; text that
        /// does not parse leaves the axis as it was.
        /// </summary>
        void OnChangeMinimumT(object sender, EventArgs e)
        {
            double value = 0;
            if (!checkAutoScaleT.Checked)
            {
                if (!CYMETRA.MibConvert.ConvertToDouble(textMinT.Text, out value)) return;
                tChart1.Axes.Left.Minimum = value;
            }
        }

        void OnChangeMaximumT(object sender, EventArgs e)
        {
            double value = 0;
            if (!checkAutoScaleT.Checked)
            {
                if (!CYMETRA.MibConvert.ConvertToDouble(textMaxT.Text, out value)) return;
                tChart1.Axes.Left.Maximum = value;
            }
        }

        void OnChangeMinimumI(object sender, EventArgs e)
        {
            double value = 0;
            if (!checkAutoScaleI.Checked)
            {
                if (!CYMETRA.MibConvert.ConvertToDouble(textMinI.Text, out value)) return;
                tChart1.Axes.Right.Minimum = value;
            }
        }

        void OnChangeMaximumI(object sender, EventArgs e)
        {
            double value = 0;
            if (!checkAutoScaleI.Checked)
            {
                if (!CYMETRA.MibConvert.ConvertToDouble(textMaxI.Text, out value)) return;
                tChart1.Axes.Right.Maximum = value;
            }
        }

        /// <summary>
        /// Each cursor follows the checkbox only while its series is shown; a cursor outside the
        /// visible X range is moved to its middle before the header is rebuilt.
        /// </summary>
        private void OnShowCursors(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            try
            {
                if (tChart1.Series[0].Active)
                {
                    cursorTool1.Active = check.Checked;
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum 
                        || cursorTool1.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        cursorTool1.XValue = (tChart1.Axes.Bottom.Minimum + 
                        (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2.0);
                    }
                }
                else cursorTool1.Active = false;
                if (tChart1.Series[1].Active)
                {
                    cursorTool2.Active = check.Checked;
                    if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum
                        || cursorTool2.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        cursorTool2.XValue = (tChart1.Axes.Bottom.Minimum + 
                        (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2.0);
                    }
                }
                else cursorTool2.Active = false;
                if (tChart1.Series[2].Active)
                {
                    cursorTool3.Active = check.Checked;
                    if (cursorTool3.XValue < tChart1.Axes.Bottom.Minimum ||
                        cursorTool3.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        cursorTool3.XValue = (tChart1.Axes.Bottom.Minimum + 
                        (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2.0);
                    }
                }
                else cursorTool3.Active = false;

                UpdateChartHeaderText();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Only NbPoints is updated here, and only to a positive count. The series are not trimmed
        /// until the next sample arrives, or until limited mode is toggled.
        /// </summary>
        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            // Held so the limit does not change while another holder of the mutex is trimming or
            // reloading the series.
            mutex.WaitOne();

            int value = 0;
            if (CYMETRA.MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out value) && value > 0)
            {
                NbPoints = value;
            }

            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Checking the box only makes the sample handler drop data; unchecking it reloads the full
        /// history, so the chart catches up with samples received while frozen.
        /// </summary>
        private void OnFreeze(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            if (!check.Checked)
            {
                mutex.WaitOne();
                InitChartWithCurrentValues();
                mutex.ReleaseMutex();
            }
       
        }

        /// <summary>
        /// Showing the series with cursors on first copies the cursor's current position into slot
        /// 0, so the header and dot show it at once instead of an old position.
        /// </summary>
        private void OnOvenTA(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            try
            {
                if (check.Checked && checkShowCursor.Checked)
                {
                    xVal[0] = cursorTool1.XValue;
                    yVal[0] = cursorTool1.YValue;
                }

                tChart1.Series[0].Active = check.Checked;
                // The cursor is active only when both the series and "Show Cursors" are checked.
                cursorTool1.Active = (check.Checked && checkShowCursor.Checked) ? true : false;
                UpdateChartHeaderText();
                UpdateLegend();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        private void OnOvenTB(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            try
            {
                if (check.Checked && checkShowCursor.Checked)
                {
                    xVal[1] = cursorTool2.XValue;
                    yVal[1] = cursorTool2.YValue;
                }

                tChart1.Series[1].Active = check.Checked;
                cursorTool2.Active = (check.Checked && checkShowCursor.Checked) ? true : false;
                UpdateChartHeaderText();
                UpdateLegend();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        private void OnIOven(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            try
            {
                if (check.Checked && checkShowCursor.Checked)
                {
                    xVal[2] = cursorTool3.XValue;
                    yVal[2] = cursorTool3.YValue;
                }

                tChart1.Series[2].Active = check.Checked;
                cursorTool3.Active = (check.Checked && checkShowCursor.Checked) ? true : false;
                UpdateChartHeaderText();
                UpdateLegend();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Turning auto-scale off needs both boxes to parse; if either fails the method returns
        /// before the axis is touched, so it stays automatic even though the box is unchecked.
        /// </summary>
        private void OnClickAutoScaleT(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            double valueMax = 0, valueMin = 0;
            try
            {
                if (!(check.Checked))
                {
                    // verify min
                    if (!CYMETRA.MibConvert.ConvertToDouble(textMinT.Text, out valueMin)) return;
                    // verify max
                    if (!CYMETRA.MibConvert.ConvertToDouble(textMaxT.Text, out valueMax)) return;

                    // correction axis
                    tChart1.Axes.Left.Maximum = valueMax;
                    tChart1.Axes.Left.Minimum = valueMin;
                }

                // apply
                tChart1.Axes.Left.Automatic = check.Checked;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

        }

        /// <summary>
        /// Same as the temperature auto-scale, but for the right axis that carries the current.
        /// </summary>
        private void OnClickAutoScaleI(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null) return;

            double valueMax = 0, valueMin = 0;
            try
            {
                if (!(check.Checked))
                {
                    // verify min
                    if (!CYMETRA.MibConvert.ConvertToDouble(textMinI.Text, out valueMin)) return;
                    // verify max
                    if (!CYMETRA.MibConvert.ConvertToDouble(textMaxI.Text, out valueMax)) return;

                    // correction axis
                    tChart1.Axes.Right.Maximum = valueMax;
                    tChart1.Axes.Right.Minimum = valueMin;
                }

                // apply
                tChart1.Axes.Right.Automatic = check.Checked;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// With more than one visible series the legend lists the series; with one or none it
        /// switches to the last-values style.
        /// </summary>
        void UpdateLegend()
        {
            int nbSeriesActive = 0;
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                if (tChart1.Series[i].Active) nbSeriesActive++;
            }

            if (nbSeriesActive > 1)
            {
                tChart1.Legend.LegendStyle = LegendStyles.Series;
            }
            else
            {
                tChart1.Legend.LegendStyle = LegendStyles.LastValues;
            }
        }
    }
}
