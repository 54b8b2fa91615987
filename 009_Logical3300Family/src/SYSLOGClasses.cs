using CYMETRA;
using System;
using System.Collections.Generic;

namespace Logical3300Family
{
    public class LogServer
    {
        public int Id { get; }

        public string IPAddress { get; set; }

        public int Port { get; set; }

        public LogServer(int id, string address, int port)
        {
            Id = id;
            IPAddress = address;
            Port = port;
        }

        /// <summary>
        /// Compares id, address and port. This is an overload, not an override of object.Equals.
        /// </summary>
        public bool Equals(LogServer server)
        {
            return Id == server.Id &&
                        IPAddress.Equals(server.IPAddress) &&
                        Port == server.Port;
        }
    }

    public class SYSLOG
	{
		private List<LogServer> serverList;

		public eSTATUS SysLogAuditStatus		{ get; set; }
		public eSTATUS SysLogAlarmStatus		{ get; set; }
		public eSTATUS SysLogSecurityStatus		{ get; set; }

		public int SysLogClockDataPeriod		{ get; set; }
		public int SysLogMonitoringDataPeriod	{ get; set; }
		
		public SYSLOG()
		{
            serverList = new List<LogServer>();
            // The id used by GetLogServer and SetLogServer comes from this table.
            serverList.Add(new LogServer(1, "0.0.0.0", 0));
            serverList.Add(new LogServer(2, "0.0.0.0", 0));
            serverList.Add(new LogServer(3, "0.0.0.0", 0));
		}

		public LogServer GetLogServer(int serverId)
		{
            // Returns null for an id that is not in the table.
            return serverList.Find(s => s.Id == serverId);
		}

		public void SetLogServer(LogServer server)
		{
            // server.Id must match an existing entry, because Find returns null otherwise. Only
            // the address and port are copied; the stored object stays the same.
            LogServer existing = serverList.Find(s => s.Id == server.Id);
            existing.IPAddress = server.IPAddress;
            existing.Port = server.Port;
		}
	}
}
