using CYMETRA;

namespace Logical3230BFamily
{
    /// <summary>
    /// Defines all available keys for windows opening.
    /// </summary>
    public enum eWindowCesium3230BKey
    {
        /// <summary>
        /// Values are positional; inserting a key shifts every later value, so add new keys just
        /// before Na.
        /// </summary>
        EXPANSION_1_1_DETAILS_KEY,
        EXPANSION_1_2_DETAILS_KEY,
        EXPANSION_1_3_DETAILS_KEY,
        EXPANSION_1_4_DETAILS_KEY,
        EXPANSION_2_1_DETAILS_KEY,
        EXPANSION_2_2_DETAILS_KEY,
        EXPANSION_2_3_DETAILS_KEY,
        EXPANSION_2_4_DETAILS_KEY,
        /// <summary>
        /// One DDS details window per expansion card, separate from the per-output keys above.
        /// </summary>
        EXPANSION_1_DDS_DETAILS_KEY,
        EXPANSION_2_DDS_DETAILS_KEY,
        DDS_OUTPUT_DETAILS_KEY,
        OUTPUT_3_TYPE_DETAILS_KEY,
        OUTPUT_4_TYPE_DETAILS_KEY,
        OUTPUT_5_TYPE_DETAILS_KEY,
        BUZZER_DETAILS_KEY,
        ALARM_MASK_DETAILS_KEY,
        ACCURACY_DETAILS_KEY,
        MONITORING_DETAILS_KEY,
        /// <summary>
        /// Chart keys follow the window keys, and each matches one or more eMonitorInfo series.
        /// </summary>
        CHART_OVEN_KEY,
        CHART_OCXO_KEY,
        CHART_HOT_WIRE_KEY,
        CHART_DRO_KEY,
        CHART_PSU_STATUS_KEY,
        CHART_DSP_FLAG_KEY,
        CHART_ADEV_KEY,
        CHART_ZK_KEY,
        CHART_YK_KEY,
        CHART_BATTERY_KEY,
        CHART_ION_PUMP_KEY,
        CHART_GAIN_KEY,
        CHART_ALARMS_KEY,
        CHART_ZK_DIFF_KEY,
        CHART_ME_ATOMIC_CURRENT_KEY,
        /// <summary>
        /// Sentinel for no window; keep it last.
        /// </summary>
        Na
    }

    /// <summary>
    /// Defines all available keys for windows opening. (5585)
    /// </summary>
    public enum eWindowCesium5585Key
    {
        /// <summary>
        /// The 5585 list has its own numbering, so a value must never be cast between it and
        /// eWindowCesium3230BKey.
        /// </summary>
        OUTPUT_3_TYPE_DETAILS_KEY,
        BUZZER_DETAILS_KEY,
        ALARM_MASK_DETAILS_KEY,
        ACCURACY_DETAILS_KEY,
        MONITORING_DETAILS_KEY,
        /// <summary>
        /// One key per OIU slot, 1 to 4, matching the output index used by ICesium5585Mib.GetOIU.
        /// </summary>
        OIU_1_DETAILS_KEY,
        OIU_2_DETAILS_KEY,
        OIU_3_DETAILS_KEY,
        OIU_4_DETAILS_KEY,
        LOCAL_TIME_KEY,
        CHART_OVEN_KEY,
        CHART_OCXO_KEY,
        CHART_HOT_WIRE_KEY,
        CHART_DRO_KEY,
        CHART_PSU_STATUS_KEY,
        CHART_DSP_FLAG_KEY,
        CHART_ADEV_KEY,
        CHART_ZK_KEY,
        CHART_YK_KEY,
        CHART_BATTERY_KEY,
        CHART_ION_PUMP_KEY,
        CHART_GAIN_KEY,
        CHART_ALARMS_KEY,
        Na
    }

    /// <summary>
    /// Defines all infos which can be monitored.
    /// </summary>
    public enum eMonitorInfo
    {
        /// <summary>
        /// Order is positional and may match the column order of monitoring records; reordering
        /// would shift parsed values.
        /// </summary>
        DPotGain,
        IOvenReal,
        IOcxoReal,
        IHotWire,
        AdcDro,
        PsuStatus,
        PsuEnable,
        DacIOven,
        OvenTA,
        OvenTB,
        Alarms0,
        DSPFlag,
        /// <summary>
        /// Adev0 to Adev3 together make the ADEV chart series.
        /// </summary>
        Adev0,
        Adev1,
        Adev2,
        Adev3,
        Alarms1,
        /// <summary>
        /// Zk0 to Zk15 are sixteen separate series drawn together on the ZK chart.
        /// </summary>
        Zk0,
        Zk1,
        Zk2,
        Zk3,
        Zk4,
        Zk5,
        Zk6,
        Zk7,
        Zk8,
        Zk9,
        Zk10,
        Zk11,
        Zk12,
        Zk13,
        Zk14,
        Zk15,
        PIOcxo,
        PICField,
        PIPower,
        PIGain,
        DCIn1,
        DCIn2,
        VBatt,
        IBatt,
        IPump,
        /// <summary>
        /// Six ZK difference series for CHART_ZK_DIFF_KEY, which only the 3230B key list has.
        /// </summary>
        ZkDiff0,
        ZkDiff1,
        ZkDiff2,
        ZkDiff3,
        ZkDiff4,
        ZkDiff5,
        HTME,
        /// <summary>
        /// Atomic current, charted by CHART_ME_ATOMIC_CURRENT_KEY.
        /// </summary>
        AtomicCurrent
    }

