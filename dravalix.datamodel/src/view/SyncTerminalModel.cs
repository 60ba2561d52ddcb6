using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// One holiday code (cHoliday) sent to the terminals: the code and its days (iHoliday, MMdd),
    /// at most 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class HOLIDAYS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Code = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public ushort[] Days = new ushort[32];
    }

    /// <summary>
    /// One access group (cAccessGroup) sent to a terminal: the code and the four access time
    /// codes of its area on that terminal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class ACCESS_GROUP_C
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Code = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] AccessTimes = new byte[16];
    }
}
