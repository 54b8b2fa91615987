/*
 * Declares the command set a 3300-family device connection offers on top of ICommonMib, plus the
 * enums, struct and delegates that these commands and their callers share. Most members return a
 * CmdResult, so callers check it the way UserForm does, with HasError and Message. A few members
 * report through bool results and out parameters instead, such as the download members and
 * RetrieveScanData. Members are grouped by area: monitoring, users, IP and VLAN, PPS, LCD and
 * buzzer, NTP and DST, inventory and restart, power and alarms, download, TELU and SSM, SNMP,
 * scans and syslog.
 */
using System;
using System.Collections.Generic;
using CYMETRA;

namespace Logical3300Family
{
   /// <summary>
   /// Anything UserForm reads from its mib but that is not declared here, such as LoggedUser and
   /// Model, must come from ICommonMib. Adding a member here forces every implementer to add it
   /// too.
   /// </summary>
   public interface ITorvalix33xxMib : ICommonMib
   {
      /// <summary>
      /// A plain bool property rather than a CmdResult, unlike most members.
      /// </summary>
      bool WasMonitoringEnabled { get; }

      void InitiateMonitoringAcquisition();
      CmdResult ClearAllMonitoring();
      CmdResult RetrieveNbMonitoringRecord();
      CmdResult RetrieveMonitoringRecordInfo( int record );
      /// <summary>
      /// process defaults to true, so callers that omit it get the processing path. Passing false
      /// is the only way to skip it.
      /// </summary>
      CmdResult RetrieveMonitoringRecordPacket( int record, int packet, bool process = true );
      /// <summary>
      /// Returns the lines read from the given bloc as a list, and passes the last record id back
      /// through lastId.
      /// </summary>
      List<string> RetrieveMonitoringFlash( int bloc, int startRecord, out int lastId );
      CmdResult RetrieveMonitoring();
      /// <summary>
      /// Returns both a CmdResult and a text error through the out parameter, so callers may need
      /// to check both.
      /// </summary>
      CmdResult SendMonitoring( bool enable, int period, string filePath, out string error );
      CmdResult SendMonitoringCommand( bool enable, out string error );

      CmdResult RetrieveUserList();
      CmdResult AddUser( string username, string password, eUserAuthority authority );
      CmdResult RemoveUser( string username );
      /// <summary>
      /// UserForm calls this only in change mode, after the new password has passed the rules, the
      /// current password is not blank, and the two differ.
      /// </summary>
      CmdResult ChangePassword( string username, string oldPassword, string newPassword );

      CmdResult SendIpConfig( string pIpAddress, string pGateway, string pNetMask );
      CmdResult RetrieveMACAddress();
      CmdResult SendMACAddress( string macaddress );
      CmdResult RetrieveIPAddress();
      CmdResult SendIPAddress( string address );
      CmdResult RetrieveIPNetMask();
      CmdResult SendIPNetMask( string address );
      CmdResult RetrieveIPGateway();
      CmdResult SendIPGateway( string address );
      CmdResult RetrieveDHCPMode();
      CmdResult SendDHCPMode( eOnOff mode );
      CmdResult RetrieveDHCPInfo();
      /// <summary>
      /// The untagged flag and the tag number are sent together in one call.
      /// </summary>
      CmdResult SendVlanParameters( eOnOff untagged, int pTag );
      CmdResult RetrieveVlanParameters();

      CmdResult RetrievePPSInput();
      CmdResult SendPPSInputImpedance( eImpedance impedance );
      CmdResult SendPPSInputPolarity( ePolarity polarity );
      /// <summary>
      /// For the PPS output members, the int picks which output is addressed.
      /// </summary>
      CmdResult SendPPSOutputPolarity( int output, ePolarity polarity );
      CmdResult SendPPSOutputDelay( int output, int delay );
      CmdResult SendPPSOutputWidth( int output, int width );
      CmdResult RetrievePPSOutput( int output );
      CmdResult SendPPSOutputSquelch( int output, eOnOff squelch );
      CmdResult RetrieveAccuracy();
      CmdResult RetrieveAltitude();
      CmdResult SendAccuracy( int accuracy );
      CmdResult SendAltitude( float pAltitude );
      CmdResult ClearAccuracyEvent();
      CmdResult SyncPPSOnInput();
      CmdResult SendPPSInputAdmState( eOnOff admState );

