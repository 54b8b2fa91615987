namespace Logical3300Family
{
    /// <summary>
    /// Zk chart: the monitoring channels of Monitoring.MonitorinfoZk, one line each.
    /// </summary>
    public class ChartZkForm : ChartMonitoringForm
    {
        public ChartZkForm(Model33xx model, string elementName)
            : base(model, elementName, "Zk", model.Monitoring.MonitorinfoZk,
                  new string[] { "Zk0", "Zk1", "Zk2", "Zk3", "Zk4", "Zk5", "Zk6", "Zk7", "Zk8", "Zk9", "Zk10", "Zk11", "Zk12", "Zk13", "Zk14", "Zk15", "Atomic Flux" }, "Zk")
        {
        }
    }
}
