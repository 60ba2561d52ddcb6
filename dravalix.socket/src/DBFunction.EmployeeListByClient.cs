/*
 * Loads every user of type 0 that the logged-on manager may see into the given Users and Employees
 * lists, one Employee per User with the same ID. Users come from tUser, left-joined with employee,
 * finger, face, iris and card-count data, and are read in pages ordered by user ID. Each pass
 * builds a WHERE clause from the manager's scope and the next ID, then binds all 51 columns to
 * reusable byte buffers with dbFetchRead. It pulls rows with dbFetchGet until a non-zero result
 * and closes the pass with dbFetchEnd. Each row becomes a User and an Employee, with some text
 * optionally decrypted, biometric counts read and progress reported.
 */
using System;
using System.Text;

using dravalix.datamodel;
using dravalix.socket.client;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.datamodel.log;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.socket
{
	/// <summary>
	/// DB 관리 메소드 (TCP)
	/// </summary>
	public partial class DBFunction
	{
        #region tUser, tEmploye
        /// <summary>
        /// tUser, tEmploye 조회
        /// </summary>
        public void GetEmployeeListEx(dravalix.datamodel.Users usrs, dravalix.datamodel.Employees emps, UDBClient udbClient)
        {
            // A null list is replaced by a new one so the Add calls below do not throw.
            if (usrs == null){ usrs = new Users(); }
            if (emps == null){ emps = new Employees(); }

            // Each bound column has a data buffer sized to the most it can take and a 4-byte
            // buffer that the fetch fills with the row's byte length, read below with
            // BitConverter.ToInt32. The buffers are allocated once and reused for every row of
            // every page, so whatever a fetch does not overwrite carries over to the next row.
            byte[] c_UserId = new byte[4];
            byte[] C_Name = new byte[65];
            byte[] C_NameLen = new byte[4];
            byte[] C_Unique = new byte[65];
            byte[] C_UniqueLen = new byte[4];
            byte[] L_Type = new byte[4];
            byte[] L_TypeLen = new byte[4];
            byte[] C_Regdate = new byte[15];
            byte[] C_RegdateLen = new byte[4];
            byte[] L_OptDateLimit = new byte[4];
            byte[] L_OptDateLimitLen = new byte[4];
            byte[] C_DateLimit = new byte[17];
            byte[] C_DateLimitLen = new byte[4];
            byte[] C_AccessGroup = new byte[5];
            byte[] C_AccessGroupLen = new byte[4];
            byte[] L_AccessType = new byte[4];
            byte[] L_AccessTypeLen = new byte[4];
            byte[] C_Password = new byte[65];
            byte[] C_PasswordLen = new byte[4];
            byte[] L_Identify = new byte[4];
            byte[] L_IdentifyLen = new byte[4];
            byte[] L_VerifyLevel = new byte[4];
            byte[] L_VerifyLevelLen = new byte[4];
            byte[] C_PassbackStatus = new byte[5];
            byte[] C_PassbackStatusLen = new byte[4];
            byte[] C_Notice = new byte[129];
            byte[] C_NoticeLen = new byte[4];
            byte[] L_IsNotice = new byte[4];
            byte[] L_IsNoticeLen = new byte[4];
            byte[] C_UserMessage = new byte[129];
            byte[] C_UserMessageLen = new byte[4];
            byte[] L_Blacklist = new byte[4];
            byte[] L_BlacklistLen = new byte[4];
            byte[] C_RemotePW = new byte[64];
            byte[] C_RemotePWLen = new byte[4];
            byte[] L_LogonLocked = new byte[4];
            byte[] L_LogonLockedLen = new byte[4];
            byte[] L_ExceptPassback = new byte[4];
            byte[] L_ExceptPassbackLen = new byte[4];
            byte[] L_Partition = new byte[4];
            byte[] L_PartitionLen = new byte[4];
            byte[] L_isWideChar = new byte[4];
            // The finger template arrives as text in this buffer; its length buffer decides
            // whether the finger block below runs, and both are zeroed after use.
            byte[] B_Fp_Template = new byte[20001];
            byte[] B_Fp_TemplateLen = new byte[4];
            byte[] b_Voipused = new byte[4];
            byte[] b_VoipusedLen = new byte[4];
            byte[] b_dooropen = new byte[4];
            byte[] b_dooropenLen = new byte[4];
            byte[] b_autoanswer = new byte[4];
            byte[] b_autoanswerLen = new byte[4];
            byte[] b_EnableMeta1 = new byte[4];
            byte[] b_EnableMeta1Len = new byte[4];
            byte[] b_Ringcount1 = new byte[4];
            byte[] b_Ringcount1Len = new byte[4];
            byte[] C_LoginID1 = new byte[20];
            byte[] C_LoginID1Len = new byte[4];
            byte[] C_SipAddr1 = new byte[36];
            byte[] C_SipAddr1Len = new byte[4];
            byte[] L_FaceIdentify = new byte[4];
            byte[] L_FaceIdentifyLen = new byte[4];
            byte[] L_IrisIdentify = new byte[4];
            byte[] L_IrisIdentifyLen = new byte[4];
            byte[] i_CardNum = new byte[4];
            // Face and iris blobs get 80000 bytes each. Only the four bytes at offset 8 are read
            // below, and both buffers are zeroed after each use.
            byte[] B_Face = new byte[80000];
            byte[] B_FaceLen = new byte[4];
            byte[] B_Iris = new byte[80000];
            byte[] B_IrisLen = new byte[4];
            byte[] C_IncludeDate = new byte[9];
            byte[] C_IncludeDateLen = new byte[4];
            byte[] C_RetiredDate = new byte[9];
            byte[] C_RetiredDateLen = new byte[4];
            byte[] C_Office = new byte[31];
            byte[] C_OfficeLen = new byte[4];
            byte[] C_Post = new byte[31];
            byte[] C_PostLen = new byte[4];
            byte[] C_Staff = new byte[31];
            byte[] C_StaffLen = new byte[4];
            byte[] C_Authority = new byte[5];
            byte[] C_AuthorityLen = new byte[4];
            byte[] C_Work = new byte[5];
            byte[] C_WorkLen = new byte[4];
            byte[] C_Meal = new byte[5];
            byte[] C_MealLen = new byte[4];
            byte[] C_Money = new byte[5];
            byte[] C_MoneyLen = new byte[4];
            byte[] C_Phone = new byte[256];
            byte[] C_PhoneLen = new byte[4];
            byte[] C_Email = new byte[256];
            byte[] C_EmailLen = new byte[4];
            byte[] C_Address = new byte[256];
            byte[] C_AddressLen = new byte[4];
            byte[] C_Remark = new byte[256];
            byte[] C_RemarkLen = new byte[4];
            byte[] B_DuressFinger = new byte[10];
            byte[] B_DuressFingerLen = new byte[4];
            byte[] L_AuthValue = new byte[4];
            byte[] L_AuthValueLen = new byte[4];
            byte[] L_RegServer = new byte[4];
            byte[] L_RegServerLen = new byte[4];
            // Shared length target for the ID, L_isWideChar and CardNum columns, whose reported
            // lengths are never read.
            byte[] dummyLen = new byte[4];

            // Paging state. nextUserID is the lower ID bound of the next page, and 0 ends the
            // loop. nGet counts rows fetched in the current page. nTotal holds the record count
            // for progress reports, and 0 means it has not been fetched yet. nStep counts rows
            // across all pages. Starting at 1 means IDs below 1 are never selected.
            int nextUserID = 1;
            int nGet = 0;
            int nTotal = 0;
            int nStep = 0;
            while (nextUserID > 0)
			{
                nGet = 0;

                // strWhere selects the page and is passed to dbFetchRead. strWhereType applies the
                // same scope filter without the ID bound and is used only for the total count.
                string strWhere = "";
                string strWhereType = "";
                string strTopBottom = "";
                string strSelectCount = "";

                // Office and post are spliced into SQL string literals, so single quotes are
                // doubled. A name such as O'Neil becomes O''Neil, and a null value becomes an
                // empty literal.
                string office = (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''");
                string post = (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''");

                // mgrScope 2 applies no office or post filter. mgrScope 1 keeps rows whose
                // employee office is the logged-on office or the literal "****". Any other value
                // also requires the post to match the logged-on post or "****".
                if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                {
                    strWhere = string.Format(" where a.L_Type = {0} and a.l_ID >= {1}", 0, nextUserID);
                    // The count query lists tUser and tEmploye as a plain join, so the join
                    // condition a.L_ID = b.L_UID has to be written into this WHERE text.
                    strWhereType = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID ", 0);
                }
                else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                {
                    strWhere = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') and a.l_ID >= {3} ",
                        0, "****", office, nextUserID);
                    strWhereType = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') ",
                        0, "****", office);
                }
                else
                {
                    strWhere = string.Format(" where a.L_Type = {0} and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') and a.l_ID >= {5} ",
                        0, "****", office,
                        "****", post, nextUserID);
                    strWhereType = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') ",
                        0, "****", office, "****", post);
                }

                // The total is fetched only once, on the first pass, because nTotal stays non-zero
                // afterwards. If the count is 0 it is queried again on each pass.
                if (nTotal == 0)
                {
                    udbClient.dbGetRecordCount("tUser a, tEmploye b", strWhereType, ref nTotal);
                }

                // The database type comes from SocketManager.UDBClient, not from the udbClient
                // argument. Type 3 orders without a row cap, so the whole result arrives in one
                // pass. Type 4 appends LIMIT 0, 100. Any other type caps the page by putting "top
                // 100" in front of the first selected column, which is why strSelectCount is the
                // first column expression.
                if (SocketManager.UDBClient.dbType == 3)
                {
                    strWhere += " order by a.L_ID";
                    strSelectCount = string.Format("a.L_ID");
                }
                else if (SocketManager.UDBClient.dbType == 4)
                {
                    strWhere += "  order by a.L_ID LIMIT 0, 100";
                    strSelectCount = string.Format("a.L_ID");
                }
                else
                {
                    strWhere += " order by a.L_ID";
                    strSelectCount = string.Format("top 100 a.L_ID");
                }

                // Each five-item group is column expression, column type, target buffer, buffer
                // size and length buffer, and 51 is the number of groups. The left outer joins
                // keep users that have no employee, finger, face, iris or card rows; their columns
                // come back NULL. The e subquery counts iUserCard rows per user.
                byte nRet = udbClient.dbFetchRead("((((tuser a left outer join tEmploye b on a.L_ID=b.L_UID) left outer join iUserFinger c on a.L_ID = c.L_UID) left outer join iUserFace d on a.L_ID=d.L_UID) left outer join iUserIris f on a.L_ID=f.L_UID) left outer join (select  L_UID,count(*) as CardNum from iUserCard Group by L_UID) e on a.L_ID=e.L_UID ", 51,
                  strWhere,
                 new object[] {
                    strSelectCount, UDBClient.DefColType.COL_LONG, c_UserId,c_UserId.Length, dummyLen,
                    "a.C_Name", UDBClient.DefColType.COL_VCHAR, C_Name,C_Name.Length, C_NameLen,
                    "a.C_Unique", UDBClient.DefColType.COL_VCHAR, C_Unique,C_Unique.Length, C_UniqueLen,
                    "a.L_VOIPUsed", UDBClient.DefColType.COL_LONG, b_Voipused,b_Voipused.Length, b_VoipusedLen,
                    "a.L_DoorOpen", UDBClient.DefColType.COL_LONG, b_dooropen,b_dooropen.Length, b_dooropenLen,
                    "a.L_AutoAnswer", UDBClient.DefColType.COL_LONG, b_autoanswer,b_autoanswer.Length, b_autoanswerLen,
                    "a.L_EnableMeta1", UDBClient.DefColType.COL_LONG, b_EnableMeta1,b_EnableMeta1.Length, b_EnableMeta1Len,
                    "a.L_RingCount1", UDBClient.DefColType.COL_LONG, b_Ringcount1,b_Ringcount1.Length, b_Ringcount1Len,
                    "a.C_LoginID1", UDBClient.DefColType.COL_VCHAR, C_LoginID1,C_LoginID1.Length, C_LoginID1Len,
                    "a.C_SipAddr1", UDBClient.DefColType.COL_VCHAR, C_SipAddr1,C_SipAddr1.Length, C_SipAddr1Len,
                    "a.L_Type", UDBClient.DefColType.COL_LONG, L_Type,L_Type.Length, L_TypeLen,
                    "a.C_Regdate", UDBClient.DefColType.COL_CHAR, C_Regdate,C_Regdate.Length, C_RegdateLen,
                    "a.L_OptDateLimit", UDBClient.DefColType.COL_LONG, L_OptDateLimit,L_OptDateLimit.Length, L_OptDateLimitLen,
                    "a.C_DateLimit",UDBClient.DefColType.COL_CHAR, C_DateLimit,C_DateLimit.Length, C_DateLimitLen,
                    "a.L_AccessType",UDBClient.DefColType.COL_LONG, L_AccessType,L_AccessType.Length, L_AccessTypeLen,
                    "a.C_Password",UDBClient.DefColType.COL_VCHAR, C_Password,C_Password.Length, C_PasswordLen,
                    "a.L_Identify",UDBClient.DefColType.COL_LONG, L_Identify,L_Identify.Length, L_IdentifyLen,
                    "a.L_VerifyLevel",UDBClient.DefColType.COL_LONG, L_VerifyLevel,L_VerifyLevel.Length, L_VerifyLevelLen,
                    "a.C_AccessGroup",UDBClient.DefColType.COL_CHAR, C_AccessGroup,C_AccessGroup.Length, C_AccessGroupLen,
                    "a.C_PassbackStatus",UDBClient.DefColType.COL_CHAR, C_PassbackStatus,C_PassbackStatus.Length, C_PassbackStatusLen,
                    "a.L_IsNotice",UDBClient.DefColType.COL_LONG, L_IsNotice,L_IsNotice.Length, L_IsNoticeLen,
                    "a.C_UserMessage",UDBClient.DefColType.COL_VCHAR, C_UserMessage,C_UserMessage.Length, C_UserMessageLen,
                    "a.L_Blacklist",UDBClient.DefColType.COL_LONG, L_Blacklist,L_Blacklist.Length, L_BlacklistLen,
                    "a.C_RemotePW",UDBClient.DefColType.COL_VCHAR, C_RemotePW,C_RemotePW.Length, C_RemotePWLen,
                    "a.L_LogonLocked",UDBClient.DefColType.COL_LONG, L_LogonLocked,L_LogonLocked.Length, L_LogonLockedLen,
                    "a.C_Notice",UDBClient.DefColType.COL_VCHAR, C_Notice,C_Notice.Length, C_NoticeLen,
                    "a.L_ExceptPassback",UDBClient.DefColType.COL_LONG, L_ExceptPassback,L_ExceptPassback.Length, L_ExceptPassbackLen,
                    "a.L_Partition",UDBClient.DefColType.COL_LONG, L_Partition,L_Partition.Length, L_PartitionLen,
                    "a.L_FaceIdentify",UDBClient.DefColType.COL_LONG, L_FaceIdentify,L_FaceIdentify.Length, L_FaceIdentifyLen,
                    "a.L_IrisIdentify",UDBClient.DefColType.COL_LONG, L_IrisIdentify,L_IrisIdentify.Length, L_IrisIdentifyLen,
                    "a.B_DuressFinger",UDBClient.DefColType.COL_LVBINARY, B_DuressFinger,B_DuressFinger.Length, B_DuressFingerLen,
                    "a.L_AuthValue",UDBClient.DefColType.COL_LONG, L_AuthValue,L_AuthValue.Length, L_AuthValueLen,
                    "a.L_RegServer",UDBClient.DefColType.COL_LONG, L_RegServer,L_RegServer.Length, L_RegServerLen,
                    "b.C_IncludeDate",UDBClient.DefColType.COL_VCHAR, C_IncludeDate,C_IncludeDate.Length, C_IncludeDateLen,
                    "b.C_RetiredDate",UDBClient.DefColType.COL_VCHAR, C_RetiredDate,C_RetiredDate.Length, C_RetiredDateLen,
                    "b.C_Office",UDBClient.DefColType.COL_VCHAR, C_Office,C_Office.Length, C_OfficeLen,
                    "b.C_Post",UDBClient.DefColType.COL_VCHAR, C_Post,C_Post.Length, C_PostLen,
                    "b.C_Staff",UDBClient.DefColType.COL_VCHAR, C_Staff,C_Staff.Length, C_StaffLen,
                    "b.C_Authority",UDBClient.DefColType.COL_CHAR, C_Authority,C_Authority.Length, C_AuthorityLen,
                    "b.C_Work",UDBClient.DefColType.COL_CHAR, C_Work,C_Work.Length, C_WorkLen,
                    "b.C_Meal",UDBClient.DefColType.COL_CHAR, C_Meal,C_Meal.Length, C_MealLen,
                    "b.C_Money",UDBClient.DefColType.COL_CHAR, C_Money,C_Money.Length, C_MoneyLen,
                    "b.C_Phone",UDBClient.DefColType.COL_CHAR, C_Phone,C_Phone.Length, C_PhoneLen,
                    "b.C_Email",UDBClient.DefColType.COL_CHAR, C_Email,C_Email.Length, C_EmailLen,
                    "b.C_Address",UDBClient.DefColType.COL_CHAR, C_Address,C_Address.Length, C_AddressLen,
                    "b.C_Remark",UDBClient.DefColType.COL_CHAR, C_Remark,C_Remark.Length, C_RemarkLen,
                    "c.L_isWideChar",UDBClient.DefColType.COL_LONG, L_isWideChar,L_isWideChar.Length, dummyLen,
                    "c.B_textFIR",UDBClient.DefColType.COL_LVBINARY, B_Fp_Template,B_Fp_Template.Length, B_Fp_TemplateLen,
                    "d.B_Face",UDBClient.DefColType.COL_LVBINARY, B_Face,B_Face.Length, B_FaceLen,
                    "f.B_Iris",UDBClient.DefColType.COL_LVBINARY, B_Iris,B_Iris.Length, B_IrisLen,
                    "e.CardNum",UDBClient.DefColType.COL_LONG, i_CardNum,i_CardNum.Length, dummyLen,
                });

				// A result of 0 means the fetch succeeded, so the loop runs until dbFetchGet
				// reports end of data or an error.
				while (nRet == 0)
				{
                    //카드 정보가 없으면 이전에 조회한 카드 갯수로 설정됨.
                    System.Array.Clear(L_RegServer, 0, L_RegServer.Length);
                    // A NULL column leaves its bound buffer unchanged. These are cleared before
                    // every fetch so that a user with no card, RegServer, duress finger or
                    // employee row reads 0 or empty instead of the previous row's value.
                    System.Array.Clear(i_CardNum, 0, i_CardNum.Length);
                    // Only the length buffers of the employee columns are zeroed. Each employee
                    // string below is built from its first Len bytes, so a zero length keeps the
                    // previous row's text out of the result.
                    System.Array.Clear(B_DuressFinger, 0, B_DuressFinger.Length);
                    foreach (byte[] empLen in new byte[][] { C_IncludeDateLen, C_RetiredDateLen, C_OfficeLen, C_PostLen, C_StaffLen, C_AuthorityLen, C_WorkLen, C_MealLen, C_MoneyLen, C_PhoneLen, C_EmailLen, C_AddressLen, C_RemarkLen })
                        System.Array.Clear(empLen, 0, empLen.Length);

                    // Copies the next row into the bound buffers, overwriting only the columns
                    // that are not NULL.
                    nRet = udbClient.dbFetchGet();
					if (nRet == 0)
					{
                        User newUser = new User();
                        // nextUserID follows every row, so after the page it holds the last ID
                        // fetched, and that ID becomes the lower bound of the next page.
                        newUser.ID = nextUserID = BitConverter.ToInt32(c_UserId, 0);
                        newUser.Name = Common.GetString(C_Name, 0, BitConverter.ToInt32(C_NameLen, 0));
                        newUser.Unique = Common.GetString(C_Unique, 0, BitConverter.ToInt32(C_UniqueLen, 0));
                        newUser.Type = BitConverter.ToInt32(L_Type, 0);
                        newUser.RegDate = Common.GetString(C_Regdate, 0, BitConverter.ToInt32(C_RegdateLen, 0));
                        newUser.OptDateLimit = BitConverter.ToInt32(L_OptDateLimit, 0);
                        newUser.DateLimit = Common.GetString(C_DateLimit, 0, BitConverter.ToInt32(C_DateLimitLen, 0));
                        newUser.AccessType = BitConverter.ToInt32(L_AccessType, 0);
                        // Password and RemotePW are trimmed, unlike the other strings, before any
                        // decryption.
                        newUser.Password = Common.GetString(C_Password, 0, BitConverter.ToInt32(C_PasswordLen, 0)).Trim();
                        newUser.Identify = BitConverter.ToInt32(L_Identify, 0);
                        newUser.VerifyLevel = BitConverter.ToInt32(L_VerifyLevel, 0);
                        newUser.AccessGroup = Common.GetString(C_AccessGroup, 0, BitConverter.ToInt32(C_AccessGroupLen, 0));
                        newUser.PassbackStatus = Common.GetString(C_PassbackStatus, 0, BitConverter.ToInt32(C_PassbackStatusLen, 0));
                        newUser.IsNotice = BitConverter.ToInt32(L_IsNotice, 0);
                        newUser.Blacklist = BitConverter.ToInt32(L_Blacklist, 0);
                        newUser.UserMessage = Common.GetString(C_UserMessage, 0, BitConverter.ToInt32(C_UserMessageLen, 0));
                        newUser.RemotePW = Common.GetString(C_RemotePW, 0, BitConverter.ToInt32(C_RemotePWLen, 0)).Trim();
                        newUser.LogonLocked = BitConverter.ToInt32(L_LogonLocked, 0);
                        newUser.Notice = Common.GetString(C_Notice, 0, BitConverter.ToInt32(C_NoticeLen, 0));
                        newUser.ExceptPassback = BitConverter.ToInt32(L_ExceptPassback, 0);
                        newUser.Partition = BitConverter.ToInt32(L_Partition, 0);
                        newUser.FaceIdentify = BitConverter.ToInt32(L_FaceIdentify, 0);
                        newUser.IrisIdentify = BitConverter.ToInt32(L_IrisIdentify, 0);
                        // Cloned because B_DuressFinger is cleared and refilled for the next row.
                        // Storing the buffer itself would leave every user sharing one array.
                        newUser.DuressFinger = (byte[])B_DuressFinger.Clone();
                        newUser.UserVoip = new UserVoipInfo();
                        newUser.UserVoip.Voipused = BitConverter.ToInt32(b_Voipused, 0);
                        newUser.UserVoip.Dooropen = BitConverter.ToInt32(b_dooropen, 0);
                        newUser.UserVoip.Autoanswer = BitConverter.ToInt32(b_autoanswer, 0);
                        newUser.UserVoip.EnableMeta1 = BitConverter.ToInt32(b_EnableMeta1, 0);
                        newUser.UserVoip.Ringcount1 = BitConverter.ToInt32(b_Ringcount1, 0);
                        newUser.UserVoip.Loginid1 = Common.GetString(C_LoginID1, 0, BitConverter.ToInt32(C_LoginID1Len, 0));
                        newUser.UserVoip.Sipaddr1 = Common.GetString(C_SipAddr1, 0, BitConverter.ToInt32(C_SipAddr1Len, 0));
                        newUser.AuthValue = BitConverter.ToInt32(L_AuthValue, 0);
                        newUser.RegServer = BitConverter.ToInt32(L_RegServer, 0);
                        newUser.CardCount = BitConverter.ToInt32(i_CardNum, 0);

                        // When encryptedUserinfo is 1, Name, Unique, Password and RemotePW hold
                        // ciphertext as text. Each is decrypted into a 65-byte buffer, turned into
                        // a string and stripped of NUL characters.
                        if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            byte[] tempBytes = new byte[65];

                            Seed256.RNativeAPI_DecrytoString(tempBytes, newUser.Name);

                            newUser.Name = Common.GetString(tempBytes);
                            newUser.Name = newUser.Name.Replace("\0", "");

                            // The buffer is zeroed between fields so that a shorter plaintext does
                            // not keep trailing bytes from the field before it.
                            System.Array.Clear(tempBytes, 0, tempBytes.Length);

                            Seed256.RNativeAPI_DecrytoString(tempBytes, newUser.Unique);

                            newUser.Unique = Common.GetString(tempBytes);
                            newUser.Unique = newUser.Unique.Replace("\0", "");

                            System.Array.Clear(tempBytes, 0, tempBytes.Length);

                            Seed256.RNativeAPI_DecrytoString(tempBytes, newUser.Password);

                            newUser.Password = Common.GetString(tempBytes);
                            newUser.Password = newUser.Password.Replace("\0", "");

                            System.Array.Clear(tempBytes, 0, tempBytes.Length);

                            Seed256.RNativeAPI_DecrytoString(tempBytes, newUser.RemotePW);

                            newUser.RemotePW = Common.GetString(tempBytes);
                            newUser.RemotePW = newUser.RemotePW.Replace("\0", "");
                        }

                        Employee newEmp = new Employee();
                        // The employee shares the user's ID. A user without an employee row gets
                        // empty employee fields, because their length buffers were zeroed before
                        // the fetch.
                        newEmp.ID = BitConverter.ToInt32(c_UserId, 0);
                        newEmp.IncludeDate = Common.GetString(C_IncludeDate, 0, BitConverter.ToInt32(C_IncludeDateLen, 0));
                        newEmp.RetiredDate = Common.GetString(C_RetiredDate, 0, BitConverter.ToInt32(C_RetiredDateLen, 0));
                        newEmp.Office = Common.GetString(C_Office, 0, BitConverter.ToInt32(C_OfficeLen, 0));
                        newEmp.Post = Common.GetString(C_Post, 0, BitConverter.ToInt32(C_PostLen, 0));
                        newEmp.Staff = Common.GetString(C_Staff, 0, BitConverter.ToInt32(C_StaffLen, 0));
                        newEmp.Authority = Common.GetString(C_Authority, 0, BitConverter.ToInt32(C_AuthorityLen, 0));
                        newEmp.Work = Common.GetString(C_Work, 0, BitConverter.ToInt32(C_WorkLen, 0));
                        newEmp.Meal = Common.GetString(C_Meal, 0, BitConverter.ToInt32(C_MealLen, 0));
                        newEmp.Money = Common.GetString(C_Money, 0, BitConverter.ToInt32(C_MoneyLen, 0));
                        newEmp.Phone = Common.GetString(C_Phone, 0, BitConverter.ToInt32(C_PhoneLen, 0));
                        newEmp.Email = Common.GetString(C_Email, 0, BitConverter.ToInt32(C_EmailLen, 0));
                        newEmp.Address = Common.GetString(C_Address, 0, BitConverter.ToInt32(C_AddressLen, 0));
                        newEmp.Remark = Common.GetString(C_Remark, 0, BitConverter.ToInt32(C_RemarkLen, 0));

                        // The finger count is derived, not stored. The text FIR is wrapped as
                        // TEXTENCODE input and converted with FIRToTemplate, and FingerNum of the
                        // export result becomes FingerCount. Without a template the count stays 0.
                        newUser.FingerCount = 0;
                        if (BitConverter.ToInt32(B_Fp_TemplateLen, 0) > 0)
                        {
                            string TextFIR_Str = Common.GetString(B_Fp_Template, 0, BitConverter.ToInt32(B_Fp_TemplateLen, 0));

                            UCBioAPI.Type.FIR_TEXTENCODE impFirText = new UCBioAPI.Type.FIR_TEXTENCODE();
                            impFirText.IsWideChar = false;
                            impFirText.TextFIR = TextFIR_Str;

                            UCBioAPI.Type.INPUT_FIR inputFir = new UCBioAPI.Type.INPUT_FIR();
                            inputFir.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                            inputFir.InputFIR.TextFIR = impFirText;

                            UCBioAPI.Export.EXPORT_DATA expData = new UCBioAPI.Export.EXPORT_DATA();

                            UCBioAPI.Export exportText = new UCBioAPI.Export(Global.ucBioAPI);

                            UCBioAPI.Type.TEMPLATE_TYPE templateType = new UCBioAPI.Type.TEMPLATE_TYPE();
                            // TemplateFormat 0 selects ISO, 1 ANSI and 2 the third template type.
                            // Any other value falls back to ISO, so the conversion always gets a
                            // defined type.
                            if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 0) 
                            { 
                                templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISO; 
                            }
                            else if (SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 1) 
                            { 
                                templateType = UCBioAPI.Type.TEMPLATE_TYPE.ANSI; 
                            }
                            else if(SystemConfig.ServerConfig.FingerPrint.TemplateFormat == 2)
                            { 
                                templateType = UCBioAPI.Type.TEMPLATE_TYPE.SUPREMA; 
                            }
                            else 
                            { 
                                templateType = UCBioAPI.Type.TEMPLATE_TYPE.ISO; 
                            }
                            
                            exportText.FIRToTemplate(inputFir, out expData, templateType);

                            newUser.FingerCount = expData.FingerNum;

                            // With InitFastSearch enabled, listing users also registers each
                            // fingerprint in the global fast-search index under the user's ID. The
                            // FP_INFO output is not used.
                            if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                            {
                                UCBioAPI.FastSearch.FP_INFO[] faceInfo;
                                Global.BioAPI_fastSearch.AddFIR(inputFir, (uint)newUser.ID, out faceInfo);
                            }

                            // The template and its length are zeroed after use rather than before
                            // the fetch. A later user with a NULL finger column then reads length
                            // 0 and skips this block.
                            System.Array.Clear(B_Fp_Template, 0, B_Fp_Template.Length);
                            System.Array.Clear(B_Fp_TemplateLen, 0, B_Fp_TemplateLen.Length);
                        }

                        newUser.FaceCount = 0;
                        // The face count is the Int32 at byte offset 8 of the face blob. For
                        // example, blob bytes 8 to 11 of 02 00 00 00 give FaceCount 2 on a
                        // little-endian platform.
                        if (BitConverter.ToInt32(B_FaceLen, 0) > 0)
                        {
                            byte[] faceCountBuff = new byte[4];
                            Common.memcpy(faceCountBuff, 0, B_Face, 8, 4);
                            newUser.FaceCount = BitConverter.ToInt32(faceCountBuff, 0);

                            // Zeroed for the same reason as the finger template, so a later user
                            // without face data reads length 0.
                            System.Array.Clear(B_Face, 0, B_Face.Length);
                            System.Array.Clear(B_FaceLen, 0, B_FaceLen.Length);
                        }

                        newUser.IrisCount = 0;
                        // The iris count is read from offset 8 of the iris blob in the same way as
                        // the face count.
                        if (BitConverter.ToInt32(B_IrisLen, 0) > 0)
                        {
                            byte[] irisCountBuff = new byte[4];
                            Common.memcpy(irisCountBuff, 0, B_Iris, 8, 4);
                            newUser.IrisCount = BitConverter.ToInt32(irisCountBuff, 0);

                            // Zeroed so a later user without iris data reads length 0.
                            System.Array.Clear(B_Iris, 0, B_Iris.Length);
                            System.Array.Clear(B_IrisLen, 0, B_IrisLen.Length);
                        }

                        // nStep and nGet also count the row that is not stored at a page boundary.
                        // The ID bound is inclusive, so that row is fetched again on the next page
                        // and counted on both passes.
                        nStep++;
                        nGet++;

                        // Type 3 has no row cap, so every row is stored. Otherwise only rows 1 to
                        // 99 of a page are stored. For example, a page returning IDs 1 to 100
                        // stores IDs 1 to 99 and leaves nextUserID at 100, and the next page (ID
                        // >= 100) fetches and stores ID 100 as its first row. Nothing is lost and
                        // nothing is stored twice.
                        if (SocketManager.UDBClient.dbType == 3)
                        {
                            usrs.Add(newUser);
                            emps.Add(newEmp);
                        }
                        else if (nGet < 100)
                        {
                            usrs.Add(newUser);
                            emps.Add(newEmp);
                        }

                        // Progress reports the running row count against the total counted on the
                        // first pass.
                        if (ReportProgress != null)
						{
                            ReportProgress("TDS_USER_INFO", nStep, nTotal);
						}
					}
				}

				// Any non-zero result ends the inner loop; only RSP_ERROR is logged. The users
				// read before the error stay in the lists.
				if (nRet == (byte)UDBClient.DefRsp.RSP_ERROR)
				{
					log.Error("[R:tUser] Fail to get User List.!!!");
				}

                // Each dbFetchRead is closed here before the next pass opens a new one, whether
                // the loop ended normally or with an error.
                udbClient.dbFetchEnd();

                // Paging stops after the one pass for type 3, or when a page returned fewer than
                // 100 rows. A page of exactly 100 rows always leads to another pass.
                if (SocketManager.UDBClient.dbType == 3)
                {
                    nextUserID = 0;
                }
                else if (nGet < 100)
                {
                    nextUserID = 0;
                }
			}
		}
        #endregion

    }
}
