using System;
using System.Collections.Generic;
using CYMETRA;

namespace CYMETRA
{
    /// <summary>
    /// Class containing the Inventory informations.
    /// </summary>
    public class InventoryMib : IInventoryMib
    {
        #region Main Method
        private string m_SerialNumber;
        
        /// <summary>
        /// Gets or sets the serial number
        /// </summary>
        public string SerialNumber 
        { 
            // The getter searches for the entry named exactly "Serial Number" (case-sensitive)
            // and, if it finds one, overwrites m_SerialNumber with the matching value. A value set
            // through the setter therefore lasts only until such an entry exists.
            get 
            {
                // The loop reads info[i] using the same index as infoName[i]. The two lists must
                // be kept the same length, or the lookup throws an out-of-range exception.
                if (infoName.Count > 0)
                {
                    for (int i = 0; i < infoName.Count; i++)
                    {
                        string n = infoName[i];
                        if (n.Equals("Serial Number"))
                        {
                            m_SerialNumber = info[i];
                            break;
                        }
                    }
                }
                // The "SN" prefix is always added, so an empty or missing serial still returns
                // "SN". A value set as "SN123" would come back as "SNSN123".
                return String.Format("SN{0}", m_SerialNumber); 
            }
            set { m_SerialNumber = value; }
        }

        private bool m_DisplaySerialNumber;
        /// <summary>
        /// Gets or sets the display serial number option.
        /// </summary>
        public bool DisplaySerialNumber
        {
            get { return m_DisplaySerialNumber; }
            set { m_DisplaySerialNumber = value; }
        }
        
        #endregion

        #region Fields
        /// <summary>
        /// The list of the inventory information name
        /// </summary>
        private List<string> infoName;

        /// <summary>
        /// The list of inventory information
        /// </summary>
        private List<string> info;
        #endregion

        #region Methods
        /// <summary>
        /// Both lists start empty, so SerialNumber returns "SN" until a serial entry is loaded.
        /// </summary>
        public InventoryMib()
        {
            infoName = new List<string>();
            info = new List<string>();
            m_SerialNumber = "";
            m_DisplaySerialNumber = false;
        }
        
        #region Get methods
        /// <summary>
        /// Gets the list of the names of the inventory informations.
        /// </summary>
        /// <returns>The list of names</returns>
        public List<string> GetListOfInfoName()
        {
            // This returns the live list, not a copy, so changes the caller makes are seen by
            // SerialNumber and SetInfo.
            return infoName;
        }

        /// <summary>
        /// Sets the list of the names of the inventory informations.
        /// </summary>
        /// <param name="infoName">The list of names</param>
        public void SetListOfInfoName(List<string> infoName)
        {
            // A null list is ignored and the current one is kept. A non-null list is taken by
            // reference, and its length must stay equal to the info list.
            if (infoName == null)
                return;
            this.infoName = infoName;
        }

        /// <summary>
        /// Gets the list of inventory informations
        /// </summary>
        /// <returns>The list of inventory informations</returns>
        public List<string> GetListOfInfo()
        {
            return info;
        }

        /// <summary>
        /// Sets the list of inventory informations
        /// </summary>
        /// <param name="info">The list of inventory information</param>
        public void SetListOfInfo(List<string> info)
        {
            // A null list is ignored. A non-null list replaces the current one by reference and is
            // not checked against the length of infoName.
            if (info == null)
                return;
            this.info = info;
        }
        #endregion


        /// <summary>
        /// Sets the number of inventory informations.
        /// It reset the informations lists.
        /// </summary>
        /// <param name="number">The number of informations</param>
        public void SetNbInfo(int number)
        {
            // Each list is cleared and refilled with empty strings only when its count differs. A
            // list that already has the right length keeps its old contents.
            if (infoName.Count != number)
            {
                infoName.Clear();
                for (int i = 0; i < number; i++)
                    infoName.Add("");
            }
            if (info.Count != number)
            {
                info.Clear();
                for (int i = 0; i < number; i++)
                    info.Add("");
            }
        }

        /// <summary>
        /// Sets an inventory format and its information.
        /// </summary>
        /// <param name="index">The information index</param>
        /// <param name="name">The format</param>
        /// <param name="info">The information</param>
        public void SetInfo(int index, string name, string info)
        {
            // The index is 0-based and is checked only against infoName. If info is shorter, the
            // write to it throws.
            if (index < 0 || index >= infoName.Count)
                return;
            
            infoName[index] = name;
            this.info[index] = info;
        }

        /// <summary>
        /// Converts an version into format XX.YY, where XX is the major revision and YY is the sub revision.
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        static public string ConvertVersion(string version)
        {
            // The first two characters give the major revision and the next two the minor. For
            // example, "0305" gives "3.05": the major loses its leading zero and the minor is
            // padded to two digits. Characters after the fourth are ignored.
            if (version.Length >= 4)
            {
                int major;
                // If either two-character part cannot be converted, the result is "-".
                if (!MibConvert.ConvertToInt(version.Substring(0, 2), out major)) return "-";
                int minor;
                if (!MibConvert.ConvertToInt(version.Substring(2, 2), out minor)) return "-";
                return major.ToString(System.Globalization.CultureInfo.InvariantCulture) + "." + minor.ToString("00", System.Globalization.CultureInfo.InvariantCulture);
            }
            // A string shorter than four characters is returned as it is. A null version throws on
            // the Length check.
            return version;
        }
        #endregion
    }
}
