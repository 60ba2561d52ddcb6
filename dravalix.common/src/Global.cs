/*
 * Holds process-wide shared state and fixed values in the static members of Global, plus a small
 * helper for reading and writing Windows INI files. Global's fields and properties (biometric API
 * handles, paths, versions, window geometry and a native config record) are plain mutable statics
 * with no setup logic here, so any reader depends on something having assigned them first. Two
 * nested classes define sequential, byte-packed layouts for passing fixed-width records to native
 * code. INIUtil keeps one file path from its constructor and sends every read and write through
 * the kernel32 profile-string functions against that path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.common
{
/// <summary>
/// Global Class
/// </summary>
public class Global
{
	#region BioAPI Setting
	/// <summary>
	/// BioAPI使用类
	/// </summary>
	public static UCBioAPI ucBioAPI;
	
	/// <summary>
	/// 快速性设置
	/// </summary>
	public static UCBioAPI.FastSearch BioAPI_fastSearch;

	/// <summary>
	///  指静脉初始化信息
	/// </summary>
	public static UCBioAPI.Type.INIT_INFO_0 BioAPI_initInfo0;
	#endregion
	#region UNIEPACS

	/// <summary>
	/// Starts as null, like the other string properties here; nothing in this class assigns it, so
	/// callers must set it before anyone reads it.
	/// </summary>
	public static string StartupPath { get; set; }
	
	public static string LocalIpAddress { get; set; }

	/// <summary>
	/// These three are mutable statics and can be reassigned at runtime, while the const values
	/// below are compiled into every referencing assembly, so changing a const requires rebuilding
	/// its callers.
	/// </summary>
	public static string DRAVALIX_Name = "DRAVALIX";
	public static string DRAVALIX_User = "unisuser";
	public static string DRAVALIX_Pwd = "<DB_PASSWORD>";
	public const string DRAVALIX_Temp = "DRAVALIX_Temp";
	public const string DRAVALIX_Temp_User = "unisuser";
	public const string DRAVALIX_Temp_Pwd = "<DB_PASSWORD>";
	public const string DRAVALIX_Work = "DRAVALIX_Work";

	public static string Version { get; set; }
	public static string ServerVersion { get; set; }
	public static string UDBVersion { get; set; }
	public static string UCBioBSPVersion { get; set; }
	/// <summary>
	/// Ten characters, matching MAX_FINGER, with each digit 0 through 9 appearing exactly once.
	/// </summary>
	public const string DEF_FINGER_ORDER = "0516273849";
	/// <summary>
	/// Integer flags, 1 for yes and 0 for no, rather than bool.
	/// </summary>
	public const int YES = 1;
	public const int NO = 0;

	public const string NONE_DEFINED = "****";
	public const string NONE_DEFINED2 = "**";

	public static string strProcessing;

	/// <summary>
	/// Null until assigned; when set, it holds the packed native record defined below.
	/// </summary>
	public static RNativeLibConfig rnlConfig;

	/// <summary>
	/// User category codes; USER_ALL is its own value (3) and is not a bitwise combination of the
	/// others.
	/// </summary>
	public const int USER_EMPLOYE = 0;
	public const int USER_VISITOR = 1;
	public const int USER_ALL = 3;
	public const int USER_BLACKLIST = 4;

	public const int CLIENT_STATUS = 1;
	public const int CLIENT_DELETE = 2;

	public const int EXTRA_DATASIZE = 65503;
	/// <summary>
	/// Nine-digit limits: MAX_USERIDNUM 999999999 is the largest value that fits in
	/// MAX_USERIDEDITSIZE = 9 digits, and it stays below int.MaxValue (2147483647).
	/// </summary>
	public const int MAX_GATEIDEDITSIZE = 9;
	public const int MAX_USERIDEDITSIZE = 9;
	public const int MAX_REG_CARD = 5;
	public const int MAX_USERIDNUM = 999999999;
	public const int MAX_GATEIDNUM = 999999999;
	public const int MAX_GETLOGCOUNT = 64;
	public const int MAX_USERUPCOUNT = 10;
	public const int MAX_FINGER	= 10;
	public const int MAX_FIELDS	= 20;

	public const int MAX_CP040_READER		= 12;
	public const int MAX_CP040_PARTITION	= 4;
	public const int MAX_CP040_ZONE			= 8;
	public const int MAX_CP040_PGM			= 8;
	public const int MAX_CP040_DOOR			= 4;
	public const int MAX_CP040_INPUT		= 4;

	//ACU
	public const int MAX_ACU_DOOR			= 4;	
	public const int MAX_ACU_ZONE           = 8;
	public const int MAX_ACU_PARTITION      = 4;
	public const int MAX_ACU_LOCK			= 4;
	public const int MAX_ACU_READER			= 8;

	/// <summary>
	/// These Size and Point properties default to empty or (0,0) struct values until something
	/// assigns them.
	/// </summary>
	public static Size MainFormSize { get; set; }
	public static Point MainFormLocation { get; set; }
	public static Point MainFormLocationEx { get; set; }

	public static Size ParentDlgSize { get; set; }
	public static Point ParentDlgPoint { get; set; }

	/// <summary>
	/// Alarm class codes are consecutive integers from 0 through 33, with no gaps.
	/// </summary>
	public const int ALARM_CLASS_UNKNOWN			= 0;            
	public const int ALARM_CLASS_TERMINAL			= 1;    
	public const int ALARM_CLASS_DOOR				= 2;    
	public const int ALARM_CLASS_USER				= 3;    
	public const int ALARM_CLASS_MEDICAL			= 4;    
	public const int ALARM_CLASS_FIRE				= 5;    
	public const int ALARM_CLASS_PANIC				= 6;    
	public const int ALARM_CLASS_BURFLAR			= 7;    
	public const int ALARM_CLASS_GENERAL			= 8;
	public const int ALARM_CLASS_NONBURGLARY		= 9;    
	public const int ALARM_CLASS_FIRE_SUPER			= 10;   
	public const int ALARM_CLASS_SYSTEM_TROUBLE		= 11;   
	public const int ALARM_CLASS_SOUNDER_TROUBLE	= 12;   
	public const int ALARM_CLASS_PERIPHERAL_TROUBLE	= 13;   
	public const int ALARM_CLASS_COMMUNICAION_TROUBLE	= 14;   
	public const int ALARM_CLASS_PROTECTION_TROUBLE	= 15;   
	public const int ALARM_CLASS_SENSOR_TROUBLE		= 16;   
	public const int ALARM_CLASS_OPEN_CLOSE			= 17;   
	public const int ALARM_CLASS_REMOTE_ACCESS		= 18;   
	public const int ALARM_CLASS_ACCESS_CONTROL		= 19;   
	public const int ALARM_CLASS_SYSTEM_DISABLE		= 20;   
	public const int ALARM_CLASS_SOUNDER_DISABLE	= 21;   
	public const int ALARM_CLASS_PERIPHERAL_DISABLE	= 22;   
	public const int ALARM_CLASS_COMMUNICATION_DISABLE	= 23;
	public const int ALARM_CLASS_BYPASS				= 24;
	public const int ALARM_CLASS_TEST_MISC			= 25;
	public const int ALARM_CLASS_EVENT_LOG			= 26;
	public const int ALARM_CLASS_SCHEDULING			= 27;
	public const int ALARM_CLASS_PERSONNEL_MONITORING = 28;   
	public const int ALARM_CLASS_SPECIAL_CODES		= 29;   
	public const int ALARM_CLASS_MISCELLANEOUS		= 30;   
	public const int ALARM_CLASS_EXPANSION			= 31;   
	public const int ALARM_CLASS_OTHER				= 32;
	public const int ALARM_CLASS_CRISIS				= 33;


	/// <summary>
	/// With Pack=1 and sequential layout, the marshaled size is 76 bytes: 4 (bDravalixWork) + 20
	/// (udbServerIP) + 7 × 4 ints + 10 + 10 date bytes + 4 (wLastSumWeek), with no padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public class RNativeLibConfig
	{
		/// <summary>
		/// Declared as uint but marshaled as a 4-byte I4, so it occupies the same width as the int
		/// fields.
		/// </summary>
		[MarshalAs(UnmanagedType.I4)]
		public uint bDravalixWork;
		/// <summary>
		/// Fixed 20-byte inline buffer; native code sees exactly 20 bytes regardless of the text
		/// stored in it.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
		public byte[] udbServerIP;
		[MarshalAs(UnmanagedType.I4)]
		public int	udbServerPort;
		[MarshalAs(UnmanagedType.I4)]
		public int	moneyDigit;
		[MarshalAs(UnmanagedType.I4)]
		public int	timeShape;
		[MarshalAs(UnmanagedType.I4)]
		public int	minuteDigit;
		[MarshalAs(UnmanagedType.I4)]
		public int	sumPeriodType;
		[MarshalAs(UnmanagedType.I4)]
		public int	sumStartDay;
		[MarshalAs(UnmanagedType.I4)]
		public int	autoExecTime;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public byte[] wLastResultDate;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=10)]
		public byte[] wLastSumDate;
		[MarshalAs(UnmanagedType.I4)]
		public int 	wLastSumWeek;

		/// <summary>
		/// Allocates each array at exactly its SizeConst length, so a freshly built instance
		/// already has buffers of the declared width for marshaling.
		/// </summary>
		public RNativeLibConfig()
		{
			udbServerIP = new byte[20];
			wLastResultDate = new byte[10];
			wLastSumDate = new byte[10];
		}
	}

	/// <summary>
	/// Packed sequential layout with a marshaled size of 301 bytes: 4 (UserID) + 31 + 21 + 9 + 9 +
	/// 6 × 31 + 5 + 31 + 5.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public class REmployeeInfo
	{
		public	int UserID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] Name;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=21)]
		public	byte[] UniqueID;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=9)]
		public	byte[] dInclude; 
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=9)]
		public	byte[] dRetired;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] cOffice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] nOffice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] cPost;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] nPost;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] cStaff;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] nStaff;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public	byte[] cWork;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=31)]
		public	byte[] nWork;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=5)]
		public	byte[] cMoney;

		public REmployeeInfo()
		{
			// ALARM_CLASS_EXPANSION (31) and ALARM_CLASS_SOUNDER_DISABLE (21) are used here only
			// as numbers; they equal the SizeConst values 31 and 21, so these sizes stay matched
			// only while those alarm constants keep these values.
			Name = new byte[ALARM_CLASS_EXPANSION];
			UniqueID = new byte[ALARM_CLASS_SOUNDER_DISABLE];
			dInclude = new byte[9];
			dRetired = new byte[9];
			cOffice = new byte[ALARM_CLASS_EXPANSION];
			nOffice = new byte[ALARM_CLASS_EXPANSION];
			cPost = new byte[ALARM_CLASS_EXPANSION];
			nPost = new byte[ALARM_CLASS_EXPANSION];
			cStaff = new byte[ALARM_CLASS_EXPANSION];
			nStaff = new byte[ALARM_CLASS_EXPANSION];
			cWork = new byte[5];
			nWork = new byte[ALARM_CLASS_EXPANSION];
			cMoney = new byte[5];
		}
	}
#endregion


#region Auth Type
	/// <summary>
	/// Display labels for authentication modes: "&amp;" means all listed factors are required, and
	/// "or" means any one is accepted.
	/// </summary>
	public const string AUTHTYPE_01_FP = "FP";
	public const string AUTHTYPE_02_FP_CARD = "FP-Card";
	public const string AUTHTYPE_03_PW = "PW";
	public const string AUTHTYPE_04_CD = "Card";
	public const string AUTHTYPE_05_CD_OR_FP = "Card or FP";
	public const string AUTHTYPE_06_CD_AND_FP = "Card & FP";
	public const string AUTHTYPE_07_CD_OR_PW = "Card or PW";
	public const string AUTHTYPE_08_CD_AND_PW = "Card & PW";
	public const string AUTHTYPE_09_ID_OR_CD_AND_FP = "(ID or Card) & FP";
	public const string AUTHTYPE_10_ID_OR_CD_AND_PW = "(ID or Card) & PW";
	public const string AUTHTYPE_11_FP_AND_PW = "FP & PW";
	public const string AUTHTYPE_12_FP_OR_PW = "FP or PW";
	public const string AUTHTYPE_13_CD_AND_PW_AND_FP = "Card & PW & FP";
	public const string AUTHTYPE_14_FA = "FA";
	public const string AUTHTYPE_15_FA_OR_PW = "FA or PW";
	public const string AUTHTYPE_16_CD_OR_FA = "Card or FA";
	public const string AUTHTYPE_17_FP_OR_FA = "FP or FA";
	public const string AUTHTYPE_18_CD_OR_FP_OR_FA = "Card or FP or FA";
	public const string AUTHTYPE_19_CD_AND_FA = "Card & FA";
	public const string AUTHTYPE_20_ID_FA_OR_CD_FA = "(ID & FA) or (Card & FA)";
	public const string AUTHTYPE_21_FP_AND_FA = "FP & FA";
	public const string AUTHTYPE_22_FA_AND_PW = "FA & PW";
	public const string AUTHTYPE_23_CD_AND_FP_AND_FA = "Card & FP & FA";
	public const string AUTHTYPE_24_CD_AND_FA_AND_PW = "Card & FA & PW";
	public const string AUTHTYPE_25_FP_AND_FA_AND_PW = "FP & FA & PW";
	public const string AUTHTYPE_26_CD_AND_FP_AND_FA_AND_PW = "Card & FP & FA & PW";

	/// <summary>
	/// Standalone words for the two ways of combining factors, separate from the symbols inside the
	/// labels above.
	/// </summary>
	public const string AUTHTYPE_OR  = "OR";
	public const string AUTHTYPE_AND = "AND";
#endregion

#region Log Mark
	/// <summary>
	/// Each label starts with its level digit (0 through 9), followed by a colon and a name, so the
	/// leading character gives the level.
	/// </summary>
	public const string DEF_MARK_LEVEL0 = "0:Default";
	public const string DEF_MARK_LEVEL1 = "1:Lowest";
	public const string DEF_MARK_LEVEL2 = "2:Lower";
	public const string DEF_MARK_LEVEL3 = "3:Low";
	public const string DEF_MARK_LEVEL4 = "4:Below Normal";
	public const string DEF_MARK_LEVEL5 = "5:Normal";
	public const string DEF_MARK_LEVEL6 = "6:Above Normal";
	public const string DEF_MARK_LEVEL7 = "7:High";
	public const string DEF_MARK_LEVEL8 = "8:Higher";
	public const string DEF_MARK_LEVEL9 = "9:Highest";
#endregion

#region VOIP
	/// <summary>
	/// Single-bit flags meant to be combined with bitwise OR; for example, DOOROPEN | ENABLE = 0x01
	/// | 0x04 = 0x05, and a flag is tested with (value &amp; flag) != 0.
	/// </summary>
	public const byte VOIPDATA_PERMISSION_FLAG_DOOROPEN	= 0x01;
	public const byte VOIPDATA_PERMISSION_FLAG_AUTOANSWER = 0x02;
	public const byte VOIPDATA_PERMISSION_FLAG_ENABLE	= 0x04;

	/// <summary>
	/// Byte positions 0 through 7, so these indexes cover eight slots, of which positions 2 to 7
	/// are named reserved.
	/// </summary>
	public const byte VOIPDATA_USER_SIPURI_META_ENABLE_INDEX = 0;
	public const byte VOIPDATA_USER_SIPURI_META_BELLCNT_INDEX = 1;
	public const byte VOIPDATA_USER_SIPURI_META_RESERVED1_INDEX = 2;
	public const byte VOIPDATA_USER_SIPURI_META_RESERVED2_INDEX = 3;
	public const byte VOIPDATA_USER_SIPURI_META_RESERVED3_INDEX = 4;
	public const byte VOIPDATA_USER_SIPURI_META_RESERVED4_INDEX = 5;
	public const byte VOIPDATA_USER_SIPURI_META_RESERVED5_INDEX = 6;
	public const byte VOIPDATA_USER_SIPURI_META_RESERVED6_INDEX = 7;
#endregion

}

/// <summary>
/// INI File Util Class 생성
/// </summary>
public class INIUtil
{
	/// <summary>
	/// ini file path
	/// </summary>
	string iniPath;

	/// <summary>
	/// GetPrivateProfileString kernel32.dll Read
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
	private static extern int GetPrivateProfileString(
		string section,
		string key,
		string def,
		StringBuilder retVal,
		int size,
		string filePath);

	/// <summary>
	/// WritePrivateProfileString kernel32.dll Write
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
	private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

	/// <summary>
	/// INIUtil Constructor
	/// </summary>
	public INIUtil(string path)
	{
		// The path is stored as given, without any check; every later read and write uses it.
		iniPath = path;
	}

	/// <summary>
	/// DB temp 설정 반환
	/// </summary>
	public string GetIniValue(string Section, string Key)
	{
		// The 255-character buffer limits the result to at most 254 characters, because the native
		// call reserves room for the terminating null.
		StringBuilder temp = new StringBuilder(255);
		// The default "" makes a missing key return an empty string, and the returned count is
		// ignored, so a missing key and an empty value look the same to callers.
		GetPrivateProfileString(Section, Key, "", temp, 255, iniPath);

		return temp.ToString();
	}

	/// <summary>
	/// DB temp 설정 값 변경
	/// </summary>
	public void SetIniValue(string Section, string Key, string Value)
	{
		// Under the Win32 profile API, a null Value deletes the key and a null Key deletes the
		// whole section; the call's result is discarded, so a failed write is not reported to the
		// caller.
		WritePrivateProfileString(Section, Key, Value, iniPath);
	}
}
}
