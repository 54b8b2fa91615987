/*
 * Declares network settings: own address and net mask are set by bool-returning methods and read
 * as properties, while gateways form a list that is cleared, appended and read by number.
 */
namespace CYMETRA
{
    public interface INetworkInfos
    {
        bool SetOwnAddress(string address);
        bool SetNetMask(string address);

        string OwnAddress
        {
            get;
        }

        string NetMask
        {
            get;
        }

        bool AddGateway(string gateway);
        void ClearAllGateway();
        string GetGateway(int number);
        int NbGateway
        {
            get;
        }

    }
}
