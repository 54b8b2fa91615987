/*
 * Holds the DFB settings shared by the clock's control loops. These are the gains, sign and
 * fixed-point bytes and 4-byte output and error limits for three PID slots (ramp, frequency,
 * alternate frequency), plus two-entry NTC, demodulation and TEC arrays and scalar temperature,
 * DDS and modulation values. UpdateFromData and GetData move the fields to and from a flat byte
 * buffer through FlasherCBUInterface, walking them in one fixed order. AddConfigToXmlFile and
 * UpdateFromXmlfile write and read a DfbCommon XML element. The limits are kept as raw bytes and
 * pass through hex-string properties only on the XML path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Connector33xx;
using ClockSettings.XML;

namespace ClockSettings
{
    public class DfbCommon
    {
        /// <summary>
        /// Slot indexes into the per-PID arrays and limit lists; each typed gain, sign and
        /// fixed-point property reads or writes exactly one slot.
        /// </summary>
        private const int mPID_DFB_RAMP = 0;
        private const int mPID_DFB_FREQ = 1;
        private const int mPID_DFB_FREQ_ALTN = 2;

        /// <summary>
        /// Sizes the per-PID arrays and bounds the limit getters and Clear; the limit setters loop
        /// to a literal 3 instead, so a change here must be matched there.
        /// </summary>
        public const int mPID_NUMBER = 3;

        /// <summary>
        /// Per-PID names, filled only by UpdateFromXmlfile and written back as the Name node; they
        /// are not part of the byte buffer.
        /// </summary>
        private string[] mPidName;

        private float[] mKp;
        private float[] mKi;
        private float[] mKd;

        /// <summary>
        /// One 4-byte entry per PID slot, indexed by the slot constants; the hex-string properties
        /// convert them for XML.
        /// </summary>
        private List<byte[]> mYlimHi;
        private List<byte[]> mYlimLo;
        private List<byte[]> mErrLimHi;
        private List<byte[]> mErrLimLo;

        /// <summary>
        /// One byte per PID slot, encoded and decoded with the same flag pair in GetData and
        /// UpdateFromData.
        /// </summary>
        private byte[] mSign;
        private byte[] mFPoint;

        /// <summary>
        /// Two-entry arrays; UpdateFromData decodes exactly two values into each and Clear zeroes
        /// indexes 0 and 1.
        /// </summary>
        private float[] mNtcR0;
        private float[] mNtcBeta;
        private float[] mNtcT0;

        private float mDfbMinTemp;
        private float mDfbMaxTemp;
        private float mErrTempThreshold;
        /// <summary>
        /// The byte buffer and the DDSFreq XML node carry this value unchanged; no unit conversion
        /// happens in this class.
        /// </summary>
        private float mDdsFreq_kHz;
        private float mDdsPhase;
        private float mDfbModAmp;
        private byte mWarmUpTempo;

        /// <summary>
        /// Two entries, decoded and encoded as a float pair and written to XML under the node name
        /// DemodPkPk.
        /// </summary>
        private float[] mDemodPeakToPeak;
        private float mDfbAdjustThreshold;

        private float[] mTECILimCool;
        private float[] mTECILimHeat;

        /// <summary>
        /// Allocates every array at its working size and a zeroed 4-byte buffer per limit and PID,
        /// so the getters, Clear and GetData can index them before any data is loaded.
        /// </summary>
        public DfbCommon()
        {
            mPidName = new string[mPID_NUMBER];

            mKp = new float[mPID_NUMBER];
            mKi = new float[mPID_NUMBER];
            mKd = new float[mPID_NUMBER];

            mSign = new byte[mPID_NUMBER];
            mFPoint = new byte[mPID_NUMBER];

            mYlimHi = new List<byte[]>();
            mYlimLo = new List<byte[]>();
            mErrLimHi = new List<byte[]>();
            mErrLimLo = new List<byte[]>();
            for (int i = 0; i < mPID_NUMBER; i++)
            {
                mYlimHi.Add(new byte[4]);
                mYlimLo.Add(new byte[4]);
                mErrLimHi.Add(new byte[4]);
                mErrLimLo.Add(new byte[4]);
            }

            mNtcR0 = new float[2];
            mNtcBeta = new float[2];
            mNtcT0 = new float[2];

            mDemodPeakToPeak = new float[2];
            mTECILimCool = new float[2];
            mTECILimHeat = new float[2];
        }

        /// <summary>
        /// Each gain, sign and fixed-point property maps to one slot of its array; for example
        /// KpFreq reads mKp[1] and KiFreqAltn reads mKi[2].
        /// </summary>
        public float KpRamp
        {
            get { return mKp[mPID_DFB_RAMP]; }
            set { mKp[mPID_DFB_RAMP] = value; }
        }

        public float KpFreq
        {
            get { return mKp[mPID_DFB_FREQ]; }
            set { mKp[mPID_DFB_FREQ] = value; }
        }

        public float KpFreqAltn
        {
            get { return mKp[mPID_DFB_FREQ_ALTN]; }
            set { mKp[mPID_DFB_FREQ_ALTN] = value; }
        }

        public float KiRamp
        {
            get { return mKi[mPID_DFB_RAMP]; }
            set { mKi[mPID_DFB_RAMP] = value; }
        }

        public float KiFreq
        {
            get { return mKi[mPID_DFB_FREQ]; }
            set { mKi[mPID_DFB_FREQ] = value; }
        }

        public float KiFreqAltn
        {
            get { return mKi[mPID_DFB_FREQ_ALTN]; }
            set { mKi[mPID_DFB_FREQ_ALTN] = value; }
        }

        public float KdRamp
        {
            get { return mKd[mPID_DFB_RAMP]; }
            set { mKd[mPID_DFB_RAMP] = value; }
        }

        public float KdFreq
        {
            get { return mKd[mPID_DFB_FREQ]; }
            set { mKd[mPID_DFB_FREQ] = value; }
        }

        public float KdFreqAltn
        {
            get { return mKd[mPID_DFB_FREQ_ALTN]; }
            set { mKd[mPID_DFB_FREQ_ALTN] = value; }
        }

        public byte SignRamp
        {
            get { return mSign[mPID_DFB_RAMP]; }
            set { mSign[mPID_DFB_RAMP] = value; }
        }

        public byte SignFreq
        {
            get { return mSign[mPID_DFB_FREQ]; }
            set { mSign[mPID_DFB_FREQ] = value; }
        }
        public byte SignFreqAltn
        {
            get { return mSign[mPID_DFB_FREQ_ALTN]; }
            set { mSign[mPID_DFB_FREQ_ALTN] = value; }
        }

        public byte FPointRamp
        {
            get { return mFPoint[mPID_DFB_RAMP]; }
            set { mFPoint[mPID_DFB_RAMP] = value; }
        }

        public byte FPointFreq
        {
            get { return mFPoint[mPID_DFB_FREQ]; }
            set { mFPoint[mPID_DFB_FREQ] = value; }
        }

        public byte FPointFreqAltn
        {
            get { return mFPoint[mPID_DFB_FREQ_ALTN]; }
            set { mFPoint[mPID_DFB_FREQ_ALTN] = value; }
        }

        /// <summary>
        /// Getter returns a new three-entry array with each PID's four limit bytes rendered as one
        /// hex string. Setter empties the list and parses value[0], value[1] and value[2] with
        /// HexStr2Bytes, so a shorter array throws an index error and a null one a null-reference
        /// error.
        /// </summary>
        public string[] YLimHi
        {
            get
            {
                string[] result = new string[mPID_NUMBER];
                for (int i = 0; i < mPID_NUMBER; i++)
                {
                    result[i] = HexaHelper.Bytes2HexStr(mYlimHi[i]);
                }
                return result;
            }
            set
            {
                mYlimHi.Clear();
                for (int i = 0; i < 3; i++)
                {
                    mYlimHi.Add(HexaHelper.HexStr2Bytes(value[i], 8, false));
                }
            }
        }

        /// <summary>
        /// Same hex conversion as YLimHi, applied to the low output limits.
        /// </summary>
        public string[] YLimLo
        {
            get
            {
                string[] result = new string[mPID_NUMBER];
                for (int i = 0; i < mPID_NUMBER; i++)
                {
                    result[i] = HexaHelper.Bytes2HexStr(mYlimLo[i]);
                }
                return result;
            }
            set
            {
                mYlimLo.Clear();
                for (int i = 0; i < 3; i++)
                {
                    mYlimLo.Add(HexaHelper.HexStr2Bytes(value[i], 8, false));
                }
            }
        }

        /// <summary>
        /// Same hex conversion as YLimHi, applied to the high error limits.
        /// </summary>
        public string[] ErrLimHi
        {
            get
            {
                string[] result = new string[mPID_NUMBER];
                for (int i = 0; i < mPID_NUMBER; i++)
                {
                    result[i] = HexaHelper.Bytes2HexStr(mErrLimHi[i]);
                }
                return result;
            }
            set
            {
                mErrLimHi.Clear();
                for (int i = 0; i < 3; i++)
                {
                    mErrLimHi.Add(HexaHelper.HexStr2Bytes(value[i], 8, false));
                }
            }
        }

        /// <summary>
        /// Same hex conversion as YLimHi, applied to the low error limits.
        /// </summary>
        public string[] ErrLimLo
        {
            get
            {
                string[] result = new string[mPID_NUMBER];
                for (int i = 0; i < mPID_NUMBER; i++)
                {
                    result[i] = HexaHelper.Bytes2HexStr(mErrLimLo[i]);
                }
                return result;
            }
            set
            {
                mErrLimLo.Clear();
                for (int i = 0; i < 3; i++)
                {
                    mErrLimLo.Add(HexaHelper.HexStr2Bytes(value[i], 8, false));
                }
            }
        }

        /// <summary>
        /// Returns and replaces the backing array itself, so writes into the returned array change
        /// this object directly.
        /// </summary>
        public float[] NTC_R0
        {
            get { return mNtcR0; }
            set { mNtcR0 = value; }
        }

        public float[] NTC_Beta
        {
            get { return mNtcBeta; }
            set { mNtcBeta = value; }
        }

        public float[] NTC_T0
        {
            get { return mNtcT0; }
            set { mNtcT0 = value; }
        }

        public float DFBMinTemp
        {
            get { return mDfbMinTemp; }
            set { mDfbMinTemp = value; }
        }

        public float DFBMaxTemp
        {
            get { return mDfbMaxTemp; }
            set { mDfbMaxTemp = value; }
        }

        public float ErrTempThreshold
        {
            get { return mErrTempThreshold; }
            set { mErrTempThreshold = value; }
        }

        public float DDSFreq
        {
            get { return mDdsFreq_kHz; }
            set { mDdsFreq_kHz = value; }
        }

        public float DDSPhase
        {
            get { return mDdsPhase; }
            set { mDdsPhase = value; }
        }

        public float DFBModAmp
        {
            get { return mDfbModAmp; }
            set { mDfbModAmp = value; }
        }

        /// <summary>
        /// A single byte, encoded and decoded with the overload that takes no trailing flag, unlike
        /// the float scalars.
        /// </summary>
        public byte WarmUpTempo
        {
            get { return mWarmUpTempo; }
            set { mWarmUpTempo = value; }
        }

        public float[] DemodPeakToPeak
        {
            get { return mDemodPeakToPeak; }
            set { mDemodPeakToPeak = value; }
        }
        public float DfbAdjustThreshold
        {
            get { return mDfbAdjustThreshold; }
            set { mDfbAdjustThreshold = value; }
        }

        public float[] TECILimCool
        {
            get { return mTECILimCool; }
            set { mTECILimCool = value; }
        }

        public float[] TECILimHeat
        {
            get { return mTECILimHeat; }
            set { mTECILimHeat = value; }
        }

        /// <summary>
        /// Decodes the buffer sequentially, with i as a running read offset that each Decode call
        /// advances past the field it consumed. The order must stay identical to GetData, because
        /// each field is found only by its position after the previous one. The out calls reassign
        /// the arrays, while the limit lists are filled through ref.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int i = 0;
            // Three floats each for Kp, Ki and Kd, in slot order ramp, frequency, alternate
            // frequency.
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mKp, mPID_NUMBER, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mKi, mPID_NUMBER, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mKd, mPID_NUMBER, false);
            // Each limit list is decoded as 4-byte entries, matching the buffers the constructor
            // allocates.
            FlasherCBUInterface.DecodeDataArrayList(data, ref i, ref mYlimHi, 4, true, false);
            FlasherCBUInterface.DecodeDataArrayList(data, ref i, ref mYlimLo, 4, true, false);
            FlasherCBUInterface.DecodeDataArrayList(data, ref i, ref mErrLimHi, 4, true, false);
            FlasherCBUInterface.DecodeDataArrayList(data, ref i, ref mErrLimLo, 4, true, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mSign, mPID_NUMBER, true, true);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mFPoint, mPID_NUMBER, true, true);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mNtcR0, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mNtcBeta, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mNtcT0, 2, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mDfbMinTemp, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mDfbMaxTemp, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mErrTempThreshold, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mDdsFreq_kHz, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mDdsPhase, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mDfbModAmp, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mWarmUpTempo);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mDemodPeakToPeak, 2, false);
            FlasherCBUInterface.DecodeDataValue(data, ref i, out mDfbAdjustThreshold, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mTECILimCool, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref i, out mTECILimHeat, 2, false);

            // After the last field, the offset is compared with the buffer length. When it stops
            // short, a debug log entry with the current stack trace is added, and the values
            // decoded so far are kept.
            if (i < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, @"This CBU version doesn't provide all the expected parameters",
                    Environment.StackTrace);
            }
        }

        /// <summary>
        /// Encodes the fields into a growing byte list in the same order UpdateFromData reads them,
        /// so a field added here must be added at the same position there. mPidName is not encoded.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> data = new List<byte>();

            // The flag arguments on each Add call mirror those on the matching Decode call, so
            // float and byte fields use the same encoding in both directions.
            FlasherCBUInterface.AddDataArray(ref data, mKp, false);
            FlasherCBUInterface.AddDataArray(ref data, mKi, false);
            FlasherCBUInterface.AddDataArray(ref data, mKd, false);
            FlasherCBUInterface.AddDataArrayList(ref data, mYlimHi, true, false);
            FlasherCBUInterface.AddDataArrayList(ref data, mYlimLo, true, false);
            FlasherCBUInterface.AddDataArrayList(ref data, mErrLimHi, true, false);
            FlasherCBUInterface.AddDataArrayList(ref data, mErrLimLo, true, false);
            FlasherCBUInterface.AddDataArray(ref data, mSign, true, true);
            FlasherCBUInterface.AddDataArray(ref data, mFPoint, true, true);
            FlasherCBUInterface.AddDataArray(ref data, mNtcR0, false);
            FlasherCBUInterface.AddDataArray(ref data, mNtcBeta, false);
            FlasherCBUInterface.AddDataArray(ref data, mNtcT0, false);
            FlasherCBUInterface.AddDataValue(ref data, mDfbMinTemp, false);
            FlasherCBUInterface.AddDataValue(ref data, mDfbMaxTemp, false);
            FlasherCBUInterface.AddDataValue(ref data, mErrTempThreshold, false);
            FlasherCBUInterface.AddDataValue(ref data, mDdsFreq_kHz, false);
            FlasherCBUInterface.AddDataValue(ref data, mDdsPhase, false);
            FlasherCBUInterface.AddDataValue(ref data, mDfbModAmp, false);
            FlasherCBUInterface.AddDataValue(ref data, mWarmUpTempo);
            FlasherCBUInterface.AddDataArray(ref data, mDemodPeakToPeak, false);
            FlasherCBUInterface.AddDataValue(ref data, mDfbAdjustThreshold, false);
            FlasherCBUInterface.AddDataArray(ref data, mTECILimCool, false);
            FlasherCBUInterface.AddDataArray(ref data, mTECILimHeat, false);

            // add padding
            FlasherCBUInterface.AddPadding(ref data, 4);

            return data.ToArray();
        }

        /// <summary>
        /// Zeroes the gains, limit bytes, sign and fixed-point bytes for the three PID slots, the
        /// NTC and TEC pairs, and the temperature, DDS and modulation scalars. It writes into the
        /// existing arrays without allocating, so it relies on the two-entry arrays and 4-byte
        /// limit buffers still having those sizes.
        /// </summary>
        public void Clear()
        {
            for (int index = 0; index < mPID_NUMBER; index++)
            {
                mKp[index] = 0;
                mKi[index] = 0;
                mKd[index] = 0;

                // Each limit entry is cleared byte by byte, so the 4-byte buffer objects stay in
                // place.
                for (int i = 0; i < 4; i++)
                {
                    mYlimHi[index][i] = 0;
                    mYlimLo[index][i] = 0;
                    mErrLimHi[index][i] = 0;
                    mErrLimLo[index][i] = 0;
                }

                mSign[index] = 0;
                mFPoint[index] = 0;
            }

            for (int index = 0; index < 2; index++)
            {
                mNtcR0[index] = 0;
                mNtcBeta[index] = 0;
                mNtcT0[index] = 0;
                mTECILimCool[index] = 0;
                mTECILimHeat[index] = 0;
            }

            mDfbMinTemp = 0;
            mDfbMaxTemp = 0;
            mErrTempThreshold = 0;
            mDdsFreq_kHz = 0;
            mDdsPhase = 0;
            mDfbModAmp = 0;
        }

        /// <summary>
        /// Writes one DfbCommon element with a Name attribute and one child node per field. The
        /// node names must match the ones UpdateFromXmlfile looks up; for instance, the
        /// demodulation pair is written and read as DemodPkPk. Float arrays use FloatDefault
        /// format, and the limits go out as hex strings through their getters.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("DfbCommon");

            clockFileWriter.WriteAttributeString("Name", "DfbCommon");
            // Writes mPidName as it stands; it holds null entries until UpdateFromXmlfile has set
            // it.
            clockFileWriter.WriteFlasherNode("Name", mPidName);
            clockFileWriter.WriteFlasherNode("Kp", mKp, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Ki", mKi, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Kd", mKd, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("YLimHi", YLimHi);
            clockFileWriter.WriteFlasherNode("YLimLo", YLimLo);
            clockFileWriter.WriteFlasherNode("ErrLimHi", ErrLimHi);
            clockFileWriter.WriteFlasherNode("ErrLimLo", ErrLimLo);
            clockFileWriter.WriteFlasherNode("Sign", mSign);
            clockFileWriter.WriteFlasherNode("FPoint", mFPoint);
            clockFileWriter.WriteFlasherNode("NTC_R0", mNtcR0, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("NTC_Beta", mNtcBeta, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("NTC_T0", mNtcT0, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("DFBMinTemp", mDfbMinTemp);
            clockFileWriter.WriteFlasherNode("DFBMaxTemp", mDfbMaxTemp);
            clockFileWriter.WriteFlasherNode("ErrTempThreshold", mErrTempThreshold);
            clockFileWriter.WriteFlasherNode("DDSFreq", mDdsFreq_kHz);
            clockFileWriter.WriteFlasherNode("DDSPhase", mDdsPhase);
            clockFileWriter.WriteFlasherNode("DfbModAmp", mDfbModAmp);
            clockFileWriter.WriteFlasherNode("WarmUpTempo", mWarmUpTempo);
            clockFileWriter.WriteFlasherNode("DemodPkPk", mDemodPeakToPeak, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("DfbAdjustThreshold", mDfbAdjustThreshold);
            clockFileWriter.WriteFlasherNode("TECILimCool", mTECILimCool, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("TECILimHeat", mTECILimHeat, eWriteFormat.FloatDefault);

            clockFileWriter.WriteEndElement();
        }

        /// <summary>
        /// Resets the values with Clear, finds the DfbCommon node, then reads each field from its
        /// child node, handing pErrorRef to every lookup. If the node is missing, the method
        /// returns with the cleared values left in place.
        /// </summary>
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            this.Clear();

            // Temporary arrays, three entries each as sized by the getters. The limit strings are
            // read into these first and turned into bytes only by the setters at the end.
            string[] tempHexYLimHi = new string[this.YLimHi.Length];
            string[] tempHexYLimLo = new string[this.YLimLo.Length];
            string[] tempHexErrLimHi = new string[this.ErrLimHi.Length];
            string[] tempHexErrLimLo = new string[this.ErrLimLo.Length];

            XmlNode rootNode;

            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "DfbCommon", out rootNode, pErrorRef))
            {
                return;
            }

            // Array fields are read from attribute Val and go in through ref.
            XMLHelper.GetAttributeValByNameTag(rootNode, "Name", "Val", ref mPidName, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "Kp", "Val", ref mKp, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "Ki", "Val", ref mKi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "Kd", "Val", ref mKd, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "YLimHi", "Val", ref tempHexYLimHi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "YLimLo", "Val", ref tempHexYLimLo, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "ErrLimHi", "Val", ref tempHexErrLimHi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "ErrLimLo", "Val", ref tempHexErrLimLo, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "Sign", "Val", ref mSign, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "FPoint", "Val", ref mFPoint, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "NTC_R0", "Val", ref mNtcR0, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "NTC_Beta", "Val", ref mNtcBeta, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "NTC_T0", "Val", ref mNtcT0, pErrorRef);
            // Single values are read from attribute Val0 through out, unlike the arrays above,
            // which use Val.
            XMLHelper.GetAttributeValByNameTag(rootNode, "DFBMinTemp", "Val0", out mDfbMinTemp, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "DFBMaxTemp", "Val0", out mDfbMaxTemp, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "ErrTempThreshold", "Val0", out mErrTempThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "DDSFreq", "Val0", out mDdsFreq_kHz, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "DDSPhase", "Val0", out mDdsPhase, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "DfbModAmp", "Val0", out mDfbModAmp, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "WarmUpTempo", "Val0", out mWarmUpTempo, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "DemodPkPk", "Val", ref mDemodPeakToPeak, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "DfbAdjustThreshold", "Val0", out mDfbAdjustThreshold,
                pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "TECILimCool", "Val", ref mTECILimCool, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(rootNode, "TECILimHeat", "Val", ref mTECILimHeat, pErrorRef);

            // Each setter clears its list and parses three hex strings, so every temporary array
            // must still hold three entries at this point.
            this.YLimHi = tempHexYLimHi;
            this.YLimLo = tempHexYLimLo;
            this.ErrLimHi = tempHexErrLimHi;
            this.ErrLimLo = tempHexErrLimLo;
        }
    }
}
