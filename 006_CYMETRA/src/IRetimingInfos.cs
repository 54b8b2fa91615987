/*
 * Declares per-circuit retiming state: input line code, operational and administrative states,
 * slip error rate, slip measurement and bypass. Each getter returns a bool and passes its values
 * through out parameters, which are assigned even when false comes back; each setter returns a
 * bool. GetOpState reads three operational states in one call, while each has its own setter.
 * SetSlipErrorRate takes no time base, which is set separately through SetTimeBase.
 */
namespace CYMETRA
{
    public interface IRetimingInfos
    {
        bool GetInputCode(int input, out eCode code);
        bool SetInputCode(int input, eCode code);
        bool GetOpState(int circuit, out eRTUOpState inputOpState, out eRTUOpState outputOpState, out eRTUOpState circuitOpState);
        bool GetCircuitAdmState(int circuit, out eAdmState admState);
        bool GetSlipErrorRate(int circuit, out eTimeBase timeBase, out int ser);
        bool SetSlipErrorRate(int circuit, int ser);
        bool GetSlipState(int circuit, out eRTUValidMeasur state, out int value);
        bool GetByPass(int circuit, out eOnOff bypassUser, out eOnOff bypassState);

        bool SetTimeBase(int input, eTimeBase timebase);
        bool SetValidMeasure(int circuit, eRTUValidMeasur valid);
        bool SetSlipValue(int circuit, int slip);

        bool SetBypassState(int circuit, eOnOff bypass);
        bool SetBypassForced(int circuit, eOnOff forced);


		bool SetInputOpState(int circuit, eRTUOpState state);
        bool SetOutputOpState(int circuit, eRTUOpState state);
        bool SetCircuitOpState(int circuit, eRTUOpState state);
        bool SetCircuitAdmState(int circuit, eAdmState state);
    }
}
