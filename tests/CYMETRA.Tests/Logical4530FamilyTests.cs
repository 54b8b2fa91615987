/*
 * Offline 4530 plug-in sessions are built and tested here. FamilySession builds a session in
 * MainForm's order: it creates the plug-in on a client, takes the plug-in's stub as the link,
 * detects the family with a CommonMib on that link and sets it as the client's mib, then asks the
 * plug-in for its own mib, which is left polling. ScriptedComm is a link that answers only from a
 * dictionary and records every command, so parsing and error counting can be tested without the
 * stub. Session tests stop polling in finally; parsing tests build GPS4530Mib directly on a
 * ScriptedComm.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Logical4530Family;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// An offline session as MainForm builds it: the plug-in on a CMClient, the link from the
    /// plug-in's own InstantiateComStub, detection by a CommonMib on it, then the plug-in's mib.
    /// Shared by the tests of parts 012-017.
    /// </summary>
    internal static class FamilySession
    {
        /// <summary>
        /// The family out value is what detection read from the stub's TYPE answer, not what the
        /// plug-in's mib reports. The link is stored on the client before detection, and the
        /// detecting CommonMib becomes client.Mib before InstanciateMib is called.
        /// </summary>
        public static ICommonMib Start(Func<ICMClient, CMPlugInBase> create, out CMPlugInBase plugIn, out eModuleFamily family, eUserMode mode = eUserMode.Standard)
        {
            CMClient client = new CMClient(null, "FamilySession", mode);
            plugIn = create(client);
            // The plug-in picks its own offline stub from these arguments; the same link serves
            // detection and, through the client, the plug-in's mib.
            client.Comm = plugIn.InstantiateComStub(0, eModuleFamily.Na);
            CommonMib detect = new CommonMib(eProcessorType.Na, new Model(client.DebugInfo), client.Comm, client.UserMode, client.DebugInfo);
            // A failed detection fails the test here, before any family mib exists.
            Assert.False(detect.RetrieveModuleTypeAndFamily().HasError());
            string variant;
            detect.GetMibFamily(out family, out variant);
            client.Mib = detect;
            return plugIn.InstanciateMib();
        }

        /// <summary>
        /// For tests that need neither the plug-in nor the detected family.
        /// </summary>
        public static ICommonMib Start(Func<ICMClient, CMPlugInBase> create)
        {
            CMPlugInBase plugIn;
            eModuleFamily family;
            return Start(create, out plugIn, out family);
        }

        /// <summary>
        /// Opens the plug-in's main window while its mib is not built yet (the family only
        /// detected, with the variant or family replaced when given) and paints it.
        /// </summary>
        public static void OpenBeforeTheMibAndPaint(Func<ICMClient, CMPlugInBase> create, string variant = null, eModuleFamily? replacedFamily = null)
        {
            CMClient client = new CMClient(null, "FamilySession", eUserMode.Standard);
            CMPlugInBase plugIn = create(client);
            // This link goes only to the detecting mib; the client gets no Comm. Its Model and
            // debug info are null.
            CommonMib detect = new CommonMib(eProcessorType.Na, new Model(null), plugIn.InstantiateComStub(0, eModuleFamily.Na), eUserMode.Standard, null);
            Assert.False(detect.RetrieveModuleTypeAndFamily().HasError());
            eModuleFamily family;
            string read;
            detect.GetMibFamily(out family, out read);
            // A null argument keeps what detection read. A given one lets the window open on a
            // family or variant the stub does not report.
            detect.SetMibFamilyAndVariant(replacedFamily ?? family, variant ?? read);
            client.Mib = detect;
            // The window opens while client.Mib is still the detecting CommonMib, so it is drawn
            // with no family mib behind it.
            Form form = plugIn.Open(new CMClientBase("FamilySession", false));
            try
            {
                // DrawToBitmap makes the window paint now, so an exception in painting fails the
                // test. The finally still closes the window.
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(form.Width, form.Height))
                    form.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, form.Width, form.Height));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>Polls until the first full polling cycle is done (at most 15 s).</summary>
        public static void WaitFirstCycle(ICommonMib mib)
        {
            // A 15 s deadline checked every 50 ms. The assertion after the loop turns a session
            // that never finishes its first cycle into a failure instead of a hang.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!mib.IsInitFinished() && DateTime.Now < end)
                Thread.Sleep(50);
            Assert.True(mib.IsInitFinished());
        }

        /// <summary>
        /// Hangs the first poller in its first progress report, past the 2 s that Stop waits, and
        /// checks that a Start after that Stop polls again.
        /// </summary>
        public static void AssertPollingRestartsAfterAbortedStop(ICommonMib mib)
        {
            // stuck is set once the first poller is inside its 5 s sleep; polled is set by a
            // report from a poller started after the Stop.
            ManualResetEvent stuck = new ManualResetEvent(false), polled = new ManualResetEvent(false);
            int run = 0;
            // Some mibs start polling as soon as they are built.
            mib.StopPolling();
            // Reports at 0 percent are ignored. run is 0 until the first other report, which sets
            // it to 1 and then sleeps 5 s in the poller's thread. While run is 1, further reports
            // do nothing.
            mib.AddInitprogressEventHandler((s, e) =>
            {
                if (e.Percent == 0) return;
                if (run == 0) { run = 1; stuck.Set(); Thread.Sleep(5000); }
                else if (run == 2) polled.Set();
            });
            mib.StartPolling(false);
            Assert.True(stuck.WaitOne(5000));
            // This Stop has to give up on the poller still sleeping in the handler.
            mib.StopPolling();
            // Set only after the Stop, so that a report counts only if it follows it.
            run = 2;
            mib.StartPolling(false);
            try
            {
                // The finally stops the new polling so its thread does not outlive the test.
                Assert.True(polled.WaitOne(5000));
            }
            finally
            {
                mib.StopPolling();
            }
        }

        /// <summary>Opens the plug-in's main window on a host, runs its load, and closes it.</summary>
        public static string OpenAndClose(CMPlugInBase plugIn)
        {
            // The window must already be visible when Open returns. DoEvents runs the pending
            // window messages, such as its load, before the title is read and the window is
            // closed.
            Form form = plugIn.Open(new CMClientBase("FamilySession", false));
            Assert.NotNull(form);
            Assert.True(form.Visible);
            Application.DoEvents();
            string title = form.Text;
            form.Close();
            return title;
        }
    }

    /// <summary>
    /// A link answering each command with the answer the test gives, or nothing (a timeout) when
    /// none is given; it records what was sent.
    /// </summary>
    internal class ScriptedComm : ICMCom
    {
        public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();
        public readonly List<string> Sent = new List<string>();

        /// <summary>
        /// Arguments are taken in command, answer pairs. A trailing odd argument is ignored, and a
        /// command given twice keeps its last answer. For example ("CONF;", "CONF=...;") makes one
        /// entry.
        /// </summary>
        public ScriptedComm(params string[] commandAnswerPairs)
        {
            for (int i = 0; i + 1 < commandAnswerPairs.Length; i += 2)
                Answers[commandAnswerPairs[i]] = commandAnswerPairs[i + 1];
        }

        /// <summary>
        /// Every command is recorded, answered or not. An unknown command leaves answer null and
        /// returns false, which the test at the end of this class expects to read as TIMEOUT.
        /// </summary>
        public bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            Sent.Add(toSend);
            return Answers.TryGetValue(toSend, out answer);
        }
        public bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling) { return SendCmd(toSend, out answer, waitAnswer); }
        /// <summary>
        /// Commands that expect several answers always fail with an empty array.
        /// </summary>
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers) { answers = new string[0]; return false; }
        public bool SendCmd(string toSend, out string[] answers, int nbAnswers, bool isPolling) { answers = new string[0]; return false; }

        public event SpontaneousEventHandler SpontaneousReceived { add { } remove { } }
        public bool IsRS { get { return true; } }
        public bool AutoReconnect { get { return false; } set { } }
        public int MaxNbBytesInBuffer { get { return 0; } }
        public List<DebugInfo> DebugInfoList { get { return null; } }
        public bool BinarySpontaneous { get { return false; } set { } }
        public int BinarySpontaneousSize { get { return 0; } set { } }
        public CommEventArgs[] CommHistory { get { return null; } }
        public ulong CommHistoryLastId { get { return 0; } }
        /// <summary>
        /// The link reports itself offline and open. The other members do nothing or return fixed
        /// values.
        /// </summary>
        public bool IsOffline() { return true; }
        public void InitializeLogFile(bool enable, IPreferences prefs) { }
        public void LogToFile(bool enable) { }
        public bool OpenConnection() { return true; }
        public bool OpenConnectionWithoutSync() { return true; }
        public void CloseConnection() { }
        public void FlushPort() { }
        public void SetCmdTimeout(int timeout) { }
        public void ResetCmdTimeout() { }
        public void SetIPAddress(IPAddress address, int port) { }
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity) { }
        public void SetComPort(string Port, int Baud, int DataBits, Parity parity, StopBits stopBits) { }
        public string ComPort { get { return "COM1"; } }
        public void AddSpontaneousEventHandler(SpontaneousEventHandler handler) { }
        public void RemoveSpontaneousEventHandler(SpontaneousEventHandler handler) { }
        public void SetIsDownloading(bool IsDownloading) { }
        public bool IsPortOpen() { return true; }
        public ICMDownload Download { get { return null; } }
        public void SetDownload(ICMDownload download) { }
        public bool Write(string msg) { return true; }
        public bool Write(byte[] buffer, int offset, int count) { return true; }
        public bool FixedBaudRate { get { return false; } set { } }
        public void SetModuleFamily(eModuleFamily moduleFamily) { }
    }

    /// <summary>
    /// The family tests open WinForms windows: one collection keeps them to one thread at a time.
    /// </summary>
    [Collection("Family windows")]
    public class Logical4530FamilyTests
    {
        /// <summary>
        /// A polling session on the 4530 plug-in. The caller must stop its polling.
        /// </summary>
        private static ICommonMib Start()
        {
            return FamilySession.Start(client => new Torvalix4530PlugIn(client));
        }

        [Fact]
        public void OfflineSessionPollsTheStubAndOpensTheForm()
        {
            CMPlugInBase plugIn;
            eModuleFamily family;
            ICommonMib mib = FamilySession.Start(client => new Torvalix4530PlugIn(client), out plugIn, out family);
            try
            {
                Assert.Contains(family, plugIn.SupportedFamily);
                // InstanciateMib starts the polling itself.
                FamilySession.WaitFirstCycle(mib);
                // The expected values are those the 4530 stub answers: TRACKED_FAST is the only
                // active alarm, HBSQ and WTR are 30, TOD is enabled and the mode is Fast.
                Assert.True(mib.Model.AlarmHistory.IsActive((int)eAlarmKey4530.TRACKED_FAST_KEY));
                Assert.Equal(1, mib.Model.AlarmHistory.NbActiveAlarms);
                Assert.Equal(30, mib.Model.OCX.HBSQ);
                Assert.Equal(30, mib.Model.InOut.WTR);
                Assert.Equal(eAdmState.Enable, mib.Model.GPS.TodState);
                Assert.Equal(eOperatingMode.Fast, mib.Model.OCX.OperatingMode);
                Assert.Equal("SN000001", mib.Model.Inventory.SerialNumber);
                // The window title must name the 4530.
                Assert.Contains("4530", FamilySession.OpenAndClose(plugIn));
            }
            finally
            {
                mib.StopPolling();
            }
        }

        [Fact]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt()
        {
            FamilySession.AssertPollingRestartsAfterAbortedStop(Start());
        }

        [Fact]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView()
        {
            FamilySession.OpenBeforeTheMibAndPaint(client => new Torvalix4530PlugIn(client));
        }

        [Fact]
        public void AlarmMaskIsReadAndSentWithInvertedPolarity()
        {
            // The first pair is the read and its answer; the second is the setting the test
            // expects and its acceptance. Polarity is inverted: device 0 reads as ON and 1 as OFF,
            // so index 0 is ON and indexes 1 and 6 are OFF.
            ScriptedComm comm = new ScriptedComm("ALARM_MASK;", "ALARM_MASK=0,1,0,0,0,0,1;", "ALARM_MASK=1,0,0,0,0,0,0;", "OK;");
            GPS4530Mib mib = new GPS4530Mib(new Model4530(null), comm, eUserMode.Standard, null);
            Assert.False(mib.RetrieveAlarmMask().HasError());
            Assert.Equal(eOnOff.ON, mib.Model.GetAlarmMask(0));
            Assert.Equal(eOnOff.OFF, mib.Model.GetAlarmMask(1));
            Assert.Equal(eOnOff.OFF, mib.Model.GetAlarmMask(6));

            eOnOff[] mask = { eOnOff.OFF, eOnOff.ON, eOnOff.ON, eOnOff.ON, eOnOff.ON, eOnOff.ON, eOnOff.ON };
            Assert.False(mib.SendAlarmMask(mask).HasError());
            // Sent[0] is the ALARM_MASK; read. The mask OFF, ON, ON, ON, ON, ON, ON goes out as
            // 1,0,0,0,0,0,0.
            Assert.Equal("ALARM_MASK=1,0,0,0,0,0,0;", comm.Sent[1]);
            // After an accepted send the model holds the mask just sent, so index 6 is now ON.
            Assert.Equal(eOnOff.ON, mib.Model.GetAlarmMask(6));

            // A short mask is refused before anything is sent.
            Assert.Equal(eResult.PARAM_ERROR, mib.SendAlarmMask(new eOnOff[3]).ErrorCode);
            // Still the read and the one setting, so the 3-entry mask reached no link.
            Assert.Equal(2, comm.Sent.Count);
        }

        [Fact]
        public void TodIsSwitchedOnAndOff()
        {
            ICommonMib mib = Start();
            try
            {
                Assert.False(mib.DisableTOD().HasError());
                Assert.False(mib.EnableTOD().HasError());
                Assert.False(mib.RetrieveTODState().HasError());
                Assert.Equal(eAdmState.Enable, mib.Model.GPS.TodState);
            }
            finally
            {
                mib.StopPolling();
            }
        }

        [Fact]
        public void HbsqAndWtrAreReadAndSet()
        {
            ICommonMib mib = Start();
            try
            {
                // The model takes 60 at once. The read that follows brings back the stub's 30,
                // because the stub keeps no settings.
                Assert.False(mib.SendHBSQ(60).HasError());
                Assert.Equal(60, mib.Model.OCX.HBSQ);
                Assert.False(mib.RetrieveHBSQ().HasError());
                Assert.Equal(30, mib.Model.OCX.HBSQ);

                // 50 is accepted, but the read returns the stub's fixed WTR.
                Assert.False(mib.SendWTR(50).HasError());
                // The 4530 reports WTR in tens: "WTR=3,0;" is 30.
                Assert.False(mib.RetrieveWTR().HasError());
                Assert.Equal(30, mib.Model.InOut.WTR);
                Assert.False(mib.ClearWTR(1).HasError());
            }
            finally
            {
                mib.StopPolling();
            }
        }

        [Fact]
        public void GpsDetailsReadPositionSatellitesAndConfiguration()
        {
            ICommonMib mib = Start();
            try
            {
                // The expected position, satellite counts and configuration are the stub's
                // answers.
                Assert.False(mib.RetrieveInfoGPS().HasError());
                Assert.Equal("N 48 51.300", mib.Model.GPS.Latitude);
                Assert.Equal(9, mib.Model.GPS.NbVisibleSat);
                DateTime date;
                bool valid;
                mib.Model.GPS.GetDateTime(out date, out valid);
                Assert.True(valid);

                Assert.False(mib.RetrieveInfoChan().HasError());
                Assert.Equal(2, mib.Model.GPS.GetNbTrackedSat());
                Assert.False(mib.RetrieveInfoVisSat().HasError());
                Assert.Equal(2, mib.Model.GPS.GetNbVisibleSat());

                Assert.False(mib.RetrieveConfiguration().HasError());
                Assert.True(mib.Model.GPS.UTCOffsetPositive);
                Assert.Equal(1, mib.Model.GPS.UTCOffsetHour);
                Assert.Equal(1000, mib.Model.OCX.TauUser);

                // These settings are only checked for acceptance; the stub answers OK without
                // storing them.
                Assert.False(mib.SendUTCOffset(false, 3, 30).HasError());
                Assert.False(mib.SendPPSCableDelay(10).HasError());
                Assert.False(mib.SendMode(eOperatingMode.Holdover).HasError());
                Assert.False(mib.SendElevationMask(15).HasError());
            }
            finally
            {
                mib.StopPolling();
            }
        }

        /// <summary>
        /// The first case expects a negative offset of 3 h 30 and Tracked. The second has X where
        /// the first has T and expects Na, and +00:00 reads as positive with zero hours and
        /// minutes. Both give TauReal 900, the second field.
        /// </summary>
        [Theory]
        [InlineData("CONF=1000,900,H,T,-03:30,5,7;", false, 3, 30, eOperatingMode.Tracked)]
        [InlineData("CONF=1000,900,A,X,+00:00,5,7;", true, 0, 0, eOperatingMode.Na)]
        public void ConfigurationParsesModeAndUtcOffset(string answer, bool positive, int hour, int minute, eOperatingMode mode)
        {
            GPS4530Mib mib = new GPS4530Mib(new Model4530(null), new ScriptedComm("CONF;", answer), eUserMode.Standard, null);
            Assert.False(mib.RetrieveConfiguration().HasError());
            Assert.Equal(positive, mib.Model.GPS.UTCOffsetPositive);
            Assert.Equal(hour, mib.Model.GPS.UTCOffsetHour);
            Assert.Equal(minute, mib.Model.GPS.UTCOffsetMinute);
            Assert.Equal(mode, mib.Model.OCX.OperatingMode);
            Assert.Equal(900, mib.Model.OCX.TauReal);
        }

        [Fact]
        public void MissingAnswersAreTimeoutsAndSixMakeALossOfCommunication()
        {
            // No command has an answer, so every command times out.
            GPS4530Mib mib = new GPS4530Mib(new Model4530(null), new ScriptedComm(), eUserMode.Standard, null);
            // Five timeouts in a row still count as communication OK. The sixth, on a different
            // command, makes it lost, so the count runs across commands.
            for (int i = 0; i < 5; i++)
                Assert.Equal(eResult.TIMEOUT, mib.RetrieveAlarms().ErrorCode);
            Assert.True(mib.IsCommunicationOK());
            Assert.Equal(eResult.TIMEOUT, mib.RetrieveStatus().ErrorCode);
            Assert.False(mib.IsCommunicationOK());
        }
    }
}
