/*
 * Moves parameter pages between the store reached through ParamReadWrite and the sections of one
 * ClockConfig object. Each Read method fetches a page by its ParamPageId and passes the bytes to
 * the matching section's UpdateFromData. Each Write method serializes a section with GetData and
 * writes it back, and each Default method asks ParamReadWrite to default a page. Most sections
 * occupy one page, but the relative-frequency statistics span RS1 and RS2. The filters span a page
 * range whose contents live in Filters.PageList. Both collaborators come from the constructor and
 * are held for the object's lifetime.
 */
using System;
using System.Collections.Generic;

namespace ClockSettings
{
    public class Factory
    {
        /// <summary>
        /// Every page access goes through this object; Factory keeps no page data of its own beyond
        /// what it places in mClockConfig.
        /// </summary>
        ParamReadWrite mParamRW;
        /// <summary>
        /// Read methods fill sections of this object and Write methods serialize from it, so a
        /// write sends whatever it currently holds, whether loaded by a Read or edited by a caller
        /// through clockConfig.
        /// </summary>
        ClockConfig mClockConfig;

        // Constructor
        public Factory(ParamReadWrite paramRW, ClockConfig clockConfig)
        {
            // Neither argument is checked; a null ParamReadWrite fails only when a method first
            // uses it.
            mParamRW = paramRW;
            mClockConfig = clockConfig;
        }

        // ClockConfig property
        public ClockConfig clockConfig
        {
            // Returns the object given to the constructor, the same one the Read methods update.
            get { return mClockConfig; }
        }

        // Filters
        public bool DefaultFilters()
        {
            // The result of ParamReadWrite.Default is passed through unchanged; no Default method
            // reloads mClockConfig, so call the matching Read afterwards if the config must
            // reflect the defaulted page.
            return mParamRW.Default(ParamPageId.FILTER_FIRST_PAGE);
        }

        // DFB Common
        public bool DefaultDfbCommon()
        {
            return mParamRW.Default(ParamPageId.DFB_COMMON);
        }

        // DFB Specifics
        public bool DefaultDfbSpecifics()
        {
            // DFB specifics are defaulted through page DFBT, the page ReadDfbSpecifics and
            // WriteDfbSpecifics also use.
            return mParamRW.Default(ParamPageId.DFBT);
        }

        // PDU
        public bool DefaultPDU()
        {
            return mParamRW.Default(ParamPageId.PDU);
        }

        // LockAlgorithm
        public bool DefaultLockAlgorithm()
        {
            return mParamRW.Default(ParamPageId.LOCK_ALGORITHM);
        }

        // IonPump
        public bool DefaultIonPump()
        {
            return mParamRW.Default(ParamPageId.ION_PUMP);
        }

        // Battery
        public bool DefaultBattery()
        {
            return mParamRW.Default(ParamPageId.BATTERY);
        }

        // Adjust DFB Coarse
        public bool DefaultAdjustDFBCoarse()
        {
            return mParamRW.Default(ParamPageId.ADJUST_DFB_COARSE);
        }

        // Laser Lock Measurement
        public bool DefaultLaserLockMeasurement()
        {
            return mParamRW.Default(ParamPageId.LASER_LOCK_MEASUREMENT);
        }

        // Scan RF Power
        public bool DefaultScanRFPower()
        {
            return mParamRW.Default(ParamPageId.SCAN_RF_POWER);
        }

        // Optical Power
        public bool DefaultOpticalPower()
        {
            return mParamRW.Default(ParamPageId.OPTICAL_POWER);
        }

        // TORVALIX
        public bool DefaultTORVALIX()
        {
            return mParamRW.Default(ParamPageId.TORVALIX_CONFIG);
        }

        // ZoneB
        public bool DefaultZoneB()
        {
            return mParamRW.Default(ParamPageId.ZONE_B);
        }

        // OCXO / VCO
        public bool DefaultOCXO()
        {
            return mParamRW.Default(ParamPageId.OCXO);
        }

        // Oven
        public bool DefaultOven()
        {
            return mParamRW.Default(ParamPageId.OVEN);
        }

        // Sequence
        public bool DefaultSequence()
        {
            return mParamRW.Default(ParamPageId.SEQUENCE);
        }

        // RFU
        public bool DefaultRFU()
        {
            return mParamRW.Default(ParamPageId.RFU);
        }

        // METU
        public bool DefaultMETU()
        {
            return mParamRW.Default(ParamPageId.METU);
        }