      CmdResult SendOutputSquelch( int output, eOnOff squelch );
      CmdResult SendBuzzer( eBuzzer buzzer );
      CmdResult RetrieveBuzzer();
      CmdResult RetrieveOutputSquelch( int output );
      CmdResult RetrieveLCDLowBrightnessDelay();
      CmdResult SendLCDLowBrightnessDelay( int delay );
      CmdResult RetrieveLCDPowerOffDelay();
      CmdResult SendLCDPowerOffDelay( int delay );
      CmdResult RetrieveLCDMaxBrightness();
      CmdResult SendLCDMaxBrightness( int percent );
      CmdResult RetrieveLCDMinBrightness();
      CmdResult SendLCDMinBrightness( int percent );
      CmdResult RetrieveLCDPowerOff();
      CmdResult SendLCDPowerOff( bool enable );
      CmdResult RetrieveNTPAddress( eNTPRole ntpRole );
      CmdResult SendNTPAddress( string address, eNTPRole ntpRole );

      CmdResult RetrieveNTPActiveServer();
      CmdResult SwitchToNTPServer( eNTPRole switchTo );

      CmdResult RetrieveUTCOffset();
      /// <summary>
      /// The offset is split into separate hour and minute values rather than one total.
      /// </summary>
      CmdResult SendUTCOffset( int hour, int min );
      CmdResult RetrieveNTPAdmState();
      CmdResult SendNTPAdmState( eSTATUS status );
      CmdResult RetrieveNTPUpdateDelay();
      CmdResult SendNTPUpdateDelay( int delay );
      CmdResult SyncNTP();

      CmdResult RetrieveDSTAll();
      CmdResult SendDSTAdmState( eSTATUS status );
      CmdResult SendDSTAll( DST dst );

      /// <summary>
      /// Takes Connector33xx.eInventory, not the eInventoryType3300 or eInventoryType3350 enums
      /// declared below.
      /// </summary>
      CmdResult RetrieveInventory( Connector33xx.eInventory card, string neName );
      CmdResult RetrieveShelfRelease();
      CmdResult RetrieveShelfBuild();
      CmdResult RetrieveStandby();
      CmdResult Restart();
      CmdResult RestartFactory();
      CmdResult RestartCesiumCore();
      CmdResult SendStandby( bool enable );

      CmdResult RetrievePSUAdmState( int num );
      CmdResult SendPSUAdmState( int num, bool enable );

      CmdResult RetrieveBatteryState();
      CmdResult RetrieveAlarmHistory();
      CmdResult RetrieveAlarmInfo();

      CmdResult RetrieveDateTime();
      CmdResult SendDateTime( DateTime timestamp );

      /// <summary>
      /// Start, SendPacket and FinalizeDownload report success as a bool and give details through
      /// out parameters. FinalizeDownload's detail is a CmdResult; the other two give a string
      /// error.
      /// </summary>
      bool SendStartDownload( string lStrType, uint nbPacket, uint crc, out string error );
      bool SendPacket( Packet packet, out string error );
      bool FinalizeDownload( eDownloadAppType type, out CmdResult cmdResult );

      CmdResult RetrieveTELUBitsConfig( int output );
      /// <summary>
      /// Every argument after freqType has a default. Strings default to "NA", the eOnOff flags to
      /// NA, idleCode to 0 and sabit to null, so callers pass only what they set.
      /// </summary>
      CmdResult SendTELUBitsConfig( int output, string freqType,
          string code = "NA", string frame = "NA", eOnOff ais = eOnOff.NA, int idleCode = 0,
          eOnOff crc4 = eOnOff.NA, List<eOnOff> sabit = null, string ssmbit = "NA" );
      CmdResult RetrieveSSM();
      CmdResult RetrieveSSMDefaultQL();
      CmdResult SendSSM( SSM ssm );
      CmdResult RetrieveTELUFreq();
      CmdResult SendTELUFreq( string freq );
      CmdResult RetrieveTELUSquelch( int output );
      CmdResult SendTELUSquelch( int output, eOnOff sq );

      CmdResult CreateSNMPCommunity( string name, eAccessType accessType );
      CmdResult DeleteSNMPCommunity( string name );
      CmdResult RetrieveSNMPCommunityList();

      CmdResult CreateSNMPTargetAddress( string name, string address, string param );
      CmdResult DeleteSNMPTargetAddress( string name );
      CmdResult RetrieveSNMPTargetAddressList();

      CmdResult CreateSNMPTargetEntry( SNMPTargetEntry entry );
      CmdResult DeleteSNMPTargetEntry( string name );
      CmdResult RetrieveSNMPTargetEntryList();

      CmdResult CreateSNMPUser( string name, eAccessType accessType, eSecLevel seclevel,
          eAuthProtocol authprotocol, string authkey, ePrivProtocol privprotocol, string privkey );
      CmdResult DeleteSNMPUser( string name );
      CmdResult RetrieveSNMPUserList();

      CmdResult RetrieveSNMPAdmState();
      CmdResult SendSNMPAdmState( eAdmState admState );

