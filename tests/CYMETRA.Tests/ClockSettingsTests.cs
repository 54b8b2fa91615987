/*
 * Checks the clock parameter editor and its command layer against Clock33xx. Clock33xx is a
 * DeviceConnector that keeps parameter pages as hex text and named settings in dictionaries, and
 * records every command it receives in Sent. Most tests build a Factory from a ParamReadWrite over
 * that connector and a ClockConfig, write pages, then read them back through a second Factory over
 * the same connector. Settings files go through ClockFileManager, and their encryption is compared
 * with CryptoManager, which is reached by reflection. Inventory tests go through CommandInterface
 * and the per-name Inventory33xxDataBase sets, and form tests call private handlers and fields by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ClockSettings;
using Connector33xx;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// The 33xx clock parameter editor's jobs (ClockSettings) and its command layer
    /// (Connector33xx), on a connector that answers as a 33xx clock does.
    /// </summary>
    public class ClockSettingsTests
    {
        /// <summary>
        /// Stand-in for a 33xx clock behind its DeviceConnector: parameter pages kept as the hex
        /// text WRITE_PARAM sends (factory content: 512 zero bytes, erased 0xFF for the filter
        /// pages), DEFAULT_PARAM restores the factory page, and INV / CESIUM_CLOCK_ID answer what
        /// the 3300 offline stub (Torvalix33xxComStub) answers; other settings are kept as set.
        /// </summary>
        private class Clock33xx : DeviceConnector
        {
            /// <summary>
            /// Keyed by page offset. A missing key means the page still holds its factory content,
            /// which is why DEFAULT_PARAM only removes the key.
            /// </summary>
            public readonly Dictionary<int, string> Pages = new Dictionary<int, string>();
            /// <summary>
            /// Each command as it would be sent, in call order. Tests assert on exact sequences and
            /// on which page numbers were read.
            /// </summary>
            public readonly List<string> Sent = new List<string>();
            /// <summary>
            /// Answer to "INV(SYS);". Tests replace the ",0000," field to give the clock another
            /// serial number, or the whole answer with "KO;" so that the system card is not
            /// detected.
            /// </summary>
            public string SysAnswer = "INV(SYS)=TORVALIX-33xx,-,0000,1047020164-01,01.00.00,20190626,NA,NA,-,-,-,-,-,NA,20200101000000F,NA;";
            /// <summary>
            /// Answer to every page write. Anything other than "OK;" leaves Pages untouched, so a
            /// refused write shows both in the answer and in the stored page.
            /// </summary>
            public string WriteAnswer = "OK;";
            /// <summary>
            /// Settings set by "NAME=value;" and answered to "NAME;" as "NAME=value;".
            /// </summary>
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>
            {
                { "CESIUM_CLOCK_ID", "" },
                { "STAGING_MEASURE", "DISABLED,DISABLED" },
                { "SYSLOG_MONITORING_DATA_PERIOD", "0,ENABLED" },
            };

            /// <summary>
            /// Builds the 1024 hex characters (512 bytes) of a page that was never written or was
            /// reset. Pages below FILTER_FIRST_PAGE are all "00", later pages are all "FF", and the
            /// first filter page starts with the filter text.
            /// </summary>
            private static string Factory(int page)
            {
                // The first filter page holds one FIR filter at address 0x27 with the two
                // coefficients 0.5 (big-endian floats); the rest of the filter memory is erased.
                string filter = page == ParamPageId.FILTER_FIRST_PAGE ? "002711023F0000003F000000" : string.Empty;
                // Because lower pages read as zeros, a defaulted parameter page decodes with zero
                // fields, which the first test relies on when it expects Delay 0.
                byte fill = page >= ParamPageId.FILTER_FIRST_PAGE ? (byte)0xFF : (byte)0x00;
                // Worked count: the filter text has 24 hex characters, which is 12 bytes. So 512 -
                // 12 = 500 "FF" bytes follow, and the page is still exactly 512 bytes.
                return filter + string.Concat(Enumerable.Repeat(fill.ToString("X2"), 512 - filter.Length / 2));
            }

            /// <summary>
            /// Connection handling does nothing here: Connect always succeeds with an empty error,
            /// so every test starts connected.
            /// </summary>
            public override void SetTimeout(int timeout) { }
            public override void ResetTimeout() { }
            public override void Clear() { }
            public override bool Connect(out string error, bool noCheck) { return Connect(out error); }
            public override bool Connect(out string error) { error = string.Empty; return true; }
            public override void Disconnect() { }

            /// <summary>
            /// The order of the checks matters. The exact inventory reads come first, then
            /// inventory writes "INV(...)=..." (acknowledged but not stored), then any other
            /// "NAME=value;" (stored), then queries of a known name. Anything else gets
            /// "UNKNOWN_CMD;". The method always returns true, so failures show only in the answer
            /// text.
            /// </summary>
            public override bool SendCmd(string toSend, out string answer, out string error, int timeout)
            {
                Sent.Add(toSend);
                error = string.Empty;
                if (toSend == "INV(SYS);") answer = SysAnswer;
                else if (toSend == "INV(BATU);") answer = "INV(BATU)=-,-,-,-,-,-;";
                else if (toSend.StartsWith("INV(") && toSend.Contains(")=")) answer = "OK;";
                else if (toSend.Contains("="))
                {
                    // The trailing ';' is dropped before splitting, and the limit of 2 keeps any
                    // further '=' inside the value. Example: "CESIUM_CLOCK_ID=CLK-9;" gives the
                    // name CESIUM_CLOCK_ID and the value CLK-9.
                    string[] nameValue = toSend.TrimEnd(';').Split(new[] { '=' }, 2);
                    Values[nameValue[0]] = nameValue[1];
                    answer = "OK;";
                }
                else if (Values.ContainsKey(toSend.TrimEnd(';'))) answer = toSend.TrimEnd(';') + "=" + Values[toSend.TrimEnd(';')] + ";";
                else answer = "UNKNOWN_CMD;";
                return true;
            }

            /// <summary>
            /// Serves both READ_PARAM and DEFAULT_PARAM. Logging each as "NAME(page);" lets tests
            /// check which pages were read or reset.
            /// </summary>
            public override bool ReadData(string cmdName, int pageOffset, out string answer, int timeout)
            {
                Sent.Add(string.Format("{0}({1});", cmdName, pageOffset));
                if (cmdName == "DEFAULT_PARAM")
                {
                    // Forgetting the stored page is the reset: the next read falls back to Factory
                    // content.
                    Pages.Remove(pageOffset);
                    answer = "OK;";
                    return true;
                }
                string data;
                if (!Pages.TryGetValue(pageOffset, out data))
                    data = Factory(pageOffset);
                // The answer echoes the page offset in the form "READ_PARAM(n)=hex;".
                answer = string.Format("READ_PARAM({0})={1};", pageOffset, data);
                return true;
            }

            /// <summary>
            /// The whole write, data included, goes into Sent. The page is stored only when
            /// WriteAnswer is "OK;".
            /// </summary>
            public override bool WriteData(string cmdName, string data, int pageOffset, out string answer, int timeout)
            {
                Sent.Add(string.Format("{0}({1})={2};", cmdName, pageOffset, data));
                if (WriteAnswer == "OK;")
                    Pages[pageOffset] = data;
                answer = WriteAnswer;
                return true;
            }

            /// <summary>
            /// Byte-level commands have no answers in this class; any call throws, which makes the
            /// calling test fail.
            /// </summary>
            public override bool SendCmd(byte[] toSend, out byte[] answer, out string error, int nbBytesToRead, bool waitAnswer)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Each call makes a new ParamReadWrite and a new ClockConfig named neName. Two factories
        /// over one clock therefore share only that clock's pages and settings.
        /// </summary>
        private static Factory NewFactory(Clock33xx clock, string neName)
        {
            return new Factory(new ParamReadWrite(clock), new ClockConfig(neName));
        }

        /// <summary>
        /// Sets values on three pages (two of them coded with the other revision's argument
        /// names) so that every field kind is exercised.
        /// </summary>
        private static void SetSomeValues(ClockConfig cfg)
        {
            cfg.TORVALIX.FirmwareOption = 7;
            cfg.TORVALIX.PerfFactor1 = -12;
            cfg.TORVALIX.Wfm = 1.5e-3f;
            cfg.OpticalPower.Delay = 1234;
            cfg.OpticalPower.Decimation = 3;
            // YLimHiDfbTemp is set as hex text and is expected back as the very same string after
            // the page round trip.
            cfg.OpticalPower.YLimHiDfbTemp = "0x0000ABCD";
            cfg.Clock.WorkingDays = 321;
            cfg.Clock.BetaCES = 77;
        }

        [Fact]
        public void PageIsWrittenReadBackAndResetThroughFactory()
        {
            Clock33xx clock = new Clock33xx();
            Factory editor = NewFactory(clock, "CS-page");
            SetSomeValues(editor.clockConfig);

            // Each Write call sends its page, and the clock stores it because WriteAnswer is
            // "OK;".
            Assert.True(editor.WriteTORVALIX());
            Assert.True(editor.WriteOpticalPower());
            Assert.True(editor.WriteClock());
            // The stored optical power page equals the hex of the config's GetData, so the page
            // bytes reach the clock as encoded, with no other formatting.
            Assert.Equal(Connector33xx.HexaHelper.ByteArrayToHexString(editor.clockConfig.OpticalPower.GetData()), clock.Pages[ParamPageId.OPTICAL_POWER]);

            // A second editor over the same clock decodes what the first one wrote.
            Factory reader = NewFactory(clock, "CS-page");
            Assert.True(reader.ReadTORVALIX());
            Assert.True(reader.ReadOpticalPower());
            Assert.True(reader.ReadClock());
            // The literals carry the field types (u, short, byte), so Assert.Equal compares values
            // of one type.
            Assert.Equal(7u, reader.clockConfig.TORVALIX.FirmwareOption);
            Assert.Equal((short)-12, reader.clockConfig.TORVALIX.PerfFactor1);
            Assert.Equal(1.5e-3f, reader.clockConfig.TORVALIX.Wfm);
            Assert.Equal(1234u, reader.clockConfig.OpticalPower.Delay);
            Assert.Equal((byte)3, reader.clockConfig.OpticalPower.Decimation);
            Assert.Equal("0x0000ABCD", reader.clockConfig.OpticalPower.YLimHiDfbTemp);
            Assert.Equal(321u, reader.clockConfig.Clock.WorkingDays);
            Assert.Equal(77u, reader.clockConfig.Clock.BetaCES);

            // The reset sends DEFAULT_PARAM for the optical power page, which is logged as page
            // 19.
            Assert.True(reader.DefaultOpticalPower());
            Assert.Contains("DEFAULT_PARAM(19);", clock.Sent);
            Assert.True(reader.ReadOpticalPower());
            // After the reset the page reads as factory zeros, so Delay comes back as 0.
            Assert.Equal(0u, reader.clockConfig.OpticalPower.Delay);
        }

        [Theory]
        [InlineData("KO;")]
        [InlineData("ERROR_PARAM;")]
        public void PageWriteFailsWithoutTheDevicesOk(string answer)
        {
            // Every answer other than "OK;" counts as a refusal, whatever its text.
            Clock33xx clock = new Clock33xx { WriteAnswer = answer };
            Factory editor = NewFactory(clock, "CS-refused");
            // Write methods return false on a refused page write, both for the Clock page and the
            // RS page.
            Assert.False(editor.WriteClock());
            Assert.False(editor.WriteRS());
            // The clock kept nothing, so no half-written page is left behind.
            Assert.False(clock.Pages.ContainsKey(ParamPageId.CLOCK));
        }

        [Fact]
        public void SettingsFileIsExportedEncryptedAndImportedAgain()
        {
            Clock33xx clock = new Clock33xx();
            Factory editor = NewFactory(clock, "CS-file");
            // An empty error list means the system inventory was read. It is stored under the name
            // "CS-file", which the exported file then carries; the import later finds serial
            // "0000" in it.
            Assert.Empty(new CommandInterface(clock, "CS-file").ReadInventory(eInventory.System));
            // Filter pages are loaded so that the export also holds the first filter page, which
            // is compared after the import.
            Assert.True(editor.ReadFilters());
            SetSomeValues(editor.clockConfig);
            // A unique temp file per run; the finally block deletes it even when an assertion
            // fails.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".torvalix");
            try
            {
                ClockFileManager export = new ClockFileManager(editor.clockConfig, path);
                // Write(true) produces the encrypted form. The manager's Error becomes the failure
                // message.
                Assert.True(export.Write(true), export.Error);
                // This name is checked not to appear as readable text in the written file.
                Assert.DoesNotContain("FlasherTORVALIX33xx", File.ReadAllText(path));

                // The import goes into a fresh config under another name, so every value checked
                // below comes from the file.
                ClockConfig imported = new ClockConfig("CS-file-import");
                ClockFileManager import = new ClockFileManager(imported, path);
                Assert.True(import.Read(true), import.Error);
                // XMLVersion is taken from the file, which records format version 3.48.
                Assert.Equal(3.48f, imported.APPInfo.XMLVersion);
                Assert.Equal("0000", imported.Inventories.System["SerialNumber"]);
                // Raw page bytes are compared, so every field of each page must survive the file.
                Assert.Equal(editor.clockConfig.TORVALIX.GetData(), imported.TORVALIX.GetData());
                Assert.Equal(editor.clockConfig.OpticalPower.GetData(), imported.OpticalPower.GetData());
                Assert.Equal(editor.clockConfig.Clock.GetData(), imported.Clock.GetData());
                List<string> errors = new List<string>();
                // GetData appends any problem to errors, so the empty list checked below covers
                // both calls.
                Assert.Equal(editor.clockConfig.Filters.PageList[0].GetData(ref errors), imported.Filters.PageList[0].GetData(ref errors));
                Assert.Empty(errors);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SettingsFileIsWrittenWithTheFirstCommitsKey()
        {
            Factory editor = NewFactory(new Clock33xx(), "CS-key");
            Assert.True(editor.ReadFilters());
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".torvalix");
            try
            {
                // The file is written encrypted, as the settings window exports it.
                Assert.True(new ClockFileManager(editor.clockConfig, path).Write(true));
                // The file text is Base64 of AES-encrypted text. Decrypting it with the key and IV
                // built here must give the same text that CryptoManager.DecryptData returns, which
                // ties the file format to that key.
                string encrypted = File.ReadAllText(path);
                using (var aes = new System.Security.Cryptography.RijndaelManaged())
                using (var cs = new System.Security.Cryptography.CryptoStream(new MemoryStream(Convert.FromBase64String(encrypted)), aes.CreateDecryptor(new byte[32], new byte[16]), System.Security.Cryptography.CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs))
                    Assert.Equal(Crypt("DecryptData", encrypted), sr.ReadToEnd());
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// This installation's file encryption (CryptoManager is internal to ClockSettings).
        /// </summary>
        private static string Crypt(string method, string text)
        {
            // CryptoManager is reached by its full name through the library's assembly.
            Type crypto = typeof(ClockFileManager).Assembly.GetType("ClockSettings.CryptoManager");
            // The target is null, so only a static public method with this name and one string
            // argument can be called this way.
            return (string)crypto.GetMethod(method).Invoke(null, new object[] { text });
        }

        /// <summary>
        /// A file written under one culture keeps its values when read under another, and so does
        /// one that an earlier version wrote with comma decimals.
        /// </summary>
        [Theory]
        [InlineData("de-DE", "en-US", false)]
        [InlineData("en-US", "de-DE", false)]
        [InlineData("en-US", "en-US", true)]
        public void SettingsFileKeepsItsNumbersUnderAnotherCulture(string writeCulture, string readCulture, bool commaFile)
        {
            // Filters are read so that the export holds the same content as in the other file
            // tests.
            Factory editor = NewFactory(new Clock33xx(), "CS-culture");
            Assert.True(editor.ReadFilters());
            SetSomeValues(editor.clockConfig);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".torvalix");
            // The thread culture is saved here and restored in finally, so later tests do not run
            // under a changed culture.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE formats decimals with a comma and en-US with a point, so the two theory
                // rows write and read under opposite conventions.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(writeCulture);
                Assert.True(new ClockFileManager(editor.clockConfig, path).Write(true));
                // For the comma case, the decrypted XML gets comma decimals for 3.48 and 1.5E-3
                // and is encrypted again, giving the file form the summary describes.
                if (commaFile)
                    File.WriteAllText(path, Crypt("EncryptData", Crypt("DecryptData", File.ReadAllText(path)).Replace("\"3.48\"", "\"3,48\"").Replace("\"1.5E-3\"", "\"1,5E-3\"")));

                // The read runs under the second culture; both numbers must still come back as
                // 3.48 and 1.5e-3.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(readCulture);
                ClockConfig imported = new ClockConfig("CS-culture-import");
                ClockFileManager import = new ClockFileManager(imported, path);
                Assert.True(import.Read(true), import.Error);
                Assert.Equal(3.48f, imported.APPInfo.XMLVersion);
                Assert.Equal(1.5e-3f, imported.TORVALIX.Wfm);
                Assert.Equal(editor.clockConfig.TORVALIX.GetData(), imported.TORVALIX.GetData());
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(path);
            }
        }

        /// <summary>
        /// What frmEncryptedSettings' import checks rest on: a file encrypted with another key does
        /// not load, and a loaded file brings its own serial number and format version, which the
        /// form compares with the device's serial number and with 3.48.
        /// </summary>
        [Theory]
        [InlineData("other key")]
        [InlineData("other device")]
        [InlineData("other version")]
        public void ImportedFileCarriesWhatTheImportChecksRefuse(string fault)
        {
            Clock33xx clock = new Clock33xx();
            // The clock that writes the file reports serial "4711" instead of "0000".
            clock.SysAnswer = clock.SysAnswer.Replace(",0000,", ",4711,");
            Factory other = NewFactory(clock, "CS-other-" + fault);
            // Reading the IP54 inventory also sends "INV(SYS);" (see
            // InventoryCommandsUseTheDeviceCardNames), which stores serial 4711 under this name
            // for the export.
            Assert.Empty(new CommandInterface(clock, "CS-other-" + fault).ReadInventory(eInventory.IP54));
            Assert.True(other.ReadFilters());
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".torvalix");
            try
            {
                Assert.True(new ClockFileManager(other.clockConfig, path).Write(true));
                // The plain XML is kept so that each case can alter it and encrypt it again.
                string xml = Crypt("DecryptData", File.ReadAllText(path));
                if (fault == "other key")
                {
                    using (var aes = new System.Security.Cryptography.RijndaelManaged())
                    using (var ms = new MemoryStream())
                    {
                        // Same cipher but another 32-byte key, so CryptoManager cannot decrypt the
                        // result.
                        using (var cs = new System.Security.Cryptography.CryptoStream(ms, aes.CreateEncryptor(Enumerable.Repeat((byte)0xA5, 32).ToArray(), new byte[16]), System.Security.Cryptography.CryptoStreamMode.Write))
                        using (var sw = new StreamWriter(cs))
                            sw.Write(xml);
                        File.WriteAllText(path, Convert.ToBase64String(ms.ToArray()));
                    }
                }
                if (fault == "other version")
                {
                    // Only the format version changes, from 3.48 to 3.47. The rest of the file
                    // stays as written.
                    File.WriteAllText(path, Crypt("EncryptData", xml.Replace("\"3.48\"", "\"" + 3.47f.ToString("0.00") + "\"")));
                }

                ClockConfig device = new ClockConfig("CS-device-" + fault);
                // The importing side reads a clock with serial "0000" under its own name before
                // the file is loaded.
                Assert.Empty(new CommandInterface(new Clock33xx(), "CS-device-" + fault).ReadInventory(eInventory.IP54));
                // The device serial is captured before Read, because a loaded file replaces it in
                // the same inventory set.
                string deviceSerial = device.Inventories.System["SerialNumber"];
                ClockFileManager import = new ClockFileManager(device, path);
                bool loaded = import.Read(true);
                // Only the case with the other key fails to load; a different device or version
                // still loads, and the form must refuse it.
                Assert.Equal(fault != "other key", loaded);
                if (loaded)
                {
                    // A loaded file replaces the device's serial with the file's own and sets
                    // XMLVersion from the file. These are the two values the form compares.
                    Assert.Equal("0000", deviceSerial);
                    Assert.Equal("4711", device.Inventories.System["SerialNumber"]);
                    Assert.Equal(fault == "other version" ? 3.47f : 3.48f, device.APPInfo.XMLVersion);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Filters loaded from a file are packed into pages that hold their headers too: four FIR
        /// filters of 32 float coefficients (132 bytes each) need two pages.
        /// </summary>
        [Fact]
        public void ImportedFiltersArePackedIntoPagesThatHoldThem()
        {
            Clock33xx clock = new Clock33xx();
            // One filter entry without its address: two header bytes, then 32 four-byte
            // coefficients. With the two-byte address that makes 2 + 2 + 128 = 132 bytes.
            string filter = "1120" + string.Concat(Enumerable.Repeat("3D000000", 32));
            string erased = string.Concat(Enumerable.Repeat("FF", 512));
            // Three filters (396 bytes) fit in the first 512-byte page. Substring cuts the erased
            // tail so the page is exactly 1024 hex characters.
            clock.Pages[ParamPageId.FILTER_FIRST_PAGE] = ("0027" + filter + "0028" + filter + "0029" + filter + erased).Substring(0, 1024);
            // The fourth filter does not fit in the 116 bytes left, so it sits on the next page.
            clock.Pages[ParamPageId.FILTER_FIRST_PAGE + 1] = ("002A" + filter + erased).Substring(0, 1024);
            Factory editor = NewFactory(clock, "CS-filters");
            Assert.True(editor.ReadFilters());
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                // Written and read with the parameterless overloads, to a .xml path.
                Assert.True(new ClockFileManager(editor.clockConfig, path).Write());
                ClockConfig imported = new ClockConfig("CS-filters-import");
                ClockFileManager import = new ClockFileManager(imported, path);
                Assert.True(import.Read(), import.Error);
                List<string> errors = new List<string>();
                // Each page rebuilt from the file is a full 512 bytes, whatever space its filters
                // leave free.
                Assert.All(imported.Filters.PageList, page => Assert.Equal(512, page.GetData(ref errors).Length));
                // Stored pages are dropped, so the reader below sees the pages WriteFilters sends
                // rather than the ones set up above.
                clock.Pages.Clear();
                Assert.True(new Factory(new ParamReadWrite(clock), imported).WriteFilters(ref errors));
                Assert.Empty(errors);
            }
            finally
            {
                File.Delete(path);
            }
            Factory reader = NewFactory(clock, "CS-filters-read");
            Assert.True(reader.ReadFilters());
            // The four filters come back from the clock, split across the pages as packed.
            Assert.Equal(4, reader.clockConfig.Filters.PageList.Sum(page => page.Filters.Count));
        }

        [Fact]
        public void InventoryIsDecodedFromTheAnswerAndEncodedBackInFieldOrder()
        {
            List<string> errors = new List<string>();
            // The answer is split into named fields of the Mngu layout.
            Dictionary<string, string> mngu = Inventory33xxDecoder.DecodeInventoryAnswer(
                "INV(MNGU)=MNGU,PENDING,12345,A00000,00:01:20:04:00:01,01.00.00,20160422,1.06,4.06.221;", eInventory.Mngu, errors);
            Assert.Empty(errors);
            Assert.Equal("00:01:20:04:00:01", mngu["BasePhyAddr"]);
            Assert.Equal("4.06.221", mngu["ApplicationVersion"]);

            // The decoded fields go into the set named "CS-inv", which the encoder reads from.
            Inventory33xxDataBase.Instance["CS-inv"].SetInventory(mngu, eInventory.MNGU, errors);
            List<string> values = Inventory33xxDecoder.EncodeInventoryAnswer(eInventory.MNGU, "CS-inv", ref errors);
            // Encoding yields the fields in layout order and stops at seven. The two trailing
            // decoded values are not encoded back.
            Assert.Equal(new[] { "MNGU", "PENDING", "12345", "A00000", "00:01:20:04:00:01", "01.00.00", "20160422" }, values);

            // The answer "INV(NA)=a;" does not decode for NA; together with earlier calls, the
            // shared error list ends with two entries.
            Inventory33xxDecoder.DecodeInventoryAnswer("INV(NA)=a;", eInventory.NA, errors);
            Assert.Equal(2, errors.Count);
        }

        [Fact]
        public void InventoryCommandsUseTheDeviceCardNames()
        {
            Clock33xx clock = new Clock33xx();
            CommandInterface commands = new CommandInterface(clock, "CS-names");
            // Reading IP54 and USB uses the device card names. Between them only the three
            // commands below are sent.
            Assert.Empty(commands.ReadInventory(eInventory.IP54));
            Assert.Empty(commands.ReadInventory(eInventory.USB));
            Assert.Equal(new[] { "INV(SYS);", "CESIUM_CLOCK_ID;", "INV(BATU);" }, clock.Sent);
            // The unit name comes from the first field of the "INV(SYS)" answer.
            Assert.Equal("TORVALIX-33xx", Inventory33xxDataBase.Instance["CS-names"].System["UnitName"]);

            List<string> errors = new List<string>();
            // The serial number is changed in the stored set before the write.
            Inventory33xxDataBase.Instance["CS-names"].SetInventory("SerialNumber", "S42", eInventory.SYSTEM, ref errors);
            Assert.True(commands.WriteInventory(eInventory.MAIN, ref errors));
            // WriteInventory for MAIN sends the full "INV(SYS)=" line, with the new serial in its
            // third field.
            Assert.StartsWith("INV(SYS)=TORVALIX-33xx,-,S42,1047020164-01,", clock.Sent.Last());

            // When the clock answers "KO;", a SYSTEM read returns a single error saying the card
            // was not detected.
            clock.SysAnswer = "KO;";
            Assert.Contains("not detected", commands.ReadInventory(eInventory.SYSTEM).Single());
        }

        [Fact]
        public void InventoryInstanceKeepsTheDefaultSetAndANewNameIsMadeOnce()
        {
            Clock33xx clock = new Clock33xx();
            clock.SysAnswer = clock.SysAnswer.Replace("TORVALIX-33xx", "TORVALIX-unnamed");
            // Without a name, CommandInterface stores into the default Instance set.
            Assert.Empty(new CommandInterface(clock).ReadInventory(eInventory.System));
            // A named read fills its own set and leaves the default set as it was.
            Assert.Empty(new CommandInterface(new Clock33xx(), "CS-named").ReadInventory(eInventory.System));
            Assert.Equal("TORVALIX-unnamed", Inventory33xxDataBase.Instance.System["UnitName"]);

            // Threads asking at once for one new name all get the same set.
            for (int round = 0; round < 50; round++)
            {
                // The barrier releases all four threads together, so they look up the new name at
                // the same moment.
                Barrier start = new Barrier(4);
                Inventory33xxDataBase[] sets = new Inventory33xxDataBase[4];
                Thread[] threads = Enumerable.Range(0, 4).Select(t => new Thread(() =>
                {
                    start.SignalAndWait();
                    // A thread that gets ArgumentException leaves its slot null, and the check
                    // below then compares that null with sets[0].
                    try { sets[t] = Inventory33xxDataBase.Instance["CS-race-" + round]; } catch (ArgumentException) { }
                })).ToArray();
                Array.ForEach(threads, thread => thread.Start());
                Array.ForEach(threads, thread => thread.Join());
                // Every thread must hold the very same set object, not just an equal one.
                Assert.All(sets, set => Assert.Same(sets[0], set));
            }
        }

        /// <summary>
        /// Calls a private event handler by name with a null sender and empty event args, as a
        /// click on the form would.
        /// </summary>
        private static void Click(System.Windows.Forms.Form form, string handler)
        {
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void StagingFormSetsTheClockIdAndStartsAndStopsTheMeasure()
        {
            Clock33xx clock = new Clock33xx();
            using (EditStagingForm staging = new EditStagingForm(new CommandInterface(clock, "CS-staging"), "CLK-1"))
            {
                System.Windows.Forms.Control start = staging.Controls.Find("buttonOK", true).Single();
                // A refresh reads the clock's state. With the measure disabled, the button offers
                // to start it.
                Click(staging, "buttonRefresh_Click");
                Assert.Equal("START MEASURE", start.Text);

                // Starting sets the second STAGING_MEASURE value to ENABLED and sets the syslog
                // period to 10 with ENABLED.
                Click(staging, "OnUpdate");
                Assert.Equal("ENABLED", clock.Values["STAGING_MEASURE"].Split(',')[1]);
                Assert.Equal("10,ENABLED", clock.Values["SYSLOG_MONITORING_DATA_PERIOD"]);
                Assert.Equal("STOP MEASURE", start.Text);

                // Stopping puts back both DISABLED values and a period of 0.
                Click(staging, "OnUpdate");
                Assert.Equal("DISABLED,DISABLED", clock.Values["STAGING_MEASURE"]);
                Assert.Equal("0,ENABLED", clock.Values["SYSLOG_MONITORING_DATA_PERIOD"]);
                Assert.Equal("START MEASURE", start.Text);

                // The surrounding spaces are trimmed before the id is sent.
                staging.Controls.Find("textBoxClockId", true).Single().Text = " CLK-9 ";
                Click(staging, "buttonSet_Click");
                Assert.Equal("CLK-9", clock.Values["CESIUM_CLOCK_ID"]);

                // A running measure whose period is below the form's lowest shows that lowest one.
                clock.Values["STAGING_MEASURE"] = "DISABLED,ENABLED";
                clock.Values["SYSLOG_MONITORING_DATA_PERIOD"] = "0,ENABLED";
                Click(staging, "buttonRefresh_Click");
                Assert.Equal("STOP MEASURE", start.Text);
                // The clock reports period 0 while the measure runs, and the form shows its lowest
                // rate, 10.
                Assert.Equal(10m, ((System.Windows.Forms.NumericUpDown)staging.Controls.Find("numericUpDownRate", true).Single()).Value);
            }
        }

        [Fact]
        public void IonPumpPageWritesTheHardwareLimitCheckbox()
        {
            Clock33xx clock = new Clock33xx();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (ClockParametersForm form = new ClockParametersForm(clock, "CS-ion"))
            {
                // The form's own Factory, so reads and writes go through the same config the form
                // edits.
                Factory editor = (Factory)typeof(ClockParametersForm).GetField("mClockFactory", flags).GetValue(form);
                Assert.True(editor.ReadIonPump());
                // Fills the ion pump controls from the config before the checkbox is changed.
                typeof(ClockParametersForm).GetMethod("UpdateIonPumpFromClockConfig", flags).Invoke(form, null);
                System.Windows.Forms.CheckBox hwLimit = (System.Windows.Forms.CheckBox)form.Controls.Find("checkBoxIonPumpHwLimEnabled", true).Single();
                foreach (bool enabled in new[] { true, false })
                {
                    hwLimit.Checked = enabled;
                    // Copies the controls back into the config; true means the copy was accepted.
                    Assert.True((bool)typeof(ClockParametersForm).GetMethod("UpdateClockConfigFromIonPumpControls", flags).Invoke(form, null));
                    Assert.True(editor.WriteIonPump());
                    // A fresh reader proves the value reached the clock's page, not just the
                    // form's config.
                    Factory reader = NewFactory(clock, "CS-ion-read");
                    Assert.True(reader.ReadIonPump());
                    // The checkbox is stored as the byte 1 or 0.
                    Assert.Equal(enabled ? (byte)1 : (byte)0, reader.clockConfig.IonPump.HWLimEnabled);
                }
            }
        }

        /// <summary>
        /// The settings window's Configure writes every page that its Export reads back, so a
        /// restored clock can be archived again.
        /// </summary>
        [Fact]
        public void SettingsWindowConfiguresEveryPageItsExportReads()
        {
            Clock33xx clock = new Clock33xx();
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".torvalix");
            using (frmEncryptedSettings form = new frmEncryptedSettings(clock, "CS-restore"))
            {
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                // ReportProgress throws unless WorkerReportsProgress is true, so it is switched on
                // before the work methods run outside the form.
                var worker = (System.ComponentModel.BackgroundWorker)typeof(frmEncryptedSettings).GetField("_bw", flags).GetValue(form);
                worker.WorkerReportsProgress = true;
                var configure = new System.ComponentModel.DoWorkEventArgs(null);
                // WriteAll is the Configure work; a result of "OK" means every page write
                // succeeded.
                typeof(frmEncryptedSettings).GetMethod("WriteAll", flags).Invoke(form, new object[] { worker, configure });
                Assert.Equal("OK", configure.Result);
                var export = new System.ComponentModel.DoWorkEventArgs(path);
                // ReadAll is the Export work, with the file path passed as the argument.
                typeof(frmEncryptedSettings).GetMethod("ReadAll", flags).Invoke(form, new object[] { worker, export });
                Assert.Equal("OK", export.Result);
            }
            File.Delete(path);
            // Page numbers are taken from each logged "READ_PARAM(n);".
            IEnumerable<int> read = clock.Sent.Where(c => c.StartsWith("READ_PARAM(")).Select(c => int.Parse(c.Split('(', ')')[1]));
            // Every non-filter page that the export read must also have been written by Configure,
            // so a restored clock can be exported again.
            Assert.Empty(read.Where(page => page < ParamPageId.FILTER_FIRST_PAGE && !clock.Pages.ContainsKey(page)));
        }
    }
}
