/*
 * Implements the END script command, which takes no parameter and always executes successfully
 * with no error line; ScriptLoop stops its whole run when it meets one.
 */
using System;

namespace LogicalCesiumFamily
{
    public class ScriptEnd : ScriptBase
    {
        public ScriptEnd(String param)
            : base(param)
        {
            // Any non-empty parameter is stored as INVALID_PARAMETER in the inherited lastError,
            // which Execute does not check.
            if ( String.IsNullOrEmpty(param) == false )
            {
                lastError = eScriptError.INVALID_PARAMETER;
            }
        }

        public override bool Execute(out eScriptError error, out int lineError)
        {
            error = eScriptError.NO_ERROR;
            lineError = -1;
            return true;
        }

        public override String GetExecutionDetails()
        {
            return "[END]";
        }

        public override eScriptCmd GetCmd()
        {
            return eScriptCmd.END;
        }
    }
}
