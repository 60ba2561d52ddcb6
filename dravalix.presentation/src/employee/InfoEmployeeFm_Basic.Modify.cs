/*
 * Saves edits to an existing employee into the database and the in-memory user and employee
 * caches. Modify first runs a chain of validation checks, confirms the record exists, and rejects
 * a unique value or mobile phone already held by another user. It then turns autocommit off and
 * writes tUser, password history, tEmploye, card, finger, picture, face, mobile key, terminal
 * admin and admin restriction rows as one transaction. Every failing write sets an error text and
 * jumps to the LFail label, where success commits and failure rolls back, and both paths turn
 * autocommit back on. After a commit it writes an audit entry, refreshes the caches, raises
 * ModifyEvent, broadcasts the change to other clients and queues an automatic download.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;


using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;

using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using System.Threading;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// Returns true only when every write succeeded, the commit succeeded and autocommit was
        /// turned back on; every validation failure, duplicate, database error or exception returns
        /// false.
        /// </summary>
        private bool Modify()
        {
            // An empty authority selection is rejected before any other check or database access.
            if (string.IsNullOrEmpty(cbbAuthority.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return false;
            }

            // nWirteCount supplies the zero written to L_WrongCount. nLogonLocked is set to 0
            // before it is written in the remote password initialization branch.
            int nWirteCount = 0;
            int nLogonLocked = 1;

            bool ret = false;

            DateTime dtNow = DateTime.Now;
            // Gives a 14-character year, month, day, hour, minute and second text with no
            // separators. The password history row and C_UdatePassword both use this one value, so
            // they carry the same instant.
            string dotNow = dtNow.ToString("yyyyMMddHHmmss");

            // The checks run in a fixed order, and the first one that fails ends Modify with false
            // before anything is read from or written to the database.
            if (!CheckNecessaryField())
                return false;

            if (!CheckValidInput(JOB.MODIFY))
                return false;

            if (!CheckAdminPassword())
                return false;

            if (!CheckDuplicateCardNumber())
                return false;

            // Remote Password 검증
            if (false == CheckRemotePassword())
                return false;

            // The fingerprint fill check only applies when m_ChangedFinger says the finger data
            // was edited on this form.
            if (m_ChangedFinger && !CheckFillFingerPrint())
                return false;

            if (!CheckSelectedAuthType())
                return false;

            // tmpbyte and tmpendbyte are shared scratch buffers for the existence probes on
            // iUserFinger and iUserPicture; only the result codes of those reads are used.
            int nCnt = 0;
            byte[] tmpbyte = new byte[4];
            byte[] tmpendbyte = new byte[4];
            // cn_namebytes receives C_Name from the lookups below, but only their result codes
            // decide anything.
            byte[] cn_namebytes = new byte[65];
            byte[] cn_option = new byte[4];
            byte byOpen;


            // Convert.ToInt32 throws on text that is not an integer, and this line runs before the
            // try block below.
            String tmpStr = string.Format("where L_Id = {0}", Convert.ToInt32(txtID.Text));

            // Reads one C_Name for the ID typed on the form only to learn whether that user row
            // exists.
            byOpen = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1,
                tmpStr, "C_Name", UDBClient.DefColType.COL_VCHAR, cn_namebytes, cn_namebytes.Length, cn_option);

            // A missing user is reported to the operator. Result codes other than E_OK and
            // E_NOTEXIST fall through to the final else, which only logs.
            if (byOpen == (byte)RES_DATABASE.E_NOTEXIST)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_NOTFOUND));
                return false;
            }

            if (byOpen == (byte)RES_DATABASE.E_OK)
            {
                // The unique-value duplicate check only runs when the field is not empty.
                if (txtUnique.Text.Length > 0)
                {
                    // Excludes the user's own ID so keeping the same unique value is allowed.
                    // Single quotes are doubled for the SQL literal, so O'Neil is sent as O''Neil.
                    tmpStr = string.Format("where L_ID <> {0} and C_Unique = '{1}'",
                        Convert.ToInt32(txtID.Text), txtUnique.Text.Replace("'", "''"));
                    byOpen = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1,
                        tmpStr, "C_Name", UDBClient.DefColType.COL_VCHAR, cn_namebytes, cn_namebytes.Length, cn_option);

                    // E_OK here means some other row already has this unique value, so the save is
                    // refused.
                    if (byOpen == (byte)RES_DATABASE.E_OK)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_UNIQUEIDDUPLICATE));
                        return false;
                    }
                }


                // GetDataFromView fills the d_ fields that all the writes below send. ret starts
                // as true here, and every failure branch later clears it.
                GetDataFromView();
                ret = true;
                // Fields of beforeUser are assigned inside the update call below. It is passed to
                // UserInfo.Update only after a successful commit. Name, unique value and both
                // passwords come straight from the text boxes.
                User beforeUser = SystemConfig.UserInfo.GetUser(UID);

                beforeUser.ID = UID;
                beforeUser.Name = txtName.Text;
                beforeUser.Unique = txtUnique.Text;
                beforeUser.Password = txtTInputPwd.Text;
                beforeUser.RemotePW = txtRInputPwd.Text;

                Employee beforeEmploy = SystemConfig.EmployeeInfo.GetEmployee(UID);

                // The mobile phone duplicate check only runs when the mobile key option is checked
                // and a phone number is present.
                if (this.chkMobileKey.Checked)
                {
                    if (Common.GetLength(d_mobilephone) > 0)
                    {
                        byte[] mobileCnt = new byte[4];
                        byte[] mobileOpen = new byte[4];

                        // The number is compared in the same form it is stored in below.
                        string chkPhone = d_mobilephone;
                        // With country code "82", a stored "1012345678" is compared as
                        // "01012345678", the same leading-zero form written to iUserMobileKey
                        // further down.
                        if ("82".Equals(d_countrycode) && !chkPhone.Substring(0, 1).Equals("0"))
                            chkPhone = "0" + chkPhone;

                        string mquery = "";
                        // Joins each user to its mobile key row and counts users other than this
                        // one whose C_MobilePhone equals the normalized number.
                        mquery += string.Format("On (a.L_ID  = b.L_UID) where a.L_ID <> {0} and b.C_MobilePhone = '{1}'", UID, chkPhone.Replace("'", "''"));

                        byOpen = SocketManager.UDBClient.dbRecordRead("tUser a left outer join iUserMobileKey b",
                            1, mquery, "COUNT(1)", UDBClient.DefColType.COL_LONG, mobileCnt, mobileCnt.Length, mobileOpen);

                        // The COUNT lands in the 4-byte buffer, and any count above zero means
                        // another user holds this number.
                        if (0 < BitConverter.ToInt32(mobileCnt, 0))
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DUPLICATE_PHONE_NUMBER));    // 중복 Key
                            txtMobile_PhoneNumber.Focus();

                            return false;
                        }
                    }
                }

                // Runs before autocommit is turned off. InsertAutoDownList queues this user again
                // after a successful commit.
                m_dbFunc.DeleteAutoDownCommand(JOB.JOB_USER, UID);

                // Regist Card Start
                if (chkFPCard.Checked)
                {
                    // Card data is created only when the operator answers Yes.
                    DialogResult dr = MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_FPCARD0), "", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                        CreateCardData();
                }
                // Regist Card End

                try
                {
                    string err = "";

                    // Turning autocommit off starts the transaction that LFail commits or rolls
                    // back. If it fails, Modify returns before any row is written.
                    byte dbres = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    if (dbres != (byte)RES_DATABASE.E_OK)
                    {
                        MessageBoxEx.Show("[SetTransact] Fail to Modify Employe");
                        return false;
                    }
                    // User Modify Start 
                    tmpStr = string.Format("where L_Id = {0}", UID);
                    // The 35 is the number of column entries that follow, each a name, type, value
                    // and length. Adding or removing a column means changing this count. Each
                    // assignment such as beforeUser.Type = d_type evaluates to d_type, so the same
                    // value is written and stored on the cached user. Integer columns pass
                    // sizeof(int), text columns pass Common.GetLength, and L_RegServer is always
                    // written as 1.
                    dbres = SocketManager.UDBClient.dbRecordUpdate("tUser", 35,
                        tmpStr,
                        "C_Name", UDBClient.DefColType.COL_VCHAR, d_name, Common.GetLength(d_name),
                        "C_Unique", UDBClient.DefColType.COL_VCHAR, d_unique, Common.GetLength(d_unique),
                        "L_Type", UDBClient.DefColType.COL_LONG, beforeUser.Type = d_type, sizeof(int),
                        "C_Regdate", UDBClient.DefColType.COL_CHAR, beforeUser.RegDate = d_regdate, Common.GetLength(d_regdate),
                        "L_OptDateLimit", UDBClient.DefColType.COL_LONG, beforeUser.OptDateLimit = d_optdatelimit, sizeof(int),
                        "C_DateLimit", UDBClient.DefColType.COL_CHAR, beforeUser.DateLimit = d_datelimit, Common.GetLength(d_datelimit),
                        "L_AccessType", UDBClient.DefColType.COL_LONG, beforeUser.AccessType = d_accesstype, sizeof(int),
                        "C_Password", UDBClient.DefColType.COL_VCHAR, d_password, Common.GetLength(d_password),
                        "L_Identify", UDBClient.DefColType.COL_LONG, beforeUser.Identify = d_identify, sizeof(int),
                        "L_VerifyLevel", UDBClient.DefColType.COL_LONG, beforeUser.VerifyLevel = d_verifylevel, sizeof(int),
                        "C_AccessGroup", UDBClient.DefColType.COL_CHAR, beforeUser.AccessGroup = d_accessgroup, Common.GetLength(d_accessgroup),
                        "C_PassbackStatus", UDBClient.DefColType.COL_CHAR, beforeUser.PassbackStatus = d_passbackstatus, Common.GetLength(d_passbackstatus),
                        "L_IsNotice", UDBClient.DefColType.COL_LONG, beforeUser.IsNotice = d_isnotice, sizeof(int),
                        "C_UserMessage", UDBClient.DefColType.COL_VCHAR, beforeUser.UserMessage = d_usermsg, Common.GetLength(d_usermsg),
                        "L_Blacklist", UDBClient.DefColType.COL_LONG, beforeUser.Blacklist = d_blacklist, sizeof(int),
                        "C_RemotePW", UDBClient.DefColType.COL_VCHAR, d_remotepwd, Common.GetLength(d_remotepwd),
                        "L_LogonLocked", UDBClient.DefColType.COL_LONG, beforeUser.LogonLocked = d_logonlocked, sizeof(int),
                        "C_Notice", UDBClient.DefColType.COL_VCHAR, beforeUser.Notice = d_notice, Common.GetLength(d_notice),
                        "L_ExceptPassback", UDBClient.DefColType.COL_LONG, beforeUser.ExceptPassback = d_exceptpassback, sizeof(int),
                        "L_Partition", UDBClient.DefColType.COL_LONG, beforeUser.Partition = d_Partition, sizeof(int),
                        "L_VOIPUsed", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.Voipused = d_voipused, sizeof(int),
                        "L_DoorOpen", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.Dooropen = d_dooropen, sizeof(int),
                        "L_AutoAnswer", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.Autoanswer = d_autoanswer, sizeof(int),
                        "L_EnableMeta1", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.EnableMeta1 = d_enablemeta1, sizeof(int),
                        "L_RingCount1", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.Ringcount1 = d_ringcount1, sizeof(int),
                        "C_LoginID1", UDBClient.DefColType.COL_VCHAR, beforeUser.UserVoip.Loginid1 = d_loginid1, Common.GetLength(d_loginid1),
                        "C_SipAddr1", UDBClient.DefColType.COL_VCHAR, beforeUser.UserVoip.Sipaddr1 = d_sipaddr1, Common.GetLength(d_sipaddr1),
                        "L_EnableMeta2", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.EnableMeta2 = d_enablemeta2, sizeof(int),
                        "L_RingCount2", UDBClient.DefColType.COL_LONG, beforeUser.UserVoip.Ringcount2 = d_ringcount2, sizeof(int),
                        "C_LoginID2", UDBClient.DefColType.COL_VCHAR, beforeUser.UserVoip.Loginid2 = d_loginid2, Common.GetLength(d_loginid2),
                        "C_SipAddr2", UDBClient.DefColType.COL_VCHAR, beforeUser.UserVoip.Sipaddr2 = d_sipaddr2, Common.GetLength(d_sipaddr2),
                        "L_FaceIdentify", UDBClient.DefColType.COL_LONG, beforeUser.FaceIdentify = d_Face1toN, sizeof(int),
                        "B_DuressFinger", UDBClient.DefColType.COL_LVBINARY, beforeUser.DuressFinger = d_duressfinger, d_duressfinger.Length,
                        "L_AuthValue", UDBClient.DefColType.COL_LONG, beforeUser.AuthValue = d_AuthValue, sizeof(int),
                        "L_RegServer", UDBClient.DefColType.COL_LONG, beforeUser.RegServer = 1, sizeof(int)
                        );

                    // From here on, any failure sets err, clears ret and jumps to LFail, which
                    // rolls back everything written in this transaction.
                    if (dbres != (byte)RES_DATABASE.E_OK)
                    {
                        err = "[U:tUser] Fail to Modify Employe";
                        ret = false;
                        goto LFail;
                    }
                    // User Modify End

                    if ( m_szOriginRemotePwd != d_remotepwd || m_bInitRemotePwd == true)
                    {
                        // This block runs when the remote password differs by content from
                        // m_szOriginRemotePwd, or when an initialization was requested through
                        // m_bInitRemotePwd.
                        string strAction;
                        string strInitRemotePwd;

                        // strInitRemotePwd becomes C_MustChgPwd below: Y after an initialization,
                        // N after an admin edit.
                        if (m_bInitRemotePwd == true)   
                        {
                            strAction = "I";        // Initialized Remote Password

                            // Local Password
                            strInitRemotePwd = "Y";
                        }
                        else    // Remote Password Modified by Admin
                        {
                            strAction = "U";        // Remote Password Modified by Admin

                            strInitRemotePwd = "N";
                        }
                        

                        // The six columns record the user, the old and new remote password, the
                        // action code, the logged-on admin's uid and the shared timestamp.
                        dbres = SocketManager.UDBClient.dbRecordWrite(
                                    "tPasswdHistory",
                                    6,
                                  "L_UID", UDBClient.DefColType.COL_LONG, UID, sizeof(int),
                                  "C_OldRemotePW", UDBClient.DefColType.COL_VCHAR, m_szOriginRemotePwd, Common.GetLength(m_szOriginRemotePwd),
                                  "C_NewRemotePW", UDBClient.DefColType.COL_VCHAR, d_remotepwd, Common.GetLength(d_remotepwd),
                                  "C_Action", UDBClient.DefColType.COL_CHAR, strAction, Common.GetLength(strAction),
                                  "L_AdminID", UDBClient.DefColType.COL_LONG, SystemConfig.LogonInfo.uid, sizeof(int),
                                  "C_UDateTime", UDBClient.DefColType.COL_CHAR, dotNow, Common.GetLength(dotNow)
                        );

                        // A failed history insert aborts the whole save, including the tUser
                        // update already sent.
                        if (dbres != (byte)RES_DATABASE.E_OK)
                        {
                            err = "[W:tPasswdHistory] Fail to Regist Password History";
                            ret = false;
                            goto LFail;
                        }


                        tmpStr = string.Format("where L_Id = {0}", UID);

                        if (m_bInitRemotePwd == true)
                        {
                            // This second update overwrites the L_LogonLocked value that the big
                            // tUser update wrote from d_logonlocked, within the same transaction.
                            // Both values also go onto beforeUser so the cache matches.
                            nLogonLocked = 0;
                            dbres = SocketManager.UDBClient.dbRecordUpdate("tUser", 4, tmpStr,
                                   "C_UdatePassword", UDBClient.DefColType.COL_CHAR, beforeUser.UdatePassword = dotNow, Common.GetLength(dotNow),
                                   "C_MustChgPwd", UDBClient.DefColType.COL_CHAR, beforeUser.MustChgPwd = strInitRemotePwd, Common.GetLength(strInitRemotePwd),
                                   "L_WrongCount", UDBClient.DefColType.COL_LONG, beforeUser.WrongCount = nWirteCount, sizeof(int),                  // local password 실패 횟수 초기화
                                   "L_LogonLocked", UDBClient.DefColType.COL_LONG, beforeUser.LogonLocked = nLogonLocked, sizeof(int)                // 계정 잠금 해제
                                  );
                        }
                        else
                        {
                            // Without an initialization, only the password change time and the Y
                            // or N flag are updated.
                            dbres = SocketManager.UDBClient.dbRecordUpdate("tUser", 2, tmpStr,
                                   "C_UdatePassword", UDBClient.DefColType.COL_CHAR, beforeUser.UdatePassword = dotNow, Common.GetLength(dotNow),
                                   "C_MustChgPwd", UDBClient.DefColType.COL_CHAR, beforeUser.MustChgPwd = strInitRemotePwd, Common.GetLength(strInitRemotePwd)
                                  );
                        }
                    }


                    // Employe Modify Start
                    tmpStr = string.Format("where L_UID = {0}", UID);
                    // tEmploye is keyed by L_UID while tUser is keyed by L_Id. The 11 matches the
                    // column entries below, and each value is also stored on beforeEmploy.
                    dbres = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 11, tmpStr,
                        "C_Office", UDBClient.DefColType.COL_VCHAR, beforeEmploy.Office = d_office, Common.GetLength(d_office),
                        "C_Post", UDBClient.DefColType.COL_VCHAR, beforeEmploy.Post = d_post, Common.GetLength(d_post),
                        "C_Staff", UDBClient.DefColType.COL_VCHAR, beforeEmploy.Staff = d_staff, Common.GetLength(d_staff),
                        "C_Authority", UDBClient.DefColType.COL_CHAR, beforeEmploy.Authority = d_authority, Common.GetLength(d_authority),
                        "C_Work", UDBClient.DefColType.COL_CHAR, beforeEmploy.Work = d_work, Common.GetLength(d_work),
                        "C_Meal", UDBClient.DefColType.COL_CHAR, beforeEmploy.Meal = d_meal, Common.GetLength(d_meal),
                        "C_Money", UDBClient.DefColType.COL_CHAR, beforeEmploy.Money = d_money, Common.GetLength(d_money),
                        "C_Phone", UDBClient.DefColType.COL_CHAR, beforeEmploy.Phone = d_phone, Common.GetLength(d_phone),
                        "C_Email", UDBClient.DefColType.COL_CHAR, beforeEmploy.Email = d_email, Common.GetLength(d_email),
                        "C_Address", UDBClient.DefColType.COL_CHAR, beforeEmploy.Address = d_address, Common.GetLength(d_address),
                        "C_Remark", UDBClient.DefColType.COL_CHAR, beforeEmploy.Remark = d_remark, Common.GetLength(d_remark)
                        );
                    if (dbres != (byte)RES_DATABASE.E_OK)
                    {
                        err = "[U:tEmploye] Fail to Modify Employe";
                        ret = false;
                        goto LFail;
                    }
                    // Employe Modify End
                    // Card Delete/Write Start
                    tmpStr = string.Format("where L_UID = {0}", UID);
                    // Cards are replaced rather than merged: all existing rows for the user are
                    // deleted and every list box entry is written again. An empty list leaves the
                    // user with no cards.
                    dbres = SocketManager.UDBClient.dbRecordDelete("iUserCard", tmpStr);
                    if (dbres != (byte)RES_DATABASE.E_OK)
                    {
                        err = "[D:iUserCard] Fail to Modify Employe";
                        ret = false;
                        goto LFail;
                    }

                    nCnt = lsbCard.Items.Count;
                    for (int i = 0; i < nCnt; i++)
                    {
                        // d_cardnum is overwritten on each pass, so after the loop it holds the
                        // last listed card.
                        d_cardnum = lsbCard.Items[i].ToString();
                        UserCard listdata = new UserCard();
                        dbres = SocketManager.UDBClient.dbRecordWrite("iUserCard", 2,
                             "C_CardNum", UDBClient.DefColType.COL_VCHAR, listdata.CardNum = d_cardnum, Common.GetLength(d_cardnum),
                             "L_UID", UDBClient.DefColType.COL_LONG, listdata.ID = UID, sizeof(int));
                        if (dbres != (byte)RES_DATABASE.E_OK)
                        {
                            err = "[FP:iUserCard] Fail to Modify Employe";
                            ret = false;
                            goto LFail;
                        }
                    }
                    // Card Delete/Write End

                    // Finger Update/Delete/Write Start
                    tmpStr = string.Format("where L_UID = {0}", UID);
                    // Probes whether a finger row exists, so the code below can choose between
                    // update, delete and insert.
                    dbres = SocketManager.UDBClient.dbRecordRead("iUserFinger", 1,
                    tmpStr, "L_UID", UDBClient.DefColType.COL_LONG, tmpbyte, sizeof(int), tmpendbyte);


                    // Row present with template text means update, row present with empty text
                    // means delete, row absent with text means insert, and row absent with empty
                    // text means nothing is done. Any other probe result leaves iUserFinger
                    // untouched without failing the save.
                    if (dbres == (byte)RES_DATABASE.E_OK)
                    {
                        if (!string.IsNullOrEmpty(d_textfir))
                        {
                            // The literal 4 is the same length as sizeof(int) used elsewhere for
                            // integer columns.
                            dbres = SocketManager.UDBClient.dbRecordUpdate("iUserFinger", 2, tmpStr,
                            "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, 4,
                            "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, d_textfir, Common.GetLength(d_textfir));
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[U:iUserFinger] Fail to Modify Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                        else
                        {
                            dbres = SocketManager.UDBClient.dbRecordDelete("iUserFinger", tmpStr);
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[D:iUserFinger] Fail to Modify Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                    }
                    else if (dbres == (byte)RES_DATABASE.E_NOTEXIST)
                    {
                        if (!string.IsNullOrEmpty(d_textfir))
                        {
                            dbres = SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3,
                             "L_UID", UDBClient.DefColType.COL_LONG, UID, 4,
                             "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, 4,
                             "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, d_textfir, Common.GetLength(d_textfir));
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[W:iUserFinger] Fail to Regist Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                    }
                    // Finger Update/Delete/Write End

                    #region Picture Update/Delete/Write Start
                    // Picture Update/Delete/Write Start
                    tmpStr = string.Format("where L_UID = {0}", UID);
                    // The picture rows follow the same update, delete or insert choice as the
                    // finger rows.
                    dbres = SocketManager.UDBClient.dbRecordRead("iUserPicture", 1,
                    tmpStr, "L_UID", UDBClient.DefColType.COL_LONG, tmpbyte, sizeof(int), tmpendbyte);

                    if (dbres == (byte)RES_DATABASE.E_OK)
                    {
                        // A picture counts as present only when its length exceeds the size of
                        // Picture_header. A buffer of exactly header size is treated as no
                        // picture, and the row is deleted.
                        if (d_picture != null && l_picture > Marshal.SizeOf(new Picture_header()))
                        {
                            // Sends a copy of d_picture with the length l_picture.
                            dbres = SocketManager.UDBClient.dbRecordUpdate("iUserPicture", 1, tmpStr,
                                "B_Picture", UDBClient.DefColType.COL_BINARY, (byte[])d_picture.Clone(), l_picture);
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[U:iUserPicture] Fail to Modify Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                        else
                        {
                            // The delete result is assigned but not tested, so execution continues
                            // to the face section whatever it returns.
                            dbres = SocketManager.UDBClient.dbRecordDelete("iUserPicture", tmpStr);
                        }
                    }
                    else if (dbres == (byte)RES_DATABASE.E_NOTEXIST)
                    {
                        if (d_picture != null && l_picture > Marshal.SizeOf(new Picture_header()))
                        {
                            dbres = SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2,
                             "L_UID", UDBClient.DefColType.COL_LONG, UID, 4,
                             "B_Picture", UDBClient.DefColType.COL_BINARY, d_picture, l_picture);
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[W:iUserPicture] Fail to Regist Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                    }
                    #endregion

                    #region Face Update/Delete/Write Start
                    // The face probe uses its own pair of scratch buffers.
                    byte[] tmpbyte1 = new byte[4];
                    byte[] tmpendbyte1 = new byte[4];

                    tmpStr = string.Format("where L_UID = {0}", UID);
                    dbres = SocketManager.UDBClient.dbRecordRead("iUserFace", 1,
                     tmpStr, "L_UID", UDBClient.DefColType.COL_LONG, tmpbyte1, sizeof(int), tmpendbyte1);

                    if (dbres == (byte)RES_DATABASE.E_OK)
                    {
                        // A positive l_faceA means face data is present; zero or less removes an
                        // existing row or skips the insert.
                        if (l_faceA > 0)
                        {
                            // The update also rewrites L_UID with the same value it is keyed by.
                            dbres = SocketManager.UDBClient.dbRecordUpdate("iUserFace", 2, tmpStr,
                            "L_UID", UDBClient.DefColType.COL_LONG, UID, 4,
                            "B_Face", UDBClient.DefColType.COL_LVBINARY, d_faceA, l_faceA);
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[U:iUserFace] Fail to Modify Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                        else
                        {
                            dbres = SocketManager.UDBClient.dbRecordDelete("iUserFace", tmpStr);
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[D:iUserFace] Fail to Modify Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                    }
                    else if (dbres == (byte)RES_DATABASE.E_NOTEXIST)
                    {
                        if (l_faceA > 0)
                        {
                            dbres = SocketManager.UDBClient.dbRecordWrite("iUserFace", 2,
                            "L_UID", UDBClient.DefColType.COL_LONG, UID, 4,
                            "B_Face", UDBClient.DefColType.COL_LVBINARY, d_faceA, l_faceA);
                            if (dbres != (byte)RES_DATABASE.E_OK)
                            {
                                err = "[W:iUserFace] Fail to Regist Employe";
                                ret = false;
                                goto LFail;
                            }
                        }
                    }
                    #endregion

                    //MobileKey Reg start 
                    // 디바이스가 없고, 전화번호가 있을 경우는 새로 발급에 대한 명령 요청
                    if (this.chkMobileKey.Checked && d_mobilephone.Length > 0 && Common.GetString(d_uuid).Length <= 0)
                    {
                        // Korea Modify Phone Number Start
                        if (d_countrycode.Equals("82"))
                        {
                            // The leading-zero prefix is added to the d_mobilephone field itself,
                            // so the value written below matches the form used in the duplicate
                            // check earlier.
                            if (!d_mobilephone.Substring(0, 1).Equals("0"))
                            {
                                d_mobilephone = "0" + d_mobilephone;
                            }
                        }
                        // Korea Modify Phone Number End

                        //Mobile Reg
                        tmpStr = string.Format("where L_UID = {0}", UID);
                        // Any existing mobile key row is deleted first, so the write below always
                        // inserts a new row.
                        dbres = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", tmpStr);

                        // The 6 matches the column entries that follow: user, phone, country code,
                        // key type, period and issue flag.
                        dbres = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6,
                        "L_UID", UDBClient.DefColType.COL_LONG, UID, sizeof(int),
                        "C_MobilePhone", UDBClient.DefColType.COL_VCHAR, d_mobilephone, Common.GetLength(d_mobilephone),
                        "C_CountryCode", UDBClient.DefColType.COL_VCHAR, d_countrycode, Common.GetLength(d_countrycode),
                        "L_KeyType", UDBClient.DefColType.COL_LONG, d_mobile_keytype, sizeof(int),
                        "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, d_mobile_period, Common.GetLength(d_mobile_period),
                        "L_NowIssue", UDBClient.DefColType.COL_LONG, d_imkeyissue, sizeof(int)
                        );

                        // Only the RSP_ERROR code counts as failure here, not every result other
                        // than E_OK.
                        if (dbres == (byte)UDBClient.DefRsp.RSP_ERROR)
                        {
                            err = "[W:iUserMobileKey] Fail to Regist Employe";
                            ret = false;
                            goto LFail;
                        }
                    }

                    // When d_authority equals the literal "****", this user's iTerminalAdmin rows
                    // are deleted, and a failed delete aborts the save.
                    if (d_authority == "****")
                    {
                        tmpStr = string.Format("where L_UID = {0}", UID);
                        dbres = SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", tmpStr);
                        if (dbres == (byte)UDBClient.DefRsp.RSP_ERROR)
                        {
                            err = "[W:iTerminalAdmin] Fail to Regist Employe";
                            ret = false;
                            goto LFail;
                        }
                    }


                    // Only when the adminRestrict setting is 1 is the user's access group
                    // restriction list replaced: all rows are deleted by raw SQL, then one row is
                    // written per entry in lstUseAG.
                    if(SystemConfig.ServerConfig.Gerneral.adminRestrict == 1)
                    {
                        string deluser = string.Format("delete from iAdminRestrict where l_uid = {0}", UID);
                        dbres = SocketManager.UDBClient.dbExecuteQuery(deluser);
                        if (dbres != (byte)RES_DATABASE.E_OK)
                        {
                            // No goto is needed on failure here because the LFail label follows
                            // directly. Clearing ret is enough to make it roll back.
                            err = "[D:iAdminRestrict] Fail to Regist Employe.!!!";
                            ret = false;
                        }
                        else
                        {
                            foreach(CodeName code in lstUseAG)
                            {
                                dbres = SocketManager.UDBClient.dbRecordWrite("iAdminRestrict", 2,
                                    "L_UID", UDBClient.DefColType.COL_LONG, UID, sizeof(int),
                                    "C_AccessGroup", UDBClient.DefColType.COL_CHAR, code.Code, Common.GetLength(code.Code)
                                );

                                if (dbres != (byte)RES_DATABASE.E_OK)
                                {
                                    err = "[W:iAdminRestrict] Fail to Regist Employe.!!!";
                                    ret = false;
                                    // Stops at the first failed insert. The rows already written
                                    // in this loop are undone by the rollback at LFail.
                                    break;
                                }
                            }
                        }
                    }

                // Every path inside the try block reaches this label, through goto or by falling
                // through. Whenever ret is false here, err has been set.
                LFail:

                    if (ret)
                    {
                        // A failed commit is rolled back and reported before transaction mode
                        // is turned back on.
                        dbres = SocketManager.UDBClient.dbExecuteTransact((byte)RES_DATABASE.E_OK);
                        // If the commit fails, the transaction is rolled back and autocommit
                        // restored before reporting, and no caches, events or broadcasts follow.
                        if (dbres != (byte)RES_DATABASE.E_OK)
                        {
                            SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                            log.Error("[Commit] Fail to Modify Employe");
                            MessageBoxEx.Show("[Commit] Fail to Modify Employe");
                            return false;
                        }
                        // The data is already committed at this point. A failure here returns
                        // false but leaves the database changes in place.
                        dbres = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        if (dbres != (byte)RES_DATABASE.E_OK)
                        {
                            MessageBoxEx.Show("[SetTransact On] Fail to Modify Employe");
                            return false;
                        }

                        // The audit entry carries the UID left-padded with zeros to uidCipher
                        // digits, so UID 42 with uidCipher 8 is logged as 00000042.
                        m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_INFOMATION, LOG.PROC_MODIFY, UID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));

                        // Blocks the calling thread for 500 ms when the database type is DB_ACCESS
                        // and 100 ms otherwise, before the caches are refreshed and other clients
                        // are notified.
                        if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                        {
                            // Mssql Delay
                            Thread.Sleep(500);
                        }
                        else
                        {
                            Thread.Sleep(100);
                        }


                        // The caches are refreshed only after a successful commit, from the
                        // objects whose fields were assigned during the writes above.
                        SystemConfig.UserInfo.Update(beforeUser);
                        SystemConfig.EmployeeInfo.Update(beforeEmploy);

                        // Subscribers receive JOB.MODIFY and the user's ID.
                        if (ModifyEvent != null)
                        {
                            ModifyEvent(JOB.MODIFY, UID);
                        }

                        // The flag tells receiving clients whether the finger or RFID data changed
                        // in this edit.
                        CHANGED_USERDATA_PROPERTY_1 flag = new CHANGED_USERDATA_PROPERTY_1();
                        flag.finger = this.m_ChangedFinger;
                        flag.rfid = this.m_ChangedRFID;

                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, UID, flag);

                        // Both change flags are cleared after the broadcast, so a later save
                        // without new edits reports no changes.
                        this.m_ChangedFinger = false;
                        this.m_ChangedRFID = false;

                        // Queues an automatic download for the user, scoped by the saved access
                        // group and office.
                        m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.MODIFY, UID, d_accessgroup, d_office);

                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY));
                    }
                    else
                    {
                        // Transaction Rollback
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                        // Autocommit is restored after the rollback so later database calls are
                        // not left inside an open transaction.
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        // err holds the bracketed tag of the step that failed, which is both
                        // logged and shown.
                        log.Error(err);
                        MessageBoxEx.Show(err);
                    }
                }
                catch (Exception e)
                {
                    // Any exception inside the try block, including one from the writes or the
                    // notifications, rolls back the transaction and restores autocommit before
                    // reporting.
                    SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                    log.Error("[R:tUser] Fail to Modify Employe", e, new System.Diagnostics.StackTrace());

                    MessageBoxEx.Show("[R:tUser] Fail to Modify Employe");
                    return false;
                }

                // Reached after a completed commit with ret true, or after a rollback with ret
                // false.
                return ret;
            }
            else
            {
                // A user lookup result other than E_OK or E_NOTEXIST is only logged, and no
                // message is shown to the operator.
                log.Error("[R:tUser] Fail to Modify Employe");
                return false;
            }
        }
    }
}
