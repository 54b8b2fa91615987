/*
 * Holds two float settings, amplitude then frequency, and moves them between the
 * FlasherCBUInterface byte payload and a LaserLockMeasurement element of the XML configuration.
 * UpdateFromData and GetData fix the payload order and must keep it the same. The XML side pairs
 * values by node name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class LaserLockMeasurementParam
    {
        private float mAmplitude;
        public float Amplitude
        {
            get { return mAmplitude; }
            set { mAmplitude = value; }
        }//Amplitude

        private float mFrequency;
        public float Frequency
        {
            get { return mFrequency; }
            set { mFrequency = value; }
        }//Frequency
       
        public void UpdateFromData(byte[] pData)
        {
            // Amplitude is decoded before frequency; GetData must encode them in that same order.
            int w_Index = 0;

            FlasherCBUInterface.DecodeDataValue(pData, ref w_Index, out this.mAmplitude, false);
            FlasherCBUInterface.DecodeDataValue(pData, ref w_Index, out this.mFrequency, false);

            // Leftover bytes only produce a debug log entry; the two decoded values are kept.
            if (w_Index < pData.Length)
            {
                frmDebugLog.Instance.AddLog(System.DateTime.Now, "This CBU version doesn't provide all the expected parameters", System.Environment.StackTrace);
            }
        }//UpdateFromData

        public byte[] GetData()
        {
            List<byte> list = new List<byte>();

            FlasherCBUInterface.AddDataValue(ref list, this.mAmplitude, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mFrequency, false);
            // Padding goes after both floats, never between them.
            FlasherCBUInterface.AddPadding(ref list, 4);

            return list.ToArray();
        }//GetData

        public void Clear()
        {
            // Goes through the properties, which assign the fields directly, so it matches zeroing
            // the fields.
            Amplitude = 0;
            Frequency = 0;
        }//Clear

        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("LaserLockMeasurement");
            clockFileWriter.WriteAttributeString("Name", "LaserLockMeasurement");
            clockFileWriter.WriteFlasherNode("Amplitude", this.Amplitude);
            clockFileWriter.WriteFlasherNode("Frequency", this.Frequency);
            clockFileWriter.WriteEndElement();  
        }//AddConfigToXmlFile

        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            XmlNode rConfigXMLNode = null;

            // Clearing first means a document without the element leaves both values at zero.
            Clear();

            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "LaserLockMeasurement", out rConfigXMLNode, pErrorRef))
            {
                return;
            }//if !XMLHelper.GetXmlNodeBynameTag

            // Each value comes from the Val0 attribute of its named node under
            // LaserLockMeasurement.
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "Amplitude", "Val0",
                out this.mAmplitude, pErrorRef);

            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "Frequency", "Val0",
                out this.mFrequency, pErrorRef);
        }//UpdateFromXmlfile

    }//class LaserLockMeasurementParam
}//namespace
