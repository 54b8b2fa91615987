/*
 * Shows and edits one element's SSM mode and default quality through the mib. On load, Apply and
 * OK are enabled or disabled according to the logged user's authority level, then a refresh asks
 * the device for the SSM settings and default quality. After that, model.Telu.Ssm is copied into
 * the check box and radio buttons. Apply and OK send an SSM built from the controls, show any
 * error in a message box, and reload the controls from the model.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
	public class SSMDefaultsQuality: CYMETRA.AdvForm
	{
	    /// <summary>
        /// Variables
        /// </summary>
        ITorvalix33xxMib mib;
        
        /// <summary>
        /// Form
        /// </summary>
	    private Button buttonRefresh;
		private Button buttonApply;
		private Button buttonCancel;
		private Button buttonOK;
		private Label label5;
		private RadioButton radioPrcPrs;
		private RadioButton radioePrc;
		private Panel panel1;
		private CheckBox checkBoxSSM;
		private Label label1;				
		private System.ComponentModel.IContainer components = null;		
		
		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mib">access to the mib</param>
		public SSMDefaultsQuality(ITorvalix33xxMib mib, string elementName)
		{			
			InitializeComponent();
			this.mib = mib;
            
            // add the element name on the Form title
            if (!string.IsNullOrEmpty(elementName)) this.Text = this.Text + " [" + elementName + "]";
            
            // Styles the controls before the event handlers are attached.
            ApplySelmevoControlFormat(this);
            
            // subscribe to the events
			this.Load			+= new EventHandler(this.OnLoad);
			buttonOK.Click		+= new EventHandler(this.OnOK);
			buttonCancel.Click	+= new EventHandler(this.OnCancel);
			buttonApply.Click	+= new System.EventHandler(this.OnApply);
			buttonRefresh.Click	+= new System.EventHandler(this.OnRefresh);
		}

	    /// <summary>
		/// When the form is loaded
		/// </summary>
		/// <param name="sender"></param>	/// <param name="e"></param>
		private void OnLoad(object sender, EventArgs e)
		{		    
		    // Set access right for "Modify" function
            SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[] { buttonApply, buttonOK}, eUserAuthority.USER);
            
			//Get the information on the element	
			OnRefresh(sender, e);
		}

		/// <summary>
		/// When clicking button "Ok"		
		/// </summary>
		/// <param name="sender"></param>
		private void OnOK(object sender, EventArgs e)
		{			
			// ApplyChange returns true on every path, so OK closes the form after sending the
			// command, even when an error message was shown.
			if (ApplyChange()) Close();
        }

		/// <summary>
		/// When clicking on button cancel		
		/// </summary>
		/// <param name="sender"></param>
		private void OnCancel(object sender, EventArgs e)
		{			
			Close();
		}

		/// <summary>
		/// When clicking on button apply		
		/// </summary>
		/// <param name="sender"></param>
		private void OnApply(object sender, System.EventArgs e)
		{			
			ApplyChange();
        }

		/// <summary>
		/// Apply the change
		/// </summary>
		/// <returns></returns>
		private bool ApplyChange()
		{
			// Cast the model
			Model33xx model = mib.Model as Model33xx;

            // With neither radio button checked, the quality is sent as an empty string.
            eOnOff ssm = (checkBoxSSM.Checked ? eOnOff.ON : eOnOff.OFF);
            string quality = (radioPrcPrs.Checked ? "PRC_PRS" : (radioePrc.Checked ? "EPRC" : ""));

			// Send the command
            Cursor.Current = Cursors.WaitCursor; 
            // The command is sent synchronously, with the wait cursor shown while it runs.
            CmdResult res = mib.SendSSM(new SSM(ssm, quality));
            if (res.HasError()) ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Cursor.Current = Cursors.Default;

            // Refresh the SSM Information			
			RefreshSSM();
			return true;
		}

		/// <summary>
		/// When clicking on button "Refresh",
		/// send a request to the device to get SSM Information
		/// </summary>
		private void OnRefresh(object sender, EventArgs e)
		{
			// Send the command
            Cursor.Current = Cursors.WaitCursor; 
            CmdResult res = mib.RetrieveSSM();
 		    // Both requests are always made; a failure of the first does not skip the second, and
 		    // each error gets its own message box.
 		    if (res.HasError()) ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);    

            // Retrieves the default quality separately from the SSM mode.
            res = mib.RetrieveSSMDefaultQL();
            if (res.HasError()) ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);    
            Cursor.Current = Cursors.Default;
            
            // refresh form
            RefreshSSM();
		}

		/// <summary>
		/// Refresh the SSM Information		
		/// </summary>
		private void RefreshSSM()
		{
            // erase the SSM settings
            checkBoxSSM.Checked = false;
            // All controls are reset first, so a default quality other than the two known strings
            // leaves both radio buttons unchecked.
            radioPrcPrs.Checked = false;
            radioePrc.Checked = false;            
            
            // Cast the model
            Model33xx model = mib.Model as Model33xx;

            // update the SSM mode
            if (model.Telu.Ssm.Mode == eOnOff.ON )
            {
                checkBoxSSM.Checked = true;
            }
                        
            if (model.Telu.Ssm.DefaultQuality.Equals("PRC_PRS"))
            {
                radioPrcPrs.Checked = true;
            }
            else if (model.Telu.Ssm.DefaultQuality.Equals("EPRC"))
            {
                radioePrc.Checked = true;
            }
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer component container; the base class handles the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		
		#region Windows Form Designer generated code
         /// <summary>
        /// 
        /// </summary>
        private void InitializeComponent()
		{
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.radioPrcPrs = new System.Windows.Forms.RadioButton();
			this.radioePrc = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxSSM = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(267, 109);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
			this.buttonRefresh.TabIndex = 38;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(180, 109);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 37;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(93, 109);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 36;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(6, 109);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 35;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(2, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 13);
			this.label5.TabIndex = 44;
			this.label5.Text = "Default Quality :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// radioPrcPrs
			// 
			this.radioPrcPrs.AutoSize = true;
			this.radioPrcPrs.Location = new System.Drawing.Point(164, 43);
			this.radioPrcPrs.Name = "radioPrcPrs";
			this.radioPrcPrs.Size = new System.Drawing.Size(75, 17);
			this.radioPrcPrs.TabIndex = 43;
			this.radioPrcPrs.TabStop = true;
			this.radioPrcPrs.Text = "PRC_PRS";
			this.radioPrcPrs.UseVisualStyleBackColor = true;
			// 
			// radioePrc
			// 
			this.radioePrc.AutoSize = true;
			this.radioePrc.Location = new System.Drawing.Point(90, 43);
			this.radioePrc.Name = "radioePrc";
			this.radioePrc.Size = new System.Drawing.Size(53, 17);
			this.radioePrc.TabIndex = 42;
			this.radioePrc.TabStop = true;
			this.radioePrc.Text = "ePRC";
			this.radioePrc.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.checkBoxSSM);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.radioPrcPrs);
			this.panel1.Controls.Add(this.radioePrc);
			this.panel1.Location = new System.Drawing.Point(10, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(325, 82);
			this.panel1.TabIndex = 43;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 46;
			this.label1.Text = "SSM Mode :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBoxSSM
			// 
			this.checkBoxSSM.AutoSize = true;
			this.checkBoxSSM.Location = new System.Drawing.Point(90, 18);
			this.checkBoxSSM.Name = "checkBoxSSM";
			this.checkBoxSSM.Size = new System.Drawing.Size(65, 17);
			this.checkBoxSSM.TabIndex = 45;
			this.checkBoxSSM.Text = "Enabled";
			this.checkBoxSSM.UseVisualStyleBackColor = true;
			// 
			// SSMDefaultsQuality
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(350, 144);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "SSMDefaultsQuality";
			this.Text = "SSM";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
