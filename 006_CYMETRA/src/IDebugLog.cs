/*
 * Declares a debug log that takes dated entries with plug-in name, description and stack trace,
 * returns them as an array, and hands out further logs by string key.
 */
namespace CYMETRA
{
    public interface IDebugLog
    {
        event DebugLogChangedEventHandler DebugLogChanged;

        void AddLog(System.DateTime date, string plugInName, string description, string stackTrace);
        LogInfo[] CurrentLog { get; }
        void Clear();

        IDebugLog this[string index]
        {
            get
            ;
        }
    }
}
