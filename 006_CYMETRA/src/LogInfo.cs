/*
 * Read-only record of one log entry holding its time, plug-in name, description and stack trace,
 * all set once by the constructor and exposed only through getters.
 */
using System;

namespace CYMETRA
{
    public class LogInfo
    {
        private DateTime logTime;
        private string plugInName;
        private string description;
        private string stackTrace;

        public LogInfo(DateTime time, string plugInName, string description, string stackTrace)
        {
            logTime = time;
            this.plugInName = plugInName;
            this.description = description;
            this.stackTrace = stackTrace;
        }

        public DateTime TimeStamp
        { get { return logTime; } }
        public string PlugInName 
        { get { return plugInName; } }
        public string Description 
        { get { return description; } }
        public string StackTrace 
        { get { return stackTrace; } }
    }
}
