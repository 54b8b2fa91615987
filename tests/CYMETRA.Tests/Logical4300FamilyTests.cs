/*
 * Tests for the 4300 family plug-in, run against its offline comm stub instead of a device. NewMib
 * wires the plug-in the way the program does. It sets up the client's comm, then a generic mib
 * that detects the family, then the plug-in's own mib, and each test gets a fresh one. The tests
 * cover polling, the logical view, configuration commands that update the model, and decoding of
 * the spontaneous monitoring packets. Those packets are built by Packet and passed straight to
 * OnMonitoring; they are checked, recorded to a temp file, read back for the graphs and charted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYMETRA;
using Logical4300Family;
using Xunit;

namespace CYMETRA.Tests
{
    public class Logical4300FamilyTests
    {
        /// <summary>
        /// The plug-in as the program joins it: comm from its offline stub, the family detected
        /// from TYPE, then its own mib.
        /// </summary>
        private static IHoldover4300Mib NewMib(out Logical4300PlugIn plugIn)
        {
            // The Guid in the name gives every test its own client, so no state is shared between
            // tests.
            CMClient client = new CMClient(null, "4300-" + Guid.NewGuid(), eUserMode.Standard);
            plugIn = new Logical4300PlugIn(client);
            // Comm must be set first, because the generic mib below is built on client.Comm.
            client.Comm = plugIn.InstantiateComStub(0, eModuleFamily.TORVALIX4300);
            CommonMib generic = new CommonMib(eProcessorType.Na, new Model(null), client.Comm, eUserMode.Standard, null);
            // Detection sends TYPE to the stub; an error here stops the test before any plug-in
            // mib exists.
            Assert.False(generic.RetrieveModuleTypeAndFamily().HasError());
            // The generic mib is placed on the client before InstanciateMib, so the plug-in sees
            // an already detected family, as it does in the program.
            client.Mib = generic;
            // The cast throws InvalidCastException if the plug-in returns a mib that is not a 4300
            // holdover mib.
            return (IHoldover4300Mib)plugIn.InstanciateMib();
        }

        private static IHoldover4300Mib NewMib()
        {
            Logical4300PlugIn plugIn;
            return NewMib(out plugIn);
        }

        /// <summary>
        /// A 59-byte $M packet: header, values big-endian at the converter's offsets, CR LF.
        /// </summary>
        private static byte[] Packet(byte adcErrors, int phase, ushort alarms)
        {
            // Every byte not set below stays zero, so any other field decodes to zero.
            byte[] p = new byte[59];
            p[0] = 0x24; p[1] = 0x4D; p[2] = 0x20; p[3] = 0x00; p[4] = 0x1B;
            p[5] = adcErrors;
            // Phase is written as four big-endian bytes at offsets 17 to 20; for example, -3
            // becomes FF FF FF FD.
            p[17] = (byte)(phase >> 24); p[18] = (byte)(phase >> 16); p[19] = (byte)(phase >> 8); p[20] = (byte)phase;
            // Alarms take two big-endian bytes at offsets 33 and 34; for example, 0x0102 becomes
            // 01 02.
            p[33] = (byte)(alarms >> 8); p[34] = (byte)alarms;
            // CR LF in the last two bytes closes a well-formed packet; the monitoring theory below
            // corrupts this trailer.
            p[57] = 13; p[58] = 10;
            return p;
        }

        [Fact]
        public void PollingFillsTheModelFromTheStub()
        {
            IHoldover4300Mib mib = NewMib();
            mib.StartPolling(false);
            try
            {
                // Initialisation runs on the polling side, so the test polls every 50 ms for at
                // most ten seconds.
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!mib.IsInitFinished() && DateTime.Now < end)
                    System.Threading.Thread.Sleep(50);
                // Asserted again after the loop, so that reaching the deadline fails the test
                // instead of passing silently.
                Assert.True(mib.IsInitFinished());
            }
            finally
            {
                // Stopping in finally keeps polling from outliving the test when the wait fails.
                mib.StopPolling();
            }

            eOutputSignalType type;
            // The getter reports whether output 3 is known; the stub answers 3,1PPS, so it maps to
            // PPS_SIGNAL.
            Assert.True(mib.Model.InOut.GetOutputSignalType(3, out type));
            Assert.Equal(eOutputSignalType.PPS_SIGNAL, type);
            eInputOpState tod;
            mib.Model.InOut.GetInputOpState(2, out tod);
            Assert.Equal(eInputOpState.DISABLED, tod);
            Assert.Equal(eOperatingMode.TRACKED, mib.Model.OCX.OperatingMode);
            // 3600 is the HBSQ value that the stub answers.
            Assert.Equal(3600, mib.Model.OCX.HBSQ);
            eAdmState todIn;
            mib.Model.InOut.GetInputAdmState(2, out todIn);
            Assert.Equal(eAdmState.DISABLED, todIn);
        }

        [Fact]
        public void PollingStartsAgainAfterAStopThatHadToAbortIt()
        {
            // The restart-after-aborted-stop check is shared with the other families through
            // FamilySession.
            FamilySession.AssertPollingRestartsAfterAbortedStop(NewMib());
        }

        [Fact]
        public void OpenShowsTheLogicalViewNamedAfterTheFamily()
        {
            Logical4300PlugIn plugIn;
            NewMib(out plugIn);
            // The form is opened through the plug-in whose mib NewMib has just built, and it is
            // closed in finally.
            System.Windows.Forms.Form form = plugIn.Open(new CMClientBase("NE", false));
            try
            {
                Assert.IsType<Logical4300Form>(form);
                Assert.Equal("Logical View of 4300 Family", form.Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void OpenBeforeTheMibIsBuiltPaintsABlankView()
        {
            FamilySession.OpenBeforeTheMibAndPaint(client => new Logical4300PlugIn(client));
        }

        [Fact]
        public void OpenLabelsTheOutputsTheStubAnswers()
        {
            Logical4300PlugIn plugIn;
            // Retrieving first fills the model from the stub, so the labels read real output types
            // rather than defaults.
            Assert.False(NewMib(out plugIn).RetrieveOutputState().HasError());   // 1,10M_S 2,10M_T 3,1PPS
            System.Windows.Forms.Form form = plugIn.Open(new CMClientBase("NE", false));
            try
            {
                // The 10M_S answer is labelled Sinus and 10M_T is labelled LVTTL.
                Assert.Equal("10 MHz (Sinus)", form.Controls.Find("labelOutput1", true)[0].Text);
                Assert.Equal("10 MHz (LVTTL)", form.Controls.Find("labelOutput2", true)[0].Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ConfigurationCommandsReachTheStubAndUpdateTheModel()
        {
            IHoldover4300Mib mib = NewMib();

            Assert.False(mib.SendOutputSquelch(2, eOnOff.ON).HasError());
            eOnOff squelch;
            mib.Model.InOut.GetOutputSquelch(2, out squelch);
            Assert.Equal(eOnOff.ON, squelch);

            Assert.False(mib.SendTODOutputState(eOnOff.ON).HasError());
            // The TOD output state is kept as the squelch of output 4.
            mib.Model.InOut.GetOutputSquelch(4, out squelch);
            Assert.Equal(eOnOff.ON, squelch);

            Assert.False(mib.SendTODInputState(eAdmState.ENABLED).HasError());
            eAdmState adm;
            mib.Model.InOut.GetInputAdmState(2, out adm);
            Assert.Equal(eAdmState.ENABLED, adm);

            // Sending false sets the model's polarity of PPS input 1 at once, without waiting for
            // a read-back.
            Assert.False(mib.SendPPSInputConfig(false).HasError());
            bool rising;
            Assert.True(mib.Model.InOut.GetPPSInputPolarity(1, out rising));
            Assert.False(rising);
            // Retrieving replaces the sent value with the stub's own setting, which is rising, so
            // the model follows the device and not the last command.
            Assert.False(mib.RetrievePPSInputConfig().HasError());
            mib.Model.InOut.GetPPSInputPolarity(1, out rising);
            Assert.True(rising);

            // These three calls are checked only for a stub answer without error; the model is not
            // inspected.
            Assert.False(mib.SendEnableTORVALIXCommands(true).HasError());
            Assert.False(mib.RetrieveHBSQ().HasError());
            Assert.False(mib.RetrieveLocalTime().HasError());
        }

        [Fact]
        public void AlarmMaskKeepsTheSevenAlarms()
        {
            IHoldover4300Mib mib = NewMib();
            // The mask has seven entries, one for each alarm, so index 6 is the last alarm.
            eOnOff[] mask = { eOnOff.OFF, eOnOff.OFF, eOnOff.OFF, eOnOff.OFF, eOnOff.OFF, eOnOff.ON, eOnOff.ON };
            Assert.False(mib.SendAlarmMask(mask).HasError());
            Assert.Equal(eOnOff.ON, mib.Model.GetAlarmMask(6));

            // The stub answers ALARM_MASK=N: nothing masked.
            Assert.False(mib.RetrieveAlarmMask().HasError());
            for (int i = 0; i < 7; i++)
                Assert.Equal(eOnOff.OFF, mib.Model.GetAlarmMask(i));

            // An array of five default entries is refused because it does not hold seven alarms.
            Assert.True(mib.SendAlarmMask(new eOnOff[5]).HasError());
        }

        [Fact]
        public void PPSDetailsRoundTrip()
        {
            IHoldover4300Mib mib = NewMib();
            // The arguments are PPS output 4, width 200, delay 1000 and falling polarity.
            Assert.False(mib.SendPPSOutputConfig(4, 200, 1000, false).HasError());
            // The starting values differ from the expected ones, so the assertions prove that the
            // getters wrote them.
            int width = 0, delay = 0;
            bool polarity = true;
            mib.Model.InOut.GetPPSOutputWidth(4, ref width);
            mib.Model.InOut.GetPPSOutputDelay(4, ref delay);
            mib.Model.InOut.GetPPSOutputPolarity(4, ref polarity);
            Assert.Equal(200, width);
            Assert.Equal(1000, delay);
            Assert.False(polarity);

            // Read back: the stub's own setting 10,0,POS.
            Assert.False(mib.RetrievePPSOutputConfig(4).HasError());
            // Only width and polarity are read again; the delay keeps the value from the first
            // read.
            mib.Model.InOut.GetPPSOutputWidth(4, ref width);
            mib.Model.InOut.GetPPSOutputPolarity(4, ref polarity);
            Assert.Equal(10, width);
            Assert.True(polarity);
        }

        [Fact]
        public void RestartGetsTheStubAnswer()
        {
            // The offline stub gives no answer to RESTART(W);
            Assert.True(NewMib().Restart(false).HasError());
        }

        [Fact]
        public void MonitoringPacketIsDecoded()
        {
            // ADC errors are 7, phase is -3 and alarms are 0x0102; the other fields are patched by
            // hand below.
            byte[] p = Packet(7, -3, 0x0102);
            // FPGA errors, filtered phase -256/256 (24-bit signed), IOCXO 2^23
            p[7] = 0x01; p[8] = 0x00;
            // The 24-bit phase field at offsets 26 to 28 holds FF FF 00.
            p[26] = 0xFF; p[27] = 0xFF; p[28] = 0x00;
            p[9] = 0x00; p[10] = 0x80; p[11] = 0x00; p[12] = 0x00;

            // The converter is built with a null argument, so decoding needs only the packet
            // bytes.
            MonitoringConverter converter = new MonitoringConverter(null);
            converter.SetMonitoringData(p);
            Assert.Equal(7u, converter.ADCErrors);
            // Bytes 7 and 8 are big-endian, so 01 00 decodes to 256.
            Assert.Equal(256u, converter.FPGAErrors);
            // The raw phase of -3 is expected as -15, which is five times the raw value.
            Assert.Equal(-15, converter.PPSPhase);
            Assert.Equal(-5.0, converter.FilteredPhase);
            Assert.Equal(750.0, converter.IOCXO);
            Assert.Equal(0x0102u, converter.Alarms);
        }

        [Theory]
        [InlineData(-1, 58, 1)]    // short packet
        [InlineData(1, 59, 1)]     // bad header
        [InlineData(57, 59, 1)]    // no CR LF at the end
        [InlineData(-1, 59, 0)]    // good packet
        public void MonitoringChecksEachSpontaneousPacket(int badIndex, int length, int errors)
        {
            IHoldover4300Mib mib = NewMib();
            MonitoringInfos monitoring = ((Model4300)mib.Model).Monitoring;
            // GetTempFileName creates the empty file that monitoring then writes into.
            string path = Path.GetTempFileName();
            string error;
            Assert.True(monitoring.EnableMonitoring(true, 1, path, out error));

            byte[] p = Packet(1, 2, 3);
            // XOR with 0xFF flips every bit of the chosen byte; for example, the header byte 0x4D
            // at index 1 becomes 0xB2.
            if (badIndex >= 0)
                p[badIndex] ^= 0xFF;
            // Resizing to 58 drops the final LF; resizing to 59 leaves the packet unchanged.
            Array.Resize(ref p, length);
            // The handler is called directly, as if the comm layer had raised a received message.
            monitoring.OnMonitoring(this, new CommEventArgs(new List<byte>(p), DateTime.Now, eMsgType.RECEIVED));

            Assert.Equal(errors, monitoring.NbErrors);
            Assert.Equal(1 - errors, monitoring.NbMonitoring);
            // The file holds 16 bytes even when the packet is refused, plus 59 for each accepted
            // packet.
            Assert.Equal(16 + 59 * (1 - errors), new FileInfo(path).Length);
            monitoring.EnableMonitoring(false, 1, string.Empty, out error);
            File.Delete(path);
        }

        [Fact]
        public void MonitoringFileIsRecordedAndLoadedBackForTheGraphs()
        {
            IHoldover4300Mib mib = NewMib();
            MonitoringInfos monitoring = ((Model4300)mib.Model).Monitoring;
            string path = Path.GetTempFileName();
            string error;

            // SendMonitoring goes through the mib and switches the model's monitoring on with
            // period 1.
            Assert.False(mib.SendMonitoring(true, 1, path, out error).HasError());
            Assert.True(monitoring.Enabled);
            for (int i = 0; i < 3; i++)
                monitoring.OnMonitoring(this, new CommEventArgs(new List<byte>(Packet((byte)i, i, 0)), DateTime.Now, eMsgType.RECEIVED));
            Assert.False(mib.SendMonitoring(false, 1, string.Empty, out error).HasError());
            Assert.False(monitoring.Enabled);
            // Three recorded packets give 16 + 3 × 59 = 193 bytes.
            Assert.Equal(16 + 3 * 59, new FileInfo(path).Length);

            // Loading the file refills the monitoring series, which the assertions below read.
            using (MonitoringDetails details = new MonitoringDetails(mib))
            {
                Assert.True(details.LoadFile(path));
            }
            Assert.Equal(new List<double> { 0, 1, 2 }, monitoring.GetYValues(eMonitorInfo.AdcErrors));
            // The raw phases 0, 1 and 2 come back as 0, 5 and 10, the same factor of five as the
            // decoder test.
            Assert.Equal(new List<double> { 0, 5, 10 }, monitoring.GetYValues(eMonitorInfo.PPSPhase));
            Assert.Equal(new List<double> { 0, 1, 2 }, monitoring.GetXValues());

            File.WriteAllText(path, "not a monitoring file");
            // A plain text file is refused by the binary reader.
            Assert.False(new BinaryMonitoringReader(null).Read(path));
            File.Delete(path);
        }

        [Theory]
        [InlineData(typeof(ChartAdcErrorsForm))]
        [InlineData(typeof(ChartPPSPhaseForm))]
        public void ChartSampleDoesNotThrowAfterZeroPointCountTypedWhileLimited(Type chartType)
        {
            IHoldover4300Mib mib = NewMib();
            MonitoringInfos monitoring = ((Model4300)mib.Model).Monitoring;
            string path = Path.GetTempFileName();
            string error;
            Assert.True(monitoring.EnableMonitoring(true, 1, path, out error));
            // Three samples are recorded before the chart form is created.
            for (int i = 0; i < 3; i++)
                monitoring.OnMonitoring(this, new CommEventArgs(new List<byte>(Packet((byte)i, i, 0)), DateTime.Now, eMsgType.RECEIVED));
            // Both chart forms are built by reflection, so each needs a constructor that takes a
            // client, the mib and a third argument, which is null here.
            System.Windows.Forms.Form form = (System.Windows.Forms.Form)Activator.CreateInstance(chartType, new CMClientBase("NE", false), mib, null);
            form.Show();
            try
            {
                System.Windows.Forms.Control count = form.Controls.Find("textBoxNbOfpoints", true)[0];
                // The count box and the chart are found by their control names, searching child
                // controls too.
                Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)form.Controls.Find("tChart1", true)[0];
                // A sample arrives while the box holds 0.
                count.Text = "0";
                monitoring.OnMonitoring(this, new CommEventArgs(new List<byte>(Packet(3, 3, 0)), DateTime.Now, eMsgType.RECEIVED));
                // With the box at 0 the new sample is still added, so the chart holds the three
                // earlier points plus this one.
                Assert.Equal(4, chart.Series[0].Count);
            }
            finally
            {
                form.Close();
                monitoring.EnableMonitoring(false, 1, string.Empty, out error);
                File.Delete(path);
            }
        }

        [Fact]
        public void MonitoringPeriodRecordsOnePacketInN()
        {
            IHoldover4300Mib mib = NewMib();
            MonitoringInfos monitoring = ((Model4300)mib.Model).Monitoring;
            string path = Path.GetTempFileName();
            string error;
            // A period of 10 records one packet in ten.
            Assert.True(monitoring.EnableMonitoring(true, 10, path, out error));
            for (int i = 0; i < 21; i++)
                monitoring.OnMonitoring(this, new CommEventArgs(new List<byte>(Packet(1, 1, 1)), DateTime.Now, eMsgType.RECEIVED));
            // The first packet is taken at once, then one every ten.
            Assert.Equal(3, monitoring.NbMonitoring);
            // Elapsed time counts every received packet as one second, recorded or not.
            Assert.Equal(TimeSpan.FromSeconds(21), monitoring.ElapsedTime);
            monitoring.EnableMonitoring(false, 1, string.Empty, out error);
            File.Delete(path);
        }
    }
}
