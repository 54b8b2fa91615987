/*
 * Shows eight NTP MD5 key text boxes, loads them from the device model when the dialog opens, and
 * writes them back on OK or Apply. OnRefresh asks the mib to retrieve the keys, then copies
 * mib.Model.NTP.GetKey(1..8) into the boxes, and every edit sets IsChanged through TextChanged.
 * ApplyChange does nothing while IsChanged is false. Otherwise it checks all eight boxes with
 * CheckKeys before sending any key, then sends the keys one by one in key order. OK closes only
 * when ApplyChange succeeds, and Cancel closes without sending.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Logical5230Family
{
    public class NTPKeysDetails : AdvForm
    {
        #region Construction
        /// <summary>
        /// Used both to send commands and to read the cached model after a retrieve; OnRefresh
        /// reads the model only after RetrieveNTPKeys reports no error.
        /// </summary>
        private IGPS5230Mib mib;
        /// <summary>
        /// True once any key box has been edited since the last successful refresh or apply;
        /// ApplyChange skips validation and sending while it is false.
        /// </summary>
        private bool IsChanged = false;

        public NTPKeysDetails(IGPS5230Mib mib)
        {
            InitializeComponent();

            this.mib = mib;
            this.IsChanged = false;

            this.label1.BackColor = Color.FromArgb(180, 197, 207);
            this.label2.BackColor = Color.FromArgb(180, 197, 207);
            this.label3.BackColor = Color.FromArgb(180, 197, 207);
            this.label4.BackColor = Color.FromArgb(180, 197, 207);
            this.label5.BackColor = Color.FromArgb(180, 197, 207);
            this.label6.BackColor = Color.FromArgb(180, 197, 207);
            this.label7.BackColor = Color.FromArgb(180, 197, 207);
            this.label8.BackColor = Color.FromArgb(180, 197, 207);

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
            // Loading runs the same retrieve as the Refresh button, so the boxes hold device
            // values before the user can edit them; an NTP_RETRIEVE_FAIL result closes the dialog
            // during load.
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
        /// Returns true when nothing changed or all eight keys were sent, and false on a validation
        /// error or on the first failed send.
        /// </summary>
        private bool ApplyChange()
        {
            if (!this.IsChanged)
                return true;

            List<int> keyErrorNumber;
            // All eight boxes are checked before anything is sent, so a single bad key means no
            // key is sent.
            if (CheckKeys(out keyErrorNumber) == false)
            {
                StringBuilder sbErrNumber = new StringBuilder();
                // Joins the failing key numbers with commas and no trailing comma, e.g. keys 2 and
                // 5 give "2,5" and select the plural message.
                for (int i = 0; i < keyErrorNumber.Count; ++i)
                {
                    if (i != keyErrorNumber.Count - 1)
                    {
                        sbErrNumber.Append(string.Format("{0},", keyErrorNumber[i]));
                    }
                    else
                    {
                        sbErrNumber.Append(string.Format("{0}", keyErrorNumber[i]));
                    }
                }
                string mbMsg;
                if (keyErrorNumber.Count > 1)
                {
                    mbMsg = string.Format("Please enter a valid alphanumeric key for keys {0} ! (0-9, A-Z)", sbErrNumber.ToString());
                }
                else
                {
                    mbMsg = string.Format("Please enter a valid alphanumeric key for key {0} ! (0-9, A-Z)", sbErrNumber.ToString());
                }
                MessageBox.Show(mbMsg, StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string[] keys = new string[8];
            keys[0] = this.textKey1.Text;
            keys[1] = this.textKey2.Text;
            keys[2] = this.textKey3.Text;
            keys[3] = this.textKey4.Text;
            keys[4] = this.textKey5.Text;
            keys[5] = this.textKey6.Text;
            keys[6] = this.textKey7.Text;
            keys[7] = this.textKey8.Text;
            Cursor.Current = Cursors.WaitCursor;
            // Keys go out in order 1 to 8, numbered from 1 for the device. A failure stops the
            // loop, so earlier keys are already sent while IsChanged stays true, and the next
            // apply resends all eight.
            for (int i = 0; i < 8; ++i)
            {
                CmdResult result = this.mib.SendNTPKey(i + 1, keys[i]);
                if (result.HasError())
                {
                    Cursor.Current = Cursors.Default;
                    AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            Cursor.Current = Cursors.Default;
            // Cleared only after all eight sends succeed.
            this.IsChanged = false;

            return true;
        }

        /// <summary>
        /// Fills keyErrorNumber with the 1-based number of each box whose text is not exactly eight
        /// characters from 0-9 and A-Z, and returns true only when that list is empty.
        /// </summary>
        private bool CheckKeys(out List<int> keyErrorNumber)
        {
            List<TextBox> textBoxKey = new List<TextBox>();
            textBoxKey.Add(this.textKey1);
            textBoxKey.Add(this.textKey2);
            textBoxKey.Add(this.textKey3);
            textBoxKey.Add(this.textKey4);
            textBoxKey.Add(this.textKey5);
            textBoxKey.Add(this.textKey6);
            textBoxKey.Add(this.textKey7);
            textBoxKey.Add(this.textKey8);
            keyErrorNumber = new List<int>();
            for (int i = 0; i < 8; ++i)
            {
                if (string.IsNullOrEmpty(textBoxKey[i].Text) || textBoxKey[i].Text.Length != 8)
                {
                    keyErrorNumber.Add(i + 1);
                    continue;
                }
                const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                // TrimEnd strips trailing allowed characters, so any text left over holds a
                // character outside the set. "ABCD12e3" trims to "ABCD12e" and fails, while
                // "ABCD1234" trims to empty and passes, so lowercase letters are rejected.
                if (textBoxKey[i].Text.TrimEnd(chars.ToCharArray()).Length > 0)
                {
                    keyErrorNumber.Add(i + 1);
                    continue;
                }
            }
            if (keyErrorNumber.Count > 0)
            {
                return false;
            }
            return true;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = this.mib.RetrieveNTPKeys();
            Cursor.Current = Cursors.Default;
            if (!result.HasError())
            {
                this.textKey1.Text = this.mib.Model.NTP.GetKey(1);
                this.textKey2.Text = this.mib.Model.NTP.GetKey(2);
                this.textKey3.Text = this.mib.Model.NTP.GetKey(3);
                this.textKey4.Text = this.mib.Model.NTP.GetKey(4);
                this.textKey5.Text = this.mib.Model.NTP.GetKey(5);
                this.textKey6.Text = this.mib.Model.NTP.GetKey(6);
                this.textKey7.Text = this.mib.Model.NTP.GetKey(7);
                this.textKey8.Text = this.mib.Model.NTP.GetKey(8);
                // Assigning the boxes above raises TextChanged and sets IsChanged, so it is reset
                // here to mark the shown values as matching the device.
                this.IsChanged = false;
            }
            else
            {
                // NTP_RETRIEVE_FAIL closes the dialog after the notice; any other error leaves the
                // form open with the boxes and IsChanged untouched.
                if (result.ErrorCode == eResult.NTP_RETRIEVE_FAIL)
                {
                    AdvForm.ShowMessageBox("Please wait a moment, NTP server is not ready !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Wired to TextChanged of all eight key boxes in InitializeComponent.
        /// </summary>
        private void OnChanged(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }
        #endregion

        #region Designer
        private IContainer components = null;
        private TextBox textKey1;
        private TextBox textKey2;
        private TextBox textKey3;
        private TextBox textKey6;
        private TextBox textKey5;
        private TextBox textKey4;
        private TextBox textKey8;
        private TextBox textKey7;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private NGGroup ngGroup2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Label names do not follow key order: each label's Text and Location pair it with a box,
        /// e.g. label3 reads "Key 4" at y 127 beside textKey4 at y 124. Box tab indices 0 to 7 run
        /// top to bottom in key order.
        /// </summary>
        private void InitializeComponent()
        {
            this.textKey1 = new TextBox();
            this.textKey2 = new TextBox();
            this.textKey3 = new TextBox();
            this.textKey6 = new TextBox();
            this.textKey5 = new TextBox();
            this.textKey4 = new TextBox();
            this.textKey8 = new TextBox();
            this.textKey7 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.buttonRefresh = new Button();
            this.buttonApply = new Button();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.ngGroup2 = new NGGroup();
            this.SuspendLayout();
            //
            // textKey1
            //
            this.textKey1.Location = new Point(142, 46);
            this.textKey1.Name = "textKey1";
            this.textKey1.Size = new Size(100, 20);
            this.textKey1.TabIndex = 0;
            this.textKey1.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey2
            //
            this.textKey2.Location = new Point(142, 72);
            this.textKey2.Name = "textKey2";
            this.textKey2.Size = new Size(100, 20);
            this.textKey2.TabIndex = 1;
            this.textKey2.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey3
            //
            this.textKey3.Location = new Point(142, 98);
            this.textKey3.Name = "textKey3";
            this.textKey3.Size = new Size(100, 20);
            this.textKey3.TabIndex = 2;
            this.textKey3.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey6
            //
            this.textKey6.Location = new Point(142, 176);
            this.textKey6.Name = "textKey6";
            this.textKey6.Size = new Size(100, 20);
            this.textKey6.TabIndex = 5;
            this.textKey6.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey5
            //
            this.textKey5.Location = new Point(142, 150);
            this.textKey5.Name = "textKey5";
            this.textKey5.Size = new Size(100, 20);
            this.textKey5.TabIndex = 4;
            this.textKey5.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey4
            //
            this.textKey4.Location = new Point(142, 124);
            this.textKey4.Name = "textKey4";
            this.textKey4.Size = new Size(100, 20);
            this.textKey4.TabIndex = 3;
            this.textKey4.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey8
            //
            this.textKey8.Location = new Point(142, 228);
            this.textKey8.Name = "textKey8";
            this.textKey8.Size = new Size(100, 20);
            this.textKey8.TabIndex = 7;
            this.textKey8.TextChanged += new EventHandler(this.OnChanged);
            //
            // textKey7
            //
            this.textKey7.Location = new Point(142, 202);
            this.textKey7.Name = "textKey7";
            this.textKey7.Size = new Size(100, 20);
            this.textKey7.TabIndex = 6;
            this.textKey7.TextChanged += new EventHandler(this.OnChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(102, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(34, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Key 1";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(102, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Key 2";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(102, 127);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Key 4";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(102, 101);
            this.label4.Name = "label4";
            this.label4.Size = new Size(34, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Key 3";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(102, 231);
            this.label5.Name = "label5";
            this.label5.Size = new Size(34, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Key 8";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new Point(102, 205);
            this.label6.Name = "label6";
            this.label6.Size = new Size(34, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Key 7";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(102, 179);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Key 6";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new Point(102, 153);
            this.label8.Name = "label8";
            this.label8.Size = new Size(34, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Key 5";
            //
            // buttonRefresh
            //
            this.buttonRefresh.Location = new Point(255, 282);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 77;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.OnRefresh);
            //
            // buttonApply
            //
            this.buttonApply.Location = new Point(174, 282);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(75, 23);
            this.buttonApply.TabIndex = 76;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.OnApply);
            //
            // buttonCancel
            //
            this.buttonCancel.Location = new Point(93, 282);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 75;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnCancel);
            //
            // buttonOK
            //
            this.buttonOK.Location = new Point(12, 282);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 74;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.OnOK);
            //
            // ngGroup2
            //
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Size = new Size(318, 264);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CtrlState.Normal;
            this.ngGroup2.TabIndex = 73;
            this.ngGroup2.Text = "MD5 Keys";
            //
            // NTPKeysDetails
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 317);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textKey8);
            this.Controls.Add(this.textKey7);
            this.Controls.Add(this.textKey6);
            this.Controls.Add(this.textKey5);
            this.Controls.Add(this.textKey4);
            this.Controls.Add(this.textKey3);
            this.Controls.Add(this.textKey2);
            this.Controls.Add(this.textKey1);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NTPKeysDetails";
            this.Text = "NTP Keys";
            this.Load += new EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
