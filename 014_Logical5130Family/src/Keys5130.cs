using System;

namespace Logical5130Family
{
	/// <summary>
	/// Enumeration of the keys of the windows of the module family
	/// </summary>
	public enum eWindow5130Key
	{
		/// <summary>
		/// Index that indicates the key of the windows that displays alarms mask
		/// </summary>
		ALARM_MASK_KEY = 0,

		/// <summary>
		/// Index that indicates the key of the windows that displays Input Details
		/// </summary>
		INPUT_DETAILS_KEY,

		/// <summary>
		/// Index that indicates the key of the windows that displays Ocx Details
		/// </summary>
		OCXO_DETAILS_KEY,

		/// <summary>
		/// Na follows the last real key. Its value equals the number of window keys, which is 3.
		/// </summary>
		Na
	}

	/// <summary>
	/// Enumeration of the key that identify the differents faults of
	/// the module family
	/// </summary>
	public enum eAlarmKey5130
	{
		/// <summary>Start up or warm up alarm. </summary>
		START_UP_WARM_UP_KEY = 0,

		/// <summary>Holdover mode alarm. </summary>
		HOLDOVER_KEY,

		/// <summary>Tracked fast mode alarm. </summary>
		TRACKED_FAST_KEY,

		/// <summary>Output Signal fault. </summary>
		OUTPUT_SIGNAL_FAULT_KEY,

		/// <summary>Out of lock fault. </summary>
		OOL_INPUT_FAILURE_KEY,

		/// <summary>Loss of signal fault. </summary>
		LOS_INPUT_FAILURE_KEY,

		/// <summary>Alarm indication. </summary>
		AIS_INPUT_FAILURE_KEY,

		/// <summary>Loss of framing fault. </summary>
		LFA_INPUT_FAILURE_KEY,

		/// <summary>Excessive input error. </summary>
		ER_INPUT_FAILURE_KEY,

		/// <summary>
		/// The order of these keys follows refAlarm5130 in Model5130, except that index 3 there is
		/// "OCXO FAILURE" while here it is OUTPUT_SIGNAL_FAULT_KEY. Na equals 9, the number of
		/// alarm keys.
		/// </summary>
		Na
	}



	/// <summary>
	/// Enumeration of the keys that identify the differents events of the
	/// module family
	/// </summary>
	public enum eEventKey5130
	{
		/// <summary>Loss of communication event. </summary>
		LOSS_OF_COMM_KEY = 0,

		/// <summary>
		/// Na equals 1, the number of event keys.
		/// </summary>
		Na
	}
}
