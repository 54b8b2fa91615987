/*
 * Runs the program's start-up from the main window once it is shown. Start loads the plug-ins,
 * adds the built-in inventory plug-in, builds their menus, starts CMServer and opens one link to
 * the device: an offline stub made by a plug-in, TCP, or serial. Detect first reads the family
 * with a generic CommonMib and logs in if the device asks for it. It then replaces that mib with
 * the family plug-in's own and polls it until its initialisation finishes or 30 seconds pass, then
 * announces the device, fills the toolbar and opens the plug-in. Closing asks each plug-in for
 * consent before saving preferences and closing the link.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// The main window: loads the plug-ins, opens the link to the device (offline stub, TCP or
    /// serial), detects the device, hands it to the plug-ins and opens the family's plug-in.
    /// </summary>
    public class MainForm : Form
    {
        private StartParams startParams;
        private Preferences prefs;
        private MainClient client;
        private CMServer server;
        private ToolStrip toolStrip;
        private Label labelEquipment;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar progressBar;
        /// <summary>
        /// waitForInit, initTimer and familyPlugIn stay null, and family stays Na, until Detect
        /// gets that far.
        /// </summary>
        private WaitForInit waitForInit;
        private Timer initTimer;
        private ICMPlugIn familyPlugIn;
        private eModuleFamily family = eModuleFamily.Na;

        public MainForm(StartParams startParams)
        {
            this.startParams = startParams;
            // Files the plug-ins and their stubs open by a relative path lie beside the program.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The same name keys the preferences and becomes the client's equipment name.
            string name = string.IsNullOrEmpty(startParams.DiviceName) ? "CYMETRA" : startParams.DiviceName;
            prefs = new Preferences(name);
            prefs.ReadPrefs();
            client = new MainClient(prefs, name, startParams.UserMode, startParams.DisplaySn);
            // Percent is truncated, then capped at 100 for the bar, so 57.9 shows as 57.
            client.evtLoadingPlugin += delegate(object sender, PluginEventArgs e) { progressBar.Value = Math.Min(100, (int)e.Percent); };
            // A plug-in can ask the main window to close the link through this event.
            client.evtCloseConnection += delegate { CloseConnection(); };

            Text = StrMsg.AppName;
            ClientSize = new Size(640, 160);
            labelEquipment = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 12f) };
            toolStrip = new ToolStrip { ImageScalingSize = new Size(32, 32) };
            StatusStrip statusStrip = new StatusStrip();
            statusLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            progressBar = new ToolStripProgressBar();
            statusStrip.Items.AddRange(new ToolStripItem[] { statusLabel, progressBar });
            MainMenuStrip = new MenuStrip();
            Controls.Add(labelEquipment);
            Controls.Add(toolStrip);
            Controls.Add(MainMenuStrip);
            Controls.Add(statusStrip);
            // Starting on Shown lets the window appear before the slow loading; Update in Start
            // paints it because Start then blocks the UI thread.
            Shown += delegate { Start(); };
            FormClosing += OnClosing;
        }

        private void SetStatus(string text)
        {
            Console.WriteLine(text);
            statusLabel.Text = text;
        }

        private void Start()
        {
            Update();
            string error;
            if (!client.LoadAllPlugIns(client, out error))
            {
                SetStatus(error);
                return;
            }
            // This check runs before InventoryPlugIn is added, so the built-in plug-in alone never
            // lets start-up go on.
            if (client.NbOfPlugIns == 0)
            {
                SetStatus("There is no plugin found for CYMETRA !");
                return;
            }
            client.PlugInList.Add(new InventoryPlugIn(client));
            SetStatus(Utilities.Format("{0} plug-ins loaded", client.NbOfPlugIns));
            foreach (ICMPlugIn plugIn in client.PlugInList)
            {
                if (plugIn.HasMainMenu)
                    MainMenuStrip.Items.Add(plugIn.GetMenu(client));
            }
            // A failing CMServer is only logged; server then stays null, which OnClosing checks.
            try
            {
                server = new CMServer(client);
            }
            catch (Exception e)
            {
                Console.WriteLine("CMServer: " + e.Message);
            }

            // Null only when no plug-in serves the offline family, and the status already says so.
            ICMCom comm = CreateComm();
            if (comm == null)
                return;
            // The client keeps the link so CloseConnection can close it, whoever asks.
            client.Comm = comm;
            comm.InitializeLogFile(prefs.LogComm, prefs);
            bool opened;
            // An exception while opening is handled the same as a refused connection.
            try
            {
                opened = comm.OpenConnection();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                opened = false;
            }
            if (!opened)
            {
                SetStatus("Cannot open the connection to " + LinkName());
                return;
            }
            Detect(comm);
        }

        private string LinkName()
        {
            // Same precedence as CreateComm: an offline family overrides IP, and IP overrides
            // serial.
            if (startParams.OfflineFamily != eModuleFamily.Na)
                return "the offline stub";
            if (startParams.IpConnection)
                return Utilities.IPV4ToString(prefs.IpAddress) + ":" + prefs.IPPort;
            return startParams.ComPort;
        }

        private ICMCom CreateComm()
        {
            if (startParams.OfflineFamily != eModuleFamily.Na)
            {
                // The first family-specific plug-in in list order that lists the family builds the
                // stub.
                ICMPlugIn plugIn = client.PlugInList.Find(p => !p.IsCommonPlugIn && p.SupportedFamily.Contains(startParams.OfflineFamily));
                if (plugIn == null)
                {
                    SetStatus("No plug-in supports the offline family " + Utilities.EnumName(startParams.OfflineFamily));
                    return null;
                }
                return plugIn.InstantiateComStub(startParams.HardwareVersion, startParams.OfflineFamily);
            }
            if (startParams.IpConnection)
            {
                // With UseLastIPAddress the address and port saved in the preferences are kept.
                // Otherwise a port of 0 keeps only the saved port, so a new address and port 0
                // connect to the new address on the old port.
                if (!startParams.UseLastIPAddress)
                {
                    prefs.IpAddress = startParams.IPAddress;
                    if (startParams.IPPort != 0)
                        prefs.IPPort = startParams.IPPort;
                }
                CMTCPCom tcp = new CMTCPCom();
                tcp.SetIPAddress(new IPAddress(prefs.IpAddress), prefs.IPPort);
                return tcp;
            }
            // Written into the preferences so SavePrefs on closing keeps them; the link uses 8
            // data bits and no parity.
            prefs.ComPort = startParams.ComPort;
            prefs.BaudRate = startParams.BaudRate;
            CMSerialCom serial = new CMSerialCom(new SerialPort());
            serial.SetComPort(prefs.ComPort, prefs.BaudRate, 8, Parity.None);
            return serial;
        }

        private void Detect(ICMCom comm)
        {
            SetStatus("Detecting the equipment on " + LinkName() + " ...");
            // The family is not known yet, so a generic mib with processor type Na reads the type
            // and family; it serves as client.Mib until a family mib replaces it.
            CommonMib commonMib = new CommonMib(eProcessorType.Na, new Model(client.DebugInfo), comm, client.UserMode, client.DebugInfo);
            client.Mib = commonMib;
            string variant;
            if (commonMib.RetrieveModuleTypeAndFamily().HasError())
            {
                SetStatus("No equipment detected on " + LinkName());
                // Plug-ins are told that nothing answered, so they can react to a missing device.
                NotifyDetected(commonMib, false);
                return;
            }
            commonMib.GetMibFamily(out family, out variant);
            commonMib.RetrieveSupportedFuntionalities();
            // A device that lists SECU answers only within a session: the user logs in first.
            if (commonMib.GetMibSupportedFunctionalities().Contains("SECU") && !LogIn(commonMib))
            {
                SetStatus("Not logged in to the equipment on " + LinkName());
                return;
            }
            // Two lines: the equipment name, then the family name and variant.
            labelEquipment.Text = Utilities.Format("{0}\n{1} {2}", client.EquipmentName, Utilities.EnumName(family), variant);

            familyPlugIn = client.PlugInList.Find(p => !p.IsCommonPlugIn && p.SupportedFamily.Contains(family));
            if (familyPlugIn == null)
            {
                SetStatus("No plug-in supports the family " + Utilities.EnumName(family));
                // The device counts as detected with the generic mib even though no family plug-in
                // will open.
                NotifyDetected(commonMib, true);
                return;
            }
            ICommonMib mib = familyPlugIn.InstanciateMib();
            client.Mib = mib;
            // The family mib replaces the generic one, and the wait window shows its progress
            // while polling fills it.
            waitForInit = new WaitForInit(mib);
            waitForInit.Show(this);
            mib.StartPolling(true, client.EquipmentName);
            DateTime started = DateTime.Now;
            // A 200 ms timer checks progress without blocking the UI. It goes on once the percent
            // reaches 100 or 30 seconds pass, so a mib stuck at 80% still opens after 30 seconds.
            initTimer = new Timer { Interval = 200 };
            initTimer.Tick += delegate
            {
                if (mib.GetInitPercent() < 100 && DateTime.Now - started < TimeSpan.FromSeconds(30))
                    return;
                // Stopped first so no further tick runs the completion steps again.
                initTimer.Stop();
                waitForInit.Close();
                // The serial as the family's own mib read it, as the family window shows it.
                if (startParams.DisplaySn && !string.IsNullOrEmpty(mib.Model.Inventory.SerialNumber))
                    labelEquipment.Text += " - S/N " + mib.Model.Inventory.SerialNumber;
                // Plug-ins are notified before the toolbar is built and the family plug-in opens,
                // so they already hold the family mib.
                NotifyDetected(mib, true);
                AddToolBar();
                SetStatus(Utilities.Format("{0} detected, {1} plug-ins loaded", Utilities.EnumName(family), client.NbOfPlugIns));
                client.OpenPlugIn(familyPlugIn, client.EquipmentName);
            };
            initTimer.Start();
        }

        private bool LogIn(ICommonMib mib)
        {
            // Keeps asking until a login succeeds or the dialog is cancelled or closed; after a
            // failure the warning shows and the dialog returns with the typed text kept. Disposing
            // the form disposes its controls.
            using (Form login = new Form { Text = "Login", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(260, 100), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox user = new TextBox { Location = new Point(90, 10), Width = 160 };
                TextBox password = new TextBox { Location = new Point(90, 38), Width = 160, UseSystemPasswordChar = true };
                Button ok = new Button { Text = "OK", Location = new Point(90, 68), DialogResult = DialogResult.OK };
                login.Controls.AddRange(new Control[] { new Label { Text = "User", Location = new Point(10, 13), AutoSize = true }, user,
                    new Label { Text = "Password", Location = new Point(10, 41), AutoSize = true }, password, ok,
                    new Button { Text = "Cancel", Location = new Point(175, 68), DialogResult = DialogResult.Cancel } });
                login.AcceptButton = ok;
                while (login.ShowDialog(this) == DialogResult.OK)
                {
                    CmdResult res = mib.Login(user.Text, password.Text);
                    if (!res.HasError())
                        return true;
                    MessageBox.Show(res.Message, StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
        }

        private void NotifyDetected(ICommonMib mib, bool detected)
        {
            foreach (ICMPlugIn plugIn in client.PlugInList)
                plugIn.EquipmentDetected(this, new DetectEventArgs(mib, detected));
        }

        private void AddToolBar()
        {
            foreach (ICMPlugIn plugIn in client.PlugInList)
            {
                // Common plug-ins appear whenever they ask for the toolbar; family-specific ones
                // only for the detected family.
                if (!plugIn.ShowPlugInInToolBar || !(plugIn.IsCommonPlugIn || plugIn.SupportedFamily.Contains(family)))
                    continue;
                // The click handler captures this local, not the loop variable.
                ICMPlugIn target = plugIn;
                // PlugInIconImage is preferred, then the icon converted to a bitmap, else the
                // button has no image.
                ToolStripButton button = new ToolStripButton(plugIn.NamePlugIn, plugIn.PlugInIconImage ?? (plugIn.PlugInIcon != null ? plugIn.PlugInIcon.ToBitmap() : null));
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.ToolTipText = plugIn.Description;
                button.Click += delegate
                {
                    // The 33xx plug-in downloads and shows its inventory with its own windows; the
                    // others with the Downloader and the Inventory plug-in.
                    if (target.NamePlugIn == StrMsg.PlugInDownloadName && familyPlugIn.NamePlugIn == StrMsg.PlugInTorvalix33xxName)
                        client.OpenDownloadOfPlugIn(family);
                    else if (target.NamePlugIn == StrMsg.PlugInInventoryName && familyPlugIn.NamePlugIn == StrMsg.PlugInTorvalix33xxName)
                        client.OpenInventoryOfPlugIn(family);
                    else
                        client.OpenPlugIn(target, client.EquipmentName);
                };
                toolStrip.Items.Add(button);
            }
        }

        private void CloseConnection()
        {
            // Order matters: plug-ins close before polling stops, and polling stops before the
            // link closes. Menu items added in Start stay.
            client.CloseAllOpenedPlugIn();
            if (client.Mib != null)
                client.Mib.StopPolling();
            if (client.Comm != null)
                client.Comm.CloseConnection();
            toolStrip.Items.Clear();
            SetStatus("Connection closed");
        }

        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // One refusing plug-in cancels the close, and the preferences are then not saved.
            foreach (ICMPlugIn plugIn in client.PlugInList)
            {
                if (!plugIn.CanQuitApplication())
                {
                    e.Cancel = true;
                    return;
                }
            }
            prefs.SavePrefs();
            if (server != null)
                server.Stop();
            CloseConnection();
        }
    }

    /// <summary>
    /// The program's client in one object: the host of the plug-ins (CMClientBase) and their link
    /// to the device (a CMClient), as CMServer needs both.
    /// </summary>
    public class MainClient : CMClientBase, ICMClient
    {
        /// <summary>
        /// Holds the device link, mib, debug log, preferences and user mode; the properties below
        /// pass straight through to it.
        /// </summary>
        private CMClient cmClient;

        public MainClient(IPreferences prefs, string neName, eUserMode userMode, bool displaySn)
            : base(neName, displaySn)
        {
            cmClient = new CMClient(prefs, neName, userMode);
        }

        public ICMCom Comm { get { return cmClient.Comm; } set { cmClient.Comm = value; } }
        public ICommonMib Mib { get { return cmClient.Mib; } set { cmClient.Mib = value; } }
        public IDebugLog DebugInfo { get { return cmClient.DebugInfo; } }
        public IPreferences Preferences { get { return cmClient.Preferences; } }
        public eUserMode UserMode { get { return cmClient.UserMode; } }
    }
}
