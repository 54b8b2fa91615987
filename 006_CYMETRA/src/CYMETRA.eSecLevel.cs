namespace CYMETRA
{
	/// <summary>
	/// Ordered from no authentication up to authentication with privacy; Na follows.
	/// </summary>
	public enum eSecLevel
	{
		NO_AUTH,
		AUTH_NOPRIV,
		AUTH_PRIV,
		Na
	}
}
