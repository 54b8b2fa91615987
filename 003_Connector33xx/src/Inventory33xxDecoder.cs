/*
 * Converts between the device's inventory answer text and dictionaries of named fields, with one
 * fixed key order per card. Decoding cuts an answer down to the comma-separated values after its
 * first '=' and before its first ';'. AddAnswerElement then assigns those values to keys by
 * position. Encoding goes the other way: it takes a card's key list, looks each key up in the
 * inventory that Inventory33xxDataBase holds for the element, and returns the values in that
 * order, with "-" for absent or empty ones. For several cards the encoding list is shorter than
 * the decoding list, so a write sends fewer fields than a read returns. Problems with the data are
 * reported as messages appended to the caller's list.
 */
using System;
using System.Collections.Generic;

namespace Connector33xx
{
    public static class Inventory33xxDecoder
    {
        public static Dictionary<string, string> DecodeInventoryAnswer(string pAnswer, eInventory pCard, List<string> rError)
        {
            // Starts empty, so a card with no case below returns an empty dictionary rather than
            // null.
            Dictionary<string, string> inventory = new Dictionary<string, string>();
            // This runs before the switch for every card, including ones the switch does not
            // handle, so the answer must contain '=' even then.
            string[] elements = ConvertInventoryStringToArray(pAnswer);

            // Aliases such as SYSTEM, BACKPLANE or USB hold the same values as SYS, BPV or BATT,
            // so they land on those cases.
            switch (pCard)
            {
                case eInventory.SYS:   inventory = DecodeInventorySystem(elements);  break;
                case eInventory.BPV:   inventory = DecodeInventoryBpv(elements);     break;
                case eInventory.CBU:   inventory = DecodeInventoryCbu(elements);     break;
                case eInventory.PDU:   inventory = DecodeInventoryPdu(elements);     break;
                case eInventory.RFU:   inventory = DecodeInventoryRfu(elements);     break;
                case eInventory.PSU1:  inventory = DecodeInventoryPsu1(elements);    break;
                case eInventory.PSU2:  inventory = DecodeInventoryPsu2(elements);    break;
                case eInventory.IPU:   inventory = DecodeInventoryIpu(elements);     break;
                case eInventory.ESTU:  inventory = DecodeInventoryEstu(elements);    break;
                case eInventory.BATT:  inventory = DecodeInventoryBatu(elements);    break;
                case eInventory.METU:  inventory = DecodeInventoryMetu(elements);    break;
                case eInventory.PPS:   inventory = DecodeInventoryPps(elements);     break;
                case eInventory.MNGU:  inventory = DecodeInventoryMngu(elements);    break;
                case eInventory.LCD:   inventory = DecodeInventoryLcd(elements);     break;
                case eInventory.TELU:  inventory = DecodeInventoryTelu(elements);    break;
        
                // Among the declared enum values only NA reaches this branch. It adds this message
                // and then, because the dictionary is still empty, the message below as well.
                default:
                    rError.Add(string.Format("DecodeInventoryAnswer don't have a method to decode the inventory : {0}", pCard));
                    break;
            }

            // String.Split always returns at least one piece, so every handled card gets at least
            // UnitName. An empty result therefore comes from the default branch.
            if (inventory.Count == 0)
            {
                rError.Add(string.Format("DecodeInventoryAnswer: pAnswer for inventory, {0}, is Empty", pCard));
            }

            return inventory;
        }

