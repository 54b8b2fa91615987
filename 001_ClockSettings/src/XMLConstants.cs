/*
 * Central table of the element names, attribute names and fixed values used to read and write the
 * clock settings XML, plus a lookup from filter address strings to display names. Readers and
 * writers such as AppInfoParam and ZoneBParam pass these strings to XmlTextWriter and to node
 * lookups, so each value must match the file text exactly, and XML names are case-sensitive.
 * Renaming a constant changes nothing in the files, but changing its string changes which file
 * text it matches.
 */
using System.Collections.Generic;

namespace ClockSettings
{
  /// <summary>
  /// Internal, so only code in this assembly refers to these names. Every member is const except
  /// the FilterName dictionary.
  /// </summary>
  internal static class XMLConstants
  {
    //Nodes
    public const string nodeXmlRoot = "FlasherTORVALIX33xx";

    //Attributes
    public const string attributeName = "Name";
    /// <summary>
    /// These match the attribute names ClockFileWriter writes as literals (Name, Type, NumElements,
    /// Val0), so a change here must be mirrored there or written and read files will disagree. The
    /// Name constant under the frequency plan heading holds the same string as attributeName.
    /// </summary>
    public const string attributeNumElements = "NumElements";
    /// <summary>
    /// Type values in files are eValueType names produced by ToString, such as Float or Byte.
    /// </summary>
    public const string attributeType = "Type";
    /// <summary>
    /// Prefix for indexed values: appending an index gives Val0, Val1 and so on, the same names
    /// ClockFileWriter and StagingParam build with string.Format.
    /// </summary>
    public const string attributeVal = "Val";
    public const string attributeVal0 = "Val0";
    /// <summary>
    /// Val1 addresses the second element of an array node and is present only when NumElements is
    /// at least 2.
    /// </summary>
    public const string attributeVal1 = "Val1";

    //AppInfo
    public const string AppInfo = "AppInfo";
    /// <summary>
    /// AppInfoParam reads the version from the Val0 attribute of the node with this name.
    /// </summary>
    public const string XMLWritingVersion = "XMLWritingVersion";
    /// <summary>
    /// This float is not exactly 3.48 in binary, but it is written through ToString("0.00") and so
    /// appears as 3.48. Parsing "3.48" back as a float returns this same value.
    /// </summary>
    public const float CurrentVersion = 3.48f;

    //Staging
    public const string Staging = "Staging";
    /// <summary>
    /// Several strings differ from their constant names, as here with AdjustDFBCoarse, and also
    /// DemodPkPk, DcDcResetOnPositivePolarity, adevTempThreshold and RSLocal; the file contains the
    /// string, not the name. None of the names under this Staging heading occur in the default
    /// Staging subtree StagingParam writes, which uses its own literal attribute names.
    /// </summary>
    public const string AdjustDfbCoarse = "AdjustDFBCoarse";
    public const string LimHi = "LimHi";
    public const string LimLo = "LimLo";
    public const string DelayAdjust = "DelayAdjust";
    public const string CoarseIncrement = "CoarseIncrement";
    public const string MaxCoarseIncrement = "MaxCoarseIncrement";
    public const string DfbRampAdcThreshold = "DFBRampADCThreshold";
    public const string AlarmMask = "AlarmMask";
    public const string Mask = "Mask";
    public const string Battery = "Battery";
    public const string LowVoltageThreshold = "LowVoltageThreshold";
    public const string BattAvailable = "BattAvailable";

    // Frequency plan
    public const string Name = "Name";


    // Clock Param (FOP2)
    public const string Clock = "Clock";
    public const string StandbyMode = "StandbyMode";
    public const string WorkingDays = "WorkingDays";

