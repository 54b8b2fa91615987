/*
 * Holds the values parsed from one record header by MonitoringRecord.AddRecordInfo; nothing
 * changes them after construction. BlockId is the index read from the header, and it is also the
 * record's key in MonitoringRecord's dictionary. The sampling, restart and count values are stored
 * exactly as parsed.
 */
using System;

namespace Logical3300Family
{
	public class MonitoringRecordInfo
	{
		private int blockId;
		private int format;
		private int samplingWarmUp;
		private int samplingLocked;
		private int restart;
		private int nbRecord;
		private DateTime timestamp;


		public MonitoringRecordInfo(int index, int format, int samplingWarmUp, int samplingLocked, int restart, int nbRecord, DateTime timestamp)
		{
			this.blockId = index;
			this.format = format;
			this.samplingWarmUp = samplingWarmUp;
			this.samplingLocked = samplingLocked;
			this.restart = restart;
			this.nbRecord = nbRecord;
			this.timestamp = timestamp;
		}

		public int BlockId
		{
			get { return this.blockId; }
		}
		public int Format
		{
			get { return this.format; }
		}
		public int SamplingWarmUp
		{
			get { return this.samplingWarmUp; }
		}
		public int SamplingLocked
		{
			get { return this.samplingLocked; }
		}
		public int Restart
		{
			get { return this.restart; }
		}
		public int NbRecord
		{
			get { return this.nbRecord; }
		}
		public DateTime TimeStamp
		{
			get { return this.timestamp; }
		}
	}
}
