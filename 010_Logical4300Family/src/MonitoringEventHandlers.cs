using System;
using CYMETRA;

namespace Logical4300Family
{
    #region Delegates
    /// <summary>
    /// Delegate used to create monitoring file load event.
    /// </summary>
    public delegate void MonitoringFileLoadedEventHandler(object sender, EventArgs e);
    /// <summary>
    /// Delegate used to create infos changed event.
    /// </summary>
    public delegate void MonitoringInfoChangedEventHandler(object sender, MonitoringEventArgs e);
    /// <summary>
    /// Delegate used to create received info event.
    /// </summary>
    public delegate void MonitoringReceivedEventHandler(object sender, MonitoringEventArgs e);
    /// <summary>
    /// Delegate used to create user shutdown event.
    /// </summary>
    public delegate void MonitoringAllMeasuresClearedEventHandler(object sender, MonitoringEventArgs e);
    #endregion
}
