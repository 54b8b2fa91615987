/*
 * Reads four floats at byte offsets 210 to 222 and derives a phase-corrected value from the last
 * one. The correction uses state carried over from the previous message in LastPhase.
 */
namespace Logical3300Family
{
  /// <summary>
  /// State handed from one message to the next. IsNext false means there is no earlier sample, so
  /// no correction is made.
  /// </summary>
  public struct LastPhase
  {
    public LastPhase(float prevFreq, float prevdPhase, bool next)
    {
      PrevFreq = prevFreq;
      PrevdPhase = prevdPhase;
      IsNext = next;
    }

    public float PrevFreq,
      PrevdPhase;

    public bool IsNext;
  }

  public struct MonitoringSetAdv
  {
    public MonitoringSetAdv(string msg, LastPhase lastPhase)
    {
      AdevOven = MonitoringConverter.GetFloatAtIndex(msg, 210);
      AdevOCXO = MonitoringConverter.GetFloatAtIndex(msg, 214);
      AdevLaser = MonitoringConverter.GetFloatAtIndex(msg, 218);

      float adev = MonitoringConverter.GetFloatAtIndex(msg, 222);
      AdevInit = adev;
      // A jump larger than 5E-08 against PrevFreq moves Dphase by 1E-07 the opposite way. Example:
      // PrevFreq 2E-07, adev 1E-07 and PrevdPhase 0 give delta -1E-07, so Dphase is 1E-07 and
      // AdevFreq is 2E-07.
      if (lastPhase.IsNext)
      {
        float delta = adev - lastPhase.PrevFreq;
        if (delta < -5E-08)
          Dphase = lastPhase.PrevdPhase + 1E-07f;
        else if (delta > 5E-08)
          Dphase = lastPhase.PrevdPhase - 1E-07f;
        else
          Dphase = lastPhase.PrevdPhase;

        AdevFreq = adev + Dphase;
      }
      else
      {
        Dphase = 0;
        AdevFreq = adev;
      }
    }

    public readonly float AdevOven, AdevOCXO, AdevLaser;

    public readonly float
      AdevFreq,
      AdevInit;

    public readonly float Dphase;

    /// <summary>
    /// Keys outside this set return 0.
    /// </summary>
    public float this[eMonitorInfo key]
    {
      get
      {
        switch (key)
        {
          case eMonitorInfo.AdevOven:
            return AdevOven;
          case eMonitorInfo.AdevOCXO:
            return AdevOCXO;
          case eMonitorInfo.AdevLaser:
            return AdevLaser;
          case eMonitorInfo.AdevFreq:
            return AdevFreq;
          case eMonitorInfo.AdevInit:
            return AdevInit;
          case eMonitorInfo.Dphase:
            return Dphase;
        }

        return 0;
      }
    }
  }
}
