-- db/schema.sql: the program's database, loaded into MariaDB behind the UDB server stand-in
-- (stubs/UdbServer), which reports the MySQL kind of DBMS so the code's MySQL branches run.
-- Tables and columns are those the code reads and writes (UDBClient calls in 006 and 007 and the
-- SQL text they send); names are spelled as the code writes them (the server runs with
-- lower_case_table_names=1). L_ columns are INT, D_ DOUBLE, B_ BLOB (LONGBLOB above 64 KB),
-- C_ VARCHAR sized as the largest buffer the code reads them into; a column the code only writes
-- takes the size of the same column elsewhere, else 255.
-- The rows at the end are only what the first start needs: the '****' default rows ('**' for
-- wWorkShift), the single configuration rows (tConfig, tPWConfig, tMailConfig, wWorkConfig) and
-- one administrator account.
--
-- Administrator logon: ID 1, password 1234 (tUser L_ID 1 with tEmploye authority '0001').
-- The logon compares the typed password with tUser.C_RemotePW, which is stored in plain text
-- because tConfig.L_EncryptedUserinfo is 0 (the value GetServerConfig itself uses when tConfig
-- has no row). The master logon password (tConfig.C_MasterPwd) is 1, the same fallback value.

-- SQL Server's LEN, used by the given SQL (ucMobileKeyBatch): length without trailing spaces.
CREATE FUNCTION LEN(s LONGTEXT) RETURNS INT DETERMINISTIC RETURN CHAR_LENGTH(RTRIM(s));

