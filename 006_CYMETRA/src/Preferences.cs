/*
 * Holds the session settings for connection and display and keeps them in a text file of
 * Name=value lines. The constructor sets defaults. ReadPrefs overrides only the keys found in the
 * file, and SavePrefs writes every stored key back. Both methods report failure as false and do
 * not throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CYMETRA
{
    /// <summary>
    /// The preferences of a session, kept between sessions in a plain "Name=value" settings file
    /// (by default CYMETRA.prefs in the application folder).
    /// </summary>
    public class Preferences : IPreferences
    {
        /// <summary>
        /// Fixed at construction and used by both ReadPrefs and SavePrefs.
        /// </summary>
        private readonly string path;

        public Preferences(string neName)
            : this(neName, Path.Combine(CommonApplicationData.AppFolderPath, "CYMETRA.prefs"))
        {
        }

        public Preferences(string neName, string path)
        {
            this.path = path;
            NeName = neName;
            // These defaults stay in force for every key the file lacks or when ReadPrefs fails.
            IpAddress = Utilities.StringToIPV4("127.0.0.1");
            IPPort = 8000;
            ComPort = "COM1";
            BaudRate = 115200;
            DisplaySpontaneous = true;
        }

        public byte[] IpAddress { get; set; }
        public int IPPort { get; set; }
        public bool LogComm { get; set; }
        public bool DisplaySpontaneous { get; set; }
        public bool DisplayPolling { get; set; }
        public bool FreezeCommDisplay { get; set; }
        public string ComPort { get; set; }
        public int BaudRate { get; set; }
        public string NeName { get; private set; }

        public bool ReadPrefs()
        {
            try
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(path))
                {
                    int equal = line.IndexOf('=');
                    // Lines without '=' or starting with it are skipped. "IPPort = 8001" gives key
                    // IPPort and value 8001. A repeated key keeps its last value, and keys match
                    // case-sensitively.
                    if (equal > 0)
                        values[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
                }
                string value;
                if (values.TryGetValue("IpAddress", out value)) IpAddress = Utilities.StringToIPV4(value);
                // The current value is passed as the default to ConvertWithDefault.
                if (values.TryGetValue("IPPort", out value)) IPPort = Utilities.ConvertWithDefault<int>(value, IPPort);
                if (values.TryGetValue("LogComm", out value)) LogComm = Utilities.ConvertWithDefault<bool>(value, LogComm);
                if (values.TryGetValue("DisplaySpontaneous", out value)) DisplaySpontaneous = Utilities.ConvertWithDefault<bool>(value, DisplaySpontaneous);
                if (values.TryGetValue("DisplayPolling", out value)) DisplayPolling = Utilities.ConvertWithDefault<bool>(value, DisplayPolling);
                if (values.TryGetValue("FreezeCommDisplay", out value)) FreezeCommDisplay = Utilities.ConvertWithDefault<bool>(value, FreezeCommDisplay);
                if (values.TryGetValue("ComPort", out value)) ComPort = value;
                if (values.TryGetValue("BaudRate", out value)) BaudRate = Utilities.ConvertWithDefault<int>(value, BaudRate);
                return true;
            }
            catch (Exception)
            {
                // A missing or unreadable file lands here; values assigned before an exception
                // stay assigned.
                return false;
            }
        }

        public bool SavePrefs()
        {
            try
            {
                // Overwrites the whole file with all eight keys under the names ReadPrefs looks
                // up. NeName is not stored. Numbers use invariant culture and bools are written as
                // True or False.
                File.WriteAllLines(path, new string[]
                {
                    "IpAddress=" + Utilities.IPV4ToString(IpAddress),
                    "IPPort=" + IPPort.ToString(CultureInfo.InvariantCulture),
                    "LogComm=" + LogComm,
                    "DisplaySpontaneous=" + DisplaySpontaneous,
                    "DisplayPolling=" + DisplayPolling,
                    "FreezeCommDisplay=" + FreezeCommDisplay,
                    "ComPort=" + ComPort,
                    "BaudRate=" + BaudRate.ToString(CultureInfo.InvariantCulture),
                });
                return true;
            }
            catch (Exception)
            {
                // A write failure is reported only through the return value.
                return false;
            }
        }
    }
}
