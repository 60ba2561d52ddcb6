using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace dravalix.datamodel
{
    /// <summary>
    /// Column sizes the UDB calls pass for fixed-width columns.
    /// </summary>
    public static class COL_SIZE
    {
        public const int SIZE_OF_LONG = 4;
    }

    /// <summary>
    /// The first ErrorCode byte of a terminal reply: ASCII '0' of "0000" is success.
    /// </summary>
    public enum DevErrorCode : byte
    {
        SUCCESS = 0x30,
    }

    /// <summary>
    /// iCardInfo.L_CardType of a fingerprint card (SetCardLayoutFm writes 0 data card, 1 FP card).
    /// </summary>
    public enum DefBase
    {
        DBDEF_FP_4 = 1,
    }

    /// <summary>
    /// SystemConfig.LogonInfo.auth.mgrScope: 0 the administrator's own department, 1 the
    /// administrator's own office, 2 every office.
    /// </summary>
    public static class Operatorauth
    {
        public enum MgrScope
        {
            OWNER = 0,
            OFFICE = 1,
            SYSTEM = 2,
        }
    }

    // tAuditTerminal.L_Type: what an administrator registered on a terminal. The kinds share one
    // numbering, in the order ucLogAuditTerminal lists them.
    public enum DefBlackWhiteList
    {
        TYPE_BLACKLIST = 1,
        TYPE_WHITELIST = 2,
    }

    public enum DefTerminal
    {
        TYPE_DEVICE = 3,
    }

    public enum DefTemplate
    {
        TYPE_INFOUSER = 4,
        TYPE_FINGERPRINT = 5,
        TYPE_WI = 6,
        TYPE_INFOCOMPANY = 7,
        TYPE_LOGO = 9,
        TYPE_AD = 10,
    }

    public enum DefCard
    {
        TYPE_CARD = 8,
    }

    /// <summary>
    /// Param3[1] of a terminal log request for the terminal audit log, after the access-log kinds
    /// 1 to 3 (LogType.CursorLogs, AllLogs, UserPeriodLogs).
    /// </summary>
    public enum DefAcsLog
    {
        LOG_AUDIT_TERMINAL = 4,
    }

    /// <summary>
    /// The authentication log as ExportAthenLogFm writes it to an XML file.
    /// </summary>
    public class AthenticationLogs : List<AthenticationLog>
    {
    }

    /// <summary>
    /// config\CountryPhoneCodes.xml: the countries the mobile key administrator picks from.
    /// </summary>
    [XmlRoot("Countries")]
    public class Countries
    {
        [XmlElement("country")]
        public CountriesItem[] country;
    }

    /// <summary>
    /// Mobile key service administrator (command SET_MOBILEKEY, iMobileKeyAdmin). Param3[0] of the
    /// command is 0 to register and 1 to update the administrator, or one of eREQ_TYPE.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MobileKeySetupInfo
    {
        public enum eREQ_TYPE
        {
            LOGIN = 2,
            LOGOUT = 3,
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] szServerDNS = new byte[100];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] szClientID = new byte[100];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] szClientSecret = new byte[100];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] szUserEMail = new byte[100];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] szUserPassword = new byte[20];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] szCountryCode = new byte[5];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] szPhoneNo = new byte[20];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] szSiteCode = new byte[20];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] szTimeZone = new byte[10];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        public byte[] szCompany = new byte[31];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] szCountry = new byte[4];
        public int idxSitecode;
    }

    /// <summary>
    /// One row of the mobile key auto renewal list (command 181 reply).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MobileKeyAutoRenewList
    {
        public int userid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] mobile = new byte[12];
        public int issuecnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] bvaliddt = new byte[12];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] evaliddt = new byte[12];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] autorenew = new byte[1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] keyno = new byte[18];
    }

    /// <summary>
    /// Search of the auto renewal list (command 180): period yyyyMMddyyyyMMdd, Y or N, phone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MobileKeyAutorenewSearch
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] period = new byte[16];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] autorenew = new byte[1];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] phone = new byte[12];
    }

    /// <summary>
    /// Sets auto renewal of one mobile key (command 182).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MobileKeyUpdateList
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] keyno = new byte[18];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] autorenew = new byte[1];
    }

    /// <summary>
    /// A notice shown on a terminal (command SEND_ALL_NOTICE): its period, daily time span and text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class PUBLIC_NOTICE_MESSAGE
    {
        public short Length;
        public short Year1;
        public byte Month1;
        public byte Day1;
        public short Year2;
        public byte Month2;
        public byte Day2;
        public byte Hour1;
        public byte Minute1;
        public byte Hour2;
        public byte Minute2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] message = new byte[128];
    }

    /// <summary>
    /// The service manager's services (command SERVICE_CONTROL): auto start and set stop are 'Y' or
    /// 'N', the status a digit of the Windows service state.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public class SERVICE_CONTROL_INFO
    {
        public char UServer_AutoStart;
        public char UServer_SetStop;
        public char UServer_Status;
        public char UDBServer_AutoStart;
        public char UDBServer_SetStop;
        public char UDBServer_Status;
        public char UWORKServer_AutoStart;
        public char UWORKServer_SetStop;
        public char UWORKServer_Status;
        public char CMDServer_AutoStart;
        public char CMDServer_SetStop;
        public char CMDServer_Status;
    }
}
