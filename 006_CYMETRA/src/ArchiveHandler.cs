/*
 * Stores alarm history on disk as one XML file per serial number, named "Report_" plus the serial
 * number with its spaces removed, under CommonApplicationData.AlarmsPath. Each write follows the
 * same sequence: load the file into a DataTable, find rows with a DataTable.Select filter on
 * AlarmId, SetTime and ClearTime, change the table in memory, and save it back with its schema. If
 * the file is missing, locked or unreadable, loading falls back to an empty table that has the six
 * standard columns. Writes are skipped when the trimmed serial number has three characters or
 * fewer. Load and save each take padLock on their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;

namespace CYMETRA
{
    public class ArchiveHandler
    {

        /// <summary>
        /// Shared by LoadXmlTable and SaveToXmlTable so that two threads never read or write a
        /// report file at the same time.
        /// </summary>
        static readonly object padLock = new object();
        /// <summary>
        /// Treats any IOException raised while opening the file as a sign that another process has
        /// it open.
        /// </summary>
        private static bool IsFileLocked(string filePath)
        {
            try
            {
                using (FileStream inputStream = new FileStream(filePath, FileMode.Open))
                {
                    inputStream.Close();
                }
            }
            catch (IOException)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// The table is named after the cleaned serial number, because SaveToXmlTable builds the
        /// file name from TableName. If that name changes, saves go to a different file.
        /// </summary>
        public static DataTable LoadXmlTable(string serialNumber)
        {
            lock (padLock)
            {
                string sn = serialNumber.Replace(" ", "").Trim();
                string fn = "Report_" + sn + ".xml";
                string filename = Path.Combine(CommonApplicationData.AlarmsPath, fn);

                if (File.Exists(filename))
                {
                    if (IsFileLocked(filename))
                    {
                        return GetEmptyTable(sn);
                    }
                    else
                    {
                        try
                        {
                            DataTable dt = new DataTable();
                            dt.ReadXml(filename);
                            dt.TableName = sn;
                            return dt;
                        }
                        catch (IOException)
                        {
                            return GetEmptyTable(sn);
                        }
                        catch (Exception)
                        {
                            return GetEmptyTable(sn);
                        }
                    }
                }
                return GetEmptyTable(sn);
            }
        }

        /// <summary>
        /// Creates the alarm folder when it is absent and returns the serial-number part of each
        /// report file name; for example, "Report_AB12.xml" gives "AB12".
        /// </summary>
        public static List<string> getArchiveAlarmFiles()
        {
            if (!Directory.Exists(CommonApplicationData.AlarmsPath))
                Directory.CreateDirectory(CommonApplicationData.AlarmsPath);

            List<string> lst = new List<string>();
            foreach (string filename in Directory.GetFiles(CommonApplicationData.AlarmsPath, "Report_*.xml"))

            {
                lst.Add(Path.GetFileNameWithoutExtension(filename).Replace("Report_", ""));
            }

            return lst;

        }
        /// <summary>
        /// Matches the column layout of AlarmHistory.ToDataTable, so an empty result has the same
        /// shape as a loaded one.
        /// </summary>
        private static DataTable GetEmptyTable(string tableName)
        {
            DataTable dt = new DataTable();
            dt.TableName = tableName;
            dt.Columns.Add("AlarmId", typeof(int));
            dt.Columns.Add("SetTime", typeof(string));
            dt.Columns.Add("Slogan", typeof(string));
            dt.Columns.Add("ReceptionTime", typeof(string));
            dt.Columns.Add("Severity", typeof(string));
            dt.Columns.Add("ClearTime", typeof(string));
            return dt;
        }

        /// <summary>
        /// Writes the schema together with the data so that ReadXml can restore the column types.
        /// Nothing is written if the folder is missing, and any write exception is discarded.
        /// </summary>
        private static void SaveToXmlTable(DataTable dt)
        {
            lock (padLock)
            {
                string fn = "Report_" + dt.TableName + ".xml";
                string filename = Path.Combine(CommonApplicationData.AlarmsPath, fn);
                

                if (Directory.Exists(CommonApplicationData.AlarmsPath))
                {
                    try
                    {
                        dt.WriteXml(filename, XmlWriteMode.WriteSchema);
                    }
                    catch
                    {;}
                }
            }
        }


	    /// <summary>
	    /// Only events that already carry a ClearTime are written. The filter selects rows with the
	    /// same id and formatted SetTime that are still open, for example "AlarmId = 12 AND SetTime
	    /// = '…' AND ClearTime =''", and copies the new ClearTime into each of them.
	    /// </summary>
	    internal static void ClearAlarm(AlarmEvent alarm, string serialNumber)
	    {
		    if (alarm.ClearTime.Length == 0)
			    return;
            if (serialNumber.Trim().Length > 3)
            {
                using (DataTable dt = LoadXmlTable(serialNumber))
                {
                    string tm = alarm.SetTime.ToString("yyyy-MM-dd HH:mm:ss");
                    string filter = "AlarmId = " + alarm.AlarmId + " AND SetTime = '" + tm + "' AND ClearTime ='" + string.Empty + "'";
                    DataRow[] lines = dt.Select(filter);
                    if (lines.Length != 0)
                    {
                        foreach (DataRow line in lines) //Can be more than one cause of circular file size
                        {
                            line["ClearTime"] = alarm.ClearTime;
                        }
                        dt.AcceptChanges();
                        SaveToXmlTable(dt);
                    }
                }
            }
	    }

        /// <summary>
        /// Same matching as the single-event overload, applied to each event in turn; the file is
        /// saved after every match and once more at the end, even when nothing matched.
        /// </summary>
        internal static void ClearAlarm(List<AlarmEvent> missing, string serialNumber)
        {
            if (serialNumber.Trim().Length > 3)
            {
	            using(DataTable dt =LoadXmlTable(serialNumber))
                {
                    foreach (AlarmEvent x in missing)
                    {
                        string tm = x.SetTime.ToString("yyyy-MM-dd HH:mm:ss");

					    string filter = "AlarmId = " + x.AlarmId + " AND SetTime = '" + tm + "' AND ClearTime ='" + string.Empty + "'";

					    DataRow[] lines = dt.Select(filter);
					    if(lines.Length!=0)
                        {
                            foreach(DataRow line in lines) //Can be more than one cause of circular file size
						    {
							    line["ClearTime"] = x.ClearTime;
						    }
                            dt.AcceptChanges();
                            SaveToXmlTable(dt);
					    }
				    }

                    dt.AcceptChanges();

				    SaveToXmlTable(dt);
                }
            }
        }

	    /// <summary>
	    /// Adds a row only if no row has the same id, SetTime and ClearTime. Because ClearTime is
	    /// part of the match, a cleared copy of an open row is stored as a separate row. The file
	    /// is saved only when a row was added.
	    /// </summary>
	    internal static void SetAlarm(AlarmEvent alarm, string serialNumber)
	    {

		    if(serialNumber.Trim().Length>3)
            {
                using (DataTable dt = LoadXmlTable(serialNumber))
                {
                    string tm = alarm.SetTime.ToString("yyyy-MM-dd HH:mm:ss");
                    string filter = "AlarmId = " + alarm.AlarmId + " AND SetTime = '" + tm + "' AND ClearTime = '" + alarm.ClearTime + "'";
                    DataRow[] lines = dt.Select(filter);
                    if (lines.Length == 0)
                    {
                        string reception_time = alarm.ReceptionTime.ToString("yyyy-MM-dd HH:mm:ss");
                        object[] row = { alarm.AlarmId,
												tm,
												alarm.Slogan,
												reception_time,
												alarm.Severity,
												alarm.ClearTime };
                        dt.Rows.Add(row);
                        dt.AcceptChanges();
                        SaveToXmlTable(dt);
                    }
                }
		    }
	    }

        /// <summary>
        /// Batch form of the single-event SetAlarm with the same three-field match; the table is
        /// saved once at the end whether or not any row was added.
        /// </summary>
        internal static void SetAlarm(List<AlarmEvent> archive, string serialNumber)
        {
            if (serialNumber.Trim().Length > 3)
            {
                using (DataTable dt = LoadXmlTable(serialNumber))
                {
                    foreach (AlarmEvent x in archive)
                    {
                        string tm = x.SetTime.ToString("yyyy-MM-dd HH:mm:ss");
                        string reception_time = x.ReceptionTime.ToString("yyyy-MM-dd HH:mm:ss");

                        string filter = "AlarmId = " + x.AlarmId + " AND SetTime = '" + tm + "' AND ClearTime = '" + x.ClearTime + "'";
                        DataRow[] lines = dt.Select(filter);
                        if (lines.Length == 0)
                        {
                            object[] row = { x.AlarmId,
                                             tm,
												x.Slogan,
												reception_time,
												x.Severity,
												x.ClearTime };
                            dt.Rows.Add(row);
                        }
                    }
                    dt.AcceptChanges();
                    SaveToXmlTable(dt);
                }
            }
        }

        /// <summary>
        /// Makes one column per public instance property, added without a type, so each column is
        /// string-typed and every property value is stored in string form.
        /// </summary>
        public static DataTable ToDataTable<T>(List<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo PropInfo
                 in Props)
            {
                dataTable.Columns.Add(PropInfo.Name);
            }
            foreach (T item in items)
            {
                var values = new object[Props.Length];
                for (int i =
                     0; i < Props.Length; i++)
                {
                    values[i] = Props[i].GetValue(item,
                    null);
                }
                dataTable.Rows.Add(values);
            }
            return dataTable;
        }
    }
}
