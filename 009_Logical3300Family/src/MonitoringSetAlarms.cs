/*
 * Reads the 64 alarm bits as four 16-bit words at byte offsets 200 to 206, highest bits first, and
 * serves them by eMonitorInfo key.
 */
namespace Logical3300Family
{
  public struct MonitoringSetAlarms
  {
    public MonitoringSetAlarms(string msg)
    {
      AlarmBit48_63 = MonitoringConverter.GetUInt16AtIndex(msg, 200);
      AlarmBit32_47 = MonitoringConverter.GetUInt16AtIndex(msg, 202);
      AlarmBit16_31 = MonitoringConverter.GetUInt16AtIndex(msg, 204);
      AlarmBit0_15 = MonitoringConverter.GetUInt16AtIndex(msg, 206);
    }

    public readonly ushort AlarmBit48_63,
      AlarmBit32_47,
      AlarmBit16_31,
      AlarmBit0_15;

    /// <summary>
    /// Each word is returned as a float, which holds any 16-bit value exactly; other keys give 0.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.AlarmBit0_15:
            return AlarmBit0_15;
          case eMonitorInfo.AlarmBit16_31:
            return AlarmBit16_31;
          case eMonitorInfo.AlarmBit32_47:
            return AlarmBit32_47;
          case eMonitorInfo.AlarmBit48_63:
            return AlarmBit48_63;
        }

        return 0;
      }
    }
  }
}
