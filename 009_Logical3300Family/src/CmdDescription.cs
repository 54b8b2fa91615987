/*
 * Builds the catalogue of command templates for a 3300 family module and exposes it as a read-only
 * list. Each entry is one line of text: a template such as NAME[sid](arg)=value;, a section
 * heading starting with "//", or a single space used as a spacer. The constructor fills the list
 * once. It adds the family-specific blocks only when the mib reports a matching module family, and
 * the developer block only in expert user mode. CmdList then returns that same list wrapped
 * read-only, so callers see the entries in the order they were added and cannot change them.
 */
using System.Collections.Generic;
using CYMETRA;

namespace Logical3300Family
{
    /// <summary>
    /// Content is fixed by the mib given to the constructor; after construction nothing in this
    /// class adds to or removes from the list.
    /// </summary>
    public class CmdDescription : ICmdDescription
    {
        /// <summary>
        /// Holds every template, heading and spacer in insertion order; it is written only by the
        /// constructor.
        /// </summary>
        private List<string> cmdName;

        /// <summary>
        /// Reads only the mib's module family and user mode and does not keep the mib, so a later
        /// change of family or mode shows up only in a new instance.
        /// </summary>
        public CmdDescription(ICommonMib mib)
        {
            cmdName = new List<string>();

            // Pairs of single-space entries open the list and separate the sections; they are
            // ordinary entries and are counted in CmdList like any template.
            cmdName.Add(" ");
            cmdName.Add(" ");
            // Heading entries begin with "//" and carry no template; the spacing after the slashes
            // varies, as in "//SYSLOG" below, so only the "//" prefix is common to all headings.
            cmdName.Add("// ALARMS");
            // A template ending right after the bracket is the read form; the [sid] slot marks
            // where GCCMixedConnection.SendCmd inserts the session id when a command is sent
            // without brackets.
            cmdName.Add("ALARM[sid];");
            cmdName.Add("ALARM_HISTORY[sid];");
            cmdName.Add("ALARM_MASK[sid];");
            // The write form appends "=" and a comma-separated value list, here seven n
            // placeholders.
            cmdName.Add("ALARM_MASK[sid]=n,n,n,n,n,n,n;");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// SECURITY");
            cmdName.Add("ADD_USER[sid]=username,password,authority;");
            cmdName.Add("CHANGE_PASSWORD[sid]=username,oldpass,newpass;");
            cmdName.Add("REMOVE_USER[sid]=username;");
            cmdName.Add("USER_LIST[sid];");
            // A parenthesised argument follows [sid] and comes before any "=" part, the same order
            // GCCMixedConnection.SendCmd relies on when it puts the session id ahead of "(".
            cmdName.Add("AUTO_LOGOUT[sid](username);");
            cmdName.Add("AUTO_LOGOUT[sid](username)=timeout;");
            cmdName.Add("LOCKOUT_CONFIG[sid](username);");
            cmdName.Add("LOCKOUT_CONFIG[sid](username)=threshold,window,duration;");
            cmdName.Add("RESET_LOCKOUT[sid](username);");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("//SYSLOG");
            cmdName.Add("SYSLOG_SERVER[sid](serverid);");
            cmdName.Add("SYSLOG_SERVER[sid](serverid)=ipadderss,port;");
            cmdName.Add("SYSLOG_AUDIT[sid];");
            cmdName.Add("SYSLOG_AUDIT[sid]=status;");
            cmdName.Add("SYSLOG_ALARM[sid];");
            cmdName.Add("SYSLOG_ALARM[sid]=status;");
            cmdName.Add("SYSLOG_SECURITY[sid];");
            cmdName.Add("SYSLOG_SECURITY[sid]=status;");
            cmdName.Add("SYSLOG_CLOCK_DATA_PERIOD[sid];");
            cmdName.Add("SYSLOG_CLOCK_DATA_PERIOD[sid]=period;");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// ACCURACY");
            cmdName.Add("ACCURACY[sid];");
            cmdName.Add("ACCURACY[sid]=0;");
            cmdName.Add("CLEAR_ACCURACY_CHANGED[sid];");
            cmdName.Add("ALTITUDE_COMPENSATION[sid];");
            cmdName.Add("ALTITUDE_COMPENSATION[sid]=altitude;");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// DHCP & IP");
            cmdName.Add("DHCP_INFO[sid];");
            cmdName.Add("DHCP[sid];");
            cmdName.Add("DHCP[sid]=admstate;");
            cmdName.Add("IP_ADDRESS[sid];");
            cmdName.Add("GATEWAY_ADDRESS[sid];");
            cmdName.Add("NET_MASK_ADDRESS[sid];");
            // Address, gateway and netmask are each read by their own command above but written
            // together in this one template.
            cmdName.Add("IP_CONFIG[sid]=ipaddress,gatewayip,netmaskip;");
            cmdName.Add("IP_PORT[sid];");
            cmdName.Add("IP_PORT[sid]=port;");
            cmdName.Add("MAC_ADDRESS[sid];");
            cmdName.Add("VLAN[sid];");
            cmdName.Add("VLAN[sid]=state,vlanId;");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// NTP");
            cmdName.Add("NTP_ADDRESS[sid];");
            cmdName.Add("NTP_ADDRESS[sid]=address;");
            cmdName.Add("NTP_BACKUP_ADDRESS[sid];");
            cmdName.Add("NTP_BACKUP_ADDRESS[sid]=address;");
            cmdName.Add("NTP_ACTIVE_SERVER[sid];");
            cmdName.Add("NTP_ACTIVE_SERVER[sid]=server;");
            cmdName.Add("NTP_UPDATE_DELAY[sid];");
            cmdName.Add("NTP_UPDATE_DELAY[sid]=delay;");
            cmdName.Add("NTP_ADM_STATE[sid];");
            cmdName.Add("NTP_ADM_STATE[sid]=admstate;");
            cmdName.Add("NTP_SYNC[sid];");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// PPS");
            // Output settings in this group are write-only templates; PPS_OUTPUT(output) is the
            // single read entry for an output.
            cmdName.Add("PPS_OUTPUT_DELAY[sid](output)=delay;");
            cmdName.Add("PPS_OUTPUT_WIDTH[sid](output)=width;");
            cmdName.Add("PPS_OUTPUT_POLARITY[sid](output)=polarity;");
            cmdName.Add("PPS_OUTPUT_SQUELCH[sid](output)=squelch;");
            cmdName.Add("PPS_OUTPUT[sid](output);");
            cmdName.Add("PPS_INPUT_POLARITY[sid]=polarity;");
            cmdName.Add("PPS_INPUT_IMPEDANCE[sid]=impedance;");
            cmdName.Add("PPS_INPUT_ADM_STATE[sid]=admstate;");
            cmdName.Add("PPS_INPUT_SYNC[sid];");
            cmdName.Add("PPS_INPUT[sid];");
            cmdName.Add(" ");
            cmdName.Add(" ");

            // Modules reported as FJ3350 or FJ3359 get the general output, TELU and SSM sections;
            // this check is independent of the one below, so a mib matching a family from each
            // pair would receive both blocks.
            if (mib.IsMibFamily(eModuleFamily.MODULE_FJ3350) || mib.IsMibFamily(eModuleFamily.MODULE_FJ3359))
            {

                cmdName.Add("// GENERAL OUTPUTS");
                cmdName.Add("OUTPUT_STATE[sid];");
                cmdName.Add(" ");
                cmdName.Add(" ");
                cmdName.Add("// TELU");
                cmdName.Add("TELU_BITS[sid](output);");
                // TELU_BITS has three write forms chosen by the first value: E1 is followed by
                // eleven fields, T1 by four, and 2048KHZ by none.
                cmdName.Add("TELU_BITS[sid](output)=E1,code,frame,ais,idlecode,crc4,sa4,sa5,sa6,sa7,sa8,ssmbit;");
                cmdName.Add("TELU_BITS[sid](output)=T1,code,frame,ais,idlecode;");
                cmdName.Add("TELU_BITS[sid](output)=2048KHZ;");
                cmdName.Add("TELU_FREQ[sid];");
                cmdName.Add("TELU_FREQ[sid]=freq;");
                cmdName.Add("TELU_SQ[sid](output);");
                cmdName.Add("TELU_SQ[sid](output)=sq;");
                cmdName.Add("TELU_TEMP[sid];");
                cmdName.Add("TELU_FACTORY_SAVE[sid];");
                cmdName.Add("TELU_RESTART[sid];");
                cmdName.Add(" ");
                cmdName.Add(" ");
                cmdName.Add("// SSM");
                cmdName.Add("SSM[sid];");
                cmdName.Add("SSM[sid]=ssm;");
                cmdName.Add("DEFAULT_SSM_QUALITY[sid];");
                cmdName.Add("DEFAULT_SSM_QUALITY[sid]=ql;");
                cmdName.Add("SSM_QUALITY[sid];");
                cmdName.Add("SSM_QUALITY[sid]=e1ql,t1ql;");
                cmdName.Add(" ");
                cmdName.Add(" ");
            }

            // FJ3341 or CMC4 modules get the output squelch, buzzer, battery and LCD sections;
            // OUTPUT_STATE also appears in the block above, so a module in either family group
            // lists it.
            if (mib.IsMibFamily(eModuleFamily.MODULE_FJ3341) || mib.IsMibFamily(eModuleFamily.MODULE_CMC4))
            {
                cmdName.Add("// OUTPUTS");
                cmdName.Add("OUTPUT_SQUELCH[sid](output);");
                cmdName.Add("OUTPUT_SQUELCH[sid](output)=squelch;");
                cmdName.Add("OUTPUT_STATE[sid];");
                cmdName.Add(" ");
                cmdName.Add(" ");
                cmdName.Add("// BUZZER & BATTERY");
                cmdName.Add("BUZZER[sid];");
                cmdName.Add("BUZZER[sid]=admstate;");
                cmdName.Add("BATTERY_STATE[sid];");
                cmdName.Add("BATTERY[sid];");
                cmdName.Add("BATTERY[sid]=available;");
                cmdName.Add(" ");
                cmdName.Add(" ");
                cmdName.Add("// LCD");
                cmdName.Add("LCD_LOW_BRIGHTNESS_DELAY[sid];");
                cmdName.Add("LCD_LOW_BRIGHTNESS_DELAY[sid]=delay;");
                cmdName.Add("LCD_POWER_OFF_DELAY[sid];");
                cmdName.Add("LCD_POWER_OFF_DELAY[sid]=delay;");
                cmdName.Add("LCD_MAX_BRIGHTNESS[sid];");
                cmdName.Add("LCD_MAX_BRIGHTNESS[sid]=delay;");
                cmdName.Add("LCD_MIN_BRIGHTNESS[sid];");
                cmdName.Add("LCD_MIN_BRIGHTNESS[sid]=delay;");
                cmdName.Add("LCD_POWER_OFF[sid];");
                cmdName.Add("LCD_POWER_OFF[sid]=admstate;");
                cmdName.Add(" ");
                cmdName.Add(" ");
            }

            // From here entries are added for every module again; these four follow the family
            // blocks directly and have no heading of their own.
            cmdName.Add("PSU_ADM_STATE[sid](number);");
            cmdName.Add("STANDBY[sid];");
            cmdName.Add("STANDBY[sid]=admstate;");
            cmdName.Add("STATUS[sid];");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// SYSTIME");
            cmdName.Add("INV[sid](card);");
            cmdName.Add("CESIUM_CLOCK_ID[sid];");
            cmdName.Add("CESIUM_CLOCK_ID[sid]= clockId;");
            cmdName.Add("TIME[sid];");
            // The time value is written as hh:min:sec, then a comma, then the date as
            // day.month.year.
            cmdName.Add("TIME[sid]=hh:min:sec,day.month.year;");
            
            cmdName.Add("NTP_UTC_OFFSET[sid];");
            cmdName.Add("NTP_UTC_OFFSET[sid]=utcoffset;");
            cmdName.Add("WORKING_DAYS[sid];");
            cmdName.Add("DAYLIGHT_SAVING_TIME[sid];");
            cmdName.Add("DAYLIGHT_SAVING_TIME[sid]=admState,startMonth,startDay,startTime,endMonth,endDay,endTime,offset;");
            cmdName.Add(" ");
            cmdName.Add(" ");
            cmdName.Add("// RESTART");
            cmdName.Add("RESTART_CORE[sid];");
            cmdName.Add("RESTART[sid];");
            cmdName.Add("RESTART_FACTORY[sid];");
            // Only one spacer comes before the SNMP heading, unlike the pairs between other
            // sections, which matters to anything counting entries.
            cmdName.Add(" ");
            cmdName.Add("// SNMP");
            cmdName.Add("SNMP_COMMUNITY_CREATE[sid]=name,accesstype;");
            cmdName.Add("SNMP_COMMUNITY_DELETE[sid]=name;");
            cmdName.Add("SNMP_COMMUNITY_LIST[sid];");
            cmdName.Add("SNMP_TARGET_ADDRESS_CREATE[sid]=name,address,param;");
            cmdName.Add("SNMP_TARGET_ADDRESS_DELETE[sid]=name;");
            cmdName.Add("SNMP_TARGET_ADDRESS_LIST[sid];");
            cmdName.Add("SNMP_TARGET_ENTRY_CREATE[sid]=name,secmodel,secname;");
            cmdName.Add("SNMP_TARGET_ENTRY_DELETE[sid]=name;");
            cmdName.Add("SNMP_TARGET_ENTRY_LIST[sid];");
            // SNMP_USER_CREATE takes seven values: name, access type and security level, then an
            // authentication protocol and key, then a privacy protocol and key.
            cmdName.Add("SNMP_USER_CREATE[sid]=name,accesstype,seclevel,authprotocol,authkey,privprotocol,privkey;");
            cmdName.Add("SNMP_USER_DELETE[sid]=name;");
            cmdName.Add("SNMP_USER_LIST[sid];");
            cmdName.Add(" ");
            cmdName.Add(" ");

            // The developer block is added only when the user mode equals USER_DEVEL_EXPERT
            // exactly. It has spacers but no headings, and because it comes last it never shifts
            // the positions of the entries above it.
            if (mib.UserMode == eUserMode.USER_DEVEL_EXPERT)
            {
                // FUNC and TYPE carry no [sid] slot; if sent without brackets through
                // GCCMixedConnection.SendCmd, "FUNC;" would become "FUNC[7];" for session id 7.
                cmdName.Add("FUNC;");
                cmdName.Add("TYPE;");
                cmdName.Add("SHELF_RELEASE[sid]=release;");
                cmdName.Add("BUILD[sid](card);");
                cmdName.Add("FPGA[sid];");
                cmdName.Add("FS_ERASE[sid];");
                cmdName.Add("SYSTEM_INFO[sid];");
                cmdName.Add("TEMP[sid];");
                cmdName.Add("TRACE[sid];");
                cmdName.Add("TRACE[sid]=admstate;");
                cmdName.Add("READ_PARAM[sid](page);");
                cmdName.Add("ACCURACY_FACTORY[sid];");
                cmdName.Add("ETH_STATS[sid];");
                cmdName.Add(" ");
                cmdName.Add(" ");
                cmdName.Add("CLEAR_ALARM_HISTORY[sid];");
                cmdName.Add("GET_ALARMS_DEFINITION[sid](startIndex);");
                cmdName.Add("GET_ALARMS_MAX_ID[sid];");
                cmdName.Add("SYSLOG_MONITORING_DATA_PERIOD[sid];");
                cmdName.Add("SYSLOG_MONITORING_DATA_PERIOD[sid]=period;");
                cmdName.Add(" ");
                cmdName.Add(" ");

                cmdName.Add("SCAN_DATA_INFO[sid](type);");
                cmdName.Add("SCAN_DATA[sid](type)=index;");
                cmdName.Add("SCAN_RF_POWER_INFO[sid];");
                cmdName.Add(" ");
                cmdName.Add(" ");

                cmdName.Add("MON_FLASH_WARMUP_DELAY[sid];");
                cmdName.Add("MON_FLASH_WARMUP_DELAY[sid]=delay;");
                cmdName.Add("MON_FLASH_LOCKED_DELAY[sid];");
                cmdName.Add("MON_FLASH_LOCKED_DELAY[sid]=delay;");
                cmdName.Add("MON_NB_RECORD[sid];");
                cmdName.Add("MON_RECORD_INFO[sid](index);");
                cmdName.Add("MON_RECORD_PACKET[sid](record)=index;");
                cmdName.Add("MON_ERROR_INFO[sid];");
                cmdName.Add(" ");
                cmdName.Add(" ");
                cmdName.Add("SESSION_TIMEOUT[sid];");
                cmdName.Add("SESSION_TIMEOUT[sid]=timeout;");
                // SHELF_RELEASE was listed earlier only in its write form; this entry adds its
                // read form.
                cmdName.Add("SHELF_RELEASE[sid];");
                cmdName.Add("SHELF_BUILD[sid];");
                cmdName.Add("SHELF_BUILD[sid]=build;");
                cmdName.Add("SNMP_CLR_HISTORY[sid];");
            }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<string> CmdList
        {
            // Each get wraps the same private list in a new ReadOnlyCollection; the wrapper does
            // not copy it, so every caller sees the one list built by the constructor.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<string>(cmdName); }
        }
    }
}
