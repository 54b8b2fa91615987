/*
 * Base form for live charts of monitored channels. A subclass passes the channel list, the series
 * titles and the data-queue event to follow, and the constructor builds one line per channel. On
 * load the form shows only the monitored channels, fills the lines from stored history and
 * subscribes to events. On closing it unsubscribes from all three queue events and the monitoring
 * events. Values arriving on other threads are marshalled to the UI thread before they are
 * plotted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Plain chart of monitored values, one line per channel, for the charts the menu opens that
    /// are made alike (ChartDac1, ChartFreq2, ChartAdc1, ChartAdc3, ChartAdc5). Like ChartDac2 it
    /// starts with the monitor's stored values, then adds each new value the DataQueue hands on,
    /// keeps the last 3600 points, and shows a channel only while it is monitored.
    /// </summary>
    public class MonitorChart : AdvForm
    {
        /// <summary>
        /// The DataQueue event a chart listens to.
        /// </summary>
        public enum eChartSource
        {
            Dac,
            Adc,
            Freq
        }

        /// <summary>
        /// Delegate type used to re-enter NewValue on the UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelNewValue(Dictionary<eMonitorInfo, double> dico);

        private const int NbPoints = 3600;

        private IMonitor monitor;
        private eChartSource source;
        private eMonitorInfo[] channels;
        /// <summary>
        /// True from construction until load and again from closing onwards; handlers check it so
        /// that they do nothing on a form that is not showing.
        /// </summary>
        private bool IsClosed;
        private DelNewValue dNewValue;

        private System.ComponentModel.IContainer components;
        private Steema.TeeChart.TChart tChart1;
        private CheckBox checkFreeze;

        protected MonitorChart(ICesiumMib mib, IDebugLog debugLog, eChartSource source, string title,
            string axisCaption, eMonitorInfo[] channels, string[] seriesTitles)
            : base(debugLog)
        {
            InitializeComponent();

            this.source = source;
            this.channels = channels;
            IsClosed = true;
            monitor = mib.Monitoring;
            dNewValue = new DelNewValue(NewValue);

            Text = title;
            tChart1.Header.Lines = new string[] { title };
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = axisCaption;
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            Color[] colors = { Color.Yellow, Color.Red, Color.Lime, Color.Cyan, Color.Magenta };
            // Colours wrap after five, so a sixth channel would reuse yellow; seriesTitles needs
            // at least as many entries as channels.
            for (int i = 0; i < channels.Length; i++)
            {
                Steema.TeeChart.Styles.FastLine line = new Steema.TeeChart.Styles.FastLine();
                line.Title = seriesTitles[i];
                line.Color = colors[i % colors.Length];
                tChart1.Series.Add(line);
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            IsClosed = false;
            // Runs only after IsClosed is cleared, because MonitorInfoChanged returns early while
            // the flag is set.
            MonitorInfoChanged(this, EventArgs.Empty);
            InitChartWithCurrentValues();

            switch (source)
            {
                case eChartSource.Dac:
                    DataQueue.NewDacValue += NewValue;
                    break;
                case eChartSource.Adc:
                    DataQueue.NewAdcValue += NewValue;
                    break;
                case eChartSource.Freq:
                    DataQueue.NewFreqValue += NewValue;
                    break;
            }
            Monitoring.MonitorInfoChanged += MonitorInfoChanged;
            Monitoring.AllMeasuresCleared += AllMeasuresCleared;
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            IsClosed = true;
            DataQueue.NewDacValue -= NewValue;
            DataQueue.NewAdcValue -= NewValue;
            DataQueue.NewFreqValue -= NewValue;
            Monitoring.MonitorInfoChanged -= MonitorInfoChanged;
            Monitoring.AllMeasuresCleared -= AllMeasuresCleared;
        }

        /// <summary>
        /// Fills each line with the last NbPoints values the monitor holds, X being the index of
        /// the value in the monitor's history.
        /// </summary>
        private void InitChartWithCurrentValues()
        {
            for (int i = 0; i < channels.Length; i++)
            {
                Steema.TeeChart.Styles.Series series = tChart1.Series[i];
                series.Clear();
                ArrayList values = monitor.GetValues(channels[i]);
                if (values == null)
                {
                    continue;
                }
                // Example: 5000 stored values give indexStart 1400, so X runs from 1400 to 4999;
                // with 100 values every value is drawn, starting at X 0.
                int indexStart = values.Count > NbPoints ? values.Count - NbPoints : 0;
                for (int iter = indexStart; iter < values.Count; iter++)
                {
                    // X is the index in the monitor's history, which matches the X that NewValue
                    // uses for later points.
                    series.Add(iter, (double)values[iter]);
                }
            }
            tChart1.Invalidate();
        }

        private void MonitorInfoChanged(object sender, EventArgs e)
        {
            if (IsClosed)
            {
                return;
            }
            for (int i = 0; i < channels.Length; i++)
            {
                // Hiding a line keeps its points, so it reappears with its data when the channel
                // is monitored again.
                tChart1.Series[i].Active = monitor.MustMonitorInfo(channels[i]);
            }
            tChart1.Invalidate();
        }

        private void AllMeasuresCleared(object sender, EventArgs e)
        {
            // Runs even while frozen, so the lines empty at once; it does not check IsClosed.
            for (int iter = 0; iter < tChart1.Series.Count; iter++)
            {
                tChart1.Series[iter].Clear();
            }
        }

        private void NewValue(Dictionary<eMonitorInfo, double> dico)
        {
            // Queue events may be raised off the UI thread, so the call is reposted asynchronously
            // and this invocation returns; the dictionary is then read later on the UI thread.
            if (tChart1.InvokeRequired)
            {
                BeginInvoke(dNewValue, new object[] { dico });
                return;
            }
            // Checked after marshalling because the form may have closed or been disposed while
            // the call was queued; values that arrive while frozen are dropped, not buffered.
            if (IsClosed || IsDisposed || checkFreeze.Checked)
            {
                return;
            }
            for (int i = 0; i < channels.Length; i++)
            {
                // A dictionary may carry only some of the channels; lines without an entry get no
                // point this time.
                if (!dico.ContainsKey(channels[i]))
                {
                    continue;
                }
                Steema.TeeChart.Styles.Series series = tChart1.Series[i];
                if (series.Count >= NbPoints)
                {
                    // Trims the line to NbPoints - 1 points before adding: with 3600 points it
                    // deletes 1 from the front, leaving 3599 plus the new point.
                    series.Delete(0, series.Count - NbPoints + 1);
                }
                // X is the current history count minus one, which lines up with
                // InitChartWithCurrentValues only if the monitor stores the value before the queue
                // raises the event.
                series.Add(monitor.GetValues(channels[i]).Count - 1, dico[channels[i]]);
            }
            tChart1.Invalidate();
        }

        /// <summary>
        /// Values were discarded while frozen, so unfreezing rebuilds the lines from the monitor's
        /// stored history.
        /// </summary>
        private void OnFreeze(object sender, EventArgs e)
        {
            if (!checkFreeze.Checked)
            {
                InitChartWithCurrentValues();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tChart1 = new Steema.TeeChart.TChart();
            checkFreeze = new CheckBox();
            SuspendLayout();

            tChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tChart1.Aspect.View3D = false;
            tChart1.BackColor = Color.FromArgb(156, 186, 206);
            tChart1.Location = new Point(109, 0);
            tChart1.Name = "tChart1";
            tChart1.Size = new Size(565, 415);
            tChart1.TabIndex = 16;

            checkFreeze.AutoSize = true;
            checkFreeze.Location = new Point(12, 155);
            checkFreeze.Name = "checkFreeze";
            checkFreeze.Size = new Size(58, 17);
            checkFreeze.TabIndex = 19;
            checkFreeze.Text = "Freeze";
            checkFreeze.UseVisualStyleBackColor = true;
            checkFreeze.Click += new EventHandler(OnFreeze);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(674, 415);
            Controls.Add(checkFreeze);
            Controls.Add(tChart1);
            Name = "MonitorChart";
            Load += new EventHandler(OnLoad);
            FormClosing += new FormClosingEventHandler(OnClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
