/*
 * Checks and sends firmware to the equipment over a serial link. There are two kinds of input. A
 * package file is read by PackageReader, checked in OpenFile, and then sent either as clock
 * settings alone or as clock settings plus DSP, FPGA and FPGA expansion images. A file whose
 * extension contains "S3" is loaded by FirmwareLoader and programmed into the PSU through a
 * byte-level command exchange. OpenFile (or the path constructor) must run before StartDownload.
 * Replies arrive through AnalyzeByteDWNLD into a shared buffer and event, which every exchange
 * resets before it writes.
 */
using System.IO;

namespace Download
{
    using CYMETRA;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// One instance handles one download at a time. The reply buffer, expected reply length and
    /// byte counter are shared by every exchange, so exchanges must not overlap.
    /// </summary>
    public class Download323XB : CMObject, ICMDownload, IDisposable
    {
        /// <summary>
        /// Set by OpenFile for package files; the package download steps and CanLoadFile read it
        /// without a null check.
        /// </summary>
        private PackageReader reader;
        /// <summary>
        /// Set only for S3 files. Once set it is never cleared, and SizeOfFirmware reports from it
        /// ahead of any package.
        /// </summary>
        private FirmwareLoader readerPsu;
        private bool disposed;
        private bool canOpenFile;
        private string filePath = string.Empty;
        private ICMCom com;
        private ICommonMib mib;
        /// <summary>
        /// Bytes sent in the current stage. Each download stage resets it to zero;
        /// CurrentSizeDownloaded exposes it.
        /// </summary>
        private int nbOfFirmwareBytesSend;
        /// <summary>
        /// Tells SizeOfFirmware which package producer to report. DownloadFirmware updates it at
        /// the start of each stage.
        /// </summary>
        private eDownloadType currentDownloadType = eDownloadType.DSP;
        /// <summary>
        /// Progress callback stored by each Start method; UpdateDownloadStatus ignores calls while
        /// it is null.
        /// </summary>
        private DelUpdateDownloadStatus updateStatusDel;


        /// <summary>
        /// Bytes received since the last exchange began, in arrival order, appended by
        /// AnalyzeByteDWNLD.
        /// </summary>
        protected List<int> receivedData;
        /// <summary>
        /// Signalled once receivedData holds nbOfDataToReceived bytes; SendPage and SendReceive
        /// wait on it.
        /// </summary>
        protected AutoResetEvent dataReceived;
        /// <summary>
        /// Reply length the current exchange waits for. Each exchange sets it before writing, so
        /// the starting value of 5 is replaced by the first exchange.
        /// </summary>
        protected int nbOfDataToReceived;

