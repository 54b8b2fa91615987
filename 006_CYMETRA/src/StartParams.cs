/*
 * Groups start-up options in one mutable struct of public fields, so copies are independent except
 * for IPAddress, whose array is shared between copies.
 */
namespace CYMETRA
{
    public struct StartParams
    {
        /// <summary>
        /// default(StartParams) leaves this as eModuleFamily.Na, since Na has the value 0.
        /// </summary>
        public eModuleFamily OfflineFamily;
        public string DiviceName;
        public int HardwareVersion;
        public bool Umi;
        public bool AutoDetect;
        public string ComPort;
        public int BaudRate;
        public eUserMode UserMode;
        public bool Eudics;
        public bool DisplaySn;
        public bool IpConnection;
        public byte[] IPAddress;
        public int IPPort;
        public bool UseLastIPAddress;
    }
}
