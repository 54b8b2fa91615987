using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// This form displays the clock temperatures measured from the ADC inputs
    /// </summary>
    public partial class ChartAdc2 : AdvForm
    {
        IMonitor monitor;               // Monitoring informations
        int NbPoints;                   // Number max of points displayed in the chart.
        bool IsClosed;                  // True if the chart windows has been closed
        /// <summary>
        /// A Mutex is owned by the thread that waits on it and can be re-entered by that thread.
        /// Every wait in this class runs on the UI thread, because NewValue marshals itself there
        /// first.
        /// </summary>
        readonly Mutex mutex;           // Ensure mutual exclusion in chart drawing
        /// <summary>
        /// This delegate lets NewValue re-invoke itself on the UI thread when it is raised from
        /// another thread.
        /// </summary>
        delegate void DelNewValue(Dictionary<eMonitorInfo, double> dico);    // Just to use BeginInvoke from a 'non UI thread'
        readonly DelNewValue dNewValue;     // Just to use BeginInvoke from a 'non UI thread'

        readonly double[] xVal;             // X value for cursor dot drawing
        readonly double[] yVal;             // Y value for cursor dot drawing
        readonly string[] headerText;       // Header text

        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mib">The access point to the Cesium MIB. Must be != null</param>
        /// <param name="debugLog">If != null you can send log debug information via AddDebugLog method</param>
        public ChartAdc2(ICesiumMib mib, IDebugLog debugLog)
            : base(debugLog)
        {
            InitializeComponent();

            this.mutex = new Mutex();
            xVal = new double[4];
            yVal = new double[4];
            for (var i = 0; i < 4; i++)
            {
                xVal[i] = 0;
                yVal[i] = 0;
            }

            // IsClosed stays true until OnLoad, so monitor events that arrive before the form is
            // shown are ignored.
            this.IsClosed = true;
            monitor = mib.Monitoring;
            dNewValue = NewValue;

            // Chart parameters
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = "Temperature [°C]";
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;

            // With DrawAllPoints off, a FastLine may skip points that fall on the same pixel,
            // which keeps repaint time bounded when thousands of points are shown.
            fastLine1.DrawAllPoints = false;
            fastLine2.DrawAllPoints = false;
            fastLine3.DrawAllPoints = false;
            fastLine4.DrawAllPoints = false;

            // A cursor is active only while both its series and Show Cursors are checked.
            cursorTool1.Active = false;
            cursorTool2.Active = false;
            cursorTool3.Active = false;
            cursorTool4.Active = false;

            // Slot 0 is always the title. Slots 1 to 4 hold the cursor readout of series 0 to 3,
            // or an empty string when that cursor is not shown.
            headerText = new string[5];
            headerText[0] = "ADC Clock Temperature";
            for (var i = 1; i < 5; i++)
            {
                headerText[i] = string.Empty;
            }
            UpdateChartHeaderText();

            // Init some values
            NbPoints = 3600;
            // This must match the value the designer puts in the text box, since OnChangeNbPoints
            // only updates NbPoints when the text changes.
            textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Called when load this user control. Start to receive data.
        /// </summary>
        /// <param name="sender">This</param>
        /// <param name="e">EventArg</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // IsClosed must be false before MonitorInfoChanged is called below, or that handler
            // returns without enabling the checkboxes.
            IsClosed = false;

            // Add handlers
            cursorTool1.Change += OnCursorToolChange;
            cursorTool2.Change += OnCursorToolChange;
            cursorTool3.Change += OnCursorToolChange;
            cursorTool4.Change += OnCursorToolChange;
            tChart1.AfterDraw += ChartAfterDraw;
            tChart1.GetAxisLabel += GetAxisLabel;

            // Feed chart with initial value
            mutex.WaitOne();
            // The initial fill happens before subscribing to live updates, so NewValue appends to
            // a series that already holds the history.
            MonitorInfoChanged(this, EventArgs.Empty);
            InitChartWithCurrentValues();
            mutex.ReleaseMutex();

            // Called when we must reset the chart (from another user control for example)
            DataQueue.NewAdcValue += NewValue;
            Monitoring.MonitorInfoChanged += MonitorInfoChanged;
            Monitoring.AllMeasuresCleared += AllMeasuresCleared;

            // Unselect all series : all are false at start up. See monitoring
            for (var i = 0; i < tChart1.Series.Count; i++)
            {
                // All series start hidden to match the unchecked channel checkboxes.
                tChart1.Series[i].Active = false;
            }
        }

        /// <summary>
        /// Called when move a CursorTool
        /// </summary>
        /// <param name="sender">The Cursor tool which has moved</param>
        /// <param name="e">Parameters</param>
        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            var cursorTool = sender as CursorTool;
            if (cursorTool == null)
            {
                return;
            }

            // Determine which cursor has moved
            int indexLine = 0;
            if (cursorTool == cursorTool1)
            {
                xVal[0] = e.XValue;
                yVal[0] = e.YValue;
                // indexLine starts at 1 because headerText[0] is the title.
                indexLine = 1;
            }
            else if (cursorTool == cursorTool2)
            {
                xVal[1] = e.XValue;
                yVal[1] = e.YValue;
                indexLine = 2;
            }
            else if (cursorTool == cursorTool3)
            {
                xVal[2] = e.XValue;
                yVal[2] = e.YValue;
                indexLine = 3;
            }
            else if (cursorTool == cursorTool4)
            {
                xVal[3] = e.XValue;
                yVal[3] = e.YValue;
                indexLine = 4;
            }
            else
            {
                return;
            }
            
            // Update Header with new values
            UpdateChartHeaderTextForCursor(cursorTool, e.XValue, e.YValue, indexLine);
        }

        /// <summary>
        /// Calculate Chart.Header text
        /// </summary>
        /// <param name="cursor">The cursor tool which trigged the modification</param>
        /// <param name="xValue">The new x value of the cursor tool trigged the modification</param>
        /// <param name="yValue">The new y value of the cursor tool trigged the modification</param>
        /// <param name="indexLine">The index in the headerText where should be add the line about the cursor tool. Start at 1</param>
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {
            // Find the name of the serie assoicated with this cursor
            try
            {
                // Each cursor is tied to one series in the designer. A hidden series or cursor
                // leaves its previous header line unchanged.
                var serie = cursor.Series;

                // Do we really display this cursor ?
                if (serie.Active && cursor.Active)
                {
                    // Update Line in headerText
                    var newXValue = xValue * (monitor.MonitorRefreshRate / 1000);

                    // Update Chart
                    var text = new StringBuilder();
                    text.Append(serie.Title);
                    text.Append(": Y(");
                    text.Append(newXValue.ToString("0.00", CultureInfo.InvariantCulture));
                    text.Append(")= ");
                    text.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));
                    headerText[indexLine] = text.ToString();
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            // Find if some lines are empty. 
            var headerString = new string[5];
            // headerString has five slots. Non-empty lines are packed to the front with no gaps,
            // and unused slots stay null.
            var index = 0;
            for (var i = 0; i < headerText.Length; i++)
            {
                if (!string.IsNullOrEmpty(headerText[i]))
                {
                    headerString[index] = headerText[i];
                    index++;
                }
            }
            tChart1.Header.Lines = headerString;
        }

        /// <summary>
        /// Calculate Chart.Header text
        /// </summary>
        private void UpdateChartHeaderText()
        {
            // The count starts at 1 for the title line and grows by one for each cursor readout
            // written below.
            var countString = 1;
            try
            {
                for (var i = 0; i < tChart1.Series.Count; i++)
                {
                    // Find cursor corresponding to serie
                    CursorTool cursorTool;
                    switch (i)
                    {
                        case 0:
                            cursorTool = cursorTool1;
                            break;
                        case 1:
                            cursorTool = cursorTool2;
                            break;
                        case 2:
                            cursorTool = cursorTool3;
                            break;
                        case 3:
                            cursorTool = cursorTool4;
                            break;
                        default:
                            // Only four series have cursors. Any further series ends the method
                            // before the header is rewritten.
                            return;
                    }

                    // Do we really display this serie
                    if (tChart1.Series[i].Active && cursorTool.Active)
                    {
                        // Update Line in headerText
                        var newXValue = xVal[i] * (monitor.MonitorRefreshRate / 1000);

                        // Update Chart
                        var text = new StringBuilder();
                        text.Append(tChart1.Series[i].Title);
                        text.Append(": Y(");
                        text.Append(newXValue.ToString("0.00", CultureInfo.InvariantCulture));
                        text.Append(")= ");
                        text.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));
                        // This builds a line such as "Clock Temp 1: Y(240.00)= 35.20", with the X
                        // value in seconds and Y in °C.
                        headerText[i + 1] = text.ToString();

                        countString++;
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

            // Find if some lines are empty. 
            var headerString = new string[countString];
            var index = 0;
            for (var i = 0; i < headerText.Length; i++)
            {
                if (!string.IsNullOrEmpty(headerText[i]))
                {
                    headerString[index] = headerText[i];
                    index++;
                }
            }
            tChart1.Header.Lines = headerString;
        }

        /// <summary>
        /// Called when chart repaints
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="g">Chart graphics</param>
        private void ChartAfterDraw(object sender, Graphics3D g)
        {
            if (checkShowCursors.Checked == false)
            {
                return;
            }

            // g.Ellipse fills with the current brush, so the brush must be visible and solid
            // before the dots are drawn.
            g.Brush.Visible = true;
            g.Brush.Solid = true;

            DrawCursorDot(g);
        }

        /// <summary>
        /// Draw ellpise on cursor current position
        /// </summary>
        private void DrawCursorDot(Graphics3D g)
        {
            try
            {
                for (var i = 0; i < tChart1.Series.Count; i++)
                {
                    var serie = tChart1.Series[i];
                    if (serie.Active == false)
                    {
                        continue;
                    }

                    // Calcul of the point position for each serie
                    var xPos = tChart1.Axes.Bottom.CalcXPosValue(xVal[i]); // Return horizontal pixel for a X axis value
                    var yPos = serie.GetVertAxis.CalcYPosValue(yVal[i]); // return vertital pixel for a Y axis value
                    g.Brush.Color = serie.Color;
                    // This draws an 8x8 pixel dot centred on the cursor position, which is why 4
                    // is subtracted on each side.
                    g.Ellipse(new Rectangle(xPos - 4, yPos - 4, 8, 8));
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Called on closing
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Parameters</param>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // IsClosed is set first, so calls already queued by BeginInvoke return early after the
            // handlers are removed.
            IsClosed = true;

            // Stop to receive event to refresh chart
            DataQueue.NewAdcValue -= NewValue;
            Monitoring.MonitorInfoChanged -= MonitorInfoChanged;
            Monitoring.AllMeasuresCleared -= AllMeasuresCleared;
        }

        /// <summary>
        /// Called when a label of an axis is painted
        /// </summary>
        /// <param name="sender">Axix that we paint</param>
        /// <param name="e">parameters</param>
        private void GetAxisLabel(object sender, GetAxisLabelEventArgs e)
        {
            double labelNumber = 0;

            // Only for Bottom aixs : it's a measure number => we must change in seconds
            if (sender == tChart1.Axes.Bottom)
            {
                // Labels that do not parse as a number are left unchanged.
                if (MibConvert.ConvertToDouble(e.LabelText, out labelNumber))
                {
                    // Bottom-axis values are measure indices. Multiplying by MonitorRefreshRate /
                    // 1000 gives seconds, so index 120 at a rate of 2000 is shown as 240.0.
                    var newLabelNumber = labelNumber * (monitor.MonitorRefreshRate / 1000);
                    e.LabelText = newLabelNumber.ToString("0.0", CultureInfo.InvariantCulture);
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Init chart with current values stored in monitor
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            int firstPointIndex;    // First point index to take
            int lastPointIndex;     // Last point index to take
            Series serie;

            // ADC1
            var arrayList = monitor.GetValues(eMonitorInfo.AdcClockTemp1);
            serie = tChart1.Series[0];
            // The series is rebuilt from scratch each time, so calling this repeatedly never
            // duplicates points.
            serie.Clear();
            if (checkLimitedPoints.Checked == false || arrayList.Count < NbPoints)
            {
                firstPointIndex = 0;
                lastPointIndex = arrayList.Count;
            }
            else
            {
                // This keeps the newest NbPoints values. With 5000 stored values and NbPoints
                // 3600, firstPointIndex is 1400.
                firstPointIndex = arrayList.Count - 1 - (NbPoints - 1);
                lastPointIndex = NbPoints;
            }

            // lastPointIndex is a length, not an index, so the loop end is start plus length. With
            // 1400 + 3600 = 5000, the loop covers indices 1400 to 4999.
            var count = lastPointIndex + firstPointIndex;
            if (count > arrayList.Count)
            {
                count = arrayList.Count;
            }
            for (var i = firstPointIndex; i < count; i++)
            {
                // Each element must be a boxed double; an unboxing cast throws for any other boxed
                // type.
                var temp = (double)arrayList[i];
                serie.Add(i, temp);
            }
            
            // ADC2
            arrayList = monitor.GetValues(eMonitorInfo.AdcClockTemp2);
            serie = tChart1.Series[1];
            serie.Clear();
            if (checkLimitedPoints.Checked == false || arrayList.Count < NbPoints)
            {
                firstPointIndex = 0;
                lastPointIndex = arrayList.Count;
            }
            else
            {
                firstPointIndex = arrayList.Count - 1 - (NbPoints - 1);
                lastPointIndex = NbPoints;
            }

            count = lastPointIndex + firstPointIndex;
            if (count > arrayList.Count)
            {
                count = arrayList.Count;
            }
            for (var i = firstPointIndex; i < count; i++)
            {
                var temp = (double)arrayList[i];
                serie.Add(i, temp);
            }
            // ADC3
            arrayList = monitor.GetValues(eMonitorInfo.AdcClockTemp3);
            serie = tChart1.Series[2];
            serie.Clear();
            if (checkLimitedPoints.Checked == false || arrayList.Count < NbPoints)
            {
                firstPointIndex = 0;
                lastPointIndex = arrayList.Count;
            }
            else
            {
                firstPointIndex = arrayList.Count - 1 - (NbPoints - 1);
                lastPointIndex = NbPoints;
            }

            count = lastPointIndex + firstPointIndex;
            if (count > arrayList.Count)
            {
                count = arrayList.Count;
            }
            for (var i = firstPointIndex; i < count; i++)
            {
                var temp = (double)arrayList[i];
                serie.Add(i, temp);
            }
            // ADC4
            arrayList = monitor.GetValues(eMonitorInfo.AdcClockTemp4);
            serie = tChart1.Series[3];
            serie.Clear();
            if (checkLimitedPoints.Checked == false || arrayList.Count < NbPoints)
            {
                firstPointIndex = 0;
                lastPointIndex = arrayList.Count;
            }
            else
            {
                firstPointIndex = arrayList.Count - 1 - (NbPoints - 1);
                lastPointIndex = NbPoints;
            }

            count = lastPointIndex + firstPointIndex;
            if (count > arrayList.Count)
            {
                count = arrayList.Count;
            }
            for (var i = firstPointIndex; i < count; i++)
            {
                var temp = (double)arrayList[i];
                serie.Add(i, temp);
            }
        }

        /// <summary>
        /// Called when init measured. Used to know what information we must measure.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Paramaters</param>
        private void MonitorInfoChanged(object sender, EventArgs e)
        {
            if (IsClosed)
            {
                return;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp1))
            {
                checkClock1.Enabled = true;
            }
            else
            {
                // For a channel that is no longer monitored, the checkbox is unchecked and
                // disabled, and its series and cursor are hidden, so none of them stays visible
                // with stale data.
                checkClock1.Checked = false;
                checkClock1.Enabled = false;
                tChart1.Series[0].Active = false;
                cursorTool1.Active = false;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp2))
            {
                checkClock2.Enabled = true;
            }
            else
            {
                checkClock2.Checked = false;
                checkClock2.Enabled = false;
                tChart1.Series[1].Active = false;
                cursorTool2.Active = false;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp3))
            {
                checkClock3.Enabled = true;
            }
            else
            {
                checkClock3.Checked = false;
                checkClock3.Enabled = false;
                tChart1.Series[2].Active = false;
                cursorTool3.Active = false;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp4))
            {
                checkClock4.Enabled = true;
            }
            else
            {
                checkClock4.Checked = false;
                checkClock4.Enabled = false;
                tChart1.Series[3].Active = false;
                cursorTool4.Active = false;
            }
        }

        /// <summary>
        /// Called when there is a new value in monitor.
        /// </summary>
        /// <param name="dico">Except AdcClockTemp{1|2|3|4}, all parameters are ignored</param>
        protected void NewValue(Dictionary<eMonitorInfo, double> dico)
        {
            // See http://msdn.microsoft.com/en-us/library/system.windows.forms.control.invokerequired.aspx
            if (this.tChart1.InvokeRequired)
            {
                // This posts the call to the UI thread and returns without waiting. The dictionary
                // is read later, so the caller must not change it after raising the event.
                BeginInvoke(dNewValue, new object[]{dico});
                return;
            }
            
            // Return if closed or if the topic Dispose was called
            if (IsClosed || this.IsDisposed || checkFreeze.Checked)
            {
                // Values that arrive while Freeze is checked are dropped, not queued. OnFreeze
                // reloads the whole history from the monitor when Freeze is unchecked.
                return;
            }

            // Ensure mutual exclusion to manipulate chart datas array
            mutex.WaitOne();

            // See http://www.steema.com/support/view/how-to-monitor-serial-or-tcp-data-and-display-with-a-line-series
            // Create a reference in chart : don't use array each time.
            if (tChart1.Series.Count != 4)
            {
                return;
            }

            bool doAdc1 = false, doAdc2 = false, doAdc3 = false, doAdc4 = false;
            Series serieAdc1 = null, serieAdc2 = null, serieAdc3 = null, serieAdc4 = null;

            if (dico.ContainsKey(eMonitorInfo.AdcClockTemp1))
            { 
                serieAdc1 = tChart1.Series[0];
                doAdc1 = true;
            }

            if (dico.ContainsKey(eMonitorInfo.AdcClockTemp2))
            {
                serieAdc2 = tChart1.Series[1];
                doAdc2 = true;
            }

            if (dico.ContainsKey(eMonitorInfo.AdcClockTemp3))
            {
                serieAdc3 = tChart1.Series[2];
                doAdc3 = true;
            }

            if (dico.ContainsKey(eMonitorInfo.AdcClockTemp4))
            {
                serieAdc4 = tChart1.Series[3];
                doAdc4 = true;
            }

            // Disable auto repaint ==> doesn't repaint after each modification
            tChart1.AutoRepaint = false;

            // This is set only when old points were trimmed, since trimming is what moves the left
            // edge of the data.
            var cursorMove = false;

            // Limited nb points. Remove previous values
            if (checkLimitedPoints.Checked)
            {
                // This removes enough old points to leave NbPoints - 1, so the point added below
                // brings the series back to exactly NbPoints. With 3600 points and NbPoints 3600,
                // 1 is deleted. If NbPoints was lowered to 3600 while 4000 points were shown, 401
                // are deleted.
                if (doAdc1 && serieAdc1.Count >= NbPoints)
                {
                    // Delete n points from old
                    serieAdc1.Delete(0, (serieAdc1.Count - NbPoints + 1));
                    cursorMove = true;
                }
                if (doAdc2 && serieAdc2.Count >= NbPoints)
                {
                    // Delete n points from old
                    serieAdc2.Delete(0, (serieAdc2.Count - NbPoints + 1));
                    cursorMove = true;
                }
                if (doAdc3 && serieAdc3.Count >= NbPoints)
                {
                    // Delete n points from old
                    serieAdc3.Delete(0, (serieAdc3.Count - NbPoints + 1));
                    cursorMove = true;
                }
                if (doAdc4 && serieAdc4.Count >= NbPoints)
                {
                    // Delete n points from old
                    serieAdc4.Delete(0, (serieAdc4.Count - NbPoints + 1));
                    cursorMove = true;
                }
            }

            // Add the last one
            if (doAdc1)
            {
                // The X value is the index of the newest value stored in the monitor. This is the
                // same numbering InitChartWithCurrentValues uses, so live points continue the
                // reloaded ones without a gap or overlap.
                serieAdc1.Add(monitor.GetValues(eMonitorInfo.AdcClockTemp1).Count-1,
                                         dico[eMonitorInfo.AdcClockTemp1]);
            }
            if (doAdc2)
            {
                serieAdc2.Add(monitor.GetValues(eMonitorInfo.AdcClockTemp2).Count-1,
                                         dico[eMonitorInfo.AdcClockTemp2]);
            }
            if (doAdc3)
            {
                serieAdc3.Add(monitor.GetValues(eMonitorInfo.AdcClockTemp3).Count-1,
                                         dico[eMonitorInfo.AdcClockTemp3]);
            }
            if (doAdc4)
            {
                serieAdc4.Add(monitor.GetValues(eMonitorInfo.AdcClockTemp4).Count - 1,
                                         dico[eMonitorInfo.AdcClockTemp4]);
            }

            // Cursors left of the remaining data are pulled to the left edge, so they stay on the
            // chart and keep a readable value.
            if (cursorMove && checkShowCursors.Checked)
            {
                if (cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
                {
                    cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;
                }
                if (cursorTool2.XValue < tChart1.Axes.Bottom.MinXValue)
                {
                    cursorTool2.XValue = tChart1.Axes.Bottom.MinXValue;
                }
                if (cursorTool3.XValue < tChart1.Axes.Bottom.MinXValue)
                {
                    cursorTool3.XValue = tChart1.Axes.Bottom.MinXValue;
                }
                if (cursorTool4.XValue < tChart1.Axes.Bottom.MinXValue)
                {
                    cursorTool4.XValue = tChart1.Axes.Bottom.MinXValue;
                }
            }

            // Update horizontal axes
            if (checkLimitedPoints.Checked)
            {
                // With limited points the bottom axis is set by hand, from the first channel
                // present in this update. With NbPoints 3600 and newest index 5000, the axis spans
                // 1401 to 5000.
                if (doAdc1)
                {
                    tChart1.Axes.Bottom.Minimum = serieAdc1.XValues.First;
                    tChart1.Axes.Bottom.Maximum = serieAdc1.XValues.Last;
                }
                else if (doAdc2)
                {
                    tChart1.Axes.Bottom.Minimum = serieAdc2.XValues.First;
                    tChart1.Axes.Bottom.Maximum = serieAdc2.XValues.Last;
                }
                else if (doAdc3)
                {
                    tChart1.Axes.Bottom.Minimum = serieAdc3.XValues.First;
                    tChart1.Axes.Bottom.Maximum = serieAdc3.XValues.Last;
                }
                else if (doAdc4)
                {
                    tChart1.Axes.Bottom.Minimum = serieAdc4.XValues.First;
                    tChart1.Axes.Bottom.Maximum = serieAdc4.XValues.Last;
                }
            }

            // Update Chart
            tChart1.AutoRepaint = true;
            // Repaint was suspended during the deletes and adds, so this single invalidate draws
            // them all at once.
            tChart1.Invalidate();

            // End of mutual exclusion
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Called when reset measures
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Parameters</param>
        private void AllMeasuresCleared(object sender, EventArgs e)
        {
            for (var i = 0; i < tChart1.Series.Count; i++)
            {
                // Only the chart copy is cleared; cursor positions and header lines are kept.
                tChart1.Series[i].Clear();
            }
        }
        /// <summary>
        /// Called when click on checkbox to display ADC Clock Temp 1
        /// </summary>
        /// <param name="sender">checkClock1. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnClickClockTemp1(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp1))
            {
                tChart1.Series[0].Active = senderBox.Checked;
                // The cursor follows the series, but only while Show Cursors is checked.
                cursorTool1.Active = senderBox.Checked && checkShowCursors.Checked;
                UpdateChartHeaderText();
            }
            else
            {
                // A channel the monitor does not measure cannot be selected, so the click is
                // reverted.
                senderBox.Checked = false;
            }
        }
        /// <summary>
        /// Called when click on checkbox to display ADC Clock Temp 2
        /// </summary>
        /// <param name="sender">checkClock2. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnClickClockTemp2(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp2))
            {
                tChart1.Series[1].Active = senderBox.Checked;
                cursorTool2.Active = senderBox.Checked && checkShowCursors.Checked;
                UpdateChartHeaderText();
            }
            else
            {
                senderBox.Checked = false;
            }
        }
        /// <summary>
        /// Called when click on checkbox to display ADC Clock Temp 3
        /// </summary>
        /// <param name="sender">checkClock3. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnClickClockTemp3(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp3))
            {
                tChart1.Series[2].Active = senderBox.Checked;
                cursorTool3.Active = senderBox.Checked && checkShowCursors.Checked;
                UpdateChartHeaderText();
            }
            else
            {
                senderBox.Checked = false;
            }

        }
        /// <summary>
        /// Called when click on checkbox to display ADC Clock Temp 4
        /// </summary>
        /// <param name="sender">checkClock4. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnClickClockTemp4(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcClockTemp4))
            {
                tChart1.Series[3].Active = senderBox.Checked;
                cursorTool4.Active = senderBox.Checked && checkShowCursors.Checked;
                UpdateChartHeaderText();
            }
            else
            {
                senderBox.Checked = false;
            }

        }

        /// <summary>
        /// Called when check autoscale
        /// </summary>
        /// <param name="sender">check autoscale. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnClickAutoscale(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (senderBox.Checked == false)
            {
                double maximum = 0, minimum = 0;
                // Manual Case : disable autoscale. 
                if (!MibConvert.ConvertToDouble(textMinimum.Text, out minimum))
                {
                    // If either limit does not parse, the method returns before Automatic is
                    // changed, so the axis keeps its previous mode.
                    return;
                }
                if (!MibConvert.ConvertToDouble(textMaximum.Text, out maximum))
                {
                    return;
                }

                // Update chart axes
                tChart1.Axes.Left.Maximum = maximum;
                tChart1.Axes.Left.Minimum = minimum;
            }

            // Manual limits are applied before automatic scaling is turned off, so the axis
            // switches straight to the typed range.
            tChart1.Axes.Left.Automatic = senderBox.Checked;
        }

        /// <summary>
        /// Called when click on Limited Points
        /// </summary>
        /// <param name="sender">checkLimitedPoints. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (senderBox.Checked)
            {
                if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
                {
                    // A count that cannot be parsed, or is not positive, leaves limited mode off.
                    checkLimitedPoints.Checked = false;
                    return;
                }

                // In limited mode NewValue sets the bottom axis range itself, so automatic scaling
                // must be off.
                tChart1.Axes.Bottom.Automatic = false;
            }
            else
            {
                // Update chart
                mutex.WaitOne(); // Ensure mutual exclusion
                // Leaving limited mode reloads the full history from the monitor and lets the
                // bottom axis scale automatically again.
                AllMeasuresCleared(this, EventArgs.Empty);
                InitChartWithCurrentValues();
                tChart1.Axes.Bottom.Automatic = true;
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Called when change manual minimum value
        /// </summary>
        /// <param name="sender">textMinimum. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnChangeMinimum(object sender, EventArgs e)
        {
            double minimum = 0;
            if (!checkAutoScale.Checked)
            {
                // Manual scale ==> update Chart
                if (!MibConvert.ConvertToDouble(textMinimum.Text, out minimum))
                {
                    return;
                }

                tChart1.Axes.Left.Minimum = minimum;
            }
        }

        /// <summary>
        /// Called when change manual maximum value
        /// </summary>
        /// <param name="sender">textMaximum. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnChangeMaximum(object sender, System.EventArgs e)
        {
            double maximum = 0;
            if (!checkAutoScale.Checked)
            {
                // Manual scale ==> update Chart
                if (!MibConvert.ConvertToDouble(textMaximum.Text, out maximum))
                {
                    return;
                }

                tChart1.Axes.Left.Maximum = maximum;
            }
        }

        /// <summary>
        /// Called when show or hight cursors
        /// </summary>
        /// <param name="sender">checkShowCursors. If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnShowCursors(object sender, System.EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            // Update cursors
            if (tChart1.Series[0].Active)
            {
                // A cursor is turned on only when its series is shown.
                cursorTool1.Active = senderBox.Checked;
            }
            else
            {
                cursorTool1.Active = false;
            }

            if (tChart1.Series[1].Active)
            {
                cursorTool2.Active = senderBox.Checked;
            }
            else
            {
                cursorTool2.Active = false;
            }

            if (tChart1.Series[2].Active)
            {
                cursorTool3.Active = senderBox.Checked;
            }
            else
            {
                cursorTool3.Active = false;
            }

            if (tChart1.Series[3].Active)
            {
                cursorTool4.Active = senderBox.Checked;
            }
            else
            {
                cursorTool4.Active = false;
            }

            UpdateChartHeaderText();
        }

        /// <summary>
        /// Called when number of points is changed
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            var value = 0;
            if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out value) && value > 0)
            {
                // The new count applies on the next incoming value, which trims every updated
                // series down to it.
                this.NbPoints = value;
            }
        }

        /// <summary>
        /// Called when freeze
        /// </summary>
        /// <param name="sender">checkFreeze If null, function does nothing.</param>
        /// <param name="e">Not used</param>
        private void OnFreeze(object sender, EventArgs e)
        {
            var senderBox = sender as CheckBox;
            if (senderBox == null)
            {
                return;
            }

            if (!senderBox.Checked)
            {
                mutex.WaitOne(); // Ensure mutual exclusion
                // This refills the chart with everything the monitor stored, including the values
                // dropped while frozen.
                InitChartWithCurrentValues();
                mutex.ReleaseMutex();
            }
        }
        #endregion
    }
}
