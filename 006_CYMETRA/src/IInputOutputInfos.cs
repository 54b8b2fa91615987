/*
 * Declares per-input and per-output signal state: type, frequency, operational and administrative
 * state, line code, framing, PPS polarity, width and delay, SSM quality and Sa bits. It also holds
 * WTR, antenna state, SSM mode and holdover quality for the whole object. Most getters return a
 * bool and pass the value through an out or ref parameter; every setter returns a bool. NbInput
 * and NbOutput give the counts, and only the output count has a setter. WTR change handlers
 * register through an Add/Remove pair.
 */
namespace CYMETRA
{
    public delegate void WTRChangedEventHandler (object sender, WtrEventArgs e);

    public interface IInputOutputInfos
    {
        void UpdateWTR();
        void AddWTRChangedEventHandler(WTRChangedEventHandler handler);
        void RemoveWTRChangedEventHandler(WTRChangedEventHandler handler);
       
        int NbOutput { get; }
        int NbInput { get; }

        bool GetOutputType(int output, out eFreqType type);
        bool GetOutputState(int output, out eOutputState state);
        bool GetOutputSignalType(int output, out eOutputSignalType type);
        bool GetOutputFrequency (int output, out double freq);
		bool GetOutputSquelch(int output, out eOnOff squelch);

        /// <summary>
        /// freqType and code are ref, not out: the caller must assign them first, and if the
        /// implementation leaves one unwritten, the caller keeps its own value.
        /// </summary>
        bool GetInputConfig(int input, ref eFreqType freqType, ref eCode code);
        bool GetInputTypeAndFrequency(int input, out eInputType inputType, out eFreq inputFreq);
        bool GetInputFrequency(int input, out eFreqType freqType, out eFreq freq);
        bool GetInputOpState(int input, out eInputOpState opstate);
        bool GetInputAdmState(int input, out eAdmState admstate);
        bool GetAuxInputFrequency(int input, out eFreq freq);
        bool GetRemainingWtr(int input, out int wtr);
        
        bool SetAntennaState(eAntennaState state);
        bool SetWTR(int wtr);
        bool SetInputCode(int input, eCode code);
        bool SetInputAdmState(int input, eAdmState state);
        bool SetInputOpState(int input, eInputOpState state);
        bool SetInputType(int input, eInputType inputType);
        bool SetInputFreqType(int input, eFreqType type);
        bool SetAuxInputFrequency(int input, eFreq freq);
        bool SetRemainingWtr(int input, int remaining);
        bool SetOutputState(int output, eOutputState state);
        bool SetOutputSignalType(int output, eOutputSignalType type);
        bool SetOutputFrequency(int output, double freq);
        bool SetOutputType(int output, eFreqType type);
        bool SetOutputSquelch(int output, eOnOff squelch);

		int WTR { get; }
		eAntennaState AntennaState { get; }
        bool SetNbOutput(int number);
        int GetPriority(int input);
        bool SetPriority(int input, int priority);
        bool GetOutputConfig(int output, out eCode code, out eFrame frame, out eOnOff crc4, out int idleCode);
        bool SetOutputConfig(int output, eCode code, eFrame frame, eOnOff crc4,int idleCode);

        bool GetPPSInputPolarity(int input, out bool polarity);
        bool SetPPSInputPolarity(int input, bool polarity);

        /// <summary>
        /// Unlike GetPPSInputPolarity, which uses out, the output polarity, width and delay getters
        /// use ref. Callers must pre-set those variables and keep them if nothing is written.
        /// </summary>
        bool GetPPSOutputPolarity(int output, ref bool polarity);
        bool SetPPSOutputPolarity(int output, bool polarity);

        bool GetPPSOutputWidth(int output, ref int width);
        bool SetPPSOutputWidth(int output, int width);

        bool GetPPSOutputDelay(int output, ref int delay);
        bool SetPPSOutputDelay(int output, int delay);

        bool GetOutputAIS(int output, out eOnOff ais);
        bool SetOutputAIS(int output, eOnOff ais);


        /// <summary>
        /// bit is an array passed by ref. The implementation may fill the caller's array or replace
        /// the reference with another array, so read the variable after the call, not an earlier
        /// copy of the reference.
        /// </summary>
        bool GetOutputSaBit(int output, ref eSaBit[] bit);
        bool SetOutputSaBit(int output, eSaBit[] bit);

        eSSMMode GetSSMMode();
        bool SetSSMMode(eSSMMode mode);

        bool GetInputQuality(int input, out eQuality quality);
        bool SetInputQuality(int input, eQuality quality);

        bool GetOutputQuality(int output, out eQuality quality);
        bool SetOutputQuality(int output, eQuality quality);


         bool GetInputForcedQuality(int input, out eQuality quality);
        bool SetInputForcedQuality(int input, eQuality quality);

         bool GetOutputForcedQuality(int output, out eQuality quality);
        bool SetOutputForcedQuality(int output, eQuality quality);


        eQuality GetUnknownMapQuality();
        bool SetUnknownMapQuality(eQuality quality);

        bool GetInputSSMBit(int input, out eSaInBit bit);
        bool SetInputSSMBit(int input, eSaInBit bit);

        eQuality GetHoldoverQuality();
        bool SetHoldoverQuality(eQuality quality);

        /// <summary>
        /// frame and crc are ref, so both need a value before the call and keep it unless the
        /// implementation writes them.
        /// </summary>
        bool GetInputFrame(int input, ref eFrame frame, ref eOnOff crc);
        bool SetInputFrame(int input, eFrame frame, eOnOff crc);
    }
}
