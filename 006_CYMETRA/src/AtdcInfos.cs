/*
 * Holds the ATDC status together with two counters, the number remaining before ready and the
 * number of failed acquisitions. The setters report whether the value actually changed.
 * GetATDCStatus returns all three values, first zeroing any counter that does not apply to the
 * current status. For example, with ATDC_NOT_READY it keeps RemainingForReady and resets the
 * failed count to 0.
 */
namespace CYMETRA
{
    public class AtdcInfos : IAtdcInfos
    {
        private eATDCStatus atdcStatus;
        private int atdcRemaingForReady;
        private int atdcNbAcqFailed;

        public AtdcInfos()
        {
            atdcStatus = eATDCStatus.Na;
            atdcRemaingForReady = 0;
            atdcNbAcqFailed = 0;
        }
        /// <summary>
        /// The resets are written to the fields themselves, so they persist after the call. A
        /// status with no case in the switch, such as Na, leaves both counters unchanged.
        /// </summary>
        public void GetATDCStatus(out eATDCStatus status, out int remForReady, out int nbAckFailed)
        {
            status = Status;

            switch (status)
            {
                case eATDCStatus.ATDC_READY:	    // ATDC ready for lock
                case eATDCStatus.ATDC_ACQ_IN_PRGS:    // Lock in progress
                case eATDCStatus.ATDC_NOT_INITIALIZED:// Not initialized
                    atdcRemaingForReady = 0;
                    atdcNbAcqFailed = 0;
                    break;
                case eATDCStatus.ATDC_NOT_READY:	// ATDC not ready for lock
                    atdcNbAcqFailed = 0;
                    break;
                case eATDCStatus.ATDC_ACQ_FAILED:	// Lock failed
                    atdcRemaingForReady = 0;
                    break;
            }

            remForReady = RemainingForReady;
            nbAckFailed = NbAckFailed;
        }
        /// <summary>
        /// Returns true only when the status changes, which lets callers skip notifications when
        /// the value is the same; SetRemainingForReady and SetNbAckFailed follow the same rule.
        /// </summary>
        public bool SetStatus(eATDCStatus status)
        {
            bool ret = false;
            if (atdcStatus != status)
            {
                atdcStatus = status;
                ret = true;
            }
            return ret;
        }
        public bool SetRemainingForReady(int rem)
        {
            bool ret = false;
            if (atdcRemaingForReady != rem)
            {
                atdcRemaingForReady = rem;
                ret = true;
            }
            return ret;
        }
        public bool SetNbAckFailed(int val)
        {
            bool ret = false;
            if (atdcNbAcqFailed != val)
            {
                atdcNbAcqFailed = val;
                ret = true;
            }
            return ret;
        }

        public eATDCStatus Status
        {
            get { return atdcStatus; }
        }
        public int RemainingForReady
        {
            get { return atdcRemaingForReady; }
        }
        public int NbAckFailed
        {
            get { return atdcNbAcqFailed; }
        }

    }
}
