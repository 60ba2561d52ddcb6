/*
 * Main window of the remote manager, with startup split into two stages. The constructor sizes the
 * window, checks the server and database connections, and reads the biometric SDK version. It then
 * sets up or tears down the fast-search engine, may force a master-password change, and finally
 * shows a logon control. When the logon reports OK, Start runs on the UI thread. It loads the code
 * tables into the static SystemConfig, builds the views, and counts the records. It then starts
 * two background threads that fill the employee and visitor collections over their own UDB
 * connections, plus a socket-check thread. Last, it selects the monitor panel and removes the
 * logon control. The loader threads report progress through m_main.Msg and then hand list
 * initialisation back to the employee, visitor and blacklist views.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.popup;
using dravalix.presentation.splash;
using dravalix.presentation.view;
using dravalix.presentation.view.access;
using dravalix.presentation.view.blacklist;
using dravalix.presentation.view.map;
using dravalix.presentation.view.menu;
using dravalix.presentation.view.meal;
using dravalix.presentation.view.monitor;
using dravalix.presentation.view.terminal;
using dravalix.presentation.view.user;
using dravalix.presentation.view.visitor;
using dravalix.presentation.view.work;
using dravalix.socket;
using dravalix.socket.client;

using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation
{
    public partial class MainFm : Form
    {
        /// <summary>
        /// Win32 AnimateWindow, used by OnLoad to fade the window in when it is first shown.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "AnimateWindow", CharSet = CharSet.Auto)]
        private static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);

        /// <summary>
        /// Standard Win32 values: the message for a left-button press in the non-client area,
        /// followed by the hit-test codes for each edge and corner of a window.
        /// </summary>
        internal const int WM_NCLBUTTONDOWN = 0xA1;
        internal const int HTTOP = 12;
        internal const int HTRIGHT = 11;
        internal const int HTLEFT = 10;
        internal const int HTBOTTOM = 15;
        internal const int HTBOTTOMLEFT = 16;
        internal const int HTBOTTOMRIGHT = 17;
        /// <summary>
        /// AnimateWindow flags: activate the window and show it with a fade (blend) effect.
        /// </summary>
        private const int AW_ACTIVATE = 0x00020000;  
        private const int AW_BLEND = 0x00080000; 

        /// <summary>
        /// Two log channels: general events go to log, and failures to reach the UDB server or
        /// database go to udb_log.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);
        LogManager udb_log = new LogManager(LogType.Database);

        public dravalix.presentation.popup.PopupNotifierFm NotifierFm;
        private Dictionary<MainClassType, Control> m_ctrlList = new Dictionary<MainClassType, Control>();

        #region ** Move and resize Form **
        private Point mouse_offset;

        private Point m_loc;
        private int m_theWidth;
        private int m_pright;
        private int m_pbottom;
        private ResizeLocation m_rLoc;
        #endregion

        #region ** review from version 3.2.3.8 **
        /// <summary>
        /// Start calls InitControl before starting the loader threads, and those threads
        /// dereference m_main, m_employee, m_visitor and m_blacklist. Moving the thread start ahead
        /// of InitControl would expose them to unset fields.
        /// </summary>
        private ucMonitorView       m_monitor;
        private ucTerminalView      m_terminal;
        private ucEmployee          m_employee;
        private ucVisitorView       m_visitor;
        private ucBlacklistView     m_blacklist;
        private ucAccess            m_access;
        private ucTerminalMapView   m_location;
        private ucWorkView          m_tna;
        private ucMealView          m_meal;
        private ucMainView          m_main;
        private ucSiteMapView       m_sitemap;

        /// <summary>
        /// Exists only from the constructor until the end of Start, where it is disposed and set to
        /// null. LoadGeneralDB and Start write status text into it, so they must run while it is
        /// still present.
        /// </summary>
        private ucLogonView         m_logon;

        private ucSlideTabMenu      m_slideTab;
        private bool m_showSlideMenu;

        private bool m_checkThread = true;
        /// <summary>
        /// All three threads are created with IsBackground set, so they do not keep the process
        /// alive when the form closes or Environment.Exit is called.
        /// </summary>
        private Thread m_socketCheckThread;
        private Thread m_userThread1;
        private Thread m_userThread2;
        private UDBClient m_checkUDB;
        private int m_nSynchCount = 0;
        private bool bClose = false;
        #endregion

        private System.ComponentModel.IContainer components;
        private Panel pnlSlideTabMenu;
        private Panel pnlMain;
        private Panel pnlTop;
        private Panel pnlLeft;
        private Panel pnlBottom;
        private Panel pnlRight;
        private Label lblTitle;
        private Panel pnlNwse;
        private Panel pnlNesw;
        private PictureBoxEx btnMin;
        private PictureBoxEx btnClose;
        private PictureBoxEx btnMax;

        #region ** Start Main **
        public MainFm()
        {
            InitializeComponent();
            log.Info("<---------- Start DRAVALIX Remote Manager ---------->");

            InitNotifierFm();

            // The window is resized only when the working area is at least 1280 wide, for example
            // 1920x1040 becomes 1536x832. Narrower screens keep the designer size.
            Rectangle rect = Screen.GetWorkingArea(this);

            if (rect.Size.Width >= 1280)
                Size = new Size((int)(rect.Size.Width * 0.8), (int)(rect.Size.Height * 0.8));

            CenterToScreen();

            // Records the size after any scaling, so other code reads the final value rather than
            // the designer value.
            Global.MainFormSize = Size;

            Splasher.Status = "Start Main Form";
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_name);
            // Double buffering with all painting done in WM_PAINT reduces flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            #region * Check connection to server *
            // If either connection flag is false, the splash closes and the address dialog opens.
            // OK writes RemoteConfig to config\RManager.xml and exits the process. Any other
            // result exits only when the database server is down, so a missing main-server
            // connection alone lets startup continue.
            if (!SystemConfig.isSvrConnected || !SystemConfig.isUDBSvrConnected)
            {
                Splasher.Close();
                ChangeSvrAddreFm svrAddr = new ChangeSvrAddreFm();
                if (svrAddr.ShowDialog(this) == DialogResult.OK)
                {
                    log.Info("DRAVALIX Server Disconnected");
                    log.Info("<---------- Stop DRAVALIX Remote Manager ---------->");
                    XmlManager.XMLSerialize(string.Format(@"{0}\config\RManager.xml", Global.StartupPath), SystemConfig.RemoteConfig, typeof(RManager));
                    Environment.Exit(Environment.ExitCode);
                }
                else
                {
                    if (!SystemConfig.isUDBSvrConnected)
                    {
                        log.Info("Database Server Disconnected");
                        log.Info("<---------- Stop DRAVALIX Remote Manager ---------->");
                        Environment.Exit(Environment.ExitCode);
                    }
                }
                // Reached only when the dialog did not end the process.
                svrAddr.Dispose();
            }
            #endregion

            Global.ucBioAPI = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI();
            UCBioAPI.Type.VERSION ver = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.VERSION();
            Global.ucBioAPI.GetVersion(out ver);
            Global.UCBioBSPVersion = string.Format("{0}.{1}.{2}.{3}", ver.Major1, ver.Major2, ver.Minor1, ver.Minor2);

            SetBioBSPInfo();

            // Capture quality comes from the local remote config. The fingerprint device ID is
            // reset to 0 for this session.
            Global.ucBioAPI.SetCaptureQuality(0, (uint)SystemConfig.RemoteConfig.General.CaptureQulity, 0, 0);
            SystemConfig.ServerConfig.FingerPrint.DeviceID = 0;

            InitializeFastSearchEngine();

            // An empty master password, or one equal to "1", forces the change dialog before
            // logon. Cancel ends the process. The splash is hidden so the dialog is not covered,
            // then shown again.
            if (string.IsNullOrEmpty(SystemConfig.ServerConfig.MasterPwd) ||SystemConfig.ServerConfig.MasterPwd == "1")
            {
                Splasher.Hide();

                ChangeMasterPwdFm cPwdFm = new ChangeMasterPwdFm();
                cPwdFm.SetPwd(SystemConfig.ServerConfig.MasterPwd);
                if (cPwdFm.ShowDialog() == DialogResult.Cancel)
                    Environment.Exit(Environment.ExitCode);

                Splasher.Show();
            }

            Splasher.Status = "Initialize logon control";

            #region * Display logon control *
            // Cleared before the logon view is created, so only a fresh logon can set it;
            // m_logon_onLogonStatus reads it to decide on a forced password change.
            SystemConfig.LogonInfo.bChangePasswd = false;
            m_logon = new ucLogonView();
            m_logon.Dock = DockStyle.Fill;
            m_logon.onLogonStatus += new ucLogonView.LogonStatusDelegate(m_logon_onLogonStatus);
            pnlMain.Controls.Add(m_logon);

            // Brings the window forward only on NT-family platforms, where this Win32 call exists.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                WinAPI.SetForegroundWindow(Handle);

            // The logon view is now in pnlMain, so the splash is no longer needed.
            Splasher.Close();
            #endregion
        }
        /// <summary>
        /// Runs the 300 ms fade-in after the base load handlers, again only on NT-family platforms.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                AnimateWindow(this.Handle, 300, AW_ACTIVATE | AW_BLEND);
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal in the WHERE
        /// strings built below. For example, O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Sets up the fingerprint fast-search engine when duplicate-registration checking is off
        /// (regSameFp == 0) or the blacklist is enabled; otherwise it shuts the engine down. The
        /// InitFastSearch flag prevents a second initialisation or a second shutdown. The result is
        /// always true, and the constructor ignores it.
        /// </summary>
        private bool InitializeFastSearchEngine()
        {
            // The same-fingerprint level is fixed at 5 on every call, whatever the server config
            // held.
            SystemConfig.ServerConfig.FingerPrint.levelSameFp = 5;
            if (SystemConfig.ServerConfig.FingerPrint.regSameFp == 0 || SystemConfig.ServerConfig.Gerneral.blacklist == 1)
            {
                if (!SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                {
                    Global.BioAPI_fastSearch = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.FastSearch(Global.ucBioAPI);
                    uint iRet = Global.BioAPI_fastSearch.InitEngine();
                    // InitEngine returns 0 on success. Only then is the flag set and the init info
                    // read back. SearchType is written back only if that read also returns 0.
                    if (iRet == 0)
                    {
                        SystemConfig.ServerConfig.FingerPrint.InitFastSearch = true;
                        UCBioAPI.FastSearch.INIT_INFO_0 initEx;
                        iRet = Global.BioAPI_fastSearch.GetInitInfo(out initEx);
                        if (iRet == 0)
                        {
                            initEx.SearchType = 2;
                            Global.BioAPI_fastSearch.SetInitInfo(initEx);
                        }
                    }
                    else
                    {
                        // Failure shows the return code and leaves the flag false, so a later call
                        // will try again.
                        AlarmMsgPopup.Show(string.Format("Failed to initialize FastSearch Engine! (Error : 0x{0:D2}x)", iRet));
                        SystemConfig.ServerConfig.FingerPrint.InitFastSearch = false;
                    }
                }
            }
            else
            {
                if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                {
                    // A new FastSearch wrapper over the shared UCBioAPI instance is created just
                    // to call TerminateEngine, and the flag is then cleared.
                    Global.BioAPI_fastSearch = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.FastSearch(Global.ucBioAPI);
                    Global.BioAPI_fastSearch.TerminateEngine();
                    SystemConfig.ServerConfig.FingerPrint.InitFastSearch = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Callback from the logon view. OK may first require a password change, and cancelling
        /// that ends the process. It then runs Start through Invoke, which marshals to the UI
        /// thread and blocks until Start returns. Cancel ends the process. Any other result does
        /// nothing and leaves the logon view in place.
        /// </summary>
        private void m_logon_onLogonStatus(DialogResult dResult)
        {
            MethodInvoker BeginInvoker = null;

            this.TopMost = false;
            if (dResult == DialogResult.OK)
            {
                if (SystemConfig.LogonInfo.bChangePasswd)
                {
                    ChangeRemotePwdFm cpFm = new ChangeRemotePwdFm();
                    if (cpFm.ShowDialog() == DialogResult.Cancel)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_rm_msg14));
                        log.Info("<---------- Stop DRAVALIX Remote Manager ---------->");
                        Environment.Exit(Environment.ExitCode);
                    }
                }

                if (BeginInvoker == null)
                    BeginInvoker = () => { Start(); };

                Invoke(BeginInvoker);
            }
            else
            {
                if (dResult == DialogResult.Cancel)
                {
                    log.Info("<---------- Stop DRAVALIX Remote Manager ---------->");
                    Environment.Exit(Environment.ExitCode);
                }
            }
        }
        /// <summary>
        /// Second stage of startup, run after a successful logon. The order matters: the code
        /// tables and controls must exist before the loader threads start, and the logon view is
        /// removed only at the very end because every status line above writes to it.
        /// </summary>
        private void Start()
        {
            // Subscribes to server socket messages before anything else, so messages arriving
            // during the load are handled.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Server_onSocketReceive);

            PicturePopup.RealTime = new RealTimePicture();
            PicturePopup.ListClick = new ListClickPicture();

            // uCount is the total row count of tUser with no filter, and it is reused for the
            // Users collection below. Fewer than 10 users outside ko-KR switches on the work and
            // meal modules. For example, 3 users under en-US sets both flags; under ko-KR they
            // keep their configured values.
            int uCount = 0;
            SocketManager.UDBClient.dbGetRecordCount("tUser", "", ref uCount);
            if (uCount < 10 && Thread.CurrentThread.CurrentCulture.Name != "ko-KR")
            {
                SystemConfig.bDravalixWork = true;
                SystemConfig.bDravalixMeal = true;
            }

            m_logon.lblStatus.Text = Splasher.Status = "Load database infomation";
            LoadGeneralDB();

            #region * Create Panel for all main controls *
            m_logon.lblStatus.Text = Splasher.Status = "Initialize Control";
            // A failure in InitControl only shows a message box and startup continues, so later
            // steps may run against views that were not all built.
            try
            {
                InitControl();
            }
            catch (Exception e)
            {
                MessageBox.Show(Common.ExtractExceptionMsg(e));
            }
            m_logon.lblStatus.Text = Splasher.Status = "Initialize Control Text";
            InitControlText();
            InitFont();
            #endregion

            #region * Initialize App Data *
            m_logon.lblStatus.Text = Splasher.Status = "Initialize basic data";
            InitData();
            #endregion

            #region * Load employee infomation from remote UDB Server *
            // Row filters by manager scope: 2 sees every row, 1 only its own office, and any other
            // value only its own post. "****" is the code that LoadGeneralDB pairs with the 'all'
            // text, so rows coded that way stay visible at every scope. L_Type 1 selects employees
            // here and 0 selects visitors below.
            String empQuery = "";
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                empQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID", 1);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                empQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Office = '{1}' or b.C_Office = '{2}') ",
                    1, "****", EscapeSql(SystemConfig.LogonInfo.cOffice));
            }
            else
            {
                empQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID and (b.C_Post = '{1}' or b.C_Post = '{2}') ",
                    1, "****", EscapeSql(SystemConfig.LogonInfo.cPost));
            }

            String visitorQuery = "";
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                visitorQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID ", 0);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                visitorQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') ",
                    0, "****", EscapeSql(SystemConfig.LogonInfo.cOffice));
            }
            else
            {
                // At the narrowest scope, visitors are filtered by both office and post, whereas
                // employees are filtered by post only.
                visitorQuery = string.Format(" where a.L_Type = {0} and a.L_ID = b.L_UID  and (b.C_Office = '{1}' or b.C_Office = '{2}') and (b.C_Post = '{3}' or b.C_Post = '{4}') ",
                    0, "****", EscapeSql(SystemConfig.LogonInfo.cOffice), "****", EscapeSql(SystemConfig.LogonInfo.cPost));
            }

            #region * Get Database count *
            // Counts rows over the joined user tables using the filter strings built above. The
            // results are passed to the collection constructors before any loader thread writes
            // into them.
            int eCount = 0;
            SocketManager.UDBClient.dbGetRecordCount("tUser a, tEmploye b", visitorQuery, ref eCount);
            int vCount = 0;
            SocketManager.UDBClient.dbGetRecordCount("tUser a, tVisitor b", empQuery, ref vCount);
            #endregion

            SystemConfig.UserInfo = new Users(uCount);
            SystemConfig.EmployeeInfo = new Employees(eCount);
            SystemConfig.VisitorInfo = new Visitors(vCount);

            // The two loaders run at the same time, each on its own UDB connection, and both read
            // the shared SystemConfig.UserInfo.
            m_userThread1 = new Thread(new ThreadStart(GetEmployeeDB));
            m_userThread1.IsBackground = true;
            m_userThread1.Start();

            m_userThread2 = new Thread(new ThreadStart(GetVisitorDB));
            m_userThread2.IsBackground = true;
            m_userThread2.Start();
            #endregion

            GetDVRInfo();

            m_socketCheckThread = new Thread(new ThreadStart(CheckSocket));
            m_socketCheckThread.IsBackground = true;
            m_socketCheckThread.Start();

            // Subscribes to main-control changes before selecting the Monitor panel, so the
            // initial selection goes through the same path as later ones.
            MainControl.onChangedMainControl += new MainControl.ChangeMainClassHandler(MainControl_onChangedMainControl);
            MainControl.onShowSlideMenu += new MainControl.ShowSlideHandler(MainControl_onShowSlideMenu);
            SelectPanel(MainClassType.Monitor);

            // Tells the server that this client has logged on.
            SocketFunction sock = new SocketFunction();
            sock.SendClientLogon();

            // Once removed and set to null, m_logon must not be touched again, so any status write
            // after this point would throw.
            m_logon.Visible = false;
            pnlMain.Controls.Remove(m_logon);
            m_logon.Dispose();
            m_logon = null;
        }

        /// <summary>
        /// Fills the static code tables in SystemConfig for terminals, offices, posts, staff,
        /// holidays, authority, access groups, anti-passback, work settings and meal types. It also
        /// fills the weekday names.
        /// </summary>
        private void LoadGeneralDB()
        {
            DBFunction dbFunc = new DBFunction();

            #region * Load Basic code name infomation
            {
                Splasher.Status = "Load terminal database infomation";
                SystemConfig.TerminalInfo = new Terminals();
                // Terminals are loaded outside the try block, so a failure here propagates to
                // Start.
                SystemConfig.TerminalInfo = dbFunc.GetTerminals();

                // Any exception in this block is swallowed. The tables not yet assigned keep their
                // previous values, and the weekday names below are still filled.
                try
                {
                    m_logon.lblStatus.Text = Splasher.Status = "Load cOffice database infomation";
                    // Office-scoped managers (scope 1) get a list holding only the "****" 'all'
                    // entry plus their own office. Every other scope gets the full office list.
                    if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                    {
                        SystemConfig.BranchInfo = new CodeNames();
                        SystemConfig.BranchInfo.Add("****", MultiLanguage.GetText(MultiLanUnique.dravalix_rm_all));
                        SystemConfig.BranchInfo.Add(dbFunc.GetCodeNameList(DBTable.cOffice,
                            string.Format("Where C_Code = '{0}'", EscapeSql(SystemConfig.LogonInfo.cOffice))).GetCodeName(SystemConfig.LogonInfo.cOffice));
                    }
                    else
                    {
                        SystemConfig.BranchInfo = dbFunc.GetCodeNameList(DBTable.cOffice, "");
                    }

                    m_logon.lblStatus.Text = Splasher.Status = "Load cPost database infomation";
                    // Post-scoped managers (scope 0) get only the 'all' entry plus their own post.
                    // Broader scopes get the full post list.
                    if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                    {
                        SystemConfig.DepartmentInfo = new CodeNames();
                        SystemConfig.DepartmentInfo.Add("****", MultiLanguage.GetText(MultiLanUnique.dravalix_rm_all));
                        SystemConfig.DepartmentInfo.Add(dbFunc.GetCodeNameList(DBTable.cPost,
                            string.Format("Where C_Code = '{0}'", EscapeSql(SystemConfig.LogonInfo.cPost))).GetCodeName(SystemConfig.LogonInfo.cPost));
                    }
                    else
                    {
                        SystemConfig.DepartmentInfo = dbFunc.GetCodeNameList(DBTable.cPost, "");
                    }

                    m_logon.lblStatus.Text = Splasher.Status = "Load cStaff database infomation";
                    SystemConfig.StaffInfo = dbFunc.GetCodeNameList(DBTable.cStaff, "");

                    m_logon.lblStatus.Text = Splasher.Status = "Load cHoliday database infomation";
                    SystemConfig.HolidayInfo = dbFunc.GetCodeNameList(DBTable.cHoliday, "");

                    m_logon.lblStatus.Text = Splasher.Status = "Load cAuthority database infomation";
                    SystemConfig.AuthorityInfo = dbFunc.GetCodeNameList(DBTable.cAuthority, "");

                    m_logon.lblStatus.Text = Splasher.Status = "Load cAccessGroup database infomation";
                    SystemConfig.AccessInfo = dbFunc.CreateRestrictAccessGroupList();

                    m_logon.lblStatus.Text = Splasher.Status = "Load cPassback database infomation";
                    SystemConfig.AntiPassbackInfo = dbFunc.GetAntiPassbackList();

                    SystemConfig.ServerConfig.TNA = dbFunc.GetWorkConfig();

                    m_logon.lblStatus.Text = Splasher.Status = "Load work shift database infomation";
                    SystemConfig.WorkShiftInfo = dbFunc.GetWorkShiftList();

                    m_logon.lblStatus.Text = Splasher.Status = "Load work type database infomation";
                    SystemConfig.WorkTypeInfo = dbFunc.GetWorkTypeList();

                    m_logon.lblStatus.Text = Splasher.Status = "Load work money database infomation";
                    SystemConfig.WorkMoneyInfo = dbFunc.GetWorkMoneyList();

                    Splasher.Status = "Load meal type database infomation";
                    SystemConfig.MealTypeInfo = dbFunc.GetMealTypeList();
                }
                catch { }

                // yoil[0] to yoil[6] take the localised texts weekday1 to weekday7 in order.
                SystemConfig.yoil[0] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday1);
                SystemConfig.yoil[1] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday2);
                SystemConfig.yoil[2] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday3);
                SystemConfig.yoil[3] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday4);
                SystemConfig.yoil[4] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday5);
                SystemConfig.yoil[5] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday6);
                SystemConfig.yoil[6] = MultiLanguage.GetText(MultiLanUnique.dravalix_rm_weekday7);
            }
            #endregion
        }

        /// <summary>
        /// Loads employees and then visitors over a single dedicated UDB connection, then starts
        /// the view refreshes. It is the combined form of GetEmployeeDB and GetVisitorDB.
        /// </summary>
        private void GetUserDB()
        {
            UDBClient udbClient = new UDBClient("UserThreadSocket");
            try
            {
                String info = "";
                // svrConnect returns 0 on success. dbGetsource and dbConnect are each tried twice,
                // with a one-second pause between tries. A second failure logs, disconnects and
                // returns, and the finally block still runs on those returns.
                Byte bResult = udbClient.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref info);
                String dInfo = "";
                if (bResult == 0)
                {
                    if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dInfo) != 0)
                    {
                        Thread.Sleep(1000);
                        if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dInfo) != 0)
                        {
                            udb_log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");
                            udbClient.svrDisconnect();
                            return;
                        }
                    }

                    if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                    {
                        Thread.Sleep(1000);
                        if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                        {
                            udb_log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
                            udbClient.svrDisconnect();
                            return;
                        }
                    }
                }
                else
                {
                    // Every early return skips the view refreshes after the try block, so on a
                    // connection failure the views are never initialised.
                    udb_log.Error("[C:UDB] Fail to connect UDB_Server!");
                    return;
                }

                DBFunction dbFunc = new DBFunction();
                dbFunc.onUpdateMsg += new DBFunction.UpdateMsgDelegate(m_dbFunc_onUpdateMsg);
                dbFunc.GetEmployeeListEx(SystemConfig.UserInfo, SystemConfig.EmployeeInfo, udbClient);
                dbFunc.GetVisitorListEx(SystemConfig.UserInfo, SystemConfig.VisitorInfo, udbClient);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            finally
            {
                udbClient.dbDisconnect();
                udbClient.svrDisconnect();
            }

            // Sets a status line, starts InitData asynchronously through the delegate's
            // BeginInvoke, and clears the line at once. The message therefore disappears before
            // InitData has finished.
            m_main.Msg(MultiLanUnique.TDS_INIT_EMPLOYELIST, MultiLanguage.GetText(MultiLanUnique.dravalix_rm_msg182));
            SetListDelegate ModifyView1 = new SetListDelegate(m_employee.InitData);
            ModifyView1.BeginInvoke(null, null);
            m_main.Msg(MultiLanUnique.TDS_INIT_EMPLOYELIST, null);

            m_main.Msg(MultiLanUnique.TDS_INIT_VISITORLIST, MultiLanguage.GetText(MultiLanUnique.dravalix_rm_msg183));
            SetListDelegate ModifyView2 = new SetListDelegate(m_visitor.InitData);
            ModifyView2.BeginInvoke(null, null);
            m_main.Msg(MultiLanUnique.TDS_INIT_VISITORLIST, null);

			// The blacklist refresh is routed through SafeInvoke on this form rather than run on
			// the worker thread.
			SafeCallMethod.SafeInvoke<MainFm>(this, (s) => { m_blacklist.InitData(); });
        }
        /// <summary>
        /// Thread body: loads employees on its own connection, then refreshes the employee and
        /// blacklist views. The TDS_LOADUSERINFO status set here is cleared at the end, but only
        /// when no early connection return happened.
        /// </summary>
        private void GetEmployeeDB()
        {
            m_main.Msg(MultiLanUnique.TDS_LOADUSERINFO, MultiLanguage.GetText(MultiLanUnique.dravalix_rm_msg181));

            UDBClient udbClient = new UDBClient("GetEmployeeListExUDB");
            try
            {
                String info = "";
                Byte bResult = udbClient.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref info);
                String dInfo = "";
                if (bResult == 0)
                {
                    if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dInfo) != 0)
                    {
                        Thread.Sleep(1000);
                        if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dInfo) != 0)
                        {
                            udb_log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");
                            udbClient.svrDisconnect();
                            return;
                        }
                    }

                    if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                    {
                        Thread.Sleep(1000);
                        if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                        {
                            udb_log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
                            udbClient.svrDisconnect();
                            return;
                        }
                    }
                }
                else
                {
                    udb_log.Error("[C:UDB] Fail to connect UDB_Server!");
                    return;
                }

                DBFunction dbFunc = new DBFunction();
                dbFunc.onUpdateMsg += new DBFunction.UpdateMsgDelegate(m_dbFunc_onUpdateMsg);
                // Fills SystemConfig.EmployeeInfo, reporting progress through
                // m_dbFunc_onUpdateMsg.
                dbFunc.GetEmployeeListEx(SystemConfig.UserInfo, SystemConfig.EmployeeInfo, udbClient);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            finally
            {
                udbClient.dbDisconnect();
                udbClient.svrDisconnect();
            }

            m_main.Msg(MultiLanUnique.TDS_INIT_EMPLOYELIST, MultiLanguage.GetText(MultiLanUnique.dravalix_rm_msg182));
            SetListDelegate ModifyView1 = new SetListDelegate(m_employee.InitData);
            ModifyView1.BeginInvoke(null, null);
            m_main.Msg(MultiLanUnique.TDS_INIT_EMPLOYELIST, null);

			SafeCallMethod.SafeInvoke<MainFm>(this, (s) => { m_blacklist.InitData(); });
            m_main.Msg(MultiLanUnique.TDS_LOADUSERINFO, null);
        }
        /// <summary>
        /// Thread body: loads visitors on its own connection, then refreshes the visitor view.
        /// Unlike GetEmployeeDB, it sets no overall status message and does not refresh the
        /// blacklist.
        /// </summary>
        private void GetVisitorDB()
        {
            UDBClient udbClient = new UDBClient("GetVisitorListExUDB");
            try
            {
                String info = "";
                Byte bResult = udbClient.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref info);
                String dInfo = "";
                if (bResult == 0)
                {
                    if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dInfo) != 0)
                    {
                        Thread.Sleep(1000);
                        if (udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dInfo) != 0)
                        {
                            udb_log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");
                            udbClient.svrDisconnect();
                            return;
                        }
                    }

                    if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                    {
                        Thread.Sleep(1000);
                        if (udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                        {
                            udb_log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
                            udbClient.svrDisconnect();
                            return;
                        }
                    }
                }
                else
                {
                    udb_log.Error("[C:UDB] Fail to connect UDB_Server!");
                    return;
                }

                DBFunction dbFunc = new DBFunction();
                dbFunc.onUpdateMsg += new DBFunction.UpdateMsgDelegate(m_dbFunc_onUpdateMsg);
                dbFunc.GetVisitorListEx(SystemConfig.UserInfo, SystemConfig.VisitorInfo, udbClient);
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            finally
            {
                udbClient.dbDisconnect();
                udbClient.svrDisconnect();
            }

            m_main.Msg(MultiLanUnique.TDS_INIT_VISITORLIST, MultiLanguage.GetText(MultiLanUnique.dravalix_rm_msg183));
            SetListDelegate ModifyView2 = new SetListDelegate(m_visitor.InitData);
            ModifyView2.BeginInvoke(null, null);
            m_main.Msg(MultiLanUnique.TDS_INIT_VISITORLIST, null);
        }

        /// <summary>
        /// Progress callback from DBFunction. msg is both the status key and the text key, shown as
        /// "text (current/total)", for example "… (250/1000)". When current reaches total the line
        /// is cleared, so a total of 0 clears it on the first call.
        /// </summary>
        private void m_dbFunc_onUpdateMsg(string msg, int cCount, int tCount)
        {
            m_main.Msg(msg, string.Format("{0} ({1}/{2})", MultiLanguage.GetText(msg), cCount, tCount));
            if (cCount >= tCount)
                m_main.Msg(msg, "");
        }
        /// <summary>
        /// Refreshes the employee row with the given id. The JOB argument is not read.
        /// </summary>
        private void setEmpWork_onUpdate(JOB info, int id)
        {
            m_employee.ModifyViewItemWithID(id, true);
        }
    }
}
