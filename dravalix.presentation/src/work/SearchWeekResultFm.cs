/*
 * Shows one week of work results as a list with one row per employee: identity columns, seven day
 * cells of worked and extra time, and weekly totals. The constructor fills the day names, loads
 * column settings from the current user's registry, builds the columns and fills the branch and
 * department boxes according to the user's manager scope. A search moves the picked date back to
 * the configured first weekday and writes dates into the day headers. It then filters records by
 * week, branch and department, reads them ordered by employee and date, and adds up the minutes
 * per day slot. Each employee's row is closed when the uid changes or the data ends. Printing and
 * CSV saving are handed to the list control, and the settings dialog swaps the column, page and
 * merge settings that the save method writes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;

using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;
using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;
using dravalix.presentation.view.work;

namespace dravalix.presentation.view.work
{
    /// <summary>
    /// Weekly worked and extra hours, one row per employee and one column per day. A row is red
    /// when a weekly limit is exceeded, and the list can be limited to those rows.
    /// </summary>
    public class SearchWeekResultFm : BasicStyle3Fm
    {
        /// <summary>
        /// Numbers a set of output positions from 0 upward, each member one above the previous one.
        /// There are 46 members: six identity positions, the work date, weekday, shift, in, out,
        /// late and lack positions, six groups of five (in, out, late, lack, time) for WT1 to WT6,
        /// then money, modify and remark. So OUPUT_PERIOD_RESULT_WT1IN is 13,
        /// OUPUT_PERIOD_RESULT_WT6TIME is 42 and OUPUT_PERIOD_RESULT_REMARK is 45.
        /// </summary>
        public enum IDX
        {
            OUPUT_PERIOD_RESULT_ID = 0,
            OUPUT_PERIOD_RESULT_NAME,
            OUPUT_PERIOD_RESULT_UNIQUE,
            OUPUT_PERIOD_RESULT_OFFICE,
            OUPUT_PERIOD_RESULT_POST,
            OUPUT_PERIOD_RESULT_STAFF,
            OUPUT_PERIOD_RESULT_WORKDATE,
            OUPUT_PERIOD_RESULT_WEEKOFDAY,
            OUPUT_PERIOD_RESULT_SHIFT,
            OUPUT_PERIOD_RESULT_IN,
            OUPUT_PERIOD_RESULT_OUT,
            OUPUT_PERIOD_RESULT_LATE,
            OUPUT_PERIOD_RESULT_LACK,
            OUPUT_PERIOD_RESULT_WT1IN,
            OUPUT_PERIOD_RESULT_WT1OUT,
            OUPUT_PERIOD_RESULT_WT1LATE,
            OUPUT_PERIOD_RESULT_WT1LACK,
            OUPUT_PERIOD_RESULT_WT1TIME,
            OUPUT_PERIOD_RESULT_WT2IN,
            OUPUT_PERIOD_RESULT_WT2OUT,
            OUPUT_PERIOD_RESULT_WT2LATE,
            OUPUT_PERIOD_RESULT_WT2LACK,
            OUPUT_PERIOD_RESULT_WT2TIME,
            OUPUT_PERIOD_RESULT_WT3IN,
            OUPUT_PERIOD_RESULT_WT3OUT,
            OUPUT_PERIOD_RESULT_WT3LATE,
            OUPUT_PERIOD_RESULT_WT3LACK,
            OUPUT_PERIOD_RESULT_WT3TIME,
            OUPUT_PERIOD_RESULT_WT4IN,
            OUPUT_PERIOD_RESULT_WT4OUT,
            OUPUT_PERIOD_RESULT_WT4LATE,
            OUPUT_PERIOD_RESULT_WT4LACK,
            OUPUT_PERIOD_RESULT_WT4TIME,
            OUPUT_PERIOD_RESULT_WT5IN,
            OUPUT_PERIOD_RESULT_WT5OUT,
            OUPUT_PERIOD_RESULT_WT5LATE,
            OUPUT_PERIOD_RESULT_WT5LACK,
            OUPUT_PERIOD_RESULT_WT5TIME,
            OUPUT_PERIOD_RESULT_WT6IN,
            OUPUT_PERIOD_RESULT_WT6OUT,
            OUPUT_PERIOD_RESULT_WT6LATE,
            OUPUT_PERIOD_RESULT_WT6LACK,
            OUPUT_PERIOD_RESULT_WT6TIME,
            OUPUT_PERIOD_RESULT_MONEY,
            OUPUT_PERIOD_RESULT_MODIFY,
            OUPUT_PERIOD_RESULT_REMARK,
        }

        /// <summary>
        /// The column count for the saved output configuration. At 0 the column loops do nothing,
        /// and the length check in LoadUseOutputConfig passes only for an empty stored string.
        /// </summary>
        private int m_cntContent = 0;

        /// <summary>
        /// Written to only when the fetch in btnSearch_Click ends with the error response.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Page setting that is loaded from the registry or defaults to 100, passed to the settings
        /// dialog and taken back from it, and saved as a decimal string. Because it is a byte, a
        /// stored value above 255 keeps only its low eight bits when loaded, so "300" becomes 44.
        /// </summary>
        private byte nPageContent;
        /// <summary>
        /// Merge option that defaults to 0. It follows the same load, dialog and save path as
        /// nPageContent.
        /// </summary>
        private byte fSameMerge;
        public DateTime m_setDateTime;
        /// <summary>
        /// Full day names, used for headers at layout time.
        /// </summary>
        private string[] strDayOfWeek = new string[7];
        /// <summary>
        /// Short day names, combined with the date in the headers after a search.
        /// </summary>
        private string[] strDOW = new string[7];
        /// <summary>
        /// Headers of the seven day columns. Slot 0 is the configured start weekday, not Sunday.
        /// RefreshListLayout creates them and each search rewrites their Text, so they must be
        /// rebuilt whenever the column layout is rebuilt.
        /// </summary>
        private ColumnHeader[] colDOW = new ColumnHeader[7];

        /// <summary>
        /// Fixed 50 slots; only the first m_cntContent are read or written.
        /// </summary>
        private stDefContent[] m_stDefContent = new stDefContent[50];
        /// <summary>
        /// Column settings in use. LoadUseOutputConfig fills them from the registry string or by
        /// copying from m_stDefContent field by field. After the settings dialog closes with OK,
        /// this reference is replaced by the dialog's array.
        /// </summary>
        private stDefContent[] m_stUseContent = new stDefContent[50];

        /// <summary>
        /// Owns the print context menu and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each entry is a code-name string, except the "****" entry added in RefreshData. The
        /// search reads the selected text, not the index, to decide both the "all" case and the
        /// office code.
        /// </summary>
        private ComboBoxEx cbbBranch;
        private ComboBoxEx cbbDept;
        private System.Windows.Forms.GroupBox grbPeriod;
        private System.Windows.Forms.DateTimePicker dtpStart;
        /// <summary>
        /// Checked by default. The search reads only this button: when it is checked every employee
        /// row is listed, and when rdbType1 is chosen instead only rows over a weekly limit are
        /// listed.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbType0;
        private System.Windows.Forms.RadioButton rdbType1;
        /// <summary>
        /// Filled only by btnSearch_Click and emptied by every layout rebuild. Print, preview, page
        /// setup and CSV saving all work on whatever rows it holds at the time.
        /// </summary>
        private dravalix.controls.ListViewEx lsvResult;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ContextMenuStrip ctmPrint;
        private System.Windows.Forms.ToolStripMenuItem ctmPreview;
        private System.Windows.Forms.ToolStripMenuItem ctmPageSetup;
        private System.Windows.Forms.ToolStripMenuItem ctmPagePrint;
        private ColorButton btnSearch;
        private ColorButton btnClose;
        private ColorButton btnSet;
        private dravalix.controls.ColorButton btnPrint;
        /// <summary>
        /// After each search it shows the number of rows actually listed, which can be lower than
        /// the number of employees fetched when only warning rows are shown.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        private ColorButton btnSave;
        private System.Windows.Forms.Panel pnlTop;

        /// <summary>
        /// The order of the steps matters. The day names must exist before RefreshListLayout reads
        /// them, and the controls must be created by InitializeComponent before the layout and the
        /// combo boxes can be filled.
        /// </summary>
        public SearchWeekResultFm()
        {
            // Filled by DayOfWeek value, Sunday 0 through Saturday 6, so the configured start
            // weekday can index the array directly.
            strDayOfWeek[(int)DayOfWeek.Sunday] = MultiLanguage.GetText(MultiLanUnique.LU_SUNDAY);
            strDayOfWeek[(int)DayOfWeek.Monday] = MultiLanguage.GetText(MultiLanUnique.LU_MONDAY);
            strDayOfWeek[(int)DayOfWeek.Tuesday] = MultiLanguage.GetText(MultiLanUnique.LU_TUESDAY);
            strDayOfWeek[(int)DayOfWeek.Wednesday] = MultiLanguage.GetText(MultiLanUnique.LU_WEDNESDAY);
            strDayOfWeek[(int)DayOfWeek.Thursday] = MultiLanguage.GetText(MultiLanUnique.LU_THURSDAY);
            strDayOfWeek[(int)DayOfWeek.Friday] = MultiLanguage.GetText(MultiLanUnique.LU_FRIDAY);
            strDayOfWeek[(int)DayOfWeek.Saturday] = MultiLanguage.GetText(MultiLanUnique.LU_SATURDAY);

            // Same indexing as strDayOfWeek. These shorter names are the ones combined with the
            // month and day in the headers after a search.
            strDOW[(int)DayOfWeek.Sunday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_SUNDAY);
            strDOW[(int)DayOfWeek.Monday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_MONDAY);
            strDOW[(int)DayOfWeek.Tuesday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_TUESDAY);
            strDOW[(int)DayOfWeek.Wednesday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_WEDNESDAY);
            strDOW[(int)DayOfWeek.Thursday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_THURSDAY);
            strDOW[(int)DayOfWeek.Friday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_FRIDAY);
            strDOW[(int)DayOfWeek.Saturday] = MultiLanguage.GetText(MultiLanUnique.LU_DOW_SATURDAY);

            // The day-name arrays are filled before this point because RefreshListLayout reads
            // strDayOfWeek.
            InitializeComponent();
            // 90% of the main form size in both directions.
            this.Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));

            // Settings are loaded before the layout is built. RefreshData comes last and only
            // fills the selection boxes. No search runs at construction, so the list starts empty.
            LoadUseOutputConfig();
            RefreshListLayout();
            RefreshData();
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent with localized ones, and sets
        /// the date picker's display format and starting value.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.LU_SEARCH_WEEKCONTROL);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LU_SEARCH_WEEKCONTROL_MESSAGE);

            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.LU_SEARCH);
            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.LU_SAVE);
            this.btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.LU_PRINT);
            this.btnSet.Text = MultiLanguage.GetText(MultiLanUnique.LU_SETTING);
            this.btnReset.Text = MultiLanguage.GetText(MultiLanUnique.LU_RESET);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LU_CLOSE);

            this.lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.LU_OFFICE);
            this.lblDept.Text = MultiLanguage.GetText(MultiLanUnique.LU_DEPT);

            this.rdbType0.Text = MultiLanguage.GetText(MultiLanUnique.LU_PREVIEW_TYPE0);
            this.rdbType1.Text = MultiLanguage.GetText(MultiLanUnique.LU_PREVIEW_TYPE2);

            this.ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.LU_PRINTPREVIEW);
            this.ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.LU_PAGESETUP);
            this.ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.LU_PRINT);

            this.grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.LU_SELECT_PERIOD);
            // The display format comes from the localized text table. The search reads Value, not
            // the displayed text, so this format does not affect which week is searched.
            this.dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.LU_DATE_FORMAT_MONTH);
            // Defaults the search to the week containing today.
            this.dtpStart.Value = DateTime.Now;
        }
        /// <summary>
        /// Copies the form font onto the custom buttons and the print menu so they match the rest
        /// of the form.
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


        /// <summary>
        /// Restores the column settings, page setting and merge option from per-user registry
        /// values, all stored under the value name COutputWeekResultDlg. Any exception while
        /// reading or parsing reaches the catch block, which resets everything to the defaults.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            try
            {
                string strSize = "";

                // OpenSubKey returns null when the key is missing. In that case strSize stays
                // empty, and the length test below passes only if the column count is 0.
                RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\Column Width");
                if (reg != null)
                {
                    // Convert.ToString gives an empty string for a missing value, so a missing
                    // value is handled the same way as a missing key.
                    strSize = Convert.ToString(reg.GetValue("COutputWeekResultDlg"));
                    reg.Close();
                }
                // The stored string holds six characters per column: a two-digit index, a
                // one-digit output flag and a three-digit width. So "031120" gives index 3, flag 1
                // and width 120. Any other length, including a string saved for a different column
                // count, falls back to the defaults.
                if (strSize.Length == 6 * m_cntContent)
                {
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        if (m_stUseContent[i] == null)
                            m_stUseContent[i] = new stDefContent();

                        // Each field is read as digits from a fixed position. A non-digit
                        // character makes Convert.ToInt32 throw, which sends control to the catch
                        // block. A two-digit index fits the byte cast without loss.
                        m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strSize.Substring(6 * i, 2));
                        m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strSize.Substring((6 * i) + 2, 1));
                        // A three-digit width can reach 999, but the byte cast keeps only the low
                        // eight bits: 120 stays 120, while 300 becomes 44.
                        m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strSize.Substring((6 * i) + 3, 3));
                    }
                    // The page size and merge option are read only when the column string matched.
                    // Otherwise they take the defaults below.
                    reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\PageContent");
                    strSize = Convert.ToString(reg.GetValue("COutputWeekResultDlg"));
                    if (strSize.Equals(""))
                    {
                        strSize = "100";
                    }
                    // An empty value was replaced by "100" above. Non-numeric text makes int.Parse
                    // throw into the catch block.
                    nPageContent = (byte)int.Parse(strSize);
                    reg.Close();

                    reg = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RalbeTor\Remote Manager\SameMerge Option");
                    strSize = Convert.ToString(reg.GetValue("COutputWeekResultDlg"));
                    if (strSize.Equals(""))
                    {
                        strSize = "0";
                    }
                    // An empty value was replaced by "0" above, so the option is off unless a
                    // number is stored.
                    fSameMerge = (byte)int.Parse(strSize);
                    reg.Close();
                }
                else
                {
                    // Fields are copied one at a time into entries of m_stUseContent, created when
                    // missing, instead of storing the default entries themselves in the array.
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        if (m_stUseContent[i] == null)
                            m_stUseContent[i] = new stDefContent();

                        m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                        m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                        m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                    }
                    // The same defaults as the catch block below.
                    nPageContent = 100;
                    fSameMerge = 0;
                }
            }
            catch
            {
                // Reached on any failure in the try block, so it must leave the form usable with
                // the default columns, page setting 100 and merge off.
                for (int i = 0; i < m_cntContent; i++)
                {
                    if (m_stUseContent[i] == null)
                        m_stUseContent[i] = new stDefContent();

                    m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                    m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                    m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                }
                nPageContent = 100;
                fSameMerge = 0;
            }
        }

        /// <summary>
        /// Column order here must match the order of SubItems added in btnSearch_Click: six
        /// identity columns, seven days, the weekly total and the weekly extra. Rebuilding clears
        /// any listed rows.
        /// </summary>
        private void RefreshListLayout()
        {
            // Clearing the columns also drops every listed row's cells from view, so a rebuild
            // always leaves an empty list until the next search.
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            ColumnHeader colHeader;

            // The six identity columns in order: user ID, name, unique, office, department and
            // EID. The search fills them with the padded uid, name, unique, office name, post name
            // and staff name.
            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_USERID);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 80;
            lsvResult.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_NAME);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 100;
            lsvResult.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_UNIQUE);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 100;
            lsvResult.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_OFFICE);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 100;
            lsvResult.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_DEPT);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 80;
            lsvResult.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_EID);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 80;
            lsvResult.Columns.Add(colHeader);
            // Day columns begin at the configured start weekday and wrap around. A start of 5
            // gives indexes 5, 6, 0, 1, 2, 3, 4. The search relabels these headers using the same
            // rotation.
            int nStart = dravalix.datamodel.SystemConfig.ServerConfig.TNA.nStartWeekDay;
            for (int i = 0; i < 7; i++)
            {
                // The headers are kept in colDOW so a search can add dates to them, so this layout
                // must exist before any search runs.
                colDOW[i] = new ColumnHeader();
                // Header slot i shows the weekday i days after the start. btnSearch_Click later
                // replaces this text with the short name plus month and day.
                colDOW[i].Text = strDayOfWeek[nStart];
                colDOW[i].TextAlign = HorizontalAlignment.Center;
                colDOW[i].Width = 90;
                lsvResult.Columns.Add(colDOW[i]);
                // Wraps after Saturday (6) back to Sunday (0).
                nStart++;
                nStart %= 7;
            }

            // Holds the sum of the seven day totals for the employee.
            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_WEEK_TOTAL_MAX);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 80;
            lsvResult.Columns.Add(colHeader);

            // Holds the sum of the seven day extras for the employee. The row turns red when
            // either this sum or the total exceeds its limit.
            colHeader = new ColumnHeader();
            colHeader.Text = MultiLanguage.GetText(MultiLanUnique.LU_WEEK_EXTRA_MAX);
            colHeader.TextAlign = HorizontalAlignment.Center;
            colHeader.Width = 80;
            lsvResult.Columns.Add(colHeader);
        }
        /// <summary>
        /// Fills the branch and department boxes according to the logged-on user's manager scope.
        /// Entries other than the "****" ones are formatted by Common.GetCodeNameString, which the
        /// search later reads back through Common.GetCode. It is called once, from the constructor,
        /// so the entries are never added twice.
        /// </summary>
        private void RefreshData()
        {
            string strText;

            // Scope 0: the branch is fixed to "all" and disabled, and the department starts on the
            // user's own. The search still restricts an "all" department to the user's own.
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // The "****" prefix is the marker the search checks with Remove(4) to recognise
                // the "all" choice.
                strText = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LU_ALL));
                cbbBranch.Items.Add(strText);
                // The user's own office is listed second, but index 0 ("all") is selected and the
                // box is disabled, so scope 0 users always search with no branch filter.
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;

                strText = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LU_ALL));
                cbbDept.Items.Add(strText);
                cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                // Index 1 is the user's own department. This box stays enabled, so the user may
                // switch to "all", which the search then limits to that same department.
                cbbDept.SelectedIndex = 1;
                return;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // Scope 1 lists every branch in the order BranchInfo returns them, with no "all"
                // entry added here.
                foreach (CodeName cnTemp in SystemConfig.BranchInfo.GetCodeNames())
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(cnTemp));
                }
                // Selecting index 1 needs at least two branch entries.
                cbbBranch.SelectedIndex = 1;

                foreach (CodeName cnTemp in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(cnTemp));
                }
                // Starts on whichever department GetCodeNames lists first.
                cbbDept.SelectedIndex = 0;
            }
            else
            {
                // Any scope other than 0 and 1 lists every branch and every department, with no
                // restriction added later by the search.
                foreach (CodeName cnTemp in SystemConfig.BranchInfo.GetCodeNames().ToArray())
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(cnTemp));
                }
                cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                cbbBranch.SelectedIndex = 0;

                foreach (CodeName cnTemp in SystemConfig.DepartmentInfo.GetCodeNames().ToArray())
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(cnTemp));
                }
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                cbbDept.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted SQL literal; O'Neil becomes
        /// O''Neil. A null value yields an empty string.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds the week range and filter from the controls, then fetches records ordered by
        /// employee and date. Each employee's days go into a single row with seven day cells and
        /// two weekly totals, and the row is added to the list according to the warning limits and
        /// the chosen view.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Moving focus away and back makes the picker commit a date still being typed before
            // Value is read.
            if (dtpStart.Focused)
            {
                this.TopLevelControl.Focus();
                dtpStart.Focus();
            }

            // Used only to turn minute counts into display text, with the digit setting from the
            // server configuration.
            WorkUtil wu = new WorkUtil();
            string strText;
            // Only the date part is used. The time of day is lost when the value is formatted as
            // yyyyMMdd.
            DateTime dateFrom = dtpStart.Value;
            String sDateFrom = dateFrom.ToString("yyyyMMdd");
            // Moves the start back to the most recent configured start weekday on or before the
            // picked date. With nStartWeekDay 1, an iDow of 3 gives an offset of -2, and an iDow
            // of 0 gives 1 - 0 - 7 = -6. The offset always falls between -6 and 0.
            int iDow = Common.GetDayOfWeek(sDateFrom);
            if (iDow < SystemConfig.ServerConfig.TNA.nStartWeekDay)
            {
                sDateFrom = Common.GetDiffDate(sDateFrom, SystemConfig.ServerConfig.TNA.nStartWeekDay - iDow - 7);
            }
            else
            {
                sDateFrom = Common.GetDiffDate(sDateFrom, SystemConfig.ServerConfig.TNA.nStartWeekDay - iDow);
            }
            // Inclusive seven-day range: the start day plus six days.
            String sDateTo = Common.GetDiffDate(sDateFrom, 6);
            String sDate;
            int iWorkDay = 0;
            // Cleared before the fetch, so if it fails the list stays empty. The status label is
            // filled in again by the finally block.
            lsvResult.Items.Clear();
            lblStatus.Text = "";

            // Uses the same rotation as RefreshListLayout, so header i, date offset i and day slot
            // i all refer to the same day.
            int nStart = dravalix.datamodel.SystemConfig.ServerConfig.TNA.nStartWeekDay;

            for (int i = 0; i < 7; i++)
            {
                // The date i days after the week start, matching the slot GetDiffDays gives a
                // record of that date further down.
                sDate = Common.GetDiffDate(sDateFrom, i);
                // Month and day are taken from positions 4–5 and 6–7 of the yyyyMMdd string.
                strText = string.Format("{0}({1:d2}/{2:d2})", strDOW[nStart], sDate.Substring(4, 2), sDate.Substring(6, 2));
                colDOW[i].Text = strText;
                nStart++;
                nStart %= 7;
            }
            string strQuery = "";
            // The dates are compared as yyyyMMdd strings, which sort in date order, and both ends
            // of the range are included.
            strQuery = string.Format(" where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", sDateFrom, sDateTo);
            // Remove(4) keeps the first four characters, so every combo entry must be at least
            // four characters long or this throws. The "all" entry is built as "**** : ..." in
            // RefreshData.
            if (cbbBranch.Text.Remove(4) == "****")
            {
                // With the "all" branch chosen, scope 1 users are still limited to their own
                // office. Other scopes get no office filter.
                if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                {
                    // The user's office code, with any quotes doubled by EscapeSql so the value
                    // stays inside its literal.
                    strQuery += string.Format(" and C_OfficeCode = '{0}'", EscapeSql(SystemConfig.LogonInfo.cOffice));
                }
            }
            else
            {
                // The code part of the chosen entry, as returned by Common.GetCode, escaped in the
                // same way.
                strQuery += string.Format(" and C_OfficeCode = '{0}'", EscapeSql(Common.GetCode(cbbBranch.Text)));
            }

            if (cbbDept.Text.Remove(4) == "****")
            {
                // With the "all" department chosen, scope 0 users are still limited to their own
                // department.
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                {
                    strQuery += string.Format(" and C_PostCode = '{0}'", EscapeSql(SystemConfig.LogonInfo.cPost));
                }
            }
            else
            {
                strQuery += string.Format(" and C_PostCode = '{0}'", EscapeSql(Common.GetCode(cbbDept.Text)));
            }
            int nCount = 0;
            // The count is used only as the denominator of the progress display.
            byte res = SocketManager.UDBClient.dbGetRecordCount("wWorkResult", strQuery, ref nCount);

            // The grouping below closes an employee's row only when L_UID changes, so this
            // ordering is required. Without it, one employee's days would be split across several
            // rows, each with partial weekly totals.
            strQuery += " order by L_UID, C_WorkDate";
            // Shown before the fetch and closed in the finally block, so an exception during the
            // fetch still closes it.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            // Each fetched column has a value buffer and a length buffer. Char columns are read
            // back using the length written into their length buffer.
            byte[] nuiUid = new byte[4];
            // The size of each four-byte int buffer. It is passed as the length of every COL_LONG
            // binding.
            int lenUid = 4;
            byte[] nuUid = new byte[4];

            // The fetch receives each char buffer together with its Length, so changing a buffer's
            // size changes how much of that column can be received.
            byte[] szUser = new byte[31];
            byte[] nuiUser = new byte[4];
            byte[] szUnique = new byte[21];
            byte[] nuiUnique = new byte[4];
            byte[] szDInclude = new byte[9]; // YYYYMMDD
            byte[] nuiDInclude = new byte[4];
            byte[] szDRetired = new byte[9]; // YYYYMMDD
            byte[] nuiDRetired = new byte[4];
            byte[] szOffice = new byte[31];
            byte[] nuiOffice = new byte[4];
            byte[] szNOffice = new byte[31];
            byte[] nuiNOffice = new byte[4];
            byte[] szPost = new byte[31];
            byte[] nuiPost = new byte[4];
            byte[] szNPost = new byte[31];
            byte[] nuiNPost = new byte[4];
            byte[] szStaff = new byte[31];
            byte[] nuiStaff = new byte[4];
            byte[] szNStaff = new byte[31];
            byte[] nuiNStaff = new byte[4];

            byte[] szWorkDate = new byte[9];
            byte[] nuiWorkDate = new byte[4];
            byte[] szShift = new byte[3];
            byte[] nuiShift = new byte[4];
            byte[] szNShift = new byte[31];
            byte[] nuiNShift = new byte[4];

            byte[] nuComplete = new byte[4];
            byte[] nuWorkState = new byte[4];
            byte[] nuMultiRange = new byte[4];
            byte[] nuIn = new byte[4];
            byte[] nuOut = new byte[4];
            byte[] nuLate = new byte[4];
            byte[] nuLack = new byte[4];

            byte[] ntWt1In = new byte[4];
            byte[] ntWt1Out = new byte[4];
            byte[] ntWt1Late = new byte[4];
            byte[] ntWt1Lack = new byte[4];
            byte[] ntWt1Time = new byte[4];
            byte[] ntWt2In = new byte[4];
            byte[] ntWt2Out = new byte[4];
            byte[] ntWt2Late = new byte[4];
            byte[] ntWt2Lack = new byte[4];
            byte[] ntWt2Time = new byte[4];
            byte[] ntWt3In = new byte[4];
            byte[] ntWt3Out = new byte[4];
            byte[] ntWt3Late = new byte[4];
            byte[] ntWt3Lack = new byte[4];
            byte[] ntWt3Time = new byte[4];
            byte[] ntWt4In = new byte[4];
            byte[] ntWt4Out = new byte[4];
            byte[] ntWt4Late = new byte[4];
            byte[] ntWt4Lack = new byte[4];
            byte[] ntWt4Time = new byte[4];
            byte[] ntWt5In = new byte[4];
            byte[] ntWt5Out = new byte[4];
            byte[] ntWt5Late = new byte[4];
            byte[] ntWt5Lack = new byte[4];
            byte[] ntWt5Time = new byte[4];
            byte[] ntWt6In = new byte[4];
            byte[] ntWt6Out = new byte[4];
            byte[] ntWt6Late = new byte[4];
            byte[] ntWt6Lack = new byte[4];
            byte[] ntWt6Time = new byte[4];
            // Eight bytes, read back as a double.
            byte[] nuPayMoney = new byte[8];
            byte[] nfModify = new byte[4]; // 수정 결과여부

            byte[] szRemark = new byte[251];
            byte[] nuiRemark = new byte[4];

            // The row being built. It carries over from one fetched record to the next for the
            // same employee and is null between employees.
            ListViewItem lvItem = null;

            int nUid = 0;
            int nTotalTime, nExtraTime;
            // Minutes worked and extra minutes for each day slot of the current employee. They are
            // reset each time a row is closed.
            int[] nTotals = new int[7];
            int[] nExtras = new int[7];
            for (int j = 0; j < 7; j++)
            {
                nTotals[j] = nExtras[j] = 0;
            }

            // The uid of the row being built. Comparing it with each record's uid is how an
            // employee's records are grouped into one row.
            int nLastUid = 0;
            // Records read so far, used as the numerator of the progress display, with nCount as
            // the denominator.
            int nCount2 = 0;
            try
            {
                // The 26 is the number of column bindings that follow. Each binding is a name, a
                // type, a value buffer, its length and a length buffer. Adding or removing a
                // binding means changing this count too. Every int column shares lenUid as its
                // length and nuiUid as its length buffer.
                res = SocketManager.UDBClient.dbFetchRead("wWorkResult", 26, strQuery,
                                                    "L_UID", UDBClient.DefColType.COL_LONG, nuUid, lenUid, nuiUid,
                                                    "C_Name", UDBClient.DefColType.COL_CHAR, szUser, szUser.Length, nuiUser,
                                                    "C_Unique", UDBClient.DefColType.COL_CHAR, szUnique, szUnique.Length, nuiUnique,
                                                    "C_OfficeCode", UDBClient.DefColType.COL_CHAR, szOffice, szOffice.Length, nuiOffice,
                                                    "C_OfficeName", UDBClient.DefColType.COL_CHAR, szNOffice, szNOffice.Length, nuiNOffice,
                                                    "C_PostCode", UDBClient.DefColType.COL_CHAR, szPost, szPost.Length, nuiPost,
                                                    "C_PostName", UDBClient.DefColType.COL_CHAR, szNPost, szNPost.Length, nuiNPost,
                                                    "C_StaffCode", UDBClient.DefColType.COL_CHAR, szStaff, szStaff.Length, nuiStaff,
                                                    "C_StaffName", UDBClient.DefColType.COL_CHAR, szNStaff, szNStaff.Length, nuiNStaff,
                                                    "C_WorkDate", UDBClient.DefColType.COL_CHAR, szWorkDate, szWorkDate.Length, nuiWorkDate,
                                                    "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, szShift, szShift.Length, nuiShift,
                                                    "C_ShiftName", UDBClient.DefColType.COL_CHAR, szNShift, szNShift.Length, nuiNShift,
                                                    "L_WorkState", UDBClient.DefColType.COL_LONG, nuWorkState, lenUid, nuiUid,
                                                    "L_Complete", UDBClient.DefColType.COL_LONG, nuComplete, lenUid, nuiUid,
                                                    "L_InTime", UDBClient.DefColType.COL_LONG, nuIn, lenUid, nuiUid,
                                                    "L_OutTime", UDBClient.DefColType.COL_LONG, nuOut, lenUid, nuiUid,
                                                    "L_LateTime", UDBClient.DefColType.COL_LONG, nuLate, lenUid, nuiUid,
                                                    "L_LackTime", UDBClient.DefColType.COL_LONG, nuLack, lenUid, nuiUid,
                                                    "L_WT1Time", UDBClient.DefColType.COL_LONG, ntWt1Time, lenUid, nuiUid,
                                                    "L_WT2Time", UDBClient.DefColType.COL_LONG, ntWt2Time, lenUid, nuiUid,
                                                    "L_WT3Time", UDBClient.DefColType.COL_LONG, ntWt3Time, lenUid, nuiUid,
                                                    "L_WT4Time", UDBClient.DefColType.COL_LONG, ntWt4Time, lenUid, nuiUid,
                                                    "L_WT5Time", UDBClient.DefColType.COL_LONG, ntWt5Time, lenUid, nuiUid,
                                                    "L_WT6Time", UDBClient.DefColType.COL_LONG, ntWt6Time, lenUid, nuiUid,
                                                    "L_Modify", UDBClient.DefColType.COL_LONG, nfModify, lenUid, nuiUid,
                                                    "C_Remark", UDBClient.DefColType.COL_CHAR, szRemark, szRemark.Length, nuiRemark);
                // dbFetchGet returns 0 for each row and 1 at the end of data. Any other value ends
                // the loop, and 153 is logged as a failure.
                while (res == 0)
                {
                    // Advances to the next record and sets the code that decides whether a record
                    // was read, the data ended, or the loop stops.
                    res = SocketManager.UDBClient.dbFetchGet();
                    if (res == 0)
                    {
                        WorkResult workResult = new WorkResult();
                        // BitConverter reads the four bytes in the machine's byte order.
                        workResult.uid = BitConverter.ToInt32(nuUid, 0);
                        // The name is cut to the length the fetch wrote into its length buffer,
                        // not the full buffer size.
                        workResult.name = Common.GetString(szUser, 0, BitConverter.ToInt32(nuiUser, 0));
                        workResult.unique = Common.GetString(szUnique, 0, BitConverter.ToInt32(nuiUnique, 0));
                        workResult.dInclude = Common.GetString(szDInclude, 0, BitConverter.ToInt32(nuiDInclude, 0));
                        workResult.dRetired = Common.GetString(szDRetired, 0, BitConverter.ToInt32(nuiDRetired, 0));
                        workResult.cOffice = Common.GetString(szOffice, 0, BitConverter.ToInt32(nuiOffice, 0));
                        workResult.nOffice = Common.GetString(szNOffice, 0, BitConverter.ToInt32(nuiNOffice, 0));
                        workResult.cPost = Common.GetString(szPost, 0, BitConverter.ToInt32(nuiPost, 0));
                        workResult.nPost = Common.GetString(szNPost, 0, BitConverter.ToInt32(nuiNPost, 0));
                        workResult.cStaff = Common.GetString(szStaff, 0, BitConverter.ToInt32(nuiStaff, 0));
                        workResult.nStaff = Common.GetString(szNStaff, 0, BitConverter.ToInt32(nuiNStaff, 0));
                        workResult.workDate = Common.GetString(szWorkDate, 0, BitConverter.ToInt32(nuiWorkDate, 0));
                        workResult.cShift = Common.GetString(szShift, 0, BitConverter.ToInt32(nuiShift, 0));
                        workResult.nShift = Common.GetString(szNShift, 0, BitConverter.ToInt32(nuiNShift, 0));
                        workResult.complete = BitConverter.ToInt32(nuComplete, 0);
                        workResult.workState = BitConverter.ToInt32(nuWorkState, 0);
                        workResult.multiRange = BitConverter.ToInt32(nuMultiRange, 0);
                        workResult.intime = BitConverter.ToInt32(nuIn, 0);
                        workResult.outtime = BitConverter.ToInt32(nuOut, 0);
                        workResult.latetime = BitConverter.ToInt32(nuLate, 0);
                        workResult.lacktime = BitConverter.ToInt32(nuLack, 0);
                        workResult.wtin[0] = BitConverter.ToInt32(ntWt1In, 0);
                        workResult.wtout[0] = BitConverter.ToInt32(ntWt1Out, 0);
                        workResult.wtlate[0] = BitConverter.ToInt32(ntWt1Late, 0);
                        workResult.wtlack[0] = BitConverter.ToInt32(ntWt1Lack, 0);
                        workResult.wttime[0] = BitConverter.ToInt32(ntWt1Time, 0);
                        workResult.wtin[1] = BitConverter.ToInt32(ntWt2In, 0);
                        workResult.wtout[1] = BitConverter.ToInt32(ntWt2Out, 0);
                        workResult.wtlate[1] = BitConverter.ToInt32(ntWt2Late, 0);
                        workResult.wtlack[1] = BitConverter.ToInt32(ntWt2Lack, 0);
                        workResult.wttime[1] = BitConverter.ToInt32(ntWt2Time, 0);
                        workResult.wtin[2] = BitConverter.ToInt32(ntWt3In, 0);
                        workResult.wtout[2] = BitConverter.ToInt32(ntWt3Out, 0);
                        workResult.wtlate[2] = BitConverter.ToInt32(ntWt3Late, 0);
                        workResult.wtlack[2] = BitConverter.ToInt32(ntWt3Lack, 0);
                        workResult.wttime[2] = BitConverter.ToInt32(ntWt3Time, 0);
                        workResult.wtin[3] = BitConverter.ToInt32(ntWt4In, 0);
                        workResult.wtout[3] = BitConverter.ToInt32(ntWt4Out, 0);
                        workResult.wtlate[3] = BitConverter.ToInt32(ntWt4Late, 0);
                        workResult.wtlack[3] = BitConverter.ToInt32(ntWt4Lack, 0);
                        workResult.wttime[3] = BitConverter.ToInt32(ntWt4Time, 0);
                        workResult.wtin[4] = BitConverter.ToInt32(ntWt5In, 0);
                        workResult.wtout[4] = BitConverter.ToInt32(ntWt5Out, 0);
                        workResult.wtlate[4] = BitConverter.ToInt32(ntWt5Late, 0);
                        workResult.wtlack[4] = BitConverter.ToInt32(ntWt5Lack, 0);
                        workResult.wttime[4] = BitConverter.ToInt32(ntWt5Time, 0);
                        workResult.wtin[5] = BitConverter.ToInt32(ntWt6In, 0);
                        workResult.wtout[5] = BitConverter.ToInt32(ntWt6Out, 0);
                        workResult.wtlate[5] = BitConverter.ToInt32(ntWt6Late, 0);
                        workResult.wtlack[5] = BitConverter.ToInt32(ntWt6Lack, 0);
                        workResult.wttime[5] = BitConverter.ToInt32(ntWt6Time, 0);

                        workResult.paymoney = BitConverter.ToDouble(nuPayMoney, 0);

                        workResult.fmodify = BitConverter.ToInt32(nfModify, 0);
                        workResult.remark = Common.GetString(szRemark, 0, BitConverter.ToInt32(nuiRemark, 0));

                        // A change of uid closes the previous employee's row before a new one
                        // starts. An nLastUid of 0 means no employee yet, so uids are expected to
                        // be positive.
                        if (nLastUid != workResult.uid)
                        {
                            if (nLastUid > 0)
                            {
                                // Adds up the seven day cells into the weekly values while the
                                // cells are appended. The day cells become columns 7 to 13, after
                                // the six identity columns.
                                nTotalTime = nExtraTime = 0;
                                for (int j = 0; j < 7; j++)
                                {
                                    // Each day cell shows worked and extra time as "total |
                                    // extra", converted from minutes.
                                    strText = string.Format("{0} | {1}", wu.ConvHHMMfromMinute(nTotals[j], SystemConfig.ServerConfig.TNA.minuteDigit),
                                                             wu.ConvHHMMfromMinute(nExtras[j], SystemConfig.ServerConfig.TNA.minuteDigit));
                                    lvItem.SubItems.Add(strText);
                                    nTotalTime += nTotals[j];
                                    nExtraTime += nExtras[j];
                                }
                                // The weekly total and extra fill the last two columns. Five days
                                // of 570 minutes give a total of 2850 minutes.
                                strText = wu.ConvHHMMfromMinute(nTotalTime, SystemConfig.ServerConfig.TNA.minuteDigit);
                                lvItem.SubItems.Add(strText);
                                strText = wu.ConvHHMMfromMinute(nExtraTime, SystemConfig.ServerConfig.TNA.minuteDigit);
                                lvItem.SubItems.Add(strText);

                                // A limit must be strictly exceeded, compared in the same minute
                                // units as the sums. With nAlarmWeekTotal at 2400, a week of 2460
                                // is red and a week of exactly 2400 is not. Red rows are always
                                // listed; the others only when rdbType0 (all records) is chosen.
                                if (nTotalTime > SystemConfig.ServerConfig.TNA.nAlarmWeekTotal || nExtraTime > SystemConfig.ServerConfig.TNA.nAlarmWeekExtra)
                                {
                                    lvItem.ForeColor = Color.Red;
                                    // Only rows added here count toward the status label. A row
                                    // that is skipped when only warnings are shown is dropped.
                                    lsvResult.Items.Add(lvItem);
                                }
                                else
                                {
                                    if (rdbType0.Checked)
                                    {
                                        lsvResult.Items.Add(lvItem);
                                    }
                                }
                                // Cleared so that days with no record for the next employee show
                                // zero instead of the previous employee's values.
                                lvItem = null;
                                for (int j = 0; j < 7; j++)
                                {
                                    nTotals[j] = nExtras[j] = 0;
                                }
                            }
                            // The uid shown is padded with zeros to uidCipher digits: uid 42 with
                            // uidCipher 6 reads 000042. A uid with more digits is left as it is.
                            nUid = workResult.uid;
                            strText = nUid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                            lvItem = new ListViewItem(strText);
                            lvItem.SubItems.Add(workResult.name);
                            lvItem.SubItems.Add(workResult.unique);
                            lvItem.SubItems.Add(workResult.nOffice);
                            lvItem.SubItems.Add(workResult.nPost);
                            lvItem.SubItems.Add(workResult.nStaff);

                            // Set after the new row exists, so the next record for the same uid
                            // falls through to the day-slot assignment without opening another
                            // row.
                            nLastUid = workResult.uid;
                        }
                        // Day slot 0 to 6, counted from the first day of the week. The date filter
                        // in the query keeps it in range; a date outside the week would index past
                        // the arrays. Values are assigned, not added, so a second record for the
                        // same employee and day replaces the first.
                        iWorkDay = Common.GetDiffDays(sDateFrom, workResult.workDate);
                        nExtras[iWorkDay] = workResult.wttime[1] + workResult.wttime[2] + workResult.wttime[3] + workResult.wttime[4] + workResult.wttime[5];
                        // Extra is wttime[1] through wttime[5], and the total adds wttime[0] to
                        // that. For wttime {480, 60, 30, 0, 0, 0}, extra is 90 and the total is
                        // 570 minutes.
                        nTotals[iWorkDay] = workResult.wttime[0] + nExtras[iWorkDay];
                        nCount2++;
                        // Updates the progress after each record.
                        WaitDialog.Message(Global.strProcessing, nCount2, nCount);
                    }
                    else if (res == 1)
                    {
                        // End of data. The last employee never sees a uid change, so its row is
                        // closed here. This block mirrors the one inside the row branch, and the
                        // two must be kept alike.
                        if (nLastUid > 0)
                        {
                            // Closes the last employee's row with the same sums, colour rule and
                            // view rule as the uid-change block.
                            nTotalTime = nExtraTime = 0;
                            for (int j = 0; j < 7; j++)
                            {
                                strText = string.Format("{0} | {1}", wu.ConvHHMMfromMinute(nTotals[j], SystemConfig.ServerConfig.TNA.minuteDigit),
                                                         wu.ConvHHMMfromMinute(nExtras[j], SystemConfig.ServerConfig.TNA.minuteDigit));
                                lvItem.SubItems.Add(strText);
                                nTotalTime += nTotals[j];
                                nExtraTime += nExtras[j];
                            }
                            strText = wu.ConvHHMMfromMinute(nTotalTime, SystemConfig.ServerConfig.TNA.minuteDigit);
                            lvItem.SubItems.Add(strText);
                            strText = wu.ConvHHMMfromMinute(nExtraTime, SystemConfig.ServerConfig.TNA.minuteDigit);
                            lvItem.SubItems.Add(strText);

                            if (nTotalTime > SystemConfig.ServerConfig.TNA.nAlarmWeekTotal || nExtraTime > SystemConfig.ServerConfig.TNA.nAlarmWeekExtra)
                            {
                                lvItem.ForeColor = Color.Red;
                                lsvResult.Items.Add(lvItem);
                            }
                            else
                            {
                                if (rdbType0.Checked)
                                {
                                    lsvResult.Items.Add(lvItem);
                                }
                            }
                            lvItem = null;
                        }
                    }
                }
                // Checked after the loop, once the fetch has stopped. Only the error response is
                // logged, and the rows already added stay in the list.
                if (res == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }
            }
            finally
            {
                // Runs whether the fetch succeeded, failed or threw: it ends the fetch, closes the
                // wait dialog and shows the count of listed rows.
                SocketManager.UDBClient.dbFetchEnd();
                WaitDialog.Close();
                lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.LU_LOG_CNT), lsvResult.Items.Count);
            }
        }

        /// <summary>
        /// Shows the print menu. Its items lead to mnuPreview_Click, mnuPageSetup_Click and
        /// mnuPrint_Click.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print menu at the button's top-left corner.
            this.ctmPrint.Show(this.btnPrint, new Point());
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            String title = MultiLanguage.GetText(MultiLanUnique.LU_USER_HELP);
            // The list control builds the preview with the localized title.
            lsvResult.Preview(title);
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            // Opens the list control's page setup, which is used by the later preview and print.
            lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            String title = MultiLanguage.GetText(MultiLanUnique.LU_USER_HELP);
            // Prints the rows currently listed, with the same title as the preview.
            lsvResult.Print(title);
        }

        /// <summary>
        /// Writes the rows currently listed to a CSV file chosen by the user. SaveTextFile returns
        /// false on failure, which shows a fixed English message instead of the localized success
        /// text.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgFile = new SaveFileDialog();
            dlgFile.Filter = "Text Files (*.csv) |*.csv";
            // Timestamped to the second so each save gets a distinct default name.
            dlgFile.FileName = string.Format("OUTPUT_WEEK_RESULT_{0}.csv", DateTime.Now.ToString("yyyyMMdd-HHmmss"));


            // Only Cancel ends the save here. Any other dialog result goes on to write the file.
            if (dlgFile.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            if (lsvResult.SaveTextFile(dlgFile.FileName))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LU_MSG81));
            }
            else
            {
                MessageBoxEx.Show("Please, Check file.!!!");
            }
        }


        /// <summary>
        /// Hands the current settings to the settings dialog. The arrays are passed by reference,
        /// not copied, so any changes the dialog makes to their elements are seen here whatever
        /// result it returns.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SetConfigFm dlgSetConfig = new SetConfigFm();
            dlgSetConfig.m_nCntContent = m_cntContent;
            dlgSetConfig.m_stDefContent = m_stDefContent;
            dlgSetConfig.m_stUseContent = this.m_stUseContent;
            dlgSetConfig.m_nPageContent = this.nPageContent;
            dlgSetConfig.m_fSameMerge = this.fSameMerge;
            if (dlgSetConfig.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The dialog's values are taken only when it does not return Cancel.
            this.m_stUseContent = dlgSetConfig.m_stUseContent;
            this.nPageContent = dlgSetConfig.m_nPageContent;
            this.fSameMerge = dlgSetConfig.m_fSameMerge;
            // Saved before the layout is rebuilt. Rebuilding clears the list, so a new search is
            // needed to show data again.
            SaveUseOutputConfig();
            RefreshListLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form. Dispose below releases the components container.
            this.Close();
        }

        /// <summary>
        /// Column widths set here are not saved; the saved settings change only through
        /// btnSet_Click.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resizes every column to fit its header text.
            lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Writes the column string, page setting and merge option to the same per-user registry
        /// values that LoadUseOutputConfig reads. CreateSubKey opens or creates each key for
        /// writing.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            string strSize = "";
            string strTemp = "";
            for (int i = 0; i < m_cntContent; i++)
            {
                // This must produce the six-character layout that LoadUseOutputConfig parses. An
                // index of 100 or more, or a flag of 10 or more, changes the length, and the next
                // load then falls back to defaults.
                strTemp = string.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
                strSize += strTemp;
            }


            RegistryKey reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\Column Width");
            if (reg != null)
            {
                reg.SetValue("COutputWeekResultDlg", strSize);
                reg.Close();
            }
            // The page setting and merge option are stored as plain decimal text and read back by
            // int.Parse when the form next loads.
            strSize = string.Format("{0}", nPageContent);
            reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\PageContent");
            if (reg != null)
            {
                reg.SetValue("COutputWeekResultDlg", strSize);
                reg.Close();
            }

            strSize = string.Format("{0}", fSameMerge);
            reg = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RalbeTor\Remote Manager\SameMerge Option");
            if (reg != null)
            {
                reg.SetValue("COutputWeekResultDlg", strSize);
                reg.Close();
            }
        }

        /// <summary>
        /// Releases the components container, which owns the print menu, before the base form
        /// cleans up.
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
        /// Creates and places the controls, wires the click handlers and sets placeholder texts
        /// that InitControlText later replaces. rdbType0 starts checked and btnSet starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbbBranch = new dravalix.controls.ComboBoxEx();
            this.cbbDept = new dravalix.controls.ComboBoxEx();
            this.grbPeriod = new System.Windows.Forms.GroupBox();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.rdbType0 = new System.Windows.Forms.RadioButton();
            this.rdbType1 = new System.Windows.Forms.RadioButton();
            this.lsvResult = new dravalix.controls.ListViewEx();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.ctmPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPagePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSearch = new ColorButton();
            this.btnClose = new ColorButton();
            this.btnSet = new ColorButton();
            this.btnPrint = new ColorButton();
            this.btnSave = new ColorButton();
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
            this.grbPeriod.Controls.Add(this.dtpStart);
            this.grbPeriod.Location = new System.Drawing.Point(275, 9);
            this.grbPeriod.Name = "grbPeriod";
            this.grbPeriod.Size = new System.Drawing.Size(230, 48);
            this.grbPeriod.TabIndex = 9;
            this.grbPeriod.TabStop = false;
            this.grbPeriod.Text = "#조회 기간 지정";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(70, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(100, 21);
            this.dtpStart.TabIndex = 10;
            // 
            // rdbType0
            // 
            this.rdbType0.AutoSize = true;
            this.rdbType0.Checked = true;
            this.rdbType0.Location = new System.Drawing.Point(514, 14);
            this.rdbType0.Name = "rdbType0";
            this.rdbType0.Size = new System.Drawing.Size(109, 16);
            this.rdbType0.TabIndex = 10;
            this.rdbType0.TabStop = true;
            this.rdbType0.Text = "#전체 기록 보기";
            this.rdbType0.UseVisualStyleBackColor = true;
            // 
            // rdbType1
            // 
            this.rdbType1.AutoSize = true;
            this.rdbType1.Location = new System.Drawing.Point(514, 36);
            this.rdbType1.Name = "rdbType1";
            this.rdbType1.Size = new System.Drawing.Size(121, 16);
            this.rdbType1.TabIndex = 10;
            this.rdbType1.Text = "#경고자 기록 보기";
            this.rdbType1.UseVisualStyleBackColor = true;
            // 
            // lsvResult
            // 
            this.lsvResult.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right;
            this.lsvResult.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvResult.FullRowSelect = true;
            this.lsvResult.GridLines = true;
            this.lsvResult.GridLinesColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.lsvResult.Location = new System.Drawing.Point(40, 192);
            this.lsvResult.Message = null;
            this.lsvResult.Name = "lsvResult";
            this.lsvResult.Size = new System.Drawing.Size(945, 478);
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
            this.ctmPreview.Image = global::dravalix.presentation.Properties.Resources.page_preview;
            this.ctmPreview.Name = "ctmPreview";
            this.ctmPreview.Size = new System.Drawing.Size(131, 22);
            this.ctmPreview.Text = "Pre&View";
            this.ctmPreview.Click += new System.EventHandler(this.mnuPreview_Click);
            // 
            // ctmPageSetup
            // 
            this.ctmPageSetup.Image = global::dravalix.presentation.Properties.Resources.page_setup;
            this.ctmPageSetup.Name = "ctmPageSetup";
            this.ctmPageSetup.Size = new System.Drawing.Size(131, 22);
            this.ctmPageSetup.Text = "Page&Setup";
            this.ctmPageSetup.Click += new System.EventHandler(this.mnuPageSetup_Click);
            // 
            // ctmPagePrint
            // 
            this.ctmPagePrint.Image = global::dravalix.presentation.Properties.Resources.printer;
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
            this.btnSearch.TabIndex = 51;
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
            this.btnClose.TabIndex = 50;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            this.btnSet.TabIndex = 48;
            this.btnSet.Visible = false;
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
            this.btnPrint.Location = new System.Drawing.Point(756, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 25);
            this.btnPrint.TabIndex = 47;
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
            this.btnSave.TabIndex = 49;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(40, 673);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(13, 12);
            this.lblStatus.TabIndex = 52;
            this.lblStatus.Text = "..";
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlTop.AutoScroll = true;
            this.pnlTop.Controls.Add(this.lblBranch);
            this.pnlTop.Controls.Add(this.cbbDept);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.cbbBranch);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.grbPeriod);
            this.pnlTop.Controls.Add(this.btnSet);
            this.pnlTop.Controls.Add(this.rdbType0);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.rdbType1);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Controls.Add(this.lblDept);
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Location = new System.Drawing.Point(40, 124);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(945, 65);
            this.pnlTop.TabIndex = 53;
            // 
            // SearchWeekResultFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "주간 근무 현황을 출력합니다. 출력 내용을 파일로 저장, 인쇄 할 수 있습니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(944, 65);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lsvResult);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "SearchWeekResultFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchWeekResult";
            this.Controls.SetChildIndex(this.lsvResult, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.grbPeriod.ResumeLayout(false);
            this.ctmPrint.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