        // Statistics Relative Frequency
        public bool DefaultRS()
        {
            // Both pages are defaulted even when RS1 fails, and status turns false if either call
            // fails, e.g. RS1 true and RS2 false gives false.
            bool status = true;

            if (!mParamRW.Default(ParamPageId.RS1))
            {
                status = false;
            }

            if (!mParamRW.Default(ParamPageId.RS2))
            {
                status = false;
            }

            return status;
        }

        // PPS
        public bool DefaultPPS()
        {
            return mParamRW.Default(ParamPageId.PPS);
        }

        // Clock
        public bool DefaultClock()
        {
            return mParamRW.Default(ParamPageId.CLOCK);
        }

        // Statistics Relative Frequency
        public bool ReadRS()
        {
            // Both reads share one try block, so an exception while reading or updating RS1 skips
            // RS2 entirely; any exception is caught and the method reports true in every case, and
            // a null page just leaves that section as it was.
            try
            {
                byte[] data = mParamRW.Read(ParamPageId.RS1);
                if (data != null)
                {
                    // RS1 feeds the RSLocal section and RS2 the RSManagement section; WriteRS uses
                    // the same pairing.
                    mClockConfig.RSLocal.UpdateFromData(data);
                }

                data = mParamRW.Read(ParamPageId.RS2);
                if (data != null)
                {
                    mClockConfig.RSManagement.UpdateFromData(data);
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        public bool ReadTORVALIX()
        {
            byte[] data = mParamRW.Read(ParamPageId.TORVALIX_CONFIG);
            // A null page reports false and leaves the section untouched; exceptions from
            // UpdateFromData are not caught here, unlike ReadRS. Every single-page Read method
            // below follows this same pattern.
            if (data == null)
            {
                return false;
            }
            mClockConfig.TORVALIX.UpdateFromData(data);

            return true;
        }
        // DFB Common
        public bool ReadDfbCommon()
        {
            byte[] data = mParamRW.Read(ParamPageId.DFB_COMMON);
            if (data == null)
            {
                return false;
            }
            mClockConfig.DfbCommon.UpdateFromData(data);

            return true;
        }

        // DFB Specifics
        public bool ReadDfbSpecifics()
        {
            byte[] data = mParamRW.Read(ParamPageId.DFBT);
            if (data == null)
            {
                return false;
            }
            mClockConfig.DfbSpecifics.UpdateFromData(data);

            return true;
        }

        // PDU
        public bool ReadPDU()
        {
            byte[] data = mParamRW.Read(ParamPageId.PDU);
            if (data == null)
            {
                return false;
            }
            mClockConfig.PDU.UpdateFromData(data);

            return true;
        }

        // LockAlgorithm
        public bool ReadLockAlgorithm()
        {
            byte[] data = mParamRW.Read(ParamPageId.LOCK_ALGORITHM);
            if (data == null)
            {
                return false;
            }
            mClockConfig.LockAlgorithm.UpdateFromData(data);

            return true;
        }

        // Clock Config
        public bool ReadClock()
        {
            // When some reads fail, the earlier values of those sections stay in place, so the
            // config can hold fresh pages next to ones loaded before.
            byte[] data = mParamRW.Read(ParamPageId.CLOCK);
            if (data == null)
            {
                return false;
            }
            mClockConfig.Clock.UpdateFromData(data);

            return true;
        }

        // PPS
        public bool ReadPPS()
        {
            byte[] data = mParamRW.Read(ParamPageId.PPS);
            if (data == null)
            {
                return false;
            }
            mClockConfig.PPS.UpdateFromData(data);

            return true;
        }

        // METU
        public bool ReadMETU()
        {
            byte[] data = mParamRW.Read(ParamPageId.METU);
            if (data == null)
            {
                return false;
            }
            mClockConfig.METU.UpdateFromData(data);

            return true;
        }

        // RFU
        public bool ReadRFU()
        {
            byte[] data = mParamRW.Read(ParamPageId.RFU);
            if (data == null)
            {
                return false;
            }
            mClockConfig.RFU.UpdateFromData(data);

            return true;
        }

        // Sequence
        public bool ReadSequence()
        {
            byte[] data = mParamRW.Read(ParamPageId.SEQUENCE);
            if (data == null)
            {
                return false;
            }
            mClockConfig.Sequence.UpdateFromData(data);

            return true;
        }

        // IonPump
        public bool ReadIonPump()
        {
            byte[] data = mParamRW.Read(ParamPageId.ION_PUMP);
            if (data == null)
            {
                return false;
            }
            mClockConfig.IonPump.UpdateFromData(data);

            return true;
        }

        // Oven
        public bool ReadOven()
        {
            byte[] data = mParamRW.Read(ParamPageId.OVEN);
            if (data == null)
            {
                return false;
            }
            mClockConfig.Oven.UpdateFromData(data);

            return true;
        }

        // OCXO / VCO
        public bool ReadOCXO()
        {
            byte[] data = mParamRW.Read(ParamPageId.OCXO);
            if (data == null)
            {
                return false;
            }
            mClockConfig.OCXO.UpdateFromData(data);

            return true;
        }

        // ZoneB
        public bool ReadZoneB()
        {
            byte[] data = mParamRW.Read(ParamPageId.ZONE_B);
            if (data == null)
            {
                return false;
            }
            mClockConfig.ZoneB.UpdateFromData(data);

            return true;
        }

        // Optical Power
        public bool ReadOpticalPower()
        {
            byte[] data = mParamRW.Read(ParamPageId.OPTICAL_POWER);
            if (data == null)
            {
                return false;
            }
            mClockConfig.OpticalPower.UpdateFromData(data);

            return true;
        }

        // Scan RF Power
        public bool ReadScanRFPower()
        {
            byte[] data = mParamRW.Read(ParamPageId.SCAN_RF_POWER);
            if (data == null)
            {
                return false;
            }
            mClockConfig.ScanRFPower.UpdateFromData(data);

            return true;
        }

        // Battery
        public bool ReadBattery()
        {
            byte[] data = mParamRW.Read(ParamPageId.BATTERY);
            if (data == null)
            {
                return false;
            }
            mClockConfig.Battery.UpdateFromData(data);

            return true;
        }
        
        // Laser Lock Measurement
        public bool ReadLaserLockMeasurement()
        {
            byte[] data = mParamRW.Read(ParamPageId.LASER_LOCK_MEASUREMENT);
            if (data == null)
            {
                return false;
            }
            mClockConfig.LaserLockMeasurement.UpdateFromData(data);

            return true;
        }

        // Filters
        public bool ReadFilters()
        {
            string rError = string.Empty;
            byte[] inData;
            List<string> errorList = new List<string>();
            // Clearing first keeps pages from an earlier read from lingering; a page whose read
            // returns null is not added, so WriteFilters will not write it back.
            mClockConfig.Filters.PageList.Clear();

            // Every page from FILTER_FIRST_PAGE through FILTER_LAST_PAGE inclusive is tried and a
            // failure does not stop the loop, e.g. if one page in the middle returns null, the
            // pages after it are still read and the method returns false.
            for (int pageId = ParamPageId.FILTER_FIRST_PAGE; pageId <= ParamPageId.FILTER_LAST_PAGE; pageId++)
            {
                inData = mParamRW.Read(pageId);
                if (inData == null)
                {
                    errorList.Add("Read filter  mParamRW.Read failed : page :" + pageId.ToString());
                }
                else
                {
                    // AddOnePageFromData reports failure through its return value plus an optional
                    // message; a failure that leaves rError empty adds nothing to errorList, so it
                    // does not make the method return false.
                    if (!mClockConfig.Filters.AddOnePageFromData(inData, pageId, out rError))
                    {
                        if (rError != string.Empty)
                        {
                            errorList.Add(rError + " Read filter .Proceeding to the next memory page:" + pageId.ToString());
                            rError = string.Empty;
                        }
                    }
                }
            }
            return errorList.Count == 0;
        }

        /// <summary>
        /// Returns true only when every page in PageList was written; an empty PageList, as after
        /// ReadFilters found no readable page, writes nothing and returns true.
        /// </summary>
        public bool WriteFilters(ref List<string> rError)
        {
            // Pages are written in PageList order; the first failed write stops the loop, leaving
            // earlier pages already written and later ones untouched.
            foreach (ClockSettings.Filters.FiltersContainingPage page in mClockConfig.Filters.PageList)
            {
                // GetData receives rError by reference and its bytes are written whatever it
                // reports there; rError must not be null when a write fails, since a message is
                // added to it.
                byte[] outData = page.GetData(ref rError);
                if (!mParamRW.Write(page.PageId, outData))
                {
                    rError.Add(string.Format("Reading process of the page {0} failed. Operation Aborted !", page.PageId));
                    return false;
                }
            }
            return true;

        }

        // Statistics Relative Frequency
        public bool WriteRS()
        {
            // Both pages are written even if RS1 fails, and false from either write makes the
            // result false, as in DefaultRS.
            bool status = true;
            byte[] data = mClockConfig.RSLocal.GetData();
            if (!mParamRW.Write(ParamPageId.RS1, data))
            {
                status = false;
            }

            data = mClockConfig.RSManagement.GetData();
            if (!mParamRW.Write(ParamPageId.RS2, data))
            {
                status = false;
            }

            return status;
        }

        // DFB Common
        public bool WriteDfbCommon()
        {
            byte[] data = mClockConfig.DfbCommon.GetData();
            // GetData's bytes go straight to Write and its result is returned; every single-page
            // Write method below has this shape, and none checks the data for null.
            return mParamRW.Write(ParamPageId.DFB_COMMON, data);
        }

        // DFB Specifics
        public bool WriteDfbSpecifics()
        {
            byte[] data = mClockConfig.DfbSpecifics.GetData();
            // The DfbSpecifics section goes to page DFBT, matching ReadDfbSpecifics.
            return mParamRW.Write(ParamPageId.DFBT, data);
        }

        // PDU
        public bool WritePDU()
        {
            byte[] data = mClockConfig.PDU.GetData();
            return mParamRW.Write(ParamPageId.PDU, data);
        }

        // Lock Algorithm
        public bool WriteLockAlgorithm()
        {
            byte[] data = mClockConfig.LockAlgorithm.GetData();
            return mParamRW.Write(ParamPageId.LOCK_ALGORITHM, data);
        }

        // Clock Config
        public bool WriteClock()
        {
            byte[] data = mClockConfig.Clock.GetData();
            return mParamRW.Write(ParamPageId.CLOCK, data);
        }

        // PPS
        public bool WritePPS()
        {
            byte[] data = mClockConfig.PPS.GetData();
            return mParamRW.Write(ParamPageId.PPS, data);
        }

        // RFU
        public bool WriteRFU()
        {
            byte[] data = mClockConfig.RFU.GetData();
            return mParamRW.Write(ParamPageId.RFU, data);
        }

        // METU
        public bool WriteMETU()
        {
            byte[] data = mClockConfig.METU.GetData();
            return mParamRW.Write(ParamPageId.METU, data);
        }

        // Sequence
        public bool WriteSequence()
        {
            byte[] data = mClockConfig.Sequence.GetData();
            return mParamRW.Write(ParamPageId.SEQUENCE, data);
        }

        // IonPump
        public bool WriteIonPump()
        {
            byte[] data = mClockConfig.IonPump.GetData();
            return mParamRW.Write(ParamPageId.ION_PUMP, data);
        }

        // Oven
        public bool WriteOven()
        {
            byte[] data = mClockConfig.Oven.GetData();
            return mParamRW.Write(ParamPageId.OVEN, data);
        }

        // OCXO / VCO
        public bool WriteOCXO()
        {
            byte[] data = mClockConfig.OCXO.GetData();
            return mParamRW.Write(ParamPageId.OCXO, data);
        }

        // ZoneB
        public bool WriteZoneB()
        {
            byte[] data = mClockConfig.ZoneB.GetData();
            return mParamRW.Write(ParamPageId.ZONE_B, data);
        }

        // TORVALIX
        public bool WriteTORVALIX()
        {
            byte[] data = mClockConfig.TORVALIX.GetData();
            // The TORVALIX section goes to page TORVALIX_CONFIG, the same page ReadTORVALIX and
            // DefaultTORVALIX use.
            return mParamRW.Write(ParamPageId.TORVALIX_CONFIG, data);
        }

        // Optical Power
        public bool WriteOpticalPower()
        {
            byte[] data = mClockConfig.OpticalPower.GetData();
            return mParamRW.Write(ParamPageId.OPTICAL_POWER, data);
        }

        // Scan RF Power
        public bool WriteScanRFPower()
        {
            byte[] data = mClockConfig.ScanRFPower.GetData();
            return mParamRW.Write(ParamPageId.SCAN_RF_POWER, data);
        }

        // Battery
        public bool WriteBattery()
        {
            byte[] data = mClockConfig.Battery.GetData();
            return mParamRW.Write(ParamPageId.BATTERY, data);
        }

        // Laser Lock Measurement
        public bool WriteLaserLockMeasurement()
        {
            byte[] data = mClockConfig.LaserLockMeasurement.GetData();
            // Like the other writes, this sends whatever LaserLockMeasurement currently holds, so
            // read or set it first if the page must keep its stored values.
            return mParamRW.Write(ParamPageId.LASER_LOCK_MEASUREMENT, data);
        }

    }
}
