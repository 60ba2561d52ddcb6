/*
 * Reads and writes two settings tables through the shared UDBClient held by SocketManager:
 * tMailConfig for mail notification settings and wWorkConfig for time-and-attendance settings.
 * Each getter allocates one fixed-size byte buffer per column, plus a length buffer for each
 * string column, and passes them in column groups to dbRecordRead. On a zero return it converts
 * the buffers into a new model object; any other return is logged and yields null. Each setter
 * passes the model's fields in the same column order to dbRecordUpdate, logs, and returns false on
 * a non-zero result. GetWorkConfig also corrects an out-of-range auto-exec value and malformed
 * date strings before returning.
 */
namespace dravalix.socket {
    using System;
    using System.Text;
    using System.Security.Cryptography;

    /// <summary>
    /// 이 클래스는 응용 프로그램 로직 계층에서 사용됩니다.
    /// </summary>
    public partial class DBFunction {
        /// <summary>
        /// 메일 환경 설정 정보를 가져옵니다.
        /// </summary>
        /// <returns></returns>
        public dravalix.datamodel.MailConfig GetMailConfig() {
            // Stays null unless the read succeeds, so callers must check for null before using the
            // result.
            dravalix.datamodel.MailConfig result = null;

            // Each COL_LONG column gets its own 4-byte buffer, which BitConverter.ToInt32 later
            // reads from offset 0 in the machine's byte order; a buffer shorter than 4 bytes would
            // make that conversion throw.
            byte[] inMailFlag = new byte[4];
            byte[] inMailPort = new byte[4];
            byte[] inDisconnect = new byte[4];
            byte[] inCoverOpen = new byte[4];
            byte[] inDoorPick = new byte[4];
            byte[] inNotClose = new byte[4];
            byte[] inLockError = new byte[4];
            byte[] inEmergency = new byte[4];
            byte[] inExternal = new byte[4];
            byte[] inBlacklist = new byte[4];
            byte[] inCounterError = new byte[4];
            byte[] inSecurity = new byte[4];
            byte[] inDuressFinger = new byte[4];
            byte[] inACUAlarm = new byte[4];
            byte[] inMatchingFail = new byte[4];
            byte[] inAttachPicture = new byte[4];
            // String columns get fixed-capacity buffers: 128 bytes for server, account, password,
            // sender and from, and 256 bytes for the three recipient lists. The capacity is passed
            // as the maximum to dbRecordRead, so enlarging a column in the table also means
            // enlarging its buffer here.
            byte[] outMailServer = new byte[128];
            byte[] outMailID = new byte[128];
            byte[] outMailPWD = new byte[128];
            byte[] outMailSender = new byte[128];
            byte[] outMailFROM = new byte[128];
            byte[] outMailTO = new byte[256];
            byte[] outMailCC = new byte[256];
            byte[] outMailBCC = new byte[256];
            // One length buffer per string column receives the byte count actually returned, which
            // is the only way to know where each value ends inside its padded buffer.
            byte[] inMailServerLen = new byte[4];
            byte[] inMailIDLen = new byte[4];
            byte[] inMailPWDLen = new byte[4];
            byte[] inMailSenderLen = new byte[4];
            byte[] inMailFROMLen = new byte[4];
            byte[] inMailTOLen = new byte[4];
            byte[] inMailCCLen = new byte[4];
            byte[] inMailBCCLen = new byte[4];
            byte[] inNoPermission = new byte[4];
            // Shared scratch length output for every integer column; its content is never read,
            // because integer values are always converted as 4 bytes.
            byte[] inLongLen = new byte[4];

            // Both the read and the update in this class go through this same shared client
            // instance.
            dravalix.socket.client.UDBClient appUDBClient = dravalix.socket.SocketManager.UDBClient;
            // The 25 must equal the number of five-part column groups that follow (name, type,
            // buffer, capacity, length output); only a return of 0 counts as success. The column
            // order matches SetMailConfig, so a column added to one list must be added to the
            // other in the same place and both counts raised.
            if (appUDBClient.dbRecordRead("tMailConfig", 25, "",
                                "L_MailFlag", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inMailFlag, 4, inLongLen,
                                "C_MailServer", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailServer, outMailServer.Length, inMailServerLen,
                                "L_MailPort", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inMailPort, 4, inLongLen,
                                "C_MailID", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailID, outMailID.Length, inMailIDLen,
                                "C_MailPWD", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailPWD, outMailPWD.Length, inMailPWDLen,
                                "C_MailSender", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailSender, outMailSender.Length, inMailSenderLen,
                                "C_MailFROM", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailFROM, outMailFROM.Length, inMailFROMLen,
                                "C_MailTO", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailTO, outMailTO.Length, inMailTOLen,
                                "C_MailCC", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailCC, outMailCC.Length, inMailCCLen,
                                "C_MailBCC", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, outMailBCC, outMailBCC.Length, inMailBCCLen,
                                "L_Disconnect", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inDisconnect, 4, inLongLen,
                                "L_CoverOpen", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inCoverOpen, 4, inLongLen,
                                "L_DoorPick", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inDoorPick, 4, inLongLen,
                                "L_NotClose", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inNotClose, 4, inLongLen,
                                "L_LockError", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inLockError, 4, inLongLen,
                                "L_Emergency", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inEmergency, 4, inLongLen,
                                "L_External", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inExternal, 4, inLongLen,
                                "L_Blacklist", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inBlacklist, 4, inLongLen,
                                "L_CounterError", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inCounterError, 4, inLongLen,
                                "L_MatchingFail", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inMatchingFail, 4, inLongLen,
                                "L_AttachPicture", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inAttachPicture, 4, inLongLen,
                                "L_Security", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inSecurity, 4, inLongLen,
                                "L_DuressFinger", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inDuressFinger, 4, inLongLen,
                                "L_ACU", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inACUAlarm, 4, inLongLen,
                                "L_NoPermission", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inNoPermission, 4, inLongLen) == 0) {
                // The object is created only on success, so a partly filled config is never
                // returned.
                result = new dravalix.datamodel.MailConfig();

                result.nMailFlag = BitConverter.ToInt32(inMailFlag, 0);
                result.nAttachPicture = BitConverter.ToInt32(inAttachPicture, 0);
                result.nSecurity = BitConverter.ToInt32(inSecurity, 0);
                // Each string is built from the start of its buffer using the length the server
                // reported, not the buffer size; for example, a 14-byte server name in the
                // 128-byte buffer is passed with length 14, not 128.
                result.sMailServer = dravalix.common.Common.GetString(outMailServer, 0, BitConverter.ToInt32(inMailServerLen, 0));
                result.nMailPort = BitConverter.ToInt32(inMailPort, 0);
                result.sMailID = dravalix.common.Common.GetString(outMailID, 0, BitConverter.ToInt32(inMailIDLen, 0));
                result.sMailPWD = dravalix.common.Common.GetString(outMailPWD, 0, BitConverter.ToInt32(inMailPWDLen, 0));
                result.sMailSender = dravalix.common.Common.GetString(outMailSender, 0, BitConverter.ToInt32(inMailSenderLen, 0));
                result.sMailFROM = dravalix.common.Common.GetString(outMailFROM, 0, BitConverter.ToInt32(inMailFROMLen, 0));
                result.sMailTO = dravalix.common.Common.GetString(outMailTO, 0, BitConverter.ToInt32(inMailTOLen, 0));
                result.sMailCC = dravalix.common.Common.GetString(outMailCC, 0, BitConverter.ToInt32(inMailCCLen, 0));
                result.sMailBCC = dravalix.common.Common.GetString(outMailBCC, 0, BitConverter.ToInt32(inMailBCCLen, 0));
                result.nDisconnect = BitConverter.ToInt32(inDisconnect, 0);
                result.nCoverOpen = BitConverter.ToInt32(inCoverOpen, 0);
                result.nDoorPick = BitConverter.ToInt32(inDoorPick, 0);
                result.nNotClose = BitConverter.ToInt32(inNotClose, 0);
                result.nLockError = BitConverter.ToInt32(inLockError, 0);
                result.nEmergency = BitConverter.ToInt32(inEmergency, 0);
                result.nExternal = BitConverter.ToInt32(inExternal, 0);
                result.nBlacklist = BitConverter.ToInt32(inBlacklist, 0);
                result.nCounterError = BitConverter.ToInt32(inCounterError, 0);
                result.nMatchingFail = BitConverter.ToInt32(inMatchingFail, 0);
                // The L_DuressFinger column lands in nDuress, so the mapping between columns and
                // model fields is set by these lines, not by matching names.
                result.nDuress = BitConverter.ToInt32(inDuressFinger, 0);
                result.nNoPermission = BitConverter.ToInt32(inNoPermission, 0);
                // The L_ACU integer is not stored directly but handed to ACUAlarm.SetBits;
                // SetMailConfig reads it back with GetValue, so the two calls must stay symmetric
                // for the value to survive a save and reload.
                result.ACUAlarm.SetBits(BitConverter.ToInt32(inACUAlarm, 0));
            }
            else {
                // On any non-zero result nothing is converted, the failure is logged, and null is
                // returned.
                log.Error("[R:tMailConfig] Fail to get Mail_Config.!!!");
                result = null;
            }

            return result;
        }

