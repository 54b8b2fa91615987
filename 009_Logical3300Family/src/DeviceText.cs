using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// The text the 33xx takes for the core enum values this part sends. The core enums give
    /// several names to one value (eOnOff.ON is also On, eONOFF_ON ...), so ToString() may give
    /// any of them; the commands take these names instead.
    /// </summary>
    public static class DeviceText
    {
        public static string Of(eOnOff value)
        {
            switch (value)
            {
                case eOnOff.ON: return "ON";
                case eOnOff.OFF: return "OFF";
                case eOnOff.NOP: return "NOP";
                default: return "NA";
            }
        }

        public static string Of(eAccessType value)
        {
            switch (value)
            {
                case eAccessType.RO: return "RO";
                case eAccessType.RW: return "RW";
                case eAccessType.TO: return "TO";
                default: return "NA";
            }
        }

        public static string Of(eSecLevel value)
        {
            switch (value)
            {
                case eSecLevel.NO_AUTH: return "NO_AUTH";
                case eSecLevel.AUTH_NOPRIV: return "AUTH_NOPRIV";
                case eSecLevel.AUTH_PRIV: return "AUTH_PRIV";
                default: return "NA";
            }
        }

        public static string Of(eAuthProtocol value)
        {
            switch (value)
            {
                case eAuthProtocol.MD5: return "MD5";
                case eAuthProtocol.SHA: return "SHA";
                default: return "NA";
            }
        }

        public static string Of(ePrivProtocol value)
        {
            switch (value)
            {
                case ePrivProtocol.DES: return "DES";
                case ePrivProtocol.AES: return "AES";
                default: return "NA";
            }
        }
    }
}
