/*
 * Extends the 3230 command set with members for the 5585 model: per-output OIU interface cards,
 * PSU and MAC objects, and the local time. Members whose name includes OIU act on a single output
 * index with no card number, and squelch gains overloads of that form next to the inherited
 * card-and-output ones.
 */
using System;
using System.IO.Ports;

namespace Logical3230BFamily
{
    public interface ICesium5585Mib : ICesium3230BMib, CYMETRA.ICommonMib
    {
        DateTime Time { get; }

        OIU GetOIU(int output);

        PSU GetPSU(int output);

        MAC GetMac();

        /// <summary>
        /// Overloads the inherited RetrieveOutputSquelch(card, output), taking an output index
        /// only.
        /// </summary>
        CYMETRA.CmdResult RetrieveOutputSquelch(int output);

        CYMETRA.CmdResult SendOutputSquelch(int output, CYMETRA.eOnOff sq);

        CYMETRA.CmdResult RetrieveOutputSquelchMask(int output);

        /// <summary>
        /// The interface takes the mask as an eOnOff array and sets no length for it.
        /// </summary>
        CYMETRA.CmdResult SendOutputSquelchMask(int output, CYMETRA.eOnOff[] mask);

        CYMETRA.CmdResult RetrieveOutputState(int output);

        CYMETRA.CmdResult RetrieveArticleNumber(int output);

        CYMETRA.CmdResult RetrieveSerialNumber(int output);

        CYMETRA.CmdResult RetrieveFirmwareVersion(int output);

        CYMETRA.CmdResult RetrieveMacFirmwareVersion();

        CYMETRA.CmdResult RetrieveGeneralStatus();

        CYMETRA.CmdResult RetrieveOIUE1Bits(int output);

        /// <summary>
        /// Sa bits are passed as an eOnOff array, followed by separate remote-alarm and the two Si
        /// flags.
        /// </summary>
        CYMETRA.CmdResult SendOIUE1Bits(int output, CYMETRA.eOnOff[] saBits, CYMETRA.eOnOff rmtAlarm, CYMETRA.eOnOff siRnaf, CYMETRA.eOnOff siRaf);

        CYMETRA.CmdResult RetrieveOIUE1Ais(int output);

        CYMETRA.CmdResult SendOIUE1Ais(int output, CYMETRA.eOnOff ais);

        CYMETRA.CmdResult RetrieveOIUE1Frame(int output);

        CYMETRA.CmdResult SendOIUE1Frame(int output, CYMETRA.eFrame frame);

        CYMETRA.CmdResult RetrieveOIUCode(int output);

        CYMETRA.CmdResult SendOIUCode(int output, CYMETRA.eCode code);

        CYMETRA.CmdResult RetrieveOIUT1Frame(int output);

        CYMETRA.CmdResult SendOIUT1Frame(int output, CYMETRA.eFrame frame);

        CYMETRA.CmdResult RetrieveOIUT1IdleCode(int output);

        CYMETRA.CmdResult SendOIUT1IdleCode(int output, int idleCode);

        CYMETRA.CmdResult RetrieveOIUT1Alarms(int output);

        /// <summary>
        /// eOIUT1Alarms has no Na member, so only None, Ais or Rai can be sent.
        /// </summary>
        CYMETRA.CmdResult SendOIUT1Alarms(int output, eOIUT1Alarms alarms);

        CYMETRA.CmdResult RetrieveOIUCCPhase(int output);

        CYMETRA.CmdResult SendOIUCCPhase(int output, int[] phase);

        CYMETRA.CmdResult RetrieveLocalTime();

        CYMETRA.CmdResult SendLocalTime(DateTime date);

        CYMETRA.CmdResult RetrieveMACAlarms();
    }

}
