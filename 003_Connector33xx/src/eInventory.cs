namespace Connector33xx
{
    /// <summary>
    /// Member names are sent as-is through ToString in "INV(name)", so renaming one changes the
    /// command text. NA is default(eInventory) and has no decoder.
    /// </summary>
    public enum eInventory
    {
        NA,
        SYS,
        BPV,
        CBU,
        PDU,
        RFU,
        PSU1,
        PSU2,
        IPU,
        BATT,
        METU,
        PPS,
        MNGU,
        LCD,
        TELU,
        ESTU,

        // Other names the parts use for the same cards. Enum.ToString() of a value named twice may
        // give either name, so the command text comes from CommandName(), never from ToString().
        SYSTEM = SYS,
        System = SYS,
        MAIN = SYS,
        IP54 = SYS,
        Topology23 = SYS,
        BACKPLANE = BPV,
        USB = BATT,
        Cbu = CBU,
        Pdu = PDU,
        Rfu = RFU,
        Mngu = MNGU,
        Telu = TELU
    }

    public static class eInventoryName
    {
        /// <summary>
        /// The card name the device takes in "INV(name)". The battery card answers as "BATU".
        /// </summary>
        public static string CommandName(this eInventory card)
        {
            switch (card)
            {
                case eInventory.SYS:  return "SYS";
                case eInventory.BPV:  return "BPV";
                case eInventory.CBU:  return "CBU";
                case eInventory.PDU:  return "PDU";
                case eInventory.RFU:  return "RFU";
                case eInventory.PSU1: return "PSU1";
                case eInventory.PSU2: return "PSU2";
                case eInventory.IPU:  return "IPU";
                case eInventory.BATT: return "BATU";
                case eInventory.METU: return "METU";
                case eInventory.PPS:  return "PPS";
                case eInventory.MNGU: return "MNGU";
                case eInventory.LCD:  return "LCD";
                case eInventory.TELU: return "TELU";
                case eInventory.ESTU: return "ESTU";
                default:              return "NA";
            }
        }
    }
}
