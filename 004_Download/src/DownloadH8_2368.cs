/*
 * Drives a serial firmware download to a device through a fixed sequence of request and
 * acknowledge exchanges: synchronisation, processor and clock selection, baud rate change, flash
 * erase, programming mode, 128-byte packet writes, end of programming, and a read-back
 * verification. Each exchange clears receivedData, resets the dataReceived event, writes bytes
 * through com and then waits. Incoming bytes arrive through AnalyzeByteDWNLD, which fills
 * receivedData and signals the event once nbOfDataToReceived bytes are held. Firmware blocks and
 * their addresses come from a DownloadProducerH8_2368 created by OpenFile or by the file-path
 * constructor. SetSerialPort and a loaded file are both needed before StartDownload, which runs
 * the steps in order and reports progress through the caller's delegate.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Diagnostics;

namespace Download
{
    /// <summary>
    /// All protocol steps share receivedData, dataReceived and nbOfDataToReceived, and each one
    /// clears the buffer and resets the event before writing, so a reply is matched only against
    /// the most recent request.
    /// </summary>
    public class DownloadH8_2368 : CMObject, ICMDownload, IDisposable
    {
        #region Constructor / Destructor...

        /// <summary>
        /// Leaves canOpenFile false and producer unset; OpenFile must be called before
        /// StartDownload, and CanLoadFile keeps reporting false even after that call.
        /// </summary>
        public DownloadH8_2368(ICommonMib mib, IDebugLog debugLog)
            : base(debugLog)
        {
            hasSynchroFailed = false;
            this.mib = mib;
            receivedData = new List<int>();
            dataReceived = new AutoResetEvent(false);
            nbOfDataToReceived = 1;
            canOpenFile = false;

            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        /// <summary>
        /// Loads the firmware at once, and CanLoadFile then reports whether the producer could open
        /// the file; the error text from OpenFile is discarded.
        /// </summary>
        public DownloadH8_2368(ICommonMib mib, string filePath, IDebugLog debugLog)
            : base(debugLog)
        {
            hasSynchroFailed = false;
            this.mib = mib;
            receivedData = new List<int>();
            dataReceived = new AutoResetEvent(false);
            nbOfDataToReceived = 1;
            string error;
            canOpenFile = this.OpenFile(filePath, out error);

            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        ~DownloadH8_2368()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the Dispose() path closes the wait handle, while the finalizer path just marks the
        /// object disposed; the disposed flag makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if(disposing)
                {
                    dataReceived.Close();
                }
                disposed = true;
            }
        }

        #endregion

        #region Internals vars

        private bool disposed = false;
        /// <summary>
        /// Wait used for every reply except the flash erase, which waits 10000 ms.
        /// </summary>
        private int timeout = 2000;     // In ms
        private List<int> receivedData;
        /// <summary>
        /// Auto-reset, so one successful WaitOne consumes the signal and the next step must wait
        /// for fresh bytes.
        /// </summary>
        private AutoResetEvent dataReceived;
        private ICMCom com;
        /// <summary>
        /// Bytes that must be held before the event is signalled: 1 for the single-byte
        /// acknowledgements, raised to 134 for the whole read-back reply during VerifyFlash.
        /// </summary>
        private int nbOfDataToReceived;
        private bool canOpenFile;
        private DownloadProducerH8_2368 producer;
        /// <summary>
        /// Set on any synchronisation failure and never cleared after construction, so it stays
        /// true even when a later retry succeeds.
        /// </summary>
        private bool hasSynchroFailed;
        private ICommonMib mib;

        private DelUpdateDownloadStatus updateStatusDel;
        /// <summary>
        /// Bytes acknowledged during the download, then reused as the count of bytes verified; read
        /// through CurrentSizeDownloaded.
        /// </summary>
        private int nbOfFirmwareBytesSend;

        #endregion

        #region Internal methodes...

        /// <summary>
        /// Progress is dropped, with a debug log entry, when StartDownload has not yet stored a
        /// delegate.
        /// </summary>
        private void UpdateDownloadStatus(eDownloadStep currentStep, string msg, int percent, bool isInProgress, bool displayError)
        {
            if(updateStatusDel != null)
            {
                updateStatusDel(currentStep, msg, percent, isInProgress, displayError);;
            }
            else
            {
                AddDebugLog("updateStatusDel == null", Environment.StackTrace);
            }
        }

        /// <summary>
        /// Two-phase handshake: bursts of 20 zero bytes until the device answers with 0x00, then a
        /// single 0x55 that must be answered with 0xE6.
        /// </summary>
        protected bool SynchronizeForDownload()
        {
            receivedData.Clear();
            dataReceived.Reset();
            // Resets the threshold to 1, so a value of 134 left from VerifyFlash cannot hold back
            // the single-byte replies here.
            nbOfDataToReceived = 1;
            byte[] cmd = new byte[20];
            int i;

            bool synchroForDownload = false;
            int counter = 0;
            // counter grows on every pass, a successful one included, so success counts only
            // within the first three passes; the fourth pass ends in failure whatever the reply.
            while (synchroForDownload == false)
            {
                for (i = 0; i < 20; i++)
                    cmd[i] = 0x00;
                if (com.Write(cmd, 0, 20) == false)
                {
                    AddDebugLog("Synchronize for Download failed (write error) !", Environment.StackTrace);
                    hasSynchroFailed = true;
                    return false;
                }
                // A timeout, or a single non-zero byte, leaves synchroForDownload false and the
                // loop sends another burst.
                if (dataReceived.WaitOne(timeout, false) == true)
                {
                    // Accepted replies are exactly one 0x00, or two bytes whose second is 0x00;
                    // any other reply of two or more bytes aborts at once.
                    if ((receivedData[0] == 0x00) && (receivedData.Count == 1))
                    {
                        synchroForDownload = true;
                    }
                    else if ((receivedData.Count == 2) && (receivedData[1] == 0x00))
                    {
                        synchroForDownload = true;
                    }
                    else if (receivedData.Count > 1)
                    {
                        AddDebugLog("Synchronize for Download failed (bad response) !", Environment.StackTrace);
                        hasSynchroFailed = true;
                        return false;
                    }
                }

                counter++;
                if(counter > 3)
                {
                    AddDebugLog("Synchronize for Download failed (no response) !", Environment.StackTrace);
                    hasSynchroFailed = true;
                    return false;
                }
            }

            receivedData.Clear();
            dataReceived.Reset();
            // Only the first byte of the reused 20-byte buffer is sent.
            cmd[0] = 0x55;
            if (com.Write(cmd, 0, 1) == false)
            {
                AddDebugLog("Synchronize for Download failed (write error) !", Environment.StackTrace);
                hasSynchroFailed = true;
                return false;
            }
            if (dataReceived.WaitOne(timeout, false) == true)
            {
                if ((receivedData[0] == 0xE6) && (receivedData.Count == 1))
                {
                    return true;
                }
                else if (receivedData[receivedData.Count - 1] == 0xE6)
                {
                    return true;
                }
                else
                {
                    AddDebugLog("Synchronize for Download failed (invalid response, send 0x55) !", Environment.StackTrace);
                    hasSynchroFailed = true;
                    return false;
                }
            }
            AddDebugLog("Synchronize for Download failed (timeout, send 0x55) !", Environment.StackTrace);
            hasSynchroFailed = true;
            return false;
        }

        /// <summary>
        /// Sends the fixed selection frame and expects a lone 0x06; the clock, erase, mode and
        /// finish steps use the same reply check.
        /// </summary>
        protected bool SelectionOfUP()
        {
            receivedData.Clear();
            dataReceived.Reset();
            byte[] cmd ={ 0x10, 0x04, 0x30, 0x61, 0x30, 0x31, 0xFA };
            if (com.Write(cmd, 0, 7) == false)
            {
                AddDebugLog("Selection for UP (write error) !", Environment.StackTrace);
                return false;
            }
            if (dataReceived.WaitOne(timeout, false) == true)
            {
                if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                {
                    return true;
                }
                else
                {
                    AddDebugLog("Selection for UP (bad response) !", Environment.StackTrace);
                    return false;
                }
            }
            AddDebugLog("Selection of UP (no response) !", Environment.StackTrace);
            return false;
        }

        protected bool SelectionOfClockMode()
        {
            receivedData.Clear();
            dataReceived.Reset();
            byte[] cmd ={ 0x11, 0x01, 0x00, 0xEE };
            if (com.Write(cmd, 0, 4) == false)
            {
                AddDebugLog("Selection of Clock Mode (write error) !", Environment.StackTrace);
                return false;
            }
            if (dataReceived.WaitOne(timeout, false) == true)
            {
                if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                {
                    return true;
                }
                else
                {
                    AddDebugLog("Selection of Clock Mode (bad response) !", Environment.StackTrace);
                    return false;
                }
            }
            AddDebugLog("Selection of Clock Mode (no response) !", Environment.StackTrace);
            return false;
        }

        /// <summary>
        /// Each supported rate has its own fixed 9-byte frame; any other value fails before
        /// anything is written.
        /// </summary>
        protected bool SelectionOfBaudRate(eBaudRate baudRate)
        {
            byte[] cmd;
            switch (baudRate)
            {
                case eBaudRate.Baud_9600:
                    cmd = new byte[9] { 0x3F, 0x06, 0x00, 0x60, 0x07, 0xD0, 0x01, 0x01, 0x82 };
                    break;
                case eBaudRate.Baud_19200:
                    cmd = new byte[9] { 0x3F, 0x06, 0x00, 0xC0, 0x07, 0xD0, 0x01, 0x01, 0x22 };
                    break;
                case eBaudRate.Baud_28800:
                    cmd = new byte[9] { 0x3F, 0x06, 0x01, 0x20, 0x07, 0xD0, 0x01, 0x01, 0xC1 };
                    break;
                case eBaudRate.Baud_38400:
                    cmd = new byte[9] { 0x3F, 0x06, 0x01, 0x80, 0x07, 0xD0, 0x01, 0x01, 0x61 };
                    break;
                case eBaudRate.Baud_57600:
                    cmd = new byte[9] { 0x3F, 0x06, 0x02, 0x40, 0x07, 0xD0, 0x01, 0x01, 0xA0 };
                    break;
                default:
                    AddDebugLog("Selection of baud rate failed (invalid baud rate) !", Environment.StackTrace);
                    return false;
            }

            receivedData.Clear();
            dataReceived.Reset();
            if (com.Write(cmd, 0, 9) == false)
            {
                AddDebugLog("Selection of Baud Rate failed (write error) !", Environment.StackTrace);
                return false;
            }
            if (dataReceived.WaitOne(timeout, false) == true)
            {
                if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                {
                    receivedData.Clear();
                    dataReceived.Reset();

                    // After the device accepts, the host side is switched too: at 9600 the port
                    // stays as it is, otherwise it is closed and reopened at the new rate before
                    // the confirmation byte is sent.
                    if(baudRate != eBaudRate.Baud_9600)
                    {
                        // Close serial port, because new baudrate selected
                        mib.GetComm().CloseConnection();
                        // GetHashCode on an enum returns its underlying integer, so the eBaudRate
                        // values themselves are used as the rate.
                        mib.GetComm().SetComPort("", baudRate.GetHashCode(), 8, System.IO.Ports.Parity.None);
                        bool open = mib.GetComm().OpenConnection();

                        if (open == false)
                        {
                            AddDebugLog("Selection of baud rate failed (cannot open serial port) !", Environment.StackTrace);
                            return false;
                        }
                    }
                    // The confirming 0x06 goes out at the new rate and must be answered with a
                    // single 0x06.
                    cmd[0] = 0x06;
                    if (com.Write(cmd, 0, 1) == false)
                    {
                        AddDebugLog("Selection of Baud Rate failed (write error, send 0x06) !", Environment.StackTrace);
                        return false;
                    }
                    if (dataReceived.WaitOne(timeout, false) == true)
                    {
                        if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                        {
                            return true;
                        }
                        else
                        {
                            AddDebugLog("Selection of baud rate failed (invalid response, send 0x06) !", Environment.StackTrace);
                            return false;
                        }
                    }
                    AddDebugLog("Selection of Baud Rate failed (timeout, send 0x06) !", Environment.StackTrace);
                    return false;
                }
                else
                {
                    AddDebugLog("Selection of baud rate failed (bad response) !", Environment.StackTrace);
                    return false;
                }
            }
            AddDebugLog("Selection of Baud Rate failed (no response) !", Environment.StackTrace);
            return false;
        }

        protected bool EraseFlash()
        {
            byte[] cmd = { 0x40 };
            receivedData.Clear();
            dataReceived.Reset();
            if (com.Write(cmd, 0, 1) == false)
            {
                AddDebugLog("Erase flash failed (write error) !", Environment.StackTrace);
                return false;
            }
            // Uses 10000 ms instead of timeout, giving the erase five times as long to answer.
            if (dataReceived.WaitOne(10000, false) == true)
            {
                if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                {
                    return true;
                }
                else
                {
                    AddDebugLog("Erase flash failed (bad response) !", Environment.StackTrace);
                    return false;
                }
            }
            AddDebugLog("Erase flash failed (no response) !", Environment.StackTrace);
            return false;
        }

        /// <summary>
        /// Maps the mode to a one-byte command; StartDownload always passes UserMAT.
        /// </summary>
        protected bool SetProgrammationMode(ProgrammationMode mode)
        {
            byte[] cmd;

            switch (mode)
            {
                case ProgrammationMode.UserMAT:
                    cmd = new byte[] { 0x43 };
                    break;
                case ProgrammationMode.UserBootMAT:
                    cmd = new byte[] { 0x42 };
                    break;
                default:
                    AddDebugLog("Set Programmation Mode failed (invalid mode) !", Environment.StackTrace);
                    return false;
            }
            receivedData.Clear();
            dataReceived.Reset();
            if (com.Write(cmd, 0, 1) == false)
            {
                AddDebugLog("Set Programmation Mode failed (write error) !", Environment.StackTrace);
                return false;
            }
            if (dataReceived.WaitOne(timeout, false) == true)
            {
                if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                {
                    return true;
                }
                else
                {
                    AddDebugLog("Set Programmation Mode failed (bad response) !", Environment.StackTrace);
                    return false;
                }
            }
            AddDebugLog("Set Programmation Mode failed (no response) !", Environment.StackTrace);
            return false;
        }

        protected bool DownloadFirmware()
        {
            int i;

            // The event is reset, the code sleeps 1 s, waits up to another 1 s, and then clears
            // the buffer, so bytes received before this point are not read as the first packet's
            // acknowledgement.
            dataReceived.Reset();
            System.Threading.Thread.Sleep(1000);
            dataReceived.WaitOne(1000, false);
            receivedData.Clear();
            dataReceived.Reset();

            // Progress runs from 22 to 52 over all packets: with 240 packets each adds 0.125, and
            // the int cast truncates. With no packets the increment is infinite, but the loop
            // never runs.
            double increment = 30.0 / producer.GetNbCmds();
            double percentD = 22.0;
            nbOfFirmwareBytesSend = 0;
            for (i = 0; i < producer.GetNbCmds(); i++)
            {
                if (SendFirmwarePacket(producer, i) == false)
                {
                    return false;
                }
                // Display status
                percentD = percentD + increment;
                UpdateDownloadStatus(eDownloadStep.DownloadFirmware, "Download Firmware...", (int)percentD, true, false);
            }
            return true;
        }

        /// <summary>
        /// Frame layout is 0x50, four address bytes, 128 data bytes and one checksum byte, 134
        /// bytes in all; the byte counter grows only after a single 0x06 reply.
        /// </summary>
        protected bool SendFirmwarePacket(IDownloadProducerH8_2368 producer, int packetNumber)
        {
            if (producer == null)
            {
                AddDebugLog("Send Firmware Packet (producer == null) !", Environment.StackTrace);
                return false;
            }

            receivedData.Clear();
            dataReceived.Reset();
            try
            {
                int i;
                byte[] message = new byte[134];
                message[0] = 0x50;

                byte[] address = producer.AddressForPacket(packetNumber);
                if (address == null || address.Length != 4)
                {
                    AddDebugLog("Send Firmware Packet (bad address for packet) !", Environment.StackTrace);
                    return false;
                }
                message[1] = address[0];
                message[2] = address[1];
                message[3] = address[2];
                message[4] = address[3];

                byte[] data = producer.DataForPacket(packetNumber);
                if (data == null || data.Length != 128)
                {
                    AddDebugLog("Send Firmware packet (bad data for packet) !", Environment.StackTrace);
                    return false;
                }
                for (i = 0; i < 128; i++)
                {
                    message[i + 5] = data[i];
                }

                // Two's-complement checksum: if the first 133 bytes sum to 0x34 modulo 256, the
                // checksum is 0xCC and the whole frame sums to zero modulo 256; a sum of 0 gives
                // 0x100, which the cast turns into 0x00.
                Byte sum = 0x00;
                for (i = 0; i < 133; i++)
                {
                    sum = (byte)(sum + message[i]);
                }
                byte checksum = (byte)(0x100 - sum);
                message[133] = checksum;

                if (com.Write(message, 0, 134) == false)
                {
                    AddDebugLog("Send Firmware Packet (write error) !", Environment.StackTrace);
                    return false;
                }
                if (dataReceived.WaitOne(timeout, false) == true)
                {
                    if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                    {
                        nbOfFirmwareBytesSend += 128;
                        return true;
                    }
                    else
                    {
                        AddDebugLog("Send Firmware Packet (bad response) !", Environment.StackTrace);
                        return false;
                    }
                }
                AddDebugLog("Send Firmware Packet (no response) !", Environment.StackTrace);
                return false;
            }
            catch (Exception ex)
            {
                AddDebugLog(Utilities.Format("Send Firmware Packet failed ({0}) !", ex.Message, ex.InnerException, ex.Source), Environment.StackTrace);
                MessageBox.Show(Utilities.Format("{0}, {1}, {2}, {3}", ex.Message, ex.InnerException, ex.Source, ex.StackTrace), StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                return false;
            }
        }

        /// <summary>
        /// Fixed address-only frame with the same leading byte as the data packets; it must be
        /// answered with a single 0x06.
        /// </summary>
        protected bool SetProgrammationModeFinished()
        {
            byte[] cmd = new byte[] { 0x50, 0xFF, 0xFF, 0xFF, 0xFF, 0xB4 };
            receivedData.Clear();
            dataReceived.Reset();
            if (com.Write(cmd, 0, 6) == false)
            {
                AddDebugLog("Set Programmation Mode Finished failed (write error) !", Environment.StackTrace);
                return false;
            }
            if (dataReceived.WaitOne(timeout, false) == true)
            {
                if ((receivedData[0] == 0x06) && (receivedData.Count == 1))
                {
                    return true;
                }
                else
                {
                    AddDebugLog("Set Programmation Mode Finished failed (no response) !", Environment.StackTrace);
                    return false;
                }
            }
            AddDebugLog("Set Programmation Mode Finished failed (no response) !", Environment.StackTrace);
            return false;
        }

        /// <summary>
        /// Reads back every block by address and compares it with the file data; the threshold is
        /// raised to 134, so the event fires only once the whole reply has arrived.
        /// </summary>
        protected bool VerifyFlash()
        {
            nbOfFirmwareBytesSend = 0;

            int i;
            int p;
            int j;
            int k;

            Byte sum;
            Byte checksum;
            byte[] address;

            byte[] cmd = new byte[12];
            cmd[0] = 0x52;          // Command
            cmd[1] = 0x09;      // Data size
            cmd[2] = 0x01;      // Area (0x01 -> User Area, 0x00 -> Boot Area)

            // Address will be set later

            // Checksum will be set later

            nbOfDataToReceived = 134;
            receivedData.Clear();
            dataReceived.Reset();

            double increment = 30.0 / producer.GetNbCmds();
            double percentD = 54.0;
            for (i = 0; i < producer.GetNbCmds(); i++)
            {
                address = producer.AddressForPacket(i);
                cmd[3] = address[0];
                cmd[4] = address[1];
                cmd[5] = address[2];
                cmd[6] = address[3];
                // The last four header bytes, 0x00 0x00 0x00 0x80, are the same for every block.
                cmd[7] = 0x00;
                cmd[8] = 0x00;
                cmd[9] = 0x00;
                cmd[10] = 0x80;

                // Same two's-complement checksum as SendFirmwarePacket, taken over the first 11
                // bytes.
                sum = 0x00;
                for (j = 0; j < 11; j++)
                {
                    sum = (byte)(sum + cmd[j]);
                }
                checksum = (byte)(0x100 - sum);
                cmd[11] = checksum;

                receivedData.Clear();
                dataReceived.Reset();
                if (com.Write(cmd, 0, 12) == false)
                {
                    AddDebugLog("Verify Flash failed (write error) !", Environment.StackTrace);
                    return false;
                }
                if (dataReceived.WaitOne(timeout, false) == true)
                {
                    // The reply must start with 0x52 and be exactly 134 bytes; its data sits at
                    // offsets 5 to 132 and is compared byte by byte with the block that was sent.
                    if ((receivedData[0] == 0x52) && (receivedData.Count == 134))
                    {
                        byte[] data = producer.DataForPacket(i);
                        for (k = 0; k < 128; k++)
                        {
                            if (data[k] != receivedData[k + 5])
                            {
                                AddDebugLog(Utilities.Format("Verify Flash failed (bad response, packet {0}) !", i + 1), Environment.StackTrace);
                                return false;
                            }
                        }

                        // Progress runs from 54 to 84 here, with 30 points spread over the blocks
                        // as in DownloadFirmware.
                        percentD = percentD + increment;
                        nbOfFirmwareBytesSend += 128;
                        UpdateDownloadStatus(eDownloadStep.VerifyFlash, "Verify Flash...", (int)percentD, true, false);
                    }
                    else
                    {
                        AddDebugLog("Verify Flash failed (bad response) !", Environment.StackTrace);
                        return false;
                    }
                }
                else
                {
                    AddDebugLog("Verify Flash failed (no response) !", Environment.StackTrace);
                    return false;
                }
            }
            // Restored only on full success; the early returns leave the threshold at 134 until
            // SynchronizeForDownload resets it.
            nbOfDataToReceived = 1;
            return true;
        }

        #endregion

        #region Properties...

        public bool HasSynchronisationFailed
        {
            get
            {
                return hasSynchroFailed;
            }
        }

        /// <summary>
        /// Returns 0, with a log entry, when no file has been loaded.
        /// </summary>
        public int SizeOfFirmware
        {
            get
            {
                if(producer != null)
                {
                    return producer.GetSizeOfFirmware();
                }
                AddDebugLog("producer == null", Environment.StackTrace);
                return 0;
            }
        }

        public int CurrentSizeDownloaded
        {
            get
            {
                return nbOfFirmwareBytesSend;
            }
        }

        public bool CanLoadFile
        {
            get
            {
                return canOpenFile;
            }
        }

        #endregion

        #region Public methodes...

        /// <summary>
        /// Each call replaces the producer; error is always returned empty, success comes only from
        /// the producer's CanLoadFile, and canOpenFile is not updated here.
        /// </summary>
        public bool OpenFile(string filePath, out string error)
        {
            error = string.Empty;
            producer = new DownloadProducerH8_2368(filePath, debugLog);
            return producer.CanLoadFile;
        }

        /// <summary>
        /// Must be called before StartDownload, because every write goes through this port.
        /// </summary>
        public void SetSerialPort(ICMCom port)
        {
            com = port;
        }

        /// <summary>
        /// Takes one received byte per call. The event is signalled once the buffer holds at least
        /// nbOfDataToReceived bytes, and later bytes keep being appended until the next step clears
        /// the list.
        /// </summary>
        public void AnalyzeByteDWNLD(int readByte)
        {
            receivedData.Add(readByte);
            if (receivedData.Count >= nbOfDataToReceived)
            {
                dataReceived.Set();
            }
        }

        /// <summary>
        /// Runs the steps strictly in order and stops at the first failure, reporting it with
        /// percent -1. The progress markers are 10, 12, 14, 16, 18 and 20, then 22 to 52 while
        /// downloading, 52, then 54 to 84 while verifying, 84, 98 and 100.
        /// </summary>
        public bool StartDownload(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg)
        {
            updateStatusDel = updateDel;

            ProgrammationMode mode = ProgrammationMode.UserMAT;

            UpdateDownloadStatus(eDownloadStep.SynchronizeForDownload, "Synchronize for Download...", 10, true, false);
            // Allows up to three calls to SynchronizeForDownload; the third failure makes retry 3
            // and ends the download.
            int retry = 0;
            bool synchroForDownload = false;
            while (synchroForDownload == false)
            {
                synchroForDownload = SynchronizeForDownload();
                if (synchroForDownload == false)
                {
                    retry++;
                }
                if (retry > 2)
                {
                    UpdateDownloadStatus(eDownloadStep.SynchronizeForDownload, "Synchronize for Download failed !", -1, false, false);
                    return false;
                }
            }

            UpdateDownloadStatus(eDownloadStep.SelectionOfUP, "Selection of type of microprocessor...", 12, true, false);
            if (SelectionOfUP() == false)
            {
                UpdateDownloadStatus(eDownloadStep.SelectionOfUP, "Selection of type of microprocessor failed !", -1, false, false);
                return false;
            }

            UpdateDownloadStatus(eDownloadStep.SelectionOfClock, "Selection of Clock Mode...", 14, true, false);
            if (SelectionOfClockMode() == false)
            {
                UpdateDownloadStatus(eDownloadStep.SelectionOfClock, "Selection of Clock Mode failed !", -1, false, false);
                return false;
            }

            UpdateDownloadStatus(eDownloadStep.SelectionOfBaudRate, "Selection of Baud Rate...", 16, true, false);
            // Forces 9600, which also skips the port reopen in SelectionOfBaudRate and the restore
            // at the end.
            if (dontChangeBaudRate == true)
                baudRate = eBaudRate.Baud_9600;
            if (SelectionOfBaudRate(baudRate) == false)
            {
                UpdateDownloadStatus(eDownloadStep.SelectionOfBaudRate, "Selection of Baud Rate failed !", -1, false, false);
                return false;
            }

            UpdateDownloadStatus(eDownloadStep.EraseFlash, "Erasing Flash...", 18, true, false);
            if (EraseFlash() == false)
            {
                UpdateDownloadStatus(eDownloadStep.EraseFlash, "Erasing Flash failed !", -1, false, false);
                return false;
            }

            UpdateDownloadStatus(eDownloadStep.SetProgrammationMode, "Set Programmation Mode...", 20, true, false);
            if (SetProgrammationMode(mode) == false)
            {
                UpdateDownloadStatus(eDownloadStep.SetProgrammationMode, "Set Programmation Mode failed !", -1, false, false);
                return false;
            }

            nbOfFirmwareBytesSend = 0;
            UpdateDownloadStatus(eDownloadStep.DownloadFirmware, "Download Firmware...", 22, true, false);
            if (DownloadFirmware() == false)
            {
                UpdateDownloadStatus(eDownloadStep.DownloadFirmware, "Download Firmware failed !", -1, false, false);
                return false;
            }

            UpdateDownloadStatus(eDownloadStep.SetProgrammationModeFinished, "Finishing download of firmware...", 52, true, false);
            if (SetProgrammationModeFinished() == false)
            {
                UpdateDownloadStatus(eDownloadStep.SetProgrammationModeFinished, "Finishing download of firmware failed !", -1, false, false);
                return false;
            }

            nbOfFirmwareBytesSend = 0;
            UpdateDownloadStatus(eDownloadStep.VerifyFlash, "Verify Flash...", 54, true, false);
            if (VerifyFlash() == false)
            {
                UpdateDownloadStatus(eDownloadStep.VerifyFlash, "Verify Flash failed !", -1, false, false);
                return false;
            }

            // After a rate change the host port is put back to 9600 before the final status.
            if (baudRate != eBaudRate.Baud_9600)
            {
                UpdateDownloadStatus(eDownloadStep.VerifyFlash, "Changing Baud Rate to Original Baud Rate...", 84, true, false);

                // Close serial port, because new baudrate selected
                mib.GetComm().CloseConnection();
                mib.GetComm().SetComPort("", 9600, 8, System.IO.Ports.Parity.None);
                mib.GetComm().OpenConnection();
            }

            // The finish step is reported twice: first at 98 with isInProgress false and
            // displayError true, then at 100 with isInProgress true.
            UpdateDownloadStatus(eDownloadStep.Finish, "Finishing Download...", 98, false, true);
            UpdateDownloadStatus(eDownloadStep.Finish, "Download finished", 100, true, false);
            return true;
        }

        #endregion
    }
}
