/*
 * Holds NTP network settings, Ethernet link settings, server status and eight numbered keys as
 * plain get/set state with no validation. The constructor sets the starting values: empty IP
 * strings, DHCP off, Ethernet in auto mode at speed 10 with full duplex, and Na for both statuses.
 * Keys are addressed 1 to 8 and mapped to array slots 0 to 7, with out-of-range numbers handled
 * quietly rather than by throwing.
 */
namespace CYMETRA
{
    public class NTPInfos : INTPInfos
    {
        private string ipAddress;
        private string ipNetMask;
        private string ipGateway;
        private eOnOff dhcpMode;
        private string[] keys;

        private eEthernetMode   etherMode;
        private int             etherSpeed;
        private eEthernetDuplex etherDuplex;
        private eNTPServerStatus serverStatus;
        private eNTPEthernetLinkStatus ethernetLinkStatus;

        public NTPInfos()
        {
            ipAddress = string.Empty;
            ipNetMask = string.Empty;
            ipGateway = string.Empty;
            dhcpMode = eOnOff.OFF;
            // Slots start null, so GetKey returns null for a key number in range that was never
            // set.
            keys = new string[8];

            etherMode = eEthernetMode.AUTO;
            // Speed is a bare int that is stored and returned without any conversion or check.
            etherSpeed = 10;
            etherDuplex = eEthernetDuplex.FULL;
            serverStatus = eNTPServerStatus.Na;

            this.ethernetLinkStatus = eNTPEthernetLinkStatus.Na;
        }

        public string IPAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }

        public string IPNetMask
        {
            get
            {
                return ipNetMask;
            }
            set
            {
                ipNetMask = value;
            }
        }

        public string IPGateway
        {
            get
            {
                return ipGateway;
            }
            set
            {
                ipGateway = value;
            }
        }

        public eOnOff DHCPMode
        {
            get
            {
                return dhcpMode;
            }
            set
            {
                dhcpMode = value;
            }
        }

        public eEthernetMode EthernetMode
        {
            get
            {
                return etherMode;
            }
            set
            {
                etherMode = value;
            }
        }

        public int EthernetSpeed
        {
            get
            {
                return etherSpeed;
            }
            set
            {
                etherSpeed = value;
            }
        }

        public eEthernetDuplex EthernetDuplex
        {
            get
            {
                return etherDuplex;
            }
            set
            {
                etherDuplex = value;
            }
        }

        public eNTPServerStatus ServerStatus
        {
            get
            {
                return serverStatus;
            }
            set
            {
                serverStatus = value;
            }
        }

        public eNTPEthernetLinkStatus EthernetLinkStatus
        {
            get
            {
                return this.ethernetLinkStatus;
            }
            set
            {
                this.ethernetLinkStatus = value;
            }
        }

        public string GetKey(int number)
        {
            // Numbers outside 1..8 return an empty string instead of throwing.
            if (number < 1 || number > 8)
                return string.Empty;

            return keys[number - 1];
        }

        public void SetKey(int number, string key)
        {
            // Out-of-range numbers are ignored silently, leaving every key unchanged.
            if (number < 1 || number > 8)
                return;

            keys[number - 1] = key;
        }

    }
}
