/*
 * Packs a fixed count of raw image bytes into 256-byte pages, reversing the bits of each byte, and
 * then requires an end line straight after them. The constructor runs Load immediately, and
 * bCanLoadFile is set only when that end line matched. Pages are exposed through NbPacket,
 * DataForPacket and SizeOfFirmware.
 */
using System.IO;
using CYMETRA;
using System.Collections.Generic;
using System.Reflection;

namespace Download
{
    public class DownloadProducerFPGA : DownloadProducerBase, IDownloadProducer323XB
    {
        List<byte[]> PacketList;
        int sizeOfFirmware;
        FileStream fs =null;
        long sizeToRead;


        public DownloadProducerFPGA(FileStream fs, long size, IDebugLog debugLog)
            : base(debugLog)
        {
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            PacketList = new List<byte[]>();
            sizeOfFirmware = 0;
            bCanLoadFile = false;
            this.fs = fs;
            sizeToRead = size;

            Load();

        }

        /// <summary>
        /// Reads sizeToRead bytes from the stream's current position, and each full 256 bytes
        /// becomes a page. The remaining page is padded with 0xFF and always appended, so a size
        /// that is a multiple of 256 ends with a page of only 0xFF. For example, 300 bytes give one
        /// full page and a page of 44 bytes plus 212 bytes of 0xFF, so SizeOfFirmware is 512.
        /// </summary>
        bool Load()
        {
            //calculate the number of block of 256 bytes.

           
            int readBytes = 0; 
            int i ;
            int nbByteRead = 0; 
          

            byte[] currentPageData = new byte[256];
            int currentIndex = 0;
            bool bReadContinue = true;
            while (bReadContinue && readBytes < sizeToRead)
            {
                byte val = 255;
                try
                {
                    val = (byte)fs.ReadByte();
                    readBytes++;
                }
                catch (EndOfStreamException)
                {
                    return false;
                }

                // Reversed before storing, so 0x0D (00001101) becomes 0xB0 (10110000).
                val = BitReverse(val);

                currentPageData[currentIndex] = val;
                currentIndex ++;
                
                nbByteRead++;
                if (nbByteRead >= 256)
                {
                    nbByteRead = 0;
                    PacketList.Add(currentPageData);
                    currentPageData = new byte[256];
                    currentIndex = 0;
                }


                
                
            }
            //create last page
            int index = currentIndex;
            for (i = 0; i < 256 - index; i++)
            {
                currentPageData[currentIndex] = 0xff;
                currentIndex++;
            }
            PacketList.Add(currentPageData);

            //read end of file
            if(CheckEndHeader()==false)
                return false;


            for (i = 0; i < PacketList.Count; i++ )
                sizeOfFirmware+= PacketList[i].Length;


            bCanLoadFile = true;
            return true;
        }

        /// <summary>
        /// Reads one CR LF terminated line and accepts only the two end texts. The comparison
        /// includes the CR LF, so extra spaces or other bytes fail, and end of stream before a CR
        /// LF also fails.
        /// </summary>
        bool CheckEndHeader()
        {
            //the following line 
            // FPGA Firmware End 
            List<byte> list = new List<byte>();
            bool endOfLine = false;
            while (endOfLine == false)
            {
                int value = fs.ReadByte();
                if (value == -1)
                    return false;
                byte b = (byte)value;
                list.Add(b);

                if (list.Count >= 2)
                {
                    if (list[list.Count - 2] == 0x0d && list[list.Count - 1] == 0x0a)
                        endOfLine = true;
                }
            }

            string csmEndLine = System.Text.Encoding.UTF8.GetString(list.ToArray());

            if (csmEndLine != "FPGA Firmware End\r\n" &&
                csmEndLine != "Expansion FPGA Firmware End\r\n")
                return false;

            return true;
        }


        /// <summary>
        /// Moves bit n to bit 7-n, using one mask and one shift per bit.
        /// </summary>
        byte BitReverse(byte x)
        {
            return (byte)(0
                | (byte)((x & 0x01) << 7) 
                | (byte)((x & 0x02) << 5)
                | (byte)((x & 0x04) << 3) 
                | (byte)((x & 0x08) << 1) 
                | (byte)((x & 0x10) >> 1) 
                | (byte)((x & 0x20) >> 3) 
                | (byte)((x & 0x40) >> 5) 
                | (byte)((x & 0x80) >> 7) 
                );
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
