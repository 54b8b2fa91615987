namespace Logical3300Family
{
    /// <summary>
    /// Oven chart: the monitoring channels of Monitoring.MonitorinfoOven33xx, one line each.
    /// </summary>
    public class ChartOvenForm : ChartMonitoringForm
    {
        public ChartOvenForm(Model33xx model, string elementName)
            : base(model, elementName, "Oven", model.Monitoring.MonitorinfoOven33xx,
                  new string[] { "Oven Temperature", "Oven Set Point", "Heater Current", "Heater Voltage", "Heater Power", "Heater Resistance" }, "Temperature [°C], Current [mA], Voltage [V], Power [mW], Resistance [Ohm]")
        {
        }
    }
}
