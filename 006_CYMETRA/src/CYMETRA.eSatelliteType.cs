/*
 * Lists three satellite system kinds: GPS, GLONASS and SBAS.
 */
namespace CYMETRA
{
	public enum eSatelliteType
	{
		Gps,
		Glonass,
		Sbas
	}
}
