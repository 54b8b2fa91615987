/*
 * Keeps measured values in memory, writes them to rotating comma-separated log files, reads such
 * logs back, and records serial traffic in a separate file. Each Store*Value call appends to the
 * in-memory lists in Values and also forwards the value to dataQueue. LogMeasures works
 * differently: it reads live readings from mib, not from Values, and writes one row per call. Rows
 * go to the file opened by StartLogging, and WriteHeader and LogMeasures must emit their columns
 * in the same order. ReadLogOfMeasures reverses the process: ReadAndCheckHeaderFile turns the
 * header into a field list, and ReadValuesForFields fills the freshly cleared Values from every
 * data row, following continuation files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections;
using CYMETRA;
using System.Reflection;
using System.Globalization;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Owns up to two StreamWriters, one for measures and one for serial traffic; Dispose closes
    /// whichever are still referenced.
    /// </summary>
    public class Monitoring : CMObject, IMonitor, IDisposable
    {
        /// <summary>
        /// Both events are static, so handlers are shared by every Monitoring instance and receive
        /// the raising instance as sender.
        /// </summary>
        public static event MonitorInfoChangedEventHandler MonitorInfoChanged;
        /// <summary>
        /// Raised by ClearAllMeasures after Values has been replaced by a dictionary of empty
        /// lists.
        /// </summary>
        public static event AllMeasuresClearedEventHandler AllMeasuresCleared;

        /// <summary>
        /// Receives a copy of every value passed to StoreAdcValue, StoreDacValue and
        /// StoreFreqValue, including values whose key is missing from Values; FlushQueue is its
        /// only other use here.
        /// </summary>
        private DataQueue dataQueue;
        /// <summary>
        /// Reads and saves the preferences; MonitorRefreshRate writes through to it.
        /// </summary>
        private MonitoringPrefs prefs;
        /// <summary>
        /// The set of monitored infos. It decides which columns WriteHeader and LogMeasures emit,
        /// and InfoToMonitor is the only method here that changes it.
        /// </summary>
        private List<eMonitorInfo> MonitorInfos;
        /// <summary>
        /// Writer for the measure log. StartLogging sets it, CreateNextLogFile swaps it on
        /// rollover, and StopLogging sets it to null.
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// Writer for the serial log, opened by StartLogRS232 and released by StopLogRS232.
        /// </summary>
        private StreamWriter swRS;
        /// <summary>
        /// LogMeasures writes only while this is true. StartLogging sets it only after the file
        /// opened and the header was written.
        /// </summary>
        private bool isLoggingToFile;
        private bool isLoggingRS232ToFile;
        /// <summary>
        /// Refresh period in milliseconds, taken from prefs or set to 1000 when prefs cannot be
        /// read.
        /// </summary>
        private int refreshRate;
        private ICesiumMib mib;
        /// <summary>
        /// Path given to StartLogging. Continuation file names are built from its directory, base
        /// name and extension.
        /// </summary>
        private string originalFilePath;
        /// <summary>
        /// Suffix for the next continuation file: StartLogging resets it to 1 and each successful
        /// rollover increments it, giving name-1, name-2 and so on.
        /// </summary>
        private int indexFile;
        /// <summary>
        /// Rows written to the current file; LogMeasures compares it with 28800 to decide when to
        /// roll over.
        /// </summary>
        private int indexMeasureInFile;
        /// <summary>
        /// Makes Dispose idempotent: the second and later calls do nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The Values dictionary contains all the measures stored in the application after the last clear.
        /// </summary>
        private Dictionary<eMonitorInfo, ArrayList> Values;

        /// <summary>
        /// Makes sure a preference file exists, loads the monitored set and refresh rate from it,
        /// and starts with no open log files and an empty list for every known info.
        /// </summary>
        public Monitoring(ICesiumMib mib, IDebugLog debugLog)
            : base(debugLog)
        {
            this.AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            //Create a pref file if needed
            if (!MonitoringPrefs.IsPrefFileExists())
            {
                // Try to save some default prefs, otherwise exit.
                if (!MonitoringPrefs.SaveDefaultPrefs(debugLog))
                {
                    // Construction continues after this message; ReadPrefs below then decides
                    // between file values and built-in defaults.
                    Console.WriteLine("Cannot save default Monitoring pref file for CYMETRA .Net");
                }
            }

            this.prefs = new MonitoringPrefs(debugLog);
            // On success the monitored set and rate come from the file; on failure an empty set is
            // used, so nothing is logged until infos are added through InfoToMonitor.
            if (prefs.ReadPrefs())
            {
                this.MonitorInfos = prefs.MonitorInfoList;
                this.refreshRate = prefs.RefreshRate;
            }
            else
            {
                // Prepare default prefs to be used.
                this.MonitorInfos = new List<eMonitorInfo>();
                this.refreshRate = 1000;    // standard default is one second.
            }

            this.mib = mib;
            this.sw = null;
            this.isLoggingToFile = false;
            this.isLoggingRS232ToFile = false;
            this.originalFilePath = string.Empty;
            // Starting at 1 matches the reset in StartLogging, so the first rollover file is
            // name-1.
            this.indexFile = 1;
            this.indexMeasureInFile = 0;
            // Must exist before any Store*Value call, since every one of them forwards to it.
            this.dataQueue = new DataQueue();

            // Init, fills the dictionary of values in order to avoid null when InfosToMonitor are added.
            InitDicoValues();
        }

        /// <summary>
        /// The finalizer passes false, so it closes no writers; at that point the writers may
        /// already have been finalized themselves.
        /// </summary>
        ~Monitoring()
        {
            // In case Dispose is not called explicitely, alloweded clean up to take place in the background.
            Dispose(false);
        }

        public void Dispose()
        {
            // Passing true closes both writers; SuppressFinalize then skips the finalizer, which
            // would have nothing left to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only the explicit Dispose path touches other managed objects such as the
                // writers.
                if (disposing)
                {
                    // Dispose of managed resources.
                    if (this.sw != null)
                    {
                        this.sw.Close();
                    }

                    if (this.swRS != null)
                    {
                        this.swRS.Close();
                    }
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// Builds a new dictionary with a fixed set of 38 keys, each mapped to its own empty list.
        /// Dictionary.Add throws on a duplicate key, so each info may appear only once here, and
        /// any info missing from this list is rejected by the Store methods and by GetValues.
        /// </summary>
        private void InitDicoValues()
        {
            this.Values = new Dictionary<eMonitorInfo, ArrayList>();
            this.Values.Add(eMonitorInfo.AdcCField, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcClockTemp1, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcClockTemp2, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcClockTemp3, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcClockTemp4, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcDeflector, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcDroCtrlVoltage, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcHotWire, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcIonPump, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcOcxoHeater, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcOvenHeating, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcOvenTemp1, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcOvenTemp2, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcSpectrometer, new ArrayList());
            this.Values.Add(eMonitorInfo.AdcVtuneOcxo, new ArrayList());
            this.Values.Add(eMonitorInfo.DacCField, new ArrayList());
            this.Values.Add(eMonitorInfo.DacMEHighVoltage, new ArrayList());
            this.Values.Add(eMonitorInfo.DacNotUsed1, new ArrayList());
            this.Values.Add(eMonitorInfo.DacNotUsed2, new ArrayList());
            this.Values.Add(eMonitorInfo.DacOcxoCtrlVoltage, new ArrayList());
            this.Values.Add(eMonitorInfo.DacOvenTemp, new ArrayList());
            this.Values.Add(eMonitorInfo.DacPreampOffset, new ArrayList());
            this.Values.Add(eMonitorInfo.DacSpectroVoltage, new ArrayList());
            this.Values.Add(eMonitorInfo.Background, new ArrayList());
            this.Values.Add(eMonitorInfo.RabiRamseyHigh, new ArrayList());
            this.Values.Add(eMonitorInfo.RabiRamseyLow, new ArrayList());
            this.Values.Add(eMonitorInfo.RabiZeemanHigh, new ArrayList());
            this.Values.Add(eMonitorInfo.RabiZeemanLow, new ArrayList());
            this.Values.Add(eMonitorInfo.RamseyPeak, new ArrayList());
            this.Values.Add(eMonitorInfo.RamseyHigh, new ArrayList());
            this.Values.Add(eMonitorInfo.RamseyLow, new ArrayList());
            this.Values.Add(eMonitorInfo.ZeemanHigh, new ArrayList());
            this.Values.Add(eMonitorInfo.ZeemanLow, new ArrayList());
            this.Values.Add(eMonitorInfo.FreqNormalization, new ArrayList());
            this.Values.Add(eMonitorInfo.FreqRabiRamsey, new ArrayList());
            this.Values.Add(eMonitorInfo.FreqRabiZeeman, new ArrayList());
            this.Values.Add(eMonitorInfo.FreqRamsey, new ArrayList());
            this.Values.Add(eMonitorInfo.FreqZeeman, new ArrayList());
        }

        /// <summary>
        /// Empties the dictionary that contains all the measures.
        /// </summary>
        public void ClearAllMeasures()
        {
            // Clear empties the old dictionary, and InitDicoValues then assigns a new one with new
            // lists. A caller still holding a list from GetValues keeps the old values and never
            // sees later additions, so it must fetch again after AllMeasuresCleared.
            this.Values.Clear();
            this.InitDicoValues();

            if (AllMeasuresCleared != null)
            {
                // Handlers run synchronously, after the new empty dictionary is in place.
                AllMeasuresCleared(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns all the values saved for a specific ADC.
        /// </summary>
        public ArrayList GetValues(eMonitorInfo adc)
        {
            // Returns the live list itself, not a copy. An info that is not one of the keys from
            // InitDicoValues throws KeyNotFoundException.
            return this.Values[adc];
        }

        /// <summary>
        /// Save a ADC value in the dictionary.
        /// </summary>
        public bool StoreAdcValue(eMonitorInfo adc, double value)
        {
            // A missing key is only logged: the value is still forwarded to dataQueue, and the
            // method returns true in every case.
            if (this.Values.ContainsKey(adc))
            {
                this.Values[adc].Add(value);
            }
            else
            {
                base.AddDebugLog(Utilities.Format("The key {0} is missing when trying to store value (StoreAdcValue)", adc.ToString()), Environment.StackTrace);
            }

            this.dataQueue.StoreAdc(adc, value);

            return true;
        }

        /// <summary>
        /// Save the DAC value in the dictionary.
        /// </summary>
        public bool StoreDacValue(List<eMonitorInfo> list, List<double> val)
        {
            // Builds a temporary map so dataQueue receives this whole batch in one call.
            Dictionary<eMonitorInfo, double> dico = new Dictionary<eMonitorInfo, double>();

            // list and val are read as parallel lists: list[i] names the DAC and val[i] is its
            // value. If val is shorter than list, indexing throws ArgumentOutOfRangeException.
            for (int i = 0; i < list.Count; i++)
            {
                if (this.Values.ContainsKey(list[i]))
                {
                    this.Values[list[i]].Add(val[i]);
                }
                else
                {
                    base.AddDebugLog(Utilities.Format("The key {0} is missing when trying to store value (StoreDacValue)", list[i].ToString()), Environment.StackTrace);
                }
                // A DAC named twice in list makes this Add throw ArgumentException, after the
                // earlier entries have already been appended to Values and before dataQueue gets
                // anything.
                dico.Add(list[i], val[i]);
            }

            // Reached only if every entry was added, so dataQueue gets either the whole batch or
            // nothing from this call.
            this.dataQueue.StoreDac(dico);

            return true;
        }

        /// <summary>
        /// Save the frequency value in the dictionary.
        /// </summary>
        public bool StoreFreqValue(eMonitorInfo freq, double value)
        {
            // Same pattern as StoreAdcValue: a missing key is only logged, the value still reaches
            // dataQueue, and the result is always true.
            if (this.Values.ContainsKey(freq))
            {
                this.Values[freq].Add(value);
            }
            else
            {
                base.AddDebugLog(Utilities.Format("The key {0} is missing when trying to store value (StoreFreqValue)", freq.ToString()), Environment.StackTrace);
            }

            this.dataQueue.StoreFreq(freq, value);

            return true;
        }

        /// <summary>
        /// Flush the queue of measures.
        /// </summary>
        public void FlushQueue()
        {
            // Delegates entirely to dataQueue; no state in this class changes.
            this.dataQueue.Flush();
        }

        /// <summary>
        /// Save the Monitoring properties in file.
        /// </summary>
        public bool SavePrefs()
        {
            // Saves whatever the prefs object holds, including a RefreshRate written through
            // MonitorRefreshRate.
            return this.prefs.SavePrefs();
        }

        /// <summary>
        /// Is the LogicalCesium logging to a file.
        /// </summary>
        public bool IsMonitoring()
        {
            // Reports only the measure-log flag; the serial log has its own query below.
            return this.isLoggingToFile;
        }

        /// <summary>
        /// Is the RS232 logging to a file.
        /// </summary>
        public bool IsMonitoringRS232()
        {
            return this.isLoggingRS232ToFile;
        }

        /// <summary>
        /// Add/remove an info to/from the list of monitored informations.
        /// </summary>
        public void InfoToMonitor(eMonitorInfo info, bool add)
        {
            // The view is refreshed and MonitorInfoChanged is raised only when membership actually
            // changes, so adding a present info or removing an absent one does nothing.
            if (add)
            {
                if (!this.MonitorInfos.Contains(info))
                {
                    this.MonitorInfos.Add(info);
                    // mib is notified before the event handlers run.
                    this.mib.SetUpdateView();

                    //Tell LogicalCesiumView to update itself
                    if (MonitorInfoChanged != null)
                    {
                        MonitorInfoChanged(this, EventArgs.Empty);
                    }
                }
            }
            else
            {
                if (this.MonitorInfos.Contains(info))
                {
                    this.MonitorInfos.Remove(info);
                    this.mib.SetUpdateView();

                    //Tell LogicalCesiumView to update itself
                    if (MonitorInfoChanged != null)
                    {
                        MonitorInfoChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// returns true if the info is a one to be monitored.
        /// </summary>
        public bool MustMonitorInfo(eMonitorInfo info)
        {
            // List.Contains is a linear scan over the monitored set; LogMeasures and WriteHeader
            // run such checks many times per row.
            return this.MonitorInfos.Contains(info);
        }

        /// <summary>
        /// Get a Set the refresh rate (in ms).
        /// </summary>
        public int MonitorRefreshRate
        {
            get { return this.refreshRate; }
            // Updates the local value and the prefs object together; nothing is written to disk
            // until SavePrefs is called.
            set { this.refreshRate = value; this.prefs.RefreshRate = value; }
        }

        /// <summary>
        /// Start logging measures in the given file.
        /// </summary>
        public bool StartLogging(string filePath)
        {
            //if file was already open, close it before opening a new one
            if (this.sw != null)
            {
                // The previous writer is closed before the new path is tried. If the open then
                // fails, sw still refers to the closed writer and isLoggingToFile keeps its old
                // value.
                this.sw.Close();
            }

            // Stored even if the open below fails, since CreateNextLogFile later builds
            // continuation names from it.
            this.originalFilePath = filePath;

            // Try to open the file.
            try
            {
                // This StreamWriter constructor overwrites an existing file at the path rather
                // than appending to it.
                sw = new StreamWriter(filePath);
            }
            catch (Exception e)
            {
                base.AddDebugLog(e.Message, Environment.StackTrace);
                return false; // File cannot be opened.
            }

            // Restarts numbering, so a new session's first rollover file is again name-1 and its
            // row count starts at 0.
            this.indexFile = 1;
            this.indexMeasureInFile = 0;

            //write the header in file
            WriteHeader();

            // Set only after the file and header are in place, so LogMeasures never writes rows
            // before the header.
            this.isLoggingToFile = true;

            // Lets mib refresh its view of the logging state.
            this.mib.SetUpdateView();
            
            return true;
        }

        public void StopLogging()
        {
            // Calling this while not logging does nothing, not even a view refresh.
            if (this.isLoggingToFile)
            {
                this.isLoggingToFile = false;
                if (this.sw != null)
                {
                    this.sw.Close();
                }
                this.sw = null;
                this.mib.SetUpdateView();
            }
        }

        private void CreateNextLogFile()
        {
            // Example: originalFilePath "logs/run.csv" with indexFile 2 gives directory "logs" and
            // file name "run-2.csv", joined with the platform separator into "logs/run-2.csv".
            string path = Path.GetDirectoryName(this.originalFilePath);
            string filename = Utilities.Format("{0}-{1}{2}", Path.GetFileNameWithoutExtension(this.originalFilePath), this.indexFile, Path.GetExtension(this.originalFilePath));

            string filePath = String.Join(Path.DirectorySeparatorChar.ToString(), path, filename);

            // Try to open the file.
            StreamWriter sw;
            try
            {
                // The new file is opened before the current one is closed, so a failed open keeps
                // the current writer. indexMeasureInFile then stays at the threshold, and the next
                // LogMeasures call tries the rollover again.
                sw = new StreamWriter(filePath);
            }
            catch (Exception e)
            {
                base.AddDebugLog(e.Message, Environment.StackTrace);
                return; // File cannot be opened.
            }

            // Closing here flushes the last rows into the finished file.
            if (this.sw != null)
            {
                this.sw.Close();
            }

            // A continuation file gets no header. ReadLogOfMeasures reads the header only from the
            // first file and takes every line of a continuation file as data.
            this.sw = sw;
            // Advanced only after a successful open, so the numbering never skips.
            this.indexFile++;
            this.indexMeasureInFile = 0;
        }

        /// <summary>
        /// Read all the measures contained in a log file.
        /// </summary>
        public bool ReadLogOfMeasures(string filePath)
        {
            // Opening the reader and reading the two header lines happen outside the try below, so
            // a missing file, or a file with fewer than two lines (a null line reaching
            // ReadAndCheckHeaderFile), raises an exception to the caller instead of returning
            // false.
            using (StreamReader sr = new StreamReader(filePath))
            {
                //read the header of the file and set the Monitoring infos according to the header
                List<string> lines = new List<string>();
                // The header takes exactly two lines: the start-time banner and then the column
                // names.
                lines.Add(sr.ReadLine());
                lines.Add(sr.ReadLine());

                List<eMonitorInfo> fields;

                // Besides parsing, this adds every recognised field to the monitored set, so
                // loading a log widens what is monitored. It never removes anything.
                if (!this.ReadAndCheckHeaderFile(lines, out fields))
                {
                    return false;
                }

                // Cleared only after the header is accepted, so a rejected file leaves the
                // existing measures untouched.
                this.ClearAllMeasures();

                int nbFiles;
                // nbFiles counts the first file plus its consecutive continuation files; see
                // CheckForMultipleFiles.
                bool multipleFiles = CheckForMultipleFiles(filePath, out nbFiles);

                // Holds the suffix of the next continuation file to open, starting at 1 to match
                // the numbering in CreateNextLogFile.
                int currentFile = 1;

                StreamReader nextReader = null;

                try
                {
                    string line;

                    //read all the lines in the files of measures and load all the values into the ArrayList
                    while (true)
                    {
                        // Reads from the first file until a continuation reader exists, then only
                        // from that reader.
                        line = (nextReader != null) ? nextReader.ReadLine() : sr.ReadLine();

                        if (line == null)
                        {
                            // Example with run.csv, run-1.csv and run-2.csv: nbFiles is 3. At the
                            // end of run.csv, currentFile is 1, so run-1.csv opens and currentFile
                            // becomes 2. At its end run-2.csv opens and currentFile becomes 3; at
                            // the end of run-2.csv, 3 < 3 is false and the loop stops.
                            if (multipleFiles && currentFile < nbFiles)
                            {
                                string filename = Utilities.Format("{0}-{1}{2}", Path.GetFileNameWithoutExtension(filePath), currentFile, Path.GetExtension(filePath));
                                string path = Path.GetDirectoryName(filePath);

                                if (nextReader != null)
                                {
                                    nextReader.Close();
                                }
                                // The previous continuation reader was closed just above, so at
                                // most one extra reader is open at a time; the outer using still
                                // holds the first file.
                                nextReader = new StreamReader(String.Join(Path.DirectorySeparatorChar.ToString(), path, filename));
                                // If the continuation file is empty this gives null, and
                                // ReadValuesForFields then fails the whole read.
                                line = nextReader.ReadLine();

                                currentFile++;
                            }
                            else
                            {
                                break;
                            }
                        }

                        // A blank line or a bad row stops the read with false. Values keeps the
                        // rows already loaded, and the earlier ClearAllMeasures is not undone.
                        if (!this.ReadValuesForFields(line, fields))
                        {
                            return false;
                        }
                    }

                    // Also reached for a file with only a header: the first read gives null, there
                    // are no continuation files, and Values is left empty.
                    return true;
                }
                catch (Exception e)
                {
                    // Errors while opening continuation files or parsing rows are logged and
                    // turned into false; the finally block still closes the continuation reader.
                    base.AddDebugLog(e.Message, Environment.StackTrace);
                    return false;
                }
                finally
                {
                    if (nextReader != null)
                    {
                        nextReader.Close();
                    }
                }
            }
        }


        /// <summary>
        /// Counts how many log files exist for a base path by probing consecutive suffixes and
        /// stopping at the first gap. Example: with run.csv and run-1.csv present, nbFiles becomes
        /// 1, run-1.csv is found and nbFiles becomes 2, run-2.csv is missing, so the method returns
        /// true with nbFiles 2.
        /// </summary>
        private static bool CheckForMultipleFiles(string filePath, out int nbFiles)
        {
            nbFiles = 0;

            if (File.Exists(filePath))
            {
                // When the base file itself is missing, probing starts at suffix 0 instead of 1.
                nbFiles = 1;
            }

            bool doCheck = true;

            while (doCheck)
            {
                string filename = Utilities.Format("{0}-{1}{2}", Path.GetFileNameWithoutExtension(filePath), nbFiles, Path.GetExtension(filePath));
                string path = Path.GetDirectoryName(filePath);

                // Probing stops at the first missing suffix, so files after a gap are never
                // counted.
                doCheck = File.Exists(String.Join(Path.DirectorySeparatorChar.ToString(), path, filename));

                if (doCheck)
                {
                    nbFiles++;
                }
            }

            // True only when at least one continuation file follows the base file.
            return nbFiles > 1;
        }

        /// <summary>
        /// Start logging all communication BU <--> Cesium in the given file.
        /// </summary>
        public bool StartLogRS232(string filePath)
        {
            //only for engineers access.
            if (this.mib.UserMode != eUserMode.EngineerMode)
            {
                return false;
            }

            //if file was already open, close it before opening a new one
            if (this.swRS != null)
            {
                // Reached only in engineer mode. The old serial log is closed and dropped before
                // the new path is tried, so a failed open leaves swRS null.
                this.swRS.Close();
                this.swRS = null;
            }

            // Try to open the file.
            try
            {
                // Overwrites any existing file at the path.
                swRS = new StreamWriter(filePath);
            }
            catch (Exception e)
            {
                base.AddDebugLog(e.Message, Environment.StackTrace);
                return false; // File cannot be opened.
            }

            // If the open failed above, this flag keeps its previous value, but LogRS232 also
            // checks swRS for null and writes nothing.
            this.isLoggingRS232ToFile = true;

            return true;
        }

        /// <summary>
        /// Stop logging the communication RS232.
        /// </summary>
        public void StopLogRS232()
        {
            // Calling this while not logging does nothing.
            if (this.isLoggingRS232ToFile)
            {
                this.isLoggingRS232ToFile = false;
                if (this.swRS != null)
                {
                    this.swRS.Close();
                }
                this.swRS = null;
            }
        }

        /// <summary>
        /// Log a message in the RS232 log file.
        /// </summary>
        public void LogRS232(string msg)
        {
            // All three conditions are checked on every call, so leaving engineer mode stops new
            // lines immediately while the file stays open until StopLogRS232.
            if (!this.isLoggingRS232ToFile || this.swRS == null || this.mib.UserMode != eUserMode.EngineerMode)
            {
                return;
            }

            // Log the message with absolute time
            this.swRS.WriteLine(Utilities.Format("{0} : {1}", DateTime.Now.ToString(), msg));
        }

        /// <summary>
        /// Check the header of the input file. Used when reading values from a file.
        /// </summary>
        /// <param name="lines">The header has 2 lines.</param>
        /// <param name="fields">Contains all the fields to update</param>
        private bool ReadAndCheckHeaderFile(List<string> lines, out List<eMonitorInfo> fields)
        {
            // Returns false with an empty list when the banner or the first column name is wrong.
            // Otherwise every recognised column name becomes a field, in header order, and each
            // one is also added to the monitored set.
            fields = new List<eMonitorInfo>();

            // Only checks that the phrase appears in the first line; the date after it is not
            // parsed.
            if(!lines[0].Contains("Log file Cesium started on "))
            {
                base.AddDebugLog("File doesn't contain (Log file Cesium started on )", Environment.StackTrace);
                return false;
            }

            // The header written by WriteHeader ends with a comma, so its last element is an empty
            // string that matches no name and is skipped.
            string[] names = lines[1].Split(',');

            // Split always returns at least one element, so names[0] is safe to read before the
            // length check.
            if(names[0] != "Time Stamp")
            {
                base.AddDebugLog("Field (Time Stamp) is missing", Environment.StackTrace);

                return false;
            }

            // Example: the header "Time Stamp," splits into two elements and passes. No field is
            // recognised, so every row only needs a time stamp followed by a comma.
            if(names.Length < 2)
            {
                base.AddDebugLog("File doesn't contain at least 2 fields", Environment.StackTrace);
                return false;
            }

            // Each name maps to exactly one info, and the Contains checks drop repeats. Column i
            // of a data row is stored into fields[i-1], so positions match only while every
            // earlier header name was recognised.
            for (int i = 1; i < names.Length; i++)
            {
                // Checked before any shorter name, since each comparison is an exact match on the
                // whole name.
                if (names[i] == "Ramsey Peak")
                {
                    if (!fields.Contains(eMonitorInfo.RamseyPeak))
                    {
                        fields.Add(eMonitorInfo.RamseyPeak);
                    }
                }
                else if(names[i] == "Background")
                {
                    if (!fields.Contains(eMonitorInfo.Background))
                    {
                        fields.Add(eMonitorInfo.Background);
                    }
                }
                else if (names[i] == "Normalization")
                {
                    if (!fields.Contains(eMonitorInfo.FreqNormalization))
                    {
                        fields.Add(eMonitorInfo.FreqNormalization);
                    }
                }
                else if (names[i] == "Rabi Ramsey Low")
                {
                    if (!fields.Contains(eMonitorInfo.RabiRamseyLow))
                    {
                        fields.Add(eMonitorInfo.RabiRamseyLow);
                    }
                }
                else if (names[i] == "Rabi Ramsey High")
                {
                    if (!fields.Contains(eMonitorInfo.RabiRamseyHigh))
                    {
                        fields.Add(eMonitorInfo.RabiRamseyHigh);
                    }
                }
                else if (names[i] == "Rabi Ramsey")
                {
                    if (!fields.Contains(eMonitorInfo.FreqRabiRamsey))
                    {
                        fields.Add(eMonitorInfo.FreqRabiRamsey);
                    }
                }
                else if (names[i] == "Ramsey Low")
                {
                    if (!fields.Contains(eMonitorInfo.RamseyLow))
                    {
                        fields.Add(eMonitorInfo.RamseyLow);
                    }
                }
                else if (names[i] == "Ramsey High")
                {
                    if (!fields.Contains(eMonitorInfo.RamseyHigh))
                    {
                        fields.Add(eMonitorInfo.RamseyHigh);
                    }
                }
                else if (names[i] == "Ramsey")
                {
                    if (!fields.Contains(eMonitorInfo.FreqRamsey))
                    {
                        fields.Add(eMonitorInfo.FreqRamsey);
                    }
                }
                else if (names[i] == "Rabi Zeeman Low")
                {
                    if (!fields.Contains(eMonitorInfo.RabiZeemanLow))
                    {
                        fields.Add(eMonitorInfo.RabiZeemanLow);
                    }
                }
                else if (names[i] == "Rabi Zeeman High")
                {
                    if (!fields.Contains(eMonitorInfo.RabiZeemanHigh))
                    {
                        fields.Add(eMonitorInfo.RabiZeemanHigh);
                    }
                }
                else if (names[i] == "Rabi Zeeman")
                {
                    if (!fields.Contains(eMonitorInfo.FreqRabiZeeman))
                    {
                        fields.Add(eMonitorInfo.FreqRabiZeeman);
                    }
                }
                else if (names[i] == "Zeeman Low")
                {
                    if (!fields.Contains(eMonitorInfo.ZeemanLow))
                    {
                        fields.Add(eMonitorInfo.ZeemanLow);
                    }
                }
                else if (names[i] == "Zeeman High")
                {
                    if (!fields.Contains(eMonitorInfo.ZeemanHigh))
                    {
                        fields.Add(eMonitorInfo.ZeemanHigh);
                    }
                }
                else if (names[i] == "Zeeman")
                {
                    if (!fields.Contains(eMonitorInfo.FreqZeeman))
                    {
                        fields.Add(eMonitorInfo.FreqZeeman);
                    }
                }
                else if (names[i] == "DAC C Field")
                {
                    if (!fields.Contains(eMonitorInfo.DacCField))
                    {
                        fields.Add(eMonitorInfo.DacCField);
                    }
                }
                else if (names[i] == "DAC ME High Voltage")
                {
                    if (!fields.Contains(eMonitorInfo.DacMEHighVoltage))
                    {
                        fields.Add(eMonitorInfo.DacMEHighVoltage);
                    }
                }
                else if (names[i] == "DAC OCXO Ctrl Voltage")
                {
                    if (!fields.Contains(eMonitorInfo.DacOcxoCtrlVoltage))
                    {
                        fields.Add(eMonitorInfo.DacOcxoCtrlVoltage);
                    }
                }
                else if (names[i] == "DAC Oven Temp")
                {
                    if (!fields.Contains(eMonitorInfo.DacOvenTemp))
                    {
                        fields.Add(eMonitorInfo.DacOvenTemp);
                    }
                }
                else if (names[i] == "DAC Preamp Offset")
                {
                    if (!fields.Contains(eMonitorInfo.DacPreampOffset))
                    {
                        fields.Add(eMonitorInfo.DacPreampOffset);
                    }
                }
                else if (names[i] == "DAC Spectro Voltage")
                {
                    if (!fields.Contains(eMonitorInfo.DacSpectroVoltage))
                    {
                        fields.Add(eMonitorInfo.DacSpectroVoltage);
                    }
                }
                else if (names[i] == "ADC C Field")
                {
                    if (!fields.Contains(eMonitorInfo.AdcCField))
                    {
                        fields.Add(eMonitorInfo.AdcCField);
                    }
                }
                else if (names[i] == "ADC Clock Temp 1")
                {
                    if (!fields.Contains(eMonitorInfo.AdcClockTemp1))
                    {
                        fields.Add(eMonitorInfo.AdcClockTemp1);
                    }
                }
                else if (names[i] == "ADC Clock Temp 2")
                {
                    if (!fields.Contains(eMonitorInfo.AdcClockTemp2))
                    {
                        fields.Add(eMonitorInfo.AdcClockTemp2);
                    }
                }
                else if (names[i] == "ADC Clock Temp 3")
                {
                    if (!fields.Contains(eMonitorInfo.AdcClockTemp3))
                    {
                        fields.Add(eMonitorInfo.AdcClockTemp3);
                    }
                }
                else if (names[i] == "ADC Clock Temp 4")
                {
                    if (!fields.Contains(eMonitorInfo.AdcClockTemp4))
                    {
                        fields.Add(eMonitorInfo.AdcClockTemp4);
                    }
                }
                else if (names[i] == "ADC Deflector")
                {
                    if (!fields.Contains(eMonitorInfo.AdcDeflector))
                    {
                        fields.Add(eMonitorInfo.AdcDeflector);
                    }
                }
                else if (names[i] == "ADC Dro Ctrl Voltage")
                {
                    if (!fields.Contains(eMonitorInfo.AdcDroCtrlVoltage))
                    {
                        fields.Add(eMonitorInfo.AdcDroCtrlVoltage);
                    }
                }
                else if (names[i] == "ADC Hot Wire")
                {
                    if (!fields.Contains(eMonitorInfo.AdcHotWire))
                    {
                        fields.Add(eMonitorInfo.AdcHotWire);
                    }
                }
                else if (names[i] == "ADC Ion Pump")
                {
                    if (!fields.Contains(eMonitorInfo.AdcIonPump))
                    {
                        fields.Add(eMonitorInfo.AdcIonPump);
                    }
                }
                else if (names[i] == "ADC OCXO Heater")
                {
                    if (!fields.Contains(eMonitorInfo.AdcOcxoHeater))
                    {
                        fields.Add(eMonitorInfo.AdcOcxoHeater);
                    }
                }
                else if (names[i] == "ADC Oven Heating")
                {
                    if (!fields.Contains(eMonitorInfo.AdcOvenHeating))
                    {
                        fields.Add(eMonitorInfo.AdcOvenHeating);
                    }
                }
                else if (names[i] == "ADC Oven Temp 1")
                {
                    if (!fields.Contains(eMonitorInfo.AdcOvenTemp1))
                    {
                        fields.Add(eMonitorInfo.AdcOvenTemp1);
                    }
                }
                else if (names[i] == "ADC Oven Temp 2")
                {
                    if (!fields.Contains(eMonitorInfo.AdcOvenTemp2))
                    {
                        fields.Add(eMonitorInfo.AdcOvenTemp2);
                    }
                }
                else if (names[i] == "ADC Spectrometer")
                {
                    if (!fields.Contains(eMonitorInfo.AdcSpectrometer))
                    {
                        fields.Add(eMonitorInfo.AdcSpectrometer);
                    }
                }
                else if (names[i] == "ADC Vtune OCXO")
                {
                    if (!fields.Contains(eMonitorInfo.AdcVtuneOcxo))
                    {
                        fields.Add(eMonitorInfo.AdcVtuneOcxo);
                    }
                }
            }

            // Runs InfoToMonitor for each field, so each newly added field refreshes the view and
            // raises MonitorInfoChanged once.
            for (int i = 0; i < fields.Count; i++)
            {
                InfoToMonitor(fields[i], true);
            }

            return true;
        }

        /// <summary>
        /// The input line should be composed by a time stamp followed by values corresponding to the fields to be filled.
        /// </summary>
        private bool ReadValuesForFields(string line, List<eMonitorInfo> fields)
        {
            // A blank line counts as an error, which stops ReadLogOfMeasures.
            if(string.IsNullOrEmpty(line))
            {
                return false;
            }

            // Splitting on commas relies on the numbers being written with InvariantCulture, whose
            // decimal point is never a comma.
            string[] vals = line.Split(',');

            // Each written row ends with a comma, which adds one empty element. Example with 3
            // fields: "ts,a,b,c," has 5 elements and 5-1 >= 4 passes, while "ts,a,b,c" has 4
            // elements and is rejected. Extra trailing columns, such as a Timeout marker, are
            // allowed.
            if(vals.Length-1 < fields.Count + 1)
            {
                base.AddDebugLog("Bad number of fields", Environment.StackTrace);
                return false;
            }

            double val = 0;

            // Index 0 is the time stamp and is never parsed; columns 1 to fields.Count map to
            // fields[0] to fields[Count-1].
            for (int i = 1; i < fields.Count + 1; i++)
            {
                // A column holding exactly "Timeout" is stored as 0 instead of being parsed.
                if(vals[i] == "Timeout")
                {
                    this.Values[fields[i-1]].Add(0);
                }
                else if (MibConvert.ConvertToDouble(vals[i], out val))
                {
                    // The fields come from the header mapping, which uses only keys that
                    // InitDicoValues creates, so this check passes for every field produced there.
                    if (this.Values.ContainsKey(fields[i - 1]))
                    {
                        this.Values[fields[i-1]].Add(val);
                    }
                    else
                    {
                        base.AddDebugLog(Utilities.Format("Field {0} is missing", fields[i-1]), Environment.StackTrace);
                        return false;
                    }
                }
                else
                {
                    // One value that cannot be converted rejects the row. Values for earlier
                    // columns of that row are already stored, since they were appended before this
                    // column.
                    base.AddDebugLog(Utilities.Format("Can't convert {0} to double for field {1}", vals[i], fields[i-1]), Environment.StackTrace);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Write the header in the measure log file.
        /// </summary>
        private void WriteHeader()
        {
            // Reached only if the open in StartLogging failed to assign sw; the header is then
            // skipped and the failure is logged.
            if (this.sw == null)
            {
                base.AddDebugLog("sw == null", Environment.StackTrace);
                return;
            }

            //write date and time
            this.sw.WriteLine(Utilities.Format("Log file Cesium started on {0}", DateTime.Now.ToString()));

            //write header fields names
            StringBuilder sb = new StringBuilder();
            // Every column name, this one included, ends with a comma, which gives the trailing
            // empty element that the reader counts on.
            sb.Append("Time Stamp,");

            //Frequencies header fields names
            if (this.MonitorInfos.Contains(eMonitorInfo.FreqNormalization))
            {
                // Each frequency group writes three columns: two raw readings and a derived value.
                // The reader turns these three names back into RamseyPeak, Background and
                // FreqNormalization.
                sb.Append("Ramsey Peak,");
                sb.Append("Background,");
                sb.Append("Normalization,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.FreqRabiRamsey))
            {
                sb.Append("Rabi Ramsey Low,");
                sb.Append("Rabi Ramsey High,");
                sb.Append("Rabi Ramsey,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.FreqRamsey))
            {
                sb.Append("Ramsey Low,");
                sb.Append("Ramsey High,");
                sb.Append("Ramsey,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.FreqRabiZeeman))
            {
                sb.Append("Rabi Zeeman Low,");
                sb.Append("Rabi Zeeman High,");
                sb.Append("Rabi Zeeman,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.FreqZeeman))
            {
                sb.Append("Zeeman Low,");
                sb.Append("Zeeman High,");
                sb.Append("Zeeman,");
            }

            //DACS header fields names
            if (this.MonitorInfos.Contains(eMonitorInfo.DacCField))
            {
                // The DAC and then the ADC names follow the same order as the value blocks in
                // LogMeasures; changing one order without the other shifts every column.
                sb.Append("DAC C Field,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.DacMEHighVoltage))
            {
                sb.Append("DAC ME High Voltage,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.DacOcxoCtrlVoltage))
            {
                sb.Append("DAC OCXO Ctrl Voltage,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.DacOvenTemp))
            {
                sb.Append("DAC Oven Temp,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.DacPreampOffset))
            {
                sb.Append("DAC Preamp Offset,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.DacSpectroVoltage))
            {
                sb.Append("DAC Spectro Voltage,");
            }

            //ADCS header fields names
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcCField))
            {
                sb.Append("ADC C Field,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcClockTemp1))
            {
                sb.Append("ADC Clock Temp 1,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcClockTemp2))
            {
                sb.Append("ADC Clock Temp 2,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcClockTemp3))
            {
                sb.Append("ADC Clock Temp 3,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcClockTemp4))
            {
                sb.Append("ADC Clock Temp 4,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcDeflector))
            {
                sb.Append("ADC Deflector,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcDroCtrlVoltage))
            {
                sb.Append("ADC Dro Ctrl Voltage,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcHotWire))
            {
                sb.Append("ADC Hot Wire,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcIonPump))
            {
                sb.Append("ADC Ion Pump,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcOcxoHeater))
            {
                sb.Append("ADC OCXO Heater,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcOvenHeating))
            {
                sb.Append("ADC Oven Heating,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcOvenTemp1))
            {
                sb.Append("ADC Oven Temp 1,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcOvenTemp2))
            {
                sb.Append("ADC Oven Temp 2,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcSpectrometer))
            {
                sb.Append("ADC Spectrometer,");
            }
            if (this.MonitorInfos.Contains(eMonitorInfo.AdcVtuneOcxo))
            {
                sb.Append("ADC Vtune OCXO,");
            }

            // WriteLine adds the line break, so the header takes exactly the two lines that
            // ReadLogOfMeasures reads.
            this.sw.WriteLine(sb.ToString());
        }

        /// <summary>
        /// Write all the measures (taken from the Cesium) in the log file.
        /// </summary>
        public void LogMeasures(bool comLost)
        {
            // Does nothing unless StartLogging succeeded and StopLogging has not been called
            // since.
            if (isLoggingToFile && this.sw != null)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();

                    //write time stamp
                    sb.Append(DateTime.Now.ToString());
                    // A comma follows every value, including the last, matching the header layout.
                    sb.Append(",");

                    //Frequencies
                    if (MonitorInfos.Contains(eMonitorInfo.FreqNormalization))
                    {
                        // The raw readings of a group are written whenever its Freq entry is
                        // monitored, even if the raw infos are not themselves in the monitored
                        // set.
                        double ramseyPeak = this.mib.GetMibFrequency(eMonitorInfo.RamseyPeak);
                        sb.Append(ramseyPeak.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                        double background = this.mib.GetMibFrequency(eMonitorInfo.Background);
                        sb.Append(background.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");

                        // Normalization is peak minus background, for example a peak of 12.5 and a
                        // background of 2.0 give 10.5.
                        sb.Append((ramseyPeak - background).ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    if (MonitorInfos.Contains(eMonitorInfo.FreqRabiRamsey))
                    {
                        double rabiRamseyLow = this.mib.GetMibFrequency(eMonitorInfo.RabiRamseyLow);
                        sb.Append(rabiRamseyLow.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                        double rabiRamseyHigh = this.mib.GetMibFrequency(eMonitorInfo.RabiRamseyHigh);
                        sb.Append(rabiRamseyHigh.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");

                        // The other three groups write low minus high, for example low 100.25 and
                        // high 100.0 give 0.25.
                        sb.Append((rabiRamseyLow - rabiRamseyHigh).ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    if (MonitorInfos.Contains(eMonitorInfo.FreqRamsey))
                    {
                        double ramseyLow = this.mib.GetMibFrequency(eMonitorInfo.RamseyLow);
                        sb.Append(ramseyLow.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                        double ramseyHigh = this.mib.GetMibFrequency(eMonitorInfo.RamseyHigh);
                        sb.Append(ramseyHigh.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");

                        sb.Append((ramseyLow - ramseyHigh).ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    if (MonitorInfos.Contains(eMonitorInfo.FreqRabiZeeman))
                    {
                        double rabiZeemanLow = this.mib.GetMibFrequency(eMonitorInfo.RabiZeemanLow);
                        sb.Append(rabiZeemanLow.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                        double rabiZeemanHigh = this.mib.GetMibFrequency(eMonitorInfo.RabiZeemanHigh);
                        sb.Append(rabiZeemanHigh.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");

                        sb.Append((rabiZeemanLow - rabiZeemanHigh).ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    if (MonitorInfos.Contains(eMonitorInfo.FreqZeeman))
                    {
                        double zeemanLow = this.mib.GetMibFrequency(eMonitorInfo.ZeemanLow);
                        sb.Append(zeemanLow.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                        double zeemanHigh = this.mib.GetMibFrequency(eMonitorInfo.ZeemanHigh);
                        sb.Append(zeemanHigh.ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");

                        sb.Append((zeemanLow - zeemanHigh).ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    //DACs
                    Dictionary<eMonitorInfo, double> dictionaryDACs = this.mib.GetMibDac();
                    // Each DAC value is looked up with the indexer, so a key missing from the mib
                    // dictionary throws. The catch below then drops the whole row, and the row
                    // counter does not advance.
                    if (MonitorInfos.Contains(eMonitorInfo.DacCField))
                    {
                        sb.Append(dictionaryDACs[eMonitorInfo.DacCField].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.DacMEHighVoltage))
                    {
                        sb.Append(dictionaryDACs[eMonitorInfo.DacMEHighVoltage].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.DacOcxoCtrlVoltage))
                    {
                        sb.Append(dictionaryDACs[eMonitorInfo.DacOcxoCtrlVoltage].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.DacOvenTemp))
                    {
                        sb.Append(dictionaryDACs[eMonitorInfo.DacOvenTemp].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.DacPreampOffset))
                    {
                        sb.Append(dictionaryDACs[eMonitorInfo.DacPreampOffset].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.DacSpectroVoltage))
                    {
                        sb.Append(dictionaryDACs[eMonitorInfo.DacSpectroVoltage].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    //ADCS
                    Dictionary<eMonitorInfo, double> dictionaryADCs = this.mib.GetMibAdc();
                    // The ADC block has the same shape as the DAC block and follows the ADC order
                    // in WriteHeader.
                    if (MonitorInfos.Contains(eMonitorInfo.AdcCField))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcCField].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcClockTemp1))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcClockTemp1].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcClockTemp2))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcClockTemp2].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcClockTemp3))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcClockTemp3].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcClockTemp4))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcClockTemp4].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcDeflector))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcDeflector].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcDroCtrlVoltage))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcDroCtrlVoltage].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcHotWire))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcHotWire].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcIonPump))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcIonPump].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcOcxoHeater))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcOcxoHeater].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcOvenHeating))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcOvenHeating].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcOvenTemp1))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcOvenTemp1].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcOvenTemp2))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcOvenTemp2].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcSpectrometer))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcSpectrometer].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }
                    if (MonitorInfos.Contains(eMonitorInfo.AdcVtuneOcxo))
                    {
                        sb.Append(dictionaryADCs[eMonitorInfo.AdcVtuneOcxo].ToString(CultureInfo.InvariantCulture));
                        sb.Append(",");
                    }

                    // Add communication information.
                    if (comLost)
                    {
                        // The marker is appended after every value column, so a reader that checks
                        // only the minimum column count ignores it.
                        sb.Append("Timeout,");
                    }//if

                    // The row is written only once it is complete, so a lookup failure part way
                    // through leaves no partial line in the file.
                    this.sw.WriteLine(sb.ToString());
                    // Counts written rows, not elapsed time, so the rollover below depends on how
                    // often LogMeasures is called.
                    this.indexMeasureInFile++;

                    // 8*60*60 is 28800 rows, which is eight hours only if one row is written per
                    // second, as with the 1000 ms default refresh rate.
                    if (this.indexMeasureInFile >= 8*60*60) // 8 hours of measures written. Start a new file.
                    {
                        // If the next file cannot be opened, logging continues in the current file
                        // and the rollover is tried again on the next row.
                        CreateNextLogFile();
                    }
                }
                catch (Exception e)
                {
                    // Any failure in building or writing the row is logged and the row is skipped;
                    // logging stays active for later calls.
                    base.AddDebugLog(e.Message, Environment.StackTrace);
                    return;
                }
            }
        }//LogMeasures

    }//Monitoring
}//LogicalCesiumFamily
