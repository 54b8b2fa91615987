namespace Logical3300Family
{
   partial class UserForm
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         this.buttonCreate = new System.Windows.Forms.Button();
         this.buttonClose = new System.Windows.Forms.Button();
         this.textUsername = new System.Windows.Forms.TextBox();
         this.textNewPassword = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.labelNewPassword = new System.Windows.Forms.Label();
         this.comboPrivilege = new System.Windows.Forms.ComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.textConfirm = new System.Windows.Forms.TextBox();
         this.progressBar1 = new System.Windows.Forms.ProgressBar();
         this.textPassword = new System.Windows.Forms.TextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.button1 = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // buttonCreate
         // 
         this.buttonCreate.Location = new System.Drawing.Point( 317, 153 );
         this.buttonCreate.Name = "buttonCreate";
         this.buttonCreate.Size = new System.Drawing.Size( 75, 23 );
         this.buttonCreate.TabIndex = 6;
         this.buttonCreate.Text = "Create";
         this.buttonCreate.UseVisualStyleBackColor = true;
         this.buttonCreate.Click += new System.EventHandler( this.OnCreate );
         // 
         // buttonClose
         // 
         this.buttonClose.Location = new System.Drawing.Point( 398, 153 );
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.Size = new System.Drawing.Size( 75, 23 );
         this.buttonClose.TabIndex = 7;
         this.buttonClose.Text = "Cancel";
         this.buttonClose.UseVisualStyleBackColor = true;
         this.buttonClose.Click += new System.EventHandler( this.OnClose );
         // 
         // textUsername
         // 
         this.textUsername.Location = new System.Drawing.Point( 27, 38 );
         this.textUsername.Name = "textUsername";
         this.textUsername.Size = new System.Drawing.Size( 133, 20 );
         this.textUsername.TabIndex = 1;
         // 
         // textNewPassword
         // 
         this.textNewPassword.Location = new System.Drawing.Point( 27, 126 );
         this.textNewPassword.Name = "textNewPassword";
         this.textNewPassword.PasswordChar = '*';
         this.textNewPassword.Size = new System.Drawing.Size( 133, 20 );
         this.textNewPassword.TabIndex = 2;
         this.textNewPassword.UseSystemPasswordChar = true;
         this.textNewPassword.TextChanged += new System.EventHandler( this.textPassword_TextChanged );
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point( 24, 20 );
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size( 35, 13 );
         this.label1.TabIndex = 4;
         this.label1.Text = "Name";
         // 
         // labelNewPassword
         // 
         this.labelNewPassword.AutoSize = true;
         this.labelNewPassword.Location = new System.Drawing.Point( 30, 108 );
         this.labelNewPassword.Name = "labelNewPassword";
         this.labelNewPassword.Size = new System.Drawing.Size( 78, 13 );
         this.labelNewPassword.TabIndex = 5;
         this.labelNewPassword.Text = "New Password";
         // 
         // comboPrivilege
         // 
         this.comboPrivilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboPrivilege.FormattingEnabled = true;
         this.comboPrivilege.Items.AddRange( new object[] {
            "ReadOnly",
            "Standard",
            "Monitor",
            "Administrator"} );
         this.comboPrivilege.Location = new System.Drawing.Point( 27, 82 );
         this.comboPrivilege.Name = "comboPrivilege";
         this.comboPrivilege.Size = new System.Drawing.Size( 133, 21 );
         this.comboPrivilege.TabIndex = 6;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point( 27, 64 );
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size( 52, 13 );
         this.label3.TabIndex = 7;
         this.label3.Text = "Privileges";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point( 175, 110 );
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size( 91, 13 );
         this.label4.TabIndex = 8;
         this.label4.Text = "Repeat Password";
         // 
         // textConfirm
         // 
         this.textConfirm.Location = new System.Drawing.Point( 178, 126 );
         this.textConfirm.Name = "textConfirm";
         this.textConfirm.PasswordChar = '*';
         this.textConfirm.Size = new System.Drawing.Size( 133, 20 );
         this.textConfirm.TabIndex = 3;
         this.textConfirm.UseSystemPasswordChar = true;
         // 
         // progressBar1
         // 
         this.progressBar1.Location = new System.Drawing.Point( 27, 152 );
         this.progressBar1.Name = "progressBar1";
         this.progressBar1.Size = new System.Drawing.Size( 284, 23 );
         this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
         this.progressBar1.TabIndex = 9;
         // 
         // textPassword
         // 
         this.textPassword.Location = new System.Drawing.Point( 173, 38 );
         this.textPassword.Name = "textPassword";
         this.textPassword.PasswordChar = '*';
         this.textPassword.Size = new System.Drawing.Size( 133, 20 );
         this.textPassword.TabIndex = 10;
         this.textPassword.UseSystemPasswordChar = true;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point( 175, 20 );
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size( 90, 13 );
         this.label5.TabIndex = 11;
         this.label5.Text = "Current Password";
         // 
         // button1
         // 
         this.button1.Location = new System.Drawing.Point( 317, 126 );
         this.button1.Name = "button1";
         this.button1.Size = new System.Drawing.Size( 75, 23 );
         this.button1.TabIndex = 12;
         this.button1.Text = "Rules ...";
         this.button1.UseVisualStyleBackColor = true;
         this.button1.Click += new System.EventHandler( this.button1_Click );
         // 
         // UserForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 156 ) ) ) ), ( ( int ) ( ( ( byte ) ( 186 ) ) ) ), ( ( int ) ( ( ( byte ) ( 206 ) ) ) ) );
         this.ClientSize = new System.Drawing.Size( 476, 194 );
         this.Controls.Add( this.button1 );
         this.Controls.Add( this.label5 );
         this.Controls.Add( this.textPassword );
         this.Controls.Add( this.progressBar1 );
         this.Controls.Add( this.textConfirm );
         this.Controls.Add( this.label4 );
         this.Controls.Add( this.label3 );
         this.Controls.Add( this.comboPrivilege );
         this.Controls.Add( this.labelNewPassword );
         this.Controls.Add( this.label1 );
         this.Controls.Add( this.textNewPassword );
         this.Controls.Add( this.textUsername );
         this.Controls.Add( this.buttonClose );
         this.Controls.Add( this.buttonCreate );
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "UserForm";
         this.Text = "User";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.UserForm_FormClosing );
         this.Load += new System.EventHandler( this.OnLoad );
         this.ResumeLayout( false );
         this.PerformLayout();
      }

      private System.Windows.Forms.Button buttonCreate;
      private System.Windows.Forms.Button buttonClose;
      private System.Windows.Forms.TextBox textUsername;
      private System.Windows.Forms.TextBox textNewPassword;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label labelNewPassword;
      private System.Windows.Forms.ComboBox comboPrivilege;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox textConfirm;
      private System.Windows.Forms.ProgressBar progressBar1;
      private System.Windows.Forms.TextBox textPassword;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Button button1;
   }
}
