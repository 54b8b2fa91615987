/*
 * Shows a live chart of eight DFB traces taken from the model's DFB monitoring info. The user can
 * toggle each trace and its snapping cursor, fix or free the left-axis range, and set how many
 * points are kept. The constructor builds the designer layout, binds m_Monitorinfo and model,
 * titles the axes and series, and hands tChart1 to the base class through SetChart. On load every
 * cursor tool gets a Change handler and Subscribe is called, and on closing Unsubscribe is called,
 * so the pair brackets the form's open life. The checkbox handlers map series indexes 0 to 7 onto
 * cursorTool1 to cursorTool8 and refresh the header through base-class methods.
 */
using System;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using CYMETRA;
using Steema.TeeChart.Styles;

namespace Logical3300Family
{
    public class ChartDFBV2Form : ChartCommon
    {
        /// <summary>
        /// Toolbar placed at the top of the form and bound to tChart1 through its Chart property.
        /// </summary>
        ChartController chartController1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkShowCursor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textMaximum;
        private System.Windows.Forms.TextBox textMinimum;
        private System.Windows.Forms.CheckBox checkAutoScale;
        private System.Windows.Forms.CheckBox checkLimitedPoints;
        private System.Windows.Forms.TextBox textBoxNbOfpoints;
        private System.Windows.Forms.Label label1;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.FastLine fastLine1;
        private CursorTool cursorTool1;
        private Steema.TeeChart.Styles.FastLine fastLine4;
        private CursorTool cursorTool4;
        private System.Windows.Forms.CheckBox checkICorr;
        private System.Windows.Forms.CheckBox checkICoarseCorr;
        private System.Windows.Forms.CheckBox checkPIDICorr;
        private Steema.TeeChart.Styles.FastLine fastLine2;
        private CursorTool cursorTool2;
        private Steema.TeeChart.Styles.FastLine fastLine3;
        private Steema.TeeChart.Styles.FastLine fastLine5;
        private Steema.TeeChart.Styles.FastLine fastLine6;
        private Steema.TeeChart.Styles.FastLine fastLine7;
        private CursorTool cursorTool3;
        private CursorTool cursorTool5;
        private CursorTool cursorTool6;
        private CursorTool cursorTool7;
        private System.Windows.Forms.CheckBox checkTErrDFB1;
        private System.Windows.Forms.CheckBox checkTErrDFB2;
        private System.Windows.Forms.CheckBox checkITEC1;
        private System.Windows.Forms.CheckBox checkITEC2;
        private System.Windows.Forms.CheckBox checkDFBTemp;
        private Steema.TeeChart.Styles.FastLine fastLine8;
        private Steema.TeeChart.Tools.CursorTool cursorTool8;