    // PID Parameters
    public const string Kp = "Kp";
    public const string Ki = "Ki";
    public const string Sign = "Sign";
    public const string FPoint = "FPoint";
    public const string PIStart = "PIStart";
    public const string ZkErrThreshold = "ZkErrThreshold";
    public const string ZkLossAtomicThreshold = "ZkLossAtomicThreshold";
    public const string ZkSaturationThreshold = "ZkSaturationThreshold";
    public const string Skip = "Skip";
    public const string Reserved1 = "Reserved1";
    public const string Reserved2 = "Reserved2";
    public const string Reserved3 = "Reserved3";
    public const string BetaCES = "BetaCES";
    public const string OffsetCES = "OffsetCES";
    public const string XFMControl = "XFMControl";

    // DFB control

    // dfbCommon parameters
    public const string nodeDfbCommon = "DfbCommon";
    /// <summary>
    /// Kd sits under the DfbCommon heading while Kp and Ki are under the PID heading. The grouping
    /// only aids reading, since each constant is matched by its string alone.
    /// </summary>
    public const string Kd = "Kd";
    public const string YLimHi = "YLimHi";
    public const string YLimLo = "YLimLo";
    public const string ErrLimHi = "ErrLimHi";
    public const string ErrLimLo = "ErrLimLo";
    public const string NTC_R0 = "NTC_R0";
    public const string NTC_Beta = "NTC_Beta";
    public const string NTC_T0 = "NTC_T0";
    public const string DFBMinTemp = "DFBMinTemp";
    public const string DFBMaxTemp = "DFBMaxTemp";
    public const string ErrTempThreshold = "ErrTempThreshold";
    public const string DDSFreq = "DDSFreq";
    public const string DDSPhase = "DDSPhase";
    public const string DfbModAmp = "DfbModAmp";
    public const string WarmUpTempo = "WarmUpTempo";
    /// <summary>
    /// The name and the string differ here: DemodPeakToPeak stores DemodPkPk.
    /// </summary>
    public const string DemodPeakToPeak = "DemodPkPk";
    public const string DfbAdjustThreshold = "DfbAdjustThreshold";

    // DFBSpecifics parameters

    public const string TECILimCool = "TECILimCool";
    public const string TECILimHeat = "TECILimHeat";
    public const string DfbSpecifics = "DfbSpecifics";
    public const string DfbNumberForWarmUp = "DfbNumberForWarmUp";

    //Uplink
    public const string Dfb1TECGain = "Dfb1TECGain";
    /// <summary>
    /// The uplink set uses the Dfb1 prefix and the downlink set uses Dfb2, each with the same five
    /// suffixes.
    /// </summary>
    public const string Dfb1Curr = "Dfb1Curr";
    public const string Dfb1Temp = "Dfb1Temp";
    public const string Dfb1CurrSteering = "Dfb1CurrSteering";
    public const string Dfb1TempSteering = "Dfb1TempSteering";
    //Downlink
    public const string Dfb2TECGain = "Dfb2TECGain";
    public const string Dfb2Curr = "Dfb2Curr";
    public const string Dfb2Temp = "Dfb2Temp";
    public const string Dfb2CurrSteering = "Dfb2CurrSteering";
    public const string Dfb2TempSteering = "Dfb2TempSteering";

    // Filters
    public const string nodeFilters = "Filters";
    /// <summary>
    /// Filter is a child element name, unrelated to the FilterName dictionary below.
    /// </summary>
    public const string nodeFilter = "Filter";
    public const string attributeAddress = "Address";
    public const string attributeAddressLen = "AddressLen";
    public const string attributeFilterType = "FilterType";
    public const string valueFilterTypeFIR = "FIR";
    /// <summary>
    /// The 8 constant holds EXP with no suffix, while the 16 constant holds EXP16; matching is on
    /// exact text.
    /// </summary>
    public const string valueFilterTypeExponential8 = "EXP";
    public const string valueFilterTypeExponential16 = "EXP16";
    /// <summary>
    /// Maps filter address strings to display names. Keys are compared exactly and case-sensitively
    /// by the default string comparer, so "0x4B00" is found but "0x4b00" or "0x4B0" is not.
    /// Indexing with an absent key throws KeyNotFoundException, while TryGetValue returns false.
    /// </summary>
    public static readonly Dictionary<string, string> FilterName = new Dictionary<string, string>
      {
        { "0x8082", "PDU_ZAFIR100k" },
        { "0x27", "DFB_FIR27" },
        { "0x29", "DFB_FIR29" },
        { "0x4B00", "DZK0_FIR4B" },
        { "0x4B01", "DZK1_FIR4B" },
        { "0x4B02", "DZK2_FIR4B" },
        { "0x4B03", "DZK3_FIR4B" },
        { "0x47", "ZB_FIR47" },
        { "0x49", "ZB_EXP49" },
        { "0x33", "OVEN_EXP33" },
        { "0x23", "OPTPWR_EXP23" },
        { "0x2601", "DFBJUMPSLOW" },
        { "0x2602", "DFBJUMPFAST" },
        { "0x48", "FMCES_EXP48" },
        { "0x2C", "DFB_EXP2C" },
        { "0x4E", "DFB_EXP4E" }, 
      };

