/*
 * Edits one access area: its code, its name, a schedule for each of four doors, and the terminals
 * that belong to it. Loading fills the code combo from cAccessArea, the four schedule combos from
 * cAccessTime and the terminal list from the configured terminals with their current memberships.
 * It then loads the chosen code and checks that area's terminals. Apply validates the input, then
 * in one manual transaction updates or inserts the cAccessArea row and replaces that code's
 * iAccessArea rows with the checked terminals. After a commit it notifies listeners, logs and
 * broadcasts, and may queue downloads using terminalTable, which ItemChecked fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using System.Threading;

namespace dravalix.presentation.view.access
{
	/// <summary>
	/// Extends BasicStyle3Fm. InitControlText and InitFont below call the base versions first, then
	/// set this form's own texts and button fonts.
	/// </summary>
	public class InfoAccessAreaFm : BasicStyle3Fm
	{
		/// <summary>
		/// The remark argument carries the four schedule codes, comma-separated.
		/// </summary>
		public delegate void UpdateDelegate(string code, string name, string remark);
		/// <summary>
		/// Raised only after a committed save, with the saved code, name and schedule codes. It is
		/// null-checked before it is raised.
		/// </summary>
		public event UpdateDelegate onUpdate;

		private IContainer components;
		private GroupBox gbAreaSchedule;
		private Label lbAreaCode;
		private ComboBox cbAreaCode;
		private Label lbAreaName;
		private TextBox txtName;
		private ComboBox cbAccessTime4;
		private ComboBox cbAccessTime3;
		private ComboBox cbAccessTime2;
		private ComboBox cbAccessTime1;
		private Label lbDoor4;
		private Label lbDoor3;
		private Label lbDoor2;
		private Label lbDoor1;
		private GroupBox gbTerminalAdd;
		private ListViewEx lsvTerminal;
		private ColumnHeader col_check;
		private ColumnHeader col_id;
		private ColumnHeader col_name;
		private ColumnHeader col_access;
		private PictureBoxEx btnClose;
		private PictureBoxEx btnApply;

		/// <summary>
		/// Maps the padded terminal ID text to the check state it had before its first ItemChecked
		/// since the table was last emptied.
		/// </summary>
		private Dictionary<string, bool> terminalTable = new Dictionary<string, bool>();
		/// <summary>
		/// Queues terminal download jobs after a save when autodown is on.
		/// </summary>
		private DBFunction m_dbFunc = new DBFunction();
		/// <summary>
		/// Sends the modify broadcast for the saved area code after a commit.
		/// </summary>
		private SocketFunction m_socFunc = new SocketFunction();

		/// <summary>
		/// This is the code preselected when the form loads. Set it before the form is shown.
		/// </summary>
		public string m_strCode;

		public InfoAccessAreaFm()
		{
			InitializeComponent();
		}

		#region 초기화

		/// <summary>
		/// GetAccessArea fills cbAreaCode before m_strCode is assigned, so an existing code can
		/// match one of its items.
		/// </summary>
		private void InfoAccessAreaFm_Load(object sender, EventArgs e)
		{
			//출입 구역 리스트 구하기
			GetAccessArea();

			//출입 시간 리스트 구하기
			RefreshContents();

			//단말기 리스트 구하기
			MakeTerminalList();

			//상태값 셋팅
			cbAreaCode.Text = m_strCode;
			// Setting Text alone does not raise SelectedIndexChanged when m_strCode is typed
			// rather than picked, so the handler is called directly. It must run after
			// RefreshContents and MakeTerminalList, because it selects schedule entries and checks
			// rows that those two fill.
			cbAreaCode_SelectedIndexChanged(this, new EventArgs());

			cbAreaCode.Focus();
		}

		/// <summary>
		/// Replaces the designer's placeholder texts with localized ones. Each door label is the
		/// localized word followed by a number from 1 to 4.
		/// </summary>
		public override void InitControlText()
		{
			base.InitControlText();

			this.Text = MultiLanguage.GetText(MultiLanUnique.AccessAreaSetting);
			this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.AccessAreaSettingMessage);
			this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.Apply);
			this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.Close);

			this.lbAreaCode.Text = MultiLanguage.GetText(MultiLanUnique.Code);
			this.lbAreaName.Text = MultiLanguage.GetText(MultiLanUnique.Name);
			this.gbAreaSchedule.Text = MultiLanguage.GetText(MultiLanUnique.AccessTime);
			this.gbTerminalAdd.Text = MultiLanguage.GetText(MultiLanUnique.TerminalAdd);
			this.lbDoor1.Text = MultiLanguage.GetText(MultiLanUnique.Door) + " " + "1";
			this.lbDoor2.Text = MultiLanguage.GetText(MultiLanUnique.Door) + " " + "2";
			this.lbDoor3.Text = MultiLanguage.GetText(MultiLanUnique.Door) + " " + "3";
			this.lbDoor4.Text = MultiLanguage.GetText(MultiLanUnique.Door) + " " + "4";
			this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.Select);
			this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.ID);
			this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.Name);
			this.col_access.Text = MultiLanguage.GetText(MultiLanUnique.AccessArea);
		}

		/// <summary>
		/// The two PictureBoxEx buttons are given the form's font after the base call runs.
		/// </summary>
		public override void InitFont()
		{
			base.InitFont();
			this.btnApply.Font = this.Font;
			this.btnClose.Font = this.Font;
		}

		/// <summary>
		/// Rebuilds the code combo from the cAccessArea rows. Clearing it first keeps repeated
		/// calls from adding duplicates.
		/// </summary>
		private void GetAccessArea()
		{
			this.cbAreaCode.Items.Clear();

			byte[] bCode = new byte[5];
			byte[] bCodeLen = new byte[4];

			try
			{
				// A return of 0 opens the fetch. Each dbFetchGet overwrites the same buffers until
				// it returns nonzero. Exceptions are swallowed, so the list may be partial, but
				// dbFetchEnd still runs.
				byte btRet = SocketManager.UDBClient.dbFetchRead("cAccessArea", 1, "",
					"C_Code", UDBClient.DefColType.COL_CHAR, bCode, bCode.Length, bCodeLen);
				while (btRet == 0)
				{
					btRet = SocketManager.UDBClient.dbFetchGet();
					if (btRet == 0)
					{
						// The four bytes of bCodeLen, read as an Int32, give how much of bCode
						// holds the fetched code.
						string strCode = Common.GetString(bCode, 0, BitConverter.ToInt32(bCodeLen, 0));

						// "****" is the reserved default code. CheckCodeAndName refuses to save
						// it, so it is never offered.
						if (!strCode.Equals("****"))
							cbAreaCode.Items.Add(strCode);
					}
				}
			}
			catch { }
			finally
			{
				SocketManager.UDBClient.dbFetchEnd();
			}
		}

		/// <summary>
		/// Rebuilds the four schedule combos with the same entries in the same order, each written
		/// as "code : name". It ends with every combo on the not-used entry.
		/// </summary>
		private void RefreshContents()
		{
			cbAccessTime1.Items.Clear();
			cbAccessTime2.Items.Clear();
			cbAccessTime3.Items.Clear();
			cbAccessTime4.Items.Clear();

			// The not-used entry is always item 0, so SelectedIndex 0 means no schedule for that
			// door.
			string strAccessTime = string.Format("{0} : {1}", 
				"****", MultiLanguage.GetText(MultiLanUnique.NotUse));
			cbAccessTime1.Items.Add(strAccessTime);
			cbAccessTime2.Items.Add(strAccessTime);
			cbAccessTime3.Items.Add(strAccessTime);
			cbAccessTime4.Items.Add(strAccessTime);

			// The buffers are one byte larger than the 4-character code and 30-character name
			// limits.
			byte[] bCode = new byte[5];
			byte[] bCodeLen = new byte[4];
			byte[] bName = new byte[31];
			byte[] bNameLen = new byte[4];

			try
			{
				byte btRet = SocketManager.UDBClient.dbFetchRead("cAccessTime", 2, "",
					"C_Code", UDBClient.DefColType.COL_CHAR, bCode, bCode.Length, bCodeLen,
					"C_Name", UDBClient.DefColType.COL_VCHAR, bName, bName.Length, bNameLen);
				while (btRet == 0)
				{
					btRet = SocketManager.UDBClient.dbFetchGet();
					if (btRet == 0)
					{
						strAccessTime = string.Format("{0} : {1}",
							Common.GetString(bCode, 0, BitConverter.ToInt32(bCodeLen, 0)),
							Common.GetString(bName, 0, BitConverter.ToInt32(bNameLen, 0)));

						cbAccessTime1.Items.Add(strAccessTime);
						cbAccessTime2.Items.Add(strAccessTime);
						cbAccessTime3.Items.Add(strAccessTime);
						cbAccessTime4.Items.Add(strAccessTime);
					}
				}
			}
			catch { }
			finally
			{
				SocketManager.UDBClient.dbFetchEnd();
			}

			// Every door starts on the not-used entry. The code-change handler later moves each
			// one to the stored schedule.
			cbAccessTime1.SelectedIndex = 0;
			cbAccessTime2.SelectedIndex = 0;
			cbAccessTime3.SelectedIndex = 0;
			cbAccessTime4.SelectedIndex = 0;
		}

		/// <summary>
		/// For each configured terminal, builds the list of areas it belongs to. It adds a new row,
		/// or rewrites only the area column when a row with that padded ID already exists. Rows are
		/// never removed here, and check marks are not touched.
		/// </summary>
		private void MakeTerminalList()
		{
			string strName;
			byte[] bCode;
			byte[] bCodeLen;
			byte[] bName;
			byte[] bNameLen;
			string strCondition;

			foreach (Terminal ter in SystemConfig.TerminalInfo.GetTerminals())
			{
				strName = "";
				bCode = new byte[5];
				bCodeLen = new byte[4];
				bName = new byte[31];
				bNameLen = new byte[4];

				// The condition limits the fetch to the membership rows of this one terminal.
				strCondition = string.Format(" Where a.L_TID={0}", ter.ID);

				try
				{
					// The left outer join keeps a membership even when no cAccessArea row matches
					// its code.
					byte btRet = SocketManager.UDBClient.dbFetchRead("iAccessArea a left outer join cAccessArea b on a.C_Code = b.C_Code", 2, strCondition,
						   "a.C_Code", UDBClient.DefColType.COL_CHAR, bCode, bCode.Length, bCodeLen,
						   "b.C_Name", UDBClient.DefColType.COL_VCHAR, bName, bName.Length, bNameLen);
					while (btRet == 0)
					{
						btRet = SocketManager.UDBClient.dbFetchGet();
						if (btRet == 0)
						{
							string strCode = Common.GetString(bCode, 0, BitConverter.ToInt32(bCodeLen, 0));
							string strname = Common.GetString(bName, 0, BitConverter.ToInt32(bNameLen, 0));

							// Each membership appends "code:name, ". Two areas give "0001:Lobby,
							// 0002:Lab, ", with the trailing separator kept. NUL characters are
							// stripped from the char column value.
							strName += string.Format("{0}:{1}, ", strCode.Replace("\0", ""), strname);
						}
					}
				}
				catch { }
				finally
				{
					SocketManager.UDBClient.dbFetchEnd();
				}

				// PadLeft only lengthens the text. With tidCipher 5, ID 123 becomes "00123", and
				// an ID already five or more digits long is left as it is. This text is both the
				// row key and the column 1 value that later lookups and saves parse.
				string strTId = ter.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');

				//같은 ID가 존재하는지 여부 검사
				if (lsvTerminal.Items.ContainsKey(strTId))
				{
					int index = lsvTerminal.Items.IndexOfKey(strTId);
					// Only column 3, the area list, is rewritten. The check state and the other
					// columns stay as they are.
					lsvTerminal.Items[index].SubItems[3].Text = strName;

					continue;
				}

				// Column 0 is left empty for the check box. SubItems 1 to 3 hold the ID, the
				// terminal name and the area list, matching the four column headers.
				ListViewItem lvi = new ListViewItem();
				lvi.Name = strTId;
				lvi.SubItems.Add(strTId);
				lvi.SubItems.Add(ter.Name);
				lvi.SubItems.Add(strName);

				lsvTerminal.Items.Add(lvi);
			}
		}

		#endregion 초기화

		/// <summary>
		/// Loads the area named by cbAreaCode.Text: its name, its four schedules and its member
		/// terminals. Every row is unchecked first, so only the loaded area's members end up
		/// checked.
		/// </summary>
		private void cbAreaCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			string strCondition;
			string[] strAccessTime = new string[4];
			string strName;
			string strCode = cbAreaCode.Text;
			byte[] bName = new byte[31];
			byte[] bNameLen = new byte[4];
			byte[] bAccessTime1 = new byte[5];
			byte[] bAccessTime2 = new byte[5];
			byte[] bAccessTime3 = new byte[5];
			byte[] bAccessTime4 = new byte[5];
			byte[] bAccessTimelen1 = new byte[4];
			byte[] bAccessTimelen2 = new byte[4];
			byte[] bAccessTimelen3 = new byte[4];
			byte[] bAccessTimelen4 = new byte[4];

			// The table is emptied here and again after the loaded terminals are checked, so its
			// entries come only from changes made after this area is loaded.
			terminalTable.Clear();

			for (int i = 0; i < lsvTerminal.Items.Count; i++)
				lsvTerminal.Items[i].Checked = false;

			// Single quotes are doubled so the code stays inside the SQL literal.
			strCondition = string.Format("where C_Code = '{0}'", strCode.Replace("'", "''"));
			// A result of 0 means the row was found, and RSP_ERROR shows a message. Any other
			// result leaves the name and schedule selections as they were and every terminal
			// unchecked, which is what a code not yet saved gets.
			byte aRet = SocketManager.UDBClient.dbRecordRead("cAccessArea", 5, strCondition,
				"C_Name", UDBClient.DefColType.COL_VCHAR, bName, bName.Length, bNameLen,
				"C_AccessTime", UDBClient.DefColType.COL_VCHAR, bAccessTime1, bAccessTime1.Length, bAccessTimelen1,
				"C_AccessTime2", UDBClient.DefColType.COL_VCHAR, bAccessTime2, bAccessTime2.Length, bAccessTimelen2,
				"C_AccessTime3", UDBClient.DefColType.COL_VCHAR, bAccessTime3, bAccessTime3.Length, bAccessTimelen3,
				"C_AccessTime4", UDBClient.DefColType.COL_VCHAR, bAccessTime4, bAccessTime4.Length, bAccessTimelen4);
			if (aRet == 0)
			{
				strName = Common.GetString(bName, 0, BitConverter.ToInt32(bNameLen, 0));
				txtName.Text = strName;

				strAccessTime[0] = Common.GetString(bAccessTime1, 0, BitConverter.ToInt32(bAccessTimelen1, 0));
				strAccessTime[1] = Common.GetString(bAccessTime2, 0, BitConverter.ToInt32(bAccessTimelen2, 0));
				strAccessTime[2] = Common.GetString(bAccessTime3, 0, BitConverter.ToInt32(bAccessTimelen3, 0));
				strAccessTime[3] = Common.GetString(bAccessTime4, 0, BitConverter.ToInt32(bAccessTimelen4, 0));

				// bName is reused for each schedule's name. This is harmless because the area name
				// was already copied into strName and txtName.
				byte[] bAccessTime = new byte[5];
				byte[] bAccessTimeLen = new byte[4];

				//출입시간 읽어오기
				for (int i = 0; i < 4 ; i++)
				{
					string strAccessTime1 = "";
					// Each stored schedule code is looked up in cAccessTime. A result of 1 maps to
					// the not-used entry text.
					strCondition = string.Format("where C_Code = '{0}'", strAccessTime[i].Replace("'", "''"));
					aRet = SocketManager.UDBClient.dbRecordRead("cAccessTime", 2, strCondition,
						"C_Code", UDBClient.DefColType.COL_CHAR, bAccessTime, bAccessTime.Length, bAccessTimeLen,
						"C_Name", UDBClient.DefColType.COL_VCHAR, bName, bName.Length, bNameLen);
					if (aRet == 0)
					{
						strAccessTime1 = string.Format("{0} : {1}",
							Common.GetString(bAccessTime, 0, BitConverter.ToInt32(bAccessTimeLen, 0)),
							Common.GetString(bName, 0, BitConverter.ToInt32(bNameLen, 0)));
					}
					else if (aRet == 1)
						strAccessTime1 = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.NotUse));
					else if (aRet == (byte)UDBClient.DefRsp.RSP_ERROR)
						MessageBoxEx.Show("[R:cAccessTime] Fail to Get AccessTime");

					switch (i)
					{
						case 0:
							// FindString matches by prefix. The text built here must start the
							// same way as the entries built in RefreshContents.
							cbAccessTime1.SelectedIndex = cbAccessTime1.FindString(strAccessTime1);
							break;
						case 1:
							cbAccessTime2.SelectedIndex = cbAccessTime2.FindString(strAccessTime1);
							break;
						case 2:
							cbAccessTime3.SelectedIndex = cbAccessTime3.FindString(strAccessTime1);
							break;
						case 3:
							cbAccessTime4.SelectedIndex = cbAccessTime4.FindString(strAccessTime1);
							break;
					}
				}

				//단말기 가져오기
				string field = "";//필드
				byte[] bLTID = new byte[4];
				byte[] bLTIDLen = new byte[4];

				// With mgrScope 1, only terminals in the operator's office or the "****" office
				// are loaded as checked.
				if (SystemConfig.LogonInfo.auth.mgrScope == 1)
				{
					field = "iAccessArea a, tTerminal b ";
					strCondition = string.Format(" where a.L_Tid = b.L_ID and (b.C_Office = '{0}' or b.C_Office = '{1}') and a.C_Code = '{2}'", "****", SystemConfig.LogonInfo.cOffice.Replace("'", "''"), strCode.Replace("'", "''"));
				}
				else
				{
					field = "iAccessArea a";
					strCondition = string.Format(" where a.C_Code = '{0}'", strCode.Replace("'", "''"));
				}

				// Both table lists alias iAccessArea as a, so the one column name a.L_TID serves
				// either condition.
				aRet = SocketManager.UDBClient.dbFetchRead(field, 1, strCondition, "a.L_TID", UDBClient.DefColType.COL_LONG, bLTID, bLTID.Length, bLTIDLen);
				while (aRet == 0)
				{
					aRet = SocketManager.UDBClient.dbFetchGet();
					if (aRet == 0)
					{
						int index = 0;
						// The ID is padded exactly as in MakeTerminalList, or column 1 never
						// matches. With tidCipher 4, ID 7 becomes "0007".
						string strLTID = string.Format("{0}", BitConverter.ToInt32(bLTID, 0).ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));

						// IDs with no matching row in the list, such as terminals absent from the
						// configuration, are skipped.
						if ((index = FindItemWithColumnID(1, strLTID)) != -1)
							lsvTerminal.Items[index].Checked = true;
					}
				}

				SocketManager.UDBClient.dbFetchEnd();
			}
			else if (aRet == (byte)UDBClient.DefRsp.RSP_ERROR)
				MessageBoxEx.Show("[R:cAccessArea] Fail to Get AccessArea");

			terminalTable.Clear();
		}

		#region 리스트 컨트롤

		/// <summary>
		/// Returns the index of the first row whose column 1 equals strcode, or -1 when no row
		/// matches.
		/// </summary>
		private int GetListItemWithCode(string strcode, int col, object str)
		{
			str = "";
			int index = -1;

			for (int i = 0; i < lsvTerminal.Items.Count; i++)
			{
				if (lsvTerminal.Items[i].SubItems[1].Text.Equals(strcode))
				{
					index = i;
					str = lsvTerminal.Items[i].SubItems[col].Text;
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// Returns the index of the first row whose column nCol equals strText, or -1 when none
		/// does.
		/// </summary>
		private int FindItemWithColumnID(int nCol, string strText)
		{
			for (int i = 0; i < lsvTerminal.Items.Count; i++)
			{
				if (lsvTerminal.Items[i].SubItems[nCol].Text.Equals(strText))
				{
					return i;
				}
			}
			return -1;
		}

		#endregion

		/// <summary>
		/// Validates the form, then writes cAccessArea and iAccessArea in one transaction. On
		/// commit it runs the notifications and the optional download queueing. On failure it rolls
		/// back without showing a message.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string strCondition = "";
			string strCode = "";
			string strName = "";
			string strRemark = "";
			string strAccessTime1 = "";
			string strAccessTime2 = "";
			string strAccessTime3 = "";
			string strAccessTime4 = "";
			byte[] bCode = new byte[5];
			int flag = 1;
			byte[] bCodeLen = new byte[4];

			// The limits 4 and 30 match the MaxLength of cbAreaCode and txtName.
			if (!CheckCodeAndName(4, 30))
				return;

			strCode = cbAreaCode.Text;
			strName = txtName.Text;
			// The first four characters are the schedule code from the "code : name" entry. For
			// example, "**** : " followed by the not-used text gives "****". Each schedule combo
			// must have a selection at least four characters long.
			strAccessTime1 = cbAccessTime1.Text.Substring(0, 4);
			strAccessTime2 = cbAccessTime2.Text.Substring(0, 4);
			strAccessTime3 = cbAccessTime3.Text.Substring(0, 4);
			strAccessTime4 = cbAccessTime4.Text.Substring(0, 4);
			strCondition = string.Format("where C_Code = '{0}'", strCode.Replace("'", "''"));

			// Whether the code already exists decides between update and insert.
			byte btRet = SocketManager.UDBClient.dbRecordRead("cAccessArea", 1, strCondition, "C_Code", UDBClient.DefColType.COL_CHAR, bCode, bCode.Length, bCodeLen);

			// From here, both outcomes either commit or roll back, and then turn autocommit back
			// on.
			SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

			bool btransRet = true;
			bool bIns = false;

			// A result of 0 means the code already exists. Any other read result, error included,
			// leads to an insert.
			if (btRet == 0)
				//수정
				btRet = SocketManager.UDBClient.dbRecordUpdate("cAccessArea", 7, strCondition,
							"C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
							"L_Flag", UDBClient.DefColType.COL_LONG, flag, 4,
							"C_AccessTime", UDBClient.DefColType.COL_CHAR, strAccessTime1, Common.GetLength(strAccessTime1),
							"C_AccessTime2", UDBClient.DefColType.COL_CHAR, strAccessTime2, Common.GetLength(strAccessTime2),
							"C_AccessTime3", UDBClient.DefColType.COL_CHAR, strAccessTime3, Common.GetLength(strAccessTime3),
							"C_AccessTime4", UDBClient.DefColType.COL_CHAR, strAccessTime4, Common.GetLength(strAccessTime4),
							"C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, Common.GetLength(strRemark));
			else
			{
				// bIns later decides whether the new code is added to cbAreaCode.
				bIns = true;

				//추가
				btRet = SocketManager.UDBClient.dbRecordWrite("cAccessArea", 8,
							"C_Code", UDBClient.DefColType.COL_CHAR, strCode, Common.GetLength(strCode),
							"C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
							"L_Flag", UDBClient.DefColType.COL_LONG, flag, 4,
							"C_AccessTime", UDBClient.DefColType.COL_CHAR, strAccessTime1, Common.GetLength(strAccessTime1),
							"C_AccessTime2", UDBClient.DefColType.COL_CHAR, strAccessTime2, Common.GetLength(strAccessTime2),
							"C_AccessTime3", UDBClient.DefColType.COL_CHAR, strAccessTime3, Common.GetLength(strAccessTime3),
							"C_AccessTime4", UDBClient.DefColType.COL_CHAR, strAccessTime4, Common.GetLength(strAccessTime4),
							"C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, Common.GetLength(strRemark));
			}

			// If the area write failed, the memberships are not touched. A failed delete still
			// lets the writes run, but the cleared flag then rolls everything back.
			if (btRet != 0)
				btransRet = false;
			else
			{
				// Memberships are replaced, not diffed: every row for this code is deleted, then
				// one row is written per checked terminal. All of it sits in the transaction
				// opened above.
				btRet = SocketManager.UDBClient.dbRecordDelete("iAccessArea", strCondition);
				if (btRet != 0)
					btransRet = false;

				string strLTID = "";
				int iLTID = 0;

				int count = lsvTerminal.Items.Count;

				for (int i = 0; i < count; i++)
				{
					if (lsvTerminal.Items[i].Checked)
					{
						strLTID = lsvTerminal.Items[i].SubItems[1].Text;
						// Column 1 holds the padded ID, so "0007" becomes 7.
						iLTID = Convert.ToInt32(strLTID);

						btRet = SocketManager.UDBClient.dbRecordWrite("iAccessArea", 2,
							"C_Code", UDBClient.DefColType.COL_CHAR, strCode, Common.GetLength(strCode),
							"L_Tid", UDBClient.DefColType.COL_LONG, iLTID, 4);
						if (btRet != 0)
						{
							btransRet = false;
							// The first failed write stops the loop. The rollback below then
							// undoes the delete and any rows already written.
							break;
						}
					}
				}
			}

			if (btransRet)
			{
				SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
				SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

				// This pause comes after the commit and before listeners, the audit log and the
				// broadcast are notified. It is 500 ms when dbType is 1, otherwise 100 ms.
				if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
					Thread.Sleep(500);
				else
					Thread.Sleep(100);

				// The remark is the four schedule codes joined by commas, for example
				// "0001,****,****,****".
				if (onUpdate != null)
					onUpdate(strCode, strName,
					String.Format("{0},{1},{2},{3}", strAccessTime1, strAccessTime2, strAccessTime3, strAccessTime4));

				DBFunction dbFunc = new DBFunction();

				// Only a newly inserted code is added, so updates leave the combo without
				// duplicates.
				if(bIns)
					cbAreaCode.Items.Add(strCode);

				// The audit entry uses PROC_MODIFY for both an insert and an update.
				dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSAREA, LOG.PROC_MODIFY, strCode, "");

				// Other clients are told which area code changed.
				m_socFunc.BroadcastClientModify(JOB.ACCESSAREA, JOB.MODIFY, strCode);

				// Existing rows are found by key, so this only rewrites column 3 and keeps the
				// current check marks.
				MakeTerminalList();

				// Download jobs are queued only when the general autodown setting is 1.
				if (SystemConfig.ServerConfig.Gerneral.autodown == 1)
				{
					// Every row is visited, but a job is queued only for a row in terminalTable
					// whose state now differs from the recorded one. A row loaded unchecked and
					// then checked records false and queues a job. A row loaded checked, then
					// unchecked and checked again, records true and queues none.
					int aCount = lsvTerminal.Items.Count;
					int did = 0;

					for (int i = 0; i < aCount; i++)
					{
						string strID = lsvTerminal.Items[i].SubItems[1].Text;
						// The padded text is parsed back to a number, so "0012" becomes 12.
						did = int.Parse(strID);

						if (lsvTerminal.Items[i].Checked)
						{
							// Download jobs are queued only for terminals whose checked state
							// differs from the state recorded in terminalTable.
							if (terminalTable.ContainsKey(strID) && !terminalTable[strID])
								m_dbFunc.InsertAutoDownList(JOB.SEND_SERVERDATA, JOB.MODIFY, did, "****", "****");
						}
						else
						{
							if (terminalTable.ContainsKey(strID) && terminalTable[strID])
								m_dbFunc.InsertAutoDownList(JOB.SEND_SERVERDATA, JOB.MODIFY, did, "****", "****");
						}
					}
				}

				// Emptying the table makes the next Apply compare against the state just saved.
				terminalTable.Clear();

				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.SaveComplete), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				// The form stays open with the user's edits. terminalTable keeps its entries, so a
				// retry still compares against the state at load.
				SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
				SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks run in order: reserved code, code format, name present and within 30 by
		/// Common.GetLength, then plain character counts. The first failure shows a message, moves
		/// focus and returns false.
		/// </summary>
		private bool CheckCodeAndName(int nCodeLen, int nNameLen)
		{
			string strCode = "";
			string strName = "";

			strCode = cbAreaCode.Text;
			strName = txtName.Text;

			// The reserved code is rejected before any format check.
			if (strCode.Equals("****"))
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CannotUseDefaultCode), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cbAreaCode.Focus();
				return false;
			}

			// Only lengths 2 and 4 are passed to IsRightCode. Any other length is checked with 0.
			if (nCodeLen == 2 || nCodeLen == 4)
			{
				if (!Common.IsRightCode(strCode, nCodeLen))
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.InvalidCode));
					cbAreaCode.Focus();
					return false;
				}
			}
			else
			{
				if (!Common.IsRightCode(strCode, 0))
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.InvalidCode), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cbAreaCode.Focus();
					return false;
				}
			}

			// An empty name fails here, before the plain character-count check further on.
			if (strName.Length == 0 || Common.GetLength(strName) > 30)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.InvalidName), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtName.Focus();
				return false;
			}

			// Code length is checked only after the format check, so a code that fails both gets
			// the invalid-code message.
			if (!CheckCodeLength(nCodeLen))
				return false;

			if (!CheckNameLength(nNameLen))
				return false;

			return true;
		}

		/// <summary>
		/// Compares the plain character count against nSize, not Common.GetLength.
		/// </summary>
		private bool CheckCodeLength(int nSize)
		{
			string strCode = cbAreaCode.Text;

			if (strCode.Length > nSize)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LengthExceeded), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cbAreaCode.Focus();
				return false;
			}

			return true;
		}

		private bool CheckNameLength(int nSize)
		{
			string strName = txtName.Text;

			if (strName.Length > nSize)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LengthExceeded));
				cbAreaCode.Focus();
				return false;
			}

			return true;
		}

		private void lsvTerminal_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			int i = e.Item.Index;
			bool bcheck = e.Item.Checked;
			// Column 1 holds the padded ID, the same key Apply looks up in terminalTable.
			string strTID = lsvTerminal.Items[i].SubItems[1].Text;

			// Only the first change per ID is kept, recording the state the row had before it.
			if(!terminalTable.ContainsKey(strTID))
				terminalTable.Add(strTID, !bcheck);
		}

		#region 폼 디자인포함

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It wires cbAreaCode.SelectedIndexChanged, lsvTerminal.ItemChecked, both
		/// button clicks and Load. cbAreaCode and txtName have MaxLength 4 and 30, and the schedule
		/// combos are drop-down lists, so the user cannot type into them.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbAreaSchedule = new System.Windows.Forms.GroupBox();
			this.cbAccessTime4 = new System.Windows.Forms.ComboBox();
			this.cbAccessTime3 = new System.Windows.Forms.ComboBox();
			this.cbAccessTime2 = new System.Windows.Forms.ComboBox();
			this.cbAccessTime1 = new System.Windows.Forms.ComboBox();
			this.lbDoor4 = new System.Windows.Forms.Label();
			this.lbDoor3 = new System.Windows.Forms.Label();
			this.lbDoor2 = new System.Windows.Forms.Label();
			this.lbDoor1 = new System.Windows.Forms.Label();
			this.lbAreaCode = new System.Windows.Forms.Label();
			this.cbAreaCode = new System.Windows.Forms.ComboBox();
			this.lbAreaName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.gbTerminalAdd = new System.Windows.Forms.GroupBox();
			this.lsvTerminal = new dravalix.controls.ListViewEx();
			this.col_check = new System.Windows.Forms.ColumnHeader();
			this.col_id = new System.Windows.Forms.ColumnHeader();
			this.col_name = new System.Windows.Forms.ColumnHeader();
			this.col_access = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new dravalix.controls.PictureBoxEx();
			this.btnApply = new dravalix.controls.PictureBoxEx();
			this.gbAreaSchedule.SuspendLayout();
			this.gbTerminalAdd.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
			this.SuspendLayout();
			// 
			// gbAreaSchedule
			// 
			this.gbAreaSchedule.Controls.Add(this.cbAccessTime4);
			this.gbAreaSchedule.Controls.Add(this.cbAccessTime3);
			this.gbAreaSchedule.Controls.Add(this.cbAccessTime2);
			this.gbAreaSchedule.Controls.Add(this.cbAccessTime1);
			this.gbAreaSchedule.Controls.Add(this.lbDoor4);
			this.gbAreaSchedule.Controls.Add(this.lbDoor3);
			this.gbAreaSchedule.Controls.Add(this.lbDoor2);
			this.gbAreaSchedule.Controls.Add(this.lbDoor1);
			this.gbAreaSchedule.Location = new System.Drawing.Point(43, 163);
			this.gbAreaSchedule.Name = "gbAreaSchedule";
			this.gbAreaSchedule.Size = new System.Drawing.Size(432, 130);
			this.gbAreaSchedule.TabIndex = 0;
			this.gbAreaSchedule.TabStop = false;
			this.gbAreaSchedule.Text = "#출입시간";
			// 
			// cbAccessTime4
			// 
			this.cbAccessTime4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAccessTime4.FormattingEnabled = true;
			this.cbAccessTime4.Location = new System.Drawing.Point(97, 96);
			this.cbAccessTime4.Name = "cbAccessTime4";
			this.cbAccessTime4.Size = new System.Drawing.Size(310, 20);
			this.cbAccessTime4.TabIndex = 6;
			// 
			// cbAccessTime3
			// 
			this.cbAccessTime3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAccessTime3.FormattingEnabled = true;
			this.cbAccessTime3.Location = new System.Drawing.Point(97, 74);
			this.cbAccessTime3.Name = "cbAccessTime3";
			this.cbAccessTime3.Size = new System.Drawing.Size(310, 20);
			this.cbAccessTime3.TabIndex = 5;
			// 
			// cbAccessTime2
			// 
			this.cbAccessTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAccessTime2.FormattingEnabled = true;
			this.cbAccessTime2.Location = new System.Drawing.Point(97, 52);
			this.cbAccessTime2.Name = "cbAccessTime2";
			this.cbAccessTime2.Size = new System.Drawing.Size(310, 20);
			this.cbAccessTime2.TabIndex = 4;
			// 
			// cbAccessTime1
			// 
			this.cbAccessTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAccessTime1.FormattingEnabled = true;
			this.cbAccessTime1.Location = new System.Drawing.Point(97, 29);
			this.cbAccessTime1.Name = "cbAccessTime1";
			this.cbAccessTime1.Size = new System.Drawing.Size(310, 20);
			this.cbAccessTime1.TabIndex = 3;
			// 
			// lbDoor4
			// 
			this.lbDoor4.AutoSize = true;
			this.lbDoor4.Location = new System.Drawing.Point(15, 99);
			this.lbDoor4.Name = "lbDoor4";
			this.lbDoor4.Size = new System.Drawing.Size(57, 12);
			this.lbDoor4.TabIndex = 1;
			this.lbDoor4.Text = "#출입문 4";
			// 
			// lbDoor3
			// 
			this.lbDoor3.AutoSize = true;
			this.lbDoor3.Location = new System.Drawing.Point(15, 77);
			this.lbDoor3.Name = "lbDoor3";
			this.lbDoor3.Size = new System.Drawing.Size(57, 12);
			this.lbDoor3.TabIndex = 1;
			this.lbDoor3.Text = "#출입문 3";
			// 
			// lbDoor2
			// 
			this.lbDoor2.AutoSize = true;
			this.lbDoor2.Location = new System.Drawing.Point(15, 55);
			this.lbDoor2.Name = "lbDoor2";
			this.lbDoor2.Size = new System.Drawing.Size(57, 12);
			this.lbDoor2.TabIndex = 1;
			this.lbDoor2.Text = "#출입문 2";
			// 
			// lbDoor1
			// 
			this.lbDoor1.AutoSize = true;
			this.lbDoor1.Location = new System.Drawing.Point(15, 32);
			this.lbDoor1.Name = "lbDoor1";
			this.lbDoor1.Size = new System.Drawing.Size(57, 12);
			this.lbDoor1.TabIndex = 1;
			this.lbDoor1.Text = "#출입문 1";
			// 
			// lbAreaCode
			// 
			this.lbAreaCode.AutoSize = true;
			this.lbAreaCode.Location = new System.Drawing.Point(41, 128);
			this.lbAreaCode.Name = "lbAreaCode";
			this.lbAreaCode.Size = new System.Drawing.Size(39, 12);
			this.lbAreaCode.TabIndex = 1;
			this.lbAreaCode.Text = "#코 드";
			// 
			// cbAreaCode
			// 
			this.cbAreaCode.FormattingEnabled = true;
			this.cbAreaCode.Location = new System.Drawing.Point(98, 125);
			this.cbAreaCode.MaxLength = 4;
			this.cbAreaCode.Name = "cbAreaCode";
			this.cbAreaCode.Size = new System.Drawing.Size(121, 20);
			this.cbAreaCode.TabIndex = 1;
			this.cbAreaCode.SelectedIndexChanged += new System.EventHandler(this.cbAreaCode_SelectedIndexChanged);
			// 
			// lbAreaName
			// 
			this.lbAreaName.AutoSize = true;
			this.lbAreaName.Location = new System.Drawing.Point(280, 128);
			this.lbAreaName.Name = "lbAreaName";
			this.lbAreaName.Size = new System.Drawing.Size(39, 12);
			this.lbAreaName.TabIndex = 1;
			this.lbAreaName.Text = "#이 름";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(325, 124);
			this.txtName.MaxLength = 30;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(149, 21);
			this.txtName.TabIndex = 2;
			this.txtName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// gbTerminalAdd
			// 
			this.gbTerminalAdd.Controls.Add(this.lsvTerminal);
			this.gbTerminalAdd.Location = new System.Drawing.Point(43, 308);
			this.gbTerminalAdd.Name = "gbTerminalAdd";
			this.gbTerminalAdd.Size = new System.Drawing.Size(431, 273);
			this.gbTerminalAdd.TabIndex = 4;
			this.gbTerminalAdd.TabStop = false;
			this.gbTerminalAdd.Text = "#단말기 추가";
			// 
			// lsvTerminal
			// 
			this.lsvTerminal.CheckBoxes = true;
			this.lsvTerminal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_check,
            this.col_id,
            this.col_name,
            this.col_access});
			this.lsvTerminal.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.lsvTerminal.FullRowSelect = true;
			this.lsvTerminal.GridLines = true;
			this.lsvTerminal.GridLinesColor = System.Drawing.Color.FromArgb(244, 244, 244);
			this.lsvTerminal.Location = new System.Drawing.Point(9, 22);
			this.lsvTerminal.Message = null;
			this.lsvTerminal.Name = "lsvTerminal";
			this.lsvTerminal.Size = new System.Drawing.Size(416, 238);
			this.lsvTerminal.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lsvTerminal.SortList = true;
			this.lsvTerminal.TabIndex = 0;
			this.lsvTerminal.UseCompatibleStateImageBehavior = false;
			this.lsvTerminal.View = System.Windows.Forms.View.Details;
			this.lsvTerminal.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvTerminal_ItemChecked);
			// 
			// col_id
			// 
			this.col_id.Text = "#아이디";
			this.col_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_id.Width = 100;
			// 
			// col_name
			// 
			this.col_name.Text = "#이름";
			this.col_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_name.Width = 100;
			// 
			// col_access
			// 
			this.col_access.Text = "#출입 구역";
			this.col_access.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.col_access.Width = 100;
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
			this.btnClose.Location = new System.Drawing.Point(374, 592);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(100, 25);
			this.btnClose.TabIndex = 10;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
			this.btnApply.ButtonEnter = null;
			this.btnApply.ButtonLeave = null;
			this.btnApply.ButtonText = "#적용";
			this.btnApply.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnApply.ButtonTextColor = System.Drawing.Color.White;
			this.btnApply.ButtonTextSize = 9;
			this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnApply.Location = new System.Drawing.Point(268, 592);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(100, 25);
			this.btnApply.TabIndex = 9;
			this.btnApply.TabStop = false;
			this.btnApply.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// InfoAccessAreaFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleMessage = "코드별로 출입 가능한 단말기를 설정한다. 설정한 값은 출입그룹을 설정할 때 사용 됩니다.";
			this.BasicStyleTopSize = new System.Drawing.Size(434, 65);
			this.ClientSize = new System.Drawing.Size(514, 646);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.gbTerminalAdd);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.cbAreaCode);
			this.Controls.Add(this.lbAreaName);
			this.Controls.Add(this.lbAreaCode);
			this.Controls.Add(this.gbAreaSchedule);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "InfoAccessAreaFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "InfoAccessAreaFm";
			this.Load += new System.EventHandler(this.InfoAccessAreaFm_Load);
			this.Controls.SetChildIndex(this.gbAreaSchedule, 0);
			this.Controls.SetChildIndex(this.lbAreaCode, 0);
			this.Controls.SetChildIndex(this.lbAreaName, 0);
			this.Controls.SetChildIndex(this.cbAreaCode, 0);
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.gbTerminalAdd, 0);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.gbAreaSchedule.ResumeLayout(false);
			this.gbAreaSchedule.PerformLayout();
			this.gbTerminalAdd.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
