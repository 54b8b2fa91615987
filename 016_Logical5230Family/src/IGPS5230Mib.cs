/*
 * Declares two window-key enumerations and the command interface that a 5230-family device MIB
 * exposes on top of ICommonMib. Every operation returns a CmdResult, and most form Retrieve/Send
 * pairs for one setting, some of them indexed by an input number.
 */
namespace Logical5230Family
{
  using CYMETRA;

  /// <summary>
  /// The first six members repeat eWindow5230Key in the same order, so ALARM_MASK_KEY through
  /// WTR_KEY have the same ordinal values (0 to 5) in both enums.
  /// </summary>
  public enum eWindow5201Key
  {
    ALARM_MASK_KEY,
    HBSQ_KEY,
    GPS_DETAILS_KEY,
    AUX_INPUT_CONFIG_KEY,
    INPUT_PRIORITY_KEY,
    WTR_KEY,
    OUTPUT_CONFIG_KEY,
    GNSS_MODE_KEY,
    NTP_KEY,
    NTP_DETAILS,
    GPS_FORCED_QUALITY_KEY,
    AUX_FORCED_QUALITY_KEY,
    OUT_FORCED_QUALITY_KEY,
    UNKNOWN_MAP_KEY,
    HOLDOVER_QUALITY_KEY,
    AUX_SSM_BIT_KEY,
    OUTPUT_SSM_BIT_KEY,
    
    Na   
  };

  public enum eWindow5230Key
  {
    ALARM_MASK_KEY,
    HBSQ_KEY,
    GPS_DETAILS_KEY,
    AUX_INPUT_CONFIG_KEY,
    INPUT_PRIORITY_KEY,
    WTR_KEY,
    Na
  }

  public interface IGPS5230Mib : ICommonMib
  {
    CmdResult RetrieveNTPKeys();
    CmdResult SendNTPKey(int number, string key);
    CmdResult RetrieveOutputSSMBit();
    CmdResult SendOutputSSMBit(eSaBit sa4, eSaBit sa5, eSaBit sa6, eSaBit sa7, eSaBit sa8);
    CmdResult RetrieveSSMMode();
    CmdResult SendSSMMode(eSSMMode mode);

    CmdResult RetrieveInputForcedQuality(int input);
    CmdResult SendInputForcedQuality(int input, eQuality quality);
    CmdResult RetrieveOutputForcedQuality();
    CmdResult SendOutputForcedQuality(eQuality quality);
    
    CmdResult RetrieveInputQuality(int input);    
    CmdResult RetrieveOutputQuality();

    CmdResult RetrieveInputSSMBit(int input);
    CmdResult SendInputSSMBit(int input, eSaInBit bit);
    /// <summary>
    /// UnknownMapQualityDetails uses this pair: after RetrieveUnknownMap returns without error it
    /// reads the value through Model.InOut.GetUnknownMapQuality, and SendUnknownMap writes the
    /// quality the user picked.
    /// </summary>
    CmdResult RetrieveUnknownMap();
    CmdResult SendUnknownMap(eQuality quality);
    CmdResult RetrieveHoldoverQuality();
    CmdResult SendHoldoverQuality(eQuality quality);
    CmdResult RetrieveInputCode(int input);
    CmdResult SendInputCode(int input, eFrame frame, eOnOff crc);

  }
}
