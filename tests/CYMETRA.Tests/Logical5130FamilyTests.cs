using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Logical5130Family;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// The family tests open WinForms windows: one collection keeps them to one thread at a time.
    /// </summary>
    [Collection("Family windows")]
    public class Logical5130FamilyTests
    {
        [Fact]
        public void OfflineSessionPollsTheStubAndOpensTheForm()
        {
            CMPlugInBase plugIn;
            eModuleFamily family;
            ICommonMib mib = FamilySession.Start(client => new Torvalix5130PlugIn(client), out plugIn, out family);
            Assert.Contains(family, plugIn.SupportedFamily);
            mib.StartPolling(true);
            try
            {
                FamilySession.WaitFirstCycle(mib);
                Assert.Equal(0, mib.Model.AlarmHistory.NbActiveAlarms);
                Assert.Equal(eOperatingMode.Tracked, mib.Model.OCX.OperatingMode);
                eFreq freq;
                Assert.True(mib.Model.InOut.GetAuxInputFrequency(1, out freq));
                Assert.Equal(eFreq.Freq10M, freq);
                Assert.Equal("SN000001", mib.Model.Inventory.SerialNumber);
                Assert.Equal(1000, mib.Model.OCX.TauUser);
                Assert.Contains("5130", FamilySession.OpenAndClose(plugIn));
                Assert.NotNull(plugIn.GetProductionControl());
            }
            finally
            {
                mib.StopPolling();
            }
        }

        [Theory]
        [InlineData("ALARM_MASK=N;", -1)]
        [InlineData("ALARM_MASK=4;", (int)eAlarmMask.OcxoFailure)]
        public void AlarmMaskListsTheMaskedAlarmsFromOne(string answer, int masked)
        {
            GPS5130Mib mib = new GPS5130Mib(new Model5130(null), new ScriptedComm("ALARM_MASK;", answer), eUserMode.Standard, null);
            Assert.False(mib.RetrieveAlarmMask().HasError());
            for (int i = 0; i < (int)eAlarmMask.MaxAlarmMaskEntries; i++)
                Assert.Equal(i == masked ? eOnOff.Off : eOnOff.On, mib.Model.GetAlarmMask(i));
        }

        [Fact]
        public void AlarmMaskIsSentAsTheListOfMaskedAlarms()
        {
            ScriptedComm comm = new ScriptedComm("ALARM_MASK=2,5;", "OK;", "ALARM_MASK=N;", "OK;");
            GPS5130Mib mib = new GPS5130Mib(new Model5130(null), comm, eUserMode.Standard, null);
            eOnOff[] mask = new eOnOff[(int)eAlarmMask.MaxAlarmMaskEntries];
            for (int i = 0; i < mask.Length; i++)
                mask[i] = eOnOff.On;
            Assert.False(mib.SendAlarmMask(mask).HasError());
            mask[(int)eAlarmMask.Holdover] = eOnOff.Off;
            mask[(int)eAlarmMask.OOLOnInput] = eOnOff.Off;
            Assert.False(mib.SendAlarmMask(mask).HasError());
            Assert.Equal(new[] { "ALARM_MASK=N;", "ALARM_MASK=2,5;" }, comm.Sent.ToArray());
            Assert.True(mib.SendAlarmMask(new eOnOff[3]).HasError());
        }

        [Fact]
        public void AlarmsAreNumberedFromOne()
        {
            GPS5130Mib mib = new GPS5130Mib(new Model5130(null), new ScriptedComm("ALARM;", "ALARM=2,9;"), eUserMode.Standard, null);
            Assert.False(mib.RetrieveAlarms().HasError());
            Assert.True(mib.Model.AlarmHistory.IsActive((int)eAlarms.Holdover));
            Assert.True(mib.Model.AlarmHistory.IsActive((int)eAlarms.EROnInput));
            Assert.Equal(2, mib.Model.AlarmHistory.NbActiveAlarms);
        }

        [Fact]
        public void InputOcxoAndFactoryRestartReachTheStub()
        {
            ICommonMib mib = FamilySession.Start(client => new Torvalix5130PlugIn(client));
            Assert.False(mib.RetrieveInputConfig(2).HasError());
            eFreqType type = eFreqType.Na;
            eCode code = eCode.Na;
            mib.Model.InOut.GetInputConfig(2, ref type, ref code);
            Assert.Equal(eFreqType.Mhz, type);
            Assert.False(mib.SendInputConfig(2, eFreqType.MbitE1, eCode.HDB3).HasError());

            Assert.False(mib.RetrieveConfiguration().HasError());
            Assert.Equal(eOperatingMode.Automatic, mib.Model.OCX.OperatingModeUser);
            Assert.False(mib.SendMode(eOperatingMode.Holdover).HasError());
            Assert.False(mib.SendTau(500).HasError());

            Assert.False(mib.Restart(true).HasError());
        }

        [Fact]
        public void TwoOpenViewsEachShowTheirOwnDevicesLed()
        {
            Assert.Equal(TwoViews.RedThenGreen, TwoViews.Leds(client => new Torvalix5130PlugIn(client)));
        }

        [Fact]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView()
        {
            FamilySession.OpenBeforeTheMibAndPaint(client => new Torvalix5130PlugIn(client));
        }

        [Fact]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt()
        {
            Assert.True(HoldingComm.PollsAgainAfterAnAbortedStop(comm => new GPS5130Mib(new Model5130(null), comm, eUserMode.Standard, null)));
        }
    }

    /// <summary>
    /// A link whose every command takes 3 s while Hold is set, longer than Stop waits for the
    /// polling thread.
    /// </summary>
    internal class HoldingComm : ScriptedComm, ICMCom
    {
        public volatile bool Hold;

        public new bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
        {
            if (Hold)
                Thread.Sleep(3000);
            return SendCmd(toSend, out answer, waitAnswer);
        }

        /// <summary>
        /// Starts polling on a held link, stops it (the thread is aborted), then starts it again on
        /// a free link: true when the new start polls.
        /// </summary>
        public static bool PollsAgainAfterAnAbortedStop(Func<ICMCom, ICommonMib> newMib)
        {
            HoldingComm comm = new HoldingComm { Hold = true };
            ICommonMib mib = newMib(comm);
            mib.StartPolling(false);
            mib.StopPolling();
            comm.Hold = false;
            int sent = comm.Sent.Count;
            mib.StartPolling(false);
            Thread.Sleep(500);
            mib.StopPolling();
            return comm.Sent.Count > sent;
        }
    }

    /// <summary>
    /// Two views of one family open side by side, on two devices whose LEDs differ.
    /// </summary>
    internal static class TwoViews
    {
        public static readonly int[] RedThenGreen = { Color.Red.ToArgb(), Color.FromArgb(31, 200, 31).ToArgb() };

        public static int[] Leds(Func<ICMClient, CMPlugInBase> create)
        {
            return Leds(() =>
            {
                CMPlugInBase plugIn;
                eModuleFamily family;
                ICommonMib mib = FamilySession.Start(create, out plugIn, out family);
                return Tuple.Create(plugIn, mib);
            });
        }

        /// <summary>
        /// Opens a view on a device whose LED is red, then one on a device whose LED is green, and
        /// gives the LED colour each view holds.
        /// </summary>
        public static int[] Leds(Func<Tuple<CMPlugInBase, ICommonMib>> session)
        {
            Form[] forms = new Form[2];
            eLedState[] states = { eLedState.Red, eLedState.Green };
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    Tuple<CMPlugInBase, ICommonMib> device = session();
                    device.Item2.Model.SetLedState(0, states[i]);
                    forms[i] = device.Item1.Open(new CMClientBase("FamilySession", false));
                }
                Application.DoEvents();
                return Array.ConvertAll(forms, form => ((SolidBrush)form.GetType().GetField("actualBrushOfLed",
                    BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form)).Color.ToArgb());
            }
            finally
            {
                foreach (Form form in forms)
                    if (form != null)
                        form.Close();
            }
        }
    }
}
