using System;
using System.Collections;
using System.Collections.Generic;

using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Delegate method used for notifying that all measures were cleared
    /// </summary>
    public delegate void AllMeasuresClearedEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Delegate method used for notifying info changed event
    /// </summary>
    public delegate void MonitorInfoChangedEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Delegate method used for notifying new adc value event
    /// </summary>
    public delegate void NewAdcValueEventHandler(Dictionary<eMonitorInfo, double> dico);
    /// <summary>
    /// Delegate method used for notifying new dac value event
    /// </summary>
    public delegate void NewDacValueEventHandler(Dictionary<eMonitorInfo, double> dico);
    /// <summary>
    /// Delegate method used for notifying new freq value event
    /// </summary>
    public delegate void NewFreqValueEventHandler(Dictionary<eMonitorInfo, double> dico);

    /// <summary>
    /// IMonitor interface
    /// </summary>
    public interface IMonitor
    {
        /// <summary>
        /// Loads measures from a previously written log file. It reports success as a bool.
        /// </summary>
        bool ReadLogOfMeasures(string filePath);
        void ClearAllMeasures();
        #region Monitoring
        /// <summary>
        /// Refresh rate for measures.
        /// </summary>
        int MonitorRefreshRate { get; set; }
        /// <summary>
        /// Get values
        /// </summary>
        /// <param name="adc"></param>
        /// <returns></returns>
        ArrayList GetValues(eMonitorInfo adc);
        /// <summary>
        /// Store adc value
        /// </summary>
        /// <param name="adc"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool StoreAdcValue(eMonitorInfo adc, double value);
        /// <summary>
        /// Store dac value
        /// </summary>
        /// <param name="list"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        bool StoreDacValue(List<eMonitorInfo> list, List<double> val);
        /// <summary>
        /// Store freq value
        /// </summary>
        /// <param name="freq"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool StoreFreqValue(eMonitorInfo freq, double value);
        /// <summary>
        /// Flush queue
        /// </summary>
        void FlushQueue();
        /// <summary>
        /// Save prefs
        /// </summary>
        /// <returns></returns>
        bool SavePrefs();
        /// <summary>
        /// Adds or removes one item from the set of items MustMonitorInfo reports as monitored.
        /// </summary>
        void InfoToMonitor(eMonitorInfo info, bool add);
        /// <summary>
        /// Polling checks this for every item on every cycle, so changes take effect on the next
        /// cycle.
        /// </summary>
        bool MustMonitorInfo(eMonitorInfo info);
        /// <summary>
        /// Called once per non-Factory cycle, after FlushQueue. comLost is true if any read in that
        /// cycle reported lost communication.
        /// </summary>
        void LogMeasures(bool comLost);
        void LogRS232(string msg);
        bool IsMonitoring();
        bool IsMonitoringRS232();
        bool StartLogging(string filePath);
        /// <summary>
        /// Polling calls this when its thread ends, so a stopped poll also stops measurement
        /// logging.
        /// </summary>
        void StopLogging();
        bool StartLogRS232(string filePath);
        void StopLogRS232();
        #endregion
    }
}
