/*
 * Tests the cesium family plug-in MelvirelPlugIn and its ICesiumMib. They also cover the script
 * engine, its log writer, backup, monitoring logs, charts and forms. NewMib rebuilds the program's
 * start-up: a client, the plug-in's stub or a given comm, a detecting CommonMib, and then the
 * family mib. AnsweringStub records every command and can substitute answers. Scripts and script
 * logs are encrypted with CryptoString's static Key and IV, so tests set them before encrypting or
 * decrypting. Files go to the temp folder under unique names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using LogicalCesiumFamily;
using Xunit;

namespace CYMETRA.Tests
{
    public class LogicalCesiumFamilyTests
    {
        /// <summary>
        /// The plug-in's offline stub, answering "OK;" to set commands (and given answers to
        /// chosen queries) and keeping what was sent, so sends can be checked.
        /// </summary>
        private class AnsweringStub : CM3030ComStub, ICMCom
        {
            /// <summary>
            /// Every command text passed through the interface, in order.
            /// </summary>
            public readonly List<string> Sent = new List<string>();
            /// <summary>
            /// Answers chosen by a test, keyed by the exact command text including its semicolon.
            /// </summary>
            public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();

            /// <summary>
            /// The four-argument form forwards to the three-argument one, so a command is recorded
            /// once whichever form the interface call uses.
            /// </summary>
            public new bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
            {
                return SendCmd(toSend, out answer, waitAnswer);
            }

            public new bool SendCmd(string toSend, out string answer, bool waitAnswer)
            {
                Sent.Add(toSend);
                // The stub answers first, and a chosen answer overrides it. An empty answer to a
                // command containing "=" becomes "OK;", while an empty answer to a query stays
                // empty. The call returns true whatever the base call returned.
                base.SendCmd(toSend, out answer, waitAnswer);
                if (Answers.ContainsKey(toSend))
                    answer = Answers[toSend];
                else if (answer.Length == 0 && toSend.Contains("="))
                    answer = "OK;";
                return true;
            }
        }

        /// <summary>
        /// This one array is used as both Key and IV when these tests encrypt scripts and decrypt
        /// logs.
        /// </summary>
        private static readonly byte[] ProjectKey = new byte[16];

        /// <summary>
        /// Plug-in, stub and mib joined as the program joins them.
        /// </summary>
        private static ICesiumMib NewMib(eUserMode mode, ICMCom comm = null)
        {
            CMClient client = new CMClient(null, "p007-3030", mode);
            MelvirelPlugIn plugIn = new MelvirelPlugIn(client);
            client.Comm = comm ?? plugIn.InstantiateComStub(1, plugIn.SupportedFamily[0]);
            // Detection first, as MainForm does: the family mib copies what it found.
            CommonMib detecting = new CommonMib(eProcessorType.Na, new Model(client.DebugInfo), client.Comm, mode, client.DebugInfo);
            client.Mib = detecting;
            // Detection must succeed, so that later failures are not caused by a wrong family.
            Assert.False(detecting.RetrieveModuleTypeAndFamily().HasError());
            // The family mib replaces the detecting one on the client; the cast throws if it is
            // not an ICesiumMib.
            client.Mib = plugIn.InstanciateMib();
            return (ICesiumMib)client.Mib;
        }

        private static string TempFile(string name)
        {
            // The "N" format gives 32 hex digits with no hyphens, so tests running together never
            // share a file.
            return Path.Combine(Path.GetTempPath(), "p007_" + Guid.NewGuid().ToString("N") + "_" + name);
        }

        [Fact]
        public void OfflineCode3030PicksThisPlugIn()
        {
            // Program (/OFFLINE=3030) and the TYPE detection both build "TORVALIX" + type.
            eModuleFamily family = Utilities.ConvertWithDefault("TORVALIX3030", eModuleFamily.Na);
            MelvirelPlugIn plugIn = new MelvirelPlugIn(new CMClient(null, "p007-3030", eUserMode.Standard));

            // Na is the fallback passed to ConvertWithDefault, so a different result shows that
            // "TORVALIX3030" matched a family.
            Assert.NotEqual(eModuleFamily.Na, family);
            Assert.Contains(family, plugIn.SupportedFamily);
        }

        [Fact]
        public void StateInventoryAndAlarmsParseFromTheStub()
        {
            ICesiumMib mib = NewMib(eUserMode.Production);

            Assert.False(mib.RetrieveStatus().HasError());
            Assert.False(mib.RetrieveInventory().HasError());
            Assert.False(mib.RetrieveAlarms().HasError());

            // STATUS=0,0,0,0; : cesium state 0 with no modulation is the OCXO warm-up.
            Assert.Equal(eCesiumState.CsOvenStabilization, mib.GetMibCesiumState());
            Assert.Equal(eModulationMode.NoMod, mib.GetMibModulationMode());
            List<string> inventory = mib.Model.Inventory.GetListOfInfo();
            // Index 0 holds the module name; index 5 is the same slot that SendInventory fills for
            // FirmwareVersion further down.
            Assert.Equal("TORVALIX-3030", inventory[0]);
            Assert.Equal("1.66", inventory[5]);
            Assert.Equal(0, mib.Model.AlarmHistory.NbActiveAlarms);
        }

        /// <summary>
        /// Each row gives a name, a send, and the first command expected, or null when the value
        /// must be refused with nothing sent.
        /// </summary>
        public static IEnumerable<object[]> Sends()
        {
            yield return new object[] { "aux", (Func<ICesiumMib, CmdResult>)(m => m.SendAuxOutput(eSignalType.Mhz10)), "AUX_OUTPUT=3;" };
            yield return new object[] { "dds", (Func<ICesiumMib, CmdResult>)(m => m.SendDdsProfile(8)), "DDS_PROF=8;" };
            // The six values follow "PID(3)=" in call order; the last one is the set point read
            // back further down.
            yield return new object[] { "pid", (Func<ICesiumMib, CmdResult>)(m => m.SendPid(ePid.OcxoLocked, 1.5, 0.25, 0, 10, 20, 300)), "PID(3)=1.5,0.25,0,10,20,300;" };
            yield return new object[] { "inv", (Func<ICesiumMib, CmdResult>)(m => m.SendInventory(eInventoryName.CesiumType, "A016282")), "INV(j)=A016282;" };
            yield return new object[] { "name", (Func<ICesiumMib, CmdResult>)(m => m.SendName("CLOCK-1")), "NAME=CLOCK-1;" };
            // Refused before anything is sent.
            yield return new object[] { "dds0", (Func<ICesiumMib, CmdResult>)(m => m.SendDdsProfile(0)), null };
            yield return new object[] { "dds9", (Func<ICesiumMib, CmdResult>)(m => m.SendDdsProfile(9)), null };
            yield return new object[] { "auxNa", (Func<ICesiumMib, CmdResult>)(m => m.SendAuxOutput(eSignalType.Na)), null };
            // A 70000 fourth value is refused, while 10 passes in the row above.
            yield return new object[] { "pidTh", (Func<ICesiumMib, CmdResult>)(m => m.SendPid(ePid.OcxoLocked, 1, 1, 1, 70000, 0, 0)), null };
            yield return new object[] { "pidKp", (Func<ICesiumMib, CmdResult>)(m => m.SendPid(ePid.MELocked, -1, 1, 1, 0, 0, 0)), null };
            // "A000000" is refused, while "A016282" passes for the same field.
            yield return new object[] { "invTube", (Func<ICesiumMib, CmdResult>)(m => m.SendInventory(eInventoryName.CesiumType, "A000000")), null };
            yield return new object[] { "invSerial", (Func<ICesiumMib, CmdResult>)(m => m.SendInventory(eInventoryName.SerialNumber, "123456")), null };
            // Eleven characters are refused, while the seven of "CLOCK-1" pass.
            yield return new object[] { "name11", (Func<ICesiumMib, CmdResult>)(m => m.SendName("ABCDEFGHIJK")), null };
        }

        [Theory]
        [MemberData(nameof(Sends))]
        public void ConfigurationSendsItsCommandOrRefusesBadValues(string name, Func<ICesiumMib, CmdResult> send, string expected)
        {
            AnsweringStub stub = new AnsweringStub();
            ICesiumMib mib = NewMib(eUserMode.Production, stub);
            // The detection commands are cleared, so the sent list holds only what the send
            // produces.
            stub.Sent.Clear();

            CmdResult result = send(mib);

            if (expected == null)
            {
                Assert.True(result.HasError(), name);
                Assert.Empty(stub.Sent);
            }
            else
            {
                Assert.False(result.HasError(), name);
                // Only the first command is checked, since a PID send is followed by its commit
                // command.
                Assert.Equal(expected, stub.Sent[0]);
            }
        }

        [Fact]
        public void SentValuesAreKeptInTheMib()
        {
            AnsweringStub stub = new AnsweringStub();
            ICesiumMib mib = NewMib(eUserMode.Production, stub);

            mib.SendAuxOutput(eSignalType.Mhz5);
            mib.SendDdsProfile(4);
            mib.SendPid(ePid.CFieldLocked, 2, 3, 4, 5, 6, 7);
            mib.SendInventory(eInventoryName.FirmwareVersion, "1.70");

            Assert.Equal(eSignalType.Mhz5, mib.GetMibAuxOutput());
            Assert.Equal(4, mib.GetMibDdsProfile());
            Assert.Equal(7, mib.GetMibPid(ePid.CFieldLocked).SetPoint);
            Assert.Equal("1.70", mib.Model.Inventory.GetListOfInfo()[5]);
            // PID writes are committed with SET_CMD(5)=1;
            Assert.Contains("SET_CMD(5)=1;", stub.Sent);
        }

        [Fact]
        public void ProductionOnlyCommandsAreNotSentInOtherModes()
        {
            AnsweringStub stub = new AnsweringStub();
            // In Factory mode the DDS and PID sends report no error but send nothing.
            ICesiumMib mib = NewMib(eUserMode.Factory, stub);
            stub.Sent.Clear();

            Assert.False(mib.SendDdsProfile(3).HasError());
            Assert.False(mib.SendPid(ePid.OcxoLocked, 1, 1, 1, 1, 1, 1).HasError());
            Assert.Empty(stub.Sent);
        }

        [Theory]
        [InlineData("[CMD] TYPE;\r\n// comment\r\n[SLEEP] 10\r\n[END]", eScriptError.NO_ERROR)]
        [InlineData("[LOOP] 2\r\n[CMD] STATUS;\r\n[ENDLOOP]", eScriptError.NO_ERROR)]
        [InlineData("[LOOP] 2\r\n  [SLEEP] 10\r\n[ENDLOOP]", eScriptError.NO_ERROR)]
        [InlineData("TYPE;", eScriptError.CMD_MISSING)]
        [InlineData("TYPE; // no command", eScriptError.CMD_MISSING)]
        [InlineData("[CMD TYPE;", eScriptError.CMD_MISSING)]
        [InlineData("[FOO] 1", eScriptError.UNKNOWN_CMD)]
        [InlineData("[SLEEP]", eScriptError.PARAMETER_MISSING)]
        [InlineData("[SLEEP] abc", eScriptError.INVALID_PARAMETER)]
        [InlineData("[DEFAULT_SLEEP] x", eScriptError.INVALID_PARAMETER)]
        [InlineData("[CMD] TYPE", eScriptError.INVALID_PARAMETER)]
        [InlineData("[CMD] NAME=;", eScriptError.INVALID_PARAMETER)]
        [InlineData("[END] 1", eScriptError.INVALID_PARAMETER)]
        public void ScriptParserReportsItsErrors(string script, eScriptError expected)
        {
            // LoadUncryptedScript parses plain text without decryption and gives the error and its
            // line; the line number is not checked.
            ScriptAPI api = new ScriptAPI(new CM3030ComStub(), null);

            bool loaded = api.LoadUncryptedScript(script, out eScriptError error, out int line);

            // Loading succeeds only when the expected error is NO_ERROR.
            Assert.Equal(expected == eScriptError.NO_ERROR, loaded);
            Assert.Equal(expected, error);
        }

        [Fact]
        public void ScriptFileRunsItsCommandsAndLogsTheAnswers()
        {
            string scriptFile = TempFile("script.txt");
            string logFile = TempFile("log.txt");
            // Key and IV are static, so they are set before encrypting the script that LoadScript
            // will read.
            CryptoString.Key = ProjectKey;
            CryptoString.IV = ProjectKey;
            // The log file path is quoted inside the script, and the loop runs STATUS twice.
            File.WriteAllText(scriptFile, CryptoString.Encrypt(
                "[DEFAULT_SLEEP] 0\r\n[LOGFILE] \"" + logFile + "\"\r\n[CMD] TYPE;\r\n[LOOP] 2\r\n[CMD] STATUS;\r\n[ENDLOOP]\r\n[END]"));
            ScriptAPI api = new ScriptAPI(new CM3030ComStub(), null);
            ScriptEventArgs finished = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler keeps the finished event's arguments and sets the event, so the test can
            // wait for the script to finish.
            api.ScriptFinished += (s, e) => { finished = e; done.Set(); };

            Assert.True(api.LoadScript(scriptFile, out eScriptError error, out int line));
            Assert.True(api.Run());
            // Waiting is capped at 10 seconds, so a script that never finishes fails the test
            // instead of blocking.
            Assert.True(done.WaitOne(10000));

            Assert.Equal(eScriptError.NO_ERROR, finished.Error);
            // Key and IV are set again before decrypting the log, so the values used match the
            // ones set above.
            CryptoString.Key = ProjectKey;
            CryptoString.IV = ProjectKey;
            // Each non-empty line is decrypted on its own, and trailing null characters are
            // trimmed before matching.
            List<string> log = File.ReadAllLines(logFile).Where(l => l.Length > 0)
                .Select(l => CryptoString.Decrypt(l).TrimEnd('\0')).ToList();
            Assert.Contains(log, l => l.Contains("[CMD] TYPE; TYPE=3030,BASE;"));
            // One STATUS line per loop pass, with the stub's answer logged after the command.
            Assert.Equal(2, log.Count(l => l.Contains("[CMD] STATUS; STATUS=0,0,0,0;")));
        }

        [Fact]
        public void ScriptLogStopsWhileItsFileIsHeldOpen()
        {
            string file = TempFile("script.log");
            LogicalCesiumFamily.LogWriter writer = new LogicalCesiumFamily.LogWriter(file);
            Assert.True(writer.Create());

            // The stream opened with FileShare.Read holds the file while the writer has a message
            // to write.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                writer.SubmitMsgToWrite("[CMD] TYPE;");
                // Stop runs on another task, so if it hangs, the 10-second wait fails the test
                // instead of blocking it.
                Assert.True(System.Threading.Tasks.Task.Run(() => writer.Stop()).Wait(10000));
            }
            writer.Dispose();
        }

        [Fact]
        public void ScriptFileOfAnotherKeyIsAnInvalidScript()
        {
            string scriptFile = TempFile("script.txt");
            // A key other than ProjectKey, so decrypting the script with the engine's key fails.
            CryptoString.Key = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
            CryptoString.IV = CryptoString.Key;
            File.WriteAllText(scriptFile, CryptoString.Encrypt("[CMD] TYPE;"));

            ScriptAPI api = new ScriptAPI(new CM3030ComStub(), null);

            Assert.False(api.LoadScript(scriptFile, out eScriptError error, out int line));
            Assert.Equal(eScriptError.INVALID_SCRIPT, error);
            // A path that was never written gives CANNOT_OPEN_FILE instead of INVALID_SCRIPT.
            Assert.False(api.LoadScript(TempFile("missing.txt"), out error, out line));
            Assert.Equal(eScriptError.CANNOT_OPEN_FILE, error);
        }

        [Fact]
        public void BackupWritesAFileItsInformationsReadBack()
        {
            ICesiumMib mib = NewMib(eUserMode.Production);
            string file = TempFile("backup.bkp");
            // The last argument answers true to every message the backup raises.
            BackupRestore backup = new BackupRestore(mib.Model, mib.GetComm(), eUserMode.Production, null, msg => true);
            BackupRestoreEventArgs finished = null;
            ManualResetEvent done = new ManualResetEvent(false);
            backup.Progression += (s, e) => { };
            backup.BackupFinished += (s, e) => { finished = e; done.Set(); };

            // Backup returns once started, and BackupFinished arrives later, so the test waits up
            // to 60 seconds for it.
            Assert.True(backup.Backup(file));
            Assert.True(done.WaitOne(60000));

            // The stub answers only the inventory, so the backup is incomplete but saved.
            Assert.NotNull(finished);
            // GetInformations reads the saved file back into BackupData.
            Assert.True(BackupRestore.GetInformations(file, out BackupData data));
            Assert.True(data.ValidInventory);
            Assert.Equal("TORVALIX-3030", data.Inventory[0]);
            Assert.False(data.IsAllDataValid);
        }

        [Fact]
        public void MonitoringLogIsReadBackIntoTheMeasures()
        {
            AnsweringStub stub = new AnsweringStub();
            // Only the ion pump ADC query gets a value, which is 2048 on the device's scale.
            stub.Answers["ADC(14);"] = "ADC(14)=2048;";
            ICesiumMib mib = NewMib(eUserMode.Production, stub);
            IMonitor monitor = mib.Monitoring;
            string file = TempFile("monitoring.csv");
            monitor.InfoToMonitor(eMonitorInfo.AdcIonPump, true);

            Assert.True(monitor.StartLogging(file));
            // The retrieve sets the mib's ADC value. The two LogMeasures calls then write two rows
            // of that same value.
            Assert.False(mib.RetrieveAdc(eMonitorInfo.AdcIonPump, true).HasError());
            monitor.LogMeasures(false);
            monitor.LogMeasures(false);
            monitor.StopLogging();
            double value = mib.GetMibAdc()[eMonitorInfo.AdcIonPump];
            // The measures are cleared before reading the file, so the values compared can only
            // come from the log.
            monitor.ClearAllMeasures();

            Assert.True(monitor.ReadLogOfMeasures(file));
            Assert.Equal(new object[] { value, value }, monitor.GetValues(eMonitorInfo.AdcIonPump).ToArray());
        }

        [Fact]
        public void PeakMinusBackgroundCurveUsesTheValuesOfEachUpdate()
        {
            ICesiumMib mib = NewMib(eUserMode.Production);
            IMonitor monitor = mib.Monitoring;
            ChartFreq1 chart = new ChartFreq1(mib, null);
            chart.Show();
            try
            {
                foreach (double peak in new[] { 10.0, 20.0 })
                {
                    // Each update stores a peak and a background of a tenth of it, then FlushQueue
                    // passes both to the chart. A peak of 10 gives 10 − 1 = 9, and a peak of 20
                    // gives 18.
                    monitor.StoreFreqValue(eMonitorInfo.RamseyPeak, peak);
                    monitor.StoreFreqValue(eMonitorInfo.Background, peak / 10);
                    monitor.FlushQueue();
                }

                // Series index 10 is the one holding the difference.
                Steema.TeeChart.Styles.Series difference = chart.Controls.OfType<Steema.TeeChart.TChart>().Single().Series[10];
                Assert.Equal(2, difference.Count);
                Assert.Equal(9.0, difference.YValues[0]);
                Assert.Equal(18.0, difference.YValues[1]);
            }
            finally
            {
                chart.Close();
            }
        }

        [Fact]
        public void DacGraphDrawsPreampOcxoAndCFieldOfLoadedMeasures()
        {
            ICesiumMib mib = NewMib(eUserMode.Production);
            IMonitor monitor = mib.Monitoring;
            string file = TempFile("dac.csv");
            // The three DAC measures are monitored and logged once. They are then cleared and
            // loaded back from the file before the chart opens.
            foreach (eMonitorInfo info in new[] { eMonitorInfo.DacPreampOffset, eMonitorInfo.DacOcxoCtrlVoltage, eMonitorInfo.DacCField })
                monitor.InfoToMonitor(info, true);
            Assert.True(monitor.StartLogging(file));
            monitor.LogMeasures(false);
            monitor.StopLogging();
            monitor.ClearAllMeasures();
            Assert.True(monitor.ReadLogOfMeasures(file));

            ChartDac1 chart = new ChartDac1(mib, null);
            chart.Show();
            try
            {
                Steema.TeeChart.TChart tChart = chart.Controls.OfType<Steema.TeeChart.TChart>().Single();
                // Each of the three must show as an active series holding exactly the one loaded
                // point.
                Assert.Equal(3, tChart.Series.Cast<Steema.TeeChart.Styles.Series>().Count(s => s.Active && s.Count == 1));
            }
            finally
            {
                chart.Close();
            }
        }

        /// <summary>
        /// A serializable type that no preferences file holds; it counts the times it is built.
        /// </summary>
        [Serializable]
        public class Stranger
        {
            /// <summary>
            /// Static so that it counts across instances; the test resets it after writing the
            /// files.
            /// </summary>
            public static int Built;

            /// <summary>
            /// BinaryFormatter calls this after it builds an instance, so any count above zero
            /// means a preferences file was deserialized into this type.
            /// </summary>
            [OnDeserialized]
            private void OnBuilt(StreamingContext context)
            {
                Built++;
            }
        }

        [Fact]
        public void PreferenceFilesOfTheSharedFolderBuildNoOtherType()
        {
            NewMib(eUserMode.Production);   // writes the default files where they are missing
            string constants = ConstantPrefs.GetPrefsFilePath();
            // The monitoring preferences file sits in the same folder as the constants file.
            string[] files = { constants, Path.Combine(Path.GetDirectoryName(constants), "MonitoringPrefs.bin") };
            // Both files are read first and written back in finally, so the overwrite does not
            // outlast the test.
            byte[][] kept = files.Select(File.ReadAllBytes).ToArray();
            try
            {
                foreach (string file in files)
                    using (FileStream stream = File.Create(file))
                        new BinaryFormatter().Serialize(stream, new Stranger());
                Stranger.Built = 0;

                // Building a mib reads the preferences again, now from files that hold only a
                // Stranger.
                NewMib(eUserMode.Production);

                Assert.Equal(0, Stranger.Built);
            }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllBytes(files[i], kept[i]);
            }
        }

        [Fact]
        public void DacBoxLeftIsMonitoredAgainAndTheFocusedOneKeepsItsEdit()
        {
            AnsweringStub stub = new AnsweringStub();
            // The answer gives DAC values for the form to show.
            stub.Answers["DAC;"] = "DAC=100,200,300,400,500,0,0,600;";
            ICesiumMib mib = NewMib(eUserMode.Production, stub);
            mib.Monitoring.InfoToMonitor(eMonitorInfo.DacCField, true);
            mib.Monitoring.InfoToMonitor(eMonitorInfo.DacOcxoCtrlVoltage, true);
            DacDetails form = new DacDetails("DAC", mib);
            form.Show();
            try
            {
                // Controls[name] looks only at the form's direct children.
                TextBox cField = (TextBox)form.Controls["textBoxCField"];
                TextBox ocxo = (TextBox)form.Controls["textBoxOcxoVoltage"];
                string read = cField.Text;
                // Both boxes are edited, but the focus ends on the OCXO box.
                form.ActiveControl = cField;
                cField.Text = "typed";
                form.ActiveControl = ocxo;
                ocxo.Text = "typed";

                // The update restores the box that lost the focus to the monitored value, and
                // leaves the focused box as typed.
                form.UpdateWindow();

                Assert.Equal(read, cField.Text);
                Assert.Equal("typed", ocxo.Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PeriodBoxIsEnabledAgainWhenLoggingIsRefused()
        {
            OptionsForm form = new OptionsForm(NewMib(eUserMode.Production));
            form.Show();
            try
            {
                ((CheckBox)form.Controls.Find("checkAdcIonPump", true)[0]).Checked = true;
                TextBox period = (TextBox)form.Controls.Find("textPeriod", true)[0];
                period.Text = "0";
                // The timer's ticks run inside the modal loop while PerformClick waits, and the
                // using block disposes it once the click returns.
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true })
                {
                    // Closes the message that refuses the period.
                    closer.Tick += delegate { Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal)?.Close(); };
                    ((RadioButton)form.Controls.Find("radioEnabled", true)[0]).PerformClick();
                }

                // After the refusal, the period box must be editable again.
                Assert.True(period.Enabled);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
