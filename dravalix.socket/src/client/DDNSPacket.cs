using System.Runtime.InteropServices;

namespace dravalix.socket.client
{
    /// <summary>
    /// 20-byte DDNS header; the reply body follows it at offset 20. The two checksums come last,
    /// as DataManager.GetHeaderCheckSum leaves out the last two bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DDNS_PACKET_HEADER
    {
        public byte Start = 0x21;
        public byte Command;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] Param = new byte[10];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ErrorCode = new byte[4];
        public ushort ExtraDataLen;
        public byte HeaderCheckSum;
        public byte ExtraCheckSum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DDNS_GET_HOST_REQ
    {
        public int AdFamily;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] LocalIP = new byte[16];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] HostName = new byte[64];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DDNS_GET_HOST_RES
    {
        public int AdFamily;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] HostIP = new byte[4];
    }
}
