namespace Logical3300Family
{
    /// <summary>
    /// Core Values chart: the monitoring channels of Monitoring.MonitorinfoCore2, one line each.
    /// </summary>
    public class ChartCore2Form : ChartMonitoringForm
    {
        public ChartCore2Form(Model33xx model, string elementName)
            : base(model, elementName, "Core Values", model.Monitoring.MonitorinfoCore2,
                  new string[] { "Lock Peek", "Lock Ray", "RF Power DAC B", "Core2 Unused 4", "Core2 Unused 5", "Core2 Unused 6", "DFB Current", "Core Counter", "Core2 Val 8", "Core2 Val 9", "Core2 Val 10", "Core2 Val 11", "Core2 Val 12", "Core2 Val 13", "CBU Counter", "MNGU Counter" }, "Value")
        {
        }
    }
}
