/*
 * Shows live monitored frequency values from a cesium benchtop as eleven time curves in a TeeChart
 * window, with per-curve checkboxes, optional draggable cursors, a rolling point limit, manual or
 * automatic vertical scale and a freeze switch. New values arrive as a dictionary through
 * NewValue, are moved to the UI thread, and are appended to the matching series; the Peak-Bkgnd
 * curve is computed from the peak and background values of the same update.
 * InitChartWithCurrentValues rebuilds every series from the monitor's stored history, and runs on
 * load, when the point limit is switched off and when freeze is released. A single Mutex is held
 * by each path that rebuilds or appends series, so rebuilds and appends do not interleave. Cursor
 * positions are kept in xVal/yVal and rendered both as header text lines and as dots drawn after
 * each chart paint.
 */
using System;
using System.Collections;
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
using Steema.TeeChart.Tools;

namespace LogicalCesiumFamily
{
	//Cette fenêtre sert à afficher l'ensemble des fréquences
	public class ChartFreq1 : CYMETRA.AdvForm
	{
		#region Private Attributes
		//nombre de courbes du chart
		private const int NUM_FREQS = 11;
		//informations monitorées, dans l'ordre des courbes du chart
		private static readonly eMonitorInfo[] seriesInfos = new eMonitorInfo[]
		{
			eMonitorInfo.RamseyPeak,
			eMonitorInfo.Background,
			eMonitorInfo.RabiRamseyLow,
			eMonitorInfo.RabiRamseyHigh,
			eMonitorInfo.RamseyLow,
			eMonitorInfo.RamseyHigh,
			eMonitorInfo.RabiZeemanLow,
			eMonitorInfo.RabiZeemanHigh,
			eMonitorInfo.ZeemanLow,
			eMonitorInfo.ZeemanHigh
		};
		/// <summary>
		/// Monitoring source taken from the mib; it decides which curve groups may be enabled and
		/// supplies the stored history, the per-series point counts used as X values and the
		/// refresh rate used to turn X into seconds.
		/// </summary>
		private IMonitor monitor;
		/// <summary>
		/// Maximum points kept per series when Limited Points is checked; only positive values from
		/// the text box are ever accepted.
		/// </summary>
		private int NbPoints;
		/// <summary>
		/// True from construction until OnLoad and again after OnClosing; MonitorInfoChanged and
		/// NewValue do nothing while it is set.
		/// </summary>
		private bool IsClosed;
		//méthode à appeler lorsqu'une nouvelle valeur est disponible sur une fréquence
		private DelNewValue dNewValue;
		/// <summary>
		/// Last X position reported by each cursor, indexed like tChart1.Series (0..10); read by
		/// the header text and by DrawCursorDot.
		/// </summary>
		private double[] xVal;
		/// <summary>
		/// Last Y position reported by each cursor, same indexing as xVal.
		/// </summary>
		private double[] yVal;
		//le header du chart (titre)
		private string[] headerText;
		//Nombre de courbes dont on doit afficher les valeurs
		int NbLinesToDisplay;
		/// <summary>
		/// Guards series rebuilds (InitChartWithCurrentValues, AllMeasuresCleared) against
		/// incremental appends in NewValue; every WaitOne in this class is paired with a
		/// ReleaseMutex in the same method.
		/// </summary>
		private Mutex mutex;
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBoxNbOfpoints;
		private System.Windows.Forms.CheckBox checkLimitedPoints;
		private System.Windows.Forms.TextBox textMinimum;
		private System.Windows.Forms.TextBox textMaximum;
		private System.Windows.Forms.CheckBox checkAutoScale;
		private System.Windows.Forms.CheckBox checkRamseyPeak;
		private System.Windows.Forms.CheckBox checkBackground;
		private System.Windows.Forms.CheckBox checkRabiRamseyLow;
		private System.Windows.Forms.CheckBox checkRabiRamseyHigh;
		private System.Windows.Forms.CheckBox checkRamseyLow;
		private System.Windows.Forms.CheckBox checkZeemanHigh;
		private System.Windows.Forms.CheckBox checkZeemanLow;
		private System.Windows.Forms.CheckBox checkRabiZeemanHigh;
		private System.Windows.Forms.CheckBox checkRabiZeemanLow;
		private System.Windows.Forms.CheckBox checkRamseyHigh;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Its Series collection holds fastLine1..fastLine11 in that order, so series index i is
		/// the curve for seriesInfos[i] and index 10 is Peak-Bkgnd.
		/// </summary>
		private Steema.TeeChart.TChart tChart1;
		private Steema.TeeChart.Styles.FastLine fastLine1;
		private Steema.TeeChart.Styles.FastLine fastLine2;
		private Steema.TeeChart.Styles.FastLine fastLine3;
		private Steema.TeeChart.Styles.FastLine fastLine4;
		private Steema.TeeChart.Styles.FastLine fastLine5;
		private Steema.TeeChart.Styles.FastLine fastLine6;
		private Steema.TeeChart.Styles.FastLine fastLine7;
		private Steema.TeeChart.Styles.FastLine fastLine8;
		private Steema.TeeChart.Styles.FastLine fastLine9;
		private Steema.TeeChart.Styles.FastLine fastLine10;
		private Steema.TeeChart.ChartController chartController1;
		private Steema.TeeChart.Styles.FastLine fastLine11;
		private System.Windows.Forms.CheckBox checkRamseyPeakBackground;
		/// <summary>
		/// cursorTool1..cursorTool11 are bound one-to-one to fastLine1..fastLine11, so cursorToolN
		/// belongs to series index N-1.
		/// </summary>
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private Steema.TeeChart.Tools.CursorTool cursorTool2;
		private Steema.TeeChart.Tools.CursorTool cursorTool3;
		private Steema.TeeChart.Tools.CursorTool cursorTool4;
		private Steema.TeeChart.Tools.CursorTool cursorTool5;
		private Steema.TeeChart.Tools.CursorTool cursorTool6;
		private Steema.TeeChart.Tools.CursorTool cursorTool7;
		private Steema.TeeChart.Tools.CursorTool cursorTool8;
		private Steema.TeeChart.Tools.CursorTool cursorTool9;
		private Steema.TeeChart.Tools.CursorTool cursorTool10;
		private Steema.TeeChart.Tools.CursorTool cursorTool11;
		private System.Windows.Forms.CheckBox checkShowCursors;
		private System.Windows.Forms.CheckBox checkFreeze;
		#endregion

