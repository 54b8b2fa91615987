/*
 * Holds TEC gain, current, temperature, steering and resistance values for two DFBs and moves them
 * between three forms: a packed byte buffer through FlasherCBUInterface, an XML element written
 * through ClockFileWriter, and an XML document read through XMLHelper. Per-DFB float values sit in
 * two-element arrays, where index 0 is DFB 1 and index 1 is DFB 2, and the public properties read
 * and write those slots. UpdateFromData and GetData walk the fields in one fixed order, so the
 * buffer layout comes from that order plus the 4-byte alignment applied to each float. The XML
 * pair packs I, F and the resistances into grouped nodes and unpacks them by matching positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class DfbSpecificsParam
    {
        #region private
        /// <summary>
        /// Single-byte fields; in the buffer they are packed back to back with no alignment.
        /// </summary>
        private byte mDfb1TECGain;
        private byte mDfb2TECGain;
        private byte mDfbNumberForWarmUp;

        /// <summary>
        /// Per-DFB resistances are kept as separate scalars rather than in the two-element arrays;
        /// in XML they travel inside the Dfb1Temp and Dfb2Temp nodes.
        /// </summary>
        private float mDfb1SerialResistance;
        private float mDfb2SerialResistance;
        private float mDfb1ParallelResistance;
        private float mDfb2ParallelResistance;

        /// <summary>
        /// Two-element arrays indexed 0 for DFB 1 and 1 for DFB 2. UpdateFromData replaces these
        /// array objects with newly decoded ones, so a reference to an old array does not see
        /// values decoded later.
        /// </summary>
        private float[] mDfbTempF;
        private float[] mDfbTempI;
        private float[] mDfbCurrF;
        private float[] mDfbCurrI;
        private float[] mDfbCurrSteering;
        private float[] mDfbTempSteering;
        #endregion

        #region constructor
        /// <summary>
        /// Allocates each array at length 2 so the indexed properties and Clear work before any
        /// decode or XML load.
        /// </summary>
        public DfbSpecificsParam()
        {
            mDfbTempF = new float[2];
            mDfbTempI = new float[2];
            mDfbCurrF = new float[2];
            mDfbCurrI = new float[2];
            mDfbCurrSteering = new float[2];
            mDfbTempSteering = new float[2];
        }
        #endregion

        #region Properties
        public byte Dfb1TECGain
        {
            set { this.mDfb1TECGain = value; }
            get { return mDfb1TECGain; }
        }

        public byte Dfb2TECGain
        {
            set { this.mDfb2TECGain = value; }
            get { return mDfb2TECGain; }
        }

        public byte DfbNumberForWarmUp
        {
            set { this.mDfbNumberForWarmUp = value; }
            get { return mDfbNumberForWarmUp; }
        }

        /// <summary>
        /// Each DfbN property maps to slot N-1 of its array; the setter writes into whichever array
        /// object the field holds at that moment.
        /// </summary>
        public float Dfb1TempF
        {
            set { this.mDfbTempF[0] = value; }
            get { return mDfbTempF[0]; }
        }

        public float Dfb2TempF
        {
            set { this.mDfbTempF[1] = value; }
            get { return mDfbTempF[1]; }
        }

        public float Dfb1TempI
        {
            set { this.mDfbTempI[0] = value; }
            get { return mDfbTempI[0]; }
        }

        public float Dfb2TempI
        {
            set { this.mDfbTempI[1] = value; }
            get { return mDfbTempI[1]; }
        }

        public float Dfb1CurrF
        {
            set { this.mDfbCurrF[0] = value; }
            get { return mDfbCurrF[0]; }
        }

        public float Dfb2CurrF
        {
            set { this.mDfbCurrF[1] = value; }
            get { return mDfbCurrF[1]; }
        }

        public float Dfb1CurrI
        {
            set { this.mDfbCurrI[0] = value; }
            get { return mDfbCurrI[0]; }
        }

        public float Dfb2CurrI
        {
            set { this.mDfbCurrI[1] = value; }
            get { return mDfbCurrI[1]; }
        }

        public float Dfb1CurrSteering
        {
            set { this.mDfbCurrSteering[0] = value; }
            get { return mDfbCurrSteering[0]; }
        }

        public float Dfb2CurrSteering
        {
            set { this.mDfbCurrSteering[1] = value; }
            get { return mDfbCurrSteering[1]; }
        }

        public float Dfb1TempSteering
        {
            set { this.mDfbTempSteering[0] = value; }
            get { return mDfbTempSteering[0]; }
        }

        public float Dfb2TempSteering
        {
            set { this.mDfbTempSteering[1] = value; }
            get { return mDfbTempSteering[1]; }
        }

        public float Dfb1SerialResistance
        {
            set { this.mDfb1SerialResistance = value; }
            get { return mDfb1SerialResistance; }
        }

        public float Dfb2SerialResistance
        {
            set { this.mDfb2SerialResistance = value; }
            get { return mDfb2SerialResistance; }
        }

        public float Dfb1ParallelResistance
        {
            set { this.mDfb1ParallelResistance = value; }
            get { return mDfb1ParallelResistance; }
        }

        public float Dfb2ParallelResistance
        {
            set { this.mDfb2ParallelResistance = value; }
            get { return mDfb2ParallelResistance; }
        }
        #endregion

        /// <summary>
        /// Decodes the fields in the exact order GetData writes them, with every float
        /// little-endian (false). Worked layout for a full buffer: the three bytes sit at offsets
        /// 0-2, the first float is aligned from 3 to 4, the six arrays take 12 floats at 4-51, and
        /// the four resistances take 52-67, so 68 bytes are consumed. The Boolean results are
        /// ignored: a short buffer leaves the missing scalars at 0, and leaves each array cut short
        /// at its failing element with the rest 0.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            // Read offset threaded through every decode call in turn; reordering these calls
            // changes which bytes land in which field.
            int indexOfData = 0;
            
            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfb1TECGain);
            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfb2TECGain);
            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfbNumberForWarmUp);
            FlasherCBUInterface.DecodeDataArray(data, ref indexOfData, out mDfbCurrI, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref indexOfData, out mDfbTempI, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref indexOfData, out mDfbCurrF, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref indexOfData, out mDfbTempF, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref indexOfData, out mDfbCurrSteering, 2, false);
            FlasherCBUInterface.DecodeDataArray(data, ref indexOfData, out mDfbTempSteering, 2, false);

            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfb1SerialResistance, false);
            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfb2SerialResistance, false);
            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfb1ParallelResistance, false);
            FlasherCBUInterface.DecodeDataValue(data, ref indexOfData, out mDfb2ParallelResistance, false);
            // Bytes still left in the buffer after the last field produce a debug-log entry with
            // the current stack trace; the values already decoded are kept.
            if (indexOfData < data.Length)
                frmDebugLog.Instance.AddLog(System.DateTime.Now, "This CBU version doesn't provide all the expected parameters", System.Environment.StackTrace);
            
        }

        /// <summary>
        /// Encodes the same fields in the same order UpdateFromData reads them, so the two methods
        /// must change together. The first float array pads the three leading bytes to four with
        /// one 0xFF.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> array = new List<byte>();

            FlasherCBUInterface.AddDataValue(ref array, mDfb1TECGain);
            FlasherCBUInterface.AddDataValue(ref array, mDfb2TECGain);
            FlasherCBUInterface.AddDataValue(ref array, mDfbNumberForWarmUp);
            FlasherCBUInterface.AddDataArray(ref array, mDfbCurrI, false);
            FlasherCBUInterface.AddDataArray(ref array, mDfbTempI, false);
            FlasherCBUInterface.AddDataArray(ref array, mDfbCurrF, false);
            FlasherCBUInterface.AddDataArray(ref array, mDfbTempF, false);
            FlasherCBUInterface.AddDataArray(ref array, mDfbCurrSteering, false);
            FlasherCBUInterface.AddDataArray(ref array, mDfbTempSteering, false);

            FlasherCBUInterface.AddDataValue(ref array, mDfb1SerialResistance, false);
            FlasherCBUInterface.AddDataValue(ref array, mDfb2SerialResistance, false);
            FlasherCBUInterface.AddDataValue(ref array, mDfb1ParallelResistance, false);
            FlasherCBUInterface.AddDataValue(ref array, mDfb2ParallelResistance, false);
            // Rounds the total length up to a multiple of 4 with 0xFF bytes; with the current
            // fields the length is already 68, so nothing is added.
            FlasherCBUInterface.AddPadding(ref array, 4);
            return array.ToArray();
        }

        /// <summary>
        /// Zeroes the three byte fields and both slots of each of the six arrays, writing into the
        /// existing array objects.
        /// </summary>
        public void Clear()
        {
            mDfb1TECGain = 0;
            mDfb2TECGain = 0;
            mDfbNumberForWarmUp = 0;
            for (int i = 0; i < 2; i++)
            {
                mDfbTempF[i] = 0;
                mDfbTempI[i] = 0;
                mDfbCurrF[i] = 0;
                mDfbCurrI[i] = 0;
                mDfbCurrSteering[i] = 0;
                mDfbTempSteering[i] = 0;
            }
            
        }

        /// <summary>
        /// Writes one DfbSpecifics element. Temperature nodes carry four values in the order I, F,
        /// serial resistance, parallel resistance, and current nodes carry I, F. UpdateFromXmlfile
        /// unpacks by these same positions, so a change in order here needs the same change there.
        /// Gains, the warm-up number and the steering values are written as single-value nodes.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("DfbSpecifics");
            clockFileWriter.WriteAttributeString("Name", "DfbSpecifics");

            float[] dfb1TempVal = new float[] { Dfb1TempI, Dfb1TempF, Dfb1SerialResistance, Dfb1ParallelResistance };
            float[] dfb2TempVal = new float[] { Dfb2TempI, Dfb2TempF, Dfb2SerialResistance, Dfb2ParallelResistance };
            float[] dfb1CurrVal = new float[] { Dfb1CurrI, Dfb1CurrF };
            float[] dfb2CurrVal = new float[] { Dfb2CurrI, Dfb2CurrF };
            clockFileWriter.WriteFlasherNode("DfbNumberForWarmUp", DfbNumberForWarmUp);
            clockFileWriter.WriteFlasherNode("Dfb1TECGain", Dfb1TECGain);
            clockFileWriter.WriteFlasherNode("Dfb1Curr", dfb1CurrVal, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Dfb1Temp", dfb1TempVal, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Dfb1CurrSteering", Dfb1CurrSteering);
            clockFileWriter.WriteFlasherNode("Dfb1TempSteering", Dfb1TempSteering);

            clockFileWriter.WriteFlasherNode("Dfb2TECGain", Dfb2TECGain);
            clockFileWriter.WriteFlasherNode("Dfb2Curr", dfb2CurrVal, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Dfb2Temp", dfb2TempVal, eWriteFormat.FloatDefault);
            clockFileWriter.WriteFlasherNode("Dfb2CurrSteering", Dfb2CurrSteering);
            clockFileWriter.WriteFlasherNode("Dfb2TempSteering", Dfb2TempSteering);
            

            clockFileWriter.WriteEndElement();
        }

        /// <summary>
        /// Loads the node names AddConfigToXmlFile writes and reports problems into pErrorRef.
        /// Clear runs first, so the fields it resets start at 0. If the DfbSpecifics node is
        /// missing, the method returns right after Clear.
        /// </summary>
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            Clear();

            // Scratch buffers sized to match the grouped nodes: four values per temperature node
            // and two per current node.
            float[] dfb1TempVal = new float[4];
            float[] dfb2TempVal = new float[4];
            float[] dfb1CurrVal = new float[2];
            float[] dfb2CurrVal = new float[2];

            XmlNode dfbSpecificsNode;
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "DfbSpecifics", out dfbSpecificsNode, pErrorRef))
                return;
            // Single-value nodes are read from their Val0 attribute; grouped nodes go through the
            // array overload with "Val".
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "DfbNumberForWarmUp", "Val0", out mDfbNumberForWarmUp, pErrorRef);

            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb1TECGain", "Val0", out mDfb1TECGain, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb1Curr", "Val", ref dfb1CurrVal, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb1Temp", "Val", ref dfb1TempVal, pErrorRef);
            // Steering values are written straight into slot 0 here, and into slot 1 for DFB 2
            // below, of the existing arrays.
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb1CurrSteering", "Val0", out mDfbCurrSteering[0], pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb1TempSteering", "Val0", out mDfbTempSteering[0], pErrorRef);

            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb2TECGain", "Val0", out mDfb2TECGain, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb2Curr", "Val", ref dfb2CurrVal, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb2Temp", "Val", ref dfb2TempVal, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb2CurrSteering", "Val0", out mDfbCurrSteering[1], pErrorRef);
            XMLHelper.GetAttributeValByNameTag(dfbSpecificsNode, "Dfb2TempSteering", "Val0", out mDfbTempSteering[1], pErrorRef);

            Dfb1TempI = dfb1TempVal[0];
            Dfb1TempF = dfb1TempVal[1];
            Dfb1SerialResistance = dfb1TempVal[2];
            Dfb1ParallelResistance = dfb1TempVal[3];

            Dfb2TempI = dfb2TempVal[0];
            Dfb2TempF = dfb2TempVal[1];
            Dfb2SerialResistance = dfb2TempVal[2];
            Dfb2ParallelResistance = dfb2TempVal[3];

            Dfb1CurrI = dfb1CurrVal[0];
            Dfb1CurrF = dfb1CurrVal[1];
            Dfb2CurrI = dfb2CurrVal[0];
            Dfb2CurrF = dfb2CurrVal[1];
        }
    }
}
