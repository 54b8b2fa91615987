/*
 * Holds a snapshot of GPS receiver state (mode, position, UTC offset, satellite tables and PPS
 * settings) that other code fills through Set and Add methods and reads back through properties
 * and Get methods. Each scalar setter stores its value only when it differs from the current one
 * and returns whether it changed, so a caller can tell whether anything new arrived. Satellite
 * data sits in parallel lists where one index means one satellite. The V1 and V2 Add methods fill
 * different subsets of those lists, so one refresh should clear the lists and then use a single
 * variant. UTC offset changes reach listeners only when UpdateUTCOffset is called, through an
 * event shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace CYMETRA
{
    public class GpsInfos : IGpsInfos
    {
        /// <summary>
        /// Being static, this event is shared by every GpsInfos instance: a handler added through
        /// one instance is also called when any other instance raises it in UpdateUTCOffset, and it
        /// stays registered until it is removed.
        /// </summary>
        private static event UTCOffsetChangedEventHandler UTCOffsetChanged;

        private eGPSMode gpsMode;                  // coName=gpsMode, oid=.1.3.6.1.4.1.6247.2.39.1.2, type=egpsMode
        private int iNbVisibleSat;                 // coName=gpsNbVisibleSat, oid=.1.3.6.1.4.1.6247.2.39.1.5, type=TNbVisSat
        private int iNbTrackedSat;                 // coName=gpsNbTrackedSat, oid=.1.3.6.1.4.1.6247.2.39.1.6, type=TNbTraSat
        private String sLatitude;                 // coName=gpsLatitude, oid=.1.3.6.1.4.1.6247.2.39.1.7, type=SDisplayString
        private String sLongitude;                // coName=gpsLongitude, oid=.1.3.6.1.4.1.6247.2.39.1.8, type=SDisplayString
        private int iAltitude;                      // coName=gpsAltitude, oid=.1.3.6.1.4.1.6247.2.39.1.9, type=TAltitude [-9999..9999] (hundred times of altitude in meter)
        private Boolean bHasValidGPSDateAndTime;             // coName=gpsValidGPSDateTime, oid=.1.3.6.1.4.1.6247.2.39.1.13, type=TValidTime
        private Boolean bUTCOffsetPositive;       // coName=gpsUTCOffsetPositive, oid=.1.3.6.1.4.1.6247.2.39.1.14, type=TOffsetPos
        private int iUTCOffsetHour;              // coName=gpsUTCOffsetHour, oid=.1.3.6.1.4.1.6247.2.39.1.15, type=TOffsetHour
        private int iUTCOffsetMinute;            // coName=gpsUTCOffsetMinute, oid=.1.3.6.1.4.1.6247.2.39.1.16, type=TOffsetMinute

        /// <summary>
        /// Visible-satellite lists: entry i of lIDVisSat, lDoppler, lAzimuth, lElevation, lStatus,
        /// lSignalNoise and lHealth describes the same satellite, as long as they are filled by the
        /// matching Add method after a clear.
        /// </summary>
        private List<int> lIDVisSat;              // coName=gpsVSatId, oid=.1.3.6.1.4.1.6247.2.39.1.17, type=TSatID
        private List<int> lDoppler;               // coName=gpsDoppler, oid=.1.3.6.1.4.1.6247.2.39.1.18, type=TDoppler
        private List<int> lAzimuth;               // coName=gpsAzimuth, oid=.1.3.6.1.4.1.6247.2.39.1.19, type=TAzimuth
        private List<int> lElevation;             // coName=gpsElevation, oid=.1.3.6.1.4.1.6247.2.39.1.20, type=TElevation
        private List<string> lStatus;             // coName=gpsStatus, oid=.1.3.6.1.4.1.6247.2.39.1.21, type=SStatus
        private List<int> lSignalNoise;           // coName=gpsSignalNoiseRatio, oid=.1.3.6.1.4.1.6247.2.39.1.22, type=TSNoiseRatio
        private List<string> lHealth;             // coName=gpsHealth, oid=.1.3.6.1.4.1.6247.2.39.1.23, type=SHealth

        /// <summary>
        /// Tracked-satellite lists, aligned by index in the same way; AddTrackedSatelliteV2 appends
        /// only to lIDTraSat, which leaves lTrackingMode and lNoise shorter.
        /// </summary>
        private List<int> lIDTraSat;              // coName=gpsTSatId, oid=.1.3.6.1.4.1.6247.2.39.1.24, type=TSatID
        private List<string> lTrackingMode;       // coName=gpsTrackingMode, oid=.1.3.6.1.4.1.6247.2.39.1.25, type=STrackingMode
        private List<int> lNoise;                 // coName=gpsNoise, oid=.1.3.6.1.4.1.6247.2.39.1.26, type=TNoise

        private int iElevationMask;               // coName=gpsMask, oid=.1.3.6.1.4.1.6247.2.39.1.29, type=TMask [-90..90]
        private int iPpsCableDelay;               // coName=gpsCableDelay, oid=.1.3.6.1.4.1.6247.2.39.1.30, type=TCableDelay [-200..200]
        private int iPpsUserOffset;               // coName=gpsUserOffset, oid=.1.3.6.1.4.1.6247.2.39.1.31, type=TUserOffset [-999..999]
        private int iPpsCorrection;               // coName=gpsAppliedCorrection, oid=.1.3.6.1.4.1.6247.2.39.1.32, type=TAppliedCorrection [-8000/+8000]

        private eAdmState todState;               // coName=gpsTodState, oid=.1.3.6.1.4.1.6247.2.39.1.38, type=TADMState

        /// <summary>
        /// Clock source for the date returned by GetInfoGPS and GetDateTime; none of the GPS fields
        /// here holds a date of its own.
        /// </summary>
        private ITimeIncrement time;

        /// <summary>
        /// Constructor
        /// </summary>
        public GpsInfos(ITimeIncrement time)
        {
            this.time = time;

            gpsMode = eGPSMode.Na;
            iNbVisibleSat = 0;
            iNbTrackedSat = 0;
            sLatitude = String.Empty;
            sLongitude = String.Empty;
            iAltitude = 0;

            // Goes through the property setter, which, unlike the Set methods, has no change
            // check.
            HasValidGPSDateAndTime = false;
            // The offset starts at +00:00: positive sign, zero hours and zero minutes.
            bUTCOffsetPositive = true;
            iUTCOffsetHour = 0;
            iUTCOffsetMinute = 0;

            // All lists start empty rather than null, so the Count-based getters return 0 before
            // any satellite is added.
            lIDVisSat = new List<int>();
            lDoppler = new List<int>();
            lAzimuth = new List<int>();
            lElevation = new List<int>();
            lStatus = new List<string>();
            lSignalNoise = new List<int>();
            lHealth = new List<string>();

            lIDTraSat = new List<int>();
            lTrackingMode = new List<string>();
            lNoise = new List<int>();

            iElevationMask = 0;
            iPpsUserOffset = 0;
            iPpsCableDelay = 0;
            iPpsCorrection = 0;
            todState = eAdmState.Na;
        }

        public void AddUTCOffsetChangedEventHandler(UTCOffsetChangedEventHandler handler)
        {
            // Handlers attach to the static event, so a registration affects every instance, and
            // the event keeps the handler's target referenced until
            // RemoveUTCOffsetChangedEventHandler is called.
            UTCOffsetChanged += handler;
        }

        public void RemoveUTCOffsetChangedEventHandler(UTCOffsetChangedEventHandler handler)
        {
            UTCOffsetChanged -= handler;
        }

        /// <summary>
        /// Set the Mode
        /// </summary>
        /// <param name="mode">Mode</param>
        /// <returns>True/False</returns>
        public Boolean SetMode(eGPSMode mode)
        {
            // Change detection: the mode starts as Na, so the first SetMode with another value
            // returns true and a second call with that same value returns false. The other Set
            // methods follow the same pattern.
            if (gpsMode != mode)
            {
                gpsMode = mode;
                return true;
            }

            return false;
        }

        public eGPSMode Mode { get { return gpsMode; } }

        public void GetInfoGPS(out int nbVisSat, out int nbTraSat, out string latitude, out string longitude, out int altitude, out DateTime date)
        {
            nbVisSat = this.NbVisibleSat;
            nbTraSat = this.NbTrackedSat;
            latitude = this.Latitude;
            longitude = this.Longitude;
            altitude = this.Altitude;
            // The date comes from the time source at the moment of the call, not from GPS data,
            // and it is returned even when HasValidGPSDateAndTime is false.
            date = time.CurrentTime;
        }

        public void GetDateTime(out DateTime date, out Boolean hasValidGPSTime)
        {
            date = time.CurrentTime;
            // Pairs the clock value with the validity flag, so callers can tell whether the time
            // has been confirmed by GPS.
            hasValidGPSTime = this.HasValidGPSDateAndTime;
        }

        public Boolean SetNbVisibleSat(int nb)
        {
            if (iNbVisibleSat != nb)
            {
                iNbVisibleSat = nb;
                return true;
            }

            return false;
        }

        public Boolean SetNbTrackedSat(int nb)
        {
            if (iNbTrackedSat != nb)
            {
                iNbTrackedSat = nb;
                return true;
            }

            return false;
        }

        public Boolean SetLatitude(string lat)
        {
            // Strings are compared by value; null and String.Empty count as different, so passing
            // null while the initial empty string is stored returns true.
            if (sLatitude != lat)
            {
                sLatitude = lat;
                return true;
            }

            return false;
        }

        public Boolean SetLongitude(string lon)
        {
            if (sLongitude != lon)
            {
                sLongitude = lon;
                return true;
            }

            return false;
        }

        public Boolean SetAltitude(int alt)
        {
            if (iAltitude != alt)
            {
                iAltitude = alt;
                return true;
            }

            return false;
        }

        public Boolean SetUTCOffsetPositive(Boolean pos)
        {
            if (bUTCOffsetPositive != pos)
            {
                bUTCOffsetPositive = pos;
                return true;
            }
            
            return false;
        }

        public Boolean SetUTCOffsetHour(int hr)
        {
            // Setting the hour, minute or sign does not raise UTCOffsetChanged; call
            // UpdateUTCOffset after all three are set so that handlers see them together.
            if (iUTCOffsetHour != hr)
            {
                iUTCOffsetHour = hr;
                return true;
            }

            return false;
        }

        public Boolean SetUTCOffsetMinute(int min)
        {
            if (iUTCOffsetMinute != min)
            {
                iUTCOffsetMinute = min;
                return true;
            }

            return false;
        }

        public Boolean SetElevationMask(int elev)
        {
            // As with every setter here, the value is not checked against a range; any int is
            // stored as passed.
            if (iElevationMask != elev)
            {
                iElevationMask = elev;
                return true;
            }

            return false;
        }

        public Boolean SetPPSUserOffset(int val)
        {
            if (iPpsUserOffset != val)
            {
                iPpsUserOffset = val;
                return true;
            }

            return false;
        }

        public Boolean SetPPSCableDelay(int val)
        {
            if (iPpsCableDelay != val)
            {
                iPpsCableDelay = val;
                return true;
            }

            return false;
        }

        public Boolean SetPPSCorrection(int val)
        {
            if (iPpsCorrection != val)
            {
                iPpsCorrection = val;
                return true;
            }

            return false;
        }

        public Boolean SetTodState(eAdmState state)
        {
            if (todState != state)
            {
                todState = state;
                return true;
            }

            return false;
        }

        public int NbVisibleSat { get { return iNbVisibleSat; } }
        public int NbTrackedSat { get { return iNbTrackedSat; } }
        public string Latitude { get { return sLatitude; } }
        public string Longitude { get { return sLongitude; } }
        public int Altitude { get { return iAltitude; } }
        /// <summary>
        /// This is the only property with a public setter; it writes the flag directly and reports
        /// no change.
        /// </summary>
        public Boolean HasValidGPSDateAndTime { get { return bHasValidGPSDateAndTime; } set { bHasValidGPSDateAndTime = value; } }
        public Boolean UTCOffsetPositive { get { return bUTCOffsetPositive; } }
        public int UTCOffsetHour { get { return iUTCOffsetHour; } }
        public int UTCOffsetMinute { get { return iUTCOffsetMinute; } }

        #region GPS-V1 Visible/Tracked Satellites

        /// <summary>
        /// Cleans all visible satellites list
        /// </summary>
        public void ClearAllVisibleSatellites()
        {
            // Clears all seven visible lists together so that their indices stay aligned; call it
            // before adding a fresh set, since the Add methods only append.
            lIDVisSat.Clear();
            lDoppler.Clear();
            lElevation.Clear();
            lAzimuth.Clear();
            lStatus.Clear();
            lSignalNoise.Clear();
            lHealth.Clear();
        }

        /// <summary>
        /// Cleans all tracked satellites list
        /// </summary>
        public void ClearAllTrackedSatellites()
        {
            // Clears the three tracked lists together, for the same alignment reason as the
            // visible lists.
            lIDTraSat.Clear();
            lNoise.Clear();
            lTrackingMode.Clear();
        }

        public Boolean AddVisibleSatelliteV1(int id, int doppler, int elevation, int azimuth, string status)
        {
            if (lIDVisSat == null || lDoppler == null || lElevation == null || lAzimuth == null || lStatus == null)
                return false;

            // Appends to five lists and leaves lSignalNoise and lHealth untouched, so entries
            // added here should be read back with GetVisibleSatInfoV1 only.
            lIDVisSat.Add(id);
            lDoppler.Add(doppler);
            lElevation.Add(elevation);
            lAzimuth.Add(azimuth);
            lStatus.Add(status);

            return true;
        }

        public Boolean AddTrackedSatelliteV1(int id, int noise, string trackingMode)
        {
            if (lIDTraSat == null || lNoise == null || lTrackingMode == null)
                return false;

            lIDTraSat.Add(id);
            lNoise.Add(noise);
            lTrackingMode.Add(trackingMode);

            return true;
        }

        #endregion GPS-V1 Visible/Tracked Satellites

        #region GPS-V2 Visible/Tracked Satellites

        public Boolean AddVisibleSatelliteV2(int id, int elevation, int azimuth, int signalNoise, string health)
        {
            if (lIDVisSat == null || lElevation == null || lAzimuth == null || lSignalNoise == null || lHealth == null)
                return false;

            // Counterpart of the V1 add for the V2 fields: lDoppler and lStatus are not filled, so
            // entries added here should be read back with GetVisibleSatInfoV2 only.
            lIDVisSat.Add(id);
            lElevation.Add(elevation);
            lAzimuth.Add(azimuth);
            lSignalNoise.Add(signalNoise);
            lHealth.Add(health);

            return true;
        }

        public Boolean AddTrackedSatelliteV2(int id)
        {
            if (lIDTraSat == null)
                return false;

            // Only the id is stored; IsSatellitesTrackedV2 checks membership alone, while
            // IsSatellitesTrackedV1 also needs a tracking mode.
            lIDTraSat.Add(id);

            return true;
        }

        #endregion GPS-V2 Visible/Tracked Satellites

        public int GetNbVisibleSat() 
        {
            if (lIDVisSat == null)
                return 0;

            // Counts the id list, which both Add variants fill, so the result is the same for V1
            // and V2 data.
            return lIDVisSat.Count;
        }

        public int GetNbTrackedSat()
        {
            if (lIDTraSat == null)
                return 0;

            return lIDTraSat.Count;
        }

        #region GPS-V1 Visible/Tracked Satellites

        public Boolean GetVisibleSatInfoV1(int index, out int id, out int doppler, out int azimuth, 
            out int elevation, out string status)
        {
            // Bounds are checked against the id list only, and the other lists read below must
            // hold at least as many entries. Example: after three V1 adds, indices 0 to 2 return
            // true, while index 3 returns false with id -1 and empty values.
            if (index < 0 || index >= lIDVisSat.Count)
            {
                id = -1;
                doppler = 0;
                azimuth = 0;
                elevation = 0;
                status = String.Empty;
                return false;
            }

            id = lIDVisSat[index];
            doppler = lDoppler[index];
            azimuth = lAzimuth[index];
            elevation = lElevation[index];
            status = lStatus[index];
            return true;
        }

        public Boolean GetTrackedSatInfoV1(int index, out int id, out int noise, out string trackingMode)
        {
            if (index < 0 || index >= lIDTraSat.Count)
            {
                // An id of -1 together with the false result marks an index that is out of range.
                id = -1;
                noise = 0;
                trackingMode = String.Empty;
                return false;
            }

            id = lIDTraSat[index];
            noise = lNoise[index];
            trackingMode = lTrackingMode[index];
            return true;
        }

        #endregion GPS-V1 Visible/Tracked Satellites

        #region GPS-V2 Visible/Tracked Satellites

        public Boolean GetVisibleSatInfoV2(int index, out int id, out int azimuth,
    out int elevation, out int signalNoise, out string health)
        {
            if (index < 0 || index >= lIDVisSat.Count)
            {
                id = -1;
                azimuth = 0;
                elevation = 0;
                signalNoise = 0;
                health = String.Empty;
                return false;
            }

            id = lIDVisSat[index];
            azimuth = lAzimuth[index];
            elevation = lElevation[index];
            signalNoise = lSignalNoise[index];
            health = lHealth[index];
            return true;
        }

        #endregion GPS-V2 Visible/Tracked Satellites

        #region GPS-V1 Visible/Tracked Satellites

        public Boolean IsSatellitesTrackedV1(int id)
        {
            // Linear search in which the first entry with the id decides the result, so a later
            // duplicate is never looked at. The mode must equal "Available For Position" exactly,
            // with the same case.
            for (int i = 0; i < lIDTraSat.Count; ++i)
            {
                if (lIDTraSat[i] == id)
                {
                    if (lTrackingMode[i] == "Available For Position")
                        return true;

                    return false;
                }
            }

            return false;
        }

        #endregion GPS-V1 Visible/Tracked Satellites

        #region GPS-V2 Visible/Tracked Satellites

        public Boolean IsSatellitesTrackedV2(int id)
        {
            // Any occurrence of the id counts as tracked, with no check of the mode.
            if (lIDTraSat != null && lIDTraSat.Contains(id))
                return true;

            return false;
        }

        #endregion GPS-V2 Visible/Tracked Satellites

        /// <summary>
        /// These properties return the internal lists themselves, so a caller that modifies one
        /// changes this object's data and can break the index alignment.
        /// </summary>
        public List<int> IDVisSat { get { return lIDVisSat; } }
        public List<int> Doppler { get { return lDoppler; } }
        public List<int> Azimuth { get { return lAzimuth; } }
        public List<int> Elevation { get { return lElevation; } }
        public List<string> Status { get { return lStatus; } }
        public List<int> SignalNoise { get { return lSignalNoise; } }
        public List<string> Health { get { return lHealth; } }

        public List<int> IDTraSat { get { return lIDTraSat; } }
        public List<string> TrackingMode { get { return lTrackingMode; } }
        public List<int> Noise { get { return lNoise; } }
                
        public int ElevationMask { get { return iElevationMask; } }
        public int PPSUserOffset { get { return iPpsUserOffset; } }
        public int PPSCableDelay { get { return iPpsCableDelay; } }
        public int PPSCorrection { get { return iPpsCorrection; } }

        public eAdmState TodState { get { return todState; } }

        public void UpdateUTCOffset()
        {
            // Does nothing when no handler is registered; otherwise it passes the current sign,
            // hour and minute, for example false, 5 and 30, in a new UtcEventArgs.
            if (UTCOffsetChanged != null)
                UTCOffsetChanged(this, new UtcEventArgs(bUTCOffsetPositive, iUTCOffsetHour, iUTCOffsetMinute));
        }
    }
}
