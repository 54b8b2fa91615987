using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using CYMETRA;

namespace LogicalCesiumFamily
{
	public partial class ChartDac3 : AdvForm
	{
		private IMonitor monitor;

		private int NbPoints;

		private bool IsClosed;

		private delegate void DelNewValue(Dictionary<eMonitorInfo, double> dico);

		private DelNewValue dNewValue;

		// double for a particular series
		private double[] xVal;
		private double[] yVal;

		private string[] headerText;

		// I need a mutex because of the display when I change the X interval
		// It is used to make the thread safe
		private Mutex mutex;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="mib">The MIB giving access to the monitoring</param>
		/// <param name="debugLog">The debuglog to add errors</param>
		public ChartDac3(ICesiumMib mib, IDebugLog debugLog)
			: base(debugLog)
		{
			InitializeComponent();

			mutex = new Mutex();

			// init cursor values to 0, there is 1 series in this chart
			xVal = new double[1];
			yVal = new double[1];
			for (int series = 0; series < 1; series++)
			{
				xVal[series] = 0;
				yVal[series] = 0;
			}

			// Init variables
			IsClosed = true;
			monitor = mib.Monitoring;

			// Init delegates
			dNewValue = NewValue;

			// Chart options
			tChart1.Page.AutoScale = true;
			tChart1.Axes.Left.Title.Angle = 90; // rotates the y axis title
			tChart1.Axes.Left.Title.Caption = "Voltage [V]";
			tChart1.Axes.Bottom.Title.Caption = "Time [s]"; // time in s now
			// The visible scroll bar for X axis
			tChart1.Axes.Bottom.Automatic = true;

			// Remove the decimals for left axis
			tChart1.Axes.Left.MaximumRound = true;
			tChart1.Axes.Left.MinimumRound = true;
			
			fastLine1.DrawAllPoints = false; // speeds up the line series

			// There is only 1 plot now
			cursorTool1.Active = false;
			headerText = new string[2];
			headerText[0] = "DAC ME High Voltage";
			headerText[1] = String.Empty;

			UpdateChartHeaderText();

			// Init the number of points to draw with the one in texbox
			NbPoints = 3600;
			textBoxNbOfpoints.Text = NbPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Opening of the form.
		/// </summary>
		/// <param name="sender">Object which has sent the event.</param>
		/// <param name="e">The event.</param>
		private void OnLoad(object sender, EventArgs e)
		{
			IsClosed = false;
			cursorTool1.Change += OnCursorToolChange;

			// Draw a dot at Cursor location
			tChart1.AfterDraw += ChartAfterDraw;

			// To format displayed x axis
			tChart1.GetAxisLabel += GetAxisLabel;

			// Otherwise the gauge will not be correct
			mutex.WaitOne();
			// Series activity and cursor state are set before the current history is loaded.
			// IsClosed is already false here, so MonitorInfoChanged is not skipped.
			MonitorInfoChanged(this, EventArgs.Empty);
			InitChartWithCurrentValues();
			mutex.ReleaseMutex();

			// The event which sends the new values
			DataQueue.NewDacValue += NewValue;

			// Event for active series
			Monitoring.MonitorInfoChanged += MonitorInfoChanged;

			// Event to refresh the Chart
			Monitoring.AllMeasuresCleared += AllMeasuresCleared;
		}

		/// <summary>
		/// The cursor has been moved on at least on series
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">The Cursor position and value</param>
		private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
		{
			CursorTool cursor = sender as CursorTool;
			if (cursor == null)
			{
				return;
			}

			// I need the x and y values to draw the little dot
			xVal[0] = e.XValue;
			yVal[0] = e.YValue;

			UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue);
		}

