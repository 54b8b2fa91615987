namespace Logical3300Family
{
    /// <summary>
    /// Battery and PSU chart: the monitoring channels of Monitoring.MonitorinfoBatteryPSU, one line each.
    /// </summary>
    public class ChartBatteryForm : ChartMonitoringForm
    {
        public ChartBatteryForm(Model33xx model, string elementName)
            : base(model, elementName, "Battery and PSU", model.Monitoring.MonitorinfoBatteryPSU,
                  new string[] { "DC In 1 Voltage", "DC In 2 Voltage", "Battery Voltage", "Battery Current", "DC In 1 Current", "DC In 2 Current", "DC Out Voltage", "DC Out Current" }, "Voltage [V], Current [mA]")
        {
        }
    }
}
