/*
 * Declares a server whose only operation is Stop.
 */
namespace CYMETRA
{
    public interface IRemoteServer
    {
        void Stop();
    }

}
