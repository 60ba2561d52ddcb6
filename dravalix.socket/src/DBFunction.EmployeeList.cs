/*
 * Reads every user row joined to its employee row from the remote database through a UDBClient,
 * limited by the logged-on manager's scope, and turns each row into a User and an Employee that
 * are appended to SystemConfig.UserInfo and SystemConfig.EmployeeInfo. The client calls follow a
 * fixed sequence: a record count for progress, then dbFetchRead to bind one value buffer and one
 * length buffer per column, then repeated dbFetchGet calls that refill those same buffers, then
 * dbFetchGet's end or error, and finally dbFetchEnd. Name, unique, password and remote password
 * values are decrypted when the server configuration marks user information as stored encrypted.
 * The overload taking Users and Employees forwards to its three-argument form with the client held
 * by SocketManager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dravalix.socket.client;
using dravalix.datamodel;
using dravalix.common;
using dravalix.common.crypto;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Nothing is returned; results go into the shared SystemConfig lists by Add, so a second
        /// call without those lists being cleared elsewhere appends every row again. No exception
        /// is caught here, so a failure inside the loop skips the dbFetchEnd call at the bottom.
        /// </summary>
        public void GetEmployeeList_사용안함(UDBClient udbClient)
        {
            // Each column gets a value buffer and a 4-byte length buffer, and each buffer's Length
            // is passed as its capacity when binding. The length buffer is later read as the byte
            // count for that column. Integer columns use 4 bytes and are read back with
            // BitConverter.ToInt32 in the machine's byte order.
            byte[] byL_ID = new byte[4];
            byte[] byL_IDLen = new byte[4];

            byte[] byC_Name = new byte[65];
            byte[] byC_NameLen = new byte[4];

            byte[] byC_Unique = new byte[65];
            byte[] byC_UniqueLen = new byte[4];

            byte[] byL_VOIPUsed = new byte[4];
            byte[] byL_VOIPUsedLen = new byte[4];

            byte[] byL_DoorOpen = new byte[4];
            byte[] byL_DoorOpenLen = new byte[4];

            byte[] byL_AutoAnswer = new byte[4];
            byte[] byL_AutoAnswerLen = new byte[4];

            byte[] byL_EnableMeta1 = new byte[4];
            byte[] byL_EnableMeta1Len = new byte[4];

            byte[] byL_RingCount1 = new byte[4];
            byte[] byL_RingCount1Len = new byte[4];

            byte[] byC_LoginID1 = new byte[20];
            byte[] byC_LoginID1Len = new byte[4];

            byte[] byC_SipAddr1 = new byte[36];
            byte[] byC_SipAddr1Len = new byte[4];

            byte[] byL_Type = new byte[4];
            byte[] byL_TypeLen = new byte[4];

            byte[] byC_Regdate = new byte[15];
            byte[] byC_RegdateLen = new byte[4];

            byte[] byL_OptDateLimit = new byte[4];
            byte[] byL_OptDateLimitLen = new byte[4];

            byte[] byC_DateLimit = new byte[17];
            byte[] byC_DateLimitLen = new byte[4];

            byte[] byL_AccessType = new byte[4];
            byte[] byL_AccessTypeLen = new byte[4];

            byte[] byC_Password = new byte[65];
            byte[] byC_PasswordLen = new byte[4];

            byte[] byL_Identify = new byte[4];
            byte[] byL_IdentifyLen = new byte[4];

            byte[] byL_VerifyLevel = new byte[4];
            byte[] byL_VerifyLevelLen = new byte[4];

            byte[] byC_AccessGroup = new byte[5];
            byte[] byC_AccessGroupLen = new byte[4];

            byte[] byC_PassbackStatus = new byte[5];
            byte[] byC_PassbackStatusLen = new byte[4];

            byte[] byL_IsNotice = new byte[4];
            byte[] byL_IsNoticeLen = new byte[4];

            byte[] byC_UserMessage = new byte[129];
            byte[] byC_UserMessageLen = new byte[4];

            byte[] byL_Blacklist = new byte[4];
            byte[] byL_BlacklistLen = new byte[4];

            byte[] byC_RemotePW = new byte[64];
            byte[] byC_RemotePWLen = new byte[4];

            byte[] byL_LogonLocked = new byte[4];
            byte[] byL_LogonLockedLen = new byte[4];

            byte[] byC_Notice = new byte[129];
            byte[] byC_NoticeLen = new byte[4];

            byte[] byL_ExceptPassback = new byte[4];
            byte[] byL_ExceptPassbackLen = new byte[4];

            byte[] byL_Partition = new byte[4];
            byte[] byL_PartitionLen = new byte[4];

            byte[] byL_FaceIdentify = new byte[4];
            byte[] byL_FaceIdentifyLen = new byte[4];
            byte[] byL_IrisIdentify = new byte[4];
            byte[] byL_IrisIdentifyLen = new byte[4];

            // The duress buffer is bound as binary and later copied whole, so all 10 bytes are
            // kept rather than being cut by its length buffer.
            byte[] byB_DuressFinger = new byte[10];
            byte[] byB_DuressFingerLen = new byte[4];

            byte[] byL_AuthValue = new byte[4];
            byte[] byL_AuthValueLen = new byte[4];

            byte[] byL_RegServer = new byte[4];
            byte[] byL_RegServerLen = new byte[4];

            byte[] byC_IncludeDate = new byte[9];
            byte[] byC_IncludeDateLen = new byte[4];

            byte[] byC_RetiredDate = new byte[9];
            byte[] byC_RetiredDateLen = new byte[4];

            byte[] byC_Office = new byte[31];
            byte[] byC_OfficeLen = new byte[4];

            byte[] byC_Post = new byte[31];
            byte[] byC_PostLen = new byte[4];

            byte[] byC_Staff = new byte[31];
            byte[] byC_StaffLen = new byte[4];

            byte[] byC_Authority = new byte[5];
            byte[] byC_AuthorityLen = new byte[4];

            byte[] byC_Work = new byte[5];
            byte[] byC_WorkLen = new byte[4];

            byte[] byC_Meal = new byte[5];
            byte[] byC_MealLen = new byte[4];

            byte[] byC_Money = new byte[5];
            byte[] byC_MoneyLen = new byte[4];

            byte[] byC_Phone = new byte[256];
            byte[] byC_PhoneLen = new byte[4];

            byte[] byC_Email = new byte[256];
            byte[] byC_EmailLen = new byte[4];

            byte[] byC_Address = new byte[256];
            byte[] byC_AddressLen = new byte[4];

            byte[] byC_Remark = new byte[256];
            byte[] byC_RemarkLen = new byte[4];

            string strWhere = "";

            // mgrScope 2 selects every employee, 1 limits rows to the logged-on office, and any
            // other value limits them to the logged-on post. Every branch keeps L_Type 0 and the
            // join a.L_ID = b.L_UID, so only users that have a matching employee row come back.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            { //all office
                strWhere = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID ", 0);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            { //my office
                // The office is spliced into the SQL text, so single quotes are doubled to keep it
                // inside the literal: an office of A'B becomes 'A''B'. A null office becomes an
                // empty string, and rows whose office is "****" match along with the user's own
                // office.
                strWhere = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 0, "****", (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
            }
            else
            { // my post
                // The same quoting and null handling as the office branch, applied to the post
                // column; rows with post "****" also match.
                strWhere = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Post = '{1}' or b.C_Post = '{2}') ", 0, "****", (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
            }

            // total only feeds the progress report; the count's result code is not checked, so
            // total stays 0 if the call does not set it.
            int total = 0;
            // The count runs on the filter before the ordering is appended, so the count query
            // carries no order by.
            udbClient.dbGetRecordCount("tUser a, tEmploye b", strWhere, ref total);

            // Ordering is appended after the count so only the row fetch is sorted, delivering
            // users and employees in ascending L_ID.
            strWhere += " order by a.L_ID";

            // Binds each column name to its type, buffer, capacity and length buffer in the order
            // listed. A zero result lets the loop start pulling rows; any other value skips the
            // loop and goes straight to the error check and dbFetchEnd.
            byte recvResult = udbClient.dbFetchRead("tUser a, tEmploye b", 45, strWhere,
            //user
            "a.L_ID", UDBClient.DefColType.COL_LONG, byL_ID, byL_ID.Length, byL_IDLen,
            "a.C_Name", UDBClient.DefColType.COL_VCHAR, byC_Name, byC_Name.Length, byC_NameLen,
            "a.C_Unique", UDBClient.DefColType.COL_VCHAR, byC_Unique, byC_Unique.Length, byC_UniqueLen,
            "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, byL_VOIPUsed, byL_VOIPUsed.Length, byL_VOIPUsedLen,
            "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, byL_DoorOpen, byL_DoorOpen.Length, byL_DoorOpenLen,
            "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, byL_AutoAnswer, byL_AutoAnswer.Length, byL_AutoAnswerLen,
            "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, byL_EnableMeta1, byL_EnableMeta1.Length, byL_EnableMeta1Len,
            "a.L_RingCount1", UDBClient.DefColType.COL_LONG, byL_RingCount1, byL_RingCount1.Length, byL_RingCount1Len,
            "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, byC_LoginID1, byC_LoginID1.Length, byC_LoginID1Len,
            "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, byC_SipAddr1, byC_SipAddr1.Length, byC_SipAddr1Len,
            "a.L_Type", UDBClient.DefColType.COL_LONG, byL_Type, byL_Type.Length, byL_TypeLen,
            "a.C_Regdate", UDBClient.DefColType.COL_CHAR, byC_Regdate, byC_Regdate.Length, byC_RegdateLen,
            "a.L_OptDateLimit", UDBClient.DefColType.COL_LONG, byL_OptDateLimit, byL_OptDateLimit.Length, byL_OptDateLimitLen,
            "a.C_DateLimit", UDBClient.DefColType.COL_CHAR, byC_DateLimit, byC_DateLimit.Length, byC_DateLimitLen,
            "a.L_AccessType", UDBClient.DefColType.COL_LONG, byL_AccessType, byL_AccessType.Length, byL_AccessTypeLen,
            "a.C_Password", UDBClient.DefColType.COL_VCHAR, byC_Password, byC_Password.Length, byC_PasswordLen,
            "a.L_Identify", UDBClient.DefColType.COL_LONG, byL_Identify, byL_Identify.Length, byL_IdentifyLen,
            "a.L_VerifyLevel", UDBClient.DefColType.COL_LONG, byL_VerifyLevel, byL_VerifyLevel.Length, byL_VerifyLevelLen,
            "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, byC_AccessGroup, byC_AccessGroup.Length, byC_AccessGroupLen,
            "a.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, byC_PassbackStatus, byC_PassbackStatus.Length, byC_PassbackStatusLen,
            "a.L_IsNotice", UDBClient.DefColType.COL_LONG, byL_IsNotice, byL_IsNotice.Length, byL_IsNoticeLen,
            "a.C_UserMessage", UDBClient.DefColType.COL_VCHAR, byC_UserMessage, byC_UserMessage.Length, byC_UserMessageLen,
            "a.L_Blacklist", UDBClient.DefColType.COL_LONG, byL_Blacklist, byL_Blacklist.Length, byL_BlacklistLen,
            "a.C_RemotePW", UDBClient.DefColType.COL_VCHAR, byC_RemotePW, byC_RemotePW.Length, byC_RemotePWLen,
            "a.L_LogonLocked", UDBClient.DefColType.COL_LONG, byL_LogonLocked, byL_LogonLocked.Length, byL_LogonLockedLen,
            "a.C_Notice", UDBClient.DefColType.COL_VCHAR, byC_Notice, byC_Notice.Length, byC_NoticeLen,
            "a.L_ExceptPassback", UDBClient.DefColType.COL_LONG, byL_ExceptPassback, byL_ExceptPassback.Length, byL_ExceptPassbackLen,
            "a.L_Partition", UDBClient.DefColType.COL_LONG, byL_Partition, byL_Partition.Length, byL_PartitionLen,
            "a.L_FaceIdentify", UDBClient.DefColType.COL_LONG, byL_FaceIdentify, byL_FaceIdentify.Length, byL_FaceIdentifyLen,
            "a.L_IrisIdentify", UDBClient.DefColType.COL_LONG, byL_IrisIdentify, byL_IrisIdentify.Length, byL_IrisIdentifyLen,
            "a.B_DuressFinger", UDBClient.DefColType.COL_LVBINARY, byB_DuressFinger, byB_DuressFinger.Length, byB_DuressFingerLen,
            "a.L_AuthValue", UDBClient.DefColType.COL_LONG, byL_AuthValue, byL_AuthValue.Length, byL_AuthValueLen,
            "a.L_RegServer", UDBClient.DefColType.COL_LONG, byL_RegServer, byL_RegServer.Length, byL_RegServerLen,
            //employee
            "b.C_IncludeDate", UDBClient.DefColType.COL_VCHAR, byC_IncludeDate, byC_IncludeDate.Length, byC_IncludeDateLen,
            "b.C_RetiredDate", UDBClient.DefColType.COL_VCHAR, byC_RetiredDate, byC_RetiredDate.Length, byC_RetiredDateLen,
            "b.C_Office", UDBClient.DefColType.COL_VCHAR, byC_Office, byC_Office.Length, byC_OfficeLen,
            "b.C_Post", UDBClient.DefColType.COL_VCHAR, byC_Post, byC_Post.Length, byC_PostLen,
            "b.C_Staff", UDBClient.DefColType.COL_VCHAR, byC_Staff, byC_Staff.Length, byC_StaffLen,
            "b.C_Authority", UDBClient.DefColType.COL_CHAR, byC_Authority, byC_Authority.Length, byC_AuthorityLen,
            "b.C_Work", UDBClient.DefColType.COL_CHAR, byC_Work, byC_Work.Length, byC_WorkLen,
            "b.C_Meal", UDBClient.DefColType.COL_CHAR, byC_Meal, byC_Meal.Length, byC_MealLen,
            "b.C_Money", UDBClient.DefColType.COL_CHAR, byC_Money, byC_Money.Length, byC_MoneyLen,
            "b.C_Phone", UDBClient.DefColType.COL_CHAR, byC_Phone, byC_Phone.Length, byC_PhoneLen,
            "b.C_Email", UDBClient.DefColType.COL_CHAR, byC_Email, byC_Email.Length, byC_EmailLen,
            "b.C_Address", UDBClient.DefColType.COL_CHAR, byC_Address, byC_Address.Length, byC_AddressLen,
            "b.C_Remark", UDBClient.DefColType.COL_CHAR, byC_Remark, byC_Remark.Length, byC_RemarkLen
            );

            // Counts only rows turned into objects and is the numerator for the progress report.
            int count = 0;

            // Zero from dbFetchGet means a row sits in the bound buffers. The first nonzero result
            // ends the loop without building objects from that call.
            while (recvResult == 0)
            {
                recvResult = udbClient.dbFetchGet();
                if (recvResult == 0)
                {
                    // All fields are read from the buffers right after the fetch, before the next
                    // dbFetchGet overwrites them.
                    User pDB = new User();

                    pDB.ID = BitConverter.ToInt32(byL_ID, 0);

                    // String columns pass the count from their paired length buffer, so only the
                    // bytes the row delivered are converted instead of the whole fixed-size
                    // buffer: a 5-byte value in the 65-byte name buffer converts just those 5
                    // bytes.
                    pDB.Name = Common.GetString(byC_Name, 0, BitConverter.ToInt32(byC_NameLen, 0));
                    pDB.Unique = Common.GetString(byC_Unique, 0, BitConverter.ToInt32(byC_UniqueLen, 0));
                    // The filter only admits L_Type 0, so Type is 0 for every row this query
                    // returns.
                    pDB.Type = BitConverter.ToInt32(byL_Type, 0);

                    pDB.RegDate = Common.GetString(byC_Regdate, 0, BitConverter.ToInt32(byC_RegdateLen, 0));

                    pDB.OptDateLimit = BitConverter.ToInt32(byL_OptDateLimit, 0);
                    pDB.DateLimit = Common.GetString(byC_DateLimit, 0, BitConverter.ToInt32(byC_DateLimitLen, 0));

                    pDB.AccessType = BitConverter.ToInt32(byL_AccessType, 0);

                    // Password and remote password are trimmed of surrounding whitespace here,
                    // before the optional decryption below works on the trimmed text.
                    pDB.Password = Common.GetString(byC_Password, 0, BitConverter.ToInt32(byC_PasswordLen, 0)).Trim();
                    pDB.Identify = BitConverter.ToInt32(byL_Identify, 0);
                    pDB.VerifyLevel = BitConverter.ToInt32(byL_VerifyLevel, 0);
                    pDB.AccessGroup = Common.GetString(byC_AccessGroup, 0, BitConverter.ToInt32(byC_AccessGroupLen, 0));

                    pDB.PassbackStatus = Common.GetString(byC_PassbackStatus, 0, BitConverter.ToInt32(byC_PassbackStatusLen, 0));
                    pDB.IsNotice = BitConverter.ToInt32(byL_IsNotice, 0);
                    pDB.Blacklist = BitConverter.ToInt32(byL_Blacklist, 0);
                    pDB.UserMessage = Common.GetString(byC_UserMessage, 0, BitConverter.ToInt32(byC_UserMessageLen, 0));

                    //operation
                    pDB.RemotePW = Common.GetString(byC_RemotePW, 0, BitConverter.ToInt32(byC_RemotePWLen, 0)).Trim();
                    pDB.LogonLocked = BitConverter.ToInt32(byL_LogonLocked, 0);

                    pDB.Notice = Common.GetString(byC_Notice, 0, BitConverter.ToInt32(byC_NoticeLen, 0));
                    pDB.ExceptPassback = BitConverter.ToInt32(byL_ExceptPassback, 0);
                    pDB.Partition = BitConverter.ToInt32(byL_Partition, 0);

                    pDB.FaceIdentify = BitConverter.ToInt32(byL_FaceIdentify, 0);
                    pDB.IrisIdentify = BitConverter.ToInt32(byL_IrisIdentify, 0);
                    // The binary buffer is cloned because the same array is reused for every row;
                    // storing it directly would leave every User holding one array with the last
                    // row's bytes.
                    pDB.DuressFinger = (byte[])byB_DuressFinger.Clone();

                    // The VOIP columns are grouped into a fresh UserVoipInfo for each user.
                    pDB.UserVoip = new UserVoipInfo();
                    pDB.UserVoip.Voipused = BitConverter.ToInt32(byL_VOIPUsed, 0);
                    pDB.UserVoip.Dooropen = BitConverter.ToInt32(byL_DoorOpen, 0);
                    pDB.UserVoip.Autoanswer = BitConverter.ToInt32(byL_AutoAnswer, 0);
                    pDB.UserVoip.EnableMeta1 = BitConverter.ToInt32(byL_EnableMeta1, 0);
                    pDB.UserVoip.Ringcount1 = BitConverter.ToInt32(byL_RingCount1, 0);
                    pDB.UserVoip.Loginid1 = Common.GetString(byC_LoginID1, 0, BitConverter.ToInt32(byC_LoginID1Len, 0));
                    pDB.UserVoip.Sipaddr1 = Common.GetString(byC_SipAddr1, 0, BitConverter.ToInt32(byC_SipAddr1Len, 0));

                    pDB.AuthValue = BitConverter.ToInt32(byL_AuthValue, 0);

                    //////////////////////////////////////////////////////////////////////////
                    //decrypt user information stored encrypted in database
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        // One 65-byte buffer receives each decrypted value in turn. It is cleared
                        // between fields so bytes from a longer earlier value cannot trail a
                        // shorter later one.
                        byte[] buf = new byte[65];

                        // The current field value is passed in and the decrypted bytes land in
                        // buf, which is then converted back to a string.
                        Seed256.RNativeAPI_DecrytoString(buf, pDB.Name);
                        pDB.Name = Common.GetString(buf);
                        pDB.Name = pDB.Name.Replace("\0", ""); //delete NULL characters
                        Array.Clear(buf, 0, buf.Length);

                        // Same decrypt, convert and null-stripping steps as the name, applied to
                        // the unique value.
                        Seed256.RNativeAPI_DecrytoString(buf, pDB.Unique);
                        pDB.Unique = Common.GetString(buf);
                        pDB.Unique = pDB.Unique.Replace("\0", "");
                        Array.Clear(buf, 0, buf.Length);

                        Seed256.RNativeAPI_DecrytoString(buf, pDB.Password);
                        pDB.Password = Common.GetString(buf);
                        pDB.Password = pDB.Password.Replace("\0", "");
                        Array.Clear(buf, 0, buf.Length);

                        Seed256.RNativeAPI_DecrytoString(buf, pDB.RemotePW);
                        pDB.RemotePW = Common.GetString(buf);
                        pDB.RemotePW = pDB.RemotePW.Replace("\0", "");
                    }
                    //////////////////////////////////////////////////////////////////////////

                    SystemConfig.UserInfo.Add(pDB);

                    // The Employee takes its ID from the same L_ID buffer as the User, and both
                    // are appended once per row, so UserInfo and EmployeeInfo line up by ID and by
                    // position.
                    Employee emp = new Employee();

                    emp.ID = BitConverter.ToInt32(byL_ID, 0);

                    // Employee string columns are cut with their length buffers in the same way as
                    // the user columns.
                    emp.IncludeDate = Common.GetString(byC_IncludeDate, 0, BitConverter.ToInt32(byC_IncludeDateLen, 0));
                    emp.RetiredDate = Common.GetString(byC_RetiredDate, 0, BitConverter.ToInt32(byC_RetiredDateLen, 0));
                    emp.Office = Common.GetString(byC_Office, 0, BitConverter.ToInt32(byC_OfficeLen, 0));
                    emp.Post = Common.GetString(byC_Post, 0, BitConverter.ToInt32(byC_PostLen, 0));
                    emp.Staff = Common.GetString(byC_Staff, 0, BitConverter.ToInt32(byC_StaffLen, 0));
                    emp.Authority = Common.GetString(byC_Authority, 0, BitConverter.ToInt32(byC_AuthorityLen, 0));
                    emp.Work = Common.GetString(byC_Work, 0, BitConverter.ToInt32(byC_WorkLen, 0));
                    emp.Meal = Common.GetString(byC_Meal, 0, BitConverter.ToInt32(byC_MealLen, 0));
                    emp.Money = Common.GetString(byC_Money, 0, BitConverter.ToInt32(byC_MoneyLen, 0));
                    emp.Phone = Common.GetString(byC_Phone, 0, BitConverter.ToInt32(byC_PhoneLen, 0));
                    emp.Email = Common.GetString(byC_Email, 0, BitConverter.ToInt32(byC_EmailLen, 0));
                    emp.Address = Common.GetString(byC_Address, 0, BitConverter.ToInt32(byC_AddressLen, 0));
                    emp.Remark = Common.GetString(byC_Remark, 0, BitConverter.ToInt32(byC_RemarkLen, 0));
                    SystemConfig.EmployeeInfo.Add(emp);
                    // Incremented only after both objects are added, so progress never counts a
                    // half-built row.
                    count++;
                    // Reported once per row after the User and Employee are stored: with a total
                    // of 120, the third row reports 3 of 120. The null check lets loading run
                    // without a listener.
                    if (ReportProgress != null)
                        ReportProgress("TDS_USER_INFO", count, total);
                }
            }
            // Only RSP_ERROR is logged; any other nonzero code ends the read without a message.
            if (recvResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                log.Error("[R:tUser] Fail to get User List.!!!");

            // Closes the fetch opened by dbFetchRead. It runs after the loop whether rows ended
            // normally, ended with an error, or the fetch never opened.
            udbClient.dbFetchEnd();
        }

        /// <summary>
        /// get employee list from R/S db.
        /// add for load and replace employees
        /// </summary>
        public void GetEmployeeListEx(Users usrs, Employees emps)
        {
            // Supplies the client held by SocketManager, so this overload reads over that shared
            // connection instead of one passed by the caller.
            GetEmployeeListEx(usrs, emps, SocketManager.UDBClient);
        }


    }
}
