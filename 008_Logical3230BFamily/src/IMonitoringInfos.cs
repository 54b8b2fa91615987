/*
 * Exposes monitored series as one shared list of X values, with Y values kept per eMonitorInfo,
 * either in full or as the last point only.
 */
using System.Collections.Generic;

namespace Logical3230BFamily
{
    public interface IMonitoringInfos
    {
        List<double> GetYValues(eMonitorInfo info);

        List<double> GetXValues();

        double GetLastYValue(eMonitorInfo info);

        double GetLastXValue();
    }
}
