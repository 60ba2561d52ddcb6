/*
 * Drives a Windows Forms logon screen that authenticates an operator in one of three ways: by
 * master password, by ID and password, or by ID plus fingerprint. It reports the outcome through
 * onLogonStatus. The login button and the Enter key both lead to Login. Login either checks the
 * master password itself or calls LoadLogonInfo, which reads the user, employee and authority rows
 * in one dbRecordRead and fills SystemConfig.LogonInfo with the name and permission flags. The
 * fingerprint button verifies a live finger first, then calls LoadLogonInfo without the password
 * comparison. Attempts are recorded by SaveLogonHistory, which relies on m_UID, m_nWrongCount and
 * m_nLogonLocked left by the preceding read.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

using dravalix.common;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

using UNIONCOMM.SDK.UCBioBSP;

#endregion

namespace dravalix.presentation.view
{
    /// <summary>
    /// ucLogonView
    /// </summary>
    public class ucLogonView : System.Windows.Forms.UserControl, IBasicStyle
    {
        #region Member Variables

        #region Define Variables

        /// <summary>
        /// Used only to record a failed credential and authority read in LoadLogonInfo.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// These four-byte integers are filled by the LoadLogonInfo query from L_LogonLocked and
        /// L_WrongCount. SaveLogonHistory reads them back, which is why they are fields rather than
        /// locals. Before the first read both are all zero.
        /// </summary>
        private byte[] m_nLogonLocked = new byte[4];
        private byte[] m_nWrongCount = new byte[4];

        /// <summary>
        /// Passed unchanged as the second argument of every DBSaveClientLog call; the constructor
        /// sets it to 1.
        /// </summary>
        private int logonType;
        /// <summary>
        /// UID of the account being logged on. It is set by parsing txtID, by the C_Unique lookup
        /// or from the query row. SaveLogonHistory, IsFirstLogon and the client-log calls then use
        /// it. Master logon leaves it at 0 because the ID box then holds only zeros.
        /// </summary>
        private int m_UID;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised with OK after a successful logon, with Cancel from btnCancel_Click and with No
        /// when the credential read fails. Every raise is guarded by a null check, so with no
        /// subscriber a successful logon has no visible effect.
        /// </summary>
        public event LogonStatusDelegate onLogonStatus;

        /// <summary>
        /// Logon Status Delegate Method Definition
        /// </summary>
        /// <param name="dResult"></param>
        public delegate void LogonStatusDelegate(DialogResult dResult);

        #endregion

        #region component Variables
        private System.ComponentModel.IContainer components;
        private TextBoxEx txtPassword;
        private TextBoxEx txtID;
        private Panel pnlLogon;
        /// <summary>
        /// Public so other code can write status text here; timer_msg appends one dot to it per
        /// tick.
        /// </summary>
        public Label lblStatus;
        /// <summary>
        /// Ticks every 1000 ms, as set in InitializeComponent, and is started only just before
        /// onLogonStatus(OK) is raised.
        /// </summary>
        private System.Windows.Forms.Timer timer_msg;
        private PictureBox picDravalixLog;
        private PictureBoxEx btnFP;
        private ucSubBtn btnOk;
        private CheckBoxEx chkMasterLogin;
        private PictureBox picCopyRight;
        #endregion

        /// <summary>
        /// One provider for ID errors and one for password errors; CheckTextValidate clears both at
        /// the start of each attempt. Some paths put their ID-box error on epTextPwd, so clearing
        /// both is what removes every stale icon.
        /// </summary>
        private ErrorProvider epTextID;
        private ErrorProvider epTextPwd;

        /// <summary>
        /// Shared instance for every DBSaveClientLog call in this view. The calls pass 1 on success
        /// paths and 2 on failure paths.
        /// </summary>
        DBFunction m_dbFunc = new DBFunction();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ucLogonView()
        {
            // Must run first: InitControlText, InitData and the font code below all dereference
            // controls created here. The designer placeholder texts and the MaxLength of 8 set
            // here are then overwritten by the next two calls.
            InitializeComponent();

            InitControlText();

            InitData();

            // Only event handlers use these providers, so creating them after the text and data
            // setup is early enough.
            epTextID = new ErrorProvider();
            epTextPwd = new ErrorProvider();

            this.logonType = 1; // 0: Server, 1: Remote

            // Builds one font from the remote configuration. It falls back to the control's
            // current font name when no name is configured and raises any size below 8 to 8. For
            // example, a configured size of 6 becomes 8f while 11 stays 11. Bold is the only style
            // option.
            Font vFont = new System.Drawing.Font(string.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName) ? this.Font.Name : SystemConfig.RemoteConfig.General.FontName,
                                        SystemConfig.RemoteConfig.General.FontSize < 8 ? 8f : SystemConfig.RemoteConfig.General.FontSize,
                                        SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular);
            this.Font = vFont;
            this.pnlLogon.Font = vFont;
            this.btnFP.Font = vFont;
            // The login button alone gets a fixed 12-point regular font with the configured name,
            // independent of the size and bold settings used for the other controls.
            this.btnOk.Font = new System.Drawing.Font(SystemConfig.RemoteConfig.General.FontName, 12F, System.Drawing.FontStyle.Regular);
            this.txtID.Font = vFont;
            this.txtPassword.Font = vFont;
            this.chkMasterLogin.Font = vFont;
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings. The ID and password
        /// watermarks set here are also the texts that CheckTextValidate and btnInputFP_Click treat
        /// as empty input.
        /// </summary>
        public void InitControlText()
        {
            this.chkMasterLogin.Text = MultiLanguage.GetText(MultiLanUnique.m_Common731);    // Master Login

            this.txtID.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.M_Common798);  // ID
            this.txtPassword.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.M_Common797);  // Password

            this.btnOk.ButtonText = MultiLanguage.GetText(MultiLanUnique.m_Authorized112); // Login            
            this.btnFP.ButtonText = MultiLanguage.GetText(MultiLanUnique.m_Emp618); // Input Finger print        
        }

        /// <summary>
        /// Sets the font only on the control and the panel. Child controls whose Font was assigned
        /// explicitly in the constructor keep that font, because WinForms only passes a parent's
        /// font to children without their own.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            pnlLogon.Font = font;
        }

        /// <summary>
        /// Limits the ID box to the digit count of the identifier in use: uniqueCipher for
        /// unique-ID logon, uidCipher otherwise.
        /// </summary>
        public void InitData()
        {
            if (SystemConfig.ServerConfig.Gerneral.LoginAsUniqueID == 1)    // if 1, is to unique
            {
                this.txtID.MaxLength = SystemConfig.ServerConfig.uniqueCipher;
            }
            else    // if 0, is to uid
            {
                this.txtID.MaxLength = SystemConfig.ServerConfig.uidCipher;
            }
        }

        public void Destroy()
        {

        }
        #endregion

        #region PrivateMethod
        /// <summary>
        /// Entry point for the button and the Enter key. After input validation, the master branch
        /// compares the typed password with ServerConfig.MasterPwd and builds full permissions
        /// without reading tUser. The normal branch hands the whole check to LoadLogonInfo with
        /// password comparison on.
        /// </summary>
        private void Login()
        {
            if (!CheckTextValidate()) 
            {
                return;
            }
            // An empty or missing master password stops both branches with the DB-load message
            // before anything is read.
            if (SystemConfig.ServerConfig.MasterPwd == null || SystemConfig.ServerConfig.MasterPwd.Equals(String.Empty))
            {
                MessageBoxEx.Show("Failed to load the system DB.");
                return;
            }

            // Output buffers for the master query: four bytes for L_UID, and 15 bytes for the
            // timestamp. That is room for the 14-character yyyyMMddHHmmss form written by
            // SaveLogonHistory plus one byte.
            byte[] uid_cnt = new byte[4];
            byte[] uid = new byte[4]; 
            byte[] last_logon_datetime = new byte[15];
            byte[] last_logon_datetime_size = new byte[4];

            String inputPassword = txtPassword.Text;

            // The master branch never reads tUser or cAuthority; its rights come entirely from
            // SetMasterInfomation.
            if (chkMasterLogin.Checked) {

                // Because chkMasterLogin_CheckedChanged fills the box with zeros, this parses to
                // 0. Non-numeric text shows the invalid-ID message and stops.
                if (!Int32.TryParse(txtID.Text, out m_UID))
                {
                    epTextPwd.SetError(txtID, MultiLanguage.GetText(MultiLanUnique.m_Authorized102));
                    txtID.Focus();
                    return;
                }
                // When szUpperLowerSame is "Y" both sides are lower-cased first, so "Admin"
                // matches "ADMIN". Any other value requires an exact, case-sensitive match.
                bool isMasterPwdOk = "Y".Equals(SystemConfig.PwdConfig.szUpperLowerSame)
                    ? inputPassword.ToLower() == SystemConfig.ServerConfig.MasterPwd.ToLower()
                    : inputPassword == SystemConfig.ServerConfig.MasterPwd;
                if (isMasterPwdOk)
                {
                    // Asks for the newest successful logon recorded under UID 0. MAX over
                    // yyyyMMddHHmmss strings yields the latest time, because that format sorts as
                    // text in time order.
                    String strCmd = "Where L_UID = 0 and C_LogonSuccess = 'S' GROUP By L_UID";

                    // After the condition, arguments come in groups of five per column:
                    // expression, type, output buffer, buffer length, and a four-byte buffer
                    // receiving the returned size. The 2 before the condition equals the number of
                    // groups.
                    SocketManager.UDBClient.dbRecordRead(
                            "tLogonHistory",                             // 테이블 이름
                            2,
                            strCmd,
                        "L_UID", UDBClient.DefColType.COL_LONG, uid, uid.Length, uid_cnt,
                        "MAX(C_DateTime)", UDBClient.DefColType.COL_VCHAR, last_logon_datetime, last_logon_datetime.Length, last_logon_datetime_size
                        );

                    // Decodes only as many bytes as the size buffer reports. If the read leaves
                    // that buffer untouched it stays 0 and the text is empty.
                    SystemConfig.LogonInfo.sLastLogonTime = Common.GetString(last_logon_datetime, 0, BitConverter.ToInt32(last_logon_datetime_size, 0));
                    // Must be set before SetMasterInfomation, which fills the master profile only
                    // while uid is 0.
                    SystemConfig.LogonInfo.uid = m_UID;

                    SetMasterInfomation();

                    // Success order: profile, client log with status 1, history row, then the OK
                    // notification.
                    this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 1, Global.LocalIpAddress);

                    // With m_UID at 0, SaveLogonHistory inserts the history row but skips the
                    // tUser update, which it runs only for positive UIDs.
                    SaveLogonHistory(true);

                    if (onLogonStatus != null)
                    {
                        // The timer starts only when a listener exists, so the status dots appear
                        // only then.
                        timer_msg.Start();
                        onLogonStatus(DialogResult.OK);                        
                    }


                }
                else
                {
                    // A wrong master password is logged with status 2. SaveLogonHistory(false)
                    // records the failure but does not count it toward a lock, because it skips
                    // the wrong-count logic while chkMasterLogin is checked.
                    this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 2, Global.LocalIpAddress);

                    epTextPwd.SetError(txtPassword, MultiLanguage.GetText(MultiLanUnique.m_Common789));
                    SaveLogonHistory(false);
                    txtPassword.Focus();
                }
            }
            else 
            {
                // Normal logon: LoadLogonInfo(true) performs the lookup, password comparison,
                // profile load and all logging itself.
                this.LoadLogonInfo(true);
            }

        }

        /// <summary>
        /// Reports Cancel to the listener without validating or logging anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (onLogonStatus != null)
            {
                onLogonStatus(DialogResult.Cancel);
            }
        }
        #region Set Infomation
        /// <summary>
        /// Builds the master operator's profile in SystemConfig.LogonInfo: a display name,
        /// placeholder office and post, management scope 2, and every permission flag set to true.
        /// </summary>
        private void SetMasterInfomation() 
        {
            if (SystemConfig.LogonInfo == null)
            {
                SystemConfig.LogonInfo = new LogonInfo();
            }

            // Any nonzero uid leaves the profile untouched, so this fills a profile only for UID
            // 0, which Login assigns just before the call.
            if (SystemConfig.LogonInfo.uid != 0)
            {
                return;
            }

            // masterType 1 selects the fixed name "Global Master"; any other value uses the
            // localized master name.
            if(SystemConfig.LogonInfo.masterType == 1)
            {
                SystemConfig.LogonInfo.sName = "Global Master";
            }
            else
            {
                SystemConfig.LogonInfo.sName = MultiLanguage.GetText(MultiLanUnique.m_Authorized109);
            }
            
            // Uses the same four-asterisk string that LoadLogonInfo refuses as an authority code.
            SystemConfig.LogonInfo.cOffice = "****";
            SystemConfig.LogonInfo.cPost = "****";

            // A fresh AuthorityItem replaces any earlier one, so no flag from a previous logon
            // survives. Each flag set below matches a flag LoadLogonInfo reads from cAuthority. A
            // flag added to AuthorityItem needs setting in both places.
            SystemConfig.LogonInfo.auth = new AuthorityItem();
            SystemConfig.LogonInfo.auth.mgrScope = 2;


            SystemConfig.LogonInfo.auth.MonitorMgr =  true;
            SystemConfig.LogonInfo.auth.Monitor_client = true;
            SystemConfig.LogonInfo.auth.Monitor_terminal = true;
            SystemConfig.LogonInfo.auth.Monitor_authLog = true;
            SystemConfig.LogonInfo.auth.Monitor_event = true;
            
            SystemConfig.LogonInfo.auth.TerminalMgr = true;
            SystemConfig.LogonInfo.auth.Terminal_add = true;
            SystemConfig.LogonInfo.auth.Terminal_mod = true;
            SystemConfig.LogonInfo.auth.Terminal_del = true;
            SystemConfig.LogonInfo.auth.Terminal_upgrade = true;
            SystemConfig.LogonInfo.auth.Terminal_option = true;
            SystemConfig.LogonInfo.auth.Terminal_admin = true;
            SystemConfig.LogonInfo.auth.Terminal_sendfile = true;
            
            SystemConfig.LogonInfo.auth.EmployeeMgr = true;
            SystemConfig.LogonInfo.auth.Emp_add = true;
            SystemConfig.LogonInfo.auth.Emp_mod = true;
            SystemConfig.LogonInfo.auth.Emp_del = true;
            SystemConfig.LogonInfo.auth.Emp_send = true;
            SystemConfig.LogonInfo.auth.Emp_terminalMgm = true;
            SystemConfig.LogonInfo.auth.Emp_regAdmin = true;

            SystemConfig.LogonInfo.auth.VisitorMgr = true;
            SystemConfig.LogonInfo.auth.Visitor_add = true;
            SystemConfig.LogonInfo.auth.Visitor_mod = true;
            SystemConfig.LogonInfo.auth.Visitor_del = true;

            SystemConfig.LogonInfo.auth.BlacklistMgr = true;
            SystemConfig.LogonInfo.auth.Blacklist_change = true;
            SystemConfig.LogonInfo.auth.Blacklist_release = true;
            SystemConfig.LogonInfo.auth.Blacklist_del = true;
            SystemConfig.LogonInfo.auth.Blacklist_mod = true;

            SystemConfig.LogonInfo.auth.AccessMgr = true;
            SystemConfig.LogonInfo.auth.Access_set = true;

            SystemConfig.LogonInfo.auth.MapMgr = true;
            SystemConfig.LogonInfo.auth.Map_set = true;

            SystemConfig.LogonInfo.auth.TNAMgr = true;
            SystemConfig.LogonInfo.auth.Tna_set = true;
            SystemConfig.LogonInfo.auth.Tna_special = true;
            SystemConfig.LogonInfo.auth.Tna_work = true;
            SystemConfig.LogonInfo.auth.Tna_outWorkState = true;
            SystemConfig.LogonInfo.auth.Tna_outExceptRecord = true;
            SystemConfig.LogonInfo.auth.Tna_summary = true;
            SystemConfig.LogonInfo.auth.Tna_sendResult = true;
            SystemConfig.LogonInfo.auth.Tna_delData = true;

            SystemConfig.LogonInfo.auth.MealMgr = true;
            SystemConfig.LogonInfo.auth.Meal_outRecord = true;
            SystemConfig.LogonInfo.auth.Meal_delData = true;
            SystemConfig.LogonInfo.auth.Meal_outDept = true;
            SystemConfig.LogonInfo.auth.Meal_outPerson = true;
            SystemConfig.LogonInfo.auth.Meal_set = true;

            SystemConfig.LogonInfo.auth.LogMgr = true;
            SystemConfig.LogonInfo.auth.Log_outRecord = true;
            SystemConfig.LogonInfo.auth.Log_delRecord = true;

            SystemConfig.LogonInfo.auth.DataBackup = true;

            SystemConfig.LogonInfo.auth.SetMgr = true;
            SystemConfig.LogonInfo.auth.Set_local = true;
            SystemConfig.LogonInfo.auth.Set_server = true;
            SystemConfig.LogonInfo.auth.Set_pwd = true;
            SystemConfig.LogonInfo.auth.Set_mail = true;
            SystemConfig.LogonInfo.auth.Set_work = true;
            SystemConfig.LogonInfo.auth.Set_etc = true;
            SystemConfig.LogonInfo.auth.RegInfo = true;
        }
        #endregion

        /// <summary>
        /// Looks up the account, checks it and, on success, fills SystemConfig.LogonInfo. With isPw
        /// true, txtPassword is compared against the stored remote password. With isPw false, used
        /// after a fingerprint match, that comparison is skipped, but the authority, lock and
        /// empty-remote-password checks still apply.
        /// </summary>
        private void LoadLogonInfo(bool isPw)
        {
            bool isHasAuth = false;
            // One output buffer per selected column: four bytes for each COL_LONG value, and the
            // text width plus one for strings (65 for names and passwords). Each string is paired
            // with a four-byte buffer receiving its returned length.
            byte[] uid_val = new byte[4];
            byte[] emp_name = new byte[65]; 
            byte[] emp_name_cnt = new byte[4];
            byte[] password = new byte[65];
            byte[] password_cnt = new byte[4];
            byte[] emp_remote_password = new byte[65];            
            byte[] emp_remote_password_cnt = new byte[4];
            // Receives C_MustChgPwd; only its first byte is read, compared with 'Y' when deciding
            // bChangePasswd.
            byte[] logon_locked = new byte[2];
            byte[] udate_password = new byte[15];
            byte[] udate_password_cnt = new byte[4];
            byte[] emp_office = new byte[31];
            byte[] emp_office_cnt = new byte[4];
            byte[] emp_post = new byte[31];
            byte[] emp_post_cnt = new byte[4];
            byte[] authority = new byte[5];
            byte[] auth_cnt = new byte[4];
            byte[] last_logon_datetime = new byte[15];
            byte[] last_logon_datetime_cnt = new byte[4];
            byte[] mgr_scope = new byte[4];
            byte[] mnt_mgr = new byte[4];
            byte[] mnt_client = new byte[4];
            byte[] mnt_terminal = new byte[4];
            byte[] mnt_authLog = new byte[4];
            byte[] mnt_event = new byte[4];

            byte[] tmn_mgr = new byte[4];
            byte[] tmn_add = new byte[4];
            byte[] tmn_mod = new byte[4];
            byte[] tmn_del = new byte[4];
            byte[] tmn_upgrade = new byte[4];
            byte[] tmn_option = new byte[4];
            byte[] tmn_admin = new byte[4];
            byte[] tmn_sendFile = new byte[4];
            
            byte[] emp_mgr = new byte[4];
            byte[] emp_add = new byte[4];
            byte[] emp_mod = new byte[4];
            byte[] emp_del = new byte[4];
            byte[] emp_send = new byte[4];
            byte[] emp_tmnMgr = new byte[4];
            byte[] emp_admin = new byte[4];

            byte[] vst_mgr = new byte[4];
            byte[] vst_add = new byte[4];
            byte[] vst_mod = new byte[4];
            byte[] vst_del = new byte[4];
            
            byte[] blck_mgr = new byte[4];
            byte[] blck_change = new byte[4];
            byte[] blck_release = new byte[4];
            byte[] blck_del = new byte[4];
            byte[] blck_mod = new byte[4];
            
            byte[] acc_mgr = new byte[4];
            byte[] acc_set = new byte[4];
            
            byte[] map_mgr = new byte[4];
            byte[] map_set = new byte[4];
            
            byte[] tna_mgr = new byte[4];
            byte[] tna_set = new byte[4];
            byte[] tna_spec = new byte[4];
            byte[] tna_work = new byte[4];
            byte[] tna_outWs = new byte[4];
            byte[] tna_outRec = new byte[4];
            byte[] tna_summary = new byte[4];
            byte[] tna_sendRes = new byte[4];
            byte[] tna_delData = new byte[4];
            
            byte[] meal_mgr = new byte[4];
            byte[] meal_outRec = new byte[4];
            byte[] meal_delData = new byte[4];
            byte[] meal_outDept = new byte[4];
            byte[] meal_outPers = new byte[4];
            byte[] meal_set = new byte[4];
            
            byte[] log_mgr = new byte[4];
            byte[] log_outRec = new byte[4];
            byte[] log_delData = new byte[4];
            
            byte[] dataBupMgr = new byte[4];

            byte[] set_mgr = new byte[4];
            byte[] set_serv = new byte[4];
            byte[] set_local = new byte[4];
            byte[] set_pw = new byte[4];
            byte[] set_mail = new byte[4];
            byte[] set_work = new byte[4];
            byte[] set_etc = new byte[4];
            byte[] set_regInfo = new byte[4];

            // Shared size buffer for columns whose returned length is not needed; each such column
            // overwrites it.
            byte[] col_size = new byte[4];

            // Buffer length passed for every cAuthority flag column, matching the four-byte
            // arrays.
            int intF = 4;
            
            string condition = "";
            // In UID mode the text must parse as an integer, which goes straight into the WHERE
            // clause. Both conditions join tUser to tEmploye on L_UID and to cAuthority on the
            // authority code, restricted to L_Type 0. For any LoginAsUniqueID other than 0 or 1,
            // condition stays an empty string.
            if (SystemConfig.ServerConfig.Gerneral.LoginAsUniqueID == 0)   // 사용자 UID로 로그인해야 한다면
            { 
                if (!Int32.TryParse(txtID.Text, out m_UID))
                {
                    epTextPwd.SetError(txtID, MultiLanguage.GetText(MultiLanUnique.m_Authorized102));
                    txtID.Focus();
                    return;
                }
                condition = string.Format("Where a.L_Id = {0} and a.L_Type = 0 and a.L_id = b.L_UID and b.C_Authority = c.C_code", m_UID);
            }
            else if (SystemConfig.ServerConfig.Gerneral.LoginAsUniqueID == 1)
            {
                // The typed unique ID is trimmed and single quotes are doubled before quoting, so
                // ab'c becomes 'ab''c'.
                condition = string.Format("Where a.C_Unique = '{0}' and a.L_Type = 0 and a.L_id = b.L_UID and b.C_Authority = c.C_code", txtID.Text.Trim().Replace("'", "''"));            
            }

            // The 73 before the condition equals the number of five-argument column groups that
            // follow; keep the two in step when adding or removing a column. A return of 0 means a
            // row was read, 1 is handled as no matching record, and anything else as a failure.
            byte bRet = SocketManager.UDBClient.dbRecordRead(
                    "tUser a, tEmploye b, cAuthority c",                               // 테이블 이름
                    73,
                    condition,
                "a.L_ID", UDBClient.DefColType.COL_LONG, uid_val, uid_val.Length, col_size,
                "a.C_Name", UDBClient.DefColType.COL_VCHAR, emp_name, emp_name.Length, emp_name_cnt,
                "a.C_Password", UDBClient.DefColType.COL_VCHAR, password, password.Length, password_cnt,
                "a.C_RemotePW", UDBClient.DefColType.COL_VCHAR, emp_remote_password, emp_remote_password.Length, emp_remote_password_cnt,                
                "a.L_LogonLocked", UDBClient.DefColType.COL_LONG, m_nLogonLocked, m_nLogonLocked.Length, col_size,
                "a.L_WrongCount", UDBClient.DefColType.COL_LONG, m_nWrongCount, m_nWrongCount.Length, col_size,
                "a.C_MustChgPwd", UDBClient.DefColType.COL_VCHAR, logon_locked, logon_locked.Length, col_size,
                "a.C_UdatePassword", UDBClient.DefColType.COL_CHAR, udate_password, udate_password.Length, udate_password_cnt,
                "a.C_LogonDateTime", UDBClient.DefColType.COL_VCHAR, last_logon_datetime, last_logon_datetime.Length, col_size,
                "b.C_Office", UDBClient.DefColType.COL_VCHAR, emp_office, emp_office.Length, emp_office_cnt,
                "b.C_Post", UDBClient.DefColType.COL_VCHAR, emp_post, emp_post.Length, emp_post_cnt,
                "b.C_Authority", UDBClient.DefColType.COL_CHAR, authority, authority.Length, auth_cnt,
                "c.L_MgrScope", UDBClient.DefColType.COL_LONG, mgr_scope, intF, col_size,
                "c.L_MntMgr", UDBClient.DefColType.COL_LONG, mnt_mgr, intF, col_size,
                "c.L_MntClient", UDBClient.DefColType.COL_LONG, mnt_client, intF, col_size,
                "c.L_MntTerminal", UDBClient.DefColType.COL_LONG, mnt_terminal, intF, col_size,
                "c.L_MntAuthLog", UDBClient.DefColType.COL_LONG, mnt_authLog, intF, col_size,
                "c.L_MntEvent", UDBClient.DefColType.COL_LONG, mnt_event, intF, col_size,
                
                "c.L_TmnMgr", UDBClient.DefColType.COL_LONG, tmn_mgr, intF, col_size,
                "c.L_TmnAdd", UDBClient.DefColType.COL_LONG, tmn_add, intF, col_size,
                "c.L_TmnMod", UDBClient.DefColType.COL_LONG, tmn_mod, intF, col_size,
                "c.L_TmnDel", UDBClient.DefColType.COL_LONG, tmn_del, intF, col_size,
                "c.L_TmnUpgrade", UDBClient.DefColType.COL_LONG, tmn_upgrade, intF, col_size,
                "c.L_TmnOption", UDBClient.DefColType.COL_LONG, tmn_option, intF, col_size,
                "c.L_TmnAdmin", UDBClient.DefColType.COL_LONG, tmn_admin, intF, col_size,                
                "c.L_TmnSendFile", UDBClient.DefColType.COL_LONG, tmn_sendFile, intF, col_size,

                "c.L_EmpMgr", UDBClient.DefColType.COL_LONG, emp_mgr, intF, col_size,
                "c.L_EmpAdd", UDBClient.DefColType.COL_LONG, emp_add, intF, col_size,
                "c.L_EmpMod", UDBClient.DefColType.COL_LONG, emp_mod, intF, col_size,
                "c.L_EmpDel", UDBClient.DefColType.COL_LONG, emp_del, intF, col_size,
                "c.L_EmpSendTerminal", UDBClient.DefColType.COL_LONG, emp_send, intF, col_size,
                "c.L_EmpTerminalMng", UDBClient.DefColType.COL_LONG, emp_tmnMgr, intF, col_size,
                "c.L_EmpRegAdmin", UDBClient.DefColType.COL_LONG, emp_admin, intF, col_size,
                        
                "c.L_VstMgr", UDBClient.DefColType.COL_LONG, vst_mgr, intF, col_size,
                "c.L_VstAdd", UDBClient.DefColType.COL_LONG, vst_add, intF, col_size,
                "c.L_VstMod", UDBClient.DefColType.COL_LONG, vst_mod, intF, col_size,
                "c.L_VstDel", UDBClient.DefColType.COL_LONG, vst_del, intF, col_size,
                
                "c.L_BlckMgr", UDBClient.DefColType.COL_LONG, blck_mgr, intF, col_size,
                "c.L_BlckChange", UDBClient.DefColType.COL_LONG, blck_change, intF, col_size,
                "c.L_BlckRelease", UDBClient.DefColType.COL_LONG, blck_release, intF, col_size,
                "c.L_BlckDel", UDBClient.DefColType.COL_LONG, blck_del, intF, col_size,
                "c.L_BlckMod", UDBClient.DefColType.COL_LONG, blck_mod, intF, col_size,
                
                "c.L_AccMgr", UDBClient.DefColType.COL_LONG, acc_mgr, intF, col_size,
                "c.L_AccSet", UDBClient.DefColType.COL_LONG, acc_set, intF, col_size,
                
                "c.L_MapMgr", UDBClient.DefColType.COL_LONG, map_mgr, intF, col_size,
                "c.L_MapSet", UDBClient.DefColType.COL_LONG, map_set, intF, col_size,
                
                "c.L_TnaMgr", UDBClient.DefColType.COL_LONG, tna_mgr, intF, col_size,
                "c.L_TnaSet", UDBClient.DefColType.COL_LONG, tna_set, intF, col_size,
                "c.L_TnaSpecial", UDBClient.DefColType.COL_LONG, tna_spec, intF, col_size,
                "c.L_TnaWork", UDBClient.DefColType.COL_LONG, tna_work, intF, col_size,
                "c.L_TnaOutState", UDBClient.DefColType.COL_LONG, tna_outWs, intF, col_size,
                "c.L_TnaOutExcRecord", UDBClient.DefColType.COL_LONG, tna_outRec, intF, col_size,
                "c.L_TnaSummary", UDBClient.DefColType.COL_LONG, tna_summary, intF, col_size,
                "c.L_TnaSendResult", UDBClient.DefColType.COL_LONG, tna_sendRes, intF, col_size,
                "c.L_TnaDelData", UDBClient.DefColType.COL_LONG, tna_delData, intF, col_size,
                
                "c.L_MealMgr", UDBClient.DefColType.COL_LONG, meal_mgr, intF, col_size,
                "c.L_MealOutRecord", UDBClient.DefColType.COL_LONG, meal_outRec, intF, col_size,
                "c.L_MealDelData", UDBClient.DefColType.COL_LONG, meal_delData, intF, col_size,
                "c.L_MealOutDept", UDBClient.DefColType.COL_LONG, meal_outDept, intF, col_size,
                "c.L_MealOutPerson", UDBClient.DefColType.COL_LONG, meal_outPers, intF, col_size,
                "c.L_MealSet", UDBClient.DefColType.COL_LONG, meal_set, intF, col_size,
                
                "c.L_LogMgr", UDBClient.DefColType.COL_LONG, log_mgr, intF, col_size,
                "c.L_LogOutRecord", UDBClient.DefColType.COL_LONG, log_outRec, intF, col_size,
                "c.L_LogDelRecord", UDBClient.DefColType.COL_LONG, log_delData, intF, col_size,
                
                "c.L_DataBackup", UDBClient.DefColType.COL_LONG, dataBupMgr, intF, col_size,

                "c.L_SetMgr", UDBClient.DefColType.COL_LONG, set_mgr, intF, col_size,
                "c.L_SetLocal", UDBClient.DefColType.COL_LONG, set_local, intF, col_size,
                "c.L_SetServer", UDBClient.DefColType.COL_LONG, set_serv, intF, col_size,
                "c.L_SetPwd", UDBClient.DefColType.COL_LONG, set_pw, intF, col_size,
                "c.L_SetMail", UDBClient.DefColType.COL_LONG, set_mail, intF, col_size,
                "c.L_SetWork", UDBClient.DefColType.COL_LONG, set_work, intF, col_size,
                "c.L_SetEtc", UDBClient.DefColType.COL_LONG, set_etc, intF, col_size,
                "c.L_SetRegInfo", UDBClient.DefColType.COL_LONG, set_regInfo, intF, col_size
                );

            if (bRet == 0)
            {
                // Takes the UID from the row, so in unique-ID mode m_UID now holds the L_ID
                // belonging to the typed unique ID.
                m_UID = BitConverter.ToInt32(uid_val, 0);
                String sEmpName=  Common.GetString(emp_name, 0, BitConverter.ToInt32(emp_name_cnt, 0));
                // sPassword comes from C_RemotePW, not C_Password; the remote password is the one
                // this screen compares against.
                String sPassword = Common.GetString(emp_remote_password, 0, BitConverter.ToInt32(emp_remote_password_cnt, 0));

                // When user data is stored encrypted, the name and remote password are decrypted
                // into a 65-byte scratch buffer and their NUL characters removed.
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1) 
                {
                    byte[] cTmpStr = new byte[65];
                    Seed256.RNativeAPI_DecrytoString(cTmpStr, sEmpName);  // decrypto
                    sEmpName = Common.GetString(cTmpStr);
                    sEmpName = sEmpName.Replace("\0", ""); // remove trailing... 
                    // Zeroing between the two decryptions stops bytes left from a longer name from
                    // trailing after a shorter password once NULs are stripped.
                    Array.Clear(cTmpStr, 0, cTmpStr.Length);

                    Seed256.RNativeAPI_DecrytoString(cTmpStr, sPassword);  // decrypto
                    sPassword = Common.GetString(cTmpStr);
                    sPassword = sPassword.Replace("\0", ""); // remove trailing... 
                }

                // An authority code of exactly four asterisks is refused before the lock and
                // password checks. The attempt is logged as a client failure and counted through
                // SaveLogonHistory(false).
                String authTmp = Common.GetString(authority, 0, BitConverter.ToInt32(auth_cnt, 0));
                if (authTmp.Equals("****")) 
                {
                    this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 2, Global.LocalIpAddress);

                    epTextPwd.SetError(txtID, MultiLanguage.GetText(MultiLanUnique.m_Common794));
                    SaveLogonHistory(false);
                    txtID.Focus();
                    return;
                }

                
                // Any nonzero L_LogonLocked blocks logon even with the right password. The failure
                // is recorded, but SaveLogonHistory does not raise the wrong count of an account
                // already locked.
                if (Convert.ToBoolean(BitConverter.ToInt32(m_nLogonLocked,0)))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_Common12));
                    SaveLogonHistory(false);
                    return; 
                }

                // With szUpperLowerSame "Y" both strings are upper-cased, so "abc" matches "ABC";
                // otherwise the comparison is exact.
                if(isPw)
                {
                    if(SystemConfig.PwdConfig.szUpperLowerSame.Equals("Y"))
                    {
                        if (txtPassword.Text.ToUpper() == sPassword.ToUpper())
                        {
                            isHasAuth = true;
                        }
                        else
                        {
                            isHasAuth = false;
                        }
                    }
                    else
                    {
                        if (txtPassword.Text == sPassword)
                        {
                            isHasAuth = true;
                        }
                        else
                        {
                            isHasAuth = false;
                        }
                    }
                    
                }
                else
                {
                    isHasAuth = true;
                }

                if (isHasAuth)
                {
                    // Decodes the raw C_RemotePW buffer as read, before any decryption. TrimEnd
                    // with an empty array removes trailing whitespace, so a value of only spaces
                    // counts as empty.
                    string strRemotePw= Common.GetString(emp_remote_password, 0, BitConverter.ToInt32(emp_remote_password_cnt, 0));

                    strRemotePw = strRemotePw.TrimEnd(new Char[] { });
                    // An account with no remote password cannot log on here, even after a correct
                    // password or fingerprint. It is logged as a client failure, but no history
                    // row is written and the wrong count is unchanged.
                    if (strRemotePw.Equals(""))
                    {
                        this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 2, Global.LocalIpAddress);

                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_Common13)); // Initigal remote password.
                        txtID.Focus();
                        return; // no data.
                    }

                    // Forces a password change when a day limit is set and RestChangePasswdDay
                    // reports a negative remainder. For example, nDayLimit 90 with 95 days since
                    // the last change returns -5. Otherwise the C_MustChgPwd flag decides. An
                    // nDayLimit of 0 turns the age check off.
                    if (SystemConfig.PwdConfig.nDayLimit > 0 && (RestChangePasswdDay(Common.GetString(udate_password, 0, BitConverter.ToInt32(udate_password_cnt, 0)))) < 0)
                    {
                        SystemConfig.LogonInfo.bChangePasswd = true;
                    }
                    else
                    {
                        SystemConfig.LogonInfo.bChangePasswd = logon_locked[0] == 'Y' ? true : false;
                    }

                    // Runs before SaveLogonHistory(true) inserts this logon's success row. After
                    // that insert, IsFirstLogon would always find a row and return false.
                    if (IsFirstLogon() && SystemConfig.PwdConfig.szFirstChgPW == "Y")
                    {
                        SystemConfig.LogonInfo.bChangePasswd = true;
                    }

                    // Profile fields are assigned only after every check has passed; failed
                    // attempts return earlier and leave SystemConfig.LogonInfo as it was.
                    SystemConfig.LogonInfo.uid = m_UID;
                    SystemConfig.LogonInfo.sName = sEmpName; // emp_name 
                    SystemConfig.LogonInfo.cOffice = Common.GetString(emp_office, 0, BitConverter.ToInt32(emp_office_cnt, 0));
                    SystemConfig.LogonInfo.cPost = Common.GetString(emp_post, 0, BitConverter.ToInt32(emp_post_cnt, 0));
                    SystemConfig.LogonInfo.sLastLogonTime = Common.GetString(last_logon_datetime, 0, BitConverter.ToInt32(last_logon_datetime_cnt, 0));
                    SystemConfig.LogonInfo.sLastLogonTime = Common.GetString(last_logon_datetime);

                    // A new AuthorityItem for each logon. A flag is true only when its column
                    // holds a positive value, so 0 and negative values both deny.
                    SystemConfig.LogonInfo.auth = new AuthorityItem();
                    SystemConfig.LogonInfo.auth.mgrScope = BitConverter.ToInt32(mgr_scope, 0);

                    SystemConfig.LogonInfo.auth.MonitorMgr = BitConverter.ToInt32(mnt_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Monitor_client = BitConverter.ToInt32(mnt_client, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Monitor_terminal = BitConverter.ToInt32(mnt_terminal, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Monitor_authLog = BitConverter.ToInt32(mnt_authLog, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Monitor_event = BitConverter.ToInt32(mnt_event, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.TerminalMgr = BitConverter.ToInt32(tmn_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_add = BitConverter.ToInt32(tmn_add, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_mod = BitConverter.ToInt32(tmn_mod, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_del = BitConverter.ToInt32(tmn_del, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_upgrade = BitConverter.ToInt32(tmn_upgrade, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_option = BitConverter.ToInt32(tmn_option, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_admin = BitConverter.ToInt32(tmn_admin, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Terminal_sendfile = BitConverter.ToInt32(tmn_sendFile, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.EmployeeMgr = BitConverter.ToInt32(emp_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Emp_add = BitConverter.ToInt32(emp_add, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Emp_mod = BitConverter.ToInt32(emp_mod, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Emp_del = BitConverter.ToInt32(emp_del, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Emp_send = BitConverter.ToInt32(emp_send, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Emp_terminalMgm = BitConverter.ToInt32(emp_tmnMgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Emp_regAdmin = BitConverter.ToInt32(emp_admin, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.VisitorMgr = BitConverter.ToInt32(vst_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Visitor_add = BitConverter.ToInt32(vst_add, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Visitor_mod = BitConverter.ToInt32(vst_mod, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Visitor_del = BitConverter.ToInt32(vst_del, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.BlacklistMgr = BitConverter.ToInt32(blck_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Blacklist_change = BitConverter.ToInt32(blck_change, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Blacklist_release = BitConverter.ToInt32(blck_release, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Blacklist_del = BitConverter.ToInt32(blck_del, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Blacklist_mod = BitConverter.ToInt32(blck_mod, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.AccessMgr = BitConverter.ToInt32(acc_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Access_set = BitConverter.ToInt32(acc_set, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.MapMgr = BitConverter.ToInt32(map_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Map_set = BitConverter.ToInt32(map_set, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.TNAMgr = BitConverter.ToInt32(tna_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_set = BitConverter.ToInt32(tna_set, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_special = BitConverter.ToInt32(tna_spec, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_work = BitConverter.ToInt32(tna_work, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_outWorkState = BitConverter.ToInt32(tna_outWs, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_outExceptRecord = BitConverter.ToInt32(tna_outRec, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_summary = BitConverter.ToInt32(tna_summary, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_sendResult = BitConverter.ToInt32(tna_sendRes, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Tna_delData = BitConverter.ToInt32(tna_delData, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.MealMgr = BitConverter.ToInt32(meal_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Meal_outRecord = BitConverter.ToInt32(meal_outRec, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Meal_delData = BitConverter.ToInt32(meal_delData, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Meal_outDept = BitConverter.ToInt32(meal_outDept, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Meal_outPerson = BitConverter.ToInt32(meal_outPers, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Meal_set = BitConverter.ToInt32(meal_set, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.LogMgr = BitConverter.ToInt32(log_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Log_outRecord = BitConverter.ToInt32(log_outRec, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Log_delRecord = BitConverter.ToInt32(log_delData, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.DataBackup = BitConverter.ToInt32(dataBupMgr, 0) > 0 ? true : false;

                    SystemConfig.LogonInfo.auth.SetMgr = BitConverter.ToInt32(set_mgr, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Set_local = BitConverter.ToInt32(set_local, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Set_server = BitConverter.ToInt32(set_serv, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Set_pwd = BitConverter.ToInt32(set_pw, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Set_mail = BitConverter.ToInt32(set_mail, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Set_work = BitConverter.ToInt32(set_work, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.Set_etc = BitConverter.ToInt32(set_etc, 0) > 0 ? true : false;
                    SystemConfig.LogonInfo.auth.RegInfo = BitConverter.ToInt32(set_regInfo, 0) > 0 ? true : false;
                    
                    // Success order: history row and L_WrongCount reset, then the client log with
                    // status 1, then OK to the listener with the status timer started.
                    SaveLogonHistory(true);

                    this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 1, Global.LocalIpAddress);

                    if (onLogonStatus != null)
                    {
                        timer_msg.Start();
                        onLogonStatus(DialogResult.OK);                        
                    }
                }
                else
                {
                    // Wrong password: a client failure is logged, the error is shown on the
                    // password box, and SaveLogonHistory(false) raises the wrong count or locks
                    // the account.
                    this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 2, Global.LocalIpAddress);

                    epTextPwd.SetError(txtPassword, MultiLanguage.GetText(MultiLanUnique.m_Common789));
                    SaveLogonHistory(false);
                    txtPassword.Focus();
                }
            }
            else if (bRet == 1) // record not found
            {
                // No matching row: the invalid-ID message is shown and a failure history row is
                // written with the current m_UID.
                epTextPwd.SetError(txtID, MultiLanguage.GetText(MultiLanUnique.m_Authorized102));
                SaveLogonHistory(false);
                txtID.Focus();
                return;
            }
            else
            {
                // Any other return code is treated as a read failure. It is logged, recorded as a
                // client failure, and listeners receive DialogResult.No instead of an error shown
                // on the form.
                log.Error("[R:tUser, cAuthority] Fail to get Authority");
                this.m_dbFunc.DBSaveClientLog(m_UID, logonType, 2, Global.LocalIpAddress);

                if (onLogonStatus != null)
                {
                    onLogonStatus(DialogResult.No);
                }
            }
        }

        /// <summary>
        /// Check Validate Text Data
        /// </summary>
        /// <returns>Bool</returns>
        private Boolean CheckTextValidate()
        {
            // Both providers are cleared first, so an error icon from the previous attempt
            // disappears once the input is corrected.
            epTextID.Clear();
            epTextPwd.Clear();

            // Text equal to the localized ID watermark is rejected the same as an empty box. The
            // ID is checked before the password, so only one error shows at a time.
            if (String.IsNullOrEmpty(txtID.Text) || txtID.Text.Equals(MultiLanguage.GetText(MultiLanUnique.M_Common798)))
            {
                txtID.Focus();
                epTextID.SetError(txtID, MultiLanguage.GetText(MultiLanUnique.M_Common798));
                return false;
            }
            else if (String.IsNullOrEmpty(txtPassword.Text) || txtPassword.Text.Equals(MultiLanguage.GetText(MultiLanUnique.M_Common797)))
            {
                txtPassword.Focus();
                epTextPwd.SetError(txtPassword, MultiLanguage.GetText(MultiLanUnique.M_Common797));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes one tLogonHistory row per call with access type REM, the current m_UID, the local
        /// IP, S or F, and the local time as yyyyMMddHHmmss. On success it also resets L_WrongCount
        /// and stores that time in C_LogonDateTime. On failure it may raise the count or lock the
        /// account, using the buffers from the last LoadLogonInfo read.
        /// </summary>
        private void SaveLogonHistory(Boolean isPasswordOK) 
        {
            String strCmd;
            String datetime = DateTime.Now.ToString("yyyyMMddHHmmss");
            if (isPasswordOK)
            {
                strCmd = string.Format("INSERT INTO tLogonHistory (C_DateTime, C_AccessType, L_UID, C_IP, C_LogonSuccess) " +
                    "VALUES ('{0}', 'REM', {1}, '{2}', 'S')", datetime, m_UID, Global.LocalIpAddress);
                SocketManager.UDBClient.dbExecuteQuery(strCmd);

                // The same timestamp string goes to the history row and C_LogonDateTime, so the
                // two agree.
                strCmd = string.Format("UPDATE tUser SET L_WrongCount = 0, C_LogonDateTime = '{0}' WHERE L_ID ={1} " , datetime, m_UID);


                // The tUser update runs only for positive UIDs, so a master logon with UID 0 adds
                // a history row and nothing else.
                if (m_UID > 0)
                {
                    SocketManager.UDBClient.dbExecuteQuery(strCmd);
                }
            }
            else
            {
                strCmd = string.Format("INSERT INTO tLogonHistory (C_DateTime, C_AccessType, L_UID, C_IP, C_LogonSuccess) " +
                    "VALUES ('{0}', 'REM', {1}, '{2}', 'F')", datetime, m_UID, Global.LocalIpAddress);
                SocketManager.UDBClient.dbExecuteQuery(strCmd);

                // Counting happens only when a wrong-attempt limit is set, the account is not
                // already locked and the master checkbox is off.
                if (SystemConfig.PwdConfig.nWrongLimit > 0 && Convert.ToBoolean(BitConverter.ToInt32(m_nLogonLocked, 0)) == false && chkMasterLogin.Checked == false)
                {
                    int nWrongCnt = BitConverter.ToInt32(m_nWrongCount, 0);

                    // Locks once the new count reaches the limit. With nWrongLimit 5 and a stored
                    // count of 4, the new count 5 meets the limit, so L_WrongCount becomes 5 and
                    // L_LogonLocked 1.
                    if (SystemConfig.PwdConfig.nWrongLimit > 0 && (nWrongCnt + 1) >= SystemConfig.PwdConfig.nWrongLimit)                    
                    {
                        strCmd = string.Format("UPDATE tUser SET L_WrongCount = {0}, L_LogonLocked = 1 WHERE L_ID = {1} ", nWrongCnt + 1, m_UID);
                        
                        if (m_UID > 0)
                        {
                            SocketManager.UDBClient.dbExecuteQuery(strCmd);
                        }

                        // The lock message is formatted with the limit itself.
                        MessageBoxEx.Show((string.Format(MultiLanguage.GetText(MultiLanUnique.m_Common791), SystemConfig.PwdConfig.nWrongLimit)));
                    }
                    else
                    {
                        strCmd = string.Format("UPDATE tUser SET L_WrongCount = {0} WHERE L_ID = {1} ", nWrongCnt + 1, m_UID);
                        
                        if (m_UID > 0)
                        {
                            SocketManager.UDBClient.dbExecuteQuery(strCmd);
                        }

                        // Remaining attempts are the limit minus the stored count minus one. With
                        // nWrongLimit 5 and a stored count of 2, the new count is 3 and the
                        // message shows 2.
                        MessageBoxEx.Show(string.Format(MultiLanguage.GetText(MultiLanUnique.m_Common795), 
                            (SystemConfig.PwdConfig.nWrongLimit - BitConverter.ToInt32(m_nWrongCount, 0) - 1)));
                    }
                }
            }
        }

        /// <summary>
        /// Returns nDayLimit minus the whole days since the last password change, expecting
        /// lastUDate as 14 characters in yyyyMMddHHmmss form. Any other length returns 0, which the
        /// caller does not treat as expired.
        /// </summary>
        private int RestChangePasswdDay(String lastUDate)
        {

            if (lastUDate.Length != 14) return 0;

            // Each Insert works on the already lengthened string. The offsets 4, 7, 10, 13 and 16
            // therefore fall between year, month, day, hour, minute and second, giving yyyy-MM-dd
            // HH:mm:ss.
            lastUDate = lastUDate.Insert(4, "-").Insert(7, "-").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            // A FormatException from digits that form no valid time propagates to the caller.
            DateTime uDate = Convert.ToDateTime(lastUDate);

            // TimeSpan.Days counts only whole days, so 89 days and 23 hours counts as 89.
            TimeSpan ts = DateTime.Now - uDate;
            return SystemConfig.PwdConfig.nDayLimit - ts.Days;
        }
        /// <summary>
        /// Reports a first logon whenever reading a successful tLogonHistory row for m_UID does not
        /// return 0. Both a missing row and a read failure therefore count as a first logon.
        /// </summary>
        private bool IsFirstLogon()
        {

            byte[] cnt_val = new byte[4];
            byte[] size_val = new byte[4];


            // Matches any successful row for the UID; the single L_UID column is read only to test
            // whether such a row exists.
            String strCmd = string.Format("WHERE L_UID ={0} and C_LogonSuccess='S'", m_UID);

            byte bRet = SocketManager.UDBClient.dbRecordRead(
                            "tLogonHistory",             // 테이블 이름
                            1,
                    strCmd,
                            "L_UID", UDBClient.DefColType.COL_LONG, cnt_val, cnt_val.Length, size_val);


            if (bRet == 0)
            {
                return false;
            }
            return true;
        }


        #region Login Event - UI
        /// <summary>
        /// Control Text Changed for Refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            // Refresh repaints at once instead of waiting for the message loop, so status text set
            // during synchronous work still shows.
            this.lblStatus.Refresh();
        }

        /// <summary>
        /// Controls in Key Down Event ( Enter )
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box runs the same Login as the button; the ID box has no key
            // handler.
            if (e.KeyCode == Keys.Return)
            {
                this.Login();
            }
        }

        /// <summary>
        /// Timer Event (message)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_msg_Tick(object sender, EventArgs e)
        {
            // Appends one dot per tick with no upper bound; the text grows until other code resets
            // lblStatus.
            lblStatus.Text = lblStatus.Text + ".";
        }


        #endregion
        
        /// <summary>
        /// Fingerprint logon: opens the reader, resolves the typed ID to a UID, verifies a live
        /// finger through IsMatchingFP and, on a match, runs LoadLogonInfo(false). After a
        /// successful open the device is closed on every exit: explicitly when the ID is missing,
        /// otherwise in the finally block.
        /// </summary>
        private void btnInputFP_Click(object sender, EventArgs e)
        {
            short _QualityThreshold = 0xFF;

            uint ret_open = Global.ucBioAPI.OpenDevice(_QualityThreshold);
            if (ret_open != 0)
            {
                MessageBoxEx.Show("Device open failed", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //지문획득전 기본입력값체크
            epTextID.Clear();
            // Checked after the device is opened, which is why this early return closes the device
            // itself.
            if (String.IsNullOrEmpty(txtID.Text) || txtID.Text.Equals(MultiLanguage.GetText(MultiLanUnique.M_Common798)))
            {
                txtID.Focus();
                epTextID.SetError(txtID, MultiLanguage.GetText(MultiLanUnique.M_Common798));
                Global.ucBioAPI.CloseDevice(_QualityThreshold);
                return;
            }
      
            try
            {

                // Unique-ID mode maps the typed value to tUser.L_ID, with the same quote doubling
                // as LoadLogonInfo. When the read returns nonzero, m_UID is not changed.
                if (SystemConfig.ServerConfig.Gerneral.LoginAsUniqueID == 1)
                {
                    byte[] uid_val = new byte[4];
                    byte[] uid_cnt = new byte[4]; 
                    string condition1 = string.Format("Where C_Unique = '{0}'", txtID.Text.Trim().Replace("'", "''"));
                    byte ByRet = SocketManager.UDBClient.dbRecordRead(
                             "tUser",                               // 테이블 이름
                             1,
                             condition1,
                             "L_ID", UDBClient.DefColType.COL_LONG, uid_val, uid_val.Length, uid_cnt
                         );

                    if (ByRet == 0)
                    {
                        m_UID = BitConverter.ToInt32(uid_val, 0);
                    }
                }
                else
                {
                    // UID mode converts the text directly. A non-numeric entry throws and lands in
                    // the catch block, which shows the exception text.
                    m_UID = Convert.ToInt32(txtID.Text);
                }

                bool isMatching = false;

                isMatching = IsMatchingFP(m_UID);
                
                if (isMatching)
                {
                    // The fingerprint stands in for the password, but LoadLogonInfo still applies
                    // the authority, lock and remote-password checks and does all the logging.
                    LoadLogonInfo(false);
                }
                else
                {
                    // A fingerprint mismatch only shows a message; no history row or wrong count
                    // is written.
                    MessageBoxEx.Show("Failed to identify fingerprint data from DB!");
                }

            }
            catch (Exception err)
            {
                MessageBoxEx.Show(err.ToString(), "Fail", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                Global.ucBioAPI.CloseDevice(_QualityThreshold);
            }
        }

        /// <summary>
        /// Loads the stored text-encoded template for uid and has the reader capture and compare a
        /// live finger against it. Returns true only when Verify returns 0 and reports a match. A
        /// missing template, a nonzero return code or a non-match all give false.
        /// </summary>
        private bool IsMatchingFP(int uid)
        {
            DBFunction dbFunc = new DBFunction();
            UserFinger userfingerData = dbFunc.GetUserFinger(uid);
            if(userfingerData == null)
            {
                return false;
            }

            UCBioAPI.Type.FIR_TEXTENCODE textFir = new UCBioAPI.Type.FIR_TEXTENCODE();

            // The stored IsWideChar integer becomes a bool: 0 gives false, any other value true.
            textFir.IsWideChar = userfingerData.IsWideChar == 0 ? false : true;  //default value
            textFir.TextFIR = userfingerData.strTextFIR;
            bool isResult;
            UCBioAPI.Type.FIR_PAYLOAD payload = new UCBioAPI.Type.FIR_PAYLOAD();
            // The return code and the match outcome are separate: isResult is only consulted once
            // the code is 0.
            uint verifyRet = Global.ucBioAPI.Verify(textFir, out isResult, payload
                                          , 10000
                                          , null
                                          , null);

            if (verifyRet != 0)
            {
                return false;
            }

            if (isResult)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches through the shared fast-search engine instead of Verify. It registers the user's
        /// stored template under its ID, captures a live finger for identification, and searches.
        /// Returns true only when Identify returns 0; a capture failure or any other Identify code
        /// ends in false.
        /// </summary>
        private bool IsMatchingFP_FastSearch(int uid)
        {
            try
            {
                DBFunction dbFunc = new DBFunction();
                UserFinger userfingerData = dbFunc.GetUserFinger(uid);
                if (userfingerData == null)
                {
                    return false;
                }

                UCBioAPI.Type.FIR_TEXTENCODE textFir = new UCBioAPI.Type.FIR_TEXTENCODE();
                textFir.IsWideChar = userfingerData.IsWideChar == 0 ? false : true;  //default value
                textFir.TextFIR = userfingerData.strTextFIR;


                // Make available data for input parameter;
                UCBioAPI.Type.INPUT_FIR inputFIR = new UCBioAPI.Type.INPUT_FIR();
                // Wraps the text template in an INPUT_FIR so the exporter and the fast-search
                // engine both accept it.
                inputFIR.Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE;
                inputFIR.InputFIR.TextFIR = textFir;

                UCBioAPI.Export.EXPORT_DATA exportData = new UCBioAPI.Export.EXPORT_DATA();
                UCBioAPI.Export DataExporter = new UCBioAPI.Export(Global.ucBioAPI);

                // Exports the same template in ISO19794 form into exportData.
                DataExporter.FIRToTemplate(inputFIR, out exportData, UCBioAPI.Type.TEMPLATE_TYPE.ISO19794);

                UCBioAPI.FastSearch.FP_INFO[] FPInfoData_01;
                // Adds the template to Global.BioAPI_fastSearch, which is shared program-wide; the
                // finally block empties it again.
                Global.BioAPI_fastSearch.AddFIR(inputFIR, (uint)userfingerData.ID, out FPInfoData_01);
                    

                UCBioAPI.Type.HFIR captureData = new UCBioAPI.Type.HFIR();
                uint captureRet = Global.ucBioAPI.Capture
                                (UCBioAPI.Type.FIR_PURPOSE.IDENTIFY, out captureData, -1, null, null);            
            
                // A nonzero capture result skips identification and returns false after the
                // database is cleared.
                if(captureRet == 0)
                {
                    UCBioAPI.Type.INPUT_FIR FIRFormat = new UCBioAPI.Type.INPUT_FIR();
                    FIRFormat.Form = UCBioAPI.Type.INPUT_FIR_FORM.FIR_BIR_HANDLE;
                    FIRFormat.InputFIR.FIRinBSP = captureData;

                    UCBioAPI.FastSearch.FP_INFO FPInfoData_02;
                    UCBioAPI.FastSearch.CALLBACK_INFO_0 callBack = new UCBioAPI.FastSearch.CALLBACK_INFO_0();
                    // Only the return code decides the result; FPInfoData_02 is not consulted.
                    captureRet = Global.BioAPI_fastSearch.Identify(FIRFormat, 5, out FPInfoData_02, callBack);
                    switch(captureRet)
                    {
                        case 0:
                            //// SUCCESS
                            return true;
                    }
                }
            }
            finally
            {
                // Runs on every exit, including exceptions, which propagate because there is no
                // catch. The template added above therefore does not remain for later searches.
                Global.BioAPI_fastSearch.ClearDB();
            }

            return false;
        }

#endregion
        

        #region UI Controls
        /// <summary>
        /// Same entry point as pressing Enter in the password box.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            this.Login();
        }

        /// <summary>
        /// Checking switches to master logon: the ID box is disabled and filled with uidCipher
        /// zeros (00000000 when uidCipher is 8), which Login parses as UID 0, and the fingerprint
        /// button is hidden. Unchecking re-enables and empties the box and shows the button again.
        /// </summary>
        private void chkMasterLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMasterLogin.Checked)
            {
                txtID.Enabled = false;
                String strZero = "0";
                txtID.Text = strZero.PadLeft(SystemConfig.ServerConfig.uidCipher, '0');

                this.btnFP.Visible = false;
                txtPassword.Focus();
            }
            else
            {
                txtID.Enabled = true;
                txtID.Focus();
                txtID.Text = string.Empty;
                
                this.btnFP.Visible = true;
            }
        }
        #endregion

        private void ucLogonView_Resize(object sender, EventArgs e)
        {
            int iHalfWidth = this.Width / 2;
            int iHalfHeight = this.Height / 2;

            pnlLogon.Location = new Point(iHalfWidth - pnlLogon.Width / 2, iHalfHeight - pnlLogon.Height / 2);
            picCopyRight.Location = new Point(iHalfWidth - picCopyRight.Width / 2, this.Height - 20);
            picDravalixLog.Location = new Point(this.Width - this.Width / 10 - picDravalixLog.Width, 0);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components such as timer_msg only when called with disposing true,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The '#' texts, the ID MaxLength of 8 and the login button
        /// font set here are replaced at runtime by the constructor, InitControlText and InitData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new System.Windows.Forms.Label();
            this.timer_msg = new System.Windows.Forms.Timer(this.components);
            this.picCopyRight = new System.Windows.Forms.PictureBox();
            this.picDravalixLog = new System.Windows.Forms.PictureBox();
            this.pnlLogon = new System.Windows.Forms.Panel();
            this.btnFP = new PictureBoxEx();
            this.chkMasterLogin = new CheckBoxEx();
            this.btnOk = new ucSubBtn();
            this.txtID = new TextBoxEx();
            this.txtPassword = new TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.picCopyRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDravalixLog)).BeginInit();
            this.pnlLogon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFP)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.ForeColor = System.Drawing.Color.DarkGray;
            this.lblStatus.Location = new System.Drawing.Point(14, 19);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 12);
            this.lblStatus.TabIndex = 14;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // timer_msg
            // 
            this.timer_msg.Interval = 1000;
            this.timer_msg.Tick += new System.EventHandler(this.timer_msg_Tick);
            // 
            // picCopyRight
            // 
            this.picCopyRight.Image = Properties.Resources.copylight_text;
            this.picCopyRight.Location = new System.Drawing.Point(298, 682);
            this.picCopyRight.Name = "picCopyRight";
            this.picCopyRight.Size = new System.Drawing.Size(258, 14);
            this.picCopyRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCopyRight.TabIndex = 18;
            this.picCopyRight.TabStop = false;
            // 
            // picDravalixLog
            // 
            this.picDravalixLog.BackgroundImage = Properties.Resources.welcome;
            this.picDravalixLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picDravalixLog.Location = new System.Drawing.Point(512, 153);
            this.picDravalixLog.Name = "picDravalixLog";
            this.picDravalixLog.Size = new System.Drawing.Size(125, 85);
            this.picDravalixLog.TabIndex = 15;
            this.picDravalixLog.TabStop = false;
            // 
            // pnlLogon
            // 
            this.pnlLogon.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLogon.BackgroundImage = Properties.Resources.login_box;
            this.pnlLogon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlLogon.Controls.Add(this.btnFP);
            this.pnlLogon.Controls.Add(this.chkMasterLogin);
            this.pnlLogon.Controls.Add(this.btnOk);
            this.pnlLogon.Controls.Add(this.txtID);
            this.pnlLogon.Controls.Add(this.txtPassword);
            this.pnlLogon.Location = new System.Drawing.Point(247, 244);
            this.pnlLogon.Name = "pnlLogon";
            this.pnlLogon.Size = new System.Drawing.Size(390, 400);
            this.pnlLogon.TabIndex = 13;
            // 
            // btnFP
            // 
            this.btnFP.BackColor = System.Drawing.Color.Transparent;
            this.btnFP.BackgroundImage = Properties.Resources.bt_fingerprint;
            this.btnFP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFP.ButtonDown = Properties.Resources.bt_fingerprint_click;
            this.btnFP.ButtonEnter = Properties.Resources.bt_fingerprint;
            this.btnFP.ButtonLeave = Properties.Resources.bt_fingerprint;
            this.btnFP.ButtonText = "#지문입력";
            this.btnFP.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFP.ButtonTextColor = System.Drawing.Color.White;
            this.btnFP.ButtonTextSize = 9;
            this.btnFP.ButtonUp = Properties.Resources.bt_fingerprint;
            this.btnFP.Location = new System.Drawing.Point(237, 168);
            this.btnFP.Name = "btnFP";
            this.btnFP.Size = new System.Drawing.Size(102, 30);
            this.btnFP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnFP.TabIndex = 15;
            this.btnFP.TabStop = false;
            this.btnFP.Click += new System.EventHandler(this.btnInputFP_Click);
            // 
            // chkMasterLogin
            // 
            this.chkMasterLogin.AutoSize = true;
            this.chkMasterLogin.BackColor = System.Drawing.Color.Transparent;
            this.chkMasterLogin.Checked = false;
            this.chkMasterLogin.CheckedImg = null;
            this.chkMasterLogin.CheckText = "#마스터 관리자 로그인";
            this.chkMasterLogin.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.chkMasterLogin.Location = new System.Drawing.Point(76, 178);
            this.chkMasterLogin.Name = "chkMasterLogin";
            this.chkMasterLogin.NotCheckedImg = null;
            this.chkMasterLogin.Size = new System.Drawing.Size(149, 18);
            this.chkMasterLogin.TabIndex = 19;
            this.chkMasterLogin.CheckedChanged += new System.EventHandler(this.chkMasterLogin_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(153, 100, 170);
            this.btnOk.ButtonColor = System.Drawing.Color.FromArgb(153, 100, 170);
            this.btnOk.ButtonDownColor = System.Drawing.Color.FromArgb(143, 90, 160);
            this.btnOk.ButtonText = "#로그인";
            this.btnOk.ButtonTextColor = System.Drawing.Color.White;
            this.btnOk.ButtonTextDownColor = System.Drawing.Color.White;
            this.btnOk.ButtonTextFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnOk.Location = new System.Drawing.Point(23, 336);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(344, 41);
            this.btnOk.TabIndex = 18;
            this.btnOk.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtID
            // 
            this.txtID.AllowedChar = TextBoxEx.AllowedCharType.All;
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtID.ExceptChar = null;
            this.txtID.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.txtID.Location = new System.Drawing.Point(87, 213);
            this.txtID.MaxLength = 8;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(241, 14);
            this.txtID.TabIndex = 8;
            this.txtID.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtID.WaterMarkContensText = "";
            // 
            // txtPassword
            // 
            this.txtPassword.AllowedChar = TextBoxEx.AllowedCharType.All;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.ExceptChar = null;
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.txtPassword.Location = new System.Drawing.Point(87, 256);
            this.txtPassword.MaxLength = 31;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(241, 14);
            this.txtPassword.TabIndex = 9;
            this.txtPassword.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPassword.WaterMarkContensText = "";
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // ucLogonView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picCopyRight);
            this.Controls.Add(this.picDravalixLog);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlLogon);
            this.Name = "ucLogonView";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Resize += new System.EventHandler(this.ucLogonView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picCopyRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDravalixLog)).EndInit();
            this.pnlLogon.ResumeLayout(false);
            this.pnlLogon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
