/*
 * Declares the device-facing contract: session identity (clock id, logged user, session id), the
 * detected family and processor, and a long run of Retrieve and Send commands that each return a
 * CmdResult. Retrieve methods hand back only that CmdResult, so any values they obtain are not
 * returned by the call itself. The data properties this interface exposes are reached through
 * Model, whose IModel hands out GPS, input/output, expansion, NTP and other sub-interfaces.
 * Polling is driven by StartPolling and StopPolling. Init progress and view updates use handler
 * add/remove pairs typed by two of the delegates declared here.
 */
using System;
using System.Collections.Generic;

namespace CYMETRA
{
    public delegate void LoadingPluginEventHandler(object sender, PluginEventArgs e);
    public delegate void InitProgressEventHandler(object sender, ProgressEventArgs e);
    public delegate void SpontaneousEventHandler(object sender, CommEventArgs e);
    public delegate void UpdateViewEventHandler(object sender, EventArgs e);
    public interface ICommonMib
    {
        /// <summary>
        /// Only these two notifications are C# events; init progress and view updates further down
        /// use explicit Add/Remove methods instead, so they don't support += and -=.
        /// </summary>
        event ComLostEventHandler ComLost;
        event ClockIdChangedEventHandler ClockIdChanged;


        string ClockId
        {
            get;
            set;
        }
        CurrentUser LoggedUser
        {
            get;
            set;
        }
        int SessionId
        {
            get;
            set;
        }

        bool IsPolling
        {
            get;
            set;
        }
        /// <summary>
        /// page is an out parameter, so an implementation must assign it before any normal return,
        /// even when the CmdResult reports failure; it may still be null.
        /// </summary>
        CmdResult ReadFlash(int address, out byte[] page);
        void Disconnect();
        IModel Model { get; }
        ICmdDescription CmdDescription { get; }
        List<eFreqType> GetAuxInputTypeList();
        int GetInitPercent();
        eUserMode UserMode { get; }
        CmdResult Restart(bool cold);
        bool IsCommunicationOK();
        eProcessorType ProcessorType
        {
            get;
            set;
        }
        bool IsEquipmentDetected
        {
            get;
            set;
        }
        int GetCmdVersion();


        /// <summary>
        /// Subscribing goes through method pairs rather than an event, so a caller must call the
        /// matching Remove method with the handler it added.
        /// </summary>
        void AddInitprogressEventHandler(InitProgressEventHandler handler);
        void RemoveInitprogressEventHandler(InitProgressEventHandler handler);
        void AddUpdateViewEventHandler(UpdateViewEventHandler handler);
        void RemoveUpdateViewEventHandler(UpdateViewEventHandler handler);
        /// <summary>
        /// Returns nothing, so a caller that needs to know the state afterwards asks
        /// IsInitFinished.
        /// </summary>
        void WaitInitFinished();
        bool IsInitFinished();



        /// <summary>
        /// Family and Variant are out parameters, so both are assigned on every normal return;
        /// IsMibFamily is the single-family test and SetMibFamilyAndVariant is the matching write.
        /// </summary>
        void GetMibFamily(out eModuleFamily Family, out string Variant);
        bool IsMibFamily(eModuleFamily Family);
        void SetMibFamilyAndVariant(eModuleFamily Family, string Variant);
        List<string> GetMibSupportedFunctionalities();
        void SetMibSupportedFunctionalities(List<string> list);
        string GetSupportedFamilyString();
        string GetDetectedFamilyString();

        
        CmdResult RetrieveModuleTypeAndFamily();
        CmdResult RetrieveSupportedFuntionalities();
        CmdResult RetrieveHBSQ();
        CmdResult RetrieveWTR();
        CmdResult RetrieveBaudRate();
        CmdResult RetrieveAntennaState();
        
        CmdResult RetrievePriorities();
        CmdResult RetrieveRTUState(int input);
        CmdResult RetrieveATDCStatus();
        CmdResult RetrieveIpConfig();
        CmdResult RetrieveTODState();
        
        CmdResult SendPriorities(int[] pri);
        CmdResult SendHBSQ(int HBSQ);
        CmdResult SendWTR(int WTR);
        /// <summary>
        /// The sign is carried by positive, apart from the hour and minute; IGpsInfos exposes the
        /// same three parts as UTCOffsetPositive, UTCOffsetHour and UTCOffsetMinute.
        /// </summary>
        CmdResult SendUTCOffset(bool positive, int hr, int min);
        CmdResult SendInventory(List<string> inv);
        CmdResult ClearWTR(int Input);
        CmdResult SendTau(int Tau);
        CmdResult SendDownload(bool Enable, eDownloadType type);
        /// <summary>
        /// gateway is a list because INetworkInfos holds several gateways (AddGateway, GetGateway
        /// by number, NbGateway).
        /// </summary>
        CmdResult SendIpConfig(string ownAddress, string netMask, List<string> gateway);



