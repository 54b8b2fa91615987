namespace Logical3300Family
{
    /// <summary>
    /// Self Measures chart: the monitoring channels of Monitoring.MonitorInfoSelfMesure, one line each.
    /// </summary>
    public class ChartSelfMeasuresForm : ChartMonitoringForm
    {
        public ChartSelfMeasuresForm(Model33xx model, string elementName)
            : base(model, elementName, "Self Measures", model.Monitoring.MonitorInfoSelfMesure,
                  new string[] { "ADEV Laser", "ADEV Frequency" }, "ADEV")
        {
        }
    }
}