    // Inventory
    public const string nodeInventory = "Inventory";

    // SystemParam
    public const string nodeSystem = "System";

    // BPV
    public const string nodeBpv = "BPV";

    // IonPump
    public const string IonPump = "IonPump";
    public const string StartVoltage = "StartVoltage";
    public const string RampDelay = "RampDelay";
    public const string RampStep = "RampStep";
    public const string ILimit = "ILimit";
    public const string HwLimEnabled = "HwLimEnabled";

    public const string MaxOverCurrentTime = "MaxOverCurrentTime";
    public const string MaxOverCurrent = "MaxOverCurrent";
    public const string MaxIpFailure = "MaxIpFailure";
    public const string DelayRestartIp = "DelayRestartIp";
    public const string StartVoltageTime = "StartVoltageTime";
    public const string FinalVoltage = "FinalVoltage";
    public const string LowCurrentThreshold = "LowCurrentThreshold";

    /// <summary>
    /// The string omits the Is prefix of the constant name.
    /// </summary>
    public const string IsDcDcResetOnPositivePolarity = "DcDcResetOnPositivePolarity";

    public const string CoeffA = "CoeffA";
    public const string CoeffB = "CoeffB";
    public const string RatioZkBackground = "RatioZkBackground";

    // Laser Lock
    public const string LaserLockMeasurement = "LaserLockMeasurement";
    public const string Amplitude = "Amplitude";
    public const string Frequency = "Frequency";

    // Lock Algorithm
    public const string NodeLockAlgorithm = "LockAlgorithm";
    public const string ScanWindow = "ScanWindow";

    public const string DfStep = "DfStep";
    public const string DISearchMax = "DISearchMax";
    public const string DTSearchMax = "DTSearchMax";
    public const string MaxLockError = "MaxLockError";
    public const string DIStepWait = "DIStepWait";
    public const string DTStepWait = "DTStepWait";
    public const string RampeRate = "RampeRate";
    public const string MaxScanNb = "MaxScanNb";

    // DFB SDLL
    public const string LockTransition = "LockTransition";
    public const string RefCsTransition = "RefCsTransition";

    // Modulation
    public const string METU = "METU";
    public const string Squelch = "Squelch";

    // OCXO
    public const string OCXO = "OCXO";
    public const string ControlVoltage = "ControlVoltage";
    public const string AdevCurrent = "AdevCurrent";
    public const string StartupCurrent = "StartupCurrent";
    public const string HeatingTimeout = "HeatingTimeout";
    public const string PowerOnTimeout = "PowerOnTimeout";
    public const string MinCurrentThreshold = "MinCurrentThreshold";

    // PramDBPM
    public const string OpticalPower = "OpticalPower";

    // Back One Way
    public const string Delay = "Delay";
    public const string Decimation = "Decimation";
    // Zeeman Beat Power
    public const string PowerSource = "PowerSource";

    public const string ZkPowerSel = "ZkPowerSel";
    public const string ZkToggleId = "ZkToggleId";
    public const string SigmaFilterThreshold = "SigmaFilterThreshold";

    // Cs Freq
    public const string SetPoint = "SetPoint";
    public const string Enable = "Enable";
    public const string DacToggle = "DacToggle";
    public const string DacHold = "DacHold";
    public const string ToggleRes = "ToggleRes";

