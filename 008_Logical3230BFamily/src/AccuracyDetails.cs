/*
 * A dialog that shows the clock accuracy and, in production user mode, the factory accuracy, and
 * sends edited values through the MIB object. Two flags record which text box was edited since the
 * last refresh or successful send. ApplyChange sends only the flagged values, accuracy before
 * factory. Apply sends and keeps the dialog open, OK closes only when every send succeeds, and
 * Cancel closes without sending.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Accuracy of the cesium clock (ACCURACY;) and, in production mode, the factory accuracy
    /// (ACCURACY_FACTORY;).
    /// </summary>
    public class AccuracyDetails : AdvForm
    {
        /// <summary>
        /// Set by the TextChanged handler of textAccuracy, including changes made in code. Cleared
        /// after a refresh or a successful send.
        /// </summary>
        private bool IsChanged;
        /// <summary>
        /// Follows the same rule as IsChanged, but for textFactory.
        /// </summary>
        private bool IsFactoryChanged;
        private ICesium3230BMib mib;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelAccuracy;
        private System.Windows.Forms.TextBox textAccuracy;
        private System.Windows.Forms.Label labelFactory;
        private System.Windows.Forms.TextBox textFactory;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private NGGroup ngGroup2;

        public AccuracyDetails(string windowText, ICesium3230BMib mib)
        {
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;
            this.IsChanged = false;
            this.IsFactoryChanged = false;

            ApplySelmevoControlFormat(this);
        }

        #region Events
        private void OnLoad(object sender, EventArgs e)
        {
            // The factory accuracy is a production setting.
            bool production = (mib.UserMode == eUserMode.USERMODE_PRODUCTION);
            // In other modes the hidden box cannot be typed into, so its flag stays clear after
            // each refresh and its value is not sent.
            labelFactory.Visible = production;
            textFactory.Visible = production;

            OnRefresh(sender, e);
        }

        private void OnOK(object sender, EventArgs e)
        {
            // OK closes only when ApplyChange returns true, so a failed send leaves the dialog
            // open with the typed values.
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
            int accuracy;
            CmdResult result;

            // Each part returns false at the first bad number or failed send. The accuracy flag is
            // cleared as soon as its send succeeds, so if the factory send then fails, a retry
            // resends only the factory value.
            if (IsChanged)
            {
                if (!MibConvert.ConvertToInt(textAccuracy.Text, out accuracy))
                {
                    AdvForm.ShowMessageBox("Invalid accuracy value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Cursor.Current = Cursors.WaitCursor;
                result = mib.SendAccuracy(accuracy);
                Cursor.Current = Cursors.Default;
                if (result.HasError())
                {
                    AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                IsChanged = false;
            }

            if (IsFactoryChanged)
            {
                if (!MibConvert.ConvertToInt(textFactory.Text, out accuracy))
                {
                    AdvForm.ShowMessageBox("Invalid factory accuracy value", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Cursor.Current = Cursors.WaitCursor;
                result = mib.SendAccuracyFactory(accuracy);
                Cursor.Current = Cursors.Default;
                if (result.HasError())
                {
                    AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                IsFactoryChanged = false;
            }

            return true;
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveAccuracy();
            // The factory value is read only when the accuracy read succeeded and its box is
            // visible. result keeps the outcome of whichever read ran last.
            if (!result.HasError() && textFactory.Visible)
            {
                result = mib.RetrieveAccuracyFactory();
            }
            Cursor.Current = Cursors.Default;

            // Both boxes are filled from the MIB values even after a failed read, and the factory
            // box is filled even while hidden. Any error is shown only afterwards.
            textAccuracy.Text = mib.GetMibAccuracy().ToString(CultureInfo.InvariantCulture);
            textFactory.Text = mib.GetMibAccuracyFactory().ToString(CultureInfo.InvariantCulture);
            // Setting the texts above fires OnChange, so the flags are cleared afterwards.
            IsChanged = false;
            IsFactoryChanged = false;

            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnChange(object sender, EventArgs e)
        {
            this.IsChanged = true;
        }

        private void OnFactoryChange(object sender, EventArgs e)
        {
            this.IsFactoryChanged = true;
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

        /// <summary>
        /// TextChanged is wired to the change flags here, so any text assignment, typed or set in
        /// code, marks that field for sending.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAccuracy = new System.Windows.Forms.Label();
            this.textAccuracy = new System.Windows.Forms.TextBox();
            this.labelFactory = new System.Windows.Forms.Label();
            this.textFactory = new System.Windows.Forms.TextBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.SuspendLayout();
            // 
            // labelAccuracy
            // 
            this.labelAccuracy.AutoSize = true;
            this.labelAccuracy.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelAccuracy.Location = new System.Drawing.Point(40, 46);
            this.labelAccuracy.Name = "labelAccuracy";
            this.labelAccuracy.Text = "Accuracy";
            // 
            // textAccuracy
            // 
            this.textAccuracy.Location = new System.Drawing.Point(160, 43);
            this.textAccuracy.Name = "textAccuracy";
            this.textAccuracy.Size = new System.Drawing.Size(121, 20);
            this.textAccuracy.TextChanged += new System.EventHandler(this.OnChange);
            // 
            // labelFactory
            // 
            this.labelFactory.AutoSize = true;
            this.labelFactory.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.labelFactory.Location = new System.Drawing.Point(40, 72);
            this.labelFactory.Name = "labelFactory";
            this.labelFactory.Text = "Factory Accuracy";
            // 
            // textFactory
            // 
            this.textFactory.Location = new System.Drawing.Point(160, 69);
            this.textFactory.Name = "textFactory";
            this.textFactory.Size = new System.Drawing.Size(121, 20);
            this.textFactory.TextChanged += new System.EventHandler(this.OnFactoryChange);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(274, 114);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(187, 114);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(100, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(13, 114);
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
            this.ngGroup2.Size = new System.Drawing.Size(336, 96);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Connected;
            this.ngGroup2.Text = "Accuracy";
            // 
            // AccuracyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 147);
            this.Controls.Add(this.textAccuracy);
            this.Controls.Add(this.labelAccuracy);
            this.Controls.Add(this.textFactory);
            this.Controls.Add(this.labelFactory);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AccuracyDetails";
            this.Text = "Accuracy Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
