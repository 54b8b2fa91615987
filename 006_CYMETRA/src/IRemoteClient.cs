/*
 * Declares a client whose Send passes one byte and returns the reply through an out byte array.
 */
namespace CYMETRA
{
    public interface IRemoteClient
    {
        bool IsConnected();
        void Stop();
        bool Send(byte tx, out byte[] rx);
    }

}
