namespace Logical3300Family
{
    /// <summary>
    /// Alarms chart: the monitoring channels of Monitoring.MonitorinfoAlarms, one line each.
    /// </summary>
    public class ChartAlarmsForm : ChartMonitoringForm
    {
        public ChartAlarmsForm(Model33xx model, string elementName)
            : base(model, elementName, "Alarms", model.Monitoring.MonitorinfoAlarms,
                  new string[] { "Alarm Bits 0-15", "Alarm Bits 16-31", "Alarm Bits 32-47", "Alarm Bits 48-63" }, "Alarm bits")
        {
        }
    }
}
