/*
 * Modal dialog that asks for a serial number and returns it through SerialNumber together with an
 * OK result. SerialNumber is set only when OK passes validation, so it is meaningful only after an
 * OK result. Enter and Escape trigger OK and Cancel because those buttons are the form's accept
 * and cancel buttons.
 */
#region Using directives

using System;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Asks for the serial number (0 to 99999) the switch to the CYMETRA protocol sends.
    /// </summary>
    public class EUDICSSerialNumberDetails : AdvForm
    {
        #region Private Members
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private NGGroup ngGroup2;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public EUDICSSerialNumberDetails()
        {
            InitializeComponent();

            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        /// <summary>
        /// The serial number entered, valid once the dialog returned OK.
        /// </summary>
        public int SerialNumber { get; private set; }

        #region MessageHandlers
        private void OnOK(object sender, EventArgs e)
        {
            int serialNumber;
            // Rejects text that does not convert to an int, and values outside 0 to 99999. The
            // five-character box limit still lets signs or letters through; for example "-1"
            // converts but fails the lower bound here.
            if (!MibConvert.ConvertToInt(textBoxSerialNumber.Text, out serialNumber) || serialNumber < 0 || serialNumber > 99999)
            {
                AdvForm.ShowMessageBox("Please enter a serial number between 0 and 99999", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The property is set before the OK result, so a caller reading it after ShowDialog
            // gets the validated number.
            SerialNumber = serialNumber;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // Leaves SerialNumber untouched, so it may hold 0 or an earlier value.
            this.DialogResult = DialogResult.Cancel;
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
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.ngGroup2.Text = "Serial Number";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(30, 52);
            this.label1.Name = "label1";
            this.label1.TabIndex = 19;
            this.label1.Text = "Serial Number :";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Location = new System.Drawing.Point(140, 50);
            this.textBoxSerialNumber.MaxLength = 5;
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.Size = new System.Drawing.Size(90, 20);
            this.textBoxSerialNumber.TabIndex = 20;
            // 
            // EUDICSSerialNumberDetails
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(262, 131);
            this.Controls.Add(this.textBoxSerialNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EUDICSSerialNumberDetails";
            this.Text = "EUDICS Serial Number";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
