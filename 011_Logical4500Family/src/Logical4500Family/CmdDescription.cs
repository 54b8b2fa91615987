/*
 * Builds a fixed list of command strings and exposes it read-only through CmdList. The constructor
 * fills two lists in step, adding one command name and one empty parameter entry each time.
 * Because of this, each index in one list lines up with the same index in the other.
 */
using System.Collections.Generic;
using CYMETRA;
using System.Collections.ObjectModel;

namespace Logical4500Family
{
	public class CmdDescription : ICmdDescription
	{
		/// <summary>
		/// Holds the command texts literally, placeholder letters included, in the order they are
		/// added.
		/// </summary>
		private List<string> cmdName;
		/// <summary>
		/// Parallel to cmdName, and every entry is string.Empty.
		/// </summary>
		private List<string> cmdParameters;

		public CmdDescription()
		{
			cmdName = new List<string>();
			cmdParameters = new List<string>();

			// Every command text ends with a semicolon, the same form the stub's SendCmd compares
			// against.
			cmdName.Add("FUNC;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("TYPE;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("ALARM;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("ALARM_MASK;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("ALARM_MASK=n,n,n,n,n,n,n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("STATUS;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("CONF;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("ANTENNA;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("INFO_TRACK_SAT;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("INFO_VIS_SAT;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("INFO_GPS_POS;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("MASK_ANGLE;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("MASK_ANGLE=i;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("HBSQ;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("HBSQ=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("UTC_OFFSET=ab:c;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("PPS_CABLE_DELAY=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("PPS_USER_OFFSET=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("MASK_ANGLE;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("MASK_ANGLE=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("MODE=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("TAU=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("OUTPUT_STATE;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("ATDC_STATUS;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("TOD;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("TOD_STATE;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("TOD_STATE=n;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("INV;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("INV=a,b,c,d;");
			cmdParameters.Add(string.Empty);

			cmdName.Add("RESTART(n);");
			cmdParameters.Add(string.Empty);
		}

		/// <summary>
		/// Each read wraps the live list in a new ReadOnlyCollection view. Callers cannot add or
		/// remove entries, and they see the entries in construction order.
		/// </summary>
		public ReadOnlyCollection<string> CmdList
		{
			get { return new ReadOnlyCollection<string>(cmdName); }
		}
	}
}
