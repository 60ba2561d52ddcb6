/*
 * Loads every user row, joined with its employee row, from a database client into the shared
 * SystemConfig.UserInfo and SystemConfig.EmployeeInfo lists, and defines the receive state kept
 * for one socket session. The user loader first builds a where clause limited by the logged-on
 * manager's scope and counts the matching rows. It then binds one fixed buffer per column and
 * pulls rows one at a time, turning each row's buffers into a User and an Employee and reporting
 * progress. When user info is configured as encrypted, four of the text fields are decrypted
 * before the user is stored. The fetch is always ended with dbFetchEnd once the loop stops.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dravalix.datamodel;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.socket.client;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Progress callback shape: a message with a current and a total count, the same three
        /// values this file hands to ReportProgress after each row.
        /// </summary>
        public delegate void UpdateMsgDelegate(string msg, int cCount, int tCount);

        /// <summary>
        /// Used only to record a failed fetch; rows that load normally are not logged.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null stays null, which string.Format then writes as an empty
        /// string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends one User and one Employee per fetched row to the SystemConfig lists, and does
        /// not clear those lists first. Every column is bound to its own data buffer and a 4-byte
        /// length buffer, and the client refills these same buffers on each dbFetchGet, so each
        /// value must be read out before the next fetch.
        /// </summary>
        public void GetUserList사용안하는메소드(UDBClient udbClient)
        {
            // Numeric columns use 4-byte buffers read with BitConverter.ToInt32, so they are in
            // the machine's byte order. Each text buffer's size is the most bytes that column can
            // deliver, and its length buffer tells how many of those bytes belong to the current
            // row.
            byte[] l_ID = new byte[4];
            byte[] c_Name = new byte[65];
            byte[] c_NameLength = new byte[4];
            byte[] c_Unique = new byte[65];
            byte[] c_UniqueLength = new byte[4];

            byte[] L_UsrLvl = new byte[4];
            byte[] L_UsrLvlLength = new byte[4];
            byte[] C_Regdate = new byte[15];
            byte[] C_RegdateLength = new byte[4];

            byte[] L_OptDateLimit = new byte[4];
            byte[] L_OptDateLimitLength = new byte[4];
            byte[] C_DateLimit = new byte[17];
            byte[] C_DateLimitLength = new byte[4];

            byte[] C_AccessGroup = new byte[5];
            byte[] C_AccessGroupLength = new byte[4];

            byte[] L_AccessType = new byte[4];
            byte[] L_AccessTypeLength = new byte[4];
            byte[] C_Password = new byte[65];
            byte[] C_PasswordLength = new byte[4];

            byte[] L_PassWordType = new byte[4];
            byte[] L_PassWordTypeLength = new byte[4];
            byte[] L_VerifyLvl = new byte[4];
            byte[] L_VerifyLvlLength = new byte[4];

            byte[] C_PassbackStatus = new byte[5];
            byte[] C_PassbackStatusLength = new byte[4];
            byte[] C_Notice = new byte[129];
            byte[] C_NoticeLength = new byte[4];
            byte[] L_Notice = new byte[4];
            byte[] L_NoticeLength = new byte[4];

            byte[] C_UMsgData = new byte[129];
            byte[] C_UMsgDataLength = new byte[4];

            byte[] L_Blacklist = new byte[4];
            byte[] L_BlacklistLength = new byte[4];
            byte[] C_RemotePW = new byte[64];
            byte[] C_RemotePWLength = new byte[4];

            byte[] L_LogonLocked = new byte[4];
            byte[] L_LogonLockedLength = new byte[4];
            byte[] L_ExceptPassback = new byte[4];
            byte[] L_ExceptPassbackLength = new byte[4];
            byte[] L_Partition = new byte[4];
            byte[] L_PartitionLength = new byte[4];

            byte[] L_VoipUsed = new byte[4];
            byte[] L_VoipUsedLength = new byte[4];
            byte[] L_DoorOpen = new byte[4];
            byte[] L_DoorOpenLength = new byte[4];
            byte[] L_AutoAnswer = new byte[4];
            byte[] L_AutoAnswerLength = new byte[4];
            byte[] L_EnableMeta1 = new byte[4];
            byte[] L_EnableMeta1Length = new byte[4];
            byte[] L_RingCount1 = new byte[4];
            byte[] L_RingCount1Length = new byte[4];
            byte[] C_LoginID1 = new byte[20];
            byte[] C_LoginID1Length = new byte[4];
            byte[] C_SipAddr1 = new byte[36];
            byte[] C_SipAddr1Length = new byte[4];

            byte[] L_FaceIdentify = new byte[4];
            byte[] L_FaceIdentifyLength = new byte[4];
            byte[] L_IrisIdentify = new byte[4];
            byte[] L_IrisIdentifyLength = new byte[4];

            byte[] C_IncludeDate = new byte[9];
            byte[] C_IncludeDateLength = new byte[4];
            byte[] C_RetiredDate = new byte[9];
            byte[] C_RetiredDateLength = new byte[4];
            byte[] C_Office = new byte[31];
            byte[] C_OfficeLength = new byte[4];
            byte[] C_Post = new byte[31];
            byte[] C_PostLength = new byte[4];
            byte[] C_Staff = new byte[31];
            byte[] C_StaffLength = new byte[4];
            byte[] C_Authority = new byte[5];
            byte[] C_AuthorityLength = new byte[4];
            byte[] C_Work = new byte[5];
            byte[] C_WorkLength = new byte[4];
            byte[] C_Meal = new byte[5];
            byte[] C_MealLength = new byte[4];
            byte[] C_Money = new byte[5];
            byte[] C_MoneyLength = new byte[4];
            byte[] C_Phone = new byte[256];
            byte[] C_PhoneLength = new byte[4];
            byte[] C_Email = new byte[256];
            byte[] C_EmailLength = new byte[4];
            byte[] C_Address = new byte[256];
            byte[] C_AddressLength = new byte[4];
            byte[] C_Remark = new byte[256];
            byte[] C_RemarkLength = new byte[4];

            // The duress finger column is binary. Only the bytes given by its length buffer are
            // copied for each row, and the rest of the 10 bytes stay zero.
            byte[] L_DuressFinger = new byte[10];
            byte[] L_DuressFingerLength = new byte[4];
            byte[] L_AuthValue = new byte[4];
            byte[] L_AuthValueLength = new byte[4];
            byte[] L_RegServer = new byte[4];
            byte[] L_RegServerLength = new byte[4];
            byte[] l_IDLength = new byte[4];

            // Joins tUser a to tEmploye b on a.L_ID = b.L_UID and keeps only rows where a.L_Type
            // is 0. Scope 2 adds no further filter. Scope 1 keeps offices equal to the literal
            // **** or to the logged-on office, so an office of A'B gives (b.C_Office = '****' or
            // b.C_Office = 'A''B'). Any other scope filters by post in the same way.
            string select = "";
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                select = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID ", "0");
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                select = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') ", "0"
                                    , "****", EscapeSqlValue(SystemConfig.LogonInfo.cOffice));
            else
                select = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Post = '{1}' or b.C_Post = '{2}') ", "0"
                                , "****", EscapeSqlValue(SystemConfig.LogonInfo.cPost));

            // Counted before the order by clause is appended, so the count call gets only the
            // where clause. The total starts at 0 and is passed by ref for the client to fill.
            int totalCount = 0;
            udbClient.dbGetRecordCount("tUser a, tEmploye b", select, ref totalCount);

            select += " order by a.L_ID";

            // Each column is passed as a group of five: column name, type, data buffer, buffer
            // capacity and length buffer. A return of 0 means the fetch is open; any other value
            // skips the loop below, and that code goes straight to the error check.
            byte iRetn = udbClient.dbFetchRead("tUser a, tEmploye b", 45, select,

                                     "a.L_ID", UDBClient.DefColType.COL_LONG, l_ID, l_ID.Length, l_IDLength,

                                     "a.C_Name", UDBClient.DefColType.COL_VCHAR, c_Name, c_Name.Length,
                                                c_NameLength,
                                     "a.C_Unique", UDBClient.DefColType.COL_VCHAR, c_Unique, c_Unique.Length,
                                                c_UniqueLength,
                                     "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, L_VoipUsed, L_VoipUsed.Length,
                                                L_VoipUsedLength,
                                     "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, L_DoorOpen, L_DoorOpen.Length,
                                                L_DoorOpenLength,
                                     "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, L_AutoAnswer, L_AutoAnswer.Length,
                                                L_AutoAnswerLength,
                                     "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, L_EnableMeta1,
                                                L_EnableMeta1.Length, L_EnableMeta1Length,
                                     "a.L_RingCount1", UDBClient.DefColType.COL_LONG, L_RingCount1,
                                                L_RingCount1.Length, L_RingCount1Length,
                                     "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, C_LoginID1, C_LoginID1.Length,
                                                C_LoginID1Length,
                                     "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, C_SipAddr1,
                                                C_SipAddr1.Length, C_SipAddr1Length,
                                     "a.L_Type", UDBClient.DefColType.COL_LONG, L_UsrLvl, L_UsrLvl.Length, L_UsrLvlLength,
                                     "a.C_Regdate", UDBClient.DefColType.COL_CHAR, C_Regdate, C_Regdate.Length,
                                                C_RegdateLength,
                                     "a.L_OptDateLimit", UDBClient.DefColType.COL_LONG, L_OptDateLimit,
                                                L_OptDateLimit.Length, L_OptDateLimitLength,
                                     "a.C_DateLimit", UDBClient.DefColType.COL_CHAR, C_DateLimit, C_DateLimit.Length,
                                                C_DateLimitLength,
                                     "a.L_AccessType", UDBClient.DefColType.COL_LONG, L_AccessType,
                                                L_AccessType.Length, L_AccessTypeLength,
                                     "a.C_Password", UDBClient.DefColType.COL_VCHAR, C_Password, C_Password.Length,
                                                C_PasswordLength,
                                     "a.L_Identify", UDBClient.DefColType.COL_LONG, L_PassWordType,
                                                L_PassWordType.Length, L_PassWordTypeLength,
                                     "a.L_VerifyLevel", UDBClient.DefColType.COL_LONG, L_VerifyLvl, L_VerifyLvl.Length,
                                                L_VerifyLvlLength,
                                     "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, C_AccessGroup,
                                                C_AccessGroup.Length, C_AccessGroupLength,
                                     "a.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, C_PassbackStatus,
                                                C_PassbackStatus.Length, C_PassbackStatusLength,
                                     "a.L_IsNotice", UDBClient.DefColType.COL_LONG, L_Notice, L_Notice.Length, L_NoticeLength,
                                     "a.C_UserMessage", UDBClient.DefColType.COL_VCHAR, C_UMsgData, C_UMsgData.Length,
                                                C_UMsgDataLength,
                                     "a.L_Blacklist", UDBClient.DefColType.COL_LONG, L_Blacklist, L_Blacklist.Length,
                                                L_BlacklistLength,
                                     "a.C_RemotePW", UDBClient.DefColType.COL_VCHAR, C_RemotePW,
                                                C_RemotePW.Length, C_RemotePWLength,
                                     "a.L_LogonLocked", UDBClient.DefColType.COL_LONG, L_LogonLocked,
                                                L_LogonLocked.Length, L_LogonLockedLength,
                                     "a.C_Notice", UDBClient.DefColType.COL_VCHAR, C_Notice,
                                                C_Notice.Length, C_NoticeLength,
                                     "a.L_ExceptPassback", UDBClient.DefColType.COL_LONG, L_ExceptPassback,
                                                L_ExceptPassback.Length, L_ExceptPassbackLength,
                                     "a.L_Partition", UDBClient.DefColType.COL_LONG, L_Partition,
                                                L_Partition.Length, L_PartitionLength,
                                     "a.L_FaceIdentify", UDBClient.DefColType.COL_LONG, L_FaceIdentify,
                                                L_FaceIdentify.Length, L_FaceIdentifyLength,
                                     "a.L_IrisIdentify", UDBClient.DefColType.COL_LONG, L_IrisIdentify,
                                                L_IrisIdentify.Length, L_IrisIdentifyLength,
                                     "a.B_DuressFinger", UDBClient.DefColType.COL_LVBINARY, L_DuressFinger,
                                                L_DuressFinger.Length, L_DuressFingerLength,
                                     "a.L_AuthValue", UDBClient.DefColType.COL_LONG, L_AuthValue,
                                                L_AuthValue.Length, L_AuthValueLength,
                                     "a.L_RegServer", UDBClient.DefColType.COL_LONG, L_RegServer,
                                                L_RegServer.Length, L_RegServerLength,
                                     "b.C_IncludeDate", UDBClient.DefColType.COL_VCHAR, C_IncludeDate,
                                                C_IncludeDate.Length, C_IncludeDateLength,
                                     "b.C_RetiredDate", UDBClient.DefColType.COL_VCHAR, C_RetiredDate,
                                                C_RetiredDate.Length, C_RetiredDateLength,
                                     "b.C_Office", UDBClient.DefColType.COL_VCHAR, C_Office, C_Office.Length, C_OfficeLength,
                                     "b.C_Post", UDBClient.DefColType.COL_VCHAR, C_Post, C_Post.Length, C_PostLength,
                                     "b.C_Staff", UDBClient.DefColType.COL_VCHAR, C_Staff, C_Staff.Length, C_StaffLength,
                                     "b.C_Authority", UDBClient.DefColType.COL_CHAR, C_Authority, C_Authority.Length,
                                                C_AuthorityLength,
                                     "b.C_Work", UDBClient.DefColType.COL_CHAR, C_Work, C_Work.Length, C_WorkLength,
                                     "b.C_Meal", UDBClient.DefColType.COL_CHAR, C_Meal, C_Meal.Length, C_MealLength,
                                     "b.C_Money", UDBClient.DefColType.COL_CHAR, C_Money, C_Money.Length, C_MoneyLength,
                                     "b.C_Phone", UDBClient.DefColType.COL_CHAR, C_Phone, C_Phone.Length, C_PhoneLength,
                                     "b.C_Email", UDBClient.DefColType.COL_CHAR, C_Email, C_Email.Length, C_EmailLength,
                                     "b.C_Address", UDBClient.DefColType.COL_CHAR, C_Address, C_Address.Length,
                                                C_AddressLength,
                                     "b.C_Remark", UDBClient.DefColType.COL_CHAR, C_Remark, C_Remark.Length, C_RemarkLength
                                     );

            // Counts converted rows and serves as the current position in the progress report.
            int sendCount = 0;
            // Ends at the first non-zero code from dbFetchGet, whether that is end of data or an
            // error. The code stays in iRetn for the check after the loop.
            while (iRetn == 0)
            {
                iRetn = udbClient.dbFetchGet();
                if (iRetn == 0)
                {
                    User item = new User();
                    // The same ID is written to both the User and the Employee, because the join
                    // makes a.L_ID equal to b.L_UID.
                    item.ID = BitConverter.ToInt32(l_ID, 0);
                    // The row's own length is passed with the buffer, because the buffer is shared
                    // by all rows. Bytes past that length are not part of this row's value.
                    item.Name = Common.GetString(c_Name, 0, BitConverter.ToInt32(c_NameLength, 0));
                    item.Unique = Common.GetString(c_Unique, 0, BitConverter.ToInt32(c_UniqueLength, 0));
                    item.Type = BitConverter.ToInt32(L_UsrLvl, 0);
                    item.RegDate = Common.GetString(C_Regdate, 0, BitConverter.ToInt32(C_RegdateLength, 0));
                    item.OptDateLimit = BitConverter.ToInt32(L_OptDateLimit, 0);
                    item.DateLimit = Common.GetString(C_DateLimit, 0, BitConverter.ToInt32(C_DateLimitLength, 0));
                    item.AccessType = BitConverter.ToInt32(L_AccessType, 0);
                    // The password and remote password are trimmed of surrounding whitespace
                    // before any decryption below.
                    item.Password = Common.GetString(C_Password, 0, BitConverter.ToInt32(C_PasswordLength, 0)).Trim();
                    item.Identify = BitConverter.ToInt32(L_PassWordType, 0);
                    item.VerifyLevel = BitConverter.ToInt32(L_VerifyLvl, 0);
                    item.AccessGroup = Common.GetString(C_AccessGroup, 0, BitConverter.ToInt32(C_AccessGroupLength, 0));
                    item.PassbackStatus = Common.GetString(C_PassbackStatus, 0, BitConverter.ToInt32(C_PassbackStatusLength, 0));
                    item.IsNotice = BitConverter.ToInt32(L_Notice, 0);
                    item.Blacklist = BitConverter.ToInt32(L_Blacklist, 0);
                    item.UserMessage = Common.GetString(C_UMsgData, 0, BitConverter.ToInt32(C_UMsgDataLength, 0));
                    item.RemotePW = Common.GetString(C_RemotePW, 0, BitConverter.ToInt32(C_RemotePWLength, 0)).Trim();
                    item.LogonLocked = BitConverter.ToInt32(L_LogonLocked, 0);
                    item.Notice = Common.GetString(C_Notice, 0, BitConverter.ToInt32(C_NoticeLength, 0));
                    item.ExceptPassback = BitConverter.ToInt32(L_ExceptPassback, 0);
                    item.Partition = BitConverter.ToInt32(L_Partition, 0);
                    item.FaceIdentify = BitConverter.ToInt32(L_FaceIdentify, 0);
                    item.IrisIdentify = BitConverter.ToInt32(L_IrisIdentify, 0);
                    // Copied because the same buffer is overwritten by the next row's fetch.
                    item.DuressFinger = new byte[L_DuressFinger.Length];
                    // The copy length is the reported length clamped to the 0 to 10 range of the
                    // buffer. A reported 12 copies 10 bytes, and a reported -1 copies none.
                    Array.Copy(L_DuressFinger, item.DuressFinger, Math.Max(0, Math.Min(BitConverter.ToInt32(L_DuressFingerLength, 0), L_DuressFinger.Length)));
                    // The VoIP columns go into a nested object rather than onto the user itself.
                    item.UserVoip = new UserVoipInfo();
                    item.UserVoip.Voipused = BitConverter.ToInt32(L_VoipUsed, 0);
                    item.UserVoip.Dooropen = BitConverter.ToInt32(L_DoorOpen, 0);
                    item.UserVoip.Autoanswer = BitConverter.ToInt32(L_AutoAnswer, 0);
                    item.UserVoip.EnableMeta1 = BitConverter.ToInt32(L_EnableMeta1, 0);
                    item.UserVoip.Ringcount1 = BitConverter.ToInt32(L_RingCount1, 0);
                    item.UserVoip.Loginid1 = Common.GetString(C_LoginID1, 0, BitConverter.ToInt32(C_LoginID1Length, 0));
                    item.UserVoip.Sipaddr1 = Common.GetString(C_SipAddr1, 0, BitConverter.ToInt32(C_SipAddr1Length, 0));

                    item.AuthValue = BitConverter.ToInt32(L_AuthValue, 0);
                    item.RegServer = BitConverter.ToInt32(L_RegServer, 0);

                    // When the setting is 1, the name, unique, password and remote password
                    // columns hold encrypted text. Each is decrypted into a scratch buffer the
                    // size of c_Name, 65 bytes, and the NUL padding is removed. This happens
                    // before the user is added, and no employee field is decrypted.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        //name
                        byte[] DecName = new byte[c_Name.Length];
                        Seed256.RNativeAPI_DecrytoString(DecName, item.Name);
                        item.Name = Common.GetString(DecName).Replace("\0", "");

                        // The scratch buffer is reused, so it is cleared between fields. Otherwise
                        // a shorter result would keep trailing bytes from the field decrypted
                        // before it.
                        Array.Clear(DecName, 0, DecName.Length);

                        //unique
                        Seed256.RNativeAPI_DecrytoString(DecName, item.Unique);
                        item.Unique = Common.GetString(DecName).Replace("\0", "");

                        Array.Clear(DecName, 0, DecName.Length);

                        //password
                        Seed256.RNativeAPI_DecrytoString(DecName, item.Password);
                        item.Password = Common.GetString(DecName).Replace("\0", "");

                        Array.Clear(DecName, 0, DecName.Length);

                        //remotepassword
                        Seed256.RNativeAPI_DecrytoString(DecName, item.RemotePW);
                        item.RemotePW = Common.GetString(DecName).Replace("\0", "");
                    }

                    // Both lists gain exactly one entry per row, the user before the employee, so
                    // entries at the same index describe the same ID.
                    SystemConfig.UserInfo.Add(item);

                    // Built only from the b columns, except for the ID.
                    Employee emp = new Employee();
                    emp.ID = BitConverter.ToInt32(l_ID, 0);
                    emp.IncludeDate = Common.GetString(C_IncludeDate, 0, BitConverter.ToInt32(C_IncludeDateLength, 0));
                    emp.RetiredDate = Common.GetString(C_RetiredDate, 0, BitConverter.ToInt32(C_RetiredDateLength, 0));
                    emp.Office = Common.GetString(C_Office, 0, BitConverter.ToInt32(C_OfficeLength, 0));
                    emp.Post = Common.GetString(C_Post, 0, BitConverter.ToInt32(C_PostLength, 0));
                    emp.Staff = Common.GetString(C_Staff, 0, BitConverter.ToInt32(C_StaffLength, 0));
                    emp.Authority = Common.GetString(C_Authority, 0, BitConverter.ToInt32(C_AuthorityLength, 0));
                    emp.Work = Common.GetString(C_Work, 0, BitConverter.ToInt32(C_WorkLength, 0));
                    emp.Meal = Common.GetString(C_Meal, 0, BitConverter.ToInt32(C_MealLength, 0));
                    emp.Money = Common.GetString(C_Money, 0, BitConverter.ToInt32(C_MoneyLength, 0));
                    emp.Phone = Common.GetString(C_Phone, 0, BitConverter.ToInt32(C_PhoneLength, 0));
                    emp.Email = Common.GetString(C_Email, 0, BitConverter.ToInt32(C_EmailLength, 0));
                    emp.Address = Common.GetString(C_Address, 0, BitConverter.ToInt32(C_AddressLength, 0));
                    emp.Remark = Common.GetString(C_Remark, 0, BitConverter.ToInt32(C_RemarkLength, 0));

                    SystemConfig.EmployeeInfo.Add(emp);


                    // Progress is reported after both lists have been updated, with the row count
                    // so far against the count taken before the fetch.
                    sendCount++;
                    ReportProgress("TDS_USER_INFO", sendCount, totalCount);
                }
            }

            // Only RSP_ERROR is logged; other non-zero codes that end the loop are treated as a
            // normal finish.
            if (iRetn == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[R:tUser] Fail to get User List.!!!");
            }

            // Called whether the fetch ended normally, failed while running or failed to open.
            udbClient.dbFetchEnd();
        }

    }

    /// <summary>
    /// Receive state for one session: its type, a buffer fixed at creation, and the number of bytes
    /// received into that buffer so far.
    /// </summary>
    public class ReceiveSession
    {
        public SessionType Type;
        public byte[] Buffer;
        /// <summary>
        /// Starts at 0 and counts the bytes of Buffer that are filled.
        /// </summary>
        public int ReceiveSize;
        public ReceiveSession(SessionType type, int buffer_size)
        {
            Type = type;
            Buffer = new byte[buffer_size];
            ReceiveSize = 0;
        }
    }
}
