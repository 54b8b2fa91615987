/*
 * Gathers one instance of every parameter group of the clock into a single ClockConfig object, and
 * lists the numeric page ids that name those groups. The constructor builds all groups at once, so
 * no property returns null. Each property hands out that same instance for the life of the object,
 * and callers change settings by editing the returned object rather than replacing it. The ids in
 * ParamPageId are plain integers, and the filter pages are given as a range rather than one id
 * each.
 */
using System.Windows.Forms;
using ClockSettings.Filters;
using ClockSettings.XML;

namespace ClockSettings 
{
     //
     // This struct is defining the SUI pages of the shell.
     //
    public struct ParamPageId
    {
        /// <summary>
        /// These are static fields, not const, so they cannot be used as case labels in a switch
        /// and can be reassigned at run time; compare against them with if statements.
        /// </summary>
        public static int CRC = 0;
        public static int TORVALIX_CONFIG = 1;
        public static int ALARM_HISTORY = 2;
        public static int RS1= 3;
        public static int RS2 = 4;
        public static int CLOCK =5;
        public static int ION_PUMP = 6;
        public static int OVEN =7;
        public static int OCXO = 8;
        public static int DFB_COMMON = 9;
        public static int PPS  = 10;
        public static int METU= 11;
        public static int PDU  = 12;
        public static int DFBT = 13;
        public static int LOCK_ALGORITHM= 14;
        public static int CLOCK_INVENTORY= 15;
        public static int RFU =16;
        public static int SEQUENCE = 17;
        public static int ZONE_B = 18;
        public static int OPTICAL_POWER = 19;
        public static int SCAN_RF_POWER = 20;
        /// <summary>
        /// Matches the page 21 named in the BatteryParam header.
        /// </summary>
        public static int BATTERY = 21;
        public static int LASER_LOCK_MEASUREMENT = 22;
        public static int ADJUST_DFB_COARSE = 23;
        /// <summary>
        /// Filter pages span 25 to 34 inclusive, ten ids; 24 has no name here.
        /// </summary>
        public static int FILTER_FIRST_PAGE = 25;
        public static int FILTER_LAST_PAGE = 34;
    }

    //------------------------------------------------------------------------------------------------------
    //
    // This class provide all configuration parameters
    //
    // Warning: Shall not touch this class unless you are absolutely know what you'll do.
    //
    //------------------------------------------------------------------------------------------------------
    public class ClockConfig
    {

        /// <summary>
        /// Each field is assigned once in the constructor and has no setter, so it holds one object
        /// for the lifetime of the ClockConfig.
        /// </summary>
        private TORVALIXParam mTorvalix;
        private RSParam mRsLocal;
        private RSParam mRsManagement;
        private ClockParam mClock;
        private IonPumpParam mIonPump;
        private OvenParam mOven;
        private OCXOParam mOcxo;
        private DfbCommon mDfbCommon;
        private PDUParam mPdu;
        private DfbSpecificsParam mDfbSpecifics;
        private LockAlgorithmParam mLockAlgorithm;
        private PPSParam mPps;
        private METUParam mMetu;
        private RFUParam mRfu;
        private SequenceParam mSequence;
        private ZoneBParam mZoneB;
        private OpticalPowerParam mOptPwr;
        private ScanRFPowerParam mScanRFPower;
        private BatteryParam mBattery;
        private LaserLockMeasurementParam mLaserLockMeas;
        private FiltersParam mFilters;
        private InventoryParam mInventories;
        private StagingParam mStaging;
        private AppInfoParam mAppInfo;

        /// <summary>
        /// neName is used only by InventoryParam; every other group is built with no argument or
        /// with a fixed name.
        /// </summary>
        public ClockConfig(string neName)
        {
            // Create physical parametters
            mTorvalix = new TORVALIXParam();
            // The two RS groups share one type and differ only by the name string passed here.
            mRsLocal = new RSParam("RSLocal");
            mRsManagement = new RSParam("RSManagement");
            mClock = new ClockParam();
            mIonPump = new IonPumpParam();
            mOven = new OvenParam();
            mOcxo = new OCXOParam();
            mDfbCommon = new DfbCommon() ;
            mPdu = new PDUParam();
            mDfbSpecifics = new DfbSpecificsParam();
            mLockAlgorithm = new LockAlgorithmParam();
            mPps = new PPSParam();
            mMetu = new METUParam();
            mRfu = new RFUParam();
            mSequence = new SequenceParam();
            mZoneB = new ZoneBParam();
            mOptPwr = new OpticalPowerParam();
            mScanRFPower = new ScanRFPowerParam();
            mBattery = new BatteryParam();
            mLaserLockMeas = new LaserLockMeasurementParam();
            mFilters = new FiltersParam();
            mInventories = new InventoryParam(neName);
            mStaging = new StagingParam();
            mAppInfo = new AppInfoParam();
        }

        /// <summary>
        /// Read-only accessors that return the live objects, so changes made through them change
        /// this configuration directly.
        /// </summary>
        public TORVALIXParam TORVALIX { get { return mTorvalix; } }
        public RSParam RSLocal { get { return mRsLocal; } }
        public RSParam RSManagement { get { return mRsManagement; } }
        public ClockParam Clock { get { return mClock; } }
        public IonPumpParam IonPump { get { return mIonPump; } }
        public OvenParam Oven { get { return mOven; } }
        public OCXOParam OCXO { get { return mOcxo; } }
        public DfbCommon DfbCommon { get { return mDfbCommon; } }
        public PDUParam PDU { get { return mPdu; } }       
        public DfbSpecificsParam DfbSpecifics { get { return mDfbSpecifics; } }
        public LockAlgorithmParam LockAlgorithm { get { return mLockAlgorithm; } }
        public PPSParam PPS { get { return mPps; } }       
        public METUParam METU { get { return mMetu; } }
        public RFUParam RFU { get { return mRfu; } }
        public SequenceParam Sequence { get { return mSequence; } }
        public ZoneBParam ZoneB { get { return mZoneB; } }
        public OpticalPowerParam OpticalPower { get { return mOptPwr; } }
        public ScanRFPowerParam ScanRFPower { get { return mScanRFPower; } }
        public BatteryParam Battery { get { return mBattery; } }
        public LaserLockMeasurementParam LaserLockMeasurement { get { return mLaserLockMeas; } }
        public FiltersParam Filters { get { return mFilters; } }
        public InventoryParam Inventories { get { return mInventories; } }
        public StagingParam Staging { get { return mStaging; } }
        public AppInfoParam APPInfo { get { return mAppInfo; } }
    }
}
