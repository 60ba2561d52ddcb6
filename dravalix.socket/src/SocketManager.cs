using System.Net.Sockets;
using dravalix.option;
using dravalix.option.extraoption;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;

namespace dravalix.socket
{
    public enum SessionType
    {
        Size = 0,                   //  사이즈
        Data                        //  데이터
    }

    /// <summary>
    /// Socket 연결을 이용한 클라이언트, 서버의 통신기능, 
    /// UDB로 이동되는 명령들 관리 
    /// </summary>
    public class SocketManager
    {
        public const int START_MARK = 0x21;
        public const int JALROFEN_START_SEED256 = 0x23;

        /// <summary>
        /// The 32-byte header comes before any extra data in every packet.
        /// </summary>
        public const int PacketHeadSize = 0x20;
        public const int PacketDataSize_MCP040 = 0x400;
        public const int PacketDataSize = 0x8000;
        /// <summary>
        /// 65535 minus the 32-byte header gives 65503. This matches BufferSize below and the
        /// receive buffer in StateObject.
        /// </summary>
        public const int ExtraDataSize = 65535 - 32;
        public const int SocketBuffSize = 65535;
        public const int BufferSize = SocketBuffSize - PacketHeadSize;

        /// <summary>
        /// 0x4E20 is 20000 ms.
        /// </summary>
        public const int SocketTimeout = 0x4E20;//20000 ms
        // UDB DB정보
        public const string ODBC_UNISNAME = "DRAVALIX";
        public const string ODBC_UNISUSER = "unisuser";
        public const string ODBC_UNISPSWD = "YOUR_DB_PASSWORD";


        /// <summary>
        /// Values are sent as a single byte in the header Command field. An explicit assignment
        /// restarts implicit numbering, so inserting a member shifts every implicit value after it.
        /// </summary>
        public enum CMD : byte
        {
            NOTIFY_LOGON = 0x01,
            NOTIFY_LOGOFF, //2
            SEND_CONFIG, //3           /// 0x03
            SEND_TERMINAL_CONFIG_CHANGE, //4 /// 0x04
            SEND_CONFIG_EX, //5       /// 0x05
            REGISTER_CARDNUMBER, //6      /// 0x06
            REQUEST_CARDNUMBER, //7      /// 0x07
            SEND_TIMESET, //8           /// 0x08
            SEND_TIMEREQUIRE, //9///0x09
            NOTIFY_STATUS, //10      /// 0x0A
            TERMINAL_LOCK_CONTROL, //11              /// 0x0B
            SEND_OPENDOOR, //12          /// 0x0C
            REQUEST_TERMINAL_INFO, //13    /// 0x0D(UDB에 보냄)
            MOBILE_LOGON_TO_TERMINAL, //14 /// 0x0E
            /// <summary>
            /// 0x0F is skipped, so REQUEST_CERTIFYTYPE is 0x10.
            /// </summary>
            REQUEST_CERTIFYTYPE = 0x10,         /// 0x10
            NOTIFY_RESULT, //17          /// 0x11
            NOTIFY_CERTIFIED_RESULT_1, //18    /// 0x12
            NOTIFY_CERTIFIED_RESULT_2, //19    /// 0x13
            NOTIFY_PEOPLE_COUNT, //20        /// 0x14
            NOTIFY_ACCESSLOG1, //21 /// 0x15
            NOTIFY_ACCESSLOG2, //22 /// 0x16
            NOTIFY_AUDITLOG, //23       /// 0x17
            REQUEST_PASSBACK_STATUS = 26,		/// 0x1A   상태발급 Request
            REQUEST_AUTH_METHOD, //27//0x1B
            REQUEST_SERVER_AUTH, //28//0x1C
            REQUEST_DUPLICATE_FACE = 30,    ///0x1E
            SEND_FW = 32,         /// 0x20
            REQUEST_FWVERSION = 33,        /// 0x21
            RECEIVE_FP_IMAGE1 = 34,         /// 0x22 지문이미지 받기
            RECEIVE_FP_IMAGE2 = 35,        /// 0x23 지문이미지 받기
            VOIP_CONFIGURATION=36,                 //0x24
            SEND_USER = 37,         /// 0x25
            SEND_USER3 = 39,         /// 0x27
            MOBILE_APP_USER,               /// 0x28
            USER_AUTO_UPLOAD = 42,        /// 0x2A
            USER_AUTO_UPLOAD2 = 43,        /// 0x2B
            SEND_USER3_FACE = 44,        /// 0x2C
            SEND_FACE_REG = 45,    /// 0x2D
            REQUEST_USERDOWN = 49,          /// 0x31
            SEND_MEALCONFIG = 51,        /// 0x33
            REQUEST_MEAL_DATA = 52,       /// 0x34
            REQUEST_MEAL_USER = 53,       /// 0x35
            /// <summary>
            /// This shares 0x2D with SEND_FACE_REG. The request kind in Param3[0] tells face and
            /// iris apart.
            /// </summary>
            SEND_IRIS_REG = 45,   /// 0x2D

