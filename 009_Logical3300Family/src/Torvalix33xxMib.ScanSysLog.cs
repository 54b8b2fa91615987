/*
 * Methods on the partial class that exchange text commands with the device through comm: scan
 * samples, RF power settings, per-user auto-logout and lockout, the clock id, and syslog servers,
 * statuses and periods. Each method puts sessionId in square brackets in the command and sends it.
 * On a successful send it clears the loss-of-communication flag, then checks the answer. Retrieve
 * methods check the answer against their own key and parse it into fields, while send methods
 * check it against StrMsg.Ok. The local model in mModel33xx changes only once the answer checks
 * OK, and a failed send goes to SendCmdFailed in every method except RetrieveClockID.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;


using CYMETRA;
using Connector33xx;

namespace Logical3300Family {
    public partial class Torvalix33xxMib : CommonMibV2, ITorvalix33xxMib {

        /// <summary>
        /// Maps type to a wire token, asks for one sample at index, and stores the first returned
        /// field into the matching ScanData at that same index. For example, with sessionId 7, type
        /// RFPower and index 3, the command is "SCAN_DATA[7](RFPWR)=3;" and the answer is checked
        /// against the key "SCAN_DATA(RFPWR)". val is set to 0.0 up front, so it holds 0.0 on every
        /// path that never reaches the conversion.
        /// </summary>
        public CmdResult RetrieveScanData(eScanType type, int index, out double val) {
            CmdResult err = new CmdResult("Retrieve Scan Data", eResult.OK);
            val = 0.0;

            string sScanType;
            switch (type) {
                case (eScanType.OCXO): sScanType = "OCXO"; break;
                case (eScanType.CField): sScanType = "CFIELD"; break;
                case (eScanType.RFPower): sScanType = "RFPWR"; break;
                case (eScanType.StrayLight): sScanType = "STRLIGHT"; break;
                case (eScanType.RF): sScanType = "RF"; break;
                // An unlisted type leaves the token empty, giving a command such as
                // "SCAN_DATA[7]()=3;".
                default: sScanType = string.Empty; break;
            }
            var cmd = String.Format("SCAN_DATA[{0}]({1})={2};", sessionId, sScanType, index);
            
            string ret;
            // The send succeeding is enough to clear the loss-of-communication flag, so a device
            // that answers with an error still counts as reachable.
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                // The expected key carries only the token, not the session id or index.
                var keyName = string.Format("SCAN_DATA({0})", sScanType);
                err = Utilities.CheckAnswer(ret, keyName, err);
                if (err.ErrorCode != eResult.OK) {
                    // On a RETRIABLE answer the method pauses 500 ms and flushes the port before
                    // returning the error. Any retry is left to the caller.
                    if (err.ErrorCode == eResult.RETRIABLE) {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                    return err;
                }

                String[] response;
                Utilities.ParseAnswer(ret, out response);
                // A short or unparsable answer is only logged. err is still OK here, so the caller
                // sees success while the model stays unchanged.
                if (response == null || response.Length < 1) {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                } else {
                    ScanData scanData;
                    switch (type) {
                        case (eScanType.OCXO): scanData = mModel33xx.ScanOCXO; break;
                        case (eScanType.CField): scanData = mModel33xx.ScanCField; break;
                        case (eScanType.RFPower): scanData = mModel33xx.ScanRFPower; break;
                        case (eScanType.StrayLight): scanData = mModel33xx.ScanStrayLight; break;
                        case (eScanType.RF): scanData = mModel33xx.ScanRF; break;
                        default: scanData = null; break;
                    }
                    // The ScanData value and the view refresh happen only when the first field
                    // converts to a double.
                    if (MibConvert.ConvertToDouble(response[0], out val)) {
                        scanData.SetValue(val, index);
                        SetUpdateView();
                    }
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Reads the optimal RF power settings as five positional fields: value, RBW, wavelength
        /// resolution, codes and TORVALIX traces. The model is updated only when all five parse.
        /// </summary>
        public CmdResult RetrieveScanRFPowerInfo() {
            // Every one of the five conversions below runs even if an earlier one fails. ok only
            // records whether any of them failed. Fields beyond the fifth are ignored, and a
            // failed parse still returns OK.
            CmdResult err = new CmdResult("Retrieve Scan RF Power Info", eResult.OK);

            var cmd = String.Format("SCAN_RF_POWER_INFO[{0}];", sessionId);
            
            string ret;
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, "SCAN_RF_POWER_INFO", err);
                if (err.ErrorCode != eResult.OK) {
                    if (err.ErrorCode == eResult.RETRIABLE) {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                    return err;
                }

                String[] response;
                Utilities.ParseAnswer(ret, out response);
                if (response == null || response.Length < 5) {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                } else {
                    double value;
                    int reRBW, OSAtraces, codes;
                    double wlres;
                    bool ok = true;
                    if (!MibConvert.ConvertToDouble(response[0], out value)) ok = false;
                    if (!MibConvert.ConvertToInt(response[1], out reRBW)) ok = false;
                    if (!MibConvert.ConvertToDouble(response[2], out wlres)) ok = false;
                    // The wire order is codes before TORVALIX traces, while the local declarations
                    // list them the other way round. The SetOptimal argument order follows the
                    // wire order.
                    if (!MibConvert.ConvertToInt(response[3], out codes)) ok = false;
                    if (!MibConvert.ConvertToInt(response[4], out OSAtraces)) ok = false;
                    if (ok) {
                        mModel33xx.ScanRFPower.SetOptimal(value, reRBW, wlres, codes, OSAtraces);
                        SetUpdateView();
                    }
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Sends the auto-logout timeout for one user, for example "AUTO_LOGOUT[7](operator)=300;".
        /// The answer must match StrMsg.Ok. Only then does the user record from mModel33xx.Secu get
        /// the new timeout; a rejection is logged and the local value is kept.
        /// </summary>
        public CmdResult SendAutoLogOut(string userName, int timeOut) {
            CmdResult err = new CmdResult("Send AutoLogOut", eResult.OK);

            string ret;
            var cmd = Utilities.Format("AUTO_LOGOUT[{0}]({1})={2};", sessionId, userName, timeOut);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode == eResult.OK) {
                    User user = mModel33xx.Secu.GetUser(userName);
                    user.AutoLogOut = timeOut;
                } else {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// The three lockout settings go on the wire in the order Threshold, Window, Duration,
        /// after the user name in parentheses. The user's Lockout is replaced by the passed lockout
        /// only after the device acknowledges.
        /// </summary>
        public CmdResult SendLockOut(string userName, UserLockout lockout) {
            CmdResult err = new CmdResult("Send LockOut", eResult.OK);

            string ret;
            var cmd = Utilities.Format("LOCKOUT_CONFIG[{0}]({1})={2},{3},{4};", sessionId, userName,
                                       lockout.Threshold, lockout.Window, lockout.Duration);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode == eResult.OK) {
                    User user = mModel33xx.Secu.GetUser(userName);
                    user.Lockout = lockout;
                } else {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Asks the device to clear the lockout for one user. No local state is touched on any
        /// path, so the result only reports whether the device accepted the request; a rejection is
        /// also logged.
        /// </summary>
        public CmdResult RestLockout(string userName) {
            CmdResult err = new CmdResult("Send Reset Lock Out", eResult.OK);

            string ret;
            var cmd = Utilities.Format("RESET_LOCKOUT[{0}]({1});", sessionId, userName);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode != eResult.OK) {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// The new id is stored in clockId and NotifyNewClockId runs only after the device
        /// acknowledges it. On rejection the cached clockId stays as it was.
        /// </summary>
        public CmdResult SendClockID(string pclockId) {
            CmdResult err = new CmdResult("Send CESIUM_CLOCK_ID", eResult.OK);

            string ret;
            var cmd = Utilities.Format("CESIUM_CLOCK_ID[{0}]={1};", sessionId, pclockId);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode == eResult.OK) {
                    this.clockId = pclockId;
                    NotifyNewClockId();
                } else {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Returns the clock id string instead of a CmdResult; err is used only inside the method.
        /// Errors show up as the text "NOT SET", which is written into clockId as well as returned.
        /// When the send itself fails, SendCmdFailed is not called and the previously cached
        /// clockId is returned unchanged.
        /// </summary>
        private string RetrieveClockID() {
            CmdResult err = new CmdResult("Retrieve Clock Id", eResult.OK);

            string ret;
            var cmd = String.Format("CESIUM_CLOCK_ID[{0}];", sessionId);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, "CESIUM_CLOCK_ID", err);
                if (err.ErrorCode != eResult.OK) {
                    if (err.ErrorCode == eResult.RETRIABLE) {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                    clockId = "NOT SET";                    
                    return clockId;
                }

                String[] response;
                Utilities.ParseAnswer(ret, out response);
                if (response == null || response.Length < 1) {
                    clockId = "NOT SET";
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                } else {
                    // Only the first field is taken as the id; any further fields are ignored.
                    clockId = response[0];
                }
            }
            return clockId;
        }

        /// <summary>
        /// Builds "SYSLOG_SERVER[session](id)=address,port;" from the passed server. The same
        /// server is handed to SysLog.SetLogServer once the device answers with StrMsg.Ok.
        /// </summary>
        public CmdResult SendSysLogServer(LogServer server) {
            CmdResult err = new CmdResult("Send SYSLOG Server", eResult.OK);

            string ret;
            var cmd = Utilities.Format("SYSLOG_SERVER[{0}]({1})={2},{3};", sessionId, server.Id,
                                       server.IPAddress, server.Port);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode == eResult.OK) {
                    mModel33xx.SysLog.SetLogServer(server);
                } else {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Unlike most retrieve methods here, this one needs at least two fields, since a one-field
        /// answer is rejected by the Length &lt;= 1 test. The stored LogServer takes its id from
        /// the requested serverId rather than from the answer. The address is taken as text, and
        /// the port falls back to 0 when it does not convert. For example, fields "host" and "514"
        /// give LogServer(serverId, "host", 514), while "host" and "x" give port 0.
        /// </summary>
        public CmdResult RetrieveSysLogServer(int serverId) {
            CmdResult err = new CmdResult("Retrieve LogServer ", eResult.OK);

            string ret;
            var cmd = String.Format("SYSLOG_SERVER[{0}]({1});", sessionId, serverId);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                var keyName = string.Format("SYSLOG_SERVER({0})", serverId);
                err = Utilities.CheckAnswer(ret, keyName, err);
                if (err.ErrorCode != eResult.OK) {
                    if (err.ErrorCode == eResult.RETRIABLE) {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                    return err;
                }

                String[] response;
                Utilities.ParseAnswer(ret, out response);
                if (response == null || response.Length <= 1) {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                } else {
                    mModel33xx.SysLog.SetLogServer(new LogServer(serverId, response[0],
                        Utilities.ConvertWithDefault(response[1], 0)));
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Both the command name and the expected answer key are the enum member's name. For
        /// example, SYSLOG_AUDIT with session 7 sends "SYSLOG_AUDIT[7];" and checks the answer
        /// against "SYSLOG_AUDIT".
        /// </summary>
        public CmdResult RetrieveSysLogStatus(eSysLog logType) {
            CmdResult err = new CmdResult("Retrieve Log Status", eResult.OK);

            string ret;
            var cmd = String.Format("{0}[{1}];", logType.ToString(), sessionId);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, logType.ToString(), err);
                if (err.ErrorCode != eResult.OK) {
                    if (err.ErrorCode == eResult.RETRIABLE) {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                    return err;
                }

                String[] response;
                Utilities.ParseAnswer(ret, out response);
                if (response == null || response.Length < 1) {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                } else {
                    // A status field that does not convert becomes eSTATUS.NA instead of failing
                    // the call.
                    var status = Utilities.ConvertWithDefault(response[0], eSTATUS.NA);
                    // Only the alarm, audit and security members are stored. Any other eSysLog
                    // value is still sent and checked, but its parsed status is dropped.
                    switch (logType) {
                        case (eSysLog.SYSLOG_ALARM):
                            mModel33xx.SysLog.SysLogAlarmStatus = status;
                            break;
                        case (eSysLog.SYSLOG_AUDIT):
                            mModel33xx.SysLog.SysLogAuditStatus = status;
                            break;
                        case (eSysLog.SYSLOG_SECURITY):
                            mModel33xx.SysLog.SysLogSecurityStatus = status;
                            break;
                    }
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// The status goes on the wire as its enum name, for example "SYSLOG_ALARM[7]=&lt;status
        /// name&gt;;". The matching model property is set only after the device answers with
        /// StrMsg.Ok.
        /// </summary>
        public CmdResult SendSysLogStatus(eSysLog logType, eSTATUS logStatus) {
            CmdResult err = new CmdResult("Send SYSLOG Config", eResult.OK);

            string ret;
            var cmd = Utilities.Format("{0}[{1}]={2};", logType.ToString(), sessionId, logStatus.ToString());
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode == eResult.OK) {
                    switch (logType) {
                        case (eSysLog.SYSLOG_ALARM):
                            mModel33xx.SysLog.SysLogAlarmStatus = logStatus;
                            break;
                        case (eSysLog.SYSLOG_AUDIT):
                            mModel33xx.SysLog.SysLogAuditStatus = logStatus;
                            break;
                        case (eSysLog.SYSLOG_SECURITY):
                            mModel33xx.SysLog.SysLogSecurityStatus = logStatus;
                            break;
                    }
                } else {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// Sends the same command shape as RetrieveSysLogStatus and differs only in how the answer
        /// is read. The first field is parsed as an integer period, and only the two period members
        /// are stored.
        /// </summary>
        public CmdResult RetrieveSysLogPeriod(eSysLog logType) {
            CmdResult err = new CmdResult("Retrieve Log Period", eResult.OK);

            string ret;
            var cmd = String.Format("{0}[{1}];", logType.ToString(), sessionId);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, logType.ToString(), err);
                if (err.ErrorCode != eResult.OK) {
                    if (err.ErrorCode == eResult.RETRIABLE) {
                        Thread.Sleep(500);
                        comm.FlushPort();
                    }
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                    return err;
                }

                String[] response;
                Utilities.ParseAnswer(ret, out response);
                if (response == null || response.Length < 1) {
                    AddDebugLog("Invalid number of parameters in response", Environment.StackTrace);
                } else {
                    // A period that does not convert is stored as 0, so a bad field and a real 0
                    // look the same in the model.
                    var period = Utilities.ConvertWithDefault(response[0], 0);
                    switch (logType) {
                        case (eSysLog.SYSLOG_CLOCK_DATA_PERIOD):
                            mModel33xx.SysLog.SysLogClockDataPeriod = period;
                            break;
                        case (eSysLog.SYSLOG_MONITORING_DATA_PERIOD):
                            mModel33xx.SysLog.SysLogMonitoringDataPeriod = period;
                            break;
                    }
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }

        /// <summary>
        /// The period is sent as a plain integer after the enum name, for example
        /// "SYSLOG_CLOCK_DATA_PERIOD[7]=60;". The matching model property changes only after the
        /// device acknowledges. Members other than the two period values are sent and checked but
        /// leave the model untouched.
        /// </summary>
        public CmdResult SendSysLogPeriod(eSysLog logType, int logPeriod) {
            CmdResult err = new CmdResult("Send SYSLOG Config", eResult.OK);

            string ret;
            var cmd = Utilities.Format("{0}[{1}]={2};", logType.ToString(), sessionId, logPeriod);
            if (comm.SendCmd(cmd, out ret, true, IsPolling)) {
                SetLossOfCommunication(false);

                err = Utilities.CheckAnswer(ret, StrMsg.Ok, err);
                if (err.ErrorCode == eResult.OK) {
                    switch (logType) {
                        case (eSysLog.SYSLOG_CLOCK_DATA_PERIOD):
                            mModel33xx.SysLog.SysLogClockDataPeriod = logPeriod;
                            break;
                        case (eSysLog.SYSLOG_MONITORING_DATA_PERIOD):
                            mModel33xx.SysLog.SysLogMonitoringDataPeriod = logPeriod;
                            break;
                    }
                } else {
                    AddDebugLog(Utilities.Format("{0}, {1}", cmd, ret), Environment.StackTrace);
                }
            }
            else {
                SendCmdFailed(ret, cmd, err);
            }
            return err;
        }
    }
}
