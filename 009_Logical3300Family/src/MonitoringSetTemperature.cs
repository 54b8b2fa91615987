/*
 * Reads four temperatures as consecutive floats at offsets 16, 20, 24 and 28. The fields are
 * declared in a different order from the reads, but each is assigned by name.
 */
namespace Logical3300Family
{
  public struct MonitoringSetTemperature
  {
    public MonitoringSetTemperature(string msg)
    {
      TempDFBDriver = MonitoringConverter.GetFloatAtIndex(msg, 16);
      TempOCXO = MonitoringConverter.GetFloatAtIndex(msg, 20);
      TempAnalogPower = MonitoringConverter.GetFloatAtIndex(msg, 24);
      TempDigitalPower = MonitoringConverter.GetFloatAtIndex(msg, 28);
    }

    public readonly float TempOCXO,
      TempDFBDriver,
      TempAnalogPower,
      TempDigitalPower;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.TempOCXO:
            return TempOCXO;
          case eMonitorInfo.TempDFBDriver:
            return TempDFBDriver;
          case eMonitorInfo.TempAnalogPower:
            return TempAnalogPower;
          case eMonitorInfo.TempDigitalPower:
            return TempDigitalPower;
        }

        return 0;
      }
    }
  }
}
