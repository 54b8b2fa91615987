/*
 * Holds the oven and flux control parameters, plus the oven temperature and heater settings. It
 * moves them between three forms: a byte block exchanged with the device through
 * FlasherCBUInterface, an "Oven" XML element written by ClockFileWriter and read by XMLHelper, and
 * hex strings for the 4-byte limit values. UpdateFromData and GetData walk the same field
 * sequence, so a field added to one must be added to the other at the same position.
 * UpdateFromXmlfile calls Clear before reading. AddConfigToXmlFile and UpdateFromXmlfile must use
 * the same tag names for a saved file to load back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connector33xx;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    /// <summary>
    /// Each two-element array is split by loop: index 0 holds the oven values and index 1 the flux
    /// values. The Oven* and Flux* properties read and write those two slots of the same arrays.
    /// </summary>
    public class OvenParam
    {
        /// <summary>
        /// Allocates every per-loop array with two slots and each limit with four bytes. The
        /// properties and GetData therefore have arrays to work on before any device or XML data is
        /// loaded.
        /// </summary>
        public OvenParam()
        {
            mPiName = new string[2];
            mKp = new float[2];
            mKi = new float[2];
            mSign = new byte[2];
            mFPoint = new byte[2];
            mSkip = new byte[2];
            // The outer arrays are readonly and stay at two loops. Their inner 4-byte arrays are
            // replaced outright by DecodeDataArray and by the hex setters rather than edited in
            // place.
            mYLimHi = new byte[2][];
            mYLimLo = new byte[2][];
            mErrLimHi = new byte[2][];
            mErrLimLo = new byte[2][];
            for (int i = 0; i < 2; ++i)
            {
                mYLimHi[i] = new byte[4];
                mYLimLo[i] = new byte[4];
                mErrLimHi[i] = new byte[4];
                mErrLimLo[i] = new byte[4];
            }
        }
        /// <summary>
        /// Names are read and written only by the XML methods; they are not part of the device byte
        /// block.
        /// </summary>
        private String[] mPiName;
        private float[] mKp;
        private float[] mKi;
        private readonly byte[][] mYLimHi;
        private readonly byte[][] mYLimLo;
        private readonly byte[][] mErrLimHi;
        private readonly byte[][] mErrLimLo;
        private byte[] mSign;
        private byte[] mFPoint;
        private byte[] mSkip;
        /// <summary>
        /// A single value, not per loop, placed last before the padding in the device byte block.
        /// </summary>
        private UInt32 mSetFlux;

        /// <summary>
        /// Oven-only scalars; in the byte block they sit between OvenFPoint and OvenSkip, in the
        /// order declared here.
        /// </summary>
        private float mR0;
        private float mBeta;
        private float mT0;
        private float mSetT;
        private float mIrg;
        private float mVx;
        private float mRf;
        private float mCurrentThreshold;
        private float mAdevTempThreshold;
        private float mIsWarmThresholdOffset;
        private UInt16 mCurrentStartTime;
        private UInt16 mMaxCurrentHeatingTime;
        private float mOvenTFailureThreshold;
        #region properties
        public float OvenKp { get { return mKp[0]; } set { mKp[0] = value; } }
        public float FluxKp { get { return mKp[1]; } set { mKp[1] = value; } }
        public float OvenKi { get { return mKi[0]; } set { mKi[0] = value; } }
        public float FluxKi { get { return mKi[1]; } set { mKi[1] = value; } }

        /// <summary>
        /// Returns a fresh array of two hex strings on each call, so changing an element of the
        /// result leaves the stored bytes untouched; assign a whole array to store values. The
        /// setter reads value[0] for the oven and value[1] for the flux loop, so an array with
        /// fewer than two elements throws IndexOutOfRangeException.
        /// </summary>
        public String[] YLimHi
        {
            get { return new string[2] { OvenYLimHi, FluxYLimHi }; }
            set
            {
                OvenYLimHi = value[0];
                FluxYLimHi = value[1];
            }
        }

        /// <summary>
        /// Same two-slot hex pattern as YLimHi, applied to mYLimLo.
        /// </summary>
        public String[] YLimLo
        {
            get { return new string[2] { OvenYLimLo, FluxYLimLo }; }
            set
            {
                OvenYLimLo = value[0];
                FluxYLimLo = value[1];
            }
        }

        /// <summary>
        /// Same pattern for mErrLimHi; the XML methods read and write all four limits through these
        /// array properties.
        /// </summary>
        public String[] ErrLimHi
        {
            get { return new String[2] { OvenErrLimHi, FluxErrLimHi }; }
            set
            {
                OvenErrLimHi = value[0];
                FluxErrLimHi = value[1];
            }
        }

        public String[] ErrLimLo
        {
            get { return new string[2] { OvenErrLimLo, FluxErrLimLo }; }
            set
            {
                OvenErrLimLo = value[0];
                FluxErrLimLo = value[1];
            }
        }
        /// <summary>
        /// Shows the oven's four limit bytes as one hex string through HexaHelper. The setter
        /// parses the string with a length of 8 hex digits, two per byte for the four bytes, and
        /// replaces the inner array instead of copying into it.
        /// </summary>
        public String OvenYLimHi
        {
            get { return HexaHelper.Bytes2HexStr(mYLimHi[0]); }
            set { mYLimHi[0] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }
        public String OvenYLimLo
        {
            get { return HexaHelper.Bytes2HexStr(mYLimLo[0]); }
            set { mYLimLo[0] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }
        public String OvenErrLimHi
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimHi[0]); }
            set { mErrLimHi[0] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }
        public String OvenErrLimLo
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimLo[0]); }
            set { mErrLimLo[0] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }

        /// <summary>
        /// Flux counterparts of the Oven*Lim properties, working on slot 1 of the same arrays with
        /// the same 8-digit hex conversion.
        /// </summary>
        public String FluxYLimHi
        {
            get { return HexaHelper.Bytes2HexStr(mYLimHi[1]); }
            set { mYLimHi[1] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }
        public String FluxYLimLo
        {
            get { return HexaHelper.Bytes2HexStr(mYLimLo[1]); }
            set { mYLimLo[1] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }
        public String FluxErrLimHi
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimHi[1]); }
            set { mErrLimHi[1] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }
        public String FluxErrLimLo
        {
            get { return HexaHelper.Bytes2HexStr(mErrLimLo[1]); }
            set { mErrLimLo[1] = HexaHelper.HexStr2Bytes(value, 8, false); }
        }

        /// <summary>
        /// Sign, FPoint and Skip are one byte per loop; the codec calls for them omit the extra
        /// false argument that the float and integer values pass.
        /// </summary>
        public byte OvenSign { get { return mSign[0]; } set { mSign[0] = value; } }
        public byte FluxSign { get { return mSign[1]; } set { mSign[1] = value; } }
        public byte OvenFPoint { get { return mFPoint[0]; } set { mFPoint[0] = value; } }
        public byte FluxFPoint { get { return mFPoint[1]; } set { mFPoint[1] = value; } }
        public byte OvenSkip { get { return mSkip[0]; } set { mSkip[0] = value; } }
        public byte FluxSkip { get { return mSkip[1]; } set { mSkip[1] = value; } }
        public UInt32 SetFlux { get { return mSetFlux; } set { mSetFlux = value; } }

        public float R0 { get { return mR0; } set { mR0 = value; } }
        public float Beta { get { return mBeta; } set { mBeta = value; } }
        public float T0 { get { return mT0; } set { mT0 = value; } }
        public float SetT { get { return mSetT; } set { mSetT = value; } }
        public float Irg { get { return mIrg; } set { mIrg = value; } }
        public float Vx { get { return mVx; } set { mVx = value; } }
        public float Rf { get { return mRf; } set { mRf = value; } }
        public float CurrentThreshold { get { return mCurrentThreshold; } set { mCurrentThreshold = value; } }
        public float AdevTempThreshold { get { return mAdevTempThreshold; } set { mAdevTempThreshold = value; } }
        public float IsWarmThresholdOffset { get { return mIsWarmThresholdOffset; } set { mIsWarmThresholdOffset = value; } }
        public UInt16 CurrentStartTime { get { return mCurrentStartTime; } set { mCurrentStartTime = value; } }
        public UInt16 MaxCurrentHeatingTime { get { return mMaxCurrentHeatingTime; } set { mMaxCurrentHeatingTime = value; } }
        public float OvenTFailureThreshold { get { return mOvenTFailureThreshold; } set { mOvenTFailureThreshold = value; } }
        #endregion
        /// <summary>
        /// Decodes a device block with one running index: each Decode call reads its value at index
        /// and moves index past it, so a field's position depends on every field before it. The
        /// oven half comes first (Kp, Ki, the four limits, Sign, FPoint, the oven scalars, then
        /// Skip), followed by the flux half and finally SetFlux.
        /// </summary>
        public void UpdateFromData(byte[] pData )
        {
            int index = 0;
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mKp[0], false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mKi[0], false);
            // Each limit is read as 4 bytes into an array that takes the place of the slot's
            // previous inner array.
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mYLimHi[0], 4, true, false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mYLimLo[0], 4, true, false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mErrLimHi[0], 4, true, false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mErrLimLo[0], 4, true, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mSign[0]);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mFPoint[0]);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mR0, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mBeta, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mT0, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mSetT, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mIrg, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mVx, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mRf, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mCurrentThreshold, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mAdevTempThreshold, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mIsWarmThresholdOffset, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mCurrentStartTime, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mMaxCurrentHeatingTime, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mOvenTFailureThreshold, false);
            // OvenSkip follows the oven scalars rather than OvenFPoint, while FluxSkip directly
            // follows FluxFPoint, so the two halves are not laid out alike.
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mSkip[0]);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mKp[1], false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mKi[1], false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mYLimHi[1], 4, true, false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mYLimLo[1], 4, true, false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mErrLimHi[1], 4, true, false);
            FlasherCBUInterface.DecodeDataArray(pData, ref index, out mErrLimLo[1], 4, true, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mSign[1]);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mFPoint[1]);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mSkip[1]);
            FlasherCBUInterface.DecodeDataValue(pData, ref index, out mSetFlux, false);
            // Moves index to the 4-byte boundary that GetData's AddPadding produces, so the check
            // below compares against the padded length GetData would send.
            index = FlasherCBUInterface.AutoPadding(index, 4);

            // Bytes left past the padded end mean the block holds more than this layout decodes;
            // the extra bytes are ignored, and the only effect is a debug log entry.
            if (index < pData.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }
        }
        /// <summary>
        /// Builds the block in the same order as UpdateFromData, mixing property and field access
        /// over the same storage. A field moved or skipped here shifts every later field when the
        /// block is read back by the device or by UpdateFromData.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> bytes = new List<byte>();
            FlasherCBUInterface.AddDataValue(ref bytes, this.OvenKp, false);
            FlasherCBUInterface.AddDataValue(ref bytes, this.OvenKi, false);
            // Limits go out as their stored 4-byte arrays, not through the hex properties.
            FlasherCBUInterface.AddDataArray(ref bytes, this.mYLimHi[0], true, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mYLimLo[0], true, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mErrLimHi[0], true, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mErrLimLo[0], true, false);
            FlasherCBUInterface.AddDataValue(ref bytes, this.OvenSign);
            FlasherCBUInterface.AddDataValue(ref bytes, this.OvenFPoint);
            FlasherCBUInterface.AddDataValue(ref bytes, mR0, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mBeta, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mT0, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mSetT, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mIrg, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mVx, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mRf, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mCurrentThreshold, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mAdevTempThreshold, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mIsWarmThresholdOffset, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mCurrentStartTime, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mMaxCurrentHeatingTime, false);
            FlasherCBUInterface.AddDataValue(ref bytes, mOvenTFailureThreshold, false);
            FlasherCBUInterface.AddDataValue(ref bytes, this.OvenSkip);
            FlasherCBUInterface.AddDataValue(ref bytes, this.FluxKp, false);
            FlasherCBUInterface.AddDataValue(ref bytes, this.FluxKi, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mYLimHi[1], true, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mYLimLo[1], true, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mErrLimHi[1], true, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.mErrLimLo[1], true, false);
            FlasherCBUInterface.AddDataValue(ref bytes, this.FluxSign);
            FlasherCBUInterface.AddDataValue(ref bytes, this.FluxFPoint);
            FlasherCBUInterface.AddDataValue(ref bytes, this.FluxSkip);
            FlasherCBUInterface.AddDataValue(ref bytes, this.SetFlux, false);
            // Pads the list to a multiple of 4 bytes, matching the AutoPadding step in
            // UpdateFromData.
            FlasherCBUInterface.AddPadding(ref bytes, 4);
            return bytes.ToArray();
        }
        public void Clear()
        {
            // Array.Clear sets each element of the numeric arrays to zero; the name array is left
            // as it is.
            Array.Clear(mKp, 0, mKp.Length);
            Array.Clear(mKi, 0, mKi.Length);
            mPiName.Initialize();
            // Zeroes the four limit arrays of both loops in place, keeping the inner arrays
            // already allocated.
            for (int i = 0; i < 2; ++i)
            {
                Array.Clear(mYLimHi[i], 0, mYLimHi[i].Length);
                Array.Clear(mYLimHi[i], 0, mYLimHi[i].Length);
                Array.Clear(mYLimLo[i], 0, mYLimLo[i].Length);
                Array.Clear(mErrLimHi[i], 0, mErrLimHi[i].Length);
                Array.Clear(mErrLimLo[i], 0, mErrLimLo[i].Length);
            }
            Array.Clear(mSign, 0, mSign.Length);
            Array.Clear(mFPoint, 0, mFPoint.Length);
            Array.Clear(mSkip, 0, mSkip.Length);
            // Each oven scalar goes back to zero, so a later partial load starts from known
            // values.
            mR0 = 0.0f;
            mBeta = 0.0f;
            mT0 = 0.0f;
            mSetT = 0.0f;
            mIrg = 0.0f;
            mVx = 0.0f;
            mRf = 0.0f;
            mCurrentThreshold = 0.0f;
            mAdevTempThreshold = 0.0f;
            mIsWarmThresholdOffset = 0.0f;
            mCurrentStartTime = 0;
            mMaxCurrentHeatingTime = 0;
            mOvenTFailureThreshold = 0.0f;
        }

        /// <summary>
        /// Writes one "Oven" element whose child nodes hold both loops of each per-loop array
        /// together, the limits as hex strings from the array properties, and the scalars one node
        /// each. UpdateFromXmlfile looks up these same tag names, including iThreshold and
        /// adevTempThreshold, which differ from the property names.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter pClockFileWriter)
        {
            pClockFileWriter.WriteStartElement("Oven");
            pClockFileWriter.WriteAttributeString("Name", "Oven");

            // The name array is saved even though the device block does not carry it.
            pClockFileWriter.WriteFlasherNode("Name", this.mPiName);
            pClockFileWriter.WriteFlasherNode("Kp", this.mKp, eWriteFormat.FloatDefault);
            pClockFileWriter.WriteFlasherNode("Ki", this.mKi, eWriteFormat.FloatDefault);
            // Limits pass through the hex getters, so each node holds the same hex form that the
            // setters parse back on load.
            pClockFileWriter.WriteFlasherNode("YLimHi", YLimHi);
            pClockFileWriter.WriteFlasherNode("YLimLo", YLimLo);
            pClockFileWriter.WriteFlasherNode("ErrLimHi", ErrLimHi);
            pClockFileWriter.WriteFlasherNode("ErrLimLo", ErrLimLo);
            pClockFileWriter.WriteFlasherNode("Sign", this.mSign);
            pClockFileWriter.WriteFlasherNode("FPoint", this.mFPoint);
            pClockFileWriter.WriteFlasherNode("Skip", this.mSkip);
            pClockFileWriter.WriteFlasherNode("R0", R0);
            pClockFileWriter.WriteFlasherNode("Beta", Beta);
            pClockFileWriter.WriteFlasherNode("T0", T0);
            pClockFileWriter.WriteFlasherNode("SetT", SetT);
            pClockFileWriter.WriteFlasherNode("Irg", Irg);
            pClockFileWriter.WriteFlasherNode("Vx", Vx);
            pClockFileWriter.WriteFlasherNode("Rf", Rf);
            pClockFileWriter.WriteFlasherNode("iThreshold", CurrentThreshold);
            pClockFileWriter.WriteFlasherNode("adevTempThreshold", AdevTempThreshold);
            pClockFileWriter.WriteFlasherNode("IsWarmThresholdOffset", IsWarmThresholdOffset);
            pClockFileWriter.WriteFlasherNode("CurrentStartTime", CurrentStartTime);
            pClockFileWriter.WriteFlasherNode("MaxCurrentHeatingTime", MaxCurrentHeatingTime);
            pClockFileWriter.WriteFlasherNode("OvenTFailureThreshold", OvenTFailureThreshold);
            pClockFileWriter.WriteFlasherNode("SetFlux", SetFlux);

            pClockFileWriter.WriteEndElement();


        }

        /// <summary>
        /// Resets the fields with Clear, then finds the "Oven" node and reads each child into its
        /// field. Arrays use the "Val" attribute through ref, and scalars use "Val0" through out.
        /// Lookup problems are reported through pErrorRef by the helper calls.
        /// </summary>
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<String> pErrorRef)
        {
            this.Clear();

            // Limits are read as strings and parsed only at the end. These copies start as the hex
            // of the just-cleared limits and are passed by ref so the helper can fill them.
            String[] yLimHiStr = YLimHi;
            String[] yLimLoStr = YLimLo;
            String[] errLimHiStr = ErrLimHi;
            String[] errLimLoStr = ErrLimLo;

            XmlNode pClockNode;
            // Without an Oven node nothing is read, and the fields stay as Clear left them.
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "Oven", out pClockNode, pErrorRef))
                return;

            XMLHelper.GetAttributeValByNameTag(pClockNode, "Name", "Val", ref this.mPiName, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Kp", "Val", ref mKp, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Ki", "Val", ref mKi, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "YLimHi", "Val", ref yLimHiStr, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "YLimLo", "Val", ref yLimLoStr, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "ErrLimHi", "Val", ref errLimHiStr, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "ErrLimLo", "Val", ref errLimLoStr, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Sign", "Val", ref mSign, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "FPoint", "Val", ref this.mFPoint, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Skip", "Val", ref this.mSkip, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "R0", "Val0", out this.mR0, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Beta", "Val0", out this.mBeta, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "T0", "Val0", out this.mT0, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "SetT", "Val0", out this.mSetT, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Irg", "Val0", out this.mIrg, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Vx", "Val0", out this.mVx, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "Rf", "Val0", out mRf, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "iThreshold", "Val0", out mCurrentThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "adevTempThreshold", "Val0", out mAdevTempThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "IsWarmThresholdOffset", "Val0", out mIsWarmThresholdOffset, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "CurrentStartTime", "Val0", out mCurrentStartTime, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "MaxCurrentHeatingTime", "Val0", out mMaxCurrentHeatingTime, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "OvenTFailureThreshold", "Val0", out mOvenTFailureThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "SetFlux", "Val0", out mSetFlux, pErrorRef);


            // The setters parse the strings back into 4-byte arrays for both loops; each string
            // array must still have at least two entries, or the setter throws.
            YLimHi = yLimHiStr;
            YLimLo = yLimLoStr;
            ErrLimHi = errLimHiStr;
            ErrLimLo = errLimLoStr;
        }
    }
}
