/*
 * Saves and loads the whole clock configuration as one XML document, written either as plain text
 * or encrypted as a whole. Write builds the document in memory: it writes the root element, then
 * asks each section of the shared ClockConfig to write its own child element in a fixed order. It
 * then copies the bytes to disk or passes them through CryptoManager. Read loads the file into an
 * XmlDocument, decrypting first if asked, and hands it to each section's update method. Each
 * section appends its problems to the shared error list, which both calls clear at their start and
 * which Error exposes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ClockSettings.XML;
using System.Text;
using System.Windows.Forms;
using System.Linq;

namespace ClockSettings
{
	#region File Manager
	public class ClockFileManager
	{
		private string mFilePath;
		private ClockConfig mCfg;
		/// <summary>
		/// Messages from the most recent Write or Read only; during Read every section appends to
		/// this same list.
		/// </summary>
		private List<string> mErrorList;

		public ClockFileManager(ClockConfig pClockConfig, string pFilePath)
		{
			mFilePath = pFilePath;
			mCfg = pClockConfig;
			mErrorList = new List<string>();
		}

		/// <summary>
		/// Messages joined with line breaks, or an empty string when the last call reported
		/// nothing.
		/// </summary>
		public string Error
		{
			get { return string.Join(Environment.NewLine, mErrorList.ToArray()); }
		}

		/// <summary>
		/// Returns false and keeps the exception message in Error if anything throws, including a
		/// failing section writer. The APPInfo section is written only when encrypting, as the
		/// first child of the root.
		/// </summary>
		public bool Write(bool encrypt = false)
		{
			this.mErrorList.Clear();
			try
			{
				// The document is built fully in memory because the encrypted path needs the
				// complete text before anything is written to the file.
				using (MemoryStream stream = new MemoryStream())
				{
					using (var writer = new ClockFileWriter(stream, Encoding.UTF8))
					{
						writer.Formatting = Formatting.Indented;

						writer.WriteStartDocument(false);

						writer.WriteStartElement("FlasherTORVALIX33xx");
						if (encrypt)
						{
							mCfg.APPInfo.AddConfigToXmlFile(writer);
						}
						// A Staging node kept from an earlier Read is written back unchanged;
						// without one, StagingParam writes its default parameters instead.
						if (mCfg.Staging.Node != null)
						{
							mCfg.Staging.Node.WriteTo(writer);    // from StagingParam
						}
						else
                        {
							StagingParam.WriteDefaultParam(writer);
                        }

						// This order fixes the order of elements in the file. Read updates the
						// sections in a different order, for example IonPump, which is read near
						// the end, so the element order is not relied on there.
						mCfg.Inventories.AddConfigToXmlFile(writer);

						mCfg.TORVALIX.AddConfigToXmlFile(writer);
						mCfg.RSLocal.AddConfigToXmlFile(writer);
						mCfg.RSManagement.AddConfigToXmlFile(writer);
						mCfg.Clock.AddConfigToXmlFile(writer);
						mCfg.IonPump.AddConfigToXmlFile(writer);
						mCfg.Oven.AddConfigToXmlFile(writer);
						mCfg.OCXO.AddConfigToXmlFile(writer);
						mCfg.DfbCommon.AddConfigToXmlFile(writer);
						mCfg.PDU.AddConfigToXmlFile(writer);
						mCfg.DfbSpecifics.AddConfigToXmlFile(writer);
						mCfg.LockAlgorithm.AddConfigToXmlFile(writer);
						mCfg.PPS.AddConfigToXmlFile(writer);
						mCfg.METU.AddConfigToXmlFile(writer);
						mCfg.RFU.AddConfigToXmlFile(writer);
						mCfg.Sequence.AddConfigToXmlFile(writer);
						mCfg.ZoneB.AddConfigToXmlFile(writer);
						mCfg.OpticalPower.AddConfigToXmlFile(writer);
						mCfg.ScanRFPower.AddConfigToXmlFile(writer);
						mCfg.Battery.AddConfigToXmlFile(writer);
						mCfg.LaserLockMeasurement.AddConfigToXmlFile(writer);
						mCfg.Filters.AddToXmlfile(writer);
						writer.WriteFullEndElement();
						// Flush pushes the writer's buffered output into the MemoryStream; without
						// it, ToArray or CopyTo below could miss the end of the document.
						writer.Flush();

						if (encrypt)
						{
							// The UTF-8 bytes are turned back into a string for EncryptData, and
							// its result is saved as text, replacing any existing file.
							var encrypted = CryptoManager.EncryptData(Encoding.UTF8.GetString(stream.ToArray()));
							// save the file
							using (StreamWriter outfile = File.CreateText(mFilePath))
							{
								outfile.Write(encrypted);
							}
						}
						else
						{
							// The writer left the position at the end of the stream; without
							// rewinding, CopyTo would copy nothing and leave an empty file.
							stream.Position = 0;
							using (var fileStream = new FileStream(mFilePath, FileMode.Create))
							{
								stream.CopyTo(fileStream);
								fileStream.Flush();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				mErrorList.Add(ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// If loading or decryption throws, the method returns false before any section is touched.
		/// Otherwise every section is updated, and the result is true only when none of them
		/// reported an error.
		/// </summary>
		public bool Read(bool decrypt = false)
		{
			this.mErrorList.Clear();

			XmlDocument configXMLFile = new XmlDocument();
			// With no resolver, external DTDs and entities named in the file are not fetched while
			// loading.
			configXMLFile.XmlResolver = null;
			try
			{
				if (decrypt)
				{
					// load the encrypted data
					var encrypted = File.ReadAllText(mFilePath, Encoding.UTF8);
					// decrypt the data
					var decrypted = CryptoManager.DecryptData(encrypted);
					// load it in the xml document
					configXMLFile.LoadXml(decrypted);
				}
				else
				{
					// load the unencrypted data directly
					configXMLFile.Load(mFilePath);
				}

			}
			catch (Exception ex)
			{
				mErrorList.Add(ex.Message);
				return false;
			}

			// Each section gets the same document and error list; an error in one section does not
			// stop the sections after it.
			mCfg.Inventories.UpdateFromXmlfile(configXMLFile, mErrorList);

			mCfg.TORVALIX.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.RSLocal.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.RSManagement.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.Clock.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.Oven.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.OCXO.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.DfbCommon.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.PDU.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.DfbSpecifics.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.LockAlgorithm.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.PPS.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.METU.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.RFU.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.Sequence.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.ZoneB.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.OpticalPower.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.ScanRFPower.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.Battery.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.LaserLockMeasurement.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.Filters.UpdateFromXmlfile(configXMLFile, mErrorList);
			mCfg.IonPump.UpdateFromXmlFile(configXMLFile, mErrorList);
			// Staging and APPInfo take no error list, so their problems never change the return
			// value. APPInfo is read only in decrypt mode, matching Write, which emits it only
			// when encrypting.
			mCfg.Staging.UpdateFromXmlFile(configXMLFile);
			if (decrypt)
			{
				mCfg.APPInfo.UpdateFromXmlFile(configXMLFile);
			}

			return mErrorList.Count == 0;

		}
	}
	#endregion
}