        /// <summary>
        /// InitializeComponent must run first because every later step reads the controls it
        /// creates. Setting textBoxNbOfpoints.Text below happens after the designer wired its
        /// TextChanged handler, so OnChangeNbPoints calls setNbPoint with NbPoints before SetChart
        /// runs whenever that text differs from the designer's 3600.
        /// </summary>
        public ChartDFBV2Form(Model33xx model, string elementName)
        {
            InitializeComponent();
            m_Monitorinfo = model.Monitoring.MonitorinfoDFBV2;
            this.model = model;
            // A null or empty element name leaves the designer caption "DFB"; a name such as Laser
            // A gives "DFB [Laser A]".
            if (!string.IsNullOrEmpty(elementName))
                this.Text = this.Text + " [" + elementName + "]";
            ApplySelmevoControlFormat(this);

            // One left axis carries both the current and the temperature traces, so they share a
            // single scale.
            tChart1.Page.AutoScale = true;
            tChart1.Axes.Left.Title.Angle = 90;
            tChart1.Axes.Left.Title.Caption = "Current, Temperature";
            tChart1.Axes.Left.MaximumRound = true;
            tChart1.Axes.Left.MinimumRound = true;
            tChart1.Axes.Left.Visible = true;
            tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            tChart1.Axes.Bottom.Automatic = true;

            // Series indexes follow the order of Series.Add in InitializeComponent, so index 0 is
            // fastLine1 and index 7 is fastLine8; the checkbox handlers rely on this mapping.
            tChart1.Series[0].Title = "I Corr";
            tChart1.Series[1].Title = "I Coarse Corr";
            tChart1.Series[2].Title = "PID I Corr";
            tChart1.Series[3].Title = "T Err DFB 1";
            tChart1.Series[4].Title = "T Err DFB 2";
            tChart1.Series[5].Title = "I TEC 1";
            tChart1.Series[6].Title = "I TEC 2";
            tChart1.Series[7].Title = "DFB Temp";

            // By default, all series are visibles            
            tChart1.Series[0].ShowInLegend = true;
            tChart1.Series[1].ShowInLegend = true;
            tChart1.Series[2].ShowInLegend = true;
            tChart1.Series[3].ShowInLegend = true;
            tChart1.Series[4].ShowInLegend = true;
            tChart1.Series[5].ShowInLegend = true;
            tChart1.Series[6].ShowInLegend = true;
            tChart1.Series[7].ShowInLegend = true;

            // Cursors start inactive to match checkShowCursor, which the designer leaves
            // unchecked; OnShowCursors and the per-series handlers switch them on later.
            cursorTool1.Active = false;
            cursorTool2.Active = false;
            cursorTool3.Active = false;
            cursorTool4.Active = false;
            cursorTool5.Active = false;
            cursorTool6.Active = false;
            cursorTool7.Active = false;
            cursorTool8.Active = false;

            ChartName = @"DFB";

            // Nine header entries: the first carries the chart name and the other eight start
            // empty.
            headerText = new string[9];
            headerText[0] = @"DFB";
            headerText[1] = String.Empty;
            headerText[2] = String.Empty;
            headerText[3] = String.Empty;
            headerText[4] = String.Empty;
            headerText[5] = String.Empty;
            headerText[6] = String.Empty;
            headerText[7] = String.Empty;
            headerText[8] = String.Empty;

            textBoxNbOfpoints.Text = NbPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // SetChart runs last so the base class receives the chart after its titles, legend and
            // cursor states are set.
            SetChart(tChart1);
        }

        private void OnLoad(object sender, System.EventArgs e)
        {   
            // The foreach casts each tool to CursorTool, so adding a tool of another type to
            // tChart1.Tools would make this loop throw InvalidCastException.
            foreach (CursorTool c in tChart1.Tools)
            {
                c.Change += new CursorChangeEventHandler(OnCursorToolChange);                
            }
            Subscribe();
        }

        /// <summary>
        /// Updates the header with the values under a moved cursor, but only while Show Cursors is
        /// checked. Any exception from the header update is swallowed, so a cursor drag never
        /// interrupts the form.
        /// </summary>
        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            CursorTool cursorTool = sender as CursorTool;
            if (cursorTool == null) return;

            if (checkShowCursor.Checked == false)
                return;
            // Cursor positions outside the visible bottom axis are ignored; with the axis spanning
            // 0 to 60 s, a cursor reported at 75 leaves the header unchanged.
            if (e.XValue < tChart1.Axes.Bottom.Minimum || e.XValue > tChart1.Axes.Bottom.Maximum) return;
            try
            {
                UpdateChartHeaderTextForCursor(cursorTool);
            }
            catch (Exception){}
        }

