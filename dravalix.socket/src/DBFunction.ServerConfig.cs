/*
 * Saves server-wide settings to the tConfig table and loads or saves password rules in the
 * tPWConfig table, all through SocketManager.UDBClient. Each database call passes a table name, a
 * column count, an empty string, and then one group per column: the column name, a DefColType, the
 * value or receive buffer, and its size. SetServerConfig and SetPasswordConfig send whole records
 * in one update each, return true only when the call result is 0, and log on failure.
 * GetPasswordConfig reads into fixed byte buffers and decodes them into a PasswordConfig, which it
 * always returns, filled only when the read succeeds.
 */
using System;
using System.Text;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket.client;

namespace dravalix.socket
{
    public partial class DBFunction
    {
        /// <summary>
        /// Writes every tracked server setting from svrConfig in a single tConfig update. The
        /// caller's object can be modified: a reversed VID range is swapped in place before the
        /// write, and it stays swapped after the method returns, whether the write succeeds or not.
        /// </summary>
        public bool SetServerConfig(ServerConfig svrConfig)
        {
            string downTime = "";
            // C_DownTime holds the hour and the minute of downtime, two digits each.
            downTime = string.Format("{0:00}{1:00}", svrConfig.Gerneral.downtime[0], svrConfig.Gerneral.downtime[1]);
            // Byte size sent with every COL_LONG value in the update below.
            int longSize = 4;
            // Makes sure minVid is not above maxVid before saving. For example, min 500 and max
            // 100 are stored as 100 and 500. Equal values are left alone.
            if (svrConfig.Gerneral.minVid > svrConfig.Gerneral.maxVid)
            {
                int minVid = svrConfig.Gerneral.minVid;
                svrConfig.Gerneral.minVid = svrConfig.Gerneral.maxVid;
                svrConfig.Gerneral.maxVid = minVid;
            }
            // The count 58 equals the number of name/type/value/size groups that follow, so a
            // column added or removed here needs the count changed to match. Numeric settings go
            // as COL_LONG with size 4. Text goes as COL_CHAR or COL_VCHAR, and the logo goes as
            // COL_LVBINARY, each sized by Common.GetLength of the value being sent.
            byte result = SocketManager.UDBClient.dbRecordUpdate("tConfig", 58, "", "L_UniqueType", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.uniquetype, longSize, "L_RegSameFp", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.regSameFp, longSize, "L_AutoDown", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.autodown, longSize, "L_AutoDownOnlyConnTerminal", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.autoSynUserOnlyConnTerminal, longSize, "C_DownTime", UDBClient.DefColType.COL_CHAR, downTime, Common.GetLength(downTime), "L_AutoUp", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.autoup, longSize, "L_FpNum", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.regFpNum, longSize, "L_UidCipher", UDBClient.DefColType.COL_LONG, svrConfig.uidCipher, longSize, "L_TidCipher", UDBClient.DefColType.COL_LONG, svrConfig.tidCipher, longSize, "L_UniqueCipher", UDBClient.DefColType.COL_LONG, svrConfig.uniqueCipher, longSize, "L_MinVID", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.minVid, longSize, "L_MaxVID", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.maxVid, longSize, "L_UseVID", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.useVid, longSize, "L_tSockPort", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.tSockPort, longSize, "L_PollTime", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.polltime, longSize, "L_SaveMode", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.savemode, longSize, "L_DoorEvent", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.doorevent, longSize, "C_PicturePath", UDBClient.DefColType.COL_VCHAR, svrConfig.Gerneral.picturepath, Common.GetLength(svrConfig.Gerneral.picturepath), "C_JpegPath", UDBClient.DefColType.COL_VCHAR, svrConfig.Gerneral.picturepath2, Common.GetLength(svrConfig.Gerneral.picturepath2), "L_IsUserOverwrite", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.IsUserOverwrite, longSize, "L_TemplateFormat", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.TemplateFormat, longSize, "L_FingerFormat", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.FingerFormat, longSize, "L_IsAuthorizedFingerSave", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.IsAuthorizedFingerSave, longSize, "L_IsUnAuthorizedFingerSave", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.IsUnAuthorizedFingerSave, longSize, "C_FingerPath", UDBClient.DefColType.COL_VCHAR, svrConfig.FingerPrint.FingerPath, Common.GetLength(svrConfig.FingerPrint.FingerPath), "L_TransPicture", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.transPicture, longSize, "L_Blacklist", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.blacklist, longSize, "L_ACCESSLOGDAYS", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.accesslogdays, longSize, "L_EVENTLOGDAYS", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.eventlogdays, longSize, "L_CMDDOWNDAYS", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.cmddowndays, longSize, "L_AuthData", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.authdata, longSize, "L_FillFingerEmploye", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.fillFingerEmploye, longSize, "L_DownFpNum", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.downFpNum, longSize, "C_FingerOrder", UDBClient.DefColType.COL_CHAR, svrConfig.FingerPrint.fingerOrder, Common.GetLength(svrConfig.FingerPrint.fingerOrder), "L_BlockingTime", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.blockingTime, longSize, "L_EncryptedPacket", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.encryptedPacket, longSize, "L_EncryptedUserinfo", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.encryptedUserinfo, longSize, "L_AdminRestrict", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.adminRestrict, longSize, "L_DefaultNotAccess", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.defNotAccess, longSize, "L_LoginUniqueID", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.LoginAsUniqueID, longSize, "L_FireRange", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.fireRange, longSize, "L_FireOpen", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.fireOpen, longSize, "L_FireAlarm", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.fireAlarm, longSize, "L_FireFinish", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.fireFinish, longSize, "L_PanicRange", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.panicRange, longSize, "L_PanicOpen", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.panicOpen, longSize, "L_PanicAlarm", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.panicAlarm, longSize, "L_PanicFinish", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.panicFinish, longSize, "L_CrisisRange", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.crisisRange, longSize, "L_CrisisOpen", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.crisisOpen, longSize, "L_CrisisAlarm", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.crisisAlarm, longSize, "L_CrisisFinish", UDBClient.DefColType.COL_LONG, svrConfig.Emergency.crisisFinish, longSize, "L_FindUserByFP", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.FindUserByFP, longSize, "L_ServerLanguage", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.Language, longSize, "B_MainLogoPicture", UDBClient.DefColType.COL_LVBINARY, svrConfig.Gerneral.MainLogoData, Common.GetLength(svrConfig.Gerneral.MainLogoData), "L_LFDLevel", UDBClient.DefColType.COL_LONG, svrConfig.FingerPrint.LiveDetectLevel, longSize, "L_Basement", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.BasementFloorCount, longSize, "L_Ground", UDBClient.DefColType.COL_LONG, svrConfig.Gerneral.GroundFloorCount, longSize);
            // Any result other than 0 counts as failure here. GetPasswordConfig, by contrast,
            // treats a result of 1 separately and does not log it.
            if (result != 0)
            {
                log.Error("[U:tConfig] Fail to set Server Config");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the password rules from tPWConfig into caller-allocated buffers and converts them
        /// to typed fields. When the read fails, the fresh PasswordConfig comes back with its
        /// default values, so callers cannot tell a failed read from a stored default.
        /// </summary>
        public PasswordConfig GetPasswordConfig()
        {
            PasswordConfig passwordConfig = new PasswordConfig();
            // Each COL_LONG column gets a 4-byte buffer that is later decoded by
            // BitConverter.ToInt32. Most COL_CHAR columns get 2 bytes, and C_InitPwd gets 65.
            byte[] lengthMin = new byte[4];
            byte[] lengthMax = new byte[4];
            byte[] dayLimit = new byte[4];
            byte[] notAllowOldPw = new byte[2];
            byte[] wrongLimit = new byte[4];
            byte[] notAllowDupChar = new byte[2];
            byte[] firstChgPw = new byte[2];
            byte[] upperLowerSame = new byte[2];
            byte[] notAllowSameId = new byte[2];
            byte[] createOpt = new byte[2];
            byte[] optUpper = new byte[2];
            byte[] optLower = new byte[2];
            byte[] optNumeric = new byte[2];
            byte[] optSymbol = new byte[2];
            byte[] initValue = new byte[4];
            byte[] initPwd = new byte[65];
            // One 4-byte output per COL_CHAR column, where the read reports how many bytes it put
            // into the matching buffer. These lengths bound the strings decoded below.
            byte[] notAllowOldPwLen = new byte[4];
            byte[] notAllowDupCharLen = new byte[4];
            byte[] firstChgPwLen = new byte[4];
            byte[] upperLowerSameLen = new byte[4];
            byte[] notAllowSameIdLen = new byte[4];
            byte[] createOptLen = new byte[4];
            byte[] optUpperLen = new byte[4];
            byte[] optLowerLen = new byte[4];
            byte[] optNumericLen = new byte[4];
            byte[] optSymbolLen = new byte[4];
            byte[] initPwdLen = new byte[4];
            // A single length output shared by all five COL_LONG columns. It is overwritten on
            // each one and never decoded, because those values are always read as a full 4 bytes.
            byte[] longLen = new byte[4];
            // The count 16 equals the number of column groups that follow. Each group passes the
            // buffer, its capacity (taken from its Length), and its length output, so a buffer
            // size changed above is picked up here automatically.
            byte result = SocketManager.UDBClient.dbRecordRead("tPWConfig", 16, "", "L_LengthMin", UDBClient.DefColType.COL_LONG, lengthMin, lengthMin.Length, longLen, "L_LengthMax", UDBClient.DefColType.COL_LONG, lengthMax, lengthMax.Length, longLen, "L_DayLimit", UDBClient.DefColType.COL_LONG, dayLimit, dayLimit.Length, longLen, "C_NotAllowOldPW", UDBClient.DefColType.COL_CHAR, notAllowOldPw, notAllowOldPw.Length, notAllowOldPwLen, "L_WrongLimit", UDBClient.DefColType.COL_LONG, wrongLimit, wrongLimit.Length, longLen, "C_NotAllowDupChar", UDBClient.DefColType.COL_CHAR, notAllowDupChar, notAllowDupChar.Length, notAllowDupCharLen, "C_FirstChgPW", UDBClient.DefColType.COL_CHAR, firstChgPw, firstChgPw.Length, firstChgPwLen, "C_UpperLowerSame", UDBClient.DefColType.COL_CHAR, upperLowerSame, upperLowerSame.Length, upperLowerSameLen, "C_NotAllowSameID", UDBClient.DefColType.COL_CHAR, notAllowSameId, notAllowSameId.Length, notAllowSameIdLen, "C_CreateOpt", UDBClient.DefColType.COL_CHAR, createOpt, createOpt.Length, createOptLen, "C_OptUpper", UDBClient.DefColType.COL_CHAR, optUpper, optUpper.Length, optUpperLen, "C_OptLower", UDBClient.DefColType.COL_CHAR, optLower, optLower.Length, optLowerLen, "C_OptNumeric", UDBClient.DefColType.COL_CHAR, optNumeric, optNumeric.Length, optNumericLen, "C_OptSymbol", UDBClient.DefColType.COL_CHAR, optSymbol, optSymbol.Length, optSymbolLen, "L_InitValue", UDBClient.DefColType.COL_LONG, initValue, initValue.Length, longLen, "C_InitPwd", UDBClient.DefColType.COL_CHAR, initPwd, initPwd.Length, initPwdLen);
            // Fields are decoded only on result 0. BitConverter follows the machine's byte order,
            // so on a little-endian host the lengthMin bytes {8, 0, 0, 0} give nLengthMin 8.
            if (result == 0)
            {
                passwordConfig.nDayLimit = BitConverter.ToInt32(dayLimit, 0);
                passwordConfig.nInitValue = BitConverter.ToInt32(initValue, 0);
                passwordConfig.nLengthMax = BitConverter.ToInt32(lengthMax, 0);
                passwordConfig.nLengthMin = BitConverter.ToInt32(lengthMin, 0);
                passwordConfig.nWrongLimit = BitConverter.ToInt32(wrongLimit, 0);
                // Each string covers only the bytes the read reported for its column. A reported
                // length of 1 takes just the first byte of the 2-byte createOpt buffer.
                passwordConfig.szCreateOpt = Common.GetString(createOpt, 0, BitConverter.ToInt32(createOptLen, 0));
                passwordConfig.szFirstChgPW = Common.GetString(firstChgPw, 0, BitConverter.ToInt32(firstChgPwLen, 0));
                passwordConfig.szInitPwd = Common.GetString(initPwd, 0, BitConverter.ToInt32(initPwdLen, 0));
                passwordConfig.szNotAllowDupChar = Common.GetString(notAllowDupChar, 0, BitConverter.ToInt32(notAllowDupCharLen, 0));
                passwordConfig.szNotAllowOldPW = Common.GetString(notAllowOldPw, 0, BitConverter.ToInt32(notAllowOldPwLen, 0));
                passwordConfig.szNotAllowSameID = Common.GetString(notAllowSameId, 0, BitConverter.ToInt32(notAllowSameIdLen, 0));
                passwordConfig.szOptLower = Common.GetString(optLower, 0, BitConverter.ToInt32(optLowerLen, 0));
                passwordConfig.szOptNumber = Common.GetString(optNumeric, 0, BitConverter.ToInt32(optNumericLen, 0));
                passwordConfig.szOptSymbol = Common.GetString(optSymbol, 0, BitConverter.ToInt32(optSymbolLen, 0));
                passwordConfig.szOptUpper = Common.GetString(optUpper, 0, BitConverter.ToInt32(optUpperLen, 0));
                passwordConfig.szUpperLowerSame = Common.GetString(upperLowerSame, 0, BitConverter.ToInt32(upperLowerSameLen, 0));
            }
            else if (result != 1)
            {
                // Result 0 was handled above and result 1 skips this log entirely. Every other
                // value is logged, and in both of these cases the default-filled object is still
                // returned.
                log.Error("[R:tPWConfig] Fail to get Password Config");
            }
            return passwordConfig;
        }
        /// <summary>
        /// Saves every tPWConfig column in the same order and with the same types that
        /// GetPasswordConfig reads them. Longs are sent with size 4, and strings with the length
        /// from Common.GetLength. A later GetPasswordConfig reads each text column back into a
        /// buffer of 2 bytes (65 for C_InitPwd), so values stored here are returned through buffers
        /// of those sizes.
        /// </summary>
        public bool SetPasswordConfig(PasswordConfig pwdConfig)
        {
            int longSize = 4;
            // The count 16 equals the number of column groups passed, just as in the read.
            // Changing a column here means changing the count and the matching read in
            // GetPasswordConfig.
            byte result = SocketManager.UDBClient.dbRecordUpdate("tPWConfig", 16, "", "L_LengthMin", UDBClient.DefColType.COL_LONG, pwdConfig.nLengthMin, longSize, "L_LengthMax", UDBClient.DefColType.COL_LONG, pwdConfig.nLengthMax, longSize, "L_DayLimit", UDBClient.DefColType.COL_LONG, pwdConfig.nDayLimit, longSize, "C_NotAllowOldPW", UDBClient.DefColType.COL_CHAR, pwdConfig.szNotAllowOldPW, Common.GetLength(pwdConfig.szNotAllowOldPW), "L_WrongLimit", UDBClient.DefColType.COL_LONG, pwdConfig.nWrongLimit, longSize, "C_NotAllowDupChar", UDBClient.DefColType.COL_CHAR, pwdConfig.szNotAllowDupChar, Common.GetLength(pwdConfig.szNotAllowDupChar), "C_FirstChgPW", UDBClient.DefColType.COL_CHAR, pwdConfig.szFirstChgPW, Common.GetLength(pwdConfig.szFirstChgPW), "C_UpperLowerSame", UDBClient.DefColType.COL_CHAR, pwdConfig.szUpperLowerSame, Common.GetLength(pwdConfig.szUpperLowerSame), "C_NotAllowSameID", UDBClient.DefColType.COL_CHAR, pwdConfig.szNotAllowSameID, Common.GetLength(pwdConfig.szNotAllowSameID), "C_CreateOpt", UDBClient.DefColType.COL_CHAR, pwdConfig.szCreateOpt, Common.GetLength(pwdConfig.szCreateOpt), "C_OptUpper", UDBClient.DefColType.COL_CHAR, pwdConfig.szOptUpper, Common.GetLength(pwdConfig.szOptUpper), "C_OptLower", UDBClient.DefColType.COL_CHAR, pwdConfig.szOptLower, Common.GetLength(pwdConfig.szOptLower), "C_OptNumeric", UDBClient.DefColType.COL_CHAR, pwdConfig.szOptNumber, Common.GetLength(pwdConfig.szOptNumber), "C_OptSymbol", UDBClient.DefColType.COL_CHAR, pwdConfig.szOptSymbol, Common.GetLength(pwdConfig.szOptSymbol), "L_InitValue", UDBClient.DefColType.COL_LONG, pwdConfig.nInitValue, longSize, "C_InitPwd", UDBClient.DefColType.COL_CHAR, pwdConfig.szInitPwd, Common.GetLength(pwdConfig.szInitPwd));
            // As with tConfig, only 0 means success. Any other result is logged and reported to
            // the caller as false.
            if (result != 0)
            {
                log.Error("[U:tPWConfig] Fail to set Password Config");
                return false;
            }
            return true;
        }
    }
}
