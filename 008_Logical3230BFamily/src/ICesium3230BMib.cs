/*
 * Declares the command set for supervising a Cesium 3230 series source, on top of the shared
 * CYMETRA.ICommonMib members. Most members come in Retrieve/Send pairs that read or write one
 * device setting and report the outcome as a CmdResult. Outputs on expansion cards are addressed
 * by a card index plus an output index. Only GetMibAccuracy and GetMibAccuracyFactory return a
 * plain double instead of a CmdResult.
 */
using System.IO.Ports;

namespace Logical3230BFamily
{
    /// <summary>
    /// Provides access to supervise Cesium 3230 Series sources.
    /// </summary>
    public interface ICesium3230BMib : CYMETRA.ICommonMib
    {
        /// <summary>
        /// Sends a ClearAccuracyEvent query.
        /// </summary>
        CYMETRA.CmdResult ClearAccuracyEvent();

        /// <summary>
        /// Sends a RecoverFlash query.
        /// </summary>
        CYMETRA.CmdResult RecoverFlash();

        /// <summary>
        /// Sends a ChargerState query.
        /// </summary>
        CYMETRA.CmdResult SendChargerState(bool enable);

        /// <summary>
        /// Sends a StandbyState query.
        /// </summary>
        CYMETRA.CmdResult SendStandby();

        /// <summary>
        /// The new modifier hides an inherited SendInventory with the same signature, so calls made
        /// through this interface bind here and take an eInventoryName; its Na member means an
        /// unknown inventory.
        /// </summary>
        new CYMETRA.CmdResult SendInventory(eInventoryName name, string str);

        /// <summary>
        /// Sends a custom TORVALIX Commands query.
        /// </summary>
        CYMETRA.CmdResult SendEnableTORVALIXCommands(bool enable);

        /// <summary>
        /// Sends a PortConfiguration query.
        /// </summary>
        CYMETRA.CmdResult SendPortConfiguration(int baudRate, int dataBit, System.IO.Ports.Parity parity,
            int stopBit);

        /// <summary>
        /// Sends a Monitoring retrieve command.
        /// </summary>
        CYMETRA.CmdResult RetrieveMonitoring();

        /// <summary>
        /// Sends a Monitoring query.
        /// </summary>
        CYMETRA.CmdResult SendMonitoring(bool enable, int period, string filePath);

        double GetMibAccuracy();

        double GetMibAccuracyFactory();

        CYMETRA.CmdResult RetrieveAccuracy();

        CYMETRA.CmdResult RetrieveAccuracyFactory();

        /// <summary>
        /// The setting is sent as an int, while GetMibAccuracy reads it back as a double.
        /// </summary>
        CYMETRA.CmdResult SendAccuracy(int accuracy);

        CYMETRA.CmdResult SendAccuracyFactory(int accuracy);

        CYMETRA.CmdResult SyncPPSOnInput(int input);

        CYMETRA.CmdResult RetrievePPSOutput(int card, int output);

        CYMETRA.CmdResult SendPPSOutput(int card, int output, int width, int delay, bool polarity);

        CYMETRA.CmdResult RetrievePPSInputPolarity();

        CYMETRA.CmdResult SendPPSInputPolarity(bool risingEdge);

        CYMETRA.CmdResult RetrieveBuzzer();

        /// <summary>
        /// eBuzzer also contains Na, and the signature does not exclude it.
        /// </summary>
        CYMETRA.CmdResult SendBuzzer(eBuzzer buzzer);

        CYMETRA.CmdResult RetrieveBatteryStatus();

        CYMETRA.CmdResult RetrieveBatteryInfo();

        CYMETRA.CmdResult RetrieveExpansionStatus();

        CYMETRA.CmdResult RetrieveExpansionOutputType(int card, int output);

        /// <summary>
        /// Expansion outputs are typed with eOutputType and addressed by card and output, whereas
        /// SendOutputType below addresses a main output by index only and uses eFreqType.
        /// </summary>
        CYMETRA.CmdResult SendExpansionOutputType(int card, int output, CYMETRA.eOutputType type);

        CYMETRA.CmdResult SendOutputType(int output, CYMETRA.eFreqType type);

        CYMETRA.CmdResult RetrieveOutputSquelch(int card, int output);

        CYMETRA.CmdResult SendOutputSquelch(int card, int output, CYMETRA.eOnOff squelch);

        CYMETRA.CmdResult RetrieveOutputE1(int card, int output);

        CYMETRA.CmdResult SendOutputE1(int card, int output, CYMETRA.eCode code, CYMETRA.eOnOff crc,
            CYMETRA.eFrame frame, CYMETRA.eOnOff ais, CYMETRA.eSaBit sa4, CYMETRA.eSaBit sa5,
            CYMETRA.eSaBit sa6, CYMETRA.eSaBit sa7, CYMETRA.eSaBit sa8, int idleCode);

        CYMETRA.CmdResult RetrieveOutputT1(int card, int output);

        /// <summary>
        /// Unlike SendOutputE1, the T1 variant has no CRC or Sa-bit parameters, only code, frame,
        /// AIS and idle code.
        /// </summary>
        CYMETRA.CmdResult SendOutputT1(int card, int output, CYMETRA.eCode code, CYMETRA.eFrame frame,
            CYMETRA.eOnOff ais, int idleCode);

        CYMETRA.CmdResult RetrieveSSMMode();

        CYMETRA.CmdResult SendSSMMode(CYMETRA.eSSMMode mode);

        CYMETRA.CmdResult RetrieveOutputFrequency();

        CYMETRA.CmdResult SendOutputFrequency(double freq);

        CYMETRA.CmdResult RetrieveExpansionOutputFrequency(int card);

        CYMETRA.CmdResult SendExpansionOutputFrequency(int card, double freq);

        CYMETRA.CmdResult RetrieveStateMachine();

        CYMETRA.CmdResult RetrievePSUState();

        CYMETRA.CmdResult RetrievePSUAdmState(int num);

        CYMETRA.CmdResult SendPSUAdmState(int num, CYMETRA.eAdmState AdmState);
    }
}
