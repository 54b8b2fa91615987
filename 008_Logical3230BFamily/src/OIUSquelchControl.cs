/*
 * Shows the squelch settings of one output unit: four per-output mask check boxes, an on/off box
 * for applying the mask, and one drawn row per output that turns red when that output is in alarm.
 * Init supplies the MIB and unit index, and it must come before RefreshControl or ApplyControl,
 * which read from and write to the device through it. Click handlers only set two dirty flags.
 * ApplyControl sends only the flagged parts. RefreshControl reloads the boxes and the alarm array
 * and clears the flags. The mask group's paint delegate draws the rows from that array.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
	public class OIUSquelchControl : UserControl
	{
		/// <summary>
		/// Set by a mask check box click and cleared after a successful mask send or retrieve; with
		/// isSqChanged it decides what ApplyControl sends.
		/// </summary>
		private bool isSqMaskChanged;
		private bool isSqChanged;
		private ICesium5585Mib mib;
		private int output;
		/// <summary>
		/// One alarm flag per output row, indexed 0 to 3, filled by RefreshControl and read when
		/// the mask group repaints.
		/// </summary>
		private bool[] isOutputAlarm;
		/// <summary>
		/// Drawing uses index 0 for a normal row and index 1 for an alarmed row, and takes the
		/// image size from index 0 for both.
		/// </summary>
		private Image[] imgOutput;
		private Rectangle[] rectOutput;
		/// <summary>
		/// Static, so the green and red pens are shared by every instance of the control.
		/// </summary>
		private static Pen greenYellowPen = new Pen(Color.FromArgb(31, 200, 31), 2);
		private static Pen redPen = new Pen(Color.Red, 2);
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkSq1;
		private System.Windows.Forms.CheckBox checkSq2;
		private System.Windows.Forms.CheckBox checkSq3;
		private System.Windows.Forms.CheckBox checkSq4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox checkSquelch;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private NGGroup ngGroupMask;
		private NGGroup ngGroupSquelch;

		public OIUSquelchControl()
		{
			InitializeComponent();
			this.checkSq1.BackColor = Color.FromArgb(180, 197, 207);
			this.checkSq2.BackColor = Color.FromArgb(180, 197, 207);
			this.checkSq3.BackColor = Color.FromArgb(180, 197, 207);
			this.checkSq4.BackColor = Color.FromArgb(180, 197, 207);
			this.checkSquelch.BackColor = Color.FromArgb(180, 197, 207);
			this.label1.BackColor = Color.FromArgb(180, 197, 207);
			this.label2.BackColor = Color.FromArgb(180, 197, 207);
			this.label3.BackColor = Color.FromArgb(180, 197, 207);
			this.label4.BackColor = Color.FromArgb(180, 197, 207);
			this.label5.BackColor = Color.FromArgb(180, 197, 207);
			this.label6.BackColor = Color.FromArgb(180, 197, 207);
			this.label7.BackColor = Color.FromArgb(180, 197, 207);
			this.label8.BackColor = Color.FromArgb(180, 197, 207);

			this.imgOutput = new Image[4];
			this.rectOutput = new Rectangle[4];

			this.isOutputAlarm = new bool[4];

			for (int i = 0; i < 4; i++)
			{
				this.imgOutput[i] = CMResourcesClass.GetOutput(i);
				this.isOutputAlarm[i] = false;
			}

			int h = 10;
			for (int i = 0; i < 4; i++)
			{
				this.rectOutput[i] = new Rectangle(40, 40 + i * h, 80, imgOutput[0].Height + 10);
			}
			this.isSqMaskChanged = false;
			this.isSqChanged = false;
			// Routes the mask group's painting to OnPaintMask so the output rows are drawn inside
			// that group.
			this.ngGroupMask.SetPaintDelegate(new NGGroup.PaintDelegate(OnPaintMask));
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

		/// <summary>
		/// Draws rows 1 to 4 into the back buffer, copies it to the screen, then disposes it, so
		/// the buffer must not be used after this delegate returns.
		/// </summary>
		private void OnPaintMask(System.Windows.Forms.PaintEventArgs pe, System.Drawing.BufferedGraphics buffer)
		{
			for (int i = 0; i < 4; i++)
			{
				this.DrawOutputState(i + 1, buffer.Graphics);
			}
			buffer.Render(pe.Graphics);
			buffer.Dispose();
		}

		/// <summary>
		/// Takes a 1-based output number. Rows are 35 pixels apart, like the labels and check
		/// boxes; with a 20-pixel image, output 3 gives start = 40 + 10 + 70 = 120, a line from x
		/// 30 to 180 at y 120 and the image drawn at y 110, centred on the line.
		/// </summary>
		private void DrawOutputState(int output, Graphics dc)
		{
			Pen p;
			Image img;
			if (this.isOutputAlarm[output - 1])
			{
				p = redPen;
				img = this.imgOutput[1];
			}
			else
			{
				p = greenYellowPen;
				img = this.imgOutput[0];
			}
			int h = 35; 
			int start = 40 + this.imgOutput[0].Height / 2 + (output - 1) * h;

			dc.DrawLine(p, 30, start, 180, start);
			dc.DrawImage(img, 60, start - this.imgOutput[0].Height / 2, this.imgOutput[0].Width, this.imgOutput[0].Height);
		}

		/// <summary>
		/// Both handlers are hooked to Click, so setting Checked from RefreshControl does not mark
		/// anything as changed.
		/// </summary>
		private void OnChangeSquelchMask(object sender, EventArgs e)
		{
			this.isSqMaskChanged = true;
		}
		private void OnChangeSquelchAdmState(object sender, EventArgs e)
		{
			this.isSqChanged = true;
		}

		/// <summary>
		/// Returns true at once when nothing changed. Both mask and state are built from the
		/// current boxes, an unchecked box giving OnOff_Off.
		/// </summary>
		public Boolean ApplyControl()
		{
			if (!this.isSqChanged && !this.isSqMaskChanged)
			{
				return true;
			}
			Boolean hasError = true;
			CmdResult result;
			int i;
			eOnOff state = eOnOff.OnOff_Off;
			eOnOff[] masks = new eOnOff[4];

			for (i = 0; i < 4; i++)
			{
				masks[i] = eOnOff.OnOff_Off;
			}

			if (this.checkSq1.Checked) masks[0] = eOnOff.OnOff_On;
			if (this.checkSq2.Checked) masks[1] = eOnOff.OnOff_On;
			if (this.checkSq3.Checked) masks[2] = eOnOff.OnOff_On;
			if (this.checkSq4.Checked) masks[3] = eOnOff.OnOff_On;
			if (this.checkSquelch.Checked) state = eOnOff.OnOff_On;

			// The mask and the on/off state are each sent only when that part changed. A failed
			// mask send does not stop the state send. Each flag is cleared only on success, so a
			// failed part is sent again on the next apply.
			if (this.isSqMaskChanged)
			{
				result = this.mib.SendOutputSquelchMask(this.output, masks);
				if (!result.HasError())
				{
					this.isSqMaskChanged = false;
				}
				else
				{
					MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					hasError = false;
				}
			}
			if (this.isSqChanged)
			{
				result = this.mib.SendOutputSquelch(this.output, state);
				if (!result.HasError())
				{
					this.isSqChanged = false;
				}
				else
				{
					MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
					hasError = false;
				}
			}

			return hasError;
		}

		public Boolean RefreshControl()
		{
			Boolean hasError = true;
			CmdResult result;
			// oiu is fetched once, and its Squelch, SquelchMask and OutputAlarm fields are read
			// only after the matching retrieve succeeds.
			var oiu = this.mib.GetOIU(this.output);
			result = this.mib.RetrieveOutputSquelch(this.output);
			if (!result.HasError())
			{
				if (oiu.Squelch == eOnOff.OnOff_On)
				{
					this.checkSquelch.Checked = true;
				}
				else
				{
					this.checkSquelch.Checked = false;
				}
				this.isSqChanged = false;
			}
			else
			{
				// A failed retrieve leaves that part's boxes and dirty flag as they were, and the
				// remaining retrieves still run.
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			result = this.mib.RetrieveOutputSquelchMask(this.output);
			if (!result.HasError())
			{
				// Maps mask index 0 to 3 onto checkSq1 to checkSq4.
				for (int i = 0; i < 4; i++)
				{
					CheckBox cb = null;
					switch (i)
					{
						case 0: cb = this.checkSq1;
							break;
						case 1: cb = this.checkSq2;
							break;
						case 2: cb = this.checkSq3;
							break;
						case 3: cb = this.checkSq4;
							break;
					}
					if (oiu.SquelchMask[i] == eOnOff.OnOff_On)
					{
						cb.Checked = true;
					}
					else
					{
						cb.Checked = false;
					}
				}
				this.isSqMaskChanged = false;
			}
			else
			{
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The output state gives each output's alarm, which the mask group draws.
			result = this.mib.RetrieveOutputState(this.output);
			
			if (result.HasError())
			{
				hasError = false;
				MessageBox.Show(result.Message, "CYMETRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				for (int i = 0; i < 4; i++)
				{
					this.isOutputAlarm[i] = oiu.OutputAlarm[i];
				}
				// Forces a repaint so OnPaintMask draws the new alarm colours.
				this.ngGroupMask.Invalidate();
			}


			// True only when all three retrieves succeeded.
			return hasError;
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
			this.checkSq1 = new System.Windows.Forms.CheckBox();
			this.checkSq2 = new System.Windows.Forms.CheckBox();
			this.checkSq3 = new System.Windows.Forms.CheckBox();
			this.checkSq4 = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkSquelch = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.ngGroupMask = new CYMETRA.NGGroup();
			this.ngGroupSquelch = new CYMETRA.NGGroup();
			this.SuspendLayout();
			// 
			// checkSq1
			// 
			this.checkSq1.AutoSize = true;
			this.checkSq1.Location = new System.Drawing.Point(200, 44);
			this.checkSq1.Name = "checkSq1";
			this.checkSq1.Size = new System.Drawing.Size(65, 17);
			this.checkSq1.TabIndex = 0;
			this.checkSq1.Text = "Squelch";
			this.checkSq1.UseVisualStyleBackColor = true;
			this.checkSq1.Click += new System.EventHandler(this.OnChangeSquelchMask);
			// 
			// checkSq2
			// 
			this.checkSq2.AutoSize = true;
			this.checkSq2.Location = new System.Drawing.Point(200, 79);
			this.checkSq2.Name = "checkSq2";
			this.checkSq2.Size = new System.Drawing.Size(65, 17);
			this.checkSq2.TabIndex = 1;
			this.checkSq2.Text = "Squelch";
			this.checkSq2.UseVisualStyleBackColor = true;
			this.checkSq2.Click += new System.EventHandler(this.OnChangeSquelchMask);
			// 
			// checkSq3
			// 
			this.checkSq3.AutoSize = true;
			this.checkSq3.Location = new System.Drawing.Point(200, 114);
			this.checkSq3.Name = "checkSq3";
			this.checkSq3.Size = new System.Drawing.Size(65, 17);
			this.checkSq3.TabIndex = 2;
			this.checkSq3.Text = "Squelch";
			this.checkSq3.UseVisualStyleBackColor = true;
			this.checkSq3.Click += new System.EventHandler(this.OnChangeSquelchMask);
			// 
			// checkSq4
			// 
			this.checkSq4.AutoSize = true;
			this.checkSq4.Location = new System.Drawing.Point(200, 149);
			this.checkSq4.Name = "checkSq4";
			this.checkSq4.Size = new System.Drawing.Size(65, 17);
			this.checkSq4.TabIndex = 3;
			this.checkSq4.Text = "Squelch";
			this.checkSq4.UseVisualStyleBackColor = true;
			this.checkSq4.Click += new System.EventHandler(this.OnChangeSquelchMask);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(13, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(13, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "2";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 115);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(13, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 150);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(13, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "4";
			// 
			// checkSquelch
			// 
			this.checkSquelch.AutoSize = true;
			this.checkSquelch.Location = new System.Drawing.Point(14, 239);
			this.checkSquelch.Name = "checkSquelch";
			this.checkSquelch.Size = new System.Drawing.Size(123, 17);
			this.checkSquelch.TabIndex = 8;
			this.checkSquelch.Text = "Apply Squelch Mask";
			this.checkSquelch.UseVisualStyleBackColor = true;
			this.checkSquelch.Click += new System.EventHandler(this.OnChangeSquelchAdmState);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(125, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Output 1";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(125, 66);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Output 2";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(125, 101);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 13);
			this.label7.TabIndex = 11;
			this.label7.Text = "Output 3";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(125, 136);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 13);
			this.label8.TabIndex = 12;
			this.label8.Text = "Output 4";
			// 
			// ngGroupMask
			// 
			this.ngGroupMask.Highlight = false;
			this.ngGroupMask.Location = new System.Drawing.Point(3, 4);
			this.ngGroupMask.Name = "ngGroupMask";
			this.ngGroupMask.Size = new System.Drawing.Size(398, 200);
			this.ngGroupMask.Small = false;
			this.ngGroupMask.State = CYMETRA.CtrlState.Normal;
			this.ngGroupMask.TabIndex = 33;
			this.ngGroupMask.Text = "Outputs";
			// 
			// ngGroupSquelch
			// 
			this.ngGroupSquelch.Highlight = false;
			this.ngGroupSquelch.Location = new System.Drawing.Point(3, 210);
			this.ngGroupSquelch.Name = "ngGroupSquelch";
			this.ngGroupSquelch.Size = new System.Drawing.Size(398, 58);
			this.ngGroupSquelch.Small = false;
			this.ngGroupSquelch.State = CYMETRA.CtrlState.Normal;
			this.ngGroupSquelch.TabIndex = 34;
			this.ngGroupSquelch.Text = "Squelch Mask";
			// 
			// OIUSquelchControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.checkSquelch);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.checkSq4);
			this.Controls.Add(this.checkSq3);
			this.Controls.Add(this.checkSq2);
			this.Controls.Add(this.checkSq1);
			this.Controls.Add(this.ngGroupMask);
			this.Controls.Add(this.ngGroupSquelch);
			this.Name = "OIUSquelchControl";
			this.Size = new System.Drawing.Size(404, 270);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
