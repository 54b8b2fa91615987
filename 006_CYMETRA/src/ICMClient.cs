/*
 * Event delegates for connection closing, clock id, communication loss, HBSQ and debug-log
 * changes, plus two client contracts. ICMClient exposes the communication link, MIB, debug info,
 * preferences and user mode. ICMClientBase lets a plug-in enumerate plug-ins by index, report its
 * forms opening and closing, check a form by name and open the alarm or inventory views.
 */
using System;
using System.Windows.Forms;

namespace CYMETRA
{
    public delegate void CloseConnectionEventHandler(object sender, EventArgs e);
    public delegate void ClockIdChangedEventHandler();
    public delegate void ComLostEventHandler(object sender, ComLostEventArgs e);

    public delegate void HBSQChangedEventHandler(object sender, HbsqEventArgs e);
    public delegate void DebugLogChangedEventHandler(object sender, LogEventArgs e);

    public interface ICMClient
    {
        ICMCom Comm { get; }
        ICommonMib Mib { get; }
        IDebugLog DebugInfo { get; }
        IPreferences Preferences { get; }

		eUserMode UserMode { get; }
    }

    public interface ICMClientBase
    {
        void CloseAll();

        bool DisplaySerialNumber { get; }

        string EquipmentName { get; }

        int NbOfPlugIns { get; }

        ICMPlugIn GetPlugIn(int index);

        /// <summary>
        /// The closing form is the only argument, so it must be the same Form object that was
        /// passed to PluginOpened.
        /// </summary>
        void PluginClosed(Form form);

        void PluginOpened(ICMPlugIn plugIn, Form form);

        bool IsPlugInFormOpen(string name);

        void OpenAlarmEventPlugIn();

        void OpenInventoryPlugIn();

        void OpenInventoryOfPlugIn(eModuleFamily moduleFamily);
    }
}
