#region using

using System;
using System.Collections.Generic;
using System.Linq;



#endregion

namespace Connector33xx
{
    /// <summary>
    /// This holds one dictionary of field name to value per card type. The key set of each
    /// dictionary is fixed at construction, and later writes only change values, never add keys.
    /// </summary>
    public sealed class Inventory33xxDataBase
    {
        #region InventoryFieldName

        /// <summary>
        /// Dictionary keys
        /// </summary>
        public static class FieldName
        {
            //Common fields
            public const string FORMAT_VERSION = "FormatVersion";
            public const string UNIT_NAME = "UnitName";
            public const string CLEI_CODE = "CleiCode";
            public const string SERIAL_NUMBER = "SerialNumber";
            public const string PART_NUMBER = "PartNumber";
            public const string BASE_PHY_ADDR = "BasePhyAddr";
            public const string NUMBER_OF_MAC_ADDR = "NumberOfMacAddr";
            public const string HW_VERSION = "HwVersion";
            public const string SW_HW_COMPATIBILITY_ID = "SwHwCompatibilityId";
            public const string MANUFACTURER = "Manufacturer";
            public const string MANUFACTURE_SITE = "ManufactureSite";
            public const string MANUFACTURE_DATE = "ManufactureDate";
            public const string TEST_SITE = "TestSite";
            public const string BOARD_TEST_DATE_TIME_PF = "BoardTestDateTimePF";
            public const string BURN_IN_TEST_DATE_TIME_PF = "BurnInTestDateTimePF";
            public const string FINAL_TEST_DATE_TIME_PF = "FinalTestDateTimePF";
            public const string RESERVED_PROD_USE = "ReservedProdUse";

            //System fields
            public const string CLOCK_ID = "ClockId";
            public const string BUNDLE_CODE = "BundleCode";
            public const string SYSTEM_RELEASE = "SystemRelease";
            public const string TUBE_SERIAL_NUMBER = "TubeSerialNumber";
            public const string TUBE_PART_NUMBER = "TubePartNumber";
            public const string LASER1_SERIAL_NUMBER = "Laser1SerialNumber";
            public const string LASER1_PART_NUMBER = "Laser1PartNumber";
            public const string LASER2_SERIAL_NUMBER = "Laser2SerialNumber";
            public const string LASER2_PART_NUMBER = "Laser2PartNumber";
            public const string OPERATOR_ID = "OperatorId";
            public const string OCXO_PART_NUMBER = "OcxoPartNumber";
            public const string OCXO_SERIAL_NUMBER = "OcxoSerialNumber";

            //Software
            // CBU
            public const string FPGA_VERSION = "FpgaVersion";
            public const string BOOTLOADER_VERSION = "BootloaderVersion";
            public const string APPLICATION_VERSION = "ApplicationVersion";

            // PDU
            public const string BUILD_VERSION = "BuildVersion";
            // RFU
            // see Above
            // PSU
            // N/A
            // IPU
            // N/A

            // ESTU
            // N/A

            // Battu
            // N/A

            // Metu
            // N/A


            // PPS
            // N/A

            // MNGU
            // see Above
            // LCD
            // N/A

            // TELU
            // see above

        }

        #endregion

        #region Members

        /// <summary>
        /// These are static, so every named set and the Instance property share the same registry
        /// and "Default" set reference.
        /// </summary>
        private static Inventory33xxDataBase mInstance = null;
        /// <summary>
        /// This maps a set name to its own independent group of inventories.
        /// </summary>
        private static Dictionary<string, Inventory33xxDataBase> mItems = new Dictionary<string, Inventory33xxDataBase>();

        private Dictionary<string, string> mSystem;
        private Dictionary<string, string> mBackPlane;
        private Dictionary<string, string> mCbu;
        private Dictionary<string, string> mPdu;
        private Dictionary<string, string> mRfu;
        private Dictionary<string, string> mPsu1;
        private Dictionary<string, string> mPsu2;
        private Dictionary<string, string> mIpu;
        private Dictionary<string, string> mBatu;
        private Dictionary<string, string> mMetu;
        private Dictionary<string, string> mPps;
        private Dictionary<string, string> mMngu;
        private Dictionary<string, string> mLcd;
        private Dictionary<string, string> mTelu;
        private Dictionary<string, string> mEstu;

