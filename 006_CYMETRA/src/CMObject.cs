/*
 * Base class holding an optional debug log. AddDebugLog passes entries on with the current time
 * and AsmName, and does nothing when no log is set. That includes after deserialization, because
 * both fields are non-serialized.
 */
using System;

namespace CYMETRA
{
    [Serializable]
    public class CMObject
    {
        [NonSerialized]
        protected IDebugLog debugLog;
        [NonSerialized]
        protected string AsmName;

        public CMObject(IDebugLog debugLog)
        {
            this.debugLog = debugLog;
        }

        protected void AddDebugLog(string description, string stackTrace)
        {
            if (debugLog != null)
                debugLog.AddLog(DateTime.Now, AsmName, description, stackTrace);
        }
    }
}
