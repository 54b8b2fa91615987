/*
 * Reads three fields at offsets 264, 268 and 272. The middle one is decoded as a signed 24-bit
 * value and kept in a float.
 */
namespace Logical3300Family
{
  public struct MonitoringSetDFB24Bits
  {
    public MonitoringSetDFB24Bits(string msg)
    {
      ZADCData = MonitoringConverter.GetFloatAtIndex(msg, 264);
      // Negative 24-bit values come out as negative integers and are then stored as float.
      FilteredOpticalPower = MonitoringConverter.GetSignedIntFromFloatAtIndex(msg, 268);
      PIDDFBTempSetPoint = MonitoringConverter.GetFloatAtIndex(msg, 272);
    }
    public readonly float ZADCData, FilteredOpticalPower, PIDDFBTempSetPoint;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.ZADCData:
            return ZADCData;
          case eMonitorInfo.FilteredOpticalPower:
            return FilteredOpticalPower;
          case eMonitorInfo.PIDDFBTempSetPoint:
            return PIDDFBTempSetPoint;
        }

        return 0;
      }
    }
  }
}
