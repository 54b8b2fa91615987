/*
 * Shows a live chart of 16 monitoring channels from the model behind mib, one FastLine series per
 * channel, with optional snapping cursors whose readings are written into the chart header. The
 * constructor configures the axes, titles and cursors and sets the header to its title line.
 * OnLoad fills every series from the monitor's stored history and then subscribes to Received and
 * AllMeasureCleared; OnClosing unsubscribes again. Each received sample is moved to the UI thread
 * and appended to all 16 series unless the form is frozen or closed, and the oldest points are
 * trimmed while Limited Points is on. Sample appends, clears, history reloads and limit changes
 * run under one shared Mutex, while the xVal/yVal arrays and headerText keep the last cursor
 * readings that the header builders and the AfterDraw dots reuse.
 */
#region Using directives


using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

#endregion

namespace Logical3230BFamily
{
    /// <summary>
    /// Description résumée de ChartZkForm.
    /// </summary>
    public partial class ChartZkForm : AdvForm
    {
        /// <summary>
        /// Source of the model. It is cast to Model3230B for its Monitoring object and its Period,
        /// and it is passed to DisplaySerialNumber when the form loads.
        /// </summary>
        private ICesium3230BMib mib;
        /// <summary>
        /// The model's monitoring store. It provides the full history (GetXValues, GetYValues) and
        /// the latest sample (GetLastXValue, GetLastYValue), and it raises the two events this form
        /// listens to between OnLoad and OnClosing.
        /// </summary>
        private MonitoringInfos monitor = null;
        private ICMClientBase parent = null;
        /// <summary>
        /// Maximum number of points kept per series while Limited Points is checked. The
        /// constructor sets it to 3600; afterwards it only takes positive values parsed from the
        /// text box.
        /// </summary>
        private int NbPoints = 0;
        /// <summary>
        /// True before OnLoad and from OnClosing on. OnMonitoringReceived drops samples while it is
        /// set, which also covers calls that BeginInvoke queued just before the form closed.
        /// </summary>
        private bool IsClosed = true;
        /// <summary>
        /// Cached delegate to OnMonitoringReceived, used when the handler re-posts itself onto the
        /// UI thread with BeginInvoke.
        /// </summary>
        private DelOnMonitoringReceived dOnMonitoringReceived = null;

        /// <summary>
        /// Last cursor reading per series. Index i matches tChart1.Series[i] and cursorTool(i+1).
        /// OnCursorToolChange and OnZk fill these arrays; the header builders and DrawCursorDot
        /// read them.
        /// </summary>
        private double[] xVal = new double[16];
        private double[] yVal = new double[16];
        /// <summary>
        /// Header slots: slot 0 holds the fixed title line and slot k+1 holds the reading line of
        /// series k, 17 slots in all. Empty slots are skipped when the header lines are built.
        /// </summary>
        private string[] headerText;
        /// <summary>
        /// Count of header lines to show: the title plus one line for each series whose reading is
        /// displayed. UpdateChartHeaderText recounts it, and it sizes the array handed to the chart
        /// header.
        /// </summary>
        private int NbLinesToDisplay = 1;
        /// <summary>
        /// Serialises series edits between sample appends, clears, reloads and limit changes. A
        /// Mutex can be re-acquired by the thread that already owns it, so OnClickLimitedPoints can
        /// call OnAllMeasureCleared while it holds the mutex.
        /// </summary>
        private Mutex mutex = null;

        /// <summary>
        /// Requires mib.Model to be a Model3230B, because both the monitor and the Period used in
        /// the header come from it. InitializeComponent must run first, since every later line
        /// configures objects the designer creates.
        /// </summary>
        public ChartZkForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            // Readings start at (0, 0). Until a cursor moves, DrawCursorDot places each dot at X 0
            // and Y 0 of the series' axes.
            for (int i = 0; i < 16; i++)
            {
                xVal[i] = 0;
                yVal[i] = 0;
            }

            // Stays true until OnLoad, so nothing is drawn from samples before the form is shown.
            IsClosed = true;

            this.mib = mib;
            this.parent = parent;

            mutex = new Mutex();

            // The `as` cast yields null when the model is another type, and the next line then
            // throws. The form cannot be built without a Model3230B.
            Model3230B model = mib.Model as Model3230B;
            monitor = model.Monitoring;
            // Stored once here so that every cross-thread sample reuses the same delegate
            // instance.
            dOnMonitoringReceived = OnMonitoringReceived;

            //
            // Init Chart
            //

            // Auto scale the chart
            tChart1.Page.AutoScale = true;

            // Axis
            tChart1.Axes.Left.Title.Angle = 90;
            // The caption gives the unit of the vertical axis. MaximumRound and MinimumRound round
            // the automatic axis ends to tidy tick values.
            tChart1.Axes.Left.Title.Caption = @"Atomic signal amplitude [LSB]";
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;

            // The bottom axis starts automatic. While Limited Points is on, OnMonitoringReceived
            // pins its Minimum and Maximum to the kept window, and OnClickLimitedPoints turns
            // automatic scaling back on.
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            // Series
            fastLine1.DrawAllPoints = false;
            // With DrawAllPoints off, a FastLine may skip points that fall on the same screen
            // pixel. This keeps redraws cheap with thousands of samples per series.
            fastLine2.DrawAllPoints = false;
            fastLine3.DrawAllPoints = false;
            fastLine3.DrawAllPoints = false;
            fastLine4.DrawAllPoints = false;
            fastLine5.DrawAllPoints = false;
            fastLine6.DrawAllPoints = false;
            fastLine7.DrawAllPoints = false;
            fastLine8.DrawAllPoints = false;
            fastLine9.DrawAllPoints = false;
            fastLine10.DrawAllPoints = false;
            fastLine11.DrawAllPoints = false;
            fastLine12.DrawAllPoints = false;
            fastLine13.DrawAllPoints = false;
            fastLine14.DrawAllPoints = false;
            fastLine15.DrawAllPoints = false;
            fastLine16.DrawAllPoints = false;

