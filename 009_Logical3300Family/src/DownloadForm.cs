/*
 * Runs firmware and FPGA upgrades of a 33xx-family shelf from a Windows form. It reads the shelf's
 * release, build and per-card versions through the MIB, and reads a catalog from a zip archive the
 * user picks. OnLoad builds the dwnloadAppInfo table and the inventory list for the device family,
 * then getCurrentVersions fills in what the device reports. selectImage and extractCatalogInfo add
 * each image's file name and catalog version to the same table. The card and type combo boxes
 * drive setDownloadName, which picks a Loader and a file path, and StartDownLoad sends the image
 * on a BackgroundWorker. buttonValidate_Click checks that every card matches the catalog and then
 * writes the catalog release and build to the shelf.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Compression;
using System.Timers;
using Connector33xx;

using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// A form that lists the device's current versions beside a catalog's versions and sends one
    /// selected image at a time to the shelf. It keeps its per-image data in dwnloadAppInfo, and
    /// most handlers read or update that table.
    /// </summary>
    public class DownloadForm : AdvForm
    {
        #region  Available resources
        /// <summary>
        /// Image parser for the selected download type, built by setDownloadName. It stays null
        /// when the selection has no known loader, and StartDownLoad reports a failure instead of
        /// starting while it is null.
        /// </summary>
        private Loader loader;
        /// <summary>
        /// A single worker reused for every download. StartDownLoad attaches its three handlers
        /// before each run and ProcessDownloadCompleted detaches them, so a second download does
        /// not run each handler twice.
        /// </summary>
        private readonly BackgroundWorker _bw = new BackgroundWorker();
        private ITorvalix33xxMib mib;
        private ICMClientBase parent;
        /// <summary>
        /// Set when a transfer starts and cleared only in KeepWarningMessage, about five seconds
        /// after the worker ends. While it is true, OnClosing cancels every attempt to close the
        /// form.
        /// </summary>
        private bool isDownloading;
        /// <summary>
        /// The image type chosen by the two combo boxes, set in setDownloadName. The worker thread
        /// and the progress handler also read it. EnableMenu(false) locks the combos during a
        /// transfer, so it does not change while they run.
        /// </summary>
        private eDownloadAppType CurrentAppType = eDownloadAppType.NotSet;
        /// <summary>
        /// Full path of the image to send. In normal mode it comes from archiveDirectory plus the
        /// catalog file name. In expert mode it comes from the file dialog in selectAppSource.
        /// Empty means StartDownLoad refuses to run.
        /// </summary>
        private string filePath = string.Empty;
        /// <summary>
        /// Folder where the chosen zip is extracted: the application data folder joined with the
        /// zip name without its extension.
        /// </summary>
        private string archiveDirectory = string.Empty;
        /// <summary>
        /// Per-image records keyed by download type, each holding a catalog section name, a file
        /// name, a catalog version and a current version. Every edit reads an entry, changes it and
        /// stores it back under the same key. TELU keys exist only for the 3350 families.
        /// </summary>
        private Dictionary<eDownloadAppType, AppInfo> dwnloadAppInfo;
        /// <summary>
        /// Cards queried by getCurrentVersions and checked by buttonValidate_Click, in this order.
        /// Telu is added only for the 3350 families.
        /// </summary>
        private List<eInventory> mAvailableInventory;
        /// <summary>
        /// One-shot timer that delays the reset of the form after a download, so the final status
        /// stays visible. KeepWarningMessage disposes it and sets it back to null.
        /// </summary>
        private System.Timers.Timer warningExpender;
        /// <summary>
        /// Values read from the catalog: index 0 is the shelf, 1 the release and 2 the build. Empty
        /// strings mean not read yet.
        /// </summary>
        private string[] SystemCatalog = new string[3] { string.Empty, string.Empty, string.Empty };
        /// <summary>
        /// The device's own values, in the same layout as SystemCatalog: shelf name, release and
        /// build. "NOT_AVAILABLE" marks a failed read.
        /// </summary>
        private string[] SystemCurrent = new string[3] { string.Empty, string.Empty, string.Empty };


        /// <summary>
        /// Name shown in the window title: the equipment name, or the MIB clock id when the parent
        /// has no name.
        /// </summary>
        private string mNeName;

        /// <summary>
        /// Facts about the connected device that decide which CBU FPGA image applies;
        /// getCBUFPGAType and comboCard_SelectionChangeCommitted read them.
        /// </summary>
        private struct DownLoadModuleId
        {
            public eModuleFamily DeviceFamily { get; set; }
            /// <summary>
            /// True when the catalog's shelf value is exactly "3300" or "3350". It changes which
            /// CBU FPGA type getCBUFPGAType returns for FPGA versions 2, 3 and 4.
            /// </summary>
            public bool LegacyCatalog { get; set; }
            /// <summary>
            /// Last digit of the CBU part number when that number has the expected prefix. It stays
            /// 0 when the digit cannot be read, and 0 leads to a manual FPGA choice and the
            /// stronger warning in buttonStart_Click.
            /// </summary>
            public int FPGAVersion { get; set; }
            /// <summary>
            /// PDU part number read from inventory. getCBUFPGAType compares it with PDU_33xx_PN and
            /// PDU_32xx_PN, and an empty or different value leads to the full manual FPGA selector.
            /// </summary>
            public string PDU_PN { get; set; }
        };

        /// <summary>
        /// Held as a struct field, so its properties are assigned directly on this field and every
        /// change stays in the form's copy.
        /// </summary>
        private DownLoadModuleId mModuleId = new DownLoadModuleId();

        /// <summary>
        /// PDU part number that puts the device on the 33xx branch of getCBUFPGAType.
        /// </summary>
        private const string PDU_33xx_PN = "4060144001";
        private ProgressBar progressBar1;
        private Label labelPercent;
        private Label labelStatus;
        private NGGroup ngGroup2;
        private Button buttonClose;
        private ComboBox comboCard;
        private ComboBox comboType;
        private Label label1;
        private Label label2;
        private Button buttonImage;
        private Label labelFile;
        private TextBox textBoxAppName;
        private Label label3;
        private Button buttonStart;
        private NGGroup ngGroup1;
        private RichTextBox richTextBox1;
        private NGGroup ngGroup3;
        private RichTextBox richTextBox2;
        private Button buttonValidate;
        private ToolTip toolTip1;
        private Button buttonRefresh;
        private Button buttonFile;
        /// <summary>
        /// PDU part number that puts the device on the 32xx branch of getCBUFPGAType.
        /// </summary>
        private const string PDU_32xx_PN = "4060144002";
        /// <summary>
        /// Designer container that owns the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Download form constructor
        /// </summary>
        /// <param name="mib">AbstractSelmevoMib</param>        
        public DownloadForm(ITorvalix33xxMib mib, ICMClientBase parent)
        {
            // Creates the controls first, because the title and every later handler rely on them
            // existing.
            InitializeComponent();
            this.mib = mib;
            this.parent = parent;
            isDownloading = false;
            // Falls back to the MIB clock id when the parent has no equipment name. If both are
            // empty, the title is plain "Downloader".
            if (string.IsNullOrEmpty(parent.EquipmentName))
            {
                mNeName = mib.ClockId;
            }
            else
            {
                mNeName = parent.EquipmentName;
            }
            if (string.IsNullOrEmpty(mNeName))
                Text = "Downloader";
            else
                Text = CYMETRA.Utilities.Format("Downloader [{0}] ", mNeName);

            // FPGAVersion 0 and an empty PDU part number mean "unknown" until getCurrentVersions
            // reads the CBU and PDU inventory.
            mModuleId.FPGAVersion = 0;
            mModuleId.PDU_PN = string.Empty;
        }

        /// <summary>
        /// Form Load event
        /// <param name="sender">Form object </param>
        /// <param name="e">EventArgs</param>
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // Runs once when the form loads. It sets up the family-dependent card list and the
            // image table, chooses expert or normal controls, and then reads the device's
            // versions.
            string hwType = default(string);
            eModuleFamily deviceFamily = default(eModuleFamily);

            ApplySelmevoControlFormat(this);
            // Asks the MIB for the device family. Every family-dependent choice below, including
            // TELU support and the management catalog name, depends on this value.
            mib.GetMibFamily(out deviceFamily, out hwType);
            mModuleId.DeviceFamily = deviceFamily;

            // Hide TELU menu if TELU is not available
            switch (mModuleId.DeviceFamily)
            {
                case eModuleFamily.TORVALIX_3300:
                case eModuleFamily.OXC_3300:
                    // Remove the item if the container contains it.
                    if (this.comboCard.Items.Contains("TELU"))
                        this.comboCard.Items.Remove("TELU");
                    break;
                case eModuleFamily.TORVALIX_3350:
                case eModuleFamily.OXC_3350:
                    // Add the item if the container does not contains it.
                    if (!this.comboCard.Items.Contains("TELU"))
                        this.comboCard.Items.Add("TELU");
                    break;
                default:
                    break;
            }

            // Cards whose inventory getCurrentVersions reads and buttonValidate_Click checks. The
            // order decides which mismatch is reported first.
            mAvailableInventory = new List<eInventory>();
            mAvailableInventory.Add(eInventory.Mngu);
            mAvailableInventory.Add(eInventory.Cbu);
            mAvailableInventory.Add(eInventory.Pdu);
            mAvailableInventory.Add(eInventory.Rfu);

            if ((mModuleId.DeviceFamily == eModuleFamily.TORVALIX_3350) || (mModuleId.DeviceFamily == eModuleFamily.OXC_3350))
            {
                mAvailableInventory.Add( eInventory.Telu );
            }

            // Each entry starts with only a catalog section name. File names and versions are
            // added later by extractCatalogInfo and getCurrentVersions.
            dwnloadAppInfo = new Dictionary<eDownloadAppType, AppInfo>();

            // Initialize dictionnary for management
            if ((mModuleId.DeviceFamily == eModuleFamily.TORVALIX_3350) || (mModuleId.DeviceFamily == eModuleFamily.OXC_3350))
            {
                // The management application's catalog section depends on the family. selectImage
                // may later rename it from the catalog's Shelf value.
                dwnloadAppInfo.Add(eDownloadAppType.MgmtApplication, new AppInfo("A_MNGU3350"));
            }
            else
            {
                dwnloadAppInfo.Add(eDownloadAppType.MgmtApplication, new AppInfo("A_MNGU3300"));
            }
            dwnloadAppInfo.Add(eDownloadAppType.MgmtBootloader, new AppInfo("L_MNGU"));

            
            // Initialize dictionnary for CBU

            dwnloadAppInfo.Add(eDownloadAppType.CBUApplication, new AppInfo("A_CBU"));
            // Each CBU FPGA variant has its own catalog section. The device reports one CBU FPGA
            // version, which is stored under CBUFpga only.
            dwnloadAppInfo.Add(eDownloadAppType.CBUBootloader, new AppInfo("L_CBU"));
            dwnloadAppInfo.Add(eDownloadAppType.CBUFpga, new AppInfo("F_CBU"));
            dwnloadAppInfo.Add(eDownloadAppType.CBUFpgav2, new AppInfo("F_CBUV2"));
            dwnloadAppInfo.Add(eDownloadAppType.CBUFpga33xx, new AppInfo("F_CBUV3"));
            dwnloadAppInfo.Add(eDownloadAppType.CBUFpga32xx, new AppInfo("F_CBU32xx"));
            dwnloadAppInfo.Add(eDownloadAppType.PDUFpga, new AppInfo("F_PDU"));
            dwnloadAppInfo.Add(eDownloadAppType.RFUFpga, new AppInfo("F_RFU"));

            // TELU entries exist only for the 3350 families. setDownloadName checks ContainsKey,
            // so a TELU choice on any other family cannot be started.
            if ((mModuleId.DeviceFamily == eModuleFamily.TORVALIX_3350) || (mModuleId.DeviceFamily == eModuleFamily.OXC_3350))
            {
                dwnloadAppInfo.Add(eDownloadAppType.TELUFpga, new AppInfo("F_TELU"));
                dwnloadAppInfo.Add(eDownloadAppType.TELUFpgaSettings, new AppInfo("F_TELU_SETTINGS"));
            }

            // Index 0 is "NA" in both combos. Setting it in code does not raise
            // SelectionChangeCommitted, which fires only on a user choice, so no loader is built
            // here.
            comboCard.SelectedIndex = 0;
            comboType.SelectedIndex = 0;

            filePath = string.Empty;
            labelFile.Text = ".";

            // Expert users choose the card and type directly and load single files with
            // buttonFile. That button stays disabled until setDownloadName finds a loader. Other
            // users load a whole archive with buttonImage, and the combos stay off until a catalog
            // is read.
            if( mib.UserMode == eUserMode.Expert )
            {
                comboCard.Enabled = true;
                comboType.Enabled = true;
                buttonImage.Visible = false;
                buttonValidate.Visible = false;
                buttonFile.Visible = true;
                buttonFile.Enabled = false;
            }
            else
            {
                comboCard.Enabled = false;
                comboType.Enabled = false;
                buttonImage.Visible = true;
                buttonFile.Visible = false;
            }

            // Start stays off until setDownloadName or selectAppSource has a file to send.
            buttonStart.Enabled = false;

            // Must run after dwnloadAppInfo is filled, because setCurrentInventory indexes the
            // table and throws for a missing key.
            getCurrentVersions(); 

            DisplaySerialNumber(parent, mib) ;

        }

        /// <summary>
        /// Lets the user pick a zip archive, extracts it, checks its shelf value against the device
        /// family and loads its catalog. Cancelling the dialog returns before any state changes.
        /// </summary>
        private void selectImage()
        {
            string src = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The dialog does not insist that the file exists; a missing file fails in
                // ExtractToDirectory and shows up in the message box below.
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                dlg.RestoreDirectory = true;
                dlg.DefaultExt = "zip";
                dlg.Filter = "zip files (*.zip)|*.zip";
                dlg.FilterIndex = 0;
                DialogResult result = dlg.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                src = dlg.FileName;
            }
            // Example: picking "pkg_4_10.zip" extracts into the folder "pkg_4_10" under the
            // application data path.
            archiveDirectory = Path.Combine(CommonApplicationData.AppFolderPath, Path.GetFileNameWithoutExtension(src));
            // Clears the previous catalog, file path and Start button first, so a failed
            // extraction cannot leave an older image ready to send.
            resetCatalog();
            try
            {
                // Removes an earlier extraction of an archive with the same name, because
                // ExtractToDirectory throws when a file it writes already exists.
                if (Directory.Exists(archiveDirectory))
                {
                    Directory.Delete(archiveDirectory, true);
                }
                ZipFile.ExtractToDirectory(src, archiveDirectory);
            }
            catch (Exception ex)
            {
                ShowMessageBox(ex.Message, "CYMETRA");
                return;
            }
            // Every archive must hold CATALOG.CAT at its root. Without it, or with an empty
            // catalog, the method stops with combos and Start still off.
            string catalogFile = Path.Combine(archiveDirectory, "CATALOG.CAT");
            if (!File.Exists(catalogFile))
            {
                ShowMessageBox( "Catalog file not found", "CYMETRA" );
                return;
            }

            string[] lines = File.ReadAllLines(catalogFile);

            if (lines.Length == 0)
            {
                ShowMessageBox("Catalog file is empty", "CYMETRA");
                return;
            }

            // FindIndex returns -1 when no line contains "Shelf". The block runs only for a match
            // after the first line.
            int rowIndex = Array.FindIndex(lines, row => row.Contains("Shelf"));
            if (rowIndex > 0)
            {
                string mstr = lines[rowIndex];
                // Takes the text after the first '=': "Shelf = 3350" gives "3350".
                SystemCatalog[0] = mstr.Split('=')[1].Trim();

                // Only the exact values "3300" and "3350" count as legacy catalogs. Any other
                // value, such as "33xx", clears LegacyCatalog and skips the family check.
                if (SystemCatalog[0].Equals("3300") || SystemCatalog[0].Equals("3350"))
                {
                    mModuleId.LegacyCatalog = true;

                    // A legacy shelf matches only when the device family name contains it; "3350"
                    // matches TORVALIX_3350 and OXC_3350 but not the 3300 families.
                    bool irrelevant = !Utilities.EnumName(mModuleId.DeviceFamily).ToUpper().Contains(SystemCatalog[0].ToUpper());
                    // A legacy shelf matches when the device family's enum name contains it.
                    // "3350" matches both 3350 families but neither 3300 family.
                    if (irrelevant)
                    {
                        string promptMessage = " Loading a file that does not fit the device type is not allowed. Device type : " + Utilities.EnumName(mModuleId.DeviceFamily) + ", Catalog shelf " + SystemCatalog[0];

                        // Compares the enum's underlying values. Users at most one level below
                        // Expert, or higher, may confirm the mismatch with Yes/No. Anyone else
                        // only sees the message and the load stops.
                        if (mib.UserMode >= eUserMode.Expert - 1)
                        {
                            promptMessage += " . Proceed anyway?";

                            DialogResult userChoice = ShowMessageBox(promptMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (userChoice != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        else
                        {
                            ShowMessageBox(promptMessage, "Device type mismatch");
                            return;
                        }
                    }
                }
                else
                    mModuleId.LegacyCatalog = false;


                // Renames the management application's catalog section after the shelf value, for
                // example "A_MNGU" + "33xx" gives "A_MNGU33xx". extractCatalogInfo then looks for
                // that section name.
                AppInfo value = dwnloadAppInfo[eDownloadAppType.MgmtApplication];
                string newCatalogName = "A_MNGU" + SystemCatalog[0];
                if (!newCatalogName.Equals(value.CatalogName))
                {
                    value.CatalogName = "A_MNGU" + SystemCatalog[0];
                    dwnloadAppInfo[eDownloadAppType.MgmtApplication] = value;
                }
            }

            // extractCatalogInfo calls resetCatalog again, so SystemCatalog[0] is empty
            // afterwards. The management section name chosen above stays.
            extractCatalogInfo(lines);

            // TELU settings have no catalog section of their own. They reuse the TELU FPGA file
            // name with "***" as the catalog version.
            if (((mModuleId.DeviceFamily == eModuleFamily.TORVALIX_3350) || (mModuleId.DeviceFamily == eModuleFamily.OXC_3350)) && dwnloadAppInfo.Keys.Contains(eDownloadAppType.TELUFpga))
            {
                setCatalogInfo(eDownloadAppType.TELUFpgaSettings, dwnloadAppInfo[eDownloadAppType.TELUFpga].FileName, "***");
            }

            // Turns the combos on only when the catalog produced more than two display lines.
            // resetCatalog turned them off, in expert mode as well.
            if (richTextBox1.Lines.Length > 2)
            {
                comboCard.Enabled = true;
                comboType.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the form to the no-catalog state: empty catalog text, no file, disabled combos
        /// and buttons, card "NA", and empty catalog fields for every image. Current versions read
        /// from the device are kept.
        /// </summary>
        private void resetCatalog()
        {
            richTextBox1.Text = "";
            filePath = string.Empty;
            labelFile.Text = ".";
            comboCard.Enabled = false;
            comboType.Enabled = false;
            buttonStart.Enabled = false;
 
            buttonValidate.Enabled = false;

            comboCard.SelectedIndex = 0;
            // Called directly because setting SelectedIndex in code does not raise
            // SelectionChangeCommitted. With "NA" selected, this clears the type list, sets
            // CurrentAppType to NotSet and drops the loader.
            comboCard_SelectionChangeCommitted(null, null);

            for (int i = 0; i < SystemCatalog.Length; i++) 
            {
                SystemCatalog[i] = string.Empty; 
            }
               

            // Iterates over a copy of the keys, so setCatalogInfo can assign entries without
            // changing the dictionary being looped over.
            List<eDownloadAppType> indexes = new List<eDownloadAppType>(dwnloadAppInfo.Keys);
            foreach (eDownloadAppType appType in indexes)
            {
                setCatalogInfo(appType, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Parses the catalog lines: first the [CatalogInfo] block for release and build, then one
        /// bracketed section per entry in dwnloadAppInfo for its file name and version. It starts
        /// from a full reset, so no value from an earlier archive survives.
        /// </summary>
        private void extractCatalogInfo(string[] lines)
        {
            resetCatalog();
            /*
                [CatalogInfo]
                Shelf = 33xx
                Release = 4.10.3000
                Build = 012
             */
            string catalogName = "[CatalogInfo]";
            // The header block is optional. Without it, release and build stay empty and Validate
            // stays disabled.
            int rowIndex = Array.FindIndex(lines, row => row.Contains(catalogName));
            if (rowIndex > -1)
            {
                richTextBox1.AppendText(catalogName + Environment.NewLine);
                string row = string.Empty;
                // Reads the lines after the header until an empty line or the last line. Example:
                // "Release = 4.10.3000" stores "4.10.3000" in SystemCatalog[1], and "Build = 012"
                // stores "012" in SystemCatalog[2].
                do
                {
                    rowIndex++;
                    row = lines[rowIndex].Trim();
                    if (row.Contains("Shelf"))
                    {
                        richTextBox1.AppendText(row + Environment.NewLine);
                    }
                    else if (row.Contains("Release"))
                    {
                        richTextBox1.AppendText(row + Environment.NewLine);
                        SystemCatalog[1] = row.Split('=')[1].Trim();
                    }
                    else if (row.Contains("Build"))
                    {
                        richTextBox1.AppendText(row + Environment.NewLine);
                        SystemCatalog[2] = row.Split('=')[1].Trim();
                    }
                }
                while ((row.Length > 0) && (rowIndex + 1 < lines.Length));
                // Validate needs both a release and a build, because buttonValidate_Click writes
                // both to the shelf.
                if ((SystemCatalog[1].Length > 0) && (SystemCatalog[2].Length > 0))
                {
                    buttonValidate.Enabled = true; 
                }
                richTextBox1.AppendText(Environment.NewLine);
            }


            List<eDownloadAppType> indexes = new List<eDownloadAppType>(dwnloadAppInfo.Keys);
            foreach (eDownloadAppType appType in indexes)
            {
                AppInfo appInfo = dwnloadAppInfo[appType];
                // The brackets keep names from matching longer ones: "[F_CBU]" is not found inside
                // "[F_CBUV2]", so each variant reads only its own section.
                catalogName = "[" + appInfo.CatalogName + "]";
                rowIndex = Array.FindIndex(lines, row => row.Contains(catalogName));
                // Sections found on the first line are skipped, as are sections that are missing.
                // Either way the entry keeps the empty file name that resetCatalog set.
                if (rowIndex > 0)
                {
                    /* 
                     * [A_BOOT]
                        FWType = 0
                        Size = 538674
                        Platform = 1.4
                        File = 3300SW_Boot_DS_1_05_0.hex
                        Version = 1.05.0<-Control ACT                    
                    */
                    richTextBox1.AppendText(catalogName);
                    string row = string.Empty;
                    do
                    {
                        rowIndex++;
                        row = lines[rowIndex].Trim();
                        // Takes the text after '=' as the file name, for example "File =
                        // 3300SW_Boot_DS_1_05_0.hex" gives "3300SW_Boot_DS_1_05_0.hex".
                        // setDownloadName joins it to archiveDirectory.
                        if (row.Contains("File"))
                        {
                            string fileName = row.Split('=')[1].Trim();
                            appInfo.FileName = fileName;
                        }
                        else if (row.Contains("Version"))
                        {
                              // Removes every 'B' from the version: "Version = 1.06B0" gives
                              // "1.060". Current versions from the device keep their text as read.
                              appInfo.CatalogVersion = row.Split('=')[1].Trim().Replace("B","");
                            richTextBox1.AppendText(" Version = " + appInfo.CatalogVersion + Environment.NewLine);
                        }
                    }
                    while ((row.Length > 0) && (rowIndex + 1 < lines.Length));

                    // Stores the changed record back under its key. The local copy alone does not
                    // update the table.
                    dwnloadAppInfo[appType] = appInfo;
                }
            }
        }

        /// <summary>
        /// Records a version reported by the device for one image type. Throws KeyNotFoundException
        /// if the key is not in the table.
        /// </summary>
        private void setCurrentInventory(eDownloadAppType key, string version)
        {
            AppInfo value = dwnloadAppInfo[key];
            value.CurrentVersion = version;
            dwnloadAppInfo[key] = value;
        }

        /// <summary>
        /// Records an image's catalog file name and version. resetCatalog and selectImage use it.
        /// An empty name later disables Start in setDownloadName.
        /// </summary>
        private void setCatalogInfo(eDownloadAppType key, string name, string version)
        {
            AppInfo value = dwnloadAppInfo[key];
            value.FileName = name;
            value.CatalogVersion = version;
            dwnloadAppInfo[key] = value;
        }

        /// <summary>
        /// Chooses which CBU FPGA image fits the device, from the PDU part number, the CBU FPGA
        /// digit and LegacyCatalog. Example: the 33xx part number with digit 2 gives CBUFpga for a
        /// legacy catalog, otherwise CBUFpgav2. Digit 3 or 4 gives CBUFpga33xx, or NotSet for a
        /// legacy catalog. With validate false, a NotSet result opens FPGASelector. An unknown part
        /// number opens the full selector even when validate is true. Cancelling a selector returns
        /// NotSet.
        /// </summary>
        private eDownloadAppType getCBUFPGAType(bool validate)
        {
            eDownloadAppType appType = eDownloadAppType.NotSet;

            if (mModuleId.PDU_PN.Equals(PDU_33xx_PN))
            {
                if (mModuleId.FPGAVersion == 2)
                {
                    if (mModuleId.LegacyCatalog)
                    {
                        appType = eDownloadAppType.CBUFpga;
                    }
                    else
                    {
                        appType = eDownloadAppType.CBUFpgav2;
                    }
                }
                else if (mModuleId.FPGAVersion == 3 ||
                         mModuleId.FPGAVersion == 4)
                {
                    if (mModuleId.LegacyCatalog)
                    {
                        appType = eDownloadAppType.NotSet;
                    }
                    else
                    {
                        appType = eDownloadAppType.CBUFpga33xx;
                    }
                }
                // On the 33xx branch, digit 3 or 4 with a legacy catalog, or any digit other than
                // 2, 3 or 4, reaches here as NotSet. The user then chooses between the two listed
                // variants.
                if (!validate && appType == eDownloadAppType.NotSet)
                {                    
                    using (FPGASelector cbuSelector = new FPGASelector(new string[] { "CBUFpgav2", "CBUFpgav3" }))
                    {
                        if (cbuSelector.ShowDialog() == DialogResult.OK)
                        {
                            appType = cbuSelector.CBUFpgaVersion;
                        }
                    }
                }
            }
            else if (mModuleId.PDU_PN.Equals(PDU_32xx_PN))
            {
                // On the 32xx branch only digits 3 and 4 resolve automatically, to CBUFpga32xx,
                // and only for a non-legacy catalog. Every other case goes to the selector below.
                if (mModuleId.FPGAVersion == 3 ||
                         mModuleId.FPGAVersion == 4)
                {
                    if (mModuleId.LegacyCatalog)
                    {
                        appType = eDownloadAppType.NotSet;
                    }
                    else
                    {
                        appType = eDownloadAppType.CBUFpga32xx;
                    }
                }
                if (!validate && appType == eDownloadAppType.NotSet)
                {
                    using (FPGASelector cbuSelector = new FPGASelector(new string[] { "CBUFpgav2", "CBUFpga32xx" }))
                    {
                        if (cbuSelector.ShowDialog() == DialogResult.OK)
                        {
                            appType = cbuSelector.CBUFpgaVersion;
                        }
                    }
                }
            }
            else
            {
                // Neither known PDU part number, including the empty value before inventory is
                // read: the user always picks from all four CBU FPGA variants.
                using (FPGASelector cbuSelector = new FPGASelector(new string[] { "CBUFpga", "CBUFpgav2", "CBUFpgav3","CBUFpga32xx" }))
                {
                    if (cbuSelector.ShowDialog() == DialogResult.OK)
                    {
                        appType = cbuSelector.CBUFpgaVersion;
                    }
                }
            }                      
            return appType;
        }

        /// <summary>
        /// Reads shelf release, build and each card's inventory from the device. It stores the
        /// versions through setCurrentInventory, sets FPGAVersion and PDU_PN, and rewrites the
        /// current-inventory text. sResult keeps the last error code. With warning true, one
        /// summary message reports that error.
        /// </summary>
        private void getCurrentVersions(bool warning = false)
        {
            eResult sResult = eResult.COMMAND_SUCCESS;

            // Parsing the Part Number
            Model33xx pModel = mib.Model as Model33xx;

            // The first three characters of the family name are dropped for display; TORVALIX_3300
            // shows as "MENEX_3300".
            SystemCurrent[0] = Utilities.EnumName(mModuleId.DeviceFamily).Substring(3);

            // Nominal and Actual release are the same in 33XX
            CmdResult cmd = mib.RetrieveShelfRelease();
            if (cmd.HasError())
            {
                SystemCurrent[1] = "NOT_AVAILABLE";
                sResult = cmd.ErrorCode;
            }
            else
            {
                // Release and Build are taken from the MIB model after the matching retrieve
                // command succeeds.
                SystemCurrent[1] = pModel.Release;
            }

            cmd = mib.RetrieveShelfBuild();
            if (cmd.HasError())
            {
                SystemCurrent[2] = "NOT_AVAILABLE";
                sResult = cmd.ErrorCode;
            }
            else
            {
                SystemCurrent[2] = pModel.Build;
            }
            try
            {
                richTextBox2.Text = string.Empty;
                richTextBox2.AppendText("[SystemInfo]" + Environment.NewLine);
                richTextBox2.AppendText("Shelf = " + SystemCurrent[0] + Environment.NewLine);
                richTextBox2.AppendText("Release = " + SystemCurrent[1] + Environment.NewLine);
                richTextBox2.AppendText("Build = " + SystemCurrent[2] + Environment.NewLine); 
            }
            catch (Exception)
            {
                
                
            }
            // The equipment name is the key into Inventory33xxDataBase for every card read below.
            string equipmentName = parent.EquipmentName;
            foreach (eInventory cmdType in mAvailableInventory)
            {
                bool succeed = true;
                string inventoryVersion = "NOT_AVAILABLE";
                cmd = mib.RetrieveInventory(cmdType, equipmentName);
                System.Threading.Thread.Sleep(1);

                // A failed read stores "NOT_AVAILABLE", or "NOT_READY" when the service is not
                // ready. Both applications of a card then get that same marker.
                if (cmd.HasError())
                {
                    succeed = false;
                    sResult = cmd.ErrorCode;
                    if (sResult == eResult.SERVICE_NOT_READY)
                    {
                        inventoryVersion = "NOT_READY";
                    }
                }

                switch (cmdType)
                {
                    // One MNGU read fills both the management application and the bootloader
                    // versions. IsSelectable needs both to differ from "NOT_AVAILABLE".
                    case eInventory.Mngu:
                        if (succeed)
                        {
                            //ApplicationVersion = 4.6.221B0
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Mngu["ApplicationVersion"];
                        }

                        setCurrentInventory(eDownloadAppType.MgmtApplication, inventoryVersion);
                        if (succeed)
                        {
                            //BootloaderVersion = 1.06B0
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Mngu["BootloaderVersion"];
                        }
                        setCurrentInventory(eDownloadAppType.MgmtBootloader, inventoryVersion);
                        break;
                    case eInventory.Cbu:
                        if (succeed)
                        {
                            // ApplicationVersion = 4.7.015B0
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Cbu["ApplicationVersion"];
                            string pnvalue = Inventory33xxDataBase.Instance[equipmentName].Cbu["PartNumber"];
                            
                            // Only part numbers with this prefix give an FPGA digit. Example:
                            // "4048765003" ends in '3', so FPGAVersion becomes 3. A last character
                            // that is not a number gives 0.
                            if (pnvalue.Length > 0  && (pnvalue.StartsWith("404876500")))
                            {
                                mModuleId.FPGAVersion = CYMETRA.Utilities.ConvertWithDefault<int>(pnvalue.Substring(pnvalue.Length-1), 0);
                            }
                        }

                        setCurrentInventory(eDownloadAppType.CBUApplication, inventoryVersion);
                        if (succeed)
                        {
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Cbu["FpgaVersion"];
                        }
                        // The CBU FPGA version is stored only under CBUFpga, whatever variant the
                        // device has. buttonValidate_Click compares the selected variant's catalog
                        // version against this entry.
                        setCurrentInventory(eDownloadAppType.CBUFpga, inventoryVersion);

                        break;
                    case eInventory.Pdu:
                        if (succeed)
                        {
                            // The PDU part number is read here, and getCBUFPGAType compares it
                            // against the two known part numbers. A failed PDU read leaves the
                            // earlier value in place.
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Pdu["FpgaVersion"];
                            // extract the PartNumber to determine if it is V1.00 or V2.00
                            mModuleId.PDU_PN = Inventory33xxDataBase.Instance[equipmentName].Pdu["PartNumber"];
                        }
                        setCurrentInventory(eDownloadAppType.PDUFpga, inventoryVersion);
                        break;
                    case eInventory.Rfu:
                        if (succeed)
                        {
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Rfu["FpgaVersion"];
                        }
                        setCurrentInventory(eDownloadAppType.RFUFpga, inventoryVersion);
                        break;
                    case eInventory.Telu:
                        if (succeed)
                        {
                            inventoryVersion = Inventory33xxDataBase.Instance[equipmentName].Telu["FpgaVersion"];
                        }
                        setCurrentInventory(eDownloadAppType.TELUFpga, inventoryVersion);
                        break;
                    default:
                        break;
                }
            }

            // Only Refresh Inventory asks for the warning. OnLoad and Validate read silently.
            if (warning)
            {
                if (sResult != eResult.COMMAND_SUCCESS)
                {
                    if (sResult == eResult.SERVICE_NOT_READY)
                    {
                        ShowMessageBox("Cesium core not ready. Please try again later..!",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                        ShowMessageBox("Unable to retrieve all inventories...!",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            try
            {
                // Shows the current version for each table entry, except TELU settings, the CBU
                // FPGA variants and the CBU bootloader. The CBU FPGA version appears once, under
                // F_CBU.
                foreach (AppInfo appInfo in dwnloadAppInfo.Values)
                {
                    string name = appInfo.CatalogName;
                    if (name.Equals("F_TELU_SETTINGS"))
                        continue;
                    // do not display current version for fpga version 1 or 2 - always display v3
                    if (name.Equals("F_CBUV2"))
                        continue;
                    // do not display current version for fpga version 1 or 2 - always display v3
                    if (name.Equals("F_CBUV3"))
                        continue;
                    // do not display current version for CBU32xx - always display v3
                    if (name.Equals("F_CBU32xx"))
                        continue;
                    // do not display current version for CBU bootloader - CBU bootloader version not supported and Bootloader download not needed for CBU 32xx
                    if (name.Equals("L_CBU"))
                        continue;

                    richTextBox2.AppendText(Environment.NewLine);
                    richTextBox2.AppendText("[" + appInfo.CatalogName + "] Version = " + appInfo.CurrentVersion);
                }
            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Turns all selection and action controls on or off together. It is switched off when a
        /// transfer starts and back on in KeepWarningMessage.
        /// </summary>
        private void EnableMenu(bool enable)
        {
            comboCard.Enabled = enable;
            comboType.Enabled = enable;
            buttonImage.Enabled = enable;
            buttonFile.Enabled = enable;
            buttonStart.Enabled = enable;
            buttonValidate.Enabled = enable;
            buttonRefresh.Enabled = enable;
        }

        /// <summary>
        /// Checks that a file, a type and a loader are ready, and lets the loader parse the file.
        /// It maps each loader return code to a reason shown to the user. On success it locks the
        /// form, stops MIB polling and starts ProcessDownload on the worker with the loader as
        /// argument.
        /// </summary>
        private void StartDownLoad(string applicationName)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                ShowMessageBox("The file to download is missing !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (CurrentAppType == eDownloadAppType.NotSet)
            {
                ShowMessageBox("No download specified try again !", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string failureReason = string.Empty;
            // A missing loader and a plain Failed result both give the reason ".", which ends the
            // message "Failed to load <type> using <path>." without more detail.
            if ( loader == null)
            {
                failureReason = ".";
            }
            else
            {
                switch (loader.Load(filePath, CurrentAppType))
                {
                    case eLoaderReturnCode.Succeed:
                        break;
                    case eLoaderReturnCode.Failed:
                        failureReason = ".";
                        break;
                    case eLoaderReturnCode.ErrorNeedMnguBootloader1_06:
                        failureReason = ":\nThe L_MNGU shall be at the version 1.06 or higher.\nPlease update MNGU Bootloader.";
                        break;
                    case eLoaderReturnCode.ErrorNeedMnguApp4_06_221:
                        failureReason = string.Format(":\nThe {0} shall be at the version 4.6.221 or higher.\nPlease update MNGU Application.", dwnloadAppInfo[eDownloadAppType.MgmtApplication].CatalogName);
                        break;
                    case eLoaderReturnCode.ErrorNeedMnguAppLowerThan5_01_0:
                        // Quotes the bootloader's catalog version as the downgrade target, for
                        // example "1.05.0" from the archive.
                        failureReason = string.Format(":\nThe downgrade of L_MNGU to {0} requires MNGU application lower than 5.1.0.\nPlease downgrade MNGU Application.", dwnloadAppInfo[eDownloadAppType.MgmtBootloader].CatalogVersion);
                        break;
                }
            }
            
            if (!string.IsNullOrEmpty(failureReason))
            {
                ShowMessageBox(string.Format("Failed to load {0} using {1}{2}", CurrentAppType.ToString(),filePath, failureReason),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The controls are locked before the worker starts, so the type and file cannot change
            // while the transfer reads CurrentAppType.
            EnableMenu(false);
            
            isDownloading = true;
            UpdateSource(string.Format("Downloading {0} using {1}", applicationName, System.IO.Path.GetFileName(filePath)));           
            UpdateStatus("Download in progress...");
            // Polling stays stopped for the whole transfer. KeepWarningMessage restarts it after
            // non-management downloads. After management downloads it closes the form instead.
            mib.StopPolling();
            _bw.WorkerReportsProgress = true;
            // Handlers are attached for this run only. ProcessDownloadCompleted removes them, so
            // the next call does not add them a second time.
            _bw.DoWork += new DoWorkEventHandler(ProcessDownload);
            _bw.ProgressChanged += new ProgressChangedEventHandler(OnDownloadProgress);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProcessDownloadCompleted);
            _bw.RunWorkerAsync(loader);
        }

        /// <summary>
        /// Runs on the worker thread. It maps the image type to a command code, announces packet
        /// count and CRC, sends every packet, then asks the device to finalize. Controls are
        /// updated only through ReportProgress. The result is "success" or a reason, and
        /// ProcessDownloadCompleted shows it.
        /// </summary>
        private void ProcessDownload(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            Loader download = doWorkEventArgs.Argument as Loader;

            doWorkEventArgs.Result = "success";
            uint nblines = ((uint)download.Packets.Count);
            uint crc = download.CRC;
            string downloadType = "";
            // Each image type needs its own code for SendStartDownload. All four CBU FPGA variants
            // share "CF". A type not listed leaves the code empty, and the method stops below.
            switch (CurrentAppType)
            {
                case eDownloadAppType.CBUApplication:
                    downloadType = "CA";
                    break;
                case eDownloadAppType.CBUBootloader:
                    downloadType = "CB";
                    break;
                case eDownloadAppType.CBUFpga:
                case eDownloadAppType.CBUFpgav2:
                case eDownloadAppType.CBUFpga33xx:
                case eDownloadAppType.CBUFpga32xx:
                    downloadType = "CF";
                    break;
                case eDownloadAppType.MgmtApplication:
                    downloadType = "MA";
                    break;
                case eDownloadAppType.MgmtBootloader:
                    downloadType = "MB";
                    break;
                case eDownloadAppType.RFUFpga:                    
                    downloadType = "CRFA";
                    break;
                case eDownloadAppType.PDUFpga:
                    downloadType = "CPDA";
                    break;
                case eDownloadAppType.TELUFpga:
                    downloadType = "CTEA";
                    break;
                case eDownloadAppType.TELUFpgaSettings:
                    downloadType = "CTES";
                    break;
            }

            if (downloadType.Length < 1)
            {
                doWorkEventArgs.Result = "Download type is not valid";
                return;
            }

            // Progress 0 with state "START" makes OnDownloadProgress disable the Close button.
            _bw.ReportProgress(0, "START");

            string failureReason;
            if (!mib.SendStartDownload(downloadType, nblines, crc, out failureReason))
            {
                doWorkEventArgs.Result = failureReason;
                return;
            }

            int index = 0;
            foreach (Packet packet in download.Packets)
            {
                // Percent of packets sent after this one. With 250 packets, the first gives
                // 1*100/250 = 0, the 125th gives 50 and the last gives 100. With no packets the
                // loop does not run.
                int percent = (int)((index + 1) * 100 / (long)nblines);
                // The first failed packet stops the transfer. Its reason becomes the result, and
                // the device is not asked to finalize.
                if (!mib.SendPacket(packet, out failureReason))
                {
                    doWorkEventArgs.Result = failureReason;
                    return;
                }
                _bw.ReportProgress(percent, "TRANSFER");
                ++index;
            }


           _bw.ReportProgress(100, "FINALIZE");

            CmdResult finalizeResult;
            // Finalizing comes after the bar is at 100%. The progress handler has already shown
            // the restart or upgrade notice for this step.
            if (!mib.FinalizeDownload(CurrentAppType, out finalizeResult))
            {
                doWorkEventArgs.Result = "Finalize failed. " + finalizeResult.Message;
            }
            else
                doWorkEventArgs.Result = "success";

            


        }

        /// <summary>
        /// Runs on the form's thread, because the worker was started from it. It shows the percent
        /// and a status text chosen by the stage name the worker sends.
        /// </summary>
        private void OnDownloadProgress(object sender, ProgressChangedEventArgs e)
        {
            string what = e.UserState as string;
            progressBar1.Value = e.ProgressPercentage;
            labelPercent.Text = string.Format("{0}%", e.ProgressPercentage);
            string name = getDownloadName(CurrentAppType);
            if (what.Equals("TRANSFER"))
            {
                labelStatus.Text = string.Format("File transfer...");
            }
            else if (what.Equals("FINALIZE"))
            {
                // Management images restart the management card, so the text warns that the user
                // must reconnect. Other firmware warns that the connection may drop.
                if ( (CurrentAppType == eDownloadAppType.MgmtBootloader) || (CurrentAppType == eDownloadAppType.MgmtApplication))
                    labelStatus.Text = "Activating and Restarting the management card. The process may take some time. Please wait and reconnect later!";
                else
                    labelStatus.Text = "Upgrading firmware. This may take some time and cause loss of connection. Please wait and if needed,reconnect later!";
            }
            else if (what.Equals("START"))
            {               
                labelStatus.Text = string.Format("Start Download of {0}", name);
                this.buttonClose.Enabled = false;
            }
            else
            {
                labelStatus.Text = string.Empty;
            }
        }

        /// <summary>
        /// Detaches the worker handlers and turns the result into a message. "success" becomes
        /// "Download Successfull", and an exception's message replaces the result. A one-shot 5000
        /// ms timer then hands the message to KeepWarningMessage, so the final progress text stays
        /// on screen until then.
        /// </summary>
        private void ProcessDownloadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _bw.DoWork -= new DoWorkEventHandler(ProcessDownload);
            _bw.ProgressChanged -= new ProgressChangedEventHandler(OnDownloadProgress);
            _bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(ProcessDownloadCompleted);

            string result = e.Error != null ? e.Error.Message : (string)e.Result;
            if (result.Equals("success"))
            {
                result = "Download Successfull";
            }

            // This timer has no synchronizing object, so Elapsed runs on a pool thread. That is
            // why KeepWarningMessage goes through Invoke.
            warningExpender = new System.Timers.Timer();            
            
            // Increase the interval to keep message longer and reach maximum.            
            warningExpender.Interval = 5000D;
            warningExpender.AutoReset = false;
            // The lambda captures the result text, so each timer shows the message of its own
            // download.
            warningExpender.Elapsed += (tsender, ee)  => KeepWarningMessage(tsender, ee, result);
            warningExpender.Start();
        }

        /// <summary>
        /// Runs once, about five seconds after a download ends. On the form's thread it clears
        /// isDownloading, shows the result, resets the progress controls and unlocks the form.
        /// After a management download it closes this form and all the parent's windows. Otherwise
        /// it restarts MIB polling. Any exception, such as from Invoke once the form is gone, is
        /// ignored.
        /// </summary>
        private void KeepWarningMessage(object sender, ElapsedEventArgs e, string result)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    isDownloading = false;
                    labelStatus.Text = result;
                    progressBar1.Value = 0;
                    EnableMenu(true);
                    this.buttonClose.Enabled = true;
                    UpdateSource("Download status");
                    UpdateStatus("Ready");
                    labelPercent.Text = string.Format("{0}%", 0);
                    if (CurrentAppType == eDownloadAppType.MgmtBootloader || CurrentAppType == eDownloadAppType.MgmtApplication)
                    {
                        this.Close();
                        parent.CloseAll();
                    }
                    else
                    {
                        mib.StartPolling(false,""); // Polling is started in the mean time
                    }
                }));

                warningExpender.Dispose();
                warningExpender = null;
                
            }
            catch
            {
            }
        }
 
        /// <summary>
        /// Writes the status line under the progress bar.
        /// </summary>
        private void UpdateStatus(string status)
        {
            labelStatus.Text = status;
        }

        /// <summary>
        /// The title of the status group is used to show which image is being sent.
        /// </summary>
        private void UpdateSource(string source)
        {
            this.ngGroup2.Text = source;
        }

        /// <summary>
        /// For testing and resources free, is donwload in progress
        /// </summary>
        /// <returns>isDownloading</returns>
        public bool IsDownloading()
        {
            return isDownloading;
        }

        /// <summary>
        /// Form Closing event 
        /// <param name="sender">Form object </param>
        /// <param name="e">FormClosingEventArgs</param>
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every way of closing while a transfer runs, including the Close button,
            // because that button also goes through Close and raises FormClosing.
            if (IsDownloading())
                e.Cancel = true;
        }

        /// <summary>
        /// Form Closed event 
        /// <param name="sender">Form object </param>
        /// <param name="e">FormClosedEventArgs</param>
        /// </summary>
        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the parent the plugin has closed, unless a download is still marked as
            // running.
            if (IsDownloading())
                return;

            if (null != parent)
                parent.PluginClosed(this);
        }

        /// <summary>
        /// Event handler for clicking on close button
        /// <param name="sender">Form object </param>
        /// <param name="e">EventArgs</param>
        /// </summary>
        private void OnClosing(object sender, EventArgs e)
        {
            // Close button handler. It goes through the normal close path, so OnClosing can still
            // cancel it.
            Close();
        }

      

        /// <summary>
        /// Accept Equipment Id 
        /// <param name="pCard">Equipment Id</param>        
        /// </summary>
        private bool IsSelectable(string pCard)
        {
            // MNGU and CBU can be chosen only when both MNGU versions were read. Only
            // "NOT_AVAILABLE" blocks the choice, so "NOT_READY" lets it through. Every other card,
            // including "NA", can always be chosen.
            if (pCard == "MNGU" || pCard == "CBU")
            {
                return dwnloadAppInfo[eDownloadAppType.MgmtBootloader].CurrentVersion != "NOT_AVAILABLE"
                    && dwnloadAppInfo[eDownloadAppType.MgmtApplication].CurrentVersion != "NOT_AVAILABLE";
            }
            return true;
        }

        #endregion
        /// <summary>
        /// Event handler for change of card selection
        /// <param name="sender">ComboBox </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void comboCard_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the type list for the chosen card and then calls setDownloadName with the
            // first type. resetCatalog also calls it directly with null arguments after selecting
            // "NA".
            comboType.Items.Clear();
            string cardType = (string)comboCard.SelectedItem;
            // "NA", or any card not handled below, leaves a single "NA" type, which
            // getSelectedAppType maps to NotSet.
            string[] appTypes = { "NA" };

            if (!IsSelectable(cardType))
            {
                ShowMessageBox(string.Format("To select the card, {0}, the MNGU version of application and bootloader must be available.\nPlease click on \"Refresh Inventory\".", cardType), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Puts the card combo back on "NA". The type list, already cleared, stays empty
                // until another card is chosen.
                comboCard.Text = "NA";
                return;
            }

            switch (cardType)
            {
                case "MNGU":
                    appTypes = new string[] { "APPLICATION", "BOOTLOADER" };
                    break;
                case "CBU":
                    // Experts see every option the FPGA digit allows. Example: digit 3 on a 3300
                    // or 3350 family adds FPGAV3. On the other two families it adds FPGA32xx.
                    // Digit 3 or 4 on any other family leaves only "NA".
                    if (mib.UserMode == eUserMode.Expert)
                    {
                        if (mModuleId.FPGAVersion == 2)
                        {
                            appTypes = new string[] { "APPLICATION", "BOOTLOADER", "FPGA", "FPGAV2" };
                        }
                        else if (mModuleId.FPGAVersion == 3 ||
                                mModuleId.FPGAVersion == 4)
                        {
                            if (mModuleId.DeviceFamily == eModuleFamily.TORVALIX_3300 || mModuleId.DeviceFamily == eModuleFamily.TORVALIX_3350)
                            {
                                appTypes = new string[] { "APPLICATION", "BOOTLOADER", "FPGAV3" };
                            }
                            else if (mModuleId.DeviceFamily == eModuleFamily.OXC_3300 || mModuleId.DeviceFamily == eModuleFamily.OXC_3350)
                            {
                                appTypes = new string[] { "APPLICATION", "BOOTLOADER", "FPGA32xx" };
                            }

                        }
                        else
                        {
                            // Digits other than 2, 3 or 4, including the unknown value 0, go to
                            // getCBUFPGAType. That can open the FPGA selector before the list is
                            // built.
                            eDownloadAppType cbuType = getCBUFPGAType(false);

                            if (cbuType == eDownloadAppType.CBUFpgav2)
                            {
                                appTypes = new string[] { "APPLICATION", "BOOTLOADER", "FPGAV2" };
                            }
                            else if (cbuType == eDownloadAppType.CBUFpga33xx)
                            {
                                appTypes = new string[] { "APPLICATION", "BOOTLOADER", "FPGAV3" };
                            }
                            else if (cbuType == eDownloadAppType.CBUFpga32xx)
                            {
                                appTypes = new string[] { "APPLICATION", "BOOTLOADER", "FPGA32xx" };
                            }
                            else
                            {
                                appTypes = new string[] { "APPLICATION", "BOOTLOADER" };
                            }
                        }

                    }
                    else
                    {
                        // Other users get no bootloader option for CBU. The FPGA entry depends on
                        // getCBUFPGAType, which may ask the user to pick a variant.
                        eDownloadAppType cbuType = getCBUFPGAType(false);

                        if (cbuType == eDownloadAppType.CBUFpga)
                        {
                            appTypes = new string[] { "APPLICATION", "FPGA" };
                        }
                        else if (cbuType == eDownloadAppType.CBUFpgav2)
                        {
                            appTypes = new string[] { "APPLICATION", "FPGAV2" };
                        }
                        else if (cbuType == eDownloadAppType.CBUFpga33xx)
                        {
                            appTypes = new string[] { "APPLICATION", "FPGAV3" };
                        }
                        else if (cbuType == eDownloadAppType.CBUFpga32xx)
                        {
                            appTypes = new string[] { "APPLICATION", "FPGA32xx" };
                        }
                        else
                        {
                            appTypes = new string[] { "APPLICATION" };
                        }
                    }
                    break;
                // RFU and PDU offer only their FPGA image. TELU adds its settings image.
                case "RFU":
                case "PDU":
                    appTypes = new string[] { "FPGA" };
                    break;
                case "TELU":
                    appTypes = new string[] { "FPGA", "SETTINGS" };
                    break;
                default:
                    break;
            }
            // Always selects the first entry, so the type and loader follow the new card even if
            // the user never opens the type list.
            comboType.Items.AddRange(appTypes);
            comboType.SelectedIndex = 0;
            setDownloadName();
        }

        /// <summary>
        /// Matches the loader, file label and Start button to the selected type. MNGU and CBU
        /// applications and bootloaders get an IntelHEXLoader, built from the MNGU bootloader
        /// record and the current MNGU application version. CBU FPGA variants get an FPGALoader,
        /// and RFU, PDU and TELU images a MAX10Loader. Types missing from the table, such as
        /// NotSet, get no loader and Start is turned off.
        /// </summary>
        private void setDownloadName()
        {
            loader = null ;
            CurrentAppType = getSelectedAppType();
            textBoxAppName.Text = getDownloadName(CurrentAppType);
            if (dwnloadAppInfo.ContainsKey(CurrentAppType))
            {
                switch (CurrentAppType)
                {
                    case eDownloadAppType.MgmtBootloader:
                    case eDownloadAppType.MgmtApplication:
                        loader = new IntelHEXLoader(dwnloadAppInfo[eDownloadAppType.MgmtBootloader],
                                                    dwnloadAppInfo[eDownloadAppType.MgmtApplication].CurrentVersion, mib.UserMode);
                        break;
                    case eDownloadAppType.CBUBootloader:
                    case eDownloadAppType.CBUApplication:
                        loader = new IntelHEXLoader(dwnloadAppInfo[eDownloadAppType.MgmtBootloader],
                                                    dwnloadAppInfo[eDownloadAppType.MgmtApplication].CurrentVersion, mib.UserMode);
                        break;
                    case eDownloadAppType.CBUFpga:
                    case eDownloadAppType.CBUFpgav2:
                    case eDownloadAppType.CBUFpga33xx:
                    case eDownloadAppType.CBUFpga32xx:
                        loader = new FPGALoader();
                        break;
                    case eDownloadAppType.RFUFpga:
                    case eDownloadAppType.PDUFpga:
                    case eDownloadAppType.TELUFpga:
                    case eDownloadAppType.TELUFpgaSettings:
                        loader = new MAX10Loader();
                        break;
                }

                // Experts load the file themselves through buttonFile, so Start waits for
                // selectAppSource.
                if (mib.UserMode == eUserMode.Expert && loader != null)
                {
                    buttonFile.Enabled = true;
                    buttonStart.Enabled = false;
                    labelFile.Text = "NA";
                }
                else
                {
                    // Other users send the catalog's file from the extracted archive. Example:
                    // file name "3300SW_Boot_DS_1_05_0.hex" becomes
                    // archiveDirectory\3300SW_Boot_DS_1_05_0.hex. An image with no catalog section
                    // has an empty name and cannot be started.
                    string fileName = dwnloadAppInfo[CurrentAppType].FileName;
                    if (fileName.Length > 0)
                    {
                        labelFile.Text = fileName;
                        filePath = Path.Combine(archiveDirectory, fileName);
                        buttonStart.Enabled = true;
                    }
                    else
                    {
                        labelFile.Text = "NA";
                        buttonStart.Enabled = false;
                    }
                }
            }
            else
            {
                if (mib.UserMode == eUserMode.Expert)
                {
                    buttonFile.Enabled = false;
                }
                labelFile.Text = "NA";
                buttonStart.Enabled = false;
            }
        }

        /// <summary>
        /// Event handler for click event on IMAGE button
        /// <param name="sender">Button object </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void buttonImage_Click(object sender, EventArgs e)
        {
            selectImage();
        }


        /// <summary>
        /// Event handler for click event on FILE button
        /// <param name="sender">Button object </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void buttonFile_Click(object sender, EventArgs e)
        {
            // The file button needs a selected type and a loader built by setDownloadName.
            // Otherwise it shows a message and does nothing.
            if (CurrentAppType == eDownloadAppType.NotSet)
            {
                ShowMessageBox(" No application is selected. Please select one", "CYMETRA");
                return;
            }

            if (loader == null)
            {
                ShowMessageBox(" Application loader not found", "CYMETRA");                
                return;
            }

            selectAppSource();
        }

        /// <summary>
        /// Opens a file dialog whose title and file filter match the selected type: .hex for MNGU
        /// and CBU software, .rbf for CBU FPGA images, .rpd for RFU, PDU and TELU images.
        /// Cancelling keeps the earlier file path and button state.
        /// </summary>
        private void selectAppSource()
        {
            string title = string.Empty;
            string strfilter = string.Empty;
            switch (CurrentAppType)
            {
                case eDownloadAppType.MgmtBootloader:
                    title = "Select MNGU Bootloader";
                    strfilter = "hex files (*.hex)|*.hex";
                    break;
                case eDownloadAppType.MgmtApplication:
                    title = "Select MNGU Application";
                    strfilter = "hex files (*.hex)|*.hex";
                    break;
                case eDownloadAppType.CBUBootloader:
                    title = "Select CBU Bootloader";
                    strfilter = "hex files (*.hex)|*.hex";
                    break;
                case eDownloadAppType.CBUApplication:
                    title = "Select CBU Application";
                    strfilter = "hex files (*.hex)|*.hex";
                    break;
                case eDownloadAppType.CBUFpga:
                case eDownloadAppType.CBUFpgav2:
                case eDownloadAppType.CBUFpga33xx:
                case eDownloadAppType.CBUFpga32xx:
                    title = "Select CBU FPGA";
                    strfilter = "rbf files (*.rbf)|*.rbf";
                    break;
                case eDownloadAppType.RFUFpga:
                    title = "Select RFU FPGA";
                    strfilter = "rpd files (*.rpd)|*.rpd";
                    break;
                case eDownloadAppType.PDUFpga:
                    title = "Select PDU FPGA";
                    strfilter = "rpd files (*.rpd)|*.rpd";
                    break;
                case eDownloadAppType.TELUFpga:
                    title = "Select TELU FPGA";
                    strfilter = "rpd files (*.rpd)|*.rpd";
                    break;
                case eDownloadAppType.TELUFpgaSettings:
                    title = "Select TELU FPGA Settings";
                    strfilter = "rpd files (*.rpd)|*.rpd";
                    break;
                default:
                    break;
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                dlg.RestoreDirectory = true;
                dlg.Title = title;
                dlg.Filter = strfilter;
                dlg.FilterIndex = 0;

                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                // Only the chosen path is stored here. The file is read only when StartDownLoad
                // calls loader.Load.
                filePath = dlg.FileName;
            }
            if (string.IsNullOrEmpty(filePath))
            {
                ShowMessageBox("Please select a file to download !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            labelFile.Text = Path.GetFileName(filePath) ;
            buttonStart.Enabled = true;
        }

        /// <summary>
        /// Get user friendly AplicationType
        /// <param name="appType">eDownloadAppType</param>
        /// </summary>
        private string getDownloadName(eDownloadAppType appType)
        {
            // Turns an image type into the name shown in the App box, status texts and warnings.
            // All CBU FPGA variants share "Core FPGA", and NotSet gives "Unknown".
            string name = "Unknown";
            switch (appType)
            {
                case eDownloadAppType.CBUApplication:
                    name = "Core Application";
                    break;
                case eDownloadAppType.CBUBootloader:
                    name = "Core BootLoader";
                    break;
                case eDownloadAppType.CBUFpga:
                case eDownloadAppType.CBUFpgav2:
                case eDownloadAppType.CBUFpga33xx:
                case eDownloadAppType.CBUFpga32xx:
                    name = "Core FPGA";
                    break;
                case eDownloadAppType.MgmtApplication:
                    name = "Mgmt Application";
                    break;
                case eDownloadAppType.MgmtBootloader:
                    name = "Mgmt BootLoader";
                    break;
                case eDownloadAppType.TELUFpga:
                    name = "TELU FPGA ";
                    break;
                case eDownloadAppType.TELUFpgaSettings:
                    name = "TELU FPGA Settings";
                    break;
                case eDownloadAppType.PDUFpga:
                    name = "PDU FPGA";
                    break;
                case eDownloadAppType.RFUFpga:
                    name = "RFU FPGA";
                    break;
                default:
                    name = "Unknown";
                    break;
            }
            return name;
        }
        /// <summary>
        /// Return eDownloadAppType item corresponding to item selected in application selection combo box
        /// </summary>
        private eDownloadAppType getSelectedAppType()
        {
            // Turns the two combo texts into an image type. Example: card "CBU" with type "FPGAV3"
            // gives CBUFpga33xx. Any pair not listed, including "NA", gives NotSet.
            string currentCard = comboCard.Text;
            string currentApp = comboType.Text;
            if (currentCard.Equals("MNGU"))
            {
                if (currentApp.Equals("APPLICATION"))
                    return eDownloadAppType.MgmtApplication;

                if (currentApp.Equals("BOOTLOADER"))
                    return eDownloadAppType.MgmtBootloader;
            }
            else if (currentCard.Equals("CBU"))
            {
                if (currentApp.Equals("FPGA"))
                    return eDownloadAppType.CBUFpga;

                if (currentApp.Equals("FPGAV2"))
                    return eDownloadAppType.CBUFpgav2;
                if (currentApp.Equals("FPGAV3"))
                    return eDownloadAppType.CBUFpga33xx;
                if (currentApp.Equals("FPGA32xx"))
                    return eDownloadAppType.CBUFpga32xx;

                if (currentApp.Equals("APPLICATION"))
                    return eDownloadAppType.CBUApplication;

                if (currentApp.Equals("BOOTLOADER"))
                    return eDownloadAppType.CBUBootloader;
            }
            else if (currentCard.Equals("RFU"))
            {
                if (currentApp.Equals("FPGA"))
                    return eDownloadAppType.RFUFpga;
            }
            else if (currentCard.Equals("PDU"))
            {
                if (currentApp.Equals("FPGA"))
                    return eDownloadAppType.PDUFpga;
            }
            else if (currentCard.Equals("TELU"))
            {
                if (currentApp.Equals("FPGA"))
                    return eDownloadAppType.TELUFpga;

                if (currentApp.Equals("SETTINGS"))
                    return eDownloadAppType.TELUFpgaSettings;
            }

            return eDownloadAppType.NotSet;
        }

        /// <summary>
        /// Event handler for change selc committed event
        /// <param name="sender">ComboBox </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void comboType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Changing the type rebuilds the loader and file path. A file picked earlier in expert
            // mode must then be picked again.
            setDownloadName();
        }

        /// <summary>
        /// Event handler for click event on start button
        /// <param name="sender">Button object </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Asks for confirmation before StartDownLoad, with Cancel as the default button. TELU
            // settings get an overwrite warning. A CBU FPGA variant sent while FPGAVersion is
            // still 0 was chosen by hand, and that warning replaces any other.
            string name = getDownloadName(CurrentAppType);
            //If Telu setting is to be downloaded then only show warning message about over-write and
            //Donot show the message about version difference.
            string warningMessage = "You are about to download " + name +". It may change your device settings and current connection could be lost!";
            if (CurrentAppType == eDownloadAppType.TELUFpgaSettings)
            {
                warningMessage = "You are about to download " + name + ". Factory and current TELU configuration will be overwritten. Do you want to continue?";
            }
            //FPGA Version is not retrivable in Pre Release versions 0.x.0
            //So here we let the user specify the FPGA version to be used, with a warning.
            if (mModuleId.FPGAVersion == 0 &&
                (CurrentAppType == eDownloadAppType.CBUFpgav2 ||
                CurrentAppType == eDownloadAppType.CBUFpga33xx ||
                CurrentAppType == eDownloadAppType.CBUFpga32xx))
            {
                warningMessage = "You are about to download " + name + ". The FW version was manually chosen." +
                    "To ensure the right version was selected, You need to refer to the 'Troubleshooting the upgrade process' chapter in the user manual." +
                    Environment.NewLine + "Downloading a wrong FPGA version can damage the device." +
                    " Press OK to confirm your choice, Cancel to abort the action.";
            }

            string caption = "                            DOWNLOAD CAUTION";

            DialogResult startNow = MessageBox.Show(warningMessage, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (startNow == DialogResult.OK)
            {
                StartDownLoad(name);
            }
        }

        /// <summary>
        /// Event handler for click event on Validate button
        /// <param name="sender">Button object </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void buttonValidate_Click(object sender, EventArgs e)
        {
            // Checks every card in mAvailableInventory and stops at the first version mismatch. If
            // all match and the shelf release and build already equal the catalog's, nothing is
            // sent. Otherwise it writes the catalog release and build to the shelf and reads the
            // inventory again. Exceptions end the method without a message.
            bool success = true;
            try
            {
                foreach (eInventory cmdType in mAvailableInventory)
                {
                    if (cmdType == eInventory.Mngu)
                    {
                        AppInfo item = dwnloadAppInfo[eDownloadAppType.MgmtApplication];
                        if (!item.UpTodate)
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, item.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                        item = dwnloadAppInfo[eDownloadAppType.MgmtBootloader];
                        if (!item.UpTodate)
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, item.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                    }
                    else if (cmdType == eInventory.Cbu)
                    {
                        AppInfo item = dwnloadAppInfo[eDownloadAppType.CBUApplication];
                        if (!item.UpTodate)
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, item.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                        // Uses the non-interactive rule first. An unknown PDU part number still
                        // opens the full selector, and a NotSet result fails validation.
                        eDownloadAppType fpgaType = getCBUFPGAType(true);
                        if (fpgaType == eDownloadAppType.NotSet)
                        {
                            ShowMessageBox(" Could not get CBU FPGA version",
                                    "Versions Mismatch");
                            success = false;
                            break;
                        }
                        // Compares the chosen variant's catalog version against the single CBU
                        // FPGA version the device reported, which getCurrentVersions stores under
                        // CBUFpga.
                        item = dwnloadAppInfo[eDownloadAppType.CBUFpga];
                        AppInfo refItem = dwnloadAppInfo[fpgaType];
                        if (!refItem.EqualVersions(item))
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, refItem.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                    }
                    else if (cmdType == eInventory.Pdu)
                    {
                        AppInfo item = dwnloadAppInfo[eDownloadAppType.PDUFpga];
                        if (!item.UpTodate)
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, item.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                    }
                    else if (cmdType == eInventory.Rfu)
                    {
                        AppInfo item = dwnloadAppInfo[eDownloadAppType.RFUFpga];
                        if (!item.UpTodate)
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, item.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                    }
                    else if (cmdType == eInventory.Telu)
                    {
                        AppInfo item = dwnloadAppInfo[eDownloadAppType.TELUFpga];
                        if (!item.UpTodate)
                        {
                            ShowMessageBox(string.Format("{0}: Current version({1}) is different from catalog version({2}). Please download the required application first !",
                                item.CatalogName, item.CurrentVersion, item.CatalogVersion), "    Versions Mismatch");
                            success = false;
                            break;
                        }
                    }
                }

                if (success)
                {
                    // Leading zeros are ignored: catalog build "012" and device build "12" count
                    // as equal.
                    if (
                        (SystemCatalog[1].TrimStart(new char[] { '0' }).Equals(SystemCurrent[1].TrimStart(new char[] { '0' }))) &&
                        (SystemCatalog[2].TrimStart(new char[] { '0' }).Equals(SystemCurrent[2].TrimStart(new char[] { '0' }))))
                    {
                        ShowMessageBox("No update required. Sytem release and system build are valides", "              No mismatch         ");
                        return;
                    }
                }

                if (success)
                {
                    // Release and build are placed inside a command string, so values holding ';',
                    // '[', ']' or '=' are rejected before sending.
                    char[] commandSeparators = new char[] { ';', '[', ']', '=' };
                    if (SystemCatalog[1].IndexOfAny(commandSeparators) >= 0 || SystemCatalog[2].IndexOfAny(commandSeparators) >= 0)
                    {
                        ShowMessageBox("Invalid catalog release or build", "    System Release");
                        return;
                    }

                    // Set to device the Release and Build
                    ICMCom mCom = mib.GetComm();
                    // Example: session 7 and release "4.10.3000" give
                    // "SHELF_RELEASE[7]=4.10.3000;". The build is sent only if the release
                    // succeeds.
                    string cmd = string.Format("SHELF_RELEASE[{0}]={1};", mib.SessionId.ToString(), SystemCatalog[1]);
                    string sResult;
                    if (!mCom.SendCmd(cmd, out sResult, true))
                    {
                        ShowMessageBox("Setting system release failed", "    System Release");
                        return;
                    }

                    cmd = string.Format("SHELF_BUILD[{0}]={1};", mib.SessionId.ToString(), SystemCatalog[2]);
                    if (!mCom.SendCmd(cmd, out sResult, true))
                    {
                        ShowMessageBox("Setting system build number failed", "    System Build Number");
                        return;

                    }

                    AdvForm.ShowMessageBox("System Inventory successfully validated", "    System inventory");

                    // Reads the device again so the current-inventory text shows the release and
                    // build just written.
                    getCurrentVersions();
                }
            }
            catch (Exception)
            {
                
               
            }
        }

        /// <summary>
        /// Event handler for click event on Refresh button
        /// <param name="sender">Button object </param>
        /// <param name="e">EventArgs</param>        
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // The same read as on load, but with warning true, so a failed or not-ready read is
            // reported to the user.
            getCurrentVersions(true);
        }



        /// <summary>
        /// Releases the designer container, which owns the tooltip, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events. The card list starts as NA,
        /// MNGU, CBU, RFU, PDU and TELU, and OnLoad removes TELU for the 3300 families. The Close
        /// button and FormClosing use the two OnClosing overloads, and Validate starts disabled
        /// until a catalog provides release and build.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            labelPercent = new System.Windows.Forms.Label();
            labelStatus = new System.Windows.Forms.Label();
            ngGroup2 = new CYMETRA.NGGroup();
            buttonClose = new System.Windows.Forms.Button();
            comboCard = new System.Windows.Forms.ComboBox();
            comboType = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            buttonImage = new System.Windows.Forms.Button();
            labelFile = new System.Windows.Forms.Label();
            textBoxAppName = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            buttonStart = new System.Windows.Forms.Button();
            ngGroup1 = new CYMETRA.NGGroup();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            ngGroup3 = new CYMETRA.NGGroup();
            richTextBox2 = new System.Windows.Forms.RichTextBox();
            buttonValidate = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            buttonRefresh = new System.Windows.Forms.Button();
            buttonFile = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(7, 322);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(765, 23);
            progressBar1.TabIndex = 20;
            // 
            // labelPercent
            // 
            labelPercent.AutoSize = true;
            labelPercent.Location = new System.Drawing.Point(733, 305);
            labelPercent.Name = "labelPercent";
            labelPercent.Size = new System.Drawing.Size(24, 13);
            labelPercent.TabIndex = 19;
            labelPercent.Text = "0 %";
            labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatus
            // 
            labelStatus.AutoSize = true;
            labelStatus.Location = new System.Drawing.Point(7, 304);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(38, 13);
            labelStatus.TabIndex = 18;
            labelStatus.Text = "Ready";
            labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ngGroup2
            // 
            ngGroup2.BackColor = System.Drawing.SystemColors.Control;
            ngGroup2.Highlight = false;
            ngGroup2.Location = new System.Drawing.Point(4, 279);
            ngGroup2.Name = "ngGroup2";
            ngGroup2.Size = new System.Drawing.Size(772, 75);
            ngGroup2.Small = false;
            ngGroup2.State = CYMETRA.CtrlState.Active;
            ngGroup2.TabIndex = 17;
            ngGroup2.Text = "Download status";
            // 
            // buttonClose
            // 
            buttonClose.Location = new System.Drawing.Point(705, 7);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(62, 28);
            buttonClose.TabIndex = 2;
            buttonClose.Text = "Close";
            toolTip1.SetToolTip(buttonClose, "Close current window");
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += OnClosing;
            // 
            // comboCard
            // 
            comboCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboCard.FormattingEnabled = true;
            comboCard.Items.AddRange(new object[] { "NA", "MNGU", "CBU", "RFU", "PDU", "TELU" });
            comboCard.Location = new System.Drawing.Point(589, 49);
            comboCard.Name = "comboCard";
            comboCard.Size = new System.Drawing.Size(115, 21);
            comboCard.TabIndex = 8;
            comboCard.SelectionChangeCommitted += comboCard_SelectionChangeCommitted;
            // 
            // comboType
            // 
            comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboType.FormattingEnabled = true;
            comboType.Items.AddRange(new object[] { "NA" });
            comboType.Location = new System.Drawing.Point(589, 76);
            comboType.Name = "comboType";
            comboType.Size = new System.Drawing.Size(115, 21);
            comboType.TabIndex = 10;
            comboType.SelectionChangeCommitted += comboType_SelectionChangeCommitted;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(556, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 13);
            label1.TabIndex = 7;
            label1.Text = "Card";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(531, 81);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(55, 13);
            label2.TabIndex = 9;
            label2.Text = "Download";
            // 
            // buttonImage
            // 
            buttonImage.Location = new System.Drawing.Point(240, 8);
            buttonImage.Name = "buttonImage";
            buttonImage.Size = new System.Drawing.Size(115, 28);
            buttonImage.TabIndex = 1;
            buttonImage.Text = "Load File...";
            toolTip1.SetToolTip(buttonImage, "Load image file");
            buttonImage.UseVisualStyleBackColor = true;
            buttonImage.Click += buttonImage_Click;
            // 
            // labelFile
            // 
            labelFile.Location = new System.Drawing.Point(490, 135);
            labelFile.Name = "labelFile";
            labelFile.Size = new System.Drawing.Size(284, 13);
            labelFile.TabIndex = 13;
            labelFile.Text = ".";
            labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxAppName
            // 
            textBoxAppName.Location = new System.Drawing.Point(589, 104);
            textBoxAppName.Name = "textBoxAppName";
            textBoxAppName.ReadOnly = true;
            textBoxAppName.Size = new System.Drawing.Size(115, 20);
            textBoxAppName.TabIndex = 12;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(559, 107);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(26, 13);
            label3.TabIndex = 11;
            label3.Text = "App";
            // 
            // buttonStart
            // 
            buttonStart.Location = new System.Drawing.Point(589, 195);
            buttonStart.Name = "buttonStart";
            buttonStart.Size = new System.Drawing.Size(115, 28);
            buttonStart.TabIndex = 15;
            buttonStart.Text = "Start Download";
            toolTip1.SetToolTip(buttonStart, "Download selected application");
            buttonStart.UseVisualStyleBackColor = true;
            buttonStart.Click += buttonStart_Click;
            // 
            // ngGroup1
            // 
            ngGroup1.BackColor = System.Drawing.SystemColors.Control;
            ngGroup1.Highlight = false;
            ngGroup1.Location = new System.Drawing.Point(242, 50);
            ngGroup1.Name = "ngGroup1";
            ngGroup1.Size = new System.Drawing.Size(236, 226);
            ngGroup1.Small = false;
            ngGroup1.State = CYMETRA.CtrlState.Active;
            ngGroup1.TabIndex = 5;
            ngGroup1.Text = "Catalog Inventory";
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new System.Drawing.Point(242, 72);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new System.Drawing.Size(236, 201);
            richTextBox1.TabIndex = 6;
            richTextBox1.Text = "";
            // 
            // ngGroup3
            // 
            ngGroup3.BackColor = System.Drawing.SystemColors.Control;
            ngGroup3.Highlight = false;
            ngGroup3.Location = new System.Drawing.Point(4, 50);
            ngGroup3.Name = "ngGroup3";
            ngGroup3.Size = new System.Drawing.Size(236, 226);
            ngGroup3.Small = false;
            ngGroup3.State = CYMETRA.CtrlState.Active;
            ngGroup3.TabIndex = 3;
            ngGroup3.Text = "SW System Inventory";
            // 
            // richTextBox2
            // 
            richTextBox2.Location = new System.Drawing.Point(5, 72);
            richTextBox2.Name = "richTextBox2";
            richTextBox2.ReadOnly = true;
            richTextBox2.Size = new System.Drawing.Size(235, 201);
            richTextBox2.TabIndex = 4;
            richTextBox2.Text = "";
            // 
            // buttonValidate
            // 
            buttonValidate.AllowDrop = true;
            buttonValidate.Enabled = false;
            buttonValidate.Location = new System.Drawing.Point(589, 228);
            buttonValidate.Name = "buttonValidate";
            buttonValidate.Size = new System.Drawing.Size(115, 28);
            buttonValidate.TabIndex = 16;
            buttonValidate.Text = "Validate";
            toolTip1.SetToolTip(buttonValidate, "Set release and build based on catalog");
            buttonValidate.UseVisualStyleBackColor = true;
            buttonValidate.Click += buttonValidate_Click;
            // 
            // buttonRefresh
            // 
            buttonRefresh.Location = new System.Drawing.Point(45, 8);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new System.Drawing.Size(115, 28);
            buttonRefresh.TabIndex = 0;
            buttonRefresh.Text = "Refresh Inventory";
            toolTip1.SetToolTip(buttonRefresh, "Load image file");
            buttonRefresh.UseVisualStyleBackColor = true;
            buttonRefresh.Click += buttonRefresh_Click;
            // 
            // buttonFile
            // 
            buttonFile.Location = new System.Drawing.Point(589, 164);
            buttonFile.Name = "buttonFile";
            buttonFile.Size = new System.Drawing.Size(115, 28);
            buttonFile.TabIndex = 14;
            buttonFile.Text = "Load File...";
            toolTip1.SetToolTip(buttonFile, "Load image file");
            buttonFile.UseVisualStyleBackColor = true;
            buttonFile.Click += buttonFile_Click;
            // 
            // DownloadForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(779, 358);
            Controls.Add(buttonFile);
            Controls.Add(buttonRefresh);
            Controls.Add(buttonValidate);
            Controls.Add(richTextBox2);
            Controls.Add(ngGroup3);
            Controls.Add(richTextBox1);
            Controls.Add(ngGroup1);
            Controls.Add(buttonStart);
            Controls.Add(label3);
            Controls.Add(textBoxAppName);
            Controls.Add(labelFile);
            Controls.Add(buttonImage);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(comboType);
            Controls.Add(comboCard);
            Controls.Add(buttonClose);
            Controls.Add(labelPercent);
            Controls.Add(labelStatus);
            Controls.Add(progressBar1);
            Controls.Add(ngGroup2);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "DownloadForm";
            Text = "Upgrade";
            FormClosing += OnClosing;
            FormClosed += OnClosed;
            Load += OnLoad;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
