/*
 * Reads and migrates server-wide settings through SocketManager.UDBClient. DBChangeDatabaseLayout
 * writes one localized text into the C_Name column of placeholder-coded rows in twelve tables. It
 * then adds three integer columns to wWorkConfig, seeding each one only when its ALTER reports
 * success. GetServerConfig reads 60 tConfig columns in a single dbRecordRead call into
 * preallocated byte buffers and decodes them into a ServerConfig. It clamps the log-retention day
 * counts and applies fixed defaults when the read returns 1. ReportProgress raises onUpdateMsg
 * with a message plus current and total counts for list loading.
 */
using System;

using dravalix.datamodel;
using dravalix.common;
using dravalix.socket.client;

namespace dravalix.socket
{
	public partial class DBFunction
	{
		#region EventHandler
		
		/// <summary>
		/// Subscribers receive the message text, then the current count, then the total count, in
		/// the order ReportProgress passes them.
		/// </summary>
		public event UpdateMsgDelegate onUpdateMsg;

		/// <summary>
		/// Reports list-load progress to the onUpdateMsg subscribers.
		/// </summary>
		private void ReportProgress(string msg, int cCount, int tCount)
		{
			// With no subscribers the event is null, so invoking it without this check would throw
			// a NullReferenceException.
			if (onUpdateMsg != null)
				onUpdateMsg(msg, cCount, tCount);
		}
		
		#endregion

