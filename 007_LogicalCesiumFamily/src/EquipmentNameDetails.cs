/*
 * Shows the equipment name held by the mib's inventory, lets the user edit it, and sends it back
 * via mib.SendName. OnLoad fills the box with the first inventory entry, or "-" when there is
 * none. OnOK checks the text locally with CheckName first, and only a name that passes is sent.
 * After a send error the dialog stays open with the text intact for another try.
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
    /// Get the Equipment Name dialog from user.
    /// </summary>
    public class EquipmentNameDetails : AdvForm
    {
        #region Private Members
        private ICesiumMib mib = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private NGGroup ngGroup2;
        private System.Windows.Forms.TextBox textBoxEquipmentName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="windowText"></param>
        /// <param name="mib"></param>
        public EquipmentNameDetails(string windowText, ICesiumMib mib)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Text = windowText;
            this.mib = mib;

            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        #region MessageHandlers
        private void OnLoad(object sender, EventArgs e)
        {
            // Model.Inventory may be null, in which case "-" is shown instead of a name.
            IInventoryMib inventory = mib.Model.Inventory;
            if(inventory!=null)
            {
                List<string> serialNames = inventory.GetListOfInfo();
                if(serialNames != null && serialNames.Count > 0)
                {
                    textBoxEquipmentName.Text = serialNames[0];//Modular device has only one item in the list
                }
                else
                {
                    textBoxEquipmentName.Text = "-";
                }
            }
            else
            {
                textBoxEquipmentName.Text = "-";
            }
        }
        private void OnOK(object sender, EventArgs e)
        {
            //Verify all inputs
            if (!CheckName(textBoxEquipmentName.Text))
            {
                // The dialog stays open so the user can correct the text.
                AdvForm.ShowMessageBox("Please enter a name which contains only the following characters 0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-_", //should be same as in page
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                return;
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // The send blocks the UI thread, so the wait cursor shows until SendName returns;
                // both outcomes restore the default cursor.
                CmdResult error = mib.SendName(textBoxEquipmentName.Text);
                if (!error.HasError())
                {
                    Cursor.Current = Cursors.Default;
                    this.Close();
                }
                else
                {
                    Cursor.Current = Cursors.Default; 
                    AdvForm.ShowMessageBox(error.Message,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Accepts 1 to 10 characters drawn only from digits, upper-case letters, '-', '_' and
        /// space.
        /// </summary>
        private static bool CheckName(string name)
        {
            // The text box MaxLength is also 10, so the upper bound mostly guards the empty case
            // here.
            if (name.Length < 1 || name.Length > 10)//should be same as in page
                return false;

            // Trim valid chars from both ends, return bad name if something remains.
            if (name.Trim(new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 
                                    'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 
                                    'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T',
                                    'U', 'V', 'W', 'X', 'Y', 'Z', '-', '_', ' '}).Length > 0)
                return false;

            // Trimming stops at the first disallowed character from each end, so any disallowed
            // character anywhere survives. "AB-1" trims to "" and passes; "A.B" leaves "." and "a"
            // leaves "a", and both fail.
            return true;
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
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.ngGroup2 = new CYMETRA.NGGroup();
            this.textBoxEquipmentName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(174, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ButtonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(255, 120);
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
            this.ngGroup2.Size = new System.Drawing.Size(318, 102);
            this.ngGroup2.TabIndex = 18;
            this.ngGroup2.Text = "Equipment Name";
            // 
            // textBoxEquipmentName
            // 
            this.textBoxEquipmentName.Location = new System.Drawing.Point(26, 50);
            this.textBoxEquipmentName.MaxLength = 10;
            this.textBoxEquipmentName.Name = "textBoxEquipmentName";
            this.textBoxEquipmentName.Size = new System.Drawing.Size(284, 20);
            this.textBoxEquipmentName.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label1.Location = new System.Drawing.Point(23, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Maximum 10 characters";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);
            this.label2.Location = new System.Drawing.Point(23, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Allowed characters : 0 to 9, A to Z, incl -_ and white space";
            // 
            // EquipmentNameDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 155);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxEquipmentName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EquipmentNameDetails";
            this.Text = "EquipmentNameDetails";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
