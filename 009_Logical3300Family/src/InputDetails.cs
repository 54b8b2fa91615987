/*
 * A fixed dialog that shows and edits a device's PPS input settings: input impedance (50 Ohm or 1
 * MOhm) and sync trigger edge. On load it enables Apply and OK according to the logged user's
 * authority, then reads the current values from the device into two radio pairs. Apply and OK
 * write impedance, then polarity, and stop at the first failed command. OK closes the dialog only
 * when both writes succeed; Cancel closes it without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
	/// <summary>
	/// Summary description for form.
	/// </summary>
	public class InputDetails : CYMETRA.AdvForm
	{
        /// <summary>
        /// The caller supplies this device interface. It provides the logged user, the model
        /// holding the PPS object, and the retrieve and send commands used here.
        /// </summary>
        private ITorvalix33xxMib mib;

        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private CYMETRA.NGGroup ngGroup1;
        private Panel panel1;
        private Label label5;
        /// <summary>
        /// Each radio pair sits in its own panel, so picking an impedance does not clear the
        /// polarity choice. WinForms makes radio buttons exclusive only within their parent
        /// container.
        /// </summary>
        private RadioButton radioImpedance1MOhm;
        private RadioButton radioImpedance50Ohm;
        private Panel panel2;
        private Label label1;
        private RadioButton radioPolarityNeg;
        private RadioButton radioPolarityPos;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public InputDetails(string windowText, ITorvalix33xxMib mib)
		{
			InitializeComponent();
            this.Text = windowText;
            this.mib = mib;
            ApplyAdvaControlFormat(this);
			this.Select();
		}
        
		private void OnLoad(object sender, EventArgs e)
		{
            // Apply and OK are gated at Tech authority. Refresh then fills the radios, so the
            // dialog opens with the device's values when the read succeeds.
            SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[] { buttonApply, buttonOK}, CYMETRA.eUserAuthority.Tech);
			OnRefresh(sender,e);
		}

		private void OnOK(object sender, EventArgs e)
		{
            // A failed write has already shown its error. Returning here keeps the dialog open so
            // the user can correct it.
            if (!ApplyChange()) return;
			this.Close();	// Permettre la fermeture de la boîte
		}

		private void OnCancel(object sender, EventArgs e)
		{
			this.Close();	// Permettre la fermeture de la boîte
		}

		private void OnApply(object sender, EventArgs e)
		{
            ApplyChange();
		}

		/// <summary>
		/// Returns true only when both commands succeed. The wait cursor is reset on every exit
		/// path, before any message box appears.
		/// </summary>
		private bool ApplyChange()
		{
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            CmdResult res;
            eImpedance impedance;

            if (this.radioImpedance50Ohm.Checked) impedance = eImpedance.IMP_50_OHM;
            else impedance = eImpedance.IMP_1_MOHM;

            // Impedance is sent first. If it fails, polarity is never sent; if polarity fails, the
            // impedance change is already applied.
            res = mib.SendPPSInputImpedance(impedance);
            if (res.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                AdvForm.ShowMessageBox(res.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            ePolarity pol;
            if (this.radioPolarityPos.Checked) pol = ePolarity.Positive;
            else pol = ePolarity.Negative;

            res = mib.SendPPSInputPolarity(pol);
            if (res.HasError())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                AdvForm.ShowMessageBox(res.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return true;
		}

        private void OnRefresh(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            CmdResult res;

            Model33xx model = mib.Model as Model33xx;
            PPS pps = model.Pps;

            res = mib.RetrievePPSInput();
            if (!res.HasError())
            {
                // The PPS getters are read only after RetrievePPSInput reports success.
                eImpedance impedance = pps.GetInputImpedance();
                ePolarity polarity = pps.GetInputPolarity();

                // Any impedance other than 50 Ohm selects 1 MOhm, and any polarity other than
                // Positive selects falling edge.
                if (impedance == eImpedance.IMP_50_OHM) radioImpedance50Ohm.Checked = true;
                else radioImpedance1MOhm.Checked = true;

                if (polarity == ePolarity.Positive) radioPolarityPos.Checked = true;
                else radioPolarityNeg.Checked = true;


            }
            else
            {
                // When the read fails, the radios keep their previous state.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                AdvForm.ShowMessageBox(res.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);                
            }

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

		}
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.radioImpedance1MOhm = new System.Windows.Forms.RadioButton();
            this.radioImpedance50Ohm = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.radioPolarityNeg = new System.Windows.Forms.RadioButton();
            this.radioPolarityPos = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(257, 149);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 30;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(176, 149);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 29;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(95, 149);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 28;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 149);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 27;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(320, 131);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.NG_NORMAL;
            this.ngGroup1.TabIndex = 26;
            this.ngGroup1.Text = "PPS Input";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.radioImpedance1MOhm);
            this.panel1.Controls.Add(this.radioImpedance50Ohm);
            this.panel1.Location = new System.Drawing.Point(54, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 76);
            this.panel1.TabIndex = 42;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Impedance";
            // 
            // radioImpedance1MOhm
            // 
            this.radioImpedance1MOhm.AutoSize = true;
            this.radioImpedance1MOhm.Location = new System.Drawing.Point(14, 47);
            this.radioImpedance1MOhm.Name = "radioImpedance1MOhm";
            this.radioImpedance1MOhm.Size = new System.Drawing.Size(65, 17);
            this.radioImpedance1MOhm.TabIndex = 43;
            this.radioImpedance1MOhm.TabStop = true;
            this.radioImpedance1MOhm.Text = "1 MOhm";
            this.radioImpedance1MOhm.UseVisualStyleBackColor = true;
            // 
            // radioImpedance50Ohm
            // 
            this.radioImpedance50Ohm.AutoSize = true;
            this.radioImpedance50Ohm.Location = new System.Drawing.Point(14, 27);
            this.radioImpedance50Ohm.Name = "radioImpedance50Ohm";
            this.radioImpedance50Ohm.Size = new System.Drawing.Size(62, 17);
            this.radioImpedance50Ohm.TabIndex = 42;
            this.radioImpedance50Ohm.TabStop = true;
            this.radioImpedance50Ohm.Text = "50 Ohm";
            this.radioImpedance50Ohm.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.radioPolarityNeg);
            this.panel2.Controls.Add(this.radioPolarityPos);
            this.panel2.Location = new System.Drawing.Point(195, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(109, 76);
            this.panel2.TabIndex = 43;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Sync Trigger";
            // 
            // radioPolarityNeg
            // 
            this.radioPolarityNeg.AutoSize = true;
            this.radioPolarityNeg.Location = new System.Drawing.Point(13, 47);
            this.radioPolarityNeg.Name = "radioPolarityNeg";
            this.radioPolarityNeg.Size = new System.Drawing.Size(82, 17);
            this.radioPolarityNeg.TabIndex = 43;
            this.radioPolarityNeg.TabStop = true;
            this.radioPolarityNeg.Text = "Falling edge";
            this.radioPolarityNeg.UseVisualStyleBackColor = true;
            // 
            // radioPolarityPos
            // 
            this.radioPolarityPos.AutoSize = true;
            this.radioPolarityPos.Location = new System.Drawing.Point(13, 27);
            this.radioPolarityPos.Name = "radioPolarityPos";
            this.radioPolarityPos.Size = new System.Drawing.Size(81, 17);
            this.radioPolarityPos.TabIndex = 42;
            this.radioPolarityPos.TabStop = true;
            this.radioPolarityPos.Text = "Rising edge";
            this.radioPolarityPos.UseVisualStyleBackColor = true;
            // 
            // InputDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 182);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "InputDetails";
            this.Text = "PPS Input Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
