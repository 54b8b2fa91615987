using System;
using CYMETRA;

namespace Logical3300Family
{
    public class Packet
    {
        private byte[] address;
        private byte[] data;

        /// string returned by the kernel: exemple: "255.0.0.4.35" for SNMP and "47.11.12.1.GET" for TORVALIX
        private string strAddress;
        /// string returned by the kernel: exemple: " = \100\101\102\103\x0f\n" for SNMP and  " 1005" or " ON" for TORVALIX
        private string strData;

        public Packet()
        {
        }

        /// <summary>
        /// Raw address bytes; DecAddress reads them as an unsigned 32-bit value.
        /// </summary>
        public byte[] Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Computed on every read from the current Address bytes.
        /// </summary>
        public UInt32 DecAddress
        {
            get { return ByteConvert.BytesToUInt32(address, false); }
        }

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public string StrAddress
        {
            get { return strAddress; }
            set { strAddress = value; }
        }

        public string StrData
        {
            get { return strData; }
            set { strData = value; }
        }
    }
}
