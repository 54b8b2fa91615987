namespace Logical3300Family
{
    /// <summary>
    /// Oven chart: the monitoring channels of Monitoring.MonitorinfoOven32xx, one line each.
    /// </summary>
    public class ChartOven32xxForm : ChartMonitoringForm
    {
        public ChartOven32xxForm(Model33xx model, string elementName)
            : base(model, elementName, "Oven", model.Monitoring.MonitorinfoOven32xx,
                  new string[] { "Oven Temperature", "Oven Set Point", "Heater Current" }, "Temperature [°C], Current [mA]")
        {
        }
    }
}
