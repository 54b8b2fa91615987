/*
 * Tests the 33xx-family plug-in against its offline com stub. NewMib opens the stub and detects
 * and logs in with a CommonMib. It then swaps in the plug-in's mib, so later calls reach the stub
 * through the same client. Tests send settings and compare the command text kept in the stub's
 * CommHistory, then read values back to see the stub's answers replace the model; other tests run
 * polling, monitoring and the main form. The loader tests build FPGA, MAX10 and Intel HEX files at
 * temporary paths and check packet count, layout, addresses and the CRC chained over the packet
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Logical3300Family;
using Xunit;

namespace CYMETRA.Tests
{
    public class Logical3300FamilyTests
    {
        /// <summary>
        /// Plug-in, stub and mib joined as the program joins them: detection and login on a
        /// CommonMib over the plug-in's offline stub, then the plug-in's own mib.
        /// </summary>
        private static ITorvalix33xxMib NewMib(out Torvalix33xxPlugIn plugIn, out ICMCom stub)
        {
            // Expert mode is used for the client and for detection alike.
            CMClient client = new CMClient(null, "p009-3300", eUserMode.Expert);
            plugIn = new Torvalix33xxPlugIn(client);
            // Hardware version 1 of the 3300; the connection must open before any command is sent.
            stub = plugIn.InstantiateComStub(1, eModuleFamily.TORVALIX3300);
            Assert.True(stub.OpenConnection());
            client.Comm = stub;
            // The processor type is Na because the family is not known yet; the detecting mib goes
            // on the client first, so detection and login run through it.
            CommonMib detecting = new CommonMib(eProcessorType.Na, new Model(client.DebugInfo), stub, client.UserMode, client.DebugInfo);
            client.Mib = detecting;
            Assert.False(detecting.RetrieveModuleTypeAndFamily().HasError());
            // Login runs on the detecting mib, and the plug-in's mib is created only after it,
            // once the family is known.
            Assert.False(detecting.Login("IXDAREL", "pw").HasError());
            // Replacing client.Mib makes the plug-in mib the one that later calls through the
            // client reach.
            client.Mib = plugIn.InstanciateMib();
            return (ITorvalix33xxMib)client.Mib;
        }

        /// <summary>
        /// For tests that need no plug-in handle.
        /// </summary>
        private static ITorvalix33xxMib NewMib(out ICMCom stub)
        {
            Torvalix33xxPlugIn plugIn;
            return NewMib(out plugIn, out stub);
        }

        private static Model33xx ModelOf(ITorvalix33xxMib mib)
        {
            return (Model33xx)mib.Model;
        }

        private static string LastSent(ICMCom stub, string start)
        {
            // Takes the first entry, in CommHistory's order, whose raw text starts with the
            // prefix, and trims the whitespace around it; it returns null when nothing matches,
            // which fails the Equal that follows.
            CommEventArgs sent = stub.CommHistory.FirstOrDefault(h => h.RawMessage.StartsWith(start));
            return sent == null ? null : sent.RawMessage.Trim();
        }

        private static string TempFile(byte[] content)
        {
            // No extension is added: the loaders get the path and the download type separately.
            string path = Path.Combine(Path.GetTempPath(), "p009_" + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void OfflineStubIsDetectedPolledAndShownInTheMainForm()
        {
            Torvalix33xxPlugIn plugIn;
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out plugIn, out stub);
            // One plug-in serves all four families.
            foreach (eModuleFamily family in new[] { eModuleFamily.TORVALIX3300, eModuleFamily.TORVALIX3350, eModuleFamily.TORVALIX3200, eModuleFamily.TORVALIX3250 })
                Assert.Contains(family, plugIn.SupportedFamily);

            // The loop waits at most 100 × 100 ms = 10 s for initialisation to reach 100 %.
            mib.StartPolling(true, "p009-3300");
            for (int i = 0; i < 100 && mib.GetInitPercent() < 100; i++)
                Thread.Sleep(100);
            Assert.Equal(100, mib.GetInitPercent());
            // The release comes from the stub's answer.
            Assert.Equal("04.01.01", ModelOf(mib).Release);

            // An empty window name makes Open return the main form.
            Form form = plugIn.Open(new CMClientBase("p009-3300", false), "", "");
            Assert.IsType<Logical3300Form>(form);
            // The form is closed before polling stops.
            form.Close();
            mib.StopPolling();
        }

        [Fact]
        public void MainWindowIsOpenedOnceAndClosedForTheDownloader()
        {
            Torvalix33xxPlugIn plugIn;
            ICMCom stub;
            NewMib(out plugIn, out stub);
            CMClientBase parent = new CMClientBase("p009-3300", false);
            Form first = plugIn.Open(parent, "", "");
            // A second Open with the same arguments returns the same form instead of a new one.
            Assert.Same(first, plugIn.Open(parent, "", ""));
            // Asking for the Downloader disposes the main form first.
            Form download = plugIn.Open(parent, "", "Downloader");
            Assert.True(first.IsDisposed);
            download.Close();
        }

        [Fact]
        public void MonitoringFramesFromTheStubAreDecodedAndWritten()
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            Model33xx model = ModelOf(mib);
            // The working directory is process-wide and the stub reads its frames from it, so it
            // is saved here and restored in finally.
            string saved = Environment.CurrentDirectory;
            string log = Path.Combine(Path.GetTempPath(), "p009_mon_" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // The stub reads its frames from the working directory, as on the device PC.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                model.Monitoring.InitializeBufferSize(true);
                string error;
                // error and the current directory go into the failure message, since a missing
                // frame file shows up here.
                CmdResult sent = mib.SendMonitoring(true, 1, log, out error);
                Assert.True(!sent.HasError(), sent.Message + " " + error + " in " + Environment.CurrentDirectory);
                // Waits up to 50 × 100 ms = 5 s for at least two frames.
                for (int i = 0; i < 50 && model.Monitoring.NbMonitoring < 2; i++)
                    Thread.Sleep(100);
                mib.SendMonitoring(false, 1, string.Empty, out error);
            }
            finally
            {
                // Restored even on failure, so other tests do not run in the wrong directory.
                Environment.CurrentDirectory = saved;
            }
            Assert.True(model.Monitoring.NbMonitoring >= 2);
            Dictionary<eMonitorInfo, float> last = model.Monitoring.GetLast(model.Monitoring.MonitorinfoTemperature);
            // The ranges accept the temperatures that the stub's frames give.
            Assert.InRange(last[eMonitorInfo.TempOCXO], 44f, 46.5f);
            Assert.InRange(last[eMonitorInfo.TempDFBDriver], 37f, 40f);

            // The file holds the title, the header MonitoringDetails.LoadFile reads, then frames.
            string[] lines = File.ReadAllLines(log);
            Assert.Equal(3, lines[1].Split(' ').Length);
            Assert.True(lines.Skip(2).All(l => l.Length == 769));
            File.Delete(log);
        }

        [Fact]
        public void SettingsAreSentAndReadBack()
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            Model33xx model = ModelOf(mib);

            Assert.False(mib.SendBuzzer(eBuzzer.Off).HasError());
            // Off is sent as DISABLED for module 1.
            Assert.Equal("BUZZER[1]=DISABLED;", LastSent(stub, "BUZZER[1]="));
            // The model takes the sent value right away.
            Assert.Equal(eBuzzer.Off, model.GetBuzzer());
            Assert.False(mib.RetrieveBuzzer().HasError());
            // Retrieval replaces it with the stub's fixed answer, OnBattery, so the stub does not
            // keep what was sent.
            Assert.Equal(eBuzzer.OnBattery, model.GetBuzzer());

            Assert.False(mib.SendTELUSquelch(2, eOnOff.ON).HasError());
            Assert.Equal("TELU_SQ[1](2)=ON;", LastSent(stub, "TELU_SQ[1](2)="));
            Assert.Equal(eOnOff.ON, model.Telu.GetSquelch(2));

            // Same pattern: the model holds the sent 10MHz until the read brings the stub's
            // 2048kHz.
            Assert.False(mib.SendTELUFreq("10MHz").HasError());
            Assert.Equal("10MHz", model.Telu.DPLLFreq);
            Assert.False(mib.RetrieveTELUFreq().HasError());
            Assert.Equal("2048kHz", model.Telu.DPLLFreq);
        }

        [Fact]
        public void OutputsAreSquelchedOnlyWhenTheirStateSaysSo()
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            Assert.False(mib.RetrieveOutputState().HasError());
            // The stub's analog outputs are OK, AL, OK, EX: none squelched.
            Assert.Equal(eOutState.Alarm, ModelOf(mib).Metu.GetOutputState(2));
            for (int output = 1; output <= 4; output++)
                Assert.Equal(eOnOff.Off, ModelOf(mib).Metu.GetSquelch(output));

            // As a 3350, the stub's seven telecom outputs are all OK: none squelched.
            ((Torvalix33xxComStub)stub).SetModuleFamily(eModuleFamily.TORVALIX3350);
            Assert.False(mib.RetrieveOutputState().HasError());
            for (int output = 1; output <= 7; output++)
            {
                Assert.Equal(eOutState.OK, ModelOf(mib).Telu.GetOutputState(output));
                Assert.Equal(eOnOff.Off, ModelOf(mib).Telu.GetSquelch(output));
            }
        }

        [Fact]
        public void ChangedPpsWidthFromTheDeviceRefreshesTheView()
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            // The first read sets the model's width from the stub.
            Assert.False(mib.RetrievePPSOutput(1).HasError());
            // The stub answers 50000 despite the 1000 sent, so the next read changes the model and
            // raises exactly one update.
            Assert.False(mib.SendPPSOutputWidth(1, 1000).HasError());
            int updates = 0;
            ((CommonMib)mib).AddUpdateViewEventHandler((s, e) => updates++);
            Assert.False(mib.RetrievePPSOutput(1).HasError());
            Assert.Equal(50000, ModelOf(mib).Pps.GetOutputWidth(1));
            Assert.Equal(1, updates);
        }

        [Fact]
        public void AlarmMaskIsSentAndReadBack()
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            Model33xx model = ModelOf(mib);

            // The ids go out comma-separated, and exactly those ids get MaskOn in the model.
            Assert.False(mib.SendAlarmMaskNew(new List<int> { 3, 13 }).HasError());
            Assert.Equal("ALARM_MASK[1]=3,13;", LastSent(stub, "ALARM_MASK[1]="));
            Assert.Equal(new[] { 3, 13 }, model.Alarmdefinition.Where(a => a.MaskOn).Select(a => a.Id).ToArray());

            // An empty list is sent as N and clears every mask.
            Assert.False(mib.SendAlarmMaskNew(new List<int>()).HasError());
            Assert.Equal("ALARM_MASK[1]=N;", LastSent(stub, "ALARM_MASK[1]="));
            Assert.DoesNotContain(model.Alarmdefinition, a => a.MaskOn);

            Assert.False(mib.RetrieveAlarmMask().HasError());
        }

        [Fact]
        public void SnmpUserIsCreatedWithTheDeviceNamesAndListedBack()
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            SNMP snmp = ModelOf(mib).Snmp;

            // The command lists name, access, level, auth protocol and key, then privacy protocol
            // and key, in that order, using the enum names as text.
            Assert.False(mib.CreateSNMPUser("NEWU", eAccessType.RW, eSecLevel.AUTH_PRIV, eAuthProtocol.SHA, "authkey1", ePrivProtocol.AES, "privkey1").HasError());
            Assert.Equal("SNMP_USER_CREATE[1]=NEWU,RW,AUTH_PRIV,SHA,authkey1,AES,privkey1;", LastSent(stub, "SNMP_USER_CREATE"));
            Assert.Contains(snmp.Users, u => u.Name == "NEWU" && u.SecLevel == eSecLevel.AUTH_PRIV);

            // The read replaces the list with the stub's twelve users.
            Assert.False(mib.RetrieveSNMPUserList().HasError());
            Assert.Equal(12, snmp.Users.Count);
            SNMPUser usrh = snmp.Users.Single(u => u.Name == "USRH");
            Assert.Equal(eSecLevel.AUTH_NOPRIV, usrh.SecLevel);
            Assert.Equal(ePrivProtocol.AES, usrh.PrivProtocol);
            Assert.Equal(eAccessType.TO, usrh.AccessType);

            // Deleting also removes the user from the model.
            Assert.False(mib.DeleteSNMPUser("USRH").HasError());
            Assert.DoesNotContain(snmp.Users, u => u.Name == "USRH");
        }

        [Theory]
        [InlineData("SNMPv1", "SNMPV1")]
        [InlineData("SNMPv2c", "SNMPV2")]
        [InlineData("SNMPv3", "USM")]
        public void SnmpTargetEntryModelIsSentAndListedBackUnderTheModelNames(string model, string device)
        {
            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            // The security model is translated on send: SNMPv1 to SNMPV1, SNMPv2c to SNMPV2,
            // SNMPv3 to USM.
            Assert.False(mib.CreateSNMPTargetEntry(new SNMPTargetEntry("T1", model, "SEC")).HasError());
            Assert.Equal("SNMP_TARGET_ENTRY_CREATE[1]=T1," + device + ",SEC;", LastSent(stub, "SNMP_TARGET_ENTRY_CREATE"));

            // The stub's list comes back translated to model names; every row gets the same four
            // entries, whatever was created.
            Assert.False(mib.RetrieveSNMPTargetEntryList().HasError());
            List<SNMPTargetEntry> entries = ModelOf(mib).Snmp.TargetEntries;
            Assert.Equal(new[] { "SNMPv1", "SNMPv2c", "SNMPv3", "SNMPv1" }, entries.Select(e => e.SecModel).ToArray());
        }

        [Fact]
        public void FpgaFileIsLoadedAndDownloadedToTheStub()
        {
            // 300 bytes: one full packet, one padded with 0xFF, two more 0xFF packets (4 in all).
            byte[] file = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            string path = TempFile(file);
            FPGALoader loader = new FPGALoader();
            // Packets are 256 bytes: the second holds bytes 256 to 299, so its Data[44] onward is
            // 0xFF padding.
            Assert.Equal(eLoaderReturnCode.Succeed, loader.Load(path, eDownloadAppType.PDUFpga));
            Assert.Equal(4, loader.Packets.Count);
            // Each byte is bit-reversed, so 0x01 becomes 0x80.
            Assert.Equal(0x80u, loader.Packets[0].Data[1]);            // 0x01 bit-reversed
            Assert.Equal(0xFF, loader.Packets[1].Data[44]);
            // Addresses start at 0x80000 and step by 256: packet 3 is at 0x80000 + 3 × 0x100 =
            // 0x80300.
            Assert.Equal(0x00080300u, ByteConvert.BytesToUInt32(loader.Packets[3].Address, true));
            // The CRC starts at 0xFFFFFFFF and is chained through every packet's data in order,
            // padding included.
            uint crc = 0xFFFFFFFF;
            foreach (Packet p in loader.Packets)
                crc = Crc32.crc32_be(crc, p.Data);
            Assert.Equal(crc, loader.CRC);
            File.Delete(path);

            ICMCom stub;
            ITorvalix33xxMib mib = NewMib(out stub);
            string error;
            // The start command announces the packet count and the CRC, then each packet goes out,
            // then FinalizeDownload; the stub sees one DWNLD_PACKET[1]= per packet.
            Assert.True(mib.SendStartDownload("PDU", (uint)loader.Packets.Count, loader.CRC, out error));
            foreach (Packet p in loader.Packets)
                Assert.True(mib.SendPacket(p, out error));
            CmdResult result;
            Assert.True(mib.FinalizeDownload(eDownloadAppType.PDUFpga, out result));
            Assert.Equal(4, stub.CommHistory.Count(h => h.RawMessage.StartsWith("DWNLD_PACKET[1]=")));
        }

        [Theory]
        [InlineData(eDownloadAppType.CBUFpga33xx, 178176, 560)]
        [InlineData(eDownloadAppType.TELUFpgaSettings, 2048, 128)]
        public void Max10FileIsLoadedIntoItsBlocks(eDownloadAppType type, int skipped, int blocks)
        {
            // The file holds exactly the skipped prefix plus the given number of 256-byte blocks;
            // seed 9 makes the content repeatable.
            byte[] file = new byte[skipped + blocks * 256];
            new Random(9).NextBytes(file);
            string path = TempFile(file);
            MAX10Loader loader = new MAX10Loader();
            Assert.Equal(eLoaderReturnCode.Succeed, loader.Load(path, type));
            Assert.Equal(blocks, loader.Packets.Count);
            // The first packet begins right after the skipped prefix.
            Assert.Equal(file[skipped], loader.Packets[0].Data[0]);
            uint crc = 0xFFFFFFFF;
            foreach (Packet p in loader.Packets)
                crc = Crc32.crc32_be(crc, p.Data);
            Assert.Equal(crc, loader.CRC);

            // A file ending before the last block fails.
            File.WriteAllBytes(path, file.Take(skipped + 10 * 256).ToArray());
            Assert.Equal(eLoaderReturnCode.Failed, new MAX10Loader().Load(path, type));
            File.Delete(path);
        }

        /// <summary>
        /// Builds an Intel HEX record: a colon, byte count, 16-bit address, type, the data in hex,
        /// then a checksum that makes all record bytes sum to zero mod 256; for example, the end
        /// record :00000001FF gives 0x01 + 0xFF = 0x100.
        /// </summary>
        private static string HexRecord(int address, byte type, byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(":{0:X2}{1:X4}{2:X2}", data.Length, address, type);
            int sum = data.Length + (address >> 8) + (address & 0xFF) + type;
            foreach (byte b in data)
            {
                sb.AppendFormat("{0:X2}", b);
                sum += b;
            }
            // The cast keeps the low byte of the two's complement of the sum.
            sb.AppendFormat("{0:X2}", (byte)(-sum));
            return sb.ToString();
        }

        [Fact]
        public void IntelHexFileIsLoadedSwappedIntoPacketsWithThePaddedCrc()
        {
            byte[] data = Enumerable.Range(0, 200).Select(i => (byte)i).ToArray();
            // A type 04 record sets the upper address half to 0x0002, so the data lands at
            // 0x00020000.
            List<string> lines = new List<string> { HexRecord(0, 0x04, new byte[] { 0x00, 0x02 }) };
            // 200 bytes in ten 20-byte data records.
            for (int offset = 0; offset < data.Length; offset += 20)
                lines.Add(HexRecord(offset, 0x00, data.Skip(offset).Take(20).ToArray()));
            // End-of-file record.
            lines.Add(":00000001FF");
            string path = TempFile(Encoding.ASCII.GetBytes(string.Join("\n", lines) + "\n"));

            IntelHEXLoader loader = new IntelHEXLoader(new AppInfo("MgmtBootloader"), "4.6.221_=Running", eUserMode.Expert);
            Assert.Equal(eLoaderReturnCode.Succeed, loader.Load(path, eDownloadAppType.CBUApplication));
            // The data is split into two packets, the second 72 bytes long.
            Assert.Equal(2, loader.Packets.Count);
            Assert.Equal(72, loader.Packets[1].Data.Length);
            // Each 4-byte word has its byte order reversed: 0, 1, 2, 3 become 3, 2, 1, 0.
            Assert.Equal(new byte[] { 3, 2, 1, 0 }, loader.Packets[0].Data.Take(4).ToArray());
            // StrAddress is the start address as eight hex digits.
            Assert.Equal("00020000", loader.Packets[0].StrAddress);

            // CRC over the swapped data, then 0xFF up to the 1 MB application region (0xE0000).
            byte[] swapped = loader.Packets.SelectMany(p => p.Data).ToArray();
            uint crc = Crc32.crc32_be(0xFFFFFFFF, swapped);
            crc = Crc32.crc32_be(crc, Enumerable.Repeat((byte)0xFF, 0xE0000 - 204).ToArray());
            Assert.Equal(crc, loader.CRC);

            // A management bootloader older than 1.6 may not go under an application from 5.1 up.
            AppInfo boot = new AppInfo("MgmtBootloader");
            boot.CatalogVersion = "1.5";
            // This version pairing is refused with its own return code instead of Succeed.
            Assert.Equal(eLoaderReturnCode.ErrorNeedMnguAppLowerThan5_01_0,
                new IntelHEXLoader(boot, "5.1.0", eUserMode.Expert).Load(path, eDownloadAppType.MgmtBootloader));
            File.Delete(path);
        }
    }
}
