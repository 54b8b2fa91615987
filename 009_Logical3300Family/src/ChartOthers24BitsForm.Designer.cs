namespace Logical3300Family
{
  partial class ChartOthers24BitsForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Steema.TeeChart.ChartController chartController1;
    private System.Windows.Forms.CheckBox checkZk3;
    private System.Windows.Forms.CheckBox checkZk2;
    private System.Windows.Forms.CheckBox checkZk1;
    private System.Windows.Forms.CheckBox checkShowCursor;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textMaximum;
    private System.Windows.Forms.TextBox textMinimum;
    private System.Windows.Forms.CheckBox checkAutoScale;
    private System.Windows.Forms.CheckBox checkLimitedPoints;
    private System.Windows.Forms.TextBox textBoxNbOfpoints;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox checkZk4;
    private Steema.TeeChart.TChart tChart1;
    private Steema.TeeChart.Styles.FastLine fastLine1;
    private Steema.TeeChart.Styles.FastLine fastLine2;
    private Steema.TeeChart.Styles.FastLine fastLine3;
    private Steema.TeeChart.Styles.FastLine fastLine4;
    private Steema.TeeChart.Styles.FastLine fastLine16;
    private Steema.TeeChart.Tools.CursorTool cursorTool1;
    private Steema.TeeChart.Tools.CursorTool cursorTool2;
    private Steema.TeeChart.Tools.CursorTool cursorTool3;
    private Steema.TeeChart.Tools.CursorTool cursorTool4;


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
      this.chartController1 = new Steema.TeeChart.ChartController();
      this.tChart1 = new Steema.TeeChart.TChart();
      this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
      this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
      this.fastLine3 = new Steema.TeeChart.Styles.FastLine();
      this.fastLine4 = new Steema.TeeChart.Styles.FastLine();
      this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
      this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
      this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
      this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
      this.fastLine16 = new Steema.TeeChart.Styles.FastLine();
      this.checkZk3 = new System.Windows.Forms.CheckBox();
      this.checkZk2 = new System.Windows.Forms.CheckBox();
      this.checkZk1 = new System.Windows.Forms.CheckBox();
      this.checkShowCursor = new System.Windows.Forms.CheckBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.textMaximum = new System.Windows.Forms.TextBox();
      this.textMinimum = new System.Windows.Forms.TextBox();
      this.checkAutoScale = new System.Windows.Forms.CheckBox();
      this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
      this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.checkZk4 = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // chartController1
      // 
      this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Normal;
      this.chartController1.Chart = this.tChart1;
      this.chartController1.LabelValues = true;
      this.chartController1.Location = new System.Drawing.Point(0, 0);
      this.chartController1.Name = "chartController1";
      this.chartController1.Size = new System.Drawing.Size(1311, 25);
      this.chartController1.TabIndex = 1;
      this.chartController1.Text = "chartController1";
      // 
      // tChart1
      // 
      this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      // 
      // 
      // 
      this.tChart1.Aspect.View3D = false;
      this.tChart1.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Left.MaximumOffset = 10;
      this.tChart1.Axes.Left.MinimumOffset = 10;
      this.tChart1.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Right.Visible = false;
      this.tChart1.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Axes.Top.Visible = false;
      this.tChart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
      this.tChart1.Footer.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Footer.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Header.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Header.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Legend.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Legend.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
      this.tChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Location = new System.Drawing.Point(146, 28);
      this.tChart1.Name = "tChart1";
      this.tChart1.Panel.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
      // 
      // 
      // 
      this.tChart1.Series.Add(this.fastLine1);
      this.tChart1.Series.Add(this.fastLine2);
      this.tChart1.Series.Add(this.fastLine3);
      this.tChart1.Series.Add(this.fastLine4);
      this.tChart1.Size = new System.Drawing.Size(1165, 580);
      this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.TabIndex = 54;
      this.tChart1.Tools.Add(this.cursorTool1);
      this.tChart1.Tools.Add(this.cursorTool2);
      this.tChart1.Tools.Add(this.cursorTool3);
      this.tChart1.Tools.Add(this.cursorTool4);
      this.tChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.Gray;
      this.tChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.White;
      this.tChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.Gray;
      // 
      // fastLine1
      // 
      this.fastLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
      this.fastLine1.ColorEach = false;
      this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
      this.fastLine1.LinePen.Width = 2;
      this.fastLine1.Title = "Delta Zk OCXO";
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
      this.fastLine2.Title = "Delta Zk C-Field";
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
      this.fastLine3.Title = "Delta Zk RF Power";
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
      this.fastLine4.Title = "Delta Zk LS";
      this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
      this.fastLine4.XValues.DataMember = "X";
      this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
      this.fastLine4.YValues.DataMember = "Y";
      // 
      // cursorTool1
      // 
      this.cursorTool1.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.XY;
      this.cursorTool1.Series = this.fastLine1;
      this.cursorTool1.Snap = true;
      this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.All;
      this.cursorTool1.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
      // 
      // cursorTool2
      // 
      this.cursorTool2.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.XY;
      this.cursorTool2.Series = this.fastLine2;
      this.cursorTool2.Snap = true;
      this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.All;
      this.cursorTool2.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
      // 
      // cursorTool3
      // 
      this.cursorTool3.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.XY;
      this.cursorTool3.Series = this.fastLine3;
      this.cursorTool3.Snap = true;
      this.cursorTool3.SnapStyle = Steema.TeeChart.Tools.SnapStyle.All;
      this.cursorTool3.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
      // 
      // cursorTool4
      // 
      this.cursorTool4.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.XY;
      this.cursorTool4.Series = this.fastLine4;
      this.cursorTool4.Snap = true;
      this.cursorTool4.SnapStyle = Steema.TeeChart.Tools.SnapStyle.All;
      this.cursorTool4.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
      // 
      // fastLine16
      // 
      this.fastLine16.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
      this.fastLine16.ColorEach = false;
      this.fastLine16.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
      this.fastLine16.LinePen.Width = 2;
      this.fastLine16.Title = "Zk16";
      this.fastLine16.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
      this.fastLine16.XValues.DataMember = "X";
      this.fastLine16.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
      this.fastLine16.YValues.DataMember = "Y";
      // 
      // checkZk3
      // 
      this.checkZk3.AutoSize = true;
      this.checkZk3.Checked = true;
      this.checkZk3.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkZk3.Location = new System.Drawing.Point(12, 64);
      this.checkZk3.Name = "checkZk3";
      this.checkZk3.Size = new System.Drawing.Size(117, 17);
      this.checkZk3.TabIndex = 40;
      this.checkZk3.Tag = "2";
      this.checkZk3.Text = "Delta Zk RF Power";
      this.checkZk3.UseVisualStyleBackColor = true;
      this.checkZk3.Click += new System.EventHandler(this.OnZk);
      // 
      // checkZk2
      // 
      this.checkZk2.AutoSize = true;
      this.checkZk2.Checked = true;
      this.checkZk2.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkZk2.Location = new System.Drawing.Point(12, 46);
      this.checkZk2.Name = "checkZk2";
      this.checkZk2.Size = new System.Drawing.Size(102, 17);
      this.checkZk2.TabIndex = 39;
      this.checkZk2.Tag = "1";
      this.checkZk2.Text = "Delta Zk C-Field";
      this.checkZk2.UseVisualStyleBackColor = true;
      this.checkZk2.Click += new System.EventHandler(this.OnZk);
      // 
      // checkZk1
      // 
      this.checkZk1.AutoSize = true;
      this.checkZk1.Checked = true;
      this.checkZk1.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkZk1.Location = new System.Drawing.Point(12, 28);
      this.checkZk1.Name = "checkZk1";
      this.checkZk1.Size = new System.Drawing.Size(100, 17);
      this.checkZk1.TabIndex = 38;
      this.checkZk1.Tag = "0";
      this.checkZk1.Text = "Delta Zk OCXO";
      this.checkZk1.UseVisualStyleBackColor = true;
      this.checkZk1.Click += new System.EventHandler(this.OnZk);
      // 
      // checkShowCursor
      // 
      this.checkShowCursor.AutoSize = true;
      this.checkShowCursor.Location = new System.Drawing.Point(6, 502);
      this.checkShowCursor.Name = "checkShowCursor";
      this.checkShowCursor.Size = new System.Drawing.Size(91, 17);
      this.checkShowCursor.TabIndex = 36;
      this.checkShowCursor.Text = "Show Cursors";
      this.checkShowCursor.UseVisualStyleBackColor = true;
      this.checkShowCursor.Click += new System.EventHandler(this.OnShowCursors);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(3, 431);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(51, 13);
      this.label3.TabIndex = 35;
      this.label3.Text = "Maximum";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(3, 393);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(48, 13);
      this.label2.TabIndex = 34;
      this.label2.Text = "Minimum";
      // 
      // textMaximum
      // 
      this.textMaximum.Location = new System.Drawing.Point(6, 447);
      this.textMaximum.Name = "textMaximum";
      this.textMaximum.Size = new System.Drawing.Size(91, 20);
      this.textMaximum.TabIndex = 33;
      this.textMaximum.Text = "110";
      this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
      // 
      // textMinimum
      // 
      this.textMinimum.Location = new System.Drawing.Point(6, 409);
      this.textMinimum.Name = "textMinimum";
      this.textMinimum.Size = new System.Drawing.Size(90, 20);
      this.textMinimum.TabIndex = 32;
      this.textMinimum.Text = "0";
      this.textMinimum.TextChanged += new System.EventHandler(this.OnChangeMinimum);
      // 
      // checkAutoScale
      // 
      this.checkAutoScale.AutoSize = true;
      this.checkAutoScale.Checked = true;
      this.checkAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkAutoScale.Location = new System.Drawing.Point(7, 372);
      this.checkAutoScale.Name = "checkAutoScale";
      this.checkAutoScale.Size = new System.Drawing.Size(78, 17);
      this.checkAutoScale.TabIndex = 31;
      this.checkAutoScale.Text = "Auto Scale";
      this.checkAutoScale.UseVisualStyleBackColor = true;
      this.checkAutoScale.Click += new System.EventHandler(this.OnClickAutoScale);
      // 
      // checkLimitedPoints
      // 
      this.checkLimitedPoints.AutoSize = true;
      this.checkLimitedPoints.Checked = true;
      this.checkLimitedPoints.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkLimitedPoints.Location = new System.Drawing.Point(6, 529);
      this.checkLimitedPoints.Name = "checkLimitedPoints";
      this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
      this.checkLimitedPoints.TabIndex = 30;
      this.checkLimitedPoints.Text = "Limited Points";
      this.checkLimitedPoints.UseVisualStyleBackColor = true;
      this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
      // 
      // textBoxNbOfpoints
      // 
      this.textBoxNbOfpoints.Location = new System.Drawing.Point(6, 565);
      this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
      this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
      this.textBoxNbOfpoints.TabIndex = 29;
      this.textBoxNbOfpoints.Text = "3600";
      this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 549);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(65, 13);
      this.label1.TabIndex = 28;
      this.label1.Text = "Nb of Points";
      // 
      // checkZk4
      // 
      this.checkZk4.AutoSize = true;
      this.checkZk4.Checked = true;
      this.checkZk4.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkZk4.Location = new System.Drawing.Point(12, 82);
      this.checkZk4.Name = "checkZk4";
      this.checkZk4.Size = new System.Drawing.Size(83, 17);
      this.checkZk4.TabIndex = 41;
      this.checkZk4.Tag = "3";
      this.checkZk4.Text = "Delta Zk LS";
      this.checkZk4.UseVisualStyleBackColor = true;
      this.checkZk4.Click += new System.EventHandler(this.OnZk);
      // 
      // ChartOthers24BitsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1311, 608);
      this.Controls.Add(this.tChart1);
      this.Controls.Add(this.checkZk4);
      this.Controls.Add(this.checkZk3);
      this.Controls.Add(this.checkZk2);
      this.Controls.Add(this.checkZk1);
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
      this.Name = "ChartOthers24BitsForm";
      this.ShowIcon = false;
      this.Text = "Delta Zk";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
      this.Load += new System.EventHandler(this.OnLoad);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

  }
}
