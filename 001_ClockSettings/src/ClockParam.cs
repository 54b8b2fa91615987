/*
 * Holds one clock configuration of four channels plus a few scalar thresholds, and converts it
 * between three forms: a packed byte image decoded by UpdateFromData and built by GetData, an XML
 * "Clock" section written by AddConfigToXmlFile and read by UpdateFromXmlfile, and hex-string
 * views of the four limit tables. UpdateFromData and GetData visit the fields in one identical
 * order, and that order is the byte layout, so any field added, removed or moved must change both
 * methods the same way. Channel names are kept only in the XML form, not in the byte image. Clear
 * zeroes every field in place and is also the first step of the XML load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connector33xx;
using System.Xml;
using ClockSettings.XML;
using System.Windows.Forms;

namespace ClockSettings
{
    /// <summary>
    /// Every per-channel member is indexed 0 to 3 by the accessors and Clear, so each array and
    /// list must keep at least four entries, and each limit entry at least four bytes.
    /// </summary>
    public class ClockParam
    {
        // internal members
        private byte mStandbyMode = 0;     // bool
        private uint mWorkingDays = 0;
        /// <summary>
        /// Starts as four empty strings so Clear and the XML writer can index all four channels
        /// before any names are loaded; the byte image never fills it.
        /// </summary>
        private string[] mChannelsName =  new string[]{string.Empty,string.Empty,string.Empty,string.Empty};
        private float[] mKp = new float[4];
        private float[] mKi = new float[4];
        /// <summary>
        /// Each of the four limit lists holds one raw byte array per channel; callers see them only
        /// as hex strings through the matching string[] property.
        /// </summary>
        private List<byte[]> mYLimHi;
        private List<byte[]> mYLimLo;
        private List<byte[]> mErrLimHi;
        private List<byte[]> mErrLimLo;
        /// <summary>
        /// mSign, mFPoint and mSkip hold one flag byte per channel.
        /// </summary>
        private byte[] mSign;    // bool
        private byte[] mFPoint;  //bool
        private byte[] mSkip;   // bool
        private int[] mPiStart;
        private int mZkErrThreshold;
        private uint mZkSaturationThreshold;
        private float mZkLossAtomicThreshold;
        private float mReserved1;
        private float mReserved2;
        private float mReserved3;
        private uint mBetaCES;
        private uint mOffsetCES;
        /// <summary>
        /// Two words, unlike the four-entry per-channel members; Clear resets exactly indexes 0 and
        /// 1.
        /// </summary>
        private uint[] mXFMControl;

        /// <summary>
        /// Fills each limit list with four zeroed 4-byte entries so the hex getters, Clear and
        /// GetData have real arrays to index before UpdateFromData or an XML load runs.
        /// </summary>
        public ClockParam()
        {
            mYLimHi = new List<byte[]>();
            mYLimHi.Add(new byte[4]);
            mYLimHi.Add(new byte[4]);
            mYLimHi.Add(new byte[4]);
            mYLimHi.Add(new byte[4]);

            mYLimLo = new List<byte[]>();
            mYLimLo.Add(new byte[4]);
            mYLimLo.Add(new byte[4]);
            mYLimLo.Add(new byte[4]);
            mYLimLo.Add(new byte[4]);

            mErrLimHi = new List<byte[]>();
            mErrLimHi.Add(new byte[4]);
            mErrLimHi.Add(new byte[4]);
            mErrLimHi.Add(new byte[4]);
            mErrLimHi.Add(new byte[4]);

            mErrLimLo = new List<byte[]>();
            mErrLimLo.Add(new byte[4]);
            mErrLimLo.Add(new byte[4]);
            mErrLimLo.Add(new byte[4]);
            mErrLimLo.Add(new byte[4]);

            mSign = new byte[4];
            mFPoint = new byte[4];
            mSkip = new byte[4];
            mPiStart = new int[4];
            mXFMControl = new uint[2];
        }

        /// <summary>
        /// Returns and stores the array reference itself, so a caller editing the returned array
        /// edits this object's names directly.
        /// </summary>
        public string[] ChannelsName
        {
            get
            {
                return mChannelsName;
            }
            set 
            {
                mChannelsName = value;
            }
        }

        public bool StandbyMode
        {
            // Only a stored value of exactly 1 reads as true; any other nonzero byte reads as
            // false.
            get 
            {
                if (mStandbyMode == 1)
                {
                    return true;
                }
                else{
                    return false;
                }
            }
            set 
            {
                // Stores 1 or 0, which keeps the byte in the range the getter tests for.
                this.mStandbyMode = value==true?(byte)1:(byte)0;    
            }
        }

        public uint WorkingDays
        {
            get 
            { 
                return this.mWorkingDays;
            }
            set 
            {
                this.mWorkingDays = value;
            }
        }

        public int ZkErrThreshold
        {
            get { return this.mZkErrThreshold; }
            set { this.mZkErrThreshold = value; }
        }

        public uint ZkSaturationThreshold
        {
            get { return this.mZkSaturationThreshold; }
            set { this.mZkSaturationThreshold = value; }
        }

        public float ZkLossAtomicThreshold
        {
            get { return this.mZkLossAtomicThreshold; }
            set { this.mZkLossAtomicThreshold = value; }
        }

        public float Reserved1
        {
            get { return this.mReserved1; }
            set { this.mReserved1 = value; }
        }

        public float Reserved2
        {
            get { return this.mReserved2; }
            set { this.mReserved2 = value; }
        }

        public float Reserved3
        {
            get { return this.mReserved3; }
            set { this.mReserved3 = value; }
        }

        public uint BetaCES
        {
            get { return this.mBetaCES; }
            set { this.mBetaCES = value; }
        }

        public uint OffsetCES
        {
            get { return this.mOffsetCES; }
            set { this.mOffsetCES = value; }
        }
        /// <summary>
        /// Kp, Ki, Sign, FPoint, Skip, PIStart and XFMControl hand out the live internal arrays; a
        /// replacement array shorter than Clear expects (four, or two for XFMControl) makes Clear
        /// throw IndexOutOfRangeException.
        /// </summary>
        public float[] Kp
        {
            get
            {
                return this.mKp;
            }
            set
            {
                this.mKp = value;
            }
        }

        public float[] Ki
        {
            get
            {
                return this.mKi;
            }
            set
            {
                this.mKi = value;
            }
        }

        public string[] YLimHi
        {
            get
            {
                // The result is sized from the list count, but only indexes 0 to 3 are filled;
                // fewer than four entries throws, and any extra entries come back null.
                string[] stRez = new string[mYLimHi.Count];
                stRez[0] = HexaHelper.Bytes2HexStr(mYLimHi[0]);
                stRez[1] = HexaHelper.Bytes2HexStr(mYLimHi[1]);
                stRez[2] = HexaHelper.Bytes2HexStr(mYLimHi[2]);
                stRez[3] = HexaHelper.Bytes2HexStr(mYLimHi[3]);
                return stRez;
            }
            set
            {
                // The setter builds a new list instead of editing the old entries, so byte arrays
                // obtained earlier no longer reflect this object's state.
                mYLimHi = new List<byte[]>();
                mYLimHi.Add(null);
                mYLimHi.Add(null);
                mYLimHi.Add(null);
                mYLimHi.Add(null);
                // Only value[0] to value[3] are read, so the incoming array needs at least four
                // strings; each is converted with the same arguments, 8 and false, in all four
                // limit setters.
                mYLimHi[0] = HexaHelper.HexStr2Bytes(value[0], 8, false);
                mYLimHi[1] = HexaHelper.HexStr2Bytes(value[1], 8, false);
                mYLimHi[2] = HexaHelper.HexStr2Bytes(value[2], 8, false);
                mYLimHi[3] = HexaHelper.HexStr2Bytes(value[3], 8, false);
            }
        }

        public string[] YLimLo
        {
            get
            {
                // Same pattern as YLimHi: four hex strings built from the first four byte entries.
                string[] stRez = new string[mYLimLo.Count];
                stRez[0] = HexaHelper.Bytes2HexStr(mYLimLo[0]);
                stRez[1] = HexaHelper.Bytes2HexStr(mYLimLo[1]);
                stRez[2] = HexaHelper.Bytes2HexStr(mYLimLo[2]);
                stRez[3] = HexaHelper.Bytes2HexStr(mYLimLo[3]);
                return stRez;
            }
            set
            {
                // Replaces the whole list, as in the YLimHi setter, using the first four strings
                // of value.
                mYLimLo = new List<byte[]>();
                mYLimLo.Add(null);
                mYLimLo.Add(null);
                mYLimLo.Add(null);
                mYLimLo.Add(null);
                mYLimLo[0] = HexaHelper.HexStr2Bytes(value[0], 8, false);
                mYLimLo[1] = HexaHelper.HexStr2Bytes(value[1], 8, false);
                mYLimLo[2] = HexaHelper.HexStr2Bytes(value[2], 8, false);
                mYLimLo[3] = HexaHelper.HexStr2Bytes(value[3], 8, false);
            }
        }

        public string[] ErrLimHi
        {
            get
            {
                // Same pattern as YLimHi, reading the first four entries of mErrLimHi.
                string[] stRez = new string[mErrLimHi.Count];
                stRez[0] = HexaHelper.Bytes2HexStr(mErrLimHi[0]);
                stRez[1] = HexaHelper.Bytes2HexStr(mErrLimHi[1]);
                stRez[2] = HexaHelper.Bytes2HexStr(mErrLimHi[2]);
                stRez[3] = HexaHelper.Bytes2HexStr(mErrLimHi[3]);
                return stRez;
            }
            set
            {
                // Rebuilds the list from value[0] to value[3], as in the other limit setters.
                mErrLimHi = new List<byte[]>();
                mErrLimHi.Add(null);
                mErrLimHi.Add(null);
                mErrLimHi.Add(null);
                mErrLimHi.Add(null);
                mErrLimHi[0] = HexaHelper.HexStr2Bytes(value[0], 8, false);
                mErrLimHi[1] = HexaHelper.HexStr2Bytes(value[1], 8, false);
                mErrLimHi[2] = HexaHelper.HexStr2Bytes(value[2], 8, false);
                mErrLimHi[3] = HexaHelper.HexStr2Bytes(value[3], 8, false);
            }
        }

        public string[] ErrLimLo
        {
            get
            {
                // Same pattern as YLimHi, reading the first four entries of mErrLimLo.
                string[] stRez = new string[mErrLimLo.Count];
                stRez[0] = HexaHelper.Bytes2HexStr(mErrLimLo[0]);
                stRez[1] = HexaHelper.Bytes2HexStr(mErrLimLo[1]);
                stRez[2] = HexaHelper.Bytes2HexStr(mErrLimLo[2]);
                stRez[3] = HexaHelper.Bytes2HexStr(mErrLimLo[3]);
                return stRez;
            }
            set
            {
                // Rebuilds the list from value[0] to value[3], as in the other limit setters.
                mErrLimLo = new List<byte[]>();
                mErrLimLo.Add(null);
                mErrLimLo.Add(null);
                mErrLimLo.Add(null);
                mErrLimLo.Add(null);
                mErrLimLo[0] = HexaHelper.HexStr2Bytes(value[0], 8, false);
                mErrLimLo[1] = HexaHelper.HexStr2Bytes(value[1], 8, false);
                mErrLimLo[2] = HexaHelper.HexStr2Bytes(value[2], 8, false);
                mErrLimLo[3] = HexaHelper.HexStr2Bytes(value[3], 8, false);
            }
        }

        public byte[] Sign
        {
            get
            {
                return mSign;
            }
            set
            {
                mSign = value;
            }
        }
        public byte[] FPoint
        {
            get
            {
                return mFPoint;
            }
            set
            {
                mFPoint = value;
            }
        }

        public byte[] Skip
        {
            get
            {
                return mSkip;
            }
            set
            {
                mSkip = value;
            }
        }

        public int[] PIStart
        {
            get
            {
                return mPiStart;
            }
            set
            {
                mPiStart = value;
            }
        }

        public uint[] XFMControl
        {
            get
            {
                return mXFMControl;
            }
            set
            {
                mXFMControl = value;
            }
        }
        /// <summary>
        /// Walks the byte image from offset zero, each decoder taking the running offset by ref and
        /// moving it past the field it consumed, so the field order here has to match GetData
        /// exactly. Array fields passed with out are reassigned, so arrays handed out earlier by
        /// the properties stop tracking the state. Channel names are left untouched.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int currentIndex = 0; // pointer to data block

            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mStandbyMode);
            // Keeps only the low four bits of the flag byte. For example 0x11 becomes 0x01 and
            // reads as true, while 0x12 becomes 0x02 and reads as false because the getter accepts
            // only 1.
            mStandbyMode &= 0x0F;
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mWorkingDays, false);
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mKp, 4, false);
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mKi, 4, false);
            // The limit lists go in by ref rather than out, so the decoder works on the existing
            // four-entry lists set up by the constructor or the last setter.
            FlasherCBUInterface.DecodeDataArrayList(data, ref currentIndex, ref mYLimHi, 4, true, false);
            FlasherCBUInterface.DecodeDataArrayList(data, ref currentIndex, ref mYLimLo, 4, true, false);
            FlasherCBUInterface.DecodeDataArrayList(data, ref currentIndex, ref mErrLimHi, 4, true, false);
            FlasherCBUInterface.DecodeDataArrayList(data, ref currentIndex, ref mErrLimLo, 4, true, false);
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mSign, 4, true, true);
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mFPoint, 4, true, true);
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mPiStart, 4, false);

            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mZkErrThreshold, false);
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mZkSaturationThreshold, false);
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mZkLossAtomicThreshold, false);
            
            // Skip is decoded here, after the three threshold values, not beside Sign and FPoint;
            // GetData writes it at the same position.
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mSkip, 4, true, true);

            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mReserved1, false);
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mReserved2, false);
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mReserved3, false);
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mBetaCES, false);
            FlasherCBUInterface.DecodeDataValue(data, ref currentIndex, out mOffsetCES, false);
            FlasherCBUInterface.DecodeDataArray(data, ref currentIndex, out mXFMControl, 2, false);

            // After the last field, leftover unread bytes in the image are reported through the
            // debug log rather than raised as an error, and the fields already decoded are kept.
            if (currentIndex < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }
        }

        /// <summary>
        /// this converts the platform structure into the array of bytes that are understood
        /// by the target.  
        /// 
        /// IMPORTANT: The sequence of parameters from this target structure  must not be changed without modifying the code accordingly
        /// </summary>
        /// <returns> the byte[] array corresponding to the compressed structure that the CBU will understand and use</returns>
        public byte[] GetData()
        {
            List<byte> list = new List<byte>();

            // The byte-sized standby flag is widened to short before encoding.
            FlasherCBUInterface.AddDataValue(ref list, (short)mStandbyMode, false);
            FlasherCBUInterface.AddDataValue(ref list, mWorkingDays, false);
            FlasherCBUInterface.AddDataArray(ref list, mKp, false);
            FlasherCBUInterface.AddDataArray(ref list, mKi, false);
            FlasherCBUInterface.AddDataArrayList(ref list, mYLimHi, true, false);
            FlasherCBUInterface.AddDataArrayList(ref list, mYLimLo, true, false);
            FlasherCBUInterface.AddDataArrayList(ref list, mErrLimHi, true, false);
            FlasherCBUInterface.AddDataArrayList(ref list, mErrLimLo, true, false);
            FlasherCBUInterface.AddDataArray(ref list, mSign, true, true);
            FlasherCBUInterface.AddDataArray(ref list, mFPoint, true, true);
            FlasherCBUInterface.AddDataArray(ref list, mPiStart, false);

            FlasherCBUInterface.AddDataValue(ref list, mZkErrThreshold, false);
            FlasherCBUInterface.AddDataValue(ref list, mZkSaturationThreshold, false);
            FlasherCBUInterface.AddDataValue(ref list, mZkLossAtomicThreshold, false);

            // Same position as in UpdateFromData: after the three threshold values, before the
            // reserved floats.
            FlasherCBUInterface.AddDataArray(ref list, mSkip, true, true);

            FlasherCBUInterface.AddDataValue(ref list, mReserved1, false);
            FlasherCBUInterface.AddDataValue(ref list, mReserved2, false);
            FlasherCBUInterface.AddDataValue(ref list, mReserved3, false);
            FlasherCBUInterface.AddDataValue(ref list, mBetaCES, false);
            FlasherCBUInterface.AddDataValue(ref list, mOffsetCES, false);
            FlasherCBUInterface.AddDataArray(ref list, mXFMControl, false);

            // The padding step runs last so it is applied to the full encoded length of all
            // fields.
            FlasherCBUInterface.AddPadding(ref list, 4);

            return list.ToArray();
        }

        /// <summary>
        /// Zeroes values inside the existing arrays and lists instead of allocating new ones, so
        /// references already handed out see the zeros. It indexes 0 to 3 on every per-channel
        /// member and on each limit entry's bytes, so a shorter array put in by a setter or decoder
        /// makes it throw.
        /// </summary>
        public void Clear()
        {
            mStandbyMode = 0;
            mWorkingDays = 0;
            for (int i=0; i<4; i++)
            {
                mChannelsName[i] = string.Empty;
                mKp[i] = 0;
                mKi[i] = 0;
                mYLimHi[i][0] = 0;
	            mYLimHi[i][1] = 0;
	            mYLimHi[i][2] = 0;
                mYLimHi[i][3] = 0;
                mYLimLo[i][0] = 0;
                mYLimLo[i][1] = 0;
                mYLimLo[i][2] = 0;
                mYLimLo[i][3] = 0;
                mErrLimHi[i][0] = 0;
                mErrLimHi[i][1] = 0;
                mErrLimHi[i][2] = 0;
                mErrLimHi[i][3] = 0;
                mErrLimLo[i][0] = 0;
                mErrLimLo[i][1] = 0;
                mErrLimLo[i][2] = 0;
                mErrLimLo[i][3] = 0;
                mSign[i] = 0;
                mFPoint[i] = 0;
                mPiStart[i] = 0;
                mSkip[i] = 0;
            }
            mZkErrThreshold = 0;
            mZkLossAtomicThreshold = 0;
            mZkSaturationThreshold = 0;
            mReserved1 = 0;
            mReserved2 = 0;
            mReserved3 = 0;
            mBetaCES = 0;
            mOffsetCES = 0;
            mXFMControl[0] = 0;
            mXFMControl[1] = 0;
        }

        /// <summary>
        /// Writes one "Clock" element holding a node per field. Node names must match the names
        /// UpdateFromXmlfile looks up. The order differs from the byte layout, with
        /// ZkLossAtomicThreshold before ZkSaturationThreshold and Skip right after FPoint.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            // Initialize ClockSetting XML section
            clockFileWriter.WriteStartElement("Clock");
            clockFileWriter.WriteAttributeString("Name", "Clock");

            clockFileWriter.WriteFlasherNode("Name", mChannelsName);
            clockFileWriter.WriteFlasherNode("StandbyMode", mStandbyMode);
            clockFileWriter.WriteFlasherNode("WorkingDays", mWorkingDays);
            clockFileWriter.WriteFlasherNode("Kp", mKp, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Ki", mKi, eWriteFormat.FloatDefault);
            // The limit tables are written through their hex-string getters, not as raw bytes, so
            // the XML holds the same text form that the setters parse back.
            clockFileWriter.WriteFlasherNode("YLimHi", this.YLimHi);
            clockFileWriter.WriteFlasherNode("YLimLo", this.YLimLo);
            clockFileWriter.WriteFlasherNode("ErrLimHi", this.ErrLimHi);
            clockFileWriter.WriteFlasherNode("ErrLimLo", this.ErrLimLo);
            clockFileWriter.WriteFlasherNode("Sign", mSign);
            clockFileWriter.WriteFlasherNode("FPoint", mFPoint);
            clockFileWriter.WriteFlasherNode("Skip", mSkip);
            clockFileWriter.WriteFlasherNode("PIStart", mPiStart);
            clockFileWriter.WriteFlasherNode("ZkErrThreshold", mZkErrThreshold);
            clockFileWriter.WriteFlasherNode("ZkLossAtomicThreshold", mZkLossAtomicThreshold);
            clockFileWriter.WriteFlasherNode("ZkSaturationThreshold", mZkSaturationThreshold);
            clockFileWriter.WriteFlasherNode("Reserved1", mReserved1);
            clockFileWriter.WriteFlasherNode("Reserved2", mReserved2);
            clockFileWriter.WriteFlasherNode("Reserved3", mReserved3);
            clockFileWriter.WriteFlasherNode("BetaCES", mBetaCES);
            clockFileWriter.WriteFlasherNode("OffsetCES", mOffsetCES);
            clockFileWriter.WriteFlasherNode("XFMControl", this.XFMControl);

            //End of added config node
            clockFileWriter.WriteEndElement();
        }

        /// <summary>
        /// Clear runs first, so any field the XML does not supply stays zero rather than keeping
        /// its earlier value. A missing "Clock" node returns at once and leaves the whole
        /// configuration cleared.
        /// </summary>
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            Clear();
            // Temporary string arrays, each sized from its getter (four entries after the
            // constructor), receive the hex text. The limit lists are rebuilt only at the end
            // through the property setters.
            string[] yLimHi = new string[this.YLimHi.Length];
            string[] yLimLo = new string[this.YLimLo.Length];
            string[] errLimHi = new string[this.ErrLimHi.Length];
            string[] errLimLo = new string[this.ErrLimLo.Length];

            // Read the config xml node
            XmlNode configNode;
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "Clock", out configNode, pErrorRef))
            {
                return;
            }
            // Array fields are passed by ref and filled into the arrays that already exist, while
            // scalars use out and are read from the "Val0" attribute instead of "Val".
            XMLHelper.GetAttributeValByNameTag(configNode, "Name", "Val", ref mChannelsName, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "StandbyMode", "Val0", out mStandbyMode, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "WorkingDays", "Val0", out mWorkingDays, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Kp", "Val", ref mKp, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Ki", "Val", ref mKi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "YLimHi", "Val", ref yLimHi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "YLimLo", "Val", ref yLimLo, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "ErrLimHi", "Val", ref errLimHi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "ErrLimLo", "Val", ref errLimLo, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Sign", "Val", ref mSign, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "FPoint", "Val", ref mFPoint, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Skip", "Val", ref mSkip, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "PIStart", "Val", ref mPiStart, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "ZkErrThreshold", "Val0", out mZkErrThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "ZkLossAtomicThreshold", "Val0", out mZkLossAtomicThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "ZkSaturationThreshold", "Val0", out mZkSaturationThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Reserved1", "Val0", out mReserved1, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Reserved2", "Val0", out mReserved2, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "Reserved3", "Val0", out mReserved3, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "BetaCES", "Val0", out mBetaCES, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "OffsetCES", "Val0", out mOffsetCES, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(configNode, "XFMControl", "Val", ref mXFMControl, pErrorRef);

            // Going through the setters converts each hex string back to bytes and replaces each
            // limit list, which happens even if the matching XML node was absent and its temporary
            // array kept its initial entries.
            this.YLimHi = yLimHi;
            this.YLimLo = yLimLo;
            this.ErrLimHi = errLimHi;
            this.ErrLimLo = errLimLo;
        }
    }
}
