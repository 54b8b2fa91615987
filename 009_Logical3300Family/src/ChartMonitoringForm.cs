/*
 * Builds a TeeChart window with one FastLine, one cursor tool and one check box per title; index i
 * of the series, the cursors and the check boxes all stand for the same line, and the monitorInfo
 * list goes to ChartCommon as m_Monitorinfo. The side controls drive the left-axis scale, the
 * cursor display and the point limit through ChartCommon helpers. Subscribe runs on Load and
 * Unsubscribe on FormClosing, so each window pairs the two calls over its lifetime.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The plainest monitoring chart, laid out like ChartAnalogDigitalPowerForm: one line per
    /// monitoring channel (series i and cursor i follow channel i of m_Monitorinfo), a check box
    /// per line, auto scale with minimum and maximum, cursors and a limit on the number of points.
    /// The chart windows of the menu that no file holds are built on it.
    /// </summary>
    public class ChartMonitoringForm : ChartCommon
    {
        /// <summary>
        /// Colors are taken as i % 8, so a chart with more than eight lines reuses them; the
        /// sixteen Core2 lines use each color twice.
        /// </summary>
        private static readonly Color[] LineColors = new Color[] {
            Color.FromArgb(68, 102, 163), Color.FromArgb(243, 156, 53), Color.FromArgb(241, 76, 20), Color.FromArgb(78, 151, 168),
            Color.FromArgb(41, 156, 76), Color.FromArgb(155, 89, 182), Color.FromArgb(128, 128, 0), Color.FromArgb(200, 50, 120) };

        protected Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.ChartController chartController1;
        private List<Steema.TeeChart.Tools.CursorTool> cursors = new List<Steema.TeeChart.Tools.CursorTool>();
        private List<CheckBox> checkSeries = new List<CheckBox>();
        private CheckBox checkShowCursor;
        private CheckBox checkAutoScale;
        private CheckBox checkLimitedPoints;
        private TextBox textMinimum;
        private TextBox textMaximum;
        private TextBox textBoxNbOfpoints;

        public ChartMonitoringForm(Model33xx model, string elementName, string chartName, List<eMonitorInfo> monitorInfo, string[] titles, string leftTitle)
            : base()
        {
            this.model = model;
            m_Monitorinfo = monitorInfo;
            // Must run before the axis settings below, because tChart1 and the side controls are
            // created there.
            InitializeComponent(titles);
            Text = chartName;
            if (!string.IsNullOrEmpty(elementName))
                Text = Text + " [" + elementName + "]";

            ApplySelmevoControlFormat(this);
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = leftTitle;
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            ChartName = chartName;
            // One slot holds the chart name and one follows for each line, all starting empty; for
            // example, three titles give four entries.
            headerText = new string[titles.Length + 1];
            headerText[0] = chartName;
            for (int i = 1; i < headerText.Length; i++)
                headerText[i] = string.Empty;

            // Replaces the designer default of 3600 with NbPoints; if the text changes, this
            // raises OnChangeNbPoints and so setNbPoint.
            textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
            // Called last, once every series and cursor tool has been added to tChart1.
            SetChart(tChart1);
        }

        private void InitializeComponent(string[] titles)
        {
            ClientSize = new Size(900, 560);
            chartController1 = new Steema.TeeChart.ChartController();
            tChart1 = new Steema.TeeChart.TChart();
            tChart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tChart1.Location = new Point(130, 28);
            tChart1.Size = new Size(760, 520);
            tChart1.Aspect.View3D = false;
            tChart1.Axes.Right.Visible = false;
            tChart1.Axes.Top.Visible = false;
            tChart1.Axes.Left.MaximumOffset = 10;
            tChart1.Axes.Left.MinimumOffset = 10;
            tChart1.BackColor = Color.FromArgb(156, 186, 206);
            tChart1.Panel.Brush.Color = Color.FromArgb(156, 186, 206);
            tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            chartController1.Chart = tChart1;
            chartController1.LabelValues = true;
            chartController1.Location = new Point(0, 0);
            chartController1.Size = new Size(900, 25);

            int y = 34;
            for (int i = 0; i < titles.Length; i++)
            {
                Steema.TeeChart.Styles.FastLine line = new Steema.TeeChart.Styles.FastLine();
                Color color = LineColors[i % LineColors.Length];
                line.Color = color;
                line.ColorEach = false;
                line.LinePen.Color = color;
                line.LinePen.Width = 2;
                line.Title = titles[i];
                line.ShowInLegend = true;
                line.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
                line.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                tChart1.Series.Add(line);

                Steema.TeeChart.Tools.CursorTool cursor = new Steema.TeeChart.Tools.CursorTool();
                cursor.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Parallel;
                cursor.Series = line;
                cursor.Snap = true;
                cursor.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Value;
                cursor.Style = Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal;
                cursor.Active = false;
                cursor.Change += OnCursorToolChange;
                tChart1.Tools.Add(cursor);
                cursors.Add(cursor);

                CheckBox check = new CheckBox();
                check.Text = titles[i];
                check.Checked = true;
                check.Location = new Point(8, y);
                check.Size = new Size(120, 17);
                check.Tag = i;
                check.Click += OnCheckSeries;
                checkSeries.Add(check);
                Controls.Add(check);
                y += 20;
            }

            y += 10;
            checkAutoScale = new CheckBox { Text = "Auto Scale", Checked = true, Location = new Point(8, y), Size = new Size(100, 17) };
            checkAutoScale.Click += OnScaleChanged;
            Label labelMin = new Label { Text = "Minimum", Location = new Point(8, y + 22), AutoSize = true };
            textMinimum = new TextBox { Text = "0", Location = new Point(8, y + 38), Size = new Size(90, 20) };
            textMinimum.TextChanged += OnScaleChanged;
            Label labelMax = new Label { Text = "Maximum", Location = new Point(8, y + 62), AutoSize = true };
            textMaximum = new TextBox { Text = "110", Location = new Point(8, y + 78), Size = new Size(90, 20) };
            textMaximum.TextChanged += OnScaleChanged;
            checkShowCursor = new CheckBox { Text = "Show Cursors", Location = new Point(8, y + 108), Size = new Size(110, 17) };
            checkShowCursor.Click += OnShowCursors;
            checkLimitedPoints = new CheckBox { Text = "Limited Points", Checked = true, Location = new Point(8, y + 134), Size = new Size(110, 17) };
            checkLimitedPoints.Click += OnClickLimitedPoints;
            Label labelNb = new Label { Text = "Nb of Points", Location = new Point(8, y + 156), AutoSize = true };
            textBoxNbOfpoints = new TextBox { Text = "3600", Location = new Point(8, y + 172), Size = new Size(64, 20) };
            textBoxNbOfpoints.TextChanged += OnChangeNbPoints;

            Controls.AddRange(new Control[] { checkAutoScale, labelMin, textMinimum, labelMax, textMaximum, checkShowCursor, checkLimitedPoints, labelNb, textBoxNbOfpoints, tChart1, chartController1 });
            Load += OnLoad;
            FormClosing += OnClosing;
        }

        void OnLoad(object sender, EventArgs e)
        {
            Subscribe();
        }

        void OnClosing(object sender, FormClosingEventArgs e)
        {
            Unsubscribe();
        }

        void OnCursorToolChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            Steema.TeeChart.Tools.CursorTool cursor = sender as Steema.TeeChart.Tools.CursorTool;
            // Cursor moves are ignored while Show Cursors is off.
            if (cursor == null || !checkShowCursor.Checked)
                return;
            // Positions outside the visible range of the bottom axis do not update the header.
            if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum)
                return;
            try
            {
                UpdateChartHeaderTextForCursor(cursor);
            }
            catch (Exception)
            { }
        }

        void OnCheckSeries(object sender, EventArgs e)
        {
            CheckBox c = sender as CheckBox;
            if (c == null)
                return;
            // The Tag set when the check box was created is the index of its series and cursor.
            int i = (int)c.Tag;
            try
            {
                tChart1.Series[i].Active = c.Checked;
                // A cursor is active only while its line is shown and Show Cursors is on.
                cursors[i].Active = c.Checked && checkShowCursor.Checked;
                UpdateChartHeaderText();
            }
            catch (Exception)
            { }
        }

        void OnScaleChanged(object sender, EventArgs e)
        {
            double min, max;
            // Runs on Auto Scale clicks and on every edit of either box, passing both limits each
            // time.
            MibConvert.ConvertToDouble(textMinimum.Text, out min);
            MibConvert.ConvertToDouble(textMaximum.Text, out max);
            SetLeftAutoscale(checkAutoScale.Checked, min, max);
        }

        void OnShowCursors(object sender, EventArgs e)
        {
            ShowCursors(checkShowCursor.Checked);
        }

        void OnClickLimitedPoints(object sender, EventArgs e)
        {
            DislpayLimitedPoints(sender);
        }

        void OnChangeNbPoints(object sender, EventArgs e)
        {
            int i;
            // Runs on every edit of the box, so each keystroke passes a new point limit to
            // setNbPoint.
            MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out i);
            setNbPoint(i);
        }
    }
}
