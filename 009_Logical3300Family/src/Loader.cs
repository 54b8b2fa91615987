using System;
using System.Collections.Generic;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Base of the firmware file loaders: each reads a file into packets and the CRC of their data.
    /// </summary>
    public abstract class Loader
    {
        protected List<Packet> mPacketList;
        protected uint mCrc;

        protected Loader()
        {
            mPacketList = new List<Packet>();
        }

        public abstract eLoaderReturnCode Load(string pFilePath, eDownloadAppType pAppType);

        public List<Packet> Packets
        {
            get { return mPacketList; }
        }

        public uint CRC
        {
            get { return mCrc; }
        }
    }
}
