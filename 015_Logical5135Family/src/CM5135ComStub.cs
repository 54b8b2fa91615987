using System;
using CYMETRA;

namespace Logical5135Family
{
    // An implementation used only when the Emulator is on.
    // It is used to be able to open the GUI without being connected to the actual Logical 5135.
    // Built on the core's offline stub, with the answers of this family.
    // Pretty straightforward, always return some plausible status.
    public class CM5135ComStub : CMCommunicationStub
    {
        public CM5135ComStub()
            : base("5135,BASE")
        {
        }

        /// <summary>
        /// Matches only these exact strings, including the trailing semicolon, for example "TYPE;"
        /// but not "TYPE"; each answer has the form the 5135 mib parses. A setting (a command
        /// with "="), RESTART(...) is accepted with "OK;". Any other command gets an empty answer
        /// and still returns true.
        /// </summary>
        public override bool SendCmd(string toSend, out string answer, bool waitAnswer)
        {
            switch (toSend)
            {
                case ("TYPE;"):
                    answer = "TYPE=5135,BASE;";
                    break;
                case ("FUNC;"):
                    answer = "FUNC=;";
                    break;
                case ("ALARM;"):
                    answer = "ALARM=N;";
                    break;
                case ("ALARM_MASK;"):
                    answer = "ALARM_MASK=N;";
                    break;
                case ("CONF;"):
                    answer = "CONF=1000,1000,A;";
                    break;
                case ("STATUS;"):
                    answer = "STATUS=0,A,T,10M;";
                    break;
                case ("OUTPUT_STATE;"):
                    answer = "OUTPUT_STATE=2,1,10M_S,OK,2,1PPS,OK;";
                    break;
                case ("HBSQ;"):
                    answer = "HBSQ=30,30;";
                    break;
                case ("INV;"):
                    answer = "INV=5135,P5135-01,000001,A,F5135-01,0103,01/01/2020,1.0,OCXO,0100;";
                    break;
                case ("INPUT(2);"):
                    answer = "INPUT(2)=FR;";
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
