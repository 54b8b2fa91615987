/*
 * Plots two monitored values of the 3230B model, PSU Status and PSU Enable, against sample index
 * in a TeeChart, fed from the model's MonitoringInfos store. OnLoad fills the chart with the
 * stored history and subscribes to the store. Each later Received event appends one point per
 * series on the UI thread, optionally trimming to a rolling window of NbPoints. Two cursor tools,
 * one per series, store their positions in xVal/yVal, which feed both the header text and the dots
 * drawn after each paint. A Mutex guards every series rebuild or append, and IsClosed blocks
 * updates before OnLoad and after OnClosing.
 */
using System;
using CYMETRA;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System.Globalization;
using System.Text;
using System.Diagnostics;

namespace Logical3230BFamily
{
  public partial class ChartPSUStatusForm : CYMETRA.AdvForm
  {
    /// <summary>
    /// The model behind this mib must be a Model3230B: the constructor and the header code cast to
    /// it and use its Monitoring without a null check.
    /// </summary>
    private ICesium3230BMib mib;
    private MonitoringInfos monitor;
    private CYMETRA.ICMClientBase parent;
    private int NbPoints;
    /// <summary>
    /// True from construction until OnLoad and again from OnClosing on; OnMonitoringReceived drops
    /// points while it is set, including ones already queued by BeginInvoke.
    /// </summary>
    private bool IsClosed;
    private PSUStatusInfoForm statusInfoForm;

    /// <summary>
    /// Cached delegate that OnMonitoringReceived passes to BeginInvoke to re-enter itself on the UI
    /// thread.
    /// </summary>
    private DelOnMonitoringReceived dOnMonitoringReceived;

    /// <summary>
    /// Index 0 belongs to series 0 and cursorTool1, index 1 to series 1 and cursorTool2; each pair
    /// holds the chart coordinates that cursor last reported.
    /// </summary>
    private double[] xVal;
    private double[] yVal;

    /// <summary>
    /// Slot 0 is the fixed title; slot 1 is the cursorTool1 line and slot 2 the cursorTool2 line,
    /// with an empty string meaning "not shown".
    /// </summary>
    private string[] headerText;
    /// <summary>
    /// Size of the array handed to Header.Lines: 1 for the title plus one per series whose series
    /// and cursor are both active.
    /// </summary>
    private int NbLinesToDisplay;

    /// <summary>
    /// Acquired on the UI thread around every change to the series; a Mutex lets its owning thread
    /// acquire it again, which OnClickLimitedPoints relies on when it calls OnAllMeasureCleared
    /// while already holding it.
    /// </summary>
    private Mutex mutex;

    public ChartPSUStatusForm( CYMETRA.ICMClientBase parent, ICesium3230BMib mib, CYMETRA.IDebugLog debugLog)
    {
      InitializeComponent();
      this.buttonInfo.ForeColor = TextColor;
      this.buttonInfo.BackColor = DarkBackColor;

      statusInfoForm = null;

      this.xVal = new double[2];
      this.yVal = new double[2];
      for( int i=0; i<2; i++)
      {
        this.xVal[i] = 0.0;
        this.yVal[i] = 0.0;
      }

      // Kept true until OnLoad, so a point that arrives before the form is shown is ignored.
      this.IsClosed = true;
      this.mib = mib;
      this.parent = parent;
      this.mutex = new Mutex();

      Model3230B model = mib.Model as Model3230B;
      this.monitor = model.Monitoring;

      this.dOnMonitoringReceived = new DelOnMonitoringReceived( this.OnMonitoringReceived);

      // Setup the Chart
      this.tChart1.Page.AutoScale = true;
      this.tChart1.Axes.Left.Title.Angle = 90;
      this.tChart1.Axes.Left.Title.Caption = "PSU Status & Enable";
      this.tChart1.Axes.Left.MaximumRound = true;
      this.tChart1.Axes.Left.MinimumRound = true;
      this.tChart1.Axes.Left.Visible = true;
      this.tChart1.Axes.Bottom.Title.Caption = "Time [s]";
      this.tChart1.Axes.Bottom.Automatic = true;
      this.fastLine1.DrawAllPoints = false;
      this.fastLine2.DrawAllPoints = false;
      this.tChart1.Series[0].Title = "PSU Status";
      this.tChart1.Series[1].Title = "PSU Enable";
      this.cursorTool1.Active = false;
      this.cursorTool2.Active = false;

      // Slots 1 and 2 start empty, so the first header shows only the title and NbLinesToDisplay
      // stays 1.
      this.headerText = new string[3];
      this.headerText[0] = "PSU Status & Enable"; // Header Text
      this.headerText[1] = String.Empty;
      this.headerText[2] = String.Empty;

      this.NbLinesToDisplay = 1;
      this.UpdateChartHeaderText();

      // Default rolling window of 3600 points, used only while checkLimitedPoints is ticked.
      this.NbPoints = 3600;
      this.textBoxNbOfpoints.Text = this.NbPoints.ToString( CultureInfo.InvariantCulture);
    }

