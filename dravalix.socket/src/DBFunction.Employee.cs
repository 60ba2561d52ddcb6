/*
 * Reads employee and visitor records through a UDBClient connection into model objects. Each query
 * gives every column a value buffer and a 4-byte length buffer, and passes both to dbRecordRead or
 * dbFetchRead. After a success code, each text value is decoded by reading its length as a 32-bit
 * integer and converting that many bytes to a string. The employee methods return a single result,
 * or null or an empty string when the read does not succeed. The visitor listing walks a fetch
 * cursor with dbFetchGet, appends one User and one matching Visitor per row to the shared
 * SystemConfig lists, reports progress, and closes the cursor with dbFetchEnd.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dravalix.common;
using dravalix.socket.client;
using dravalix.datamodel;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        #region Employee
        /// <summary>
        /// Looks up one tEmploye row by L_UID and returns a filled Employee, or null when the read
        /// does not return RSP_OK. The ID is set from the argument rather than read back from the
        /// row.
        /// </summary>
        public Employee GetEmployee(int uid)
        {
            Employee emp = null;

            // Each column gets a value buffer sized to its capacity and a separate 4-byte buffer,
            // into which the read writes the byte length it actually returned. The two are passed
            // together and paired again when decoding.
            byte[] bIncludeDate = new byte[9]; byte[] lIncludeDate = new byte[4];
            byte[] bRetiredDate = new byte[9]; byte[] lRetiredDate = new byte[4];
            byte[] bOffice = new byte[31]; byte[] lOffice = new byte[4];
            byte[] bPost = new byte[31]; byte[] lPost = new byte[4];
            byte[] bStaff = new byte[31]; byte[] lStaff = new byte[4];
            byte[] bAuthority = new byte[5]; byte[] lAuthority = new byte[4];
            byte[] bWork = new byte[5]; byte[] lWork = new byte[4];
            byte[] bMeal = new byte[5]; byte[] lMeal = new byte[4];
            byte[] bMoney = new byte[5]; byte[] lMoney = new byte[4];
            byte[] bPhone = new byte[256]; byte[] lPhone = new byte[4];
            byte[] bEmail = new byte[256]; byte[] lEmail = new byte[4];
            byte[] bAddress = new byte[256]; byte[] lAddress = new byte[4];
            byte[] bRemark = new byte[256]; byte[] lRemark = new byte[4];

            // uid is an int, so the formatted filter holds only a number; for example, 42 gives "
            // where L_UID = 42".
            string sQuery = string.Format(" where L_UID = {0}", uid);

            // The count 13 must match the number of column groups that follow, each made of name,
            // type, buffer, capacity and length buffer. Adding or removing a column means updating
            // both the count and the list.
            byte rtn = SocketManager.UDBClient.dbRecordRead("tEmploye", 13,
                sQuery,
                "C_IncludeDate", UDBClient.DefColType.COL_VCHAR, bIncludeDate, bIncludeDate.Length, lIncludeDate,
                "C_RetiredDate", UDBClient.DefColType.COL_VCHAR, bRetiredDate, bRetiredDate.Length, lRetiredDate,
                "C_Office", UDBClient.DefColType.COL_VCHAR, bOffice, bOffice.Length, lOffice,
                "C_Post", UDBClient.DefColType.COL_VCHAR, bPost, bPost.Length, lPost,
                "C_Staff", UDBClient.DefColType.COL_VCHAR, bStaff, bStaff.Length, lStaff,
                "C_Authority", UDBClient.DefColType.COL_CHAR, bAuthority, bAuthority.Length, lAuthority,
                "C_Work", UDBClient.DefColType.COL_CHAR, bWork, bWork.Length, lWork,
                "C_Meal", UDBClient.DefColType.COL_CHAR, bMeal, bMeal.Length, lMeal,
                "C_Money", UDBClient.DefColType.COL_CHAR, bMoney, bMoney.Length, lMoney,
                "C_Phone", UDBClient.DefColType.COL_CHAR, bPhone, bPhone.Length, lPhone,
                "C_Email", UDBClient.DefColType.COL_CHAR, bEmail, bEmail.Length, lEmail,
                "C_Address", UDBClient.DefColType.COL_CHAR, bAddress, bAddress.Length, lAddress,
                "C_Remark", UDBClient.DefColType.COL_CHAR, bRemark, bRemark.Length, lRemark);


            // Fields are decoded only on RSP_OK. On any other code emp stays null and the buffer
            // contents are ignored.
            if (rtn == (byte)UDBClient.DefRsp.RSP_OK)
            {
                emp = new Employee();
                emp.ID = uid;
                // The length buffer holds the returned length. For example, if lIncludeDate
                // decodes to 8, IncludeDate is built from the first 8 of the 9 bytes in
                // bIncludeDate.
                emp.IncludeDate = Common.GetString(bIncludeDate, 0, BitConverter.ToInt32(lIncludeDate, 0));
                emp.RetiredDate = Common.GetString(bRetiredDate, 0, BitConverter.ToInt32(lRetiredDate, 0));
                emp.Office = Common.GetString(bOffice, 0, BitConverter.ToInt32(lOffice, 0));
                emp.Post = Common.GetString(bPost, 0, BitConverter.ToInt32(lPost, 0));
                emp.Staff = Common.GetString(bStaff, 0, BitConverter.ToInt32(lStaff, 0));
                // C_Authority and the columns after it are bound as COL_CHAR rather than
                // COL_VCHAR, but they decode the same way, by their reported length.
                emp.Authority = Common.GetString(bAuthority, 0, BitConverter.ToInt32(lAuthority, 0));
                emp.Work = Common.GetString(bWork, 0, BitConverter.ToInt32(lWork, 0));
                emp.Meal = Common.GetString(bMeal, 0, BitConverter.ToInt32(lMeal, 0));
                emp.Money = Common.GetString(bMoney, 0, BitConverter.ToInt32(lMoney, 0));
                emp.Phone = Common.GetString(bPhone, 0, BitConverter.ToInt32(lPhone, 0));
                emp.Email = Common.GetString(bEmail, 0, BitConverter.ToInt32(lEmail, 0));
                emp.Address = Common.GetString(bAddress, 0, BitConverter.ToInt32(lAddress, 0));
                emp.Remark = Common.GetString(bRemark, 0, BitConverter.ToInt32(lRemark, 0));
            }
            // Only RSP_NODATA is logged; other non-OK codes also lead to a null return but leave
            // no log entry.
            if (rtn == (byte)UDBClient.DefRsp.RSP_NODATA)
            {
                log.Error("[R:tEmploye] Fail to get Employe Item.!!!");
            }

            return emp;
        }

        /// <summary>
        /// Returns the employee's office code and name as "code : name", or an empty string when
        /// the read is not RSP_OK. The result comes from a left outer join of tEmploye with cOffice
        /// on the office code.
        /// </summary>
        public string GetEmployeeOffice(int uid)
        {
            byte[] bOffice = new byte[31]; byte[] lOffice = new byte[4];
            byte[] bOfficeNm = new byte[51]; byte[] lOfficeNm = new byte[4];
            // Columns are qualified with the a and b aliases declared in the table expression
            // passed to dbRecordRead, so the filter must use a.L_UID as well.
            string sQuery = string.Format(" where a.L_UID = {0}", uid);
            string rValue = "";

            byte rtn = SocketManager.UDBClient.dbRecordRead("tEmploye a left outer join cOffice b on (a.c_office = b.c_code) ", 2,
                sQuery,
                "b.C_Code", UDBClient.DefColType.COL_VCHAR, bOffice, bOffice.Length, lOffice,
                "b.C_Name", UDBClient.DefColType.COL_VCHAR, bOfficeNm, bOfficeNm.Length, lOfficeNm);

            if (rtn == (byte)UDBClient.DefRsp.RSP_OK)
            {
                // For example, a code of "10" and a name of "HQ" produce "10 : HQ".
                rValue = string.Format("{0} : {1}", Common.GetString(bOffice, 0, BitConverter.ToInt32(lOffice, 0)), Common.GetString(bOfficeNm, 0, BitConverter.ToInt32(lOfficeNm, 0)));
            }

            return rValue;
        }
        #endregion

        #region Visitor
        /// <summary>
        /// Runs the visitor listing on the shared SocketManager.UDBClient.
        /// </summary>
        public void GetVisitorList()
        {
            GetVisitorList(SocketManager.UDBClient);
        }

        /// <summary>
        /// Loads every visitor the logged-on manager may see by joining tUser and tVisitor, and
        /// appends the results to SystemConfig.UserInfo and SystemConfig.VisitorInfo. This method
        /// does not clear those lists first.
        /// </summary>
        public void GetVisitorList(UDBClient udbClient)
        {
            // Integer columns use a 4-byte value buffer that BitConverter.ToInt32 reads directly.
            // The paired length buffers with Static names are filled by the read but never
            // decoded.
            byte[] lUid = new byte[4]; byte[] lUidStatic = new byte[4];
            byte[] bUserName = new byte[65]; byte[] lUserName = new byte[4];
            byte[] bUnique = new byte[65]; byte[] lUnique = new byte[4];
            byte[] lUserType = new byte[4]; byte[] lUserTypeStatic = new byte[4];
            byte[] bRegDate = new byte[15]; byte[] lRegDate = new byte[4];
            byte[] lDateLimit = new byte[4]; byte[] lDateLimitStatic = new byte[4];
            byte[] bDateLimit = new byte[17]; byte[] lDateLimitDate = new byte[4];
            byte[] bAuthority = new byte[5]; byte[] lAuthority = new byte[4];
            byte[] lAuthValue = new byte[4]; byte[] lAuthValueStatic = new byte[4];
            byte[] bPassword = new byte[65]; byte[] lPassword = new byte[4];
            byte[] lIdentify = new byte[4]; byte[] lIdentifyStatic = new byte[4];
            byte[] lVerifyLevel = new byte[4]; byte[] lVerifyLevelStatic = new byte[4];
            byte[] bAccessGroup = new byte[5]; byte[] lAccessGroup = new byte[4];
            byte[] bPassBackList = new byte[5]; byte[] lPassBackList = new byte[4];
            byte[] lIsNotice = new byte[4]; byte[] lIsNoticeStatic = new byte[4];
            byte[] bUserMsg = new byte[129]; byte[] lUserMsg = new byte[4];
            byte[] lBlackList = new byte[4]; byte[] lBlackListStatic = new byte[4];
            byte[] bRemotePW = new byte[64]; byte[] lRemotePW = new byte[4];
            byte[] lLogonLocked = new byte[4]; byte[] lLogonLockedStatic = new byte[4];
            byte[] bNotice = new byte[129]; byte[] lNotice = new byte[4];
            byte[] lExceptPassback = new byte[4]; byte[] lExceptPassbackStatic = new byte[4];
            byte[] lPartition = new byte[4]; byte[] lPartitionStatic = new byte[4];
            byte[] lFaceIdentify = new byte[4]; byte[] lFaceIdentifyStatic = new byte[4];
            byte[] lIrisIdentify = new byte[4];

            // In these VoIP pairs the roles are reversed compared with the other columns. Going by
            // argument position, the bv arrays receive the integer values and the bOpt arrays the
            // lengths. For the login ID and SIP address, the b arrays hold the text and the bv
            // arrays the lengths.
            byte[] bvOptVoipUsed = new byte[4]; byte[] bOptVoipUsed = new byte[4];
            byte[] bvOptDooropen = new byte[4]; byte[] bOptDooropen = new byte[4];
            byte[] bvOptAutoanswer = new byte[4]; byte[] bOptAutoanswer = new byte[4];
            byte[] bvOptEnableMeta1 = new byte[4]; byte[] bOptEnableMeta1 = new byte[4];
            byte[] bvOptRingcount1 = new byte[4]; byte[] bOptRingcount1 = new byte[4];
            byte[] bOptLoginid1 = new byte[20]; byte[] bvOptLoginid1 = new byte[4];
            byte[] bSipaddr1 = new byte[36]; byte[] bvSipaddr1 = new byte[4];

            // These buffers hold the tVisitor side of the join; each is paired with a length
            // buffer that is used at decode time.
            byte[] bVisitorOffice = new byte[31]; byte[] lVisitorOffice = new byte[4];
            byte[] bVisitorPost = new byte[31]; byte[] lVisitorPost = new byte[4];
            byte[] bVisitorTarget = new byte[31]; byte[] lVisitorTarget = new byte[4];
            byte[] bVisitorGoal = new byte[256]; byte[] lVisitorGoal = new byte[4];
            byte[] bVisitorCompany = new byte[31]; byte[] lVisitorCompany = new byte[4];
            byte[] bVisitorInfo = new byte[256]; byte[] lvVisitorInfo = new byte[4];
            byte[] bVisitorPhone = new byte[256]; byte[] lVisitorPhone = new byte[4];
            byte[] bVisitroEmail = new byte[256]; byte[] lVisitorEmail = new byte[4];
            byte[] bVisitorAddress = new byte[256]; byte[] lVisitorAddress = new byte[4];
            byte[] bVisitorRemark = new byte[256]; byte[] lVisitorRemark = new byte[4];

            string sQuery = "";

            // The filter always joins tUser to tVisitor on a.L_ID = b.L_UID and keeps L_Type 1.
            // mgrScope then narrows it: 2 adds nothing, 1 limits rows to the manager's office, and
            // any other value limits them to the manager's post.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                sQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID", 1);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // Rows whose office equals Constant.ALL also pass. Single quotes in the logon
                // office are doubled so the value stays inside its quoted literal; for example,
                // a'b becomes a''b. A null office becomes an empty string.
                sQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Office = '{1}' or b.C_Office = '{2}') ", 1, Constant.ALL, (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
            }
            else
            {
                // Same pattern as the office branch, matched against the visitor's C_Post and the
                // logon post instead.
                sQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Post = '{1}' or b.C_Post = '{2}') ", 1, Constant.ALL, (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
            }

            // 사용자 전체수
            int cnt = 0;
            // The count uses the filter before the ordering is appended. cnt serves only as the
            // total passed to ReportProgress.
            udbClient.dbGetRecordCount("tUser a, tVisitor b", sQuery, ref cnt);

            sQuery = sQuery + " order by a.L_ID";

            // The count 39 must match the column groups listed. The buffers are bound once here
            // and each later dbFetchGet overwrites them with the next row, so every field must be
            // decoded before the next fetch.
            byte rtn = udbClient.dbFetchRead("tUser a, tVisitor b", 39, sQuery,
                "a.L_ID", UDBClient.DefColType.COL_LONG, lUid, lUid.Length, lUidStatic,
                "a.C_Name", UDBClient.DefColType.COL_VCHAR, bUserName, bUserName.Length, lUserName,
                "a.C_Unique", UDBClient.DefColType.COL_VCHAR, bUnique, bUnique.Length, lUnique,
                "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, bvOptVoipUsed, bvOptVoipUsed.Length, bOptVoipUsed,
                "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, bvOptDooropen, bvOptDooropen.Length, bOptDooropen,
                "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, bvOptAutoanswer, bvOptAutoanswer.Length, bOptAutoanswer,
                "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, bvOptEnableMeta1, bvOptEnableMeta1.Length, bOptEnableMeta1,
                "a.L_RingCount1", UDBClient.DefColType.COL_LONG, bvOptRingcount1, bvOptRingcount1.Length, bOptRingcount1,
                "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, bOptLoginid1, bOptLoginid1.Length, bvOptLoginid1,
                "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, bSipaddr1, bSipaddr1.Length, bvSipaddr1,
                "a.L_Type", UDBClient.DefColType.COL_LONG, lUserType, lUserType.Length, lUserTypeStatic,
                "a.C_Regdate", UDBClient.DefColType.COL_CHAR, bRegDate, bRegDate.Length, lRegDate,
                "a.L_OptDateLimit", UDBClient.DefColType.COL_LONG, lDateLimit, lDateLimit.Length, lDateLimitStatic,
                "a.C_DateLimit", UDBClient.DefColType.COL_CHAR, bDateLimit, bDateLimit.Length, lDateLimitDate,
                "a.L_AuthValue", UDBClient.DefColType.COL_LONG, lAuthValue, lAuthValue.Length, lAuthValueStatic,
                "a.C_Password", UDBClient.DefColType.COL_VCHAR, bPassword, bPassword.Length, lPassword,
                "a.L_Identify", UDBClient.DefColType.COL_LONG, lIdentify, lIdentify.Length, lIdentifyStatic,
                "a.L_VerifyLevel", UDBClient.DefColType.COL_LONG, lVerifyLevel, lVerifyLevel.Length, lVerifyLevelStatic,
                "a.C_AccessGroup", UDBClient.DefColType.COL_CHAR, bAccessGroup, bAccessGroup.Length, lAccessGroup,
                "a.C_PassbackStatus", UDBClient.DefColType.COL_CHAR, bPassBackList, bPassBackList.Length, lPassBackList,
                "a.L_IsNotice", UDBClient.DefColType.COL_LONG, lIsNotice, lIsNotice.Length, lIsNoticeStatic,
                "a.C_UserMessage", UDBClient.DefColType.COL_VCHAR, bUserMsg, bUserMsg.Length, lUserMsg,
                "a.L_Blacklist", UDBClient.DefColType.COL_LONG, lBlackList, lBlackList.Length, lBlackListStatic,
                "a.C_RemotePW", UDBClient.DefColType.COL_VCHAR, bRemotePW, bRemotePW.Length, lRemotePW,
                "a.L_LogonLocked", UDBClient.DefColType.COL_LONG, lLogonLocked, lLogonLocked.Length, lLogonLockedStatic,
                "a.C_Notice", UDBClient.DefColType.COL_VCHAR, bNotice, bNotice.Length, lNotice,
                "a.L_ExceptPassback", UDBClient.DefColType.COL_LONG, lExceptPassback, lExceptPassback.Length, lExceptPassbackStatic,
                "a.L_Partition", UDBClient.DefColType.COL_LONG, lPartition, lPartition.Length, lPartitionStatic,
                "a.L_FaceIdentify", UDBClient.DefColType.COL_LONG, lFaceIdentify, lFaceIdentify.Length, lFaceIdentifyStatic,
                "b.C_Office", UDBClient.DefColType.COL_VCHAR, bVisitorOffice, bVisitorOffice.Length, lVisitorOffice,
                "b.C_Post", UDBClient.DefColType.COL_VCHAR, bVisitorPost, bVisitorPost.Length, lVisitorPost,
                "b.C_Target", UDBClient.DefColType.COL_CHAR, bVisitorTarget, bVisitorTarget.Length, lVisitorTarget,
                "b.C_Goal", UDBClient.DefColType.COL_CHAR, bVisitorGoal, bVisitorGoal.Length, lVisitorGoal,
                "b.C_Company", UDBClient.DefColType.COL_CHAR, bVisitorCompany, bVisitorCompany.Length, lVisitorCompany,
                "b.C_Info", UDBClient.DefColType.COL_CHAR, bVisitorInfo, bVisitorInfo.Length, lvVisitorInfo,
                "b.C_Phone", UDBClient.DefColType.COL_CHAR, bVisitorPhone, bVisitorPhone.Length, lVisitorPhone,
                "b.C_Email", UDBClient.DefColType.COL_CHAR, bVisitroEmail, bVisitroEmail.Length, lVisitorEmail,
                "b.C_Address", UDBClient.DefColType.COL_CHAR, bVisitorAddress, bVisitorAddress.Length, lVisitorAddress,
                "b.C_Remark", UDBClient.DefColType.COL_CHAR, bVisitorRemark, bVisitorRemark.Length, lVisitorRemark);

            // The loop runs while the status is RSP_OK. The first status comes from dbFetchRead,
            // and each pass replaces it with the result of dbFetchGet, so the first non-OK fetch
            // ends the loop without creating objects.
            int nCount = 0;
            while (rtn == (byte)UDBClient.DefRsp.RSP_OK)
            {
                rtn = udbClient.dbFetchGet();
                if (rtn == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    // User Info
                    User user = new User();
                    // Integer columns are read straight from their value buffers, while text
                    // columns go through their length buffers as in GetEmployee.
                    user.ID = BitConverter.ToInt32(lUid, 0);
                    user.Name = Common.GetString(bUserName, 0, BitConverter.ToInt32(lUserName, 0));
                    user.Unique = Common.GetString(bUnique, 0, BitConverter.ToInt32(lUnique, 0));
                    user.Type = BitConverter.ToInt32(lUserType, 0);
                    user.RegDate = Common.GetString(bRegDate, 0, BitConverter.ToInt32(lRegDate, 0));
                    user.OptDateLimit = BitConverter.ToInt32(lDateLimit, 0);
                    user.DateLimit = Common.GetString(bDateLimit, 0, BitConverter.ToInt32(lDateLimitDate, 0));
                    user.AuthValue = BitConverter.ToInt32(lAuthValue, 0);
                    // Password and RemotePW are trimmed after decoding, unlike the other text
                    // fields.
                    user.Password = Common.GetString(bPassword, 0, BitConverter.ToInt32(lPassword, 0)).Trim();
                    user.Identify = BitConverter.ToInt32(lIdentify, 0);
                    user.VerifyLevel = BitConverter.ToInt32(lVerifyLevel, 0);
                    user.AccessGroup = Common.GetString(bAccessGroup, 0, BitConverter.ToInt32(lAccessGroup, 0));
                    user.PassbackStatus = Common.GetString(bPassBackList, 0, BitConverter.ToInt32(lPassBackList, 0));
                    user.IsNotice = BitConverter.ToInt32(lIsNotice, 0);
                    user.Blacklist = BitConverter.ToInt32(lBlackList, 0);
                    user.UserMessage = Common.GetString(bUserMsg, 0, BitConverter.ToInt32(lUserMsg, 0));
                    user.RemotePW = Common.GetString(bRemotePW, 0, BitConverter.ToInt32(lRemotePW, 0)).Trim();
                    user.LogonLocked = BitConverter.ToInt32(lLogonLocked, 0);
                    user.Notice = Common.GetString(bNotice, 0, BitConverter.ToInt32(lNotice, 0));
                    user.ExceptPassback = BitConverter.ToInt32(lExceptPassback, 0);
                    user.Partition = BitConverter.ToInt32(lPartition, 0);
                    user.FaceIdentify = BitConverter.ToInt32(lFaceIdentify, 0);
                    user.IrisIdentify = BitConverter.ToInt32(lIrisIdentify, 0);
                    user.UserVoip = new UserVoipInfo();
                    user.UserVoip.Voipused = BitConverter.ToInt32(bvOptVoipUsed, 0);
                    user.UserVoip.Dooropen = BitConverter.ToInt32(bvOptDooropen, 0);
                    user.UserVoip.Autoanswer = BitConverter.ToInt32(bvOptAutoanswer, 0);
                    user.UserVoip.EnableMeta1 = BitConverter.ToInt32(bvOptEnableMeta1, 0);
                    user.UserVoip.Ringcount1 = BitConverter.ToInt32(bvOptRingcount1, 0);
                    user.UserVoip.Loginid1 = Common.GetString(bOptLoginid1, 0, BitConverter.ToInt32(bvOptLoginid1, 0));
                    user.UserVoip.Sipaddr1 = Common.GetString(bSipaddr1, 0, BitConverter.ToInt32(bvSipaddr1, 0));

                    // Encrypt Mode
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        // The decrypt step runs only when encryptedUserinfo is 1. The 65-byte
                        // output buffer matches the size of the name, unique and password buffers.
                        byte[] tempInfo = new byte[65];

                        // Each field is decrypted into tempInfo and read back with the
                        // single-argument Common.GetString. Clearing the buffer afterwards means
                        // the next field starts from an all-zero buffer instead of the previous
                        // field's bytes.
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(tempInfo, user.Name);
                        user.Name = Common.GetString(tempInfo);
                        Array.Clear(tempInfo, 0, tempInfo.Length);

                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(tempInfo, user.Unique);
                        user.Unique = Common.GetString(tempInfo);
                        Array.Clear(tempInfo, 0, tempInfo.Length);

                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(tempInfo, user.Password);
                        user.Password = Common.GetString(tempInfo);
                        Array.Clear(tempInfo, 0, tempInfo.Length);

                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(tempInfo, user.RemotePW);
                        user.RemotePW = Common.GetString(tempInfo);
                    }
                    // 사용자 리스트에 추가
                    SystemConfig.UserInfo.Add(user);

                    // Visitor Info
                    Visitor vst = new Visitor();
                    // The Visitor takes the same ID as its User, and the two are appended in the
                    // same order. SystemConfig.UserInfo and SystemConfig.VisitorInfo therefore
                    // each receive one entry per row.
                    vst.ID = BitConverter.ToInt32(lUid, 0);
                    vst.Office = Common.GetString(bVisitorOffice, 0, BitConverter.ToInt32(lVisitorOffice, 0));
                    vst.Post = Common.GetString(bVisitorPost, 0, BitConverter.ToInt32(lVisitorPost, 0));
                    vst.Target = Common.GetString(bVisitorTarget, 0, BitConverter.ToInt32(lVisitorTarget, 0));
                    vst.Goal = Common.GetString(bVisitorGoal, 0, BitConverter.ToInt32(lVisitorGoal, 0));
                    vst.Company = Common.GetString(bVisitorCompany, 0, BitConverter.ToInt32(lVisitorCompany, 0));
                    vst.Info = Common.GetString(bVisitorInfo, 0, BitConverter.ToInt32(lvVisitorInfo, 0));
                    vst.Phone = Common.GetString(bVisitorPhone, 0, BitConverter.ToInt32(lVisitorPhone, 0));
                    vst.Email = Common.GetString(bVisitroEmail, 0, BitConverter.ToInt32(lVisitorEmail, 0));
                    vst.Address = Common.GetString(bVisitorAddress, 0, BitConverter.ToInt32(lVisitorAddress, 0));
                    vst.Remark = Common.GetString(bVisitorRemark, 0, BitConverter.ToInt32(lVisitorRemark, 0));
                    // 방문자 리스트에 추가
                    SystemConfig.VisitorInfo.Add(vst);

                    // nCount counts the rows added in this call. With cnt from the count query, a
                    // handler sees for example (3, 10) after the third of ten rows.
                    nCount++;
                    if (ReportProgress != null)
                    {
                        ReportProgress("TDS_VISITOR_INFO", nCount, cnt);
                    }
                }
            }

            // After the loop, rtn holds the status that ended it, and the error is written when
            // that status is RSP_NODATA.
            if (rtn == (byte)UDBClient.DefRsp.RSP_NODATA)
            {
                log.Error("[R:tUser] Fail to get User List.!!!");
            }

            // dbFetchEnd runs once the loop ends, whatever status ended it, including when
            // dbFetchRead itself did not return RSP_OK.
            udbClient.dbFetchEnd();
        }

        /// <summary>
        /// Forwards the given Users and Visitors collections to the overload that also takes a
        /// client, supplying the shared SocketManager.UDBClient.
        /// </summary>
        public void GetVisitorListEx(dravalix.datamodel.Users usrs, dravalix.datamodel.Visitors vsts)
        {
            GetVisitorListEx(usrs, vsts, SocketManager.UDBClient);
        }
        #endregion
    }

}
