/*
 * Keeps named log channels, each holding a bounded history of entries, and tells subscribers about
 * each new entry on a separate thread. Instance lazily creates the default channel and registers
 * it as "Default" in a static registry. The indexer looks up or creates channels by name in that
 * same registry, so which channel it is called on does not matter. AddLog trims leading stack
 * frames, queues the entry and starts the notification thread.
 */
using System;
using System.Collections.Generic;

namespace CYMETRA
{
    public class DebugLog : IDebugLog
    {
        /// <summary>
        /// Default channel, created on first read of Instance.
        /// </summary>
        private static IDebugLog mInstance = null;
        /// <summary>
        /// One static lock guards both mInstance and the registry for every channel.
        /// </summary>
        private static readonly object padLock = new object();
        /// <summary>
        /// Static registry of channels by name, shared by all instances.
        /// </summary>
        private static Dictionary<string, IDebugLog> mItems = new Dictionary<string, IDebugLog>();

        private FixedSizedQueue<LogInfo> history;
        public event DebugLogChangedEventHandler DebugLogChanged;

        /// <summary>
        /// Capacity handed to the history queue in the constructor.
        /// </summary>
        private readonly int maxElements = 100;

        /// <summary>
        /// Protected, so channels come only from Instance, the indexer or subclasses.
        /// </summary>
        protected DebugLog()
        {
            history = new FixedSizedQueue<LogInfo>(maxElements);
        }

        public static IDebugLog Instance
        {
            get
            {
                lock (padLock)
                {
                    if (mInstance == null)
                    {
                        mInstance = new DebugLog();
                        mItems.Add("Default", mInstance);
                    }
                    return mInstance;
                }
            }
        }

        /// <summary>
        /// A null or empty name maps to "Default"; an unknown name creates and registers a new
        /// channel under the lock.
        /// </summary>
        public IDebugLog this[string index]
        {
            get
            {
                if (string.IsNullOrEmpty(index))
                    index = "Default";
                lock (padLock)
                {
                    if (mItems.ContainsKey(index))
                        return mItems[index];
                    else
                    {
                        IDebugLog item = new DebugLog();
                        mItems.Add(index, item);
                        return item;
                    }
                }
            }
        }

        public void AddLog(DateTime date, string plugInName, string description, string stackTrace)
        {
            var callStack = stackTrace;
            // When the trace contains that marker, the first two lines are dropped: "A\r\nB\r\nC"
            // finds the first CRLF at 1, the second at 4, and keeps "C" after Trim. With fewer
            // than two CRLFs the index is -1 and the trace is kept whole.
            if (callStack.Contains("System.Environment.GetStackTrace"))
            {
                var index = callStack.IndexOf("\r\n", callStack.IndexOf("\r\n") + 1);
                if (index != -1)
                {
                    callStack = callStack.Substring(index).Trim();
                }
            }
            LogInfo logInfo = new LogInfo(date, plugInName, description, callStack);
            history.Enqueue(logInfo);
            // A local copy fixes the subscriber list at this point, so later subscribes or
            // unsubscribes do not change this delivery.
            var debugLogChanged = DebugLogChanged;
            if (debugLogChanged != null)
            {
                // A new thread per entry runs the handlers in invocation-list order, off the
                // caller's thread, and AddLog returns without waiting. An exception in one handler
                // skips those after it.
                System.Threading.Thread thDebugLogChanged = new System.Threading.Thread(() =>
                {
                    var eventHandlers = debugLogChanged.GetInvocationList();
                    foreach (DebugLogChangedEventHandler e in eventHandlers)
                    {
                        e.Invoke(this, new LogEventArgs(logInfo));
                    }
                });
                thDebugLogChanged.Name = "DebugLogChangedThread";
                thDebugLogChanged.Start();
            }
        }

        public LogInfo[] CurrentLog
        {
            get
            {
                return history.ReversedItems;
            }
        }
        /// <summary>
        /// Empties only this channel's history; the registry and subscribers stay.
        /// </summary>
        public void Clear()
        {
            history.Clear();
        }
    }
}