        CmdResult EnableTOD();
        CmdResult DisableTOD();


        ICMCom GetComm();

        /// <summary>
        /// C# binds optional values at the call site from the declared type, so a call through this
        /// interface gets the NeName default given here, whatever default an implementing class
        /// declares. IPolling.Start takes the same two parameters.
        /// </summary>
        void StartPolling(bool detectFunc, string NeName="");
        void StopPolling();

        CmdResult RetrieveAdmState(int input);
        CmdResult SendAdmState(int Input, eAdmState AdmState);
        
        /// <summary>
        /// The whole mask goes out as one array, while IModel reads and writes it one index at a
        /// time through GetAlarmMask and SetAlarmMask.
        /// </summary>
        CmdResult SendAlarmMask(eOnOff[] AlarmMask);

        CmdResult RetrieveAlarms();

        CmdResult RetrieveAlarmMask();

 
        CmdResult RetrieveInventory();

        CmdResult RetrieveInputConfig(int input);
        CmdResult RetrieveInputType(int input);
        CmdResult SendInputType(int input, eInputType type);
        /// <summary>
        /// Takes the same frequency type and line code pair that IInputOutputInfos.GetInputConfig
        /// hands back.
        /// </summary>
        CmdResult SendInputConfig(int input, eFreqType freqType, eCode code);

        CmdResult RetrieveConfiguration();
        CmdResult RetrieveOutputType(int output);

        CmdResult RetrieveOutputState();


        CmdResult RetrieveInfoGPS();
        CmdResult SendMode(eOperatingMode mode);
        CmdResult SendPPSCableDelay(int PPSCableDelay);
        CmdResult SendPPSUserOffset(int PPSUserOffset);
        

        CmdResult RetrieveInfoChan();
        CmdResult RetrieveInfoVisSat();
        CmdResult RetrieveElevationMask();
        CmdResult SendElevationMask(int Elevation);


        

        CmdResult RetrieveRTUInput(int input);
        CmdResult SendRTUInput(int input, eCode code);
        CmdResult RetrieveSlipErrorRate(int circuit);
        CmdResult SendSlipErrorRate(int circuit, eTimeBase time, int ser);
        CmdResult SendForceBypass(int circuit, eOnOff forced);
        CmdResult RetrieveRTUAdmState(int input);
        CmdResult SendRTUAdmState(int Input, eAdmState AdmState);
        
        void UpdatePollingProgress(int percent);

        CmdResult RetrieveStatus();
        CmdResult RetrieveSlipState(int circuit);
        CmdResult RetrieveBypass(int circuit);
        void SetInitFinished();
        CmdResult RetrieveOutputConfig(int cardNumber);
        /// <summary>
        /// Apart from cardNumber, these match the parameters of IInputOutputInfos.SetOutputConfig;
        /// RetrieveOutputConfig is keyed by the same card number.
        /// </summary>
        CmdResult SendOutputConfig(int cardNumber, eCode code, eFrame frame, eOnOff crc4, int idleCode);


        CmdResult RetrieveGnssMode();
        CmdResult SendGnssMode(eGPSMode mode);

        CmdResult RetrieveProductionOutputConfiguration();
        CmdResult SendProductionOutputConfiguration(eOutputSignalType[] type);

        CmdResult RetrieveIPAddress();
        CmdResult SendIPAddress(string address);

        CmdResult RetrieveIPNetMask();
        CmdResult SendIPNetMask(string address);

        CmdResult RetrieveIPGateway();
        CmdResult SendIPGateway(string address);

        CmdResult RetrieveDHCPMode();
        CmdResult SendDHCPMode(eOnOff mode);

        CmdResult RetrieveDHCPId();
        CmdResult SendDHCPId(string id);

        CmdResult RetrieveEthernetMode();
        CmdResult SendEthernetMode(eEthernetMode mode);

        CmdResult RetrieveEthernetSpeed();
        CmdResult SendEthernetSpeed(int speed);

        CmdResult RetrieveEthernetDuplex();
        CmdResult SendEthernetDuplex(eEthernetDuplex duplex);

        CmdResult SendNTPApplyChanges();

        CmdResult Login(string username, string password);
        CmdResult Logout();
        
    }

}
