/*
 * Provides a dialog that shows and edits a device's LCD settings and its "LCD" user through mMib.
 * On load it enables the Apply, OK and user buttons according to the logged-in user's authority,
 * then refreshes. Refreshing asks mMib to retrieve each value, reads it back from the model's Lcd
 * object into its control, and clears that setting's change flag. Editing a control sets its flag
 * in mIsChanged. ApplyChange sends only the flagged values and clears each flag once its send
 * succeeds.
 */
using System;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    public class LCDDetails : CYMETRA.AdvForm
    {
        private System.Windows.Forms.Label labelPowerOffDelay;

        private System.Windows.Forms.Button buttonRefresh;

        private System.Windows.Forms.Button buttonApply;

        private System.Windows.Forms.Button buttonCancel;

        private System.Windows.Forms.Button ButtonOK;

        private CYMETRA.NGGroup ngGroupPowerOff;

        private System.Windows.Forms.NumericUpDown numericUpDownPowerOffDelay;

        private System.Windows.Forms.CheckBox checkBoxPowerOffEnable;

        private CYMETRA.NGGroup ngGroupBrightness;

        private System.Windows.Forms.NumericUpDown numericUpDownLowBrightnessDelay;

        private System.Windows.Forms.Label labelLowBrightnessDelay;

        private System.Windows.Forms.Label labelMinBrightness;

        private System.Windows.Forms.NumericUpDown numericUpDownMinBrightness;

        private System.Windows.Forms.Label labelMaxBrightness;

        private System.Windows.Forms.NumericUpDown numericUpDownMaxBrightness;

        private System.Windows.Forms.Label labelPowerOffDelayUnit;

        private System.Windows.Forms.Label labelLowBrightnessDelayUnit;

        private System.Windows.Forms.Label labelMinBrightnessUnit;

        private System.Windows.Forms.Label labelMaxBrightnessUnit;

        private CYMETRA.NGGroup ngGroup1;

        private System.Windows.Forms.TextBox textBoxLcdUser;

        private System.Windows.Forms.Button buttonUser;

        /// <summary>
        /// Holds one flag per editable setting. The control handlers set a flag, and a successful
        /// refresh or send clears it. ApplyChange reads the flags to choose what to send. Because
        /// it is a struct field, its members can be passed by ref into
        /// HandleResultofSendingToTORVALIX33xx.
        /// </summary>
        private ValueChangeStatus mIsChanged;

        private ITorvalix33xxMib mMib;
        private string mElementname;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Appends the element name in brackets to the title when the name is non-empty; for
        /// example, "Settings" and "E1" give "Settings [E1]". All flags start clear, so nothing is
        /// sent until the user edits a control.
        /// </summary>
        public LCDDetails(string windowText, ITorvalix33xxMib pMib, string elementName)
        {
            InitializeComponent();

            mElementname = elementName;

            Text = windowText;
            mMib = pMib;

            if (!string.IsNullOrEmpty(elementName))
                Text += " [" + elementName + "]";

            mIsChanged.SetAllTo(false);

            ApplySelmevoControlFormat(this);

            Select();
        }

        #region GUI Event Handling

        private void OnLoad(System.Object sender, System.EventArgs e)
        {
            // SetEditAccessLevel gates Apply and OK against the Technician level and the user
            // button against Administrator, comparing each with the logged-in user's authority
            // level.
            SetEditAccessLevel(mMib.LoggedUser.AutorityLevel, new System.Windows.Forms.Button[] { buttonApply, ButtonOK }, eUserAuthority.Technician);
            SetEditAccessLevel(mMib.LoggedUser.AutorityLevel, new System.Windows.Forms.Button[] { buttonUser }, eUserAuthority.Administrator);

            // Fills every control with device values before the form is shown.
            OnRefresh(sender, e);
        }

        private void OnOK(System.Object sender, System.EventArgs e)
        {
            // If any send fails, the dialog stays open so the user can read the error and retry.
            if (ApplyChange())
                Close();
        }

        private void OnCancel(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        private void OnApply(System.Object sender, System.EventArgs e)
        {
            ApplyChange();
        }

        /// <summary>
        /// Returns true at once when no flag is set. Otherwise it sends each flagged value in a
        /// fixed order and keeps going after a failure. It returns false if any send failed. A
        /// failed setting keeps its flag, so the next Apply resends only the failures.
        /// </summary>
        private bool ApplyChange()
        {
            if (!mIsChanged.HasChange())
                return true;
            bool lSuccess = true;

            int lPowerOffDelay = 0;
            int lLowBrightnessDelay = 0;
            int lMinBrightness = 0;
            int lMaxBrightness = 0;

            Cursor.Current = Cursors.WaitCursor;

            if (mIsChanged.HasPowerOffDelayChange)
            {
                lPowerOffDelay = (int)numericUpDownPowerOffDelay.Value;

                CmdResult lResult = mMib.SendLCDPowerOffDelay(lPowerOffDelay);
                // The flag is passed by ref so the helper can clear it only when the send
                // succeeded.
                HandleResultofSendingToTORVALIX33xx(lResult, ref lSuccess, ref mIsChanged.HasPowerOffDelayChange);
            }

            if (mIsChanged.HasPowerOffEnableChange)
            {
                bool lPowerOff = checkBoxPowerOffEnable.Checked;

                CmdResult lResult = mMib.SendLCDPowerOff(lPowerOff);
                HandleResultofSendingToTORVALIX33xx(lResult, ref lSuccess, ref mIsChanged.HasPowerOffEnableChange);
            }

            if (mIsChanged.HasLowBrightnessDelayChange)
            {
                lLowBrightnessDelay = (int)numericUpDownLowBrightnessDelay.Value;

                CmdResult lResult = mMib.SendLCDLowBrightnessDelay(lLowBrightnessDelay);
                HandleResultofSendingToTORVALIX33xx(lResult, ref lSuccess, ref mIsChanged.HasLowBrightnessDelayChange);
            }

            if (mIsChanged.HasMinBrightnessChange)
            {
                lMinBrightness = (int)numericUpDownMinBrightness.Value;

                CmdResult lResult = mMib.SendLCDMinBrightness(lMinBrightness);
                HandleResultofSendingToTORVALIX33xx(lResult, ref lSuccess, ref mIsChanged.HasMinBrightnessChange);
            }

            if (mIsChanged.HasMaxBrightnessChange)
            {
                lMaxBrightness = (int)numericUpDownMaxBrightness.Value;

                CmdResult lResult = mMib.SendLCDMaxBrightness(lMaxBrightness);
                HandleResultofSendingToTORVALIX33xx(lResult, ref lSuccess, ref mIsChanged.HasMaxBrightnessChange);
            }

            Cursor.Current = Cursors.Default;
            return lSuccess;
        }

        /// <summary>
        /// On success, clears the caller's change flag. On error, restores the cursor before
        /// showing the modal message box, so the box does not appear under a wait cursor. It also
        /// marks the whole apply as failed and leaves the flag set.
        /// </summary>
        private void HandleResultofSendingToTORVALIX33xx(CmdResult pResult, ref bool rSuccess, ref bool rChangeStatus)
        {
            if (!pResult.HasError())
            {
                rChangeStatus = false;
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Default;
                ShowMessageBox(pResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                rSuccess = false;
            }
        }

        private void RefreshPowerOffDelay()
        {
            CmdResult lResult = mMib.RetrieveLCDPowerOffDelay();
            if (!lResult.HasError())
            {
                Model33xx lModel = mMib.Model as Model33xx;
                int powerOffDelay = lModel.Lcd.GetPowerOffDelay();
                // Assigning a value outside Minimum to Maximum (5 to 600 here) would make
                // NumericUpDown throw. So such a value is skipped, and the spinner keeps its
                // previous value.
                if (powerOffDelay >= numericUpDownPowerOffDelay.Minimum && powerOffDelay <= numericUpDownPowerOffDelay.Maximum)
                    numericUpDownPowerOffDelay.Value = powerOffDelay;

                // Cleared after the Value assignment, because that assignment raises ValueChanged,
                // which sets the flag again.
                mIsChanged.HasPowerOffDelayChange = false;
            }
            else
            {
                ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshPowerOffStatus()
        {
            CmdResult lResult = mMib.RetrieveLCDPowerOff();
            if (!lResult.HasError())
            {
                Model33xx lModel = mMib.Model as Model33xx;
                bool powerOffEnable = lModel.Lcd.GetPowerOffEnable();
                // Setting Checked in code does not raise Click. Click is the event wired to the
                // flag handler, but the flag is still cleared here for consistency.
                checkBoxPowerOffEnable.Checked = powerOffEnable;

                mIsChanged.HasPowerOffEnableChange = false;
            }
            else
            {
                ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshLowBrightnessDelay()
        {
            CmdResult lResult = mMib.RetrieveLCDLowBrightnessDelay();
            if (!lResult.HasError())
            {
                Model33xx lModel = mMib.Model as Model33xx;
                int lowBrightnessDelay = lModel.Lcd.GetLowBrightnessDelay();
                // This spinner's range is 0 to 120.
                if (lowBrightnessDelay >= numericUpDownLowBrightnessDelay.Minimum && lowBrightnessDelay <= numericUpDownLowBrightnessDelay.Maximum)
                    numericUpDownLowBrightnessDelay.Value = lowBrightnessDelay;

                mIsChanged.HasLowBrightnessDelayChange = false;
            }
            else
            {
                ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshMinBrightness()
        {
            CmdResult lResult = mMib.RetrieveLCDMinBrightness();
            if (!lResult.HasError())
            {
                Model33xx lModel = mMib.Model as Model33xx;
                int minBrightness = lModel.Lcd.GetMinBrightness();
                // This spinner has Minimum 1 and the default Maximum of 100.
                if (minBrightness >= numericUpDownMinBrightness.Minimum && minBrightness <= numericUpDownMinBrightness.Maximum)
                    numericUpDownMinBrightness.Value = minBrightness;

                mIsChanged.HasMinBrightnessChange = false;
            }
            else
            {
                ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void RefreshMaxBrightness()
        {
            CmdResult lResult = mMib.RetrieveLCDMaxBrightness();
            if (!lResult.HasError())
            {
                Model33xx lModel = mMib.Model as Model33xx;
                int maxBrightness = lModel.Lcd.GetMaxBrightness();
                if (maxBrightness >= numericUpDownMaxBrightness.Minimum && maxBrightness <= numericUpDownMaxBrightness.Maximum)
                    numericUpDownMaxBrightness.Value = maxBrightness;

                mIsChanged.HasMaxBrightnessChange = false;
            }
            else
            {
                ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Even after a retrieve error, the model is still read, so the box shows whatever user
        /// data the model already holds. A user with a non-empty name shows that name and offers
        /// removal. Otherwise the box shows "NOT SET" and the button offers creation.
        /// </summary>
        private void RefreshUserList()
        {
            CmdResult lResult = mMib.RetrieveUserList();
            if (lResult.HasError())
            {
                ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Model33xx lModel = mMib.Model as Model33xx;
            User lUser = lModel.Secu.GetUser("LCD");
            if (lUser != null && lUser.UserName.Length > 0)
            {
                textBoxLcdUser.Text = lUser.UserName;
                buttonUser.Text = "Remove User";
            }
            else
            {
                textBoxLcdUser.Text = "NOT SET";
                buttonUser.Text = "Create User";
            }
        }

        /// <summary>
        /// Each refresh step reports its own error, so one failed retrieve does not stop the steps
        /// after it.
        /// </summary>
        private void OnRefresh(System.Object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            RefreshPowerOffDelay();

            RefreshPowerOffStatus();

            RefreshLowBrightnessDelay();

            RefreshMinBrightness();

            RefreshMaxBrightness();

            RefreshUserList();

            Cursor.Current = Cursors.Default;
        }

        private void OnLowBrightnessDelayChanged(object sender, EventArgs e)
        {
            mIsChanged.HasLowBrightnessDelayChange = true;
        }

        private void OnMaxBrightnessChanged(object sender, EventArgs e)
        {
            mIsChanged.HasMaxBrightnessChange = true;
        }

        private void OnMinBrightnessChanged(object sender, EventArgs e)
        {
            mIsChanged.HasMinBrightnessChange = true;
        }

        private void OnPowerOffDelayChanged(object sender, EventArgs e)
        {
            mIsChanged.HasPowerOffDelayChange = true;
        }

        private void OnPowerOffEnableChanged(object sender, EventArgs e)
        {
            mIsChanged.HasPowerOffEnableChange = true;
        }

        #endregion

        private struct ValueChangeStatus
        {
            public bool HasLowBrightnessDelayChange;

            public bool HasMinBrightnessChange;

            public bool HasMaxBrightnessChange;

            public bool HasPowerOffDelayChange;

            public bool HasPowerOffEnableChange;

            public void SetAllTo(bool status)
            {
                HasLowBrightnessDelayChange = status;
                HasMinBrightnessChange = status;
                HasMaxBrightnessChange = status;
                HasPowerOffDelayChange = status;
                HasPowerOffEnableChange = status;
            }

            /// <summary>
            /// Returns true when any of the five flags is set.
            /// </summary>
            public bool HasChange()
            {
                if (HasLowBrightnessDelayChange)
                    return true;
                if (HasMinBrightnessChange)
                    return true;
                if (HasMaxBrightnessChange)
                    return true;
                if (HasPowerOffDelayChange)
                    return true;
                if (HasPowerOffEnableChange)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Chooses the action from the text box, which RefreshUserList sets to "NOT SET" when there
        /// is no LCD user. The creation dialog triggers a refresh only when it closes with OK. A
        /// removal refreshes on success and otherwise reports the error with an information icon.
        /// </summary>
        private void buttonUser_Click(object sender, EventArgs e)
        {
            if (textBoxLcdUser.Text.Equals("NOT SET"))
            {
                using (LCDUser lForm = new LCDUser(mMib, mElementname))
                {
                    if (lForm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshUserList();
                    }
                }
            }
            else
            {
                CmdResult lResult = mMib.RemoveUser("LCD");
                if (!lResult.HasError())
                {
                    RefreshUserList();
                }
                else
                {
                    ShowMessageBox(lResult.Message, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds, places and wires the controls. The spinner limits set here decide which device
        /// values a refresh can show and which values Apply can send: power-off delay 5 to 600 s,
        /// low-brightness delay 0 to 120 s, brightness 1 to 100 %.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPowerOffDelay = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ngGroupPowerOff = new CYMETRA.NGGroup();
            this.numericUpDownPowerOffDelay = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPowerOffEnable = new System.Windows.Forms.CheckBox();
            this.ngGroupBrightness = new CYMETRA.NGGroup();
            this.numericUpDownLowBrightnessDelay = new System.Windows.Forms.NumericUpDown();
            this.labelLowBrightnessDelay = new System.Windows.Forms.Label();
            this.labelMinBrightness = new System.Windows.Forms.Label();
            this.numericUpDownMinBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelMaxBrightness = new System.Windows.Forms.Label();
            this.numericUpDownMaxBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelPowerOffDelayUnit = new System.Windows.Forms.Label();
            this.labelLowBrightnessDelayUnit = new System.Windows.Forms.Label();
            this.labelMinBrightnessUnit = new System.Windows.Forms.Label();
            this.labelMaxBrightnessUnit = new System.Windows.Forms.Label();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.textBoxLcdUser = new System.Windows.Forms.TextBox();
            this.buttonUser = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPowerOffDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowBrightnessDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPowerOffDelay
            // 
            this.labelPowerOffDelay.AutoSize = true;
            this.labelPowerOffDelay.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelPowerOffDelay.Location = new System.Drawing.Point(26, 50);
            this.labelPowerOffDelay.Name = "labelPowerOffDelay";
            this.labelPowerOffDelay.Size = new System.Drawing.Size(34, 13);
            this.labelPowerOffDelay.TabIndex = 47;
            this.labelPowerOffDelay.Text = "Delay";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(288, 145);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 46;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(207, 145);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 45;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(95, 145);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 44;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(12, 145);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 43;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ngGroupPowerOff
            // 
            this.ngGroupPowerOff.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroupPowerOff.Highlight = false;
            this.ngGroupPowerOff.Location = new System.Drawing.Point(12, 12);
            this.ngGroupPowerOff.Name = "ngGroupPowerOff";
            this.ngGroupPowerOff.Size = new System.Drawing.Size(156, 127);
            this.ngGroupPowerOff.Small = false;
            this.ngGroupPowerOff.State = CYMETRA.CtrlState.Normal;
            this.ngGroupPowerOff.TabIndex = 42;
            this.ngGroupPowerOff.Text = "Power Off";
            // 
            // numericUpDownPowerOffDelay
            // 
            this.numericUpDownPowerOffDelay.Location = new System.Drawing.Point(66, 48);
            this.numericUpDownPowerOffDelay.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownPowerOffDelay.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownPowerOffDelay.Name = "numericUpDownPowerOffDelay";
            this.numericUpDownPowerOffDelay.Size = new System.Drawing.Size(66, 20);
            this.numericUpDownPowerOffDelay.TabIndex = 48;
            this.numericUpDownPowerOffDelay.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownPowerOffDelay.ValueChanged += new System.EventHandler(this.OnPowerOffDelayChanged);
            // 
            // checkBoxPowerOffEnable
            // 
            this.checkBoxPowerOffEnable.AutoSize = true;
            this.checkBoxPowerOffEnable.Location = new System.Drawing.Point(29, 98);
            this.checkBoxPowerOffEnable.Name = "checkBoxPowerOffEnable";
            this.checkBoxPowerOffEnable.Size = new System.Drawing.Size(59, 17);
            this.checkBoxPowerOffEnable.TabIndex = 49;
            this.checkBoxPowerOffEnable.Text = "Enable";
            this.checkBoxPowerOffEnable.UseVisualStyleBackColor = true;
            this.checkBoxPowerOffEnable.Click += new System.EventHandler(this.OnPowerOffEnableChanged);
            // 
            // ngGroupBrightness
            // 
            this.ngGroupBrightness.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroupBrightness.Highlight = false;
            this.ngGroupBrightness.Location = new System.Drawing.Point(174, 12);
            this.ngGroupBrightness.Name = "ngGroupBrightness";
            this.ngGroupBrightness.Size = new System.Drawing.Size(231, 127);
            this.ngGroupBrightness.Small = false;
            this.ngGroupBrightness.State = CYMETRA.CtrlState.Normal;
            this.ngGroupBrightness.TabIndex = 50;
            this.ngGroupBrightness.Text = "Brightness";
            // 
            // numericUpDownLowBrightnessDelay
            // 
            this.numericUpDownLowBrightnessDelay.Location = new System.Drawing.Point(301, 48);
            this.numericUpDownLowBrightnessDelay.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numericUpDownLowBrightnessDelay.Name = "numericUpDownLowBrightnessDelay";
            this.numericUpDownLowBrightnessDelay.Size = new System.Drawing.Size(68, 20);
            this.numericUpDownLowBrightnessDelay.TabIndex = 51;
            this.numericUpDownLowBrightnessDelay.ValueChanged += new System.EventHandler(this.OnLowBrightnessDelayChanged);
            // 
            // labelLowBrightnessDelay
            // 
            this.labelLowBrightnessDelay.AutoSize = true;
            this.labelLowBrightnessDelay.Location = new System.Drawing.Point(186, 50);
            this.labelLowBrightnessDelay.Name = "labelLowBrightnessDelay";
            this.labelLowBrightnessDelay.Size = new System.Drawing.Size(109, 13);
            this.labelLowBrightnessDelay.TabIndex = 52;
            this.labelLowBrightnessDelay.Text = "Low Brightness Delay";
            // 
            // labelMinBrightness
            // 
            this.labelMinBrightness.AutoSize = true;
            this.labelMinBrightness.Location = new System.Drawing.Point(186, 76);
            this.labelMinBrightness.Name = "labelMinBrightness";
            this.labelMinBrightness.Size = new System.Drawing.Size(76, 13);
            this.labelMinBrightness.TabIndex = 54;
            this.labelMinBrightness.Text = "Min Brightness";
            // 
            // numericUpDownMinBrightness
            // 
            this.numericUpDownMinBrightness.Location = new System.Drawing.Point(301, 74);
            this.numericUpDownMinBrightness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMinBrightness.Name = "numericUpDownMinBrightness";
            this.numericUpDownMinBrightness.Size = new System.Drawing.Size(68, 20);
            this.numericUpDownMinBrightness.TabIndex = 53;
            this.numericUpDownMinBrightness.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMinBrightness.ValueChanged += new System.EventHandler(this.OnMinBrightnessChanged);
            // 
            // labelMaxBrightness
            // 
            this.labelMaxBrightness.AutoSize = true;
            this.labelMaxBrightness.Location = new System.Drawing.Point(186, 102);
            this.labelMaxBrightness.Name = "labelMaxBrightness";
            this.labelMaxBrightness.Size = new System.Drawing.Size(79, 13);
            this.labelMaxBrightness.TabIndex = 56;
            this.labelMaxBrightness.Text = "Max Brightness";
            // 
            // numericUpDownMaxBrightness
            // 
            this.numericUpDownMaxBrightness.Location = new System.Drawing.Point(301, 100);
            this.numericUpDownMaxBrightness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMaxBrightness.Name = "numericUpDownMaxBrightness";
            this.numericUpDownMaxBrightness.Size = new System.Drawing.Size(68, 20);
            this.numericUpDownMaxBrightness.TabIndex = 55;
            this.numericUpDownMaxBrightness.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMaxBrightness.ValueChanged += new System.EventHandler(this.OnMaxBrightnessChanged);
            // 
            // labelPowerOffDelayUnit
            // 
            this.labelPowerOffDelayUnit.AutoSize = true;
            this.labelPowerOffDelayUnit.Location = new System.Drawing.Point(138, 50);
            this.labelPowerOffDelayUnit.Name = "labelPowerOffDelayUnit";
            this.labelPowerOffDelayUnit.Size = new System.Drawing.Size(18, 13);
            this.labelPowerOffDelayUnit.TabIndex = 57;
            this.labelPowerOffDelayUnit.Text = "[s]";
            // 
            // labelLowBrightnessDelayUnit
            // 
            this.labelLowBrightnessDelayUnit.AutoSize = true;
            this.labelLowBrightnessDelayUnit.Location = new System.Drawing.Point(375, 50);
            this.labelLowBrightnessDelayUnit.Name = "labelLowBrightnessDelayUnit";
            this.labelLowBrightnessDelayUnit.Size = new System.Drawing.Size(18, 13);
            this.labelLowBrightnessDelayUnit.TabIndex = 58;
            this.labelLowBrightnessDelayUnit.Text = "[s]";
            // 
            // labelMinBrightnessUnit
            // 
            this.labelMinBrightnessUnit.AutoSize = true;
            this.labelMinBrightnessUnit.Location = new System.Drawing.Point(375, 76);
            this.labelMinBrightnessUnit.Name = "labelMinBrightnessUnit";
            this.labelMinBrightnessUnit.Size = new System.Drawing.Size(15, 13);
            this.labelMinBrightnessUnit.TabIndex = 59;
            this.labelMinBrightnessUnit.Text = "%";
            // 
            // labelMaxBrightnessUnit
            // 
            this.labelMaxBrightnessUnit.AutoSize = true;
            this.labelMaxBrightnessUnit.Location = new System.Drawing.Point(375, 102);
            this.labelMaxBrightnessUnit.Name = "labelMaxBrightnessUnit";
            this.labelMaxBrightnessUnit.Size = new System.Drawing.Size(15, 13);
            this.labelMaxBrightnessUnit.TabIndex = 60;
            this.labelMaxBrightnessUnit.Text = "%";
            // 
            // ngGroup1
            // 
            this.ngGroup1.BackColor = System.Drawing.SystemColors.Control;
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(411, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(156, 127);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Normal;
            this.ngGroup1.TabIndex = 61;
            this.ngGroup1.Text = "LCD User";
            // 
            // textBoxLcdUser
            // 
            this.textBoxLcdUser.Enabled = false;
            this.textBoxLcdUser.Location = new System.Drawing.Point(451, 68);
            this.textBoxLcdUser.Name = "textBoxLcdUser";
            this.textBoxLcdUser.Size = new System.Drawing.Size(89, 20);
            this.textBoxLcdUser.TabIndex = 62;
            // 
            // buttonUser
            // 
            this.buttonUser.Location = new System.Drawing.Point(451, 145);
            this.buttonUser.Name = "buttonUser";
            this.buttonUser.Size = new System.Drawing.Size(89, 23);
            this.buttonUser.TabIndex = 63;
            this.buttonUser.Text = "Remove User";
            this.buttonUser.UseVisualStyleBackColor = true;
            this.buttonUser.Click += new System.EventHandler(this.buttonUser_Click);
            // 
            // LCDDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 183);
            this.Controls.Add(this.buttonUser);
            this.Controls.Add(this.textBoxLcdUser);
            this.Controls.Add(this.ngGroup1);
            this.Controls.Add(this.labelMaxBrightnessUnit);
            this.Controls.Add(this.labelMinBrightnessUnit);
            this.Controls.Add(this.labelLowBrightnessDelayUnit);
            this.Controls.Add(this.labelPowerOffDelayUnit);
            this.Controls.Add(this.labelMaxBrightness);
            this.Controls.Add(this.numericUpDownMaxBrightness);
            this.Controls.Add(this.labelMinBrightness);
            this.Controls.Add(this.numericUpDownMinBrightness);
            this.Controls.Add(this.labelLowBrightnessDelay);
            this.Controls.Add(this.numericUpDownLowBrightnessDelay);
            this.Controls.Add(this.ngGroupBrightness);
            this.Controls.Add(this.checkBoxPowerOffEnable);
            this.Controls.Add(this.numericUpDownPowerOffDelay);
            this.Controls.Add(this.labelPowerOffDelay);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ngGroupPowerOff);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LCDDetails";
            this.Text = "LCD Details";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPowerOffDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowBrightnessDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxBrightness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
