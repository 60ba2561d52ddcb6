/*
 * Implements the save paths of the employee editing form: a button handler that blacklists an
 * existing user, a process button that routes to adding or modifying by m_procType, and the Regist
 * routine that creates a new employee. Each database path first reads tUser through
 * SocketManager.UDBClient to learn whether the ID exists, then turns autocommit off, writes or
 * updates several tables in order, and commits or cancels before turning autocommit back on. Only
 * after a commit are the SystemConfig.UserInfo and EmployeeInfo caches changed, other clients
 * notified through m_socFunc and device download entries queued through m_dbFunc. GetDataFromView
 * first copies the form fields into the d_ members, and the writes use those members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using UNIONCOMM.SDK.UCBioBSP;
using XPExplorerBar;

using dravalix.presentation.view.employee;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// 블랙리스트에 주가기능
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnBlackList_Click(object sender, EventArgs e)
        {
            //정말로 블랙리스트기능을 수행하시겠습니까?
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CONFIRM_BLACKLIST), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Runs only after the operator confirmed the blacklist prompt; the same input
            // validation as a modification is applied, and a failed check returns without touching
            // the database.
            if (!CheckValidInput(JOB.MODIFY)) return;

            // temp is a 65-byte receive buffer for C_Name and l_stat a 4-byte status buffer; the
            // read serves only as an existence test, so their contents are not examined
            // afterwards.
            byte[] temp = new byte[65];            
            byte[] l_stat = new byte[4];

            // The ID is parsed from the text box here, so a non-numeric entry would throw from
            // Convert.ToInt32 before any database call is made.
            string conStr = string.Format("where L_Id = {0}", Convert.ToInt32(txtID.Text));
            int ret = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, conStr, new object[] { "C_Name", UDBClient.DefColType.COL_VCHAR, temp, temp.Length, l_stat});

            // dbRecordRead returns 1 when no tUser row matches the ID and 0 when one does; any
            // other value falls to the final else branch and is only logged.
            if (ret == 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_NOTFOUND));
                return;
            }
            else if (ret == 0)
            {
                // Refreshes the d_ members from the form; d_accessgroup from here is used later
                // for the device download queue.
                GetDataFromView();
                // Cleared by any failed step below, and decides between commit and cancel.
                bool bRegister = true;

                //이력을 위한 변경전 유저 정보기록.
                User userB = SystemConfig.UserInfo.GetUser(UID);
                // userB and empB are the cached objects for this UID; the update calls below
                // assign the new values into them inline, and they are handed back to the caches
                // only on the commit path.
                Employee empB = SystemConfig.EmployeeInfo.GetEmployee(UID);

                // Values written: L_Blacklist becomes 1, C_Authority becomes the fixed string
                // "****", and C_RegDate is overwritten with the current time in yyyyMMddHHmmss
                // form, 14 characters.
                int blacklist = 1;
                string l_authority = "****";
                int lenL_AUTHORITY = Common.GetLength(l_authority);
                                
                string currentTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                int currentTimeLength = Common.GetLength(currentTime);

                // Holds the message of the failing step; it is shown to the operator when the
                // transaction is cancelled.
                string ExceptionMsg = "";

                try
                {
                    // Autocommit is switched off so the tUser update, the tEmploye update and the
                    // iTerminalAdmin delete are committed or cancelled together; if the switch
                    // fails the method only logs and returns, with nothing written.
                    ret = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    if(ret != 0)
                    {
                        log.Error("[SetTransact Off] Fail to Change Blacklist");
                        return;
                    }
                                      
                    string condition = string.Format("where L_ID = {0}", UID);

                    // The 2 is the number of column groups, each group being name, column type,
                    // value and length; the assignments inside the array both set the field on
                    // userB and supply the value sent to the server.
                    ret = SocketManager.UDBClient.dbRecordUpdate("tUser", 2, condition, new object[] {"L_Blacklist", UDBClient.DefColType.COL_LONG, userB.Blacklist = blacklist, longSize,
                                                                                             "C_RegDate", UDBClient.DefColType.COL_CHAR, userB.RegDate = currentTime, currentTimeLength                                                                                                 
                                                                                             });

                    if (ret != 0)
                    {
                        ExceptionMsg = "[U:tUser] Fail to Change Blacklist";
                        bRegister = false;
                    }
                    else
                    {
                        // Each step runs only when the previous one succeeded, so ExceptionMsg
                        // names the first table that failed.
                        condition = string.Format("where L_UID = {0}", UID);
                        ret = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, condition, new object[] {"C_Authority", UDBClient.DefColType.COL_CHAR, empB.Authority = l_authority, lenL_AUTHORITY});
                        if (ret != 0)
                        {
                            ExceptionMsg = "[U:tEmploye] Fail to Change Blacklist";
                            bRegister = false;
                        }
                        else
                        {
                            condition = string.Format("where L_UID = {0}", UID);
                            // Removes this user's iTerminalAdmin rows; only RSP_NODATA counts as
                            // failure here, so a user with no such rows makes the whole blacklist
                            // change cancel, while other nonzero results let it go on to commit.
                            ret = SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", condition);
                            if (ret == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                            {
                                ExceptionMsg = "[W:iTerminalAdmin] Fail to Change Blacklist.";
                                bRegister = false;
                            }
                        }
                    }

                    // DB Transact
                    if (bRegister)
                    {
                        // Commit, then autocommit back on; the check below looks at the return of
                        // the second call, and on failure the operator sees a message and the form
                        // stays open with the caches untouched.
                        ret = SocketManager.UDBClient.dbExecuteTransact((int)datamodel.DBTransactMode.Commit);
                        ret = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        if (ret != 0)
                        {
                            MessageBoxEx.Show("[SetTransact On] Fail to Change Blacklist");
                            return;
                        }

                        //operation log
                        m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_INFOMATION, LOG.PROC_BLACKLIST, txtID.Text.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "");

                        // Waits 500 ms when the database type is MSDB and 100 ms otherwise, before
                        // the caches are updated and other clients are told of the change.
                        if (SocketManager.UDBClient.dbType == (int)sys_db_type.MSDB)
                            System.Threading.Thread.Sleep(500);
                        else
                            System.Threading.Thread.Sleep(100);

                        // The snapshots, now holding blacklist 1, the new RegDate and the "****"
                        // authority, replace the cached entries for this UID.
                        SystemConfig.UserInfo.Update(userB);
                        SystemConfig.EmployeeInfo.Update(empB);

                        // Lets the owner of the form react to the modified ID; the handler is
                        // optional and skipped when none is attached.
                        if (this.onProcessComplete != null)
                            onProcessComplete(JOB.MODIFY, int.Parse(txtID.Text));

                        // Broadcasts a user modification with empty change-property structs, since
                        // no finger or card data was touched here.
                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, int.Parse(txtID.Text), new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());

                        //자동 등록,수정 to Device.
                        m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.MODIFY, int.Parse(txtID.Text), d_accessgroup, "****");

                        // The form closes only on the commit path; the cancel path keeps it open
                        // and shows the error.
                        this.Close();
                    }
                    else
                    {
                        // Rolls back whichever of the three steps already ran, then restores
                        // autocommit before reporting ExceptionMsg.
                        ret = SocketManager.UDBClient.dbExecuteTransact((int)datamodel.DBTransactMode.Cancel);
                        ret = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        if (ret != 0)
                        {
                            MessageBoxEx.Show("[SetTransact On] Fail to Change Blacklist");
                            return;
                        }

                        MessageBoxEx.Show(ExceptionMsg);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from any step inside the try lands here; the transaction is
                    // cancelled and autocommit restored before the error is logged with a stack
                    // trace, and no message box is shown on this path unless restoring autocommit
                    // fails.
                    ret = SocketManager.UDBClient.dbExecuteTransact((int)datamodel.DBTransactMode.Cancel);
                    ret = SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                    if (ret != 0)
                    {
                        MessageBoxEx.Show("[SetTransact On] Fail to Change Blacklist");
                        return;
                    }

                    log.Error("[R:tUser] Fail to Change Blacklist", ex, new StackTrace());
                }
            }
            else
                log.Error("[R:tUser] Fail to Change Blacklist");
        }

        /// <summary>
        /// Handler of the process button: which path runs depends on m_procType, and each path
        /// first checks the logged-on account's permission, Emp_add for adding and Emp_mod for
        /// modifying.
        /// </summary>
        void btnProcess_Click(object sender, EventArgs e)
        {
           
            if(m_procType == JOB.ADD)
            {
                if (!SystemConfig.LogonInfo.auth.Emp_add)
                {                    
                    // A missing permission shows the failure text with the add-user title and
                    // stops before any validation or database access.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY),MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER));
                    return;
                }

                // A successful registration clears the form through InitializeData so another
                // employee can be entered; on failure the entered data stays for correction.
                if (Regist())
                    InitializeData();
            }
            else if(m_procType == JOB.MODIFY)
            {
                if (!SystemConfig.LogonInfo.auth.Emp_mod)
                {                    
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_MOD_USER));
                    return;
                }

                // A successful modification closes the form; a failed one leaves it open.
                if (Modify())
                    Close();
            }

            // Reached whatever Regist or Modify returned, and also when m_procType is neither ADD
            // nor MODIFY; a denied permission returns earlier and leaves m_bInitRemotePwd as it
            // was.
            m_bInitRemotePwd = false;
        }

        /// <summary>
        /// Registers a new employee in one transaction across tUser, tPasswdHistory, tEmploye and
        /// the card, finger, picture, face, mobile key and admin restriction tables. It returns
        /// false when a validation fails, the ID already exists, the unique value or phone number
        /// is taken, the ID read fails, or a write fails and the transaction is cancelled.
        /// </summary>
        bool Regist()
        {
            // One timestamp in yyyyMMddHHmmss form is used for both C_UdatePassword on tUser and
            // C_UDateTime in the password history, so the two rows carry the same time.
            string currentTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            int currentTimeLength = Common.GetLength(currentTime);

            // The checks run in this order and the first one that fails stops registration before
            // anything is read or written.
            if (!CheckNecessaryField()) return false;
            if (!CheckValidInput(JOB.ADD)) return false;
            if (!CheckAdminPassword()) return false;
            if (!CheckDuplicateCardNumber()) return false;
            if(!CheckRemotePassword()) return false;
            if (!CheckFillFingerPrint()) return false;
            if (!CheckSelectedAuthType()) return false;
            
            // compCnt and userCardCount drive the card loop further down.
            int compCnt = 0;
            int userCardCount = 0;           
            byte[] temp = new byte[65];
            byte[] l_stat = new byte[4];

            // Existence test for the typed ID, in the same form as in the blacklist handler:
            // result 0 means a row exists, 1 means none.
            string conStr = string.Format("where L_Id = {0}", Convert.ToInt32(txtID.Text));
            byte result = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, conStr, new object[] { "C_Name", UDBClient.DefColType.COL_VCHAR, temp, Common.GetLength(temp), l_stat});

            if (result == 0) // found same id
            {
                int id = Convert.ToInt32(txtID.Text);

                // The operator is asked whether to delete the existing user with this ID. Yes
                // deletes through DBDeleteEmploye and, if that succeeds, drops the ID from both
                // caches; No calls RequestBlankID. Either way registration stops and returns
                // false, so the operator must press the button again.
                DialogResult dresult = MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CONF_DEL_USER), MultiLanguage.GetText(MultiLanUnique.TDS_MSG_IDDUPLICATE), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dresult == DialogResult.Yes)
                {
                    DBFunction dbFn = new DBFunction();
                    bool bResult = dbFn.DBDeleteEmploye(id);
                    if (bResult)
                    {
                        SystemConfig.UserInfo.Remove(id);
                        SystemConfig.EmployeeInfo.Remove(id);
                    }
                }
                else
                {
                    RequestBlankID();
                }

                return false;
            }
            else if (result == 1) // not exist, go ahead
            {
                // if input unique, check duplicate
                if (!String.IsNullOrEmpty(txtUnique.Text))
                {
                    // A non-empty unique value must not already be on any tUser row; single quotes
                    // are doubled for the SQL literal, so O'Neil is sent as O''Neil.
                    string conditionU = string.Format("where C_Unique = '{0}'", txtUnique.Text.Replace("'", "''"));
                    result = SocketManager.UDBClient.dbRecordRead(DBTable.tUser, 1, conditionU, new object[] { "C_Name", UDBClient.DefColType.COL_VCHAR, temp, temp.Length, l_stat });
                    if (result == 0)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_UNIQUEIDDUPLICATE));
                        return false;
                    }
                }

                // From here on the d_ members hold the form values that the writes below use.
                GetDataFromView();

                // The User object for the cache gets ID, name, unique value and both passwords
                // directly from the form; its remaining fields are assigned inline inside the
                // tUser write arguments.
                User user = new User();

                //기존 테이블에서 데이터를 가져온다.( 4.2.1 Operation MMI 그대로 .)
                user.ID = UID;
                user.Name = txtName.Text;
                user.Unique = txtUnique.Text;
                user.RemotePW = txtRInputPwd.Text;
                user.Password = txtTInputPwd.Text;

                user.UserVoip = new UserVoipInfo();

                // _emp collects the tEmploye values the same inline way; the braces after it are
                // only a scope block and set no fields.
                Employee _emp = new Employee();
                {
                    if (chkMobileKey.Checked)
                    {
                        // The duplicate phone check runs only when the mobile key box is ticked
                        // and a phone number was entered.
                        if (Common.GetLength(d_mobilephone) > 0)
                        {
                            byte[] l_val = new byte[4];
                            byte[] retLen = new byte[4];
                            string strQuery = "";
                            // When the country code is "82" and the number lacks a leading zero,
                            // one is prepended, so 1012345678 becomes 01012345678; d_mobilephone
                            // is a member, so the changed value carries over to the later
                            // iUserMobileKey write.
                            if (d_countrycode.Equals("82") && d_mobilephone.Substring(0,1).Equals("0") == false)
                                d_mobilephone = "0"+d_mobilephone;
                            // Joins tUser to iUserMobileKey on the ID and counts rows of other
                            // users, those whose L_ID differs from UID, that have this phone
                            // number.
                            strQuery += string.Format("On (a.L_ID  = b.L_UID) where a.L_ID <> {0} and b.C_MobilePhone = '{1}'", UID, d_mobilephone.Replace("'", "''"));

                            result = SocketManager.UDBClient.dbRecordRead("tUser a left outer join iUserMobileKey b", 1, strQuery, new object[] { "COUNT(1)", UDBClient.DefColType.COL_LONG, l_val, l_val.Length, retLen });

                            // l_val receives COUNT(1) as a 32-bit integer; any count above zero
                            // means another user holds the number, so focus moves to the phone
                            // field and registration stops.
                            if (BitConverter.ToInt32(l_val, 0) > 0)
                            {
                                MessageBox.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DUPLICATE_PHONE_NUMBER));
                                this.txtMobile_PhoneNumber.Focus();
                                return false;
                            }
                        }
                    }
                }

                //Check Register or Modify.
                bool bRegister = true;
                // Called with the ADD job and this UID before the transaction is opened.
                m_dbFunc.DeleteAutoDownCommand(JOB.ADD, UID);

                // With the fingerprint-card option ticked, CreateCardData runs only if the
                // operator confirms the prompt; declining still continues registration.
                if (chkFPCard.Checked)
                {
                    if ( MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MSG_FPCARD0), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        CreateCardData();
                }
                                
                try
                {
                    // Set by the failing write; logged and shown when the transaction is
                    // cancelled.
                    string ExceptionMsg = "";

                    // Autocommit off groups every write below into one transaction. Each
                    // dbRecordWrite takes the table name, the number of columns and a flat array
                    // of name, type, value and length groups; the count must equal the number of
                    // groups, 37 for tUser.
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

                    //tUser
                    result = SocketManager.UDBClient.dbRecordWrite("tUser", 37, new object[] {  "L_ID", UDBClient.DefColType.COL_LONG, UID, longSize, 
                                "C_Name", UDBClient.DefColType.COL_VCHAR, d_name, Common.GetLength(d_name),   
                                "C_Unique", UDBClient.DefColType.COL_VCHAR, d_unique, Common.GetLength(d_unique), 
                                "L_Type", UDBClient.DefColType.COL_LONG, user.Type = d_type, longSize, 
                                "C_Regdate", UDBClient.DefColType.COL_CHAR, user.RegDate = d_regdate, Common.GetLength(d_regdate), 
                                "L_OptDateLimit", UDBClient.DefColType.COL_LONG, user.OptDateLimit = d_optdatelimit, longSize, 
                                "C_DateLimit", UDBClient.DefColType.COL_CHAR, user.DateLimit = d_datelimit, Common.GetLength(d_datelimit), 
                                "L_AccessType", UDBClient.DefColType.COL_LONG, user.AccessType = d_accesstype, longSize,                          
                                "C_Password", UDBClient.DefColType.COL_VCHAR,  d_password, Common.GetLength(d_password), 
                                "L_Identify", UDBClient.DefColType.COL_LONG, user.Identify = d_identify, longSize, 
                                "L_VerifyLevel", UDBClient.DefColType.COL_LONG, user.VerifyLevel = d_verifylevel, longSize, 
                                "C_AccessGroup", UDBClient.DefColType.COL_CHAR, user.AccessGroup = d_accessgroup, Common.GetLength(d_accessgroup), 
                                "C_PassbackStatus", UDBClient.DefColType.COL_CHAR, user.PassbackStatus = d_passbackstatus, Common.GetLength(d_passbackstatus), 
                                "L_IsNotice", UDBClient.DefColType.COL_LONG, user.IsNotice = d_isnotice, longSize, 
                                "C_UserMessage", UDBClient.DefColType.COL_VCHAR, user.UserMessage = d_usermsg, Common.GetLength(d_usermsg),
                                "L_Blacklist", UDBClient.DefColType.COL_LONG, user.Blacklist = d_blacklist, longSize,                                                                        
                                "C_RemotePW", UDBClient.DefColType.COL_VCHAR, d_remotepwd, Common.GetLength(d_remotepwd), 
                                "L_LogonLocked", UDBClient.DefColType.COL_LONG, user.LogonLocked = d_logonlocked, longSize,
                                "C_UdatePassword", UDBClient.DefColType.COL_CHAR, user.UdatePassword = currentTime, Common.GetLength(currentTime), 
                                "C_Notice", UDBClient.DefColType.COL_VCHAR, user.Notice = d_notice, Common.GetLength(d_notice),
                                "L_ExceptPassback", UDBClient.DefColType.COL_LONG, user.ExceptPassback = d_exceptpassback, longSize,
                                "L_Partition", UDBClient.DefColType.COL_LONG, user.Partition= d_Partition, longSize,                            
                                "L_VOIPUsed", UDBClient.DefColType.COL_LONG, user.UserVoip.Voipused = d_voipused, longSize,
                                "L_DoorOpen", UDBClient.DefColType.COL_LONG, user.UserVoip.Dooropen = d_dooropen, longSize,
                                "L_AutoAnswer", UDBClient.DefColType.COL_LONG, user.UserVoip.Autoanswer = d_autoanswer, longSize,
                                "L_EnableMeta1", UDBClient.DefColType.COL_LONG, user.UserVoip.EnableMeta1 = d_enablemeta1, longSize,
                                "L_RingCount1", UDBClient.DefColType.COL_LONG, user.UserVoip.Ringcount1 = d_ringcount1, longSize,
                                "C_LoginID1", UDBClient.DefColType.COL_VCHAR, user.UserVoip.Loginid1 = d_loginid1, Common.GetLength(d_loginid1),
                                "C_SipAddr1", UDBClient.DefColType.COL_VCHAR, user.UserVoip.Sipaddr1 = d_sipaddr1, Common.GetLength(d_sipaddr1),
                                "L_EnableMeta2", UDBClient.DefColType.COL_LONG, user.UserVoip.EnableMeta2 = d_enablemeta2, longSize,
                                "L_RingCount2", UDBClient.DefColType.COL_LONG, user.UserVoip.Ringcount2 = d_ringcount2, longSize,
                                "C_LoginID2", UDBClient.DefColType.COL_VCHAR, user.UserVoip.Loginid2 = d_loginid2, Common.GetLength(d_loginid2),
                                "C_SipAddr2", UDBClient.DefColType.COL_VCHAR, user.UserVoip.Sipaddr2 = d_sipaddr2, Common.GetLength(d_sipaddr2),
                                "L_FaceIdentify", UDBClient.DefColType.COL_LONG, user.FaceIdentify = d_Face1toN, longSize,
                                "B_DuressFinger", UDBClient.DefColType.COL_BINARY, user.DuressFinger = d_duressfinger, d_duressfinger.Length,
                                "L_AuthValue", UDBClient.DefColType.COL_LONG, user.AuthValue = d_AuthValue, longSize,
                                "L_RegServer", UDBClient.DefColType.COL_LONG, user.RegServer = 1, longSize
                                                                
                            });                   
                   
                    // A nonzero result ends the chain: later writes sit in else branches or are
                    // guarded by bRegister, so nothing after the first failure is written.
                    if (result != 0)
                    {
                        ExceptionMsg = "[W:tUser] Fail to Regist Employe";
                        bRegister = false;
                    }
                    else
                    {
                        // "N" goes into C_Action of the password history row, together with the
                        // new remote password, the logged-on admin's uid and the shared timestamp.
                        string l_task = "N";
                        //Password History
                        result = SocketManager.UDBClient.dbRecordWrite("tPasswdHistory", 5, new object[] {   "L_UID", UDBClient.DefColType.COL_LONG, UID, longSize,
                                    "C_NewRemotePW", UDBClient.DefColType.COL_VCHAR, d_remotepwd, Common.GetLength(d_remotepwd),
                                    "C_Action", UDBClient.DefColType.COL_CHAR,  l_task, Common.GetLength(l_task), //NEW
                        					"L_AdminID", UDBClient.DefColType.COL_LONG, SystemConfig.LogonInfo.uid, longSize,
                                    "C_UDateTime", UDBClient.DefColType.COL_CHAR, currentTime, Common.GetLength(currentTime)
                                
                                });

                        if (result != 0)
                        {
                            ExceptionMsg = "[W:tPasswdHistory] Fail to Regist Password History";
                            bRegister = false;
                        }
                        else
                        {
                            //tEmploye
                            result = SocketManager.UDBClient.dbRecordWrite("tEmploye", 12, new object[] {  "L_UID", UDBClient.DefColType.COL_LONG, _emp.ID = UID, longSize,
                                        "C_Office", UDBClient.DefColType.COL_VCHAR, _emp.Office = d_office, Common.GetLength(d_office),
                                        "C_Post", UDBClient.DefColType.COL_VCHAR, _emp.Post = d_post, Common.GetLength(d_post),
                                        "C_Staff", UDBClient.DefColType.COL_VCHAR, _emp.Staff = d_staff, Common.GetLength(d_staff),
                                        "C_Authority", UDBClient.DefColType.COL_CHAR, _emp.Authority = d_authority, Common.GetLength(d_authority),
                                        "C_Work", UDBClient.DefColType.COL_CHAR, _emp.Work = d_work, Common.GetLength(d_work),
                                        "C_Meal", UDBClient.DefColType.COL_CHAR, _emp.Meal = d_meal, Common.GetLength(d_meal),
                                        "C_Money", UDBClient.DefColType.COL_CHAR, _emp.Money = d_money, Common.GetLength(d_money),
                                        "C_Phone", UDBClient.DefColType.COL_CHAR, _emp.Phone = d_phone, Common.GetLength(d_phone),
                                        "C_Email", UDBClient.DefColType.COL_CHAR, _emp.Email = d_email, Common.GetLength(d_email),
                                        "C_Address", UDBClient.DefColType.COL_CHAR, _emp.Address = d_address, Common.GetLength(d_address),
                                        "C_Remark", UDBClient.DefColType.COL_CHAR, _emp.Remark = d_remark, Common.GetLength(d_remark)
                                    
                                    });

                            // Only after tEmploye succeeds do the optional per-user tables below
                            // get written.
                            if (result != 0)
                            {
                                ExceptionMsg = "[W:tEmploye] Fail to Regist Employe";
                                bRegister = false;
                            }
                            else
                            {
                                // UserCard                            
                                userCardCount = lsbCard.Items.Count;
                                // One iUserCard row per entry in lsbCard, using each entry's text
                                // as C_CardNum; an empty list writes none, and the first failed
                                // write stops the loop.
                                for (compCnt = 0; compCnt < userCardCount; compCnt++)
                                {
                                    // d_cardnum is overwritten on each pass, so after the loop it
                                    // holds the last card written.
                                    d_cardnum = lsbCard.Items[compCnt].ToString();
                                    UserCard card = new UserCard();

                                    result = SocketManager.UDBClient.dbRecordWrite("iUserCard", 2, new object[] {  "C_CardNum", UDBClient.DefColType.COL_VCHAR, card.CardNum = d_cardnum, Common.GetLength(d_cardnum),
                                                                                            "L_UID", UDBClient.DefColType.COL_LONG, card.ID = UID, longSize
                                                                                            });

                                    if (result != 0)
                                    {
                                        ExceptionMsg = "[W:iUserCard] Fail to Regist Employe";
                                        bRegister = false;
                                        break;
                                    }
                                }

                                //Finger                            
                                if (bRegister && m_curFIR.TextFIR != null)
                                {
                                    // Written only when m_curFIR.TextFIR is non-null; the stored
                                    // bytes come from d_textfir, flagged with d_iswidechar.
                                    result = SocketManager.UDBClient.dbRecordWrite("iUserFinger", 3, new object[] {  "L_UID", UDBClient.DefColType.COL_LONG, UID, longSize,                                                                               
                                                                                           "L_IsWideChar", UDBClient.DefColType.COL_LONG, d_iswidechar, longSize,
                                                                                           "B_TextFIR", UDBClient.DefColType.COL_BINARY, d_textfir, Common.GetLength(d_textfir)
                                                                                            });

                                    if (result != 0)
                                    {
                                        ExceptionMsg = "[W:iUserFinger] Fail to Regist Employe";
                                        bRegister = false;
                                    }
                                }

                                //Picture                                   
                                if (bRegister && picUserPicture.Image != null)
                                {
                                    // Written only when a picture is shown; a clone of d_picture
                                    // is passed with l_picture as its length.
                                    result = SocketManager.UDBClient.dbRecordWrite("iUserPicture", 2, new object[] {  "L_UID", UDBClient.DefColType.COL_LONG, UID, longSize,
                                                                                            "B_Picture", UDBClient.DefColType.COL_BINARY, ((byte[])(d_picture.Clone())), l_picture
                                                                                            });

                                    if (result != 0)
                                    {
                                        ExceptionMsg = "[W:iUserPicture] Fail to Regist Employe";
                                        bRegister = false;
                                    }

                                }

                                //Face
                                if (bRegister && l_faceA > 0)
                                {
                                    // Face data is written only when l_faceA is positive, sending
                                    // d_faceA with that length.
                                    result = SocketManager.UDBClient.dbRecordWrite("iUserFace", 2, new object[] {  "L_UID", UDBClient.DefColType.COL_LONG, UID, longSize,
                                                                                            "B_Face", UDBClient.DefColType.COL_BINARY, d_faceA, l_faceA
                                                                                            });

                                    if (result != 0)
                                    {
                                        ExceptionMsg = "[W:iUserFace] Fail to Regist Employe";
                                        bRegister = false;
                                    }
                                }
                                //mkey param
                                if (bRegister && chkMobileKey.Checked)
                                {                                   
                                    // Runs only with a non-empty phone number; the same "82"
                                    // leading-zero rule is applied again and leaves the number
                                    // unchanged when the duplicate check already added the zero.
                                    if (d_mobilephone.Length > 0)
                                    {
                                        if (d_countrycode.Equals("82") && d_mobilephone.Substring(0,1).Equals("0") == false)
                                            d_mobilephone = "0"+d_mobilephone;

                                        string conString = string.Format("where L_UID = {0}", UID);
                                        // Existing iUserMobileKey rows for the UID are deleted
                                        // first; this result is overwritten by the write's, so
                                        // having no previous row does not stop registration.
                                        result = SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", conString);

                                        result = SocketManager.UDBClient.dbRecordWrite("iUserMobileKey", 6, new object[] {  "L_UID", UDBClient.DefColType.COL_LONG, UID, longSize,
                                                                                       "C_MobilePhone", UDBClient.DefColType.COL_VCHAR,  d_mobilephone, Common.GetLength(d_mobilephone),
                                                                                       "C_CountryCode", UDBClient.DefColType.COL_VCHAR,  d_countrycode, Common.GetLength(d_countrycode),
                                                                                       "L_KeyType", UDBClient.DefColType.COL_LONG, d_mobile_keytype, longSize,
                                                                                       "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR,  d_mobile_period, Common.GetLength(d_mobile_period),  
                                                                                       "L_NowIssue", UDBClient.DefColType.COL_LONG, d_imkeyissue, longSize                                                           
                                                                                        });

                                        if (result != 0)
                                        {
                                            ExceptionMsg = "[W:iUserMobileKey] Fail to Regist Employe";
                                            bRegister = false;
                                        }
                                    }
                                }

                                //사용자 그룹
                                if (bRegister && SystemConfig.ServerConfig.Gerneral.adminRestrict == (int)ADMIN_RESTRICT.USE)
                                {
                                    // When admin restriction is in use, the UID's iAdminRestrict
                                    // rows are cleared by a raw delete query and then one row per
                                    // access group in lstUseAG is written; the first failure stops
                                    // the loop, and an empty lstUseAG leaves no rows.
                                    string query = string.Format("delete from iAdminRestrict where l_uid = {0}", UID);
                                    result = SocketManager.UDBClient.dbExecuteQuery(query);
                                    if (result != 0)
                                    {
                                        ExceptionMsg = "[D:iAdminRestrict] Fail to Regist Employe.!!!";
                                        bRegister = false;
                                    }
                                    else
                                    {
                                        //추가해준다.
                                        foreach (CodeName cd in this.lstUseAG)
                                        {
                                            result = SocketManager.UDBClient.dbRecordWrite("iAdminRestrict", 2, new object[] {  "L_UID", UDBClient.DefColType.COL_LONG, UID, 4,
                                                                    "C_AccessGroup", UDBClient.DefColType.COL_CHAR,  cd.Code, Common.GetLength(cd.Code)                                                           
                                                                                        });
                                            if (result != 0)
                                            {
                                                ExceptionMsg = "[W:iAdminRestrict] Fail to Regist Employe.!!!";
                                                bRegister = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //DB Transact
                    if (bRegister)
                    {
                        // Commit and autocommit restore come first; the audit log then records the
                        // ID padded with zeros to uidCipher digits, so with 8 digits 123 becomes
                        // 00000123.
                        SocketManager.UDBClient.dbExecuteTransact((int)datamodel.DBTransactMode.Commit);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);


                        //operation log
                        m_dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_INFOMATION, LOG.PROC_INSERT, txtID.Text.PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "");

                        //DB Thread에서 해당 값 기록전 데이터 사용방지.
                        if (SocketManager.UDBClient.dbType == (int)sys_db_type.MSDB)
                            System.Threading.Thread.Sleep(500);
                        else
                            System.Threading.Thread.Sleep(100);

                        // The new user is added and the user list re-sorted; the employee cache
                        // gets _emp without a sort.
                        SystemConfig.UserInfo.Add(user);
                        SystemConfig.UserInfo.Sort();

                        SystemConfig.EmployeeInfo.Add(_emp);

                        // Lets the owner of the form react to the added ID; skipped when no
                        // handler is attached.
                        if (this.onProcessComplete != null)
                            onProcessComplete(JOB.ADD, int.Parse(txtID.Text));

                        
                        // Tells other clients whether fingerprint and RFID data changed during
                        // this edit; both flags are reset after the broadcast so the next
                        // registration on this form starts with them false.
                        CHANGED_USERDATA_PROPERTY_1 changed_property_1 = new CHANGED_USERDATA_PROPERTY_1();
                        {
                            changed_property_1.finger = m_ChangedFinger;
                            changed_property_1.rfid = m_ChangedRFID;
                        }
                        
                        m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.ADD, UID, changed_property_1, new CHANGED_USERDATA_PROPERTY_2());
                        
                        //reset property pannel.
                        m_ChangedFinger = false;
                        m_ChangedRFID = false;

                        //자동 등록,수정 to Device.
                        m_dbFunc.InsertAutoDownList(JOB.JOB_USER, JOB.ADD, UID, d_accessgroup, d_office);


                        
                        // Before this message the user is queued for automatic download to devices
                        // with d_accessgroup and d_office.
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_REGIST));
                    }
                    else
                    {
                        // Cancels the whole transaction, so tUser and every other row written in
                        // this call are rolled back, and restores autocommit before logging and
                        // showing ExceptionMsg.
                        SocketManager.UDBClient.dbExecuteTransact((int)datamodel.DBTransactMode.Cancel);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                        log.Error(ExceptionMsg);
                        
                        MessageBoxEx.Show(ExceptionMsg);
                    }
                }
                catch (Exception e)
                {
                    // An exception from any step inside the try ends here; the transaction is
                    // cancelled, autocommit restored, the error logged with a stack trace and a
                    // fixed message shown.
                    SocketManager.UDBClient.dbExecuteTransact((int)datamodel.DBTransactMode.Cancel);
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                    StackTrace st = new StackTrace();

                    log.Error("[R:tUser] Fail to Regist Employe", e, st);
                                       
                    MessageBoxEx.Show("[R:tUser] Fail to Regist Employe");
                }

                return bRegister;
            }
            else
            {
                // Any read result other than 0 or 1 is treated as a failure of the ID check and
                // stops registration.
                log.Error("[R:tUser] Fail to Regist Employe");

                MessageBoxEx.Show("[R:tUser] Fail to Regist Employe");

                return false;
            }
        }

    }
}
