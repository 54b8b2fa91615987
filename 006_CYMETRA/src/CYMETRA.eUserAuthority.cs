namespace CYMETRA
{
	/// <summary>
	/// Declared from least to most authority, with ReadOnly as the default.
	/// </summary>
	public enum eUserAuthority
	{
		ReadOnly,
		Standard,
		Monitor,
		Administrator
	}
}
