/*
 * Registers the download tool with the host and manages its single window. Init fills in the name,
 * description, supported family, the "DWNLD" functionality, the version text and the icon. Open
 * builds a DownloadForm, either preloaded with a firmware path, processor type and baud rate or
 * empty, and keeps it in form. CanQuitApplication, BringToFront and EquipmentDetected all act on
 * that stored form, and Dispose releases it.
 */
using System;
using CYMETRA;
using System.Windows.Forms;
using System.Reflection;

namespace Download
{
    public class DownloadPlugIn : CMPlugInBase, IDisposable
    {

        #region Constructor / Destructor...

        public DownloadPlugIn()
        {
            Init();
        }

        public DownloadPlugIn(ICMClient IClientInterface)
            : base(IClientInterface)
        {
            Init();
        }

        ~DownloadPlugIn()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (form != null && !form.IsDisposed)
                    {
                        form.Dispose();
                    }
                }
                disposed = true;
            }
        }

        private void Init()
        {
            NamePlugIn = StrMsg.PlugInDownloadName;
            Description = "Download firmware to module";
            IsCommonPlugIn = true;
            SupportedFamily.Add(eModuleFamily.NEW);
            SupportedFunctionalities.Add("DWNLD");

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Minor is padded to two digits with the invariant culture, so version 1.5 shows as
            // "1.05".
            Version = Utilities.Format("{0}.{1}", version.Major, version.Minor.ToString("00", System.Globalization.CultureInfo.InvariantCulture));

            PlugInIcon = Downloader.Properties.Resources.Download_32x32;
            form = null;
        }

        #endregion

        #region Internal vars...
        private Form form;
        private bool disposed = false;
        #endregion

        #region VirtualPlugIn Methodes...

        /// <summary>
        /// Quitting is refused only while the stored form is a DownloadForm that reports a download
        /// in progress.
        /// </summary>
        public override bool CanQuitApplication()
        {
            if (form != null)
            {
                DownloadForm frm = form as DownloadForm;
                if (frm != null)
                {
                    return !frm.IsDownloading();
                }
            }
            return true;
        }

        /// <summary>
        /// open window
        /// </summary>
        /// <param name="parent">Reference to windows parent</param>
        /// <param name="list">List of parameters : 0 : firmware path string, 1 : processor type eProcessorType, 2 : baudrate eBaudRate</param>
        public override Form Open(ICMClientBase parent, params object[] list)
        {
            if (ClientInterface != null)
            {
                // With three or more arguments, they are cast to string, eProcessorType and
                // eBaudRate in that order, and wrong types throw InvalidCastException; each call
                // creates a new form and replaces the stored one.
                if (list.Length > 2)
                {
                    string filePath = (string)list[0];
                    eProcessorType processorType = (eProcessorType)list[1];
                    eBaudRate baudRateH8 = (eBaudRate)list[2];

                    form = new DownloadForm(parent, ClientInterface.Mib, filePath, processorType, baudRateH8);
                    form.Show();
                    return form;
                }

                form = new DownloadForm(parent, ClientInterface.Mib);
                form.Show();
                return form;
            }
            // Without a client interface no window is created.
            return null;
        }

        public override Boolean BringToFront()
        {
            if (form != null && !form.IsDisposed)
            {
                form.WindowState = FormWindowState.Normal;
                form.BringToFront();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing when no DownloadForm is stored or the equipment was not detected.
        /// </summary>
        public override void EquipmentDetected(object sender, DetectEventArgs e)
        {
            DownloadForm f = form as DownloadForm;
            if (f == null)
                return;

            if (e.Detected)
                f.UpdateWithProcessorType(e.Mib);
        }

        #endregion
    }
}