      CmdResult RetrieveScanInfo( eScanType type );
      /// <summary>
      /// The scanned value comes back through val. The CmdResult still has to be checked to know
      /// whether val is meaningful.
      /// </summary>
      CmdResult RetrieveScanData( eScanType type, int index, out double val );
      CmdResult RetrieveScanRFPowerInfo();

      CmdResult SendAlarmMaskNew( List<int> lstMasks );
      CmdResult SendAutoLogOut( string userName, int timeOut );
      CmdResult SendLockOut( string userName, UserLockout lockout );
      /// <summary>
      /// Takes only the user name, unlike SendLockOut, which also takes a UserLockout.
      /// </summary>
      CmdResult RestLockout( string userName );
      CmdResult SendClockID( string clockId );
      CmdResult SendSysLogServer( LogServer server );
      CmdResult RetrieveSysLogServer( int serverId );
      CmdResult RetrieveSysLogStatus( eSysLog logType );
      CmdResult SendSysLogStatus( eSysLog logType, eSTATUS logStatus );
      CmdResult RetrieveSysLogPeriod( eSysLog logType );
      CmdResult SendSysLogPeriod( eSysLog logType, int logPeriod );
   }

   /// <summary>
   /// NotSet is first, so it has the value 0 and is what default(eDownloadAppType) gives.
   /// </summary>
   public enum eDownloadAppType
   {
      NotSet,
      MgmtBootloader,
      MgmtApplication,
      CBUBootloader,
      CBUApplication,
      CBUFpga,
      CBUFpgav2,
      CBUFpga33xx,
      CBUFpga32xx,
      RFUFpga,
      PDUFpga,
      TELUFpga,
      TELUFpgaSettings,
   }

   /// <summary>
   /// The codes are set explicitly and are not in member order, so reordering or adding members
   /// never shifts the existing values.
   /// </summary>
   public enum eInventoryType3300
   {
      SYS = 0x01,
      CBU = 0x03,
      PDU = 0x04,
      RFU = 0x05,
      IPU = 0x08,
      PSU1 = 0x06,
      PSU2 = 0x07,
      BATU = 0x09,
      PPS = 0x0B,
      METU = 0x0A,
      MNGU = 0x0C,
      LCD = 0x0D,
      BPV = 0x02,
      ESTU = 0x0f
   }

   /// <summary>
   /// Shares most codes with eInventoryType3300. It adds TELU as 0x0E and has no BATU, METU or LCD,
   /// so a code valid in one enum may have no name in the other.
   /// </summary>
   public enum eInventoryType3350
   {
      SYS = 0x01,
      CBU = 0x03,
      PDU = 0x04,
      RFU = 0x05,
      IPU = 0x08,
      PSU1 = 0x06,
      PSU2 = 0x07,
      PPS = 0x0B,
      MNGU = 0x0C,
      TELU = 0x0E,
      BPV = 0x02,
      ESTU = 0x0f
   }

   public enum eClockState
   {
      Warmup,
      Locked,
      StandBy,
      Alarm,
      Na
   }
   /// <summary>
   /// IMP_50_OHM is 0, so an unset eImpedance field reads as IMP_50_OHM rather than Na.
   /// </summary>
   public enum eImpedance
   {
      IMP_50_OHM = 0,
      IMP_1_MOHM,
      Na
   }
   /// <summary>
   /// Runs from Monday = 1 to Sunday = 7. This differs from System.DayOfWeek, where Sunday is 0, so
   /// the two cannot be cast into each other directly.
   /// </summary>
   public enum eDayOfWeek
   {
      Monday = 1,
      Tuesday,
      Wednesday,
      Thursday,
      Friday,
      Saturday,
      Sunday
   }

   public enum eBatteryState
   {
      ChargeSuspend,
      ChargeInProgress,
      ChargeSleepMode,
      ChargeComplete,
      NoBattery,
      Extracted,
      Na
   }

   public enum eBuzzer
   {
      OnBattery,
      Off,
      Na
   }

   /// <summary>
   /// As a struct it is copied on assignment, and a default instance holds 0, the zero value of
   /// eModuleFamily, false and a null PDU_PN.
   /// </summary>
   public struct DownLoadModuleId
   {
      public int FPGAVersion;
      public eModuleFamily DeviceFamily;
      public bool LegacyCatalog;
      public string PDU_PN;
   }

   /// <summary>
   /// Event signatures used outside this file. The monitoring delegates take no arguments, while
   /// the other two follow the sender/args pattern.
   /// </summary>
   public delegate void DataReadEventHandler( object sender, ScanEventArgs e );
   public delegate void MonitoringInfoChangedEventHandler();
   public delegate void NextMonitoringEventHandler();
   public delegate void TCPSettingsChangedEventHandler( object sender, EventArgs e );
}
