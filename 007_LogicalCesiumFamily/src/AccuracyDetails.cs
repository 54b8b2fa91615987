/*
 * Dialog that reads the clock's accuracy when it loads and sends a new value on OK. The load reads
 * from the device and then shows the mib's stored value even if the read failed. OK parses the
 * text, sends it, and closes only when the send succeeds. Otherwise the dialog stays open with the
 * entry kept.
 */
#region Using directives

using System;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Reads and sets the accuracy of the clock (ACCURACY, in 1e-12).
    /// </summary>
    public class AccuracyDetails : AdvForm
    {
        #region Private Members
        /// <summary>
        /// Given by the constructor and used by every handler, so it must be set before Load fires.
        /// </summary>
        private ICesiumMib mib = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private NGGroup ngGroup2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAccuracy;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public AccuracyDetails(string windowText, ICesiumMib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;

            // Formatting runs after InitializeComponent so that the designer's controls already
            // exist.
            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        #region MessageHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveAccuracy();
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs even after a failed read, showing whatever value the mib still holds.
            textBoxAccuracy.Text = mib.GetMibAccuracy().ToString(CultureInfo.InvariantCulture);
        }

        private void OnOK(object sender, EventArgs e)
        {
            double accuracy;
            // Unparsable text stops here before anything is sent, and the dialog stays open.
            if (!MibConvert.ConvertToDouble(textBoxAccuracy.Text, out accuracy))
            {
                AdvForm.ShowMessageBox("Please enter a valid accuracy !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            CmdResult error = mib.SendAccuracy(accuracy);
            Cursor.Current = Cursors.Default;
            // On an error the dialog stays open and keeps the typed value for correction.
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
        /// <summary>
        /// OnOK, OnCancel and OnLoad are attached here. The group box is added last, and because
        /// earlier-added controls are drawn on top, it sits behind the label and text box.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAccuracy = new System.Windows.Forms.TextBox();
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
            this.ngGroup2.Text = "Accuracy";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(30, 52);
            this.label1.Name = "label1";
            this.label1.TabIndex = 19;
            this.label1.Text = "Accuracy [1e-12] :";
            // 
            // textBoxAccuracy
            // 
            this.textBoxAccuracy.Location = new System.Drawing.Point(140, 50);
            this.textBoxAccuracy.Name = "textBoxAccuracy";
            this.textBoxAccuracy.Size = new System.Drawing.Size(90, 20);
            this.textBoxAccuracy.TabIndex = 20;
            // 
            // AccuracyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 131);
            this.Controls.Add(this.textBoxAccuracy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AccuracyDetails";
            this.Text = "AccuracyDetails";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
