/*
 * Sends a command string over the shared ScriptBase.Com link and keeps the answer for reporting.
 * The constructor checks the shape of the parameter and stores it in toSend only when it is valid,
 * so Execute sends nothing for an invalid step.
 */
using System;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptCmd : ScriptBase
    {
        private string toSend;
        private string answer;
        private bool waitResponse = true;

        public ScriptCmd(string param)
            : base(param)
        {
            lastError = eScriptError.NO_ERROR;

            if (string.IsNullOrEmpty(param))
            {
                lastError = eScriptError.PARAMETER_MISSING;
                return;
            }

            // The first ';' must also be the last character, so a parameter holds exactly one ';',
            // at its end. For example, 'A=1;' has ';' at index 3 with length 4 and passes, while
            // 'A;B;' fails.
            int endIndex = param.IndexOf(';');
            if (endIndex == -1 || endIndex < param.Length - 1)
            {
                lastError = eScriptError.INVALID_PARAMETER;
                return;
            }

            // If '=' appears, it must come before ';' with at least one character between them:
            // 'A=1;' gives 3-1=2 and passes, while 'A=;' gives 1 and fails.
            int equalIndex = param.IndexOf('=');
            if (equalIndex != -1)
            {
                if (endIndex < equalIndex || (endIndex - equalIndex) <= 1)
                {
                    lastError = eScriptError.INVALID_PARAMETER;
                    return;
                }
            }

            // The whole parameter, including the trailing ';', is what gets sent.
            toSend = param;
        }

        public override bool Execute(out eScriptError error, out int lineError)
        {
            lineError = 0;
            error = eScriptError.NO_ERROR;

            if (string.IsNullOrEmpty(toSend))
            {
                error = lastError;
                return false;
            }

            // Sends the command and waits for a reply; a failed send becomes COMM_ERROR and is
            // also kept in lastError.
            if (!Com.SendCmd(toSend, out answer, waitResponse))
            {
                lastError = eScriptError.COMM_ERROR;
                error = lastError;
                return false;
            }

            return true;
        }

        /// <summary>
        /// A missing answer is shown as empty, and trailing line breaks are trimmed so that the
        /// report stays on one line.
        /// </summary>
        public override string GetExecutionDetails()
        {
            if (string.IsNullOrEmpty(answer))
            {
                answer = string.Empty;
            }
            answer = answer.TrimEnd(new[] { '\r', '\n' });
            return Utilities.Format("[CMD] {0} {1}", originalParam, answer);
        }

        public override eScriptCmd GetCmd()
        {
            return eScriptCmd.CMD;
        }
    }
}
