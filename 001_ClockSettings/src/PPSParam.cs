/*
 * Holds settings for four outputs and one input, plus a hardware delay. It converts them between
 * the device byte block through FlasherCBUInterface and a "PPS" XML element through
 * ClockFileWriter and XMLHelper. UpdateFromData and GetData must list the fields in the same
 * order: the four output arrays, the output type bytes, the three input flags, then the delay. The
 * index properties turn boolean flags into 0 or 1, and UpdateFromXmlfile calls Clear before
 * reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connector33xx;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class PPSParam
    {
        #region properties
        /// <summary>
        /// Gets or sets the output delay.
        /// </summary>
        /// <value>The output delay.</value>
        public UInt32[] OutputDelay
        {
            get { return mOutputDelay; }
            set { mOutputDelay = value; }
        }

        /// <summary>
        /// Gets or sets the width of the output.
        /// </summary>
        /// <value>The width of the output.</value>
        public UInt32[] OutputWidth
        {
            get { return mOutputWidth; }
            set { mOutputWidth = value; }
        }

        /// <summary>
        /// Gets the output polarity.
        /// </summary>
        /// <value>The output polarity.</value>
        public bool[] OutputPolarity
        {
            get
            {
                return mOutputPolarity;
            }
        }
        /// <summary>
        /// Gets the output polarity index (array index 0 => false, array index = 1 => true)
        /// </summary>
        /// <value>The output polarity index.</value>
        public Int32[] OutputPolarityIndex
        {
            get
            {
                return Array.ConvertAll(mOutputPolarity, x => x ? 1 : 0);
            }
        }

        /// <summary>
        /// Gets or sets the output squelch.
        /// </summary>
        /// <value>The output squelch.</value>
        public bool[] OutputSquelch
        {
            get { return mOutputSquelch; }
            set { mOutputSquelch = value; }
        }

        /// <summary>
        /// Sets the input polarity.
        /// </summary>
        /// <value><c>true</c> if set to [input polarity]; otherwise, <c>false</c>.</value>
        public bool InputPolarity
        {
            set { mInputPolarity = value; }
        }
        /// <summary>
        /// Gets the input polarity index.
        /// </summary>
        /// <value>The input polarity index.</value>
        public Int32 InputPolarityIndex
        {
            get
            {
                if (mInputPolarity == false)
                    return 0;
                return 1;
            }
        }

        /// <summary>
        /// Sets the input impedance.
        /// </summary>
        /// <value><c>true</c> if set to [input impedance]; otherwise, <c>false</c>.</value>
        public bool InputImpedance
        {
            set { mInputImpedance = value; }
        }
        /// <summary>
        /// Gets the input impedance index.
        /// </summary>
        /// <value>The input impedance index.</value>
        public Int32 InputImpedanceIndex
        {
            get
            {
                if (mInputImpedance == false)
                    return 0;
                return 1;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [input adm state].
        /// </summary>
        /// <value><c>true</c> if [input adm state]; otherwise, <c>false</c>.</value>
        public bool InputAdmState
        {
            get { return mInputAdmState; }
            set { mInputAdmState = value; }
        }
        /// <summary>
        /// Gets or sets the hw delay.
        /// </summary>
        /// <value>The hw delay.</value>
        public UInt32 HwDelay
        {
            get { return mHwDelay; }
            set { mHwDelay = value; }
        }
        #endregion
        #region constructor

        /// <summary>
        /// Sizes every per-output array for four outputs, the count that Clear loops over and that
        /// the decoders request.
        /// </summary>
        public PPSParam()
        {

            mOutputDelay = new UInt32[4];
            mOutputWidth = new UInt32[4];
            mOutputPolarity = new bool[4];
            mOutputSquelch = new bool[4];
            mOutputType = new byte[4];
        }
        #endregion

        private UInt32[] mOutputDelay;
        private UInt32[] mOutputWidth;
        private bool[] mOutputPolarity;
        private bool[] mOutputSquelch;
        private byte[] mOutputType;
        private UInt32 mHwDelay;
        private bool mInputPolarity;
        private bool mInputAdmState;
        private bool mInputImpedance;

        /// <summary>
        /// Decodes with a running index, each call reading at index and advancing it. The order is
        /// delays, widths, polarity flags, squelch flags and type bytes for the four outputs, then
        /// the three input flags and the delay. The array fields are reassigned through out, so an
        /// array taken from a property before the call may no longer be the one stored.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {

            int index = 0;

            FlasherCBUInterface.DecodeDataArray(data, ref index, out mOutputDelay, 4, false);
            FlasherCBUInterface.DecodeDataArray(data, ref index, out mOutputWidth, 4, false);
            // Polarity and squelch are decoded as booleans with the same extra arguments that
            // GetData passes when encoding them.
            FlasherCBUInterface.DecodeDataArray(data, ref index, out mOutputPolarity, 4, true, true);
            FlasherCBUInterface.DecodeDataArray(data, ref index, out mOutputSquelch, 4, true, true);
            FlasherCBUInterface.DecodeDataArray(data, ref index, out mOutputType, 4, true, false);
            FlasherCBUInterface.DecodeDataValue(data, ref index, out mInputPolarity);
            FlasherCBUInterface.DecodeDataValue(data, ref index, out mInputImpedance);
            FlasherCBUInterface.DecodeDataValue(data, ref index, out mInputAdmState);
            FlasherCBUInterface.DecodeDataValue(data, ref index, out mHwDelay, false);


            // Logs when bytes remain after the last decoded field; the extra bytes are left
            // unread.
            if (index < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }
        }
        /// <summary>
        /// Encodes the same fields in the same order as UpdateFromData and pads to a multiple of 4;
        /// reordering either side misplaces every later field.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> bytes = new List<byte>();
            FlasherCBUInterface.AddDataArray(ref bytes, this.OutputDelay, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.OutputWidth, false);
            FlasherCBUInterface.AddDataArray(ref bytes, this.OutputPolarity, true, true);
            FlasherCBUInterface.AddDataArray(ref bytes, this.OutputSquelch, true, true);
            // Output types have no property and travel only through this block and the XML.
            FlasherCBUInterface.AddDataArray(ref bytes, this.mOutputType, true, false);
            FlasherCBUInterface.AddDataValue(ref bytes, this.mInputPolarity);
            FlasherCBUInterface.AddDataValue(ref bytes, this.mInputImpedance);
            FlasherCBUInterface.AddDataValue(ref bytes, this.mInputAdmState);
            FlasherCBUInterface.AddDataValue(ref bytes, this.mHwDelay, false);
            FlasherCBUInterface.AddPadding(ref bytes, 4);
            return bytes.ToArray();
        }

        /// <summary>
        /// Resets elements in place for indexes 0 to 3, so each output array must hold at least
        /// four elements. A shorter array assigned through a setter or by decoding makes this throw
        /// IndexOutOfRangeException.
        /// </summary>
        public void Clear()
        {

            for (int i = 0; i < 4; ++i)
            {
                mOutputDelay[i] = 0;
                mOutputWidth[i] = 0;
                mOutputPolarity[i] = false;
                mOutputSquelch[i] = false;
                mOutputType[i] = 0;

            }

            mInputPolarity = false;
            mInputAdmState = false;
            mInputImpedance = false;
            mHwDelay = 0;

        }

        /// <summary>
        /// Writes the "PPS" element with each array as a single node and each scalar as its own
        /// node, using the tag names UpdateFromXmlfile looks up.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("PPS");
            clockFileWriter.WriteAttributeString("Name", "PPS");

            clockFileWriter.WriteFlasherNode("OutputDelay", this.mOutputDelay);
            clockFileWriter.WriteFlasherNode("OutputWidth", this.mOutputWidth);
            clockFileWriter.WriteFlasherNode("OutputPolarity", this.mOutputPolarity);
            clockFileWriter.WriteFlasherNode("OutputSquelch", this.mOutputSquelch);
            clockFileWriter.WriteFlasherNode("OutputType", this.mOutputType);
            clockFileWriter.WriteFlasherNode("InputPolarity", this.mInputPolarity);
            clockFileWriter.WriteFlasherNode("InputImpedance", this.mInputImpedance);
            clockFileWriter.WriteFlasherNode("InputAdmState", this.mInputAdmState);
            clockFileWriter.WriteFlasherNode("HwDelay", this.mHwDelay);

            clockFileWriter.WriteEndElement();
        }

        /// <summary>
        /// Clears first, then reads arrays by ref from the "Val" attribute and scalars by out from
        /// "Val0"; without a "PPS" node the values stay as Clear set them.
        /// </summary>
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<String> pErrorRef)
        {
            this.Clear();


            XmlNode pClockNode;
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "PPS", out pClockNode, pErrorRef))
                return;


            XMLHelper.GetAttributeValByNameTag(pClockNode, "OutputDelay", "Val", ref this.mOutputDelay, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "OutputWidth", "Val", ref this.mOutputWidth, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "OutputPolarity", "Val", ref this.mOutputPolarity, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "OutputSquelch", "Val", ref this.mOutputSquelch, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "OutputType", "Val", ref this.mOutputType, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "InputPolarity", "Val0", out this.mInputPolarity, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "InputImpedance", "Val0", out this.mInputImpedance, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "InputAdmState", "Val0", out this.mInputAdmState, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(pClockNode, "HwDelay", "Val0", out this.mHwDelay, pErrorRef);

        }

    }
}
