/*
 * Loads visitor accounts from the database and, in a second method, reads a single visitor record
 * by user ID. GetVisitorListEx builds a filter from the logged-on manager's scope and counts
 * matching rows for progress reporting. It then opens a joined fetch that binds 45 columns to
 * preallocated byte buffers and walks the rows one at a time. Each row becomes a User and a
 * Visitor, with optional decryption, fingerprint template counting and fast-search registration
 * along the way. GetVisitor reads the visitor-only columns of one tVisitor row through the shared
 * SocketManager client.
 */
using System;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.datamodel;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Appends one User and one Visitor per fetched row at matching positions, so both lists
        /// stay index-aligned by user ID in ascending order. The caller's udbClient carries the
        /// count, the open fetch cursor and the closing dbFetchEnd.
        /// </summary>
        public void GetVisitorListEx(Users usrs, Visitors vsts, UDBClient udbClient)
        {
            if (usrs == null)
                usrs = new Users();
            if (vsts == null)
                vsts = new Visitors();
            // These are fixed-size receive buffers bound once to the fetch, and each one is reused
            // for every row. Each data buffer is paired with a 4-byte buffer that receives the
            // column's length or indicator. The *Len values are read back as Int32 to slice the
            // string data.
            byte[] idBuf = new byte[4];
            byte[] nameBuf = new byte[65];
            byte[] nameLen = new byte[4];
            byte[] uniqueBuf = new byte[65];
            byte[] uniqueLen = new byte[4];
            byte[] typeBuf = new byte[4];
            byte[] typeInd = new byte[4];
            byte[] regDateBuf = new byte[15];
            byte[] regDateLen = new byte[4];
            byte[] optDateLimitBuf = new byte[4];
            byte[] optDateLimitInd = new byte[4];
            byte[] dateLimitBuf = new byte[17];
            byte[] dateLimitLen = new byte[4];
            byte[] accessGroupBuf = new byte[5];
            byte[] accessGroupLen = new byte[4];
            byte[] authValueBuf = new byte[4];
            byte[] authValueInd = new byte[4];
            byte[] passwordBuf = new byte[65];
            byte[] passwordLen = new byte[4];
            byte[] identifyBuf = new byte[4];
            byte[] identifyInd = new byte[4];
            byte[] verifyLevelBuf = new byte[4];
            byte[] verifyLevelInd = new byte[4];
            byte[] passbackStatusBuf = new byte[5];
            byte[] passbackStatusLen = new byte[4];
            byte[] noticeBuf = new byte[129];
            byte[] noticeLen = new byte[4];
            byte[] isNoticeBuf = new byte[4];
            byte[] isNoticeInd = new byte[4];
            byte[] userMessageBuf = new byte[129];
            byte[] userMessageLen = new byte[4];
            byte[] blacklistBuf = new byte[4];
            byte[] blacklistInd = new byte[4];
            byte[] remotePwBuf = new byte[64];
            byte[] remotePwLen = new byte[4];
            byte[] logonLockedBuf = new byte[4];
            byte[] logonLockedInd = new byte[4];
            byte[] exceptPassbackBuf = new byte[4];
            byte[] exceptPassbackInd = new byte[4];
            byte[] partitionBuf = new byte[4];
            byte[] partitionInd = new byte[4];
            byte[] isWideCharBuf = new byte[4];
            // The textual fingerprint record can be up to 20001 bytes. Only the first textFirLen
            // bytes are handed to the biometric SDK.
            byte[] textFirBuf = new byte[20001];
            byte[] textFirLen = new byte[4];
            byte[] voipUsedBuf = new byte[4];
            byte[] voipUsedInd = new byte[4];
            byte[] doorOpenBuf = new byte[4];
            byte[] doorOpenInd = new byte[4];
            byte[] autoAnswerBuf = new byte[4];
            byte[] autoAnswerInd = new byte[4];
            byte[] enableMetaBuf = new byte[4];
            byte[] enableMetaInd = new byte[4];
            byte[] ringCountBuf = new byte[4];
            byte[] ringCountInd = new byte[4];
            byte[] loginIdBuf = new byte[20];
            byte[] loginIdLen = new byte[4];
            byte[] sipAddrBuf = new byte[36];
            byte[] sipAddrLen = new byte[4];
            byte[] faceIdentifyBuf = new byte[4];
            byte[] faceIdentifyInd = new byte[4];
            byte[] irisIdentifyBuf = new byte[4];
            byte[] irisIdentifyInd = new byte[4];
            byte[] cardNumBuf = new byte[4];
            // The face and iris blobs are bound with 80000-byte buffers. Only bytes 8 to 11 of
            // each are read later, to get the stored count.
            byte[] faceBuf = new byte[80000];
            byte[] faceLen = new byte[4];
            byte[] irisBuf = new byte[80000];
            byte[] irisLen = new byte[4];
            byte[] officeBuf = new byte[31];
            byte[] officeLen = new byte[4];
            byte[] postBuf = new byte[31];
            byte[] postLen = new byte[4];
            byte[] targetBuf = new byte[31];
            byte[] targetLen = new byte[4];
            byte[] goalBuf = new byte[256];
            byte[] goalLen = new byte[4];
            byte[] companyBuf = new byte[31];
            byte[] companyLen = new byte[4];
            byte[] infoBuf = new byte[256];
            byte[] infoLen = new byte[4];
            byte[] phoneBuf = new byte[256];
            byte[] phoneLen = new byte[4];
            byte[] emailBuf = new byte[256];
            byte[] emailLen = new byte[4];
            byte[] addressBuf = new byte[256];
            byte[] addressLen = new byte[4];
            byte[] remarkBuf = new byte[256];
            byte[] remarkLen = new byte[4];
            // One indicator buffer is shared by several bindings (L_ID, L_isWideChar, CardNum),
            // and its contents are never inspected.
            byte[] sharedInd = new byte[4];
            string condition = "";
            string countCondition = "";
            // The manager scope picks the filter. Scope 2 takes every row with L_Type 1. Scope 1
            // also restricts by C_Office. Any other value restricts by C_Post.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                condition = string.Format(" where a.L_Type = {0}", 1);
                // The count query joins tUser and tVisitor with a plain WHERE equality, while the
                // fetch uses left outer joins. The count serves only as the progress total passed
                // to ReportProgress.
                countCondition = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID", 1);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // The manager's office is either null-coalesced to empty or has its single quotes
                // doubled, which keeps it a single SQL string literal. A row matches either this
                // value or the fixed literal.
                condition = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 1, "****", (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
                countCondition = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 1, "****", (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
            }
            else
            {
                // This is the same pattern as the office branch, applied to the post column with
                // the manager's cPost.
                condition = string.Format(" where a.L_Type = {0} and (b.C_Post = '{1}' or b.C_Post = '{2}') ", 1, "****", (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
                countCondition = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Post = '{1}' or b.C_Post = '{2}') ", 1, "****", (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
            }
            // Count stays 0 if dbGetRecordCount does not set it. In that case ReportProgress still
            // gets called with a total of 0.
            int Count = 0;
            // The result code of the count call is not checked. A failed count only affects the
            // progress total, not the fetch.
            udbClient.dbGetRecordCount("tUser a, tVisitor b", countCondition, ref Count);
            // Ordering by L_ID makes the output lists come back in ascending user ID order.
            string Additional = condition + " order by a.L_ID";
            // The table expression left-joins the finger, face and iris tables and a per-user card
            // count onto tUser, so users without those rows still appear. Each binding is a column
            // name, a type, a buffer, its capacity and a length/indicator buffer. The 45 passed
            // here equals the number of bindings that follow, so adding a column means updating
            // both.
            byte result = udbClient.dbFetchRead("((((tUser a left outer join tVisitor b on a.L_ID=b.L_UID) left outer join iUserFinger c on a.L_ID = c.L_UID) left outer join iUserFace d on a.L_ID=d.L_UID) left outer join iUserIris f on a.L_ID=f.L_UID) left outer join (select  L_UID,count(*) as CardNum from iUserCard Group by L_UID) e on a.L_ID=e.L_UID", 45, Additional, "a.L_ID", UDBClient.DefColType.COL_LONG, idBuf, idBuf.Length, sharedInd, "a.C_Name", UDBClient.DefColType.COL_VCHAR, nameBuf, nameBuf.Length, nameLen, "a.C_Unique", UDBClient.DefColType.COL_VCHAR, uniqueBuf, uniqueBuf.Length, uniqueLen, "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, voipUsedBuf, voipUsedBuf.Length, voipUsedInd, "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, doorOpenBuf, doorOpenBuf.Length, doorOpenInd, "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, autoAnswerBuf, autoAnswerBuf.Length, autoAnswerInd, "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, enableMetaBuf, enableMetaBuf.Length, enableMetaInd, "a.L_RingCount1", UDBClient.DefColType.COL_LONG, ringCountBuf, ringCountBuf.Length, ringCountInd, "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, loginIdBuf, loginIdBuf.Length, loginIdLen, "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, sipAddrBuf, sipAddrBuf.Length, sipAddrLen, "a.L_Type", UDBClient.DefColType.COL_LONG, typeBuf, typeBuf.Length, typeInd, "a.C_Regdate", UDBClient.DefColType.COL_CHAR, regDateBuf, regDateBuf.Length, regDateLen, "a.L_OptDateLimit", UDBClient.DefColType.COL_LONG, optDateLimitBuf, optDateLimitBuf.Length, optDateLimitInd, "a.C_DateLimit", UDBClient.DefColType.COL_CHAR, dateLimitBuf, dateLimitBuf.Length, dateLimitLen, "a.L_AuthValue", UDBClient.DefColType.COL_LONG, authValueBuf, authValueBuf.Length, authValueInd, "a.C_Password", UDBClient.DefColType.COL_VCHAR, passwordBuf, passwordBuf.Length, passwordLen, "a.L_Identify", UDBClient.DefColType.COL_LONG, identifyBuf, identifyBuf.Length, identifyInd, "a.L_VerifyLevel", UDBClient.DefColType.COL_LONG, verifyLevelBuf, verifyLevelBuf.Length, verifyLevelInd, "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, accessGroupBuf, accessGroupBuf.Length, accessGroupLen, "a.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, passbackStatusBuf, passbackStatusBuf.Length, passbackStatusLen, "a.L_IsNotice", UDBClient.DefColType.COL_LONG, isNoticeBuf, isNoticeBuf.Length, isNoticeInd, "a.C_UserMessage", UDBClient.DefColType.COL_VCHAR, userMessageBuf, userMessageBuf.Length, userMessageLen, "a.L_Blacklist", UDBClient.DefColType.COL_LONG, blacklistBuf, blacklistBuf.Length, blacklistInd, "a.C_RemotePW", UDBClient.DefColType.COL_VCHAR, remotePwBuf, remotePwBuf.Length, remotePwLen, "a.L_LogonLocked", UDBClient.DefColType.COL_LONG, logonLockedBuf, logonLockedBuf.Length, logonLockedInd, "a.C_Notice", UDBClient.DefColType.COL_VCHAR, noticeBuf, noticeBuf.Length, noticeLen, "a.L_ExceptPassback", UDBClient.DefColType.COL_LONG, exceptPassbackBuf, exceptPassbackBuf.Length, exceptPassbackInd, "a.L_Partition", UDBClient.DefColType.COL_LONG, partitionBuf, partitionBuf.Length, partitionInd, "a.L_FaceIdentify", UDBClient.DefColType.COL_LONG, faceIdentifyBuf, faceIdentifyBuf.Length, faceIdentifyInd, "a.L_IrisIdentify", UDBClient.DefColType.COL_LONG, irisIdentifyBuf, irisIdentifyBuf.Length, irisIdentifyInd, "b.C_Office", UDBClient.DefColType.COL_VCHAR, officeBuf, officeBuf.Length, officeLen, "b.C_Post", UDBClient.DefColType.COL_VCHAR, postBuf, postBuf.Length, postLen, "b.C_Target", UDBClient.DefColType.COL_CHAR, targetBuf, targetBuf.Length, targetLen, "b.C_Goal", UDBClient.DefColType.COL_CHAR, goalBuf, goalBuf.Length, goalLen, "b.C_Company", UDBClient.DefColType.COL_CHAR, companyBuf, companyBuf.Length, companyLen, "b.C_Info", UDBClient.DefColType.COL_CHAR, infoBuf, infoBuf.Length, infoLen, "b.C_Phone", UDBClient.DefColType.COL_CHAR, phoneBuf, phoneBuf.Length, phoneLen, "b.C_Email", UDBClient.DefColType.COL_CHAR, emailBuf, emailBuf.Length, emailLen, "b.C_Address", UDBClient.DefColType.COL_CHAR, addressBuf, addressBuf.Length, addressLen, "b.C_Remark", UDBClient.DefColType.COL_CHAR, remarkBuf, remarkBuf.Length, remarkLen, "c.L_isWideChar", UDBClient.DefColType.COL_LONG, isWideCharBuf, isWideCharBuf.Length, sharedInd, "c.B_textFIR", UDBClient.DefColType.COL_LVBINARY, textFirBuf, textFirBuf.Length, textFirLen, "d.B_Face", UDBClient.DefColType.COL_LVBINARY, faceBuf, faceBuf.Length, faceLen, "f.B_Iris", UDBClient.DefColType.COL_LVBINARY, irisBuf, irisBuf.Length, irisLen, "e.CardNum", UDBClient.DefColType.COL_LONG, cardNumBuf, cardNumBuf.Length, sharedInd);
            // Counts the rows turned into objects. It is the numerator for ReportProgress.
            int fetched = 0;
            // result starts as the dbFetchRead code. A failed open skips the loop and falls
            // through to the error log and dbFetchEnd.
            while (result == 0)
            {
                // Each dbFetchGet overwrites the bound buffers of non-NULL columns. That is why every
                // value is copied into new objects before the next iteration, and the buffers of
                // outer-joined columns are cleared first.
                Array.Clear(cardNumBuf, 0, cardNumBuf.Length);
                // Resetting these lengths to zero means an outer-joined column that comes back
                // NULL reads as a zero-length slice, not the previous row's value. Other lengths,
                // including faceLen and irisLen, are not reset here.
                foreach (byte[] len in new byte[][] { textFirLen, officeLen, postLen, targetLen, goalLen, companyLen, infoLen, phoneLen, emailLen, addressLen, remarkLen })
                    Array.Clear(len, 0, len.Length);
                // Advances the cursor and refills the bound buffers for the next row.
                result = udbClient.dbFetchGet();
                // Any non-zero code ends the loop. Only RSP_ERROR is logged after the loop.
                if (result != 0)
                    break;
                User user = new User();
                user.ID = BitConverter.ToInt32(idBuf, 0);
                // Strings are sliced from their buffer using the length the fetch wrote. For
                // example, nameLen = 5 yields the first five bytes of nameBuf.
                user.Name = Common.GetString(nameBuf, 0, BitConverter.ToInt32(nameLen, 0));
                user.Unique = Common.GetString(uniqueBuf, 0, BitConverter.ToInt32(uniqueLen, 0));
                user.Type = BitConverter.ToInt32(typeBuf, 0);
                user.RegDate = Common.GetString(regDateBuf, 0, BitConverter.ToInt32(regDateLen, 0));
                user.OptDateLimit = BitConverter.ToInt32(optDateLimitBuf, 0);
                user.DateLimit = Common.GetString(dateLimitBuf, 0, BitConverter.ToInt32(dateLimitLen, 0));
                user.AuthValue = BitConverter.ToInt32(authValueBuf, 0);
                // The password and remote password are trimmed here, before any decryption below,
                // so the decryptor receives the trimmed text.
                user.Password = Common.GetString(passwordBuf, 0, BitConverter.ToInt32(passwordLen, 0)).Trim();
                user.Identify = BitConverter.ToInt32(identifyBuf, 0);
                user.VerifyLevel = BitConverter.ToInt32(verifyLevelBuf, 0);
                user.AccessGroup = Common.GetString(accessGroupBuf, 0, BitConverter.ToInt32(accessGroupLen, 0));
                user.PassbackStatus = Common.GetString(passbackStatusBuf, 0, BitConverter.ToInt32(passbackStatusLen, 0));
                user.IsNotice = BitConverter.ToInt32(isNoticeBuf, 0);
                user.Blacklist = BitConverter.ToInt32(blacklistBuf, 0);
                user.UserMessage = Common.GetString(userMessageBuf, 0, BitConverter.ToInt32(userMessageLen, 0));
                user.RemotePW = Common.GetString(remotePwBuf, 0, BitConverter.ToInt32(remotePwLen, 0)).Trim();
                user.LogonLocked = BitConverter.ToInt32(logonLockedBuf, 0);
                user.Notice = Common.GetString(noticeBuf, 0, BitConverter.ToInt32(noticeLen, 0));
                user.ExceptPassback = BitConverter.ToInt32(exceptPassbackBuf, 0);
                user.Partition = BitConverter.ToInt32(partitionBuf, 0);
                user.FaceIdentify = BitConverter.ToInt32(faceIdentifyBuf, 0);
                user.IrisIdentify = BitConverter.ToInt32(irisIdentifyBuf, 0);
                // A fresh UserVoipInfo is made for each user, so VoIP settings are never shared
                // between rows.
                user.UserVoip = new UserVoipInfo();
                user.UserVoip.Voipused = BitConverter.ToInt32(voipUsedBuf, 0);
                user.UserVoip.Dooropen = BitConverter.ToInt32(doorOpenBuf, 0);
                user.UserVoip.Autoanswer = BitConverter.ToInt32(autoAnswerBuf, 0);
                user.UserVoip.EnableMeta1 = BitConverter.ToInt32(enableMetaBuf, 0);
                user.UserVoip.Ringcount1 = BitConverter.ToInt32(ringCountBuf, 0);
                user.UserVoip.Loginid1 = Common.GetString(loginIdBuf, 0, BitConverter.ToInt32(loginIdLen, 0));
                user.UserVoip.Sipaddr1 = Common.GetString(sipAddrBuf, 0, BitConverter.ToInt32(sipAddrLen, 0));
                // CardNum comes from a per-user grouped count. Its buffer is cleared before each
                // fetch, so a user with no card row reads 0.
                user.CardCount = BitConverter.ToInt32(cardNumBuf, 0);
                // When user info is stored encrypted, the Name, Unique, Password and RemotePW
                // fields are replaced in place by their decrypted forms. All other fields are used
                // as fetched.
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                {
                    // A 65-byte buffer receives each decrypted value.
                    byte[] buffer = new byte[65];
                    Seed256.RNativeAPI_DecrytoString(buffer, user.Name);
                    user.Name = Common.GetString(buffer);
                    // Embedded NUL characters left in the buffer are removed from the decoded
                    // string.
                    user.Name = user.Name.Replace("\0", "");
                    // Clearing between calls stops a shorter decrypted value from picking up
                    // trailing bytes of the previous one.
                    Array.Clear(buffer, 0, buffer.Length);
                    Seed256.RNativeAPI_DecrytoString(buffer, user.Unique);
                    user.Unique = Common.GetString(buffer);
                    user.Unique = user.Unique.Replace("\0", "");
                    Array.Clear(buffer, 0, buffer.Length);
                    Seed256.RNativeAPI_DecrytoString(buffer, user.Password);
                    user.Password = Common.GetString(buffer);
                    user.Password = user.Password.Replace("\0", "");
                    Array.Clear(buffer, 0, buffer.Length);
                    Seed256.RNativeAPI_DecrytoString(buffer, user.RemotePW);
                    user.RemotePW = Common.GetString(buffer);
                    user.RemotePW = user.RemotePW.Replace("\0", "");
                }
                // The Visitor gets the same ID as the User, which ties the two parallel list
                // entries together.
                Visitor visitor = new Visitor();
                visitor.ID = BitConverter.ToInt32(idBuf, 0);
                visitor.Office = Common.GetString(officeBuf, 0, BitConverter.ToInt32(officeLen, 0));
                visitor.Post = Common.GetString(postBuf, 0, BitConverter.ToInt32(postLen, 0));
                visitor.Target = Common.GetString(targetBuf, 0, BitConverter.ToInt32(targetLen, 0));
                visitor.Goal = Common.GetString(goalBuf, 0, BitConverter.ToInt32(goalLen, 0));
                visitor.Company = Common.GetString(companyBuf, 0, BitConverter.ToInt32(companyLen, 0));
                visitor.Info = Common.GetString(infoBuf, 0, BitConverter.ToInt32(infoLen, 0));
                visitor.Phone = Common.GetString(phoneBuf, 0, BitConverter.ToInt32(phoneLen, 0));
                visitor.Email = Common.GetString(emailBuf, 0, BitConverter.ToInt32(emailLen, 0));
                visitor.Address = Common.GetString(addressBuf, 0, BitConverter.ToInt32(addressLen, 0));
                visitor.Remark = Common.GetString(remarkBuf, 0, BitConverter.ToInt32(remarkLen, 0));
                // FingerCount defaults to 0 and changes only when a textual fingerprint record was
                // fetched for this row.
                user.FingerCount = 0;
                // A length of 0, which includes the reset for a NULL join, skips the SDK
                // conversion entirely.
                if (BitConverter.ToInt32(textFirLen, 0) > 0)
                {
                    string textFir = Common.GetString(textFirBuf, 0, BitConverter.ToInt32(textFirLen, 0));
                    // The stored text is wrapped as a non-wide-character text-encoded FIR, so the
                    // SDK can read it as input.
                    UCBioAPI.Type.FIR_TEXTENCODE textEncode = new UCBioAPI.Type.FIR_TEXTENCODE();
                    textEncode.IsWideChar = false;
                    textEncode.TextFIR = textFir;
                    UCBioAPI.Type.INPUT_FIR inputFir = new UCBioAPI.Type.INPUT_FIR();
                    inputFir.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                    inputFir.InputFIR.TextFIR = textEncode;
                    UCBioAPI.Export.EXPORT_DATA exportData = default(UCBioAPI.Export.EXPORT_DATA);
                    // Converts the FIR to an ISO 19794 template purely to learn how many fingers
                    // it holds. The exported template data itself is not kept.
                    new UCBioAPI.Export(Global.ucBioAPI).FIRToTemplate(inputFir, out exportData, UCBioAPI.Type.TEMPLATE_TYPE.ISO19794);
                    user.FingerCount = exportData.FingerNum;
                    // With fast search enabled, every fingerprint loaded here is also indexed
                    // under the user's ID. The lookup index is therefore filled as a side effect
                    // of listing visitors.
                    if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                    {
                        UCBioAPI.FastSearch.FP_INFO[] fpInfo;
                        // The user ID is cast to uint as the fast-search key. The returned
                        // fingerprint info is not used.
                        Global.BioAPI_fastSearch.AddFIR(inputFir, (uint)user.ID, out fpInfo);
                    }
                }
                user.FaceCount = 0;
                // A face blob of length 0 leaves FaceCount at 0.
                if (BitConverter.ToInt32(faceLen, 0) > 0)
                {
                    byte[] buffer = new byte[4];
                    // Copies the four bytes at offset 8 of the blob and reads them as an Int32 in
                    // host byte order, giving the face count.
                    Common.memcpy(buffer, 0, faceBuf, 8, buffer.Length);
                    user.FaceCount = BitConverter.ToInt32(buffer, 0);
                }
                user.IrisCount = 0;
                if (BitConverter.ToInt32(irisLen, 0) > 0)
                {
                    byte[] buffer = new byte[4];
                    // The iris count is read the same way as the face count, from offset 8 of the
                    // iris blob.
                    Common.memcpy(buffer, 0, irisBuf, 8, buffer.Length);
                    user.IrisCount = BitConverter.ToInt32(buffer, 0);
                }
                // The User and the Visitor are added one after the other, so usrs[i] and vsts[i]
                // always describe the same row.
                usrs.Add(user);
                vsts.Add(visitor);
                ++fetched;
                // Progress is reported after each row as (fetched, Count), for example (3, 10)
                // after the third of ten counted rows. Because the two queries differ, fetched can
                // exceed Count.
                if (this.ReportProgress != null)
                    this.ReportProgress("TDS_VISITOR_INFO", fetched, Count);
            }
            if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
                this.log.Error("[R:tUser] Fail to get User List.!!!");
            // Runs on every exit from the loop, including when dbFetchRead itself failed, so the
            // cursor opened above is always released.
            udbClient.dbFetchEnd();
        }

        /// <summary>
        /// Returns the visitor fields for uid, or null when the read returns any non-zero code.
        /// Unlike the list method, it uses the shared SocketManager client instead of a passed-in
        /// one.
        /// </summary>
        public Visitor GetVisitor(int uid)
        {
            // visitor stays null unless the read succeeds, which gives callers a null check for
            // not-found or failure.
            Visitor visitor = null;
            byte[] idBuf = new byte[4];
            byte[] idInd = new byte[4];
            byte[] officeBuf = new byte[30];
            byte[] officeLen = new byte[4];
            byte[] postBuf = new byte[30];
            byte[] postLen = new byte[4];
            byte[] targetBuf = new byte[30];
            byte[] targetLen = new byte[4];
            byte[] goalBuf = new byte[255];
            byte[] goalLen = new byte[4];
            byte[] companyBuf = new byte[30];
            byte[] companyLen = new byte[4];
            byte[] infoBuf = new byte[255];
            byte[] infoLen = new byte[4];
            byte[] phoneBuf = new byte[255];
            byte[] phoneLen = new byte[4];
            byte[] emailBuf = new byte[255];
            byte[] emailLen = new byte[4];
            byte[] addressBuf = new byte[255];
            byte[] addressLen = new byte[4];
            byte[] remarkBuf = new byte[255];
            byte[] remarkLen = new byte[4];
            // uid is an int, so formatting it straight into the condition yields a plain numeric
            // comparison.
            string Condition = string.Format(" where L_UID = {0}", uid);
            // This reads one tVisitor row with 11 bound columns: the key plus ten text fields. The
            // buffers here are one byte smaller than their counterparts in the list method.
            byte result = SocketManager.UDBClient.dbRecordRead("tVisitor", 11, Condition, "L_UID", UDBClient.DefColType.COL_LONG, idBuf, idBuf.Length, idInd, "C_Office", UDBClient.DefColType.COL_VCHAR, officeBuf, officeBuf.Length, officeLen, "C_Post", UDBClient.DefColType.COL_VCHAR, postBuf, postBuf.Length, postLen, "C_Target", UDBClient.DefColType.COL_CHAR, targetBuf, targetBuf.Length, targetLen, "C_Goal", UDBClient.DefColType.COL_CHAR, goalBuf, goalBuf.Length, goalLen, "C_Company", UDBClient.DefColType.COL_CHAR, companyBuf, companyBuf.Length, companyLen, "C_Info", UDBClient.DefColType.COL_CHAR, infoBuf, infoBuf.Length, infoLen, "C_Phone", UDBClient.DefColType.COL_CHAR, phoneBuf, phoneBuf.Length, phoneLen, "C_Email", UDBClient.DefColType.COL_CHAR, emailBuf, emailBuf.Length, emailLen, "C_Address", UDBClient.DefColType.COL_CHAR, addressBuf, addressBuf.Length, addressLen, "C_Remark", UDBClient.DefColType.COL_CHAR, remarkBuf, remarkBuf.Length, remarkLen);
            // Only code 0 builds a Visitor. RSP_ERROR is logged, and any other non-zero code
            // returns null without logging.
            if (result == 0)
            {
                visitor = new Visitor();
                // The ID comes from the row's L_UID column, not from the uid argument, although
                // the filter makes them equal.
                visitor.ID = BitConverter.ToInt32(idBuf, 0);
                visitor.Office = Common.GetString(officeBuf, 0, BitConverter.ToInt32(officeLen, 0));
                visitor.Post = Common.GetString(postBuf, 0, BitConverter.ToInt32(postLen, 0));
                visitor.Target = Common.GetString(targetBuf, 0, BitConverter.ToInt32(targetLen, 0));
                visitor.Goal = Common.GetString(goalBuf, 0, BitConverter.ToInt32(goalLen, 0));
                visitor.Company = Common.GetString(companyBuf, 0, BitConverter.ToInt32(companyLen, 0));
                visitor.Info = Common.GetString(infoBuf, 0, BitConverter.ToInt32(infoLen, 0));
                visitor.Phone = Common.GetString(phoneBuf, 0, BitConverter.ToInt32(phoneLen, 0));
                visitor.Email = Common.GetString(emailBuf, 0, BitConverter.ToInt32(emailLen, 0));
                visitor.Address = Common.GetString(addressBuf, 0, BitConverter.ToInt32(addressLen, 0));
                visitor.Remark = Common.GetString(remarkBuf, 0, BitConverter.ToInt32(remarkLen, 0));
            }
            else if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
                this.log.Error("[R:tVisitor] Fail to get Visitor Item.!!!");
            // The caller receives null both when no row matched and when the read failed.
            return visitor;
        }
    }
}
