/*
 * Dialog that reads the DDS profile from the device when it loads and shows it in a spinner
 * limited to 1 to 8. On OK it sends the chosen profile and closes only if the send succeeded. Both
 * the read and the send go through the MIB object passed in: the read stores the profile there and
 * GetMibDdsProfile fetches it back. Cancel closes without sending.
 */
#region Using directives

using System;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Reads and sets the DDS profile (DDS_PROF, 1 to 8).
    /// </summary>
    public class DdsProfileDetails : AdvForm
    {
        #region Private Members
        private ICesiumMib mib = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private NGGroup ngGroup2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericProfile;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public DdsProfileDetails(string windowText, ICesiumMib mib)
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
            // A failed read is reported but loading goes on, so the spinner shows whatever profile
            // the MIB already holds, if that is in range.
            CmdResult result = mib.RetrieveDdsProfile();
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            int profile = mib.GetMibDdsProfile();
            // A stored value outside 1 to 8, such as 0 or 9, would make NumericUpDown throw, so it
            // is ignored and the spinner stays at its default of 1.
            if (profile >= numericProfile.Minimum && profile <= numericProfile.Maximum)
            {
                numericProfile.Value = profile;
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult error = mib.SendDdsProfile((int)numericProfile.Value);
            Cursor.Current = Cursors.Default;
            // On a send error the dialog stays open with the chosen value, so the user can retry
            // or cancel.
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.numericProfile = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericProfile)).BeginInit();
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
            this.ngGroup2.Text = "DDS Profile";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(30, 52);
            this.label1.Name = "label1";
            this.label1.TabIndex = 19;
            this.label1.Text = "Profile (1 to 8) :";
            // 
            // numericProfile
            // 
            this.numericProfile.Location = new System.Drawing.Point(140, 50);
            this.numericProfile.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericProfile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericProfile.Name = "numericProfile";
            this.numericProfile.Size = new System.Drawing.Size(60, 20);
            this.numericProfile.TabIndex = 20;
            this.numericProfile.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // DdsProfileDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 131);
            this.Controls.Add(this.numericProfile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DdsProfileDetails";
            this.Text = "DdsProfileDetails";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericProfile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
