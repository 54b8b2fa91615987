/*
 * Loads an S-record text file line by line and turns each S1 line into a framed request. The
 * constructor reads the whole file into dataString. GetNbCmds and GetSizeOfFirmware count and size
 * the S1 lines. GetNextCmd uses the base class's currentIndex to return the next S1 line as a
 * request, together with the reply expected for it.
 */
using CYMETRA;
using System.Collections.Generic;
using System.IO;
using System;

namespace Download
{
    public class DownloadProducerH8 : DownloadProducerBase
    {
        #region Internal vars...
        private List<string> dataString;
        #endregion

        public DownloadProducerH8(string file, IDebugLog debugLog)
            : base(debugLog)
        {
            this.dataString = new List<string>();
            this.LoadFile(file);
        }

        /// <summary>
        /// Reads characters with BinaryReader's default UTF-8 decoding; '\r' is dropped and '\n'
        /// ends a line, so a final line without a trailing '\n' is discarded at end of file. If the
        /// file cannot be opened, bCanLoadFile turns false and dataString stays empty.
        /// </summary>
        private void LoadFile(string file)
        {
            FileStream fileStream;
            BinaryReader binaryReader;

            bool eof;
            string lineString;

            try
            {
                fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
            }
            catch (Exception e)
            {
                this.bCanLoadFile = false;
                this.AddDebugLog(e.Message, Environment.StackTrace);
                return;
            }

            binaryReader = new BinaryReader(fileStream);
            eof = false;
            lineString = "";
            while (!eof)
            {
                try
                {
                    char character = (char)(binaryReader.ReadChar());
                    if (character != '\r' && character != '\n')
                    {
                        lineString = lineString + character;
                    }
                    else if (character == '\n')
                    {
                        this.dataString.Add(lineString);
                        lineString = "";
                    }
                }
                catch (EndOfStreamException)
                {
                    eof = true;
                }
            }

            binaryReader.Close();
            fileStream.Close();
        }

        /// <summary>
        /// Assumes every S1 line carries as many data bytes as the first: a 42-character line has
        /// (42 - 10) / 2 = 16 bytes, and ten S1 lines give 160. Without any S1 line the search runs
        /// past the list and throws.
        /// </summary>
        public int GetSizeOfFirmware()
        {
            if (this.dataString != null && this.dataString.Count > 0)
            {
                int firstStringIndex = 0;
                while (!this.dataString[firstStringIndex].Substring(0, 2).Equals("S1"))
                {
                    firstStringIndex++;
                }
                return ((this.dataString[firstStringIndex].Length - 10) / 2) * this.GetNbCmds();
            }
            this.AddDebugLog("Invalid dataString", Environment.StackTrace);
            return 0;
        }

        public int GetNbCmds()
        {
            int nbCmds = 0;
            for (int index = 0; index < this.dataString.Count; index++)
            {
                // A line shorter than two characters, such as an empty one, makes Substring throw
                // here and in the other scans.
                if (this.dataString[index].Substring(0, 2).Equals("S1"))
                {
                    nbCmds++;
                }
            }
            return nbCmds;
        }

        /// <summary>
        /// Each call consumes one S1 line and moves currentIndex past it; calling again after the
        /// last S1 line throws.
        /// </summary>
        public char[] GetNextCmd(out List<int> response)
        {
            while (!this.dataString[this.currentIndex].Substring(0, 2).Equals("S1"))
            {
                this.currentIndex++;
            }
            string line = this.dataString[this.currentIndex];
            this.currentIndex++;
            char firstOctalAddress = ConvertHexaStringToChar(line.Substring(4, 2));
            char secondOctalAddress = ConvertHexaStringToChar(line.Substring(6, 2));
            // The 10 characters removed are the record type, byte count, four-digit address and
            // checksum; the data hex starts at index 8.
            int dataSize = (line.Length - 10) / 2;
            // The request is nine header characters, the data and one check character, so 16 data
            // bytes give 26.
            int lineSize = 10 + dataSize;
            char[] request = new char[lineSize];

            request[0] = '*';
            request[1] = Convert.ToChar(lineSize);
            request[2] = 'P';
            request[3] = Convert.ToChar(0);
            request[4] = Convert.ToChar(0);
            request[5] = firstOctalAddress;
            request[6] = secondOctalAddress;
            request[7] = Convert.ToChar(1);
            request[8] = Convert.ToChar(dataSize);
            int i = 0;
            int j = 0;
            while (i < dataSize)
            {
                string hexa = line.Substring(j + 8, 2);
                request[9 + i] = ConvertHexaStringToChar(hexa);

                i++;
                j = j + 2;
            }

            // The check character is the low byte of the plain sum of all earlier characters, not
            // a complement as in the H8_2368 packets.
            char check = Convert.ToChar(0);
            for (i = 0; i < (lineSize - 1); i++)
            {
                check = (char)((int)check + (int)request[i]);
            }
            byte checkByte = (byte)check;
            request[lineSize - 1] = Convert.ToChar(checkByte);

            response = this.GenerateResponseForCurrentCmd();
            return request;
        }

        /// <summary>
        /// The same fixed four-value reply is expected for every command.
        /// </summary>
        private List<int> GenerateResponseForCurrentCmd()
        {
            return new List<int>{42, (int)Convert.ToChar(4), 65, (int)Convert.ToChar(246)};
        }
    }
}