        /// <summary>
        /// 메일 환경 설정 정보를 저장합니다.
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SetMailConfig(dravalix.datamodel.MailConfig config) {
            // Every integer column is sent with length 4, matching the 4-byte buffers
            // GetMailConfig reads them into.
            int len4 = 4;
            // The alarm settings object is flattened to one int before the call, the inverse of
            // SetBits in GetMailConfig; a null config or ACUAlarm would throw here before anything
            // is sent.
            int nAlarm = config.ACUAlarm.GetValue();
            dravalix.socket.client.UDBClient appUDBClient = dravalix.socket.SocketManager.UDBClient;
            // Each group here has four parts (name, type, value, length) instead of five, and 25
            // must still match the number of groups. String lengths come from Common.GetLength
            // rather than string.Length, so the length sent is whatever that helper computes for
            // the value.
            if (appUDBClient.dbRecordUpdate("tMailConfig", 25, "",
                "L_MailFlag", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nMailFlag, len4,
                "C_MailServer", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailServer, dravalix.common.Common.GetLength(config.sMailServer),
                "L_MailPort", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nMailPort, len4,
                "C_MailID", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailID, dravalix.common.Common.GetLength(config.sMailID),
                "C_MailPWD", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailPWD, dravalix.common.Common.GetLength(config.sMailPWD),
                "C_MailSender", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailSender, dravalix.common.Common.GetLength(config.sMailSender),
                "C_MailFROM", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailFROM, dravalix.common.Common.GetLength(config.sMailFROM),
                "C_MailTO", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailTO, dravalix.common.Common.GetLength(config.sMailTO),
                "C_MailCC", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailCC, dravalix.common.Common.GetLength(config.sMailCC),
                "C_MailBCC", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.sMailBCC, dravalix.common.Common.GetLength(config.sMailBCC),
                "L_Disconnect", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nDisconnect, len4,
                "L_CoverOpen", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nCoverOpen, len4,
                "L_DoorPick", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nDoorPick, len4,
                "L_NotClose", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nNotClose, len4,
                "L_LockError", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nLockError, len4,
                "L_Emergency", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nEmergency, len4,
                "L_External", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nExternal, len4,
                "L_Blacklist", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nBlacklist, len4,
                "L_CounterError", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nCounterError, len4,
                "L_MatchingFail", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nMatchingFail, len4,
                "L_AttachPicture", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nAttachPicture, len4,
                "L_Security", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nSecurity, len4,
                "L_DuressFinger", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nDuress, len4,
                "L_ACU", dravalix.socket.client.UDBClient.DefColType.COL_LONG, nAlarm, len4,
                "L_NoPermission", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nNoPermission, len4) != 0) {
                // Any non-zero result from the update is failure; the caller gets only false, and
                // the log line names the table.
                log.Error("[U:tMailConfig] Fail to update Mail_Config.!!!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 근태 환경 설정 정보를 가져옵니다.
        /// </summary>
        /// <returns></returns>
        public dravalix.datamodel.TimeAttendance GetWorkConfig() {
            // Null on a failed read, as in GetMailConfig.
            dravalix.datamodel.TimeAttendance result = null;

            byte[] inMoneyDigit = new byte[4];
            byte[] inTimeShape = new byte[4];
            byte[] inMinuteDigit = new byte[4];
            byte[] inSumPeriodType = new byte[4];
            byte[] inSumStartDay = new byte[4];
            byte[] inAutoExecTime = new byte[4];
            // The two date columns are COL_CHAR with 10-byte buffers; their reported lengths are
            // checked below, where any value other than 8 characters long is replaced.
            byte[] outResultDate = new byte[10];
            byte[] outLastSumDate = new byte[10];
            byte[] inLastSumWeek = new byte[4];
            byte[] inStartWeekDay = new byte[4];
            byte[] inTotalTime = new byte[4];
            byte[] inOverTime = new byte[4];
            byte[] inNeisUsed = new byte[4];
            // Path and file-name columns use 256-byte buffers, which is the capacity passed for
            // them to dbRecordRead.
            byte[] inNeisSavePath = new byte[256];
            byte[] inSaeAllUsed = new byte[4];
            byte[] inSidoUsed = new byte[4];
            byte[] inSidoSavePath = new byte[256];
            byte[] inSidoFilename = new byte[256];
            byte[] inNeisSavePathLen = new byte[4];
            byte[] inSidoSavePathLen = new byte[4];
            byte[] inSidoFilenameLen = new byte[4];
            byte[] inLastSumDateLen = new byte[4];
            byte[] inResultDateLen = new byte[4];
            // Shared scratch length output for all integer columns, never read, as in
            // GetMailConfig.
            byte[] inLongLen = new byte[4];

            dravalix.socket.client.UDBClient appUDBClient = dravalix.socket.SocketManager.UDBClient;
            // Unlike GetMailConfig, every capacity here is taken from the buffer's own Length. The
            // 18 must match the number of column groups, and the order mirrors SetWorkConfig.
            if (appUDBClient.dbRecordRead("wWorkConfig", 18, "",
                "L_MoneyDigit", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inMoneyDigit, inMoneyDigit.Length, inLongLen,
                "L_TimeShape", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inTimeShape, inTimeShape.Length, inLongLen,
                "L_MinuteDigit", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inMinuteDigit, inMinuteDigit.Length, inLongLen,
                "L_SumPeriodType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inSumPeriodType, inSumPeriodType.Length, inLongLen,
                "L_SumStartDay", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inSumStartDay, inSumStartDay.Length, inLongLen,
                "L_AutoExecTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inAutoExecTime, inAutoExecTime.Length, inLongLen,
                "C_LastResultDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, outResultDate, outResultDate.Length, inResultDateLen,
                "C_LastSumDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, outLastSumDate, outLastSumDate.Length, inLastSumDateLen,
                "L_LastSumWeek", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inLastSumWeek, inLastSumWeek.Length, inLongLen,
                "L_StartWeekDay", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inStartWeekDay, inStartWeekDay.Length, inLongLen,
                "L_AlarmWeekTotal", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inTotalTime, inTotalTime.Length, inLongLen,
                "L_AlarmWeekExtra", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inOverTime, inOverTime.Length, inLongLen,
                "C_NeisSavePath", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, inNeisSavePath, inNeisSavePath.Length, inNeisSavePathLen,
                "L_NeisUsed", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inNeisUsed, inNeisUsed.Length, inLongLen,
                "L_SaeAllUsed", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inSaeAllUsed, inSaeAllUsed.Length, inLongLen,
                "L_SidoUsed", dravalix.socket.client.UDBClient.DefColType.COL_LONG, inSidoUsed, inSidoUsed.Length, inLongLen,
                "C_SidoSavePath", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, inSidoSavePath, inSidoSavePath.Length, inSidoSavePathLen,
                "C_SidoFileName", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, inSidoFilename, inSidoFilename.Length, inSidoFilenameLen) == 0) {
                result = new dravalix.datamodel.TimeAttendance();
                // Integer fields are copied straight from their 4-byte buffers with no range
                // checks, except autoExecTime below.
                result.moneyDigit = BitConverter.ToInt32(inMoneyDigit, 0);
                result.timeShape = BitConverter.ToInt32(inTimeShape, 0);
                result.minuteDigit = BitConverter.ToInt32(inMinuteDigit, 0);
                result.sumPeriodType = BitConverter.ToInt32(inSumPeriodType, 0);
                result.sumStartDay = BitConverter.ToInt32(inSumStartDay, 0);
                result.autoExecTime = BitConverter.ToInt32(inAutoExecTime, 0);
                // Date strings use the reported length; a 10-byte buffer with a reported length of
                // 8 is passed with length 8, which then passes the length check below.
                result.wLastResultDate = dravalix.common.Common.GetString(outResultDate, 0, BitConverter.ToInt32(inResultDateLen, 0));
                result.wLastSumDate = dravalix.common.Common.GetString(outLastSumDate, 0, BitConverter.ToInt32(inLastSumDateLen, 0));
                result.wLastSumWeek = BitConverter.ToInt32(inLastSumWeek, 0);
                result.nStartWeekDay = BitConverter.ToInt32(inStartWeekDay, 0);
                // The columns L_AlarmWeekTotal and L_AlarmWeekExtra are read through buffers named
                // for total and over time and end up in nAlarmWeekTotal and nAlarmWeekExtra.
                result.nAlarmWeekTotal = BitConverter.ToInt32(inTotalTime, 0);
                result.nAlarmWeekExtra = BitConverter.ToInt32(inOverTime, 0);
                result.nNeisUsed = BitConverter.ToInt32(inNeisUsed, 0);
                result.NeisSavePath = dravalix.common.Common.GetString(inNeisSavePath, 0, BitConverter.ToInt32(inNeisSavePathLen, 0));
                result.nSaeAllUsed = BitConverter.ToInt32(inSaeAllUsed, 0);
                result.nSidoUsed = BitConverter.ToInt32(inSidoUsed, 0);
                result.SidoSavePath = dravalix.common.Common.GetString(inSidoSavePath, 0, BitConverter.ToInt32(inSidoSavePathLen, 0));
                result.SidoFilename = dravalix.common.Common.GetString(inSidoFilename, 0, BitConverter.ToInt32(inSidoFilenameLen, 0));

                // Values of 4320 or above are replaced by 2880, while anything lower is kept; for
                // example, 5000 becomes 2880 and 4319 stays 4319. The corrected value exists only
                // in the returned object and reaches the table only if it is later passed to
                // SetWorkConfig.
                if (result.autoExecTime >= 4320)
                    result.autoExecTime = 2880;

                // A date string that is not exactly 8 characters long, including an empty one from
                // a zero-length read, is replaced by a fixed default, so callers of a successful
                // read get an 8-character value.
                if (result.wLastResultDate.Length != 8) result.wLastResultDate = "20010101";
                if (result.wLastSumDate.Length != 8) result.wLastSumDate = "20010101";
            }
            else {
                // Failure is logged and null returned, so none of the corrections above run.
                log.Error("[R:wWorkConfig] Fail to get Server Config about Work.!!!");
                result = null;
            }

            return result;
        }

        /// <summary>
        /// 근태 환경 설정 정보를 저장합니다.
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SetWorkConfig(dravalix.datamodel.TimeAttendance config) {
            // All integer columns are sent with length 4; the date and path columns use the
            // lengths computed by Common.GetLength.
            int len = 4;

            dravalix.socket.client.UDBClient appUDBClient = dravalix.socket.SocketManager.UDBClient;
            // No correction is applied on write: an autoExecTime of 4320 or more, or a date of the
            // wrong length, is sent as given, and only GetWorkConfig corrects it on a later read.
            // The 18 must match the four-part column groups below.
            if (appUDBClient.dbRecordUpdate("wWorkConfig", 18, "",
                "L_MoneyDigit", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.moneyDigit, len,
                "L_TimeShape", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.timeShape, len,
                "L_MinuteDigit", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.minuteDigit, len,
                "L_SumPeriodType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.sumPeriodType, len,
                "L_SumStartDay", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.sumStartDay, len,
                "L_AutoExecTime", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.autoExecTime, len,
                "C_LastResultDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, config.wLastResultDate, dravalix.common.Common.GetLength(config.wLastResultDate),
                "C_LastSumDate", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, config.wLastSumDate, dravalix.common.Common.GetLength(config.wLastSumDate),
                "L_LastSumWeek", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.wLastSumWeek, len,
                "L_StartWeekDay", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nStartWeekDay, len,
                "L_AlarmWeekTotal", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nAlarmWeekTotal, len,
                "L_AlarmWeekExtra", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nAlarmWeekExtra, len,
                "C_NeisSavePath", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.NeisSavePath, dravalix.common.Common.GetLength(config.NeisSavePath),
                "L_NeisUsed", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nNeisUsed, len,
                "L_SaeAllUsed", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nSaeAllUsed, len,
                "L_SidoUsed", dravalix.socket.client.UDBClient.DefColType.COL_LONG, config.nSidoUsed, len,
                "C_SidoSavePath", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.SidoSavePath, dravalix.common.Common.GetLength(config.SidoSavePath),
                "C_SidoFileName", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, config.SidoFilename, dravalix.common.Common.GetLength(config.SidoFilename)) != 0) {
                // A non-zero result means failure; false is returned after logging.
                log.Error("[U:wWorkConfig] Fail to set Server Config about Work.!!!");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Forwards to the overload of the same name that takes a client, passing the shared
        /// SocketManager.UDBClient so callers need not supply one.
        /// </summary>
        public void GetEmployeeList_사용안함() {
            GetEmployeeList_사용안함(dravalix.socket.SocketManager.UDBClient);
        }
    }
}