    private void OnLoad( object sender, EventArgs e)
    {
      this.DisplaySerialNumber( this.parent, this.mib);

      this.IsClosed = false;
      this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler( OnCursorToolChange);
      this.cursorTool2.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler( OnCursorToolChange);
      this.tChart1.AfterDraw += new Steema.TeeChart.PaintChartEventHandler( this.ChartAfterDraw);
      this.tChart1.Zoomed += new EventHandler( OnZoomChanged);
      this.tChart1.UndoneZoom += new EventHandler( OnZoomChanged);
      
      // Init Chart Series
      this.mutex.WaitOne();
      // History is loaded before the Received handler is attached below, so new points are
      // appended after the stored ones rather than racing the reload.
      this.InitChartWithCurrentValues();
      this.mutex.ReleaseMutex();

      // Register Monitoring
      this.monitor.Received += new MonitoringReceivedEventHandler( OnMonitoringReceived);
      this.monitor.AllMeasureCleared += new MonitoringAllMeasuresClearedEventHandler( OnAllMeasureCleared);
    }

    /// <summary>
    /// After a zoom or undo-zoom, a visible cursor whose X lies outside the new bottom axis range
    /// is moved to the middle of that range.
    /// </summary>
    private void OnZoomChanged( object sender, EventArgs e)
    {
      if( this.tChart1.Series[0].Active && this.cursorTool1.Active)
      {
        if( this.cursorTool1.XValue < this.tChart1.Axes.Bottom.Minimum ||
            this.cursorTool1.XValue > this.tChart1.Axes.Bottom.Maximum)
        {
          // Example: with the axis from 100 to 300, the cursor moves to 100 + (300 - 100) / 2 =
          // 200.
          this.cursorTool1.XValue = this.tChart1.Axes.Bottom.Minimum + (this.tChart1.Axes.Bottom.Maximum - this.tChart1.Axes.Bottom.Minimum)/2.0;
        }
      }
      if( this.tChart1.Series[1].Active && this.cursorTool2.Active)
      {
        if( this.cursorTool2.XValue < this.tChart1.Axes.Bottom.Minimum ||
            this.cursorTool2.XValue > this.tChart1.Axes.Bottom.Maximum)
        {
          this.cursorTool2.XValue = this.tChart1.Axes.Bottom.Minimum + (this.tChart1.Axes.Bottom.Maximum - this.tChart1.Axes.Bottom.Minimum)/2.0;
        }
      }
    }

