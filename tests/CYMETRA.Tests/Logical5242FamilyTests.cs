/*
 * Tests the 5242 family plug-in and its RTC5242Mib. Some tests run a full offline session through
 * the FamilySession helpers, polling the stub and opening the form. Others build RTC5242Mib
 * directly on a ScriptedComm, which is given command and answer texts and records what is sent, so
 * the exact commands can be checked. Mib-level refusals are proved by an empty sent list.
 */
using System.Windows.Forms;
using CYMETRA;
using Logical5242Family;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// The family tests open WinForms windows: one collection keeps them to one thread at a time.
    /// </summary>
    [Collection("Family windows")]
    public class Logical5242FamilyTests
    {
        [Fact]
        public void OfflineSessionPollsTheStubAndOpensTheForm()
        {
            CMPlugInBase plugIn;
            eModuleFamily family;
            // Start builds the session and returns the mib, the plug-in and the family it
            // detected.
            ICommonMib mib = FamilySession.Start(client => new Torvalix5242PlugIn(client), out plugIn, out family);
            Assert.Contains(family, plugIn.SupportedFamily);
            // Polling starts here and is stopped in finally, so a failed assertion does not leave
            // it running.
            mib.StartPolling(true);
            try
            {
                // The model is read only after the first polling cycle has filled it.
                FamilySession.WaitFirstCycle(mib);
                Assert.Equal(0, mib.Model.AlarmHistory.NbActiveAlarms);
                Assert.Equal("SN000001", mib.Model.Inventory.SerialNumber);
                // Circuits 1 to 4 must all read back as UNLOCK.
                for (int circuit = 1; circuit <= 4; circuit++)
                {
                    eAdmState adm;
                    Assert.True(mib.Model.RTU.GetCircuitAdmState(circuit, out adm));
                    Assert.Equal(eAdmState.UNLOCK, adm);
                }
                // The text returned by FamilySession.OpenAndClose must contain "5242".
                Assert.Contains("5242", FamilySession.OpenAndClose(plugIn));
            }
            finally
            {
                mib.StopPolling();
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(4)]
        public void EachCircuitsDetailsAndStateReachTheStub(int circuit)
        {
            // This overload of Start gives only the mib.
            ICommonMib mib = FamilySession.Start(client => new Torvalix5242PlugIn(client));
            Assert.False(mib.RetrieveRTUInput(circuit).HasError());
            Assert.False(mib.RetrieveSlipErrorRate(circuit).HasError());
            eTimeBase timeBase;
            int ser;
            // GetSlipErrorRate returns false when the model holds no rate for the circuit.
            Assert.True(mib.Model.RTU.GetSlipErrorRate(circuit, out timeBase, out ser));
            Assert.Equal(eTimeBase.Hour, timeBase);
            // Disabling then enabling again leaves the circuit enabled for the tests that follow.
            Assert.False(mib.SendRTUAdmState(circuit, eAdmState.DISABLED).HasError());
            Assert.False(mib.SendRTUAdmState(circuit, eAdmState.ENABLED).HasError());
            Assert.False(mib.RetrieveRTUState(circuit).HasError());
            Assert.False(mib.SendForceBypass(circuit, eOnOff.ON).HasError());
        }

        [Fact]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView()
        {
            FamilySession.OpenBeforeTheMibAndPaint(client => new Torvalix5242PlugIn(client));
        }

        [Fact]
        public void RetimingChannelsOutsideOneToFourAreRefused()
        {
            // The ScriptedComm is given no texts, so any command sent would be recorded; the empty
            // list shows channels 5 and 0 are refused before sending.
            ScriptedComm comm = new ScriptedComm();
            RTC5242Mib mib = new RTC5242Mib(new Model5242(null), comm, eUserMode.Standard, null);
            Assert.True(mib.RetrieveRTUState(5).HasError());
            Assert.True(mib.RetrieveRTUAdmState(0).HasError());
            Assert.Empty(comm.Sent);
        }

        [Fact]
        public void AlarmsAndMasksAreNumberedFromTwenty()
        {
            // The texts are read as alternating command and answer pairs. Alarms 22 and 26 map to
            // the BYPASS and TILE_SET keys. Mask numbers 20 and 30 start at 20, so number 20 is
            // index 0.
            ScriptedComm comm = new ScriptedComm("ALARM;", "ALARM=22,26;", "ALARM_MASK;", "ALARM_MASK=20,30;", "ALARM_MASK=21,23;", "OK;");
            RTC5242Mib mib = new RTC5242Mib(new Model5242(null), comm, eUserMode.Standard, null);
            Assert.False(mib.RetrieveAlarms().HasError());
            Assert.True(mib.Model.AlarmHistory.IsActive((int)eAlarmKey5242.BYPASS_ACTIVE_KEY));
            Assert.True(mib.Model.AlarmHistory.IsActive((int)eAlarmKey5242.TILE_SET_FAILURE_KEY));

            Assert.False(mib.RetrieveAlarmMask().HasError());
            Assert.Equal(eOnOff.ON, mib.Model.GetAlarmMask(0));
            Assert.Equal(eOnOff.OFF, mib.Model.GetAlarmMask(1));

            // Indexes 1 and 3 are ON, so the command must list 21 and 23, each index plus twenty.
            eOnOff[] mask = { eOnOff.OFF, eOnOff.ON, eOnOff.OFF, eOnOff.ON, eOnOff.OFF, eOnOff.OFF, eOnOff.OFF };
            Assert.False(mib.SendAlarmMask(mask).HasError());
            Assert.Equal("ALARM_MASK=21,23;", comm.Sent[comm.Sent.Count - 1]);
        }

        [Fact]
        public void SetInventoryIsHiddenInTheReadOnlyMode()
        {
            CMPlugInBase plugIn;
            eModuleFamily family;
            // Monitor mode is the read-only mode under test.
            FamilySession.Start(client => new Torvalix5242PlugIn(client), out plugIn, out family, eUserMode.Monitor);
            Form form = plugIn.Open(new CMClientBase("FamilySession", false));
            try
            {
                // DoEvents lets queued window messages run, so the menu is set up before it is
                // checked.
                Application.DoEvents();
                ToolStripMenuItem configuration = (ToolStripMenuItem)form.MainMenuStrip.Items["configurationToolStripMenuItem"];
                // Available is false when the item is hidden.
                Assert.False(configuration.DropDownItems["setInventoryToolStripMenuItem"].Available);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Each row gives the inventory type, the value, the exact command and the value's index in
        /// the inventory list.
        /// </summary>
        [Theory]
        [InlineData(eInventoryType.SERIAL_NUMBER, "123456", "INV(N)=123456;", 2)]
        [InlineData(eInventoryType.DATE_OF_TEST, "02032024", "INV(D)=02032024;", 6)]
        [InlineData(eInventoryType.VERSION_OF_TEST_SYSTEM, "0099", "INV(V)=0099;", 7)]
        public void SetInventorySendsEachValue(eInventoryType type, string value, string command, int index)
        {
            ScriptedComm comm = new ScriptedComm(command, "OK;");
            RTC5242Mib mib = new RTC5242Mib(new Model5242(null), comm, eUserMode.Standard, null);
            Assert.False(mib.SendInventory(type, value).HasError());
            Assert.Equal(command, comm.Sent[0]);
            // The model keeps the value at the row's index only after the OK answer.
            Assert.Equal(value, mib.Model.Inventory.GetListOfInfo()[index]);
            // A value holding the command end is refused before anything is sent.
            Assert.True(mib.SendInventory(type, "1;2").HasError());
            // The refused call added no second command.
            Assert.Single(comm.Sent);
        }

        [Fact]
        public void TwoOpenViewsEachShowTheirOwnDevicesLed()
        {
            // This overload of TwoViews.Leds takes only a plug-in factory.
            Assert.Equal(TwoViews.RedThenGreen, TwoViews.Leds(client => new Torvalix5242PlugIn(client)));
        }

        [Fact]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt()
        {
            // The RTC5242Mib is built directly on the comm the helper gives.
            Assert.True(HoldingComm.PollsAgainAfterAnAbortedStop(comm => new RTC5242Mib(new Model5242(null), comm, eUserMode.Standard, null)));
        }
    }
}
