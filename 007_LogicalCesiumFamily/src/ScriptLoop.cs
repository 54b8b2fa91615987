/*
 * Implements the LOOP command, which runs a list of child commands a given number of times.
 * Children are appended with Add. Execute runs them in order on each iteration and raises
 * ScriptLoopExecution after each one. It waits DefaultSleep between two consecutive CMD commands
 * and returns early on the first failure or on END.
 */
using System;
using System.Collections.Generic;
using CYMETRA;

namespace LogicalCesiumFamily
{
    public class ScriptLoop : ScriptBase
    {
        List<ScriptBase> scriptList;

        public event ScriptExecutionEventHandler ScriptLoopExecution;

        /// <summary>
        /// The last command run, kept across iterations and across calls. It starts as
        /// DEFAULT_SLEEP so the first CMD never waits.
        /// </summary>
        private eScriptCmd lastCmd;

        int NbIteration;

        public ScriptLoop(String param)
            : base( param )
        {
            lastError = eScriptError.NO_ERROR;
            lastCmd = eScriptCmd.DEFAULT_SLEEP;

            scriptList = new List<ScriptBase>();

            if (String.IsNullOrEmpty(param))
            {
                lastError = eScriptError.PARAMETER_MISSING;
                return;
            }

            // The count must convert to an integer and be non-zero. A negative value passes these
            // checks, and Execute's outer loop then runs zero times.
            if (MibConvert.ConvertToInt(param, out NbIteration) == false)
            {
                lastError = eScriptError.INVALID_PARAMETER;
                return;
            }

            if (NbIteration == 0)
            {
                lastError = eScriptError.INVALID_PARAMETER;
                return;
            }
        }

        public bool Add(ScriptBase script)
        {
            scriptList.Add(script);
            return true;
        }

        public override bool Execute(out eScriptError error, out int lineError)
        {
            lineError = 0;
            error = eScriptError.NO_ERROR;

            for (int i = 0; i < NbIteration; i++)
            {
                for (int c = 0; c < scriptList.Count; c++)
                {
                    ScriptBase script = scriptList[c];

                    // The wait also applies across iterations. With a body of one CMD and a count
                    // of 3, the loop sleeps before the second and third runs.
                    if (lastCmd == eScriptCmd.CMD && script.GetCmd() == eScriptCmd.CMD)
                        System.Threading.Thread.Sleep(ScriptBase.DefaultSleep);

                    // The failing child's error and lineError become this method's outputs, and
                    // the event is still raised for that child before returning false.
                    if (script.Execute(out error, out lineError) == false)
                    {
                        if (ScriptLoopExecution != null)
                            ScriptLoopExecution.Invoke(this, new ScriptEventArgs(script.GetCmd(), script.GetExecutionDetails()));
                        return false;
                    }

                    if (ScriptLoopExecution != null)
                        ScriptLoopExecution.Invoke(this, new ScriptEventArgs(script.GetCmd(), script.GetExecutionDetails()));

                    lastCmd = script.GetCmd();

                    // END in the body ends the whole loop, not just the current iteration, and
                    // counts as success.
                    if (lastCmd == eScriptCmd.END)
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        public override String GetExecutionDetails()
        {
            return Utilities.Format("[LOOP] {0}", NbIteration);
        }

        public override eScriptCmd GetCmd()
        {
            return eScriptCmd.LOOP;
        }
    }
}
