/*
 * Holds the inventory fields of one network element and moves them between the shared
 * Inventory33xxDataBase entry and an XML settings file. The constructor looks up that entry by
 * name and builds two fixed lists of editable field names, which IsWritable checks per unit.
 * UpdateFromXmlfile clears both units in the store. It then reads values for the keys the store
 * already holds from the Inventory/System nodes and hands the result back through SetInventory.
 * AddConfigToXmlFile writes the same keys back as an Inventory element. Only the System unit is
 * reached by the public load and save methods.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Connector33xx;
using ClockSettings.XML;

namespace ClockSettings
{
    public class InventoryParam
    {
        /// <summary>
        /// Store entry for this element, looked up once in the constructor; every read and write in
        /// the class goes through it.
        /// </summary>
        Inventory33xxDataBase mInventory;

        /// <summary>
        /// Editable field names per unit; both lists are filled once in the constructor and are
        /// only read afterwards.
        /// </summary>
        List<string> mSysWritableField;
        List<string> mBpvWritableField;

        public InventoryParam(string mNeName)
        {
            // Indexer lookup by element name; the returned entry is kept for the object's
            // lifetime.
            mInventory = Inventory33xxDataBase.Instance[mNeName];

            mSysWritableField = new List<string>();
            mBpvWritableField = new List<string>();
            // Both lists must be filled here, before any IsWritable call, or every field would
            // read as not writable.
            setSysWritableFields();
            setBpvWritableFields();
        }//constructor

        /// <summary>
        /// Sixteen system field names are editable; IsWritable matches them exactly, case included.
        /// </summary>
        private void setSysWritableFields()
        {
            
                mSysWritableField.Add("UnitName");
                mSysWritableField.Add("CleiCode");
                mSysWritableField.Add("SerialNumber");
                mSysWritableField.Add("PartNumber");
                mSysWritableField.Add("HwVersion");
                mSysWritableField.Add("ManufactureDate");
                mSysWritableField.Add("BundleCode");
                mSysWritableField.Add("SystemRelease");
                mSysWritableField.Add("TubeSerialNumber");
                mSysWritableField.Add("TubePartNumber");
                mSysWritableField.Add("Laser1SerialNumber");
                mSysWritableField.Add("Laser1PartNumber");
                mSysWritableField.Add("Laser2SerialNumber");
                mSysWritableField.Add("Laser2PartNumber");
                mSysWritableField.Add("OperatorId");
                mSysWritableField.Add("FinalTestDateTimePF");
                
        }//setSysWritableFields

        /// <summary>
        /// The backplane set is five names, all of which also appear in the system set.
        /// </summary>
        private void setBpvWritableFields()
        {
            
                mBpvWritableField.Add("UnitName");
                mBpvWritableField.Add("SerialNumber");
                mBpvWritableField.Add("PartNumber");
                mBpvWritableField.Add("HwVersion");
                mBpvWritableField.Add("ManufactureDate");
              
        }//setBpvWritableFields

        public Dictionary<string, string> System
        {
            get
            {
                return mInventory.System;
            }
        }

        /// <summary>
        /// Answers by exact, case-sensitive membership in the unit's list. For example,
        /// ("SerialNumber", BACKPLANE) gives true, ("CleiCode", BACKPLANE) gives false, and any
        /// other enum value gives false.
        /// </summary>
        public bool IsWritable(string pFieldName, eInventory pUnit)
        {
            switch (pUnit)
            {
                case eInventory.SYSTEM:
                    return  mSysWritableField.Contains(pFieldName);
                case eInventory.BACKPLANE:
                    return mBpvWritableField.Contains(pFieldName);
                default:
                    return false;
            }//switch pUnit
        }//IsWritable

        public void UpdateFromXmlfile(XmlDocument configXMLFile, List<string> error)
        {
            // The public overload always loads the "System" node.
            UpdateFromXmlfile(configXMLFile, "System", error);
        }//UpdateFromXmlfile

        public void AddConfigToXmlFile(ClockFileWriter pClockFileWriter)
        {
            // Wraps the unit in an Inventory element, the same element name that UpdateFromXmlfile
            // searches for.
            pClockFileWriter.WriteStartElement("Inventory");            
            AddConfigToXmlFile(pClockFileWriter, "System");
            pClockFileWriter.WriteEndElement();
        }
        

        public void Clear()
        {
            // Empties both units in the store, not just System.
            mInventory.Clear(eInventory.SYSTEM);
            mInventory.Clear(eInventory.BACKPLANE);
        }

        private void UpdateFromXmlfile(XmlDocument pConfigXMLFile, string pInventoryNodeName, List<string> rError)
        {
            XmlNode rConfigXMLNode = null;
            XmlNode unitList = null;

            // Clear runs before the node lookups, so a file without an Inventory or unit node
            // still leaves the store cleared.
            Clear();

            if (!XMLHelper.GetXmlNodeBynameTag(pConfigXMLFile, "Inventory", out rConfigXMLNode, rError))
            {
                return;
            }
            if (!XMLHelper.GetChildNodeByNameTag(rConfigXMLNode, pInventoryNodeName, out unitList, rError))
            {
                return;
            }//if !XMLHelper.GetChildNodeByNameTag

            eInventory w_unit;
            Dictionary<string, string> w_inventory = new Dictionary<string, string>();

            // Only "System" and "BPV" map to a unit; any other name returns after the clear
            // without calling SetInventory.
            switch (pInventoryNodeName)
            {
                case "System":
                    w_inventory = mInventory.System;
                    w_unit = eInventory.SYSTEM;
                    break;
                case "BPV":
                    w_inventory = mInventory.BackPlane;
                    w_unit = eInventory.BACKPLANE;
                    break;
                default:
                    return;
            }//switch pInventoryNodeName

            // Iterates a copy of the keys because the loop removes and reassigns entries, and
            // changing a Dictionary while enumerating its live Keys throws. Only keys already
            // present are looked up, so extra nodes in the file are ignored.
            foreach (string w_key in new List<string>(w_inventory.Keys))
            {
                string w_value = string.Empty;
                XMLHelper.GetAttributeValByNameTag(unitList, w_key, "Val0", out w_value, rError);

                // An empty Val0 value drops the key, so SetInventory receives only the fields the
                // file gave a value for.
                if (w_value.Length == 0)
                {
                    w_inventory.Remove(w_key);
                }//if w_value.Length == 0
                else
                {
                    w_inventory[w_key] = w_value;
                }

            }//foreach key in dico.Keys

            // Hands the edited dictionary and its unit back to the store, together with the error
            // list.
            mInventory.SetInventory(w_inventory, w_unit, rError);
        }//UpdateFromXmlfile

        private void AddConfigToXmlFile(XmlWriter pConfigFile, string pInventoryNodeName) 
        {
            pConfigFile.WriteStartElement(pInventoryNodeName);

            // An unknown node name keeps this empty dictionary, so an empty element is written.
            Dictionary<string, string> dico = new Dictionary<string, string>();
            switch (pInventoryNodeName)
            {
                case "System":
                    dico = mInventory.System;
                    break;
                case "BPV":
                    dico = mInventory.BackPlane;
                    break;
            }

            foreach (KeyValuePair<string, string> kvp in dico)
            {
                // Each entry becomes one node named by its key, with the value in Val0, which is
                // the form the loader reads back.
                XMLHelper.WriteNodeWithAttribute(pConfigFile, kvp.Key, "Val0",
                    kvp.Value);
            }//foreach KeyValuePair<string, string> kvp in dico
            pConfigFile.WriteEndElement();
        }//AddConfigToXmlFile

        //not used
        private Dictionary<string, string> GetInventory(eInventory pCard)
        {
            // Stays null for any unit other than SYSTEM and BACKPLANE.
            Dictionary<string, string> w_Dico = null;

            switch (pCard)
            {
                case eInventory.SYSTEM:
                    w_Dico = mInventory.GetInventory(eInventory.SYSTEM);
                    break;
                case eInventory.BACKPLANE:
                    w_Dico = mInventory.GetInventory(eInventory.BACKPLANE);
                    break;
            }//switch pCard
            return w_Dico;
        }//GetInventory

    }//class InventoryParam
}//namespace
