/*
 * Implements the LOGFILE command, which copies script progress messages into a file while a script
 * runs. The constructor takes the path from the parameter. Execute creates the LogWriter and
 * subscribes to the static ScriptAPI.ScriptExecution event. Finish unsubscribes, then stops and
 * closes the writer, so logging continues from a successful Execute until Finish is called.
 */
using System;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptLogFile : ScriptBase, IDisposable
    {
        String logFilePath;

        LogWriter logWriter;

        private bool disposed;

        public ScriptLogFile(String param)
            : base( param )
        {
            lastError = eScriptError.NO_ERROR;

            if ( String.IsNullOrEmpty(param) )
            {
                lastError = eScriptError.PARAMETER_MISSING;
                return;
            }

            // A parameter of the form space, quote, path, quote loses those three wrapper
            // characters. For ' "log.txt"' (length 10), Substring(2, 7) gives log.txt. A quoted
            // path shorter than two characters counts as missing, and a parameter without this
            // form is used as it is.
            if (param[0] == ' ' && param[1] == '"' && param[param.Length - 1] == '"')
            {
                if ( param.Length > 4 )
                    logFilePath = param.Substring(2, param.Length - 3);
                else
                    lastError = eScriptError.PARAMETER_MISSING;
                return;
            }

            logFilePath = param;
        }

        ~ScriptLogFile()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer path (disposing false) leaves logWriter alone because it is a managed
        /// object; only the public Dispose disposes it.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing && (logWriter != null))
                    logWriter.Dispose();

                this.disposed = true;
            }
        }

        public override bool Execute(out eScriptError error, out int lineError)
        {
            // error starts as whatever the constructor recorded; only a failed Create changes it
            // to FAILED.
            error = lastError;
            lineError = -1;

            logWriter = new LogWriter(logFilePath);
            if (!logWriter.Create())
            {
                lastError = eScriptError.FAILED;
                error = lastError;
                return false;
            }

            ScriptAPI.ScriptExecution += ScriptExecution;

            return true;
        }

        public override bool Finish()
        {
            ScriptAPI.ScriptExecution -= ScriptExecution;

            if (logWriter != null)
            {
                logWriter.Stop();
                logWriter.Close();
            }

            return true;
        }

        /// <summary>
        /// Writes the message only for CMD, SLEEP and END events; events for any other command are
        /// ignored.
        /// </summary>
        void ScriptExecution(object sender, ScriptEventArgs e)
        {
            switch (e.Cmd)
            {
                case eScriptCmd.CMD:
                case eScriptCmd.SLEEP:
                case eScriptCmd.END:
                    logWriter.SubmitMsgToWrite(e.Msg);
                    break;
            }
        }

        public override String GetExecutionDetails()
        {
            return Utilities.Format("[LOGFILE] {0}", originalParam);
        }

        public override eScriptCmd GetCmd()
        {
            return eScriptCmd.LOGFILE;
        }
    }
}
