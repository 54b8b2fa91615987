/*
 * Opens the common plug-ins (event viewer, inventory, terminal, downloader) in an offline session
 * built by NewSession. NewSession gives a CMClient the chosen family plug-in's com stub and then
 * its mib. Each test opens a plug-in through a CMClientBase parent or directly, reaches private
 * fields and handlers by reflection, checks what the window shows against what the mib or
 * connection answers, and closes the window.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CYMETRA;
using EventViewer;
using Logical4300Family;
using Terminal;
using Xunit;

namespace CYMETRA.Tests
{
    /// <summary>
    /// The common plug-ins in an offline 4300 session, joined as the program joins them.
    /// </summary>
    public class CommonPlugInsTests
    {
        /// <summary>
        /// The order is required: the com stub comes first, then a generic CommonMib must read the
        /// module type and family over it. That generic mib is set on the client before it is
        /// replaced by the plug-in's own mib.
        /// </summary>
        private static CMClient NewSession(out CMClientBase parent, eModuleFamily family = eModuleFamily.TORVALIX4300)
        {
            // A fresh preferences file and a unique client name keep sessions from different tests
            // apart.
            CMClient client = new CMClient(new Preferences("NE", Path.GetTempFileName()), "Common-" + Guid.NewGuid(), eUserMode.Standard);
            // 4300 uses Logical4300PlugIn; any other family uses MelvirelPlugIn.
            ICMPlugIn plugIn = family == eModuleFamily.TORVALIX4300 ? (ICMPlugIn)new Logical4300PlugIn(client) : new LogicalCesiumFamily.MelvirelPlugIn(client);
            client.Comm = plugIn.InstantiateComStub(1, family);
            CommonMib generic = new CommonMib(eProcessorType.Na, new Model(null), client.Comm, eUserMode.Standard, null);
            Assert.False(generic.RetrieveModuleTypeAndFamily().HasError());
            client.Mib = generic;
            client.Mib = plugIn.InstanciateMib();
            // The parent is a separate CMClientBase named "NE" that opens and tracks the plug-in
            // windows.
            parent = new CMClientBase("NE", false);
            return client;
        }

        [Fact]
        public void EventViewerListsTheStubsAlarmsAndTheFilterNarrowsThem()
        {
            CMClientBase parent;
            CMClient client = NewSession(out parent);
            Assert.False(client.Mib.RetrieveAlarms().HasError());
            // Clearing the first alarm gives exactly one cleared event for the filter checks.
            client.Mib.Model.AlarmHistory.ClearAlarm(client.Mib.Model.AlarmHistory.ListAlarm[0].AlarmId);

            EventViewerPlugIn plugIn = new EventViewerPlugIn(client);
            Assert.True(parent.OpenPlugIn(plugIn, "NE"));
            EventViewerForm form = (EventViewerForm)parent.GetOpenedPlugInByName(StrMsg.PlugInEventViewerName).Open(parent);
            int all = form.GetEvents().Rows.Count;
            Assert.True(all > 1);

            // The form's private filter; its changes apply to later GetEvents calls.
            EventViewerFilter filter = (EventViewerFilter)typeof(EventViewerForm).GetField("filter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            filter.SetClearedFilter(eClearedFilter.Cleared);
            filter.ValidateChange();
            // Only the one cleared alarm is left.
            Assert.Equal(1, form.GetEvents().Rows.Count);
            filter.SetClearedFilter(eClearedFilter.NotCleared);
            // The remaining events are the ones not cleared.
            Assert.Equal(all - 1, form.GetEvents().Rows.Count);
            Assert.True(filter.IsFiltered());

            // A first date of tomorrow hides every event.
            filter.SetFirstDateFilter(DateTime.Now.AddDays(1));
            Assert.Equal(0, form.GetEvents().Rows.Count);
            filter.ClearAllFilters();
            Assert.False(filter.IsFiltered());
            Assert.Equal(all, form.GetEvents().Rows.Count);
            form.Close();
        }

        [Fact]
        public void InventoryShowsTheInventoryTheMibReads()
        {
            CMClientBase parent;
            CMClient client = NewSession(out parent, eModuleFamily.TORVALIX3030);
            Form form = new InventoryPlugIn(client).Open(parent);
            ListView view = (ListView)form.Controls[0];
            Assert.True(view.Items.Count > 1);
            // The first row's value column shows the first entry the mib's inventory lists.
            Assert.Equal(client.Mib.Model.Inventory.GetListOfInfo()[0], view.Items[0].SubItems[1].Text);
            form.Close();

            // The 4300 window shows the rows of its stub's INV answer.
            client = NewSession(out parent);
            form = new InventoryPlugIn(client).Open(parent);
            // The 4300 session shows "H2MO-P" in the value column of the first row.
            Assert.Equal("H2MO-P", ((ListView)form.Controls[0]).Items[0].SubItems[1].Text);
            form.Close();
        }

        [Fact]
        public void TerminalSendsACommandAndShowsTheAnswer()
        {
            CMClientBase parent;
            CMClient client = NewSession(out parent);
            TerminalPlugIn plugIn = new TerminalPlugIn(client);
            ToolStripMenuItem menu = plugIn.GetMenu(parent);
            // The menu's first item opens the terminal window, which the plug-in keeps in its
            // private "form" field.
            menu.DropDownItems[0].PerformClick();
            TerminalForm terminal = (TerminalForm)typeof(TerminalPlugIn).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugIn);
            TextBox command = (TextBox)terminal.Controls.Find("textBoxCmd", true)[0];
            TextBoxBase answers = (TextBoxBase)terminal.Controls.Find("textBoxAnswer", true)[0];
            MethodInfo keyDown = typeof(TerminalForm).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(KeyEventArgs) }, null);

            ListBox list = (ListBox)terminal.Controls.Find("listBoxCmd", true)[0];
            list.SelectedItem = null;
            // Enter with no command selected writes "No Command Selected" into the answer box.
            keyDown.Invoke(terminal, new object[] { command, new KeyEventArgs(Keys.Enter) });
            Assert.Contains("No Command Selected", answers.Text);

            // STATUS; is added to the list only if missing, so it appears once.
            if (!list.Items.Contains("STATUS;"))
                list.Items.Add("STATUS;");
            list.SelectedItem = "STATUS;";
            // Under Mono the multiline box keeps the last Enter: a typed command follows a bare "\n".
            command.Text = "\nSTATUS;";
            keyDown.Invoke(terminal, new object[] { command, new KeyEventArgs(Keys.Enter) });
            string status;
            // The same command sent directly gives the answer the box must show.
            client.Comm.SendCmd("STATUS;", out status, true);
            Assert.Contains(status, answers.Text);

            command.Text = "NOT_A_COMMAND;";
            keyDown.Invoke(terminal, new object[] { command, new KeyEventArgs(Keys.Enter) });
            // An unknown command is still shown in the answer box.
            Assert.Contains("NOT_A_COMMAND;", answers.Text);

            // With no mib the connection stays, and a command holding a session id is still sent.
            terminal.UpdateMib(null);
            command.Text = "STATUS[0];";
            keyDown.Invoke(terminal, new object[] { command, new KeyEventArgs(Keys.Enter) });
            Assert.Contains("STATUS[0];", answers.Text);
            terminal.Close();
        }

        [Fact]
        public void TerminalFindsTheDownloaderOpen()
        {
            // What the Terminal asks before opening: it refuses while the Downloader is open.
            CMClientBase parent;
            CMClient client = NewSession(out parent);
            // The Downloader is not open before it is opened here, and the check reports it as
            // open only afterwards.
            Assert.False(parent.IsPlugInFormOpen(StrMsg.PlugInDownloadName));
            Assert.True(parent.OpenPlugIn(new Download.DownloadPlugIn(client), "NE"));
            Assert.True(parent.IsPlugInFormOpen(StrMsg.PlugInDownloadName));
            // Closing every plug-in leaves no window open after the test.
            parent.CloseAllOpenedPlugIn();
        }
    }
}
