namespace Logical3300Family
{
    /// <summary>
    /// DFB 24 Bits chart: the monitoring channels of Monitoring.MonitorinfoDFB24Bits, one line each.
    /// </summary>
    public class ChartDFB24BitsForm : ChartMonitoringForm
    {
        public ChartDFB24BitsForm(Model33xx model, string elementName)
            : base(model, elementName, "DFB 24 Bits", model.Monitoring.MonitorinfoDFB24Bits,
                  new string[] { "Z ADC Data", "Filtered Optical Power", "PID DFB Temp Set Point" }, "Value")
        {
        }
    }
}