        /// <summary>
        /// Unsubscribe pairs with the Subscribe call made in OnLoad.
        /// </summary>
        private void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Unsubscribe();
        }

        /// <summary>
        /// Both limit boxes are read on each toggle so the fixed range applied when Auto Scale is
        /// cleared matches the current text; the designer defaults are 0 and 110.
        /// </summary>
        private void OnClickAutoScale(object sender, System.EventArgs e)
        {
            CheckBox checkBoxAutoScale = sender as CheckBox;
            if (checkBoxAutoScale == null)
                return;

            double maximum, minimum;
            MibConvert.ConvertToDouble(textMinimum.Text, out minimum);
            MibConvert.ConvertToDouble(textMaximum.Text, out maximum);

            SetLeftAutoscale(checkBoxAutoScale.Checked, minimum, maximum);
        }

        private void OnClickLimitedPoints(object sender, System.EventArgs e)
        {
            DislpayLimitedPoints(sender);
        }

        /// <summary>
        /// SetLeftAutoscale takes the limits as a pair, so editing only the minimum still re-reads
        /// and resends the current maximum, and the current Auto Scale state decides whether they
        /// apply.
        /// </summary>
        private void OnChangeMinimum(object sender, System.EventArgs e)
        {
            double maximum, minimum;
            MibConvert.ConvertToDouble(textMinimum.Text, out minimum);
            MibConvert.ConvertToDouble(textMaximum.Text, out maximum);

            SetLeftAutoscale(checkAutoScale.Checked, minimum, maximum);
        }

        private void OnChangeMaximum(object sender, System.EventArgs e)
        {
            double maximum, minimum;
            MibConvert.ConvertToDouble(textMinimum.Text, out minimum);
            MibConvert.ConvertToDouble(textMaximum.Text, out maximum);

            SetLeftAutoscale(checkAutoScale.Checked, minimum, maximum);
        }

        private void OnShowCursors(object sender, System.EventArgs e)
        {            
            CheckBox checkBoxShowCursor = sender as CheckBox;
            if (checkBoxShowCursor == null)
                return;           

            ShowCursors(checkBoxShowCursor.Checked);
        }
        /// <summary>
        /// TextChanged fires on every edit, so typing 3600 digit by digit calls setNbPoint with 3,
        /// 36, 360 and then 3600.
        /// </summary>
        private void OnChangeNbPoints(object sender, System.EventArgs e)
        {
            int newValue;
            MibConvert.ConvertToInt(textBoxNbOfpoints.Text, out newValue);
            setNbPoint(newValue);            
        }
        /// <summary>
        /// Each of the eight series handlers follows this pattern: the checkbox shows or hides one
        /// series, and its cursor is active only when both that series and Show Cursors are
        /// checked, so a checked series with Show Cursors cleared keeps its cursor off. They hang
        /// on Click, which a user toggle raises but setting Checked in code does not. Errors from
        /// the chart or header update are swallowed.
        /// </summary>
        private void OnICorr(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[0].Active = checkBoxDisplay.Checked;
                cursorTool1.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Index 1 is fastLine2, the series cursorTool2 snaps to.
        /// </summary>
        private void OnICoarseCorr(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[1].Active = checkBoxDisplay.Checked;
                cursorTool2.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Index 2 is fastLine3, the series cursorTool3 snaps to.
        /// </summary>
        private void OnIPIDCorr(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[2].Active = checkBoxDisplay.Checked;
                cursorTool3.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Index 3 is fastLine4 with cursorTool4, even though cursorTool4 sits second in
        /// tChart1.Tools; the handler addresses the field directly, so tool order does not matter.
        /// </summary>
        private void OnTErrDFB1(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[3].Active = checkBoxDisplay.Checked;
                cursorTool4.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Index 4 is fastLine5, paired with cursorTool5.
        /// </summary>
        private void OnTErrDFB2(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[4].Active = checkBoxDisplay.Checked;
                cursorTool5.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Index 5 is fastLine6, paired with cursorTool6.
        /// </summary>
        private void OnITEC1(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[5].Active = checkBoxDisplay.Checked;
                cursorTool6.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Index 6 is fastLine7, paired with cursorTool7.
        /// </summary>
        private void OnITEC2(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[6].Active = checkBoxDisplay.Checked;
                cursorTool7.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Index 7 is fastLine8, the last series, paired with cursorTool8.
        /// </summary>
        private void OnDFBTemperature(object sender, System.EventArgs e)
        {
            CheckBox checkBoxDisplay = sender as CheckBox;
            if (checkBoxDisplay == null)
                return;
            try
            {
                tChart1.Series[7].Active = checkBoxDisplay.Checked;
                cursorTool8.Active = (checkBoxDisplay.Checked && checkShowCursor.Checked);
                UpdateChartHeaderText();
            }
            catch (Exception)
            {

            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit Dispose call, not from a
            // finalizer, and before the base form releases its own resources.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// tChart1 holds eight two-pixel FastLine series that ignore null points and keep X values
        /// ascending, each paired with a cursor that snaps to its closest point. Every series
        /// checkbox and Limited Points start checked, Auto Scale is checked with limits of 0 and
        /// 110, and Show Cursors starts unchecked. TextChanged handlers are attached only after
        /// each text box gets its initial text, so those defaults do not trigger them here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartDFBV2Form));
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine3 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine4 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine5 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine6 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine7 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine8 = new Steema.TeeChart.Styles.FastLine();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool5 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool6 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool7 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool8 = new Steema.TeeChart.Tools.CursorTool();
            this.checkShowCursor = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textMaximum = new System.Windows.Forms.TextBox();
            this.textMinimum = new System.Windows.Forms.TextBox();
            this.checkAutoScale = new System.Windows.Forms.CheckBox();
            this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
            this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkICorr = new System.Windows.Forms.CheckBox();
            this.checkICoarseCorr = new System.Windows.Forms.CheckBox();
            this.checkPIDICorr = new System.Windows.Forms.CheckBox();
            this.checkTErrDFB1 = new System.Windows.Forms.CheckBox();
            this.checkTErrDFB2 = new System.Windows.Forms.CheckBox();
            this.checkITEC1 = new System.Windows.Forms.CheckBox();
            this.checkITEC2 = new System.Windows.Forms.CheckBox();
            this.checkDFBTemp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Small;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(1315, 25);
            this.chartController1.TabIndex = 1;
            this.chartController1.Text = "chartController1";
            // 
            // tChart1
            // 
            this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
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
            this.tChart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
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
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Series.Add(this.fastLine3);
            this.tChart1.Series.Add(this.fastLine4);
            this.tChart1.Series.Add(this.fastLine5);
            this.tChart1.Series.Add(this.fastLine6);
            this.tChart1.Series.Add(this.fastLine7);
            this.tChart1.Series.Add(this.fastLine8);
            this.tChart1.Size = new System.Drawing.Size(1189, 483);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.TabIndex = 35;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool4);
            this.tChart1.Tools.Add(this.cursorTool2);
            this.tChart1.Tools.Add(this.cursorTool3);
            this.tChart1.Tools.Add(this.cursorTool5);
            this.tChart1.Tools.Add(this.cursorTool6);
            this.tChart1.Tools.Add(this.cursorTool7);
            this.tChart1.Tools.Add(this.cursorTool8);
            // 
            // 
            // 
            this.tChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            // 
            // fastLine1
            // 
            this.fastLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.LinePen.Width = 2;
            this.fastLine1.Title = "I Corr";
            this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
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
            this.fastLine2.Title = "I Coarse Corr";
            this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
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
            this.fastLine3.Title = "PID I Corr";
            this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine3.XValues.DataMember = "X";
            this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine3.YValues.DataMember = "Y";
            // 
            // fastLine4
            // 
            this.fastLine4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.fastLine4.ColorEach = false;
            this.fastLine4.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.fastLine4.LinePen.Width = 2;
            this.fastLine4.Title = "T Err DFB 1";
            this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine4.XValues.DataMember = "X";
            this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine4.YValues.DataMember = "Y";
            // 
            // fastLine5
            // 
            this.fastLine5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
            this.fastLine5.ColorEach = false;
            this.fastLine5.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
            this.fastLine5.LinePen.Width = 2;
            this.fastLine5.Title = "T Err DFB 2";
            this.fastLine5.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine5.XValues.DataMember = "X";
            this.fastLine5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine5.YValues.DataMember = "Y";
            // 
            // fastLine6
            // 
            this.fastLine6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
            this.fastLine6.ColorEach = false;
            this.fastLine6.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
            this.fastLine6.LinePen.Width = 2;
            this.fastLine6.Title = "I TEC 1";
            this.fastLine6.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine6.XValues.DataMember = "X";
            this.fastLine6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine6.YValues.DataMember = "Y";
            // 
            // fastLine7
            // 
            this.fastLine7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(8)))), ((int)(((byte)(14)))));
            this.fastLine7.ColorEach = false;
            this.fastLine7.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(8)))), ((int)(((byte)(14)))));
            this.fastLine7.LinePen.Width = 2;
            this.fastLine7.Title = "I TEC 2";
            this.fastLine7.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine7.XValues.DataMember = "X";
            this.fastLine7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine7.YValues.DataMember = "Y";
            // 
            // fastLine8
            // 
            this.fastLine8.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(192)))), ((int)(((byte)(93)))));
            this.fastLine8.ColorEach = false;
            this.fastLine8.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(192)))), ((int)(((byte)(93)))));
            this.fastLine8.LinePen.Width = 2;
            this.fastLine8.Title = "DFB Temp";
            this.fastLine8.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine8.XValues.DataMember = "X";
            this.fastLine8.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine8.YValues.DataMember = "Y";
            // 
            // cursorTool1
            // 
            this.cursorTool1.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool1.Series = this.fastLine1;
            this.cursorTool1.Snap = true;
            this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool1.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
            // 
            // cursorTool4
            // 
            this.cursorTool4.Series = this.fastLine4;
            this.cursorTool4.Snap = true;
            this.cursorTool4.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            // 
            // cursorTool2
            // 
            this.cursorTool2.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool2.Series = this.fastLine2;
            this.cursorTool2.Snap = true;
            this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool2.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
            // 
            // cursorTool3
            // 
            this.cursorTool3.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool3.Series = this.fastLine3;
            this.cursorTool3.Snap = true;
            this.cursorTool3.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool3.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
            // 
            // cursorTool5
            // 
            this.cursorTool5.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool5.Series = this.fastLine5;
            this.cursorTool5.Snap = true;
            this.cursorTool5.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool5.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
            // 
            // cursorTool6
            // 
            this.cursorTool6.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool6.Series = this.fastLine6;
            this.cursorTool6.Snap = true;
            this.cursorTool6.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool6.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
            // 
            // cursorTool7
            // 
            this.cursorTool7.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool7.Series = this.fastLine7;
            this.cursorTool7.Snap = true;
            this.cursorTool7.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool7.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
            // 
            // cursorTool8
            // 
            this.cursorTool8.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Lines;
            this.cursorTool8.Series = this.fastLine8;
            this.cursorTool8.Snap = true;
            this.cursorTool8.SnapStyle = Steema.TeeChart.Tools.SnapStyle.ClosestPoint;
            this.cursorTool8.Style = Steema.TeeChart.Tools.CursorToolStyles.CrossHair;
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
            // checkICorr
            // 
            this.checkICorr.AutoSize = true;
            this.checkICorr.Checked = true;
            this.checkICorr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkICorr.Location = new System.Drawing.Point(12, 32);
            this.checkICorr.Name = "checkICorr";
            this.checkICorr.Size = new System.Drawing.Size(51, 17);
            this.checkICorr.TabIndex = 36;
            this.checkICorr.Text = "I Corr";
            this.checkICorr.UseVisualStyleBackColor = true;
            this.checkICorr.Click += new System.EventHandler(this.OnICorr);
            // 
            // checkICoarseCorr
            // 
            this.checkICoarseCorr.AutoSize = true;
            this.checkICoarseCorr.Checked = true;
            this.checkICoarseCorr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkICoarseCorr.Location = new System.Drawing.Point(12, 55);
            this.checkICoarseCorr.Name = "checkICoarseCorr";
            this.checkICoarseCorr.Size = new System.Drawing.Size(87, 17);
            this.checkICoarseCorr.TabIndex = 37;
            this.checkICoarseCorr.Text = "I Coarse Corr";
            this.checkICoarseCorr.UseVisualStyleBackColor = true;
            this.checkICoarseCorr.Click += new System.EventHandler(this.OnICoarseCorr);
            // 
            // checkPIDICorr
            // 
            this.checkPIDICorr.AutoSize = true;
            this.checkPIDICorr.Checked = true;
            this.checkPIDICorr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPIDICorr.Location = new System.Drawing.Point(12, 78);
            this.checkPIDICorr.Name = "checkPIDICorr";
            this.checkPIDICorr.Size = new System.Drawing.Size(72, 17);
            this.checkPIDICorr.TabIndex = 38;
            this.checkPIDICorr.Text = "PID I Corr";
            this.checkPIDICorr.UseVisualStyleBackColor = true;
            this.checkPIDICorr.Click += new System.EventHandler(this.OnIPIDCorr);
            // 
            // checkTErrDFB1
            // 
            this.checkTErrDFB1.AutoSize = true;
            this.checkTErrDFB1.Checked = true;
            this.checkTErrDFB1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTErrDFB1.Location = new System.Drawing.Point(12, 101);
            this.checkTErrDFB1.Name = "checkTErrDFB1";
            this.checkTErrDFB1.Size = new System.Drawing.Size(82, 17);
            this.checkTErrDFB1.TabIndex = 39;
            this.checkTErrDFB1.Text = "T Err DFB 1";
            this.checkTErrDFB1.UseVisualStyleBackColor = true;
            this.checkTErrDFB1.Click += new System.EventHandler(this.OnTErrDFB1);
            // 
            // checkTErrDFB2
            // 
            this.checkTErrDFB2.AutoSize = true;
            this.checkTErrDFB2.Checked = true;
            this.checkTErrDFB2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTErrDFB2.Location = new System.Drawing.Point(12, 124);
            this.checkTErrDFB2.Name = "checkTErrDFB2";
            this.checkTErrDFB2.Size = new System.Drawing.Size(82, 17);
            this.checkTErrDFB2.TabIndex = 40;
            this.checkTErrDFB2.Text = "T Err DFB 2";
            this.checkTErrDFB2.UseVisualStyleBackColor = true;
            this.checkTErrDFB2.Click += new System.EventHandler(this.OnTErrDFB2);
            // 
            // checkITEC1
            // 
            this.checkITEC1.AutoSize = true;
            this.checkITEC1.Checked = true;
            this.checkITEC1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkITEC1.Location = new System.Drawing.Point(12, 147);
            this.checkITEC1.Name = "checkITEC1";
            this.checkITEC1.Size = new System.Drawing.Size(62, 17);
            this.checkITEC1.TabIndex = 41;
            this.checkITEC1.Text = "I TEC 1";
            this.checkITEC1.UseVisualStyleBackColor = true;
            this.checkITEC1.Click += new System.EventHandler(this.OnITEC1);
            // 
            // checkITEC2
            // 
            this.checkITEC2.AutoSize = true;
            this.checkITEC2.Checked = true;
            this.checkITEC2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkITEC2.Location = new System.Drawing.Point(12, 170);
            this.checkITEC2.Name = "checkITEC2";
            this.checkITEC2.Size = new System.Drawing.Size(62, 17);
            this.checkITEC2.TabIndex = 42;
            this.checkITEC2.Text = "I TEC 2";
            this.checkITEC2.UseVisualStyleBackColor = true;
            this.checkITEC2.Click += new System.EventHandler(this.OnITEC2);
            // 
            // checkDFBTemp
            // 
            this.checkDFBTemp.AutoSize = true;
            this.checkDFBTemp.Checked = true;
            this.checkDFBTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDFBTemp.Location = new System.Drawing.Point(12, 193);
            this.checkDFBTemp.Name = "checkDFBTemp";
            this.checkDFBTemp.Size = new System.Drawing.Size(77, 17);
            this.checkDFBTemp.TabIndex = 43;
            this.checkDFBTemp.Text = "DFB Temp";
            this.checkDFBTemp.UseVisualStyleBackColor = true;
            this.checkDFBTemp.Click += new System.EventHandler(this.OnDFBTemperature);
            // 
            // ChartDFBV2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1315, 510);
            this.Controls.Add(this.checkDFBTemp);
            this.Controls.Add(this.checkITEC2);
            this.Controls.Add(this.checkITEC1);
            this.Controls.Add(this.checkTErrDFB2);
            this.Controls.Add(this.checkTErrDFB1);
            this.Controls.Add(this.checkPIDICorr);
            this.Controls.Add(this.checkICoarseCorr);
            this.Controls.Add(this.checkICorr);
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
            this.Name = "ChartDFBV2Form";
            this.ShowIcon = false;
            this.Text = "DFB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
