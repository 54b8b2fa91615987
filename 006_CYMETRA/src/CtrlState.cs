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
        eHandle
    }
}