        /// <summary>
        /// Returns values, not keys. The key list chosen here only fixes which stored fields are
        /// sent and in what order.
        /// </summary>
        public static List<string> EncodeInventoryAnswer(eInventory pCard, string neName, ref List<string> rError)
        {       
            List<string> keys = new List<string>();

            // TELU has a decoder but no case here. So TELU, like NA, ends in the default branch
            // with an empty key list, and ConstuctTransmission then returns an empty list.
            switch (pCard)
            {
                case eInventory.SYS:    keys = GetDynamicInventorySystem(ref rError);   break;
                case eInventory.BPV:    keys = GetDynamicInventoryBpv(ref rError);      break;
                case eInventory.CBU:    keys = GetDynamicInventoryCbu(ref rError);      break;
                case eInventory.PDU:    keys = GetDynamicInventoryPdu(ref rError);      break;
                case eInventory.RFU:    keys = GetDynamicInventoryRfu(ref rError);      break;
                case eInventory.PSU1:   keys = GetDynamicInventoryPsu1(ref rError);     break;
                case eInventory.PSU2:   keys = GetDynamicInventoryPsu2(ref rError);     break;
                case eInventory.IPU:    keys = GetDynamicInventoryIpu(ref rError);      break;
                case eInventory.ESTU:   keys = GetDynamicInventoryEstu(ref rError);     break;
                case eInventory.BATT:   keys = GetDynamicInventoryBatu(ref rError);     break;
                case eInventory.METU:   keys = GetDynamicInventoryMetu(ref rError);     break;
                case eInventory.PPS:    keys = GetDynamicInventoryPps(ref rError);      break;
                case eInventory.MNGU:   keys = GetDynamicInventoryMngu(ref rError);     break;
                case eInventory.LCD:    keys = GetDynamicInventoryLcd(ref rError);      break;

                default: 
                    rError.Add(string.Format("EncodeInventoryAnswer don't have a method to Encode the inventory : {0}", pCard)); 
                    break;
            }

            return ConstuctTransmission(pCard, keys, neName, ref rError);
        }

