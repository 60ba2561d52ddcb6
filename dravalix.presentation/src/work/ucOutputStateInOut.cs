/*
 * Shows, for a chosen period, branch and department, a grid with one block of rows per user and
 * one column per day, filled with in, out, late and lack times read from the wWorkResult table.
 * The constructor builds a fixed catalogue of ten column entries (m_stDefContent), loads the
 * user's choices (m_stUseContent) from the current user's registry or copies the defaults, builds
 * the fixed columns and fills the two combo boxes according to the logon scope. A search checks
 * the range, appends the day columns, builds a where clause and reads rows through the shared UDB
 * client. The first row of a user builds that user's block, and every row writes its times into
 * the column of its work date. The settings dialog edits and saves the choices, and print, preview
 * and CSV export are handed to the list view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;

using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

using DirectShowLib;

using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.work
{
	public partial class ucOutputStateInOut : UserControl, IBasicStyle
	{
		/// <summary>
		/// Only the first six use entries become identity columns (ID through Staff); use entries 6
		/// to 9 act only as on/off flags for the in, out, late and lack rows of each user block.
		/// </summary>
		private const int	COL_USER_CNT = 6;

		/// <summary>
		/// Set to ten by CreateDefaultOutputConfig. The registry string must be exactly six times
		/// this long, and the settings dialog also receives it.
		/// </summary>
		private int			m_cntContent = 0;
		/// <summary>
		/// Page value passed to the settings dialog and saved under its own registry key. It is 100
		/// unless a stored value is read.
		/// </summary>
		private byte		nPageContent = 0;

		public ucOutputStateInOut()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The order matters: LoadUseOutputConfig reads m_cntContent and m_stDefContent, and
			// RefreshListLayout then reads m_stUseContent, whose entries would still be null
			// before the load.
			CreateDefaultOutputConfig();
			LoadUseOutputConfig();

			// init the list layout
			RefreshListLayout();

			// refresh the searched data
			RefreshData();

			// init date
			dtpStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			// The day is the last of the current month, found by stepping from the 1st to the 1st
			// of the next month and back one day. For a 30-day month this gives day 30.
			DateTime lastDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			dtpEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, lastDate.AddMonths(1).AddDays(-1).Day);

			lblStatus.Text = "";
		}

		// initialize Control Text
		public void InitControlText()
		{
			this.Text			= MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_STATE_INOUT);
			//
			btnSearch.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_SEARCH);
			btnSave.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_SAVE);
			btnPrint.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_PRINT);
			btnSet.Text			= MultiLanguage.GetText(MultiLanUnique.IDS_BUTTON_SETTING);
			btnReset.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_LIST_RESET);
			//
			lblBranch.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_BASE_COMPANY);
			lblDept.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_BASE_DEPT);
			//
			ctmPreview.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_PAGE_PRIVIEW);
			ctmPageSetup.Text	= MultiLanguage.GetText(MultiLanUnique.IDS_PAGE_SETUP);
			ctmPrint.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_PRINT);
			//
			grbPeriod.Text		= MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_BASELINE);
			// These replace the designer's yyyy-MM-dd display with the localized pattern.
			// Day-column keys and query keys do not depend on it, because they are always
			// formatted with a fixed yyyyMMdd.
			dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.IDS_DATETIME_CUSTOM);
			dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.IDS_DATETIME_CUSTOM);
		}

		/// <summary>
		/// Only the four colour buttons get the font; labels, combo boxes and the list keep theirs.
		/// </summary>
		public void InitFont(Font font)
		{
			this.btnSearch.Font		= font;
			this.btnSave.Font		= font;
			this.btnPrint.Font		= font;
			this.btnSet.Font		= font;
		}

		public void InitData()
		{
		}

		public void Destroy()
		{
		}

		// make a default output configuration
		private void CreateDefaultOutputConfig()
		{
			// Each entry's nDefIndex equals its position, so a use entry can point back into this
			// array by nDefIndex. All ten start shown, with widths of 100 or 80. Entries 0 to 5
			// line up with IDX values 0 to 5, and entries 6 to 9 are the four time rows.
			m_cntContent = 0;

			// ID
			m_stDefContent[m_cntContent] = new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_WORK_LOG_USER_ID);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 100;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// Name
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_NAME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 100;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// engName
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.IDS_ENG_NAME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 100;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// Office
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_OFFICE_NAME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// Post
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_POST_NAME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// Staff
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_STAFF_NAME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// inTime
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_OUTPUT30_INTIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// outTime
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_OUTPUT30_OUTTIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// lateTime
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_OUTPUT30_LATETIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

			// lackTime
			m_stDefContent[m_cntContent]= new stDefContent();
			m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.IDS_OUTPUT30_LACKTIME);
			m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
			m_stDefContent[m_cntContent].nColSize = 80;
			m_stDefContent[m_cntContent].fOutput = 1;
			m_cntContent++;

		}

		// loading the configuration
		private void LoadUseOutputConfig()
		{
			string strConfig = "";
			
			// The stored value packs six characters per entry: a two-digit catalogue index, a
			// one-digit shown flag and a three-digit width. For example, "001100" means index 0,
			// shown, width 100. This matches the layout SaveUseOutputConfig writes.
			Microsoft.Win32.RegistryKey configKey= Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");

			if (configKey != null)
			{
				// A missing value converts to an empty string, which fails the length check below
				// and leads to the defaults.
				strConfig = Convert.ToString(configKey.GetValue("COutputStateInOutDlg"));
				configKey.Close();

				//
				if (strConfig.Length == (6*m_cntContent))
				{
					for(int i = 0;i < this.m_cntContent;i++)
					{
						if (m_stUseContent[i] == null)
							m_stUseContent[i] = new stDefContent();
						
						// For an entry at offset 6*i, characters 0–1 are the index, character 2 is
						// the flag and characters 3–5 are the width. Titles are not stored;
						// RefreshListLayout looks them up in the catalogue through nDefIndex.
						m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strConfig.Substring(6*i, 2));
						m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strConfig.Substring(6*i + 2, 1));
						m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strConfig.Substring(6*i + 3, 3));
					}

					//
					configKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
					strConfig = Convert.ToString(configKey.GetValue("COutputStateInOutDlg"));
					// An empty stored page value falls back to 100, the same default the other
					// branches use.
					if (strConfig.Equals(""))	strConfig = "100";
					this.nPageContent = (byte)int.Parse(strConfig);
					configKey.Close();
				}
				else
				{
					// The column string has the wrong length, so the defaults are copied field by
					// field. Use entries stay separate objects from the catalogue entries.
					for(int i = 0;i < this.m_cntContent;i++)
					{
						if (m_stUseContent[i] == null)
							m_stUseContent[i] = new stDefContent();

						m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
						m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
						m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
					}

					this.nPageContent = 100;
				}
			}
			else
			{
				for(int i = 0;i < this.m_cntContent;i++)
				{
					if (m_stUseContent[i] == null)
						m_stUseContent[i] = new stDefContent();
					
					m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
					m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
					m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
				}

				this.nPageContent = 100;
			}
		}

		// make the list layout by user's selection
		private void RefreshListLayout()
		{
			// Clearing the columns also drops the day columns and results of the previous search.
			// A search therefore calls this first and then appends the day columns after the I/O
			// column.
			lsvResult.Items.Clear();
			lsvResult.Columns.Clear();
			
			for (int i = 0; i < COL_USER_CNT; i++)
			{
				if(m_stUseContent[i].fOutput != 0)
				{
					ColumnHeader columnHeader	= new ColumnHeader();
					// The title is taken from the catalogue entry that this use entry points to.
					columnHeader.Text			= m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
					columnHeader.TextAlign		= HorizontalAlignment.Center;
					columnHeader.Width			= m_stUseContent[i].nColSize;
					lsvResult.Columns.Add(columnHeader);
				}
			}

			// Column Device
			ColumnHeader colInDevice		= new ColumnHeader();
			colInDevice.Text				= MultiLanguage.GetText(MultiLanUnique.IDS_IO_DEVICE);
			colInDevice.TextAlign			= HorizontalAlignment.Center;
			colInDevice.Width				= 60;
			lsvResult.Columns.Add(colInDevice);
		}

		// refresh the searched data
		private void RefreshData()
		{
			// Fills only the two combo boxes and runs no query. Items are appended without
			// clearing first, and the constructor is the only caller here.
			string org = "";

			// Scope 0: the branch box holds "All" and the logon office, fixed on "All" and
			// disabled. The department box holds "All" and the logon post, with the post
			// preselected. The "****" prefix is what the search tests for.
			if (SystemConfig.LogonInfo.auth.mgrScope == 0) /// ALL
			{
				org		= String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.IDS_ALL));
				cbbBranch.Items.Add(org);
				cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
				cbbBranch.SelectedIndex	= 0;
				cbbBranch.Enabled		= false;
				
				org		= String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.IDS_ALL));
				cbbDept.Items.Add(org);
				cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
				cbbDept.SelectedIndex	= 1;
			}
			else if (SystemConfig.LogonInfo.auth.mgrScope == 1) /// COMPANY
			{
				// Scope 1: every branch and department is listed, with branch index 1 and
				// department index 0 preselected.
				foreach(CodeName o in SystemConfig.BranchInfo.GetCodeNames())
				{
					cbbBranch.Items.Add(Common.GetCodeNameString(o));
				}
				cbbBranch.SelectedIndex = 1;
				
				foreach(CodeName d in SystemConfig.DepartmentInfo.GetCodeNames())
				{
					cbbDept.Items.Add(Common.GetCodeNameString(d));
				}
				cbbDept.SelectedIndex = 0;
			}
			else	/// SUB
			{
				CodeName[] offices = SystemConfig.BranchInfo.GetCodeNames().ToArray();
				for(int i=0; i<offices.Length; i++)
				{
					cbbBranch.Items.Add(Common.GetCodeNameString(offices[i]));
				}
				// SelectedIndex is set to 0 right after this, so the first listed entry ends up
				// selected.
				cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
				cbbBranch.SelectedIndex = 0;

				CodeName[] dept = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
				for(int i=0; i<dept.Length; i++)
				{
					cbbDept.Items.Add(Common.GetCodeNameString(dept[i]));
				}
				cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
				cbbDept.SelectedIndex = 0;

			}
		}

		// escape quotes of a value put into the query string
		private static string EscapeQuery(object value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal; "a'b"
			// becomes "a''b".
			return Convert.ToString(value).Replace("'", "''");
		}

		// main search
		private void btnSearch_Click(object sender, EventArgs e)
		{
			// Focus moves to the top-level control and back so that a picker still being edited
			// ends its edit before the checks below read Value.
			if(dtpStart.Focused)
			{
				this.TopLevelControl.Focus();
				dtpStart.Focus();
			}
			if(dtpEnd.Focused)
			{
				this.TopLevelControl.Focus();
				dtpEnd.Focus();
			}

			if (this.dtpStart.Value > this.dtpEnd.Value)
			{
				dtpStart.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_MSG_OZLIST_ERROR_01));
				return;
			}

			// TotalDays includes the time of day. A start on the 1st and an end on the 1st of the
			// next month, in a 31-day month, give 31.0. That passes, and the loop then adds 32 day
			// columns.
			TimeSpan ts = dtpEnd.Value- dtpStart.Value;
			if( ts.TotalDays > 31)
			{
				dtpEnd.Focus();
				MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_MSG_INTERVAL_31_DAYS));
				return;
			}

			// Rebuilds the fixed columns and clears the old rows before the day columns are
			// appended.
			this.RefreshListLayout();

			string		keyStartDate;
			string		keyEndDate;
			for(DateTime dt = new DateTime(this.dtpStart.Value.Year, this.dtpStart.Value.Month, this.dtpStart.Value.Day);
				this.dtpEnd.Value >= dt;
				dt = dt.AddDays(1))
			{
				ColumnHeader ch = new ColumnHeader();
				
				// Day columns show the day of month and are keyed by the yyyyMMdd date, the form
				// InputTimeToColumn looks up. The loop starts at midnight of the start date and runs
				// while the date is not past the end value.
				ch.Text			= dt.Day.ToString();
				ch.Name			= dt.ToString("yyyyMMdd");
				ch.TextAlign	= HorizontalAlignment.Center;
				ch.Width		= 50;

				lsvResult.Columns.Add(ch);
			}

			// Both ends are inclusive. Fixed-width yyyyMMdd strings compare in the same order as
			// the dates.
			keyStartDate	= this.dtpStart.Value.ToString("yyyyMMdd");
			keyEndDate		= this.dtpEnd.Value.ToString("yyyyMMdd");

			this.lsvResult.Items.Clear();
			this.lblStatus.Text = "";

			// making query string. #1
			string strQuery = String.Format(" where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", keyStartDate, keyEndDate);
			// Remove(4) keeps the first four characters, so the text needs at least four. With
			// "All" selected, scope 1 still restricts to the logon office, and other scopes add no
			// office filter.
			if(cbbBranch.Text.Remove(4) == "****")
			{
				if(SystemConfig.LogonInfo.auth.mgrScope == 1)
				{
					strQuery	+= String.Format(" and C_OfficeCode = '{0}'", EscapeQuery(SystemConfig.LogonInfo.cOffice));
				}
			}
			else
			{
				strQuery	+= String.Format(" and C_OfficeCode = '{0}'", EscapeQuery(Common.GetCode(cbbBranch.Text)));
			}
			
			// With "All" selected here, only scope 0 restricts to the logon post; other scopes add
			// no department filter.
			if(cbbDept.Text.Remove(4) == "****")
			{
				if(SystemConfig.LogonInfo.auth.mgrScope == 0)
				{
					strQuery	+= String.Format(" and C_PostCode = '{0}'", EscapeQuery(SystemConfig.LogonInfo.cPost));
				}
			}
			else
			{
				strQuery	+= String.Format(" and C_PostCode = '{0}'", EscapeQuery(Common.GetCode(cbbDept.Text)));
			}

			// Rows of one user arrive together and in date order, so the first row for each uid is
			// the one that builds the user's block.
			strQuery += " order by L_UID, C_WorkDate";

			// define demand variables
			byte[] binLen	= new byte[4];
			// Each text column gets a buffer sized for its content and a 4-byte length output. The
			// LONG columns use four-byte buffers with uidLen as capacity and share binLen as their
			// length output.
			const int uidLen = 4;
			byte[] uid		= new byte[4];
			byte[] nameLen	= new byte[4];
			byte[] name		= new byte[31];
			byte[] uniqLen	= new byte[4];
			byte[] uniq		= new byte[21];
			byte[] includeLen	= new byte[4];
			byte[] include	= new byte[9];
			byte[] retiredLen	= new byte[4];
			byte[] retired	= new byte[9];
			byte[] officeLen	= new byte[4];
			byte[] offices	= new byte[31];
			byte[] postLen	= new byte[4];
			byte[] posts	= new byte[31];
			byte[] staffLen	= new byte[4];
			byte[] staff	= new byte[31];
			byte[] officeNameLen= new byte[4];
			byte[] officeN	= new byte[31];
			byte[] postNameLen	= new byte[4];
			byte[] postN	= new byte[31];
			byte[] staffNameLen	= new byte[4];
			byte[] staffN	= new byte[31];

			byte[] workDateLen = new byte[4];
			byte[] workDate	= new byte[9];
			byte[] shiftLen	= new byte[4];
			byte[] shift	= new byte[3];
			byte[] shiftNameLen = new byte[4];
			byte[] shiftN	= new byte[31];
			byte[] inTime	= new byte[4];
			byte[] outTime	= new byte[4];
			byte[] lateTime	= new byte[4];
			byte[] lackTime	= new byte[4];

			// dbFetchRead binds 16 columns, each given by name, type, target buffer, capacity and
			// length buffer. A result of 0 lets the loop run. The finally block calls dbFetchEnd
			// even when decoding throws.
			try
			{
				// query to db, then print result
				byte fetch = SocketManager.UDBClient.dbFetchRead("wWorkResult", 16
					, strQuery
					, "L_UID",				UDBClient.DefColType.COL_LONG, uid,		uidLen,		binLen
					, "C_Name",				UDBClient.DefColType.COL_VCHAR, name,		name.Length,	nameLen
					, "C_Unique",			UDBClient.DefColType.COL_VCHAR, uniq,		uniq.Length,	uniqLen
					, "C_OfficeCode",		UDBClient.DefColType.COL_VCHAR, offices,	offices.Length,	officeLen
					, "C_OfficeName",		UDBClient.DefColType.COL_CHAR, officeN,	officeN.Length,	officeNameLen
					, "C_PostCode",			UDBClient.DefColType.COL_CHAR, posts,		posts.Length,	postLen
					, "C_PostName",			UDBClient.DefColType.COL_CHAR, postN,		postN.Length,	postNameLen
					, "C_StaffCode",		UDBClient.DefColType.COL_CHAR, staff,		staff.Length,	staffLen
					, "C_StaffName",		UDBClient.DefColType.COL_CHAR, staffN,		staffN.Length,	staffNameLen
					, "C_WorkDate",			UDBClient.DefColType.COL_CHAR, workDate,	workDate.Length,workDateLen
					, "C_ShiftCode",		UDBClient.DefColType.COL_VCHAR, shift,		shift.Length,	shiftLen
					, "C_ShiftName",		UDBClient.DefColType.COL_CHAR, shiftN,		shiftN.Length,	shiftNameLen
					, "L_InTime",			UDBClient.DefColType.COL_LONG, inTime,		uidLen,			binLen
					, "L_OutTime",			UDBClient.DefColType.COL_LONG, outTime,	uidLen,			binLen
					, "L_LateTime",			UDBClient.DefColType.COL_LONG, lateTime,	uidLen,			binLen
					, "L_LackTime",			UDBClient.DefColType.COL_LONG, lackTime,	uidLen,			binLen
					);

				// Toggled after each new user block, so neighbouring users alternate between a
				// light blue-grey tint and white.
				bool switchColor = true;
				// Each pass first calls dbFetchGet and then decodes the buffers, but uses the row
				// only if that call returned 0. The first nonzero result ends the loop.
				while (fetch == 0)
				{
					fetch = SocketManager.UDBClient.dbFetchGet();

					WorkResult wr = new WorkResult();

					// The four-byte buffers are read in machine byte order. Each string uses the
					// byte count from its length buffer.
					wr.uid = BitConverter.ToInt32(uid, 0);
					wr.name = Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));
					wr.unique = Common.GetString(uniq, 0 , BitConverter.ToInt32(uniqLen, 0));

					wr.dInclude = Common.GetString(include, 0 , BitConverter.ToInt32(includeLen, 0));
					wr.dRetired = Common.GetString(retired, 0 , BitConverter.ToInt32(retiredLen, 0));

					wr.cOffice = Common.GetString(offices, 0 , BitConverter.ToInt32(officeLen, 0));
					wr.nOffice = Common.GetString(officeN, 0 , BitConverter.ToInt32(officeNameLen, 0));
					wr.cPost = Common.GetString(posts, 0 , BitConverter.ToInt32(postLen, 0));
					wr.nPost = Common.GetString(postN, 0 , BitConverter.ToInt32(postNameLen, 0));
					wr.cStaff = Common.GetString(staff, 0 , BitConverter.ToInt32(staffLen, 0));
					wr.nStaff = Common.GetString(staffN, 0 , BitConverter.ToInt32(staffNameLen, 0));

					wr.workDate = Common.GetString(workDate, 0 , BitConverter.ToInt32(workDateLen, 0));
					wr.cShift = Common.GetString(shift, 0, BitConverter.ToInt32(shiftLen, 0));
					wr.nShift = Common.GetString(shiftN, 0 , BitConverter.ToInt32(shiftNameLen, 0));

					wr.intime	= BitConverter.ToInt32(inTime, 0);
					wr.outtime	= BitConverter.ToInt32(outTime, 0);
					wr.latetime	= BitConverter.ToInt32(lateTime, 0);
					wr.lacktime	= BitConverter.ToInt32(lackTime, 0);
					
					if (fetch == 0)
					{
						bool first = true;
						// Every row of a block carries the uid as its Name. IndexOfKey returns the
						// first of them, the In row, or −1 for a user not yet seen.
						int findIdx = lsvResult.Items.IndexOfKey(wr.uid.ToString());
						if(findIdx < 0)
						{
							// nColidx ends equal to the number of shown identity columns, which is
							// the index of the I/O column.
							int nColidx				= 0;
							ListViewItem lvItem		= null;

							// Builds a template row. The first shown value becomes the item text
							// and the rest become sub-items, each coloured separately because
							// UseItemStyleForSubItems is false.
							for (int i = 0; i < COL_USER_CNT; i++)
							{
								if(m_stUseContent[i].fOutput != 0)
								{
									string strResult	= this.GetContentString(m_stUseContent[i].nDefIndex, wr);
									if(first)
									{
										lvItem				= new ListViewItem(strResult);
										lvItem.UseItemStyleForSubItems = false;
										if(switchColor)
										{
											lvItem.BackColor	= System.Drawing.Color.FromArgb(240,240,255);
										}
										lvItem.Name			= wr.uid.ToString();
										first				= false;
									}
									else
									{
										lvItem.SubItems.Add(strResult);
										lvItem.SubItems[lvItem.SubItems.Count - 1].BackColor = switchColor == true ? Color.FromArgb(240,240,255) : Color.White;
									}
									nColidx++;
								}
							}

							// Pads with empty cells for the I/O column and every day column. When
							// no identity column is shown, the item is created here and its text
							// counts as the first cell. For example, with five day columns there
							// are 6 columns: i=0 creates the item and i=1..5 add five sub-items.
							for(int i = nColidx; i < lsvResult.Columns.Count; i++)
							{
								if(lvItem == null)
								{
									lvItem				= new ListViewItem("");
									lvItem.UseItemStyleForSubItems = false;
									if(switchColor)
									{
										lvItem.BackColor	= System.Drawing.Color.FromArgb(240,240,255);
									}
									lvItem.Name			= wr.uid.ToString();
									continue;
								}
								lvItem.SubItems.Add("");
								lvItem.SubItems[lvItem.SubItems.Count - 1].BackColor = switchColor == true ? Color.FromArgb(240,240,255) : Color.White;
							}

							// The In row is a copy of the template with its label in the I/O cell.
							// It is the only row of the block that keeps the identity values.
							if(this.m_stUseContent[6].fOutput == 1)
							{
								ListViewItem lvItemInTime = new ListViewItem();
								lvItemInTime	= CopyItem(lvItem);
								lvItemInTime.Name	= wr.uid.ToString();
								lvItemInTime.SubItems[nColidx].Text	= MultiLanguage.GetText(MultiLanUnique.IDS_IO_IN);
								lvItemInTime.SubItems[nColidx].BackColor = switchColor == true ? Color.FromArgb(240, 240, 255) : Color.White;
								lsvResult.Items.Add(lvItemInTime);
							}

							// The identity cells are blanked, so the Out, Late and Lack rows built
							// from the template show only their label and times.
							for(int i = 0; i < nColidx; i++)
							{
								lvItem.SubItems[i].Text = "";
							}

							if(this.m_stUseContent[7].fOutput == 1)
							{
								ListViewItem lvItemOutTime = new ListViewItem();
							
								lvItemOutTime	= CopyItem(lvItem);
								lvItemOutTime.Name	= wr.uid.ToString();
								lvItemOutTime.SubItems[nColidx].Text	= MultiLanguage.GetText(MultiLanUnique.IDS_IO_OUT);
								lvItemOutTime.SubItems[nColidx].BackColor = switchColor == true ? Color.FromArgb(240, 240, 255) : Color.White;
								lsvResult.Items.Add(lvItemOutTime);
							}

							if(this.m_stUseContent[8].fOutput == 1)
							{
								ListViewItem lvItemLateTime = new ListViewItem();

								lvItemLateTime	= CopyItem(lvItem);
								lvItemLateTime.Name	= wr.uid.ToString();
								lvItemLateTime.SubItems[nColidx].Text	= MultiLanguage.GetText(MultiLanUnique.IDS_IO_LATE);
								lvItemLateTime.SubItems[nColidx].BackColor = switchColor == true ? Color.FromArgb(240, 240, 255) : Color.White;
								lsvResult.Items.Add(lvItemLateTime);
							}

							if(this.m_stUseContent[9].fOutput == 1)
							{
								ListViewItem lvItemLackTime = new ListViewItem();

								lvItemLackTime	= CopyItem(lvItem);
								lvItemLackTime.Name	= wr.uid.ToString();
								lvItemLackTime.SubItems[nColidx].Text	= MultiLanguage.GetText(MultiLanUnique.IDS_IO_LACK);
								lvItemLackTime.SubItems[nColidx].BackColor = switchColor == true ? Color.FromArgb(240, 240, 255) : Color.White;
								lsvResult.Items.Add(lvItemLackTime);
							}

							//
							InputTimeToColumn(wr, lsvResult.Items.IndexOfKey(wr.uid.ToString()));

							// Toggled only when a new user block was built, so all rows of one
							// user share a colour.
							switchColor = switchColor ? false : true;
						}
						else
						{
							// A later row of the same user writes into the existing block,
							// starting from its first row.
							InputTimeToColumn(wr, findIdx);
						}
					}
				}

				// Only RSP_ERROR is logged; any other nonzero result just ends the loop.
				if (fetch == (byte)UDBClient.DefRsp.RSP_ERROR)
				{
					this.log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
				}
			}
			finally
			{
				SocketManager.UDBClient.dbFetchEnd();
			}
			// The count is list rows, up to four per user, not the number of users.
			lblStatus.Text = String.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.IDS_RECORD), lsvResult.Items.Count);
		}

		// A copy of the item with its sub-items. Under Mono the list draws no sub-item of a
		// ListViewItem.Clone(), so the copy is made from the texts and colours.
		private static ListViewItem CopyItem(ListViewItem item)
		{
			// Name is not copied, so each caller sets it on the copy so that IndexOfKey can still
			// find the block.
			ListViewItem copy = new ListViewItem(item.Text);
			copy.UseItemStyleForSubItems = item.UseItemStyleForSubItems;
			copy.BackColor = item.BackColor;
			for (int i = 1; i < item.SubItems.Count; i++)
				copy.SubItems.Add(item.SubItems[i].Text, item.SubItems[i].ForeColor, item.SubItems[i].BackColor, item.SubItems[i].Font);
			return copy;
		}

		// input time data to column
		private void InputTimeToColumn(WorkResult wr, int find_idx)
		{
			string strResult = "";
			// workDate is yyyyMMdd, the Name of its day column.
			int find_column = lsvResult.Columns.IndexOfKey(wr.workDate);
			int row_idx = find_idx;

			// Rows are visited in the order they were created (In, Out, Late, Lack), and row_idx
			// advances only past rows whose flag is 1. With In and Late on, In is find_idx and
			// Late is find_idx+1.
			if(this.m_stUseContent[6].fOutput == 1)
			{
				strResult = this.GetContentString((byte)IDX.STATE_INOUT_INTIME, wr);
				// "#--:--" returned by the converter is shown as an empty cell.
				strResult = strResult == "#--:--" ? "" : strResult;
				lsvResult.Items[row_idx].SubItems[find_column].Text = strResult;
				if (wr.latetime > 0)
				{
					// An In cell is marked pink when the row has late minutes; the Out cell below
					// is marked salmon when it has lack minutes.
					lsvResult.Items[row_idx].SubItems[find_column].BackColor = Color.LightPink;
				}
				row_idx++;
			}

			if(this.m_stUseContent[7].fOutput == 1)
			{
				strResult = this.GetContentString((byte)IDX.STATE_INOUT_OUTTIME, wr);
				strResult = strResult == "#--:--" ? "" : strResult;
				lsvResult.Items[row_idx].SubItems[find_column].Text = strResult;
				if (wr.lacktime > 0)
				{
					lsvResult.Items[row_idx].SubItems[find_column].BackColor = Color.LightSalmon;
				}
				row_idx++;
			}

			if(this.m_stUseContent[8].fOutput == 1)
			{
				strResult = this.GetContentString((byte)IDX.STATE_INOUT_LATETIME, wr);
				strResult = strResult == "#--:--" ? "" : strResult;
				lsvResult.Items[row_idx].SubItems[find_column].Text = strResult;
				row_idx++;
			}

			if(this.m_stUseContent[9].fOutput == 1)
			{
				strResult = this.GetContentString((byte)IDX.STATE_INOUT_LACKTIME, wr);
				strResult = strResult == "#--:--" ? "" : strResult;
				lsvResult.Items[row_idx].SubItems[find_column].Text = strResult;
			}
		}

		// print
		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Opens the print menu at the button's top-left corner.
			ctmPrint.Show(btnPrint, new Point());
		}

		// PageView
		private void mnuPreview_Click(object sender, EventArgs e)
		{
			// Preview and Print both use the IDS_MENU_ORG_DAY_IO text as the page title.
			lsvResult.Preview( MultiLanguage.GetText(MultiLanUnique.IDS_MENU_ORG_DAY_IO));
		}

		// Page Setup
		private void mnuPageSetup_Click(object sender, EventArgs e)
		{
			lsvResult.PageSetup();
		}

		// Print
		private void mnuPrint_Click(object sender, EventArgs e)
		{
			lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.IDS_MENU_ORG_DAY_IO));
		}

		// User setting
		private void btnSet_Click(object sender, EventArgs e)
		{
			// The dialog receives the array references themselves, plus the count and page value.
			// Cancel returns without saving. On OK the returned choices are saved and the columns
			// are rebuilt, which also clears the rows until the next search.
			SetConfigFm dlgSetConfig = new SetConfigFm();
			dlgSetConfig.m_nCntContent = m_cntContent;
			dlgSetConfig.m_stDefContent = m_stDefContent;
			dlgSetConfig.m_stUseContent = m_stUseContent;
			dlgSetConfig.m_nPageContent = nPageContent;

			if (dlgSetConfig.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			m_stUseContent = dlgSetConfig.m_stUseContent;
			nPageContent = dlgSetConfig.m_nPageContent;

			// save
			this.SaveUseOutputConfig();
			// refresh
			this.RefreshListLayout();
		}

		// save excel file
		private void btnSave_Click(object sender, EventArgs e)
		{
			// save file

			SaveFileDialog saveFileDialog =new SaveFileDialog();
			saveFileDialog.Filter = "CSV Files (*.csv) |*.csv|Text Files (*.txt) |*.txt";

			// The default name carries the current time as yyyyMMdd-HHmmss, so repeated exports
			// get distinct names.
			saveFileDialog.FileName = "OUTPUT_STATE_INOUT" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".csv";
			if (saveFileDialog.ShowDialog(this) == DialogResult.Cancel) return;
			// SaveTextFile reports success as a bool; a failure only shows a generic message.
			if (lsvResult.SaveTextFile(saveFileDialog.FileName))	MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_MSG_EXPORT_SUCCESS), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			else						MessageBoxEx.Show("Please, Check file.!!!");
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			// Sizes every column, including the day columns, to the width of its header text.
			lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		// return string about idx
		private string GetContentString(byte idx, WorkResult wr)
		{
			string strContent;
			// A new WorkUtil is created on each call to do the time conversions.
			dravalix.common.work.WorkUtil WU = new dravalix.common.work.WorkUtil();
		
		switch(idx)
		{
			case (byte)IDX.STATE_INOUT_ID:		// Unique ID
				// The uid is zero-padded to uidCipher digits: 42 with a cipher of 6 gives
				// "000042". PadLeft leaves longer values unchanged.
				strContent = ((long)wr.uid).ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
				break;
			case (byte)IDX.STATE_INOUT_NAME:		// Name
				strContent = wr.name;
				break;
			case (byte)IDX.STATE_INOUT_UNIQUE:	// 신원코드
				strContent = wr.unique;
				break;
			case (byte)IDX.STATE_INOUT_OFFICE:	// Office Name
				strContent = wr.nOffice;
				break;
			case (byte)IDX.STATE_INOUT_POST:		// Position Name
				strContent = wr.nPost;
				break;
			case (byte)IDX.STATE_INOUT_STAFF:		// Position Name
				strContent = wr.nStaff;
				break;
			
			case (byte)IDX.STATE_INOUT_WORKDATE:		// Work Date
				// Expects workDate as yyyyMMdd and inserts dashes to give yyyy-MM-dd.
				strContent = String.Format("{0}-{1}-{2}", wr.workDate.Substring(0,4), wr.workDate.Substring(4,2), wr.workDate.Substring(6,2));
				break;
			case (byte)IDX.STATE_INOUT_WEEKOFDAY:		// Week Of Day
				DateTime date = new DateTime(Convert.ToInt32(wr.workDate.Substring(0,4)), Convert.ToInt32(wr.workDate.Substring(4,2)), Convert.ToInt32(wr.workDate.Substring(6,2)));
				// DayOfWeek counts from Sunday as 0, so yoil is indexed with Sunday first.
				strContent = SystemConfig.yoil[(int)date.DayOfWeek];
				break;
			case (byte)IDX.STATE_INOUT_SHIFT:	// shift name
				strContent = wr.nShift;
				break;
			case (byte)IDX.STATE_INOUT_INTIME:		// In Time
				// In and out times use the D-prefixed converter; late and lack use the other
				// converter with the configured minute digits.
				strContent = WU.ConvDHHMMfromMinute(wr.intime);
				break;
			case (byte)IDX.STATE_INOUT_OUTTIME:		// Out Time
				strContent = WU.ConvDHHMMfromMinute(wr.outtime);
				break;
			case (byte)IDX.STATE_INOUT_LATETIME:		// Late Time
				strContent = WU.ConvHHMMfromMinute(wr.latetime, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.STATE_INOUT_LACKTIME:		// Lack Time
				strContent = WU.ConvHHMMfromMinute(wr.lacktime, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			default:
				// Any value outside the IDX range yields the literal "error".
				strContent = "error";
				break;
			}

			return strContent;
		}

		// user setting save
		private void SaveUseOutputConfig()
		{
			string strConfig			= "";
			string strItemConfig		= "";

			for(int i = 0;i < this.m_cntContent;i++)
			{
				// Each entry becomes six characters: index 6, flag 1 and width 80 give "061080".
				// Ten entries give the 60 characters that LoadUseOutputConfig checks for.
				strItemConfig = String.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
				strConfig += strItemConfig;
			}

			// CreateSubKey opens the key or creates it if it is missing, unlike the OpenSubKey
			// used when loading.
			Microsoft.Win32.RegistryKey configKey= Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
			
			if (configKey != null)
			{
				configKey.SetValue("COutputStateInOutDlg", strConfig);
				configKey.Close();
			}

			//
			strConfig = string.Format("{0}", nPageContent);
			// The page value is stored as decimal text. It is read back only when the column
			// string is valid.
			configKey= Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
			if (configKey != null)
			{
				configKey.SetValue("COutputStateInOutDlg", strConfig);
				configKey.Close();
			}

		}
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On disposing, the components container is disposed, which includes the print context
			// menu created with it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}
		#endregion
	}


}
