/*
 * Collects monitoring frames in an in-memory holder and tells listeners when new data arrives.
 * Incoming lines reach OnMonitoring, which keeps only every Period-th call, checks the MON_DATA=
 * header, sends the payload to an optional binary file writer and passes the line to AddData.
 * AddData advances the elapsed time and stores the frame under the write lock, and GetLast and
 * GetRange read it back under the read lock. InitializeBufferSize must run first, because AddData
 * stores nothing while no holder exists. The enabled flag lives on the shared model, so
 * StartMonitoring and StopMonitoring gate OnMonitoring through it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using CYMETRA;

namespace Logical3300Family
{
	public class MonitoringInfos
	{
		/// <summary>
		/// Guards mDataHolder, plus the elapsedTime and iNbMonitoring updates in AddData; AddData
		/// and Clear take it exclusively, while GetLast and GetRange share it.
		/// </summary>
		private readonly ReadWriteLock monitorBufferLocker = new ReadWriteLock();

		/// <summary>
		/// These groups are passed to GetLast or GetRange, which append ElapsedTime to the list
		/// they receive, so a group grows by that one entry on first use.
		/// </summary>
		public List<eMonitorInfo> MonitorInfoAdev = new List<eMonitorInfo>(new eMonitorInfo[] { eMonitorInfo.AdevOven, eMonitorInfo.AdevOCXO, eMonitorInfo.AdevLaser });
		public List<eMonitorInfo> MonitorInfoAdevV2 = new List<eMonitorInfo>(new eMonitorInfo[] { eMonitorInfo.AdevOven, eMonitorInfo.AdevOCXO });
		public List<eMonitorInfo> MonitorInfoSelfMesure = new List<eMonitorInfo>(new eMonitorInfo[] { eMonitorInfo.AdevLaser, eMonitorInfo.AdevFreq });
		public List<eMonitorInfo> MonitorinfoAlarms = new List<eMonitorInfo>(new eMonitorInfo[] { eMonitorInfo.AlarmBit0_15, eMonitorInfo.AlarmBit16_31, eMonitorInfo.AlarmBit32_47, eMonitorInfo.AlarmBit48_63 });

		public List<eMonitorInfo> MonitorinfoAnalogDigitalPower = new List<eMonitorInfo>(new[] { eMonitorInfo.DigPowerInVoltage, eMonitorInfo.DigPowerInCurrent, eMonitorInfo.AnaPowerInVoltage, eMonitorInfo.AnaPowerInCurrent });
		public List<eMonitorInfo> MonitorinfoBatteryPSU = new List<eMonitorInfo>(new[] { eMonitorInfo.DCIn1Voltage, eMonitorInfo.DCIn2Voltage, eMonitorInfo.BattVoltage, eMonitorInfo.BattCurrent, eMonitorInfo.DCIn1Current, eMonitorInfo.DCIn2Current, eMonitorInfo.DCOutVoltage, eMonitorInfo.DCOutCurrent });
		public List<eMonitorInfo> MonitorinfoClockState = new List<eMonitorInfo>(new[] { eMonitorInfo.WarmUpStep });
		public List<eMonitorInfo> MonitorinfoCore2 = new List<eMonitorInfo>(new[] { eMonitorInfo.LockPeek, eMonitorInfo.LockRay, eMonitorInfo.RfPwrDACB, eMonitorInfo.Core2UnusedVal4, eMonitorInfo.Core2UnusedVal5, eMonitorInfo.Core2UnusedVal6, eMonitorInfo.DFBCurrent, eMonitorInfo.CoreCounter, eMonitorInfo.Core2Val8,
			eMonitorInfo.Core2Val9, eMonitorInfo.Core2Val10, eMonitorInfo.Core2Val11, eMonitorInfo.Core2Val12, eMonitorInfo.Core2Val13, eMonitorInfo.CbuCounter, eMonitorInfo.MnguCounter });
		public List<eMonitorInfo> MonitorinfoDFB24Bits = new List<eMonitorInfo>(new[] { eMonitorInfo.ZADCData, eMonitorInfo.FilteredOpticalPower, eMonitorInfo.PIDDFBTempSetPoint });
		public List<eMonitorInfo> MonitorinfoDFBV2 = new List<eMonitorInfo>(new[] { eMonitorInfo.DFBICorr, eMonitorInfo.DFBICoarseCorr, eMonitorInfo.DFBPIDICorr, eMonitorInfo.DFBTErrDFB1, eMonitorInfo.DFBTErrDFB2, eMonitorInfo.DFBITEC1, eMonitorInfo.DFBITEC2, eMonitorInfo.PIDDFBTempSetPoint });
		public List<eMonitorInfo> MonitorinfoIonPump = new List<eMonitorInfo>(new[] { eMonitorInfo.IonPumpVoltage, eMonitorInfo.IPUCurrent, eMonitorInfo.IPUPrimaryVoltage, eMonitorInfo.IPUPrimaryCurrent });
		public List<eMonitorInfo> MonitorinfoOcxo = new List<eMonitorInfo>(new[] { eMonitorInfo.OCXOPSUVoltage, eMonitorInfo.OCXOPSUCurrent });
		public List<eMonitorInfo> MonitorinfoOthers24Bits = new List<eMonitorInfo>(new[] { eMonitorInfo.Others0, eMonitorInfo.Others1, eMonitorInfo.Others2, eMonitorInfo.Others3 });
		public List<eMonitorInfo> MonitorinfoOven33xx = new List<eMonitorInfo>(new[] { eMonitorInfo.OvenTempFiltered, eMonitorInfo.OvenTempSetPoint, eMonitorInfo.OvenHeaterCurrent, eMonitorInfo.OvenHeaterVoltage, eMonitorInfo.OvenHeaterPower, eMonitorInfo.OvenHeaterResistance });
		public List<eMonitorInfo> MonitorinfoOven32xx = new List<eMonitorInfo>(new[] { eMonitorInfo.OvenTempFiltered, eMonitorInfo.OvenTempSetPoint, eMonitorInfo.OvenHeaterCurrent });
		public List<eMonitorInfo> MonitorinfoTemperature = new List<eMonitorInfo>(new[] { eMonitorInfo.TempOCXO, eMonitorInfo.TempDFBDriver, eMonitorInfo.TempAnalogPower, eMonitorInfo.TempDigitalPower });
		public List<eMonitorInfo> MonitorinfoYk = new List<eMonitorInfo>(new[] { eMonitorInfo.Yk0, eMonitorInfo.Yk1, eMonitorInfo.Yk2, eMonitorInfo.Yk3 });
		public List<eMonitorInfo> MonitorinfoZk = new List<eMonitorInfo>(new[] { eMonitorInfo.Zk0, eMonitorInfo.Zk1, eMonitorInfo.Zk2, eMonitorInfo.Zk3, eMonitorInfo.Zk4, eMonitorInfo.Zk5, eMonitorInfo.Zk6, eMonitorInfo.Zk7, eMonitorInfo.Zk8, eMonitorInfo.Zk9, eMonitorInfo.Zk10, eMonitorInfo.Zk11, eMonitorInfo.Zk12, eMonitorInfo.Zk13, eMonitorInfo.Zk14, eMonitorInfo.Zk15, eMonitorInfo.AtomicFlux });

		private IDebugLog debugLog = null;
		private IModel model = null;

		/// <summary>
		/// Decimation factor: only every iPeriod-th frame given to OnMonitoring is kept, and each
		/// kept full frame advances elapsedTime by iPeriod seconds.
		/// </summary>
		private int iPeriod = 1;
		private int iCountPeriod = 0;

		private int iNbMonitoring = 0;
		private int iNbErrors = 0;

		private DateTime startTime;
		/// <summary>
		/// This is the sum of the per-frame periods, not wall-clock time; its TotalSeconds is
		/// stored with each frame as its time stamp.
		/// </summary>
		private TimeSpan elapsedTime;

		/// <summary>
		/// Non-null only while logging to a file; GetMonitoringFilePath and GetFileSize report the
		/// writer instead of the loaded file while it exists.
		/// </summary>
		private BinaryMonitoringWriter binWriter = null;

		/// <summary>
		/// When false, AddData still stores frames but SendNotification raises no event.
		/// </summary>
		public bool NotifyChange = true;

		private string _loadedFile = string.Empty;
		private string _loadedArchive = string.Empty;
		private long mArchiveEntrySize = 0;
		/// <summary>
		/// Cached by SetFileSize; a non-zero value also makes SendNotification fire only on every
		/// 25th frame.
		/// </summary>
		private long _loadedFileSize = 0;

		/// <summary>
		/// Null until InitializeBufferSize runs; until then AddData drops frames, and GetLast and
		/// GetRange return zeros or empty lists.
		/// </summary>
		private MonitoringHolder mDataHolder = null;

		public MonitoringInfos(IModel model, IDebugLog debugLog)
		{
			this.model = model;
			this.debugLog = debugLog;

			this.binWriter = null;

			this.iNbMonitoring = 0;
			this.iNbErrors = 0;

			this.iPeriod = 1;
			this.iCountPeriod = 0;

			this.model.MonitoringEnabled = false;

			this.startTime = DateTime.Now;

			this.elapsedTime = new TimeSpan(0, 0, 0);
		}

		/// <summary>
		/// Si limitedBuffer, ne conserve que les Globals.MonitoringBuffer dernières mesures
		/// sinon, conserve toutes les mesures
		/// </summary>
		/// <param name="limitedBuffer"></param>
		public void InitializeBufferSize(bool limitedBuffer)
		{
			this.iNbMonitoring = 0;
			this.iNbErrors = 0;

			this.elapsedTime = new TimeSpan(0, 0, 0);

			// The live holder keeps only the last Globals.MonitoringBuffer frames, and the archive
			// holder keeps every frame; frames in the previous holder are dropped.
			if (limitedBuffer)
				mDataHolder = new LiveMonitoringHolder(Globals.MonitoringBuffer);
			else
				mDataHolder = new ArchiveMonitoringHolder();
		}

		/// <summary>
		/// Purge des mesures stockées en mémoire
		/// </summary>
		public void Clear()
		{
			this.iNbMonitoring = 0;
			this.iNbErrors = 0;

			this.elapsedTime = new TimeSpan(0, 0, 0);

			monitorBufferLocker.EnterWriteLock();
			try
			{
				if (mDataHolder != null)
					mDataHolder.Clear();
			}
			finally
			{
				monitorBufferLocker.ExitWriteLock();
			}

			// Handlers run synchronously on the caller's thread after the write lock is released,
			// so they can read the emptied holder.
			if (AllMeasureCleared != null)
			{
				foreach (MonitoringInfoChangedEventHandler del in AllMeasureCleared.GetInvocationList())
					del.Invoke();
			}
		}

		public void Refresh()
		{
			MonitoringInfoChangedEventHandler infoChanged = InfoChanged;
			if (infoChanged != null)
			{
				// Handlers run on a new thread, so Refresh returns without waiting for them.
				Thread thread = new Thread(delegate()
				{
					foreach (MonitoringInfoChangedEventHandler del in infoChanged.GetInvocationList())
						del.Invoke();
				});
				thread.Name = "ChangeInfonotifierThread";
				thread.Start();
			}
		}

		protected void AddDebugLog(string description, string stackTrace)
		{
			if (debugLog == null)
				return;
			string source = "Logical3300Family";
			this.debugLog.AddLog(DateTime.Now, source, description, stackTrace);
		}

		public int Period
		{
			get
			{
				return this.iPeriod;
			}
			set
			{
				this.iPeriod = value;
			}
		}

		public int Version { get; set; }

		public uint LastMNGUCounter { get; set; }

		public bool IsFirst { get; set; }

		public long ArchiveEntrySize
		{
			set
			{
				mArchiveEntrySize = value;
			}
		}

		/// <summary>
		/// Chemin d'accès au fichier archive chargé
		/// </summary>
		public string LoadedFile
		{
			get { return _loadedFile; }
			// Setting the path drops the cached size, so GetFileSize reads the length again and
			// notifications stop being throttled until SetFileSize runs.
			set
			{
				_loadedFile = value;
				_loadedFileSize = 0;
			}
		}

		/// <summary>
		/// Mise à jour de la taille totale du fichier archive chargé
		/// </summary>
		/// <param name="loadedFile"></param>
		public void SetFileSize(string loadedFile)
		{
			_loadedFile = loadedFile;
			// FileInfo.Length throws if the file does not exist.
			_loadedFileSize = new FileInfo(_loadedFile).Length;
		}

		public bool Enabled
		{
			get
			{
				return this.model.MonitoringEnabled;
			}
			set
			{
				this.model.MonitoringEnabled = value;
			}
		}

		public int NbMonitoring
		{
			get
			{
				return this.iNbMonitoring;
			}
			set
			{
				this.iNbMonitoring = value;
			}
		}

		public DateTime StartTime
		{
			get
			{
				return this.startTime;
			}
			set
			{
				this.startTime = value;
			}
		}

		public TimeSpan ElapsedTime
		{
			get
			{
				return this.elapsedTime;
			}
		}

		public string GetMonitoringFilePath()
		{
			if (this.binWriter == null)
				return _loadedFile;
			return this.binWriter.FilePath;
		}

		public long GetFileSize()
		{
			if (this.binWriter == null)
			{
				// Without a writer, the result depends on the path. A .dat extension (compared
				// case-sensitively) returns the ArchiveEntrySize value, and a name containing
				// Flash_Index_ reports 0. A cached SetFileSize value is returned as it is;
				// otherwise the length is read from disk on each call. An empty or blank path
				// gives 0.
				if (_loadedFile.Trim().Length > 0)
				{
					string extenstion = Path.GetExtension(_loadedFile);

					if (extenstion.Equals(".dat"))
					{
						return mArchiveEntrySize;
					}
					else if (_loadedFile.Contains("Flash_Index_"))
					{
						return 0;
					}
					else if (_loadedFileSize > 0)
					{
						return _loadedFileSize;
					}

					return new FileInfo(_loadedFile).Length;
				}
				return 0;
			}
			return this.binWriter.FileSize;
		}

		public bool EnableMonitoring(bool enable, int period, string filePath, out string error)
		{
			// The stop branch leaves error empty, while a successful start sets it to OK.
			error = string.Empty;
			if (enable)
			{
				return StartMonitoring(period, filePath, out error);
			}
			else
			{
				StopMonitoring();
				return true;
			}
		}

		private bool StartMonitoring(int period, string filePath, out string error)
		{
			this.iPeriod = period;
			this.iCountPeriod = 0;
			bool rep = true;
			error = "OK";

			// A path of two characters or fewer means no file logging, so frames are only kept in
			// memory.
			if (filePath.Length > 2)
			{
				binWriter = new BinaryMonitoringWriter(this.debugLog);
				rep = binWriter.StartLogging(filePath, period, out error);
			}

			// The counters and start time are reset only after logging has started; after a failed
			// start, monitoring stays disabled and the previous values remain.
			if (rep)
			{
				this.model.MonitoringEnabled = true;
				this.iNbMonitoring = 0;
				this.iNbErrors = 0;

				this.startTime = DateTime.Now;

				this.elapsedTime = new TimeSpan(0, 0, 0);

				return true;
			}
			else
				return false;
		}

		internal void StopMonitoring()
		{
			// Clearing the flag first makes OnMonitoring drop any later frame before the writer is
			// stopped and released.
			this.model.MonitoringEnabled = false;

			if (this.binWriter != null)
			{
				this.binWriter.StopLogging();
			}
			this.binWriter = null;
		}

		public void OnMonitoring(string message)
		{
			if (!model.MonitoringEnabled)
				return;

			// The counter moves before the empty check, so an empty message still uses up a slot.
			// For example, with iPeriod 3, calls 1 and 2 return here and call 3 is processed.
			iCountPeriod++;
			if (iCountPeriod < iPeriod)
				return;

			iCountPeriod = 0;

			if (string.IsNullOrEmpty(message))
				return;

			// A line without the header counts as an error and is neither written nor stored.
			if (!message.StartsWith("MON_DATA="))
			{
				iNbErrors++;
				AddDebugLog("Bad formatted Spontaneous (Invalid Header)", Environment.StackTrace);
			}
			else
			{
				if (this.binWriter != null)
				{
					// The file receives the untrimmed payload after the 9-character header, while
					// the holder receives the whole trimmed line, header included.
					this.binWriter.AddString(message.Substring(9, message.Length - 9));
				}
				AddData(message.TrimEnd(), true);					//full monitoring
			}
		}

		/// <summary>
		/// Ajoute une trame de monitoring
		///		- compile la trame en InfoValues
		///		- puis appelle AddValue du <see cref="MonitoringHolder"/>
		/// </summary>
		public void AddData(string data, bool full)
		{
			if (mDataHolder == null)
				return;

			monitorBufferLocker.EnterWriteLock();
			try
			{
				if (full)
				{
					// Full live frames are taken as iPeriod seconds apart; for example, iPeriod 5
					// adds 5 s per stored frame.
					elapsedTime += new TimeSpan(0, 0, iPeriod);
				}
				else
				{
					// Other frames carry their own period: the four hex characters at offset 13
					// become a 16-bit value in seconds. A zero value counts as 1 s, so time still
					// moves forward.
					int period = ByteConvert.BytesToUInt16(HexaHelper.HexStr2Bytes(data.Substring(13, 4), 4), true);
					if (period != 0)
					{
						elapsedTime += new TimeSpan(0, 0, period);
					}
					else
					{
						elapsedTime += new TimeSpan(0, 0, 1);
					}
				}

				// Only one trailing semicolon is removed.
				if (data.EndsWith(";"))
					data = data.Remove(data.Length - 1);

				if (mDataHolder.AddNew(data, full, elapsedTime.TotalSeconds))
				{
					iNbMonitoring++;
				}
				else
					AddDebugLog("Failed to increase monitoring memory capacity of a the monitoring holder", Environment.StackTrace);
			}
			finally
			{
				monitorBufferLocker.ExitWriteLock();
			}

			// Notification happens outside the lock, after the frame count has been updated.
			SendNotification();
		}

		/// <summary>
		/// Because this method is async void, AddData does not wait for the handlers and cannot
		/// catch their exceptions.
		/// </summary>
		private async void SendNotification()
		{
			if (!NotifyChange)
				return;

			//Si lit une file, mise à jour tous les 25 monotorings
			if (_loadedFileSize > 0)
			{
				// While a file with a cached size is being read, only frame counts 25, 50, 75 and
				// so on notify; live monitoring notifies on every frame.
				if (iNbMonitoring % 25 > 0)
					return;
			}
				
			await Task.Run(() =>
			{
				NextMonitoringEventHandler nextMonitoring = NextMonitoring;
				if (nextMonitoring != null)
				{
					foreach (NextMonitoringEventHandler del in nextMonitoring.GetInvocationList())
						del.Invoke();
				}

				// Received also requires monitoring to be enabled, so frames added while it is off
				// raise NextMonitoring alone.
				MonitoringInfoChangedEventHandler received = this.Received;
				if (received != null && this.model.MonitoringEnabled)
				{
					foreach (MonitoringInfoChangedEventHandler del in received.GetInvocationList())
						del.Invoke();
				}
			});
		}

		/// <summary>
		/// Accéder à la dernière st.Value de chacun des signaux demandés
		/// </summary>
		/// <returns>dictionnaire contenant les dernières mesures de chaque signal demandé</returns>
		public Dictionary<eMonitorInfo, float> GetLast(List<eMonitorInfo> info)
		{
			//A chaque construction de l'ihm, le ElapsedTime est demandé
			if (!info.Contains(eMonitorInfo.ElapsedTime))
				info.Add(eMonitorInfo.ElapsedTime);

			// The caller's list has already been modified here. Each signal starts at 0 so that a
			// missing holder yields zeros, and a duplicate entry in info makes Dictionary.Add
			// throw.
			Dictionary<eMonitorInfo, float> retVal = new Dictionary<eMonitorInfo, float>();
			info.ForEach(s => retVal.Add(s, 0.0f));

			if (mDataHolder != null)
			{
				monitorBufferLocker.EnterReadLock();
				try
				{
					// All signals are read under one read lock, so every value comes from the same
					// holder state.
					info.ForEach(s => retVal[s] = mDataHolder.GetLast(s));
				}
				finally
				{
					monitorBufferLocker.ExitReadLock();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Accéder à toutes les valeurs contenues dans le DataHolder pour chacun des signaux demandés
		/// </summary>
		/// <returns></returns>
		public Dictionary<eMonitorInfo, List<float>> GetRange(List<eMonitorInfo> info)
		{
			//A chaque construction de l'ihm, le ElapsedTime est demandé
			if (!info.Contains(eMonitorInfo.ElapsedTime))
				info.Add(eMonitorInfo.ElapsedTime);

			Dictionary<eMonitorInfo, List<float>> retVal = new Dictionary<eMonitorInfo, List<float>>();
			info.ForEach(s => retVal.Add(s, new List<float>()));

			if (mDataHolder != null)
			{
				monitorBufferLocker.EnterReadLock();
				try
				{
					// AddRange copies the values into a new list for each signal, so later frames
					// do not change what the caller received.
					info.ForEach(s => retVal[s].AddRange(mDataHolder.GetRange(s)));
				}
				finally
				{
					monitorBufferLocker.ExitReadLock();
				}
			}

			return retVal;
		}

		#region Events

		/// <summary>
		/// Received and NextMonitoring are raised from a thread-pool task, InfoChanged from a
		/// dedicated thread in Refresh, and AllMeasureCleared synchronously in Clear.
		/// </summary>
		public event MonitoringInfoChangedEventHandler Received;
		public event NextMonitoringEventHandler NextMonitoring;

		public event MonitoringInfoChangedEventHandler InfoChanged;
		public event MonitoringInfoChangedEventHandler AllMeasureCleared;
		#endregion
	}
}