		/// <summary>
		/// The result of every step is ignored for the return value, so callers receive true
		/// whether or not any update or ALTER succeeded. Only the final log line marks completion.
		/// </summary>
		public bool DBChangeDatabaseLayout()
		{
			// Never reassigned below, which is why the method always returns true.
			bool ret = true;
			// The same localized text is used for every table below, so changing this text id
			// renames the placeholder rows in all twelve tables at once.
			String cusname = MultiLanguage.GetText(MultiLanUnique._LID_DRAVALIX1_1_055);
			
			// Arguments are table, column count, WHERE clause, then one four-element descriptor
			// per column: name, type, value and byte length. The 1 must match the single
			// descriptor in the array. Each later call overwrites result without checking it.
			byte result = SocketManager.UDBClient.dbRecordUpdate("cOffice", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cPost", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cStaff", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cAccessGroup", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cAccessArea", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cPassback", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("tMealType", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cTimezone", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("cHoliday", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("tWorkType", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			// wWorkShift is matched with a two-character code pattern, while every other table
			// uses the four-character pattern.
			result = SocketManager.UDBClient.dbRecordUpdate("wWorkShift", 1, "where c_code = '**'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});
			result = SocketManager.UDBClient.dbRecordUpdate("tMoney", 1, "where c_code = '****'",
				new Object[] {
					"C_Name", UDBClient.DefColType.COL_VCHAR, cusname, Common.GetLength(cusname)
				});

			// Column additions run after the renames. Each ALTER must run before its UPDATE,
			// because the UPDATE targets the new column.
			result = SocketManager.UDBClient.dbExecuteQuery("alter table wWorkConfig add L_StartWeekDay int");
			// A result of 0 is treated as success. If the column already exists, the ALTER fails
			// and the seeding UPDATE is skipped, so running this method again does not overwrite
			// values already stored.
			if (result == 0)
			{
				// Seeds every existing row, since a newly added column starts empty for rows
				// already present.
				SocketManager.UDBClient.dbExecuteQuery("UPDATE wWorkConfig SET L_StartWeekDay = 0");

			}
			// Same add-then-seed pattern as L_StartWeekDay, seeding existing rows with 2400.
			result = SocketManager.UDBClient.dbExecuteQuery("alter table wWorkConfig add L_AlarmWeekTotal int");
			if (result == 0)
			{
				SocketManager.UDBClient.dbExecuteQuery("UPDATE wWorkConfig SET L_AlarmWeekTotal = 2400");
			}
			
			// Same add-then-seed pattern, seeding existing rows with 480.
			result = SocketManager.UDBClient.dbExecuteQuery("alter table wWorkConfig add L_AlarmWeekExtra int");
			if (result == 0)
			{
				SocketManager.UDBClient.dbExecuteQuery("UPDATE wWorkConfig SET L_AlarmWeekExtra = 480");
			}

			log.Info("Complete layout changes");
			return ret;
		}

		/// <summary>
		/// The returned object is always non-null with its four sub-objects present. Its field
		/// values depend on the read result: decoded columns on 0, a fixed set of defaults on 1,
		/// and the constructed state otherwise, which is logged as an error.
		/// </summary>
		public ServerConfig GetServerConfig()
		{
			// A fresh object is built on every call, so nothing is cached between calls.
			ServerConfig config = new ServerConfig();
			// These checks guarantee the sub-objects exist before the assignments below, whatever
			// the constructor already sets up.
			if (config.Gerneral == null)
				config.Gerneral = new ServerGeneralConfig();
			if (config.FingerPrint == null)
				config.FingerPrint = new FingerPrintConfig();
			if (config.Emergency == null)
				config.Emergency = new EmergencyConfig();
			if (config.TNA == null)
				config.TNA = new TimeAttendance();
			// Each *_Size buffer receives the byte count the read actually stored for its matching
			// variable-length column. It is decoded with BitConverter.ToInt32 to bound the string
			// conversion.
			byte[] C_MasterPwd_Size = new byte[4];
			// Capacities here are the maximum bytes the read may write. For example, C_MasterPwd
			// allows 65 bytes and C_FingerOrder allows 11, one more than the 10-character order
			// checked at the end.
			byte[] C_MasterPwd = new byte[65];
			// Four-byte buffers hold COL_LONG values and are decoded with BitConverter.ToInt32,
			// which uses the platform's byte order.
			byte[] L_UniqueType = new byte[4];
			byte[] L_RegSameFp = new byte[4];
			byte[] L_AutoDown = new byte[4];
			byte[] L_AutoDownOnlyConnTerminal = new byte[4];
			// Holds the download time as characters. Only the first four are decoded, in two
			// pairs.
			byte[] C_DownTime = new byte[5];
			byte[] L_AutoUp = new byte[4];
			byte[] L_FpNum = new byte[4];
			byte[] L_UidCipher = new byte[4];
			byte[] L_TidCipher = new byte[4];
			byte[] L_UniqueCipher = new byte[4];
			byte[] L_MinVID = new byte[4];
			byte[] L_MaxVID = new byte[4];
			byte[] L_UseVID = new byte[4];
			byte[] L_tSockPort = new byte[4];
			byte[] L_PollTime = new byte[4];
			byte[] L_SaveMode = new byte[4];
			byte[] L_DoorEvent = new byte[4];
			byte[] C_PicturePath = new byte[256];
			byte[] C_PicturePath_Size = new byte[4];
			byte[] C_JpegPath = new byte[256];
			byte[] C_JpegPath_Size = new byte[4];
			byte[] L_IsUserOverwrite = new byte[4];
			byte[] L_TemplateFormat = new byte[4];
			byte[] L_FingerFormat = new byte[4];
			byte[] L_IsAuthorizedFingerSave = new byte[4];
			byte[] L_IsUnAuthorizedFingerSave = new byte[4];
			byte[] C_FingerPath = new byte[256];
			byte[] C_FingerPath_Size = new byte[4];
			byte[] L_TransPicture = new byte[4];
			byte[] L_Blacklist = new byte[4];
			byte[] L_ACCESSLOGDays = new byte[4];
			byte[] L_EVENTLOGDays = new byte[4];
			byte[] L_CMDDOWNDays = new byte[4];
			byte[] L_AuthData = new byte[4];
			byte[] L_FillFingerEmploye = new byte[4];
			byte[] L_DownFpNum = new byte[4];
			byte[] C_FingerOrder = new byte[11];
			byte[] C_FingerOrder_Size = new byte[4];
			byte[] L_BlockingTime = new byte[4];
			byte[] L_NvrLivePort = new byte[4];
			byte[] L_NvrSearchPort = new byte[4];
			byte[] L_EncryptedPacket = new byte[4];
			byte[] L_EncryptedUserinfo = new byte[4];
			byte[] L_LoginUniqueID = new byte[4];
			byte[] L_FireRange = new byte[4];
			byte[] L_FireOpen = new byte[4];
			byte[] L_FireAlarm = new byte[4];
			byte[] L_FireFinish = new byte[4];
			byte[] L_PanicRange = new byte[4];
			byte[] L_PanicOpen = new byte[4];
			byte[] L_PanicAlarm = new byte[4];
			byte[] L_PanicFinish = new byte[4];
			byte[] L_PanicDuress = new byte[4];
			byte[] L_CrisisRange = new byte[4];
			byte[] L_CrisisOpen = new byte[4];
			byte[] L_CrisisAlarm = new byte[4];
			byte[] Length_L_CrisisFinish = new byte[4];
			byte[] L_CrisisFinish = new byte[4];
			byte[] L_AdminRestrict = new byte[4];
			byte[] L_DefaultNotAccess = new byte[4];
			byte[] L_FindUserByFP = new byte[4];
			byte[] L_ServerLanguage = new byte[4];
			// Sized for the largest logo image the read can return. The whole buffer is later
			// stored as MainLogoData.
			byte[] L_MainLogoPicture = new byte[30001];
			byte[] L_MainLogoPicture_Size = new byte[4];
			byte[] L_LFDLevel = new byte[4];
			
			byte[] L_Basement = new byte[4];
			byte[] L_Ground = new byte[4];

			// The empty WHERE clause reads tConfig without a filter. The 60 must equal the number
			// of five-element descriptors (name, type, buffer, capacity, size buffer), so adding
			// or removing a column means updating both the count and the buffer list.
			byte result = SocketManager.UDBClient.dbRecordRead("tConfig", 60, "",
			new Object[] {
				"C_MasterPwd", UDBClient.DefColType.COL_VCHAR, C_MasterPwd, C_MasterPwd.Length, C_MasterPwd_Size, 
				"L_UniqueType", UDBClient.DefColType.COL_LONG, L_UniqueType, L_UniqueType.Length, Length_L_CrisisFinish, 
				"L_RegSameFp", UDBClient.DefColType.COL_LONG, L_RegSameFp, L_RegSameFp.Length, Length_L_CrisisFinish, 
				"L_AutoDown",UDBClient.DefColType.COL_LONG,  L_AutoDown, L_AutoDown.Length, Length_L_CrisisFinish, 
				"L_AutoDownOnlyConnTerminal", UDBClient.DefColType.COL_LONG, L_AutoDownOnlyConnTerminal, L_AutoDownOnlyConnTerminal.Length, Length_L_CrisisFinish,
				"C_DownTime", UDBClient.DefColType.COL_CHAR, C_DownTime, C_DownTime.Length, Length_L_CrisisFinish, 
				"L_AutoUp", UDBClient.DefColType.COL_LONG, L_AutoUp, L_AutoUp.Length, Length_L_CrisisFinish, 
				"L_FpNum", UDBClient.DefColType.COL_LONG,  L_FpNum, L_FpNum.Length, Length_L_CrisisFinish, 
				"L_UidCipher", UDBClient.DefColType.COL_LONG, L_UidCipher, L_UidCipher.Length, Length_L_CrisisFinish, 
				"L_TidCipher", UDBClient.DefColType.COL_LONG, L_TidCipher, L_TidCipher.Length, Length_L_CrisisFinish, 
				"L_UniqueCipher", UDBClient.DefColType.COL_LONG,  L_UniqueCipher, L_UniqueCipher.Length, Length_L_CrisisFinish, 
				"L_MinVID", UDBClient.DefColType.COL_LONG,  L_MinVID, L_MinVID.Length, Length_L_CrisisFinish, 
				"L_MaxVID", UDBClient.DefColType.COL_LONG, L_MaxVID, L_MaxVID.Length, Length_L_CrisisFinish, 
				"L_UseVID",UDBClient.DefColType.COL_LONG,  L_UseVID, L_UseVID.Length, Length_L_CrisisFinish, 
				"L_tSockPort", UDBClient.DefColType.COL_LONG, L_tSockPort, L_tSockPort.Length, Length_L_CrisisFinish, 
				"L_PollTime", UDBClient.DefColType.COL_LONG, L_PollTime, L_PollTime.Length, Length_L_CrisisFinish, 
				"L_SaveMode", UDBClient.DefColType.COL_LONG, L_SaveMode, L_SaveMode.Length, Length_L_CrisisFinish,
				"L_DoorEvent", UDBClient.DefColType.COL_LONG, L_DoorEvent, L_DoorEvent.Length, Length_L_CrisisFinish, 
				"C_PicturePath", UDBClient.DefColType.COL_VCHAR, C_PicturePath, C_PicturePath.Length, C_PicturePath_Size, 
				"C_JpegPath",UDBClient.DefColType.COL_VCHAR,  C_JpegPath,  C_JpegPath.Length, C_JpegPath_Size, 
				"L_IsUserOverwrite", UDBClient.DefColType.COL_LONG, L_IsUserOverwrite, L_IsUserOverwrite.Length, Length_L_CrisisFinish, 
				"L_TemplateFormat", UDBClient.DefColType.COL_LONG,  L_TemplateFormat, L_TemplateFormat.Length, Length_L_CrisisFinish, 
				"L_FingerFormat", UDBClient.DefColType.COL_LONG, L_FingerFormat, L_FingerFormat.Length, Length_L_CrisisFinish, 
				"L_IsAuthorizedFingerSave", UDBClient.DefColType.COL_LONG, L_IsAuthorizedFingerSave, L_IsAuthorizedFingerSave.Length, Length_L_CrisisFinish, 
				"L_IsUnAuthorizedFingerSave", UDBClient.DefColType.COL_LONG, L_IsUnAuthorizedFingerSave, L_IsUnAuthorizedFingerSave.Length, Length_L_CrisisFinish, 
				"C_FingerPath", UDBClient.DefColType.COL_VCHAR,  C_FingerPath,  C_FingerPath.Length, C_FingerPath_Size,  
				"L_TransPicture", UDBClient.DefColType.COL_LONG,L_TransPicture, L_TransPicture.Length, Length_L_CrisisFinish, 
				"L_Blacklist", UDBClient.DefColType.COL_LONG, L_Blacklist, L_Blacklist.Length, Length_L_CrisisFinish,
				"L_ACCESSLOGDAYS", UDBClient.DefColType.COL_LONG,  L_ACCESSLOGDays, L_ACCESSLOGDays.Length, Length_L_CrisisFinish, 
				"L_EVENTLOGDAYS", UDBClient.DefColType.COL_LONG, L_EVENTLOGDays, L_EVENTLOGDays.Length, Length_L_CrisisFinish, 
				"L_CMDDOWNDAYS", UDBClient.DefColType.COL_LONG, L_CMDDOWNDays, L_CMDDOWNDays.Length, Length_L_CrisisFinish, 
				"L_AuthData", UDBClient.DefColType.COL_LONG, L_AuthData, L_AuthData.Length, Length_L_CrisisFinish, 
				"L_FillFingerEmploye", UDBClient.DefColType.COL_LONG, L_FillFingerEmploye, L_FillFingerEmploye.Length, Length_L_CrisisFinish, 
				"L_DownFpNum",UDBClient.DefColType.COL_LONG,  L_DownFpNum, L_DownFpNum.Length, Length_L_CrisisFinish, 
				"C_FingerOrder", UDBClient.DefColType.COL_CHAR, C_FingerOrder, C_FingerOrder.Length, C_FingerOrder_Size, 
				"L_BlockingTime", UDBClient.DefColType.COL_LONG, L_BlockingTime, L_BlockingTime.Length, Length_L_CrisisFinish, 
				"L_EncryptedPacket", UDBClient.DefColType.COL_LONG,  L_EncryptedPacket, L_EncryptedPacket.Length, Length_L_CrisisFinish, 
				"L_EncryptedUserinfo", UDBClient.DefColType.COL_LONG, L_EncryptedUserinfo, L_EncryptedUserinfo.Length, Length_L_CrisisFinish, 
				"L_LoginUniqueID", UDBClient.DefColType.COL_LONG, L_LoginUniqueID, L_LoginUniqueID.Length, Length_L_CrisisFinish, 
				"L_FireRange", UDBClient.DefColType.COL_LONG, L_FireRange, 4, Length_L_CrisisFinish, 
				"L_FireOpen", UDBClient.DefColType.COL_LONG,  L_FireOpen, 4, Length_L_CrisisFinish, 
				"L_FireAlarm", UDBClient.DefColType.COL_LONG, L_FireAlarm, 4, Length_L_CrisisFinish, 
				"L_FireFinish", UDBClient.DefColType.COL_LONG, L_FireFinish, 4, Length_L_CrisisFinish, 
				"L_PanicRange", UDBClient.DefColType.COL_LONG, L_PanicRange, 4, Length_L_CrisisFinish, 
				"L_PanicOpen", UDBClient.DefColType.COL_LONG,  L_PanicOpen, 4, Length_L_CrisisFinish, 
				"L_PanicAlarm", UDBClient.DefColType.COL_LONG, L_PanicAlarm, 4, Length_L_CrisisFinish, 
				"L_PanicFinish", UDBClient.DefColType.COL_LONG, L_PanicFinish, 4, Length_L_CrisisFinish, 
				"L_PanicDuress", UDBClient.DefColType.COL_LONG, L_PanicDuress, 4, Length_L_CrisisFinish,
				"L_CrisisRange", UDBClient.DefColType.COL_LONG,  L_CrisisRange, 4, Length_L_CrisisFinish, 
				"L_CrisisOpen", UDBClient.DefColType.COL_LONG, L_CrisisOpen, 4, Length_L_CrisisFinish, 
				"L_CrisisAlarm", UDBClient.DefColType.COL_LONG, L_CrisisAlarm, 4, Length_L_CrisisFinish, 
				"L_CrisisFinish", UDBClient.DefColType.COL_LONG, L_CrisisFinish, 4, Length_L_CrisisFinish, 
				"L_AdminRestrict", UDBClient.DefColType.COL_LONG,  L_AdminRestrict, 4, Length_L_CrisisFinish, 
				"L_DefaultNotAccess", UDBClient.DefColType.COL_LONG, L_DefaultNotAccess, 4, Length_L_CrisisFinish, 
				"L_FindUserByFP", UDBClient.DefColType.COL_LONG, L_FindUserByFP, 4, Length_L_CrisisFinish, 
				"L_ServerLanguage", UDBClient.DefColType.COL_LONG, L_ServerLanguage, 4, Length_L_CrisisFinish,
				"B_MainLogoPicture", UDBClient.DefColType.COL_LVBINARY,  L_MainLogoPicture, L_MainLogoPicture.Length, L_MainLogoPicture_Size,
				"L_LFDLevel", UDBClient.DefColType.COL_LONG,  L_LFDLevel, L_LFDLevel.Length, Length_L_CrisisFinish,
				"L_Basement", UDBClient.DefColType.COL_LONG,  L_Basement, 4, Length_L_CrisisFinish, 
				"L_Ground", UDBClient.DefColType.COL_LONG, L_Ground, 4, Length_L_CrisisFinish 
			});
			// Decoding happens only when the read returns 0. Otherwise the raw buffers are never
			// used.
			if (result == 0)
			{
				config.Gerneral.uniquetype = BitConverter.ToInt32(L_UniqueType, 0);
				// Only the reported number of bytes is converted. Embedded NUL characters are then
				// stripped and whitespace trimmed, so the password never carries padding.
				config.MasterPwd = Common.GetString(C_MasterPwd, 0, BitConverter.ToInt32(C_MasterPwd_Size, 0));
				config.MasterPwd = config.MasterPwd.Replace("\0", "").Trim();
				config.FingerPrint.regSameFp = BitConverter.ToInt32(L_RegSameFp, 0);
				config.Gerneral.autodown = BitConverter.ToInt32(L_AutoDown, 0);
				config.Gerneral.autoSynUserOnlyConnTerminal = BitConverter.ToInt32(L_AutoDownOnlyConnTerminal, 0);

				// Reuses one 2-byte temp buffer: characters 0-1 are converted first, then
				// characters 2-3 are copied over it. Each conversion must finish before the next
				// copy. With stored text 0930, the pair 09 feeds downtime[0] and the pair 30 feeds
				// downtime[1].
				config.Gerneral.downtime = new byte[2];
				byte[] temp = new byte[2];
				Buffer.BlockCopy(C_DownTime, 0, temp, 0, 2);
				config.Gerneral.downtime[0] = (byte)Common.StrToVal(temp, 2, 10);
				Buffer.BlockCopy(C_DownTime, 2, temp, 0, 2);
				config.Gerneral.downtime[1] = (byte)Common.StrToVal(temp, 2, 10);
				config.Gerneral.autoup = BitConverter.ToInt32(L_AutoUp, 0);
				config.FingerPrint.regFpNum = BitConverter.ToInt32(L_FpNum, 0);
				config.uidCipher = BitConverter.ToInt32(L_UidCipher, 0);
				config.tidCipher = BitConverter.ToInt32(L_TidCipher, 0);
				config.uniqueCipher = BitConverter.ToInt32(L_UniqueCipher, 0);
				config.Gerneral.minVid = BitConverter.ToInt32(L_MinVID, 0);
				config.Gerneral.maxVid = BitConverter.ToInt32(L_MaxVID, 0);
				config.Gerneral.useVid = BitConverter.ToInt32(L_UseVID, 0);
				config.Gerneral.tSockPort = BitConverter.ToInt32(L_tSockPort, 0);
				config.Gerneral.polltime = BitConverter.ToInt32(L_PollTime, 0);
				config.Gerneral.savemode = BitConverter.ToInt32(L_SaveMode, 0);
				config.Gerneral.doorevent = BitConverter.ToInt32(L_DoorEvent, 0);
				// Both picture paths are cut to their reported byte counts, so unused buffer space
				// does not reach the strings.
				config.Gerneral.picturepath = Common.GetString(C_PicturePath, 0, BitConverter.ToInt32(C_PicturePath_Size, 0));
				config.Gerneral.picturepath2 = Common.GetString(C_JpegPath, 0, BitConverter.ToInt32(C_JpegPath_Size, 0));
				config.Gerneral.IsUserOverwrite = BitConverter.ToInt32(L_IsUserOverwrite, 0);
				config.Gerneral.LoginAsUniqueID = BitConverter.ToInt32(L_LoginUniqueID, 0);
				config.FingerPrint.TemplateFormat = BitConverter.ToInt32(L_TemplateFormat, 0);
				config.FingerPrint.FingerFormat = BitConverter.ToInt32(L_FingerFormat, 0);
				config.FingerPrint.IsAuthorizedFingerSave = BitConverter.ToInt32(L_IsAuthorizedFingerSave, 0);
				config.FingerPrint.IsUnAuthorizedFingerSave = BitConverter.ToInt32(L_IsUnAuthorizedFingerSave, 0);
				config.FingerPrint.FingerPath = Common.GetString(C_FingerPath, 0, BitConverter.ToInt32(C_FingerPath_Size, 0));
				config.FingerPrint.FindUserByFP = BitConverter.ToInt32(L_FindUserByFP, 0);
				config.FingerPrint.LiveDetectLevel = BitConverter.ToInt32(L_LFDLevel, 0);
				config.Gerneral.transPicture = BitConverter.ToInt32(L_TransPicture, 0);
				config.Gerneral.blacklist = BitConverter.ToInt32(L_Blacklist, 0);
				config.Gerneral.accesslogdays = BitConverter.ToInt32(L_ACCESSLOGDays, 0);
				config.Gerneral.eventlogdays = BitConverter.ToInt32(L_EVENTLOGDays, 0);
				config.Gerneral.cmddowndays = BitConverter.ToInt32(L_CMDDOWNDays, 0);
				config.Gerneral.authdata = BitConverter.ToInt32(L_AuthData, 0);
				config.FingerPrint.fillFingerEmploye = BitConverter.ToInt32(L_FillFingerEmploye, 0);
				config.FingerPrint.downFpNum = BitConverter.ToInt32(L_DownFpNum, 0);
				// The size from C_FingerOrder_Size bounds the string. The length check at the end
				// of the method then decides whether it is kept.
				config.FingerPrint.fingerOrder = Common.GetString(C_FingerOrder, 0, BitConverter.ToInt32(C_FingerOrder_Size, 0));
				config.Gerneral.blockingTime = BitConverter.ToInt32(L_BlockingTime, 0);
				config.NvrLivePort = BitConverter.ToInt32(L_NvrLivePort, 0);
				config.NvrSearchPort = BitConverter.ToInt32(L_NvrSearchPort, 0);
				config.Gerneral.encryptedPacket = BitConverter.ToInt32(L_EncryptedPacket, 0);
				config.Gerneral.encryptedUserinfo = BitConverter.ToInt32(L_EncryptedUserinfo, 0);
				config.Gerneral.adminRestrict = BitConverter.ToInt32(L_AdminRestrict, 0);
				config.Gerneral.defNotAccess = BitConverter.ToInt32(L_DefaultNotAccess, 0);
				config.Gerneral.Language = BitConverter.ToInt32(L_ServerLanguage, 0);
				// Stores the entire 30001-byte buffer rather than a copy trimmed to
				// L_MainLogoPicture_Size, so consumers see any unused tail bytes too.
				config.Gerneral.MainLogoData = L_MainLogoPicture;
				// The emergency values are copied as stored, with no range checks, unlike the day
				// counts below.
				config.Emergency.fireRange = BitConverter.ToInt32(L_FireRange, 0);
				config.Emergency.fireOpen = BitConverter.ToInt32(L_FireOpen, 0);
				config.Emergency.fireAlarm = BitConverter.ToInt32(L_FireAlarm, 0);
				config.Emergency.fireFinish = BitConverter.ToInt32(L_FireFinish, 0);
				config.Emergency.panicRange = BitConverter.ToInt32(L_PanicRange, 0);
				config.Emergency.panicOpen = BitConverter.ToInt32(L_PanicOpen, 0);
				config.Emergency.panicAlarm = BitConverter.ToInt32(L_PanicAlarm, 0);
				config.Emergency.panicFinish = BitConverter.ToInt32(L_PanicFinish, 0);
				config.Emergency.crisisRange = BitConverter.ToInt32(L_CrisisRange, 0);
				config.Emergency.crisisOpen = BitConverter.ToInt32(L_CrisisOpen, 0);
				config.Emergency.crisisAlarm = BitConverter.ToInt32(L_CrisisAlarm, 0);
				config.Emergency.crisisFinish = BitConverter.ToInt32(L_CrisisFinish, 0);

				// Each retention day count is clamped to 0..5000. For example, a stored 7000
				// becomes 5000 and a stored -3 becomes 0.
				if (config.Gerneral.accesslogdays < 0)
					config.Gerneral.accesslogdays = 0;
				if (config.Gerneral.accesslogdays > 5000)
					config.Gerneral.accesslogdays = 5000;

				if (config.Gerneral.eventlogdays < 0)
					config.Gerneral.eventlogdays = 0;
				if (config.Gerneral.eventlogdays > 5000)
					config.Gerneral.eventlogdays = 5000;

				if (config.Gerneral.cmddowndays < 0)
					config.Gerneral.cmddowndays = 0;
				if (config.Gerneral.cmddowndays > 5000)
					config.Gerneral.cmddowndays = 5000;
				
				if(config.Gerneral.BasementFloorCount < 0)
				{
					config.Gerneral.BasementFloorCount = 0;
				}
				else
				{
					config.Gerneral.BasementFloorCount = BitConverter.ToInt32(L_Basement, 0);
				}
					
				if(config.Gerneral.GroundFloorCount < 0)
				{
					config.Gerneral.GroundFloorCount = 10;
				}
				else
				{
					config.Gerneral.GroundFloorCount = BitConverter.ToInt32(L_Ground, 0);
				}
				
			}
			else if (result == 1) 
			{
				// Defaults used when the read returns 1. Every field not set here keeps whatever
				// the ServerConfig constructors provide.
				config.MasterPwd = "1";
				config.Gerneral.authdata = 0;
				config.FingerPrint.regSameFp = 0;
				config.FingerPrint.regFpNum = 3;
				config.uidCipher = 4;
				config.tidCipher = 4;
				config.FingerPrint.downFpNum = 10;
				config.FingerPrint.fillFingerEmploye = 0;
				config.Gerneral.blockingTime = 0;
				config.Gerneral.encryptedPacket = 0;
				config.Gerneral.encryptedUserinfo = 0;
			}
			else
				log.Error("[R:tConfig] Fail to get config infomation");
			// Runs after every branch, including failure. An order that is blank after trimming,
			// or not exactly 10 characters long, is replaced; a stored 01234 (5 characters), for
			// example, falls back to the default sequence.
			if (string.IsNullOrEmpty(config.FingerPrint.fingerOrder.Trim()) || config.FingerPrint.fingerOrder.Length != 10)
				config.FingerPrint.fingerOrder = "0516273849";
			return config;
		}
	}
}
