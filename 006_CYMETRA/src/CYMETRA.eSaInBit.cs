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
		Na,
		// The parts' names for the same bits.
		Sa4 = SA4,
		Sa5 = SA5,
		Sa6 = SA6,
		Sa7 = SA7,
		Sa8 = SA8,
		None = Na
	}
}
