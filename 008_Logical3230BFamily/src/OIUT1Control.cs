/*
 * Edits four T1 settings of one output unit: alarms (None, AIS or RAI), framing (D4 or ESF), line
 * code (AMI or B8ZS) and an idle code from 0 to 255. Init supplies the MIB and unit index and must
 * come before RefreshControl and ApplyControl. Edits in the controls only set one dirty flag per
 * setting. ApplyControl sends the flagged settings in the order alarms, frame, code, idle code.
 * RefreshControl reads all four back into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
	public class OIUT1Control : UserControl
	{
		private ICesium5585Mib mib;
		private int output;
		/// <summary>
		/// One dirty flag per setting, set by the control handlers and cleared once that setting is
		/// sent successfully.
		/// </summary>
		private bool isAlarmChanged;
		private bool isFrameChanged;
		private bool isCodeChanged;
		private bool isIdleCodeChanged;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioRAI;
		private System.Windows.Forms.RadioButton radioAIS;
		private System.Windows.Forms.RadioButton radioNone;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton radioESF;
		private System.Windows.Forms.RadioButton radioD4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton radioAMI;
		private System.Windows.Forms.RadioButton radioB8ZS;
		private System.Windows.Forms.NumericUpDown numericIdleCode;
		private NGGroup ngGroup1;
		private NGGroup ngGroup2;
		private NGGroup ngGroup3;
		private NGGroup ngGroup4;
		public OIUT1Control()
		{
			InitializeComponent();
			this.panel1.BackColor = Color.FromArgb(180, 197, 207);
			this.panel2.BackColor = Color.FromArgb(180, 197, 207);
			this.panel3.BackColor = Color.FromArgb(180, 197, 207);

			this.isAlarmChanged = false;
			this.isFrameChanged = false;
			this.isCodeChanged = false;
			this.isIdleCodeChanged = false;
		}

		/// <summary>
		/// Init the widget..must be call once
		/// </summary>
		public void Init(ICesium5585Mib mib, int output)
		{
			// Both values feed every send and retrieve; until this runs, mib is null.
			this.mib = mib;
			this.output = output;
		}

		public Boolean ApplyControl()
		{
			// Nothing is sent unless some setting changed. Otherwise each changed setting is sent,
			// and a failure in one does not stop the rest.
			if (!this.isAlarmChanged && !this.isFrameChanged && !this.isCodeChanged && !this.isIdleCodeChanged)
			{
				return true;
			}
			Boolean hasError = true;
			CmdResult result;
			eOIUT1Alarms alarms;

			// With no alarm button checked, the value falls back to None.
			if (this.radioRAI.Checked)
			{
				alarms = eOIUT1Alarms.Rai;
			}
			else if (this.radioAIS.Checked)
			{
				alarms = eOIUT1Alarms.Ais;
			}
			else
			{
				alarms = eOIUT1Alarms.None;
			}
			if (this.isAlarmChanged)
			{
				result = this.mib.SendOIUT1Alarms(this.output, alarms);
				if (!result.HasError())
				{
					this.isAlarmChanged = false;
				}
				else
				{
					MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					hasError = false;
				}
			}

			eFrame frame;
			// Anything other than D4, including no selection, sends ESF.
			if (this.radioD4.Checked)
			{
				frame = eFrame.Frame_D4;
			}
			else 
			{
				frame = eFrame.Frame_Esf;
			}

			if (this.isFrameChanged)
			{
				result = this.mib.SendOIUT1Frame(output, frame);
				if (!result.HasError())
				{
					this.isFrameChanged = false;
				}
				else
				{
					MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					hasError = false;
				}
			}

			eCode code;
			// Anything other than AMI, including no selection, sends B8ZS.
			if (this.radioAMI.Checked)
			{
				code = eCode.Code_Ami;
			}
			else 
			{
				code = eCode.Code_B8Zs;
			}

			if (this.isCodeChanged)
			{
				result = this.mib.SendOIUCode(output, code);
				if (!result.HasError())
				{
					this.isCodeChanged = false;
				}
				else
				{
					MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					hasError = false;
				}
			}

			// The box allows 0 to 255 with no decimals, so the cast to int keeps the value whole.
			int idle = (int)this.numericIdleCode.Value;
			if (this.isIdleCodeChanged)
			{
				result = this.mib.SendOIUT1IdleCode(output, idle);
				if (!result.HasError())
				{
					this.isIdleCodeChanged = false;
				}
				else
				{
					MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					hasError = false;
				}
			}

			// True only when every send succeeded. A failed setting keeps its flag and is sent
			// again on the next apply.
			return hasError;
		}

		public Boolean RefreshControl()
		{
			Boolean hasError = true;
			CmdResult result;
			// oiu is fetched once, and its fields are read only after the matching retrieve
			// succeeds; a failed retrieve leaves those controls unchanged and the rest still run.
			var oiu = this.mib.GetOIU(this.output);
			result = this.mib.RetrieveOIUT1Alarms(this.output);
			if (!result.HasError())
			{
				// Any value other than Ais or Rai selects None, so one alarm button ends up
				// checked.
				switch (oiu.Alarms)
				{
					case eOIUT1Alarms.Ais: this.radioAIS.Checked = true;
						break;
					case eOIUT1Alarms.Rai: this.radioRAI.Checked = true;
						break;
					case eOIUT1Alarms.None:
					default: this.radioNone.Checked = true;
						break;
				}
				this.isAlarmChanged = false;
			}
			else
			{
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			result = this.mib.RetrieveOIUT1Frame(this.output);
			if (!result.HasError())
			{
				// Any value other than Esf selects D4.
				switch (oiu.Frame)
				{
					case eFrame.Frame_Esf : this.radioESF.Checked = true;
						break;
					case eFrame.Frame_D4 :
					default: this.radioD4.Checked = true;
						break;
				}
				this.isFrameChanged = false;
			}
			else
			{
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			result = this.mib.RetrieveOIUCode(this.output);
			if (!result.HasError())
			{
				// Any value other than B8Zs selects AMI.
				switch (oiu.Code)
				{
					case eCode.Code_B8Zs: this.radioB8ZS.Checked = true;
						break;
					case eCode.Code_Ami:
					default: this.radioAMI.Checked = true;
						break;
				}
			}
			else
			{
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			result = this.mib.RetrieveOIUT1IdleCode(this.output);
			if (!result.HasError())
			{
				// Setting Value can raise ValueChanged, which sets isIdleCodeChanged, so the flag
				// is cleared after the assignment. A value outside 0 to 255 makes the assignment
				// throw.
				this.numericIdleCode.Value = oiu.IdleCode;
				this.isIdleCodeChanged = false;
			}
			else
			{
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// True only when all four retrieves succeeded.
			return hasError;
		}


		/// <summary>
		/// The radio handlers are hooked to Click, so checking a button from RefreshControl does
		/// not mark a setting as changed. The idle-code handler is hooked to ValueChanged.
		/// </summary>
		private void OnChangeAlarms(object sender, EventArgs e)
		{
			this.isAlarmChanged = true;
		}
		private void OnChangeFrame(object sender, EventArgs e)
		{
			this.isFrameChanged = true;
		}
		private void OnChangeCode(object sender, EventArgs e)
		{
			this.isCodeChanged = true;
		}
		private void OnChangeIdleCode(object sender, EventArgs e)
		{
			this.isIdleCodeChanged = true;
		}
		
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioRAI = new System.Windows.Forms.RadioButton();
			this.radioAIS = new System.Windows.Forms.RadioButton();
			this.radioNone = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioESF = new System.Windows.Forms.RadioButton();
			this.radioD4 = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioAMI = new System.Windows.Forms.RadioButton();
			this.radioB8ZS = new System.Windows.Forms.RadioButton();
			this.numericIdleCode = new System.Windows.Forms.NumericUpDown();
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.ngGroup3 = new CYMETRA.NGGroup();
			this.ngGroup4 = new CYMETRA.NGGroup();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioRAI);
			this.panel1.Controls.Add(this.radioAIS);
			this.panel1.Controls.Add(this.radioNone);
			this.panel1.Location = new System.Drawing.Point(9, 29);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(68, 72);
			this.panel1.TabIndex = 0;
			// 
			// radioRAI
			// 
			this.radioRAI.AutoSize = true;
			this.radioRAI.Location = new System.Drawing.Point(6, 46);
			this.radioRAI.Name = "radioRAI";
			this.radioRAI.Size = new System.Drawing.Size(43, 17);
			this.radioRAI.TabIndex = 2;
			this.radioRAI.TabStop = true;
			this.radioRAI.Text = "RAI";
			this.radioRAI.UseVisualStyleBackColor = true;
			this.radioRAI.Click += new System.EventHandler(this.OnChangeAlarms);
			// 
			// radioAIS
			// 
			this.radioAIS.AutoSize = true;
			this.radioAIS.Location = new System.Drawing.Point(6, 26);
			this.radioAIS.Name = "radioAIS";
			this.radioAIS.Size = new System.Drawing.Size(42, 17);
			this.radioAIS.TabIndex = 1;
			this.radioAIS.TabStop = true;
			this.radioAIS.Text = "AIS";
			this.radioAIS.UseVisualStyleBackColor = true;
			this.radioAIS.Click += new System.EventHandler(this.OnChangeAlarms);
			// 
			// radioNone
			// 
			this.radioNone.AutoSize = true;
			this.radioNone.Location = new System.Drawing.Point(6, 6);
			this.radioNone.Name = "radioNone";
			this.radioNone.Size = new System.Drawing.Size(51, 17);
			this.radioNone.TabIndex = 0;
			this.radioNone.TabStop = true;
			this.radioNone.Text = "None";
			this.radioNone.UseVisualStyleBackColor = true;
			this.radioNone.Click += new System.EventHandler(this.OnChangeAlarms);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioESF);
			this.panel2.Controls.Add(this.radioD4);
			this.panel2.Location = new System.Drawing.Point(97, 29);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(68, 72);
			this.panel2.TabIndex = 1;
			// 
			// radioESF
			// 
			this.radioESF.AutoSize = true;
			this.radioESF.Location = new System.Drawing.Point(12, 37);
			this.radioESF.Name = "radioESF";
			this.radioESF.Size = new System.Drawing.Size(45, 17);
			this.radioESF.TabIndex = 1;
			this.radioESF.TabStop = true;
			this.radioESF.Text = "ESF";
			this.radioESF.UseVisualStyleBackColor = true;
			this.radioESF.Click += new System.EventHandler(this.OnChangeFrame);
			// 
			// radioD4
			// 
			this.radioD4.AutoSize = true;
			this.radioD4.Location = new System.Drawing.Point(12, 17);
			this.radioD4.Name = "radioD4";
			this.radioD4.Size = new System.Drawing.Size(39, 17);
			this.radioD4.TabIndex = 0;
			this.radioD4.TabStop = true;
			this.radioD4.Text = "D4";
			this.radioD4.UseVisualStyleBackColor = true;
			this.radioD4.Click += new System.EventHandler(this.OnChangeFrame);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioAMI);
			this.panel3.Controls.Add(this.radioB8ZS);
			this.panel3.Location = new System.Drawing.Point(185, 29);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(72, 72);
			this.panel3.TabIndex = 2;
			// 
			// radioAMI
			// 
			this.radioAMI.AutoSize = true;
			this.radioAMI.Location = new System.Drawing.Point(12, 37);
			this.radioAMI.Name = "radioAMI";
			this.radioAMI.Size = new System.Drawing.Size(44, 17);
			this.radioAMI.TabIndex = 1;
			this.radioAMI.TabStop = true;
			this.radioAMI.Text = "AMI";
			this.radioAMI.UseVisualStyleBackColor = true;
			this.radioAMI.Click += new System.EventHandler(this.OnChangeCode);
			// 
			// radioB8ZS
			// 
			this.radioB8ZS.AutoSize = true;
			this.radioB8ZS.Location = new System.Drawing.Point(12, 17);
			this.radioB8ZS.Name = "radioB8ZS";
			this.radioB8ZS.Size = new System.Drawing.Size(52, 17);
			this.radioB8ZS.TabIndex = 0;
			this.radioB8ZS.TabStop = true;
			this.radioB8ZS.Text = "B8ZS";
			this.radioB8ZS.UseVisualStyleBackColor = true;
			this.radioB8ZS.Click += new System.EventHandler(this.OnChangeCode);
			// 
			// numericIdleCode
			// 
			this.numericIdleCode.Location = new System.Drawing.Point(302, 55);
			this.numericIdleCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.numericIdleCode.Name = "numericIdleCode";
			this.numericIdleCode.Size = new System.Drawing.Size(71, 20);
			this.numericIdleCode.TabIndex = 3;
			this.numericIdleCode.ValueChanged += new System.EventHandler(this.OnChangeIdleCode);
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(3, 3);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(82, 110);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.Normal;
			this.ngGroup1.TabIndex = 35;
			this.ngGroup1.Text = "Alarms";
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(91, 3);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(82, 110);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.Normal;
			this.ngGroup2.TabIndex = 36;
			this.ngGroup2.Text = "Frame";
			// 
			// ngGroup3
			// 
			this.ngGroup3.Highlight = false;
			this.ngGroup3.Location = new System.Drawing.Point(179, 3);
			this.ngGroup3.Name = "ngGroup3";
			this.ngGroup3.Size = new System.Drawing.Size(88, 110);
			this.ngGroup3.Small = false;
			this.ngGroup3.State = CYMETRA.CtrlState.Normal;
			this.ngGroup3.TabIndex = 37;
			this.ngGroup3.Text = "Code";
			// 
			// ngGroup4
			// 
			this.ngGroup4.Highlight = false;
			this.ngGroup4.Location = new System.Drawing.Point(273, 3);
			this.ngGroup4.Name = "ngGroup4";
			this.ngGroup4.Size = new System.Drawing.Size(128, 110);
			this.ngGroup4.Small = false;
			this.ngGroup4.State = CYMETRA.CtrlState.Normal;
			this.ngGroup4.TabIndex = 38;
			this.ngGroup4.Text = "Idle Code";
			// 
			// OIUT1Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numericIdleCode);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ngGroup1);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.ngGroup3);
			this.Controls.Add(this.ngGroup4);
			this.Name = "OIUT1Control";
			this.Size = new System.Drawing.Size(404, 117);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericIdleCode)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
