/*
 * A script command that pauses the current thread for the number of milliseconds given as its
 * parameter. The parameter is parsed once, in the constructor, and Execute reports any error found
 * there.
 */
using System;
using System.Globalization;
using System.Threading;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptSleep : ScriptBase
    {
        private int sleep;

        public ScriptSleep(string param)
            : base(param)
        {
            lastError = eScriptError.NO_ERROR;

            if (string.IsNullOrEmpty(param))
            {
                lastError = eScriptError.PARAMETER_MISSING;
                return;
            }

            // Text that is not an integer, or is outside the Int32 range, makes Convert throw. The
            // error is recorded rather than passed on.
            try
            {
                sleep = Convert.ToInt32(param, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                lastError = eScriptError.INVALID_PARAMETER;
            }
        }

        public override bool Execute(out eScriptError error, out int lineError)
        {
            error = lastError;

            if (error != eScriptError.NO_ERROR)
            {
                // lineError is 0 when an error was stored, and -1 after a completed sleep.
                lineError = 0;
                return false;
            }

            Thread.Sleep(sleep);

            lineError = -1;
            return true;
        }

        public override string GetExecutionDetails()
        {
            return Utilities.Format("[SLEEP] {0}", originalParam);
        }

        public override eScriptCmd GetCmd()
        {
            return eScriptCmd.SLEEP;
        }
    }
}
