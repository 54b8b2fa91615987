/*
 * Builds a fixed list of device command strings and exposes it through CmdList as a read-only
 * view. The constructor appends twenty-seven names in order. For each name it also adds one empty
 * entry to a parallel parameter list. Query and setting forms of the same command are separate
 * entries, so both HBSQ; and HBSQ=n; appear.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Logical4530Family
{
    public class CmdDescription : CYMETRA.ICmdDescription
    {
        /// <summary>
        /// Both lists grow together, so entry i of cmdParameters belongs to entry i of cmdName.
        /// </summary>
        private List<string> cmdName;
        private List<string> cmdParameters;

		/// <summary>
		/// The order of the Add calls is the order callers see through CmdList. Every name ends
		/// with a semicolon, and argument placeholders stay inside the string exactly as written.
		/// </summary>
		public CmdDescription()
        {
            cmdName       = new List<string>();
            cmdParameters = new List<string>();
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
            cmdName.Add("INFO_CHAN;");
            cmdParameters.Add(string.Empty);
            cmdName.Add("INFO_GPS;");
            cmdParameters.Add(string.Empty);
            cmdName.Add("INFO_VIS_SAT;");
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
			cmdName.Add("MODE=n;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("TAU=n;");
            cmdParameters.Add(string.Empty);
            cmdName.Add("OUTPUT_STATE;");
            cmdParameters.Add(string.Empty);
            cmdName.Add("TOD;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("TOD_STATE;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("TOD_STATE=n;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("BAUD_RATE;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("BAUD_RATE=n;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("INV;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("INV=a,b,c,d;");
            cmdParameters.Add(string.Empty);
			cmdName.Add("RESTART(n);");
            cmdParameters.Add(string.Empty);
        }

        #region ICmdDescription Member
        /// <summary>
        /// Each call wraps the live cmdName list in a new ReadOnlyCollection. Callers therefore see
        /// the constructor's order but cannot add or remove entries through it.
        /// </summary>
        public ReadOnlyCollection<string> CmdList
        {
            get { return new ReadOnlyCollection<string>(cmdName); }
        }
        #endregion
    }
}