		#region Constructors
		/// <summary>
		/// Initialise le chart
		/// </summary>
		/// <param name="mib">mib du benchtop</param>
		/// <param name="debugLog">DebugLog</param>
		public ChartFreq1(ICesiumMib mib, IDebugLog debuglog)
			: base(debuglog)
		{
			// Must run first: every following line configures controls and series that
			// InitializeComponent creates.
			InitializeComponent();
			mutex = new Mutex();
			xVal = new double[NUM_FREQS];
			yVal = new double[NUM_FREQS];
			for (int i = 0; i < NUM_FREQS; i++)
			{
				xVal[i] = 0;
				yVal[i] = 0;
			}

			// Keeps monitoring callbacks inert until OnLoad has wired up the form.
			IsClosed = true;

			// The monitor is kept for the whole life of the form; the mib itself is not stored.
			monitor = mib.Monitoring;
			dNewValue = new DelNewValue(NewValue);

			// The chart's page and bottom axis start in automatic mode; the left axis rounds its
			// automatic limits to round values.
			this.tChart1.Page.AutoScale = true;

			this.tChart1.Axes.Left.Title.Angle = 90;
			this.tChart1.Axes.Left.Title.Caption = "A.U.";
			this.tChart1.Axes.Bottom.Title.Caption = "Time [s]";

			this.tChart1.Axes.Bottom.Automatic = true;
			this.tChart1.Axes.Left.MaximumRound = true;
			this.tChart1.Axes.Left.MinimumRound = true;

			this.fastLine1.DrawAllPoints = false;
			this.fastLine2.DrawAllPoints = false;
			this.fastLine3.DrawAllPoints = false;
			this.fastLine4.DrawAllPoints = false;
			this.fastLine5.DrawAllPoints = false;
			this.fastLine6.DrawAllPoints = false;
			this.fastLine7.DrawAllPoints = false;
			this.fastLine8.DrawAllPoints = false;
			this.fastLine9.DrawAllPoints = false;
			this.fastLine10.DrawAllPoints = false;
			this.fastLine11.DrawAllPoints = false;

			//gestion du header du chart (titre), pour afficher les coordonnées des cursors
			this.cursorTool1.Active = false;
			// Every cursor starts hidden; a cursor is shown only when both its curve's checkbox
			// and Show Cursors are checked.
			this.cursorTool2.Active = false;
			this.cursorTool3.Active = false;
			this.cursorTool4.Active = false;
			this.cursorTool5.Active = false;
			this.cursorTool6.Active = false;
			this.cursorTool7.Active = false;
			this.cursorTool8.Active = false;
			this.cursorTool9.Active = false;
			this.cursorTool10.Active = false;
			this.cursorTool11.Active = false;

			// Slot 0 is the chart title and slots 1..11 hold one text line per cursor, so cursor k
			// writes to slot k and series i to slot i+1.
			headerText = new string[NUM_FREQS + 1];
			headerText[0] = "Frequencies";
			for (int i = 1; i < NUM_FREQS + 1; i++)
			{
				headerText[i] = string.Empty;
			}
			// The title line alone is visible at start; UpdateChartHeaderText recomputes this
			// count from the active cursors.
			NbLinesToDisplay = 1;
			UpdateChartHeaderText();
			// Default window of 3600 points, mirrored into the text box so OnChangeNbPoints and
			// OnClickLimitedPoints parse the same value.
			NbPoints = 3600;
			this.textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		#region Event reaction methodes
		//méthode appelée lors du chargement de la fenêtre
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Cleared before MonitorInfoChanged is called below, which would otherwise return
			// immediately.
			IsClosed = false;

			//gestion des cursors du chart
			this.cursorTool1.Change += new CursorChangeEventHandler(OnCursorToolChange);
			// All eleven cursors share one handler, which tells them apart by comparing the
			// sender.
			this.cursorTool2.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool3.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool4.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool5.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool6.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool7.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool8.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool9.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool10.Change += new CursorChangeEventHandler(OnCursorToolChange);
			this.cursorTool11.Change += new CursorChangeEventHandler(OnCursorToolChange);

			//pour dessiner les cercles à l'emplacement des cursors
			this.tChart1.AfterDraw += new PaintChartEventHandler(ChartAfterDraw);

			//pour formater les axes
			this.tChart1.GetAxisLabel += new GetAxisLabelEventHandler(GetAxisLabel);

			// The initial enable/disable pass and the history load run under the same mutex
			// NewValue takes.
			mutex.WaitOne();
			//on active ou désactive les courbes avec les bonnes valeurs
			MonitorInfoChanged(this, EventArgs.Empty);
			//on initialise le chart avec les valeurs déjà disponibles
			InitChartWithCurrentValues();
			// Handlers are attached only after the history load, so a value received from here on
			// is appended after the loaded history.
			mutex.ReleaseMutex();

			//On prend connaissance des nouvelles valeurs...
			DataQueue.NewFreqValue += NewValue;
			//On teste chaque fois que ce qu'on affiche correspond bien à ce que l'on monitore
			Monitoring.MonitorInfoChanged += MonitorInfoChanged;
			//Lorsqu'on a effacé les valeurs du monitoring
			Monitoring.AllMeasuresCleared += AllMeasuresCleared;

			//les courbes sont toujours off par défaut
			for (int i = 0; i < this.tChart1.Series.Count; i++)
			{
				// Runs after the history load: every curve is already filled but starts hidden,
				// matching the checkboxes, which start unchecked.
				this.tChart1.Series[i].Active = false;
			}
		}
		//méthode appelée lorsqu'on déplace un cursor du chart
		private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
		{
			// lineNumber is the headerText slot for this cursor, always the array index plus one.
			int lineNumber = 0;
			CursorTool cursor = sender as CursorTool;
			// Each branch records the new position for later redraws and header rebuilds; an
			// unknown sender returns without touching anything.
			if (sender == this.cursorTool1)
			{
				xVal[0] = e.XValue;
				yVal[0] = e.YValue;
				lineNumber = 1;
			}
			else if (sender == this.cursorTool2)
			{
				xVal[1] = e.XValue;
				yVal[1] = e.YValue;
				lineNumber = 2;
			}
			else if (sender == this.cursorTool3)
			{
				xVal[2] = e.XValue;
				yVal[2] = e.YValue;
				lineNumber = 3;
			}
			else if (sender == this.cursorTool4)
			{
				xVal[3] = e.XValue;
				yVal[3] = e.YValue;
				lineNumber = 4;
			}
			else if (sender == this.cursorTool5)
			{
				xVal[4] = e.XValue;
				yVal[4] = e.YValue;
				lineNumber = 5;
			}
			else if (sender == this.cursorTool6)
			{
				xVal[5] = e.XValue;
				yVal[5] = e.YValue;
				lineNumber = 6;
			}
			else if (sender == this.cursorTool7)
			{
				xVal[6] = e.XValue;
				yVal[6] = e.YValue;
				lineNumber = 7;
			}
			else if (sender == this.cursorTool8)
			{
				xVal[7] = e.XValue;
				yVal[7] = e.YValue;
				lineNumber = 8;
			}
			else if (sender == this.cursorTool9)
			{
				xVal[8] = e.XValue;
				yVal[8] = e.YValue;
				lineNumber = 9;
			}
			else if (sender == this.cursorTool10)
			{
				xVal[9] = e.XValue;
				yVal[9] = e.YValue;
				lineNumber = 10;
			}
			else if (sender == this.cursorTool11)
			{
				xVal[10] = e.XValue;
				yVal[10] = e.YValue;
				lineNumber = 11;
			}
			else
				return;

			// Refreshes only this cursor's header line, then rebuilds the header from all
			// non-empty slots.
			UpdateChartHeaderTextForCursor(cursor, e.XValue, e.YValue, lineNumber);
		}
		//méthode appelée à la fermeture de la fenêtre
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			// Set first so a callback already queued on the UI thread is ignored by NewValue or
			// MonitorInfoChanged.
			IsClosed = true;
			// Detaches exactly the three handlers attached in OnLoad, so no further notifications
			// reach the closed form.
			DataQueue.NewFreqValue -= NewValue;
			Monitoring.MonitorInfoChanged -= MonitorInfoChanged;
			Monitoring.AllMeasuresCleared -= AllMeasuresCleared;
		}
		//formatage des labels de l'axe du temps
		private void GetAxisLabel(object sender, GetAxisLabelEventArgs e)
		{
			double value;
			// The cast makes this a reference comparison, so only bottom-axis labels are
			// rewritten; left-axis labels keep the chart's own text.
			if (sender == (object)this.tChart1.Axes.Bottom)
			{
				if (!MibConvert.ConvertToDouble(e.LabelText, out value))
					return;
				// X values are sample indices; multiplying by MonitorRefreshRate / 1000 gives
				// seconds, e.g. with a factor of 0.5 the label "10" becomes "5.0". A label that
				// does not parse is left as the chart produced it.
				double time = value * (monitor.MonitorRefreshRate / 1000);
				e.LabelText = time.ToString("0.0", CultureInfo.InvariantCulture);
			}
		}
		//réaction à Check na peak
		private void OnClickRamseyPeak(object sender, EventArgs e)
		{
			// Same pattern for every curve checkbox: the curve is shown only if the monitor
			// currently monitors its group, otherwise the click is undone by unchecking the box.
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
			{
				// Series is indexed by the enum's integer value, so these handlers rely on each
				// enum value equalling its position in seriesInfos.
				this.tChart1.Series[(int)eMonitorInfo.RamseyPeak].Active = check.Checked;
				// The cursor follows the curve, but only while Show Cursors is also checked.
				this.cursorTool1.Active = check.Checked && checkShowCursors.Checked;

				// Recomputes all header lines so a hidden curve's cursor text disappears and a
				// shown one reappears.
				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		//réaction à check background
		private void OnClickBackground(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
			{
				this.tChart1.Series[(int)eMonitorInfo.Background].Active = check.Checked;
				this.cursorTool2.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		//réaction à check RamseyPeakBackground
		private void OnClickRamseyPeakBackground(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
			{
				// Index 10 is the Peak-Bkgnd curve, which has no entry of its own in seriesInfos;
				// it is gated by the same group as Ramsey Peak and Background.
				this.tChart1.Series[10].Active = check.Checked;
				this.cursorTool11.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickRabiRamseyLow(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			// RabiRamsey Low and High are both gated by the FreqRabiRamsey group.
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRabiRamsey))
			{
				this.tChart1.Series[(int)eMonitorInfo.RabiRamseyLow].Active = check.Checked;
				this.cursorTool3.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickRabiRamseyHigh(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRabiRamsey))
			{
				this.tChart1.Series[(int)eMonitorInfo.RabiRamseyHigh].Active = check.Checked;
				this.cursorTool4.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickRamseyLow(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			// Ramsey Low and High are both gated by the FreqRamsey group.
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRamsey))
			{
				this.tChart1.Series[(int)eMonitorInfo.RamseyLow].Active = check.Checked;
				this.cursorTool5.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickRamseyHigh(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRamsey))
			{
				this.tChart1.Series[(int)eMonitorInfo.RamseyHigh].Active = check.Checked;
				this.cursorTool6.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickRabiZeemanLow(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			// RabiZeeman Low and High are both gated by the FreqRabiZeeman group.
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRabiZeeman))
			{
				this.tChart1.Series[(int)eMonitorInfo.RabiZeemanLow].Active = check.Checked;
				this.cursorTool7.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickRabiZeemanHigh(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqRabiZeeman))
			{
				this.tChart1.Series[(int)eMonitorInfo.RabiZeemanHigh].Active = check.Checked;
				this.cursorTool8.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickZeemanLow(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			// Zeeman Low and High are both gated by the FreqZeeman group.
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqZeeman))
			{
				this.tChart1.Series[(int)eMonitorInfo.ZeemanLow].Active = check.Checked;
				this.cursorTool9.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		private void OnClickZeemanHigh(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (this.monitor.MustMonitorInfo(eMonitorInfo.FreqZeeman))
			{
				this.tChart1.Series[(int)eMonitorInfo.ZeemanHigh].Active = check.Checked;
				this.cursorTool10.Active = check.Checked && checkShowCursors.Checked;

				UpdateChartHeaderText();
			}
			else
				check.Checked = false;
		}
		//réaction à la check box Auto Scale
		private void OnClickAutoScale(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			// Switching to manual scale copies both text box limits onto the left axis; if either
			// fails to parse, the method returns before Automatic is changed, so the axis keeps
			// its previous mode.
			if (!check.Checked)
			{
				double max;
				double min;

				if (!MibConvert.ConvertToDouble(this.textMinimum.Text, out min))
					return;

				if (!MibConvert.ConvertToDouble(this.textMaximum.Text, out max))
					return;

				this.tChart1.Axes.Left.Maximum = max;
				this.tChart1.Axes.Left.Minimum = min;
			}

			// The Checked state is read after the click, so checking returns the left axis to
			// automatic scaling.
			this.tChart1.Axes.Left.Automatic = check.Checked;
		}
		//réaction à la check box Limited points
		private void OnClickLimitedPoints(object sender, System.EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			if (check.Checked)
			{
				// On a parse failure or a count that is not positive the box is unchecked and
				// NbPoints receives the out value written by ConvertToInt, whatever that is.
				if (!MibConvert.ConvertToInt(this.textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0)
				{
					checkLimitedPoints.Checked = false;
					return;
				}
				// With the limit on, NewValue sets the bottom axis range itself from the first and
				// last X of the Ramsey Peak series, so automatic scaling is turned off here.
				this.tChart1.Axes.Bottom.Automatic = false;
			}
			else
			{
				// Turning the limit off clears every series and reloads the monitor's full
				// history, restoring points that trimming had dropped.
				mutex.WaitOne();
				//on efface tous les points...
				AllMeasuresCleared(this, EventArgs.Empty);
				//on met tous les points déjà disponibles
				InitChartWithCurrentValues();
				this.tChart1.Axes.Bottom.Automatic = true;
				mutex.ReleaseMutex();
			}
		}
		//réaction au changement du minimum de l'axe
		private void OnChangeMinimum(object sender, System.EventArgs e)
		{
			double min;
			if (!this.checkAutoScale.Checked)
			{
				// Typed limits apply live only in manual mode; an unparsable entry keeps the
				// previous limit.
				if (!MibConvert.ConvertToDouble(this.textMinimum.Text, out min))
					return;
				this.tChart1.Axes.Left.Minimum = min;
			}
		}
		//réaction au changement du maximum de l'axe
		private void OnChangeMaximum(object sender, System.EventArgs e)
		{
			double max;
			if (!this.checkAutoScale.Checked)
			{
				if (!MibConvert.ConvertToDouble(this.textMaximum.Text, out max))
					return;
				this.tChart1.Axes.Left.Maximum = max;
			}
		}
		//réaction au checkbox show cursors
		private void OnShowCursors(object sender, System.EventArgs e)
		{
			// Each cursor is shown only if its series is active and Show Cursors is checked; a
			// hidden series always hides its cursor.
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			//gestion des cursors du chart
			if (tChart1.Series[(int)eMonitorInfo.RamseyPeak].Active)
				this.cursorTool1.Active = check.Checked;
			else
				this.cursorTool1.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.Background].Active)
				this.cursorTool2.Active = check.Checked;
			else
				this.cursorTool2.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.RabiRamseyLow].Active)
				this.cursorTool3.Active = check.Checked;
			else
				this.cursorTool3.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.RabiRamseyHigh].Active)
				this.cursorTool4.Active = check.Checked;
			else
				this.cursorTool4.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.RamseyLow].Active)
				this.cursorTool5.Active = check.Checked;
			else
				this.cursorTool5.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.RamseyHigh].Active)
				this.cursorTool6.Active = check.Checked;
			else
				this.cursorTool6.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.RabiZeemanLow].Active)
				this.cursorTool7.Active = check.Checked;
			else
				this.cursorTool7.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.RabiZeemanHigh].Active)
				this.cursorTool8.Active = check.Checked;
			else
				this.cursorTool8.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.ZeemanLow].Active)
				this.cursorTool9.Active = check.Checked;
			else
				this.cursorTool9.Active = false;

			if (tChart1.Series[(int)eMonitorInfo.ZeemanHigh].Active)
				this.cursorTool10.Active = check.Checked;
			else
				this.cursorTool10.Active = false;

			// The last series is Peak-Bkgnd, paired with cursorTool11.
			if (tChart1.Series[this.tChart1.Series.Count - 1].Active)
				this.cursorTool11.Active = check.Checked;
			else
				this.cursorTool11.Active = false;

			// Rebuilds the header so cursor lines match the new visibility.
			UpdateChartHeaderText();
		}
		//réaction au changement du nombre de point de mesure
		private void OnChangeNbPoints(object sender, EventArgs e)
		{
			int nb;
			// Only positive counts are stored; existing series are not trimmed here, and the next
			// NewValue deletes the surplus in one step.
			if (MibConvert.ConvertToInt(this.textBoxNbOfpoints.Text, out nb) && nb > 0)
			{
				NbPoints = nb;
			}
		}
		//réaction au check box freeze;
		private void OnFreeze(object sender, EventArgs e)
		{
			CheckBox check = sender as CheckBox;
			if (check == null)
				return;
			// While frozen, NewValue drops every update, so unfreezing reloads all series from the
			// monitor's stored history to fill the gap.
			if (!check.Checked)
			{
				this.mutex.WaitOne();
				//Il faut mettre à jour les valeurs manquantes...
				this.InitChartWithCurrentValues();
				this.mutex.ReleaseMutex();
			}
		}
		#endregion

		#region Monitoring methodes
		//on active ou désactive les courbes selon ce qui est monitoré
		private void MonitorInfoChanged(object sender, EventArgs e)
		{
			// Ignored before OnLoad and after closing.
			if (IsClosed)
				return;

			// For each monitored group, its checkboxes are enabled; when a group stops being
			// monitored, its boxes are unchecked and disabled and its series and cursors are
			// hidden, so no curve stays visible without data.
			if (monitor.MustMonitorInfo(eMonitorInfo.FreqNormalization))
			{
				checkRamseyPeak.Enabled = true;
				checkBackground.Enabled = true;
				checkRamseyPeakBackground.Enabled = true;
			}
			else
			{
				checkRamseyPeak.Checked = false;
				checkBackground.Checked = false;
				checkRamseyPeakBackground.Checked = false;
				checkRamseyPeak.Enabled = false;
				checkBackground.Enabled = false;
				checkRamseyPeakBackground.Enabled = false;
				// Series 0, 1 and 10 are Ramsey Peak, Background and Peak-Bkgnd, matching cursors
				// 1, 2 and 11.
				this.tChart1.Series[0].Active = false;
				this.tChart1.Series[1].Active = false;
				this.tChart1.Series[10].Active = false;
				this.cursorTool1.Active = false;
				this.cursorTool2.Active = false;
				this.cursorTool11.Active = false;
			}

			if (monitor.MustMonitorInfo(eMonitorInfo.FreqRabiRamsey))
			{
				checkRabiRamseyLow.Enabled = true;
				checkRabiRamseyHigh.Enabled = true;
			}
			else
			{
				checkRabiRamseyLow.Checked = false;
				checkRabiRamseyHigh.Checked = false;
				checkRabiRamseyLow.Enabled = false;
				checkRabiRamseyHigh.Enabled = false;
				// Series 2 and 3 pair with cursors 3 and 4; the later groups follow the same
				// offset of one.
				this.tChart1.Series[2].Active = false;
				this.tChart1.Series[3].Active = false;
				this.cursorTool3.Active = false;
				this.cursorTool4.Active = false;
			}

			if (monitor.MustMonitorInfo(eMonitorInfo.FreqRamsey))
			{
				checkRamseyLow.Enabled = true;
				checkRamseyHigh.Enabled = true;
			}
			else
			{
				checkRamseyLow.Checked = false;
				checkRamseyHigh.Checked = false;
				checkRamseyLow.Enabled = false;
				checkRamseyHigh.Enabled = false;
				this.tChart1.Series[4].Active = false;
				this.tChart1.Series[5].Active = false;
				this.cursorTool5.Active = false;
				this.cursorTool6.Active = false;
			}

			if (monitor.MustMonitorInfo(eMonitorInfo.FreqRabiZeeman))
			{
				checkRabiZeemanLow.Enabled = true;
				checkRabiZeemanHigh.Enabled = true;
			}
			else
			{
				checkRabiZeemanLow.Checked = false;
				checkRabiZeemanHigh.Checked = false;
				checkRabiZeemanLow.Enabled = false;
				checkRabiZeemanHigh.Enabled = false;
				this.tChart1.Series[6].Active = false;
				this.tChart1.Series[7].Active = false;
				this.cursorTool7.Active = false;
				this.cursorTool8.Active = false;
			}

			if (monitor.MustMonitorInfo(eMonitorInfo.FreqZeeman))
			{
				checkZeemanLow.Enabled = true;
				checkZeemanHigh.Enabled = true;
			}
			else
			{
				checkZeemanLow.Checked = false;
				checkZeemanHigh.Checked = false;
				checkZeemanLow.Enabled = false;
				checkZeemanHigh.Enabled = false;
				this.tChart1.Series[8].Active = false;
				this.tChart1.Series[9].Active = false;
				this.cursorTool9.Active = false;
				this.cursorTool10.Active = false;
			}
		}
		//méthode appelée lorsqu'une nouvelle valeur est disponible
		protected void NewValue(Dictionary<eMonitorInfo, double> dico)
		{
			// Values may arrive on a non-UI thread; BeginInvoke queues the same call on the UI
			// thread through dNewValue without blocking the sender.
			if (this.tChart1.InvokeRequired)
			{
				BeginInvoke(dNewValue, new object[] { dico });
				return;
			}
			// While frozen or closed the update is dropped; the monitor still keeps it, so
			// InitChartWithCurrentValues can restore it later.
			if (IsClosed || IsDisposed || checkFreeze.Checked)
				return;
			// The series lookups below use fixed indices up to 10 and need all eleven series.
			if (this.tChart1.Series.Count != NUM_FREQS)
				return;

			mutex.WaitOne();
			//on récupère les courbes concernées par les nouvelles valeurs
			Steema.TeeChart.Styles.Series[] series = new Steema.TeeChart.Styles.Series[seriesInfos.Length];
			for (int i = 0; i < seriesInfos.Length; i++)
			{
				if (dico.ContainsKey(seriesInfos[i]))
					series[i] = this.tChart1.Series[i];
			}

			// Repainting is held off until all deletes and adds are done, then a single Invalidate
			// redraws once.
			this.tChart1.AutoRepaint = false;
			bool pointsDeleted = false;
			//on supprime les points en trop
			if (checkLimitedPoints.Checked)
			{
				for (int i = 0; i < series.Length; i++)
				{
					// Deleting Count - NbPoints + 1 leading points leaves room for exactly one new
					// point, e.g. NbPoints 3600 with Count 3600 deletes 1, and Count 3605 after
					// the limit was lowered deletes 6, both ending at 3600 after the append.
					if (series[i] != null && series[i].Count >= NbPoints)
					{
						series[i].Delete(0, series[i].Count - NbPoints + 1);
						pointsDeleted = true;
					}
				}
			}

			//courbe Peak-Bkgnd
			if (series[0] != null && series[1] != null)
			{
				// Uses the peak and background values carried by this same update.
				double difference = dico[eMonitorInfo.RamseyPeak] - dico[eMonitorInfo.Background];
				// Both non-null slots mean the dictionary holds both the peak and the background
				// value, so the two lookups cannot miss.
				Steema.TeeChart.Styles.Series differenceSeries = this.tChart1.Series[10];
				// Peak-Bkgnd has no entry in seriesInfos, so it is trimmed separately with the
				// same formula.
				if (checkLimitedPoints.Checked && differenceSeries.Count >= NbPoints)
				{
					differenceSeries.Delete(0, differenceSeries.Count - NbPoints + 1);
					pointsDeleted = true;
				}
				// Like the other series, the monitor index is used as X.
				differenceSeries.Add((double)(monitor.GetValues(eMonitorInfo.Background).Count - 1), difference);
			}

			// X is the index of the newest stored value (Count - 1), the same X that
			// InitChartWithCurrentValues assigns to that value, so appended points continue the
			// loaded history.
			for (int i = 0; i < series.Length; i++)
			{
				if (series[i] != null)
					series[i].Add((double)(monitor.GetValues(seriesInfos[i]).Count - 1), dico[seriesInfos[i]]);
			}

			//les cursors ne doivent pas sortir du chart
			if (pointsDeleted && checkShowCursors.Checked)
			{
				// After leading points are deleted, any cursor left of the smallest X still in the
				// chart is moved onto it so it stays on the plotted range.
				CursorTool[] cursors = new CursorTool[]
				{
					cursorTool1, cursorTool2, cursorTool3, cursorTool4, cursorTool5, cursorTool6,
					cursorTool7, cursorTool8, cursorTool9, cursorTool10, cursorTool11
				};
				foreach (CursorTool cursor in cursors)
				{
					if (cursor.XValue < this.tChart1.Axes.Bottom.MinXValue)
						cursor.XValue = this.tChart1.Axes.Bottom.MinXValue;
				}
			}

			// The bottom axis range follows the Ramsey Peak series only; when that update carried
			// no peak value, the range is left unchanged.
			if (checkLimitedPoints.Checked && series[0] != null)
			{
				this.tChart1.Axes.Bottom.Minimum = series[0].XValues.First;
				this.tChart1.Axes.Bottom.Maximum = series[0].XValues.Last;
			}

			this.tChart1.AutoRepaint = true;
			this.tChart1.Invalidate();
			// Released on every path past WaitOne; the early returns above happen before it is
			// taken.
			mutex.ReleaseMutex();
		}
		//Lorsqu'on a effacé les valeurs du monitoring
		private void AllMeasuresCleared(object sender, EventArgs e)
		{
			// Also called by OnClickLimitedPoints right before a reload; it clears the chart only
			// and leaves the monitor's data alone.
			for (int i = 0; i < this.tChart1.Series.Count; i++)
			{
				this.tChart1.Series[i].Clear();
			}
		}
		//on remplit le chart avec les valeurs déjà disponibles
		private void InitChartWithCurrentValues()
		{
			int start;
			int count;
			int end;

			//Ramsey peak, background et Peak-Bkgnd
			ArrayList peaks = monitor.GetValues(eMonitorInfo.RamseyPeak);
			ArrayList backgrounds = monitor.GetValues(eMonitorInfo.Background);
			Steema.TeeChart.Styles.Series peakSeries = this.tChart1.Series[0];
			Steema.TeeChart.Styles.Series backgroundSeries = this.tChart1.Series[1];
			Steema.TeeChart.Styles.Series differenceSeries = this.tChart1.Series[10];
			peakSeries.Clear();
			backgroundSeries.Clear();
			differenceSeries.Clear();
			// With the limit on and enough data, only the newest NbPoints values are loaded; e.g.
			// 5000 values with NbPoints 3600 gives start 1400 and X values 1400..4999.
			if (!checkLimitedPoints.Checked || peaks.Count < NbPoints)
			{
				start = 0;
				count = peaks.Count;
			}
			else
			{
				start = peaks.Count - NbPoints;
				count = NbPoints;
			}
			end = start + count;
			for (int i = start; i < end; i++)
			{
				// Indices present in only one of the two lists are skipped, so the difference is
				// always taken from a matching pair.
				if (i < peaks.Count && i < backgrounds.Count)
				{
					// The unboxing casts expect the monitor lists to hold doubles; any other
					// element type throws here.
					double peak = (double)peaks[i];
					double background = (double)backgrounds[i];
					peakSeries.Add((double)i, peak);
					backgroundSeries.Add((double)i, background);
					differenceSeries.Add((double)i, peak - background);
				}
			}

			//les autres courbes
			for (int s = 2; s < seriesInfos.Length; s++)
			{
				// Starts at 2 because indices 0 and 1 were loaded with the difference curve above;
				// index 10 has no seriesInfos entry.
				ArrayList values = monitor.GetValues(seriesInfos[s]);
				Steema.TeeChart.Styles.Series series = this.tChart1.Series[s];
				series.Clear();
				if (!checkLimitedPoints.Checked || values.Count < NbPoints)
				{
					start = 0;
					count = values.Count;
				}
				else
				{
					start = values.Count - NbPoints;
					count = NbPoints;
				}
				end = start + count;
				// Caps end at the list length, so the loop never reads past the stored values.
				if (end > values.Count)
					end = values.Count;
				for (int i = start; i < end; i++)
				{
					series.Add((double)i, (double)values[i]);
				}
			}
		}
		#endregion

		#region Chart header and drawing
		//met à jour le header du chart lorsqu'un cursor a bougé
		private void UpdateChartHeaderTextForCursor(CursorTool cursor, double xValue, double yValue, int indexLine)
		{
			try
			{
				// Writes this cursor's line only while both its series and the cursor are active;
				// an exception here is logged and the header is still rebuilt below.
				Steema.TeeChart.Styles.Series series = cursor.Series;
				if (series.Active && cursor.Active)
				{
					// Converts the X index to seconds with the same factor as the axis labels, and
					// formats time and Y with two decimals.
					double time = xValue * (monitor.MonitorRefreshRate / 1000);
					StringBuilder text = new StringBuilder();
					text.Append(series.Title);
					text.Append(": Y(");
					text.Append(time.ToString("0.00", CultureInfo.InvariantCulture));
					text.Append(")= ");
					text.Append(yValue.ToString("0.00", CultureInfo.InvariantCulture));
					headerText[indexLine] = text.ToString();
				}
			}
			catch (Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}

			// The array length is the count computed by the last UpdateChartHeaderText, which
			// counted the title plus each active cursor line.
			string[] lines = new string[NbLinesToDisplay];
			int lineIndex = 0;
			// Non-empty slots are copied in slot order, so the title stays first and cursor lines
			// follow in series order.
			for (int i = 0; i < headerText.Length; i++)
			{
				if (!string.IsNullOrEmpty(headerText[i]))
				{
					lines[lineIndex] = headerText[i];
					lineIndex++;
				}
			}
			this.tChart1.Header.Lines = lines;
		}
		//met à jour le header du chart avec les valeurs de tous les cursors actifs
		private void UpdateChartHeaderText()
		{
			// Restarts at 1 for the title line; each active series-and-cursor pair below adds one.
			NbLinesToDisplay = 1;
			try
			{
				// Rebuilds every cursor slot from the stored xVal/yVal, emptying slots of hidden
				// series or cursors so they drop out of the header.
				for (int i = 0; i < this.tChart1.Series.Count; i++)
				{
					CursorTool cursor;
					switch (i)
					{
						case 0: cursor = this.cursorTool1; break;
						case 1: cursor = this.cursorTool2; break;
						case 2: cursor = this.cursorTool3; break;
						case 3: cursor = this.cursorTool4; break;
						case 4: cursor = this.cursorTool5; break;
						case 5: cursor = this.cursorTool6; break;
						case 6: cursor = this.cursorTool7; break;
						case 7: cursor = this.cursorTool8; break;
						case 8: cursor = this.cursorTool9; break;
						case 9: cursor = this.cursorTool10; break;
						case 10: cursor = this.cursorTool11; break;
						// A series beyond the eleventh has no cursor and ends the method without
						// rewriting the header.
						default: return;
					}

					if (this.tChart1.Series[i].Active && cursor.Active)
					{
						double time = xVal[i] * (monitor.MonitorRefreshRate / 1000);
						StringBuilder text = new StringBuilder();
						text.Append(this.tChart1.Series[i].Title);
						text.Append(": Y(");
						text.Append(time.ToString("0.00", CultureInfo.InvariantCulture));
						text.Append(")= ");
						text.Append(yVal[i].ToString("0.00", CultureInfo.InvariantCulture));
						// Series i writes slot i+1, since slot 0 holds the title.
						headerText[i + 1] = text.ToString();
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
				AddDebugLog(ex.Message, Environment.StackTrace);
			}

			// Collects the title and the non-empty cursor lines into exactly NbLinesToDisplay
			// entries.
			string[] lines = new string[NbLinesToDisplay];
			int lineIndex = 0;
			for (int i = 0; i < headerText.Length; i++)
			{
				if (!string.IsNullOrEmpty(headerText[i]))
				{
					lines[lineIndex] = headerText[i];
					lineIndex++;
				}
			}
			this.tChart1.Header.Lines = lines;
		}
		//méthode appelée après le dessin du chart
		private void ChartAfterDraw(object sender, Graphics3D g)
		{
			// Dots are drawn only while Show Cursors is checked.
			if (!checkShowCursors.Checked)
				return;
			// A solid brush makes the ellipses filled discs in each series' colour.
			g.Brush.Visible = true;
			g.Brush.Solid = true;
			DrawCursorDot(g);
		}
		//dessine un cercle à l'emplacement de chaque cursor
		private void DrawCursorDot(Graphics3D g)
		{
			try
			{
				// Draws at each active series' stored cursor position, which is (0, 0) in data
				// units until that cursor has moved; a failure is logged rather than interrupting
				// the paint.
				for (int i = 0; i < this.tChart1.Series.Count; i++)
				{
					if (this.tChart1.Series[i].Active)
					{
						// X uses the bottom axis and Y the series' own vertical axis, both
						// converted to pixels.
						int x = this.tChart1.Axes.Bottom.CalcXPosValue(xVal[i]);
						int y = this.tChart1.Series[i].GetVertAxis.CalcYPosValue(yVal[i]);
						g.Brush.Color = this.tChart1.Series[i].Color;
						// 8 by 8 pixel disc centred on the cursor point, e.g. a point at pixel
						// (200, 150) gives a rectangle from (196, 146).
						g.Ellipse(new System.Drawing.Rectangle(x - 4, y - 4, 8, 8));
					}
				}
			}
			catch (Exception ex)
			{
				AddDebugLog(ex.Message, Environment.StackTrace);
			}
		}
		#endregion

		/// <summary>
		/// Signature matching NewValue, used by BeginInvoke to re-enter it on the UI thread.
		/// </summary>
		private delegate void DelNewValue(Dictionary<eMonitorInfo, double> dico);

		protected override void Dispose(bool disposing)
		{
			// Releases the designer container's components, then the base form's resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: the order of Series.Add fixes the series indices used throughout the
		/// class, each cursor is bound to its same-numbered fast line with vertical snapping,
		/// Limited Points and Auto Scale start checked, and Load and FormClosing are wired to
		/// OnLoad and OnClosing.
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
			this.fastLine3 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine4 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine5 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine6 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine7 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine8 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine9 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine10 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine11 = new Steema.TeeChart.Styles.FastLine();
			this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool5 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool6 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool7 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool8 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool9 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool10 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool11 = new Steema.TeeChart.Tools.CursorTool();
			this.chartController1 = new Steema.TeeChart.ChartController();
			this.checkZeemanHigh = new System.Windows.Forms.CheckBox();
			this.checkZeemanLow = new System.Windows.Forms.CheckBox();
			this.checkRabiZeemanHigh = new System.Windows.Forms.CheckBox();
			this.checkRabiZeemanLow = new System.Windows.Forms.CheckBox();
			this.checkRamseyHigh = new System.Windows.Forms.CheckBox();
			this.checkRamseyLow = new System.Windows.Forms.CheckBox();
			this.checkRabiRamseyHigh = new System.Windows.Forms.CheckBox();
			this.checkRabiRamseyLow = new System.Windows.Forms.CheckBox();
			this.checkBackground = new System.Windows.Forms.CheckBox();
			this.checkRamseyPeak = new System.Windows.Forms.CheckBox();
			this.checkRamseyPeakBackground = new System.Windows.Forms.CheckBox();
			this.checkShowCursors = new System.Windows.Forms.CheckBox();
			this.checkFreeze = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// checkLimitedPoints
			// 
			this.checkLimitedPoints.AutoSize = true;
			this.checkLimitedPoints.Checked = true;
			this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkLimitedPoints.Location = new System.Drawing.Point(12, 456);
			this.checkLimitedPoints.Name = "checkLimitedPoints";
			this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
			this.checkLimitedPoints.TabIndex = 11;
			this.checkLimitedPoints.Text = "Limited Points";
			this.checkLimitedPoints.UseVisualStyleBackColor = true;
			this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
			// 
			// textBoxNbOfpoints
			// 
			this.textBoxNbOfpoints.Location = new System.Drawing.Point(12, 479);
			this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
			this.textBoxNbOfpoints.Size = new System.Drawing.Size(100, 20);
			this.textBoxNbOfpoints.TabIndex = 12;
			this.textBoxNbOfpoints.Text = "3600";
			this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 412);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 13);
			this.label3.TabIndex = 17;
			this.label3.Text = "Maximum";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 374);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "Minimum";
			// 
			// textMaximum
			// 
			this.textMaximum.Location = new System.Drawing.Point(11, 428);
			this.textMaximum.Name = "textMaximum";
			this.textMaximum.Size = new System.Drawing.Size(91, 20);
			this.textMaximum.TabIndex = 15;
			this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
			// 
			// textMinimum
			// 
			this.textMinimum.Location = new System.Drawing.Point(11, 390);
			this.textMinimum.Name = "textMinimum";
			this.textMinimum.Size = new System.Drawing.Size(90, 20);
			this.textMinimum.TabIndex = 14;
			this.textMinimum.TextChanged += new System.EventHandler(this.OnChangeMinimum);
			// 
			// checkAutoScale
			// 
			this.checkAutoScale.AutoSize = true;
			this.checkAutoScale.Checked = true;
			this.checkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutoScale.Location = new System.Drawing.Point(12, 353);
			this.checkAutoScale.Name = "checkAutoScale";
			this.checkAutoScale.Size = new System.Drawing.Size(78, 17);
			this.checkAutoScale.TabIndex = 13;
			this.checkAutoScale.Text = "Auto Scale";
			this.checkAutoScale.UseVisualStyleBackColor = true;
			this.checkAutoScale.Click += new System.EventHandler(this.OnClickAutoScale);
			// 
			// tChart1
			// 
			this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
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
			this.tChart1.Location = new System.Drawing.Point(123, 26);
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
			this.tChart1.Series.Add(this.fastLine3);
			this.tChart1.Series.Add(this.fastLine4);
			this.tChart1.Series.Add(this.fastLine5);
			this.tChart1.Series.Add(this.fastLine6);
			this.tChart1.Series.Add(this.fastLine7);
			this.tChart1.Series.Add(this.fastLine8);
			this.tChart1.Series.Add(this.fastLine9);
			this.tChart1.Series.Add(this.fastLine10);
			this.tChart1.Series.Add(this.fastLine11);
			this.tChart1.Size = new System.Drawing.Size(755, 487);
			this.tChart1.TabIndex = 18;
			this.tChart1.Tools.Add(this.cursorTool1);
			this.tChart1.Tools.Add(this.cursorTool2);
			this.tChart1.Tools.Add(this.cursorTool3);
			this.tChart1.Tools.Add(this.cursorTool4);
			this.tChart1.Tools.Add(this.cursorTool5);
			this.tChart1.Tools.Add(this.cursorTool6);
			this.tChart1.Tools.Add(this.cursorTool7);
			this.tChart1.Tools.Add(this.cursorTool8);
			this.tChart1.Tools.Add(this.cursorTool9);
			this.tChart1.Tools.Add(this.cursorTool10);
			this.tChart1.Tools.Add(this.cursorTool11);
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
			this.fastLine1.Title = "Ramsey Peak";
			this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine1.XValues.DataMember = "X";
			this.fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine1.YValues.DataMember = "Y";
			// 
			// fastLine2
			// 
			this.fastLine2.Color = System.Drawing.Color.FromArgb(243, 156, 53);
			this.fastLine2.ColorEach = false;
			this.fastLine2.LinePen.Color = System.Drawing.Color.FromArgb(243, 156, 53);
			this.fastLine2.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine2.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine2.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine2.Marks.Callout.Distance = 0;
			this.fastLine2.Marks.Callout.Draw3D = false;
			this.fastLine2.Marks.Callout.Length = 10;
			this.fastLine2.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine2.Marks.Callout.Visible = false;
			this.fastLine2.Title = "Background";
			this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine2.XValues.DataMember = "X";
			this.fastLine2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine2.YValues.DataMember = "Y";
			// 
			// fastLine3
			// 
			this.fastLine3.Color = System.Drawing.Color.FromArgb(241, 76, 20);
			this.fastLine3.ColorEach = false;
			this.fastLine3.LinePen.Color = System.Drawing.Color.FromArgb(241, 76, 20);
			this.fastLine3.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine3.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine3.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine3.Marks.Callout.Distance = 0;
			this.fastLine3.Marks.Callout.Draw3D = false;
			this.fastLine3.Marks.Callout.Length = 10;
			this.fastLine3.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine3.Marks.Callout.Visible = false;
			this.fastLine3.Title = "Rabi Ramsey Low";
			this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine3.XValues.DataMember = "X";
			this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine3.YValues.DataMember = "Y";
			// 
			// fastLine4
			// 
			this.fastLine4.Color = System.Drawing.Color.FromArgb(78, 151, 168);
			this.fastLine4.ColorEach = false;
			this.fastLine4.LinePen.Color = System.Drawing.Color.FromArgb(78, 151, 168);
			this.fastLine4.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine4.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine4.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine4.Marks.Callout.Distance = 0;
			this.fastLine4.Marks.Callout.Draw3D = false;
			this.fastLine4.Marks.Callout.Length = 10;
			this.fastLine4.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine4.Marks.Callout.Visible = false;
			this.fastLine4.Title = "Rabi Ramsey High";
			this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine4.XValues.DataMember = "X";
			this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine4.YValues.DataMember = "Y";
			// 
			// fastLine5
			// 
			this.fastLine5.Color = System.Drawing.Color.FromArgb(43, 64, 107);
			this.fastLine5.ColorEach = false;
			this.fastLine5.LinePen.Color = System.Drawing.Color.FromArgb(43, 64, 107);
			this.fastLine5.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine5.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine5.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine5.Marks.Callout.Distance = 0;
			this.fastLine5.Marks.Callout.Draw3D = false;
			this.fastLine5.Marks.Callout.Length = 10;
			this.fastLine5.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine5.Marks.Callout.Visible = false;
			this.fastLine5.Title = "Ramsey Low";
			this.fastLine5.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine5.XValues.DataMember = "X";
			this.fastLine5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine5.YValues.DataMember = "Y";
			// 
			// fastLine6
			// 
			this.fastLine6.Color = System.Drawing.Color.FromArgb(29, 123, 99);
			this.fastLine6.ColorEach = false;
			this.fastLine6.LinePen.Color = System.Drawing.Color.FromArgb(29, 123, 99);
			this.fastLine6.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine6.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine6.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine6.Marks.Callout.Distance = 0;
			this.fastLine6.Marks.Callout.Draw3D = false;
			this.fastLine6.Marks.Callout.Length = 10;
			this.fastLine6.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine6.Marks.Callout.Visible = false;
			this.fastLine6.Title = "Ramsey High";
			this.fastLine6.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine6.XValues.DataMember = "X";
			this.fastLine6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine6.YValues.DataMember = "Y";
			// 
			// fastLine7
			// 
			this.fastLine7.Color = System.Drawing.Color.FromArgb(179, 8, 14);
			this.fastLine7.ColorEach = false;
			this.fastLine7.LinePen.Color = System.Drawing.Color.FromArgb(179, 8, 14);
			this.fastLine7.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine7.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine7.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine7.Marks.Callout.Distance = 0;
			this.fastLine7.Marks.Callout.Draw3D = false;
			this.fastLine7.Marks.Callout.Length = 10;
			this.fastLine7.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine7.Marks.Callout.Visible = false;
			this.fastLine7.Title = "Rabi Zeeman Low";
			this.fastLine7.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine7.XValues.DataMember = "X";
			this.fastLine7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine7.YValues.DataMember = "Y";
			// 
			// fastLine8
			// 
			this.fastLine8.Color = System.Drawing.Color.FromArgb(242, 192, 93);
			this.fastLine8.ColorEach = false;
			this.fastLine8.LinePen.Color = System.Drawing.Color.FromArgb(242, 192, 93);
			this.fastLine8.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine8.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine8.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine8.Marks.Callout.Distance = 0;
			this.fastLine8.Marks.Callout.Draw3D = false;
			this.fastLine8.Marks.Callout.Length = 10;
			this.fastLine8.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine8.Marks.Callout.Visible = false;
			this.fastLine8.Title = "Rabi Zeeman High";
			this.fastLine8.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine8.XValues.DataMember = "X";
			this.fastLine8.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine8.YValues.DataMember = "Y";
			// 
			// fastLine9
			// 
			this.fastLine9.Color = System.Drawing.Color.FromArgb(93, 183, 158);
			this.fastLine9.ColorEach = false;
			this.fastLine9.LinePen.Color = System.Drawing.Color.FromArgb(93, 183, 158);
			this.fastLine9.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine9.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine9.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine9.Marks.Callout.Distance = 0;
			this.fastLine9.Marks.Callout.Draw3D = false;
			this.fastLine9.Marks.Callout.Length = 10;
			this.fastLine9.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine9.Marks.Callout.Visible = false;
			this.fastLine9.Title = "Zeeman Low";
			this.fastLine9.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine9.XValues.DataMember = "X";
			this.fastLine9.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine9.YValues.DataMember = "Y";
			// 
			// fastLine10
			// 
			this.fastLine10.Color = System.Drawing.Color.FromArgb(112, 112, 112);
			this.fastLine10.ColorEach = false;
			this.fastLine10.LinePen.Color = System.Drawing.Color.FromArgb(112, 112, 112);
			this.fastLine10.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine10.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine10.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine10.Marks.Callout.Distance = 0;
			this.fastLine10.Marks.Callout.Draw3D = false;
			this.fastLine10.Marks.Callout.Length = 10;
			this.fastLine10.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine10.Marks.Callout.Visible = false;
			this.fastLine10.Title = "Zeeman High";
			this.fastLine10.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine10.XValues.DataMember = "X";
			this.fastLine10.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine10.YValues.DataMember = "Y";
			// 
			// fastLine11
			// 
			this.fastLine11.Color = System.Drawing.Color.FromArgb(243, 234, 141);
			this.fastLine11.ColorEach = false;
			this.fastLine11.LinePen.Color = System.Drawing.Color.FromArgb(243, 234, 141);
			this.fastLine11.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.fastLine11.Marks.Callout.ArrowHeadSize = 8;
			this.fastLine11.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			this.fastLine11.Marks.Callout.Distance = 0;
			this.fastLine11.Marks.Callout.Draw3D = false;
			this.fastLine11.Marks.Callout.Length = 10;
			this.fastLine11.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			this.fastLine11.Marks.Callout.Visible = false;
			this.fastLine11.Title = "Peak-Bkgnd";
			this.fastLine11.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine11.XValues.DataMember = "X";
			this.fastLine11.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine11.YValues.DataMember = "Y";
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
			// cursorTool3
			// 
			this.cursorTool3.Series = this.fastLine3;
			this.cursorTool3.Snap = true;
			this.cursorTool3.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool4
			// 
			this.cursorTool4.Series = this.fastLine4;
			this.cursorTool4.Snap = true;
			this.cursorTool4.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool5
			// 
			this.cursorTool5.Series = this.fastLine5;
			this.cursorTool5.Snap = true;
			this.cursorTool5.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool6
			// 
			this.cursorTool6.Series = this.fastLine6;
			this.cursorTool6.Snap = true;
			this.cursorTool6.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool7
			// 
			this.cursorTool7.Series = this.fastLine7;
			this.cursorTool7.Snap = true;
			this.cursorTool7.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool8
			// 
			this.cursorTool8.Series = this.fastLine8;
			this.cursorTool8.Snap = true;
			this.cursorTool8.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool9
			// 
			this.cursorTool9.Series = this.fastLine9;
			this.cursorTool9.Snap = true;
			this.cursorTool9.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool10
			// 
			this.cursorTool10.Series = this.fastLine10;
			this.cursorTool10.Snap = true;
			this.cursorTool10.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// cursorTool11
			// 
			this.cursorTool11.Series = this.fastLine11;
			this.cursorTool11.Snap = true;
			this.cursorTool11.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// chartController1
			// 
			this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Default;
			this.chartController1.Chart = this.tChart1;
			this.chartController1.LabelValues = true;
			this.chartController1.Location = new System.Drawing.Point(0, 0);
			this.chartController1.Name = "chartController1";
			this.chartController1.Size = new System.Drawing.Size(878, 25);
			this.chartController1.TabIndex = 19;
			this.chartController1.Text = "chartController1";
			// 
			// checkZeemanHigh
			// 
			this.checkZeemanHigh.AutoSize = true;
			this.checkZeemanHigh.Location = new System.Drawing.Point(12, 268);
			this.checkZeemanHigh.Name = "checkZeemanHigh";
			this.checkZeemanHigh.Size = new System.Drawing.Size(90, 17);
			this.checkZeemanHigh.TabIndex = 10;
			this.checkZeemanHigh.Tag = eMonitorInfo.ZeemanHigh;
			this.checkZeemanHigh.Text = "Zeeman High";
			this.checkZeemanHigh.UseVisualStyleBackColor = true;
			this.checkZeemanHigh.Click += new System.EventHandler(this.OnClickZeemanHigh);
			// 
			// checkZeemanLow
			// 
			this.checkZeemanLow.AutoSize = true;
			this.checkZeemanLow.Location = new System.Drawing.Point(12, 245);
			this.checkZeemanLow.Name = "checkZeemanLow";
			this.checkZeemanLow.Size = new System.Drawing.Size(88, 17);
			this.checkZeemanLow.TabIndex = 9;
			this.checkZeemanLow.Tag = eMonitorInfo.ZeemanLow;
			this.checkZeemanLow.Text = "Zeeman Low";
			this.checkZeemanLow.UseVisualStyleBackColor = true;
			this.checkZeemanLow.Click += new System.EventHandler(this.OnClickZeemanLow);
			// 
			// checkRabiZeemanHigh
			// 
			this.checkRabiZeemanHigh.AutoSize = true;
			this.checkRabiZeemanHigh.Location = new System.Drawing.Point(12, 222);
			this.checkRabiZeemanHigh.Name = "checkRabiZeemanHigh";
			this.checkRabiZeemanHigh.Size = new System.Drawing.Size(112, 17);
			this.checkRabiZeemanHigh.TabIndex = 8;
			this.checkRabiZeemanHigh.Tag = eMonitorInfo.RabiZeemanHigh;
			this.checkRabiZeemanHigh.Text = "RabiZeeman High";
			this.checkRabiZeemanHigh.UseVisualStyleBackColor = true;
			this.checkRabiZeemanHigh.Click += new System.EventHandler(this.OnClickRabiZeemanHigh);
			// 
			// checkRabiZeemanLow
			// 
			this.checkRabiZeemanLow.AutoSize = true;
			this.checkRabiZeemanLow.Location = new System.Drawing.Point(12, 199);
			this.checkRabiZeemanLow.Name = "checkRabiZeemanLow";
			this.checkRabiZeemanLow.Size = new System.Drawing.Size(110, 17);
			this.checkRabiZeemanLow.TabIndex = 7;
			this.checkRabiZeemanLow.Tag = eMonitorInfo.RabiZeemanLow;
			this.checkRabiZeemanLow.Text = "RabiZeeman Low";
			this.checkRabiZeemanLow.UseVisualStyleBackColor = true;
			this.checkRabiZeemanLow.Click += new System.EventHandler(this.OnClickRabiZeemanLow);
			// 
			// checkRamseyHigh
			// 
			this.checkRamseyHigh.AutoSize = true;
			this.checkRamseyHigh.Location = new System.Drawing.Point(12, 176);
			this.checkRamseyHigh.Name = "checkRamseyHigh";
			this.checkRamseyHigh.Size = new System.Drawing.Size(89, 17);
			this.checkRamseyHigh.TabIndex = 6;
			this.checkRamseyHigh.Tag = eMonitorInfo.RamseyHigh;
			this.checkRamseyHigh.Text = "Ramsey High";
			this.checkRamseyHigh.UseVisualStyleBackColor = true;
			this.checkRamseyHigh.Click += new System.EventHandler(this.OnClickRamseyHigh);
			// 
			// checkRamseyLow
			// 
			this.checkRamseyLow.AutoSize = true;
			this.checkRamseyLow.Location = new System.Drawing.Point(12, 153);
			this.checkRamseyLow.Name = "checkRamseyLow";
			this.checkRamseyLow.Size = new System.Drawing.Size(87, 17);
			this.checkRamseyLow.TabIndex = 5;
			this.checkRamseyLow.Tag = eMonitorInfo.RamseyLow;
			this.checkRamseyLow.Text = "Ramsey Low";
			this.checkRamseyLow.UseVisualStyleBackColor = true;
			this.checkRamseyLow.Click += new System.EventHandler(this.OnClickRamseyLow);
			// 
			// checkRabiRamseyHigh
			// 
			this.checkRabiRamseyHigh.AutoSize = true;
			this.checkRabiRamseyHigh.Location = new System.Drawing.Point(12, 130);
			this.checkRabiRamseyHigh.Name = "checkRabiRamseyHigh";
			this.checkRabiRamseyHigh.Size = new System.Drawing.Size(111, 17);
			this.checkRabiRamseyHigh.TabIndex = 4;
			this.checkRabiRamseyHigh.Tag = eMonitorInfo.RabiRamseyHigh;
			this.checkRabiRamseyHigh.Text = "RabiRamsey High";
			this.checkRabiRamseyHigh.UseVisualStyleBackColor = true;
			this.checkRabiRamseyHigh.Click += new System.EventHandler(this.OnClickRabiRamseyHigh);
			// 
			// checkRabiRamseyLow
			// 
			this.checkRabiRamseyLow.AutoSize = true;
			this.checkRabiRamseyLow.Location = new System.Drawing.Point(12, 107);
			this.checkRabiRamseyLow.Name = "checkRabiRamseyLow";
			this.checkRabiRamseyLow.Size = new System.Drawing.Size(105, 17);
			this.checkRabiRamseyLow.TabIndex = 3;
			this.checkRabiRamseyLow.Tag = eMonitorInfo.RabiRamseyLow;
			this.checkRabiRamseyLow.Text = "RabiRamsey low";
			this.checkRabiRamseyLow.UseVisualStyleBackColor = true;
			this.checkRabiRamseyLow.Click += new System.EventHandler(this.OnClickRabiRamseyLow);
			// 
			// checkBackground
			// 
			this.checkBackground.AutoSize = true;
			this.checkBackground.Location = new System.Drawing.Point(12, 61);
			this.checkBackground.Name = "checkBackground";
			this.checkBackground.Size = new System.Drawing.Size(84, 17);
			this.checkBackground.TabIndex = 2;
			this.checkBackground.Tag = eMonitorInfo.Background;
			this.checkBackground.Text = "Background";
			this.checkBackground.UseVisualStyleBackColor = true;
			this.checkBackground.Click += new System.EventHandler(this.OnClickBackground);
			// 
			// checkRamseyPeak
			// 
			this.checkRamseyPeak.AutoSize = true;
			this.checkRamseyPeak.Location = new System.Drawing.Point(12, 38);
			this.checkRamseyPeak.Name = "checkRamseyPeak";
			this.checkRamseyPeak.Size = new System.Drawing.Size(92, 17);
			this.checkRamseyPeak.TabIndex = 1;
			this.checkRamseyPeak.Tag = eMonitorInfo.RamseyPeak;
			this.checkRamseyPeak.Text = "Ramsey Peak";
			this.checkRamseyPeak.UseVisualStyleBackColor = true;
			this.checkRamseyPeak.Click += new System.EventHandler(this.OnClickRamseyPeak);
			// 
			// checkRamseyPeakBackground
			// 
			this.checkRamseyPeakBackground.AutoSize = true;
			this.checkRamseyPeakBackground.Location = new System.Drawing.Point(12, 84);
			this.checkRamseyPeakBackground.Name = "checkRamseyPeakBackground";
			this.checkRamseyPeakBackground.Size = new System.Drawing.Size(85, 17);
			this.checkRamseyPeakBackground.TabIndex = 20;
			this.checkRamseyPeakBackground.Text = "Peak-Bkgnd";
			this.checkRamseyPeakBackground.UseVisualStyleBackColor = true;
			this.checkRamseyPeakBackground.Click += new System.EventHandler(this.OnClickRamseyPeakBackground);
			// 
			// checkShowCursors
			// 
			this.checkShowCursors.AutoSize = true;
			this.checkShowCursors.Location = new System.Drawing.Point(12, 330);
			this.checkShowCursors.Name = "checkShowCursors";
			this.checkShowCursors.Size = new System.Drawing.Size(91, 17);
			this.checkShowCursors.TabIndex = 21;
			this.checkShowCursors.Text = "Show Cursors";
			this.checkShowCursors.UseVisualStyleBackColor = true;
			this.checkShowCursors.Click += new System.EventHandler(this.OnShowCursors);
			// 
			// checkFreeze
			// 
			this.checkFreeze.AutoSize = true;
			this.checkFreeze.Location = new System.Drawing.Point(12, 307);
			this.checkFreeze.Name = "checkFreeze";
			this.checkFreeze.Size = new System.Drawing.Size(58, 17);
			this.checkFreeze.TabIndex = 22;
			this.checkFreeze.Text = "Freeze";
			this.checkFreeze.UseVisualStyleBackColor = true;
			this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
			// 
			// ChartFreq1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(878, 514);
			this.Controls.Add(this.checkFreeze);
			this.Controls.Add(this.checkShowCursors);
			this.Controls.Add(this.checkRamseyPeakBackground);
			this.Controls.Add(this.chartController1);
			this.Controls.Add(this.tChart1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textMaximum);
			this.Controls.Add(this.textMinimum);
			this.Controls.Add(this.checkAutoScale);
			this.Controls.Add(this.textBoxNbOfpoints);
			this.Controls.Add(this.checkLimitedPoints);
			this.Controls.Add(this.checkZeemanHigh);
			this.Controls.Add(this.checkZeemanLow);
			this.Controls.Add(this.checkRabiZeemanHigh);
			this.Controls.Add(this.checkRabiZeemanLow);
			this.Controls.Add(this.checkRamseyHigh);
			this.Controls.Add(this.checkRamseyLow);
			this.Controls.Add(this.checkRabiRamseyHigh);
			this.Controls.Add(this.checkRabiRamseyLow);
			this.Controls.Add(this.checkBackground);
			this.Controls.Add(this.checkRamseyPeak);
			this.Name = "ChartFreq1";
			this.Text = "Frequencies";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
