namespace Logical3300Family
{
    /// <summary>
    /// Temperatures chart: the monitoring channels of Monitoring.MonitorinfoTemperature, one line each.
    /// </summary>
    public class ChartTemperatureForm : ChartMonitoringForm
    {
        public ChartTemperatureForm(Model33xx model, string elementName)
            : base(model, elementName, "Temperatures", model.Monitoring.MonitorinfoTemperature,
                  new string[] { "OCXO", "DFB Driver", "Analog Power", "Digital Power" }, "Temperature [°C]")
        {
        }
    }
}
