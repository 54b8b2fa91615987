/*
 * Drives a serial download to an H8 target in four ordered steps: synchronise, erase flash, send
 * the embedded bootloader byte by byte with echo checking, then send firmware commands from a
 * DownloadProducerH8. Each step writes through the ICMCom set by SetSerialPort and then blocks on
 * the shared dataReceived event. AnalyzeByteDWNLD appends incoming bytes to receivedData and
 * signals that event once nbOfDataToReceived bytes are held, so each step sets that count and
 * clears the list and event before it writes. Progress and errors go to the caller through the
 * delegate passed to StartDownload, while SizeOfFirmware and CurrentSizeDownloaded expose the
 * totals for the current step.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYMETRA;
using System.Threading;

namespace Download
{
        /// <summary>
        /// Holds one download session; the receive buffer, the expected byte count and the event
        /// are shared between the step methods and the byte callback, so only one step may be
        /// waiting at a time.
        /// </summary>
        public class DownloadH8 : CMObject, ICMDownload, IDisposable
        {
                #region Constructor and Destructor

                public DownloadH8(IDebugLog debugLog)
                        : base(debugLog)
                {
                        // The session starts in the error step until StartDownload moves it
                        // forward.
                        currentStep = eDownloadStep.eDS_DownloadError;
                        hasSynchroFailed = false;

                        // The receive buffer and the non-signalled event must exist before any
                        // byte reaches AnalyzeByteDWNLD.
                        receivedData = new List<int>();
                        dataReceived = new AutoResetEvent(false);
                        // With a count of 1, every received byte signals the event until a step
                        // asks for more.
                        nbOfDataToReceived = 1;
                        // No file is loaded by this constructor, so CanLoadFile stays false and
                        // StartDownload opens the file itself.
                        canOpenFile = false;

                        AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                }

                public DownloadH8(string filePath, IDebugLog debugLog)
                        : base(debugLog)
                {
                        currentStep = eDownloadStep.eDS_DownloadError;
                        hasSynchroFailed = false;

                        receivedData = new List<int>();
                        dataReceived = new AutoResetEvent(false);
                        nbOfDataToReceived = 1;
                        string error;
                        // CanLoadFile reports this result; the error text from OpenFile is
                        // discarded.
                        canOpenFile = OpenFile(filePath, out error);

                        AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
                }

                /// <summary>
                /// The finalizer path only marks the object disposed, because the event may already
                /// have been finalized.
                /// </summary>
                ~DownloadH8()
                {
                        Dispose(false);
                }

                public void Dispose()
                {
                        Dispose(true);
                        GC.SuppressFinalize(this);
                }

                /// <summary>
                /// Closes the event only on an explicit Dispose; a second call does nothing because
                /// of the disposed flag.
                /// </summary>
                private void Dispose(bool disposing)
                {
                        if (!this.disposed)
                        {
                                if (disposing)
                                {
                                        //Release managed resources only if called by Dispose().
                                        dataReceived.Close();
                                }
                                this.disposed = true;
                        }
                }
                #endregion

                #region Properties
                public bool HasSynchronisationFailed
                {
                        get { return hasSynchroFailed; }
                }

                /// <summary>
                /// Reports the byte total of the current step: the bootloader length while in the
                /// bootloader step, otherwise the producer's firmware size, and 0 with a log entry
                /// when no file has been opened.
                /// </summary>
                public int SizeOfFirmware
                {
                        get
                        {
                                if (producer != null)
                                {
                                        // Get the bootloader size
                                        if (currentStep == eDownloadStep.eDS_BootDownload)
                                        {
                                                return BootLoader.GetLengthBootloader();
                                        }
                                        return producer.GetSizeOfFirmware();
                                }
                                else
                                {
                                        AddDebugLog("producer == null", Environment.StackTrace);
                                }
                                return 0;
                        }
                }

                /// <summary>
                /// Counts bootloader bytes in the bootloader step and the firmware amount added per
                /// command in the firmware step; both steps reset it to 0.
                /// </summary>
                public int CurrentSizeDownloaded
                {
                        get { return nbOfFirmwareBytesSend; }
                }

                public bool CanLoadFile
                {
                        get { return canOpenFile; }
                }


                /// <summary>
                /// Each call replaces the producer, so the next download uses the last file opened;
                /// error is always set to empty and success comes only from the producer's
                /// CanLoadFile.
                /// </summary>
                public bool OpenFile(string filePath, out string error)
                {
                        error = string.Empty;
                        producer = new DownloadProducerH8(filePath, debugLog);

                        return producer.CanLoadFile;
                }
                #endregion

                // will download the bootloader and the firmware
                public bool StartDownload(string file, eBaudRate baudRate, bool dontChangeBaudRate, DelUpdateDownloadStatus updateDel, DelDisplayMessage displayMsg)
                {
                        updateStatusDel = updateDel;
                        nbOfFirmwareBytesSend = 0;

                        if (producer == null)
                        {
                                string openError;
                                if (!OpenFile(file, out openError))
                                {
                                        return false;
                                }
                        }

                        // Step 1 Synchronize for Download
                        currentStep = eDownloadStep.eDS_Synchro;
                        UpdateDownloadStatus(eDownloadStep.eDS_Synchro, "Synchronize for Download...", -1, true, false);
                        if (!SynchronizeForDownload())
                        {
                                UpdateDownloadStatus(eDownloadStep.eDS_Synchro, "Synchronize for Download failed...", -1, false, false);
                                return false;
                        }

                        // Step 2 erase
                        currentStep = eDownloadStep.eDS_Erase;
                        UpdateDownloadStatus(eDownloadStep.eDS_Erase, "Erasing Flash...", 15, true, false);
                        // Erasing can take long, so this step waits up to 60000 ms for the reply,
                        // unlike the 250 or 1000 ms waits of the other steps.
                        if (!EraseFlash(60000))
                        {
                                UpdateDownloadStatus(eDownloadStep.eDS_Erase, "Erasing flash failed...", -1, false, false);
                                return false;
                        }

                        // Step 3 bootloader download
                        currentStep = eDownloadStep.eDS_BootDownload;
                        // Reset here and inside each step so CurrentSizeDownloaded counts only the
                        // step now running.
                        nbOfFirmwareBytesSend = 0;
                        UpdateDownloadStatus(eDownloadStep.eDS_BootDownload, "Downloading Bootloader...", 20, true, false);
                        if (!DownloadBootloader())
                        {
                                UpdateDownloadStatus(eDownloadStep.eDS_BootDownload, "Downloading Bootloader failed...", -1, false, false);
                                return false;
                        }

                        // Step 4 firmware download
                        currentStep = eDownloadStep.eDS_FwDownload;
                        nbOfFirmwareBytesSend = 0;
                        UpdateDownloadStatus(eDownloadStep.eDS_FwDownload, "Downloading firmware...", 25, true, false);
                        if (!DownloadFirmware(file))
                        {
                                UpdateDownloadStatus(eDownloadStep.eDS_FwDownload, "Downloading Firmware failed...", -1, false, false);
                                return false;
                        }

                        // change state
                        currentStep = eDownloadStep.eDS_Disconnect;
                        // The first finishing status is sent with isInProgress false and
                        // displayError true, then a second status marks 100 percent.
                        UpdateDownloadStatus(eDownloadStep.eDS_Disconnect, "Finishing Download...", 95, false, true);
                        UpdateDownloadStatus(eDownloadStep.eDS_Disconnect, "Download finished", 100, true, false);
                        return true;
                }

                // Update the GUI with the new step
                private void UpdateDownloadStatus(eDownloadStep currentStep, string msg, int percent, bool isInProgress, bool displayError)
                {
                        if (updateStatusDel != null)
                        {
                                updateStatusDel.Invoke(currentStep, msg, percent, isInProgress, displayError);
                        }
                }

                public void SetSerialPort(ICMCom port)
                {
                        com = port;
                }

                /// <summary>
                /// Each pass writes a 20-byte block of zeros and waits 250 ms. A reply of exactly
                /// one 0 byte ends the loop, any other reply fails at once, and silence repeats the
                /// write; tryIndex stops the loop after the 11th pass. Every failure sets
                /// hasSynchroFailed, which HasSynchronisationFailed exposes.
                /// </summary>
                protected bool SynchronizeForDownload()
                {
                        // Stale bytes and a stale signal from earlier traffic would otherwise be
                        // taken as the reply.
                        receivedData.Clear();
                        dataReceived.Reset();
                        nbOfDataToReceived = 1;

                        byte[] synchroMsg = new byte[20]; /* just a zero followed by 19 times zero */

                        int bufIndex;
                        bool isSynchroOk = false;
                        int tryIndex = 0;
                        while (!isSynchroOk)
                        {
                                for (bufIndex = 0; bufIndex < 20; bufIndex++)
                                {
                                        synchroMsg[bufIndex] = 0;
                                }
                                if (!com.Write(synchroMsg, 0, 20))
                                {
                                        AddDebugLog("Synchronise for Download failed (write error)", Environment.StackTrace);
                                        hasSynchroFailed = true;
                                        return false;
                                }
                                // A true result also auto-resets the event, since it is an
                                // AutoResetEvent.
                                if (dataReceived.WaitOne(250, false))
                                {
                                        if ((receivedData[0] == 0) && (receivedData.Count == 1))
                                        {
                                                isSynchroOk = true;
                                        }
                                        else
                                        {
                                                AddDebugLog("Synchronise for Download failed (bad response)", Environment.StackTrace);
                                                hasSynchroFailed = true;
                                                return false;
                                        }
                                }
                                tryIndex++;
                                if (tryIndex > 10)
                                {
                                        AddDebugLog("Synchronise for Download failed (no response)", Environment.StackTrace);
                                        hasSynchroFailed = true;
                                        return false;
                                }
                        }

                        // Leaves the buffer empty and the event reset for the erase step.
                        receivedData.Clear();
                        dataReceived.Reset();
                        return true;
                }

                /// <summary>
                /// Sends the single byte 0x55 and expects exactly one 0xAA byte back within timeout
                /// milliseconds; every exit path clears the buffer and resets the event so the next
                /// step starts clean.
                /// </summary>
                protected bool EraseFlash(int timeout)
                {
                        receivedData.Clear();
                        dataReceived.Reset();

                        byte[] eraseCmd = new byte[1];
                        eraseCmd[0] = 0x55;

                        if (!com.Write(eraseCmd, 0, 1))
                        {
                                AddDebugLog("Erasing Flash failed (write error)", Environment.StackTrace);
                                receivedData.Clear();
                                dataReceived.Reset();
                                return false;
                        }

                        if (dataReceived.WaitOne(timeout, false))
                        {
                                if ((receivedData[0] != 0xAA) || (receivedData.Count != 1))
                                {
                                        AddDebugLog("Erasing Flash failed (bad response)", Environment.StackTrace);
                                        receivedData.Clear();
                                        dataReceived.Reset();
                                        return false;
                                }
                        }
                        else
                        {
                                AddDebugLog("Erasing Flash failed (no response)", Environment.StackTrace);
                                receivedData.Clear();
                                dataReceived.Reset();
                                return false;
                        }

                        receivedData.Clear();
                        dataReceived.Reset();
                        return true;
                }

                /// <summary>
                /// First sends the two-byte header 0x06 0x77 and expects the same two bytes echoed
                /// within 1000 ms, then sends the bootloader one byte at a time and requires each
                /// byte to be echoed unchanged within 1000 ms. Progress moves from 20 toward 25
                /// percent and ends by reporting 25.
                /// </summary>
                protected bool DownloadBootloader()
                {
                        nbOfFirmwareBytesSend = 0;

                        receivedData.Clear();
                        dataReceived.Reset();

                        byte[] bootBinary = BootLoader.GetBootloader();
                        int bootByteCount = BootLoader.GetLengthBootloader();

                        byte[] cmd = new byte[2];
                        cmd[0] = 0x06;
                        cmd[1] = 0x77;
                        // The header echo is two bytes, so the event must wait for both before the
                        // check runs.
                        nbOfDataToReceived = 2;

                        if (!com.Write(cmd, 0, 2))
                        {
                                AddDebugLog("Download Bootloader failed (write error when sending size of bootloader)", Environment.StackTrace);
                                receivedData.Clear();
                                dataReceived.Reset();
                                return false;
                        }

                        int byteIndex;
                        if (dataReceived.WaitOne(1000, false))
                        {
                                if (receivedData.Count != 2)
                                {
                                        AddDebugLog("Download Bootloader failed (bad response when sending size of bootloader)", Environment.StackTrace);
                                        receivedData.Clear();
                                        dataReceived.Reset();
                                        return false;
                                }
                                if (receivedData[0] != 0x06 || receivedData[1] != 0x77)
                                {
                                        AddDebugLog("Download Bootloader failed (bad response when sending size of bootloader)", Environment.StackTrace);
                                        receivedData.Clear();
                                        dataReceived.Reset();
                                        return false;
                                }
                                receivedData.Clear();
                                dataReceived.Reset();
                        }
                        else
                        {
                                AddDebugLog("Download Bootloader failed (Ack not received when seding size of bootloader)", Environment.StackTrace);
                                receivedData.Clear();
                                dataReceived.Reset();
                                return false;
                        }


                        // From here every bootloader byte has a one-byte echo, so the event is
                        // signalled per byte.
                        nbOfDataToReceived = 1;
                        double percent = 20;

                        // Spreads 5 percent over the bootloader. Example: a 1000-byte bootloader
                        // adds 0.005 per byte, so after 200 bytes percent is 21.0 and the cast
                        // reports 21.
                        double conPercent = 5.0 / bootByteCount;
                        int index = 0;
                        for (byteIndex = 0; byteIndex < bootByteCount; byteIndex++)
                        {
                                // index and byteIndex advance together, so the byte written is the
                                // same byte compared with the echo below.
                                if (!com.Write(bootBinary, index, 1))
                                {
                                        AddDebugLog("Download Bootloader failed (write error when sending bootloader)", Environment.StackTrace);
                                        receivedData.Clear();
                                        dataReceived.Reset();
                                        return false;
                                }
                                if (dataReceived.WaitOne(1000, false))
                                {
                                        if (bootBinary[byteIndex] != receivedData[0])
                                        {
                                                AddDebugLog("Download Bootloader failed (bad echo when sending bootloader)", Environment.StackTrace);
                                                receivedData.Clear();
                                                dataReceived.Reset();
                                                return false;
                                        }
                                        // Cleared before the next write so receivedData[0] is
                                        // always the echo of the byte just sent.
                                        receivedData.Clear();
                                        dataReceived.Reset();

                                        nbOfFirmwareBytesSend++;
                                        percent += conPercent;
                                        UpdateDownloadStatus(eDownloadStep.eDS_BootDownload, "Downloading Bootloader...", (int)percent, true, false);
                                }
                                else
                                {
                                        AddDebugLog("Download Bootloader failed (Ack not received when downloading bootloader)", Environment.StackTrace);
                                        receivedData.Clear();
                                        dataReceived.Reset();
                                        return false;
                                }
                                ++index;
                        }
                        receivedData.Clear();
                        dataReceived.Reset();

                        UpdateDownloadStatus(eDownloadStep.eDS_BootDownload, "Downloading Bootloader...", 25, true, false);
                        return true;
                }

                /// <summary>
                /// Fails at once when the producer has no commands. Each command from GetNextCmd is
                /// sent whole and must be answered within 1000 ms by a four-byte reply equal to 42,
                /// 4, 65, 111, whose count must also match the list returned with the command. The
                /// file argument is not read here; the commands come from the producer opened
                /// earlier.
                /// </summary>
                protected bool DownloadFirmware(string file)
                {
                        if (producer.GetNbCmds() == 0)
                        {
                                return false;
                        }
                        nbOfFirmwareBytesSend = 0;

                        dataReceived.Reset();
                        // After the bootloader, waits one second and then up to one more second
                        // for any incoming bytes; whatever arrives in this window is discarded by
                        // the Clear below, so it cannot be mistaken for a command reply.
                        System.Threading.Thread.Sleep(1000);

                        dataReceived.WaitOne(1000, false);

                        receivedData.Clear();
                        dataReceived.Reset();
                        // Each command reply is four bytes, so the event is signalled only once
                        // four bytes are buffered.
                        nbOfDataToReceived = 4;

                        receivedData.Clear();
                        dataReceived.Reset();

                        double percent = 25;
                        // Spreads 70 percent over the commands. Example: 140 commands give 0.5 per
                        // command, so after 70 commands percent is 60.
                        double progressStep = 1;
                        int nbCmds = producer.GetNbCmds();
                        if (nbCmds > 0)
                                progressStep = 70.0 / nbCmds;

                        for (int cmdIndex = 0; cmdIndex < nbCmds; cmdIndex++)
                        {
                                List<int> byteToWrite;
                                // GetNextCmd advances through the producer's commands, so the loop
                                // must call it exactly nbCmds times in order.
                                char[] cmd = producer.GetNextCmd(out byteToWrite);
                                byte[] bytes = new byte[cmd.Length];

                                int byteIndex;

                                for (byteIndex = 0; byteIndex < cmd.Length; byteIndex++)
                                {
                                        // Convert.ToByte on a char throws OverflowException for
                                        // values above 255, so each command character must fit in
                                        // a byte.
                                        bytes[byteIndex] = Convert.ToByte(cmd[byteIndex]);
                                }
                                if (!com.Write(bytes, 0, bytes.Length))
                                {
                                        AddDebugLog("Download Firmware failed (write error)", Environment.StackTrace);
                                        return false;
                                }

                                if (dataReceived.WaitOne(1000, false))
                                {
                                        // The reply length is compared with the size of the list
                                        // returned with the command, before the four fixed values
                                        // are checked.
                                        if (byteToWrite.Count != receivedData.Count)
                                        {
                                                AddDebugLog("Download Firmware failed (bad response not 4 bytes)", Environment.StackTrace);
                                                return false;
                                        }

                                        if (receivedData[0] != 42 || receivedData[1] != 4 || receivedData[2] != 65 || receivedData[3] != 111)
                                        {
                                                AddDebugLog("Download Firmware failed (bad response)", Environment.StackTrace);
                                                return false;
                                        }

                                        receivedData.Clear();
                                        dataReceived.Reset();

                                        // Adds the command length minus 10 bytes to the count.
                                        // Example: a 138-byte command adds 128.
                                        nbOfFirmwareBytesSend += bytes.Length - 10;
                                        percent += progressStep;
                                        UpdateDownloadStatus(eDownloadStep.eDS_FwDownload, "Downloading firmware...", (int)percent, true, false);
                                }
                                else
                                {
                                        receivedData.Clear();
                                        dataReceived.Reset();
                                        AddDebugLog("Download Firmware failed (no response)", Environment.StackTrace);
                                        return false;
                                }

                        }

                        receivedData.Clear();
                        dataReceived.Reset();

                        if (updateStatusDel != null)
                        {
                                // Reports 95 percent directly through the delegate, the same value
                                // StartDownload then uses for its finishing status.
                                updateStatusDel(eDownloadStep.eDS_FwDownload, "", 95, true, false);
                        }

                        return true;
                }

                #region Private fields
                private bool disposed;
                private eDownloadStep currentStep;
                private bool hasSynchroFailed;
                /// <summary>
                /// Shared by both download steps and read through CurrentSizeDownloaded.
                /// </summary>
                private int nbOfFirmwareBytesSend;

                /// <summary>
                /// Set by SetSerialPort; every step writes through it, so it must be set before
                /// StartDownload.
                /// </summary>
                private ICMCom com;
                private bool canOpenFile;

                /// <summary>
                /// Created by OpenFile; null until a file is opened, in which case SizeOfFirmware
                /// returns 0.
                /// </summary>
                private DownloadProducerH8 producer;

                /// <summary>
                /// Set by StartDownload; may be null, so every call to it is guarded.
                /// </summary>
                private DelUpdateDownloadStatus updateStatusDel;
                #endregion

                #region ICMCom Members
                /// <summary>
                /// Called once per incoming byte. The byte is appended to receivedData, and once
                /// the buffer holds at least nbOfDataToReceived bytes the event is set, which wakes
                /// the step method blocked in WaitOne. Example: with a count of 4, the fourth byte
                /// of a firmware reply sets the event, and further bytes are still appended until
                /// the step clears the list.
                /// </summary>
                public void AnalyzeByteDWNLD(int readByte)
                {
                        receivedData.Add(readByte);
                        if (receivedData.Count >= nbOfDataToReceived)
                        {
                                dataReceived.Set();
                        }
                }
                #endregion

                /// <summary>
                /// Filled by AnalyzeByteDWNLD and read and cleared by the step methods; each step
                /// clears it before writing so only the reply to its own write is checked.
                /// </summary>
                protected List<int> receivedData;
                /// <summary>
                /// Signalled by AnalyzeByteDWNLD; the step methods reset it before each exchange so
                /// an earlier signal cannot end a wait early.
                /// </summary>
                protected AutoResetEvent dataReceived;
                /// <summary>
                /// The number of buffered bytes that releases the wait: 1 for synchro, erase and
                /// bootloader echoes, 2 for the bootloader header echo, and 4 for firmware replies.
                /// </summary>
                protected int nbOfDataToReceived;
        }
}
