using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The plainest SNMP list window: the list the device holds (over Model33xx.Snmp), the fields
    /// of a new item with Create, and Delete of the selected item and Refresh. The four SNMP list
    /// windows of the menu are built on it.
    /// </summary>
    public abstract class SNMPListDetails : AdvForm
    {
        protected ITorvalix33xxMib mib;
        protected ListView listView;
        protected Panel panelNew;
        private Button buttonCreate;
        private Button buttonDelete;
        private Button buttonRefresh;
        private Button buttonClose;
        private Label labelStatus;

        protected SNMPListDetails(string windowText, ITorvalix33xxMib mib, string elementName, string[] columns)
        {
            this.mib = mib;
            Text = windowText;
            if (!string.IsNullOrEmpty(elementName))
                Text += " [" + elementName + "]";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 430);

            listView = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(8, 8), Size = new Size(544, 230) };
            foreach (string column in columns)
                listView.Columns.Add(column, 540 / columns.Length);
            panelNew = new Panel { Location = new Point(8, 246), Size = new Size(544, 120) };
            buttonCreate = new Button { Text = "Create", Location = new Point(146, 374), Size = new Size(75, 23) };
            buttonDelete = new Button { Text = "Delete", Location = new Point(229, 374), Size = new Size(75, 23) };
            buttonRefresh = new Button { Text = "Refresh", Location = new Point(312, 374), Size = new Size(75, 23) };
            buttonClose = new Button { Text = "Close", Location = new Point(477, 374), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            labelStatus = new Label { Location = new Point(8, 404), Size = new Size(544, 20) };
            buttonCreate.Click += OnCreate;
            buttonDelete.Click += OnDelete;
            buttonRefresh.Click += OnRefresh;
            buttonClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { listView, panelNew, buttonCreate, buttonDelete, buttonRefresh, buttonClose, labelStatus });
            CancelButton = buttonClose;
            Load += OnLoad;
        }

        /// <summary>Reads the list from the device into the model.</summary>
        protected abstract CmdResult RetrieveList();

        /// <summary>The rows of the list the model holds.</summary>
        protected abstract List<string[]> GetRows(SNMP snmp);

        /// <summary>Sends the item of the fields.</summary>
        protected abstract CmdResult CreateItem();

        /// <summary>Sends the deletion of the item named.</summary>
        protected abstract CmdResult DeleteItem(string name);

        protected static TextBox AddText(Panel panel, string label, int x, int y, int width)
        {
            panel.Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), AutoSize = true });
            TextBox text = new TextBox { Location = new Point(x + 90, y), Size = new Size(width, 20) };
            panel.Controls.Add(text);
            return text;
        }

        protected static ComboBox AddCombo(Panel panel, string label, int x, int y, object[] items)
        {
            panel.Controls.Add(new Label { Text = label, Location = new Point(x, y + 3), AutoSize = true });
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(x + 90, y), Size = new Size(150, 21) };
            combo.Items.AddRange(items);
            if (items.Length > 0)
                combo.SelectedIndex = 0;
            panel.Controls.Add(combo);
            return combo;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            ApplySelmevoControlFormat(this);
            SetEditAccessLevel(mib.LoggedUser.AutorityLevel, new Button[] { buttonCreate, buttonDelete });
            OnRefresh(sender, e);
        }

        private void ShowResult(CmdResult res)
        {
            labelStatus.Text = res.HasError() ? res.Message : "OK";
            labelStatus.ForeColor = res.HasError() ? Color.DarkRed : Color.Black;
        }

        private void ShowList()
        {
            Model33xx model = mib.Model as Model33xx;
            listView.BeginUpdate();
            listView.Items.Clear();
            foreach (string[] row in GetRows(model.Snmp))
                listView.Items.Add(new ListViewItem(row));
            listView.EndUpdate();
        }

        private void OnRefresh(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = RetrieveList();
            Cursor.Current = Cursors.Default;
            ShowResult(res);
            ShowList();
        }

        private void OnCreate(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = CreateItem();
            Cursor.Current = Cursors.Default;
            ShowResult(res);
            if (res.HasError())
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            ShowList();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;
            string name = listView.SelectedItems[0].Text;
            if (ShowMessageBox("Delete " + name + " ?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            Cursor.Current = Cursors.WaitCursor;
            CmdResult res = DeleteItem(name);
            Cursor.Current = Cursors.Default;
            ShowResult(res);
            if (res.HasError())
                ShowMessageBox(res.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            ShowList();
        }
    }

    /// <summary>
    /// The SNMP communities: name and access type.
    /// </summary>
    public class SNMPCommunitiesListDetails : SNMPListDetails
    {
        private TextBox textName;
        private ComboBox comboAccess;

        public SNMPCommunitiesListDetails(ITorvalix33xxMib mib, string elementName)
            : base("SNMP Communities", mib, elementName, new string[] { "Name", "Access" })
        {
            textName = AddText(panelNew, "Name", 0, 5, 150);
            comboAccess = AddCombo(panelNew, "Access", 0, 35, new object[] { eAccessType.RO, eAccessType.RW, eAccessType.TO });
        }

        protected override CmdResult RetrieveList() { return mib.RetrieveSNMPCommunityList(); }

        protected override List<string[]> GetRows(SNMP snmp)
        {
            return snmp.Communities.ConvertAll(c => new string[] { c.Name, c.AccessType.ToString() });
        }

        protected override CmdResult CreateItem() { return mib.CreateSNMPCommunity(textName.Text.Trim(), (eAccessType)comboAccess.SelectedItem); }

        protected override CmdResult DeleteItem(string name) { return mib.DeleteSNMPCommunity(name); }
    }

    /// <summary>
    /// The SNMP target addresses: name, address and parameters.
    /// </summary>
    public class SNMPTargetAddressListDetails : SNMPListDetails
    {
        private TextBox textName;
        private TextBox textAddress;
        private TextBox textParam;

        public SNMPTargetAddressListDetails(ITorvalix33xxMib mib, string elementName)
            : base("SNMP Target Addresses", mib, elementName, new string[] { "Name", "Address", "Parameters" })
        {
            textName = AddText(panelNew, "Name", 0, 5, 150);
            textAddress = AddText(panelNew, "Address", 0, 35, 150);
            textParam = AddText(panelNew, "Parameters", 0, 65, 150);
        }

        protected override CmdResult RetrieveList() { return mib.RetrieveSNMPTargetAddressList(); }

        protected override List<string[]> GetRows(SNMP snmp)
        {
            return snmp.TargetAddresses.ConvertAll(t => new string[] { t.Name, t.Address, t.Param });
        }

        protected override CmdResult CreateItem() { return mib.CreateSNMPTargetAddress(textName.Text.Trim(), textAddress.Text.Trim(), textParam.Text.Trim()); }

        protected override CmdResult DeleteItem(string name) { return mib.DeleteSNMPTargetAddress(name); }
    }

    /// <summary>
    /// The SNMP target entries: name, security model and security name.
    /// </summary>
    public class SNMPTargetEntryListDetails : SNMPListDetails
    {
        private TextBox textName;
        private ComboBox comboModel;
        private TextBox textSecName;

        public SNMPTargetEntryListDetails(ITorvalix33xxMib mib, string elementName)
            : base("SNMP Target Entries", mib, elementName, new string[] { "Name", "Security Model", "Security Name" })
        {
            textName = AddText(panelNew, "Name", 0, 5, 150);
            comboModel = AddCombo(panelNew, "Security Model", 0, 35, new object[] { "SNMPv1", "SNMPv2c", "SNMPv3" });
            textSecName = AddText(panelNew, "Security Name", 0, 65, 150);
        }

        protected override CmdResult RetrieveList() { return mib.RetrieveSNMPTargetEntryList(); }

        protected override List<string[]> GetRows(SNMP snmp)
        {
            return snmp.TargetEntries.ConvertAll(t => new string[] { t.Name, t.SecModel, t.SecName });
        }

        protected override CmdResult CreateItem() { return mib.CreateSNMPTargetEntry(new SNMPTargetEntry(textName.Text.Trim(), comboModel.SelectedItem.ToString(), textSecName.Text.Trim())); }

        protected override CmdResult DeleteItem(string name) { return mib.DeleteSNMPTargetEntry(name); }
    }

    /// <summary>
    /// The SNMP users: name, access, security level, authentication and privacy protocols (the
    /// keys are sent, never shown).
    /// </summary>
    public class SNMPUserListDetails : SNMPListDetails
    {
        private TextBox textName;
        private ComboBox comboAccess;
        private ComboBox comboSecLevel;
        private ComboBox comboAuth;
        private TextBox textAuthKey;
        private ComboBox comboPriv;
        private TextBox textPrivKey;

        public SNMPUserListDetails(ITorvalix33xxMib mib, string elementName)
            : base("SNMP Users", mib, elementName, new string[] { "Name", "Access", "Security Level", "Authentication", "Privacy" })
        {
            textName = AddText(panelNew, "Name", 0, 5, 150);
            comboAccess = AddCombo(panelNew, "Access", 0, 35, new object[] { eAccessType.RO, eAccessType.RW, eAccessType.TO });
            comboSecLevel = AddCombo(panelNew, "Security Level", 0, 65, new object[] { eSecLevel.NO_AUTH, eSecLevel.AUTH_NOPRIV, eSecLevel.AUTH_PRIV });
            comboAuth = AddCombo(panelNew, "Authentication", 270, 5, new object[] { eAuthProtocol.MD5, eAuthProtocol.SHA });
            textAuthKey = AddText(panelNew, "Auth. Key", 270, 35, 150);
            textAuthKey.UseSystemPasswordChar = true;
            comboPriv = AddCombo(panelNew, "Privacy", 270, 65, new object[] { ePrivProtocol.DES, ePrivProtocol.AES });
            textPrivKey = AddText(panelNew, "Priv. Key", 270, 95, 150);
            textPrivKey.UseSystemPasswordChar = true;
        }

        protected override CmdResult RetrieveList() { return mib.RetrieveSNMPUserList(); }

        protected override List<string[]> GetRows(SNMP snmp)
        {
            return snmp.Users.ConvertAll(u => new string[] { u.Name, u.AccessType.ToString(), u.SecLevel.ToString(), u.AuthProtocol.ToString(), u.PrivProtocol.ToString() });
        }

        protected override CmdResult CreateItem()
        {
            return mib.CreateSNMPUser(textName.Text.Trim(), (eAccessType)comboAccess.SelectedItem, (eSecLevel)comboSecLevel.SelectedItem,
                (eAuthProtocol)comboAuth.SelectedItem, textAuthKey.Text, (ePrivProtocol)comboPriv.SelectedItem, textPrivKey.Text);
        }

        protected override CmdResult DeleteItem(string name) { return mib.DeleteSNMPUser(name); }
    }
}
