/*
 * Sends a firmware file line by line over a serial port and waits for a short fixed reply from the
 * target. StartDownload first checks that the file is a valid S-record sequence in CheckFile, then
 * caches its lines and total character count in CacheDataFile. DownloadFirmware then writes each
 * line, followed by CRLF, through the port given to SetSerialPort and reports progress through the
 * status delegate. Reply bytes arrive through AnalyzeByteDWNLD, which fills receivedData and
 * signals dataReceived once enough bytes are stored; DownloadFirmware waits on that event and
 * checks the bytes.
 */
namespace Download
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Threading;
	
	public class DownloadSTAR:CYMETRA.CMObject,CYMETRA.ICMDownload
	{
		#region Constructors
		
		
		public DownloadSTAR(CYMETRA.IDebugLog debugLog):base(debugLog)
		{
			filePath = string.Empty;
			receivedData = new List<int>();
			dataReceived = new AutoResetEvent(false);
			nbOfDataToReceived = 5;
			sizeOfFirmware = 0;
			canOpenFile = false;
			AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
		}

		/// <summary>
		/// In this constructor the file is opened at once, and CanLoadFile reports whether that
		/// succeeded; the parameterless constructor leaves it false.
		/// </summary>
		public DownloadSTAR(string filePath, CYMETRA.IDebugLog debugLog):base(debugLog)
		{
			this.filePath = filePath;
			receivedData = new List<int>();
			dataReceived = new AutoResetEvent(false);
			nbOfDataToReceived = 5;
			sizeOfFirmware = 0;
			string error;
			canOpenFile = this.OpenFile(filePath, out error);
			AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
		}
		#endregion
		
		#region Finalizer
		~DownloadSTAR()
		{
			Dispose(false);
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Only the explicit Dispose path closes the stream; the finalizer path marks the object
		/// disposed without touching managed members.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!this.disposed)
			{
				if(disposing)
				{
					if(fs != null)
						fs.Close();
				}
				disposed = true;
			}
		}
		#endregion
		#region ICMDownload Members
		/// <summary>
		/// Closes any stream opened earlier before opening the new one. On failure it clears
		/// canOpenFile, logs the exception and returns its message, but a success does not set
		/// canOpenFile itself.
		/// </summary>
		public bool OpenFile(string filePath, out string error)
		{
			error = string.Empty;
			try
			{
				if(fs != null)
					fs.Close();
				fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			}
			catch (Exception ex) 
			{
				canOpenFile = false;
				base.AddDebugLog(ex.Message,System.Environment.StackTrace);
				error = ex.Message;
				return false;
			}
			return true;
		}
		
		public bool HasSynchronisationFailed
		{
			get
			{
				// Always false for this downloader, since no synchronisation step is performed.
				return false;
			}
		}
		
		public int CurrentSizeDownloaded
		{
			get
			{
				return this.nbOfFirmwareBytesSend;
			}
		}

		public int SizeOfFirmware
		{
			get
			{
				return this.sizeOfFirmware;
			}
		}

		public bool CanLoadFile 
		{
			get
			{
				return this.canOpenFile;
			}
		}

		public void SetSerialPort( CYMETRA.ICMCom port )
		{
			com = port;
		}

		private void UpdateDownloadStatus(CYMETRA.eDownloadStep currentStep, string msg, int percent, bool isInProgress, bool displayError )
		{
			if( updateStatusDel != null )
				updateStatusDel(currentStep, msg, percent, isInProgress, displayError);
		}
		
		/// <summary>
		/// SetSerialPort must have been called first, because DownloadFirmware writes through com.
		/// CheckFile and CacheDataFile use File.OpenText, so a missing file throws out of this
		/// method instead of returning false.
		/// </summary>
		public bool StartDownload(string file, CYMETRA.eBaudRate baudRate, bool dontChangeBaudRate, 
		                          CYMETRA.DelUpdateDownloadStatus updateDel, CYMETRA.DelDisplayMessage displayMsg ) 
		{
			if(!CheckFile(file))
				return false;
			
			// The cached line lengths set SizeOfFirmware, which DownloadFirmware divides by, so
			// caching must come before the transfer.
			CacheDataFile(file);
			this.filePath = file;
			this.updateStatusDel = updateDel;
			// Reset so that CurrentSizeDownloaded and progress start from zero on every call.
			this.nbOfFirmwareBytesSend = 0;
			
			UpdateDownloadStatus(CYMETRA.eDownloadStep.synchro, "Downloading firmware...", 10, true, false);

			if( !DownloadFirmware() )
			{
				// A percent of -1 marks the failure to the status delegate.
				UpdateDownloadStatus(CYMETRA.eDownloadStep.synchro, "Downloading Firmware failed...", -1, false, false);
				return false;
			}

			UpdateDownloadStatus(CYMETRA.eDownloadStep.end, "Finishing Download...", 100, false, true);
			UpdateDownloadStatus(CYMETRA.eDownloadStep.end, "Download finished", 100, true, false );

			return true;
		}
		#endregion

		#region Protected members

		/// <summary>
		/// SizeOfFirmware counts characters per line without line terminators, matching what
		/// DownloadFirmware adds to its counter.
		/// </summary>
		protected void CacheDataFile(string filePath)
		{
			this.dataCache = new List<string>();
			
			using(StreamReader sr = File.OpenText(filePath)){
				this.sizeOfFirmware = 0;
				string strLine = sr.ReadLine();
				while(strLine != null) {
					this.sizeOfFirmware += strLine.Length;
					this.dataCache.Add(strLine);
					strLine = sr.ReadLine();
				}
			}
		}

		protected bool DownloadFirmware()
		{
			double currentProgress = 0;
			// Clearing happens before any line is written, so reply bytes that arrive during the
			// transfer are kept for the check below.
			receivedData.Clear();
			for(int i = 0; i < dataCache.Count; i++) 
			{
				string line = dataCache[i];
				
				if (!com.Write(line + "\r\n"))
				{
					this.AddDebugLog("Write error !", System.Environment.StackTrace);
					return false;
				}
				
				this.nbOfFirmwareBytesSend += line.Length;
				// Progress runs from 10 to 100. For example, with SizeOfFirmware 200 and 50
				// characters sent, the result is 10 + 90 * 0.25 = 32.5, which is passed on as 32.
				currentProgress = 10 + (90 * (this.nbOfFirmwareBytesSend/(double)this.SizeOfFirmware));
				
				if( this.updateStatusDel != null )
					this.updateStatusDel(CYMETRA.eDownloadStep.synchro, "Downloading firmware...", (int)currentProgress, true, false);
			}
			
			// Reset discards any stale signal, then the signal is raised again if the reply is
			// already complete; bytes already stored in receivedData are not cleared here.
			dataReceived.Reset();
			if (receivedData.Count >= nbOfDataToReceived) dataReceived.Set();

			// Waits at most ten seconds for AnalyzeByteDWNLD to collect nbOfDataToReceived bytes.
			if (!dataReceived.WaitOne(10000))
			{
				this.AddDebugLog("No response from module after download !",System.Environment.StackTrace);
				return false;
			}

			// The reply must be exactly five bytes in this fixed order. Any extra byte received
			// before the check makes the download fail, and the count of 5 here must agree with
			// nbOfDataToReceived.
			if ((receivedData.Count == 5) && (receivedData[0] == 0x4F && receivedData[1] == 0x4B && receivedData[2] == 0x3B && receivedData[3] == 0x0D && receivedData[4] == 0x0A))
				return true;
			else
			{
				this.AddDebugLog("Firmware download failed (bad response) !",System.Environment.StackTrace);
				return false;
			}
		}

		/// <summary>
		/// Stores each incoming byte and signals dataReceived once the count reaches
		/// nbOfDataToReceived, which wakes the wait in DownloadFirmware.
		/// </summary>
		public void AnalyzeByteDWNLD(int readByte)
		{
			receivedData.Add(readByte);
			if (receivedData.Count >= nbOfDataToReceived) dataReceived.Set();
		}
		
		/// <summary>
		/// Accepts the file only if the first record is S0, the later records are S1, S2 or S3, and
		/// an S7, S8 or S9 record is the last line. Any other prefix, a line shorter than two
		/// characters, or an end of file without such a record returns false.
		/// </summary>
		protected bool CheckFile( string filePath )
		{
			using(StreamReader sr = File.OpenText(filePath))
			{
				int cpt = 0;
				string line = sr.ReadLine();
				
				while (line != null)
				{
					if (line.Length < 2) return false;
					if (cpt == 0)
					{
						// Lines shorter than two characters, including an empty line, are
						// rejected above before Substring(0, 2) is called.
						if (line.Substring(0, 2) != "S0") return false;
					} 
					else if ((line.Substring(0, 2) == "S1") || (line.Substring(0, 2) == "S2") || (line.Substring(0, 2) == "S3"))
					{
						//Ok
					} 
					else if((line.Substring(0, 2) == "S7") || (line.Substring(0, 2) == "S8") || (line.Substring(0, 2) == "S9"))
					{
						// This extra read checks that nothing follows the termination record.
						if(sr.ReadLine() == null)
							return true;
					} 
					else return false;
					
					line = sr.ReadLine();
					cpt++;
				}
			}

			return false;
		}
		#endregion

		#region Private fields

		private bool disposed;
		private bool canOpenFile;
		private string filePath;
		private CYMETRA.ICMCom com;
		private FileStream fs;
		private int nbOfFirmwareBytesSend;
		private List<string> dataCache;
		private int sizeOfFirmware;
		private CYMETRA.DelUpdateDownloadStatus updateStatusDel;
		protected List<int> receivedData;
 		protected AutoResetEvent dataReceived;
		/// <summary>
		/// Both constructors set this to 5, the reply length that DownloadFirmware expects.
		/// </summary>
		protected int nbOfDataToReceived;
		#endregion
	}
	
	public interface IDownloadProducer323XB
	{
		int SizeOfFirmware { get; }
		bool CanLoadFile { get; }
		int NbPacket { get; }
		byte[] DataForPacket(int number);
	}

	public interface IDownloadProducerClock : IDownloadProducer323XB
	{
		List<FlashOperation> FlashOperations { get; set; }
		bool NeedUpdateClockSettings { get; }
		bool UpdateSettings();
		void Clear();
		void SetDataForPacket(byte[] page, int index);
	}

	public interface IDownloadProducerH8_2368
	{
		byte[] AddressForPacket(int number);
		byte[] DataForPacket(int number);
	}

	public interface ILoader
	{
		bool	Load(string filePath);
		UInt16	GetNbPacket();
		Packet	GetPacket(int index);
	}

	#region Enumerations

	/// <summary>
	/// Update is an alias of FirmwareUpgrade, so both have the value 0.
	/// </summary>
	public enum ePackageType { FirmwareUpgrade = 0, SettingsUpgrade, Na, Update = FirmwareUpgrade };
	public enum eFlashType { Integer = 0, Float, Na };
	public enum eFlashOp { NewData = 0, MoveData, ModifyData, ConvertData, Na };
	public enum eFirmwareFormat { LDR = 0, RBF, Na };
	public enum ProgrammationMode { UserMAT = 0, UserBootMAT, Na };

	/// <summary>Possible values for downloadable application type.</summary>
	public enum eDownloadAppType
	{
		/// <summary>Bootloader.</summary>
		Bootloader = 0,

		/// <summary>Application.</summary>
		Application,

		/// <summary>Not available.</summary>
		Na
	};

	/// <summary>
	/// The values follow declaration order, not the digit in the name: S5 is 4, S7 is 5, S8 is 6,
	/// S9 is 7 and Unk is 8.
	/// </summary>
	public enum eSCode
	{
		S0 = 0,
		S1,
		S2,
		S3,
		S5,
		S7,
		S8,
		S9,
		Unk
	}

	/// <summary>Possible exit code values.</summary>
	public enum eExitCode
	{
		/// <summary>No error.</summary>
		NoError = 0,

		/// <summary>Firmware file not found.</summary>
		FileNotFound = 1,

		/// <summary>Download failed.</summary>
		DownloadFailed = 2,

		/// <summary>Processor parameter is mandatory.</summary>
		ProcessorParamMissing = 3,

		/// <summary>File path parameter is mandatory.</summary>
		FilePathParamMissing = 4,

		/// <summary>Dowmload plugin not found.</summary>
		DownloadPluginNotFound = 5,

		/// <summary>Cannot open com port.</summary>
		CannotOpenComPort = 6,

		/// <summary>Cannot activate dowmload mode.</summary>
		ActivateDownloadFailed = 7,

		/// <summary>Incorrect parameter value.</summary>
		IncorrectParam = 8
	}

	/// <summary>Possible download step results.</summary>
	public enum eDownloadError
	{
		/// <summary>No error code.</summary>
		NO_ERROR = 0,

		/// <summary>Flash sector erase has failed.</summary>
		SECTOR_ERASE_ERROR = 1,

		/// <summary>Verification has failed.</summary>
		VERIFY_ERROR = 2,

		/// <summary>Target requested the page to be reflashed.</summary>
		REFLASH_PAGE = 3,

		/// <summary>Target requested the entire firmware to be reflashed.</summary>
		REFLASH_ALL = 4,

		/// <summary>Unknown error.</summary>
		ERROR = 5,

		/// <summary>
		/// Numbering jumps from 5 to 8 here, so 6 and 7 are not assigned to any member of this
		/// enumeration.
		/// </summary>
		SEND_PAGE_ERROR = 8,

		SEND_PAGE_TIMEOUT = 9,

		/// <summary>Flash device ID does not match.</summary>
		BAD_FLASH_ID = 10,

		/// <summary>Flash device is locked.</summary>
		CSM_LOCKED = 11,

		/// <summary>The address is not valid.</summary>
		INVALID_ADDRESS = 12,

		/// <summary>The program has failed.</summary>
		FAIL_PROGRAM = 13,

		/// <summary>A "zero" bit was returned from the target.</summary>
		ZERO_BIT_ERROR = 14,

		/// <summary>The precondition has failed.</summary>
		FAIL_PRECONDITION = 15,

		/// <summary>The erase operation has failed.</summary>
		FAIL_ERASE = 16,

		/// <summary>Compaction has failed.</summary>
		FAIL_COMPACT = 17,

		/// <summary>Precompaction has failed.</summary>
		FAIL_PRECOMPACT = 18,

		/// <summary>Checksum validation of a page has failed.</summary>
		CHECKSUM_ERROR = 19,  
	}
	#endregion
}
