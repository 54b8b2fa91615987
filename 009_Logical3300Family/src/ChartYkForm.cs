namespace Logical3300Family
{
    /// <summary>
    /// Yk chart: the monitoring channels of Monitoring.MonitorinfoYk, one line each.
    /// </summary>
    public class ChartYkForm : ChartMonitoringForm
    {
        public ChartYkForm(Model33xx model, string elementName)
            : base(model, elementName, "Yk", model.Monitoring.MonitorinfoYk,
                  new string[] { "Yk0", "Yk1", "Yk2", "Yk3" }, "Yk")
        {
        }
    }
}
