namespace Logical3230BFamily
{
    partial class ChartOvenForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine3 = new Steema.TeeChart.Styles.FastLine();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
            this.checkFreeze = new System.Windows.Forms.CheckBox();
            this.checkShowCursor = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textMaxT = new System.Windows.Forms.TextBox();
            this.textMinT = new System.Windows.Forms.TextBox();
            this.checkAutoScaleT = new System.Windows.Forms.CheckBox();
            this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
            this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkOvenTA = new System.Windows.Forms.CheckBox();
            this.checkOvenTB = new System.Windows.Forms.CheckBox();
            this.checkIOven = new System.Windows.Forms.CheckBox();
            this.checkOvenMonitoring = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textMaxI = new System.Windows.Forms.TextBox();
            this.textMinI = new System.Windows.Forms.TextBox();
            this.checkAutoScaleI = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Default;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(784, 25);
            this.chartController1.TabIndex = 0;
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
            this.tChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Location = new System.Drawing.Point(112, 28);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Series.Add(this.fastLine3);
            this.tChart1.Size = new System.Drawing.Size(660, 460);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.TabIndex = 28;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool2);
            this.tChart1.Tools.Add(this.cursorTool3);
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
            this.fastLine1.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.fastLine1.LinePen.Width = 2;
            this.fastLine1.Title = "Oven T A";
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
            this.fastLine2.Title = "Oven T B";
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
            this.fastLine3.LinePen.Width = 2;
            this.fastLine3.Title = "I Oven";
            this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine3.XValues.DataMember = "X";
            this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine3.YValues.DataMember = "Y";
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
            // checkFreeze
            // 
            this.checkFreeze.AutoSize = true;
            this.checkFreeze.Location = new System.Drawing.Point(11, 303);
            this.checkFreeze.Name = "checkFreeze";
            this.checkFreeze.Size = new System.Drawing.Size(58, 17);
            this.checkFreeze.TabIndex = 24;
            this.checkFreeze.Text = "Freeze";
            this.checkFreeze.UseVisualStyleBackColor = true;
            this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
            // 
            // checkShowCursor
            // 
            this.checkShowCursor.AutoSize = true;
            this.checkShowCursor.Location = new System.Drawing.Point(11, 326);
            this.checkShowCursor.Name = "checkShowCursor";
            this.checkShowCursor.Size = new System.Drawing.Size(91, 17);
            this.checkShowCursor.TabIndex = 23;
            this.checkShowCursor.Text = "Show Cursors";
            this.checkShowCursor.UseVisualStyleBackColor = true;
            this.checkShowCursor.Click += new System.EventHandler(this.OnShowCursors);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(78, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Max";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(78, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Min";
            // 
            // textMaxT
            // 
            this.textMaxT.Location = new System.Drawing.Point(11, 155);
            this.textMaxT.Name = "textMaxT";
            this.textMaxT.Size = new System.Drawing.Size(64, 20);
            this.textMaxT.TabIndex = 20;
            this.textMaxT.Text = "110";
            this.textMaxT.TextChanged += new System.EventHandler(this.OnChangeMaximumT);
            // 
            // textMinT
            // 
            this.textMinT.Location = new System.Drawing.Point(11, 132);
            this.textMinT.Name = "textMinT";
            this.textMinT.Size = new System.Drawing.Size(64, 20);
            this.textMinT.TabIndex = 19;
            this.textMinT.Text = "0";
            this.textMinT.TextChanged += new System.EventHandler(this.OnChangeMinimumT);
            // 
            // checkAutoScaleT
            // 
            this.checkAutoScaleT.AutoSize = true;
            this.checkAutoScaleT.Checked = true;
            this.checkAutoScaleT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAutoScaleT.Location = new System.Drawing.Point(12, 111);
            this.checkAutoScaleT.Name = "checkAutoScaleT";
            this.checkAutoScaleT.Size = new System.Drawing.Size(88, 17);
            this.checkAutoScaleT.TabIndex = 18;
            this.checkAutoScaleT.Text = "Auto Scale T";
            this.checkAutoScaleT.UseVisualStyleBackColor = true;
            this.checkAutoScaleT.Click += new System.EventHandler(this.OnClickAutoScaleT);
            // 
            // checkLimitedPoints
            // 
            this.checkLimitedPoints.AutoSize = true;
            this.checkLimitedPoints.Checked = true;
            this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLimitedPoints.Location = new System.Drawing.Point(11, 349);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
            this.checkLimitedPoints.TabIndex = 17;
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // textBoxNbOfpoints
            // 
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(11, 385);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
            this.textBoxNbOfpoints.TabIndex = 16;
            this.textBoxNbOfpoints.Text = "3600";
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 369);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Nb of Points";
            // 
            // checkOvenTA
            // 
            this.checkOvenTA.AutoSize = true;
            this.checkOvenTA.Checked = true;
            this.checkOvenTA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOvenTA.Location = new System.Drawing.Point(12, 32);
            this.checkOvenTA.Name = "checkOvenTA";
            this.checkOvenTA.Size = new System.Drawing.Size(72, 17);
            this.checkOvenTA.TabIndex = 25;
            this.checkOvenTA.Text = "Oven T A";
            this.checkOvenTA.UseVisualStyleBackColor = true;
            this.checkOvenTA.Click += new System.EventHandler(this.OnOvenTA);
            // 
            // checkOvenTB
            // 
            this.checkOvenTB.AutoSize = true;
            this.checkOvenTB.Checked = true;
            this.checkOvenTB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOvenTB.Location = new System.Drawing.Point(12, 54);
            this.checkOvenTB.Name = "checkOvenTB";
            this.checkOvenTB.Size = new System.Drawing.Size(72, 17);
            this.checkOvenTB.TabIndex = 26;
            this.checkOvenTB.Text = "Oven T B";
            this.checkOvenTB.UseVisualStyleBackColor = true;
            this.checkOvenTB.Click += new System.EventHandler(this.OnOvenTB);
            // 
            // checkIOven
            // 
            this.checkIOven.AutoSize = true;
            this.checkIOven.Checked = true;
            this.checkIOven.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkIOven.Location = new System.Drawing.Point(11, 76);
            this.checkIOven.Name = "checkIOven";
            this.checkIOven.Size = new System.Drawing.Size(58, 17);
            this.checkIOven.TabIndex = 27;
            this.checkIOven.Text = "I Oven";
            this.checkIOven.UseVisualStyleBackColor = true;
            this.checkIOven.Click += new System.EventHandler(this.OnIOven);
            // 
            // checkOvenMonitoring
            // 
            this.checkOvenMonitoring.AutoSize = true;
            this.checkOvenMonitoring.Location = new System.Drawing.Point(12, 62);
            this.checkOvenMonitoring.Name = "checkOvenMonitoring";
            this.checkOvenMonitoring.Size = new System.Drawing.Size(72, 17);
            this.checkOvenMonitoring.TabIndex = 26;
            this.checkOvenMonitoring.Text = "Oven T B";
            this.checkOvenMonitoring.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(77, 245);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "Max";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(77, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "Min";
            // 
            // textMaxI
            // 
            this.textMaxI.Location = new System.Drawing.Point(10, 242);
            this.textMaxI.Name = "textMaxI";
            this.textMaxI.Size = new System.Drawing.Size(64, 20);
            this.textMaxI.TabIndex = 31;
            this.textMaxI.Text = "110";
            this.textMaxI.TextChanged += new System.EventHandler(this.OnChangeMaximumI);
            // 
            // textMinI
            // 
            this.textMinI.Location = new System.Drawing.Point(10, 219);
            this.textMinI.Name = "textMinI";
            this.textMinI.Size = new System.Drawing.Size(64, 20);
            this.textMinI.TabIndex = 30;
            this.textMinI.Text = "0";
            this.textMinI.TextChanged += new System.EventHandler(this.OnChangeMinimumI);
            // 
            // checkAutoScaleI
            // 
            this.checkAutoScaleI.AutoSize = true;
            this.checkAutoScaleI.Checked = true;
            this.checkAutoScaleI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAutoScaleI.Location = new System.Drawing.Point(11, 198);
            this.checkAutoScaleI.Name = "checkAutoScaleI";
            this.checkAutoScaleI.Size = new System.Drawing.Size(84, 17);
            this.checkAutoScaleI.TabIndex = 29;
            this.checkAutoScaleI.Text = "Auto Scale I";
            this.checkAutoScaleI.UseVisualStyleBackColor = true;
            this.checkAutoScaleI.Click += new System.EventHandler(this.OnClickAutoScaleI);
            // 
            // ChartOvenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 502);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textMaxI);
            this.Controls.Add(this.textMinI);
            this.Controls.Add(this.checkAutoScaleI);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.checkIOven);
            this.Controls.Add(this.checkOvenTB);
            this.Controls.Add(this.checkOvenTA);
            this.Controls.Add(this.checkFreeze);
            this.Controls.Add(this.checkShowCursor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textMaxT);
            this.Controls.Add(this.textMinT);
            this.Controls.Add(this.checkAutoScaleT);
            this.Controls.Add(this.checkLimitedPoints);
            this.Controls.Add(this.textBoxNbOfpoints);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chartController1);
            this.Name = "ChartOvenForm";
            this.Text = "Oven";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Steema.TeeChart.ChartController chartController1;
        private System.Windows.Forms.CheckBox checkFreeze;
        private System.Windows.Forms.CheckBox checkShowCursor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textMaxT;
        private System.Windows.Forms.TextBox textMinT;
        private System.Windows.Forms.CheckBox checkAutoScaleT;
        private System.Windows.Forms.CheckBox checkLimitedPoints;
        private System.Windows.Forms.TextBox textBoxNbOfpoints;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkOvenTA;
        private System.Windows.Forms.CheckBox checkOvenTB;
        private System.Windows.Forms.CheckBox checkIOven;
        private System.Windows.Forms.CheckBox checkOvenMonitoring;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.FastLine fastLine1;
        private Steema.TeeChart.Styles.FastLine fastLine2;
        private Steema.TeeChart.Styles.FastLine fastLine3;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Tools.CursorTool cursorTool2;
        private Steema.TeeChart.Tools.CursorTool cursorTool3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textMaxI;
        private System.Windows.Forms.TextBox textMinI;
        private System.Windows.Forms.CheckBox checkAutoScaleI;
    }
}
