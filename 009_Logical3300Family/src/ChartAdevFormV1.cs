/*
 * Shows a window that plots two ADEV curves, Oven and OCXO, on a TeeChart chart, each with its own
 * snapping cross-hair cursor. The constructor sets up the axes, the header text and the point
 * count, and Load then hooks the cursor events and calls Subscribe, which Closing pairs with
 * Unsubscribe. Checkboxes and text boxes route to helpers inherited from ChartCommon for
 * autoscale, cursor display and point limits. A series and its cursor tool share one index, so
 * each checkbox toggles both through ShowGraph.
 */
#region Using directives

using CYMETRA;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Logical3300Family
{
    #region ChartAdevFormV1

    public partial class ChartAdevFormV1 : ChartCommon
    {
        #region constructor

        /// <summary>
        /// A non-empty elementName is added to the title in brackets: with "Pump", the designer
        /// title "ADEV" becomes "ADEV [Pump]".
        /// </summary>
        public ChartAdevFormV1(Model33xx model, string elementName)
        {
            // Must run first, because everything below uses tChart1, its series and its tools,
            // which it creates.
            InitializeComponent();

            m_Monitorinfo = model.Monitoring.MonitorInfoAdevV2;

            // Uses the series count to index Tools as well, so it relies on one cursor tool per
            // series; the designer adds two of each. Cursors start inactive to match
            // checkShowCursor, which starts unchecked.
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                tChart1.Series[i].ShowInLegend = true;
                tChart1.Tools[i].Active = false;
            }

            if (!string.IsNullOrEmpty(elementName))
                Text += " [" + elementName + "]";

            ChartCommon.ApplySelmevoControlFormat(this);
            this.model = model;
            this.tChart1.Page.AutoScale = true;

            //setup the left
            this.tChart1.Axes.Left.Title.Angle = 90;
            this.tChart1.Axes.Left.Title.Caption = "ADEV";
            this.tChart1.Axes.Left.MaximumRound = true;
            this.tChart1.Axes.Left.MinimumRound = true;
            this.tChart1.Axes.Left.Visible = true;

            //setup the bottom
            this.tChart1.Axes.Bottom.Title.Caption = "Time [s]";
            this.tChart1.Axes.Bottom.Automatic = true;

            ChartName = "ADEV";

            // Three header entries: the chart name first, then two empty slots.
            this.headerText = new string[3];
            this.headerText[0] = "ADEV";
            this.headerText[1] = string.Empty;
            this.headerText[2] = string.Empty;

            // If this text differs from the designer's "3600", assigning it raises TextChanged, so
            // OnChangeNbPoints and setNbPoint run during construction.
            this.textBoxNbOfpoints.Text = NbPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SetChart(this.tChart1);
        }

        #endregion

        #region implementation interface

        /// <summary>
        /// The foreach casts each tool to CursorTool, so every tool on the chart must be one; any
        /// other tool type would throw.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            //set the cursor event
            foreach (CursorTool tool in tChart1.Tools)
            {
                tool.Change += new CursorChangeEventHandler(OnCursorToolChange);
            }

            Subscribe();
        }

        /// <summary>
        /// A cursor move changes the header only while cursors are shown and the X value lies
        /// inside the bottom axis range; exceptions from the update are ignored.
        /// </summary>
        private void OnCursorToolChange(object sender, CursorChangeEventArgs e)
        {
            CursorTool tool = sender as CursorTool;
            if (tool == null)
                return;

            if (!checkShowCursor.Checked)
                return;

            if ((e.XValue < tChart1.Axes.Bottom.Minimum) || (e.XValue > tChart1.Axes.Bottom.Maximum))
                return;

            try
            {
                UpdateChartHeaderTextForCursor(tool);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Undoes the Subscribe made in OnLoad.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            Unsubscribe();
        }


        /// <summary>
        /// Reads both limit boxes so that turning autoscale on or off always passes the current
        /// minimum and maximum.
        /// </summary>
        private void OnClickAutoScale(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            double min;
            double max;
            
            MibConvert.ConvertToDouble(this.textMinimum.Text, out min);
            MibConvert.ConvertToDouble(this.textMaximum.Text, out max);

            SetLeftAutoscale(check.Checked, min, max);
        }

            
        private void OnClickLimitedPoints(object sender, EventArgs e)
        {
            DislpayLimitedPoints(sender);
        }

        /// <summary>
        /// Re-reads both boxes, as OnChangeMaximum does, so editing either one passes a consistent
        /// pair with the current autoscale state.
        /// </summary>
        private void OnChangeMinimum(object sender, EventArgs e)
        {
            double max;
            double min;
            MibConvert.ConvertToDouble(this.textMinimum.Text, out min);
            MibConvert.ConvertToDouble(this.textMaximum.Text, out max);

            SetLeftAutoscale(checkAutoScale.Checked, min, max);
        }

        private void OnChangeMaximum(object sender, EventArgs e)
        {
            double max;
            double min;
            MibConvert.ConvertToDouble(this.textMinimum.Text, out min);
            MibConvert.ConvertToDouble(this.textMaximum.Text, out max);

            SetLeftAutoscale(checkAutoScale.Checked, min, max);
        }

        private void OnShowCursors(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            ShowCursors(check.Checked);
        }

        /// <summary>
        /// Applies the point count on every keystroke, so partial input such as "36" while typing
        /// "3600" is applied as well.
        /// </summary>
        private void OnChangeNbPoints(object sender, EventArgs e)
        {
            int n;
            MibConvert.ConvertToInt(this.textBoxNbOfpoints.Text, out n);
            this.setNbPoint(n);
        }

        #endregion

        #region local implementation

        /// <summary>
        /// The index selects both the series and its cursor tool. A cursor is active only when its
        /// series is shown and Show Cursors is checked: with Oven checked and Show Cursors
        /// unchecked, the curve shows but its cursor stays off.
        /// </summary>
        private void ShowGraph(CheckBox check, int index)
        {
            try
            {
                tChart1.Series[index].Active = check.Checked;
                tChart1.Tools[index].Active = check.Checked && checkShowCursor.Checked;
                UpdateChartHeaderText();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Index 0 is fastLine1 ("ADEV Oven") with cursorTool1.
        /// </summary>
        private void OnAdevOven(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;

            ShowGraph(check, 0);
        }

        /// <summary>
        /// Index 1 is fastLine2 ("ADEV OCXO") with cursorTool2.
        /// </summary>
        private void OnAdevOCXO(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            if (check == null)
                return;
            ShowGraph(check, 1);
        }

    }

    #endregion

    #region partial section

    public partial class ChartAdevFormV1 : ChartCommon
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
            this.chartController1 = new Steema.TeeChart.ChartController();
            this.tChart1 = new Steema.TeeChart.TChart();
            this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine2 = new Steema.TeeChart.Styles.FastLine();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
            this.checkOcxo = new System.Windows.Forms.CheckBox();
            this.checkOven = new System.Windows.Forms.CheckBox();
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
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Normal;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(1309, 25);
            this.chartController1.TabIndex = 1;
            this.chartController1.Text = "chartController1";
            // 
            // tChart1
            // 
            this.tChart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tChart1.Location = new System.Drawing.Point(126, 28);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Size = new System.Drawing.Size(1183, 460);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.tChart1.TabIndex = 41;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool2);
            this.tChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.tChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.tChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.tChart1.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))));
            this.tChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.White;
            this.tChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.Gray;

            // 
            // fastLine1
            // 
            this.fastLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.LinePen.Width = 2;
            this.fastLine1.Title = "ADEV Oven";
            this.fastLine1.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DoNotPaint;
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
            this.fastLine2.Title = "ADEV OCXO";
            this.fastLine2.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.DoNotPaint;
            this.fastLine2.XValues.DataMember = "X";
            this.fastLine2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine2.YValues.DataMember = "Y";
            // 
            // cursorTool1
            // 
            this.cursorTool1.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.YAxis;
            this.cursorTool1.Series = this.fastLine1;
            this.cursorTool1.Snap = true;
            this.cursorTool1.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Fastest;
            this.cursorTool1.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Horizontal | Steema.TeeChart.Tools.CursorToolStyles.Vertical)));
            // 
            // cursorTool2
            // 
            this.cursorTool2.ScopeStyle = Steema.TeeChart.Tools.ScopeCursorStyle.YAxis;
            this.cursorTool2.Series = this.fastLine2;
            this.cursorTool2.Snap = true;
            this.cursorTool2.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Fastest;
            this.cursorTool2.Style = ((Steema.TeeChart.Tools.CursorToolStyles)((Steema.TeeChart.Tools.CursorToolStyles.Horizontal | Steema.TeeChart.Tools.CursorToolStyles.Vertical)));
            // 
            // checkOcxo
            // 
            this.checkOcxo.AutoSize = true;
            this.checkOcxo.Checked = true;
            this.checkOcxo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOcxo.Location = new System.Drawing.Point(12, 65);
            this.checkOcxo.Name = "checkOcxo";
            this.checkOcxo.Size = new System.Drawing.Size(84, 17);
            this.checkOcxo.TabIndex = 39;
            this.checkOcxo.Text = "Adev OCXO";
            this.checkOcxo.UseVisualStyleBackColor = true;
            this.checkOcxo.Click += new System.EventHandler(this.OnAdevOCXO);
            // 
            // checkOven
            // 
            this.checkOven.AutoSize = true;
            this.checkOven.Checked = true;
            this.checkOven.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOven.Location = new System.Drawing.Point(12, 40);
            this.checkOven.Name = "checkOven";
            this.checkOven.Size = new System.Drawing.Size(80, 17);
            this.checkOven.TabIndex = 38;
            this.checkOven.Text = "Adev Oven";
            this.checkOven.UseVisualStyleBackColor = true;
            this.checkOven.Click += new System.EventHandler(this.OnAdevOven);
            // 
            // checkShowCursor
            // 
            this.checkShowCursor.AutoSize = true;
            this.checkShowCursor.Location = new System.Drawing.Point(11, 345);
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
            this.label3.Location = new System.Drawing.Point(8, 267);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Maximum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Minimum";
            // 
            // textMaximum
            // 
            this.textMaximum.Location = new System.Drawing.Point(11, 283);
            this.textMaximum.Name = "textMaximum";
            this.textMaximum.Size = new System.Drawing.Size(91, 20);
            this.textMaximum.TabIndex = 33;
            this.textMaximum.Text = "110";
            this.textMaximum.TextChanged += new System.EventHandler(this.OnChangeMaximum);
            // 
            // textMinimum
            // 
            this.textMinimum.Location = new System.Drawing.Point(11, 245);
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
            this.checkAutoScale.Location = new System.Drawing.Point(12, 208);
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
            this.checkLimitedPoints.Location = new System.Drawing.Point(11, 385);
            this.checkLimitedPoints.Name = "checkLimitedPoints";
            this.checkLimitedPoints.Size = new System.Drawing.Size(91, 17);
            this.checkLimitedPoints.TabIndex = 30;
            this.checkLimitedPoints.Text = "Limited Points";
            this.checkLimitedPoints.UseVisualStyleBackColor = true;
            this.checkLimitedPoints.Click += new System.EventHandler(this.OnClickLimitedPoints);
            // 
            // textBoxNbOfpoints
            // 
            this.textBoxNbOfpoints.Location = new System.Drawing.Point(11, 421);
            this.textBoxNbOfpoints.Name = "textBoxNbOfpoints";
            this.textBoxNbOfpoints.Size = new System.Drawing.Size(64, 20);
            this.textBoxNbOfpoints.TabIndex = 29;
            this.textBoxNbOfpoints.Text = "3600";
            this.textBoxNbOfpoints.TextChanged += new System.EventHandler(this.OnChangeNbPoints);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 405);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Nb of Points";
            // 
            // ChartAdevFormV1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1309, 488);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.checkOcxo);
            this.Controls.Add(this.checkOven);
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
            this.Name = "ChartAdevFormV1";
            this.ShowIcon = false;
            this.Text = "ADEV";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private ChartController chartController1;
        private CheckBox checkOcxo;
        private CheckBox checkOven;
        private CheckBox checkShowCursor;
        private Label label3;
        private Label label2;
        private TextBox textMaximum;
        private TextBox textMinimum;
        private CheckBox checkAutoScale;
        private CheckBox checkLimitedPoints;
        private TextBox textBoxNbOfpoints;
        private Label label1;

        /// <summary>
        /// The order of Series.Add and Tools.Add in InitializeComponent sets the indexes that
        /// ShowGraph and the constructor loop rely on.
        /// </summary>
        private TChart tChart1;
        private FastLine fastLine1;
        private FastLine fastLine2;
        private CursorTool cursorTool1;
        private CursorTool cursorTool2;
    }

    #endregion
}
