/*
 * Saves edits to an existing employee from the form to the database over the socket DB client,
 * then refreshes the in-memory caches and notifies other clients. Modify first runs form checks
 * and duplicate lookups outside any transaction, and any failing check stops it with a message. It
 * then switches the connection to manual commit and rewrites the user, employee, card,
 * fingerprint, picture, face, iris, mobile-key and admin rows one after another. Each write
 * failure sets ret to false and jumps to the Skip_SaveTran label, where a single branch either
 * commits or rolls back. Only after a successful commit are the history, audit log, caches,
 * broadcast and auto-download queue updated.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using UNIONCOMM.SDK.UCBioBSP;
using dravalix.common;
using dravalix.datamodel;
using dravalix.datamodel.mobilekey;
using dravalix.presentation.view;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
		/// <summary>
		/// Returns true only when every write was committed. It returns false with a message for a
		/// validation failure, a duplicate, a rolled-back write or a failed commit. The d_* fields
		/// it writes are filled by GetDataFromView, which runs partway through, so the checks above
		/// that call read the controls, not those fields.
		/// </summary>
		private bool Modify()
		{
			// An empty authority selection aborts before any other check or database call.
			if( string.IsNullOrEmpty(cbbAuthority.Text) )
			{
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.MLU_Select_2296 ) );
				return false;
			}
			int i, l;
			string now;
			// dbIdx and dbLength are 4-byte buffers that the existence probes for the biometric
			// tables reuse. tmpBuffer (65 bytes) receives C_Name, but only the response code of
			// those reads is used.
			byte[] dbIdx = new byte[] { 0, 0, 0, 0 }, dbLength = new byte[] { 0, 0, 0, 0 }, tmpBuffer = new byte[65], tmpLength = new byte[] { 0, 0, 0, 0 };
			string strClauseModify = "";
			byte result = 0;
			// Starts as ALLOWED and is switched to NOT_ALLOWED only on the remote-password
			// initialisation path. wrongCount stays 0 and is written to L_WrongCount on that same
			// path.
			int logonLocked = (int)LOGON_LOCKED.ALLOWED;
			int wrongCount = 0;

			#region Check Data
			// The checks run in this order, and the first one that returns false ends Modify, so
			// later checks never run for that attempt.
			if ( ! CheckNecessaryField() )
				return false;

			if ( ! CheckValidInput( JOB.MODIFY ) )
				return false;

			if ( ! CheckAdminPassword() )
				return false;
			
			if ( ! CheckDuplicateCardNumber() )
				return false;

			if ( ! CheckRemotePassword() )
				return false;

			// The fingerprint completeness check runs only when the fingerprint was changed in
			// this session.
			if ( m_ChangedFinger && ! CheckFillFingerPrint() )
				return false;
			
			if ( ! CheckSelectedAuthType() )
				return false;

			// Enrolling a fingerprint card is refused when the authentication combination is at
			// index 1.
			if ( chkFPCard.Checked && cbbAuthCombination.SelectedIndex == 1 )
			{
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.MLU_enroll_card_use_FP_authentication ) );
				return false;
			}

			#endregion

			// A single 14-digit yyyyMMddHHmmss stamp is taken once so that the password-history
			// row and C_UdatePassword carry the same time.
			now = DateTime.Now.ToString("yyyyMMddHHmmss");

			#region Check duplicate
			// This line is outside the try block, so a non-numeric ID text throws FormatException
			// out of Modify instead of reaching the rollback handler.
			strClauseModify = string.Format( "where L_Id = {0}", Convert.ToInt32(txtID.Text) );
			result = SocketManager.UDBClient.dbRecordRead( DBTable.tUser, ( int )USER_INDEX.NAME, strClauseModify, "C_Name", UDBClient.DefColType.COL_VCHAR, tmpBuffer, tmpBuffer.Length, tmpLength );
			// RSP_NODATA means no tUser row has this ID. It is reported with the MLU_InUseID text
			// and nothing is written.
			if(result == (byte)UDBClient.DefRsp.RSP_NODATA)
			{
				MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.MLU_InUseID ) );
				return false;
			}
			else if(result == (byte)UDBClient.DefRsp.RSP_OK)
			{
				// The unique value must not belong to any other ID. Single quotes are doubled
				// before being placed in the SQL text. A blank unique value skips this check.
				if ( txtUnique.Text.Length > 0)
				{
					strClauseModify = string.Format( "where L_ID <> {0} and C_Unique = '{1}'", Convert.ToInt32(txtID.Text), txtUnique.Text.Replace( "'", "''" ) );
					result = SocketManager.UDBClient.dbRecordRead( DBTable.tUser, ( int )USER_INDEX.NAME, strClauseModify, "C_Name", UDBClient.DefColType.COL_VCHAR, tmpBuffer, tmpBuffer.Length, tmpLength );
					if(result == (byte)UDBClient.DefRsp.RSP_OK)
					{
						MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.MLU_DupUserUnique ) );
						return false;
					}
				}

				// Copies the form into the d_* fields. Everything from here on, including the
				// phone check just below, reads those fields.
				GetDataFromView();

				bool ret = true;

				// The cached User and Employee objects are changed in place. The large update
				// calls assign into them inline, for example user.Type = d_type, so they mirror
				// exactly what was sent, and they are pushed back into the caches only after
				// commit.
				User user = dravalix.datamodel.SystemConfig.UserInfo.GetUser( UID );
				user.ID = UID;
				user.Name = txtName.Text;
				user.Unique = txtUnique.Text;
				user.Password = txtTInputPwd.Text;
				user.RemotePW = txtRInputPwd.Text;

				Employee emp = dravalix.datamodel.SystemConfig.EmployeeInfo.GetEmployee( UID );

				// check for a duplicate mobile key phone number.
				if( chkMobileKey.Checked && Common.GetLength(d_mobilephone) > 0 )
				{
					byte[] dbLength2 = new byte[] { 0, 0, 0, 0 }, tmpBuffer2 = new byte[4];
					strClauseModify = "";
					// Example: country code "82" with phone 1012345678 becomes 01012345678, so the
					// stored form and the duplicate lookup agree. The same normalisation repeats
					// before the mobile-key write.
					if( d_countrycode.Equals( "82" ) && ! d_mobilephone.Substring(0, 1).Equals("0") )
						d_mobilephone = "0" + d_mobilephone;
					strClauseModify += string.Format("On (a.L_ID  = b.L_UID) where a.L_ID <> {0} and b.C_MobilePhone = '{1}'", UID, d_mobilephone.Replace( "'", "''" ) );

					// Counts other users whose joined mobile-key row has this phone. The COUNT
					// arrives as 4 bytes in tmpBuffer2, and because the buffer starts zeroed, a
					// read that fills nothing counts as 0.
					result = SocketManager.UDBClient.dbRecordRead( "tUser a left outer join iUserMobileKey b", 1, strClauseModify, "COUNT(1)", UDBClient.DefColType.COL_LONG, tmpBuffer2, tmpBuffer2.Length, dbLength2 );
					if( BitConverter.ToInt32( tmpBuffer2, 0) > 0 )
					{
						MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.MLU_s_already_registered_phone ) );
						txtMobile_PhoneNumber.Focus();
						return false;
					}
				}

				// Pending auto-download commands for this user are removed outside the
				// transaction. They are re-queued by InsertAutoDownList only on the success path.
				m_dbFunc.DeleteAutoDownCommand( JOB.JOB_USER, UID );

				// Card data is created only when the fingerprint card is enabled and the user
				// answers Yes.
				if(chkFPCard.Checked && (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_do_you_want_create_Fingerprint), "", MessageBoxButtons.YesNo)) == DialogResult.Yes)
				{
					CreateCardData();
				}

				#region Update Transaction Processing
				try
				{
					string strErrorMsg = "";

					// Turning autocommit off makes every write up to Skip_SaveTran one unit. The
					// rollback and catch paths below turn autocommit back on.
					result = SocketManager.UDBClient.dbSetTransactMode( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF );
					if(result != (int)UDBClient.DefRsp.RSP_OK)
					{
						MessageBoxEx.Show( "[SetTransact] Fail to Modify Employe" );
						return false;
					}
					#region Update tUser
					strClauseModify = string.Format( "where L_Id = {0}", UID );
					// The 36 is the number of column quadruples that follow (name, type, value,
					// length), and it must be changed whenever a column is added or removed. LONG
					// columns pass longSize and text columns pass Common.GetLength. L_RegServer is
					// always set to REGISTER.CARD here.
					result = SocketManager.UDBClient.dbRecordUpdate( "tUser", 36, strClauseModify,
						"C_Name",			UDBClient.DefColType.COL_VCHAR,	d_name,									Common.GetLength(d_name),
						"C_Unique",			UDBClient.DefColType.COL_VCHAR,	d_unique,								Common.GetLength(d_unique),

						"L_Type",			UDBClient.DefColType.COL_LONG,	user.Type = d_type,						longSize,
						"C_Regdate",		UDBClient.DefColType.COL_CHAR,	user.RegDate = d_regdate,				Common.GetLength(d_regdate),
						"L_OptDateLimit",	UDBClient.DefColType.COL_LONG,	user.OptDateLimit = d_optdatelimit,		longSize,
						"C_DateLimit",		UDBClient.DefColType.COL_CHAR,	user.DateLimit = d_datelimit,			Common.GetLength(d_datelimit),
						"L_AccessType",		UDBClient.DefColType.COL_LONG,	user.AccessType = d_accesstype,			longSize,

						"C_Password",		UDBClient.DefColType.COL_VCHAR,	d_password,								Common.GetLength(d_password),
						"L_Identify",		UDBClient.DefColType.COL_LONG,	user.Identify = d_identify,				longSize,

						"L_VerifyLevel",	UDBClient.DefColType.COL_LONG,	user.VerifyLevel = d_verifylevel,		longSize,
						"C_AccessGroup",	UDBClient.DefColType.COL_CHAR,	user.AccessGroup = d_accessgroup,		Common.GetLength(d_accessgroup),

						"C_PassbackStatus",	UDBClient.DefColType.COL_CHAR,	user.PassbackStatus = d_passbackstatus,	Common.GetLength(d_passbackstatus),
						"L_IsNotice",		UDBClient.DefColType.COL_LONG,	user.IsNotice = d_isnotice,				longSize,
						"C_UserMessage",	UDBClient.DefColType.COL_VCHAR,	user.UserMessage = d_usermsg,			Common.GetLength(d_usermsg),
						"L_Blacklist",		UDBClient.DefColType.COL_LONG,	user.Blacklist = d_blacklist,			longSize,
						"C_RemotePW",		UDBClient.DefColType.COL_VCHAR,	d_remotepwd,							Common.GetLength(d_remotepwd),
						"L_LogonLocked",	UDBClient.DefColType.COL_LONG,	user.LogonLocked = d_logonlocked,		longSize,
						"C_Notice",			UDBClient.DefColType.COL_VCHAR,	user.Notice = d_notice,					Common.GetLength(d_notice),

						"L_ExceptPassback",	UDBClient.DefColType.COL_LONG,	user.ExceptPassback = d_exceptpassback,	longSize,

						"L_Partition",		UDBClient.DefColType.COL_LONG,	user.Partition = d_Partition,			longSize,
						"L_VOIPUsed",		UDBClient.DefColType.COL_LONG,	user.UserVoip.Voipused = d_voipused,	longSize,
						"L_DoorOpen",		UDBClient.DefColType.COL_LONG,	user.UserVoip.Dooropen = d_dooropen,	longSize,
						"L_AutoAnswer",		UDBClient.DefColType.COL_LONG,	user.UserVoip.Autoanswer = d_autoanswer,	longSize,
						"L_EnableMeta1",	UDBClient.DefColType.COL_LONG,	user.UserVoip.EnableMeta1 = d_enablemeta1,	longSize,
						"L_RingCount1",		UDBClient.DefColType.COL_LONG,	user.UserVoip.Ringcount1 = d_ringcount1,	longSize,
						"C_LoginID1",		UDBClient.DefColType.COL_VCHAR,	user.UserVoip.Loginid1 = d_loginid1,	Common.GetLength(d_loginid1),
						"C_SipAddr1",		UDBClient.DefColType.COL_VCHAR,	user.UserVoip.Sipaddr1 = d_sipaddr1,	Common.GetLength(d_sipaddr1),
						"L_EnableMeta2",	UDBClient.DefColType.COL_LONG,	user.UserVoip.EnableMeta2 = d_enablemeta2,	longSize,
						"L_RingCount2",		UDBClient.DefColType.COL_LONG,	user.UserVoip.Ringcount2 = d_ringcount2,	longSize,
						"C_LoginID2",		UDBClient.DefColType.COL_VCHAR,	user.UserVoip.Loginid2 = d_loginid2,	Common.GetLength(d_loginid2),
						"C_SipAddr2",		UDBClient.DefColType.COL_VCHAR,	user.UserVoip.Sipaddr2 = d_sipaddr2,	Common.GetLength(d_sipaddr2),

						"L_FaceIdentify",	UDBClient.DefColType.COL_LONG,	user.FaceIdentify = d_Face1toN,			longSize,
						"B_DuressFinger",	UDBClient.DefColType.COL_LVBINARY,	user.DuressFinger = d_duressfinger,		d_duressfinger.Length,
						"L_AuthValue",		UDBClient.DefColType.COL_LONG,	user.AuthValue = d_AuthValue,			longSize,
						"L_RegServer",		UDBClient.DefColType.COL_LONG,	user.RegServer = (int) dravalix.datamodel.REGISTER.CARD,	longSize,
						"L_IrisIdentify",	UDBClient.DefColType.COL_LONG,	user.IrisIdentify = d_Iris1toN,			longSize
					);                                                      

					// On failure ret is false, and every later section is skipped because they all
					// sit in the else branch.
					if(result != (int)UDBClient.DefRsp.RSP_OK)
					{
						strErrorMsg = "[U:tUser] Fail to Modify Employe";
						ret = false;
					}
					else
					{
						#region Regist Remote Password History
						// History is written when the remote password differs from the value
						// loaded with the form, or when initialisation was requested even if the
						// password is unchanged.
						if ( m_szOriginRemotePwd != d_remotepwd || m_bInitRemotePwd )
						{
							string c, c2;
							
							if ( m_bInitRemotePwd )
							{
								c2 = "I";
								c = "Y";
							}
							else
							{
								c2 = "U";
								c = "N";
							}

							// Records the old and new remote password, the logged-on
							// administrator's uid and the shared timestamp.
							result = SocketManager.UDBClient.dbRecordWrite( "tPasswdHistory", 6,
								"L_UID",			UDBClient.DefColType.COL_LONG,	UID,									longSize,
								"C_OldRemotePW",	UDBClient.DefColType.COL_VCHAR,	m_szOriginRemotePwd,					Common.GetLength(m_szOriginRemotePwd),
								"C_NewRemotePW",	UDBClient.DefColType.COL_VCHAR,	d_remotepwd,							Common.GetLength(d_remotepwd),
								"C_Action",			UDBClient.DefColType.COL_CHAR,	c2,										Common.GetLength(c2),
								"L_AdminID",		UDBClient.DefColType.COL_LONG,	dravalix.datamodel.SystemConfig.LogonInfo.uid,	longSize,
								"C_UDateTime",		UDBClient.DefColType.COL_CHAR,	now,									Common.GetLength(now)
							);

							if(result != (int)UDBClient.DefRsp.RSP_OK)
							{
								strErrorMsg = "[W:tPasswdHistory] Fail to Regist Password History";
								ret = false;
								// Jumps straight to the commit decision with ret false, which
								// rolls back the tUser update already sent.
								goto Skip_SaveTran;
							}

							strClauseModify = string.Format( "where L_Id = {0}", UID );

							// Initialisation also writes L_WrongCount 0 and L_LogonLocked
							// NOT_ALLOWED. Because this runs later in the same transaction, it
							// replaces the L_LogonLocked value written by the large update above.
							if(m_bInitRemotePwd)
							{
								logonLocked = (int)LOGON_LOCKED.NOT_ALLOWED;

								result = SocketManager.UDBClient.dbRecordUpdate( "tUser", 4, strClauseModify,
									"C_UdatePassword",	UDBClient.DefColType.COL_CHAR,	user.UdatePassword = now,		Common.GetLength(now),
									"C_MustChgPwd",		UDBClient.DefColType.COL_CHAR,	user.MustChgPwd = c,			Common.GetLength(c),
									"L_WrongCount",		UDBClient.DefColType.COL_LONG,	user.WrongCount = wrongCount,	longSize,
									"L_LogonLocked",	UDBClient.DefColType.COL_LONG,	user.LogonLocked = logonLocked,	longSize
									);
							}
							else
							{
								result = SocketManager.UDBClient.dbRecordUpdate( "tUser", 2, strClauseModify,
									"C_UdatePassword",	UDBClient.DefColType.COL_CHAR,	user.UdatePassword = now,		Common.GetLength(now),
									"C_MustChgPwd",		UDBClient.DefColType.COL_CHAR,	user.MustChgPwd = c,			Common.GetLength(c)
									);
							}
						}
						#endregion

						#region tEmploye
						// The 11 employee columns are assigned into emp inline, the same way user
						// is handled above.
						strClauseModify = string.Format( "where L_UID = {0}", UID );
						result = SocketManager.UDBClient.dbRecordUpdate( "tEmploye", 11, strClauseModify,
															"C_Office",		UDBClient.DefColType.COL_VCHAR,	emp.Office = d_office,		Common.GetLength(d_office),
															"C_Post",		UDBClient.DefColType.COL_VCHAR,	emp.Post = d_post,			Common.GetLength(d_post),
															"C_Staff",		UDBClient.DefColType.COL_VCHAR,	emp.Staff = d_staff,		Common.GetLength(d_staff),
															"C_Authority",	UDBClient.DefColType.COL_CHAR,	emp.Authority = d_authority,	Common.GetLength(d_authority),
															"C_Work",		UDBClient.DefColType.COL_CHAR,	emp.Work = d_work,			Common.GetLength(d_work),
															"C_Meal",		UDBClient.DefColType.COL_CHAR,	emp.Meal = d_meal,			Common.GetLength(d_meal),
															"C_Money",		UDBClient.DefColType.COL_CHAR,	emp.Money = d_money,		Common.GetLength(d_money),
															"C_Phone",		UDBClient.DefColType.COL_CHAR,	emp.Phone = d_phone,		Common.GetLength(d_phone),
															"C_Email",		UDBClient.DefColType.COL_CHAR,	emp.Email = d_email,		Common.GetLength(d_email),
															"C_Address",	UDBClient.DefColType.COL_CHAR,	emp.Address = d_address,	Common.GetLength(d_address),
															"C_Remark",		UDBClient.DefColType.COL_CHAR,	emp.Remark = d_remark,		Common.GetLength(d_remark)
						);	

						if(result != (int)UDBClient.DefRsp.RSP_OK)
						{
							strErrorMsg = "[U:tEmploye] Fail to Modify Employe";
							ret = false;
						}
						else
						#endregion
						{
						
							#region iUserCard Modify
							// Card rows are replaced as a whole. All rows for the UID are deleted,
							// then one row is written per list entry, so an empty list leaves the
							// user with no cards.
							strClauseModify = string.Format( "where L_UID = {0}", UID );
							result = SocketManager.UDBClient.dbRecordDelete( "iUserCard", strClauseModify );

							if(result != (int)UDBClient.DefRsp.RSP_OK)
							{
								strErrorMsg = "[D:iUserCard] Fail to Modify Employe";
								ret = false;
								goto Skip_SaveTran;
							}
							else
							{
								l = lsbCard.Items.Count;
								for(i = 0; i < l; i++)
								{
									// d_cardnum is overwritten on each pass and ends up holding
									// the last card in the list.
									d_cardnum = lsbCard.Items[i].ToString();
									UserCard tmpUserCard = new UserCard();

									result = SocketManager.UDBClient.dbRecordWrite( "iUserCard", 2,
										"C_CardNum",	UDBClient.DefColType.COL_VCHAR,	tmpUserCard.CardNum = d_cardnum,	Common.GetLength(d_cardnum),
										"L_UID",		UDBClient.DefColType.COL_LONG,	tmpUserCard.ID = UID,				longSize
									);

									if(result != (int)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[FP:iUserCard] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}

								}						

							}
							#endregion
							
							#region iUserFinger Modify
							strClauseModify = string.Format( "where L_UID = {0}", UID );

							// The L_UID read only probes whether a row exists. RSP_OK leads to an
							// update or delete, RSP_NODATA leads to an insert, and any other
							// status leaves the table untouched. The picture, face and iris
							// sections follow the same pattern.
							result = SocketManager.UDBClient.dbRecordRead( "iUserFinger", 1, strClauseModify, "L_UID", UDBClient.DefColType.COL_LONG, dbIdx, longSize, dbLength );
							if(result == (byte)UDBClient.DefRsp.RSP_OK)
							{
								// A non-empty template text replaces the stored one. An empty one
								// removes the fingerprint row.
								if(string.IsNullOrEmpty(d_textfir) == false)
								{
									result = SocketManager.UDBClient.dbRecordUpdate( "iUserFinger", 2, strClauseModify,
										"L_IsWideChar",	UDBClient.DefColType.COL_LONG,	d_iswidechar,	4,
										"B_TextFIR",	UDBClient.DefColType.COL_LVBINARY,	d_textfir,		Common.GetLength(d_textfir)
										);

									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[U:iUserFinger] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
								else
								{
									
									result = SocketManager.UDBClient.dbRecordDelete( "iUserFinger", strClauseModify );
							
									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[D:iUserFinger] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}
							else if(result == (byte)UDBClient.DefRsp.RSP_NODATA)
							{
								// A new fingerprint row is inserted only when there is template
								// text. With none, the user stays without a row.
								if(string.IsNullOrEmpty(d_textfir) == false)
								{
									result = SocketManager.UDBClient.dbRecordWrite( "iUserFinger", 3,
										"L_UID",		UDBClient.DefColType.COL_LONG,	UID,			4,
										"L_IsWideChar",	UDBClient.DefColType.COL_LONG,	d_iswidechar,	4,
										"B_TextFIR",	UDBClient.DefColType.COL_LVBINARY,	d_textfir,		Common.GetLength(d_textfir)
									);

									if(result != (int)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[W:iUserFinger] Fail to Regist Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}
							#endregion
							#region iUserPicture Modify
							strClauseModify = string.Format( "where L_UID = {0}", UID );
							result = SocketManager.UDBClient.dbRecordRead( "iUserPicture", 1, strClauseModify, "L_UID", UDBClient.DefColType.COL_LONG, dbIdx, longSize, dbLength );

							if(result == (byte)UDBClient.DefRsp.RSP_OK)
							{
								// Picture data counts as present only when it is longer than the
								// Picture_header structure. Data that is just a header, or none at
								// all, leads to deleting the stored row.
								if(d_picture != null && l_picture > Marshal.SizeOf(typeof(Picture_header)))
								{
									result = SocketManager.UDBClient.dbRecordUpdate( "iUserPicture", 1, strClauseModify,
										"B_Picture", UDBClient.DefColType.COL_BINARY, (byte[])d_picture.Clone(), l_picture
									);

									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[U:iUserPicture] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
								else
								{
									result = SocketManager.UDBClient.dbRecordDelete( "iUserPicture", strClauseModify );
								}
							}
							else if(result == (byte)UDBClient.DefRsp.RSP_NODATA)
							{
								if(d_picture != null && l_picture > Marshal.SizeOf(typeof(Picture_header)))
								{
									// This insert passes d_picture directly, while the update
									// above passes a copy.
									result = SocketManager.UDBClient.dbRecordWrite( "iUserPicture", 2,
										"L_UID",		UDBClient.DefColType.COL_LONG,	UID,		longSize,
										"B_Picture",	UDBClient.DefColType.COL_BINARY,	d_picture,	l_picture
									);

									if(result != (int)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[W:iUserPicture] Fail to Regist Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}

							#endregion
							
							#region iUserFace
							// Fresh 4-byte buffers are used for this probe, and again for iris.
							dbIdx = new byte[4];
							dbLength = new byte[4];

							strClauseModify = string.Format( "where L_UID = {0}", UID );
							result = SocketManager.UDBClient.dbRecordRead( "iUserFace", 1, strClauseModify, "L_UID", UDBClient.DefColType.COL_LONG, dbIdx, longSize, dbLength );
							if(result == (byte)UDBClient.DefRsp.RSP_OK)
							{
								// A positive face length updates the row, and zero deletes it. The
								// iris section below uses l_iris the same way.
								if(l_faceA > 0)
								{
									result = SocketManager.UDBClient.dbRecordUpdate( "iUserFace", 2, strClauseModify,
										"L_UID",	UDBClient.DefColType.COL_LONG,	UID,		4,
										"B_Face",	UDBClient.DefColType.COL_LVBINARY,	d_faceA,	l_faceA
										);

									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[U:iUserFace] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
								else
								{
									result = SocketManager.UDBClient.dbRecordDelete( "iUserFace", strClauseModify );

									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[D:iUserFace] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}
							else if(result == (byte)UDBClient.DefRsp.RSP_NODATA)
							{
								if(l_faceA > 0)
								{
									result = SocketManager.UDBClient.dbRecordWrite( "iUserFace", 2,
										"L_UID",	UDBClient.DefColType.COL_LONG,	UID,		4,
										"B_Face",	UDBClient.DefColType.COL_LVBINARY,	d_faceA,	l_faceA
										);

									if(result != (int)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[W:iUserFace] Fail to Regist Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}
							#endregion
							#region iUserIris
							dbIdx = new byte[4];
							dbLength = new byte[4];

							strClauseModify = string.Format( "where L_UID = {0}", UID );
							result = SocketManager.UDBClient.dbRecordRead( "iUserIris", 1, strClauseModify, "L_UID", UDBClient.DefColType.COL_LONG, dbIdx, longSize, dbLength );
							if(result == (byte)UDBClient.DefRsp.RSP_OK)
							{
								if(l_iris > 0)
								{
									result = SocketManager.UDBClient.dbRecordUpdate( "iUserIris", 2, strClauseModify,
										"L_UID",	UDBClient.DefColType.COL_LONG,	UID,	4,
										"B_Iris",	UDBClient.DefColType.COL_LVBINARY,	d_iris,	l_iris
										);

									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[U:iUserIris] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
								else
								{
									result = SocketManager.UDBClient.dbRecordDelete( "iUserIris", strClauseModify );

									if(result != (byte)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[D:iUserIris] Fail to Modify Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}
							else if(result == (byte)UDBClient.DefRsp.RSP_NODATA)
							{
								if(l_iris > 0)
								{
									result = SocketManager.UDBClient.dbRecordWrite( "iUserIris", 2,
										"L_UID",	UDBClient.DefColType.COL_LONG,	UID,	4,
										"B_Iris",	UDBClient.DefColType.COL_LVBINARY,	d_iris,	l_iris
										);

									if(result != (int)UDBClient.DefRsp.RSP_OK)
									{
										strErrorMsg = "[W:iUserIris] Fail to Regist Employe";
										ret = false;
										goto Skip_SaveTran;
									}
								}
							}
							#endregion

							#region iUserMobileKey
							// only when no uuid has been issued yet.
							if( chkMobileKey.Checked && d_mobilephone.Length > 0 && Common.GetString( d_uuid ).Length <= 0 )
							{
								// This repeats the leading-zero rule from the duplicate check, so
								// the stored number matches what was looked up.
								if( d_countrycode.Equals( "82" ) && ! d_mobilephone.Substring(0, 1).Equals("0")  )
								{
									d_mobilephone = "0" + d_mobilephone;
								}

								// remove the existing mobile key, then write it again.
								strClauseModify = string.Format( "where L_UID = {0}", UID );
								// The delete's status is replaced by the write's status on the
								// next line, so a missing old row does not stop the write.
								result = SocketManager.UDBClient.dbRecordDelete( "iUserMobileKey", strClauseModify);

								result = SocketManager.UDBClient.dbRecordWrite( "iUserMobileKey", 6,
									"L_UID",			UDBClient.DefColType.COL_LONG,	UID,				longSize,
									"C_MobilePhone",	UDBClient.DefColType.COL_VCHAR,	d_mobilephone,		Common.GetLength( d_mobilephone ),
									"C_CountryCode",	UDBClient.DefColType.COL_VCHAR,	d_countrycode,		Common.GetLength( d_countrycode ),
									"L_KeyType",		UDBClient.DefColType.COL_LONG,	d_mobile_keytype,	longSize,
									"C_ImkeyPeriod",	UDBClient.DefColType.COL_VCHAR,	d_mobile_period,	Common.GetLength( d_mobile_period ),
									"L_NowIssue",		UDBClient.DefColType.COL_LONG,	d_imkeyissue,		longSize
								);

								// Only RSP_ERROR aborts here. Any other status counts as success.
								if( result == (byte)UDBClient.DefRsp.RSP_ERROR )
								{
									strErrorMsg = "[W:iUserMobileKey] Fail to Regist Employe";
									ret = false;
									goto Skip_SaveTran;
								}
							}
							#endregion

							// 관리자 장비 설정 정보.
							if ( d_authority == "****" )
							{
								strClauseModify = string.Format( "where L_UID = {0}", UID );
								// Only RSP_ERROR aborts, so a delete that finds no rows still
								// continues.
								result = SocketManager.UDBClient.dbRecordDelete( "iTerminalAdmin", strClauseModify );
								if(result == (byte)UDBClient.DefRsp.RSP_ERROR)
								{
									strErrorMsg = "[W:iTerminalAdmin] Fail to Regist Employe";
									ret = false;
									goto Skip_SaveTran;
								}
							}

							#region iAdminRestrict
							// Runs only when the server's adminRestrict setting is 1. The rows are
							// replaced as a whole: a raw delete, then one row per entry in
							// lstUseAG.
							if(SystemConfig.ServerConfig.Gerneral.adminRestrict == 1)
							{
								string sqlQuery = string.Format("delete from iAdminRestrict where l_uid = {0}", UID);
								result = SocketManager.UDBClient.dbExecuteQuery(sqlQuery);
								if(result != (int)UDBClient.DefRsp.RSP_OK)
								{
									// There is no goto here, but nothing follows in these nested
									// blocks, so control still reaches Skip_SaveTran with ret
									// false.
									strErrorMsg = "[D:iAdminRestrict] Fail to Regist Employe.!!!";
									ret = false;
								}
								else
								{
									foreach( var d in lstUseAG )
									{
										result = SocketManager.UDBClient.dbRecordWrite( "iAdminRestrict", 2,
											"L_UID",			UDBClient.DefColType.COL_LONG,	UID,	4,
											"C_AccessGroup",	UDBClient.DefColType.COL_CHAR,	d.Code,	Common.GetLength( d.Code )
											);

										if(result != (int)UDBClient.DefRsp.RSP_OK)
										{
											strErrorMsg = "[W:iAdminRestrict] Fail to Regist Employe.!!!";
											ret = false;
											// break leaves the remaining groups unwritten, and the
											// false ret then rolls back everything written so far.
											break;
										}
									}
								}
							}
							#endregion
						}
					}
					#endregion

// The single decision point. It is reached by falling through after the last section or by any
// goto above.
Skip_SaveTran:
					if ( ret )
					{
						// Commit is tried only when every section kept ret true.
						result = SocketManager.UDBClient.dbExecuteTransact( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_COMMIT );
						// A failed commit is rolled back and reported before the caches, history and
						// broadcast below.
						if(result != (int)UDBClient.DefRsp.RSP_OK)
						{
							SocketManager.UDBClient.dbExecuteTransact( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK );
							SocketManager.UDBClient.dbSetTransactMode( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON );
							log.Error( "[Commit] Fail to Modify Employe" );
							MessageBoxEx.Show( "[Commit] Fail to Modify Employe" );
							return false;
						}
						result = SocketManager.UDBClient.dbSetTransactMode( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON );
						// At this point the data is committed, so a failed mode switch returning
						// false skips the history, cache and broadcast steps, not the save itself.
						if(result != (int)UDBClient.DefRsp.RSP_OK)
						{
							MessageBoxEx.Show( "[SetTransact On] Fail to Modify Employe" );
							return false;
						}
						int iBefore = (int)STATUS.BEFORE_DATA;
						// Saves a user history entry with the logged-on name and
						// STATUS.BEFORE_DATA.
						SaveHistoyUser( SystemConfig.LogonInfo.sName, iBefore );

						// Example: UID 42 with uidCipher 8 is logged as 00000042.
						m_dbFunc.DBSaveAuditServerLog( SystemConfig.LogonInfo.uid, LOG.SECTION_EMPLOYEE, LOG.DETAIL_INFOMATION, LOG.PROC_MODIFY, UID.ToString().PadLeft( SystemConfig.ServerConfig.uidCipher, '0' ), "" );
						// The pause differs by database type, 500 ms for dbType 1 (Access) and 100 ms
						// otherwise. It sits between the commit and the cache updates and client
						// broadcast below.
						if ( SocketManager.UDBClient.dbType == (byte)UDBClient.DefDB.DB_ACCESS )
						{
							Thread.Sleep(500);
						}
						else
						{
							Thread.Sleep(100);
						}

						// Replaces the cached entries with the objects filled in during the
						// writes, so the caches hold what was committed.
						SystemConfig.UserInfo.Update(user); 
						SystemConfig.EmployeeInfo.Update(emp);

						// onUpdate is optional and is raised only when a handler is attached.
						if(onUpdate != null)
							onUpdate(JOB.MODIFY, UID);

						// notify clients of the changed user data.
						CHANGED_USERDATA_PROPERTY_1 prop = new CHANGED_USERDATA_PROPERTY_1();
						// Only the fingerprint and RFID change flags are sent. The second property
						// set goes out empty.
						prop.finger = m_ChangedFinger;
						prop.rfid = m_ChangedRFID;

						m_socFunc.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, UID, prop, new CHANGED_USERDATA_PROPERTY_2()); 

						// The flags are cleared after the broadcast so a later save does not
						// report the same changes again.
						m_ChangedFinger = false;
						m_ChangedRFID = false;

						// Re-queues the auto-download removed before the transaction, using the
						// committed access group and office.
						m_dbFunc.InsertAutoDownList( JOB.JOB_USER, JOB.MODIFY, UID, d_accessgroup, d_office );
						MessageBoxEx.Show( MultiLanguage.GetText( MultiLanUnique.MLU_modify_complete ) );						
					}
					else
					{
						// The rollback branch discards every write since autocommit was switched
						// off, restores autocommit, and shows the error message recorded by the
						// step that failed.
						SocketManager.UDBClient.dbExecuteTransact( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK );
						SocketManager.UDBClient.dbSetTransactMode( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON );
						log.Error( strErrorMsg );
						MessageBoxEx.Show( strErrorMsg );
					}
				}
				catch(Exception exception)
				{
					// Any exception inside the try, including one from a write call, rolls back
					// and restores autocommit in the same way as the failure branch.
					SocketManager.UDBClient.dbExecuteTransact( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_ROLLBACK );
					SocketManager.UDBClient.dbSetTransactMode( (byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON );
					log.Error( "[R:tUser] Fail to Modify Employe", exception, new StackTrace() );
					MessageBoxEx.Show( "[R:tUser] Fail to Modify Employe" );
					return false;
				}
				#endregion
				// True after a commit and the follow-up steps, false after the rollback branch.
				return ret;
			}
			#endregion
			// Reached when the ID lookup returns a status other than RSP_OK or RSP_NODATA. Nothing
			// has been written at this point.
			log.Error( "[R:tUser] Fail to Modify Employe" );
			return false;
		}
    }
}
