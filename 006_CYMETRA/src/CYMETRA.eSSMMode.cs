namespace CYMETRA
{
	public enum eSSMMode
	{
		/// <summary>
		/// SSM_ON is zero, so the default value means enabled.
		/// </summary>
		SSM_ON,
		SSM_OFF,
		Na,
		// The parts' names for the same modes.
		ON = SSM_ON,
		On = SSM_ON,
		Enable = SSM_ON,
		Enabled = SSM_ON,
		OFF = SSM_OFF,
		Off = SSM_OFF,
		Disable = SSM_OFF,
		Disabled = SSM_OFF,
		UNDEF = Na,
		Unknown = Na
	}
}
