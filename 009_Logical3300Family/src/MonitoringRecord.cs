/*
 * Rebuilds the live MON_DATA= frame layout from monitoring records read back from flash, and keeps
 * the headers that describe those records. AddRecordInfo parses header lines into
 * MonitoringRecordInfo objects keyed by record index, and AddDataForRecord collects raw block
 * lines. GetMonitoringNewFormat or GetMonitoringFormat converts one SET_RECORD_FORMAT answer into
 * a frame. The newer converter is driven by the flashFields table, while the older one copies
 * fixed offsets and fills every other slot with zeros.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYMETRA;
using System.Globalization;

namespace Logical3300Family
{
	/// <summary>
	/// Maps one value from a flash record into the live frame: FlashPosition and LiveIndex are byte
	/// offsets, Length is in bytes, and the value is copied only from records whose version is at
	/// least FrameVersion.
	/// </summary>
	public struct FlashMonitoring
	{
		public int FlashPosition;
		public int LiveIndex;
		public int Length;
		public int FrameVersion;

		public FlashMonitoring(int pPosition, int pLiveIndex, int pLength, int pFrameVersion)
		{
			this.FlashPosition = pPosition;
			this.LiveIndex = pLiveIndex;
			this.Length = pLength;
			this.FrameVersion = pFrameVersion;
		}
	}

	public class MonitoringRecord
	{
		private Dictionary<int, MonitoringRecordInfo> listRecordInfo;
		/// <summary>
		/// Set from outside; nothing here derives it from the parsed headers.
		/// </summary>
		private int nbRecordInfoInFlash;
		private List<string> blockData;
		private LinkedList<FlashMonitoring> flashFields;

		public MonitoringRecord()
		{
			blockData = new List<string>();
			//Initialisation de nbRecordInfoInFlash
			nbRecordInfoInFlash = 0;
			//Initialisation du dictionary
			this.listRecordInfo = new Dictionary<int, MonitoringRecordInfo>();
			InitializeFlashFields();
		}

		private void InitializeFlashFields()
		{
			// Entries must stay in ascending LiveIndex order without overlap, because
			// GetMonitoringNewFormat pads forward from the end of the previous entry. This is why
			// SSA17Temperature, at flash byte 138, sits between live offsets 82 and 184. The last
			// entry ends at 378 + 2 = 380, the full live size.
			flashFields = new LinkedList<FlashMonitoring>();
			flashFields.AddLast(new FlashMonitoring(4, 36, 4, 2)); //FPGAVersion
			flashFields.AddLast(new FlashMonitoring(8, 64, 4, 2)); //ElapsedTime
			flashFields.AddLast(new FlashMonitoring(12, 68, 4, 2)); //ADevOCXO
			flashFields.AddLast(new FlashMonitoring(16, 78, 4, 2)); //ADevOven
			flashFields.AddLast(new FlashMonitoring(20, 82, 4, 2)); //ADevLaser
			flashFields.AddLast(new FlashMonitoring(138, 168, 4, 3)); //SSA17Temperature
			flashFields.AddLast(new FlashMonitoring(24, 184, 4, 2)); //SSTemperature
			flashFields.AddLast(new FlashMonitoring(28, 198, 2, 2)); //AlarmBit0_15
			flashFields.AddLast(new FlashMonitoring(30, 204, 2, 2)); //AlarmBit16_31
			flashFields.AddLast(new FlashMonitoring(32, 206, 2, 2)); //AlarmBit32_47
			flashFields.AddLast(new FlashMonitoring(34, 226, 2, 2)); //AlarmBit48_63
			flashFields.AddLast(new FlashMonitoring(36, 234, 4, 2)); //Others[0]
			flashFields.AddLast(new FlashMonitoring(40, 250, 4, 2)); //Others[1]
			flashFields.AddLast(new FlashMonitoring(44, 254, 4, 2)); //Others[2]
			flashFields.AddLast(new FlashMonitoring(48, 264, 4, 2)); //Others[3]
			flashFields.AddLast(new FlashMonitoring(52, 268, 4, 2)); //Others[4]
			flashFields.AddLast(new FlashMonitoring(56, 272, 4, 2)); //Others[5]
			flashFields.AddLast(new FlashMonitoring(60, 276, 48, 2)); //PowersToSensorsAndSFP/Yk[0], Yk[1], Zk[0], Zk[1], Zk[2], Zk[3] /
			flashFields.AddLast(new FlashMonitoring(108, 324, 12, 2)); //AbortedSwitch/IonPump /
			flashFields.AddLast(new FlashMonitoring(120, 336, 12, 2)); //MNGU
			flashFields.AddLast(new FlashMonitoring(132, 348, 2, 2)); //DA14BitsValue
			flashFields.AddLast(new FlashMonitoring(134, 376, 2, 2)); //DA14BitsGain
			flashFields.AddLast(new FlashMonitoring(136, 378, 2, 2)); //DA14BitsOffset
		}

		public int NbRecordInfoInFlash
		{
			set
			{
				this.nbRecordInfoInFlash = value;
			}
			get
			{
				return this.nbRecordInfoInFlash;
			}
		}

		public int NbRecordInfo
		{
			get
			{
				return this.listRecordInfo.Count;
			}
		}

		public MonitoringRecordInfo GetRecordInfo(int index)
		{
			if (this.listRecordInfo.ContainsKey(index))
				return this.listRecordInfo[index];
			else
				return null;
		}

		/// <summary>
		/// Only the headers are cleared; the collected block lines stay in BlocData.
		/// </summary>
		public void ClearAll()
		{
			listRecordInfo.Clear();
		}

		/// <summary>
		/// This returns the internal dictionary itself, so changes made by the caller affect this
		/// record.
		/// </summary>
		public Dictionary<int, MonitoringRecordInfo> All
		{
			get
			{
				return listRecordInfo;
			}
		}

		/// <summary>
		///RETRIEVE_RECORD_INFO       Version 03.35.XX.XX
		///Ex : ";RETRIEVE_RECORD_INFO=25,1,1800,1,1,57,03.08.2012,10:32:30;\n";
		///Format :
		///  ";RETRIEVE_RECORD_INFO=" + IndexRecord + "," + NbEleRecord + "," + SamplingWarmUp 
		///   + "," + SamplingLocked + "," + Restart + "," + NbRecord + "," + TimeStamp + ";\n";
		///[25]  Index du record dans le buffer circulaire.
		///[1]   Format des records pour lecture
		///[1800] SamplingWarmUp, période de sauvegarde en Seconde en phase de WarmUp
		///[1]   SamplingLocked, période de sauvegarde en Heure une fois asservi
		///[1]   Restart 0 ou 1
		///[57] Nombre de blocs records associé à ce header
		///[03.08.2012] Date dd.mm.yyyy
		///[10:32:30] Heure hh:mm:ss      
		///</summary>
		public bool AddRecordInfo(string recordInfo)
		{
			//RecordInfo [25,1,1800,1,1,57,03.08.2012,10:32:30;
			//Index      [0] 
			//Format     [1]
			//WarmUp     [2]
			//Locking    [3]
			//Restart    [4]
			//Nb Record  [5]
			//DATE       [6] (03.08.2012)
			//Time       [7] (10:32:30)

			string[] recordInfos = recordInfo.TrimEnd().Trim(';').Split('=', ',');

			// Splitting on both '=' and ',' leaves the index inside the text before '='. For
			// example, NAME(25)=1,1800,1,1,57,d,t gives eight parts, with format at [1] and time
			// at [7]; input with fewer parts is rejected.
			if (recordInfos.Length > 7)
			{
				int indexRecord;
				// The index is read between the first '(' and ')'; without parentheses, the
				// Substring length is negative and throws.
				int indexOpen = recordInfos[0].IndexOf("(") + 1;
				int indexClose = recordInfos[0].IndexOf(")");
				string sNumber = recordInfos[0].Substring(indexOpen, indexClose - indexOpen);
				MibConvert.ConvertToInt(sNumber, out indexRecord);

				int format, samplingWarmUp, samplingLocked, restart, nbRecords;
				MibConvert.ConvertToInt(recordInfos[1].Trim(), out format);
				MibConvert.ConvertToInt(recordInfos[2].Trim(), out samplingWarmUp);
				MibConvert.ConvertToInt(recordInfos[3].Trim(), out samplingLocked);
				MibConvert.ConvertToInt(recordInfos[4].Trim(), out restart);
				MibConvert.ConvertToInt(recordInfos[5].Trim(), out nbRecords);

				DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
				dateTimeFormatInfo.LongTimePattern = "HH:mm:ss";
				// The day comes before the month; DateTime.Parse throws if the text does not
				// match.
				dateTimeFormatInfo.ShortDatePattern = "dd.MM.yyyy";
				string sDateTime = recordInfos[6].Trim() + " "
								 + recordInfos[7].Trim();
				DateTime timeStamp = DateTime.Parse(sDateTime, dateTimeFormatInfo);

				MonitoringRecordInfo info = new MonitoringRecordInfo(indexRecord, format, samplingWarmUp, samplingLocked, restart, nbRecords, timeStamp);
				// A repeated index makes Dictionary.Add throw.
				this.listRecordInfo.Add(indexRecord, info);
				return true;
			}
			else
				return false;
		}




		public string GetMonitoringNewFormat(string answer)
		{
			//SET_RECORD_FORMAT=02006713413A98C000011AA33E9C0154E73400F4ED1F24209B04804654030000B80B0001003C01DE0100CB195DCFBA90275F445852004800;
			string[] answers = answer.TrimEnd().Trim(';').Split('=');
			// The answer must contain '='; the payload is the text after it, with the semicolons
			// already trimmed.
			string data = answers[1];

			StringBuilder sb = new StringBuilder();
			sb.Append("MON_DATA=");
			// The first four bytes are copied unchanged, and the live offsets below count from
			// after them.
			sb.Append(data.Substring(0, 8));

			// The first byte is read as a decimal number, so 02 gives 2 and entries with
			// FrameVersion 3 are skipped; non-digit characters make int.Parse throw.
			int version = int.Parse(data.Substring(0, 2));

			LinkedListNode<FlashMonitoring> node = flashFields.First;
			int count = 0;
			while (node != null)
			{
				if (node.Value.FrameVersion > version)
				{
					node = node.Next;
					continue;
				}

				// A field that reaches past a short record is skipped, and its slot is zero-filled
				// later. For example, a 140-character payload cannot hold the 48-byte block at
				// byte 60, which needs (60 + 48) * 2 = 216 characters.
				if (node.Value.FlashPosition * 2 + node.Value.Length * 2 > data.Length)
				{
					node = node.Next;
					continue;
				}

				// count holds the live bytes written so far, and the gap up to LiveIndex is filled
				// with zeros. For example, in a version-2 record AdevLaser ends at 86, so 184 - 86
				// = 98 bytes are padded before SSTemperature.
				int space = node.Value.LiveIndex - count;
				if (space > 0)
				{
					sb.Append('0', space * 2);
				}
				sb.Append(data.Substring(node.Value.FlashPosition * 2, node.Value.Length * 2));
				count += space + node.Value.Length;

				node = node.Next;
			}
			// The frame is padded to 380 live bytes; when every field is present, the last one
			// already ends there.
			int diff = 380 - count;
			if (diff > 0)
			{
				sb.Append('0', diff * 2);
			}

			return sb.ToString();
		}

		public string GetMonitoringFormat(string answer)
		{
			//SET_RECORD_FORMAT=0240050E91C401B0263426E0000200E600000000D80D0000003C757CE00400DB0008189F86865A0000000F004801001A37130000000000000000000000640000000000F60000002226D700000000000003CD5C00000002000000CE000000000000000000000000000A0000007E14AA756C21EFE1E0649DB1D001F18349A763FFE3EF534A41370E79143000000000000000000000000000000000000000000;
			string[] answers = answer.TrimEnd().Trim(';').Split('=');
			string data = answers[1];
			int indexMin = data.IndexOf('=') + 1;

			//Complétion des messages courts !!
			if (data.Length < 268)
			{
				// Padding to 268 hex characters keeps every Substring below in range: the last one
				// reads 6 characters from offset 262 and ends exactly at 268.
				data = data.PadRight(268, '0');
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("MON_DATA=");

			// Offsets into data are in hex characters, two per byte; from here on, the live frame
			// is built slot by slot in a fixed order.
			sb.Append(data.Substring(0, 8));
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append(data.Substring(36, 8));
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append(data.Substring(60, 8));
			//ok
			sb.Append(data.Substring(68, 8));
			//ok
			sb.Append("0000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append(data.Substring(12, 8));
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append(data.Substring(28, 8));
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append(data.Substring(20, 8));
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//RF Monitoring = 0000 =0
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append(data.Substring(8, 4));
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append(data.Substring(44, 8));
			//Time = 000000000000 =0
			sb.Append("000000000000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("0000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");
			//ok
			sb.Append("00000000");

			// Each 4-byte word from offset 76 contributes only its last 6 hex characters (3
			// bytes). The first word spans characters 76 to 83, of which 78 to 83 are copied, and
			// the 16 words end at 204.
			int count = 76;
			for (int i = 0; i < 16; i++) // Qk[0..15]
			{

				sb.Append(data.Substring(count + 2, 6));
				count = count + 8;
			}

			count = 236;
			for (int i = 0; i < 4; i++)	// Yk[0..3]
			{
				sb.Append(data.Substring(count + 2, 6));
				count = count + 8;
			}
			// Four more 3-byte values come from the words at 204 to 235, which lie between the Qk
			// block and the Yk block.
			count = 204;

			for (int i = 0; i < 4; i++)
			{
				sb.Append(data.Substring(count + 2, 6));
				count = count + 8;
			}
			// Sixteen zero 2-byte slots close the frame.
			for (int i = 0; i < 16; i++)
				sb.Append("0000");

			return sb.ToString();
		}

		public void AddDataForRecord(string msg)
		{
			// Lines are kept in arrival order and are not removed by ClearAll.
			blockData.Add(msg);
		}

		public List<string> BlocData
		{
			get
			{
				return blockData;
			}
		}
	}
}
