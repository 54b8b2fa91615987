namespace Logical5230Family
{
   partial class HoldoverQualityDetails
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
            this.radioDnu = new System.Windows.Forms.RadioButton();
            this.radioSec = new System.Windows.Forms.RadioButton();
            this.radioSsuB = new System.Windows.Forms.RadioButton();
            this.radioSsuA = new System.Windows.Forms.RadioButton();
            this.radioPRC = new System.Windows.Forms.RadioButton();
            this.ngGroup = new CYMETRA.NGGroup();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioDnu
            // 
            this.radioDnu.AutoSize = true;
            this.radioDnu.Location = new System.Drawing.Point(116, 140);
            this.radioDnu.Name = "radioDnu";
            this.radioDnu.Size = new System.Drawing.Size(49, 17);
            this.radioDnu.TabIndex = 20;
            this.radioDnu.TabStop = true;
            this.radioDnu.Text = "DNU";
            this.radioDnu.UseVisualStyleBackColor = true;
            this.radioDnu.Click += new System.EventHandler(this.OnChange);
            // 
            // radioSec
            // 
            this.radioSec.AutoSize = true;
            this.radioSec.Location = new System.Drawing.Point(116, 117);
            this.radioSec.Name = "radioSec";
            this.radioSec.Size = new System.Drawing.Size(46, 17);
            this.radioSec.TabIndex = 19;
            this.radioSec.TabStop = true;
            this.radioSec.Text = "SEC";
            this.radioSec.UseVisualStyleBackColor = true;
            this.radioSec.Click += new System.EventHandler(this.OnChange);
            // 
            // radioSsuB
            // 
            this.radioSsuB.AutoSize = true;
            this.radioSsuB.Location = new System.Drawing.Point(116, 94);
            this.radioSsuB.Name = "radioSsuB";
            this.radioSsuB.Size = new System.Drawing.Size(57, 17);
            this.radioSsuB.TabIndex = 18;
            this.radioSsuB.TabStop = true;
            this.radioSsuB.Text = "SSU-B";
            this.radioSsuB.UseVisualStyleBackColor = true;
            this.radioSsuB.Click += new System.EventHandler(this.OnChange);
            // 
            // radioSsuA
            // 
            this.radioSsuA.AutoSize = true;
            this.radioSsuA.Location = new System.Drawing.Point(116, 71);
            this.radioSsuA.Name = "radioSsuA";
            this.radioSsuA.Size = new System.Drawing.Size(57, 17);
            this.radioSsuA.TabIndex = 17;
            this.radioSsuA.TabStop = true;
            this.radioSsuA.Text = "SSU-A";
            this.radioSsuA.UseVisualStyleBackColor = true;
            this.radioSsuA.Click += new System.EventHandler(this.OnChange);
            // 
            // radioPRC
            // 
            this.radioPRC.AutoSize = true;
            this.radioPRC.Location = new System.Drawing.Point(116, 48);
            this.radioPRC.Name = "radioPRC";
            this.radioPRC.Size = new System.Drawing.Size(47, 17);
            this.radioPRC.TabIndex = 16;
            this.radioPRC.TabStop = true;
            this.radioPRC.Text = "PRC";
            this.radioPRC.UseVisualStyleBackColor = true;
            this.radioPRC.Click += new System.EventHandler(this.OnChange);
            // 
            // ngGroup
            // 
            this.ngGroup.Highlight = false;
            this.ngGroup.Location = new System.Drawing.Point(12, 12);
            this.ngGroup.Name = "ngGroup";
            this.ngGroup.Size = new System.Drawing.Size(318, 164);
            this.ngGroup.Small = false;
            this.ngGroup.State = CYMETRA.CtrlState.Normal;
            this.ngGroup.TabIndex = 15;
            this.ngGroup.Text = "Holdover Quality";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(255, 182);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonRefresh.TabIndex = 14;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.OnRefresh);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(174, 182);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 13;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.OnApply);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(93, 182);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 182);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnOK);
            // 
            // HoldoverQualityDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 216);
            this.Controls.Add(this.radioDnu);
            this.Controls.Add(this.radioSec);
            this.Controls.Add(this.radioSsuB);
            this.Controls.Add(this.radioSsuA);
            this.Controls.Add(this.radioPRC);
            this.Controls.Add(this.ngGroup);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "HoldoverQualityDetails";
            this.Text = "Holdover Quality";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.RadioButton radioDnu;
      private System.Windows.Forms.RadioButton radioSec;
      private System.Windows.Forms.RadioButton radioSsuB;
      private System.Windows.Forms.RadioButton radioSsuA;
      private System.Windows.Forms.RadioButton radioPRC;
      private CYMETRA.NGGroup ngGroup;
      private System.Windows.Forms.Button buttonRefresh;
      private System.Windows.Forms.Button buttonApply;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonOK;
   }
}
