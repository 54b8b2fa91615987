///<summary>
/// BinaryMonitoringReader
/// To read monitoring file
/// </summary>
///--------------------------------------------------------------------------
/// $Source: BinaryMonitoringReader.cs $
/// $ProjectName: 4300Family.pjt $
/// $LanguageCS: C# $
/// $Revision: 1 $
/// $Date: 2-09-17 10:09 $
///---------------------------------------------------------------------------
using System;
using System.IO;
using System.Collections.Generic;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Raised once per Read call, with Success false when the header is short or wrong or the file
    /// cannot be opened, and true once all whole records are taken.
    /// </summary>
    public delegate void BinaryMonitoringReaderLoadEventHandler(object sender, BinaryReadEventArgs e);

    /// <summary>
    /// Loads a monitoring file as a 16-byte header followed by fixed 59-byte records, kept in file
    /// order for access by index.
    /// </summary>
    public class BinaryMonitoringReader
    {
        private IDebugLog debugLog;
        /// <summary>
        /// Records of the last Read; each Read clears this list before loading.
        /// </summary>
        private List<byte[]> dataFile;
        /// <summary>
        /// Bytes consumed by the last Read, including the header and any trailing partial record.
        /// </summary>
        private int fileSize;

        public event BinaryMonitoringReaderLoadEventHandler Load;

        /// <summary>
        /// BinaryMonitoringReader constructor
        /// </summary>
        /// <param name="debugLog">IDebugLog</param>
        public BinaryMonitoringReader(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
            this.dataFile = new List<byte[]>();
            this.fileSize = 0;
        }

        protected void AddDebugLog(string description,string stackTrace)
        {
            if(debugLog == null)
            {
                return;
            }
            string section = "Logical4300Family";
            debugLog.AddLog(DateTime.Now, section, description, stackTrace);
        }

        /// <summary>
        /// Get the file size read
        /// </summary>
        /// <returns>int: size</returns>
        public int GetFileSize()
        {
            return fileSize;
        }

        /// <summary>
        /// Read monitoring file fully
        /// Check magic number also
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Read(string filePath)
        {
            // Both the size and the packet list restart here.
            fileSize = 0; // reset
            dataFile.Clear();

            try
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    using (BinaryReader binReader = new BinaryReader(reader.BaseStream))
                    {
                        byte[] magicNumberArray;
                        byte[] magicNumber = { 0x48, 0x32, 0x4d, 0x4f, 0x20, 0x20, 0x4d, 0x4f, 0x4e, 0x49, 0x54, 0x4f, 0x52, 0x49, 0x4e, 0x47 }; // "H2MO  MONITORING
                        // ReadBytes returns fewer bytes rather than throwing at end of stream, so
                        // a file under 16 bytes is caught by the length test below.
                        magicNumberArray = binReader.ReadBytes(magicNumber.Length);
                        fileSize += magicNumberArray.Length;
                        if (magicNumberArray.Length != magicNumber.Length)
                        {
                            SendLoadNotification(false, filePath);
                            return false;
                        }

                        // check magic number is ok
                        for (int i = 0; i < magicNumber.Length; i++)
                        {
                            if (magicNumberArray[i] != magicNumber[i])
                            {
                                SendLoadNotification(false, filePath);
                                return false;
                            }
                        }

                        // keep reading until eof
                        bool keepReading = true;
                        byte[] r;
                        while (keepReading == true)
                        {
                            try
                            {
                                // A trailing fragment under 59 bytes stops the loop and is
                                // dropped, though its length is still added to fileSize. Example:
                                // a 16 + 59*3 + 10 = 203 byte file gives 3 packets and size 203.
                                r = binReader.ReadBytes(59);
                                fileSize += r.Length;
                                if (r.Length != 59)
                                {
                                    keepReading = false;
                                }
                                else
                                {
                                    dataFile.Add(r);
                                }
                            }
                            catch (Exception)
                            {
                                // A read failure midway ends the loop quietly, so the packets read
                                // so far count as a successful load.
                                keepReading = false;
                            }
                        }
                        SendLoadNotification(true, filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Environment.StackTrace records where this handler runs, not the stack of the
                // exception.
                AddDebugLog(ex.Message, Environment.StackTrace);
                SendLoadNotification(false, filePath);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Return the number of record inside the monitoring file
        /// </summary>
        /// <returns>int</returns>
        public int GetNumberOfPacket()
        {
            return dataFile.Count;
        }

        /// <summary>
        /// Return packet in the file and return it raw to the caller
        /// </summary>
        /// <param name="index">index</param>
        /// <returns>Binary monitoring file</returns>
        public byte[] GetPacket(int index)
        {
            // Throws ArgumentOutOfRangeException outside 0 to GetNumberOfPacket() - 1.
            return dataFile[index];
        }

        private void SendLoadNotification(bool success, string fileName)
        {
            if (Load != null)
            {
                Load(this, new BinaryReadEventArgs(success, fileName));
            }
        }
    }
}
