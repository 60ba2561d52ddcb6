/*
 * Declares the enums and data structures that describe access-control terminals and readers. They
 * cover model and reader type codes, status icon kinds, and bit-flag sets for configuration,
 * weekdays and live terminal state. Fixed-layout records hold network, server, reader, passback,
 * user-capacity and Wiegand settings. Sequential layout with Pack = 1 and ByValArray sizes fix
 * each record's byte size, so a marshalled value lines up field for field with a byte buffer. The
 * types carry no methods and share no state.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// Values 4, 5 and 7 to 15 have no member; an int in those ranges still casts to TerminalType
    /// without error but matches no name, so a switch over it falls to its default case.
    /// </summary>
    public enum TerminalType : int
    {
        NORMAL = 0,
        RESERVED = 1,
        MCP040 = 2,
        DUMMY = 3,
        CSET = 6,

        // ACU models, as a terminal reports itself in Param3[3]; from TERMINAL_ACU_B_MINI on the
        // serial number comes in the extra data.
        TERMINAL_ACU = 16,
        TERMINAL_ACU_HF = 17,
        TERMINAL_ACU_B = 18,
        /// <summary>
        /// This is 19, and the models after it run without gaps up to 28, so every ACU model from
        /// this one on has a value of 19 or more.
        /// </summary>
        TERMINAL_ACU_B_MINI = 19,
        TERMINAL_ACU_B_MED = 20,
        TERMINAL_ACU_B2 = 21,
        TERMINAL_ACU_BT = 22,
        TERMINAL_ACU_C = 23,
        TERMINAL_ACU_A_NEXT = 24,
        TERMINAL_ACU_B_NEXT = 25,
        TERMINAL_ACU_C_NEXT = 26,
        TERMINAL_ACU_H_NEXT = 27,
        TERMINAL_ACU_P_NEXT = 28,
    }

    /// <summary>
    /// Members are numbered implicitly from None = 0, so Select is 1 and Crisis is 16; inserting a
    /// member shifts every later value and changes what any stored number means.
    /// </summary>
    public enum TerminalStatusIcon : int
    {
        None,       //없음

        /// <summary>
        /// 기본
        /// </summary>
        Select,
        Disconnect,
        Connect,
        TLock,
        Shutdown,

        /// <summary>
        /// 출입문
        /// </summary>
        Open,
        Close,
        Unlock,
        NotClose,
        DoorPick,

        LockError,
        Cover,

        /// <summary>
        /// 출입시스템
        /// </summary>
        Check,
        Fire,
        Panic,
        Crisis
    }

    /// <summary>
    /// Eight fields each carry a BitfieldLength count of one, eight bits in all, though each is
    /// declared as a whole byte here.
    /// </summary>
    public struct Terminal_Config_Flag
    {
        [BitfieldLength(bitcount: 1)]
        public byte reserved;
        [BitfieldLength(bitcount: 1)]
        public byte sc;
        [BitfieldLength(bitcount: 1)]
        public byte use_voice;
        [BitfieldLength(bitcount: 1)]
        public byte autoenter;
        [BitfieldLength(bitcount: 1)]
        public byte id_length;
        [BitfieldLength(bitcount: 1)]
        public byte mic_level;
        [BitfieldLength(bitcount: 1)]
        public byte sl;
        [BitfieldLength(bitcount: 1)]
        public byte quality;
    }

    /// <summary>
    /// The existing masks climb from 0x01 on the first field to 0x80 on the last, so field order
    /// follows bit order, lowest bit first.
    /// </summary>
    public struct Terminal_Config_Flag_Ex1
    {
        [BitfieldLength(bitcount: 1)]
        public byte textprint;     //0x01
        [BitfieldLength(bitcount: 1)]
        public byte limitedlevel;  //0x02
        [BitfieldLength(bitcount: 1)]
        public byte idkey;         //0x04
        [BitfieldLength(bitcount: 1)]
        public byte server;        //0x08
        [BitfieldLength(bitcount: 1)]
        public byte network;       //0x10
        [BitfieldLength(bitcount: 1)]
        public byte passback;      //0x20
        [BitfieldLength(bitcount: 1)]
        public byte work;          //0x40
        [BitfieldLength(bitcount: 1)]
        public byte connect;       //0x80
    };

    /// <summary>
    /// Only dooropen, at 0x01, has a use of its own; the seven reserved fields fill out the count
    /// to eight bits.
    /// </summary>
    public struct Terminal_Config_Flag_Ex2
    {
        [BitfieldLength(bitcount: 1)]
        public byte dooropen;      //0x01
        [BitfieldLength(bitcount: 1)]
        public byte reserved1;     //0x02
        [BitfieldLength(bitcount: 1)]
        public byte reserved2;     //0x04
        [BitfieldLength(bitcount: 1)]
        public byte reserved3;     //0x08
        [BitfieldLength(bitcount: 1)]
        public byte reserved4;     //0x10
        [BitfieldLength(bitcount: 1)]
        public byte reserved5;     //0x20
        [BitfieldLength(bitcount: 1)]
        public byte reserved6;     //0x40
        [BitfieldLength(bitcount: 1)]
        public byte reserved7;     //0x80
    };

    /// <summary>
    /// Packs to four bytes: Start at offset 0 and End at offset 2, each a signed 16-bit value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TIME_TERM
    {
        /// <summary>
        ///	- 3Time 사용 시 사용자에게 부여될 수 있는 시간 설정 값
        ///	- 1 - 65535 사용자가 가질 수 있는 시간조건 번호
        ///	- 55555 - 모든 시간대 항상 출입 가능한 조건으로 설정한다는 것을 의미
        /// </summary>
        public Int16 Start;
        public Int16 End;
    };

    /// <summary>
    /// One bit per day starting with Sunday, and OffHoliday as the eighth, for eight bits in all.
    /// </summary>
    public struct WeekDay_Flag
    {
        [BitfieldLength(bitcount: 1)]
        public byte Sunday;
        [BitfieldLength(bitcount: 1)]
        public byte Monday;
        [BitfieldLength(bitcount: 1)]
        public byte Tuesday;
        [BitfieldLength(bitcount: 1)]
        public byte Wednesday;
        [BitfieldLength(bitcount: 1)]
        public byte Thursday;
        [BitfieldLength(bitcount: 1)]
        public byte Friday;
        [BitfieldLength(bitcount: 1)]
        public byte Saturday;
        [BitfieldLength(bitcount: 1)]
        public byte OffHoliday;     //공휴일도 출입가능
    }

    /// <summary>
    /// The BitfieldLength counts add up to 25 bits, following the running positions the existing
    /// comments give.
    /// </summary>
    public struct Terminal_state
    {
        [BitfieldLength(bitcount: 1)]
        public uint conn;   // 0. 연결상태 
        /// <summary>
        /// Two bits wide, so tlock holds 0 to 3.
        /// </summary>
        [BitfieldLength(bitcount: 2)]
        public uint tlock;  // 1,2.TLock 상태
        [BitfieldLength(bitcount: 1)]
        public uint dlock;  // 3.Door Lock 상태
        /// <summary>
        /// Three bits wide, so door holds 0 to 7.
        /// </summary>
        [BitfieldLength(bitcount: 3)]
        public uint door;   // 4,5,6.Door 상태
        [BitfieldLength(bitcount: 1)]
        public uint cover;  // 7.Cover 상태 
        [BitfieldLength(bitcount: 1)]
        public uint dopt;   // 8. Door option 상태 추가.
        [BitfieldLength(bitcount: 1)]
        public uint fire;   // 9. 화재 상태 
        [BitfieldLength(bitcount: 1)]
        public uint panic;  // 10. 비상 상태 
        [BitfieldLength(bitcount: 1)]
        public uint crisis; // 11. 긴급 상태 
        /// <summary>
        /// Continuing the count after crisis at bit 11, extnal1 to extnal4 take bits 12 to 15.
        /// </summary>
        [BitfieldLength(bitcount: 1)]
        public uint extnal1;
        [BitfieldLength(bitcount: 1)]
        public uint extnal2;
        [BitfieldLength(bitcount: 1)]
        public uint extnal3;
        [BitfieldLength(bitcount: 1)]
        public uint extnal4;
        /// <summary>
        /// counter1 to counter4 take bits 16 to 19, leaving duress at bit 20.
        /// </summary>
        [BitfieldLength(bitcount: 1)]
        public uint counter1;
        [BitfieldLength(bitcount: 1)]
        public uint counter2;
        [BitfieldLength(bitcount: 1)]
        public uint counter3;
        [BitfieldLength(bitcount: 1)]
        public uint counter4;
        [BitfieldLength(bitcount: 1)]
        public uint duress; //위력 경보 입력
        [BitfieldLength(bitcount: 1)]
        public uint reserved2;
        [BitfieldLength(bitcount: 1)]
        public uint reserved3;
        [BitfieldLength(bitcount: 1)]
        public uint reserved4;
        /// <summary>
        /// After reserved2 to reserved4 at bits 21 to 23, tailgate is the 25th counted bit, at
        /// position 24.
        /// </summary>
        [BitfieldLength(bitcount: 1)]
        public uint tailgate;
    };

    /// <summary>
    /// Packs to 13 bytes: type at offset 0, then ip, subnet and gateway as four-byte arrays at
    /// offsets 1, 5 and 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Network_Info
    {
        public byte type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ip;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] subnet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway;
    }

    /// <summary>
    /// Every member is a byte or built from bytes, so no padding arises and the layout totals 32
    /// bytes: type, partlock, openTime and mode at offsets 0 to 3, pb at 4 to 15, logmode at 16 and
    /// resv at 17 to 31.
    /// </summary>
    public struct ReaderOptions
    {
        public byte type;

        /// <summary>
        /// A one-element ByValArray, so it marshals as exactly one byte at offset 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] partlock;

        public byte openTime;
        public byte mode;
        public ReaderPassback pb;
        public byte logmode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] resv;
    };

    /// <summary>
    /// Twelve bytes: entry at offsets 0 to 3, exit at 4 to 7, then type, hour, minute and second at
    /// 8 to 11.
    /// </summary>
    public struct ReaderPassback
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] entry;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] exit;
        public byte type;       /// 0: No action
                                /// 1: Alarm
                                /// 2: open
        public byte time_hour;
        public byte time_min;
        public byte time_sec;   //passback 해제 시간.20150921
    };

    /// <summary>
    /// Packs to six bytes: the four-byte ip, then a signed 16-bit port at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Server_Info
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ip;
        public Int16 port;
    };

    /// <summary>
    /// Backed by Int16, with SyncSocket as 0 and AsyncSocket as 1.
    /// </summary>
    public enum SocketType : Int16
    {
        SyncSocket,
        AsyncSocket
    };

    /// <summary>
    /// Packs to 100 bytes: nine 32-bit counters at offsets 0 to 35 and the 64-byte Reserved block
    /// at 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct USER_DATA_INFO
    {
        public UInt32 MaxUser;
        public UInt32 FP_1toN;
        public UInt32 FP_MAX_1toN;
        public UInt32 FP_1to1;
        public UInt32 FP_MAX_1to1;
        public UInt32 Face_1toN;
        public UInt32 Face_MAX_1toN;
        public UInt32 Face_1to1;
        public UInt32 Face_MAX_1to1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Reserved;
    };

    /// <summary>
    /// Numbered implicitly from CPMASTER = 0, so inserting a member before AC1100 shifts every
    /// later value.
    /// </summary>
    public enum _readerTypes : int
    {
        CPMASTER = 0,
        VSR20DSC,
        VSR20DRF,
        ACF100,
        AC1000,
        AC2100,
        AC4000,
        AC5000,
        AC6000,
        SR100,
        WIEGAND,
        UNKNOWN,
        OEM,
        AC7000,
        AC2200,  //20131002 ISC용, 설정화면 일부는 AC2000과 같다고 하여.
        HID,
        FMD,
        SW101_M2,
        /// <summary>
        /// Counting from CPMASTER = 0, this is 18, the 0x12 its comment gives; T2 and T3 follow as
        /// 19 and 20.
        /// </summary>
        eNBioAccess_T1,//eNbio_access_t1 = 0x12
        eNBioAccess_T2,//eNbio_access_t2,
        eNBioAccess_T3,//eNbio_access_t3,
        AC1100,

        /// <summary>
        /// AC1100 ends the implicit run at 21, so 22 to 24 have no member below this fixed 25.
        /// </summary>
        MAX_TYPE = 25,
        ENDTYPE = 255
    };

    /// <summary>
    /// Packs to 20 bytes: four one-byte header fields, then the 16-byte bitMask at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stWiegandCardInfo	//20140321
    {
        public byte type;
        public byte digit;
        public byte endian;	//1: little(intel), 2: big(motorola), 3: file
        public byte reserved0;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] bitMask;
    };
    /// <summary>
    /// Also 20 bytes: type, position and two reserved bytes, then bitMask at offset 4, the same
    /// offset as in stWiegandCardInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stWiegandParity	//20140321
    {
        public byte type;
        public byte position;	//0: 0 none, 1: start bit, 2: end bit
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] bitMask;
    };
}