        /// <summary>
        /// Each property reads through GetInventory, so it returns a snapshot copy rather than the
        /// stored dictionary.
        /// </summary>
        public Dictionary<string, string> System
        {
            get { return GetInventory(eInventory.SYS); }
        }

        public Dictionary<string, string> BackPlane
        {
            get { return GetInventory(eInventory.BPV); }
        }

        public Dictionary<string, string> Cbu
        {
            get { return GetInventory(eInventory.CBU); }
        }

        public Dictionary<string, string> Pdu
        {
            get { return GetInventory(eInventory.PDU); }
        }

        public Dictionary<string, string> Rfu
        {
            get { return GetInventory(eInventory.RFU); }
        }

        public Dictionary<string, string> Psu1
        {
            get { return GetInventory(eInventory.PSU1); }
        }

        public Dictionary<string, string> Psu2
        {
            get { return GetInventory(eInventory.PSU2); }
        }

        public Dictionary<string, string> Ipu
        {
            get { return GetInventory(eInventory.IPU); }
        }

        public Dictionary<string, string> Estu
        {
            get { return GetInventory(eInventory.ESTU); }
        }

        public Dictionary<string, string> Batu
        {
            get { return GetInventory(eInventory.BATT); }
        }

        public Dictionary<string, string> Metu
        {
            get { return GetInventory(eInventory.METU); }
        }

        public Dictionary<string, string> Pps
        {
            get { return GetInventory(eInventory.PPS); }
        }

        public Dictionary<string, string> Mngu
        {
            get { return GetInventory(eInventory.MNGU); }
        }

        public Dictionary<string, string> Lcd
        {
            get { return GetInventory(eInventory.LCD); }
        }

        public Dictionary<string, string> Telu
        {
            get { return GetInventory(eInventory.TELU); }
        }

        #endregion

        /// <summary>
        /// Private constructor, instances are obtained through Instance or the indexer
        /// </summary>
        private Inventory33xxDataBase()
        {
            mSystem = new Dictionary<string, string>();
            mBackPlane = new Dictionary<string, string>();
            mCbu = new Dictionary<string, string>();
            mPdu = new Dictionary<string, string>();
            mRfu = new Dictionary<string, string>();
            mPsu1 = new Dictionary<string, string>();
            mPsu2 = new Dictionary<string, string>();
            mIpu = new Dictionary<string, string>();
            mBatu = new Dictionary<string, string>();
            mMetu = new Dictionary<string, string>();
            mPps = new Dictionary<string, string>();
            mMngu = new Dictionary<string, string>();
            mLcd = new Dictionary<string, string>();
            mTelu = new Dictionary<string, string>();
            mEstu = new Dictionary<string, string>();

            // The common fields must be added before the card-specific ones, and no key may be
            // added twice, because Dictionary.Add throws on a duplicate. FinalTestDateTimePF is
            // skipped for SYS in the common step because the system step adds it.
            InitInventoryCommonFields();
            InitInventorySystemSpecificsFields();
            InitInventoryCbuSpecificsFields();
            InitInventoryPduSpecificsFields();
            InitInventoryRfuSpecificsFields();
            InitInventoryMnguSpecificsFields();
            InitInventoryTeluSpecificsFields();
        }

		#region Singleton

		/// <summary>
		/// index for Dictionary of Inventory33xxDataBase instances
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Inventory33xxDataBase this[string index]
        {
            get
            {
                // A null or empty name maps to "Default", the same key Instance registers.
                if (string.IsNullOrEmpty(index))
                {
                    index = "Default";
                }

                // An existing set is returned as is; a name seen for the first time gets a new set
                // with every field initialised to an empty string. The check and the add are under
                // one lock, so two threads asking for the same new name get the same set.
                lock (padLock)
                {
                    if (mItems.ContainsKey(index))
                    {
                        return mItems[index];
                    }
                    else
                    {
                        // A new named set leaves mInstance alone, so Instance keeps returning the
                        // "Default" one.
                        Inventory33xxDataBase item = new Inventory33xxDataBase();
                        mItems.Add(index, item);
                        return item;
                    }
                }
            }
        }

        /// <summary>
        ///  padlock for the lock
        /// </summary>
        private static readonly Object padLock = new Object();

