/*
 * Reads sixteen unsigned 24-bit values from offsets 276 to 321 in 3-byte steps, 48 bytes ending
 * just before offset 324. They are served by eMonitorInfo key, along with one value derived from
 * two of them.
 */
namespace Logical3300Family
{
  public struct MonitoringSetZk
  {
    public MonitoringSetZk(string msg)
    {
      // Zk0 at offset 276 starts at character 17 + 552 = 569, so the message must be at least 575
      // characters long, or the value reads as 0.
      Zk0 = MonitoringConverter.GetUInt32AtIndex(msg, 276);
      Zk1 = MonitoringConverter.GetUInt32AtIndex(msg, 279);
      Zk2 = MonitoringConverter.GetUInt32AtIndex(msg, 282);
      Zk3 = MonitoringConverter.GetUInt32AtIndex(msg, 285);
      Zk4 = MonitoringConverter.GetUInt32AtIndex(msg, 288);
      Zk5 = MonitoringConverter.GetUInt32AtIndex(msg, 291);
      Zk6 = MonitoringConverter.GetUInt32AtIndex(msg, 294);
      Zk7 = MonitoringConverter.GetUInt32AtIndex(msg, 297);
      Zk8 = MonitoringConverter.GetUInt32AtIndex(msg, 300);
      Zk9 = MonitoringConverter.GetUInt32AtIndex(msg, 303);
      Zk10 = MonitoringConverter.GetUInt32AtIndex(msg, 306);
      Zk11 = MonitoringConverter.GetUInt32AtIndex(msg, 309);
      Zk12 = MonitoringConverter.GetUInt32AtIndex(msg, 312);
      Zk13 = MonitoringConverter.GetUInt32AtIndex(msg, 315);
      Zk14 = MonitoringConverter.GetUInt32AtIndex(msg, 318);
      Zk15 = MonitoringConverter.GetUInt32AtIndex(msg, 321);
    }

    public readonly uint Zk0,
      Zk1,
      Zk2,
      Zk3,
      Zk4,
      Zk5,
      Zk6,
      Zk7,
      Zk8,
      Zk9,
      Zk10,
      Zk11,
      Zk12,
      Zk13,
      Zk14,
      Zk15;

    /// <summary>
    /// Each field is widened to float on return; keys not listed give 0.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.Zk0:
            return Zk0;
          case eMonitorInfo.Zk1:
            return Zk1;
          case eMonitorInfo.Zk2:
            return Zk2;
          case eMonitorInfo.Zk3:
            return Zk3;
          case eMonitorInfo.Zk4:
            return Zk4;
          case eMonitorInfo.Zk5:
            return Zk5;
          case eMonitorInfo.Zk6:
            return Zk6;
          case eMonitorInfo.Zk7:
            return Zk7;
          case eMonitorInfo.Zk8:
            return Zk8;
          case eMonitorInfo.Zk9:
            return Zk9;
          case eMonitorInfo.Zk10:
            return Zk10;
          case eMonitorInfo.Zk11:
            return Zk11;
          case eMonitorInfo.Zk12:
            return Zk12;
          case eMonitorInfo.Zk13:
            return Zk13;
          case eMonitorInfo.Zk14:
            return Zk14;
          case eMonitorInfo.Zk15:
            return Zk15;
          // The difference is clamped at 0 because subtracting a larger uint would wrap around.
          // Example: Zk0 1000 and Zk14 300 give 700, while 300 and 1000 give 0.
          case eMonitorInfo.AtomicFlux:
            return Zk0 >= Zk14 ? Zk0 - Zk14 : 0;
        }

        return 0;
      }
    }
  }
}
