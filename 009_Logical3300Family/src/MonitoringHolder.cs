/*
 * Abstract store of parsed monitoring messages: callers add raw messages with AddNew, then read
 * the latest value or the whole series for a key.
 */
using System.Collections.Generic;

namespace Logical3300Family
{
  public abstract class MonitoringHolder
  {
    public abstract void Clear();

    public abstract bool AddNew(string msg, bool live, double elapsedTime);

    public abstract float GetLast(eMonitorInfo lKey);

    public abstract List<float> GetRange(eMonitorInfo lKey);
  }
}
