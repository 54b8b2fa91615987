/*
 * Builds 256-byte pages from a text image holding one 32-bit hex word per line, reversing the bit
 * order of every word, until a "DSP Firmware End" line. The constructor runs Load at once, and
 * only bCanLoadFile records whether the whole image parsed. Pages and their total size are then
 * read through NbPacket, DataForPacket and SizeOfFirmware.
 */
using System;
using System.IO;
using CYMETRA;
using System.Collections.Generic;
using System.Reflection;

namespace Download
{
    public class DownloadProducerDSP : DownloadProducerBase,IDownloadProducer323XB
    {
        List<byte[]> PacketList;
        int sizeOfFirmware;
        FileStream fs =null;
        long size=0;


        public DownloadProducerDSP(FileStream fs,long size,IDebugLog debugLog)
            : base(debugLog)
        {
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            PacketList = new List<byte[]>();
            sizeOfFirmware = 0;
            bCanLoadFile = false;
            this.fs = fs;
            this.size = size;

            Load();

        }

        /// <summary>
        /// Each data line must be exactly 10 chars, and the text from index 2 on must give 4 bytes.
        /// 64 words fill one page (64 * 4 = 256). End of stream before the end line fails the load.
        /// </summary>
        bool Load()
        {
           
            string line = ReadLine();
            if (line == null || line.Length != 10)
                return false;

            int nbLine = 0;
            byte[] currentPageData = new byte[256];
            int currentIndex = 0; 
            while (line != null)
            {

                byte[] data = HexaHelper.HexStr2Bytes(line.Substring(2, line.Length-2), 0x00);
                if (data == null || data.Length != 4)
                    return false;

                uint val = ByteConvert.BytesToUInt32(data, false);
                // Reverses all 32 bits, so 0x00000001 becomes 0x80000000, before the word is split
                // back into bytes with the same flag it was read with.
                val = BitReverse(val);

                data = ByteConvert.UInt32ToBytes(val, false);
                for (int i = 0; i < 4; i++)
                {
                    currentPageData[currentIndex] = data[i];
                    currentIndex++;
                }
                nbLine++;
                if (nbLine >= 64)
                {
                    nbLine = 0;
                    PacketList.Add(currentPageData);
                    currentPageData = new byte[256];
                    currentIndex = 0;
                }

                line = ReadLine();
                if (line == null)
                    return false;
                if (line.Length != 10)
                {
                   
                    if (line == "DSP Firmware End")
                    {
                        //write the rest with 0
                        if (nbLine < 64 && nbLine>0)
                        {
                            // A partly filled page is padded with 0x00. When the last page was
                            // exactly full, nbLine is 0 and no extra page is added. For example,
                            // 70 words give one full page plus a page of 24 data bytes and 232
                            // zeros.
                            int index = currentIndex;
                            for (int i = 0; i < 256 - index; i++)
                            {
                                currentPageData[currentIndex] = 0x00;
                                currentIndex++;
                            }
                            PacketList.Add(currentPageData);
                        }
                        line = null;
                    }
                    else
                        return false;
                }
                
                
            }

            // Every page is 256 bytes, so the total is the number of pages * 256.
            for (int i = 0; i < PacketList.Count; i++ )
                sizeOfFirmware+= PacketList[i].Length;

            bCanLoadFile = true;

            return true;
        }

        /// <summary>
        /// Returns the next CR LF terminated line without the pair, or null at end of stream; any
        /// bytes read without a final CR LF are discarded.
        /// </summary>
        string ReadLine()
        {
            List<byte> list = new List<byte>();
            bool endOfLine = false;
            while (endOfLine == false)
            {
                int value = fs.ReadByte();
                if (value == -1)
                    return null;
                byte b = (byte)value;
                list.Add(b);

                if (list.Count >= 2)
                {
                    if (list[list.Count - 2] == 0x0d && list[list.Count - 1] == 0x0a)
                        endOfLine = true;
                }
            }

            string line = System.Text.Encoding.UTF8.GetString(list.ToArray());
            return line.Substring(0, line.Length - 2);
        }


        /// <summary>
        /// Swaps adjacent bits, then pairs, nibbles, bytes and finally halves; these five stages
        /// together reverse all 32 bits.
        /// </summary>
        UInt32 BitReverse(UInt32 x)
        {
            x = ((x & 0xAAAAAAAA) >> 1) | ((x & 0x55555555) << 1);
            x = ((x & 0xCCCCCCCC) >> 2) | ((x & 0x33333333) << 2);
            x = ((x & 0xF0F0F0F0) >> 4) | ((x & 0x0F0F0F0F) << 4);
            x = ((x & 0xFF00FF00) >> 8) | ((x & 0x00FF00FF) << 8);
            return ((x >> 16) | (x << 16));
        }

        public int SizeOfFirmware
        {
            get { return sizeOfFirmware; }
        }

        public int NbPacket
        {
            get { return PacketList.Count; }
        }

        public byte[] DataForPacket(int number)
        {
            return PacketList[number];
        }
    }


}
