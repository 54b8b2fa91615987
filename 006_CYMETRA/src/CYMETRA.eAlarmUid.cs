namespace CYMETRA
{
	/// <summary>
	/// Alarm ids: the five flags of the ALARM answer in their order, and the local loss of
	/// communication that AlarmEventSlogan adds as 512.
	/// </summary>
	public enum eAlarmUid
	{
		INPUT_LOSS = 0,
		LOCK_LOST = 1,
		INPUT_ACTIVITY_HIGH = 2,
		TEMPERATURE_LOW = 3,
		POWER_OUTPUT_MUTING = 4,
		COMMUNICATION_LOST = 512
	}
}
