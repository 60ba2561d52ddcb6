using System.Collections.Generic;

namespace dravalix.datamodel
{
    /// <summary>
    /// The program's global state: the settings read at start and the code lists loaded from the
    /// database, shared by every screen.
    /// </summary>
    public static class SystemConfig
    {
        public static LogonInfo LogonInfo;
        public static ServerConfig ServerConfig;
        public static RManager RemoteConfig;
        public static PasswordConfig PwdConfig;

        /// <summary>
        /// Client ID the main server gave this program at logon; 0 while not logged on.
        /// </summary>
        public static ushort CID;
        public static bool isSvrConnected;
        public static bool isUDBSvrConnected;
        public static bool bDravalixWork;
        public static bool bDravalixMeal;

        /// <summary>
        /// Running index of the process log rows this client writes.
        /// </summary>
        public static int idxProcess = 1;
        public static int DravalixMaxDVR = 16;

        public static Users UserInfo = new Users();
        public static Employees EmployeeInfo = new Employees();
        public static Visitors VisitorInfo = new Visitors();
        public static Terminals TerminalInfo = new Terminals();
        public static MealTypes MealTypeInfo = new MealTypes();
        public static MapImages MapImgs = new MapImages();
        public static MapTerminals MapTerminals = new MapTerminals();

        public static CodeNames BranchInfo = new CodeNames();
        public static CodeNames DepartmentInfo = new CodeNames();
        public static CodeNames StaffInfo = new CodeNames();
        public static CodeNames AccessInfo = new CodeNames();
        public static CodeNames AuthorityInfo = new CodeNames();
        public static CodeNames AntiPassbackInfo = new CodeNames();
        public static CodeNames HolidayInfo = new CodeNames();
        public static CodeNames WorkShiftInfo = new CodeNames();
        public static CodeNames WorkTypeInfo = new CodeNames();
        public static CodeNames WorkMoneyInfo = new CodeNames();

        public static Dictionary<int, DvrInfo> m_mapDVRInfo = new Dictionary<int, DvrInfo>();
        public static Dictionary<int, Terminal_DvrInfo> m_mapTerminalDVRInfo = new Dictionary<int, Terminal_DvrInfo>();

        /// <summary>
        /// Weekday names, Sunday first, filled with the program's texts at start.
        /// </summary>
        public static string[] yoil = new string[7];

        /// <summary>
        /// The message tables never shipped, so a message is shown by its key.
        /// </summary>
        public static string GetMessage(string key)
        {
            return key;
        }
    }

    //登录者
    public class LogonInfo
    {
        public int uid;
        public string sName;
        /// <summary>
        /// Branch (cOffice) and department (cPost) codes of the operator.
        /// </summary>
        public string cOffice;
        public string cPost;
        public string sLastLogonTime;
        public bool bChangePasswd;
        /// <summary>
        /// 1 when the master account (the server's master password) is logged on.
        /// </summary>
        public int masterType;
        public AuthorityItem auth;
    }

    /// <summary>
    /// The rights of one authority group (cAuthority row): the scope of management and one flag
    /// a screen or action.
    /// </summary>
    public class AuthorityItem
    {
        /// <summary>
        /// Code of the group these rights were read for (set by CodeNames.Get).
        /// </summary>
        public string Code;
        public int mgrScope;
        public bool MonitorMgr, Monitor_client, Monitor_terminal, Monitor_authLog, Monitor_event;
        public bool TerminalMgr, Terminal_add, Terminal_mod, Terminal_del, Terminal_upgrade, Terminal_option, Terminal_admin, Terminal_sendfile;
        public bool EmployeeMgr, Emp_add, Emp_mod, Emp_del, Emp_send, Emp_terminalMgm, Emp_regAdmin;
        public bool VisitorMgr, Visitor_add, Visitor_mod, Visitor_del;
        public bool BlacklistMgr, Blacklist_change, Blacklist_release, Blacklist_del, Blacklist_mod;
        public bool AccessMgr, Access_set;
        public bool MapMgr, Map_set;
        public bool TNAMgr, Tna_set, Tna_special, Tna_work, Tna_outWorkState, Tna_outExceptRecord, Tna_summary, Tna_sendResult, Tna_delData;
        public bool MealMgr, Meal_outRecord, Meal_delData, Meal_outDept, Meal_outPerson, Meal_set;
        public bool LogMgr, Log_outRecord, Log_delRecord;
        public bool DataBackup;
        public bool SetMgr, Set_local, Set_server, Set_pwd, Set_mail, Set_work, Set_etc;
        public bool RegInfo;

        public string GetValue()
        {
            return Code;
        }
    }
}
