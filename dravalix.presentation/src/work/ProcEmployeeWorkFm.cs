/*
 * Shows a dialog that recalculates attendance results for a chosen date range and a chosen set of
 * users. The constructor sets the start date to the day after the last processed result date and
 * the end date a week later, then lists users whose check state depends on their work code. The
 * process button validates the input and prepares one UWorkProc for the whole period. It then
 * processes each checked row in turn and writes a status into the result column. Only a batch with
 * no failed row writes the audit log, advances the stored last date and sets m_isProc, which makes
 * closing return DialogResult.OK.
 */
using dravalix.presentation.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.work
{
	public class ProcEmployeeWorkFm : BasicStyle3Fm
	{
		private IContainer components;

		private GroupBox grbSetPeriod;

		private CheckBoxEx chkIgnoreModifiedRecord;

		private DateTimePicker dtpEnd;

		private DateTimePicker dtpStart;

		private Label lblFromTo;

		private ListViewEx lsvData;

		private ColumnHeader col_check;

		private ColumnHeader col_id;

		private ColumnHeader col_name;

		private PictureBoxEx btnClose;

		private PictureBoxEx btnProcess;

		private ColumnHeader col_empNumber;

		private ColumnHeader col_workCode;

		private ColumnHeader col_result;

		/// <summary>
		/// Set only after a batch in which every checked row succeeded; btnClose_Click reads it to
		/// choose between OK and Cancel.
		/// </summary>
		private bool m_isProc = false;
		#region designer
		 
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.grbSetPeriod = new System.Windows.Forms.GroupBox();
			this.chkIgnoreModifiedRecord = new dravalix.controls.CheckBoxEx();
			this.dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.lblFromTo = new System.Windows.Forms.Label();
			this.lsvData = new dravalix.controls.ListViewEx();
			this.col_check = new System.Windows.Forms.ColumnHeader();
			this.col_id = new System.Windows.Forms.ColumnHeader();
			this.col_name = new System.Windows.Forms.ColumnHeader();
			this.col_empNumber = new System.Windows.Forms.ColumnHeader();
			this.col_workCode = new System.Windows.Forms.ColumnHeader();
			this.col_result = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new dravalix.controls.PictureBoxEx();
			this.btnProcess = new dravalix.controls.PictureBoxEx();
			this.grbSetPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnProcess)).BeginInit();
			this.SuspendLayout();
			// 
			// grbSetPeriod
			// 
			this.grbSetPeriod.Controls.Add(this.chkIgnoreModifiedRecord);
			this.grbSetPeriod.Controls.Add(this.dtpEnd);
			this.grbSetPeriod.Controls.Add(this.dtpStart);
			this.grbSetPeriod.Controls.Add(this.lblFromTo);
			this.grbSetPeriod.Location = new System.Drawing.Point(40, 127);
			this.grbSetPeriod.Name = "grbSetPeriod";
			this.grbSetPeriod.Size = new System.Drawing.Size(322, 85);
			this.grbSetPeriod.TabIndex = 9;
			this.grbSetPeriod.TabStop = false;
			this.grbSetPeriod.Text = "#작업 기간 설정";
			// 
			// chkIgnoreModifiedRecord
			// 
			this.chkIgnoreModifiedRecord.AutoSize = true;
			this.chkIgnoreModifiedRecord.BackColor = System.Drawing.Color.Transparent;
			this.chkIgnoreModifiedRecord.Checked = false;
			this.chkIgnoreModifiedRecord.CheckedImg = null;
			this.chkIgnoreModifiedRecord.CheckText = "#수정 기록 무시함";
			this.chkIgnoreModifiedRecord.Location = new System.Drawing.Point(17, 56);
			this.chkIgnoreModifiedRecord.Name = "chkIgnoreModifiedRecord";
			this.chkIgnoreModifiedRecord.NotCheckedImg = null;
			this.chkIgnoreModifiedRecord.Size = new System.Drawing.Size(125, 18);
			this.chkIgnoreModifiedRecord.TabIndex = 11;
			// 
			// dtpEnd
			// 
			this.dtpEnd.CustomFormat = "yyyy-MM-dd";
			this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEnd.Location = new System.Drawing.Point(137, 29);
			this.dtpEnd.Name = "dtpEnd";
			this.dtpEnd.Size = new System.Drawing.Size(90, 21);
			this.dtpEnd.TabIndex = 0;
			// 
			// dtpStart
			// 
			this.dtpStart.CustomFormat = "yyyy-MM-dd";
			this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStart.Location = new System.Drawing.Point(17, 29);
			this.dtpStart.Name = "dtpStart";
			this.dtpStart.Size = new System.Drawing.Size(90, 21);
			this.dtpStart.TabIndex = 0;
			// 
			// lblFromTo
			// 
			this.lblFromTo.AutoSize = true;
			this.lblFromTo.Location = new System.Drawing.Point(113, 35);
			this.lblFromTo.Name = "lblFromTo";
			this.lblFromTo.Size = new System.Drawing.Size(14, 12);
			this.lblFromTo.TabIndex = 10;
			this.lblFromTo.Text = "~";
			// 
			// lsvData
			// 
			this.lsvData.CheckBoxes = true;
			this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_check,
            this.col_id,
            this.col_name,
            this.col_empNumber,
            this.col_workCode,
            this.col_result});
            this.lsvData.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.lsvData.FullRowSelect = true;
			this.lsvData.GridLines = true;
            this.lsvData.GridLinesColor = System.Drawing.Color.FromArgb(244,244,244);
			this.lsvData.Location = new System.Drawing.Point(40, 218);
			this.lsvData.Message = null;
			this.lsvData.MultiSelect = false;
			this.lsvData.Name = "lsvData";
			this.lsvData.Size = new System.Drawing.Size(504, 460);
			this.lsvData.SortList = true;
			this.lsvData.TabIndex = 10;
			this.lsvData.UseCompatibleStateImageBehavior = false;
			this.lsvData.View = System.Windows.Forms.View.Details;
			// 
			// col_check
			// 
			this.col_check.Text = "#check";
			this.col_check.Width = 30;
			// 
			// col_id
			// 
			this.col_id.Text = "# id";
			this.col_id.Width = 81;
			// 
			// col_name
			// 
			this.col_name.Text = "#name";
			this.col_name.Width = 90;
			// 
			// col_empNumber
			// 
			this.col_empNumber.Text = "#employee number";
			this.col_empNumber.Width = 100;
			// 
			// col_workCode
			// 
			this.col_workCode.Text = "#work code";
			this.col_workCode.Width = 100;
			// 
			// col_result
			// 
			this.col_result.Text = "# result";
			this.col_result.Width = 93;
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
			this.btnClose.Location = new System.Drawing.Point(462, 139);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 25);
			this.btnClose.TabIndex = 32;
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnProcess
			// 
			this.btnProcess.BackColor = System.Drawing.Color.Transparent;
			this.btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnProcess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
			this.btnProcess.ButtonEnter = null;
			this.btnProcess.ButtonLeave = null;
			this.btnProcess.ButtonText = "#처리";
			this.btnProcess.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnProcess.ButtonTextColor = System.Drawing.Color.White;
			this.btnProcess.ButtonTextSize = 9;
			this.btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
			this.btnProcess.Location = new System.Drawing.Point(375, 139);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(80, 25);
			this.btnProcess.TabIndex = 31;
			this.btnProcess.TabStop = false;
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// ProcEmployeeWorkFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleMessage = "등록된 설정 값을 기준으로 근태를 계산, 적용합니다.";
			this.BasicStyleTopSize = new System.Drawing.Size(503, 65);
			this.ClientSize = new System.Drawing.Size(583, 701);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnProcess);
			this.Controls.Add(this.grbSetPeriod);
			this.Controls.Add(this.lsvData);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Name = "ProcEmployeeWorkFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ProcEmployeeWorkFm";
			this.Controls.SetChildIndex(this.lsvData, 0);
			this.Controls.SetChildIndex(this.grbSetPeriod, 0);
			this.Controls.SetChildIndex(this.btnProcess, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.grbSetPeriod.ResumeLayout(false);
			this.grbSetPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnProcess)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		public ProcEmployeeWorkFm()
		{
			this.InitializeComponent();
			this.dtpStart.Value = DateTime.Today;
			// When WorkLastProc is null the date stays null, so the start date remains today
			// before the one-day shift below.
			string empResultDate = SystemConfig.RemoteConfig.WorkLastProc != null ? SystemConfig.RemoteConfig.WorkLastProc.LastProcResultDate : null;
			//근태 설정,접속계정이 관리자 이거나 소속범위가 없다면 근태 서버 결과 일자 사용.
			if (SystemConfig.LogonInfo.auth.mgrScope == 2  || SystemConfig.LogonInfo.uid == 0)
			{
				empResultDate = SystemConfig.ServerConfig.TNA.wLastResultDate;
			}
			// The date is expected as yyyyMMdd: characters 0-3 are the year, 4-5 the month and 6-7
			// the day; a shorter string leaves the start date unchanged.
			if (empResultDate != null && empResultDate.Length >= 8)
			{
				dtpStart.Value = new DateTime(Convert.ToInt32(empResultDate.Substring(0, 4)), Convert.ToInt32(empResultDate.Substring(4, 2)), Convert.ToInt32(empResultDate.Substring(6, 2)));
			}

			dtpStart.Value = dtpStart.Value.AddDays(1); // 마지막 처리일자+1 
			// If the last processed day was yesterday, start becomes today and end becomes
			// today+7, which DateValidCheck rejects until the user moves the end date.
			dtpEnd.Value = dtpStart.Value.AddDays(7);  // 일주일 단위로 처리

			this.RefreshData();
		}

		/// <summary>
		/// Replaces the designer's placeholder texts, which start with "#", with localized strings.
		/// </summary>
		public override void InitControlText()
		{
			base.InitControlText();
			this.Text = MultiLanguage.GetText(MultiLanUnique.UID_13562);//근태 처리
			this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.UID_13689); //해당 기간 내 근태기록을 다시 계산합니다.
			this.grbSetPeriod.Text = MultiLanguage.GetText(MultiLanUnique.UID_10214); // 처리 기간 설정
			this.btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.UID_10201);  // 실행
			this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.UID_10205);    // 닫기
			this.lblFromTo.Text = MultiLanguage.GetText(MultiLanUnique.UID_10161);   // ~
			this.chkIgnoreModifiedRecord.Text = MultiLanguage.GetText(MultiLanUnique.UID_10215);   // 수정기록 무시함
			this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.UID_4555);   // 선택
			this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.UID_1320);      //ID
			this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.UID_1330);     //이름
			this.col_empNumber.Text = MultiLanguage.GetText(MultiLanUnique.UID_1335);    // 사원번호
			this.col_workCode.Text = MultiLanguage.GetText(MultiLanUnique.UID_1365);     // 근태코드
			this.col_result.Text = MultiLanguage.GetText(MultiLanUnique.UID_1495);   // 처리 결과
		}

		public override void InitFont()
		{
			base.InitFont();
			this.Font = base.Font;
			this.btnProcess.Font = this.Font;
			this.btnClose.Font = this.Font;
		}

		/// <summary>
		/// Rebuilds the list from scratch. Subitem order must match the column order: 0 is the
		/// empty check column, 1 the padded ID, 2 the name, 3 Unique, 4 the work code name and 5
		/// the result. btnProcess_Click reads index 1 and writes index 5, so adding a column shifts
		/// both.
		/// </summary>
		private void RefreshData()
		{
			this.lsvData.Items.Clear();
			foreach (User item in SystemConfig.UserInfo.GetUsers(0, 1, 0))
			{
				Employee employee = SystemConfig.EmployeeInfo.GetEmployee(item.ID);
				ListViewItem listViewItem = new ListViewItem();
				// Users with no work code or "****" start unchecked and grey, but nothing here
				// stops the user from checking them by hand.
				if (string.IsNullOrEmpty(employee.Work) || employee.Work == "****")
				{
					listViewItem.Checked = false;
					listViewItem.ForeColor = Color.FromArgb(150, 150, 150); //근태 코드가 없으면 글자색 회색처리,근태코드는 있지만 선택되지 않도록 처리함
				}
				else
				{
					listViewItem.Checked = true;
				}
				// Pads with zeros to uidCipher digits, e.g. ID 42 with uidCipher 6 becomes
				// "000042"; btnProcess_Click parses it back to 42.
				listViewItem.SubItems.Add(item.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
				listViewItem.SubItems.Add(item.Name);
				listViewItem.SubItems.Add(item.Unique);
				listViewItem.SubItems.Add(Common.GetCodeNameString(SystemConfig.WorkTypeInfo, employee.Work));
				listViewItem.SubItems.Add("");
				this.lsvData.Items.Add(listViewItem);
			}
            lsvData.SortColumn(1);

		}

		private void btnProcess_Click(object sender, EventArgs e)
		{
			if (!this.DateValidCheck())
			{
				return;
			}
			// DoEvents in the loop below handles clicks, so the button is disabled to stop a
			// second run from starting while one is in progress; every exit path turns it back on.
			btnProcess.Enabled = false;

			DateTime curDate = dtpStart.Value;
			string period1 = curDate.ToString("yyyyMMdd");
			string period2 = dtpEnd.Value.ToString("yyyyMMdd");

			// The environment is set once for the whole period before any user is processed; if
			// that fails, no row is touched.
			UWorkProc WP = new UWorkProc();
			//1.근태처리 환경 설정
			if (!WP.SetProcResultEnv(period1, period2))
			{
				MessageBoxEx.Show(WP.LastErrorMessage);
				btnProcess.Enabled = true;
				return;
			}

			bool isBatchExecuted = true;
			int listItemTotal = this.lsvData.Items.Count;
			for (int i = 0; i < listItemTotal; i++)
			{
				if (this.lsvData.Items[i].Checked)  // 처리할 아이템인 경우 
				{
					// An empty ID cell becomes 0, and a null user from GetUser marks the row as a
					// user error and skips it.
					int userID = ((!string.IsNullOrEmpty(lsvData.Items[i].SubItems[1].Text)) ? Convert.ToInt32(lsvData.Items[i].SubItems[1].Text) : 0);
					User user = SystemConfig.UserInfo.GetUser(userID);
					if (user == null)
					{
						lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.UID_10363); //사용자 정보 오류
						lsvData.Items[i].Checked = false;
						isBatchExecuted = false;
						continue;
					}

					//수정기록 제거
					if (chkIgnoreModifiedRecord.Checked)
					{
						// With the option on, each user's temporary results in the range are
						// deleted before recalculation; if the deletion fails, that user is
						// skipped.
						if (!DeleteTempWorkResult(user.ID, period1, period2))
						{
							lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.UID_10363); //사용자 정보 오류
							lsvData.Items[i].Checked = false;
							isBatchExecuted = false;
							continue;
						}
					}
					
					//2.근태 처리
					if (WP.ProcResultOneEmploye(user, chkIgnoreModifiedRecord.Checked) == true)
					{
						lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.UID_10361);
						lsvData.Items[i].Checked = false; //정상 처리된 경우 선택 해제 함
					}
					else
					{
						MessageBoxEx.Show(WP.LastErrorMessage);  // 에러가 있는 경우 메시지 전달
						lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.UID_10362);
						isBatchExecuted = false;
					}
					lsvData.Items[i].EnsureVisible();
					lsvData.Items[i].Focused = true;
				}
				else //처리 대상 아닌 경우
				{
					// Clears any status left from an earlier run on rows that are not being
					// processed.
					lsvData.Items[i].SubItems[5].Text = ""; //텍스트 제거 함
				}
				System.Windows.Forms.Application.DoEvents();	//화면 갱신
			}

			//에러가 없은 경우 
			if (isBatchExecuted)
			{
				//감사로그 DB에 기록 하기
				DBFunction dbFunc = new DBFunction();
				dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_PROC_EMPLOYEE, LOG.PROC_APPLY, "", period1+period2);

				if (SystemConfig.RemoteConfig.WorkLastProc == null) 
                { 
                    SystemConfig.RemoteConfig.WorkLastProc = new WorkLastProcConfig();
                }
				// The local date always advances; the server's date changes only for mgrScope 2 or
				// uid 0. This mirrors how the constructor picks its source, so the next opening
				// starts at period2+1.
				SystemConfig.RemoteConfig.WorkLastProc.LastProcResultDate = period2;  // 마지막 처리 근태 기록 일자 저장
                //근태 서버 DB 에 마지막 근태 일자 저장
				if (SystemConfig.LogonInfo.auth.mgrScope == 2  || SystemConfig.LogonInfo.uid == 0)
				{
					SystemConfig.ServerConfig.TNA.wLastResultDate = period2;
					SocketManager.UDBClient.dbRecordUpdate("wWorkConfig", 1, "", new object[]
					{"C_LastResultDate",
						dravalix.socket.client.UDBClient.DefColType.COL_CHAR,
						SystemConfig.ServerConfig.TNA.wLastResultDate,
						Common.GetLength( SystemConfig.ServerConfig.TNA.wLastResultDate )
					});
				}

				m_isProc = true;
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_6430),"",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_10401));
			}

			btnProcess.Enabled = true;
		}

       private bool DeleteTempWorkResult( int uid, string period1, string period2 )
        {
            bool ret = true;
            // Deletes over an inclusive range. The yyyyMMdd strings have a fixed width, so
            // comparing them as text orders them by date. The method shows its own message on a
            // nonzero return code and returns false.
            string sqlstr = string.Format("Delete from wTempWorkResult where L_UID = {0} and C_WorkDate >= '{1}' and C_WorkDate <= '{2}'", uid, period1, period2 );
            byte rcode = SocketManager.UDBClient.dbExecuteQuery(sqlstr);
            if ( rcode != 0 )
            {
                 MessageBoxEx.Show( "[D:wTempWorkResult] Fail to Delete temp record.!!!");
				 ret = false;
            }   
            return ret;
        }
		/// <summary>
		/// Returns OK if any fully successful batch ran while the dialog was open, otherwise
		/// Cancel.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
			if (m_isProc)
			{
				this.DialogResult = DialogResult.OK;
				return;
			}
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Checks run in this order: at least one row checked, end not after today, end not before
		/// start, and a span of at most 31 days. For example, a gap of 31 days passes and a gap of
		/// 32 fails.
		/// </summary>
		private bool DateValidCheck()
		{
			bool ret = true;
			if (this.lsvData.CheckedItems.Count == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_6230)); //사용자를 선택 해주세요.
				return false;
			}
			if (dtpEnd.Value > DateTime.Today)
			{
				dtpEnd.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_10352)+" End Date > Current Date");
				return false;
			}
			if (this.dtpEnd.Value < this.dtpStart.Value)
			{
				this.dtpStart.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_10352)); //처리기간을 확인해주시기 바랍니다.
				return false;
			}
			if ((this.dtpEnd.Value - this.dtpStart.Value).TotalDays > 31.0)
			{
				this.dtpEnd.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_10845)); //근태 결과 처리는 한달(31일) 이내 가능합니다
				return false;
			}
			return ret;
		}
	}
}
