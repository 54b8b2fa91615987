namespace LogicalCesiumFamily
{
	partial class ChartDac3
	{
		private System.ComponentModel.IContainer components;
		private Steema.TeeChart.TChart tChart1;
		private Steema.TeeChart.ChartController chartController1;
		private Steema.TeeChart.Styles.FastLine fastLine1;
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private System.Windows.Forms.CheckBox checkShowCursors;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textMaximum;
		private System.Windows.Forms.TextBox textMinimum;
		private System.Windows.Forms.CheckBox checkAutoScale;
		private System.Windows.Forms.TextBox textBoxNbOfpoints;
		private System.Windows.Forms.CheckBox checkLimitedPoints;
		private System.Windows.Forms.CheckBox checkFreeze;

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

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tChart1 = new Steema.TeeChart.TChart();
			fastLine1 = new Steema.TeeChart.Styles.FastLine();
			cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			chartController1 = new Steema.TeeChart.ChartController();
			checkShowCursors = new System.Windows.Forms.CheckBox();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			textMaximum = new System.Windows.Forms.TextBox();
			textMinimum = new System.Windows.Forms.TextBox();
			checkAutoScale = new System.Windows.Forms.CheckBox();
			textBoxNbOfpoints = new System.Windows.Forms.TextBox();
			checkLimitedPoints = new System.Windows.Forms.CheckBox();
			checkFreeze = new System.Windows.Forms.CheckBox();
			SuspendLayout();
			// 
			// tChart1
			// 
			tChart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tChart1.Aspect.View3D = false;
			tChart1.Aspect.ZOffset = 0d;
			tChart1.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Bottom.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			tChart1.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Axes.Bottom.MinorTicks.Visible = false;
			tChart1.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Bottom.Title.Font.Brush.Color = System.Drawing.Color.White;
			tChart1.Axes.Depth.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Depth.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			tChart1.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Axes.Depth.MinorTicks.Visible = false;
			tChart1.Axes.Depth.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.DepthTop.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.DepthTop.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			tChart1.Axes.DepthTop.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Axes.DepthTop.MinorTicks.Visible = false;
			tChart1.Axes.DepthTop.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			tChart1.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Axes.Left.MinorTicks.Visible = false;
			tChart1.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Left.Title.Font.Brush.Color = System.Drawing.Color.White;
			tChart1.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			tChart1.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Axes.Right.MinorTicks.Visible = false;
			tChart1.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Top.AxisPen.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Top.Grid.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
			tChart1.Axes.Top.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Axes.Top.MinorTicks.Visible = false;
			tChart1.Axes.Top.Ticks.Color = System.Drawing.Color.FromArgb(130, 130, 130);
			tChart1.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
			tChart1.Header.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			tChart1.Header.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Header.Brush.Gradient.SigmaFocus = 0f;
			tChart1.Header.Brush.Gradient.SigmaScale = 0f;
			tChart1.Header.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Legend.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(120, 120, 120);
			tChart1.Legend.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Legend.Brush.Gradient.SigmaFocus = 0f;
			tChart1.Legend.Brush.Gradient.SigmaScale = 0f;
			tChart1.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(70, 70, 70);
			tChart1.Legend.Brush.Gradient.Visible = true;
			tChart1.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Legend.Pen.Visible = false;
			tChart1.Location = new System.Drawing.Point(109, 25);
			tChart1.Name = "tChart1";
			tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
			tChart1.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(70, 70, 70);
			tChart1.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Panel.Brush.Gradient.SigmaFocus = 0f;
			tChart1.Panel.Brush.Gradient.SigmaScale = 0f;
			tChart1.Panel.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(70, 70, 70);
			tChart1.Panel.Brush.Gradient.UseMiddle = false;
			tChart1.Series.Add(fastLine1);
			tChart1.Size = new System.Drawing.Size(657, 449);
			tChart1.TabIndex = 0;
			tChart1.Tools.Add(cursorTool1);
			tChart1.Walls.Back.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(120, 120, 120);
			tChart1.Walls.Back.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Walls.Back.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(70, 70, 70);
			tChart1.Walls.Back.Pen.Visible = false;
			tChart1.Walls.Bottom.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			tChart1.Walls.Bottom.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Walls.Bottom.Brush.Gradient.SigmaFocus = 0f;
			tChart1.Walls.Bottom.Brush.Gradient.SigmaScale = 0f;
			tChart1.Walls.Bottom.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Walls.Bottom.Pen.Visible = false;
			tChart1.Walls.Left.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			tChart1.Walls.Left.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Walls.Left.Brush.Gradient.SigmaFocus = 0f;
			tChart1.Walls.Left.Brush.Gradient.SigmaScale = 0f;
			tChart1.Walls.Left.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Walls.Left.Pen.Visible = false;
			tChart1.Walls.Right.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 192);
			tChart1.Walls.Right.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 0);
			tChart1.Walls.Right.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			tChart1.Walls.Right.Brush.Gradient.SigmaFocus = 0f;
			tChart1.Walls.Right.Brush.Gradient.SigmaScale = 0f;
			tChart1.Walls.Right.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 255, 255);
			tChart1.Walls.Right.Pen.Visible = false;
			// 
			// fastLine1
			// 
			fastLine1.Color = System.Drawing.Color.FromArgb(255, 255, 0);
			fastLine1.ColorEach = false;
			fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(255, 255, 0);
			fastLine1.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			fastLine1.Marks.Callout.ArrowHeadSize = 8;
			fastLine1.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
			fastLine1.Marks.Callout.Distance = 0;
			fastLine1.Marks.Callout.Draw3D = false;
			fastLine1.Marks.Callout.Length = 10;
			fastLine1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
			fastLine1.Marks.Callout.Visible = false;
			fastLine1.Title = "ME High Voltage";
			fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			fastLine1.XValues.DataMember = "X";
			fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			fastLine1.YValues.DataMember = "Y";
			// 
			// cursorTool1
			// 
			cursorTool1.Series = fastLine1;
			cursorTool1.Snap = true;
			cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Vertical;
			// 
			// chartController1
			// 
			chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.x16;
			chartController1.LabelValues = true;
			chartController1.Location = new System.Drawing.Point(0, 0);
			chartController1.Name = "chartController1";
			chartController1.Size = new System.Drawing.Size(768, 25);
			chartController1.TabIndex = 1;
			chartController1.Text = "chartController1";
			// 
			// checkShowCursors
			// 
			checkShowCursors.AutoSize = true;
			checkShowCursors.Location = new System.Drawing.Point(12, 239);
			checkShowCursors.Name = "checkShowCursors";
			checkShowCursors.Size = new System.Drawing.Size(91, 17);
			checkShowCursors.TabIndex = 26;
			checkShowCursors.Text = "Show Cursors";
			checkShowCursors.UseVisualStyleBackColor = true;
			checkShowCursors.Click += new System.EventHandler(OnShowCursors);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(8, 346);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(51, 13);
			label3.TabIndex = 25;
			label3.Text = "Maximum";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(8, 308);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(48, 13);
			label2.TabIndex = 24;
			label2.Text = "Minimum";
			// 
			// textMaximum
			// 
			textMaximum.Location = new System.Drawing.Point(11, 362);
			textMaximum.Name = "textMaximum";
			textMaximum.Size = new System.Drawing.Size(91, 20);
			textMaximum.TabIndex = 23;
			textMaximum.TextChanged += new System.EventHandler(OnChangeMaximum);
			// 
			// textMinimum
			// 
			textMinimum.Location = new System.Drawing.Point(11, 324);
			textMinimum.Name = "textMinimum";
			textMinimum.Size = new System.Drawing.Size(90, 20);
			textMinimum.TabIndex = 22;
			textMinimum.TextChanged += new System.EventHandler(OnChangeMinimum);
			// 
			// checkAutoScale
			// 
			checkAutoScale.AutoSize = true;
			checkAutoScale.Checked = true;
			checkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
			checkAutoScale.Location = new System.Drawing.Point(12, 287);
			checkAutoScale.Name = "checkAutoScale";
			checkAutoScale.Size = new System.Drawing.Size(78, 17);
			checkAutoScale.TabIndex = 21;
			checkAutoScale.Text = "Auto Scale";
			checkAutoScale.UseVisualStyleBackColor = true;
			checkAutoScale.Click += new System.EventHandler(OnClickAutoScale);
			// 
			// textBoxNbOfpoints
			// 
			textBoxNbOfpoints.Location = new System.Drawing.Point(12, 440);
			textBoxNbOfpoints.Name = "textBoxNbOfpoints";
			textBoxNbOfpoints.Size = new System.Drawing.Size(60, 20);
			textBoxNbOfpoints.TabIndex = 20;
			textBoxNbOfpoints.Text = "3600";
			textBoxNbOfpoints.TextChanged += new System.EventHandler(OnChangeNbPoints);
			// 
			// checkLimitedPoints
			// 
			checkLimitedPoints.AutoSize = true;
			checkLimitedPoints.Checked = true;
			checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
			checkLimitedPoints.Location = new System.Drawing.Point(12, 417);
			checkLimitedPoints.Name = "checkLimitedPoints";
			checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
			checkLimitedPoints.TabIndex = 19;
			checkLimitedPoints.Text = "Limited Points";
			checkLimitedPoints.UseVisualStyleBackColor = true;
			checkLimitedPoints.Click += new System.EventHandler(OnClickLimitedPoints);
			// 
			// checkFreeze
			// 
			checkFreeze.AutoSize = true;
			checkFreeze.Location = new System.Drawing.Point(11, 216);
			checkFreeze.Name = "checkFreeze";
			checkFreeze.Size = new System.Drawing.Size(58, 17);
			checkFreeze.TabIndex = 27;
			checkFreeze.Text = "Freeze";
			checkFreeze.UseVisualStyleBackColor = true;
			checkFreeze.Click += new System.EventHandler(OnFreeze);
			// 
			// ChartDac3
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(768, 475);
			Controls.Add(checkFreeze);
			Controls.Add(checkShowCursors);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(textMaximum);
			Controls.Add(textMinimum);
			Controls.Add(checkAutoScale);
			Controls.Add(textBoxNbOfpoints);
			Controls.Add(checkLimitedPoints);
			Controls.Add(chartController1);
			Controls.Add(tChart1);
			Name = "ChartDac3";
			Text = "DAC ME High Voltage";
			Load += new System.EventHandler(OnLoad);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnClosing);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
