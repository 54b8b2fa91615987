/*
 * Keeps monitoring preferences (a list of monitor entries and a refresh rate) as a
 * binary-serialized copy of this object, in a fixed file under the machine-wide application data
 * folder. SaveDefaultPrefs writes a freshly constructed instance. SavePrefs replaces any existing
 * file with the current one. ReadPrefs loads the file and copies its values into this instance,
 * using a binder that limits which types may be built. Each method returns false on failure, and
 * the instance methods also log the exception message.
 */
using CYMETRA;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace LogicalCesiumFamily
{
	[Serializable]
	public class MonitoringPrefs : CMObject
	{
		private List<eMonitorInfo> monitorInfoList;
		private int refreshRate;

		public MonitoringPrefs (IDebugLog debugLog) : base (debugLog)
		{
			this.AsmName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
			monitorInfoList = new List<eMonitorInfo> ();
			// This default refresh rate stays in effect until ReadPrefs copies a saved value over
			// it.
			refreshRate = 1000;
		}

		public List<eMonitorInfo> MonitorInfoList 
		{
			get
			{
				return monitorInfoList;
			}
			set
			{
				monitorInfoList = value;
			}
		}

		public int RefreshRate
		{
			get
			{
				return refreshRate;
			}
			set
			{
				refreshRate = value;
			}
		}

		public static bool IsPrefFileExists ()
		{
			return File.Exists (GetPrefsFilePath ());
		}

		/// <summary>
		/// The path is CommonApplicationData plus two fixed folder names and the file name.
		/// File.Create does not make missing folders, so if either folder is absent the save
		/// methods return false.
		/// </summary>
		private static String GetPrefsFilePath ()
		{
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

			StringBuilder filePath = new StringBuilder ();
			filePath.Append (folderPath);
			filePath.Append (Path.DirectorySeparatorChar);
			filePath.Append ("Ixdarel");
			filePath.Append (Path.DirectorySeparatorChar);
			filePath.Append ("CYMETRA");
			filePath.Append (Path.DirectorySeparatorChar);
			filePath.Append ("MonitoringPrefs.bin");

			return filePath.ToString ();
		}

		public static bool SaveDefaultPrefs (IDebugLog debugLog)
		{
			FileStream filestream;
			try
			{
				Console.WriteLine ("Creating default Monitoring preference file for CYMETRA .Net");
				filestream = File.Create(GetPrefsFilePath());
			} catch (Exception)
			{
				return false;
			}


			try
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				binaryFormatter.Serialize(filestream, new MonitoringPrefs (debugLog));
				filestream.Close();
			} catch (Exception)
			{
				return false;
			}

			return true;
		}

		public bool ReadPrefs ()
		{
			string path = GetPrefsFilePath ();
			try
			{
				using (Stream fileStream = File.OpenRead(path))
				{
					BinaryFormatter binaryFormatter = new BinaryFormatter();
					binaryFormatter.Binder = new PrefsBinder ();
					// If the root object is not a MonitoringPrefs, the cast throws, and the catch
					// below turns that into a logged false.
					MonitoringPrefs savedPrefs = (MonitoringPrefs)binaryFormatter.Deserialize(fileStream);
					List<eMonitorInfo> newMonitorInfoList = savedPrefs.MonitorInfoList;
					// The rate is copied before the list is checked, so a file whose list is null
					// still updates the rate but leaves the current list in place.
					RefreshRate = savedPrefs.RefreshRate;

					if (newMonitorInfoList != null)
					{
						MonitorInfoList = newMonitorInfoList;
					}
					else
					{
						this.AddDebugLog ("MonitorInfoList == null", Environment.StackTrace);
					}
				}
			}
			catch (Exception e)
			{
				AddDebugLog ("An error occured when trying to open Monitoring prefs file : " + e.Message, Environment.StackTrace);
				return false;
			}

			return true;
		}

		public bool SavePrefs ()
		{
			try 
			{
				if (File.Exists (GetPrefsFilePath ()))
				{
					File.Delete (GetPrefsFilePath ());
				}

				using (Stream fileStream = File.Create (GetPrefsFilePath ()))
				{
					BinaryFormatter binaryFormatter = new BinaryFormatter();
					binaryFormatter.Serialize (fileStream, this);
				}
			}
			catch (Exception e)
			{
				AddDebugLog("An error occured when trying to save current Monitoring preferences : " + e.Message, Environment.StackTrace);
				return false;
			}

			return true;
		}

		/// <summary>
		/// The file lies in a folder that every user can write, so only the types that the prefs
		/// hold are built from it; any other type stops the read.
		/// </summary>
		private sealed class PrefsBinder : SerializationBinder
		{
			public override Type BindToType (string assemblyName, string typeName)
			{
				// Only the full type name is compared and assemblyName is ignored, so a match
				// resolves to this assembly's type.
				foreach (Type type in new Type[] { typeof (MonitoringPrefs), typeof (List<eMonitorInfo>), typeof (eMonitorInfo) })
				{
					if (type.FullName == typeName)
					{
						return type;
					}
				}
				// The exception leaves Deserialize and reaches the catch in ReadPrefs, which logs
				// it and returns false.
				throw new SerializationException ("Unexpected type in Monitoring prefs file : " + typeName);
			}
		}
	}
}