		/// <summary>
		/// Updates the chart header text according to the cursors positions of the only active series.
		/// </summary>
		/// <param name="cursor">The cursor of the active series.</param>
		/// <param name="xValue">The x value of the cursor.</param>
		/// <param name="yValue">The y value of the cursor.</param>
		private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue)
		{
			int index;
			string[] newLines;
			int newIndex;

			try
			{
				Series series = cursor.Series;
				// Only if the curor if active on this series
				if (series.Active && cursor.Active)
				{
					// X is a sample index; multiplying by the refresh rate divided by 1000 turns
					// it into seconds. Example: index 120 at a rate of 500 gives 60.00. If
					// MonitorRefreshRate is an integer type, the division by 1000 is an integer
					// division.
					double newX = xValue * (monitor.MonitorRefreshRate / 1000);
					StringBuilder SB = new StringBuilder();
					SB.Append(series.Title);
					SB.Append(": Y(");
					SB.Append(newX.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					SB.Append(")= ");
					SB.Append(yValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
					headerText[1] = SB.ToString();
				}
			}
			catch (Exception Ex)
			{
				AddDebugLog(Ex.Message, Environment.StackTrace);
			}

			// The header lines are headerText without its empty entries, in the same order, so an
			// empty cursor line leaves no blank row.
			newLines = new string[2];
			newIndex = 0;
			for (index = 0; index < headerText.Length; index++)
			{
				// Only if not empty
				if (!String.IsNullOrEmpty(headerText[index]))
				{
					newLines[newIndex] = headerText[index];
					newIndex++;
				}
			}
			tChart1.Header.Lines = newLines;
		}
		/// <summary>
		/// Updates the chart header text according to the cursors positions of all series.
		/// </summary>
		private void UpdateChartHeaderText()
		{
			int index;
			int nbLines = 1;
			string[] newLines;
			int newIndex;

			try
			{
				// One line per serie.
				// If a serie's cursor is not active, the serie line is set to empty.
				for (index = 0; index < tChart1.Series.Count; index++)
				{
					// headerText holds the title at index 0, then one line per series at index +
					// 1; xVal and yVal hold one cursor value per series index.
					if (tChart1.Series[index].Active && cursorTool1.Active)
					{
						double newX = xVal[index] * (monitor.MonitorRefreshRate / 1000);
						StringBuilder SB = new StringBuilder();
						SB.Append(tChart1.Series[index].Title);
						SB.Append(": Y(");
						SB.Append(newX.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
						SB.Append(")= ");
						SB.Append(yVal[index].ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
						headerText[index + 1] = SB.ToString();
						nbLines++;
					}
					else
					{
						headerText[index + 1] = String.Empty;
					}
				}
			}
			catch (Exception Ex)
			{
				AddDebugLog(Ex.Message, Environment.StackTrace);
			}

			// Remove blank lines
			newLines = new string[nbLines];
			newIndex = 0;
			for (index = 0; index < headerText.Length; index++)
			{
				// Only if not empty
				if (!String.IsNullOrEmpty(headerText[index]))
				{
					newLines[newIndex] = headerText[index];
					newIndex++;
				}
			}
			tChart1.Header.Lines = newLines;
		}

		/// <summary>
		/// Event called after that the chart is drawn.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="g"></param>
		private void ChartAfterDraw(object sender, Graphics3D g)
		{
			if (!checkShowCursors.Checked)
			{
				return;
			}

			g.Brush.Visible = true;
			g.Brush.Solid = true;

			DrawCursorDot(g);
		}

		/// <summary>
		/// Draws a colored dot at the cursor location, over the bottom axis.
		/// Must be done at AfterDraw event to make it visible over the axis.
		/// </summary>
		private void DrawCursorDot(Graphics3D g)
		{
			int screenX, screenY;
			Series serie;

			try
			{
				// Display a dot on each series
				for (int serieIndex = 0; serieIndex < tChart1.Series.Count; serieIndex++)
				{
					serie = tChart1.Series[serieIndex];
					if (serie.Active)
					{
						// Drawn in AfterDraw so the 8 px dot, centered on the stored cursor
						// values, lands above the axes and series.
						screenX = tChart1.Axes.Bottom.CalcXPosValue(xVal[serieIndex]);
						screenY = serie.GetVertAxis.CalcYPosValue(yVal[serieIndex]);
						g.Brush.Color = serie.Color;
						g.Ellipse(new Rectangle(screenX - 4, screenY - 4, 8, 8));
					}
				}
			}
			catch (Exception Ex)
			{
				AddDebugLog(Ex.Message, Environment.StackTrace);
			}
		}

		/// <summary>
		/// Closing of the form.
		/// </summary>
		/// <param name="sender">Object which has sent the event.</param>
		/// <param name="e">The event.</param>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			IsClosed = true;
			DataQueue.NewDacValue -= NewValue;
			Monitoring.MonitorInfoChanged -= MonitorInfoChanged;
			Monitoring.AllMeasuresCleared -= AllMeasuresCleared;
		}

		/// <summary>
		/// The event to format the bottom axis
		/// </summary>
		/// <param name="sender">Object which has sent the event.</param>
		/// <param name="e">The event.</param>
		private void GetAxisLabel(object sender, GetAxisLabelEventArgs e)
		{
			double newLabelx = 0;

			if ((Axis)sender == tChart1.Axes.Bottom)
			{
				//format the label of the X axis : index -> time in s
				if (!MibConvert.ConvertToDouble(e.LabelText, out newLabelx))
					return;

				// Same index-to-seconds conversion as the header, with one decimal. Labels that do
				// not parse as numbers are left as they are.
				double newX = newLabelx * (monitor.MonitorRefreshRate / 1000);

				e.LabelText = newX.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Fills the chart with the current values
		/// </summary>
		private void InitChartWithCurrentValues()
		{
			int index, firstPoint = 0, lastPoint = 0;
			ArrayList serieChart = monitor.GetValues(eMonitorInfo.DacMEHighVoltage);
			Series serie = tChart1.Series[0];

			serie.Clear();

			if (!checkLimitedPoints.Checked || serieChart.Count < NbPoints)
			{
				firstPoint = 0;
				lastPoint = serieChart.Count;
			}
			else
			{
				// Start index so that exactly NbPoints points are drawn, ending at the last stored
				// value. Example: Count = 5000, NbPoints = 3600 gives firstPoint = 1400, and
				// indices 1400..4999 are drawn.
				firstPoint = (serieChart.Count - 1) - (NbPoints - 1);
				lastPoint = NbPoints;
			}

			// firstPoint + lastPoint is the exclusive end index; in the limited case 1400 + 3600 =
			// 5000 = Count. It is clamped so the loop never reads past the stored values.
			int pointClock = lastPoint + firstPoint;
			if (pointClock > serieChart.Count)
			{
				pointClock = serieChart.Count;
			}

			for (index = firstPoint; index < pointClock; index++)
			{
				double val = (double)serieChart[index];
				// X is the sample index, not a time; the bottom axis labels and the header convert
				// it to seconds.
				serie.Add((double)index, val);
			}
		}

		/// <summary>
		/// The active series have changed: the new monitored params are set.
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">unused</param>
		private void MonitorInfoChanged(object sender, EventArgs e)
		{
			if (IsClosed)
			{
				return;
			}
			if (monitor.MustMonitorInfo(eMonitorInfo.DacMEHighVoltage))
			{
				tChart1.Series[0].Active = true;
				cursorTool1.Active = checkShowCursors.Checked;
			}
			else
			{
				tChart1.Series[0].Active = false;
				cursorTool1.Active = false;
			}
		}

		protected void NewValue(Dictionary<eMonitorInfo, double> dico)
		{
			if (tChart1.InvokeRequired)
			{
				// handle the cross thread problem for Interval.set
				this.BeginInvoke(dNewValue, new object[] { dico });
			}
			else
			{
				if (IsClosed || IsDisposed)
				{
					return;
				}

				// While frozen, incoming values are dropped from the chart only; the monitor keeps
				// them, and unfreezing rebuilds from it.
				if (checkFreeze.Checked)
				{
					return;
				}

				// Hypothesis : there is only 1 Series
				if (tChart1.Series.Count != 1)
				{
					return;
				}

				if (!dico.ContainsKey(eMonitorInfo.DacMEHighVoltage))
				{
					return;
				}
				// I don't want that the display is refreshed when I change the parameters
				// otherwise it would redraw every time
				mutex.WaitOne();
				
				Series serie = tChart1.Series[0];
				// Repaint is suspended while points are deleted and added so the chart is not
				// redrawn for each step; it is turned back on and invalidated at the end.
				tChart1.AutoRepaint = false;

				bool deleteOccurred = false;

				// Hypothesis : 1 Series only
				// I have to Delete tail from series and AxisX
				// before adding a new point so the start position is correct
				if (checkLimitedPoints.Checked && serie.Count >= NbPoints)
				{
					// Before deleting a point, I have to check if the x axis has to follow to cursor
					serie.Delete(0, (serie.Count - NbPoints) + 1);
					deleteOccurred = true;
				}

				// The X of the new point is the index of the latest stored value, so it lines up
				// with the indices InitChartWithCurrentValues uses for the same history.
				serie.Add((double)(monitor.GetValues(eMonitorInfo.DacMEHighVoltage).Count - 1), dico[eMonitorInfo.DacMEHighVoltage]);

				// I need to have the Cursor on the graph even if all datas are outside
				if (deleteOccurred &&
					checkShowCursors.Checked &&
					cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
				{
					// After the tail is dropped the cursor could point left of the first visible
					// sample; it is pulled to the axis minimum so it stays on the chart.
					cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;
				}

				// Follow and update the cursor
				if (checkLimitedPoints.Checked)
				{
					// With limited points the bottom axis is manual, so its range is reset to the
					// first and last X after each new point to scroll with the data.
					tChart1.Axes.Bottom.Minimum = serie.XValues.First;
					tChart1.Axes.Bottom.Maximum = serie.XValues.Last;
				}

				tChart1.AutoRepaint = true;
				tChart1.Invalidate(); // force a refresh of chart
				mutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Clear all the measured Values.
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">unused</param>
		private void AllMeasuresCleared(object sender, EventArgs e)
		{
			for (int index = 0; index < tChart1.Series.Count; index++)
			{
				tChart1.Series[index].Clear();
			}
		}

		private void OnClickAutoScale(object sender, EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
			{
				return;
			}

			// I need to update the maximum and minimum if the autoscale is turn off
			if (!check.Checked)
			{
				double newMaximum;
				double newMinimum;

				// the contents of the bones are checked in TextChange event
				if (!MibConvert.ConvertToDouble(textMinimum.Text, out newMinimum))
				{
					return;
				}
				if (!MibConvert.ConvertToDouble(textMaximum.Text, out newMaximum))
				{
					return;
				}
				// Manual bounds are applied before Automatic is turned off. If either box does not
				// parse, the method returns early and the axis stays automatic while the box
				// appears unchecked.
				tChart1.Axes.Left.Maximum = newMaximum;
				tChart1.Axes.Left.Minimum = newMinimum;
			}
			tChart1.Axes.Left.Automatic = check.Checked;
		}

		private void OnClickLimitedPoints(object sender, EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
			{
				return;
			}

			// If not checked the max number of point is unlimited
			if (check.Checked)
			{
				// the contents of the bones are checked in TextChange event
				if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
				{
					// The text doesn't allow to set a valid NbPoint
					checkLimitedPoints.Checked = false;
					return;
				}

				// When there is a limited number of points on the graph,
				// it's better to follow the cursor on the x axis
				tChart1.Axes.Bottom.Automatic = false;
			}
			else
			{
				mutex.WaitOne();
				// Leaving limited mode rebuilds the series from the full history so points dropped
				// earlier come back.
				AllMeasuresCleared(this, EventArgs.Empty);
				InitChartWithCurrentValues();
				tChart1.Axes.Bottom.Automatic = true;
				mutex.ReleaseMutex();
			}
		}

		private void OnChangeMinimum(object sender, EventArgs e)
		{
			double newMinimum;

			if (!checkAutoScale.Checked)
			{
				// the contents of the boxes are checked in TextChange event
				if (!MibConvert.ConvertToDouble(textMinimum.Text, out newMinimum))
				{
					return;
				}
				tChart1.Axes.Left.Minimum = newMinimum;
			}
		}

		private void OnChangeMaximum(object sender, EventArgs e)
		{
			double newMaximum;

			if (!checkAutoScale.Checked)
			{
				// the contents of the boxes are checked in TextChange event
				if (!MibConvert.ConvertToDouble(textMaximum.Text, out newMaximum))
				{
					return;
				}
				tChart1.Axes.Left.Maximum = newMaximum;
			}
		}

		private void OnShowCursors(object sender, EventArgs e)
		{
			// I want that the cursor appears if the series is already active
			CheckBox check = sender as CheckBox;
			if (check == null)
			{
				return;
			}
			// Updates the cursors
			if (tChart1.Series[0].Active)
			{
				cursorTool1.Active = check.Checked;
			}
			else
			{
				cursorTool1.Active = false;
			}
			UpdateChartHeaderText();
		}

		/// <summary>
		/// Changes the max number of points to display.
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">unused</param>
		private void OnChangeNbPoints(object sender, EventArgs e)
		{
			int newNbPoint;

			// Updates NbPoints
			if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out newNbPoint) && newNbPoint > 0)
			{
				// Invalid or non-positive text keeps the previous NbPoints. The new value takes
				// effect on the next point or rebuild.
				NbPoints = newNbPoint;
			}
		}

		/// <summary>
		/// Resume normal display behavior.
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">unused</param>
		private void OnFreeze(object sender, EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
			{
				return;
			}

			// re-update the values on the chart
			if (!check.Checked)
			{
				mutex.WaitOne();

				// Unfreezing refills the series with everything received while frozen.
				InitChartWithCurrentValues();
				
				mutex.ReleaseMutex();
			}
		}
	}
}
