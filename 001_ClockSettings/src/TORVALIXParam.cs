/*
 * Keeps a warm-up flag, an equipment type code, two performance factors, a firmware option word,
 * two file-version values and three EPRTC floats. A static map converts between type codes and
 * combo-box indexes in both directions. WrittingFileVersion picks which version to emit, and both
 * GetData and AddConfigToXmlFile use it, so a version loaded from XML takes precedence over one
 * decoded from the block. Reading XML starts from Clear, which marks the type as 0xff.
 */
using System;
using System.Collections.Generic;

namespace ClockSettings
{
    /// <summary>
    /// Device identity and firmware settings exchanged as one byte block and saved under the
    /// "TORVALIX" XML node.
    /// </summary>
    public class TORVALIXParam
    {
        /// <summary>
        /// Maps type codes (keys) to combo indexes (values): 0, 1 and 2 map to themselves and 0x10
        /// maps to 3. Keys and values are both unique, so each direction has at most one match.
        /// </summary>
        private static readonly Dictionary<int, int> mEquipementTypeComboBoxMap = new Dictionary<int, int>
                                                                                  {
                                                                                      {0, 0},
                                                                                      {1, 1},
                                                                                      {2, 2},
                                                                                      {0x10, 3}
                                                                                  };

        #region variable

        private byte mWarmUpWait;
        private byte mEquipmentType;
        /// <summary>
        /// These index constants, 0 to 3, equal the map's values.
        /// </summary>
        private const int TYPE_3300HP_INDEX = 0;
        private const int TYPE_3300SHP_INDEX = 1;
        private const int TYPE_3300SP_INDEX = 2;
        private const int TYPE_3350SP_INDEX = 3;
        /// <summary>
        /// mPerfFactor holds 2 entries and mEprtcParam 3; UpdateFromData replaces both arrays
        /// through out arguments with those counts.
        /// </summary>
        private Int16[] mPerfFactor;
        private UInt32 mFirmwareOption;
        private float mCBUFileVersion;
        private float mXMLFileVersion;
        private float [] mEprtcParam;
        #endregion

        /// <summary>
        /// 0xff marks an unset equipment type; it is not a key in the map, so
        /// GetComboBoxIndexFromEquipementType returns -1 for it.
        /// </summary>
        public TORVALIXParam()
        {
            mPerfFactor = new Int16[2];
            mEquipmentType = 0xff;
            mCBUFileVersion = 0;
            mXMLFileVersion = 0;
            mEprtcParam = new float[3];
        }

        #region Property
        /// <summary>
        /// Only a stored 1 reads as true; any other byte reads as false but is still encoded as is,
        /// because the block and XML writers use mWarmUpWait.
        /// </summary>
        public bool WarmUpWait
        {
            get
            {
                if (mWarmUpWait == 1)
                    return true;
                else return false;
            }
            set
            {
                mWarmUpWait = value ? (byte)1 : (byte)0;
            }
        }
        public byte EquipmentType
        {
            get
            {
                return mEquipmentType;
            }
            set
            {
                mEquipmentType = value;
            }
        }
        public Int16 PerfFactor1
        {
            get { return mPerfFactor[0]; }
            set { mPerfFactor[0] = value; }
        }
        public Int16 PerfFactor2
        {
            get { return mPerfFactor[1]; }
            set { mPerfFactor[1] = value; }
        }
        public UInt32 FirmwareOption
        {
            get { return mFirmwareOption; }
            set { mFirmwareOption = value; }
        }

        public float CBUFileVersion
        {
            get
            {
                return mCBUFileVersion;
            }
            set
            {
                mCBUFileVersion = value;
            }
        }

        public float XMLFileVersion
        {
            get
            {
                return mXMLFileVersion;
            }
            set
            {
                mXMLFileVersion = value;
            }
        }
        /// <summary>
        /// Chooses the version to write: the XML value, else the value decoded from the block, else
        /// XMLConstants.CurrentVersion. For example, XML 0 and block 1.2 give 1.2, and both 0 give
        /// the constant. Zero is compared exactly and means unset.
        /// </summary>
        public float WrittingFileVersion
        {
            get
            {
                float tVersion = mXMLFileVersion;
                if (tVersion == 0)
                    tVersion = mCBUFileVersion;
                if (tVersion == 0)
                    tVersion = XMLConstants.CurrentVersion;
                return tVersion;
            }
        }
        public float Wfm
        {
            get
            {
                return mEprtcParam[0];
            }
            set
            {
                mEprtcParam[0] = value;
            }
        }

