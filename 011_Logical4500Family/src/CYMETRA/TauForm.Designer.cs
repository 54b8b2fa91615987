using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    partial class TauForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Label labelUnitRealTau;
        private Label labelUnitTau;
        private Label label2;
        private Label label1;
        private TextBox textRealTau;
        private TextBox textTau;
        private NGGroup ngGroup3;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonApply;
        private Button buttonRefresh;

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
            this.labelUnitRealTau = new System.Windows.Forms.Label();
            this.labelUnitTau = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textRealTau = new System.Windows.Forms.TextBox();
            this.textTau = new System.Windows.Forms.TextBox();
            this.ngGroup3 = new NGGroup();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUnitRealTau
            // 
            this.labelUnitRealTau.AutoSize = true;
            this.labelUnitRealTau.Location = new System.Drawing.Point(245, 69);
            this.labelUnitRealTau.Name = "labelUnitRealTau";
            this.labelUnitRealTau.Size = new System.Drawing.Size(18, 13);
            this.labelUnitRealTau.TabIndex = 68;
            this.labelUnitRealTau.Text = "[s]";
            // 
            // labelUnitTau
            // 
            this.labelUnitTau.AutoSize = true;
            this.labelUnitTau.Location = new System.Drawing.Point(245, 42);
            this.labelUnitTau.Name = "labelUnitTau";
            this.labelUnitTau.Size = new System.Drawing.Size(18, 13);
            this.labelUnitTau.TabIndex = 67;
            this.labelUnitTau.Text = "[s]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 66;
            this.label2.Text = "Real Tau";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 65;
            this.label1.Text = "Tau";
            // 
            // textRealTau
            // 
            this.textRealTau.Location = new System.Drawing.Point(174, 66);
            this.textRealTau.Name = "textRealTau";
            this.textRealTau.ReadOnly = true;
            this.textRealTau.Size = new System.Drawing.Size(65, 20);
            this.textRealTau.TabIndex = 64;
            // 
            // textTau
            // 
            this.textTau.Location = new System.Drawing.Point(174, 39);
            this.textTau.Name = "textTau";
            this.textTau.Size = new System.Drawing.Size(65, 20);
            this.textTau.TabIndex = 63;
            this.textTau.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnChange);
            // 
            // ngGroup3
            // 
            this.ngGroup3.Highlight = false;
            this.ngGroup3.Location = new System.Drawing.Point(12, 12);
            this.ngGroup3.Name = "ngGroup3";
            this.ngGroup3.Size = new System.Drawing.Size(319, 89);
            this.ngGroup3.Small = false;
            this.ngGroup3.State = CYMETRA.CtrlState.Normal;
            this.ngGroup3.TabIndex = 69;
            this.ngGroup3.Text = "Tau";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(13, 107);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 70;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(94, 107);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 71;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(175, 107);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 72;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(256, 107);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 73;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // TauForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 145);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelUnitRealTau);
            this.Controls.Add(this.labelUnitTau);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textRealTau);
            this.Controls.Add(this.textTau);
            this.Controls.Add(this.ngGroup3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TauForm";
            this.Text = "Tau";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
