/*
 * Registers a new visitor and edits an existing one, writing the form's values to the database
 * through SocketManager.UDBClient. Regist and Modify follow the same shape: the same input checks,
 * then duplicate lookups for the ID, the unique value and the mobile number, then a chain of table
 * writes inside one transaction with autocommit switched off. Each write sets a flag; a failure
 * records a message, clears bret and reaches FINISH_PROC, where the writes are either committed or
 * rolled back and autocommit is turned back on. After a commit, the cached SystemConfig lists are
 * updated, onUpdate is raised and other clients are told through BroadcastClientModify.
 * CheckNecessaryField and IsInputNecessityField enforce the visitor fields that the server
 * configuration marks as required.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing;

using dravalix.datamodel;
using dravalix.common;
using dravalix.controls;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.visitor
{
    public partial class InfoVisitorFm : BasicStyle3Fm
    {
        #region ## REGIST VISITOR ##
        /// <summary>
        /// Adds the visitor shown in the form as a new user and returns true only when every write
        /// was committed. It returns false at the first failed check, when the ID already exists,
        /// when the ID lookup gives a result other than RSP_OK or RSP_NODATA, or when any write
        /// fails and is rolled back.
        /// </summary>
        private bool Regist()
        {
            #region INSERT PRECHECK
            // The checks run in this order and stop at the first one that returns false, so none
            // of the database work below starts until all of them pass. CheckValidInput gets
            // JOB.ADD here and JOB.MODIFY in Modify.
            if (CheckNecessaryField() == false) return false;
            if (CheckValidInput(JOB.ADD) == false) return false;
            if (CheckAdminPassword() == false) return false;
            if (CheckDuplicateCardNumber() == false) return false;
            // Unlike Modify, which runs this check only when m_ChangedFinger is set, registration
            // always runs CheckFillFingerPrint.
            if (CheckFillFingerPrint() == false) return false;
            if (CheckSelectedAuthType() == false) return false;
            #endregion
            // The four-byte buffers take a COL_LONG value and its size. bytUname takes the C_Name
            // read in the unique check, and bytVal takes its size.
            Byte[] slaveaddr4 = new Byte[4];
            Byte[] value4 = new Byte[4];
            Byte[] bytUname = new Byte[31];
            Byte[] bytVal = new Byte[4];
            // For ID text "15" the condition is "where L_ID = 15". Convert.ToInt32 throws on text
            // that is not a whole number, and this line runs before the try block, so no
            // transaction is open at that point.
            String strCmd = string.Format("where L_ID = {0}", Convert.ToInt32(txtID.Text));
            // Only the result code is used here. RSP_OK means a tUser row already has this ID, and
            // RSP_NODATA means the ID is free to register.
            Byte flag = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, strCmd, "L_ID", UDBClient.DefColType.COL_LONG, slaveaddr4, slaveaddr4.Length, value4);
            if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_AlreadyExistID));

                RequestBlankID(); return false;
            }
            else if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
            {
                // From here on, the d_ fields hold the values written to the tables. user starts
                // from the text boxes, and its other properties are set inside the tUser write
                // call below.
                GetDataFromView();
                User user = new User()
                {
                    ID = d_id,
                    Name = txtName.Text,
                    Unique = txtUnique.Text,
                    Password = txtInputPwd.Text
                };
                // visitor and userPicture are filled by the assignments inside the write
                // arguments, so the objects cached after the commit hold the same values that were
                // sent.
                Visitor visitor = new Visitor();
                UserCards cards = new UserCards();
                UserFinger finger = new UserFinger();
                UserPicture userPicture = new UserPicture();
                // The duplicate mobile number check runs only when the mobile key box is checked
                // and a number was entered.
                if (chkMobileKey.Checked == true && Common.GetLength(d_mobilephone) > 0)
                {
                    // bytCnt receives the COUNT(1) result, which is read as a 32-bit integer;
                    // bytDBSize receives its size.
                    Byte[] bytCnt = new Byte[4];
                    Byte[] bytDBSize = new Byte[4];
                    string strQuery = "";
                    // The number is compared in its stored form, with the leading zero that
                    // country code "82" adds below.
                    if (d_countrycode.Equals("82") == true && d_mobilephone.Substring(0, 1).Equals("0") == false)
                    {
                        d_mobilephone = "0" + d_mobilephone;
                    }
                    // Counts tUser rows with a different ID whose joined iUserMobileKey row holds
                    // the same number. A single quote in the number is doubled, so 010'1 is
                    // compared as '010''1'.
                    strQuery += string.Format("On (a.L_ID  = b.L_UID) where a.L_ID <> {0} and b.C_MobilePhone = '{1}'", d_id, d_mobilephone.Replace("'", "''"));

                    flag = SocketManager.UDBClient.dbRecordRead("tUser a left outer join iUserMobileKey b", 1, strQuery, "COUNT(1)", UDBClient.DefColType.COL_LONG, bytCnt, bytCnt.Length, bytDBSize);
                    // A count above zero means another user already holds this number.
                    // Registration stops, and focus moves to the phone box so the number can be
                    // changed.
                    if (BitConverter.ToInt32(bytCnt, 0) > 0)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_DuplicateMobilePhone));
                        txtMobile_PhoneNumber.Focus();
                        return false;
                    }
                }
                // An empty unique value is not checked for duplicates.
                if (!string.IsNullOrEmpty(txtUnique.Text))
                {
                    // Quotes are doubled as in the phone query. Any matching C_Name (RSP_OK) means
                    // another user already has this unique value.
                    string strtQry = string.Format("where C_Unique = '{0}'", txtUnique.Text.Replace("'", "''"));
                    flag = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, strtQry, "C_Name", UDBClient.DefColType.COL_VCHAR, bytUname, bytUname.Length, bytVal);
                    if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_AlreadyExistUnique)); return false;
                    }
                }

                #region INSERT PROCESS
                // bret stays true until a write fails. It decides between commit and rollback at
                // FINISH_PROC and is the method's return value.
                bool bret = true;
                try
                {
                    string errorMSg = "";
                    // With autocommit off, the writes below form one transaction that FINISH_PROC
                    // commits or rolls back. If the switch fails, nothing has been written yet, so
                    // the method shows the message and returns.
                    flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        log.Error("[SetTransact Off] Fail to Modify Visitor");
                        MessageBoxEx.Show("[SetTransact Off] Fail to Modify Visitor");
                        return false;
                    }

                    int clearness = Common.GetLength(d_identify);

                    // Each column is passed as name, type, value and size, and 16 is the number of
                    // these groups. Assignments such as user.Type = d_type store the value in the
                    // cached User and pass that same value, so the two cannot differ.
                    flag = SocketManager.UDBClient.dbRecordWrite(DBTable.tUser, 16,
                        "L_ID", UDBClient.DefColType.COL_LONG, user.ID = d_id, longSize,
                        "C_Name", UDBClient.DefColType.COL_VCHAR, d_name, Common.GetLength(d_name),
                        "C_Unique", UDBClient.DefColType.COL_VCHAR, d_unique, Common.GetLength(d_unique),
                        "L_Type", UDBClient.DefColType.COL_LONG, user.Type = d_type, Common.GetLength(d_type),
                        "C_Regdate", UDBClient.DefColType.COL_CHAR, user.RegDate = d_regdate, Common.GetLength(d_regdate),
                        "L_OptDateLimit", UDBClient.DefColType.COL_LONG, user.OptDateLimit = d_optdatelimit, longSize,
                        "C_DateLimit", UDBClient.DefColType.COL_CHAR, user.DateLimit = d_datelimit, Common.GetLength(d_datelimit),
                        "L_AuthValue", UDBClient.DefColType.COL_LONG, user.AuthValue = d_authvalue, longSize,
                        "C_Password", UDBClient.DefColType.COL_VCHAR, d_password, Common.GetLength(d_password),
                        "L_Identify", UDBClient.DefColType.COL_LONG, user.Identify = d_identify, longSize,
                        "L_VerifyLevel", UDBClient.DefColType.COL_LONG, user.VerifyLevel = d_verifylevel, longSize,
                        "L_Blacklist", UDBClient.DefColType.COL_LONG, user.Blacklist = d_blacklist, longSize,
                        "C_AccessGroup", UDBClient.DefColType.COL_CHAR, user.AccessGroup = d_accessgroup, Common.GetLength(d_accessgroup),
                        "C_PassbackStatus", UDBClient.DefColType.COL_CHAR, user.PassbackStatus = d_passbackstatus, Common.GetLength(d_passbackstatus),
                        "L_ExceptPassback", UDBClient.DefColType.COL_LONG, user.ExceptPassback = d_exceptpassback, longSize,
                        "L_FaceIdentify", UDBClient.DefColType.COL_LONG, user.FaceIdentify = d_Face1toN, longSize
                        );

                    // The tables are written in the order tUser, tVisitor, iUserCard, iUserFinger,
                    // iUserPicture, iUserMobileKey. Each later step runs only if every earlier one
                    // returned RSP_OK.
                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        errorMSg = "[W:tUser] Fail to Regist Visitor";
                        bret = false;
                    }
                    else
                    {
                        // The tVisitor row is keyed by L_UID equal to the new ID and has 11 column
                        // groups. The visitor object gets the same values through the assignments.
                        flag = SocketManager.UDBClient.dbRecordWrite(DBTable.tVisitor, 11,
                            "L_UID", UDBClient.DefColType.COL_LONG, visitor.ID = d_id, longSize,
                            "C_Office", UDBClient.DefColType.COL_VCHAR, visitor.Office = d_office, Common.GetLength(d_office),
                            "C_Post", UDBClient.DefColType.COL_VCHAR, visitor.Post = d_post, Common.GetLength(d_post),
                            "C_Target", UDBClient.DefColType.COL_CHAR, visitor.Target = d_target, Common.GetLength(d_target),
                            "C_Goal", UDBClient.DefColType.COL_CHAR, visitor.Goal = d_goal, Common.GetLength(d_goal),
                            "C_Company", UDBClient.DefColType.COL_CHAR, visitor.Company = d_company, Common.GetLength(d_company),
                            "C_Info", UDBClient.DefColType.COL_CHAR, visitor.Info = d_info, Common.GetLength(d_info),
                            "C_Phone", UDBClient.DefColType.COL_CHAR, visitor.Phone = d_phone, Common.GetLength(d_phone),
                            "C_Email", UDBClient.DefColType.COL_CHAR, visitor.Email = d_email, Common.GetLength(d_email),
                            "C_Address", UDBClient.DefColType.COL_CHAR, visitor.Address = d_address, Common.GetLength(d_address),
                            "C_Remark", UDBClient.DefColType.COL_CHAR, visitor.Remark = d_remark, Common.GetLength(d_remark)
                            );

                        if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        {
                            errorMSg = "[W:tVisitor] Fail to Regist Visitor"; bret = false;
                        }
                        else
                        {
                            // Writes one iUserCard row for each entry in lsbCard; an empty list
                            // writes none. The first failed write jumps to FINISH_PROC, which
                            // skips the finger, picture and mobile key steps.
                            for (Int32 cidx = 0; cidx < lsbCard.Items.Count; cidx++)
                            {
                                String strCard = lsbCard.Items[cidx].ToString();
                                flag = SocketManager.UDBClient.dbRecordWrite(DBTable.iUserCard, 2,
                                "C_CardNum", UDBClient.DefColType.COL_VCHAR, strCard, strCard.Length,
                                "L_UID", UDBClient.DefColType.COL_LONG, d_id, longSize);

                                if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    errorMSg = "[W:iUserCard] Fail to Regist Visitor"; bret = false;
                                    goto FINISH_PROC;
                                }
                            }

                            // The fingerprint row is written only when m_curFIR.TextFIR is set.
                            // The stored text and its wide-character flag come from d_textfir and
                            // d_iswidechar.
                            if (m_curFIR.TextFIR != null)
                            {
                                flag = SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3,
                                    "L_UID", UDBClient.DefColType.COL_LONG, d_id, longSize,
                                    "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, longSize,
                                    "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, d_textfir, Common.GetLength(d_textfir)
                                );
                                if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    errorMSg = "[W:iUserFinger] Fail to Regist Employe"; bret = false;
                                    goto FINISH_PROC;
                                }
                            }
                            // A picture row is written only when the picture box shows an image.
                            // The byte array is cloned, so userPicture.Picture and the buffer
                            // passed to the write are a separate array from d_picture.
                            if (picVisitorPicture.Image != null)
                            {
                                flag = SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2,
                                    "L_UID", UDBClient.DefColType.COL_LONG, userPicture.ID = d_id, longSize,
                                    "B_Picture", UDBClient.DefColType.COL_BINARY, userPicture.Picture = (byte[])d_picture.Clone(), d_picture.Length
                                );
                                if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    errorMSg = "[W:iUserPicture] Fail to Regist Employe";
                                    bret = false;
                                    goto FINISH_PROC;
                                }
                            }

							
							// Runs only when the mobile key box is checked and a number was
							// entered, the same condition as the duplicate check above.
							if (chkMobileKey.Checked == true && d_mobilephone.Length > 0)
							{
								// For country code "82", the stored number always starts with a
								// leading zero. For example, "1012345678" is saved as
								// "01012345678", while "01012345678" is left unchanged. The
								// duplicate-phone query above already compared this form.
								if(d_countrycode.Equals("82") == true && d_mobilephone.Substring(0,1).Equals("0") == false)
								{
									d_mobilephone = "0" + d_mobilephone;
								}

								// Any iUserMobileKey rows under this ID are deleted first. A new
								// row is then written with six column groups: ID, number, country
								// code, key type, period and issue flag.
								string strDelete = string.Format("where L_UID = {0}", d_id);
								flag = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", strDelete);

								flag = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6,
										"L_UID", UDBClient.DefColType.COL_LONG, d_id, longSize,
										"C_MobilePhone", UDBClient.DefColType.COL_VCHAR, d_mobilephone, Common.GetLength(d_mobilephone),
										"C_CountryCode", UDBClient.DefColType.COL_VCHAR, d_countrycode, Common.GetLength(d_countrycode),
										"L_KeyType", UDBClient.DefColType.COL_LONG, d_mobile_keytype, longSize,
										"C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, d_mobile_period, Common.GetLength(d_mobile_period),
										"L_NowIssue", UDBClient.DefColType.COL_LONG, d_imkeyissue, longSize
										);

								// A failure here only clears bret and records the message. This is
								// the last write, so no later step is skipped.
								if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
								{
									errorMSg = "[W:iUserMobileKey] Fail to Regist Employe";
									bret = false;
								}
							}
                        }
                    }
                // Every path through the writes ends here, either by falling through or by goto.
                // changedByte carries the finger and RFID change flags in the broadcast.
                FINISH_PROC:
                    CHANGED_USERDATA_PROPERTY_1 changedByte = new CHANGED_USERDATA_PROPERTY_1();

                    if (bret == true)
                    {
                        // The commit is done first, and then autocommit is turned back on for
                        // later calls.
                        SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_COMMIT);

                        SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        // The audit entry is written after the commit. With a uidCipher of 8, for
                        // example, ID 15 is logged as 00000015.
                        m_dbFunc.DBSaveAuditServerLog(
                            SystemConfig.LogonInfo.uid,
                            LOG.SECTION_VISITOR,
                            LOG.DETAIL_INFOMATION,
                            LOG.PROC_INSERT,
                            txtID.Text.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                            ""
                            );

                        // The thread waits 500 ms when the database type is DB_ACCESS and 100 ms
                        // otherwise, before the caches and other clients are updated.
                        if (SocketManager.UDBClient.dbType == (Int32)UDBClient.DefDB.DB_ACCESS)
                            Thread.Sleep(500);
                        else
                            Thread.Sleep(100);

                        // The caches receive the User and Visitor whose properties were set in the
                        // write arguments.
                        SystemConfig.UserInfo.Add(user);
                        SystemConfig.VisitorInfo.Add(visitor);

                        // onUpdate, when set, receives JOB.ADD and the ID parsed again from txtID.
                        if (onUpdate != null)
                            onUpdate(JOB.ADD, Int32.Parse(txtID.Text));

                        changedByte.finger = m_ChangedFinger;
                        changedByte.rfid = m_ChangedRFID;
                        // Other clients are told that user d_id was added. Both change flags are
                        // then reset, so the next save starts with them false.
                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, d_id, changedByte, new CHANGED_USERDATA_PROPERTY_2());
                        m_ChangedFinger = false;
                        m_ChangedRFID = false;
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_RegistSuccess), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The rollback undoes every write since autocommit was switched off.
                        // Autocommit is then turned back on, and the message of the failed step is
                        // logged and shown.
                        flag = SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK);
                        flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        log.Error(errorMSg);
                        MessageBoxEx.Show(errorMSg);
                    }
                }
                catch (Exception e)
                {
                    // Any exception thrown after transaction mode was switched off lands here. It
                    // is rolled back the same way as a failed write, and the registration fails.
                    bret = false;
                    flag = SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK);
                    flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    log.Error("[R:tVisitor] Fail to Regist Visitor", e, new System.Diagnostics.StackTrace());
                    MessageBoxEx.Show("[R:tVisitor] Fail to Regist Visitor");
                }
                #endregion
                // Reached only on the RSP_NODATA path, after a commit, a rollback or an exception.
                return bret;
            }
            // Reached when the ID lookup returned neither RSP_OK nor RSP_NODATA; nothing was
            // written.
            log.Error("[R:tVisitor] Fail to Regist Visitor");
            MessageBoxEx.Show("[R:tVisitor] Fail to Regist Visitor");
            return false;
        }
        #endregion
        #region ## MODIFY VISITOR ##
        /// <summary>
        /// Saves the form's changes to an existing visitor and returns true only after a commit. It
        /// requires the ID to exist and rejects a unique value or mobile number held by another
        /// user. It then updates tUser and tVisitor and replaces the card, finger, picture and
        /// mobile key rows, all in one transaction.
        /// </summary>
        private bool Modify()
        {
            #region INSERT PRECHECK
            if (CheckNecessaryField() == false) return false;
            if (CheckValidInput(JOB.MODIFY) == false) return false;
            if (CheckAdminPassword() == false) return false;
            if (CheckDuplicateCardNumber() == false) return false;
            // The fingerprint check runs only when m_ChangedFinger is set, so an edit that leaves
            // the fingerprint alone passes this step.
            if (m_ChangedFinger == true && CheckFillFingerPrint() == false) return false;
            if (CheckSelectedAuthType() == false) return false;
            #endregion
            String strCmd;
            Byte[] slaveaddr4 = new Byte[4];
            Byte[] value4 = new Byte[4];
            // bytUname has room for 65 bytes (32 * 2 + 1) for the C_Name read below, and bytVal
            // receives its length.
            Byte[] bytUname = new Byte[32 * 2 + 1];
            Byte[] bytVal = new Byte[4];

            Int32 userID = Convert.ToInt32(txtID.Text);
            // slaveaddr4 now holds the four bytes of the ID. It is later passed as the L_UID value
            // for new finger and mobile key rows.
            slaveaddr4 = BitConverter.GetBytes(userID);
            strCmd = string.Format("where L_ID = {0}", Convert.ToInt32(txtID.Text));

            // RSP_NODATA means no user has this ID. RSP_OK also returns C_Name in bytUname, with
            // its length in bytVal.
            Byte flag = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, strCmd, "C_Name", UDBClient.DefColType.COL_VCHAR, bytUname, bytUname.Length, bytVal);
            if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_NotExistUser)); return false;
            }
            else if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                string existUnique = "";
                // The duplicate check for the unique value runs only when one was entered.
                if (txtUnique.Text.Length > 0)
                {
                    // existUnique holds the C_Name bytes just read, cut to the length in bytVal.
                    // When user info is stored encrypted, it is decrypted into a 65-byte buffer
                    // and the NUL characters are removed.
                    existUnique = Common.GetString(bytUname, 0, BitConverter.ToInt32(bytVal, 0));
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        Byte[] temp = new Byte[32 * 2 + 1]; //32 : C_NAME + 1:END
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(temp, existUnique);
                        existUnique = Common.GetString(temp);
                        existUnique = existUnique.Replace("\0", "");
                    }

                    // The condition where L_ID <> userID leaves out this user's own row. A result
                    // of RSP_OK means another row matched, and the edit is refused.
                    strCmd = string.Format("where L_ID <> {0}", userID);
                    DBFunction db = new DBFunction();
                    flag = db.DBRecordGetNameWithUnique("tUser", txtUnique.Text, existUnique, strCmd);
                    if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_DuplicateUnique));
                        return false;
                    }
                }
                GetDataFromView();
                // Copies of the cached User and Visitor are changed while the update is built, and
                // they replace the cached ones only after the commit.
                User user = SystemConfig.UserInfo.GetUser(userID).Clone();
                user.ID = userID;
                user.Name = txtName.Text;
                user.Unique = txtUnique.Text;
                user.Password = txtInputPwd.Text;
                Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(userID)?.Clone();
                // cards collects one UserCard for each card row written below.
                UserCards cards = new UserCards();

                // This is the same mobile number check as in Regist, with the same leading-zero
                // rule. It leaves out this user's own ID.
                if (chkMobileKey.Checked == true && Common.GetLength(d_mobilephone) > 0)
                {
                    Byte[] bytCnt = new Byte[4];
                    Byte[] bytDBSize = new Byte[4];
                    if (d_countrycode.Equals("82") == true && d_mobilephone.Substring(0, 1).Equals("0") == false)
                    {
                        d_mobilephone = "0" + d_mobilephone;
                    }
                    strCmd = string.Format("On (a.L_ID  = b.L_UID) where a.L_ID <> {0} and b.C_MobilePhone = '{1}'", userID, d_mobilephone.Replace("'", "''"));

                    flag = SocketManager.UDBClient.dbRecordRead("tUser a left outer join iUserMobileKey b", 1, strCmd, "COUNT(1)", UDBClient.DefColType.COL_LONG, bytCnt, bytCnt.Length, bytDBSize);
                    if (BitConverter.ToInt32(bytCnt, 0) > 0) 
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_DuplicateMobilePhone));
						txtMobile_PhoneNumber.Focus();
						return false;
                    }
                }

                #region UPDATE PROCESS
                // bret and strError play the same roles as bret and errorMSg in Regist.
                bool bret = true;
                String strError = "";
                try
                {
                    // If autocommit cannot be turned off, the failure is logged and the method
                    // returns false before any write.
                    flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        log.Error("[T:OFF] Fail to Modify Visitor");
                        return false;
                    }

                    // L_ID is the key in the where clause, so it is not among the 15 column
                    // groups. The cloned user gets the same values through the assignments.
                    strCmd = string.Format("where L_ID = {0}", userID);
                    flag = SocketManager.UDBClient.dbRecordUpdate("tUser", 15, strCmd,
                        "C_Name", UDBClient.DefColType.COL_VCHAR, d_name, Common.GetLength(d_name),
                        "C_Unique", UDBClient.DefColType.COL_VCHAR, d_unique, Common.GetLength(d_unique),
                        "L_Type", UDBClient.DefColType.COL_LONG,	user.Type = d_type, Common.GetLength(d_type),
                        "C_Regdate", UDBClient.DefColType.COL_CHAR, user.RegDate = d_regdate, Common.GetLength(d_regdate),
                        "L_OptDateLimit", UDBClient.DefColType.COL_LONG, user.OptDateLimit = d_optdatelimit, Common.GetLength(d_optdatelimit),
                        "C_DateLimit", UDBClient.DefColType.COL_CHAR,	user.DateLimit = d_datelimit, Common.GetLength(d_datelimit),
                        "L_AuthValue", UDBClient.DefColType.COL_LONG, user.AuthValue = d_authvalue, Common.GetLength(d_authvalue),
                        "C_Password", UDBClient.DefColType.COL_VCHAR, d_password, Common.GetLength(d_password),
                        "L_Identify", UDBClient.DefColType.COL_LONG, user.Identify = d_identify, Common.GetLength(d_identify),
                        "L_VerifyLevel", UDBClient.DefColType.COL_LONG, user.VerifyLevel = d_verifylevel, Common.GetLength(d_identify),
                        "L_Blacklist", UDBClient.DefColType.COL_LONG, user.Blacklist = d_blacklist, Common.GetLength(d_blacklist),
                        "C_AccessGroup", UDBClient.DefColType.COL_CHAR, user.AccessGroup = d_accessgroup, Common.GetLength(d_accessgroup),
                        "C_PassbackStatus", UDBClient.DefColType.COL_CHAR, user.PassbackStatus = d_passbackstatus, Common.GetLength(d_passbackstatus),
                        "L_ExceptPassback", UDBClient.DefColType.COL_LONG, user.ExceptPassback = d_exceptpassback, Common.GetLength(d_exceptpassback),
                        "L_FaceIdentify", UDBClient.DefColType.COL_LONG, d_Face1toN, longSize
                        );

                    // This is the same chain as in Regist: each step runs only after the previous
                    // one returned RSP_OK.
                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        strError = "[W:tUser] Fail to Modify Visitor"; bret = false;
                    }
                    else
                    {
                        // This L_UID condition is reused for the iUserCard delete just below.
                        strCmd = string.Format("where L_UID = {0}", userID);
                        flag = SocketManager.UDBClient.dbRecordUpdate("tVisitor", 10, strCmd,
                            "C_Office", UDBClient.DefColType.COL_VCHAR, visitor.Office = d_office, Common.GetLength(d_office),
                            "C_Post", UDBClient.DefColType.COL_VCHAR, visitor.Post = d_post, Common.GetLength(d_post),
                            "C_Target", UDBClient.DefColType.COL_CHAR, visitor.Target = d_target, Common.GetLength(d_target),
                            "C_Goal", UDBClient.DefColType.COL_CHAR, visitor.Goal = d_goal, Common.GetLength(d_goal),
                            "C_Company", UDBClient.DefColType.COL_CHAR, visitor.Company = d_company, Common.GetLength(d_company),
                            "C_Info", UDBClient.DefColType.COL_CHAR, visitor.Info = d_info, Common.GetLength(d_info),
                            "C_Phone", UDBClient.DefColType.COL_CHAR, visitor.Phone = d_phone, Common.GetLength(d_phone),
                            "C_Email", UDBClient.DefColType.COL_CHAR, visitor.Email = d_email, Common.GetLength(d_email),
                            "C_Address", UDBClient.DefColType.COL_CHAR, visitor.Address = d_address, Common.GetLength(d_address),
                            "C_Remark", UDBClient.DefColType.COL_CHAR, visitor.Remark = d_remark, Common.GetLength(d_remark)
                            );

                        if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                        {
                            strError = "[U:tVisitor] Fail to Modify Visitor"; bret = false;
                        }
                        else
                        {
                            // Cards are replaced, not merged. All rows for the ID are deleted and
                            // the list is written again, so with cards A and B listed the table
                            // ends with those two rows, and an empty list leaves none.
                            flag = SocketManager.UDBClient.dbRecordDelete("iUserCard", strCmd);
                            if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                            {
                                strError = "[D:iUserCard] Fail to Modify Visitor"; bret = false;
                            }
                            else
                            {
                                for (Int32 cidx = 0; cidx < lsbCard.Items.Count; cidx++)
                                {
                                    String strCard = lsbCard.Items[cidx].ToString();
                                    flag = SocketManager.UDBClient.dbRecordWrite("iUserCard", 2,
                                        "C_CardNum", UDBClient.DefColType.COL_VCHAR, strCard, Common.GetLength(strCard),
                                        "L_UID", UDBClient.DefColType.COL_LONG, userID, longSize);

                                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                    {
                                        strError = "[FP:iUserCard] Fail to Modify Visitor"; bret = false;
                                        goto FINISH_PROC;
                                    }

                                    UserCard uc = new UserCard();
                                    uc.ID = userID;
                                    uc.CardNum = strCard;
                                    cards.Add(uc);
                                }

                                strCmd = string.Format("where L_UID = {0}", userID);
                                // Whether an iUserFinger row exists decides the action. With a
                                // row, a non-empty d_textfir updates it and an empty one deletes
                                // it. Without a row, a non-empty d_textfir inserts one and an
                                // empty one does nothing.
                                flag = SocketManager.UDBClient.dbRecordRead("iUserFinger", 1, strCmd, "L_UID", UDBClient.DefColType.COL_LONG, slaveaddr4, slaveaddr4.Length, value4);
                                if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    if (!string.IsNullOrEmpty(d_textfir))
                                    {
                                        flag = SocketManager.UDBClient.dbRecordUpdate("iUserFinger", 2, strCmd,
                                        "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, 4,
                                        "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, d_textfir, Common.GetLength(d_textfir)
                                        );
                                        if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                        {
                                            strError = "[U:iUserFinger] Fail to Modify Employee";
                                            bret = false;
                                            goto FINISH_PROC;
                                        }
                                    }
                                    else
                                    {
                                        flag = SocketManager.UDBClient.dbRecordDelete("iUserFinger", strCmd);
                                        if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                        {
                                            strError = "[D:iUserFinger] Fail to Modify Employe"; bret = false;
                                            goto FINISH_PROC;
                                        }
                                    }
                                }
                                else if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA && !string.IsNullOrEmpty(d_textfir))
                                {
                                    // slaveaddr4 supplies the L_UID value, four bytes long.
                                    flag = SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3,
                                        "L_UID", UDBClient.DefColType.COL_LONG, slaveaddr4, 4,
                                        "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, 4,
                                        "B_TextFIR", UDBClient.DefColType.COL_LVBINARY, d_textfir, Common.GetLength(d_textfir)
                                        );
                                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                    {
                                        strError = "[W:iUserFinger] Fail to Regist Employe"; bret = false;
                                        goto FINISH_PROC;
                                    }
                                }

                                // The picture row goes through the same existence test, using the
                                // same L_UID condition.
                                flag = SocketManager.UDBClient.dbRecordRead("iUserPicture", 1, strCmd, "L_UID", UDBClient.DefColType.COL_LONG, slaveaddr4, slaveaddr4.Length, value4);
                                if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                {
                                    // When a row exists, a d_picture of l_picture bytes larger
                                    // than Picture_header overwrites it; otherwise the stored row
                                    // is deleted. A picture no larger than the header counts as no
                                    // picture.
                                    if (d_picture != null && l_picture > Marshal.SizeOf(typeof(Picture_header)))
                                    {
                                        flag = SocketManager.UDBClient.dbRecordUpdate("iUserPicture", 1, strCmd,
                                            "B_Picture", UDBClient.DefColType.COL_BINARY, (byte[])d_picture.Clone(), l_picture
                                        );
                                        if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                        {
                                            strError = "[U:iUserPicture] Fail to Modify Employe"; bret = false;
                                            goto FINISH_PROC;
                                        }
                                    }
                                    else
                                    {
                                        flag = SocketManager.UDBClient.dbRecordDelete("iUserPicture", strCmd);
                                    }
                                }
                                else if (flag == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA &&
                                    d_picture != null && d_picture.Length > Marshal.SizeOf(typeof(Picture_header)))
                                {
                                    // A new row is added only when none existed and d_picture is
                                    // longer than Picture_header.
                                    flag = SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2,
                                        "L_UID", UDBClient.DefColType.COL_LONG, userID, longSize,
                                        "B_Picture", UDBClient.DefColType.COL_BINARY, d_picture, d_picture.Length
                                    );
                                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                    {
                                        strError = "[W:iUserPicture] Fail to Regist Employe"; bret = false;
                                        goto FINISH_PROC;
                                    }
                                }

                                // The mobile key row is rewritten only when the box is checked, a
                                // number is entered and d_keyno is empty. Otherwise the existing
                                // row is left as it is. A failed write rolls the edit back.
                                if (chkMobileKey.Checked == true && d_mobilephone.Length > 0 && d_keyno.Length <= 0)
                                {
                                    // Applies the same leading-zero rule for country code 82 as in
                                    // Regist; a number that already starts with 0 is left as it
                                    // is.
                                    if (d_countrycode.Equals("82") == true && d_mobilephone.Substring(0, 1).Equals("0") == false)
                                    {
                                        d_mobilephone = "0" + d_mobilephone;
                                    }

                                    strCmd = string.Format("where L_UID = {0}", userID);
                                    // The old row for the ID is deleted, and a new one is written
                                    // with slaveaddr4 as L_UID and the same six column groups as
                                    // in Regist.
                                    flag = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", strCmd);
                                    flag = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6, 
                                            "L_UID", UDBClient.DefColType.COL_LONG, slaveaddr4, longSize,
                                            "C_MobilePhone", UDBClient.DefColType.COL_VCHAR, d_mobilephone, Common.GetLength(d_mobilephone),
                                            "C_CountryCode", UDBClient.DefColType.COL_VCHAR, d_countrycode, Common.GetLength(d_countrycode),
                                            "L_KeyType", UDBClient.DefColType.COL_LONG, d_mobile_keytype, longSize,
                                            "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, d_mobile_period, Common.GetLength(d_mobile_period),
                                            "L_NowIssue", UDBClient.DefColType.COL_LONG, d_imkeyissue, longSize
                                            );
                                    if (flag != (int)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                                    {
                                        strError = "[W:iUserMobileKey] Fail to Modify Visitor"; bret = false;
                                    }
                                }
                            }
                        }
                    }
                // On success, the audit entry is written before the commit here, while Regist
                // writes it after the commit.
                FINISH_PROC:
                    CHANGED_USERDATA_PROPERTY_1 changedByte = new CHANGED_USERDATA_PROPERTY_1();
                    if (bret == true)
                    {
                        m_dbFunc.DBSaveAuditServerLog(
                            SystemConfig.LogonInfo.uid,
                            LOG.SECTION_VISITOR,
                            LOG.DETAIL_INFOMATION,
                            LOG.PROC_MODIFY,
                            userID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                            ""
                        );

                        flag = SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_COMMIT);
                        flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        // After the commit, the same wait, cache update, onUpdate call and
                        // broadcast follow as in Regist, this time with JOB.MODIFY.
                        if (SocketManager.UDBClient.dbType == (Int32)UDBClient.DefDB.DB_ACCESS)
                            Thread.Sleep(500);
                        else
                            Thread.Sleep(100);

                        // The edited clones replace the cached User and Visitor only at this
                        // point, after the commit.
                        SystemConfig.UserInfo.Update(user);
                        SystemConfig.VisitorInfo.Update(visitor);
                        if (onUpdate != null)
                            onUpdate(JOB.MODIFY, userID);

                        changedByte.finger = m_ChangedFinger;
                        changedByte.rfid = m_ChangedRFID;
                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, userID, changedByte, new CHANGED_USERDATA_PROPERTY_2());
                        m_ChangedFinger = false;
                        m_ChangedRFID = false;
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.msg_ModifySuccess));
                    }
                    else
                    {
                        // The rollback undoes every write since autocommit was switched off.
                        // Autocommit is then turned back on, and strError is logged and shown.
                        flag = SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK);
                        flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        log.Error(strError);
                        MessageBoxEx.Show(strError);
                    }
                }
                catch (Exception e)
                {
                    // An exception during the update is rolled back the same way, a fixed message
                    // is logged with the exception and shown, and the method returns false.
                    bret = false;
                    flag = SocketManager.UDBClient.dbExecuteTransact((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK);
                    flag = SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    log.Error("[R:tVisitor] Fail to Modify Visitor", e, new System.Diagnostics.StackTrace());
                    MessageBoxEx.Show("[R:tVisitor] Fail to Modify Visitor");
                }
                #endregion
                return bret;
            }
            // Reached when the name lookup returned neither RSP_OK nor RSP_NODATA. Unlike Regist,
            // only a log entry is written and no message is shown.
            log.Error("[R:tUser] Fail to Modify Visitor");
            return false;

        }
        #endregion
        #region OTHER FUNCTION
        /// <summary>
        /// Returns false at the first visitor field that is marked necessary but empty, after
        /// showing its title followed by ':' and the not-empty message. The loop covers the first
        /// nfCntVisitor entries of NecessityField.Visitor, whose index order matches the switch in
        /// IsInputNecessityField. With no entry marked necessary, it returns true.
        /// </summary>
        private bool CheckNecessaryField()
        {
            for (int i = 0; i < SystemConfig.ServerConfig.NecessityField.nfCntVisitor; i++)
            {
                if (SystemConfig.ServerConfig.NecessityField.Visitor[i].Necessify == true)
                {
                    if (IsInputNecessityField(i) == false)
                    {
                        String strMsg = SystemConfig.ServerConfig.NecessityField.Visitor[i].Title + ":";
                        strMsg += MultiLanguage.GetText(MultiLanUnique.msg_NotEmpty);
                        MessageBoxEx.Show(strMsg);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false when the visitor field at index (the order of the NecessityField.Visitor
        /// list) is empty, or a combo is left at "****". An unknown index passes.
        /// </summary>
        private bool IsInputNecessityField(int index)
        {
            // Indices 0 to 7, 10 and 11 are text boxes, and 8, 9 and 12 are combo boxes. For
            // example, index 8 with cbVisitOffice showing "****" returns false, just as it does
            // when empty.
            switch (index)
            {
                case 0: return !string.IsNullOrEmpty(txtID.Text);
                case 1: return !string.IsNullOrEmpty(txtName.Text);
                case 2: return !string.IsNullOrEmpty(txtUnique.Text);
                case 3: return !string.IsNullOrEmpty(txtVisitorOffice.Text);
                case 4: return !string.IsNullOrEmpty(txtVisitorInfo.Text);
                case 5: return !string.IsNullOrEmpty(txtTel.Text);
                case 6: return !string.IsNullOrEmpty(txtEmail.Text);
                case 7: return !string.IsNullOrEmpty(txtAddress.Text);
                case 8: return !string.IsNullOrEmpty(cbVisitOffice.Text) && !cbVisitOffice.Text.StartsWith("****");
                case 9: return !string.IsNullOrEmpty(cbVisitPost.Text) && !cbVisitPost.Text.StartsWith("****");
                case 10: return !string.IsNullOrEmpty(txtVisitTarget.Text);
                case 11: return !string.IsNullOrEmpty(txtVisitGoal.Text);
                case 12: return !string.IsNullOrEmpty(cbAccessGroup.Text) && !cbAccessGroup.Text.StartsWith("****");
                default: return true;
            }
        }
        #endregion

    }
}
