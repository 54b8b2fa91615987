/*
 * Declares the store of GNSS data. Position, UTC offset, PPS values, elevation mask, TOD state and
 * constellation mode are written through bool-returning setters and mostly read back through
 * get-only properties. Satellites come in two record shapes: V1 (doppler, status, noise, tracking
 * mode) and V2 (signal noise, health). Their lists have Clear and Add methods and are read either
 * by index through the Get...Info methods or whole through the List properties. UTC offset
 * handlers register through an Add/Remove pair rather than an event.
 */
using System;
using System.Collections.Generic;

namespace CYMETRA
{
    public delegate void UTCOffsetChangedEventHandler(object sender, UtcEventArgs e);

    public interface IGpsInfos
    {
        void UpdateUTCOffset();
        void AddUTCOffsetChangedEventHandler(UTCOffsetChangedEventHandler handler);
        void RemoveUTCOffsetChangedEventHandler(UTCOffsetChangedEventHandler handler);

        void ClearAllVisibleSatellites();
        void ClearAllTrackedSatellites();

        bool AddVisibleSatelliteV1(int id, int doppler, int elevation, int azimuth, string status);
        bool AddTrackedSatelliteV1(int id, int noise, string trackingMode);

        bool AddVisibleSatelliteV2(int id, int elevation, int azimuth, int signalNoise, string health);
        bool AddTrackedSatelliteV2(int id);

        bool SetNbVisibleSat(int nb);
        bool SetNbTrackedSat(int nb);

        bool SetLatitude(string lat);
        bool SetLongitude(string lon);
        bool SetAltitude(int alt);
        bool SetUTCOffsetPositive(bool pos);
        bool SetUTCOffsetHour(int hr);
        bool SetUTCOffsetMinute(int min);
        bool SetElevationMask(int elev);
        bool SetPPSUserOffset(int val);
        bool SetPPSCableDelay(int val);
        bool SetPPSCorrection(int val);
        bool SetTodState(eAdmState state);
        bool SetMode(eGPSMode mode);

        eGPSMode Mode { get; }

        void GetInfoGPS(out int nbVisSat, out int nbTraSat, out string latitude, out string longitude, out int altitude, out DateTime date);
        /// <summary>
        /// Both values are out parameters, so the caller gets a date together with a flag for GPS
        /// validity, and neither needs setting before the call.
        /// </summary>
        void GetDateTime(out DateTime date, out bool hasValidGPSTime);

        int NbVisibleSat { get; }
        int NbTrackedSat { get; }
        string Latitude { get; }
        string Longitude { get; }
        int Altitude { get; }
        bool HasValidGPSDateAndTime { get;
            set;
        }
         bool UTCOffsetPositive { get; }
        int UTCOffsetHour { get; }
        int UTCOffsetMinute { get; }

        /// <summary>
        /// The out order here is azimuth then elevation, while AddVisibleSatelliteV1 takes
        /// elevation then azimuth; the V2 pair has the same swap, so positional callers must follow
        /// each signature. Every out is assigned on normal return, including when false comes back.
        /// </summary>
        bool GetVisibleSatInfoV1(int index, out int id, out int doppler, out int azimuth, out int elevation, out string status);
        bool GetTrackedSatInfoV1(int index, out int id, out int noise, out string trackingMode);

        bool GetVisibleSatInfoV2(int index, out int id, out int azimuth, out int elevation, out int signalNoise, out string health);
        
        int GetNbVisibleSat();
        int GetNbTrackedSat();

        bool IsSatellitesTrackedV1(int id);
        bool IsSatellitesTrackedV2(int id);

        List<int> IDVisSat { get; }
        List<int> Doppler { get; }
        List<int> Azimuth { get; }
        List<int> Elevation { get; }
        List<string> Status { get; }

        List<int> SignalNoise { get; }
        List<string> Health { get; }

        List<int> IDTraSat { get; }
        List<string> TrackingMode { get; }

        List<int> Noise { get; }

        int ElevationMask { get; }
        int PPSUserOffset { get; }
        int PPSCableDelay { get; }
        int PPSCorrection { get; }
        eAdmState TodState { get; }
    }
}
