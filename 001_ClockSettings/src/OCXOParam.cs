/*
 * Holds five oscillator supply settings (three floats and two ushorts) and moves them between
 * three forms. UpdateFromData decodes them from a little-endian byte block and GetData rebuilds
 * it. AddConfigToXmlFile writes an "OCXO" element, and UpdateFromXmlfile reads that element back.
 * Both binary methods walk the fields in one fixed order behind a leading slot handled by the
 * deprecated-value helpers, so they must change together. The XML pair keys every value by node
 * name, and reading starts from Clear, so a missing element leaves every field at zero.
 */
using System;
using System.Collections.Generic;

namespace ClockSettings
{
    public class OCXOParam
    {
        /// <summary>
        /// The decode and XML helpers write these backing fields directly through out arguments, so
        /// the properties are bypassed on those paths.
        /// </summary>
        private float mAdevCurrent;
        private float mStartupCurrent;
        private ushort mHeatingTimeout;
        private ushort mPowerOnTimeout;
        private float mMinCurrentThreshold;

        public OCXOParam()
        {
        }

        /// <summary>
        /// Zeroes every field; UpdateFromXmlfile relies on this as its starting state.
        /// </summary>
        public void Clear()
        {
            mAdevCurrent = 0;

            mStartupCurrent = 0;

            mHeatingTimeout = 0;

            mPowerOnTimeout = 0;

            mMinCurrentThreshold = 0;
        }

        public float AdevCurrent
        {
            get { return mAdevCurrent; }
            set { mAdevCurrent = value; }
        }
        public float StartupCurrent
        {
            get { return mStartupCurrent; }
            set { mStartupCurrent = value; }
        }
        public ushort HeatingTimeout
        {
            get { return mHeatingTimeout; }
            set { mHeatingTimeout = value; }
        }
        public ushort PowerOnTimeout
        {
            get { return mPowerOnTimeout; }
            set { mPowerOnTimeout = value; }
        }

        public float MinCurrentThreshold
        {
            get { return mMinCurrentThreshold; }
            set { mMinCurrentThreshold = value; }
        }

        /// <summary>
        /// Decodes in the order GetData writes: one deprecated slot, then AdevCurrent,
        /// StartupCurrent, HeatingTimeout, PowerOnTimeout and MinCurrentThreshold, all with
        /// isBigEndian false. tOffset is passed by ref to every call, so moving one line shifts
        /// where every later field is read.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int tOffset = 0;

            // Steps over the leading slot that GetData fills with AddDeprecatedValue; both calls
            // take the argument 4 and must stay paired or every later field is misaligned.
            FlasherCBUInterface.DeprecatedValueIncrementation(ref tOffset, 4);
            FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mAdevCurrent,
                                                isBigEndian: false);
            FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mStartupCurrent,
                                                isBigEndian: false);
            FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mHeatingTimeout,
                                                isBigEndian: false);
            FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mPowerOnTimeout,
                                                isBigEndian: false);
            FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mMinCurrentThreshold,
                                                isBigEndian: false);

            // When the offset stops before the end of the array, bytes remain after the last known
            // field; the decoded values are still kept and the case is only logged.
            if (tOffset < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }
        }

        /// <summary>
        /// Builds the block by passing one list by ref to each helper, in exactly the order
        /// UpdateFromData reads it, with the same endianness choice for every field.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> listBytes = new List<byte>();

            FlasherCBUInterface.AddDeprecatedValue(ref listBytes, 4);
            FlasherCBUInterface.AddDataValue(ref listBytes, mAdevCurrent,
                                             addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mStartupCurrent,
                                             addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mHeatingTimeout,
                                             addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mPowerOnTimeout,
                                             addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mMinCurrentThreshold,
                                             addToDataInBigEndian: false);

            // Padding is applied once, after the last field, with the argument 4.
            FlasherCBUInterface.AddPadding(ref listBytes, 4);

            return listBytes.ToArray();
        }

        /// <summary>
        /// Writes one "OCXO" element whose child node names are the keys UpdateFromXmlfile looks
        /// up; renaming a node on one side breaks the round trip.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("OCXO");
            clockFileWriter.WriteAttributeString("Name", "OCXO");

            clockFileWriter.WriteFlasherNode("AdevCurrent", AdevCurrent);
            clockFileWriter.WriteFlasherNode("StartupCurrent", StartupCurrent);
            clockFileWriter.WriteFlasherNode("HeatingTimeout", HeatingTimeout);
            clockFileWriter.WriteFlasherNode("PowerOnTimeout", PowerOnTimeout);
            clockFileWriter.WriteFlasherNode("MinCurrentThreshold", MinCurrentThreshold);

            clockFileWriter.WriteEndElement();
        }

        public void UpdateFromXmlfile(System.Xml.XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            // Reset first, so values not found in the XML read as zero rather than keeping values
            // from an earlier load.
            Clear();

            System.Xml.XmlNode tNode;
            // When the OCXO element is missing, the method returns with all fields zeroed; the
            // lookup receives pErrorRef for its error reporting.
            if (!ClockSettings.XML.XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "OCXO", out tNode, pErrorRef))
                return;

            // Each scalar is read from the "Val0" attribute of its named node, the form the
            // writer's nodes use.
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "AdevCurrent", "Val0", out mAdevCurrent, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "StartupCurrent", "Val0", out mStartupCurrent, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "HeatingTimeout", "Val0", out mHeatingTimeout, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "PowerOnTimeout", "Val0", out mPowerOnTimeout, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "MinCurrentThreshold", "Val0", out mMinCurrentThreshold, pErrorRef);
        }
    }
}
