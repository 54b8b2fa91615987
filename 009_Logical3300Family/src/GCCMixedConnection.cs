/*
 * Implements DeviceConnector by passing every request to the communication object returned by the
 * mib's GetComm, so it opens no link of its own: Connect reports success at once, and Clear and
 * Disconnect do nothing. String commands get a ";" and the mib's session id before sending.
 * ReadData and WriteData build paged commands, and the write command carries a CRC32 of its own
 * text.
 */
using System;
using System.Text;
using Connector33xx;
using CYMETRA;

namespace Logical3300Family
{
    public class GCCMixedConnection : DeviceConnector
    {
        private ITorvalix33xxMib mib;

        public GCCMixedConnection(ITorvalix33xxMib mib)
        {
            this.mib = mib;
        }


        public override void SetTimeout(int timeout)
        {
            this.mib.GetComm().SetCmdTimeout(timeout);
        }

        public override void ResetTimeout()
        {
            this.mib.GetComm().ResetCmdTimeout();
        }

        public override void Clear()
        {
        }

        public override bool Connect(out string error, bool noCheck)
        {
            return this.Connect(out error);
        }

        public override bool Connect(out string error)
        {
            error = String.Empty;
            return true;
        }

        public override void Disconnect()
        {
        }

        public override bool SendCmd(string toSend, out string answer, out string error, int timeout)
        {
            error = String.Empty;
            // The terminator is added first so the ";" branch below always finds one: with session
            // id 7, "STATUS" becomes "STATUS;" and then "STATUS[7];".
            if (toSend.EndsWith(";") == false) toSend += ";";

            if (toSend.Contains("[") == false)
            {
                string sid = string.Format("[{0}]", mib.SessionId);
                // The session id goes before the first kind of marker present, checked in the
                // order "(", then "=", then ";". For example, "PPS_OUTPUT(2)=5" becomes
                // "PPS_OUTPUT[7](2)=5;". Replace inserts it before every occurrence of that
                // marker.
                if (toSend.Contains("(")) toSend = toSend.Replace("(", sid + "(");
                else
                    if (toSend.Contains("=")) toSend = toSend.Replace("=", sid + "=");
                else
                    toSend = toSend.Replace(";", sid + ";");
            }

            bool resp=this.mib.GetComm().SendCmd(toSend, out answer, true);
            if (!resp) error = " Failed to send request " + toSend;
            return resp;
        }

        public override bool ReadData(string cmdName, int pageOffset, out string answer, int timeout)
        {
            //cmdName+"["+SessionId+"](pageOffset);
            string l_Cmd = String.Format("{0}[{1}]({2});",cmdName, mib.SessionId, pageOffset);
            return this.mib.GetComm().SendCmd(l_Cmd, out answer, true);
        }

        public override bool WriteData(string cmdName, string data, int pageOffset, out string answer, int timeout)
        {
            //cmdName+"["+SessionId+"](pageOffset)=data,crc;
            string l_Cmd = String.Format("{0}[{1}]({2})={3},", cmdName, mib.SessionId, pageOffset, data);
            // The CRC is computed over the command text up to and including the comma after the
            // data, then appended together with the closing ";".
            l_Cmd += Crc32.GetCRCFromCommand(l_Cmd)+";";
            return this.mib.GetComm().SendCmd(l_Cmd, out answer, true);
        }

        public override bool SendCmd(byte[] toSend, out byte[] answer, out string error, int nbBytesToRead, bool waitAnswer)
        {
            string mAnswer;
            string toUse = System.Text.Encoding.UTF8.GetString(toSend, 0, toSend.Length);

            if (this.mib.GetComm().SendCmd(toUse, out mAnswer, true))
            {
                answer = System.Text.Encoding.UTF8.GetBytes(mAnswer);
                error = String.Empty;
                return true;
            }
            else
            {
                // On failure the caller gets a one-byte array rather than null.
                answer = new byte[1];
                error = " Request send failed";
                return false;
            }
        }
    }
}
