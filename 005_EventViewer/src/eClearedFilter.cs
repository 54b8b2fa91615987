namespace EventViewer
{
    /// <summary>
    /// Which alarms and events the viewer lists by their cleared state.
    /// </summary>
    public enum eClearedFilter
    {
        NoFilter,
        NotCleared,
        Cleared
    }
}
