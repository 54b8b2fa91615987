/*
 * Builds the device model for this family. The constructor registers nineteen alarm texts, resets
 * alarm defaults and creates the info objects, including input/output data with two inputs and a
 * caller-chosen output count, then hands them all to the base model. An override reports which GPS
 * fields the family supports.
 */
namespace Logical5230Family
{
	#region "Model"

	public class Model5230 : CYMETRA.Model, CYMETRA.IModel
	{
		public Model5230(int nbOutput, CYMETRA.IDebugLog debugLog) : base(debugLog)
		{
			string[] alarmMsgs = new string[19] { "START UP OR WARM UP",
				"HOLDOVER MODE",
				"TRACKED FAST MODE",
				"OCXO FAILURE",
				"LOS ON INPUT",
                "AIS ON INPUT",
                "LFA ON INPUT",
                "ER ON INPUT",
                "OOL ON INPUT", 
				"OUTPUT SQUELCHED",
				"GPS FAILURE",
				"GPS TIMING ERROR",
				"GPS ANTENNA FAULT",
				"EXTERNAL AMPLIFIER FAILURE",
				"TRACKED INITIAL",
				"NTP Failure",
				"NTP Communication Loss",
				"NTP Server not Synchronized",
				"NTP Ethernet Link not Connected" };

			alarmEventSlogan = new CYMETRA.AlarmEventSlogan(alarmMsgs);
			ResetAlarmDefaults();

			CYMETRA.ITimeIncrement timeIncrement = new CYMETRA.TimeIncrement(debugLog);


			// One time increment instance is shared by the GPS infos and the SetAttributes call
			// below.
			CYMETRA.IGpsInfos gps = new CYMETRA.GpsInfos(timeIncrement);
			CYMETRA.IRetimingInfos retiming = new CYMETRA.RetimingInfos(debugLog);
			CYMETRA.INetworkInfos network = new CYMETRA.NetworkInfos();
			CYMETRA.IAtdcInfos atdc = new CYMETRA.AtdcInfos();
			CYMETRA.IOcxInfos ocx = new CYMETRA.OcxInfos();
			// The plug-in passes nbOutput as 10 for the 5201 and 5125 families and 8 for all
			// others.
			CYMETRA.IInputOutputInfos inOut = new CYMETRA.InputOutputInfos(2, nbOutput, debugLog);
			CYMETRA.INTPInfos ntp = new CYMETRA.NTPInfos();

		    // No expansion module: null is passed.
		    SetAttributes(gps, retiming, network, atdc, ocx, inOut, timeIncrement, null, ntp);
		}

		// Returns all the GPS supported functionalities for a given model type
		public override void GetGPSSupportedFunc(out bool PPSUserOffset, out bool PPSCableDelay, out bool PPSCorrection, out bool NbVisSat,
			out bool NbTraSat, out bool UTCOffset, out bool Position, out bool Satellites)
		{
			// Only PPS correction, UTC offset, position and satellites are reported as supported;
			// the other four flags are false.
			PPSUserOffset = false;
			PPSCableDelay = false;
			PPSCorrection = true;

			NbVisSat		= false;
			NbTraSat		= false;
			UTCOffset		= true;
			Position		= true;
			Satellites		= true;
		}
	}

	#endregion
}
