using CYMETRA;
using Logical5135Family;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// The family tests open WinForms windows: one collection keeps them to one thread at a time.
    /// </summary>
    [Collection("Family windows")]
    public class Logical5135FamilyTests
    {
        [Fact]
        public void OfflineSessionPollsTheStubAndOpensTheForm()
        {
            CMPlugInBase plugIn;
            eModuleFamily family;
            ICommonMib mib = FamilySession.Start(client => new Torvalix5135PlugIn(client), out plugIn, out family);
            Assert.Contains(family, plugIn.SupportedFamily);
            mib.StartPolling(true);
            try
            {
                FamilySession.WaitFirstCycle(mib);
                Assert.Equal(0, mib.Model.AlarmHistory.NbActiveAlarms);
                Assert.Equal(30, mib.Model.OCX.HBSQ);
                Assert.Equal(eLedState.greenSteady, mib.Model.GetLedState(0));
                Assert.Equal("SN000001", mib.Model.Inventory.SerialNumber);
                Assert.Contains("5135", FamilySession.OpenAndClose(plugIn));
            }
            finally
            {
                mib.StopPolling();
            }
        }

        [Fact]
        public void AlarmsAndMaskCoverElevenAlarmsNumberedFromOne()
        {
            ScriptedComm comm = new ScriptedComm("ALARM;", "ALARM=11;", "ALARM_MASK;", "ALARM_MASK=1,10;", "ALARM_MASK=11;", "OK;");
            GPS5135Mib mib = new GPS5135Mib(new Model5135(null), comm, eUserMode.Standard, null);
            Assert.False(mib.RetrieveAlarms().HasError());
            Assert.True(mib.Model.AlarmHistory.IsActive((int)eAlarmKey5135.EXTERNAL_AMPLIFIER_FAILURE_KEY));

            Assert.False(mib.RetrieveAlarmMask().HasError());
            Assert.Equal(eOnOff.off, mib.Model.GetAlarmMask((int)eAlarmKey5135.START_UP_WARM_UP_KEY));
            Assert.Equal(eOnOff.off, mib.Model.GetAlarmMask((int)eAlarmKey5135.OUTPUT_SQUELCHED_KEY));
            Assert.Equal(eOnOff.on, mib.Model.GetAlarmMask((int)eAlarmKey5135.HOLDOVER_KEY));

            eOnOff[] mask = new eOnOff[11];
            for (int i = 0; i < mask.Length; i++)
                mask[i] = eOnOff.on;
            mask[10] = eOnOff.off;
            Assert.False(mib.SendAlarmMask(mask).HasError());
            Assert.Equal("ALARM_MASK=11;", comm.Sent[comm.Sent.Count - 1]);
            Assert.True(mib.SendAlarmMask(new eOnOff[10]).HasError());
        }

        [Fact]
        public void HbsqInputOcxoAndFactoryRestartReachTheStub()
        {
            ICommonMib mib = FamilySession.Start(client => new Torvalix5135PlugIn(client));
            Assert.False(mib.SendHBSQ(45).HasError());
            Assert.Equal(45, mib.Model.OCX.HBSQ);
            Assert.False(mib.RetrieveInputConfig(2).HasError());
            Assert.False(mib.SendInputConfig(2, eFreqType.MbitE1, eCode.AMI).HasError());
            Assert.False(mib.RetrieveConfiguration().HasError());
            Assert.Equal(1000, mib.Model.OCX.TauReal);
            Assert.False(mib.SendTau(100).HasError());
            Assert.False(mib.Restart(true).HasError());
        }

        [Fact]
        public void TwoOpenViewsEachShowTheirOwnDevicesLed()
        {
            Assert.Equal(TwoViews.RedThenGreen, TwoViews.Leds(client => new Torvalix5135PlugIn(client)));
        }

        [Fact]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView()
        {
            FamilySession.OpenBeforeTheMibAndPaint(client => new Torvalix5135PlugIn(client));
        }

        [Fact]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt()
        {
            Assert.True(HoldingComm.PollsAgainAfterAnAbortedStop(comm => new GPS5135Mib(new Model5135(null), comm, eUserMode.Standard, null)));
        }
    }
}
