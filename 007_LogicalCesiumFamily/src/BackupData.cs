/*
 * Holds one backup of a device's stored values as string arrays with validity flags, and converts
 * that backup to and from XML through a DataSet named Backup that holds one table, Data, with a
 * single row. DataToString writes every column, using the stored value where its flag is set and
 * the CYMETRA.StrMsg.Invalid marker where it is not. StringToData parses such XML back, matching
 * columns by the same names, and rebuilds the values and flags. The constructor must run first,
 * because StringToData writes into the arrays it allocates rather than creating new ones.
 * IsAllDataValid combines all the flags into one answer.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Validity is tracked in two ways. Inventory, the DAC values and each PID set share one flag
    /// for the whole group. DAC settings and EEPROM entries have one flag per slot, so a single bad
    /// slot there does not hide the others.
    /// </summary>
    public class BackupData
    {
        /// <summary>
        /// Allocates every array at the size the serializer indexes: 11 inventory entries, 8 DAC
        /// values, 8 DAC settings, 10 EEPROM entries and 6 entries for each of the five PID groups.
        /// All validity flags start false, so a fresh object serializes as invalid markers until
        /// both values and flags are set. The accuracy string is left null.
        /// </summary>
        public BackupData()
        {
            // The inventory slot order is fixed by DataToString and StringToData: 0 Name, 1
            // ArticleNumber, 2 SerialNumber, 3 LayoutVersion, 4 FirmwareArticleNumber, 5
            // FirmwareVersion, 6 DateOfTest, 7 OscillatorType, 8 FPGAVersion, 9 CesiumType, 10
            // CesiumSerialNumber.
            inventory = new string[11];
            dac = new string[8];
            dacSettings = new string[8];
            eeprom = new string[10];
            // Each PID array holds Kp, Ki, Kd, Th, St and SetPoint at indexes 0 to 5, in that
            // order.
            pidCFieldCoarseTuning = new string[6];
            pidCFieldLocked = new string[6];
            pidMELocked = new string[6];
            pidOcxoCoarseTuning = new string[6];
            pidOcxoLocked = new string[6];
            
            // The per-slot flag arrays have the same lengths as dacSettings and eeprom, so flag i
            // describes value i.
            validDacSettings = new bool[8];

            for (int i = 0; i < 8; i++)
            {
                validDacSettings[i] = false;
            }

            validEeprom = new bool[10];

            for (int i = 0; i < 10; i++)
            {
                validEeprom[i] = false;
            }
            
            // A false group flag makes DataToString replace every column of that group with the
            // invalid marker, whatever the array holds.
            validInventory = false;
            validDac = false;
            validAccuracy = false;
            validPidCFieldCoarseTuning = false;
            validPidCFieldLocked = false;
            validPidMELocked = false;
            validPidOcxoCoarseTuning = false;
            validPidOcxoLocked = false;
        }

        /// <summary>
        /// Builds a one-row DataTable with a column for every value and returns the DataSet's XML
        /// text. Each column gets either the stored string or CYMETRA.StrMsg.Invalid, chosen by the
        /// matching flag, so every column StringToData looks for is filled. The arrays must hold at
        /// least the constructor's lengths, because slots are read by fixed index whenever their
        /// flag is true.
        /// </summary>
        public string DataToString()
        {
			// The DataSet name becomes the XML root element, and StringToData rejects any input
			// whose set name is not Backup, so both names must change together.
			DataSet ds = new DataSet("Backup");
			DataTable datatable = new DataTable("Data");

			// Column order sets the element order inside the row. Parsing matches columns by name,
			// not position, so reordering columns does not break reading them back, but renaming
			// one does.
			datatable.Columns.Add("ArticleNumber");
            datatable.Columns.Add("CesiumSerialNumber");
            datatable.Columns.Add("CesiumType");
            datatable.Columns.Add("DateOfTest");
			datatable.Columns.Add("FirmwareArticleNumber");
			datatable.Columns.Add("FirmwareVersion");
			datatable.Columns.Add("FPGAVersion");
            datatable.Columns.Add("LayoutVersion");
			datatable.Columns.Add("Name");
            datatable.Columns.Add("OscillatorType");
			datatable.Columns.Add("SerialNumber");
			datatable.Columns.Add("DAC1");
			datatable.Columns.Add("DAC2");
			datatable.Columns.Add("DAC3");
			datatable.Columns.Add("DAC4");
			datatable.Columns.Add("DAC5");
			datatable.Columns.Add("DAC6");
			datatable.Columns.Add("DAC7");
			datatable.Columns.Add("DAC8");
            // DAC_SETTINGS1 to DAC_SETTINGS8 pair with dacSettings[0] to dacSettings[7].
            // StringToData rebuilds this 1-based suffix from its 0-based loop index.
            datatable.Columns.Add("DAC_SETTINGS1");
            datatable.Columns.Add("DAC_SETTINGS2");
            datatable.Columns.Add("DAC_SETTINGS3");
            datatable.Columns.Add("DAC_SETTINGS4");
            datatable.Columns.Add("DAC_SETTINGS5");
            datatable.Columns.Add("DAC_SETTINGS6");
            datatable.Columns.Add("DAC_SETTINGS7");
            datatable.Columns.Add("DAC_SETTINGS8");

            // Accuracy is a single string with its own flag, not an array.
            datatable.Columns.Add("ACCURACY");

            // EEPROM1 to EEPROM10 pair with eeprom[0] to eeprom[9].
            datatable.Columns.Add("EEPROM1");
            datatable.Columns.Add("EEPROM2");
            datatable.Columns.Add("EEPROM3");
            datatable.Columns.Add("EEPROM4");
            datatable.Columns.Add("EEPROM5");
            datatable.Columns.Add("EEPROM6");
            datatable.Columns.Add("EEPROM7");
            datatable.Columns.Add("EEPROM8");
            datatable.Columns.Add("EEPROM9");
            datatable.Columns.Add("EEPROM10");

            // Each PID group uses six columns with the suffixes Kp, Ki, Kd, Th, St and SetPoint,
            // mapped to array slots 0 to 5 in that order.
            datatable.Columns.Add("PIDCFieldCoarseTuningKp");
            datatable.Columns.Add("PIDCFieldCoarseTuningKi");
            datatable.Columns.Add("PIDCFieldCoarseTuningKd");
            datatable.Columns.Add("PIDCFieldCoarseTuningTh");
            datatable.Columns.Add("PIDCFieldCoarseTuningSt");
            datatable.Columns.Add("PIDCFieldCoarseTuningSetPoint");

            datatable.Columns.Add("PIDCFieldLockedKp");
            datatable.Columns.Add("PIDCFieldLockedKi");
            datatable.Columns.Add("PIDCFieldLockedKd");
            datatable.Columns.Add("PIDCFieldLockedTh");
            datatable.Columns.Add("PIDCFieldLockedSt");
            datatable.Columns.Add("PIDCFieldLockedSetPoint");

            datatable.Columns.Add("PIDMELockedKp");
            datatable.Columns.Add("PIDMELockedKi");
            datatable.Columns.Add("PIDMELockedKd");
            datatable.Columns.Add("PIDMELockedTh");
            datatable.Columns.Add("PIDMELockedSt");
            datatable.Columns.Add("PIDMELockedSetPoint");

            datatable.Columns.Add("PIDOcxoCoarseTuningKp");
            datatable.Columns.Add("PIDOcxoCoarseTuningKi");
            datatable.Columns.Add("PIDOcxoCoarseTuningKd");
            datatable.Columns.Add("PIDOcxoCoarseTuningTh");
            datatable.Columns.Add("PIDOcxoCoarseTuningSt");
            datatable.Columns.Add("PIDOcxoCoarseTuningSetPoint");

            datatable.Columns.Add("PIDOcxoLockedKp");
            datatable.Columns.Add("PIDOcxoLockedKi");
            datatable.Columns.Add("PIDOcxoLockedKd");
            datatable.Columns.Add("PIDOcxoLockedTh");
            datatable.Columns.Add("PIDOcxoLockedSt");
            datatable.Columns.Add("PIDOcxoLockedSetPoint");
            // The row is created from the table, so it already has every column declared above. It
            // is filled before being added to the table.
            DataRow datarow = datatable.NewRow();

            // Inventory is all or nothing. One flag decides whether all eleven columns carry
            // stored values or all carry the invalid marker.
            if (validInventory)
            {
                datarow["Name"] = inventory[0];
                datarow["ArticleNumber"] = inventory[1];
                datarow["SerialNumber"] = inventory[2];
                datarow["LayoutVersion"] = inventory[3];
                datarow["FirmwareArticleNumber"] = inventory[4];
                datarow["FirmwareVersion"] = inventory[5];
                datarow["DateOfTest"] = inventory[6];
                datarow["OscillatorType"] = inventory[7];
                datarow["FPGAVersion"] = inventory[8];
                datarow["CesiumType"] = inventory[9];
                datarow["CesiumSerialNumber"] = inventory[10];
            }
            else
            {
                // The marker written here is the same string StringToData compares against to
                // clear flags. A stored value that happens to equal it therefore comes back
                // flagged invalid.
                datarow["Name"] = CYMETRA.StrMsg.Invalid;
                datarow["ArticleNumber"] = CYMETRA.StrMsg.Invalid;
                datarow["SerialNumber"] = CYMETRA.StrMsg.Invalid;
                datarow["LayoutVersion"] = CYMETRA.StrMsg.Invalid;
                datarow["FirmwareArticleNumber"] = CYMETRA.StrMsg.Invalid;
                datarow["FirmwareVersion"] = CYMETRA.StrMsg.Invalid;
                datarow["DateOfTest"] = CYMETRA.StrMsg.Invalid;
                datarow["OscillatorType"] = CYMETRA.StrMsg.Invalid;
                datarow["FPGAVersion"] = CYMETRA.StrMsg.Invalid;
                datarow["CesiumType"] = CYMETRA.StrMsg.Invalid;
                datarow["CesiumSerialNumber"] = CYMETRA.StrMsg.Invalid;
            }

            // All eight DAC values share validDac, unlike the DAC settings below, which have one
            // flag each.
            if (validDac)
            {
                datarow["DAC1"] = dac[0];
                datarow["DAC2"] = dac[1];                
                datarow["DAC3"] = dac[2];
                datarow["DAC4"] = dac[3];
                datarow["DAC5"] = dac[4];
                datarow["DAC6"] = dac[5];
                datarow["DAC7"] = dac[6];
                datarow["DAC8"] = dac[7];
            }
            else
            {
                datarow["DAC1"] = CYMETRA.StrMsg.Invalid;
                datarow["DAC2"] = CYMETRA.StrMsg.Invalid;         
                datarow["DAC3"] = CYMETRA.StrMsg.Invalid;
                datarow["DAC4"] = CYMETRA.StrMsg.Invalid;
                datarow["DAC5"] = CYMETRA.StrMsg.Invalid;
                datarow["DAC6"] = CYMETRA.StrMsg.Invalid;
                datarow["DAC7"] = CYMETRA.StrMsg.Invalid;
                datarow["DAC8"] = CYMETRA.StrMsg.Invalid;
            }

            // Each DAC setting is checked against its own flag. For example, with only
            // validDacSettings[2] true, DAC_SETTINGS3 holds dacSettings[2] and the other seven
            // columns hold the invalid marker.
            if (validDacSettings[0])
            {
                datarow["DAC_SETTINGS1"] = dacSettings[0];
            }
            else
            {
                datarow["DAC_SETTINGS1"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[1])
            {
                datarow["DAC_SETTINGS2"] = dacSettings[1];
            }
            else
            {
                datarow["DAC_SETTINGS2"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[2])
            {
                datarow["DAC_SETTINGS3"] = dacSettings[2];
            }
            else
            {
                datarow["DAC_SETTINGS3"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[3])
            {
                datarow["DAC_SETTINGS4"] = dacSettings[3];
            }
            else
            {
                datarow["DAC_SETTINGS4"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[4])
            {
                datarow["DAC_SETTINGS5"] = dacSettings[4];
            }
            else
            {
                datarow["DAC_SETTINGS5"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[5])
            {
                datarow["DAC_SETTINGS6"] = dacSettings[5];
            }
            else
            {
                datarow["DAC_SETTINGS6"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[6])
            {
                datarow["DAC_SETTINGS7"] = dacSettings[6];
            }
            else
            {
                datarow["DAC_SETTINGS7"] = CYMETRA.StrMsg.Invalid;
            }

            if (validDacSettings[7])
            {
                datarow["DAC_SETTINGS8"] = dacSettings[7];
            }
            else
            {
                datarow["DAC_SETTINGS8"] = CYMETRA.StrMsg.Invalid;
            }

            // accuracy is read only under its flag, so the null string of a fresh object is never
            // assigned to the row.
            if (validAccuracy)
            {
                datarow["ACCURACY"] = accuracy;
            }
            else
            {
                datarow["ACCURACY"] = CYMETRA.StrMsg.Invalid;
            }
            
            // EEPROM columns follow the same per-slot rule as the DAC settings: flag i chooses
            // between eeprom[i] and the marker for column EEPROM(i+1).
            if (validEeprom[0])
            {
                datarow["EEPROM1"] = eeprom[0];
            }
            else
            {
                datarow["EEPROM1"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[1])
            {
                datarow["EEPROM2"] = eeprom[1];
            }
            else
            {
                datarow["EEPROM2"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[2])
            {
                datarow["EEPROM3"] = eeprom[2];
            }
            else
            {
                datarow["EEPROM3"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[3])
            {
                datarow["EEPROM4"] = eeprom[3];
            }
            else
            {
                datarow["EEPROM4"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[4])
            {
                datarow["EEPROM5"] = eeprom[4];
            }
            else
            {
                datarow["EEPROM5"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[5])
            {
                datarow["EEPROM6"] = eeprom[5];
            }
            else
            {
                datarow["EEPROM6"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[6])
            {
                datarow["EEPROM7"] = eeprom[6];
            }
            else
            {
                datarow["EEPROM7"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[7])
            {
                datarow["EEPROM8"] = eeprom[7];
            }
            else
            {
                datarow["EEPROM8"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[8])
            {
                datarow["EEPROM9"] = eeprom[8];
            }
            else
            {
                datarow["EEPROM9"] = CYMETRA.StrMsg.Invalid;
            }

            if (validEeprom[9])
            {
                datarow["EEPROM10"] = eeprom[9];
            }
            else
            {
                datarow["EEPROM10"] = CYMETRA.StrMsg.Invalid;
            }

            // Each of the five PID groups has one flag covering all six of its columns.
            if (validPidCFieldCoarseTuning)
            {
                datarow["PIDCFieldCoarseTuningKp"] = pidCFieldCoarseTuning[0];
                datarow["PIDCFieldCoarseTuningKi"] = pidCFieldCoarseTuning[1];
                datarow["PIDCFieldCoarseTuningKd"] = pidCFieldCoarseTuning[2];
                datarow["PIDCFieldCoarseTuningTh"] = pidCFieldCoarseTuning[3];
                datarow["PIDCFieldCoarseTuningSt"] = pidCFieldCoarseTuning[4];
                datarow["PIDCFieldCoarseTuningSetPoint"] = pidCFieldCoarseTuning[5];
            }
            else
            {
                datarow["PIDCFieldCoarseTuningKp"] = CYMETRA.StrMsg.Invalid; 
                datarow["PIDCFieldCoarseTuningKi"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldCoarseTuningKd"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldCoarseTuningTh"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldCoarseTuningSt"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldCoarseTuningSetPoint"] = CYMETRA.StrMsg.Invalid;
            }

            if (validPidCFieldLocked)
            {
                datarow["PIDCFieldLockedKp"] = pidCFieldLocked[0];
                datarow["PIDCFieldLockedKi"] = pidCFieldLocked[1];
                datarow["PIDCFieldLockedKd"] = pidCFieldLocked[2];
                datarow["PIDCFieldLockedTh"] = pidCFieldLocked[3];
                datarow["PIDCFieldLockedSt"] = pidCFieldLocked[4];
                datarow["PIDCFieldLockedSetPoint"] = pidCFieldLocked[5];
            }
            else
            {
                datarow["PIDCFieldLockedKp"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldLockedKi"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldLockedKd"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldLockedTh"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldLockedSt"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDCFieldLockedSetPoint"] = CYMETRA.StrMsg.Invalid;
            }

            if (validPidMELocked)
            {
                datarow["PIDMELockedKp"] = pidMELocked[0];
                datarow["PIDMELockedKi"] = pidMELocked[1];
                datarow["PIDMELockedKd"] = pidMELocked[2];
                datarow["PIDMELockedTh"] = pidMELocked[3];
                datarow["PIDMELockedSt"] = pidMELocked[4];
                datarow["PIDMELockedSetPoint"] = pidMELocked[5];
            }
            else
            {
                datarow["PIDMELockedKp"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDMELockedKi"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDMELockedKd"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDMELockedTh"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDMELockedSt"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDMELockedSetPoint"] = CYMETRA.StrMsg.Invalid;
            }

            if (validPidOcxoCoarseTuning)
            {
                datarow["PIDOcxoCoarseTuningKp"] = pidOcxoCoarseTuning[0];
                datarow["PIDOcxoCoarseTuningKi"] = pidOcxoCoarseTuning[1];
                datarow["PIDOcxoCoarseTuningKd"] = pidOcxoCoarseTuning[2];
                datarow["PIDOcxoCoarseTuningTh"] = pidOcxoCoarseTuning[3];
                datarow["PIDOcxoCoarseTuningSt"] = pidOcxoCoarseTuning[4];
                datarow["PIDOcxoCoarseTuningSetPoint"] = pidOcxoCoarseTuning[5];
            }
            else
            {
                datarow["PIDOcxoCoarseTuningKp"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoCoarseTuningKi"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoCoarseTuningKd"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoCoarseTuningTh"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoCoarseTuningSt"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoCoarseTuningSetPoint"] = CYMETRA.StrMsg.Invalid;
            }

            if (validPidOcxoLocked)
            {
                datarow["PIDOcxoLockedKp"] = pidOcxoLocked[0];
                datarow["PIDOcxoLockedKi"] = pidOcxoLocked[1];
                datarow["PIDOcxoLockedKd"] = pidOcxoLocked[2];
                datarow["PIDOcxoLockedTh"] = pidOcxoLocked[3];
                datarow["PIDOcxoLockedSt"] = pidOcxoLocked[4];
                datarow["PIDOcxoLockedSetPoint"] = pidOcxoLocked[5];
            }
            else
            {
                datarow["PIDOcxoLockedKp"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoLockedKi"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoLockedKd"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoLockedTh"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoLockedSt"] = CYMETRA.StrMsg.Invalid;
                datarow["PIDOcxoLockedSetPoint"] = CYMETRA.StrMsg.Invalid;
            }
            
            // Adding the filled row, and then the table, to the set makes GetXml emit one Data
            // element inside the Backup root.
            datatable.Rows.Add(datarow);
            ds.Tables.Add(datatable);
            
            // GetXml returns the data as XML text without an inline schema. StringToData must
            // therefore infer the columns from the element names when it reads the text back.
            return ds.GetXml();
        }

        /// <summary>
        /// Parses XML in the form DataToString writes and loads it into this object. Returns false,
        /// with no field changed, when the reader throws an XmlException or
        /// IndexOutOfRangeException, or when the set is not named Backup. Otherwise it returns true
        /// even if some groups come back invalid; callers learn which ones from the flags or from
        /// IsAllDataValid. A slot whose column is missing or holds the marker keeps whatever it
        /// held before.
        /// </summary>
        public bool StringToData(string decrypted)
        {
            // The set starts without tables. ReadXml infers its name, tables and columns from the
            // document itself.
            System.Data.DataSet ds = new DataSet();
			StringReader sr = new StringReader(decrypted);

			try
			{
                // Prohibiting DTD processing makes a document containing a DOCTYPE throw
                // XmlException, which returns false below. The null resolver stops the reader from
                // loading external resources.
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;

                // The using block disposes the XmlReader once ReadXml has consumed it.
                using (XmlReader xr = XmlReader.Create(sr, settings))
                {
                    ds.ReadXml(xr);
                }
			}
            catch (System.IndexOutOfRangeException)
			{
				// A read failure reports false before any field of this object has been touched.
				return false;
			}
			catch (System.Xml.XmlException)
			{
				return false;
            }
            
            // With an inferred schema, the set name comes from the document's root element. This
            // check therefore accepts only XML rooted at Backup, as DataToString produces.
            if (ds.DataSetName != "Backup")
            {
                return false;
            }

			// Only the first table is read, and through GetParamValue only its first row. Any
			// further tables or rows are ignored.
			DataTable table = ds.Tables[0];
			string data;
            string datakey;
            
            datakey = string.Empty;
            // The group starts valid, and any missing or marker-valued column below clears it.
            // Once cleared, it stays false for the rest of the loop.
            validInventory = true;

            for (int i = 0; i < 11; i++)
            {
                // The switch maps slot i to its column name in the same order DataToString uses.
                // For example, i = 3 selects LayoutVersion, whose text goes to inventory[3].
                switch (i)
                {
                    case 0:
                        datakey = "Name";
                        break;
                    case 1:
                        datakey = "ArticleNumber";
                        break;
                    case 2:
                        datakey = "SerialNumber";
                        break;
                    case 3:
                        datakey = "LayoutVersion";
                        break;
                    case 4:
                        datakey = "FirmwareArticleNumber";
                        break;
                    case 5:
                        datakey = "FirmwareVersion";
                        break;
                    case 6:
                        datakey = "DateOfTest";
                        break;
                    case 7:
                        datakey = "OscillatorType";
                        break;
                    case 8:
                        datakey = "FPGAVersion";
                        break;
                    case 9:
                        datakey = "CesiumType";
                        break;
                    case 10:
                        datakey = "CesiumSerialNumber";
                        break;
                }

                // A column that is absent from the parsed table counts the same as one holding the
                // invalid marker.
                if (GetParamValue(table, datakey, out data))
                {
                    if (data == CYMETRA.StrMsg.Invalid)
                    {
                        validInventory = false;
                    }
                    else
                    {
                        // Valid entries are copied even after another inventory column has cleared
                        // the flag. A partly invalid group can thus still update some slots while
                        // its flag reports the whole group invalid.
                        inventory[i] = data;
                    }
                }
                else
                {
                    validInventory = false;
                }
            }

            // DAC values follow the inventory rule: one shared flag, cleared by any missing or
            // marker-valued column among DAC1 to DAC8.
            validDac = true;
            for (int i = 0; i < 8; i++)
            {
                // The column name is built from i + 1, so slot 0 reads the column that
                // DataToString names DAC1.
                if (GetParamValue(table, CYMETRA.Utilities.Format("DAC{0}", i + 1), out data))
                {
                    if (data == CYMETRA.StrMsg.Invalid)
                    {
                        validDac = false;
                    }
                    else
                    {
                        dac[i] = data;
                    }
                }
                else
                {
                    validDac = false;
                }                
            }

            // DAC settings get a fresh verdict per slot. Each flag is set true or false here from
            // its own column, so no earlier flag value survives a parse that gets this far.
            for (int i = 0; i < 8; i++)
            {
                if (GetParamValue(table, CYMETRA.Utilities.Format("DAC_SETTINGS{0}", i + 1), out data))
                {
                    if (data == CYMETRA.StrMsg.Invalid)
                    {
                        validDacSettings[i] = false;
                    }
                    else
                    {
                        dacSettings[i] = data;
                        validDacSettings[i] = true;
                    }
                }
                else
                {
                    validDacSettings[i] = false;
                }
            }

            // Accuracy is overwritten only when its column holds a real value. Otherwise the old
            // string stays, but its flag goes false.
            if (GetParamValue(table, "ACCURACY", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validAccuracy = false;
                }
                else
                {
                    accuracy = data;
                    validAccuracy = true;
                }
            }
            else
            {
                validAccuracy = false;
            }

            // EEPROM entries use the same per-slot scheme as the DAC settings, each flag decided
            // by its own column.
            for (int i = 0; i < 10; i++)
            {
                if (GetParamValue(table, CYMETRA.Utilities.Format("EEPROM{0}", i + 1), out data))
                {
                    if (data == CYMETRA.StrMsg.Invalid)
                    {
                        validEeprom[i] = false;
                    }
                    else
                    {
                        eeprom[i] = data;
                        validEeprom[i] = true;
                    }
                }
                else
                {
                    validEeprom[i] = false;
                }
            }

            // Each PID group below repeats the inventory rule over its six columns Kp, Ki, Kd, Th,
            // St and SetPoint, filling slots 0 to 5. The group flag ends true only when all six
            // columns are present and none holds the marker.
            validPidCFieldCoarseTuning = true;

            if (GetParamValue(table, "PIDCFieldCoarseTuningKp", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldCoarseTuning = false;
                }
                else
                {
                    pidCFieldCoarseTuning[0] = data;
                }
            }
            else
            {
                validPidCFieldCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDCFieldCoarseTuningKi", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldCoarseTuning = false;
                }
                else
                {
                    pidCFieldCoarseTuning[1] = data;
                }
            }
            else
            {
                validPidCFieldCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDCFieldCoarseTuningKd", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldCoarseTuning = false;
                }
                else
                {
                    pidCFieldCoarseTuning[2] = data;
                }
            }
            else
            {
                validPidCFieldCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDCFieldCoarseTuningTh", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldCoarseTuning = false;
                }
                else
                {
                    pidCFieldCoarseTuning[3] = data;
                }
            }
            else
            {
                validPidCFieldCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDCFieldCoarseTuningSt", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldCoarseTuning = false;
                }
                else
                {
                    pidCFieldCoarseTuning[4] = data;
                }
            }
            else
            {
                validPidCFieldCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDCFieldCoarseTuningSetPoint", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldCoarseTuning = false;
                }
                else
                {
                    pidCFieldCoarseTuning[5] = data;
                }
            }
            else
            {
                validPidCFieldCoarseTuning = false;
            }

            // Same six-column rule for the PIDCFieldLocked group, filling pidCFieldLocked[0] to
            // [5].
            validPidCFieldLocked = true;

            if (GetParamValue(table, "PIDCFieldLockedKp", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldLocked = false;
                }
                else
                {
                    pidCFieldLocked[0] = data;
                }
            }
            else
            {
                validPidCFieldLocked = false;
            }

            if (GetParamValue(table, "PIDCFieldLockedKi", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldLocked = false;
                }
                else
                {
                    pidCFieldLocked[1] = data;
                }
            }
            else
            {
                validPidCFieldLocked = false;
            }

            if (GetParamValue(table, "PIDCFieldLockedKd", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldLocked = false;
                }
                else
                {
                    pidCFieldLocked[2] = data;
                }
            }
            else
            {
                validPidCFieldLocked = false;
            }

            if (GetParamValue(table, "PIDCFieldLockedTh", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldLocked = false;
                }
                else
                {
                    pidCFieldLocked[3] = data;
                }
            }
            else
            {
                validPidCFieldLocked = false;
            }

            if (GetParamValue(table, "PIDCFieldLockedSt", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldLocked = false;
                }
                else
                {
                    pidCFieldLocked[4] = data;
                }
            }
            else
            {
                validPidCFieldLocked = false;
            }

            if (GetParamValue(table, "PIDCFieldLockedSetPoint", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidCFieldLocked = false;
                }
                else
                {
                    pidCFieldLocked[5] = data;
                }
            }
            else
            {
                validPidCFieldLocked = false;
            }


            // Same six-column rule for the PIDMELocked group.
            validPidMELocked = true;

            if (GetParamValue(table, "PIDMELockedKp", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidMELocked = false;
                }
                else
                {
                    pidMELocked[0] = data;
                }
            }
            else
            {
                validPidMELocked = false;
            }

            if (GetParamValue(table, "PIDMELockedKi", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidMELocked = false;
                }
                else
                {
                    pidMELocked[1] = data;
                }
            }
            else
            {
                validPidMELocked = false;
            }

            if (GetParamValue(table, "PIDMELockedKd", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidMELocked = false;
                }
                else
                {
                    pidMELocked[2] = data;
                }
            }
            else
            {
                validPidMELocked = false;
            }

            if (GetParamValue(table, "PIDMELockedTh", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidMELocked = false;
                }
                else
                {
                    pidMELocked[3] = data;
                }
            }
            else
            {
                validPidMELocked = false;
            }

            if (GetParamValue(table, "PIDMELockedSt", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidMELocked = false;
                }
                else
                {
                    pidMELocked[4] = data;
                }
            }
            else
            {
                validPidMELocked = false;
            }

            if (GetParamValue(table, "PIDMELockedSetPoint", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidMELocked = false;
                }
                else
                {
                    pidMELocked[5] = data;
                }
            }
            else
            {
                validPidMELocked = false;
            }

            
            // Same six-column rule for the PIDOcxoCoarseTuning group.
            validPidOcxoCoarseTuning = true;

            if (GetParamValue(table, "PIDOcxoCoarseTuningKp", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoCoarseTuning = false;
                }
                else
                {
                    pidOcxoCoarseTuning[0] = data;
                }
            }
            else
            {
                validPidOcxoCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDOcxoCoarseTuningKi", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoCoarseTuning = false;
                }
                else
                {
                    pidOcxoCoarseTuning[1] = data;
                }
            }
            else
            {
                validPidOcxoCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDOcxoCoarseTuningKd", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoCoarseTuning = false;
                }
                else
                {
                    pidOcxoCoarseTuning[2] = data;
                }
            }
            else
            {
                validPidOcxoCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDOcxoCoarseTuningTh", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoCoarseTuning = false;
                }
                else
                {
                    pidOcxoCoarseTuning[3] = data;
                }
            }
            else
            {
                validPidOcxoCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDOcxoCoarseTuningSt", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoCoarseTuning = false;
                }
                else
                {
                    pidOcxoCoarseTuning[4] = data;
                }
            }
            else
            {
                validPidOcxoCoarseTuning = false;
            }

            if (GetParamValue(table, "PIDOcxoCoarseTuningSetPoint", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoCoarseTuning = false;
                }
                else
                {
                    pidOcxoCoarseTuning[5] = data;
                }
            }
            else
            {
                validPidOcxoCoarseTuning = false;
            }

            // Same six-column rule for the PIDOcxoLocked group, the last group read.
            validPidOcxoLocked = true;

            if (GetParamValue(table, "PIDOcxoLockedKp", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoLocked = false;
                }
                else
                {
                    pidOcxoLocked[0] = data;
                }
            }
            else
            {
                validPidOcxoLocked = false;
            }

            if (GetParamValue(table, "PIDOcxoLockedKi", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoLocked = false;
                }
                else
                {
                    pidOcxoLocked[1] = data;
                }
            }
            else
            {
                validPidOcxoLocked = false;
            }

            if (GetParamValue(table, "PIDOcxoLockedKd", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoLocked = false;
                }
                else
                {
                    pidOcxoLocked[2] = data;
                }
            }
            else
            {
                validPidOcxoLocked = false;
            }

            if (GetParamValue(table, "PIDOcxoLockedTh", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoLocked = false;
                }
                else
                {
                    pidOcxoLocked[3] = data;
                }
            }
            else
            {
                validPidOcxoLocked = false;
            }

            if (GetParamValue(table, "PIDOcxoLockedSt", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoLocked = false;
                }
                else
                {
                    pidOcxoLocked[4] = data;
                }
            }
            else
            {
                validPidOcxoLocked = false;
            }

            if (GetParamValue(table, "PIDOcxoLockedSetPoint", out data))
            {
                if (data == CYMETRA.StrMsg.Invalid)
                {
                    validPidOcxoLocked = false;
                }
                else
                {
                    pidOcxoLocked[5] = data;
                }
            }
            else
            {
                validPidOcxoLocked = false;
            }
            
            // Reaching this point means the XML was accepted. Partial or total invalidity is
            // reported only through the flags, not through the return value.
            return true;
        }

        /// <summary>
        /// Reads one named column from the first row of the table. Returns true with the cell text
        /// when the column exists, and false with an empty string when it does not.
        /// </summary>
        private static bool GetParamValue(DataTable table, string name, out string data)
        {
            if (table.Columns.Contains(name))
            {
                // Only row 0 is read. An empty cell yields an empty string (DBNull.ToString gives
                // one too), which is not the marker, so it counts as a present value.
                data = table.Rows[0][name].ToString();                
                return true;
            }
            else
            {
                // The out parameter must be assigned on every path. StringToData never uses this
                // value when the result is false.
                data = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// The array properties return and accept the live arrays themselves, so writing into a
        /// returned array changes this object. An array set here must keep the constructor's
        /// length, or DataToString and StringToData will index past its end.
        /// </summary>
        public string[] Inventory
        {
            get
            {
                return inventory;
            }
            set
            {
                inventory = value;
            }
        }
        /// <summary>
        /// All eight DAC values are governed by the single ValidDac flag.
        /// </summary>
        public string[] Dac
        {
            get
            {
                return dac;
            }
            set
            {
                dac = value;
            }
        }
		public string[] DacSettings
		{
			get
			{
				return dacSettings;
			}
			set
			{
                dacSettings = value;
			}
		}
        /// <summary>
        /// The single accuracy string. Unlike the array groups, it has no length to respect.
        /// </summary>
        public string Accuracy
        {
            get
            {
                return accuracy;
            }
            set
            {
                accuracy = value;
            }
        }
        /// <summary>
        /// Eeprom needs ten slots, and each slot pairs with the same index in ValidEeprom.
        /// </summary>
        public string[] Eeprom
        {
            get
            {
                return eeprom;
            }
            set
            {
                eeprom = value;
            }
        }
        /// <summary>
        /// Each PID array needs six slots: Kp, Ki, Kd, Th, St and SetPoint at indexes 0 to 5.
        /// </summary>
        public string[] PidCFieldCoarseTuning
        {
            get
            {
                return pidCFieldCoarseTuning;
            }
            set
            {
                pidCFieldCoarseTuning = value;
            }
        }
        public string[] PidCFieldLocked
        {
            get
            {
                return pidCFieldLocked;
            }
            set
            {
                pidCFieldLocked = value;
            }
        }
        public string[] PidMELocked
        {
            get
            {
                return pidMELocked;
            }
            set
            {
                pidMELocked = value;
            }
        }
        public string[] PidOcxoCoarseTuning
        {
            get
            {
                return pidOcxoCoarseTuning;
            }
            set
            {
                pidOcxoCoarseTuning = value;
            }
        }
        public string[] PidOcxoLocked
        {
            get
            {
                return pidOcxoLocked;
            }
            set
            {
                pidOcxoLocked = value;
            }
        }
        /// <summary>
        /// The flag properties are independent of the value properties. Assigning a value never
        /// sets its flag, so a caller filling this object for DataToString must set both.
        /// </summary>
        public bool ValidInventory
        {
            get
            {
                return validInventory;
            }
            set
            {
                validInventory = value;
            }
        }
        public bool ValidDac
        {
            get
            {
                return validDac;
            }
            set
            {
                validDac = value;
            }
        }
        /// <summary>
        /// Replacing a per-slot flag array changes how many slots IsAllDataValid checks, since that
        /// property loops over the array's length. DataToString and StringToData still use slots 0
        /// to 7.
        /// </summary>
        public bool[] ValidDacSettings
        {
            get
            {
                return validDacSettings;
            }
            set
            {
                validDacSettings = value;
            }
        }
        public bool ValidAccuracy
        {
            get
            {
                return validAccuracy;
            }
            set
            {
                validAccuracy = value;
            }
        }
        public bool[] ValidEeprom
        {
            get
            {
                return validEeprom;
            }
            set
            {
                validEeprom = value;
            }
        }
        public bool ValidPidCFieldCoarseTuning
        {
            get
            {
                return validPidCFieldCoarseTuning;
            }
            set
            {
                validPidCFieldCoarseTuning = value;
            }
        }
        public bool ValidPidCFieldLocked
        {
            get
            {
                return validPidCFieldLocked;
            }
            set
            {
                validPidCFieldLocked = value;
            }
        }
        public bool ValidPidMELocked
        {
            get
            {
                return validPidMELocked;
            }
            set
            {
                validPidMELocked = value;
            }
        }
        public bool ValidPidOcxoCoarseTuning
        {
            get
            {
                return validPidOcxoCoarseTuning;
            }
            set
            {
                validPidOcxoCoarseTuning = value;
            }
        }
        public bool ValidPidOcxoLocked
        {
            get
            {
                return validPidOcxoLocked;
            }
            set
            {
                validPidOcxoLocked = value;
            }
        }
        /// <summary>
        /// True only when every group flag and every per-slot flag is true. For example, an EEPROM5
        /// column read as the marker leaves validEeprom[4] false, which makes this false even
        /// though all other data is valid.
        /// </summary>
        public bool IsAllDataValid
        {
            get
            {
                // The eight group flags are checked first, and any single false ends the check at
                // once.
                if (!validInventory || 
                    !validDac || 
                    !validAccuracy ||
                    !validPidCFieldCoarseTuning ||
                    !validPidCFieldLocked ||
                    !validPidMELocked ||
                    !validPidOcxoCoarseTuning ||
                    !validPidOcxoLocked)
                {
                    return false;
                }

                
                // The per-slot arrays are then scanned over their full lengths.
                for (int i = 0; i < validDacSettings.Length; i++)
                {
                    if (!validDacSettings[i])
                    {
                        return false;
                    }
                }

                for (int i = 0; i < validEeprom.Length; i++)
                {
                    if (!validEeprom[i])
                    {
                        return false;
                    }
                }
                                
                return true;
            }
        }

        
        /// <summary>
        /// Value fields. Their sizes and slot orders are set by the constructor and must match the
        /// fixed indexes in DataToString and StringToData.
        /// </summary>
        string[] inventory;
        string[] dac;
        string[] dacSettings;
        string accuracy;
        string[] eeprom;
        string[] pidCFieldCoarseTuning;
        string[] pidCFieldLocked;
        string[] pidMELocked;
        string[] pidOcxoCoarseTuning;
        string[] pidOcxoLocked;
        /// <summary>
        /// Validity flags. True means the matching value is written as stored; false makes
        /// DataToString write the invalid marker in its place.
        /// </summary>
        bool validInventory;
        bool validDac;
        /// <summary>
        /// One flag per DAC setting slot, read and written by index alongside dacSettings.
        /// </summary>
        bool[] validDacSettings;
        bool validAccuracy;
        bool[] validEeprom;
        bool validPidCFieldCoarseTuning;
        bool validPidCFieldLocked;
        bool validPidMELocked;
        bool validPidOcxoCoarseTuning;
        bool validPidOcxoLocked;
    }
}
