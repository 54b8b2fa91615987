namespace Logical3300Family
{
    /// <summary>
    /// Clock State chart: the monitoring channels of Monitoring.MonitorinfoClockState, one line each.
    /// </summary>
    public class ChartClockStateForm : ChartMonitoringForm
    {
        public ChartClockStateForm(Model33xx model, string elementName)
            : base(model, elementName, "Clock State", model.Monitoring.MonitorinfoClockState,
                  new string[] { "Warm-up Step" }, "Warm-up step")
        {
        }
    }
}
