/*
 * Combines three floats at offsets 74, 78 and 82 with two 16-bit values. One sits at offset 86,
 * right after the floats; the other is far away at offset 208.
 */
namespace Logical3300Family
{
  public struct MonitoringSetIonPump
  {
    public MonitoringSetIonPump(string msg)
    {
      IPUPrimaryVoltage = MonitoringConverter.GetFloatAtIndex(msg, 74);
      IPUPrimaryCurrent = MonitoringConverter.GetFloatAtIndex(msg, 78);
      IPUCurrent = MonitoringConverter.GetFloatAtIndex(msg, 82);
      IPULimit = MonitoringConverter.GetUInt16AtIndex(msg, 86);
      IonPumpVoltage = MonitoringConverter.GetUInt16AtIndex(msg, 208);
    }

    public readonly float IPUPrimaryVoltage,
      IPUPrimaryCurrent,
      IPUCurrent;

    /// <summary>
    /// These two are unsigned 16-bit values that the indexer widens to float; other keys return 0.
    /// </summary>
    public readonly ushort
      IPULimit,
      IonPumpVoltage;

    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.IPUPrimaryVoltage:
            return IPUPrimaryVoltage;
          case eMonitorInfo.IPUPrimaryCurrent:
            return IPUPrimaryCurrent;
          case eMonitorInfo.IPUCurrent:
            return IPUCurrent;
          case eMonitorInfo.IPULimit:
            return IPULimit;
          case eMonitorInfo.IonPumpVoltage:
            return IonPumpVoltage;
        }

        return 0;
      }
    }
  }
}
