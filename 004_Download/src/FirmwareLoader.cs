/*
 * Loads a Motorola S-record text file into Packet records and classifies it as bootloader or
 * application by its addresses. Load opens the file, and ReadFile parses each line through
 * CheckCode, ReadSize, ReadAddress and ReadData; the stream is closed even if parsing throws. Only
 * S1, S2 and S3 records become packets, and records in two reserved address bands are dropped. A
 * packet at 0x3F7FF6 marks a bootloader file, every packet must then fall in the range allowed for
 * that kind, and GetTypeOfDownload reports the result.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CYMETRA;
namespace Download
{
    public class FirmwareLoader : ILoader
    {
        /// <summary>
        /// Open only during Load and closed in its finally block.
        /// </summary>
        StreamReader sr=null;
        string filePath;
        List<Packet> packetList;
        /// <summary>
        /// Stays Na until a ReadFile succeeds.
        /// </summary>
        eDownloadAppType type;

        int sizeOfFirmware;
        public FirmwareLoader()
        {
            packetList = new List<Packet>();

           
            sizeOfFirmware = 0;

            type = eDownloadAppType.Na;
        }

        /// <summary>
        /// Any value other than Bootloader or Application, Na included, maps to Na.
        /// </summary>
        public eDownloadType GetTypeOfDownload()
        {
            switch (type)
            {
                case eDownloadAppType.Bootloader: return eDownloadType.Bootloader;
                case eDownloadAppType.Application: return eDownloadType.Application;
                default:
                case eDownloadAppType.Na: return eDownloadType.Na;
            }
        }

        public int SizeOfFirmware
        {
            get
            {
                return sizeOfFirmware;
            }
        }


        /// <summary>
        /// Returns false when the file cannot be opened or fails validation. On success,
        /// SizeOfFirmware is the total of data bytes over the kept packets, excluding address and
        /// checksum bytes.
        /// </summary>
        public bool Load(string filePath)
        {
            this.filePath = filePath;

            if (OpenFile() == false)
                return false;

            bool bRead;
            try
            {
                bRead = ReadFile();
            }
            finally
            {
                sr.Close();
            }

            if (bRead == true)
            {
                //count nb packet and size of firmware
                ushort nbPackets = GetNbPacket();
                sizeOfFirmware = 0;
                for (int i = 0; i < nbPackets; i++)
                {
                    Packet packet = GetPacket(i);
                    sizeOfFirmware += packet.Data.Length;
                }
                return true;
            }
            else
                return false;
        }

        public ushort GetNbPacket()
        {
            return (ushort)(packetList.Count);
        }

        public Packet GetPacket(int index)
        {
            return packetList[index];
        }

        bool OpenFile()
        {
            try
            {
                sr = File.OpenText(filePath);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        bool ReadFile()
        {
            bool bCont = true;
            // A new parse discards the packets of any earlier Load.
            packetList.Clear();
            while (bCont == true)
            {
                string line = sr.ReadLine();
                if (line == null)
                {
                    bCont = false;
                    continue;
                }

                eSCode code;
                // Every line, including S0, S5, S7, S8 and S9, must pass all four parsers; the
                // first bad line fails the whole file.
                if (CheckCode(line, out code) == false)
                {
                    return false;
                }

                byte size;
                if (ReadSize(line, out size) == false)
                {
                    return false;
                }

                byte[] address;
                if (ReadAddress(line, out address) == false)
                {
                    return false;
                }

                byte[] data;
                if (ReadData(line, out data) == false)
                {
                    return false;
                }

                switch (code)
                {
                    case eSCode.S1:
                    case eSCode.S2:
                    case eSCode.S3:

                        // Records in the reserved bands are printed and skipped, not rejected, so
                        // they never reach the address validation below.
                        if (!IsCSMAddress(address))
                        {
                            Packet packet = new Packet();
                            packet.Address = address;
                            packet.Code = code;
                            packet.Data = data;
                            packet.Size = size;
                            packetList.Add(packet);
                        }
                        else
                        {
                            UInt32 val = ByteConvert.BytesToUInt32(address, true);

                            String straddress = HexaHelper.Bytes2HexStr(address);
                            String strdata = HexaHelper.Bytes2HexStr(data);
                            Console.WriteLine(string.Format("Address ignored : {0} {1}", straddress, strdata));
                        }
                        break;

                    // S0, S5, S7, S8 and S9 records are parsed but not kept.
                    default:
                        break;
                }
            }

            // A file with no kept data record is rejected.
            if (packetList.Count == 0)
            {
                return false;
            }



            //check if the file is for bootloader or application
            bool bBootloaderStart = false;
            // The classification needs a full pass first, because the marker packet may appear
            // anywhere in the file.
            for (int i = 0; i < packetList.Count; i++)
            {
                Packet packet = packetList[i];
                if (IsBeginAddress(packet.Address))
                {
                    bBootloaderStart = true;
                    break;
                }
            }

            // A single packet outside the range of the chosen kind rejects the whole file.
            for (int i = 0; i < packetList.Count; i++)
            {
                Packet packet = packetList[i];
                if (bBootloaderStart == true)
                {
                    if (IsValidAddress(packet.Address, eDownloadAppType.Bootloader) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    if (IsValidAddress(packet.Address, eDownloadAppType.Application) == false)
                    {
                        return false;
                    }
                }
            }

            if(bBootloaderStart==true)
                type=eDownloadAppType.Bootloader;
            else
                type=eDownloadAppType.Application;

            return true;
        }

        bool IsBeginAddress(byte[] bAddress)
                   {
                             // Compares the full 32-bit address, so only that exact value marks a
                             // bootloader file.
                             if (ByteConvert.BytesToUInt32(bAddress, true) == 0x3F7FF6)
                                       return true;
                                  return false;
                         }

        /// <summary>
        /// Matches 0x3F7F80-0x3F7FF5 and 0x3F7FF8-0x3F7FFF, so 0x3F7FF6 and 0x3F7FF7 lie outside
        /// both bands.
        /// </summary>
        bool IsCSMAddress(byte[] bAddress)
        {
            UInt32 val = ByteConvert.BytesToUInt32(bAddress, true);
            if (val >= 0x3F7F80 && val < 0x3F7FF6)
                return true;

            if (val >= 0x3F7FF8 && val < 0x3F8000)
                return true;

            return false;
        }

        /// <summary>
        /// Bootloader packets must lie in 0x3F6000-0x3F7FFF outside the two reserved bands;
        /// application packets must lie in 0x3E8000-0x3F5FFF. For example, 0x3F7FF6 passes for a
        /// bootloader file, and 0x3F6000 fails for an application file.
        /// </summary>
        bool IsValidAddress(byte[] bAddress, eDownloadAppType checkType)
        {
            UInt32 val = ByteConvert.BytesToUInt32(bAddress, true);

            //wrong address
            if (checkType == eDownloadAppType.Bootloader)
            {
                //Blocked portion between 0x3F7F80 and 0x3F8000 except the begin address
                if (val >= 0x3F7F80 && val < 0x3F7FF6)
                    return false;

                if (val >= 0x3F7FF8 && val < 0x3F8000)
                    return false;

            }
            else
            {
                //Blocked portion between 0x3F7F80 and 0x3F8000
                if (val >= 0x3F7F80 && val < 0x3F8000)
                    return false;
            
            }

            //wrong address
            if (checkType == eDownloadAppType.Bootloader)
            {

                if (val < 0x3F6000 || val >= 0x3F8000)
                    return false;

            
            }

            if (checkType == eDownloadAppType.Application)
            {
                if (val < 0x3E8000 || val >= 0x3F6000)
                    return false;
            }


            return true;
        }

        bool CheckCode(string line, out eSCode code)
        {
            code = eSCode.Unk;

            // The line must start with 'S', and line[1] must parse to one of the listed values, so
            // S4 and S6 lines fail.
            if (line[0] != 'S')
                return false;

            int val = 0;
            if (MibConvert.ConvertToInt("" + line[1], out val) == false)
                return false;

            switch (val)
            {
                case 0x00: code = eSCode.S0; break;
                case 0x01: code = eSCode.S1; break;
                case 0x02: code = eSCode.S2; break;
                case 0x03: code = eSCode.S3; break;
                case 0x05: code = eSCode.S5; break;
                case 0x07: code = eSCode.S7; break;
                case 0x08: code = eSCode.S8; break;
                case 0x09: code = eSCode.S9; break;
                default: return false;
            }
            
            return true;
        }

        bool ReadSize(string line, out byte size)
        {
            // The byte count at chars 2-3 is stored as read.
            string szSize = line.Substring(2, 2);
            size = HexaHelper.HexStr2Byte(szSize);

            return true;
        }

        bool ReadAddress(string line, out byte[] address)
        {
            // Left-padding to 8 hex digits always yields a 4-byte address; for example, "3F7FF6"
            // becomes "003F7FF6".
            string szAdress = line.Substring(4, AddressDigits(line)).PadLeft(8, '0');
            address = HexaHelper.HexStr2Bytes(szAdress, 8);
            return true;
        }

        /// <summary>
        /// S0, S1, S5 and S9 use 4 address digits, S2 and S8 use 6, and every other type uses 8.
        /// </summary>
        int AddressDigits(string line)
        {
            switch (line[1])
            {
                case '0': case '1': case '5': case '9': return 4;
                case '2': case '8': return 6;
                default: return 8;
            }
        }

        bool ReadData(string line, out byte[] data)
        {
            // A line is 'S', the type char, a 2-char count, the address, the data and a 2-char
            // checksum, so half its length is 3 + digits / 2 + data bytes. For example, an S1 line
            // with 2 data bytes has 14 chars, and 14/2 - 3 - 2 = 2. The checksum pair is left out
            // of the data.
            int nbLengthData = line.Length / 2 - 3 - AddressDigits(line) / 2;
            if (nbLengthData % 2 != 0)
            {
                Console.WriteLine("Warning");
            }

            data = new byte[nbLengthData];
            int i;
            // Data starts after the 2 type chars, the 2 count chars and the address chars.
            int index = 4 + AddressDigits(line);
            for (i = 0; i < nbLengthData; i++)
            {
                data[i] = HexaHelper.HexStr2Byte(line.Substring(index, 2));
                index += 2;
            }

            return true;
        }

        bool VerifyChecksum(string line)
        {
            return true;
        }

    }
}
