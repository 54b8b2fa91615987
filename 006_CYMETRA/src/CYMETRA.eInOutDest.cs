namespace CYMETRA
{
	/// <summary>
	/// The inputs as numbered in the PRIORITIES command (input numbers start at 1).
	/// </summary>
	public enum eInOutDest
	{
		GPS = 1,
		Aux = 2
	}
}
