/*
 * Runs a WinForms search dialog that finds users by ID, name, unique key, card number or a live
 * fingerprint, and reports the chosen user to its owner through events. The user picks a mode in
 * cbbClass and types or reads a value into cbbFind. Find then scans SystemConfig.UserInfo, the
 * card records or the fingerprint index, passes each hit through onFind, and lists the accepted
 * hits in lsvFind. ReadCardSerial fills cbbFind from a card on the reader, using settings from the
 * iCardInfo and iCardLayout tables, and the user then runs Find. Clicking a row turns the padded
 * ID back into an int and raises onClick or onDoubleClick. Recent search strings are kept in
 * config\FindUsrLatestFindStr.dat, which is loaded when the form loads and rewritten after each
 * search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using UNIONCOMM.SDK.UCBioBSP;
using System.IO;
using dravalix.common.file_IO;


namespace dravalix.presentation.view
{
	public class FindUserFm : BasicStyle3Fm
	{
		/// <summary>
		/// Handlers receive the user ID parsed from the first list column; both click handlers here
		/// pass 0 as the page.
		/// </summary>
		public delegate void FindUserDelegate(int id, int page);
		public delegate bool SearchUserDelegate(int id);

		/// <summary>
		/// Optional filter: Find calls it with each matching user's ID and lists the user only if
		/// it returns true; with no handler attached, every match is listed.
		/// </summary>
		public event SearchUserDelegate onFind = null;

		/// <summary>
		/// Raised with the ID of the first selected row on a single click; onDoubleClick is the
		/// same for a double click.
		/// </summary>
		public event FindUserDelegate onClick = null;
		public event FindUserDelegate onDoubleClick = null;

		/// <summary>
		/// type is a USER_TYPE value. For guests the blacklist filter passed to GetUsers becomes
		/// BlackType.Use, otherwise it stays 0. row is stored as the page row count.
		/// </summary>
		public FindUserFm(int type, int row = 0)
		{
			InitializeComponent();

			if (type == USER_TYPE.GUEST)
			{
				m_nBlacklist = (int)(dravalix.datamodel.BlackType.Use);
			}
			m_nUserType = type;
			this.m_PageRowCount = row;

		}

		/// <summary>
		/// The order of the cbbClass items defines the search modes by index (0 ID, 1 name, 2
		/// unique key, 3 card, 4 fingerprint), and cbbClass_SelectedIndexChanged and Find both rely
		/// on that order.
		/// </summary>
		public override void InitControlText()
		{
			base.InitControlText();

			this.Text = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_TITLE);

			this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_MSG);

			this.btnReadCard.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_READCARD);
			this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CLOSE);

			lblFindContents.Text = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_FINDCONTENT);

			grbOption.Text = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_OPTION);
			chkUpperLopper.Text = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_CASESENSITIVE);
			chkFullChar.Text = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_FULLMATCH);

			col_id.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_ID);
			col_name.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME);
			col_unique.Text = MultiLanguage.GetText(MultiLanUnique.INFO_USERID);
			col_card.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CARD);
			col_type.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_USER_TYPE );
			
			cbbClass.Items.Clear();
			cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.COMMON_ID));
			cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.COMMON_NAME));
			cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.INFO_USERID));
			cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.INFO_CARD));

			// The fingerprint item is added only when FindUserByFP is 1, so index 4 can be
			// selected only then.
			if (SystemConfig.ServerConfig.FingerPrint.FindUserByFP == 1)
			{
				cbbClass.Items.Add(MultiLanguage.GetText(MultiLanUnique.INFO_FINGERPRINT));
			}



		}

		/// <summary>
		/// Gives the custom buttons the form font once the base font setup is done.
		/// </summary>
		public override void InitFont()
		{
			base.InitFont();

			this.btnFind.Font = this.Font;

			this.btnReadCard.Font = this.Font;
			this.btnClose.Font = this.Font;
		}

		/// <summary>
		/// Setting index 1 fires SelectedIndexChanged, so the form opens in name search. The
		/// history file holds comma-separated strings and empty pieces are skipped, so the "a,b,"
		/// that Find writes yields the two items a and b.
		/// </summary>
		private void FindUserFm_Load(object sender, EventArgs e)
		{
			cbbClass.SelectedIndex = 1;

			FileManager fileManager = new FileManager();
			string text = fileManager.ReadToEnd(string.Format("{0}\\config\\FindUsrLatestFindStr.dat", dravalix.common.Global.StartupPath));
			if (!string.IsNullOrEmpty(text))
			{
				string[] texts = text.Split(new char[] { ',' });
				for (int i = 0; i < texts.Length; i++)
				{
					if (string.IsNullOrEmpty(texts[i]) == false)
					{
						cbbFind.Items.Add(texts[i]);
					}
				}
			}
		}

		/// <summary>
		/// Each mode change clears the results and resets the button state. Only card mode shows
		/// btnReadCard and widens the card column to 100 pixels. Fingerprint mode disables the text
		/// box because its input comes from the scanner.
		/// </summary>
		private void cbbClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			cbbFind.Enabled = true;
			lsvFind.Items.Clear();

			this.btnReadCard.Visible = false;

			if (cbbClass.SelectedIndex == 0)  // #유저 ID #Find from User Id
			{
				btnFind.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND); //#찾기
				col_card.Width = 0;
			}
			else if (cbbClass.SelectedIndex == 1)  // #유저 이름 #Find from User Name
			{
				btnFind.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND); //#찾기;
				col_card.Width = 0;
			}
			else if (cbbClass.SelectedIndex == 2)  // #유저 고유번호 #Find from User Uid
			{
				btnFind.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND); //#찾기;
				col_card.Width = 0;
			}
			else if (cbbClass.SelectedIndex == 3)  // #카드 #Find from Card
			{
				btnFind.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_FIND); // #찾기;
				col_card.Width = 100;
				this.btnReadCard.Visible = true;
			}
			else if (cbbClass.SelectedIndex == 4)  // #본인지 #USER FP
			{
				cbbFind.Enabled = false;

				btnFind.Text = MultiLanguage.GetText(MultiLanUnique.USERSEARCH_CHECKFP); // #본인지 확인하기;
				col_card.Width = 0;
			}
		}

		private int GetPage(int idx)
		{
			int nPage = idx / m_PageRowCount;
			if (idx % m_PageRowCount > 0)
			{
				++nPage;
			}
			return nPage;
		}

		/// <summary>
		/// Branches on cbbClass.SelectedIndex. Modes 0 to 2 need text and return before touching
		/// history when the box is empty. Card and fingerprint modes continue, so the not-found
		/// message and the history save still run for them.
		/// </summary>
		private void Find()
		{
			lsvFind.Items.Clear();

			if (String.IsNullOrEmpty(cbbFind.Text) && cbbClass.SelectedIndex != 3 && cbbClass.SelectedIndex != 4)
			{
				return;
			}

			int nIdx = 1;
			if (cbbClass.SelectedIndex == 0)  // #유저 ID #Find from User Id
			{
				bool bMatch = false;
				// IDs are matched as unpadded decimal text. With full match, "42" finds ID 42 but
				// "000042" does not; without it, "4" finds 4, 14 and 42.
				foreach (dravalix.datamodel.User user in SystemConfig.UserInfo.GetUsers(m_nUserType, this.m_nBlacklist, 0))
				{
					bMatch = false;
					if (chkFullChar.Checked)
					{
						Int32 uid = user.ID;
						if (uid.ToString() == cbbFind.Text)
						{
							bMatch = true;
						}
					}
					else
					{
						Int32 uid = user.ID;
						if (uid.ToString().Contains(cbbFind.Text) == true)
						{
							bMatch = true;
						}
					}

					if (bMatch == true)
					{
						bool bVisible = true;
						if (onFind != null)
						{
							bVisible = onFind(user.ID);
						}

						if (bVisible == true)
						{

							// The first column shows the ID zero-padded to uidCipher digits, e.g.
							// 42 with uidCipher 6 becomes 000042, which the click handlers convert
							// back to 42. Sub-items follow the column order name, unique, type.
							ListViewItem item
								= new ListViewItem(Convert.ToString(user.ID).PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
							item.SubItems.Add(user.Name);
							item.SubItems.Add(user.Unique);
							item.SubItems.Add(user.Type == USER_TYPE.ADMIN ? MultiLanguage.GetText(MultiLanUnique.USER_ADMIN) : MultiLanguage.GetText(MultiLanUnique.USER_USER));					

							lsvFind.Items.Add(item);
						}
					}
					++nIdx;
				}
			}
			else if (cbbClass.SelectedIndex == 1)  // #유저 이름 #Find from User Name
			{
				bool bMatch = false;
				foreach (dravalix.datamodel.User user in SystemConfig.UserInfo.GetUsers(m_nUserType, this.m_nBlacklist, 0))
				{
					String strUserName = user.Name;
					String strFindWord = cbbFind.Text;
					// With the case option unchecked, both sides are upper-cased, so "kim" matches
					// "Kim"; with it checked, the text is compared as typed.
					if (chkUpperLopper.Checked == false)
					{
						strUserName = strUserName.ToUpper();
						strFindWord = strFindWord.ToUpper();
					}

					bMatch = false;
					if (chkFullChar.Checked)
					{
						if (strUserName == strFindWord)
						{
							bMatch = true;
						}
					}
					else
					{
						if (strUserName.Contains(strFindWord))
						{
							bMatch = true;
						}
					}

					if (bMatch)
					{
						bool bVisible = true;
						if (onFind != null)
						{
							bVisible = onFind(user.ID);
						}
						
						if (bVisible == true)
						{
							ListViewItem item
								= new ListViewItem(Convert.ToString(user.ID).PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
							item.SubItems.Add(user.Name);
							item.SubItems.Add(user.Unique);
							item.SubItems.Add(user.Type == USER_TYPE.ADMIN ? MultiLanguage.GetText(MultiLanUnique.USER_ADMIN) : MultiLanguage.GetText(MultiLanUnique.USER_USER));

							lsvFind.Items.Add(item);
						}
					}
					++nIdx;
				}
			}
			else if (cbbClass.SelectedIndex == 2)  // #유저 고유번호 #Find from User Uid
			{
				bool bMatch = false;
				foreach (User user in SystemConfig.UserInfo.GetUsers(m_nUserType, this.m_nBlacklist, 0))
				{
					// Same case and full-match rules as the name search, applied to the unique
					// key.
					String strUserUniqueKey = user.Unique;
					String strFindWord = cbbFind.Text;
					if (chkUpperLopper.Checked == false)
					{
						strUserUniqueKey = strUserUniqueKey.ToUpper();
						strFindWord = strFindWord.ToUpper();
					}

					bMatch = false;
					if (chkFullChar.Checked)
					{
						if (strUserUniqueKey == strFindWord)
						{
							bMatch = true;
						}
					}
					else
					{
						if (strUserUniqueKey.Contains(strFindWord))
						{
							bMatch = true;
						}
					}

					if (bMatch)
					{
						bool bVisible = true;
						if (onFind != null)
						{
							bVisible = onFind(user.ID);
						}

						if (bVisible == true)
						{
							ListViewItem item
								= new ListViewItem(Convert.ToString(user.ID).PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
							item.SubItems.Add(user.Name);
							item.SubItems.Add(user.Unique);
							item.SubItems.Add(user.Type == USER_TYPE.ADMIN ? MultiLanguage.GetText(MultiLanUnique.USER_ADMIN) : MultiLanguage.GetText(MultiLanUnique.USER_USER));
		
							lsvFind.Items.Add(item);
						}
					}
					++nIdx;
				}
			}
			else if (cbbClass.SelectedIndex == 3)  // #카드 #Find from Card
			{
				// Card search needs text; with an empty box nothing is listed and the not-found
				// message follows.
				if (String.IsNullOrEmpty(cbbFind.Text) == false)
				{
					FindCardUser();
				}
			}
			else if (cbbClass.SelectedIndex == 4)  // #본인지 #USER FP 
			{
				try
				{

					// Each fingerprint search opens the scanner itself. The finally block closes
					// it again, including after the early return on an open error.
					uint nRtn = dravalix.common.Global.ucBioAPI.OpenDevice((short)(UCBioAPI.Type.DEVICE_ID.AUTO));
					if (nRtn != UCBioAPI.Error.NONE)
					{
						MessageBoxEx.Show(String.Format("{0} (Error : 0x{1:x})",
										MultiLanguage.GetText(MultiLanUnique.COMMON_FPSCANNER_ERROR), nRtn));
						return;
					}

					// Writes 5 into the shared config level just before Identify reads it as the
					// match level.
					SystemConfig.ServerConfig.FingerPrint.levelSameFp = 5;

					UCBioAPI.Type.HFIR hCapturedFIR;
					// Captures one finger with the default timeout. A timeout gets its own
					// message; other failures get the hex error text.
					nRtn = dravalix.common.Global.ucBioAPI.Capture(UCBioAPI.Type.FIR_PURPOSE.VERIFY, out hCapturedFIR, (int)(UCBioAPI.Type.TIMEOUT.DEFAULT), null, null);
					if (nRtn == UCBioAPI.Error.NONE)
					{
						UCBioAPI.FastSearch.CALLBACK_INFO_0 cBack = new UCBioAPI.FastSearch.CALLBACK_INFO_0();
						UCBioAPI.FastSearch.FP_INFO fpInfoResult;
						// Searches the FastSearch index for the captured print; on success
						// fpInfoResult.ID is looked up as a user ID. A failed identify lists
						// nothing and falls through to the not-found message.
						nRtn = dravalix.common.Global.BioAPI_fastSearch.Identify(hCapturedFIR, (uint)(SystemConfig.ServerConfig.FingerPrint.levelSameFp), out fpInfoResult, cBack);
						if (nRtn == UCBioAPI.Error.NONE)
						{
							dravalix.datamodel.User user = SystemConfig.UserInfo.GetUser((int)fpInfoResult.ID);
							// Unlike the text modes, a fingerprint match is listed only if the
							// user's type equals the type this form was opened for.
							if (this.m_nUserType == user.Type)
							{
								bool bVisible = true;
								if (onFind != null)
								{
									bVisible = onFind(user.ID);
								}

								if (bVisible == true)
								{
									ListViewItem item
									 = new ListViewItem(Convert.ToString(user.ID).PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
									item.SubItems.Add(user.Name);
									item.SubItems.Add(user.Unique);
									item.SubItems.Add(user.Type == USER_TYPE.ADMIN ? MultiLanguage.GetText(MultiLanUnique.USER_ADMIN) : MultiLanguage.GetText(MultiLanUnique.USER_USER));
									lsvFind.Items.Add(item);
								}
							}
						}
					}
					else
					{
						if (nRtn == (int)UCBioAPI.Error.UCBSP_RV_TIMEOUT)
						{
							MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_FPSCAN_TIMEOUT));
						}
						else
						{
							BSPErrorMsg("Failed to identify FastSearch !", nRtn);
						}
					}

				}
				catch (Exception ex)
				{
					MessageBoxEx.Show(ex.Message);
				}
				finally
				{
					dravalix.common.Global.ucBioAPI.CloseDevice((short)(UCBioAPI.Type.DEVICE_ID.AUTO));
				}
			}

			// Runs for every mode after the search, including card mode with an empty box.
			if (lsvFind.Items.Count <= 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.INFO_USE_NOT_FOUNT));

			}

			//#찾기 문자열 내역 저장 및 관리
			if (cbbFind.Items.Contains(cbbFind.Text) == false && string.IsNullOrEmpty(cbbFind.Text) == false)
			{
				// New non-empty strings go to the top of the history; a string already in the list
				// is not added again.
				cbbFind.Items.Insert(0, cbbFind.Text);
			}

			dravalix.common.file_IO.FileManager fileManager = new dravalix.common.file_IO.FileManager();

			string text = "";
			// The loop breaks once i exceeds 10, so at most 11 entries are saved, each followed by
			// a comma: items a and b are written as "a,b,".
			for (int i = 0; i < cbbFind.Items.Count; i++)
			{
				if (i > 10)
					break;
				text += cbbFind.Items[i];
				text += ",";
			}


			// FileMode.Create replaces the previous history file.
			fileManager.Write(string.Format("{0}\\config\\FindUsrLatestFindStr.dat", dravalix.common.Global.StartupPath), text, System.IO.FileMode.Create);
		}

		/// <summary>
		/// Any exception from Find is shown in a message box instead of leaving the handler.
		/// </summary>
		private void btnFind_Click(object sender, EventArgs e)
		{
			try
			{
				Find();
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(ex.Message);
			}
		}


		private void btnReadCard_Click(object sender, EventArgs e)
		{
			// Only fills cbbFind with the card number; the user runs Find afterwards.
			ReadCardSerial();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Loads every card record through DBFunction and matches CardNum against the search text
		/// using the full-match option. Each matching card adds a row with its owner's details plus
		/// the card number in the card column, so a user with two matching cards appears twice.
		/// </summary>
		private void FindCardUser()
		{

			lsvFind.Items.Clear();

			bool bMatch = false;
			dravalix.socket.DBFunction dbFunction = new dravalix.socket.DBFunction();
			dravalix.datamodel.UserCards UserCards = dbFunction.GetUserCards();
			foreach (dravalix.datamodel.UserCard userCard in UserCards.GetUserCards())
			{
				String strCard = userCard.CardNum;
				String strFindWord = cbbFind.Text;
				// Only the search word is upper-cased when the case option is off; CardNum is
				// compared as stored.
				if (chkUpperLopper.Checked == false)
				{
					strFindWord = strFindWord.ToUpper();
				}

				bMatch = false;
				if (chkFullChar.Checked)
				{
					if (strCard == strFindWord)
					{
						bMatch = true;
					}
				}
				else
				{
					if (strCard.Contains(strFindWord))
					{
						bMatch = true;
					}
				}

				if (bMatch)
				{

					// The card record's ID is looked up as a user ID.
					dravalix.datamodel.User user = SystemConfig.UserInfo.GetUser(userCard.ID);
					bool bVisible = true;
					if (onFind != null)
					{
						bVisible = onFind(user.ID);
					}

					if (bVisible == true)
					{
						ListViewItem item 
							= new ListViewItem(Convert.ToString(user.ID).PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
						item.SubItems.Add(user.Name);
						item.SubItems.Add(user.Unique);
						item.SubItems.Add(user.Type == USER_TYPE.ADMIN ? MultiLanguage.GetText(MultiLanUnique.USER_ADMIN) : MultiLanguage.GetText(MultiLanUnique.USER_USER));
						item.SubItems.Add(strCard);

						lsvFind.Items.Add(item);

						
					}
				}
			}
		}

		/// <summary>
		/// Reads the reader settings from one iCardInfo record and opens the device. It then fills
		/// cbbFind with the card number, either by reading EM layout blocks or by decoding the card
		/// serial.
		/// </summary>
		private void ReadCardSerial()
		{
			Byte[] byRfidCardSizeData = new byte[4];
			Byte[] byRfidCardTypeData = new byte[4];
			Byte[] byRfidReadTypeData = new byte[4];
			Byte[] byRfidTemplateSizeData = new byte[4];
			Byte[] byRfidTemplateCountData = new byte[4];
			Byte[] byRfidAuthkeyTypeData = new byte[4];

			Int32 _nRfidCardSize = 0;
			Int32 _nRfidCardType = 0;
			Int32 _nRfidReadType = 0;
			Int32 _nRfidTemplateSize = 0;
			Int32 _nRfidTemplateCount = 0;
			Int32 _nRfidAuthkeyType = 0;

			// Each COL_LONG column arrives as 4 bytes and is decoded with BitConverter.ToInt32
			// below.
			byte queryRet
				= SocketManager.UDBClient.dbRecordRead(
													 "iCardInfo"
													 , 5
													 , ""
													 , "L_CardSize", dravalix.socket.client.UDBClient.DefColType.COL_LONG, byRfidCardSizeData, 4, byRfidAuthkeyTypeData
													 , "L_CardType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, byRfidCardTypeData, 4, byRfidAuthkeyTypeData
													 , "L_ReadType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, byRfidReadTypeData, 4, byRfidAuthkeyTypeData
													 , "L_TemplateSize", dravalix.socket.client.UDBClient.DefColType.COL_LONG, byRfidTemplateSizeData, 4, byRfidAuthkeyTypeData
													 , "L_TemplateCount", dravalix.socket.client.UDBClient.DefColType.COL_LONG, byRfidTemplateCountData, 4, byRfidAuthkeyTypeData);

			if (queryRet == (byte)(dravalix.socket.client.UDBClient.DefRsp.RSP_OK) )
			{				
				_nRfidCardSize = System.BitConverter.ToInt32(byRfidCardSizeData, 0);
				_nRfidCardType = System.BitConverter.ToInt32(byRfidCardTypeData, 0);
				_nRfidReadType = System.BitConverter.ToInt32(byRfidReadTypeData, 0);
				_nRfidTemplateSize = System.BitConverter.ToInt32(byRfidTemplateSizeData, 0);
				_nRfidTemplateCount = System.BitConverter.ToInt32(byRfidTemplateCountData, 0);
				_nRfidAuthkeyType = System.BitConverter.ToInt32(byRfidTemplateSizeData, 0);

				// Card type 1 or read type 2 resets the key type to 0, which hands the choice to
				// the device-based defaults in the serial branch.
				if (_nRfidCardType == 1)
				{
					_nRfidAuthkeyType = 0;
				}
				else if (_nRfidReadType == 2)
				{
					_nRfidAuthkeyType = 0;
				}

			}
			else if (queryRet == (byte)(dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR))
			{
				// RSP_ERROR still continues, with key type 0 and the other settings left at 0; any
				// other response shows a message and stops.
				_nRfidAuthkeyType = 0;
			}
			else
			{
				MessageBoxEx.Show("[R:iCardInfo] Fail to Read Card");
				return;
			}

			uint nRtn = 0;
			UInt32 nDevCount = 0;
			short[] idArray;
			UCBioAPI.Type.DEVICE_INFO_EX[] pInfoEx;
			short deviceId = 0;
			// Only the first enumerated device id is kept, and it picks the default decoding
			// later. With no devices it stays 0.
			nRtn = dravalix.common.Global.ucBioAPI.EnumerateDevice(out nDevCount, out idArray, out pInfoEx);
			if (nRtn == UCBioAPI.Error.NONE)
			{
				if (nDevCount > 0)
				{
					for (int i = 0; (i < nDevCount); ++i)
					{
						deviceId = idArray[i];
						break;
					}
				}
			}
			else
			{
				BSPErrorMsg(MultiLanguage.GetText(MultiLanUnique.COMMON_FPSCANNER_ERROR), nRtn);
				return;
			}

			try
			{
				nRtn = dravalix.common.Global.ucBioAPI.OpenDevice((short)(UCBioAPI.Type.DEVICE_ID.AUTO));
				if (nRtn != UCBioAPI.Error.NONE)
				{
					BSPErrorMsg(MultiLanguage.GetText(MultiLanUnique.COMMON_FPSCANNER_ERROR), nRtn);
					return;
				}

				// Refresh paints "Reading..." before the blocking read; the text is then cleared
				// so the read results can be appended.
				cbbFind.Text = ("Reading...");
				cbbFind.Refresh();
				cbbFind.Text = "";

				UCBioAPI.SmartCard smcCardReader = new UCBioAPI.SmartCard(dravalix.common.Global.ucBioAPI);

				// Card type 0 with read type 1 reads the data blocks described by iCardLayout;
				// every other combination decodes the card serial.
				if (_nRfidCardType == 0 && _nRfidReadType == 1)
				{
					#region #EM
					//#Em
					nRtn = smcCardReader.RFPowerOn();
					if (nRtn != UCBioAPI.Error.NONE)
					{
						BSPErrorMsg("Failed to ready Card Reader.!", nRtn);
						cbbFind.Text = "Read Error. !!!";
						cbbFind.Refresh();
						return;
					}

					Byte[] sector_EM = new byte[4];
					Byte[] sectorLen_EM = new byte[4];
					Byte[] block_EM = new byte[4];
					Byte[] blockLen_EM = new byte[4];
					Byte[] start_EM = new byte[4];
					Byte[] startLen_EM = new byte[4];
					Byte[] length_EM = new byte[4];
					Byte[] lengthLen_EM = new byte[4];
					Byte[] KeyType_EM = new byte[4];
					Byte[] KeyTypeLen_EM = new byte[4];
					Byte[] ba6_EM = new byte[20];
					Byte[] tmp_len_EM = new byte[4];
					Byte[] ba12_EM = new byte[20];

					Byte[] _pData = new byte[32];

					try
					{
						// Fetches the layout rows ordered by L_Index; each row gives a sector, a
						// block, a key and the slice of the block to use.
						queryRet = SocketManager.UDBClient.dbFetchRead(
						 "iCardLayout"
						 , 6
						 , "order by L_Index"
						 , "L_Sector", dravalix.socket.client.UDBClient.DefColType.COL_LONG, sector_EM, sector_EM.Length, sectorLen_EM
						 , "L_Block", dravalix.socket.client.UDBClient.DefColType.COL_LONG, block_EM, block_EM.Length, blockLen_EM
						 , "L_Start", dravalix.socket.client.UDBClient.DefColType.COL_LONG, start_EM, start_EM.Length, startLen_EM
						 , "L_Length", dravalix.socket.client.UDBClient.DefColType.COL_LONG, length_EM, length_EM.Length, lengthLen_EM
						 , "L_KeyType", dravalix.socket.client.UDBClient.DefColType.COL_LONG, KeyType_EM, KeyType_EM.Length, KeyTypeLen_EM
						 , "C_KeyValue", dravalix.socket.client.UDBClient.DefColType.COL_CHAR, ba6_EM, ba6_EM.Length, tmp_len_EM);


						// One row is processed per dbFetchGet while fetches return RSP_OK. The
						// slices are appended in L_Index order, e.g. rows giving "1234" and "5678"
						// produce 12345678.
						while (queryRet == (byte)(dravalix.socket.client.UDBClient.DefRsp.RSP_OK))
						{
							queryRet = SocketManager.UDBClient.dbFetchGet();
							if (queryRet == (byte)(dravalix.socket.client.UDBClient.DefRsp.RSP_OK))
							{
								int _sector = BitConverter.ToInt32(sector_EM, 0);
								int _block = BitConverter.ToInt32(block_EM, 0);
								int _start = BitConverter.ToInt32(start_EM, 0);
								int _length = BitConverter.ToInt32(length_EM, 0);
								int _keytype = BitConverter.ToInt32(KeyType_EM, 0);
								int _key = BitConverter.ToInt32(ba6_EM, 0);

								// The key text from C_KeyValue is converted into ba12_EM, which
								// ReadBlock takes as the key.
								Common.StrToHex(ba6_EM, ref ba12_EM, 12);

								nRtn = smcCardReader.ReadBlock((byte)_sector, (byte)_block, out _pData, ba12_EM, UCBioAPI.SmartCard.AUTH_MODE.A, UCBioAPI.SmartCard.LED_MODE.GREEN_ON);

								if (nRtn == UCBioAPI.Error.NONE)
								{
									String sData = "";
									// Takes _length bytes of the block, starting at offset _start,
									// as text.
									sData = dravalix.common.Common.GetString(_pData, _start, _length);
									cbbFind.Text += sData;

								}
								else
								{
									// A failed block read clears the text gathered so far; later
									// rows can still append to it.
									BSPErrorMsg("Failed to get Card Data!!!", nRtn);
									cbbFind.Text = "";

								}
							}
						}

						if (queryRet == (byte)(dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA))
						{
							MessageBoxEx.Show("[FR:iCardLayout] Fail to Read Card");
							cbbFind.Text = "Read Error. !!!";
						}
					}
					finally
					{
						// dbFetchEnd runs in finally, so the fetch is closed even if a block read
						// throws.
						queryRet = SocketManager.UDBClient.dbFetchEnd();
					}


					smcCardReader.RFPowerOff();
					#endregion
				}
				else
				{
					#region #SN
					Byte[] byData = new byte[24];
					Byte byCardKeyLength = 0;  //#백번카드 고유번호 size

					// ReadSerial fills byData with the card serial.
					nRtn = smcCardReader.ReadSerial(out byData);
					if (nRtn == UCBioAPI.Error.NONE)
					{
						#region #Initialize Select Type
						// When the key type is 0, devices 19, 25 and 31 default to FINFORM
						// decoding and all others to ASCII; a non-zero key type from iCardInfo is
						// kept.
						if (deviceId == 19 || deviceId == 25 || deviceId == 31)
						{
							if (_nRfidAuthkeyType == 0)
							{
								_nRfidAuthkeyType = (int)(RFIDCARDTYPE.CARD_READTYPE_FINFORM);
							}
						}
						else if (_nRfidAuthkeyType == 0)
						{
							_nRfidAuthkeyType = (int)(RFIDCARDTYPE.CARD_READTYPE_ASCII);
						}

						// ASCII: HexToStr turns the bytes into text. When TotalSerialByteNum is
						// above 0, only the bytes at the GetByteIndex positions are used, in that
						// order.
						if (_nRfidAuthkeyType == 1)
						{
							Byte[] readAscii = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
																				, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
																				, 0x00, 0x00, 0x00, 0x00 };

							if (SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum > 0)
							{
								Byte[] readByte = new Byte[24];
								for (int i = 0; i < dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum; i++)
								{
									readByte[i] = byData[dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.GetByteIndex()[i]];
								}

								Common.HexToStr(readAscii, readByte, dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum);
							}
							else
							{
								Common.HexToStr(readAscii, byData, (byte)(byData.Length));
								byCardKeyLength = (byte)(byData.Length);

							}

							cbbFind.Text = dravalix.common.Common.GetString(readAscii, 0, 24);
						}
						else if (_nRfidAuthkeyType == (int)(RFIDCARDTYPE.CARD_READTYPE_HEXA))
						{
							Byte[] readHexa = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
																						, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
																						, 0x00, 0x00, 0x00, 0x00 };

							// HEXA with a serial format: the selected bytes become a number shown
							// as ten digits, e.g. 1234 is shown as 0000001234.
							if (SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum > 0)
							{
								int i = 0;
								for (i = 0; i < dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum; i++)
								{
									readHexa[i] = byData[dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.GetByteIndex()[i]];
								}

								int nCardNo = Common.HexToVal(readHexa, dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum);
								cbbFind.Text = String.Format("{0:D10}", nCardNo);
							}
							else
							{
								// Without a format, only the last four bytes are used; a 24-byte
								// serial gives nStartPos 20 and a length of 4.
								int nStartPos = 0;
								byCardKeyLength = (byte)(byData.Length);
								if (byCardKeyLength > 4)
								{
									nStartPos = byCardKeyLength - 4;
									byCardKeyLength = 4;
								}


								int nCardNo = dravalix.common.Common.HexToVal(byData, nStartPos, byCardKeyLength);
								cbbFind.Text = String.Format("{0:D10}", nCardNo);
							}
						}
						else if (_nRfidAuthkeyType == (int)(RFIDCARDTYPE.CARD_READTYPE_FINFORM))
						{
							UInt16 facilityCodeOfCard = 0;

							// FINFORM prints byte 2 as three digits, then bytes 3 and 4 (high byte
							// first) as five digits. For example, bytes 12, 0x01 and 0x02 give 258
							// and the text 01200258.
							if (SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum > 0)
							{
								Byte[] readByte = new Byte[24];
								for (int i = 0; i < dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.TotalSerialByteNum; i++)
								{
									readByte[i] = byData[dravalix.datamodel.SystemConfig.RemoteConfig.CardSerialFormat.GetByteIndex()[i]];
								}

								facilityCodeOfCard = readByte[3];
								facilityCodeOfCard = (UInt16)((facilityCodeOfCard << 8) | readByte[4]);

								cbbFind.Text = String.Format("{0:d3}{1:d5}", readByte[2], facilityCodeOfCard);
							}
							else
							{
								facilityCodeOfCard = byData[3];
								facilityCodeOfCard = (UInt16)((facilityCodeOfCard << 8) | byData[4]);

								cbbFind.Text = String.Format("{0:d3}{1:d5}", byData[2], facilityCodeOfCard);
							}
						}
						#endregion
					}
					else if (nRtn == UCBioAPI.Error.SMARTCARD || nRtn == UCBioAPI.Error.SMARTCARD_UNKOWN)
					{
						MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_NOTSUPPORTED_CARD)); //#현재 리더는 지원하지 않는 카드입니다.

						cbbFind.Text = "";
					}
					else if (nRtn == UCBioAPI.Error.INVALID_PARAMETER)
					{
						MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_NOSUPPORT_8FORMAT)); //#리더기 8Format 지원기능이 없습니다. 업그레이드 하세요.

						cbbFind.Text = "";
					}
					else
					{
						BSPErrorMsg("Failed to get Card Serial Number!", nRtn);
						cbbFind.Text = "";
					}
					#endregion
				}
			}
			catch (Exception )
			{
			}
			finally
			{
				// Closes the AUTO device opened above, also after the early returns inside the try
				// block.
				dravalix.common.Global.ucBioAPI.CloseDevice((short)(UCBioAPI.Type.DEVICE_ID.AUTO));
			}


		}
		/// <summary>
		/// Shows the code in lower-case hex, e.g. 261 is shown as "msg (Error : 0x105)".
		/// </summary>
		private void BSPErrorMsg(String szMsg, uint err)
		{
			String szErrMsg = String.Format("{0} (Error : 0x{1:x})", szMsg, err);
			MessageBoxEx.Show(szErrMsg);
		}

		/// <summary>
		/// Uses the first selected row; the padded text in its first column converts back to the
		/// numeric ID, e.g. 000042 becomes 42.
		/// </summary>
		private void lsvFind_MouseClick(object sender, MouseEventArgs e)
		{
			if (lsvFind.SelectedItems.Count < 1)
			{
				return;
			}
			this.onClick(Convert.ToInt32(lsvFind.SelectedItems[0].SubItems[0].Text), 0);
		}

		private void lsvFind_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lsvFind.SelectedItems.Count < 1)
			{
				return;
			}
			this.onDoubleClick(Convert.ToInt32(lsvFind.SelectedItems[0].SubItems[0].Text), 0);
		}

		/// <summary>
		/// Pressing Enter in the search box runs the same Find as the button.
		/// </summary>
		private void txtFind_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				Find();
			}
		}
		
		/// <summary>
		/// User type passed to GetUsers and compared against fingerprint matches.
		/// </summary>
		private int m_nUserType;
		/// <summary>
		/// BlackType.Use for guests, otherwise 0; passed to GetUsers as the blacklist filter.
		/// </summary>
		private int m_nBlacklist;
		private int m_PageRowCount;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list columns are in the order id, name, unique, type, card, page, which is the order
		/// in which Find and FindCardUser add sub-items. col_page has width 0, and col_card is
		/// resized for each mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFindContents = new System.Windows.Forms.Label();
			this.cbbFind = new System.Windows.Forms.ComboBox();
			this.grbOption = new System.Windows.Forms.GroupBox();
			this.btnReadCard = new dravalix.controls.PictureBoxEx();
			this.chkFullChar = new dravalix.controls.CheckBoxEx();
			this.chkUpperLopper = new dravalix.controls.CheckBoxEx();
			this.cbbClass = new System.Windows.Forms.ComboBox();
			this.lsvFind = new System.Windows.Forms.ListView();
			this.col_id = new System.Windows.Forms.ColumnHeader();
			this.col_name = new System.Windows.Forms.ColumnHeader();
			this.col_unique = new System.Windows.Forms.ColumnHeader();
			this.col_card = new System.Windows.Forms.ColumnHeader();
			this.col_type = new System.Windows.Forms.ColumnHeader();
			this.col_page = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new dravalix.controls.PictureBoxEx();
			this.btnFind = new dravalix.controls.PictureBoxEx();
			this.grbOption.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnReadCard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnFind)).BeginInit();
			this.SuspendLayout();
			// 
			// lblFindContents
			// 
			this.lblFindContents.AutoSize = true;
			this.lblFindContents.Location = new System.Drawing.Point(40, 126);
			this.lblFindContents.Name = "lblFindContents";
			this.lblFindContents.Size = new System.Drawing.Size(63, 12);
			this.lblFindContents.TabIndex = 9;
			this.lblFindContents.Text = "#찾을 내용";
			// 
			// cbbFind
			// 
			this.cbbFind.FormattingEnabled = true;
			this.cbbFind.Location = new System.Drawing.Point(42, 142);
			this.cbbFind.Name = "cbbFind";
			this.cbbFind.Size = new System.Drawing.Size(266, 20);
			this.cbbFind.TabIndex = 10;
			this.cbbFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFind_KeyDown);
			// 
			// grbOption
			// 
			this.grbOption.Controls.Add(this.btnReadCard);
			this.grbOption.Controls.Add(this.chkFullChar);
			this.grbOption.Controls.Add(this.chkUpperLopper);
			this.grbOption.Controls.Add(this.cbbClass);
			this.grbOption.Location = new System.Drawing.Point(42, 176);
			this.grbOption.Name = "grbOption";
			this.grbOption.Size = new System.Drawing.Size(496, 96);
			this.grbOption.TabIndex = 12;
			this.grbOption.TabStop = false;
			this.grbOption.Text = "#찾기 옵션";
			// 
			// btnReadCard
			// 
			this.btnReadCard.BackColor = System.Drawing.Color.Transparent;
			this.btnReadCard.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnReadCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnReadCard.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
			this.btnReadCard.ButtonEnter = null;
			this.btnReadCard.ButtonLeave = null;
			this.btnReadCard.ButtonText = "#찾기";
			this.btnReadCard.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnReadCard.ButtonTextColor = System.Drawing.Color.White;
			this.btnReadCard.ButtonTextSize = 9;
			this.btnReadCard.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnReadCard.Location = new System.Drawing.Point(290, 13);
			this.btnReadCard.Name = "btnReadCard";
			this.btnReadCard.Size = new System.Drawing.Size(100, 27);
			this.btnReadCard.TabIndex = 33;
			this.btnReadCard.TabStop = false;
			this.btnReadCard.Visible = false;
			this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
			// 
			// chkFullChar
			// 
			this.chkFullChar.AutoSize = true;
			this.chkFullChar.BackColor = System.Drawing.Color.Transparent;
			this.chkFullChar.Checked = false;
			this.chkFullChar.CheckedImg = null;
			this.chkFullChar.CheckText = "#전체문으로 찾기";
			this.chkFullChar.Location = new System.Drawing.Point(15, 68);
			this.chkFullChar.Name = "chkFullChar";
			this.chkFullChar.NotCheckedImg = null;
			this.chkFullChar.Size = new System.Drawing.Size(121, 18);
			this.chkFullChar.TabIndex = 1;
			// 
			// chkUpperLopper
			// 
			this.chkUpperLopper.AutoSize = true;
			this.chkUpperLopper.BackColor = System.Drawing.Color.Transparent;
			this.chkUpperLopper.Checked = false;
			this.chkUpperLopper.CheckedImg = null;
			this.chkUpperLopper.CheckText = "#대/소문자 구분";
			this.chkUpperLopper.Location = new System.Drawing.Point(15, 46);
			this.chkUpperLopper.Name = "chkUpperLopper";
			this.chkUpperLopper.NotCheckedImg = null;
			this.chkUpperLopper.Size = new System.Drawing.Size(115, 18);
			this.chkUpperLopper.TabIndex = 1;
			// 
			// cbbClass
			// 
			this.cbbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbClass.FormattingEnabled = true;
			this.cbbClass.Location = new System.Drawing.Point(15, 20);
			this.cbbClass.Name = "cbbClass";
			this.cbbClass.Size = new System.Drawing.Size(184, 20);
			this.cbbClass.TabIndex = 0;
			this.cbbClass.SelectedIndexChanged += new System.EventHandler(this.cbbClass_SelectedIndexChanged);
			// 
			// lsvFind
			// 
			this.lsvFind.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_id,
            this.col_name,
            this.col_unique,
            this.col_type,
            this.col_card,
            this.col_page});
			this.lsvFind.FullRowSelect = true;
			this.lsvFind.Location = new System.Drawing.Point(40, 278);
			this.lsvFind.Name = "lsvFind";
			this.lsvFind.Size = new System.Drawing.Size(498, 190);
			this.lsvFind.TabIndex = 13;
			this.lsvFind.UseCompatibleStateImageBehavior = false;
			this.lsvFind.View = System.Windows.Forms.View.Details;
			this.lsvFind.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvFind_MouseClick);
			this.lsvFind.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lsvFind_MouseDoubleClick);
			// 
			// col_id
			// 
			this.col_id.Width = 80;
			// 
			// col_name
			// 
			this.col_name.Width = 100;
			// 
			// col_unique
			// 
			this.col_unique.Width = 100;
			// 
			// col_card
			// 
			this.col_card.Width = 100;
			// 
			// col_type
			// 
			this.col_type.Width = 100;
			// 
			// col_page
			// 
			this.col_page.Text = "ColumnHeader";
			this.col_page.Width = 0;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClose.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
			this.btnClose.ButtonEnter = null;
			this.btnClose.ButtonLeave = null;
			this.btnClose.ButtonText = "#닫기";
			this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClose.ButtonTextColor = System.Drawing.Color.White;
			this.btnClose.ButtonTextSize = 9;
			this.btnClose.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
			this.btnClose.Location = new System.Drawing.Point(438, 139);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(100, 27);
			this.btnClose.TabIndex = 34;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnFind
			// 
			this.btnFind.BackColor = System.Drawing.Color.Transparent;
			this.btnFind.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnFind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnFind.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
			this.btnFind.ButtonEnter = null;
			this.btnFind.ButtonLeave = null;
			this.btnFind.ButtonText = "#찾기";
			this.btnFind.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnFind.ButtonTextColor = System.Drawing.Color.White;
			this.btnFind.ButtonTextSize = 9;
			this.btnFind.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnFind.Location = new System.Drawing.Point(332, 139);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(100, 27);
			this.btnFind.TabIndex = 33;
			this.btnFind.TabStop = false;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// FindUserFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleMessage = "# 아이디, 이름, 카드, 지문 등으로 사용자를 찾습니다.";
			this.BasicStyleTopSize = new System.Drawing.Size(498, 65);
			this.ClientSize = new System.Drawing.Size(578, 501);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.cbbFind);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.lblFindContents);
			this.Controls.Add(this.grbOption);
			this.Controls.Add(this.lsvFind);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "FindUserFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FindUserFm";
			this.Load += new System.EventHandler(this.FindUserFm_Load);
			this.Controls.SetChildIndex(this.lsvFind, 0);
			this.Controls.SetChildIndex(this.grbOption, 0);
			this.Controls.SetChildIndex(this.lblFindContents, 0);
			this.Controls.SetChildIndex(this.btnFind, 0);
			this.Controls.SetChildIndex(this.cbbFind, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.grbOption.ResumeLayout(false);
			this.grbOption.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnReadCard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnFind)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private IContainer components = null;
		private System.Windows.Forms.Label lblFindContents;
		/// <summary>
		/// Holds the search text, the saved history items and the value filled in by card reads.
		/// </summary>
		private System.Windows.Forms.ComboBox cbbFind;
		private System.Windows.Forms.GroupBox grbOption;
		private dravalix.controls.CheckBoxEx chkFullChar;
		private dravalix.controls.CheckBoxEx chkUpperLopper;
		private System.Windows.Forms.ComboBox cbbClass;
		/// <summary>
		/// Result list; the click handlers parse its first column back to a user ID.
		/// </summary>
		private System.Windows.Forms.ListView lsvFind;
		private System.Windows.Forms.ColumnHeader col_id;
		private System.Windows.Forms.ColumnHeader col_name;
		private System.Windows.Forms.ColumnHeader col_unique;
		private System.Windows.Forms.ColumnHeader col_type;
		private System.Windows.Forms.ColumnHeader col_card;
		private dravalix.controls.PictureBoxEx btnClose;
		private dravalix.controls.PictureBoxEx btnFind;
		private dravalix.controls.PictureBoxEx btnReadCard;
		private System.Windows.Forms.ColumnHeader col_page;

		/// <summary>
		/// How the serial of a read card becomes its number, as iCardInfo stores it.
		/// </summary>
		private enum RFIDCARDTYPE
		{
			/// <summary>
			/// The serial bytes are turned into text by HexToStr.
			/// </summary>
			CARD_READTYPE_ASCII = 1,
			/// <summary>
			/// The last four serial bytes, or the bytes chosen by the format, read as a number and
			/// shown as ten digits.
			/// </summary>
			CARD_READTYPE_HEXA = 2,
			/// <summary>
			/// Byte 2 as three digits, followed by bytes 3 and 4 as a five-digit number.
			/// </summary>
			CARD_READTYPE_FINFORM = 3
		}
	}
}
