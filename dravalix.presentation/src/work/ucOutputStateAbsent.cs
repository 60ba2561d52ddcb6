/*
 * Shows a searchable report of work-result records with state 2, within a chosen date range,
 * branch and department, in a configurable list view. The constructor builds a fixed table of 23
 * column definitions, then loads the user's column order, visibility and widths from the current
 * user's registry, falling back to the defaults. It then builds the list headers and fills the
 * branch and department combos according to the logged-on manager scope. Search builds a SQL where
 * clause, runs a bound-buffer fetch over a socket database client, and turns each row into list
 * cells through GetContentString. The settings dialog edits the column configuration, which is
 * written back to the registry before the headers are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

using dravalix.common;
using dravalix.datamodel;
using dravalix.controls;
using dravalix.common.work;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.presentation.Properties;
using MultiLan = dravalix.datamodel.MultiLanUnique;

namespace dravalix.presentation.view.work
{
    /// <summary>
    /// Both the column definition table and the use table are indexed by position, and each use
    /// entry points back into the definition table by nDefIndex, which is also the IDX value that
    /// GetContentString switches on.
    /// </summary>
    public class ucOutputStateAbsent : UserControl, IBasicStyle
    {
        /// <summary>
        /// Only used to log a failed fetch at the end of a search.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Fixed column catalogue filled once by CreateDefaultOutputConfig; only the first
        /// m_cntContent slots are set and the rest stay null. Position i holds the definition whose
        /// nDefIndex is i, so it can be looked up directly by that index.
        /// </summary>
        private stDefContent[] m_stDefContent = new stDefContent[50];
        /// <summary>
        /// The user's active layout: display order, visibility flag and width for each slot. Each
        /// nDefIndex refers to an entry in m_stDefContent. Slots at or beyond m_cntContent are
        /// never touched.
        /// </summary>
        private stDefContent[] m_stUseContent = new stDefContent[50];
        /// <summary>
        /// Number of defined columns, 23 after CreateDefaultOutputConfig. It fixes the expected
        /// registry string length (6 × 23 = 138) and the loop bounds everywhere.
        /// </summary>
        private int m_cntContent;
        /// <summary>
        /// Loaded from and saved to the registry and exchanged with the settings dialog; within
        /// this control it is not read for anything else. Defaults to 100.
        /// </summary>
        private byte nPageContent;
        /// <summary>
        /// Same life cycle as nPageContent; defaults to 0.
        /// </summary>
        private byte fSameMerge;

        private IContainer components;
        private ComboBoxEx cbbBranch;
        private ComboBoxEx cbbDept;
        private GroupBox grbPeriod;
        private Label label1;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpStart;
        private ListViewEx lsvResult;
        private Label lblBranch;
        private Label lblDept;
        private Button btnReset;
        private ContextMenuStrip ctmPrint;
        private ToolStripMenuItem ctmPreview;
        private ToolStripMenuItem ctmPageSetup;
        private ToolStripMenuItem ctmPagePrint;
        private ColorButton btnSearch;
        private ColorButton btnSet;
        private ColorButton btnPrint;
        private ColorButton btnSave;
        private Panel panel1;
        private Label lblStatus;
        private Panel pnlTop;

        /// <summary>
        /// The order matters. LoadUseOutputConfig needs m_cntContent and the defaults from
        /// CreateDefaultOutputConfig. RefreshListLayout needs every use slot filled, and
        /// RefreshData fills the filter combos that a search reads.
        /// </summary>
        public ucOutputStateAbsent()
        {
            InitializeComponent();

            CreateDefaultOutputConfig();
            LoadUseOutputConfig();
            RefreshListLayout();
            RefreshData();
            lblStatus.Text = "";
        }

        /// <summary>
        /// Replaces the designer placeholder texts (those starting with '#') with localized
        /// strings. It also resets both date pickers to the current moment, so the default search
        /// range is a single day.
        /// </summary>
        public void InitControlText()
        {
            this.Text = MultiLanguage.GetText(MultiLanUnique.wd_OutputStateAbsent);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.wd_Search);  // 조회
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.wd_Save);  // 저장
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.wd_Prints);  // 인쇄
            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.wd_Configure);  // 설정
            btnReset.Text = MultiLanguage.GetText(MultiLanUnique.wd_Reset);  // 초기화
            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.wd_Enterprise);  // 사업장
            lblDept.Text = MultiLanguage.GetText(MultiLanUnique.wd_Department);  // 소속부서

            ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.wd_PrintPreview);  // 미리보기
            ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.wd_PageSetup);  // 페이지설정
            ctmPagePrint.Text = MultiLanguage.GetText(MultiLanUnique.wd_Prints);  // 인쇄

            grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.wd_PeriodLookup);  // 조회 기간 지정
            dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.wd_DateFormat);  // 일자 포맷
            dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.wd_DateFormat);  // 일자 포맷
            // Both pickers keep the current time of day as well as the date. That matters for the
            // 31-day check in btnSearch_Click, which compares full DateTime values.
            dtpStart.Value = dtpEnd.Value = DateTime.Now;
        }

        /// <summary>
        /// Only the four colour buttons get the font. Labels, combos and the list keep their
        /// designer fonts.
        /// </summary>
        public void InitFont(Font font)
        {
            btnSearch.Font = font;
            btnSave.Font = font;
            btnPrint.Font = font;
            btnSet.Font = font;
        }

        /// <summary>
        /// Left empty: the filter data is loaded by RefreshData from the constructor instead.
        /// </summary>
        public void InitData()
        {
        }

        /// <summary>
        /// Has no body: this control holds no extra resources beyond its designer components, which
        /// are released in Dispose.
        /// </summary>
        public void Destroy()
        {
        }


        /// <summary>
        /// Builds the 23 column definitions in IDX order. Each one gets a localized title,
        /// nDefIndex equal to its position, a default width and an output flag. The block order
        /// must stay in step with the IDX enum, because GetContentString maps nDefIndex to a field
        /// through IDX. Inserting a block anywhere but the end shifts every later index and makes
        /// saved registry layouts point at the wrong columns.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            // Reset so that calling this again rebuilds the table from slot 0 rather than
            // appending past the previous end.
            m_cntContent = 0;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_EmployeeCode);  	// 직원번호
            // Width 100 for the three identity columns, 80 for the rest. Output flag 1 makes the
            // column visible by default.
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 100; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_Name);  		// 이름
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 100; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_UniqueID);  	// 고유번호
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 100; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_Enterprise);  	// 사업장
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_Department);  	// 소속부서
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_Staff);  	// 직급
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_Date);  	// 일자
            // The date column carries output flag 2 rather than 1. In this code any nonzero flag
            // only means "shown".
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 2;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_Weekday);  	// 요일
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.swh_ShiftName);  	// 일정명
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_SPCheckIn);  			// 출근시각
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_SPCheckOut);  		// 퇴근시각
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT1_In);  	// 외출 1 출소
            // Output flag 0: the twelve in/out columns for outings one to six exist but start
            // hidden, so RefreshListLayout adds no header for them and no cell is produced during
            // search.
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT1_Out);  	// 외출 1 귀소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT2_In);  	// 외출 2 출소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT2_Out);  	// 외출 2 귀소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT3_In);  	// 외출 3 출소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT3_Out);  	// 외출 3 귀소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT4_In);  	// 외출 4 출소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT4_Out);  	// 외출 4 귀소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT5_In);  	// 외출 5 출소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT5_Out);  	// 외출 5 귀소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT6_In);  	// 외출 6 출소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.wd_FT6_Out);  	// 외출 6 귀소
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; m_stDefContent[m_cntContent].nColSize = 80; m_stDefContent[m_cntContent].fOutput = 0;
            ++m_cntContent;
        }

        /// <summary>
        /// Fills m_stUseContent from the "Column Width" registry value, or from the defaults if
        /// that key is missing or its string has the wrong length. Page content and merge options
        /// are read only when the column string was valid. In every other case they get their
        /// defaults of 100 and 0.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            String strConfig = "";
            // OpenSubKey opens the key read-only and returns null if the key does not exist. That
            // null case sends control to the outer else branch, which copies the defaults.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (rk != null)
            {
                // Column Width
                strConfig = Convert.ToString(rk.GetValue("COutputStateAbsentDlg"));
                rk.Close();
                // Each column is stored as six characters: two digits for nDefIndex, one for the
                // output flag and three for the width. For example "001100" decodes to index 0,
                // flag 1, width 100. A string saved when the catalogue had a different column
                // count fails this length check and the whole saved layout is ignored.
                if (strConfig.Length == (6 * m_cntContent))
                {
                    for (int i = 0; i < m_cntContent; ++i)
                    {
                        // Slots are created lazily so that a second load reuses the existing
                        // objects instead of allocating new ones.
                        if (m_stUseContent[i] == null) m_stUseContent[i] = new stDefContent();
                        // The substrings are parsed with Convert.ToInt32 and cast to byte. A width
                        // field is three digits, so values up to 255 fit as written by
                        // SaveUseOutputConfig.
                        m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strConfig.Substring((6 * i) + 0, 2));
                        m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strConfig.Substring((6 * i) + 2, 1));
                        m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strConfig.Substring((6 * i) + 3, 3));
                    }
                    
                    // Page Content
                    rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
                    // An empty or absent value converts to the empty string here, and the next
                    // line substitutes the default of 100.
                    strConfig = Convert.ToString(rk.GetValue("COutputStateAbsentDlg"));
                    if (strConfig.Equals("")) strConfig = "100";
                    nPageContent = (byte)int.Parse(strConfig);
                    rk.Close();
                    
                    // Sameage Merge
                    rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
                    // Same pattern as the page content value, with "0" as the fallback for an
                    // empty value.
                    strConfig = Convert.ToString(rk.GetValue("COutputStateAbsentDlg"));
                    if (strConfig.Equals("")) strConfig = "0";
                    fSameMerge = (byte)int.Parse(strConfig);
                    rk.Close();
                    // Returns early so the default-copy code below runs only for the two fallback
                    // paths.
                    return;   
                }
                else
                {
                    // The stored string had the wrong length, so the layout falls back to the
                    // catalogue order, flags and widths, as in the missing-key case.
                    for (int i = 0; i < m_cntContent; ++i)
                    {
                        if (m_stUseContent[i] == null) m_stUseContent[i] = new stDefContent();
                        m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                        m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                        m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                    }
                    // Options are reset together with the columns, so a partly valid registry
                    // state never mixes a saved option with a default layout.
                    nPageContent = 100;
                    fSameMerge = 0;
                }
            }
            else
            {
                // No registry key at all: start from the catalogue defaults, with every definition
                // in its own position.
                for (int i = 0; i < m_cntContent; ++i)
                {
                    if (m_stUseContent[i] == null) m_stUseContent[i] = new stDefContent();
                    m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                    m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                    m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                }
                nPageContent = 100;
                fSameMerge = 0;
            }
        }

        /// <summary>
        /// Writes the current layout and options to the three registry keys that
        /// LoadUseOutputConfig reads. The encoding used here must stay the exact inverse of the
        /// parsing there. CreateSubKey creates a missing key, so the first save after a fresh
        /// install also makes the key.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            String strConfig = "";
            String strItem = "";

            // Column Width
            for (int i = 0; i < m_cntContent; ++i)
            {
                // Pads the index to two digits and the width to three. For example index 7, flag
                // 1, width 80 becomes "071080". The output flag is written as one digit, so values
                // above 9 would break the six-character record.
                strItem = String.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
                strConfig += strItem;
            }
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (rk != null)
            {
                rk.SetValue("COutputStateAbsentDlg", strConfig);
                rk.Close();
            }

            // Page Content
            strConfig = String.Format("{0}", nPageContent);
            // The page content is stored as a plain decimal string, which int.Parse on load reads
            // back.
            rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
            if (rk != null)
            {
                rk.SetValue("COutputStateAbsentDlg", strConfig);
                rk.Close();
            }

            // Sameage Merge
            strConfig = String.Format("{0}", fSameMerge);
            rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
            if (rk != null)
            {
                rk.SetValue("COutputStateAbsentDlg", strConfig);
                rk.Close();
            }
        }

        /// <summary>
        /// Rebuilds the list headers from m_stUseContent. Rows are cleared first because their cell
        /// count and order would no longer match the new headers, so results must be searched again
        /// after a layout change.
        /// </summary>
        private void RefreshListLayout()
        {
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            for (int i = 0; i < m_cntContent; i++)
            {
                // Hidden columns get no header. btnSearch_Click applies the same test when it adds
                // cells, so headers and cells line up.
                if (m_stUseContent[i].fOutput != 0)
                {
                    ColumnHeader ch = new ColumnHeader();
                    // The title comes from the definition the slot points to, not from the slot's
                    // own position. This is what lets the user reorder columns.
                    ch.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                    ch.TextAlign = HorizontalAlignment.Center;
                    // nColSize is a byte, so a stored width can be at most 255 pixels.
                    ch.Width = m_stUseContent[i].nColSize;
                    lsvResult.Columns.Add(ch);
                }
            }
        }

        /// <summary>
        /// Fills the branch and department combos according to
        /// SystemConfig.LogonInfo.auth.mgrScope. The "**** : All" entry built here is the marker
        /// that btnSearch_Click looks for in the first four characters of the combo text.
        /// </summary>
        private void RefreshData()
        {
            string strItem = "";

            // 사업장
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // With scope 0 the branch list holds only the "all" marker and the logon branch.
                strItem = String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.sd_All));
                cbbBranch.Items.Add(strItem);
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                // The "all" entry is selected and the combo is disabled. Because search adds no
                // office filter for "all" at scope 0, the branch restriction at that scope comes
                // only from the department filter.
                cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // With scope 1 the combo lists every branch code name from
                // SystemConfig.BranchInfo.
                foreach (CodeName cn in SystemConfig.BranchInfo.GetCodeNames())
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(cn));
                }
                // Selects the second entry, so the branch list must have at least two items at
                // this scope.
                cbbBranch.SelectedIndex = 1;
            }
            else
            {
                // For any other scope the branch list is the same full list of code names.
                CodeName[] codes = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                for (int i = 0; i < codes.Length; i++)
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(codes[i]));
                }
                // SelectedIndex is set on the next line, so the entry that stays selected is the
                // first one.
                cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                cbbBranch.SelectedIndex = 0;
            }

            // 부서
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // With scope 0 the department list holds the "all" marker and the logon
                // department.
                strItem = String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.sd_All));
                cbbDept.Items.Add(strItem);
                cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                // Index 1 preselects the user's own department rather than "all". At search time a
                // specific department adds a C_PostCode filter on that code.
                cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                foreach (CodeName cn in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(cn));
                }
                // At scope 1 the first department entry is preselected.
                cbbDept.SelectedIndex = 0;
            }
            else
            {
                CodeName[] codes = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
                for (int i = 0; i < codes.Length; i++)
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(codes[i]));
                }
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                // As with branches, the last assignment wins, so the first department entry ends
                // up selected.
                cbbDept.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Validates the period, builds the where clause from the filters, fetches matching
        /// wWorkResult rows and fills the list with the visible columns. The status label ends with
        /// the row count.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //checking text
            if (dtpStart.Focused)
            {
                // Moving focus to the top-level control and back makes a picker that is being
                // edited commit its typed text, so Value reflects what is on screen.
                this.TopLevelControl.Focus();
                dtpStart.Focus();
            }

            if (dtpEnd.Focused)
            {
                this.TopLevelControl.Focus();
                dtpEnd.Focus();
            }

            // An inverted range is rejected with a message before anything is cleared, so the
            // previous results stay visible.
            if (dtpStart.Value > dtpEnd.Value)
            {
                dtpStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.smsg_InvalidPeriod));  // 조회시작일자는 종료일자와 같거나 이전이어야 합니다.
                return;
            }

            // The difference includes the time of day, since both pickers keep one. A start and
            // end exactly 31 days apart pass; 32 days apart are rejected.
            TimeSpan tsRange = dtpEnd.Value - dtpStart.Value;
            if (tsRange.TotalDays > 31)
            {
                dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.smsg_OverRange));  // 조건항목이 허용 범위(환경설정)를 초과하였습니다.
                return;
            }

            // The dates are formatted as yyyyMMdd. Comparing them as strings against C_WorkDate
            // keeps chronological order only because the format is fixed-width with the year
            // first.
            String stdate = dtpStart.Value.ToString("yyyyMMdd");
            String enddate = dtpEnd.Value.ToString("yyyyMMdd");

            // The list and status are cleared only after validation succeeds.
            lsvResult.Items.Clear();
            lblStatus.Text = "";

            // Only rows with L_WorkState equal to 2 are selected. The two dates are inclusive
            // bounds.
            string strWhere = string.Format(" where L_WorkState = 2 and C_WorkDate >= '{0}' " +
                                                "and C_WorkDate <= '{1}'", stdate, enddate);

            // Detects the "all" entry by its first four characters. The combo texts come from
            // RefreshData, which always puts at least the marker or a code name in the list.
            if (cbbBranch.Text.Remove(4) == "****")
            {
                if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                {
                    // At scope 1, choosing "all" branches still limits the query to the user's own
                    // office. Single quotes are doubled so the code stays one SQL string literal.
                    strWhere += string.Format(" and C_OfficeCode = '{0}'", SystemConfig.LogonInfo.cOffice.Replace("'", "''"));
                }
            }
            else
            {
                strWhere += string.Format(" and C_OfficeCode = '{0}'", Common.GetCode(cbbBranch.Text).Replace("'", "''"));
            }

            // At scope 0, choosing "all" departments limits the query to the user's own
            // department. At other scopes "all" adds no department filter.
            if (cbbDept.Text.Remove(4) == "****")
            {
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                {
                    strWhere += string.Format(" and C_PostCode = '{0}'", SystemConfig.LogonInfo.cPost.Replace("'", "''"));
                }
            }
            else
            {
                // A specific department is filtered by the code part that Common.GetCode takes
                // from the combo text, with quotes doubled.
                strWhere += string.Format(" and C_PostCode = '{0}'", Common.GetCode(cbbDept.Text).Replace("'", "''"));
            }

            // Rows are sorted by employee and then by date, so each employee's days appear
            // together in date order.
            strWhere += " order by L_UID, C_WorkDate";

            // Each character column gets a value buffer and a four-byte length buffer. All numeric
            // columns share dfNumber and szNumber, and their lengths are never read back.
            byte[] dfNumber = new byte[4]; int szNumber = 4;
            byte[] btUID = new byte[4];

            byte[] btName = new byte[31]; byte[] dfName = new byte[4];
            byte[] btUnique = new byte[21]; byte[] dfUnique = new byte[4];
            byte[] btInclude = new byte[9]; byte[] dfInclude = new byte[4];
            byte[] btRetired = new byte[9]; byte[] dfRetired = new byte[4];

            byte[] btOffice = new byte[31]; byte[] dfOffice = new byte[4];
            byte[] btOfficeName = new byte[31]; byte[] dfOfficeName = new byte[4];
            byte[] btPost = new byte[31]; byte[] dfPost = new byte[4];
            byte[] btPostName = new byte[31]; byte[] dfPostName = new byte[4];

            byte[] btStaff = new byte[31]; byte[] dfStaff = new byte[4];
            byte[] btStaffName = new byte[31]; byte[] dfStaffName = new byte[4];

            byte[] btDate = new byte[9]; byte[] dfDate = new byte[4];

            byte[] btShift = new byte[3]; byte[] dfShift = new byte[4];
            byte[] btShiftName = new byte[31]; byte[] dfShiftName = new byte[4];

            byte[] btInTime = new byte[4]; byte[] btOutTime = new byte[4];
            byte[] btWT1In = new byte[4]; byte[] btWT1Out = new byte[4];
            byte[] btWT2In = new byte[4]; byte[] btWT2Out = new byte[4];
            byte[] btWT3In = new byte[4]; byte[] btWT3Out = new byte[4];
            byte[] btWT4In = new byte[4]; byte[] btWT4Out = new byte[4];
            byte[] btWT5In = new byte[4]; byte[] btWT5Out = new byte[4];
            byte[] btWT6In = new byte[4]; byte[] btWT6Out = new byte[4];

            try
            {
                // Binds 26 columns of wWorkResult to the buffers above and starts the fetch. Each
                // column is given as name, type, buffer, buffer size and length buffer. The count
                // passed as the second argument must match the number of column groups. A return
                // value of 0 means rows can be read.
                byte nRet = SocketManager.UDBClient.dbFetchRead(
                        "wWorkResult", 26, strWhere,
                        "L_UID", UDBClient.DefColType.COL_LONG, btUID, szNumber, dfNumber, // Column 1
                        "C_Name", UDBClient.DefColType.COL_VCHAR, btName, btName.Length, dfName, // Column 2
                        "C_Unique", UDBClient.DefColType.COL_VCHAR, btUnique, btUnique.Length, dfUnique, // Column 3
                        "C_OfficeCode", UDBClient.DefColType.COL_CHAR, btOffice, btOffice.Length, dfOffice, // Column 4
                        "C_OfficeName", UDBClient.DefColType.COL_CHAR, btOfficeName, btOfficeName.Length, dfOfficeName, // Column 5
                        "C_PostCode", UDBClient.DefColType.COL_CHAR, btPost, btPost.Length, dfPost, // Column 6
                        "C_PostName", UDBClient.DefColType.COL_CHAR, btPostName, btPostName.Length, dfPostName, // Column 7
                        "C_StaffCode", UDBClient.DefColType.COL_CHAR, btStaff, btStaff.Length, dfStaff, // Column 8
                        "C_StaffName", UDBClient.DefColType.COL_CHAR, btStaffName, btStaffName.Length, dfStaffName, // Column 9
                        "C_WorkDate", UDBClient.DefColType.COL_CHAR, btDate, btDate.Length, dfDate, // Column 10
                        "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, btShift, btShift.Length, dfShift, // Column 11
                        "C_ShiftName", UDBClient.DefColType.COL_CHAR, btShiftName, btShiftName.Length, dfShiftName, // Column 12
                        "L_InTime", UDBClient.DefColType.COL_LONG, btInTime, szNumber, dfNumber, // Column 13
                        "L_OutTime", UDBClient.DefColType.COL_LONG, btOutTime, szNumber, dfNumber, // Column 14
                        "L_WT1In", UDBClient.DefColType.COL_LONG, btWT1In, szNumber, dfNumber, // Column 15
                        "L_WT1Out", UDBClient.DefColType.COL_LONG, btWT1Out, szNumber, dfNumber, // Column 16
                        "L_WT2In", UDBClient.DefColType.COL_LONG, btWT2In, szNumber, dfNumber, // Column 17
                        "L_WT2Out", UDBClient.DefColType.COL_LONG, btWT2Out, szNumber, dfNumber, // Column 18
                        "L_WT3In", UDBClient.DefColType.COL_LONG, btWT3In, szNumber, dfNumber, // Column 19
                        "L_WT3Out", UDBClient.DefColType.COL_LONG, btWT3Out, szNumber, dfNumber, // Column 20
                        "L_WT4In", UDBClient.DefColType.COL_LONG, btWT4In, szNumber, dfNumber, // Column 21
                        "L_WT4Out", UDBClient.DefColType.COL_LONG, btWT4Out, szNumber, dfNumber, // Column 22
                        "L_WT5In", UDBClient.DefColType.COL_LONG, btWT5In, szNumber, dfNumber, // Column 23
                        "L_WT5Out", UDBClient.DefColType.COL_LONG, btWT5Out, szNumber, dfNumber, // Column 24
                        "L_WT6In", UDBClient.DefColType.COL_LONG, btWT6In, szNumber, dfNumber, // Column 25
                        "L_WT6Out", UDBClient.DefColType.COL_LONG, btWT6Out, szNumber, dfNumber // Column 26
                );

                // Every pass asks for the next row, and a nonzero return ends the loop. When it
                // ends, nRet tells whether the data simply ran out or an error occurred.
                while (nRet == 0)
                {
                    // The bound buffers are read right after this call, so each call must have
                    // overwritten them with the current row.
                    nRet = SocketManager.UDBClient.dbFetchGet();

                    WorkResult wr = new WorkResult();
                    // Numeric columns are decoded with BitConverter in machine byte order from the
                    // first four bytes.
                    wr.uid = BitConverter.ToInt32(btUID, 0);
                    // The length that the fetch wrote into the matching four-byte buffer sets how
                    // many bytes of the value buffer become the string.
                    wr.name = Common.GetString(btName, 0, BitConverter.ToInt32(dfName, 0));
                    wr.unique = Common.GetString(btUnique, 0, BitConverter.ToInt32(dfUnique, 0));
                    wr.dInclude = Common.GetString(btInclude, 0, BitConverter.ToInt32(dfInclude, 0));
                    wr.dRetired = Common.GetString(btRetired, 0, BitConverter.ToInt32(dfRetired, 0));

                    wr.cOffice = Common.GetString(btOffice, 0, BitConverter.ToInt32(dfOffice, 0));
                    wr.nOffice = Common.GetString(btOfficeName, 0, BitConverter.ToInt32(dfOfficeName, 0));
                    wr.cPost = Common.GetString(btPost, 0, BitConverter.ToInt32(dfPost, 0));
                    wr.nPost = Common.GetString(btPostName, 0, BitConverter.ToInt32(dfPostName, 0));
                    wr.cStaff = Common.GetString(btStaff, 0, BitConverter.ToInt32(dfStaff, 0));
                    wr.nStaff = Common.GetString(btStaffName, 0, BitConverter.ToInt32(dfStaffName, 0));
                    wr.workDate = Common.GetString(btDate, 0, BitConverter.ToInt32(dfDate, 0));

                    wr.cShift = Common.GetString(btShift, 0, BitConverter.ToInt32(dfShift, 0));
                    wr.nShift = Common.GetString(btShiftName, 0, BitConverter.ToInt32(dfShiftName, 0));
                    wr.intime = BitConverter.ToInt32(btInTime, 0);
                    wr.outtime = BitConverter.ToInt32(btOutTime, 0);
                    wr.wtin[0] = BitConverter.ToInt32(btWT1In, 0); wr.wtout[0] = BitConverter.ToInt32(btWT1Out, 0);
                    wr.wtin[1] = BitConverter.ToInt32(btWT2In, 0); wr.wtout[1] = BitConverter.ToInt32(btWT2Out, 0);
                    wr.wtin[2] = BitConverter.ToInt32(btWT3In, 0); wr.wtout[2] = BitConverter.ToInt32(btWT3Out, 0);
                    wr.wtin[3] = BitConverter.ToInt32(btWT4In, 0); wr.wtout[3] = BitConverter.ToInt32(btWT4Out, 0);
                    wr.wtin[4] = BitConverter.ToInt32(btWT5In, 0); wr.wtout[4] = BitConverter.ToInt32(btWT5Out, 0);
                    wr.wtin[5] = BitConverter.ToInt32(btWT6In, 0); wr.wtout[5] = BitConverter.ToInt32(btWT6Out, 0);

                    // The record is filled on every pass, but it is added only when the fetch
                    // returned 0. The values left over from the final, failing call are discarded.
                    if (nRet == 0)
                    {
                        bool bFirst = true;
                        ListViewItem lvi = null;
                        // Cells are produced in m_stUseContent order and skip hidden slots, which
                        // is the same walk RefreshListLayout uses for headers. The first visible
                        // value becomes the item text and each later one becomes a subitem.
                        for (int i = 0; i < m_cntContent; ++i)
                        {
                            if (m_stUseContent[i].fOutput != 0)
                            {
                                String strItem = GetContentString(m_stUseContent[i].nDefIndex, wr);
                                if (bFirst)
                                {
                                    lvi = new ListViewItem(strItem);
                                    bFirst = false;
                                }
                                else
                                {
                                    lvi.SubItems.Add(strItem);
                                }
                            }
                        }
                        // Items are added one by one inside the fetch loop, so the list grows as
                        // rows arrive.
                        lsvResult.Items.Add(lvi);
                    }
                }
                // Only the error response is logged. The user still sees whatever rows were loaded
                // and the count of them.
                if (nRet == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }
            }
            finally
            {
                // Runs even when decoding or the list throws, so the fetch started by dbFetchRead
                // is always ended.
                SocketManager.UDBClient.dbFetchEnd();
            }

            // The count comes from the list items, so it counts only rows that were actually
            // added.
            lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.wd_TotalCount), lsvResult.Items.Count);  // 조회건수
        }

        /// <summary>
        /// Turns one catalogue column, chosen by its nDefIndex cast to IDX, into display text for a
        /// fetched record. An index with no matching case yields the text "error" instead of
        /// throwing.
        /// </summary>
        private string GetContentString(byte idx, WorkResult wr)
        {
            string strItem;
            // A new WorkUtil is created on every call. It is used only for the in/out time
            // columns.
            WorkUtil wu = new WorkUtil();

            switch ((IDX)idx)
            {
                case IDX.STATE_ABSENT_ID:
                    // The id is left-padded with zeros to SystemConfig.ServerConfig.uidCipher
                    // digits; for example id 42 with a width of 6 shows as "000042". A longer id
                    // is not cut.
                    strItem = wr.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    break;
                case IDX.STATE_ABSENT_NAME:
                    strItem = wr.name;
                    break;
                case IDX.STATE_ABSENT_UNIQUE:
                    strItem = wr.unique;
                    break;
                case IDX.STATE_ABSENT_OFFICE:
                    strItem = wr.nOffice;
                    break;
                case IDX.STATE_ABSENT_POST:
                    strItem = wr.nPost;
                    break;
                case IDX.STATE_ABSENT_STAFF:
                    strItem = wr.nStaff;
                    break;
                case IDX.STATE_ABSENT_WORKDATE:
                    // The eight-character yyyyMMdd work date is split at offsets 4 and 6 into
                    // yyyy-MM-dd. A shorter string makes Substring throw.
                    strItem = string.Format("{0}-{1}-{2}", wr.workDate.Substring(0, 4), wr.workDate.Substring(4, 2), wr.workDate.Substring(6, 2));
                    break;
                case IDX.STATE_ABSENT_WEEKOFDAY:
                    // The date is parsed from the same three parts to get the day of the week.
                    DateTime dt = new DateTime(Convert.ToInt32(wr.workDate.Substring(0, 4)), Convert.ToInt32(wr.workDate.Substring(4, 2)), Convert.ToInt32(wr.workDate.Substring(6, 2)));
                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so this lookup expects
                    // SystemConfig.yoil to have seven labels starting with Sunday.
                    strItem = SystemConfig.yoil[(int)dt.DayOfWeek];
                    break;
                case IDX.STATE_ABSENT_SHIFT:
                    strItem = wr.nShift;
                    break;
                case IDX.STATE_ABSENT_INTIME:
                    // Check-in, check-out and the twelve outing times are stored as integers and
                    // formatted through ConvDHHMMfromMinute. The outing columns index wtin and
                    // wtout from 0 for outing 1 to 5 for outing 6.
                    strItem = wu.ConvDHHMMfromMinute(wr.intime);
                    break;
                case IDX.STATE_ABSENT_OUTTIME:
                    strItem = wu.ConvDHHMMfromMinute(wr.outtime);
                    break;
                case IDX.STATE_ABSENT_WT1IN:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtin[0]);
                    break;
                case IDX.STATE_ABSENT_WT1OUT:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtout[0]);
                    break;
                case IDX.STATE_ABSENT_WT2IN:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtin[1]);
                    break;
                case IDX.STATE_ABSENT_WT2OUT:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtout[1]);
                    break;
                case IDX.STATE_ABSENT_WT3IN:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtin[2]);
                    break;
                case IDX.STATE_ABSENT_WT3OUT:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtout[2]);
                    break;
                case IDX.STATE_ABSENT_WT4IN:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtin[3]);
                    break;
                case IDX.STATE_ABSENT_WT4OUT:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtout[3]);
                    break;
                case IDX.STATE_ABSENT_WT5IN:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtin[4]);
                    break;
                case IDX.STATE_ABSENT_WT5OUT:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtout[4]);
                    break;
                case IDX.STATE_ABSENT_WT6IN:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtin[5]);
                    break;
                case IDX.STATE_ABSENT_WT6OUT:
                    strItem = wu.ConvDHHMMfromMinute(wr.wtout[5]);
                    break;
                // Reached only if nDefIndex is outside 0 to 22, for example from a hand-edited
                // registry string that still has the correct length.
                default:
                    strItem = "error";
                    break;
            }
            return strItem;
        }

        /// <summary>
        /// Opens the print menu at the button's top-left corner, since an empty Point is (0, 0) in
        /// the button's coordinates.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ctmPrint.Show(btnPrint, new Point());
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            // Preview and print both use the localized absent-status title as the page heading,
            // and print whatever rows and columns are currently in the list.
            lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.wd_AbsentStatus));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.wd_AbsentStatus));
        }

        /// <summary>
        /// Exports the current list contents as a CSV text file chosen by the user and reports the
        /// outcome with a message box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text Files (*.csv) |*.csv";
            // The suggested name carries a second-resolution timestamp, so repeated exports do not
            // suggest the same file name.
            dlg.FileName = string.Format("OUTPUT_STATE_ABSENT{0}.csv", DateTime.Now.ToString("yyyyMMdd-HHmmss"));

            // Only Cancel aborts. Any other result goes on to save under dlg.FileName.
            DialogResult dr = dlg.ShowDialog(this);
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            // ListViewEx.SaveTextFile reports success as a bool, and a false result shows the
            // generic check-file message.
            if (lsvResult.SaveTextFile(dlg.FileName))
            {
                // 데이타가 저장되었습니다.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.smsg_SavedMessage), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBoxEx.Show("Please, Check file.!!!");
            }
        }

        /// <summary>
        /// Opens the settings dialog with the column catalogue, the current layout and both
        /// options. After OK it takes the edited layout and options back, saves them to the
        /// registry and rebuilds the headers.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SetConfigFm scrFrm = new SetConfigFm();
            
            // The arrays are handed over as references, so the dialog works with the same array
            // objects this control holds rather than copies.
            scrFrm.m_nCntContent = m_cntContent;
            scrFrm.m_stDefContent = m_stDefContent;
            scrFrm.m_stUseContent = m_stUseContent;
            
            scrFrm.m_nPageContent = nPageContent;
            scrFrm.m_fSameMerge = fSameMerge;

            // The dialog is shown without an owner. On Cancel nothing is read back, saved or
            // rebuilt.
            DialogResult dr = scrFrm.ShowDialog();
            if (dr == DialogResult.Cancel) return;

            // After OK the array reference is taken from the dialog, which allows the dialog to
            // hand back either the same array or a new one.
            m_stUseContent = scrFrm.m_stUseContent;
            
            nPageContent = scrFrm.m_nPageContent;
            fSameMerge = scrFrm.m_fSameMerge;

            // Saving happens before the rebuild, so the registry already holds the layout that the
            // headers show. Because the rebuild clears the rows, a new search is needed to see
            // data.
            SaveUseOutputConfig();

            RefreshListLayout();
        }

        /// <summary>
        /// Sizes every column to fit its header text, discarding user-dragged widths for this
        /// session only. These widths are not written back to m_stUseContent or the registry.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Releases the designer components container, which owns the print context menu, before
        /// the base class disposes the child controls.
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
        /// Creates and places the filter panel, date pickers, colour buttons, print context menu,
        /// result list and status label, and wires the click handlers. The '#' texts are
        /// placeholders that InitControlText replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbPeriod = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.ctmPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPagePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnSet = new dravalix.controls.ColorButton();
            this.btnPrint = new dravalix.controls.ColorButton();
            this.btnSave = new dravalix.controls.ColorButton();
            this.lsvResult = new dravalix.controls.ListViewEx();
            this.cbbBranch = new dravalix.controls.ComboBoxEx();
            this.cbbDept = new dravalix.controls.ComboBoxEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grbPeriod.SuspendLayout();
            this.ctmPrint.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPeriod
            // 
            this.grbPeriod.Controls.Add(this.label1);
            this.grbPeriod.Controls.Add(this.dtpEnd);
            this.grbPeriod.Controls.Add(this.dtpStart);
            this.grbPeriod.Location = new System.Drawing.Point(292, 10);
            this.grbPeriod.Name = "grbPeriod";
            this.grbPeriod.Size = new System.Drawing.Size(240, 50);
            this.grbPeriod.TabIndex = 9;
            this.grbPeriod.TabStop = false;
            this.grbPeriod.Text = "#조회 기간 지정";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(111, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "~";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(127, 20);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(100, 21);
            this.dtpEnd.TabIndex = 10;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(6, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(100, 21);
            this.dtpStart.TabIndex = 10;
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(11, 16);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(47, 12);
            this.lblBranch.TabIndex = 13;
            this.lblBranch.Text = "#사업장";
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Location = new System.Drawing.Point(11, 38);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(59, 12);
            this.lblDept.TabIndex = 13;
            this.lblDept.Text = "#소속부서";
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReset.Font = new System.Drawing.Font("굴림", 7F);
            this.btnReset.Location = new System.Drawing.Point(744, 40);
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
            this.ctmPreview.Image = dravalix.presentation.Properties.Resources.page_preview;
            this.ctmPreview.Name = "ctmPreview";
            this.ctmPreview.Size = new System.Drawing.Size(131, 22);
            this.ctmPreview.Text = "Pre&View";
            this.ctmPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // ctmPageSetup
            // 
            this.ctmPageSetup.Image = dravalix.presentation.Properties.Resources.page_setup;
            this.ctmPageSetup.Name = "ctmPageSetup";
            this.ctmPageSetup.Size = new System.Drawing.Size(131, 22);
            this.ctmPageSetup.Text = "Page&Setup";
            this.ctmPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            // 
            // ctmPagePrint
            // 
            this.ctmPagePrint.Image = dravalix.presentation.Properties.Resources.printer;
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
            this.btnSearch.Location = new System.Drawing.Point(588, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSearch.TabIndex = 60;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.btnSet.Location = new System.Drawing.Point(780, 5);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(90, 25);
            this.btnSet.TabIndex = 58;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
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
            this.btnPrint.Location = new System.Drawing.Point(684, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 25);
            this.btnPrint.TabIndex = 57;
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
            this.btnSave.Location = new System.Drawing.Point(780, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 59;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lsvResult
            // 
            this.lsvResult.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lsvResult.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvResult.GridLines = true;
            this.lsvResult.GridLinesColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lsvResult.Location = new System.Drawing.Point(12, 72);
            this.lsvResult.Message = null;
            this.lsvResult.Name = "lsvResult";
            this.lsvResult.Size = new System.Drawing.Size(878, 460);
            this.lsvResult.SortList = true;
            this.lsvResult.TabIndex = 12;
            this.lsvResult.UseCompatibleStateImageBehavior = false;
            this.lsvResult.View = System.Windows.Forms.View.Details;
            // 
            // cbbBranch
            // 
            this.cbbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBranch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbBranch.FormattingEnabled = true;
            this.cbbBranch.Location = new System.Drawing.Point(101, 10);
            this.cbbBranch.Name = "cbbBranch";
            this.cbbBranch.Size = new System.Drawing.Size(170, 20);
            this.cbbBranch.TabIndex = 8;
            // 
            // cbbDept
            // 
            this.cbbDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDept.FormattingEnabled = true;
            this.cbbDept.Location = new System.Drawing.Point(101, 36);
            this.cbbDept.Name = "cbbDept";
            this.cbbDept.Size = new System.Drawing.Size(170, 20);
            this.cbbDept.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(10, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 0);
            this.panel1.TabIndex = 61;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 535);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 12);
            this.lblStatus.TabIndex = 62;
            this.lblStatus.Text = "[Status]";
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlTop.AutoScroll = true;
            this.pnlTop.Controls.Add(this.cbbBranch);
            this.pnlTop.Controls.Add(this.cbbDept);
            this.pnlTop.Controls.Add(this.grbPeriod);
            this.pnlTop.Controls.Add(this.lblBranch);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.lblDept);
            this.pnlTop.Controls.Add(this.btnSet);
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Location = new System.Drawing.Point(12, 3);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(878, 65);
            this.pnlTop.TabIndex = 63;
            // 
            // ucOutputStateAbsent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lsvResult);
            this.Name = "ucOutputStateAbsent";
            this.Size = new System.Drawing.Size(900, 550);
            this.grbPeriod.ResumeLayout(false);
            this.grbPeriod.PerformLayout();
            this.ctmPrint.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Column identifiers shared by CreateDefaultOutputConfig, the registry layout and
        /// GetContentString. A value's ordinal equals its position in the definition table, so
        /// members must only ever be appended at the end, in step with a new definition block.
        /// </summary>
        public enum IDX
        {
            STATE_ABSENT_ID = 0, 			// "직원번호
            STATE_ABSENT_NAME, 			// "이름
            STATE_ABSENT_UNIQUE, 			// "고유번호
            STATE_ABSENT_OFFICE, 			// "사업장
            STATE_ABSENT_POST, 				// "소속부서
            STATE_ABSENT_STAFF, 			// "직급
            STATE_ABSENT_WORKDATE,  		// "일자
            STATE_ABSENT_WEEKOFDAY,  		// "요일
            STATE_ABSENT_SHIFT,  			// "일정명
            STATE_ABSENT_INTIME,  			// "출근시각
            STATE_ABSENT_OUTTIME,  			// "퇴근시각
            STATE_ABSENT_WT1IN, 			// "외출1_출소
            STATE_ABSENT_WT1OUT,  			// "외출1_귀소
            STATE_ABSENT_WT2IN,  			// "외출2_출소
            STATE_ABSENT_WT2OUT,  			// "외출2_귀소
            STATE_ABSENT_WT3IN,  			// "외출3_출소
            STATE_ABSENT_WT3OUT,  			// "외출3_귀소
            STATE_ABSENT_WT4IN,  			// "외출4_출소
            STATE_ABSENT_WT4OUT,  			// "외출4_귀소
            STATE_ABSENT_WT5IN,  			// "외출5_출소
            STATE_ABSENT_WT5OUT,  			// "외출5_귀소
            STATE_ABSENT_WT6IN,  			// "외출6_출소
            STATE_ABSENT_WT6OUT  			// "외출6_귀소
        }
    }
}
