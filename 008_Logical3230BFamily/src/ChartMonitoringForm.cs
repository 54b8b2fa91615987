/*
 * Plots monitoring channels from the 3230B model's MonitoringInfos in a TeeChart, with one
 * fast-line curve per channel; each subclass only passes its channels, titles, axis captions and
 * axis sides to the shared constructor. On load the curves are rebuilt from the monitor's stored
 * history, and only then does the form subscribe to Received and AllMeasureCleared; closing sets
 * IsClosed and unsubscribes. Live samples are marshalled to the UI thread, added with one shared X
 * value and, under Limited Points, trimmed from the front. A mutex guards every rebuild, append
 * and clear of the series.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace Logical3230BFamily
{
    /// <summary>
    /// Chart of some monitoring channels, made like ChartOvenForm: one curve per eMonitorInfo
    /// channel on the left or right axis, X as the monitor stores it, live
    /// samples appended as they are received, Freeze and Limited Points. ChartOcxoForm,
    /// ChartHotWireForm, ChartDSPFlagForm, ChartAdevForm, ChartYkForm, ChartBatteryForm,
    /// ChartIonPumpForm, ChartGainForm and ChartAlarmsForm each name their channels.
    /// </summary>
    public class ChartMonitoringForm : AdvForm
    {
        /// <summary>
        /// Curve i takes SeriesColor[i % 6], so a seventh curve would reuse the first color.
        /// </summary>
        private static readonly System.Drawing.Color[] SeriesColor = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(68, 102, 163), System.Drawing.Color.FromArgb(243, 156, 53),
            System.Drawing.Color.FromArgb(241, 76, 20), System.Drawing.Color.FromArgb(31, 160, 31),
            System.Drawing.Color.FromArgb(128, 64, 160), System.Drawing.Color.FromArgb(0, 160, 160) };

        private ICesium3230BMib mib;
        private MonitoringInfos monitor;
        private ICMClientBase parent;
        /// <summary>
        /// Parallel to the chart's series: channel i feeds tChart1.Series[i], both when rebuilding
        /// history and when appending live samples.
        /// </summary>
        private eMonitorInfo[] channels;
        /// <summary>
        /// True until OnLoad and again from OnClosing; OnMonitoringReceived checks it, so samples
        /// queued after closing are dropped.
        /// </summary>
        private bool IsClosed;
        /// <summary>
        /// Maximum points per curve while Limited Points is checked; starts at 3600 and follows the
        /// point-count text box.
        /// </summary>
        private int NbPoints;
        /// <summary>
        /// Serializes the history rebuilds, live appends and clears of the series.
        /// </summary>
        private Mutex mutex;

        private System.ComponentModel.IContainer components;
        private ChartController chartController1;
        private TChart tChart1;
        private CheckBox[] checkSeries;
        private CheckBox checkFreeze;
        private CheckBox checkLimitedPoints;
        private TextBox textBoxNbOfpoints;
        private Label label1;

        /// <param name="windowText">window title and chart header</param>
        /// <param name="leftCaption">left axis title</param>
        /// <param name="rightCaption">right axis title, null when no curve uses the right axis</param>
        /// <param name="channels">the monitoring channel of each curve</param>
        /// <param name="titles">the title of each curve</param>
        /// <param name="onRight">the curves drawn on the right axis</param>
        protected ChartMonitoringForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog,
            string windowText, string leftCaption, string rightCaption,
            eMonitorInfo[] channels, string[] titles, bool[] onRight)
            : base(debugLog)
        {
            this.mib = mib;
            this.parent = parent;
            this.channels = channels;
            mutex = new Mutex();
            // Samples received before the form is shown are ignored.
            IsClosed = true;

            Model3230B model = mib.Model as Model3230B;
            monitor = model.Monitoring;

            // Creates one curve and one check box per title; the loop below indexes series, titles
            // and onRight by channel, so all three arrays are expected to hold one entry per
            // channel.
            InitializeComponent(titles);
            Text = windowText;

            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = leftCaption;
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;
            tChart1.Axes.Right.Title.Angle = 90;
            tChart1.Axes.Right.Title.Caption = rightCaption ?? string.Empty;
            tChart1.Axes.Right.MaximumRound = true;
            tChart1.Axes.Right.MinimumRound = true;
            // The right axis shows only when a right caption is given, as in the forms with a
            // single channel.
            tChart1.Axes.Right.Visible = (rightCaption != null);
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;
            tChart1.Header.Lines = new string[] { windowText };

            for (int i = 0; i < channels.Length; i++)
            {
                tChart1.Series[i].Title = titles[i];
                tChart1.Series[i].CustomVertAxis = onRight[i] ? tChart1.Axes.Right : tChart1.Axes.Left;
            }
            // Every check box starts checked, so with more than one channel the legend starts by
            // listing series names.
            UpdateLegend();

            // Setting the text box raises TextChanged, and OnChangeNbPoints parses back the same
            // 3600.
            NbPoints = 3600;
            textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            DisplaySerialNumber(parent, mib);

            // Cleared before subscribing, so the first live sample is not dropped.
            IsClosed = false;

            // History is loaded before subscribing, so a live sample cannot come before older points.
            mutex.WaitOne();
            InitChartWithCurrentValues();
            mutex.ReleaseMutex();

            monitor.Received += OnMonitoringReceived;
            monitor.AllMeasureCleared += OnAllMeasureCleared;
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Set before unsubscribing: a sample already queued by BeginInvoke can still run after
            // this, and it returns at the IsClosed check.
            IsClosed = true;

            monitor.Received -= OnMonitoringReceived;
            monitor.AllMeasureCleared -= OnAllMeasureCleared;
        }

        private void OnMonitoringReceived(object sender, MonitoringEventArgs e)
        {
            // Received comes on the comm thread; the chart is only touched on the UI thread.
            if (tChart1.InvokeRequired)
            {
                // BeginInvoke queues the call and returns, so the comm thread does not wait for
                // the chart to redraw.
                BeginInvoke(new MonitoringReceivedEventHandler(OnMonitoringReceived), sender, e);
                return;
            }
            // Freeze only drops samples here; the monitor keeps storing them and OnFreeze reloads
            // them on release.
            if (IsClosed || IsDisposed || checkFreeze.Checked) return;

            mutex.WaitOne();
            try
            {
                // Repainting is held off so adding one point to each curve costs a single redraw,
                // triggered by Invalidate below.
                tChart1.AutoRepaint = false;
                // Read once so every curve gets the same X for this sample.
                double x = monitor.GetLastXValue();
                for (int i = 0; i < channels.Length; i++)
                {
                    Series series = tChart1.Series[i];
                    // Count is taken before Add: with NbPoints 3600 and 3600 points, Add makes
                    // 3601 and Delete(0, 1) leaves 3600; if NbPoints was lowered to 100, Delete(0,
                    // 3501) trims to 100 at once.
                    int count = series.Count;
                    series.Add(x, monitor.GetLastYValue(channels[i]));
                    // The oldest points go when the limit is reached (X values are ascending).
                    if (checkLimitedPoints.Checked && count >= NbPoints)
                        series.Delete(0, count - NbPoints + 1);
                }
                // Pins the bottom axis to the span of the first curve, so the view scrolls with
                // the data; InitChartWithCurrentValues sets it back to Automatic.
                if (checkLimitedPoints.Checked && tChart1.Series[0].Count > 0)
                {
                    tChart1.Axes.Bottom.Minimum = tChart1.Series[0].XValues.First;
                    tChart1.Axes.Bottom.Maximum = tChart1.Series[0].XValues.Last;
                }
            }
            catch (Exception ex)
            {
                // The exception is caught, so repainting is re-enabled and the mutex released
                // below in either case.
                AddDebugLog(ex.Message, Environment.StackTrace);
            }
            tChart1.AutoRepaint = true;
            tChart1.Invalidate();
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Rebuilds every curve from the monitor's stored history (the last NbPoints samples when
        /// the points are limited).
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            List<double> xValues = monitor.GetXValues();
            for (int i = 0; i < channels.Length; i++)
            {
                List<double> yValues = monitor.GetYValues(channels[i]);
                Series series = tChart1.Series[i];
                series.Clear();

                // Pairs X and Y by index and stops at the shorter list, so lists of different
                // lengths do not index past an end.
                int last = Math.Min(yValues.Count, xValues.Count);
                int from = 0;
                // Example: 5000 stored samples and NbPoints 3600 give from = 1400, so indices 1400
                // to 4999 are plotted.
                if (checkLimitedPoints.Checked && last > NbPoints)
                    from = last - NbPoints;
                for (int k = from; k < last; k++)
                {
                    series.Add(xValues[k], yValues[k]);
                }
            }
            // Undoes the fixed range that OnMonitoringReceived sets while points are limited.
            tChart1.Axes.Bottom.Automatic = true;
        }

        private void OnAllMeasureCleared(object sender, MonitoringEventArgs e)
        {
            mutex.WaitOne();
            // Every curve is emptied; the next live samples start the curves afresh.
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                tChart1.Series[i].Clear();
            }
            mutex.ReleaseMutex();
        }

        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            // Checking the box re-reads the count from the text box; text that is not a number, or
            // a value of zero or less, leaves the box unchecked.
            if (checkLimitedPoints.Checked && (!MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out NbPoints) || NbPoints <= 0))
            {
                checkLimitedPoints.Checked = false;
            }
            mutex.WaitOne();
            // Rebuilds in both cases: unchecking restores the whole history, checking trims each
            // curve to the last NbPoints samples.
            InitChartWithCurrentValues();
            mutex.ReleaseMutex();
        }

        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            int value;
            // Text that does not parse, or a value of zero or less, keeps the previous limit;
            // there is no rebuild, so a new limit takes effect at the next live sample, whose
            // Delete trims the excess.
            if (MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out value) && value > 0)
            {
                NbPoints = value;
            }
        }

        private void OnFreeze(object sender, EventArgs e)
        {
            // Releasing the freeze reloads the history received meanwhile.
            if (!checkFreeze.Checked)
            {
                // Freezing needs no work here, since OnMonitoringReceived simply stops appending.
                mutex.WaitOne();
                InitChartWithCurrentValues();
                mutex.ReleaseMutex();
            }
        }

        private void OnSeriesChecked(object sender, EventArgs e)
        {
            for (int i = 0; i < checkSeries.Length; i++)
            {
                // Hidden curves keep receiving points and reappear complete when checked again.
                tChart1.Series[i].Active = checkSeries[i].Checked;
            }
            UpdateLegend();
        }

        /// <summary>
        /// With several curves on, the legend lists the series names; with one, its last values.
        /// </summary>
        private void UpdateLegend()
        {
            int nbSeriesActive = 0;
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                if (tChart1.Series[i].Active) nbSeriesActive++;
            }
            // Example: one of four boxes checked, or none, gives LastValues; two or more give
            // Series.
            tChart1.Legend.LegendStyle = (nbSeriesActive > 1) ? LegendStyles.Series : LegendStyles.LastValues;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the components container; the base form disposes the controls added to
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Takes the titles so the curves and check boxes exist before the constructor sets titles
        /// and axes; the boxes stack 22 pixels apart from y = 32, above Freeze at 326.
        /// </summary>
        private void InitializeComponent(string[] titles)
        {
            this.components = new System.ComponentModel.Container();
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.checkFreeze = new System.Windows.Forms.CheckBox();
            this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
            this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chartController1
            // 
            this.chartController1.Chart = this.tChart1;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(784, 25);
            // 
            // tChart1
            // 
            this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tChart1.Aspect.View3D = false;
            this.tChart1.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
            this.tChart1.Location = new System.Drawing.Point(112, 28);
            this.tChart1.Name = "tChart1";
            this.tChart1.Size = new System.Drawing.Size(660, 460);
            // 
            // one curve and one check box per channel
            // 
            this.checkSeries = new CheckBox[titles.Length];
            for (int i = 0; i < titles.Length; i++)
            {
                FastLine fastLine = new FastLine();
                fastLine.Color = SeriesColor[i % SeriesColor.Length];
                fastLine.LinePen.Color = fastLine.Color;
                fastLine.LinePen.Width = 2;
                fastLine.DrawAllPoints = false;
                fastLine.Title = titles[i];
                fastLine.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                this.tChart1.Series.Add(fastLine);

                CheckBox check = new CheckBox();
                check.AutoSize = true;
                check.Checked = true;
                check.Location = new System.Drawing.Point(11, 32 + i * 22);
                check.Name = "checkSeries" + i;
                check.Text = titles[i];
                check.UseVisualStyleBackColor = true;
                check.Click += new System.EventHandler(this.OnSeriesChecked);
                this.checkSeries[i] = check;
                this.Controls.Add(check);
            }
            // 
            // checkFreeze
            // 
            this.checkFreeze.AutoSize = true;
            this.checkFreeze.Location = new System.Drawing.Point(11, 326);
            this.checkFreeze.Name = "checkFreeze";
            this.checkFreeze.Text = "Freeze";
            this.checkFreeze.UseVisualStyleBackColor = true;
            this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
            // 
            // checkLimitedPoints
            // 
            this.checkLimitedPoints.AutoSize = true;
            this.checkLimitedPoints.Checked = true;
            this.checkLimitedPoints.Location = new System.Drawing.Point(11, 349);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // label1 / textBoxNbOfpoints
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 369);
            this.label1.Name = "label1";
            this.label1.Text = "Nb of Points";
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(11, 385);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // ChartMonitoringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 502);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.checkFreeze);
            this.Controls.Add(this.checkLimitedPoints);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxNbOfpoints);
            this.Controls.Add(this.chartController1);
            this.Name = "ChartMonitoringForm";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// OCXO current.
    /// </summary>
    public class ChartOcxoForm : ChartMonitoringForm
    {
        /// <summary>
        /// One curve on the left axis; the null right caption hides the right axis.
        /// </summary>
        public ChartOcxoForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "OCXO", "Current [mA]", null,
                new eMonitorInfo[] { eMonitorInfo.IOcxoReal },
                new string[] { "I OCXO" },
                new bool[] { false })
        {
        }
    }

    /// <summary>
    /// Hot wire.
    /// </summary>
    public class ChartHotWireForm : ChartMonitoringForm
    {
        public ChartHotWireForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Hot Wire", "Hot Wire [V]", null,
                new eMonitorInfo[] { eMonitorInfo.IHotWire },
                new string[] { "Hot Wire" },
                new bool[] { false })
        {
        }
    }

    /// <summary>
    /// DSP flags word.
    /// </summary>
    public class ChartDSPFlagForm : ChartMonitoringForm
    {
        public ChartDSPFlagForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "DSP Flag", "DSP Flag", null,
                new eMonitorInfo[] { eMonitorInfo.DSPFlag },
                new string[] { "DSP Flag" },
                new bool[] { false })
        {
        }
    }

    /// <summary>
    /// The four Adev values (Adev 2 on the right axis, it is scaled by 1/1000).
    /// </summary>
    public class ChartAdevForm : ChartMonitoringForm
    {
        /// <summary>
        /// Only Adev 2 goes on the right axis, under its own caption.
        /// </summary>
        public ChartAdevForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Stabilities (Adev)", "Adev", "Adev 2",
                new eMonitorInfo[] { eMonitorInfo.Adev0, eMonitorInfo.Adev1, eMonitorInfo.Adev2, eMonitorInfo.Adev3 },
                new string[] { "Adev 0", "Adev 1", "Adev 2", "Adev 3" },
                new bool[] { false, false, true, false })
        {
        }
    }

    /// <summary>
    /// The PI loop outputs: OCXO voltage, C-field and RF power.
    /// </summary>
    public class ChartYkForm : ChartMonitoringForm
    {
        /// <summary>
        /// V OCXO stays on the left axis, and C-Field and RF Power share the right.
        /// </summary>
        public ChartYkForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Yk", "V OCXO [V]", "C-Field / RF Power",
                new eMonitorInfo[] { eMonitorInfo.PIOcxo, eMonitorInfo.PICField, eMonitorInfo.PIPower },
                new string[] { "V OCXO", "C-Field", "RF Power" },
                new bool[] { false, true, true })
        {
        }
    }

    /// <summary>
    /// Battery voltage and current, and the two DC inputs.
    /// </summary>
    public class ChartBatteryForm : ChartMonitoringForm
    {
        /// <summary>
        /// Only I Batt goes on the right axis, under the current caption; the voltage and the two
        /// DC inputs share the left.
        /// </summary>
        public ChartBatteryForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Battery", "Voltage [V]", "Current [A]",
                new eMonitorInfo[] { eMonitorInfo.VBatt, eMonitorInfo.IBatt, eMonitorInfo.DCIn1, eMonitorInfo.DCIn2 },
                new string[] { "V Batt", "I Batt", "DC In 1", "DC In 2" },
                new bool[] { false, true, false, false })
        {
        }
    }

    /// <summary>
    /// Ion pump current.
    /// </summary>
    public class ChartIonPumpForm : ChartMonitoringForm
    {
        public ChartIonPumpForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Ion Pump", "Current [uA]", null,
                new eMonitorInfo[] { eMonitorInfo.IPump },
                new string[] { "I Pump" },
                new bool[] { false })
        {
        }
    }

    /// <summary>
    /// Digital pot gain and PI gain.
    /// </summary>
    public class ChartGainForm : ChartMonitoringForm
    {
        /// <summary>
        /// Pot Gain on the left axis, PI Gain on the right.
        /// </summary>
        public ChartGainForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Gain", "Pot Gain", "PI Gain",
                new eMonitorInfo[] { eMonitorInfo.DPotGain, eMonitorInfo.PIGain },
                new string[] { "Pot Gain", "PI Gain" },
                new bool[] { false, true })
        {
        }
    }

    /// <summary>
    /// The two DSP alarm words.
    /// </summary>
    public class ChartAlarmsForm : ChartMonitoringForm
    {
        /// <summary>
        /// Alarms 0 on the left axis, Alarms 1 on the right.
        /// </summary>
        public ChartAlarmsForm(ICMClientBase parent, ICesium3230BMib mib, IDebugLog debugLog)
            : base(parent, mib, debugLog, "Alarms", "Alarms 0", "Alarms 1",
                new eMonitorInfo[] { eMonitorInfo.Alarms0, eMonitorInfo.Alarms1 },
                new string[] { "Alarms 0", "Alarms 1" },
                new bool[] { false, true })
        {
        }
    }
}
