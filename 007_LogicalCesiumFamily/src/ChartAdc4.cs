/*
 * Shows a live chart of two ADC readings, C-Field and Vtune OCXO, taken from the monitoring object
 * of the MIB passed to the constructor. On Load the form subscribes to DataQueue and Monitoring
 * events and fills both series from the monitor's stored history through
 * InitChartWithCurrentValues. After that, NewValue appends each new reading, moving to the UI
 * thread with BeginInvoke when needed. Each point's X value is its index in the monitor's value
 * list, and axis labels and cursor readouts scale it by MonitorRefreshRate/1000 for display. A
 * Mutex orders full rebuilds against appends, check boxes drive visibility, cursors, freezing, a
 * sliding point window and manual Y scaling, and OnClosing removes the same handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using CYMETRA;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace LogicalCesiumFamily
{
	public class ChartAdc4 : AdvForm
	{
		/// <summary>
		/// Has the same parameter list as the NewAdcValue handler, so NewValue can post itself back
		/// to the UI thread.
		/// </summary>
		private delegate void DelNewValue(Dictionary<eMonitorInfo, double> dico);
		private IMonitor monitor = null;
		/// <summary>
		/// Sliding window size used while Limited Points is checked. It is set from
		/// textBoxNbOfpoints and starts at 3600.
		/// </summary>
		private int NbPoints;
		/// <summary>
		/// True until OnLoad and again after OnClosing. MonitorInfoChanged, NewValue and
		/// OnClickLimitedPoints check it before touching the chart.
		/// </summary>
		private bool IsClosed;
		private DelNewValue dNewValue = null;
		/// <summary>
		/// Last cursor position for each series: index 0 belongs to cursorTool1 and the C-Field
		/// series, index 1 to cursorTool2 and the Vtune series. Both the header text and the dots
		/// drawn after each paint read these values.
		/// </summary>
		private double[] xVal;
		private double[] yVal;
		/// <summary>
		/// Three header lines: the title at 0 and the cursor readouts at 1 and 2. Empty entries are
		/// left out when Header.Lines is built.
		/// </summary>
		private string[] headerText;
		/// <summary>
		/// Number of non-empty header lines, used as the size of the array given to Header.Lines.
		/// </summary>
		private int NbLinesToDisplay;
		/// <summary>
		/// Keeps full reloads of the series and incremental appends in NewValue from interleaving.
		/// </summary>
		private Mutex mutex = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBoxNbOfpoints;
		private System.Windows.Forms.CheckBox checkLimitedPoints;
		private System.Windows.Forms.TextBox textMinimum;
		private System.Windows.Forms.TextBox textMaximum;
		private System.Windows.Forms.CheckBox checkAutoScale;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Steema.TeeChart.TChart tChart1;
		private Steema.TeeChart.Styles.FastLine fastLine1;
		private Steema.TeeChart.ChartController chartController1;
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private System.Windows.Forms.CheckBox checkShowCursors;
		private Steema.TeeChart.Styles.FastLine fastLine2;
		private System.Windows.Forms.CheckBox checkVtuneOcxo;
		private System.Windows.Forms.CheckBox checkCField;
		private Steema.TeeChart.Tools.CursorTool cursorTool2;
		private System.Windows.Forms.CheckBox checkFreeze;

	    public ChartAdc4(ICesiumMib mib, IDebugLog debugLog)
            : base(debugLog)
		{
			InitializeComponent();

			mutex = new Mutex();

			xVal = new double[2];
			yVal = new double[2];
			for (int i = 0; i < 2; i++)
			{
				xVal[i] = 0;
				yVal[i] = 0;
			}

			// Blocks the handlers until OnLoad clears it.
			IsClosed = true;
            monitor = mib.Monitoring;
			// Created once, so every cross-thread call in NewValue reuses it.
			dNewValue = new DelNewValue(NewValue);

			tChart1.Page.AutoScale = true;
			tChart1.Axes.Left.Title.Angle = 90;
			tChart1.Axes.Left.Title.Caption = "Current [mA], Vtune [V]";
			tChart1.Axes.Bottom.Title.Caption = "Time [s]";
			tChart1.Axes.Bottom.Automatic = true;
			tChart1.Axes.Left.MaximumRound = true;
			tChart1.Axes.Left.MinimumRound = true;

			fastLine1.DrawAllPoints = false;
			fastLine2.DrawAllPoints = false;
			cursorTool1.Active = false;
			cursorTool2.Active = false;

			headerText = new string[3];
			headerText[0] = "ADC C-Field, Vtune OCXO";
			headerText[1] = String.Empty;
			headerText[2] = String.Empty;
			// At start only the title line has text, so the header shows one line.
			NbLinesToDisplay = 1;
			UpdateChartHeaderText();

			NbPoints = 3600;
			textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
		}

		//
		// Event handlers
		//
		void OnLoad(object sender, EventArgs e)
		{
			// Must be cleared before MonitorInfoChanged runs below, which otherwise returns at
			// once.
			IsClosed = false;

			// events of cursor tools
			cursorTool1.Change += new CursorChangeEventHandler(OnCursorToolChange);
			cursorTool2.Change += new CursorChangeEventHandler(OnCursorToolChange);

			// After draw chart event
			tChart1.AfterDraw += new PaintChartEventHandler(ChartAfterDraw);

			// Bottom axis label
			tChart1.GetAxisLabel += new GetAxisLabelEventHandler(GetAxisLabel);

			// The history is loaded under the mutex before NewValue is subscribed. Appended points
			// then continue the same index sequence as the loaded ones.
			mutex.WaitOne();
			MonitorInfoChanged(this, EventArgs.Empty);
            InitChartWithCurrentValues();
			mutex.ReleaseMutex();

			// notify new adc value
			DataQueue.NewAdcValue += new NewAdcValueEventHandler(NewValue);
			// notify when monitor info changed (to update monitored information)
            Monitoring.MonitorInfoChanged += new MonitorInfoChangedEventHandler(MonitorInfoChanged);
			// Notify cleared
            Monitoring.AllMeasuresCleared += new AllMeasuresClearedEventHandler(AllMeasuresCleared);

			// Both series start hidden. The C-Field and Vtune OCXO boxes are unchecked in the
			// designer, so the user shows each series by checking its box.
			for(int i=0; i< tChart1.Series.Count; i++)
			{
                tChart1.Series[i].Active = false;
			}
		}

        void OnCursorToolChange(object sender, CursorChangeEventArgs e)
		{
			Steema.TeeChart.Tools.CursorTool cursor = sender as Steema.TeeChart.Tools.CursorTool;
			if (cursor == null)
				return;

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
				return;

            UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, indexLine);
		}

        /// <summary>
        /// Rewrites only header line indexLine and keeps the other readout as it was. It then
        /// rebuilds Header.Lines from every non-empty entry, sized by the count
        /// UpdateChartHeaderText last computed.
        /// </summary>
        private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
        {
            try
            {
                Series srs = cursor.Series;
                // When the series or the cursor is inactive, the line keeps its previous text.
                if ((srs.Active) && (cursor.Active))
                {
                    // X is a point index. It gets the same scaling as the bottom axis labels, so
                    // if MonitorRefreshRate/1000 evaluates to 2, index 30 reads as Y(60.00).
                    double x = xValue * (monitor.MonitorRefreshRate/1000);

                    StringBuilder str = new StringBuilder();
                    str.Append(srs.Title); str.Append(": Y(");
                    str.Append(x.ToString("0.00", CultureInfo.InvariantCulture)); str.Append(")= ");
                    str.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));
                    headerText[indexLine] = str.ToString();
                }
            }
            catch (Exception exc)
            {
                // The error is logged, and the header is still rebuilt from the lines that exist.
                AddDebugLog(exc.Message, Environment.StackTrace);
            }

            // Copies the non-empty lines, in order, into the display array: title first, then
            // readouts 1 and 2.
            string[] headerToDisplay = new string[NbLinesToDisplay];
            int j = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (!String.IsNullOrEmpty(headerText[i]))
                {
                    headerToDisplay[j] = headerText[i];
                    j++;
                }
            }
            this.tChart1.Header.Lines = headerToDisplay;
        }

		/// <summary>
		/// Recomputes both cursor readouts from the stored xVal/yVal values. Series i writes header
		/// line i+1, and a line is written only when both the series and its cursor are active.
		/// </summary>
		private void UpdateChartHeaderText()
		{
            // The count restarts at 1 for the title line and grows by one for each readout
            // written.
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
                        // A third series would return from here, before Header.Lines is assigned.
                        default: return;
                    }

                    if ((tChart1.Series[i].Active) && (cursor.Active))
                    {
                        double x = xVal[i] * (monitor.MonitorRefreshRate / 1000);

                        StringBuilder str = new StringBuilder();
                        str.Append(tChart1.Series[i].Title); str.Append(": Y(");
                        str.Append(x.ToString("0.00", CultureInfo.InvariantCulture)); str.Append(")= ");
                        str.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));
                        headerText[i + 1] = str.ToString();
                        NbLinesToDisplay++;
                    }
                    else
                        headerText[i + 1] = String.Empty;
                }
            }
			catch(Exception exc)
			{
				AddDebugLog(exc.Message, Environment.StackTrace);
			}

            string[] headerToDisplay = new string[NbLinesToDisplay];
            int j = 0;
            for (int i = 0; i < headerText.Length; i++)
            {
                if (!String.IsNullOrEmpty(headerText[i]))
                {
                    headerToDisplay[j] = headerText[i];
                    j++;
                }
            }
            this.tChart1.Header.Lines = headerToDisplay;
        }

		/// <summary>
		/// Draws markers only while Show Cursors is checked. The brush is made visible and solid so
		/// the ellipse is filled in the series colour.
		/// </summary>
		void ChartAfterDraw(object sender, Graphics3D g)
		{
            if (!checkShowCursors.Checked)
                return;

			g.Brush.Visible = true;
			g.Brush.Solid = true;

            DrawCursorDot(g);
		}

        private void DrawCursorDot(Graphics3D g)
        {
            try
            {
                for (int i = 0; i < tChart1.Series.Count; i++)
                {
                    Series srs = tChart1.Series[i];
                    if (srs.Active)
                    {
                        // Converts the stored data position to pixels: X through the bottom axis,
                        // Y through the series' own vertical axis. The 8x8 rectangle is centred on
                        // that point.
                        int posX = tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
                        int posY = srs.GetVertAxis.CalcYPosValue(yVal[i]);

                        g.Brush.Color = srs.Color;
                        g.Ellipse(new Rectangle(posX - 4, posY - 4, 8, 8));
                    }
                }
            }
			catch(Exception exc)
			{
				AddDebugLog(exc.Message, Environment.StackTrace);
			}
        }

		/// <summary>
		/// The handlers are removed with new delegate instances. This works because C# delegates to
		/// the same method on the same target compare equal.
		/// </summary>
		void OnClosing(object sender, FormClosingEventArgs e)
		{
			IsClosed = true;

			// notify new adc value
			DataQueue.NewAdcValue -= new NewAdcValueEventHandler(NewValue);
			// notify new monitor info available
            Monitoring.MonitorInfoChanged -= new MonitorInfoChangedEventHandler(MonitorInfoChanged);
			// Notify cleared
            Monitoring.AllMeasuresCleared -= new AllMeasuresClearedEventHandler(AllMeasuresCleared);
		}

		/// <summary>
		/// Labels on the bottom axis are point indexes. They are parsed and rescaled to time with
		/// one decimal. Labels that do not parse, and labels on other axes, are left unchanged.
		/// </summary>
		void GetAxisLabel(object sender, GetAxisLabelEventArgs e)
		{
            if ((Axis)sender == tChart1.Axes.Bottom)
			{
            	double index;
                if (!MibConvert.ConvertToDouble(e.LabelText, out index))
					return;
                double x = index * (monitor.MonitorRefreshRate/1000);
                e.LabelText = x.ToString("0.0", CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Rebuilds both series from the monitor's full history. Each point's X is its index in the
		/// list, matching the Count-1 index NewValue uses for later readings.
		/// </summary>
		private void InitChartWithCurrentValues()
		{
            int i, numPoints, offset;
            double value;
            Series srs;

            offset = 0;
            numPoints = 0;
            ArrayList values = monitor.GetValues(eMonitorInfo.AdcCField);
            srs = tChart1.Series[0];
            srs.Clear();
            // With the limit on and at least NbPoints values, only the newest NbPoints are kept.
            // For example, 5000 values with NbPoints 3600 gives offset 4999-3599 = 1400, so points
            // 1400 to 4999 are added.
            if ((!checkLimitedPoints.Checked) || (values.Count < NbPoints))
            {
                offset = 0;
                numPoints = values.Count;
            }
            else
            {
                offset = (values.Count - 1) - (NbPoints - 1);
                numPoints = NbPoints;
            }
            // In both branches numPoints+offset works out to values.Count. The clamp keeps the
            // loop inside the list regardless.
            int max = numPoints + offset;
            if (max > values.Count)
                max = values.Count;
            for (i = offset; i < max; i++)
            {
                // The ArrayList entries are unboxed, so anything other than a boxed double throws
                // InvalidCastException.
                value = (double)values[i];
                srs.Add(i, value);
            }

            // Same windowing for the Vtune OCXO series, with its own offset.
            values = monitor.GetValues(eMonitorInfo.AdcVtuneOcxo);
            srs = tChart1.Series[1];
            srs.Clear();
            if ((!checkLimitedPoints.Checked) || (values.Count < NbPoints))
            {
                offset = 0;
                numPoints = values.Count;
            }
            else
            {
                offset = (values.Count - 1) - (NbPoints - 1);
                numPoints = NbPoints;
            }
            max = numPoints + offset;
            if (max > values.Count)
                max = values.Count;
            for (i = offset; i < max; i++)
            {
                value = (double)values[i];
                srs.Add(i, value);
            }
		}

		/// <summary>
		/// Enables each box only while the monitor reports that reading as monitored. Otherwise the
		/// box is unchecked and disabled, and the series and its cursor are hidden. When monitoring
		/// resumes, the box is enabled again but is not re-checked.
		/// </summary>
		void MonitorInfoChanged(object sender, EventArgs e)
		{
			if (IsClosed)
				return;

			// C-Field
			if (monitor.MustMonitorInfo(eMonitorInfo.AdcCField) == true)
			{
				checkCField.Enabled = true;
			}
			else
			{
				checkCField.Checked = false;
				checkCField.Enabled = false;
				tChart1.Series[0].Active = false;
				cursorTool1.Active = false;
			}

			// Vtune Ocxo
			if (monitor.MustMonitorInfo(eMonitorInfo.AdcVtuneOcxo) == true)
			{
				checkVtuneOcxo.Enabled = true;
			}
			else
			{
				checkVtuneOcxo.Checked = false;
				checkVtuneOcxo.Enabled = false;
				tChart1.Series[1].Active = false;
				cursorTool2.Active = false;
			}
		}

		/// <summary>
		/// Empties both series. Cursor positions and header text are not reset.
		/// </summary>
		void AllMeasuresCleared(object sender, EventArgs e)
		{
			// Clear graphs
			for(int i=0; i<tChart1.Series.Count; i++)
			{
				tChart1.Series[i].Clear();
			}
		}

		/// <summary>
		/// Readings can arrive from another thread. In that case the call is queued on the UI
		/// thread with BeginInvoke and this call returns at once, so the chart is only changed on
		/// the UI thread. Only keys present in dico are appended.
		/// </summary>
		protected void NewValue(Dictionary<eMonitorInfo, double> dico)
		{
			if (tChart1.InvokeRequired)
			{
				BeginInvoke(dNewValue, new object[1] { dico});
				return;
			}

			// While frozen, readings are dropped rather than queued. Unchecking Freeze refills
			// them from the monitor's history.
			if ((IsClosed == true) || (IsDisposed == true) || (checkFreeze.Checked == true))
				return;
			
			mutex.WaitOne();

			if (tChart1.Series.Count != 2)
				return;

			bool hasNewBinVal = false;
			bool hasNewQuadVal = false;
			Series srsBinVal = null;
			if (dico.ContainsKey(eMonitorInfo.AdcCField) == true)
			{
				srsBinVal = tChart1.Series[0];
				hasNewBinVal = true;
			}
			Series srsQuadVal = null;
			if (dico.ContainsKey(eMonitorInfo.AdcVtuneOcxo) == true)
			{
				srsQuadVal = tChart1.Series[1];
				hasNewQuadVal = true;
			}

			// Auto repaint -> OFF
			tChart1.AutoRepaint = false;

			// Remove old points if max points is reached
			bool bResetAxis = false;
			// Trimming happens before the add, so each series holds exactly NbPoints afterwards.
			if (checkLimitedPoints.Checked == true)
			{
				if (hasNewBinVal == true)
				{
					if (srsBinVal.Count >= NbPoints)
					{
						// Removes enough of the oldest points for one addition. With 3600 points
						// and NbPoints 3600, 1 is removed; after the limit drops to 3000, 601 are
						// removed at once.
						srsBinVal.Delete(0, srsBinVal.Count - NbPoints + 1);
						bResetAxis = true;
					}
				}
				if (hasNewQuadVal == true)
				{
                    if (srsQuadVal.Count >= NbPoints)
					{
						srsQuadVal.Delete(0, srsQuadVal.Count - NbPoints + 1);
						bResetAxis = true;
					}
				}
			}

			// Add new points
			if (hasNewBinVal == true)
			{
                // The X value is the index the reading has as the last entry of the monitor's
                // list.
                srsBinVal.Add((monitor.GetValues(eMonitorInfo.AdcCField).Count - 1), dico[eMonitorInfo.AdcCField]);
			}
			if (hasNewQuadVal == true)
			{
                srsQuadVal.Add((monitor.GetValues(eMonitorInfo.AdcVtuneOcxo).Count - 1), dico[eMonitorInfo.AdcVtuneOcxo]);
			}

			// Do not show cursors that are out of graph
            if ((bResetAxis == true) && (checkShowCursors.Checked == true))
			{
				// After trimming, any cursor left of the new axis minimum is moved onto the
				// minimum.
				if (cursorTool1.XValue < tChart1.Axes.Bottom.MinXValue)
					cursorTool1.XValue = tChart1.Axes.Bottom.MinXValue;
				if (cursorTool2.XValue < tChart1.Axes.Bottom.MinXValue)
					cursorTool2.XValue = tChart1.Axes.Bottom.MinXValue;
			}

			if (checkLimitedPoints.Checked == true)
			{
				if (hasNewBinVal == true)
				{
					// With the limit on, the bottom axis is pinned to the C-Field series span. The
					// Vtune series span is used only when no C-Field reading came in this call.
					tChart1.Axes.Bottom.Minimum = srsBinVal.XValues.First;
					tChart1.Axes.Bottom.Maximum = srsBinVal.XValues.Last;
				}
				else if (hasNewQuadVal == true)
				{
					tChart1.Axes.Bottom.Minimum = srsQuadVal.XValues.First;
					tChart1.Axes.Bottom.Maximum = srsQuadVal.XValues.Last;
				}
			}

			// Auto repaint -> ON
			tChart1.AutoRepaint = true;
			// Repainting was off during the edits, so the chart is redrawn only once, here.
			tChart1.Invalidate();

			mutex.ReleaseMutex();
		}

		//
		// Event handlers
		//
		void OnClickAutoScale(object sender, EventArgs e)
		{
            CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

			// Turning auto scale off applies the Minimum and Maximum boxes first. If either does
			// not parse, the method returns before Automatic is changed.
			if (cb.Checked == false)
			{
				double dMax, dMin;

                if (!MibConvert.ConvertToDouble(textMinimum.Text, out dMin))
                    return;

                if (!MibConvert.ConvertToDouble(textMaximum.Text, out dMax))
                    return;

				tChart1.Axes.Left.Maximum = dMax;
				tChart1.Axes.Left.Minimum = dMin;
			}
			tChart1.Axes.Left.Automatic = cb.Checked;
		}

		void OnClickLimitedPoints(object sender, EventArgs e)
		{
            CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

			// Turning the limit on pins the bottom axis to the current C-Field X range, or to 0..0
			// when that series is empty. Excess points are trimmed on the next NewValue.
			if (cb.Checked == true)
			{
                // The limit is parsed straight into NbPoints. If the text is not a valid positive
                // integer, the limit is switched back off.
                if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
				{
					checkLimitedPoints.Checked = false;
					return;
				}
				if (tChart1.Series[0].XValues.Count == 0)
				{
					tChart1.Axes.Bottom.Minimum = 0.0;
					tChart1.Axes.Bottom.Maximum = 0.0;
				}
				else
				{
					tChart1.Axes.Bottom.Minimum = tChart1.Series[0].XValues.First;
					tChart1.Axes.Bottom.Maximum = tChart1.Series[0].XValues.Last;
				}
				tChart1.Axes.Bottom.Automatic = false;
			}
			else
			{
				// Turning the limit off clears both series under the mutex, reloads the full
				// history and returns the bottom axis to automatic.
				mutex.WaitOne();
				if (IsClosed == false)
				{
					AllMeasuresCleared(this, EventArgs.Empty);
                    InitChartWithCurrentValues();
				}
				tChart1.Axes.Bottom.Automatic = true;
				mutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// The box is applied live only while auto scale is off. Otherwise the text is read when
		/// auto scale is unchecked.
		/// </summary>
		void OnChangeMinimum(object sender, EventArgs e)
		{
			if (checkAutoScale.Checked == false)
			{
				double dMin;

                if (!MibConvert.ConvertToDouble(textMinimum.Text, out dMin))
					return;

				tChart1.Axes.Left.Minimum = dMin;
			}
		}
		/// <summary>
		/// Same rule as OnChangeMinimum, for the axis maximum.
		/// </summary>
		void OnChangeMaximum(object sender, EventArgs e)
		{
			if (checkAutoScale.Checked == false)
			{
				double dMax;

                if (!MibConvert.ConvertToDouble(textMaximum.Text, out dMax))
					return;

				tChart1.Axes.Left.Maximum = dMax;
			}
		}

		/// <summary>
		/// Each cursor follows Show Cursors only while its series is visible. The header is then
		/// rebuilt so readouts appear or disappear with the cursors.
		/// </summary>
		void OnShowCursors(object sender, EventArgs e)
		{
            CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

			if (tChart1.Series[0].Active == true)
				cursorTool1.Active = cb.Checked;
			else
				cursorTool1.Active = false;
			if (tChart1.Series[1].Active == true)
				cursorTool2.Active = cb.Checked;
			else
				cursorTool2.Active = false;

			UpdateChartHeaderText();

		}

		/// <summary>
		/// A valid new limit takes effect on the next NewValue, which trims a larger series in a
		/// single step.
		/// </summary>
		void OnChangeNbPoints(object sender, EventArgs e)
		{
			int nb;
            // Text that does not parse, or is not positive, leaves the previous limit in place.
            if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out nb) && nb > 0)
				NbPoints = nb;
		}

        /// <summary>
        /// When the monitor is not watching C-Field, the click is undone. Otherwise the series and
        /// its cursor follow the box.
        /// </summary>
        void OnClickCField(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

            if (monitor.MustMonitorInfo(eMonitorInfo.AdcCField) == true)
            {
                tChart1.Series[0].Active = cb.Checked;
                cursorTool1.Active = cb.Checked && checkShowCursors.Checked;
                UpdateChartHeaderText();
            }
            else
                cb.Checked = false;
        }

        /// <summary>
        /// Same rule as OnClickCField, for the Vtune OCXO series and cursorTool2.
        /// </summary>
        void OnClickVtuneOCXO(object sender, EventArgs e)
        {
			CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

			if (monitor.MustMonitorInfo(eMonitorInfo.AdcVtuneOcxo) == true)
			{
                tChart1.Series[1].Active = cb.Checked;
                cursorTool2.Active = cb.Checked && checkShowCursors.Checked;
                UpdateChartHeaderText();
			}
			else
				cb.Checked = false;
        }

		void OnFreeze(object sender, EventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			if (cb == null)
				return;

			// Checking Freeze does nothing here, because NewValue reads the box itself. Unchecking
			// it reloads from the monitor's history, which restores readings dropped while frozen.
			if (cb.Checked == false)
			{
				// restore chart
				mutex.WaitOne();
                InitChartWithCurrentValues();
				mutex.ReleaseMutex();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The check boxes are wired to Click rather than CheckedChanged. Setting Checked in code,
		/// as MonitorInfoChanged does, therefore does not run their handlers. Limited Points and
		/// Auto Scale start checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
			this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textMaximum = new System.Windows.Forms.TextBox();
			this.textMinimum = new System.Windows.Forms.TextBox();
			this.checkAutoScale = new System.Windows.Forms.CheckBox();
			this.tChart1 = new Steema.TeeChart.TChart();
			this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
			this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
			this.chartController1 = new Steema.TeeChart.ChartController();
			this.checkShowCursors = new System.Windows.Forms.CheckBox();
			this.checkVtuneOcxo = new System.Windows.Forms.CheckBox();
			this.checkCField = new System.Windows.Forms.CheckBox();
			this.checkFreeze = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			//
			// checkLimitedPoints
			//
			this.checkLimitedPoints.AutoSize = true;
			this.checkLimitedPoints.Checked = true;
			this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkLimitedPoints.Location = new System.Drawing.Point(12, 396);
			this.checkLimitedPoints.Name = "checkLimitedPoints";
			this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
			this.checkLimitedPoints.TabIndex = 1;
			this.checkLimitedPoints.Text = "Limited Points";
			this.checkLimitedPoints.UseVisualStyleBackColor = true;
			this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
			//
			// textBoxNbOfpoints
			//
			this.textBoxNbOfpoints.Location = new System.Drawing.Point(12, 419);
			this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
			this.textBoxNbOfpoints.Size = new System.Drawing.Size(67, 20);
			this.textBoxNbOfpoints.TabIndex = 2;
			this.textBoxNbOfpoints.Text = "3600";
			this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 318);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 13);
			this.label3.TabIndex = 15;
			this.label3.Text = "Maximum";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 280);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "Minimum";
			//
			// textMaximum
			//
			this.textMaximum.Location = new System.Drawing.Point(11, 334);
			this.textMaximum.Name = "textMaximum";
			this.textMaximum.Size = new System.Drawing.Size(91, 20);
			this.textMaximum.TabIndex = 13;
			this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
			//
			// textMinimum
			//
			this.textMinimum.Location = new System.Drawing.Point(11, 296);
			this.textMinimum.Name = "textMinimum";
			this.textMinimum.Size = new System.Drawing.Size(90, 20);
			this.textMinimum.TabIndex = 12;
			this.textMinimum.TextChanged += new System.EventHandler(this.OnChangeMinimum);
			//
			// checkAutoScale
			//
			this.checkAutoScale.AutoSize = true;
			this.checkAutoScale.Checked = true;
			this.checkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutoScale.Location = new System.Drawing.Point(12, 259);
			this.checkAutoScale.Name = "checkAutoScale";
			this.checkAutoScale.Size = new System.Drawing.Size(78, 17);
			this.checkAutoScale.TabIndex = 11;
			this.checkAutoScale.Text = "Auto Scale";
			this.checkAutoScale.UseVisualStyleBackColor = true;
			this.checkAutoScale.Click += new System.EventHandler(this.OnClickAutoScale);
			//
			// tChart1
			//
			this.tChart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tChart1.Aspect.View3D = false;
			this.tChart1.Aspect.ZOffset = 0;
			this.tChart1.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Bottom.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tChart1.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Axes.Bottom.MinorTicks.Visible = false;
			this.tChart1.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Bottom.Title.Font.Brush.Color = System.Drawing.Color.White;
			this.tChart1.Axes.Depth.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Depth.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tChart1.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Axes.Depth.MinorTicks.Visible = false;
			this.tChart1.Axes.Depth.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.DepthTop.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.DepthTop.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tChart1.Axes.DepthTop.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Axes.DepthTop.MinorTicks.Visible = false;
			this.tChart1.Axes.DepthTop.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tChart1.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Axes.Left.MinorTicks.Visible = false;
			this.tChart1.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Left.Title.Font.Brush.Color = System.Drawing.Color.White;
			this.tChart1.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tChart1.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Axes.Right.MinorTicks.Visible = false;
			this.tChart1.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Top.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Top.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tChart1.Axes.Top.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Axes.Top.MinorTicks.Visible = false;
			this.tChart1.Axes.Top.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			this.tChart1.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
			this.tChart1.Cursor = System.Windows.Forms.Cursors.Default;
			this.tChart1.Header.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			this.tChart1.Header.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Header.Brush.Gradient.SigmaFocus = 0F;
			this.tChart1.Header.Brush.Gradient.SigmaScale = 0F;
			this.tChart1.Header.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Legend.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.tChart1.Legend.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Legend.Brush.Gradient.SigmaFocus = 0F;
			this.tChart1.Legend.Brush.Gradient.SigmaScale = 0F;
			this.tChart1.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(70, 70, 70);
			this.tChart1.Legend.Brush.Gradient.Visible = true;
			this.tChart1.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Legend.Pen.Visible = false;
			this.tChart1.Location = new System.Drawing.Point(109, 26);
			this.tChart1.Name = "tChart1";
			this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
			this.tChart1.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(70, 70, 70);
			this.tChart1.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Panel.Brush.Gradient.SigmaFocus = 0F;
			this.tChart1.Panel.Brush.Gradient.SigmaScale = 0F;
			this.tChart1.Panel.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(70, 70, 70);
			this.tChart1.Panel.Brush.Gradient.UseMiddle = false;
			this.tChart1.Series.Add(this.fastLine1);
			this.tChart1.Series.Add(this.fastLine2);
			this.tChart1.Size = new System.Drawing.Size(577, 427);
			this.tChart1.TabIndex = 16;
			this.tChart1.Tools.Add(this.cursorTool1);
			this.tChart1.Tools.Add(this.cursorTool2);
			this.tChart1.Walls.Back.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.tChart1.Walls.Back.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Walls.Back.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(70, 70, 70);
			this.tChart1.Walls.Back.Pen.Visible = false;
			this.tChart1.Walls.Bottom.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			this.tChart1.Walls.Bottom.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Walls.Bottom.Brush.Gradient.SigmaFocus = 0F;
			this.tChart1.Walls.Bottom.Brush.Gradient.SigmaScale = 0F;
			this.tChart1.Walls.Bottom.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Walls.Bottom.Pen.Visible = false;
			this.tChart1.Walls.Left.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			this.tChart1.Walls.Left.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Walls.Left.Brush.Gradient.SigmaFocus = 0F;
			this.tChart1.Walls.Left.Brush.Gradient.SigmaScale = 0F;
			this.tChart1.Walls.Left.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Walls.Left.Pen.Visible = false;
			this.tChart1.Walls.Right.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 192);
			this.tChart1.Walls.Right.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			this.tChart1.Walls.Right.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.tChart1.Walls.Right.Brush.Gradient.SigmaFocus = 0F;
			this.tChart1.Walls.Right.Brush.Gradient.SigmaScale = 0F;
			this.tChart1.Walls.Right.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart1.Walls.Right.Pen.Visible = false;
			//
			// fastLine1
			//
			this.fastLine1.Color = System.Drawing.Color.FromArgb(255, 255, 0);
			this.fastLine1.ColorEach = false;
			this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(255, 255, 0);
			this.fastLine1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine1.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine1.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine1.Marks.Callout.Distance = 0;
			this.fastLine1.Marks.Callout.Draw3D = false;
			this.fastLine1.Marks.Callout.Length = 10;
			this.fastLine1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine1.Marks.Callout.Visible = false;
			this.fastLine1.Title = "C-Field";
			this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine1.XValues.DataMember = "X";
			this.fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine1.YValues.DataMember = "Y";
			//
			// fastLine2
			//
			this.fastLine2.Color = System.Drawing.Color.FromArgb(255, 0, 0);
			this.fastLine2.ColorEach = false;
			this.fastLine2.LinePen.Color = System.Drawing.Color.FromArgb(255, 0, 0);
			this.fastLine2.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine2.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine2.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine2.Marks.Callout.Distance = 0;
			this.fastLine2.Marks.Callout.Draw3D = false;
			this.fastLine2.Marks.Callout.Length = 10;
			this.fastLine2.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine2.Marks.Callout.Visible = false;
			this.fastLine2.Title = "VtuneOCXO";
			this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine2.XValues.DataMember = "X";
			this.fastLine2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine2.YValues.DataMember = "Y";
			//
			// cursorTool1
			//
			this.cursorTool1.Series = this.fastLine1;
			this.cursorTool1.Snap = true;
			this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			//
			// cursorTool2
			//
			this.cursorTool2.Series = this.fastLine2;
			this.cursorTool2.Snap = true;
			this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			//
			// chartController1
			//
			this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Default;
			this.chartController1.Chart = this.tChart1;
			this.chartController1.LabelValues = true;
			this.chartController1.Location = new System.Drawing.Point(0, 0);
			this.chartController1.Name = "chartController1";
			this.chartController1.Size = new System.Drawing.Size(686, 25);
			this.chartController1.TabIndex = 17;
			this.chartController1.Text = "chartController1";
			//
			// checkShowCursors
			//
			this.checkShowCursors.AutoSize = true;
			this.checkShowCursors.Location = new System.Drawing.Point(12, 373);
			this.checkShowCursors.Name = "checkShowCursors";
			this.checkShowCursors.Size = new System.Drawing.Size(91, 17);
			this.checkShowCursors.TabIndex = 18;
			this.checkShowCursors.Text = "Show Cursors";
			this.checkShowCursors.UseVisualStyleBackColor = true;
			this.checkShowCursors.Click += new System.EventHandler(this.OnShowCursors);
			//
			// checkVtuneOcxo
			//
			this.checkVtuneOcxo.AutoSize = true;
			this.checkVtuneOcxo.Location = new System.Drawing.Point(12, 63);
			this.checkVtuneOcxo.Name = "checkVtuneOcxo";
			this.checkVtuneOcxo.Size = new System.Drawing.Size(87, 17);
			this.checkVtuneOcxo.TabIndex = 20;
			this.checkVtuneOcxo.Tag = eMonitorInfo.AdcOvenTemp2;
			this.checkVtuneOcxo.Text = "Vtune OCXO";
			this.checkVtuneOcxo.UseVisualStyleBackColor = true;
			this.checkVtuneOcxo.Click += new System.EventHandler(this.OnClickVtuneOCXO);
			//
			// checkCField
			//
			this.checkCField.AutoSize = true;
			this.checkCField.Location = new System.Drawing.Point(12, 40);
			this.checkCField.Name = "checkCField";
			this.checkCField.Size = new System.Drawing.Size(58, 17);
			this.checkCField.TabIndex = 19;
			this.checkCField.Tag = eMonitorInfo.AdcOvenTemp1;
			this.checkCField.Text = "C-Field";
			this.checkCField.UseVisualStyleBackColor = true;
			this.checkCField.Click += new System.EventHandler(this.OnClickCField);
			//
			// checkFreeze
			//
			this.checkFreeze.AutoSize = true;
			this.checkFreeze.Location = new System.Drawing.Point(12, 236);
			this.checkFreeze.Name = "checkFreeze";
			this.checkFreeze.Size = new System.Drawing.Size(58, 17);
			this.checkFreeze.TabIndex = 21;
			this.checkFreeze.Text = "Freeze";
			this.checkFreeze.UseVisualStyleBackColor = true;
			this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
			//
			// ChartAdc4
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(686, 453);
			this.Controls.Add(this.checkFreeze);
			this.Controls.Add(this.checkVtuneOcxo);
			this.Controls.Add(this.checkCField);
			this.Controls.Add(this.checkShowCursors);
			this.Controls.Add(this.chartController1);
			this.Controls.Add(this.tChart1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textMaximum);
			this.Controls.Add(this.textMinimum);
			this.Controls.Add(this.checkAutoScale);
			this.Controls.Add(this.textBoxNbOfpoints);
			this.Controls.Add(this.checkLimitedPoints);
			this.Name = "ChartAdc4";
			this.Text = "ADC C-Field";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
