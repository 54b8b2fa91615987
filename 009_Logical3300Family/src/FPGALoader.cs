/*
 * Turns a binary image file into 256-byte packets at consecutive addresses from 0x00080000,
 * mirroring the bit order of every byte, and chains a CRC over the packet data. Load opens the
 * file and hands it to ReadFile, turning any exception into Failed. ReadFile refills the inherited
 * mPacketList and mCrc and pads the last packet, and any extra packets, with 0xFF.
 */
using System;
using System.Linq;
using System.IO;
using CYMETRA;

namespace Logical3300Family
{
    public class FPGALoader : Loader
    {
        public FPGALoader() : base()
        {

        }

        public override eLoaderReturnCode Load(string pFilePath, eDownloadAppType pAppType)
        {
            try
            {
                using (FileStream fs = File.OpenRead(pFilePath))
                {
                    using (BinaryReader bReader = new BinaryReader(fs))
                    {
                        return this.ReadFile(bReader) ? eLoaderReturnCode.Successful : eLoaderReturnCode.Failed;
                    }
                }
            }
            catch (Exception)
            {
                return eLoaderReturnCode.Failed;
            }
        }

        private bool ReadFile(BinaryReader binReader)
        {
            int i = 0;
            uint crc = 0xFFFFFFFF;
            // Clearing first means each call replaces the previous packet list instead of
            // appending to it.
            mPacketList.Clear();

            UInt32 addr = 0x00080000;	// start from address  524288
            int j = 0;
            Packet packet = new Packet();
            packet.Data = new byte[256];
            packet.Address = new byte[4];

            int k = 0;
            // The flag stays true while bytes remain and turns false when ReadByte throws at the
            // end of the stream, which gives the loop one final pass.
            bool isEOF = true;
            while (isEOF)
            {
                byte x = 0xFF;
                try
                {
                    x = binReader.ReadByte();
                    i++;
                }
                catch (System.IO.EndOfStreamException)
                {
                    isEOF = false;
                }

                if (isEOF)
                {
                    x = this.BitReverse(x);
                    packet.Data[k] = x;
                    k++;
                    j++;
                    // j and k advance together, so a packet closes after exactly 256 bytes. It is
                    // stamped with the current address and folded into the CRC before addr moves
                    // on by 256.
                    if (j >= 256)
                    {
                        j = 0;
                        byte[] addrBytes = ByteConvert.UInt32ToBytes(addr, true);
                        packet.Address = addrBytes;
                        packet.StrAddress = HexaHelper.Bytes2HexStr(packet.Address).Substring(2);
                        packet.StrData = HexaHelper.Bytes2HexStr(packet.Data).Substring(2);
                        mPacketList.Add(packet);
                        if (((packet.Data.Length) % 4) != 0)
                            Console.WriteLine("WARNING : Number of bytes in line is not modulo 4 (32 bits)");
                        crc = Crc32.crc32_be(crc, packet.Data);

                        packet = new Packet();
                        packet.Data = new byte[256];
                        packet.Address = new byte[4];
                        k = 0;

                        addr += 256; // next address
                    }
                }
                else//EOF
                {
                    //pad out 256 bytes
                    int tempK = k;
                    // k is below 256 here because it resets after each full packet, and the rest
                    // of the last packet is filled with 0xFF. A file whose length is a multiple of
                    // 256 therefore ends with an all-0xFF packet.
                    for (int i2 = 0; i2 < 256 - tempK; i2++)
                    {
                        packet.Data[k] = 0xFF;
                        k++;
                    }
                    

                    // The final packet uses addr without advancing it, so its address follows
                    // directly after the last full packet.
                    byte[] addrBytes = ByteConvert.UInt32ToBytes(addr, true);
                    packet.Address = addrBytes;
                    packet.StrAddress = HexaHelper.Bytes2HexStr(packet.Address).Substring(2);
                    packet.StrData = HexaHelper.Bytes2HexStr(packet.Data).Substring(2);
                    mPacketList.Add(packet);
                    if (((packet.Data.Length) % 4) != 0)
                        Console.WriteLine("WARNING : Number of bytes in line is not modulo 4 (32 bits)");
                    crc = Crc32.crc32_be(crc, packet.Data);
                }
            }

            // Adds as many 0xFF packets as the remainder of the count divided by 4, each at the
            // next address. For a 512-byte file, two data packets plus the padded final one make
            // 3, and the remainder of 3 adds three more, for 6 in total.
            int remainder = mPacketList.Count % 4;
            for (int i4 = 0; i4 < remainder; i4++)
            {
                addr += 256; // next address
                packet = new Packet();
                packet.Data = new byte[256];
                packet.Address = new byte[4];
                for (int i3 = 0; i3 < packet.Data.Length; i3++)
                    packet.Data[i3] = 0xFF;

                packet.Address = ByteConvert.UInt32ToBytes(addr, true);
                packet.StrAddress = HexaHelper.Bytes2HexStr(packet.Address).Substring(2);
                packet.StrData = HexaHelper.Bytes2HexStr(packet.Data).Substring(2);
                mPacketList.Add(packet);
                crc = Crc32.crc32_be(crc, packet.Data);
            }

            // The stored CRC is the chained value, started from 0xFFFFFFFF, with no final
            // inversion applied here.
            this.mCrc = crc;

            return true;
        }

        /// <summary>
        /// Swaps bit 0 with bit 7, bit 1 with bit 6 and so on, so 0x01 becomes 0x80 and 0x03
        /// becomes 0xC0.
        /// </summary>
        private byte BitReverse(byte x)
        {
            byte retVal = 0;
            retVal |= (byte)((x & 0x01) << 7);
            retVal |= (byte)((x & 0x02) << 5);
            retVal |= (byte)((x & 0x04) << 3);
            retVal |= (byte)((x & 0x08) << 1);
            retVal |= (byte)((x & 0x10) >> 1);
            retVal |= (byte)((x & 0x20) >> 3);
            retVal |= (byte)((x & 0x40) >> 5);
            retVal |= (byte)((x & 0x80) >> 7);
            return retVal;
        }
    }
}
