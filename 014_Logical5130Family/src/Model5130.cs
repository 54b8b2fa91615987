using System.Windows.Forms;
using CYMETRA;

namespace Logical5130Family
{
	/// <summary>
	/// Model5130 class that contains all the information that relates to the
	/// specified product needs of the plug-in.
	/// </summary>
	public class Model5130 : Model, IModel
	{
		#region Constructor
		/// <summary>
		/// Constructor of the class
		/// </summary>
		/// <param name="debugInterface">The debug interface.</param>
		public Model5130(IDebugLog debugInterface)
			: base(debugInterface)
		{
			// Status string from CLI [Alarms and/or Events]
			string[] refAlarm5130 = 
			{
				"START UP OR WARM UP",      // Alarm
				"HOLDOVER MODE",            // Alarm
				"TRACKED FAST MODE",        // Alarm
				"OCXO FAILURE",             // Alarm
				"OOL ON INPUT",             // Alarm
				"LOS ON INPUT",             // Alarm
				"AIS ON INPUT",             // Alarm
				"LFA ON INPUT",             // Alarm
				"ER ON INPUT",              // Alarm
			};

			// Instantiate alarm event slogan object
			alarmEventSlogan = new AlarmEventSlogan(refAlarm5130) ;

			// Defaults are reset once here so the alarm state matches the slogan table just
			// installed.
			ResetAlarmDefaults() ;

			// Create object
			TimeIncrement timeInc = new TimeIncrement(debugInterface) ;
			IGpsInfos gpsIO = new GpsInfos(timeInc) ;

			// Create object
			IRetimingInfos retimeIO =
				new RetimingInfos(debugInterface) ;

			// Create Net Info object
			INetworkInfos net = new NetworkInfos() ;

			// Create ATDCInfos object
			IAtdcInfos atdcIO = new AtdcInfos() ;

			// Create OcxInfos object
			IOcxInfos ocxIO = new OcxInfos() ;

			// Create InputOutputInfos object
			IInputOutputInfos inputOutputIO = 
				new InputOutputInfos(2, 1,
				                     debugInterface) ;

			// call base class object
			SetAttributes(gpsIO, retimeIO, net, atdcIO, ocxIO, inputOutputIO,
				timeInc, null, null) ;

			// They are reset again after SetAttributes, which can replace the state the first
			// reset set up. Keep this call last.
			ResetAlarmDefaults() ;
		}
		#endregion
	}
}
