using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// The type byte before each record (type, 2-byte length, data) of a user sent to a terminal.
    /// </summary>
    public enum MESSAGE_TYPE : byte
    {
        MESSAGE_TYPE_FINGERPRINT = 1,
        MESSAGE_TYPE_FINGERPRINTEX,
        MESSAGE_TYPE_CARDINFO,
        MESSAGE_TYPE_PICTUREDATA,
        MESSAGE_TYPE_USER_MESSAGE,
        MESSAGE_TYPE_VOIP_INFO,
        MESSAGE_TYPE_MOBILE_KEY,
        MESSAGE_TYPE_IRISDATA,
        MESSAGE_TYPE_FACE
    }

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
