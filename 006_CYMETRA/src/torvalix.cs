using System;

namespace CYMETRA
{
public enum eAccessType
{
    RO = 0,
    RW = 1,
    TO = 2,
    Na = 3
}

public enum eProcessorType
{
    H8_3337F = 0,
    H8S_2368F = 1,
    STAR = 2,
    SHARC = 3,
    STM32F4 = 4,
    Na = 5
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
    Na = 8
}

public enum eOutputState
{
    OK = 0,
    AL = 1,
    DISABLED = 2,
    Na = 3
}

public enum eAntennaState
{
    OK = 0,
    AL = 1,
    Na = 2
}

public enum eInputType
{
    GPS = 0,
    AUX = 1,
    Na = 2
}

public enum eAdmState
{
    Enable = 0,
    Disable = 1,
    Na = 2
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
    Na = 7
}


public enum eRTUOpState
{
    Ok = 0,
    Al = 1,
    Na = 2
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
}



/// <summary>
/// ON is 0 and OFF is 1, so a default eOnOff is ON.
/// </summary>
public enum eOnOff
{
    ON = 0,
    OFF = 1,
    NA = 2
}

public enum eGPSMode
{
    GPGL = 0,
    GP = 1,
    GL = 2,
    GPGLSB = 3,
    GPSB = 4,
    GLSB = 5,
    Na = 6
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
    Na = 8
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
    Na = 14
}

public enum eRTUValidMeasur
{
    Overflow = 0,
    Valid = 1,
    Na = 2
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
    Na = 6
};

public enum eCode
{
	AMI = 0,
	HDB3 = 1,
	B8ZS = 2,
	Na = 3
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
	Bauds57600= 57600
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
    Na = 14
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
    Na = 8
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
    NR = 7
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
    Na = 9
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
    Na = 7
}



public enum ePrivProtocol
{
    DES = 0,
    AES = 1,
    Na = 2
}

public enum eAuthProtocol
{
    MD5 = 0,
    SHA = 1,
    Na = 2
}



public enum eATDCStatus
{
    ATDC_READY = 0,			    
    ATDC_NOT_READY = 1,		    
    ATDC_ACQ_IN_PRGS = 2,	    
    ATDC_ACQ_FAILED = 3,		
    ATDC_NOT_INITIALIZED = 4,	
    Na = 5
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
    Na = 15	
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
    Na = 2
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
