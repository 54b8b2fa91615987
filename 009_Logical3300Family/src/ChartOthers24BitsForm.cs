using System;
using System.Linq;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
  /// <summary>
  /// Chart forms displaying the 24 Bits others.
  /// </summary>
  public partial class ChartOthers24BitsForm : ChartCommon
  {
    #region Construction
    /// <summary>
    /// Construction of the class.
    /// </summary>
    /// <param name="model">model that keeps relations between UI, state machine and the instrument.</param>
    /// <param name="elementName">This is usually the instrument's label.</param>
    public ChartOthers24BitsForm(Model33xx model, string elementName)
    {
      InitializeComponent();
      
      // Points for the monitoring chart that contains 24 bit elements
      this.m_Monitorinfo = model.Monitoring.MonitorinfoOthers24Bits;
      
      // A null or empty name leaves the default title "Delta Zk" unchanged.
      if (!String.IsNullOrEmpty(elementName))
      { // Add the element name to the title bar of the instruments
        this.Text += " [" + elementName + "]";
      }

      ChartCommon.ApplySelmevoControlFormat(this);

      this.tChart1.Page.AutoScale = true;

      this.model = model;

      // setup chart
      this.tChart1.Axes.Left.Title.Angle = 90;
      this.tChart1.Axes.Left.Title.Caption = "Delta Zk [LSB]";
      this.tChart1.Axes.Left.MaximumRound = true;
      this.tChart1.Axes.Left.MinimumRound = true;
      this.tChart1.Axes.Left.Visible = true;

      this.tChart1.Axes.Bottom.Title.Caption = "Time [s]";
      this.tChart1.Axes.Bottom.Automatic = true;

      // Indices 0 to 3 follow the order in which the designer adds fastLine1..4.
      this.tChart1.Series[0].Title = "Delta Zk OCXO";
      this.tChart1.Series[1].Title = "Delta Zk C-Field";
      this.tChart1.Series[2].Title = "Delta Zk RF Power";
      this.tChart1.Series[3].Title = "Delta Zk LS";

      this.tChart1.Series[0].ShowInLegend = true;
      this.tChart1.Series[1].ShowInLegend = true;
      this.tChart1.Series[2].ShowInLegend = true;
      this.tChart1.Series[3].ShowInLegend = true;

      // Cursors start hidden to match "Show Cursors", which is unchecked by default.
      this.cursorTool1.Active = false;
      this.cursorTool2.Active = false;
      this.cursorTool3.Active = false;
      this.cursorTool4.Active = false;

      // define texts for chart
      ChartName = "Delta Zk";
      // Only the first header line is used. The other four are kept empty.
      headerText = new string[5];
      // A signed 24-bit value spans -2^23 to 2^23 - 1, i.e. -8'388'608 to 8'388'607.
      headerText[0] = "Delta Zk over [-8'388'608 ; 8'388'607] [LSB]";
      headerText[1] = string.Empty;
      headerText[2] = string.Empty;
      headerText[3] = string.Empty;
      headerText[4] = string.Empty;

      // setup input fields
      textBoxNbOfpoints.Text = NbPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);

      // Registered after the axes and series are set up.
      SetChart(tChart1); // register for chart handling actions (like zoom, copy)
    }
    #endregion

    #region Events

    /// <summary>
    /// on form is loading initialize event handlers
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLoad(object sender, EventArgs e)
    {
      // Handle cursor movement, to display values of cursor
      foreach (Steema.TeeChart.Tools.CursorTool t in this.tChart1.Tools)
      {
        // Every tool on the chart is cast to CursorTool. Adding a tool of another kind would throw
        // here during load.
        t.Change += OnCursorToolChange;
      }

      // subscribe to diagnostics changes
      this.Subscribe();
    }

    /// <summary>
    /// Cursor for chart has change event handler.
    /// </summary>
    /// <param name="sender">Should be a cursor tool.</param>
    /// <param name="e">Cursor's new values.</param>
    private void OnCursorToolChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
    {
      Steema.TeeChart.Tools.CursorTool ct = sender as Steema.TeeChart.Tools.CursorTool;
      if (ct == null)
        return;
      // read related status from controls
      if (!this.checkShowCursor.Checked)
      { // cursor display turned off, do nothing
        return;
      }
      // Positions outside the visible time range are ignored, so the header keeps the last value
      // read inside the chart.
      if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum)
      {
        return;
      }
      // cursor display is on
      try
      {
        // Any failure while reading cursor values is dropped, so moving a cursor never raises an
        // error to the user.
        UpdateChartHeaderTextForCursor(ct);
      }
      catch (Exception)
      {
        // do not display
      }
    }

    /// <summary>
    /// on form is closing remove event handlers
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnClosing(object sender, FormClosingEventArgs e)
    {
      // unsubscribe to diagnostics changes
      this.Unsubscribe();
    }

    /// <summary>
    /// Check box for 'autoscale' value has changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnClickAutoScale(object sender, EventArgs e)
    {
      CheckBox cb = sender as CheckBox;
      if (cb == null)
        return;

      double minVal = 0;
      double maxVal = 0;
      // read related values from text boxes
      MibConvert.ConvertToDouble(this.textMinimum.Text, out minVal);
      MibConvert.ConvertToDouble(this.textMaximum.Text, out maxVal);

      SetLeftAutoscale(cb.Checked, minVal, maxVal);
    }

    /// <summary>
    /// Check box for 'limited points' value has changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnClickLimitedPoints(object sender, EventArgs e)
    {
      DislpayLimitedPoints(sender);
    }

    /// <summary>
    /// Text box for 'minimum' value has changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnChangeMinimum(object sender, EventArgs e)
    {
      // read related values from text boxes
      double minVal = 0;
      double maxVal = 0;
      // Both bounds are read on every change because the axis is set from the pair, not from a
      // single value.
      MibConvert.ConvertToDouble(this.textMinimum.Text, out minVal);
      MibConvert.ConvertToDouble(this.textMaximum.Text, out maxVal);

      SetLeftAutoscale(this.checkAutoScale.Checked, minVal, maxVal);
    }

    /// <summary>
    /// Text box for 'maximum' value has changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnChangeMaximum(object sender, EventArgs e)
    {     
      // read related values from text boxes
      double minVal = 0;
      double maxVal = 0;
      MibConvert.ConvertToDouble(this.textMinimum.Text, out minVal);
      MibConvert.ConvertToDouble(this.textMaximum.Text, out maxVal);

      SetLeftAutoscale(this.checkAutoScale.Checked, minVal, maxVal);
    }

    /// <summary>
    /// Check box for 'show cursor' value has changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnShowCursors(object sender, EventArgs e)
    {     
      CheckBox cb = sender as CheckBox;
      if (cb == null)
        return;

      // read related values from check boxes and text boxes
      ShowCursors(cb.Checked);
    }

    /// <summary>
    /// Text box for 'NbPoints' value has changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnChangeNbPoints(object sender, EventArgs e)
    {    
      // read related value from text box
      int nbPt;
      MibConvert.ConvertToInt(this.textBoxNbOfpoints.Text, out nbPt);
      setNbPoint(nbPt);
    }

    /// <summary>
    /// Check box for 'Zk' value has changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnZk(object sender, EventArgs e)
    {
      CheckBox cb = sender as CheckBox;
      if (cb == null)
        return;

      try
      {
        // read related value from check box
        int seriesNumber;
        // Tag holds the series index as text, "0" to "3". A tag that does not parse leaves the
        // chart unchanged. A missing tag throws and is swallowed by the catch below.
        if (!MibConvert.ConvertToInt(cb.Tag.ToString(), out seriesNumber))
          return;

        this.tChart1.Series[seriesNumber].Active = cb.Checked;

        // Tools and Series share the same index because the designer adds cursorTool1..4 in the
        // same order as fastLine1..4. Reordering either collection makes a check box toggle one
        // series but another's cursor.
        Steema.TeeChart.Tools.CursorTool ct = (Steema.TeeChart.Tools.CursorTool)this.tChart1.Tools[seriesNumber];
        // A cursor is shown only while its series is visible and "Show Cursors" is checked. Hiding
        // a series therefore also hides its cursor.
        ct.Active = (cb.Checked && this.checkShowCursor.Checked) ? true : false;

        // update chart text (does not delete)
        UpdateChartHeaderText();
      }
      catch (Exception)
      {
      }
    }

    #endregion
  }
}
