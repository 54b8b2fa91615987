/*
 * Dialog that either creates a device user or lets an existing user change their own password; a
 * non-empty userName selects change mode. OnLoad shapes the form for the mode.
 * textPassword_TextChanged scores the new password live on the progress bar. OnCreate checks the
 * confirmation, the password rules and, when creating, the user-name rules, then calls
 * ChangePassword or CreateUser. These forward to the mib and close with DialogResult.OK on
 * success. The live meter and the final check both use NumberOfBrockenRules, so they always agree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
   public partial class UserForm : AdvForm
   {
      ITorvalix33xxMib mib;
      /// <summary>
      /// Password symbols also allow '*' and '%', which user names do not.
      /// </summary>
      private static readonly char[] acceptedSymbolsInPW = new char[] { '#', '*', '%', '-', '_', '.', '@', '!' };
      private static readonly char[] acceptedSymbolsInUN = new char[] { '#', '-', '_', '.', '@', '!' };

      /// <summary>
      /// One rules window is kept and reused, so repeated requests do not stack windows.
      /// </summary>
      PassWordRules frmPasswordRules;
      /// <summary>
      /// Empty means create mode. Only the two-argument constructor sets it.
      /// </summary>
      string userName = string.Empty;
      public UserForm( ITorvalix33xxMib mib )
      {
         Initialize( mib );
      }

      public UserForm( ITorvalix33xxMib mib, string username )
      {
         Initialize( mib );
         userName = username;
      }

      private void Initialize( ITorvalix33xxMib mib )
      {
         InitializeComponent();
         this.mib = mib;
         ApplySelmevoControlFormat( this );
      }

      private void OnLoad( object sender, EventArgs e )
      {
         progressBar1.Visible = false;
         // Read before either branch because create mode limits the offered authorities to this
         // level.
         eUserAuthority usagelevel = mib.LoggedUser.AutorityLevel;

         if ( userName.Length > 0 )
         {
            Text = " Change Own Password ";
            Model33xx mod = mib.Model as Model33xx;
            foreach ( User user in mod.Secu.UserList )
            {
               if ( userName == user.UserName )
               {
                  textUsername.Text = user.UserName;
                  // Uses the authority's numeric value as the combo position, so the designer's
                  // item order must match the enum's values.
                  comboPrivilege.SelectedIndex = ( int ) user.Authority;
                  comboPrivilege.Enabled = false;
                  textUsername.Enabled = false;
                  buttonCreate.Text = "Change";
                  break;
               }
            }
         }
         else
         {
            Text = " Create New User ";
            textPassword.Visible = false;
            label5.Visible = false;
            labelNewPassword.Text = "Password";
            // The designer items are dropped, and the list becomes every distinct authority whose
            // value is at most the logged user's. Distinct removes enum names that share a value.
            comboPrivilege.Items.Clear();
            var priviledges = new List<eUserAuthority>();
            foreach ( eUserAuthority p in typeof( eUserAuthority ).GetEnumValues().Cast<eUserAuthority>().Distinct() )
            {
               if ( p <= usagelevel )
                  priviledges.Add( p );
            }
            comboPrivilege.DataSource = priviledges;
            // Format turns each bound enum value into display text through Utilities.EnumName, so
            // the list holds enum values rather than strings.
            comboPrivilege.Format += ( s, e ) => e.Value = Utilities.EnumName( (eUserAuthority)e.ListItem );
         }
      }

      private void OnCreate( object sender, EventArgs e )
      {
         string newPw = textNewPassword.Text;
         string confirmPw = textConfirm.Text;
         string newUn = textUsername.Text;

         if ( !newPw.Equals( confirmPw ) )
         {
            ShowMessageBox( "Please confirm the password", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            return;
         }

         // The password rules run before any mode-specific check, so a weak password is rejected
         // before the user name is validated.
         int nbrule = NumberOfBrockenRules( newUn, newPw );

         if ( nbrule > 0 )
         {
            ShowMessageBox( " Password requirements are not fulfilled. Please check password rules", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            showPasswordRules();
            return;
         }


         if ( userName.Length > 0 )
         {
            string oldPw = textPassword.Text;
            if ( string.IsNullOrWhiteSpace( oldPw ) )
            {
               ShowMessageBox( "The current password should be provided", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
            else if ( newPw.Equals( oldPw ) || string.IsNullOrWhiteSpace( oldPw ) )
            {
               ShowMessageBox( "The new password should be different from the current password", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
            else
               ChangePassword( newUn, oldPw, newPw );
         }
         else
         {
            // User-name rules apply only when creating, because in change mode the name box is
            // disabled and filled from the existing user.
            if ( ViolateUserNameRules( newUn ) )
            {
               ShowMessageBox( " The user name requirements are not fulfilled. Please check the following rules", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
               showPasswordRules();
            }
            else
               CreateUser( newUn, newPw );
         }
      }

      private void ChangePassword( string username, string oldpassword, string newpassword )
      {
         Cursor.Current = Cursors.WaitCursor;
         CmdResult res = mib.ChangePassword( username, oldpassword, newpassword );
         Cursor.Current = Cursors.Default;

         if ( !res.HasError() )
         {
            DialogResult = DialogResult.OK;
            Close();
         }
         else
         {
            ShowMessageBox( res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error );
         }
      }
      private void CreateUser( string username, string newpassword )
      {
         // Casts the selected position to the authority. This only matches when the bound list
         // starts at value 0 and has no gaps.
         eUserAuthority authority = ( eUserAuthority ) comboPrivilege.SelectedIndex;
         Cursor.Current = Cursors.WaitCursor;
         CmdResult res = mib.AddUser( username, newpassword, authority );
         Cursor.Current = Cursors.Default;

         if ( !res.HasError() )
         {
            DialogResult = DialogResult.OK;
            Close();
         }
         else
         {
            ShowMessageBox( "Create User Failed. " + res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error );
         }
      }

      private void OnClose( object sender, EventArgs e )
      {
         Close();
      }

      /// <summary>
      /// Wired to textNewPassword.TextChanged, so it runs on every keystroke in the new-password
      /// box. If the user name is blank it only shows a message and leaves the bar unchanged.
      /// </summary>
      private void textPassword_TextChanged( object sender, EventArgs e )
      {
         progressBar1.Visible = true;
         string newUn = textUsername.Text.Trim();
         if ( string.IsNullOrWhiteSpace( newUn ) )
         {
            ShowMessageBox( " The user name is missing. Please set the user name.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            return;
         }

         string pw = textNewPassword.Text;
         int count = NumberOfBrockenRules( newUn, pw );
         // Fewer broken rules gives a fuller bar. For example, "abc" breaks four rules (case,
         // digits, length, leading run), giving red at 25, while "Abcdef1!" breaks none, giving
         // green at 100.
         switch ( count )
         {
            case 0:
               progressBar1.ForeColor = Color.LightGreen;
               progressBar1.Value = 100;
               break;
            case 1:
               progressBar1.ForeColor = Color.Yellow;
               progressBar1.Value = 75;
               break;
            case 2:
               progressBar1.ForeColor = Color.Orange;
               progressBar1.Value = 50;
               break;
            case 3:
            case 4:
               progressBar1.ForeColor = Color.Red;
               progressBar1.Value = 25;
               break;
            case 5:
            case 6:
               progressBar1.ForeColor = Color.Red;
               progressBar1.Value = 12;
               break;
            default:
               progressBar1.ForeColor = Color.White;
               progressBar1.Value = 0;
               break;
         }
      }

      /// <summary>
      /// True for any run of three identical characters, such as "xaaay". Strings shorter than 3
      /// return false.
      /// </summary>
      static bool HasMoreThan2CharConsecutively( string s )
      {
         if ( s.Length < 3 )
            return false;

         return s.Where( ( c, i ) => i >= 2 && s[ i - 1 ] == c && s[ i - 2 ] == c ).Any();
      }

      /// <summary>
      /// A password with no symbols passes this rule. Otherwise it fails if it starts with '#' or
      /// holds any non-whitespace symbol outside acceptedSymbolsInPW. For example, "ab$c" fails on
      /// '$'.
      /// </summary>
      private static bool ViolateSymmbolRulePW( string input )
      {
         if ( input.All( char.IsLetterOrDigit ) )
            return false;

         if ( input.StartsWith( "#" ) )
            return true;

         string srule = string.Concat( input.Where( c => !char.IsLetterOrDigit( c ) && !char.IsWhiteSpace( c ) ) );
         return !srule.All( c => acceptedSymbolsInPW.Contains( c ) );
      }

      private static bool ViolateUserNameRules( string input )
      {
         if ( string.IsNullOrWhiteSpace( input ) )
            return true;

         // The length of 1 to 20 is taken after trimming, but the symbol checks below look at the
         // untrimmed input and skip whitespace.
         int strlen = input.Trim().Length;
         if ( strlen < 1 || strlen > 20 )
            return true;

         if ( input.All( char.IsLetterOrDigit ) )
            return false;

         if ( input.StartsWith( "#" ) )
            return true;

         string srule = string.Concat( input.Where( c => !char.IsLetterOrDigit( c ) && !char.IsWhiteSpace( c ) ) );
         return !srule.All( c => acceptedSymbolsInUN.Contains( c ) );
      }

      /// <summary>
      /// Compares character codes for a rising or falling run of three, such as "123" or "cba",
      /// first at the start and then at the end. If the first three characters are not all letters
      /// or digits, it returns false without checking the end.
      /// </summary>
      private static bool StartOrAndWith3ConsecutiveChars( string s )
      {
         int len = s.Length;
         if ( len < 3 )
            return false;

         string startStr = s.Substring( 0, 3 );
         if ( !startStr.All( char.IsLetterOrDigit ) )
            return false;

         char first = startStr[ 0 ];
         char second = startStr[ 1 ];
         char third = startStr[ 2 ];

         if ( first + 1 == second && second + 1 == third )
            return true;

         if ( first == second + 1 && second == third + 1 )
            return true;

         string endStr = s.Substring( len - 3 );
         if ( !endStr.All( char.IsLetterOrDigit ) )
            return false;

         first = endStr[ 0 ];
         second = endStr[ 1 ];
         third = endStr[ 2 ];

         if ( first + 1 == second && second + 1 == third )
            return true;

         return first == second + 1 && second == third + 1;
      }

      /// <summary>
      /// Counts six independent checks, so the result is 0 to 6. An empty password counts as
      /// breaking all six. The name check is case-sensitive equality, but "password" and "passw0rd"
      /// are matched ignoring case.
      /// </summary>
      private static int NumberOfBrockenRules( string username, string password )
      {
         int lenrule = 6;
         if ( string.IsNullOrEmpty( password ) )
            return lenrule;

         bool bUserName = string.IsNullOrWhiteSpace( username ) || username.Equals( password ) || password.ToLower().Contains( "password" ) || password.ToLower().Contains( "passw0rd" );
         bool bsymbols = ViolateSymmbolRulePW( password );
         bool bcase = !password.Any( char.IsLower ) || !password.Any( char.IsUpper );
         bool bdigits = !password.Any( char.IsDigit );
         bool blen = password.Length < 8 || password.Length > 20;
         bool bChar = HasMoreThan2CharConsecutively( password ) || StartOrAndWith3ConsecutiveChars( password );

         int nbrule = 0;
         if ( bUserName ) nbrule++;
         if ( bcase ) nbrule++;
         if ( bdigits ) nbrule++;
         if ( bsymbols ) nbrule++;
         if ( bChar ) nbrule++;
         if ( blen ) nbrule++;

         return nbrule;
      }

      /// <summary>
      /// Creates a new instance only when none exists or the last one was disposed by closing, then
      /// shows it without blocking this dialog.
      /// </summary>
      private void showPasswordRules()
      {
         if ( frmPasswordRules == null || frmPasswordRules.IsDisposed )
         {
            frmPasswordRules = new PassWordRules();
         }

         frmPasswordRules.WindowState = FormWindowState.Normal;
         frmPasswordRules.BringToFront();
         frmPasswordRules.Show();
      }

      private void button1_Click( object sender, EventArgs e )
      {
         showPasswordRules();
      }

      /// <summary>
      /// Closes the rules window so it does not outlive this dialog.
      /// </summary>
      private void UserForm_FormClosing( object sender, FormClosingEventArgs e )
      {
         if ( frmPasswordRules != null && !frmPasswordRules.IsDisposed )
         {
            frmPasswordRules.Close();
         }
      }
   }
}
