using System;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common.work;
using Microsoft.Win32;

namespace dravalix.presentation.view.work
{
	public class ModWorkSummaryFm : BasicStyle3Fm
	{
		/// <summary>
		/// Column identifiers; each member's numeric value equals the position of its entry in
		/// m_stDefContent and is the nDefIndex stored in the registry layout and in each column
		/// header's Tag, so the member order must stay in step with CreateDefaultOutputConfig.
		/// </summary>
		private enum IDX {
			MODIFY_WORKSUMMARY_ID			,
			MODIFY_WORKSUMMARY_NAME			,
			MODIFY_WORKSUMMARY_UNIQUE		,
			MODIFY_WORKSUMMARY_OFFICE		,
			MODIFY_WORKSUMMARY_POST			,
			MODIFY_WORKSUMMARY_STAFF		,
			MODIFY_WORKSUMMARY_WORKTYPE	,
			MODIFY_WORKSUMMARY_PERIOD		,
			MODIFY_WORKSUMMARY_LATE			,
			MODIFY_WORKSUMMARY_LACK			,
			MODIFY_WORKSUMMARY_ST1LATE	,
			MODIFY_WORKSUMMARY_ST1LACK	,
			MODIFY_WORKSUMMARY_ST1TIME	,
			MODIFY_WORKSUMMARY_ST2LATE	,
			MODIFY_WORKSUMMARY_ST2LACK	,
			MODIFY_WORKSUMMARY_ST2TIME	,
			MODIFY_WORKSUMMARY_ST3LATE	,
			MODIFY_WORKSUMMARY_ST3LACK	,
			MODIFY_WORKSUMMARY_ST3TIME	,
			MODIFY_WORKSUMMARY_ST4LATE	,
			MODIFY_WORKSUMMARY_ST4LACK	,
			MODIFY_WORKSUMMARY_ST4TIME	,
			MODIFY_WORKSUMMARY_ST5LATE	,
			MODIFY_WORKSUMMARY_ST5LACK	,
			MODIFY_WORKSUMMARY_ST5TIME	,
			MODIFY_WORKSUMMARY_ST6LATE	,
			MODIFY_WORKSUMMARY_ST6LACK	,
			MODIFY_WORKSUMMARY_ST6TIME	,
			MODIFY_WORKSUMMARY_MONEY		,
			MODIFY_WORKSUMMARY_MODIFY		,
			MODIFY_WORKSUMMARY_REMARK		,
		}

		private byte nPageContent;							// 보고서 당 출력 결과 수 설정 : 0이면 100줄로 출력
		private byte fSameMerge;							// 동일 값 병합 출력 여부 설정 : 1이면 병합 출력

		/// <summary>
		/// Both arrays have 100 slots but only the first m_cntContent are filled (31 after
		/// CreateDefaultOutputConfig); m_stUseContent lists entries in display order, and each
		/// points back to its m_stDefContent entry through nDefIndex.
		/// </summary>
		private dravalix.datamodel.stDefContent[] m_stDefContent = new dravalix.datamodel.stDefContent[100];	// 전체 출력 항목 설정
		private dravalix.datamodel.stDefContent[] m_stUseContent = new dravalix.datamodel.stDefContent[100];	// 전체 출력 항목 설정 중 "fOutput == 1"인 출력 항목들

		private int m_cntContent;							// 전체 출력 항목 개수
		private int colUserID;								// 사용자 UID 항목 열 index
		private int colModify;								// 수정 여부 항목 열 index

		/// <summary>
		/// Set on every search; btnSave_Click uses this value instead of the picker, so moving the
		/// picker after a search does not change which period the updates target.
		/// </summary>
		private string m_strLastSearchDate;					// 마지막 검색 조건의 집계 일자


		private System.ComponentModel.IContainer components;
		private dravalix.controls.ComboBoxEx cbbBranch;
		private dravalix.controls.ComboBoxEx cbbDept;
		private System.Windows.Forms.GroupBox grbPeriod;
		private dravalix.controls.ComboBoxEx cbbSumWeek;
		private System.Windows.Forms.Label lblBranch;
		private System.Windows.Forms.Label lblDept;
		private System.Windows.Forms.Label lblSumDate;
		private System.Windows.Forms.Label lblSumWeek;
		private System.Windows.Forms.DateTimePicker dtpSumDate;
		private dravalix.controls.ColorButton btnSave;
		private dravalix.controls.ColorButton btnSearch;
		private dravalix.controls.ColorButton btnClose;
		private dravalix.controls.ColorButton btnSetting;
		private dravalix.controls.ListViewEx lsvResult;
		private dravalix.controls.ColorButton btnReset;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Panel pnlTop;

