using System;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace Logical3230BFamily
{
    public partial class ChartPSUStatusForm : CYMETRA.AdvForm
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private ChartController chartController1;
        private CheckBox checkFreeze;
        private CheckBox checkShowCursor;
        private Label label3;
        private Label label2;
        private TextBox textMaximum;
        private TextBox textMinimum;
        private CheckBox checkAutoScale;
        private CheckBox checkLimitedPoints;
        private TextBox textBoxNbOfpoints;
        private Label label1;
        private TChart tChart1;
        private FastLine fastLine1;
        private CursorTool cursorTool1;
        private Button buttonInfo;
        private FastLine fastLine2;
        private CursorTool cursorTool2;
        private CheckBox checkAdevCField;
        private CheckBox checkAdevVOcxo;

        protected override void Dispose( bool disposing)
        {
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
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
            this.buttonInfo = new System.Windows.Forms.Button();
            this.checkAdevCField = new System.Windows.Forms.CheckBox();
            this.checkAdevVOcxo = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Auto;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(784, 25);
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
            this.tChart1.Legend.LegendStyle = Steema.TeeChart.LegendStyles.LastValues;
            this.tChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Location = new System.Drawing.Point(112, 30);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(156, 186, 206);
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Size = new System.Drawing.Size(660, 460);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.TabIndex = 41;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool2);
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
            this.fastLine1.Title = "PSU Status";
            this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine1.XValues.DataMember = "X";
            this.fastLine1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine1.YValues.DataMember = "Y";
            // 
            // fastLine2
            // 
            this.fastLine2.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.fastLine2.ColorEach = false;
            this.fastLine2.LinePen.Color = System.Drawing.Color.FromArgb(255, 0, 0);
            this.fastLine2.LinePen.Width = 2;
            this.fastLine2.Title = "PSU Enable";
            this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // cursorTool1
            // 
            this.cursorTool1.Series = this.fastLine1;
            this.cursorTool1.Snap = true;
            this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool2
            // 
            this.cursorTool2.Series = this.fastLine2;
            this.cursorTool2.Snap = true;
            this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // checkFreeze
            // 
            this.checkFreeze.AutoSize = true;
            this.checkFreeze.Location = new System.Drawing.Point(11, 287);
            this.checkFreeze.Name = "checkFreeze";
            this.checkFreeze.Size = new System.Drawing.Size(58, 17);
            this.checkFreeze.TabIndex = 37;
            this.checkFreeze.Text = "Freeze";
            this.checkFreeze.UseVisualStyleBackColor = true;
            this.checkFreeze.Click += new System.EventHandler(this.OnFreeze);
            // 
            // checkShowCursor
            // 
            this.checkShowCursor.AutoSize = true;
            this.checkShowCursor.Location = new System.Drawing.Point(11, 310);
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
            this.label3.Location = new System.Drawing.Point(8, 232);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Maximum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Minimum";
            // 
            // textMaximum
            // 
            this.textMaximum.Location = new System.Drawing.Point(11, 248);
            this.textMaximum.Name = "textMaximum";
            this.textMaximum.Size = new System.Drawing.Size(91, 20);
            this.textMaximum.TabIndex = 33;
            this.textMaximum.Text = "110";
            this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
            // 
            // textMinimum
            // 
            this.textMinimum.Location = new System.Drawing.Point(11, 210);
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
            this.checkAutoScale.Location = new System.Drawing.Point(12, 173);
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
            this.checkLimitedPoints.Location = new System.Drawing.Point(11, 350);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
            this.checkLimitedPoints.TabIndex = 30;
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // textBoxNbOfpoints
            // 
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(11, 386);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
            this.textBoxNbOfpoints.TabIndex = 29;
            this.textBoxNbOfpoints.Text = "3600";
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 370);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Nb of Points";
            // 
            // buttonInfo
            // 
            this.buttonInfo.Location = new System.Drawing.Point(11, 30);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(75, 23);
            this.buttonInfo.TabIndex = 42;
            this.buttonInfo.Text = "Info";
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new System.EventHandler(this.OnOpenInfo);
            // 
            // checkAdevCField
            // 
            this.checkAdevCField.AutoSize = true;
            this.checkAdevCField.Checked = true;
            this.checkAdevCField.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAdevCField.Location = new System.Drawing.Point(11, 82);
            this.checkAdevCField.Name = "checkAdevCField";
            this.checkAdevCField.Size = new System.Drawing.Size(59, 17);
            this.checkAdevCField.TabIndex = 44;
            this.checkAdevCField.Text = "Enable";
            this.checkAdevCField.UseVisualStyleBackColor = true;
            this.checkAdevCField.Click += new System.EventHandler(this.OnPSUEnable);
            // 
            // checkAdevVOcxo
            // 
            this.checkAdevVOcxo.AutoSize = true;
            this.checkAdevVOcxo.Checked = true;
            this.checkAdevVOcxo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAdevVOcxo.Location = new System.Drawing.Point(11, 59);
            this.checkAdevVOcxo.Name = "checkAdevVOcxo";
            this.checkAdevVOcxo.Size = new System.Drawing.Size(56, 17);
            this.checkAdevVOcxo.TabIndex = 43;
            this.checkAdevVOcxo.Text = "Status";
            this.checkAdevVOcxo.UseVisualStyleBackColor = true;
            this.checkAdevVOcxo.Click += new System.EventHandler(this.OnPSUStatus);
            // 
            // ChartPSUStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 502);
            this.Controls.Add(this.checkAdevCField);
            this.Controls.Add(this.checkAdevVOcxo);
            this.Controls.Add(this.buttonInfo);
            this.Controls.Add(this.tChart1);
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
            this.Name = "ChartPSUStatusForm";
            this.Text = "PSU Status";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
