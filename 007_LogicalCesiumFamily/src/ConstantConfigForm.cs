/*
 * Dialog that shows a constants preference object in a property grid, where edits are made
 * directly on that object. Save writes the object to file through its own SavePrefs, and Close
 * only closes the form, so unsaved edits stay in the object but not on disk.
 */
#region Using directives

using System;
using System.Windows.Forms;
using CYMETRA;

#endregion

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Shows the conversion constants in use, lets them be edited and saves them to the constants
    /// preference file.
    /// </summary>
    public class ConstantConfigForm : AdvForm
    {
        #region Private Members
        private ConstantPrefs constants = null;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        public ConstantConfigForm(ConstantPrefs constants)
        {
            InitializeComponent();

            this.constants = constants;
            // The grid edits this same instance, so any other code holding the reference sees
            // changes before they are saved.
            this.propertyGrid.SelectedObject = constants;

            AdvForm.ApplySelmevoControlFormat(this);
        }
        #endregion

        #region MessageHandlers
        private void OnSave(object sender, EventArgs e)
        {
            // SavePrefs signals failure by returning false, and the form stays open so the user
            // can try again.
            if (!constants.SavePrefs())
            {
                AdvForm.ShowMessageBox("An error occured when saving constant config file !", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            // Closing neither saves nor reverts edits made in the grid.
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
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.propertyGrid.Location = new System.Drawing.Point(12, 12);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.propertyGrid.Size = new System.Drawing.Size(318, 420);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSave.Location = new System.Drawing.Point(174, 438);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.OnSave);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(255, 438);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // ConstantConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 473);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.propertyGrid);
            this.Name = "ConstantConfigForm";
            this.Text = "Constant Configuration";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
