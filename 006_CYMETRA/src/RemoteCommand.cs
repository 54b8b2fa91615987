/*
 * Turns one command byte into a reply buffer for the pipe server. When the client has no Mib the
 * reply is a single 0; for command 0 it is the active-alarm count followed by one byte per listed
 * alarm ID; for any other command it is a single 0xFF.
 */
namespace CYMETRA
{
    public class RemoteCommand
    {
        private int SizeOfResponse;
        private byte[] Response;
        private ICMClient client;

        public RemoteCommand(ICMClient client)
        {
            this.client = client;
            SizeOfResponse = 0;
            Response = null;
        }

        /// <summary>
        /// Always returns true; the chosen handler leaves the reply in fields, and this method
        /// hands it out through the out parameters.
        /// </summary>
        public bool ExecuteCommand(byte cmd, out int sizeOfResponse, out byte[] response)
        {
            if (client.Mib == null)
            {
                sizeOfResponse = 1;
                response = new byte[1];
                response[0] = 0;
                return true;
            }

            switch (cmd)
            {
                case 0:
                    GetAlarms();
                    break;
                default:
                    UnknownCmd();
                    break;
            }
            sizeOfResponse = SizeOfResponse;
            response = Response;
            return true;
        }


        private void GetAlarms()
        {
            IAlarmHistory alarmHistory = client.Mib.Model.AlarmHistory;
            int activeAlarms = alarmHistory.NbActiveAlarms;
            SizeOfResponse = activeAlarms + 1;
            Response = new byte[SizeOfResponse];
            // The casts keep only the low 8 bits, so 300 active alarms are sent as 44 and an ID of
            // -1 as 255.
            Response[0] = (byte)activeAlarms;
            int i = 0;
            foreach (AlarmEvent a in alarmHistory.ListAlarm)
            {
                Response[i + 1] = (byte)a.AlarmId;
                i++;
            }
        }

        private void UnknownCmd()
        {
            SizeOfResponse = 1;
            Response = new byte[1];
            Response[0] = 0xFF;
        }

    }
}
