/*
 * Lets the user choose which Sa bit, Sa4 to Sa8, carries SSM for one auxiliary input, picked by
 * the number passed to the constructor. On load and on Refresh it retrieves that input's setting
 * through the mib, then checks the matching radio button from mib.Model.InOut. A user click on any
 * radio sets IsChanged. ApplyChange sends the checked bit with SendInputSSMBit only while
 * IsChanged is true, and OK closes the dialog only when it returns true.
 */
using CYMETRA;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Logical5230Family
{
    public class SSMBitInputDetails : AdvForm
    {
        #region Construction
        private IGPS5230Mib mib;
        private bool IsChanged = false;

        /// <summary>
        /// Input number passed unchanged to every retrieve, model read and send in this form.
        /// </summary>
        private int number;
        public SSMBitInputDetails(int number, IGPS5230Mib mib)
        {
            this.number = number;
            InitializeComponent();

            this.mib = mib;
            this.IsChanged = false;

            this.radioSa4.BackColor = Color.FromArgb(180, 197, 207);
            this.radioSa5.BackColor = Color.FromArgb(180, 197, 207);
            this.radioSa6.BackColor = Color.FromArgb(180, 197, 207);
            this.radioSa7.BackColor = Color.FromArgb(180, 197, 207);
            this.radioSa8.BackColor = Color.FromArgb(180, 197, 207);

            this.buttonOK.ForeColor = AdvForm.TextColor;
            this.buttonCancel.ForeColor = AdvForm.TextColor;
            this.buttonApply.ForeColor = AdvForm.TextColor;
            this.buttonRefresh.ForeColor = AdvForm.TextColor;

            this.buttonOK.BackColor = AdvForm.DarkBackColor;
            this.buttonCancel.BackColor = AdvForm.DarkBackColor;
            this.buttonApply.BackColor = AdvForm.DarkBackColor;
            this.buttonRefresh.BackColor = AdvForm.DarkBackColor;
        }
        #endregion

        #region Events
        private void OnLoad(object sender, EventArgs e)
        {
            // Replaces the designer title "SSM Bit" before the first refresh.
            this.Text = "SSM Bit for Auxiliary Input";
            this.OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            if (this.ApplyChange())
            {
                this.Close();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            this.ApplyChange();
        }

        /// <summary>
        /// Returns true when nothing changed or the send succeeded, false otherwise.
        /// </summary>
        private bool ApplyChange()
        {
            if (!this.IsChanged)
                return true;

            eSaInBit saInBit;
            // With no radio checked, which the default case in OnRefresh can produce, the method
            // returns false without a message, so OK leaves the dialog open.
            if (this.radioSa4.Checked)
                saInBit = eSaInBit.SA4;
            else if (this.radioSa5.Checked)
                saInBit = eSaInBit.SA5;
            else if (this.radioSa6.Checked)
                saInBit = eSaInBit.SA6;
            else if (this.radioSa7.Checked)
                saInBit = eSaInBit.SA7;
            else if (this.radioSa8.Checked)
                saInBit = eSaInBit.SA8;
            else
                return false;

            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = this.mib.SendInputSSMBit(number, saInBit);
            Cursor.Current = Cursors.Default;
            // On success IsChanged is cleared so a later OK closes without resending; on failure
            // it stays true and the error is shown.
            if (!result.HasError())
            {
                this.IsChanged = false;
                return true;
            }
            AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            eSaInBit saInBit;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = this.mib.RetrieveInputSSMBit(number);
            Cursor.Current = Cursors.Default;
            if (!result.HasError())
            {
                // If the model lookup returns false, the radios keep their previous state, though
                // IsChanged is still reset below.
                if(this.mib.Model.InOut.GetInputSSMBit(number, out saInBit))
                {
                    switch(saInBit)
                    {
                        case eSaInBit.SA4:
                            this.radioSa4.Checked = true;
                            break;
                        case eSaInBit.SA5:
                            this.radioSa5.Checked = true;
                            break;
                        case eSaInBit.SA6:
                            this.radioSa6.Checked = true;
                            break;
                        case eSaInBit.SA7:
                            this.radioSa7.Checked = true;
                            break;
                        case eSaInBit.SA8:
                            this.radioSa8.Checked = true;
                            break;
                        // A value outside Sa4 to Sa8 clears every radio, leaving none checked.
                        default:
                            this.radioSa4.Checked = false;
                            this.radioSa5.Checked = false;
                            this.radioSa6.Checked = false;
                            this.radioSa7.Checked = false;
                            this.radioSa8.Checked = false;
                            break;
                    }
                }
                // Drops any pending user choice, so Apply after Refresh sends nothing until
                // another radio is clicked.
                this.IsChanged = false;
            }
            else
            {
                // Retrieve errors keep the dialog open with the radios unchanged.
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to Click, not CheckedChanged, of each radio, so only user clicks mark the form
        /// changed.
        /// </summary>
        private void OnChange(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }
        #endregion

        #region Designer
        private IContainer components = null;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;
        private NGGroup ngGroup1;
        private RadioButton radioSa4;
        private RadioButton radioSa5;
        private RadioButton radioSa6;
        private RadioButton radioSa7;
        private RadioButton radioSa8;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.buttonApply = new Button();
            this.buttonRefresh = new Button();
            this.ngGroup1 = new NGGroup();
            this.radioSa4 = new RadioButton();
            this.radioSa5 = new RadioButton();
            this.radioSa6 = new RadioButton();
            this.radioSa7 = new RadioButton();
            this.radioSa8 = new RadioButton();
            this.SuspendLayout();
            //
            // buttonOK
            //
            this.buttonOK.Location = new Point(12, 184);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.OnOK);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new Point(93, 184);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnCancel);
            //
            // buttonApply
            //
            this.buttonApply.Location = new Point(174, 184);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.OnApply);
            //
            // buttonRefresh
            //
            this.buttonRefresh.Location = new Point(255, 184);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            //
            // ngGroup1
            //
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new Size(318, 166);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CtrlState.Normal;
            this.ngGroup1.TabIndex = 4;
            this.ngGroup1.Text = "SSM Bit";
            //
            // radioSa4
            //
            this.radioSa4.AutoSize = true;
            this.radioSa4.Location = new Point(148, 46);
            this.radioSa4.Name = "radioSa4";
            this.radioSa4.Size = new Size(47, 17);
            this.radioSa4.TabIndex = 5;
            this.radioSa4.TabStop = true;
            this.radioSa4.Text = "Sa 4";
            this.radioSa4.UseVisualStyleBackColor = true;
            this.radioSa4.Click += new EventHandler(this.OnChange);
            //
            // radioSa5
            //
            this.radioSa5.AutoSize = true;
            this.radioSa5.Location = new Point(148, 69);
            this.radioSa5.Name = "radioSa5";
            this.radioSa5.Size = new Size(47, 17);
            this.radioSa5.TabIndex = 6;
            this.radioSa5.TabStop = true;
            this.radioSa5.Text = "Sa 5";
            this.radioSa5.UseVisualStyleBackColor = true;
            this.radioSa5.Click += new EventHandler(this.OnChange);
            //
            // radioSa6
            //
            this.radioSa6.AutoSize = true;
            this.radioSa6.Location = new Point(148, 92);
            this.radioSa6.Name = "radioSa6";
            this.radioSa6.Size = new Size(47, 17);
            this.radioSa6.TabIndex = 7;
            this.radioSa6.TabStop = true;
            this.radioSa6.Text = "Sa 6";
            this.radioSa6.UseVisualStyleBackColor = true;
            this.radioSa6.Click += new EventHandler(this.OnChange);
            //
            // radioSa7
            //
            this.radioSa7.AutoSize = true;
            this.radioSa7.Location = new Point(148, 115);
            this.radioSa7.Name = "radioSa7";
            this.radioSa7.Size = new Size(47, 17);
            this.radioSa7.TabIndex = 8;
            this.radioSa7.TabStop = true;
            this.radioSa7.Text = "Sa 7";
            this.radioSa7.UseVisualStyleBackColor = true;
            this.radioSa7.Click += new EventHandler(this.OnChange);
            //
            // radioSa8
            //
            this.radioSa8.AutoSize = true;
            this.radioSa8.Location = new Point(148, 138);
            this.radioSa8.Name = "radioSa8";
            this.radioSa8.Size = new Size(47, 17);
            this.radioSa8.TabIndex = 9;
            this.radioSa8.TabStop = true;
            this.radioSa8.Text = "Sa 8";
            this.radioSa8.UseVisualStyleBackColor = true;
            this.radioSa8.Click += new EventHandler(this.OnChange);
            //
            // SSMBitInputDetails
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(343, 219);
            this.Controls.Add(this.radioSa8);
            this.Controls.Add(this.radioSa7);
            this.Controls.Add(this.radioSa6);
            this.Controls.Add(this.radioSa5);
            this.Controls.Add(this.radioSa4);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SSMBitInputDetails";
            this.Text = "SSM Bit";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
