namespace Logical3230BFamily
{
	partial class ChartZkDiffForm
	{
		private System.ComponentModel.IContainer components = null;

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
			this.components = new System.ComponentModel.Container();
			this.chartController1 = new Steema.TeeChart.ChartController();
			this.tChart = new Steema.TeeChart.TChart();
			this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine3 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine4 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine5 = new Steema.TeeChart.Styles.FastLine();
			this.fastLine6 = new Steema.TeeChart.Styles.FastLine();
			this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool5 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool6 = new Steema.TeeChart.Tools.CursorTool();
			this.checkZk11 = new System.Windows.Forms.CheckBox();
			this.checkZk9 = new System.Windows.Forms.CheckBox();
			this.checkZk7 = new System.Windows.Forms.CheckBox();
			this.checkZk5 = new System.Windows.Forms.CheckBox();
			this.checkZk3 = new System.Windows.Forms.CheckBox();
			this.checkZk1 = new System.Windows.Forms.CheckBox();
			this.checkFreeze = new System.Windows.Forms.CheckBox();
			this.checkShowCursor = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textMaximum = new System.Windows.Forms.TextBox();
			this.textMinimum = new System.Windows.Forms.TextBox();
			this.checkAutoScale = new System.Windows.Forms.CheckBox();
			this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
			this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// chartController1
			// 
			this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Default;
			this.chartController1.Chart = this.tChart;
			this.chartController1.LabelValues = true;
			this.chartController1.Location = new System.Drawing.Point(0, 0);
			this.chartController1.Name = "chartController1";
			this.chartController1.Size = new System.Drawing.Size(784, 25);
			this.chartController1.TabIndex = 2;
			this.chartController1.Text = "chartController1";
			// 
			// tChart
			// 
			this.tChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tChart.Aspect.View3D = false;
			this.tChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Left.MaximumOffset = 10;
			this.tChart.Axes.Left.MinimumOffset = 10;
			this.tChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Right.Visible = false;
			this.tChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Axes.Top.Visible = false;
			this.tChart.BackColor = System.Drawing.Color.FromArgb(156, 186, 206);
			this.tChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Location = new System.Drawing.Point(138, 40);
			this.tChart.Name = "tChart";
			this.tChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
			this.tChart.Series.Add(this.fastLine1);
			this.tChart.Series.Add(this.fastLine2);
			this.tChart.Series.Add(this.fastLine3);
			this.tChart.Series.Add(this.fastLine4);
			this.tChart.Series.Add(this.fastLine5);
			this.tChart.Series.Add(this.fastLine6);
			this.tChart.Size = new System.Drawing.Size(634, 560);
			this.tChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.TabIndex = 80;
			this.tChart.Tools.Add(this.cursorTool1);
			this.tChart.Tools.Add(this.cursorTool2);
			this.tChart.Tools.Add(this.cursorTool3);
			this.tChart.Tools.Add(this.cursorTool4);
			this.tChart.Tools.Add(this.cursorTool5);
			this.tChart.Tools.Add(this.cursorTool6);
			this.tChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.tChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.tChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			// 
			// fastLine1
			// 
			this.fastLine1.Color = System.Drawing.Color.FromArgb(68, 102, 163);
			this.fastLine1.ColorEach = false;
			this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(68, 102, 163);
			this.fastLine1.LinePen.Width = 2;
			this.fastLine1.Title = "fastLine1";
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
			this.fastLine2.LinePen.Width = 2;
			this.fastLine2.Title = "fastLine2";
			this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine2.YValues.DataMember = "Y";
			// 
			// fastLine3
			// 
			this.fastLine3.Color = System.Drawing.Color.FromArgb(241, 76, 20);
			this.fastLine3.ColorEach = false;
			this.fastLine3.LinePen.Color = System.Drawing.Color.FromArgb(241, 76, 20);
			this.fastLine3.LinePen.Width = 2;
			this.fastLine3.Title = "fastLine3";
			this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine3.YValues.DataMember = "Y";
			// 
			// fastLine4
			// 
			this.fastLine4.Color = System.Drawing.Color.FromArgb(78, 151, 168);
			this.fastLine4.ColorEach = false;
			this.fastLine4.LinePen.Color = System.Drawing.Color.FromArgb(78, 151, 168);
			this.fastLine4.LinePen.Width = 2;
			this.fastLine4.Title = "fastLine4";
			this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine4.YValues.DataMember = "Y";
			// 
			// fastLine5
			// 
			this.fastLine5.Color = System.Drawing.Color.FromArgb(43, 64, 107);
			this.fastLine5.ColorEach = false;
			this.fastLine5.LinePen.Color = System.Drawing.Color.FromArgb(43, 64, 107);
			this.fastLine5.LinePen.Width = 2;
			this.fastLine5.Title = "fastLine5";
			this.fastLine5.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine5.YValues.DataMember = "Y";
			// 
			// fastLine6
			// 
			this.fastLine6.Color = System.Drawing.Color.FromArgb(29, 123, 99);
			this.fastLine6.ColorEach = false;
			this.fastLine6.LinePen.Color = System.Drawing.Color.FromArgb(29, 123, 99);
			this.fastLine6.LinePen.Width = 2;
			this.fastLine6.Title = "fastLine6";
			this.fastLine6.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
			this.fastLine6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.fastLine6.YValues.DataMember = "Y";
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
			// checkZk11
			// 
			this.checkZk11.AutoSize = true;
			this.checkZk11.Checked = true;
			this.checkZk11.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkZk11.Location = new System.Drawing.Point(12, 155);
			this.checkZk11.Name = "checkZk11";
			this.checkZk11.Size = new System.Drawing.Size(63, 17);
			this.checkZk11.TabIndex = 74;
			this.checkZk11.Tag = "5";
			this.checkZk11.Text = "mF1 val";
			this.checkZk11.UseVisualStyleBackColor = true;
			this.checkZk11.Click += new System.EventHandler(this.OnZk);
			// 
			// checkZk9
			// 
			this.checkZk9.AutoSize = true;
			this.checkZk9.Checked = true;
			this.checkZk9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkZk9.Location = new System.Drawing.Point(12, 132);
			this.checkZk9.Name = "checkZk9";
			this.checkZk9.Size = new System.Drawing.Size(63, 17);
			this.checkZk9.TabIndex = 72;
			this.checkZk9.Tag = "4";
			this.checkZk9.Text = "mF0 val";
			this.checkZk9.UseVisualStyleBackColor = true;
			this.checkZk9.Click += new System.EventHandler(this.OnZk);
			// 
			// checkZk7
			// 
			this.checkZk7.AutoSize = true;
			this.checkZk7.Checked = true;
			this.checkZk7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkZk7.Location = new System.Drawing.Point(12, 109);
			this.checkZk7.Name = "checkZk7";
			this.checkZk7.Size = new System.Drawing.Size(89, 17);
			this.checkZk7.TabIndex = 70;
			this.checkZk7.Tag = "3";
			this.checkZk7.Text = "peak - bkgnd";
			this.checkZk7.UseVisualStyleBackColor = true;
			this.checkZk7.Click += new System.EventHandler(this.OnZk);
			// 
			// checkZk5
			// 
			this.checkZk5.AutoSize = true;
			this.checkZk5.Checked = true;
			this.checkZk5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkZk5.Location = new System.Drawing.Point(12, 86);
			this.checkZk5.Name = "checkZk5";
			this.checkZk5.Size = new System.Drawing.Size(120, 17);
			this.checkZk5.TabIndex = 68;
			this.checkZk5.Tag = "2";
			this.checkZk5.Text = "pwr left @ mF0 mod";
			this.checkZk5.UseVisualStyleBackColor = true;
			this.checkZk5.Click += new System.EventHandler(this.OnZk);
			// 
			// checkZk3
			// 
			this.checkZk3.AutoSize = true;
			this.checkZk3.Checked = true;
			this.checkZk3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkZk3.Location = new System.Drawing.Point(12, 63);
			this.checkZk3.Name = "checkZk3";
			this.checkZk3.Size = new System.Drawing.Size(69, 17);
			this.checkZk3.TabIndex = 66;
			this.checkZk3.Tag = "1";
			this.checkZk3.Text = "mF1 mod";
			this.checkZk3.UseVisualStyleBackColor = true;
			this.checkZk3.Click += new System.EventHandler(this.OnZk);
			// 
			// checkZk1
			// 
			this.checkZk1.AutoSize = true;
			this.checkZk1.Checked = true;
			this.checkZk1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkZk1.Location = new System.Drawing.Point(12, 40);
			this.checkZk1.Name = "checkZk1";
			this.checkZk1.Size = new System.Drawing.Size(69, 17);
			this.checkZk1.TabIndex = 64;
			this.checkZk1.Tag = "0";
			this.checkZk1.Text = "mF0 mod";
			this.checkZk1.UseVisualStyleBackColor = true;
			this.checkZk1.Click += new System.EventHandler(this.OnZk);
			// 
			// checkFreeze
			// 
			this.checkFreeze.AutoSize = true;
			this.checkFreeze.Location = new System.Drawing.Point(6, 491);
			this.checkFreeze.Name = "checkFreeze";
			this.checkFreeze.Size = new System.Drawing.Size(58, 17);
			this.checkFreeze.TabIndex = 63;
			this.checkFreeze.Text = "Freeze";
			this.checkFreeze.UseVisualStyleBackColor = true;
			this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
			// 
			// checkShowCursor
			// 
			this.checkShowCursor.AutoSize = true;
			this.checkShowCursor.Location = new System.Drawing.Point(6, 514);
			this.checkShowCursor.Name = "checkShowCursor";
			this.checkShowCursor.Size = new System.Drawing.Size(91, 17);
			this.checkShowCursor.TabIndex = 62;
			this.checkShowCursor.Text = "Show Cursors";
			this.checkShowCursor.UseVisualStyleBackColor = true;
			this.checkShowCursor.Click += new System.EventHandler(this.OnShowCursors);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 443);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 13);
			this.label3.TabIndex = 61;
			this.label3.Text = "Maximum";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 405);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 60;
			this.label2.Text = "Minimum";
			// 
			// textMaximum
			// 
			this.textMaximum.Location = new System.Drawing.Point(6, 459);
			this.textMaximum.Name = "textMaximum";
			this.textMaximum.Size = new System.Drawing.Size(91, 20);
			this.textMaximum.TabIndex = 59;
			this.textMaximum.Text = "110";
			this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
			// 
			// textMinimum
			// 
			this.textMinimum.Location = new System.Drawing.Point(6, 421);
			this.textMinimum.Name = "textMinimum";
			this.textMinimum.Size = new System.Drawing.Size(90, 20);
			this.textMinimum.TabIndex = 58;
			this.textMinimum.Text = "0";
			this.textMinimum.TextChanged += new System.EventHandler(this.OnChangeMinimum);
			// 
			// checkAutoScale
			// 
			this.checkAutoScale.AutoSize = true;
			this.checkAutoScale.Checked = true;
			this.checkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutoScale.Location = new System.Drawing.Point(7, 384);
			this.checkAutoScale.Name = "checkAutoScale";
			this.checkAutoScale.Size = new System.Drawing.Size(78, 17);
			this.checkAutoScale.TabIndex = 57;
			this.checkAutoScale.Text = "Auto Scale";
			this.checkAutoScale.UseVisualStyleBackColor = true;
			this.checkAutoScale.Click += new System.EventHandler(this.OnClickAutoScale);
			// 
			// checkLimitedPoints
			// 
			this.checkLimitedPoints.AutoSize = true;
			this.checkLimitedPoints.Checked = true;
			this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkLimitedPoints.Location = new System.Drawing.Point(6, 541);
			this.checkLimitedPoints.Name = "checkLimitedPoints";
			this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
			this.checkLimitedPoints.TabIndex = 56;
			this.checkLimitedPoints.Text = "Limited Points";
			this.checkLimitedPoints.UseVisualStyleBackColor = true;
			this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
			// 
			// textBoxNbOfpoints
			// 
			this.textBoxNbOfpoints.Location = new System.Drawing.Point(6, 577);
			this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
			this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
			this.textBoxNbOfpoints.TabIndex = 55;
			this.textBoxNbOfpoints.Text = "3600";
			this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 561);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 54;
			this.label1.Text = "Nb of Points";
			// 
			// ChartZkDiffForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 612);
			this.Controls.Add(this.tChart);
			this.Controls.Add(this.checkZk11);
			this.Controls.Add(this.checkZk9);
			this.Controls.Add(this.checkZk7);
			this.Controls.Add(this.checkZk5);
			this.Controls.Add(this.checkZk3);
			this.Controls.Add(this.checkZk1);
			this.Controls.Add(this.checkFreeze);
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
			this.Name = "ChartZkDiffForm";
			this.Text = "Chart Zk Diff";
			this.Load += new System.EventHandler(this.OnLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Steema.TeeChart.ChartController chartController1;
		private System.Windows.Forms.CheckBox checkZk11;
		private System.Windows.Forms.CheckBox checkZk9;
		private System.Windows.Forms.CheckBox checkZk7;
		private System.Windows.Forms.CheckBox checkZk5;
		private System.Windows.Forms.CheckBox checkZk3;
		private System.Windows.Forms.CheckBox checkZk1;
		private System.Windows.Forms.CheckBox checkFreeze;
		private System.Windows.Forms.CheckBox checkShowCursor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textMaximum;
		private System.Windows.Forms.TextBox textMinimum;
		private System.Windows.Forms.CheckBox checkAutoScale;
		private System.Windows.Forms.CheckBox checkLimitedPoints;
		private System.Windows.Forms.TextBox textBoxNbOfpoints;
		private System.Windows.Forms.Label label1;
		private Steema.TeeChart.TChart tChart;
		private Steema.TeeChart.Styles.FastLine fastLine1;
		private Steema.TeeChart.Styles.FastLine fastLine2;
		private Steema.TeeChart.Styles.FastLine fastLine3;
		private Steema.TeeChart.Styles.FastLine fastLine4;
		private Steema.TeeChart.Styles.FastLine fastLine5;
		private Steema.TeeChart.Styles.FastLine fastLine6;
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private Steema.TeeChart.Tools.CursorTool cursorTool2;
		private Steema.TeeChart.Tools.CursorTool cursorTool3;
		private Steema.TeeChart.Tools.CursorTool cursorTool4;
		private Steema.TeeChart.Tools.CursorTool cursorTool5;
		private Steema.TeeChart.Tools.CursorTool cursorTool6;
	}
}
