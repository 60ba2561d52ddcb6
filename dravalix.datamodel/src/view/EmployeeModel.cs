using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// One face template of a user. Stored in iUserFace.B_Face as its length, 4 unused bytes and
    /// the data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class FACE_BLOCK
    {
        public int Length;
        public byte[] Data;
    }

    /// <summary>
    /// A user's face templates. The stored blob starts with the total length, FaceType and
    /// FaceNumber (4 bytes each), then the blocks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class FACE_DATA
    {
        public int Length;
        public int FaceType;
        public int FaceNumber;
        public FACE_BLOCK[] FaceInfo;
    }

    /// <summary>
    /// One iris template of a user, laid out as FACE_BLOCK.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class IRIS_BLOCK
    {
        public int Length;
        public byte[] Data;
    }

    /// <summary>
    /// A user's iris templates (iUserIris.B_Iris), laid out as FACE_DATA.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class IRIS_DATA
    {
        public int Length;
        public int IrisType;
        public int IrisNumber;
        public IRIS_BLOCK[] IrisInfo;
    }

    /// <summary>
    /// The kind byte of each item of a user's data (kind, 2-byte length, data), both as a terminal
    /// sends it back and as SyncTerminalFm writes it for a terminal; Duress is the fingerprint
    /// item with its template format, finger and duress flag. 4 is the user message and 8 a face
    /// (RegFaceFm reads it so).
    /// </summary>
    public enum GetUserDataType
    {
        FingerPrint = 1,
        Card = 2,
        Picture = 3,
        UserMessage = 4,
        Voip = 5,
        Duress = 6,
        MobileKey = 7,
        Face = 8,
        Iris = 9,
    }

    /// <summary>
    /// ServerConfig.FingerPrint.TemplateFormat: the fingerprint template format terminals use.
    /// </summary>
    public enum TemplateFormat
    {
        URFV400 = 0,
        ANSI378 = 1,
        ISO19794_2 = 2,
    }

    /// <summary>
    /// A mobile key to issue now (MOBILEKEY_NOWISSUE): the phone and the validity, yyyyMMddHHmm.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SendMobileKeyInfo
    {
        public int nType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] szCountryCode = new byte[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] szPhoneNo = new byte[12];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] szUserid = new byte[12];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] szStartDay = new byte[12];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] szEndDay = new byte[12];
    }

    /// <summary>
    /// One entry of a mobile key's issue history (MOBILEKEY_ISSUE_LOG reply); action is C
    /// (issued), U (updated) or D (revoked).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MobileKeyIssueLog
    {
        public int uid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] eventdt = new byte[14];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] email = new byte[64];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] action = new byte[1];
    }

    /// <summary>
    /// tUser.L_LogonLocked: whether the user may log on to the Remote Manager.
    /// </summary>
    public enum LOGON_LOCKED
    {
        ALLOWED = 0,
        NOT_ALLOWED = 1,
    }

    /// <summary>
    /// Columns of tUser read to tell whether a user exists; NAME is the column count of a read of
    /// C_Name alone.
    /// </summary>
    public enum USER_INDEX
    {
        NAME = 1,
    }

    /// <summary>
    /// The kind of a tHistoryUser row an employee save writes: 0 a registration, 1 a change.
    /// </summary>
    public enum STATUS
    {
        BEFORE_DATA = 1,
    }
}
