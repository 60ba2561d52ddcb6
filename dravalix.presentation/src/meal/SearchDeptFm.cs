/*
 * Shows per-department meal statistics for a date range in a list view whose columns the user can
 * pick. The constructor builds the default column table, loads the user's column table and options
 * from the current user's registry, rebuilds the list headers and fills the office and department
 * combos according to the login's manager scope. A search builds a WHERE clause and fetches rows
 * grouped by office, department, statistics date and meal type. It merges each
 * office/department/date group into one row, adds department subtotal, blank separator and grand
 * total rows, then renders them through GetContentString. The configuration dialog and the
 * registry share the same column tables, so a layout change is saved and applied without a new
 * search.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Win32;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common;
using dravalix.controls;
using dravalix.presentation;

#pragma warning disable 0219		// unused variables

namespace dravalix.presentation.view.meal {
	public partial class SearchDeptFm : BasicStyle3Fm {

		/// <summary>
		/// Default column table: slot i holds the column whose nDefIndex is i, with its title and
		/// default width; only the first m_cntContent slots are filled.
		/// </summary>
		stDefContent [] m_stDefContent		= new stDefContent[100];  //Master
		/// <summary>
		/// User column table in display order: each entry points into the default table through
		/// nDefIndex and carries its own visibility flag and width.
		/// </summary>
		stDefContent [] m_stUseContent		= new stDefContent[100];  //User
		/// <summary>
		/// Number of columns, set to 15 by CreateDefaultOutputConfig; bounds every loop over both
		/// tables.
		/// </summary>
		int				m_cntContent; 
		/// <summary>
		/// Persisted page option, 100 when nothing valid is stored; passed to and taken back from
		/// the config dialog.
		/// </summary>
		byte			nPageContent;
		/// <summary>
		/// Persisted merge flag, 0 when nothing valid is stored; passed to and taken back from the
		/// config dialog.
		/// </summary>
		byte			fSameMerge;

		/// <summary>
		/// These values equal the nDefIndex values that CreateDefaultOutputConfig assigns in order,
		/// office 0 through total amount 14, and GetContentString switches on them.
		/// </summary>
		enum IDX {
			OUTPUT_MEALRESULT_OFFICE				= 0,
			OUTPUT_MEALRESULT_POST					= 1,
			OUTPUT_MEALRESULT_DATE					= 2,
			OUTPUT_MEALRESULT_BREAKFAST_CNT			= 3,
			OUTPUT_MEALRESULT_BREAKFAST_AMT			= 4,
			OUTPUT_MEALRESULT_LUNCH_CNT				= 5,
			OUTPUT_MEALRESULT_LUNCH_AMT				= 6,
			OUTPUT_MEALRESULT_DINNER_CNT			= 7,
			OUTPUT_MEALRESULT_DINNER_AMT			= 8,
			OUTPUT_MEALRESULT_LATESNACK_CNT			= 9,
			OUTPUT_MEALRESULT_LATESNACK_AMT			= 10,
			OUTPUT_MEALRESULT_SNACK_CNT				= 11,
			OUTPUT_MEALRESULT_SNACK_AMT				= 12,
			OUTPUT_MEALRESULT_TOTAL_CNT				= 13,
			OUTPUT_MEALRESULT_TOTAL_AMT				= 14,
		}

		/// <summary>
		/// One list row: a data row for an office/department/date, a department subtotal or grand
		/// total (sPost holds the label, sOffice stays empty), or a blank separator with every
		/// field unset.
		/// </summary>
		class OUTPUT_MEALRESULT
		{
			public string			sOffice;						//사업장
			public string			sPost;   						//부서
			public string			sDate;  						//날짜
			public int				nBreakfastCnt;					//조식 인원
			public int				nBreakfastAmt;					//조식 금액
			public int				nLunchCnt;						//중식 인원
			public int				nLunchAmt;						//중식 금액
			public int				nDinnerCnt;						//석식 인원
			public int				nDinnerAmt;						//석식 금액
			public int				nLatesnackCnt;					//야식 인원
			public int				nLatesnackAmt;					//야식 금액
			public int				nSnackCnt;						//간식 인원
			public int				nSnackAmt;						//간식 금액
			/// <summary>
			/// Unlike the per-meal fields, both totals are accumulated by SetMealInfo across all
			/// meal types of the row.
			/// </summary>
			public int				nTotalCnt;						//총계 인원
			public int				nTotalAmt;						//총계 금액
		};

		public SearchDeptFm() {
			InitializeComponent();

			// Sizes the form to 90% of the main form, e.g. a 1200x800 main form gives 1080x720.
			this.Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9)); 

			try {
				// Creates the vendor key under HKCU\Software if absent and closes it at once; any
				// registry error is swallowed so the form still opens.
				RegistryKey FolderKey = Microsoft.Win32.Registry
					.CurrentUser.CreateSubKey("Software").CreateSubKey("RalbeTor");
				if (FolderKey != null) FolderKey.Close();
			} catch {
			}

			// Order matters: LoadUseOutputConfig needs m_cntContent and m_stDefContent from the
			// first call, and RefreshListLayout reads the user table the second call fills.
			CreateDefaultOutputConfig();
			LoadUseOutputConfig();
			RefreshListLayout();

			// Only fills the office and department combos; no query runs until the search button
			// is clicked.
			RefreshData();	

			lblStatus.Text = "";
		}

		public override void InitControlText() {
			base.InitControlText();

			this.Text                        = MultiLanguage.GetText(MultiLanUnique.LAN_DILIG_BY_DEPT_STATS);
			this.BasicStyleMessage           = MultiLanguage.GetText(MultiLanUnique.LAN_DILIG_BY_DEPT_STATS_MSG);

			this.btnSearch.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_SEARCH);
			this.btnFileSave.Text		     = MultiLanguage.GetText(MultiLanUnique.LAN_FILESAVE);
			this.btnPrint.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_PRINT);
			this.btnConfig.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_CONFIG);
			this.btnClose.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_CLOSE);
			this.btnReset.Text		         = MultiLanguage.GetText(MultiLanUnique.LAN_RESET_COLSIZE);

			this.lbOffice.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE);
			this.lbPost.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_POST);
			this.gbPeriod.Text				 = MultiLanguage.GetText(MultiLanUnique.LAN_PERIOD);

			this.mnuPreview.Text	= MultiLanguage.GetText(MultiLanUnique.LAN_PREVIEW);
			this.mnuPageSetup.Text	= MultiLanguage.GetText(MultiLanUnique.LAN_PAGESETUP);
			this.mnuPrint.Text		= MultiLanguage.GetText(MultiLanUnique.LAN_PRINT);

			this.dtStart.CustomFormat	= MultiLanguage.GetText(MultiLanUnique.LAN_DATEFORMAT);
			this.dtEnd.CustomFormat		= MultiLanguage.GetText(MultiLanUnique.LAN_DATEFORMAT);
			// Both pickers get the same instant, so the initial range is today to today.
			this.dtStart.Value = this.dtEnd.Value = System.DateTime.Now;
		}

		public override void InitFont() {
			base.InitFont();

			this.btnSearch.Font				  = this.Font;							
			this.btnConfig.Font				  = this.Font;							
			this.btnFileSave.Font			  = this.Font;												
			this.btnPrint.Font				  = this.Font;														
			this.btnClose.Font				  = this.Font;							
		}
		
		/// <summary>
		/// Hands the tables and options to the dialog; unless it returns Cancel, the returned table
		/// and options replace these fields, are written to the registry and the headers are
		/// rebuilt, which also empties the current results.
		/// </summary>
		private void btnConfig_Click(object sender, EventArgs e) {
			SetConfigFm dlg = new SetConfigFm();
			dlg.m_nCntContent	= m_cntContent;
			dlg.m_stDefContent	= m_stDefContent;	
			dlg.m_stUseContent	= m_stUseContent;
			dlg.m_nPageContent	= nPageContent;
			dlg.m_fSameMerge	= fSameMerge;

			if (dlg.ShowDialog() == DialogResult.Cancel) return;

			m_stUseContent	= dlg.m_stUseContent;
			nPageContent	= dlg.m_nPageContent;
			fSameMerge		= dlg.m_fSameMerge;

			SaveUseOutputConfig();
			RefreshListLayout();
		}

		/// <summary>
		/// 설정 다이얼로그에서 사용되는 초기값으로 기본 옵션을 설정한다
		/// </summary>
		private void CreateDefaultOutputConfig() {
			
			{
 				// Each block appends one column with nDefIndex equal to its position, which keeps
 				// the IDX values valid; office, department and date are 100 wide, the meal columns
 				// 80, and all start visible.
 				m_cntContent = 0; // reset
				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 100;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_POST);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 100;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;
				
				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_DATE);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 100;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				// From here the meal columns come in count/amount pairs for breakfast, lunch,
				// dinner, late snack and snack, matching IDX 3 to 12.
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_BREAKFAST_B);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_BREAKFAST_BS);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_LUNCH_B);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_LUNCH_BS);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_DINNER_B);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_DINNER_BS);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_LATESNACK_B);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_LATESNACK_BS);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_SNACK_B);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_SNACK_BS);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				// The last two columns are the total count and total amount, IDX 13 and 14,
				// leaving m_cntContent at 15.
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_SUM_CNT);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;

				m_stDefContent[m_cntContent] = new stDefContent();
				m_stDefContent[m_cntContent].strTitle		= MultiLanguage.GetText(MultiLanUnique.LAN_SUM_CNT_TOT);
				m_stDefContent[m_cntContent].nDefIndex		= (byte)m_cntContent;
				m_stDefContent[m_cntContent].nColSize		= 80;
				m_stDefContent[m_cntContent].fOutput		= 1;
				m_cntContent ++;
			}
		}

		/// <summary>
		/// 레지스트리에서 마지막으로 설정한 출력옵션을 읽어온다
		/// </summary>
		private void LoadUseOutputConfig() {
			// Stays empty when the registry key is missing, so the length check below fails and
			// the defaults are used.
			string strTemp = "";

			RegistryKey FolderKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
				"SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");

			if (FolderKey != null) {
				// Column 너비등을 읽는다
				strTemp = System.Convert.ToString(FolderKey.GetValue("COutputMealResultDlg"));
				FolderKey.Close();
			}

			// Six characters per column: two-digit nDefIndex, one-digit output flag, three-digit
			// width; "031080" means default column 3, shown, 80 wide, and 15 columns need exactly
			// 90 characters. Any other length falls back to the defaults.
			if (strTemp.Length == 6 * (m_cntContent)) {
				// resister에서 읽은 문자열 길이가 (2+1+3) X col수와 같으면
				for (int i=0; i < m_cntContent; i++) {
					// resister에서 읽은 값으로 column을 설정한다
					if (m_stUseContent[i] == null) m_stUseContent[i] = new stDefContent();
					m_stUseContent[i].nDefIndex		= (byte)System.Convert.ToInt32(strTemp.Substring(6*i,2));
					m_stUseContent[i].fOutput		= (byte)System.Convert.ToInt32(strTemp.Substring(6*i+2,1));
					m_stUseContent[i].nColSize		= (byte)System.Convert.ToInt32(strTemp.Substring(6*i+3,3));
				}

				//page 설정값 
				FolderKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
					"SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
				// The page and merge options are read only when the column string was valid; an
				// empty value gives 100 for the page option.
				strTemp = System.Convert.ToString(FolderKey.GetValue("COutputMealResultDlg"));

				if (strTemp.Equals(""))
					strTemp = "100";

				nPageContent = (byte) int.Parse(strTemp);
				FolderKey.Close();

				//same merge 설정값 
				FolderKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
					"SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
				strTemp = System.Convert.ToString(FolderKey.GetValue("COutputMealResultDlg"));

				if (strTemp.Equals(""))
					strTemp = "0";

				// An empty stored value gives 0 for the merge flag.
				fSameMerge = (byte) int.Parse(strTemp);
				FolderKey.Close();
			}
			else {
				// Fallback: the user table mirrors the default order, visibility and widths, with
				// entries created where a slot is still null.
				for (int i=0; i < m_cntContent; i++) {
					if (m_stUseContent[i] == null)		m_stUseContent[i] = new stDefContent();
					m_stUseContent[i].nDefIndex			= m_stDefContent[i].nDefIndex;
					m_stUseContent[i].fOutput			= m_stDefContent[i].fOutput;						
					m_stUseContent[i].nColSize			= m_stDefContent[i].nColSize;
				}

				nPageContent	= 100;
				fSameMerge		= 0;
			}
		}

		/// <summary>
		/// 출력옵션에 맞추어 출력데이터 Grid의 Column 헤드 를 다시 구성한다
		/// </summary>
		private void RefreshListLayout() {
			// 기존에 선언되어 있던 Column Head와 내용을 모두 제거
			this.lsvResult.Items.Clear();
			// Items are cleared as well as columns, since old rows would no longer match the new
			// header order.
			this.lsvResult.Columns.Clear();

			int nHide = 0;
			for (int i=0; i<m_cntContent; i++) {
				// Only entries with a nonzero output flag get a header, in user-table order; the
				// title comes from the default table through nDefIndex, the width from the user
				// entry.
				if (m_stUseContent[i].fOutput != 0) {	// 출력되면
					ColumnHeader ch    = new ColumnHeader();
					ch.Text            = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
					ch.TextAlign       = HorizontalAlignment.Center;
					ch.Width           = m_stUseContent[i].nColSize;
					this.lsvResult.Columns.Add(ch);

					nHide++;
				}
			}
		}

		//데이터 베이스의 항목들을 검색해서 리스트에 추가 한다
		private void RefreshData() {
			//알수없는 상태	== C_Superior: '****'
			string	tempCode_unknown	= string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LAN_UNKNOWN));
			// Scope 2 puts an unknown '****' entry first in both combos; it then falls into the
			// final branch, so that entry becomes index 0, which the search treats as no filter.
			if (SystemConfig.LogonInfo.auth.mgrScope == 2) {			
				cbOffice.Items.Add(tempCode_unknown);
				cbPost.Items.Add(tempCode_unknown);
			}

			string tempCode = "";
			// Scope 0: office is fixed at index 0 and disabled, and the department defaults to
			// index 1, the login's own department, so the search filters on that code.
			if (SystemConfig.LogonInfo.auth.mgrScope == 0) {
				cbOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo   .GetCodeName("****")));
				cbOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo   .GetCodeName(SystemConfig.LogonInfo.cOffice)));
				cbOffice.SelectedIndex = 0;
				cbOffice.Enabled = false;

				cbPost.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
				cbPost.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
				cbPost.SelectedIndex = 1;
			}
			else if (SystemConfig.LogonInfo.auth.mgrScope == 1) {
				// Scope 1: the login's own office (index 1) is preselected and every department is
				// listed.
				cbOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo   .GetCodeName("****")));
				cbOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo   .GetCodeName(SystemConfig.LogonInfo.cOffice)));
				cbOffice.SelectedIndex = 1;

				foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames()) {
					cbPost  .Items.Add(Common.GetCodeNameString(code));
				}
				cbPost.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
			}
			else
			{				
				// Other scopes list every office and department; the final SelectedIndex = 0
				// decides the selection after the SelectedText assignment.
				CodeName[] codes = SystemConfig.BranchInfo.GetCodeNames().ToArray();
				for (int i = 0; i < codes.Length; i++) cbOffice.Items.Add(Common.GetCodeNameString(codes[i]));
				cbOffice.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
				cbOffice.SelectedIndex = 0;

				codes = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
				for (int i = 0; i < codes.Length; i++) cbPost  .Items.Add(Common.GetCodeNameString(codes[i]));
				cbPost.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
				cbPost.SelectedIndex = 0;
			}
		}

		#region | 사용자로 부터 출력양식 을 선택받는다 |

		/// <summary>
		/// Inverse of LoadUseOutputConfig: each column becomes "{0:00}{1}{2:000}", e.g. index 5,
		/// shown, width 80 gives "051080", and the pieces are concatenated in display order.
		/// </summary>
		private void SaveUseOutputConfig() {
			string strTemp			= "";
			string strColList		= "";

			//	현재 화면에 출력된 Column의 너비등을 SourceKey에 저장한다
			for (int i=0; i < m_cntContent; i++) {
				strColList = string.Format("{0:00}{1}{2:000}", 
					m_stUseContent[i].nDefIndex			,
					m_stUseContent[i].fOutput			,						
					m_stUseContent[i].nColSize
					);
				strTemp +=  strColList;
			}
			
			//	현재 화면에 출력된 Column의 너비등을 SourceKey에 저장
			RegistryKey SourceKey = Microsoft.Win32.Registry
				.CurrentUser.CreateSubKey(
					"SOFTWARE\\RalbeTor\\Remote Manager\\Column Width"
					);
			if (SourceKey != null) {
				SourceKey.SetValue("COutputMealResultDlg", strTemp); 
				SourceKey.Close();
			}

			//	page no 설정값 저장
			strTemp = string.Format("{0}", nPageContent);
			SourceKey = Microsoft.Win32.Registry
				.CurrentUser.CreateSubKey(
					"SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
			SourceKey.SetValue("COutputMealResultDlg", strTemp);
			SourceKey.Close();

			//	same merge 옵션 
			strTemp = string.Format("{0}", fSameMerge);
			SourceKey = Microsoft.Win32.Registry
				.CurrentUser.CreateSubKey(
					"SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
			SourceKey.SetValue("COutputMealResultDlg", strTemp);
			SourceKey.Close();
		}
		#endregion

		/// <summary>
		/// The DateTime comparison includes the time of day; the yyyyMMdd comparison below checks
		/// calendar days only.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e) {
			if (dtStart.Value > dtEnd.Value) {
				dtStart.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_OVER_PERIOD));
				return;
			}

			// Fetch buffers: each value buffer is paired with a 4-byte buffer whose Int32 value
			// gives the fetched text length, and dbFetchGet refills them for every row.
			byte[]	ab_office		= new byte[30];		byte[] al_office		= new byte[4];  
			byte[]	ab_post			= new byte[30];		byte[] al_post			= new byte[4];  
			byte[]	ab_stat_date	= new byte[9];		byte[] al_stat_date		= new byte[4];  
			byte[]	al_meal_type	= new byte[4];    	byte[] al_meal_type_res	= new byte[4];  
			byte[]	al_meal_pay		= new byte[4];		byte[] al_meal_pay_res	= new byte[4];  
			byte[]	al_meal_count	= new byte[4];		byte[] al_meal_count_res= new byte[4];  

			string strDtStart = dtStart.Value.ToString("yyyyMMdd");

			string strDtEnd = dtEnd.Value.ToString("yyyyMMdd");

			// yyyyMMdd sorts the same way as the date. The same strings are compared against
			// C_StatsDate below.
			if (int.Parse(strDtStart) > int.Parse(strDtEnd)) {
				dtStart.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_OVER_PERIOD));
				return;
			}

			// Results are cleared before the query, so a failed fetch leaves the list empty.
			this.lsvResult.Items.Clear();
			lblStatus.Text = "";

			string sSQL;
			// Joins tEnter a with tMealEnter b on date, time, L_Tid and L_UID, and keeps only rows
			// with L_Result 0.
			sSQL  = string.Format(" where a.C_Date = b.C_Date AND a.C_Time = b.C_Time ");
			sSQL += string.Format(" AND a.L_Tid = b.L_Tid and a.L_UID = b.L_UID ");
			sSQL += string.Format(" AND a.L_Result = 0 ");
			// BETWEEN includes both ends, so a range of a single day still matches that day.
			sSQL += string.Format(" AND b.C_StatsDate between '{0}' and '{1}' ", EscapeSqlValue(strDtStart), EscapeSqlValue(strDtEnd));
			
			// Index 0 means no office filter, except that scope 1 is held to its own office or
			// '****'; a chosen office code is the leading part of the combo text, its length from
			// Common.GetCodeSize.
			if (cbOffice.SelectedIndex != 0) {
				//특정 사업장만 검색
				sSQL += string.Format(" AND a.C_Office = '{0}' ", EscapeSqlValue(cbOffice.Text.Substring(0, Common.GetCodeSize(cbOffice.Text))) );
			} else if (SystemConfig.LogonInfo.auth.mgrScope == 1) {
				//전체 사업장 검색(본인소속 사업장, 알수없는사업장만)
				sSQL += string.Format(" AND (a.C_Office = '{0}' or a.C_Office = '{1}') ", EscapeSqlValue(SystemConfig.LogonInfo.cOffice), "****" );
			}

			// Same rule for departments, with scope 0 held to its own department or '****'.
			if (cbPost.SelectedIndex != 0) {
				//특정 부서만 검색
				sSQL += string.Format(" AND a.C_Post = '{0}' ",   EscapeSqlValue(cbPost  .Text.Substring(0, Common.GetCodeSize(cbPost  .Text))) );
			} else if (SystemConfig.LogonInfo.auth.mgrScope == 0) {
				//전체 부서 검색(본인소속 부서, 알수없는부서만)
				sSQL += string.Format(" AND (a.C_Post = '{0}' or a.C_Post = '{1}') ", EscapeSqlValue(SystemConfig.LogonInfo.cPost), "****" );
			}

			// Grouping and ordering by office, department, date and meal type deliver each
			// office/department/date's meal types consecutively, which the merge loop below
			// depends on.
			sSQL += string.Format(" Group by a.C_Office, a.C_Post, b.C_StatsDate, b.L_MealType ");
			sSQL += string.Format(" Order by a.C_Office, a.C_Post, b.C_StatsDate, b.L_MealType ");

			List<OUTPUT_MEALRESULT> MealResult = new List<OUTPUT_MEALRESULT>();

			byte nResult;
			string sShiftCode = "";
			string sPostCode  = "";
			string sDate      = "";
			// OutMealOffice is the running department subtotal, OutMealTotal the grand total and
			// TotMealTemp the row being built; nCount counts rows started.
			OUTPUT_MEALRESULT OutMealOffice = new OUTPUT_MEALRESULT();
			OUTPUT_MEALRESULT OutMealTotal  = new OUTPUT_MEALRESULT();
			OUTPUT_MEALRESULT TotMealTemp = new OUTPUT_MEALRESULT();
			int nCount         = 0;
			int nMealtype      = 0;
			int nMealcount     = 0;
			int nMealamount    = 0;

			try {
				// Six result columns, each described by name, type, value buffer, buffer size and
				// length buffer; any result other than CD_SUCCESS skips the loop.
				nResult = SocketManager.UDBClient.dbFetchRead(
					" tEnter a, tMealEnter b ", 6, sSQL,
					new object[] {	
					"a.C_Office",	UDBClient.DefColType.COL_VCHAR,	ab_office,		ab_office.Length,		al_office,
					"a.C_Post",		UDBClient.DefColType.COL_VCHAR,	ab_post,		ab_post.Length,			al_post,
					"b.C_StatsDate",UDBClient.DefColType.COL_VCHAR,	ab_stat_date,	ab_stat_date.Length,	al_stat_date,
					"b.L_MealType",	UDBClient.DefColType.COL_LONG,	al_meal_type,	al_meal_type.Length,	al_meal_type_res,
					"SUM(b.L_MealPay)",		UDBClient.DefColType.COL_LONG,	al_meal_pay,	al_meal_pay.Length ,	al_meal_pay_res,
					"SUM(b.L_MealCount)",	UDBClient.DefColType.COL_LONG,	al_meal_count,	al_meal_count.Length ,	al_meal_count_res,
					});

				// Each dbFetchGet fills the buffers with the next row; the first non-success
				// result ends the loop.
				while (nResult == (byte)Defines.IFieldAttrib.CD_SUCCESS) {
					string strOfficeCode	= "";
					string strPostCode		= "";
					string strDate			= "";

					nResult = SocketManager.UDBClient.dbFetchGet();
					if(nResult == (byte) Defines.IFieldAttrib.CD_SUCCESS) {
						strOfficeCode		= Common.GetString(ab_office   , 0, System.BitConverter.ToInt32(al_office, 0)    );
						strPostCode			= Common.GetString(ab_post     , 0, System.BitConverter.ToInt32(al_post, 0)      );
						strDate				= Common.GetString(ab_stat_date, 0, System.BitConverter.ToInt32(al_stat_date, 0) );
						nMealtype			= System.BitConverter.ToInt32(al_meal_type, 0);
						nMealamount			= System.BitConverter.ToInt32(al_meal_pay, 0);
						nMealcount			= System.BitConverter.ToInt32(al_meal_count, 0);

						// Same key as the row being built, so this meal type fills another column
						// of it.
						if (sShiftCode == strOfficeCode &&  sPostCode == strPostCode&& sDate == strDate) {
							//같은 row에 출력해야 된다.
							SetMealInfo(ref TotMealTemp, nMealtype, nMealcount, nMealamount);
						}
						else {
							//새로운 row의 시작이다
							//이전시프트의 합계를 처리한다
							if (nCount != 0) {
								// Key changed: append the finished row and add it to both the
								// subtotal and the grand total.
								MealResult.Add(TotMealTemp);			//지금까지 읽은 내용은 조건에 만족되어 dialog에 출력한다
							
								AddResult(ref OutMealOffice, ref TotMealTemp);
								AddResult(ref OutMealTotal,  ref TotMealTemp);

								//사업장코드가 변경되었으면 사업장 합계 처리
								if (sShiftCode != strOfficeCode || sPostCode != strPostCode) {
									//부서합계 append
									MealResult.Add(OutMealOffice);
									// The fresh empty object appended next renders as a blank
									// separator. Example: (A,P1,d,breakfast 3/9000), (A,P1,d,lunch
									// 2/8000), (A,P2,d,lunch 1/4000) give row P1 5/17000, P1
									// subtotal 5/17000, blank, row P2, P2 subtotal 1/4000, blank,
									// grand total 6/21000.
									OutMealOffice = new OUTPUT_MEALRESULT();
									MealResult.Add(OutMealOffice);	//빈 row

									OutMealOffice = new OUTPUT_MEALRESULT();
									OutMealOffice.sPost = MultiLanguage.GetText(MultiLanUnique.LAN_POST_SUM);
								}
							}
							else {
								// First row seen: start the subtotal and grand total with their
								// labels.
								OutMealOffice = new OUTPUT_MEALRESULT();
								OutMealOffice.sPost = MultiLanguage.GetText(MultiLanUnique.LAN_POST_SUM);
												
								OutMealTotal = new OUTPUT_MEALRESULT();
								OutMealTotal.sPost = MultiLanguage.GetText(MultiLanUnique.LAN_TOTAL_SUM);
							}
						
							//새로운 사업장코드 등록
							TotMealTemp = new OUTPUT_MEALRESULT();
				
							sShiftCode = strOfficeCode;
							sPostCode  = strPostCode;
							sDate      = strDate;

							// Codes with no matching name leave sOffice or sPost unchanged, so
							// they stay null.
							GetOfficeName(strOfficeCode, ref TotMealTemp.sOffice);
							GetDepartmentName(strPostCode , ref TotMealTemp.sPost     );
							TotMealTemp.sDate   = strDate;

							//끼니정보 저장
							SetMealInfo(ref TotMealTemp, nMealtype, nMealcount, nMealamount);

							nCount ++;	//새로운 row가 만들어졌다
						}
					}
				}

				// Flush the last row, its department subtotal, a blank row and the grand total.
				if (nCount > 0) {
					//마지막 합계 출력을 해야한다.
					MealResult.Add(TotMealTemp);			//지금까지 읽은 내용은 조건에 만족되어 dialog에 출력한다
							
					AddResult(ref OutMealOffice, ref TotMealTemp);
					AddResult(ref OutMealTotal,  ref TotMealTemp);

					MealResult.Add(OutMealOffice);
					OutMealOffice = new OUTPUT_MEALRESULT();
					MealResult.Add(OutMealOffice);	//빈 row
					MealResult.Add(OutMealTotal);	 
				}
			}
			finally {
				// Ends the fetch whether the loop completes or throws.
				SocketManager.UDBClient.dbFetchEnd();
			}

			string temp = ""; 
			for (int i = MealResult.Count, iRow = 0; iRow < i; iRow++) {
				// Rows with empty office and empty department become blank rows with m_cntContent
				// empty cells; subtotal and total rows have sPost set and render normally, but a
				// data row whose two codes both had no name also lands here.
				if (MealResult[iRow].sOffice == null || MealResult[iRow].sOffice.Length == 0) {		// 소속 부서가 없으면 모두 비운다
					if (MealResult[iRow].sPost == null || MealResult[iRow].sPost.Length == 0) {
						ListViewItem item = new ListViewItem();
						for (int j = 0; j < m_cntContent; j++) {
							item.SubItems.Add("");
						}
						lsvResult.Items.Add(item);
						continue;
					}
				}

				//출력할 컬럼을 리스트에 추가한다
				ListViewItem newRow = null;
				// Walks the user table in the same order and with the same visibility test as
				// RefreshListLayout, so values line up with headers; the first shown value becomes
				// the item text.
				for (int iCol = 0; iCol < m_cntContent; iCol++) {
					if (m_stUseContent[iCol].fOutput != 0) {
						temp = GetContentString(m_stUseContent[iCol].nDefIndex, MealResult[iRow]);

						if (newRow == null) newRow = new ListViewItem(temp);
						else                newRow.SubItems.Add(temp);
					}
				}

				lsvResult.Items.Add(newRow);							//하나의 row가 추가되었다
			}
			
			// The count includes subtotal, blank and grand total rows.
			lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.LAN_RESULT), this.lsvResult.Items.Count);	
		}

		//식수금액 누계
		private void SetMealInfo(ref OUTPUT_MEALRESULT pMealResult, int nMealType, int nMealCount, int nMealAmount) {
			// Each meal type is assigned rather than added because grouping gives one fetched row
			// per type and key; types outside 0 to 4 count only toward the totals.
			switch(nMealType) {
				case 0:
					pMealResult.nBreakfastCnt	= nMealCount;
					pMealResult.nBreakfastAmt	= nMealAmount;
					break;
				case 1:
					pMealResult.nLunchCnt		= nMealCount;
					pMealResult.nLunchAmt		= nMealAmount;
					break;
				case 2:
					pMealResult.nDinnerCnt		= nMealCount;
					pMealResult.nDinnerAmt		= nMealAmount;
					break;
				case 3:
					pMealResult.nLatesnackCnt	= nMealCount;
					pMealResult.nLatesnackAmt	= nMealAmount;
					break;
				case 4:
					pMealResult.nSnackCnt		= nMealCount;
					pMealResult.nSnackAmt		= nMealAmount;
					break;
			}

			pMealResult.nTotalCnt			+= nMealCount;
			pMealResult.nTotalAmt			+= nMealAmount;
		}

		/// <summary>
		/// 결과를 누적시킴
		/// </summary>
		private void AddResult(ref OUTPUT_MEALRESULT pDest, ref OUTPUT_MEALRESULT pSrc) {
			// Adds every count and amount of the source row into the destination, used for both
			// the department subtotal and the grand total.
			pDest.nBreakfastCnt		+= pSrc.nBreakfastCnt;		
			pDest.nBreakfastAmt		+= pSrc.nBreakfastAmt;		
			pDest.nLunchCnt			+= pSrc.nLunchCnt;			
			pDest.nLunchAmt			+= pSrc.nLunchAmt;			
			pDest.nDinnerCnt		+= pSrc.nDinnerCnt;			
			pDest.nDinnerAmt		+= pSrc.nDinnerAmt;			
			pDest.nLatesnackCnt		+= pSrc.nLatesnackCnt;		
			pDest.nLatesnackAmt		+= pSrc.nLatesnackAmt;		
			pDest.nSnackCnt			+= pSrc.nSnackCnt;			
			pDest.nSnackAmt			+= pSrc.nSnackAmt;			
			pDest.nTotalCnt			+= pSrc.nTotalCnt;			
			pDest.nTotalAmt			+= pSrc.nTotalAmt;			
		}

		/// <summary>
		/// 사업장코드로 이름을 찾아서 넘겨준다
		/// </summary>
		private void GetOfficeName(string pOfficeCode, ref string pOfficeName)
		{
			// Linear search of the office list; without a match the name is left unchanged.
			CodeName[] Offices = SystemConfig.BranchInfo.GetCodeNames().ToArray();
			for (int i = 0; i < Offices.Length; i ++)
				if (Offices[i].Code.Equals(pOfficeCode) == true) {
					pOfficeName = Offices[i].Name;
					return;
				}
		}

		/// <summary>
		/// 부서코드로 이름을 찾아서 넘겨준다
		/// </summary>
		private void GetDepartmentName(string pPostCode, ref string pPostName)
		{
			// Same search over the department list.
			CodeName[] Departments = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
			for (int i = 0; i < Departments.Length; i ++)
				if (Departments[i].Code.Equals(pPostCode) == true) {
					pPostName = Departments[i].Name;
					return;
				}
		}

		/// <summary>
		/// 출력옵션 리스트 번호에 맞는 문자열을 넘겨준다
		/// </summary>
		private string GetContentString(byte idx, OUTPUT_MEALRESULT pMealResult) {
			// Unknown indexes return an empty string.
			string s = "";
			switch (idx) {
				case (byte)IDX.OUTPUT_MEALRESULT_OFFICE				: s = string.Format("{0}"	, pMealResult.sOffice				); break;
				case (byte)IDX.OUTPUT_MEALRESULT_POST				: s = string.Format("{0}"	, pMealResult.sPost					); break;
				case (byte)IDX.OUTPUT_MEALRESULT_DATE:	

					// An eight-character yyyyMMdd value becomes yyyy-MM-dd; subtotal, total and
					// blank rows have no date and show an empty cell.
					if (pMealResult.sDate != null && pMealResult.sDate.Length == 8) {
						string strDate = pMealResult.sDate;
						s  = string.Format("{0}-{1}-{2}",	strDate.Substring(0, 4),	 
															strDate.Substring(4, 2),	 
															strDate.Substring(6, 2));
					}
					break;
				case (byte)IDX.OUTPUT_MEALRESULT_BREAKFAST_CNT		: s = string.Format("{0}"	, pMealResult.nBreakfastCnt		); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_BREAKFAST_AMT		: s = string.Format("{0}"	, pMealResult.nBreakfastAmt		); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_LUNCH_CNT			: s = string.Format("{0}"	, pMealResult.nLunchCnt			); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_LUNCH_AMT			: s = string.Format("{0}"	, pMealResult.nLunchAmt			); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_DINNER_CNT			: s = string.Format("{0}"	, pMealResult.nDinnerCnt		); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_DINNER_AMT			: s = string.Format("{0}"	, pMealResult.nDinnerAmt		); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_LATESNACK_CNT		: s = string.Format("{0}"	, pMealResult.nLatesnackCnt		); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_LATESNACK_AMT		: s = string.Format("{0}"	, pMealResult.nLatesnackAmt		); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_SNACK_CNT			: s = string.Format("{0}"	, pMealResult.nSnackCnt			); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_SNACK_AMT			: s = string.Format("{0}"	, pMealResult.nSnackAmt			); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_TOTAL_CNT			: s = string.Format("{0}"	, pMealResult.nTotalCnt			); break; 
				case (byte)IDX.OUTPUT_MEALRESULT_TOTAL_AMT			: s = string.Format("{0}"	, pMealResult.nTotalAmt			); break; 
			}
			return s;
		}

		/// <summary>
		/// SQL 문자열 값의 따옴표를 이스케이프한다
		/// </summary>
		private static string EscapeSqlValue(string value) {
			// Doubles single quotes so a value stays inside its SQL literal, e.g. "a'b" becomes
			// "a''b"; null is returned as is.
			if (value == null) return value;
			return value.Replace("'", "''");
		}

		private int GetDiffDays(string start, string end) {
			return 0;
		}

		/// <summary>
		/// Reset Column size
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e) {
			// Restores each shown column to its default width; nHide is the list column index,
			// since hidden entries have no column.
			int nHide = 0;
			for (int i=0; i<m_cntContent; i++) {
				if (m_stUseContent[i].fOutput != 0) {	// 출력되면
					this.lsvResult.Columns[nHide].Width = m_stDefContent[m_stUseContent[i].nDefIndex].nColSize;
					nHide++;
				}
			}
		}

		/// <summary>
		/// 식수현황을 파일로 저장시킨다
		/// </summary>
		private void btnFileSave_Click(object sender, EventArgs e) {
			// Offers a CSV name with today's date in yyyyMMdd and writes the list through
			// ListViewEx.SaveTextFile while a wait dialog is shown.
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Text Files (*.csv) |*.csv";
			dlg.FileName = string.Format("OUTPUT_MEALRESULT_{0}.csv", System.DateTime.Now.ToString("yyyyMMdd"));

			if (dlg.ShowDialog(this) == DialogResult.Cancel) return;

			if (!dlg.FileName.EndsWith("csv")) {
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_NO_FILENAME));
			}

			WaitDialog.Show(true);
			WaitDialog.Message(Global.strProcessing);

			lsvResult.SaveTextFile(dlg.FileName);

			WaitDialog.Close();
		}

		private void btnPrint_Click(object sender, EventArgs e) {
			// Opens the print menu at the button's top-left corner.
			ctmPrint.Show(btnPrint, new Point());
		}

		private void mnuPreview_Click(object sender, EventArgs e) {

			// Preview and print use the same localized title as the form.
			lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.LAN_DILIG_BY_DEPT_STATS));
		}

		private void mnuPageSetup_Click(object sender, EventArgs e) {
			lsvResult.PageSetup();
		}

		private void mnuPrint_Click(object sender, EventArgs e) {
			lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.LAN_DILIG_BY_DEPT_STATS));
		}

		private void btnClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void SearchDeptFm_Move(object sender, EventArgs e) {
			// Each move and resize records the form's position and size in Global.
			Global.ParentDlgPoint	= this.Location;
		}

		private void SearchDeptFm_Resize(object sender, EventArgs e) {
			Global.ParentDlgSize	= this.Size;
		}
	}
}
