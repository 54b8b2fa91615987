/*
 * Declares starting and stopping polling, each reporting success as a bool.
 */
namespace CYMETRA
{
    public interface IPolling
    {
        bool Start(bool detectFunc, string NeName="");
        bool Stop();
    }
}
