/*
 * Plain data holders for the server-wide settings, the password policy and the mail settings,
 * filled and read by other code. ServerConfig groups the general, fingerprint, emergency,
 * time-and-attendance and compulsory-field sections together with the ID display widths, the
 * master password and two video ports. ServerGeneralConfig and MailConfig are the only classes
 * that do more than hold values. ServerGeneralConfig creates its two-byte download time at
 * construction and turns its stored logo bytes into an image on request. MailConfig creates its
 * alarm bit set at construction, so a fresh object never holds null there. That bit set is the
 * same ACUAlarmConfig type the alarm popup settings use, carried as one integer through GetValue
 * and SetBits.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace dravalix.datamodel
{
    /// <summary>
    /// The server-wide settings of the tConfig row (and the tables beside it), shared by every
    /// client.
    /// </summary>
    public class ServerConfig
    {
        /// <summary>
        /// The property name is spelled Gerneral, and every reference goes by that spelling, so
        /// renaming it changes each use.
        /// </summary>
        public ServerGeneralConfig Gerneral { get; set; }
        public FingerPrintConfig FingerPrint { get; set; }
        public EmergencyConfig Emergency { get; set; }
        public TimeAttendance TNA { get; set; }
        public NecessityFieldConfig NecessityField { get; set; }
        public string MasterPwd { get; set; }
        /// <summary>
        /// Digits an ID is shown with, zero-padded: user, terminal and unique number.
        /// </summary>
        public int uidCipher { get; set; }
        public int tidCipher { get; set; }
        public int uniqueCipher { get; set; }
        public int NvrLivePort { get; set; }
        public int NvrSearchPort { get; set; }
    }

    //服务器公共设置
    public class ServerGeneralConfig
    {
        public int uniquetype { get; set; }
        public int autodown { get; set; }
        public int autoSynUserOnlyConnTerminal { get; set; }
        /// <summary>
        /// Hour and minute of the daily automatic download.
        /// </summary>
        public byte[] downtime { get; set; }
        public int autoup { get; set; }
        public int minVid { get; set; }
        public int maxVid { get; set; }
        public int useVid { get; set; }
        public int tSockPort { get; set; }
        public int polltime { get; set; }
        public int savemode { get; set; }
        public int doorevent { get; set; }
        public string picturepath { get; set; }
        public string picturepath2 { get; set; }
        public int IsUserOverwrite { get; set; }
        public int LoginAsUniqueID { get; set; }
        public int transPicture { get; set; }
        public int blacklist { get; set; }
        public int accesslogdays { get; set; }
        public int eventlogdays { get; set; }
        public int cmddowndays { get; set; }
        public int authdata { get; set; }
        public int blockingTime { get; set; }
        public int encryptedPacket { get; set; }
        public int encryptedUserinfo { get; set; }
        public int adminRestrict { get; set; }
        public int defNotAccess { get; set; }
        public int Language { get; set; }
        public int GroundFloorCount { get; set; }
        public int BasementFloorCount { get; set; }
        /// <summary>
        /// The B_MainLogoPicture column: an image file's bytes, zero-padded to the column size.
        /// </summary>
        public byte[] MainLogoData { get; set; }

        public ServerGeneralConfig()
        {
            // Created here so a fresh object always has two bytes to index. A caller that assigns
            // another array replaces it with no length check.
            downtime = new byte[2];
        }

        /// <summary>
        /// The logo held in MainLogoData; null when none is stored or it is not an image.
        /// </summary>
        public Image GetLogoImage()
        {
            // An empty array also returns null here, because All is true when there are no
            // elements. An all-zero array means no image was saved, since the column is padded
            // with zeros.
            if (MainLogoData == null || MainLogoData.All(b => b == 0))
                return null;
            try
            {
                // The MemoryStream is not disposed because a Bitmap created from a stream keeps
                // reading that stream for as long as the Bitmap is in use. Each call decodes a new
                // Bitmap, so repeated calls do not share one image.
                return new Bitmap(new MemoryStream(MainLogoData));
            }
            catch (ArgumentException)
            {
                // Bitmap reports data that is not a valid image with ArgumentException. Other
                // exceptions are not caught and reach the caller.
                return null;
            }
        }
    }

    //指纹设置
    public class FingerPrintConfig
    {
        public int regSameFp { get; set; }
        public int levelSameFp { get; set; }
        public int regFpNum { get; set; }
        public int downFpNum { get; set; }
        public int fillFingerEmploye { get; set; }
        public string fingerOrder { get; set; }
        public int TemplateFormat { get; set; }
        public int FingerFormat { get; set; }
        public int IsAuthorizedFingerSave { get; set; }
        public int IsUnAuthorizedFingerSave { get; set; }
        public string FingerPath { get; set; }
        public int FindUserByFP { get; set; }
        public int LiveDetectLevel { get; set; }
        /// <summary>
        /// True once the fingerprint fast-search index of this client is built.
        /// </summary>
        public bool InitFastSearch { get; set; }
        public int DeviceID { get; set; }
        public uint EnrollUserID { get; set; }
    }

    //紧急情况设置 (fire, panic, crisis)
    public class EmergencyConfig
    {
        public int fireRange { get; set; }
        public int fireOpen { get; set; }
        public int fireAlarm { get; set; }
        public int fireFinish { get; set; }
        public int panicRange { get; set; }
        public int panicOpen { get; set; }
        public int panicAlarm { get; set; }
        public int panicFinish { get; set; }
        public int crisisRange { get; set; }
        public int crisisOpen { get; set; }
        public int crisisAlarm { get; set; }
        public int crisisFinish { get; set; }
    }

    //考勤设置
    public class TimeAttendance
    {
        public int moneyDigit { get; set; }
        public int timeShape { get; set; }
        public int minuteDigit { get; set; }
        /// <summary>
        /// SumPeriod: how summaries are cut.
        /// </summary>
        public int sumPeriodType { get; set; }
        public int sumStartDay { get; set; }
        public int autoExecTime { get; set; }
        public string wLastResultDate { get; set; }
        public string wLastSumDate { get; set; }
        public int wLastSumWeek { get; set; }
        public int nStartWeekDay { get; set; }
        public int nAlarmWeekTotal { get; set; }
        public int nAlarmWeekExtra { get; set; }
        public int nNeisUsed { get; set; }
        public string NeisSavePath { get; set; }
        public int nSaeAllUsed { get; set; }
        public int nSidoUsed { get; set; }
        public string SidoSavePath { get; set; }
        public string SidoFilename { get; set; }
    }

    //必填项设置
    public class NecessityFieldConfig
    {
        /// <summary>
        /// Each array has one entry per input field of the employee, visitor or terminal form. The
        /// nfCnt counts below are separate values, and nothing in this class keeps them equal to
        /// the array lengths.
        /// </summary>
        public NeedsField[] Employee { get; set; }
        public NeedsField[] Visitor { get; set; }
        public NeedsField[] Terminal { get; set; }
        public int nfCntEmploye { get; set; }
        public int nfCntVisitor { get; set; }
        public int nfCntTerminal { get; set; }
    }

    //必填项 (one input field that may be made compulsory)
    public class NeedsField
    {
        public string Title { get; set; }
        /// <summary>
        /// True for a field that is always compulsory.
        /// </summary>
        public bool Default { get; set; }
        public bool Necessify { get; set; }
    }

    //密码策略 (the tPWConfig row)
    public class PasswordConfig
    {
        public int nDayLimit { get; set; }
        public int nWrongLimit { get; set; }
        public int nInitValue { get; set; }
        public int nLengthMin { get; set; }
        public int nLengthMax { get; set; }
        /// <summary>
        /// The sz* options are "Y" or "N".
        /// </summary>
        public string szFirstChgPW { get; set; }
        public string szUpperLowerSame { get; set; }
        public string szNotAllowOldPW { get; set; }
        public string szNotAllowDupChar { get; set; }
        public string szNotAllowSameID { get; set; }
        public string szCreateOpt { get; set; }
        public string szOptUpper { get; set; }
        public string szOptLower { get; set; }
        public string szOptNumber { get; set; }
        public string szOptSymbol { get; set; }
        public string szInitPwd { get; set; }
    }

    //邮件设置 (the tMailConfig row)
    public class MailConfig
    {
        public int nMailFlag { get; set; }
        public int nAttachPicture { get; set; }
        public int nSecurity { get; set; }
        public string sMailServer { get; set; }
        public int nMailPort { get; set; }
        public string sMailID { get; set; }
        public string sMailPWD { get; set; }
        public string sMailSender { get; set; }
        public string sMailFROM { get; set; }
        public string sMailTO { get; set; }
        public string sMailCC { get; set; }
        public string sMailBCC { get; set; }
        /// <summary>
        /// Events that send a mail (1) or not (0).
        /// </summary>
        public int nDisconnect { get; set; }
        public int nCoverOpen { get; set; }
        public int nDoorPick { get; set; }
        public int nNotClose { get; set; }
        public int nLockError { get; set; }
        public int nEmergency { get; set; }
        public int nExternal { get; set; }
        public int nBlacklist { get; set; }
        public int nCounterError { get; set; }
        public int nMatchingFail { get; set; }
        public int nDuress { get; set; }
        public int nNoPermission { get; set; }
        public ACUAlarmConfig ACUAlarm { get; set; }

        public MailConfig()
        {
            // A new MailConfig starts with every alarm class off, which is integer 0, without
            // needing a load. SetBits fills it from a stored integer, and GetValue turns it back
            // into one.
            ACUAlarm = new ACUAlarmConfig();
        }
    }
}
