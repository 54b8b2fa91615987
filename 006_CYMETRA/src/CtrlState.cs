namespace CYMETRA
{
    /// <summary>
    /// State shown by an NGGroup; the designer uses Inactive.
    /// </summary>
    public enum CtrlState
    {
        Inactive,
        Active,
        Inactive2,
        Extracted,
        // The parts' names for the same looks: the plain group is Inactive, a greyed one Inactive2.
        Normal = Inactive,
        normal = Inactive,
        NORMAL = Inactive,
        eNormal = Inactive,
        NG_NORMAL = Inactive,
        Ok = Inactive,
        OK = Inactive,
        Default = Inactive,
        cDEFAULT = Inactive,
        Undefined = Inactive,
        Unknown = Inactive,
        Passive = Inactive,
        Flat = Inactive,
        Installed = Inactive,
        Connected = Inactive,
        eHandle = Inactive,
        ENABLE = Inactive,
        Enable = Inactive,
        Enabled = Inactive,
        DISABLED = Inactive2,
        Disabled = Inactive2,
        CTRL_DISABLE = Inactive2,
        Unactive = Inactive2
    }
}
