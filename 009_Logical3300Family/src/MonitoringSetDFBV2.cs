/*
 * Reads seven 4-byte floats at offsets 230 to 254 in steps of 4 and serves them by eMonitorInfo
 * key.
 */
namespace Logical3300Family
{
  public struct MonitoringSetDFBV2
  {
    public MonitoringSetDFBV2(string msg)
    {
      DFBICorr = MonitoringConverter.GetFloatAtIndex(msg, 230);
      DFBICoarseCorr = MonitoringConverter.GetFloatAtIndex(msg, 234);
      DFBPIDICorr = MonitoringConverter.GetFloatAtIndex(msg, 238);
      DFBTErrDFB1 = MonitoringConverter.GetFloatAtIndex(msg, 242);
      DFBTErrDFB2 = MonitoringConverter.GetFloatAtIndex(msg, 246);
      DFBITEC1 = MonitoringConverter.GetFloatAtIndex(msg, 250);
      DFBITEC2 = MonitoringConverter.GetFloatAtIndex(msg, 254);
    }

    public readonly float DFBICorr;
    public readonly float DFBICoarseCorr;
    public readonly float DFBPIDICorr;
    public readonly float DFBTErrDFB1;
    public readonly float DFBTErrDFB2;
    public readonly float DFBITEC1;
    public readonly float DFBITEC2;

    /// <summary>
    /// The switch is the only mapping from key to field. A new field needs both a read in the
    /// constructor and a case here, or its key silently returns 0.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.DFBICorr:
            return DFBICorr;
          case eMonitorInfo.DFBICoarseCorr:
            return DFBICoarseCorr;
          case eMonitorInfo.DFBPIDICorr:
            return DFBPIDICorr;
          case eMonitorInfo.DFBTErrDFB1:
            return DFBTErrDFB1;
          case eMonitorInfo.DFBTErrDFB2:
            return DFBTErrDFB2;
          case eMonitorInfo.DFBITEC1:
            return DFBITEC1;
          case eMonitorInfo.DFBITEC2:
            return DFBITEC2;
        }

        return 0;
      }
    }
  }
}
