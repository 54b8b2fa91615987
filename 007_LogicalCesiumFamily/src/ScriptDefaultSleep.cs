/*
 * Sets the shared ScriptBase.DefaultSleep while the script is being parsed, so the value of the
 * last valid DEFAULT_SLEEP line loaded is the one that takes effect.
 */
using System;
using System.Globalization;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptDefaultSleep : ScriptBase
    {
        public ScriptDefaultSleep(string param)
            : base(param)
        {
            lastError = eScriptError.NO_ERROR;

            if (string.IsNullOrEmpty(param))
            {
                lastError = eScriptError.PARAMETER_MISSING;
                return;
            }

            // Non-numeric or out-of-range text, such as '1.5' or '99999999999', leaves
            // DefaultSleep unchanged and marks the step invalid.
            try
            {
                DefaultSleep = Convert.ToInt32(param, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                lastError = eScriptError.INVALID_PARAMETER;
            }
        }

        /// <summary>
        /// Does no work here, because the value was applied in the constructor; lineError is -1 on
        /// success and 0 on failure.
        /// </summary>
        public override bool Execute(out eScriptError error, out int lineError)
        {
            error = lastError;

            if (error != eScriptError.NO_ERROR)
            {
                lineError = 0;
                return false;
            }

            lineError = -1;
            return true;
        }

        public override string GetExecutionDetails()
        {
            return Utilities.Format("[DEFAULT_SLEEP] {0}", originalParam);
        }

        public override eScriptCmd GetCmd()
        {
            return eScriptCmd.DEFAULT_SLEEP;
        }
    }
}