            // Series[i] is fastLine(i+1), in the order the designer adds them. These titles
            // replace the designer's "Zk1".."Zk16" and match the check-box texts, and the legend
            // and the cursor header lines show them.
            tChart1.Series[0].Title = @"mF0 mod left";
            tChart1.Series[1].Title = @"mF0 mod right";
            tChart1.Series[2].Title = @"mF1 mod left";
            tChart1.Series[3].Title = @"mF1 mod right";
            tChart1.Series[4].Title = @"pwr left @ mF0 mod left";
            tChart1.Series[5].Title = @"pwr right @ mF0 mod left";
            tChart1.Series[6].Title = @"peak";
            tChart1.Series[7].Title = @"background";
            tChart1.Series[8].Title = @"mF0 val left";
            tChart1.Series[9].Title = @"mF0 val right";
            tChart1.Series[10].Title = @"mF1 val left";
            tChart1.Series[11].Title = @"mF1 val right";
            tChart1.Series[12].Title = @"Spare";
            tChart1.Series[13].Title = @"Spare";
            tChart1.Series[14].Title = @"mF0 dummy";
            tChart1.Series[15].Title = @"-";

            // All cursors start hidden, matching the unchecked Show Cursors box. A cursor becomes
            // active later only when both its series box and Show Cursors are checked.
            cursorTool1.Active = false;
            cursorTool2.Active = false;
            cursorTool3.Active = false;
            cursorTool4.Active = false;
            cursorTool5.Active = false;
            cursorTool6.Active = false;
            cursorTool7.Active = false;
            cursorTool8.Active = false;
            cursorTool9.Active = false;
            cursorTool10.Active = false;
            cursorTool11.Active = false;
            cursorTool12.Active = false;
            cursorTool13.Active = false;
            cursorTool14.Active = false;
            cursorTool15.Active = false;
            cursorTool16.Active = false;

            // One title line and 16 empty reading slots. The string is shown exactly as written
            // and is never parsed.
            headerText = new string[] { "Atomic signal amplitude over 16'777'215 [LSB]", string.Empty, string.Empty, string.Empty, 
                                        string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty, string.Empty, string.Empty, string.Empty, 
                                        string.Empty, string.Empty, string.Empty, string.Empty,
                                        string.Empty
            };

            // The title line is always counted. UpdateChartHeaderText recomputes the count from
            // this base.
            NbLinesToDisplay = 1;

            // No cursor is active yet, so all reading slots are cleared and the header shows only
            // the title line.
            UpdateChartHeaderText();

            // Set the tickbox of Nb of Points
            NbPoints = 3600;
            // Invariant culture keeps the text free of culture-specific digit grouping, so the
            // later ConvertToInt calls read back 3600.
            textBoxNbOfpoints.Text = NbPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // DisplaySerialNumber is the base form's handling of the parent and mib objects; the
            // rest of OnLoad wires up this chart.
            base.DisplaySerialNumber(parent, mib);

            // Cleared before the monitor subscriptions below, so the first live sample is not
            // dropped by the IsClosed check.
            IsClosed = false;

            //
            // Subscribe to tchart events
            //
            cursorTool1.Change += OnCursorToolChange;
            cursorTool2.Change += OnCursorToolChange;
            cursorTool3.Change += OnCursorToolChange;
            cursorTool4.Change += OnCursorToolChange;
            cursorTool5.Change += OnCursorToolChange;
            cursorTool6.Change += OnCursorToolChange;
            cursorTool7.Change += OnCursorToolChange;
            cursorTool8.Change += OnCursorToolChange;
            cursorTool9.Change += OnCursorToolChange;
            cursorTool10.Change += OnCursorToolChange;
            cursorTool11.Change += OnCursorToolChange;
            cursorTool12.Change += OnCursorToolChange;
            cursorTool13.Change += OnCursorToolChange;
            cursorTool14.Change += OnCursorToolChange;
            cursorTool15.Change += OnCursorToolChange;
            cursorTool16.Change += OnCursorToolChange;

            // AfterDraw paints the cursor dots on top of each finished chart drawing.
            tChart1.AfterDraw += ChartAfterDraw;

            // Zoom In / Zoom Out event
            tChart1.Zoomed += OnZoomChanged;
            // Both zooming and undoing a zoom change the bottom range, so both call OnZoomChanged
            // to bring hidden cursors back into view.
            tChart1.UndoneZoom += OnZoomChanged;

            // Series 12, 13 and 15 take their state from their boxes, which the designer leaves
            // unchecked (Spare, Spare, Spare). The other series keep the Active state they had
            // from the designer, matching their checked boxes. Each cursor is active only if its
            // series box and Show Cursors are both checked.
            tChart1.Series[12].Active = checkZk13.Checked;
            cursorTool13.Active = (checkZk13.Checked && checkShowCursor.Checked);

            tChart1.Series[13].Active = checkZk14.Checked;
            cursorTool14.Active = (checkZk14.Checked && checkShowCursor.Checked);

