using System;
using System.Collections.Generic;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Clean version of Monitoring. Give information to upper layers
    /// </summary>
    public class MonitoringInfos : IMonitoringInfos
    {
        private IDebugLog debugLog;
        /// <summary>
        /// A delegate type for hooking up monitoring notifications.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A MonitoringEventArgs that contains the list of enabled/disabled monitoring ids in the event data.</param>
        public static event MonitoringReceivedEventHandler Received;

        /// <summary>
        /// A delegate type for hooking up monitoring info change notifications.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A MonitoringEventArgs that contains the number of monitoring datas received, number of errors, elapsed time</param>
        public static event MonitoringInfoChangedEventHandler InfoChanged;

        /// <summary>
        /// A delegate type for hooking up monitoring clear notifications.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A MonitoringEventArgs that contains the number of monitoring datas received, number of errors, elapsed time</param>
        public static event MonitoringAllMeasuresClearedEventHandler AllMeasureCleared;

        /// <summary>
        /// A delegate type for hooking up load file notification.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs without data</param>
        public static event MonitoringFileLoadedEventHandler FileLoaded;

        private MonitoringConverter converter;
        private ICMCom comm;
        private IModel model;
        /// <summary>
        /// Counts received packets; only every iPeriod-th packet is recorded.
        /// </summary>
        private int iPeriod;        // Given by hmi
        private int iCountPeriod;
        private int iNbMonitoring;
        private int iNbErrors;
        private DateTime startTime;
        private TimeSpan elapsedTime;
        private BinaryMonitoringWriter binWriter;
        private List<double>[] monitorData;
        private List<double> xValues;

        /// <summary>
        /// Constructor
        /// </summary>
        public MonitoringInfos(ICMCom comm, IModel model, IDebugLog debugLog)
        {
            this.debugLog = debugLog;

            this.comm = comm;
            this.model = model;

            binWriter = null;

            iNbMonitoring = 0;
            iNbErrors = 0;
            iPeriod = 1;
            iCountPeriod = 0;
            model.MonitoringEnabled = false;
            converter = new MonitoringConverter(debugLog);

            // Create list
            monitorData = new List<double>[41];
            // 41 slots, indexed by casting eMonitorInfo, so every enum value used for an index
            // must be below 41.
            for (int i = 0; i < monitorData.Length; i++) monitorData[i] = new List<double>();
            xValues = new List<double>();
            
            startTime = DateTime.Now;

            elapsedTime = new TimeSpan();

            // hook the Monitoring comm event
            comm.SpontaneousReceived += new CYMETRA.SpontaneousEventHandler(OnMonitoring);
        }

        public MonitoringConverter Converter
        {
            get
            {
                return converter;
            }
        }

        /// <summary>
        /// Clear informations
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < monitorData.Length; i++) monitorData[i].Clear();
            xValues.Clear();

            iNbMonitoring = 0;
            iNbErrors     = 0;

            // The event reports a zero elapsed time even though the elapsedTime field itself is
            // not reset here.
            if (AllMeasureCleared != null) AllMeasureCleared.Invoke(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, new TimeSpan(), model.MonitoringEnabled));
        }

        /// <summary>
        /// Set the monitoring file is loaded
        /// </summary>
        public void SetFileLoaded()
        {
            if (FileLoaded != null)
                FileLoaded.Invoke(this, new EventArgs());
        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            if (debugLog == null)
                return;

            // Get Plugin Name
            string pluginName = "Logical4300Family";
            debugLog.AddLog(DateTime.Now, pluginName, description, stackTrace);
        }

        
        /// <summary>
        /// Monitoring Interval in seconds. Can be 1, 10 or 60
        /// </summary>
        public int Period
        {
            get { return iPeriod; }
            set { iPeriod = value; }
        }

        /// <summary>
        /// Indicates whether the monitoring is enabled or not
        /// </summary>
        public bool Enabled
        {
            get { return model.MonitoringEnabled; }
            set { model.MonitoringEnabled = value; }
        }

        /// <summary>
        /// Nb monitoring datas
        /// </summary>
        public int NbMonitoring
        {
            get { return iNbMonitoring; }
        }

        /// <summary>
        /// Nb monitoring parsing errors
        /// </summary>
        public int NbErrors
        {
            get { return iNbErrors; }
        }

        /// <summary>
        /// Monitoring start time
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
        }

        /// <summary>
        /// Elapsed time except paused time
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get { return elapsedTime; }
        }
        #region Common behaviour function
        /// <summary>
        /// Get file path
        /// </summary>
        /// <returns>The file path</returns>
        public string GetMonitoringFilePath()
        {
            if (binWriter == null)
            {
                return string.Empty;
            }

            return this.binWriter.FilePath;
        }

        /// <summary>
        /// Get file size
        /// </summary>
        /// <returns></returns>
        public long GetFileSize()
        {
            if (binWriter == null)
            {
                return 0;
            }

            return this.binWriter.FileSize;
        }

        /// <summary>
        /// Enable or disable monitoring
        /// </summary>
        /// <param name="enable">True or False</param>
        /// <param name="period">The period 1, 10 or 60 seconds</param>
        /// <param name="filePath">The file path to save</param>
        /// <returns>True if success, otherwise false</returns>
        public bool EnableMonitoring(bool enable, int period, string filePath, out string error)
        {
            if (enable)
            {
                // Set the monitoring period
                this.iPeriod = period;
                // Starting the count at the period means the very next packet is recorded at once
                // instead of after a full period.
                this.iCountPeriod = iPeriod;

                // Create the binary monitoring writer
                // File Logging
                this.binWriter = new BinaryMonitoringWriter(debugLog);
                // Counters are reset and monitoring enabled only once the file has been opened; on
                // failure, error comes from StartLogging and monitoring stays off.
                if (this.binWriter.StartLogging(filePath, out error))
                {
                    // Enable/Disable monitoring
                    iNbMonitoring = 0;
                    iNbErrors = 0;
                    model.MonitoringEnabled = true;
                    startTime = DateTime.Now;
                    elapsedTime = new TimeSpan(0, 0, 0);

                    // Clear monitoring measures, counters
                    this.Clear();

                    // Warn of monitoring enabling
                    if (MonitoringInfos.InfoChanged != null)
                    {
                        MonitoringInfos.InfoChanged(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, new TimeSpan(), model.MonitoringEnabled));
                    }

                    error = string.Empty;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                
                // close logging
                if (this.binWriter != null)
                {
                    this.binWriter.StopLogging();
                }
                // Enable/Disable monitoring
                model.MonitoringEnabled = false;
                // The start time is reset on disable too, so StartTime reflects the last state
                // change.
                startTime = DateTime.Now;
                elapsedTime = new TimeSpan(0, 0, 0);

                // Warn of monitoring disabling
                if (MonitoringInfos.InfoChanged != null)
                {
                    MonitoringInfos.InfoChanged(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, new TimeSpan(), model.MonitoringEnabled));
                }

                error = string.Empty;
                return true;
            }

        }

        /// <summary>
        /// Monitoring Received Function
        /// </summary>
        /// <param name="sender">Program which is sending the notification</param>
        /// <param name="e">Incoming event</param>
        public void OnMonitoring(object sender, CommEventArgs e)
        {
            if (model.MonitoringEnabled == false)
            {
                // Monitoring disabled, stop
                return;
            }

            // Monitoring is activated

            // Manage the monitoring period (for now, 1s given by the firmware)
            iCountPeriod++;
            // Every packet adds one second, including skipped ones, because the firmware sends one
            // packet per second.
            elapsedTime = elapsedTime.Add(new TimeSpan(0, 0, 1));
            // With a period of 10, nine packets are skipped and the tenth is checked and recorded.
            if (iCountPeriod < iPeriod)
            {
                // Wait for polling time
                return;
            }
            // The counter is reset before validation, so a bad packet still uses up its period
            // slot.
            iCountPeriod = 0;

            byte[] msg = e.RawBinMessage;

            // Check the format of binary packet
            if (msg == null)
            {
                iNbErrors++;
                SendNotification();
                // Log
                AddDebugLog("Bad formatted Binary Spontaneous (null)", Environment.StackTrace);
                return;
            }

            // The header is five fixed bytes; the fifth byte, 0x1B (27), is the data length.
            if (msg.Length < 5 || msg[0] != 0x24 || msg[1] != 0x4D || msg[2] != 0x20 || msg[3] != 0x00 || msg[4] != 0x1B) // 27 Message Data Length
            {
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad formatted Binary Spontaneous (Invalid Header)", Environment.StackTrace);
                return;
            }

            // The full packet is 27 + 32 = 59 bytes, which covers the highest index, 56, read by
            // the converter.
            if (msg.Length != 59) // 27 Message Data Length + 32
            {
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad length Binary Spontaneous (Invalid length)", Environment.StackTrace);
                return;
            }

            // The packet must end with CR LF (13, 10) at the last two positions.
            if (msg[57] != 13 || msg[58] != 10) // End of packet sequence
            {
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad end of Binary Spontaneous", Environment.StackTrace);
                return;
            }

            // Write binary data into the file
            binWriter.WriteData(msg);

            // Add monitoring data
            this.AddData(msg);

            // Send notification of data received
            SendNotification();
        }

        // Add monitoring data
        public void AddData(byte[] data)
        {
            // Update infos data with new packet            
            converter.SetMonitoringData(data);

            try
            {
                // Monitored Values
                xValues.Add(iNbMonitoring * iPeriod);
                monitorData[(int)eMonitorInfo.IOcxoReal].Add(converter.IOCXO);
                monitorData[(int)eMonitorInfo.AdcErrors].Add(converter.ADCErrors);
                monitorData[(int)eMonitorInfo.PIStatus].Add(converter.PIStatus);
                monitorData[(int)eMonitorInfo.PPSPhase].Add(converter.PPSPhase);
                monitorData[(int)eMonitorInfo.YPI].Add(converter.YPI);
                monitorData[(int)eMonitorInfo.FilteredPhase].Add(converter.FilteredPhase);
                monitorData[(int)eMonitorInfo.AdevIOcxo].Add(converter.AdevIOCXO);
                monitorData[(int)eMonitorInfo.Alarms].Add(converter.Alarms);
                monitorData[(int)eMonitorInfo.DSPFlag].Add(converter.DSPFlag);
                monitorData[(int)eMonitorInfo.ExpAvgDAC].Add(converter.ExpAvgDAC);
                monitorData[(int)eMonitorInfo.Flags].Add(converter.Flags);
                monitorData[(int)eMonitorInfo.AdevPhase].Add(converter.AdevPhase);
                monitorData[(int)eMonitorInfo.FPGAErrors].Add(converter.FPGAErrors);
                monitorData[(int)eMonitorInfo.ATDCFilteredOffset].Add(converter.ATDCFilteredOffset);
                monitorData[(int)eMonitorInfo.ATDCOffset].Add(converter.ATDCOffset);
                monitorData[(int)eMonitorInfo.IOcxoMean].Add(converter.IOCXOFiltered);
            }
            catch (Exception ex)
            {
                // Log
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            // Incremented even when adding a series failed, so the X values keep advancing.
            iNbMonitoring++;            
        }

        /// <summary>
        /// Send notification of monitoring data received
        /// </summary>
        private void SendNotification()
        {
            if (Received != null)
                Received.Invoke(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, elapsedTime, model.MonitoringEnabled));
        }

        /// <summary>
        /// returns monitoring data list
        /// </summary>
        /// <param name="info">monitor info</param>
        /// <returns>data list</returns>
        public List<double> GetYValues(eMonitorInfo info)
        {
            return this.monitorData[(int)info];
        }

        /// <summary>
        /// return time in s
        /// </summary>
        /// <returns>time</returns>
        public List<double> GetXValues()
        {            
            return xValues;
        }

       
        public double GetLastYValue(eMonitorInfo info)
        {
            List<double> list = this.monitorData[(int)info];
            // Throws if the series is empty; callers must check that data exists first.
            return list[list.Count - 1];
        }

        public double GetLastXValue()
        {
            // Uses the current period, so the value is wrong for earlier samples if the period has
            // changed since they were recorded.
            return (monitorData[0].Count * this.iPeriod);
        }
        #endregion


    }
}
