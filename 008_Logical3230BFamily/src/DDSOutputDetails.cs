/*
 * Shows a single DDS output frequency in a dialog, where the user reads it from the device and
 * writes it back. On load and on Refresh, the frequency is fetched from the device, read out of
 * the mib model and shown in the text box. Any edit sets a dirty flag. Apply and OK parse the text
 * and send it only while that flag is set. Card 0 goes through the output-frequency calls and any
 * other card number through the expansion calls.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Frequency of a DDS output in Hz: card 0 is output 6 of the clock (OUTPUT_FREQ), cards 1
    /// and 2 are output 5 of the expansion cards.
    /// </summary>
    public class DDSOutputDetails : AdvForm
    {
        /// <summary>
        /// Set by every text edit and cleared after a successful send or a refresh; while it is
        /// false, ApplyChange sends nothing.
        /// </summary>
        private bool IsChanged;
        /// <summary>
        /// Zero picks the main output calls; any other value is passed as the expansion card
        /// number.
        /// </summary>
        private int card;
        private ICesium3230BMib mib;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.TextBox textFreq;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private NGGroup ngGroup2;

        public DDSOutputDetails(int card, string windowText, ICesium3230BMib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.card = card;
            this.mib = mib;
            this.IsChanged = false;

            ApplySelmevoControlFormat(this);
        }

        #region Events
        private void OnLoad(object sender, EventArgs e)
        {
            OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            // ApplyChange also returns true when nothing was edited, so OK with no edits just
            // closes.
            if (ApplyChange())
            {
                Close();
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            Close();
        }

        private void OnApply(object sender, EventArgs e)
        {
            ApplyChange();
        }

        /// <summary>
        /// Returns false on unparsable text or a device error and leaves IsChanged set, so a later
        /// Apply or OK sends again.
        /// </summary>
        private bool ApplyChange()
        {
            if (!IsChanged)
                return true;

            double freq;
            if (!MibConvert.ConvertToDouble(textFreq.Text, out freq))
            {
                AdvForm.ShowMessageBox("Invalid frequency value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Cursor.Current = Cursors.WaitCursor;
            CmdResult result;
            // The wait cursor is restored after the call returns, not on an exception.
            if (card == 0)
                result = mib.SendOutputFrequency(freq);
            else
                result = mib.SendExpansionOutputFrequency(card, freq);
            Cursor.Current = Cursors.Default;

            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            IsChanged = false;
            return true;
        }

        /// <summary>
        /// Sends the retrieve request first, then reads the value from the model, so the box shows
        /// whatever the model holds even when retrieval fails.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result;
            double freq = 0;
            if (card == 0)
            {
                result = mib.RetrieveOutputFrequency();
                mib.Model.InOut.GetOutputFrequency(6, out freq);
            }
            else
            {
                result = mib.RetrieveExpansionOutputFrequency(card);
                freq = mib.Model.Expansion.GetDDSFrequency(card);
            }
            Cursor.Current = Cursors.Default;

            // Invariant culture writes a dot as decimal separator on any locale, for example
            // 10000000.5 as "10000000.5".
            textFreq.Text = freq.ToString(CultureInfo.InvariantCulture);
            // Setting the text above fires OnChange, so the flag is cleared afterwards.
            IsChanged = false;

            // The error is shown only after the box is filled, so the model's value stays visible
            // behind the message.
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnChange(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }
        #endregion

        #region Windows Form Designer generated code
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
            this.labelFreq = new System.Windows.Forms.Label();
            this.textFreq = new System.Windows.Forms.TextBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.SuspendLayout();
            // 
            // labelFreq
            // 
            this.labelFreq.AutoSize = true;
            this.labelFreq.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelFreq.Location = new System.Drawing.Point(40, 56);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Text = "Frequency [Hz]";
            // 
            // textFreq
            // 
            this.textFreq.Location = new System.Drawing.Point(150, 53);
            this.textFreq.Name = "textFreq";
            this.textFreq.Size = new System.Drawing.Size(140, 20);
            this.textFreq.TextChanged += new System.EventHandler(this.OnChange);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(274, 104);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(187, 104);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(100, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(13, 104);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ngGroup2
            // 
            this.ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new System.Drawing.Size(336, 86);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Connected;
            this.ngGroup2.Text = "DDS Output";
            // 
            // DDSOutputDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 137);
            this.Controls.Add(this.textFreq);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DDSOutputDetails";
            this.Text = "DDS Output Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