            tChart1.Series[15].Active = checkZk16.Checked;
            cursorTool16.Active = (checkZk16.Checked && checkShowCursor.Checked);

            // Init the chart series with current Values
            mutex.WaitOne();
            // The stored history is loaded under the mutex before Received is subscribed, so live
            // samples are appended after the history.
            InitChartWithCurrentValues();
            mutex.ReleaseMutex();

            // Subscribe to event when new monitoring received
            monitor.Received += OnMonitoringReceived;
            // When the monitor discards its measures, OnAllMeasureCleared empties the chart to
            // match.
            monitor.AllMeasureCleared += OnAllMeasureCleared;
        }

        /// <summary>
        /// For each series that is active and has an active cursor, a cursor whose X lies outside
        /// the new bottom range moves to the midpoint of that range. For example, with Minimum 100
        /// and Maximum 300 it moves to 100 + 200 / 2 = 200. Cursors still inside the range stay
        /// where they are. The same check repeats for all 16 series and cursor pairs.
        /// </summary>
        private void OnZoomChanged(object sender, EventArgs e)
        {
            if (tChart1.Series[0].Active && cursorTool1.Active &&
                (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum || cursorTool1.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool1.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[1].Active && cursorTool2.Active &&
                (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum || cursorTool2.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool2.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[2].Active && cursorTool3.Active &&
                (cursorTool3.XValue < tChart1.Axes.Bottom.Minimum || cursorTool3.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool3.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[3].Active && cursorTool4.Active &&
                (cursorTool4.XValue < tChart1.Axes.Bottom.Minimum || cursorTool4.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool4.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[4].Active && cursorTool5.Active &&
                (cursorTool5.XValue < tChart1.Axes.Bottom.Minimum || cursorTool5.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool5.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[5].Active && cursorTool6.Active &&
                (cursorTool6.XValue < tChart1.Axes.Bottom.Minimum || cursorTool6.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool6.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[6].Active && cursorTool7.Active &&
                (cursorTool7.XValue < tChart1.Axes.Bottom.Minimum || cursorTool7.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool7.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[7].Active && cursorTool8.Active &&
                (cursorTool8.XValue < tChart1.Axes.Bottom.Minimum || cursorTool8.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool8.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[8].Active && cursorTool9.Active &&
                (cursorTool9.XValue < tChart1.Axes.Bottom.Minimum || cursorTool9.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool9.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[9].Active && cursorTool10.Active &&
                (cursorTool10.XValue < tChart1.Axes.Bottom.Minimum || cursorTool10.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool10.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[10].Active && cursorTool11.Active &&
                (cursorTool11.XValue < tChart1.Axes.Bottom.Minimum || cursorTool11.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool11.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[11].Active && cursorTool12.Active &&
                (cursorTool12.XValue < tChart1.Axes.Bottom.Minimum || cursorTool12.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool12.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[12].Active && cursorTool13.Active &&
                (cursorTool13.XValue < tChart1.Axes.Bottom.Minimum || cursorTool13.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool13.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[13].Active && cursorTool14.Active &&
                (cursorTool14.XValue < tChart1.Axes.Bottom.Minimum || cursorTool14.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool14.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }

            if (tChart1.Series[14].Active && cursorTool15.Active &&
                (cursorTool15.XValue < tChart1.Axes.Bottom.Minimum || cursorTool15.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool15.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
            if (tChart1.Series[15].Active && cursorTool16.Active &&
                (cursorTool16.XValue < tChart1.Axes.Bottom.Minimum || cursorTool16.XValue > tChart1.Axes.Bottom.Maximum))
            {
                // Place at the center
                cursorTool16.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
            }
        }

        private void OnMonitoringReceived(object sender, MonitoringEventArgs e)
        {
            // The monitor can raise Received off the UI thread. In that case the handler re-posts
            // itself with BeginInvoke and returns at once, so the raising thread does not wait for
            // drawing. The code below then runs on the UI thread.
            if (tChart1.InvokeRequired)
            {
                BeginInvoke(dOnMonitoringReceived, new object[] { sender, e });
                return;
            }

            // Samples are dropped while the form is closed, disposed or frozen. Frozen samples
            // stay in the monitor's history, and OnFreeze reloads them when Freeze is cleared.
            if (IsClosed || this.IsDisposed || checkFreeze.Checked)
            {
                return;
            }

            mutex.WaitOne();

            // Repaint is off so that the 16 Adds and any deletions produce a single redraw,
            // triggered by the Invalidate at the end.
            tChart1.AutoRepaint = false;
            bool valueRemoved = false;

            if (checkLimitedPoints.Checked)
            {
                // Save the count value of each series before adding the new point
                int i;
                // Counts are captured before the new point is added, and the trim below is
                // computed from them.
                int[] count = new int[16];
                for (i = 0; i < 16; i++)
                {
                    count[i] = tChart1.Series[i].Count;
                }

                // Add value in chart
                double XValue = monitor.GetLastXValue();
                // All 16 series share one X value from GetLastXValue, so the series stay aligned
                // point for point. Series i gets channel Zk{i}.
                tChart1.Series[0].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk0));
                tChart1.Series[1].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk1));
                tChart1.Series[2].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk2));
                tChart1.Series[3].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk3));
                tChart1.Series[4].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk4));
                tChart1.Series[5].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk5));
                tChart1.Series[6].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk6));
                tChart1.Series[7].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk7));
                tChart1.Series[8].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk8));
                tChart1.Series[9].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk9));
                tChart1.Series[10].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk10));
                tChart1.Series[11].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk11));
                tChart1.Series[12].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk12));
                tChart1.Series[13].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk13));
                tChart1.Series[14].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk14));
                tChart1.Series[15].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk15));

                for (i = 0; i < 16; i++)
                {
                    // A series is trimmed from its oldest end down to the limit once the new point
                    // is counted. With a count of 3600 and NbPoints 3600, one point is deleted and
                    // the count stays at 3600. After the limit drops to 3000, a count of 3600
                    // loses 3600 - 3000 + 1 = 601 points, leaving 3000.
                    if (count[i] >= NbPoints)
                    {
                        tChart1.Series[i].Delete(0, (count[i] - NbPoints + 1));
                        valueRemoved = true;
                    }
                }
            }
            else
            {
                // Add value in chart
                double XValue = monitor.GetLastXValue();
                tChart1.Series[0].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk0));
                tChart1.Series[1].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk1));
                tChart1.Series[2].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk2));
                tChart1.Series[3].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk3));
                tChart1.Series[4].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk4));
                tChart1.Series[5].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk5));
                tChart1.Series[6].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk6));
                tChart1.Series[7].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk7));
                tChart1.Series[8].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk8));
                tChart1.Series[9].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk9));
                tChart1.Series[10].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk10));
                tChart1.Series[11].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk11));
                tChart1.Series[12].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk12));
                tChart1.Series[13].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk13));
                tChart1.Series[14].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk14));
                tChart1.Series[15].Add(XValue, monitor.GetLastYValue(eMonitorInfo.Zk15));
            }

            if (checkLimitedPoints.Checked)
            {
                // The bottom axis is pinned to the first and last X of series 0, so the view
                // scrolls along with the kept window. Series 0 serves as the reference for all 16
                // series because they share X values.
                tChart1.Axes.Bottom.Minimum = tChart1.Series[0].XValues.First;
                tChart1.Axes.Bottom.Maximum = tChart1.Series[0].XValues.Last;
            }

            // Cursor positions are checked only when points were trimmed and cursors are shown. A
            // cursor left of the new minimum moves to that minimum, so it stays on the visible
            // data. Cursors are not checked against the maximum here.
            if (valueRemoved && checkShowCursor.Checked)
            {
                // Update the cursors position if a value removed
                try
                {
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool1.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool2.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool3.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool3.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool4.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool4.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool5.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool5.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool6.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool6.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool7.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool7.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool8.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool8.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool9.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool9.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool10.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool10.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool11.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool11.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool12.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool12.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool13.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool13.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool14.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool14.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool15.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool15.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                    if (cursorTool16.XValue < tChart1.Axes.Bottom.Minimum)
                    {
                        // Place at the begin
                        cursorTool16.XValue = tChart1.Axes.Bottom.Minimum;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from moving a cursor are logged. Repaint is still re-enabled and the
                    // mutex released below.
                    AddDebugLog(ex.Message, Environment.StackTrace);
                }
            }

            // Repaint is restored and one redraw is requested before the mutex is released.
            tChart1.AutoRepaint = true;
            tChart1.Invalidate();
            mutex.ReleaseMutex();
        }

        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            // One handler serves all 16 cursors. The sender tells which cursor moved; any other
            // sender is ignored.
            CursorTool cursor = sender as CursorTool;
            if (cursor == null)
            {
                return;
            }

            // The stored readings and the header are not updated while cursors are hidden.
            if (!checkShowCursor.Checked)
            {
                // Don't update when  no cursoris displayed
                return;
            }

            // Positions outside the visible bottom range are ignored. The stored reading keeps its
            // last in-range value.
            if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum)
            {
                // Do not display if not inside the chart axes
                return;
            }

            try
            {
                // The header slot is the series index plus one, because slot 0 holds the title
                // line. For example, cursorTool3 writes xVal[2] and yVal[2] and updates header
                // slot 3.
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
                else if (cursor == cursorTool4)
                {
                    xVal[3] = e.XValue;
                    yVal[3] = e.YValue;
                    indexLine = 4;
                }
                else if (cursor == cursorTool5)
                {
                    xVal[4] = e.XValue;
                    yVal[4] = e.YValue;
                    indexLine = 5;
                }
                else if (cursor == cursorTool6)
                {
                    xVal[5] = e.XValue;
                    yVal[5] = e.YValue;
                    indexLine = 6;
                }
                else if (cursor == cursorTool7)
                {
                    xVal[6] = e.XValue;
                    yVal[6] = e.YValue;
                    indexLine = 7;
                }
                else if (cursor == cursorTool8)
                {
                    xVal[7] = e.XValue;
                    yVal[7] = e.YValue;
                    indexLine = 8;
                }
                else if (cursor == cursorTool9)
                {
                    xVal[8] = e.XValue;
                    yVal[8] = e.YValue;
                    indexLine = 9;
                }
                else if (cursor == cursorTool10)
                {
                    xVal[9] = e.XValue;
                    yVal[9] = e.YValue;
                    indexLine = 10;
                }
                else if (cursor == cursorTool11)
                {
                    xVal[10] = e.XValue;
                    yVal[10] = e.YValue;
                    indexLine = 11;
                }
                else if (cursor == cursorTool12)
                {
                    xVal[11] = e.XValue;
                    yVal[11] = e.YValue;
                    indexLine = 12;
                }
                else if (cursor == cursorTool13)
                {
                    xVal[12] = e.XValue;
                    yVal[12] = e.YValue;
                    indexLine = 13;
                }
                else if (cursor == cursorTool14)
                {
                    xVal[13] = e.XValue;
                    yVal[13] = e.YValue;
                    indexLine = 14;
                }
                else if (cursor == cursorTool15)
                {
                    xVal[14] = e.XValue;
                    yVal[14] = e.YValue;
                    indexLine = 15;
                }
                else if (cursor == cursorTool16)
                {
                    xVal[15] = e.XValue;
                    yVal[15] = e.YValue;
                    indexLine = 16;
                }
                else
                {
                    return;
                }

                // Only the slot of the cursor that moved is rewritten; the other lines keep their
                // text.
                UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, indexLine);
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Rewrites one header slot and rebuilds the header lines. The slot is written only while
        /// both the series and its cursor are active. The line count is not recomputed here; it is
        /// the one set by the last UpdateChartHeaderText, which runs whenever cursors or series are
        /// toggled.
        /// </summary>
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {
            try
            {
                Series s = cursor.Series;
                if (s.Active && cursor.Active)
                {
                    Model3230B model = mib.Model as Model3230B;
                    // The X value is multiplied by the monitoring Period before display. For
                    // example, X 120 with Period 0.5 gives "mF0 mod left: Y(60.00)= 1234.50". Both
                    // numbers have two decimals and use the invariant culture, so the separator is
                    // always a dot.
                    double xPos = xValue * model.Monitoring.Period;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(s.Title);
                    sb.Append(@": Y(");
                    sb.Append(xPos.ToString(@"0.00", System.Globalization.CultureInfo.InvariantCulture));
                    sb.Append(@")= ");
                    sb.Append(yValue.ToString(@"0.00", System.Globalization.CultureInfo.InvariantCulture));
                    headerText[indexLine] = sb.ToString();
                }

                // Create the string header
                string[] hTexts = new string[NbLinesToDisplay];
                // Non-empty slots are copied in slot order, so the title line comes first and
                // series lines follow in series order.
                int j = 0;
                for (int i = 0; i < headerText.Length; i++)
                {
                    if (string.IsNullOrEmpty(headerText[i]))
                    {
                        continue;
                    }
                    // At most NbLinesToDisplay lines are copied; lower slots win and any further
                    // non-empty slots are dropped. If fewer slots are filled, the trailing array
                    // entries stay null.
                    if (j < hTexts.Length)
                    {
                        hTexts[j] = headerText[i];
                        j++;
                    }
                    else
                    {
                        break;
                    }
                }
                ((TextShape)tChart1.Header).Lines = hTexts;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Rebuilds every reading slot and the line count from the stored xVal/yVal. A slot is
        /// filled when its series and cursor are both active and cleared otherwise, and each filled
        /// slot adds one to the count, which starts at 1 for the title. For example, with cursors
        /// shown on series 0 and 6, the header has 3 lines.
        /// </summary>
        private void UpdateChartHeaderText()
        {
            NbLinesToDisplay = 1;   // At leat 1 line to display the Atomic signal Amplitude
            try
            {
                // The switch maps series index i to cursorTool(i+1). With the 16 series the
                // designer adds, the default branch is never reached; if it were, the method would
                // return before rebuilding the header.
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    CursorTool cursor;
                    switch (i)
                    {
                        case 0: cursor = cursorTool1; break;
                        case 1: cursor = cursorTool2; break;
                        case 2: cursor = cursorTool3; break;
                        case 3: cursor = cursorTool4; break;
                        case 4: cursor = cursorTool5; break;
                        case 5: cursor = cursorTool6; break;
                        case 6: cursor = cursorTool7; break;
                        case 7: cursor = cursorTool8; break;
                        case 8: cursor = cursorTool9; break;
                        case 9: cursor = cursorTool10; break;
                        case 10: cursor = cursorTool11; break;
                        case 11: cursor = cursorTool12; break;
                        case 12: cursor = cursorTool13; break;
                        case 13: cursor = cursorTool14; break;
                        case 14: cursor = cursorTool15; break;
                        case 15: cursor = cursorTool16; break;
                        default: return;
                    }

                    if (tChart1.Series[i].Active && cursor.Active)
                    {
                        Model3230B model = mib.Model as Model3230B;
                        // Same formatting as UpdateChartHeaderTextForCursor, based on the last
                        // stored reading rather than a live cursor event.
                        double xPos = xVal[i] * model.Monitoring.Period;
                        StringBuilder sb = new StringBuilder();
                        sb.Append(tChart1.Series[i].Title);
                        sb.Append(@": Y(");
                        sb.Append(xPos.ToString(@"0.00", System.Globalization.CultureInfo.InvariantCulture));
                        sb.Append(@")= ");
                        sb.Append(yVal[i].ToString(@"0.00", System.Globalization.CultureInfo.InvariantCulture));
                        // Each of slots 1..16 is overwritten on every call, so earlier per-cursor
                        // text cannot linger.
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
                // Errors are logged, and the header is still rebuilt from whatever slots were set
                // before the error.
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            // Create the string header
            string[] hTexts = new string[NbLinesToDisplay];
            // Slot 0 is always non-empty, and each filled slot raised the count, so the number of
            // non-empty slots equals hTexts.Length when the loop completes without error.
            int j = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (string.IsNullOrEmpty(headerText[i]))
                {
                    continue;
                }
                hTexts[j] = headerText[i];
                j++;
            }
            ((TextShape)tChart1.Header).Lines = hTexts;
        }

        /// <summary>
        /// Dots are drawn only while Show Cursors is checked. The brush is made visible and solid
        /// so that the ellipses are filled rather than outlined.
        /// </summary>
        private void ChartAfterDraw(object sender, Graphics3D g)
        {
            if (!checkShowCursor.Checked)
            {
                return;
            }

            g.Brush.Visible = true;
            g.Brush.Solid = true;

            DrawCursorDot(g);
        }

        /// <summary>
        /// For each active series, draws a dot at the stored reading. The X value is converted to
        /// pixels through the bottom axis and the Y value through the series' own vertical axis,
        /// and the dot takes the series colour. Any error is logged so that drawing does not fail.
        /// </summary>
        private void DrawCursorDot(Graphics3D g)
        {
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    Series s = tChart1.Series[i];
                    if (s.Active)
                    {
                        int xPos = tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
                        int yPos = s.GetVertAxis.CalcYPosValue(yVal[i]);
                        g.Brush.Color = s.Color;
                        // The 8x8 rectangle starts 4 pixels before the point in each direction,
                        // which centres the dot. A point at pixel (200, 150) gives the rectangle
                        // 196..204 by 146..154.
                        g.Ellipse(new System.Drawing.Rectangle(xPos - 4, yPos - 4, 8, 8));
                    }
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Set before unsubscribing, so samples already queued by BeginInvoke are dropped
            // instead of drawn onto a closing form.
            IsClosed = true;

            // Unsubscribe to event when new monitoring received
            monitor.Received -= OnMonitoringReceived;
            monitor.AllMeasureCleared -= OnAllMeasureCleared;
        }

        /// <summary>
        /// Callers hold the mutex. For each channel i, series i is cleared and refilled from the
        /// monitor's stored history for Zk{i}, with all or only the newest points depending on
        /// Limited Points. It is used on load, on unfreeze and when Limited Points is toggled.
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            for (int i = 0; i < 16; i++)
            {
                eMonitorInfo zkNr = eMonitorInfo.Zk0;
                switch (i)
                {
                    case 0: zkNr = eMonitorInfo.Zk0; break;
                    case 1: zkNr = eMonitorInfo.Zk1; break;
                    case 2: zkNr = eMonitorInfo.Zk2; break;
                    case 3: zkNr = eMonitorInfo.Zk3; break;
                    case 4: zkNr = eMonitorInfo.Zk4; break;
                    case 5: zkNr = eMonitorInfo.Zk5; break;
                    case 6: zkNr = eMonitorInfo.Zk6; break;
                    case 7: zkNr = eMonitorInfo.Zk7; break;
                    case 8: zkNr = eMonitorInfo.Zk8; break;
                    case 9: zkNr = eMonitorInfo.Zk9; break;
                    case 10: zkNr = eMonitorInfo.Zk10; break;
                    case 11: zkNr = eMonitorInfo.Zk11; break;
                    case 12: zkNr = eMonitorInfo.Zk12; break;
                    case 13: zkNr = eMonitorInfo.Zk13; break;
                    case 14: zkNr = eMonitorInfo.Zk14; break;
                    case 15: zkNr = eMonitorInfo.Zk15; break;
                }

                // Get the Y and X values of this channel
                System.Collections.Generic.List<double> yValuesList = monitor.GetYValues(zkNr);
                // X values are shared by all channels and read at the same index as the Y values,
                // so the X list must be at least as long as each Y list over the copied range.
                System.Collections.Generic.List<double> xValuesList = monitor.GetXValues();
                Series tChartSeries = tChart1.Series[i];
                // The series is cleared first, so a reload replaces the data instead of appending
                // duplicates.
                tChartSeries.Clear();

                int startIndex = 0;
                int nbrOfPts = 0;
                // Every stored point is taken when limiting is off or fewer points exist than the
                // limit. For example, 1200 stored values with NbPoints 3600 gives indices 0..1199.
                if (!checkLimitedPoints.Checked || yValuesList.Count < NbPoints)
                {
                    nbrOfPts = yValuesList.Count;
                }
                else
                {
                    // Keeps the newest NbPoints samples: with 5000 stored values and NbPoints
                    // 3600, startIndex is 5000 - 1 - 3599 = 1400, so indices 1400..4999 are added
                    // (3600 points).
                    startIndex = yValuesList.Count - 1 - (NbPoints - 1);
                    nbrOfPts = NbPoints;
                }
                // The end index is clamped to the list size so the loop never reads past the
                // stored values.
                int endIndex = nbrOfPts + startIndex;
                if (endIndex > yValuesList.Count)
                {
                    endIndex = yValuesList.Count;
                }

                for (int j = startIndex; j < endIndex; j++)
                {
                    double yValue = yValuesList[j];
                    double xValue = xValuesList[j];
                    tChartSeries.Add(xValue, yValue);
                }
            }
        }

        /// <summary>
        /// Empties all series under the mutex. OnClickLimitedPoints also calls it directly, with
        /// placeholder event arguments, while it already holds the mutex; re-entry by the owning
        /// thread is allowed.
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

        private void OnClickAutoScale(object sender, EventArgs e)
        {
            // Shared by the Auto Scale box only; any other sender is ignored.
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }

            try
            {
                if (!check.Checked)
                {
                    double min, max;
                    // When auto scale is cleared, the typed limits are applied first. Text that
                    // does not parse (for example "abc") returns before Automatic changes, so the
                    // left axis stays automatic even though the box is unchecked.
                    if (!MibConvert.ConvertToDouble(textMinimum.Text, out min))
                        return;  // Invalid text
                    if (!MibConvert.ConvertToDouble(textMaximum.Text, out max))
                        return;  // Invalid text

                    tChart1.Axes.Left.Maximum = max;
                    tChart1.Axes.Left.Minimum = min;
                }

                // A checked box hands scaling back to the chart. The last manual Minimum and
                // Maximum stay set but are ignored while the axis is automatic.
                tChart1.Axes.Left.Automatic = check.Checked;
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Both directions clear and reload the series from the monitor history under one mutex
        /// hold, so the chart matches the new mode at once. For example, turning limiting on with
        /// 5000 stored samples and NbPoints 3600 leaves the newest 3600 points.
        /// </summary>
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
                    // The limit is reread from the text box when limiting is turned on. An
                    // unparsable or non-positive value unticks the checkbox and leaves the chart
                    // as it was.
                    if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
                    {
                        checkLimitedPoints.Checked = false;
                        return;  // Invalid text
                    }

                    // The mutex is taken here and taken again inside OnAllMeasureCleared by the
                    // same thread, which a Mutex allows. Turning the bottom axis back to automatic
                    // releases the range that OnMonitoringReceived pinned.
                    mutex.WaitOne();
                    // Remove the existing points  Added here for linear zoom
                    OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));

                    // Init the chart series with current Values
                    InitChartWithCurrentValues();

                    // Auto scale the bottom axes  added here for linear zoom
                    tChart1.Axes.Bottom.Automatic = true;
                    mutex.ReleaseMutex();
                }
                else
                {
                    // Turning limiting off reloads the full history. The bottom axis returns to
                    // automatic because OnMonitoringReceived pins it only while limiting is on.
                    mutex.WaitOne();
                    // Remove the points above the new limit
                    OnAllMeasureCleared(this, new MonitoringEventArgs(0, 0, new TimeSpan(), true));

                    // Init the chart series with current Values
                    InitChartWithCurrentValues();

                    // Auto scale the bottom axes
                    tChart1.Axes.Bottom.Automatic = true;
                    mutex.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        private void OnChangeMinimum(object sender, EventArgs e)
        {
            // Typed limits apply only while auto scale is off. Otherwise OnClickAutoScale reads
            // them when the box is cleared. Partial text such as "-" while typing fails to parse
            // and is ignored.
            if (!checkAutoScale.Checked)
            {
                double val;
                if (!MibConvert.ConvertToDouble(textMinimum.Text, out val))
                {
                    return;
                }

                tChart1.Axes.Left.Minimum = val;
            }
        }

        private void OnChangeMaximum(object sender, EventArgs e)
        {
            // Same rule as OnChangeMinimum, for the upper limit of the left axis.
            if (!checkAutoScale.Checked)
            {
                double val;
                if (!MibConvert.ConvertToDouble(textMaximum.Text, out val))
                {
                    return;
                }

                tChart1.Axes.Left.Maximum = val;
            }
        }

        private void OnShowCursors(object sender, EventArgs e)
        {
            // Applies the Show Cursors state to all 16 cursors and then rebuilds the header.
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }

            try
            {
                // A cursor follows the Show Cursors box only when its series is active; otherwise
                // it is forced off. An active series whose cursor lies outside the bottom range
                // gets its cursor recentred, in the same way as in OnZoomChanged. The same block
                // repeats for each series and cursor pair.
                if (tChart1.Series[0].Active)
                {
                    cursorTool1.Active = check.Checked;
                    if (cursorTool1.XValue < tChart1.Axes.Bottom.Minimum || cursorTool1.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool1.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool1.Active = false;
                }
                if (tChart1.Series[1].Active)
                {
                    cursorTool2.Active = check.Checked;
                    if (cursorTool2.XValue < tChart1.Axes.Bottom.Minimum || cursorTool2.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool2.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool2.Active = false;
                }
                if (tChart1.Series[2].Active)
                {
                    cursorTool3.Active = check.Checked;
                    if (cursorTool3.XValue < tChart1.Axes.Bottom.Minimum || cursorTool3.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool3.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool3.Active = false;
                }
                if (tChart1.Series[3].Active)
                {
                    cursorTool4.Active = check.Checked;
                    if (cursorTool4.XValue < tChart1.Axes.Bottom.Minimum || cursorTool4.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool4.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool4.Active = false;
                }
                if (tChart1.Series[4].Active)
                {
                    cursorTool5.Active = check.Checked;
                    if (cursorTool5.XValue < tChart1.Axes.Bottom.Minimum || cursorTool5.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool5.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool5.Active = false;
                }
                if (tChart1.Series[5].Active)
                {
                    cursorTool6.Active = check.Checked;
                    if (cursorTool6.XValue < tChart1.Axes.Bottom.Minimum || cursorTool6.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool6.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool6.Active = false;
                }
                if (tChart1.Series[6].Active)
                {
                    cursorTool7.Active = check.Checked;
                    if (cursorTool7.XValue < tChart1.Axes.Bottom.Minimum || cursorTool7.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool7.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool7.Active = false;
                }
                if (tChart1.Series[7].Active)
                {
                    cursorTool8.Active = check.Checked;
                    if (cursorTool8.XValue < tChart1.Axes.Bottom.Minimum || cursorTool8.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool8.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool8.Active = false;
                }
                if (tChart1.Series[8].Active)
                {
                    cursorTool9.Active = check.Checked;
                    if (cursorTool9.XValue < tChart1.Axes.Bottom.Minimum || cursorTool9.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool9.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool9.Active = false;
                }
                if (tChart1.Series[9].Active)
                {
                    cursorTool10.Active = check.Checked;
                    if (cursorTool10.XValue < tChart1.Axes.Bottom.Minimum || cursorTool10.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool10.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool10.Active = false;
                }
                if (tChart1.Series[10].Active)
                {
                    cursorTool11.Active = check.Checked;
                    if (cursorTool11.XValue < tChart1.Axes.Bottom.Minimum || cursorTool11.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool11.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool11.Active = false;
                }
                if (tChart1.Series[11].Active)
                {
                    cursorTool12.Active = check.Checked;
                    if (cursorTool12.XValue < tChart1.Axes.Bottom.Minimum || cursorTool12.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool12.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool12.Active = false;
                }

                if (tChart1.Series[12].Active)
                {
                    cursorTool13.Active = check.Checked;
                    if (cursorTool13.XValue < tChart1.Axes.Bottom.Minimum || cursorTool13.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool13.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool13.Active = false;
                }
                if (tChart1.Series[13].Active)
                {
                    cursorTool14.Active = check.Checked;
                    if (cursorTool14.XValue < tChart1.Axes.Bottom.Minimum || cursorTool14.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool14.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool14.Active = false;
                }
                if (tChart1.Series[14].Active)
                {
                    cursorTool15.Active = check.Checked;
                    if (cursorTool15.XValue < tChart1.Axes.Bottom.Minimum || cursorTool15.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool15.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool15.Active = false;
                }
                if (tChart1.Series[15].Active)
                {
                    cursorTool16.Active = check.Checked;
                    if (cursorTool16.XValue < tChart1.Axes.Bottom.Minimum || cursorTool16.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        // Place at the center
                        cursorTool16.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
                else
                {
                    cursorTool16.Active = false;
                }

                // The header is rebuilt after the toggles, so reading lines appear or disappear
                // together with the cursors.
                UpdateChartHeaderText();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            // The limit is changed under the same mutex as sample appends and reloads.
            mutex.WaitOne();

            int tmp;
            // Invalid or non-positive text keeps the previous limit. The new limit takes effect
            // on the next sample, which trims the excess.
            if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out tmp) && tmp > 0)
            {
                NbPoints = tmp;
            }

            mutex.ReleaseMutex();
        }

        private void OnFreeze(object sender, EventArgs e)
        {
            // Freezing only makes OnMonitoringReceived drop samples. Clearing Freeze reloads each
            // series from the monitor history, so samples that arrived while frozen appear,
            // limited to the newest NbPoints when Limited Points is on.
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }

            if (!check.Checked)
            {
                // Re init all series
                mutex.WaitOne();

                // Init the chart series with current Values
                InitChartWithCurrentValues();

                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// One click handler for the 16 series boxes. Each box's Tag, "0".."15" in the designer, is
        /// the series index and selects cursorTool(index+1).
        /// </summary>
        private void OnZk(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
            {
                return;
            }

            int index;
            try
            {
                // A Tag that does not parse leaves everything unchanged. A missing Tag makes
                // ToString throw, which the catch below logs.
                if (!MibConvert.ConvertToInt(check.Tag.ToString(), out index))
                {
                    return;
                }

                // The series is shown or hidden before its cursor is updated.
                tChart1.Series[index].Active = check.Checked;
                CursorTool cursor = null;
                switch (index)
                {
                    case 0: cursor = cursorTool1; break;
                    case 1: cursor = cursorTool2; break;
                    case 2: cursor = cursorTool3; break;
                    case 3: cursor = cursorTool4; break;
                    case 4: cursor = cursorTool5; break;
                    case 5: cursor = cursorTool6; break;
                    case 6: cursor = cursorTool7; break;
                    case 7: cursor = cursorTool8; break;
                    case 8: cursor = cursorTool9; break;
                    case 9: cursor = cursorTool10; break;
                    case 10: cursor = cursorTool11; break;
                    case 11: cursor = cursorTool12; break;
                    case 12: cursor = cursorTool13; break;
                    case 13: cursor = cursorTool14; break;
                    case 14: cursor = cursorTool15; break;
                    case 15: cursor = cursorTool16; break;
                }

                if (cursor == null)
                {
                    return;
                }

                // When a series comes back with cursors shown, its reading is taken from where the
                // cursor already sits, so the header line and dot do not show stale values.
                if (check.Checked && checkShowCursor.Checked)
                {
                    xVal[index] = cursor.XValue;
                    yVal[index] = cursor.YValue;
                }
                // The cursor is active only when its series box and Show Cursors are both checked.
                cursor.Active = (check.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
                // The header and the legend style both depend on how many series are active, so
                // both are refreshed after each toggle.
                UpdateLegend();
            }
            catch (Exception ex)
            {
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
        }

        /// <summary>
        /// Counts the active series. With more than one, the legend lists the series; with one or
        /// none, it switches to the last-values style.
        /// </summary>
        private void UpdateLegend()
        {
            int numberSeriesActive = 0;
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                if (tChart1.Series[i].Active)
                {
                    numberSeriesActive++;
                }
            }

            if (numberSeriesActive > 1)
            {
                tChart1.Legend.LegendStyle = LegendStyles.Series;
            }
            else
            {
                tChart1.Legend.LegendStyle = LegendStyles.LastValues;
            }
        }

        /// <summary>
        /// Signature matches OnMonitoringReceived, so BeginInvoke can pass the original sender and
        /// event arguments through to the UI thread.
        /// </summary>
        private delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);
    }
}
