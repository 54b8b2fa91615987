/*
 * Maps command names to reply timeouts in milliseconds and looks one up by trimmed name.
 */
namespace CYMETRA
{
    #region SpecialCmd
    public struct SpecialCmd
    {
        public string CmdName;
        public int CmdTimeOut;
        public SpecialCmd(string pName, int pTimeout)
        {
            CmdName = pName;
            CmdTimeOut = pTimeout;
        }
    }
    #endregion

    public class SpecialCmds : System.Collections.Generic.List<SpecialCmd>
    {
        public void Add(string pName, int pTimeout_ms = 3000)
        {
            base.Add(new SpecialCmd(pName, pTimeout_ms));
        }

        public int GetTimeOut(string pName)
        {
            // Find matches trimmed names case-sensitively and takes the first hit; with no hit it
            // returns a default SpecialCmd whose CmdTimeOut of 0 leads to 3000.
            SpecialCmd info = Find(s => pName.Trim().Equals(s.CmdName.Trim()));

            if (info.CmdTimeOut > 0)
                return info.CmdTimeOut;

            return 3000;
        }
    }
}
