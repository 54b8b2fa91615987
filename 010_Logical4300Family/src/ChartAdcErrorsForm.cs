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
    public partial class ChartAdcErrorsForm : AdvForm
    {
        #region Att
        private IHoldover4300Mib mib;
        private IMonitoringInfos monitor;       // Source of our data
        private ICMClientBase parent;
        private int NbPoints;
        private bool IsClosed;

        // Delegate needed for the  pseudo-asynchronous call
        private delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);
        // Handler of monitor 
        DelOnMonitoringReceived dOnMonitoringReceived;

        // xVal, yVal are needed to cache the current values of our two linetools
        double[] xVal;
        double[] yVal;

        // The chart's header order definition must match the order of the TCharts PointBars, see @InitBarChart
        string[] headerText;

        // The actual number of lines to display in chart Title
        int NbLinesToDisplay;
        #endregion Att

        #region Constructor
        public ChartAdcErrorsForm(ICMClientBase parent, IHoldover4300Mib mib, IDebugLog debugLog)
        {
            // Must be first instruction to create system.
            InitializeComponent();

            // Security,constructors directives
            xVal = new double[2];
            yVal = new double[2];
            int i;
            for (i = 0; i < 2; i++)
            {
                xVal[i] = 0;
                yVal[i] = 0;
            }
            // Stays true until OnLoad so events arriving before the form is shown are ignored.
            IsClosed = true;

            this.mib = mib;
            this.parent = parent;

            Model4300 model = this.mib.Model as Model4300;
            this.monitor = model.Monitoring;

            dOnMonitoringReceived = new DelOnMonitoringReceived(this.OnMonitoringReceived); 
            // Configure our UI
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = ("Nb Errors");
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;
            tChart1.Axes.Bottom.Title.Caption = ("Time [s]");
            tChart1.Axes.Bottom.Automatic = true;
            fastLine1.DrawAllPoints = false;
            fastLine2.DrawAllPoints = false;

            tChart1.Series[0].Title = "ADC Errors";
            tChart1.Series[1].Title = "FPGA Errors";

            // Set the cursor tool off by default
            cursorTool1.Active = false;
            cursorTool2.Active = false;

            // Initialize the header
            headerText = new string[3];
            headerText[0] = "Errors";
            headerText[1] = string.Empty;
            headerText[2] = string.Empty;
            NbLinesToDisplay = 1;
            this.UpdateChartHeaderText();

            // 3600 points; this must match the designer's default text in textBoxNbOfpoints.
            NbPoints = 3600;        // 1h
            textBoxNbOfpoints.Text = this.NbPoints.ToString(CultureInfo.InvariantCulture);
          
        }
        #endregion Constructor

        #region Event Handler
        private void OnLoad(object sender, EventArgs e)
        {
            // display the serial number in the window title. 
            DisplaySerialNumber(parent, mib);

            IsClosed = false;
            cursorTool1.Change += new CursorChangeEventHandler(this.OnCursorToolChange);
            cursorTool2.Change += new CursorChangeEventHandler(this.OnCursorToolChange);
            tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.ChartAfterDraw);
            this.InitChartWithCurrentValues();

            // subscribe to the Monitoring events
            MonitoringInfos.Received += new MonitoringReceivedEventHandler(this.OnMonitoringReceived);
            MonitoringInfos.AllMeasureCleared += new MonitoringAllMeasuresClearedEventHandler(this.OnAllMeasureCleared);
            MonitoringInfos.FileLoaded += new MonitoringFileLoadedEventHandler(this.OnMonitoringFileLoaded);
        }

        /// <summary>
        /// OnMonitoringReceived : on a data(s) received
        /// </summary>
        private void OnMonitoringReceived(Object sender, MonitoringEventArgs e)
        {
            // if we are not in the main thread
            if (tChart1.InvokeRequired)
            {
                // The monitor raises Received off the UI thread. This re-posts the call to the UI
                // thread without waiting, so the polling thread is never blocked by chart work.
                BeginInvoke(dOnMonitoringReceived, new object[] { sender, e });
                return;
            }

            // IsClosed is set on FormClosing, and invoked calls queued before that can still
            // arrive. While frozen, new samples are dropped; the chart is rebuilt from the monitor
            // when unfrozen.
            if (IsClosed || this.IsDisposed || checkFreeze.Checked)
                return;

            // Dont write/read bararrays from different thread simulteneously. This handler and the code which clear our arrays
            // are running in the UI and Polling thread. We lock our objects
            lock (this)
            {
                Series adcErrorSeries = tChart1.Series[0];
                Series fpgaErrorSeries = tChart1.Series[1];

                // Turns off repainting while points are deleted and added, so the chart is drawn
                // once per sample by the Invalidate below.
                tChart1.AutoRepaint = false;

                // If we will need to repaint.
                bool repaint = false;
                // Old points are removed before the new one is added, so MinXValue below already
                // reflects the trimmed series.
                if (checkLimitedPoints.Checked)
                {
                    if (adcErrorSeries.Count >= NbPoints)
                    {
                        // Trims so that after the Add below the series holds exactly NbPoints
                        // points. Example: NbPoints = 3600 and Count = 3600 deletes 1 point,
                        // leaving 3599, and the Add brings it back to 3600.
                        adcErrorSeries.Delete(0, adcErrorSeries.Count - (NbPoints - 1));
                        repaint = true;
                    }

                    if (fpgaErrorSeries.Count >= NbPoints)
                    {
                        fpgaErrorSeries.Delete(0, fpgaErrorSeries.Count - (NbPoints - 1));
                        repaint = true;
                    }
                }

                // Get all adc errors values
                double valueAdcErrors = monitor.GetLastYValue(eMonitorInfo.AdcErrors);
                double valueFpgaErrors = monitor.GetLastYValue(eMonitorInfo.FPGAErrors);

                // Update the adc Errors series
                adcErrorSeries.Add(monitor.GetLastXValue(), valueAdcErrors);
                fpgaErrorSeries.Add(monitor.GetLastXValue(), valueFpgaErrors);

                // To avoid getting out of range cursors, update their stored coordinate.
                if (repaint)
                {
                    // After a trim the cursor's stored X can fall to the left of the first
                    // remaining point. Pulling it back to the axis minimum keeps it on the data.
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
                        cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;

                    if (cursorTool2.XValue < tChart1.Axes.Bottom.MinXValue)
                        cursorTool2.XValue = tChart1.Axes.Bottom.MinXValue;
                }

                // Setting of bottom axis for autoscaling
                if (checkLimitedPoints.Checked)
                {
                    // The bottom axis is pinned to the ADC series range only, so the FPGA series
                    // shares the window only while both series receive samples together.
                    tChart1.Axes.Bottom.Minimum = adcErrorSeries.XValues.First;
                    tChart1.Axes.Bottom.Maximum = adcErrorSeries.XValues.Last;
                }

                tChart1.AutoRepaint = true;
                tChart1.Invalidate();
            }

        }

        /// <summary>
        /// OnCursorToolChange : cursors move event. Update chart header with y value at current x.
        /// Context <see cref="https://www.steema.com/support/KB-1500s/DOCs/1605_OnCursorChange_event_does_not_work"/>
        /// </summary>
        void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            // Cache the values of each cursor line move.
            CursorTool tool = sender as CursorTool;
            if (tool == null)
            {
                return;
            }

            int i = 0;
            if (tool == cursorTool1)
            {
                xVal[0] = e.XValue;
                yVal[0] = e.YValue;
                i = 1;      // cursor1 goes in header line 1
            }
            else if (tool == cursorTool2)
            {
                xVal[1] = e.XValue;
                yVal[1] = e.YValue;
                i = 2;      // cursor2 goes in header line 2
            }
            else
            {
                return;
            }

            this.UpdateChartHeaderTextForCursor(tool, e.XValue, e.YValue, i);
        }

        /// <summary>
        /// Update the text in the chart header for the given cursor tool. 
        /// </summary>
        /// <param name="indexLine">index of line in the header</param>
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {
            try
            {
                // Display only if the tool and the serie are active
                Series serie = cursor.Series;
                if (serie.Active && cursor.Active)
                {
                    Model4300 model = this.mib.Model as Model4300;
                    // Convert it in seconds
                    double timeInSeconds = xValue * model.Monitoring.Period;

                    StringBuilder sb = new StringBuilder();
                    sb.Append(serie.Title);
                    sb.Append(": Y(");
                    sb.Append(timeInSeconds.ToString("0.00", CultureInfo.InvariantCulture));
                    sb.Append(")= ");
                    sb.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));

                    headerText[indexLine] = sb.ToString();
                }

                // NbLinesToDisplay is computed in UpdateChartHeaderText. If the lines changed
                // since then, more non-empty lines can exist than slots, and extra lines are
                // dropped by the check below instead of overflowing.
                string[] tmpHeadertext = new string[NbLinesToDisplay];
                int j = 0;
                for (int i = 0; i < headerText.Length; i++)
                {
                    if (!string.IsNullOrEmpty(headerText[i]))
                    {
                        /// First check :  to avoid crash due to executions order
                        if (j >= tmpHeadertext.Length)
                            break;
                        tmpHeadertext[j] = headerText[i];
                        j++;
                    }
                }
                tChart1.Header.Lines = tmpHeadertext;

            }
            catch (Exception exc)
            {
                this.AddDebugLog(exc.Message, Environment.StackTrace);
            }
            
        }

        /// <summary>
        /// Used when no cursor is displayed.
        /// </summary>
        private void UpdateChartHeaderText()
        {
            // Line 0 of headerText ("Errors") is always shown; each active cursor adds one line.
            NbLinesToDisplay = 1; // Chart title already there
            try
            {
                for (int i = 0; i < this.tChart1.Series.Count; i++)
                {
                    CursorTool currentCursor;
                    switch (i)
                    {
                        case 0: currentCursor = cursorTool1; break;
                        case 1: currentCursor = cursorTool2; break;
                        // Only two series have cursors; headerText has room for lines 1 and 2
                        // only, so any further series stops the loop.
                        default: return;
                    }

                    // Display only if the tool and the serie are active
                    if (tChart1.Series[i].Active && currentCursor.Active)
                    {
                        Model4300 model = this.mib.Model as Model4300;
                        // Convert it in seconds
                        double timeInSeconds = xVal[i] * model.Monitoring.Period;

                        StringBuilder sb = new StringBuilder();
                        sb.Append(tChart1.Series[i].Title);
                        sb.Append(": Y(");
                        sb.Append(timeInSeconds.ToString("0.00", CultureInfo.InvariantCulture));
                        sb.Append(")= ");
                        sb.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));
                        
                        // Cursor i is written at header line i + 1 because line 0 holds the title.
                        this.headerText[i + 1] = sb.ToString();
                        NbLinesToDisplay++;
                    }
                    else
                        this.headerText[i + 1] = string.Empty;
                }
            }
            catch (Exception exc)
            {
                this.AddDebugLog(exc.Message, Environment.StackTrace);
            }

            // Copy the valid lines only
            string[] tmpHeadertext = new string[NbLinesToDisplay];
            int j = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (!string.IsNullOrEmpty(headerText[i]))
                {
                    tmpHeadertext[j] = headerText[i];
                    j++;
                }
            }
            this.tChart1.Header.Lines = tmpHeadertext;
        }

        /// <summary>
        /// Paint the cursors on the tchart.
        /// </summary>
        void ChartAfterDraw(Object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            if (!checkShowCursor.Checked)
                return;

            g.Brush.Visible = true;
            g.Brush.Solid = true;
            DrawCursorDot(g);
        }

        /// <summary>
        /// Draw a dot at the current cursor location
        /// </summary>
        private void DrawCursorDot(Steema.TeeChart.Drawing.Graphics3D g)
        {
            try
            {
                for (int i = 0; i < this.tChart1.Series.Count; i++)
                {
                    Series serie = this.tChart1.Series[i];
                    if (!serie.Active) continue;

                    // xVal/yVal slot i matches series i, and cursor1 goes with series 0, cursor2
                    // with series 1; adding a series without growing these arrays throws, and the
                    // exception is logged.
                    int x = this.tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
                    int y = serie.GetVertAxis.CalcYPosValue(yVal[i]);

                    g.Brush.Color = serie.Color;
                    g.Ellipse(new Rectangle(x - 4, y - 4, 8, 8));
                }
            }
            catch (Exception exc)
            {
                this.AddDebugLog(exc.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// OnClosing
        /// </summary>
        private void OnClosing(Object sender, FormClosingEventArgs e)
        {
            // Set before unsubscribing so that calls already posted by BeginInvoke return without
            // drawing.
            IsClosed = true;
            // Dont dispose yet..we should display the chart history again when reopening
            MonitoringInfos.Received -= new MonitoringReceivedEventHandler(this.OnMonitoringReceived);
            MonitoringInfos.AllMeasureCleared -= new MonitoringAllMeasuresClearedEventHandler(this.OnAllMeasureCleared);
            MonitoringInfos.FileLoaded -= new MonitoringFileLoadedEventHandler(this.OnMonitoringFileLoaded);
        }

        /// <summary>
        /// Empty and reinit the charts with our current known values.
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            // Rebuilds both series from the monitor's full history. Each series is trimmed on its
            // own to the last NbPoints samples when limiting is on.
            int StartIndex = 0;
            int nbPointsInChart = 0;

            // recup list des valeurs x and y...shield it
            // GetYValues : recopie la liste dont on pourrait se servir
            List<double> yValuesAdcError = monitor.GetYValues(eMonitorInfo.AdcErrors);
            List<double> xValues = monitor.GetXValues();

            // init nos charts
            Series adcErrorSerie = tChart1.Series[0];
            adcErrorSerie.Clear();
            if (!checkLimitedPoints.Checked || yValuesAdcError.Count < this.NbPoints)
            {
                StartIndex = 0;
                nbPointsInChart = yValuesAdcError.Count;
            }
            else
            {
                // Keeps the last NbPoints samples. Example: 5000 samples and NbPoints = 3600 give
                // StartIndex = 5000 - 1 - 3599 = 1400, so indices 1400..4999 (3600 points) are
                // shown.
                StartIndex = yValuesAdcError.Count - 1 - (NbPoints - 1);
                nbPointsInChart = NbPoints;
            }

            // Avoid to display more points than we have
            int end = (nbPointsInChart + StartIndex);
            if (end > yValuesAdcError.Count)
                end = yValuesAdcError.Count;

            for (int i = StartIndex; i < end; i++)
            {
                double val = yValuesAdcError[i];
                // xValues is indexed with the y list's indices, so both lists from the monitor
                // must have the same length, or this throws.
                double x = xValues[i];

                adcErrorSerie.Add(x, val);
            }

            List<double> yValuesFpgaError = monitor.GetYValues(eMonitorInfo.FPGAErrors); 
            // The x list is read again because the monitor can gain samples between the two reads,
            // and the FPGA list must be paired with x values taken after it.
            xValues = monitor.GetXValues();

            // init nos charts
            Series fpgaErrorSerie = tChart1.Series[1];
            fpgaErrorSerie.Clear();
            if (!checkLimitedPoints.Checked || yValuesFpgaError.Count < this.NbPoints)
            {
                StartIndex = 0;
                nbPointsInChart = yValuesFpgaError.Count;
            }
            else
            {
                StartIndex = yValuesFpgaError.Count - 1 - (NbPoints - 1);
                nbPointsInChart = NbPoints;
            }

            // Avoid to display more points than we have
            end = (nbPointsInChart + StartIndex);
            if (end > yValuesFpgaError.Count)
                end = yValuesFpgaError.Count;

            for (int i = StartIndex; i < end; i++)
            {
                double val = yValuesFpgaError[i];
                double x = xValues[i];

                fpgaErrorSerie.Add(x, val);
            }
        }

        /// <summary>
        /// Monitoring all measure cleared : reset our chart.
        /// Needed for partial history feature : to avoid displaying the beginning of the exported file.
        /// </summary>
        private void OnAllMeasureCleared(Object sender, MonitoringEventArgs e)
        {
            for (int i = 0; i < this.tChart1.Series.Count; i++)
            {
                this.tChart1.Series[i].Clear();
            }
        }

        /// <summary>
        /// Monitoring File loading : init with current values
        /// </summary>
        private void OnMonitoringFileLoaded(Object sender, EventArgs e)
        {
            InitChartWithCurrentValues();
        }

        /// <summary>
        /// On checked Scale. Check it to allow auto scale, otherwise you can set scale manually.
        /// </summary>
        private void OnClickAutoScale(object sender, EventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s == null) return;

            double maxValue;
            double minValue;
            if (!s.Checked)
            {
                // Quit if invalid min or max text
                // Convert the string of min/max to value            
                if (!MibConvert.ConvertToDouble(textMinimum.Text, out minValue))
                    return;
                if (!MibConvert.ConvertToDouble(textMaximum.Text, out maxValue))
                    return;

                // Manually set first !
                tChart1.Axes.Left.Maximum = maxValue;
                tChart1.Axes.Left.Minimum = minValue;
            }

            // then set autoscale
            tChart1.Axes.Left.Automatic = s.Checked;
        }

        /// <summary>
        /// Enable/disable the "number of points limitation".
        /// </summary>
        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            CheckBox s = sender as CheckBox;
            if (s == null) return;

            // Enable or Disable number of points text box
            if (s.Checked)     // ON
            {
                // Get the Nb of Points to display
                if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
                {
                    checkLimitedPoints.Checked = false;
                    return;
                }
                // Same lock as the receive handler, so a clear and rebuild does not interleave
                // with adding a sample.
                lock (this)
                {
                    // Rebuilding the chart is the same for both states; only the trimming inside
                    // InitChartWithCurrentValues depends on the checkbox.
                    this.OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));
                    this.InitChartWithCurrentValues();
                    tChart1.Axes.Bottom.Automatic = true;
                }
            }
            else             // OFF
            {
                lock (this)
                {
                    this.OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));
                    this.InitChartWithCurrentValues();
                    tChart1.Axes.Bottom.Automatic = true;
                }
            }
        }

        /// <summary>
        /// Update left axis minimum
        /// </summary>
        private void OnChangeMinimum(object sender, EventArgs e)
        {
            double min;
            if (!this.checkAutoScale.Checked)
            {

                if (!MibConvert.ConvertToDouble(textMinimum.Text, out min))
                    return;

                tChart1.Axes.Left.Minimum = min;
            }
        }

        /// <summary>
        /// Update left axis maximum
        /// </summary>
        private void OnChangeMaximum(object sender, EventArgs e)
        {
            double max;
            if (!this.checkAutoScale.Checked)
            {

                if (!MibConvert.ConvertToDouble(textMaximum.Text, out max))
                    return;

                tChart1.Axes.Left.Maximum = max;
            }
        }

        /// <summary>
        /// Enable/disable cursors
        /// </summary>
        private void OnShowCursors(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            // Enable/Disable Cursor tool for this serie only here
            if (this.tChart1.Series[0].Active)
            {
                cursorTool1.Active = chk.Checked;

                // To avoid getting out of range cursors, update their stored coordinate.         
                if (cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
                    cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;

            }
            else
                cursorTool1.Active = false;

            if (this.tChart1.Series[1].Active)
            {
                cursorTool2.Active = chk.Checked;

                // To avoid getting out of range cursors, update their stored coordinate.         
                if (cursorTool2.XValue < tChart1.Axes.Bottom.MinXValue)
                    cursorTool2.XValue = tChart1.Axes.Bottom.MinXValue;

            }
            else
                cursorTool2.Active = false;

            this.UpdateChartHeaderText();
        }

        /// <summary>
        /// Update the number of points
        /// </summary>
        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            int nb;
            // An invalid or non-positive entry leaves the previous NbPoints in place; the new count
            // is applied to existing points only when limiting is toggled or the chart is rebuilt.
            if (MibConvert.ConvertToInt(this.textBoxNbOfpoints.Text, out nb) && nb > 0)
            {
                    this.NbPoints = nb;
            }
        }

        /// <summary>
        /// UI Pause/Resume button
        /// </summary>
        private void OnFreeze(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            // Reinit chart only on "unfreze"
            if (!chk.Checked)
            {
                // Samples received while frozen were dropped, so unfreezing reloads the whole
                // history from the monitor.
                this.InitChartWithCurrentValues();
            }
        }

        /// <summary>
        /// UI Adc Error check box
        /// </summary>
        private void OnADCErrors(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            //store cursor location
            if (chk.Checked && this.checkShowCursor.Checked)
            {
                xVal[0] = this.cursorTool1.XValue;
                yVal[0] = this.cursorTool1.YValue;
            }

            this.tChart1.Series[0].Active = chk.Checked;
            // Enable/Disable Cursor tool for this serie only here
            cursorTool1.Active = chk.Checked && this.checkShowCursor.Checked;
            this.UpdateChartHeaderText();
        }

        /// <summary>
        /// UI Fpga Error check box
        /// </summary>
        private void OnFPGAErrors(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            //store cursor location
            if (chk.Checked && this.checkShowCursor.Checked)
            {
                xVal[1] = this.cursorTool2.XValue;
                yVal[1] = this.cursorTool2.YValue;
            }

            this.tChart1.Series[1].Active = chk.Checked;
            // Enable/Disable Cursor tool for this serie only here
            cursorTool2.Active = chk.Checked && this.checkShowCursor.Checked;
            this.UpdateChartHeaderText();
        }
        #endregion Event Handler
    }
}
