/*
 * Holds two battery settings, a low-voltage threshold and an availability flag, and moves them
 * between a packed byte array, an XML element named Battery and the in-memory fields.
 * UpdateFromData and GetData must handle the fields in the same order: threshold, then flag, then
 * padding to 4. A new field therefore has to go in the same place in both methods.
 * UpdateFromXmlfile resets both fields before reading, so anything missing from the XML ends up as
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings 
{
    //------------------------------------------------------------------------------------------------------
    // Battery Param Page: 21
    //------------------------------------------------------------------------------------------------------
    public class BatteryParam
    {

        /// <summary>
        /// Stored as a byte so it can be packed and decoded directly; the BattAvailable property
        /// maps it to bool.
        /// </summary>
        private float mLowVoltageThreshold = 0;
        private byte mBattAvailable = 0;
    
        public BatteryParam()
        {
        }

        public float LowVoltageThreshold
        {
            get { return mLowVoltageThreshold; }
            set { this.mLowVoltageThreshold = value; }
        }

        public bool BattAvailable
        {
            // Only the byte value 1 reads as true; a decoded 2 or 255 reads as false.
            get { return (mBattAvailable == 0x1 ? true : false); }
            set { this.mBattAvailable = (value == true ? (byte)0x1 : (byte)0x0); }
        }

        //
        // This method is used to Unpack Flasher Config Data
        //
        public void UpdateFromData(byte[] data)
        {
            int index = 0;

            FlasherCBUInterface.DecodeDataValue(data, ref index, out mLowVoltageThreshold, false);
            FlasherCBUInterface.DecodeDataValue(data, ref index, out mBattAvailable);

            // Applies the same four-byte alignment that GetData adds with AddPadding, before the
            // index is compared with the array length.
            index = FlasherCBUInterface.AutoPadding(index, 4);

            //check if any missing or extra parameters in cbu file
            if (index < data.Length)
            {
                // Reached when bytes remain after the known fields; this is only logged, and the
                // values already decoded are kept.
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters",
                    System.Environment.StackTrace);
            }
        }


        //
        // This method is used to Pack Flasher Config Data
        //
        public byte[] GetData()
        {
            List<byte> packData = new List<byte>();

            FlasherCBUInterface.AddDataValue(ref packData, mLowVoltageThreshold, false);
            FlasherCBUInterface.AddDataValue(ref packData, mBattAvailable);

            FlasherCBUInterface.AddPadding(ref packData, 4);

            return (packData.ToArray());
        }

        public void Clear()
        {
            mLowVoltageThreshold = 0;
            mBattAvailable = 0;
        }

        #region Configuration To XML
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {

           clockFileWriter.WriteStartElement("Battery");
           clockFileWriter.WriteAttributeString("Name", "Battery");

           clockFileWriter.WriteFlasherNode("LowVoltageThreshold",mLowVoltageThreshold );
           clockFileWriter.WriteFlasherNode("BattAvailable",mBattAvailable );

           clockFileWriter.WriteEndElement();
        }
         #endregion Configuration To XML

        #region Configuration To XML File
        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {

            // Clearing first means a missing Battery node makes the method return with both fields
            // at zero.
            Clear();

            XmlNode lCurrNode;
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "Battery", out lCurrNode, pErrorRef))
            {
                return;
            }
            XMLHelper.GetAttributeValByNameTag(lCurrNode, "LowVoltageThreshold", "Val0", out mLowVoltageThreshold, pErrorRef);
            XMLHelper.GetAttributeValByNameTag(lCurrNode, "BattAvailable", "Val0", out mBattAvailable, pErrorRef);
      }

      #endregion Configuration To XML File        
    }
}
