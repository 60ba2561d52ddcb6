using System;
using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    // Records exchanged with the main server and the terminals. The classes are filled in place
    // by DataManager.ByteToStruct, so they keep LayoutKind.Sequential with Pack = 1; their field
    // order and sizes are the wire format.

    /// <summary>
    /// The 32-byte header before every packet's extra data. The two checksums are its last two
    /// bytes: HeaderCheckSum sums the 30 bytes before them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class PACKET_HEADER
    {
        public byte Start;
        public byte Command;
        public ushort ClientID;
        public int TerminalID;
        public int Param1;
        public int Param2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Param3;
        /// <summary>
        /// Four ASCII digits, "0000" for success.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ErrorCode;
        public ushort ExtraDataLen;
        public byte HeaderCheckSum;
        public byte ExtraCheckSum;

        public PACKET_HEADER()
        {
            Initialize();
        }

        public void Initialize()
        {
            Param3 = new byte[8];
            ErrorCode = new byte[4];
        }
    }

    //收到的包
    public class SocketReceivedInfoEvent : EventArgs
    {
        public PACKET_HEADER PacketHeader { get; set; }
        public byte[] ExtraData { get; set; }
        /// <summary>
        /// Raw bytes of a message that came without a PACKET_HEADER.
        /// </summary>
        public byte[] SocketData { get; set; }

        public int Length
        {
            get { return SocketData == null ? 0 : SocketData.Length; }
        }
    }

    /// <summary>
    /// A message exchanged with a client through the socket server.
    /// </summary>
    public class ClientInfo
    {
    }

    /// <summary>
    /// Which user data changed, sent in Param3[4] of a BROADCAST_SYNCH_DATA header.
    /// </summary>
    public struct CHANGED_USERDATA_PROPERTY_1
    {
        public static readonly CHANGED_USERDATA_PROPERTY_1 NONE = new CHANGED_USERDATA_PROPERTY_1();

        [BitfieldLength(1)]
        public bool finger;
        [BitfieldLength(1)]
        public bool rfid;

        public byte GetByte()
        {
            return (byte)Bitfields.Pack(this);
        }
    }

    /// <summary>
    /// Param3[5] of a BROADCAST_SYNCH_DATA header; no change kind is defined in it yet.
    /// </summary>
    public struct CHANGED_USERDATA_PROPERTY_2
    {
        public static readonly CHANGED_USERDATA_PROPERTY_2 NONE = new CHANGED_USERDATA_PROPERTY_2();

        public byte GetByte()
        {
            return 0;
        }
    }

    /// <summary>
    /// The low byte of a user's L_AuthValue: the auth methods and how they combine.
    /// </summary>
    public struct USER_PROPERTY
    {
        [BitfieldLength(1)]
        public bool finger;
        [BitfieldLength(1)]
        public bool fpcard;
        [BitfieldLength(1)]
        public bool password;
        [BitfieldLength(1)]
        public bool card;
        [BitfieldLength(1)]
        public bool cardid;
        /// <summary>
        /// True: all methods are needed (and); false: any one (or).
        /// </summary>
        [BitfieldLength(1)]
        public bool operation;
        [BitfieldLength(1)]
        public bool identify;
        [BitfieldLength(1)]
        public bool admin;

        public void SetByte(byte value)
        {
            this = Bitfields.Unpack<USER_PROPERTY>(value);
        }

        public byte GetByte()
        {
            return (byte)Bitfields.Pack(this);
        }
    }

    /// <summary>
    /// The second byte of a user's L_AuthValue.
    /// </summary>
    public struct USER_PROPERTY_EX
    {
        [BitfieldLength(1)]
        public bool face;
        [BitfieldLength(1)]
        public bool mobilekey;
        [BitfieldLength(1)]
        public bool iris;

        public void SetByte(byte value)
        {
            this = Bitfields.Unpack<USER_PROPERTY_EX>(value);
        }

        public byte GetByte()
        {
            return (byte)Bitfields.Pack(this);
        }
    }

    /// <summary>
    /// The auth methods of a time zone (cTimezone.L_AuthValue).
    /// </summary>
    public struct AUTH_PROPERTY
    {
        [BitfieldLength(1)]
        public bool finger;
        [BitfieldLength(1)]
        public bool fpcard;
        [BitfieldLength(1)]
        public bool password;
        [BitfieldLength(1)]
        public bool card;
        [BitfieldLength(1)]
        public bool face;
        [BitfieldLength(1)]
        public bool iris;
        [BitfieldLength(1)]
        public bool mobilekey;
        [BitfieldLength(1)]
        public bool operation;

        public void SetByte(byte value)
        {
            this = Bitfields.Unpack<AUTH_PROPERTY>(value);
        }

        public byte GetByte()
        {
            return (byte)Bitfields.Pack(this);
        }
    }

    /// <summary>
    /// The access flags byte of PK_USER_INFO.
    /// </summary>
    public struct ACCESS_FLAG
    {
        [BitfieldLength(1)]
        public bool blacklist;
        [BitfieldLength(1)]
        public bool exceptpassback;
        [BitfieldLength(1)]
        public bool Face1toN;
        [BitfieldLength(1)]
        public bool Iris1toN;
    }

    /// <summary>
    /// A security level byte: identify level in the high nibble, verify level in the low one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SECU_LEVEL
    {
        public byte Level;

        public void SetIdentify(byte level)
        {
            Level = (byte)((Level & 0x0F) | (level << 4));
        }

        public void SetVerify(byte level)
        {
            Level = (byte)((Level & 0xF0) | (level & 0x0F));
        }

        public byte GetIdentify()
        {
            return (byte)(Level >> 4);
        }

        public byte GetVerify()
        {
            return (byte)(Level & 0x0F);
        }
    }

    /// <summary>
    /// One user as a terminal stores it (user download and upload).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class PK_USER_INFO
    {
        public int UserID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] UserName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Unique;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Password;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] AccessGroup;
        /// <summary>
        /// Date limit: year (2 bytes), month, day, as Common.ConvertDateLimit makes it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] StartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] EndDate;
        public byte Property;
        public byte Property_Ex;
        public byte AuthTypeEx;
        public SECU_LEVEL SecuLevel;
        public byte OptDateLimit;
        public byte AccessFlag;
        public byte Partition;
        public byte Reserved;

        public PK_USER_INFO()
        {
            UserName = new byte[16];
            Unique = new byte[20];
            Password = new byte[8];
            AccessGroup = new byte[4];
            StartDate = new byte[4];
            EndDate = new byte[4];
        }

        public USER_PROPERTY User_Property()
        {
            USER_PROPERTY p = new USER_PROPERTY();
            p.SetByte(Property);
            return p;
        }

        public void User_Property(USER_PROPERTY p)
        {
            Property = p.GetByte();
        }

        public USER_PROPERTY_EX User_PropertyEx()
        {
            USER_PROPERTY_EX p = new USER_PROPERTY_EX();
            p.SetByte(Property_Ex);
            return p;
        }

        public void User_PropertyEx(USER_PROPERTY_EX p)
        {
            Property_Ex = p.GetByte();
        }

        public ACCESS_FLAG Access_Flag()
        {
            return Bitfields.Unpack<ACCESS_FLAG>(AccessFlag);
        }

        public void Access_Flag(ACCESS_FLAG flag)
        {
            AccessFlag = (byte)Bitfields.Pack(flag);
        }
    }

    //手机号
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MKEY_PHONE_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] countrycode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] phonenumber;

        public MKEY_PHONE_INFO()
        {
            countrycode = new byte[4];
            phonenumber = new byte[12];
        }
    }

    /// <summary>
    /// A user's mobile key in the user data sent to a terminal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class PK_MKEY_INFO
    {
        public MKEY_PHONE_INFO phone_info = new MKEY_PHONE_INFO();
        public byte issuecount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] uuid = new byte[16];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOIPDATA_USER_HEADER_ST
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] version;
        /// <summary>
        /// Size of the VOIPDATA_USER_INFO that follows.
        /// </summary>
        public short size;

        public VOIPDATA_USER_HEADER_ST()
        {
            version = new byte[2];
            size = 0;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VOIPDATA_USER_INFO
    {
        /// <summary>
        /// 0x04 VoIP in use, 0x02 auto answer, 0x01 door open.
        /// </summary>
        public byte property_permission;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] property_reserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] property_department;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] property_department_code;
        /// <summary>
        /// Meta flag and ring count, or the access group's 8 lift floor bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] addr1_meta;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] addr1_logon_id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] addr1_sip_addr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] addr2_meta;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] addr2_logon_id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
        public byte[] addr2_sip_addr;

        public VOIPDATA_USER_INFO()
        {
            property_permission = 0;
            property_reserved = new byte[3];
            property_department = new byte[32];
            property_department_code = new byte[4];
            addr1_meta = new byte[8];
            addr1_logon_id = new byte[20];
            addr1_sip_addr = new byte[36];
            addr2_meta = new byte[8];
            addr2_logon_id = new byte[20];
            addr2_sip_addr = new byte[36];
        }
    }

    /// <summary>
    /// A user's VoIP record in the user data exchanged with a terminal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class VOIPDATA_USER_DATA
    {
        public VOIPDATA_USER_HEADER_ST header;
        public VOIPDATA_USER_INFO user_info;
    }

    /// <summary>
    /// The picture header before a log or user picture: "jpg" and the image size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Picture_header
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Type = new byte[4];
        public int Size;
    }

    /// <summary>
    /// The header written to a fingerprint smart card before its templates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class FpCard_Header
    {
        public int UserID;
        public int AuthType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] AccessGroup = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Password = new byte[8];
        public int TemplateSize;
        public byte TemplateCount;
        public byte OptDateLimit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] StartDate = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] EndDate = new byte[4];
    }

    /// <summary>
    /// A date and time as the terminals send it (8 bytes; dummy is a spare byte, the meal index
    /// on meal terminals).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Time_info
    {
        public ushort year;
        public byte mon;
        public byte day;
        public byte hour;
        public byte min;
        public byte sec;
        public byte dummy;
    }

    /// <summary>
    /// One authentication log record of a terminal (48 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Pk_log_data_30
    {
        public int UserID;
        public Time_info TimeInfo = new Time_info();
        public byte Device;
        public byte Mode;
        public byte Result;
        public byte MatchingType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] RFID = new byte[30];
        public ushort Zone;
    }

    /// <summary>
    /// A log record read from a terminal's USB file, with the picture found for it.
    /// </summary>
    public class Usb_log_info
    {
        public Pk_log_data_30 LogData = new Pk_log_data_30();
        public byte[] PictureData = new byte[30000];
        public int PictureDataLength;
    }

    /// <summary>
    /// Asks a terminal for the picture of one log: the terminal, the user and the log time.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class PICTURE_INFO
    {
        public int TerminalID;
        public int UserID;
        public ushort TimeInfo_year;
        public byte TimeInfo_mon;
        public byte TimeInfo_day;
        public byte TimeInfo_hour;
        public byte TimeInfo_min;
        public byte TimeInfo_sec;
    }

    /// <summary>
    /// An ACU alarm: the alarm text as sent, and its parsed Contact ID fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Alarm_data
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Source = new byte[16];
        public int Account;
        public int Qualifier;
        public int Event;
        public int Partition;
        public int TargetID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VERSION_INFO
    {
        public byte MajorVer;
        public byte MinorVer;
    }

    /// <summary>
    /// One terminal of the server's terminal status list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Terminal_status_2
    {
        public int TerminalID;
        /// <summary>
        /// IPv4 address, last octet first.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] TerminalIP = new byte[4];
        /// <summary>
        /// The status bits laid out as Terminal_state.
        /// </summary>
        public uint nTS;
        public VERSION_INFO Firmware;
        public VERSION_INFO Protocol;
        public VERSION_INFO CardReader;

        public Terminal_state GetTerminalStatus()
        {
            return Bitfields.Unpack<Terminal_state>(nTS);
        }
    }

    /// <summary>
    /// One database account the server hands out ("Main Database Info" is the UDB server's).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DATABASE_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] SiteName = new byte[64];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] OdbcName = new byte[64];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] LogonID = new byte[64];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] LogonPW = new byte[64];
        [MarshalAs(UnmanagedType.I1)]
        public bool IsUsed;
        [MarshalAs(UnmanagedType.I1)]
        public bool IsEncrypt;
    }

    /// <summary>
    /// One data block of the smart card layout sent to the terminals.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DataCardLayout
    {
        public byte SectorNumber;
        public byte BlockNumber;
        public byte Start;
        public byte Length;
        public byte KeyType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] KeyData = new byte[6];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] AIDCode = new byte[2];
    }

    /// <summary>
    /// What the DVR player is told (WM_COPYDATA): the DVR, the channels and the time to show.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DVRConfig
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ip = new byte[16];
        public int port;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] id = new byte[32];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] pwd = new byte[32];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public int[] channel = new int[2];
        public Time_info ti = new Time_info();
    }

    /// <summary>
    /// A mobile key renewal: the key number and its new validity, yyyyMMddHHmm each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MobileKeyManualUpdate
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] keyno = new byte[18];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] bvaliddt = new byte[12];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] evaliddt = new byte[12];
    }
}
