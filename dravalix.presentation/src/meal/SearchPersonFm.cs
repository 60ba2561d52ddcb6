/*
 * Builds a per-employee, per-day meal report for a chosen date range and shows it in a list view
 * that can be previewed, printed or saved as CSV. The constructor sets up 18 default column
 * definitions, loads the user's column order, visibility and widths from the current user's
 * registry hive, builds the list columns and fills the employee picker. A search composes a
 * grouped SQL query from the date range, the picked employee and the logged-on manager scope, and
 * fetches the rows through SocketManager.UDBClient. It then folds consecutive rows into one row
 * per person-day with a count and amount pair per meal type, a subtotal per employee and a grand
 * total. Rendering goes through m_stUseContent, whose entries point into m_stDefContent, so the
 * column arrays, m_cntContent and GetContentString must agree. The settings dialog edits those
 * arrays, and the result is written back to the registry before the columns are rebuilt, which
 * clears any shown results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms; 

using Microsoft.Win32;

using dravalix.common;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.meal
{
    /// <summary>
    /// 끼니별 통계 화면입니다.
    /// </summary>
    public class SearchPersonFm : BasicStyle3Fm
    {
        /// <summary>
        /// Column order of the report. It matches the entry order in CreateDefaultOutputConfig and
        /// the case numbers in GetContentString.
        /// </summary>
        private enum IDX
        {
            /// <summary>
            /// Values 0 to 5 are identity and date columns and 6 to 17 are count and amount pairs.
            /// GetContentString switches on the same numbers written as literals, so the two must
            /// be kept in step by hand.
            /// </summary>
            OUTPUT_MEALPERSON_OFFICE = 0,         // 사업장
            OUTPUT_MEALPERSON_POST,               // 소속
            OUTPUT_MEALPERSON_UID,                // 사원번호
            OUTPUT_MEALPERSON_NAME,               // 성명
            OUTPUT_MEALPERSON_UNIQUE,             // 고유번호
            OUTPUT_MEALPERSON_DATE,               // 정산일
            /// <summary>
            /// From here the pairs follow the meal type order that SetMealInfo uses, 0 for
            /// breakfast through 4 for the day snack, and the last pair holds the totals.
            /// </summary>
            OUTPUT_MEALPERSON_BREAKFAST_CNT,      // 조식
            OUTPUT_MEALPERSON_BREAKFAST_AMT,      // 조식금액
            OUTPUT_MEALPERSON_LUNCH_CNT,          // 중식
            OUTPUT_MEALPERSON_LUNCH_AMT,          // 중식금액
            OUTPUT_MEALPERSON_DINNER_CNT,         // 석식
            OUTPUT_MEALPERSON_DINNER_AMT,         // 석식금액
            OUTPUT_MEALPERSON_LATESNACK_CNT,      // 야식
            OUTPUT_MEALPERSON_LATESNACK_AMT,      // 야식금액
            OUTPUT_MEALPERSON_SNACK_CNT,          // 간식
            OUTPUT_MEALPERSON_SNACK_AMT,          // 간식금액
            OUTPUT_MEALPERSON_TOTAL_CNT,          // 합계
            OUTPUT_MEALPERSON_TOTAL_AMT,          // 금액합계
        }

        /// <summary>
        /// One row of report data before rendering. Depending on which fields are set, it is a
        /// person-day row, an employee subtotal, the grand total or a blank separator, which has
        /// neither sName nor sDate. Unset numbers stay 0 and unset strings stay null, and the
        /// rendering relies on both.
        /// </summary>
        private class OUTPUT_MEALPERSON
        {
            public string sOffice;                                   // 사업장
            public string sPost;                                     // 소속
            /// <summary>
            /// Stays 0 on subtotal, total and later-day rows, and GetContentString leaves the cell
            /// empty for 0.
            /// </summary>
            public Int32 nUid;                                       // 사원번호
            public string sName;                                     // 성명
            public string sUnique;                                   // 고유번호
            /// <summary>
            /// yyyyMMdd text from C_StatsDate, shown with dashes only when it is exactly 8
            /// characters long.
            /// </summary>
            public string sDate;                                     // 정산일
            public Int32 nBreakfastCnt;                              // 조식
            public Int32 nBreakfastAmt;                              // 조식금액
            public Int32 nLunchCnt;                                  // 중식
            public Int32 nLunchAmt;                                  // 중식금액
            public Int32 nDinnerCnt;                                 // 석식
            public Int32 nDinnerAmt;                                 // 석식금액
            public Int32 nLatesnackCnt;                              // 야식
            public Int32 nLatesnackAmt;                              // 야식금액
            public Int32 nSnackCnt;                                  // 간식
            public Int32 nSnackAmt;                                  // 간식금액
            /// <summary>
            /// Sum of the counts of every meal type fetched for the person-day, including types
            /// outside 0 to 4 that have no column of their own.
            /// </summary>
            public Int32 nTotalCnt;                                  // 합계
            public Int32 nTotalAmt;                                  // 금액합계
        }

        /// <summary>
        /// Default column definitions in default-index order, of which the first m_cntContent
        /// entries are filled. Column titles and the reset widths are always read from here, even
        /// when the user has reordered the columns.
        /// </summary>
        stDefContent[] m_stDefContent = new stDefContent[100];       // Print Config Data
        /// <summary>
        /// The user's layout in display order, where each entry's nDefIndex points back into
        /// m_stDefContent. Entries are created lazily by LoadUseOutputConfig, and the whole array
        /// is replaced by the one the settings dialog returns.
        /// </summary>
        stDefContent[] m_stUseContent = new stDefContent[100];       // Print Config Data
        /// <summary>
        /// Number of defined columns, 18 after CreateDefaultOutputConfig. It bounds every column
        /// loop and fixes the length a stored layout string must have.
        /// </summary>
        int m_cntContent = 0;

        RegistryKey reg;
        /// <summary>
        /// Page-line setting, 100 by default. This form loads it, hands it to SetConfigFm and saves
        /// it back, but the report building here does not read it.
        /// </summary>
        byte nPageContent = 0x00;
        /// <summary>
        /// Merge option flag, 0 by default, handled the same way as nPageContent.
        /// </summary>
        byte fSameMerge = 0x00;

        public SearchPersonFm()
        {
            InitializeComponent();

            // The form opens at 90 percent of the main form's width and height, with fractions cut
            // off by the int cast. For example, a 1280 by 800 main form gives 1152 by 720.
            Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));

            try
            {
                // Makes sure the per-user key exists. The handle is closed at once, and any
                // registry error is ignored so the form still opens.
                reg = Registry.CurrentUser.CreateSubKey("Software").CreateSubKey("RalbeTor");
                if (reg != null) reg.Close();
            }
            catch { }

            // Order matters here. The defaults must exist before loading, because the loader
            // checks the stored length against m_cntContent and copies defaults on mismatch. The
            // list layout can only be built once the used-column data is loaded.
            CreateDefaultOutputConfig();
            LoadUseOutputConfig();
            RefreshListLayout();
            // RefreshData only fills the employee picker. No query runs until Search is clicked,
            // so the list starts with columns but no rows.
            RefreshData();

            // Clears the "[Status]" text given to lblStatus in the designer, so the label stays
            // empty until a search reports its row count.
            lblStatus.Text = "";
        }

        /// <summary>
        /// Sets captions, menu texts and the date format from MultiLanguage after the base class
        /// has run its own version.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            Text                  = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_TITLE);  // Dialog Title
            BasicStyleMessage     = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_COMMENT);
            gbPeriod.Text         = MultiLanguage.GetText(MultiLanUnique.MLU_PERIOD_SELECTION);
            btnSearch.Text        = MultiLanguage.GetText(MultiLanUnique.MLU_QUERY);
            btnFileSave.Text      = MultiLanguage.GetText(MultiLanUnique.MLU_FILE_SAVE);
            btnPrint.Text         = MultiLanguage.GetText(MultiLanUnique.MLU_PRINT);
            btnConfig.Text        = MultiLanguage.GetText(MultiLanUnique.MLU_CONFIG);
            btnClose.Text         = MultiLanguage.GetText(MultiLanUnique.MLU_CLOSE);
            btnReset.Text         = MultiLanguage.GetText(MultiLanUnique.MLU_RESET);
            lbPerson.Text         = MultiLanguage.GetText(MultiLanUnique.MLU_SELECT_EMPLOYEE);
            lblFind.Text          = MultiLanguage.GetText(MultiLanUnique.MLU_FIND);
            mnuPreview.Text       = MultiLanguage.GetText(MultiLanUnique.MLU_PREVIEW);
            mnuPageSetup.Text     = MultiLanguage.GetText(MultiLanUnique.MLU_PAGE_SETUP);
            mnuPrint.Text         = MultiLanguage.GetText(MultiLanUnique.MLU_PRINT);

            // btnSearch_Click turns the picker text into yyyyMMdd digits, so this format must give
            // year, month and day in that order, with "/" as the only non-digit.
            dtStart.CustomFormat = dtEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_DATEFORMAT);
            // Both pickers start at the current date, so the default range covers a single day.
            dtStart.Value = dtEnd.Value = System.DateTime.Now;
        }

        public override void InitFont()
        {
            // Gives the five main buttons the form's font once the base font is set. btnReset is
            // not changed here.
            base.InitFont();

            btnSearch.Font = Font;
            btnPrint.Font = Font;
            btnConfig.Font = Font;
            btnFileSave.Font = Font;
            btnClose.Font = Font;
        }

        /// <summary>
        /// Builds the 18 default columns in IDX order, and each nDefIndex equals its array
        /// position. GetContentString switches on that index, so adding or reordering entries here
        /// must be mirrored there and in IDX. The arrays hold up to 100 entries.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            // Restarting the count makes a repeated call overwrite the same slots instead of
            // growing past them.
            m_cntContent = 0;

            // 사업장
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_OFFICE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            // Text columns get a width of 100, while every count and amount column from breakfast
            // on gets 80.
            m_stDefContent[m_cntContent].nColSize = 100;
            // Every default column is shown. An fOutput of 0 would hide the column both in the
            // headers and in the rendered rows.
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 부서
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_POST);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 사원번호
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_UID);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 성명
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_NAME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 고유번호
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_UNIQUE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 정산일
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_DATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 조식 건수
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_BREAKFAST_CNT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 조식 금액
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_BREAKFAST_AMT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 중식 건수
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_LUNCH_CNT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 중식 금액
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_LUNCH_AMT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 석식 건수
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_DINNER_CNT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 석식 금액
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_DINNER_AMT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 야식 건수
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_LATESNACK_CNT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 야식 금액
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_LATESNACK_AMT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 간식 건수
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_SNACK_CNT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 간식 금액
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_SNACK_AMT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 합계 건수
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_TOTAL_CNT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;

            // 합계 금액
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_TOTAL_AMT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            ++m_cntContent;
        }

        private void LoadUseOutputConfig()
        {
            string strData = "";

            // OpenSubKey returns null when the key does not exist, so strData then stays empty and
            // the defaults are used.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\Column Width");
            if (rk != null) 
            {
                strData = Convert.ToString(rk.GetValue("COutputMealPersonDlg"));
                rk.Close();
            }

            // The stored string holds 6 characters per column: a 2-digit default index, a 1-digit
            // output flag and a 3-digit width. For example, "061080" means default column 6,
            // shown, 80 wide. With 18 columns a valid string is 108 characters long. Any other
            // length, including a missing value, which Convert.ToString turns into "", falls back
            // to the defaults.
            if (strData.Length == (6 * m_cntContent))
            {
                for (int i = 0; i < m_cntContent; i++)
                {
                    // Slots are created on the first load, and existing ones are overwritten in
                    // place.
                    if (m_stUseContent[i] == null) m_stUseContent[i] = new stDefContent();

                    // Each field is parsed from a fixed slice with Convert.ToInt32, so a string of
                    // the right length with a slice that is not a number throws a FormatException
                    // here.
                    m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strData.Substring(6 * i, 2));
                    m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strData.Substring((6 * i) + 2, 1));
                    m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strData.Substring((6 * i) + 3, 3));
                }

                // Output Person - Page Line
                rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\PageContent");
                // These two values are read only when the column string was valid.
                // SaveUseOutputConfig writes this key together with the column layout, so a valid
                // layout string normally comes with both of these keys.
                strData = Convert.ToString(rk.GetValue("COutputMealPersonDlg"));
                if (strData.Equals("")) strData = "100";
                nPageContent = (byte)int.Parse(strData);
                rk.Close();

                // Output Person - SameMerge Option
                rk = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\SameMerge Option");
                strData = Convert.ToString(rk.GetValue("COutputMealPersonDlg"));
                if (strData.Equals("")) strData = "0";
                fSameMerge = (byte)int.Parse(strData);
                rk.Close();
            }
            else
            {
                for (int i = 0; i < m_cntContent; i++)
                {
                    if (m_stUseContent[i] == null) m_stUseContent[i] = new stDefContent();

                    // Only index, flag and width are copied. Titles stay in m_stDefContent and are
                    // looked up through nDefIndex.
                    m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                    m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                    m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                }

                // The defaults for the two options apply whenever the column layout is rejected,
                // even if their own registry values exist.
                nPageContent = 100;
                fSameMerge = 0;
            }
        }

        /// <summary>
        /// m_stUseContent gives the display order, and nDefIndex points back to the default entry
        /// for the title. Hidden columns are skipped, so list column positions differ from array
        /// positions.
        /// </summary>
        private void RefreshListLayout()
        {
            int nCnt = 0;

            // Rebuilding the columns also clears the rows, so results must be queried again after
            // the layout changes.
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            for (int i = 0; i < m_cntContent; i++)
            {
                // Hidden columns get no header, so the list has as many columns as there are
                // entries with a non-zero fOutput.
                if (m_stUseContent[i].fOutput == 0) continue;

                ColumnHeader mColumn = new ColumnHeader();
                // The title comes from the default entry the layout points to, so a column the
                // user moved keeps its own title.
                mColumn.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                mColumn.TextAlign = HorizontalAlignment.Center;
                // Width comes from the user's layout, not from the default entry.
                mColumn.Width = m_stUseContent[i].nColSize;
                lsvResult.Columns.Add(mColumn);

                ++nCnt;
            }
        }

        private void RefreshControls()
        {
            // Resets the title, message, button captions and date pickers as InitControlText does,
            // but leaves gbPeriod, lblFind and the print menu texts as they are.
            Text = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_TITLE);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_COMMENT);     

            btnSearch.Text     = MultiLanguage.GetText(MultiLanUnique.MLU_QUERY);
            btnFileSave.Text   = MultiLanguage.GetText(MultiLanUnique.MLU_FILE_SAVE);
            btnPrint.Text      = MultiLanguage.GetText(MultiLanUnique.MLU_PRINT);
            btnConfig.Text     = MultiLanguage.GetText(MultiLanUnique.MLU_CONFIG);
            btnClose.Text      = MultiLanguage.GetText(MultiLanUnique.MLU_CLOSE);
            btnReset.Text      = MultiLanguage.GetText(MultiLanUnique.MLU_RESET);
            lbPerson.Text      = MultiLanguage.GetText(MultiLanUnique.MLU_SELECT_EMPLOYEE);

            dtStart.CustomFormat = dtEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON_DATEFORMAT);
            dtStart.Value = dtEnd.Value = System.DateTime.Now;
        }        

        private void RefreshData()
        {
            string strCode = "";

            // Item 0 is the all-employees entry, which btnSearch_Click recognises by its "****"
            // code.
            strCode = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MLU_ALL));
            cbbPerson.Items.Add(strCode);

            // UserInfo is sorted before its users are listed, so the picker follows that sort
            // order after the all-employees entry.
            SystemConfig.UserInfo.Sort();
            // User entries follow the same "code : name" form that GetCodeSize splits on.
            foreach (var User in SystemConfig.UserInfo.GetUsers(0, 1, 0))
            {
                // The code part is User.ID as text, which btnSearch_Click parses back into the UID
                // filter.
                strCode = string.Format("{0} : {1}", User.ID, User.Name);
                cbbPerson.Items.Add(strCode);
            }

            // Items are appended without clearing, and the constructor calls this once. Index 0
            // selects all employees.
            cbbPerson.SelectedIndex = 0;
        }

        /// <summary>
        /// Puts every shown column back to its default width while keeping the user's order and
        /// visibility. The button is created hidden in InitializeComponent.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // nCnt tracks the list column position. The loop must skip hidden columns exactly as
            // RefreshListLayout does, or widths land on the wrong columns.
            int nCnt = 0;

            for (int i = 0; i < m_cntContent; i++)
            {
                if (m_stUseContent[i].fOutput == 0) continue;

                // The width is looked up through nDefIndex, so a moved column gets the width of
                // its own default entry, not that of the slot it now occupies.
                lsvResult.Columns[nCnt].Width = m_stDefContent[m_stUseContent[i].nDefIndex].nColSize;
                ++nCnt;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Fetch buffers, one per selected column, each paired with a 4-byte buffer for the
            // returned length. Text buffers are 31 bytes for office and post, 65 for name and
            // unique number, and 9 for the 8-digit stats date, while integer columns use 4 bytes.
            byte[] col1    = new byte[31];
            byte[] col1Len = new byte[sizeof(Int32)];
            byte[] col2    = new byte[31];
            byte[] col2Len = new byte[sizeof(Int32)];
            byte[] col3    = new byte[sizeof(Int32)];
            byte[] col3Len = new byte[sizeof(Int32)];
            byte[] col4    = new byte[65];
            byte[] col4Len = new byte[sizeof(Int32)];
            byte[] col5    = new byte[65];
            byte[] col5Len = new byte[sizeof(Int32)];
            byte[] col6    = new byte[9];
            byte[] col6Len = new byte[sizeof(Int32)];
            byte[] col7    = new byte[sizeof(Int32)];
            byte[] col7Len = new byte[sizeof(Int32)];
            byte[] col8    = new byte[sizeof(Int32)];
            byte[] col8Len = new byte[sizeof(Int32)];
            byte[] col9    = new byte[sizeof(Int32)];
            byte[] col9Len = new byte[sizeof(Int32)];
            // The range check and the SQL BETWEEN take the dates as yyyyMMdd, whatever format the
            // pickers show.
            string strStart = dtStart.Value.ToString("yyyyMMdd");
            string strEnd = dtEnd.Value.ToString("yyyyMMdd");

            // Fixed-width yyyyMMdd numbers sort the same way as the dates they spell, so a plain
            // integer comparison catches a start after the end. Equal dates pass and query a
            // single day.
            if (int.Parse(strStart) > int.Parse(strEnd))
            {
                dtStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_WRONG_SCOPE_SPECIFICATION));
                return;
            }

            // Rows are cleared only after the range check, so an invalid range leaves the previous
            // results visible.
            lsvResult.Items.Clear();
            lblStatus.Text = "";

            //tEnter a, tMealEnter b, and tUser d
            string selectPart = "";
            // The inner query sums pay and count per office, post, UID, stats date and meal type.
            // The sums come back as L_SumMealPay and L_SumMealCount, which the fetch list names
            // through the alias c.
            selectPart += string.Format("(select a.C_Office, a.C_Post, a.L_UID, b.C_StatsDate, b.L_MealType, SUM(b.L_MealPay) as L_SumMealPay, SUM(b.L_MealCount) as L_SumMealCount ");
            // tEnter and tMealEnter are joined in the WHERE clause, so only entries present in
            // both tables are counted.
            selectPart += string.Format(" from tEnter a, tMealEnter b ");
            // Only entries with L_Result = 0 are counted. The tEnter and tMealEnter rows are
            // matched on date, time, terminal ID and UID.
            selectPart += string.Format(" where a.C_Date = b.C_Date and a.C_Time = b.C_Time and a.L_Tid = b.L_Tid and a.L_UID = b.L_UID and a.L_Result = 0 and b.C_StatsDate between '{0}' and '{1}'", strStart, strEnd);

            // cbbPerson is a drop-down list, so its text is one of the entries RefreshData built.
            string strEmp = cbbPerson.Text;
            // Combo entries are built as "code : name", and "****" marks the all-employees entry.
            // Any other code filters on that UID.
            if (strEmp.Substring(0, GetCodeSize(strEmp)).Equals("****") == false)
            {
                int nFilterUid;
                // If the code is not numeric, TryParse leaves nFilterUid at 0 and the query
                // filters on UID 0.
                int.TryParse(strEmp.Substring(0, GetCodeSize(strEmp)), out nFilterUid);
                // The UID goes into the SQL as a bare number, not as a quoted string.
                selectPart += string.Format(" and a.L_UID = {0}", nFilterUid);
            }

            // Manager scope 1 limits rows to the logged-in office and scope 0 to the logged-in
            // post. In both cases rows whose code is "****" are also allowed. Other scope values
            // add no restriction.
            if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                selectPart += string.Format(" and (a.C_Office = '{0}' or a.C_Office = '{1}')", EscapeSql(SystemConfig.LogonInfo.cOffice), "****");
            }

            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                selectPart += string.Format(" and (a.C_Post = '{0}' or a.C_Post = '{1}')", EscapeSql(SystemConfig.LogonInfo.cPost), "****");
            }

            // Grouping closes the inner query, aliased c. tUser d is left-joined, so grouped rows
            // stay even when no user record matches their UID.
            selectPart += string.Format(" Group by a.C_Office, a.C_Post, a.L_UID, b.C_StatsDate, b.L_MealType) c ");
            selectPart += string.Format(" Left outer join tUser d ON c.L_UID = d.L_ID");

            // The grouping loop below depends on this order. Rows for one person-day must arrive
            // together, and one employee's days within an office and post must be consecutive for
            // the subtotal to cover them.
            string orderPart = string.Format(" ORDER BY c.C_Office, c.C_Post, c.L_UID, c.C_StatsDate, c.L_MealType ");

            // Collects data, subtotal, separator and total rows in display order before any list
            // item is created.
            List<OUTPUT_MEALPERSON> outputData = new List<OUTPUT_MEALPERSON>();

            byte res;
            try
            {
                // The 9 must equal the number of column groups in the array. Each group holds the
                // column name, its type, its buffer, the buffer size and a 4-byte buffer receiving
                // the actual length. A return of 0 means rows can be fetched.
                res = SocketManager.UDBClient.dbFetchRead(selectPart, 9, orderPart, new object[] { 
                                                                                    "c.C_Office", UDBClient.DefColType.COL_VCHAR, col1, col1.Length, col1Len, 
                                                                                    "c.C_Post", UDBClient.DefColType.COL_VCHAR, col2, col2.Length, col2Len, 
                                                                                    "c.L_UID", UDBClient.DefColType.COL_LONG, col3, col3.Length, col3Len,
                                                                                    "d.C_Name", UDBClient.DefColType.COL_VCHAR, col4, col4.Length, col4Len,
                                                                                    "d.C_Unique", UDBClient.DefColType.COL_VCHAR, col5, col5.Length, col5Len,
                                                                                    "c.C_StatsDate", UDBClient.DefColType.COL_VCHAR, col6, col6.Length, col6Len, 
                                                                                    "c.L_MealType", UDBClient.DefColType.COL_LONG, col7, col7.Length, col7Len,
                                                                                    "c.L_SumMealPay", UDBClient.DefColType.COL_LONG, col8, col8.Length, col8Len,
                                                                                    "c.L_SumMealCount", UDBClient.DefColType.COL_LONG, col9, col9.Length, col9Len,
                                                                                        });
                
                // Keys of the person-day being built. Each fetched row is compared with them to
                // decide whether it extends that person-day or starts a new one.
                string mOldOffice = "";
                string mOldPost = "";
                string mOldDate = "";
                int mOldUid = -1;

                // MealPerson is the row under construction, MealSubTotal accumulates the current
                // employee and MealTotal accumulates everything. MealPerson and MealSubTotal are
                // replaced by new objects once their row has been added to outputData.
                OUTPUT_MEALPERSON MealPerson = new OUTPUT_MEALPERSON();                
                OUTPUT_MEALPERSON MealSubTotal = new OUTPUT_MEALPERSON();
                OUTPUT_MEALPERSON MealTotal = new OUTPUT_MEALPERSON();
                int mealType = 0;
                int mealCount = 0;
                int mealPay = 0;

                int cntRemark = 0;
                // If dbFetchRead does not return 0, the loop never runs and cntRemark stays 0. The
                // list then ends up with no rows and a count of 0.
                while (res == 0)
                {
                    string strOffice = "";
                    string strPost = "";
                    string strDate = "";
                    string strName = "";
                    string strUnique = "";

                    // dbFetchGet refills the col buffers for the next row. Any non-zero result
                    // ends the loop.
                    res = SocketManager.UDBClient.dbFetchGet();
                    if (res == 0)
                    {
                        // Strings are cut to the length reported in the matching length buffer, so
                        // bytes left in a buffer from a longer previous row are not shown.
                        strOffice = Common.GetString(col1, 0, BitConverter.ToInt32(col1Len, 0));
                        strPost = Common.GetString(col2, 0, BitConverter.ToInt32(col2Len, 0));
                        strDate = Common.GetString(col6, 0, BitConverter.ToInt32(col6Len, 0));
                        strName = Common.GetString(col4, 0, BitConverter.ToInt32(col4Len, 0));
                        strUnique = Common.GetString(col5, 0, BitConverter.ToInt32(col5Len, 0));
                        
                        // When user info is stored encrypted, name and unique number are decrypted
                        // into a 65-byte buffer, the same size as their fetch buffers.
                        if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            byte[] dataLabel = new byte[65];

                            Seed256.RNativeAPI_DecrytoString(dataLabel, strName);
                            strName = Common.GetString(dataLabel);

                            // The buffer is cleared before reuse so bytes from a longer decrypted
                            // name cannot trail into the unique number.
                            Array.Clear(dataLabel, 0, dataLabel.Length);
                            Seed256.RNativeAPI_DecrytoString(dataLabel, strUnique);                            
                            strUnique = Common.GetString(dataLabel);
                        }

                        // The integer columns are read from the first 4 bytes of their buffers
                        // with BitConverter, in the machine's byte order.
                        mealType = BitConverter.ToInt32(col7, 0);
                        mealCount = BitConverter.ToInt32(col9, 0);
                        mealPay = BitConverter.ToInt32(col8, 0);

                        // Rows arrive sorted by office, post, UID, date and meal type, so all rows
                        // for one person on one day are consecutive. Each such run becomes one
                        // output row, with one column pair per meal type.
                        if (mOldOffice == strOffice && mOldPost == strPost && mOldDate == strDate && mOldUid == Convert.ToInt32(BitConverter.ToInt32(col3, 0)))
                        {
                            // Assignment rather than addition is enough here because the GROUP BY
                            // gives at most one row per office, post, UID, date and meal type. The
                            // running totals are still summed inside SetMealInfo.
                            SetMealInfo(ref MealPerson, mealType, mealCount, mealPay);
                        }
                        else
                        {
                            // cntRemark counts the person-day rows started so far. Zero means this
                            // is the first fetched row, so there is no previous row to flush yet
                            // and the subtotal and total holders still need their labels.
                            if (cntRemark != 0)
                            {
                                // A new person-day begins, so the finished one is added and then
                                // counted into both the subtotal and the total.
                                outputData.Add(MealPerson);

                                // Sub Total
                                AddResult(ref MealSubTotal, ref MealPerson);

                                // Total
                                AddResult(ref MealTotal, ref MealPerson);

                                // The UID has changed, so the previous employee is complete. That
                                // employee's subtotal row is emitted, then an all-empty row that
                                // the list shows as a blank separator, then a fresh labelled
                                // subtotal holder is created.
                                if (mOldUid != Convert.ToInt32(BitConverter.ToInt32(col3, 0)))
                                {
                                    // For example, employee A with two days followed by employee B
                                    // gives A's two day rows, then A's subtotal and a blank row,
                                    // all before B's first day row.
                                    outputData.Add(MealSubTotal);

                                    MealSubTotal = new OUTPUT_MEALPERSON();
                                    outputData.Add(MealSubTotal);

                                    MealSubTotal = new OUTPUT_MEALPERSON();
                                    MealSubTotal.sName = MultiLanguage.GetText(MultiLanUnique.MLU_SUB_TOTAL);
                                }
                            }
                            else
                            {
                                MealSubTotal = new OUTPUT_MEALPERSON();
                                MealSubTotal.sName = MultiLanguage.GetText(MultiLanUnique.MLU_SUB_TOTAL);

                                MealTotal = new OUTPUT_MEALPERSON();
                                MealTotal.sName = MultiLanguage.GetText(MultiLanUnique.MLU_TOTAL);
                            }

                            // A fresh object is needed because the previous one now sits in
                            // outputData.
                            MealPerson = new OUTPUT_MEALPERSON();
                            mOldOffice = strOffice;
                            mOldPost = strPost;
                            mOldDate = strDate;

                            // mOldUid still holds the previous UID at this point, because it is
                            // updated only further down. Office, post, name, unique number and UID
                            // are therefore filled only on an employee's first day. Later days
                            // leave them empty, so each person's identity appears once per block.
                            if (mOldUid != Convert.ToInt32(BitConverter.ToInt32(col3, 0)))
                            {
                                GetOfficeName(strOffice, ref MealPerson.sOffice);
                                GetDepartmentName(strPost, ref MealPerson.sPost);
                                MealPerson.sName = strName;
                                MealPerson.sUnique = strUnique;
                                MealPerson.nUid = Convert.ToInt32(BitConverter.ToInt32(col3, 0));
                            }
                            // The date is set on every person-day row, and that keeps these rows
                            // from being drawn as blank separators.
                            MealPerson.sDate = strDate;
                            mOldUid = Convert.ToInt32(BitConverter.ToInt32(col3, 0));
                            // The first meal type of the new person-day is stored here. Later rows
                            // of the same day go through the matching branch above.
                            SetMealInfo(ref MealPerson, mealType, mealCount, mealPay);

                            cntRemark++;
                        }
                    }
                }
                
                // last data
                if (cntRemark > 0)
                {
                    // The loop flushes a person-day only when the next one starts, so the last one
                    // is flushed here. Continuing the example, B's day row is followed by B's
                    // subtotal, a blank row and the grand total, which gives eight rows for two
                    // employees with three days.
                    outputData.Add(MealPerson);

                    // Sub Total
                    AddResult(ref MealSubTotal, ref MealPerson);

                    // Total
                    AddResult(ref MealTotal, ref MealPerson);

                    // Last subtotal
                    outputData.Add(MealSubTotal);

                    // empty
                    MealSubTotal = new OUTPUT_MEALPERSON();
                    outputData.Add(MealSubTotal);

                    // Last total
                    outputData.Add(MealTotal);
                }
            }
            finally
            {
                // Runs even when the fetch or the row processing throws, so the fetch started by
                // dbFetchRead is always ended.
                SocketManager.UDBClient.dbFetchEnd();
            }

            string sData = "";
            // i holds the row count, fixed before the loop starts.
            for (int i = outputData.Count, j = 0; j < i; ++j)
            {
                // A row with neither a name nor a date is drawn as a blank separator. Subtotal and
                // total rows carry a label in sName, and data rows carry a date, so only the
                // separator rows match.
                if ((outputData[j].sName == null || outputData[j].sName.Length == 0) &&
                    (outputData[j].sDate == null || outputData[j].sDate.Length == 0))
                {
                    //empty line
                    ListViewItem Item1 = new ListViewItem();
                    // The blank row gets one empty subitem per defined column, whether or not that
                    // column is shown.
                    for (int k = 0; k < m_cntContent; ++k) Item1.SubItems.Add("");
                    lsvResult.Items.Add(Item1);
                    continue;
                }

                ListViewItem Item = null;
                // Only shown columns are rendered, in layout order. The first becomes the item
                // text and the rest become its subitems, which keeps the cells aligned with the
                // headers RefreshListLayout built.
                for (int k = 0; k < m_cntContent; ++k)
                {
                    if (m_stUseContent[k].fOutput == 0) continue;

                    // nDefIndex selects the field, so each value follows its column wherever the
                    // user moved it.
                    sData = GetContentString(m_stUseContent[k].nDefIndex, outputData[j]);
                    if (Item == null)
                        Item = new ListViewItem(sData);
                    else
                        Item.SubItems.Add(sData);
                }
                lsvResult.Items.Add(Item);
            }

            // The count includes subtotal, separator and total rows, not only person-day rows. The
            // example above reports 8.
            lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.MLU_DETECC_DATA), lsvResult.Items.Count);
        }

        /// <summary>
        /// Used for the logged-on office and post codes in the manager-scope filters.
        /// </summary>
        private static string EscapeSql(string strValue)
        {
            // Doubles single quotes so the value stays inside its SQL string literal. A null value
            // is returned unchanged.
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// idx is a default column index, matching the IDX order and the order built in
        /// CreateDefaultOutputConfig. An index outside 0 to 17 yields an empty string.
        /// </summary>
        private string GetContentString(byte idx, OUTPUT_MEALPERSON pMealPerson)
        {
            // Returns the text for one cell. Unset strings format as empty text, and counts and
            // amounts print as plain integers, so a meal type with no rows shows 0.
            string pContent = "";
            string sDate;
            switch (idx)
            {
                case 0:
                    //COFFICE
                    pContent = string.Format("{0}", pMealPerson.sOffice);
                    break;
                case 1:
                    //CDEPARTMENT
                    pContent = string.Format("{0}", pMealPerson.sPost);
                    break;
                case 2:
                    //LUID
                    if(pMealPerson.nUid != 0)
                    {
                        // The UID is zero-padded to uidCipher digits. For example, 42 with a
                        // cipher of 6 shows as 000042, and a UID that is already longer is left as
                        // it is.
                        pContent = string.Format("{0}", pMealPerson.nUid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                    }
                    break;
                case 3:
                    //CNAME                    
                    pContent = string.Format("{0}", pMealPerson.sName);
                    break;
                case 4:
                    //CUNIQUE                    
                    pContent = string.Format("{0}", pMealPerson.sUnique);
                    break;
                case 5:
                    //CDATE
                    if (pMealPerson.sDate != null && pMealPerson.sDate.Length == 8)
                    {
                        sDate = pMealPerson.sDate;
                        pContent = string.Format("{0}-{1}-{2}", sDate.Substring(0, 4), sDate.Substring(4, 2), sDate.Substring(6, 2));
                    }                    
                    break;
                case 6:
                    //C_BREAKFASTCT
                    pContent = string.Format("{0}", pMealPerson.nBreakfastCnt);
                    break;
                case 7:
                    //C_BREAKFASTAMT
                    pContent = string.Format("{0}", pMealPerson.nBreakfastAmt);
                    break;
                case 8:
                    //C_LUNCHCNT
                    pContent = string.Format("{0}", pMealPerson.nLunchCnt);
                    break;
                case 9:
                    //C_LUNCHAMT
                    pContent = string.Format("{0}", pMealPerson.nLunchAmt);
                    break;
                case 10:
                    //C_DINNERCNT
                    pContent = string.Format("{0}", pMealPerson.nDinnerCnt);
                    break;
                case 11:
                    //C_DINNERAMT
                    pContent = string.Format("{0}", pMealPerson.nDinnerAmt);
                    break;
                case 12:
                    //C_NIGHTSNACKCNT
                    pContent = string.Format("{0}", pMealPerson.nLatesnackCnt);
                    break;
                case 13:
                    //C_NIGHTSNACKAMT
                    pContent = string.Format("{0}", pMealPerson.nLatesnackAmt);
                    break;
                case 14:
                    //C_DAYSNACKCNT
                    pContent = string.Format("{0}", pMealPerson.nSnackCnt);
                    break;
                case 15:
                    //C_DAYSNACKAMT
                    pContent = string.Format("{0}", pMealPerson.nSnackAmt);
                    break;
                case 16:
                    //C_TOTALCNT
                    pContent = string.Format("{0}", pMealPerson.nTotalCnt);
                    break;
                case 17:
                    //C_TOTALAMT
                    pContent = string.Format("{0}", pMealPerson.nTotalAmt);
                    break;
            }
            return pContent;
        }

        /// <summary>
        /// The pair is assigned, not added. A second call with the same type for one row therefore
        /// replaces that pair, while the totals below still add both calls.
        /// </summary>
        private void SetMealInfo(ref OUTPUT_MEALPERSON pMealResult, int nMealType, int nMealCount, int nMealAmount)
        {
            switch (nMealType)
            {
                case 0: // break fast
                    pMealResult.nBreakfastCnt = nMealCount;
                    pMealResult.nBreakfastAmt = nMealAmount;
                    break;
                case 1: // lunch
                    pMealResult.nLunchCnt = nMealCount;
                    pMealResult.nLunchAmt = nMealAmount;
                    break;
                case 2: // dinner
                    pMealResult.nDinnerCnt = nMealCount;
                    pMealResult.nDinnerAmt = nMealAmount;
                    break;
                case 3: // late night snack
                    pMealResult.nLatesnackCnt = nMealCount;
                    pMealResult.nLatesnackAmt = nMealAmount;
                    break;
                case 4: // day snack
                    pMealResult.nSnackCnt = nMealCount;
                    pMealResult.nSnackAmt = nMealAmount;
                    break;
            }

            // Totals accumulate over every meal type fetched for the person-day. A type outside 0
            // to 4 sets no column but still adds to the totals. For example, lunch 1 × 5000 plus
            // dinner 2 × 12000 gives lunch 1/5000, dinner 2/12000 and total 3/17000.
            pMealResult.nTotalCnt += nMealCount;
            pMealResult.nTotalAmt += nMealAmount;
        }

        /// <summary>
        /// Adds every count and amount field of one person-day row into a subtotal or grand total.
        /// Text and UID fields are left alone, so total rows keep their label and show no UID.
        /// </summary>
        private void AddResult(ref OUTPUT_MEALPERSON pDest, ref OUTPUT_MEALPERSON pSrc)
        {
            pDest.nBreakfastCnt += pSrc.nBreakfastCnt;  // 조식
            pDest.nBreakfastAmt += pSrc.nBreakfastAmt;  // 조식금액
            pDest.nLunchCnt += pSrc.nLunchCnt;          // 중식
            pDest.nLunchAmt += pSrc.nLunchAmt;          // 중식금액
            pDest.nDinnerCnt += pSrc.nDinnerCnt;         // 석식
            pDest.nDinnerAmt += pSrc.nDinnerAmt;        // 석식금액
            pDest.nLatesnackCnt += pSrc.nLatesnackCnt;    // 야식
            pDest.nLatesnackAmt += pSrc.nLatesnackAmt;   // 야식금액
            pDest.nSnackCnt += pSrc.nSnackCnt;            // 간식
            pDest.nSnackAmt += pSrc.nSnackAmt;            // 간식금액
            // Totals are added from the source's own totals rather than recomputed from the pairs,
            // so they still include meal types that have no column.
            pDest.nTotalCnt += pSrc.nTotalCnt;            // 합계
            pDest.nTotalAmt += pSrc.nTotalAmt;            // 금액합계
        }

        /// <summary>
        /// Leaves pOfficeName unchanged when the code is not found. For a new row it stays null and
        /// prints as an empty cell.
        /// </summary>
        private void GetOfficeName(string pOfficeCode, ref string pOfficeName)
        {
            // Looks through the branch code list for the first code equal to pOfficeCode, using
            // case-sensitive string equality. It runs once per employee block, when the UID
            // changes.
            CodeName[] CodeNames = SystemConfig.BranchInfo.GetCodeNames().ToArray();
            for (int i = 0; i < CodeNames.Length; ++i)
            {
                if (CodeNames[i].Code.Equals(pOfficeCode))
                {
                    pOfficeName = CodeNames[i].Name;
                    return;
                }
            }
        }

        /// <summary>
        /// Leaves pPostName unchanged when the code is not found, as GetOfficeName does.
        /// </summary>
        private void GetDepartmentName(string pPostCode, ref string pPostName)
        {
            // Same lookup as GetOfficeName, run against the department code list.
            CodeName[] CodeNames = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
            for (int i = 0; i < CodeNames.Length; ++i)
            {
                if (CodeNames[i].Code.Equals(pPostCode))
                {
                    pPostName = CodeNames[i].Name;
                    return;
                }
            }
        }

        /// <summary>
        /// With the entries built in RefreshData, "**** : ..." gives 4, so Substring(0, 4) yields
        /// "****".
        /// </summary>
        private int GetCodeSize(string strCodeName)
        {
            // Returns the length of the code part of a "code : name" entry, or -1 when the
            // separator is missing.
            int nLen = strCodeName.IndexOf(" : ");
            return nLen;
        }

        /// <summary>
        /// Opens the print menu with its top-left corner at the button's top-left corner, because
        /// the point is relative to btnPrint.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ctmPrint.Show(btnPrint, new Point());
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            // The arrays are passed by reference, not copied, so any change the dialog makes
            // inside them is seen by this form, whichever button closes it.
            SetConfigFm dlg = new SetConfigFm();
            dlg.m_nCntContent = m_cntContent;
            dlg.m_stDefContent = m_stDefContent;
            dlg.m_stUseContent = m_stUseContent;
            dlg.m_nPageContent = nPageContent;
            dlg.m_fSameMerge = fSameMerge;
            // On OK the edited column, page and merge settings are saved to the registry first,
            // and then the list columns are rebuilt, which empties the current results.
            if (dlg.ShowDialog() == DialogResult.Cancel) return;
            m_stUseContent = dlg.m_stUseContent;
            nPageContent = dlg.m_nPageContent;
            fSameMerge = dlg.m_fSameMerge;

            SaveUseOutputConfig();
            RefreshListLayout();
        }

        private void btnFileSave_Click(object sender, EventArgs e)
        {
            // The suggested file name carries today's date as yyyyMMdd.
            SaveFileDialog SaveFileName = new SaveFileDialog();            
            // The filter offers only .csv files, but a typed name can still end differently, hence
            // the check below.
            SaveFileName.Filter = "Text Files (*.csv) |*.csv";
            SaveFileName.FileName = string.Format("OUTPUT_PERSON_RESULT_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));

            if (SaveFileName.ShowDialog(this) == DialogResult.Cancel) return;

            // The check is case-sensitive, so a name ending in "CSV" is rejected.
            if (!SaveFileName.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NOT_SUPPORT_FILE_FORMAT));
                return;
            }

            // A wait dialog is shown while lsvResult.SaveTextFile writes the chosen file.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvResult.SaveTextFile(SaveFileName.FileName);
            WaitDialog.Close();
        }

        /// <summary>
        /// Writes the layout string and the two options to the current user's registry, and
        /// CreateSubKey opens each key or creates it if missing. With the default layout, the
        /// column string starts with 001100011100 and is 108 characters long.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            string strData  = "";
            string strData2 = "";

            for (int i = 0; i < m_cntContent; i++)
            {
                // Writes the same 6-character layout that LoadUseOutputConfig parses. The flag
                // must stay a single digit and the width must fit in 3 digits, or later loads will
                // misread every following column.
                strData2 = string.Format("{0:00}{1}{2:000}",
                                        m_stUseContent[i].nDefIndex,
                                        m_stUseContent[i].fOutput,
                                        m_stUseContent[i].nColSize);
                strData += strData2;
            }

            // Grid List Column
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\Column Width");
            if (rk != null)
            {
                rk.SetValue("COutputMealPersonDlg", strData);
                rk.Close();
            }

            // Page Contents
            strData = string.Format("{0}", nPageContent);
            rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\PageContent");
            if (rk != null)
            {
                rk.SetValue("COutputMealPersonDlg", strData);
                rk.Close();
            }

            // SameMerge Option
            strData = string.Format("{0}", fSameMerge);
            rk = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\SameMerge Option");
            if (rk != null)
            {
                rk.SetValue("COutputMealPersonDlg", strData);
                rk.Close();
            }
        }

        /// <summary>
        /// Preview and print both use the same localised report title.
        /// </summary>
        private void mnuPreview_Click(object sender, EventArgs e)
        {
            lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON));
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_MEALPERSON));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvResult.PageSetup();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Publishes the form's position through Global whenever the form moves. The value is not
        /// read anywhere in this form.
        /// </summary>
        private void SearchPersonFm_Move(object sender, EventArgs e)
        {
            Global.ParentDlgPoint = Location;
        }

        /// <summary>
        /// Publishes the form's size through Global in the same way on every resize.
        /// </summary>
        private void SearchPersonFm_Resize(object sender, EventArgs e)
        {
            Global.ParentDlgSize = Size;
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Selects the first entry containing the typed text. An empty search text matches
            // entry 0, so clearing the box goes back to all employees.
            for (int i = 0; i < cbbPerson.Items.Count; i++)
            {
                // Contains is a case-sensitive, ordinal match against the whole "code : name"
                // text, so typed digits can match either a code or part of a name.
                if (cbbPerson.Items[i].ToString().Contains(txtFind.Text))
                {
                    cbbPerson.SelectedIndex = i;
                    break;
                }
            }
        }

        #region Designer

        /// <summary>
        /// Owns ctmPrint, so disposing the form also disposes the menu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbPeriod;
        private System.Windows.Forms.Label lbPeriod;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtStart;
        private dravalix.controls.ComboBoxEx cbbPerson;
        private System.Windows.Forms.Label lbPerson;
        private dravalix.controls.ListViewEx lsvResult;
        private System.Windows.Forms.ContextMenuStrip ctmPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuPageSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private dravalix.controls.ColorButton btnSearch;
        private dravalix.controls.ColorButton btnReset;
        private dravalix.controls.ColorButton btnConfig;
        private dravalix.controls.ColorButton btnPrint;
        private dravalix.controls.ColorButton btnFileSave;
        private dravalix.controls.ColorButton btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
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
        /// Builds the controls and wires their events. lsvResult is anchored on all four sides so
        /// it grows with the form, panel1 stretches horizontally, lblStatus stays at the bottom
        /// left and btnReset starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnReset = new dravalix.controls.ColorButton();
            this.gbPeriod = new System.Windows.Forms.GroupBox();
            this.lbPeriod = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.btnConfig = new dravalix.controls.ColorButton();
            this.cbbPerson = new dravalix.controls.ComboBoxEx();
            this.btnPrint = new dravalix.controls.ColorButton();
            this.lbPerson = new System.Windows.Forms.Label();
            this.btnFileSave = new dravalix.controls.ColorButton();
            this.lsvResult = new dravalix.controls.ListViewEx();
            this.ctmPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gbPeriod.SuspendLayout();
            this.ctmPrint.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.btnClose.Location = new System.Drawing.Point(825, 43);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 38;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            this.btnSearch.Location = new System.Drawing.Point(653, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 25);
            this.btnSearch.TabIndex = 37;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.btnReset.Location = new System.Drawing.Point(676, 52);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(30, 20);
            this.btnReset.TabIndex = 36;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gbPeriod
            // 
            this.gbPeriod.Controls.Add(this.lbPeriod);
            this.gbPeriod.Controls.Add(this.dtEnd);
            this.gbPeriod.Controls.Add(this.dtStart);
            this.gbPeriod.Location = new System.Drawing.Point(340, 14);
            this.gbPeriod.Name = "gbPeriod";
            this.gbPeriod.Size = new System.Drawing.Size(249, 67);
            this.gbPeriod.TabIndex = 10;
            this.gbPeriod.TabStop = false;
            this.gbPeriod.Text = "조회 기간 지정";
            // 
            // lbPeriod
            // 
            this.lbPeriod.AutoSize = true;
            this.lbPeriod.Location = new System.Drawing.Point(116, 31);
            this.lbPeriod.Name = "lbPeriod";
            this.lbPeriod.Size = new System.Drawing.Size(14, 12);
            this.lbPeriod.TabIndex = 1;
            this.lbPeriod.Text = "~";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(136, 27);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(106, 21);
            this.dtEnd.TabIndex = 0;
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(6, 27);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(106, 21);
            this.dtStart.TabIndex = 0;
            // 
            // btnConfig
            // 
            this.btnConfig.AccessibleDescription = "";
            this.btnConfig.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnConfig.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnConfig.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnConfig.ButtonText = "#설정";
            this.btnConfig.ButtonTextColor = System.Drawing.Color.White;
            this.btnConfig.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnConfig.Location = new System.Drawing.Point(825, 12);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(80, 25);
            this.btnConfig.TabIndex = 35;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // cbbPerson
            // 
            this.cbbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPerson.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbPerson.FormattingEnabled = true;
            this.cbbPerson.Location = new System.Drawing.Point(141, 27);
            this.cbbPerson.Name = "cbbPerson";
            this.cbbPerson.Size = new System.Drawing.Size(193, 20);
            this.cbbPerson.TabIndex = 9;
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
            this.btnPrint.Location = new System.Drawing.Point(739, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 25);
            this.btnPrint.TabIndex = 34;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lbPerson
            // 
            this.lbPerson.AutoSize = true;
            this.lbPerson.Location = new System.Drawing.Point(9, 31);
            this.lbPerson.Name = "lbPerson";
            this.lbPerson.Size = new System.Drawing.Size(57, 12);
            this.lbPerson.TabIndex = 8;
            this.lbPerson.Text = "사원 선택";
            // 
            // btnFileSave
            // 
            this.btnFileSave.AccessibleDescription = "";
            this.btnFileSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnFileSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnFileSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnFileSave.ButtonText = "#파일저정";
            this.btnFileSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnFileSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnFileSave.Location = new System.Drawing.Point(739, 43);
            this.btnFileSave.Name = "btnFileSave";
            this.btnFileSave.Size = new System.Drawing.Size(80, 25);
            this.btnFileSave.TabIndex = 33;
            this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
            // 
            // lsvResult
            // 
            this.lsvResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                 | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lsvResult.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvResult.FullRowSelect = true;
            this.lsvResult.GridLines = true;
            this.lsvResult.GridLinesColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lsvResult.Location = new System.Drawing.Point(40, 229);
            this.lsvResult.Message = null;
            this.lsvResult.Name = "lsvResult";
            this.lsvResult.Size = new System.Drawing.Size(921, 439);
            this.lsvResult.SortList = true;
            this.lsvResult.TabIndex = 12;
            this.lsvResult.UseCompatibleStateImageBehavior = false;
            this.lsvResult.View = System.Windows.Forms.View.Details;
            // 
            // ctmPrint
            // 
            this.ctmPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPreview,
            this.mnuPageSetup,
            this.mnuPrint});
            this.ctmPrint.Name = "ctmPrint";
            this.ctmPrint.Size = new System.Drawing.Size(132, 70);
            // 
            // mnuPreview
            // 
            this.mnuPreview.Image = global::dravalix.presentation.Properties.Resources.page_preview;
            this.mnuPreview.Name = "mnuPreview";
            this.mnuPreview.Size = new System.Drawing.Size(131, 22);
            this.mnuPreview.Text = "Preview";
            this.mnuPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // mnuPageSetup
            // 
            this.mnuPageSetup.Image = global::dravalix.presentation.Properties.Resources.page_setup;
            this.mnuPageSetup.Name = "mnuPageSetup";
            this.mnuPageSetup.Size = new System.Drawing.Size(131, 22);
            this.mnuPageSetup.Text = "PageSetup";
            this.mnuPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Image = global::dravalix.presentation.Properties.Resources.printer;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(131, 22);
            this.mnuPrint.Text = "Print";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                               | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblFind);
            this.panel1.Controls.Add(this.txtFind);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.btnFileSave);
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.lbPerson);
            this.panel1.Controls.Add(this.gbPeriod);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnConfig);
            this.panel1.Controls.Add(this.cbbPerson);
            this.panel1.Location = new System.Drawing.Point(40, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(920, 99);
            this.panel1.TabIndex = 13;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(166, 57);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(35, 12);
            this.lblFind.TabIndex = 58;
            this.lblFind.Text = "#Find";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(210, 53);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(124, 21);
            this.txtFind.TabIndex = 57;
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(40, 672);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 12);
            this.lblStatus.TabIndex = 14;
            this.lblStatus.Text = "[Status]";
            // 
            // SearchPersonFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "정해진 기간 동안의 개인별 끼니별 합계 및 총합계를 출력합니다. ";
            this.BasicStyleTopSize = new System.Drawing.Size(920, 65);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lsvResult);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "SearchPersonFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchPersonFm";
            this.Move += new System.EventHandler(this.SearchPersonFm_Move);
            this.Resize += new System.EventHandler(this.SearchPersonFm_Resize);
            this.Controls.SetChildIndex(this.lsvResult, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.gbPeriod.ResumeLayout(false);
            this.gbPeriod.PerformLayout();
            this.ctmPrint.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
