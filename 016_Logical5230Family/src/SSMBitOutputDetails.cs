/*
 * A fixed dialog for viewing and setting five output Sa bits, Sa4 to Sa8, each as On, Off or SSM,
 * through the mib object. On load and on Refresh it asks mib to retrieve the values, reads them
 * from the model for the output given by number, and checks the matching radio buttons. Clicking
 * any radio button sets IsChanged, and OK or Apply then sends all five chosen values in one call,
 * but only if something changed. A successful send or refresh clears IsChanged, while a failed one
 * shows the result message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical5230Family
{
	public class SSMBitOutputDetails : CYMETRA.AdvForm
	{
		IGPS5230Mib mib;

		/// <summary>
		/// Set by any radio-button click and cleared after a successful send or refresh;
		/// ApplyChange sends nothing while it is false.
		/// </summary>
		bool IsChanged;
		/// <summary>
		/// Selects which output's bits GetOutputSaBit returns when the dialog reads values back.
		/// </summary>
		int number;
		private System.ComponentModel.IContainer components = null;

		private NGGroup ngGroup1;
		private Button buttonOK;
		private Button buttonCancel;
		private Button buttonApply;
		private Button buttonRefresh;
		private Panel panel1;
		private RadioButton radioSa4SSM;
		private RadioButton radioSa4Off;
		private RadioButton radioSa4On;
		private Panel panel2;
		private RadioButton radioSa5SSM;
		private RadioButton radioSa5Off;
		private RadioButton radioSa5On;
		private NGGroup ngGroup2;
		private Panel panel3;
		private RadioButton radioSa6SSM;
		private RadioButton radioSa6Off;
		private RadioButton radioSa6On;
		private NGGroup ngGroup3;
		private Panel panel4;
		private RadioButton radioSa7SSM;
		private RadioButton radioSa7Off;
		private RadioButton radioSa7On;
		private NGGroup ngGroup4;
		private Panel panel5;
		private RadioButton radioSa8SSM;
		private RadioButton radioSa8Off;
		private RadioButton radioSa8On;
		private NGGroup ngGroup5;

		public SSMBitOutputDetails( int number, IGPS5230Mib mib )
		{
			InitializeComponent();
			this.number = number;
			this.mib = mib;
			this.IsChanged = false;
			
			// These colors are set after InitializeComponent, so they override the designer
			// settings.
			panel1.BackColor = Color.FromArgb( 180, 197, 207 );
			panel2.BackColor = Color.FromArgb( 180, 197, 207 );
			panel3.BackColor = Color.FromArgb( 180, 197, 207 );
			panel4.BackColor = Color.FromArgb( 180, 197, 207 );
			panel5.BackColor = Color.FromArgb( 180, 197, 207 );
			
			radioSa4On.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa4Off.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa4SSM.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa5On.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa5Off.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa5SSM.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa6On.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa6Off.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa6SSM.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa7On.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa7Off.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa7SSM.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa8On.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa8Off.BackColor	= Color.FromArgb( 180, 197, 207 );
			radioSa8SSM.BackColor	= Color.FromArgb( 180, 197, 207 );

			buttonOK.ForeColor 		= AdvForm.TextColor;
			buttonCancel.ForeColor 	= AdvForm.TextColor;
			buttonApply.ForeColor 	= AdvForm.TextColor;
			buttonRefresh.ForeColor = AdvForm.TextColor;

			buttonOK.BackColor 		= AdvForm.DarkBackColor;
			buttonCancel.BackColor 	= AdvForm.DarkBackColor;
			buttonApply.BackColor 	= AdvForm.DarkBackColor;
			buttonRefresh.BackColor = AdvForm.DarkBackColor;
		}
		
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Load reuses the Refresh handler, so the dialog opens showing the retrieved values.
			OnRefresh(sender, e);
		}
		
		private void OnOK(object sender, System.EventArgs e)
		{
			// The dialog closes only when ApplyChange returns true; after a failed send or an
			// unselected group it stays open.
			if(ApplyChange())
			    Close();
		}
		
		private void OnCancel(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void OnApply(object sender, System.EventArgs e)
		{
			// The result is ignored, and the dialog stays open either way; a send error has
			// already been shown inside ApplyChange.
			ApplyChange();
		}
		
		private bool ApplyChange()
		{
			// With nothing changed there is nothing to send, and this counts as success so OK
			// still closes.
			if(! IsChanged)
				return true;

			const eSaBit ON = eSaBit.On;
			const eSaBit OFF = eSaBit.Off;
			const eSaBit SSM = eSaBit.Ssm;

			eSaBit sa4Bit;
			// Each group needs one checked button. If all three are unchecked, which can happen
			// after a refresh hits the default case, the method returns false without sending or
			// showing a message.
			if (radioSa4On.Checked)
				sa4Bit = ON;
			else if (radioSa4Off.Checked)
				sa4Bit = OFF;
			else if (radioSa4SSM.Checked)
				sa4Bit = SSM;
			else
				return false;

			eSaBit sa5Bit;
			if (radioSa5On.Checked)
				sa5Bit = ON;
			else if (radioSa5Off.Checked)
				sa5Bit = OFF;
			else if (radioSa5SSM.Checked)
				sa5Bit = SSM;
			else
				return false;

			eSaBit sa6Bit;
			if (radioSa6On.Checked)
				sa6Bit = ON;
			else if (radioSa6Off.Checked)
				sa6Bit = OFF;
			else if (radioSa6SSM.Checked)
				sa6Bit = SSM;
			else
				return false;

			eSaBit sa7Bit;
			if (radioSa7On.Checked)
				sa7Bit = ON;
			else if (radioSa7Off.Checked)
				sa7Bit = OFF;
			else if (radioSa7SSM.Checked)
				sa7Bit = SSM;
			else
				return false;

			eSaBit sa8Bit;
			if (radioSa8On.Checked)
				sa8Bit = ON;
			else if (radioSa8Off.Checked)
				sa8Bit = OFF;
			else if (radioSa8SSM.Checked)
				sa8Bit = SSM;
			else
				return false;

			Cursor.Current = Cursors.WaitCursor;
			// All five values go out in one call, in Sa4 to Sa8 order.
			CmdResult res = mib.SendOutputSSMBit(sa4Bit, sa5Bit, sa6Bit, sa7Bit, sa8Bit);
			Cursor.Current = Cursors.Default;

		   	if(!res.HasError())
			{
				// IsChanged is cleared only on success, so after an error a later OK or Apply
				// sends again.
				IsChanged = false;
				return true;
			}
		   	else
			{
				ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
		
		private void OnRefresh(object sender, System.EventArgs e)
		{
			int	i;

			Cursor.Current = Cursors.WaitCursor;
			// The call only fills data held by mib; the values are then read from mib.Model, not
			// from res.
			CmdResult res = mib.RetrieveOutputSSMBit();
			Cursor.Current = Cursors.Default;
			
		   	if(!res.HasError())
			{
				eSaBit[] saBits = null;

				// If this returns false, the buttons keep their current state, but IsChanged is
				// still cleared below.
				if(mib.Model.InOut.GetOutputSaBit(number, ref saBits))
				{
					// saBits is indexed 0 to 4 for Sa4 to Sa8; for example, i = 2 picks the Sa6
					// buttons and reads saBits[2].
					for(i=0; i<5; i++)
					{
						RadioButton onBtn = null;
						RadioButton offBtn = null;
						RadioButton ssmBtn = null;

						switch(i)
						{
						case 0:
							onBtn = radioSa4On;
							offBtn = radioSa4Off;
							ssmBtn = radioSa4SSM;
							break;
						case 1:
							onBtn = radioSa5On;
							offBtn = radioSa5Off;
							ssmBtn = radioSa5SSM;
							break;
						case 2:
							onBtn = radioSa6On;
							offBtn = radioSa6Off;
							ssmBtn = radioSa6SSM;
							break;
						case 3:
							onBtn = radioSa7On;
							offBtn = radioSa7Off;
							ssmBtn = radioSa7SSM;
							break;
						case 4:
							onBtn = radioSa8On;
							offBtn = radioSa8Off;
							ssmBtn = radioSa8SSM;
							break;
						}
						
						// Setting Checked in code does not raise Click, so these updates leave
						// IsChanged alone.
						switch(saBits[i])
						{
						case eSaBit.On:
							onBtn.Checked = true;
							break;
						case eSaBit.Off:
							offBtn.Checked = true;
							break;
						case eSaBit.Ssm:
							ssmBtn.Checked = true;
							break;
						// An unrecognized value clears all three buttons and leaves the group
						// unselected, and ApplyChange then refuses to send until the user picks
						// one.
						default:
							onBtn.Checked = false;
							offBtn.Checked = false;
							ssmBtn.Checked = false;
							break;
						}
					}
				}

				IsChanged = false;
			}
		   	else
			{
				// On failure the radio buttons and IsChanged keep their previous state.
				AdvForm.ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private void OnChange(object sender, System.EventArgs e)
		{
			// This is wired to Click on all fifteen radio buttons, so even clicking the button
			// that is already checked counts as a change.
			IsChanged = true;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Lays out five groups labelled Sa 4 to Sa 8, each holding a panel of On, Off and SSM
		/// buttons stacked at y 5, 28 and 51, with the panels 86 px apart. The button Click
		/// handlers and the form Load handler are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.ngGroup1 = new CYMETRA.NGGroup();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioSa4SSM = new System.Windows.Forms.RadioButton();
			this.radioSa4Off = new System.Windows.Forms.RadioButton();
			this.radioSa4On = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioSa5SSM = new System.Windows.Forms.RadioButton();
			this.radioSa5Off = new System.Windows.Forms.RadioButton();
			this.radioSa5On = new System.Windows.Forms.RadioButton();
			this.ngGroup2 = new CYMETRA.NGGroup();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioSa6SSM = new System.Windows.Forms.RadioButton();
			this.radioSa6Off = new System.Windows.Forms.RadioButton();
			this.radioSa6On = new System.Windows.Forms.RadioButton();
			this.ngGroup3 = new CYMETRA.NGGroup();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioSa7SSM = new System.Windows.Forms.RadioButton();
			this.radioSa7Off = new System.Windows.Forms.RadioButton();
			this.radioSa7On = new System.Windows.Forms.RadioButton();
			this.ngGroup4 = new CYMETRA.NGGroup();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radioSa8SSM = new System.Windows.Forms.RadioButton();
			this.radioSa8Off = new System.Windows.Forms.RadioButton();
			this.radioSa8On = new System.Windows.Forms.RadioButton();
			this.ngGroup5 = new CYMETRA.NGGroup();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// ngGroup1
			// 
			this.ngGroup1.Highlight = false;
			this.ngGroup1.Location = new System.Drawing.Point(12, 12);
			this.ngGroup1.Name = "ngGroup1";
			this.ngGroup1.Size = new System.Drawing.Size(80, 110);
			this.ngGroup1.Small = false;
			this.ngGroup1.State = CYMETRA.CtrlState.NORMAL;
			this.ngGroup1.TabIndex = 0;
			this.ngGroup1.Text = "Sa 4";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(13, 128);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.OnOK);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(129, 128);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(245, 128);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 3;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.OnApply);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(361, 128);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 4;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioSa4SSM);
			this.panel1.Controls.Add(this.radioSa4Off);
			this.panel1.Controls.Add(this.radioSa4On);
			this.panel1.Location = new System.Drawing.Point(20, 38);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(65, 77);
			this.panel1.TabIndex = 5;
			// 
			// radioSa4SSM
			// 
			this.radioSa4SSM.AutoSize = true;
			this.radioSa4SSM.Location = new System.Drawing.Point(5, 51);
			this.radioSa4SSM.Name = "radioSa4SSM";
			this.radioSa4SSM.Size = new System.Drawing.Size(48, 17);
			this.radioSa4SSM.TabIndex = 2;
			this.radioSa4SSM.TabStop = true;
			this.radioSa4SSM.Text = "SSM";
			this.radioSa4SSM.UseVisualStyleBackColor = true;
			this.radioSa4SSM.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa4Off
			// 
			this.radioSa4Off.AutoSize = true;
			this.radioSa4Off.Location = new System.Drawing.Point(5, 28);
			this.radioSa4Off.Name = "radioSa4Off";
			this.radioSa4Off.Size = new System.Drawing.Size(39, 17);
			this.radioSa4Off.TabIndex = 1;
			this.radioSa4Off.TabStop = true;
			this.radioSa4Off.Text = "Off";
			this.radioSa4Off.UseVisualStyleBackColor = true;
			this.radioSa4Off.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa4On
			// 
			this.radioSa4On.AutoSize = true;
			this.radioSa4On.Location = new System.Drawing.Point(5, 5);
			this.radioSa4On.Name = "radioSa4On";
			this.radioSa4On.Size = new System.Drawing.Size(39, 17);
			this.radioSa4On.TabIndex = 0;
			this.radioSa4On.TabStop = true;
			this.radioSa4On.Text = "On";
			this.radioSa4On.UseVisualStyleBackColor = true;
			this.radioSa4On.Click += new System.EventHandler(this.OnChange);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioSa5SSM);
			this.panel2.Controls.Add(this.radioSa5Off);
			this.panel2.Controls.Add(this.radioSa5On);
			this.panel2.Location = new System.Drawing.Point(106, 38);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(65, 77);
			this.panel2.TabIndex = 7;
			// 
			// radioSa5SSM
			// 
			this.radioSa5SSM.AutoSize = true;
			this.radioSa5SSM.Location = new System.Drawing.Point(5, 51);
			this.radioSa5SSM.Name = "radioSa5SSM";
			this.radioSa5SSM.Size = new System.Drawing.Size(48, 17);
			this.radioSa5SSM.TabIndex = 2;
			this.radioSa5SSM.TabStop = true;
			this.radioSa5SSM.Text = "SSM";
			this.radioSa5SSM.UseVisualStyleBackColor = true;
			this.radioSa5SSM.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa5Off
			// 
			this.radioSa5Off.AutoSize = true;
			this.radioSa5Off.Location = new System.Drawing.Point(5, 28);
			this.radioSa5Off.Name = "radioSa5Off";
			this.radioSa5Off.Size = new System.Drawing.Size(39, 17);
			this.radioSa5Off.TabIndex = 1;
			this.radioSa5Off.TabStop = true;
			this.radioSa5Off.Text = "Off";
			this.radioSa5Off.UseVisualStyleBackColor = true;
			this.radioSa5Off.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa5On
			// 
			this.radioSa5On.AutoSize = true;
			this.radioSa5On.Location = new System.Drawing.Point(5, 5);
			this.radioSa5On.Name = "radioSa5On";
			this.radioSa5On.Size = new System.Drawing.Size(39, 17);
			this.radioSa5On.TabIndex = 0;
			this.radioSa5On.TabStop = true;
			this.radioSa5On.Text = "On";
			this.radioSa5On.UseVisualStyleBackColor = true;
			this.radioSa5On.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup2
			// 
			this.ngGroup2.Highlight = false;
			this.ngGroup2.Location = new System.Drawing.Point(98, 12);
			this.ngGroup2.Name = "ngGroup2";
			this.ngGroup2.Size = new System.Drawing.Size(80, 110);
			this.ngGroup2.Small = false;
			this.ngGroup2.State = CYMETRA.CtrlState.NORMAL;
			this.ngGroup2.TabIndex = 6;
			this.ngGroup2.Text = "Sa 5";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioSa6SSM);
			this.panel3.Controls.Add(this.radioSa6Off);
			this.panel3.Controls.Add(this.radioSa6On);
			this.panel3.Location = new System.Drawing.Point(192, 38);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(65, 77);
			this.panel3.TabIndex = 9;
			// 
			// radioSa6SSM
			// 
			this.radioSa6SSM.AutoSize = true;
			this.radioSa6SSM.Location = new System.Drawing.Point(5, 51);
			this.radioSa6SSM.Name = "radioSa6SSM";
			this.radioSa6SSM.Size = new System.Drawing.Size(48, 17);
			this.radioSa6SSM.TabIndex = 2;
			this.radioSa6SSM.TabStop = true;
			this.radioSa6SSM.Text = "SSM";
			this.radioSa6SSM.UseVisualStyleBackColor = true;
			this.radioSa6SSM.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa6Off
			// 
			this.radioSa6Off.AutoSize = true;
			this.radioSa6Off.Location = new System.Drawing.Point(5, 28);
			this.radioSa6Off.Name = "radioSa6Off";
			this.radioSa6Off.Size = new System.Drawing.Size(39, 17);
			this.radioSa6Off.TabIndex = 1;
			this.radioSa6Off.TabStop = true;
			this.radioSa6Off.Text = "Off";
			this.radioSa6Off.UseVisualStyleBackColor = true;
			this.radioSa6Off.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa6On
			// 
			this.radioSa6On.AutoSize = true;
			this.radioSa6On.Location = new System.Drawing.Point(5, 5);
			this.radioSa6On.Name = "radioSa6On";
			this.radioSa6On.Size = new System.Drawing.Size(39, 17);
			this.radioSa6On.TabIndex = 0;
			this.radioSa6On.TabStop = true;
			this.radioSa6On.Text = "On";
			this.radioSa6On.UseVisualStyleBackColor = true;
			this.radioSa6On.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup3
			// 
			this.ngGroup3.Highlight = false;
			this.ngGroup3.Location = new System.Drawing.Point(184, 12);
			this.ngGroup3.Name = "ngGroup3";
			this.ngGroup3.Size = new System.Drawing.Size(80, 110);
			this.ngGroup3.Small = false;
			this.ngGroup3.State = CYMETRA.CtrlState.NORMAL;
			this.ngGroup3.TabIndex = 8;
			this.ngGroup3.Text = "Sa 6";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radioSa7SSM);
			this.panel4.Controls.Add(this.radioSa7Off);
			this.panel4.Controls.Add(this.radioSa7On);
			this.panel4.Location = new System.Drawing.Point(278, 38);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(65, 77);
			this.panel4.TabIndex = 11;
			// 
			// radioSa7SSM
			// 
			this.radioSa7SSM.AutoSize = true;
			this.radioSa7SSM.Location = new System.Drawing.Point(5, 51);
			this.radioSa7SSM.Name = "radioSa7SSM";
			this.radioSa7SSM.Size = new System.Drawing.Size(48, 17);
			this.radioSa7SSM.TabIndex = 2;
			this.radioSa7SSM.TabStop = true;
			this.radioSa7SSM.Text = "SSM";
			this.radioSa7SSM.UseVisualStyleBackColor = true;
			this.radioSa7SSM.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa7Off
			// 
			this.radioSa7Off.AutoSize = true;
			this.radioSa7Off.Location = new System.Drawing.Point(5, 28);
			this.radioSa7Off.Name = "radioSa7Off";
			this.radioSa7Off.Size = new System.Drawing.Size(39, 17);
			this.radioSa7Off.TabIndex = 1;
			this.radioSa7Off.TabStop = true;
			this.radioSa7Off.Text = "Off";
			this.radioSa7Off.UseVisualStyleBackColor = true;
			this.radioSa7Off.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa7On
			// 
			this.radioSa7On.AutoSize = true;
			this.radioSa7On.Location = new System.Drawing.Point(5, 5);
			this.radioSa7On.Name = "radioSa7On";
			this.radioSa7On.Size = new System.Drawing.Size(39, 17);
			this.radioSa7On.TabIndex = 0;
			this.radioSa7On.TabStop = true;
			this.radioSa7On.Text = "On";
			this.radioSa7On.UseVisualStyleBackColor = true;
			this.radioSa7On.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup4
			// 
			this.ngGroup4.Highlight = false;
			this.ngGroup4.Location = new System.Drawing.Point(270, 12);
			this.ngGroup4.Name = "ngGroup4";
			this.ngGroup4.Size = new System.Drawing.Size(80, 110);
			this.ngGroup4.Small = false;
			this.ngGroup4.State = CYMETRA.CtrlState.NORMAL;
			this.ngGroup4.TabIndex = 10;
			this.ngGroup4.Text = "Sa 7";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.radioSa8SSM);
			this.panel5.Controls.Add(this.radioSa8Off);
			this.panel5.Controls.Add(this.radioSa8On);
			this.panel5.Location = new System.Drawing.Point(364, 38);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(65, 77);
			this.panel5.TabIndex = 13;
			// 
			// radioSa8SSM
			// 
			this.radioSa8SSM.AutoSize = true;
			this.radioSa8SSM.Location = new System.Drawing.Point(5, 51);
			this.radioSa8SSM.Name = "radioSa8SSM";
			this.radioSa8SSM.Size = new System.Drawing.Size(48, 17);
			this.radioSa8SSM.TabIndex = 2;
			this.radioSa8SSM.TabStop = true;
			this.radioSa8SSM.Text = "SSM";
			this.radioSa8SSM.UseVisualStyleBackColor = true;
			this.radioSa8SSM.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa8Off
			// 
			this.radioSa8Off.AutoSize = true;
			this.radioSa8Off.Location = new System.Drawing.Point(5, 28);
			this.radioSa8Off.Name = "radioSa8Off";
			this.radioSa8Off.Size = new System.Drawing.Size(39, 17);
			this.radioSa8Off.TabIndex = 1;
			this.radioSa8Off.TabStop = true;
			this.radioSa8Off.Text = "Off";
			this.radioSa8Off.UseVisualStyleBackColor = true;
			this.radioSa8Off.Click += new System.EventHandler(this.OnChange);
			// 
			// radioSa8On
			// 
			this.radioSa8On.AutoSize = true;
			this.radioSa8On.Location = new System.Drawing.Point(5, 5);
			this.radioSa8On.Name = "radioSa8On";
			this.radioSa8On.Size = new System.Drawing.Size(39, 17);
			this.radioSa8On.TabIndex = 0;
			this.radioSa8On.TabStop = true;
			this.radioSa8On.Text = "On";
			this.radioSa8On.UseVisualStyleBackColor = true;
			this.radioSa8On.Click += new System.EventHandler(this.OnChange);
			// 
			// ngGroup5
			// 
			this.ngGroup5.Highlight = false;
			this.ngGroup5.Location = new System.Drawing.Point(356, 12);
			this.ngGroup5.Name = "ngGroup5";
			this.ngGroup5.Size = new System.Drawing.Size(80, 110);
			this.ngGroup5.Small = false;
			this.ngGroup5.State = CYMETRA.CtrlState.NORMAL;
			this.ngGroup5.TabIndex = 12;
			this.ngGroup5.Text = "Sa 8";
			// 
			// SSMBitOutputDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(449, 164);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.ngGroup5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.ngGroup4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.ngGroup3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.ngGroup2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.ngGroup1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "SSMBitOutputDetails";
			this.Text = "SSM Bit for E1 Outputs";
			this.Load += new System.EventHandler(this.OnLoad);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
