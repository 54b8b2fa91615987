namespace CYMETRA
{
	partial class GPSDetails
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.tabControl = new CYMETRA.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelUnitRealTau = new System.Windows.Forms.Label();
            this.labelUnitTau = new System.Windows.Forms.Label();
            this.labelUnitPPSUserOffset = new System.Windows.Forms.Label();
            this.labelUnitPPSCorrection = new System.Windows.Forms.Label();
            this.labelUnitPPSCableDelay = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUTCOffsetMin = new System.Windows.Forms.NumericUpDown();
            this.numericUTCOffsetHr = new System.Windows.Forms.NumericUpDown();
            this.radioUTCNegative = new System.Windows.Forms.RadioButton();
            this.radioUTCPositive = new System.Windows.Forms.RadioButton();
            this.ngGroup4 = new CYMETRA.NGGroup();
            this.buttonForceFreeRun = new System.Windows.Forms.Button();
            this.labelOperatingMode = new System.Windows.Forms.Label();
            this.labelPPSCorrection = new System.Windows.Forms.Label();
            this.textPPSCorrection = new System.Windows.Forms.TextBox();
            this.labelPPSUserOffset = new System.Windows.Forms.Label();
            this.labelPPSCableDelay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textPPSUserOffset = new System.Windows.Forms.TextBox();
            this.textPPSCableDelay = new System.Windows.Forms.TextBox();
            this.textRealTau = new System.Windows.Forms.TextBox();
            this.textTau = new System.Windows.Forms.TextBox();
            this.ngGroup3 = new CYMETRA.NGGroup();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelAltitude = new System.Windows.Forms.Label();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.labelNumberOfTraSat = new System.Windows.Forms.Label();
            this.labelNumberOfVisSat = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ngGroup5 = new CYMETRA.NGGroup();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label90Elevation = new System.Windows.Forms.Label();
            this.label70Elevation = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label50Elevation = new System.Windows.Forms.Label();
            this.label30Elevation = new System.Windows.Forms.Label();
            this.label10Elevation = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonSatDetals = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.timerSatellites = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glonassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sBASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUTCOffsetMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUTCOffsetHr)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(15, 406);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(116, 406);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(218, 406);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(319, 406);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.ItemSize = new System.Drawing.Size(0, 15);
            this.tabControl.Location = new System.Drawing.Point(12, 36);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(385, 364);
            this.tabControl.TabIndex = 5;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tabPage1.Controls.Add(this.labelUnitRealTau);
            this.tabPage1.Controls.Add(this.labelUnitTau);
            this.tabPage1.Controls.Add(this.labelUnitPPSUserOffset);
            this.tabPage1.Controls.Add(this.labelUnitPPSCorrection);
            this.tabPage1.Controls.Add(this.labelUnitPPSCableDelay);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.numericUTCOffsetMin);
            this.tabPage1.Controls.Add(this.numericUTCOffsetHr);
            this.tabPage1.Controls.Add(this.radioUTCNegative);
            this.tabPage1.Controls.Add(this.radioUTCPositive);
            this.tabPage1.Controls.Add(this.ngGroup4);
            this.tabPage1.Controls.Add(this.buttonForceFreeRun);
            this.tabPage1.Controls.Add(this.labelOperatingMode);
            this.tabPage1.Controls.Add(this.labelPPSCorrection);
            this.tabPage1.Controls.Add(this.textPPSCorrection);
            this.tabPage1.Controls.Add(this.labelPPSUserOffset);
            this.tabPage1.Controls.Add(this.labelPPSCableDelay);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.textPPSUserOffset);
            this.tabPage1.Controls.Add(this.textPPSCableDelay);
            this.tabPage1.Controls.Add(this.textRealTau);
            this.tabPage1.Controls.Add(this.textTau);
            this.tabPage1.Controls.Add(this.ngGroup3);
            this.tabPage1.Controls.Add(this.ngGroup1);
            this.tabPage1.Controls.Add(this.ngGroup2);
            this.tabPage1.Location = new System.Drawing.Point(4, 19);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(377, 341);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            // 
            // labelUnitRealTau
            // 
            this.labelUnitRealTau.AutoSize = true;
            this.labelUnitRealTau.Location = new System.Drawing.Point(192, 66);
            this.labelUnitRealTau.Name = "labelUnitRealTau";
            this.labelUnitRealTau.Size = new System.Drawing.Size(18, 13);
            this.labelUnitRealTau.TabIndex = 62;
            this.labelUnitRealTau.Text = "[s]";
            // 
            // labelUnitTau
            // 
            this.labelUnitTau.AutoSize = true;
            this.labelUnitTau.Location = new System.Drawing.Point(192, 39);
            this.labelUnitTau.Name = "labelUnitTau";
            this.labelUnitTau.Size = new System.Drawing.Size(18, 13);
            this.labelUnitTau.TabIndex = 61;
            this.labelUnitTau.Text = "[s]";
            // 
            // labelUnitPPSUserOffset
            // 
            this.labelUnitPPSUserOffset.AutoSize = true;
            this.labelUnitPPSUserOffset.Location = new System.Drawing.Point(192, 155);
            this.labelUnitPPSUserOffset.Name = "labelUnitPPSUserOffset";
            this.labelUnitPPSUserOffset.Size = new System.Drawing.Size(24, 13);
            this.labelUnitPPSUserOffset.TabIndex = 60;
            this.labelUnitPPSUserOffset.Text = "[ns]";
            // 
            // labelUnitPPSCorrection
            // 
            this.labelUnitPPSCorrection.AutoSize = true;
            this.labelUnitPPSCorrection.Location = new System.Drawing.Point(192, 135);
            this.labelUnitPPSCorrection.Name = "labelUnitPPSCorrection";
            this.labelUnitPPSCorrection.Size = new System.Drawing.Size(24, 13);
            this.labelUnitPPSCorrection.TabIndex = 59;
            this.labelUnitPPSCorrection.Text = "[ns]";
            // 
            // labelUnitPPSCableDelay
            // 
            this.labelUnitPPSCableDelay.AutoSize = true;
            this.labelUnitPPSCableDelay.Location = new System.Drawing.Point(192, 115);
            this.labelUnitPPSCableDelay.Name = "labelUnitPPSCableDelay";
            this.labelUnitPPSCableDelay.Size = new System.Drawing.Size(27, 13);
            this.labelUnitPPSCableDelay.TabIndex = 58;
            this.labelUnitPPSCableDelay.Text = "[ns] ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(317, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "Min";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(267, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 56;
            this.label5.Text = "Hr";
            // 
            // numericUTCOffsetMin
            // 
            this.numericUTCOffsetMin.Location = new System.Drawing.Point(320, 69);
            this.numericUTCOffsetMin.Name = "numericUTCOffsetMin";
            this.numericUTCOffsetMin.Size = new System.Drawing.Size(42, 20);
            this.numericUTCOffsetMin.TabIndex = 55;
            this.numericUTCOffsetMin.Click += new System.EventHandler(this.OnChangeOffset);
            this.numericUTCOffsetMin.Enter += new System.EventHandler(this.OnChangeOffset);
            // 
            // numericUTCOffsetHr
            // 
            this.numericUTCOffsetHr.Location = new System.Drawing.Point(270, 69);
            this.numericUTCOffsetHr.Name = "numericUTCOffsetHr";
            this.numericUTCOffsetHr.Size = new System.Drawing.Size(42, 20);
            this.numericUTCOffsetHr.TabIndex = 54;
            this.numericUTCOffsetHr.Click += new System.EventHandler(this.OnChangeOffset);
            this.numericUTCOffsetHr.Enter += new System.EventHandler(this.OnChangeOffset);
            // 
            // radioUTCNegative
            // 
            this.radioUTCNegative.AutoSize = true;
            this.radioUTCNegative.Location = new System.Drawing.Point(288, 135);
            this.radioUTCNegative.Name = "radioUTCNegative";
            this.radioUTCNegative.Size = new System.Drawing.Size(68, 17);
            this.radioUTCNegative.TabIndex = 53;
            this.radioUTCNegative.TabStop = true;
            this.radioUTCNegative.Text = "Negative";
            this.radioUTCNegative.UseVisualStyleBackColor = true;
            this.radioUTCNegative.Click += new System.EventHandler(this.OnChangeOffset);
            // 
            // radioUTCPositive
            // 
            this.radioUTCPositive.AutoSize = true;
            this.radioUTCPositive.Location = new System.Drawing.Point(288, 112);
            this.radioUTCPositive.Name = "radioUTCPositive";
            this.radioUTCPositive.Size = new System.Drawing.Size(62, 17);
            this.radioUTCPositive.TabIndex = 52;
            this.radioUTCPositive.TabStop = true;
            this.radioUTCPositive.Text = "Positive";
            this.radioUTCPositive.UseVisualStyleBackColor = true;
            this.radioUTCPositive.Click += new System.EventHandler(this.OnChangeOffset);
            // 
            // ngGroup4
            // 
            this.ngGroup4.Highlight = false;
            this.ngGroup4.Location = new System.Drawing.Point(256, 3);
            this.ngGroup4.Name = "ngGroup4";
            this.ngGroup4.Size = new System.Drawing.Size(116, 181);
            this.ngGroup4.Small = false;
            this.ngGroup4.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup4.TabIndex = 51;
            this.ngGroup4.Text = "UTC Offset";
            // 
            // buttonForceFreeRun
            // 
            this.buttonForceFreeRun.Location = new System.Drawing.Point(103, 289);
            this.buttonForceFreeRun.Name = "buttonForceFreeRun";
            this.buttonForceFreeRun.Size = new System.Drawing.Size(165, 23);
            this.buttonForceFreeRun.TabIndex = 50;
            this.buttonForceFreeRun.Text = "Enable Force Holdover";
            this.buttonForceFreeRun.UseVisualStyleBackColor = true;
            this.buttonForceFreeRun.Click += new System.EventHandler(this.OnForceFreeRun);
            // 
            // labelOperatingMode
            // 
            this.labelOperatingMode.AutoSize = true;
            this.labelOperatingMode.Location = new System.Drawing.Point(156, 223);
            this.labelOperatingMode.Name = "labelOperatingMode";
            this.labelOperatingMode.Size = new System.Drawing.Size(58, 13);
            this.labelOperatingMode.TabIndex = 49;
            this.labelOperatingMode.Text = "TRACKED";
            // 
            // labelPPSCorrection
            // 
            this.labelPPSCorrection.AutoSize = true;
            this.labelPPSCorrection.Location = new System.Drawing.Point(27, 135);
            this.labelPPSCorrection.Name = "labelPPSCorrection";
            this.labelPPSCorrection.Size = new System.Drawing.Size(79, 13);
            this.labelPPSCorrection.TabIndex = 48;
            this.labelPPSCorrection.Text = "PPS Correction";
            // 
            // textPPSCorrection
            // 
            this.textPPSCorrection.Location = new System.Drawing.Point(121, 132);
            this.textPPSCorrection.Name = "textPPSCorrection";
            this.textPPSCorrection.Size = new System.Drawing.Size(65, 20);
            this.textPPSCorrection.TabIndex = 47;
            this.textPPSCorrection.TextChanged += new System.EventHandler(this.OnChangePPSCorrection);
            this.textPPSCorrection.Click += new System.EventHandler(this.OnChangePPSCorrection);
            this.textPPSCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.textPPSCorrection.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.textPPSCorrection.Enter += new System.EventHandler(this.OnChangePPSCorrection);
            // 
            // labelPPSUserOffset
            // 
            this.labelPPSUserOffset.AutoSize = true;
            this.labelPPSUserOffset.Location = new System.Drawing.Point(27, 155);
            this.labelPPSUserOffset.Name = "labelPPSUserOffset";
            this.labelPPSUserOffset.Size = new System.Drawing.Size(84, 13);
            this.labelPPSUserOffset.TabIndex = 46;
            this.labelPPSUserOffset.Text = "PPS User Offset";
            // 
            // labelPPSCableDelay
            // 
            this.labelPPSCableDelay.AutoSize = true;
            this.labelPPSCableDelay.Location = new System.Drawing.Point(27, 115);
            this.labelPPSCableDelay.Name = "labelPPSCableDelay";
            this.labelPPSCableDelay.Size = new System.Drawing.Size(88, 13);
            this.labelPPSCableDelay.TabIndex = 45;
            this.labelPPSCableDelay.Text = "PPS Cable Delay";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Real Tau";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Tau";
            // 
            // textPPSUserOffset
            // 
            this.textPPSUserOffset.Location = new System.Drawing.Point(121, 152);
            this.textPPSUserOffset.Name = "textPPSUserOffset";
            this.textPPSUserOffset.Size = new System.Drawing.Size(65, 20);
            this.textPPSUserOffset.TabIndex = 42;
            this.textPPSUserOffset.TextChanged += new System.EventHandler(this.OnChangePPSUserOffset);
            this.textPPSUserOffset.Click += new System.EventHandler(this.OnChangePPSUserOffset);
            this.textPPSUserOffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.textPPSUserOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.textPPSUserOffset.Enter += new System.EventHandler(this.OnChangePPSUserOffset);
            // 
            // textPPSCableDelay
            // 
            this.textPPSCableDelay.Location = new System.Drawing.Point(121, 112);
            this.textPPSCableDelay.Name = "textPPSCableDelay";
            this.textPPSCableDelay.Size = new System.Drawing.Size(65, 20);
            this.textPPSCableDelay.TabIndex = 41;
            this.textPPSCableDelay.TextChanged += new System.EventHandler(this.OnChangePPSCableDelay);
            this.textPPSCableDelay.Click += new System.EventHandler(this.OnChangePPSCableDelay);
            this.textPPSCableDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.textPPSCableDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.textPPSCableDelay.Enter += new System.EventHandler(this.OnChangePPSCableDelay);
            // 
            // textRealTau
            // 
            this.textRealTau.Location = new System.Drawing.Point(121, 63);
            this.textRealTau.Name = "textRealTau";
            this.textRealTau.ReadOnly = true;
            this.textRealTau.Size = new System.Drawing.Size(65, 20);
            this.textRealTau.TabIndex = 40;
            // 
            // textTau
            // 
            this.textTau.Location = new System.Drawing.Point(121, 36);
            this.textTau.Name = "textTau";
            this.textTau.Size = new System.Drawing.Size(65, 20);
            this.textTau.TabIndex = 39;
            this.textTau.TextChanged += new System.EventHandler(this.OnChangeTau);
            this.textTau.Click += new System.EventHandler(this.OnChangeTau);
            this.textTau.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.textTau.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            this.textTau.Enter += new System.EventHandler(this.OnChangeTau);
            // 
            // ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(3, 258);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(369, 71);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup3.TabIndex = 38;
            this.ngGroup3.Text = "Operating Mode";
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(3, 190);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(369, 62);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup1.TabIndex = 37;
            this.ngGroup1.Text = "Operating Mode";
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(3, 3);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(247, 181);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup2.TabIndex = 36;
            this.ngGroup2.Text = "Configured Values";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tabPage2.Controls.Add(this.labelAltitude);
            this.tabPage2.Controls.Add(this.labelLongitude);
            this.tabPage2.Controls.Add(this.labelLatitude);
            this.tabPage2.Controls.Add(this.labelNumberOfTraSat);
            this.tabPage2.Controls.Add(this.labelNumberOfVisSat);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.ngGroup5);
            this.tabPage2.Location = new System.Drawing.Point(4, 19);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(377, 341);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Position";
            // 
            // labelAltitude
            // 
            this.labelAltitude.AutoSize = true;
            this.labelAltitude.Location = new System.Drawing.Point(157, 198);
            this.labelAltitude.Name = "labelAltitude";
            this.labelAltitude.Size = new System.Drawing.Size(10, 13);
            this.labelAltitude.TabIndex = 32;
            this.labelAltitude.Text = "-";
            // 
            // labelLongitude
            // 
            this.labelLongitude.AutoSize = true;
            this.labelLongitude.Location = new System.Drawing.Point(157, 162);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Size = new System.Drawing.Size(10, 13);
            this.labelLongitude.TabIndex = 31;
            this.labelLongitude.Text = "-";
            // 
            // labelLatitude
            // 
            this.labelLatitude.AutoSize = true;
            this.labelLatitude.Location = new System.Drawing.Point(157, 126);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Size = new System.Drawing.Size(10, 13);
            this.labelLatitude.TabIndex = 30;
            this.labelLatitude.Text = "-";
            // 
            // labelNumberOfTraSat
            // 
            this.labelNumberOfTraSat.AutoSize = true;
            this.labelNumberOfTraSat.Location = new System.Drawing.Point(157, 90);
            this.labelNumberOfTraSat.Name = "labelNumberOfTraSat";
            this.labelNumberOfTraSat.Size = new System.Drawing.Size(10, 13);
            this.labelNumberOfTraSat.TabIndex = 29;
            this.labelNumberOfTraSat.Text = "-";
            // 
            // labelNumberOfVisSat
            // 
            this.labelNumberOfVisSat.AutoSize = true;
            this.labelNumberOfVisSat.Location = new System.Drawing.Point(157, 54);
            this.labelNumberOfVisSat.Name = "labelNumberOfVisSat";
            this.labelNumberOfVisSat.Size = new System.Drawing.Size(10, 13);
            this.labelNumberOfVisSat.TabIndex = 28;
            this.labelNumberOfVisSat.Text = "-";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 198);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Altitude";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Longitude";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 126);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "Latitude";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(21, 90);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 36);
            this.label9.TabIndex = 24;
            this.label9.Text = "Number of Tracked Satellites";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Number of Satellites";
            // 
            // ngGroup5
            // 
            this.ngGroup5.Highlight = false;
            this.ngGroup5.Location = new System.Drawing.Point(6, 3);
            this.ngGroup5.Name = "ngGroup5";
            this.ngGroup5.Size = new System.Drawing.Size(366, 326);
            this.ngGroup5.Small = false;
            this.ngGroup5.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup5.TabIndex = 22;
            this.ngGroup5.Text = "Satellites";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(186)))), ((int)(((byte)(206)))));
            this.tabPage3.Controls.Add(this.label90Elevation);
            this.tabPage3.Controls.Add(this.label70Elevation);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label50Elevation);
            this.tabPage3.Controls.Add(this.label30Elevation);
            this.tabPage3.Controls.Add(this.label10Elevation);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.buttonSatDetals);
            this.tabPage3.Location = new System.Drawing.Point(4, 19);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(377, 341);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Satellites";
            this.tabPage3.Paint += new System.Windows.Forms.PaintEventHandler(this.OnSatellitesPaint);
            // 
            // label90Elevation
            // 
            this.label90Elevation.AutoSize = true;
            this.label90Elevation.Location = new System.Drawing.Point(17, 65);
            this.label90Elevation.Name = "label90Elevation";
            this.label90Elevation.Size = new System.Drawing.Size(70, 13);
            this.label90Elevation.TabIndex = 21;
            this.label90Elevation.Text = "90° Elevation";
            // 
            // label70Elevation
            // 
            this.label70Elevation.AutoSize = true;
            this.label70Elevation.Location = new System.Drawing.Point(32, 39);
            this.label70Elevation.Name = "label70Elevation";
            this.label70Elevation.Size = new System.Drawing.Size(70, 13);
            this.label70Elevation.TabIndex = 20;
            this.label70Elevation.Text = "70° Elevation";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(155, 304);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 13);
            this.label18.TabIndex = 19;
            this.label18.Text = "180° Azimuth";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 157);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "270°";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(346, 157);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "90°";
            // 
            // label50Elevation
            // 
            this.label50Elevation.AutoSize = true;
            this.label50Elevation.Location = new System.Drawing.Point(297, 65);
            this.label50Elevation.Name = "label50Elevation";
            this.label50Elevation.Size = new System.Drawing.Size(70, 13);
            this.label50Elevation.TabIndex = 16;
            this.label50Elevation.Text = "50° Elevation";
            // 
            // label30Elevation
            // 
            this.label30Elevation.AutoSize = true;
            this.label30Elevation.Location = new System.Drawing.Point(270, 44);
            this.label30Elevation.Name = "label30Elevation";
            this.label30Elevation.Size = new System.Drawing.Size(70, 13);
            this.label30Elevation.TabIndex = 15;
            this.label30Elevation.Text = "30° Elevation";
            // 
            // label10Elevation
            // 
            this.label10Elevation.AutoSize = true;
            this.label10Elevation.Location = new System.Drawing.Point(242, 23);
            this.label10Elevation.Name = "label10Elevation";
            this.label10Elevation.Size = new System.Drawing.Size(70, 13);
            this.label10Elevation.TabIndex = 14;
            this.label10Elevation.Text = "10° Elevation";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(161, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "0° Azimuth";
            // 
            // buttonSatDetals
            // 
            this.buttonSatDetals.Location = new System.Drawing.Point(299, 304);
            this.buttonSatDetals.Name = "buttonSatDetals";
            this.buttonSatDetals.Size = new System.Drawing.Size(75, 23);
            this.buttonSatDetals.TabIndex = 11;
            this.buttonSatDetals.Text = "Details";
            this.buttonSatDetals.UseVisualStyleBackColor = true;
            this.buttonSatDetals.Click += new System.EventHandler(this.OnSatDetails);
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 440);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(409, 22);
            this.statusBar.TabIndex = 6;
            this.statusBar.Text = "statusStrip1";
            // 
            // timerSatellites
            // 
            this.timerSatellites.Interval = 30000;
            this.timerSatellites.Tick += new System.EventHandler(this.OnTimerRefreshSatellites);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(409, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // displayToolStripMenuItem
            // 
            this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gPSToolStripMenuItem,
            this.glonassToolStripMenuItem,
            this.sBASToolStripMenuItem,
            this.toolStripMenuItem1,
            this.legendToolStripMenuItem});
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            this.displayToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.displayToolStripMenuItem.Text = "Display";
            // 
            // gPSToolStripMenuItem
            // 
            this.gPSToolStripMenuItem.Name = "gPSToolStripMenuItem";
            this.gPSToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.gPSToolStripMenuItem.Text = "GPS";
            this.gPSToolStripMenuItem.Click += new System.EventHandler(this.OnDisplayGPS);
            // 
            // glonassToolStripMenuItem
            // 
            this.glonassToolStripMenuItem.Name = "glonassToolStripMenuItem";
            this.glonassToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.glonassToolStripMenuItem.Text = "Glonass";
            this.glonassToolStripMenuItem.Click += new System.EventHandler(this.OnDisplayGlonass);
            // 
            // sBASToolStripMenuItem
            // 
            this.sBASToolStripMenuItem.Name = "sBASToolStripMenuItem";
            this.sBASToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.sBASToolStripMenuItem.Text = "SBAS";
            this.sBASToolStripMenuItem.Click += new System.EventHandler(this.OnDisplaySBAS);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(119, 6);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.OnDisplayLegend);
            // 
            // GPSDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 462);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "GPSDetails";
            this.Text = "GPS Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUTCOffsetMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUTCOffsetHr)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonRefresh;
        private CustomTabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.Timer timerSatellites;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gPSToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem glonassToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sBASToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
		private System.Windows.Forms.Button buttonForceFreeRun;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private CYMETRA.NGGroup ngGroup5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button buttonSatDetals;
		private System.Windows.Forms.Label label90Elevation;
		private System.Windows.Forms.Label label70Elevation;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label50Elevation;
		private System.Windows.Forms.Label label30Elevation;
		private System.Windows.Forms.Label label10Elevation;
		private System.Windows.Forms.Label labelNumberOfTraSat;
		private System.Windows.Forms.Label labelNumberOfVisSat;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label labelOperatingMode;
		private System.Windows.Forms.Label labelPPSCorrection;
		private System.Windows.Forms.TextBox textPPSCorrection;
		private System.Windows.Forms.Label labelPPSUserOffset;
		private System.Windows.Forms.Label labelPPSCableDelay;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textPPSUserOffset;
		private System.Windows.Forms.TextBox textPPSCableDelay;
		private System.Windows.Forms.TextBox textRealTau;
		private System.Windows.Forms.TextBox textTau;
		private CYMETRA.NGGroup ngGroup3;
		private CYMETRA.NGGroup ngGroup1;
		private CYMETRA.NGGroup ngGroup2;
		private System.Windows.Forms.Label labelAltitude;
		private System.Windows.Forms.Label labelLongitude;
		private System.Windows.Forms.Label labelLatitude;
		private System.Windows.Forms.Label labelUnitRealTau;
		private System.Windows.Forms.Label labelUnitTau;
		private System.Windows.Forms.Label labelUnitPPSUserOffset;
		private System.Windows.Forms.Label labelUnitPPSCorrection;
		private System.Windows.Forms.Label labelUnitPPSCableDelay;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUTCOffsetMin;
		private System.Windows.Forms.NumericUpDown numericUTCOffsetHr;
		private System.Windows.Forms.RadioButton radioUTCNegative;
		private System.Windows.Forms.RadioButton radioUTCPositive;
		private NGGroup ngGroup4;
	}
}
