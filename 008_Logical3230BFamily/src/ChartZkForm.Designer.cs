namespace Logical3230BFamily
{
    partial class ChartZkForm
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
            this.fastLine9 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine10 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine11 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine12 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine13 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine14 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine15 = new Steema.TeeChart.Styles.FastLine();
            this.fastLine16 = new Steema.TeeChart.Styles.FastLine();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool3 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool4 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool5 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool6 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool7 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool8 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool9 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool10 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool11 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool12 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool13 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool14 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool15 = new Steema.TeeChart.Tools.CursorTool();
            this.cursorTool16 = new Steema.TeeChart.Tools.CursorTool();
            this.checkZk3 = new System.Windows.Forms.CheckBox();
            this.checkZk2 = new System.Windows.Forms.CheckBox();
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
            this.checkZk4 = new System.Windows.Forms.CheckBox();
            this.checkZk8 = new System.Windows.Forms.CheckBox();
            this.checkZk7 = new System.Windows.Forms.CheckBox();
            this.checkZk6 = new System.Windows.Forms.CheckBox();
            this.checkZk5 = new System.Windows.Forms.CheckBox();
            this.checkZk16 = new System.Windows.Forms.CheckBox();
            this.checkZk15 = new System.Windows.Forms.CheckBox();
            this.checkZk14 = new System.Windows.Forms.CheckBox();
            this.checkZk13 = new System.Windows.Forms.CheckBox();
            this.checkZk12 = new System.Windows.Forms.CheckBox();
            this.checkZk11 = new System.Windows.Forms.CheckBox();
            this.checkZk10 = new System.Windows.Forms.CheckBox();
            this.checkZk9 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chartController1
            // 
            this.chartController1.ButtonSize = Steema.TeeChart.ControllerButtonSize.Small;
            this.chartController1.Chart = this.tChart1;
            this.chartController1.LabelValues = true;
            this.chartController1.Location = new System.Drawing.Point(0, 0);
            this.chartController1.Name = "chartController1";
            this.chartController1.Size = new System.Drawing.Size(824, 25);
            this.chartController1.TabIndex = 1;
            this.chartController1.Text = "chartController1";
            // 
            // tChart1
            // 
            this.tChart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tChart1.Aspect.View3D = false;
            this.tChart1.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Left.MaximumOffset = 10;
            this.tChart1.Axes.Left.MinimumOffset = 10;
            this.tChart1.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Right.Visible = false;
            this.tChart1.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Axes.Top.Visible = false;
            this.tChart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tChart1.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Location = new System.Drawing.Point(152, 30);
            this.tChart1.Name = "tChart1";
            this.tChart1.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tChart1.Series.Add(this.fastLine1);
            this.tChart1.Series.Add(this.fastLine2);
            this.tChart1.Series.Add(this.fastLine3);
            this.tChart1.Series.Add(this.fastLine4);
            this.tChart1.Series.Add(this.fastLine5);
            this.tChart1.Series.Add(this.fastLine6);
            this.tChart1.Series.Add(this.fastLine7);
            this.tChart1.Series.Add(this.fastLine8);
            this.tChart1.Series.Add(this.fastLine9);
            this.tChart1.Series.Add(this.fastLine10);
            this.tChart1.Series.Add(this.fastLine11);
            this.tChart1.Series.Add(this.fastLine12);
            this.tChart1.Series.Add(this.fastLine13);
            this.tChart1.Series.Add(this.fastLine14);
            this.tChart1.Series.Add(this.fastLine15);
            this.tChart1.Series.Add(this.fastLine16);
            this.tChart1.Size = new System.Drawing.Size(660, 560);
            this.tChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.TabIndex = 54;
            this.tChart1.Tools.Add(this.cursorTool1);
            this.tChart1.Tools.Add(this.cursorTool2);
            this.tChart1.Tools.Add(this.cursorTool3);
            this.tChart1.Tools.Add(this.cursorTool4);
            this.tChart1.Tools.Add(this.cursorTool5);
            this.tChart1.Tools.Add(this.cursorTool6);
            this.tChart1.Tools.Add(this.cursorTool7);
            this.tChart1.Tools.Add(this.cursorTool8);
            this.tChart1.Tools.Add(this.cursorTool9);
            this.tChart1.Tools.Add(this.cursorTool10);
            this.tChart1.Tools.Add(this.cursorTool11);
            this.tChart1.Tools.Add(this.cursorTool12);
            this.tChart1.Tools.Add(this.cursorTool13);
            this.tChart1.Tools.Add(this.cursorTool14);
            this.tChart1.Tools.Add(this.cursorTool15);
            this.tChart1.Tools.Add(this.cursorTool16);
            this.tChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            // 
            // fastLine1
            // 
            this.fastLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.ColorEach = false;
            this.fastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine1.LinePen.Width = 2;
            this.fastLine1.Title = "Zk1";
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
            this.fastLine2.Title = "Zk2";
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
            this.fastLine3.Title = "Zk3";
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
            this.fastLine4.Title = "Zk4";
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
            this.fastLine5.Title = "Zk5";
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
            this.fastLine6.Title = "Zk6";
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
            this.fastLine7.Title = "Zk7";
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
            this.fastLine8.Title = "Zk8";
            this.fastLine8.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine8.XValues.DataMember = "X";
            this.fastLine8.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine8.YValues.DataMember = "Y";
            // 
            // fastLine9
            // 
            this.fastLine9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
            this.fastLine9.ColorEach = false;
            this.fastLine9.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
            this.fastLine9.LinePen.Width = 2;
            this.fastLine9.Title = "Zk9";
            this.fastLine9.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine9.XValues.DataMember = "X";
            this.fastLine9.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine9.YValues.DataMember = "Y";
            // 
            // fastLine10
            // 
            this.fastLine10.Color = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.fastLine10.ColorEach = false;
            this.fastLine10.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.fastLine10.LinePen.Width = 2;
            this.fastLine10.Title = "Zk10";
            this.fastLine10.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine10.XValues.DataMember = "X";
            this.fastLine10.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine10.YValues.DataMember = "Y";
            // 
            // fastLine11
            // 
            this.fastLine11.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.fastLine11.ColorEach = false;
            this.fastLine11.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.fastLine11.LinePen.Width = 2;
            this.fastLine11.Title = "Zk11";
            this.fastLine11.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine11.XValues.DataMember = "X";
            this.fastLine11.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine11.YValues.DataMember = "Y";
            // 
            // fastLine12
            // 
            this.fastLine12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fastLine12.ColorEach = false;
            this.fastLine12.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fastLine12.LinePen.Width = 2;
            this.fastLine12.Title = "Zk12";
            this.fastLine12.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine12.XValues.DataMember = "X";
            this.fastLine12.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine12.YValues.DataMember = "Y";
            // 
            // fastLine13
            // 
            this.fastLine13.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine13.ColorEach = false;
            this.fastLine13.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine13.LinePen.Width = 2;
            this.fastLine13.Title = "Zk13";
            this.fastLine13.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine13.XValues.DataMember = "X";
            this.fastLine13.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine13.YValues.DataMember = "Y";
            // 
            // fastLine14
            // 
            this.fastLine14.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine14.ColorEach = false;
            this.fastLine14.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine14.LinePen.Width = 2;
            this.fastLine14.Title = "Zk14";
            this.fastLine14.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine14.XValues.DataMember = "X";
            this.fastLine14.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine14.YValues.DataMember = "Y";
            // 
            // fastLine15
            // 
            this.fastLine15.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine15.ColorEach = false;
            this.fastLine15.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.fastLine15.LinePen.Width = 2;
            this.fastLine15.Title = "Zk15";
            this.fastLine15.TreatNulls = Steema.TeeChart.Styles.TreatNullsStyle.Ignore;
            this.fastLine15.XValues.DataMember = "X";
            this.fastLine15.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.fastLine15.YValues.DataMember = "Y";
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
            // cursorTool3
            // 
            this.cursorTool3.Series = this.fastLine3;
            this.cursorTool3.Snap = true;
            this.cursorTool3.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool4
            // 
            this.cursorTool4.Series = this.fastLine4;
            this.cursorTool4.Snap = true;
            this.cursorTool4.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool5
            // 
            this.cursorTool5.Series = this.fastLine5;
            this.cursorTool5.Snap = true;
            this.cursorTool5.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool6
            // 
            this.cursorTool6.Series = this.fastLine6;
            this.cursorTool6.Snap = true;
            this.cursorTool6.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool7
            // 
            this.cursorTool7.Series = this.fastLine7;
            this.cursorTool7.Snap = true;
            this.cursorTool7.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool8
            // 
            this.cursorTool8.Series = this.fastLine8;
            this.cursorTool8.Snap = true;
            this.cursorTool8.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool9
            // 
            this.cursorTool9.Series = this.fastLine9;
            this.cursorTool9.Snap = true;
            this.cursorTool9.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool10
            // 
            this.cursorTool10.Series = this.fastLine10;
            this.cursorTool10.Snap = true;
            this.cursorTool10.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool11
            // 
            this.cursorTool11.Series = this.fastLine11;
            this.cursorTool11.Snap = true;
            this.cursorTool11.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool12
            // 
            this.cursorTool12.Series = this.fastLine12;
            this.cursorTool12.Snap = true;
            this.cursorTool12.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool13
            // 
            this.cursorTool13.Series = this.fastLine13;
            this.cursorTool13.Snap = true;
            this.cursorTool13.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool14
            // 
            this.cursorTool14.Series = this.fastLine14;
            this.cursorTool14.Snap = true;
            this.cursorTool14.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool15
            // 
            this.cursorTool15.Series = this.fastLine15;
            this.cursorTool15.Snap = true;
            this.cursorTool15.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // cursorTool16
            // 
            this.cursorTool16.Series = this.fastLine16;
            this.cursorTool16.Snap = true;
            this.cursorTool16.SnapStyle = Steema.TeeChart.Tools.SnapStyle.Points;
            // 
            // checkZk3
            // 
            this.checkZk3.AutoSize = true;
            this.checkZk3.Checked = true;
            this.checkZk3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk3.Location = new System.Drawing.Point(12, 64);
            this.checkZk3.Name = "checkZk3";
            this.checkZk3.Size = new System.Drawing.Size(86, 17);
            this.checkZk3.TabIndex = 40;
            this.checkZk3.Tag = "2";
            this.checkZk3.Text = "mF1 mod left";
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
            this.checkZk2.Size = new System.Drawing.Size(92, 17);
            this.checkZk2.TabIndex = 39;
            this.checkZk2.Tag = "1";
            this.checkZk2.Text = "mF0 mod right";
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
            this.checkZk1.Size = new System.Drawing.Size(86, 17);
            this.checkZk1.TabIndex = 38;
            this.checkZk1.Tag = "0";
            this.checkZk1.Text = "mF0 mod left";
            this.checkZk1.UseVisualStyleBackColor = true;
            this.checkZk1.Click += new System.EventHandler(this.OnZk);
            // 
            // checkFreeze
            // 
            this.checkFreeze.AutoSize = true;
            this.checkFreeze.Location = new System.Drawing.Point(6, 479);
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
            this.checkZk4.Size = new System.Drawing.Size(92, 17);
            this.checkZk4.TabIndex = 41;
            this.checkZk4.Tag = "3";
            this.checkZk4.Text = "mF1 mod right";
            this.checkZk4.UseVisualStyleBackColor = true;
            this.checkZk4.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk8
            // 
            this.checkZk8.AutoSize = true;
            this.checkZk8.Checked = true;
            this.checkZk8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk8.Location = new System.Drawing.Point(12, 154);
            this.checkZk8.Name = "checkZk8";
            this.checkZk8.Size = new System.Drawing.Size(83, 17);
            this.checkZk8.TabIndex = 45;
            this.checkZk8.Tag = "7";
            this.checkZk8.Text = "background";
            this.checkZk8.UseVisualStyleBackColor = true;
            this.checkZk8.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk7
            // 
            this.checkZk7.AutoSize = true;
            this.checkZk7.Checked = true;
            this.checkZk7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk7.Location = new System.Drawing.Point(12, 136);
            this.checkZk7.Name = "checkZk7";
            this.checkZk7.Size = new System.Drawing.Size(50, 17);
            this.checkZk7.TabIndex = 44;
            this.checkZk7.Tag = "6";
            this.checkZk7.Text = "peak";
            this.checkZk7.UseVisualStyleBackColor = true;
            this.checkZk7.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk6
            // 
            this.checkZk6.AutoSize = true;
            this.checkZk6.Checked = true;
            this.checkZk6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk6.Location = new System.Drawing.Point(12, 118);
            this.checkZk6.Name = "checkZk6";
            this.checkZk6.Size = new System.Drawing.Size(143, 17);
            this.checkZk6.TabIndex = 43;
            this.checkZk6.Tag = "5";
            this.checkZk6.Text = "pwr right @ mF0 mod left";
            this.checkZk6.UseVisualStyleBackColor = true;
            this.checkZk6.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk5
            // 
            this.checkZk5.AutoSize = true;
            this.checkZk5.Checked = true;
            this.checkZk5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk5.Location = new System.Drawing.Point(12, 100);
            this.checkZk5.Name = "checkZk5";
            this.checkZk5.Size = new System.Drawing.Size(137, 17);
            this.checkZk5.TabIndex = 42;
            this.checkZk5.Tag = "4";
            this.checkZk5.Text = "pwr left @ mF0 mod left";
            this.checkZk5.UseVisualStyleBackColor = true;
            this.checkZk5.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk16
            // 
            this.checkZk16.AutoSize = true;
            this.checkZk16.Location = new System.Drawing.Point(12, 298);
            this.checkZk16.Name = "checkZk16";
            this.checkZk16.Size = new System.Drawing.Size(54, 17);
            this.checkZk16.TabIndex = 53;
            this.checkZk16.Tag = "15";
            this.checkZk16.Text = "Spare";
            this.checkZk16.UseVisualStyleBackColor = true;
            this.checkZk16.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk15
            // 
            this.checkZk15.AutoSize = true;
            this.checkZk15.Checked = true;
            this.checkZk15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk15.Location = new System.Drawing.Point(12, 280);
            this.checkZk15.Name = "checkZk15";
            this.checkZk15.Size = new System.Drawing.Size(82, 17);
            this.checkZk15.TabIndex = 52;
            this.checkZk15.Tag = "14";
            this.checkZk15.Text = "mF0 dummy";
            this.checkZk15.UseVisualStyleBackColor = true;
            this.checkZk15.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk14
            // 
            this.checkZk14.AutoSize = true;
            this.checkZk14.Location = new System.Drawing.Point(12, 262);
            this.checkZk14.Name = "checkZk14";
            this.checkZk14.Size = new System.Drawing.Size(54, 17);
            this.checkZk14.TabIndex = 51;
            this.checkZk14.Tag = "13";
            this.checkZk14.Text = "Spare";
            this.checkZk14.UseVisualStyleBackColor = true;
            this.checkZk14.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk13
            // 
            this.checkZk13.AutoSize = true;
            this.checkZk13.Location = new System.Drawing.Point(12, 244);
            this.checkZk13.Name = "checkZk13";
            this.checkZk13.Size = new System.Drawing.Size(54, 17);
            this.checkZk13.TabIndex = 50;
            this.checkZk13.Tag = "12";
            this.checkZk13.Text = "Spare";
            this.checkZk13.UseVisualStyleBackColor = true;
            this.checkZk13.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk12
            // 
            this.checkZk12.AutoSize = true;
            this.checkZk12.Checked = true;
            this.checkZk12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk12.Location = new System.Drawing.Point(12, 226);
            this.checkZk12.Name = "checkZk12";
            this.checkZk12.Size = new System.Drawing.Size(86, 17);
            this.checkZk12.TabIndex = 49;
            this.checkZk12.Tag = "11";
            this.checkZk12.Text = "mF1 val right";
            this.checkZk12.UseVisualStyleBackColor = true;
            this.checkZk12.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk11
            // 
            this.checkZk11.AutoSize = true;
            this.checkZk11.Checked = true;
            this.checkZk11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk11.Location = new System.Drawing.Point(12, 208);
            this.checkZk11.Name = "checkZk11";
            this.checkZk11.Size = new System.Drawing.Size(80, 17);
            this.checkZk11.TabIndex = 48;
            this.checkZk11.Tag = "10";
            this.checkZk11.Text = "mF1 val left";
            this.checkZk11.UseVisualStyleBackColor = true;
            this.checkZk11.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk10
            // 
            this.checkZk10.AutoSize = true;
            this.checkZk10.Checked = true;
            this.checkZk10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk10.Location = new System.Drawing.Point(12, 190);
            this.checkZk10.Name = "checkZk10";
            this.checkZk10.Size = new System.Drawing.Size(86, 17);
            this.checkZk10.TabIndex = 47;
            this.checkZk10.Tag = "9";
            this.checkZk10.Text = "mF0 val right";
            this.checkZk10.UseVisualStyleBackColor = true;
            this.checkZk10.Click += new System.EventHandler(this.OnZk);
            // 
            // checkZk9
            // 
            this.checkZk9.AutoSize = true;
            this.checkZk9.Checked = true;
            this.checkZk9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkZk9.Location = new System.Drawing.Point(12, 172);
            this.checkZk9.Name = "checkZk9";
            this.checkZk9.Size = new System.Drawing.Size(80, 17);
            this.checkZk9.TabIndex = 46;
            this.checkZk9.Tag = "8";
            this.checkZk9.Text = "mF0 val left";
            this.checkZk9.UseVisualStyleBackColor = true;
            this.checkZk9.Click += new System.EventHandler(this.OnZk);
            // 
            // ChartZkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 602);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.checkZk16);
            this.Controls.Add(this.checkZk15);
            this.Controls.Add(this.checkZk14);
            this.Controls.Add(this.checkZk13);
            this.Controls.Add(this.checkZk12);
            this.Controls.Add(this.checkZk11);
            this.Controls.Add(this.checkZk10);
            this.Controls.Add(this.checkZk9);
            this.Controls.Add(this.checkZk8);
            this.Controls.Add(this.checkZk7);
            this.Controls.Add(this.checkZk6);
            this.Controls.Add(this.checkZk5);
            this.Controls.Add(this.checkZk4);
            this.Controls.Add(this.checkZk3);
            this.Controls.Add(this.checkZk2);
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
            this.Name = "ChartZkForm";
            this.Text = "Zk";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Steema.TeeChart.ChartController chartController1;
        private System.Windows.Forms.CheckBox checkZk3;
        private System.Windows.Forms.CheckBox checkZk2;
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
        private System.Windows.Forms.CheckBox checkZk4;
        private System.Windows.Forms.CheckBox checkZk8;
        private System.Windows.Forms.CheckBox checkZk7;
        private System.Windows.Forms.CheckBox checkZk6;
        private System.Windows.Forms.CheckBox checkZk5;
        private System.Windows.Forms.CheckBox checkZk16;
        private System.Windows.Forms.CheckBox checkZk15;
        private System.Windows.Forms.CheckBox checkZk14;
        private System.Windows.Forms.CheckBox checkZk13;
        private System.Windows.Forms.CheckBox checkZk12;
        private System.Windows.Forms.CheckBox checkZk11;
        private System.Windows.Forms.CheckBox checkZk10;
        private System.Windows.Forms.CheckBox checkZk9;
        private Steema.TeeChart.TChart tChart1;
        private Steema.TeeChart.Styles.FastLine fastLine1;
        private Steema.TeeChart.Styles.FastLine fastLine2;
        private Steema.TeeChart.Styles.FastLine fastLine3;
        private Steema.TeeChart.Styles.FastLine fastLine4;
        private Steema.TeeChart.Styles.FastLine fastLine5;
        private Steema.TeeChart.Styles.FastLine fastLine6;
        private Steema.TeeChart.Styles.FastLine fastLine7;
        private Steema.TeeChart.Styles.FastLine fastLine8;
        private Steema.TeeChart.Styles.FastLine fastLine9;
        private Steema.TeeChart.Styles.FastLine fastLine10;
        private Steema.TeeChart.Styles.FastLine fastLine11;
        private Steema.TeeChart.Styles.FastLine fastLine12;
        private Steema.TeeChart.Styles.FastLine fastLine13;
        private Steema.TeeChart.Styles.FastLine fastLine14;
        private Steema.TeeChart.Styles.FastLine fastLine15;
        private Steema.TeeChart.Styles.FastLine fastLine16;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Tools.CursorTool cursorTool2;
        private Steema.TeeChart.Tools.CursorTool cursorTool3;
        private Steema.TeeChart.Tools.CursorTool cursorTool4;
        private Steema.TeeChart.Tools.CursorTool cursorTool5;
        private Steema.TeeChart.Tools.CursorTool cursorTool6;
        private Steema.TeeChart.Tools.CursorTool cursorTool7;
        private Steema.TeeChart.Tools.CursorTool cursorTool8;
        private Steema.TeeChart.Tools.CursorTool cursorTool9;
        private Steema.TeeChart.Tools.CursorTool cursorTool10;
        private Steema.TeeChart.Tools.CursorTool cursorTool11;
        private Steema.TeeChart.Tools.CursorTool cursorTool12;
        private Steema.TeeChart.Tools.CursorTool cursorTool13;
        private Steema.TeeChart.Tools.CursorTool cursorTool14;
        private Steema.TeeChart.Tools.CursorTool cursorTool15;
        private Steema.TeeChart.Tools.CursorTool cursorTool16;
    }
}
