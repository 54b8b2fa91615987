/*
 * Tests the 3230B-family plug-in offline. Each test joins a client, the plug-in's com stub and a
 * CommonMib that detects the family, then asks the plug-in for its own mib and drives it. Commands
 * leave through the stub, which answers from the plug-in's offline table. In RecordingStub it also
 * logs each command string and can return a chosen answer, so tests can compare the exact text
 * sent. Monitoring tests skip the stub and feed hand-built 155-byte frames straight into
 * MonitoringInfos. They then check the decoded values, the recorded file and its replay through
 * BinaryMonitoringReader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYMETRA;
using Logical3230BFamily;
using Xunit;

namespace CYMETRA.Tests
{
    public class Logical3230BFamilyTests
    {
        /// <summary>
        /// The plug-in's offline stub, keeping what was sent (and giving chosen answers).
        /// </summary>
        private class RecordingStub : CM3230BComStub, ICMCom
        {
            /// <summary>
            /// Every command that reaches either SendCmd overload, in order, including those the
            /// base stub answered; tests clear it after NewMib so detection traffic is not counted.
            /// </summary>
            public readonly List<string> Sent = new List<string>();
            /// <summary>
            /// Canned replies keyed by the exact command text, terminator included; a command with
            /// no key here falls through to the base stub's own answer.
            /// </summary>
            public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();

            /// <summary>
            /// The hardware version is fixed at 1; the family decides which offline answers the
            /// base stub gives.
            /// </summary>
            public RecordingStub(eModuleFamily family) : base(1, family)
            {
            }

            /// <summary>
            /// Both overloads hide the base ones with new, and the class lists ICMCom again, so
            /// calls made through the interface land here rather than in the base stub. This
            /// overload drops the polling flag and funnels into the three-argument one, so polled
            /// commands are recorded too.
            /// </summary>
            public new bool SendCmd(string toSend, out string answer, bool waitAnswer, bool isPolling)
            {
                return SendCmd(toSend, out answer, waitAnswer);
            }

            public new bool SendCmd(string toSend, out string answer, bool waitAnswer)
            {
                // Recorded before the lookup, so a command is logged whether it is answered here
                // or by the base stub.
                Sent.Add(toSend);
                if (Answers.ContainsKey(toSend))
                {
                    // A chosen answer takes precedence over the base stub and is always reported
                    // as success.
                    answer = Answers[toSend];
                    return true;
                }
                // Unmatched commands keep the offline stub's answer and result.
                return base.SendCmd(toSend, out answer, waitAnswer);
            }
        }

        /// <summary>
        /// The string is converted with eModuleFamily.Na as the fallback value; for example "3230B"
        /// is looked up as "TORVALIX3230B".
        /// </summary>
        private static eModuleFamily Family(string code)
        {
            // Program (/OFFLINE=<code>) and the TYPE detection both build "TORVALIX" + type.
            return Utilities.ConvertWithDefault("TORVALIX" + code, eModuleFamily.Na);
        }

        /// <summary>
        /// Plug-in, stub and mib joined as the program joins them: the stub answers TYPE;, the
        /// client's mib detects the family, then the plug-in builds its own mib.
        /// </summary>
        private static ICesium3230BMib NewMib(string code, ICMCom comm = null, int hardwareVersion = 1)
        {
            CMClient client = new CMClient(null, "p008-" + code, eUserMode.Production);
            Logical3230BPlugIn plugIn = new Logical3230BPlugIn(client);
            // An injected stub replaces the plug-in's own, letting tests watch the traffic; Comm
            // must be set before the detecting CommonMib is built, because that mib is handed the
            // same connection.
            client.Comm = comm ?? plugIn.InstantiateComStub(hardwareVersion, Family(code));
            CommonMib detect = new CommonMib(eProcessorType.CESIUM, new Model(client.DebugInfo), client.Comm, eUserMode.Production, client.DebugInfo);
            // Detection sends TYPE; through the stub; a failure here stops the test before a
            // plug-in mib is built on a client with no detected family.
            Assert.False(detect.RetrieveModuleTypeAndFamily().HasError());
            // The detecting mib must be on the client before InstanciateMib, which builds the
            // family-specific mib from it; the cast below fails if the plug-in returns a mib of
            // another interface.
            client.Mib = detect;
            return (ICesium3230BMib)plugIn.InstanciateMib();
        }

        private static string TempFile(string name)
        {
            // A Guid in "N" form gives 32 hex digits with no hyphens, so parallel tests never
            // share a file; the caller deletes it.
            return Path.Combine(Path.GetTempPath(), "p008_" + Guid.NewGuid().ToString("N") + "_" + name);
        }

        /// <summary>
        /// A monitoring frame as the clock sends it: "$M " + length 155, data, CR LF.
        /// </summary>
        private static byte[] Frame(Action<byte[]> fill)
        {
            // Bytes 3 and 4 hold the length big-endian, 0x00 0x9B = 155, matching the array size;
            // bytes 5 to 152 stay zero unless fill writes them.
            byte[] frame = new byte[155];
            frame[0] = (byte)'$';
            frame[1] = (byte)'M';
            frame[2] = (byte)' ';
            frame[3] = 0;
            frame[4] = 155;
            frame[153] = 0x0D;
            frame[154] = 0x0A;
            // fill runs after the header and trailer are written, so a test can also overwrite
            // them to build a malformed frame; null leaves an all-zero body.
            if (fill != null)
                fill(frame);
            return frame;
        }

        private static CommEventArgs Spontaneous(byte[] frame)
        {
            // The frame is copied into a list, stamped with the current time and tagged as an
            // unsolicited binary message, the form OnMonitoring takes.
            return new CommEventArgs(new List<byte>(frame), DateTime.Now, eMsgType.BIN_SPONTANEOUS);
        }

        [Fact]
        public void The5585ViewOpenedBeforeTheMibIsBuiltPaintsBlank()
        {
            // The factory lets the shared helper create the plug-in on a client of its own, before
            // that client has any mib.
            FamilySession.OpenBeforeTheMibAndPaint(client => new Logical3230BPlugIn(client), null, eModuleFamily.Family5585);
        }

        [Theory]
        [InlineData("3230B", typeof(Cesium3230BMib))]
        [InlineData("3235B", typeof(Cesium3230BMib))]
        [InlineData("5585", typeof(Cesium5585Mib))]
        public void OfflineCodePicksThisPlugInAndItsMib(string code, Type mibType)
        {
            // A plug-in on a bare Standard client is enough to read SupportedFamily; no connection
            // or mib is involved.
            Logical3230BPlugIn plugIn = new Logical3230BPlugIn(new CMClient(null, "p008", eUserMode.Standard));
            Assert.Contains(Family(code), plugIn.SupportedFamily);

            // 3230B and 3235B share Cesium3230BMib and 5585 gets Cesium5585Mib, yet every row
            // expects Model3230B as the model.
            ICesium3230BMib mib = NewMib(code);
            Assert.IsType(mibType, mib);
            Assert.IsType<Model3230B>(mib.Model);
        }

        [Fact]
        public void PollingStateOfTheDiagramParsesFromTheStub()
        {
            ICesium3230BMib mib = NewMib("3230B");
            Model3230B model = (Model3230B)mib.Model;

            // Each retrieval sends its query to the plug-in's stub and parses the answer into the
            // model; the assertions below read only the model.
            Assert.False(mib.RetrieveInventory().HasError());
            Assert.False(mib.RetrieveStatus().HasError());
            Assert.False(mib.RetrieveOutputState().HasError());
            Assert.False(mib.RetrievePSUState().HasError());
            Assert.False(mib.RetrievePSUAdmState(1).HasError());
            Assert.False(mib.RetrieveStateMachine().HasError());
            Assert.False(mib.RetrieveBatteryInfo().HasError());
            Assert.False(mib.RetrieveOutputFrequency().HasError());

            Assert.Equal("TORVALIX-3230B", mib.Model.Inventory.GetListOfInfo()[0]);
            // STATUS=3,3,3,OK,OK,LOCKED; PSU_STATE=OK,OK; STATE=LOCKED,NO;
            Assert.Equal(eBootState.Locked, model.GetBootState());
            eInputOpState pps1;
            mib.Model.InOut.GetInputOpState(1, out pps1);
            Assert.Equal(eInputOpState.AVAILABLE, pps1);
            Assert.Equal(eInputOpState.AVAILABLE, model.GetPSUState(1));
            Assert.Equal(eInputOpState.AVAILABLE, model.GetPSUState(2));
            Assert.Equal(eAdmState.ENABLED, model.GetPSUAdmState(1));
            Assert.Equal("LOCKED", model.StateMachine);
            // BATTERY_INFO=14000,0; in mV and mA.
            Assert.Equal(14.0, model.VBatt);
            // OUTPUT_FREQ=00CCCCCCCCCC; is a 48-bit word of 320 MHz: 1 MHz.
            double freq;
            // 0x00CCCCCCCCCC / 2^48 is 0.003125 to within rounding, and 0.003125 × 320 MHz = 1 000
            // 000 Hz; three-digit precision absorbs the truncated repeating C digits.
            Assert.True(mib.Model.InOut.GetOutputFrequency(6, out freq));
            Assert.Equal(1000000.0, freq, 3);
        }

        [Fact]
        public void HardwareVersion3StubAnswersTheLongInventory()
        {
            // Hardware version 3 makes the stub give its longer inventory answer, which adds the
            // FPGA and PSU entries read below.
            ICesium3230BMib mib = NewMib("3235B", null, 3);

            Assert.False(mib.RetrieveInventory().HasError());

            // Names and values are parallel lists, so an entry is found through the index of its
            // name; IndexOf gives -1 for a missing name and the lookup then throws.
            List<string> names = mib.Model.Inventory.GetListOfInfoName();
            List<string> info = mib.Model.Inventory.GetListOfInfo();
            Assert.Equal("3.01", info[names.IndexOf("FPGA Version")]);
            // The reported layout 3 ("undefined") is shown as 4, the layout the battery formulas want.
            Assert.Equal("4", info[names.IndexOf("PSU Layout Version")]);
            Assert.Equal("1.00", info[names.IndexOf("PSU Firmware Version")]);
        }

        /// <summary>
        /// Each row pairs a mib call with the exact command it must produce, terminator included.
        /// </summary>
        public static IEnumerable<object[]> Sends()
        {
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendBuzzer(eBuzzer.OnBattery)), "BUZZER=ON_BATTERY;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendAccuracy(12)), "ACCURACY=12;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendAccuracyFactory(7)), "ACCURACY_FACTORY=7;" };
            // 10 MHz over 320 MHz is 1/32, and 2^48 / 32 = 2^43 = 0x080000000000, the 12-digit
            // word sent.
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendOutputFrequency(10000000)), "OUTPUT_FREQ=080000000000;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendExpansionOutputFrequency(2, 10000000)), "EXP_FREQ(2)=080000000000;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendSSMMode(eSSMMode.Enabled)), "SSM_MODE=ON;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendChargerState(false)), "CHARGER=OFF;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendPPSInputPolarity(false)), "PPS_INPUT=NEG;" };
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendOutputSquelch(0, 2, eOnOff.ON)), "OUTPUT_SQ(0,2)=ON;" };
            // DISABLED is sent as 0, with the PSU number in brackets.
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendPSUAdmState(2, eAdmState.DISABLED)), "PSU_ADM_STATE(2)=0;" };
            // Disabling sends index -1 and value 0, even though a period of 1 is passed.
            yield return new object[] { (Func<ICesium3230BMib, CmdResult>)(m => m.SendMonitoring(false, 1, string.Empty)), "MONITOR(-1)=0;" };
        }

        [Theory]
        [MemberData(nameof(Sends))]
        public void MenuAndWindowAppliesReachTheStub(Func<ICesium3230BMib, CmdResult> send, string expected)
        {
            RecordingStub stub = new RecordingStub(Family("3230B"));
            ICesium3230BMib mib = NewMib("3230B", stub);
            // Clearing drops the detection traffic so that Last() sees only what the send
            // produced; the expected string must be the final command sent.
            stub.Sent.Clear();

            CmdResult result = send(mib);

            // result.Message is shown if the send reports an error.
            Assert.False(result.HasError(), result.Message);
            Assert.Equal(expected, stub.Sent.Last());
        }

        [Fact]
        public void The5585BuzzerGoesThroughTheMacAndRefusesNa()
        {
            RecordingStub stub = new RecordingStub(Family("5585"));
            ICesium3230BMib mib = NewMib("5585", stub);
            stub.Sent.Clear();

            // On the 5585 the buzzer command is wrapped in MAC(0)="..." with a leading $, and the
            // model takes the new value once the send succeeds.
            Assert.False(mib.SendBuzzer(eBuzzer.OnUrgentAlarm).HasError());
            Assert.Equal("MAC(0)=\"$BUZZER=ON_URGENT\";", stub.Sent.Last());
            Assert.Equal(eBuzzer.OnUrgentAlarm, ((Model3230B)mib.Model).GetBuzzer());

            stub.Sent.Clear();
            // Na has no command form: the send returns an error before anything reaches the stub.
            Assert.True(mib.SendBuzzer(eBuzzer.Na).HasError());
            Assert.Empty(stub.Sent);
        }

        [Fact]
        public void The5585MacAnswerIsReadAfterALeadingLineBreak()
        {
            RecordingStub stub = new RecordingStub(Family("5585"));
            ICesium3230BMib mib = NewMib("5585", stub);
            // The key is the exact MAC(1) query; the reply repeats it with ON_URGENT after a CR
            // LF, which the parser must step over.
            stub.Answers["MAC(1)=\"$BUZZER\";"] = "\r\nMAC(1)=\"$BUZZER=ON_URGENT\";";

            Assert.False(mib.RetrieveBuzzer().HasError());
            Assert.Equal(eBuzzer.OnUrgentAlarm, ((Model3230B)mib.Model).GetBuzzer());
        }

        [Fact]
        public void SquelchPanelRefreshShowsTheOutputsInAlarm()
        {
            RecordingStub stub = new RecordingStub(Family("5585"));
            // The squelch panel needs the 5585 interface, hence the cast of the same mib.
            ICesium5585Mib mib = (ICesium5585Mib)NewMib("5585", stub);
            // Card 1 (I2C address 3C): squelch on, no output masked, output 2 in alarm.
            stub.Answers["I2C(3C,1)=0C00;"] = "$MB_INT=COMMAND:0C0000;\r\n";
            stub.Answers["I2C(3C,1)=0A00;"] = "$MB_INT=COMMAND:0A0000;\r\n";
            // Only the 0E00 query reports a non-zero last byte, 02, which the panel must draw as
            // output 2 in alarm.
            stub.Answers["I2C(3C,1)=0E00;"] = "$MB_INT=COMMAND:0E0002;\r\n";
            using (OIUSquelchControl control = new OIUSquelchControl())
            {
                // Init binds the panel to card 1 of this mib; RefreshControl then sends the three
                // I2C queries answered above.
                control.Init(mib, 1);

                Assert.True(control.RefreshControl());

                // The drawn state lives in a private field read by reflection, so renaming that
                // field breaks this test.
                bool[] drawnInAlarm = (bool[])typeof(OIUSquelchControl).GetField("isOutputAlarm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(control);
                // Four outputs, zero-based: index 1 is output 2.
                Assert.Equal(new[] { false, true, false, false }, drawnInAlarm);
            }
        }

        [Fact]
        public void MonitoringRecordsToAFileAndReplaysIntoTheCharts()
        {
            ICesium3230BMib mib = NewMib("3230B");
            MonitoringInfos monitor = ((Model3230B)mib.Model).Monitoring;
            string path = TempFile("mon.bin");

            // Enabling with period 2 and a path starts recording to that file.
            Assert.False(mib.SendMonitoring(true, 2, path).HasError());
            Assert.True(monitor.Enabled);
            // With period 2 the first frame and every second one after it are kept.
            for (int i = 0; i < 4; i++)
            {
                byte value = (byte)(i + 1);
                // Each frame carries its number, 1 to 4, in byte 150, so the kept frames can be
                // told apart in the file.
                monitor.OnMonitoring(this, Spontaneous(Frame(f => { f[150] = value; })));
            }
            // The file is read only after monitoring is disabled.
            Assert.False(mib.SendMonitoring(false, 2, string.Empty).HasError());
            Assert.False(monitor.Enabled);
            // Four frames in, two kept.
            Assert.Equal(2, monitor.NbMonitoring);

            BinaryMonitoringReader reader = new BinaryMonitoringReader(null);
            Assert.True(reader.Read(path));
            Assert.Equal(2, reader.Period);
            Assert.Equal(2, reader.GetNumberOfPacket());
            // Values 1 and 3 show that the kept frames were the first and the third.
            Assert.Equal(1, reader.GetPacket(0)[150]);
            Assert.Equal(3, reader.GetPacket(1)[150]);

            // Replay into another clock's monitoring, as MonitoringDetails' Load File does.
            MonitoringInfos replay = ((Model3230B)NewMib("5585").Model).Monitoring;
            // Clear empties the other model's series, and Period is set before AddData, so the X
            // axis is spaced by 2: 0, then 2.
            replay.Clear();
            replay.Period = reader.Period;
            for (int i = 0; i < reader.GetNumberOfPacket(); i++)
                replay.AddData(reader.GetPacket(i));
            Assert.Equal(new List<double> { 0, 2 }, replay.GetXValues());
            // The same raw frames through the same decoding give the same IPump series in both
            // models.
            Assert.Equal(monitor.GetYValues(eMonitorInfo.IPump), replay.GetYValues(eMonitorInfo.IPump));
            File.Delete(path);
        }

        [Fact]
        public void MonitoringFrameFieldsAreBigEndian()
        {
            // AddData decodes a frame directly, with no enabling and no file.
            MonitoringInfos monitor = ((Model3230B)NewMib("3230B").Model).Monitoring;

            monitor.AddData(Frame(f =>
            {
                f[37] = 0x80; f[40] = 0x01;                           // Alarms0, unsigned 32 bits
                f[61] = 0xFF; f[62] = 0xFF; f[63] = 0xFF; f[64] = 0xFE; // Zk0, signed 32 bits
                f[141] = 0x40; f[142] = 0x00;                         // DCIn1: 16384 of 2^14
                f[149] = 0xFF; f[150] = 0xFF;                         // IPump: two's complement -1
            }));

            // Bytes 37 to 40 read 0x80000001 = 2^31 + 1, positive because the field is unsigned.
            Assert.Equal(2147483649.0, monitor.GetLastYValue(eMonitorInfo.Alarms0));
            // 0xFFFFFFFE read as signed is -2.
            Assert.Equal(-2.0, monitor.GetLastYValue(eMonitorInfo.Zk0));
            // 0x4000 = 16384 = 2^14, a full-scale 1.0, which the expected value then multiplies by
            // 3 and by 22.1627...
            Assert.Equal(3.0 * 22.162790697674417, monitor.GetLastYValue(eMonitorInfo.DCIn1), 9);
            // 0xFFFF is -1, so the result is 50 minus one step of 0.06104.
            Assert.Equal(50 - 0.061039999127388, monitor.GetLastYValue(eMonitorInfo.IPump), 9);
        }

        [Theory]
        [InlineData(0, (byte)'#')]   // bad header
        [InlineData(4, (byte)154)]   // announced length
        [InlineData(154, (byte)0)]   // missing CR LF
        public void BadMonitoringFramesAreCountedAndNotRecorded(int index, byte value)
        {
            ICesium3230BMib mib = NewMib("3230B");
            MonitoringInfos monitor = ((Model3230B)mib.Model).Monitoring;
            string path = TempFile("bad.bin");
            // Period 1 would keep every valid frame, so the zero count below comes from rejection
            // and not from the period.
            Assert.False(mib.SendMonitoring(true, 1, path).HasError());

            monitor.OnMonitoring(this, Spontaneous(Frame(f => { f[index] = value; })));
            // A 100-byte buffer is too short to be a frame at all and makes the second error.
            monitor.OnMonitoring(this, Spontaneous(new byte[100]));
            mib.SendMonitoring(false, 1, string.Empty);

            Assert.Equal(2, monitor.NbErrors);
            Assert.Equal(0, monitor.NbMonitoring);
            // The file keeps the 40-byte size it has with no frame written, so rejected frames
            // never reach it.
            Assert.Equal(40, new FileInfo(path).Length);
            File.Delete(path);
        }

        [Fact]
        public void ReaderRefusesAFileWithoutTheCesiumSignature()
        {
            string path = TempFile("other.bin");
            // A bare frame written as a file lacks the signature the recorder writes first, so
            // Read returns false.
            File.WriteAllBytes(path, Frame(null));

            Assert.False(new BinaryMonitoringReader(null).Read(path));
            File.Delete(path);
        }
    }
}
