using System;

namespace CYMETRA
{
public enum eAccessType
{
    RO = 0,
    RW = 1,
    TO = 2,
    Na = 3,
    // The parts' names for the same access types.
    ReadOnly = RO,
    ReadWrite = RW,
    TrapOnly = TO,
    Unknown = Na
}

public enum eProcessorType
{
    H8_3337F = 0,
    H8S_2368F = 1,
    STAR = 2,
    SHARC = 3,
    STM32F4 = 4,
    Na = 5,
    // Processors the parts name: new members where the processor is another, else the one meant.
    H8 = H8_3337F,
    eProcessorTypeOLD = H8_3337F,
    H8_2368 = H8S_2368F,
    STAR256 = STAR,
    eProcessorTypeNEW = STAR,
    X88 = STAR,
    Type5 = STM32F4,
    POSIX_NONE = Na,
    NOT_APPLY = Na,
    eNone = Na,
    ARM_LINUX = 6,
    ptMELVIREL = ARM_LINUX,
    CESIUM = 7,
    OCP = 8,
    Amd_133_Mhz = 9,
    Leon = 10,
    _32323XB = 11
}


public enum eOutputType
{
    MHZ_10 = 0,
    PPS = 1,
    E1 = 2,
    T1 = 3,
    KHZ_2048 = 4,    
    MHZ_1 = 5,
    MHZ_5 = 6,
    KHZ_100 = 7,
    Na = 8,
    // The parts' names for the same types.
    MHZ10 = MHZ_10,
    Out_10Mhz = MHZ_10,
    KHZ2048 = KHZ_2048,
    Out_2048Khz = KHZ_2048,
    UNDEF = Na
}

public enum eOutputState
{
    OK = 0,
    AL = 1,
    DISABLED = 2,
    Na = 3,
    // The parts' names for the same states (green, red, grey and white output images).
    Ok = OK,
    eOutputState_Ok = OK,
    GOOD = OK,
    osOperational = OK,
    OUTPUT_NORMAL = OK,
    OUTPUT_READY = OK,
    Active = OK,
    Enabled = OK,
    On = OK,
    AVAILABLE = OK,
    Fail = AL,
    Failed = AL,
    FAILED = AL,
    Error = AL,
    BAD = AL,
    eOutputState_Nok = AL,
    ALARM = AL,
    SQUELCH = AL,
    osSquelch = AL,
    OUTPUT_SUSPECT = AL,
    Off = DISABLED,
    OFF = DISABLED,
    Inactive = DISABLED,
    Unavailable = Na,
    Invalid = Na,
    UNDEFINED = Na
}

public enum eAntennaState
{
    OK = 0,
    AL = 1,
    Na = 2,
    /// <summary>
    /// A short circuit, told apart from the open circuit (AL) by the parts that draw both.
    /// </summary>
    SHORT = 3,
    // The parts' names for the same states.
    Ok = OK,
    ANTENNA_OK = OK,
    Connected = OK,
    CONNECTED = OK,
    OPEN = AL,
    OPEN_CIRCUIT = AL,
    Cable = AL,
    Disconnected = AL,
    DISCONNECTED = AL,
    SHORT_CIRCUIT = SHORT,
    CableAndShortCircuit = SHORT,
    NOT_AVAILABLE = Na
}

public enum eInputType
{
    GPS = 0,
    AUX = 1,
    Na = 2,
    // Slots of the input images (CMResourcesClass.GetInput) that part 016 indexes by these
    // names: 0 ok, 2 unknown, 3 bad, 4 disabled, 5 selected.
    GOOD = 0,
    UNKNOWN = 2,
    BAD = 3,
    DISABLED = 4,
    SELECTED = 5
}

public enum eAdmState
{
    Enable = 0,
    Disable = 1,
    Na = 2,
    // The parts' names for the same states: unlocked, up and on are in service.
    ENABLED = Enable,
    Enabled = Enable,
    eAdmState_ENABLED = Enable,
    ON = Enable,
    Up = Enable,
    Unlock = Enable,
    UNLOCK = Enable,
    unlock = Enable,
    AS_IS = Enable,
    DISABLED = Disable,
    Disabled = Disable,
    eAdmState_DISABLED = Disable,
    OFF = Disable,
    Down = Disable,
    Lock = Disable,
    LOCK = Disable,
    NA = Na,
    INVALID = Na
}


public enum eInputOpState
{
    OK = 0,
	WTR = 1,
	ALARM = 2, 
	STANDBY = 3,
	DISABLED = 4,
	WAIT_SYNC = 5,
	EXTRACTED = 6,
    Na = 7,
    /// <summary>
    /// States the parts tell apart from the ones above: the input selected as reference, a
    /// degraded signal, an input in holdover.
    /// </summary>
    SELECTED = 8,
    DEGRADED = 9,
    HOLDOVER = 10,
    // The parts' names for the same states (green, blue, red, grey, white input images).
    Ok = OK,
    eInputOpState_OK = OK,
    Normal = OK,
    NORMAL = OK,
    GOOD = OK,
    Valid = OK,
    Available = OK,
    AVAILABLE = OK,
    Enabled = OK,
    ENABLED = OK,
    Operational = OK,
    eInputOpState_Operational = OK,
    UP = OK,
    active = OK,
    ActivityDetected = OK,
    SignalSync = OK,
    isExcellent = OK,
    Locked = OK,
    Cipheryze = OK,
    Wtr = WTR,
    eInputOpState_WTR = WTR,
    WAITING_TO_RESTORE = WTR,
    TEMPORARY_DROPPED = WTR,
    Alarm = ALARM,
    Error = Na,
    FAILED = ALARM,
    Failed = ALARM,
    Fail = ALARM,
    BAD = ALARM,
    Bad = ALARM,
    NOK = ALARM,
    Nok = ALARM,
    eInputOpState_ERROR = ALARM,
    DOWN = ALARM,
    isBad = ALARM,
    Wrong = ALARM,
    StopBit = ALARM,
    eInputOpState_Preselected = STANDBY,
    DISQUALIFIED = STANDBY,
    Off = STANDBY,
    Disabled = DISABLED,
    Disable = DISABLED,
    eInputOpState_DISABLED = DISABLED,
    Deleted = DISABLED,
    Sync = WAIT_SYNC,
    Initializing = WAIT_SYNC,
    inconnection = WAIT_SYNC,
    eInputOpState_GPS_SIG_NOT_READY = WAIT_SYNC,
    Extracted = EXTRACTED,
    Not_Equipped = EXTRACTED,
    Selected = SELECTED,
    eInputOpState_Selected = SELECTED,
    DegradedSync = DEGRADED,
    isGood = DEGRADED,
    NA = Na,
    UNKNOWN = Na,
    Unknown = Na,
    unknown = Na,
    Unavailable = Na,
    Invalid = Na,
    INVALID = Na,
    Missing = Na
}


public enum eRTUOpState
{
    Ok = 0,
    Al = 1,
    Na = 2,
    // The parts' names for the same states.
    OK = Ok,
    On = Ok,
    ENABLED = Ok,
    FAILED = Al,
    Off = Al,
    DISABLED = Al,
    INVALID = Na
}


public enum eModuleFamily
{
    Na = 0,
    TORVALIX3300 = 1,
	TORVALIX3350 = 2,
    TORVALIX3200 = 3,
	TORVALIX3250 = 4,
	MELVIREL = 5,
	MELVIRELB = 6,
	TORVALIX3230B = 7,
	TORVALIX3235B = 8,
	TORVALIX5585 = 9,
	TORVALIX5230 = 10,
	TORVALIX5201 = 11,
	TORVALIX5210 = 12,
	TORVALIX4500 = 13,
	TORVALIX4501 = 14,
	TORVALIX4530 = 15,
	TORVALIX4531 = 16,
	TORVALIX4532 = 17,
	TORVALIX4533 = 18,
	TORVALIX4534 = 19,
	TORVALIX4535 = 20,
	TORVALIX4551 = 21,
	TORVALIX4552 = 22,
	TORVALIX4553 = 23,
	TORVALIX4554 = 24,
	TORVALIX4555 = 25,
	TORVALIX4560 = 26,
	TORVALIX5130 = 27,
	TORVALIX5135 = 28,
	TORVALIX5242 = 29,
	TORVALIX4400 = 30,
	TORVALIX4300 = 31,
    TORVALIX4301 = 32,
    TORVALIX4302 = 33,
    TORVALIX4303 = 34,
    /// <summary>
    /// Families detection can build ("TORVALIX" + the type of a TYPE answer) that have no value
    /// above, and other models the parts tell apart.
    /// </summary>
    TORVALIX101 = 35,
    TORVALIX4300B = 36,
    TORVALIX4300E = 37,
    TORVALIX4300H = 38,
    TORVALIX4516 = 39,
    TORVALIX4517 = 40,
    TORVALIX4518 = 41,
    Torvalix4500XLFamily = 42,
    Torvalix4500CESM = 43,
    Torvalix4516CESM = 44,
    Torvalix4517CESM = 45,
    Torvalix4518CESM = 46,
    T_x5230_II = 47,
    T_x5230_III = 48,
    NEW = 49,
    // The cesium 3030 and 3030B (TYPE=3030 and TYPE=3030B).
    TORVALIX3030 = MELVIREL,
    TORVALIX3030B = MELVIRELB,
    // The parts' names for the same families.
    CESIUM = MELVIREL,
    MODULE_3030B = MELVIRELB,
    MI_3030B = MELVIRELB,
    Family3030B = MELVIRELB,
    MODULE_3230B = TORVALIX3230B,
    MI_3230B = TORVALIX3230B,
    Family3230B = TORVALIX3230B,
    MODULE_3235B = TORVALIX3235B,
    MI_3235B = TORVALIX3235B,
    Family3235B = TORVALIX3235B,
    MODULE_5585B = TORVALIX5585,
    MI_5585B = TORVALIX5585,
    Family5585 = TORVALIX5585,
    OM5585 = TORVALIX5585,
    PowerCharger = TORVALIX5585,
    // 3300 and 3200 (OCXO and Qlab, 500H) carry no TELU; 3350 and 3250 (1/3U) are the telecom
    // ones with TELU and SSM; the 32xx take the FPGA32xx image.
    TORVALIX_Pro = TORVALIX3300,
    TORVALIX_3300 = TORVALIX3300,
    ecmMonboardJessyWithOCXO10M_500H = TORVALIX3300,
    Cesium3300 = TORVALIX3300,
    UG33xx = TORVALIX3300,
    MODULE_FJ3341 = TORVALIX3300,
    OBS = TORVALIX3300,
    TORVALIX_Pro_IP = TORVALIX3350,
    TORVALIX_3350 = TORVALIX3350,
    ecmMonboardJessyWithOCXO10M_1_3U = TORVALIX3350,
    Telica = TORVALIX3350,
    TUG33xx = TORVALIX3350,
    MODULE_FJ3350 = TORVALIX3350,
    OA = TORVALIX3350,
    TORVALIX_Pro_Cs = TORVALIX3200,
    OXC_3300 = TORVALIX3200,
    ecmMonboardJessyAndQlab500H = TORVALIX3200,
    Cesium3390 = TORVALIX3200,
    UP33xx = TORVALIX3200,
    MODULE_CMC4 = TORVALIX3200,
    ASE = TORVALIX3200,
    TORVALIX_Pro_Rb = TORVALIX3250,
    OXC_3350 = TORVALIX3250,
    ecmMonboardJessyAndQlab1_3U = TORVALIX3250,
    Optima = TORVALIX3250,
    TUP33xx = TORVALIX3250,
    MODULE_FJ3359 = TORVALIX3250,
    OTP = TORVALIX3250,
    BraneVex = TORVALIX4500,
    GPS4500 = TORVALIX4501,
    Torvalix4516Family = TORVALIX4516,
    GPS4500_3_CONSTELLATIONS = TORVALIX4516,
    Torvalix4517Family = TORVALIX4517,
    Torvalix4518Family = TORVALIX4518,
    GPS4500_LONG = Torvalix4500XLFamily,
    SmartClockAux = Torvalix4500XLFamily,
    FAMILY_TDM = TORVALIX4530,
    f_4549 = TORVALIX4533,
    DEFAULTFAMILY = TORVALIX5130,
    LOGICAL_5135 = TORVALIX5135,
    FAMILY_5230 = TORVALIX5230,
    FAMILY_5201 = TORVALIX5201,
    Gxx5201 = TORVALIX5201,
    Torvalix5211 = TORVALIX5201,
    FAMILY_5125 = TORVALIX5210,
    Gxx5210 = TORVALIX5210,
    FAMILY_5242 = TORVALIX5242
}



/// <summary>
/// ON is 0 and OFF is 1, so a default eOnOff is ON.
/// </summary>
public enum eOnOff
{
    ON = 0,
    OFF = 1,
    NA = 2,
    /// <summary>
    /// Leave as it is: sent as NOP in the TELU bits of the 33xx.
    /// </summary>
    NOP = 3,
    // The parts' names for the same states.
    On = ON,
    on = ON,
    OnOff_On = ON,
    eONOFF_ON = ON,
    bitTrue = ON,
    Off = OFF,
    off = OFF,
    OnOff_Off = OFF,
    eONOFF_OFF = OFF,
    bitFalse = OFF,
    Na = NA,
    na = NA,
    Unknown = NA,
    UNDEF = NA,
    INVALID = NA
}

public enum eGPSMode
{
    GPGL = 0,
    GP = 1,
    GL = 2,
    GPGLSB = 3,
    GPSB = 4,
    GLSB = 5,
    Na = 6,
    // The parts' names for the same constellation modes.
    GPS_GLONASS = GPGL,
    GpsGlonass = GPGL,
    GPS = GP,
    GpsOnly = GP,
    GLONASS = GL,
    GlonassOnly = GL,
    GPS_GLONASS_SBAS = GPGLSB,
    GpsGlonassSBAS = GPGLSB,
    GPS_SBAS = GPSB,
    GpsSBAS = GPSB,
    GLONASS_SBAS = GLSB,
    GlonassSBAS = GLSB,
    Silent = Na
}

public enum eOperatingMode
{
    Init = 0,
    WarmUp = 1,
    Fast = 2,
    Tracked = 3,
    Holdover = 4,
    Squelched = 5,
    Automatic = 6,
    FreeRun = 7,
    Na = 8,
    // The parts' names for the same modes; the device reports them as the letters I, W, F, T, H
    // and S, which each part reads under its own names.
    INIT = Init,
    INTIT = Init,
    Initialising = Init,
    Initialization = Init,
    INITIALISATION = Init,
    omInit = Init,
    eOPMODE_INITIALIZATION = Init,
    eOperatingMode_Init = Init,
    OcxoInit = Init,
    AUTO_STARTUP = Init,
    gps = Init,
    WARM_UP = WarmUp,
    WARMUP = WarmUp,
    Warmup = WarmUp,
    WARMING = WarmUp,
    omWarmUp = WarmUp,
    eOPMODE_WARM_UP = WarmUp,
    eOperatingMode_WarmUp = WarmUp,
    OcxoWarmUp = WarmUp,
    gpswol = WarmUp,
    TRACKED_FAST = Fast,
    TrackedFast = Fast,
    FAST_TRACKING = Fast,
    omFastSync = Fast,
    eOPMODE_FAST_TRACK = Fast,
    eOperatingMode_Tracking_Fast = Fast,
    PrimClkInval = Fast,
    freeBurning = Fast,
    TRACKED = Tracked,
    Tracking = Tracked,
    TRACKING = Tracked,
    Synchronized = Tracked,
    omTracked = Tracked,
    eOPMODE_FULL_TRACK = Tracked,
    eOperatingMode_Tracking_Normal = Tracked,
    TrackingPhaseLocking = Tracked,
    InTrackingFast = Tracked,
    freq = Tracked,
    HOLDOVER = Holdover,
    HoldOver = Holdover,
    HOLD_OVER = Holdover,
    omHoldOver = Holdover,
    eOPMODE_HOLDOVER = Holdover,
    eOperatingMode_Holdover = Holdover,
    hold = Holdover,
    LOCKED = Holdover,
    SQUELCHED = Squelched,
    omSquelched = Squelched,
    eOperatingMode_Squelch = Squelched,
    SelfTest = Squelched,
    eOPMODE_SELF_TUNE = Squelched,
    miniHoldOver = Squelched,
    START_UP = Squelched,
    UNLOCKED = Squelched,
    Auto = Automatic,
    AUTO = Automatic,
    eOPMODE_AUTOMATIC = Automatic,
    FREERUN = FreeRun,
    FreeRunning = FreeRun,
    NA = Na,
    eOPMODE_NA = Na,
    Unknown = Na,
    unknown = Na,
    INVALID = Na,
    IDLE = Na,
    Off = Na
}

public enum eOutputSignalType
{
	OneMhzSinus = 0,
	FiveMhzSinus = 1,
    TenMhzSinus = 2,
    TenMhzLVCMOS = 3,
    OnePPS = 4,
    E1 = 5,
    TwoZeroFortyHeightMhzSinus = 6,
    TwoZeroFortyHeightMhzSinusLVCMOS = 7,
    DDS = 8,
    OneHundredKhzTTL = 9,
    OneMhzTTL = 10,
    FiveMhzTTL = 11,
    TenMhzTTL = 12,
    Tod = 13,
    Na = 14,
    // The parts' names for the same signals.
    PPS = OnePPS,
    Pps = OnePPS,
    PULSE_1PPS = OnePPS,
    LVCmos1PPS = OnePPS,
    eOutputSignalType_1Pps = OnePPS,
    ost_1_PPS = OnePPS,
    OPEN_DRAIN = OnePPS,
    Tod1_PPS = OnePPS,
    PPS_SIGNAL = OnePPS,
    Sine5MHz = FiveMhzSinus,
    eOutputSignalType_5Mhz = FiveMhzSinus,
    Sine10MHz = TenMhzSinus,
    Sine10M = TenMhzSinus,
    S_10MHZ = TenMhzSinus,
    eOutputSignalType_10Mhz = TenMhzSinus,
    ost_10_MHz_Sinus = TenMhzSinus,
    SINEWAVE = TenMhzSinus,
    Tod10_SINUS = TenMhzSinus,
    HqF_G703_10MHz = TenMhzSinus,
    FREQ_SINUS_SIGNAL = TenMhzSinus,
    LVCmos10M = TenMhzLVCMOS,
    LVCMOS_10MHZ = TenMhzLVCMOS,
    eOutputSignalType_10MhzLVCMOS = TenMhzLVCMOS,
    ost_10_MHz_LVCMOS = TenMhzLVCMOS,
    TTL_LVCMOS = TenMhzLVCMOS,
    Tod10_LVCMOS = TenMhzLVCMOS,
    E1_G703 = E1,
    HqFBal_1M2048K_G703 = TwoZeroFortyHeightMhzSinus,
    Tod2048_SINUS = TwoZeroFortyHeightMhzSinus,
    Tod2048_LVCMOS = TwoZeroFortyHeightMhzSinusLVCMOS,
    FreqMultipleOf10kHz = DDS,
    F3100kHz = OneHundredKhzTTL,
    KHz100 = OneHundredKhzTTL,
    F31MHz = OneMhzTTL,
    MHz1 = OneMhzTTL,
    F35MHz = FiveMhzTTL,
    MHz5 = FiveMhzTTL,
    F310MHz = TenMhzTTL,
    MHz10 = TenMhzTTL,
    FREQ_LVTTL_SIGNAL = TenMhzTTL,
    None = Na,
    Unavailable = Na,
    eOutputSignalType_NotFound = Na
}

public enum eRTUValidMeasur
{
    Overflow = 0,
    Valid = 1,
    Na = 2,
    // An overflowed slip count is shown as invalid (">").
    Invalid = Overflow,
    INVALID = Overflow
}

public enum eFrame
{
	D4 = 0,
	ESF = 1,
	CAS = 2,
	CCS = 3,
	None = 4,
    /// <summary>
    /// Crc4 lives in this enum even though CRC4 is also passed as a separate eOnOff.
    /// </summary>
    Crc4 = 5,
    Na = 6,
    // The parts' names for the same framings: the E1 multiframe is CAS, multiframe with CRC is
    // Crc4, FAS is listed as CAS, SF is the T1 superframe D4.
    Frame_D4 = D4,
    SF = D4,
    Frame_Esf = ESF,
    Cas = CAS,
    FAS = CAS,
    MFF = CAS,
    Ccs = CCS,
    NONE = None,
    Unframe = None,
    CRC4 = Crc4,
    MFFCRC = Crc4,
    NA = Na,
    UNDEF = Na
};

public enum eCode
{
	AMI = 0,
	HDB3 = 1,
	B8ZS = 2,
	Na = 3,
	// The parts' names for the same line codes; type 1, 2 and 3 are sent as A, H and B.
	Code_Ami = AMI,
	Type1 = AMI,
	DirectoryNumber = AMI,
	HighDensityBipolarN = HDB3,
	Type2 = HDB3,
	Code_B8Zs = B8ZS,
	B8Zs = B8ZS,
	BinarlyEightZeroSubstitution = B8ZS,
	Type3 = B8ZS,
	NONE = Na,
	UNDEF = Na,
	INVALID = Na,
	eCode_NotFound = Na
};



public enum ePageOrientation
{
	NA= 0,
    Portrait= 1,
    Landscape= 2
};

/// <summary>
/// Each value equals its rate, so a cast to int gives the rate, for example 9600; Na is 0.
/// </summary>
public enum eBaudRate
{
	Na = 0,
	Bauds4800 = 4800,
	Bauds9600 = 9600,
	Bauds19200= 19200,
	Bauds28800= 28800,
	Bauds38400= 38400,
	Bauds57600= 57600,
	// The parts' names for the same rates.
	Baud_9600 = Bauds9600,
	Baud_19200 = Bauds19200,
	Baud_28800 = Bauds28800,
	Baud_38400 = Bauds38400,
	Baud_57600 = Bauds57600
};

public enum eDownloadStep
{
	DownloadOn = 0,
	Synchronising = 1,
	ErasingFlash = 2, 
	BootLoader = 3,
	Firmware = 4,
	EndDownload = 5,
	SelectionOfUP = 6, 
	SelectionOfClockMode = 7,
	SelectionOfBaudRate = 8,
	ProgrammationMode = 9,
	FinishFlash=10,
    VerifyFlash=11,
    ReadClockSettings = 12,
    DownloadClockSettings = 13,
    Na = 14,
    // The parts' names for the same steps.
    eInitDownload = DownloadOn,
    synchro = Synchronising,
    eDS_Synchro = Synchronising,
    SynchronizeForDownload = Synchronising,
    BOOT_ERASE_FLASH = ErasingFlash,
    EraseFlash = ErasingFlash,
    eDS_Erase = ErasingFlash,
    eDS_BootDownload = BootLoader,
    DW_DSP = Firmware,
    PSU = Firmware,
    DownloadFirmware = Firmware,
    eDS_FwDownload = Firmware,
    eProgramTarget = Firmware,
    end = EndDownload,
    Finish = EndDownload,
    DOWNLOAD_FINISH = EndDownload,
    eDS_Disconnect = EndDownload,
    SelectionOfClock = SelectionOfClockMode,
    eChangeBaudRate = SelectionOfBaudRate,
    SetProgrammationMode = ProgrammationMode,
    SetProgrammationModeFinished = FinishFlash,
    RD_CLOCK_SETTING = ReadClockSettings,
    DW_CLOCK_SETTING = DownloadClockSettings,
    eNone = Na,
    eDS_DownloadError = Na
};

public enum eDownloadType
{
	DSP = 0,
	FPGA = 1,
    FPGAExpansion = 2,
    Clock = 3,
    Settings = 4,
    PsuApplication = 5,
    PsuBootloader = 6,
    Na = 7,
    LICENSE_FILE = 8,
    // The parts' names for the same types: the clock settings are the PARAMS download, the
    // application and boot loader of an S3 file are the PSU's.
    Bootloader = PsuBootloader,
    Application = PsuApplication,
    eEntreTout = DSP,
    FPGAEXT = FPGAExpansion,
    FPGA_EXP = FPGAExpansion,
    CLOCK_SETTING = Settings,
    PARAMS = Settings,
    PSU_APP = PsuApplication,
    PSU_LOADER = PsuBootloader
};



/// <summary>
/// Na is 0, so a default value means no status.
/// </summary>
public enum eConnectionStatus
{
    NA = 0,
	Alive = 1,
	Recovering = 2,
	Lost = 3,
};

public enum eLedState
{
    Off = 0,
    Red = 1,
    BlinkRed = 2,
    Green = 3,
    BlinkGreen = 4,
    RedGreen = 5,
    Orange = 6,
    BlinkOrange = 7,
    Na = 8,
    /// <summary>
    /// LED states the parts tell apart from the colours above: alarm severities shown by a
    /// blinking LED, two-colour LEDs, the steady orange and red of the 3230B (whose own "Orange"
    /// and "Red" blink), the blue/red IN and OUT LED of the 4500 without GPS, a plain flashing LED.
    /// </summary>
    Critical = 9,
    Major = 10,
    Minor = 11,
    Warning = 12,
    Indeterminate = 13,
    Starting = 14,
    RedOrange = 15,
    GreenOrange = 16,
    GreenRed = 17,
    Solid_Orange = 18,
    Solid_Red = 19,
    IN_BLUE = 20,
    IN_RED = 21,
    OUT_BLUE = 22,
    OUT_RED = 23,
    INOUT_BLUE = 24,
    INOUT_RED = 25,
    BLINK = 26,
    FLASHING = 27,
    // The parts' names for the same states (yellow is the orange LED).
    OFF = Off,
    LED_OFF = Off,
    lsOFF = Off,
    eLedState_Off = Off,
    Solid_Off = Off,
    None = Off,
    blackSteady = Off,
    blackBlink = Off,
    OffUnequipped = Off,
    Disabled = Off,
    RED = Red,
    RED_ON = Red,
    RED_LIGHT = Red,
    RedOn = Red,
    RedFixed = Red,
    lsRed = Red,
    redSteady = Red,
    CriticalState = Red,
    SERVICE = Red,
    eLedState_CriticalFixed = Red,
    AlarmCritical = Red,
    Alarm = Red,
    InAlarm = Red,
    eLedState_UNLOCK = Red,
    RED_BLINKING = BlinkRed,
    RED_FLASH = BlinkRed,
    RedFlash = BlinkRed,
    redBlink = BlinkRed,
    lsBlinkingRed = BlinkRed,
    RedBlinkmode = BlinkRed,
    BLACK_RED = BlinkRed,
    BLINK_R_A_ = BlinkRed,
    NotAckAlarm = BlinkRed,
    GREEN = Green,
    GREEN_ON = Green,
    GREEN_LIGHT = Green,
    GreenOn = Green,
    GreenFixed = Green,
    lsGreen = Green,
    greenSteady = Green,
    Solid_GreenYellow = Green,
    OK = Green,
    NORMAL = Green,
    eLedState_OK = Green,
    On = Green,
    GG = Green,
    eLedState_TRACKING = Green,
    GREEN_BLINKING = BlinkGreen,
    GREEN_FLASH = BlinkGreen,
    GreenFlash = BlinkGreen,
    greenBlink = BlinkGreen,
    lsBlinkingGreen = BlinkGreen,
    GreenBlinkmode = BlinkGreen,
    BLACK_GREEN = BlinkGreen,
    BLINK_G_Y_ = BlinkGreen,
    GreenYellow = BlinkGreen,
    eLedState_OKBlinking1Hz = BlinkGreen,
    eLedState_SELF_TUNE = BlinkGreen,
    REDGREEN_BLINKING = RedGreen,
    lsRedGreen = RedGreen,
    RedGreenBlinkmode = RedGreen,
    BLINK_RED_OR_BLINK_GREEN = RedGreen,
    BLINK_R_S_ = RedGreen,
    Standby_GreenYellow_Red = RedGreen,
    eLedState_CriticalFlashing2Colors = RedGreen,
    RG = RedGreen,
    GR = RedGreen,
    ORANGE = Orange,
    ORANGE_ON = Orange,
    ORANGE_LIGHT = Orange,
    OrangeFixed = Orange,
    lsOrange = Orange,
    YELLOW = Orange,
    YellowOn = Orange,
    yellowSteady = Orange,
    eLedState_MajorFixed = Orange,
    AlarmMajor = Orange,
    AckAlarm = Orange,
    eLedState_HOLDOVER = Orange,
    YY = Orange,
    ORANGE_BLINKING = BlinkOrange,
    ORANGE_FLASH = BlinkOrange,
    YELLOW_BLINKING = BlinkOrange,
    YellowFlash = BlinkOrange,
    yellowBlink = BlinkOrange,
    lsBlinkingOrange = BlinkOrange,
    OrangeBlinkmode = BlinkOrange,
    BLACK_YELLOW = BlinkOrange,
    BLINK_R_O_ = BlinkOrange,
    eLedState_INITIALIZATION = BlinkOrange,
    eLedState_WARM_UP = BlinkOrange,
    NA = Na,
    eLedState_NA = Na,
    LED_INVALID = Na,
    Unavailable = Na,
    UNKNOWN = Na,
    Unknown = Na,
    unknown = Na,
    EXTRACTED = Na,
    CriticalAlarm = Critical,
    CRITICAL = Critical,
    eLedState_CriticalFlashing = Critical,
    AlarmCriticalRed = Critical,
    MajorAlarm = Major,
    MAJOR = Major,
    eLedState_MajorFlashing = Major,
    AlarmMajorRed = Major,
    MinorAlarm = Minor,
    MINOR = Minor,
    eLedState_MinorFlashing = Minor,
    WarningAlarm = Warning,
    WARNING = Warning,
    INDETERMINATE = Indeterminate,
    Restart = Starting,
    RED_AND_YELLOW = RedOrange,
    RedYellow = RedOrange,
    RED_ORANGE_BLINKING = RedOrange,
    OrangeRed = RedOrange,
    RY = RedOrange,
    YR = RedOrange,
    GY = GreenOrange,
    YG = GreenOrange
}


/// <summary>
/// The order of the values does not follow severity.
/// </summary>
public enum Severity
{
    NA = 0,
    ND = 1,
    CR = 2,
    MJ = 3,
    MN = 4,
    WR = 5,
    CL = 6,
    NR = 7,
    /// <summary>
    /// Severities the parts name in their default alarm lists; distinct values so that their
    /// text (ToString, shown and coloured by AlarmInfo) stays the name given.
    /// </summary>
    ALARM = 8,
    WARNING = 9,
    INDETERMINATE = 10
};




public enum eFreqType
{
    Mhz = 0,
    MbitE1 = 1,
    MBitDS1 = 2,
    Pps = 3,
    OneMhz = 4,
    FiveMhz = 5,
    TenMhz = 6,
    OneHundredKhz = 7,
    kHz2048 = 8,
    Na = 9,
    // The parts' names for the same types: a plain frequency input is Mhz, Mbit and Kbit are the
    // E1 and DS1 bit rates.
    FREQ = Mhz,
    Classic = Mhz,
    Frequency10M = Mhz,
    FR = Mhz,
    BITS = Mhz,
    eStandardFreq = Mhz,
    eFreqType_Norm = Mhz,
    E1 = MbitE1,
    Mbit = MbitE1,
    DS1 = MBitDS1,
    Ds1 = MBitDS1,
    Kbit = MBitDS1,
    PPS = Pps,
    PP = Pps,
    FREQ_1PPS = Pps,
    FREQ_1MHZ = OneMhz,
    MHz1 = OneMhz,
    FREQ_5MHZ = FiveMhz,
    MHz5 = FiveMhz,
    FREQ_10MHZ = TenMhz,
    MHz10 = TenMhz,
    FREQ_100KHZ = OneHundredKhz,
    KHz100 = OneHundredKhz,
    NA = Na,
    INVALID = Na,
    eFreqType_NotFound = Na
}


/// <summary>
/// Unlike most enums here, there is no Na value; Unk is 6.
/// </summary>
public enum eFreq
{
    kHz64 = 0,
    kHz1544 = 1,
    kHz2048 = 2,
    MHz5 = 3,
    MHz10 = 4,
    PPS = 5,
    Unk = 6,
    kHz100 = 7,
    MHz1 = 8,
    MHz25 = 9,
    MHz50 = 10,
    /// <summary>
    /// 10 kHz, which part 015 names.
    /// </summary>
    kHz10 = 11,
    eFreq10kHz = kHz10,
    // The parts' names for the same frequencies.
    Freq64 = kHz64,
    kbit64 = kHz64,
    eFreq64Khz = kHz64,
    eFreq_64kHz = kHz64,
    Khz64 = kHz64,
    _64 = kHz64,
    FREQ_64_KHZ = kHz64,
    SIXTY_FOUR_KHZ = kHz64,
    Freq1544 = kHz1544,
    kbit1544 = kHz1544,
    eFreq1544Khz = kHz1544,
    eFreq_1544kHz = kHz1544,
    Frequency1544K = kHz1544,
    Mega1_544Hz = kHz1544,
    _1_544 = kHz1544,
    FREQ_1544_KHZ = kHz1544,
    ONE_POINT_FIVE_FORTY_FOUR_MHZ = kHz1544,
    Freq2048 = kHz2048,
    kbit2048 = kHz2048,
    eFreq2048Khz = kHz2048,
    eFreq_2048kHz = kHz2048,
    Frequency2M = kHz2048,
    Mega2_048Hz = kHz2048,
    _2_048 = kHz2048,
    FREQ_2048_KHZ = kHz2048,
    TWO_MHZ = kHz2048,
    Freq5M = MHz5,
    Hz5M = MHz5,
    eFreq5Mhz = MHz5,
    eFreq_5MHz = MHz5,
    Frequency5M = MHz5,
    Mega5 = MHz5,
    _5_000_000 = MHz5,
    FIVE_MHz = MHz5,
    FIVE_MHZ = MHz5,
    Freq10M = MHz10,
    Hz10M = MHz10,
    eFreq10Mhz = MHz10,
    eFreq_10MHz = MHz10,
    Frequency10M = MHz10,
    Mega10 = MHz10,
    _10_000_000 = MHz10,
    TEN_MHz = MHz10,
    TEN_MHZ = MHz10,
    Pps = PPS,
    ONE_PPS = PPS,
    Unknown = Unk,
    INVALID = Unk,
    eFreq_NotFound = Unk,
    eFreq_NotAvailable = Unk
}

public enum eQuality
{
	PRC = 0,
	SSU_A = 1,
	SSU_B = 2,
	SEC = 3,
	UNK = 4,
	DNU = 5,
    NONE = 6,
    Na = 7,
    // The parts' names for the same quality levels.
    Prc = PRC,
    SSUA = SSU_A,
    SsuA = SSU_A,
    SSUB = SSU_B,
    SsuB = SSU_B,
    Sec = SEC,
    Unknown = UNK,
    DoNotUse = DNU,
    None = NONE,
    NotDefined = NONE,
    NA = Na
}



public enum ePrivProtocol
{
    DES = 0,
    AES = 1,
    Na = 2,
    None = Na
}

public enum eAuthProtocol
{
    MD5 = 0,
    SHA = 1,
    Na = 2,
    None = Na
}



public enum eATDCStatus
{
    ATDC_READY = 0,			    
    ATDC_NOT_READY = 1,		    
    ATDC_ACQ_IN_PRGS = 2,	    
    ATDC_ACQ_FAILED = 3,		
    ATDC_NOT_INITIALIZED = 4,	
    Na = 5,
    // The parts' names for the same states.
    READY = ATDC_READY,
    Ready = ATDC_READY,
    NOT_READY = ATDC_NOT_READY,
    NotReady = ATDC_NOT_READY,
    ACQ_IN_PROGRESS = ATDC_ACQ_IN_PRGS,
    Acquiring = ATDC_ACQ_IN_PRGS,
    ACQ_FAILED = ATDC_ACQ_FAILED,
    AcquisitionFailed = ATDC_ACQ_FAILED,
    NOT_INITIALIZED = ATDC_NOT_INITIALIZED,
    NotInitialized = ATDC_NOT_INITIALIZED
}

/// <summary>
/// None is -1, so the valid codes start at 0.
/// </summary>
public enum eNTPServerStatus
{
	None = -1,
	Startup = 0,
	NeverSync = 1,
	Failure = 2,
	Locked = 3,
	IndStChange = 4,
	Autonomous = 5,
	AutoAlarm = 6,
	Tracking = 7,
	Rescaling = 8,
	FreeRun = 9,
	PowerReturn = 10,
	IN1Lost = 11,
	IN2Lost = 12,
	IN1SyncAgain = 13,
	IN2SyncAgain = 14,
    Na = 15,
    // The statuses of the 5201/5230 NTP server (codes 0 to 14 of its status answer).
    Ok = Locked,
    Working = Locked,
    Stratum1 = Locked,
    LocalClockExceededStratum15 = 16,
    LocalClockDriftRateTooHigh = 17,
    LocalClockComponentFailure = 18,
    LocalClockFilterBandFailed = 19,
    LocalClockRAMFailure = 20,
    LocalClockROMFailure = 21,
    LocalClockProcessorFailure = 22,
    LocalClockOscillatorFailure = 23,
    LocalClockDDSFailure = 24,
    RA9DCHP12VFailure = 25,
    InternalIPMismatch = 26,
    ORS2SFailure = 27,
    CPSFailure = 28,
    GPSFailure = 29,
    Unknown = Na
}


public enum eEthernetMode
{
    MANUAL = 0,
    AUTO = 1,
    Na = 2
}

public enum eEthernetDuplex
{
    HALF = 0,
    FULL = 1,
    Na = 2
}

public enum eNTPEthernetLinkStatus
{
    UP = 0,
    DOWN = 1,
    Na = 2,
    Up = UP,
    Down = DOWN,
    Unknown = Na
}

/// <summary>
/// The values are bit flags, so they combine; for example AUTODETECT | TCP gives 0x41. The short
/// type leaves room for flags up to bit 15.
/// </summary>
[Flags()]
public enum eCustomId : short
{
    NONE = 0x00,
    AUTODETECT = 0x01,
    DSPSN = 0x02,
    EUDICS = 0x04,
    PROD = 0x08,
    MONITOR = 0x10,
    DEBUG = 0x20,
    TCP = 0x40,
    TCP_FROM_RS232 = 0x80,
    UMI = 0x100,
    CTRLV3 = 0x200
}

}
