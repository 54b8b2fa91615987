/*
 * Reads two floats at offsets 32 and 36 and a 16-bit warm-up step at offset 198, served by
 * eMonitorInfo key; unknown keys give 0.
 */
namespace Logical3300Family
{
  public struct MonitoringSetOcxo
  {
    public MonitoringSetOcxo(string msg)
    {
      OCXOPSUVoltage = MonitoringConverter.GetFloatAtIndex(msg, 32);
      OCXOPSUCurrent = MonitoringConverter.GetFloatAtIndex(msg, 36);
      WarmUpStep = MonitoringConverter.GetUInt16AtIndex(msg, 198);
    }

    public readonly float OCXOPSUVoltage,
      OCXOPSUCurrent;

    public readonly ushort WarmUpStep;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.OCXOPSUVoltage:
            return OCXOPSUVoltage;
          case eMonitorInfo.OCXOPSUCurrent:
            return OCXOPSUCurrent;
          case eMonitorInfo.WarmUpStep:
            return WarmUpStep;
        }

        return 0;
      }
    }
  }
}
