/*
 * Dialog for viewing and writing one inventory field at a time. Choosing a name in the combo shows
 * the value held in the MIB's inventory model. Read refreshes that model from the device and shows
 * the value again, and Apply sends the edited text for the chosen name. The display relies on the
 * order of GetListOfInfo matching the enum values, with value 1 at row 0.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Writes one inventory field (INV(x)=...;) chosen in the list.
    /// </summary>
    public class InventorySetDetails : AdvForm
    {
        #region Private Members
        private ICesiumMib mib = null;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonClose;
        private NGGroup ngGroup2;
        private System.Windows.Forms.ComboBox comboName;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public InventorySetDetails(ICesiumMib mib)
        {
            InitializeComponent();

            this.mib = mib;

            foreach (eInventoryName name in Enum.GetValues(typeof(eInventoryName)))
            {
                // Na is left out so it can never be shown or sent; the combo holds enum values,
                // which OnSelectName and OnApply cast back.
                if (name != eInventoryName.Na)
                {
                    comboName.Items.Add(name);
                }
            }

            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        #region MessageHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            // Setting index 0 fires OnSelectName, so the first field shows the value already in
            // the model without a device read.
            comboName.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the value the inventory holds for the chosen field (row = field number - 1).
        /// </summary>
        private void OnSelectName(object sender, EventArgs e)
        {
            // The box is cleared first so that a missing model, a null list or a short list shows
            // empty rather than the previous field's value.
            textBoxValue.Text = string.Empty;
            IInventoryMib inventory = mib.Model.Inventory;
            if (inventory == null || comboName.SelectedItem == null)
            {
                return;
            }
            List<string> infos = inventory.GetListOfInfo();
            // Example: a name whose enum value is 3 reads infos[2]; a row past the end of the list
            // leaves the box empty.
            int row = (int)(eInventoryName)comboName.SelectedItem - 1;
            if (infos != null && row < infos.Count)
            {
                textBoxValue.Text = infos[row];
            }
        }

        private void OnRead(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult result = mib.RetrieveInventory();
            Cursor.Current = Cursors.Default;
            if (result.HasError())
            {
                AdvForm.ShowMessageBox(result.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Refreshes the display even after an error, showing whatever the model holds for the
            // selected name.
            OnSelectName(sender, e);
        }

        private void OnApply(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Sends the box text as typed, including empty text; the box is not read back
            // afterwards, so Read shows what the device stored.
            CmdResult error = mib.SendInventory((eInventoryName)comboName.SelectedItem, textBoxValue.Text);
            Cursor.Current = Cursors.Default;
            if (error.HasError())
            {
                AdvForm.ShowMessageBox(error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnClose(object sender, EventArgs e)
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
        private void InitializeComponent()
        {
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.comboName = new System.Windows.Forms.ComboBox();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(93, 120);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(75, 23);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.OnRead);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 120);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(255, 120);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // ngGroup2
            // 
            this.ngGroup2.Highlight = false;
            this.ngGroup2.Location = new System.Drawing.Point(12, 12);
            this.ngGroup2.Name = "ngGroup2";
            this.ngGroup2.Small = false;
            this.ngGroup2.State = CYMETRA.CtrlState.Passive;
            this.ngGroup2.Size = new System.Drawing.Size(318, 102);
            this.ngGroup2.TabIndex = 18;
            this.ngGroup2.Text = "Inventory";
            // 
            // comboName
            // 
            this.comboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboName.Location = new System.Drawing.Point(26, 45);
            this.comboName.Name = "comboName";
            this.comboName.Size = new System.Drawing.Size(284, 21);
            this.comboName.TabIndex = 19;
            this.comboName.SelectedIndexChanged += new System.EventHandler(this.OnSelectName);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(23, 77);
            this.label1.Name = "label1";
            this.label1.TabIndex = 20;
            this.label1.Text = "Value :";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(80, 74);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(230, 20);
            this.textBoxValue.TabIndex = 21;
            // 
            // InventorySetDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 155);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboName);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "InventorySetDetails";
            this.Text = "Set Inventory";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
