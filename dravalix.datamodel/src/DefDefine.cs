using System;
using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    #region > Structure

    /// <summary>
    /// Pack = 1 gives a 4-byte record: a start hour and minute, then an end hour and minute.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Meal_Time
    {
        public byte sHour;
        public byte sMinute;
        public byte eHour;
        public byte eMinute;
    }

    /// <summary>
    /// FD 유닛 연동 설정 공통
    /// </summary>
    public struct MCP_Input
    {
        public byte type;
        public byte time;
        public byte option;

        /// <summary>
        /// ByValArray arrays must be allocated with exactly SizeConst elements before marshaling.
        /// Each record here depends on those fixed lengths: Input is 8 bytes (3 + 5).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] resv;
    }

    /// <summary>
    /// FD 유닛 연동 설정 공통
    /// </summary>
    public struct MCP_Output
    {
        public byte time;
        public byte param1;
        public byte param2;
        public byte type;

        /// <summary>
        /// With these 4 reserved bytes, Output is 4 + 4 = 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] resv;
    }

    /// <summary>
    /// FD 유닛 연동 설정 공통
    /// </summary>
    public struct MCP_Zone
    {
        public byte num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] name;
        public byte resp;
        public byte dble;
        public byte partition;
        public byte type;

        /// <summary>
        /// Zone is 1 + 10 + 4 + 17 = 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public byte[] resv;
    }
    /// <summary>
    /// FD 유닛 연동 설정 공통
    /// </summary>
    public struct MCP_Partition
    {
        public byte Enable;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] resv;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] name;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Account;

        public byte Part_EntryDelay1;
        public byte Part_EntryDelay2;
        public byte Part_ExitDelay1;
        public byte Part_ExitDelay2;
        /// <summary>
        /// The preceding fields take 1 + 3 + 16 + 4 + 4 = 28 bytes, so this Int16 sits on an even
        /// offset with no padding. The whole record is 32 bytes.
        /// </summary>
        public Int16 sirenTime;
        public byte alarmCount;
        public byte options;
    }

    /// <summary>
    /// MCP Schedule 300 * 30 Bytes
    /// </summary>
    public struct MCP_Schedule
    {
        /// <summary>
        /// The schedule record is 300 + 30 = 330 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public byte[] scheduletmp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] scheduletype;
    }

    /// <summary>
    /// FD 유닛 연동 설정 공통
    /// </summary>
    public struct MCP_DoorOption
    {
        public byte zone;
        public byte option;
        public byte otlwarn;

        /// <summary>
        /// DoorOption is 3 + 5 = 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] resv;
    }

    /// <summary>
    /// Marshal ignores BitfieldLength, so each flag still takes a whole byte and the struct
    /// marshals as 8 bytes, not one.
    /// </summary>
    public struct MCP040_Bit_Flag
    {
        [BitfieldLength(1)]
        public byte b0;

        [BitfieldLength(1)]
        public byte b1;

        [BitfieldLength(1)]
        public byte b2;

        [BitfieldLength(1)]
        public byte b3;

        [BitfieldLength(1)]
        public byte b4;

        [BitfieldLength(1)]
        public byte b5;

        [BitfieldLength(1)]
        public byte b6;

        [BitfieldLength(1)]
        public byte b7;

    }

    #endregion > Structure


    #region > Enum

    /// <summary>
    /// DRAVALIX SYSTEM - LOG DEFINE
    /// </summary>
    public enum LOG
    {
        // 로그 분류 최상위 섹션
        SECTION_MONITORING, SECTION_TERMINAL, SECTION_EMPLOYEE, SECTION_VISITOR, SECTION_BLACKLIST, SECTION_ACCESS, SECTION_LOCATION, SECTION_TNA,
        /// <summary>
        /// Value 11 is skipped, so the sections run 0 to 10 and then 12 to 15.
        /// </summary>
        SECTION_MEAL, SECTION_SYSTEM, SECTION_LOG, SECTION_TERMINAL_CONTROL = 12, SECTION_MANAGEMENT, SECTION_SETTING, SECTION_ENVIRONMENT,

        /// 로그 분류 하위 섹션
        DETAIL_INFOMATION = 0,
        DETAIL_FIRMWARE,

        DETAIL_TERMINAL_OPTION,
        DETAIL_MCP_OPTION,

        DETAIL_ASSIGN_ADMIN,

        DETAIL_USERFILE,
        /// <summary>
        /// Each topic starts its own block of numbers. Adding a member without an explicit value
        /// shifts every member after it up to the next "= n".
        /// </summary>
        DETAIL_SEND_TERMINAL = 10,
        DETAIL_TERMINAL_USER,
        DETAIL_MOBILECARD,

        /// <summary>
        /// These follow DETAIL_MOBILECARD as 13, 14 and then 15 to 17, still below DETAIL_TIMEZONE
        /// = 20.
        /// </summary>
        DETAIL_EXPORTUSER_USB,
        DETAIL_IMPORTUSER_FILE,


        DETAIL_ACCESSGROUP_CHANGE,
        DETAIL_SCHEDULE_CHANGE,
        DETAIL_MEALCODE_CHANGE,

        DETAIL_TIMEZONE = 20,
        DETAIL_ACCESSTIME,
        DETAIL_ACCESSAREA,
        DETAIL_ACCESSGROUP,

        DETAIL_TERMINALPOSITION = 30,
        DETAIL_DRAWINGPOSITION,

        DETAIL_SHIFTCONFIG = 40,
        DETAIL_SET_SCHEDULE,
        DETAIL_APPLY_SCHEDULE,
        DETAIL_RATEOFPAY,
        DETAIL_SET_SPECIAL_SHIFT,
        DETAIL_PROC_EMPLOYEE,
        DETAIL_PROC_SUMMARY,

        // Meal
        DETAIL_MEAL_CODE1 = 50,
        DETAIL_MEAL_CODE2,
        DETAIL_SET_MEAL_COST,
        DETAIL_PROC_MEAL_MANUALLY,

        DETAIL_CHANGE_MASTER_PWD = 60,
        DETAIL_SERVICE_MANAGER,

        DETAIL_ACCESS_LOG = 70,
        DETAIL_TERMINAL_AUDIT_LOG,
        DETAIL_ADMINLOGON_AUDIT_LOG,
        DETAIL_TERMINAL_EVENT_LOG,
        DETAIL_TEMP_RECORD,
        DETAIL_TERMINAL_COMMAND,
        DETAIL_CREATE_LOGFILE,
        DETAIL_MERGE_LOGFILE,

        /// <summary>
        /// This is 78, still inside the 70 block.
        /// </summary>
        DETAIL_IMPORTLOG_FILE,

        DETAIL_RESET_EMERGENCY = 80,
        DETAIL_LOCKDOWN,
        DETAIL_REREASE_LOCKDOWN,
        DETAIL_OPEN,
        DETAIL_UNLOCK,
        DETAIL_LOCK,
        DETAIL_SEND_NOTICE,

        DETAIL_COMPANY_BRANCH = 90,
        DETAIL_COMPANY_DEPARTMENT,
        DETAIL_COMPANY_TITLE,
        DETAIL_HOLIDAY,

        /// <summary>
        /// These continue from DETAIL_HOLIDAY as 94 and 95.
        /// </summary>
        DETAIL_AUTHORITY,
        DETAIL_ANTIPASSBACK,

        //======================================================
        // Wiegand Format 설정
        DETAIL_SET_WIEGAND_FORMAT = 100,
        // MCP 카드 Layout 설정
        DETAIL_SET_CARD_LAYOUT,
        // MCP 출입그룹 일정 설정
        DETAIL_SET_ACCESSGROUP_SHIFT,
        // MDB 모바일카드 설정
        DETAIL_SET_MOBILECARD,
        // FD 유닛 연동 설정
        DETAIL_SET_DVR_CONFIG,

        // 환경 변수 설정
        // 로컬 공통 사항
        DETAIL_LOCAL_GENERAL = 110,
        // 로컬 단말기 연결 정보
        DETAIL_LOCAL_CONNECT,
        // 로컬 실시간 알람 설정
        DETAIL_LOCAL_ALARM,
        // 로컬 인식 사진 확인        
        DETAIL_LOCAL_PICTURE,

        // 서버 공통 사항
        DETAIL_SERVER_GENERAL,
        // 서버 지문등록
        DETAIL_SERVER_FINGERPRINT,
        // 서버 비상발생
        DETAIL_SERVER_EMERGENCY,
        // 서버 필수 입력사항
        DETAIL_SERVER_NECESSARYCONTENTS,
        // 서버 메일링 설정
        DETAIL_SERVER_MAIL,
        // 서버 암호정책
        DETAIL_SERVER_PWD_SECURITY,
        // 서버 근태 설정
        DETAIL_SERVER_TNA,
        // 서버 기타 기능
        DETAIL_SERVER_OTHERMODULE,

        DETAIL_ELSE,

        /// 로그 PROCESS 관리
        PROC_READY = 0, PROC_SEARCH, PROC_INSERT, PROC_MODIFY, PROC_DELETE, PROC_SEND, PROC_APPLY, PROC_BLACKLIST, PROC_BLACKLIST_RELEASE, PROC_AUTODOWNLOAD,

        /// 단말기 이벤트(tTerminalStateLog) Qualifier: 1 발생, 3 복구 (Contact ID)
        Work = 1, UnWork = 3,

        // Details with no member above: an emergency set, the door button mode
        LOG_EMERGENCY = 87,
        TERMINAL_BUTTON_MODE_CONTROL = 88,

        // tClientLog codes: L_Type 2 is a logout, L_Result 1 a success
        LOGOFF = 2,
        LOG_SERVER = 1,
    }

    /// <summary>
    /// Window Form Class : Meun Kind
    /// </summary>
    public enum MainClassType
    {
        /// <summary>
        /// Screens are told apart by their enum value, so inserting a member renumbers those after
        /// it.
        /// </summary>
        Logon,
        Main,

        Monitor,
        Terminal,
        Employee,
        Visitor,
        Blacklist,
        Access,
        Location,
        TimeAndAttendance,
        Meal,
        SiteMap,

        Exit,
        Envirenment,

        SubMenu,

        Temp,

        // Appended, so the values above stay: the video menus and the kinds of the delete
        // confirmation that no screen handles.
        LIVEVIEW,
        DVR_VIEW,
        PLAYBACK,
        STATE_VIEW,
        DayTableClass,
        TimeTableClass,
        GroupTimeTableClass,
        JobCodeNameClass,
    }

    #endregion > Enum
}
