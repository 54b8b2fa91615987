/*
 * Declares NTP network settings as read/write properties (address, mask, gateway, DHCP, Ethernet
 * mode, speed, duplex, server and link status) plus keys read and written by number.
 */
namespace CYMETRA
{
    public interface INTPInfos
    {
        string IPAddress { get; set; }
        string IPNetMask { get; set; }
        string IPGateway { get; set; }
        eOnOff DHCPMode { get; set; }
        eEthernetMode EthernetMode { get; set; }
        int EthernetSpeed { get; set; }
        eEthernetDuplex EthernetDuplex { get; set; }
        eNTPServerStatus ServerStatus { get; set; }
        eNTPEthernetLinkStatus EthernetLinkStatus { get; set; }
        string GetKey(int number);
        void SetKey(int number, string key);
    }
}