        /// <summary>
        /// Builds the object without opening a file; OpenFile must be called before StartDownload
        /// or CanLoadFile is used.
        /// </summary>
        public Download323XB(ICommonMib mib, IDebugLog debugLog) : base (debugLog)
        {
            this.mib = mib;

            this.receivedData = new List<int>();
            this.dataReceived = new AutoResetEvent(false);
            this.nbOfDataToReceived = 5;

            this.canOpenFile = false;

            this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Builds the object and opens the file at once. The validation error message is discarded;
        /// only the success flag is kept in canOpenFile.
        /// </summary>
        public Download323XB(string filePath, ICommonMib mib, IDebugLog debugLog) : base (debugLog)
        {
            this.filePath = filePath;
            this.mib = mib;

            this.receivedData = new List<int>();
            this.dataReceived = new AutoResetEvent(false);
            this.nbOfDataToReceived = 5;

            string error;
            this.canOpenFile = this.OpenFile(filePath, out error);

            this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Finalizer path; Dispose(false) only sets the disposed flag.
        /// </summary>
        ~Download323XB()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the disposed flag once; later calls return at the first check. No other state is
        /// released here.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
        }

        /// <summary>
        /// Reads and validates a package, or sends S3 files to OpenS3File. It returns false with a
        /// message for each rule that fails. If PackageReader.Read fails, it returns false and
        /// error stays empty. The reader field is replaced even when validation then fails.
        /// </summary>
        public bool OpenFile(string filePath, out string error)
        {
            // Matches anywhere in the uppercased extension, so ".s3" and ".S37" both take the PSU
            // path.
            if (Path.GetExtension(filePath).ToUpper().IndexOf("S3") != -1)
            {
               return this.OpenS3File(filePath, out error);
            }
            error = string.Empty;
            this.reader = new PackageReader(filePath, this.debugLog);
            bool read = this.reader.Read();
            // All validation below runs only after a successful read; a failed read goes straight
            // to the final return.
            if (read)
            {
                // Only package versions up to and including 1.0 are accepted; 1.1 is rejected.
                if (this.reader.PackageVersion > 1.0)
                {
                    error = "This package version is not compatible with this version of CYMETRA";
                    return false;
                }
                // An update package must carry an LDR DSP image and RBF images for both FPGAs,
                // each with a positive size.
                if (this.reader.PackageType == ePackageType.Update)
                {
                    if (this.reader.DSPFormat != eFirmwareFormat.LDR)
                    {
                        error = "This version of CYMETRA only support LDR format for DSP";
                        return false;
                    }
                    if (this.reader.FPGAFormat != eFirmwareFormat.RBF)
                    {
                        error = "This version of CYMETRA only support RBF format for FPGA";
                        return false;
                    }
                    if (this.reader.FPGAExpFormat != eFirmwareFormat.RBF)
                    {
                        error = "This version of CYMETRA only support RBF format for FPGA Expansion";
                        return false;
                    }
                    if (this.reader.DSPSize <= 0)
                    {
                        error = "Invalid DSP firmware size";
                        return false;
                    }
                    if (this.reader.FPGASize <= 0)
                    {
                        error = "Invalid FPGA firmware size";
                        return false;
                    }
                    if (this.reader.FPGAExpSize <= 0)
                    {
                        error = "Invalid FPGA Expansion firmware size";
                        return false;
                    }
                }
                else if (this.reader.PackageType == ePackageType.SettingsUpgrade)
                {
                    // The two inventory lists are read as parallel lists: the position of a name
                    // in the first gives its value in the second.
                    List<string> listOfInfoName = this.mib.Model.Inventory.GetListOfInfoName();
                    List<string> listOfInfo = this.mib.Model.Inventory.GetListOfInfo();
                    int index = listOfInfoName.IndexOf("Serial Number");
                    if (index == -1)
                    {
                        error = "Cannot check serial number of equipment";
                        return false;
                    }
                    // The comparison is an exact, case-sensitive string match between the package
                    // serial number and the equipment's.
                    if (this.reader.SerialNumber != listOfInfo[index])
                    {
                        error = string.Format("This package can be used only on equipment with Serial Number {0}", this.reader.SerialNumber);
                        return false;
                    }
                }
                // Every package must name at least one equipment and, once the equipment is
                // detected, its family.
                string[] equipments = this.reader.Equipments;
                eModuleFamily family;
                string variant;
                this.mib.GetMibFamily(out family, out variant);
                // A package with a null or empty equipment list is always refused. The family
                // check is skipped while no equipment is detected, so such a package passes on the
                // list alone.
                if (equipments == null || equipments.Length < 1 || (this.mib.IsEquipmentDetected && !this.CheckEquipment(family, equipments)))
                {
                    error = "This package contain unknown equipment";
                    return false;
                }
            }
            return read;
        }

        /// <summary>
        /// Loads an S3 file into a new FirmwareLoader. No package checks apply to this path.
        /// </summary>
        private bool OpenS3File(string filePath, out string error)
        {
            this.readerPsu = new FirmwareLoader();
            if (!this.readerPsu.Load(filePath))
            {
                error = "Failed to read S3 file !";
                return false;
            }

            error = String.Empty;
            return true;
        }

        /// <summary>
        /// Maps the detected family to its name and looks for an exact match in the package list.
        /// Families other than the four listed always fail, even if the list names them.
        /// </summary>
        private bool CheckEquipment(eModuleFamily family, string[] equipments)
        {
            string equipmentName;
            switch (family)
            {
                case eModuleFamily.MODULE_3030B:
                    equipmentName = "3030B";
                    break;

                case eModuleFamily.MODULE_3230B:
                    equipmentName = "3230B";
                    break;

                case eModuleFamily.MODULE_3235B:
                    equipmentName = "3235B";
                    break;

                case eModuleFamily.MODULE_5585B:
                    equipmentName = "5585B";
                    break;

                default:
                    return false;
            }
            // Linear search; the first match returns true, so duplicates in the list have no
            // effect.
            int index = 0;
            while (index < equipments.Length)
            {
                if (equipments[index] == equipmentName)
                {
                    return true;
                }
                index++;
            }
            return false;
        }

        private void OnPackageReady(object sender, PackageEventArgs e)
        {}

        /// <summary>
        /// Reports false in every case.
        /// </summary>
        public bool HasSynchronisationFailed
        {
            get {  return false; }
        }

        public int CurrentSizeDownloaded
        {
            get
            {
                return this.nbOfFirmwareBytesSend;
            }
        }

        /// <summary>
        /// Size of the image for the current stage. The PSU loader takes priority whenever it is
        /// set. A missing DSP or FPGA producer gives 0, while the clock producer is read without a
        /// null check.
        /// </summary>
        public int SizeOfFirmware
        {
            get
            {
                // Because readerPsu is never reset, this branch wins for the rest of the object's
                // life once any S3 file has been opened.
                if (this.readerPsu != null)
                {
                    return this.readerPsu.SizeOfFirmware;
                }
                if (this.currentDownloadType == eDownloadType.DSP)
                {
                    if (this.reader.ProducerDSP == null)
                    {
                        return 0;
                    }
                    return this.reader.ProducerDSP.SizeOfFirmware;
                }
                else if (this.currentDownloadType == eDownloadType.FPGA)
                {
                    if (this.reader.ProducerFPGA == null)
                    {
                        return 0;
                    }
                    return this.reader.ProducerFPGA.SizeOfFirmware;
                }
                else if (this.currentDownloadType == eDownloadType.FPGAEXT)
                {
                    if (this.reader.ProducerFPGAExpansion == null)
                    {
                        return 0;
                    }
                    return this.reader.ProducerFPGAExpansion.SizeOfFirmware;
                }
                else if (this.currentDownloadType == eDownloadType.CLOCK_SETTING)
                {
                    return this.reader.ProducerClock.SizeOfFirmware;
                }
                return 0;
            }
        }

        /// <summary>
        /// Forwards to the package reader, so a package must have been opened first.
        /// </summary>
        public bool CanLoadFile
        {
            get { return this.reader.CanLoadFile; }
        }


        public void SetSerialPort(ICMCom port)
        {
            this.com = port;
        }

        /// <summary>
        /// Single outlet for progress. Failure reports in this class pass -1 as the percent and
        /// false for isInProgress.
        /// </summary>
        private void UpdateDownloadStatus(eDownloadStep currentStep, string msg, int percent, bool isInProgress, bool displayError)
        {
            if (this.updateStatusDel != null)
            {
                this.updateStatusDel(currentStep, msg, percent, isInProgress, displayError);
            }
        }

        /// <summary>
        /// Picks the procedure: S3 extension first, then the package type read by OpenFile. The
        /// file argument only decides the S3 branch; package content comes from the reader opened
        /// earlier.
        /// </summary>
        public bool StartDownload(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg)
        {
            // The same extension test as OpenFile, so the S3 path here matches the loader built
            // there.
            if (Path.GetExtension(file).ToUpper().IndexOf("S3") != -1)
            {
                return this.StartPSUUpgrade(file, baudRate, dontChangeBaudRate, updateDel, displayMsg);
            }
            // Any package type other than SettingsUpgrade, including Update, takes the full
            // firmware path.
            if (this.reader.PackageType == ePackageType.SettingsUpgrade)
            {
                return this.StartSettingsUpgrade(file, baudRate, dontChangeBaudRate, updateDel, displayMsg);
            }
            return this.StartFirmwareUpgrade(file, baudRate, dontChangeBaudRate, updateDel, displayMsg);
        }

        /// <summary>
        /// Reads the clock settings from flash, lets the clock producer merge the package settings,
        /// and writes them back only when UpdateSettings reports a change. Progress runs from 10 to
        /// 20 for the read and from 20 to 40 for the write.
        /// </summary>
        private bool StartSettingsUpgrade(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg)
        {
            this.filePath = file;
            this.updateStatusDel = updateDel;

            this.nbOfFirmwareBytesSend = 0;

            this.UpdateDownloadStatus(eDownloadStep.RD_CLOCK_SETTING, "Reading Clock Settings...", 10, true, false);
            if (!this.ReadClockParameters())
            {
                this.UpdateDownloadStatus(eDownloadStep.RD_CLOCK_SETTING, "Read Clock Settings failed...", -1, false, false);
                return false;
            }
            // When UpdateSettings returns false, nothing is written, but the method still ends
            // with the finish reports and returns true.
            if (this.reader.ProducerClock.UpdateSettings())
            {
                if (!this.DownloadFirmware(eDownloadType.CLOCK_SETTING, 20))
                {
                    this.UpdateDownloadStatus(eDownloadStep.DW_CLOCK_SETTING, "Download Clock Settings failed...", -1, false, false);
                    return false;
                }
            }
            // Two finish reports in sequence: the first with displayError set and not in progress,
            // then a final "Download finished" marked in progress.
            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Finishing Download...", 100, false, true);
            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Download finished", 100, true, false);
            return true;
        }

        /// <summary>
        /// Reads the clock settings, rewrites them only if the producer asks for it, then sends
        /// DSP, FPGA and FPGA expansion images in that order. The first failure stops the sequence
        /// and returns false. Each stage covers a 20-point band from its start percent, so progress
        /// runs 40 to 100 overall.
        /// </summary>
        private bool StartFirmwareUpgrade(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg)
        {
            this.filePath = file;
            this.updateStatusDel = updateDel;

            this.nbOfFirmwareBytesSend = 0;

            this.UpdateDownloadStatus(eDownloadStep.RD_CLOCK_SETTING, "Reading Clock Settings...", 10, true, false);
            if (!this.ReadClockParameters())
            {
                this.UpdateDownloadStatus(eDownloadStep.RD_CLOCK_SETTING, "Read Clock Settings failed...", -1, false, false);
                return false;
            }
            // Clock settings are written only when both NeedUpdateClockSettings and UpdateSettings
            // agree; otherwise the clock stage is skipped silently.
            if (this.reader.ProducerClock.NeedUpdateClockSettings)
            {
                if (this.reader.ProducerClock.UpdateSettings())
                {
                    if (!this.DownloadFirmware(eDownloadType.CLOCK_SETTING, 20))
                    {
                        this.UpdateDownloadStatus(eDownloadStep.DW_CLOCK_SETTING, "Download Clock Settings failed...", -1, false, false);
                        return false;
                    }
                }
            }
            // The three image stages must run in this order; a failure in one leaves the later
            // images unsent.
            if (!this.DownloadFirmware(eDownloadType.DSP, 40))
            {
                this.UpdateDownloadStatus(eDownloadStep.DW_DSP, "Downloading DSP Firmware failed...", -1, false, false);
                return false;
            }
            if (!this.DownloadFirmware(eDownloadType.FPGA, 60))
            {
                this.UpdateDownloadStatus(eDownloadStep.DW_DSP, "Downloading FPGA Firmware failed...", -1, false, false);
                return false;
            }
            if (!this.DownloadFirmware(eDownloadType.FPGAEXT, 80))
            {
                this.UpdateDownloadStatus(eDownloadStep.DW_DSP, "Downloading FPGA Expansion Firmware failed...", -1, false, false);
                return false;
            }
            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Finishing Download...", 100, false, true);
            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Download finished", 100, true, false);
            // After success, reads the version text held by the inventory model. If it parses and
            // is below 1.02, for example "1.01", the user is asked to power-cycle the equipment;
            // 1.02 or later, or unparsable text, gives no message.
            int firmwareVersionIndex = this.mib.Model.Inventory.GetListOfInfoName().IndexOf("Firmware Version");
            if (firmwareVersionIndex != -1)
            {
                var firmwareVersion = this.mib.Model.Inventory.GetListOfInfo()[firmwareVersionIndex];
                double version = 0.0;

                // displayMsg is called without a null check, so callers must supply it on this
                // path.
                if (MibConvert.ConvertToDouble(firmwareVersion, out version) && (version < 1.02))
                {
                    displayMsg("Please switch off the equipment in order to restart with the new firmware !");
                }
            }
            return true;
        }

        /// <summary>
        /// Reads clock settings from flash into the clock producer, 0x100 bytes per packet from
        /// address 0x180000. Packet n sits at 0x180000 + n * 0x100, because the address advances on
        /// every iteration, read or skipped. Any flash read error stops the loop and returns false,
        /// leaving the producer partly filled.
        /// </summary>
        protected bool ReadClockParameters()
        {
            byte[] data = null;
            int analysisByte = 10;
            string msg = "Reading Clock Settings...";
            int flashAddress = 0x180000;
            this.reader.ProducerClock.Clear();
            int packetsRead = 0;
            // Packets 0–9 and 0x100–0x127 are read and the rest are skipped, which is 10 + 40 = 50
            // reads; that count is the 50.0 used in the progress formula.
            for (int packetNum = 0; packetNum < 0x200; packetNum++)
            {
                // Skipped packets still move the address forward, so later reads land at their own
                // packet offsets; for example, packet 0x100 is read at 0x190000.
                if (((packetNum >= 10) && (packetNum < 0x100)) || ((packetNum >= 0x128) && (packetNum < 0x200)))
                {
                    flashAddress += 0x100;
                }
                else
                {
                    Console.WriteLine($"Reading Flash at address {flashAddress}...");
                    if (this.mib.ReadFlash(flashAddress, out data).HasError())
                    {
                        return false;
                    }
                    this.reader.ProducerClock.SetDataForPacket(data, packetNum);
                    flashAddress += 0x100;
                    packetsRead++;
                    // Maps reads 1..50 onto 10..20 percent; after 25 reads, progress = (int)(10 +
                    // 10 * 0.5) = 15.
                    int progress = (int)(analysisByte + (10.0 * (packetsRead / 50.0)));
                    this.UpdateDownloadStatus(eDownloadStep.RD_CLOCK_SETTING, msg, progress, true, false);
                }
            }
            return true;
        }

        /// <summary>
        /// Sends one image from its producer. First it announces the download type to the
        /// equipment, then it sends 512-byte pages built from pairs of 256-byte packets and reacts
        /// to each page's reply. percentStart is the start of a 20-point progress band. An unknown
        /// type or a refused announcement returns false before any page is sent.
        /// </summary>
        protected bool DownloadFirmware(eDownloadType type, int percentStart)
        {
            IDownloadProducer323XB producer;
            int progress;
            // Recorded before sending so that SizeOfFirmware reports this image while the loop
            // runs.
            this.currentDownloadType = type;
            this.nbOfFirmwareBytesSend = 0;
            string msg = "";

            switch (type)
            {
                case eDownloadType.DSP:
                    producer = this.reader.ProducerDSP;
                    msg = "Downloading DSP Firmware...";
                    this.UpdateDownloadStatus(eDownloadStep.DW_DSP, msg, 40, true, false);
                    if (this.mib.SendDownload(true, eDownloadType.DSP).HasError())
                    {
                        return false;
                    }
                    break;

                case eDownloadType.FPGA:
                    producer = this.reader.ProducerFPGA;
                    msg = "Downloading FPGA Firmware...";
                    this.UpdateDownloadStatus(eDownloadStep.DW_DSP, msg, 60, true, false);
                    if (this.mib.SendDownload(true, eDownloadType.FPGA).HasError())
                    {
                        return false;
                    }
                    break;

                case eDownloadType.FPGAEXT:
                    producer = this.reader.ProducerFPGAExpansion;
                    msg = "Downloading FPGA Expansion Firmware...";
                    this.UpdateDownloadStatus(eDownloadStep.DW_DSP, msg, 80, true, false);
                    if (this.mib.SendDownload(true, eDownloadType.FPGAEXT).HasError())
                    {
                        return false;
                    }
                    break;

                case eDownloadType.CLOCK_SETTING:
                    producer = this.reader.ProducerClock;
                    msg = "Downloading Clock Settings...";
                    this.UpdateDownloadStatus(eDownloadStep.DW_CLOCK_SETTING, msg, 20, true, false);
                    if (this.mib.SendDownload(true, eDownloadType.CLOCK_SETTING).HasError())
                    {
                        return false;
                    }
                    break;

                default:
                    return false;
            }
            // Steps two packets at a time because each page holds two packets.
            for (int packetNum = 0; packetNum < producer.NbPacket; packetNum += 2)
            {
                // DataForPacket is read at index 0..0xFF, so each packet must provide at least
                // 0x100 bytes.
                byte[] page = new byte[0x200];
                for (int index = 0; index < 0x100; index++)
                {
                    page[index] = producer.DataForPacket(packetNum)[index];
                }
                // With an odd packet count, the last page holds one packet and its upper half is
                // filled with 0xFF; 5 packets give pages (0,1), (2,3) and (4, padding).
                if ((packetNum + 1) < producer.NbPacket)
                {
                    for (int j = 0; j < 0x100; j++)
                    {
                        page[j + 0x100] = producer.DataForPacket(packetNum + 1)[j];
                    }
                }
                else
                {
                    for (int k = 0; k < 0x100; k++)
                    {
                        page[k + 0x100] = 0xff;
                    }
                }
                eDownloadError error = this.SendPage(page);
                // Counted as soon as a page is sent, whatever the reply, so a repeated page is
                // counted again.
                this.nbOfFirmwareBytesSend += 0x200;
                double packetFraction = ((double)packetNum) / producer.NbPacket;
                // Uses the index of the page just sent. With 100 packets and percentStart 40,
                // packet 50 gives (int)(40 + 20 * 0.5) = 50.
                progress = (int)(percentStart + (20.0 * packetFraction));
                // A timeout aborts the whole download. A request to reflash all restarts from the
                // first packet; every other result lets the loop go on to the next page.
                switch (error)
                {
                    case eDownloadError.NO_ERROR:
                        this.UpdateDownloadStatus(eDownloadStep.DW_DSP, msg, progress, true, false);
                        break;

                    case eDownloadError.REFLASH_PAGE:
                        break;

                    case eDownloadError.REFLASH_ALL:
                        // Set to -2 so the loop's += 2 brings it back to packet 0 and the whole
                        // image is sent again.
                        packetNum = -2;
                        break;

                    case eDownloadError.SEND_PAGE_ERROR:
                        break;

                    case eDownloadError.SEND_PAGE_TIMEOUT:
                        return false;

                    case eDownloadError.VERIFY_ERROR:
                        break;

                    case eDownloadError.SECTOR_ERASE_ERROR:
                        break;
                }
            }
            // Reached only when every page has been sent without a timeout.
            this.com.SetIsDownloading(false);
            return true;
        }

        /// <summary>
        /// Builds one 514-byte frame: a fixed leading byte, the 512 data bytes, then an XOR
        /// checksum over the data bytes only. It waits up to 10 seconds for a one-byte reply code.
        /// A failed write and a missing reply both return SEND_PAGE_TIMEOUT, which ends the whole
        /// image download.
        /// </summary>
        private eDownloadError SendPage(byte[] data)
        {
            int index;
            // The frame size is fixed, so data must be exactly 512 bytes; DownloadFirmware always
            // builds pages of that size.
            byte[] frame = new byte[514];
            frame[0] = 0x55;
            for (index = 0; index < data.Length; index++)
            {
                frame[index + 1] = data[index];
            }
            // The leading byte is not part of the checksum; for data bytes 0x01, 0x02, 0x04 and
            // zeros, the checksum would be 0x07.
            byte checksum = 0;
            for (index = 0; index < data.Length; index++)
            {
                checksum = (byte)(checksum ^ data[index]);
            }
            frame[513] = checksum;
            // One reply byte completes the exchange; this overrides whatever length the last
            // exchange left.
            this.nbOfDataToReceived = 1;
            // The event and buffer are reset before writing so that a late byte or signal from an
            // earlier exchange cannot satisfy this wait.
            this.dataReceived.Reset();
            this.receivedData.Clear();
            if (!this.com.Write(frame, 0, frame.Length))
            {
                return eDownloadError.SEND_PAGE_TIMEOUT;
            }
            // 0x2710 is 10000 milliseconds.
            if (this.dataReceived.WaitOne(0x2710, false))
            {
                // Reply codes 1 and 3 both ask for the page again, 2 for the whole image, and any
                // code other than 0–3 is a page error; the download loop goes on after all except
                // timeout.
                switch (this.receivedData[0])
                {
                    case 0:
                        return eDownloadError.NO_ERROR;

                    case 1:
                        return eDownloadError.REFLASH_PAGE;

                    case 2:
                        return eDownloadError.REFLASH_ALL;

                    case 3:
                        return eDownloadError.REFLASH_PAGE;

                    default:
                        return eDownloadError.SEND_PAGE_ERROR;
                }
            }
            return eDownloadError.SEND_PAGE_TIMEOUT;
        }

        /// <summary>
        /// Entry point for each received byte. It stores the byte and wakes the waiting exchange
        /// once the expected count is reached. Extra bytes keep being stored and re-signal the
        /// event.
        /// </summary>
        public void AnalyzeByteDWNLD(int readByte)
        {
            this.receivedData.Add(readByte);
            if (this.receivedData.Count >= this.nbOfDataToReceived)
            {
                this.dataReceived.Set();
            }
        }


        /// <summary>
        /// Programs the PSU. It puts the link into host mode, configures the LEDs, switches to PSU
        /// download, jumps to the bootloader when an application answers, and checks communication.
        /// Then it announces the packet count, erases the sectors for the image type, writes every
        /// packet, resets the PSU and the control clock, and reopens the port. Each step aborts on
        /// failure and reports -1. Progress: erase 5–30, programming 30–90, then fixed steps at 90,
        /// 92, 95 and 100.
        /// </summary>
        private bool StartPSUUpgrade(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg)
        {
            this.filePath = file;
            this.updateStatusDel = updateDel;
            this.nbOfFirmwareBytesSend = 0;
            this.UpdateDownloadStatus(eDownloadStep.PSU, "Start download PSU Firmware...", 5, true, false);

            // Marks the link as downloading before any command byte is written; this method does
            // not clear the flag on any path.
            this.com.SetIsDownloading(true);
            if (!this.SwitchFPGAInHostMode())
            {
                this.UpdateDownloadStatus(eDownloadStep.PSU, "Start download PSU Firmware failed...", -1, false, false);
                return false;
            }

            if (!this.ConfigureLedDownload())
            {
                this.UpdateDownloadStatus(eDownloadStep.PSU, "Start download PSU Firmware failed...", -1, false, false);
                return false;
            }

            bool validApplication;
            if (!this.SwitchFPGAInPSUDownload(out validApplication))
            {
                this.UpdateDownloadStatus(eDownloadStep.PSU, "Start download PSU Firmware failed...", -1, false, false);
                return false;
            }
            // The jump is attempted only when SwitchFPGAInPSUDownload reports a valid application;
            // otherwise the method goes straight on to the sector choice.
            if (validApplication && this.JumpPSUInBootloader() != eDownloadError.NO_ERROR)
            {
                this.UpdateDownloadStatus(eDownloadStep.PSU, "Start download PSU Firmware failed...", -1, false, false);
                return false;
            }

            eDownloadType appType = this.readerPsu.GetTypeOfDownload();
            int firstSector;
            int lastSector;

            // An application image uses sectors 0–1; any other type uses 2–7. StartPSUDownload
            // later refuses types other than PSU_APP and PSU_LOADER.
            if (appType == eDownloadType.PSU_APP)
            {
                firstSector = 0;
                lastSector = 1;
            }
            else
            {
                firstSector = 2;
                lastSector = 7;
            }

            if (this.CheckPSUComm() != eDownloadError.NO_ERROR)
            {
                this.UpdateDownloadStatus(eDownloadStep.PSU, "Check PSU Communication failed...", -1, false, false);
                return false;
            }

            if (this.StartPSUDownload(this.readerPsu.GetNbPacket(), appType) != eDownloadError.NO_ERROR)
            {
                this.UpdateDownloadStatus(eDownloadStep.PSU, "Start download PSU Firmware failed...", -1, false, false);
                return false;
            }

            // Divides 25 points over the sectors: 2 sectors give 12.5 each, reported as 17 then
            // 30; 6 sectors give about 4.17 each.
            double percent = 25.0 / ((lastSector - firstSector) + 1);
            double progress = 5.0;
            this.UpdateDownloadStatus(eDownloadStep.BOOT_ERASE_FLASH, "Erasing Flash...", 5, true, false);
            for (int i = firstSector; i <= lastSector; i++)
            {
                if (this.EraseSector(i) != eDownloadError.NO_ERROR)
                {
                    this.UpdateDownloadStatus(eDownloadStep.BOOT_ERASE_FLASH, "Erase sector failed...", -1, false, false);
                    return false;
                }

                progress += percent;
                this.UpdateDownloadStatus(eDownloadStep.BOOT_ERASE_FLASH, "Erasing Flash...", (int)progress, true, false);
            }

            // Spreads 60 points over the packets; 120 packets give 0.5 each, so progress ends at
            // 90. The counter is cleared again because erasing sends no firmware bytes.
            percent = 60.0 / this.readerPsu.GetNbPacket();
            progress = 30;
            this.nbOfFirmwareBytesSend = 0;
            this.UpdateDownloadStatus(eDownloadStep.DW_DSP, "Programming Flash...", 30, true, false);
            for (int i = 0; i < this.readerPsu.GetNbPacket(); i++)
            {
                Packet packet = this.readerPsu.GetPacket(i);
                if (DownloadPSUFirmware(packet) != eDownloadError.NO_ERROR)
                {
                    this.UpdateDownloadStatus(eDownloadStep.DW_DSP, "Programming Flash failed...", -1, false, false);
                    return false;
                }

                progress += percent;
                this.UpdateDownloadStatus(eDownloadStep.DW_DSP, "Programming Flash...", (int)progress, true, false);
            }
            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Reset PSU card...", 90, true, false);
            if (!this.ResetPSU())
            {
                this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Reset PSU card failed...", -1, false, false);
                return false;
            }

            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Reset Control Clock card...", 92, true, false);
            if (!this.ResetControlClock())
            {
                this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Reset Control Clock card failed...", -1, false, false);
                return false;
            }

            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Wait for complete Restart...", 95, true, false);
            // Waits 8 seconds for the equipment to restart before the port is reopened.
            Thread.Sleep(8000);
            this.com.CloseConnection();
            // Reopens the same port at 9600 baud, 8 data bits, no parity and two stop bits.
            this.com.SetComPort(this.com.ComPort, 9600, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.Two);
            if (!this.com.OpenConnection())
            {
                // A failed reopen is only logged; the method still reports completion and returns
                // true.
                this.AddDebugLog("Error cannot open com port after download", System.Environment.StackTrace);
            }

            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Finishing Download...", 100, false, true);
            this.UpdateDownloadStatus(eDownloadStep.DOWNLOAD_FINISH, "Download finished", 100, true, false);
            return true;
        }

        /// <summary>
        /// Writes a command and, when ansLength is positive, waits up to 2 seconds for that many
        /// reply bytes, then copies them out. With ansLength 0 it returns true right after a
        /// successful write, and answer stays null. Only the first ansLength bytes are copied;
        /// extra bytes remain in receivedData.
        /// </summary>
        private bool SendReceive(byte[] toSend, out byte[] answer, int ansLength)
        {
            answer = null;
            this.nbOfDataToReceived = ansLength;
            // Cleared before writing so that only bytes that arrive after this command count
            // toward the reply.
            this.dataReceived.Reset();
            this.receivedData.Clear();
            if (!this.com.Write(toSend, 0, toSend.Length))
            {
                return false;
            }
            if (ansLength > 0)
            {
                if (this.dataReceived.WaitOne(2000, false))
                {
                    answer = new byte[ansLength];
                    for (int i = 0; i < ansLength; i++)
                    {
                        answer[i] = (byte)this.receivedData[i];
                    }
                    return true;
                }
                return false;
            }
            return true;
        }


        /// <summary>
        /// Sends a one-byte command and succeeds if any one-byte reply arrives; the reply's value
        /// is not checked.
        /// </summary>
        private bool SwitchFPGAInHostMode()
        {
            byte[] toSend = new byte[1];
            toSend[0] = 0xF0;

            byte[] ans;
            return this.SendReceive(toSend, out ans, 1);
        }

        /// <summary>
        /// Read-modify-write. It reads a 16-bit value from the first two bytes of a four-byte
        /// reply, sets bits 4–6 (OR with 112), and writes it back with the second command byte
        /// changed from 0x20 to 0xA0. For example, a read value of 0x0005 is written back as
        /// 0x0075.
        /// </summary>
        private bool ConfigureLedDownload()
        {
            byte[] toSend = new byte[4];
            toSend[0] = 0x62;
            toSend[1] = 0x20;
            toSend[2] = 0;
            toSend[3] = 0;

            byte[] ans;
            byte[] temp = new byte[2];
            if (!this.SendReceive(toSend, out ans, 4))
            {
                return false;
            }
            temp[0] = ans[0];
            temp[1] = ans[1];
            // The same ByteConvert byte-order flag is used for reading and writing, so the value
            // goes back in the layout it came in.
            ushort send = (ushort)(ByteConvert.BytesToUInt16(temp, true) | 112);
            toSend[0] = 0x62;
            toSend[1] = 0xA0;
            temp = ByteConvert.UInt16ToBytes(send, true);
            toSend[2] = temp[0];
            toSend[3] = temp[1];
            // The second reply must arrive, but its content is ignored.
            if (!this.SendReceive(toSend, out ans, 4))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a one-byte command and, if answered, a two-byte command without waiting for a
        /// reply. validApplication tells the caller whether to jump to the bootloader. No answer to
        /// the first command is treated as success with validApplication false.
        /// </summary>
        private bool SwitchFPGAInPSUDownload(out bool validApplication)
        {
            byte[] toSend = new byte[1];
            toSend[0] = 0xF5;

            byte[] ans;
            // A missing reply here does not fail the method; the caller then skips the bootloader
            // jump.
            if (!this.SendReceive(toSend, out ans, 1))
            {
                validApplication = false;
                return true;
            }

            toSend = new byte[2];
            toSend[0] = 0x0A;
            toSend[1] = 0x00;
            // Only a failed write of the second command makes the method return false.
            if (!this.SendReceive(toSend, out ans, 0))
            {
                validApplication = true;
                return false;
            }
            // Waits 50 milliseconds, then discards any bytes that arrived, so they cannot be read
            // as the start of the next reply.
            Thread.Sleep(50);
            this.receivedData.Clear();
            validApplication = true;
            return true;
        }

        /// <summary>
        /// Expects exactly the two-byte reply 0x0C, 0x10; a missing reply or any other pair is an
        /// error.
        /// </summary>
        private eDownloadError JumpPSUInBootloader()
        {
            byte[] toSend = new byte[1];
            toSend[0] = 0x0B;

            byte[] ans;
            if (!this.SendReceive(toSend, out ans, 2))
            {
                return eDownloadError.ERROR;
            }

            // Both bytes must match; a reply of 0x0C followed by anything but 0x10 still fails.
            if ((ans[0] != 0x0C) || (ans[1] != 0x10))
            {
                return eDownloadError.ERROR;
            }

            return eDownloadError.NO_ERROR;
        }

        /// <summary>
        /// Erases one sector. Frames in this protocol share one layout: three header bytes, where
        /// the third holds the total frame length (6 here), then the parameters, an XOR checksum of
        /// all preceding bytes, and a closing 0x0F. The reply's first byte is the command byte plus
        /// one, and its second is a status.
        /// </summary>
        private eDownloadError EraseSector(int sector)
        {
            byte[] toSend = new byte[6];
            toSend[0] = 0x35;
            toSend[1] = 0x01;
            toSend[2] = 0x06;
            toSend[3] = (byte)sector;

            int index;
            // Checksum over the three header bytes and the sector number only; the trailer byte is
            // not included.
            byte chk = 0x00;
            for (index = 0; index < 4; index++)
            {
                chk = (byte)(chk ^ toSend[index]);
            }
            toSend[4] = chk;
            toSend[5] = 0x0F;

            byte[] ans;
            bool rejected;
            int nbRetry = 0;
            // A reply with status 0xF9 resends the same frame; the second such reply gives an
            // error, so the frame is sent at most twice.
            do
            {
                rejected = false;
                if (!this.SendReceive(toSend, out ans, 2))
                {
                    return eDownloadError.ERROR;
                }

                // On retry, nbRetry goes 0 → 1 and the loop repeats; on the second rejection it
                // reaches 2 and the method returns.
                if ((ans[0] == 0x36) && (ans[1] == 0xF9))
                {
                    rejected = true;
                    nbRetry++;
                    if (nbRetry >= 2)
                    {
                        return eDownloadError.ERROR;
                    }
                }
            }
            while (rejected);

            // A reply for another command is an error before its status is examined.
            if (ans[0] != 0x36)
            {
                return eDownloadError.ERROR;
            }

            switch (ans[1])
            {
                case 0x10:
                    return eDownloadError.NO_ERROR;

                case 0x11:
                    return eDownloadError.CSM_LOCKED;

                case 0x12:
                    return eDownloadError.INVALID_ADDRESS;

                case 0x13:
                    return eDownloadError.INVALID_ADDRESS;

                case 0x14:
                    return eDownloadError.FAIL_PRECONDITION;

                case 0x15:
                    return eDownloadError.FAIL_ERASE;

                case 0x16:
                    return eDownloadError.FAIL_COMPACT;

                case 0x17:
                    return eDownloadError.FAIL_PRECOMPACT;
            }

            return eDownloadError.ERROR;
        }

        /// <summary>
        /// Checks the PSU link with a five-byte frame in the shared layout. It accepts a reply
        /// whose first byte is 0x37 and whose fourth byte is 0x10. It makes up to four attempts,
        /// sleeping 500 milliseconds after each failed one, whether no reply or a wrong one.
        /// </summary>
        private eDownloadError CheckPSUComm()
        {
            byte[] toSend = new byte[5];
            toSend[0] = 0x36;
            toSend[1] = 0x00;
            toSend[2] = 0x05;

            int index;
            byte chk = 0x00;
            for (index = 0; index < 3; index++)
            {
                chk = (byte)(chk ^ toSend[index]);
            }
            toSend[3] = chk;
            toSend[4] = 0x0F;

            byte[] ans;
            // Counts down from 4, so the loop sends at most four times before returning an error.
            int nbRetry = 4;

            do
            {
                if (this.SendReceive(toSend, out ans, 4))
                {
                    // Bytes 1 and 2 of the four-byte reply are not checked.
                    if ((ans[0] == 0x37) && (ans[3] == 0x10))
                    {
                        return eDownloadError.NO_ERROR;
                    }

                    nbRetry--;
                }
                else
                {
                    nbRetry--;
                }

                Thread.Sleep(500);
            }
            while (nbRetry > 0);

            return eDownloadError.ERROR;
        }

        /// <summary>
        /// Announces the image type and packet count before any sector is erased or written.
        /// Parameter byte 3 is 0 for an application and 1 for a loader; any other type returns an
        /// error without sending. It uses the same reject-and-resend rule as EraseSector and
        /// expects the reply 0x32, 0x10.
        /// </summary>
        private eDownloadError StartPSUDownload(ushort nbPacket, eDownloadType appType)
        {
            byte[] toSend = new byte[8];
            toSend[0] = 0x31;
            toSend[1] = 0x01;
            toSend[2] = 0x08;
            if (appType == eDownloadType.PSU_APP)
            {
                toSend[3] = 0x00;
            }
            else if (appType == eDownloadType.PSU_LOADER)
            {
                toSend[3] = 0x01;
            }
            else
            {
                return eDownloadError.ERROR;
            }

            // The packet count fills bytes 4 and 5 in ByteConvert's chosen order; the checksum
            // then covers bytes 0–5.
            byte[] temp = ByteConvert.UInt16ToBytes(nbPacket, true);
            toSend[4] = temp[0];
            toSend[5] = temp[1];

            int index;
            byte chk = 0x00;
            for (index = 0; index < 6; index++)
            {
                chk = (byte)(chk ^ toSend[index]);
            }
            toSend[6] = chk;
            toSend[7] = 0x0F;

            byte[] ans;
            bool rejected;
            int nbRetry = 0;
            // A 0xF9 status resends the frame once; a second rejection returns an error.
            do
            {
                rejected = false;
                if (!this.SendReceive(toSend, out ans, 2))
                {
                    return eDownloadError.ERROR;
                }
                if ((ans[0] == 0x32) && (ans[1] == 0xF9))
                {
                    rejected = true;
                    nbRetry++;
                    if (nbRetry >= 2)
                    {
                        return eDownloadError.ERROR;
                    }
                }
            }
            while (rejected);

            if ((ans[0] != 0x32) || (ans[1] != 0x10))
            {
                return eDownloadError.ERROR;
            }

            return eDownloadError.NO_ERROR;
        }

        /// <summary>
        /// Writes one packet at its four-byte address. The frame holds three header bytes, the
        /// address, a 16-bit count of 16-bit words, the data, an XOR checksum and 0x0F. Replies
        /// follow the reject-and-resend rule, and status bytes map to specific errors.
        /// </summary>
        private eDownloadError DownloadPSUFirmware(Packet packet)
        {
            byte[] data = packet.Data;
            byte[] address = packet.Address;

            // Eleven fixed bytes surround the data: 3 header, 4 address, 2 word count, 1 checksum,
            // 1 trailer. A 32-byte packet gives a 43-byte frame.
            byte msgLength = (byte)(11 + (byte)data.Length);
            byte[] toSend = new byte[msgLength];
            toSend[0] = 0x32;
            toSend[1] = 0x01;
            toSend[2] = msgLength;
            toSend[3] = address[0];
            toSend[4] = address[1];
            toSend[5] = address[2];
            toSend[6] = address[3];
            // Counts 16-bit words, so 32 data bytes are announced as 16; the division drops a
            // trailing odd byte from the count, but the byte is still sent.
            byte[] temp = ByteConvert.UInt16ToBytes((ushort)(data.Length / 2), true);
            toSend[7] = temp[0];
            toSend[8] = temp[1];
            int index;
            for (index = 0; index < data.Length; index++)
            {
                toSend[9 + index] = data[index];
            }
            byte chk = 0x00;
            // The checksum covers everything from the first header byte to the last data byte.
            for (index = 0; index < (data.Length + 9); index++)
            {
                chk = (byte)(chk ^ toSend[index]);
            }
            toSend[9 + data.Length] = chk;
            toSend[10 + data.Length] = 0x0F;

            // Bytes are counted once the frame is built, before any reply, so a packet that then
            // fails is still included.
            this.nbOfFirmwareBytesSend += data.Length;

            byte[] ans;
            bool rejected;
            int nbRetry = 0;
            // The same rule as the other commands: one resend on a 0xF9 status, then an error.
            do
            {
                rejected = false;
                if (!this.SendReceive(toSend, out ans, 2))
                {
                    return eDownloadError.ERROR;
                }
                if ((ans[0] == 0x33) && (ans[1] == 0xF9))
                {
                    rejected = true;
                    nbRetry++;
                    if (nbRetry >= 2)
                    {
                        return eDownloadError.ERROR;
                    }
                }
            }
            while (rejected);

            if (ans[0] != 0x33)
            {
                return eDownloadError.ERROR;
            }

            switch (ans[1])
            {
                case 0x10:
                    return eDownloadError.NO_ERROR;

                case 0x11:
                    return eDownloadError.CSM_LOCKED;

                case 0x12:
                    return eDownloadError.INVALID_ADDRESS;

                case 0x18:
                    return eDownloadError.FAIL_PROGRAM;

                case 0x19:
                    return eDownloadError.ZERO_BIT_ERROR;
            }

            return eDownloadError.ERROR;
        }

        /// <summary>
        /// Sends the PSU reset frame in the shared layout and accepts only the reply 0x34, 0x10,
        /// with at most one resend after a 0xF9 status.
        /// </summary>
        private bool ResetPSU()
        {
            byte[] toSend = new byte[5];
            toSend[0] = 0x33;
            toSend[1] = 0x01;
            toSend[2] = 0x05;

            int index;
            byte chk = 0x00;
            for (index = 0; index < 3; index++)
            {
                chk = (byte)(chk ^ toSend[index]);
            }
            toSend[3] = chk;
            toSend[4] = 0x0F;

            byte[] ans;
            bool rejected;
            int nbRetry = 0;
            do
            {
                rejected = false;
                if (!this.SendReceive(toSend, out ans, 2))
                {
                    return false;
                }
                if ((ans[0] == 0x34) && (ans[1] == 0xF9))
                {
                    rejected = true;
                    nbRetry++;
                    if (nbRetry >= 2)
                    {
                        return false;
                    }
                }
            }
            while (rejected);

            if ((ans[0] != 0x34) || (ans[1] != 0x10))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a single command byte without waiting for a reply; only a failed write returns
        /// false.
        /// </summary>
        private bool ResetControlClock()
        {
            byte[] toSend = new byte[1];
            toSend[0] = 0xF6;

            byte[] ans;
            if (!this.SendReceive(toSend, out ans, 0))
            {
                return false;
            }

            return true;
        }
    }
}
