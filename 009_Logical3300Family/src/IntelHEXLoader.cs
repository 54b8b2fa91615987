/*
 * Parses an Intel HEX firmware image into address-tagged byte packets, checks it against the
 * management bootloader and application versions, and prepares it for download. Load calls
 * ReadFile, which collects data records with a running CRC32, picks a 1 MB or 2 MB flash size and
 * runs the version check for the image type. It then computes the flash left after the data and
 * its 4-byte CRC, and extends the CRC over that much 0xFF padding into the inherited mCrc. Finally
 * the packets are regrouped into 128-byte chunks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CYMETRA;

namespace Logical3300Family
{
	/// <summary>
	/// Summary description for IntelHEXLoader.
	/// </summary>
	public class IntelHEXLoader : Loader
    {
        /// <summary>
        /// These are thresholds for the compatibility checks. System.Version treats an unset build
        /// as lower than any set build, so a device app parsed from "4.6" compares below 4.6.221.
        /// </summary>
        private static readonly System.Version cMnguBootloaderV1_06 = new System.Version(1, 6);
        private static readonly System.Version cMnguAppV4_06_221 = new System.Version(4, 6, 221);
        private static readonly System.Version cMnguAppV5_01_0 = new System.Version(5, 1);

        private const UInt16 cPacketSize = 128;

        private const UInt32 cMnguCbu1MbFlashSize_B = 0x100000;
        private const UInt32 cMnguCbu2MbFlashSize_B = 0x200000;
        /// <summary>
        /// This region is the whole target for bootloader images, and it is subtracted from the
        /// flash size for application images.
        /// </summary>
        private const UInt32 cMnguCbuBootloaderSize_B = 0x20000;
        private const UInt32 cCrcSize_B = 4;

        private readonly AppInfo mMnguBootLoaderAppInfo;
        private readonly String mMnguDeviceAppVersion;
        private readonly eUserMode mUserMode;

        public IntelHEXLoader(AppInfo pMnguBootLoaderAppInfo, String pMnguDeviceAppVersion, eUserMode pUserMode)
        {
            mMnguBootLoaderAppInfo = pMnguBootLoaderAppInfo;
            // Keeps only the part before the first underscore so it can later be parsed as a
            // System.Version. A value with no underscore is kept whole.
            mMnguDeviceAppVersion = pMnguDeviceAppVersion.Split('_')[0]; // to remove the appended string "_=Running"
            mUserMode = pUserMode;
        }

		public override eLoaderReturnCode Load(string pFilePath, eDownloadAppType pAppType)
		{
			try
			{
				// Any exception, from a missing file to a malformed record, is reported as Failed.
				// The reader is disposed either way.
				using (StreamReader sr = File.OpenText(pFilePath))
					return ReadFile(sr, pAppType);
			}
			catch (Exception)
			{
				return eLoaderReturnCode.Failed;
			}
		}

		private eLoaderReturnCode ReadFile(StreamReader pSr, eDownloadAppType pAppType)
		{
			// Packets from an earlier load are discarded, so each load starts from an empty list.
			this.mPacketList.Clear();

			UInt32 dataCrc;
			UInt32 dataSize_B;
            if (!GetDataFromFile(pSr, out dataCrc, out dataSize_B))
                return eLoaderReturnCode.Failed;

            dataSize_B += cCrcSize_B; /* crc */

            // CBU application images always target 1 MB. Other images use 1 MB while data plus CRC
            // is at most 0xE0000 bytes and 2 MB above that; for example, 0xE0004 bytes selects 2
            // MB.
            UInt32 mnguCbuFlashSize_B = (pAppType == eDownloadAppType.CBUApplication) ? cMnguCbu1MbFlashSize_B : ((dataSize_B <= 0xE0000) ? cMnguCbu1MbFlashSize_B : cMnguCbu2MbFlashSize_B);

            switch(pAppType)
            {
                case eDownloadAppType.MgmtApplication:
                {
                    eLoaderReturnCode checkRc = CheckMnguAppVersionCompatibility(mnguCbuFlashSize_B);
                    if(checkRc != eLoaderReturnCode.Succeed)
                        return checkRc;
                    break;
                }
                case eDownloadAppType.MgmtBootloader:
                {
                    /* no check in manufacturing mode since the Mngu app cannot be used*/
                    if (mUserMode != eUserMode.Manufacturing)
                    {
                        eLoaderReturnCode checkRc = CheckMnguBootLoaderVersionCompatibility();
                        if (checkRc != eLoaderReturnCode.Succeed)
                            return checkRc;
                    }
                    break;
                }
            }

            // Example: an application image of 0x80000 bytes including CRC on 1 MB flash leaves
            // 0x100000 - 0x20000 - 0x80000 = 0x60000. An image that fills or exceeds its region
            // gives 0 or less, and the load fails.
            int remainingSize_B = ComputeRemainingSize(dataSize_B, pAppType, mnguCbuFlashSize_B);
            if(remainingSize_B < 1)
				return eLoaderReturnCode.Failed;

			// add CRC at the end of data then fill with 0xFF
            mCrc = AddEndDataCrc(dataCrc, (uint)remainingSize_B);
            // This runs last because it flattens the packets and reads the first one, and
            // GetDataFromFile only succeeds with a non-empty list.
            ConvertPacketSize();

            return eLoaderReturnCode.Succeed;
		}

        private bool GetDataFromFile(StreamReader pSr, out UInt32 pDataCrc, out UInt32 pDataSize_B)
        {
            // The CRC starts from all ones. It is chained over each data record's bytes in file
            // order, after the in-record byte swap.
            pDataCrc = uint.MaxValue;
            pDataSize_B = 0;

            UInt32 address = 0;
            Boolean endOfFile = false;
			while(endOfFile == false)
			{
				String line = pSr.ReadLine();
				// A blank line, or the end of the stream before the end-of-file record, fails the
				// parse.
				if(String.IsNullOrEmpty(line))
					return false;

				eRecordType recordType = GetRecordType(line);
				switch(recordType)
				{
					case eRecordType.ExtendedLinearAddress:
						// In the Intel HEX layout, ':' is followed by the byte count (chars 1-2),
						// the offset (3-6), the type (7-8) and the data (from char 9). An extended
						// linear address record must carry exactly two bytes, which become the
						// upper 16 bits of every later data address.
						Byte addressLen = HexaHelper.HexStr2Byte(line.Substring(1, 2));
						if(addressLen != 0x02)
							return false;
						Byte[] addressByte = HexaHelper.HexStr2Bytes(line.Substring(9, 4), 4);
						address = ((UInt32)addressByte[0] << 24) | ((UInt32)addressByte[1] << 16);
						break;
					case eRecordType.DataRecord:
						Packet p = GetDataPacket(line, address);
						this.mPacketList.Add(p);
                        
                        if (p.Data.Length % 4 != 0) Console.WriteLine("WARNING : Number of bytes in line is not modulo 4 (32 bits)");
                        pDataSize_B += (uint)p.Data.Length;
                        pDataCrc = Crc32.crc32_be(pDataCrc, p.Data);
						break;
					case eRecordType.EndOfFile:
						endOfFile = true;
						break;
					// Other record types, including segment and start addresses, are skipped
					// without effect.
					default:
						break;
				}
			}

            if (mPacketList.Count == 0)
            {
                Console.WriteLine("WARNING : PacketList is 0, no data record type was found in the FW file");
                return false;
            }

            return true;
        }

        private eLoaderReturnCode CheckMnguAppVersionCompatibility(UInt32 pMnguFlashSize)
        {
            /* a 2MB flash needs a Mngu bootloader >= 1.6 and a Mngu app >= 4.6.221 */
            System.Version mnguBootLoaderVersion;
            if (!System.Version.TryParse(mMnguBootLoaderAppInfo.CurrentVersion, out mnguBootLoaderVersion))
                return eLoaderReturnCode.Failed;

            // Both limits apply only to a 2 MB target. Both version strings must still parse,
            // though, so an unparsable version fails even a 1 MB image.
            if (pMnguFlashSize == cMnguCbu2MbFlashSize_B &&
                mnguBootLoaderVersion < cMnguBootloaderV1_06)
            {
                return eLoaderReturnCode.ErrorNeedMnguBootloader1_06;
            }

            System.Version mnguDeviceAppVersion;
            if (!System.Version.TryParse(mMnguDeviceAppVersion, out mnguDeviceAppVersion))
                return eLoaderReturnCode.Failed;
            if (pMnguFlashSize == cMnguCbu2MbFlashSize_B &&
                mnguDeviceAppVersion < cMnguAppV4_06_221)
            {
                return eLoaderReturnCode.ErrorNeedMnguApp4_06_221;
            }

            return eLoaderReturnCode.Succeed;
        }

        private eLoaderReturnCode CheckMnguBootLoaderVersionCompatibility()
        {
            System.Version mnguBootLoaderCatalogVersion;
            if (!System.Version.TryParse(mMnguBootLoaderAppInfo.CatalogVersion, out mnguBootLoaderCatalogVersion))
                return eLoaderReturnCode.Failed;

            /* error if the Mngu bootloader is < 1.6 and the Mngu app is >= 5.01 */
            System.Version mnguDeviceAppVersion;
            if (!System.Version.TryParse(mMnguDeviceAppVersion, out mnguDeviceAppVersion))
                return eLoaderReturnCode.Failed;
            // For example, catalog bootloader 1.5 with device app 5.1 is rejected, while 1.6 with
            // the same app passes.
            if (mnguBootLoaderCatalogVersion < cMnguBootloaderV1_06 &&
                mnguDeviceAppVersion >= cMnguAppV5_01_0)
            {
                return eLoaderReturnCode.ErrorNeedMnguAppLowerThan5_01_0;
            }
            
            return eLoaderReturnCode.Succeed;
        }

        private Packet GetDataPacket(String pDataRecordLine, UInt32 pBaseAddress)
		{
            Byte dataLen = HexaHelper.HexStr2Byte(pDataRecordLine.Substring(1, 2));
            Byte[] offsetAddress = HexaHelper.HexStr2Bytes(pDataRecordLine.Substring(3, 4), 4);
            // The offset is big-endian in the text: characters "1234" give 0x1234, which is added
            // to the extended linear base.
            UInt32 offset = (UInt32)offsetAddress[0] << 8 | offsetAddress[1];
            Byte[] address = ByteConvert.UInt32ToBytes(offset + pBaseAddress, true);

			// data are written swapped (little to big endian)
			Byte[] data = new Byte[dataLen];

			// Reverses the byte order inside each 4-byte group, and reverses a short final group
			// on its own. For six bytes b0..b5 the result is b3 b2 b1 b0 b5 b4. Parsing covers
			// dataLen*2 hex digits starting at char 9.
			Int32 i = 9;
			Int32 j = Math.Min(3, dataLen - 1);
            Int32 lastIdx = 0;

			while(i < dataLen*2 + 9)
			{
				data[lastIdx + j] = HexaHelper.HexStr2Byte(pDataRecordLine.Substring(i,2));
				--j;
				if(j < 0)
				{
					lastIdx += 4;
					// Restarts j at the top of the next group, clamped for a final group shorter
					// than four bytes.
					j = Math.Min(3, dataLen - lastIdx - 1);
				}
                i = i + 2;
			}

			Packet p = new Packet();
			p.Address = address;
			p.Data = data;
			return p;
		}
        
		private eRecordType GetRecordType(String pRecordLine)
		{
			// Only these five codes are mapped. Anything else becomes Unk, which GetDataFromFile
			// ignores.
			Byte b = HexaHelper.HexStr2Byte(pRecordLine.Substring(7, 2));
			switch(b)
			{
				case 0x00:
					return eRecordType.DataRecord;
				case 0x01:
					return eRecordType.EndOfFile;
				case 0x02:
					return eRecordType.ExtendedSegmentAddress;
				case 0x04:
					return eRecordType.ExtendedLinearAddress;
				case 0x05:
					return eRecordType.StartLinearAddress;
				default:
					return eRecordType.Unk;
			}
		}

        private int ComputeRemainingSize(UInt32 pDataSize_B, eDownloadAppType pAppType, UInt32 pMnguCbuFlashSize_B)
        {
            UInt32 cbuFlashSize_B;
            if (pAppType == eDownloadAppType.CBUApplication || pAppType == eDownloadAppType.MgmtApplication)
            {
                // Applications fill the flash above the bootloader; bootloader images fill only
                // the bootloader region.
                cbuFlashSize_B = pMnguCbuFlashSize_B - cMnguCbuBootloaderSize_B; /* flash size - bootloader*/
            }
            else
            {
                cbuFlashSize_B = cMnguCbuBootloaderSize_B; 
            }

            return (int)(cbuFlashSize_B - pDataSize_B);
        }

        private UInt32 AddEndDataCrc(UInt32 pCrc, UInt32 pRemainingSize_B)
        {
            // The padding bytes only feed the CRC and are not added to the packet list.
            Byte[] data = new Byte[pRemainingSize_B];

            // padding remaining size
            for (int i = 0; i < data.Length; ++i)
                data[i] = 0xFF;

            return Crc32.crc32_be(pCrc, data);
        }

        private void ConvertPacketSize()
        {
            // Concatenates all record data and cuts it into 128-byte packets. Addresses run upward
            // from the first record's address in 128-byte steps, so later records' own addresses
            // are not used. For example, 300 bytes starting at 0x08000000 give 128 bytes there,
            // 128 at 0x08000080 and 44 at 0x08000100.
            List<Packet> newPacketList = new List<Packet>();
            List<Byte> allBytes = new List<byte>();

            for (int i = 0; i < mPacketList.Count; i++)
            {
                Packet packet = mPacketList[i];
                for (int j = 0; j < packet.Data.Length; j++)
                    allBytes.Add(packet.Data[j]);
            }

            Packet p = new Packet();
            p.Data = new byte[cPacketSize];
            uint baseAddress = ByteConvert.BytesToUInt32(mPacketList[0].Address, true);
            p.StrAddress = HexaHelper.Bytes2HexStr(mPacketList[0].Address).Substring(2);
            int index = 0;

            for (int i = 0; i < allBytes.Count; i++)
            {
                p.Data[index] = allBytes[i];
                index++;

                if (index >= cPacketSize)
                {
                    p.StrData = HexaHelper.Bytes2HexStr(p.Data).Substring(2);
                    newPacketList.Add(p);

                    baseAddress += cPacketSize;
                    index = 0;
                    p = new Packet();
                    p.Data = new byte[cPacketSize];
                    p.StrAddress = HexaHelper.Bytes2HexStr(ByteConvert.UInt32ToBytes(baseAddress, true)).Substring(2);
                }
                
                /* last packet*/
                if (i == allBytes.Count - 1)
                {
                    // A trailing partial packet is copied into a buffer of its exact length. When
                    // the total is a multiple of 128, the empty buffer made after the last full
                    // packet is not added.
                    if (index != 0)
                    {
                        Packet tmp_p = new Packet();
                        tmp_p.Data = new byte[index];
                        for (int j = 0; j < index; j++)
                            tmp_p.Data[j] = p.Data[j];

                        tmp_p.StrAddress = HexaHelper.Bytes2HexStr(ByteConvert.UInt32ToBytes(baseAddress, true)).Substring(2);
                        tmp_p.StrData = HexaHelper.Bytes2HexStr(tmp_p.Data).Substring(2);

                        newPacketList.Add(tmp_p);
                    }
                }
            }

            // The regrouped packets replace the parsed records.
            mPacketList = newPacketList;
        }

	}
}
