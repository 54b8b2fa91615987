using System;
using System.Windows.Forms;
using System.Drawing;
using Connector33xx;

namespace Logical3300Family
{
    partial class OutputDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.radioPolarityNegative = new System.Windows.Forms.RadioButton();
            this.radioPolarityPositive = new System.Windows.Forms.RadioButton();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ngGroup1 = new CYMETRA.NGGroup();
            this.numericPPSDelay = new System.Windows.Forms.NumericUpDown();
            this.numericPPSWidth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPPSDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPPSWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.radioPolarityNegative);
            this.panel1.Controls.Add(this.radioPolarityPositive);
            this.panel1.Location = new System.Drawing.Point(40, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(225, 31);
            this.panel1.TabIndex = 49;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Polarity";
            // 
            // radioPolarityNegative
            // 
            this.radioPolarityNegative.AutoSize = true;
            this.radioPolarityNegative.Location = new System.Drawing.Point(149, 6);
            this.radioPolarityNegative.Name = "radioPolarityNegative";
            this.radioPolarityNegative.Size = new System.Drawing.Size(68, 17);
            this.radioPolarityNegative.TabIndex = 43;
            this.radioPolarityNegative.TabStop = true;
            this.radioPolarityNegative.Text = "Negative";
            this.radioPolarityNegative.UseVisualStyleBackColor = true;
            // 
            // radioPolarityPositive
            // 
            this.radioPolarityPositive.AutoSize = true;
            this.radioPolarityPositive.Location = new System.Drawing.Point(82, 6);
            this.radioPolarityPositive.Name = "radioPolarityPositive";
            this.radioPolarityPositive.Size = new System.Drawing.Size(62, 17);
            this.radioPolarityPositive.TabIndex = 42;
            this.radioPolarityPositive.TabStop = true;
            this.radioPolarityPositive.Text = "Positive";
            this.radioPolarityPositive.UseVisualStyleBackColor = true;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(257, 149);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 48;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(176, 149);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 47;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(95, 149);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 46;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 149);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 45;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // ngGroup1
            // 
            this.ngGroup1.Highlight = false;
            this.ngGroup1.Location = new System.Drawing.Point(12, 12);
            this.ngGroup1.Name = "ngGroup1";
            this.ngGroup1.Size = new System.Drawing.Size(320, 131);
            this.ngGroup1.Small = false;
            this.ngGroup1.State = CYMETRA.CtrlState.Default;
            this.ngGroup1.TabIndex = 44;
            this.ngGroup1.Text = "PPS Output";
            // 
            // numericPPSDelay
            // 
            this.numericPPSDelay.Location = new System.Drawing.Point(123, 81);
            this.numericPPSDelay.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericPPSDelay.Name = "numericPPSDelay";
            this.numericPPSDelay.Size = new System.Drawing.Size(85, 20);
            this.numericPPSDelay.TabIndex = 52;
            // 
            // numericPPSWidth
            // 
            this.numericPPSWidth.Location = new System.Drawing.Point(123, 107);
            this.numericPPSWidth.Maximum = new decimal(new int[] {
            250000,
            0,
            0,
            0});
            this.numericPPSWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPPSWidth.Name = "numericPPSWidth";
            this.numericPPSWidth.Size = new System.Drawing.Size(85, 20);
            this.numericPPSWidth.TabIndex = 53;
            this.numericPPSWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(83, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 54;
            this.label1.Text = "Delay";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 109);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 55;
            this.label2.Text = "Width";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(214, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 56;
            this.label3.Text = "[ns]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 57;
            this.label4.Text = "[us]";
            // 
            // OutputDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 184);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericPPSWidth);
            this.Controls.Add(this.numericPPSDelay);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.ngGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OutputDetails";
            this.Text = "PPS Output Details";
            this.Load += new System.EventHandler(this.OnLoad);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPPSDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPPSWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Panel panel1;
        private Label label5;
        private RadioButton radioPolarityNegative;
        private RadioButton radioPolarityPositive;
        private Button buttonRefresh;
        private Button buttonApply;
        private Button buttonCancel;
        private Button buttonOK;
        private CYMETRA.NGGroup ngGroup1;
        private NumericUpDown numericPPSDelay;
        private NumericUpDown numericPPSWidth;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
    }
}
