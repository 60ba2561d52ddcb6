/*
 * Removes employees, visitors and terminals from the database through the shared
 * SocketManager.UDBClient and records what happened in log tables. Each delete method turns
 * autocommit off and deletes rows from a main table and its linked tables. Every error is folded
 * into one success flag, and the method then commits or rolls back and turns autocommit back on.
 * Only after a commit does it write an audit row with DBSaveAuditServerLog and broadcast the
 * deletion to clients through SocketFunction. The remaining methods write client, audit and
 * changed-info rows, queue or clear auto-download entries keyed by user or terminal ID, read
 * holiday lists and look up a name by unique code.
 */
using System;
using System.Text;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Deletes one employee and every row tied to its ID as a single transaction, returning
        /// true only if every delete succeeded; the blacklist flag read up front decides which
        /// audit section and broadcast target are used after the commit.
        /// </summary>
        public bool DBDeleteEmploye(int id)
        {
            bool result = true;
            byte err;
            string condSql;
            // Receives the 4-byte L_Blacklist column value; res is passed as the read's extra
            // output buffer.
            byte[] outColBlacklist = new byte[4];
            int blacklist = 0;
            byte[] res = new byte[4];

            // The ID is an int, so the formatted condition holds only digits, e.g. id 42 gives
            // "where L_ID = 42".
            condSql = String.Format("where L_ID = {0}", id);
            // Read before the tUser row is deleted, while the row still exists; a failed read
            // returns false before any transaction is opened or anything is deleted.
            err = SocketManager.UDBClient.dbRecordRead("tUser", 1, condSql, "L_Blacklist", UDBClient.DefColType.COL_LONG, outColBlacklist, outColBlacklist.Length, res);
            if (err != 0)
            {
                log.Error("[R:tUser] Fail to get blaclist value for Delete Employe.!!!");
                return false;
            }
            // Zero means not blacklisted; any other value picks the blacklist branch after the
            // commit.
            blacklist = BitConverter.ToInt32(outColBlacklist, 0);

            // From here until the commit or rollback, the deletes below run with autocommit off so
            // they can be kept or undone together.
            err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            condSql = String.Format("where L_ID = {0}", id);
            // Each delete still runs after an earlier one fails, so every failing table gets its
            // own log line; any failure just clears result, which later selects rollback.
            err = SocketManager.UDBClient.dbRecordDelete("tUser", condSql);
            if (err != 0)
            {
                log.Error("[D:tUser] Fail to Delete Employe");
                result = false;
            }

            // The linked tables key the user by L_UID rather than L_ID; this same condition is
            // reused for the biometric, card, picture, terminal-admin and mobile-key tables.
            condSql = String.Format("where L_UID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("tEmploye", condSql);
            if (err != 0)
            {
                log.Error("[D:tEmploye] Fail to Delete Employe");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserFinger", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserFinger] Fail to Delete Employe");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserFace", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserFace] Fail to Delete Employe");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserIris", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserIris] Fail to Delete Employe");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserCard", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserCard] Fail to Delete Employe");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserPicture", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserPicture] Fail to Delete Employe");
                result = false;
            }

            condSql = String.Format("where L_UID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", condSql);
            if (err != 0)
            {
                log.Error("[D:iTerminalAdmin] Fail to Delete Employe");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserMobileKey] Fail to Delete Employe");
                result = false;
            }

            // Clears queued auto-download and command-download rows for this user while autocommit
            // is still off; its return value is not folded into result, so a failure there is only
            // logged and does not cause a rollback.
            DeleteAutoDownCommand(JOB.JOB_LOG_USER_EMPLOYEE, id);

            // Commit first and only then restore autocommit, so the connection leaves this method
            // in autocommit mode on both branches.
            if (result == true)
            {
                err = SocketManager.UDBClient.dbExecuteTransact((int)UDBClient.TransacMode.SQL_COMMIT);
                err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                SocketFunction function = new SocketFunction();


                // The audit target is the ID padded with zeros to uidCipher digits, e.g. id 42
                // with uidCipher 8 gives "00000042".
                if (blacklist == 0)
                {
                    // The audit row is written after the commit, outside the deletion transaction,
                    // and its return value does not change the result this method returns.
                    DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                    LOG.SECTION_EMPLOYEE,
                    LOG.DETAIL_INFOMATION,
                    LOG.PROC_DELETE,
                    id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));

                    function.BroadcastClientModify(
                        JOB.JOB_LOG_USER_EMPLOYEE, //target
                        JOB.DELETE,        //Process
                        id,
                        default(CHANGED_USERDATA_PROPERTY_1),
                        default(CHANGED_USERDATA_PROPERTY_2));
                }
                else
                {
                    // A blacklisted user is audited under the blacklist section and broadcast with
                    // the JOB_LOG_USER_ADMIN target instead of the employee target.
                    DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                    LOG.SECTION_BLACKLIST,
                    LOG.DETAIL_INFOMATION,
                    LOG.PROC_DELETE,
                    id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));

                    function.BroadcastClientModify(
                    JOB.JOB_LOG_USER_ADMIN, //target
                    JOB.DELETE, //Process
                    id,
                    default(CHANGED_USERDATA_PROPERTY_1),
                    default(CHANGED_USERDATA_PROPERTY_2));
                }
            }
            else
            {
                // Rollback discards every delete done since autocommit was turned off, including
                // those that succeeded, and no audit row or broadcast is produced.
                err = SocketManager.UDBClient.dbExecuteTransact((int)UDBClient.TransacMode.SQL_ROLLBACK);
                err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            }

            return result;
        }

        /// <summary>
        /// Same transaction pattern as DBDeleteEmploye, for a visitor: deletes tUser, tVisitor and
        /// the finger, face, card, picture and mobile-key rows, but not iUserIris or
        /// iTerminalAdmin, and it does not clear auto-download entries.
        /// </summary>
        public bool DBDeleteVisitor(int id)
        {
            bool result = true;
            byte err;
            string condSql;
            byte[] blacklistOut = new byte[4];
            byte[] res = new byte[4];

            condSql = String.Format("where L_ID = {0}", id);
            // As with employees, the blacklist flag is read while the tUser row still exists; a
            // read failure returns false with nothing deleted.
            err = SocketManager.UDBClient.dbRecordRead("tUser", 1, condSql, "L_Blacklist", UDBClient.DefColType.COL_LONG, blacklistOut, blacklistOut.Length, res);
            if (err != 0)
            {
                log.Error("[R:tUser] Fail to get blaclist value for Delete Employe.!!!");
                return false;
            }

            err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            condSql = String.Format("where L_ID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("tUser", condSql);
            if (err != 0)
            {
                log.Error("[D:tUser] Fail to Delete Visitor");
                result = false;
            }

            // Visitor-linked tables use L_UID, like the employee ones.
            condSql = String.Format("where L_UID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("tVisitor", condSql);
            if (err != 0)
            {
                log.Error("[D:tVisitor] Fail to Delete Visitor");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserFinger", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserFinger] Fail to Delete Visitor");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserFace", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserFace] Fail to Delete Visitor");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserCard", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserCard] Fail to Delete Visitor");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserPicture", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserPicture] Fail to Delete Visitor");
                result = false;
            }

            err = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", condSql);
            if (err != 0)
            {
                log.Error("[D:iUserMobileKey] Fail to Delete Employe");
                result = false;
            }
            if (result == true)
            {
                err = SocketManager.UDBClient.dbExecuteTransact((int)UDBClient.TransacMode.SQL_COMMIT);
                err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                SocketFunction function = new SocketFunction();

                int blacklist;
                // The buffer filled before the transaction is converted only here, after the
                // commit; zero selects the visitor section and target, anything else the blacklist
                // section and JOB_LOG_USER_ADMIN.
                blacklist = BitConverter.ToInt32(blacklistOut, 0);
                if (blacklist == 0)
                {
                    DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                        LOG.SECTION_VISITOR,
                        LOG.DETAIL_INFOMATION,
                        LOG.PROC_DELETE,
                        id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));


                    function.BroadcastClientModify(
                        JOB.JOB_LOG_USER_VISITOR, //target
                        JOB.DELETE, //Process
                        id,
                        default(CHANGED_USERDATA_PROPERTY_1),
                        default(CHANGED_USERDATA_PROPERTY_2));
                }
                else
                {
                    DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                        LOG.SECTION_BLACKLIST,
                        LOG.DETAIL_INFOMATION,
                        LOG.PROC_DELETE,
                        id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));

                    function.BroadcastClientModify(
                        JOB.JOB_LOG_USER_ADMIN, //target
                        JOB.DELETE, //Process
                        id,
                        default(CHANGED_USERDATA_PROPERTY_1),
                        default(CHANGED_USERDATA_PROPERTY_2));
                }
            }
            else
            {
                err = SocketManager.UDBClient.dbExecuteTransact((int)UDBClient.TransacMode.SQL_ROLLBACK);
                err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            }

            return result;
        }
        /// <summary>
        /// Deletes a terminal with its mapping and ACU info rows in one transaction, clears its
        /// queued downloads, then audits and broadcasts the deletion on success; there is no
        /// blacklist read, so it never returns before the transaction starts.
        /// </summary>
        public bool DBDeleteTerminal(int id)
        {
            bool result = true;
            byte err;
            string condSql;

            err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            condSql = String.Format("where L_ID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("tTerminal", condSql);
            if (err != 0)
            {
                log.Error("[D:tTerminal] Fail to Delete Terminal");
                result = false;
            }

            // The linked tables key the terminal by L_TID, while tTerminal uses L_ID.
            condSql = String.Format("where L_TID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("iMapTerminal", condSql);
            if (err != 0)
            {
                log.Error("[D:iMapTerminal] Fail to Delete Terminal");
                result = false;
            }


            condSql = String.Format("where L_TID = {0}", id);
            err = SocketManager.UDBClient.dbRecordDelete("iACUInfo", condSql);
            if (err != 0)
            {
                log.Error("[D:iACUInfo] Fail to Delete Terminal");
                result = false;
            }

            // JOB_LOG_TERMINAL makes the auto-download rows match on L_TID; as in DBDeleteEmploye,
            // its result does not affect commit or rollback.
            DeleteAutoDownCommand(JOB.JOB_LOG_TERMINAL, id);

            if (result == true)
            {
                err = SocketManager.UDBClient.dbExecuteTransact((int)UDBClient.TransacMode.SQL_COMMIT);
                err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                // Terminal IDs are padded to tidCipher digits rather than uidCipher, e.g. id 7
                // with tidCipher 4 gives "0007".
                DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                    LOG.SECTION_TERMINAL,
                    LOG.DETAIL_INFOMATION,
                    LOG.PROC_DELETE,
                    id.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));

                SocketFunction function = new SocketFunction();
                function.BroadcastClientModify(
                    JOB.JOB_LOG_TERMINAL, //target
                    JOB.DELETE, //Process
                    id,
                    default(CHANGED_USERDATA_PROPERTY_1),
                    default(CHANGED_USERDATA_PROPERTY_2));
            }
            else
            {
                err = SocketManager.UDBClient.dbExecuteTransact((int)UDBClient.TransacMode.SQL_ROLLBACK);
                err = SocketManager.UDBClient.dbSetTransactMode((int)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            }

            return result;
        }
        /// <summary>
        /// Writes one tClientLog row for a client event; the integers go in as 4-byte buffers from
        /// BitConverter and the time as text, and a failed write is only logged because the method
        /// returns nothing.
        /// </summary>
        public void DBSaveClientLog(int id, int type, int result, string ip)
        {
            byte[] bLogonID = BitConverter.GetBytes(id);
            byte[] bType = BitConverter.GetBytes(type);
            byte[] bResult = BitConverter.GetBytes(result);
            // Local time as 14 digits from year through second, the same layout used by the other
            // timestamp columns in this file.
            string currDate = DateTime.Now.ToString("yyyyMMddHHmmss");
            byte[] bTime = Encoding.Default.GetBytes(currDate);

            // The count 5 must match the number of column groups that follow; each group is column
            // name, type, value and length.
            byte err = SocketManager.UDBClient.dbRecordWrite("tClientLog", 5,
                "C_EventTime", UDBClient.DefColType.COL_CHAR, bTime, Common.GetLength(bTime),
                "L_LogonID", UDBClient.DefColType.COL_LONG, bLogonID, sizeof(Int32),
                "L_Type", UDBClient.DefColType.COL_LONG, bType, sizeof(Int32),
                "L_Result", UDBClient.DefColType.COL_LONG, bResult, sizeof(Int32),
                "C_IPAddr", UDBClient.DefColType.COL_CHAR, ip, Common.GetLength(ip));
            if (err != 0) {
                log.Error("[W:tClintLog] Fail to save Client Log");
            }
        }

        /// <summary>
        /// Writes one tAuditServer row stamped with the current local time and returns false after
        /// logging when the write fails; the LOG arguments are stored as their int values, and
        /// remark defaults to an empty string.
        /// </summary>
        public bool DBSaveAuditServerLog(int logonID, LOG section, LOG detail, LOG proc, string target, string remark = "")
        {
            string date;
            System.DateTime currDatetime = new System.DateTime();
            currDatetime = System.DateTime.Now;

            date = currDatetime.ToString("yyyyMMddHHmmss");
            // Seven column groups; C_Target and C_Remark are variable-length columns sized with
            // Common.GetLength.
            byte err = SocketManager.UDBClient.dbRecordWrite(DBTable.tAuditServer, 7,
                "C_EventTime", UDBClient.DefColType.COL_CHAR, date, Common.GetLength(date),
                "L_LogonID", UDBClient.DefColType.COL_LONG, logonID, sizeof(Int32),
                "L_Section", UDBClient.DefColType.COL_LONG, (int)section, sizeof(Int32),
                "L_Detail", UDBClient.DefColType.COL_LONG, (int)detail, sizeof(Int32),
                "C_Target", UDBClient.DefColType.COL_VCHAR, target, Common.GetLength(target),
                "L_Process", UDBClient.DefColType.COL_LONG, (int)proc, sizeof(Int32),
                "C_Remark", UDBClient.DefColType.COL_VCHAR, remark, Common.GetLength(remark));
            if (err != 0) {
                log.Error("[W:tAuditServer] Fail to save Audit Log");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts a uint logon ID and casts it to int before passing everything on to the int
        /// overload.
        /// </summary>
        public bool DBSaveAuditServerLog(uint logonID, LOG section, LOG detail, LOG proc, string target, string remark = "")
        {
            return DBSaveAuditServerLog((int)logonID, section, detail, proc, target, remark);
        }

        /// <summary>
        /// Accepts raw byte codes and casts each to LOG; C# allows a byte with no matching LOG
        /// member, and it is still stored as its numeric value.
        /// </summary>
        public bool DBSaveAuditServerLog(int logonID, byte section, byte detail, byte proc, string target, string remark = "")
        {
            return DBSaveAuditServerLog(logonID, (LOG)section, (LOG)detail, (LOG)proc, target, remark);
        }

        /// <summary>
        /// Uses the shared SocketManager.UDBClient with bForce false, so the autodown setting can
        /// turn the insert into a no-op.
        /// </summary>
        public bool InsertAutoDownList(JOB Target, JOB Process, int id, string AccessGroup, string OffceCode)
        {
            return InsertAutoDownList(SocketManager.UDBClient, Target, Process, id, AccessGroup, OffceCode);
        }

        /// <summary>
        /// Takes an explicit client so the insert can run on a connection other than the shared
        /// one; bForce is false.
        /// </summary>
        public bool InsertAutoDownList(UDBClient udbClient, JOB Target, JOB Process, int id, string AccessGroup, string OffceCode)
        {
            return InsertAutoDownList(udbClient, Target, Process, id, AccessGroup, OffceCode, false);
        }

        /// <summary>
        /// Uses the shared client while letting the caller choose bForce.
        /// </summary>
        public bool InsertAutoDownList(JOB Target, JOB Process, int id, string AccessGroup, string OffceCode, bool bForce)
        {
            return InsertAutoDownList(SocketManager.UDBClient, Target, Process, id, AccessGroup, OffceCode, bForce);
        }

        /// <summary>
        /// Queues one tAutoDown row describing a change to push down, stamped with the current
        /// time, SystemConfig.CID and a running process index; all the other overloads end here.
        /// </summary>
        public bool InsertAutoDownList(UDBClient udbClient, JOB Target, JOB Process, int id, string AccessGroup, string OffceCode, bool bForce)
        {
            // Unless forced, an autodown setting of zero skips the write and still reports
            // success.
            if (bForce == false)
            {
                if (SystemConfig.ServerConfig.Gerneral.autodown == 0)
                {
                    return true;
                }
            }

            bool result = true;
            string currDate;
            currDate = DateTime.Now.ToString("yyyyMMddHHmmss");

            int retryCnt = 0;
            int tid = 0;
            int uid = 0;
            // At most one of tid and uid is taken from id: terminal targets fill L_TID, employee
            // targets fill L_UID, and any other target leaves both at 0.
            if (Target == JOB.JOB_LOG_TERMINAL)
            {
                tid = id;
            }
            if (Target == JOB.JOB_LOG_USER_EMPLOYEE)
            {
                uid = id;
            }
            // Ten column groups; L_RetryCount always starts at 0 for a new row.
            byte err = udbClient.dbRecordWrite("tAutoDown", 10,
                 "C_RegTime", UDBClient.DefColType.COL_CHAR, currDate, Common.GetLength(currDate),
                 "L_CID", UDBClient.DefColType.COL_LONG, SystemConfig.CID, sizeof(Int32),
                 "L_Index", UDBClient.DefColType.COL_LONG, SystemConfig.idxProcess, sizeof(Int32),
                 "L_Target", UDBClient.DefColType.COL_LONG, (int)Target, sizeof(Int32),
                 "L_Process", UDBClient.DefColType.COL_LONG, (int)Process, sizeof(Int32),
                 "L_TID", UDBClient.DefColType.COL_LONG, tid, sizeof(Int32),
                 "L_UID", UDBClient.DefColType.COL_LONG, uid, sizeof(Int32),
                 "C_AccessGroup", UDBClient.DefColType.COL_CHAR, AccessGroup, Common.GetLength(AccessGroup),
                 "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, OffceCode, Common.GetLength(OffceCode),
                 "L_RetryCount", UDBClient.DefColType.COL_LONG, retryCnt, sizeof(Int32)
                 );
            if (err != 0)
            {
                log.Error("[W:tAutoDown] Fail to insert list.!!!");
                result = false;
            }

            // The index advances after every attempt, failed or not, and stays within 1..99999999:
            // at 99999999 it becomes 100000000, exceeds the limit and is reset to 1.
            SystemConfig.idxProcess++;
            if (SystemConfig.idxProcess > 99999999)
            {
                SystemConfig.idxProcess = 1;
            }

            return result;
        }
        /// <summary>
        /// Removes queued rows for a user or terminal from both tAutoDown and tCommandDown; both
        /// deletes run even if the first fails, and either failure makes it return false.
        /// </summary>
        public bool DeleteAutoDownCommand(JOB Target, int id)
        {
            bool result = true;
            byte err;

            // Employee targets match on L_UID and terminal targets on L_TID; the condition begins
            // with a space before "where".
            string where = "";
            if (Target == JOB.JOB_LOG_USER_EMPLOYEE)
            {
                where = String.Format(" where L_UID = {0}", id);
            }
            else if (Target == JOB.JOB_LOG_TERMINAL)
            {
                where = String.Format(" where L_TID = {0}", id);
            }

            err = SocketManager.UDBClient.dbRecordDelete("tAutoDown", where);
            if (err != 0)
            {
                log.Error("[D:tAutoDown] Fail to remove auto down.!!!");
                result = false;
            }
            err = SocketManager.UDBClient.dbRecordDelete("tCommandDown", where);
            if (err != 0)
            {
                log.Error("[D:tCommandDown] Fail to remove command down.!!!");
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Uses the shared SocketManager.UDBClient.
        /// </summary>
        public bool DBChangedInfo(string datetime, int target, int proc, int id, string code)
        {
            return DBChangedInfo(SocketManager.UDBClient, datetime, target, proc, id, code);
        }
        /// <summary>
        /// Writes one tChangedInfo row; C_CreateTime comes from the caller's datetime argument and
        /// L_ClientID from SystemConfig.CID, and a failed write is logged and returns false.
        /// </summary>
        public bool DBChangedInfo(UDBClient udbClient, string datetime, int target, int proc, int id, string code)
        {
            byte err;

            string date;
            System.DateTime currDatetime = new System.DateTime();
            currDatetime = System.DateTime.Now;

            date = currDatetime.ToString("yyyyMMddHHmmss");

            err = udbClient.dbRecordWrite("tChangedInfo", 6,
                                                "C_CreateTime", UDBClient.DefColType.COL_CHAR, datetime, Common.GetLength(datetime),
                                                "L_Target", UDBClient.DefColType.COL_LONG, target, sizeof(Int32),
                                                "L_Procedure", UDBClient.DefColType.COL_LONG, proc, sizeof(Int32),
                                                "L_TargetID", UDBClient.DefColType.COL_LONG, id, sizeof(Int32),
                                                "C_TargetCode", UDBClient.DefColType.COL_VCHAR, code, Common.GetLength(code),
                                                "L_ClientID", UDBClient.DefColType.COL_LONG, SystemConfig.CID, sizeof(Int32));

            if (err != 0)
            {
                log.Error("[W:tChangedInfo] Fail to save ChangedInfo");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reads every holiday row for one code into a CodeNames list, with the day text in Code
        /// and its name in Name; on an error it returns whatever rows were read before it.
        /// </summary>
        public CodeNames GetiHoliday(string code)
        {
            CodeNames Holidays = new CodeNames();
            // Bound output buffers: each fetch overwrites them, and the 4-byte companions receive
            // the byte length actually written, which Common.GetString uses to cut the text.
            byte[] cDateDay = new byte[5];
            byte[] outColDateDayLen = new byte[4];
            byte[] cHolidayName = new byte[31];
            byte[] outHolidayNameLen = new byte[4];

            string condQuery = String.Format("Where C_Code = '{0}'", EscapeSqlValue(code));
            // dbFetchRead binds the two columns to these buffers; a nonzero result here skips the
            // loop entirely.
            byte err = SocketManager.UDBClient.dbFetchRead("iHoliday", 2, condQuery, "C_Holiday", UDBClient.DefColType.COL_VCHAR, cDateDay, cDateDay.Length, outColDateDayLen,
                "C_DayName", UDBClient.DefColType.COL_VCHAR, cHolidayName, cHolidayName.Length, outHolidayNameLen);

            // Each dbFetchGet loads the next row into the bound buffers; any nonzero result ends
            // the loop, and only RSP_ERROR is logged as a failure.
            while (err == 0)
            {
                err = SocketManager.UDBClient.dbFetchGet();

                if (err == 0)
                {
                    CodeName Holiday = new CodeName();
                    Holiday.Code = Common.GetString(cDateDay, 0, BitConverter.ToInt32(outColDateDayLen, 0));
                    Holiday.Name = Common.GetString(cHolidayName, 0, BitConverter.ToInt32(outHolidayNameLen, 0));
                    Holidays.Add(Holiday);
                }
            }
            if (err == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:iHoliday] Fail to get iHoliday.!!!");
            }

            // Reached on every path after the loop, including when dbFetchRead itself failed.
            SocketManager.UDBClient.dbFetchEnd();
            return Holidays;
        }
        /// <summary>
        /// Reads the C_Name column, up to 31 bytes, for the row whose C_Unique equals UniqueID and
        /// returns the read's status byte; a non-null where must be a full condition starting with
        /// "where", because the unique test is appended to it with "and".
        /// </summary>
        public byte DBRecordGetNameWithUnique(string tableName, string UniqueID, string name, string where)
        {
            byte[] outName = new byte[31];
            byte[] outSize = new byte[sizeof(Int32)];
            // Example: where "where L_Type = 1" with UniqueID "A1" becomes "where L_Type = 1 and
            // C_Unique = 'A1'"; UniqueID passes through EscapeSqlValue in both branches.
            if (where == null)
                where = String.Format("where C_Unique = '{0}'", EscapeSqlValue(UniqueID));
            else
            {
                string tmpSql;
                tmpSql = String.Format(" and C_Unique = '{0}'", EscapeSqlValue(UniqueID));
                where += tmpSql;
            }
            byte res = SocketManager.UDBClient.dbRecordRead(tableName, 1, where, "C_Name", UDBClient.DefColType.COL_VCHAR, outName, outName.Length, outSize);

            name = Common.GetString(outName, 0, BitConverter.ToInt32(outSize, 0));
            return res;
        }
    }
}
