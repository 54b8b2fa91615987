/*
 * Splits a binary firmware file into 128-byte blocks and serves them by index, with block n at
 * address n * 128. The file is read once in the constructor. DownloadH8_2368 then asks for the
 * block count, each block and its address while writing and verifying.
 */
using CYMETRA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Download
{
    public class DownloadProducerH8_2368 : DownloadProducerBase, IDownloadProducerH8_2368
    {
        #region Constructor / Destructor...

        public DownloadProducerH8_2368(string file, IDebugLog debugLog)
            : base(debugLog)
        {
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            dataByte = new List<byte[]>();
            LoadFile(file);
        }
        #endregion

        #region Internal vars...
        private List<byte[]> dataByte;
        #endregion

        #region Internal methodes...

        /// <summary>
        /// A block is stored only when the next byte arrives or at end of file, so the last block
        /// is always stored, padded with 0xFF. For example, 300 bytes give three blocks, the last
        /// holding 44 file bytes and 84 bytes of 0xFF. An empty file still gives one all-0xFF
        /// block, and on open failure the list stays empty.
        /// </summary>
        private void LoadFile(string file)
        {
            FileStream fileStream;
            BinaryReader binaryReader;

            bool eof;
            int i;
            int id;
            byte[] line;

            try
            {
                fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
            }
            catch (Exception e)
            {
                bCanLoadFile = false;
                AddDebugLog(e.Message, Environment.StackTrace);
                return;
            }

            binaryReader = new BinaryReader(fileStream);
            dataByte.Clear();
            eof = false;
            id = 0;
            line = new byte[128];
            for (i = 0; i < 128; i++)
                line[i] = 0xFF;

            while (eof == false)
            {
                try
                {
                    byte data = binaryReader.ReadByte();
                    if (id < 128)
                    {
                        line[id] = data;
                        id++;
                    }
                    else
                    {
                        dataByte.Add(line);
                        line = new byte[128];

                        for (i = 0; i < 128; i++)
                            line[i] = 0xFF;
                        id = 0;

                        line[id] = data;
                        id++;
                    }
                }
                catch (EndOfStreamException)
                {
                    dataByte.Add(line);
                    eof = true;
                }
            }

            binaryReader.Close();
            fileStream.Close();
        }
        #endregion

        #region Public methodes...

        /// <summary>
        /// Counts padded blocks, so 300 file bytes report 384.
        /// </summary>
        public int GetSizeOfFirmware()
        {
            return 128 * dataByte.Count;
        }

        public int GetNbCmds()
        {
            return dataByte.Count;
        }

        /// <summary>
        /// Splits number * 128 high byte first into the last three bytes: number 513 gives 65664,
        /// so {0x00, 0x01, 0x00, 0x80}. Convert.ToByte throws OverflowException once the top byte
        /// would exceed 255.
        /// </summary>
        public byte[] AddressForPacket(int number)
        {
            byte[] address = new byte[4];

            int add = number * 128;

            address[0] = 0x00;
            address[1] = Convert.ToByte(add / 65536);
            int temp = add - 65536 * (add / 65536);
            address[2] = Convert.ToByte(temp / 256);
            int temp1 = temp - 256 * (temp / 256);
            address[3] = Convert.ToByte(temp1);

            return address;
        }

        /// <summary>
        /// Returns the stored array itself, so a caller that changes it alters the block.
        /// </summary>
        public byte[] DataForPacket(int number)
        {
            return dataByte[number];
        }

        #endregion
    }
}