    /// <summary>
    /// Defines available OIU card type.
    /// </summary>
    public enum eOIUCardType
    {
        /// <summary>
        /// OIU TOD.
        /// </summary>
        TOD = 990,

        /// <summary>
        /// OIU RTU T1.
        /// </summary>
        RTU_T1 = 41,

        /// <summary>
        /// OIU RTU E1.
        /// </summary>
        RTU_E1 = 42,

        /// <summary>
        /// OIU E1.
        /// </summary>
        E1 = 190,

        /// <summary>
        /// OIU 2048 kHz.
        /// </summary>
        MHZ_2048K = 191,

        /// <summary>
        /// OIU T1.
        /// </summary>
        T1 = 192,

        /// <summary>
        /// OIU CC.
        /// </summary>
        CC_64K = 193,

        /// <summary>
        /// OIU 1 000 kHz.
        /// </summary>
        MHZ_1000K = 195,

        /// <summary>
        /// OIU 1544 kHz.
        /// </summary>
        MHZ_1544K = 196,

        /// <summary>
        /// OIU 5 Mhz.
        /// </summary>
        MHZ_5000K = 197,

        /// <summary>
        /// OIU 10 Mhz.
        /// </summary>
        MHZ_10M = 198,

        /// <summary>
        /// OIU DL.
        /// </summary>
        DL = 999,

        /// <summary>
        /// OIU NA.
        /// </summary>
        Na = 1000,
    }

    /// <summary>
    /// OIU alarms.
    /// </summary>
    public enum eOIUT1Alarms
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// At least one Ais.
        /// </summary>
        Ais,

        /// <summary>
        /// At least one Rai.
        /// </summary>
        Rai
    }

    /// <summary>
    /// Indicates the state of the Battery inside the cesium.
    /// </summary>
    public enum eBatteryState
    {
        /// <summary>
        /// No Battery found.
        /// </summary>
        NoBatt,

        /// <summary>
        /// Battery charger failure.
        /// </summary>
        Failed,

        /// <summary>
        /// Battery charged.
        /// </summary>
        Charged,

        /// <summary>
        /// Battery charger active.
        /// </summary>
        Charging,

        /// <summary>
        /// Battery discharged.
        /// </summary>
        Discharged,

        /// <summary>
        /// State unknown or not applicable.
        /// </summary>
        Na,

        /// <summary>
        /// Other names the part uses: NoBattery for NoBatt; NotAvailable (Polling polls the
        /// battery while the state is not NotAvailable) also means no battery is fitted.
        /// </summary>
        NoBattery = NoBatt,
        NotAvailable = NoBatt
    }

    /// <summary>
    /// Boot state.
    /// </summary>
    public enum eBootState
    {
        /// <summary>
        /// Oscillator in warmup state.
        /// </summary>
        Warmup,

        /// <summary>
        /// The main oscillator is locked and the outputs are usable.
        /// </summary>
        Locked,

        /// <summary>
        /// Cesium is in stand-by mode.
        /// Some test are on going to see if the instrument is stable enough
        /// to activate the oscillator.
        /// </summary>
        StandBy,

        /// <summary>
        /// State not available or not applicable.
        /// </summary>
        Na = StandBy
    }

    /// <summary>
    /// Different status of buzzer.
    /// </summary>
    public enum eBuzzer
    {
        /// <summary>
        /// Buzzer modes; Na marks an unknown or unreadable setting and should not be sent.
        /// </summary>
        OnBattery,
        Off,
        OnGeneralAlarm,
        OnUrgentAlarm,
        Na,
    }

    /// <summary>
    /// All three monitoring events share MonitoringEventArgs, so a single handler can be used for
    /// any of them.
    /// </summary>
    public delegate void MonitoringInfoChangedEventHandler(object sender, MonitoringEventArgs e);

    public delegate void MonitoringReceivedEventHandler(object sender, MonitoringEventArgs e);

    /// <summary>
    /// Raised when all stored measures are cleared, so charts can reset.
    /// </summary>
    public delegate void MonitoringAllMeasuresClearedEventHandler(object sender, MonitoringEventArgs e);

    /// <summary>
    /// Oven channel.
    /// </summary>
    public enum eOvenChannel
    {
        /// <summary>
        /// Channel A.
        /// </summary>
        ChanA,

        /// <summary>
        /// Channel B.
        /// </summary>
        ChanB
    }

    /// <summary>
    /// Power Source.
    /// </summary>
    public enum ePowerSource
    {
        /// <summary>
        /// External power supply.
        /// </summary>
        Dc,

        /// <summary>
        /// Battery.
        /// </summary>
        Battery,

        /// <summary>
        /// Source not available or not applicable.
        /// </summary>
        Na
    }

    /// <summary>
    /// T1 alarms.
    /// </summary>
    public enum eT1Alarms
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// At least one Ais.
        /// </summary>
        Ais,

        /// <summary>
        /// At least one Rai.
        /// </summary>
        Rai,

        /// <summary>
        /// Not available or not applicable.
        /// </summary>
        Na
    }

    /// <summary>
    /// Selects which inventory field SendInventory writes; Na is 0, the default for an unset value.
    /// </summary>
    public enum eInventoryName
    {
        /// <summary>
        /// Indicates an unknown inventory.
        /// </summary>
        Na,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        Name,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        ArticleNumber,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        SerialNumber,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        LayoutVersion,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        FirmwareArticleNumber,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        FirmwareVersion,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        DateOfTest,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        OscillatorType,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        FPGAVersion,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        CesiumType,

        /// <summary>
        /// One of the inventories supported by this protocol.
        /// </summary>
        CesiumSerialNumber
    }
}
