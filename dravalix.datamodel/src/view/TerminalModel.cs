using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// The option flag bytes of a SEND_CONFIG_EX packet (Param3[3], [4], [5]): the flag structs
    /// packed one byte each.
    /// </summary>
    public class TerminalConfig_Flag
    {
        public byte TCF;
        public byte TCF_Ex1;
        public byte TCF_Ex2;

        public void SetTerminalConfigFlag(Terminal_Config_Flag flag)
        {
            TCF = (byte)Bitfields.Pack(flag);
        }

        public void SetTerminalConfigFlag(Terminal_Config_Flag_Ex1 flag)
        {
            TCF_Ex1 = (byte)Bitfields.Pack(flag);
        }

        public void SetTerminalConfigFlag(Terminal_Config_Flag_Ex2 flag)
        {
            TCF_Ex2 = (byte)Bitfields.Pack(flag);
        }
    }

    /// <summary>
    /// The sections of an MCP040_Appconfig that an option write applies (Param2), one bit each in
    /// the order of the block.
    /// </summary>
    public struct MCP040_OPTION_FLAG
    {
        [BitfieldLength(1)] public bool Network;
        [BitfieldLength(1)] public bool Console;
        [BitfieldLength(1)] public bool Partition;
        [BitfieldLength(1)] public bool Zone;
        [BitfieldLength(1)] public bool PgmOutput;
        [BitfieldLength(1)] public bool Door;
        [BitfieldLength(1)] public bool PgmInput;
        [BitfieldLength(1)] public bool System;

        public int GetValue()
        {
            return (int)Bitfields.Pack(this);
        }
    }

    /// <summary>
    /// A reader's partlock byte: the locks (bits 0-3) and partitions (bits 4-7) it opens.
    /// </summary>
    public struct Mcp040_partlock
    {
        [BitfieldLength(1)] public bool lock1;
        [BitfieldLength(1)] public bool lock2;
        [BitfieldLength(1)] public bool lock3;
        [BitfieldLength(1)] public bool lock4;
        [BitfieldLength(1)] public bool part1;
        [BitfieldLength(1)] public bool part2;
        [BitfieldLength(1)] public bool part3;
        [BitfieldLength(1)] public bool part4;

        public void SetByte(byte value)
        {
            this = Bitfields.Unpack<Mcp040_partlock>(value);
        }

        public byte GetByte()
        {
            return (byte)Bitfields.Pack(this);
        }
    }

    /// <summary>
    /// An IPv4 address of an MCP controller, octet 0 first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MCP_IPAddr
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] uc = new byte[4];
    }

    /// <summary>
    /// Network settings of an MCP controller (33 bytes): nettype 0 is a fixed address, 1 DHCP.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MCP_NetInfo
    {
        public byte nettype;
        public int sport;
        public MCP_IPAddr addr_cip = new MCP_IPAddr();
        public MCP_IPAddr addr_subnet = new MCP_IPAddr();
        public MCP_IPAddr addr_gw = new MCP_IPAddr();
        public MCP_IPAddr addr_sip = new MCP_IPAddr();
        public MCP_IPAddr dhcp_addr_cip = new MCP_IPAddr();
        public MCP_IPAddr dhcp_addr_subnet = new MCP_IPAddr();
        public MCP_IPAddr dhcp_addr_gw = new MCP_IPAddr();
    }

    /// <summary>
    /// System options of an MCP controller (24 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MCP_SystemOptions
    {
        public byte ForceArm;
        public byte zoneEOL;
        public byte time_sync;
        public byte insoplog;
        public byte passbackmode;
        public int term_id;
        /// <summary>
        /// NS = 0, SN, NO, SO.
        /// </summary>
        public byte connectmode;
        public byte LineTestTime;
        public byte doorInterlocking;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] resv;
    }

    /// <summary>
    /// Communication settings of an MCP controller (56 bytes), carried through unchanged.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Udp_setconfig
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        public byte[] resv;
    }

    /// <summary>
    /// Error codes of a terminal reply: ErrorCode holds the code as four digits, so a reply whose
    /// first byte is '0' succeeded.
    /// </summary>
    public enum ERR
    {
        SUCCESS = 0x30,
        Err_1040 = 1040,
        Err_5007 = 5007,
    }
}
