using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Threading;

namespace CYMETRA
{
    /// <summary>
    /// ICMClientBase interface has to be implemented by a child class.
    /// There is a default implementation of the interface in class CMClientBase
    /// </summary>
    public class CMClientBase : ICMClientBase
    {
        #region Members

        private bool displaySn;
        private string equipmentName;
        private List<ICMPlugIn> iPlugInList;

        //Liste of pluginElement associated to the defined user session.
        private List<PluginElement> listOfOpenedPlugIn;

        #endregion

        #region events

        public event LoadingPluginEventHandler evtLoadingPlugin;

        public event CloseConnectionEventHandler evtCloseConnection;

        #endregion

        #region Constructor CMClientBase

        /// <summary>
        /// Constructor of an CMClientBase instance
        /// </summary>
        /// <param name="neName">Equipment name with which the instance will populate all its Device Manager menu</param>
        /// <param name="displaySerialNumber">Boolean value of true or false to indicate if serial number has to be displayed in menu</param>
        public CMClientBase(string neName, bool displaySerialNumber)
        {
            evtLoadingPlugin = null;
            iPlugInList = new List<ICMPlugIn>();
            listOfOpenedPlugIn = new List<PluginElement>();
            displaySn = displaySerialNumber;
            equipmentName = neName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Information to indicate if serial number is displayed or not
        /// </summary>
        public bool DisplaySerialNumber
        {
            get { return displaySn; }
        }

        /// <summary>
        /// The name with which the client instance is instantiated in the constructor
        /// </summary>
        public string EquipmentName
        {
            get { return equipmentName; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Default behaviour to close the equipment with all its opened plug-in
        /// </summary>
        public virtual void CloseAll()
        {
            if (evtCloseConnection != null) evtCloseConnection(this, EventArgs.Empty);
        }

        #endregion

        #region Implementation ICMClientBase

        public int NbOfPlugIns
        {
            get
            {
                if (iPlugInList != null)
                    return iPlugInList.Count;
                else
                    return 0;
            }
        }

        public List<ICMPlugIn> PlugInList
        {
            get { return iPlugInList; }
        }

        /// <summary>
        /// Return the plugin stored at index. See NbOfPlugIns property
        /// </summary>
        /// <param name="index">index of the plugin</param>
        /// <returns></returns>
        public ICMPlugIn GetPlugIn(int index)
        {
            // An out-of-range index returns null instead of throwing.
            if (index < 0 || index >= iPlugInList.Count) return null;
            return iPlugInList[index];
        }

        /// <summary>
        /// Called when a plug-ins has been closed from other source than the device manager.
        /// </summary>
        /// <param name="form">The form of the plugin which will be closed</param>
        public virtual void PluginClosed(Form form)
        {
            lock (this)
            {
                // Every entry for this form is removed, so duplicates added by repeated opens are
                // cleared together.
                listOfOpenedPlugIn.RemoveAll(s => (s.ActiveForm == form));
                return;
            }
        }

        /// <summary>
        /// Called when a plug-ins has been opened from other source than the device manager.
        /// </summary>
        /// <param name="plugIn">The plugIn used to open the plug-in</param>
        /// <param name="form">The form of the plugin which has been opened</param>
        public virtual void PluginOpened(ICMPlugIn plugIn, Form form)
        {
            if (form != null && plugIn != null)
            {
                lock (this)
                {
                    listOfOpenedPlugIn.Add(new PluginElement(plugIn, form));
                }
            }
        }

        /// <summary>
        /// Give the state of active plugins 
        /// </summary>
        /// <param name="name">Name of the plugin to close</param>
        /// <returns>true if the plugin is alive</returns>
        public bool IsPlugInFormOpen(string name)
        {
            lock (this)
            {
                // A plug-in of that name, or a window whose title holds it (the 33xx "Downloader [..]").
                if (listOfOpenedPlugIn.Exists(s => s.ActivePlugIn.NamePlugIn == name || s.ActiveForm.Text.Contains(name)))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Allow to load ONE PLUGIN given a filename (.dll)
        /// </summary>
        /// <param name="client">The ICMClient instance</param>
        /// <param name="fileName">The name (including path) of the file, e.g. MyPath/toto.dll</param>
        /// <returns></returns>
        public bool LoadPlugIn(ICMClient client, string fileName)
        {
            if (client == null)
                return false;

            // LoadFrom throws on a missing file rather than returning null; a file that is not a
            // managed assembly gives false. Plug-in creation errors inside LoadAssembly are
            // swallowed, so true only means the file loaded.
            Assembly asm;
            try
            {
                asm = Assembly.LoadFrom(fileName);
            }
            catch (BadImageFormatException e)
            {
                Console.WriteLine(e.Message);
                return false;
            }

            if (asm == null)
                return false;

            LoadAssembly(asm, client);

            return true;
        }

        /// <summary>
        /// Allow to load all PLUGIN given the current directory.
        /// It loads all dll name currently in the directory, but you have to obey following conditions to have the PlugIn loaded into the Device Manager client. 
        /// Each PlugIn has to be in a different assembly (i.e a dll per plugin)
        /// Each PlugIn (.dll) has to implement the ICMPlugIn interface, otherwise the PlugIn assembly will be ignored
        /// </summary>
        /// <param name="client">The ICMClient instance given to each loaded PlugIn</param>
        /// <param name="error">The error message when loading failed</param>
        /// <returns></returns>
        public bool LoadAllPlugIns(ICMClient client, out string error)
        {
            error = String.Empty;

            if (client == null)
            {
                // The progress event is raised with 0 so a listening progress display can reset
                // even though nothing loads.
                if (evtLoadingPlugin != null) evtLoadingPlugin(this, new PluginEventArgs(0));
                error = "Please check your installation of CYMETRA !";
                return false;
            }
             Console.WriteLine("LoadAllPlugIns start "+DateTime.Now.ToString());
            string path = Path.GetDirectoryName(Application.ExecutablePath);
            error = String.Empty;
            string[] files;
            try
            {
                // Only file names are kept so they can be compared with the exclusion list. Full
                // paths are rebuilt below from the program folder.
                files = Directory.GetFiles(path, "*.dll").Select(file => Path.GetFileName(file)).ToArray();
            }
            catch(Exception f)
            {
                Console.WriteLine(f.Message);
                error = f.Message;
                return false;
            }

            if (files == null || files.Length == 0)
            {
                error = "There is no plugin found for CYMETRA !";
                return false;
            }

            
            // declare a list of dll.

            var listOfDll = new List<String>(files);

            // dll list that should not be processed.
            var exceptdlls = new List<String>() {"ICMPlugIn.dll", "CMResources.dll", "TeeChart.dll", "CYMETRAMain.dll", "Connector33xx.dll","ClockSettings.dll"};

            // processed dll list.
            listOfDll = listOfDll.Except(exceptdlls).ToList();


            int pluginsize = listOfDll.Count;
            // The loop only runs when the list is non-empty, so a division by zero here never
            // reaches the loop. Example: 8 plug-in files give 12.5 per file, reaching 100 after
            // the last one.
            double percentage = 100.0 / pluginsize;
            double currentPercent = 0;
            if (evtLoadingPlugin != null) evtLoadingPlugin(this, new PluginEventArgs(currentPercent));
            foreach (string file in listOfDll)
            {
                // The percentage grows before the load attempt, so a file skipped as a null
                // assembly still counts toward progress, but no event is raised for it. The next
                // successful file reports the combined value.
                currentPercent = currentPercent + percentage;
                // Assembly.LoadFrom throws on a file that is not a managed assembly. Such a file
                // is skipped and the loop goes on with the next one.
                Assembly asm;
                try
                {
                    asm = Assembly.LoadFrom(Path.Combine(path, file));
                }
                catch (BadImageFormatException e)
                {
                    Console.WriteLine(e.Message);
                    continue;
                }
                if (asm == null)
                    continue;

                LoadAssembly(asm, client);
                if (evtLoadingPlugin != null) evtLoadingPlugin(this, new PluginEventArgs(currentPercent));
            }

            return true;
        }

        private void LoadAssembly(Assembly asm, ICMClient client)
        {
            try
            {
                Type[] asmTypes = asm.GetTypes();

                foreach (Type asmType in asmTypes)
                {
                    bool testInterface = false;
                    //Must be a non abstract class
                    if (asmType.IsPublic && !asmType.IsAbstract && asmType.IsClass && !asmType.IsEnum)
                        testInterface = true;

                    // The interface is matched by its full name, case-sensitive, so renaming the
                    // namespace or the interface stops every plug-in from loading.
                    if ((asmType.GetInterface("CYMETRA.ICMPlugIn", false) != null) && testInterface)
                    {
                        // The plug-in type must have a public constructor taking an ICMClient.
                        // Otherwise CreateInstance throws, the catch below swallows it, and the
                        // rest of that assembly is skipped.
                        ICMPlugIn plugIn = (ICMPlugIn) Activator.CreateInstance(asmType, new object[] {client});
                        if (plugIn != null)
                        {
                            if (!String.IsNullOrEmpty(plugIn.NamePlugIn))
                            {
                                //Security Hide Production, Debug Log and Communication viewer from standard user
                                if (plugIn.NamePlugIn.Equals("Production") ||
                                    plugIn.NamePlugIn.Equals(StrMsg.PlugInDebugLogName) ||
                                    plugIn.NamePlugIn.Equals(StrMsg.PlugInCommViewerName))
                                {
                                    if (client.UserMode >= eUserMode.eDeveloper)
                                    {
                                        iPlugInList.Add(plugIn);
                                    }
                                }
                                else
                                {
                                    iPlugInList.Add(plugIn);
                                }
                            }
                            // Only the first public concrete class implementing ICMPlugIn in each
                            // assembly is used. This is what enforces one plug-in per DLL. Any
                            // further plug-in classes in the same file are ignored.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #endregion

        #region Methods To Open Download and Inventory Plugins

        public void OpenAlarmEventPlugIn()
        {
            OpenPlugIn(GetPlugIn(StrMsg.PlugInEventViewerName));
        }

        public void OpenInventoryPlugIn()
        {
            OpenPlugIn(GetPlugIn(StrMsg.PlugInInventoryName));
        }

        public void OpenInventoryOfPlugIn(eModuleFamily moduleFamily)
        {
            OpenPlugIn(moduleFamily, StrMsg.PlugInInventoryName);
        }

        private ICMPlugIn GetPlugIn(string name)
        {
            foreach (ICMPlugIn iPlugIn in iPlugInList)
            {
                // The first plug-in with an exactly matching, case-sensitive name is returned.
                // Null is returned when none is loaded, for example a restricted plug-in hidden
                // from this user.
                if (iPlugIn.NamePlugIn.Equals(name))
                    return iPlugIn;
            }
            return null;
        }

        public ICMPlugIn GetOpenedPlugInByName(string name)
        {
            lock (this)
            {
                if (listOfOpenedPlugIn.Count == 0)
                    return null;

                PluginElement found = listOfOpenedPlugIn.Find(s => s.ActivePlugIn.NamePlugIn.Equals(name));

                if (found != null)
                    return found.ActivePlugIn;


                return null;
            }

        }

        private void OpenPlugIn(eModuleFamily moduleFamily, string plugInName)
        {
            foreach (ICMPlugIn pi in iPlugInList)
            {
                // Common plug-ins are skipped. The first family-specific plug-in that returns a
                // form wins, and later matching plug-ins are not tried.
                if (pi.IsCommonPlugIn == false && pi.SupportedFamily.Contains(moduleFamily))
                {
                    Form f = pi.Open(this, equipmentName, plugInName);

                    if (f != null)
                    {
                        //required to bring the pulgin to the front 
                        //if several instance have been launch.
                        lock (this)
                        {
                            listOfOpenedPlugIn.Add(new PluginElement(pi, f));
                        }
                        if (f.WindowState == FormWindowState.Minimized)
                        {
                            f.WindowState = FormWindowState.Normal;
                        }
                        f.BringToFront();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Search and Open download of current family
        /// </summary>
        public void OpenDownloadOfPlugIn(eModuleFamily moduleFamily)
        {
            lock (this)
            {
                List<PluginElement> lpi =
                    listOfOpenedPlugIn.FindAll(
                        s => s.ActivePlugIn.NamePlugIn == StrMsg.PlugInDownloadName || s.ActivePlugIn.IsDownloadOpened());
                // Either the download plug-in itself or any plug-in reporting an open download
                // counts as a running download. Only the first match is brought forward.
                if (lpi.Count > 0)
                {
                    Form frm = lpi[0].ActiveForm;
                    if (!frm.IsDisposed)
                    {
                        frm.WindowState = FormWindowState.Normal;
                        frm.BringToFront();
                        return;
                    }
                    else
                    {
                        lock (this)
                        {
                            // The form was already disposed without notice, so its stale entry is
                            // dropped before a new download is opened. The inner lock is
                            // re-entrant on the same object.
                            listOfOpenedPlugIn.Remove(lpi[0]);
                        }
                    }
                }
                //One download, Close all plugin
                    CloseAllOpenedPlugIn();
                    OpenPlugIn(moduleFamily, StrMsg.PlugInDownloadName);
                }
        }

        /// <summary>
        /// Close all opened Plugin
        /// </summary>
        public void CloseAllOpenedPlugIn()
        {
            lock (this)
            {
                // Closing a form is expected to remove its entry, for example through
                // PluginClosed. The lock taken here is the same monitor, so a handler on this
                // thread can re-enter it. An entry still present after Close is dropped, so the
                // loop always advances.
                while (listOfOpenedPlugIn.Count > 0)
                {
                    Form frm = listOfOpenedPlugIn[0].ActiveForm;
                    if (!frm.IsDisposed)
                    {
                        frm.Close();
                        if (listOfOpenedPlugIn.Count > 0 && listOfOpenedPlugIn[0].ActiveForm == frm)
                            listOfOpenedPlugIn.RemoveAt(0);
                    }
                    else
                    {
                        listOfOpenedPlugIn.RemoveAt(0);
                    }

                }
            }
        }

        /// <summary>
        /// Open the Plugin
        /// </summary>
        /// <param name="list">Generic arguments</param>
        /// <returns>true is the plugin was successfully opened</returns>
        public bool OpenPlugIn(ICMPlugIn plugIn, params object[] list)
        {
            if (plugIn == null)
                return false;

            // Opening the download closes every other window except Debug Log and Communication
            // Viewer, which stay open alongside a download.
            if (plugIn.NamePlugIn == StrMsg.PlugInDownloadName)
            {
                lock (this)
                {
                    //Close all pluginIn except Debug or Communication
                    List<PluginElement> plugins =
                        listOfOpenedPlugIn.FindAll(
                            s =>
                            (s.ActivePlugIn.NamePlugIn != StrMsg.PlugInDebugLogName) &&
                            (s.ActivePlugIn.NamePlugIn != StrMsg.PlugInCommViewerName));
                    plugins.ForEach(x => { if (x.ActiveForm.IsDisposed == false) x.ActiveForm.Close(); });
                }

            }
            else
            {
                // Debug Log and Communication Viewer skip this check, so they may be opened while
                // a download is running. Everything else is refused.
                if (
                    (plugIn.NamePlugIn != StrMsg.PlugInDebugLogName) &&
                    (plugIn.NamePlugIn != StrMsg.PlugInCommViewerName)
                    )
                {
                    lock (this)
                    {
                        //Not a download on Inventory Viewer, if download open, returns
                        if (
                            listOfOpenedPlugIn.FindAll(
                                s =>
                                    (s.ActivePlugIn.NamePlugIn == StrMsg.PlugInDownloadName) ||
                                    (s.ActivePlugIn.IsDownloadOpened())).Count > 0)
                        {
                            MessageBox.Show("Download is open, please close download before accessing any other functionality !", StrMsg.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
            }

            //start bring to front
            lock (this)
            {
                // If this plug-in already has a window, it is asked to bring itself forward. A
                // true result means it handled that, so no new window is opened and false is
                // returned. A false result drops the old entry and a new window is opened.
                PluginElement p = listOfOpenedPlugIn.Find(s => s.ActivePlugIn == plugIn);
                if (p != null)
                {
                    if (p.ActivePlugIn.BringToFront() == true)
                    {
                        return false;
                    }
                    else
                    {
                        listOfOpenedPlugIn.Remove(p);
                    }

                }
            }

            //end bring to front
            Form f = null;

            if (list == null || list.Length == 0)
                f = plugIn.Open(this);
            else
                f = plugIn.Open(this, (string)list[0]); //0 Name local device, 1 Name plugin to open, or use for download

            if (f != null)
            {
                lock (this)
                {
                    listOfOpenedPlugIn.Add(new PluginElement(plugIn, f));
                    return true;
                }
            }
            return false;

        }

        #endregion
    }

    public class CMClient : ICMClient
    {
        #region Members

        private ICMCom CommInterface;
        private string equipmentName;

        protected ICommonMib mib;
        private IPreferences prefs;
        private eUserMode userMode;

        #endregion

        /// <summary>
        /// Constructor for class CMClient
        /// </summary>
        /// <param name="prefs">Preference interface</param>
        /// <param name="neName">Equipment name</param>
        /// <param name="userMode">User mode of the session</param>
        public CMClient(IPreferences prefs, string neName, eUserMode userMode)
        {
            equipmentName = neName;
            this.prefs = prefs;
            this.userMode = userMode;
        }

        #region ICMClient members

        public IDebugLog DebugInfo
        {
            // The debug log is looked up per equipment name on each access. Clients with the same
            // name share one log.
            get { return DebugLog.Instance[equipmentName]; }
        }

        /// <summary>
        /// Return the ICMCom interface
        /// </summary>
        public ICMCom Comm
        {
            get { return CommInterface; }
            set { CommInterface = value; }
        }

        /// <summary>
        /// Return an instance of the Mib which wraps the Comm interface class.
        /// The "equipmentname" used to instanciate the CMClient DOES have to know in advance the family type of thi equipment.
        /// It is required in order to instanciate the good Mib (depending on the current equipment selected in the Device Manager) at run time.
        /// Be carefull that this class can only be instanciated in a class that inherit (directly or not) from the ICMPlugIn interface
        /// </summary>
        public ICommonMib Mib
        {
            get { return mib; }
            set { mib = value; }

        }

        public eUserMode UserMode
        {
            get { return userMode; }
        }
        public IPreferences Preferences
        {
            get { return prefs; }
            set { prefs = value; }
        }

        #endregion
    }

    #region PluginElement

    public class PluginElement
    {
        /// <summary>
        /// ActivePlugIn property
        /// </summary>
        public ICMPlugIn ActivePlugIn;
        /// <summary>
        /// ActiveForm property
        /// </summary>
        public Form ActiveForm;

        /// <summary>
        /// PluginElement Constructor
        /// </summary>
        /// <param name="plugIn"></param>
        /// <param name="form"></param>
        public PluginElement(ICMPlugIn plugIn, Form form)
        {
            ActivePlugIn = plugIn;
            ActiveForm = form;
        }
    }

    #endregion

    /// <summary>
    /// Class wraping the CMD and the error code (see eResult list). This class can be overrided by a child class.
    /// </summary>
    public class CmdResult
    {
        private string sCmdDescription;

        private eResult eErrorCode;

        public CmdResult(string CmdDescription, eResult error)
        {
            eErrorCode = error;
            sCmdDescription = CmdDescription;
        }

        /// <summary>
        /// A command given by its description only starts as OK, like the results the mibs build
        /// with eResult.OK; the answer check then sets its code.
        /// </summary>
        public CmdResult(string CmdDescription) : this(CmdDescription, eResult.OK)
        {
        }

        /// <summary>
        /// The default state is Na with a placeholder description, so HasError is true until a code
        /// is set.
        /// </summary>
        public CmdResult()
        {
            eErrorCode = eResult.Na;
            sCmdDescription = "CMD NOT SET";
        }

		public eResult ErrorCode
        {
            get { return eErrorCode; }
            set { eErrorCode = value; }
        }

        public string CmdDescription
        {
            get { return sCmdDescription; }
        }

        public bool HasError()
        {
            // Every code other than OK, including the default Na, counts as an error.
            if (eErrorCode != eResult.OK)
                return true;
            else
                return false;
        }

        public string Message
        {
            get
            {
                string sTmp;
                switch (eErrorCode)
                {
                    case eResult.OK:
                        sTmp = "Sucess";
                        break;

                    case eResult.NO_SESSION:
                        sTmp = "No session does exist !";
                        break;
                    case eResult.SESSION_ALREADY_EXIST:
                        sTmp = "Session already exists !";
                        break;
                   case eResult.PARAM_ERROR:
                        sTmp = "Parameter Error !";
                        break;
                    case eResult.PARAM_MISSING:
                        sTmp = "Parameter Missing !";
                        break;
                    case eResult.SYNTAX_ERROR:
                        sTmp = "Syntax Error !";
                        break;
                    case eResult.UNKNOWN_CMD:
                        sTmp = "Unknown Command !";
                        break;
					case eResult.TIMEOUT:
                        sTmp = "Timeout !";
                        break;
                    case eResult.NOT_OK:
                        sTmp = "Operation failed !";
                        break;
                    case eResult.PARITY_ERROR:
                        sTmp = "Parity Error !";
                        break;            
                    case eResult.DWNLD_IN_PROGRESS:
                        sTmp = "Download is in progress, please retry later !";
                        break;
                    case eResult.NTP_NOT_ALIVE:
                        sTmp = "NTP Server is not ready, please wait !";
                        break;
                    case eResult.NO_ACCESS:
                        sTmp = "Not enough privilege for this operation !";
                        break;
                    case eResult.USER_NOT_FOUND:
                        sTmp = "Login failed !";
                        break;
                    case eResult.INVALID_CRC:
                        sTmp = "Invalid CRC-32 !";
                        break;
                    case eResult.NTP_NOT_ENABLED:
                        sTmp = "NTP is not enabled !";
                        break;
                    case eResult.CORE_NOT_READY:
                        sTmp = "Cesium Core not ready !";
                        break;
                    case eResult.TCP_LINK_DOWN:
                        sTmp = "TCP Link is down !";
                        break;
                    case eResult.NTP_IS_ENABLED:
                        sTmp = "NTP is enabled !";
                        break;
                    case eResult.CHECKSUM_ERROR:
                        sTmp = "Error CheckSum !";
                        break;
                    case eResult.MON_FILE_ERROR:
                        sTmp = "Error Monitored file !";
                        break;
                    case eResult.INVALID_USER:
                        sTmp = "Login failed !";
                        break;
                    case eResult.INVALID_PASSWORD:
                        sTmp = "Login failed !";
                        break;
                    case eResult.SAME_USER_ERROR:
                        sTmp = "Login failed !";
                        break;
                    case eResult.USER_ALREADY_EXIST:
                        sTmp = "Login failed !";
                        break;
                    case eResult.USER_LIST_FULL:
                        sTmp = "The user list is full !";
                        break;
                    case eResult.KO:
                        sTmp = "Operation failed !";
                        break;
                    case eResult.INTERNAL_ERROR :
                        sTmp = "Device internal error !";
                        break;
                    case eResult.NOT_ENOUGH_PRIVILEGE:
                        sTmp = "Insufficient privileges to perform this operation !";
                        break;
                    case eResult.NO_DATA_RECEIVED:
                        sTmp = "No data received !";
                        break;
                    case eResult.INVALID_COMMAND:
                        sTmp = "CLI command not recognized!";
                        break;
                    case eResult.LOGIN_FAILED:
                        sTmp = "Login failed !";
                        break;
                    case eResult.OPERATION_FAILED :
                        sTmp = "Operation failed!";
                        break;
                    case eResult.UNKNOWN_ERROR:
                    case eResult.Na:
                        sTmp = "Unknown Error !";
                        break;
                    // Codes without a message fall back to the enum member name. Several
                    // login-related codes share one generic text.
                    default:
                        sTmp = Utilities.EnumName(eErrorCode);
                        break;                    
                }
                return sTmp;
            }
        }
    }

    /// <summary>
    /// Class CMPlugInBase
    /// </summary>
    public class CMPlugInBase: ICMPlugIn
    {
        #region Members

        private ICMClient iClientInterface;

        private Icon icon;
        private Image iconImage;
        protected ToolStripMenuItem menu;
        private string name = string.Empty;
        private string description = string.Empty;
        private string version = "-";

        private bool isCommonPlugIn = false;
        private bool showPlugInInToolBar = true;
        private bool hasMainMenu = false;

        private List<eModuleFamily> supportedFamily;
        private List<string> supportedVariant;
        private List<string> supportedFunctionalities;
        #endregion

        #region Constructors

        /// <summary>
        /// Empty CMPluginBase
        /// </summary>
        public CMPlugInBase() 
        {
            supportedVariant = new List<string>();
            supportedFamily = new List<eModuleFamily>();
            supportedFunctionalities = new List<string>();
        }

        /// <summary>
        /// CMPlougInBase Constructor
        /// </summary>
        /// <param name="iClientInterface"></param>
        public CMPlugInBase(ICMClient iClientInterface)
        {
            this.iClientInterface = iClientInterface;
            supportedVariant = new List<string>();
            supportedFamily = new List<eModuleFamily>();
            supportedFunctionalities = new List<string>();
        }

        #endregion

        #region Properties

        public ICMClient ClientInterface
        {
            get {  return iClientInterface; }
        }

        public string NamePlugIn
        {
            get { return name; }
            set { name = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool IsCommonPlugIn
        {
            get { return isCommonPlugIn; }
            set { isCommonPlugIn = value; }
        }

        public List<eModuleFamily> SupportedFamily
        {
            get { return supportedFamily; }
            set { supportedFamily = value; }
        }

        public List<string> SupportedVariant
        {
            get { return supportedVariant; }
            set { supportedVariant = value; }
        }

        public List<string> SupportedFunctionalities
        {
            get { return supportedFunctionalities; }
            set { supportedFunctionalities = value; }
        }

        public Icon PlugInIcon
        {
            get { return icon; }
            set { icon = value; }
        }

        public Image PlugInIconImage
        {
            get { return iconImage; }
            set { iconImage = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Default Open Method
        /// </summary>
        /// <param name="list">a List of String containing argument</param>
        /// <returns>1st Parameter is the name of the Equipment</returns>
        public virtual Form Open(ICMClientBase parent, params object[] list)
        {
            return null;
        }

        /// <summary>
        /// Gets the production control to execute in single user actions in device explorer
        /// </summary>
        /// <returns>When not null - the control is instanced - parent is set - Init is executed (and Start)</returns>
        public virtual ProductionUserControl GetProductionControl()
        {
            return null;
        }

        /// <summary>
        /// User control can use this method before closing the application
        /// </summary>
        /// <returns>If false, app is not closed</returns>
        public virtual bool CanQuitApplication()
        {
            return true;
        }

        /// <summary>
        /// Indicates whether plugin intends to bring to front -> if so, you can perform any other action not to bring plugin to front after by yourself
        /// </summary>
        /// <returns></returns>
        public virtual bool BringToFront()
        {
            // Returning false tells the host to drop the tracked window and open a new one.
            return false;
        }

        public virtual bool IsDownloadOpened()
        {
            return false;
        }

        /// <summary>
        /// Instanciate a Mib class 
        /// </summary>
        /// <returns></returns>
        public virtual ICommonMib InstanciateMib()
        {
            return null;
        }


        /// <summary>
        /// Default method to return the Communication Stub. This method has normally to be overrided by a child class
        /// </summary>
        /// <returns></returns>
        public virtual ICMCom InstantiateComStub(int HardwareVersion, eModuleFamily family)
        {
            // Subclasses are expected to override this. The base stub only carries a marker text.
            return new CMCommunicationStub("NOT SET,SUBCLASS_RESPONSIBILITY");
        }

        public bool ShowPlugInInToolBar 
        { 
            get { return showPlugInInToolBar; }
            set { showPlugInInToolBar = value; }
        }

        public bool HasMainMenu 
        { 
            get {return hasMainMenu;}
            set {hasMainMenu = value;}
        }

        /// <summary>
        /// Returns the main menu of the plugin, updating the ClientBase instance
        /// </summary>
        /// <returns></returns>
        public ToolStripMenuItem GetMenu(ICMClientBase clientBase)
        {
            // Each sub-item's Tag is set to the caller's client, so menu handlers can find the
            // client they act on. The menu field must be set by a subclass first, or this throws a
            // NullReferenceException.
            for (int i = 0; i < menu.DropDownItems.Count; i++)
                menu.DropDownItems[i].Tag = clientBase;
            return menu;
        }

        public virtual void EquipmentDetected(object sender, DetectEventArgs e)
        {
        }

        #endregion
    }
}
