namespace CYMETRA
{
	public enum eSSMMode
	{
		/// <summary>
		/// SSM_ON is zero, so the default value means enabled.
		/// </summary>
		SSM_ON,
		SSM_OFF,
		Na
	}
}
