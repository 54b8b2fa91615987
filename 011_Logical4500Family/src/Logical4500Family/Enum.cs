using System;
using CYMETRA;

namespace Logical4500Family
{
    /// <summary>
    /// Na ends the list of real keys.
    /// </summary>
    public enum eEventKey4500
    {
        [LabelAttribute("Loss of Communication","Loss of internet communication to the system")]
        LossOfCommKey,
        Na
    }
    public enum eEventKey4500NoGPS
    {
        [LabelAttribute("Loss of Communication","Loss of internet communication to the system")]
        LossOfCommKey,
        Na
    }
    // The Order in ListView
    public enum eAlarmKey4500
    {
        [LabelAttribute("Startup Warm-up", "Device is starting-up. Normal operation will occur in approximately 30 minutes")]
        StartUpWarmUpKey,           // Byte 0, Bit 7
        
        [LabelAttribute("Holdover")]
        HoldoverKey,                // Byte 0, Bit 6
 
        [LabelAttribute("Tracked Fast")]
        TrackedFastKey,             // Byte 0, Bit 5
        
        [LabelAttribute("Output Signal Fault")]
        OutputSignalFaultKey,       // Byte 0, Bit 4
 
        [LabelAttribute("Output Squelched")]
        OutputSquelchedKey,         // Byte 0, Bit 3
 
        [LabelAttribute("GPS Timing")]
        GpsTimingKey,               // Byte 0, Bit 2

        [LabelAttribute("GPS Failure")]
        GpsFailureKey,              // Byte 0, Bit 1

        [LabelAttribute("GPS Fault")]
        GpsAntennaFaultKey,         // Byte 0, Bit 0

        /// <summary>
        /// The state of this alarm comes from byte 1, not byte 0.
        /// </summary>
        [LabelAttribute("Tracked Initial")]           // Must read Byte1 to determine true and false
        TrackedInitialKey,          // Byte 1, Bit 0

        [LabelAttribute("Operating Temp OOL")]
        OperatingTempOolKey,        // Byte 2, Bit 0

        [LabelAttribute("Auxiliary Input Failure")]  // Only for 4500 XLT.
        AuxiliaryInputFailureKey,   // Byte 3, Bit 0

        /// <summary>
        /// Na has a null label and ends the list of real keys.
        /// </summary>
        [LabelAttribute(null)]
        Na
    }

    /// <summary>
    /// Same positions as eAlarmKey4500, with byte 0 bits 2 to 0 and byte 1 bit 0 shown as styled
    /// unused entries, so a key's index matches its alarm bit order.
    /// </summary>
    public enum eAlarmKey4500NoGPS // Change order to alm order, so no mapping needed in Mib.
    {
        [LabelAttribute("Startup Warm-up", "Device is starting-up. Normal operation will occur in approximately 30 minutes")]
        StartUpWarmUpKey,           // Byte 0, Bit 7

        [LabelAttribute("Holdover")]
        HoldoverKey,                // Byte 0, Bit 6

        [LabelAttribute("Tracked Fast")]
        TrackedFastKey,             // Byte 0, Bit 5

        [LabelAttribute("Output Signal Fault")]
        OutputSignalFaultKey,       // Byte 0, Bit 4

        [LabelAttribute("Output Squelched")]
        OutputSquelchedKey,         // Byte 0, Bit 3

        /// <summary>
        /// applyStyleAttribute marks these unused rows; they are for local alarms only.
        /// </summary>
        [LabelAttribute("Not Used 1", "For Local Alarm Only", applyStyleAttribute: true)]
        NotUsed1,               // Byte 0, Bit 2

        [LabelAttribute("Not Used 2", "For Local Alarm Only", applyStyleAttribute: true)]
        NotUsed2,              // Byte 0, Bit 1

        [LabelAttribute("Not Used 3", "For Local Alarm Only", applyStyleAttribute: true)]
        NotUsed3,         // Byte 0, Bit 0

        [LabelAttribute("Not Used 4", "For Local Alarm Only", applyStyleAttribute: true)]           // Must read Byte1 to determine true and false
        NotUsed4,          // Byte 1, Bit 0

        [LabelAttribute("Operating Temp OOL")]
        OperatingTempOolKey,        // Byte 2, Bit 0

        [LabelAttribute("Aux Input Failure")]  // Only for 4500 XLT.
        AuxInputKey,   // Byte 3, Bit 0

        [LabelAttribute(null)]
        Na
    }
 
    /// <summary>
    /// Na ends the list of real keys.
    /// </summary>
    public enum eWindow4500Key
    {
        ALARM_MASK_KEY,
        HBSQ_KEY,
        GPS_DETAILS_KEY,
        FREE_RUN_DETAILS_KEY,
        TAU_DETAILS_KEY,
        GNSS_MODE_KEY,
        Na
    }
    /// <summary>
    /// Only three windows for the no-GPS variant, with no free-run, tau or GNSS mode.
    /// </summary>
    public enum eWindow4500NoGPSKey
    {
        ALARM_MASK_KEY,
        HBSQ_KEY,
        GPS_DETAILS_KEY,
        Na
    }
}
