/*
 * Parameter blocks, each of which moves between a binary frame and an XML section. UpdateFromData
 * walks a byte array with a running index through FlasherCBUInterface decoders, and GetData
 * encodes the same fields in the same order, then pads the frame. AddConfigToXmlFile writes one
 * named element per block, and UpdateFromXmlfile clears the block and reads it back through
 * XMLHelper. Arrays use the "Val" attribute prefix and scalars "Val0". Bytes left over after
 * decoding are only logged to the debug window, never treated as an error.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Xml;
using ClockSettings.XML;
using System.Windows.Forms;

namespace ClockSettings
{
	#region RFU Parameters
	/// <summary>
	/// RFU settings: a fixed 32-byte DDS initialisation block, a length byte, a 64-bit tuning word
	/// and three two-element power arrays.
	/// </summary>
	public class RFUParam
	{
		#region Properties & Variables

		private byte[] mInitDDS;
		private byte mDdsLength;
		private ulong mFtwCs;
		private ushort[] mDacPower;
		private ushort[] mModPower;
		private ushort[] mOffsetPowerAlt;

		public RFUParam()
        {
			// The setter of DDS copies into this buffer rather than replacing it, so the buffer
			// stays 32 bytes long.
			mInitDDS = new byte[32]; // 256 bits
			mDacPower = new ushort[2];
			mModPower = new ushort[2];
			mOffsetPowerAlt = new ushort[2];
		}

		public byte[] DDS
		{
			get { return mInitDDS; }
			// Copies the given bytes and fills the rest of the buffer with 0xFF. For example, a
			// 20-byte value leaves bytes 20 to 31 at 0xFF. The value must be at most 32 bytes
			// long, because every index it has is written into the buffer.
			set
			{
				for (int i = 0; i < value.Length; i++)
				{
					this.mInitDDS[i] = value[i];
				}
				for (int i = value.Length; i < 32; i++)
				{
					this.mInitDDS[i] = 0xFF;
				}
			}
		}

		/// <summary>
		/// define the number of bytes that to send to the DDSLocal
		/// </summary>
		public byte DDSLength
		{
			get { return mDdsLength; }
			set { this.mDdsLength = value; }
		}

		public ulong FTWCs
		{
			get { return mFtwCs; }
			set { this.mFtwCs = value; }
		}

		public ushort[] DacPower
		{
			get { return mDacPower; }
			set { this.mDacPower = value; }
		}

		public ushort[] ModPower
		{
			get { return mModPower; }
			set { this.mModPower = value; }
		}

		public ushort[] OffsetPowerAlt
		{
			get { return mOffsetPowerAlt; }
			set { this.mOffsetPowerAlt = value; }
		}

		#endregion

		#region Functions
		/// <summary>
		/// Field order and element counts must match GetData and the device's layout exactly; any
		/// shift misreads every later field.
		/// </summary>
		public void UpdateFromData(byte[] data)
		{
			int dataindex = 0;
			// uChar_t mInitDDS[32*8]
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out this.mInitDDS, 32, true, true);
			// uChar_t mDdsLength
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out this.mDdsLength);
			// ulong mFtwCs
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out this.mFtwCs, true);
			// ushort_t mDacPower[2]
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out this.mDacPower, 2, false);
			// ushort_t mModPower[2]
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out this.mModPower, 2, false);
			// ushort_t mOffsetPowerAlt[2]
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out this.mOffsetPowerAlt, 2, false);

			// The index is rounded with an alignment of 8, the same value GetData passes to
			// AddPadding, before checking for leftover bytes.
			dataindex = FlasherCBUInterface.AutoPadding(dataindex, 8);
			if (dataindex < data.Length)
			{
				frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide more " +
					"parameters than expected", Environment.StackTrace);
			}

		}

		/// <summary>
		/// Builds the frame in the same field order that UpdateFromData decodes; reordering these
		/// calls changes the frame layout.
		/// </summary>
		public byte[] GetData()
		{
			var trame = new System.Collections.Generic.List<byte>();

			// uChar_t mInitDDS[32*8]
			FlasherCBUInterface.AddDataArray(ref trame, mInitDDS, true, true);
			// uChar_t mDdsLength
			FlasherCBUInterface.AddDataValue(ref trame, mDdsLength);
			// ulong mFtwCs
			FlasherCBUInterface.AddDataValue(ref trame, mFtwCs, true);
			// ushort_t mDacPower[2]
			FlasherCBUInterface.AddDataArray(ref trame, mDacPower, false);
			// ushort_t mModPower[2]
			FlasherCBUInterface.AddDataArray(ref trame, mModPower, false);
			// ushort_t mOffsetPowerAlt[2]
			FlasherCBUInterface.AddDataArray(ref trame, mOffsetPowerAlt, false);


			FlasherCBUInterface.AddPadding(ref trame, 8);

			return trame.ToArray();
		}

		/// <summary>
		/// Zeros the DDS buffer (not the 0xFF the DDS setter uses for unused bytes) and keeps all
		/// arrays in place. The loop expects each power array to have at least two elements.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < mInitDDS.Length; i++)
			{
				mInitDDS[i] = 0x0;
			}
			mDdsLength = 0;
			mFtwCs = 0;
			for (int i = 0; i < 2; i++)
			{
				mDacPower[i] = 0;
				mModPower[i] = 0;
				mOffsetPowerAlt[i] = 0;
			}
		}

		public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
		{
			clockFileWriter.WriteStartElement("RFU");
			clockFileWriter.WriteAttributeString("Name", "RFU");

			clockFileWriter.WriteFlasherNode("DDS", DDS);
			clockFileWriter.WriteFlasherNode("DDSLength", DDSLength);
			// The tuning word is stored as hex digits with no prefix, for example 0x1A2B becomes
			// "1A2B". Reading converts it back through ConvertHexString.
			clockFileWriter.WriteFlasherNode("FTWCs", FTWCs.ToString("X"));
			clockFileWriter.WriteFlasherNode("DacPower", DacPower);
			clockFileWriter.WriteFlasherNode("ModPower", ModPower);
			clockFileWriter.WriteFlasherNode("OffsetPowerAlt", OffsetPowerAlt);

			clockFileWriter.WriteEndElement();
		}

		/// <summary>
		/// Clears first, so if the RFU node is missing the method returns early and leaves every
		/// field at zero.
		/// </summary>
		public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
		{
			this.Clear();

			XmlNode xNode;
			if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "RFU", out xNode, pErrorRef))
			{
				return;
			}
			// Arrays are passed by ref so the helper fills the existing buffers.
			XMLHelper.GetAttributeValByNameTag(xNode, "DDS", "Val", ref this.mInitDDS, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "DDSLength", "Val0", out this.mDdsLength, pErrorRef);
			string sFTWCs;
			XMLHelper.GetAttributeValByNameTag(xNode, "FTWCs", "Val0", out sFTWCs, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "DacPower", "Val", ref this.mDacPower, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "ModPower", "Val", ref this.mModPower, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "OffsetPowerAlt", "Val", ref this.mOffsetPowerAlt, pErrorRef);

			// FTWCs is read as a string first and converted only after the other fields.
			XMLHelper.ConvertHexString(sFTWCs, out this.mFtwCs, "FTWCs/Val0", pErrorRef);
		}
		#endregion
	}

	#endregion

	#region RS Parameters
	/// <summary>
	/// UART settings for the device. The fields hold the device's raw register flags, while the
	/// public properties show plain numbers.
	/// </summary>
	public class RSParam
	{
		#region Constants
		/// <summary>
		/// Raw flag values: WordLength_9 is 4096, StopBits_2 is 8192, ParityEven is 1024 and
		/// ParityOdd (3 &lt;&lt; 9) is 1536. The zero entries mean a cleared block is 8 data bits,
		/// 1 stop bit and no parity.
		/// </summary>
		private enum CbuMapping : uint
		{
			WordLength_8 = 0,
			WordLength_9 = (1 << 12),
			StopBits_1 = 0,
			StopBits_2 = (1 << 13),
			ParityNone = 0,
			ParityEven = (1 << 10),
			ParityOdd = (3 << 9)
		}
		#endregion

		#region Variables
		private uint mBaudRate;
		private uint mWordLength;
		private uint mStopBits;
		private uint mParity;

        /// <summary>
        /// Used as both the element name and its Name attribute. Writing accepts any tag, but
        /// reading accepts only "RSLocal" or "RSManagement".
        /// </summary>
        private string tagName;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tag">The tag of the RS configuration, could be RSLocal or RSManagement</param>

		public RSParam(string tag)
        {
            tagName = tag;
        }

		#endregion

		#region Properties
		public uint BaudRate
		{
			get { return mBaudRate; }
			set { mBaudRate = value; }
		}
		/// <summary>
		/// Any raw value other than 0 reads as 9, and any input other than 8 stores the 9-bit flag.
		/// For example, setting 7 gives 4096, which reads back as 9.
		/// </summary>
		public uint WordLength
		{
			get
			{
				if (mWordLength == (uint)CbuMapping.WordLength_8)
				{
					return 8;
				}
				else
				{
					return 9;
				}
			}
			set
			{
				if (value == 8)
				{
					this.mWordLength = (uint)CbuMapping.WordLength_8;
				}
				else
				{
					this.mWordLength = (uint)CbuMapping.WordLength_9;
				}
			}
		}
		/// <summary>
		/// Same scheme as WordLength: raw 0 reads as 1 and anything else as 2; only an input of 1
		/// stores the 1-stop-bit flag.
		/// </summary>
		public uint StopBits
		{
			get
			{
				if (mStopBits == (uint)CbuMapping.StopBits_1)
				{
					return 1;
				}
				else
				{
					return 2;
				}
			}
			set
			{
				if (value == 1)
				{
					this.mStopBits = (uint)CbuMapping.StopBits_1;
				}
				else
				{
					this.mStopBits = (uint)CbuMapping.StopBits_2;
				}
			}
		}
		/// <summary>
		/// Maps 0, 1 and 2 to None, Even and Odd and back. An unknown raw value reads as 0, and an
		/// unknown input such as 5 stores None.
		/// </summary>
		public uint Parity
		{
			get
			{
				switch (mParity)
				{
					case (uint)CbuMapping.ParityNone:
						return 0;
					case (uint)CbuMapping.ParityEven:
						return 1;
					case (uint)CbuMapping.ParityOdd:
						return 2;
					default:
						return 0;
				}
			}
			set
			{
				switch (value)
				{
					case 0:
						this.mParity = (uint)CbuMapping.ParityNone;
						break;
					case 1:
						this.mParity = (uint)CbuMapping.ParityEven;
						break;
					case 2:
						this.mParity = (uint)CbuMapping.ParityOdd;
						break;
					default:
						this.mParity = (uint)CbuMapping.ParityNone;
						break;
				}
			}
		}
		#endregion

		#region Functions
		/// <summary>
		/// Raw values are stored as received, without going through the property mappings, so they
		/// may hold flags outside CbuMapping; IsValid reports those.
		/// </summary>
		public void UpdateFromData(byte[] data)
		{
			int dataindex = 0;
			// uInt_t mBaudRate in bps
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mBaudRate, false);
			// uInt_t mWordLength : { UART_WORDLENGTH_8B, UART_WORDLENGTH_9B }
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mWordLength, false);
			// uInt_t mStopBits : { UART_STOPBITS_1, UART_STOPBITS_2 }
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mStopBits, false);
			// uInt_t mParity : { UART_PARITY_None, UART_PARITY_Even, UART_PARITY_Odd  }
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mParity, false);

			if (dataindex < data.Length)
			{
				frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the " +
						"expected parameters", Environment.StackTrace);
			}
		}

		/// <summary>
		/// Sends the raw register flags, not the plain numbers the properties show.
		/// </summary>
		public byte[] GetData()
		{
			var trame = new System.Collections.Generic.List<byte>();


			// uInt_t mBaudRate in bps
			FlasherCBUInterface.AddDataValue(ref trame, mBaudRate, false);
			// uInt_t mWordLength : { UART_WORDLENGTH_8B, UART_WORDLENGTH_9B }
			FlasherCBUInterface.AddDataValue(ref trame, mWordLength, false);
			// uInt_t mStopBits : { UART_STOPBITS_1, UART_STOPBITS_2 }
			FlasherCBUInterface.AddDataValue(ref trame, mStopBits, false);
			// uInt_t mParity : { UART_PARITY_None, UART_PARITY_Even, UART_PARITY_Odd  }
			FlasherCBUInterface.AddDataValue(ref trame, mParity, false);

			FlasherCBUInterface.AddPadding(ref trame, 4);

			return trame.ToArray();
		}

		public void Clear()
		{
			mBaudRate = 0;
			mWordLength = 0;
			mStopBits = 0;
			mParity = 0;
		}

		public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
		{
            clockFileWriter.WriteStartElement(tagName);
            clockFileWriter.WriteAttributeString("Name", tagName);

			clockFileWriter.WriteFlasherNode("BaudRate", BaudRate);
			clockFileWriter.WriteFlasherNode("WordLength", WordLength);
			clockFileWriter.WriteFlasherNode("StopBits", StopBits);
			clockFileWriter.WriteFlasherNode("Parity", Parity);

			clockFileWriter.WriteEndElement();
		}

		/// <summary>
		/// Values go into locals and then through the property setters, because the XML holds plain
		/// numbers. This coerces odd inputs (WordLength 7 becomes 9, Parity 5 becomes None), so
		/// after a load only the baud rate can fail IsValid.
		/// </summary>
		public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
		{
			this.Clear();

            // Rejects unknown tags before looking anything up, so the block stays cleared and one
            // error is added.
            if (tagName != "RSLocal" && tagName != "RSManagement")
            {
                pErrorRef.Add(string.Format("The RS nodeName: {0} is not defined in the code", tagName));
                return;
            }

            XmlNode xNode;
            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, tagName, out xNode, pErrorRef))
            {
				return;
			}
			uint baudrate, WordLength, stopBits, parity;
			XMLHelper.GetAttributeValByNameTag(xNode, "BaudRate", "Val0", out baudrate, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "WordLength", "Val0", out WordLength, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "StopBits", "Val0", out stopBits, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "Parity", "Val0", out parity, pErrorRef);
			
			this.BaudRate = baudrate;
			this.WordLength = WordLength;
			this.StopBits = stopBits;
			this.Parity = parity;
		}

		/// <summary>
		/// Checks the raw fields and gathers every failure rather than stopping at the first. The
		/// baud rate must be exactly 9600, 57600 or 115200, so 19200 fails. The messages are
		/// appended to pError only when a list is given.
		/// </summary>
		public bool IsValid(List<string> pError = null)
		{
			var ErrList = new List<string>();
			bool retVal = true;
			if (mBaudRate != 9600 && mBaudRate != 57600 && mBaudRate != 115200)
			{
				ErrList.Add("RS Parameter Error: The baud Rate should be 9600, 57600 or 115200");
				retVal = false;
			}
			if (mStopBits != (uint)CbuMapping.StopBits_1 && mStopBits != (uint)CbuMapping.StopBits_2)
            {
				ErrList.Add("RS Parameter Error: The stop bits should be 1 or 2");
				retVal = false;
            }
			if (mWordLength != (uint)CbuMapping.WordLength_8 && mWordLength != (uint)CbuMapping.WordLength_9)
			{
				ErrList.Add("RS Parameter Error: The word length should be 8 or 9");
				retVal = false;
			}
			if (mParity != (uint)CbuMapping.ParityNone && mParity != (uint)CbuMapping.ParityEven && mParity != (uint)CbuMapping.ParityOdd)
            {
				ErrList.Add("RS Parameter Error: The parity should be between 0 and 2");
				retVal = false;
			}

			if (pError != null)
            {
				pError.AddRange(ErrList);
			}
			return retVal;
		}
		#endregion
	}
	#endregion

	#region Scan RF Power
	/// <summary>
	/// Scan RF power settings: a one-byte threshold and a float frequency offset.
	/// </summary>
	public class ScanRFPowerParam
	{
		#region Variables
		private byte mThreshold;
		private float mOffsetFreq;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public ScanRFPowerParam()
        {
        }

		#endregion

		#region Properties
		public byte Threshold
		{
			get { return this.mThreshold; }
			set { this.mThreshold = value; }
		}
		public float OffsetFreq
		{
			get { return this.mOffsetFreq; }
			set { this.mOffsetFreq = value; }
		}
		#endregion

		#region Functions
		/// <summary>
		/// Decodes the byte, then the float, in the order GetData writes them. Unlike RFUParam, the
		/// index is not padded before the leftover check.
		/// </summary>
		public void UpdateFromData(byte[] data)
		{
			int dataindex = 0;
			// uchar_t mThreshold
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mThreshold);
			// float_t mOffsetFreq
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mOffsetFreq, false);
			if (dataindex < data.Length)
			{
				frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the " +
						"expected parameters", Environment.StackTrace);
			}
		}

		/// <summary>
		/// Encodes the threshold byte before the float and pads with an alignment of 4.
		/// </summary>
		public byte[] GetData()
		{
			var trame = new System.Collections.Generic.List<byte>();

			// uchar_t mThreshold;
			FlasherCBUInterface.AddDataValue(ref trame, mThreshold);
			// float_t mOffsetFreq;
			FlasherCBUInterface.AddDataValue(ref trame, mOffsetFreq, false);

			FlasherCBUInterface.AddPadding(ref trame, 4);

			return trame.ToArray();
		}

		public void Clear()
		{
			this.mThreshold = 0;
			this.mOffsetFreq = 0;
			return;
		}

		public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
		{
			clockFileWriter.WriteStartElement("ScanRFPower");
			clockFileWriter.WriteAttributeString("Name", "ScanRFPower");

			clockFileWriter.WriteFlasherNode("Threshold", Threshold);
			clockFileWriter.WriteFlasherNode("OffsetFreq", OffsetFreq);

			clockFileWriter.WriteEndElement();
		}

		/// <summary>
		/// Clears first, so a missing ScanRFPower node leaves both values at zero.
		/// </summary>
		public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
		{
			this.Clear();

			XmlNode xNode;
			if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "ScanRFPower", out xNode, pErrorRef))
			{
				return;
			}
			XMLHelper.GetAttributeValByNameTag(xNode, "Threshold", "Val0", out this.mThreshold, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "OffsetFreq", "Val0", out this.mOffsetFreq, pErrorRef);
		}
		#endregion
	}
	#endregion

	#region Sequence

	/// <summary>
	/// Sequence timing settings. The 32-entry slot table is kept as one array here, but the frame
	/// splits it into 24 entries after Tint and 8 entries after the altitude.
	/// </summary>
	public class SequenceParam
	{
		#region Variables
		private int[] mAccuracy;
		private float mAltitude_m;
		private float mReserved;

		private ushort[] mToff;       //usecond
		private ushort[] mTint;      //usecond
		private ushort[] mSlot;
		private byte[] mSequence;
		private byte mSequenceNbSlot;
		private float[] mRfProfile;
		private float mKdds;

		private float mKddsAccuracy;
		private float mCFieldFrequency;


		#endregion

		#region Constructors
		public SequenceParam()
        {
			mAccuracy = new int[2];

			mToff = new ushort[4];
			mTint = new ushort[4];
			// 32 slots, the combined size of the two frame blocks (24 + 8).
			mSlot = new ushort[32];

			mSequence = new byte[150];

			mRfProfile = new float[16];

		}

		#endregion

		#region Properties
		public int[] Accuracy
		{
			get { return mAccuracy; }
			set { this.mAccuracy = value; }
		}

		public float Reserved
		{
			get { return mReserved; }
			set { this.mReserved = value; }
		}

		public float Altitude_m
		{
			get { return mAltitude_m; }
			set { this.mAltitude_m = value; }
		}

		public ushort[] Toff
		{
			get { return mToff; }
			set { this.mToff = value; }
		}

		public ushort[] Tint
		{
			get { return mTint; }
			set { this.mTint = value; }
		}

		public ushort[] Slot
		{
			get { return mSlot; }
			set { this.mSlot = value; }
		}

		public byte[] Sequence
		{
			get { return mSequence; }
			set { this.mSequence = value; }
		}

		public byte SequenceNbSlot
		{
			get { return mSequenceNbSlot; }
			set { this.mSequenceNbSlot = value; }
		}

		public float[] RFProfile
		{
			get { return mRfProfile; }
			set { this.mRfProfile = value; }
		}

		public float Kdds
		{
			get { return mKdds; }
			set { mKdds = value; }
		}
		public float KddsAccuracy
        {
			get { return mKddsAccuracy; }
			set { mKddsAccuracy = value; }
		}
		public float CFieldFrequency
        {
			get { return mCFieldFrequency; }
			set { mCFieldFrequency = value; }
		}
		#endregion

		#region Functions
		/// <summary>
		/// The decode order mirrors the device frame. The first 24 slots come right after Tint, and
		/// the last 8 come only after Altitude_m, followed by the reserved float.
		/// </summary>
		public void UpdateFromData(byte[] data)
		{
			int dataindex = 0;
			ushort[] newSlot1 = new ushort[24];
			ushort[] newSlot2 = new ushort[8];

			// uInt_t mAccuracy[2] Flag only no unit
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out mAccuracy, 2, false);
			// uShort_t mToff[4] uSecond 
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out mToff, 4, false);
			// uShort_t mTint[4] uSecond 
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out mTint, 4, false);
			// uShort_t mSlot[32] uSecond 
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out newSlot1, 24, false);
			// uChar_t mSequence[150]
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out mSequence, 150, true, false);
			// uChar_t mSequenceNbSlot
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mSequenceNbSlot);
			// float_t mRFProfile[16]
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out mRfProfile, 16, false);
			// float_t mKdds
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mKdds, false);
			// float_t mKddsAccuracy
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mKddsAccuracy, false);
			// float_t mCFieldFrequency
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mCFieldFrequency, false);
			// float_t mAltitude_m
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mAltitude_m, false);
			// uShort_t mSlot[8] uSecond 
			FlasherCBUInterface.DecodeDataArray(data, ref dataindex, out newSlot2, 8, false);
			// float_t mReserved
			FlasherCBUInterface.DecodeDataValue(data, ref dataindex, out mReserved, false);

			// Copy uSlot parameters in one table of 32
			newSlot1.CopyTo(mSlot, 0);
			// The second block goes right after the first, at index 24 when 24 slots were decoded,
			// so mSlot ends up in table order.
			newSlot2.CopyTo(mSlot, newSlot1.Length);

			if (dataindex < data.Length)
			{
				frmDebugLog.Instance.AddLog(DateTime.Now, "This CBU version doesn't provide all the " +
					"expected parameters", Environment.StackTrace);
			}
		}

		/// <summary>
		/// Splits mSlot into indices 0 to 23 and 24 to 31 to rebuild the frame layout; Array.Copy
		/// throws if mSlot has fewer than 32 entries.
		/// </summary>
		public byte[] GetData()
		{
			//Split uSlot parameters into 2 table
			ushort[] newSlot1 = new ushort[24];
			ushort[] newSlot2 = new ushort[8];
			Array.Copy(mSlot, 0, newSlot1, 0, newSlot1.Length);
			Array.Copy(mSlot, newSlot1.Length, newSlot2, 0, newSlot2.Length);

			var trame = new System.Collections.Generic.List<byte>();

			// uInt_t mAccuracy[2] Flag only no unit
			FlasherCBUInterface.AddDataArray(ref trame, mAccuracy, false);
			// uShort_t mToff[4] uSecond 
			FlasherCBUInterface.AddDataArray(ref trame, mToff, false);
			// uShort_t mTint[4] uSecond 
			FlasherCBUInterface.AddDataArray(ref trame, mTint, false);
			// uShort_t mSlot[32] uSecond 
			FlasherCBUInterface.AddDataArray(ref trame, newSlot1, false);
			// uChar_t mSequence[150]
			FlasherCBUInterface.AddDataArray(ref trame, mSequence, true, false);
			// uChar_t mSequenceNbSlot
			FlasherCBUInterface.AddDataValue(ref trame, mSequenceNbSlot);
			// float_t mRFProfile[16]
			FlasherCBUInterface.AddDataArray(ref trame, mRfProfile, false);
			// float_t mKdds
			FlasherCBUInterface.AddDataValue(ref trame, mKdds, false);
			// float_t mKddsAccuracy
			FlasherCBUInterface.AddDataValue(ref trame, mKddsAccuracy, false);
			// float_t mCFieldFrequency
			FlasherCBUInterface.AddDataValue(ref trame, mCFieldFrequency, false);
			// float_t mAltitude_m
			FlasherCBUInterface.AddDataValue(ref trame, mAltitude_m, false);
			// uShort_t mSlot[8] uSecond 
			FlasherCBUInterface.AddDataArray(ref trame, newSlot2, false);
			// float_t mReserved
			FlasherCBUInterface.AddDataValue(ref trame, mReserved, false);

			// Pads the frame using an alignment of 4.
			FlasherCBUInterface.AddPadding(ref trame, 4);

			return trame.ToArray();
		}

		/// <summary>
		/// Zeros every array in place and keeps its length.
		/// </summary>
		public void Clear()
		{
			Array.Clear(mAccuracy, 0, mAccuracy.Length);
			Array.Clear(mToff, 0, mToff.Length);
			Array.Clear(mTint, 0, mTint.Length);
			Array.Clear(mSlot, 0, mSlot.Length);
			Array.Clear(mSequence, 0, mSequence.Length);
			mSequenceNbSlot = 0;
			Array.Clear(mRfProfile, 0, mRfProfile.Length);
			mKdds = 0;
			mKddsAccuracy = 0;
			mCFieldFrequency = 0;
			mAltitude_m = 0;
			mReserved = 0;
		}

		/// <summary>
		/// In XML the slots are written as one 32-value node, unlike the split in the frame.
		/// RFProfile and the altitude pair use eWriteFormat.FloatDefault.
		/// </summary>
		public void AddConfigToXmlFile(ClockFileWriter clockFileWriter)
		{
			clockFileWriter.WriteStartElement("Sequence");
			clockFileWriter.WriteAttributeString("Name", "Sequence");

			clockFileWriter.WriteFlasherNode("Accuracy", mAccuracy);

			clockFileWriter.WriteFlasherNode("Toff", mToff);
			clockFileWriter.WriteFlasherNode("Tint", mTint);
			clockFileWriter.WriteFlasherNode("Slot", mSlot);

			clockFileWriter.WriteFlasherNode("Sequence", mSequence);
			clockFileWriter.WriteFlasherNode("SequenceNbSlot", mSequenceNbSlot);

			clockFileWriter.WriteFlasherNode("RFProfile", mRfProfile, eWriteFormat.FloatDefault);

			clockFileWriter.WriteFlasherNode("Kdds", mKdds);
			clockFileWriter.WriteFlasherNode("KddsAccuracy", mKddsAccuracy);
			clockFileWriter.WriteFlasherNode("CFieldFrequency", mCFieldFrequency);
			// Altitude and the reserved float share one "Altitude" node, as Val0 and Val1.
			float[] Altitude_H = new float[2] { mAltitude_m, mReserved };
			clockFileWriter.WriteFlasherNode("Altitude", Altitude_H, eWriteFormat.FloatDefault);

			clockFileWriter.WriteEndElement();
		}

		/// <summary>
		/// Clears first, so a missing Sequence node leaves every field at zero.
		/// </summary>
		public void UpdateFromXmlfile(XmlDocument pConfigXMLFile, List<string> pErrorRef)
		{
			this.Clear();
			XmlNode xNode;
			if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "Sequence", out xNode, pErrorRef))
			{
				return;
			}

			XMLHelper.GetAttributeValByNameTag(xNode, "Accuracy", "Val", ref this.mAccuracy, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "Toff", "Val", ref this.mToff, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "Tint", "Val", ref this.mTint, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "Slot", "Val", ref this.mSlot, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "Sequence", "Val", ref this.mSequence, pErrorRef);

			XMLHelper.GetAttributeValByNameTag(xNode, "SequenceNbSlot", "Val0", out this.mSequenceNbSlot, pErrorRef);

			XMLHelper.GetAttributeValByNameTag(xNode, "RFProfile", "Val", ref this.mRfProfile, pErrorRef);

			XMLHelper.GetAttributeValByNameTag(xNode, "Kdds", "Val0", out mKdds, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "KddsAccuracy", "Val0", out mKddsAccuracy, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "CFieldFrequency", "Val0", out mCFieldFrequency, pErrorRef);
			// Reads the two-value Altitude node written by AddConfigToXmlFile: Val0 is the
			// altitude and Val1 the reserved value.
			XMLHelper.GetAttributeValByNameTag(xNode, "Altitude", "Val0", out mAltitude_m, pErrorRef);
			XMLHelper.GetAttributeValByNameTag(xNode, "Altitude", "Val1", out mReserved, pErrorRef);
		}
		#endregion
	}
	#endregion
}
