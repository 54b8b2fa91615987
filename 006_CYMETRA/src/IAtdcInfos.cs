/*
 * Contract for reading and setting an ATDC status, a remaining-for-ready count and an
 * acknowledge-failed count, either all together or one at a time.
 */
namespace CYMETRA
{
    public interface IAtdcInfos
    {
        void GetATDCStatus(out eATDCStatus status, out int remForReady, out int nbAckFailed);

        bool SetStatus(eATDCStatus status);
        bool SetRemainingForReady(int rem);
        bool SetNbAckFailed(int val);

        eATDCStatus Status { get; }
        int RemainingForReady { get; }
        int NbAckFailed { get; }
    }
}
