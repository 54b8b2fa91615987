namespace CYMETRA
{
    /// <summary>
    /// Provide all string used in it to display or compare with real message
    /// </summary>
    public sealed class StrMsg
    {
        #region Constructor

        /// <summary>
        /// Private, because the class only exposes static strings.
        /// </summary>
        private StrMsg()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Debug Log port name
        /// </summary>
        public static string PlugInDebugLogName
        {
            get
            {
                return "DebugLog";
            }
        }

        /// <summary>
        /// Comm Viewer port name
        /// </summary>
        public static string PlugInCommViewerName
        {
            get
            {
                return "CommViewer";
            }
        }

        /// <summary>
        /// Time Of Day port name
        /// </summary>
        public static string PlugInTimeOfDayName
        {
            get
            {
                return "TimeOfDay";
            }
        }

        /// <summary>
        /// Event viewer port name
        /// </summary>
        public static string PlugInEventViewerName
        {
            get
            {
                return "EventViewer";
            }
        }

        /// <summary>
        /// Downloader port name
        /// </summary>
        public static string PlugInDownloadName
        {
            get
            {
                return "Downloader";
            }
        }

        /// <summary>
        /// TORVALIX3300 port name
        /// </summary>
        public static string PlugInTorvalix33xxName
        {
            // The returned text is TORVALIX_OPTICALS, not the property name. Callers get this
            // exact text.
            get
            {
                return "TORVALIX_OPTICALS";
            }
        }

        /// <summary>
        /// Port name for the inventory view, following the same pattern as the other plug-in names.
        /// </summary>
        public static string PlugInInventoryName
        {
            get
            {
                return "Inventory";
            }
        }

        /// <summary>
        /// String for checksum error (response from OS1541)
        /// </summary>
        public static string ChecksumError
        {
            // The class summary says these strings are compared with real messages. The exact
            // spelling, case and spaces (as in SYNTAX ERROR and PARAM ERROR) must stay as they
            // are.
            get
            {
                return "CHECKSUM_ERROR";
            }
        }

        public static string Timeout
        {
            get
            {
                return "TIMEOUT";
            }
        }

        public static string SyntaxError
        {
            get
            {
                return "SYNTAX ERROR";
            }
        }

        public static string ParamError
        {
            get
            {
                return "PARAM ERROR";
            }
        }

        public static string Ok
        {
            get
            {
                return "OK";
            }
        }

        /// <summary>
        /// Application name for logging purpose or debug.
        /// </summary>
        public static string AppName
        {
            get
            {
                return "CYMETRA";
            }
        }

        /// <summary>
        /// Marker text for an invalid value, in upper case like the response strings above.
        /// </summary>
        public static string Invalid
        {
            get
            {
                return "INVALID";
            }
        }

        #endregion
    }

}
