/*
 * Loads every user of type 0 that the logged-in manager's scope allows, together with the matching
 * employee record, into the two lists the caller passes in. It first asks the database client for
 * a row count, used only for progress reports. It then opens one fetch over a join of the user
 * table with employee, finger, face, iris and card-count data, binding a fixed byte buffer to each
 * column. Each successful fetch turns the buffers into a `User` and an `Employee` with the same
 * ID, decrypting some fields when the server config asks for it and deriving finger, face and iris
 * counts. The fetch is closed with `dbFetchEnd` once the loop stops.
 */
namespace dravalix.socket
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using dravalix.datamodel;
    using dravalix.socket.client;
    using dravalix.common;
    using UNIONCOMM.SDK.UCBioBSP;

    public partial class DBFunction
    {
        /// <summary>
        /// Fills `usrs` and `emps` in step, so the entries at the same index come from the same row
        /// and share one ID. `udbClient` must be connected, because every query in this method goes
        /// through it.
        /// </summary>
        public void GetEmployeeListEx_Old(dravalix.datamodel.Users usrs, dravalix.datamodel.Employees emps, UDBClient udbClient)
        {
            // A null list is replaced with an empty one so that the `Add` calls at the end of each
            // row do not throw.
            if (usrs == null)
            {
                usrs = new dravalix.datamodel.Users();
            }
            if (emps == null)
            {
                emps = new dravalix.datamodel.Employees();
            }
            // Every selected column gets a data buffer plus a 4-byte length buffer. The fetch
            // writes into both, and the length buffer is later read with `BitConverter.ToInt32` to
            // tell how many bytes of the data buffer belong to the current row. The sizes set here
            // are the capacities passed to `dbFetchRead`, so a longer value cannot be held by its
            // buffer.
            byte[] byL_ID = new byte[4];
            byte[] byC_Name = new byte[65];
            byte[] byC_NameLen = new byte[4];
            byte[] byC_Unique = new byte[65];
            byte[] byC_UniqueLen = new byte[4];
            byte[] byC_AccessGroup = new byte[5];
            byte[] byC_AccessGroupLen = new byte[4];
            byte[] byL_Type = new byte[4];
            byte[] byL_TypeLen = new byte[4];
            byte[] byC_Regdate = new byte[15];
            byte[] byC_RegdateLen = new byte[4];
            byte[] byL_OptDateLimit = new byte[4];
            byte[] byL_OptDateLimitLen = new byte[4];
            byte[] byC_DateLimit = new byte[17];
            byte[] byC_DateLimitLen = new byte[4];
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
            byte[] byL_Partition = new byte[4];
            byte[] byL_PartitionLen = new byte[4];
            byte[] byL_ExceptPassback = new byte[4];
            byte[] byL_ExceptPassbackLen = new byte[4];
            byte[] byL_AccessType = new byte[4];
            byte[] byL_AccessTypeLen = new byte[4];
            byte[] byC_Password = new byte[65];
            byte[] byC_PasswordLen = new byte[4];
            byte[] byL_Identify = new byte[4];
            byte[] byL_IdentifyLen = new byte[4];
            byte[] byL_VerifyLevel = new byte[4];
            byte[] byL_VerifyLevelLen = new byte[4];
            byte[] byC_PassbackStatus = new byte[5];
            byte[] byC_PassbackStatusLen = new byte[4];
            byte[] byL_IsNotice = new byte[4];
            byte[] byL_IsNoticeLen = new byte[4];
            byte[] byL_Blacklist = new byte[4];
            byte[] byL_BlacklistLen = new byte[4];
            byte[] byC_UserMessage = new byte[129];
            byte[] byC_UserMessageLen = new byte[4];
            byte[] byC_Notice = new byte[129];
            byte[] byC_NoticeLen = new byte[4];
            byte[] byL_LogonLocked = new byte[4];
            byte[] byL_LogonLockedLen = new byte[4];
            byte[] byC_RemotePW = new byte[64];
            byte[] byC_RemotePWLen = new byte[4];
            byte[] byL_CardNum = new byte[4];
            byte[] byL_isWideChar = new byte[4];
            // The text-encoded fingerprint column gets the largest character buffer. Its length
            // decides further down whether any fingerprint processing runs for the row.
            byte[] byB_textFIR = new byte[20001];
            byte[] byB_textFIRLen = new byte[4];
            byte[] byL_IrisIdentify = new byte[4];
            byte[] byL_IrisIdentifyLen = new byte[4];
            byte[] byL_FaceIdentify = new byte[4];
            byte[] byL_FaceIdentifyLen = new byte[4];
            // Face and iris blobs each get 80000 bytes. Only bytes 8 to 11 of each are read later,
            // as a 4-byte count.
            byte[] byB_Face = new byte[80000];
            byte[] byB_IrisLen = new byte[4];
            byte[] byB_Iris = new byte[80000];
            byte[] byB_FaceLen = new byte[4];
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
            byte[] byC_Remark = new byte[256];
            byte[] byC_RemarkLen = new byte[4];
            byte[] byC_Email = new byte[256];
            byte[] byC_EmailLen = new byte[4];
            byte[] byC_Address = new byte[256];
            byte[] byC_AddressLen = new byte[4];
            byte[] byC_Phone = new byte[256];
            byte[] byC_PhoneLen = new byte[4];
            byte[] byB_DuressFinger = new byte[10];
            byte[] byB_DuressFingerLen = new byte[4];
            byte[] byL_AuthValue = new byte[4];
            byte[] byL_AuthValueLen = new byte[4];
            byte[] byL_RegServer = new byte[4];
            byte[] byL_RegServerLen = new byte[4];
            // `sharedLen` is the length target for `a.L_ID`, `c.L_isWideChar` and `e.CardNum`.
            // Those three values are read straight from their data buffers, so this length is
            // never consulted.
            byte[] sharedLen = new byte[4];
            // `where` filters the row query and `countWhere` filters the count query. The count
            // query joins `tUser a, tEmploye b` in its FROM list, so its condition also has to
            // link the tables with `a.L_ID = b.L_UID`.
            string where = "";
            string countWhere = "";
            // Scope 2 restricts only by user type. Scope 1 adds an office match, and any other
            // value adds both an office match and a post match.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                where = string.Format(" where a.L_Type = {0}", 0);
                countWhere = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID ", 0);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // Single quotes are doubled so the office name stays inside its quoted SQL
                // literal. For example, an office of Sales gives `where a.L_Type = 0 and
                // (b.C_Office = '****' or b.C_Office = 'Sales')`. A null office becomes an empty
                // string.
                string office = (SystemConfig.LogonInfo.cOffice ?? string.Empty).Replace("'", "''");
                where = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 0, "****", office);
                countWhere = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 0, "****", office);
            }
            else
            {
                // This is the same quoting as scope 1, applied to both office and post. A row
                // passes only if its office matches the literal `****` or the user's office, and
                // its post matches the literal `****` or the user's post.
                string office = (SystemConfig.LogonInfo.cOffice ?? string.Empty).Replace("'", "''");
                string post = (SystemConfig.LogonInfo.cPost ?? string.Empty).Replace("'", "''");
                where = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') ", new object[] { 0, "****", office, "****", post });
                countWhere = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') ", new object[] { 0, "****", office, "****", post });
            }
            // `recordCount` stays 0 if the count call does not set it. In that case the `count ==
            // recordCount` test in the loop never fires, and progress is reported only every 100
            // rows.
            int recordCount = 0;
            // The count is taken before the ordering is appended, so `countWhere` never carries
            // `order by`. The return value of this call is not checked.
            udbClient.dbGetRecordCount("tUser a, tEmploye b", countWhere, ref recordCount);
            where = where + " order by a.L_ID";
            // Each group of five entries binds one column: its name, its type, the buffer to fill,
            // that buffer's capacity, and the buffer that receives the value's length. The left
            // outer joins keep users who have no employee, finger, face, iris or card rows. The
            // card count comes from a grouped subquery, so it adds only one value per user. `ret`
            // is the result of opening the fetch, and any nonzero value skips the loop entirely.
            byte ret = udbClient.dbFetchRead("((((tuser a left outer join tEmploye b on a.L_ID=b.L_UID) left outer join iUserFinger c on a.L_ID = c.L_UID) left outer join iUserFace d on a.L_ID=d.L_UID) left outer join iUserIris f on a.L_ID=f.L_UID) left outer join (select  L_UID,count(*) as CardNum from iUserCard Group by L_UID) e on a.L_ID=e.L_UID ", 0x33, where, new object[] {
                "a.L_ID", UDBClient.DefColType.COL_LONG, byL_ID, byL_ID.Length, sharedLen,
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
                "b.C_Remark", UDBClient.DefColType.COL_CHAR, byC_Remark, byC_Remark.Length, byC_RemarkLen,
                "c.L_isWideChar", UDBClient.DefColType.COL_LONG, byL_isWideChar, byL_isWideChar.Length, sharedLen,
                "c.B_textFIR", UDBClient.DefColType.COL_LVBINARY, byB_textFIR, byB_textFIR.Length, byB_textFIRLen,
                "d.B_Face", UDBClient.DefColType.COL_LVBINARY, byB_Face, byB_Face.Length, byB_FaceLen,
                "f.B_Iris", UDBClient.DefColType.COL_LVBINARY, byB_Iris, byB_Iris.Length, byB_IrisLen,
                "e.CardNum", UDBClient.DefColType.COL_LONG, byL_CardNum, byL_CardNum.Length, sharedLen
             });
            // `count` is the number of rows turned into objects so far. It feeds only the progress
            // reports.
            int count = 0;
            // The loop continues while the last fetch call returned 0. It ends on the first
            // nonzero result from `dbFetchGet`, whether that is the end of data or an error.
            while (ret == 0)
            {
                // These buffers are zeroed before every fetch. If a fetch leaves one unwritten, as
                // can happen for columns from outer-joined tables, the previous row's value or
                // length is then not reused. The face and iris lengths are cleared inside their
                // own branches further down instead.
                Array.Clear(byL_RegServer, 0, byL_RegServer.Length);
                Array.Clear(byL_CardNum, 0, byL_CardNum.Length);
                Array.Clear(byB_DuressFinger, 0, byB_DuressFinger.Length);
                Array.Clear(byB_textFIRLen, 0, byB_textFIRLen.Length);
                Array.Clear(byC_IncludeDateLen, 0, byC_IncludeDateLen.Length);
                Array.Clear(byC_RetiredDateLen, 0, byC_RetiredDateLen.Length);
                Array.Clear(byC_OfficeLen, 0, byC_OfficeLen.Length);
                Array.Clear(byC_PostLen, 0, byC_PostLen.Length);
                Array.Clear(byC_StaffLen, 0, byC_StaffLen.Length);
                Array.Clear(byC_AuthorityLen, 0, byC_AuthorityLen.Length);
                Array.Clear(byC_WorkLen, 0, byC_WorkLen.Length);
                Array.Clear(byC_MealLen, 0, byC_MealLen.Length);
                Array.Clear(byC_MoneyLen, 0, byC_MoneyLen.Length);
                Array.Clear(byC_RemarkLen, 0, byC_RemarkLen.Length);
                Array.Clear(byC_EmailLen, 0, byC_EmailLen.Length);
                Array.Clear(byC_AddressLen, 0, byC_AddressLen.Length);
                Array.Clear(byC_PhoneLen, 0, byC_PhoneLen.Length);
                // This fetch advances to the next row and overwrites the bound buffers. Everything
                // read below comes from this row only.
                ret = udbClient.dbFetchGet();
                if (ret == 0)
                {
                    User user = new User();
                    // Integer columns are read as 4-byte values in the machine's byte order,
                    // starting at offset 0 of their buffers.
                    user.ID = BitConverter.ToInt32(byL_ID, 0);
                    // Only as many bytes as the length buffer reports are turned into a string.
                    // This keeps any leftover bytes from an earlier, longer value out of the
                    // result. For example, a name length of 5 reads bytes 0 to 4 of `byC_Name`.
                    user.Name = Common.GetString(byC_Name, 0, BitConverter.ToInt32(byC_NameLen, 0));
                    user.Unique = Common.GetString(byC_Unique, 0, BitConverter.ToInt32(byC_UniqueLen, 0));
                    user.Type = BitConverter.ToInt32(byL_Type, 0);
                    user.RegDate = Common.GetString(byC_Regdate, 0, BitConverter.ToInt32(byC_RegdateLen, 0));
                    user.OptDateLimit = BitConverter.ToInt32(byL_OptDateLimit, 0);
                    user.DateLimit = Common.GetString(byC_DateLimit, 0, BitConverter.ToInt32(byC_DateLimitLen, 0));
                    user.AccessType = BitConverter.ToInt32(byL_AccessType, 0);
                    // Password and remote password are trimmed before any decryption, so
                    // surrounding whitespace never reaches the decrypt call.
                    user.Password = Common.GetString(byC_Password, 0, BitConverter.ToInt32(byC_PasswordLen, 0)).Trim();
                    user.Identify = BitConverter.ToInt32(byL_Identify, 0);
                    user.VerifyLevel = BitConverter.ToInt32(byL_VerifyLevel, 0);
                    user.AccessGroup = Common.GetString(byC_AccessGroup, 0, BitConverter.ToInt32(byC_AccessGroupLen, 0));
                    
                    user.PassbackStatus = Common.GetString(byC_PassbackStatus, 0, BitConverter.ToInt32(byC_PassbackStatusLen, 0));
                                        
                    user.IsNotice = BitConverter.ToInt32(byL_IsNotice, 0);
                    user.Blacklist = BitConverter.ToInt32(byL_Blacklist, 0);
                    user.UserMessage = Common.GetString(byC_UserMessage, 0, BitConverter.ToInt32(byC_UserMessageLen, 0));
                    user.RemotePW = Common.GetString(byC_RemotePW, 0, BitConverter.ToInt32(byC_RemotePWLen, 0)).Trim();
                    user.LogonLocked = BitConverter.ToInt32(byL_LogonLocked, 0);
                    user.Notice = Common.GetString(byC_Notice, 0, BitConverter.ToInt32(byC_NoticeLen, 0));
                    
                    user.ExceptPassback = BitConverter.ToInt32(byL_ExceptPassback, 0);
                    user.Partition = BitConverter.ToInt32(byL_Partition, 0);

                    user.FaceIdentify = BitConverter.ToInt32(byL_FaceIdentify, 0);
                    user.IrisIdentify = BitConverter.ToInt32(byL_IrisIdentify, 0);
                    // The duress data is copied because byB_DuressFinger is reused for every row. Storing
                    // the array itself would leave all users sharing the last row's bytes.
                    user.DuressFinger = (byte[])byB_DuressFinger.Clone();

                    // The VoIP settings are read from the same `tuser` row into a fresh sub-object
                    // for each user, so no two users share one.
                    user.UserVoip = new dravalix.datamodel.UserVoipInfo();

                    user.UserVoip.Voipused = BitConverter.ToInt32(byL_VOIPUsed, 0);
                    user.UserVoip.Dooropen = BitConverter.ToInt32(byL_DoorOpen, 0);
                    user.UserVoip.Autoanswer = BitConverter.ToInt32(byL_AutoAnswer, 0);
                    user.UserVoip.EnableMeta1 = BitConverter.ToInt32(byL_EnableMeta1, 0);
                    user.UserVoip.Ringcount1 = BitConverter.ToInt32(byL_RingCount1, 0);
                    user.UserVoip.Loginid1 = Common.GetString(byC_LoginID1, 0, BitConverter.ToInt32(byC_LoginID1Len, 0));
                    user.UserVoip.Sipaddr1 = Common.GetString(byC_SipAddr1, 0, BitConverter.ToInt32(byC_SipAddr1Len, 0));
                    user.AuthValue = BitConverter.ToInt32(byL_AuthValue, 0);
                    user.RegServer = BitConverter.ToInt32(byL_RegServer, 0);
                    user.CardCount = BitConverter.ToInt32(byL_CardNum, 0);

                    // When stored user info is encrypted, the name, unique value, password and
                    // remote password are decrypted in place. The other string fields are kept
                    // exactly as read.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        // A single 65-byte output buffer serves all four decryptions. It is zeroed
                        // between calls so that a shorter result is not followed by bytes from the
                        // previous field.
                        byte[] decrypted = new byte[65];
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(decrypted, user.Name);
                        user.Name = dravalix.common.Common.GetString(decrypted);
                        // NUL characters are stripped from the decrypted text. The buffer is
                        // fixed-size and zero-filled, so a result shorter than 65 bytes leaves
                        // trailing zeros that would otherwise end up in the string.
                        user.Name = user.Name.Replace("\0", "");
                        
                        Array.Clear(decrypted, 0, decrypted.Length);
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(decrypted, user.Unique);
                        user.Unique = dravalix.common.Common.GetString(decrypted);
                        user.Unique = user.Unique.Replace("\0", "");

                        Array.Clear(decrypted, 0, decrypted.Length);
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(decrypted, user.Password);
                        user.Password = dravalix.common.Common.GetString(decrypted);
                        user.Password = user.Password.Replace("\0", "");

                        Array.Clear(decrypted, 0, decrypted.Length);
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(decrypted, user.RemotePW);
                        user.RemotePW = dravalix.common.Common.GetString(decrypted);
                        user.RemotePW = user.RemotePW.Replace("\0", "");
                    }

                    // The employee takes its ID from the same `byL_ID` buffer as the user, which
                    // is what ties the two list entries together. Its fields come from the `b`
                    // columns, and they come back empty when the user has no employee row, because
                    // their length buffers were zeroed before the fetch.
                    Employee item = new Employee();
                    item.ID = BitConverter.ToInt32(byL_ID, 0);
                    item.IncludeDate = Common.GetString(byC_IncludeDate, 0, BitConverter.ToInt32(byC_IncludeDateLen, 0));
                    item.RetiredDate = Common.GetString(byC_RetiredDate, 0, BitConverter.ToInt32(byC_RetiredDateLen, 0));
                    item.Office = Common.GetString(byC_Office, 0, BitConverter.ToInt32(byC_OfficeLen, 0));
                    item.Post = Common.GetString(byC_Post, 0, BitConverter.ToInt32(byC_PostLen, 0));
                    item.Staff = Common.GetString(byC_Staff, 0, BitConverter.ToInt32(byC_StaffLen, 0));
                    item.Authority = Common.GetString(byC_Authority, 0, BitConverter.ToInt32(byC_AuthorityLen, 0));
                    item.Work = Common.GetString(byC_Work, 0, BitConverter.ToInt32(byC_WorkLen, 0));
                    item.Meal = Common.GetString(byC_Meal, 0, BitConverter.ToInt32(byC_MealLen, 0));
                    item.Money = Common.GetString(byC_Money, 0, BitConverter.ToInt32(byC_MoneyLen, 0));
                    item.Phone = Common.GetString(byC_Phone, 0, BitConverter.ToInt32(byC_PhoneLen, 0));
                    item.Email = Common.GetString(byC_Email, 0, BitConverter.ToInt32(byC_EmailLen, 0));
                    item.Address = Common.GetString(byC_Address, 0, BitConverter.ToInt32(byC_AddressLen, 0));
                    item.Remark = Common.GetString(byC_Remark, 0, BitConverter.ToInt32(byC_RemarkLen, 0));
                    // The finger count defaults to 0 and changes only when the row carries
                    // fingerprint text.
                    user.FingerCount = 0;

                    // A positive length means the finger join produced data for this row. The
                    // length buffer was cleared before the fetch, so a user without finger data
                    // stays at a count of 0.
                    if (BitConverter.ToInt32(byB_textFIRLen, 0) > 0)
                    {
                        String text = Common.GetString(byB_textFIR, 0, BitConverter.ToInt32(byB_textFIRLen, 0));
                        UCBioAPI.Type.FIR_TEXTENCODE textFIR = new UCBioAPI.Type.FIR_TEXTENCODE();

                        // The FIR text is passed as narrow characters no matter what the bound
                        // `c.L_isWideChar` column says.
                        textFIR.IsWideChar = false;
                        textFIR.TextFIR = text;

                        UCBioAPI.Type.INPUT_FIR input = new UCBioAPI.Type.INPUT_FIR();

                        input.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                        input.InputFIR.TextFIR = textFIR;

                        UCBioAPI.Export.EXPORT_DATA dat = new UCBioAPI.Export.EXPORT_DATA();
                        UCBioAPI.Export export = new UCBioAPI.Export(dravalix.common.Global.ucBioAPI);
                        UCBioAPI.Type.TEMPLATE_TYPE templateType;
                        // Format 0 selects ISO, 1 selects ANSI and 2 selects SUPREMA. Any other
                        // setting falls back to ISO.
                        if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0)
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISO;
                        }
                        else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1)
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.ANSI;
                        }
                        else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.SUPREMA;
                        }
                        else
                        {
                            templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISO;
                        }

                        // The export is used here only to learn how many fingers the FIR holds.
                        // The exported data itself is not stored on the user.
                        export.FIRToTemplate(input, out dat, templateType);
                        user.FingerCount = dat.FingerNum;
                        // When fast search is enabled, each user's FIR is added to the global
                        // fast-search index under the user's ID, row by row as the list loads.
                        if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                        {
                            UCBioAPI.FastSearch.FP_INFO[] fp_info;
                            dravalix.common.Global.BioAPI_fastSearch.AddFIR(input, (uint)user.ID, out fp_info);
                        }
                        // The whole text buffer is wiped after use. A later row with a shorter FIR
                        // then cannot carry stale characters past its own length.
                        Array.Clear(byB_textFIR, 0, byB_textFIR.Length);
                    }
                    user.FaceCount = 0;
                    // The face count is the 32-bit value at bytes 8 to 11 of the face blob. Both
                    // the blob and its length are then cleared, so the next row starts from zero
                    // if it has no face data.
                    if (BitConverter.ToInt32(byB_FaceLen, 0) > 0)
                    {
                        byte[] faceCount = new byte[4];

                        Common.memcpy(faceCount, 0, byB_Face, 8, 4);
                        user.FaceCount = BitConverter.ToInt32(faceCount, 0); ;
                        Array.Clear(byB_Face, 0, byB_Face.Length);
                        Array.Clear(byB_FaceLen, 0, byB_FaceLen.Length);
                    }
                    user.IrisCount = 0;
                    // The iris count is read the same way as the face count, from bytes 8 to 11 of
                    // the iris blob, and both iris buffers are cleared afterward.
                    if (BitConverter.ToInt32(byB_IrisLen, 0) > 0)
                    {
                        byte[] irisCount = new byte[4];

                        Common.memcpy(irisCount, 0, byB_Iris, 8, 4);
                        user.IrisCount = BitConverter.ToInt32(irisCount, 0); ;
                        Array.Clear(byB_Iris, 0, byB_Iris.Length);
                        Array.Clear(byB_IrisLen, 0, byB_IrisLen.Length);
                    }
                    // The user and employee are appended together, which keeps the two lists the
                    // same length and aligned by index.
                    usrs.Add(user);
                    emps.Add(item);
                    count++;
                    // Progress is reported every 100 rows and again when the count reaches the
                    // expected total. For example, with a total of 250 it reports at 100, 200 and
                    // 250.
                    if (((count % 100) == 0) || (count == recordCount))
                    {
                        this.ReportProgress("TDS_USER_INFO", count, recordCount);
                    }
                }
            }
            // Only an explicit error response is logged. Any other nonzero result is treated as
            // the normal end of the rows.
            if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                this.log.Error("[R:tUser] Fail to get User List.!!!");
            }
            // The fetch is closed whether the loop ended normally or on an error, and whether or
            // not the initial open succeeded.
            udbClient.dbFetchEnd();
        }
    }
}
