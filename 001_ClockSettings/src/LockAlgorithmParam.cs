/*
 * Holds the lock algorithm settings and moves them between the FlasherCBUInterface byte payload,
 * the properties, and a LockAlgorithm element of the XML configuration. The lock transition is a
 * two-byte array: LockTransition exposes the first byte, and the constructor and Clear set the
 * second to 255. That whole array is encoded, decoded and written as one unit. UpdateFromData and
 * GetData share one field order, ending with that array, and must stay in step. Only
 * SetLockTransition checks the transition against its allowed values; the payload and XML loaders
 * store what they read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ClockSettings.XML;

namespace ClockSettings
{
    public class LockAlgorithmParam
    {
        private float mScanWindow;
        public float ScanWindow
        {
            get { return mScanWindow; }
            set { mScanWindow = value; }
        }//ScanWindow

        private float mDfStep;
        public float DfStep
        {
            get { return mDfStep; }
            set { mDfStep = value; }
        }//DfStep

        private float mDISearchMax;
        public float DISearchMax
        {
            get { return mDISearchMax; }
            set { mDISearchMax = value; }
        }//DISearchMax

        private float mDTSearchMax;
        public float DTSearchMax
        {
            get { return mDTSearchMax; }
            set { mDTSearchMax = value; }
        }//DTSearchMax

        private float mMaxLockError;
        public float MaxLockError
        {
            get { return mMaxLockError; }
            set { mMaxLockError = value; }
        }//MaxLockError

        private byte mDIStepWait;
        public byte DIStepWait
        {
            get { return mDIStepWait; }
            set { mDIStepWait = value; }
        }//DIStepWait

        private byte mDTStepWait;
        public byte DTStepWait
        {
            get { return mDTStepWait; }
            set { mDTStepWait = value; }
        }//DTStepWait

        private float mRampeRate;
        public float RampeRate
        {
            get { return mRampeRate; }
            set { mRampeRate = value; }
        }//RampeRate

        private ushort mMaxScanNb;
        public ushort MaxScanNb
        {
            get { return mMaxScanNb; }
            set { mMaxScanNb = value; }
        }//MaxScanNb

        /// <summary>
        /// Index 0 holds the transition value; index 1 travels with it in both the payload and the
        /// XML.
        /// </summary>
        private byte[] mLockTransition;
        /// <summary>
        /// Read-only; changing the value goes through SetLockTransition.
        /// </summary>
        public byte LockTransition
        {
            get { return mLockTransition[0]; }
        }//LockTransition

        /// <summary>
        /// Accepts only 1 to 4 or 11 to 14; any other value stores the caller's default. For
        /// example, (12, 2) stores 12, while (5, 2) and (0, 2) store 2. Only index 0 is written, so
        /// the second byte keeps its value.
        /// </summary>
        public void SetLockTransition(byte pValue, byte @default)
        {
            if (((pValue >= 1) && (pValue <= 4)) 
                || ((pValue >= 11) && (pValue <= 14)))
            {
                mLockTransition[0] = pValue;
            }//if 
            else
            {
                mLockTransition[0] = @default;
            }
        }//SetLockTransition

        /// <summary>
        /// The array must exist before Clear, the getter or SetLockTransition touch it. Index 0
        /// starts at zero here and becomes 2 only after Clear.
        /// </summary>
        public LockAlgorithmParam()
        {
            mLockTransition = new byte[2];
            mLockTransition[1] = 255;
        }//Constructor

        /// <summary>
        /// Decodes in the order GetData encodes: five floats, two bytes, a float, a ushort, then
        /// the two-byte transition array. The array replaces the existing one through the out
        /// parameter.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {
            int w_Index = 0;
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mScanWindow, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mDfStep, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mDISearchMax, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mDTSearchMax, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mMaxLockError, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mDIStepWait);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mDTStepWait);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mRampeRate, false);
            FlasherCBUInterface.DecodeDataValue(data, ref w_Index, out this.mMaxScanNb, false);
            FlasherCBUInterface.DecodeDataArray(data, ref w_Index,  out this.mLockTransition, 2, true, true);

            // Unconsumed trailing bytes only cause a debug log entry.
            if (w_Index < data.Length)
            {
                frmDebugLog.Instance.AddLog(System.DateTime.Now, "This CBU version doesn't provide all the expected parameters", System.Environment.StackTrace);
            }
        }//UpdateFromData

        /// <summary>
        /// Encodes the full transition array, so the byte in index 1 is sent along with the value.
        /// Padding comes once, at the end.
        /// </summary>
        public byte[] GetData()
        {
            List<byte> list = new List<byte>();

            FlasherCBUInterface.AddDataValue(ref list, this.mScanWindow, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mDfStep, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mDISearchMax, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mDTSearchMax, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mMaxLockError, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mDIStepWait);
            FlasherCBUInterface.AddDataValue(ref list, this.mDTStepWait);
            FlasherCBUInterface.AddDataValue(ref list, this.mRampeRate, false);
            FlasherCBUInterface.AddDataValue(ref list, this.mMaxScanNb, false);
            FlasherCBUInterface.AddDataArray(ref list, this.mLockTransition, true, true);
            FlasherCBUInterface.AddPadding(ref list, 4);

            return list.ToArray();
        }//GetData

        /// <summary>
        /// Zeroes every numeric field and restores the transition to 2, with 255 in index 1. It
        /// writes into the existing array, so that array must hold at least two bytes.
        /// </summary>
        public void Clear()
        {
            ScanWindow = 0;
            DfStep = 0;
            DISearchMax = 0;
            DTSearchMax = 0;
            MaxLockError = 0;
            DIStepWait = 0;
            DTStepWait = 0;
            RampeRate = 0;
            MaxScanNb = 0;

            mLockTransition[0] = 2;
            mLockTransition[1] = 255;
        }//Clear

        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("LockAlgorithm");
            clockFileWriter.WriteAttributeString("Name", "LockAlgorithm");
            clockFileWriter.WriteFlasherNode("ScanWindow", this.ScanWindow);
            clockFileWriter.WriteFlasherNode("DfStep", this.DfStep);
            clockFileWriter.WriteFlasherNode("DISearchMax", this.DISearchMax);
            clockFileWriter.WriteFlasherNode("DTSearchMax", this.DTSearchMax);
            clockFileWriter.WriteFlasherNode("MaxLockError", this.MaxLockError);
            clockFileWriter.WriteFlasherNode("DIStepWait", this.DIStepWait);
            clockFileWriter.WriteFlasherNode("DTStepWait", this.DTStepWait);
            clockFileWriter.WriteFlasherNode("RampeRate", this.RampeRate);
            clockFileWriter.WriteFlasherNode("MaxScanNb", this.MaxScanNb);
            // The whole two-byte array is written, not just the LockTransition value.
            clockFileWriter.WriteFlasherNode("LockTransition", this.mLockTransition);
            clockFileWriter.WriteEndElement();
        }//AddConfigToXmlFile

        public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            XmlNode rConfigXMLNode = null;

            // Clearing first means a document without the element leaves the defaults, including
            // transition 2.
            Clear();

            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "LockAlgorithm", out rConfigXMLNode, pErrorRef))
            {
                return;
            }//if !XMLHelper.GetXmlNodeBynameTag

            //ScanWindow
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "ScanWindow", "Val0",
                out this.mScanWindow, pErrorRef);

            //DfStep
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "DfStep", "Val0",
                out this.mDfStep, pErrorRef);

            //DISearchMax
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "DISearchMax", "Val0",
                out this.mDISearchMax, pErrorRef);

            //DTSearchMax
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "DTSearchMax", "Val0",
                out this.mDTSearchMax, pErrorRef);

            //MaxLockError
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "MaxLockError", "Val0",
                out this.mMaxLockError, pErrorRef);

            //DIStepWait
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "DIStepWait", "Val0",
                out this.mDIStepWait, pErrorRef);

            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "DTStepWait", "Val0",
                out this.mDTStepWait, pErrorRef);

            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "RampeRate", "Val0",
                out this.mRampeRate, pErrorRef);
            
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "MaxScanNb", "Val0",
                out this.mMaxScanNb, pErrorRef);

            // The array is read from the Val attribute, not Val0. It is passed by ref with the
            // array Clear just reset, rather than through out like the scalars.
            XMLHelper.GetAttributeValByNameTag(rConfigXMLNode, "LockTransition", "Val", 
                ref this.mLockTransition, pErrorRef);
        }//UpdateFromXmlfile
    }//class LockAlgorithmParam
}//namespace
