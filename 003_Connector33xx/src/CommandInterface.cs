/*
 * Sends text commands to a device through a DeviceConnector and turns its semicolon-terminated
 * answers into results: boot records, raw field arrays, pass/fail flags and card inventories.
 * Every exchange goes through SendCmd with the same timeout argument of 5. Success is judged from
 * the answer text, such as the presence of "OK;" or of an expected "NAME=" header. Inventory reads
 * are decoded by Inventory33xxDecoder and stored in Inventory33xxDataBase under the element name
 * held by the instance. Inventory writes read their values back from that same store, so a write
 * sends what a read or another writer put there.
 */
using System;
using System.Collections.Generic;

namespace Connector33xx
{
    public class CommandInterface
    {
        public const string END_RECEIVED_COMMAND = ";";
        public const string NULL_VALUE = "-";
        DeviceConnector mConnector;
        /// <summary>
        /// Key into Inventory33xxDataBase for ReadInventory and WriteInventory; the one-argument
        /// constructor leaves it at this initial value.
        /// </summary>
        string mNeName = "";

        public CommandInterface(DeviceConnector pConnector)
        {
            mConnector = pConnector;
        }

        public CommandInterface(DeviceConnector pConnector, string neName)
        {
            mConnector = pConnector;
            mNeName = neName;
        }

        public bool ReadBootInfo(out BootInfo info)
        {
            // info stays null on every false return, so callers must check the result before
            // touching it.
            info = null;
            string answer;
            string err;

            if (!mConnector.SendCmd("BOOT_INFO;", out answer, out err, 5))
                return false;
            
            string header = "BOOT_INFO=";
            if (answer.IndexOf(header) == -1)
                return false;

            // Splitting on '=', ',' and ';' puts the text before '=' at index 0. The loop reads
            // six records of eight fields, starting at index 2, and uses only offsets 0, 2, 4 and
            // 6 of each record. Record 5 reads fields 42, 44, 46 and 48, so the answer must yield
            // at least 49 fields or the indexing throws.
            string[] fields = answer.Split(new char[] { '=', ',', ';' });
            
            info = new BootInfo();

            uint addr;
            uint lenght;
            uint crc32;
            byte isValid;
            int j = 2;
            for (int i = 0; i < 6; i++)
            {
                // Address Conversion
                addr = ByteConvert.BytesToUInt32(HexaHelper.HexStr2Bytes(fields[j], 8, false), true);
                info.SetAddress(i, addr); 

                // length Conversion
                lenght = ByteConvert.BytesToUInt32(HexaHelper.HexStr2Bytes(fields[j + 2], 8, false), true);
                info.SetLength(i, lenght);

                // crc32 Conversion
                crc32 = ByteConvert.BytesToUInt32(HexaHelper.HexStr2Bytes(fields[j + 4], 8, false), true);
                info.SetCRC32(i, crc32);

                // isValid Conversion
                isValid = HexaHelper.HexStr2Byte(fields[j + 6]);
                info.SetIsValid(i, isValid);
                j = j + 8;
            }

            return true;
            
        }

        public string[] GetValues(string lCmd)
        {
            string lReceivedFrm = string.Empty;
            string lErr = string.Empty;

            if (mConnector.SendCmd(lCmd + ";", out lReceivedFrm, out lErr, 5))
            {
                // Empty pieces are dropped, so "CESIUM_CLOCK_ID=X;" gives { "CESIUM_CLOCK_ID", "X"
                // }: index 0 echoes the command and the values start at index 1.
                return lReceivedFrm.Trim().Split(new string[] {"=", ",", ";"}, System.StringSplitOptions.RemoveEmptyEntries);
            }
            // This is a single element, so a Length > 1 check, as in ReadInventory, rejects it.
            return new string[] { "FAILED" };
        }

        public bool SetValues(string lCmd)
        {
            string lReceivedFrm = string.Empty;
            string lErr = string.Empty;

            if (mConnector.SendCmd(lCmd + ";", out lReceivedFrm, out lErr, 5) && lReceivedFrm.Contains("OK;"))
            {
                return true;
            }

            return false;
        }

        public List<string> ReadInventory(eInventory pCard)
        {
            string receivedFrm = string.Empty;
            string err = string.Empty;
            // The returned list holds only error messages; an empty list means no step reported an
            // error.
            List<string> rError = new List<string>();
            Dictionary<string, string> elements = new Dictionary<string, string>();

            string cmd = string.Format("INV({0});", pCard.CommandName());

            if (!mConnector.SendCmd(cmd, out receivedFrm, out err, 5))
            {
                rError.Add(err);
                return rError;
            }

            string header = string.Format("INV({0})=", pCard.CommandName());
            if (receivedFrm.IndexOf(header) == -1)
            {
                string errMsg = string.Empty;
                if (receivedFrm.Contains("ERROR_PARAM;"))
                {
                    errMsg = string.Format("ReadInventory Error: the command for the card {0} is not correctly constructed or doesn't exist", pCard);
                }
                else if (receivedFrm.Contains("KO;"))
                {
                    errMsg = string.Format("ReadInventory Error: The card {0} is not detected", pCard);
                }
                else
                {
                    errMsg = string.Format("ReadInventory Error: [{1}] is an unexpected answer for the inventory {0}", pCard, receivedFrm);
                }
                rError.Add(errMsg);
                return rError;
            }

            // For SYS, the CESIUM_CLOCK_ID value is spliced in before the first ';' as an extra
            // trailing field. "INV(SYS)=a,...,b;" becomes "INV(SYS)=a,...,b,X;", and
            // DecodeInventorySystem then stores X as its seventeenth key, ClockId.
            if( pCard==eInventory.SYS)
            {
                string[] clockIdTmp = GetValues("CESIUM_CLOCK_ID");
              
                 if( clockIdTmp.Length > 1)
                 {
                     int  afterCommandPos= receivedFrm.IndexOf(";");
                     receivedFrm = receivedFrm.Insert(afterCommandPos,","+ clockIdTmp[1]  );  
                 }
            }
            elements = Inventory33xxDecoder.DecodeInventoryAnswer(receivedFrm, pCard, rError);

            // The store is updated even when decoding reported errors, using whatever fields were
            // parsed.
            Inventory33xxDataBase.Instance[mNeName].SetInventory(elements, pCard, rError);

            return rError;
        }

        public bool WriteInventory(eInventory pCard, ref List<string> rError)
        {
            List<string> keys = new List<string>();
            string cmd = string.Empty;
            string receivedFrm = string.Empty;
            string err = string.Empty;

            // Fields absent from the store come back as "-" with an error added, and the command
            // below is still sent.
            keys = Inventory33xxDecoder.EncodeInventoryAnswer(pCard, mNeName, ref rError);

            cmd = string.Format("INV({0})=", pCard.CommandName()) + string.Join(",", keys) + ";";

            if (!mConnector.SendCmd(cmd, out receivedFrm, out err, 5))
            {
                rError.Add(err); 
                return false;
            }

            if (receivedFrm.IndexOf("OK;") == -1)
            {
                rError.Add(string.Format("Bad Answer: {0}", receivedFrm));
                return false;
            }
            return true;
        }
    }
}
