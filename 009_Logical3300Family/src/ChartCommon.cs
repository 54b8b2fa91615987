/*
 * Plots monitoring samples from model.Monitoring on a TeeChart inside a form. Each series i shows
 * the values of m_Monitorinfo[i] against elapsed time. A subclass sets model, m_Monitorinfo and
 * headerText, then calls SetChart before Subscribe. Subscribe hooks the monitoring events, and
 * their handlers use BeginInvoke to move onto the UI thread before they rebuild, extend or clear
 * the series. After data changes the header lines, the footer start-time and duration lines, and
 * the legend are rewritten. The cursor tool at the same index as each series supplies a readout
 * line in headerText, and NbPoints limits how many of the newest points each series keeps.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using System.Drawing;
using Steema.TeeChart;
using System.Globalization;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;
using static CYMETRA.StrMsg;
using CYMETRA;

namespace Logical3300Family
{
    public class ChartCommon : Form
    {
        /// <summary>
        /// Stays null until SetChart assigns it. Several handlers return early while it is null,
        /// but Subscribe, ClearSeries and the cursor methods dereference it directly.
        /// </summary>
        Steema.TeeChart.TChart tChart1;
        protected Model33xx model;
        /// <summary>
        /// Index order matters: series i plots m_Monitorinfo[i], and tool i is read as the cursor
        /// for series i.
        /// </summary>
        protected List<eMonitorInfo> m_Monitorinfo;
        /// <summary>
        /// Slot 0 holds the title or loaded-file caption, and slot i+1 holds the cursor readout for
        /// series i. The array must therefore have at least one more entry than there are tools.
        /// SetHeader skips empty slots.
        /// </summary>
        protected string[] headerText;
        protected int NbPoints;
        protected string ChartName;
        /// <summary>
        /// When true, AdjustBottomAxes deletes the oldest points beyond NbPoints from every series.
        /// </summary>
        bool LimitedPoint = true;
        /// <summary>
        /// Set by the chart's Zoomed event and cleared by UndoneZoom. While it is true, new samples
        /// do not rescale the bottom axis, so the zoomed view stays where the user put it.
        /// </summary>
        bool ZoomOn = false;

        static Color FormBackColor = Color.FromArgb(156, 186, 206);
        static Color DarkBackColor = Color.FromArgb(148, 174, 189);
        static Color TextColor = Color.White;

        public ChartCommon()
        {
            Init();
        }
        private void Init()
        {
            ChartName = "";
            NbPoints = 8640;
            BackColor = FormBackColor;
            DoubleBuffered = true;
            StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// Moves each active cursor that has left the visible bottom-axis range to the middle of
        /// that range. For example, with a minimum of 100 and a maximum of 300 the cursor lands on
        /// 200. Tool i must be a CursorTool, or the cast fails.
        /// </summary>
        void OnZoomChanged(object sender, EventArgs e)
        {
             for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
            {
                CursorTool ct = (CursorTool)tChart1.Tools[serieNumber];
                if (tChart1.Series[serieNumber].Active && ct.Active)
                {
                    //if not in range
                    if (ct.XValue < tChart1.Axes.Bottom.Minimum || ct.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        ct.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
            }
        }

        void OnZoomOn(object sender, EventArgs e) { ZoomOn = true; }
        void OnZoomOut(object sender, EventArgs e) { ZoomOn = false; }

        /// <summary>
        /// Rebuilds every series from the model's full stored range. Repainting is switched off
        /// during the bulk add so the chart redraws once at the end, not once per point.
        /// </summary>
        void InitChartWithCurrentValues()
        {
            if (tChart1 == null) return;

            for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
            {
                tChart1.Series[serieNumber].Clear();
            }

            tChart1.AutoRepaint = false;
            // One list per monitored value plus the ElapsedTime list that supplies the X
            // coordinates.
            Dictionary<eMonitorInfo, List<float>> range = model.Monitoring.GetRange(m_Monitorinfo);
            for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
            {
                tChart1.Series[serieNumber].DefaultNullValue = 0;
                // A missing key or any other failure leaves only that series empty. The remaining
                // series are still loaded.
                try
                {
                    // Pairs values only up to the shorter list. For example, 10 values against 8
                    // elapsed times gives 8 points, so an X value is never missing.
                    var le = (range[m_Monitorinfo[serieNumber]].Count < range[eMonitorInfo.ElapsedTime].Count) ? range[m_Monitorinfo[serieNumber]].Count : range[eMonitorInfo.ElapsedTime].Count;

                    for (int pos = 0; pos < le; pos++)
                    {
                        AddSample(tChart1.Series[serieNumber], range[eMonitorInfo.ElapsedTime][pos], range[m_Monitorinfo[serieNumber]][pos]);
                    }
                }
                catch (Exception) { }
            }
            tChart1.AutoRepaint = true;
            // Trims to NbPoints when limiting is on, then rescales the bottom axis and invalidates
            // the chart.
            AdjustBottomAxes();

            SetHeader();
        }
        /// <summary>
        /// May be raised off the UI thread. The rebuild is queued on the form's thread, and a
        /// failure to queue it, such as when the form has no handle, drops the update.
        /// </summary>
        void OnInfoChanged()
        {
            if (IsDisposed) return;
            if (tChart1 == null) return;

            try
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    InitChartWithCurrentValues();
                }));
            }
            catch
            {

            }
        }

        void SetStartTime()
        {
            if (tChart1 == null) return;

            if (tChart1.Footer.Lines == null)
            {
                tChart1.Footer.Lines = new string[] { "", "" };
            }

            if (!tChart1.Footer.Visible) tChart1.Footer.Visible = true;

            tChart1.Footer.Font.Brush.Color = Color.Blue;

            DateTime v = model.Monitoring.StartTime;
            tChart1.Footer.Lines[0] = string.Format("Start Time: {0} {1}",
                                        v.ToLongDateString(), v.ToLongTimeString());
        }
        private void tChart1_GetBottomLabel(object sender, GetAxisLabelEventArgs e)
        {
            if (tChart1 == null) return;
            if (tChart1.Series == null) return;

            // The label angle and increment are set only once, on the first label request after
            // the angle differs from 90.
            if (tChart1.Axes.Bottom.Labels.Angle != 90)
            {
                tChart1.Axes.Bottom.Labels.Angle = 90;
                tChart1.Axes.Bottom.Increment = 10;
            }

            Axis axis = (Axis)sender;
            if (axis.Equals(tChart1.Axes.Bottom))
            {
                // Removes the culture's group separator so a label such as "1,200" becomes "1200".
                // That value is read as seconds after StartTime, so it is shown as the start time
                // plus 20 minutes.
                string val = e.LabelText.Replace(CultureInfo.CurrentCulture.
                         NumberFormat.NumberGroupSeparator, "");
                e.LabelText = model.Monitoring.StartTime.Add(new TimeSpan(0, 0, CYMETRA.Utilities.ConvertWithDefault<int>(val, 0))).ToString("dd.MM.yyyy HH:mm:ss");
            }
        }
        void SetDuration()
        {
            if (tChart1 == null) return;

            if (tChart1.Footer.Lines == null)
            {
                tChart1.Footer.Lines = new string[] { "", "" };
            }

            if (!tChart1.Footer.Visible) tChart1.Footer.Visible = true;

            TimeSpan duration = model.Monitoring.ElapsedTime;
            string strDuration = "0:0";
            // Examples: 1 day 2 h 3 min 4 s gives "1 day, 02h 03:04"; 3 days gives "days"; 1 h 5
            // min 9 s gives "01h 05:09"; 45 min 7 s gives "45:07".
            if (duration.Days == 1) strDuration = string.Format("{0} day, {1:D2}h {2:D2}:{3:D2}", duration.Days, duration.Hours, duration.Minutes, duration.Seconds);
            else if (duration.Days > 1) strDuration = string.Format("{0} days, {1:D2}h {2:D2}:{3:D2}", duration.Days, duration.Hours, duration.Minutes, duration.Seconds);
            else if (duration.Hours > 0) strDuration = string.Format("{0:D2}h {1:D2}:{2:D2}", duration.Hours, duration.Minutes, duration.Seconds);
            else strDuration = string.Format("{0:D2}:{1:D2}", duration.Minutes, duration.Seconds);

            tChart1.Footer.Lines[1] = string.Format("Duration: {0}", strDuration);

            //Update legend if only one series
            if (tChart1.Series.Chart.CountActiveSeries() == 1)
            {
                Series s = tChart1.Chart.GetASeries();

                if (s != null && s.YValues.Count > 0)
                {
                    tChart1.Legend.Items.Custom = true;
                    string value = s.YValues.Last.ToString();
                    tChart1.Legend.Items[0].Text = value;
                }
            }

            tChart1.Invalidate();
        }

        void SetHeader()
        {
            // Once a file is loaded, slot 0 shows the chart name and the file path instead of its
            // previous text.
            if (model.Monitoring.LoadedFile.Length > 0)
            {
                headerText[0] = string.Format("{0} : Data from {1}", ChartName, model.Monitoring.LoadedFile);
            }
            List<string> lines = new List<string>();
            // Empty slots are dropped so hidden cursors leave no blank header lines.
            foreach (string s in headerText)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    lines.Add(s);
                }
            }

            tChart1.Header.Lines = lines.ToArray();

            // Rewriting the header also refreshes both footer lines.
            SetStartTime();
            SetDuration();
        }

        /// <summary>
        /// Shows the last value as a custom legend when exactly one series is active. Otherwise it
        /// goes back to the standard per-series legend, then rewrites the header.
        /// </summary>
        void UpdateLegend()
        {
            if (tChart1 == null) return;

            int nbActiveSeries = tChart1.Series.Chart.CountActiveSeries();
            if (nbActiveSeries == 1)
            {
                Series s = tChart1.Chart.GetASeries();

                if (s != null && s.YValues.Count > 0)
                {
                    tChart1.Legend.Items.Custom = true;
                    string value = s.YValues.Last.ToString();
                    tChart1.Legend.Items[0].Text = value;
                }
            }
            else
            {
                tChart1.Legend.Items.Custom = false;
                tChart1.Legend.LegendStyle = LegendStyles.Series;
            }
            SetHeader();
        }

        /// <summary>
        /// Appends the latest sample to each series. If any lookup throws, the remaining series get
        /// no point this time, and the catch turns repainting back on so the chart does not stay
        /// frozen.
        /// </summary>
        void NewMonitoring()
        {
            try
            {
                Dictionary<eMonitorInfo, float> param = model.Monitoring.GetLast(m_Monitorinfo);

                tChart1.AutoRepaint = false;
                for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
                {
                    AddSample(tChart1.Series[serieNumber], param[eMonitorInfo.ElapsedTime], param[m_Monitorinfo[serieNumber]]);
                }
                if (!ZoomOn) AdjustBottomAxes();
                SetDuration();

                tChart1.AutoRepaint = true;
            }
            catch { tChart1.AutoRepaint = true; }
        }

        /// <summary>
        /// NaN and infinite values are skipped, so they leave a gap instead of adding a plotted
        /// point.
        /// </summary>
        void AddSample(Series serie, float XVal, float YVal)
        {
            if (ShowPlot(YVal)) serie.Add(XVal, YVal);
        }

        private bool ShowPlot(float yVal)
        {
            if (float.IsNaN(yVal) || float.IsInfinity(yVal))
            {
                return false;
            }
            return true;
        }

        void ClearSeries()
        {
            for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
            {
                tChart1.Series[serieNumber].Clear();
            }

            if (tChart1.Header.Lines != null)
            {
                tChart1.Header.Lines[0] = "";
            }

            if (tChart1.Footer.Lines == null) return;
            tChart1.Footer.Lines[0] = "";
            tChart1.Footer.Lines[1] = "";
        }

        /// <summary>
        /// Queued on the UI thread the same way as OnInfoChanged.
        /// </summary>
        void OnMonitoringReceived()
        {
            if (IsDisposed) return;
            if (tChart1 == null) return;

            try
            {
                BeginInvoke((MethodInvoker)(() =>
               {
                   NewMonitoring();
               }));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Queued on the UI thread. The clear runs after any updates already queued.
        /// </summary>
        void OnAllMeasureCleared()
        {
            if (IsDisposed) return;
            if (tChart1 == null) return;

            try
            {
                BeginInvoke((MethodInvoker)(() =>
               {
                   ClearSeries();
               }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the form palette by control type. Only GroupBox and Panel are descended into, so
        /// controls inside other containers keep their own colours. Control types not listed here
        /// are left unchanged.
        /// </summary>
        static void ApplyControlFormat(Control pControl)
        {
            if (pControl is Button)
            {
                Button button = (Button)pControl;
                button.BackColor = DarkBackColor;
                button.ForeColor = TextColor;
                button.UseVisualStyleBackColor = false;
            }
            else if (pControl is Label)
            {
                Label label = (Label)pControl;
                label.BackColor = FormBackColor;
            }
            else if (pControl is CheckBox)
            {
                CheckBox chk = (CheckBox)pControl;
                chk.BackColor = FormBackColor;
            }
            else if (pControl is RadioButton)
            {
                RadioButton rdo = (RadioButton)pControl;
                rdo.BackColor = FormBackColor;
            }
            else if (pControl is GroupBox)
            {
                GroupBox grp = (GroupBox)pControl;
                grp.BackColor = FormBackColor;
                foreach (Control c in pControl.Controls)
                {
                    ApplyControlFormat(c);
                }
            }
            else if (pControl is Panel)
            {
                Panel pnl = (Panel)pControl;
                pnl.BackColor = FormBackColor;
                foreach (Control c in pControl.Controls)
                {
                    ApplyControlFormat(c);
                }
            }
        }
        /*
		* Function SetChart
		* description: Set the run time chart
		**/
        protected void SetChart(TChart tChart)
        {
            // Must run before Subscribe, which attaches zoom handlers to this chart.
            tChart1 = tChart;
            tChart1.AutoRepaint = true;
        }
        /// <summary>
        /// Formats each top-level control of the form, then pads the caption to centre it.
        /// </summary>
        protected static void ApplySelmevoControlFormat(ChartCommon pForm)
        {
            foreach (Control c in pForm.Controls)
            {
                ApplyControlFormat(c);
            }
            pForm.CenterTitlePosition();
        }


        /// <summary>
        /// Centres the caption by prefixing spaces. For example, with Width 500, caption width 100
        /// and space width 4: x = (400/2) - 50 = 150. The loop runs while size + 4 &lt; 150, adding
        /// 37 spaces to the initial one, 38 in total. Trim removes earlier padding, so repeated
        /// calls do not accumulate spaces.
        /// </summary>
        protected void CenterTitlePosition()
        {
            using (System.Drawing.Graphics g = CreateGraphics())
            {
                double x = ((this.Width - 100) / 2) - (g.MeasureString(Text.Trim(), Font).Width / 2);
                double spaceWidth = g.MeasureString(" ", Font).Width;
                string newText = " ";
                double size = 0;
                while (size + spaceWidth < x)
                {
                    newText += " ";
                    size += spaceWidth;
                }
                Text = newText + Text.Trim();
            }
        }
        protected void Subscribe()
        {
            model.Monitoring.Received += OnMonitoringReceived;
            model.Monitoring.AllMeasureCleared += OnAllMeasureCleared;
            model.Monitoring.InfoChanged += OnInfoChanged;
            tChart1.Zoomed += OnZoomOn;
            tChart1.UndoneZoom += OnZoomOut;

            // Loads existing data once the form's message loop runs. This needs the window handle
            // to exist already.
            BeginInvoke((MethodInvoker)(() =>
            {
                InitChartWithCurrentValues();
            }));
        }

        /// <summary>
        /// Detaches exactly the handlers added by Subscribe. Call it before the form goes away so
        /// the model stops calling into it.
        /// </summary>
        protected void Unsubscribe()
        {
            model.Monitoring.Received -= OnMonitoringReceived;
            model.Monitoring.AllMeasureCleared -= OnAllMeasureCleared;
            model.Monitoring.InfoChanged -= OnInfoChanged;
            tChart1.Zoomed -= OnZoomOn;
            tChart1.UndoneZoom -= OnZoomOut;
        }

        protected void SetLeftAutoscale(Boolean autoscale, double min, double max)
        {
            try
            {
                // Automatic mode lets TeeChart pick the range; otherwise min and max are fixed as
                // given. Any exception is swallowed.
                if (autoscale)
                {
                    tChart1.Axes.Left.Automatic = true;
                    tChart1.Axes.Left.AutomaticMaximum = true;
                    tChart1.Axes.Left.AutomaticMinimum = true;
                }
                else
                {
                    tChart1.Axes.Left.Automatic = false;
                    tChart1.Axes.Left.AutomaticMaximum = false;
                    tChart1.Axes.Left.AutomaticMinimum = false;
                    tChart1.Axes.Left.Minimum = min;
                    tChart1.Axes.Left.Maximum = max;
                }
                tChart1.Invalidate();
            }
            catch (Exception)
            {
            }
        }

        protected void SetRightAutoscale(Boolean autoscale, double min, double max)
        {
            try
            {
                // Unlike the left axis, the right axis recomputes its range at once with
                // AdjustMaxMin.
                if (autoscale)
                {
                    tChart1.Axes.Right.Automatic = true;
                    tChart1.Axes.Right.AdjustMaxMin();
                }
                else
                {
                    tChart1.Axes.Right.Automatic = false;
                    tChart1.Axes.Right.Minimum = min;
                    tChart1.Axes.Right.Maximum = max;
                }
                tChart1.Invalidate();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A cursor is shown only if it is requested and its series is active. One outside the
        /// visible range is moved to the range's midpoint before the header readouts are rebuilt.
        /// </summary>
        protected void ShowCursors(bool active)
        {
            for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
            {
                CursorTool ct = (CursorTool)tChart1.Tools[serieNumber];
                ct.Active = active && tChart1.Series[serieNumber].Active;
                if (ct.Active)
                {
                    //if not in range
                    if (ct.XValue < tChart1.Axes.Bottom.Minimum || ct.XValue > tChart1.Axes.Bottom.Maximum)
                    {
                        ct.XValue = tChart1.Axes.Bottom.Minimum + (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum) / 2;
                    }
                }
            }
            UpdateChartHeaderText();
        }

        /// <summary>
		/// Function DislpayLimitedPoints
		/// description: limit the amount of point displayed
		/// <param name="sender"> The checkBox </param>
		/// <returns> void </returns>
        /// </summary>
        protected void DislpayLimitedPoints(object sender)
	{
		CheckBox tmp = sender as CheckBox;
		if( tmp == null ) return;
		// Checking only trims what is already plotted. Unchecking reloads the full range from the
		// model, because trimming deleted the older points from the series.
		try
		{
			if( tmp.Checked == true )
			{
                LimitedPoint = true;
                AdjustBottomAxes();
			}
			else
			{
                LimitedPoint = false;
                BeginInvoke((MethodInvoker)(() =>       
                    {
						InitChartWithCurrentValues();
                    }));
			}
		}
		catch( Exception )
		{
		}
	}
        /// <summary>
        /// Keeps the newest NbPoints points. For example, 9000 points with NbPoints 8640 deletes
        /// the first 360. The bottom axis is rescaled even when limiting is off.
        /// </summary>
        private void AdjustBottomAxes()
        {
            if (tChart1 == null) return;
            if (tChart1.Series == null) return;

            if (LimitedPoint)
            {
                for (int serieNumber = 0; serieNumber < tChart1.Series.Count; serieNumber++)
                {
                    int le = tChart1.Series[serieNumber].Count;
                    if (le > NbPoints)
                    {
                        int diff = le - NbPoints;
                        tChart1.Series[serieNumber].Delete(0, diff);
                    }
                }
            }
            tChart1.Axes.Bottom.Automatic = true;
            tChart1.Axes.Bottom.AdjustMaxMin();
            tChart1.Invalidate();
        }

        protected void UpdateChartHeaderText()
        {
            try
            {
                // Readout format, for example "Title: Y(123)= 4.50000", uses the invariant culture
                // so the decimal separator is always a dot.
                for (int serieNumber = 0; serieNumber < tChart1.Tools.Count; serieNumber++)
                {
                    CursorTool ct = (CursorTool)tChart1.Tools[serieNumber];
                    if (ct != null)
                    {
                        if (tChart1.Series[serieNumber].Active && ct.Active)
                        {
                            double x = ct.XValue;
                            StringBuilder tmp = new StringBuilder();
                            tmp.Append(tChart1.Series[serieNumber].Title);
                            tmp.Append(": Y(");
                            tmp.Append(x.ToString("0", CultureInfo.InvariantCulture));
                            tmp.Append(")= ");
                            tmp.Append(ct.YValue.ToString("0.00000", CultureInfo.InvariantCulture));
                            headerText[serieNumber + 1] = tmp.ToString();
                        }
                        else headerText[serieNumber + 1] = string.Empty;
                    }
                }
                // UpdateLegend also calls SetHeader, so the new readouts appear right away.
                UpdateLegend();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates the readout for one cursor only. The series comes from the cursor itself, and
        /// the header slot comes from the cursor's position in the Tools list.
        /// </summary>
        protected void UpdateChartHeaderTextForCursor(CursorTool cursor)
        {
            try
            {
                Series s = ((ToolSeries)cursor).Series;
                int serieNumber = tChart1.Tools.IndexOf(cursor);
                if (s.Active && cursor.Active)
                {
                    double x = cursor.XValue;
                    StringBuilder tmp = new StringBuilder();
                    tmp.Append(s.Title);
                    tmp.Append(": Y(");
                    tmp.Append(x.ToString("0", CultureInfo.InvariantCulture));
                    tmp.Append(")= ");
                    tmp.Append(cursor.YValue.ToString("0.00000", CultureInfo.InvariantCulture));
                    headerText[serieNumber + 1] = tmp.ToString();
                }
                else
                {
                    headerText[serieNumber + 1] = "";
                }
                SetHeader();
            }
            catch (Exception)
            {
            }
        }

        protected void setNbPoint(int val)
        {
            // Zero or negative values are ignored.
            if( val > 0 ) {
                // Raising the limit reloads from the model to restore points trimmed earlier.
                // Lowering it only trims. For example, going from 8640 to 1000 deletes all but the
                // newest 1000 points.
                if (val > NbPoints)
				{
					NbPoints = val;
					BeginInvoke((MethodInvoker)(() =>       
						{
							InitChartWithCurrentValues();
						}));
				}
				else
				{
				    NbPoints = val;
                    AdjustBottomAxes();
                }
			}
        }
        protected static DialogResult ShowMessageBox(string msg, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The caption is AppName, imported statically from StrMsg.
            return MessageBox.Show(msg, AppName, buttons, icon, MessageBoxDefaultButton.Button1, 0);
        }
    }
}
