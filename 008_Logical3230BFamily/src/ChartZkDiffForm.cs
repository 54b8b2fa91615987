/*
 * Plots six monitoring channels, read from the model's monitoring object, as live lines against
 * sample position, with optional per-line cursors whose readouts appear in the chart header.
 * OnLoad first fills the lines from the monitor's stored history, then subscribes to new samples,
 * which arrive through OnMonitoringReceived, are moved onto the UI thread and appended under a
 * shared mutex. When "Limited Points" is on, each line keeps at most NbPoints samples: older ones
 * are trimmed on arrival, and InitChartWithCurrentValues rebuilds from history with the same cap.
 * Cursor positions are kept in xVal/yVal, indexed by series, and feed both the header text and the
 * dots drawn after each repaint.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using System.Text;
using System.Linq;
using System.Globalization;
using Steema.TeeChart.Functions;
using System.Threading;

namespace Logical3230BFamily
{
	public partial class ChartZkDiffForm : AdvForm
	{
		/// <summary>
		/// Source of the model that holds the monitoring history; also read again later to get the
		/// sample period for header readouts.
		/// </summary>
		private ICesium3230BMib				 mib;
		/// <summary>
		/// Monitoring object that supplies history lists, the latest sample and the Received /
		/// AllMeasureCleared events.
		/// </summary>
		private MonitoringInfos				 monitor;
		
		private ICMClientBase 				 parent;
		/// <summary>
		/// Cap on points per line when limiting is on; only positive parsed values are ever stored
		/// here.
		/// </summary>
		private int						 	 NbPoints;
		/// <summary>
		/// True until OnLoad and again from OnClosing on; live samples are dropped while it is set.
		/// </summary>
		private bool						 IsClosed;
		
		/// <summary>
		/// Cached delegate so BeginInvoke can post OnMonitoringReceived back onto the UI thread.
		/// </summary>
		private DelOnMonitoringReceived 	 dOnMonitoringReceived;

		/// <summary>
		/// Last cursor X per series, index 0..5 matching tChart.Series; used for the header readout
		/// and the drawn dot.
		/// </summary>
		private double[] xVal = new double[6];
		/// <summary>
		/// Last cursor Y per series, paired with xVal at the same index.
		/// </summary>
		private double[] yVal = new double[6];
		/// <summary>
		/// Header lines: entry 0 is the fixed title, entries 1..6 hold the readout for series 0..5,
		/// empty when that cursor is hidden.
		/// </summary>
		private string[] headerText;
		/// <summary>
		/// Number of non-empty header lines, 1 for the title plus one per series whose cursor is
		/// shown; sizes the array handed to the chart header.
		/// </summary>
		private int NbLinesToDisplay;

		/// <summary>
		/// Guards series contents and NbPoints across the handlers that rebuild, trim or clear the
		/// lines. A Mutex may be re-entered by the thread that owns it, which OnClickLimitedPoints
		/// relies on when it calls OnAllMeasureCleared while holding it.
		/// </summary>
		private Mutex mutex;
		
		private delegate void DelOnMonitoringReceived(object sender, MonitoringEventArgs e);
		
		public ChartZkDiffForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog) : base()
		{
			InitializeComponent();

			for (int i=0; i<6; i++)
			{
				this.xVal[i] = 0;
				this.yVal[i] = 0;
			}

			IsClosed = true;
			this.mib = mib;
			this.parent = parent;
			
			mutex = new Mutex();

			// The model must be a Model3230B; its Monitoring object is kept for the life of the
			// form.
			Model3230B m = mib.Model as Model3230B;
			monitor = m.Monitoring;
			
			dOnMonitoringReceived = OnMonitoringReceived;
			
			tChart.Page.AutoScale = true;
			tChart.Axes.Left.Title.Angle = 90;
			tChart.Axes.Left.Title.Caption = "Atomic signal amplitude [LSB]";
			tChart.Axes.Left.MaximumRound = true;
			tChart.Axes.Left.MinimumRound = true;
			tChart.Axes.Left.Visible = true;
			tChart.Axes.Bottom.Title.Caption = "Time [s]";
			tChart.Axes.Bottom.Automatic = true;

			// With DrawAllPoints off the fast lines can skip points that fall on the same pixel,
			// keeping redraws cheap for thousands of samples.
			fastLine1.DrawAllPoints = false;
			fastLine2.DrawAllPoints = false;
			fastLine3.DrawAllPoints = false;
			fastLine3.DrawAllPoints = false;
			fastLine4.DrawAllPoints = false;
			fastLine5.DrawAllPoints = false;
			fastLine6.DrawAllPoints = false;

			// Series titles follow the order of the ZkDiff0..ZkDiff5 channels fed to series 0..5
			// below.
			tChart.Series[0].Title = "mF0 mod";
			tChart.Series[1].Title = "mF1 mod";
			tChart.Series[2].Title = "pwr left @ mF0 mod left";
			tChart.Series[3].Title = "peak - bkgnd";
			tChart.Series[4].Title = "mF0 val";
			tChart.Series[5].Title = "mF1 val";

			// Cursors start hidden; OnShowCursors and OnZk turn them on only for visible series.
			this.cursorTool1.Active = false;
			this.cursorTool2.Active = false;
			this.cursorTool3.Active = false;
			this.cursorTool4.Active = false;
			this.cursorTool5.Active = false;
			this.cursorTool6.Active = false;

			this.headerText = new string[7];
			this.headerText[0] = "Atomic signal amplitude over 16'777'215 [LSB]";
			this.headerText[1] = string.Empty;
			this.headerText[2] = string.Empty;
			this.headerText[3] = string.Empty;
			this.headerText[4] = string.Empty;
			this.headerText[5] = string.Empty;
			this.headerText[6] = string.Empty;
			// Only the title line is shown until a cursor becomes active.
			this.NbLinesToDisplay = 1;
			UpdateChartHeaderText();

			NbPoints = 3600;
			textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			DisplaySerialNumber(parent, mib);
			
			IsClosed = false;
			// Handlers are wired here rather than in the constructor so nothing reacts before the
			// form is shown.
			cursorTool1.Change += OnCursorToolChange;
			cursorTool2.Change += OnCursorToolChange;
			cursorTool3.Change += OnCursorToolChange;
			cursorTool4.Change += OnCursorToolChange;
			cursorTool5.Change += OnCursorToolChange;
			cursorTool6.Change += OnCursorToolChange;
			this.tChart.AfterDraw += this.ChartAfterDraw;
			this.tChart.Zoomed += new EventHandler(this.OnZoomChanged);
			this.tChart.UndoneZoom += new EventHandler(this.OnZoomChanged);

			// History is loaded under the mutex before live samples are subscribed, so the first
			// live points land after the stored ones.
			mutex.WaitOne();
			
			InitChartWithCurrentValues();
			
			mutex.ReleaseMutex();
			
			monitor.Received += OnMonitoringReceived;
			monitor.AllMeasureCleared += OnAllMeasureCleared;
		}

		/// <summary>
		/// After a zoom or an undo of it, each shown cursor that now lies outside the bottom axis
		/// is moved to the middle of the visible range. Example: zooming to 200..300 with a cursor
		/// at 50 moves it to 200 + 100 / 2 = 250.
		/// </summary>
		private void OnZoomChanged(object sender, System.EventArgs e)
		{
			//Update Cursors
			if(this.tChart.Series[0].Active == true && this.cursorTool1.Active == true)
			{
				if(this.cursorTool1.XValue < this.tChart.Axes.Bottom.Minimum
					|| this.cursorTool1.XValue > this.tChart.Axes.Bottom.Maximum)
				{
					this.cursorTool1.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
				}
			}

			if(this.tChart.Series[1].Active == true && this.cursorTool2.Active == true)
			{
				if(this.cursorTool2.XValue < this.tChart.Axes.Bottom.Minimum
					|| this.cursorTool2.XValue > this.tChart.Axes.Bottom.Maximum)
				{
					this.cursorTool2.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
				}
			}

			if(this.tChart.Series[2].Active == true && this.cursorTool3.Active == true)
			{
				if(this.cursorTool3.XValue < this.tChart.Axes.Bottom.Minimum
					|| this.cursorTool3.XValue > this.tChart.Axes.Bottom.Maximum)
				{
					this.cursorTool3.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
				}
			}

			if(this.tChart.Series[3].Active == true && this.cursorTool4.Active == true)
			{
				if(this.cursorTool4.XValue < this.tChart.Axes.Bottom.Minimum
					|| this.cursorTool4.XValue > this.tChart.Axes.Bottom.Maximum)
				{
					this.cursorTool4.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
				}
			}

			if(this.tChart.Series[4].Active == true && this.cursorTool5.Active == true)
			{
				if(this.cursorTool5.XValue < this.tChart.Axes.Bottom.Minimum
					|| this.cursorTool5.XValue > this.tChart.Axes.Bottom.Maximum)
				{
					this.cursorTool5.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
				}
			}

			if(this.tChart.Series[5].Active == true && this.cursorTool6.Active == true)
			{
				if(this.cursorTool6.XValue < this.tChart.Axes.Bottom.Minimum
					|| this.cursorTool6.XValue > this.tChart.Axes.Bottom.Maximum)
				{
					this.cursorTool6.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
				}
			}
		}

		/// <summary>
		/// Appends the newest sample of every channel at the monitor's latest X, trimming old
		/// points when the cap is on.
		/// </summary>
		private void OnMonitoringReceived(object sender, MonitoringEventArgs e)
		{
			// Calls from other threads are posted to the UI thread and handled there on a later
			// pass.
			if (tChart.InvokeRequired == true)
			{
				BeginInvoke(dOnMonitoringReceived, sender, e);
				return;
			}
			
			// Samples received while frozen are not plotted; unfreezing reloads them from history.
			if (IsClosed || IsDisposed == true || checkFreeze.Checked == true) { return; }
			
			mutex.WaitOne();
			
			// Repaint is held off while six series change, then one Invalidate redraws them all.
			tChart.AutoRepaint = false;
			bool bRemoveExtraPoint = false;
			if (checkLimitedPoints.Checked == true)
			{
				double xValue = monitor.GetLastXValue();
				
				// Counts are taken before the add so the trim below removes exactly enough to
				// leave NbPoints. Example: NbPoints 3600 and 3600 points before: after the add
				// there are 3601 and 3600 - 3600 + 1 = 1 oldest point is deleted. With 3600 before
				// and a cap lowered to 3000, 601 points go at once, leaving 3000.
				int[] nbPointsBefore = new int[6];
				for(int i=0; i<6; i++)
				{
					nbPointsBefore[i] = tChart.Series[i].Count;
				}
				
				tChart.Series[0].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff0));
				tChart.Series[1].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff1));
				tChart.Series[2].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff2));
				tChart.Series[3].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff3));
				tChart.Series[4].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff4));
				tChart.Series[5].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff5));
				
				for(int i=0; i<6; i++)
				{
					if(nbPointsBefore[i] >= NbPoints )
					{
						tChart.Series[i].Delete(0, nbPointsBefore[i] - NbPoints + 1);
						bRemoveExtraPoint = true;
					}
				}
			}
			else
			{
				double xValue = monitor.GetLastXValue();

				tChart.Series[0].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff0));
				tChart.Series[1].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff1));
				tChart.Series[2].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff2));
				tChart.Series[3].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff3));
				tChart.Series[4].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff4));
				tChart.Series[5].Add(xValue, monitor.GetLastYValue(eMonitorInfo.ZkDiff5));
			}
			
			// In limited mode the bottom axis is pinned to the span of series 0 so the window
			// slides with the data.
			if (checkLimitedPoints.Checked == true)
			{
				tChart.Axes.Bottom.Minimum = tChart.Series[0].XValues.First;
				tChart.Axes.Bottom.Maximum = tChart.Series[0].XValues.Last;
			}
			// After a trim the axis minimum has moved forward; cursors left behind are pulled onto
			// the new left edge so they stay on the chart.
			if(bRemoveExtraPoint == true && checkShowCursor.Checked == true)
			{
				try
				{
					if(this.cursorTool1.XValue < tChart.Axes.Bottom.Minimum) { this.cursorTool1.XValue = tChart.Axes.Bottom.Minimum;}
					if(this.cursorTool2.XValue < tChart.Axes.Bottom.Minimum) { this.cursorTool2.XValue = tChart.Axes.Bottom.Minimum;}
					if(this.cursorTool3.XValue < tChart.Axes.Bottom.Minimum) { this.cursorTool3.XValue = tChart.Axes.Bottom.Minimum;}
					if(this.cursorTool4.XValue < tChart.Axes.Bottom.Minimum) { this.cursorTool4.XValue = tChart.Axes.Bottom.Minimum;}
					if(this.cursorTool5.XValue < tChart.Axes.Bottom.Minimum) { this.cursorTool5.XValue = tChart.Axes.Bottom.Minimum;}
					if(this.cursorTool6.XValue < tChart.Axes.Bottom.Minimum) { this.cursorTool6.XValue = tChart.Axes.Bottom.Minimum;}
				}
				catch(Exception ex)
				{
					base.AddDebugLog(ex.Message, Environment.StackTrace);
				}
			}
			
			tChart.AutoRepaint = true;
			tChart.Invalidate();
			mutex.ReleaseMutex();
		}
		/// <summary>
		/// Records the snapped point of the moved cursor and refreshes its header line; moves
		/// outside the visible bottom range are ignored.
		/// </summary>
		private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
		{
			CursorTool cursor = sender as CursorTool;
			if(cursor == null) { return; }
			if(this.checkShowCursor.Checked == false) { return; }
			if(e.XValue < this.tChart.Axes.Bottom.Minimum || e.XValue > this.tChart.Axes.Bottom.Maximum) { return;}
			
			try
			{
				int nIndexOfLineToDisplayTextFor = 0;
				if(cursor == this.cursorTool1)
				{
					this.xVal[0] = e.XValue;
					this.yVal[0] = e.YValue;
					nIndexOfLineToDisplayTextFor = 1;
				}
				else if(cursor == this.cursorTool2)
				{
					this.xVal[1] = e.XValue;
					this.yVal[1] = e.YValue;
					nIndexOfLineToDisplayTextFor = 2;
				}
				else if(cursor == this.cursorTool3)
				{
					this.xVal[2] = e.XValue;
					this.yVal[2] = e.YValue;
					nIndexOfLineToDisplayTextFor = 3;
				}
				else if(cursor == this.cursorTool4)
				{
					this.xVal[3] = e.XValue;
					this.yVal[3] = e.YValue;
					nIndexOfLineToDisplayTextFor = 4;
				}
				else if(cursor == this.cursorTool5)
				{
					this.xVal[4] = e.XValue;
					this.yVal[4] = e.YValue;
					nIndexOfLineToDisplayTextFor = 5;
				}
				else if(cursor == this.cursorTool6)
				{
					this.xVal[5] = e.XValue;
					this.yVal[5] = e.YValue;
					nIndexOfLineToDisplayTextFor = 6;
				}
				else { return; }
				
				UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, nIndexOfLineToDisplayTextFor);
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
			
			
		}

		/// <summary>
		/// Writes the readout of one cursor into headerText[indexLine], then rebuilds the chart
		/// header from the non-empty lines.
		/// </summary>
		private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
		{
			try
			{
				// The cursor tool's bound series gives the title and the active state checked
				// below.
				Series serie = ((ToolSeries)cursor).Series;

				if(serie.Active == true && cursor.Active == true)
				{
					Model3230B m = mib.Model as Model3230B;
					// The X shown is the sample position times the monitoring period. Example: X
					// 120 with a period of 0.5 gives "Y(60.00)". Both numbers use two decimals and
					// invariant culture.
					double xPosition = xValue * m.Monitoring.Period;

					StringBuilder sb = new StringBuilder();
					sb.Append(serie.Title);
					sb.Append(": Y(");
					sb.Append(xPosition.ToString("0.00", CultureInfo.InvariantCulture));
					sb.Append(")= ");
					sb.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));

					this.headerText[indexLine] = sb.ToString();
				}

				// The header gets exactly NbLinesToDisplay lines; the break stops filling if more
				// lines are set than that count allows.
				string[] newText = new string[this.NbLinesToDisplay];
				int nNewArrayIndex = 0;
				for(int i=0; i<this.headerText.Length; i++)
				{
					if	(!string.IsNullOrEmpty(this.headerText[i]))
					{
						if(nNewArrayIndex >= newText.Length) { break;}

						newText[nNewArrayIndex] = this.headerText[i];

						nNewArrayIndex ++;
					}
				}

				this.tChart.Header.Lines = newText;
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}
		
		/// <summary>
		/// Recomputes every readout line from xVal/yVal and the active state of each series and its
		/// cursor, counting the lines to show, then pushes the compacted list to the chart header.
		/// </summary>
		private void UpdateChartHeaderText()
		{
			this.NbLinesToDisplay = 1;
			try
			{
				for (int i = 0; i < tChart.Series.Count; i ++) 
				{
					CursorTool cursor;
					switch (i) 
					{
						case 0:
							cursor = this.cursorTool1;
							break;
						case 1:
							cursor = this.cursorTool2;
							break;
						case 2:
							cursor = this.cursorTool3;
							break;
						case 3:
							cursor = this.cursorTool4;
							break;
						case 4:
							cursor = this.cursorTool5;
							break;
						case 5:
							cursor = this.cursorTool6;
							break;
						// Only six cursors exist, so a seventh series would end the pass here.
						default:
							return;
					}

					if(this.tChart.Series[i].Active == true && cursor.Active == true)
					{
						Model3230B m = this.mib.Model as Model3230B;
						double xValue = xVal[i] * m.Monitoring.Period;

						StringBuilder sb = new StringBuilder();
						sb.Append(this.tChart.Series[i].Title);
						sb.Append(": Y(");
						sb.Append(xValue.ToString("0.00", CultureInfo.InvariantCulture));
						sb.Append(")= ");
						sb.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));

						this.headerText[i+1] = sb.ToString();
						this.NbLinesToDisplay ++;
					}
					else
					{
						this.headerText[i+1] = string.Empty;
					}
				}
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
			string[] newText = new string[this.NbLinesToDisplay];
			int nNewArrayIndex = 0;
			for(int i=0; i<this.headerText.Length; i++)
			{
				if	(!string.IsNullOrEmpty(this.headerText[i]))
				{
					newText[nNewArrayIndex] = this.headerText[i];
					nNewArrayIndex ++;
				}
			}
			this.tChart.Header.Lines = newText;
		}

		/// <summary>
		/// Dots are only drawn while cursors are shown; the brush is made solid so they are filled.
		/// </summary>
		private void ChartAfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
		{
			if(this.checkShowCursor.Checked == false) { return;}
			g.Brush.Visible = true;
			g.Brush.Solid = true;

			DrawCursorDot(g);
		}

		/// <summary>
		/// Draws an 8 by 8 pixel dot centred on the stored cursor point of each visible series, in
		/// that series' colour. The Y position uses the series' own vertical axis.
		/// </summary>
		private void DrawCursorDot(Steema.TeeChart.Drawing.Graphics3D g)
		{
			try
			{
				for (int i = 0; i < tChart.Series.Count; i ++) 
				{
					Series serie = tChart.Series[i];
					if(serie.Active == false) {continue;}

					int horizPos = this.tChart.Axes.Bottom.CalcXPosValue(this.xVal[i]);
					int vertPos = serie.GetVertAxis.CalcYPosValue(this.yVal[i]);
					g.Brush.Color = serie.Color;
					g.Ellipse(new Rectangle(horizPos - 4, vertPos - 4, 8, 8));
				}
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}
		
		/// <summary>
		/// Marks the form closed first so any sample already posted by BeginInvoke returns at the
		/// IsClosed check, then detaches from the monitor.
		/// </summary>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			IsClosed = true;
			monitor.Received -= OnMonitoringReceived;
			monitor.AllMeasureCleared -= OnAllMeasureCleared;
		}
		
		/// <summary>
		/// Rebuilds all six lines from the monitor's full history; callers hold the mutex while it
		/// runs. The X list must be at least as long as each Y list, since both are read at the
		/// same index.
		/// </summary>
		private void InitChartWithCurrentValues()
		{
			int nbPoints = 0;
			int nbPointsToSkip = 0;
			for(int i=0; i<6; i++)
			{
				eMonitorInfo monitorInfo = eMonitorInfo.ZkDiff0;
				switch (i) 
				{
					case 0:
						monitorInfo = eMonitorInfo.ZkDiff0;
						break;
					case 1:
						monitorInfo = eMonitorInfo.ZkDiff1;
						break;
					case 2:
						monitorInfo = eMonitorInfo.ZkDiff2;
						break;
					case 3:
						monitorInfo = eMonitorInfo.ZkDiff3;
						break;
					case 4:
						monitorInfo = eMonitorInfo.ZkDiff4;
						break;
					case 5:
						monitorInfo = eMonitorInfo.ZkDiff5;
						break;
				}
				List<double> datas = monitor.GetYValues(monitorInfo);
				List<double> xValueDatas = monitor.GetXValues();
				
				Series serie = tChart.Series[i] as Series;
				
				serie.Clear();

				// Without the cap, or with fewer samples than the cap, every stored sample is
				// plotted.
				if (checkLimitedPoints.Checked == false || datas.Count < NbPoints)
				{
					nbPointsToSkip = 0;
					nbPoints = datas.Count;
				}
				else
				{
					// Keeps only the newest NbPoints samples. Example: 5000 samples and a cap of
					// 3600 give 5000 - 1 - 3599 = 1400 skipped, so indices 1400..4999 are plotted,
					// 3600 points.
					nbPointsToSkip = datas.Count - 1 - (NbPoints-1);
					nbPoints = NbPoints;
				}
				
				int limit = nbPoints + nbPointsToSkip;
				if (limit > datas.Count ) { limit = datas.Count; }
				
				for (int j = nbPointsToSkip; j < limit; j++)
				{
					double yValue = datas[j];
					double xValue = xValueDatas[j];
					serie.Add(xValue, yValue);
				}
			}
		}
		/// <summary>
		/// Empties every line when the monitor clears its history; also used to clear the chart
		/// before a rebuild.
		/// </summary>
		private void OnAllMeasureCleared(object sender, MonitoringEventArgs e)
		{
			mutex.WaitOne();
			for (int i = 0; i < tChart.Series.Count; i ++) 
			{
				Series serie = tChart.Series[i] as Series;
				serie.Clear();
			}
			mutex.ReleaseMutex();
		}
		
		/// <summary>
		/// Turning auto scale off applies the typed limits to the left axis. If either limit does
		/// not parse, the handler returns before Automatic is changed, so the axis keeps its
		/// previous mode.
		/// </summary>
		private void OnClickAutoScale(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null) { return; }
			try
			{
				if (!check.Checked)
				{
					double newMin = 0;
					if (!MibConvert.ConvertToDouble(textMinimum.Text, out newMin)) { return; }
					
					double newMax = 0;
					if (!MibConvert.ConvertToDouble(textMaximum.Text, out newMax)) { return; }

					this.tChart.Axes.Left.Maximum = newMax;
					this.tChart.Axes.Left.Minimum = newMin;
				}

				tChart.Axes.Left.Automatic = check.Checked;
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}

		private void OnClickLimitedPoints(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null) { return; }

			try
			{
				if (check.Checked)
				{
					// If the point count text does not parse, or is not positive, the cap is
					// switched off again and the chart is left as it is.
					if (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
					{
						checkLimitedPoints.Checked = false;
						return;
					}
					
					// Both branches clear and reload under the mutex so the new limit mode applies
					// to the whole history at once; the bottom axis goes back to automatic range.
					mutex.WaitOne();
					OnAllMeasureCleared(this, new MonitoringEventArgs(0,0,new TimeSpan(0,0,0,0,0), true));
					InitChartWithCurrentValues();
					tChart.Axes.Bottom.Automatic = true;
					mutex.ReleaseMutex();
				}
				else
				{
					mutex.WaitOne();
					OnAllMeasureCleared(this, new MonitoringEventArgs(0,0,new TimeSpan(0,0,0,0,0), true));
					InitChartWithCurrentValues();
					tChart.Axes.Bottom.Automatic = true;
					mutex.ReleaseMutex();
				}
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}

		/// <summary>
		/// Typed limits only take effect while auto scale is off; text that does not parse is
		/// ignored until it does.
		/// </summary>
		private void OnChangeMinimum(object sender, System.EventArgs e)
		{
			if (!checkAutoScale.Checked)
			{
				double newMin = 0;
				if (!MibConvert.ConvertToDouble(textMinimum.Text, out newMin)) { return; }
				tChart.Axes.Left.Minimum = newMin;
			}
		}

		private void OnChangeMaximum(object sender, System.EventArgs e)
		{
			if (!checkAutoScale.Checked)
			{
				double newMax = 0;
				if (!MibConvert.ConvertToDouble(textMaximum.Text, out newMax)) { return; }
				tChart.Axes.Left.Maximum = newMax;
			}
		}

		/// <summary>
		/// Shows or hides the cursor of each visible series; hidden series always lose their
		/// cursor. A cursor outside the bottom range is moved to its middle, e.g. axis 100..400
		/// puts it at 250. Header lines are then rebuilt.
		/// </summary>
		private void OnShowCursors(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null) { return; }
			
			try
			{
				if(this.tChart.Series[0].Active == true)
				{
					this.cursorTool1.Active = check.Checked;
					if(this.cursorTool1.XValue < this.tChart.Axes.Bottom.Minimum
					   || this.cursorTool1.XValue > this.tChart.Axes.Bottom.Maximum)
					{
						this.cursorTool1.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
					}
				}
				else
				{
					this.cursorTool1.Active = false;
				}

				if(this.tChart.Series[1].Active == true)
				{
					this.cursorTool2.Active = check.Checked;
					if(this.cursorTool2.XValue < this.tChart.Axes.Bottom.Minimum
					   || this.cursorTool2.XValue > this.tChart.Axes.Bottom.Maximum)
					{
						this.cursorTool2.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
					}
				}
				else
				{
					this.cursorTool2.Active = false;
				}

				if(this.tChart.Series[2].Active == true)
				{
					this.cursorTool3.Active = check.Checked;
					if(this.cursorTool3.XValue < this.tChart.Axes.Bottom.Minimum
					   || this.cursorTool3.XValue > this.tChart.Axes.Bottom.Maximum)
					{
						this.cursorTool3.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
					}
				}
				else
				{
					this.cursorTool3.Active = false;
				}

				if(this.tChart.Series[3].Active == true)
				{
					this.cursorTool4.Active = check.Checked;
					if(this.cursorTool4.XValue < this.tChart.Axes.Bottom.Minimum
					   || this.cursorTool4.XValue > this.tChart.Axes.Bottom.Maximum)
					{
						this.cursorTool4.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
					}
				}
				else
				{
					this.cursorTool4.Active = false;
				}

				if(this.tChart.Series[4].Active == true)
				{
					this.cursorTool5.Active = check.Checked;
					if(this.cursorTool5.XValue < this.tChart.Axes.Bottom.Minimum
					   || this.cursorTool5.XValue > this.tChart.Axes.Bottom.Maximum)
					{
						this.cursorTool5.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
					}
				}
				else
				{
					this.cursorTool5.Active = false;
				}

				if(this.tChart.Series[5].Active == true)
				{
					this.cursorTool6.Active = check.Checked;
					if(this.cursorTool6.XValue < this.tChart.Axes.Bottom.Minimum
					   || this.cursorTool6.XValue > this.tChart.Axes.Bottom.Maximum)
					{
						this.cursorTool6.XValue = tChart.Axes.Bottom.Minimum + (tChart.Axes.Bottom.Maximum - tChart.Axes.Bottom.Minimum) / 2.0;
					}
				}
				else
				{
					this.cursorTool6.Active = false;
				}

				UpdateChartHeaderText();
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}

		/// <summary>
		/// An entry that does not parse, or is not positive, keeps the previous cap. A new cap takes
		/// effect on the next sample, not on points already plotted.
		/// </summary>
		private void OnChangeNbPoints(object sender, System.EventArgs e)
		{
			// Takes the same mutex as the handlers that read NbPoints while trimming or
			// rebuilding.
			mutex.WaitOne();
			int nbPoints = 0;
			if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out nbPoints) && nbPoints > 0)
			{ NbPoints = nbPoints; }
			mutex.ReleaseMutex();
		}

		/// <summary>
		/// Freezing needs no work here, since OnMonitoringReceived already drops samples while
		/// frozen. Unfreezing reloads the lines from history so the samples missed while frozen
		/// appear.
		/// </summary>
		private void OnFreeze(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if(check == null) { return; }

			if(!check.Checked)
			{
				mutex.WaitOne();
				InitChartWithCurrentValues();
				mutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Each channel checkbox holds its series index, "0" to "5", in Tag; the index picks both
		/// the series and its cursor.
		/// </summary>
		private void OnZk(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if(check == null) {return;}
			
			int nPlotIndex = 0;
			try
			{
				if(MibConvert.ConvertToInt((check.Tag as string), out nPlotIndex) == false) { return; }
				tChart.Series[nPlotIndex].Active = check.Checked;

				CursorTool cursor;
				switch (nPlotIndex) 
				{
					case 0:
						cursor = this.cursorTool1;
						break;
					case 1:
						cursor = this.cursorTool2;
						break;
					case 2:
						cursor = this.cursorTool3;
						break;
					case 3:
						cursor = this.cursorTool4;
						break;
					case 4:
						cursor = this.cursorTool5;
						break;
					case 5:
						cursor = this.cursorTool6;
						break;
					default:
						return;
				}

				// When a series is shown again with cursors on, the stored point is taken from
				// where its cursor sits now, so header and dot match it.
				if(check.Checked == true)
				{
					if(this.checkShowCursor.Checked == true)
					{
						this.xVal[nPlotIndex] = cursor.XValue;
						this.yVal[nPlotIndex] = cursor.YValue;
					}
				}

				// A cursor is only active when its series is visible and cursors are switched on.
				cursor.Active = check.Checked && this.checkShowCursor.Checked;
				UpdateChartHeaderText();
				UpdateLegend();
			}
			catch(Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}

		/// <summary>
		/// With more than one visible series the legend lists series names; with one or none it
		/// shows last values instead.
		/// </summary>
		private void UpdateLegend()
		{
			int nNbActives = 0;
			for(int i = 0; i < tChart.Series.Count; i++)
			{
				if (tChart.Series[i].Active == true) { nNbActives ++; }
			}

			if(nNbActives > 1) { tChart.Legend.LegendStyle = LegendStyles.Series; }
			else { tChart.Legend.LegendStyle = LegendStyles.LastValues; }
		}
	}
}