        /// <summary>
        /// Seventeen keys. The last one, ClockId, is filled only when the answer has a seventeenth
        /// field, which ReadInventory supplies by appending the CESIUM_CLOCK_ID value. With sixteen
        /// fields, ClockId is left out of the dictionary.
        /// </summary>
        static private Dictionary<string, string> DecodeInventorySystem(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            // index is shared by ref across every call, so the order of these calls is the field
            // order of the answer. Swapping two lines swaps the values stored under those keys.
            int index = 0;

            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);
            AddAnswerElement(ref inventory, "SystemRelease",            pAnswer, ref index);
            AddAnswerElement(ref inventory, "TubeSerialNumber",         pAnswer, ref index);
            AddAnswerElement(ref inventory, "TubePartNumber",           pAnswer, ref index);
            AddAnswerElement(ref inventory, "Laser1SerialNumber",       pAnswer, ref index);
            AddAnswerElement(ref inventory, "Laser1PartNumber",         pAnswer, ref index);
            AddAnswerElement(ref inventory, "Laser2SerialNumber",       pAnswer, ref index);
            AddAnswerElement(ref inventory, "Laser2PartNumber",         pAnswer, ref index);
            AddAnswerElement(ref inventory, "OperatorId",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "FinalTestDateTimePF",      pAnswer, ref index);
            AddAnswerElement(ref inventory, "BundleCode",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "ClockId",                  pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Five keys: UnitName, SerialNumber, PartNumber, HwVersion and ManufactureDate. There is
        /// no CleiCode, so the second field is taken as the serial number. Fields past the fifth
        /// are ignored.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryBpv(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Eight keys: the BPV five followed by FpgaVersion, BootloaderVersion and
        /// ApplicationVersion. GetDynamicInventoryCbu sends back only the first five of them.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryCbu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);
            AddAnswerElement(ref inventory, "FpgaVersion",              pAnswer, ref index);
            AddAnswerElement(ref inventory, "BootloaderVersion",        pAnswer, ref index);
            AddAnswerElement(ref inventory, "ApplicationVersion",       pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Seven keys: the BPV five plus FpgaVersion and BootloaderVersion. A six-field answer
        /// leaves BootloaderVersion out of the dictionary.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryPdu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);
            AddAnswerElement(ref inventory, "FpgaVersion",              pAnswer, ref index);
            AddAnswerElement(ref inventory, "BootloaderVersion",        pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same seven keys, in the same order, as DecodeInventoryPdu.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryRfu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);
            AddAnswerElement(ref inventory, "FpgaVersion",              pAnswer, ref index);
            AddAnswerElement(ref inventory, "BootloaderVersion",        pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Six keys, with CleiCode as field 1 between UnitName and SerialNumber, so SerialNumber is
        /// field 2 and ManufactureDate is field 5.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryPsu1(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same six keys and positions as DecodeInventoryPsu1.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryPsu2(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same five keys and positions as DecodeInventoryBpv.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryIpu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same five keys and positions as DecodeInventoryBpv.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryEstu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Used for eInventory.BATT, whose command name is "BATU". Same six keys and positions as
        /// DecodeInventoryPsu1.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryBatu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same six keys and positions as DecodeInventoryPsu1.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryMetu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same six keys and positions as DecodeInventoryPsu1.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryPps(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Nine keys. BasePhyAddr sits at field 4 between PartNumber and HwVersion, so HwVersion is
        /// field 5 here rather than field 4 as in PSU1, and ManufactureDate is field 6.
        /// GetDynamicInventoryMngu sends back only the first seven keys.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryMngu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "BasePhyAddr",              pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);
            AddAnswerElement(ref inventory, "BootloaderVersion",        pAnswer, ref index);
            AddAnswerElement(ref inventory, "ApplicationVersion",       pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Same five keys and positions as DecodeInventoryBpv.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryLcd(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Eight keys: the PSU1 six plus FpgaVersion and BootloaderVersion. EncodeInventoryAnswer
        /// has no TELU case, so these keys are never used for a write.
        /// </summary>
        static private Dictionary<string, string> DecodeInventoryTelu(string[] pAnswer)
        {
            Dictionary<string, string> inventory = new Dictionary<string, string>();

            int index = 0;
            AddAnswerElement(ref inventory, "UnitName",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "CleiCode",                 pAnswer, ref index);
            AddAnswerElement(ref inventory, "SerialNumber",             pAnswer, ref index);
            AddAnswerElement(ref inventory, "PartNumber",               pAnswer, ref index);
            AddAnswerElement(ref inventory, "HwVersion",                pAnswer, ref index);
            AddAnswerElement(ref inventory, "ManufactureDate",          pAnswer, ref index);
            AddAnswerElement(ref inventory, "FpgaVersion",              pAnswer, ref index);
            AddAnswerElement(ref inventory, "BootloaderVersion",        pAnswer, ref index);

            return inventory;
        }

        /// <summary>
        /// Sixteen keys: the decoder's list without ClockId. A write therefore never sends the
        /// clock value that a SYS read appends.
        /// </summary>
        private static List<string> GetDynamicInventorySystem(ref List<string> rError)
        {
            return new List<string>() { "UnitName",
                                        "CleiCode", 
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate",
                                        "SystemRelease",
                                        "TubeSerialNumber",
                                        "TubePartNumber",
                                        "Laser1SerialNumber",
                                        "Laser1PartNumber",
                                        "Laser2SerialNumber",
                                        "Laser2PartNumber",
                                        "OperatorId",
                                        "FinalTestDateTimePF",
                                        "BundleCode"
            };
        }

        /// <summary>
        /// Same five keys, in the same order, as DecodeInventoryBpv.
        /// </summary>
        private static List<string> GetDynamicInventoryBpv(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Five keys. FpgaVersion, BootloaderVersion and ApplicationVersion from the decoded eight
        /// are not sent.
        /// </summary>
        private static List<string> GetDynamicInventoryCbu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Five keys. The decoded FpgaVersion and BootloaderVersion are not sent.
        /// </summary>
        private static List<string> GetDynamicInventoryPdu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }


        /// <summary>
        /// Same five keys as GetDynamicInventoryPdu.
        /// </summary>
        private static List<string> GetDynamicInventoryRfu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same six keys, in the same order, as DecodeInventoryPsu1.
        /// </summary>
        private static List<string> GetDynamicInventoryPsu1(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "CleiCode",
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same six keys as GetDynamicInventoryPsu1.
        /// </summary>
        private static List<string> GetDynamicInventoryPsu2(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "CleiCode",
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same five keys as DecodeInventoryIpu.
        /// </summary>
        private static List<string> GetDynamicInventoryIpu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }
        
        /// <summary>
        /// Same five keys as DecodeInventoryEstu.
        /// </summary>
        private static List<string> GetDynamicInventoryEstu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same six keys as DecodeInventoryBatu.
        /// </summary>
        private static List<string> GetDynamicInventoryBatu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "CleiCode",
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same six keys as DecodeInventoryMetu.
        /// </summary>
        private static List<string> GetDynamicInventoryMetu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "CleiCode",
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same six keys as DecodeInventoryPps.
        /// </summary>
        private static List<string> GetDynamicInventoryPps(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "CleiCode",
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Seven keys. BasePhyAddr keeps its decoded position between PartNumber and HwVersion;
        /// BootloaderVersion and ApplicationVersion are not sent.
        /// </summary>
        private static List<string> GetDynamicInventoryMngu(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "CleiCode",
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "BasePhyAddr",
                                        "HwVersion",
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Same five keys as DecodeInventoryLcd.
        /// </summary>
        private static List<string> GetDynamicInventoryLcd(ref List<string> rError)
        {
            return new List<string>() { "UnitName",  
                                        "SerialNumber", 
                                        "PartNumber", 
                                        "HwVersion", 
                                        "ManufactureDate"
            };
        }

        /// <summary>
        /// Only the first record is kept, because everything from the first ';' on is dropped.
        /// Index [1] after splitting on '=' is the text between the first and second '='. The
        /// answer must therefore contain '=' or the indexing throws, and a value containing '='
        /// would be cut at that point. A trailing comma before ';', as in the SLOT=S2 example,
        /// yields a final empty field that is then assigned to a key like any other. Values are not
        /// trimmed.
        /// </summary>
        private static string[] ConvertInventoryStringToArray(string pStr)
        {
            //SHELF=WLPC,214-000159-002,3260230750,15130,33110020ecef,2013/06/28;
            //SLOT=S1,LRC,214-001043-001,3260324637,00180031,05130000000000000000,2014/07/31,0130100201-1B,0130100401-1B,0130100201-1B,ST3A
            //-----Remove-------------------------------------------------------^
            //SLOT=S2,MCM,214-000151-002,7502140286,00240037,33303131313131656263663035303200,3031383532,2013/06/28,;

            pStr = pStr.Split(new string[] { ";" }, 2, System.StringSplitOptions.None)[0];

            // Now : SLOT=S1,LRC,214-001043-001,3260324637,00180031,05130000000000000000,2014/07/31,0130100201-1B,0130100401-1B,0130100201-1B

            pStr = pStr.Split(new char[] { '=' })[1];

            // Now : S1,LRC,214-001043-001,3260324637,00180031,05130000000000000000,2014/07/31,0130100201-1B,0130100401-1B,0130100201-1B
            return pStr.Split(new char[] { ',' });
        }

        /// <summary>
        /// Returns false without advancing when the fields run out, so every later call for the
        /// same answer also returns false. The remaining keys are then left out of the dictionary
        /// rather than set to empty. Dictionary.Add throws on a repeated key, so each key list must
        /// name every key once. The decoders ignore the return value.
        /// </summary>
        private static bool AddAnswerElement(ref Dictionary<string, string> rDictionary, string pKey, string[] pAnswer, ref int rIndex)
        {
            if (rIndex >= pAnswer.Length)
                return false;

            rDictionary.Add(pKey, pAnswer[rIndex]);
            rIndex++;
            return true;
        }

        /// <summary>
        /// Example: keys { UnitName, CleiCode, SerialNumber } against a store holding UnitName "A"
        /// and an empty CleiCode give { "A", "-", "-" }, with one error, for SerialNumber. The
        /// result always has exactly one entry per key, in key order. The "-" placeholder is the
        /// same text as CommandInterface.NULL_VALUE.
        /// </summary>
        private static List<string> ConstuctTransmission(eInventory pCard, List<string> pKeys, string neName , ref List<string> rError)
        {
            List<string> result = new List<string>();
            Dictionary<string, string> inventory = Inventory33xxDataBase.Instance[neName].GetInventory(pCard);

            foreach (string key in pKeys)
            {
                // An absent key is reported as an error; an empty stored value below gets the same
                // "-" but no error.
                if (!inventory.ContainsKey(key))
                {
                    result.Add("-");
                    rError.Add(string.Format("The field {0} is missing from 33xxDataBase {1} inventory", key, pCard.ToString()));
                    continue;
                }
                else if (inventory[key] == string.Empty)
                {
                    result.Add("-");
                    continue;
                }

                result.Add(inventory[key]);
            }

            return result;
        }
    }
}
