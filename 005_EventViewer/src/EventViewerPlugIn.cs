/*
 * Provides a common plug-in whose Open call creates a new viewer window with a fresh filter each
 * time. It keeps the latest window so that window can be brought to the front.
 */
using System;
using System.Windows.Forms;
using CYMETRA;

namespace EventViewer
{
    /// <summary>
    /// The common plug-in that lists the alarms and events of the connected device, and the
    /// archived reports of the devices seen before.
    /// </summary>
    public class EventViewerPlugIn : CMPlugInBase
    {
        private EventViewerForm form;

        public EventViewerPlugIn(ICMClient client) : base(client)
        {
            NamePlugIn = StrMsg.PlugInEventViewerName;
            Description = "Alarms and Events";
            IsCommonPlugIn = true;
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The minor part is padded to two digits, so version 1.2 gives "1.02".
            Version = Utilities.Format("{0}.{1}", version.Major, version.Minor.ToString("00"));
        }

        public override Form Open(ICMClientBase parent, params object[] list)
        {
            // With no client interface or mib there is nothing to list, so no window opens.
            if (ClientInterface == null || ClientInterface.Mib == null)
                return null;
            form = new EventViewerForm(ClientInterface.Mib, new EventViewerFilter());
            form.FormClosed += delegate { parent.PluginClosed(form); };
            form.Show();
            return form;
        }

        public override bool BringToFront()
        {
            // Returns false when no window was opened or the last one is closed and disposed.
            if (form == null || form.IsDisposed)
                return false;
            form.BringToFront();
            return true;
        }
    }
}