        /// <summary>
        /// Singleton implementation
        /// </summary>
        public static Inventory33xxDataBase Instance
        {
            get
            {
                lock (padLock)
                {
                    // The "Default" set is built and registered on the first read. The indexer
                    // needs an instance, so it always runs after this and never replaces it.
                    if (mInstance == null)
                    {
                        mInstance = new Inventory33xxDataBase();
                        mItems.Add("Default", mInstance);
                    }

                    return mInstance;
                }
            }
        }

		#endregion

		#region Declaration

		/// <summary>
		/// reinitialize all the internal Inventories
		/// </summary>
		public void Clear()
        {
            // Enum values with no dictionary yield null in Clear(eInventory) and are skipped.
            foreach (eInventory i in Enum.GetValues(typeof(eInventory)))
            {
                Clear(i);
            }
        }

		/// <summary>
		/// reset the specified Inventory to empty string
		/// </summary>
		public void Clear(eInventory pCard)
        {
            // A field is reset by setting its value to an empty string, so the key set is kept and
            // later SetInventory calls still find every field.
            Dictionary<string, string> dic = GetInventoryModel(pCard);

            if (dic != null)
            {
                // The keys are copied into a list first. Assigning through the indexer while
                // enumerating dic.Keys directly would throw InvalidOperationException.
                foreach (string name in new List<string>(dic.Keys))
                {
                    dic[name] = string.Empty;
                }
            }
        }


		/// <summary>
		/// Return the specified inventory
		/// </summary>
		/// <param name="pCard"></param>
		/// <returns></returns>
		public Dictionary<string, string> GetInventory(eInventory pCard)
        {
            // This returns a new copy, so edits to the returned dictionary never reach the stored
            // inventory; changes must go through SetInventory. Every property getter calls this,
            // so each read builds a fresh copy.
            Dictionary<string, string> dic_Ret = new Dictionary<string, string>(); 
            Dictionary<string, string> dic = GetInventoryModel(pCard);
            if (dic != null)
            {
                foreach (string name in dic.Keys)
                {
                    dic_Ret.Add(name, dic[name]);
                }
            }
            return dic_Ret;
        }

		/// <summary>
		/// Store the Inventory in the dataBase
		/// </summary>
		/// <param name="pInventory">Inventory to be stored</param>
		/// <param name="pCard">The card Identifier to whicj the Inventory is linked</param>
		/// <param name="rError">return Errors if any</param>
		/// <returns></returns>
		public bool SetInventory(Dictionary<string, string> pInventory, eInventory pCard, List<string> rError)
        {
            // Retrieve the inventory Model corresponding
            Dictionary<string, string> dic = GetInventoryModel(pCard);

            // A null model means the card type has no case in GetInventoryModel.
            if (dic == null)
            {
                rError.Add((string.Format("Class Inventories has no member for the Card: {0}", pCard.ToString())));
                return false;
            }

            // clear the DB
            Clear(pCard);

            // and restore all the element of the dictionary
            foreach(string s in pInventory.Keys)
            {
                // check if the fieldName exist in the Inventory DataBase
                if(dic.ContainsKey(s))
                {
                    // An empty incoming value is stored as "NA". This keeps a field the caller
                    // supplied empty apart from one it did not supply, which Clear left as an
                    // empty string. A null value is not equal to string.Empty, so it is stored as
                    // null.
                    dic[s] = pInventory[s] == string.Empty ? "NA" : pInventory[s];
                }
                else
                {
					// field Name is not defined for the card
					rError.Add(string.Format("the key {1} is not defined for the {0} Inventory from the Inventory33xxDataBase", pCard, s));
                }

            }

            // This returns true even when unknown keys were reported; false means only that the
            // card type has no inventory.
            return true;
        }

