/*
 * Reads digital and analog input voltage and current as four consecutive 4-byte floats at byte
 * offsets 0, 4, 8 and 12, and exposes them by eMonitorInfo key.
 */
namespace Logical3300Family
{
  public struct MonitoringSetAnalogDigitalPower
  {
    public MonitoringSetAnalogDigitalPower(string msg)
    {
      DigitalPowerInVoltage = MonitoringConverter.GetFloatAtIndex(msg, 0);
      DigitalPowerInCurrent = MonitoringConverter.GetFloatAtIndex(msg, 4);
      AnalogPowerInVoltage = MonitoringConverter.GetFloatAtIndex(msg, 8);
      AnalogPowerInCurrent = MonitoringConverter.GetFloatAtIndex(msg, 12);
    }

    public readonly float DigitalPowerInVoltage,
      DigitalPowerInCurrent,
      AnalogPowerInVoltage,
      AnalogPowerInCurrent;

    /// <summary>
    /// The switch is the only mapping from key to field. Any key not listed returns 0, as in the
    /// other MonitoringSet structs.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.DigPowerInVoltage:
            return DigitalPowerInVoltage;
          case eMonitorInfo.DigPowerInCurrent:
            return DigitalPowerInCurrent;
          case eMonitorInfo.AnaPowerInVoltage:
            return AnalogPowerInVoltage;
          case eMonitorInfo.AnaPowerInCurrent:
            return AnalogPowerInCurrent;
        }

        return 0;
      }
    }
  }
}
