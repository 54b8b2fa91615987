/// <summary>
/// Interface representing the current model of the MIB for object oriented access
/// </summary>
namespace CYMETRA
{
    /// <summary>
    /// Root of the data model: ICommonMib.Model returns it, and its properties hand out the
    /// sub-stores (GPS, InOut, Expansion, NTP, Network, OCX, RTU, ATDC, Inventory, time, alarm
    /// history).
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// All eight flags are out parameters, so each is assigned on normal return and none needs
        /// a value before the call.
        /// </summary>
        void GetGPSSupportedFunc(out bool PPSUserOffset, out bool PPSCableDelay, out bool PPSCorrection, out bool NbVisSat, out bool NbTraSat, out bool UTCOffset, out bool Position, out bool Satellites);
        IInventoryMib Inventory { get; }
        IAlarmHistory AlarmHistory { get; }
        AlarmEventSlogan GetAlarmEventSlogan();
        ITimeIncrement Time { get; }
        IGpsInfos GPS { get; }
        IRetimingInfos RTU { get; }
        INetworkInfos Network { get; }
        IAtdcInfos ATDC { get; }
        IOcxInfos OCX { get; }
        IInputOutputInfos InOut { get; }
        IExpansionInfos Expansion { get; }
        INTPInfos NTP { get; }

        eOnOff GetAlarmMask(int index);
        bool SetAlarmMask(int index, eOnOff state);
        eLedState GetLedState(int index);
        bool SetLedState(int index, eLedState state);
        bool MonitoringEnabled{ get; set; }
    }
}
