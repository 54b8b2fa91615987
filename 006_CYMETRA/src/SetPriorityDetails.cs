/*
 * A fixed dialog lets the user choose whether the GNSS input or the auxiliary input comes first in
 * the input priority order. On load, and on Refresh, it reads the priorities from the device
 * through the MIB and sets the radio buttons from the model. Clicking either radio button marks
 * the dialog as changed. OK and Apply send the new order only when something changed. OK closes
 * the dialog only if that send succeeds.
 */
using System.Windows.Forms;

namespace CYMETRA
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
    public class SetPriorityDetails : AdvForm
    {
        /// <summary>
        /// Used both to read priorities (through RetrievePriorities and then Model.InOut) and to
        /// send them.
        /// </summary>
        private ICommonMib mib;
        /// <summary>
        /// Set by clicks on either radio button. Cleared after a successful refresh or send.
        /// ApplyChange sends nothing while it is false.
        /// </summary>
        private bool IsChanged;

        private System.ComponentModel.IContainer components = null;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;
        private NGGroup ngGroup1;
        private Panel panel1;
        private RadioButton radioAuxInput;
        private RadioButton radioGPSInput;

        public SetPriorityDetails(ICommonMib mib)
        {
            InitializeComponent();
            this.mib = mib;
            this.IsChanged = false;
            ApplySelmevoControlFormat(this);
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            OnRefresh(sender, e);
        }

        private void OnOK(object sender, System.EventArgs e)
        {
            // Closes when nothing changed or the send succeeded. On failure the error box has
            // already been shown and the dialog stays open.
            if (ApplyChange())
                this.Close();
        }

        private void OnCancel(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void OnApply(object sender, System.EventArgs e)
        {
            // The result is ignored because ApplyChange already reports any error itself.
            ApplyChange();
        }

        private bool ApplyChange()
        {
            if (!this.IsChanged)
            {
                // Returning true here lets OK close the dialog without contacting the device.
                return true;
            }

            CmdResult cr;
            // Index 0 holds the first input and index 1 the second. For example, with GNSS checked
            // the array becomes { GPS, Aux }.
            int[] sendPriorities = { 0, 0 };

            // Only the GNSS button is tested. If neither button is checked, the else branch sends
            // Aux first.
            if (this.radioGPSInput.Checked)
            {
                sendPriorities[0] = (int)eInOutDest.GPS;
                sendPriorities[1] = (int)eInOutDest.Aux;
            }
            else
            {
                sendPriorities[0] = (int)eInOutDest.Aux;
                sendPriorities[1] = (int)eInOutDest.GPS;
            }

            Cursor.Current = Cursors.WaitCursor;
            cr = mib.SendPriorities(sendPriorities);

            // The cursor is restored in both branches, so an error box never appears over a wait
            // cursor.
            if (!cr.HasError())
            {
                Cursor.Current = Cursors.Default;
                // Clearing the flag means a second Apply or OK sends nothing until another click.
                this.IsChanged = false;
                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        private void OnRefresh(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult cr;

            // The model is read only after this call succeeds. On error the radio buttons keep
            // their previous state.
            cr = mib.RetrievePriorities();

            if (!cr.HasError())
            {
                int high = mib.Model.InOut.GetPriority((int)eInOutDest.GPS);
                int low = mib.Model.InOut.GetPriority((int)eInOutDest.Aux);

                // If the value read under the GPS key is GPS, the GNSS button is checked.
                // Otherwise, if the value under the Aux key is GPS, the auxiliary button is
                // checked. If neither holds, both buttons are cleared.
                if (high == (int)eInOutDest.GPS)
                {
                    this.radioGPSInput.Checked = true;
                }
                else if(low == (int)eInOutDest.GPS)
                {
                    this.radioAuxInput.Checked = true;
                }
                else
                {
                    this.radioGPSInput.Checked = false;
                    this.radioAuxInput.Checked = false;
                }

                // The freshly loaded selection is not treated as a user edit.
                this.IsChanged = false;
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                AdvForm.ShowMessageBox(cr.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void OnChange(object sender, System.EventArgs e)
        {
            this.IsChanged = true;
        }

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
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioAuxInput = new System.Windows.Forms.RadioButton();
            this.radioGPSInput = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 120);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 120);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 120);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(318, 102);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Inactive;
            this.ngGroup1.TabIndex = 7;
            this.ngGroup1.Text = "Select input priority";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioAuxInput);
            this.panel1.Controls.Add(this.radioGPSInput);
            this.panel1.Location = new System.Drawing.Point(49, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(256, 62);
            this.panel1.TabIndex = 8;
            // 
            // radioAuxInput
            // 
            this.radioAuxInput.AutoSize = true;
            this.radioAuxInput.Location = new System.Drawing.Point(83, 34);
            this.radioAuxInput.Name = "radioAuxInput";
            this.radioAuxInput.Size = new System.Drawing.Size(90, 17);
            this.radioAuxInput.TabIndex = 9;
            this.radioAuxInput.TabStop = true;
            this.radioAuxInput.Text = "Auxiliary Input";
            this.radioAuxInput.UseVisualStyleBackColor = true;
            this.radioAuxInput.Click += new System.EventHandler(this.OnChange);
            // 
            // radioGPSInput
            // 
            this.radioGPSInput.AutoSize = true;
            this.radioGPSInput.Location = new System.Drawing.Point(83, 11);
            this.radioGPSInput.Name = "radioGPSInput";
            this.radioGPSInput.Size = new System.Drawing.Size(82, 17);
            this.radioGPSInput.TabIndex = 8;
            this.radioGPSInput.TabStop = true;
            this.radioGPSInput.Text = "GNSS Input";
            this.radioGPSInput.UseVisualStyleBackColor = true;
            this.radioGPSInput.Click += new System.EventHandler(this.OnChange);
            // 
            // SetPriorityDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 153);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SetPriorityDetails";
            this.Text = "Set Priority";
            this.Load += new System.EventHandler(this.OnLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