    // Laser
    public const string Torvalix = "TORVALIX";
    public const string WarmUpWait = "WarmUpWait";

    // Electronic Hardware Info
    public const string EquipmentType = "EquipmentType";
    public const string PerfFactor = "PerfFactor";
    public const string FirmwareOption = "FirmwareOption";
    public const string FileVersion = "FileVersion";

    // EPRTC
    public const string EprtcParam = "EPRTC";

    // Oven
    public const string Oven = "Oven";
    /// <summary>
    /// These are short names; the DfbCommon section has its own NTC_R0, NTC_Beta and NTC_T0
    /// strings, so the two sets are distinct names in a file.
    /// </summary>
    public const string R0 = "R0";
    public const string Beta = "Beta";
    public const string T0 = "T0";
    public const string SetT = "SetT";

    // DDS
    public const string Irg = "Irg";

    // CBU Uplink
    public const string Vx = "Vx";
    public const string Rf = "Rf";
    public const string iThreshold = "iThreshold";

    //CES-HRT v2 Control
    public const string mAdevTempThreshold = "adevTempThreshold";

    public const string IsWarmThresholdOffset = "IsWarmThresholdOffset";

    public const string CurrentStartTime = "CurrentStartTime";
    public const string MaxCurrentHeatingTime = "MaxCurrentHeatingTime";
    public const string OvenTFailureThreshold = "OvenTFailureThreshold";

    public const string SetFlux = "SetFlux";

    // PDU
    public const string PDU = "PDU";
    public const string ZoneAGain = "ZoneAGain";

    // PPS
    public const string PPS = "PPS";
    public const string OutputDelay = "OutputDelay";
    public const string OutputWidth = "OutputWidth";
    public const string OutputPolarity = "OutputPolarity";
    public const string OutputSquelch = "OutputSquelch";
    public const string OutputType = "OutputType";
    public const string InputPolarity = "InputPolarity";
    public const string InputImpedance = "InputImpedance";
    public const string InputAdmState = "InputAdmState";
    public const string HwDelay = "HwDelay";

    //RFU
    public const string NodeRfu = "RFU";

    //DDS
    public const string DDS = "DDS";

    public const string DDSLength = "DDSLength";

    // Frequency Tuning Word
    public const string FTWCs = "FTWCs";

    // Dlkf Param
    public const string DacPower = "DacPower";
    public const string ModPower = "ModPower";
    public const string OffsetPowerAlt = "OffsetPowerAlt";

    //Serial Parameters

    public const string RsLocal = "RSLocal";
    /// <summary>
    /// Both serial section strings use an upper-case RS, unlike the constant names.
    /// </summary>
    public const string RsManagement = "RSManagement";
    public const string BaudRate = "BaudRate";
    public const string WordLength = "WordLength";
    public const string StopBits = "StopBits";
    public const string Parity = "Parity";

    /// <summary>
    /// ScanRFPower differs in case from the ScanRFpower attribute StagingParam writes under
    /// Enabled, so the two never match as XML names.
    /// </summary>
    public const string ScanRFPower = "ScanRFPower";
    public const string Threshold = "Threshold";
    public const string OffsetFreq = "OffsetFreq";
    public const string Accuracy = "Accuracy";
    public const string Toff = "Toff";

    public const string Tint = "Tint";
    public const string Slot = "Slot";

    public const string Sequence = "Sequence";
    public const string SequenceNbSlot = "SequenceNbSlot";

    public const string RFProfile = "RFProfile";

    public const string Kdds = "Kdds";
    public const string KddsAccuracy = "KddsAccuracy";

    public const string CFieldFrequency = "CFieldFrequency";
    public const string CFieldDac = "CFieldDac";

    //VD Param
    public const string Altitude = "Altitude";
    /// <summary>
    /// ZoneBParam uses ZoneB for both its element name and its Name attribute, and Rf and G for its
    /// two child value nodes.
    /// </summary>
    public const string ZoneB = "ZoneB";
    public const string G = "G";
  }
}