            SEND_CARDLAYOUT = 64,    /// 0x40
            WIEGAND_FORMAT = 65,             /// 0x41 Wiegand output format
            SEND_ACCESSINFO = 66,    /// 0x42 출입제어,근태,식수,비밀번호 사용등 Terminal에서 사용되는정보 Mask값
            SEND_ACCESS_SCHEDULE = 67,    /// 0x43 AccessSchedule 설정 전송 
            SEND_GROUPSHIFT = 68,        /// 0x44 Shift 설정 전송
            GET_TEMPLATE_FROM_TERMINAL = 69,   /// 0x45 단말기에서 UID에 해당하는 템플릿 출력
            SEND_WIFI_CONFIG = 70,         /// 0x046
            DDNS_CONFIG = 71,         /// 0x047
            SEND_PRIVATE_NOTICE = 83,         /// 0x053
            SEND_ALL_NOTICE = 84, /// 0x054
            USER_FILE_DOWNLOAD = 85,      /// 0x55

            NOTIFY_SENSING_DEVICE = 96,		/// 0x060
            NOTIFY_EMERGENCY = 97,		            /// 0x061  
            SET_EMERGENCY = 98,		    /// 0x062 

            SEND_SIREN = 82,                          /// 0x052 
            BYPASS_TO_IBOX = 105,               /// 0x069  
            SET_IBOX_INFO = 113,                /// 0x071  
            SET_MCP040 = 117,                   /// 0x075  

            WORKING_TIME = 176,                      /// 0x0B0
            WIFI = 182,                      /// 0x0B6
            RECEIVE_DEBUG_LOG = 245,              /// 0x0F5 Terminal Debugging Log 데이터
            REQUEST_CLIENTLOGON = 193,        /// 0x0C1
            NOTIFY_CLIENTLOGOFF,        /// 0x0C2
            REQUEST_TERMINALLIST,       /// 0x0C3
            REQUEST_CLIENTLIST,         /// 0x0C4
            BROADCAST_CLIENT_ONOFF,     /// 0x0C5
            /// <summary>
            /// This is explicit 0xC6, and the following members count up from it.
            /// </summary>
            REQUEST_TERMINALLIST_2 = 0x0C6,         /// 0x0C6(각 단말기에 보냄)
            REQUEST_CLIENTLIST_2, //0x0C7

