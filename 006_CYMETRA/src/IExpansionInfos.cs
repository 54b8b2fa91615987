/*
 * Declares per-card state for expansion cards. Availability and status are indexed by card number,
 * and per-output line settings (type, squelch, line code, CRC, framing, AIS, Sa4 to Sa8 bits, idle
 * code) are indexed by card and output. Every getter returns its value directly with no success
 * flag, and every setter returns a bool. SSM mode and quality take no card index, and the DDS
 * frequency is set per card as a double.
 */
namespace CYMETRA
{
    public interface IExpansionInfos
    {
        bool IsExpansionAvailable(int number);
        bool SetExpansionAvailable(int number, bool available);

        eOutputState GetExpansionStatus(int number);
        bool SetExpansionStatus(int number,eOutputState state);

        eOutputState GetOutputState(int card, int output);

        eOutputType GetOutputType(int card, int output);
        bool SetOutputType(int card, int output, eOutputType type);


        eOnOff GetOutputSquelch(int card, int output);
        bool SetOutputSquelch(int card, int output, eOnOff squelch);


        eCode GetCode(int card, int output);
        bool SetCode(int card, int output, eCode code);


        eOnOff GetCrc(int card, int output);
        bool SetCrc(int card, int output, eOnOff crc);


        eFrame GetFrame(int card, int output);
        bool SetFrame(int card, int output, eFrame frame);



        eOnOff GetAis(int card, int output);
        bool SetAis(int card, int output, eOnOff ais);



        eSaBit GetSa4(int card, int output);
        bool SetSa4(int card, int output, eSaBit sa4);


        eSaBit GetSa5(int card, int output);
        bool SetSa5(int card, int output, eSaBit sa5);



        eSaBit GetSa6(int card, int output);
        bool SetSa6(int card, int output, eSaBit sa6);


        eSaBit GetSa7(int card, int output);
        bool SetSa7(int card, int output, eSaBit sa7);


        eSaBit GetSa8(int card, int output);
        bool SetSa8(int card, int output, eSaBit sa8);


		int GetIdleCode(int card, int output);
		bool SetIdleCode(int card, int output, int idleCode);

        bool SetSSMMode(eSSMMode ssm);
        eSSMMode GetSSMMode();

        bool SetSSMQuality(eQuality quality);
        eQuality GetSSMQuality();

        bool SetDDSFrequency(int card, double  freq);
        double GetDDSFrequency(int card);
    }
}
