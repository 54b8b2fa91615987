namespace CYMETRA
{
	/// <summary>
	/// Selects one of SA4 to SA8, numbered 0 to 4; Na marks none selected.
	/// </summary>
	public enum eSaInBit
	{
		SA4,
		SA5,
		SA6,
		SA7,
		SA8,
		Na
	}
}
