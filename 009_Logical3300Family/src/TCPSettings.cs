/*
 * Stores one unit's TCP/IP network configuration: the static address, netmask, gateway and MAC as
 * strings, the DHCP mode and the DHCP-assigned address values, and the VLAN untagged flag, tag,
 * priority and Ethernet type. Each value is read through a get-only property and written through a
 * separate Set method. Most Set methods compare the new value with the stored one and return true
 * only when it differs, so a caller can tell whether anything changed. The VLAN tag, priority and
 * Ethernet type setters assign unconditionally and report nothing. No address text is parsed or
 * checked for format.
 */
using System;

namespace Logical3300Family
{
    public class TCPSettings
    {
        private string ipAddress;
        private string netMask;
        private string gateway;
        private string macAddress;
        private CYMETRA.eOnOff dhcpMode;
        private string dhcpIpAddress;
        private string dhcpNetMask;
        private string dhcpGateway;
        private CYMETRA.eOnOff mVlanUntagged;
        private int mVlanTag;
        private int mPriority;
        private string mEthernetType;

        /// <summary>
        /// Every field is left at its default value: the strings are null, the ints are 0 and the
        /// enum fields hold their zero value.
        /// </summary>
        public TCPSettings()
        {

        }

        /// <summary>
        /// IP Address
        /// </summary>
        public string IPAddress
        {
            get { return ipAddress; }
        }

        public bool SetIPAddress(string address)
        {
            // String != compares content case-sensitively, so the same text coming from another
            // source counts as unchanged. Because the field starts null, the first non-null
            // address returns true, while passing null before any set returns false.
            if (ipAddress != address)
            {
                ipAddress = address;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Netmask
        /// </summary>
        public string NetMask
        {
            get { return netMask; }
        }

        public bool SetNetMask(string address)
        {
            if (netMask != address)
            {
                netMask = address;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Gateway
        /// </summary>
        public string Gateway
        {
            get { return gateway; }
        }

        public bool SetGateway(string address)
        {
            if (gateway != address)
            {
                gateway = address;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// MAC Address
        /// </summary>
        public string MACAddress
        {
            get { return macAddress; }
        }

        public bool SetMACAddress(string address)
        {
            if (macAddress != address)
            {
                macAddress = address;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// DHCP Mode
        /// </summary>
        public CYMETRA.eOnOff DHCPMode
        {
            get { return dhcpMode; }
        }

        /// <summary>
        /// Enum values are compared directly, so setting the mode that is already stored returns
        /// false and leaves the field untouched.
        /// </summary>
        public bool SetDHCPMode(CYMETRA.eOnOff mode)
        {
            if (dhcpMode != mode)
            {
                dhcpMode = mode;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// DHCP IP Address
        /// </summary>
        public string DHCPIpAddress
        {
            get { return dhcpIpAddress; }
        }

        public bool SetDHCPIpAddress(string address)
        {
            if (dhcpIpAddress != address)
            {
                dhcpIpAddress = address;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// DHCP NETMask
        /// </summary>
        public string DHCPNetMask
        {
            get { return dhcpNetMask; }
        }

        public bool SetDHCPNetMask(string address)
        {
            if (dhcpNetMask != address)
            {
                dhcpNetMask = address;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// DHCP Gateway
        /// </summary>
        public string DHCPGateway
        {
            get { return dhcpGateway; }
        }

        public bool SetDHCPGateway(string address)
        {
            if (dhcpGateway != address)
            {
                dhcpGateway = address;
                return true;
            }
            else
                return false;
        }

		public bool SetVlanUntagged( CYMETRA.eOnOff mode )
        {
            // Same change-reporting pattern as the string setters, applied to the untagged on/off
            // flag.
            if (mVlanUntagged != mode)
            {
                mVlanUntagged = mode;
                return true;
            }
            else
                return false;
        }

        public CYMETRA.eOnOff VlanUntagged
        {
            get { return mVlanUntagged;}
        }

		public int VlanTag
        {
            get { return mVlanTag;}
        }

        /// <summary>
        /// Unlike the address setters, this assigns without comparing and returns nothing, and no
        /// range is checked on the tag value.
        /// </summary>
        public void SetVlanTag(int pValue)
        { 
            mVlanTag = pValue;
        }

		public int VlanPriority
        {
            get { return mPriority;}
        }

        /// <summary>
        /// Stored as given with no range check; a caller cannot learn from this method whether the
        /// priority changed.
        /// </summary>
        public void SetVlanPriority(int pValue)
        { 
            mPriority = pValue;
        }

		public String VlanEthernetType
        {
            get { return mEthernetType;}
        }

        /// <summary>
        /// Assigns the Ethernet type text as given, including null, with no comparison or change
        /// report.
        /// </summary>
        public void SetVlanEthernetType (String pValue)
        { 
            mEthernetType = pValue;
        }

    }
}
