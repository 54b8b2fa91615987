using System.Collections.Generic;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// An SNMP community: its name and its access type.
    /// </summary>
    public class SNMPCommunity
    {
        public string Name;
        public eAccessType AccessType;
    }

    /// <summary>
    /// An SNMP target address: its name, its address and its parameters.
    /// </summary>
    public class SNMPTargetAddress
    {
        public string Name;
        public string Address;
        public string Param;
    }

    /// <summary>
    /// An SNMP user: its name, access type, security level and its authentication and privacy
    /// protocols and keys.
    /// </summary>
    public class SNMPUser
    {
        public string Name;
        public eAccessType AccessType;
        public eSecLevel SecLevel;
        public eAuthProtocol AuthProtocol;
        public string AuthKey;
        public ePrivProtocol PrivProtocol;
        public string PrivKey;
    }

    /// <summary>
    /// The SNMP settings as last read from the device: communities, target addresses, target
    /// entries, users and the administrative state. Creating an item under a name already held
    /// replaces it.
    /// </summary>
    public class SNMP
    {
        private List<SNMPCommunity> communities = new List<SNMPCommunity>();
        private List<SNMPTargetAddress> targetAddresses = new List<SNMPTargetAddress>();
        private List<SNMPTargetEntry> targetEntries = new List<SNMPTargetEntry>();
        private List<SNMPUser> users = new List<SNMPUser>();
        private eAdmState admState = eAdmState.Disabled;

        public List<SNMPCommunity> Communities { get => communities; }

        public List<SNMPTargetAddress> TargetAddresses { get => targetAddresses; }

        public List<SNMPTargetEntry> TargetEntries { get => targetEntries; }

        public List<SNMPUser> Users { get => users; }

        public eAdmState AdmState { get => admState; }

        public bool SetAdmState(eAdmState state)
        {
            if (admState != state)
            {
                admState = state;
                return true;
            }
            return false;
        }

        public void CreateSNMPCommunity(string name, eAccessType accessType)
        {
            DeleteSNMPCommunity(name);
            communities.Add(new SNMPCommunity { Name = name, AccessType = accessType });
        }

        public void DeleteSNMPCommunity(string name)
        {
            communities.RemoveAll(c => c.Name == name);
        }

        public void ClearSNMPCommunityList()
        {
            communities.Clear();
        }

        public void CreateSNMPTargetAddress(string name, string address, string param)
        {
            DeleteSNMPTargetAddress(name);
            targetAddresses.Add(new SNMPTargetAddress { Name = name, Address = address, Param = param });
        }

        public void DeleteSNMPTargetAddress(string name)
        {
            targetAddresses.RemoveAll(t => t.Name == name);
        }

        public void ClearSNMPTargetAddresses()
        {
            targetAddresses.Clear();
        }

        public void CreateSNMPTargetEntry(string name, string secModel, string secName)
        {
            DeleteSNMPTargetEntry(name);
            targetEntries.Add(new SNMPTargetEntry(name, secModel, secName));
        }

        public void DeleteSNMPTargetEntry(string name)
        {
            targetEntries.RemoveAll(t => t.Name == name);
        }

        public void ClearSNMPTargetEntries()
        {
            targetEntries.Clear();
        }

        public void CreateSNMPUser(string name, eAccessType accessType, eSecLevel secLevel, eAuthProtocol authProtocol, string authKey, ePrivProtocol privProtocol, string privKey)
        {
            DeleteSNMPUser(name);
            users.Add(new SNMPUser { Name = name, AccessType = accessType, SecLevel = secLevel, AuthProtocol = authProtocol, AuthKey = authKey, PrivProtocol = privProtocol, PrivKey = privKey });
        }

        public void DeleteSNMPUser(string name)
        {
            users.RemoveAll(u => u.Name == name);
        }

        public void ClearSNMPUsers()
        {
            users.Clear();
        }
    }
}
