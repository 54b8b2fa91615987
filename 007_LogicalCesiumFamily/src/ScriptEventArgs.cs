/*
 * Carries script events in one of two shapes: a progress report (a command and its message) or a
 * completion result (an error and its line). Each constructor fills the other shape's fields with
 * neutral values, NO_ERROR and line -1 or END and an empty message. All four properties are
 * read-only.
 */
using System;

namespace LogicalCesiumFamily
{
    public class ScriptEventArgs : EventArgs
    {
        eScriptCmd cmd;
        String msg;
        eScriptError error;
        int lineError;

        public ScriptEventArgs(eScriptCmd cmd, String msg)
        {
            this.cmd = cmd;
            this.msg = msg;
            this.error = eScriptError.NO_ERROR;
            this.lineError = -1;
        }

        public ScriptEventArgs(eScriptError error, int lineError)
        {
            this.cmd = eScriptCmd.END;
            this.msg = String.Empty;
            this.error = error;
            this.lineError = lineError;
        }

        public eScriptCmd Cmd { get { return cmd; } }
        public String Msg { get { return msg; } }
        public eScriptError Error { get { return error; } }
        public int LineError { get { return lineError; } }
    }
}
