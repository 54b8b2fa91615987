/*
 * Exercises the core of CYMETRA without hardware. Preferences are written to a temporary file and
 * read back, the TCP link talks to a loopback listener thread that plays the device with
 * AES-encrypted frames, and the remote pipe client and server are checked for split and missing
 * answers. Module detection and GPS parsing run on CMCommunicationStub subclasses that answer TYPE
 * and query commands from fixed strings. Plug-in tests load assemblies into a CMClientBase and
 * open, replace and close their windows, and DetectedOffline drives MainForm through CreateComm
 * and Detect before the toolbar tests use it. Private members are reached by reflection, so
 * renaming fields such as pipe, form, client or listOfOpenedPlugIn breaks these tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Xunit;

namespace CYMETRA.Tests
{
    public class CoreTests
    {
        [Fact]
        public void PreferencesAreSavedAndReadBack()
        {
            // GetTempFileName creates an empty file, so the save below writes over an existing
            // file rather than creating one.
            string path = Path.GetTempFileName();
            Preferences prefs = new Preferences("NE", path);
            prefs.IpAddress = new byte[] { 127, 0, 0, 1 };
            prefs.IPPort = 8123;
            prefs.LogComm = true;
            prefs.ComPort = "COM7";
            // Each field set above is compared after a fresh instance reads the same file, so a
            // value that SavePrefs skips or ReadPrefs ignores shows up as a mismatch.
            Assert.True(prefs.SavePrefs());

            Preferences read = new Preferences("NE", path);
            Assert.True(read.ReadPrefs());
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, read.IpAddress);
            Assert.Equal(8123, read.IPPort);
            Assert.True(read.LogComm);
            Assert.Equal("COM7", read.ComPort);

            File.Delete(path);
            // With the file gone, ReadPrefs reports false instead of throwing; this is the
            // no-preferences case the test relies on.
            Assert.False(new Preferences("NE", path).ReadPrefs());
        }

        [Fact]
        public void TcpLinkSendsEncryptedCommandsAndReadsTheAnswer()
        {
            // Port 0 lets the system pick a free port; the chosen one is read back from
            // LocalEndpoint so the client and the listener agree without a fixed number.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string received = null;
            Thread device = new Thread(() =>
            {
                // The thread plays the device: it accepts one connection, decrypts what the first
                // Receive returned and answers with one encrypted TYPE answer.
                using (Socket socket = listener.AcceptSocket())
                {
                    byte[] buffer = new byte[1536];
                    int n = socket.Receive(buffer);
                    // Trailing zero bytes left after decryption are trimmed so the final
                    // comparison sees only the command text.
                    received = Encoding.ASCII.GetString(new AESCrypto().Decrypt(buffer, n)).TrimEnd('\0');
                    socket.Send(new AESCrypto().Encrypt("TYPE=4300,BASE;"));
                    // Leaving the using block closes the socket; the pause keeps it open long
                    // enough for the client to read the answer first.
                    Thread.Sleep(500);
                }
            });
            device.Start();

            CMTCPCom comm = new CMTCPCom();
            comm.SetIPAddress(IPAddress.Loopback, port);
            Assert.True(comm.OpenConnection());
            string answer;
            // As the assertion on received shows, the client adds "\r\n" to the command before
            // encrypting it, and it returns the decrypted answer exactly as the device sent it.
            Assert.True(comm.SendCmd("TYPE;", out answer, true));
            Assert.Equal("TYPE=4300,BASE;", answer);
            Assert.Equal("TYPE;\r\n", received);
            // Joining before closing makes sure the device thread has written received and
            // finished before the link and listener go.
            device.Join();
            comm.CloseConnection();
            listener.Stop();
        }

        [Fact]
        public void TcpLinkClosedByTheDeviceIsReportedClosed()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The device accepts and closes at once, so the client sees a connection that opened
            // and was then ended from the other side.
            Thread device = new Thread(() => listener.AcceptSocket().Close());
            device.Start();

            CMTCPCom comm = new CMTCPCom();
            comm.SetIPAddress(IPAddress.Loopback, port);
            Assert.True(comm.OpenConnection());
            device.Join();
            // The close is noticed asynchronously, so IsPortOpen is polled every 20 ms for up to 5
            // s before the assertion.
            for (Stopwatch watch = Stopwatch.StartNew(); comm.IsPortOpen() && watch.ElapsedMilliseconds < 5000; Thread.Sleep(20)) { }
            Assert.False(comm.IsPortOpen());
            string answer;
            // Once the link is known to be closed, a send fails rather than waiting for an answer.
            Assert.False(comm.SendCmd("TYPE;", out answer, true));
            comm.CloseConnection();
            listener.Stop();
        }

        [Fact]
        public void TcpLinkToAClosedPortDoesNotOpen()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping the listener frees a port with nothing listening on it, so the connection
            // attempt is refused.
            listener.Stop();

            CMTCPCom comm = new CMTCPCom();
            comm.SetIPAddress(IPAddress.Loopback, port);
            Assert.False(comm.OpenConnection());
            string answer;
            // A send on a link that never opened also reports failure.
            Assert.False(comm.SendCmd("TYPE;", out answer, true));
        }

        [Fact]
        public void RemoteQueriesAreAnsweredOneClientAfterAnother()
        {
            // The server answers queries on behalf of a MainClient with no preferences; each
            // RemoteClient opens its own pipe to it.
            CMServer server = new CMServer(new MainClient(null, "NE", eUserMode.Standard, false));
            byte[] rx;
            RemoteClient first = new RemoteClient();
            Assert.True(first.Send(0, out rx));
            // The first client leaves: its end of the pipe closes.
            ((IDisposable)typeof(RemoteClient).GetField("pipe", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(first)).Dispose();
            // The second client is served only if the server went back to waiting after the first
            // client's pipe closed; command 0 is answered with the single byte 0.
            Assert.True(new RemoteClient().Send(0, out rx));
            Assert.Equal(new byte[] { 0 }, rx);
            // Stop ends the server so its pipe does not outlive the test.
            server.Stop();
        }

        [Fact]
        public void ARemoteAnswerInPiecesIsReadWholeAndAMissingOneDisconnects()
        {
            // The test itself serves the pipe name that RemoteClient connects to, with one
            // instance and byte mode, so its writes can reach the client split.
            using (System.IO.Pipes.NamedPipeServerStream server = new System.IO.Pipes.NamedPipeServerStream("CYMETRAServer",
                System.IO.Pipes.PipeDirection.InOut, 1, System.IO.Pipes.PipeTransmissionMode.Byte, System.IO.Pipes.PipeOptions.Asynchronous))
            {
                // The wait starts before the client is built because the RemoteClient constructor
                // connects; EndWaitForConnection then returns once it has.
                IAsyncResult connecting = server.BeginWaitForConnection(null, null);
                RemoteClient client = new RemoteClient();
                server.EndWaitForConnection(connecting);
                // The answer {1, 0} {7} comes in two pieces, the first half of the length alone.
                Thread answer = new Thread(() =>
                {
                    // The command byte is read first, so the answer is written only after the
                    // client has sent and is waiting.
                    server.ReadByte();
                    server.WriteByte(1);
                    // The pause makes the client's first read return only the length byte 1, so
                    // Send must keep reading until the second length byte and the payload 7 have
                    // come.
                    Thread.Sleep(300);
                    server.Write(new byte[] { 0, 7 }, 0, 2);
                });
                answer.Start();
                byte[] rx;
                Assert.True(client.Send(0, out rx));
                // Only the payload comes back, without the two length bytes.
                Assert.Equal(new byte[] { 7 }, rx);
                answer.Join();

                // No answer: a late one would be taken for the next command's, so the client leaves.
                Assert.False(client.Send(0, out rx));
                Assert.False(client.IsConnected());
                Assert.False(client.Send(0, out rx));
                // The failed send still wrote its command byte 0; -1 then shows that the client
                // closed its end of the pipe.
                Assert.Equal(0, server.ReadByte());
                Assert.Equal(-1, server.ReadByte());
            }
        }

        [Theory]
        [InlineData("4300,BASE", true, eModuleFamily.TORVALIX4300)]
        [InlineData("9999,BASE", true, eModuleFamily.Na)]
        [InlineData("4300", false, eModuleFamily.Na)]
        public void DetectionReadsTheFamilyFromTheTypeAnswer(string type, bool detected, eModuleFamily family)
        {
            // The stub answers TYPE with the given text: "4300,BASE" gives TORVALIX4300;
            // "9999,BASE" has two fields but names no family, so the result is Na with an error;
            // "4300" has no second field and also fails with Na.
            CommonMib mib = new CommonMib(eProcessorType.Na, new Model(null), new CMCommunicationStub(type), eUserMode.Standard, null);
            // HasError is false exactly when detection succeeded, and IsEquipmentDetected follows
            // the same outcome.
            Assert.Equal(!detected, mib.RetrieveModuleTypeAndFamily().HasError());
            eModuleFamily read;
            string variant;
            mib.GetMibFamily(out read, out variant);
            Assert.Equal(family, read);
            Assert.Equal(detected, mib.IsEquipmentDetected);
        }

        /// <summary>The offline stub, answering the GPS and input queries with fewer fields than their count asks for.</summary>
        private class ShortAnswerStub : CMCommunicationStub
        {
            public ShortAnswerStub() : base("4500,BASE") { }

            public override bool SendCmd(string toSend, out string answer, bool waitAnswer)
            {
                // These three queries get field lists that stop before the records their counts
                // announce; every other command falls back to the base stub's answers.
                string fields = toSend == "INFO_VIS_SAT;" ? "2,0,12,45,120,40,2,0,13,50"
                              : toSend == "INFO_CHAN;" || toSend == "INFO_TRACK_SAT;" ? "5,0,12,8,40,0,13"
                              : toSend == "INPUT_TYPE(1);" ? "AUX" : null;
                if (fields == null)
                    return base.SendCmd(toSend, out answer, waitAnswer);
                // The answer repeats the command name without its semicolon, for example
                // "INFO_CHAN=5,0,12,8,40,0,13;".
                answer = toSend.TrimEnd(';') + "=" + fields + ";";
                return true;
            }
        }

        [Theory]
        [InlineData(false, 1)]
        [InlineData(true, 3)]
        public void GpsAnswersHoldingFewerRecordsThanCountedAreReadUpToTheLastWholeOne(bool v2, int tracked)
        {
            Model model = new Model(null);
            ITimeIncrement timeIncrement = new TimeIncrement(DebugLog.Instance["NE"]);
            // SetAttributes gives the model the GPS, input/output and other info objects that the
            // mib's Retrieve methods write into; without them there is nowhere to store the
            // answers.
            model.SetAttributes(new GpsInfos(timeIncrement), new RetimingInfos(null), new NetworkInfos(), new AtdcInfos(), new OcxInfos(),
                new InputOutputInfos(2, 2, null), timeIncrement, new ExpansionInfos(), null);
            CommonMib mib = v2 ? new CommonMibV2(eProcessorType.Na, model, new ShortAnswerStub(), eUserMode.Standard, null)
                               : new CommonMib(eProcessorType.Na, model, new ShortAnswerStub(), eUserMode.Standard, null);

            Assert.False(mib.RetrieveInfoVisSat().HasError());
            // From the short visible-satellite answer only the first whole record, satellite 12,
            // is kept.
            Assert.Equal(new[] { 12 }, model.GPS.IDVisSat);
            Assert.False(mib.RetrieveInfoChan().HasError());
            // The same channel answer yields one tracked satellite for CommonMib and three for
            // CommonMibV2, the counts each case passes in.
            Assert.Equal(tracked, model.GPS.IDTraSat.Count);
            // Only the V2 mib is asked for the input type, and its answer "AUX" must be read
            // without error.
            if (v2)
                Assert.False(mib.RetrieveInputType(1).HasError());
        }

        [Theory]
        [InlineData(false, "INFO_VIS_SAT=2,1,5,?,120,45,0,2,12,800,240,30,0;")]
        [InlineData(true, "INFO_VIS_SAT=2,1,5,?,120,45,2,0,12,30,240,40,2,0;")]
        public void VisibleSatelliteWithAFieldThatDoesNotConvertIsSkippedAndTheNextReadInPlace(bool v2, string answer)
        {
            // ScriptedComm answers the given command with the given text.
            ScriptedComm comm = new ScriptedComm("INFO_VIS_SAT;", answer);
            CommonMib mib = v2 ? new CommonMibV2(eProcessorType.Na, new Logical5230Family.Model5230(8, null), comm, eUserMode.Standard, null)
                               : new Logical4530Family.GPS4530Mib(new Logical4530Family.Model4530(null), comm, eUserMode.Standard, null);
            Assert.False(mib.RetrieveInfoVisSat().HasError());
            // The record that holds "?" is dropped whole and the next record is read from its own
            // start, so only satellite 12 with azimuth 240 remains.
            Assert.Equal(new[] { 12 }, mib.Model.GPS.IDVisSat);
            Assert.Equal(new[] { 240 }, mib.Model.GPS.Azimuth);
        }

        [Fact]
        public void StarDownloadActivationOnALinkThatBringsBackNoAnswerLinesFails()
        {
            // This CMTCPCom is never opened, so the STAR download activation gets no answer lines
            // back.
            CommonMib mib = new CommonMib(eProcessorType.STAR, new Model(null), new CMTCPCom(), eUserMode.Standard, null);
            // The missing answer is reported as TIMEOUT rather than as success.
            Assert.Equal(eResult.TIMEOUT, mib.SendDownload(true, eDownloadType.eEntreTout).ErrorCode);
        }

        [Fact]
        public void GpsDetailsWithoutItsPositionAndSatellitePages_TakesADisplayChoice()
        {
            // Model4500NoGPS is the model without the position and satellite pages.
            IModel model = new Logical4500Family.Model4500NoGPS(null);
            using (GPSDetails details = new GPSDetails("PLL Filter", new CommonMibV2(eProcessorType.Na, model, new CMCommunicationStub("4500,BASE"), eUserMode.Standard, null), 1))
            {
                // The GPS entry is searched in the drop-down items of the dialog's single menu
                // strip.
                ToolStripMenuItem gps = details.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == "GPS");
                gps.PerformClick();
                // After the click the entry stays unchecked for this model.
                Assert.False(gps.Checked);
            }
        }

        [Fact]
        public void PlugInsAreLoadedAndDetectedThroughTheirOfflineStub()
        {
            CMClient client = new CMClient(new Preferences("NE", Path.GetTempFileName()), "NE", eUserMode.Standard);
            CMClientBase host = new CMClientBase("NE", false);
            // Loading fails when no client is given, even for an assembly that contains plug-ins.
            Assert.False(host.LoadPlugIn(null, typeof(LogicalCesiumFamily.MelvirelPlugIn).Assembly.Location));
            // An assembly without plug-in types loads without error but adds nothing, so
            // NbOfPlugIns stays 0.
            Assert.True(host.LoadPlugIn(client, typeof(Xunit.Assert).Assembly.Location));
            Assert.Equal(0, host.NbOfPlugIns);

            Assert.True(host.LoadPlugIn(client, typeof(LogicalCesiumFamily.MelvirelPlugIn).Assembly.Location));
            // The plug-in is found through its SupportedFamily list, not by name.
            ICMPlugIn plugIn = host.PlugInList.Find(p => p.SupportedFamily.Contains(eModuleFamily.TORVALIX3030));
            Assert.NotNull(plugIn);
            // The loaded plug-in is bound to the client passed to LoadPlugIn.
            Assert.Same(client, plugIn.ClientInterface);

            // The plug-in's offline stub for hardware version 1 and family 3030 is enough for both
            // detection and the functionality query.
            CommonMib mib = new CommonMib(eProcessorType.Na, new Model(null), plugIn.InstantiateComStub(1, eModuleFamily.TORVALIX3030), eUserMode.Standard, null);
            Assert.False(mib.RetrieveModuleTypeAndFamily().HasError());
            Assert.False(mib.RetrieveSupportedFuntionalities().HasError());
            eModuleFamily family;
            string variant;
            mib.GetMibFamily(out family, out variant);
            Assert.Equal(eModuleFamily.TORVALIX3030, family);
            // The functionality list read through the stub must include the event viewer plug-in
            // name.
            Assert.Contains(StrMsg.PlugInEventViewerName, mib.GetMibSupportedFunctionalities());
        }

        [Fact]
        public void OpeningTheDownloaderClosesTheOtherPlugInWindows()
        {
            CMClient client = new CMClient(new Preferences("NE", Path.GetTempFileName()), "Lock-" + Guid.NewGuid(), eUserMode.Standard);
            Logical4300Family.Logical4300PlugIn family = new Logical4300Family.Logical4300PlugIn(client);
            // The family mib is built only after a generic CommonMib on the same stub has run
            // detection and been set as client.Mib.
            client.Comm = family.InstantiateComStub(1, eModuleFamily.TORVALIX4300);
            CommonMib generic = new CommonMib(eProcessorType.Na, new Model(null), client.Comm, eUserMode.Standard, null);
            Assert.False(generic.RetrieveModuleTypeAndFamily().HasError());
            client.Mib = generic;
            client.Mib = family.InstanciateMib();
            CMClientBase host = new CMClientBase("NE", false);

            // Opening null is refused.
            Assert.False(host.OpenPlugIn(null));
            Assert.True(host.OpenPlugIn(family, "NE"));
            // The family's private form is read through reflection so the test can watch whether
            // it is disposed.
            Form familyForm = (Form)typeof(Logical4300Family.Logical4300PlugIn).GetField("form", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(family);
            Assert.False(familyForm.IsDisposed);

            Download.DownloadPlugIn downloader = new Download.DownloadPlugIn(client);
            Assert.True(host.OpenPlugIn(downloader, "NE"));
            // Opening the downloader disposed the family window, and the host then lists the
            // downloader under its own name.
            Assert.True(familyForm.IsDisposed);
            Assert.Same(downloader, host.GetOpenedPlugInByName(StrMsg.PlugInDownloadName));
            // Closing all opened plug-ins leaves no window behind after the test.
            host.CloseAllOpenedPlugIn();
        }

        [Fact]
        public void PlugInLoadingSkipsAFileThatIsNoAssembly_AndClosingAllEndsWhenAWindowRefusesToClose()
        {
            // A GUID-named .dll in the temp folder that holds plain text, not an assembly.
            string notAssembly = Path.Combine(Path.GetTempPath(), "cymetra-" + Guid.NewGuid().ToString("N") + ".dll");
            File.WriteAllText(notAssembly, "not an assembly");
            CMClient client = new CMClient(new Preferences("NE", Path.GetTempFileName()), "Lock-" + Guid.NewGuid(), eUserMode.Standard);
            CMClientBase host = new CMClientBase("NE", false);
            try
            {
                // Loading reports false for it; finally deletes the file even if the assertion
                // fails.
                Assert.False(host.LoadPlugIn(client, notAssembly));
            }
            finally
            {
                File.Delete(notAssembly);
            }

            Logical4300Family.Logical4300PlugIn family = new Logical4300Family.Logical4300PlugIn(client);
            client.Comm = family.InstantiateComStub(1, eModuleFamily.TORVALIX4300);
            client.Mib = new CommonMib(eProcessorType.Na, new Model(null), client.Comm, eUserMode.Standard, null);
            Assert.False(client.Mib.RetrieveModuleTypeAndFamily().HasError());
            client.Mib = family.InstanciateMib();
            Assert.True(host.OpenPlugIn(family, "NE"));
            Form familyForm = (Form)typeof(Logical4300Family.Logical4300PlugIn).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(family);
            // This handler cancels every close, so CloseAllOpenedPlugIn cannot close the family
            // window.
            FormClosingEventHandler refuse = (s, e) => e.Cancel = true;
            familyForm.FormClosing += refuse;
            // Should the call spin, the list is emptied from outside after 5 s so that the test ends.
            System.Collections.IList opened = (System.Collections.IList)typeof(CMClientBase).GetField("listOfOpenedPlugIn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
            bool spun = false;
            // The timer fires once after 5 s on a pool thread; if it does, spun records that the
            // loop had to be ended from outside.
            using (new System.Threading.Timer(_ => { spun = true; opened.Clear(); }, null, 5000, Timeout.Infinite))
                host.CloseAllOpenedPlugIn();

            // CloseAllOpenedPlugIn returned on its own, emptied its list and left the refusing
            // window open.
            Assert.False(spun);
            Assert.Empty(opened);
            Assert.False(familyForm.IsDisposed);
            // With the handler removed the window can close, so the test leaves nothing open.
            familyForm.FormClosing -= refuse;
            familyForm.Close();
        }

        /// <summary>
        /// The main window on the offline stub of one family plug-in, as its Start goes on once the
        /// plug-ins are loaded (CreateComm, Detect; a login asked for gets the 33xx user), until the
        /// family mib is initialised and the toolbar is filled.
        /// </summary>
        private static MainForm DetectedOffline(Type plugIn, eModuleFamily family, out MainClient client, out ToolStrip toolBar)
        {
            // StartParams select the offline family, hardware version 1 and expert mode, and ask
            // for the serial number in the label.
            MainForm main = new MainForm(new StartParams { OfflineFamily = family, DisplaySn = true, HardwareVersion = 1, UserMode = eUserMode.Expert });
            client = (MainClient)typeof(MainForm).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.True(client.LoadPlugIn(client, plugIn.Assembly.Location));
            // The core InventoryPlugIn is added by hand next to the plug-ins the assembly brought.
            client.PlugInList.Add(new InventoryPlugIn(client));
            // CreateComm is private and called through reflection; with OfflineFamily set, the
            // comm it returns opens without a device.
            client.Comm = (ICMCom)typeof(MainForm).GetMethod("CreateComm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            Assert.True(client.Comm.OpenConnection());
            // Detect runs on this thread, so the timer's ticks run only while something inside it
            // pumps messages, such as a modal Login dialog; each tick fills that dialog's first
            // text box and presses its accept button.
            using (System.Windows.Forms.Timer login = new System.Windows.Forms.Timer { Interval = 100, Enabled = true })
            {
                login.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Login");
                    // Ticks before the Login dialog exists do nothing.
                    if (dialog == null)
                        return;
                    dialog.Controls.OfType<TextBox>().First().Text = "IXDAREL";
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                typeof(MainForm).GetMethod("Detect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { client.Comm });
            }
            // Comparing the exact type picks the plain ToolStrip and leaves out MenuStrip and
            // StatusStrip, which derive from it.
            toolBar = main.Controls.OfType<ToolStrip>().Single(s => s.GetType() == typeof(ToolStrip));
            // Detect returns before the toolbar is filled, so events are pumped every 20 ms for up
            // to 30 s until it has items.
            for (Stopwatch watch = Stopwatch.StartNew(); toolBar.Items.Count == 0 && watch.ElapsedMilliseconds < 30000; Thread.Sleep(20))
                Application.DoEvents();
            Assert.NotEmpty(toolBar.Items);
            return main;
        }

        private static void Quit(MainForm main, MainClient client)
        {
            // The plug-in windows are closed and the family mib's polling is stopped before the
            // form is disposed, so no window or poll keeps running after the test.
            client.CloseAllOpenedPlugIn();
            client.Mib.StopPolling();
            main.Dispose();
        }

        [Fact]
        public void MainFormShowsTheSerialTheFamilyMibRead()
        {
            MainClient client;
            ToolStrip toolBar;
            MainForm main = DetectedOffline(typeof(LogicalCesiumFamily.MelvirelPlugIn), eModuleFamily.TORVALIX3030, out client, out toolBar);
            // The single label ends with the family name and the serial number that the family mib
            // read from the offline stub.
            Assert.EndsWith("MELVIREL BASE - S/N SN24249", main.Controls.OfType<Label>().Single().Text);
            Quit(main, client);
        }

        [Fact]
        public void The33xxToolBarInventoryOpensTheFamilysCardInventory()
        {
            MainClient client;
            ToolStrip toolBar;
            MainForm main = DetectedOffline(typeof(Logical3300Family.Torvalix33xxPlugIn), eModuleFamily.TORVALIX3300, out client, out toolBar);
            // On the 33xx toolbar the inventory button opens the family's own InventoryDetails
            // window.
            toolBar.Items.Cast<ToolStripItem>().Single(i => i.Text == StrMsg.PlugInInventoryName).PerformClick();
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is Logical3300Family.InventoryDetails);
            Quit(main, client);
        }

        /// <summary>The offline stub of a device whose input 2 is DS1; it keeps the input setting last sent.</summary>
        private class Ds1InputStub : CMCommunicationStub
        {
            /// <summary>
            /// The last "INPUT(2)=" command received; null until one is sent.
            /// </summary>
            public string Sent;

            public Ds1InputStub() : base("5130,BASE") { }

            public override bool SendCmd(string toSend, out string answer, bool waitAnswer)
            {
                // Input 2 reads back as DS1 with H; a new setting is recorded and acknowledged
                // with "OK;".
                if (toSend == "INPUT(2);")
                    answer = "INPUT(2)=DS1,H;";
                else if (toSend.StartsWith("INPUT(2)="))
                {
                    Sent = toSend;
                    answer = "OK;";
                }
                else
                    return base.SendCmd(toSend, out answer, waitAnswer);
                return true;
            }
        }

        [Fact]
        public void AuxInputDetailsSendsADs1InputBackAsDs1()
        {
            Model model = new Model(null);
            ITimeIncrement timeIncrement = new TimeIncrement(DebugLog.Instance["NE"]);
            model.SetAttributes(new GpsInfos(timeIncrement), new RetimingInfos(null), new NetworkInfos(), new AtdcInfos(), new OcxInfos(),
                new InputOutputInfos(2, 2, null), timeIncrement, new ExpansionInfos(), null);
            Ds1InputStub device = new Ds1InputStub();
            // The dialog reads input 2 when it is shown.
            using (AuxInputDetails details = new AuxInputDetails(new CommonMib(eProcessorType.Na, model, device, eUserMode.Standard, null)))
            {
                details.Show();
                RadioButton hdb3 = details.Controls.Find("radioHDB3", true).OfType<RadioButton>().Single();
                // The H in the answer selects the HDB3 button.
                Assert.True(hdb3.Checked);
                hdb3.PerformClick();
                details.Controls.Find("buttonApply", true).OfType<Button>().Single().PerformClick();
            }
            // Clicking the already checked HDB3 and applying sends DS1 back unchanged, with the
            // same H field.
            Assert.Equal("INPUT(2)=DS1,H;", device.Sent);
        }
    }
}
