/*
 * Declares the commands a 4300-family holdover unit offers on top of ICommonMib, mostly as
 * Retrieve and Send pairs that each return a CmdResult.
 */
using CYMETRA;
using System.Windows.Forms;

namespace Logical4300Family
{
	#region Interfaces
        public interface IHoldover4300Mib :
            ICommonMib
        {
            CmdResult SendPortConfiguration(int baudRate);

            /// <summary>
            /// Squelch is addressed by output index, in the same way as the PPS output
            /// configuration below.
            /// </summary>
            CmdResult RetrieveOutputSquelch(int output);
            CmdResult SendOutputSquelch(int output, eOnOff squelch);

            CmdResult RetrieveLocalTime();

            CmdResult RetrievePPSOutputConfig(int output);
            CmdResult SendPPSOutputConfig(int output, int width, int delay, bool polarity);

            CmdResult RetrievePPSInputConfig();
            CmdResult SendPPSInputConfig(bool polarity);

            CmdResult RetrieveTODInputState();
            CmdResult SendTODInputState(eAdmState admState);

            CmdResult RetrieveTODOutputState();
            CmdResult SendTODOutputState(eOnOff admState);

            CmdResult SendEnableTORVALIXCommands(bool enable);

            /// <summary>
            /// This is the only member with an out parameter, so every implementer must assign
            /// error before returning.
            /// </summary>
            CmdResult SendMonitoring(bool enable, int period, string filePath, out string error);
            CmdResult RetrieveMonitoring();
        }
	#endregion
}
