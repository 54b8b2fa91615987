/*
 * Holds a 262144-byte image of clock parameters as 1024 pages of 256 bytes, reads a text package
 * of versioned flash edits, and rewrites the image from those edits. The caller loads device pages
 * with SetDataForPacket and reads NeedUpdateClockSettings, which decodes the current version from
 * page 2. AnalyzePackage fills the operation list from the stream one line at a time, using the
 * private Read helpers, each of which expects one labelled line. UpdateSettings then applies each
 * operation newer than the decoded version to the first 512 pages, mirrors them into pages 512 to
 * 1023 and refreshes four sector checksums. The result is read back through DataForPacket.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using CYMETRA;

namespace Download
{
    public class DownloadProducerClock : DownloadProducerBase ,IDownloadProducerClock, IDownloadProducer323XB
    {
        /// <summary>
        /// Working image with one 256-byte array per page, indexed by page number; it holds 1024
        /// entries after Clear.
        /// </summary>
        List<byte[]> PacketList;
		/// <summary>
		/// 32 * 8192 = 262144, which equals 1024 pages * 256 bytes.
		/// </summary>
		int sizeOfFirmware;
        /// <summary>
        /// Kept in package order; UpdateSettings applies them in this order, so a later operation
        /// sees the bytes an earlier one wrote.
        /// </summary>
        List<FlashOperation> listFlashOperation;
        /// <summary>
        /// Package stream, read byte by byte from its current position; every ReadLine call
        /// advances it.
        /// </summary>
        FileStream fs = null;
        /// <summary>
        /// Set only by the NeedUpdateClockSettings getter; while it is still 0, UpdateSettings
        /// applies every operation whose version is above 0.
        /// </summary>
        double CurrentFlashVersion;
        /// <summary>
        /// When non-zero, UpdateSettings writes it into page 2; NeedUpdateClockSettings compares
        /// the device version against it.
        /// </summary>
        double newFlashVersion;

        public DownloadProducerClock(FileStream fs, IDebugLog debugLog)
            : base(debugLog)
        {
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            PacketList = new List<byte[]>();
            listFlashOperation = new List<FlashOperation>();
            this.fs = fs;

            CurrentFlashVersion = 0;
            NewFlashVersion = 0;

            // Clear must come after the list is created above; it fills all 1024 pages with 0xFF.
            Clear();
            sizeOfFirmware = 32 * 8192;
        }

        public List<FlashOperation> FlashOperations
        {
            get { return listFlashOperation; }
            set { listFlashOperation = value; }
        }

        /// <summary>
        /// Expects a start line, a count line, then one block per operation until the end line.
        /// Each block is a keyword line followed by a version line and the kind's fields in fixed
        /// order. The first line that does not match makes the parse return false, and operations
        /// already added stay in listFlashOperation. The value on the count line is not compared
        /// with the number of blocks read.
        /// </summary>
        public bool AnalyzePackage()
        {
            string line = this.ReadLine();
            if (line.IndexOf("Clock Parameters Changes Start") == -1)
                return false;

            line = this.ReadLine();
            if (line.IndexOf("Number of Changes :") == -1) 
                return false;

            bool bContinue = true;
            while (bContinue)
            {
                // At end of stream ReadLine yields an empty string, which is neither the end line
                // nor a keyword, so a truncated package ends in the final else with false instead
                // of looping.
                line = this.ReadLine();

                // This is an exact comparison, while the keywords below are matched as substrings
                // anywhere in the line.
                if (line == "Clock Parameters Changes End")
                {
                    bContinue = false;
                }
                else
                {
                    FlashOperation flashOp = new FlashOperation();
                    if (line.IndexOf("New Data") != -1)
                    {
                        // New Data block: a version line, then Address, then Data.
                        double dFlashVersion;
                        if (!this.ReadFlashVersion(out dFlashVersion))
                            return false;
                        int address;
                        if (!ReadIntWithName("Address", out address))
                            return false;
                        byte[] data;
                        if (this.ReadData(out data) == false)
                            return false;
                        flashOp.SetNewData(address, data,dFlashVersion);
                        listFlashOperation.Add(flashOp);

                    }
                    else if (line.IndexOf("Move Data") != -1)
                    {
                        // Move Data block: a version line, then Address, Offset and Length in that
                        // order.
                        double dFlashVersion;
                        if (!this.ReadFlashVersion(out dFlashVersion))
                            return false;
                        int address;
                        if (!ReadIntWithName("Address", out address))
                            return false;
                        int offset;
                        if (!ReadIntWithName("Offset", out offset))
                            return false;
                        int length;
                        if (!ReadIntWithName("Length", out length))
                            return false;
                        flashOp.SetMoveData(address, offset, length, dFlashVersion);
                        listFlashOperation.Add(flashOp);
                    }
                    else if (line.IndexOf("Modify Data") != -1)
                    {
                        double dFlashVersion;
                        if (!this.ReadFlashVersion(out dFlashVersion))
                            return false;
                        int address;
                        if (!ReadIntWithName("Address", out address))
                            return false;
                        byte[] data;
                        if (this.ReadData(out data) == false)
                            return false;
                        flashOp.SetModifyData(address, data, dFlashVersion);
                        listFlashOperation.Add(flashOp);
                    }
                    else if (line.IndexOf("Convert Data") != -1)
                    {
                        double dFlashVersion;
                        if (!this.ReadFlashVersion(out dFlashVersion))
                            return false;
                        int address;
                        if (!ReadIntWithName("Address", out address))
                            return false;
                        // Convert Data reads two type lines, labelled "Old Type" and then "New
                        // Type".
                        eFlashType oldType;
                        if (!this.ReadFlashType("Old Type", out oldType))
                            return false;
                        eFlashType newType;
                        if (!this.ReadFlashType("New Type", out newType))
                            return false;
                        flashOp.SetConvertData(address, oldType, newType, dFlashVersion);
                        listFlashOperation.Add(flashOp);

                    }
                    else
                    {
                        return false;
                    }
                     
                }
            }

            return true;
        }

        /// <summary>
        /// Collects bytes until a CR LF pair and returns them as UTF-8 text without the pair; a
        /// lone LF stays inside the line. At end of stream it returns whatever was read without
        /// stripping, which is an empty string when nothing was left.
        /// </summary>
        string ReadLine()
        {
            List<byte> list = new List<byte>();
            bool endOfLine = false;
            while (endOfLine == false)
            {
                int r = fs.ReadByte();
                if (r == -1)
                    break;
                byte b = (byte)r;
                list.Add(b);

                if (list.Count >= 2)
                {
                    if (list[list.Count - 2] == 0x0d && list[list.Count - 1] == 0x0a)
                        endOfLine = true;
                }
            }

            string line = System.Text.Encoding.UTF8.GetString(list.ToArray());
            if (!endOfLine)
                return line;
            // Removing two chars is exact because CR and LF each decode to one char in UTF-8.
            return line.Substring(0, line.Length - 2);
        }

        /// <summary>
        /// The line must contain "Flash Version", and the text after the first ": " is parsed as a
        /// double. For example, "Flash Version : 3.05" yields 3.05. version is 0 when either marker
        /// is missing.
        /// </summary>
        bool ReadFlashVersion(out double version)
        {
            version = 0;
            string line = ReadLine();
            int i = line.IndexOf("Flash Version");
            if (i == -1)
                return false;

            i = line.IndexOf(": ");
            if (i == -1)
                return false;

            if (MibConvert.ConvertToDouble(line.Substring(i + 2, line.Length - (i + 2)), out version))
                return true;
            return false;
        }

        /// <summary>
        /// The line must contain name anywhere and a ": "; if either is missing, address is
        /// returned as -1. The text after the first ": " is parsed as an int.
        /// </summary>
        bool ReadIntWithName(string name, out int address)
        {
            address = -1;
            string line = ReadLine();
            int i = line.IndexOf(name);
            if (i == -1)
                return false;

            i = line.IndexOf(": ");
            if (i == -1)
                return false;

            string strVal = line.Substring(i + 2, line.Length - (i + 2));

            if (MibConvert.ConvertToInt(strVal, out address))
                return true;
            return false;
        }

        public bool ReadData(out byte[] data)
        {
            data = null;
            string line = ReadLine();
            int i = line.IndexOf("Data ");
            if (i == -1)
                return false;

            // Finds the first ':' but then skips two chars, so the hex value is taken to start one
            // char after the colon.
            i = line.IndexOf(":");
            if (i == -1)
                return false;
            
            data = HexaHelper.HexStr2Bytes(line.Substring(i + 2, line.Length - (i + 2)), 8);
            return true;

        }

        bool ReadFlashType(string name, out eFlashType type)
        {
            // type stays Na on every failure path.
            type = eFlashType.Na;
            string line = ReadLine();
            int i = line.IndexOf(name);
            if (i == -1)
                return false;

            i = line.IndexOf(": ");
            if (i == -1)
                return false;

            string str = line.Substring(i + 2, line.Length - (i + 2));
            // "int" is tested before "float"; any other text rejects the line.
            if (str.IndexOf("int") != -1)
                type = eFlashType.Integer;
            else if (str.IndexOf("float") != -1)
                type = eFlashType.Float;
            else
                return false;
            return true;
        }
		

        /// <summary>
        /// Decodes bytes 0-3 of page 2 as the major value and bytes 4-7 as the minor value, and
        /// forms major + minor / 100: major 3 and minor 5 give 3.05. The result is stored in
        /// CurrentFlashVersion, which UpdateSettings relies on to skip old operations, and the
        /// getter returns whether it is below NewFlashVersion. After UpdateSettings, page 2 already
        /// holds the new version.
        /// </summary>
        public bool NeedUpdateClockSettings
        {
            get
            {
                byte[] firstBytes = PacketList[2];

                byte[] b = new byte[4];
                for (int i = 0; i < 4; i++)
                    b[i] = firstBytes[i];
                int majorVal = ByteConvert.BytesToInt(b, true);


                byte[] b2 = new byte[4];
                for (int i = 0; i < 4; i++)
                    b2[i] = firstBytes[i + 4];
                int minorVal = ByteConvert.BytesToInt(b2, true);


                CurrentFlashVersion = majorVal + (double)(minorVal) / 100; //version is major val . minor val

                if (CurrentFlashVersion < newFlashVersion)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// The index must be 0-1023, or List throws; the array is stored as given, not copied.
        /// </summary>
        public void SetDataForPacket(byte[] page, int index)
        {
            PacketList[index] = page;
        }

        /// <summary>
        /// Resets the image to 4 * 256 = 1024 pages of 0xFF. Each page is a separate clone, so
        /// writing into an array returned by DataForPacket changes only that page.
        /// </summary>
        public void Clear()
        {
            byte[] data = new byte[256];
            for (int i = 0; i < 256; i++)
                data[i] = 0xff;

            PacketList.Clear();
            for (int i = 0; i < 4 * 256; i++)
            {
                PacketList.Add((byte[])data.Clone());
            }
        }
		
		public int SizeOfFirmware
		{
			get {
				return sizeOfFirmware;
				}
		}

        public int NbPacket
        {
            get { return PacketList.Count; }
        }

        /// <summary>
        /// Returns the stored array itself; because UpdateSettings replaces arrays instead of
        /// editing them, a caller sees the new contents only by calling again.
        /// </summary>
        public byte[] DataForPacket(int number)
        {
            return PacketList[number];
        }

        public double NewFlashVersion
        {
            get { return newFlashVersion; }
            set { newFlashVersion = value; }
        }


        /// <summary>
        /// Page 2 gets the new version first. Each operation newer than CurrentFlashVersion is then
        /// applied to a fresh copy of its page. Next, pages 0-511 are mirrored into 512-1023, and
        /// the last page of each of the four sectors receives a checksum. A false return leaves the
        /// pages changed so far as they are.
        /// </summary>
        public bool UpdateSettings()
        {
            int i;
            //update settings from clock file
            //major version and minor version

            byte[] data = new byte[256];
            for (i = 0; i < 256; i++){
                data[i] = PacketList[2][i];
			}

			int index;
			int subindex;
            if (newFlashVersion != 0)
            {
                int major = (int)newFlashVersion;
                // Rounding recovers hundredths that a binary double cannot hold exactly. For 3.05,
                // 3.05 - 3 is slightly below 0.05, and times 100 is about 4.99999; rounding gives
                // 5, whereas truncation would give 4.
                int minor = (int)Math.Round((newFlashVersion - major) * 100);

                // Uses the same byte layout that NeedUpdateClockSettings decodes: major in bytes
                // 0-3, minor in bytes 4-7.
                byte[] majorVal = ByteConvert.IntToBytes(major, true);
                for (i = 0; i < 4; i++){
                    data[i] = majorVal[i];
				}

                byte[] minorVal = ByteConvert.IntToBytes(minor, true);
                for (i = 0; i < 4; i++){
                    data[i + 4] = minorVal[i];
				}

            }

            // Page 2 is replaced even when newFlashVersion is 0, in which case it holds an
            // unchanged copy.
            PacketList[2] = data;

            for (i = 0; i < listFlashOperation.Count; i++)
            {
                FlashOperation flashOperation = listFlashOperation[i];
                // Operations at or below the device version count as already applied. For example,
                // with 3.05 decoded, an operation at 3.05 is skipped and one at 3.10 is applied.
                if (CurrentFlashVersion >= flashOperation.FlashVersion)
                    continue;

                // An address outside the two mapped sectors aborts the whole update.
                bool ret = GetIndex(flashOperation.Address, out index, out subindex);
                if (!ret)
                    return false;
                if (flashOperation.Operation == eFlashOp.ConvertData)
                {
                    // The 4-byte value must lie inside the page, so subindex 252 passes and 253 is
                    // rejected.
                    if (!FitsInPage(subindex, 4))
                        return false;

                    data = new byte[256];
                    for (int j = 0; j < 256; j++)
                        data[j] = PacketList[index][j];

                    byte[] rawData = new byte[4];

                    for (int j = 0; j < 4; j++)
                        rawData[j] = data[subindex + j];

                    // Integer to float converts the value, not the bits: a stored integer 7
                    // becomes the float encoding of 7.0. Float to integer truncates toward zero,
                    // so 2.9 becomes 2. Any other type pair leaves the bytes unchanged.
                    if (flashOperation.OldType == eFlashType.Integer && flashOperation.NewType == eFlashType.Float)
                    {
                        byte[] newData = ByteConvert.FloatToBytes((float)ByteConvert.BytesToInt(rawData, true), true);
                        for (int j = 0; j < 4; j++)
                            data[subindex + j] = newData[j];

                    }
                    else if (flashOperation.OldType == eFlashType.Float && flashOperation.NewType == eFlashType.Integer)
                    {
                        byte[] newData = ByteConvert.IntToBytes((int)ByteConvert.BytesToFloat(rawData, true), true);
                        for (int j = 0; j < 4; j++)
                            data[subindex + j] = newData[j];
                    }

                    PacketList[index] = data;
                }
                else if (flashOperation.Operation == eFlashOp.ModifyData)
                {
                    // New and modify operations both write only the first 4 bytes of Data; any
                    // bytes past those are not used.
                    if (flashOperation.Data == null || flashOperation.Data.Length < 4 || !FitsInPage(subindex, 4))
                        return false;

                    data = new byte[256];
                    for (int j = 0; j < 256; j++)
                        data[j] = PacketList[index][j];

                    for (int j = 0; j < 4; j++)
                        data[subindex + j] = flashOperation.Data[j];

                    PacketList[index] = data;
                }
                else if (flashOperation.Operation == eFlashOp.MoveData)
                {
                    // Both the source at subindex and the destination at subindex + Offset must
                    // fit in the page; the long cast keeps the sum from overflowing. A Length of 0
                    // or less skips the check, and the copy loop then does nothing.
                    if (flashOperation.Length > 0 &&
                        (!FitsInPage(subindex, flashOperation.Length) ||
                         !FitsInPage((long)subindex + flashOperation.Offset, flashOperation.Length)))
                        return false;

                    data = new byte[256];
                    for (int j = 0; j < 256; j++)
                        data[j] = PacketList[index][j];

                    // Reads from the original page, not from data, so overlapping ranges copy the
                    // old bytes. For example, subindex 0, Offset 1 and Length 3 turn A B C D into
                    // A A B C.
                    for (int j = 0; j < flashOperation.Length; j++)
                        data[subindex + flashOperation.Offset + j] = PacketList[index][subindex + j];

                    PacketList[index] = data;
                }
                else if (flashOperation.Operation == eFlashOp.NewData)
                {
                    if (flashOperation.Data == null || flashOperation.Data.Length < 4 || !FitsInPage(subindex, 4))
                        return false;

                    data = new byte[256];
                    for (int j = 0; j < 256; j++)
                        data[j] = PacketList[index][j];

                    for (int j = 0; j < 4; j++)
                        data[subindex + j] = flashOperation.Data[j];

                    PacketList[index] = data;


                }
            }
			
			//convert all 512 packets to 1024 packets
			for(i=0;i<512;i++)
			{
				// Each mirror page is a new array, so the two halves never share an array and an
				// edit to one half does not reach the other.
				PacketList[i+512] = new byte[256];
				for(subindex=0;subindex<256;subindex++)
				{
					PacketList[i+512][subindex] = PacketList[i][subindex];
				}
			}

			// Must run after the mirroring and all edits, or the sums would cover stale bytes;
			// sectors 24-27 start at pages 0, 256, 512 and 768.
			ChecksumForSector(24);
			ChecksumForSector(25);
			ChecksumForSector(26);
			ChecksumForSector(27);

			return true;
        }
		
        /// <summary>
        /// True when bytes start to start+count-1 lie within one 256-byte page; for example, (252,
        /// 4) passes and (253, 4) fails.
        /// </summary>
        private static bool FitsInPage(long start, long count)
        {
            return start >= 0 && count >= 0 && start + count <= 256;
        }

		/// <summary>
		/// XORs every fourth byte across the first 255 pages of a sector into four column sums,
		/// then writes them to bytes 0-3 of the sector's last page, which is left out of its own
		/// sum. For an all-0xFF sector, each column XORs 255 * 64 = 16320 copies of 0xFF, an even
		/// count, so every sum is 0x00.
		/// </summary>
		void ChecksumForSector(int sector)
		{
			int[] checksum = new int[4];
			checksum[0]=0;checksum[1]=0;checksum[2]=0;checksum[3]=0;
			
			int j=(sector-24)*256;
			
			for (int i = 0; i < 255; i++)
            {
                byte[] data = PacketList[i + j];
                for (int k = 0; k < 256; k += 4)
                {
                    checksum[0] = checksum[0] ^ data[k];
					checksum[1] = checksum[1] ^ data[k + 1];
					checksum[2] = checksum[2] ^ data[k + 2];
					checksum[3] = checksum[3] ^ data[k + 3];
                }
            }
			
            int sectorIndex = j+255;
            byte[] sectorData = new byte[256];
            for (int i = 0; i < 256; i++)
                sectorData[i] = PacketList[sectorIndex][i];

            // Only the low byte is kept; an XOR of bytes never exceeds 0xFF, so nothing is lost.
            sectorData[0] = (byte)checksum[0];
            sectorData[1] = (byte)checksum[1];
            sectorData[2] = (byte)checksum[2];
            sectorData[3] = (byte)checksum[3];
			
			PacketList[sectorIndex]=sectorData;
					
        }


        /// <summary>
        /// Maps an address to a page and a byte within the first 512 pages, accepting 0x180000 (24
        /// * 65536) through 0x19FFFF. For example, 0x180105 is 261 bytes past the base, giving page
        /// 1 and offset 5; 0x19FFFF gives page 511 and offset 255. Both outputs are 0 when the
        /// address is rejected.
        /// </summary>
        public bool GetIndex(int address, out int indexPage, out int offset)
        {
            indexPage = 0; offset = 0;
            if (address < 24 * 256 * 256 || address > 26 * 256 * 256 - 1)
                return false;

            indexPage = (address - 24 * 256 * 256) / 256;
            offset = (address - 24 * 256 * 256) % 256;
            return true;
        }
    }
}
