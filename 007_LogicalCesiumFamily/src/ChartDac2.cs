/*
 * Shows the DAC oven temperature history from the monitor as a line chart and keeps appending live
 * values to it. The constructor sets up the chart. OnLoad seeds the series from the monitor's
 * stored history and then subscribes to the static DataQueue and Monitoring events, which
 * OnClosing removes again. NewValue runs on the UI thread, adds one point per update and trims the
 * oldest points while the point limit is on. The mutex keeps a full rebuild and a live append from
 * overlapping. X values are sample indices, shown as seconds by multiplying by
 * MonitorRefreshRate/1000.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;

#endregion


namespace LogicalCesiumFamily
{
    /// <summary>
    /// Single-series chart window; the cursor arrays and the header handling assume that series
    /// sits at index 0.
    /// </summary>
    public class ChartDac2 : CYMETRA.AdvForm
    {
		/// <summary>
		/// Source of both the stored history and the refresh rate used to scale the time axis.
		/// </summary>
		private IMonitor monitor ;
		/// <summary>
		/// Maximum number of points kept while Limited Points is checked; it starts at 3600 and
		/// only positive values are accepted.
		/// </summary>
		private int NbPoints ;
		/// <summary>
		/// Starts true so handlers that fire before Load do nothing, and is set back to true on
		/// closing so queued updates are dropped.
		/// </summary>
		private bool IsClosed ;
		/// <summary>
		/// Cached delegate that BeginInvoke uses to re-enter NewValue on the UI thread.
		/// </summary>
		private DelNewValue dNewValue ;

		/// <summary>
		/// Cursor position per series in axis units, with one slot for the single series;
		/// DrawCursorDot and the header text read it.
		/// </summary>
		private double[] xVal ;
		private double[] yVal ;
		/// <summary>
		/// Header lines: slot 0 is the fixed title and slot 1 is the cursor readout; empty slots
		/// are left out when the header is built.
		/// </summary>
		private string[] headerText ;
		/// <summary>
		/// Held around every series rebuild and live append so the two never interleave.
		/// </summary>
		Mutex mutex ;

        private System.ComponentModel.IContainer components ;
        private TextBox textBoxNbOfpoints ;
        private CheckBox checkLimitedPoints ;
        private TextBox textMinimum ;
        private TextBox textMaximum ;
        private CheckBox checkAutoScale ;
        private Label label3 ;
        private Label label2 ;
        private Steema.TeeChart.TChart tChart1 ;
        private Steema.TeeChart.Styles.FastLine fastLine1 ;
        private Steema.TeeChart.ChartController chartController1 ;
        private Steema.TeeChart.Tools.CursorTool cursorTool1 ;
        private CheckBox checkShowCursors ;
        private CheckBox checkFreeze ;

		public ChartDac2(ICesiumMib mib, CYMETRA.IDebugLog debugLog) : base(debugLog)
        {
            InitializeComponent();
            mutex = new Mutex() ;
            xVal = new double[1] ;
            yVal = new double[1] ;
            for(int i = 0 ; i < 1 ; i++)
            {
                xVal[i] = 0 ;
                yVal[i] = 0 ;
            }
            // Keeps MonitorInfoChanged and NewValue inert until OnLoad runs.
            IsClosed = true ;
            monitor = mib.Monitoring ;
            dNewValue = new DelNewValue( NewValue ) ;
            // chart.. 
            tChart1.Page.AutoScale = true;
			tChart1.Axes.Left.Title.Angle = 90;
			tChart1.Axes.Left.Title.Caption = "Voltage [V]";
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;
			tChart1.Axes.Left.MaximumRound = true;
			tChart1.Axes.Left.MinimumRound = true;
            fastLine1.DrawAllPoints = false;
            cursorTool1.Active = false;
            // The header array has one slot for the title plus one per series.
            headerText = new string[2] ;
            headerText[0] = "DAC Oven Temperature" ;
            headerText[1] = String.Empty ;
            UpdateChartHeaderText() ;
            NbPoints = 3600 ;
            textBoxNbOfpoints.Text = NbPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }

		/// <summary>
		/// IsClosed must be cleared before MonitorInfoChanged is called, or it returns early.
		/// Seeding happens before the live-value subscription, so new points are appended after the
		/// history.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			IsClosed = false ;
            cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(OnCursorToolChange);
            tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(ChartAfterDraw) ;
            tChart1.GetAxisLabel += new Steema.TeeChart.GetAxisLabelEventHandler(GetAxisLabel) ;
            mutex.WaitOne() ;
			MonitorInfoChanged(this, System.EventArgs.Empty) ;
			InitChartWithCurrentValues() ;
			mutex.ReleaseMutex() ;

			DataQueue.NewDacValue += new NewDacValueEventHandler(NewValue) ;
			Monitoring.MonitorInfoChanged += new MonitorInfoChangedEventHandler(MonitorInfoChanged) ;
			Monitoring.AllMeasuresCleared += new AllMeasuresClearedEventHandler(AllMeasuresCleared) ;
		}

        /// <summary>
        /// Stores the snapped cursor position in slot 0 so DrawCursorDot and later header rebuilds
        /// use the same point.
        /// </summary>
        void OnCursorToolChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            Steema.TeeChart.Tools.CursorTool cursor = sender as Steema.TeeChart.Tools.CursorTool ;
            if(cursor == null)
            {
                return ;
            }
            xVal[0] = e.XValue ;
            yVal[0] = e.YValue ;
            UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue);
        }

        /// <summary>
        /// Builds the readout line, e.g. with a rate of 1000, xValue 120 and yValue 3.456 it gives
        /// "Oven Temp: Y(120.00)= 3.46". Only non-empty header entries are copied, in order. If the
        /// series or the cursor is inactive, the earlier readout is left in place.
        /// </summary>
        void UpdateChartHeaderTextForCursor(Steema.TeeChart.Tools.CursorTool cursor, double xValue, double yValue)
        {
            string[] tmp ;
            int iter ;
            int pos ;

            try
            {
                Steema.TeeChart.Styles.Series series = cursor.Series ;
                if(series.Active && cursor.Active)
                {
                    double realX = xValue * (monitor.MonitorRefreshRate/1000) ;
                    System.Text.StringBuilder builder = new System.Text.StringBuilder() ;
                    builder.Append(series.Title) ;
                    builder.Append(": Y(") ;
                    builder.Append(realX.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)) ;
                    builder.Append(")= ") ;
                    builder.Append(yValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)) ;
                    headerText[1] = builder.ToString() ;
                }
            }
            catch(Exception ex)
            {
                AddDebugLog(ex.Message, System.Environment.StackTrace) ;
            }
            tmp = new string[2] ;
            pos = 0 ;
            for(iter = 0 ; iter < headerText.Length ; iter++)
            {
                if(!String.IsNullOrEmpty(headerText[iter]))
                {
                    tmp[pos] = headerText[iter] ;
                    pos++ ;
                }
            }
            tChart1.Header.Lines = tmp ;
        }

        /// <summary>
        /// Rebuilds the header from the stored cursor positions. size counts the title plus one per
        /// active series with an active cursor. When the cursor is off, the readout slot is
        /// emptied, so only the title remains.
        /// </summary>
        void UpdateChartHeaderText()
        {
            string[] tmp ;
            int iter1 ;
            int size = 1 ;
            int iter2 ;
            
            try
            {
                for(iter1 = 0 ; iter1 < tChart1.Series.Count ; iter1++)
                {
                    if(tChart1.Series[iter1].Active && cursorTool1.Active)
                    {
                        double realX = xVal[iter1] * (monitor.MonitorRefreshRate/1000) ;
                        System.Text.StringBuilder builder = new System.Text.StringBuilder() ;
                        builder.Append(tChart1.Series[iter1].Title) ;
                        builder.Append(": Y(") ;
                        builder.Append(realX.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)) ;
                        builder.Append(")= ") ;
                        builder.Append(yVal[iter1].ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)) ;
                        headerText[iter1+1] = builder.ToString() ;
                        size++ ;
                    }
                    else
                    {
                        headerText[iter1+1] = String.Empty ;
                    }
                }
            }
            catch(Exception ex)
            {
                AddDebugLog(ex.Message, System.Environment.StackTrace) ;
            }
            tmp = new string[size] ;
            iter2 = 0 ;
            for(iter1 = 0 ; iter1 < headerText.Length ; iter1++)
            {
                if(!String.IsNullOrEmpty(headerText[iter1]))
                {
                    tmp[iter2] = headerText[iter1] ;
                    iter2++ ;
                }
            }
            tChart1.Header.Lines = tmp ;
        }

        /// <summary>
        /// Runs after each chart paint and overlays the cursor dots only while Show Cursors is
        /// checked.
        /// </summary>
        private void ChartAfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            if(!checkShowCursors.Checked)
            {
                return ;
            }
            g.Brush.Visible = true ;
            g.Brush.Solid = true ;
            DrawCursorDot(g) ;
        }

        /// <summary>
        /// Draws an 8x8 dot centred on the stored cursor position of each active series, in that
        /// series' colour, after converting axis values to pixels.
        /// </summary>
        void DrawCursorDot(Steema.TeeChart.Drawing.Graphics3D g)
        {
            try
            {
                for(int iter = 0 ; iter < tChart1.Series.Count ; iter++)
                {
                    if(tChart1.Series[iter].Active)
                    {
                        int xpos = tChart1.Axes.Bottom.CalcXPosValue(xVal[iter]) ;
                        int ypos = tChart1.Series[iter].GetVertAxis.CalcYPosValue(yVal[iter]) ;
                        g.Brush.Color = tChart1.Series[iter].Color ;
                        g.Ellipse(new Rectangle(xpos-4, ypos-4, 8, 8)) ;
                    }
                }
            }
            catch(Exception ex)
            {
                AddDebugLog(ex.Message, System.Environment.StackTrace) ;
            }
        }

		/// <summary>
		/// IsClosed is set first so that NewValue calls already queued by BeginInvoke return
		/// without touching the chart.
		/// </summary>
		private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			IsClosed = true ;
			DataQueue.NewDacValue -= new NewDacValueEventHandler(NewValue) ;
			Monitoring.MonitorInfoChanged -= new MonitorInfoChangedEventHandler(MonitorInfoChanged) ;
			Monitoring.AllMeasuresCleared -= new AllMeasuresClearedEventHandler(AllMeasuresCleared) ;
		}

        /// <summary>
        /// Bottom-axis labels hold sample indices. Each is rescaled to seconds with one decimal,
        /// and text that does not parse as a number is left unchanged.
        /// </summary>
        void GetAxisLabel(object sender, Steema.TeeChart.GetAxisLabelEventArgs e)
        {
            double dVal = 0 ;
            if(sender == tChart1.Axes.Bottom)
            {
                if(!CYMETRA.MibConvert.ConvertToDouble(e.LabelText, out dVal))
                {
                    return ;
                }
                double realX = dVal * (monitor.MonitorRefreshRate/1000) ;
                e.LabelText = realX.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) ;
            }
        }

		/// <summary>
		/// Rebuilds series 0 from the monitor's full history, using the history index as X so it
		/// matches the X that NewValue assigns. Callers hold the mutex. Each stored value is
		/// unboxed as a double.
		/// </summary>
		private void InitChartWithCurrentValues()
		{
			int iter ;
            int NbOfPointsToDisplay ;
            int indexStart ;

            indexStart = 0 ;
			ArrayList values = monitor.GetValues(eMonitorInfo.DacOvenTemp) ;
			
            Steema.TeeChart.Styles.Series DacOvenSeries = tChart1.Series[0] ;
			DacOvenSeries.Clear() ;
			
            // Example: with 5000 stored values and NbPoints 3600, indexStart = 5000-1-3599 = 1400,
            // so indices 1400..4999 are plotted; with 2000 values all of them are plotted.
            if(!checkLimitedPoints.Checked || values.Count < NbPoints)
            {
                indexStart = 0 ;
                NbOfPointsToDisplay = values.Count ;
            }
            else
            {
                indexStart = values.Count - 1 - (NbPoints - 1);
                NbOfPointsToDisplay = NbPoints ;
            }
            int indexStop = NbOfPointsToDisplay+indexStart ;
            if(indexStop > values.Count)
            {
                indexStop = values.Count ;
            }
            for(iter = indexStart ; iter < indexStop ; iter++)
            {
                double val = (double)values[iter] ;
                DacOvenSeries.Add(iter, val);
            }
		}

		/// <summary>
		/// The series is active only while the monitor reports that DacOvenTemp is being monitored.
		/// The cursor is active only when the series is and Show Cursors is checked.
		/// </summary>
		private void MonitorInfoChanged(object sender, System.EventArgs e)
		{
			if(IsClosed)
			{
				return ;
			}
            if(monitor.MustMonitorInfo(eMonitorInfo.DacOvenTemp))
            {
                tChart1.Series[0].Active = true ;
                cursorTool1.Active = checkShowCursors.Checked ;
            }
            else
            {
                tChart1.Series[0].Active = false ;
                cursorTool1.Active = false ;
            }
		}

		/// <summary>
		/// Called from DataQueue, possibly off the UI thread; in that case the same call is
		/// re-posted to the UI thread with BeginInvoke and this one returns.
		/// </summary>
		protected void NewValue(Dictionary<eMonitorInfo, double> dico)
		{
			if(tChart1.InvokeRequired)
			{
				BeginInvoke(dNewValue, new object[]{dico}) ;
                return ;
			}
			// While frozen, values are dropped here; OnFreeze rebuilds from the history when
			// unfrozen.
			if(IsClosed || IsDisposed || checkFreeze.Checked)
			{
				return ;
			}
			if((tChart1.Series.Count != 1) || !dico.ContainsKey(eMonitorInfo.DacOvenTemp))
			{
				return ;
			}
			mutex.WaitOne() ;
            Steema.TeeChart.Styles.Series seriesDacOven = tChart1.Series[0] ;
			// Repainting is suspended so the delete and add show as a single redraw.
			tChart1.AutoRepaint = false ;
            bool removePoint = false ;
            // Deletes enough old points that the add leaves exactly NbPoints: with 3600 points and
            // NbPoints 3600 one is removed; after NbPoints is lowered to 100, 3501 are removed,
            // leaving 99 plus the new one.
            if(checkLimitedPoints.Checked && seriesDacOven.Count >= this.NbPoints)
			{
				seriesDacOven.Delete(0, seriesDacOven.Count - NbPoints + 1);
                removePoint = true ;
			}
            // X is the last index of the monitor's history, the same scale
            // InitChartWithCurrentValues uses.
            seriesDacOven.Add(monitor.GetValues(eMonitorInfo.DacOvenTemp).Count-1, dico[eMonitorInfo.DacOvenTemp]);
            // After trimming, a cursor left of the visible range is moved to the new left edge.
            if(removePoint && checkShowCursors.Checked && (cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue))
            {
                cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue ;
            }
            // Ckeck to adjust the scale..
            if(checkLimitedPoints.Checked)
            {
                // While limited, the bottom axis is manual (see OnClickLimitedPoints), so its
                // range is pinned to the first and last remaining X on each update.
                tChart1.Axes.Bottom.Minimum = seriesDacOven.XValues.First;  
                tChart1.Axes.Bottom.Maximum = seriesDacOven.XValues.Last ;
            }
            tChart1.AutoRepaint = true;
            tChart1.Invalidate() ;
            mutex.ReleaseMutex() ;
        }
        
        /// <summary>
        /// Empties every series; it is also called directly to reset the chart before a rebuild.
        /// </summary>
        private void AllMeasuresCleared(object sender, System.EventArgs e)
        {
            for(int iter = 0 ; iter < tChart1.Series.Count ; iter++)
            {
                tChart1.Series[iter].Clear();
            }
        }

        private void OnClickAutoScale(object sender, System.EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox ;
            if(checkBox == null)
            {
                return ;
            }
            double MaxVal = 0 ;
            double MinVal = 0 ;
            // Going to manual scale needs both bounds to parse; if either fails, the axis stays
            // automatic.
            if(!checkBox.Checked)
            {
                if(!CYMETRA.MibConvert.ConvertToDouble(textMinimum.Text, out MinVal))
                {
                    return ;
                }
                if(!CYMETRA.MibConvert.ConvertToDouble(textMaximum.Text, out MaxVal))
                {
                    return ;
                }
                tChart1.Axes.Left.Maximum = MaxVal ;
                tChart1.Axes.Left.Minimum = MinVal ;
            }
            tChart1.Axes.Left.Automatic = checkBox.Checked ;
        }

        private void OnClickLimitedPoints(object sender, System.EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox ;
            if(checkBox == null)
            {
                return ;
            }
            // When the limit is turned on, the bottom axis goes manual and its range is set by the
            // next NewValue.
            if(checkBox.Checked)
            { 
                // NbPoints is parsed straight into the field. If parsing fails or the count is not
                // positive, the box is unchecked so the limit is never on with a bad count.
                if(!CYMETRA.MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out this.NbPoints) || this.NbPoints <= 0)
                {
                    checkLimitedPoints.Checked = false ;
                    return ;
                }
                tChart1.Axes.Bottom.Automatic = false ;
            }
            else
            {
                // Turning the limit off replots the whole history under the mutex and gives the
                // axis back to automatic scaling.
                this.mutex.WaitOne() ;
                AllMeasuresCleared(this, System.EventArgs.Empty) ;
                InitChartWithCurrentValues() ;
                tChart1.Axes.Bottom.Automatic = true ;
                this.mutex.ReleaseMutex() ;
            }
        }

        private void OnChangeMinimum(object sender, System.EventArgs e)
        {
            // Typed bounds are ignored while auto scale is on, and unparseable text is ignored
            // too.
            if(checkAutoScale.Checked)
            {
                return ;
            }
            double MinVal = 0;
            if(!CYMETRA.MibConvert.ConvertToDouble(textMinimum.Text, out MinVal))
            {
                return ;
            }
            tChart1.Axes.Left.Minimum = MinVal ;
        }

        private void OnChangeMaximum(object sender, System.EventArgs e)
        {
            if(checkAutoScale.Checked)
            {
                return ;
            }
            double MaxVal = 0;
            if(!CYMETRA.MibConvert.ConvertToDouble(textMaximum.Text, out MaxVal))
            {
                return ;
            }
            tChart1.Axes.Left.Maximum = MaxVal ;
        }

        private void OnShowCursors(object sender, System.EventArgs e)
        {
            CheckBox sender_obj = sender as CheckBox ;
            if(sender_obj == null)
            {
                return ;
            }
            // The cursor is allowed only while the series is active. The header is refreshed so
            // the readout appears or disappears with it.
            if(tChart1.Series[0].Active)
            {
                cursorTool1.Active = sender_obj.Checked ;
            }
            else
            {
                cursorTool1.Active = false ;
            }
            UpdateChartHeaderText() ;
        }

        private void OnChangeNbPoints(object sender, System.EventArgs e)
        {
            // The local shadows the field, so the field changes only when the text parses to a
            // positive count.
            int NbPoints = 0 ;
            if(!CYMETRA.MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
            {
                return ;
            }
            // A new limit only takes effect on the next NewValue, which removes the surplus points
            // in one delete.
            this.NbPoints = NbPoints ;
        }

        private void OnFreeze(object sender, System.EventArgs e)
        {
            CheckBox acb = sender as CheckBox ;
            if(acb == null)
            {
                return ;
            }
            // Freezing needs no action here because NewValue checks the box. Unfreezing replots
            // from the history to fill the values dropped meanwhile.
            if(!acb.Checked)
            {
                this.mutex.WaitOne() ;
                InitChartWithCurrentValues() ;
                this.mutex.ReleaseMutex() ;                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose() ;
            }
            base.Dispose(disposing) ;
        }

        /// <summary>
        /// Creates and lays out the controls and wires their handlers. It binds the cursor tool to
        /// the single line series with vertical snapping and keeps X values in ascending order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container() ;
            checkLimitedPoints = new CheckBox() ;
            textBoxNbOfpoints = new TextBox() ;
            label3 = new Label() ;
            label2 = new Label() ;
            textMaximum = new TextBox() ;
            textMinimum = new TextBox() ;
            checkAutoScale = new CheckBox() ;
            tChart1 = new Steema.TeeChart.TChart() ;
            fastLine1 = new Steema.TeeChart.Styles.FastLine() ;
            cursorTool1 = new Steema.TeeChart.Tools.CursorTool() ;
            chartController1 = new Steema.TeeChart.ChartController() ;
            checkShowCursors = new CheckBox() ;
            checkFreeze = new CheckBox() ;
            SuspendLayout() ;

            checkLimitedPoints.AutoSize = true ;
            checkLimitedPoints.Checked = true ;
            checkLimitedPoints.CheckState = CheckState.Checked ;
            checkLimitedPoints.Location = new Point(12, 356) ;
            checkLimitedPoints.Name = "checkLimitedPoints" ;
            checkLimitedPoints.Size = new Size(91, 17) ;
            checkLimitedPoints.TabIndex = 1 ;
            checkLimitedPoints.Text = "Limited Points" ;
            checkLimitedPoints.UseVisualStyleBackColor = true ;
            checkLimitedPoints.Click += new System.EventHandler(OnClickLimitedPoints) ;

            textBoxNbOfpoints.Location = new Point(12, 379) ;
            textBoxNbOfpoints.Name = "textBoxNbOfpoints" ;
            textBoxNbOfpoints.Size = new Size(60, 20) ;
            textBoxNbOfpoints.TabIndex = 2 ;
            textBoxNbOfpoints.Text = "3600" ;
            textBoxNbOfpoints.TextChanged += new System.EventHandler(OnChangeNbPoints) ;

            label3.AutoSize = true ;
            label3.Location = new Point(8, 285) ;
            label3.Name = "label3" ;
            label3.Size = new Size(51, 13) ;
            label3.TabIndex = 15 ;
            label3.Text = "Maximum" ;

            label2.AutoSize = true ;
            label2.Location = new Point(8, 247) ;
            label2.Name = "label2" ;
            label2.Size = new Size(48, 13) ;
            label2.TabIndex = 14 ;
            label2.Text = "Minimum" ;

            textMaximum.Location = new Point(11, 301) ;
            textMaximum.Name = "textMaximum" ;
            textMaximum.Size = new Size(91, 20) ;
            textMaximum.TabIndex = 13 ;
            textMaximum.TextChanged += new System.EventHandler(OnChangeMaximum) ;

            textMinimum.Location = new Point(11, 263) ;
            textMinimum.Name = "textMinimum" ;
            textMinimum.Size = new Size(90, 20) ;
            textMinimum.TabIndex = 12 ;
            textMinimum.TextChanged += new System.EventHandler(OnChangeMinimum) ;

            checkAutoScale.AutoSize = true ;
            checkAutoScale.Checked = true ;
            checkAutoScale.CheckState = CheckState.Checked ;
            checkAutoScale.Location = new Point(12, 226) ;
            checkAutoScale.Name = "checkAutoScale" ;
            checkAutoScale.Size = new Size(78, 17) ;
            checkAutoScale.TabIndex = 11 ;
            checkAutoScale.Text = "Auto Scale" ;
            checkAutoScale.UseVisualStyleBackColor = true ;
            checkAutoScale.Click += new System.EventHandler(OnClickAutoScale) ;

            tChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right ;
            tChart1.Aspect.View3D = false ;
            tChart1.Aspect.ZOffset = 0 ;
            tChart1.Axes.Bottom.AxisPen.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Bottom.Grid.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Bottom.Grid.Style = DashStyle.Solid ;
            tChart1.Axes.Bottom.Labels.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Axes.Bottom.MinorTicks.Visible = false ;
            tChart1.Axes.Bottom.Ticks.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Bottom.Title.Font.Brush.Color = Color.White ;
            tChart1.Axes.Depth.AxisPen.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Depth.Grid.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Depth.Grid.Style = DashStyle.Solid ;
            tChart1.Axes.Depth.Labels.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Axes.Depth.MinorTicks.Visible = false ;
            tChart1.Axes.Depth.Ticks.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.DepthTop.AxisPen.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.DepthTop.Grid.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.DepthTop.Grid.Style = DashStyle.Solid ;
            tChart1.Axes.DepthTop.Labels.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Axes.DepthTop.MinorTicks.Visible = false ;
            tChart1.Axes.DepthTop.Ticks.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Left.AxisPen.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Left.Grid.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Left.Grid.Style = DashStyle.Solid ;
            tChart1.Axes.Left.Labels.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Axes.Left.MinorTicks.Visible = false ;
            tChart1.Axes.Left.Ticks.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Left.Title.Font.Brush.Color = Color.White ;
            tChart1.Axes.Right.AxisPen.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Right.Grid.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Right.Grid.Style = DashStyle.Solid ;
            tChart1.Axes.Right.Labels.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Axes.Right.MinorTicks.Visible = false ;
            tChart1.Axes.Right.Ticks.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Top.AxisPen.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Top.Grid.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.Axes.Top.Grid.Style = DashStyle.Solid ;
            tChart1.Axes.Top.Labels.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Axes.Top.MinorTicks.Visible = false ;
            tChart1.Axes.Top.Ticks.Color = Color.FromArgb(130, 130, 130) ;
            tChart1.BackColor = Color.FromArgb(156, 186, 206) ;
            tChart1.Header.Brush.Gradient.EndColor = Color.FromArgb(255, 255, 0) ;
            tChart1.Header.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Header.Brush.Gradient.SigmaFocus = 0f ;
            tChart1.Header.Brush.Gradient.SigmaScale = 0f ;
            tChart1.Header.Brush.Gradient.StartColor = Color.FromArgb(255, 255, 255) ;
            tChart1.Header.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Legend.Brush.Gradient.EndColor = Color.FromArgb(120, 120, 120) ;
            tChart1.Legend.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Legend.Brush.Gradient.SigmaFocus = 0f ;
            tChart1.Legend.Brush.Gradient.SigmaScale = 0f ;
            tChart1.Legend.Brush.Gradient.StartColor = Color.FromArgb(70, 70, 70) ;
            tChart1.Legend.Brush.Gradient.Visible = true ;
            tChart1.Legend.Font.Brush.Color = Color.FromArgb(255, 255, 255) ;
            tChart1.Legend.Pen.Visible = false ;
            tChart1.Location = new Point(109, 26) ;
            tChart1.Name = "tChart1" ;
            tChart1.Panel.Brush.Color = Color.FromArgb(156, 186, 206) ;
            tChart1.Panel.Brush.Gradient.EndColor = Color.FromArgb(70, 70, 70) ;
            tChart1.Panel.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Panel.Brush.Gradient.SigmaFocus = 0f ;
            tChart1.Panel.Brush.Gradient.SigmaScale = 0f ;
            tChart1.Panel.Brush.Gradient.StartColor = Color.FromArgb(70, 70, 70) ;
            tChart1.Panel.Brush.Gradient.UseMiddle = false ;
            tChart1.Series.Add(fastLine1) ;
            tChart1.Size = new Size(565, 389) ;
            tChart1.TabIndex = 16 ;
            tChart1.Tools.Add(cursorTool1) ;
            tChart1.Walls.Back.Brush.Gradient.EndColor = Color.FromArgb(120, 120, 120) ;
            tChart1.Walls.Back.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Walls.Back.Brush.Gradient.StartColor = Color.FromArgb(70, 70, 70) ;
            tChart1.Walls.Back.Pen.Visible = false ;
            tChart1.Walls.Bottom.Brush.Gradient.EndColor = Color.FromArgb(255, 255, 0) ;
            tChart1.Walls.Bottom.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Walls.Bottom.Brush.Gradient.SigmaFocus = 0f ;
            tChart1.Walls.Bottom.Brush.Gradient.SigmaScale = 0f ;
            tChart1.Walls.Bottom.Brush.Gradient.StartColor = Color.FromArgb(255, 255, 255) ;
            tChart1.Walls.Bottom.Pen.Visible = false ;
            tChart1.Walls.Left.Brush.Gradient.EndColor = Color.FromArgb(255, 255, 0) ;
            tChart1.Walls.Left.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Walls.Left.Brush.Gradient.SigmaFocus = 0f ;
            tChart1.Walls.Left.Brush.Gradient.SigmaScale = 0f ;
            tChart1.Walls.Left.Brush.Gradient.StartColor = Color.FromArgb(255, 255, 255) ;
            tChart1.Walls.Left.Pen.Visible = false ;
            tChart1.Walls.Right.Brush.Color = Color.FromArgb(192, 192, 192) ;
            tChart1.Walls.Right.Brush.Gradient.EndColor = Color.FromArgb(255, 255, 0) ;
            tChart1.Walls.Right.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 0, 0) ;
            tChart1.Walls.Right.Brush.Gradient.SigmaFocus = 0f ;
            tChart1.Walls.Right.Brush.Gradient.SigmaScale = 0f ;
            tChart1.Walls.Right.Brush.Gradient.StartColor = Color.FromArgb(255, 255, 255) ;
            tChart1.Walls.Right.Pen.Visible = false ;

            fastLine1.Color = Color.FromArgb(255, 255, 0) ;
            fastLine1.ColorEach = false ;
            fastLine1.LinePen.Color = Color.FromArgb(255, 255, 0) ;
            fastLine1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None ;
            fastLine1.Marks.Callout.ArrowHeadSize = 8 ;
            fastLine1.Marks.Callout.Brush.Color = Color.Black ;
            fastLine1.Marks.Callout.Distance = 0 ;
            fastLine1.Marks.Callout.Draw3D = false ;
            fastLine1.Marks.Callout.Length = 10 ;
            fastLine1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle ;
            fastLine1.Marks.Callout.Visible = false ;
            fastLine1.Title = "Oven Temp" ;
            fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore ;
            fastLine1.XValues.DataMember = "X" ;
            fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending ;
            fastLine1.YValues.DataMember = "Y" ;

            cursorTool1.Series = fastLine1 ;
            cursorTool1.Snap = true ;
            cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical ;

            chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.x16 ;
            chartController1.Chart = tChart1 ;
            chartController1.LabelValues = true ;
            chartController1.Location = new Point(0, 0) ;
            chartController1.Name = "chartController1" ;
            chartController1.Size = new Size(674, 25) ;
            chartController1.TabIndex = 17 ;
            chartController1.Text = "chartController1" ;

            checkShowCursors.AutoSize = true ;
            checkShowCursors.Location = new Point(12, 178) ;
            checkShowCursors.Name = "checkShowCursors" ;
            checkShowCursors.Size = new Size(91, 17) ;
            checkShowCursors.TabIndex = 18 ;
            checkShowCursors.Text = "Show Cursors" ;
            checkShowCursors.UseVisualStyleBackColor = true ;
            checkShowCursors.Click += new System.EventHandler(OnShowCursors) ;

            checkFreeze.AutoSize = true ;
            checkFreeze.Location = new Point(12, 155) ;
            checkFreeze.Name = "checkFreeze" ;
            checkFreeze.Size = new Size(58, 17) ;
            checkFreeze.TabIndex = 19 ;
            checkFreeze.Text = "Freeze" ;
            checkFreeze.UseVisualStyleBackColor = true ;
            checkFreeze.Click += new System.EventHandler(OnFreeze) ;

            AutoScaleDimensions = new SizeF(6f, 13f) ;
            AutoScaleMode = AutoScaleMode.Font ;
            ClientSize = new Size(674, 415) ;
            Controls.Add(checkFreeze) ;
            Controls.Add(checkShowCursors) ;
            Controls.Add(chartController1) ;
            Controls.Add(tChart1) ;
            Controls.Add(label3) ;
            Controls.Add(label2) ;
            Controls.Add(textMaximum) ;
            Controls.Add(textMinimum) ;
            Controls.Add(checkAutoScale) ;
            Controls.Add(textBoxNbOfpoints) ;
            Controls.Add(checkLimitedPoints) ;
            Name = "ChartDac2" ;
            Text = "DAC Oven Temp" ;
            Load += new System.EventHandler(OnLoad) ;
            FormClosing += new FormClosingEventHandler(OnClosing) ;
            ResumeLayout(false) ;
            PerformLayout() ;
        }

        /// <summary>
        /// Matches NewValue's signature so BeginInvoke can marshal a dictionary of values to the UI
        /// thread.
        /// </summary>
        private delegate void DelNewValue(Dictionary<eMonitorInfo, double> dico) ;
    }
}
