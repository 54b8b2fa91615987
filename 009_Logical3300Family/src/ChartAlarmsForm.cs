using System.Drawing;
using System.Windows.Forms;

namespace Logical3300Family
{
    /// <summary>
    /// Alarms chart: the four alarm words of the monitoring frames (Monitoring.MonitorinfoAlarms),
    /// one line each; Alarm Info lists the monitored alarms those bits stand for (AlarmInfoForm).
    /// </summary>
    public class ChartAlarmsForm : ChartMonitoringForm
    {
        public ChartAlarmsForm(Model33xx model, string elementName)
            : base(model, elementName, "Alarms", model.Monitoring.MonitorinfoAlarms,
                  new string[] { "Alarm Bits 0-15", "Alarm Bits 16-31", "Alarm Bits 32-47", "Alarm Bits 48-63" }, "Alarm bits")
        {
            Button buttonInfo = new Button { Text = "Alarm Info...", Location = new Point(8, 500), Size = new Size(110, 23) };
            buttonInfo.Click += delegate { new AlarmInfoForm(model, true).Show(this); };
            Controls.Add(buttonInfo);
        }
    }
}
