/*
 * Runs the Downloader plug-in, its DownloadForm and the firmware file readers without a device.
 * Unattended opens pass a path, processor and baud rate and are watched through the form's status
 * label and Environment.ExitCode, which those tests reset to 0 in finally. The S-record tests play
 * the device by feeding answer bytes into DownloadSTAR.AnalyzeByteDWNLD, either from a thread or
 * from the status callback. Package builds a firmware package in memory that PackageReader,
 * Download323XB and the clock producer then read, while the .cde and .s3 tests check how images
 * are cut into addressed packets. Temporary files get GUID names and are deleted in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CYMETRA;
using Download;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// 004_Download: the Downloader plug-in, its form and the file formats it reads, offline (the
    /// core's CMCommunicationStub keeps the downloader and answers nothing).
    /// </summary>
    public class DownloadTests
    {
        private static IDebugLog Log
        {
            // Every call returns the log registered under "TDL", the same name the test clients
            // are created with.
            get { return DebugLog.Instance["TDL"]; }
        }

        /// <summary>The mib DownloadForm itself builds when the processor is not known yet.</summary>
        private static ICommonMib NewMib(eProcessorType processor, string type = "5210,BASE")
        {
            // The model and its time increment share the test log, so their messages land with the
            // download's.
            Model model = new Model(Log);
            ITimeIncrement timeIncrement = new TimeIncrement(Log);
            model.SetAttributes(new GpsInfos(timeIncrement), new RetimingInfos(Log), new NetworkInfos(), new AtdcInfos(), new OcxInfos(),
                new InputOutputInfos(0, 0, Log), timeIncrement, new ExpansionInfos(), null);
            // The stub answers TYPE with the given text, so RetrieveModuleTypeAndFamily on this
            // mib detects that module; without an argument it is "5210,BASE".
            return new CommonMibV2(processor, model, new CMCommunicationStub(type), eUserMode.None, null, null);
        }

        private static DownloadPlugIn NewPlugIn()
        {
            CMClient client = new CMClient(null, "TDL", eUserMode.None);
            // The plug-in's comm is taken from the H8 mib so that both work on the same stub.
            client.Mib = NewMib(eProcessorType.H8);
            client.Comm = client.Mib.GetComm();
            return new DownloadPlugIn(client);
        }

        private static string TempFile(string extension, byte[] content)
        {
            // The GUID keeps the files of different tests and runs apart; each caller deletes its
            // file.
            string path = Path.Combine(Path.GetTempPath(), "cymetra-dl-" + Guid.NewGuid().ToString("N") + extension);
            File.WriteAllBytes(path, content);
            return path;
        }

        private static string TempFile(string extension, string content)
        {
            return TempFile(extension, Encoding.ASCII.GetBytes(content));
        }

        [Fact]
        public void PlugIn_OpensTheInteractiveForm_AlsoWhenGivenLessThanThreeArguments()
        {
            DownloadPlugIn plugIn = NewPlugIn();
            Assert.Equal(StrMsg.PlugInDownloadName, plugIn.NamePlugIn);
            Assert.True(plugIn.IsCommonPlugIn);

            CMClientBase parent = new CMClientBase("TDL", false);
            // Both an empty argument list and a two-entry list, a file and a processor without a
            // baud rate, must open the interactive form.
            foreach (object[] list in new[] { new object[0], new object[] { "fw.a20", eProcessorType.H8 } })
            {
                Form form = plugIn.Open(parent, list);
                Assert.IsType<DownloadForm>(form);
                // With no download running, the plug-in lets the application quit.
                Assert.True(plugIn.CanQuitApplication());
                form.Close();
            }
        }

        [Fact]
        public void UnattendedOpen_DownloadsTheGivenFile_RefusesToCloseMidway_AndEndsOnTheTimeout()
        {
            // A three-line S-record file for the H8 download.
            string path = TempFile(".a20", "S00600004844521B\r\nS1130000285F245F2212226A000424290008237C2A\r\nS9030000FC\r\n");
            DownloadPlugIn plugIn = NewPlugIn();
            try
            {
                // Passing a path, processor and baud rate makes the open unattended, so the form
                // starts the download on its own.
                DownloadForm form = (DownloadForm)plugIn.Open(new CMClientBase("TDL", false), path, eProcessorType.H8, eBaudRate.Baud_9600);
                // Without its port (CMCommunicationStub.SetDownload handing it on) the download
                // thread dies and takes the test host with it: stop here instead.
                ICMDownload downloader = plugIn.ClientInterface.Comm.Download;
                if (downloader.GetType().GetField("com", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(downloader) == null)
                {
                    form.Close();
                    Assert.Fail("the offline comm did not hand its port to the downloader");
                }
                // The file label shows the path that was passed in.
                Assert.Equal(path, form.Controls["labelFilePath"].Text);

                List<string> statuses = new List<string>();
                Control status = form.Controls["labelStatus"];
                // Every text the status label takes is recorded, so a state that is overwritten
                // quickly is still seen.
                status.TextChanged += (s, e) => statuses.Add(status.Text);
                bool closeTried = false, closeRefused = false;
                Stopwatch watch = Stopwatch.StartNew();
                // Events are pumped until the form disposes itself or 20 s have passed.
                while (!form.IsDisposed && watch.ElapsedMilliseconds < 20000)
                {
                    Application.DoEvents();
                    if (form.IsDisposed)
                        break;
                    // The first time a download is seen running, the test tries once to close the
                    // form.
                    if (form.IsDownloading() && !closeTried)
                    {
                        closeTried = true;
                        // While downloading, the plug-in does not let the application quit.
                        Assert.False(plugIn.CanQuitApplication());
                        form.Close();
                        // The close counts as refused when the form is still there and visible
                        // after Close returns.
                        closeRefused = !form.IsDisposed && form.Visible;
                    }
                    Thread.Sleep(20);
                }

                Assert.True(closeRefused);
                // The download reaches synchronisation, fails it and ends on "Failed to start
                // download...", since the stub answers nothing.
                Assert.Contains("Synchronize for Download...", statuses);
                Assert.Contains("Synchronize for Download failed...", statuses);
                Assert.Equal("Failed to start download...", statuses.Last());
                Assert.True(form.IsDisposed);
                // The failure is kept in Environment.ExitCode; finally sets it back to 0 so that
                // later tests and the test host do not inherit it.
                Assert.Equal((int)eExitCode.DownloadFailed, Environment.ExitCode);
            }
            finally
            {
                Environment.ExitCode = 0;
                File.Delete(path);
            }
        }

        [Fact]
        public void UnattendedOpen_OfAMissingFile_ClosesWithoutDownloading_AndKeepsFileNotFound()
        {
            // This path is never created.
            string path = Path.Combine(Path.GetTempPath(), "cymetra-dl-" + Guid.NewGuid().ToString("N") + ".a20");
            try
            {
                DownloadForm form = (DownloadForm)NewPlugIn().Open(new CMClientBase("TDL", false), path, eProcessorType.H8, eBaudRate.Baud_9600);
                for (Stopwatch watch = Stopwatch.StartNew(); !form.IsDisposed && watch.ElapsedMilliseconds < 5000; Thread.Sleep(20))
                    Application.DoEvents();

                Assert.True(form.IsDisposed);
                // The form closes by itself and keeps FileNotFound rather than DownloadFailed.
                Assert.Equal((int)eExitCode.FileNotFound, Environment.ExitCode);
            }
            finally
            {
                Environment.ExitCode = 0;
            }
        }

        [Fact]
        public void UnattendedOpen_OnAnOfflineStubWithoutDownloader_EndsFailedAndCloses()
        {
            string path = TempFile(".a20", "S00600004844521B\r\nS1130000285F245F2212226A000424290008237C2A\r\nS9030000FC\r\n");
            CMClient client = new CMClient(null, "TDL", eUserMode.Standard);
            // The 4300 plug-in's offline stub is detected through a generic mib before the family
            // mib replaces it, as in the core tests.
            ICMPlugIn family = new Logical4300Family.Logical4300PlugIn(client);
            client.Comm = family.InstantiateComStub(1, eModuleFamily.TORVALIX4300);
            client.Mib = new CommonMib(eProcessorType.Na, new Model(null), client.Comm, eUserMode.Standard, null);
            Assert.False(client.Mib.RetrieveModuleTypeAndFamily().HasError());
            client.Mib = family.InstanciateMib();
            try
            {
                DownloadForm form = (DownloadForm)new DownloadPlugIn(client).Open(new CMClientBase("TDL", false), path, eProcessorType.H8, eBaudRate.Baud_9600);
                // This stub has no downloader; the form still opens, shows the failure and closes.
                Assert.Null(client.Comm.Download);
                Control status = form.Controls["labelStatus"];
                string last = null;
                // last keeps only the most recent status text.
                status.TextChanged += (s, e) => last = status.Text;
                for (Stopwatch watch = Stopwatch.StartNew(); !form.IsDisposed && watch.ElapsedMilliseconds < 10000; Thread.Sleep(20))
                    Application.DoEvents();

                // The final status is the start failure.
                Assert.Equal("Failed to start download...", last);
                Assert.True(form.IsDisposed);
                Assert.Equal((int)eExitCode.DownloadFailed, Environment.ExitCode);
            }
            finally
            {
                Environment.ExitCode = 0;
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(new byte[] { 0x4F, 0x4B, 0x3B, 0x0D, 0x0A }, true)]   // "OK;\r\n"
        [InlineData(new byte[] { 0x4E, 0x4F, 0x3B, 0x0D, 0x0A }, false)]  // "NO;\r\n"
        public void SRecordFile_IsSentLineByLine_AndJudgedOnTheDeviceAnswer(byte[] answer, bool expected)
        {
            string srec = "S00600004844521B\r\nS1130000285F245F2212226A000424290008237C2A\r\nS9030000FC\r\n";
            string path = TempFile(".srec", srec);
            DownloadSTAR download = new DownloadSTAR(path, Log);
            // The stub is given to the download as its serial port.
            download.SetSerialPort(new CMCommunicationStub("5210,BASE"));
            List<string> steps = new List<string>();
            // The device answers once the whole file is written.
            Thread device = new Thread(() =>
            {
                Stopwatch watch = Stopwatch.StartNew();
                // The thread waits until SizeOfFirmware is known and CurrentSizeDownloaded has
                // reached it, or for 5 s, so that a stalled download cannot hang it.
                while ((download.SizeOfFirmware == 0 || download.CurrentSizeDownloaded < download.SizeOfFirmware) && watch.ElapsedMilliseconds < 5000)
                    Thread.Sleep(5);
                // The short pause comes before the answer bytes are fed in, after the last line
                // has been written.
                Thread.Sleep(100);
                // Each answer byte goes through AnalyzeByteDWNLD, the download's own byte-by-byte
                // answer reader.
                foreach (byte b in answer)
                    download.AnalyzeByteDWNLD(b);
            });
            device.Start();
            try
            {
                Assert.True(download.CanLoadFile);
                // The callback collects every status message so that the last one can be checked.
                bool result = download.StartDownload(path, eBaudRate.Baud_9600, false, (s, msg, p, inProgress, err) => steps.Add(msg), null);
                Assert.Equal(expected, result);
                // The count is of characters sent without their line ends: 16 + 42 + 10 = 68 for
                // the three lines here.
                Assert.Equal(srec.Replace("\r\n", "").Length, download.CurrentSizeDownloaded);
                // "OK;\r\n" ends on "Download finished", and "NO;\r\n" on "Downloading Firmware
                // failed...", even though every line was sent in both cases.
                Assert.Equal(expected ? "Download finished" : "Downloading Firmware failed...", steps.Last());
            }
            finally
            {
                // Joining in finally keeps the device thread from outliving the download it feeds.
                device.Join();
                download.Dispose();
                File.Delete(path);
            }
        }

        [Fact]
        public void SRecordFile_WithoutItsHeaderRecord_IsRefusedBeforeAnythingIsSent()
        {
            // The same records as above, without the leading S0 line.
            string path = TempFile(".srec", "S1130000285F245F2212226A000424290008237C2A\r\nS9030000FC\r\n");
            DownloadSTAR download = new DownloadSTAR(path, Log);
            download.SetSerialPort(new CMCommunicationStub("5210,BASE"));
            try
            {
                Assert.False(download.StartDownload(path, eBaudRate.Baud_9600, false, null, null));
                // Nothing is counted as sent before the refusal.
                Assert.Equal(0, download.CurrentSizeDownloaded);
            }
            finally
            {
                download.Dispose();
                File.Delete(path);
            }
        }

        [Fact]
        public void SRecordFile_AnsweredAtOnce_IsDoneEachTime_AndAShortLineIsRefused()
        {
            string path = TempFile(".srec", "S00600004844521B\r\nS1130000285F245F2212226A000424290008237C2A\r\nS9030000FC\r\n");
            // The second line of this file is empty.
            string blankLine = TempFile(".srec", "S00600004844521B\r\n\r\nS9030000FC\r\n");
            DownloadSTAR download = new DownloadSTAR(path, Log);
            download.SetSerialPort(new CMCommunicationStub("5210,BASE"));
            // The device answers "OK;\r\n" as soon as the last line is written.
            DelUpdateDownloadStatus answerAtOnce = (s, msg, p, inProgress, err) =>
            {
                // The callback answers when it reports "Downloading firmware..." with every byte
                // sent, feeding "OK;\r\n" from inside the callback.
                if (msg == "Downloading firmware..." && download.CurrentSizeDownloaded == download.SizeOfFirmware)
                    foreach (byte b in new byte[] { 0x4F, 0x4B, 0x3B, 0x0D, 0x0A })
                        download.AnalyzeByteDWNLD(b);
            };
            try
            {
                // Two runs on the same object both succeed, so a finished download leaves it ready
                // for the next one.
                Assert.True(download.StartDownload(path, eBaudRate.Baud_9600, false, answerAtOnce, null));
                Assert.True(download.StartDownload(path, eBaudRate.Baud_9600, false, answerAtOnce, null));
                // The file with an empty line is refused.
                Assert.False(download.StartDownload(blankLine, eBaudRate.Baud_9600, false, null, null));
            }
            finally
            {
                download.Dispose();
                File.Delete(path);
                File.Delete(blankLine);
            }
        }

        /// <summary>A firmware package: DSP of 65 words, FPGA of 300 bytes, expansion of 10, one clock change.</summary>
        private static byte[] Package()
        {
            MemoryStream ms = new MemoryStream();
            // Each text line is written with CRLF; the binary sections below are written raw
            // between their start and end lines.
            Action<string> line = s => { byte[] b = Encoding.ASCII.GetBytes(s + "\r\n"); ms.Write(b, 0, b.Length); };
            line("Package File for CYMETRA Version : 1.00");
            line("Package Type                  : Firmware Upgrade");
            line("Equipment : 3230B,5585B");
            line("DSP Firmware, format : LDR");
            line("Flash Version : 1.05");
            line("FPGA Firmware, format : RBF, Size : 300");
            line("Expansion FPGA Firmware, format : RBF, Size : 10");
            line("DSP Firmware Start");
            for (int i = 0; i < 65; i++)
                line("0x00000001");
            line("DSP Firmware End");
            line("FPGA Firmware Start");
            // 300 bytes of 0x01, the count given by "Size : 300" in the header.
            ms.Write(Enumerable.Repeat((byte)0x01, 300).ToArray(), 0, 300);
            line("FPGA Firmware End");
            line("Expansion FPGA Firmware Start");
            ms.Write(Enumerable.Repeat((byte)0x03, 10).ToArray(), 0, 10);
            line("Expansion FPGA Firmware End");
            line("Clock Parameters Changes Start");
            line("Number of Changes : 1");
            line("New Data");
            line("Flash Version : 1.05");
            // The low bytes of this address, 3 and 8, match page 3 and offset 8, where the clock
            // test below finds 01020304.
            line("Address : " + (24 * 65536 + 3 * 256 + 8));
            line("Data : 01020304");
            line("Clock Parameters Changes End");
            return ms.ToArray();
        }

        [Fact]
        public void FrwPackage_IsReadIntoItsDspFpgaAndClockPackets()
        {
            string path = TempFile(".frw", Package());
            try
            {
                string error;
                // Download323XB accepts the package on a mib that has not run detection; on
                // failure its error text becomes the assertion message.
                Assert.True(new Download323XB(NewMib(eProcessorType._32323XB), Log).OpenFile(path, out error), error);

                PackageReader reader = new PackageReader(path, Log);
                Assert.True(reader.Read());
                // The header text 1.00 is read as 1.0, and the equipment line is split at the
                // comma.
                Assert.Equal(1.0, reader.PackageVersion);
                Assert.Equal(new[] { "3230B", "5585B" }, reader.Equipments);
                Assert.Equal(1.05, reader.FlashVersion);
                // 64 words a 256-byte page, bits of each word reversed; the last page padded.
                Assert.Equal(2, reader.ProducerDSP.NbPacket);
                // 65 words at 64 a page give two pages; page 1 holds only the 65th word,
                // 0x00000001 reversed into the bytes 80 00 00 00, so byte 4 is already padding.
                Assert.Equal(new byte[] { 0x80, 0, 0, 0 }, reader.ProducerDSP.DataForPacket(1).Take(4).ToArray());
                Assert.Equal(0, reader.ProducerDSP.DataForPacket(1)[4]);
                // Bytes bit-reversed, 256 a page, the last one padded with 0xFF.
                Assert.Equal(2, reader.ProducerFPGA.NbPacket);
                // Page 1 holds 300 - 256 = 44 bytes, indexes 0 to 43: 0x01 reversed is 0x80 at
                // index 43, and padding 0xFF starts at 44.
                Assert.Equal(0x80, reader.ProducerFPGA.DataForPacket(1)[43]);
                Assert.Equal(0xFF, reader.ProducerFPGA.DataForPacket(1)[44]);
                Assert.Equal(1, reader.ProducerFPGAExpansion.NbPacket);
                // The 10 expansion bytes fit one page; 0x03 reversed is 0xC0 at the last index, 9.
                Assert.Equal(0xC0, reader.ProducerFPGAExpansion.DataForPacket(0)[9]);
                // One operation, as announced by "Number of Changes : 1".
                Assert.Single(reader.ProducerClock.FlashOperations);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("5585,BASE", true)]
        [InlineData("3030B,BASE", false)]
        public void FrwPackage_IsAcceptedOnlyOnADetectedModuleItNames(string type, bool accepted)
        {
            string path = TempFile(".frw", Package());
            try
            {
                ICommonMib mib = NewMib(eProcessorType._32323XB, type);
                // Detection runs first, so OpenFile has a detected module to check the package's
                // equipment list against.
                Assert.False(mib.RetrieveModuleTypeAndFamily().HasError());

                string error;
                Assert.Equal(accepted, new Download323XB(mib, Log).OpenFile(path, out error));
                // On success the error is empty; on refusal it holds the message shown here.
                Assert.Equal(accepted ? string.Empty : "This package contain unknown equipment", error);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ClockSettings_AreChangedAndMirrored_PageByPage()
        {
            string path = TempFile(".frw", Package());
            try
            {
                PackageReader reader = new PackageReader(path, Log);
                Assert.True(reader.Read());
                IDownloadProducerClock clock = reader.ProducerClock;
                // As read from the device flash: page 0 and the version page 2.
                clock.SetDataForPacket(Enumerable.Repeat((byte)0x11, 256).ToArray(), 0);
                clock.SetDataForPacket(new byte[256], 2);
                // Page 3, the page the package's clock change targets, starts as zeros.
                clock.SetDataForPacket(new byte[256], 3);
                Assert.True(clock.NeedUpdateClockSettings);
                // With page 2 read and the package holding one change, an update is pending and is
                // applied.
                Assert.True(clock.UpdateSettings());

                // The data 01020304 lands at bytes 8 to 11 of page 3.
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, clock.DataForPacket(3).Skip(8).Take(4).ToArray());
                // Pages from 512 on mirror those from 0: page 512 copies page 0, and 515 copies
                // page 3.
                Assert.Equal(clock.DataForPacket(0), clock.DataForPacket(512));
                Assert.Equal(clock.DataForPacket(3), clock.DataForPacket(515));
                // Pages never read stay erased, in both halves.
                Assert.All(clock.DataForPacket(10), b => Assert.Equal(0xFF, b));
                Assert.All(clock.DataForPacket(522), b => Assert.Equal(0xFF, b));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ClockUpdate_StoresTheNewVersion_AndMovesOverlappingBytesAsTheyWere()
        {
            // A clock producer built with a null first argument, filled by hand below.
            DownloadProducerClock clock = new DownloadProducerClock(null, Log);
            clock.NewFlashVersion = 1.13;
            clock.SetDataForPacket(new byte[256], 2);
            clock.SetDataForPacket(Enumerable.Range(0, 256).Select(i => (byte)i).ToArray(), 3);
            FlashOperation move = new FlashOperation();
            // The result below matches four bytes of page 3 taken from offset 0 and written two
            // bytes further on.
            move.SetMoveData(24 * 65536 + 3 * 256, 2, 4, 1.13);
            clock.FlashOperations.Add(move);
            Assert.True(clock.NeedUpdateClockSettings);
            Assert.True(clock.UpdateSettings());

            // Page 3 began 0, 1, 2, 3, 4, 5, 6; reading the source before writing gives 0, 1, 0,
            // 1, 2, 3, 6, whereas a forward byte-by-byte copy would give 0, 1, 0, 1, 0, 1, 6.
            Assert.Equal(new byte[] { 0, 1, 0, 1, 2, 3, 6 }, clock.DataForPacket(3).Take(7).ToArray());
            // The new version 1.13 is stored as 13 in bytes 4 to 7 of page 2.
            Assert.Equal(13, ByteConvert.BytesToInt(clock.DataForPacket(2).Skip(4).Take(4).ToArray(), true));
            // Once applied, no update is pending any more.
            Assert.False(clock.NeedUpdateClockSettings);
        }

        [Theory]
        [InlineData(false)]  // lines end with LF only: no line of the header ends
        [InlineData(true)]   // the file stops before the end of the clock section
        public void TruncatedPackage_IsRefused_InsteadOfBeingReadForever(bool cutInClockSection)
        {
            string text = Encoding.ASCII.GetString(Package());
            // Either every CRLF becomes LF, or the text is cut just before the end line of the
            // clock section.
            string path = TempFile(".frw", cutInClockSection ? text.Substring(0, text.IndexOf("Clock Parameters Changes End")) : text.Replace("\r\n", "\n"));
            bool read = true;
            // Read runs on a background thread, so a reader that never returns cannot keep the
            // test process alive; read starts true, so only a returned false passes.
            Thread reader = new Thread(() => read = new PackageReader(path, Log).Read()) { IsBackground = true };
            reader.Start();
            try
            {
                // A join that times out after 10 s fails the test instead of hanging it.
                Assert.True(reader.Join(10000), "the package is still being read");
                Assert.False(read);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void CdeFile_IsCutInto128ByteBlocksWithTheirAddresses()
        {
            // 300 bytes counting 0 to 255 and then, as the byte cast wraps, 0 to 43.
            byte[] image = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            string path = TempFile(".cde", image);
            try
            {
                // CanLoadFile is true for the existing file and false for a missing one.
                Assert.True(new DownloadH8_2368(NewMib(eProcessorType.H8_2368), path, Log).CanLoadFile);
                Assert.False(new DownloadH8_2368(NewMib(eProcessorType.H8_2368), path + ".missing", Log).CanLoadFile);

                DownloadProducerH8_2368 producer = new DownloadProducerH8_2368(path, Log);
                // 300 bytes at 128 a block give 3 blocks, starting at 0, 128 and 256.
                Assert.Equal(3, producer.GetNbCmds());
                // Block 2 holds the last 44 bytes of the image, and the rest of it is filled with
                // 0xFF.
                Assert.Equal(image.Skip(256).ToArray(), producer.DataForPacket(2).Take(44).ToArray());
                Assert.All(producer.DataForPacket(2).Skip(44), b => Assert.Equal(0xFF, b));
                // Block 2's address 256 comes as four bytes, most significant first: 0, 0, 1, 0.
                Assert.Equal(new byte[] { 0, 0, 1, 0 }, producer.AddressForPacket(2));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("S309003E800001020304CC|S309003E800405060708CC", true, 2)]                         // application
        [InlineData("S309003F7FF601020304CC|S309003F600005060708CC|S309003F7FF811223344CC", true, 2)]  // loader, CSM address skipped
        [InlineData("S309003F700001020304CC", false, 0)]                                            // outside the application area
        [InlineData("S2083E800001020304CC|S5030001FB", true, 1)]                                    // 24-bit address, count record
        public void S3File_IsReadIntoPsuPackets_OfTheApplicationOrTheLoader(string records, bool loads, int packets)
        {
            // The records are framed by an S0 header line and an S7 end line.
            string path = TempFile(".s3", "S00600004844521B\r\n" + records.Replace("|", "\r\n") + "\r\nS70500000000FA\r\n");
            try
            {
                FirmwareLoader loader = new FirmwareLoader();
                Assert.Equal(loads, loader.Load(path));
                if (!loads)
                    return;
                Assert.Equal(packets, loader.GetNbPacket());
                // Every record here carries 4 data bytes, so each packet accounts for 4 bytes of
                // firmware.
                Assert.Equal(4 * packets, loader.SizeOfFirmware);
                // A record at 3F7FF6 marks a loader download; otherwise the file is the
                // application.
                eDownloadType expected = records.Contains("3F7FF6") ? eDownloadType.PSU_LOADER : eDownloadType.PSU_APP;
                Assert.Equal(expected, loader.GetTypeOfDownload());

                string error;
                // Download323XB also opens any .s3 file that the FirmwareLoader accepts.
                Assert.True(new Download323XB(NewMib(eProcessorType._32323XB), Log).OpenFile(path, out error));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
