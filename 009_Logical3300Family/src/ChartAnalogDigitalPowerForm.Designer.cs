namespace Logical3300Family {
    partial class ChartAnalogDigitalPowerForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkShowCursor = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textMaximum = new System.Windows.Forms.TextBox();
            this.textMinimum = new System.Windows.Forms.TextBox();
            this.checkAutoScale = new System.Windows.Forms.CheckBox();
            this.checkLimitedPoints = new System.Windows.Forms.CheckBox();
            this.textBoxNbOfpoints = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.checkDigitalVoltage = new System.Windows.Forms.CheckBox();
            this.checkDigitalCurrent = new System.Windows.Forms.CheckBox();
            this.checkAnalogCurrent = new System.Windows.Forms.CheckBox();
            this.checkAnalogVoltage = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkShowCursor
            // 
            this.checkShowCursor.AutoSize = true;
            this.checkShowCursor.Location = new System.Drawing.Point(11, 330);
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
            this.label3.Location = new System.Drawing.Point(8, 252);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Maximum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Minimum";
            // 
            // textMaximum
            // 
            this.textMaximum.Location = new System.Drawing.Point(11, 268);
            this.textMaximum.Name = "textMaximum";
            this.textMaximum.Size = new System.Drawing.Size(91, 20);
            this.textMaximum.TabIndex = 30;
            this.textMaximum.Text = "110";
            this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
            // 
            // textMinimum
            // 
            this.textMinimum.Location = new System.Drawing.Point(11, 230);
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
            this.checkAutoScale.Location = new System.Drawing.Point(12, 193);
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
            this.checkLimitedPoints.Location = new System.Drawing.Point(11, 370);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
            this.checkLimitedPoints.TabIndex = 27;
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // textBoxNbOfpoints
            // 
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(11, 406);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
            this.textBoxNbOfpoints.TabIndex = 26;
            this.textBoxNbOfpoints.Text = "3600";
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 390);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Nb of Points";
            // 
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Normal;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(1323, 25);
            this.chartController1.TabIndex = 35;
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
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Series.Add(this.fastLine3);
            this.tChart1.Series.Add(this.fastLine4);
            this.tChart1.Size = new System.Drawing.Size(1197, 433);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.tChart1.TabIndex = 36;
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
            // fastLine1
            // 
            this.fastLine1.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.fastLine1.LinePen.Width = 2;
            this.fastLine1.Title = "Digital Voltage";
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
            this.fastLine2.Title = "Digital Current";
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
            this.fastLine3.Title = "Analog Voltage";
            this.fastLine3.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // fastLine4
            // 
            this.fastLine4.Color = System.Drawing.Color.FromArgb(78, 151, 168);
            this.fastLine4.ColorEach = false;
            this.fastLine4.LinePen.Color = System.Drawing.Color.FromArgb(78, 151, 168);
            this.fastLine4.LinePen.Width = 2;
            this.fastLine4.Title = "Analog Current";
            this.fastLine4.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // cursorTool1
            // 
            this.cursorTool1.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Parallel;
            this.cursorTool1.Series = this.fastLine1;
            this.cursorTool1.Snap = true;
            this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Value;
            this.cursorTool1.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
            // 
            // cursorTool2
            // 
            this.cursorTool2.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Parallel;
            this.cursorTool2.Series = this.fastLine2;
            this.cursorTool2.Snap = true;
            this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Value;
            this.cursorTool2.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
            // 
            // cursorTool3
            // 
            this.cursorTool3.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Parallel;
            this.cursorTool3.Series = this.fastLine3;
            this.cursorTool3.Snap = true;
            this.cursorTool3.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Value;
            this.cursorTool3.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
            // 
            // cursorTool4
            // 
            this.cursorTool4.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.Parallel;
            this.cursorTool4.Series = this.fastLine4;
            this.cursorTool4.Snap = true;
            this.cursorTool4.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Value;
            this.cursorTool4.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Vertical | Steema.TeeChart.Tools.CursorToolStyles.Horizontal)));
            // 
            // checkDigitalVoltage
            // 
            this.checkDigitalVoltage.AutoSize = true;
            this.checkDigitalVoltage.Checked = true;
            this.checkDigitalVoltage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDigitalVoltage.Location = new System.Drawing.Point(12, 40);
            this.checkDigitalVoltage.Name = "checkDigitalVoltage";
            this.checkDigitalVoltage.Size = new System.Drawing.Size(94, 17);
            this.checkDigitalVoltage.TabIndex = 37;
            this.checkDigitalVoltage.Text = "Digital Voltage";
            this.checkDigitalVoltage.UseVisualStyleBackColor = true;
            this.checkDigitalVoltage.Click += new System.EventHandler(this.OnDigitalVoltage);
            // 
            // checkDigitalCurrent
            // 
            this.checkDigitalCurrent.AutoSize = true;
            this.checkDigitalCurrent.Checked = true;
            this.checkDigitalCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDigitalCurrent.Location = new System.Drawing.Point(12, 60);
            this.checkDigitalCurrent.Name = "checkDigitalCurrent";
            this.checkDigitalCurrent.Size = new System.Drawing.Size(92, 17);
            this.checkDigitalCurrent.TabIndex = 38;
            this.checkDigitalCurrent.Text = "Digital Current";
            this.checkDigitalCurrent.UseVisualStyleBackColor = true;
            this.checkDigitalCurrent.Click += new System.EventHandler(this.OnDigitalCurrent);
            // 
            // checkAnalogCurrent
            // 
            this.checkAnalogCurrent.AutoSize = true;
            this.checkAnalogCurrent.Checked = true;
            this.checkAnalogCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAnalogCurrent.Location = new System.Drawing.Point(12, 103);
            this.checkAnalogCurrent.Name = "checkAnalogCurrent";
            this.checkAnalogCurrent.Size = new System.Drawing.Size(96, 17);
            this.checkAnalogCurrent.TabIndex = 40;
            this.checkAnalogCurrent.Text = "Analog Current";
            this.checkAnalogCurrent.UseVisualStyleBackColor = true;
            this.checkAnalogCurrent.Click += new System.EventHandler(this.OnAnalogCurrent);
            // 
            // checkAnalogVoltage
            // 
            this.checkAnalogVoltage.AutoSize = true;
            this.checkAnalogVoltage.Checked = true;
            this.checkAnalogVoltage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkAnalogVoltage.Location = new System.Drawing.Point(12, 83);
            this.checkAnalogVoltage.Name = "checkAnalogVoltage";
            this.checkAnalogVoltage.Size = new System.Drawing.Size(98, 17);
            this.checkAnalogVoltage.TabIndex = 39;
            this.checkAnalogVoltage.Text = "Analog Voltage";
            this.checkAnalogVoltage.UseVisualStyleBackColor = true;
            this.checkAnalogVoltage.Click += new System.EventHandler(this.OnAnalogVoltage);
            // 
            // ChartAnalogDigitalPowerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1323, 462);
            this.Controls.Add(this.checkAnalogCurrent);
            this.Controls.Add(this.checkAnalogVoltage);
            this.Controls.Add(this.checkDigitalCurrent);
            this.Controls.Add(this.checkDigitalVoltage);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.chartController1);
            this.Controls.Add(this.checkShowCursor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textMaximum);
            this.Controls.Add(this.textMinimum);
            this.Controls.Add(this.checkAutoScale);
            this.Controls.Add(this.checkLimitedPoints);
            this.Controls.Add(this.textBoxNbOfpoints);
            this.Controls.Add(this.label1);
            this.Name = "ChartAnalogDigitalPowerForm";
            this.ShowIcon = false;
            this.Text = "Analog and Digital Power";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkShowCursor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textMaximum;
        private System.Windows.Forms.TextBox textMinimum;
        private System.Windows.Forms.CheckBox checkAutoScale;
        private System.Windows.Forms.CheckBox checkLimitedPoints;
        private System.Windows.Forms.TextBox textBoxNbOfpoints;
        private System.Windows.Forms.Label label1;
        private Steema.TeeChart.ChartController chartController1;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.FastLine fastLine1;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Styles.FastLine fastLine2;
        private Steema.TeeChart.Tools.CursorTool cursorTool2;
        private System.Windows.Forms.CheckBox checkDigitalVoltage;
        private System.Windows.Forms.CheckBox checkDigitalCurrent;
        private System.Windows.Forms.CheckBox checkAnalogCurrent;
        private System.Windows.Forms.CheckBox checkAnalogVoltage;
        private Steema.TeeChart.Styles.FastLine fastLine3;
        private Steema.TeeChart.Styles.FastLine fastLine4;
        private Steema.TeeChart.Tools.CursorTool cursorTool3;
        private Steema.TeeChart.Tools.CursorTool cursorTool4;
    }
}
