/*
 * Reads eight consecutive 4-byte floats from byte offset 40 to 68: two DC inputs, the DC output
 * and the battery, each as voltage then current.
 */
namespace Logical3300Family
{
  public struct MonitoringSetBatteryPSU
  {
    public MonitoringSetBatteryPSU(string msg)
    {
      DCIn1Voltage = MonitoringConverter.GetFloatAtIndex(msg, 40);
      DCIn1Current = MonitoringConverter.GetFloatAtIndex(msg, 44);
      DCIn2Voltage = MonitoringConverter.GetFloatAtIndex(msg, 48);
      DCIn2Current = MonitoringConverter.GetFloatAtIndex(msg, 52);
      DCOutVoltage = MonitoringConverter.GetFloatAtIndex(msg, 56);
      DCOutCurrent = MonitoringConverter.GetFloatAtIndex(msg, 60);
      BattVoltage = MonitoringConverter.GetFloatAtIndex(msg, 64);
      // BattCurrent alone is multiplied by 1000 when parsed, so a raw 0.25 is stored and returned
      // as 250.
      BattCurrent = 1000 * MonitoringConverter.GetFloatAtIndex(msg, 68);
    }

    /// <summary>
    /// Field order here differs from read order; the offsets in the constructor decide which value
    /// lands in which field.
    /// </summary>
    public readonly float DCIn1Voltage,
      DCIn2Voltage,
      BattVoltage,
      BattCurrent,
      DCIn1Current,
      DCIn2Current,
      DCOutVoltage,
      DCOutCurrent;

    /// <summary>
    /// Returns the stored values unchanged, including the already scaled BattCurrent; unknown keys
    /// give 0.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.DCIn1Voltage:
            return DCIn1Voltage;
          case eMonitorInfo.DCIn2Voltage:
            return DCIn2Voltage;
          case eMonitorInfo.BattVoltage:
            return BattVoltage;
          case eMonitorInfo.BattCurrent:
            return BattCurrent;
          case eMonitorInfo.DCIn1Current:
            return DCIn1Current;
          case eMonitorInfo.DCIn2Current:
            return DCIn2Current;
          case eMonitorInfo.DCOutVoltage:
            return DCOutVoltage;
          case eMonitorInfo.DCOutCurrent:
            return DCOutCurrent;
        }

        return 0;
      }
    }
  }
}
