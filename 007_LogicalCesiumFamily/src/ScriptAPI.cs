/*
 * Loads a line-based command script, either decrypted from a file or given as plain text, into a
 * list of step objects and then runs that list on a background thread. LoadScript reads and
 * decrypts the file and hands the text to LoadUncryptedScript, which turns each line into a
 * ScriptBase subclass and gathers the steps between LOOP and ENDLOOP into a ScriptLoop. Run starts
 * OnThread, which executes the steps in order, reports each one through the static ScriptExecution
 * event, and raises ScriptFinished with the final error. The step list is shared between loading
 * and running and is cleared at the end of every run, so a script must be loaded again before each
 * Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptAPI : CMObject, IScriptAPI
    {
        /// <summary>
        /// Parsed steps in execution order, filled by LoadUncryptedScript and emptied by OnThread;
        /// the steps inside a loop are held by their ScriptLoop entry, not here.
        /// </summary>
        private List<ScriptBase> scriptList;
        /// <summary>
        /// Set to true by Run before the worker starts, and back to false by OnThread after
        /// ScriptFinished has been raised.
        /// </summary>
        private bool isExecuting = false;
        public event ScriptFinishedEventHandler ScriptFinished;

        /// <summary>
        /// Static, so subscribers receive step reports from every ScriptAPI instance; for steps
        /// inside a loop the sender is whatever the ScriptLoop passed to ScriptLoopExecution.
        /// </summary>
        public static event ScriptExecutionEventHandler ScriptExecution;

        public ScriptAPI(ICMCom com, IDebugLog debugLog)
            : base(debugLog)
        {
            // Com is static on ScriptBase, so every step, including steps loaded by other
            // ScriptAPI instances, sends through the link given to the most recently constructed
            // ScriptAPI.
            ScriptBase.Com = com;
            scriptList = new List<ScriptBase>();
            AsmName = Assembly.GetExecutingAssembly().GetName().Name;
        }

        public bool IsExecuting
        {
            get { return isExecuting; }
        }

        public bool LoadScript(string file, out eScriptError error, out int lineError)
        {
            byte[] arrEncryption = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // Key and IV are set on the shared CryptoString before the Decrypt call below.
            CryptoString.Key = arrEncryption;
            CryptoString.IV = arrEncryption;

            string str = string.Empty;

            // Any read failure, such as a missing file or denied access, is logged and reported as
            // CANNOT_OPEN_FILE with lineError -1.
            try
            {
                // Read script file
                using (StreamReader sr = new StreamReader(file))
                {
                    str = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                AddDebugLog(Utilities.Format("Cannot open file, {0}", e.Message), Environment.StackTrace);

                lineError = -1;
                error = eScriptError.CANNOT_OPEN_FILE;
                return false;
            }

            // An empty file is reported the same way as an unreadable one.
            if (string.IsNullOrEmpty(str))
            {
                AddDebugLog("Cannot open log", Environment.StackTrace);

                lineError = -1;
                error = eScriptError.CANNOT_OPEN_FILE;
                return false;
            }

            // An empty decryption result is treated as an invalid script rather than as an empty
            // script.
            string script = CryptoString.Decrypt(str);

            if (string.IsNullOrEmpty(script))
            {
                AddDebugLog("Invalid script", Environment.StackTrace);

                lineError = -1;
                error = eScriptError.INVALID_SCRIPT;
                return false;
            }

            return LoadUncryptedScript(script, out error, out lineError);
        }

        /// <summary>
        /// Parses plain script text into scriptList and replaces any earlier script. On failure it
        /// returns false with error set, and lineError holds the number of non-empty lines accepted
        /// before the failing one, which makes it a zero-based index among non-empty lines. On
        /// success lineError is reset to 0.
        /// </summary>
        public bool LoadUncryptedScript(string script, out eScriptError error, out int lineError)
        {
            lineError = 0;

            // Clear previous loaded script
            scriptList.Clear();

            // Split script into lines
            string[] lines = script.Split(new char[] { '\r', '\n' });
            // isLoop is true between LOOP and ENDLOOP; scriptLoop keeps the latest loop so that
            // steps can be added to it and so that it can be appended once ENDLOOP closes it.
            bool isLoop = false;
            ScriptLoop scriptLoop = null;
            // Splitting on CR and LF separately turns each CRLF into an extra empty entry; those
            // entries and blank lines are skipped without advancing lineError.
            for (int i = 0; i < lines.Length; i++)
            {
                // Trailing NUL characters are stripped, so a line made only of them counts as
                // empty.
                string line = lines[i].TrimEnd(new char[] { '\0' });

                // Ignore empty line
                if (string.IsNullOrEmpty(line)) continue;

                // Ignore comments and check command is empty
                int startCmdIdx = line.IndexOf('[');
                // A line without '[' is allowed only as a comment whose '//' has nothing but
                // whitespace before it. For example, '  // note' is skipped, 'abc // note' fails
                // with CMD_MISSING, and a line with neither '[' nor '//' also fails.
                if (startCmdIdx == -1)
                {
                    int commentIdx = line.IndexOf("//");
                    if (commentIdx != -1)
                    {
                        if (commentIdx > 0)
                        {
                            if (!string.IsNullOrEmpty(line.Substring(0, commentIdx).Trim()))
                            {
                                AddDebugLog("Command missing", Environment.StackTrace);

                                // Command is empty
                                error = eScriptError.CMD_MISSING;
                                return false;
                            }

                            // Increment line index
                            lineError++;
                            continue;
                        }

                        // Increment line index
                        lineError++;
                        continue;
                    }

                    AddDebugLog("Command missing", Environment.StackTrace);

                    // Command is empty
                    error = eScriptError.CMD_MISSING;
                    return false;
                }

                // A '[' without a following ']' is also treated as a missing command.
                int stopCmdIdx = line.IndexOf(']');
                if (stopCmdIdx == -1)
                {
                    AddDebugLog("Command missing", Environment.StackTrace);

                    // Command is empty
                    error = eScriptError.CMD_MISSING;
                    return false;
                }

                // Check command
                string cmd = line.Substring(startCmdIdx + 1, stopCmdIdx - (startCmdIdx + 1));

                // Remove white spaces, except for log file lines
                if (!line.Contains("[LOGFILE]"))
                {
                    // The command name was cut out before this step, so spaces inside the brackets
                    // stay in it and make it unknown; for example, '[ CMD ]' gives ' CMD '. Only
                    // the rest of the line loses its spaces.
                    line = RemoveAllWhiteSpaces(line);
                }
                line = RemoveComments(line);
                // Removing spaces and comments shifts positions, so ']' is located again before
                // the parameter is cut; for example, '[CMD] A = 1; // x' becomes '[CMD]A=1;' and
                // the parameter is 'A=1;'.
                stopCmdIdx = line.IndexOf(']');

                ScriptBase scriptBase = null;
                string param = string.Empty;
                // A command with nothing after ']' gets an empty parameter, which each step class
                // checks in its own constructor.
                if (line.Length - (stopCmdIdx + 1) > 0)
                {
                    param = line.Substring(stopCmdIdx + 1, line.Length - (stopCmdIdx + 1));
                }

                // Create right class
                switch (cmd)
                {
                    case "DEFAULT_SLEEP":
                        scriptBase = new ScriptDefaultSleep(param);
                        break;
                    case "SLEEP":
                        scriptBase = new ScriptSleep(param);
                        break;
                    case "CMD":
                        scriptBase = new ScriptCmd(param);
                        break;
                    case "LOGFILE":
                        scriptBase = new ScriptLogFile(param);
                        break;
                    // LOOP opens a new loop that collects the steps that follow it; the loop is
                    // not put in any list until ENDLOOP.
                    case "LOOP":
                        isLoop = true;
                        scriptBase = null;
                        scriptLoop = new ScriptLoop(param);
                        break;
                    // ENDLOOP only stops the collection; the loop itself is appended by the else
                    // branch below.
                    case "ENDLOOP":
                        isLoop = false;
                        scriptBase = null;
                        break;
                    case "END":
                        scriptBase = new ScriptEnd(param);
                        break;
                    default:
                        AddDebugLog("Unknown command", Environment.StackTrace);

                        error = eScriptError.UNKNOWN_CMD;
                        return false;
                }

                // Each step's constructor reports validation errors through LastError. LOOP and
                // ENDLOOP leave scriptBase null, so they skip this check.
                if (scriptBase != null)
                {
                    if (!scriptBase.IsValid())
                    {
                        error = scriptBase.LastError;
                        return false;
                    }

                    // DEFAULT_SLEEP steps are never stored, because their constructor has already
                    // set the shared ScriptBase.DefaultSleep while parsing.
                    if (scriptBase.GetCmd() != eScriptCmd.DEFAULT_SLEEP)
                    {
                        if (isLoop)
                        {
                            scriptLoop.Add(scriptBase);
                        }
                        else
                        {
                            scriptList.Add(scriptBase);
                        }
                    }
                }
                else if (scriptLoop != null && !isLoop)
                {
                    // Only ENDLOOP reaches this point, because LOOP sets isLoop; the finished loop
                    // joins the main list at the position of its ENDLOOP.
                    scriptList.Add(scriptLoop);
                }

                // Increment line index
                lineError++;
            }

            // lineError is cleared on success because it served as a running line counter.
            error = eScriptError.NO_ERROR;
            lineError = 0;
            return true;
        }

        /// <summary>
        /// Drops only space characters, so '[SLEEP] 100' becomes '[SLEEP]100'; tabs are removed
        /// later by RemoveComments, and all other whitespace is kept.
        /// </summary>
        private static string RemoveAllWhiteSpaces(string input)
        {
            int len = input.Length;
            var src = input.ToCharArray();
            var dstBuilder = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                if (src[i] == ' ') continue;
                dstBuilder.Append(src[i]);
            }

            return dstBuilder.ToString();
        }

        /// <summary>
        /// Cuts the text at the first '//' and then removes every tab from what is left; the cut is
        /// a plain text search, so a '//' inside a parameter also ends the line there.
        /// </summary>
        private static string RemoveComments(string input)
        {
            string str;

            // Ignore comments
            int commentIdx = input.IndexOf("//", StringComparison.Ordinal);
            if (commentIdx != -1)
            {
                str = input.Substring(0, commentIdx);
            }
            else
            {
                str = input;
            }

            int len = str.Length;
            var src = str.ToCharArray();
            var dstBuilder = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                if (src[i] == '\t') continue;
                dstBuilder.Append(src[i]);
            }

            return dstBuilder.ToString();
        }

        /// <summary>
        /// isExecuting is set before the thread starts, so a caller that checks IsExecuting right
        /// after Run already sees true. The return value is always true, and the outcome is
        /// reported only through ScriptFinished.
        /// </summary>
        public bool Run()
        {
            isExecuting = true;
            var thread = new Thread(OnThread) {Name = "Script API Thread"};
            thread.Start();
            return true;
        }

        /// <summary>
        /// Runs the steps in list order until the list ends, a step fails, or an END step has run.
        /// A failure reports that step's error and line; otherwise ScriptFinished carries the error
        /// and lineError of the last executed step, or NO_ERROR and 0 if the list is empty. On both
        /// paths Finish is called on every step and the list is cleared.
        /// </summary>
        private void OnThread(object obj)
        {
            eScriptCmd prevCmd = eScriptCmd.DEFAULT_SLEEP;
            eScriptError error = eScriptError.NO_ERROR;
            int lineError = 0;

            ScriptLoop scriptLoop = null;

            // Execute script
            for (int i = 0; i < scriptList.Count; i++)
            {
                ScriptBase script = scriptList[i];
                if (script.GetCmd() == eScriptCmd.LOOP)
                {
                    // While a loop executes, the events it raises are passed on through
                    // ScriptLoopExecution to the static ScriptExecution event; the handler is
                    // removed again after Execute on both the failure and the success path.
                    scriptLoop = script as ScriptLoop;
                    scriptLoop.ScriptLoopExecution += ScriptLoopExecution;
                }
                if (prevCmd == eScriptCmd.DEFAULT_SLEEP && script.GetCmd() == eScriptCmd.DEFAULT_SLEEP)
                {
                    Thread.Sleep(ScriptBase.DefaultSleep);
                }

                if (!script.Execute(out error, out lineError))
                {
                    if (script.GetCmd() == eScriptCmd.LOOP)
                    {
                        scriptLoop.ScriptLoopExecution -= ScriptLoopExecution;
                    }
                    // On failure the failing step, including a LOOP, is reported before cleanup.
                    if (ScriptExecution != null)
                    {
                        ScriptExecution.Invoke(this, new ScriptEventArgs(script.GetCmd(), script.GetExecutionDetails()));
                    }
                    // Finish is also called on the steps after the failing one, even though they
                    // never ran.
                    for (int j = 0; j < scriptList.Count; j++)
                    {
                        scriptList[j].Finish();
                    }
                    scriptList.Clear();
                    ScriptFinished.Invoke(this, new ScriptEventArgs(error, lineError));
                    isExecuting = false;
                    return;
                }
                if (script.GetCmd() == eScriptCmd.LOOP)
                {
                    scriptLoop.ScriptLoopExecution -= ScriptLoopExecution;
                }
                // A LOOP is not reported as a whole on success, because the events it raised were
                // already passed on through ScriptLoopExecution.
                if (ScriptExecution != null && script.GetCmd() != eScriptCmd.LOOP)
                {
                    ScriptExecution.Invoke(this, new ScriptEventArgs(script.GetCmd(), script.GetExecutionDetails()));
                }

                prevCmd = script.GetCmd();

                // END stops the run; the steps after it do not execute, but they still get Finish
                // below.
                if (prevCmd == eScriptCmd.END) break;
            }

            // Finish executing script
            for (int i = 0; i < scriptList.Count; i++)
            {
                scriptList[i].Finish();
            }

            // Clear previous loaded script
            scriptList.Clear();

            // After a successful ScriptCmd as the last step, for example, this carries NO_ERROR
            // and lineError 0.
            ScriptFinished.Invoke(this, new ScriptEventArgs(error, lineError));
            isExecuting = false;
        }

        /// <summary>
        /// Passes loop events on unchanged and keeps the loop's own sender.
        /// </summary>
        private void ScriptLoopExecution(object sender, ScriptEventArgs e)
        {
            if (ScriptExecution != null)
            {
                ScriptExecution.Invoke(sender, e);
            }
        }
    }
}
