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
		Na,
		// The parts' names for the same levels.
		NoAuth = NO_AUTH,
		AuthNoPriv = AUTH_NOPRIV,
		AuthPriv = AUTH_PRIV,
		Unknown = Na
	}
}
