/*
 * Reads four 24-bit values at offsets 336 to 345 in 3-byte steps. The first three are unsigned;
 * Yk3 alone is sign-extended, so it can be negative.
 */
namespace Logical3300Family
{
  public struct MonitoringSetYk
  {
    public MonitoringSetYk(string msg)
    {
      Yk0 = MonitoringConverter.GetUInt32AtIndex(msg, 336);
      Yk1 = MonitoringConverter.GetUInt32AtIndex(msg, 339);
      Yk2 = MonitoringConverter.GetUInt32AtIndex(msg, 342);
      Yk3 = MonitoringConverter.GetInt32AtIndex(msg, 345);
    }

    public readonly uint Yk0,
      Yk1,
      Yk2;

    public readonly int Yk3;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.Yk0:
            return Yk0;
          case eMonitorInfo.Yk1:
            return Yk1;
          case eMonitorInfo.Yk2:
            return Yk2;
          case eMonitorInfo.Yk3:
            return Yk3;
        }

        return 0;
      }
    }
  }
}
