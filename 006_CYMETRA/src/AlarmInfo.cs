/*
 * Holds one alarm row for display and provides static helpers that normalize severity text and map
 * it to a color. The constructor stores the Severity enum as its ToString name, so afterwards the
 * instance Severity property is free text that can be set to any string. ParseSeverity turns
 * numeric codes into enum names and long names into two-letter codes. GetDisplayColor accepts both
 * the long and short forms, so a value passed through ParseSeverity can be colored directly. Both
 * lookups are case-sensitive exact matches.
 */
using System.Drawing;

namespace CYMETRA
{
    /// <summary>
    /// Class representing an alarm from the list
    /// This is used only for UI computing
    /// </summary>
    public class AlarmInfo
    {
        private string _Slogan;
        private string _Name;
        private int _Id;
        private string _Severity;
        private bool _Monitored;
        private bool _MaskOn;
        private bool _ShowMask;
        // Constructor
        public AlarmInfo(int id, Severity severity, string name, string slogan, bool monitored, bool showMask, bool maskOn)
        {
            _Id = id;
            _Name = name;
            _Slogan = slogan;
            _Monitored = monitored;
            _ShowMask = showMask;
            _MaskOn = maskOn;
            // The enum is converted here once, and later reads of Severity return this string
            // rather than the enum.
            _Severity = severity.ToString();
        }

        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        public string Severity
        {
            get { return _Severity; }
            set { _Severity = value; }
        }

        //Name of the alarm
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Slogan
        {
            get { return _Slogan; }
            set { _Slogan = value; }
        }

        public bool Monitored
        {
            get { return _Monitored; }
            set { _Monitored = value; }
        }

        public bool MaskOn
        {
            get { return _MaskOn; }
            set { _MaskOn = value; }
        }

        public bool ShowMask
        {
            get { return _ShowMask; }
            set { _ShowMask = value; }
        }

        /// <summary>
        /// Default color is White
        /// </summary>
        public static Color DefaultColor
        {
            get { return Color.White; }
        }
     
        /// <summary>
        /// Get color corresponding to severity as string
        /// </summary>
        /// <param name="severity"></param>
        /// <returns></returns>
        public static Color GetDisplayColor(string severity)
        {
            Color c;
            // Example: "MA", "MJ" and "MAJOR" all give Orange, while lower-case "critical" or any
            // unlisted code falls through to White.
            switch (severity)
            {
                case "CR":
                case "CRITICAL":
                    c = Color.Red;
                    break;
                case "MJ":
                case "MA":
                case "MAJOR":
                    c = Color.Orange;
                    break;
                case "MI":
                case "MN":
                case "MINOR":
                    c = Color.Yellow;
                    break;
                case "WR":
                case "WARNING":
                    c = Color.Blue;
                    break;
                case "NA":
                case "N/A":
                case "-":
                    c = DefaultColor;
                    break;
                default:
                    c = DefaultColor;
                    break;
            }
            return c;
        }

        /// <summary>
        ///  Convert numeric value to short string
        /// </summary>
        /// <param name="severity"></param>
        /// <returns></returns>
        public static string ParseSeverity(string severity)
        {
            // Input counts as numeric only when every character is a digit from 0 to 7, so "3"
            // takes this branch while "8" or "-1" go to the name mapping.
            if (IsNumericSeverity(severity))
            {
                int i = int.Parse(severity);
                // Casts to the Severity enum and returns its member name; a number with no
                // matching member comes back as its digits, as Enum.ToString does.
                return ((Severity)i).ToString();
            }
            else
            {
                // Only the long names and the alternative codes "MA" and "MI" are rewritten; "CR",
                // "MJ", "MN", "WR" and anything else are returned unchanged.
                switch (severity)
                {
                    case "CRITICAL":
                        severity = "CR";
                        break;
                    case "MA":
                    case "MAJOR":
                        severity = "MJ";
                        break;
                    case "MI":
                    case "MINOR":
                        severity = "MN";
                        break;
                    case "WARNING":
                        severity = "WR";
                        break;
                    default:
                        break;
                }
                return severity;
            }
        }

        /// <summary>
        /// check if severity is numeric or not
        /// </summary>
        /// <param name="severity"></param>
        /// <returns></returns>
        static bool IsNumericSeverity(string severity)
        {
            // Null or empty input counts as non-numeric, so ParseSeverity returns it unchanged
            // through the default case.
            if (string.IsNullOrEmpty(severity))
                return false;

            foreach (char c in severity)
            {
                if (c < '0' || c > '7')
                    return false;
            }
            return true;
        }
    }
}
