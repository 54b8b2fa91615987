namespace LogicalCesiumFamily
{
    partial class ChartAdc2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkClock1 = new System.Windows.Forms.CheckBox();
            this.checkClock2 = new System.Windows.Forms.CheckBox();
            this.checkClock3 = new System.Windows.Forms.CheckBox();
            this.checkClock4 = new System.Windows.Forms.CheckBox();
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
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.checkShowCursors = new System.Windows.Forms.CheckBox();
            this.checkFreeze = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkClock1
            // 
            this.checkClock1.AutoSize = true;
            this.checkClock1.Location = new System.Drawing.Point(12, 38);
            this.checkClock1.Name = "checkClock1";
            this.checkClock1.Size = new System.Drawing.Size(92, 17);
            this.checkClock1.TabIndex = 1;
            this.checkClock1.Tag = eMonitorInfo.AdcClockTemp1;
            this.checkClock1.Text = "Clock Temp 1";
            this.checkClock1.UseVisualStyleBackColor = true;
            this.checkClock1.Click += new System.EventHandler(this.OnClickClockTemp1);
            // 
            // checkClock2
            // 
            this.checkClock2.AutoSize = true;
            this.checkClock2.Location = new System.Drawing.Point(12, 62);
            this.checkClock2.Name = "checkClock2";
            this.checkClock2.Size = new System.Drawing.Size(92, 17);
            this.checkClock2.TabIndex = 2;
            this.checkClock2.Tag = eMonitorInfo.AdcClockTemp2;
            this.checkClock2.Text = "Clock Temp 2";
            this.checkClock2.UseVisualStyleBackColor = true;
            this.checkClock2.Click += new System.EventHandler(this.OnClickClockTemp2);
            // 
            // checkClock3
            // 
            this.checkClock3.AutoSize = true;
            this.checkClock3.Location = new System.Drawing.Point(13, 85);
            this.checkClock3.Name = "checkClock3";
            this.checkClock3.Size = new System.Drawing.Size(92, 17);
            this.checkClock3.TabIndex = 3;
            this.checkClock3.Tag = eMonitorInfo.AdcClockTemp3;
            this.checkClock3.Text = "Clock Temp 3";
            this.checkClock3.UseVisualStyleBackColor = true;
            this.checkClock3.Click += new System.EventHandler(this.OnClickClockTemp3);
            // 
            // checkClock4
            // 
            this.checkClock4.AutoSize = true;
            this.checkClock4.Location = new System.Drawing.Point(13, 108);
            this.checkClock4.Name = "checkClock4";
            this.checkClock4.Size = new System.Drawing.Size(92, 17);
            this.checkClock4.TabIndex = 4;
            this.checkClock4.Tag = eMonitorInfo.AdcClockTemp4;
            this.checkClock4.Text = "Clock Temp 4";
            this.checkClock4.UseVisualStyleBackColor = true;
            this.checkClock4.Click += new System.EventHandler(this.OnClickClockTemp4);
            // 
            // checkLimitedPoints
            // 
            this.checkLimitedPoints.AutoSize = true;
            this.checkLimitedPoints.Checked = true;
            this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLimitedPoints.Location = new System.Drawing.Point(13, 424);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
            this.checkLimitedPoints.TabIndex = 5;
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // textBoxNbOfpoints
            // 
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(12, 447);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(66, 20);
            this.textBoxNbOfpoints.TabIndex = 6;
            this.textBoxNbOfpoints.Text = "3600";
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 353);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Maximum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 315);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Minimum";
            // 
            // textMaximum
            // 
            this.textMaximum.Location = new System.Drawing.Point(11, 369);
            this.textMaximum.Name = "textMaximum";
            this.textMaximum.Size = new System.Drawing.Size(91, 20);
            this.textMaximum.TabIndex = 13;
            this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
            // 
            // textMinimum
            // 
            this.textMinimum.Location = new System.Drawing.Point(11, 331);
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
            this.checkAutoScale.Location = new System.Drawing.Point(12, 294);
            this.checkAutoScale.Name = "checkAutoScale";
            this.checkAutoScale.Size = new System.Drawing.Size(78, 17);
            this.checkAutoScale.TabIndex = 11;
            this.checkAutoScale.Text = "Auto Scale";
            this.checkAutoScale.UseVisualStyleBackColor = true;
            this.checkAutoScale.Click += new System.EventHandler(this.OnClickAutoscale);
            // 
            // tChart1
            // 
            this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Aspect.ZOffset = 0D;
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
            this.tChart1.Location = new System.Drawing.Point(111, 27);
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
            this.tChart1.Size = new System.Drawing.Size(574, 454);
            this.tChart1.TabIndex = 16;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool2);
            this.tChart1.Tools.Add(this.cursorTool3);
            this.tChart1.Tools.Add(this.cursorTool4);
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
            this.fastLine1.Title = "Clock Temp 1";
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
            this.fastLine2.Title = "Clock Temp 2";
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
            this.fastLine3.Title = "Clock Temp 3";
            this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine3.XValues.DataMember = "X";
            this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine3.YValues.DataMember = "Y";
            // 
            // fastLine4
            // 
            this.fastLine4.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.fastLine4.ColorEach = false;
            this.fastLine4.LinePen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.fastLine4.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.fastLine4.Marks.Callout.ArrowHeadSize = 8;
            this.fastLine4.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            this.fastLine4.Marks.Callout.Distance = 0;
            this.fastLine4.Marks.Callout.Draw3D = false;
            this.fastLine4.Marks.Callout.Length = 10;
            this.fastLine4.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            this.fastLine4.Marks.Callout.Visible = false;
            this.fastLine4.Title = "Clock Temp 4";
            this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine4.XValues.DataMember = "X";
            this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine4.YValues.DataMember = "Y";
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
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Default;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(685, 25);
            this.chartController1.TabIndex = 17;
            this.chartController1.Text = "chartController1";
            // 
            // checkShowCursors
            // 
            this.checkShowCursors.AutoSize = true;
            this.checkShowCursors.Location = new System.Drawing.Point(13, 218);
            this.checkShowCursors.Name = "checkShowCursors";
            this.checkShowCursors.Size = new System.Drawing.Size(91, 17);
            this.checkShowCursors.TabIndex = 18;
            this.checkShowCursors.Text = "Show Cursors";
            this.checkShowCursors.UseVisualStyleBackColor = true;
            this.checkShowCursors.Click += new System.EventHandler(this.OnShowCursors);
            // 
            // checkFreeze
            // 
            this.checkFreeze.AutoSize = true;
            this.checkFreeze.Location = new System.Drawing.Point(13, 195);
            this.checkFreeze.Name = "checkFreeze";
            this.checkFreeze.Size = new System.Drawing.Size(58, 17);
            this.checkFreeze.TabIndex = 19;
            this.checkFreeze.Text = "Freeze";
            this.checkFreeze.UseVisualStyleBackColor = true;
            this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
            // 
            // ChartAdc2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 482);
            this.Controls.Add(this.checkFreeze);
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
            this.Controls.Add(this.checkClock4);
            this.Controls.Add(this.checkClock3);
            this.Controls.Add(this.checkClock2);
            this.Controls.Add(this.checkClock1);
            this.Name = "ChartAdc2";
            this.Text = "Clock Temperature";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxNbOfpoints;
        private System.Windows.Forms.CheckBox checkLimitedPoints;
        private System.Windows.Forms.TextBox textMinimum;
        private System.Windows.Forms.TextBox textMaximum;
        private System.Windows.Forms.CheckBox checkAutoScale;
        private System.Windows.Forms.CheckBox checkClock1;
        private System.Windows.Forms.CheckBox checkClock2;
        private System.Windows.Forms.CheckBox checkClock3;
        private System.Windows.Forms.CheckBox checkClock4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.FastLine fastLine1;
        private Steema.TeeChart.Styles.FastLine fastLine2;
        private Steema.TeeChart.Styles.FastLine fastLine3;
        private Steema.TeeChart.Styles.FastLine fastLine4;
        private Steema.TeeChart.ChartController chartController1;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Tools.CursorTool cursorTool2;
        private Steema.TeeChart.Tools.CursorTool cursorTool3;
        private Steema.TeeChart.Tools.CursorTool cursorTool4;
        private System.Windows.Forms.CheckBox checkShowCursors;
        private System.Windows.Forms.CheckBox checkFreeze;
    }
}
