using System;
using System.Threading;
using CYMETRA;

namespace Logical5242Family
{
    // An implementation used only when the Emulator is on.
    // It is used to be able to open the GUI without being connected to the actual Logical 5242.
    // Built on the core's offline stub, with the answers of this family.
    // Pretty straightforward, always return some plausible status.
    public class CM5242ComStub : CMCommunicationStub
    {
        public CM5242ComStub()
            : base("5242,BASE")
        {
        }

        /// <summary>
        /// The time a device on the link takes to answer. The 5242 polling runs its commands back to
        /// back with no pause of its own, so answers without it would keep the polling thread
        /// spinning.
        /// </summary>
        private const int AnswerDelay = 50;

        /// <summary>
        /// Matches only these exact strings, including the trailing semicolon, for example "TYPE;"
        /// but not "TYPE"; each answer has the form the 5242 mib parses. A setting (a command
        /// with "="), RESTART(...) is accepted with "OK;". Any other command gets an empty answer
        /// and still returns true.
        /// </summary>
        public override bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            Thread.Sleep(AnswerDelay);

            switch (toSend)
            {
                case ("TYPE;"):
                    answer = "TYPE=5242,BASE;";
                    break;
                case ("FUNC;"):
                    answer = "FUNC=;";
                    break;
                case ("INV;"):
                    answer = "INV=5242,P5242-01,000001,A,F5242-01,0103,01012020,0098,NONE,0100;";
                    break;
                case ("INPUT(1);"):
                    answer = "INPUT(1)=E1,H;";
                    break;
                case ("ALARM;"):
                    answer = "ALARM=N;";
                    break;
                case ("ALARM_MASK;"):
                    answer = "ALARM_MASK=N;";
                    break;
                case ("STATUS;"):
                    answer = "STATUS=GREEN_LIGHT,O,T,2048;";
                    break;
                case ("BYPASS(1);"):
                    answer = "BYPASS(1)=0,0;";
                    break;
                case ("RTU_ADM_STATE(1);"):
                    answer = "RTU_ADM_STATE(1)=1;";
                    break;
                case ("RTU_STATE(1);"):
                    answer = "RTU_STATE(1)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(1);"):
                    answer = "SLIP_DETECT(1)=V,0;";
                    break;
                case ("RTU_INPUT(1);"):
                    answer = "RTU_INPUT(1)=H;";
                    break;
                case ("SLIP_ER_RATE(1);"):
                    answer = "SLIP_ER_RATE(1)=H,10;";
                    break;
                case ("RTU_ADM_STATE(2);"):
                    answer = "RTU_ADM_STATE(2)=1;";
                    break;
                case ("RTU_STATE(2);"):
                    answer = "RTU_STATE(2)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(2);"):
                    answer = "SLIP_DETECT(2)=V,0;";
                    break;
                case ("RTU_INPUT(2);"):
                    answer = "RTU_INPUT(2)=H;";
                    break;
                case ("SLIP_ER_RATE(2);"):
                    answer = "SLIP_ER_RATE(2)=H,10;";
                    break;
                case ("RTU_ADM_STATE(3);"):
                    answer = "RTU_ADM_STATE(3)=1;";
                    break;
                case ("RTU_STATE(3);"):
                    answer = "RTU_STATE(3)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(3);"):
                    answer = "SLIP_DETECT(3)=V,0;";
                    break;
                case ("RTU_INPUT(3);"):
                    answer = "RTU_INPUT(3)=H;";
                    break;
                case ("SLIP_ER_RATE(3);"):
                    answer = "SLIP_ER_RATE(3)=H,10;";
                    break;
                case ("RTU_ADM_STATE(4);"):
                    answer = "RTU_ADM_STATE(4)=1;";
                    break;
                case ("RTU_STATE(4);"):
                    answer = "RTU_STATE(4)=OK,OK,OK,0;";
                    break;
                case ("SLIP_DETECT(4);"):
                    answer = "SLIP_DETECT(4)=V,0;";
                    break;
                case ("RTU_INPUT(4);"):
                    answer = "RTU_INPUT(4)=H;";
                    break;
                case ("SLIP_ER_RATE(4);"):
                    answer = "SLIP_ER_RATE(4)=H,10;";
                    break;
                default:
                    if (toSend.Contains("=") || toSend.StartsWith("RESTART(", StringComparison.Ordinal))
                        answer = "OK;";
                    else
                        answer = string.Empty;
                    break;
            }

            return true;
        }
    }
}