		/// <summary>
		/// Store the specified value for the specified filed for the card in the Internal DB
		/// </summary>
		/// <param name="pFieldName"></param>
		/// <param name="pValue"></param>
		/// <param name="pCard"></param>
		/// <returns></returns>
		public bool SetInventory(string pFieldName, string pValue, eInventory pCard, ref List<string> rError)
        {
            // Retrieve the inventory Model corresponding
            Dictionary<string, string> dic = GetInventoryModel(pCard);

            if (dic == null)
            {
                rError.Add((string.Format("Class Inventories has no member for the Card: {0}", pCard.ToString())));
                return false;
            }

            // Unlike the bulk overload, this stores the value as given, so an empty string stays
            // empty and does not become "NA". No other field is reset.
            if (dic.ContainsKey(pFieldName))
            {
                dic[pFieldName] = pValue;
            }
            else
            {
				// field Name is not defined for the card
				rError.Add(string.Format("the key {1} is not defined for the {0} Inventory from the Inventory33xxDataBase", pCard, pFieldName));
			}

            // This returns true even if the field name was rejected; check rError to tell the two
            // cases apart.
            return true;
        }

		/// <summary>
		/// Init the Inventory instances for the common Fields that is shared by all the Inventories
		/// </summary>
		private void InitInventoryCommonFields()
        {
            // This initial dictionary is replaced on the first pass of the loop.
            Dictionary<string, string> dico = new Dictionary<string, string>();

            // Every card type with a model receives the same common fields, so all inventories
            // share one base layout. Distinct: a card named twice in eInventory gets its fields once.
            foreach (eInventory i in Enum.GetValues(typeof(eInventory)).Cast<eInventory>().Distinct())
            {
                dico = GetInventoryModel(i);
                if (dico != null)
                {
                    dico.Add(FieldName.FORMAT_VERSION, string.Empty);

                    // Only the SYS inventory carries ClockId, added directly after FormatVersion.
                    if (i == eInventory.SYS)
                    {
                        dico.Add(FieldName.CLOCK_ID, string.Empty);
                    }

                    dico.Add(FieldName.UNIT_NAME, string.Empty);
                    dico.Add(FieldName.CLEI_CODE, string.Empty);
                    dico.Add(FieldName.SERIAL_NUMBER, string.Empty);
                    dico.Add(FieldName.PART_NUMBER, string.Empty);
                    dico.Add(FieldName.BASE_PHY_ADDR, string.Empty);
                    dico.Add(FieldName.NUMBER_OF_MAC_ADDR, string.Empty);
                    dico.Add(FieldName.HW_VERSION, string.Empty);
                    dico.Add(FieldName.SW_HW_COMPATIBILITY_ID, string.Empty);
                    dico.Add(FieldName.MANUFACTURER, string.Empty);
                    dico.Add(FieldName.MANUFACTURE_SITE, string.Empty);
                    dico.Add(FieldName.MANUFACTURE_DATE, string.Empty);
                    dico.Add(FieldName.TEST_SITE, string.Empty);
                    dico.Add(FieldName.BOARD_TEST_DATE_TIME_PF, string.Empty);
                    dico.Add(FieldName.BURN_IN_TEST_DATE_TIME_PF, string.Empty);
                    // SYS is left out here since InitInventorySystemSpecificsFields adds this key;
                    // adding it in both places would throw.
                    if (i != eInventory.SYS)
                        dico.Add(FieldName.FINAL_TEST_DATE_TIME_PF, string.Empty);

                    dico.Add(FieldName.RESERVED_PROD_USE, string.Empty);
                }
            }
        }

		/// <summary>
		/// Init the Inventory instances for the System specific Fields
		/// </summary>
		private void InitInventorySystemSpecificsFields()
        {
            // The system inventory additionally tracks bundle, release, tube, laser and operator
            // data.
            mSystem.Add(FieldName.BUNDLE_CODE, string.Empty);
            mSystem.Add(FieldName.FINAL_TEST_DATE_TIME_PF, string.Empty);
            mSystem.Add(FieldName.SYSTEM_RELEASE, string.Empty);
            mSystem.Add(FieldName.TUBE_SERIAL_NUMBER, string.Empty);
            mSystem.Add(FieldName.TUBE_PART_NUMBER, string.Empty);
            mSystem.Add(FieldName.LASER1_SERIAL_NUMBER, string.Empty);
            mSystem.Add(FieldName.LASER1_PART_NUMBER, string.Empty);
            mSystem.Add(FieldName.LASER2_SERIAL_NUMBER, string.Empty);
            mSystem.Add(FieldName.LASER2_PART_NUMBER, string.Empty);
            mSystem.Add(FieldName.OPERATOR_ID, string.Empty);
        }

