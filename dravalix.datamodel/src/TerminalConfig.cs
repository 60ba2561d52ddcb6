using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    // Terminal options exchanged with a terminal through the server (SET/GET_CONFIG, alarms,
    // meals, time zones and access times). Sequential, Pack = 1: the field order is the wire
    // format.

    /// <summary>
    /// Basic options. The Terminal_Config_Flag byte of the header says which of them are set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Terminal_Config
    {
        public byte use_voice;
        public byte autoenter;
        public byte id_length;
        public SECU_LEVEL sl;
    }

    /// <summary>
    /// Extended options, in the bit order of Terminal_Config_Flag_Ex1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Terminal_Config_Ex1
    {
        /// <summary>
        /// Text the terminal prints or shows (meal text).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] Name = new byte[32];
        public byte LimitedLevel;
        public byte UserKey;
        public Server_Info Si = new Server_Info { ip = new byte[4] };
        public Network_Info Ni = new Network_Info { ip = new byte[4], subnet = new byte[4], gateway = new byte[4] };
        public byte Passback;
        public byte Work;
        public byte Connect;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Terminal_Config_Ex2
    {
        /// <summary>
        /// Seconds the door stays open.
        /// </summary>
        public int DoorOpen;
    }

    /// <summary>
    /// The older schedule block; the terminals still count it in the option packet's layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Schedule_Config
    {
    }

    /// <summary>
    /// Lock schedule and holidays, one byte per slot (MCP_Schedule's 300 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Schedule_Config_Ex
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public byte[] bSchedule = new byte[300];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 300)]
        public byte[] bHoliday = new byte[300];
    }

    /// <summary>
    /// One alarm (siren) time of a terminal, 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Alarm_Config
    {
        public byte Hour;
        public byte Min;
        /// <summary>
        /// Seconds the alarm sounds.
        /// </summary>
        public byte Duration;
        /// <summary>
        /// The days, packed as WeekDay_Flag.
        /// </summary>
        public byte WeekDay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved = new byte[4];

        public void SetWeekDayFlag(WeekDay_Flag flag)
        {
            WeekDay = (byte)Bitfields.Pack(flag);
        }

        public WeekDay_Flag GetWeekDayFlag()
        {
            return Bitfields.Unpack<WeekDay_Flag>(WeekDay);
        }
    }

    /// <summary>
    /// One alarm time of an MCP controller: as Alarm_Config, with the partitions to arm (flag 0)
    /// and disarm (flag 1) and the outputs to drive (flag 2).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MCP_Alarm_Config
    {
        public byte Hour;
        public byte Min;
        public byte Duration;
        public byte WeekDay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] BitFlag = new byte[3];
        public byte Reserved;

        public void SetWeekDayFlag(WeekDay_Flag flag)
        {
            WeekDay = (byte)Bitfields.Pack(flag);
        }

        public WeekDay_Flag GetWeekDayFlag()
        {
            return Bitfields.Unpack<WeekDay_Flag>(WeekDay);
        }

        public void SetBitFlag(int index, MCP040_Bit_Flag flag)
        {
            BitFlag[index] = (byte)Bitfields.Pack(flag);
        }

        public MCP040_Bit_Flag GetBitFlag(int index)
        {
            return Bitfields.Unpack<MCP040_Bit_Flag>(BitFlag[index]);
        }
    }

    /// <summary>
    /// Meal times and limits of a meal terminal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Terminal_Meal_Config
    {
        public Meal_Time breakfast;
        public Meal_Time lunch;
        public Meal_Time dinner;
        public Meal_Time snack;
        public Meal_Time latesnack;
        /// <summary>
        /// 1 lets a user eat twice in one meal time.
        /// </summary>
        public byte duplicate;
        public byte day_limit;
        public ushort month_limit;
    }

    /// <summary>
    /// The zones (1 to 12) a time zone applies to, one bit each.
    /// </summary>
    public struct ADAPT_FLAG
    {
        [BitfieldLength(1)] public byte zone1;
        [BitfieldLength(1)] public byte zone2;
        [BitfieldLength(1)] public byte zone3;
        [BitfieldLength(1)] public byte zone4;
        [BitfieldLength(1)] public byte zone5;
        [BitfieldLength(1)] public byte zone6;
        [BitfieldLength(1)] public byte zone7;
        [BitfieldLength(1)] public byte zone8;
        [BitfieldLength(1)] public byte zone9;
        [BitfieldLength(1)] public byte zone10;
        [BitfieldLength(1)] public byte zone11;
        [BitfieldLength(1)] public byte zone12;
    }

    /// <summary>
    /// One time zone (cTimezone row) sent to the terminals: its code, its 12 time ranges
    /// (iTimezone rows, start and end as two 2-byte HHMM values each), then its options.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public class TimeZoneST
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] TimezoneCode = new char[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] TimeInfo = new byte[48];
        /// <summary>
        /// AUTH_PROPERTY byte of the time zone.
        /// </summary>
        public byte AuthValue;
        public byte AuthTypeEx;
        public ushort AdaptFlag;

        public void SetAdaptFlage(ADAPT_FLAG flag)
        {
            AdaptFlag = (ushort)Bitfields.Pack(flag);
        }
    }

    /// <summary>
    /// One access time (cAccessTime row) sent to the terminals: its code, the time zone codes
    /// of Sunday to Saturday, of holidays (C_Hol) and the holiday code (C_Holiday).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class ACCESSCTRL_TIME
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Code = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public byte[] Days = new byte[28];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Hol = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Holiday = new byte[4];
    }

    /// <summary>
    /// The date range of a log request.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Access_Date
    {
        public ushort s_year;
        public byte s_mon;
        public byte s_day;
        public ushort e_year;
        public byte e_mon;
        public byte e_day;
    }

    //录像机 (one iDVRInfo row)
    public class DvrInfo
    {
        public int dvrID { get; set; }
        public string dvrIP { get; set; }
        public int dvrPort { get; set; }
        public string dvrLoginID { get; set; }
        public string dvrLoginPW { get; set; }
        /// <summary>
        /// Seconds of video shown before an event.
        /// </summary>
        public int prevTime { get; set; }
    }

    //终端的录像机和频道
    public class Terminal_DvrInfo
    {
        public int dvrID { get; set; }
        public int[] chnl { get; set; }

        public Terminal_DvrInfo()
        {
            chnl = new int[2];
        }
    }
}
