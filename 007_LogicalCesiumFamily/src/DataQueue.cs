using System;
using System.Collections.Generic;

namespace LogicalCesiumFamily
{
  /// <summary>
  /// This class could be use to Data Queue between reading data device and display data result.
  /// </summary>
  public class DataQueue
  {
    private Dictionary<eMonitorInfo, double> dicoAdc;
    private Dictionary<eMonitorInfo, double> dicoDac;
    private Dictionary<eMonitorInfo, double> dicoFreq;

    /// <summary>
    /// Occurs when new adc value event.
    /// </summary>
    public static event NewAdcValueEventHandler NewAdcValue;

    /// <summary>
    /// Occurs when new Dac value event.
    /// </summary>
    public static event NewDacValueEventHandler NewDacValue;

    /// <summary>
    /// Occurs when new freq value event.
    /// </summary>
    public static event NewFreqValueEventHandler NewFreqValue;

    /// <summary>
    /// Constructor of a DataQueue instance.
    /// </summary>
    public DataQueue()
    {
      dicoAdc = new Dictionary<eMonitorInfo, double>();
      dicoFreq = new Dictionary<eMonitorInfo, double>();
    }

    /// <summary>
    /// Store adc informations.
    /// </summary>
    /// <param name="info">The eMonitorInfo number.</param>
    /// <param name="value">The adc value.</param>
    public void StoreAdc(eMonitorInfo info, double value)
    {
      // A value stored again for the same key replaces the earlier one, so only the latest reading
      // per key is kept until the next flush.
      lock (this)
      {
        if (dicoAdc.ContainsKey(info))
        {
          dicoAdc.Remove(info);
        }

        dicoAdc.Add(info, value);
      }
    }

    /// <summary>
    /// Store dac informations.
    /// </summary>
    /// <param name="dico">The dac values to store.</param>
    public void StoreDac(Dictionary<eMonitorInfo, double> dico)
    {
      lock (this)
      {
        // The caller's dictionary is kept by reference, not copied, and is cleared on flush.
        dicoDac = dico;
      }
    }

    /// <summary>
    /// Store freq informations.
    /// </summary>
    /// <param name="info">The eMonitorInfo number.</param>
    /// <param name="value">The freq value.</param>
    public void StoreFreq(eMonitorInfo info, double value)
    {
      lock (this)
      {
        if (dicoFreq.ContainsKey(info))
        {
          dicoFreq.Remove(info);
        }

        dicoFreq.Add(info, value);
      }
    }

    /// <summary>
    /// Flush the data.
    /// </summary>
    public void Flush()
    {
      lock (this)
      {
        try
        {
          if (NewAdcValue != null)
          {
            if (dicoAdc.Count > 0)
            {
              // Subscribers get a copy, so clearing the queue afterwards does not empty what they
              // received.
              NewAdcValue(new Dictionary<eMonitorInfo, double>(dicoAdc));
            }
          }

          // The values are dropped even with no subscriber, so readings stored between flushes are
          // never kept.
          dicoAdc.Clear();

          if (NewDacValue != null)
          {
            if (dicoDac != null)
            {
              NewDacValue(new Dictionary<eMonitorInfo, double>(dicoDac));
              // DAC data is cleared only when someone is subscribed; otherwise it stays until a
              // subscriber appears.
              dicoDac.Clear();
              dicoDac = null;
            }
          }

          if (NewFreqValue != null)
          {
            if (dicoFreq.Count > 0)
            {
              NewFreqValue(new Dictionary<eMonitorInfo, double>(dicoFreq));
            }
          }

          dicoFreq.Clear();
        }
        catch (Exception e)
        {
          // An exception from a handler skips the remaining events and clears, and is only written
          // to the console.
          Console.WriteLine(e.Message);
        }
      }
    }
  }
}
