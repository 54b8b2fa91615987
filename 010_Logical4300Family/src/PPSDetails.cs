/*
 * Dialog that reads and writes the polarity, width and delay of PPS output 4 through the
 * IHoldover4300Mib passed to the constructor. Loading the form runs the same refresh as the
 * Refresh button: it asks the device for the output configuration, then copies the values cached
 * in mib.Model.InOut into the radio buttons and spin boxes. OK and Apply both go through
 * ApplyChange, which sends the current control values back. OK closes the form only when that send
 * succeeds, while Cancel closes without sending. Errors in either direction are shown in a message
 * box.
 */
using CYMETRA;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Logical4300Family
{
    public class PPSDetails : AdvForm
    {
        /// <summary>
        /// Every handler reads or writes the device through this object, so the constructor must
        /// receive a usable instance.
        /// </summary>
        IHoldover4300Mib mib;

        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;
        private Label label4;
        private Label label3;
        private Label label2;
        private NumericUpDown numericDelay;
        private Label label1;
        private NumericUpDown numericWidth;
        private NGGroup ngGroup4;
        private RadioButton radioNeg;
        private RadioButton radioPos;
        private NGGroup ngGroup5;

        public PPSDetails(IHoldover4300Mib mib)
        {
            InitializeComponent();

            this.mib = mib;

            // These run after InitializeComponent so they replace the colors the designer code
            // sets up.
            buttonOK.ForeColor = TextColor;
            buttonCancel.ForeColor = TextColor;
            buttonApply.ForeColor = TextColor;
            buttonRefresh.ForeColor = TextColor;
            buttonOK.BackColor = DarkBackColor;
            buttonCancel.BackColor = DarkBackColor;
            buttonApply.BackColor = DarkBackColor;
            buttonRefresh.BackColor = DarkBackColor;
        }


        #region event handlers

        void OnLoad(Object sender, EventArgs e)
        {
            OnRefresh(sender, e);
        }

        void OnOK(Object sender, EventArgs e)
        {
            // On a failed send the dialog stays open so the values can be corrected, and
            // ApplyChange has already shown the error.
            if (ApplyChange())
                Close();
        }

        void OnCancel(Object sender, EventArgs e)
        {
            Close();
        }

        void OnApply(Object sender, EventArgs e)
        {
            ApplyChange();
        }

        private bool ApplyChange()
        {
            // These casts cannot overflow, because the spin boxes cap width at 250000 and delay at
            // 999999990, both inside Int32.
            Int32 outputWidth = (Int32)numericWidth.Value;
            Int32 outputDelay = (Int32)numericDelay.Value;
            bool isPositive;

            // Only the positive radio is tested, so if neither is checked the output is sent as
            // negative.
            if (radioPos.Checked)
                isPositive = true;
            else
                isPositive = false;


            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.SendPPSOutputConfig(4, outputWidth, outputDelay, isPositive);
            if (!res.HasError())
            {
                Cursor.Current = Cursors.Default;

                return true;
            }
            else
            {
                // The cursor is reset before the message box so the box is not shown under a wait
                // cursor.
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        private void OnRefresh(Object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This call fetches the configuration first, and the Get calls below then read it from
            // mib.Model.InOut. If a getter returns false, its control keeps the value it already
            // shows.
            CmdResult res = mib.RetrievePPSOutputConfig(4);
            if (!res.HasError())
            {
                bool isPositive = false;
                if (this.mib.Model.InOut.GetPPSOutputPolarity(4, ref isPositive))
                {
                    if (isPositive)
                    {
                        radioPos.Checked = true;
                        radioNeg.Checked = false;
                    }
                    else
                    {
                        radioPos.Checked = false;
                        radioNeg.Checked = true;
                    }
                }

                int outputWidth = 0;
                if (this.mib.Model.InOut.GetPPSOutputWidth(4, ref outputWidth))
                {
                    // NumericUpDown throws when Value is set outside Minimum to Maximum, so the
                    // reported value is clamped first. For example, a width of 300000 shows as
                    // 250000 and 0 shows as 1.
                    if ((decimal)outputWidth > numericWidth.Maximum)
                        numericWidth.Value = numericWidth.Maximum;
                    else if ((decimal)outputWidth < numericWidth.Minimum)
                        numericWidth.Value = numericWidth.Minimum;
                    else
                        numericWidth.Value = (decimal)outputWidth;
                }

                int outputDelay = 0;
                if (this.mib.Model.InOut.GetPPSOutputDelay(4, ref outputDelay))
                {
                    // Delay uses the same clamp over 0 to 999999990, so a negative reported delay
                    // shows as 0.
                    if ((decimal)outputDelay > numericDelay.Maximum)
                        numericDelay.Value = numericDelay.Maximum;
                    else if ((decimal)outputDelay < numericDelay.Minimum)
                        numericDelay.Value = numericDelay.Minimum;
                    else
                        numericDelay.Value = (decimal)outputDelay;
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is freed only on an explicit Dispose, not from a finalizer, and
            // base.Dispose then releases the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonApply = new System.Windows.Forms.Button();
            buttonRefresh = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            numericDelay = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            numericWidth = new System.Windows.Forms.NumericUpDown();
            ngGroup4 = new CYMETRA.NGGroup();
            radioNeg = new System.Windows.Forms.RadioButton();
            radioPos = new System.Windows.Forms.RadioButton();
            ngGroup5 = new CYMETRA.NGGroup();
            ((System.ComponentModel.ISupportInitialize)(numericDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericWidth)).BeginInit();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(14, 104);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 34;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += OnOK;
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point(105, 104);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 35;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += OnCancel;
            // 
            // buttonApply
            // 
            buttonApply.Location = new System.Drawing.Point(196, 104);
            buttonApply.Name = "buttonApply";
            buttonApply.Size = new System.Drawing.Size(75, 23);
            buttonApply.TabIndex = 36;
            buttonApply.Text = "Apply";
            buttonApply.UseVisualStyleBackColor = true;
            buttonApply.Click += OnApply;
            // 
            // buttonRefresh
            // 
            buttonRefresh.Location = new System.Drawing.Point(287, 104);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new System.Drawing.Size(75, 23);
            buttonRefresh.TabIndex = 37;
            buttonRefresh.Text = "Refresh";
            buttonRefresh.UseVisualStyleBackColor = true;
            buttonRefresh.Click += OnRefresh;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            label4.Location = new System.Drawing.Point(114, 69);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(34, 13);
            label4.TabIndex = 68;
            label4.Text = "Delay";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            label3.Location = new System.Drawing.Point(114, 43);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(35, 13);
            label3.TabIndex = 67;
            label3.Text = "Width";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            label2.Location = new System.Drawing.Point(250, 70);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(108, 13);
            label2.TabIndex = 66;
            label2.Text = "[ns] (0 to 999999990)";
            // 
            // numericDelay
            // 
            numericDelay.Location = new System.Drawing.Point(156, 66);
            numericDelay.Maximum = new decimal(new int[] { 999999990, 0, 0, 0 });
            numericDelay.Name = "numericDelay";
            numericDelay.Size = new System.Drawing.Size(89, 20);
            numericDelay.TabIndex = 65;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            label1.Location = new System.Drawing.Point(250, 44);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(90, 13);
            label1.TabIndex = 64;
            label1.Text = "[µs] (1 to 250000)";
            // 
            // numericWidth
            // 
            numericWidth.Location = new System.Drawing.Point(156, 40);
            numericWidth.Maximum = new decimal(new int[] { 250000, 0, 0, 0 });
            numericWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericWidth.Name = "numericWidth";
            numericWidth.Size = new System.Drawing.Size(75, 20);
            numericWidth.TabIndex = 63;
            numericWidth.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // ngGroup4
            // 
            ngGroup4.BackColor = SystemColors.Control;
            ngGroup4.Highlight = false;
            ngGroup4.Location = new System.Drawing.Point(109, 12);
            ngGroup4.Name = "ngGroup4";
            ngGroup4.Size = new System.Drawing.Size(253, 86);
            ngGroup4.Small = false;
            ngGroup4.State = CYMETRA.CtrlState.Normal;
            ngGroup4.TabIndex = 62;
            ngGroup4.Text = "PPS Width and Delay";
            // 
            // radioNeg
            // 
            radioNeg.AutoSize = true;
            radioNeg.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            radioNeg.Location = new System.Drawing.Point(24, 68);
            radioNeg.Name = "radioNeg";
            radioNeg.Size = new System.Drawing.Size(68, 17);
            radioNeg.TabIndex = 61;
            radioNeg.TabStop = true;
            radioNeg.Text = "Negative";
            radioNeg.UseVisualStyleBackColor = false;
            // 
            // radioPos
            // 
            radioPos.AutoSize = true;
            radioPos.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            radioPos.Location = new System.Drawing.Point(24, 44);
            radioPos.Name = "radioPos";
            radioPos.Size = new System.Drawing.Size(62, 17);
            radioPos.TabIndex = 60;
            radioPos.TabStop = true;
            radioPos.Text = "Positive";
            radioPos.UseVisualStyleBackColor = false;
            // 
            // ngGroup5
            // 
            ngGroup5.BackColor = SystemColors.Control;
            ngGroup5.Highlight = false;
            ngGroup5.Location = new System.Drawing.Point(12, 12);
            ngGroup5.Name = "ngGroup5";
            ngGroup5.Size = new System.Drawing.Size(91, 86);
            ngGroup5.Small = false;
            ngGroup5.State = CYMETRA.CtrlState.Normal;
            ngGroup5.TabIndex = 59;
            ngGroup5.Text = "PPS Polarity";
            // 
            // PPSDetails
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(376, 140);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(numericDelay);
            Controls.Add(label1);
            Controls.Add(numericWidth);
            Controls.Add(ngGroup4);
            Controls.Add(radioNeg);
            Controls.Add(radioPos);
            Controls.Add(ngGroup5);
            Controls.Add(buttonRefresh);
            Controls.Add(buttonApply);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "PPSDetails";
            Text = "PPS Details";
            Load += OnLoad;
            ((System.ComponentModel.ISupportInitialize)(numericDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericWidth)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }



        #endregion
    }
}
