/*
 * Shows a fixed explanatory text about the PSU Status chart's two curves, with a Close button. It
 * reads no device data and updates nothing.
 */
using System;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Info window of the PSU Status chart: tells what its two curves hold.
    /// </summary>
    public class PSUStatusInfoForm : AdvForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Button buttonClose;

        public PSUStatusInfoForm()
        {
            InitializeComponent();
            ApplySelmevoControlFormat(this);
        }

        private void OnClose(object sender, EventArgs e)
        {
            Close();
        }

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
        /// The text is set once here and nothing changes it later. The window uses a fixed
        /// tool-window border.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(336, 90);
            this.labelInfo.Text = "PSU Status: status byte of the power supply unit, as sent in each monitoring frame (byte 12).\r\n\r\n" +
                "PSU Enable: enable byte of the power supply unit (byte 11, bit 6 masked out).\r\n\r\n" +
                "Both curves show the byte value of each sample.";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(273, 110);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.OnClose);
            // 
            // PSUStatusInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 143);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PSUStatusInfoForm";
            this.Text = "PSU Status Info";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
