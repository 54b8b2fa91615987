using System;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The device users: name, authority, auto logout and lockout. Adds a user (UserForm), removes
    /// the selected one, changes the logged user's own password, and sends the auto logout and the
    /// lockout of the selected user or resets its lockout.
    /// </summary>
    public class SecurityDetails : AdvForm
    {
        private ITorvalix33xxMib mib;
        private ListView listUsers;
        private NumericUpDown numericAutoLogOut;
        private NumericUpDown numericThreshold;
        private NumericUpDown numericWindow;
        private NumericUpDown numericDuration;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonPassword;
        private Button buttonAutoLogOut;
        private Button buttonLockout;
        private Button buttonResetLockout;
        private Button buttonRefresh;
        private Label labelStatus;

        public SecurityDetails(ITorvalix33xxMib mib, string elementName)
        {
            this.mib = mib;
            Text = "Users";
            if (!string.IsNullOrEmpty(elementName))
                Text += " [" + elementName + "]";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(620, 420);

            listUsers = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(8, 8), Size = new Size(604, 250) };
            foreach (string c in new string[] { "User", "Authority", "Auto Logout [min]", "Lockout Threshold", "Window", "Duration", "Locked Out" })
                listUsers.Columns.Add(c, 86);
            listUsers.SelectedIndexChanged += OnSelectUser;

            Controls.Add(new Label { Text = "Auto logout [min]", Location = new Point(8, 272), AutoSize = true });
            numericAutoLogOut = new NumericUpDown { Minimum = 0, Maximum = 1440, Location = new Point(120, 270), Size = new Size(60, 20) };
            buttonAutoLogOut = new Button { Text = "Set", Location = new Point(190, 268), Size = new Size(60, 23) };
            Controls.Add(new Label { Text = "Lockout threshold", Location = new Point(8, 302), AutoSize = true });
            numericThreshold = new NumericUpDown { Minimum = 0, Maximum = 100, Location = new Point(120, 300), Size = new Size(60, 20) };
            Controls.Add(new Label { Text = "window", Location = new Point(190, 302), AutoSize = true });
            numericWindow = new NumericUpDown { Minimum = 0, Maximum = 1440, Location = new Point(240, 300), Size = new Size(60, 20) };
            Controls.Add(new Label { Text = "duration", Location = new Point(310, 302), AutoSize = true });
            numericDuration = new NumericUpDown { Minimum = 0, Maximum = 1440, Location = new Point(365, 300), Size = new Size(60, 20) };
            buttonLockout = new Button { Text = "Set", Location = new Point(435, 298), Size = new Size(60, 23) };
            buttonResetLockout = new Button { Text = "Reset Lockout", Location = new Point(505, 298), Size = new Size(107, 23) };

            buttonAdd = new Button { Text = "Add User", Location = new Point(8, 345), Size = new Size(100, 23) };
            buttonRemove = new Button { Text = "Remove User", Location = new Point(116, 345), Size = new Size(100, 23) };
            buttonPassword = new Button { Text = "Change Password", Location = new Point(224, 345), Size = new Size(120, 23) };
            buttonRefresh = new Button { Text = "Refresh", Location = new Point(431, 345), Size = new Size(85, 23) };
            Button buttonClose = new Button { Text = "Close", Location = new Point(527, 345), Size = new Size(85, 23), DialogResult = DialogResult.Cancel };
            labelStatus = new Label { Location = new Point(8, 385), Size = new Size(604, 20) };

            buttonAdd.Click += OnAddUser;
            buttonRemove.Click += OnRemoveUser;
            buttonPassword.Click += OnChangePassword;
            buttonAutoLogOut.Click += OnAutoLogOut;
            buttonLockout.Click += OnLockout;
            buttonResetLockout.Click += OnResetLockout;
            buttonRefresh.Click += OnRefresh;
            buttonClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { listUsers, numericAutoLogOut, buttonAutoLogOut, numericThreshold, numericWindow, numericDuration,
                buttonLockout, buttonResetLockout, buttonAdd, buttonRemove, buttonPassword, buttonRefresh, buttonClose, labelStatus });
            CancelButton = buttonClose;
            Load += OnLoad;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            ApplySelmevoControlFormat(this);
            SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[] { buttonAdd, buttonRemove, buttonAutoLogOut, buttonLockout, buttonResetLockout }, eUserAuthority.Administrator);
            OnRefresh(sender, e);
        }

        private string SelectedUser
        {
            get { return listUsers.SelectedItems.Count > 0 ? listUsers.SelectedItems[0].Text : null; }
        }

        private void ShowResult(CmdResult res)
        {
            labelStatus.Text = res.HasError() ? res.Message : "OK";
            labelStatus.ForeColor = res.HasError() ? Color.DarkRed : Color.Black;
            if (res.HasError())
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ShowUsers()
        {
            string selected = SelectedUser;
            Model33xx model = mib.Model as Model33xx;
            listUsers.BeginUpdate();
            listUsers.Items.Clear();
            foreach (User user in model.Secu.UserList)
            {
                ListViewItem item = new ListViewItem(new string[] { user.UserName, user.Authority.ToString(), user.AutoLogOut.ToString(),
                    user.Lockout.Threshold.ToString(), user.Lockout.Window.ToString(), user.Lockout.Duration.ToString(), user.Lockout.LockedOut });
                listUsers.Items.Add(item);
                item.Selected = user.UserName == selected;
            }
            listUsers.EndUpdate();
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = mib.RetrieveUserList();
            Cursor.Current = Cursors.Default;
            labelStatus.Text = res.HasError() ? res.Message : "OK";
            ShowUsers();
        }

        private void OnSelectUser(object sender, EventArgs e)
        {
            Model33xx model = mib.Model as Model33xx;
            User user = SelectedUser == null ? null : model.Secu.GetUser(SelectedUser);
            if (user == null)
                return;
            numericAutoLogOut.Value = Math.Max(0, Math.Min(1440, user.AutoLogOut));
            numericThreshold.Value = Math.Max(0, Math.Min(100, user.Lockout.Threshold));
            numericWindow.Value = Math.Max(0, Math.Min(1440, user.Lockout.Window));
            numericDuration.Value = Math.Max(0, Math.Min(1440, user.Lockout.Duration));
        }

        private void OnAddUser(object sender, EventArgs e)
        {
            using (UserForm form = new UserForm(mib))
            {
                form.ShowDialog(this);
            }
            OnRefresh(sender, e);
        }

        private void OnChangePassword(object sender, EventArgs e)
        {
            using (UserForm form = new UserForm(mib, mib.LoggedUser.UserName))
            {
                form.ShowDialog(this);
            }
        }

        private void OnRemoveUser(object sender, EventArgs e)
        {
            string user = SelectedUser;
            if (user == null)
                return;
            if (ShowMessageBox("Remove user " + user + " ?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            ShowResult(mib.RemoveUser(user));
            OnRefresh(sender, e);
        }

        private void OnAutoLogOut(object sender, EventArgs e)
        {
            if (SelectedUser == null)
                return;
            ShowResult(mib.SendAutoLogOut(SelectedUser, (int)numericAutoLogOut.Value));
            ShowUsers();
        }

        private void OnLockout(object sender, EventArgs e)
        {
            if (SelectedUser == null)
                return;
            ShowResult(mib.SendLockOut(SelectedUser, new UserLockout((int)numericThreshold.Value, (int)numericWindow.Value, (int)numericDuration.Value)));
            ShowUsers();
        }

        private void OnResetLockout(object sender, EventArgs e)
        {
            if (SelectedUser == null)
                return;
            ShowResult(mib.RestLockout(SelectedUser));
            OnRefresh(sender, e);
        }
    }
}
