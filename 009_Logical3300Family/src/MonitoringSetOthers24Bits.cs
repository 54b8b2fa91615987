/*
 * Reads four signed 24-bit values at offsets 324, 327, 330 and 333. Each takes three bytes, so the
 * offsets step by 3 and the block ends just before the Yk values at 336.
 */
namespace Logical3300Family
{
  public struct MonitoringSetOthers24Bits
  {
    public MonitoringSetOthers24Bits(string msg)
    {
      Others0 = MonitoringConverter.GetInt32AtIndex(msg, 324);
      Others1 = MonitoringConverter.GetInt32AtIndex(msg, 327);
      Others2 = MonitoringConverter.GetInt32AtIndex(msg, 330);
      Others3 = MonitoringConverter.GetInt32AtIndex(msg, 333);
    }
    public readonly int Others0, Others1, Others2, Others3;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.Others0:
            return Others0;
          case eMonitorInfo.Others1:
            return Others1;
          case eMonitorInfo.Others2:
            return Others2;
          case eMonitorInfo.Others3:
            return Others3;
        }

        return 0;
      }
    }
  }
}
