/*
 * Declares oscillator state where tau and operating mode each have a user value and a separately
 * set second value, alongside HBSQ and its remaining count, with change handlers registered
 * through an Add/Remove pair.
 */
namespace CYMETRA
{
    public interface IOcxInfos
    {
        void AddHBSQChangedEventHandler(HBSQChangedEventHandler handler);
        void RemoveHBSQChangedEventHandler(HBSQChangedEventHandler handler);
        void UpdateHBSQ();

        bool SetHBSQ(int val);
        bool SetRemainingHBSQ(int val);

        bool SetTauUser(int val);
        bool SetTauReal(int val);
        bool SetOperatingModeUser(eOperatingMode mode);
        bool SetOperatingMode(eOperatingMode mode);

        int HBSQ { get; }
        int RemainingHBSQ { get; }

        int TauUser { get; }
        int TauReal { get; }
        eOperatingMode OperatingModeUser { get; }
        eOperatingMode OperatingMode { get; }
    }
}
