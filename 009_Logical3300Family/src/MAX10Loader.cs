/*
 * Reads a fixed-layout image file into the inherited packet list as 256-byte packets and chains a
 * CRC over them. Load picks the layout from the app type. The settings type skips 2048 bytes and
 * then reads 128 blocks addressed from 0. Any other type skips 178176 bytes and then reads 560
 * blocks addressed from 0x2B000. Any exception, such as a missing file, yields Failed.
 */
using System;
using System.IO;
using CYMETRA;

namespace Logical3300Family
{
    public class MAX10Loader : Loader
    {
        public MAX10Loader()
            : base()
        {

        }
        public override eLoaderReturnCode Load(string pFilePath, eDownloadAppType pAppType)
        {
            try
            {
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                using (FileStream fs = File.Open(pFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (BinaryReader bReader = new BinaryReader(fs))
                    {
                        if(pAppType == eDownloadAppType.TELUFpgaSettings)
                        {
                            return this.ReadSettings(bReader) ? eLoaderReturnCode.Successful : eLoaderReturnCode.Failed;
                        }
                        return this.ReadFile(bReader) ? eLoaderReturnCode.Successful : eLoaderReturnCode.Failed;
                    }
                }
            }
            catch (Exception)
            {
                return eLoaderReturnCode.Failed;
            }
        }
        private bool ReadFile(BinaryReader reader)
        {
            uint crc = 0xFFFFFFFF;
            mPacketList.Clear();
            // These bytes are read only to move past them, and their content is not used.
            byte[] header = reader.ReadBytes(178176);
            uint addr = 0x2B000;
            const int Sectors = 560;
            for (int sector = 0; sector < Sectors; sector++)
            {
                // At the end of the stream ReadBytes returns fewer bytes, and a short last block
                // is kept as a shorter packet. An empty block fails the load, which leaves the
                // packets read so far in the list and mCrc unchanged.
                byte[] block = reader.ReadBytes(256);
                if (block == null || block.Length == 0)
                {
                    return false;
                }
                byte[] addrBytes = ByteConvert.UInt32ToBytes(addr, true);

                Packet packet = new Packet();
                packet.Address = addrBytes;
                packet.Data = block;

                packet.StrAddress = HexaHelper.Bytes2HexStr(packet.Address).Substring(2);
                packet.StrData = HexaHelper.Bytes2HexStr(packet.Data).Substring(2);
                mPacketList.Add(packet);

                // Each block's CRC chains onto the previous value, and addresses step by 256, so
                // the 560th block sits at 0x2B000 + 559 × 256 = 0x4DF00.
                crc = Crc32.crc32_be(crc, packet.Data);
                addr += 256;
            }

            if (mPacketList.Count == 0)
            {
                return false;
            }
            else
            {
                mCrc = crc;
                return true;
            }
        }
        private bool ReadSettings(BinaryReader reader)
        {
            uint crc = 0xFFFFFFFF;
            mPacketList.Clear();

            // This follows the same steps as ReadFile, with a 2048-byte skip and 128 blocks
            // covering addresses 0x0000 to 0x7F00, which is 32768 bytes.
            byte[] header = reader.ReadBytes(2048);
            uint addr = 0x0000;
            const int Sectors = 128;
            for (int sector = 0; sector < Sectors; sector++)
            {
                byte[] block = reader.ReadBytes(256);
                if (block == null || block.Length == 0)
                {
                    return false;
                }
                byte[] addrBytes = ByteConvert.UInt32ToBytes(addr, true);

                Packet packet = new Packet();
                packet.Address = addrBytes;
                packet.Data = block;

                packet.StrAddress = HexaHelper.Bytes2HexStr(packet.Address).Substring(2);
                packet.StrData = HexaHelper.Bytes2HexStr(packet.Data).Substring(2);
                mPacketList.Add(packet);

                crc = Crc32.crc32_be(crc, packet.Data);
                addr += 256;
            }

            if (mPacketList.Count == 0)
            {
                return false;
            }
            else
            {
                mCrc = crc;
                return true;
            }
        }
    }
}
