/*
 * Registers the terminal as a plug-in with a "Terminal > Open..." menu entry and keeps at most one
 * live TerminalForm. Opening reuses that form if it still exists; otherwise it builds a new one
 * from the client interface and the ICMClientBase found in the clicked item's Tag, then reports it
 * to that parent. Equipment detections are passed to the open form so that it reloads its
 * commands.
 */
using System.Windows.Forms;
using System;
using CYMETRA;
    
namespace Terminal
{
    public class TerminalPlugIn : CMPlugInBase,IDisposable
    {
        private Form form;

        public TerminalPlugIn ()
        {
            Init ();            
        }

        public TerminalPlugIn(ICMClient IClientInterface) : base (IClientInterface)
        {    
            Init ();
        }
        
        // destructor
        ~TerminalPlugIn()
		{
			// Do not re-create Dispose clean-up code here.
			// Calling Dispose(false) is optimal in terms of
			// readability and maintainability.
			Dispose(false);
		}
        
        public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}
        
        private bool disposed = false;
        /// <summary>
        /// The disposed flag makes repeated calls do nothing; only an explicit Dispose (disposing
        /// true) disposes the form, because the finalizer path must not touch other managed
        /// objects.
        /// </summary>
        private void Dispose(bool disposing)
        	{
        		
        			if(!disposed)
        				{		
        					if(disposing)
        					    {
        						if((form != null) && (!form.IsDisposed))
        						    form.Dispose();
        						}
        					disposed = true;
        				}
        	}

		private void Init()
		{
            NamePlugIn = "Terminal";
            Description = "Send commands to module";

            IsCommonPlugIn = true;
            ShowPlugInInToolBar = false;
            HasMainMenu = true;

            menu = new ToolStripMenuItem();
            menu.Text = "Terminal";
            menu.Visible = true;
            menu.DropDownItems.Add("Open...");
            menu.DropDownItems[0].Click += new EventHandler(OnOpenTerminal);

            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Builds the version string as Major.Minor with the minor part shown as two digits;
            // e.g. version 1.2 gives "1.02".
            Version = Utilities.Format("{0}.{1}", version.Major, version.Minor.ToString("00", System.Globalization.CultureInfo.InvariantCulture));
            PlugInIcon = null;
            form = null;
        }
        
        
        public override bool BringToFront()
        {
            if (form != null && !(form.IsDisposed))
            {
                form.WindowState = FormWindowState.Normal;
                form.BringToFront();
                return true;
            }
            return false;
        }

        /// <summary>
        /// When no live form exists, nothing opens unless the client interface is set, the sender
        /// is a menu item whose Tag holds an ICMClientBase, and the downloader plug-in is not open.
        /// </summary>
        private void OnOpenTerminal(Object sender, EventArgs e)
        {
            if (form != null && !form.IsDisposed)
            {
                form.WindowState = FormWindowState.Normal;
                form.BringToFront();
                return;
            }

            if (ClientInterface == null)
                return;

            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
                return;

            ICMClientBase parent = item.Tag as ICMClientBase;
            if (parent == null)
                return;

            if (parent.IsPlugInFormOpen(StrMsg.PlugInDownloadName))
            {
                MessageBox.Show("Please close the downloader before accessing any other functionality !", StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            this.form = new TerminalForm(ClientInterface, parent);
            form.Show();

            parent.PluginOpened(this, form);
        }

        /// <summary>
        /// Does nothing when no terminal form is open; otherwise it hands the detected mib to the
        /// form, which switches to that equipment's comm and commands.
        /// </summary>
        public override void EquipmentDetected(Object sender, DetectEventArgs e)
        {
            TerminalForm form = this.form as TerminalForm;
            if (form == null || form.IsDisposed == true)
                return;

            form.UpdateMib(e.Mib);
        }
	}
}
