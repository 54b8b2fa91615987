/*
 * Builds a fixed catalogue of device command templates and hands out only their names. The
 * constructor fills two lists in step, one entry at a time, so position k in the name list and
 * position k in the parameter list describe the same command. Callers read the names through
 * CmdList, which wraps the name list read-only, in the order the entries were added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Logical5230Family {
    public class CmdDescription : CYMETRA.ICmdDescription {
        /// <summary>
        /// Command templates in insertion order, such as "ADM_STATE(i)=n;", where letters in
        /// parentheses or after '=' stand for values.
        /// </summary>
        private List<String> cmdName;
        /// <summary>
        /// Parameter specs kept parallel to cmdName; every Add below is paired, so the two lists
        /// must stay the same length and order.
        /// </summary>
        private List<String> cmdParameters;
        public CmdDescription() {
            cmdName = new List<String>();
            cmdParameters = new List<String>();
            // A spec names a placeholder, a colon and its allowed range, so "i:1-2" allows i from
            // 1 to 2; several placeholders are joined by ';', as in "i:1-2;n:0-1" for the next
            // entry.
            cmdName.Add("ADM_STATE(i);");cmdParameters.Add("i:1-2");
            cmdName.Add("ADM_STATE(i)=n;");cmdParameters.Add("i:1-2;n:0-1");
            cmdName.Add("ALARM;");cmdParameters.Add(string.Empty);
            cmdName.Add("ALARM_MASK;");cmdParameters.Add(string.Empty);
            cmdName.Add("ALARM_MASK=n;");cmdParameters.Add("n:1-13");
            cmdName.Add("ANTENNA;");cmdParameters.Add(string.Empty);
            cmdName.Add("CONF;");cmdParameters.Add(string.Empty);
            cmdName.Add("FUNC;");cmdParameters.Add(string.Empty);
            cmdName.Add("HBSQ;");cmdParameters.Add(string.Empty);
            cmdName.Add("HBSQ=h;");cmdParameters.Add("h:0-7200");
            cmdName.Add("INFO_GPS_POS;");cmdParameters.Add(string.Empty);
            cmdName.Add("INFO_TRACK_SAT;");cmdParameters.Add(string.Empty);
            cmdName.Add("INFO_VIS_SAT;");cmdParameters.Add(string.Empty);
            cmdName.Add("INPUT(i);");cmdParameters.Add("i:1-2");
            cmdName.Add("INV;");cmdParameters.Add(string.Empty);
            cmdName.Add("INV=s,a,d,t;");cmdParameters.Add("s:xxxxx;a:xxxxx;d:ddmmyyyy;t:????");
            cmdName.Add("MASK_ANGLE;");cmdParameters.Add(string.Empty);
            cmdName.Add("MASK_ANGLE=d;");cmdParameters.Add("d:5-90");
            // A comma lists discrete allowed values instead of a range, so m may be A or H.
            cmdName.Add("MODE=m;");cmdParameters.Add("m:A,H");
            cmdName.Add("OUTPUT_STATE;");cmdParameters.Add(string.Empty);
            // Bounds carry their own signs, so this reads as n from -999999 to +999999, with the
            // middle dash separating the two bounds.
            cmdName.Add("PPS_CABLE_DELAY=n;");cmdParameters.Add("n:-999999-+999999");
            cmdName.Add("PRIORITIES;");cmdParameters.Add(string.Empty);
            cmdName.Add("RESTART(r);");cmdParameters.Add("r:W,C");
            cmdName.Add("STATUS;");cmdParameters.Add(string.Empty);
            cmdName.Add("TAU=t;");cmdParameters.Add("t:0-5000");
            cmdName.Add("TYPE;");cmdParameters.Add(string.Empty);
            cmdName.Add("UTC_OFFSET=shh:mm;");cmdParameters.Add("s:+-;hh:0-12;mm:0-59");
            cmdName.Add("WTR;");cmdParameters.Add(string.Empty);
            cmdName.Add("WTR=w;");cmdParameters.Add("w:0-250");
            cmdName.Add("WTR_CLEAR(i);");cmdParameters.Add("i:1-2");

			// In the entries from here on, the allowed values sit in the template itself, as
			// slash-separated choices or a dotted numeric field, and the spec is left empty.
			cmdName.Add("IP_ADDRESS;");cmdParameters.Add("");
			cmdName.Add("IP_ADDRESS=000.000.000.000;");cmdParameters.Add("");
			cmdName.Add("IP_NETMASK;");cmdParameters.Add("");
			cmdName.Add("IP_NETMASK=000.000.000.000;");cmdParameters.Add("");
			cmdName.Add("IP_GATEWAY;");cmdParameters.Add("");
			cmdName.Add("IP_GATEWAY=000.000.000.000;");cmdParameters.Add("");

			cmdName.Add("DHCP_MODE;");cmdParameters.Add("");
			cmdName.Add("DHCP_MODE=ENABLE/DISABLE;");cmdParameters.Add("");
			cmdName.Add("DHCP_ID;");cmdParameters.Add("");
			cmdName.Add("DHCP_ID=\"\";");cmdParameters.Add("");

			cmdName.Add("ETHER_MODE;");cmdParameters.Add("");
			cmdName.Add("ETHER_MODE=MANUAL/AUTO;");cmdParameters.Add("");
			cmdName.Add("ETHER_SPEED;");cmdParameters.Add("");
			cmdName.Add("ETHER_SPEED=10/100;");cmdParameters.Add("");
			cmdName.Add("ETHER_DUPLEX;");cmdParameters.Add("");
			cmdName.Add("ETHER_DUPLEX=HALF/FULL;");cmdParameters.Add("");


			cmdName.Add("NTP_KEY;");cmdParameters.Add("");
			cmdName.Add("NTP_KEY(nb)=\"key\";");cmdParameters.Add("");


			// Here the spec covers only the index i, while the choices for the assigned value
			// appear in the template.
			cmdName.Add("SSM_IN(i);");cmdParameters.Add("i:1-2");
			cmdName.Add("SSM_IN(i)=SA4/SA5/SA6/SA7/SA8;");cmdParameters.Add("i:1-2");
			cmdName.Add("SSM_OUT;");cmdParameters.Add("");
			cmdName.Add("SSM_OUT=sa4,sa5,sa6,sa7,sa8;");cmdParameters.Add("");

			cmdName.Add("SSM_IFQL(i);");cmdParameters.Add("i:1-2");
			cmdName.Add("SSM_IFQL(i)=PRC/SSU_A/SSU_B/SEC/DNU/NONE;");cmdParameters.Add("i:1-2");
			cmdName.Add("SSM_OFQL;");cmdParameters.Add("");
			cmdName.Add("SSM_OFQL=PRC/SSU_A/SSU_B/SEC/DNU/NONE;");cmdParameters.Add("");
			cmdName.Add("SSM_IQL(i);");cmdParameters.Add("i:1-2");
			cmdName.Add("SSM_OQL;");cmdParameters.Add("");

			cmdName.Add("UNK_MAP;");cmdParameters.Add("");
			cmdName.Add("UNK_MAP=PRC/SSU_A/SSU_B/SEC/DNU;");cmdParameters.Add("i:1-2");
			cmdName.Add("HOLDOVER_QL;");cmdParameters.Add("");
			cmdName.Add("HOLDOVER_QL=PRC/SSU_A/SSU_B/SEC/DNU;");cmdParameters.Add("");
        }
        /// <summary>
        /// Each get creates a new read-only wrapper over cmdName, so callers cannot add or remove
        /// entries.
        /// </summary>
        public ReadOnlyCollection<String> CmdList {
            get {
                return new ReadOnlyCollection<String>(cmdName);
            }
        }
    }
}