		public ModWorkSummaryFm()
		{
			InitializeComponent();

			// The form opens at 90% of the main form's width and height, for example 1000 x 800
			// becomes 900 x 720.
			this.Size = new System.Drawing.Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));
		}

		// 폼 출력시 초기화 처리
		private void ModWorkSummaryFm_Load(object sender, System.EventArgs e)
		{
			// 출력 Grid 설정
			CreateDefaultOutputConfig();
			// Must follow CreateDefaultOutputConfig, because the registry length check, the loop
			// count and the bEditable copy all read m_cntContent and m_stDefContent.
			LoadUseOutputConfig();
			// Both indexes start unset; RefreshListLayout below recomputes them from the visible
			// columns.
			colUserID = colModify = -1;

			// The week selector is usable only when the server's summary period type is nonzero;
			// with type 0 the period is chosen by month alone.
			if (SystemConfig.ServerConfig.TNA.sumPeriodType == 0)
			{
				cbbSumWeek.Enabled = false;
			}
			else
			{
				cbbSumWeek.Enabled = true;
			}

			// The columns must exist before any rows can be added, because search results are
			// placed in column order.
			RefreshListLayout();					// 출력 Grid Layout 설정

			// Dialog가 보여지기 전에 초기화
			RefreshData();

			// 마지막 집계 일자를 표시한다.
			string strSumDate = SystemConfig.ServerConfig.TNA.wLastSumDate;
			// wLastSumDate is read as yyyyMMdd: characters 0–3 give the year, 4–5 the month and
			// 6–7 the day; a shorter or non-numeric string makes Substring or Convert throw.
			int year  = Convert.ToInt32(strSumDate.Substring(0, 4));
			int month = Convert.ToInt32(strSumDate.Substring(4, 2));
			int day   = Convert.ToInt32(strSumDate.Substring(6, 2));
			dtpSumDate.Value = new System.DateTime(year, month, day);
			if (SystemConfig.ServerConfig.TNA.sumPeriodType != 0)
			{
				// The stored week is used directly as a list index, so 0 selects the entry "1";
				// values outside 0–4 fall outside the five entries InitControlText adds.
				cbbSumWeek.SelectedIndex = SystemConfig.ServerConfig.TNA.wLastSumWeek;
			}

			// Clears the "[Status]" text set by the designer until the first search reports a
			// count.
			lblStatus.Text = "";
		}

		// 다국어 지원 출력
		public override void InitControlText()
		{
			base.InitControlText();
			this.Text = MultiLanguage.GetText(MultiLanUnique.TITLE_UPDATE_WORK_SUMMARY);
			this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MESSAGE_UPDATE_WORK_SUMMARY);
			btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.SEARCH);
			btnSave.Text = MultiLanguage.GetText(MultiLanUnique.BTNTEXT_SAVE);
			btnSetting.Text = MultiLanguage.GetText(MultiLanUnique.BUTTON_OUTPUTSETTING);
			btnClose.Text = MultiLanguage.GetText(MultiLanUnique.BUTTON_CLOSE);

			grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.CONDITION_PERIOD_SUMMARY);		// "집계 기간 지정"
			lblSumDate.Text = MultiLanguage.GetText(MultiLanUnique.PERIOD_SUMMARY_DATE);		// "집계 일자"
			lblSumWeek.Text = MultiLanguage.GetText(MultiLanUnique.PERIOD_SUMMARY_WEEK);		// "주"
			btnReset.Text = MultiLanguage.GetText(MultiLanUnique.GRID_COL_SIZE_ADJUST);			// <> 펼치기 버튼
			lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.BRANCH		);				// 사업장
			lblDept.Text = MultiLanguage.GetText(MultiLanUnique.DEPT_OFFICE);					// 부서

			// Five fixed week entries; the search turns the selected index back into the digit by
			// adding 1, so "1" is index 0.
			cbbSumWeek.Items.Clear();
			cbbSumWeek.Items.Add("1");
			cbbSumWeek.Items.Add("2");
			cbbSumWeek.Items.Add("3");
			cbbSumWeek.Items.Add("4");
			cbbSumWeek.Items.Add("5");
		}

		// 폰트 초기화
		public override void InitFont()
		{
			// No font change of its own; everything is inherited from the base form.
			base.InitFont();
		}

		// 조회 버튼 click
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// [조회]버튼을 클릭해도 Cell 편집상태는 계속 유지되므로 강제로 편집을 하지 않도록 한다.
			if (dtpSumDate.Focused)
			{
				// Moving focus to the top-level control and back makes the picker lose and regain
				// focus, so a value still being typed is ended before dtpSumDate.Value is read
				// below.
				this.TopLevelControl.Focus();
				dtpSumDate.Focus();
			}

			// 이전에 수행했던 조회 이력을 모두 지우고 새로운 조회를 수행함
			lsvResult.Items.Clear();
			lblStatus.Text = "";

			string	strSumDate;				// 집계연월+주기(YYYYMM + SumWeek : 0 for Half, 1 or 2 for Week)

			// 조회 조건 문자열 조합--------------------------
			if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)dravalix.datamodel.SumPeriod.Half || SystemConfig.ServerConfig.TNA.sumPeriodType == (int)dravalix.datamodel.SumPeriod.Week)
			{
				// Half or Week periods append "9" and the 1-based week to the month, so a picked
				// month in yyyyMM form with the second entry selected gives yyyyMM92.
				strSumDate = string.Format("{0}9{1}", dtpSumDate.Value.ToString("yyyyMM"), cbbSumWeek.SelectedIndex+1);
			}
			else
			{
				// Any other period type uses a fixed "99" suffix, giving yyyyMM99 for the month.
				strSumDate = string.Format("{0}99", dtpSumDate.Value.ToString("yyyyMM"));
			}
			string strQuery = string.Format (" where C_SumDate = '{0}'", strSumDate);
			// Only the period key is kept, not the full where clause; the updates in btnSave_Click
			// match rows by this key.
			m_strLastSearchDate = strSumDate;

			// 사용자의 관리 권한을 확인하여 Where 조건에 추가
			if (SystemConfig.LogonInfo.auth.mgrScope == 2)
			{
				// strSumDate is reused from here on as a scratch buffer for each extra clause;
				// scope 2 adds no restriction.
				strSumDate = "";
			}
			else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
			{
				// Scope 1 limits rows to the logon user's office or to rows whose office code is
				// "****"; any other scope does the same with the post code below.
				strSumDate = string.Format (" and (C_OfficeCode = '{0}' or C_OfficeCode = '{1}')", "****", SystemConfig.LogonInfo.cOffice);
			}
			else
			{
				strSumDate = string.Format (" and (C_PostCode = '{0}' or C_PostCode = '{1}')", "****", SystemConfig.LogonInfo.cPost);
			}
			strQuery += strSumDate;

			// 사업장 조건에 따른 Where 조건 추가
			if (Common.GetCode(cbbBranch.Text) != "****")
			{
				// Single quotes in the code are doubled so the value stays inside the SQL string
				// literal.
				strSumDate = string.Format (" and C_OfficeCode = '{0}'", Common.GetCode(cbbBranch.Text).Replace("'", "''"));
				strQuery += strSumDate;
			}

			// 부서 / 직위 조건에 따른 Where 조건 추가
			if (Common.GetCode(cbbDept.Text) != "****") 
			{
				strSumDate = string.Format (" and C_PostCode = '{0}'", Common.GetCode(cbbDept.Text).Replace("'", "''"));
				strQuery += strSumDate;
			}
			// Rows come back in ascending user-ID order.
			strQuery += " order by L_UID ";

			// DB에 조건 전송하고 그 결과를 출력
			byte[] pL_UID = new byte[4];
			// Each character column gets a data buffer and a 4-byte length buffer;
			// Common.GetString later reads only as many bytes as the returned length says.
			byte[] pC_Name = new byte[31];
			byte[] pC_NameLen = new byte[4];
			byte[] pC_Unique = new byte[21];
			byte[] pC_UniqueLen = new byte[4];
			byte[] pC_OfficeCode = new byte[31];
			byte[] pC_OfficeCodeLen = new byte[4];
			byte[] pC_OfficeName = new byte[31];
			byte[] pC_OfficeNameLen = new byte[4];
			byte[] pC_PostCode = new byte[31];
			byte[] pC_PostCodeLen = new byte[4];
			byte[] pC_PostName = new byte[31];
			byte[] pC_PostNameLen = new byte[4];
			byte[] pC_StaffCode = new byte[31];
			byte[] pC_StaffCodeLen = new byte[4];
			byte[] pC_StaffName = new byte[31];
			byte[] pC_StaffNameLen = new byte[4];
			byte[] pC_WorkCode = new byte[5];
			byte[] pC_WorkCodeLen = new byte[4];
			byte[] pC_WorkName = new byte[31];
			byte[] pC_WorkNameLen = new byte[4];
			byte[] pC_SumDate = new byte[9];
			byte[] pC_SumDateLen = new byte[4];
			byte[] pC_Period1 = new byte[9];
			byte[] pC_Period1Len = new byte[4];
			byte[] pC_Period2 = new byte[9];
			byte[] pC_Period2Len = new byte[4];
			byte[] pL_LateTime = new byte[4];
			byte[] pL_LackTime = new byte[4];
			byte[] pL_ST1Late = new byte[4];
			byte[] pL_ST1Lack = new byte[4];
			byte[] pL_ST1Time = new byte[4];
			byte[] pL_ST2Late = new byte[4];
			byte[] pL_ST2Lack = new byte[4];
			byte[] pL_ST2Time = new byte[4];
			byte[] pL_ST3Late = new byte[4];
			byte[] pL_ST3Lack = new byte[4];
			byte[] pL_ST3Time = new byte[4];
			byte[] pL_ST4Late = new byte[4];
			byte[] pL_ST4Lack = new byte[4];
			byte[] pL_ST4Time = new byte[4];
			byte[] pL_ST5Late = new byte[4];
			byte[] pL_ST5Lack = new byte[4];
			byte[] pL_ST5Time = new byte[4];
			byte[] pL_ST6Late = new byte[4];
			byte[] pL_ST6Lack = new byte[4];
			byte[] pL_ST6Time = new byte[4];
			byte[] pD_PayMoney = new byte[8];
			byte[] pL_Modify = new byte[4];
			byte[] pC_Remark = new byte[251];
			byte[] pC_RemarkLen = new byte[4];
			// One length buffer is shared by all numeric columns and L_UID, because their width is
			// fixed and the returned length is not read for them.
			byte[] pL_ValueLen = new byte[4];
			int pbyListSize = 4;			/* Longint & Record의 길이는 2&1이지만,
											     * Server에서는 Align을 맞춰서 반환한다. 즉, len(L1)=4, len(D1)=16
											     */
			byte result = SocketManager.UDBClient.dbFetchRead("wWorkSummary", 36, strQuery, 
				"L_UID", UDBClient.DefColType.COL_LONG, pL_UID , pL_UID.Length, pL_ValueLen,
				"C_Name", UDBClient.DefColType.COL_VCHAR, pC_Name, pC_Name.Length, pC_NameLen,
				"C_Unique", UDBClient.DefColType.COL_VCHAR, pC_Unique, pC_Unique.Length, pC_UniqueLen,
				"C_OfficeCode", UDBClient.DefColType.COL_VCHAR, pC_OfficeCode, pC_OfficeCode.Length, pC_OfficeCodeLen,
				"C_OfficeName", UDBClient.DefColType.COL_CHAR, pC_OfficeName, pC_OfficeName.Length, pC_OfficeNameLen,
				"C_PostCode", UDBClient.DefColType.COL_CHAR, pC_PostCode, pC_PostCode.Length, pC_PostCodeLen,
				"C_PostName", UDBClient.DefColType.COL_CHAR, pC_PostName, pC_PostName.Length, pC_PostNameLen,
				"C_StaffCode", UDBClient.DefColType.COL_CHAR, pC_StaffCode, pC_StaffCode.Length, pC_StaffCodeLen,
				"C_StaffName", UDBClient.DefColType.COL_CHAR, pC_StaffName, pC_StaffName.Length, pC_StaffNameLen,
				"C_WorkCode", UDBClient.DefColType.COL_CHAR, pC_WorkCode, pC_WorkCode.Length, pC_WorkCodeLen,
				"C_WorkName", UDBClient.DefColType.COL_VCHAR, pC_WorkName, pC_WorkName.Length, pC_WorkNameLen,
				"C_Period1", UDBClient.DefColType.COL_CHAR, pC_Period1, pC_Period1.Length, pC_Period1Len,
				"C_Period2", UDBClient.DefColType.COL_CHAR, pC_Period2, pC_Period2.Length, pC_Period2Len,
				"L_LateTime", UDBClient.DefColType.COL_LONG, pL_LateTime, pbyListSize, pL_ValueLen,
				"L_LackTime", UDBClient.DefColType.COL_LONG, pL_LackTime, pbyListSize, pL_ValueLen,
				"L_ST1Late", UDBClient.DefColType.COL_LONG, pL_ST1Late, pbyListSize, pL_ValueLen,	
				"L_ST1Lack", UDBClient.DefColType.COL_LONG, pL_ST1Lack, pbyListSize, pL_ValueLen,	
				"L_ST1Time", UDBClient.DefColType.COL_LONG, pL_ST1Time, pbyListSize, pL_ValueLen,
				"L_ST2Late", UDBClient.DefColType.COL_LONG, pL_ST2Late, pbyListSize, pL_ValueLen,	
				"L_ST2Lack", UDBClient.DefColType.COL_LONG, pL_ST2Lack, pbyListSize, pL_ValueLen,	
				"L_ST2Time", UDBClient.DefColType.COL_LONG, pL_ST2Time, pbyListSize, pL_ValueLen,
				"L_ST3Late", UDBClient.DefColType.COL_LONG, pL_ST3Late, pbyListSize, pL_ValueLen,	
				"L_ST3Lack", UDBClient.DefColType.COL_LONG, pL_ST3Lack, pbyListSize, pL_ValueLen,	
				"L_ST3Time", UDBClient.DefColType.COL_LONG, pL_ST3Time, pbyListSize, pL_ValueLen,
				"L_ST4Late", UDBClient.DefColType.COL_LONG, pL_ST4Late, pbyListSize, pL_ValueLen,	
				"L_ST4Lack", UDBClient.DefColType.COL_LONG, pL_ST4Lack, pbyListSize, pL_ValueLen,	
				"L_ST4Time", UDBClient.DefColType.COL_LONG, pL_ST4Time, pbyListSize, pL_ValueLen,
				"L_ST5Late", UDBClient.DefColType.COL_LONG, pL_ST5Late, pbyListSize, pL_ValueLen,	
				"L_ST5Lack", UDBClient.DefColType.COL_LONG, pL_ST5Lack, pbyListSize, pL_ValueLen,	
				"L_ST5Time", UDBClient.DefColType.COL_LONG, pL_ST5Time, pbyListSize, pL_ValueLen,
				"L_ST6Late", UDBClient.DefColType.COL_LONG, pL_ST6Late, pbyListSize, pL_ValueLen,	
				"L_ST6Lack", UDBClient.DefColType.COL_LONG, pL_ST6Lack, pbyListSize, pL_ValueLen,	
				"L_ST6Time", UDBClient.DefColType.COL_LONG, pL_ST6Time, pbyListSize, pL_ValueLen,
				"D_PayMoney", UDBClient.DefColType.COL_DOUBLE, pD_PayMoney, pD_PayMoney.Length, pL_ValueLen,
				"L_Modify", UDBClient.DefColType.COL_LONG, pL_Modify, pbyListSize, pL_ValueLen,
				"C_Remark", UDBClient.DefColType.COL_CHAR, pC_Remark, pC_Remark.Length, pC_RemarkLen
				);

			// A first RSP_OK from dbFetchRead means the fetch started; each dbFetchGet then
			// refills the bound buffers with the next row, and any other result code ends the
			// loop.
			while (result == (byte)UDBClient.DefRsp.RSP_OK)
			{
				result = SocketManager.UDBClient.dbFetchGet();
				if (result == (byte)UDBClient.DefRsp.RSP_OK)
				{
					// 수신된 결과 변환
					WorkSummary recData = new WorkSummary();

					// Integers are decoded from the 4-byte buffers in the machine's byte order
					// through BitConverter.
					recData.uid = BitConverter.ToInt32(pL_UID, 0);
					// The text for each string column is cut to the length the server wrote into
					// its matching length buffer.
					recData.name = Common.GetString(pC_Name, 0, BitConverter.ToInt32(pC_NameLen, 0));
					recData.unique = Common.GetString(pC_Unique, 0, BitConverter.ToInt32(pC_UniqueLen, 0));
					recData.cOffice = Common.GetString(pC_OfficeCode, 0, BitConverter.ToInt32(pC_OfficeCodeLen, 0));
					recData.nOffice = Common.GetString(pC_OfficeName, 0, BitConverter.ToInt32(pC_OfficeNameLen, 0));
					recData.cPost = Common.GetString(pC_PostCode, 0, BitConverter.ToInt32(pC_PostCodeLen, 0));
					recData.nPost = Common.GetString(pC_PostName, 0, BitConverter.ToInt32(pC_PostNameLen, 0));
					recData.cStaff = Common.GetString(pC_StaffCode, 0, BitConverter.ToInt32(pC_StaffCodeLen, 0));
					recData.nStaff = Common.GetString(pC_StaffName, 0, BitConverter.ToInt32(pC_StaffNameLen, 0));
					recData.cWork = Common.GetString(pC_WorkCode, 0, BitConverter.ToInt32(pC_WorkCodeLen, 0));
					recData.nWork = Common.GetString(pC_WorkName, 0, BitConverter.ToInt32(pC_WorkNameLen, 0));
					recData.sumDate = Common.GetString(pC_SumDate, 0, BitConverter.ToInt32(pC_SumDateLen, 0));
					recData.period1 = Common.GetString(pC_Period1, 0, BitConverter.ToInt32(pC_Period1Len, 0));
					recData.period2 = Common.GetString(pC_Period2, 0, BitConverter.ToInt32(pC_Period2Len, 0));
					recData.latetime = BitConverter.ToInt32(pL_LateTime, 0);
					recData.lacktime = BitConverter.ToInt32(pL_LackTime, 0);
					recData.st1late = BitConverter.ToInt32(pL_ST1Late, 0);
					recData.st1lack = BitConverter.ToInt32(pL_ST1Lack, 0);
					recData.st1time = BitConverter.ToInt32(pL_ST1Time, 0);
					recData.st2late = BitConverter.ToInt32(pL_ST2Late, 0);
					recData.st2lack = BitConverter.ToInt32(pL_ST2Lack, 0);
					recData.st2time = BitConverter.ToInt32(pL_ST2Time, 0);
					recData.st3late = BitConverter.ToInt32(pL_ST3Late, 0);
					recData.st3lack = BitConverter.ToInt32(pL_ST3Lack, 0);
					recData.st3time = BitConverter.ToInt32(pL_ST3Time, 0);
					recData.st4late = BitConverter.ToInt32(pL_ST4Late, 0);
					recData.st4lack = BitConverter.ToInt32(pL_ST4Lack, 0);
					recData.st4time = BitConverter.ToInt32(pL_ST4Time, 0);
					recData.st5late = BitConverter.ToInt32(pL_ST5Late, 0);
					recData.st5lack = BitConverter.ToInt32(pL_ST5Lack, 0);
					recData.st5time = BitConverter.ToInt32(pL_ST5Time, 0);
					recData.st6late = BitConverter.ToInt32(pL_ST6Late, 0);
					recData.st6lack = BitConverter.ToInt32(pL_ST6Lack, 0);
					recData.st6time = BitConverter.ToInt32(pL_ST6Time, 0);
					// Pay is decoded from the full 8-byte buffer as a double.
					recData.paymoney = BitConverter.ToDouble(pD_PayMoney, 0);
					recData.fmodify = BitConverter.ToInt32(pL_Modify, 0);
					recData.remark = Common.GetString(pC_Remark, 0, BitConverter.ToInt32(pC_RemarkLen, 0));

					// 수신된 결과 출력
					ListViewItem entry = null;
					// Cells are built in m_stUseContent order: the first visible column becomes
					// the item text and each later visible column a subitem, which keeps the cell
					// positions equal to the header positions set by RefreshListLayout.
					for (int index = 0; index < m_cntContent; index++)
					{
						if (m_stUseContent[index].fOutput != 0)
						{
							string s = GetContentString(m_stUseContent[index].nDefIndex, recData);

							if (entry == null)
							{
								entry = new ListViewItem(s);
								// Turning off UseItemStyleForSubItems lets each subitem carry its
								// own colour and font instead of the row's.
								entry.UseItemStyleForSubItems = false;
							}
							else
							{
								entry.SubItems.Add(s);
							}
						}
					}
					// Rows are added with no Tag, so they count as unedited until their Tag is set
					// to a nonzero value.
					lsvResult.Items.Add(entry);
				}
			}

			// Only RSP_ERROR is reported; every other result that ends the loop is taken as the
			// end of the data.
			if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
			{
				MessageBoxEx.Show("[FR:wWorkSummary] Fail to get Work_Summary.!!!");
			}
			// dbFetchEnd runs after the loop whatever code ended it, including an error.
			SocketManager.UDBClient.dbFetchEnd();

			// The count shown is the number of rows now in the list, that is, the rows fetched by
			// this search.
			lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.SEARCH_COUNT), lsvResult.Items.Count);
		}

		// 저장 버튼 click
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// With no rows there is nothing to save, so the user is told no data is selected.
			if (lsvResult.Items.Count == 0)
			{
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_NOT_SELECT_DATA));
				return;
			}

			string	strQuery, strContent;
			int		nRow;		// Result List의 Row
			int		nCol;		// Result List의 Col
			int		rowMax = lsvResult.Items.Count;
			int		colMax = lsvResult.Columns.Count;

			// Rows are written only when their Tag is non-null and nonzero, and within a row only
			// cells whose Tag is non-null and nonzero; the search itself never sets these Tags.
			for (nRow = 0; nRow < rowMax; nRow++)
			{
				// 최초 조회에서 반환된 Data인 경우에만 Update구문 출력
				if (lsvResult.Items[nRow].Tag != null && (int)lsvResult.Items[nRow].Tag != 0)		// 최초 조회 : 0, 저장 후 : 1, 추가 : 2
				{
					strContent = "";
					for (nCol = 0; nCol < colMax; nCol++)
					{
						// The user-ID column is never updated, since its value is the key of the
						// update statement.
						if (nCol == colUserID || lsvResult.Items[nRow].SubItems[nCol].Tag == null || (int)lsvResult.Items[nRow].SubItems[nCol].Tag == 0) continue;

						// One cell that cannot be converted stops the whole save at this row and
						// focuses it; updates already sent for earlier rows stay in the database.
						if (!AddQueryForModifyContent(nRow, nCol, ref strContent))
						{
							MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_UPDATE_SUMMARY_FAILED));
							lsvResult.Items[nRow].EnsureVisible();
							lsvResult.Items[nRow].Focused = true;
							return;
						}
					}

					// A flagged row with no flagged cells sends no statement.
					if (strContent == "") continue;

					// The key is the text of the user-ID cell, which GetContentString zero-pads,
					// so 42 with six digits is sent as 000042 in a numeric comparison.
					string userid = lsvResult.Items[nRow].SubItems[colUserID].Text;
					// Every update sets L_Modify to 1, and each clause from
					// AddQueryForModifyContent begins with ", " so it follows that assignment
					// directly.
					strQuery = string.Format ("update wWorkSummary set L_Modify = 1 {0} where L_UID = {1} and C_SumDate = '{2}'", 
						strContent, userid, m_strLastSearchDate);

					byte result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
					if (result == (byte)UDBClient.DefRsp.RSP_OK)
					{
						// After a successful update the modify column, when visible, shows the
						// modified label; the row and cell Tags are left as they are.
						if (colModify >= 0) lsvResult.Items[nRow].SubItems[colModify].Text = MultiLanguage.GetText(MultiLanUnique.GRID_COL_MODIFY);
					}
					else
					{
						// A failed update stops the save at once, so the success message below is
						// not shown.
						MessageBoxEx.Show("[E:wWorkSummary] Fail to Update Work Summary.!!!");
						return;
					}
				}
			}

			// Reached only after every flagged row was either updated or had nothing to write.
			MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_UPDATE_SUMMARY_DATE));
		}

		// Setting 버튼 Click
		private void btnSetting_Click(object sender, System.EventArgs e)
		{
			// The dialog receives the form's own array references, count and options rather than
			// separate copies made here.
			SetConfigFm dlg = new SetConfigFm();
			dlg.m_nCntContent	= m_cntContent;
			dlg.m_stDefContent	= m_stDefContent;
			dlg.m_stUseContent	= m_stUseContent;
			dlg.m_nPageContent	= nPageContent;
			dlg.m_fSameMerge	= fSameMerge;
			// On Cancel the form keeps its current layout and writes nothing to the registry.
			if (dlg.ShowDialog() == DialogResult.Cancel) return;

			// The layout and both options are taken from the dialog, which may return a new array
			// or the same one it was given.
			m_stUseContent	= dlg.m_stUseContent;
			nPageContent	= dlg.m_nPageContent;
			fSameMerge		= dlg.m_fSameMerge;

			// The layout is saved first and then the list is rebuilt; the rebuild clears all rows,
			// so a new search is needed before the next save.
			SaveUseOutputConfig();
			RefreshListLayout();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing the form drops unsaved edits without asking.
			this.Close();
		}

		// 출력 항목 Setting을 위한 대화창에서 사용하기 위한 결과 출력 Layout 정보 생성
		void CreateDefaultOutputConfig()
		{
			// 보고서 당 출력 결과 수 설정 : 0이면 100줄
			// 동일 값 병합 출력 여부 설정 : 1이면 병합
			nPageContent = 100;
			fSameMerge = 0;

			// The counter is reset and then advanced once per entry, so each entry's nDefIndex
			// equals its position and matches the IDX member of the same value; 31 entries are
			// made.
			m_cntContent = 0;
			// The ID entry has fOutput 2; any nonzero value counts as visible in RefreshListLayout
			// and in the search. It is not editable.
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_ID);			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 2;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_NAME);			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.UNIQUE_NUM);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.BRANCH);			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.DEPT_OFFICE);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.POSITION);			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JOB_NAME);			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			// The period column is wider (150) because it holds two dates and a separator.
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.WORK_PERIOD);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 150; m_stDefContent[m_cntContent].fOutput = 1;	m_cntContent++;
			// From this entry through the pay entry, and for the remark entry, bEditable is set;
			// these are exactly the indexes AddQueryForModifyContent can turn into SET clauses.
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_LATECOUNT);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_LACKCOUNT);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T1WORK);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T1HALF);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_ST1LATE_LACK);	m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T2WORK);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T2HALF);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_ST2LATE_LACK);	m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T3WORK);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T3HALF);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_ST3LATE_LACK);	m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T4WORK);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T4HALF);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_ST4LATE_LACK);	m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T5WORK);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T5HALF);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_ST5LATE_LACK);	m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T6WORK);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.JUSO_T6HALF);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_ST6LATE_LACK);	m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_PAYMONEY);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 60; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
			// The modify column is not editable; its text comes only from the fetched L_Modify
			// value or from a successful save.
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.GRID_COL_MODIFY);		m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_cntContent++;
			m_stDefContent[m_cntContent] = new dravalix.datamodel.stDefContent(); m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.V_REMARK);			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 40; m_stDefContent[m_cntContent].fOutput = 1; m_stDefContent[m_cntContent].bEditable = true;	m_cntContent++;
		}

		// 출력 항목 Setting의 Default 값을 사용자가 지정한 값으로 일시적 변경하여 결과 출력 Layout 재설정
		void LoadUseOutputConfig()
		{
			// 사용자가 출력 결과 설정을 한 값에 따라 m_stUseContent 정보 변경 처리
			string strRegValue = "";
			/*
			 * [결과 출력 Layout Setting의 Default 값을 사용자가 지정한 값으로 일시 변경]
			 * m_stDefContent : 전체 항목
			 * m_stUseContent : m_stDefContent 전체 항목 중에 사용자가 아래 구문을 통해 정의한 사용할 항목 정보
			 *
			 * 아래 구문에서는 사용자가 지정한 사용할 항목 지정값을 m_stUseContent에 설정
			 * 
			 * Registry CurrentUser에서 항목 값 가져오기
			 * - 사용할 출력 항목이 저장되어 있지 않으면 m_stUseContent = m_stDefContent 지정
			 * - 사용할 출력 항목이 이전 버전의 설정으로 저장되어 있으면 m_stUseContent = m_stDefContent 지정
			 * - 사용할 출력 항목이 있으면 m_stUseContent 정보를 Registry에 저장된 값으로 변경
			 */
			RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
			// If the key is missing strRegValue stays empty, the length check fails and the
			// defaults are used.
			if (key != null)
			{
				// Convert.ToString turns a missing value (null) into an empty string, which also
				// leads to the defaults.
				strRegValue = Convert.ToString(key.GetValue("CModifyWorkSummaryDlg"));
				key.Close();
			}
			// Each entry takes six characters, so 31 entries need exactly 186; any other length,
			// as from a layout saved with a different column count, is ignored.
			if (strRegValue.Length == m_cntContent * 6)		// 6 (2 + 1 + 3) = Idx + Type + Size
			{
				for (int ii = 0; ii < m_cntContent; ii++)
				{
					if (m_stUseContent[ii] == null) m_stUseContent[ii] = new stDefContent();
					// For the six characters "071150" the entry reads index 7, output flag 1 and
					// width 150, the reverse of the format written by SaveUseOutputConfig.
					m_stUseContent[ii].nDefIndex = (byte)Convert.ToInt32(strRegValue.Substring((ii*6) + 0, 2));
					m_stUseContent[ii].fOutput   = (byte)Convert.ToInt32(strRegValue.Substring((ii*6) + 2, 1));
					m_stUseContent[ii].nColSize  = (byte)Convert.ToInt32(strRegValue.Substring((ii*6) + 3, 3));
					// Editability is not stored in the registry, so it is copied from the default
					// entry the stored index points to.
					m_stUseContent[ii].bEditable = m_stDefContent[m_stUseContent[ii].nDefIndex].bEditable;
				}

				// Registry CurrentUser에서 보고서 당 출력 결과 수 가져오기
				key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
				// An empty page-count value falls back to 100 before it is parsed.
				strRegValue = Convert.ToString(key.GetValue("CModifyWorkSummaryDlg"));
				if (strRegValue.Equals("")) strRegValue = "100";
				// The text is parsed as an int and then narrowed to a byte.
				nPageContent = (byte)int.Parse(strRegValue);
				key.Close();

				key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
				strRegValue = Convert.ToString(key.GetValue("CModifyWorkSummaryDlg"));
				// An empty merge value falls back to 0, meaning no merging.
				if (strRegValue.Equals("")) strRegValue = "0";
				fSameMerge = (byte)int.Parse(strRegValue);
				key.Close();
			}
			else
			{
				// The defaults are copied field by field into m_stUseContent's own objects, so
				// later edits to the used layout leave m_stDefContent unchanged.
				for (int ii = 0; ii < m_cntContent; ii++)
				{
					if (m_stUseContent[ii] == null) m_stUseContent[ii] = new stDefContent();
					m_stUseContent[ii].nDefIndex	= m_stDefContent[ii].nDefIndex;
					m_stUseContent[ii].fOutput		= m_stDefContent[ii].fOutput;
					m_stUseContent[ii].nColSize		= m_stDefContent[ii].nColSize;
					m_stUseContent[ii].bEditable	= m_stDefContent[ii].bEditable;
				}
				// The page count and merge option are reset together with the layout, matching
				// CreateDefaultOutputConfig.
				nPageContent = 100;
				fSameMerge = 0;
			}
		}

		// 출력 결과 Layout 재설정
		void RefreshListLayout()
		{
			// Rows, headers and editable-cell registrations are cleared together, because all
			// three depend on column positions that change here.
			lsvResult.Items.Clear();
			lsvResult.Columns.Clear();
			lsvResult.RemoveAllEditableCell();

			// ReLayout 하기
			int colCount = 0;
			// colModify stays -1 unless the modify column is visible, which btnSave_Click checks
			// before writing the label.
			colModify = -1;
			for (int ii = 0; ii < m_cntContent; ii++)
			{
				// This check runs before the visibility test, so colUserID is set to the current
				// visible-column count even for an entry with fOutput 0.
				if (m_stUseContent[ii].nDefIndex == (byte)IDX.MODIFY_WORKSUMMARY_ID)		colUserID = colCount;

				if (m_stUseContent[ii].fOutput != 0)
				{
					if (m_stUseContent[ii].nDefIndex == (byte)IDX.MODIFY_WORKSUMMARY_MODIFY)	colModify = colCount;
					ColumnHeader colHeader = new ColumnHeader();
					// The title comes from the default entry the used entry points to, so titles
					// follow the current language even with a stored layout.
					colHeader.Text = m_stDefContent[m_stUseContent[ii].nDefIndex].strTitle;
					colHeader.TextAlign = HorizontalAlignment.Center;
					colHeader.Width = m_stUseContent[ii].nColSize;
					// The header Tag keeps the column's IDX value; AddQueryForModifyContent reads
					// it back to learn which database field a cell belongs to.
					colHeader.Tag = m_stDefContent[m_stUseContent[ii].nDefIndex].nDefIndex;
					lsvResult.Columns.Add(colHeader);

					// Editable columns are registered with the list view by their visible column
					// position, with -1 as the row argument.
					if (m_stUseContent[ii].bEditable) lsvResult.AddEditableCell(-1, colCount);

					// colCount counts only visible columns, so it equals the index of the next
					// header and of the next cell in each row.
					colCount++;
				}
			}
		}

		// 사업장, 부서 / 직급 정보 읽어서 초기화 시키기
		void RefreshData()
		{
			// Each branch is added as a combined code-and-name string that Common.GetCode later
			// splits to get the code for the query.
			foreach(CodeName codeName in SystemConfig.BranchInfo.GetCodeNames())
			{
				// 조회가 능 사업장 출력
				cbbBranch.Items.Add(dravalix.common.Common.GetCodeNameString(codeName));
			}
			// The first entry is preselected; a search treats the code "****" as no branch filter.
			cbbBranch.SelectedIndex = 0;

			foreach(CodeName codeName in SystemConfig.DepartmentInfo.GetCodeNames())
			{
				// Departments are filled the same way, and the search uses their code for the
				// C_PostCode filter.
				cbbDept.Items.Add(dravalix.common.Common.GetCodeNameString(codeName));
			}
			cbbDept.SelectedIndex = 0;
		}

		// 출력 항목
		string GetContentString(byte idx, WorkSummary ws)
		{
			string result = "";

			// A new WorkUtil is made for each cell and is used only for the minute-to-HH:MM
			// conversions.
			WorkUtil util = new dravalix.common.work.WorkUtil();

			switch (idx)
			{
				// The user ID is left-padded with zeros to uidCipher digits, for example 42 with
				// uidCipher 6 gives 000042.
				case (byte)IDX.MODIFY_WORKSUMMARY_ID:			result = ws.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher,'0');			break;
				case (byte)IDX.MODIFY_WORKSUMMARY_NAME:			result = ws.name;														break;
				case (byte)IDX.MODIFY_WORKSUMMARY_UNIQUE:		result = ws.unique;														break;
				case (byte)IDX.MODIFY_WORKSUMMARY_OFFICE:		result = ws.nOffice;													break;
				case (byte)IDX.MODIFY_WORKSUMMARY_POST:			result = ws.nPost;														break;
				case (byte)IDX.MODIFY_WORKSUMMARY_STAFF:		result = ws.nStaff;														break;
				case (byte)IDX.MODIFY_WORKSUMMARY_WORKTYPE:		result = ws.nWork;														break;
				// Both period strings are read as yyyyMMdd and shown as yyyy/MM/dd ~ yyyy/MM/dd; a
				// string shorter than eight characters makes Substring throw.
				case (byte)IDX.MODIFY_WORKSUMMARY_PERIOD:		result = string.Format("{0}/{1}/{2} ~ {3}/{4}/{5}",
					ws.period1.Substring(0,4), ws.period1.Substring(4,2), ws.period1.Substring(6,2),
					ws.period2.Substring(0,4), ws.period2.Substring(4,2), ws.period2.Substring(6,2));	break;
				// Late, lack and the six groups of three time fields are stored in minutes and
				// shown through WorkUtil's HH:MM conversion.
				case (byte)IDX.MODIFY_WORKSUMMARY_LATE:			result = util.ConvHHMMfromMinute(ws.latetime);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_LACK:			result = util.ConvHHMMfromMinute(ws.lacktime);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST1LATE:		result = util.ConvHHMMfromMinute(ws.st1late);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST1LACK:		result = util.ConvHHMMfromMinute(ws.st1lack);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST1TIME:		result = util.ConvHHMMfromMinute(ws.st1time);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST2LATE:		result = util.ConvHHMMfromMinute(ws.st2late);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST2LACK:		result = util.ConvHHMMfromMinute(ws.st2lack);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST2TIME:		result = util.ConvHHMMfromMinute(ws.st2time);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST3LATE:		result = util.ConvHHMMfromMinute(ws.st3late);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST3LACK:		result = util.ConvHHMMfromMinute(ws.st3lack);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST3TIME:		result = util.ConvHHMMfromMinute(ws.st3time);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST4LATE:		result = util.ConvHHMMfromMinute(ws.st4late);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST4LACK:		result = util.ConvHHMMfromMinute(ws.st4lack);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST4TIME:		result = util.ConvHHMMfromMinute(ws.st4time);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST5LATE:		result = util.ConvHHMMfromMinute(ws.st5late);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST5LACK:		result = util.ConvHHMMfromMinute(ws.st5lack);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST5TIME:		result = util.ConvHHMMfromMinute(ws.st5time);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST6LATE:		result = util.ConvHHMMfromMinute(ws.st6late);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST6LACK:		result = util.ConvHHMMfromMinute(ws.st6lack);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST6TIME:		result = util.ConvHHMMfromMinute(ws.st6time);							break;
				case (byte)IDX.MODIFY_WORKSUMMARY_MONEY:
					// The format string is built in two steps because its braces must be added
					// around the composed text: moneyDigit 2 gives {0:F2}, so 1234.5 shows as
					// 1234.50 using the current culture's decimal separator.
					string fmt = string.Format("0:F{0}", SystemConfig.ServerConfig.TNA.moneyDigit);
					fmt = "{" + fmt;	fmt += "}";															result = string.Format(fmt, ws.paymoney);				break;
				case (byte)IDX.MODIFY_WORKSUMMARY_MODIFY:
						// Only the value 1 shows the modified label; 0 or any other value leaves
						// the cell empty.
						if (ws.fmodify == 1) result = MultiLanguage.GetText(MultiLanUnique.GRID_COL_MODIFY);
						else				 result = "";													break;
				case (byte)IDX.MODIFY_WORKSUMMARY_REMARK:		result = ws.remark;														break;
				// An index outside IDX shows "error" instead of throwing.
				default:										result = "error";														break;
			}
			return result;
		}

		// 수정된 항목에 대한 DB 변경 Query 작성
		bool AddQueryForModifyContent(int nRow, int nCol, ref string strQuery)
		{
			string input, tmpQuery;
			int iValue;
			double dValue;
			WorkUtil util = new dravalix.common.work.WorkUtil();

			// The current cell text is used, so user edits made in the list view are what gets
			// converted.
			input = lsvResult.Items[nRow].SubItems[nCol].Text;
			// The header Tag set in RefreshListLayout turns the visible column back into its IDX
			// value.
			byte rowIndex = Convert.ToByte(lsvResult.Columns[nCol].Tag);
			tmpQuery = "";
			switch (rowIndex)
			{
				case (byte)IDX.MODIFY_WORKSUMMARY_LATE:			// "L_LateTime = {0}"
					// A conversion result of 90 gives ", L_LateTime = 90"; a negative result means
					// the text was rejected and leaves tmpQuery empty.
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_LateTime = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_LACK:			// "L_LackTime = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_LackTime = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST1LATE:		// "L_ST1Late = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST1Late = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST1LACK:		// "L_ST1Lack = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST1Lack = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST1TIME:		// "L_ST1Time = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST1Time = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST2LATE:		// "L_ST2Late = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST2Late = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST2LACK:		// "L_ST2Lack = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST2Lack = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST2TIME:		// "L_ST2Time = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST2Time = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST3LATE:		// "L_ST3Late = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST3Late = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST3LACK:		// "L_ST3Lack = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST3Lack = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST3TIME:		// "L_ST3Time = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST3Time = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST4LATE:		// "L_ST4Late = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST4Late = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST4LACK:		// "L_ST4Lack = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST4Lack = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST4TIME:		// "L_ST4Time = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST4Time = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST5LATE:		// "L_ST5Late = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST5Late = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST5LACK:		// "L_ST5Lack = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST5Lack = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST5TIME:		// "L_ST5Time = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST5Time = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST6LATE:		// "L_ST6Late = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST6Late = {0}" , iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST6LACK:		// "L_ST6Lack = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST6Lack = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_ST6TIME:		// "L_ST6Time = {0}"
					if ((iValue = util.ConvHHMMtoMinute(input)) >= 0) tmpQuery = string.Format(", L_ST6Time = {0}", iValue);	break;
				case (byte)IDX.MODIFY_WORKSUMMARY_MONEY:		// "D_PayMoney = {0}"
					// Pay is accepted only when the text parses as a double; otherwise tmpQuery
					// stays empty.
					if (double.TryParse(input, out dValue)) tmpQuery = string.Format(", D_PayMoney = {0}", dValue);		break;
				case (byte)IDX.MODIFY_WORKSUMMARY_REMARK:		// "C_Remark = '{0}'"
					// Remark text is always accepted, even when empty, which writes an empty
					// string; single quotes are doubled for the SQL literal.
					tmpQuery = string.Format(", C_Remark = '{0}'", input.Replace("'", "''"));								break;
			}
			// An empty clause means bad input or a column that is not editable, and the caller
			// then stops the save.
			if (tmpQuery == "") return false;

			// The clause is added to the caller's string through the ref parameter, so one row's
			// clauses build up across calls.
			strQuery += tmpQuery;
			return true;
		}

		// 등록 한 출력 Layout을 Registry에 등록
		void SaveUseOutputConfig()
		{
			// 출력 열 너비
			string strRegValue = "";
			string strRegItem = "";
			for (int ii = 0; ii < m_cntContent; ii++)
			{
				// Each entry becomes a 2-digit index, a 1-digit flag and a 3-digit width, for
				// example index 7, flag 1, width 150 gives 071150, the layout LoadUseOutputConfig
				// reads back.
				strRegItem = string.Format("{0:00}{1}{2:000}" ,
					m_stUseContent[ii].nDefIndex,
					m_stUseContent[ii].fOutput,
					m_stUseContent[ii].nColSize
					);
				strRegValue += strRegItem;
			}
			// CreateSubKey opens the key or makes it when it does not exist yet, so the first save
			// also creates the registry path.
			RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
			if (key != null)
			{
				key.SetValue("CModifyWorkSummaryDlg", strRegValue);
				key.Close();
			}

			// 보고서 당 출력 결과 수
			strRegValue = string.Format("{0}", nPageContent);
			key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
			if (key != null)
			{
				key.SetValue("CModifyWorkSummaryDlg", strRegValue);
				key.Close();
			}

			// 동일 값 병합 출력
			strRegValue = string.Format("{0}", fSameMerge);
			key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
			if (key != null)
			{
				key.SetValue("CModifyWorkSummaryDlg", strRegValue);
				key.Close();
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose; the base form is
			// disposed in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbbBranch = new dravalix.controls.ComboBoxEx();
			this.cbbDept = new dravalix.controls.ComboBoxEx();
			this.grbPeriod = new System.Windows.Forms.GroupBox();
			this.lblSumDate = new System.Windows.Forms.Label();
			this.lblSumWeek = new System.Windows.Forms.Label();
			this.dtpSumDate = new System.Windows.Forms.DateTimePicker();
			this.cbbSumWeek = new dravalix.controls.ComboBoxEx();
			this.lblBranch = new System.Windows.Forms.Label();
			this.lblDept = new System.Windows.Forms.Label();
			this.btnSave = new dravalix.controls.ColorButton();
			this.btnSearch = new dravalix.controls.ColorButton();
			this.btnClose = new dravalix.controls.ColorButton();
			this.btnSetting = new dravalix.controls.ColorButton();
			this.lsvResult = new dravalix.controls.ListViewEx();
			this.btnReset = new dravalix.controls.ColorButton();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.grbPeriod.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbbBranch
			// 
			this.cbbBranch.FormattingEnabled = true;
			this.cbbBranch.Location = new System.Drawing.Point(95, 10);
			this.cbbBranch.Name = "cbbBranch";
			this.cbbBranch.Size = new System.Drawing.Size(170, 20);
			this.cbbBranch.TabIndex = 1;
			// 
			// cbbDept
			// 
			this.cbbDept.FormattingEnabled = true;
			this.cbbDept.Location = new System.Drawing.Point(95, 36);
			this.cbbDept.Name = "cbbDept";
			this.cbbDept.Size = new System.Drawing.Size(170, 20);
			this.cbbDept.TabIndex = 2;
			// 
			// grbPeriod
			// 
			this.grbPeriod.Controls.Add(this.lblSumDate);
			this.grbPeriod.Controls.Add(this.lblSumWeek);
			this.grbPeriod.Controls.Add(this.dtpSumDate);
			this.grbPeriod.Controls.Add(this.cbbSumWeek);
			this.grbPeriod.Location = new System.Drawing.Point(275, 9);
			this.grbPeriod.Name = "grbPeriod";
			this.grbPeriod.Size = new System.Drawing.Size(306, 48);
			this.grbPeriod.TabIndex = 0;
			this.grbPeriod.TabStop = false;
			this.grbPeriod.Text = "#조회 기간 지정";
			// 
			// lblSumDate
			// 
			this.lblSumDate.AutoSize = true;
			this.lblSumDate.Location = new System.Drawing.Point(7, 24);
			this.lblSumDate.Name = "lblSumDate";
			this.lblSumDate.Size = new System.Drawing.Size(63, 12);
			this.lblSumDate.TabIndex = 0;
			this.lblSumDate.Text = "#집계 일자";
			// 
			// lblSumWeek
			// 
			this.lblSumWeek.AutoSize = true;
			this.lblSumWeek.Location = new System.Drawing.Point(263, 25);
			this.lblSumWeek.Name = "lblSumWeek";
			this.lblSumWeek.Size = new System.Drawing.Size(23, 12);
			this.lblSumWeek.TabIndex = 0;
			this.lblSumWeek.Text = "#주";
			// 
			// dtpSumDate
			// 
			this.dtpSumDate.CustomFormat = "yyyy-MMMM";
			this.dtpSumDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpSumDate.Location = new System.Drawing.Point(100, 20);
			this.dtpSumDate.Name = "dtpSumDate";
			this.dtpSumDate.Size = new System.Drawing.Size(100, 21);
			this.dtpSumDate.TabIndex = 3;
			// 
			// cbbSumWeek
			// 
			this.cbbSumWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbSumWeek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cbbSumWeek.FormattingEnabled = true;
			this.cbbSumWeek.Location = new System.Drawing.Point(205, 20);
			this.cbbSumWeek.Name = "cbbSumWeek";
			this.cbbSumWeek.Size = new System.Drawing.Size(50, 20);
			this.cbbSumWeek.TabIndex = 4;
			// 
			// lblBranch
			// 
			this.lblBranch.AutoSize = true;
			this.lblBranch.Location = new System.Drawing.Point(5, 14);
			this.lblBranch.Name = "lblBranch";
			this.lblBranch.Size = new System.Drawing.Size(47, 12);
			this.lblBranch.TabIndex = 0;
			this.lblBranch.Text = "#사업장";
			// 
			// lblDept
			// 
			this.lblDept.AutoSize = true;
			this.lblDept.Location = new System.Drawing.Point(5, 40);
			this.lblDept.Name = "lblDept";
			this.lblDept.Size = new System.Drawing.Size(63, 12);
			this.lblDept.TabIndex = 0;
			this.lblDept.Text = "#소속 부서";
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnSave.ButtonText = "#저장";
			this.btnSave.ButtonTextColor = System.Drawing.Color.White;
			this.btnSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Location = new System.Drawing.Point(756, 5);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(90, 25);
			this.btnSave.TabIndex = 0;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSearch.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSearch.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnSearch.ButtonText = "#조회";
			this.btnSearch.ButtonTextColor = System.Drawing.Color.White;
			this.btnSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
			this.btnSearch.ForeColor = System.Drawing.Color.White;
			this.btnSearch.Location = new System.Drawing.Point(660, 5);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(90, 25);
			this.btnSearch.TabIndex = 0;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
			this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
			this.btnClose.ButtonText = "#닫기";
			this.btnClose.ButtonTextColor = System.Drawing.Color.White;
			this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
			this.btnClose.ForeColor = System.Drawing.Color.White;
			this.btnClose.Location = new System.Drawing.Point(852, 36);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 25);
			this.btnClose.TabIndex = 0;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSetting
			// 
			this.btnSetting.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSetting.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
			this.btnSetting.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
			this.btnSetting.ButtonText = "#설정";
			this.btnSetting.ButtonTextColor = System.Drawing.Color.White;
			this.btnSetting.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
			this.btnSetting.ForeColor = System.Drawing.Color.White;
			this.btnSetting.Location = new System.Drawing.Point(852, 5);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Size = new System.Drawing.Size(90, 25);
			this.btnSetting.TabIndex = 0;
			this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
			// 
			// lsvResult
			// 
			this.lsvResult.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
			this.lsvResult.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.lsvResult.FullRowSelect = true;
			this.lsvResult.GridLines = true;
			this.lsvResult.GridLinesColor = System.Drawing.Color.FromArgb(222, 222, 222);
			this.lsvResult.Location = new System.Drawing.Point(39, 192);
			this.lsvResult.Message = null;
			this.lsvResult.MultiSelect = false;
			this.lsvResult.Name = "lsvResult";
			this.lsvResult.Size = new System.Drawing.Size(947, 477);
			this.lsvResult.SortList = true;
			this.lsvResult.TabIndex = 16;
			this.lsvResult.UseCompatibleStateImageBehavior = false;
			this.lsvResult.View = System.Windows.Forms.View.Details;
			// 
			// btnReset
			// 
			this.btnReset.AccessibleDescription = "";
			this.btnReset.BackColor = System.Drawing.Color.FromArgb(124, 124, 126);
			this.btnReset.ButtonColor = System.Drawing.Color.FromArgb(124, 124, 126);
			this.btnReset.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
			this.btnReset.ButtonText = "<>";
			this.btnReset.ButtonTextColor = System.Drawing.Color.White;
			this.btnReset.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
			this.btnReset.Location = new System.Drawing.Point(816, 41);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(30, 20);
			this.btnReset.TabIndex = 0;
			this.btnReset.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(39, 741);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(52, 12);
			this.lblStatus.TabIndex = 17;
			this.lblStatus.Text = "[Status]";
			// 
			// pnlTop
			// 
			this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
			this.pnlTop.AutoScroll = true;
			this.pnlTop.Controls.Add(this.lblBranch);
			this.pnlTop.Controls.Add(this.cbbBranch);
			this.pnlTop.Controls.Add(this.btnReset);
			this.pnlTop.Controls.Add(this.cbbDept);
			this.pnlTop.Controls.Add(this.grbPeriod);
			this.pnlTop.Controls.Add(this.btnClose);
			this.pnlTop.Controls.Add(this.lblDept);
			this.pnlTop.Controls.Add(this.btnSearch);
			this.pnlTop.Controls.Add(this.btnSave);
			this.pnlTop.Controls.Add(this.btnSetting);
			this.pnlTop.Location = new System.Drawing.Point(40, 124);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(945, 65);
			this.pnlTop.TabIndex = 18;
			// 
			// ModWorkSummaryFm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BasicStyleTopSize = new System.Drawing.Size(944, 65);
			this.ClientSize = new System.Drawing.Size(1024, 700);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lsvResult);
			this.Font = new System.Drawing.Font("굴림", 9F);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.IsResize = true;
			this.MinimumSize = new System.Drawing.Size(800, 500);
			this.Name = "ModWorkSummaryFm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ModWorkSummaryFm";
			this.Load += new System.EventHandler(this.ModWorkSummaryFm_Load);
			this.Controls.SetChildIndex(this.lsvResult, 0);
			this.Controls.SetChildIndex(this.lblStatus, 0);
			this.Controls.SetChildIndex(this.pnlTop, 0);
			this.grbPeriod.ResumeLayout(false);
			this.grbPeriod.PerformLayout();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
