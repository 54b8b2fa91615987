/*
 * Builds the data model for the 4533. It registers twelve alarm texts, creates the GPS, retiming,
 * network, ATDC, OCX and input/output info objects, and attaches them to the base Model through
 * SetAttributes. It then resets the alarm defaults.
 */
using CYMETRA;

namespace Logical4533Family
{
  public class Model4533: Model, IModel
  {
    #region construtor
    public Model4533(IDebugLog debugLog) : base(debugLog)
    {
      // The twelve texts follow the order of eAlarmKey4533 values 0 to 11, so index 5 is GPS
      // TIMING ERROR for GPS_TIMING_KEY; only this array is handed to AlarmEventSlogan.
      string[] eventSlogan = { "START UP OR WARM UP", 
                                    "HOLDOVER MODE", 
                                    "TRACKED FAST MODE", 
                                    "OUTPUT SIGNAL FAULT", 
                                    "OUTPUT SQUELCHED", 
                                    "GPS TIMING ERROR", 
                                    "GPS ANTENNA FAULT", 
                                    "RETIMING INPUT FAILURE", 
                                    "RETIMING BYPASS ACTIVE", 
                                    "SLIP ERROR RATE EXCEEDED", 
                                    "RETIMING SLIP OVERFLOW", 
                                    "RETIMING OUTPUT FAILURE" };

      string[] alarmSlogan = { "LOSS OF COMMUNICATION" };

      alarmEventSlogan = new AlarmEventSlogan( eventSlogan );

      // One TimeIncrement instance is shared: GpsInfos receives it, and the same object is passed
      // to SetAttributes.
      ITimeIncrement timeIncrement = new TimeIncrement(debugLog);
      IGpsInfos gpsInfos = new GpsInfos(timeIncrement);
      IRetimingInfos retimingInfos = new RetimingInfos(debugLog);
      INetworkInfos networkInfos = new NetworkInfos();
      IAtdcInfos atdcInfos = new AtdcInfos();
      IOcxInfos ocxInfos = new OcxInfos();
      IInputOutputInfos inputOutputInfos = new InputOutputInfos(1, 2, debugLog);
      
      SetAttributes( gpsInfos, retimingInfos, networkInfos, atdcInfos, ocxInfos, 
                     inputOutputInfos, timeIncrement, null, null );
      // Runs after SetAttributes, so every info object is already attached when the defaults are
      // reset.
      ResetAlarmDefaults();
    }
    #endregion
  }
}
