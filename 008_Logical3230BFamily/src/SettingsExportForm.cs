/*
 * Lets the user pick settings blocks from a checked list and, on OK, reads each checked block from
 * the clock's flash through mib.ReadFlash, collecting the pages in Settings. BlockAddress and
 * BlockName are parallel arrays: list item i shows BlockName[i] and is read from BlockAddress[i],
 * so both arrays must keep the same length and order. A failed read shows the error and leaves the
 * dialog open, with Settings holding only the blocks read before the failure. Cancel closes with
 * DialogResult.Cancel and does not touch Settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Chooses the settings blocks to export; on OK each chosen block is read from the clock's
    /// flash (READ_FLASH) and handed to the caller in Settings, in list order.
    /// </summary>
    public class SettingsExportForm : AdvForm
    {
        /// <summary>
        /// Flash address of each block the list offers (the settings sector the polling reads).
        /// </summary>
        private static readonly int[] BlockAddress = new int[] { 1280 * 1024 };
        /// <summary>
        /// Entry i here names the block at BlockAddress[i]; OnOK walks BlockAddress and asks the
        /// list for item i, so the two arrays must grow together.
        /// </summary>
        private static readonly string[] BlockName = new string[] { "Clock Settings (Flash sector 1280 kB)" };

        private ICesium3230BMib mib;
        private List<byte[]> settings;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox listBlocks;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private NGGroup ngGroup2;

        public SettingsExportForm(ICesium3230BMib mib)
        {
            InitializeComponent();

            this.mib = mib;
            this.settings = new List<byte[]>();
            // Every block starts checked, so pressing OK straight away exports all of them.
            for (int i = 0; i < BlockName.Length; i++)
                listBlocks.Items.Add(BlockName[i], true);

            ApplySelmevoControlFormat(this);
        }

        /// <summary>
        /// The blocks read when OK was pressed.
        /// </summary>
        public List<byte[]> Settings
        {
            get { return settings; }
        }

        #region Events
        private void OnOK(object sender, EventArgs e)
        {
            // Cleared first so a second OK, after a failed read, does not keep pages from the
            // earlier attempt.
            settings.Clear();
            Cursor.Current = Cursors.WaitCursor;
            for (int i = 0; i < BlockAddress.Length; i++)
            {
                if (!listBlocks.GetItemChecked(i))
                    continue;

                byte[] page;
                // The read runs on the UI thread and its result is checked at once, which is why
                // the wait cursor is set around the loop.
                CmdResult result = mib.ReadFlash(BlockAddress[i], out page);
                if (result.HasError())
                {
                    // The cursor is restored before the message box; the return keeps the form
                    // open, so the user can retry or cancel.
                    Cursor.Current = Cursors.Default;
                    AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Pages are appended in list order, so Settings[k] is the k-th checked block,
                // which is block k only when no earlier block was unchecked.
                settings.Add(page);
            }
            Cursor.Current = Cursors.Default;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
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
            this.listBlocks = new System.Windows.Forms.CheckedListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.SuspendLayout();
            // 
            // listBlocks
            // 
            this.listBlocks.CheckOnClick = true;
            this.listBlocks.Location = new System.Drawing.Point(24, 40);
            this.listBlocks.Name = "listBlocks";
            this.listBlocks.Size = new System.Drawing.Size(312, 64);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(100, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(13, 130);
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
            this.ngGroup2.Size = new System.Drawing.Size(336, 108);
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Connected;
            this.ngGroup2.Text = "Settings to export";
            // 
            // SettingsExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 163);
            this.Controls.Add(this.listBlocks);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings Export";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
