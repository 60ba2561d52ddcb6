/*
 * Queries exception records (one row per user and work date, with an exception type and three
 * minute values) from the "wExceptRecord" table for a chosen date range and lists them, with print
 * and CSV save. The constructor builds a fixed table of 13 default columns, overlays a column
 * layout stored in the current user's registry, builds the list headers from it, and fills the
 * branch and department filters according to the logon's mgrScope. A search builds one WHERE
 * clause, counts matching rows, then streams rows through bound byte buffers and turns each field
 * into a cell with GetContentString. Loading, header building, row building, the settings dialog
 * and saving all walk the same m_stUseContent slots, so they must agree on column order.
 */
namespace dravalix.presentation.view.work
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using dravalix.common;
    using dravalix.common.work;
    using dravalix.datamodel;
    using dravalix.socket;
    using dravalix.socket.client;

    using Microsoft.Win32;

    /// <summary>
    /// The base type BasicStyle3Fm supplies BasicStyleMessage, BasicStyleTopSize and IsResize,
    /// which InitializeComponent and InitControlText set, and the InitControlText and InitFont
    /// methods overridden below.
    /// </summary>
    public class SearchExceptRecordFm : BasicStyle3Fm
    {
        #region * Member Variable
        /// <summary>
        /// Used only in btnSearch_Click, to record a fetch that ends with RSP_ERROR.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Count of filled entries in both content arrays. CreateDefaultOutputConfig sets it to 13,
        /// and every loop over the arrays stops at it, as does the check on the length of the
        /// stored registry layout.
        /// </summary>
        private int m_cntContent;
        /// <summary>
        /// These hold up to 50 entries. Only the first m_cntContent (13) are filled and read.
        /// </summary>
        private stDefContent[] m_stDefContent = new stDefContent[50];
        /// <summary>
        /// The user's layout, one slot per display position. Each slot holds an nDefIndex that
        /// points into m_stDefContent, an fOutput visibility flag and a column width; titles are
        /// never stored here.
        /// </summary>
        private stDefContent[] m_stUseContent = new stDefContent[50];

        /// <summary>
        /// Page setting that this form reads from the registry, hands to SetConfigFm, takes back on
        /// OK and saves again. The form itself reads it for nothing else.
        /// </summary>
        private byte nPageContent;
        /// <summary>
        /// Merge flag with the same round trip as nPageContent through the registry and
        /// SetConfigFm; it defaults to 0.
        /// </summary>
        private byte fSameMerge;

        private System.ComponentModel.IContainer components;
        private dravalix.controls.ComboBoxEx cbbBranch;
        private dravalix.controls.ComboBoxEx cbbDept;
        private System.Windows.Forms.GroupBox grbPeriod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private dravalix.controls.ListViewEx lsvResult;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ContextMenuStrip ctmPrint;
        private System.Windows.Forms.ToolStripMenuItem ctmPreview;
        private System.Windows.Forms.ToolStripMenuItem ctmPageSetup;
        private System.Windows.Forms.ToolStripMenuItem ctmPagePrint;
        private dravalix.controls.ColorButton btnSearch;
        private dravalix.controls.ColorButton btnClose;
        private dravalix.controls.ColorButton btnPrint;
        private dravalix.controls.ColorButton btnSave;
        private dravalix.controls.ColorButton btnSet;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlTop;

        /// OUTPUT EXCEPTRECORD 정의
        public enum IDX
        {
            /// <summary>
            /// The first member is 0 and each one after it adds 1, so each value is its position.
            /// For example OUPUT_EXCEPTRECORD_WORKDATE is 6 and OUPUT_EXCEPTRECORD_EXCEPTTIME is
            /// 12, the last of 13 values, matching m_cntContent.
            /// </summary>
            OUPUT_EXCEPTRECORD_ID,
            OUPUT_EXCEPTRECORD_NAME,
            OUPUT_EXCEPTRECORD_UNIQUE,
            OUPUT_EXCEPTRECORD_OFFICE,
            OUPUT_EXCEPTRECORD_POST,
            OUPUT_EXCEPTRECORD_STAFF,
            OUPUT_EXCEPTRECORD_WORKDATE,
            OUPUT_EXCEPTRECORD_WEEKOFDAY,
            OUPUT_EXCEPTRECORD_SHIFT,
            OUPUT_EXCEPTRECORD_EXCEPTTYPE,
            OUPUT_EXCEPTRECORD_EXCEPTTM1,
            OUPUT_EXCEPTRECORD_EXCEPTTM2,
            OUPUT_EXCEPTRECORD_EXCEPTTIME,
        }

        #endregion

        #region * Constructor & Destructor
        /// <summary>
        /// SearchExceptRecordFm's constructor
        /// </summary>
        public SearchExceptRecordFm()
        {
            // InitializeComponent has to run first, because every later step writes to lsvResult,
            // cbbBranch or cbbDept, which it creates. The resize that follows takes 90% of the
            // main form in each direction and truncates, so a main form 1280 by 1024 gives 1152 by
            // 921.
            InitializeComponent();

            //-- Form을 화면 영역에 맞게 Resizing.
            Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));
            // The order matters. The defaults set m_cntContent and the titles that the registry
            // layout refers to, the layout must exist before columns are built, and RefreshData
            // fills the filter combos.
            this.CreateDefaultOutputConfig();
            this.LoadUseOutputConfig();
            this.RefreshListLayout();
            this.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so it is disposed along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region * InitControl
        /// <summary>
        /// Replaces the designer's placeholder texts, the ones starting with "#", with strings from
        /// the language table. The base call comes first so that these texts are the ones left in
        /// place.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.RMIDM_FILE_SEARCH_EXCEPTIONREPORT);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.SEARCH_EXCEPTIONREPORT_COMMENT);

            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.SEARCH);
            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.SAVE);
            this.btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.PRINT);
            this.btnSet.Text = MultiLanguage.GetText(MultiLanUnique.SET);
            this.btnReset.Text = MultiLanguage.GetText(MultiLanUnique.RESET);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.CLOSE);
            this.lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.BRANCH);
            this.lblDept.Text = MultiLanguage.GetText(MultiLanUnique.DEPARTMENT);
            this.grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.PERIOD);
            // The display format of both pickers comes from the language table. The search query
            // does not use it and formats the dates itself.
            this.dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.DATEFORMAT);
            this.dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.DATEFORMAT);

            this.ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.PRINTPREVIEW);
            this.ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.PRINTPAGESETUP);
            // This sets the text of the menu strip itself; the Preview and PageSetup items get
            // their own texts just above.
            this.ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.PRINT);

            // Both pickers start on the current moment, so the first search covers a single day.
            this.dtpStart.Value = this.dtpEnd.Value = System.DateTime.Now;
        }

        /// <summary>
        /// Gives the five ColorButtons and the print menu the form's font. btnReset is left out, so
        /// it keeps its 7-point designer font.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            this.btnSearch.Font = this.Font;
            this.btnPrint.Font = this.Font;
            this.btnSet.Font = this.Font;
            this.btnSave.Font = this.Font;
            this.btnClose.Font = this.Font;
            this.ctmPrint.Font = this.Font;
        }
        #endregion

        #region * Private Logic

        /// <summary>
        /// EXCEPTRECORD Output Configuration를 생성한다.
        /// 
        /// 
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            //-- ID
            this.m_cntContent = 0;
            // Each block writes slot m_cntContent and then increments it, so the field is both the
            // next free slot and, at the end, the count of 13. nDefIndex is set to the slot's own
            // position, which is the value the switch in GetContentString matches.
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ID);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 80;
            // fOutput 1 marks the column visible, since RefreshListLayout adds a header only for a
            // nonzero fOutput. All 13 default columns start visible.
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- Name
            this.m_stDefContent[this.m_cntContent ] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.NAME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 80;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- Unique No
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.UNIQUENUMBER);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 사업장
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.BRANCH);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 소속부서
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.DEPARTMENT);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 담당업무
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.STAFF);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 근무일자
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.WORKDATE);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 요일
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.WEEKOFDAY);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 근무조
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.SHIFT);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 80;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 제외사유
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EXCEPTTYPE);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            // The last four default columns, the exception type, the two exception reasons and the
            // exception time, are 60 wide; the nine before them are 80 wide.
            this.m_stDefContent[m_cntContent].nColSize = 60;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 제외사유1
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EXCEPTREASON1);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 60;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 제외사유2
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EXCEPTREASON2);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 60;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;

            //-- 제외시간
            this.m_stDefContent[m_cntContent] = new stDefContent();
            this.m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EXCEPTTIME);
            this.m_stDefContent[m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[m_cntContent].nColSize = 60;
            this.m_stDefContent[m_cntContent].fOutput = 1;
            this.m_cntContent++;
        }

        /// <summary>
        /// Registry에 있는 EXCEPTRECORD Output Configuration을 Load한다.
        /// 
        /// 
        /// </summary>
        private void LoadUseOutputConfig()
        {
            // If the key or value is absent, strResult keeps this initial value, whose length
            // cannot equal 6 * 13, so the defaults branch below runs.
            string strResult = "";

            // OpenSubKey opens the key read-only and returns null when the key does not exist,
            // which the check below handles.
            RegistryKey RegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (RegKey != null)
            {
                // The same value name is used under all three keys (Column Width, PageContent,
                // SameMerge Option); each key holds one of this form's settings under it.
                strResult = Convert.ToString(RegKey.GetValue("COutputExceptRecordDlg"));
                RegKey.Close();
            }

            // Each column takes 6 characters in the stored string: 2 digits of nDefIndex, 1 digit
            // of fOutput and 3 digits of nColSize. With 13 columns the string must be exactly 78
            // characters, or every saved setting is dropped and the defaults are used. Adding or
            // removing a column therefore discards layouts saved under the old count.
            if (strResult.Length == (6 * this.m_cntContent))
            {
                for (int nIdx = 0; nIdx < this.m_cntContent; nIdx++)
                {
                    // The array starts with null slots, so each slot object is created the first
                    // time it is filled.
                    if (m_stUseContent[nIdx] == null)
                    {
                        m_stUseContent[nIdx] = new stDefContent();
                    }

                    // The slot position nIdx is the display order, and nDefIndex chooses which
                    // default column sits there. So "06" in slot 0 puts the work date first.
                    this.m_stUseContent[nIdx].nDefIndex = (byte)Convert.ToInt32(strResult.Substring(6 * nIdx, 2));
                    // For slot nIdx the six characters start at 6 * nIdx. Slot 2, for example,
                    // reads characters 12 to 13 for nDefIndex, character 14 for fOutput and
                    // characters 15 to 17 for the width.
                    this.m_stUseContent[nIdx].fOutput = (byte)Convert.ToInt32(strResult.Substring((6 * nIdx) + 2, 1));
                    // Convert.ToInt32 throws FormatException on text that is not a number, so a
                    // string of the right length with bad content makes this method throw, and the
                    // constructor with it.
                    this.m_stUseContent[nIdx].nColSize = (byte)Convert.ToInt32(strResult.Substring((6 * nIdx) + 3, 3));
                }

                // The page and merge settings are read only when the column string was valid.
                // Otherwise they take the defaults in the else branch.
                RegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
                strResult = Convert.ToString(RegKey.GetValue("COutputExceptRecordDlg"));
                // Convert.ToString turns a missing value into an empty string, so a missing entry
                // falls back to 100.
                if (strResult.Equals(""))
                {
                    strResult = "100";
                }

                // int.Parse throws on text that is not a whole number.
                this.nPageContent = (byte)(int.Parse(strResult));
                RegKey.Close();

                RegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
                strResult = Convert.ToString(RegKey.GetValue("COutputExceptRecordDlg"));
                // A missing SameMerge value falls back to 0.
                if (strResult.Equals(""))
                {
                    strResult = "0";
                }

                this.fSameMerge = (byte)(int.Parse(strResult));
                RegKey.Close();
            }
            else
            {
                // Without a usable saved layout, each slot shows its own default column, in
                // default order, at the default width.
                for (int nIdx = 0; nIdx < this.m_cntContent; nIdx++)
                {
                    if (m_stUseContent[nIdx] == null)
                    {
                        m_stUseContent[nIdx] = new stDefContent();
                    }

                    this.m_stUseContent[nIdx].nDefIndex = this.m_stDefContent[nIdx].nDefIndex;
                    this.m_stUseContent[nIdx].fOutput = this.m_stDefContent[nIdx].fOutput;
                    this.m_stUseContent[nIdx].nColSize = this.m_stDefContent[nIdx].nColSize;
                }

                // These are the same values used above when one of the two settings is missing on
                // its own.
                this.nPageContent = 100;
                this.fSameMerge = 0;
            }
        }

        /// <summary>
        /// EXCEPTRECORD의 ListControl을 재구성한다.
        /// 
        /// 
        /// </summary>
        private void RefreshListLayout()
        {
            // Items are cleared together with the columns because existing rows' sub-items would
            // no longer match the new columns. After a layout change the user has to search again.
            this.lsvResult.Items.Clear();
            // With the columns cleared, each visible slot is added back in slot order; hidden
            // slots get no header at all.
            this.lsvResult.Columns.Clear();

            for (int nIdx = 0; nIdx < this.m_cntContent; nIdx++)
            {
                // For example, if only slot 3 has fOutput 0, 12 headers are added, and
                // btnSearch_Click skips the same slot when it builds each row, so cells stay under
                // the right headers.
                if (this.m_stUseContent[nIdx].fOutput != 0)
                {
                    ColumnHeader hdrColumn = new ColumnHeader();
                    // The title always comes from the default table, so saved layouts store only
                    // indexes, never text.
                    hdrColumn.Text = this.m_stDefContent[m_stUseContent[nIdx].nDefIndex].strTitle;
                    hdrColumn.TextAlign = HorizontalAlignment.Center;
                    // The width is stored with the slot, so a column keeps its saved width
                    // wherever the layout places it.
                    hdrColumn.Width = m_stUseContent[nIdx].nColSize;
                    this.lsvResult.Columns.Add(hdrColumn);
                }
            }
        }

        /// <summary>
        /// UI에서 사용할 상황정보
        /// 
        /// 
        /// </summary>
        private void RefreshData()
        {
            // The "All" entry is built as "**** : " followed by the localized word, the same "code
            // : name" shape as the real entries, so btnSearch_Click's four-character test finds
            // "****" in it.
            string strAll;

            // With mgrScope 0 the branch combo is locked to the "All" entry, so no branch
            // condition is ever added. The department combo starts on the user's own post.
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                strAll = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.ALL));

                this.cbbBranch.Items.Add(strAll);
                this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                this.cbbBranch.SelectedIndex = 0;
                this.cbbBranch.Enabled = false;

                strAll = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.ALL));
                this.cbbDept.Items.Add(strAll);
                this.cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                // Index 0 is the All entry and index 1 is the user's own department, so a search
                // in this scope filters by that post until the user chooses All.
                this.cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // In this scope the branch list has two entries, the one BranchInfo returns for
                // the code "****" and the user's own office, and the department list has every
                // department.
                this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
                this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                // The user's own office is preselected, so a search adds a condition for that
                // office until the user chooses the "****" entry.
                this.cbbBranch.SelectedIndex = 1;

                foreach (CodeName codename in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    this.cbbDept.Items.Add(Common.GetCodeNameString(codename));
                }

                this.cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
            }
            else
            {
                // Any mgrScope other than 0 and 1 lists every branch and every department that
                // BranchInfo and DepartmentInfo return.
                foreach (CodeName codename in SystemConfig.BranchInfo.GetCodeNames())
                {
                    this.cbbBranch.Items.Add(Common.GetCodeNameString(codename));
                }

                this.cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                // Index 0, the first branch returned by GetCodeNames, ends up selected.
                this.cbbBranch.SelectedIndex = 0;

                foreach (CodeName codename in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    this.cbbDept.Items.Add(Common.GetCodeNameString(codename));
                }

                this.cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                // Index 0, the first department returned by GetCodeNames, ends up selected.
                this.cbbDept.SelectedIndex = 0;
            }
        }

        #endregion


        #region Event Handler

        /// <summary>
        /// Commits any date still being typed, checks the order and span of the two dates, builds
        /// one WHERE clause from the dates, the scope and the combos, counts the matching rows,
        /// then fetches them one by one into the list. Every return before the try block leaves the
        /// list unchanged and the status label empty.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Moving focus away and back makes a date still being typed in the picker commit to
            // Value before the range checks read it.
            if (this.dtpStart.Focused)
            {
                TopLevelControl.Focus();
                this.dtpStart.Focus();
            }

            if (this.dtpEnd.Focused)
            {
                TopLevelControl.Focus();
                this.dtpEnd.Focus();
            }

            // Cleared first, so a search stopped by the date checks shows no count from an earlier
            // search; the finally block writes a new count only once the fetch stage is reached.
            lblStatus.Text = "";

            // The focus moves to the picker at fault before the message, here the start and below
            // the end, so the user can correct it at once.
            if (this.dtpStart.Value > this.dtpEnd.Value)
            {
                this.dtpStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ADMINMSG_DATE_PERIOD));
                return;
            }

            TimeSpan ts = this.dtpEnd.Value - this.dtpStart.Value;
            // The span is end minus start. A first day to the same day next month in a 31-day
            // month is 31.0 and is accepted; one day more is rejected.
            if(ts.TotalDays > 31)
            {
                this.dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ADMINMSG_DATE_PERIOD3));
                return;
            }

            DateTime dtS = this.dtpStart.Value;
            // Only the date part goes into the query, as eight digits year, month, day, so
            // comparing C_WorkDate as text orders like comparing dates; both ends of the range are
            // included.
            string strStartText = dtS.ToString("yyyyMMdd");
            string strEndText = this.dtpEnd.Value.ToString("yyyyMMdd");

            // The old rows go before the query runs, so a failed fetch leaves an empty list and a
            // count of 0.
            this.lsvResult.Items.Clear();
            
            //-- Limit Profile
            // WHERE 문장 이용하여 제한을 걸기 위해 총 레코드 수를 알아보기위한 SQL 문장
            string strQuery = String.Format(" where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", strStartText, strEndText);
            // mgrScope 2 adds no scope limit. mgrScope 1 limits rows to the logged-on office or
            // "****". Any other value limits rows to the logged-on post or "****". The combo
            // filters below are added on top of this limit.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                strQuery += "";
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // The scope values are written straight into the query text between single quotes.
                strQuery += string.Format(" and (C_OfficeCode = '{0}' or C_OfficeCode = '{1}')", "****", SystemConfig.LogonInfo.cOffice);
            }
            else
            {
                strQuery += string.Format(" and (C_PostCode = '{0}' or C_PostCode = '{1}')", "****", SystemConfig.LogonInfo.cPost);
            }

            // Remove(4) keeps the first four characters, the code part of a "code : name" entry. A
            // "****" code means all, so no branch condition is added.
            if (this.cbbBranch.Text.Remove(4) != "****")
            {
                strQuery += string.Format(" and C_OfficeCode = '{0}'", Common.GetCode(this.cbbBranch.Text));
            }

            // Remove(4) throws on text shorter than four characters, so an empty department text
            // is tested first, and it then adds no department condition.
            if (this.cbbDept.Text.Length > 0 && this.cbbDept.Text.Remove(4) != "****")
            {
                strQuery += string.Format(" and C_PostCode = '{0}'", Common.GetCode(this.cbbDept.Text));
            }

            int nTotRecord = 0;
            // The count uses only the WHERE clause, so it runs before ORDER BY is appended.
            // nTotRecord only drives the progress figure in the wait dialog.
            byte rc = SocketManager.UDBClient.dbGetRecordCount("wExceptRecord", strQuery, ref nTotRecord);
            strQuery += " order by L_UID, C_WorkDate";

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            // These buffers are bound once in dbFetchRead and read after each successful
            // dbFetchGet, so every row's values are copied into a new ExceptRecord before the next
            // fetch.
            byte[] ColUID = new byte[4];
            byte[] ColName = new byte[31];
            byte[] ColNameLen = new byte[4];
            byte[] ColUnique = new byte[21];
            byte[] ColUniqueLen = new byte[4];
            byte[] ColInclude = new byte[9];
            byte[] ColIncludeLen = new byte[4];
            byte[] ColRetired = new byte[9];
            byte[] ColRetiredLen = new byte[4];
            byte[] ColOfficeCode = new byte[31];
            byte[] ColOfficeCodeLen = new byte[4];
            byte[] ColOfficeName = new byte[31];
            byte[] ColOfficeNameLen = new byte[4];
            byte[] ColPostCode = new byte[31];
            byte[] ColPostCodeLen = new byte[4];
            byte[] ColPostName = new byte[31];
            byte[] ColPostNameLen = new byte[4];
            byte[] ColStaffCode = new byte[31];
            byte[] ColStaffCodeLen = new byte[4];
            byte[] ColStaffName = new byte[31];
            byte[] ColStaffNameLen = new byte[4];
            byte[] ColWorkDay = new byte[9];
            byte[] ColWorkDayLen = new byte[4];
            byte[] ColShiftCode = new byte[3];
            byte[] ColShiftCodeLen = new byte[4];
            byte[] ColShiftName = new byte[31];
            byte[] ColShiftNameLen = new byte[4];
            byte[] ColExceptType = new byte[4];
            byte[] ColExceptType1 = new byte[4];
            byte[] ColExceptType2 = new byte[4];
            byte[] ColExceptTime = new byte[4];
            byte[] szReturn = new byte[4];
            // iOption is the size passed for each COL_LONG column and matches its 4-byte buffer.
            // L_UID and the four L_ columns share szReturn as their return slot.
            int iOption = 4;
            // Counts the rows added to the list; it is used only for the progress figure in the
            // wait dialog.
            int nCount = 0;

            try
            {
                // The 16 must equal the number of column groups that follow. Each DWORD column is
                // read through a 4-byte buffer with BitConverter.ToInt32. Each string column fills
                // its buffer, and its length buffer gives how many bytes GetString takes.
                rc = SocketManager.UDBClient.dbFetchRead("wExceptRecord", 16, strQuery,
                                    "L_UID", UDBClient.DefColType.COL_LONG, ColUID, iOption, szReturn,
                                    "C_Name", UDBClient.DefColType.COL_VCHAR, ColName, ColName.Length, ColNameLen,
                                    "C_Unique", UDBClient.DefColType.COL_VCHAR, ColUnique, ColUnique.Length, ColUniqueLen,
                                    "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, ColOfficeCode, ColOfficeCode.Length, ColOfficeCodeLen,
                                    "C_OfficeName", UDBClient.DefColType.COL_CHAR, ColOfficeName, ColOfficeName.Length, ColOfficeNameLen,
                                    "C_PostCode", UDBClient.DefColType.COL_CHAR, ColPostCode, ColPostCode.Length, ColPostCodeLen,
                                    "C_PostName", UDBClient.DefColType.COL_CHAR, ColPostName, ColPostName.Length, ColPostNameLen,
                                    "C_StaffCode", UDBClient.DefColType.COL_CHAR, ColStaffCode, ColStaffCode.Length, ColStaffCodeLen,
                                    "C_StaffName", UDBClient.DefColType.COL_CHAR, ColStaffName, ColStaffName.Length, ColStaffNameLen,
                                    "C_WorkDate", UDBClient.DefColType.COL_CHAR, ColWorkDay, ColWorkDay.Length, ColWorkDayLen,
                                    "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, ColShiftCode, ColShiftCode.Length, ColShiftCodeLen,
                                    "C_ShiftName", UDBClient.DefColType.COL_CHAR, ColShiftName, ColShiftName.Length, ColShiftNameLen,
                                    "L_ExceptType", UDBClient.DefColType.COL_LONG, ColExceptType, iOption, szReturn,
                                    "L_ExceptTM1", UDBClient.DefColType.COL_LONG, ColExceptType1, iOption, szReturn,
                                    "L_ExceptTM2", UDBClient.DefColType.COL_LONG, ColExceptType2, iOption, szReturn,
                                    "L_ExceptTime", UDBClient.DefColType.COL_LONG, ColExceptTime, iOption, szReturn);
            
            // dbFetchGet returns 0 for each row. The first nonzero code ends the loop.
            while (rc == 0)
            {
                rc = SocketManager.UDBClient.dbFetchGet();

                if (rc == 0)
                {
                    ExceptRecord stExceptRecord = new ExceptRecord();
                    // The 4 bytes of each long column are read as one Int32 in the machine's byte
                    // order.
                    stExceptRecord.uid = System.BitConverter.ToInt32(ColUID, 0);
                    stExceptRecord.name = Common.GetString(ColName, 0, BitConverter.ToInt32(ColNameLen, 0));
                    stExceptRecord.unique = Common.GetString(ColUnique, 0, BitConverter.ToInt32(ColUniqueLen, 0));
                    stExceptRecord.dInclude = Common.GetString(ColInclude, 0, BitConverter.ToInt32(ColIncludeLen, 0));
                    stExceptRecord.dRetired = Common.GetString(ColRetired, 0, BitConverter.ToInt32(ColRetiredLen, 0));
                    stExceptRecord.cOffice = Common.GetString(ColOfficeCode, 0, BitConverter.ToInt32(ColOfficeCodeLen, 0));
                    stExceptRecord.nOffice = Common.GetString(ColOfficeName, 0, BitConverter.ToInt32(ColOfficeNameLen, 0));
                    stExceptRecord.cPost = Common.GetString(ColPostCode, 0, BitConverter.ToInt32(ColPostCodeLen, 0));
                    stExceptRecord.nPost = Common.GetString(ColPostName, 0, BitConverter.ToInt32(ColPostNameLen, 0));
                    stExceptRecord.cStaff = Common.GetString(ColStaffCode, 0, BitConverter.ToInt32(ColStaffCodeLen, 0));
                    stExceptRecord.nStaff = Common.GetString(ColStaffName, 0, BitConverter.ToInt32(ColStaffNameLen, 0));
                    stExceptRecord.workDate = Common.GetString(ColWorkDay, 0, BitConverter.ToInt32(ColWorkDayLen, 0));
                    stExceptRecord.cShift = Common.GetString(ColShiftCode, 0, BitConverter.ToInt32(ColShiftCodeLen, 0));
                    stExceptRecord.nShift = Common.GetString(ColShiftName, 0, BitConverter.ToInt32(ColShiftNameLen, 0));
                    stExceptRecord.excepttype = System.BitConverter.ToInt32(ColExceptType, 0);
                    stExceptRecord.excepttm1 = System.BitConverter.ToInt32(ColExceptType1, 0);
                    stExceptRecord.excepttm2 = System.BitConverter.ToInt32(ColExceptType2, 0);
                    stExceptRecord.excepttime = System.BitConverter.ToInt32(ColExceptTime, 0);

                    // fExist stays true until the first visible column creates the ListViewItem;
                    // every later visible column is added to that item as a sub-item.
                    bool fExist = true;
                    ListViewItem lsvItem = null;

                    // This walks the columns in the same order and with the same fOutput test as
                    // RefreshListLayout, so each cell lines up under its header. The first visible
                    // column becomes the item text and the rest become sub-items.
                    for (int nIdx = 0; nIdx < this.m_cntContent; nIdx++)
                    {
                        if (this.m_stUseContent[nIdx].fOutput != 0)
                        {
                            // strQuery is not needed after dbFetchRead, so it is reused here to
                            // hold each cell's text.
                            strQuery = this.GetContentString(this.m_stUseContent[nIdx].nDefIndex, stExceptRecord);
                            if (fExist == true)
                            {
                                lsvItem = new ListViewItem(strQuery);
                                fExist = false;
                            }
                            else
                            {
                                lsvItem.SubItems.Add(strQuery);
                            }
                        }
                    }

                    // Each row is added as soon as it is built, and the wait dialog shows progress
                    // as nCount of nTotRecord, for example 250 of 1000.
                    this.lsvResult.Items.Add(lsvItem);
                    nCount++;

                    WaitDialog.Message(Global.strProcessing, nCount, nTotRecord);
                }
            }

            ///-- 에러가 발생하는 경우
            if (rc == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                // Only RSP_ERROR is logged; any other nonzero code ends the loop without an entry.
                log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
            }
            }
            finally
            {
                // This runs even if building a row throws, so the fetch is always closed and the
                // wait dialog removed. The count shown is the rows actually added to the list.
                SocketManager.UDBClient.dbFetchEnd();

                WaitDialog.Close();
                // The count is read from the list itself, so it matches the rows on screen.
                lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.SEARCHEDCOUNT), this.lsvResult.Items.Count);
            }
        }

        /// <summary>
        /// The menu offers preview, page setup and print, each handled by lsvResult.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // An empty Point opens the menu at the button's top-left corner.
            this.ctmPrint.Show(this.btnPrint, new Point());
        }

        private void mnuPreview_Click(object sender, System.EventArgs e)
        {
            // Preview and Print pass the localized form title as the document title; PageSetup
            // takes no title.
            this.lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.RMIDM_FILE_SEARCH_EXCEPTIONREPORT));
        }

        private void mnuPageSetup_Click(object sender, System.EventArgs e)
        {
            this.lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, System.EventArgs e)
        {
            this.lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.RMIDM_FILE_SEARCH_EXCEPTIONREPORT));
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            // The dialog lists only .csv files; what SaveTextFile writes comes from lsvResult.
            dlg.Filter = "Text Files (*.csv) |*.csv";
            // The default file name includes a timestamp down to the second, so repeated saves do
            // not suggest the same name.
            dlg.FileName = string.Format("OUTPUT_PERIOD_RESULT_{0}.csv", System.DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            // SaveTextFile returns whether the file was written, and the user sees one of the two
            // messages.
            if (this.lsvResult.SaveTextFile(dlg.FileName))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ADMINMSG_SAVE5));
            }
            else
            {
                // This failure message is a fixed English string, while the success message comes
                // from the language table.
                MessageBoxEx.Show("Please, Check file.!!!");
            }
            
        }

        private void btnSet_Click(object sender, System.EventArgs e)
        {
            // The dialog receives the count, both content arrays and the two page settings before
            // it is shown.
            SetConfigFm frmDlg = new SetConfigFm();

            frmDlg.m_nCntContent = this.m_cntContent;
            // Arrays are reference types, so the dialog works on these same arrays and not on
            // copies.
            frmDlg.m_stDefContent = this.m_stDefContent;
            frmDlg.m_stUseContent = this.m_stUseContent;
            frmDlg.m_nPageContent = this.nPageContent;
            frmDlg.m_fSameMerge = this.fSameMerge;
            // On Cancel nothing is saved and the list layout is not rebuilt.
            if (frmDlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            // After OK the layout and the two page settings are taken back from the dialog;
            // because the dialog was given this same array, this assignment changes m_stUseContent
            // only if the dialog put a different array in its field.
            this.m_stUseContent = frmDlg.m_stUseContent;
            this.nPageContent = frmDlg.m_nPageContent;
            this.fSameMerge = frmDlg.m_fSameMerge;
            // The settings are saved before the layout is rebuilt, so the next opening of the form
            // shows the same layout.
            this.SaveUseOutputConfig();
            // RefreshListLayout also clears the rows, so after a layout change the list is empty
            // until the next search.
            this.RefreshListLayout();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // This width change applies only to the open list. Widths are written to the registry
            // only through the settings dialog.
            this.lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        #endregion

        /// <summary>
        /// idx is an nDefIndex value, matched against the IDX enum by position. The enum order must
        /// match the order of entries in CreateDefaultOutputConfig, where nDefIndex equals each
        /// entry's position. A new column has to go in the same position in both places, and in
        /// this switch.
        /// </summary>
        private string GetContentString(byte idx, ExceptRecord er)
        {
            // Every case, including default, assigns rtnStr, so it always has a value at the
            // return.
            string rtnStr;
            // A new WorkUtil is made on each call, that is, once for each visible cell of each
            // row.
            WorkUtil wu = new WorkUtil();

            switch (idx)
            {
                // The ID is left-padded with zeros to uidCipher digits. For example, uid 42 with
                // uidCipher 8 becomes "00000042".
                case (byte)IDX.OUPUT_EXCEPTRECORD_ID: rtnStr = er.uid.ToString().PadLeft(dravalix.datamodel.SystemConfig.ServerConfig.uidCipher, '0'); break;
                // The name columns show the text fields (name, and below nOffice, nPost and
                // nStaff), not the codes fetched with them.
                case (byte)IDX.OUPUT_EXCEPTRECORD_NAME: rtnStr = er.name; break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_UNIQUE: rtnStr = er.unique; break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_OFFICE: rtnStr = er.nOffice; break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_POST: rtnStr = er.nPost; break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_STAFF: rtnStr = er.nStaff; break;
                // workDate is expected as 8 characters in yyyyMMdd form. It is shown as
                // yyyy-MM-dd.
                case (byte)IDX.OUPUT_EXCEPTRECORD_WORKDATE: rtnStr = string.Format("{0:d4}-{1:d2}-{2:d2}", er.workDate.Substring(0, 4), er.workDate.Substring(4, 2), er.workDate.Substring(6, 2)); break;
                // The weekday is taken from the same eight-character workDate as the date column.
                // The DateTime constructor throws ArgumentOutOfRangeException if the digits do not
                // form a real date.
                case (byte)IDX.OUPUT_EXCEPTRECORD_WEEKOFDAY:
                    DateTime wDt = new DateTime(System.Convert.ToInt32(er.workDate.Substring(0, 4)), System.Convert.ToInt32(er.workDate.Substring(4, 2)), System.Convert.ToInt32(er.workDate.Substring(6, 2)));
                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so yoil needs 7 entries
                    // starting with Sunday.
                    rtnStr = SystemConfig.yoil[(int)(wDt.DayOfWeek)];
                    break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_SHIFT: rtnStr = er.nShift; break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_EXCEPTTYPE: 
                    // 0 shows the work-time label, and any other value shows the overtime label.
                    if (er.excepttype == 0)
                        rtnStr = MultiLanguage.GetText(MultiLanUnique.WORKTM);
                    else
                        rtnStr = MultiLanguage.GetText(MultiLanUnique.OVERTIME);
                    break;
                // The two exception reasons use ConvDHHMMfromMinute, while the exception time
                // below uses ConvHHMMfromMinute with a digit setting, so the two kinds of minute
                // values are formatted differently.
                case (byte)IDX.OUPUT_EXCEPTRECORD_EXCEPTTM1: rtnStr = wu.ConvDHHMMfromMinute(er.excepttm1); break;
                case (byte)IDX.OUPUT_EXCEPTRECORD_EXCEPTTM2: rtnStr = wu.ConvDHHMMfromMinute(er.excepttm2); break;
                // The number of minute digits comes from the server TNA setting.
                case (byte)IDX.OUPUT_EXCEPTRECORD_EXCEPTTIME: rtnStr = wu.ConvHHMMfromMinute(er.excepttime, dravalix.datamodel.SystemConfig.ServerConfig.TNA.minuteDigit); break;
                // This is shown for any index that has no case above.
                default: rtnStr = "error"; break;
            }

            return rtnStr;
        }

        /// <summary>
        /// 사용자가 설정한 EXEPTRECORD Configuration을 Registry에 저장한다.
        /// 
        /// 
        /// </summary>
        private void SaveUseOutputConfig()
        {
            // The loop appends 13 six-character pieces, 78 characters in all, which is the exact
            // length LoadUseOutputConfig requires before it uses a saved layout.
            string strResult = "";
            string strTemp = "";

            for (int nIdx = 0; nIdx < this.m_cntContent; nIdx++)
            {
                // This writes the same 6-character layout that LoadUseOutputConfig parses. For
                // example, nDefIndex 9, fOutput 1 and nColSize 60 give "091060". nColSize is a
                // byte, so 3 digits always fit.
                strTemp = string.Format("{0:00}{1}{2:000}", this.m_stUseContent[nIdx].nDefIndex, this.m_stUseContent[nIdx].fOutput, this.m_stUseContent[nIdx].nColSize);
                strResult += strTemp;
            }

            // CreateSubKey opens the key with write access, creating it if needed, so the first
            // save creates the keys that LoadUseOutputConfig opens later.
            RegistryKey RegKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (RegKey != null)
            {
                RegKey.SetValue("COutputExceptRecordDlg", strResult);
                RegKey.Close();
            }

            // Written as plain decimal text, for example 100 as "100", which LoadUseOutputConfig
            // reads back with int.Parse.
            strResult = string.Format("{0}", this.nPageContent);
            RegKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
            if (RegKey != null)
            {
                RegKey.SetValue("COutputExceptRecordDlg", strResult);
                RegKey.Close();
            }

            // Stored the same way, as decimal text such as "0", and read back with int.Parse.
            strResult = string.Format("{0}", this.fSameMerge);
            RegKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
            if (RegKey != null)
            {
                RegKey.SetValue("COutputExceptRecordDlg", strResult);
                RegKey.Close();
            }
        }

        #region * Designer
        /// <summary>
        /// Creates the controls, puts the filters and buttons inside pnlTop, and wires the Click
        /// handlers of the buttons and the three print menu items. The texts beginning with "#" are
        /// placeholders that InitControlText replaces when it runs. lsvResult is anchored on all
        /// four sides and lblStatus to the bottom left, so both follow the form when it is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbbBranch = new dravalix.controls.ComboBoxEx();
            this.cbbDept = new dravalix.controls.ComboBoxEx();
            this.grbPeriod = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lsvResult = new dravalix.controls.ListViewEx();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.ctmPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPagePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnPrint = new dravalix.controls.ColorButton();
            this.btnSave = new dravalix.controls.ColorButton();
            this.btnSet = new dravalix.controls.ColorButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grbPeriod.SuspendLayout();
            this.ctmPrint.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbbBranch
            // 
            this.cbbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBranch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbBranch.FormattingEnabled = true;
            this.cbbBranch.Location = new System.Drawing.Point(95, 10);
            this.cbbBranch.Name = "cbbBranch";
            this.cbbBranch.Size = new System.Drawing.Size(170, 20);
            this.cbbBranch.TabIndex = 8;
            // 
            // cbbDept
            // 
            this.cbbDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDept.FormattingEnabled = true;
            this.cbbDept.Location = new System.Drawing.Point(95, 36);
            this.cbbDept.Name = "cbbDept";
            this.cbbDept.Size = new System.Drawing.Size(170, 20);
            this.cbbDept.TabIndex = 8;
            // 
            // grbPeriod
            // 
            this.grbPeriod.Controls.Add(this.label1);
            this.grbPeriod.Controls.Add(this.dtpEnd);
            this.grbPeriod.Controls.Add(this.dtpStart);
            this.grbPeriod.Location = new System.Drawing.Point(275, 9);
            this.grbPeriod.Name = "grbPeriod";
            this.grbPeriod.Size = new System.Drawing.Size(230, 48);
            this.grbPeriod.TabIndex = 9;
            this.grbPeriod.TabStop = false;
            this.grbPeriod.Text = "#조회 기간 지정";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "~";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(126, 20);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(100, 21);
            this.dtpEnd.TabIndex = 10;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(5, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(100, 21);
            this.dtpStart.TabIndex = 10;
            // 
            // lsvResult
            // 
            this.lsvResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lsvResult.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvResult.FullRowSelect = true;
            this.lsvResult.GridLines = true;
            this.lsvResult.GridLinesColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lsvResult.Location = new System.Drawing.Point(40, 192);
            this.lsvResult.Message = null;
            this.lsvResult.Name = "lsvResult";
            this.lsvResult.Size = new System.Drawing.Size(945, 480);
            this.lsvResult.SortList = true;
            this.lsvResult.TabIndex = 12;
            this.lsvResult.UseCompatibleStateImageBehavior = false;
            this.lsvResult.View = System.Windows.Forms.View.Details;
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(5, 14);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(47, 12);
            this.lblBranch.TabIndex = 13;
            this.lblBranch.Text = "#사업장";
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Location = new System.Drawing.Point(5, 40);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(59, 12);
            this.lblDept.TabIndex = 13;
            this.lblDept.Text = "#소속부서";
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReset.Font = new System.Drawing.Font("굴림", 7F);
            this.btnReset.Location = new System.Drawing.Point(720, 43);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(30, 17);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "<>";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // ctmPrint
            // 
            this.ctmPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmPreview,
            this.ctmPageSetup,
            this.ctmPagePrint});
            this.ctmPrint.Name = "contextMenuStrip1";
            this.ctmPrint.Size = new System.Drawing.Size(132, 70);
            // 
            // ctmPreview
            // 
            this.ctmPreview.Image = Properties.Resources.page_preview;
            this.ctmPreview.Name = "ctmPreview";
            this.ctmPreview.Size = new System.Drawing.Size(131, 22);
            this.ctmPreview.Text = "Pre&View";
            this.ctmPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // ctmPageSetup
            // 
            this.ctmPageSetup.Image = Properties.Resources.page_setup;
            this.ctmPageSetup.Name = "ctmPageSetup";
            this.ctmPageSetup.Size = new System.Drawing.Size(131, 22);
            this.ctmPageSetup.Text = "Page&Setup";
            this.ctmPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            // 
            // ctmPagePrint
            // 
            this.ctmPagePrint.Image = Properties.Resources.printer;
            this.ctmPagePrint.Name = "ctmPagePrint";
            this.ctmPagePrint.Size = new System.Drawing.Size(131, 22);
            this.ctmPagePrint.Text = "&Print";
            this.ctmPagePrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "";
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSearch.ButtonText = "#조회";
            this.btnSearch.ButtonTextColor = System.Drawing.Color.White;
            this.btnSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSearch.Location = new System.Drawing.Point(660, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSearch.TabIndex = 46;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(124, 124, 126);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new System.Drawing.Point(852, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 45;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleDescription = "";
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnPrint.ButtonText = "#인쇄";
            this.btnPrint.ButtonTextColor = System.Drawing.Color.White;
            this.btnPrint.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnPrint.Location = new System.Drawing.Point(756, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 25);
            this.btnPrint.TabIndex = 43;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "";
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSave.Location = new System.Drawing.Point(756, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 44;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = "";
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSet.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSet.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSet.ButtonText = "#설정";
            this.btnSet.ButtonTextColor = System.Drawing.Color.White;
            this.btnSet.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSet.Location = new System.Drawing.Point(852, 5);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(90, 25);
            this.btnSet.TabIndex = 43;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(38, 675);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(13, 12);
            this.lblStatus.TabIndex = 47;
            this.lblStatus.Text = "..";
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlTop.AutoScroll = true;
            this.pnlTop.Controls.Add(this.lblBranch);
            this.pnlTop.Controls.Add(this.cbbDept);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.cbbBranch);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.grbPeriod);
            this.pnlTop.Controls.Add(this.btnSet);
            this.pnlTop.Controls.Add(this.lblDept);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Location = new System.Drawing.Point(40, 124);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(945, 65);
            this.pnlTop.TabIndex = 48;
            // 
            // SearchExceptRecordFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "근태 처리 시간 중 외출이나 중퇴로 인해 기본 근무시간에서 제외되는 시간을 조회해 볼 수 있습니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(944, 65);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lsvResult);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "SearchExceptRecordFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchPeriodResult";
            this.Controls.SetChildIndex(this.lsvResult, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.grbPeriod.ResumeLayout(false);
            this.grbPeriod.PerformLayout();
            this.ctmPrint.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
