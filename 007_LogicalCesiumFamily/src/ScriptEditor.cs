/*
 * Gives the user a form to edit script text, save it to an encrypted text file, load it back and
 * run it through an IScriptAPI, and to open decrypted result logs in a child window. Saving writes
 * the encrypted text, then has the script API load that file back, and deletes the file if it does
 * not parse. Running first parses the text box contents, disables every load, save and execute
 * control, and starts a looping progress bar. Progress arrives through the static
 * ScriptAPI.ScriptExecution event and completion through scriptApi.ScriptFinished; both handlers
 * move themselves onto the UI thread with BeginInvoke when needed. A timer armed by each text
 * change reparses the text and colours the failing line red.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using CYMETRA;
using Properties = RenteRix.Properties;

namespace LogicalCesiumFamily
{
    public class ScriptEditor : AdvForm
    {
        /// <summary>
        /// Script engine used for all three jobs: syntax checks while typing, validation of a
        /// freshly saved file, and execution.
        /// </summary>
        IScriptAPI scriptApi;
        /// <summary>
        /// Registry of child windows keyed by an int. OnLoadResults keeps its results window here
        /// under SCRIPT_RESULTS_KEY, and OnClosing closes everything registered.
        /// </summary>
        IListWindow listWindow;

        /// <summary>
        /// Delegates pointing back at the two event handlers, passed to BeginInvoke so a handler
        /// raised off the UI thread runs again on it; both are created in OnLoad.
        /// </summary>
        DelScriptExecution dScriptExecution;
        DelScriptFinished dScriptFinished;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before ApplyAdvaControlFormat
        /// formats the form. The static progress subscription made here keeps a reference to this
        /// form until OnClosing removes it.
        /// </summary>
        public ScriptEditor(ICMCom comm, IDebugLog debugLog)
            : base(debugLog)
        {
            InitializeComponent();

            scriptApi = (IScriptAPI)new ScriptAPI(comm, debugLog);
            listWindow = new ListWindow(1);

            menuStrip1.BackColor = System.Drawing.Color.FromArgb(120, 156, 176);

            AdvForm.ApplyAdvaControlFormat(this);

            AsmName = Assembly.GetExecutingAssembly().GetName().Name;

            // Subscribed on the ScriptAPI type rather than on scriptApi, so this is a static event
            // and is unsubscribed the same way in OnClosing.
            ScriptAPI.ScriptExecution += ScriptExecution;
        }

        IListWindow GetListWindow()
        {
            return listWindow;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Creates status item 0. ScriptExecution, ScriptFinished and OnTimerCheckSyntax all
            // write to Items[0], so they need this item to exist.
            statusStrip.Items.Add("");
            statusStrip.BackColor = System.Drawing.Color.FromArgb(180, 197, 207);

            dScriptFinished = new DelScriptFinished(ScriptFinished);
            dScriptExecution = new DelScriptExecution(ScriptExecution);

            // Completion is an instance event of this editor's scriptApi, unlike the static
            // progress event wired in the constructor.
            scriptApi.ScriptFinished += new ScriptFinishedEventHandler(ScriptFinished);
        }

        /// <summary>
        /// Returns without doing anything if the dialog is cancelled. Otherwise it saves the file
        /// and then validates it by loading it through scriptApi. A file that fails to parse is
        /// deleted, so a failed save leaves no file behind.
        /// </summary>
        private void OnSaveScript(object sender, EventArgs e)
        {
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.AddExtension = true;
                fileDialog.OverwritePrompt = true;
                fileDialog.RestoreDirectory = true;
                fileDialog.FileName = "Script.txt";
                fileDialog.DefaultExt = "txt";
                fileDialog.Filter = "Text files (*.txt)|*.txt";
                fileDialog.FilterIndex = 0;

                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                // SaveScript also returns false when the text box is empty, so an empty editor
                // ends here with the generic save error.
                if (!SaveScript(fileDialog.FileName))
                {
                    AdvForm.ShowMessageBox(Properties.Resources.ErrorSavingScript, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                eScriptError scriptError;
                int scriptLineError;

                // Loads the encrypted file just written rather than the text box, so this one call
                // checks both that the written file reads back and that the script parses.
                if (!scriptApi.LoadScript(fileDialog.FileName, out scriptError, out scriptLineError))
                {
                    if (File.Exists(fileDialog.FileName))
                        File.Delete(fileDialog.FileName);

                    String message;
                    // Maps parse errors to messages. Every value not listed, including COMM_ERROR
                    // and FAILED, falls through to ScriptUnknownError.
                    switch (scriptError)
                    {
                        case eScriptError.CANNOT_OPEN_FILE:
                            message = Properties.Resources.CannotOpenScript;
                            break;
                        case eScriptError.CMD_MISSING:
                            message = Properties.Resources.CmdMissing;
                            break;
                        case eScriptError.INVALID_PARAMETER:
                            message = Properties.Resources.InvalidParameter;
                            break;
                        case eScriptError.INVALID_SCRIPT:
                            message = Properties.Resources.InvalidScript;
                            break;
                        case eScriptError.PARAMETER_MISSING:
                            message = Properties.Resources.ParameterMissing;
                            break;
                        case eScriptError.UNKNOWN_CMD:
                            message = Properties.Resources.ScriptUnknownCmd;
                            break;
                        default:
                            message = Properties.Resources.ScriptUnknownError;
                            break;
                    }
                    AdvForm.ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Encrypts the whole text box as one string and writes it, replacing any existing file at
        /// that path. Returns false for empty text, an empty encryption result or any write
        /// exception. Only the last two are logged, each with the current stack trace.
        /// </summary>
        protected bool SaveScript(String filePath)
        {
            byte[] key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            // Key and IV are static on CryptoString, so they are set before every encrypt or
            // decrypt. OnLoadScript sets the same bytes, which is what lets it decrypt files
            // written here.
            CryptoString.Key = key;
            CryptoString.IV = key;

            String textScript = richTextBox.Text;
            if (String.IsNullOrEmpty(textScript))
                return false;

            String encryptedMessage = CryptoString.Encrypt(textScript);

            if (String.IsNullOrEmpty(encryptedMessage))
            {
                AddDebugLog("Error when encrypting data", Environment.StackTrace);
                return false;
            }

            try
            {
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    writer.Write(encryptedMessage);
                }
            }
            catch (Exception ex)
            {
                AddDebugLog(Utilities.Format("Error when saving script, {0}", ex.Message), Environment.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the whole chosen file as one encrypted string and decrypts it. A read exception,
        /// an empty file and an empty decryption result all log and show the same message and leave
        /// the text box unchanged.
        /// </summary>
        private void OnLoadScript(object sender, EventArgs e)
        {
            String errorMessage = Properties.Resources.ErrorWhenReadingScript;

            String text = String.Empty;

            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.Multiselect = false;
                fileDialog.RestoreDirectory = true;
                fileDialog.FileName = "Script.txt";
                fileDialog.DefaultExt = "txt";
                fileDialog.Filter = "txt files (*.txt)|*.txt";
                fileDialog.FilterIndex = 0;

                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                byte[] key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                CryptoString.Key = key;
                CryptoString.IV = key;

                try
                {
                    using (StreamReader reader = new StreamReader(fileDialog.FileName))
                    {
                        text = reader.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    AddDebugLog(errorMessage, Environment.StackTrace);
                    AdvForm.ShowMessageBox(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if (String.IsNullOrEmpty(text))
            {
                AddDebugLog(errorMessage, Environment.StackTrace);
                AdvForm.ShowMessageBox(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            String uncryptedString = CryptoString.Decrypt(text);
            if (String.IsNullOrEmpty(uncryptedString))
            {
                AddDebugLog(errorMessage, Environment.StackTrace);
                AdvForm.ShowMessageBox(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Assigning Text raises TextChanged, which arms timerSyntax, so the loaded script is
            // syntax-checked on the next tick.
            richTextBox.Text = uncryptedString;
        }

        /// <summary>
        /// Parses the text box contents directly, with no file involved. On a parse error it logs
        /// and shows the message and changes no control state.
        /// </summary>
        private void OnExecuteScript(object sender, EventArgs e)
        {
            eScriptError scriptError;
            int scriptLineError;

            if (!scriptApi.LoadUncryptedScript(richTextBox.Text, out scriptError, out scriptLineError))
            {
                String message;
                switch (scriptError)
                {
                    case eScriptError.CANNOT_OPEN_FILE:
                        message = Properties.Resources.CannotOpenScript;
                        break;
                    case eScriptError.CMD_MISSING:
                        message = Properties.Resources.CmdMissing;
                        break;
                    case eScriptError.INVALID_PARAMETER:
                        message = Properties.Resources.InvalidParameter;
                        break;
                    case eScriptError.INVALID_SCRIPT:
                        message = Properties.Resources.InvalidScript;
                        break;
                    case eScriptError.PARAMETER_MISSING:
                        message = Properties.Resources.ParameterMissing;
                        break;
                    case eScriptError.UNKNOWN_CMD:
                        message = Properties.Resources.ScriptUnknownCmd;
                        break;
                    default:
                        message = Properties.Resources.ScriptUnknownError;
                        break;
                }
                AddDebugLog(message, Environment.StackTrace);
                AdvForm.ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Disables every button and menu item that could load, save or start another run;
            // ScriptFinished re-enables the same seven. Closing the form is blocked separately in
            // OnClosing while IsExecuting is true.
            buttonExecute.Enabled = false;
            buttonLoad.Enabled = false;
            buttonSave.Enabled = false;

            loadToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
            executeToolStripMenuItem.Enabled = false;
            loadResultsToolStripMenuItem.Enabled = false;

            // If Run returns false, the seven controls are re-enabled here exactly as
            // ScriptFinished does, and the progress bar is never shown.
            if (!scriptApi.Run())
            {
                buttonExecute.Enabled = true;
                buttonLoad.Enabled = true;
                buttonSave.Enabled = true;

                loadToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = true;
                executeToolStripMenuItem.Enabled = true;
                loadResultsToolStripMenuItem.Enabled = true;

                String message = Properties.Resources.ErrorWhenRunningScript;

                AddDebugLog(message, Environment.StackTrace);
                AdvForm.ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The bar only signals activity; OnTimerProgress loops it with no relation to how far
            // the script has got.
            progressBar.Visible = true;
            timerProgress.Start();
        }

        /// <summary>
        /// Writes each progress message to status item 0. When called from a thread other than the
        /// one that owns the controls, it reposts itself with the same arguments through
        /// BeginInvoke and returns at once, so the caller does not wait for the UI.
        /// </summary>
        void ScriptExecution(object sender, ScriptEventArgs e)
        {
            if (buttonExecute.InvokeRequired)
            {
                BeginInvoke(dScriptExecution, sender, e);
            }
            else
            {
                statusStrip.Items[0].Text = e.Msg;
            }
        }

        /// <summary>
        /// Reverses the disabling done in OnExecuteScript, hides and stops the progress bar, and
        /// clears the status text. It then shows success, or logs and shows a message mapped from
        /// e.Error. This switch uses the Script-prefixed resources and, unlike the parse-time
        /// switches, has cases for COMM_ERROR and FAILED.
        /// </summary>
        protected virtual void ScriptFinished(object sender, ScriptEventArgs e)
        {
            if (buttonExecute.InvokeRequired)
            {
                BeginInvoke(dScriptFinished, sender, e);
            }
            else
            {
                buttonExecute.Enabled = true;
                buttonLoad.Enabled = true;
                buttonSave.Enabled = true;

                loadToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = true;
                executeToolStripMenuItem.Enabled = true;
                loadResultsToolStripMenuItem.Enabled = true;

                progressBar.Visible = false;

                timerProgress.Stop();
                statusStrip.Items[0].Text = String.Empty;

                if (e.Error == eScriptError.NO_ERROR)
                {
                    AdvForm.ShowMessageBox(Properties.Resources.ScriptExecuted, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    String texte;
                    switch (e.Error)
                    {
                        case eScriptError.CANNOT_OPEN_FILE: 
                            texte = Properties.Resources.ScriptCannotOpenFile; 
                            break;

                        case eScriptError.CMD_MISSING: 
                            texte = Properties.Resources.ScriptCmdMissing; 
                            break;

                        case eScriptError.COMM_ERROR: 
                            texte = Properties.Resources.ScriptCommError; 
                            break;

                        case eScriptError.FAILED: 
                            texte = Properties.Resources.ScriptFailed; 
                            break;

                        case eScriptError.INVALID_PARAMETER: 
                            texte = Properties.Resources.ScriptInvalidParameter; 
                            break;

                        case eScriptError.INVALID_SCRIPT: 
                            texte = Properties.Resources.ScriptInvalid; 
                            break;

                        case eScriptError.PARAMETER_MISSING: 
                            texte = Properties.Resources.ScriptParameterMissing; 
                            break;

                        case eScriptError.UNKNOWN_CMD: 
                            texte = Properties.Resources.ScriptUnknownCmd; 
                            break;

                        default: 
                            texte = Properties.Resources.ScriptUnknownError; 
                            break;
                    }

                    AddDebugLog(texte, Environment.StackTrace);
                    AdvForm.ShowMessageBox(texte, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Each non-empty line of the log file is decrypted on its own, unlike script files, which
        /// are decrypted as a whole. Blank lines are skipped. One line that fails to decrypt, or
        /// any read exception, abandons the whole file, and no window is opened or updated.
        /// </summary>
        private void OnLoadResults(object sender, EventArgs e)
        {
            String errorMessage = Properties.Resources.ErrorReadingLog;

            List<String> logList = new List<string>();

            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.Multiselect = false;
                fileDialog.RestoreDirectory = true;
                fileDialog.FileName = "Log.txt";
                fileDialog.DefaultExt = "txt";
                fileDialog.Filter = "txt files (*.txt)|*.txt";
                fileDialog.FilterIndex = 0;

                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return;

                byte[] key = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

                CryptoString.Key = key;
                CryptoString.IV = key;

                try
                {
                    using (StreamReader streamReader = new StreamReader(fileDialog.FileName))
                    {
                        String line = streamReader.ReadLine();
                        while (line != null)
                        {
                            if (!String.IsNullOrEmpty(line))
                            {
                                String uncryptedString = CryptoString.Decrypt(line);
                                if (String.IsNullOrEmpty(uncryptedString))
                                {
                                    AddDebugLog(errorMessage, Environment.StackTrace);
                                    AdvForm.ShowMessageBox(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                // Only trailing '\0' characters are removed; nulls inside the text
                                // are kept.
                                logList.Add(uncryptedString.TrimEnd(new char[] { '\0' }));
                            }

                            line = streamReader.ReadLine();
                        }
                    }
                }
                catch (Exception ex)
                {
                    AddDebugLog(ex.Message, Environment.StackTrace);
                    AdvForm.ShowMessageBox(errorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // If a results window is still registered under this key, it is refilled with the new
            // log. Otherwise a new window is created and registered, so a second load updates the
            // existing window instead of opening another.
            int scriptResultsKey = (int)eWindowScriptKey.SCRIPT_RESULTS_KEY;
            ResultScriptDetails form = GetListWindow().GetForm(scriptResultsKey) as ResultScriptDetails;
            if (form == null)
            {
                form = new ResultScriptDetails(logList);
                GetListWindow().AddForm((Form)form, scriptResultsKey);
            }
            else
            {
                form.UpdateWithLog(logList);
            }

            form.BringToFront();
            form.Show();
        }

        /// <summary>
        /// Cancels the close while scriptApi reports a run in progress, so the controls that
        /// ScriptFinished updates still exist when it arrives. Otherwise it stops the syntax timer,
        /// removes both event subscriptions and closes every child window.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            if (scriptApi.IsExecuting)
            {
                e.Cancel = true;
                return;
            }

            timerSyntax.Enabled = false;
            timerSyntax.Stop();

            // Removing with a freshly created delegate works because delegates compare equal when
            // their target and method match.
            scriptApi.ScriptFinished -= new ScriptFinishedEventHandler(ScriptFinished);
            ScriptAPI.ScriptExecution -= ScriptExecution;

            GetListWindow().CloseAllWindow();
        }

        /// <summary>
        /// Moves the bar one step per tick and wraps from 100 back to 0, so with the default
        /// Maximum of 100 it cycles through 0..100. At timerProgress's default 100 ms interval, one
        /// cycle takes about ten seconds.
        /// </summary>
        private void OnTimerProgress(object sender, EventArgs e)
        {
            if (progressBar.Value >= 100)
                progressBar.Value = 0;
            else
                progressBar.Value++;
        }

        /// <summary>
        /// On each tick, resets all text to black, reparses it, and on failure shows the message
        /// and colours the reported line red. It then disables its own timer, so it runs once until
        /// the next edit re-arms it.
        /// </summary>
        private void OnTimerCheckSyntax(object sender, EventArgs e)
        {
            Console.WriteLine("Checking Syntax...");

            eScriptError error;
            int lineError;

            // Selecting all text to reset the colour moves the user's selection, so it is saved
            // here and restored after colouring.
            int selectionStart = richTextBox.SelectionStart;
            int selectionLength = richTextBox.SelectionLength;

            richTextBox.Select(0, richTextBox.Text.Length);
            richTextBox.SelectionColor = System.Drawing.Color.Black;

            statusStrip.Items[0].Text = String.Empty;
            // This parse goes through scriptApi, the same instance that OnExecuteScript runs.
            if (!scriptApi.LoadUncryptedScript(richTextBox.Text, out error, out lineError))
            {
                String message;
                switch (error)
                {
                    case eScriptError.CANNOT_OPEN_FILE:
                        message = Properties.Resources.CannotOpenScript;
                        break;
                    case eScriptError.CMD_MISSING:
                        message = Properties.Resources.CmdMissing;
                        break;
                    case eScriptError.INVALID_PARAMETER:
                        message = Properties.Resources.InvalidParameter;
                        break;
                    case eScriptError.INVALID_SCRIPT:
                        message = Properties.Resources.InvalidScript;
                        break;
                    case eScriptError.PARAMETER_MISSING:
                        message = Properties.Resources.ParameterMissing;
                        break;
                    case eScriptError.UNKNOWN_CMD:
                        message = Properties.Resources.ScriptUnknownCmd;
                        break;
                    default:
                        message = Properties.Resources.ScriptUnknownError;
                        break;
                }
                statusStrip.Items[0].Text = message;

                // Finds where line lineError starts by adding each line's length plus one for the
                // '\n' that Split removed. Example: for "A\nBC\nD" with lineError 1, index is 2
                // when i reaches 1, so Select(2, 2) colours "BC". A lineError outside
                // 0..lines.Length-1, such as -1, colours nothing.
                String[] lines = richTextBox.Text.Split(new char[] { '\n' });
                int index = 0;

                for (int i = 0; i < lines.Length; i++)
                {
                    if (lineError == i)
                    {
                        richTextBox.Select(index, lines[i].Length);
                        richTextBox.SelectionColor = System.Drawing.Color.Red;
                    }

                    index += lines[i].Length + 1;
                }
            }

            richTextBox.SelectionStart = selectionStart;
            richTextBox.SelectionLength = selectionLength;
            richTextBox.ScrollToCaret();

            // Runs only once per arming; OnScriptChanged enables the timer again on the next edit.
            timerSyntax.Enabled = false;
        }

        /// <summary>
        /// Each edit only enables timerSyntax, so the parse happens on its next tick rather than on
        /// every keystroke.
        /// </summary>
        private void OnScriptChanged(object sender, EventArgs e)
        {
            Console.WriteLine("Script Changed");
            timerSyntax.Enabled = true;
        }

        /// <summary>
        /// Disposing components also disposes both timers, which were created with it as their
        /// container.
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
        /// Builds the fixed-size dialog. Each button shares its Click handler with the matching
        /// Script menu item, so any enable/disable change must cover both. timerSyntax ticks every
        /// 1000 ms; timerProgress keeps the default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.buttonSave = new global::System.Windows.Forms.Button();
            this.buttonLoad = new global::System.Windows.Forms.Button();
            this.buttonExecute = new global::System.Windows.Forms.Button();
            this.menuStrip1 = new global::System.Windows.Forms.MenuStrip();
            this.scriptToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.executeToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripSeparator();
            this.loadResultsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.progressBar = new global::System.Windows.Forms.ProgressBar();
            this.timerProgress = new global::System.Windows.Forms.Timer(this.components);
            this.timerSyntax = new global::System.Windows.Forms.Timer(this.components);
            this.statusStrip = new global::System.Windows.Forms.StatusStrip();
            this.richTextBox = new global::System.Windows.Forms.RichTextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            this.buttonSave.Location = new global::System.Drawing.Point(478, 328);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new global::System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new global::System.EventHandler(this.OnSaveScript);
            this.buttonLoad.Location = new global::System.Drawing.Point(397, 328);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new global::System.Drawing.Size(75, 23);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new global::System.EventHandler(this.OnLoadScript);
            this.buttonExecute.Location = new global::System.Drawing.Point(12, 328);
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Size = new global::System.Drawing.Size(75, 23);
            this.buttonExecute.TabIndex = 3;
            this.buttonExecute.Text = "Execute";
            this.buttonExecute.UseVisualStyleBackColor = true;
            this.buttonExecute.Click += new global::System.EventHandler(this.OnExecuteScript);
            this.menuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.scriptToolStripMenuItem });
            this.menuStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new global::System.Drawing.Size(565, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            this.scriptToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.loadToolStripMenuItem, this.saveToolStripMenuItem, this.toolStripMenuItem1, this.executeToolStripMenuItem, this.toolStripMenuItem2, this.loadResultsToolStripMenuItem });
            this.scriptToolStripMenuItem.Name = "scriptToolStripMenuItem";
            this.scriptToolStripMenuItem.Size = new global::System.Drawing.Size(46, 20);
            this.scriptToolStripMenuItem.Text = "Script";
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new global::System.Drawing.Size(158, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new global::System.EventHandler(this.OnLoadScript);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new global::System.Drawing.Size(158, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new global::System.EventHandler(this.OnSaveScript);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new global::System.Drawing.Size(155, 6);
            this.executeToolStripMenuItem.Name = "executeToolStripMenuItem";
            this.executeToolStripMenuItem.Size = new global::System.Drawing.Size(158, 22);
            this.executeToolStripMenuItem.Text = "Execute";
            this.executeToolStripMenuItem.Click += new global::System.EventHandler(this.OnExecuteScript);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new global::System.Drawing.Size(155, 6);
            this.loadResultsToolStripMenuItem.Name = "loadResultsToolStripMenuItem";
            this.loadResultsToolStripMenuItem.Size = new global::System.Drawing.Size(158, 22);
            this.loadResultsToolStripMenuItem.Text = "Load Results...";
            this.loadResultsToolStripMenuItem.Click += new global::System.EventHandler(this.OnLoadResults);
            this.progressBar.Location = new global::System.Drawing.Point(93, 329);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new global::System.Drawing.Size(132, 23);
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            this.timerProgress.Tick += new global::System.EventHandler(this.OnTimerProgress);
            this.timerSyntax.Interval = 1000;
            this.timerSyntax.Tick += new global::System.EventHandler(this.OnTimerCheckSyntax);
            this.statusStrip.Location = new global::System.Drawing.Point(0, 364);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new global::System.Drawing.Size(565, 22);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            this.richTextBox.Location = new global::System.Drawing.Point(12, 27);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new global::System.Drawing.Size(541, 295);
            this.richTextBox.TabIndex = 7;
            this.richTextBox.Text = "";
            this.richTextBox.TextChanged += new global::System.EventHandler(this.OnScriptChanged);
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.FromArgb(156, 186, 206);
            base.ClientSize = new global::System.Drawing.Size(565, 386);
            base.Controls.Add(this.richTextBox);
            base.Controls.Add(this.statusStrip);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.buttonExecute);
            base.Controls.Add(this.buttonLoad);
            base.Controls.Add(this.buttonSave);
            base.Controls.Add(this.menuStrip1);
            base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.MainMenuStrip = this.menuStrip1;
            base.MaximizeBox = false;
            base.Name = "ScriptEditor";
            this.Text = "Script Editor";
            this.Load += new global::System.EventHandler(this.OnLoad);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Container handed to both timers so that Dispose releases them.
        /// </summary>
        private IContainer components;

        private Button buttonSave;
        private Button buttonLoad;
        private Button buttonExecute;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem scriptToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem executeToolStripMenuItem;
        private ProgressBar progressBar;
        private Timer timerProgress;
        private Timer timerSyntax;
        private StatusStrip statusStrip;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem loadResultsToolStripMenuItem;
        private RichTextBox richTextBox;

        /// <summary>
        /// Signatures matching the two ScriptEventArgs handlers, used only to marshal them through
        /// BeginInvoke.
        /// </summary>
        private delegate void DelScriptExecution(object sender, ScriptEventArgs e);
        private delegate void DelScriptFinished(object sender, ScriptEventArgs e);
    }
}
