namespace Logical5135Family
{
    /// <summary>
    /// Contains window keys for 5135 Clocks.
    /// </summary>
    public enum eWindow5135Key
    {
        ALARM_MASK_KEY,
		HBSQ_KEY,
		INPUT_DETAILS_KEY,
		OCXO_DETAILS_KEY,        
        /// <summary>
        /// Na marks the end of the list and is not a window.
        /// </summary>
        Na
    }
}