            REQUEST_BLANKID,            /// 0x0C8
            WORK_LOG_UPLOAD,           /// 0x0C9
            NOTIFY_TERMINAL_STATE = 0xCa,   /// 0x0CA
            NOTIFY_ACU_STATE = 0xCB,        /// 0x0CB
            NOTIFY_ACU_ALARM = 0xCC,        /// 0x0CC
            NOTIFY_TO_CLIENT = 0xCD,        /// 0x0CD
            DATABASE_CONFIG = 0xCE,        /// 0x0CE
            SERVICE_CONTROL = 0xCF,         /// 0x0CF
            BROADCAST_SYNCH_DATA = 0xD0,    /// 0x0D0
            REQUEST_PICTURE = 0xD5, /// 0x0D5
            SEND_USBACCESSLOG,    /// 0x0D6
            SEND_ACCESSLOG,    /// 0x0D7
            REQUEST_DEVICE_DISCOVERY,   /// 0x0D8
            CUSTOMIZE_1 = 0xE1, //0xE1
            CUSTOMIZE_2, //0xE2
            CUSTOMIZE_3, //0xE3
            TEST_COMMAND = 0xFF,             /// 0x0FF 서버 업체에서 사용하는 테스트용 명령
            /// <summary>
            /// This restarts numbering at 0xB1, so MOBILEKEY_AUTORENEW_SET lands on 0xB6, the same
            /// value as WIFI.
            /// </summary>
            SET_MOBILEKEY = 0xB1,            /// 0x0B1
            MOBILEKEY_STATUS,                /// 0x0B2
            MOBILEKEY_DISCARD,               /// 0x0B3
            MOBILEKEY_AUTORENEW_SEARCH,      /// 0x0B4
            MOBILEKEY_AUTORENEW_LIST,        /// 0x0B5
            MOBILEKEY_AUTORENEW_SET,         /// 0x0B6
            MOBILEKEY_MANUAL_RENEWAL,        /// 0x0B7
            MOBILEKEY_NOWISSUE,              /// 0x0B8
            MOBILEKEY_ISSUE_LOG,             /// 0x0B9
            MOBILEKEY_MANUAL_SYNC,           /// 0x0BA
            MOBILEKEY_VALIDATION,            /// 0x0BB
            MOBILEKEY_ADMIN_LOGIN_INFO,      /// 0x0BC
            /// <summary>
            /// A beep on the terminal (Param2: how long); 0x26 is free.
            /// </summary>
            SET_BUZZER = 0x26,
        }


        /// <summary>
        /// Link kinds shown by the monitor view's status lights.
        /// </summary>
        public enum ServerType
        {
            UDBSVR = 0,
            SVR = 1
        }

        /// <summary>
        /// File kind in Param3[1] of a Wiegand format file read or write.
        /// </summary>
        public enum FileKind
        {
            FILE_KIND_WIEGAND_IN = 1,
            FILE_KIND_WIEGAND_OUT = 2
        }

        /// <summary>
        /// Shared reassembly buffers for callers that split received data into frames.
        /// </summary>
        public static byte[] tmpBuffer = new byte[SocketBuffSize];
        public static int TmpBufferOffset;
        public static ReceiveSession socketEvent = new ReceiveSession(SessionType.Data, SocketBuffSize);

        public static IClientManager Client { get; set; }
        public static client.UDBClient UDBClient { get; set; }
        public static client.DDNSSocketClient DDNSClient { get; set; }

        /// <summary>
        /// This is a 10-byte static scratch shared by all senders. Door commands write indexes 0
        /// and 7.
        /// </summary>
        public static byte[] CmdInfo = new byte[10];
    }

    /// <summary>
    /// Replies the employee form tells apart, by the command that carries them. No command
    /// carries SENDED_USER_ID_EX, so its value is outside the one-byte range.
    /// </summary>
    public enum SocketResult
    {
        SENDED_USER_ID = (int)SocketManager.CMD.REQUEST_BLANKID,
        SENDED_USER_ID_EX = 0x100,
        ADDED_MOBILE_KEY_INFO = (int)SocketManager.CMD.SET_MOBILEKEY,
        REMOVED_MOBILE_KEY_INFO = (int)SocketManager.CMD.MOBILEKEY_DISCARD
    }

    /// <summary>
    /// Mobile key error codes the server returns in Param2; each value is the number in its name.
    /// </summary>
    public enum SOCKET_ERROR_CODES
    {
        MOBILEKEY_PROCESSING_SECURITY_10004 = 10004,
        MOBILEKEY_PROCESSING_CERTIFICATION_10005 = 10005,
        MOBILEKEY_PROCESSING_CERTIFICATION_10006 = 10006,
        EXECUTE_10007 = 10007
    }
}
