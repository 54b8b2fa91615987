/*
 * Base class for script steps. Each subclass checks its parameter in the constructor and records
 * the result in lastError; ScriptAPI calls IsValid after construction, and while running it calls
 * Execute, GetExecutionDetails and Finish. The static DefaultSleep and Com fields are shared by
 * every step.
 */
using System.Threading;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptBase
    {
        public static int DefaultSleep;
        public static ICMCom Com;
        protected string originalParam;
        private ManualResetEvent eventScriptFinished;
        protected eScriptError lastError;

        public ScriptBase(string param)
        {
            this.originalParam = param;
        }

        /// <summary>
        /// By default a step fails with FAILED and lineError -1, so a subclass that does not
        /// override Execute stops the run.
        /// </summary>
        public virtual bool Execute(out eScriptError error, out int lineError)
        {
            error = eScriptError.FAILED;
            lineError = -1;
            return false;
        }

        public virtual bool Finish()
        {
            return true;
        }

        public virtual string GetExecutionDetails()
        {
            return string.Empty;
        }

        /// <summary>
        /// Defaults to END, which makes ScriptAPI stop right after such a step.
        /// </summary>
        public virtual eScriptCmd GetCmd()
        {
            return eScriptCmd.END;
        }

        public bool IsValid()
        {
            if (this.lastError != eScriptError.NO_ERROR) return false;
            return true;
        }

        public eScriptError LastError
        {
            get { return lastError; }
        }

        private void OnScriptFinished(eScriptError error, int lineError)
        {
            eventScriptFinished.Set();
        }
    }
}
