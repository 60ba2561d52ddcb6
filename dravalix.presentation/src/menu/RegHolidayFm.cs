/*
 * Maintains holiday profiles. Each profile is a code and a name stored in cHoliday, with up to 32
 * month/day dates stored as rows of iHoliday. The left list is filled from the shared
 * SystemConfig.HolidayInfo cache. Selecting a profile there fills the code and name boxes and
 * reads its dates from the database into the right list. The date buttons edit only that right
 * list, and nothing reaches the database until the profile add or change button writes the list
 * out. After each successful database write, the screen list and the cache are updated, an audit
 * entry is saved and a broadcast is sent through SocketFunction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
	/// <summary>
	/// lsvData items use the profile code as their key, and lsvHoliday items use the "MM/dd" date
	/// text as theirs. The add, change, delete and lookup steps below all rely on these keys.
	/// </summary>
	public class RegHolidayFm : BasicStyle3Fm
	{
		/// <summary>
		/// Dispose releases it only when it is not null. InitializeComponent here never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Holds the profile code. The designer sets MaxLength to 4, and CheckValidInput requires
		/// exactly four characters before anything is saved.
		/// </summary>
		private TextBox txtCode;
		private TextBox txtName;
		private Label lblCode;
		private Label lblName;
		/// <summary>
		/// Lists the profiles, one row of code and name each, keyed by code.
		/// </summary>
		private ListView lsvData;
		private GroupBox grbHoliday;
		/// <summary>
		/// Shows yyyy/MM/dd, but only the month and day are read from Value.
		/// </summary>
		private DateTimePicker dtpDate;
		private Label lblDate;
		private TextBox txtDateName;
		private Label lblHolName;
		/// <summary>
		/// The working copy of the dates for the profile being edited. btnRegist and btnModify
		/// write every row of it to iHoliday.
		/// </summary>
		private ListView lsvHoliday;
        private ColumnHeader col_code;
        private ColumnHeader col_codeName;
        private ColumnHeader col_date;
        private ColumnHeader col_dateName;
        private dravalix.controls.ColorButton btnModify;
        private dravalix.controls.ColorButton btnClose;
        private dravalix.controls.ColorButton btnDelete;
        private dravalix.controls.ColorButton btnRegist;
        private ucSubBtn btnDelDate;
        private ucSubBtn btnModifyDate;
        private ucSubBtn btnAddDate;
        private GroupBox grbProfile;

		public RegHolidayFm()
		{
			// Must come first, because RefreshData and every handler use the controls created
			// here.
			InitializeComponent();
			
			// RefreshData appends rows without clearing the list, so it runs only once, here.
			RefreshData();
		}
		
		/// <summary>
		/// Replaces the designer's "#" placeholder captions with localized text. It only sets text
		/// and reads no data.
		/// </summary>
		public override void InitControlText()
		{
			this.Text = MultiLanguage.GetText(MultiLanUnique.HOLIDAYINFO);
			BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.HOLIDAY_REG_MESSAGE);
			lblCode.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_CODE);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_NAME);
            btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.BTN_ADD);
            btnModify.Text = MultiLanguage.GetText(MultiLanUnique.BTN_MODIFY);
            btnDelete.Text =MultiLanguage.GetText(MultiLanUnique.BTN_DELETE);
			btnClose.Text = MultiLanguage.GetText(MultiLanUnique.BTN_CLOSE);
			btnAddDate.Text = MultiLanguage.GetText(MultiLanUnique.BTN_INSERT);
			btnModifyDate.Text = MultiLanguage.GetText(MultiLanUnique.BTN_MODIFY);
			btnDelDate.Text = MultiLanguage.GetText(MultiLanUnique.BTN_DELETE);
            lblDate.Text = MultiLanguage.GetText(MultiLanUnique.DATE);
			lblHolName.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_NAME);
			this.grbProfile.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_PROFILE);
			this.grbHoliday.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_PROFILE);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_CODE);
            this.col_codeName.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_NAME);
            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.DATE);
            this.col_dateName.Text = MultiLanguage.GetText(MultiLanUnique.RIGHT_NAME);
		}

        public override void InitFont()
        {
            base.InitFont();
        }
		
		private void RefreshData()
		{
			foreach (CodeName holiday in SystemConfig.HolidayInfo.GetCodeNames())
			{
				ListViewItem item = new ListViewItem(holiday.Code);
				item.SubItems.Add(holiday.Name);
				// The code becomes the key, which IndexOfKey, ContainsKey and RemoveByKey look up.
				item.Name = holiday.Code;
				lsvData.Items.Add(item);
			}
			// The "****" code is taken out of the profile list, and CheckCodeAndName refuses it as
			// input, so this profile can never be selected, changed or deleted here.
			lsvData.Items.RemoveByKey("****");
		}

		/// <summary>
		/// Adds one dated row to lsvHoliday only. The database is untouched until the profile is
		/// added or changed.
		/// </summary>
		private void btnAddDate_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtDateName.Text))
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MAKE_HIDAYNAME));
				txtDateName.Focus();
				return;
			}
			
			// A profile holds at most 32 dates. The localized message uses "%d", which is turned
			// into "{0}" so string.Format can put 32 in.
			if (lsvHoliday.Items.Count >= 32)
			{
				MessageBoxEx.Show(string.Format(MultiLanguage.GetText(MultiLanUnique.M_BCHAR_NOT_MORE_THAN_ZERO).Replace("%d", "{0}"), 32));
				return;
			}
			
			// Only month and day are kept, so each date repeats every year. For example, 3 January
			// becomes "01-03" and then "01/03". The text is also the item key, so two entries on
			// the same day clash.
			string strDate = this.dtpDate.Value.ToString("MM-dd");
			strDate = strDate.Replace("-", "/");
			
			// Item keys are the dates, so the same day cannot be added twice to one profile.
			if (this.lsvHoliday.Items.ContainsKey(strDate) == false)
			{
				ListViewItem item = new ListViewItem(strDate);
				item.SubItems.Add(txtDateName.Text);
				item.Name = strDate;
				lsvHoliday.Items.Add(item);
			}
			else
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_ITEM_ALREADY_EXIST));
				return;
			}
			
			// The name is cleared only after a successful add. On a duplicate date it stays, so
			// the user can pick another day.
			txtDateName.Text = "";
		}
		
		/// <summary>
		/// Overwrites the first selected row with the picker's month/day and the typed name. Only
		/// the list changes.
		/// </summary>
		private void btnModifyDate_Click(object sender, EventArgs e)
		{
			if(this.lsvHoliday.SelectedItems.Count == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_SELECT_MODIFYITEM));
				return;
			}
			
			if (string.IsNullOrEmpty(txtDateName.Text))
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MAKE_HIDAYNAME));
				return;
			}
			
			string strDate = this.dtpDate.Value.ToString("MM-dd");
			strDate = strDate.Replace("-", "/");
			
			// SubItems[0] is the row's own text, the date column, and SubItems[1] is the name
			// column.
			lsvHoliday.SelectedItems[0].SubItems[0].Text = strDate;
			lsvHoliday.SelectedItems[0].SubItems[1].Text = txtDateName.Text;
			// The key must follow the date text, or ContainsKey in btnAddDate would check against
			// the old date.
			lsvHoliday.SelectedItems[0].Name = strDate;
		}
		
		/// <summary>
		/// Removes only the first selected row, and only from the list.
		/// </summary>
		private void btnDelDate_Click(object sender, EventArgs e)
		{
			if(this.lsvHoliday.SelectedItems.Count > 0)
			{
				lsvHoliday.Items.Remove(lsvHoliday.SelectedItems[0]);
			}
			else
			{
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_SELECT_ITEM));
			}
			// The date name is cleared even when nothing was selected.
			txtDateName.Text = "";
		}
		
		/// <summary>
		/// Runs in this order: validation for ADD, the count check, one iHoliday row per listed
		/// date, the cHoliday header, and then the screen, cache, audit and broadcast updates.
		/// </summary>
		private void btnRegist_Click(object sender, EventArgs e)
		{
			if (CheckValidInput(JOB.ADD) == false) return;

            // 20061128 공휴일 정보 64개 제한 추가.
            if (SystemConfig.HolidayInfo.Count > 64)
            {
                MessageBox.Show("Holiday code is Max count 64");
                return;
            }

			string holiday, dayName;
			byte nResult;
            // These writes run in autocommit mode with no transaction, unlike the change path, and
            // each row sends three columns with their lengths from Common.GetLength.
            for (int i = 0; i < lsvHoliday.Items.Count; i++)
			{
				// The slash is removed before saving, so "01/03" is stored as "0103". Loading puts
				// it back with Insert(2, "/"), so the stored value must stay four MMdd characters.
				holiday = lsvHoliday.Items[i].SubItems[0].Text.Replace("/", "");
				dayName = lsvHoliday.Items[i].SubItems[1].Text;
				nResult = SocketManager.UDBClient.dbRecordWrite("iHoliday", 3,
								 "C_Code", UDBClient.DefColType.COL_CHAR, txtCode.Text, Common.GetLength(txtCode.Text),
					             "C_Holiday", UDBClient.DefColType.COL_VCHAR, holiday, Common.GetLength(holiday),
					             "C_DayName", UDBClient.DefColType.COL_VCHAR, dayName, Common.GetLength(dayName));
			}
			// The header is written after the date rows. nResult holds only this write's result,
			// and that result alone decides whether the list, the cache, the audit log and the
			// broadcast are updated.
			nResult = SocketManager.UDBClient.dbRecordWrite("cHoliday", 2,
							 "c_code", UDBClient.DefColType.COL_CHAR, txtCode.Text, Common.GetLength(txtCode.Text),
			                 "c_name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength(txtName.Text));

			// The screen list, the shared HolidayInfo cache, the audit log and the broadcast to
			// other workstations change only after the header write returns 0.
			if (nResult == 0)
			{
				CodeName holiday2 = new CodeName();
                // The assignment expressions set holiday2.Code and holiday2.Name and pass the same
                // strings on to the list item.
                ListViewItem item = new ListViewItem(holiday2.Code = txtCode.Text);
                item.SubItems.Add(holiday2.Name = txtName.Text);
				// Keying the row by code lets later duplicate checks and lookups find the new
				// profile.
				item.Name = txtCode.Text;
                lsvData.Items.Add(item);
                SystemConfig.HolidayInfo.Add(holiday2);
				//20100615 로그서버에 로그쌓음.
				DBFunction dbfc = new DBFunction();
				dbfc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_HOLIDAY, LOG.PROC_INSERT, txtCode.Text, "");
				
				//다른 관리자 PC의 관련 데이터들을 갱신.
				SocketFunction sclientlist = new SocketFunction();
				sclientlist.BroadcastClientModify(JOB.JOB_HOLIDAY, JOB.ADD, txtCode.Text);
			}
			else
			{
				MessageBoxEx.Show("[W:cHoliday] Fail to Regist Holiday");
				return;
			}
			
			// After a successful add, the form is emptied for the next profile.
			txtCode.Text = "";
			txtCode.Focus();
			txtName.Text = "";
			lsvHoliday.Items.Clear();
			txtDateName.Text = "";	
		}
		
		/// <summary>
		/// A row must be selected first, but the row that is updated is the one whose key matches
		/// txtCode.
		/// </summary>
		private void btnModify_Click(object sender, EventArgs e)
		{
			if(this.lsvData.SelectedItems.Count == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_SELECT_MODIFYITEM));
				return;
			}
			
            // The lookup uses the code in the text box, not the selected row, so the code typed
            // there must already be in lsvData.
            int nIndex = lsvData.Items.IndexOfKey(txtCode.Text);
			if (nIndex < 0)
			{
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_ITEM_NOT_EXIST));
				return;
			}
			
			// This runs after the index check. MODIFY skips the duplicate-code test, since the
			// code must already exist.
			if (CheckValidInput(JOB.MODIFY) == false) return;		
			
			string strQuery;
			byte nResult;
			
			// All date rows for the profile are deleted and then written again from the list, so
			// dates removed in the list also go from the database. The delete, the date rows and
			// the name are one transaction: if any of them fails, nothing changes.
			SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
			// Single quotes are doubled to stay inside the SQL literal. For example, AB'C becomes
			// 'AB''C'.
			strQuery = string.Format( "delete from iHoliday where c_code = '{0}'", txtCode.Text.Replace("'", "''"));
			nResult = SocketManager.UDBClient.dbExecuteQuery( strQuery );				
			
			// On failure the rollback runs and autocommit is switched back on before returning, so
			// later calls are not left in manual-commit mode.
			if(nResult != 0)
			{
				SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
				SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
				MessageBoxEx.Show("[D:iHoliday] Fail to Modify Holiday");
				return;
			}

			string holiday, dayName;
			// The loop stops at the first nonzero result, and nResult carries that failure past
			// the name update into the rollback choice.
			for (int i = 0; i < lsvHoliday.Items.Count && nResult == 0; i++)
			{
				holiday = lsvHoliday.Items[i].SubItems[0].Text.Replace("/", "");
				dayName  = lsvHoliday.Items[i].SubItems[1].Text;
                        
				nResult = SocketManager.UDBClient.dbRecordWrite("iHoliday", 3,
					"C_Code", UDBClient.DefColType.COL_CHAR, txtCode.Text, Common.GetLength(txtCode.Text),
					"C_Holiday", UDBClient.DefColType.COL_VCHAR, holiday, Common.GetLength(holiday),
					"C_DayName", UDBClient.DefColType.COL_VCHAR, dayName, Common.GetLength(dayName));
			}
			// The same quote doubling is applied to the where clause given to dbRecordUpdate.
			strQuery = string.Format("where c_code = '{0}'", txtCode.Text.Replace("'", "''"));				
			if (nResult == 0)
				nResult = SocketManager.UDBClient.dbRecordUpdate("cHoliday", 1,
					strQuery,
					"c_name", UDBClient.DefColType.COL_VCHAR, txtName.Text, Common.GetLength(txtName.Text));		
			// Commits only when the delete, every date row and the name update all returned 0.
			// Otherwise everything is rolled back.
			SocketManager.UDBClient.dbExecuteTransact((byte)(nResult == 0 ? UDBClient.TransacMode.SQL_COMMIT : UDBClient.TransacMode.SQL_ROLLBACK));
			// Autocommit is restored on both outcomes.
			SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

            if (nResult == 0)
            {
                // Only the name column changes. The code column and the row key stay as they are.
                lsvData.Items[nIndex].SubItems[1].Text = txtName.Text;
				CodeName holidayCode = new CodeName();
                holidayCode.Code = txtCode.Text;
				holidayCode.Name = txtName.Text;
				// The cache receives a new CodeName carrying the same code and the new name.
				SystemConfig.HolidayInfo.Update(holidayCode);
				
				DBFunction dbfc = new DBFunction();
				dbfc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_HOLIDAY, LOG.PROC_MODIFY, txtCode.Text, "");
						
				//다른 관리자 PC의 관련 데이터들을 갱신.
				SocketFunction sclientlist = new SocketFunction();
				sclientlist.BroadcastClientModify(JOB.JOB_HOLIDAY, JOB.MODIFY, txtCode.Text);
	            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_DATA_SAVE_OK));
            }
			else
			{
				MessageBoxEx.Show("[U:cHoliday] Fail to Modify Holiday");
			}			
		}
		
		/// <summary>
		/// Acts on the typed code rather than the selection, and the code must be a key in lsvData.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			int nIndex = lsvData.Items.IndexOfKey(txtCode.Text);
			if (nIndex < 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M_ITEM_NOT_EXIST));
				return;
			}

			// Cancel stops here, before anything is deleted.
			if (MessageBoxEx.Show( MultiLanguage.GetText(MultiLanUnique.Q_PWD_DEL), "", MessageBoxButtons.OKCancel ) == DialogResult.Cancel)
				return;

			string strQuery;
			
			strQuery = string.Format("where C_Code = '{0}'", txtCode.Text.Replace("'", "''"));
			// Date rows are deleted before the header. If that delete fails, the header, the list
			// and the cache stay as they were.
			byte nResult = SocketManager.UDBClient.dbRecordDelete("iHoliday", strQuery);
			
			if(nResult != 0)
			{
				MessageBoxEx.Show("[D:iHoliday] Fail to Delete Holiday");
				return;
			}
			
			// The same where clause is reused, because both tables identify the profile by C_Code.
			nResult = SocketManager.UDBClient.dbRecordDelete("cHoliday", strQuery);

			if (nResult == 0)
			{
				lsvData.Items.RemoveByKey(txtCode.Text);
                SystemConfig.HolidayInfo.Remove(txtCode.Text);
				
				DBFunction dbfc = new DBFunction();
				dbfc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MANAGEMENT, LOG.DETAIL_HOLIDAY, LOG.PROC_DELETE, txtCode.Text, "");
						
				SocketFunction sclientlist = new SocketFunction();
				sclientlist.BroadcastClientModify(JOB.JOB_HOLIDAY, JOB.DELETE, txtCode.Text);
				
				// After a successful delete, the code, name and date fields are emptied, so no
				// deleted profile stays on screen.
				txtCode.Text = "";
				txtName.Text = "";
				txtDateName.Text = "";
				lsvHoliday.Items.Clear();
			}
			else
			{
				MessageBoxEx.Show("[D:cHoliday] Fail to Delete Holiday");
			}	
		}
		
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Checks run in this order: code and name, at least one date, a code of exactly four
		/// characters, and then, for INSERT only, a code not already listed. Any JOB other than
		/// INSERT or UPDATE fails.
		/// </summary>
		private bool CheckValidInput(JOB type)
		{
			// The reserved code, the character rules and the empty name are checked first, and
			// they share one set of messages.
			if (CheckCodeAndName() == false) return false;
			
			if (this.lsvHoliday.Items.Count == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.HOLIDAY_INFO_NOT_ENTERED));
				return false;
			}

			// CheckCodeAndName also accepts two-character codes, so a code such as "AB" can pass
			// that check and still be refused here.
			if (txtCode.Text.Length != 4)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CODE_MUST_BE_FOUR_DIGITS));
				txtCode.Focus();
				return false;
			}

			// Only ADD adds a further test here. MODIFY passes straight through.
			switch (type)
			{
				case JOB.ADD:	//신규
					// lsvData already lacks "****", but that code has been refused before this
					// point.
					if (this.lsvData.Items.ContainsKey(txtCode.Text))
					{
						MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CODE_ALREADY_EXIST));
						return false;
					}
					break;
				case JOB.MODIFY:
					break;
				default:
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Refuses the reserved "****", then any code that Common.IsRightCode rejects for its
		/// length, and then an empty name.
		/// </summary>
		private bool CheckCodeAndName()
		{
			if (txtCode.Text == "****")
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CODE_NOT_AVAILABLE));
				txtCode.Focus();
				return false;
			}
			
			// A code of any length must pass Common.IsRightCode. An empty code is rejected before
			// that call.
			if (txtCode.Text.Length == 2 || txtCode.Text.Length == 4)
			{
				if (!Common.IsRightCode(txtCode.Text, txtCode.Text.Length))
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ONLY_0_9A_Z));
					txtCode.Focus();
					return false;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(txtCode.Text) || !Common.IsRightCode(txtCode.Text, txtCode.Text.Length))
				{
					MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ONLY_0_9A_Z));					
					txtCode.Focus();
					return false;
				}
			}

            // Only the length is tested, so a name made only of spaces passes.
            if (txtName.Text.Length == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CODENAME_MUST_INPUT));
				txtName.Focus();
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Reloads the right list from iHoliday each time the selection changes. When the selection
		/// becomes empty, the fields and dates are left as they were.
		/// </summary>
		private void lsvData_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.lsvData.SelectedItems.Count > 0)
			{
				txtCode.Text = lsvData.SelectedItems[0].SubItems[0].Text;
				txtName.Text = lsvData.SelectedItems[0].SubItems[1].Text;
				
				// The list is cleared first so dates from the profile shown before do not mix in.
				lsvHoliday.Items.Clear();
				
				// The buffer sizes cap the columns at 10 bytes for the date and 31 for its name.
				// txtDateName allows 30 characters.
				byte[] bHoilday = new byte[10]; byte[] bDayName = new byte[31]; byte[] bLen = new byte[4]; byte[] bLen2 = new byte[4];
				// Rows come back with the latest date first, and each one is added to the end, so
				// "1225" is listed above "0101". The code has its quotes doubled so it stays
				// inside the SQL string literal.
				string strQuery = string.Format("where c_code = '{0}' order by c_holiday desc", txtCode.Text.Replace("'", "''"));
				
                try
                {
                    // The buffers are bound once here. Each dbFetchGet fills them with the next
                    // row and returns nonzero when there are no more rows.
                    byte bResult = SocketManager.UDBClient.dbFetchRead("iHoliday", 2, strQuery,
                        "C_Holiday", UDBClient.DefColType.COL_VCHAR, bHoilday, bHoilday.Length, bLen,
                        "C_DayName", UDBClient.DefColType.COL_VCHAR, bDayName, bDayName.Length, bLen2);

                    while (bResult == 0)
                    {
                        bResult = SocketManager.UDBClient.dbFetchGet();
                        if (bResult == 0)
                        {
                            // The buffer holds the raw bytes and bLen holds the byte count the
                            // fetch wrote, so only that many bytes are decoded. For example, bytes
                            // "1225" with length 4 become "12/25".
                            string dayname = Common.GetString(bHoilday, 0, BitConverter.ToInt32(bLen, 0));
                            string daynick = Common.GetString(bDayName, 0, BitConverter.ToInt32(bLen2, 0));
                            // Insert(2, "/") needs at least two decoded characters. A shorter
                            // value would throw, and the finally block would still end the fetch.
                            ListViewItem item = new ListViewItem(dayname.Insert(2, "/"));
                            // The key uses the same "MM/dd" text as btnAddDate, so the duplicate
                            // check matches loaded rows too.
                            item.Name = dayname.Insert(2, "/");
                            item.SubItems.Add(daynick);
                            lsvHoliday.Items.Add(item);
                        }
                    }
                }
                finally
                {
                    // This runs even if reading throws, so the fetch is always closed.
                    SocketManager.UDBClient.dbFetchEnd();
                }
			}
		}
		
		private void lsvHoliday_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.lsvHoliday.SelectedItems.Count > 0)
			{
				// Mono's Text setter parses only the custom format; Value takes the date the way .NET's
				// Text setter parses it ("12/25" is the 25th of December this year).
				dtpDate.Value = DateTime.Parse(lsvHoliday.SelectedItems[0].SubItems[0].Text);
				// The date name goes into the text box so the change button can edit it together
				// with the picker.
				txtDateName.Text = lsvHoliday.SelectedItems[0].SubItems[1].Text;
			}
		}

		/// <summary>
		/// Disposes the designer container when disposing, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_codeName = new System.Windows.Forms.ColumnHeader();
            this.grbHoliday = new System.Windows.Forms.GroupBox();
            this.btnDelDate = new dravalix.presentation.ucSubBtn();
            this.btnModifyDate = new dravalix.presentation.ucSubBtn();
            this.btnAddDate = new dravalix.presentation.ucSubBtn();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDateName = new System.Windows.Forms.TextBox();
            this.lblHolName = new System.Windows.Forms.Label();
            this.lsvHoliday = new System.Windows.Forms.ListView();
            this.col_date = new System.Windows.Forms.ColumnHeader();
            this.col_dateName = new System.Windows.Forms.ColumnHeader();
            this.btnModify = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.btnRegist = new dravalix.controls.ColorButton();
            this.grbProfile = new System.Windows.Forms.GroupBox();
            this.grbHoliday.SuspendLayout();
            this.grbProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(105, 18);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(162, 21);
            this.txtCode.TabIndex = 8;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(105, 45);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(162, 21);
            this.txtName.TabIndex = 8;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(29, 21);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 12);
            this.lblCode.TabIndex = 9;
            this.lblCode.Text = "#코드";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(29, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "#이름";
            // 
            // lsvData
            // 
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_codeName});
            this.lsvData.FullRowSelect = true;
            this.lsvData.Location = new System.Drawing.Point(13, 90);
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(260, 222);
            this.lsvData.TabIndex = 10;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler(this.lsvData_SelectedIndexChanged);
            // 
            // col_code
            // 
            this.col_code.Width = 70;
            // 
            // col_codeName
            // 
            this.col_codeName.Width = 180;
            // 
            // grbHoliday
            // 
            this.grbHoliday.Controls.Add(this.btnDelDate);
            this.grbHoliday.Controls.Add(this.btnModifyDate);
            this.grbHoliday.Controls.Add(this.btnAddDate);
            this.grbHoliday.Controls.Add(this.dtpDate);
            this.grbHoliday.Controls.Add(this.lblDate);
            this.grbHoliday.Controls.Add(this.txtDateName);
            this.grbHoliday.Controls.Add(this.lblHolName);
            this.grbHoliday.Controls.Add(this.lsvHoliday);
            this.grbHoliday.Location = new System.Drawing.Point(346, 131);
            this.grbHoliday.Name = "grbHoliday";
            this.grbHoliday.Size = new System.Drawing.Size(349, 327);
            this.grbHoliday.TabIndex = 11;
            this.grbHoliday.TabStop = false;
            this.grbHoliday.Text = "#공휴일";
            // 
            // btnDelDate
            // 
            this.btnDelDate.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnDelDate.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnDelDate.ButtonDownColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.btnDelDate.ButtonText = "#삭제";
            this.btnDelDate.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelDate.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelDate.ButtonTextFont = new System.Drawing.Font("굴림", 9F);
            this.btnDelDate.Location = new System.Drawing.Point(262, 48);
            this.btnDelDate.Name = "btnDelDate";
            this.btnDelDate.Size = new System.Drawing.Size(75, 23);
            this.btnDelDate.TabIndex = 21;
            this.btnDelDate.Click += new System.EventHandler(this.btnDelDate_Click);
            // 
            // btnModifyDate
            // 
            this.btnModifyDate.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnModifyDate.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnModifyDate.ButtonDownColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.btnModifyDate.ButtonText = "#수정";
            this.btnModifyDate.ButtonTextColor = System.Drawing.Color.White;
            this.btnModifyDate.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnModifyDate.ButtonTextFont = new System.Drawing.Font("굴림", 9F);
            this.btnModifyDate.Location = new System.Drawing.Point(262, 19);
            this.btnModifyDate.Name = "btnModifyDate";
            this.btnModifyDate.Size = new System.Drawing.Size(75, 23);
            this.btnModifyDate.TabIndex = 20;
            this.btnModifyDate.Click += new System.EventHandler(this.btnModifyDate_Click);
            // 
            // btnAddDate
            // 
            this.btnAddDate.BackColor = System.Drawing.Color.FromArgb(20, 121, 231);
            this.btnAddDate.ButtonColor = System.Drawing.Color.FromArgb(20, 121, 231);
            this.btnAddDate.ButtonDownColor = System.Drawing.Color.FromArgb(21, 131, 241);
            this.btnAddDate.ButtonText = "#추가";
            this.btnAddDate.ButtonTextColor = System.Drawing.Color.White;
            this.btnAddDate.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnAddDate.ButtonTextFont = new System.Drawing.Font("굴림", 9F);
            this.btnAddDate.Location = new System.Drawing.Point(181, 19);
            this.btnAddDate.Name = "btnAddDate";
            this.btnAddDate.Size = new System.Drawing.Size(75, 23);
            this.btnAddDate.TabIndex = 19;
            this.btnAddDate.Click += new System.EventHandler(this.btnAddDate_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy/MM/dd";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(67, 21);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(98, 21);
            this.dtpDate.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 27);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(35, 12);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "#날짜";
            // 
            // txtDateName
            // 
            this.txtDateName.Location = new System.Drawing.Point(67, 48);
            this.txtDateName.MaxLength = 30;
            this.txtDateName.Name = "txtDateName";
            this.txtDateName.Size = new System.Drawing.Size(100, 21);
            this.txtDateName.TabIndex = 8;
            // 
            // lblHolName
            // 
            this.lblHolName.AutoSize = true;
            this.lblHolName.Location = new System.Drawing.Point(13, 51);
            this.lblHolName.Name = "lblHolName";
            this.lblHolName.Size = new System.Drawing.Size(35, 12);
            this.lblHolName.TabIndex = 9;
            this.lblHolName.Text = "#이름";
            // 
            // lsvHoliday
            // 
            this.lsvHoliday.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_date,
            this.col_dateName});
            this.lsvHoliday.FullRowSelect = true;
            this.lsvHoliday.Location = new System.Drawing.Point(14, 90);
            this.lsvHoliday.Name = "lsvHoliday";
            this.lsvHoliday.Size = new System.Drawing.Size(323, 223);
            this.lsvHoliday.TabIndex = 10;
            this.lsvHoliday.UseCompatibleStateImageBehavior = false;
            this.lsvHoliday.View = System.Windows.Forms.View.Details;
            this.lsvHoliday.SelectedIndexChanged += new System.EventHandler(this.lsvHoliday_SelectedIndexChanged);
            // 
            // col_date
            // 
            this.col_date.Width = 80;
            // 
            // col_dateName
            // 
            this.col_dateName.Width = 230;
            // 
            // btnModify
            // 
            this.btnModify.AccessibleDescription = "";
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnModify.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnModify.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = System.Drawing.Color.White;
            this.btnModify.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnModify.Location = new System.Drawing.Point(137, 476);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(90, 27);
            this.btnModify.TabIndex = 68;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
            this.btnClose.ButtonText = "#종료";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new System.Drawing.Point(593, 476);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 67;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(233, 476);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 27);
            this.btnDelete.TabIndex = 66;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.AccessibleDescription = "";
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRegist.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRegist.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnRegist.ButtonText = "#추가";
            this.btnRegist.ButtonTextColor = System.Drawing.Color.White;
            this.btnRegist.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnRegist.Location = new System.Drawing.Point(41, 476);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(90, 27);
            this.btnRegist.TabIndex = 69;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // grbProfile
            // 
            this.grbProfile.Controls.Add(this.lsvData);
            this.grbProfile.Controls.Add(this.txtName);
            this.grbProfile.Controls.Add(this.lblName);
            this.grbProfile.Controls.Add(this.lblCode);
            this.grbProfile.Controls.Add(this.txtCode);
            this.grbProfile.Location = new System.Drawing.Point(41, 131);
            this.grbProfile.Name = "grbProfile";
            this.grbProfile.Size = new System.Drawing.Size(286, 327);
            this.grbProfile.TabIndex = 22;
            this.grbProfile.TabStop = false;
            this.grbProfile.Text = "#프로파일";
            // 
            // RegHolidayFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "공휴일을 등록합니다. 설정된 공휴일은 출입통제와 근태관리에서 사용됩니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(653, 65);
            this.ClientSize = new System.Drawing.Size(733, 535);
            this.Controls.Add(this.grbProfile);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.grbHoliday);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegHolidayFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RegHolidayFm";
            this.Controls.SetChildIndex(this.grbHoliday, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnModify, 0);
            this.Controls.SetChildIndex(this.grbProfile, 0);
            this.grbHoliday.ResumeLayout(false);
            this.grbHoliday.PerformLayout();
            this.grbProfile.ResumeLayout(false);
            this.grbProfile.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
