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
		Na
	}
}
