/*
 * Plots four traces from the model's ion pump monitoring data (ion pump voltage and current,
 * primary voltage and current) against time on one TeeChart plot. Side controls choose which
 * traces show, set the left-axis bounds, turn cursors on or off and set the point count. The
 * constructor builds the controls, takes m_Monitorinfo from model.Monitoring.MonitorinfoIonPump,
 * labels the axes and series, and then hands the chart to the base class through SetChart. Load
 * hooks every cursor's Change event and calls Subscribe, which is paired with Unsubscribe on
 * FormClosing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Logical3300Family
{
    /// <summary>
    /// NbPoints, headerText, ChartName, model and m_Monitorinfo are not declared here, so they come
    /// from the ChartCommon side.
    /// </summary>
    public class ChartIonPumpForm : ChartCommon
    {
        private Steema.TeeChart.ChartController chartController1;
        private System.Windows.Forms.CheckBox checkShowCursor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textMaximum;
        private System.Windows.Forms.TextBox textMinimum;
        private System.Windows.Forms.CheckBox checkAutoScale;
        private System.Windows.Forms.CheckBox checkLimitedPoints;
        private System.Windows.Forms.TextBox textBoxNbOfpoints;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The series are added in the order fastLine4, fastLine1, fastLine2, fastLine3, so
        /// Series[0] is fastLine4 and not fastLine1.
        /// </summary>
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.FastLine fastLine1;
        /// <summary>
        /// Each cursorToolN tracks Series[N-1], so cursorTool1 follows fastLine4 and cursorTool4
        /// follows fastLine3.
        /// </summary>
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Styles.FastLine fastLine2;
        private Steema.TeeChart.Styles.FastLine fastLine3;
        private Steema.TeeChart.Tools.CursorTool cursorTool2;
        private Steema.TeeChart.Tools.CursorTool cursorTool3;
        private Steema.TeeChart.Styles.FastLine fastLine4;
        private Steema.TeeChart.Tools.CursorTool cursorTool4;
        private System.Windows.Forms.CheckBox checkVPump;
        private System.Windows.Forms.CheckBox checkIPump;
        private System.Windows.Forms.CheckBox checkVPrimary;
        private System.Windows.Forms.CheckBox checkIPrimary;
        private System.ComponentModel.IContainer components = null;

        #region Constructors and Destructors

        public ChartIonPumpForm(Model33xx model, string elementName)
        {
            InitializeComponent();
            m_Monitorinfo = model.Monitoring.MonitorinfoIonPump;

            if (!String.IsNullOrEmpty(elementName))
                Text += " [" + elementName + "]";
            ApplySelmevoControlFormat(this);
            tChart1.Page.AutoScale = true;
            this.model = model;

            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = "V Ion Pump [V], I Ion Pump [µA], V Primary [V], I Primary [mA]";

            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;

            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            // These titles replace the designer titles "Primary Voltage" and "Primary Current" on
            // Series[2] and Series[3].
            tChart1.Series[0].Title = "V Ion Pump";
            tChart1.Series[1].Title = "I Ion Pump";
            tChart1.Series[2].Title = "V Primary";
            tChart1.Series[3].Title = "I Primary";
            tChart1.Series[0].ShowInLegend = true;
            tChart1.Series[1].ShowInLegend = true;
            tChart1.Series[2].ShowInLegend = true;
            tChart1.Series[3].ShowInLegend = true;

            // Cursors start inactive even though every series box starts checked; a series handler
            // turns its cursor on only when Show Cursors is also checked.
            cursorTool1.Active = false;
            cursorTool2.Active = false;
            cursorTool3.Active = false;
            cursorTool4.Active = false;

            ChartName = "Ion Pump";
            // There are five header slots, and only the first holds text at construction.
            headerText = new string[5];
            headerText[0] = "Ion Pump";
            headerText[1] = String.Empty;
            headerText[2] = String.Empty;
            headerText[3] = String.Empty;
            headerText[4] = String.Empty;

            // Assigning this text raises TextChanged, so OnChangeNbPoints runs here, before
            // SetChart, whenever NbPoints differs from the designer value "3600".
            textBoxNbOfpoints.Text = NbPoints.ToString(CultureInfo.InvariantCulture);
            SetChart(tChart1);
        }

        #endregion Constructors and Destructors

        #region Methods

        private void OnLoad(Object sender, EventArgs e)
        {
            // The foreach cast holds because tChart1.Tools contains only the four cursor tools;
            // adding any other tool type would throw InvalidCastException here.
            foreach (CursorTool tool in tChart1.Tools)
            {
                tool.Change += new CursorChangeEventHandler(OnCursorToolChange);
            }

            Subscribe();
        }

        void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            CursorTool tool = sender as CursorTool;
            if (tool == null)
                return;

            // The header follows a cursor only while Show Cursors is checked and the X value lies
            // inside the bottom axis's current range. For example, with the axis showing 0 to 3600
            // s, a cursor at 4000 leaves the header unchanged.
            if (!checkShowCursor.Checked)
                return;

            if (e.XValue < tChart1.Axes.Bottom.Minimum ||
                e.XValue > tChart1.Axes.Bottom.Maximum)
                return;

            // Errors from the header update are swallowed, so dragging a cursor never raises them
            // to the form.
            try
            {
                UpdateChartHeaderTextForCursor(tool);
            }
            catch (Exception)
            {
            }
        }

        private void OnClosing(Object sender, FormClosingEventArgs e)
        {
            Unsubscribe();
        }

        private void OnClickAutoScale(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            double min, max;
            // Both bounds are parsed even when autoscale is being switched on, so SetLeftAutoscale
            // always receives the flag together with the manual limits.
            CYMETRA.MibConvert.ConvertToDouble(textMinimum.Text, out min);
            CYMETRA.MibConvert.ConvertToDouble(textMaximum.Text, out max);

            SetLeftAutoscale(checkBox.Checked, min, max);
        }

        private void OnClickLimitedPoints(Object sender, EventArgs e)
        {
            DislpayLimitedPoints(sender);
        }

        private void OnChangeMinimum(Object sender, EventArgs e)
        {
            // A change in either box reparses both bounds and keeps the current Auto Scale state,
            // so typing while Auto Scale is checked still passes the new limits on.
            double min, max;
            CYMETRA.MibConvert.ConvertToDouble(textMinimum.Text, out min);
            CYMETRA.MibConvert.ConvertToDouble(textMaximum.Text, out max);

            SetLeftAutoscale(checkAutoScale.Checked, min, max);
        }

        private void OnChangeMaximum(Object sender, EventArgs e)
        {
            double min, max;
            CYMETRA.MibConvert.ConvertToDouble(textMinimum.Text, out min);
            CYMETRA.MibConvert.ConvertToDouble(textMaximum.Text, out max);

            SetLeftAutoscale(checkAutoScale.Checked, min, max);
        }

        private void OnShowCursors(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            ShowCursors(checkBox.Checked);
        }

        private void OnChangeNbPoints(Object sender, EventArgs e)
        {
            int nbPoints;
            // This runs on every keystroke, so a partly typed value such as "36" on the way to
            // "3600" also reaches setNbPoint.
            CYMETRA.MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out nbPoints);
            setNbPoint(nbPoints);
        }

        private void OnVPump(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            try
            {
                // Series[0] is fastLine4, the line that cursorTool1 tracks. Unchecking V Ion Pump
                // while cursors are shown hides both the line and its cursor.
                tChart1.Series[0].Active = checkBox.Checked;
                cursorTool1.Active = checkBox.Checked && checkShowCursor.Checked;
                UpdateChartHeaderText();
            }
            catch (Exception)
            {
            }
        }

        private void OnIPump(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            try
            {
                // Series[1] is fastLine1 and pairs with cursorTool2, following the same rule as
                // OnVPump.
                tChart1.Series[1].Active = checkBox.Checked;
                cursorTool2.Active = checkBox.Checked && checkShowCursor.Checked;
                UpdateChartHeaderText();
            }
            catch (Exception)
            {
            }
        }

        private void OnVPrimary(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            try
            {
                // Series[2] is fastLine2, which is tracked by cursorTool3.
                tChart1.Series[2].Active = checkBox.Checked;
                cursorTool3.Active = checkBox.Checked && checkShowCursor.Checked;
                UpdateChartHeaderText();
            }
            catch (Exception)
            {
            }
        }

        private void OnIPrimary(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
                return;

            try
            {
                // Series[3] is fastLine3, which is tracked by cursorTool4.
                tChart1.Series[3].Active = checkBox.Checked;
                cursorTool4.Active = checkBox.Checked && checkShowCursor.Checked;
                UpdateChartHeaderText();
            }
            catch (Exception)
            {
            }
        }
        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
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
        /// The checkboxes run their handlers on Click, not CheckedChanged, so setting Checked in
        /// code does not run them. The text boxes receive their text before TextChanged is hooked,
        /// so no handler fires during this setup. Null points are not painted and leave gaps, and
        /// the left axis keeps a 10-pixel offset at both ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.fastLine4 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine3 = new Steema.TeeChart.Styles.FastLine();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
            this.checkShowCursor = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textMaximum = new System.Windows.Forms.TextBox();
            this.textMinimum = new System.Windows.Forms.TextBox();
            this.checkAutoScale = new System.Windows.Forms.CheckBox();
            this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
            this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkVPump = new System.Windows.Forms.CheckBox();
            this.checkIPump = new System.Windows.Forms.CheckBox();
            this.checkVPrimary = new System.Windows.Forms.CheckBox();
            this.checkIPrimary = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.OneThirdSize;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(1333, 25);
            this.chartController1.TabIndex = 1;
            this.chartController1.Text = "chartController1";
            // 
            // tChart1
            // 
            this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Left.MaximumOffset = 10;
            this.tChart1.Axes.Left.MinimumOffset = 10;
            this.tChart1.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Right.Visible = false;
            this.tChart1.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Axes.Top.Visible = false;
            this.tChart1.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
            this.tChart1.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.tChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Location = new System.Drawing.Point(126, 28);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
            this.tChart1.Series.Add(this.fastLine4);
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Series.Add(this.fastLine3);
            this.tChart1.Size = new System.Drawing.Size(1207, 505);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.TabIndex = 35;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool2);
            this.tChart1.Tools.Add(this.cursorTool3);
            this.tChart1.Tools.Add(this.cursorTool4);
            this.tChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            // 
            // fastLine4
            // 
            this.fastLine4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.fastLine4.ColorEach = false;
            this.fastLine4.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.fastLine4.LinePen.Width = 2;
            this.fastLine4.Title = "V Ion Pump";
            this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DontPaint;
            this.fastLine4.XValues.DataMember = "X";
            this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine4.YValues.DataMember = "Y";
            // 
            // fastLine1
            // 
            this.fastLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.LinePen.Width = 2;
            this.fastLine1.Title = "I Ion Pump";
            this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DontPaint;
            this.fastLine1.XValues.DataMember = "X";
            this.fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine1.YValues.DataMember = "Y";
            // 
            // fastLine2
            // 
            this.fastLine2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.fastLine2.ColorEach = false;
            this.fastLine2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.fastLine2.LinePen.Width = 2;
            this.fastLine2.Title = "Primary Voltage";
            this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DontPaint;
            this.fastLine2.XValues.DataMember = "X";
            this.fastLine2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine2.YValues.DataMember = "Y";
            // 
            // fastLine3
            // 
            this.fastLine3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
            this.fastLine3.ColorEach = false;
            this.fastLine3.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
            this.fastLine3.LinePen.Width = 2;
            this.fastLine3.Title = "Primary Current";
            this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DontPaint;
            this.fastLine3.XValues.DataMember = "X";
            this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine3.YValues.DataMember = "Y";
            // 
            // cursorTool1
            // 
            this.cursorTool1.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.YCoordinate;
            this.cursorTool1.Series = this.fastLine4;
            this.cursorTool1.Snap = true;
            this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.GridExact;
            this.cursorTool1.Style = Steema.TeeChart.Tools.CursorToolStyles.XY;
            // 
            // cursorTool2
            // 
            this.cursorTool2.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.YCoordinate;
            this.cursorTool2.Series = this.fastLine1;
            this.cursorTool2.Snap = true;
            this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.GridExact;
            this.cursorTool2.Style = Steema.TeeChart.Tools.CursorToolStyles.XY;
            // 
            // cursorTool3
            // 
            this.cursorTool3.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.YCoordinate;
            this.cursorTool3.Series = this.fastLine2;
            this.cursorTool3.Snap = true;
            this.cursorTool3.SnapStyle = Steema.TeeChart.Tools.SnapStyle.GridExact;
            this.cursorTool3.Style = Steema.TeeChart.Tools.CursorToolStyles.XY;
            // 
            // cursorTool4
            // 
            this.cursorTool4.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.YCoordinate;
            this.cursorTool4.Series = this.fastLine3;
            this.cursorTool4.Snap = true;
            this.cursorTool4.SnapStyle = Steema.TeeChart.Tools.SnapStyle.GridExact;
            this.cursorTool4.Style = Steema.TeeChart.Tools.CursorToolStyles.XY;
            // 
            // checkShowCursor
            // 
            this.checkShowCursor.AutoSize = true;
            this.checkShowCursor.Location = new System.Drawing.Point(11, 366);
            this.checkShowCursor.Name = "checkShowCursor";
            this.checkShowCursor.Size = new System.Drawing.Size(91, 17);
            this.checkShowCursor.TabIndex = 33;
            this.checkShowCursor.Text = "Show Cursors";
            this.checkShowCursor.UseVisualStyleBackColor = true;
            this.checkShowCursor.Click += new System.EventHandler(this.OnShowCursors);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 288);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Maximum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 250);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Minimum";
            // 
            // textMaximum
            // 
            this.textMaximum.Location = new System.Drawing.Point(11, 304);
            this.textMaximum.Name = "textMaximum";
            this.textMaximum.Size = new System.Drawing.Size(91, 20);
            this.textMaximum.TabIndex = 30;
            this.textMaximum.Text = "110";
            this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
            // 
            // textMinimum
            // 
            this.textMinimum.Location = new System.Drawing.Point(11, 266);
            this.textMinimum.Name = "textMinimum";
            this.textMinimum.Size = new System.Drawing.Size(90, 20);
            this.textMinimum.TabIndex = 29;
            this.textMinimum.Text = "0";
            this.textMinimum.TextChanged += new System.EventHandler(this.OnChangeMinimum);
            // 
            // checkAutoScale
            // 
            this.checkAutoScale.AutoSize = true;
            this.checkAutoScale.Checked = true;
            this.checkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAutoScale.Location = new System.Drawing.Point(12, 229);
            this.checkAutoScale.Name = "checkAutoScale";
            this.checkAutoScale.Size = new System.Drawing.Size(78, 17);
            this.checkAutoScale.TabIndex = 28;
            this.checkAutoScale.Text = "Auto Scale";
            this.checkAutoScale.UseVisualStyleBackColor = true;
            this.checkAutoScale.Click += new System.EventHandler(this.OnClickAutoScale);
            // 
            // checkLimitedPoints
            // 
            this.checkLimitedPoints.AutoSize = true;
            this.checkLimitedPoints.Checked = true;
            this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLimitedPoints.Location = new System.Drawing.Point(11, 406);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
            this.checkLimitedPoints.TabIndex = 27;
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // textBoxNbOfpoints
            // 
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(11, 442);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
            this.textBoxNbOfpoints.TabIndex = 26;
            this.textBoxNbOfpoints.Text = "3600";
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 426);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Nb of Points";
            // 
            // checkVPump
            // 
            this.checkVPump.AutoSize = true;
            this.checkVPump.Checked = true;
            this.checkVPump.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkVPump.Location = new System.Drawing.Point(12, 32);
            this.checkVPump.Name = "checkVPump";
            this.checkVPump.Size = new System.Drawing.Size(81, 17);
            this.checkVPump.TabIndex = 36;
            this.checkVPump.Text = "V Ion Pump";
            this.checkVPump.UseVisualStyleBackColor = true;
            this.checkVPump.Click += new System.EventHandler(this.OnVPump);
            // 
            // checkIPump
            // 
            this.checkIPump.AutoSize = true;
            this.checkIPump.Checked = true;
            this.checkIPump.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIPump.Location = new System.Drawing.Point(12, 55);
            this.checkIPump.Name = "checkIPump";
            this.checkIPump.Size = new System.Drawing.Size(77, 17);
            this.checkIPump.TabIndex = 37;
            this.checkIPump.Text = "I Ion Pump";
            this.checkIPump.UseVisualStyleBackColor = true;
            this.checkIPump.Click += new System.EventHandler(this.OnIPump);
            // 
            // checkVPrimary
            // 
            this.checkVPrimary.AutoSize = true;
            this.checkVPrimary.Checked = true;
            this.checkVPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkVPrimary.Location = new System.Drawing.Point(12, 78);
            this.checkVPrimary.Name = "checkVPrimary";
            this.checkVPrimary.Size = new System.Drawing.Size(70, 17);
            this.checkVPrimary.TabIndex = 38;
            this.checkVPrimary.Text = "V Primary";
            this.checkVPrimary.UseVisualStyleBackColor = true;
            this.checkVPrimary.Click += new System.EventHandler(this.OnVPrimary);
            // 
            // checkIPrimary
            // 
            this.checkIPrimary.AutoSize = true;
            this.checkIPrimary.Checked = true;
            this.checkIPrimary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIPrimary.Location = new System.Drawing.Point(12, 101);
            this.checkIPrimary.Name = "checkIPrimary";
            this.checkIPrimary.Size = new System.Drawing.Size(66, 17);
            this.checkIPrimary.TabIndex = 39;
            this.checkIPrimary.Text = "I Primary";
            this.checkIPrimary.UseVisualStyleBackColor = true;
            this.checkIPrimary.Click += new System.EventHandler(this.OnIPrimary);
            // 
            // ChartIonPumpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 533);
            this.Controls.Add(this.checkIPrimary);
            this.Controls.Add(this.checkVPrimary);
            this.Controls.Add(this.checkIPump);
            this.Controls.Add(this.checkVPump);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.checkShowCursor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textMaximum);
            this.Controls.Add(this.textMinimum);
            this.Controls.Add(this.checkAutoScale);
            this.Controls.Add(this.checkLimitedPoints);
            this.Controls.Add(this.textBoxNbOfpoints);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chartController1);
            this.Name = "ChartIonPumpForm";
            this.ShowIcon = false;
            this.Text = "Ion Pump";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
