using System;
using System.Collections.Generic;
using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Class that manages monitoring
    /// </summary>
    public class MonitoringInfos
    {
        /// <summary>
        /// Reference to the debug log
        /// </summary>
        private IDebugLog debugLog;

        /// <summary>
        /// Converter from monitoring information to eng value
        /// </summary>
        private MonitoringConverter converter;

        /// <summary>
        /// Reference to the Model
        /// </summary>
        private IModel model;

        /// <summary>
        /// Nb of monitoring receive before doing something
        /// </summary>
        private int iPeriod;

        /// <summary>
        /// Internal count used to know when we are receiving the iPeriod monitoring
        /// </summary>
        private int iCountPeriod;

        /// <summary>
        /// Nb of monitoring done
        /// </summary>
        private int iNbMonitoring;

        /// <summary>
        /// Nb of errors
        /// </summary>
        private int iNbErrors;

        /// <summary>
        /// Time of start of monitoring (not taking into account the period)
        /// </summary>
        private DateTime startTime;

        /// <summary>
        /// Elapsed time of monitoring (taking into account the period)
        /// </summary>
        private TimeSpan elapsedTime;

        /// <summary>
        /// Binary data record
        /// </summary>
        private BinaryMonitoringWriter binWriter;
        
        /// <summary>
        /// internal storage of data: Y value
        /// </summary>
        private List<double>[] monitorData;

        /// <summary>
        /// internal storage of data: X time index
        /// </summary>
        private List<double> xValues;
        
        /// <summary>
        /// Monitoring Received event
        /// </summary>
        public event MonitoringReceivedEventHandler Received;

        /// <summary>
        /// Monitoring Info Changed event
        /// </summary>
        public event MonitoringInfoChangedEventHandler InfoChanged;

        /// <summary>
        /// All measure cleared event
        /// </summary>
        public event MonitoringAllMeasuresClearedEventHandler AllMeasureCleared;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comm"></param>
        /// <param name="model"></param>
        /// <param name="debugLog"></param>
        public MonitoringInfos(ICMCom comm, IModel model, IDebugLog debugLog)
        {
            this.debugLog = debugLog;
            this.model = model;
            binWriter = null;
            iNbMonitoring = 0;
            iNbErrors = 0;
            iPeriod = 1;
            iCountPeriod = 0;
            model.MonitoringEnabled = false;
            converter = new MonitoringConverter(model, debugLog);

            // One list per monitored value, indexed by the eMonitorInfo value cast to int; 50
            // slots is the number of series AddData fills, so adding a series to the enum needs a
            // bigger array here.
            monitorData = new List<double>[50];
            for (int i = 0; i < monitorData.Length; i++)
                monitorData[i] = new List<double>();

            xValues = new List<double>();
            startTime = System.DateTime.Now;
            elapsedTime = new TimeSpan();

            // Frames arrive on the comm event, not the UI thread, and are ignored until
            // MonitoringEnabled is set by EnableMonitoring.
            comm.SpontaneousReceived += new SpontaneousEventHandler(OnMonitoring);
        }

        /// <summary>
        /// returns reference to the converter
        /// </summary>
        public MonitoringConverter Converter
        {
            get
            {
                return converter;
            }
        }

        /// <summary>
        /// Clear stored data
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < monitorData.Length; i++)
                monitorData[i].Clear();

            xValues.Clear();
            
            iNbMonitoring = 0;
            iNbErrors = 0;

            if (AllMeasureCleared != null)
            {
                // Elapsed time is reported as zero because the stored data was just emptied;
                // elapsedTime itself is not reset here.
                AllMeasureCleared(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, new TimeSpan(), model.MonitoringEnabled));
            }
        }

        /// <summary>
        /// Adds an entry in the debug log (if available)
        /// </summary>
        /// <param name="description">description of the log</param>
        /// <param name="stackTrace">stack trace when log happened</param>
        protected void AddDebugLog(string description, string stackTrace)
        {
            if (debugLog == null)
                return;

            string message = "Logical3230BFamily";
            // Every entry is tagged with this plugin's name so it can be told apart in a shared
            // log.
            debugLog.AddLog(
                System.DateTime.Now,
                message,
                description,
                stackTrace);
        }

        /// <summary>
        /// Period of expected monitoring
        /// </summary>
        public int Period
        {
            get
            {
                return iPeriod;
            }
            set
            {
                iPeriod = value;
            }
        }

        /// <summary>
        /// Indicates whether or not the monitoring are enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return model.MonitoringEnabled;
            }
            set
            {
                model.MonitoringEnabled = value;
            }
        }

        /// <summary>
        /// Nb of monitoring done
        /// </summary>
        public int NbMonitoring
        {
            get
            {
                return iNbMonitoring;
            }
        }

        /// <summary>
        /// Nb of errors
        /// </summary>
        public int NbErrors
        {
            get
            {
                return iNbErrors;
            }
        }

        /// <summary>
        /// Start time of monitoring (doesnt take into account the period)
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
            }
        }

        /// <summary>
        /// Elapsed times : time taking the period into account
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get
            {
                return elapsedTime;
            }
        }

        /// <summary>
        /// Returns full path of monitoring file
        /// </summary>
        public string GetMonitoringFilePath()
        {
            if (binWriter == null)
                return string.Empty;

            return binWriter.FilePath;
        }

        /// <summary>
        /// Get the current file size
        /// </summary>
        public long GetFileSize()
        {
            if (binWriter == null)
                return 0;

            return binWriter.FileSize;
        }

        /// <summary>
        /// Method to enable monitoring
        /// </summary>
        /// <param name="enable">enable (true) or disable(false) monitoring</param>
        /// <param name="period">monitoring period</param>
        /// <param name="filePath">Monitoring file path</param>
        public bool EnableMonitoring(bool enable, int period, string filePath)
        {
            if (enable)
            {
                iPeriod = period;
                // Starting the count at the period makes the very first frame after enabling pass
                // the period test, so sample 0 is recorded at once instead of after a full period.
                iCountPeriod = iPeriod;

                binWriter = new BinaryMonitoringWriter(debugLog);

                // Counters, start time and stored data are reset only when the file opened; on
                // failure the previous state and any older writer's data stay untouched and
                // monitoring stays off.
                if (binWriter.StartLogging(filePath, period))
                {
                    iNbMonitoring = 0;
                    iNbErrors = 0;
                    model.MonitoringEnabled = true;
                    startTime = System.DateTime.Now;
                    elapsedTime = new TimeSpan(0, 0, 0);
                    // Clear also fires AllMeasureCleared so charts drop their old points before
                    // InfoChanged reports the new run.
                    Clear();

                    if (InfoChanged != null)
                    {
                        InfoChanged(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, new TimeSpan(), model.MonitoringEnabled));
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // flush data that has not been commit
                if (binWriter != null)
                    binWriter.StopLogging();

                model.MonitoringEnabled = false;
                // Start time and elapsed time are reset on stop too, but the counters are kept so
                // the last run's totals remain readable.
                startTime = System.DateTime.Now;
                elapsedTime = new TimeSpan(0, 0, 0);

                if (InfoChanged != null)
                {
                    InfoChanged(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, new TimeSpan(), model.MonitoringEnabled));
                }

                return true;
            }
        }

        /// <summary>
        /// Handler for ComLost Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnComLost(object sender, ComLostEventArgs e)
        {
            // Only a real loss stops monitoring; a restored link does not restart it, so the user
            // must enable it again.
            if (e.IsLost)
                EnableMonitoring(false, iPeriod, string.Empty);
        }

        /// <summary>
        /// Process spontaneous messages
        /// </summary>
        /// <param name="sender">object sending the event</param>
        /// <param name="e">event args</param>
        public void OnMonitoring(object sender, CommEventArgs e)
        {

            // Check whether or not monitoring are enabled
            if (!model.MonitoringEnabled)
            {
                // Disabled frames do not advance the period count or the elapsed time.
                return;
            }


            // Increment number of monitoring received
            iCountPeriod++;

            // Increment the time
            elapsedTime += new TimeSpan(0, 0, 1);

            // Check the period
            if (iCountPeriod < iPeriod)
                return;
            
            // Start a new count
            iCountPeriod = 0;
            
            // Elapsed time grows by one second for every frame seen, recorded or not, so it
            // assumes the device sends one frame per second; with period 10, ten frames add 10 s
            // but only one sample.
            byte[] buffer = e.RawBinMessage;

            if (buffer == null)
            {
                // Errors are counted and notified only for frames that fall on a period boundary;
                // frames skipped by the period are never checked.
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad formatted Binary Spontaneous (null)", Environment.StackTrace);
                return;
            }

            // The fixed header is the bytes '$', 'M', a space, then a 16-bit length of 155 (high
            // byte 0, low byte 155); the length check keeps the index reads below in range.
            if ((buffer.Length < 5)
                || (buffer[0] != '$')
                || (buffer[1] != 'M')
                || (buffer[2] != ' ')
                || (buffer[3] != 0)
                || (buffer[4] != 155))
            {
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad formatted Binary Spontaneous (Invalid Header)", Environment.StackTrace);
                return;
            }
            
            // The announced length must match the real buffer length, which makes the terminator
            // reads at 153 and 154 valid.
            if (buffer.Length != 155)
            {
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad length Binary Spontaneous (Invalid length)", Environment.StackTrace);
                return;
            }

            // A valid frame ends with CR LF.
            if ((buffer[153] != 0x0D) || (buffer[154] != 0x0A))
            {
                iNbErrors++;
                SendNotification();
                AddDebugLog("Bad end of Binary Spontaneous", Environment.StackTrace);
                return;
            }
        
            // Write data to file
            if (binWriter != null)
                binWriter.WriteData(buffer);

            // The raw frame is written before conversion, so a frame that fails to convert is
            // still in the file.
            AddData(buffer);
            SendNotification();
        }

        /// <summary>
        /// Add data received
        /// </summary>
        /// <param name="data"></param>
        public void AddData(byte[] data)
        {
            try
            {
                // The converter parses the whole frame first; every value read below comes from
                // this one frame.
                converter.SetMonitoringData(data);
             
                // X is the sample's position in frames: with period 5, samples 0, 1, 2 get X 0, 5,
                // 10.
                xValues.Add(iNbMonitoring * iPeriod);

                monitorData[(int)eMonitorInfo.DPotGain].Add(converter.DPotGain);
                monitorData[(int)eMonitorInfo.IOvenReal].Add(converter.IOven);
                monitorData[(int)eMonitorInfo.IOcxoReal].Add(converter.IOcxo);
                monitorData[(int)eMonitorInfo.IHotWire].Add(converter.IHotWire);
                monitorData[(int)eMonitorInfo.AdcDro].Add(converter.AdcDro);
                monitorData[(int)eMonitorInfo.PsuStatus].Add(converter.PSUStatus);
                monitorData[(int)eMonitorInfo.PsuEnable].Add(converter.PSUEnable);
                monitorData[(int)eMonitorInfo.DacIOven].Add(converter.DacIOven);
                monitorData[(int)eMonitorInfo.HTME].Add(converter.HTME);
                monitorData[(int)eMonitorInfo.AtomicCurrent].Add(converter.AtomicCurrent);
                monitorData[(int)eMonitorInfo.OvenTA].Add(converter.OvenTA);
                monitorData[(int)eMonitorInfo.OvenTB].Add(converter.OvenTB);
                monitorData[(int)eMonitorInfo.DSPFlag].Add(converter.DSPFlag);
                monitorData[(int)eMonitorInfo.Adev0].Add(converter.Adev0);
                monitorData[(int)eMonitorInfo.Adev1].Add(converter.Adev1);
                monitorData[(int)eMonitorInfo.Adev2].Add(converter.Adev2);
                monitorData[(int)eMonitorInfo.Adev3].Add(converter.Adev3);
                monitorData[(int)eMonitorInfo.Alarms0].Add(converter.DSPAlarms[0]);
                monitorData[(int)eMonitorInfo.Alarms1].Add(converter.DSPAlarms[1]);
                monitorData[(int)eMonitorInfo.Zk0].Add(converter.Zk[0]);
                monitorData[(int)eMonitorInfo.Zk1].Add(converter.Zk[1]);
                monitorData[(int)eMonitorInfo.Zk2].Add(converter.Zk[2]);
                monitorData[(int)eMonitorInfo.Zk3].Add(converter.Zk[3]);
                monitorData[(int)eMonitorInfo.Zk4].Add(converter.Zk[4]);
                monitorData[(int)eMonitorInfo.Zk5].Add(converter.Zk[5]);
                monitorData[(int)eMonitorInfo.Zk6].Add(converter.Zk[6]);
                monitorData[(int)eMonitorInfo.Zk7].Add(converter.Zk[7]);
                monitorData[(int)eMonitorInfo.Zk8].Add(converter.Zk[8]);
                monitorData[(int)eMonitorInfo.Zk9].Add(converter.Zk[9]);
                monitorData[(int)eMonitorInfo.Zk10].Add(converter.Zk[10]);
                monitorData[(int)eMonitorInfo.Zk11].Add(converter.Zk[11]);
                monitorData[(int)eMonitorInfo.Zk12].Add(converter.Zk[12]);
                monitorData[(int)eMonitorInfo.Zk13].Add(converter.Zk[13]);
                monitorData[(int)eMonitorInfo.Zk14].Add(converter.Zk[14]);
                monitorData[(int)eMonitorInfo.Zk15].Add(converter.Zk[15]);
                monitorData[(int)eMonitorInfo.ZkDiff0].Add(converter.ZkDiff[0]);
                monitorData[(int)eMonitorInfo.ZkDiff1].Add(converter.ZkDiff[1]);
                monitorData[(int)eMonitorInfo.ZkDiff2].Add(converter.ZkDiff[2]);
                monitorData[(int)eMonitorInfo.ZkDiff3].Add(converter.ZkDiff[3]);
                monitorData[(int)eMonitorInfo.ZkDiff4].Add(converter.ZkDiff[4]);
                monitorData[(int)eMonitorInfo.ZkDiff5].Add(converter.ZkDiff[5]);
                monitorData[(int)eMonitorInfo.PIOcxo].Add(converter.PIOcxo);
                monitorData[(int)eMonitorInfo.PICField].Add(converter.PICField);
                monitorData[(int)eMonitorInfo.PIPower].Add(converter.PIPower);
                monitorData[(int)eMonitorInfo.PIGain].Add(converter.PIGain);
                monitorData[(int)eMonitorInfo.DCIn1].Add(converter.DCIn1);
                monitorData[(int)eMonitorInfo.DCIn2].Add(converter.DCIn2);
                monitorData[(int)eMonitorInfo.VBatt].Add(converter.VBatt);
                monitorData[(int)eMonitorInfo.IBatt].Add(converter.IBatt);
                monitorData[(int)eMonitorInfo.IPump].Add(converter.IPump);
            }
            catch (Exception ex)
            {
                // A throw partway through leaves the earlier lists one item longer than the later
                // ones; the lists are then no longer aligned by index.
                AddDebugLog(ex.Message, Environment.StackTrace);
            }

            // Incremented even when conversion failed, so NbMonitoring counts accepted frames, not
            // converted ones.
            iNbMonitoring++;
        }

        /// <summary>
        /// Sends notification
        /// </summary>
        private void SendNotification()
        {
            if (Received != null)
            {
                Received(this, new MonitoringEventArgs(iNbMonitoring, iNbErrors, elapsedTime, model.MonitoringEnabled));
            }
        }

        /// <summary>
        /// Retrieve list of measures for given monitoring info
        /// </summary>
        /// <param name="info">Monitoring info to retrieve</param>
        /// <returns></returns>
        public List<double> GetYValues(eMonitorInfo info)
        {
            // The returned list is the live store; callers see later additions and a Clear.
            return monitorData[(int)info];
        }

        /// <summary>
        /// Retrieve list of value for the X axis
        /// </summary>
        /// <returns></returns>
        public List<double> GetXValues()
        {
            return xValues;
        }

        /// <summary>
        /// Gets the Y value for a give parameter at last index
        /// </summary>
        /// <param name="info">Monitoring info</param>
        /// <returns></returns>
        public double GetLastYValue(eMonitorInfo info)
        {
            List<double> data = monitorData[(int)info];
            // Throws when no sample has been stored for this info yet.
            return data[data.Count - 1];
        }

        /// <summary>
        /// Get the last X value.
        /// </summary>
        /// <returns></returns>
        public double GetLastXValue()
        {
            // This is the X the next sample will get, not the last stored one: with 3 samples at
            // period 5 it returns 15 while the last X is 10.
            return monitorData[0].Count * iPeriod;
        }

    }
}
