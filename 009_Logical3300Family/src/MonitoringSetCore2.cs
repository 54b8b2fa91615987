/*
 * Reads a block of 16-bit values plus one float, laid out in 2-byte steps from offset 348 to 378,
 * with the float filling offsets 360 to 363. MnguCounter comes from the header characters before
 * the payload and is read only for live messages. The indexer also derives a combined value from
 * the two CbuCounter halves.
 */
namespace Logical3300Family
{
  public struct MonitoringSetCore2
  {
    public MonitoringSetCore2(string msg, bool live)
    {
      // When live is false, MnguCounter is set to 0 instead of being read from the header.
      if (live)
        MnguCounter = MonitoringConverter.GetMngCounter(msg);
      else
        MnguCounter = 0;

      // CoreCounter sits at offset 226, apart from the rest of the block.
      CoreCounter = MonitoringConverter.GetUInt16AtIndex(msg, 226);

      LockPeek = MonitoringConverter.GetUInt16AtIndex(msg, 348);
      LockRay = MonitoringConverter.GetUInt16AtIndex(msg, 350);
      RfPwrDACB = MonitoringConverter.GetUInt16AtIndex(msg, 352);
      Core2UnusedVal4 = MonitoringConverter.GetUInt16AtIndex(msg, 354);
      Core2UnusedVal5 = MonitoringConverter.GetUInt16AtIndex(msg, 356);
      Core2UnusedVal6 = MonitoringConverter.GetUInt16AtIndex(msg, 358);
      // DFBCurrent is a 4-byte float, so it fills offsets 360 to 363 and the next value starts at
      // 364.
      DFBCurrent = MonitoringConverter.GetFloatAtIndex(msg, 360);
      Core2Val8 = MonitoringConverter.GetUInt16AtIndex(msg, 364);
      Core2Val9 = MonitoringConverter.GetUInt16AtIndex(msg, 366);

      Core2Val10 = MonitoringConverter.GetUInt16AtIndex(msg, 368);
      Core2Val11 = MonitoringConverter.GetUInt16AtIndex(msg, 370);
      Core2Val12 = MonitoringConverter.GetUInt16AtIndex(msg, 372);
      Core2Val13 = MonitoringConverter.GetUInt16AtIndex(msg, 374);

      // High and low halves of one counter; the indexer joins them under eMonitorInfo.CbuCounter.
      CbuCounterHi = MonitoringConverter.GetUInt16AtIndex(msg, 376);
      CbuCounterLo = MonitoringConverter.GetUInt16AtIndex(msg, 378);
    }

    public readonly ushort
      LockPeek,
      LockRay,
      RfPwrDACB,
      Core2UnusedVal4,
      Core2UnusedVal5,
      Core2UnusedVal6;

    public readonly float DFBCurrent;

    public readonly ushort
      CoreCounter,
      Core2Val8,
      Core2Val9,
      Core2Val10,
      Core2Val11,
      Core2Val12,
      Core2Val13,
      CbuCounterHi,
      CbuCounterLo;

    public readonly uint MnguCounter;


    /// <summary>
    /// Every field is widened to float on return; keys not listed give 0.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.LockPeek:
            return LockPeek;
          case eMonitorInfo.LockRay:
            return LockRay;
          case eMonitorInfo.RfPwrDACB:
            return RfPwrDACB;
          case eMonitorInfo.Core2UnusedVal4:
            return Core2UnusedVal4;
          case eMonitorInfo.Core2UnusedVal5:
            return Core2UnusedVal5;
          case eMonitorInfo.Core2UnusedVal6:
            return Core2UnusedVal6;
          case eMonitorInfo.DFBCurrent:
            return DFBCurrent;
          case eMonitorInfo.CoreCounter:
            return CoreCounter;
          case eMonitorInfo.Core2Val8:
            return Core2Val8;
          case eMonitorInfo.Core2Val9:
            return Core2Val9;
          case eMonitorInfo.Core2Val10:
            return Core2Val10;
          case eMonitorInfo.Core2Val11:
            return Core2Val11;
          case eMonitorInfo.Core2Val12:
            return Core2Val12;
          case eMonitorInfo.Core2Val13:
            return Core2Val13;
          case eMonitorInfo.CbuCounterHi:
            return CbuCounterHi;
          case eMonitorInfo.CbuCounterLo:
            return CbuCounterLo;
          case eMonitorInfo.MnguCounter:
            return MnguCounter;
          // Example: CbuCounterHi 1 and CbuCounterLo 5 give 1 * 65536 + 5 = 65541.
          case eMonitorInfo.CbuCounter:
            return CbuCounterHi * (float) System.Math.Pow(2, 16) + CbuCounterLo;
        }

        return 0;
      }
    }
  }
}