		/// <summary>
		/// Init the Inventory instances for the Cbu specific Fields
		/// </summary>
		private void InitInventoryCbuSpecificsFields()
        {
            // CBU stores an application version where PDU, RFU and TELU store a build version.
            mCbu.Add(FieldName.FPGA_VERSION, string.Empty);
            mCbu.Add(FieldName.BOOTLOADER_VERSION, string.Empty);
            mCbu.Add(FieldName.APPLICATION_VERSION, string.Empty);
        }

		/// <summary>
		/// Init the Inventory instances for the Pdu specific Fields
		/// </summary>
		private void InitInventoryPduSpecificsFields()
        {
            mPdu.Add(FieldName.FPGA_VERSION, string.Empty);
            mPdu.Add(FieldName.BOOTLOADER_VERSION, string.Empty);
            mPdu.Add(FieldName.BUILD_VERSION, string.Empty);

        }

		/// <summary>
		/// Init the Inventory instances for the Rfu specific Fields
		/// </summary>
		private void InitInventoryRfuSpecificsFields()
        {
            mRfu.Add(FieldName.FPGA_VERSION, string.Empty);
            mRfu.Add(FieldName.BOOTLOADER_VERSION, string.Empty);
            mRfu.Add(FieldName.BUILD_VERSION, string.Empty);
        }

		/// <summary>
		/// Init the Inventory instances for the MNGU specific Fields
		/// </summary>
		private void InitInventoryMnguSpecificsFields()
        {
            // MNGU has no FPGA version but does store a system release, and it keeps both an
            // application and a build version.
            mMngu.Add(FieldName.SYSTEM_RELEASE, string.Empty);
            mMngu.Add(FieldName.BOOTLOADER_VERSION, string.Empty);
            mMngu.Add(FieldName.APPLICATION_VERSION, string.Empty);
            mMngu.Add(FieldName.BUILD_VERSION, string.Empty);
        }

		/// <summary>
		/// Init the Inventory instances for the TELU specific Fields
		/// </summary>
		private void InitInventoryTeluSpecificsFields()
        {
            mTelu.Add(FieldName.FPGA_VERSION, string.Empty);
            mTelu.Add(FieldName.BOOTLOADER_VERSION, string.Empty);
            mTelu.Add(FieldName.BUILD_VERSION, string.Empty);
        }

#endregion

        #region Constants

        public const string CBU_PART_NUMBER_START = "404876500";

        /// <summary>
		/// Datatable name to create with same name and column
		/// </summary>
        public const string DT_INVENTORY_NAME = "Inventory";

        /// <summary>
		/// column name of the Name
		/// </summary>
        public const string DT_COLUMN_NAME = "Name";

        /// <summary>
		/// column name of the Value
		/// </summary>
        public const string DT_COLUMN_VALUE = "Value";

        #endregion

		#region Helper

		/// <summary>
		/// return the instance of the inventory
		/// </summary>
		/// <param name="pCard"></param>
		/// <returns></returns>
		Dictionary<string, string> GetInventoryModel(eInventory pCard)
        {
            // Returns the live stored dictionary, not a copy. Enum values without a case here
            // return null, and every caller treats null as a card with no inventory.
            Dictionary<string, string> dico = null;
            switch (pCard)
            {
                case eInventory.SYS:
                    dico = mSystem;
                    break;
                case eInventory.BPV:
                    dico = mBackPlane;
                    break;
                case eInventory.CBU:
                    dico = mCbu;
                    break;
                case eInventory.PDU:
                    dico = mPdu;
                    break;
                case eInventory.RFU:
                    dico = mRfu;
                    break;
                case eInventory.PSU1:
                    dico = mPsu1;
                    break;
                case eInventory.PSU2:
                    dico = mPsu2;
                    break;
                case eInventory.IPU:
                    dico = mIpu;
                    break;
                case eInventory.ESTU:
                    dico = mEstu;
                    break;
                case eInventory.BATT:
                    dico = mBatu;
                    break;
                case eInventory.METU:
                    dico = mMetu;
                    break;
                case eInventory.PPS:
                    dico = mPps;
                    break;
                case eInventory.MNGU:
                    dico = mMngu;
                    break;
                case eInventory.LCD:
                    dico = mLcd;
                    break;
                case eInventory.TELU:
                    dico = mTelu;
                    break;

            }
            return dico;
        }

        #endregion

    }
}
