/*
 * Registers a new employee from the form's fields. Regist runs the validation checks, confirms
 * that the ID is unused and that the unique value and mobile number belong to no one else, then
 * turns off autocommit on the shared SocketManager.UDBClient connection. It writes the user,
 * password-history, employee, card, fingerprint, picture, face, iris, mobile-key and
 * admin-restriction rows and commits them as one unit. Only after a successful commit does it add
 * a user-history row through SaveHistoyUser and an audit log entry, update the cached SystemConfig
 * lists, call onUpdate, broadcast the change to other clients and queue the auto-download. Any
 * failed write or exception rolls back, turns autocommit back on, logs the message and shows it,
 * and Regist then returns false.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.controls;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP;
using System.Drawing;
using System.Threading;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        /// <summary>
        /// Returns true only when every row is written and committed. Each early return before the
        /// try block happens before any transaction starts, so nothing needs to be rolled back on
        /// those paths.
        /// </summary>
        private bool Regist()
        {
            // Current time as yyyyMMddHHmmss, 14 characters. The same value is stored as the
            // user's C_UdatePassword and as C_UDateTime in the password history, so both rows
            // carry one timestamp.
            string UdatePW = DateTime.Now.ToString("yyyyMMddHHmmss");
            Common.GetLength(UdatePW);
            
            // With uniquetype 1 the unique mirrors the ID, a typed one too.
            if (SystemConfig.ServerConfig.Gerneral.uniquetype == 1)
            {
                // This runs before the checks below, so they validate the copied value rather than
                // what was typed.
                txtUnique.Text = txtID.Text;
            }
            // The checks run in this order and stop at the first one that fails, so the user sees
            // one problem at a time.
            if (!this.CheckNecessaryField())
                return false;
            if (!this.CheckValidInput(JOB.ADD))
                return false;
            if (!this.CheckAdminPassword())
                return false;
            if (!this.CheckDuplicateCardNumber())
                return false;
            if (!this.CheckRemotePassword())
                return false;
            if (!this.CheckFillFingerPrint())
                return false;
            if (!this.CheckSelectedAuthType())
                return false;
            // i and cnt drive the card loop further down. arrUID and arrLen only receive the
            // result of the existence probes that follow; their contents are never read.
            Int32 i = 0, cnt = 0;
            byte[] arrUID = new byte[31];
            byte[] arrLen = new byte[4];

            // The ID is formatted as an integer, so leading zeros typed in the box do not affect
            // the match.
            string strCommand = string.Format("where L_Id = {0}", Convert.ToInt32(txtID.Text));
            // The result code chooses the path. 0 is treated as "a row with this ID exists" and
            // the ID is refused. 1 leads on to registration. Any other value goes to the
            // read-failure branch at the end of the method.
            byte dr = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, strCommand, "C_Name", UDBClient.DefColType.COL_VCHAR, arrUID, Common.GetLength(arrUID), arrLen);
            if (dr == 0)
            {
                int al_id = Convert.ToInt32(txtID.Text);

                // The Emp_del permission only chooses which message is shown. Both branches clear
                // the ID through RequestBlankID and stop.
                if (SystemConfig.LogonInfo.auth.Emp_del)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg6770));
                    this.RequestBlankID();
                    return false;
                }
                else
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg5900));
                    this.RequestBlankID();
                    return false;
                }
            }
            else if (dr == 1)
            {
                if (String.IsNullOrEmpty(this.txtUnique.Text) == false)
                {
                    // Single quotes are doubled for the SQL literal, so O'Neil becomes O''Neil. An
                    // empty unique skips this check entirely.
                    string strCommand1 = string.Format("where C_Unique = '{0}'", this.txtUnique.Text.Replace("'", "''"));
                    dr = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, strCommand1, "C_Name", UDBClient.DefColType.COL_VCHAR, arrUID, arrUID.Length, arrLen);
                    // Only 0, meaning a user with this unique exists, stops registration. Any
                    // other result lets it continue.
                    if (dr == 0)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg6771));
                        return false;
                    }
                }

                // Must run before UID and the d_ fields are read below, because the writes take
                // their values from them.
                this.GetDataFromView();
                // m_user and m_employee become the in-memory copies that are added to the
                // SystemConfig caches after the commit. Most of their properties are set inside
                // the write calls below.
                User m_user = new User();
                m_user.ID = this.UID;
                m_user.Name = this.txtName.Text.ToString();
                m_user.Unique = this.txtUnique.Text.ToString();
                m_user.RemotePW = this.txtRInputPwd.Text.ToString();
                m_user.Password = this.txtTInputPwd.Text.ToString();
                m_user.UserVoip = new UserVoipInfo();

                Employee m_employee = new Employee();
                //이미 사용하고 있는 폰번호 체크
                if (chkMobileKey.Checked && Common.GetLength(this.d_mobilephone) > 0)
                {
                    byte[] arrCnt = new byte[4];
                    byte[] pstrLen = new byte[4];
                    string fromQuery = "";
                    if (d_countrycode.Equals("82") &&
                        !d_mobilephone.Substring(0, 1).Equals("0"))
                    {
                        // This changes d_mobilephone itself, so the value that is later written is
                        // the same prefixed value that is checked here.
                        d_mobilephone = "0" + d_mobilephone;
                    }
                    // Counts rows in which a user with a different ID already holds this phone
                    // number. For example, user 5 saving "01012345678" is refused if user 9 has
                    // that number.
                    fromQuery += string.Format("On (a.L_ID  = b.L_UID) where a.L_ID <> {0} and b.C_MobilePhone = '{1}'", this.UID, this.d_mobilephone.Replace("'", "''"));
                    dr = SocketManager.UDBClient.dbRecordRead("tUser a left outer join iUserMobileKey b", 1, fromQuery, "COUNT(1)", UDBClient.DefColType.COL_LONG, arrCnt, arrCnt.Length, pstrLen);
                    // The count column is read back as a 4-byte integer from the start of arrCnt.
                    if (BitConverter.ToInt32(arrCnt, 0) > 0)
                    {
                        MessageBox.Show(MultiLanguage.GetText(MultiLanUnique.msg13476));
                        this.txtMobile_PhoneNumber.Focus();
                        return false;
                    }
                }

                bool success = true;
                // Runs before autocommit is switched off, so this deletion is not part of the
                // transaction and is not undone by a rollback.
                m_dbFunc.DeleteAutoDownCommand(JOB.JOB_USER, this.UID);


                // CreateCardData runs only if the card option is checked and the user answers Yes,
                // and it runs before the transaction starts.
                if (this.chkFPCard.Checked && MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg6725), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.CreateCardData();

                // Holds the tag of the first failed step, for example "[W:tEmploye]", for the log
                // and the message box.
                string strMsg = "";

                try
                {
                    // From here until the commit or rollback, every write on this connection
                    // belongs to one transaction.
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    // 38 is the number of name, type, value and length groups that follow; adding
                    // or removing a column means changing it. Each "m_user.X = value" argument
                    // stores the value on m_user and passes the same value to the write, so the
                    // cached user matches the row.
                    dr = SocketManager.UDBClient.dbRecordWrite("tUser", 38,
                        "L_ID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                        "C_Name", UDBClient.DefColType.COL_VCHAR, this.d_name, Common.GetLength(this.d_name),
                        "C_Unique", UDBClient.DefColType.COL_VCHAR, this.d_unique, Common.GetLength(this.d_unique),
                        "L_Type", UDBClient.DefColType.COL_LONG, m_user.Type = d_type, longSize,
                        "C_Regdate", UDBClient.DefColType.COL_CHAR, m_user.RegDate = this.d_regdate, Common.GetLength(this.d_regdate),
                        "L_OptDateLimit", UDBClient.DefColType.COL_LONG, m_user.OptDateLimit = this.d_optdatelimit, longSize,
                        "C_DateLimit", UDBClient.DefColType.COL_CHAR, m_user.DateLimit = this.d_datelimit, Common.GetLength(this.d_datelimit),
                        "L_AccessType", UDBClient.DefColType.COL_LONG, m_user.AccessType = d_accesstype, longSize,
                        "C_Password", UDBClient.DefColType.COL_VCHAR, this.d_password, Common.GetLength(this.d_password),
                        "L_Identify", UDBClient.DefColType.COL_LONG, m_user.Identify = this.d_identify, longSize,
                        "L_VerifyLevel", UDBClient.DefColType.COL_LONG, m_user.VerifyLevel = d_verifylevel, longSize,
                        "C_AccessGroup", UDBClient.DefColType.COL_CHAR, m_user.AccessGroup = this.d_accessgroup, Common.GetLength(this.d_accessgroup),
                        "C_PassbackStatus", UDBClient.DefColType.COL_CHAR, m_user.PassbackStatus = this.d_passbackstatus, Common.GetLength(this.d_passbackstatus),
                        "L_IsNotice", UDBClient.DefColType.COL_LONG, m_user.IsNotice = d_isnotice, longSize,
                        "C_UserMessage", UDBClient.DefColType.COL_VCHAR, m_user.UserMessage = this.d_usermsg, Common.GetLength(this.d_usermsg),
                        "L_Blacklist", UDBClient.DefColType.COL_LONG, m_user.Blacklist = d_blacklist, longSize,
                        "C_RemotePW", UDBClient.DefColType.COL_VCHAR, this.d_remotepwd, Common.GetLength(this.d_remotepwd),
                        "L_LogonLocked", UDBClient.DefColType.COL_LONG, m_user.LogonLocked = d_logonlocked, longSize,
                        "C_UdatePassword", UDBClient.DefColType.COL_CHAR, m_user.UdatePassword = UdatePW, Common.GetLength(UdatePW),
                        "C_Notice", UDBClient.DefColType.COL_VCHAR, m_user.Notice = this.d_notice, Common.GetLength(this.d_notice),
                        "L_ExceptPassback", UDBClient.DefColType.COL_LONG, m_user.ExceptPassback = d_exceptpassback, longSize,
                        "L_Partition", UDBClient.DefColType.COL_LONG, m_user.Partition = d_Partition, longSize,
                        "L_VOIPUsed", UDBClient.DefColType.COL_LONG, m_user.UserVoip.Voipused = d_voipused, longSize,
                        "L_DoorOpen", UDBClient.DefColType.COL_LONG, m_user.UserVoip.Dooropen = d_dooropen, longSize,
                        "L_AutoAnswer", UDBClient.DefColType.COL_LONG, m_user.UserVoip.Autoanswer = d_autoanswer, longSize,
                        "L_EnableMeta1", UDBClient.DefColType.COL_LONG, m_user.UserVoip.EnableMeta1 = d_enablemeta1, longSize,
                        "L_RingCount1", UDBClient.DefColType.COL_LONG, m_user.UserVoip.Ringcount1 = d_ringcount1, longSize,
                        "C_LoginID1", UDBClient.DefColType.COL_VCHAR, m_user.UserVoip.Loginid1 = d_loginid1, Common.GetLength(d_loginid1),
                        "C_SipAddr1", UDBClient.DefColType.COL_VCHAR, m_user.UserVoip.Sipaddr1 = d_sipaddr1, Common.GetLength(d_sipaddr1),
                        "L_EnableMeta2", UDBClient.DefColType.COL_LONG, m_user.UserVoip.EnableMeta2 = d_enablemeta2, longSize,
                        "L_RingCount2", UDBClient.DefColType.COL_LONG, m_user.UserVoip.Ringcount2 = d_ringcount2, longSize,
                        "C_LoginID2", UDBClient.DefColType.COL_VCHAR, m_user.UserVoip.Loginid2 = d_loginid2, Common.GetLength(d_loginid2),
                        "C_SipAddr2", UDBClient.DefColType.COL_VCHAR, m_user.UserVoip.Sipaddr2 = d_sipaddr2, Common.GetLength(d_sipaddr2),
                        "L_FaceIdentify", UDBClient.DefColType.COL_LONG, m_user.FaceIdentify = d_Face1toN, longSize,
                        "B_DuressFinger", UDBClient.DefColType.COL_LVBINARY, m_user.DuressFinger = d_duressfinger, d_duressfinger.Length,
                        "L_AuthValue", UDBClient.DefColType.COL_LONG, m_user.AuthValue = this.d_AuthValue, longSize,
                        "L_RegServer", UDBClient.DefColType.COL_LONG, m_user.RegServer = 1, longSize,
                        "L_IrisIdentify", UDBClient.DefColType.COL_LONG, m_user.IrisIdentify = d_Iris1toN, longSize);
                    // A non-zero return is treated as failure. Each later write is nested or
                    // guarded by success, so nothing runs after the first failed write.
                    if (dr != 0)
                    {
                        strMsg = "[W:tUser] Fail to Regist Employe";
                        success = false;
                    }
                    else
                    {
                        string Action = null;
                        // The literal "N" is stored in C_Action for a registration. The row
                        // records the new remote password, the logged-in administrator's uid and
                        // the shared timestamp.
                        Action = "N";
                        //tPasswdHistory Table
                        dr = SocketManager.UDBClient.dbRecordWrite("tPasswdHistory", 5,
                            "L_UID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                            "C_NewRemotePW", UDBClient.DefColType.COL_VCHAR, this.d_remotepwd, Common.GetLength(this.d_remotepwd),
                            "C_Action", UDBClient.DefColType.COL_CHAR, Action, Common.GetLength(Action),
                            "L_AdminID", UDBClient.DefColType.COL_LONG, SystemConfig.LogonInfo.uid, longSize,
                            "C_UDateTime", UDBClient.DefColType.COL_CHAR, UdatePW, Common.GetLength(UdatePW));
                        if (dr != 0)
                        {
                            strMsg = "[W:tPasswdHistory] Fail to Regist Password History";
                            success = false;
                        }
                        else
                        {
                            // The count 12 matches the column groups that follow. As with the user
                            // row, the assignments fill m_employee with the values being written.
                            dr = SocketManager.UDBClient.dbRecordWrite("tEmploye", 12,
                                "L_UID", UDBClient.DefColType.COL_LONG, m_employee.ID = this.UID, longSize,
                                "C_Office", UDBClient.DefColType.COL_VCHAR, m_employee.Office = this.d_office, Common.GetLength(this.d_office),
                                "C_Post", UDBClient.DefColType.COL_VCHAR, m_employee.Post = this.d_post, Common.GetLength(this.d_post),
                                "C_Staff", UDBClient.DefColType.COL_VCHAR, m_employee.Staff = this.d_staff, Common.GetLength(this.d_staff),
                                "C_Authority", UDBClient.DefColType.COL_CHAR, m_employee.Authority = this.d_authority, Common.GetLength(this.d_authority),
                                "C_Work", UDBClient.DefColType.COL_CHAR, m_employee.Work = this.d_work, Common.GetLength(this.d_work),
                                "C_Meal", UDBClient.DefColType.COL_CHAR, m_employee.Meal = this.d_meal, Common.GetLength(this.d_meal),
                                "C_Money", UDBClient.DefColType.COL_CHAR, m_employee.Money = this.d_money, Common.GetLength(this.d_money),
                                "C_Phone", UDBClient.DefColType.COL_CHAR, m_employee.Phone = this.d_phone, Common.GetLength(this.d_phone),
                                "C_Email", UDBClient.DefColType.COL_CHAR, m_employee.Email = this.d_email, Common.GetLength(this.d_email),
                                "C_Address", UDBClient.DefColType.COL_CHAR, m_employee.Address = this.d_address, Common.GetLength(this.d_address),
                                "C_Remark", UDBClient.DefColType.COL_CHAR, m_employee.Remark = this.d_remark, Common.GetLength(this.d_remark));
                            if (dr != 0)
                            {
                                strMsg = "[W:tEmploye] Fail to Regist Employe";
                                success = false;
                            }
                            else
                            {
                                //카드INFO
                                cnt = lsbCard.Items.Count;
                                // Each entry in the card list box becomes one iUserCard row linked
                                // to UID. An empty list writes none. The first failed write ends
                                // the loop, and d_cardnum is left holding the last card that was
                                // tried.
                                for (i = 0; i < cnt; i++)
                                {
                                    this.d_cardnum = lsbCard.Items[i].ToString();
                                    UserCard card = new UserCard();
                                    dr = SocketManager.UDBClient.dbRecordWrite("iUserCard", 2,
                                        "C_CardNum", UDBClient.DefColType.COL_VCHAR, card.CardNum = this.d_cardnum, Common.GetLength(this.d_cardnum),
                                        "L_UID", UDBClient.DefColType.COL_LONG, card.ID = UID, longSize);
                                    if (dr != 0)
                                    {
                                        strMsg = "[W:iUserCard] Fail to Regist Employe";
                                        success = false;
                                        break;
                                    }
                                }

                                //지문 데이터
                                if (success && m_curFIR.TextFIR != null)
                                {
                                    dr = SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3,
                                    "L_UID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                                     "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, longSize,
                                    "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, this.d_textfir, Common.GetLength(this.d_textfir));
                                    if (dr != 0)
                                    {
                                        strMsg = "[W:iUserFinger] Fail to Regist Employe";
                                        success = false;
                                    }
                                }

                                //사진 데이터
                                if (success && this.picUserPicture.Image != null)
                                {
                                    // The picture bytes are passed as a clone, with l_picture as
                                    // the length.
                                    dr = SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2,
                                        "L_UID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                                        "B_Picture", UDBClient.DefColType.COL_BINARY, (byte[])d_picture.Clone(), l_picture);
                                    if (dr != 0)
                                    {
                                        strMsg = "[W:iUserPicture] Fail to Regist Employe";
                                        success = false;
                                    }
                                }

                                // A face row is written only when template data is present, that
                                // is when l_faceA is positive; the iris block below follows the
                                // same rule with l_iris.
                                if (success && l_faceA > 0)
                                {
                                    dr = SocketManager.UDBClient.dbRecordWrite("iUserFace", 2,
                                        "L_UID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                                        "B_Face", UDBClient.DefColType.COL_LVBINARY, d_faceA, l_faceA);
                                    if (dr != 0)
                                    {
                                        strMsg = "[W:iUserFace] Fail to Regist Employe";
                                        success = false;
                                    }
                                }

                                if (success && l_iris > 0)
                                {
                                    dr = SocketManager.UDBClient.dbRecordWrite("iUserIris", 2,
                                        "L_UID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                                        "B_Iris", UDBClient.DefColType.COL_LVBINARY, d_iris, l_iris);
                                    if (dr != 0)
                                    {
                                        strMsg = "[W:iUserIris] Fail to Regist Employe";
                                        success = false;
                                    }
                                }
                                // Length > 0 keeps the Substring call below safe.
                                if (success && this.chkMobileKey.Checked && d_mobilephone.Length > 0)
                                {
                                    // For country code 82 a leading 0 is added, for example
                                    // "1012345678" becomes "01012345678". The duplicate-number
                                    // check above already applied the same prefix.
                                    if (d_countrycode.Equals("82") &&
                                        !d_mobilephone.Substring(0, 1).Equals("0"))
                                    {
                                        d_mobilephone = "0" + d_mobilephone;
                                    }

                                    strCommand = string.Format("where L_UID = {0}", this.UID);
                                    // Removes any earlier mobile-key row for this UID, so that
                                    // after the write below the new row is the only one. The
                                    // delete's result is replaced by the write's result.
                                    dr = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", strCommand);

                                    dr = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6,
                                        "L_UID", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                                        "C_MobilePhone", UDBClient.DefColType.COL_VCHAR, d_mobilephone, Common.GetLength(this.d_mobilephone),
                                        "C_CountryCode", UDBClient.DefColType.COL_VCHAR, this.d_countrycode, Common.GetLength(this.d_countrycode),
                                        "L_KeyType", UDBClient.DefColType.COL_LONG, this.d_mobile_keytype, longSize,
                                        "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, this.d_mobile_period, Common.GetLength(this.d_mobile_period),
                                        "L_NowIssue", UDBClient.DefColType.COL_LONG, this.d_imkeyissue, longSize);

                                    if (dr != 0)
                                    {
                                        strMsg = "[W:iUserMobileKey] Fail to Regist Employe";
                                        success = false;
                                    }
                                }

                                //관리자 제한
                                if (success && SystemConfig.ServerConfig.Gerneral.adminRestrict == 1)
                                {
                                    // Clears any existing restrictions for this UID inside the
                                    // transaction. Then one row is added for each access group in
                                    // lstUseAG; an empty list leaves the user with none.
                                    string deleteSQL = string.Format("delete from iAdminRestrict where l_uid = {0}", this.UID);
                                    dr = SocketManager.UDBClient.dbExecuteQuery(deleteSQL);
                                    if (dr != 0)
                                    {
                                        strMsg = "[D:iAdminRestrict] Fail to Regist Employe.!!!";
                                        success = false;
                                    }
                                    else
                                    {
                                        // The first failed insert sets the failure message and
                                        // ends the loop.
                                        foreach (CodeName code in lstUseAG)
                                        {
                                            dr = SocketManager.UDBClient.dbRecordWrite("iAdminRestrict", 2,
                                                       "L_UID", UDBClient.DefColType.COL_LONG, this.UID, 4,
                                                       "C_AccessGroup", UDBClient.DefColType.COL_CHAR, code.Code, Common.GetLength(code.Code));
                                            if (dr != 0)
                                            {
                                                strMsg = "[W:iAdminRestrict] Fail to Regist Employe.!!!";
                                                success = false;
                                                break;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }

                    // dbExecuteTransact(0) commits and the failure paths pass 1 to roll back.
                    // Mode 1 must be restored after either one. A failed commit takes the
                    // failure path.
                    if (success && SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT) != 0)
                    {
                        // The failure branch below then rolls back and reports the commit error.
                        success = false;
                        strMsg = "[Commit] Fail to Regist Employe";
                    }
                    if (success)
                    {
                        // The history and audit writes below run after the commit, so a failure
                        // there cannot undo the registration.
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        // 0 selects the insert branch of SaveHistoyUser.
                        int method = 0;
                        SaveHistoyUser(SystemConfig.LogonInfo.sName, method);
                        // The ID is padded with zeros to uidCipher digits, so ID "42" with a
                        // uidCipher of 6 is logged as "000042".
                        m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_INFOMATION, LOG.PROC_INSERT, this.txtID.Text.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "");

                        if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                            Thread.Sleep(500);  //트리거 실행 대기
                        else
                            Thread.Sleep(100);  //트리거 실행 대기

                        // The cached user list is sorted again after the add; the employee list is
                        // only appended to.
                        SystemConfig.UserInfo.Add(m_user);
                        SystemConfig.UserInfo.Sort();
                        SystemConfig.EmployeeInfo.Add(m_employee);

                        // Passes the new ID to any subscriber, for example so the form that opened
                        // this one can refresh its list.
                        if (onUpdate != null)
                            onUpdate(JOB.ADD, Int32.Parse(this.txtID.Text));

                        // Tells other clients which data changed, marking fingerprint and RFID
                        // changes. Both flags are then cleared so a later save does not report the
                        // same change again.
                        CHANGED_USERDATA_PROPERTY_1 p1 = new CHANGED_USERDATA_PROPERTY_1();
                        p1.finger = this.m_ChangedFinger;
                        p1.rfid = this.m_ChangedRFID;
                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, UID, p1, new CHANGED_USERDATA_PROPERTY_2());

                        m_ChangedFinger = false;
                        m_ChangedRFID = false;

                        //인증제한 인증그룹이나, 소속 변경은 고려해줘야 한다.
                        m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.ADD, this.UID, d_accessgroup, d_office);
                        
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg6440));
                    }
                    else
                    {
                        // The rollback comes before autocommit is turned back on, so the rollback
                        // still covers the uncommitted writes.
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        log.Error(strMsg);
                        MessageBoxEx.Show(strMsg);
                    }
                }
                catch (Exception e)
                {
                    // An exception at any point also rolls back and restores the mode, then
                    // returns false.
                    success = false;
                    SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                    StackTrace st = new StackTrace();
                    // The stack trace is captured here in the catch block and logged together with
                    // the exception.
                    this.log.Error("[R:tUser] Fail to Regist Employe", e, st);
                    MessageBox.Show("[R:tUser] Fail to Regist Employe");
                }
                // Reached after both the committed path and the failure path, as well as after the
                // catch block.
                return success;
            }
            else
            {
                // Any read result other than 0 or 1 ends here, without starting a transaction.
                log.Error("[R:tUser] Fail to Regist Employe");
                MessageBoxEx.Show("[R:tUser] Fail to Regist Employe");
                return false;
            }
        }

        /// <summary>
        /// Adds one tHistoryUser row for the current user, recording strLoginnm as the
        /// administrator who made the change. A flag of 0 writes the insert status and 1 writes the
        /// modify status; any other flag writes nothing. A failed write is only logged at Info
        /// level, and the caller is not told.
        /// </summary>
        private void SaveHistoyUser(string strLoginnm, int flag)
        {
            if (flag == 0) // 자료의 Insert Method.
            {
                String strUsrstat = "";
                // The status text for a new registration, stored in c_usrstat.
                strUsrstat = string.Format("등록");

                // The count 15 matches the column groups that follow. In this branch hisdate
                // reuses d_regdate rather than the current time.
                byte dr = SocketManager.UDBClient.dbRecordWrite("tHistoryUser", 15,
                    "l_id", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                    "c_name", UDBClient.DefColType.COL_VCHAR, this.d_name, Common.GetLength(this.d_name),
                    "c_unique", UDBClient.DefColType.COL_VCHAR, this.d_unique, Common.GetLength(this.d_unique),
                    "c_regdate", UDBClient.DefColType.COL_CHAR, this.d_regdate, Common.GetLength(this.d_regdate),
                    "c_accessgroup", UDBClient.DefColType.COL_CHAR, this.d_accessgroup, Common.GetLength(this.d_accessgroup),
                    "L_Authvalue", UDBClient.DefColType.COL_LONG, this.l_AuthValue, longSize,
                    "c_office", UDBClient.DefColType.COL_VCHAR, this.d_office, Common.GetLength(this.d_office),
                    "c_post", UDBClient.DefColType.COL_VCHAR, this.d_post, Common.GetLength(this.d_post),
                    "c_staff", UDBClient.DefColType.COL_VCHAR, this.d_staff, Common.GetLength(this.d_staff),
                    "c_authority", UDBClient.DefColType.COL_CHAR, this.d_authority, Common.GetLength(this.d_authority),
                    "c_work", UDBClient.DefColType.COL_CHAR, this.d_work, Common.GetLength(this.d_work),
                    "c_meal", UDBClient.DefColType.COL_CHAR, this.d_meal, Common.GetLength(this.d_meal),
                    "hisdate", UDBClient.DefColType.COL_CHAR, this.d_regdate, Common.GetLength(this.d_regdate),
                    "Loginusrnm", UDBClient.DefColType.COL_VCHAR, strLoginnm, Common.GetLength(strLoginnm),
                    "c_usrstat", UDBClient.DefColType.COL_VCHAR, strUsrstat, Common.GetLength(strUsrstat));

                // The failure is only logged, so a history row that cannot be written does not
                // change the result of a registration that has already been committed.
                if (dr != 0)
                {
                    String strMsg = "";
                    strMsg = string.Format("History Insert User Save fail !!");
                    this.log.Info(strMsg);
                }
            }
            else if (flag == 1) // 자료의 Modify Method.
            {
                // Takes the time once, so every part of the timestamp comes from the same moment.
                DateTime day = DateTime.Now;
                String strDate = "";
                // Builds yyyyMMddHHmmss with zero padding, so month 3, hour 9 and minute 5 appear
                // as "03", "09" and "05".
                strDate = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                    day.Year, day.Month, day.Day, day.Hour, day.Minute, day.Second);

                String strUsrstat = "";
                // The status text for a modification, stored in c_usrstat.
                strUsrstat = string.Format("변경");

                // Same columns as the insert branch, except that hisdate holds the current time
                // instead of d_regdate.
                byte dr = SocketManager.UDBClient.dbRecordWrite("tHistoryUser", 15,
                    "l_id", UDBClient.DefColType.COL_LONG, this.UID, longSize,
                    "c_name", UDBClient.DefColType.COL_VCHAR, this.d_name, Common.GetLength(this.d_name),
                    "c_unique", UDBClient.DefColType.COL_VCHAR, this.d_unique, Common.GetLength(this.d_unique),
                    "c_regdate", UDBClient.DefColType.COL_CHAR, this.d_regdate, Common.GetLength(this.d_regdate),
                    "c_accessgroup", UDBClient.DefColType.COL_CHAR, this.d_accessgroup, Common.GetLength(this.d_accessgroup),
                     "L_Authvalue", UDBClient.DefColType.COL_LONG, this.l_AuthValue, longSize,
                    "c_office", UDBClient.DefColType.COL_VCHAR, this.d_office, Common.GetLength(this.d_office),
                    "c_post", UDBClient.DefColType.COL_VCHAR, this.d_post, Common.GetLength(this.d_post),
                    "c_staff", UDBClient.DefColType.COL_VCHAR, this.d_staff, Common.GetLength(this.d_staff),
                    "c_authority", UDBClient.DefColType.COL_CHAR, this.d_authority, Common.GetLength(this.d_authority),
                    "c_work", UDBClient.DefColType.COL_CHAR, this.d_work, Common.GetLength(this.d_work),
                    "c_meal", UDBClient.DefColType.COL_CHAR, this.d_meal, Common.GetLength(this.d_meal),
                    "hisdate", UDBClient.DefColType.COL_CHAR, strDate, Common.GetLength(strDate),
                    "Loginusrnm", UDBClient.DefColType.COL_VCHAR, strLoginnm, Common.GetLength(strLoginnm),
                    "c_usrstat", UDBClient.DefColType.COL_VCHAR, strUsrstat, Common.GetLength(strUsrstat));

                // As with the insert branch, the failure is only logged at Info level.
                if (dr != 0)
                {
                    String strMsg = "";
                    strMsg = string.Format("History Modify User Save fail !!");
                    this.log.Info(strMsg);
                }
            }
        }
    }
}