    /// <summary>
    /// Called from the monitoring side on another thread; the first pass only queues a call to
    /// itself on the UI thread and returns.
    /// </summary>
    private void OnMonitoringReceived( object sender, MonitoringEventArgs e)
    {
      if( this.tChart1.InvokeRequired)
      {
        // it's called from a thread so we have to invoke the proper thread to update the display
        this.BeginInvoke( this.dOnMonitoringReceived, new object[] {sender, e} );
        return;
      }

      // While frozen the point is dropped, not buffered; OnFreeze later rebuilds from the store's
      // history.
      if( this.IsClosed || this.IsDisposed || this.checkFreeze.Checked)
      {
        return;
      }
      // Both series take the store's latest X value, so their X values move in step.
      this.mutex.WaitOne();
      Series series1 = this.tChart1.Series[0];
      Series series2 = this.tChart1.Series[1];
      
      // Repaint is held off while points are added and removed, then a single Invalidate redraws
      // once.
      this.tChart1.AutoRepaint = false;

      bool resizeNeeded = false;

      // The counts are taken before the Add, so a series already at the limit gets one point added
      // and at least one removed.
      if( this.checkLimitedPoints.Checked)
      {
        // Check if we have to remove points
        int[] nbpts = new int[2];
        nbpts[0] = series1.Count;
        nbpts[1] = series2.Count;

        series1.Add( this.monitor.GetLastXValue(),
                     this.monitor.GetLastYValue( eMonitorInfo.PsuStatus));
        series2.Add( this.monitor.GetLastXValue(),
                     this.monitor.GetLastYValue( eMonitorInfo.PsuEnable));

        // Example: NbPoints 3600 and 3600 points before the Add give 3601, then Delete(0, 1)
        // leaves 3600; if the limit was just lowered to 1000, Delete(0, 2601) trims to 1000 at
        // once.
        if( nbpts[0] >= NbPoints)
        {
          series1.Delete(0, nbpts[0] - NbPoints + 1);
          resizeNeeded = true;
        }
        if( nbpts[1] >= NbPoints)
        {
          series2.Delete( 0, nbpts[1] - NbPoints + 1);
          resizeNeeded = true;
        }
      }
      else
      {
        series1.Add( this.monitor.GetLastXValue(),
                     this.monitor.GetLastYValue( eMonitorInfo.PsuStatus));
        series2.Add( this.monitor.GetLastXValue(),
                     this.monitor.GetLastYValue( eMonitorInfo.PsuEnable));
      }
      
      // In limited mode the bottom axis is pinned to the first and last X of series 0, so the view
      // scrolls with the window.
      if( this.checkLimitedPoints.Checked)
      {
        this.tChart1.Axes.Bottom.Minimum = series1.XValues.First;
        this.tChart1.Axes.Bottom.Maximum = series1.XValues.Last;
      }

      // Trimming can move the axis minimum past a cursor; only the left edge is checked, since new
      // points extend the right edge.
      if( resizeNeeded)
      {
        if( this.checkShowCursor.Checked)
        {
          try
          {
            if( this.cursorTool1.XValue < this.tChart1.Axes.Bottom.Minimum)
            {
              this.cursorTool1.XValue = this.tChart1.Axes.Bottom.Minimum;
            }
            if( this.cursorTool2.XValue < this.tChart1.Axes.Bottom.Minimum)
            {
              this.cursorTool2.XValue = this.tChart1.Axes.Bottom.Minimum;
            }
          }
          catch( Exception exc)
          {
            this.AddDebugLog( exc.Message, Environment.StackTrace);
          }
        }
      }

      // Repaint is re-enabled before the mutex is released, on every path that reaches this point.
      this.tChart1.AutoRepaint = true;
      this.tChart1.Invalidate();

      this.mutex.ReleaseMutex();
    }

