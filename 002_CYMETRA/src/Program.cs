/*
 * Starts the application as a single instance per working directory, fills start parameters from
 * defaults and command-line switches, and runs the main form with them. A named mutex whose name
 * comes from the current directory tells whether another copy already runs there; if so, Main
 * returns without showing a form. Switches are upper-cased and trimmed before matching, so any
 * values they carry also arrive upper-case. When the form closes, the mutex is closed and the
 * process exits.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace CYMETRA
{
    static class Program
    {
        /// <summary>
        /// Static so the mutex stays referenced for the whole time the form runs; it is closed only
        /// after Application.Run returns.
        /// </summary>
        private static Mutex mutex = null;
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Threads that do not set their own culture use the invariant culture, so number and
            // text formatting does not change with the machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            // Starts true so that if creating the mutex throws, the message is shown and the
            // application still starts.
            bool OnlyInstance = true;

            try
            {
                //! Only allow one instance of this Application.
                //! Because of .Net Framework, we should make sure that the app.exe has really been absolutely terminated.
                string mutexname = Environment.CurrentDirectory.Replace('\\', '_') + "TorvalixCYMETRA";
                // OnlyInstance comes back false when a mutex of this name already exists, meaning
                // another instance was started from the same directory.
                mutex = new Mutex(false, mutexname, out OnlyInstance);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

            if (OnlyInstance)
            {
                // Defaults used when no switch overrides them; UseLastIPAddress stays true unless
                // /IP or /PORT carries a value.
                StartParams startParams = default(StartParams);
                startParams.UserMode = eUserMode.Assistant;
                startParams.ComPort = "COM1";
                startParams.BaudRate = 115200;
                startParams.AutoDetect = false;
                startParams.Umi = false;
                startParams.DisplaySn = false;
                startParams.UseLastIPAddress = true;
                startParams.IPAddress = Utilities.StringToIPV4(string.Empty);
                startParams.Eudics = false;
                startParams.HardwareVersion = 1;

                //!/ComPort="COM3" /NAME="Device Name" /IP="192.168.1.2" /AutoDetect /PORT=8000 /DSPSN /EUDICS /TCP /OFFLINE="OSAxxx"
                for (int i = 0; i < args.Length; i++)
                {
                    // Matching ignores case and surrounding spaces, so " /tcp" selects the /TCP
                    // case.
                    switch (args[i].ToUpper(CultureInfo.InvariantCulture).Trim())
                    {
                        case "/AUTODETECT":
                            startParams.AutoDetect = true;
                            break;
                        case "/UMI":
                            startParams.Umi = true;
                            break;
                        case "/DSPSN":
                            startParams.DisplaySn = true;
                            break;
                        case "/EUDICS":
                            startParams.Eudics = true;
                            break;
                        case "/MONITOR": startParams.UserMode = eUserMode.Monitor; break;
                        case "/TCP":
                            startParams.IpConnection = true;
                            break;
                // Selects hardware version 3 in place of the default 1.
                case"/CTRLV3": startParams.HardwareVersion=3;break;
                        default:
                            // Values are taken from this upper-cased copy, so /NAME=Brasil yields
                            // "BRASIL".
                            string item = args[i].ToUpper(CultureInfo.InvariantCulture).Trim();
                            //!/OFFLINE="TORVALIX408"
                            if (item.StartsWith("/OFFLINE=", StringComparison.Ordinal))
                            {
                                // Takes the text after "/OFFLINE=" (9 characters) and prefixes
                                // "TORVALIX". An unknown family falls back to TORVALIX101.
                                string family = item.Substring(9);
                                startParams.OfflineFamily = Utilities.ConvertWithDefault<eModuleFamily>("TORVALIX" + family, eModuleFamily.TORVALIX101);
                            }
                            //!/NAME="BRASIL"
                            else if (item.StartsWith("/NAME=", StringComparison.Ordinal))
                            {
                                // Keeps the text after "/NAME=", which is 6 characters long.
                                startParams.DiviceName = item.Substring(6);
                            }
                            //!"/COM1", "/COM2"...
                            else if (item.StartsWith("/COM", StringComparison.Ordinal))
                            {
                                // Drops the leading slash, so "/COM3" becomes "COM3"; this test
                                // comes before the /IP and /PORT checks.
                                startParams.ComPort = item.TrimStart('/');
                            }
                            else if (item.ToUpper().Contains("/IP"))
                            {
                                string[] items = item.Trim().Split('=');
                                if (items.Length > 1)
                                {
                                    startParams.IPAddress = Utilities.StringToIPV4(items[1]);
                                    startParams.UseLastIPAddress = false;
                                }
                            }
                            else if (item.ToUpper().Contains("/PORT"))
                            {
                                string[] items = item.Trim().Split('=');
                                if (items.Length > 1)
                                {
                                    // Passes 8000 as the default value for the conversion of the
                                    // text after '='.
                                    startParams.IPPort = Utilities.ConvertWithDefault<int>(items[1], 8000);
                                    startParams.UseLastIPAddress = false;
                                }
                            }
                            break;
                    }
                }

                MainForm frm = new MainForm(startParams);
                // Blocks until the main form is closed.
                Application.Run(frm);
        
                if (mutex != null)
                {
                    // Releases the name so a later start from this directory counts as the only
                    // instance.
                    mutex.Close();
                }
        
                // Checked after Run has returned; the other branch ends the process with exit code
                // 1.
                if (Application.MessageLoop)
                {
                    // WinForms app
                    Application.Exit();
                }
                else
                {
                    // Console app
                    Environment.Exit(1);
                }
            }
        }
    }
}
