/*
 * Loads a binary monitoring log into memory as 155-byte packets and exposes them along with the
 * header's start time and period. Read checks a fixed 16-byte signature, then reads 24 bytes.
 * Those bytes are either a "dd.mm.yyyy hh:mm.ss pppp" stamp or, in files without one, the opening
 * bytes of the first packet. Packets are then read until the file returns fewer than 155 bytes.
 * Each exit from Read raises Load with its success flag and path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using CYMETRA;

namespace Logical3230BFamily
{
    public delegate void BinaryMonitoringReaderLoadEventHandler(object sender, BinaryReadEventArgs e);

    public class BinaryMonitoringReader
    {
        IDebugLog debugLog;
        List<byte[]> dataFile;
        /// <summary>
        /// Counts the bytes consumed by the last Read, including a trailing partial packet that is
        /// not stored.
        /// </summary>
        int fileSize;

        // Record Config File
        DateTime timeStamp;
        int period;
        /// <summary>
        /// False means the file had no stamp, so TimeStamp is the time of reading and Period is 1.
        /// </summary>
        bool isNewHeaderAvailable;

        public event BinaryMonitoringReaderLoadEventHandler Load;

        public BinaryMonitoringReader(IDebugLog debugLog)
        {
            this.debugLog = debugLog;

            dataFile = new List<byte[]>();
            fileSize = 0;

            period = 1;
            timeStamp = DateTime.Now;
            isNewHeaderAvailable = false;
        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            if (debugLog == null)
                return;

            string module = "Logical3230BFamily";

            debugLog.AddLog(DateTime.Now, module, description, stackTrace);
        }
        public int GetFileSize()
        {
            return fileSize;
        }
        public bool Read(string filePath)
        {
            // Resets state first, so a failed read keeps no packets from the previous file.
            fileSize = 0;
            dataFile.Clear();

            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    // Only BaseStream is used, so bytes come straight from the file stream.
                    using (BinaryReader reader = new BinaryReader(sr.BaseStream))
                    {                        
                        // CESIUMMONITORING
                        byte[] header = new byte[] { 0x43, 0x45, 0x53, 0x49, 0x55, 0x4D, 0x4D, 0x4F, 0x4E, 0x49, 0x54, 0x4F, 0x52, 0x49, 0x4E, 0x47 };
                        byte[] result;

                        try
                        {
                            result = reader.ReadBytes(header.Length);

                            fileSize += result.Length;
                        }
                        catch (Exception exception)
                        {
                            AddDebugLog(exception.Message, Environment.StackTrace);

                            SendLoadNotification(false, filePath);
                            return false;
                        }

                        // A file shorter than the signature returns fewer bytes and is rejected
                        // here, before the comparison loop.
                        if (result.Length != header.Length)
                        {
                            SendLoadNotification(false, filePath);
                            return false;
                        }

                        for (int i = 0; i < header.Length; i++)
                        {
                            if (result[i] != header[i])
                            {
                                SendLoadNotification(false, filePath);
                                return false;
                            }
                        }

                        byte[] headerFormat = reader.ReadBytes(24);
                        isNewHeaderAvailable = false;

                        // These positions match "dd.mm.yyyy hh:mm.ss pppp": dots at 2, 5 and 16,
                        // spaces at 10 and 19, a colon at 13. A short read can make these index
                        // checks throw, and the outer catch reports that as a failed load.
                        if
                        (
                            headerFormat[2] == '.' &&
                            headerFormat[5] == '.' &&
                            headerFormat[10] == ' ' &&
                            headerFormat[13] == ':' &&
                            headerFormat[16] == '.' &&
                            headerFormat[19] == ' '
                        )
                        {
                            isNewHeaderAvailable = true;

                            // Splitting on '.', ' ' and ':' gives seven parts in this order: day,
                            // month, year, hour, minute, second, period.
                            string[] parts = (Encoding.UTF8.GetString(headerFormat)).Split(new char[] { '.', ' ', ':' });
                            bool bPass = true;
                            int year = 0;
                            int month = 0;
                            int day = 0;
                            int hour = 0;
                            int minute = 0;
                            int second = 0;
                            int _period = 0;

                            if (!MibConvert.ConvertToInt(parts[0], out day))
                                bPass = false;

                            if (!MibConvert.ConvertToInt(parts[1], out month))
                                bPass = false;

                            if (!MibConvert.ConvertToInt(parts[2], out year))
                                bPass = false;

                            if (!MibConvert.ConvertToInt(parts[3], out hour))
                                bPass = false;

                            if (!MibConvert.ConvertToInt(parts[4], out minute))
                                bPass = false;

                            if (!MibConvert.ConvertToInt(parts[5], out second))
                                bPass = false;

                            if (!MibConvert.ConvertToInt(parts[6], out _period))
                                bPass = false;

                            // If any part fails to convert, isNewHeaderAvailable stays true but
                            // timeStamp and period keep the values from the constructor or the
                            // previous Read. Impossible values such as month 13 make the DateTime
                            // constructor throw, which fails the whole Read.
                            if (bPass)
                            {
                                timeStamp = new DateTime(year, month, day, hour, minute, second);
                                period = _period;
                            }
                        }
                        else
                        {
                            timeStamp = DateTime.Now;
                            period = 1;
                        }

                        // Adds 24 even if fewer bytes were actually read.
                        fileSize += 24;

                        bool bFirstPacket = true;
                        bool bContinue = true;

                        do
                        {
                            try
                            {
                                byte[] newData;

                                // Without a stamp, the 24 bytes already read open the first
                                // packet, so only 131 more are joined to them. If fewer than 131
                                // come back, indexing result throws and the loop ends with nothing
                                // stored.
                                if (bFirstPacket && !isNewHeaderAvailable)
                                {
                                    result = reader.ReadBytes(131);

                                    newData = new byte[155];

                                    for (int i = 0; i < 155; i++)
                                    {
                                        if (i < 24)
                                            newData[i] = headerFormat[i];
                                        else
                                            newData[i] = result[i - 24];
                                    }
                                }
                                else
                                {
                                    newData = reader.ReadBytes(155);
                                }

                                fileSize += newData.Length;

                                // A short or empty read marks the end of the file; its bytes are
                                // counted but the partial packet is dropped.
                                if (newData.Length != 155)
                                {
                                    bContinue = false;
                                }
                                else
                                    dataFile.Add(newData);

                                bFirstPacket = false;
                            }
                            catch (Exception)
                            {
                                bContinue = false;
                            }
                        }
                        while (bContinue);
                    }
                }
            }
            catch (Exception exception)
            {
                AddDebugLog(exception.Message, Environment.StackTrace);

                SendLoadNotification(false, filePath);
                return false;
            }

            SendLoadNotification(true, filePath);
            return true;
        }
        public int GetNumberOfPacket()
        {
            return dataFile.Count;
        }
        public byte[] GetPacket(int index)
        {
            // The List indexer throws for any index outside 0 to GetNumberOfPacket()−1.
            return dataFile[index];
        }
        public DateTime TimeStamp
        {
            get { return timeStamp; }
        }
        public int Period
        {
            get { return period; }
        }
        public bool IsNewHeaderAvailable
        {
            get { return isNewHeaderAvailable; }
        }
        private void SendLoadNotification(bool success, string fileName)
        {
            if (Load != null)
                Load(this, new BinaryReadEventArgs(success, fileName));
        }
    }
}
