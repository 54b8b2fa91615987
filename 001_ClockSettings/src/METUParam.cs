/*
 * Holds four squelch flags and moves them as one array between the FlasherCBUInterface byte
 * payload, the Squelch property, and a METU element of the XML configuration. Every load path
 * starts from a cleared state or replaces the whole array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class METUParam
    {
        /// <summary>
        /// Created with four entries. Clear indexes 0 to 3, so any array assigned through Squelch
        /// needs at least four.
        /// </summary>
        private bool[] mSquelch;

        public bool[] Squelch
        {
            get { return mSquelch; }
            set { mSquelch = value; }
        }//Squelch
        
        public METUParam()
        {            
            mSquelch = new bool[4];
        }//METUParam

        public void UpdateFromData(byte[] pData)
        {
            int w_Index = 0;

            // Requests four flags, which replace the array through the out parameter. Bytes left
            // over only cause a debug log entry.
            FlasherCBUInterface.DecodeDataArray(pData, ref w_Index, out this.mSquelch, 4, true, true);

            if (w_Index < pData.Length)
            {
                frmDebugLog.Instance.AddLog(System.DateTime.Now, "This CBU version doesn't provide all the expected parameters", System.Environment.StackTrace);
            }
        }//UpdateFromData

        public byte[] GetData()
        {
            List<byte> list = new List<byte>();

            // The flag array is encoded as one unit, matching the DecodeDataArray call in
            // UpdateFromData; padding follows once at the end.
            FlasherCBUInterface.AddDataArray(ref list, this.mSquelch, true, true);
            FlasherCBUInterface.AddPadding(ref list, 4);

            return list.ToArray();
        }//GetData

        public void Clear()
        {
            // Writes into the existing array rather than allocating a new one.
            for (int i = 0; i < 4; i++)
            {
                mSquelch[i] = false;
            }
        }//Clear

        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("METU");
            clockFileWriter.WriteAttributeString("Name", "METU");
            clockFileWriter.WriteFlasherNode("Squelch", this.Squelch);
            clockFileWriter.WriteEndElement();
        }//AddConfigToXmlFile

        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            XmlNode rConfigXMLNode = null;

            Clear();

            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "METU", out rConfigXMLNode, pErrorRef))
            {
                return;
            }//if !XMLHelper.GetXmlNodeBynameTag

            // The flags are read from the Val attribute. The array Clear just reset is passed by
            // ref.
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "Squelch", "Val", ref this.mSquelch, pErrorRef);
        }//UpdateFromXmlfile
    }//class METUParam
}//namespace
