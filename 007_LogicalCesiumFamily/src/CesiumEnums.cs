namespace LogicalCesiumFamily
{
	/// <summary>
	/// Alarm keys of the cesium device
	/// </summary>
	public enum eAlarmKeyCesium
	{
		/// <summary>
		/// Numeric values are fixed and contiguous from 0 to 21, with Na after the last key. Keep
		/// existing numbers when adding keys.
		/// </summary>
		CLOCK_POWER_MINOR_KEY = 0,
		OCXO_WARMUP_KEY = 1,
		PUMP_WARMUP_KEY = 2,
		OVEN_WARMUP_KEY = 3,
		OCXO_COARSE_TUNING_KEY = 4,
		CFIELD_COARSE_TUNING_KEY = 5,
		OCXO_VTUNE_THR1_KEY = 6,
		HTME_VTUNE_THR1_KEY = 7,
		CFIELD_VTUNE_THR1_KEY = 8,
		CLOCK_POWER_MAJOR_KEY = 9,
		CLOCK_WARMUP_KEY = 10,
		OCXO_VTUNE_THR2_KEY = 11,
		HTME_VTUNE_THR2_KEY = 12,
		CFIELD_VTUNE_THR2_KEY = 13,
		CLOCK_POWER_CRITICAL_KEY = 14,
		OCXO_FAILURE_KEY = 15,
		PUMP_FAILURE_KEY = 16,
		OVEN_FAILURE_KEY = 17,
		FPGA_FAILURE_KEY = 18,
		OCXO_DELOCK_KEY = 19,
		CFIELD_DELOCK_KEY = 20,
		CS_TUBE_FAILURE_KEY = 21,
		/// <summary>
		/// Marker following the last real key. It compares greater than every real alarm key.
		/// </summary>
		Na = 22,
	}

	/// <summary>
	/// Cesium state
	/// </summary>
	public enum eCesiumState
	{
		Idle = 0,
		WaitInit = 1,
		Init = 2,
		WaitScanRF = 3,
		HtmeInit = 4,
		ScanRF = 5,
		Off = 6,
		IonPumpOnly = 7,
		CsOvenStabilization = Idle,
		/// <summary>
		/// Na is 99, not 8, so it is not contiguous with the real states. Code must not treat it as
		/// a count.
		/// </summary>
		Na = 99,
	}

	/// <summary>
	/// Event keys of the cesium device
	/// </summary>
	public enum eEventKeyCesium
	{
		LOSS_OF_COMM_KEY = 0,
		/// <summary>
		/// Na is 1, following the only real event key.
		/// </summary>
		Na = 1,
	}

	/// <summary>
	/// Inventory fields
	/// </summary>
	public enum eInventoryName
	{
		/// <summary>
		/// Na is 0 here, unlike the other enums where it is last. An uninitialised eInventoryName
		/// therefore equals Na.
		/// </summary>
		Na = 0,
		Name = 1,
		ArticleNumber = 2,
		SerialNumber = 3,
		LayoutVersion = 4,
		FirmwareArticleNumber = 5,
		FirmwareVersion = 6,
		DateOfTest = 7,
		OscillatorType = 8,
		FPGAVersion = 9,
		CesiumType = 10,
		CesiumSerialNumber = 11,
	}

	/// <summary>
	/// Result of a limit check
	/// </summary>
	public enum eLimitExceeded
	{
		Ok = 0,
		BiggerThanMax = 1,
		SmallerThanMin = 2,
	}

	/// <summary>
	/// Modulation mode
	/// </summary>
	public enum eModulationMode
	{
		/// <summary>
		/// Na is 99, outside the 0 to 4 range of real modes.
		/// </summary>
		NoModulation = 0,
		OcxoCoarseTuning = 1,
		CFieldCoarseTuning = 2,
		OcxoFineTuning = 3,
		LockedTuning = 4,
		NoMod = NoModulation,
		Na = 99,
	}
}
