/*
 * Reads heater voltage and current at offsets 164 and 168, and filtered and set-point temperatures
 * at 184 and 188. Heater power and resistance are derived on request.
 */
namespace Logical3300Family
{
  public struct MonitoringSetOven
  {
    public MonitoringSetOven(string msg)
    {
      OvenTempFiltered = MonitoringConverter.GetFloatAtIndex(msg, 184);
      OvenTempSetPoint = MonitoringConverter.GetFloatAtIndex(msg, 188);
      OvenHeaterVoltage = MonitoringConverter.GetFloatAtIndex(msg, 164);
      OvenHeaterCurrent = MonitoringConverter.GetFloatAtIndex(msg, 168);
    }

    public readonly float OvenHeaterVoltage,
      OvenHeaterCurrent,
      OvenTempFiltered,
      OvenTempSetPoint;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.OvenHeaterVoltage:
            return OvenHeaterVoltage;
          case eMonitorInfo.OvenHeaterCurrent:
            // Scaled by 1000 only here; power and resistance below use the raw current. Example:
            // 12 V and 0.5 give 500 here, power 6 and resistance 24.
            return 1000 * OvenHeaterCurrent;
          case eMonitorInfo.OvenTempFiltered:
            return OvenTempFiltered;
          case eMonitorInfo.OvenTempSetPoint:
            return OvenTempSetPoint;
          case eMonitorInfo.OvenHeaterPower:
            return OvenHeaterVoltage * OvenHeaterCurrent;
          case eMonitorInfo.OvenHeaterResistance:
            // With zero or negative current, the voltage itself is returned instead of dividing.
            return OvenHeaterCurrent > 0 ? OvenHeaterVoltage / OvenHeaterCurrent : OvenHeaterVoltage;
        }

        return 0;
      }
    }
  }
}
