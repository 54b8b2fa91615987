/*
 * A dialog that shows and sets the buzzer mode through the mib interface. On load it asks the mib
 * for the module family; for PowerCharger it replaces the two designer options with three, then
 * refreshes from the mib. The combo index maps to an eBuzzer value in both directions, with a
 * separate mapping per family. IsChanged is set by any selection change and cleared after a
 * successful refresh or send, so OK and Apply send only after the user has changed something.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    public class BuzzerDetails : AdvForm
    {
        /// <summary>
        /// OnRefresh's programmatic selection also sets this flag, which is why OnRefresh clears it
        /// afterwards.
        /// </summary>
        private bool IsChanged;
        private ICesium3230BMib mib;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelFreq;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private NGGroup ngGroup2;
        private ComboBox comboBuzzer;

        public BuzzerDetails(string windowText, ICesium3230BMib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;
            this.IsChanged = false;

            ApplySelmevoControlFormat(this);
        }

        #region Events
        private void OnLoad(object sender, EventArgs e)
        {
            eModuleFamily family = default(eModuleFamily);
            string deviceName = null;

            mib.GetMibFamily(out family, out deviceName);

            if (family == eModuleFamily.PowerCharger)
            {
                comboBuzzer.Items.Clear();
                comboBuzzer.Items.Add("OFF");
                comboBuzzer.Items.Add("ON URGENT");
                comboBuzzer.Items.Add("ON GENERAL ALARM");
            }

            OnRefresh(sender, e);
        }
        private void OnOK(object sender, EventArgs e)
        {
            // Closes only when nothing needed sending or the send succeeded; on an error the
            // dialog stays open with the message shown.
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

        private bool ApplyChange()
        {
            eModuleFamily family = default(eModuleFamily);
            string deviceName = null;

            // Nothing to send counts as success, so OK can close.
            if (!IsChanged)
                return true;

            mib.GetMibFamily(out family, out deviceName);

            eBuzzer buzzer;
            // The family is read again here so the index is decoded against the same item list
            // OnLoad built.
            if (family == eModuleFamily.PowerCharger)
            {
                // For PowerCharger: index 1 means urgent, 2 means general alarm, and anything
                // else, including −1 for no selection, means Off. For other families only index 1
                // maps to OnBattery.
                if (comboBuzzer.SelectedIndex == 1)
                {
                    buzzer = eBuzzer.OnUrgentAlarm;
                }
                else if (comboBuzzer.SelectedIndex == 2)
                {
                    buzzer = eBuzzer.OnGeneralAlarm;
                }
                else
                {
                    buzzer = eBuzzer.Off;
                }
            }
            else
            {
                if (comboBuzzer.SelectedIndex == 1)
                {
                    buzzer = eBuzzer.OnBattery;
                }
                else
                {
                    buzzer = eBuzzer.Off;
                }
            }
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = this.mib.SendBuzzer(buzzer);

            // On failure IsChanged stays true, so a later Apply or OK sends the value again.
            if (!result.HasError())
            {
                this.IsChanged = false;
                Cursor.Current = Cursors.Default;

                return true;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveBuzzer();

            if (!result.HasError())
            {
                // The buzzer value is read from the model only after RetrieveBuzzer has reported
                // no error.
                Model3230B model = this.mib.Model as Model3230B;

                eModuleFamily family = default(eModuleFamily);
                string deviceName = null;

                mib.GetMibFamily(out family, out deviceName);

                if (family == eModuleFamily.PowerCharger)
                {
                    switch(model.GetBuzzer())
                    {
                        case eBuzzer.OnUrgentAlarm:
                            comboBuzzer.SelectedIndex = 1;
                            break;
                        case eBuzzer.OnGeneralAlarm:
                            comboBuzzer.SelectedIndex = 2;
                            break;

                        default:
                            comboBuzzer.SelectedIndex = 0;
                            break;
                    }
                }
                else
                {
                    // For other families, any value except Off is shown as index 1.
                    if (model.GetBuzzer() == eBuzzer.Off)
                        comboBuzzer.SelectedIndex = 0;
                    else
                        comboBuzzer.SelectedIndex = 1;
                }

                // This must come after the SelectedIndex assignments, because their change events
                // set IsChanged.
                this.IsChanged = false;
            }
            else
            {
                Cursor.Current = Cursors.Default;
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
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.comboBuzzer = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelFreq
            // 
            this.labelFreq.AutoSize = true;
            this.labelFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(197)))), ((int)(((byte)(207)))));
            this.labelFreq.Location = new System.Drawing.Point(78, 56);
            this.labelFreq.Name = "labelFreq";
            this.labelFreq.Size = new System.Drawing.Size(39, 13);
            this.labelFreq.TabIndex = 40;
            this.labelFreq.Text = "Buzzer";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(274, 104);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 38;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(187, 104);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 37;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(100, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 36;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(13, 104);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 35;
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
            this.ngGroup2.TabIndex = 34;
            this.ngGroup2.Text = "Buzzer";
            // 
            // comboBuzzer
            // 
            this.comboBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBuzzer.FormattingEnabled = true;
            this.comboBuzzer.Items.AddRange(new object[] {
            "OFF",
            "ON BATTERY"});
            this.comboBuzzer.Location = new System.Drawing.Point(123, 53);
            this.comboBuzzer.Name = "comboBuzzer";
            this.comboBuzzer.Size = new System.Drawing.Size(121, 21);
            this.comboBuzzer.TabIndex = 41;
            this.comboBuzzer.SelectedIndexChanged += new System.EventHandler(this.OnChange);
            // 
            // BuzzerDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 137);
            this.Controls.Add(this.comboBuzzer);
            this.Controls.Add(this.labelFreq);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "BuzzerDetails";
            this.Text = "Buzzer Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
