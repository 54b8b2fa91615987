namespace Logical5130Family
{
	/// <summary>
	/// Indexes of the alarm mask entries, in the order of IGPS5130Mib.SendAlarmMask's doc and of
	/// eAlarmKey5130; the device numbers them from 1 (index + 1).
	/// </summary>
	public enum eAlarmMask
	{
		InitWarmUp = 0,
		Holdover,
		TrackedFast,
		OcxoFailure,
		OOLOnInput,
		LOSOnInput,
		AISOnInput,
		LFAOnInput,
		EROnInput,

		/// <summary>Number of mask entries.</summary>
		MaxAlarmMaskEntries
	}

	/// <summary>
	/// Indexes of the alarms in the alarm history: the device's alarm number minus 1, in the order
	/// of Model5130's slogans and eAlarmKey5130.
	/// </summary>
	public enum eAlarms
	{
		/// <summary>Start up or warm up: the one slogan the other names do not cover.</summary>
		InstallProblem = eAlarmKey5130.START_UP_WARM_UP_KEY,
		Holdover = eAlarmKey5130.HOLDOVER_KEY,
		/// <summary>Tracked fast: RetrieveStatus reads mode "F" as PrimClkInval.</summary>
		PrimClkInvalid = eAlarmKey5130.TRACKED_FAST_KEY,
		OcxoFailure = eAlarmKey5130.OUTPUT_SIGNAL_FAULT_KEY,
		OOLOnInput = eAlarmKey5130.OOL_INPUT_FAILURE_KEY,
		LOSOnInput = eAlarmKey5130.LOS_INPUT_FAILURE_KEY,
		AISOnInput = eAlarmKey5130.AIS_INPUT_FAILURE_KEY,
		LFAOnInput = eAlarmKey5130.LFA_INPUT_FAILURE_KEY,
		EROnInput = eAlarmKey5130.ER_INPUT_FAILURE_KEY,

		/// <summary>Number of alarms.</summary>
		MaxAlarms = eAlarmKey5130.Na
	}

	/// <summary>
	/// The unit's LEDs, as indexes of the model's LED states; the form draws LED 0.
	/// </summary>
	public enum eLeds
	{
		Holdover = 0
	}

	/// <summary>
	/// Indexes of the input images (CMResourcesClass.GetInput), as the other family forms use
	/// them: 0 with the green line, 1 with the blue, 2 with the white (unknown), 3 with the red.
	/// </summary>
	public enum eImgInput
	{
		eImgInput_Ok = 0,
		eImgInput_Pre = 1,
		eImgInput_Indefinite = 2,
		eImgInput_Selected = 3
	}
}
