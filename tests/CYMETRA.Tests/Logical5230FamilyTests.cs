/*
 * Tests the 5230 family plug-in, its GPS5230Mib and its offline comm stub, wired together the way
 * the program wires them. NewPlugIn does the shared setup for every test. It puts a comm on a
 * fresh client and places a detecting CommonMibV2 on that client. It then returns the plug-in
 * together with the family mib it builds. The theories pair a send or retrieve delegate with a
 * reader of the model and an expected value, and all of them run on FAMILY_5201. The form tests
 * open WinForms windows and find their controls by name, or their private menu items by
 * reflection. RecordingStub and Ds1Stub re-implement ICMCom so that calls made through the
 * interface reach their SendCmd and are recorded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYMETRA;
using Logical5230Family;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// 016_Logical5230Family: the plug-in, its GPS5230Mib and its offline stub CM5230ComStub, joined
    /// as the program joins them.
    /// </summary>
    public class Logical5230FamilyTests
    {
        /// <summary>
        /// A client whose comm is the plug-in's stub and whose first mib has detected the family
        /// (through TYPE; when family is null, else set as detection would), then the plug-in's mib.
        /// </summary>
        private static Torvalix5230PlugIn NewPlugIn(eModuleFamily? family, out IGPS5230Mib mib, ICMCom comm = null)
        {
            // The plug-in is built on the client before any comm exists, because the stub comes
            // from the plug-in's own InstantiateComStub.
            CMClient client = new CMClient(null, "T5230", eUserMode.None);
            Torvalix5230PlugIn plugIn = new Torvalix5230PlugIn(client);
            // A comm passed in replaces the stub entirely, so a recording stub also sees the
            // detection commands sent by the detecting mib.
            client.Comm = comm ?? plugIn.InstantiateComStub(0, eModuleFamily.Na);
            // The detecting mib shares the client's comm and DebugInfo, so every query it sends
            // goes through the same stub the family mib will use.
            CommonMibV2 detect = new CommonMibV2(eProcessorType.Na, new Model5230(8, client.DebugInfo), client.Comm, eUserMode.None, client.DebugInfo);
            // A null family asks the stub for TYPE as the program would; otherwise the family is
            // set directly with variant "BASE", skipping the query.
            if (family == null)
                detect.RetrieveModuleTypeAndFamily();
            else
                detect.SetMibFamilyAndVariant(family.Value, "BASE");
            // The detecting mib goes on the client before InstanciateMib is called, the same order
            // the program uses.
            client.Mib = detect;
            // The cast throws InvalidCastException if the plug-in returns a mib that is not an
            // IGPS5230Mib.
            mib = (IGPS5230Mib)plugIn.InstanciateMib();
            return plugIn;
        }

        /// <summary>
        /// Only FAMILY_5230 opens Logical5230Form; both 5201 and 5125 open Logical5201Form, which
        /// is why the detected 5125 in the first row expects it.
        /// </summary>
        [Theory]
        [InlineData(null, typeof(Logical5201Form))]              // TYPE=5210,BASE from the stub: FAMILY_5125
        [InlineData(eModuleFamily.FAMILY_5230, typeof(Logical5230Form))]
        [InlineData(eModuleFamily.FAMILY_5201, typeof(Logical5201Form))]
        [InlineData(eModuleFamily.FAMILY_5125, typeof(Logical5201Form))]
        public void PlugIn_SupportsTheFamily_AndOpensItsForm(eModuleFamily? family, Type formType)
        {
            IGPS5230Mib mib;
            Torvalix5230PlugIn plugIn = NewPlugIn(family, out mib);
            eModuleFamily detected;
            string variant;
            // Reading the family back from the plug-in's mib, not from the detecting one, shows
            // the detected or set family reached it.
            mib.GetMibFamily(out detected, out variant);
            Assert.Contains(detected, plugIn.SupportedFamily);

            Form form = plugIn.Open(new CMClientBase("T5230", false));
            try
            {
                Assert.IsType(formType, form);
            }
            finally
            {
                // The form is closed and the mib's polling stopped in finally, so a failed type
                // assertion does not leave a window open or polling running.
                form.Close();
                form.Dispose();
                mib.StopPolling();
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Find with true searches nested containers too; indexing [0] throws when no control
            // has the name, and the cast throws when its type differs.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The plug-in's offline stub, keeping what was sent.
        /// </summary>
        private class RecordingStub : CM5230ComStub, ICMCom
        {
            /// <summary>
            /// Every command text passed through the interface, in order, including those sent
            /// during detection.
            /// </summary>
            public readonly List<string> Sent = new List<string>();

            /// <summary>
            /// Because the class lists ICMCom again, interface calls map to this hiding method,
            /// while calls typed as CM5230ComStub still reach the base one.
            /// </summary>
            public new bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
            {
                // The command is recorded before forwarding, so it is kept even when the stub's
                // answer fails.
                Sent.Add(toSend);
                return base.SendCmd(toSend, out answer, waitAnswer, isPolling);
            }
        }

        /// <summary>
        /// A null family runs real detection, which gives the 5210 answer and so opens
        /// Logical5201Form.
        /// </summary>
        [Fact]
        public void Form5201_TicksTheAdmStatesTheStubAnswers_AndDisablingSendsZero()
        {
            IGPS5230Mib mib;
            RecordingStub stub = new RecordingStub();
            Torvalix5230PlugIn plugIn = NewPlugIn(null, out mib, stub);   // 5210
            // The adm states are loaded into the model before Open, so the form can tick its menu
            // items from them when it opens.
            Assert.False(mib.RetrieveAdmState(1).HasError());   // ADM_STATE(1)=1
            Assert.False(mib.RetrieveAdmState(2).HasError());
            Form form = plugIn.Open(new CMClientBase("T5230", false));
            try
            {
                // The menu items are private instance fields of Logical5201Form; if a field is
                // renamed, GetField returns null and the call throws.
                Func<string, ToolStripMenuItem> item = name => (ToolStripMenuItem)typeof(Logical5201Form).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.True(item("enableGPSMenuItem").Checked);
                Assert.True(item("enableAUXMenuItem").Checked);
                // Disabling AUX is checked against ADM_STATE(2)=0;, so AUX is input 2 here, the
                // same input whose state was retrieved above.
                item("disableAUXMenuItem").PerformClick();
                Assert.Contains("ADM_STATE(2)=0;", stub.Sent);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void NTPDetails_ShowsTheNetworkSettingsTheStubAnswers()
        {
            IGPS5230Mib mib;
            NewPlugIn(eModuleFamily.FAMILY_5201, out mib);
            // The form is given only the mib; every value asserted below comes from the stub's
            // answers for FAMILY_5201.
            using (NTPDetails form = new NTPDetails(mib))
            {
                // Show raises Load, so the controls are filled before they are read.
                form.Show();
                Assert.True(Find<CheckBox>(form, "checkDHCP").Checked);
                Assert.Equal("203.0.113.10", Find<TextBox>(form, "textIPAddress").Text);
                Assert.Equal("255.255.254.0", Find<TextBox>(form, "textNetMask").Text);
                Assert.Equal("127.128.3.4", Find<TextBox>(form, "textGateway").Text);
                Assert.False(Find<TextBox>(form, "textIPAddress").Enabled);  // DHCP on
                Assert.Equal(eEthernetMode.AUTO, Find<ComboBox>(form, "comboEthernetMode").SelectedItem);
                // The speed items are ints, so the boxed SelectedItem equals 10 only if it holds
                // the number, not its text.
                Assert.Equal(10, Find<ComboBox>(form, "comboEthernetSpeed").SelectedItem);
                Assert.Equal(eEthernetDuplex.FULL, Find<ComboBox>(form, "comboEthernetDuplex").SelectedItem);
                form.Close();
            }
        }

        /// <summary>
        /// Each row holds the command name (used only in the failure message), a retrieve call, a
        /// reader of the model and the expected value; the casts give the lambdas a delegate type
        /// inside object[].
        /// </summary>
        public static IEnumerable<object[]> Retrievals()
        {
            yield return new object[] { "NTP_KEY", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveNTPKeys()), (Func<IGPS5230Mib, object>)(m => m.Model.NTP.GetKey(8)), "Key8" };
            yield return new object[] { "HOLDOVER_QL", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveHoldoverQuality()), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.GetHoldoverQuality()), eQuality.SEC };
            yield return new object[] { "UNK_MAP", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveUnknownMap()), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.GetUnknownMapQuality()), eQuality.SSU_A };
            // Getters with out or ref parameters are wrapped in statement lambdas so the value can
            // be returned as object.
            yield return new object[] { "SSM_IQL(2)", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveInputQuality(2)), (Func<IGPS5230Mib, object>)(m => { eQuality q; m.Model.InOut.GetInputQuality(2, out q); return q; }), eQuality.PRC };
            yield return new object[] { "SSM_IN(2)", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveInputSSMBit(2)), (Func<IGPS5230Mib, object>)(m => { eSaInBit b; m.Model.InOut.GetInputSSMBit(2, out b); return b; }), eSaInBit.SA4 };
            // The array starts as null and is filled by GetOutputSaBit; xUnit compares the
            // returned array with the five expected values element by element.
            yield return new object[] { "SSM_OUT", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveOutputSSMBit()), (Func<IGPS5230Mib, object>)(m => { eSaBit[] b = null; m.Model.InOut.GetOutputSaBit(1, ref b); return b; }), new[] { eSaBit.SA_ON, eSaBit.SA_OFF, eSaBit.SA_SSM, eSaBit.SA_ON, eSaBit.SA_OFF } };
            // Tuple equality compares by value, so the frame and on/off pair must both match.
            yield return new object[] { "INPUT_CODE(2)", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveInputCode(2)), (Func<IGPS5230Mib, object>)(m => { eFrame f = eFrame.Na; eOnOff c = eOnOff.NA; m.Model.InOut.GetInputFrame(2, ref f, ref c); return Tuple.Create(f, c); }), Tuple.Create(eFrame.CAS, eOnOff.ON) };
            yield return new object[] { "GNSS_MODE", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveGnssMode()), (Func<IGPS5230Mib, object>)(m => m.Model.GPS.Mode), eGPSMode.GPGLSB };
            yield return new object[] { "HBSQ", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveHBSQ()), (Func<IGPS5230Mib, object>)(m => m.Model.OCX.HBSQ), 7200 };
            yield return new object[] { "ALARM_MASK", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveAlarmMask()), (Func<IGPS5230Mib, object>)(m => m.Model.GetAlarmMask(0)), eOnOff.OFF };
            yield return new object[] { "CONF", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveConfiguration()), (Func<IGPS5230Mib, object>)(m => m.Model.OCX.TauUser), 2000 };
            yield return new object[] { "PRIORITIES", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrievePriorities()), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.GetPriority(2)), 2 };
            yield return new object[] { "WTR", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveWTR()), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.WTR), 2500 };   // tens of the unit
            yield return new object[] { "STATUS", (Func<IGPS5230Mib, CmdResult>)(m => m.RetrieveStatus()), (Func<IGPS5230Mib, object>)(m => Tuple.Create(m.Model.OCX.OperatingMode, m.Model.NTP.EthernetLinkStatus)), Tuple.Create(eOperatingMode.Tracking, eNTPEthernetLinkStatus.UP) };
        }

        /// <summary>
        /// Rows like Retrievals, but each runs a send, and the model value is read after it.
        /// </summary>
        public static IEnumerable<object[]> Settings()
        {
            yield return new object[] { "ADM_STATE(1)", (Func<IGPS5230Mib, CmdResult>)(m => m.SendAdmState(1, eAdmState.ENABLED)), (Func<IGPS5230Mib, object>)(m => { eAdmState a; m.Model.InOut.GetInputAdmState(1, out a); return a; }), eAdmState.ENABLED };
            // A 19-entry mask with only index 3 ON, so the read of index 3 shows the sent mask,
            // not a default.
            yield return new object[] { "ALARM_MASK", (Func<IGPS5230Mib, CmdResult>)(m => { eOnOff[] mask = new eOnOff[19]; for (int i = 0; i < 19; i++) mask[i] = i == 3 ? eOnOff.ON : eOnOff.OFF; return m.SendAlarmMask(mask); }), (Func<IGPS5230Mib, object>)(m => m.Model.GetAlarmMask(3)), eOnOff.ON };
            // Priorities {2, 1} make GetPriority(1) return 2: the first array element is input 1's
            // priority.
            yield return new object[] { "PRIORITIES", (Func<IGPS5230Mib, CmdResult>)(m => m.SendPriorities(new[] { 2, 1 })), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.GetPriority(1)), 2 };
            yield return new object[] { "WTR", (Func<IGPS5230Mib, CmdResult>)(m => m.SendWTR(300)), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.WTR), 300 };
            yield return new object[] { "INPUT_CODE(2)", (Func<IGPS5230Mib, CmdResult>)(m => m.SendInputCode(2, eFrame.CCS, eOnOff.OFF)), (Func<IGPS5230Mib, object>)(m => { eFrame f = eFrame.Na; eOnOff c = eOnOff.NA; m.Model.InOut.GetInputFrame(2, ref f, ref c); return Tuple.Create(f, c); }), Tuple.Create(eFrame.CCS, eOnOff.OFF) };
            yield return new object[] { "UNK_MAP", (Func<IGPS5230Mib, CmdResult>)(m => m.SendUnknownMap(eQuality.SEC)), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.GetUnknownMapQuality()), eQuality.SEC };
            yield return new object[] { "HOLDOVER_QL", (Func<IGPS5230Mib, CmdResult>)(m => m.SendHoldoverQuality(eQuality.SSU_B)), (Func<IGPS5230Mib, object>)(m => m.Model.InOut.GetHoldoverQuality()), eQuality.SSU_B };
            yield return new object[] { "SSM_IN(2)", (Func<IGPS5230Mib, CmdResult>)(m => m.SendInputSSMBit(2, eSaInBit.SA7)), (Func<IGPS5230Mib, object>)(m => { eSaInBit b; m.Model.InOut.GetInputSSMBit(2, out b); return b; }), eSaInBit.SA7 };
        }

        [Theory]
        [MemberData(nameof(Settings))]
        public void Mib_SendsASetting_AndKeepsItOnTheStubsOK(string command, Func<IGPS5230Mib, CmdResult> send, Func<IGPS5230Mib, object> read, object expected)
        {
            IGPS5230Mib mib;
            NewPlugIn(eModuleFamily.FAMILY_5201, out mib);
            CmdResult result = send(mib);
            // The failure message names the command and carries the result's own message.
            Assert.False(result.HasError(), command + ": " + result.Message);
            Assert.Equal(expected, read(mib));
        }

        [Theory]
        [MemberData(nameof(Retrievals))]
        public void Mib_RetrievesWhatTheStubAnswers(string command, Func<IGPS5230Mib, CmdResult> retrieve, Func<IGPS5230Mib, object> read, object expected)
        {
            IGPS5230Mib mib;
            NewPlugIn(eModuleFamily.FAMILY_5201, out mib);
            CmdResult result = retrieve(mib);
            Assert.False(result.HasError(), command + ": " + result.Message);
            Assert.Equal(expected, read(mib));
        }

        /// <summary>
        /// Each send is followed by a retrieve from the same stub, so the value read must survive
        /// both the send and the stub's answer to the query.
        /// </summary>
        [Fact]
        public void Mib_SendsSSMModeAndForcedQualities_AndReadsThemBack()
        {
            IGPS5230Mib mib;
            NewPlugIn(eModuleFamily.FAMILY_5201, out mib);
            eQuality quality;

            Assert.False(mib.SendSSMMode(eSSMMode.ON).HasError());
            Assert.False(mib.RetrieveSSMMode().HasError());
            Assert.Equal(eSSMMode.ON, mib.Model.InOut.GetSSMMode());

            Assert.False(mib.SendInputForcedQuality(2, eQuality.SEC).HasError());
            Assert.False(mib.RetrieveInputForcedQuality(2).HasError());
            mib.Model.InOut.GetInputForcedQuality(2, out quality);
            Assert.Equal(eQuality.SEC, quality);

            Assert.False(mib.SendOutputForcedQuality(eQuality.DNU).HasError());
            Assert.False(mib.RetrieveOutputForcedQuality().HasError());
            // The output forced quality is read from output 1.
            mib.Model.InOut.GetOutputForcedQuality(1, out quality);
            Assert.Equal(eQuality.DNU, quality);
        }

        [Fact]
        public void Mib_ReportsAnErrorForACommandTheStubDoesNotAnswer()
        {
            IGPS5230Mib mib;
            NewPlugIn(eModuleFamily.FAMILY_5201, out mib);
            // APPLY_CHANGES; gets the stub's empty answer, which must not pass for OK.
            Assert.True(mib.SendNTPApplyChanges().HasError());
        }

        /// <summary>
        /// The stub, on a device whose input 2 is a DS1 input.
        /// </summary>
        private class Ds1Stub : RecordingStub, ICMCom
        {
            /// <summary>
            /// base here is RecordingStub's SendCmd, so the command is still recorded; only the
            /// answer to "INPUT(2);" is replaced, marking input 2 as DS1.
            /// </summary>
            public new bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
            {
                bool sent = base.SendCmd(toSend, out answer, waitAnswer, isPolling);
                if (toSend == "INPUT(2);")
                    answer = "INPUT(2)=DS1,A;";
                return sent;
            }
        }

        [Fact]
        public void AuxInputDetails_KeepsADs1InputDs1_WhenOnlyTheCodeChanges()
        {
            IGPS5230Mib mib;
            Ds1Stub stub = new Ds1Stub();
            // FAMILY_5230 is set directly, and the Ds1Stub is the comm from the start.
            NewPlugIn(eModuleFamily.FAMILY_5230, out mib, stub);
            using (AuxInputFrameDetails form = new AuxInputFrameDetails(mib))
            {
                form.Show();
                // Only the code radio changes; the apply must send DS1 again with the second field
                // H in place of the stub's A.
                Find<RadioButton>(form, "radioHDB3").PerformClick();
                Find<Button>(form, "buttonApply").PerformClick();
                Assert.Contains("INPUT(2)=DS1,H;", stub.Sent);
                form.Close();
            }
        }

        [Theory]
        [InlineData(eModuleFamily.FAMILY_5201)]
        [InlineData(eModuleFamily.FAMILY_5230)]
        public void TwoOpenViewsEachShowTheirOwnDevicesLed(eModuleFamily family)
        {
            // TwoViews.Leds is given a factory that builds one plug-in and mib per view; the
            // result must equal TwoViews.RedThenGreen.
            Assert.Equal(TwoViews.RedThenGreen, TwoViews.Leds(() =>
            {
                IGPS5230Mib mib;
                CMPlugInBase plugIn = NewPlugIn(family, out mib);
                return Tuple.Create(plugIn, (ICommonMib)mib);
            }));
        }

        [Theory]
        [InlineData(eModuleFamily.FAMILY_5201)]
        [InlineData(eModuleFamily.FAMILY_5230)]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView(eModuleFamily family)
        {
            // The plug-in factory, null and the family are passed to the shared FamilySession
            // check.
            FamilySession.OpenBeforeTheMibAndPaint(client => new Torvalix5230PlugIn(client), null, family);
        }

        [Fact]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt()
        {
            // The mib is built directly on the comm the helper gives, with a Model5230 of 8,
            // Standard mode and no DebugInfo.
            Assert.True(HoldingComm.PollsAgainAfterAnAbortedStop(comm => new GPS5230Mib(new Model5230(8, null), comm, eUserMode.Standard, null)));
        }
    }
}