        public float FreqDrift
        {
            get
            {
                return mEprtcParam[1];
            }
            set
            {
                mEprtcParam[1] = value;
            }
        }
        public float F0
        {
            get
            {
                return mEprtcParam[2];
            }
            set
            {
                mEprtcParam[2] = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns the combo index for a type code, or -1 when the code is not a key. For example,
        /// 0x10 gives 3 and 5 gives -1.
        /// </summary>
        public static int GetComboBoxIndexFromEquipementType(int pEquipementType)
        {
            int tIndex = -1;
            if (mEquipementTypeComboBoxMap.ContainsKey(pEquipementType))
            {
                tIndex = mEquipementTypeComboBoxMap[pEquipementType];
            }
            return tIndex;
        }
        /// <summary>
        /// Reverse lookup returning the type code whose index equals pIndex, so 3 gives 0x10. With
        /// no match, it adds an error prefixed by pCaller, with a separate message for -1 (nothing
        /// selected) and for any other index, and returns 0xff.
        /// </summary>
        public static byte GetEquipementTypeFromComboBox(int pIndex, ref List<string> rError, string pCaller)
        {
            if (mEquipementTypeComboBoxMap.ContainsValue(pIndex))
            {
                foreach (KeyValuePair<int, int> tEntry in mEquipementTypeComboBoxMap)
                {
                    if (tEntry.Value == pIndex)
                        return (byte)tEntry.Key;
                }
            }
            if (pIndex == -1)
            {
                rError.Add(pCaller + ": Nothing is selected.");
            }
            else
            {
                rError.Add(pCaller + ": The index value " + pIndex + " is not recognised.");
            }
            return 0xff;
        }

        #region public Functions
        /// <summary>
        /// Resets to the unset state: type 0xff, both perf factors 0xff (255 as Int16), and the
        /// remaining data fields zero. mXMLFileVersion is not reset here, so only a FileVersion
        /// read in UpdateFromXmlfile replaces it.
        /// </summary>
        public void Clear()
        {
            mWarmUpWait = 0;

            mEquipmentType = 0xff;
            mPerfFactor[0] = 0xff;
            mPerfFactor[1] = 0xff;
            mFirmwareOption = 0;
            mCBUFileVersion = 0;
            Array.Clear(mEprtcParam, 0, mEprtcParam.Length);
        }

        /// <summary>
        /// Layout: the WarmUpWait and EquipmentType bytes, two little-endian Int16 perf factors,
        /// FirmwareOption, the version float into mCBUFileVersion, then three EPRTC floats; GetData
        /// writes the same order.
        /// </summary>
        public void UpdateFromData(byte[] data)
        {

            int tOffset = 0;

                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mWarmUpWait);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mEquipmentType);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mPerfFactor, 2, isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mFirmwareOption, isBigEndian: false);
                FlasherCBUInterface.DecodeDataValue(data, ref tOffset, out mCBUFileVersion, isBigEndian: false);
                FlasherCBUInterface.DecodeDataArray(data, ref tOffset, out mEprtcParam, 3, isBigEndian: false);

            // Surplus bytes after the EPRTC floats are logged, and the decoded values are kept.
            if (tOffset < data.Length)
            {
                frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the expected parameters", Environment.StackTrace);
            }

        }

        public byte[] GetData()
        {
            List<byte> listBytes = new List<byte>();

            FlasherCBUInterface.AddDataValue(ref listBytes, mWarmUpWait);
            FlasherCBUInterface.AddDataValue(ref listBytes, mEquipmentType);
            FlasherCBUInterface.AddDataArray(ref listBytes, mPerfFactor, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataValue(ref listBytes, mFirmwareOption, addToDataInBigEndian: false);
            // The version slot carries WrittingFileVersion rather than mCBUFileVersion, so after
            // an XML load the block written out holds the XML file's version.
            FlasherCBUInterface.AddDataValue(ref listBytes, WrittingFileVersion, addToDataInBigEndian: false);
            FlasherCBUInterface.AddDataArray(ref listBytes, mEprtcParam, addToDataInBigEndian: false);

            FlasherCBUInterface.AddPadding(ref listBytes,4);

            return listBytes.ToArray();
        }

        public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
        {
            clockFileWriter.WriteStartElement("TORVALIX");
            clockFileWriter.WriteAttributeString("Name", "TORVALIX");

            // The version text has two decimals and uses the invariant culture, so 1.5 becomes
            // "1.50" with a dot on any locale.
            clockFileWriter.WriteFlasherNode("FileVersion", WrittingFileVersion.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            clockFileWriter.WriteFlasherNode("WarmUpWait", mWarmUpWait);
            clockFileWriter.WriteFlasherNode("EquipmentType", mEquipmentType);
            clockFileWriter.WriteFlasherNode("FirmwareOption", mFirmwareOption);
            clockFileWriter.WriteFlasherNode("PerfFactor", mPerfFactor);
            // EPRTC floats use scientific notation; the other nodes are written as plain values.
            clockFileWriter.WriteFlasherNode("EPRTC", mEprtcParam, eWriteFormat.FloatScientificNotation);
            clockFileWriter.WriteEndElement();
        }

        public void UpdateFromXmlfile(System.Xml.XmlDocument pConfigXMLFile, List<string> pErrorRef)
        {
            // Clear resets the data fields; if the TORVALIX element is missing, the method returns
            // with them in that state.
            Clear();

            System.Xml.XmlNode tNode;

            if (!ClockSettings.XML.XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "TORVALIX", out tNode, pErrorRef))
                return;



            // FileVersion goes into mXMLFileVersion, which WrittingFileVersion then prefers over
            // the version decoded from the block.
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "FileVersion", "Val0", out mXMLFileVersion, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "WarmUpWait", "Val0", out mWarmUpWait, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "EquipmentType", "Val0", out mEquipmentType, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "FirmwareOption", "Val0", out mFirmwareOption, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "PerfFactor", "Val", ref mPerfFactor, pErrorRef);
            ClockSettings.XML.XMLHelper.GetAttributeValByNameTag(tNode, "EPRTC", "Val", ref mEprtcParam, pErrorRef);
        }
        #endregion
    }
}
