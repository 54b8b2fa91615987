/*
 * Gives three time base units, hour, day and week, plus Na.
 */
namespace CYMETRA
{
	public enum eTimeBase
	{
		Hour,
		Day,
		Week,
		Na
	}
}
