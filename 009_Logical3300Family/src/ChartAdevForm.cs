namespace Logical3300Family
{
    /// <summary>
    /// ADEV chart: the monitoring channels of Monitoring.MonitorInfoAdev, one line each.
    /// </summary>
    public class ChartAdevForm : ChartMonitoringForm
    {
        public ChartAdevForm(Model33xx model, string elementName)
            : base(model, elementName, "ADEV", model.Monitoring.MonitorInfoAdev,
                  new string[] { "ADEV Oven", "ADEV OCXO", "ADEV Laser" }, "ADEV")
        {
        }
    }
}
