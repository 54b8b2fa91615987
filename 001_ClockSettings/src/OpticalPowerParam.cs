/*
 * Holds two per-DFB entries of tuning values, indexed by mDFB_TEMP and mDFB_TOGGLE. Alongside them
 * it keeps shared delay, filtering and power-source settings and three-entry toggle arrays, and
 * converts all of this between a binary block and an "OpticalPower" XML element. UpdateFromData
 * and GetData walk the fields in one fixed order, with endianness flags chosen per field, and must
 * be kept in step. The four limit sets are stored as 4-byte arrays per DFB and exposed as hex
 * strings, which is also how the XML pair carries them. UpdateFromXmlfile starts from Clear, so
 * values absent from the file read as zero.
 */
using System;
using System.Collections.Generic;
using Connector33xx;
using System.Xml;

namespace ClockSettings
{
    public class OpticalPowerParam
    {
        /// <summary>
        /// Per-DFB arrays have mDFB_NUMBER (2) slots, and mDFB_TEMP (0) and mDFB_TOGGLE (1) are the
        /// indexes the paired properties use; mDFB_DAC_TOGGLE_SIZE (3) sizes mDacToggle and
        /// mToggleRes.
        /// </summary>
        private const int mDFB_NUMBER = 2;
        private const int mDFB_TEMP = 0;
        private const int mDFB_TOGGLE = 1;
        private const int mDFB_DAC_TOGGLE_SIZE = 3;

        /// <summary>
        /// mDfbName is filled only by UpdateFromXmlfile and written only by AddConfigToXmlFile; the
        /// binary block carries no names.
        /// </summary>
        private string[] mDfbName;
        private uint mDelay;
        private uint mDacHold;
        private ushort mZkToggleId;
        private byte mDecimation;
        private byte mSigmaFilterThreshold;
        private byte mPowerSource;
        private byte mZkPowerSel;
        /// <summary>
        /// Kp, Ki, Sign, FPoint, Skip, SetPoint and PiStart hold one value per DFB. UpdateFromData
        /// replaces these array objects through out arguments, while Clear zeroes them in place.
        /// </summary>
        private float[] mKp;
        private float[] mKi;
        private byte[] mSign;
        private byte[] mFPoint;
        private byte[] mSkip;
        private uint[]mSetPoint;
        private uint[] mDacToggle;
        private uint[] mToggleRes;
        private int[] mPiStart;
        /// <summary>
        /// Jagged limit arrays hold one 4-byte inner array per DFB. The decode and encode helpers
        /// receive them by ref rather than out, so decoding starts from the arrays built in the
        /// constructor.
        /// </summary>
        private byte[][] mYLimHi;
        private byte[][] mYLimLo;
        private byte[][] mErrLimHi;
        private byte[][] mErrLimLo;
        /// <summary>
        /// Kept as a raw byte so the binary and XML helpers can move it directly; the Enable
        /// property maps it to bool.
        /// </summary>
        private byte mEnable;

        /// <summary>
        /// Allocates every array at its fixed size; the index-based properties and Clear read and
        /// write these slots without checking lengths.
        /// </summary>
        public OpticalPowerParam()
        {
            mDfbName = new string[mDFB_NUMBER];
            mKp = new float[mDFB_NUMBER];
            mKi = new float[mDFB_NUMBER];

            mSign = new byte[mDFB_NUMBER];
            mFPoint = new byte[mDFB_NUMBER];
            mSkip = new byte[mDFB_NUMBER];
            mSetPoint= new uint[mDFB_NUMBER];
            mPiStart = new int[mDFB_NUMBER];

            mDacToggle = new uint[mDFB_DAC_TOGGLE_SIZE];
            mToggleRes = new uint[mDFB_DAC_TOGGLE_SIZE];


            mYLimHi = new byte[mDFB_NUMBER][];
            mYLimLo = new byte[mDFB_NUMBER][];
            mErrLimHi = new byte[mDFB_NUMBER][];
            mErrLimLo = new byte[mDFB_NUMBER][];
            // Each DFB gets its own inner array of 4 bytes in each of the four limit sets, so each
            // set holds 2 x 4 bytes.
            for (int tDfb = 0; tDfb < mDFB_NUMBER; tDfb++)
            {
                mYLimHi[tDfb] = new byte[4];
                mYLimLo[tDfb] = new byte[4];
                mErrLimHi[tDfb] = new byte[4];
                mErrLimLo[tDfb] = new byte[4];
            }
        }