CREATE TABLE cAccessArea (
  C_Code VARCHAR(5) NOT NULL,
  C_AccessTime VARCHAR(5),
  C_AccessTime2 VARCHAR(5),
  C_AccessTime3 VARCHAR(5),
  C_AccessTime4 VARCHAR(5),
  C_Name VARCHAR(31),
  C_Remark VARCHAR(256),
  L_Flag INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cAccessGroup (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  C_Remark VARCHAR(256),
  L_Flag INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cAccessLiftOption (
  C_Code VARCHAR(31),
  B_LiftFloor BLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cAccessTime (
  C_Code VARCHAR(5) NOT NULL,
  C_Fri VARCHAR(5),
  C_Hol VARCHAR(5),
  C_Holiday VARCHAR(5),
  C_Mon VARCHAR(5),
  C_Name VARCHAR(31),
  C_Remark VARCHAR(256),
  C_Sat VARCHAR(5),
  C_Sun VARCHAR(5),
  C_The VARCHAR(5),
  C_Thu VARCHAR(5),
  C_Wed VARCHAR(5),
  L_Flag INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cAuthority (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  L_AccMgr INT DEFAULT 0,
  L_AccSet INT DEFAULT 0,
  L_BlckChange INT DEFAULT 0,
  L_BlckDel INT DEFAULT 0,
  L_BlckMgr INT DEFAULT 0,
  L_BlckMod INT DEFAULT 0,
  L_BlckRelease INT DEFAULT 0,
  L_DataBackup INT DEFAULT 0,
  L_EmpAdd INT DEFAULT 0,
  L_EmpDel INT DEFAULT 0,
  L_EmpMgr INT DEFAULT 0,
  L_EmpMod INT DEFAULT 0,
  L_EmpRegAdmin INT DEFAULT 0,
  L_EmpSendTerminal INT DEFAULT 0,
  L_EmpTerminalMng INT DEFAULT 0,
  L_LogDelRecord INT DEFAULT 0,
  L_LogMgr INT DEFAULT 0,
  L_LogOutRecord INT DEFAULT 0,
  L_MapMgr INT DEFAULT 0,
  L_MapSet INT DEFAULT 0,
  L_MealDelData INT DEFAULT 0,
  L_MealMgr INT DEFAULT 0,
  L_MealOutDept INT DEFAULT 0,
  L_MealOutPerson INT DEFAULT 0,
  L_MealOutRecord INT DEFAULT 0,
  L_MealSet INT DEFAULT 0,
  L_MgrScope INT DEFAULT 0,
  L_mgrTerminal INT DEFAULT 0,
  L_MntAuthLog INT DEFAULT 0,
  L_MntClient INT DEFAULT 0,
  L_MntEvent INT DEFAULT 0,
  L_MntMgr INT DEFAULT 0,
  L_MntTerminal INT DEFAULT 0,
  L_SetEtc INT DEFAULT 0,
  L_SetLocal INT DEFAULT 0,
  L_SetMail INT DEFAULT 0,
  L_SetMgr INT DEFAULT 0,
  L_SetPwd INT DEFAULT 0,
  L_SetRegInfo INT DEFAULT 0,
  L_SetServer INT DEFAULT 0,
  L_SetWork INT DEFAULT 0,
  L_TmnAdd INT DEFAULT 0,
  L_TmnAdmin INT DEFAULT 0,
  L_TmnDel INT DEFAULT 0,
  L_TmnMgr INT DEFAULT 0,
  L_TmnMod INT DEFAULT 0,
  L_TmnOption INT DEFAULT 0,
  L_TmnSendFile INT DEFAULT 0,
  L_TmnUpgrade INT DEFAULT 0,
  L_TnaDelData INT DEFAULT 0,
  L_TnaMgr INT DEFAULT 0,
  L_TnaOutExcRecord INT DEFAULT 0,
  L_TnaOutState INT DEFAULT 0,
  L_TnaSendResult INT DEFAULT 0,
  L_TnaSet INT DEFAULT 0,
  L_TnaSpecial INT DEFAULT 0,
  L_TnaSummary INT DEFAULT 0,
  L_TnaWork INT DEFAULT 0,
  L_VstAdd INT DEFAULT 0,
  L_VstDel INT DEFAULT 0,
  L_VstMgr INT DEFAULT 0,
  L_VstMod INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cHoliday (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cOffice (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(51),
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cPassback (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  C_Remark VARCHAR(256),
  L_ZoneOut INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cPost (
  c_code VARCHAR(31) NOT NULL,
  c_name VARCHAR(31),
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cStaff (
  c_code VARCHAR(31) NOT NULL,
  c_name VARCHAR(31),
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE cTimezone (
  C_Code VARCHAR(5) NOT NULL,
  C_Name VARCHAR(31),
  C_Remark VARCHAR(256),
  L_AuthValue INT DEFAULT 0,
  L_Flag INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iAcceptTime (
  L_TID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iAccessArea (
  C_Code VARCHAR(5),
  L_Tid INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iAccessGroup (
  C_AccessCode VARCHAR(5),
  C_Code VARCHAR(31),
  L_Type INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iACUInfo (
  C_LockStatus VARCHAR(13),
  C_PartitionStatus VARCHAR(13),
  C_ReaderName0 VARCHAR(128),
  C_ReaderName1 VARCHAR(128),
  C_ReaderName2 VARCHAR(128),
  C_ReaderName3 VARCHAR(128),
  C_ReaderName4 VARCHAR(128),
  C_ReaderName5 VARCHAR(128),
  C_ReaderName6 VARCHAR(128),
  C_ReaderName7 VARCHAR(128),
  C_ReaderStatus VARCHAR(25),
  C_ReaderVer1 VARCHAR(129),
  C_ReaderVer2 VARCHAR(129),
  C_ReaderVer3 VARCHAR(129),
  C_ReaderVer4 VARCHAR(129),
  C_ReaderVer5 VARCHAR(129),
  C_ReaderVer6 VARCHAR(129),
  C_ReaderVer7 VARCHAR(129),
  C_ReaderVer8 VARCHAR(129),
  C_WiegandName1 VARCHAR(128),
  C_WiegandName2 VARCHAR(128),
  C_WiegandName3 VARCHAR(128),
  C_WiegandName4 VARCHAR(128),
  C_ZoneStatus VARCHAR(25),
  L_TID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iAdminRestrict (
  C_AccessGroup VARCHAR(31),
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iCantTerminal (
  L_TID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iCardInfo (
  L_CardSize INT DEFAULT 0,
  L_CardType INT DEFAULT 0,
  L_ReadType INT DEFAULT 0,
  L_TemplateCount INT DEFAULT 0,
  L_TemplateSize INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iCardLayout (
  C_AIDCode VARCHAR(17),
  C_KeyValue VARCHAR(20),
  L_Block INT DEFAULT 0,
  L_Index INT DEFAULT 0,
  L_KeyType INT DEFAULT 0,
  L_Length INT DEFAULT 0,
  L_Sector INT DEFAULT 0,
  L_Start INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iDVRInfo (
  C_DVRIP VARCHAR(101),
  C_DVRLoginID VARCHAR(101),
  C_DVRLoginPW VARCHAR(101),
  L_DVRID INT DEFAULT 0,
  L_DVRPort INT DEFAULT 0,
  L_PrevTime INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iHoliday (
  C_Code VARCHAR(31),
  C_DayName VARCHAR(31),
  C_Holiday VARCHAR(10)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iMapDrawing (
  C_MapCode VARCHAR(5),
  L_PosX INT DEFAULT 0,
  L_PosY INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iMapTerminal (
  C_MapCode VARCHAR(5),
  L_PosX INT DEFAULT 0,
  L_PosY INT DEFAULT 0,
  L_Size INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_Type INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iMeal (
  C_Code VARCHAR(5),
  C_MealTime1 VARCHAR(6),
  C_MealTime2 VARCHAR(6),
  C_Name VARCHAR(31),
  L_MealLimit INT DEFAULT 0,
  L_MealType INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iMealPay (
  L_MealType INT DEFAULT 0,
  L_Menu1 INT DEFAULT 0,
  L_Menu2 INT DEFAULT 0,
  L_Menu3 INT DEFAULT 0,
  L_Menu4 INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iMobileKeyAdmin (
  C_ClientID VARCHAR(255),
  C_Company VARCHAR(31),
  C_Country VARCHAR(255),
  C_CountryCode VARCHAR(5),
  C_EMail VARCHAR(100),
  C_Password VARCHAR(20),
  C_PhoneNo VARCHAR(255),
  C_Secret VARCHAR(255),
  C_ServerDNS VARCHAR(255),
  C_SiteCode VARCHAR(255),
  C_TimeZone VARCHAR(9),
  C_tzKeyName VARCHAR(100),
  L_SiteCode INT DEFAULT 0,
  L_tzBias INT DEFAULT 0,
  L_tzIndex INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iNecessityField (
  L_Index INT DEFAULT 0,
  L_Type INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iPassback (
  C_AreaIn VARCHAR(5),
  C_AreaOut VARCHAR(5),
  C_LockoutTime VARCHAR(255),
  C_Remark VARCHAR(256),
  L_RID INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_Type INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iTerminalAdmin (
  L_TID INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iTimezone (
  C_Code VARCHAR(31),
  C_Timezone VARCHAR(9)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iUserCard (
  C_CardNum VARCHAR(41),
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iUserFace (
  L_UID INT DEFAULT 0,
  B_Face LONGBLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iUserFinger (
  L_IsWideChar INT DEFAULT 0,
  L_UID INT DEFAULT 0,
  B_TextFIR BLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iUserIris (
  L_UID INT DEFAULT 0,
  B_Iris LONGBLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iUserMobileKey (
  C_CountryCode VARCHAR(5),
  C_ImkeyPeriod VARCHAR(25),
  C_KeyNo VARCHAR(19),
  C_MobilePhone VARCHAR(13),
  L_IssueCount INT DEFAULT 0,
  L_KeyType INT DEFAULT 0,
  L_NowIssue INT DEFAULT 0,
  L_UID INT DEFAULT 0,
  B_UUID BLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iUserPicture (
  L_UID INT DEFAULT 0,
  B_Picture LONGBLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE iZoneInfo (
  L_TID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tAccessShiftSchedule (
  C_AccessGroup VARCHAR(5),
  C_BasicDate VARCHAR(9),
  C_ShiftCode VARCHAR(256),
  L_SpinDays INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tAuditServer (
  C_EventTime VARCHAR(15),
  C_Remark VARCHAR(128),
  C_Target VARCHAR(31),
  L_Detail INT DEFAULT 0,
  L_LogonID INT DEFAULT 0,
  L_Process INT DEFAULT 0,
  L_Section INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tAuditTerminal (
  C_AdminName VARCHAR(31),
  C_EventTime VARCHAR(15),
  C_UserName VARCHAR(31),
  L_AdminID INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_Type INT DEFAULT 0,
  L_UserID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tAutoDown (
  C_AccessGroup VARCHAR(31),
  C_OfficeCode VARCHAR(31),
  C_RegTime VARCHAR(15),
  L_CID INT DEFAULT 0,
  L_Index INT DEFAULT 0,
  L_Process INT DEFAULT 0,
  L_RetryCount INT DEFAULT 0,
  L_Target INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tChangedInfo (
  C_CreateTime VARCHAR(255),
  C_TargetCode VARCHAR(255),
  L_ClientID INT DEFAULT 0,
  L_Procedure INT DEFAULT 0,
  L_Target INT DEFAULT 0,
  L_TargetID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tClientLog (
  C_EventTime VARCHAR(15),
  C_IPAddr VARCHAR(15),
  L_LogonID INT DEFAULT 0,
  L_Result INT DEFAULT 0,
  L_Type INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tCmdDown (
  L_TID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tCommandDown (
  C_RegTime VARCHAR(15),
  L_CID INT DEFAULT 0,
  L_CMD INT DEFAULT 0,
  L_DataLen INT DEFAULT 0,
  L_DataType INT DEFAULT 0,
  L_Index INT DEFAULT 0,
  L_RetryCount INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tConfig (
  C_ContractNo VARCHAR(13),
  C_DownTime VARCHAR(5),
  C_FingerOrder VARCHAR(11),
  C_FingerPath VARCHAR(256),
  C_HostName VARCHAR(33),
  C_JpegPath VARCHAR(256),
  C_MasterPwd VARCHAR(65),
  C_MobileOpen VARCHAR(31),
  C_PicturePath VARCHAR(256),
  C_WebOpen VARCHAR(31),
  L_ACCESSLOGDAYS INT DEFAULT 0,
  L_AdminRestrict INT DEFAULT 0,
  L_AuthData INT DEFAULT 0,
  L_AutoDown INT DEFAULT 0,
  L_AutoDownOnlyConnTerminal INT DEFAULT 0,
  L_AutoUp INT DEFAULT 0,
  L_Basement INT DEFAULT 0,
  L_Blacklist INT DEFAULT 0,
  L_BlockingTime INT DEFAULT 0,
  L_CMDDOWNDAYS INT DEFAULT 0,
  L_CrisisAlarm INT DEFAULT 0,
  L_CrisisFinish INT DEFAULT 0,
  L_CrisisOpen INT DEFAULT 0,
  L_CrisisRange INT DEFAULT 0,
  L_DDNS INT DEFAULT 0,
  L_DefaultNotAccess INT DEFAULT 0,
  L_DoorEvent INT DEFAULT 0,
  L_DownFpNum INT DEFAULT 0,
  L_EncryptedPacket INT DEFAULT 0,
  L_EncryptedUserinfo INT DEFAULT 0,
  L_EVENTLOGDAYS INT DEFAULT 0,
  L_FillFingerEmploye INT DEFAULT 0,
  L_FindUserByFP INT DEFAULT 0,
  L_FingerFormat INT DEFAULT 0,
  L_FireAlarm INT DEFAULT 0,
  L_FireFinish INT DEFAULT 0,
  L_FireOpen INT DEFAULT 0,
  L_FireRange INT DEFAULT 0,
  L_FpNum INT DEFAULT 0,
  L_Ground INT DEFAULT 0,
  L_IsAuthorizedFingerSave INT DEFAULT 0,
  L_IsUnAuthorizedFingerSave INT DEFAULT 0,
  L_IsUserOverwrite INT DEFAULT 0,
  L_LFDLevel INT DEFAULT 0,
  L_LoginUniqueID INT DEFAULT 0,
  L_MaxVID INT DEFAULT 0,
  L_MinVID INT DEFAULT 0,
  L_PanicAlarm INT DEFAULT 0,
  L_PanicDuress INT DEFAULT 0,
  L_PanicFinish INT DEFAULT 0,
  L_PanicOpen INT DEFAULT 0,
  L_PanicRange INT DEFAULT 0,
  L_PollTime INT DEFAULT 0,
  L_RegSameFp INT DEFAULT 0,
  L_SaveMode INT DEFAULT 0,
  L_ServerLanguage INT DEFAULT 0,
  L_TemplateFormat INT DEFAULT 0,
  L_TidCipher INT DEFAULT 0,
  L_TransPicture INT DEFAULT 0,
  L_tSockPort INT DEFAULT 0,
  L_UidCipher INT DEFAULT 0,
  L_UniqueCipher INT DEFAULT 0,
  L_UniqueType INT DEFAULT 0,
  L_UpdateTerm INT DEFAULT 0,
  L_UseVID INT DEFAULT 0,
  B_MainLogoPicture BLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tConnectServer (
  C_SystemAddr VARCHAR(30),
  C_SystemName VARCHAR(128)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tEmploye (
  L_UID INT NOT NULL,
  C_Address VARCHAR(256),
  C_Authority VARCHAR(5),
  C_Email VARCHAR(256),
  C_IncludeDate VARCHAR(9),
  C_Meal VARCHAR(5),
  C_Money VARCHAR(5),
  C_Office VARCHAR(31),
  C_Phone VARCHAR(256),
  C_Post VARCHAR(31),
  C_Remark VARCHAR(256),
  C_RetiredDate VARCHAR(9),
  C_Staff VARCHAR(31),
  C_Work VARCHAR(5),
  PRIMARY KEY (L_UID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tEnter (
  C_Card VARCHAR(40),
  C_Date VARCHAR(18),
  C_Name VARCHAR(257),
  C_Office VARCHAR(31),
  C_Post VARCHAR(31),
  C_Property VARCHAR(5),
  C_Time VARCHAR(16),
  C_Unique VARCHAR(257),
  L_Device INT DEFAULT 0,
  L_Etc INT DEFAULT 0,
  L_IsPicture INT DEFAULT 0,
  L_JobCode INT DEFAULT 0,
  L_MatchingType INT DEFAULT 0,
  L_Mode INT DEFAULT 0,
  L_Result INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_UID INT DEFAULT 0,
  L_UserType INT DEFAULT 0,
  D_Latitude DOUBLE DEFAULT 0,
  D_Longitude DOUBLE DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tHistoryUser (
  c_accessgroup VARCHAR(5),
  c_authority VARCHAR(5),
  c_meal VARCHAR(5),
  c_name VARCHAR(65),
  c_office VARCHAR(31),
  c_post VARCHAR(31),
  c_regdate VARCHAR(15),
  c_staff VARCHAR(31),
  c_unique VARCHAR(65),
  c_usrstat VARCHAR(255),
  c_work VARCHAR(5),
  L_Authvalue INT DEFAULT 0,
  l_id INT DEFAULT 0,
  Loginusrnm VARCHAR(255),
  hisdate VARCHAR(255)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tLogonHistory (
  C_AccessType VARCHAR(255),
  C_DateTime VARCHAR(15),
  C_IP VARCHAR(255),
  C_LogonSuccess VARCHAR(255),
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tMailConfig (
  C_MailBCC VARCHAR(256),
  C_MailCC VARCHAR(256),
  C_MailFROM VARCHAR(128),
  C_MailID VARCHAR(128),
  C_MailPWD VARCHAR(128),
  C_MailSender VARCHAR(128),
  C_MailServer VARCHAR(128),
  C_MailTO VARCHAR(256),
  L_ACU INT DEFAULT 0,
  L_AttachPicture INT DEFAULT 0,
  L_Blacklist INT DEFAULT 0,
  L_CounterError INT DEFAULT 0,
  L_CoverOpen INT DEFAULT 0,
  L_Disconnect INT DEFAULT 0,
  L_DoorPick INT DEFAULT 0,
  L_DuressFinger INT DEFAULT 0,
  L_Emergency INT DEFAULT 0,
  L_External INT DEFAULT 0,
  L_LockError INT DEFAULT 0,
  L_MailFlag INT DEFAULT 0,
  L_MailPort INT DEFAULT 0,
  L_MatchingFail INT DEFAULT 0,
  L_NoPermission INT DEFAULT 0,
  L_NotClose INT DEFAULT 0,
  L_Security INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tMapImage (
  C_Code VARCHAR(5),
  C_FileName VARCHAR(31),
  C_Name VARCHAR(31),
  L_FileSize INT DEFAULT 0,
  B_FileData LONGBLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tMealEnter (
  C_Date VARCHAR(9),
  C_Menu VARCHAR(255),
  C_Reason VARCHAR(255),
  C_StatsDate VARCHAR(9),
  C_Time VARCHAR(7),
  C_Upmode VARCHAR(255),
  L_MealCount INT DEFAULT 0,
  L_MealPay INT DEFAULT 0,
  L_MealType INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tMealInfo (
  C_Code1 VARCHAR(5),
  C_Code2 VARCHAR(5)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tMealType (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  C_Period VARCHAR(21),
  L_DayLimit INT DEFAULT 0,
  L_MonthLimit INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tMoney (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  L_PayUnit INT DEFAULT 0,
  D_WT1Money DOUBLE DEFAULT 0,
  D_WT2Money DOUBLE DEFAULT 0,
  D_WT3Money DOUBLE DEFAULT 0,
  D_WT4Money DOUBLE DEFAULT 0,
  D_WT5Money DOUBLE DEFAULT 0,
  D_WT6Money DOUBLE DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tPasswdHistory (
  C_Action VARCHAR(255),
  C_NewRemotePW VARCHAR(255),
  C_OldRemotePW VARCHAR(255),
  C_UDateTime VARCHAR(255),
  L_AdminID INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tPWConfig (
  C_CreateOpt VARCHAR(2),
  C_FirstChgPW VARCHAR(2),
  C_InitPwd VARCHAR(65),
  C_NotAllowDupChar VARCHAR(2),
  C_NotAllowOldPW VARCHAR(2),
  C_NotAllowSameID VARCHAR(2),
  C_OptLower VARCHAR(2),
  C_OptNumeric VARCHAR(2),
  C_OptSymbol VARCHAR(2),
  C_OptUpper VARCHAR(2),
  C_UpperLowerSame VARCHAR(2),
  L_DayLimit INT DEFAULT 0,
  L_InitValue INT DEFAULT 0,
  L_LengthMax INT DEFAULT 0,
  L_LengthMin INT DEFAULT 0,
  L_WrongLimit INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tTerminal (
  L_ID INT NOT NULL,
  C_AreaIn VARCHAR(5),
  C_AreaOut VARCHAR(5),
  C_IPAddr VARCHAR(17),
  C_MacAddr VARCHAR(13),
  C_Name VARCHAR(31),
  C_Office VARCHAR(31),
  C_Place VARCHAR(256),
  C_Regdate VARCHAR(15),
  C_Remark VARCHAR(256),
  C_tzKeyName VARCHAR(128),
  C_Version VARCHAR(256),
  L_AuthType INT DEFAULT 0,
  L_Chnl1 INT DEFAULT 0,
  L_Chnl2 INT DEFAULT 0,
  L_DVRID INT DEFAULT 0,
  L_FnMeal INT DEFAULT 0,
  L_FnSchool INT DEFAULT 0,
  L_FnWork INT DEFAULT 0,
  L_InstallType INT DEFAULT 0,
  L_Passback INT DEFAULT 0,
  L_RemoteCtrl INT DEFAULT 0,
  L_SoftPassback INT DEFAULT 0,
  L_Status INT DEFAULT 0,
  L_Type INT DEFAULT 0,
  L_tzBias INT DEFAULT 0,
  L_tzIndex INT DEFAULT 0,
  L_tzUseFlag INT DEFAULT 0,
  PRIMARY KEY (L_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tTerminalStateLog (
  C_EventInfo VARCHAR(16),
  C_EventTime VARCHAR(15),
  L_Account INT DEFAULT 0,
  L_Class INT DEFAULT 0,
  L_Detail INT DEFAULT 0,
  L_Partition INT DEFAULT 0,
  L_Qualifier INT DEFAULT 0,
  L_SensorNo INT DEFAULT 0,
  L_TargetID INT DEFAULT 0,
  L_TID INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tUser (
  L_ID INT NOT NULL,
  C_AccessGroup VARCHAR(5),
  C_DateLimit VARCHAR(17),
  C_LoginID1 VARCHAR(21),
  C_LoginID2 VARCHAR(21),
  C_LogonDateTime VARCHAR(15),
  C_MustChgPwd VARCHAR(2),
  C_Name VARCHAR(65),
  C_Notice VARCHAR(129),
  C_PassbackStatus VARCHAR(5),
  C_Password VARCHAR(65),
  C_Regdate VARCHAR(15),
  C_RemotePW VARCHAR(65),
  C_SipAddr1 VARCHAR(37),
  C_SipAddr2 VARCHAR(37),
  C_UdatePassword VARCHAR(15),
  C_Unique VARCHAR(65),
  C_UserMessage VARCHAR(129),
  L_AccessType INT DEFAULT 0,
  L_AuthValue INT DEFAULT 0,
  L_AutoAnswer INT DEFAULT 0,
  L_Blacklist INT DEFAULT 0,
  L_DoorOpen INT DEFAULT 0,
  L_EnableMeta1 INT DEFAULT 0,
  L_EnableMeta2 INT DEFAULT 0,
  L_ExceptPassback INT DEFAULT 0,
  L_FaceIdentify INT DEFAULT 0,
  L_Identify INT DEFAULT 0,
  L_IrisIdentify INT DEFAULT 0,
  L_IsNotice INT DEFAULT 0,
  L_LogonLocked INT DEFAULT 0,
  L_OptDateLimit INT DEFAULT 0,
  L_Partition INT DEFAULT 0,
  L_RegServer INT DEFAULT 0,
  L_RingCount1 INT DEFAULT 0,
  L_RingCount2 INT DEFAULT 0,
  L_Type INT DEFAULT 0,
  L_VerifyLevel INT DEFAULT 0,
  L_VOIPUsed INT DEFAULT 0,
  L_WrongCount INT DEFAULT 0,
  B_DuressFinger BLOB,
  PRIMARY KEY (L_ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tVisited (
  C_Address VARCHAR(256),
  C_Company VARCHAR(31),
  C_Email VARCHAR(256),
  C_Info VARCHAR(256),
  C_LastDate VARCHAR(9),
  C_Name VARCHAR(31),
  C_Phone VARCHAR(256),
  C_Regdate VARCHAR(15),
  C_Remark VARCHAR(256),
  C_Unique VARCHAR(21)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tVisitor (
  L_UID INT NOT NULL,
  C_Address VARCHAR(256),
  C_Company VARCHAR(31),
  C_Email VARCHAR(256),
  C_Goal VARCHAR(256),
  C_Info VARCHAR(256),
  C_Office VARCHAR(31),
  C_Phone VARCHAR(256),
  C_Post VARCHAR(31),
  C_Remark VARCHAR(256),
  C_Target VARCHAR(31),
  PRIMARY KEY (L_UID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tWorkType (
  C_Code VARCHAR(31) NOT NULL,
  C_BasicDay VARCHAR(9),
  C_HoliCode VARCHAR(5),
  C_HoliShift VARCHAR(3),
  C_Name VARCHAR(31),
  C_ShiftCode VARCHAR(61),
  L_SpinCount INT DEFAULT 0,
  L_ST1AddCondi INT DEFAULT 0,
  L_ST1AddTime INT DEFAULT 0,
  L_ST1DelCondi INT DEFAULT 0,
  L_ST1DelTime INT DEFAULT 0,
  L_ST1Max INT DEFAULT 0,
  L_ST1Min INT DEFAULT 0,
  L_ST1Trans INT DEFAULT 0,
  L_ST2AddCondi INT DEFAULT 0,
  L_ST2AddTime INT DEFAULT 0,
  L_ST2DelCondi INT DEFAULT 0,
  L_ST2DelTime INT DEFAULT 0,
  L_ST2Max INT DEFAULT 0,
  L_ST2Min INT DEFAULT 0,
  L_ST2Trans INT DEFAULT 0,
  L_ST3AddCondi INT DEFAULT 0,
  L_ST3AddTime INT DEFAULT 0,
  L_ST3DelCondi INT DEFAULT 0,
  L_ST3DelTime INT DEFAULT 0,
  L_ST3Max INT DEFAULT 0,
  L_ST3Min INT DEFAULT 0,
  L_ST3Trans INT DEFAULT 0,
  L_ST4AddCondi INT DEFAULT 0,
  L_ST4AddTime INT DEFAULT 0,
  L_ST4DelCondi INT DEFAULT 0,
  L_ST4DelTime INT DEFAULT 0,
  L_ST4Max INT DEFAULT 0,
  L_ST4Min INT DEFAULT 0,
  L_ST4Trans INT DEFAULT 0,
  L_ST5AddCondi INT DEFAULT 0,
  L_ST5AddTime INT DEFAULT 0,
  L_ST5DelCondi INT DEFAULT 0,
  L_ST5DelTime INT DEFAULT 0,
  L_ST5Max INT DEFAULT 0,
  L_ST5Min INT DEFAULT 0,
  L_ST5Trans INT DEFAULT 0,
  L_ST6AddCondi INT DEFAULT 0,
  L_ST6AddTime INT DEFAULT 0,
  L_ST6DelCondi INT DEFAULT 0,
  L_ST6DelTime INT DEFAULT 0,
  L_ST6Max INT DEFAULT 0,
  L_ST6Min INT DEFAULT 0,
  L_ST6Trans INT DEFAULT 0,
  L_WT1AddCondi INT DEFAULT 0,
  L_WT1AddTime INT DEFAULT 0,
  L_WT1DelCondi INT DEFAULT 0,
  L_WT1DelTime INT DEFAULT 0,
  L_WT1Max INT DEFAULT 0,
  L_WT1Min INT DEFAULT 0,
  L_WT1Rate INT DEFAULT 0,
  L_WT1Unit INT DEFAULT 0,
  L_WT2AddCondi INT DEFAULT 0,
  L_WT2AddTime INT DEFAULT 0,
  L_WT2DelCondi INT DEFAULT 0,
  L_WT2DelTime INT DEFAULT 0,
  L_WT2Max INT DEFAULT 0,
  L_WT2Min INT DEFAULT 0,
  L_WT2Rate INT DEFAULT 0,
  L_WT2Unit INT DEFAULT 0,
  L_WT3AddCondi INT DEFAULT 0,
  L_WT3AddTime INT DEFAULT 0,
  L_WT3DelCondi INT DEFAULT 0,
  L_WT3DelTime INT DEFAULT 0,
  L_WT3Max INT DEFAULT 0,
  L_WT3Min INT DEFAULT 0,
  L_WT3Rate INT DEFAULT 0,
  L_WT3Unit INT DEFAULT 0,
  L_WT4AddCondi INT DEFAULT 0,
  L_WT4AddTime INT DEFAULT 0,
  L_WT4DelCondi INT DEFAULT 0,
  L_WT4DelTime INT DEFAULT 0,
  L_WT4Max INT DEFAULT 0,
  L_WT4Min INT DEFAULT 0,
  L_WT4Rate INT DEFAULT 0,
  L_WT4Unit INT DEFAULT 0,
  L_WT5AddCondi INT DEFAULT 0,
  L_WT5AddTime INT DEFAULT 0,
  L_WT5DelCondi INT DEFAULT 0,
  L_WT5DelTime INT DEFAULT 0,
  L_WT5Max INT DEFAULT 0,
  L_WT5Min INT DEFAULT 0,
  L_WT5Rate INT DEFAULT 0,
  L_WT5Unit INT DEFAULT 0,
  L_WT6AddCondi INT DEFAULT 0,
  L_WT6AddTime INT DEFAULT 0,
  L_WT6DelCondi INT DEFAULT 0,
  L_WT6DelTime INT DEFAULT 0,
  L_WT6Max INT DEFAULT 0,
  L_WT6Min INT DEFAULT 0,
  L_WT6Rate INT DEFAULT 0,
  L_WT6Unit INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wExceptRecord (
  C_Name VARCHAR(31),
  C_OfficeCode VARCHAR(31),
  C_OfficeName VARCHAR(31),
  C_PostCode VARCHAR(31),
  C_PostName VARCHAR(31),
  C_ShiftCode VARCHAR(3),
  C_ShiftName VARCHAR(31),
  C_StaffCode VARCHAR(31),
  C_StaffName VARCHAR(31),
  C_Unique VARCHAR(21),
  C_WorkDate VARCHAR(9),
  L_ExceptTime INT DEFAULT 0,
  L_ExceptTM1 INT DEFAULT 0,
  L_ExceptTM2 INT DEFAULT 0,
  L_ExceptType INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wSpecialShift (
  C_ShiftCode VARCHAR(5),
  C_WorkDate VARCHAR(15),
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wTempWorkResult (
  C_WorkDate VARCHAR(10),
  L_AccessTime INT DEFAULT 0,
  L_Mode INT DEFAULT 0,
  L_UID INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wWorkConfig (
  C_LastResultDate VARCHAR(10),
  C_LastSumDate VARCHAR(10),
  C_NeisSavePath VARCHAR(256),
  C_SidoFileName VARCHAR(256),
  C_SidoSavePath VARCHAR(256),
  L_AlarmWeekExtra INT DEFAULT 0,
  L_AlarmWeekTotal INT DEFAULT 0,
  L_AutoExecTime INT DEFAULT 0,
  L_LastSumWeek INT DEFAULT 0,
  L_MinuteDigit INT DEFAULT 0,
  L_MoneyDigit INT DEFAULT 0,
  L_NeisUsed INT DEFAULT 0,
  L_SaeAllUsed INT DEFAULT 0,
  L_SidoUsed INT DEFAULT 0,
  L_StartWeekDay INT DEFAULT 0,
  L_SumPeriodType INT DEFAULT 0,
  L_SumStartDay INT DEFAULT 0,
  L_TimeShape INT DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wWorkResult (
  C_Name VARCHAR(65),
  C_OfficeCode VARCHAR(31),
  C_OfficeName VARCHAR(31),
  C_PostCode VARCHAR(31),
  C_PostName VARCHAR(31),
  C_Remark VARCHAR(251),
  C_ShiftCode VARCHAR(3),
  C_ShiftName VARCHAR(31),
  C_StaffCode VARCHAR(31),
  C_StaffName VARCHAR(31),
  C_Unique VARCHAR(65),
  C_WorkDate VARCHAR(9),
  L_Complete INT DEFAULT 0,
  L_InTime INT DEFAULT 0,
  L_LackTime INT DEFAULT 0,
  L_LateTime INT DEFAULT 0,
  L_Modify INT DEFAULT 0,
  L_MultiRange INT DEFAULT 0,
  L_OutTime INT DEFAULT 0,
  L_UID INT DEFAULT 0,
  L_WorkState INT DEFAULT 0,
  L_WT1In INT DEFAULT 0,
  L_WT1Lack INT DEFAULT 0,
  L_WT1Late INT DEFAULT 0,
  L_WT1Out INT DEFAULT 0,
  L_WT1Time INT DEFAULT 0,
  L_WT2In INT DEFAULT 0,
  L_WT2Lack INT DEFAULT 0,
  L_WT2Late INT DEFAULT 0,
  L_WT2Out INT DEFAULT 0,
  L_WT2Time INT DEFAULT 0,
  L_WT3In INT DEFAULT 0,
  L_WT3Lack INT DEFAULT 0,
  L_WT3Late INT DEFAULT 0,
  L_WT3Out INT DEFAULT 0,
  L_WT3Time INT DEFAULT 0,
  L_WT4In INT DEFAULT 0,
  L_WT4Lack INT DEFAULT 0,
  L_WT4Late INT DEFAULT 0,
  L_WT4Out INT DEFAULT 0,
  L_WT4Time INT DEFAULT 0,
  L_WT5In INT DEFAULT 0,
  L_WT5Lack INT DEFAULT 0,
  L_WT5Late INT DEFAULT 0,
  L_WT5Out INT DEFAULT 0,
  L_WT5Time INT DEFAULT 0,
  L_WT6In INT DEFAULT 0,
  L_WT6Lack INT DEFAULT 0,
  L_WT6Late INT DEFAULT 0,
  L_WT6Out INT DEFAULT 0,
  L_WT6Time INT DEFAULT 0,
  D_PayMoney DOUBLE DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wWorkShift (
  C_Code VARCHAR(31) NOT NULL,
  C_Name VARCHAR(31),
  L_AutoInTime INT DEFAULT 0,
  L_AutoOutTime INT DEFAULT 0,
  L_Except1TM1 INT DEFAULT 0,
  L_Except1TM2 INT DEFAULT 0,
  L_Except2TM1 INT DEFAULT 0,
  L_Except2TM2 INT DEFAULT 0,
  L_Except3TM1 INT DEFAULT 0,
  L_Except3TM2 INT DEFAULT 0,
  L_Except4TM1 INT DEFAULT 0,
  L_Except4TM2 INT DEFAULT 0,
  L_Except5TM1 INT DEFAULT 0,
  L_Except5TM2 INT DEFAULT 0,
  L_ExceptExit INT DEFAULT 0,
  L_ExceptInMode INT DEFAULT 0,
  L_ExceptOut INT DEFAULT 0,
  L_ExceptRtnMode INT DEFAULT 0,
  L_IgnoreAbsent INT DEFAULT 0,
  L_InOutMode INT DEFAULT 0,
  L_LackTime INT DEFAULT 0,
  L_LateTime INT DEFAULT 0,
  L_MultiRange INT DEFAULT 0,
  L_Range1TM1 INT DEFAULT 0,
  L_Range1TM2 INT DEFAULT 0,
  L_Range2TM1 INT DEFAULT 0,
  L_Range2TM2 INT DEFAULT 0,
  L_Range3TM1 INT DEFAULT 0,
  L_Range3TM2 INT DEFAULT 0,
  L_Range4TM1 INT DEFAULT 0,
  L_Range4TM2 INT DEFAULT 0,
  L_RangeTime1 INT DEFAULT 0,
  L_RangeTime2 INT DEFAULT 0,
  L_SF1AutoOut INT DEFAULT 0,
  L_SF1Max INT DEFAULT 0,
  L_SF1Min INT DEFAULT 0,
  L_SF1Range INT DEFAULT 0,
  L_SF1Rate INT DEFAULT 0,
  L_SF1Time1 INT DEFAULT 0,
  L_SF1Time2 INT DEFAULT 0,
  L_SF1Type INT DEFAULT 0,
  L_SF1Unit INT DEFAULT 0,
  L_SF1Work INT DEFAULT 0,
  L_SF2AutoOut INT DEFAULT 0,
  L_SF2Max INT DEFAULT 0,
  L_SF2Min INT DEFAULT 0,
  L_SF2Range INT DEFAULT 0,
  L_SF2Rate INT DEFAULT 0,
  L_SF2Time1 INT DEFAULT 0,
  L_SF2Time2 INT DEFAULT 0,
  L_SF2Type INT DEFAULT 0,
  L_SF2Unit INT DEFAULT 0,
  L_SF2Work INT DEFAULT 0,
  L_SF3AutoOut INT DEFAULT 0,
  L_SF3Max INT DEFAULT 0,
  L_SF3Min INT DEFAULT 0,
  L_SF3Range INT DEFAULT 0,
  L_SF3Rate INT DEFAULT 0,
  L_SF3Time1 INT DEFAULT 0,
  L_SF3Time2 INT DEFAULT 0,
  L_SF3Type INT DEFAULT 0,
  L_SF3Unit INT DEFAULT 0,
  L_SF3Work INT DEFAULT 0,
  L_SF4AutoOut INT DEFAULT 0,
  L_SF4Max INT DEFAULT 0,
  L_SF4Min INT DEFAULT 0,
  L_SF4Range INT DEFAULT 0,
  L_SF4Rate INT DEFAULT 0,
  L_SF4Time1 INT DEFAULT 0,
  L_SF4Time2 INT DEFAULT 0,
  L_SF4Type INT DEFAULT 0,
  L_SF4Unit INT DEFAULT 0,
  L_SF4Work INT DEFAULT 0,
  L_SF5AutoOut INT DEFAULT 0,
  L_SF5Max INT DEFAULT 0,
  L_SF5Min INT DEFAULT 0,
  L_SF5Range INT DEFAULT 0,
  L_SF5Rate INT DEFAULT 0,
  L_SF5Time1 INT DEFAULT 0,
  L_SF5Time2 INT DEFAULT 0,
  L_SF5Type INT DEFAULT 0,
  L_SF5Unit INT DEFAULT 0,
  L_SF5Work INT DEFAULT 0,
  PRIMARY KEY (C_Code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE wWorkSummary (
  C_Name VARCHAR(31),
  C_OfficeCode VARCHAR(31),
  C_OfficeName VARCHAR(31),
  C_Period1 VARCHAR(9),
  C_Period2 VARCHAR(9),
  C_PostCode VARCHAR(31),
  C_PostName VARCHAR(31),
  C_Remark VARCHAR(256),
  C_StaffCode VARCHAR(31),
  C_StaffName VARCHAR(31),
  C_SumDate VARCHAR(9),
  C_Unique VARCHAR(21),
  C_WorkCode VARCHAR(5),
  C_WorkName VARCHAR(31),
  L_LackTime INT DEFAULT 0,
  L_LateTime INT DEFAULT 0,
  L_Modify INT DEFAULT 0,
  L_ST1Lack INT DEFAULT 0,
  L_ST1Late INT DEFAULT 0,
  L_ST1Time INT DEFAULT 0,
  L_ST2Lack INT DEFAULT 0,
  L_ST2Late INT DEFAULT 0,
  L_ST2Time INT DEFAULT 0,
  L_ST3Lack INT DEFAULT 0,
  L_ST3Late INT DEFAULT 0,
  L_ST3Time INT DEFAULT 0,
  L_ST4Lack INT DEFAULT 0,
  L_ST4Late INT DEFAULT 0,
  L_ST4Time INT DEFAULT 0,
  L_ST5Lack INT DEFAULT 0,
  L_ST5Late INT DEFAULT 0,
  L_ST5Time INT DEFAULT 0,
  L_ST6Lack INT DEFAULT 0,
  L_ST6Late INT DEFAULT 0,
  L_ST6Time INT DEFAULT 0,
  L_UID INT DEFAULT 0,
  D_PayMoney DOUBLE DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- First-start rows.
INSERT INTO cOffice (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cPost (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cStaff (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cAccessGroup (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cAccessArea (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cPassback (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO tMealType (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cTimezone (C_Code, C_Name, L_Flag, C_Remark) VALUES ('****', 'Default', 1, '000000000000000000000000');
INSERT INTO cHoliday (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO tWorkType (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO wWorkShift (C_Code, C_Name) VALUES ('**', 'Default');
INSERT INTO tMoney (C_Code, C_Name) VALUES ('****', 'Default');
INSERT INTO cAuthority (C_Code, C_Name) VALUES ('****', 'Developer');

-- Configuration rows, read and updated without a where clause. Values are the code's own
-- defaults (GetServerConfig without a row, the settings dialog's reset, DBChangeDatabaseLayout,
-- what the settings pages show for an empty value, their check boxes' designer state).
INSERT INTO tConfig (C_MasterPwd, L_UniqueType, L_AutoUp, C_DownTime, L_FpNum, L_DownFpNum, C_FingerOrder,
  L_UidCipher, L_TidCipher, L_tSockPort, L_PollTime, L_EncryptedPacket, L_EncryptedUserinfo, L_LoginUniqueID, L_Ground,
  C_WebOpen, C_MobileOpen)
  VALUES ('1', 1, 1, '0000', 5, 5, '0516273849', 4, 4, 9870, 10, 0, 0, 0, 10, '00', '00');
INSERT INTO tPWConfig (L_LengthMin, L_LengthMax, L_DayLimit, L_WrongLimit, L_InitValue, C_NotAllowOldPW, C_NotAllowDupChar,
  C_FirstChgPW, C_UpperLowerSame, C_NotAllowSameID, C_CreateOpt, C_OptUpper, C_OptLower, C_OptNumeric, C_OptSymbol, C_InitPwd)
  VALUES (0, 0, 0, 0, 0, 'N', 'N', 'N', 'N', 'N', 'N', 'N', 'N', 'N', 'N', '');
INSERT INTO tMailConfig (L_MailFlag) VALUES (0);
INSERT INTO wWorkConfig (C_LastResultDate, C_LastSumDate, L_StartWeekDay, L_AlarmWeekTotal, L_AlarmWeekExtra,
  L_SumStartDay, C_SidoFileName)
  VALUES ('20150101', '20150101', 0, 2400, 480, 1, 'Export_');

-- The administrator: authority group '0001' with every right and the whole scope (L_MgrScope 2).
INSERT INTO cAuthority (C_Code, C_Name, L_MgrScope, L_mgrTerminal, L_MntMgr, L_MntClient, L_MntTerminal, L_MntAuthLog, L_MntEvent,
  L_TmnMgr, L_TmnAdd, L_TmnMod, L_TmnDel, L_TmnUpgrade, L_TmnOption, L_TmnAdmin, L_TmnSendFile,
  L_EmpMgr, L_EmpAdd, L_EmpMod, L_EmpDel, L_EmpSendTerminal, L_EmpTerminalMng, L_EmpRegAdmin,
  L_VstMgr, L_VstAdd, L_VstMod, L_VstDel, L_BlckMgr, L_BlckChange, L_BlckRelease, L_BlckDel, L_BlckMod,
  L_AccMgr, L_AccSet, L_MapMgr, L_MapSet,
  L_TnaMgr, L_TnaSet, L_TnaSpecial, L_TnaWork, L_TnaOutState, L_TnaOutExcRecord, L_TnaSummary, L_TnaSendResult, L_TnaDelData,
  L_MealMgr, L_MealOutRecord, L_MealDelData, L_MealOutDept, L_MealOutPerson, L_MealSet,
  L_LogMgr, L_LogOutRecord, L_LogDelRecord, L_DataBackup,
  L_SetMgr, L_SetLocal, L_SetServer, L_SetPwd, L_SetMail, L_SetWork, L_SetEtc, L_SetRegInfo)
  VALUES ('0001', 'Administrator', 2, 1, 1, 1, 1, 1, 1,
  1, 1, 1, 1, 1, 1, 1, 1,
  1, 1, 1, 1, 1, 1, 1,
  1, 1, 1, 1, 1, 1, 1, 1, 1,
  1, 1, 1, 1,
  1, 1, 1, 1, 1, 1, 1, 1, 1,
  1, 1, 1, 1, 1, 1,
  1, 1, 1, 1,
  1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO tUser (L_ID, L_Type, C_Name, C_Unique, C_RemotePW, L_LogonLocked, L_WrongCount, C_MustChgPwd,
  C_UdatePassword, C_Regdate, C_AccessGroup, C_PassbackStatus)
  VALUES (1, 0, 'Administrator', 'admin', '1234', 0, 0, 'N', '20150101000000', '20150101000000', '****', '****');
INSERT INTO tEmploye (L_UID, C_Office, C_Post, C_Staff, C_Authority, C_Work, C_Meal, C_Money)
  VALUES (1, '****', '****', '****', '0001', '****', '****', '****');