    /// <summary>
    /// Records where each cursor moved and rewrites that cursor's header line, ignoring moves while
    /// cursors are hidden or outside the visible X range.
    /// </summary>
    private void OnCursorToolChange( object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
    {
      Steema.TeeChart.Tools.CursorTool tool = sender as Steema.TeeChart.Tools.CursorTool;
      if( tool == null)
      {
        return;
      }

      if( !this.checkShowCursor.Checked)
      {
        return;
      }

      // Positions outside the bottom axis range leave xVal/yVal and the header unchanged.
      if( e.XValue < this.tChart1.Axes.Bottom.Minimum ||
        e.XValue > this.tChart1.Axes.Bottom.Maximum)
      {
        return;
      }

      // Store X value
      try
      {
        // indexLine is the headerText slot: 1 for cursorTool1, 2 for cursorTool2.
        int indexLine = 0;
        if( tool == this.cursorTool1)
        {
          this.xVal[0] = e.XValue;
          this.yVal[0] = e.YValue;
          indexLine = 1;
        }
        else if( tool == this.cursorTool2)
        {
          this.xVal[1] = e.XValue;
          this.yVal[1] = e.YValue;
          indexLine = 2;
        }
        else
        {
          return;
        }

        UpdateChartHeaderTextForCursor( tool, e.XValue, e.YValue, indexLine);
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    /// <summary>
    /// Rewrites one cursor's header line and republishes the header, without recounting lines;
    /// NbLinesToDisplay is kept by UpdateChartHeaderText.
    /// </summary>
    private void UpdateChartHeaderTextForCursor( Steema.TeeChart.Tools.CursorTool cursor,
                                                 double xValue,
                                                 double yValue,
                                                 int indexLine)
    {
      try
      {
        Series series = cursor.Series;
        if( series.Active && cursor.Active)
        {
          Model3230B model = this.mib.Model as Model3230B;
          // X is converted to time by the monitoring period; example: X = 120 with Period 0.5
          // gives "60.00" in the header.
          double elapsedTime = xValue * model.Monitoring.Period;
          StringBuilder lineText = new StringBuilder();
          lineText.Append( series.Title);
          lineText.Append( ": Y(");
          lineText.Append( elapsedTime.ToString("0.00", CultureInfo.InvariantCulture));
          lineText.Append( ")= ");
          lineText.Append( yValue.ToString("0.00", CultureInfo.InvariantCulture));
          this.headerText[indexLine] = lineText.ToString();
        }

        // Update Chart
        String[] textLine = new string[this.NbLinesToDisplay];
        // Non-empty slots are packed in order into the fixed-size array; a slot beyond
        // NbLinesToDisplay is dropped by the break rather than overflowing.
        int j = 0;
        for( int i=0; i<this.headerText.Length; i++)
        {
          if( !String.IsNullOrEmpty( this.headerText[i]))
          {
            if( j >= textLine.Length)
            {
              break;
            }
            textLine[j] = this.headerText[i];
            j++;
          }
        }
        this.tChart1.Header.Lines = textLine;
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    /// <summary>
    /// Rebuilds both cursor lines from the stored xVal/yVal and recounts NbLinesToDisplay; called
    /// whenever a series or cursor is switched on or off.
    /// </summary>
    private void UpdateChartHeaderText()
    {
      // Reset to the title line alone, then one is added per series with an active cursor.
      this.NbLinesToDisplay = 1;

      try
      {
        for( int i=0; i<this.tChart1.Series.Count; i++)
        {
          Steema.TeeChart.Tools.CursorTool cursor;
          switch(i)
          {
            case 0:
              cursor = this.cursorTool1;
              break;
            case 1:
              cursor = this.cursorTool2;
              break;
            // A series beyond the second returns from the method here, before the header lines are
            // republished.
            default:
              // Not managed!
              return;
          }
          // Series i writes slot i+1; an inactive series or cursor blanks its slot so it drops out
          // of the header.
          if( tChart1.Series[i].Active && cursor.Active)
          {
            Model3230B model = this.mib.Model as Model3230B;
            double elapsedTime = this.xVal[i] * model.Monitoring.Period;
            StringBuilder lineText = new StringBuilder();
            lineText.Append( this.tChart1.Series[i].Title);
            lineText.Append( ": Y(");
            lineText.Append( elapsedTime.ToString("0.00", CultureInfo.InvariantCulture));
            lineText.Append( ")= ");
            lineText.Append( this.yVal[i].ToString("0.00", CultureInfo.InvariantCulture));
            this.headerText[i+1] = lineText.ToString();
            this.NbLinesToDisplay++;
          }
          else
          {
            this.headerText[i+1] = String.Empty;
          }
        }
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }

      // Update Chart
      String[] textLine = new string[this.NbLinesToDisplay];
      // No bounds check is needed here because the count was just computed from the same non-empty
      // slots, the title included.
      int j = 0;
      for( int i=0; i<this.headerText.Length; i++)
      {
        if( !String.IsNullOrEmpty( this.headerText[i]))
        {
          textLine[j] = this.headerText[i];
          j++;
        }
      }
      this.tChart1.Header.Lines = textLine;
    }

    /// <summary>
    /// Draws the cursor dots after the chart paints, only while cursors are shown.
    /// </summary>
    private void ChartAfterDraw( object sender, Steema.TeeChart.Drawing.Graphics3D g)
    {
      if( !this.checkShowCursor.Checked)
      {
        return;
      }
      
      g.Brush.Visible = true;
      g.Brush.Solid = true;
      this.DrawCursorDot( g);
    }

    private void DrawCursorDot( Graphics3D g)
    {
      try
      {
        for( int i=0; i<this.tChart1.Series.Count; i++)
        {
          Series series = this.tChart1.Series[i];
          if( series.Active)
          {
            // Stored chart values are turned into pixel positions using the bottom axis and the
            // series' own vertical axis.
            int xPos = this.tChart1.Axes.Bottom.CalcXPosValue( this.xVal[i]);
            int yPos = series.GetVertAxis.CalcYPosValue( this.yVal[i]);

            g.Brush.Color = series.Color;
            // An 8 by 8 pixel circle centred on the stored point, filled in the series colour.
            g.Ellipse( new Rectangle( xPos - 4, yPos - 4, 8, 8));
          }
        }
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    /// <summary>
    /// Setting IsClosed first makes any update already queued on the UI thread return early once it
    /// runs.
    /// </summary>
    private void OnClosing( object sender, FormClosingEventArgs e)
    {
      // Mark the Closing...
      this.IsClosed = true;

      // Unsubscribes with new delegate instances; removal matches on target and method, so these
      // remove the handlers added in OnLoad.
      this.monitor.Received -= new MonitoringReceivedEventHandler( OnMonitoringReceived);
      this.monitor.AllMeasureCleared -= new MonitoringAllMeasuresClearedEventHandler( OnAllMeasureCleared);
    }

    /// <summary>
    /// Reloads both series from the store's full history, or from its last NbPoints entries when
    /// limited mode is on; callers hold the mutex.
    /// </summary>
    private void InitChartWithCurrentValues()
    {
      int i, j;
      int nbPts, firstPts;
      Series pSeries;

      nbPts = 0;
      firstPts = 0;
      // The loop bound is 4, but the default case returns at i = 2, so only series 0 and 1 are
      // loaded.
      for( i=0; i<4; i++)
      {
        eMonitorInfo measureinfo;
        switch( i)
        {
          case 0:
            measureinfo = eMonitorInfo.PsuStatus;
            break;
          case 1:
            measureinfo = eMonitorInfo.PsuEnable;
            break;
          default:
            // abort
            return;
        }
        List<double> yValues = this.monitor.GetYValues( measureinfo);
        List<double> xValues = this.monitor.GetXValues();
      
        pSeries = this.tChart1.Series[i];
        pSeries.Clear();
        // All stored points are used when the window is off or the store holds fewer than
        // NbPoints.
        if( !this.checkLimitedPoints.Checked || yValues.Count < this.NbPoints)
        {
          firstPts = 0;
          nbPts = yValues.Count;
        }
        else
        {
          // Example: 5000 stored points and NbPoints 3600 give firstPts = 4999 - 3599 = 1400, so
          // indices 1400 to 4999, 3600 points, are drawn.
          firstPts = (yValues.Count - 1) - (this.NbPoints - 1); // from 0 to ...
          nbPts = this.NbPoints;
        }

        // perform some protection!
        int lastPts = nbPts + firstPts;
        // Keeps the last index within the Y list even if the window arithmetic overshoots.
        if( lastPts > yValues.Count)
        {
            lastPts = yValues.Count;
        }
        // Y and X are read at the same index, so the store's X and Y lists must line up.
        for( j=firstPts; j<lastPts; j++)
        {
          double yVal = yValues[j];
          double xVal = xValues[j];
          pSeries.Add( xVal, yVal);
        }
      }
    }

    /// <summary>
    /// Empties every series when the store clears its measures; also called directly to restart the
    /// chart before a reload.
    /// </summary>
    private void OnAllMeasureCleared( object sender, MonitoringEventArgs e)
    {
      // Restart the Chart
      this.mutex.WaitOne();
      for( int i=0; i<this.tChart1.Series.Count; i++)
      {
        this.tChart1.Series[i].Clear();
      }

      this.mutex.ReleaseMutex();
    }

    /// <summary>
    /// Unticking auto scale applies the minimum and maximum text boxes; if either does not parse,
    /// the method returns and the axis stays automatic.
    /// </summary>
    private void OnClickAutoScale( object sender, EventArgs e)
    {
      CheckBox checkbox = sender as CheckBox;
      if( checkbox == null)
      {
        return;
      }
      double minval, maxval;
      try
      {
        if( !checkbox.Checked)
        {
          if( !CYMETRA.MibConvert.ConvertToDouble( this.textMinimum.Text, out minval))
          {
            return;
          }
          if( !CYMETRA.MibConvert.ConvertToDouble( this.textMaximum.Text, out maxval))
          {
            return;
          }

          this.tChart1.Axes.Left.Maximum = maxval;
          this.tChart1.Axes.Left.Minimum = minval;
        }
        // Automatic follows checkAutoScale, so ticking the box re-enables automatic scaling
        // without reading the text boxes.
        this.tChart1.Axes.Left.Automatic = this.checkAutoScale.Checked;
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    /// <summary>
    /// Either way the chart is cleared and rebuilt from history, so switching the window on or off
    /// applies to the points already shown.
    /// </summary>
    private void OnClickLimitedPoints( object sender, EventArgs e)
    {
      CheckBox checkbox = sender as CheckBox;
      if( checkbox == null)
      {
        return;
      }

      try
      {
        // Text that does not parse, or a count of zero or less, unticks the box again instead of
        // enabling the window.
        if( checkbox.Checked)
        {
          // Need to Setup the Scale to enable for bottom
          if( !CYMETRA.MibConvert.ConvertToInt( this.textBoxNbOfpoints.Text, out this.NbPoints) || this.NbPoints <= 0)
          {
            this.checkLimitedPoints.Checked = false;
            return;
          }

          // clear then !
          this.mutex.WaitOne();
          // Runs while this thread already holds the mutex; the nested WaitOne in
          // OnAllMeasureCleared succeeds because a Mutex can be re-acquired by its owner.
          this.OnAllMeasureCleared( this, new MonitoringEventArgs( 0, 0, new TimeSpan(), true));
          this.InitChartWithCurrentValues();
          this.tChart1.Axes.Bottom.Automatic = true;
          this.mutex.ReleaseMutex();
        }
        else
        {
          // clear then !
          this.mutex.WaitOne();
          this.OnAllMeasureCleared( this, new MonitoringEventArgs( 0, 0, new TimeSpan(), true));
          this.InitChartWithCurrentValues();
          this.tChart1.Axes.Bottom.Automatic = true;
          this.mutex.ReleaseMutex();
        }
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    /// <summary>
    /// Manual axis limits apply as the user types, and only while auto scale is off; text that does
    /// not parse is ignored.
    /// </summary>
    private void OnChangeMinimum( object sender, EventArgs e)
    {
      double minVoltageValue;
      if( this.checkAutoScale.Checked)
      {
        // do nothing
      }
      else
      {
        if( !CYMETRA.MibConvert.ConvertToDouble( this.textMinimum.Text, out minVoltageValue))
        {
          return;
        }
        this.tChart1.Axes.Left.Minimum = minVoltageValue;
      }
    }

    private void OnChangeMaximum( object sender, EventArgs e)
    {
      double maxVoltageValue;
      if( this.checkAutoScale.Checked)
      {
        // do nothing
      }
      else
      {
        if( !CYMETRA.MibConvert.ConvertToDouble( this.textMaximum.Text, out maxVoltageValue))
        {
          return;
        }
        this.tChart1.Axes.Left.Maximum = maxVoltageValue;
      }
    }

    /// <summary>
    /// Shows or hides each cursor, but only for a series that is active; a cursor shown off-screen
    /// is recentred on the visible X range.
    /// </summary>
    private void OnShowCursors( object sender, EventArgs e)
    {
      CheckBox checkbox = sender as CheckBox;
      if( checkbox == null)
      {
        return;
      }

      try
      {
        // Series and Cursor 1
        if( this.tChart1.Series[0].Active)
        {
          this.cursorTool1.Active = checkbox.Checked;
          // Same middle-of-range rule as in OnZoomChanged.
          if( this.cursorTool1.XValue < this.tChart1.Axes.Bottom.Minimum ||
            this.cursorTool1.XValue > this.tChart1.Axes.Bottom.Maximum)
          {
            this.cursorTool1.XValue = this.tChart1.Axes.Bottom.Minimum + (this.tChart1.Axes.Bottom.Maximum - this.tChart1.Axes.Bottom.Minimum)/2.0;
          }
        }
        else
        {
          this.cursorTool1.Active = false;
        }
        
        // Series and Cursor 2
        if( this.tChart1.Series[1].Active)
        {
          this.cursorTool2.Active = checkbox.Checked;
          if( this.cursorTool2.XValue < this.tChart1.Axes.Bottom.Minimum ||
            this.cursorTool2.XValue > this.tChart1.Axes.Bottom.Maximum)
          {
            this.cursorTool2.XValue = this.tChart1.Axes.Bottom.Minimum + (this.tChart1.Axes.Bottom.Maximum - this.tChart1.Axes.Bottom.Minimum)/2.0;
          }
        }
        else
        {
          this.cursorTool2.Active = false;
        }

        UpdateChartHeaderText();
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    private void OnChangeNbPoints( object sender, EventArgs e)
    {
      // Held so the limit cannot change between the count and the Delete in OnMonitoringReceived.
      this.mutex.WaitOne();
      int newNbPts;
      if( CYMETRA.MibConvert.ConvertToInt( this.textBoxNbOfpoints.Text, out newNbPts) && newNbPts > 0)
      {
        // The new limit takes effect on the next received point. Text that does not parse, or a
        // count that is not positive, keeps the previous limit.
        this.NbPoints = newNbPts;
      }
      this.mutex.ReleaseMutex();
    }

    /// <summary>
    /// While frozen, OnMonitoringReceived drops points, so releasing the freeze reloads the chart
    /// from the store to fill the gap.
    /// </summary>
    private void OnFreeze( object sender, EventArgs e)
    {
      CheckBox checkbox = sender as CheckBox;
      if( checkbox == null)
      {
        return;
      }

      if( !checkbox.Checked)
      {
        // Update Chart when the freeze is released...
        this.mutex.WaitOne();
        this.InitChartWithCurrentValues();
        this.mutex.ReleaseMutex();
      }
    }

    /// <summary>
    /// Keeps at most one info window; it is reused while it exists.
    /// </summary>
    private void OnOpenInfo( object sender, EventArgs e)
    {
      // Create and display the form
      if( statusInfoForm == null)
      {
        statusInfoForm = new PSUStatusInfoForm();
        // When the window is closed and disposed the field is cleared, so the next click creates a
        // new one.
        statusInfoForm.Disposed += new EventHandler( this.OnInfoDisposed);
      }
      statusInfoForm.Show();
    }

    private void OnInfoDisposed( object sender, EventArgs e)
    {
      statusInfoForm = null;
    }

    /// <summary>
    /// Switches the PSU Status series and its cursor together, then refreshes the header and
    /// legend.
    /// </summary>
    private void OnPSUStatus( object sender, EventArgs e)
    {
      CheckBox checkbox = sender as CheckBox;
      if( checkbox == null)
      {
        return;
      }

      try
      {
        // The cursor's current position is copied into the stored values before the series is
        // turned on, so the header and dot start where the cursor is.
        if( checkbox.Checked && this.checkShowCursor.Checked)
        {
          xVal[0] = this.cursorTool1.XValue;
          yVal[0] = this.cursorTool1.YValue;
        }
        // The cursor is active only if its series is on and cursors are shown.
        this.tChart1.Series[0].Active = checkbox.Checked;
        this.cursorTool1.Active = checkbox.Checked && this.checkShowCursor.Checked;
        this.UpdateChartHeaderText();
        this.UpdateLegend();
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }
    
    /// <summary>
    /// Same as OnPSUStatus, for series 1 and cursorTool2.
    /// </summary>
    private void OnPSUEnable( object sender, EventArgs e)
    {
      CheckBox checkbox = sender as CheckBox;
      if( checkbox == null)
      {
        return;
      }

      try
      {
        if( checkbox.Checked && this.checkShowCursor.Checked)
        {
          this.xVal[1] = this.cursorTool2.XValue;
          this.yVal[1] = this.cursorTool2.YValue;
        }
        this.tChart1.Series[1].Active = checkbox.Checked;
        this.cursorTool2.Active = checkbox.Checked && this.checkShowCursor.Checked;
        this.UpdateChartHeaderText();
        this.UpdateLegend();
      }
      catch( Exception exc)
      {
        this.AddDebugLog( exc.Message, Environment.StackTrace);
      }
    }

    /// <summary>
    /// The legend style depends on how many series are active.
    /// </summary>
    private void UpdateLegend()
    {
      int i;
      int nbActiveSeries = 0;
      for( i=0; i<this.tChart1.Series.Count; i++)
      {
        if( this.tChart1.Series[i].Active)
        {
          nbActiveSeries ++;
        }
      }

      // With two active series the legend lists series names; with one or none it shows last
      // values.
      if( nbActiveSeries > 1)
      {
        this.tChart1.Legend.LegendStyle = LegendStyles.Series;
      }
      else
      {
        this.tChart1.Legend.LegendStyle = LegendStyles.LastValues;
      }
    }

    // Delegates
    private delegate void DelOnMonitoringReceived( object sender, MonitoringEventArgs e);
  }
}
