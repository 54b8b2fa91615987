/*
 * Holds the PDU's single zone A gain byte and converts it between the device byte block, padded to
 * 4 bytes, and a "PDU" XML element whose "ZoneAGain" node is read back through its "Val0"
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connector33xx;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class PDUParam
    {
        #region properties
        /// <summary>
        /// Gets or sets the zone A gain.
        /// </summary>
        /// <value>The zone A gain.</value>
        public byte ZoneAGain
        {
            get { return mZoneAGain; }
            set { mZoneAGain = value; }
        }
        #endregion

        public PDUParam()
        {
        }


        private byte mZoneAGain;
        /// <summary>
        /// Decodes the gain byte at the start of the block and aligns the index to 4 as GetData
        /// pads it. It then logs when the block is longer than that.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int index = 0;
            FlasherCBUInterface.DecodeDataValue(data, ref index, out mZoneAGain);
            index = FlasherCBUInterface.AutoPadding(index, 4);

            if (index < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }
        }

        /// <summary>
        /// One gain byte followed by padding to a multiple of 4.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> bytes = new List<byte>();
            FlasherCBUInterface.AddDataValue(ref bytes, mZoneAGain);
            FlasherCBUInterface.AddPadding(ref bytes, 4);
            return bytes.ToArray();
        }

        public void Clear()
        {
            mZoneAGain = 0;
        }

        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("PDU");
            clockFileWriter.WriteAttributeString("Name", "PDU");

            clockFileWriter.WriteFlasherNode("ZoneAGain", this.ZoneAGain);
            clockFileWriter.WriteEndElement();
        }

        /// <summary>
        /// Clears the gain first, so it stays zero when the "PDU" node is missing.
        /// </summary>
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<String> pErrorRef)
        {
            this.Clear();

            XmlNode pClockNode;
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "PDU", out pClockNode, pErrorRef))
                return;


            XMLHelper.GetAttributeValByNameTag(pClockNode, "ZoneAGain", "Val0", out this.mZoneAGain, pErrorRef);
        }
    }
}
