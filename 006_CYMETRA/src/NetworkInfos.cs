/*
 * Holds a network setup: an own address and a net mask, each changed through a setter that reports
 * whether the value differed, and an ordered list of gateways looked up by a 1-based number.
 */
using System;
using System.Collections.Generic;

namespace CYMETRA
{
    public class NetworkInfos : INetworkInfos
    {
        private String sOwnAddress;
        private String sNetMask;
        private List<String> lGateway;
        public NetworkInfos()
        {
            sOwnAddress = "";
            sNetMask = "";
            lGateway = new List<String>();
        }
        public bool SetOwnAddress(String address)
        {
            if (sOwnAddress != address)
            {
                sOwnAddress = address;
                return true;
            }
            return false;
        }
        public bool SetNetMask(String address)
        {
            if (sNetMask != address)
            {
                sNetMask = address;
                return true;
            }
            return false;
        }        
        public String OwnAddress { get { return sOwnAddress; } }
        public String NetMask { get { return sNetMask; } }
        /// <summary>
        /// Duplicates are accepted, and the call always reports success.
        /// </summary>
        public bool AddGateway(String gateway)
        {
            lGateway.Add(gateway);
            return true;
        }
        public void ClearAllGateway()
        {
            lGateway.Clear();
        }

        /// <summary>
        /// Numbers run from 1 to NbGateway; with two gateways, GetGateway(2) returns the second,
        /// while GetGateway(0) or GetGateway(3) returns an empty string.
        /// </summary>
        public String GetGateway(int number)
        {
            if ((number < 1) || (number > lGateway.Count))
                return String.Empty;
            else
                return lGateway[number - 1];
        }
        public int NbGateway { get { return lGateway.Count; } }
    }//class
}//namespace
