/*
 * Plots two live monitoring signals: HTME on the left voltage axis and atomic current on the right
 * nA axis, both read from the Model3230B monitoring object. OnLoad fills both series from the
 * monitor's stored history and then subscribes to new-sample and all-cleared events, which
 * OnClosing removes again. Each new sample is appended on the UI thread, optionally trimmed to
 * NbPoints, under a Mutex that every handler that clears or rebuilds the series also takes. Two
 * cursor tools, one per series, keep their last position in xVal/yVal. Those positions feed both
 * the readout lines in the chart header and the dots drawn after each paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using CYMETRA;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Logical3230BFamily
{
    public class ChartMECurrentForm : AdvForm
    {
        #region Attributes

        /// <summary>
        /// Supplies Model, which is cast to Model3230B to reach the monitoring object and its
        /// sampling Period.
        /// </summary>
        private ICesium3230BMib mib = null;
        /// <summary>
        /// Source of both the stored history (GetXValues/GetYValues) and the latest sample
        /// (GetLastXValue/GetLastYValue).
        /// </summary>
        private MonitoringInfos monitor = null;
        /// <summary>
        /// True from the constructor until OnLoad, and again once OnClosing runs;
        /// OnMonitoringReceived drops samples while it is set.
        /// </summary>
        private bool IsClosed;
        /// <summary>
        /// Lets OnMonitoringReceived post itself back onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);
        private DelOnMonitoringReceived dOnMonitoringReceived;

        /// <summary>
        /// Last cursor position per series: slot 0 belongs to HTME and cursorTool1, slot 1 to
        /// atomic current and cursorTool2. The header text and DrawCursorDot both read these
        /// values.
        /// </summary>
        private double[] xVal;
        private double[] yVal;

        /// <summary>
        /// Three entries: the fixed title at 0 and the cursor readouts at 1 and 2. Empty entries
        /// are skipped when the header lines are built.
        /// </summary>
        private string[] headerText;
        /// <summary>
        /// Length of the header line array, counted by UpdateChartHeaderText as 1 for the title
        /// plus 1 per active cursor.
        /// </summary>
        private int NbLinesToDisplay;

        /// <summary>
        /// Maximum points kept per series while Limited Points is ticked; the constructor sets it
        /// to 3600.
        /// </summary>
        private int NbPoints; 

        private ICMClientBase parent;
        /// <summary>
        /// Serialises changes to the series. A System.Threading.Mutex is owned by a thread and can
        /// be re-entered, so OnClickLimitedPoints can call OnAllMeasureCleared while already
        /// holding it.
        /// </summary>
        private Mutex mutex;

        private IContainer components;
        private TChart tChart1;
        private ChartController chartController1;
        private CheckBox checkAtomicCurrent;
        private CheckBox checkHTME;
        private CheckBox checkFreeze;
        private CheckBox checkShowCursor;
        private Label label3;
        private Label label2;
        private TextBox textMaximumV;
        private TextBox textMinimumV;
        private CheckBox checkAutoScaleV;
        private CheckBox checkLimitedPoints;
        private TextBox textBoxNbOfpoints;
        private Label label1;
        private FastLine fastLine1;
        private FastLine fastLine2;
        private CursorTool cursorTool1;
        private CursorTool cursorTool2;
        private Label label4;
        private Label label5;
        private TextBox textMaximumI;
        private TextBox textMinimumI;
        private CheckBox checkAutoScaleI;

        #endregion

        #region Events
        
        /// <summary>
        /// Runs when the form loads, after the constructor. It brings series and cursor visibility
        /// in line with the check boxes, fills the series from history, and only then subscribes to
        /// the monitor. Subscribing last means live samples are appended after the loaded history,
        /// rather than being wiped by the Clear calls in InitChartWithCurrentValues.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            this.DisplaySerialNumber(parent, mib);
            // Setting this to false enables OnMonitoringReceived.
            IsClosed = false;
            
            cursorTool1.Change += new CursorChangeEventHandler(OnCursorToolChange);
            cursorTool2.Change += new CursorChangeEventHandler(OnCursorToolChange);
            tChart1.AfterDraw += new PaintChartEventHandler(ChartAfterDraw);
            tChart1.Zoomed += new EventHandler(OnZoomChanged);
            tChart1.UndoneZoom += new EventHandler(OnZoomChanged);
            
            // A cursor is active only when its series is shown and Show Cursors is ticked; OnHTME
            // and OnAtomicCurrent keep this same rule.
            tChart1.Series[0].Active = checkHTME.Checked;
            cursorTool1.Active       = checkHTME.Checked && checkShowCursor.Checked;

            tChart1.Series[1].Active = checkAtomicCurrent.Checked;
            cursorTool2.Active       = checkAtomicCurrent.Checked && checkShowCursor.Checked;

            mutex.WaitOne();
            {
                InitChartWithCurrentValues();
            }
            mutex.ReleaseMutex();
            monitor.Received += new MonitoringReceivedEventHandler(OnMonitoringReceived);
            monitor.AllMeasureCleared += new MonitoringAllMeasuresClearedEventHandler(OnAllMeasureCleared);
        }
        /// <summary>
        /// After a zoom or undo-zoom, moves any active cursor that now lies outside the bottom axis
        /// to the middle of the visible range. Example: with the axis at 100..300 and a cursor at
        /// 50, the cursor goes to 100 + (300 - 100) / 2 = 200.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e)
        {
            if (tChart1.Series[0].Active && cursorTool1.Active)
            {
                if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum || cursorTool1.XValue > tChart1.Axes.Bottom.Maximum)
                    cursorTool1.XValue = tChart1.Axes.Bottom.Minimum + ((tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2);
            }
            if (tChart1.Series[1].Active && cursorTool2.Active)
            {
                if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum || cursorTool2.XValue > tChart1.Axes.Bottom.Maximum)
                    cursorTool2.XValue = tChart1.Axes.Bottom.Minimum + ((tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2);
            }
        }
        /// <summary>
        /// Handles one new monitoring sample. If the call comes from another thread, it re-posts
        /// itself to the UI thread with BeginInvoke and returns at once, so all chart work happens
        /// on the UI thread.
        /// </summary>
        private void OnMonitoringReceived(object sender, MonitoringEventArgs e)
        {
            if (tChart1.InvokeRequired)
            {
                BeginInvoke(dOnMonitoringReceived, new object[] { sender, e });
                return;
            }

            // While frozen, samples are dropped rather than queued; OnFreeze reloads the full
            // history when unfrozen, so the dropped samples appear then.
            if (IsClosed || IsDisposed || checkFreeze.Checked)
                return;

            mutex.WaitOne();

            Series serieHTME     = tChart1.Series[0];
            Series serieAtomicI  = tChart1.Series[1];

            // Turning repaint off batches the adds and deletes below into the single Invalidate at
            // the end.
            tChart1.AutoRepaint = false;
            bool bRefresh = false;
            if (checkLimitedPoints.Checked)
            {
                // Counts are taken before the new point is added. Example: with NbPoints 3600 and
                // 3600 points already present, the add makes 3601 and Delete(0, 3600 - 3600 + 1)
                // removes 1 oldest point. With 3605 present (after NbPoints was lowered), 6 are
                // removed, leaving 3600.
                int[] NbSeries = { serieHTME.Count, serieAtomicI.Count };

                serieHTME.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.HTME));
                serieAtomicI.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.AtomicCurrent));

                if (NbSeries[0] >= NbPoints)
                {
                    serieHTME.Delete(0, NbSeries[0] - NbPoints + 1);
                    bRefresh = true;
                }

                if (NbSeries[1] >= NbPoints)
                {
                    serieAtomicI.Delete(0, NbSeries[1] - NbPoints + 1);
                    bRefresh = true;
                }
            }
            else
            {
                serieHTME.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.HTME));
                serieAtomicI.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.AtomicCurrent));
            }

            if (checkLimitedPoints.Checked)
            {
                // In limited mode, the bottom axis is pinned to the first and last X of the HTME
                // series, so the view scrolls with the data.
                tChart1.Axes.Bottom.Minimum = serieHTME.XValues.First;
                tChart1.Axes.Bottom.Maximum = serieHTME.XValues.Last;
            }

            // Set only when points were trimmed from the front. A cursor left of the new minimum
            // is then pulled to it; only the left edge is checked because only old points are
            // removed.
            if (bRefresh)
            {
                if (checkShowCursor.Checked)
                {
                    try
                    {
                        if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum)
                            cursorTool1.XValue = tChart1.Axes.Bottom.Minimum;
                        if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum)
                            cursorTool2.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    catch (Exception ex)
                    {
                        AddDebugLog(ex.Message, Environment.StackTrace);
                    }
                }
            }

            tChart1.AutoRepaint = true;
            tChart1.Invalidate();

            mutex.ReleaseMutex();
        }
        /// <summary>
        /// Tracks a cursor move. Moves made while cursors are hidden, or outside the visible bottom
        /// range, are ignored. Otherwise the position is stored in the cursor's xVal/yVal slot and
        /// its header line is redrawn. indexLine is the slot plus one because headerText[0] holds
        /// the title.
        /// </summary>
        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            var cursor = sender as CursorTool;

            if (cursor == null)
                return;

            if (!checkShowCursor.Checked)
                return;

            if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum)
                return;

            try
            {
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
                else
                {
                    return;
                }

                UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, indexLine);
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Rewrites only the header line of the moved cursor. The X index is turned into seconds by
        /// multiplying by Monitoring.Period. Example: Period 0.5, x 120 and y 3.14159 on HTME give
        /// "HTME: Y(60.00)= 3.14". Invariant culture keeps '.' as the decimal mark.
        /// </summary>
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {
            try
            {
                Series serie = cursor.Series;
                if (serie.Active && cursor.Active)
                {
                    Model3230B model = mib.Model as Model3230B;
                    double time = model.Monitoring.Period * xValue;

                    StringBuilder sb = new StringBuilder();
                    sb.Append(serie.Title);
                    sb.Append(": Y(");
                    sb.Append(time.ToString("0.00", CultureInfo.InvariantCulture));
                    sb.Append(")= ");
                    sb.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));

                    headerText[indexLine] = sb.ToString();
                }

                // Reconstruct new array without yet removed cursor
                string[] lines = new String[NbLinesToDisplay];
                // The lines array uses the NbLinesToDisplay left by the last
                // UpdateChartHeaderText, and this method does not change it. Non-empty entries
                // beyond that count are dropped by the guard below.
                int index = 0;
                for (int i = 0; i < headerText.Length; i++)
                {
                    if (!string.IsNullOrEmpty(headerText[i]))
                    {
                        if (index >= lines.Length)
                            break;

                        lines[index] = headerText[i] as string;
                        index++;
                    }
                }

                tChart1.Header.Lines = lines;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Rebuilds every cursor readout from the stored xVal/yVal and recounts NbLinesToDisplay. A
        /// series whose series or cursor is inactive gets an empty entry, so the copy loop leaves
        /// it out. Example: with only the atomic-current cursor active, the header lines are the
        /// title and headerText[2].
        /// </summary>
        private void UpdateChartHeaderText()
        {
            //------------- Refresh header text
            NbLinesToDisplay = 1;

            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    CursorTool cursor;
                    switch (i)
                    {
                        case 0: cursor = cursorTool1; break;
                        case 1: cursor = cursorTool2; break;
                        // The switch covers only the two series the designer adds; any further
                        // series ends the method before the header is rebuilt.
                        default: return;
                    }
                    if (tChart1.Series[i].Active && cursor.Active)
                    {
                        Model3230B model = mib.Model as Model3230B;
                        double time = model.Monitoring.Period * xVal[i];

                        StringBuilder sb = new StringBuilder();
                        sb.Append(tChart1.Series[i].Title);
                        sb.Append(": Y(");
                        sb.Append(time.ToString("0.00", CultureInfo.InvariantCulture));
                        sb.Append(")= ");
                        sb.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));

                        headerText[i + 1] = sb.ToString();
                        NbLinesToDisplay++;
                    }
                    else
                    {
                        headerText[i + 1] = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            // Reconstruct new array without yet removed cursor
            string[] lines = new String[NbLinesToDisplay];
            int index = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (!string.IsNullOrEmpty(headerText[i]))
                {
                    lines[index] = headerText[i] as string;
                    index++;
                }
            }

            tChart1.Header.Lines = lines;
        }
        /// <summary>
        /// Runs after each chart paint and draws filled cursor dots while Show Cursors is ticked.
        /// </summary>
        private void ChartAfterDraw(object sender, Graphics3D g)
        {
            if (!checkShowCursor.Checked)
                return;

            g.Brush.Visible = true;
            g.Brush.Solid = true;
            DrawCursorDot(g);
        }
        /// <summary>
        /// For each active series, converts the stored cursor point to pixels. X uses the bottom
        /// axis and Y uses that series' own vertical axis (left or right, set in the constructor).
        /// It then draws an 8x8 ellipse centred on that point, from x1 - 4 to x1 + 4.
        /// </summary>
        private void DrawCursorDot(Graphics3D g)
        {
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    Series serie = tChart1.Series[i];
                    if (serie.Active)
                    {
                        int x1 = tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
                        int y1 = serie.GetVertAxis.CalcYPosValue(yVal[i]);
                        g.Brush.Color = serie.Color;
                        g.Ellipse(new Rectangle(x1 - 4, y1 - 4, 8, 8));
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// IsClosed is set before unsubscribing, so a sample already posted through BeginInvoke is
        /// dropped when it runs. Removing with a new delegate works because delegates compare equal
        /// when their target and method match.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            IsClosed = true;
            monitor.Received -= new MonitoringReceivedEventHandler(OnMonitoringReceived);
            monitor.AllMeasureCleared -= new MonitoringAllMeasuresClearedEventHandler(OnAllMeasureCleared);
        }
        /// <summary>
        /// Clears and refills both series from the monitor history: pass 0 is HTME, pass 1 is
        /// atomic current, and both share one X list. xValues is indexed with the same j, so it
        /// must hold at least as many entries as yValues. Callers hold the mutex.
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            int count = 0, index = 0;

            for (int i = 0; i < 2; i++ )
            {
                eMonitorInfo monitorInfo = eMonitorInfo.HTME;
                switch (i)
                {
                    case 0: monitorInfo = eMonitorInfo.HTME; break;
                    case 1: monitorInfo = eMonitorInfo.AtomicCurrent; break;
                }

                List<double> yValues = monitor.GetYValues(monitorInfo);
                List<double> xValues = monitor.GetXValues();

                Series serie = tChart1.Series[i];
                serie.Clear();

                // Keeps only the newest NbPoints values. Example: 5000 stored values with NbPoints
                // 3600 give index = 4999 - 3599 = 1400 and count 3600, so entries 1400..4999 are
                // copied. With fewer values, or the limit off, everything from 0 is copied.
                if (checkLimitedPoints.Checked && yValues.Count >= NbPoints)
                {
                    index = (yValues.Count - 1) - (NbPoints - 1);
                    count = NbPoints;
                }
                else
                {
                    index = 0;
                    count = yValues.Count;
                }

                int maxIndex = (count + index);
                if (maxIndex > yValues.Count)
                    maxIndex = yValues.Count;

                for (int j = index; j < maxIndex; j++)
                {
                    double value = yValues[j];
                    double time = xValues[j];
                    serie.Add(time, value);
                }
            }
        }
        /// <summary>
        /// Empties both series under the mutex when the monitor reports that all measures were
        /// cleared. OnClickLimitedPoints also calls it directly, with its own arguments, while
        /// already holding the mutex.
        /// </summary>
        private void OnAllMeasureCleared(object sender, MonitoringEventArgs e)
        {
            mutex.WaitOne();
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                    tChart1.Series[i].Clear();
            }
            mutex.ReleaseMutex();
        }
        /// <summary>
        /// When Auto Scale V is unticked, the left axis first gets the min/max typed in the text
        /// boxes and then has Automatic turned off. If either box does not parse, the method
        /// returns before Automatic is touched.
        /// </summary>
        private void OnClickAutoScaleV(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            try
            {
                if (!check.Checked)
                {
                    double fmin = 0.0, fmax = 0.0;
                    if (!MibConvert.ConvertToDouble(textMinimumV.Text, out fmin))
                        return;
                    if (!MibConvert.ConvertToDouble(textMaximumV.Text, out fmax))
                        return;
                    tChart1.Axes.Left.Maximum = fmax;
                    tChart1.Axes.Left.Minimum = fmin;
                }

                tChart1.Axes.Left.Automatic = check.Checked;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Same as OnClickAutoScaleV, but for the right (current) axis and its own text boxes.
        /// </summary>
        private void OnClickAutoScaleI(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            try
            {
                if (!check.Checked)
                {
                    double fmin = 0.0, fmax = 0.0;
                    if (!MibConvert.ConvertToDouble(textMinimumI.Text, out fmin))
                        return;
                    if (!MibConvert.ConvertToDouble(textMaximumI.Text, out fmax))
                        return;
                    tChart1.Axes.Right.Maximum = fmax;
                    tChart1.Axes.Right.Minimum = fmin;
                }

                tChart1.Axes.Right.Automatic = check.Checked;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Both branches clear and reload the series so they match the new mode: the newest
        /// NbPoints when ticked, the whole history when unticked. Making the bottom axis automatic
        /// again undoes the pinning that OnMonitoringReceived applies in limited mode. Setting
        /// Checked in code does not raise Click, so unticking below does not re-enter this handler.
        /// </summary>
        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            try
            {
                if (check.Checked)
                {
                    // A point count that does not parse, or is not positive, unticks the option
                    // instead of leaving the cap on with a stale value.
                    if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
                    {
                        checkLimitedPoints.Checked = false;
                        return;
                    }

                    mutex.WaitOne();
                    {
                        OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));
                        InitChartWithCurrentValues();
                        tChart1.Axes.Bottom.Automatic = true;
                    }
                    mutex.ReleaseMutex();
                }
                else
                {
                    mutex.WaitOne();
                    {
                        OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));
                        InitChartWithCurrentValues();
                        tChart1.Axes.Bottom.Automatic = true;
                    }
                    mutex.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Applies a typed bound at once, but only while auto scale is off. Text that does not
        /// parse is ignored and the previous bound stays.
        /// </summary>
        private void OnChangeMinimumV(object sender, EventArgs e)
        {
            if (!checkAutoScaleV.Checked)
            {
                double fmin = 0.0;
                if (!MibConvert.ConvertToDouble(textMinimumV.Text, out fmin))
                    return;
                tChart1.Axes.Left.Minimum = fmin;
            }
        }
        private void OnChangeMaximumV(object sender, EventArgs e)
        {
            if (!checkAutoScaleV.Checked)
            {
                double fmax = 0.0;
                if (!MibConvert.ConvertToDouble(textMaximumV.Text, out fmax))
                    return;
                tChart1.Axes.Left.Maximum = fmax;
            }
        }
        /// <summary>
        /// Current-axis counterpart of the voltage min/max handlers, acting on the right axis.
        /// </summary>
        private void OnChangeMinimumI(object sender, EventArgs e)
        {
            if (!checkAutoScaleI.Checked)
            {
                double fmin = 0.0;
                if (!MibConvert.ConvertToDouble(textMinimumI.Text, out fmin))
                    return;
                tChart1.Axes.Right.Minimum = fmin;
            }
        }
        private void OnChangeMaximumI(object sender, EventArgs e)
        {
            if (!checkAutoScaleI.Checked)
            {
                double fmax = 0.0;
                if (!MibConvert.ConvertToDouble(textMaximumI.Text, out fmax))
                    return;
                tChart1.Axes.Right.Maximum = fmax;
            }
        }
        /// <summary>
        /// A cursor is switched on only if its series is shown, and one outside the visible range
        /// is moved to the middle (same formula as OnZoomChanged). The header is then rebuilt from
        /// the stored xVal/yVal.
        /// </summary>
        private void OnShowCursors(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            try
            {
                if (tChart1.Series[0].Active)
                {
                    cursorTool1.Active = check.Checked;
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum || cursorTool1.XValue > tChart1.Axes.Bottom.Maximum)
                        cursorTool1.XValue = tChart1.Axes.Bottom.Minimum + ((tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2);
                }
                else
                {
                    cursorTool1.Active = false;
                }
                if (tChart1.Series[1].Active)
                {
                    cursorTool2.Active = check.Checked;
                    if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum || cursorTool2.XValue > tChart1.Axes.Bottom.Maximum)
                        cursorTool2.XValue = tChart1.Axes.Bottom.Minimum + ((tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2);
                }
                else
                {
                    cursorTool2.Active = false;
                }
                UpdateChartHeaderText();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Text that does not parse, or is not positive, leaves NbPoints unchanged. The new value
        /// changes the trim size on the next sample but does not rebuild the series already shown.
        /// </summary>
        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            // NbPoints is read by the trimming code and by InitChartWithCurrentValues under this
            // same mutex.
            mutex.WaitOne();
            int val = 0;
            if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out val) && val > 0)
                NbPoints = val;
            mutex.ReleaseMutex();
        }
        /// <summary>
        /// Ticking Freeze only makes OnMonitoringReceived drop samples. Unticking reloads the
        /// series from the monitor history, so samples missed while frozen are shown.
        /// </summary>
        private void OnFreeze(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            if(!check.Checked)
            {
                mutex.WaitOne();
                InitChartWithCurrentValues();
                mutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// When HTME is shown again with cursors on, the cursor's current position is copied into
        /// slot 0 first, so the header and the dot match where the cursor sits. The series, cursor,
        /// header and legend are then brought in line with the check box.
        /// </summary>
        private void OnHTME(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            try
            {
                if (check.Checked)
                {
                    if (checkShowCursor.Checked)
                    {
                        xVal[0] = cursorTool1.XValue;
                        yVal[0] = cursorTool1.YValue;
                    }
                }

                tChart1.Series[0].Active = check.Checked;
                cursorTool1.Active       = check.Checked && checkShowCursor.Checked;

                UpdateChartHeaderText();
                UpdateLegend();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// Same as OnHTME, for the atomic-current series, cursorTool2 and slot 1.
        /// </summary>
        private void OnAtomicCurrent(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            try
            {
                if (check.Checked)
                {
                    if (checkShowCursor.Checked)
                    {
                        xVal[1] = cursorTool2.XValue;
                        yVal[1] = cursorTool2.YValue;
                    }
                }

                tChart1.Series[1].Active = check.Checked;
                cursorTool2.Active = check.Checked && checkShowCursor.Checked;

                UpdateChartHeaderText();
                UpdateLegend();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }
        /// <summary>
        /// With both series visible, the legend lists series names; with zero or one, it shows last
        /// values. Example: hiding HTME leaves a count of 1, so LastValues is used.
        /// </summary>
        private void UpdateLegend()
        {
            int count = 0;
            for (int i = 0; i < tChart1.Series.Count; i++)
                if (tChart1.Series[i].Active)
                    count++;

            if (count > 1)
                tChart1.Legend.LegendStyle = LegendStyles.Series;
            else
                tChart1.Legend.LegendStyle = LegendStyles.LastValues;
        }
        
        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because every line after it uses the designer's
        /// controls. The mib's Model must be a Model3230B, since its Monitoring object becomes the
        /// data source. IsClosed stays true until OnLoad.
        /// </summary>
        public ChartMECurrentForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
        {
            InitializeComponent();

            // Two slots, one per series, both starting at 0.
            xVal = new double[2];
            yVal = new double[2];
            for (int i = 0; i < 2; i++)
            {
                xVal[i] = 0;
                yVal[i] = 0;
            }

            IsClosed = true;

            this.mib = mib;
            this.parent = parent;
            this.mutex = new Mutex();

            var model = mib.Model as Model3230B;
            monitor = model.Monitoring;
            dOnMonitoringReceived = new DelOnMonitoringReceived(OnMonitoringReceived);

            // Series 0 is bound to the left axis (voltage) and series 1 to the right axis
            // (current), so the two scale independently. The auto-scale handlers and DrawCursorDot
            // rely on this mapping.
            tChart1.Page.AutoScale = true;

            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = "Voltage [V]";
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;

            tChart1.Axes.Right.Title.Angle = 90;
            tChart1.Axes.Right.Title.Caption = "Current [nA]";
            tChart1.Axes.Right.MaximumRound = true;
            tChart1.Axes.Right.MinimumRound = true;
            tChart1.Axes.Right.Visible = true;

            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            // line serie
            fastLine1.DrawAllPoints = false;
            fastLine2.DrawAllPoints = false;

            // title
            tChart1.Series[0].Title = "HTME";
            tChart1.Series[1].Title = "Atomic Current";

            // custom axis
            tChart1.Series[0].CustomVertAxis = tChart1.Axes.Left;
            tChart1.Series[1].CustomVertAxis = tChart1.Axes.Right;

            cursorTool1.Active = false;
            cursorTool2.Active = false;

            // With both cursors off, UpdateChartHeaderText leaves only the title line.
            headerText = new string[3];
            headerText[0] = "ME & Atomic Current";
            headerText[1] = string.Empty;
            headerText[2] = string.Empty;

            NbLinesToDisplay = 1;
            UpdateChartHeaderText();

            // Default point cap, written back to the text box in invariant format.
            NbPoints = 3600;
            textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
        }
        
        #endregion

        #region Dispose

        /// <summary>
        /// When disposing, releases the designer's component container before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #endregion

        #region Designer

        /// <summary>
        /// Builds the layout and wires the handlers. Check boxes use Click, so only user clicks
        /// call their handlers, while text boxes use TextChanged. fastLine1 is added first and
        /// becomes series 0 (HTME), fastLine2 becomes series 1. Each cursor tool is bound to its
        /// series with vertical snapping, and X values are kept in ascending order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tChart1 = new TChart();
            fastLine1 = new FastLine();
            fastLine2 = new FastLine();
            cursorTool1 = new CursorTool();
            cursorTool2 = new CursorTool();
            chartController1 = new ChartController();
            checkAtomicCurrent = new CheckBox();
            checkHTME = new CheckBox();
            checkFreeze = new CheckBox();
            checkShowCursor = new CheckBox();
            label3 = new Label();
            label2 = new Label();
            textMaximumV = new TextBox();
            textMinimumV = new TextBox();
            checkAutoScaleV = new CheckBox();
            checkLimitedPoints = new CheckBox();
            textBoxNbOfpoints = new TextBox();
            label1 = new Label();
            label4 = new Label();
            label5 = new Label();
            textMaximumI = new TextBox();
            textMinimumI = new TextBox();
            checkAutoScaleI = new CheckBox();
            SuspendLayout();
            //
            // tChart1
            //
            tChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tChart1.Aspect.View3D = false;
            tChart1.Axes.Bottom.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Bottom.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Bottom.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Bottom.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Depth.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Depth.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Depth.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Depth.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.DepthTop.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.DepthTop.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.DepthTop.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Left.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Left.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Left.MaximumOffset = 10;
            tChart1.Axes.Left.MinimumOffset = 10;
            tChart1.Axes.Left.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Left.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Right.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Right.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Right.MaximumOffset = 10;
            tChart1.Axes.Right.MinimumOffset = 10;
            tChart1.Axes.Right.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Right.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Top.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Top.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Top.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Top.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.BackColor = Color.FromArgb(156, 186, 206);
            tChart1.Footer.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Footer.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Header.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Header.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Legend.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Legend.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Legend.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Legend.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Location = new Point(112, 30);
            tChart1.Name = "tChart1";
            tChart1.Panel.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Panel.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Panel.Brush.Color = Color.FromArgb(156, 186, 206);
            tChart1.Series.Add(fastLine1);
            tChart1.Series.Add(fastLine2);
            tChart1.Size = new Size(660, 460);
            tChart1.SubFooter.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.SubFooter.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.SubHeader.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.SubHeader.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.TabIndex = 0;
            tChart1.Tools.Add(cursorTool1);
            tChart1.Tools.Add(cursorTool2);
            tChart1.Walls.Back.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Walls.Back.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Walls.Bottom.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Walls.Bottom.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Walls.Left.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Walls.Left.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Walls.Right.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Walls.Right.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            //
            // fastLine1
            //
            fastLine1.Color = Color.FromArgb(68, 102, 163);
            fastLine1.ColorEach = false;
            fastLine1.LinePen.Color = Color.FromArgb(68, 102, 163);
            fastLine1.LinePen.Width = 2;
            fastLine1.Title = "HTME";
            fastLine1.TreatNulls = TreatNullsStyle.Ignore;
            fastLine1.XValues.DataMember = "X";
            fastLine1.XValues.Order = ValueListOrder.Ascending;
            fastLine1.YValues.DataMember = "Y";
            //
            // fastLine2
            //
            fastLine2.Color = Color.FromArgb(243, 156, 53);
            fastLine2.ColorEach = false;
            fastLine2.LinePen.Color = Color.FromArgb(243, 156, 53);
            fastLine2.LinePen.Width = 2;
            fastLine2.Title = "Atomic Current";
            fastLine2.TreatNulls = TreatNullsStyle.Ignore;
            fastLine2.XValues.DataMember = "X";
            fastLine2.XValues.Order = ValueListOrder.Ascending;
            fastLine2.YValues.DataMember = "Y";
            //
            // cursorTool1
            //
            cursorTool1.Series = fastLine1;
            cursorTool1.Snap = true;
            cursorTool1.SnapStyle = SnapStyle.Vertical;
            //
            // cursorTool2
            //
            cursorTool2.Series = fastLine2;
            cursorTool2.Snap = true;
            cursorTool2.SnapStyle = SnapStyle.Vertical;
            //
            // chartController1
            //
            chartController1.ButtonSize = ControllerButtonSize.x16;
            chartController1.LabelValues = true;
            chartController1.Location = new Point(0, 0);
            chartController1.Name = "chartController1";
            chartController1.Size = new Size(784, 25);
            chartController1.TabIndex = 1;
            chartController1.Text = "chartController1";
            //
            // checkAtomicCurrent
            //
            checkAtomicCurrent.AutoSize = true;
            checkAtomicCurrent.Checked = true;
            checkAtomicCurrent.CheckState = CheckState.Checked;
            checkAtomicCurrent.Location = new Point(12, 50);
            checkAtomicCurrent.Name = "checkAtomicCurrent";
            checkAtomicCurrent.Size = new Size(61, 17);
            checkAtomicCurrent.TabIndex = 39;
            checkAtomicCurrent.Text = "I Atoms";
            checkAtomicCurrent.UseVisualStyleBackColor = true;
            checkAtomicCurrent.Click += new EventHandler(OnAtomicCurrent);
            //
            // checkHTME
            //
            checkHTME.AutoSize = true;
            checkHTME.Checked = true;
            checkHTME.CheckState = CheckState.Checked;
            checkHTME.Location = new Point(12, 30);
            checkHTME.Name = "checkHTME";
            checkHTME.Size = new Size(57, 17);
            checkHTME.TabIndex = 38;
            checkHTME.Text = "HTME";
            checkHTME.UseVisualStyleBackColor = true;
            checkHTME.Click += new EventHandler(OnHTME);
            //
            // checkFreeze
            //
            checkFreeze.AutoSize = true;
            checkFreeze.Location = new Point(11, 285);
            checkFreeze.Name = "checkFreeze";
            checkFreeze.Size = new Size(58, 17);
            checkFreeze.TabIndex = 37;
            checkFreeze.Text = "Freeze";
            checkFreeze.UseVisualStyleBackColor = true;
            checkFreeze.Click += new EventHandler(OnFreeze);
            //
            // checkShowCursor
            //
            checkShowCursor.AutoSize = true;
            checkShowCursor.Location = new Point(11, 308);
            checkShowCursor.Name = "checkShowCursor";
            checkShowCursor.Size = new Size(91, 17);
            checkShowCursor.TabIndex = 36;
            checkShowCursor.Text = "Show Cursors";
            checkShowCursor.UseVisualStyleBackColor = true;
            checkShowCursor.Click += new EventHandler(OnShowCursors);
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(65, 167);
            label3.Name = "label3";
            label3.Size = new Size(27, 13);
            label3.TabIndex = 35;
            label3.Text = "Max";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(65, 145);
            label2.Name = "label2";
            label2.Size = new Size(24, 13);
            label2.TabIndex = 34;
            label2.Text = "Min";
            //
            // textMaximumV
            //
            textMaximumV.Location = new Point(11, 164);
            textMaximumV.Name = "textMaximumV";
            textMaximumV.Size = new Size(48, 20);
            textMaximumV.TabIndex = 33;
            textMaximumV.Text = "110";
            textMaximumV.TextChanged += new EventHandler(OnChangeMaximumV);
            //
            // textMinimumV
            //
            textMinimumV.Location = new Point(11, 142);
            textMinimumV.Name = "textMinimumV";
            textMinimumV.Size = new Size(48, 20);
            textMinimumV.TabIndex = 32;
            textMinimumV.Text = "0";
            textMinimumV.TextChanged += new EventHandler(OnChangeMinimumV);
            //
            // checkAutoScaleV
            //
            checkAutoScaleV.AutoSize = true;
            checkAutoScaleV.Checked = true;
            checkAutoScaleV.CheckState = CheckState.Checked;
            checkAutoScaleV.Location = new Point(12, 122);
            checkAutoScaleV.Name = "checkAutoScaleV";
            checkAutoScaleV.Size = new Size(88, 17);
            checkAutoScaleV.TabIndex = 31;
            checkAutoScaleV.Text = "Auto Scale V";
            checkAutoScaleV.UseVisualStyleBackColor = true;
            checkAutoScaleV.Click += new EventHandler(OnClickAutoScaleV);
            //
            // checkLimitedPoints
            //
            checkLimitedPoints.AutoSize = true;
            checkLimitedPoints.Checked = true;
            checkLimitedPoints.CheckState = CheckState.Checked;
            checkLimitedPoints.Location = new Point(11, 348);
            checkLimitedPoints.Name = "checkLimitedPoints";
            checkLimitedPoints.Size = new Size(91, 17);
            checkLimitedPoints.TabIndex = 30;
            checkLimitedPoints.Text = "Limited Points";
            checkLimitedPoints.UseVisualStyleBackColor = true;
            checkLimitedPoints.Click += new EventHandler(OnClickLimitedPoints);
            //
            // textBoxNbOfpoints
            //
            textBoxNbOfpoints.Location = new Point(11, 384);
            textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            textBoxNbOfpoints.Size = new Size(64, 20);
            textBoxNbOfpoints.TabIndex = 29;
            textBoxNbOfpoints.Text = "3600";
            textBoxNbOfpoints.TextChanged += new EventHandler(OnChangeNbPoints);
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(11, 368);
            label1.Name = "label1";
            label1.Size = new Size(65, 13);
            label1.TabIndex = 28;
            label1.Text = "Nb of Points";
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(64, 249);
            label4.Name = "label4";
            label4.Size = new Size(27, 13);
            label4.TabIndex = 46;
            label4.Text = "Max";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new Point(64, 227);
            label5.Name = "label5";
            label5.Size = new Size(24, 13);
            label5.TabIndex = 45;
            label5.Text = "Min";
            //
            // textMaximumI
            //
            textMaximumI.Location = new Point(10, 246);
            textMaximumI.Name = "textMaximumI";
            textMaximumI.Size = new Size(48, 20);
            textMaximumI.TabIndex = 44;
            textMaximumI.Text = "110";
            textMaximumI.TextChanged += new EventHandler(OnChangeMaximumI);
            //
            // textMinimumI
            //
            textMinimumI.Location = new Point(10, 224);
            textMinimumI.Name = "textMinimumI";
            textMinimumI.Size = new Size(48, 20);
            textMinimumI.TabIndex = 43;
            textMinimumI.Text = "0";
            textMinimumI.TextChanged += new EventHandler(OnChangeMinimumI);
            //
            // checkAutoScaleI
            //
            checkAutoScaleI.AutoSize = true;
            checkAutoScaleI.Checked = true;
            checkAutoScaleI.CheckState = CheckState.Checked;
            checkAutoScaleI.Location = new Point(11, 204);
            checkAutoScaleI.Name = "checkAutoScaleI";
            checkAutoScaleI.Size = new Size(84, 17);
            checkAutoScaleI.TabIndex = 42;
            checkAutoScaleI.Text = "Auto Scale I";
            checkAutoScaleI.UseVisualStyleBackColor = true;
            checkAutoScaleI.Click += new EventHandler(OnClickAutoScaleI);
            //
            // ChartMECurrentForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 502);
            Controls.Add(label4);
            Controls.Add(label5);
            Controls.Add(textMaximumI);
            Controls.Add(textMinimumI);
            Controls.Add(checkAutoScaleI);
            Controls.Add(checkAtomicCurrent);
            Controls.Add(checkHTME);
            Controls.Add(checkFreeze);
            Controls.Add(checkShowCursor);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textMaximumV);
            Controls.Add(textMinimumV);
            Controls.Add(checkAutoScaleV);
            Controls.Add(checkLimitedPoints);
            Controls.Add(textBoxNbOfpoints);
            Controls.Add(label1);
            Controls.Add(chartController1);
            Controls.Add(tChart1);
            Name = "ChartMECurrentForm";
            Text = "ME & Atomic Current";
            Load += new EventHandler(OnLoad);
            FormClosing += new FormClosingEventHandler(OnClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
