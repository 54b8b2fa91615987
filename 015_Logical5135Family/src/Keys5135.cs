namespace Logical5135Family
{
    /// <summary>
    /// Alarm key enumeration for Clocks TORVALIX5135.
    /// </summary>
    public enum eAlarmKey5135
    {
	    /// <summary>
	    /// The order must match the alarm texts in Model5135, since the texts are listed by
	    /// position; the fourth text reads OCXO FAILURE although this key is named
	    /// OUTPUT_SIGNAL_FAULT_KEY.
	    /// </summary>
	    START_UP_WARM_UP_KEY,
        HOLDOVER_KEY,                               
        TRACKED_FAST_KEY,
        OUTPUT_SIGNAL_FAULT_KEY,
        OOL_INPUT_FAILURE_KEY,
        LOS_INPUT_FAILURE_KEY,     
	    AIS_INPUT_FAILURE_KEY ,
	    LFA_INPUT_FAILURE_KEY ,
        ER_INPUT_FAILURE_KEY,
        OUTPUT_SQUELCHED_KEY,
        EXTERNAL_AMPLIFIER_FAILURE_KEY,
	    /// <summary>
	    /// Na is one past the last alarm and is not a real alarm.
	    /// </summary>
	    Na
    }

    /// <summary>
    /// Event key enumeration for Clocks TORVALIX5135.
    /// </summary>
    public enum eEventKey5135
    {
        /// <summary>
        /// Only one event is defined, matching the single event text in Model5135.
        /// </summary>
        LOSS_OF_COMM_KEY,
        Na
    }
}