        public uint Delay
        {
            get { return mDelay; }
            set { mDelay = value; }
        }
        public byte Decimation
        {
            get { return mDecimation; }
            set { mDecimation = value; }
        }
        public byte SigmaFilterThreshold
        {
            get { return mSigmaFilterThreshold; }
            set { mSigmaFilterThreshold = value; }
        }
        public byte PowerSource
        {
            get { return mPowerSource; }
            set { mPowerSource = value; }
        }

        public byte ZkPowerSel
        {
            get { return mZkPowerSel; }
            set { mZkPowerSel = value; }
        }

        /// <summary>
        /// Limit properties show the 4 raw bytes as a hex string. The setter replaces the inner
        /// array object with whatever HexStr2Bytes returns instead of copying into the existing
        /// array.
        /// </summary>
        public string YLimHiDfbTemp
        {
            get { return HexaHelper.Bytes2HexStr(mYLimHi[mDFB_TEMP]); }
            set { mYLimHi[mDFB_TEMP] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }
        public string YLimHiDfbToggle
        {
            get { return HexaHelper.Bytes2HexStr(mYLimHi[mDFB_TOGGLE]); }
            set { mYLimHi[mDFB_TOGGLE] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }

        public string YLimLoDfbTemp
        {
            get { return HexaHelper.Bytes2HexStr(mYLimLo[mDFB_TEMP]); }
            set { mYLimLo[mDFB_TEMP] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }
        public string YLimLoDfbToggle
        {
            get { return HexaHelper.Bytes2HexStr(mYLimLo[mDFB_TOGGLE]); }
            set { mYLimLo[mDFB_TOGGLE] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }

        public string ErrLimHiDfbTemp
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimHi[mDFB_TEMP]); }
            set { mErrLimHi[mDFB_TEMP] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }
        public string ErrLimHiDfbToggle
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimHi[mDFB_TOGGLE]); }
            set { mErrLimHi[mDFB_TOGGLE] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }

        public string ErrLimLoDfbTemp
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimLo[mDFB_TEMP]); }
            set { mErrLimLo[mDFB_TEMP] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }
        public string ErrLimLoDfbToggle
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimLo[mDFB_TOGGLE]); }
            set { mErrLimLo[mDFB_TOGGLE] = HexaHelper.HexStr2Bytes(value, 8, initializeEmpty: false); }
        }

        /// <summary>
        /// Each Temp/Toggle property pair reads and writes slot 0 or slot 1 of one shared per-DFB
        /// array.
        /// </summary>
        public float KpDfbTemp
        {
            get { return mKp[mDFB_TEMP]; }
            set { mKp[mDFB_TEMP] = value; }
        }
        public float KpDfbToggle
        {
            get { return mKp[mDFB_TOGGLE]; }
            set { mKp[mDFB_TOGGLE] = value; }
        }

        public float KiDfbTemp
        {
            get { return mKi[mDFB_TEMP]; }
            set { mKi[mDFB_TEMP] = value; }
        }
        public float KiDfbToggle
        {
            get { return mKi[mDFB_TOGGLE]; }
            set { mKi[mDFB_TOGGLE] = value; }
        }

        public byte SignDfbTemp
        {
            get { return mSign[mDFB_TEMP]; }
            set { mSign[mDFB_TEMP] = value; }
        }
        public byte SignDfbToggle
        {
            get { return mSign[mDFB_TOGGLE]; }
            set { mSign[mDFB_TOGGLE] = value; }
        }

        public byte FPointDfbTemp
        {
            get { return mFPoint[mDFB_TEMP]; }
            set { mFPoint[mDFB_TEMP] = value; }
        }
        public byte FPointDfbToggle
        {
            get { return mFPoint[mDFB_TOGGLE]; }
            set { mFPoint[mDFB_TOGGLE] = value; }
        }

        public byte SkipDfbTemp
        {
            get { return mSkip[mDFB_TEMP]; }
            set { mSkip[mDFB_TEMP] = value; }
        }
        public byte SkipDfbToggle
        {
            get { return mSkip[mDFB_TOGGLE]; }
            set { mSkip[mDFB_TOGGLE] = value; }
        }

        public uint SetPointDfbTemp
        {
            get { return mSetPoint[mDFB_TEMP]; }
            set { mSetPoint[mDFB_TEMP] = value; }
        }
        public uint SetPointDfbToggle
        {
            get { return mSetPoint[mDFB_TOGGLE]; }
            set { mSetPoint[mDFB_TOGGLE] = value; }
        }

        public int PiStartDfbTemp
        {
            get { return mPiStart[mDFB_TEMP]; }
            set { mPiStart[mDFB_TEMP] = value; }
        }
        public int PiStartDfbToggle
        {
            get { return mPiStart[mDFB_TOGGLE]; }
            set { mPiStart[mDFB_TOGGLE] = value; }
        }

        /// <summary>
        /// Only a stored 1 reads as true. Any other byte, for example 2 from a decoded block, reads
        /// as false yet is written back unchanged, because GetData and AddConfigToXmlFile encode
        /// mEnable rather than this property.
        /// </summary>
        public bool Enable
        {
            get { if(mEnable==1) return true; else return false; }
            set { mEnable = value ? (byte)1:(byte)0; }
        }

        /// <summary>
        /// DacToggle1 to DacToggle3 map to array indexes 0 to 2; ToggleRes1 to ToggleRes3 below
        /// follow the same scheme.
        /// </summary>
        public uint DacToggle1
        {
            get { return mDacToggle[0]; }
            set { mDacToggle[0] = value; }
        }
        public uint DacToggle2
        {
            get { return mDacToggle[1]; }
            set { mDacToggle[1] = value; }
        }
        public uint DacToggle3
        {
            get { return mDacToggle[2]; }
            set { mDacToggle[2] = value; }
        }

        public uint DacHold
        {
            get { return mDacHold; }
            set { mDacHold = value; }
        }

        public ushort ZkToggleId
        {
            get { return mZkToggleId; }
            set { mZkToggleId = value; }
        }

        public uint ToggleRes1
        {
            get { return mToggleRes[0]; }
            set { mToggleRes[0] = value; }
        }
        public uint ToggleRes2
        {
            get { return mToggleRes[1]; }
            set { mToggleRes[1] = value; }
        }
        public uint ToggleRes3
        {
            get { return mToggleRes[2]; }
            set { mToggleRes[2] = value; }
        }

        /// <summary>
        /// Decodes with tOffset passed by ref to every call, so this sequence is the block layout;
        /// any change must be mirrored in GetData line for line.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int tOffset = 0;

                // The block opens with Delay as a little-endian uint, then the Decimation,
                // SigmaFilterThreshold and Enable bytes, which take no endianness flag.
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mDelay, isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mDecimation);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mSigmaFilterThreshold);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mEnable);
                // The count 2 matches mDFB_NUMBER; the out argument replaces mKp and mKi with
                // newly produced arrays.
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mKp, 2, isBigEndian: false);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mKi, 2, isBigEndian: false);
                // The four limit sets use addToValInBigEndian true with isDataInBigEndian false,
                // the same pair GetData passes as isValInBigEndian true and addToDataInBigEndian
                // false.
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, ref mYLimHi, addToValInBigEndian: true, isDataInBigEndian: false);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, ref mYLimLo, addToValInBigEndian: true, isDataInBigEndian: false);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, ref mErrLimHi, addToValInBigEndian: true, isDataInBigEndian: false);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, ref mErrLimLo, addToValInBigEndian: true, isDataInBigEndian: false);
                // Sign, FPoint and Skip are the only arrays decoded with both flags true; GetData
                // writes them with the matching pair.
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mSign, 2, addToValInBigEndian: true, isDataInBigEndian: true);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mFPoint, 2, addToValInBigEndian: true, isDataInBigEndian: true);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mSkip, 2, addToValInBigEndian: true, isDataInBigEndian: true);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mPiStart, 2, isBigEndian: false);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mSetPoint, 2, isBigEndian: false);
                // mDacToggle is read as 3 entries, matching mDFB_DAC_TOGGLE_SIZE, and is followed
                // by DacHold as a little-endian uint.
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mDacToggle, 3, isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mDacHold, isBigEndian: false);

                // mToggleRes is not read as one array. Entries 0 and 1 come here, and entry 2
                // comes only after PowerSource, ZkPowerSel and ZkToggleId, so it is decoded
                // element by element to follow that layout.
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mToggleRes[0], isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mToggleRes[1], isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mPowerSource);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mZkPowerSel);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mZkToggleId, isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mToggleRes[2], isBigEndian: false);

            // Leftover bytes after ToggleRes entry 2 are only logged; everything decoded so far is
            // kept.
            if (tOffset < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }
        }

        /// <summary>
        /// Encodes in exactly the order UpdateFromData decodes, each helper appending to the one
        /// list passed by ref.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> listBytes = new List<byte>();
            
            FlasherCBUInterface.AddDataValue(ref listBytes, mDelay, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mDecimation);
            FlasherCBUInterface.AddDataValue(ref listBytes, mSigmaFilterThreshold);
            FlasherCBUInterface.AddDataValue(ref listBytes, mEnable);
            // Arrays are written whole, so their current lengths decide how many entries go out: 2
            // for the per-DFB arrays and 3 for mDacToggle as allocated and decoded.
            FlasherCBUInterface.AddDataArray(ref listBytes, mKp, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mKi, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mYLimHi, isValInBigEndian: true, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mYLimLo, isValInBigEndian: true, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mErrLimHi, isValInBigEndian: true, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mErrLimLo, isValInBigEndian: true, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mSign, isValInBigEndian: true, addToDataInBigEndian: true);
            FlasherCBUInterface.AddDataArray(ref listBytes, mFPoint, isValInBigEndian: true, addToDataInBigEndian: true);
            FlasherCBUInterface.AddDataArray(ref listBytes, mSkip, isValInBigEndian: true, addToDataInBigEndian: true);
            FlasherCBUInterface.AddDataArray(ref listBytes, mPiStart, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mSetPoint, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mDacToggle, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mDacHold, addToDataInBigEndian: false);
            
            // ToggleRes values go through properties that read the same mToggleRes slots; their
            // split around the power-source bytes mirrors the decode.
            FlasherCBUInterface.AddDataValue(ref listBytes, ToggleRes1, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, ToggleRes2, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mPowerSource);
            FlasherCBUInterface.AddDataValue(ref listBytes, mZkPowerSel);
            FlasherCBUInterface.AddDataValue(ref listBytes, mZkToggleId, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, ToggleRes3, addToDataInBigEndian: false);
            
            // Padding with the argument 4 is appended once, after the last field.
            FlasherCBUInterface.AddPadding(ref listBytes,4);

            return listBytes.ToArray();
        }

        /// <summary>
        /// Zeroes every scalar and every array element in place, keeping the array objects.
        /// ZkToggleId is set through its property, which writes the same field.
        /// </summary>
        public void Clear()
        {
            mDelay = 0;
            mDacHold = 0;
            mDecimation = 0;
            mPowerSource = 0;
            mZkPowerSel = 0;
            ZkToggleId = 0;

            mSigmaFilterThreshold = 0;
            mEnable = 0;

            // The inner bound 4 is the limit array width set in the constructor.
            for (int tDfb = 0; tDfb < mDFB_NUMBER; tDfb++)
            {
                for (int tIndex = 0; tIndex < 4; tIndex++)
                {
                    mYLimHi[tDfb][tIndex] = 0;
                    mYLimLo[tDfb][tIndex] = 0;
                    mErrLimHi[tDfb][tIndex] = 0;
                    mErrLimLo[tDfb][tIndex] = 0;
                }

                mSign[tDfb] = 0;
                mFPoint[tDfb] = 0;
                mKp[tDfb] = 0;
                mKi[tDfb] = 0;
                mSkip[tDfb] = 0;
                mSetPoint[tDfb] = 0;
                mPiStart[tDfb] = 0;
            }

            for (int tToggle = 0; tToggle < mDFB_DAC_TOGGLE_SIZE; tToggle++)
            {
                mDacToggle[tToggle] = 0;
                mToggleRes[tToggle] = 0;
            }
        }

        /// <summary>
        /// Writes the "OpticalPower" element. Node names here are the lookup keys in
        /// UpdateFromXmlfile and must match there, and the node order is independent of the binary
        /// layout.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("OpticalPower");
            clockFileWriter.WriteAttributeString("Name", "OpticalPower");
            clockFileWriter.WriteFlasherNode("Delay", Delay);
            clockFileWriter.WriteFlasherNode("Decimation", Decimation);
            clockFileWriter.WriteFlasherNode("PowerSource", PowerSource);
            clockFileWriter.WriteFlasherNode("ZkPowerSel", ZkPowerSel);
            clockFileWriter.WriteFlasherNode("ZkToggleId", ZkToggleId);
            clockFileWriter.WriteFlasherNode("SigmaFilterThreshold", SigmaFilterThreshold);
            // mDfbName is written as the per-DFB "Name" node, read back into the same array by
            // UpdateFromXmlfile.
            clockFileWriter.WriteFlasherNode("Name", mDfbName);
            // Kp and Ki use the FloatDefault format.
            clockFileWriter.WriteFlasherNode("Kp", mKp, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Ki", mKi, eWriteFormat.FloatDefault);
            // Limit bytes are written as hex strings, the temp entry first and the toggle entry
            // second, which become index 0 and 1 on read.
            string[] tYLimHi = { YLimHiDfbTemp, YLimHiDfbToggle };
            string[] tYLimLo = { YLimLoDfbTemp, YLimLoDfbToggle };
            string[] tErrLimHi = { ErrLimHiDfbTemp, ErrLimHiDfbToggle };
            string[] tErrLimLo = { ErrLimLoDfbTemp, ErrLimLoDfbToggle };
            clockFileWriter.WriteFlasherNode("YLimHi", tYLimHi);
            clockFileWriter.WriteFlasherNode("YLimLo", tYLimLo);
            clockFileWriter.WriteFlasherNode("ErrLimHi", tErrLimHi);
            clockFileWriter.WriteFlasherNode("ErrLimLo", tErrLimLo);
            clockFileWriter.WriteFlasherNode("Sign", mSign);
            clockFileWriter.WriteFlasherNode("FPoint", mFPoint);
            clockFileWriter.WriteFlasherNode("Skip", mSkip);
            clockFileWriter.WriteFlasherNode("PIStart", mPiStart);
            clockFileWriter.WriteFlasherNode("SetPoint", mSetPoint);
            // Enable is written as its raw byte, not as a bool.
            clockFileWriter.WriteFlasherNode("Enable", mEnable);
            clockFileWriter.WriteFlasherNode("DacToggle", mDacToggle);
            clockFileWriter.WriteFlasherNode("DacHold", mDacHold);
            clockFileWriter.WriteFlasherNode("ToggleRes", mToggleRes);
            clockFileWriter.WriteEndElement();
        }

        /// <summary>
        /// Starts from Clear, then returns early with all values zero when the OpticalPower element
        /// is missing.
        /// </summary>
        public void UpdateFromXmlfile(System.Xml.XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            Clear();

            System.Xml.XmlNode tNode;
            if (!ClockSettings.XML.XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "OpticalPower", out tNode, pErrorRef))
                return;

            // Array nodes are read from the "Val" attribute by ref into the existing arrays;
            // scalars use "Val0" and out.
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Name", "Val", ref mDfbName, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Delay", "Val0", out mDelay, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Decimation", "Val0", out mDecimation, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "PowerSource", "Val0", out mPowerSource, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "ZkPowerSel", "Val0", out mZkPowerSel, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "ZkToggleId", "Val0", out mZkToggleId, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "SigmaFilterThreshold", "Val0", out mSigmaFilterThreshold, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Kp", "Val", ref mKp, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Ki", "Val", ref mKi, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Sign", "Val", ref mSign, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "FPoint", "Val", ref mFPoint, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Skip", "Val", ref mSkip, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "PIStart", "Val", ref mPiStart, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "SetPoint", "Val", ref mSetPoint, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "Enable", "Val0", out mEnable, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "DacToggle", "Val", ref mDacToggle, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "DacHold", "Val0", out mDacHold, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "ToggleRes", "Val", ref mToggleRes, pErrorRef);
            // Limits cannot be read straight into the byte arrays because the XML holds hex
            // strings, so they are collected into two-entry string arrays first.
            string[] tYLimHi = new string[2];
            string[] tYLimLo = new string[2];
            string[] tErrLimHi = new string[2];
            string[] tErrLimLo = new string[2];
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "YLimHi", "Val", ref tYLimHi, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "YLimLo", "Val", ref tYLimLo, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "ErrLimHi", "Val", ref tErrLimHi, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "ErrLimLo", "Val", ref tErrLimLo, pErrorRef);

            // Index 0 feeds the temp properties and index 1 the toggle ones, the order
            // AddConfigToXmlFile wrote them in; each setter converts the hex text back to bytes.
            YLimHiDfbTemp = tYLimHi[mDFB_TEMP];
            YLimLoDfbTemp = tYLimLo[mDFB_TEMP];
            ErrLimHiDfbTemp = tErrLimHi[mDFB_TEMP];
            ErrLimLoDfbTemp = tErrLimLo[mDFB_TEMP];

            YLimHiDfbToggle = tYLimHi[mDFB_TOGGLE];
            YLimLoDfbToggle = tYLimLo[mDFB_TOGGLE];
            ErrLimHiDfbToggle = tErrLimHi[mDFB_TOGGLE];
            ErrLimLoDfbToggle = tErrLimLo[mDFB_TOGGLE];
        }
    }
}
