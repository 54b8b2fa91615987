/*
 * Wraps the Windows multimedia timer. Start registers CallbackFunction through timeSetEvent as a
 * one-shot or periodic event, and each firing raises Elapsed with the time it was raised. Start
 * and Stop share syncLock and the native timer id, where id 0 means no timer is registered. A
 * GCHandle keeps the callback delegate alive from construction until Dispose so native code can
 * keep calling it.
 */
using System; 
using System.Runtime.InteropServices; 

namespace System.Timers
{ 
    public class MultimediaElapsedEventArgs : EventArgs 
    { 
        internal MultimediaElapsedEventArgs() { SignalTime = DateTime.Now; } 

        // Gets the time the Elapsed event was raised. 
        public DateTime SignalTime { get; internal set; }
    } 

    public class MultimediaTimer : IDisposable 
    { 
        [Flags] 
        public enum fuEvent : uint 
        { 
            TIME_ONESHOT = 0, 
            TIME_PERIODIC = 1, 
            /// <summary>
            /// TIME_ONESHOT and TIME_CALLBACK_FUNCTION are both 0, so OR-ing them changes nothing;
            /// only TIME_PERIODIC changes the flags.
            /// </summary>
            TIME_CALLBACK_FUNCTION = 0x00, 
        } 

        private delegate void TimerCallback(uint uTimerID, uint uMsg, UIntPtr dwUser, UIntPtr dw1, UIntPtr dw2); 
        private TimerCallback timerCallback; 
        private uint id = 0; 
        /// <summary>
        /// Keeps timerCallback reachable while native code holds a pointer to it. Only
        /// Dispose(true) frees it.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle _gcHandle; 
        private object syncLock = new object(); 
        private bool _disposed = false; 

        [DllImport("Winmm.dll", EntryPoint = "timeSetEvent", CharSet = CharSet.Auto)] 
        private static extern uint timeSetEvent(uint uDelay, uint uResolution, TimerCallback lpTimeProc,
            UIntPtr dwUser, uint fuEvent);

        [DllImport("Winmm.dll", EntryPoint = "timeKillEvent", CharSet = CharSet.Auto)] 
        private static extern uint timeKillEvent(uint uTimerID); 

        [DllImport("Winmm.dll", EntryPoint = "timeGetTime", CharSet = CharSet.Auto)] 
        private static extern uint timeGetTime(); 

        [DllImport("Winmm.dll", EntryPoint = "timeBeginPeriod", CharSet = CharSet.Auto)] 
        private static extern uint timeBeginPeriod(uint uPeriod); 

        [DllImport("Winmm.dll", EntryPoint = "timeEndPeriod", CharSet = CharSet.Auto)] 
        private static extern uint timeEndPeriod(uint uPeriod); 

        public MultimediaTimer() 
        {
            Interval = 100; 
            AutoReset = true; 
            Enabled = false; 
            timerCallback = new TimerCallback(CallbackFunction); 
            _gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(timerCallback); 
        }

        public MultimediaTimer(uint interval) 
        { 
            Interval = interval; 
            AutoReset = true; 
            Enabled = false; 
            timerCallback = new TimerCallback(CallbackFunction); 
            _gcHandle = System.Runtime.InteropServices.GCHandle.Alloc(timerCallback); 
        } 

        public bool AutoReset { get; set; } 

        /// <summary>
        /// Set true when a timer id is registered and false by Stop. A one-shot timer stays Enabled
        /// after it fires, because the callback does not clear it.
        /// </summary>
        public bool Enabled { get; private set; } 

        /// <summary>
        /// Delay in milliseconds passed to timeSetEvent, used between firings when AutoReset is
        /// set.
        /// </summary>
        public uint Interval { get; set; } 

        public event MultimediaElapsedEventHandler Elapsed; 

        public void Close() { Dispose(); } 

        /// <summary>
        /// Any running timer is killed first, so calling Start again restarts with the current
        /// Interval and AutoReset. Stop can take syncLock again because lock is re-entrant on the
        /// same thread.
        /// </summary>
        public void Start() 
        { 
            lock (syncLock) 
            { 
                Stop(); 
                Enabled = false; 
                fuEvent Eventtype = fuEvent.TIME_ONESHOT | fuEvent.TIME_CALLBACK_FUNCTION; 
                if (AutoReset) 
                    Eventtype |= fuEvent.TIME_PERIODIC; 
                
                // A resolution of 0 asks for the finest timing the system allows. A returned id of
                // 0 means registration failed; Start then throws and Enabled stays false.
                id = timeSetEvent(Interval, 0, timerCallback, UIntPtr.Zero, (uint)Eventtype); 
            
                if(id == 0)
                    throw new Exception("timeSetEvent error");           
                Enabled = true;
            } 
        } 

        public void Stop() 
        { 
            lock (syncLock) 
            {
                if (id != 0)
                {
                    timeKillEvent(id); 
                    id = 0; 
                    Enabled = false;
                }
            } 
        } 

        protected virtual void OnTimer() 
        { 
            if (Elapsed != null) 
                Elapsed(this, new MultimediaElapsedEventArgs()); 
        } 

        /// <summary>
        /// The native parameters are ignored; each firing only raises Elapsed.
        /// </summary>
        private void CallbackFunction(uint uTimerID, uint uMsg, UIntPtr dwUser, UIntPtr dw1, UIntPtr dw2) 
        { 
            OnTimer(); 
        } 

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); } 

        /// <summary>
        /// Only an explicit Dispose stops the timer and frees the GCHandle. The finalizer path
        /// marks the object disposed without doing either.
        /// </summary>
        private void Dispose(bool disposing) 
        { 
            if (!_disposed) 
            {
                if (disposing)
                {
                    Stop(); 
                    _gcHandle.Free(); 
                }               
            } 
            // Set on every call, so any later Dispose does nothing.
            _disposed = true; 
        } 
        ~MultimediaTimer() { Dispose(false); } 
    } 
}
