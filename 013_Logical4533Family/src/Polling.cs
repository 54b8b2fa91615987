/*
 * Runs the 4533 polling loop on a background thread that drives the mib. The thread first fetches
 * inventory, TOD state and, if asked, the supported functionalities. It then repeats a cycle of
 * nine retrievals until eventStopPolling is set. During the first pass it reports progress in
 * steps of 8 up to 100 and then calls SetInitFinished. After that it pauses 500 ms between
 * requests. Start blocks until the thread has set isPollingStarted. Stop signals the thread and
 * waits on pollingStopped, so the three events and the flag form the handshake between the caller
 * and the thread.
 */
using System;
using System.Collections;
using CYMETRA;
using System.Threading;
using System.Reflection;

namespace Logical4533Family
{
  public class Polling : CMObject, IPolling, System.IDisposable
  {
    #region members
    /// <summary>
    /// Written by both the polling thread and Stop, and read by Start and Stop; it is true from the
    /// thread's first step until its loop exits or Stop aborts it.
    /// </summary>
    private bool isPollingStarted;
    private System.Threading.Thread pollingThread;
    private AutoResetEvent pollingStarted;
    /// <summary>
    /// Manual-reset, so once set it stays signalled for every wait in the loop until Start resets
    /// it.
    /// </summary>
    private ManualResetEvent eventStopPolling;
    private AutoResetEvent pollingStopped;
    private IGPS4533Mib mib;
    private bool disposed = false;
    #endregion
    #region constructor/destructor

    public Polling( IGPS4533Mib mib, IDebugLog debugLog )
      : base( debugLog )
    {
      this.mib = mib;
      AsmName = Assembly.GetExecutingAssembly().GetName().Name;

      pollingStarted = new AutoResetEvent( false );
      eventStopPolling = new ManualResetEvent( false );
      // Created signalled, but Start resets it before launching the thread; only the thread's
      // final step or a new instance sets it again.
      pollingStopped = new AutoResetEvent( true );
    }

    ~Polling()
    {
      Dispose( false );
    }

    public void Dispose()
    {
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    private void Dispose( bool disposing )
    {
      if( !this.disposed )
      {
        // Only an explicit Dispose stops the thread and closes the events; the finalizer path just
        // marks the object disposed.
        if( disposing )
        {
          // Stop the polling thread before its events are closed
          Stop();
          pollingStarted.Close();
          eventStopPolling.Close();
          pollingStopped.Close();
        }
        disposed = true;
      }
    }

    #endregion //constructor/destructor

    #region methods
    #region public methods

    /// <summary>
    /// Returns true at once if polling already runs. Otherwise it clears all three events, so state
    /// left by an earlier run cannot end the new thread or release Stop early. It then passes
    /// detectFunc to the thread as element 0 of an ArrayList.
    /// </summary>
    public bool Start( bool detectFunc, string NeName = "" )
    {
      if( isPollingStarted )
        return true;

      eventStopPolling.Reset();
      pollingStarted.Reset();
      pollingStopped.Reset();

      ArrayList list = new ArrayList();
      list.Add( detectFunc );

      pollingThread = new Thread( OnPollingThread );
      pollingThread.Name = "PollingThread4533";
      pollingThread.Start( list );

      // Waits with no timeout, so isPollingStarted is already true when Start returns.
      pollingStarted.WaitOne( System.Threading.Timeout.Infinite, false );

      return true;
    }

    /// <summary>
    /// Always returns true. If the thread does not set pollingStopped within 2000 ms, Stop aborts
    /// it and clears isPollingStarted itself, because the aborted thread never reaches the code
    /// that would clear it.
    /// </summary>
    public bool Stop()
    {
      if( isPollingStarted )
      {
        eventStopPolling.Set();
        if( !pollingStopped.WaitOne( 2000, false ) )
        {
          AddDebugLog( "Timeout when trying to stop Polling thread (aborting...)", Environment.StackTrace );
          this.pollingThread.Abort();
          isPollingStarted = false;
        }
        return true;
      }
      return true;
    }

    #endregion //public methods
    #region private methods

    private void OnPollingThread( Object param )
    {
      Console.WriteLine( "Thread Polling 4533 Started..." );
      mib.UpdatePollingProgress( 0 );
      // Unpacks the boolean that Start placed at index 0 of the list.
      Boolean detectFunc = (Boolean)((ArrayList)param)[0];

      isPollingStarted = true;
      pollingStarted.Set();

      mib.IsPolling = true;
      CmdResult result = mib.RetrieveInventory();
      if( result.HasError() )
      {
        AddDebugLog( result.Message, Environment.StackTrace );
      }

      // The setup steps report 0, 8, 16 and 24 no matter which of the requests failed; errors are
      // only logged.
      mib.UpdatePollingProgress( 8 );
 
      mib.IsPolling = true;
      result = mib.RetrieveTODState();
      if( result.HasError() )
      {
        AddDebugLog( result.Message, Environment.StackTrace );
      }

      mib.UpdatePollingProgress( 16 );

      if( detectFunc == true )
      {
        mib.IsPolling = true;
        result = mib.RetrieveSupportedFuntionalities();
        if( result.HasError() )
        {
          AddDebugLog( result.Message, Environment.StackTrace );
        }
      }

      mib.UpdatePollingProgress( 24 );

      // Every cycle begins with a 500 ms wait; if the stop event is signalled during that wait,
      // the loop ends before any further request.
      while( eventStopPolling.WaitOne( 500, false ) == false )
      {
        try
        {
          
          mib.IsPolling = true;
          result = mib.RetrieveAlarms();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          // Once init is finished, a 500 ms wait follows each request and can break out mid-cycle.
          // Until then the wait is skipped and progress is reported instead: on the first pass 32
          // after alarms, rising by 8 per step to 88 after RTU state.
          if (mib.IsInitFinished() == true)
          {
            if (eventStopPolling.WaitOne(500, false) == true)
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 32 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveStatus();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 40 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveAntennaState();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 48 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveConfiguration();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 56 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveOutputState();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 64 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveHBSQ();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 72 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveWTR();
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 80 );
          }

          mib.IsPolling = true;
          result = mib.RetrieveRTUState( 1 );
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          if( mib.IsInitFinished() == true )
          {
            if( eventStopPolling.WaitOne( 500, false ) == true )
              break;
          }
          else
          {
            mib.UpdatePollingProgress( 88 );
          }
          
          mib.IsPolling = true;
          result = mib.RetrieveSlipState( 1 );
          if( result.HasError() )
          {
            AddDebugLog( result.Message, Environment.StackTrace );
          }

          // The first pass ends at 100 after slip state. SetInitFinished then switches every later
          // cycle from progress reports to the 500 ms stop checks.
          if( mib.IsInitFinished() == false )
          {
            mib.UpdatePollingProgress( 100 );
          }

          this.mib.SetInitFinished();
        }
        catch( Exception exc )
        {
          AddDebugLog( Utilities.Format( "Polling Exception ({0})", exc.Message ), Environment.StackTrace );
        }
      }
      // Reset so a later wait in Start cannot be released by the signal from this run.
      pollingStarted.Reset();
      // The flag is cleared before the signal, so Stop returns only once isPollingStarted is false.
      isPollingStarted = false;
      pollingStopped.Set();
      Console.WriteLine( "Thread Polling Stopped..." );
    }
    #endregion //private methods
    #endregion //methods
  }
}
