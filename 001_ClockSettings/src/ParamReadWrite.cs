/*
 * Wraps a DeviceConnector to read, write and reset one parameter page at a time, addressed by a
 * page offset, using the READ_PARAM, WRITE_PARAM and DEFAULT_PARAM text commands.
 */
using System;
using System.Windows.Forms;
using ClockSettings;
using Connector33xx;


namespace ClockSettings
{
    public class ParamReadWrite
    {
        private DeviceConnector mConnector;
        public ParamReadWrite(DeviceConnector pConnector)
        {
            mConnector = pConnector;

        }

        /// <summary>
        /// Returns the page as bytes parsed from the hex after the first '=' in the response, with
        /// surrounding whitespace and semicolons trimmed; for example, "X=0A1B;" yields 0x0A, 0x1B.
        /// Returns null if the connector call fails, the response is empty, or it contains no '='.
        /// </summary>
        public byte[] Read(int pageOffset)
        {
            String responseString;
            String cmd = "READ_PARAM";

            if (!mConnector.ReadData(cmd, pageOffset, out responseString, 5))
                return null;

            if (responseString.Length == 0)
                return null;

            byte[] resp = new byte[0];
            int pos = responseString.IndexOf("=");
            if (pos > -1)
            {
                responseString = responseString.Substring(pos + 1).Trim().Trim(';');
                responseString = responseString.Trim();
                resp = HexaHelper.HexStr2Bytes(responseString, responseString.Length, false);
            }
            else
            {
                return null;
            }

            return resp;

        }

        /// <summary>
        /// Refuses data over maxPageSize_B with a message box before sending; success requires
        /// "OK;" somewhere in the reply.
        /// </summary>
        public bool Write(int pageOffset, byte[] data)
        {
            if (data.Length > ClockConfigConstants.maxPageSize_B)
            {
                MessageBox.Show(String.Format("The writing content is bigger than 64 bytes. The page number {0} can't contain it", pageOffset));
                return false;
            }
            String responseString;
            String dataStr = HexaHelper.ByteArrayToHexString(data);

            String cmd = "WRITE_PARAM";
            if (!mConnector.WriteData(cmd, dataStr, pageOffset, out responseString, 5))
                return false;

            if (responseString.IndexOf("OK;") == -1)
                return false;

            return true;
        }

        /// <summary>
        /// Sent through ReadData rather than WriteData; like Write, it counts as success only when
        /// the reply contains "OK;".
        /// </summary>
        public bool Default(int pageOffset)
        {
            String responseString;
            String cmd = "DEFAULT_PARAM";

            if (!mConnector.ReadData(cmd, pageOffset, out responseString, 5))
                return false;

            if (responseString.IndexOf("OK;") == -1)
                return false;

            return true;
        }

    }
}
