/*
 * Plots one monitoring channel (AdcDro) against its x values in a TeeChart line series, fed live
 * by the monitoring object's Received event. OnLoad seeds the series from the stored history, then
 * each new sample is marshalled to the UI thread and appended, with the oldest points trimmed
 * while "Limited Points" is ticked. One Mutex guards every edit of the series shared by the live
 * handler, the clear handler and the checkbox handlers that rebuild it. An optional snapping
 * cursor keeps its last x,y in xVal/yVal, which feed a header line and a dot drawn after each
 * repaint. Subscriptions start in OnLoad and end in OnClosing, and IsClosed makes late samples
 * drop out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Logical3230BFamily
{
    public class ChartDROForm : AdvForm
    {
        /// <summary>
        /// Source of the Model, cast to Model3230B both for the monitoring object and for the
        /// Period that scales cursor x values in the header.
        /// </summary>
        private ICesium3230BMib mib;
        /// <summary>
        /// Holds the stored x/y history read by InitChartWithCurrentValues and the latest sample
        /// read per Received event; its events are attached in OnLoad and detached in OnClosing.
        /// </summary>
        private MonitoringInfos   monitor;
        private ICMClientBase     parent;
        /// <summary>
        /// Cap on points kept while Limited Points is ticked; starts at 3600 and is only replaced
        /// by a parsed value greater than zero.
        /// </summary>
        private int               NbPoints;
        /// <summary>
        /// True from construction until OnLoad and again from OnClosing on; while true,
        /// OnMonitoringReceived discards samples, including calls already queued by BeginInvoke.
        /// </summary>
        private bool              IsClosed;
        /// <summary>
        /// Built once so each cross-thread sample can be re-posted to the UI thread without
        /// creating a new delegate.
        /// </summary>
        private DelOnMonitoringReceived dOnMonitoringReceived;
      

        // array that hold all all latest values of the cursors (1 cursors max)
        private double[] xVal;

        // array that hold all all latest values of the cursors (1 cursors max)
        private double[] yVal;

        // array that hold the text of each line of the chart header 
        //(chart title plus one line for the visible cursor)
        private string[] headerText;

        // number of lines actually used in chart header
        //(chart title plus one line for the visible cursor)
        private int NbLinesToDisplay;

        /// <summary>
        /// Guards the series contents and NbPoints. The handlers run on the UI thread and a Mutex
        /// can be re-entered by its owning thread, so the nested WaitOne in OnAllMeasureCleared
        /// succeeds when that method is called from OnClickLimitedPoints.
        /// </summary>
        private Mutex mutex;

        private IContainer components;
        private ChartController chartController1;
        private TChart tChart1;
        private FastLine fastLine1;
        private CursorTool cursorTool1;
        private CheckBox checkFreeze;
        private CheckBox checkShowCursor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private TextBox textMaximum;
        private TextBox textMinimum;
        private CheckBox checkAutoScale;
        private CheckBox checkLimitedPoints;
        private TextBox textBoxNbOfpoints;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Sets up the chart, the header and the point limit; nothing is plotted and no monitoring
        /// event is attached until OnLoad.
        /// </summary>
        public ChartDROForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
        {
            InitializeComponent();
            xVal = new double[1];
            yVal = new double[1];

            // One slot only, because only cursorTool1 is tracked; index 0 matches series 0.
            for (int i = 0; i < 1; i++)
            {
                xVal[i]=0;
                yVal[i]=0;
            }
            IsClosed = true;
            this.mib = mib;
            this.parent = parent;
            mutex = new Mutex();
            // The Model must be a Model3230B: the as-cast yields null otherwise, and reading
            // Monitoring on the next line then throws.
            Model3230B model = mib.Model as Model3230B;
            monitor = model.Monitoring;
            dOnMonitoringReceived = new DelOnMonitoringReceived(OnMonitoringReceived);


            //*******************************************************
            //histo
            // **************************************************
            // tchart properties
            // **************************************************

            // auto scale the axis
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = "? [?]";
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible   = true;
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;
            //************************************************
            // fastline1
            fastLine1.DrawAllPoints = false;
            // Series 0 is fastLine1; this title becomes the first word of the cursor line in the
            // header.
            tChart1.Series[0].Title = "DRO";
            // Starts inactive so the header built below holds the title line only.
            cursorTool1.Active = false;
            //*********************************************
            // header text of chart
            headerText       = new string[2];
            headerText[0]    = "DRO";
            headerText[1]    = string.Empty;
            // Counts the title line; UpdateChartHeaderText resets it to 1 and adds one for an
            // active cursor.
            NbLinesToDisplay = 1;
            //display in header chart infos
            UpdateChartHeaderText();
            // Matches the text box's designer default, so the limit and the displayed value agree
            // before any edit.
            NbPoints = 3600;
            textBoxNbOfpoints.Text     = NbPoints.ToString(CultureInfo.InvariantCulture);

        }
        /// <summary>
        /// Order matters: the series is filled from the stored history under the mutex before live
        /// samples start being appended to it.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            DisplaySerialNumber(parent, mib);
            IsClosed = false;
            //***************************************************
            //add cursor event handler
            cursorTool1.Change              += OnCursorToolChange;
            //************************************************************
            // event when drawing the chart
            tChart1.AfterDraw  += ChartAfterDraw;
            // Zoom and undo-zoom share one handler because both change the bottom axis range and
            // may leave the cursor off screen.
            tChart1.Zoomed += OnZoomChanged; ;
            tChart1.UndoneZoom += OnZoomChanged; ;
            //************************************************************
            mutex.WaitOne();
            InitChartWithCurrentValues();
            mutex.ReleaseMutex();
            //*****************************************************
            // subscribe monitoring event
            monitor.Received                += OnMonitoringReceived;
            monitor.AllMeasureCleared       += OnAllMeasureCleared;
        }

        /// <summary>
        /// Re-centres the cursor when the new view excludes it, e.g. axis 100..200 with cursor at
        /// 50 moves it to 100 + (200 - 100) / 2 = 150.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e)
        {
            // if the current cursor is in a non-visible zone, we set it to the middle of the current view
            if(tChart1.Series[0].Active && cursorTool1.Active)
            {
                if ((cursorTool1.XValue < tChart1.Axes.Bottom.Minimum) ||
                    (cursorTool1.XValue > tChart1.Axes.Bottom.Maximum))
                {
                    cursorTool1.XValue = tChart1.Axes.Bottom.Minimum + ((tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum)/2);
                }
            }         
        }
        
        /// <summary>
        /// save newly acquired data in the buffers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMonitoringReceived(object sender, MonitoringEventArgs e)
        {

            // Received may be raised on another thread; BeginInvoke queues the same arguments onto
            // the UI thread without waiting, and returning here keeps the chart edits below on the
            // UI thread only.
            if (tChart1.InvokeRequired)
            {
                BeginInvoke(dOnMonitoringReceived, new object[] {sender, e});
                return;
            }
            // A frozen chart ignores samples; unticking Freeze rebuilds the series from the stored
            // history, so nothing received meanwhile is lost from the plot.
            if (IsClosed || IsDisposed || checkFreeze.Checked)
            {
                return;
            }
            mutex.WaitOne();
            // histo
            Series series = tChart1.Series[0];
            // Repainting is held off so adding a point and trimming old ones cause a single
            // repaint at the Invalidate below.
            tChart1.AutoRepaint = false;
            bool delete = false;
            
            if(checkLimitedPoints.Checked)
            {
                int oldCount = series.Count;
                // add item
                series.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.AdcDro));
                // delete items if needed
                if(oldCount >= NbPoints)
                {
                    series.Delete(0, oldCount - NbPoints + 1);
                    delete = true;
                }
            }
            else
            {
                series.Add(monitor.GetLastXValue(), monitor.GetLastYValue(eMonitorInfo.AdcDro));
            }
            
            if(checkLimitedPoints.Checked)
            {
                // With a limit, the bottom axis is pinned to the first and last kept x so the view
                // scrolls with the data; the series keeps x values in ascending order.
                tChart1.Axes.Bottom.Minimum = series.XValues.First;
                tChart1.Axes.Bottom.Maximum = series.XValues.Last;
            }
            // Trimming can push the axis minimum past the cursor; the cursor is then pulled onto
            // the new left edge.
            if(delete && checkShowCursor.Checked)
            {
                try
                {
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        cursorTool1.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                }
                catch (Exception ex)
                {
                    AddDebugLog(ex.Message, Environment.StackTrace);
                }
                
            }
            // AutoRepaint is restored before Invalidate so the queued repaint draws the new
            // points.
            tChart1.AutoRepaint = true;
            tChart1.Invalidate();
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Records where the cursor was moved and rewrites its header line; ignored while Show
        /// Cursors is unticked.
        /// </summary>
        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            CursorTool cursor = sender as CursorTool;
            if (cursor == null)
            {
                return;
            }
            if (!checkShowCursor.Checked)
            {
                return;
            }
            // in case we're freezing the chart
            if ((e.XValue < tChart1.Axes.Bottom.Minimum) ||
                (e.XValue > tChart1.Axes.Bottom.Maximum))
            {
                return;
            }

            
            try
            {
                int indexLine = 0;
                if (cursor == cursorTool1)
                {
                    xVal[0] = e.XValue;
                    yVal[0] = e.YValue;
                    indexLine = 1;
                }
                else
                {
                    return;
                }
                

                //display in header chart infos
                UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, indexLine);
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
            

        }

        // update the header for x,y values(only if cursor active)
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {           
            try
            {
                Series series = cursor.Series;
                if (series.Active && cursor.Active)
                {
                    Model3230B model = mib.Model as Model3230B;
                    // The x shown is scaled by the monitoring Period. Example: title "DRO", x 12,
                    // Period 0.5, y 3.456 gives "DRO: Y(6.00)= 3.46".
                    double     xTime = xValue * model.Monitoring.Period;

                    StringBuilder builder = new StringBuilder();
                    builder.Append(series.Title);
                    builder.Append(": Y(");
                    builder.Append(xTime.ToString("0.00", CultureInfo.InvariantCulture));
                    builder.Append(")= ");
                    builder.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));
                    // results are saved in the '+1' index beacuse at '0' is stored the chart title
                    // just to make the code easier to read
                    headerText[indexLine] = builder.ToString();
                }

                // extract only the line to display from the header text
                string[] text = new string[NbLinesToDisplay];
                int count = 0;
                for (int i = 0; i < headerText.Length; i++)
                {
                    if (!string.IsNullOrEmpty(headerText[i]))
                    {
                        if (count >= text.Length)
                        {
                            break;
                        }
                        text[count] = headerText[i];
                        count++;
                    }

                }
                // and update it
                tChart1.Header.Lines = text;
            }
            catch (Exception exep)
            {
                AddDebugLog(exep.Message, Environment.StackTrace);
            }
        }

        // update the whole chart header (text of all visible cursors)
        private void UpdateChartHeaderText()
        {
            NbLinesToDisplay = 1; 
            // update the visible cursors (only if they are active)
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    CursorTool cursor;
                    // Only series 0 has a cursor; reaching another series leaves the method before
                    // the header is reassigned.
                    if (i == 0)
                    {
                        cursor = cursorTool1;
                    }
                    else
                    {
                        return;
                    }


                    if (tChart1.Series[i].Active && cursor.Active)
                    {
                        Model3230B model = mib.Model as Model3230B;
                        // Uses the last stored cursor position, not a fresh reading, so the line
                        // reappears unchanged when the cursor is shown again.
                        double xTime     = xVal[i] * model.Monitoring.Period;

                        StringBuilder builder = new StringBuilder();
                        builder.Append(tChart1.Series[i].Title);
                        builder.Append(": Y(");
                        builder.Append(xTime.ToString("0.00", CultureInfo.InvariantCulture));
                        builder.Append(")= ");
                        builder.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));
                        // results are saved in the '+1' index beacuse at '0' is stored the chart title
                        // just to make the code easier to read
                        headerText[i+1] = builder.ToString();
                        NbLinesToDisplay++;

                        
                    }
                    else
                    {
                        // results are saved in the '+1' index beacuse at '0' is stored the chart title
                        // just to make the code easier to read
                        headerText[i+1] = string.Empty;                        
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
            

            // extract only the line to display from the header text
            string[] text = new string[NbLinesToDisplay];
            int count = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (!string.IsNullOrEmpty(headerText[i]))
                {
                    text[count] = headerText[i];
                    count++;
                }

            }
            // and update it
            tChart1.Header.Lines = text;

           
        }
        
        // draw the little circle on the line charts at the current cursors locations
        private void ChartAfterDraw(object sender, Graphics3D g)
        {
            if (!checkShowCursor.Checked)
            {
                return;
            }
            g.Brush.Visible = true;
            // draw a solid dot
            g.Brush.Solid = true;
            DrawCursorDot(g);
        }

        /// <summary>
        /// Converts each active series' stored cursor value to pixels and draws a dot there in the
        /// series colour.
        /// </summary>
        private void DrawCursorDot(Graphics3D g)
        {
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    int calcX,calcY;
                    Series series = tChart1.Series[i];
                    if (series.Active)
                    {
                        calcX = tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
                        calcY = series.GetVertAxis.CalcYPosValue(yVal[i]);


                        g.Brush.Color = series.Color;
                        // The 8-by-8 box starts 4 pixels up and left of the point, which centres
                        // the circle on it.
                        g.Ellipse(new Rectangle(calcX - 4, calcY - 4, 8, 8));

                      
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        
        }

        /// <summary>
        /// IsClosed is set before detaching so any sample already queued by BeginInvoke returns
        /// early instead of touching the chart.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // save flag
            IsClosed = true;
            // unsubscribe to events
            monitor.Received          -= OnMonitoringReceived;
            monitor.AllMeasureCleared -= OnAllMeasureCleared;
        }
        /// <summary>
        /// Replaces the series with the stored history, or with only its newest NbPoints when
        /// limited. Callers hold the mutex while it runs.
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            int i;
            // histo
            int beginIndex = 0;
            int count      = 0;
            // get all saved values
            List<double> yValues = monitor.GetYValues(eMonitorInfo.AdcDro);
            List<double> xValues = monitor.GetXValues();
            // and copy them in the chart
            // histo
            Series series    = tChart1.Series[0] as Series;
            series.Clear();

            if (!checkLimitedPoints.Checked || yValues.Count < NbPoints)
            {
                beginIndex = 0;
                count = yValues.Count;
            }
            else
            {
                // Keeps the last NbPoints entries. Example: 5000 stored and NbPoints 3600 gives
                // beginIndex 5000 - 1 - 3599 = 1400 and indices 1400..4999.
                beginIndex     = yValues.Count - 1 - (NbPoints - 1);
                count          = NbPoints;
            }
            int endIndex = count + beginIndex;
            // Clamps the end to the list size; with the bounds chosen above it already equals
            // yValues.Count.
            if (endIndex > yValues.Count)
            {
                endIndex = yValues.Count;
            }
            for (i = beginIndex; i < endIndex; i++)
            {
                double yValue = yValues[i];
                // Pairs entries by index, so the x list must be at least as long as the y list.
                double xValue = xValues[i];
                series.Add(xValue, yValue);
            }
           
        }
        /// <summary>
        /// Raised by the monitor when its measures are cleared, and also called directly to empty
        /// the series before a rebuild.
        /// </summary>
        private void OnAllMeasureCleared(object sender, MonitoringEventArgs e)
        {
            mutex.WaitOne();
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                tChart1.Series[i].Clear();
            }
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Click is raised after the box toggles, so Checked is already the new state. When
        /// unticked, both text boxes must parse; if either fails, the method returns and the axis
        /// stays automatic.
        /// </summary>
        private void OnClickAutoScale(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }
            double max = 0, min = 0;
            try
            {
                if (!check.Checked)
                {
                    if (!MibConvert.ConvertToDouble(textMinimum.Text, out min))
                    {
                        return;
                    }

                    if (!MibConvert.ConvertToDouble(textMaximum.Text, out max))
                    {
                        return;
                    }

                    tChart1.Axes.Left.Maximum = max;
                    tChart1.Axes.Left.Minimum = min;
                }
                tChart1.Axes.Left.Automatic = check.Checked;

            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        // update the charts with a limited or unlimited amount of points
        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }

            try
            {
                if (check.Checked)
                {
                    // A point count that does not parse, or is not positive, unticks the box again
                    // and leaves the chart unchanged.
                    if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
                    {
                        // Setting Checked from code does not raise Click, so this does not
                        // re-enter the handler.
                        checkLimitedPoints.Checked = false; return;
                    }
                    mutex.WaitOne();
                    // Re-enters the mutex this thread already holds; see the note on the mutex
                    // field.
                    OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));
                    InitChartWithCurrentValues();
                    // refresh chart x axis 
                    tChart1.Axes.Bottom.Automatic = true;
                    //*****************************************************
                    mutex.ReleaseMutex();

                }
                else
                {
                    mutex.WaitOne();
                    OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));
                    InitChartWithCurrentValues();
                    // refresh chart x axis 
                    tChart1.Axes.Bottom.Automatic = true;
                    //*****************************************************
                    mutex.ReleaseMutex();
                }



            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
           
           
        }

        // move the vertical axis with a constant range
        private void OnChangeMinimum(object sender, EventArgs e)
        {
            // when in autoscale mode, we don't do anything

            double newMin = 0;
            if (!checkAutoScale.Checked)
            {
                if (!MibConvert.ConvertToDouble(textMinimum.Text, out newMin))
                {
                    return;
                }
                tChart1.Axes.Left.Minimum = newMin;
            }
        }

        /// <summary>
        /// Same rule as OnChangeMinimum, for the top of the left axis.
        /// </summary>
        private void OnChangeMaximum(object sender, EventArgs e)
        {
            // when in autoscale mode, we don't do anything

            double newMax = 0;
            if (!checkAutoScale.Checked)
            {
                if (!MibConvert.ConvertToDouble(textMaximum.Text, out newMax))
                {
                    return;
                }
                tChart1.Axes.Left.Maximum = newMax; 
            }
        }

        /// <summary>
        /// Turns the cursor on or off to match the box, re-centring it when it is out of view, then
        /// rebuilds the header so the cursor line appears or disappears.
        /// </summary>
        private void OnShowCursors(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }

            try
            {
                // update cursor states
                if (tChart1.Series[0].Active)
                {
                    // The cursor is only enabled while series 0 is active; otherwise it is forced
                    // off whatever the box says.
                    cursorTool1.Active = check.Checked;
                    // if the current cursor is in a non-visible zone, we set it to the middle of the current view
                    if ((cursorTool1.XValue < tChart1.Axes.Bottom.Minimum) ||
                        (cursorTool1.XValue > tChart1.Axes.Bottom.Maximum))
                    {
                        cursorTool1.XValue = tChart1.Axes.Bottom.Minimum + ((tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2);
                    }
                }
                else
                {
                    cursorTool1.Active = false;
                }

                //display in header chart infos
                UpdateChartHeaderText();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            
        }

        // update number of points stored on the chart
        private void OnChangeNbPoints(object sender, EventArgs e)
        {

            // NbPoints is changed under the mutex so a point being added does not see the limit
            // change halfway through. A value that does not parse, or is not positive, keeps the
            // previous limit.
            mutex.WaitOne();
            int newNb = 0;
            if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out newNb) && newNb > 0)
            {
                // The series is not rebuilt here; the new limit is applied when the next sample is
                // trimmed, or all at once when Limited Points is clicked.
                NbPoints = newNb;
            }
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Freezing needs no work, since OnMonitoringReceived checks the box; unfreezing refills
        /// the series from the stored history.
        /// </summary>
        private void OnFreeze(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }
            // if we don't freeze, we refresh the values with all the last received data
            // (else it will be automatically done when checkLimitedPoints checkbox is checked)
            if (!check.Checked)
            {
                mutex.WaitOne();
                InitChartWithCurrentValues();
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Releases the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and attaches the chart, series and cursor to one another.
        /// It also wires the checkbox Click, text box TextChanged, Load and FormClosing handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            chartController1 = new ChartController();
            tChart1 = new TChart();
            fastLine1 = new FastLine();
            cursorTool1 = new CursorTool();
            checkFreeze = new CheckBox();
            checkShowCursor = new CheckBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            textMaximum = new TextBox();
            textMinimum = new TextBox();
            checkAutoScale = new CheckBox();
            checkLimitedPoints = new CheckBox();
            textBoxNbOfpoints = new TextBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // chartController1
            // 
            chartController1.ButtonSize = ControllerButtonSize.x16;
            chartController1.Chart = tChart1;
            chartController1.LabelValues = true;
            chartController1.Location = new Point(0, 0);
            chartController1.Name = "chartController1";
            chartController1.Size = new Size(784, 25);
            chartController1.TabIndex = 1;
            chartController1.Text = "chartController1";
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
            tChart1.Axes.Right.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Right.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Right.Visible = false;
            tChart1.Axes.Top.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Top.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Top.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Axes.Top.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Axes.Top.Visible = false;
            tChart1.BackColor = Color.FromArgb(156, 186, 206);
            tChart1.Footer.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Footer.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Header.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Header.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Legend.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Legend.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Legend.LegendStyle = LegendStyles.LastValues;
            tChart1.Legend.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Legend.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Location = new Point(112, 30);
            tChart1.Name = "tChart1";
            tChart1.Panel.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.Panel.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.Panel.Brush.Color = Color.FromArgb(156, 186, 206);
            tChart1.Series.Add(fastLine1);
            tChart1.Size = new Size(660, 460);
            tChart1.SubFooter.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.SubFooter.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.SubHeader.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            tChart1.SubHeader.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            tChart1.TabIndex = 29;
            tChart1.Tools.Add(cursorTool1);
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
            fastLine1.Title = "fastLineDRO";
            fastLine1.TreatNulls = TreatNullsStyle.Ignore;
            fastLine1.XValues.DataMember = "X";
            fastLine1.XValues.Order = ValueListOrder.Ascending;
            fastLine1.YValues.DataMember = "Y";
            // 
            // cursorTool1
            // 
            cursorTool1.Series = fastLine1;
            cursorTool1.Snap = true;
            cursorTool1.SnapStyle = SnapStyle.Vertical;
            // 
            // checkFreeze
            // 
            checkFreeze.AutoSize = true;
            checkFreeze.Location = new Point(11, 284);
            checkFreeze.Name = "checkFreeze";
            checkFreeze.Size = new Size(58, 17);
            checkFreeze.TabIndex = 39;
            checkFreeze.Text = "Freeze";
            checkFreeze.UseVisualStyleBackColor = true;
            checkFreeze.Click += OnFreeze;
            // 
            // checkShowCursor
            // 
            checkShowCursor.AutoSize = true;
            checkShowCursor.Location = new Point(11, 307);
            checkShowCursor.Name = "checkShowCursor";
            checkShowCursor.Size = new Size(91, 17);
            checkShowCursor.TabIndex = 38;
            checkShowCursor.Text = "Show Cursors";
            checkShowCursor.UseVisualStyleBackColor = true;
            checkShowCursor.Click += OnShowCursors;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(8, 229);
            label3.Name = "label3";
            label3.Size = new Size(51, 13);
            label3.TabIndex = 37;
            label3.Text = "Maximum";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(8, 191);
            label2.Name = "label2";
            label2.Size = new Size(48, 13);
            label2.TabIndex = 36;
            label2.Text = "Minimum";
            // 
            // textMaximum
            // 
            textMaximum.Location = new Point(11, 245);
            textMaximum.Name = "textMaximum";
            textMaximum.Size = new Size(91, 20);
            textMaximum.TabIndex = 35;
            textMaximum.Text = "110";
            textMaximum.TextChanged += OnChangeMaximum;
            // 
            // textMinimum
            // 
            textMinimum.Location = new Point(11, 207);
            textMinimum.Name = "textMinimum";
            textMinimum.Size = new Size(90, 20);
            textMinimum.TabIndex = 34;
            textMinimum.Text = "0";
            textMinimum.TextChanged += OnChangeMinimum;
            // 
            // checkAutoScale
            // 
            checkAutoScale.AutoSize = true;
            checkAutoScale.Checked = true;
            checkAutoScale.CheckState = CheckState.Checked;
            checkAutoScale.Location = new Point(12, 170);
            checkAutoScale.Name = "checkAutoScale";
            checkAutoScale.Size = new Size(78, 17);
            checkAutoScale.TabIndex = 33;
            checkAutoScale.Text = "Auto Scale";
            checkAutoScale.UseVisualStyleBackColor = true;
            checkAutoScale.Click += OnClickAutoScale;
            // 
            // checkLimitedPoints
            // 
            checkLimitedPoints.AutoSize = true;
            checkLimitedPoints.Checked = true;
            checkLimitedPoints.CheckState = CheckState.Checked;
            checkLimitedPoints.Location = new Point(11, 347);
            checkLimitedPoints.Name = "checkLimitedPoints";
            checkLimitedPoints.Size = new Size(91, 17);
            checkLimitedPoints.TabIndex = 32;
            checkLimitedPoints.Text = "Limited Points";
            checkLimitedPoints.UseVisualStyleBackColor = true;
            checkLimitedPoints.Click += OnClickLimitedPoints;
            // 
            // textBoxNbOfpoints
            // 
            textBoxNbOfpoints.Location = new Point(11, 383);
            textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            textBoxNbOfpoints.Size = new Size(64, 20);
            textBoxNbOfpoints.TabIndex = 31;
            textBoxNbOfpoints.Text = "3600";
            textBoxNbOfpoints.TextChanged += OnChangeNbPoints;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(11, 367);
            label1.Name = "label1";
            label1.Size = new Size(65, 13);
            label1.TabIndex = 30;
            label1.Text = "Nb of Points";
            // 
            // ChartDROForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 502);
            Controls.Add(checkFreeze);
            Controls.Add(checkShowCursor);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textMaximum);
            Controls.Add(textMinimum);
            Controls.Add(checkAutoScale);
            Controls.Add(checkLimitedPoints);
            Controls.Add(textBoxNbOfpoints);
            Controls.Add(label1);
            Controls.Add(tChart1);
            Controls.Add(chartController1);
            Name = "ChartDROForm";
            Text = "DRO";
            Load += OnLoad;
            FormClosing += OnClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Matches the Received handler signature so BeginInvoke can re-post OnMonitoringReceived
        /// with its original arguments.
        /// </summary>
        private delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);
    }
}
