/*
 * Shows the device inventory in a two-column list window. Open refuses to build the window when
 * there is no client or mib. Otherwise it fills the list once and lets a Refresh button fill it
 * again through the same Fill method. Fill asks the mib to read the inventory and then pairs the
 * model's name list with its value list. The window reports its closing to the parent, and
 * BringToFront works on the form kept from the latest Open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CYMETRA
{
    /// <summary>
    /// The common plug-in that shows the inventory the mib reads from the device. It lives in the
    /// core with the name StrMsg.PlugInInventoryName; the program registers it beside the loaded
    /// plug-ins.
    /// </summary>
    public class InventoryPlugIn : CMPlugInBase
    {
        private Form form;

        public InventoryPlugIn(ICMClient client) : base(client)
        {
            NamePlugIn = StrMsg.PlugInInventoryName;
            Description = "Inventory";
            IsCommonPlugIn = true;
        }

        public override Form Open(ICMClientBase parent, params object[] list)
        {
            // Without a client or its mib no window is made and null is returned, so callers must
            // handle a null form.
            if (ClientInterface == null || ClientInterface.Mib == null)
                return null;
            ICommonMib mib = ClientInterface.Mib;
            ListView view = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            view.Columns.Add("Name", 180);
            view.Columns.Add("Value", 260);
            Button refresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            refresh.Click += delegate { Fill(mib, view); };
            form = new Form { Text = "Inventory", ClientSize = new Size(460, 320) };
            form.Controls.Add(view);
            form.Controls.Add(refresh);
            form.FormClosed += delegate { parent.PluginClosed(form); };
            Fill(mib, view);
            form.Show();
            return form;
        }

        private static void Fill(ICommonMib mib, ListView view)
        {
            // Each fill asks the device first and only then clears the rows, so a failed read
            // leaves a single Error row holding the message.
            CmdResult res = mib.RetrieveInventory();
            view.Items.Clear();
            if (res.HasError())
            {
                view.Items.Add(new ListViewItem(new string[] { "Error", res.Message }));
                return;
            }
            IInventoryMib inventory = mib.Model.Inventory;
            var names = inventory.GetListOfInfoName();
            var infos = inventory.GetListOfInfo();
            // Names and values are paired by index and the loop stops at the shorter list: 5 names
            // and 4 values give 4 rows.
            for (int i = 0; i < names.Count && i < infos.Count; i++)
                view.Items.Add(new ListViewItem(new string[] { names[i], infos[i] }));
        }

        public override bool BringToFront()
        {
            // Only the form from the latest Open is tracked; false means none is open to raise.
            if (form == null || form.IsDisposed)
                return false;
            form.BringToFront();
            return true;
        }
    }
}
