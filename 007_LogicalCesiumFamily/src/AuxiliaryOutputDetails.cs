/*
 * Dialog that reads and sets the auxiliary output signal as one of 1, 5 or 10 MHz. On load it asks
 * the device for the current signal and checks the matching radio button. When the read fails, it
 * still uses the mib's stored value. On OK it maps the checked button to a signal type, refuses an
 * empty choice, sends the signal, and closes only when the send succeeds.
 */
#region Using directives

using System;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Reads and sets the signal of the auxiliary output (AUX_OUTPUT).
    /// </summary>
    public class AuxiliaryOutputDetails : AdvForm
    {
        #region Private Members
        private ICesiumMib mib = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private NGGroup ngGroup2;
        private System.Windows.Forms.RadioButton radio1Mhz;
        private System.Windows.Forms.RadioButton radio5Mhz;
        private System.Windows.Forms.RadioButton radio10Mhz;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public AuxiliaryOutputDetails(string windowText, ICesiumMib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;

            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        #region MessageHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveAuxOutput();
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Any other value, such as Na, leaves all three buttons unchecked, and OK then asks
            // for a selection.
            switch (mib.GetMibAuxOutput())
            {
                case eSignalType.Mhz1:
                    radio1Mhz.Checked = true;
                    break;
                case eSignalType.Mhz5:
                    radio5Mhz.Checked = true;
                    break;
                case eSignalType.Mhz10:
                    radio10Mhz.Checked = true;
                    break;
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            // Na marks "no button checked" until one of the checks below matches.
            eSignalType type = eSignalType.Na;
            if (radio1Mhz.Checked)
                type = eSignalType.Mhz1;
            else if (radio5Mhz.Checked)
                type = eSignalType.Mhz5;
            else if (radio10Mhz.Checked)
                type = eSignalType.Mhz10;

            // Nothing is sent when no button is checked.
            if (type == eSignalType.Na)
            {
                AdvForm.ShowMessageBox("Please select an output signal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            CmdResult error = mib.SendAuxOutput(type);
            Cursor.Current = Cursors.Default;
            // On an error the dialog stays open with the selection kept.
            if (!error.HasError())
            {
                this.Close();
            }
            else
            {
                AdvForm.ShowMessageBox(error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The radio buttons sit directly on the form, not inside the group box, so the three form
        /// one mutually exclusive set. The group box, added last, is drawn behind them. The OK,
        /// Cancel and Load handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.radio1Mhz = new System.Windows.Forms.RadioButton();
            this.radio5Mhz = new System.Windows.Forms.RadioButton();
            this.radio10Mhz = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(94, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(175, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Passive;
            this.ngGroup2.Size = new System.Drawing.Size(238, 78);
            this.ngGroup2.TabIndex = 18;
            this.ngGroup2.Text = "Auxiliary Output";
            // 
            // radio1Mhz
            // 
            this.radio1Mhz.AutoSize = true;
            this.radio1Mhz.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radio1Mhz.Location = new System.Drawing.Point(30, 50);
            this.radio1Mhz.Name = "radio1Mhz";
            this.radio1Mhz.TabIndex = 19;
            this.radio1Mhz.Text = "1 MHz";
            // 
            // radio5Mhz
            // 
            this.radio5Mhz.AutoSize = true;
            this.radio5Mhz.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radio5Mhz.Location = new System.Drawing.Point(100, 50);
            this.radio5Mhz.Name = "radio5Mhz";
            this.radio5Mhz.TabIndex = 20;
            this.radio5Mhz.Text = "5 MHz";
            // 
            // radio10Mhz
            // 
            this.radio10Mhz.AutoSize = true;
            this.radio10Mhz.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.radio10Mhz.Location = new System.Drawing.Point(170, 50);
            this.radio10Mhz.Name = "radio10Mhz";
            this.radio10Mhz.TabIndex = 21;
            this.radio10Mhz.Text = "10 MHz";
            // 
            // AuxiliaryOutputDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 131);
            this.Controls.Add(this.radio10Mhz);
            this.Controls.Add(this.radio5Mhz);
            this.Controls.Add(this.radio1Mhz);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AuxiliaryOutputDetails";
            this.Text = "AuxiliaryOutputDetails";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
