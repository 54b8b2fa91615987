namespace CYMETRA
{
	public enum eSaBit
	{
		/// <summary>
		/// SA_OFF is zero and is the default; Na marks an unset state.
		/// </summary>
		SA_OFF,
		SA_ON,
		SA_SSM,
		Na,
		// The parts' names for the same states.
		OFF = SA_OFF,
		Off = SA_OFF,
		zero = SA_OFF,
		ON = SA_ON,
		On = SA_ON,
		one = SA_ON,
		SSM = SA_SSM,
		Ssm = SA_SSM,
		hex = SA_SSM,
		UNDEF = Na,
		Unknown = Na
	}
}
