///<summary>
/// Command list for 4300 Logical module
/// Note : some command may not appear in the software if
// the mode (as defined by the set user mode) is not allow
/// </summary>
//---------------------------------------------------------------------------
/// $Source: CmdDescription.cs $
/// $ProjectName: 4300Family.pjt $
/// $LanguageCS: C# $
/// $Revision: 3 $
/// $Date: 1-09-17 17:09 $
//---------------------------------------------------------------------------
using System.Collections.ObjectModel;
using System.Collections.Generic;
using CYMETRA;

namespace Logical4300Family
{
    /// <summary>
    /// Builds a list of command templates once, in the constructor, from the user mode of the given
    /// Mib; some entries are included only when that mode is UMOSA4300Eng.
    /// </summary>
    public class CmdDescription : ICmdDescription
    {
        /// <summary>
        /// Command templates in the order they were added; this is the only list CmdList exposes.
        /// </summary>
        private List<string> cmdName;
        /// <summary>
        /// Gets one empty string for each name added, so its length and order always match cmdName,
        /// but nothing reads it back.
        /// </summary>
        private List<string> cmdParameters;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mib">the module Mib</param>
        public CmdDescription(ICommonMib mib)
        {
            cmdName = new List<string>();
            cmdParameters = new List<string>();

            // these commands are independent of the user mode
            cmdName.Add("FUNC;");
            cmdParameters.Add("");
            cmdName.Add("TYPE;");
            cmdParameters.Add("");
            cmdName.Add("ALARM;");
            cmdParameters.Add("");
            cmdName.Add("ALARM_MASK;");
            cmdParameters.Add("");
            cmdName.Add("ALARM_MASK=n,n,n,n,n,n,n;");
            cmdParameters.Add("");
            cmdName.Add("STATUS;");
            cmdParameters.Add("");
            cmdName.Add("INV;");
            cmdParameters.Add("");
            // The mode is tested at several fixed points, so engineer-only commands fall between
            // the common ones instead of at the end: in any other mode INV; is followed directly
            // by RESTART(W);, while in engineer mode INV=a,b,c,d; sits between them.
            if (mib.UserMode == eUserMode.UMOSA4300Eng)
            {
                cmdName.Add("INV=a,b,c,d;");
                cmdParameters.Add("");
            }
            cmdName.Add("RESTART(W);");
            cmdParameters.Add("");
            cmdName.Add("TOD");
            cmdParameters.Add("");
            cmdName.Add("PORT;");
            cmdParameters.Add("");
            cmdName.Add("PORT=baudrate,flash;");
            cmdParameters.Add("");
            cmdName.Add("MONITOR;");
            cmdParameters.Add("");
            cmdName.Add("MONITOR=enable;");
            cmdParameters.Add("");
            // Engineer Commands
            if (mib.UserMode == eUserMode.UMOSA4300Eng)
            {
                cmdName.Add("TORVALIX_CMD=enable;");
                cmdParameters.Add("");
                cmdName.Add("TORVALIX_SPONT=enable;");
                cmdParameters.Add("");
                cmdName.Add("STATE_MACHINE;");
                cmdParameters.Add("");
                cmdName.Add("STATE_MACHINE=state,forced;");
                cmdParameters.Add("");
                cmdName.Add("STATE_MACHINE_NEXT;");
                cmdParameters.Add("");
                cmdName.Add("REAL_ALARM;");
                cmdParameters.Add("");
                cmdName.Add("READ_FLASH(address,nbpage);");
                cmdParameters.Add("");
            }
            // RECOVERY; is added in every mode, which separates the two engineer-only blocks
            // around it.
            cmdName.Add("RECOVERY;");
            cmdParameters.Add("");
            // A third engineer-only block, placed before the TPR commands that follow.
            if (mib.UserMode == eUserMode.UMOSA4300Eng)
            {
                cmdName.Add("FPGA=BINHEX;");
                cmdParameters.Add("");
                cmdName.Add("FLASH_INFO;");
                cmdParameters.Add("");
            }

            // TPR
            cmdName.Add("HBSQ;");
            cmdParameters.Add("");
            cmdName.Add("HBSQ=hbsq;");
            cmdParameters.Add("");
            cmdName.Add("OUTPUT_STATE;");
            cmdParameters.Add("");
            cmdName.Add("OUTPUT_SQ(n);");
            cmdParameters.Add("");
            cmdName.Add("OUTPUT_SQ(n)=enable;");
            cmdParameters.Add("");
            cmdName.Add("PPS_OUTPUT;");
            cmdParameters.Add("");
            cmdName.Add("PPS_OUTPUT=width,delay,polarity;");
            cmdParameters.Add("");
            cmdName.Add("PPS_INPUT;");
            cmdParameters.Add("");
            cmdName.Add("PPS_INPUT=polarity;");
            cmdParameters.Add("");
            cmdName.Add("TOD_IN_STATE;");
            cmdParameters.Add("");
            cmdName.Add("TOD_IN_STATE=state;");
            cmdParameters.Add("");
            cmdName.Add("TOD_OUT_STATE;");
            cmdParameters.Add("");
            cmdName.Add("TOD_OUT_STATE=state;");
            cmdParameters.Add("");
            
        }

        /// <summary>
        /// Return the list of command (read only)
        /// </summary>
        public ReadOnlyCollection<string> CmdList
        {
            get
            {
                // A new read-only wrapper is made on each call over the same list, not a copy; the
                // list is filled only in the constructor, so later changes to the Mib's user mode
                // are not reflected until a new CmdDescription is built.
                return new ReadOnlyCollection<string>(cmdName);
            }
        }
    }
}
