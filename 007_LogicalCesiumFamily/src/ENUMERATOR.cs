/*
 * Defines named constants for operational states, signal types, window keys, monitored readings,
 * value units, and script commands and results. Several enums pin explicit numbers, so their
 * integer values matter wherever they are stored or compared as numbers.
 */
namespace LogicalCesiumFamily
{
    public enum eOperationalState
    {
        /// <summary>
        /// Numbering starts at 1, so Extracted through Dead take 2 to 10. Na is pinned at 99, and a
        /// default value of 0 matches no member.
        /// </summary>
        Empty = 1,
        Extracted,
        Init,
        Download,
        Ok,
        Standby,
        Alarm,
        Degraded,
        TestError,
        Dead,
        Na = 99
    }

    public enum eSignalType
    {
        /// <summary>
        /// Na is 0, so an unassigned eSignalType reads as Na.
        /// </summary>
        Na,
        Mhz1,
        Mhz5,
        Mhz10
    }

    public enum ePid
    {
        /// <summary>
        /// Starts at 1, so MELocked is 5 and a default value of 0 names no member.
        /// </summary>
        OcxoCoarseTuning = 1,
        CFieldCoarseTuning,
        OcxoLocked,
        CFieldLocked,
        MELocked
    }

    public enum eWindowCesiumKey
    {
        /// <summary>
        /// This member is implicitly 0, so it, not Na (23), is the enum's default value.
        /// </summary>
        AUXILIARY_OUTPUT_KEY, 
        EQUIPMENT_NAME_KEY, 
        DAC_KEY, 
        ADC_KEY,
        DDS_PROFILE_KEY,
        PID_KEY,
        FREQUENCIES_KEY, 
        MONITORING_KEY,
        SET_INVENTORY_KEY,
        CHART_DAC1,
        CHART_DAC2,
        CHART_DAC3, 
        CHART_FREQ1,
        CHART_FREQ2,
        CHART_ADC1, 
        CHART_ADC2, 
        CHART_ADC3, 
        CHART_ADC4, 
        CHART_ADC5,
        CONSTANT_CONFIG_KEY,
        ACCURACY_KEY,
        BACKUP_RESTORE_KEY,
        SCRIPT_EDITOR_KEY,
        Na
    }

    public enum eWindowBackupKey { INFO_DETAILS_KEY }

    public enum eWindowScriptKey { SCRIPT_RESULTS_KEY }

    public enum eMonitorInfo
    {
        /// <summary>
        /// Values run in declaration order from 0 here to 37 at AdcVtuneOcxo, so inserting a member
        /// shifts every later number.
        /// </summary>
        RamseyPeak,
        RamseyLow,
        RamseyHigh,
        RabiRamseyLow,
        RabiRamseyHigh,
        Background,
        ZeemanLow,
        ZeemanHigh,
        RabiZeemanLow,
        RabiZeemanHigh,
        FreqNormalization,
        FreqRabiRamsey,
        FreqRamsey,
        FreqRabiZeeman,
        FreqZeeman,
        DacSpectroVoltage,
        DacPreampOffset,
        DacCField,
        DacOcxoCtrlVoltage,
        DacOvenTemp,
        DacNotUsed1,
        DacNotUsed2,
        DacMEHighVoltage,
        AdcOvenTemp1,
        AdcOvenTemp2,
        AdcOvenHeating,
        AdcCField,
        AdcHotWire,
        AdcSpectrometer,
        AdcDeflector,
        AdcIonPump,
        AdcDroCtrlVoltage,
        AdcOcxoHeater,
        AdcClockTemp1,
        AdcClockTemp2,
        AdcClockTemp3,
        AdcClockTemp4,        
        AdcVtuneOcxo,        
    }

    public enum eValueType
    {
        Volt,
        kVolt,        
        mA,
        DegreesC
    }


    public enum eScriptError
    {
        /// <summary>
        /// NO_ERROR is 0, the default value, and FAILED through PARAMETER_MISSING take 1 to 8.
        /// </summary>
        NO_ERROR = 0,
        FAILED,
        INVALID_SCRIPT,
        COMM_ERROR,
        CANNOT_OPEN_FILE,
        CMD_MISSING,
        UNKNOWN_CMD,
        INVALID_PARAMETER,
        PARAMETER_MISSING
    }

    public enum eScriptCmd
    {
        CMD = 0,
        DEFAULT_SLEEP,
        SLEEP,
        LOGFILE,
        LOOP,         
        /// <summary>
        /// END is pinned at 7, so after LOOP (4) the values 5 and 6 name no command.
        /// </summary>
        END=7,
    }    
 }
