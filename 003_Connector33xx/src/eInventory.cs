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
        ESTU
    }
}
