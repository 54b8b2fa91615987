namespace CYMETRA
{
	public enum eUserMode
	{
		/// <summary>
		/// Standard is zero and is the default mode.
		/// </summary>
		Standard,
		Monitoring,
		Production,
		Debug
	}
}
