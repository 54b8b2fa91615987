/*
 * Holds sixteen ion pump settings and converts them between three forms: the byte payload handled
 * by FlasherCBUInterface, the properties, and an IonPump element in the XML configuration.
 * UpdateFromData and GetData walk the fields in one fixed sequence, from StartVoltage to
 * RatioZkBackground, which differs from the declaration order. The two sequences must stay
 * identical for a round trip to return the same values. The XML writer and reader pair fields by
 * node name instead, so order is free there but the names must match. Clear sets the defaults that
 * every XML load starts from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class IonPumpParam
    {
        private ushort mRampDelay_ms;
        public ushort RampDelay_ms
        {
            get { return mRampDelay_ms; }
            set { mRampDelay_ms = value; }
        }//RampDelay_ms

        private ushort mRampStep_V;
        public ushort RampStep_V
        {
            get { return mRampStep_V; }
            set { mRampStep_V = value; }
        }//RampStep_V

        private ushort mILimit_uA;
        public ushort ILimit_uA
        {
            get { return mILimit_uA; }
            set { mILimit_uA = value; }
        }//ILimit_uA

        /// <summary>
        /// Kept as a byte rather than a bool, so the payload uses the byte overload, which takes no
        /// trailing flag.
        /// </summary>
        private byte mHwLimEnabled;
        public byte HWLimEnabled 
        {
            get { return mHwLimEnabled; }
            set { mHwLimEnabled = value; }
        }//HWLimEnabled

        private byte mMaxOverCurrentTime;
        public byte MaxOverCurrentTime
        {
            get { return mMaxOverCurrentTime; }
            set { mMaxOverCurrentTime = value; }
        }//MaxOverCurrentTime

        /// <summary>
        /// The only current value held as a float; ILimit_uA and LowCurrentThreshold_uA are ushort.
        /// </summary>
        private float mMaxOverCurrent_uA;
        public float MaxOverCurrent_uA
        {
            get { return mMaxOverCurrent_uA; }
            set { mMaxOverCurrent_uA = value; }
        }//MaxOverCurrent_uA

        private byte mMaxIpFailure;
        public byte MaxIpFailure
        {
            get { return mMaxIpFailure; }
            set { mMaxIpFailure = value; }
        }//MaxIpFailure

        private ushort mDelayRestartIp;
        public ushort DelayRestartIp
        {
            get { return mDelayRestartIp; }
            set { mDelayRestartIp = value; }
        }//DelayRestartIp

        private ushort mStartVoltage_V;
        public ushort StartVoltage_V
        {
            get { return mStartVoltage_V; }
            set { mStartVoltage_V = value; }
        }//StartVoltage_V

        private ushort mStartVoltageTime_s;
        public ushort StartVoltageTime_s
        {
            get { return mStartVoltageTime_s; }
            set { mStartVoltageTime_s = value; }
        }//StartVoltageTime_s

        private ushort mFinalVoltage_V;
        public ushort FinalVoltage_V
        {
            get { return mFinalVoltage_V; }
            set { mFinalVoltage_V = value; }
        }//FinalVoltage_V

        private ushort mLowCurrentThreshold_uA;
        public ushort LowCurrentThreshold_uA
        {
            get { return mLowCurrentThreshold_uA; }
            set { mLowCurrentThreshold_uA = value; }
        }//LowCurrentThreshold_uA

        private float mRatioZkBackground;
        public float RatioZkBackground
        {
            get { return mRatioZkBackground; }
            set { mRatioZkBackground = value; }
        }//RatioZkBackground

        /// <summary>
        /// The one field whose cleared value is not zero: Clear sets it to true.
        /// </summary>
        private bool mIsDcDcResetOnPositivePolarity;
        public bool IsDcDcResetOnPositivePolarity
        {
            get { return mIsDcDcResetOnPositivePolarity; }
            set { mIsDcDcResetOnPositivePolarity = value; }
        }//IsDcDcResetOnPositivePolarity

        private float mCoeffA;
        public float CoeffA
        {
            get { return mCoeffA; }
            set { mCoeffA = value; }
        }//CoeffA

        private float mCoeffB;
        public float CoeffB
        {
            get { return mCoeffB; }
            set { mCoeffB = value; }
        }//CoeffB

        /// <summary>
        /// Resets every field to zero except the polarity flag, which becomes true. These are the
        /// values left when UpdateFromXmlFile finds no IonPump element.
        /// </summary>
        public void Clear()
        {
            mRampDelay_ms = 0;
            mRampStep_V = 0;
            mILimit_uA = 0;
            mHwLimEnabled = 0;
            mMaxOverCurrentTime = 0;
            mMaxOverCurrent_uA = 0;
            mMaxIpFailure = 0;
            mDelayRestartIp = 0;
            mStartVoltage_V = 0;
            mStartVoltageTime_s = 0;
            mFinalVoltage_V = 0;
            mLowCurrentThreshold_uA = 0;
            mRatioZkBackground = 0;
            mIsDcDcResetOnPositivePolarity = true;
            mCoeffA = 0;
            mCoeffB = 0;
        }//Clear        
        
        /// <summary>
        /// Reads straight into the backing fields in the sequence GetData writes them. w_Index is
        /// passed by reference so each call continues where the previous one stopped. The byte and
        /// bool fields use the overloads without the trailing flag.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int w_Index = 0;
            
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mStartVoltage_V, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mRampDelay_ms, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mRampStep_V, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mILimit_uA, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mHwLimEnabled);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mMaxOverCurrentTime);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mMaxOverCurrent_uA, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mMaxIpFailure);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mDelayRestartIp, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mStartVoltageTime_s, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mFinalVoltage_V, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mLowCurrentThreshold_uA, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mIsDcDcResetOnPositivePolarity);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mCoeffA, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mCoeffB, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out mRatioZkBackground, false);

            // Bytes left after the last field only add a debug log entry; the decoded values are
            // kept. For example, a payload carrying one more field than listed here leaves w_Index
            // below data.Length and logs once.
            if (w_Index < data.Length)
            {
                frmDebugLog.Instance.AddLog(System.DateTime.Now, "This CBU version doesn't provide all the expected parameters", System.Environment.StackTrace);
            }
        }//UpdateFromData

        /// <summary>
        /// Encodes in the same field sequence that UpdateFromData decodes.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> list = new List<byte>();

            FlasherCBUInterface.AddDataValue(ref list, this.mStartVoltage_V, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mRampDelay_ms, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mRampStep_V, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mILimit_uA, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mHwLimEnabled);
            FlasherCBUInterface.AddDataValue(ref list, this.mMaxOverCurrentTime);
            FlasherCBUInterface.AddDataValue(ref list, this.mMaxOverCurrent_uA, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mMaxIpFailure);
            FlasherCBUInterface.AddDataValue(ref list, this.mDelayRestartIp, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mStartVoltageTime_s, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mFinalVoltage_V, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mLowCurrentThreshold_uA, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mIsDcDcResetOnPositivePolarity);
            FlasherCBUInterface.AddDataValue(ref list, this.mCoeffA, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mCoeffB, false);
            // Reads RatioZkBackground through its property rather than the field; the getter
            // returns the field unchanged, so the bytes are the same.
            FlasherCBUInterface.AddDataValue(ref list, this.RatioZkBackground, false);
            // Padding is appended once after all fields, so it never falls between two values.
            FlasherCBUInterface.AddPadding(ref list, 4);

            return list.ToArray();
        }//GetData

        /// <summary>
        /// Writes one IonPump element with a Name attribute and one node per field.
        /// </summary>
        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("IonPump");
            clockFileWriter.WriteAttributeString("Name", "IonPump");
            // Node names drop the unit suffixes and, for the polarity flag, the Is prefix. They
            // must equal the names UpdateFromXmlFile looks up.
            clockFileWriter.WriteFlasherNode("StartVoltage", this.mStartVoltage_V);
            clockFileWriter.WriteFlasherNode("RampDelay", this.mRampDelay_ms);
            clockFileWriter.WriteFlasherNode("RampStep", this.mRampStep_V);
            clockFileWriter.WriteFlasherNode("ILimit", this.mILimit_uA);
            clockFileWriter.WriteFlasherNode("HwLimEnabled", this.mHwLimEnabled);
            clockFileWriter.WriteFlasherNode("MaxOverCurrentTime", this.mMaxOverCurrentTime);
            clockFileWriter.WriteFlasherNode("MaxOverCurrent", this.mMaxOverCurrent_uA);
            clockFileWriter.WriteFlasherNode("MaxIpFailure", this.mMaxIpFailure);
            clockFileWriter.WriteFlasherNode("DelayRestartIp", this.mDelayRestartIp);
            clockFileWriter.WriteFlasherNode("StartVoltageTime", this.mStartVoltageTime_s);
            clockFileWriter.WriteFlasherNode("FinalVoltage", this.mFinalVoltage_V);
            clockFileWriter.WriteFlasherNode("LowCurrentThreshold", this.mLowCurrentThreshold_uA);
            clockFileWriter.WriteFlasherNode("DcDcResetOnPositivePolarity", this.mIsDcDcResetOnPositivePolarity);            
            clockFileWriter.WriteFlasherNode("CoeffA", this.mCoeffA);
            clockFileWriter.WriteFlasherNode("CoeffB", this.mCoeffB);
            clockFileWriter.WriteFlasherNode("RatioZkBackground", this.mRatioZkBackground);
            clockFileWriter.WriteEndElement();  
        }//AddConfigToXmlFile

        public void UpdateFromXmlFile(XmlDocument pConfigFile, List<string> rError)
        {
            XmlNode w_Node;

            // Clearing first means a document without an IonPump element leaves the defaults
            // rather than values from an earlier load.
            Clear();

            // Each field below is read from the Val0 attribute of its named node. The return
            // values are ignored, so one missing node does not stop the remaining lookups.
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigFile, "IonPump", out w_Node, rError))
            {
                return;
            }//if !XMLHelper.GetXmlNodeBynameTag

            //StartVoltage
            XMLHelper.GetAttributeValByNameTag(w_Node, "StartVoltage", "Val0",
                out this.mStartVoltage_V, rError);

            //RampDelay
            XMLHelper.GetAttributeValByNameTag(w_Node, "RampDelay", "Val0",
                out this.mRampDelay_ms, rError);
                      
            //RampStep
            XMLHelper.GetAttributeValByNameTag(w_Node, "RampStep", "Val0",
                out this.mRampStep_V, rError);

            //ILimit
            XMLHelper.GetAttributeValByNameTag(w_Node, "ILimit", "Val0",
                out this.mILimit_uA, rError);
                     
            //HwLimEnabled 
            XMLHelper.GetAttributeValByNameTag(w_Node, "HwLimEnabled", "Val0",
                out this.mHwLimEnabled, rError);
                     
            //MaxOverCurrentTime 
            XMLHelper.GetAttributeValByNameTag(w_Node, "MaxOverCurrentTime", "Val0",
                out this.mMaxOverCurrentTime, rError);
           
            //MaxOverCurrent 
            XMLHelper.GetAttributeValByNameTag(w_Node, "MaxOverCurrent", "Val0",
                out this.mMaxOverCurrent_uA, rError);
           
            //MaxIpFailure
            XMLHelper.GetAttributeValByNameTag(w_Node, "MaxIpFailure", "Val0",
                out this.mMaxIpFailure, rError);
                
            //DelayRestartIp 
            XMLHelper.GetAttributeValByNameTag(w_Node, "DelayRestartIp", "Val0",
                out this.mDelayRestartIp, rError);
           
            //StartVoltageTime 
            XMLHelper.GetAttributeValByNameTag(w_Node, "StartVoltageTime", "Val0",
                out this.mStartVoltageTime_s, rError);
            
            //FinalVoltage 
            XMLHelper.GetAttributeValByNameTag(w_Node, "FinalVoltage", "Val0",
                out this.mFinalVoltage_V, rError);


            //LowCurrentThreshold   
            XMLHelper.GetAttributeValByNameTag(w_Node, "LowCurrentThreshold", "Val0",
                out this.mLowCurrentThreshold_uA, rError);                    

            //IsDcDcResetOnPositivePolarity 
            XMLHelper.GetAttributeValByNameTag(w_Node, "DcDcResetOnPositivePolarity", "Val0",
                out this.mIsDcDcResetOnPositivePolarity, rError); 
            
            //CoeffA 
            XMLHelper.GetAttributeValByNameTag(w_Node, "CoeffA", "Val0",
                out this.mCoeffA, rError);
           
            //CoeffB 
            XMLHelper.GetAttributeValByNameTag(w_Node, "CoeffB", "Val0",
                out this.mCoeffB, rError);

            // Read last to mirror the payload, although lookups go by name and position here has
            // no effect.
            XMLHelper.GetAttributeValByNameTag(w_Node, "RatioZkBackground", "Val0",
                out this.mRatioZkBackground, rError);
        }//UpdateFromXmlFile

    }//class IonPumpParam
}//namespace
