namespace Logical3300Family
{
    /// <summary>
    /// OCXO chart: the monitoring channels of Monitoring.MonitorinfoOcxo, one line each.
    /// </summary>
    public class ChartOcxoForm : ChartMonitoringForm
    {
        public ChartOcxoForm(Model33xx model, string elementName)
            : base(model, elementName, "OCXO", model.Monitoring.MonitorinfoOcxo,
                  new string[] { "OCXO PSU Voltage", "OCXO PSU Current" }, "Voltage [V], Current [mA]")
        {
        }
    }
}
