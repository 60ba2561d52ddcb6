/*
 * Shows work-result records whose lack time is above zero for a chosen date range, filtered by
 * office and department, in a list view that can be previewed, printed or saved as CSV. Columns
 * come from two tables: m_stDefContent holds every possible column in IDX order, and
 * m_stUseContent holds the user's order, visibility and widths, loaded from the per-user registry
 * or copied from the defaults. RefreshListLayout builds the headers and btnSearch_Click builds
 * each row from the same user table through GetContentString, so headers and cells line up. The
 * constructor must build the defaults before loading, because the default count sets the length
 * the stored layout must match. The settings dialog edits the user table, which is then written
 * back to the registry and the headers are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.common.work;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.presentation.Properties;
using dravalix.presentation;

namespace dravalix.presentation.view.work
{
    public partial class ucOutputStateLack : UserControl, IBasicStyle
    {
        /// <summary>
        /// Each value is a position in m_stDefContent, because CreateDefaultOutputConfig adds
        /// entries in this same order and stores the position as nDefIndex. GetContentString
        /// switches on these values. Adding a column needs a new member here, a default entry in
        /// the matching place and a new case. It also changes the stored layout length, so layouts
        /// already saved fall back to the defaults.
        /// </summary>
        public enum IDX
        {
            /// <summary>
            /// Starting at 0 keeps each value equal to its array slot in m_stDefContent.
            /// </summary>
            STATE_LACK_ID = 0,
            STATE_LACK_NAME,
            STATE_LACK_UNIQUE,
            STATE_LACK_OFFICE,
            STATE_LACK_POST,
            STATE_LACK_STAFF,
            STATE_LACK_WORKDATE,
            STATE_LACK_WEEKOFDAY,
            STATE_LACK_SHIFT,
            STATE_LACK_INTIME,
            STATE_LACK_OUTTIME,
            STATE_LACK_LACKTIME,
            STATE_LACK_WT1IN,
            STATE_LACK_WT1LACK,
            STATE_LACK_WT2IN,
            STATE_LACK_WT2LACK,
            STATE_LACK_WT3IN,
            STATE_LACK_WT3LACK,
            STATE_LACK_WT4IN,
            STATE_LACK_WT4LACK,
            STATE_LACK_WT5IN,
            STATE_LACK_WT5LACK,
            STATE_LACK_WT6IN,
            STATE_LACK_WT6LACK
        }

        /// <summary>
        /// Used in this control only to log a failed fetch in btnSearch_Click.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Number of filled default entries, 24 after CreateDefaultOutputConfig. It bounds every
        /// loop over both tables and sets the expected stored layout length of 6 characters per
        /// entry.
        /// </summary>
        int m_cntContent;
        /// <summary>
        /// Fixed table of 50 slots. Only the first m_cntContent are filled, and slot n always
        /// describes column IDX n with its localized title.
        /// </summary>
        private stDefContent[] m_stDefContent = new stDefContent[50];
        /// <summary>
        /// User layout: slot i is the i-th column position. Its nDefIndex points back into
        /// m_stDefContent for the title and the cell content.
        /// </summary>
        private stDefContent[] m_stUseContent = new stDefContent[50];
        /// <summary>
        /// Loaded from and saved to the registry and handed to the settings dialog. Nothing else in
        /// this control reads it.
        /// </summary>
        byte nPageContent;
        /// <summary>
        /// Same as nPageContent: loaded, saved and passed to the settings dialog only.
        /// </summary>
        byte fSameMerge;

        public ucOutputStateLack()
        {
            InitializeComponent();
            
            // Must come first. It sets m_cntContent, which LoadUseOutputConfig needs to check the
            // stored layout length, and it fills the titles RefreshListLayout looks up.
            CreateDefaultOutputConfig();
            LoadUseOutputConfig();
            RefreshListLayout();
            // Only fills the office and department filters; no rows are fetched until the search
            // button is pressed.
            RefreshData();
            // Clears the "[Status]" placeholder text set by the designer.
            lblStatus.Text = "";
        }
        /// <summary>
        /// Replaces designer texts with localized ones and sets both date pickers to the current
        /// moment. Calling it again therefore discards any range the user had chosen.
        /// </summary>
        public void InitControlText()
        {
            this.Text = MultiLanguage.GetText(MultiLanUnique.MLU_OUTPUT_STATELACK);
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_SEARCH);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.MLU_SAVE);
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.MLU_PRINT);
            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.MLU_CONFIG);
            btnReset.Text = MultiLanguage.GetText(MultiLanUnique.MLU_RESET);
            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_OFFICE);
            lblDept.Text = MultiLanguage.GetText(MultiLanUnique.MLU_POST);
            ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.MLU_PREVIEW);
            ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.MLU_PAGESETUP);
            ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.MLU_PRINT);

            grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.MLU_WORK_PERIOD);
            // Changes only how the pickers display dates; the search always formats its own
            // yyyyMMdd strings from Value.
            dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_DATE_FORMAT1);
            dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_DATE_FORMAT1);
            // Both pickers get the same instant, so later differences between them are whole days
            // unless the user changes the time part.
            dtpStart.Value = dtpEnd.Value= DateTime.Now;

        }
        /// <summary>
        /// Only the four ColorButtons take the given font; labels, combo boxes and the list keep
        /// the designer font.
        /// </summary>
        public void InitFont(Font font)
        {
            btnSearch.Font = font;
            btnSave.Font = font;
            btnPrint.Font = font;
            btnSet.Font = font;
        }

        #region IBasicStyle 멤버


        /// <summary>
        /// Nothing to load here; the constructor already builds the layout and fills the filters.
        /// </summary>
        public void InitData()
        {
        }

        public void Destroy()
        {
        }

        #endregion

        /// <summary>
        /// Builds the 24 default columns in IDX order. Each entry gets a localized title, its own
        /// position as nDefIndex, a width in pixels and an output flag. The six work-time pairs
        /// start hidden with flag 0. Day of week uses flag 2, which is shown like 1 because every
        /// reader in this control only tests the flag against 0.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            // Restarting at 0 means a second call rebuilds the table from the first slot instead
            // of appending.
            m_cntContent = 0;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_ID);
            // Storing the position here is what lets a user entry refer back to this default, and
            // lets GetContentString match it against IDX.
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_NAME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_UNIQUE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;


            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OFFICE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_POST);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_STAFF);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WORK_DATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_DAY_OF_WEEK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            // Only compared with 0 in this control, so this column is visible by default just like
            // those with flag 1.
            m_stDefContent[m_cntContent].fOutput = 2;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_SHIFT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_OUTTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT1_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            // From here to the last entry, the work-time in/lack columns are off until enabled in
            // the settings dialog.
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT1_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT2_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT2_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT3_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT3_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT4_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT4_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT5_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT5_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT6_INTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MLU_WT6_LACKTIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
        }
        /// <summary>
        /// Reads the stored layout as 6 characters per column: 2-digit default index, 1-digit
        /// output flag and 3-digit width. For example "072080" means default column 7, flag 2,
        /// width 80. With 24 columns a valid string is 144 characters long. Any other length,
        /// including a missing key or value, takes the else branch and copies the defaults. In that
        /// case the page count becomes 100 and merging becomes 0.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            string strBuf = "";

            // OpenSubKey opens read-only and returns null when the key does not exist, which
            // leaves strBuf empty and leads to the defaults.
            Microsoft.Win32.RegistryKey regPoint
                = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (regPoint != null)
            {
                // GetValue returns null for a missing value, and Convert.ToString of a null object
                // gives an empty string, so this also ends in the default branch.
                strBuf = Convert.ToString(regPoint.GetValue("COutputStateLateDlg"));
                regPoint.Close();
            }

            // The length check is the only validation; a string of the right length with non-digit
            // characters makes Convert.ToInt32 throw a FormatException.
            if (strBuf.Length == 6 * m_cntContent)
            {
                for (int i = 0; i < m_cntContent; i++)
                {
                    // Entries already created are reused; only empty slots get a new object.
                    if (m_stUseContent[i] == null)
                        m_stUseContent[i] = new stDefContent();

                    // Segment i begins at 6 * i. For i = 1 the characters 6 to 11 are read as
                    // index (6,2), flag (8,1) and width (9,3).
                    m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strBuf.Substring(6 * i, 2));
                    m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strBuf.Substring((6 * i) + 2, 1));
                    m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strBuf.Substring((6 * i) + 3, 3));
                }

                // The page count and merge option are read only when the column layout itself was
                // valid.
                regPoint = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
                strBuf = Convert.ToString(regPoint.GetValue("COutputStateLateDlg"));
                // An empty or missing value falls back to 100, the same default used in the else
                // branch.
                if (strBuf.Equals(""))
                    strBuf = "100";
                nPageContent = (byte)int.Parse(strBuf);
                regPoint.Close();

                regPoint = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
                strBuf = Convert.ToString(regPoint.GetValue("COutputStateLateDlg"));
                // An empty or missing value falls back to 0, matching the else branch.
                if (strBuf.Equals(""))
                    strBuf = "0";
                fSameMerge = (byte)int.Parse(strBuf);
                regPoint.Close();
            }
            else
            {
                // Copies each default in its own order, so user slot i shows default column i with
                // the default flag and width.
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
        /// Rebuilds the headers from the user table. Existing rows are cleared as well, because
        /// their cells were built for the old column set. Hidden entries (flag 0) add no header,
        /// and titles come from the default entry that nDefIndex points to.
        /// </summary>
        private void RefreshListLayout()
        {
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            for (int i = 0; i < m_cntContent; i++)
            {
                if (m_stUseContent[i].fOutput != 0)
                {
                    ColumnHeader ch = new ColumnHeader();
                    // The title is looked up through nDefIndex so a reordered column keeps the
                    // caption of the data it shows.
                    ch.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                    ch.TextAlign = HorizontalAlignment.Center;
                    ch.Width = m_stUseContent[i].nColSize;
                    lsvResult.Columns.Add(ch);
                }
            }
        }
        /// <summary>
        /// Fills the office and department filters according to the logon user's mgrScope. An item
        /// whose text begins with "****" is the "all" choice that btnSearch_Click recognizes by its
        /// first four characters. At scope 0 the office box is fixed on "all" and disabled, and the
        /// department box offers "all" or the user's own department, starting on the latter. At
        /// scope 1 every office and department code is listed, with office item 1 and department
        /// item 0 selected. Any other scope lists every code with the first item of each selected.
        /// </summary>
        private void RefreshData()
        {
            string strItem;

            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // The "****" prefix is the marker the search tests with Remove(4); the rest is
                // only the localized "all" caption.
                strItem = string.Format("{0} : {1}", "****", 
                    MultiLanguage.GetText(MultiLanUnique.MLU_ALL));
                cbbBranch.Items.Add(strItem);
                cbbBranch.Items.Add(Common.GetCodeNameString
                    (SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;

                strItem = string.Format("{0} : {1}", "****",
                    MultiLanguage.GetText(MultiLanUnique.MLU_ALL));
                cbbDept.Items.Add(strItem);
                cbbDept.Items.Add(Common.GetCodeNameString
                    (SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                foreach (CodeName code in SystemConfig.BranchInfo.GetCodeNames())
                    cbbBranch.Items.Add(Common.GetCodeNameString(code));
                cbbBranch.SelectedIndex = 1;

                foreach (CodeName code in SystemConfig.DepartmentInfo.GetCodeNames())
                    cbbDept.Items.Add(Common.GetCodeNameString(code));
                cbbDept.SelectedIndex = 0;
            }
            else
            {
                CodeName[] arrCodeName;

                arrCodeName = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                foreach (CodeName code in arrCodeName)
                    cbbBranch.Items.Add(Common.GetCodeNameString(code));
                cbbBranch.SelectedText = Common.GetCodeNameString
                        (SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                cbbBranch.SelectedIndex = 0;

                arrCodeName = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
                foreach (CodeName code in arrCodeName)
                    cbbDept.Items.Add(Common.GetCodeNameString(code));
                cbbDept.SelectedText = Common.GetCodeNameString
                        (SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                cbbDept.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Checks the date range, builds a filter from the dates and both combo boxes, then fetches
        /// the matching rows into the list and shows their count. Each fetched row is turned into a
        /// WorkResult and then into cells in the same order RefreshListLayout uses for the headers.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // When a picker has focus, focus is moved to the top-level control and back, so the
            // picker leaves and re-enters focus before its Value is read below.
            if (dtpStart.Focused == true)
            {
                this.TopLevelControl.Focus();
                dtpStart.Focus();
            }
            if (dtpEnd.Focused == true)
            {
                this.TopLevelControl.Focus();
                dtpEnd.Focus();
            }

            // A start later than the end is rejected with a message, and focus goes to the start
            // picker.
            if (dtpStart.Value > dtpEnd.Value)
            {
                dtpStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_DATE_CHECK));
                return;
            }
            // Ranges longer than 31 days are rejected. With equal times of day, the 1st to the 1st
            // of the next month in a 31-day month gives exactly 31 and passes, while one day more
            // gives 32 and is refused.
            TimeSpan ts = dtpEnd.Value - dtpStart.Value;
            if (ts.TotalDays > 31)
            {
                dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_27_31DATE_SEARCH));
                return;
            }

            // Fixed-width yyyyMMdd digits compare as strings in date order, which the inclusive
            // C_WorkDate bounds below depend on.
            string staDate = dtpStart.Value.ToString("yyyyMMdd");
            string endDate = dtpEnd.Value.ToString("yyyyMMdd");

            lsvResult.Items.Clear();
            lblStatus.Text = "";

            UDBClient udbClient = SocketManager.UDBClient;

            string query;
            string strBuf;
            // Only rows with a positive lack time are returned, and both date bounds are
            // inclusive.
            query = string.Format(" where L_LackTime > 0" + " and C_WorkDate >= '{0}'" + " and C_WorkDate <= '{1}'", staDate, endDate);

            // If the office text starts with "****", no office filter is added, except at scope 1,
            // where the logon office is forced. Otherwise the code taken from the selected text
            // limits the office. Remove(4) throws if the text is shorter than four characters.
            if (cbbBranch.Text.Remove(4) == "****")
            {
                if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                    query += string.Format(" and C_OfficeCode = '{0}'", ToSqlLiteral(SystemConfig.LogonInfo.cOffice));
            }
            else
                query += string.Format(" and C_OfficeCode = '{0}'", ToSqlLiteral(Common.GetCode(cbbBranch.Text)));

            // Same rule for departments, but here the logon department is forced when "all" is
            // chosen at scope 0. That is the disabled-office scope, so these users still see only
            // their own department.
            if (cbbDept.Text.Remove(4) == "****")
            {
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                    query += string.Format(" and C_PostCode = '{0}'", ToSqlLiteral(SystemConfig.LogonInfo.cPost));
            }
            else
                query += string.Format(" and C_PostCode = '{0}'", ToSqlLiteral(Common.GetCode(cbbDept.Text)));

            // Sorting by uid and then date keeps each person's rows together in date order.
            query += " order by L_UID, C_WorkDate";

            // Each column is bound to a fixed buffer that dbFetchGet overwrites for every row, so
            // values must be copied out before the next call. String columns have their own 4-byte
            // length buffer. Long columns all pass intData2 in that slot, with cbData1 = 4 as
            // their size.
            byte[] intData2 = new byte[4];
            int cbData1 = 4;
            byte[] lpData1 = new byte[4];

            // The array length is passed as the column capacity, so values longer than these sizes
            // cannot fit in the buffer.
            byte[] strData3 = new byte[31];
            byte[] strLengthData3 = new byte[4];

            byte[] strData4 = new byte[21];
            byte[] strLengthData4 = new byte[4];

            byte[] strData5 = new byte[9];
            byte[] strLengthData5 = new byte[4];

            byte[] strData6 = new byte[9];
            byte[] strLengthData6 = new byte[4];

            byte[] strData7 = new byte[31];
            byte[] strLengthData7 = new byte[4];

            byte[] strData8 = new byte[31];
            byte[] strLengthData8 = new byte[4];

            byte[] strData9 = new byte[31];
            byte[] strLengthData9 = new byte[4];

            byte[] strData10 = new byte[31];
            byte[] strLengthData10 = new byte[4];

            byte[] strData11 = new byte[31];
            byte[] strLengthData11 = new byte[4];

            byte[] strData12 = new byte[31];
            byte[] strLengthData12 = new byte[4];

            byte[] strData13 = new byte[9];
            byte[] strLengthData13 = new byte[4];

            byte[] strData14 = new byte[3];
            byte[] strLengthData14 = new byte[4];

            byte[] strData15 = new byte[31];
            byte[] strLengthData15 = new byte[4];

            byte[] intData16 = new byte[4];
            byte[] intData17 = new byte[4];
            byte[] intData18 = new byte[4];

            byte[] intData19 = new byte[4];
            byte[] intData20 = new byte[4];

            byte[] intData21 = new byte[4];
            byte[] intData22 = new byte[4];

            byte[] intData23 = new byte[4];
            byte[] intData24 = new byte[4];

            byte[] intData25 = new byte[4];
            byte[] intData26 = new byte[4];

            byte[] intData27 = new byte[4];
            byte[] intData28 = new byte[4];

            byte[] intData29 = new byte[4];
            byte[] intData30 = new byte[4];


            try
            {
                // Opens a fetch on the wWorkResult table with 27 bound columns. Each column is
                // given as five values: column name, type, data buffer, capacity and length or
                // indicator buffer. The count argument must match the number of five-value groups
                // in the array, which is 27 here: 12 text and uid columns, 3 totals and 12
                // work-time values.
                byte nRet = udbClient.dbFetchRead("wWorkResult", 27,
                    query, new object[] { 
                    "L_UID", UDBClient.DefColType.COL_LONG, lpData1, cbData1, intData2, 
                    "C_Name", UDBClient.DefColType.COL_VCHAR, strData3, strData3.Length, strLengthData3, 
                    "C_Unique", UDBClient.DefColType.COL_VCHAR, strData4, strData4.Length, strLengthData4, 
                    "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, strData7, strData7.Length, strLengthData7, 
                    "C_OfficeName", UDBClient.DefColType.COL_CHAR, strData8, strData8.Length, strLengthData8, 
                    "C_PostCode", UDBClient.DefColType.COL_CHAR, strData9, strData9.Length, strLengthData9, 
                    "C_PostName", UDBClient.DefColType.COL_CHAR, strData10, strData10.Length, strLengthData10, 
                    "C_StaffCode", UDBClient.DefColType.COL_CHAR, strData11, strData11.Length, strLengthData11, 
                    "C_StaffName", UDBClient.DefColType.COL_CHAR, strData12, strData12.Length, strLengthData12, 
                    "C_WorkDate", UDBClient.DefColType.COL_CHAR, strData13, strData13.Length, strLengthData13, 
                    "C_ShiftCode", UDBClient.DefColType.COL_VCHAR, strData14, strData14.Length, strLengthData14, 
                    "C_ShiftName", UDBClient.DefColType.COL_CHAR, strData15, strData15.Length, strLengthData15, 
                    "L_InTime", UDBClient.DefColType.COL_LONG, intData16, cbData1, intData2, 
                    "L_OutTime", UDBClient.DefColType.COL_LONG, intData17, cbData1, intData2, 
                    "L_LackTime", UDBClient.DefColType.COL_LONG, intData18, cbData1, intData2, 
                    "L_WT1In", UDBClient.DefColType.COL_LONG, intData19, cbData1, intData2, 
                    "L_WT1Lack", UDBClient.DefColType.COL_LONG, intData20, cbData1, intData2,
                    "L_WT2In", UDBClient.DefColType.COL_LONG, intData21, cbData1, intData2, 
                    "L_WT2Lack", UDBClient.DefColType.COL_LONG, intData22, cbData1, intData2,
                    "L_WT3In", UDBClient.DefColType.COL_LONG, intData23, cbData1, intData2, 
                    "L_WT3Lack", UDBClient.DefColType.COL_LONG, intData24, cbData1, intData2,
                    "L_WT4In", UDBClient.DefColType.COL_LONG, intData25, cbData1, intData2, 
                    "L_WT4Lack", UDBClient.DefColType.COL_LONG, intData26, cbData1, intData2,
                    "L_WT5In", UDBClient.DefColType.COL_LONG, intData27, cbData1, intData2, 
                    "L_WT5Lack", UDBClient.DefColType.COL_LONG, intData28, cbData1, intData2,
                    "L_WT6In", UDBClient.DefColType.COL_LONG, intData29, cbData1, intData2, 
                    "L_WT6Lack", UDBClient.DefColType.COL_LONG, intData30, cbData1, intData2 });

                // dbFetchGet runs at the top of each pass, and a row is added only when that call
                // also returned 0. The final non-zero return ends the loop without adding the
                // leftover buffer contents.
                while (nRet == 0)
                {
                    nRet = udbClient.dbFetchGet();
                    WorkResult wr = new WorkResult();
                    // Integers are decoded from the raw 4-byte buffers in the machine's byte
                    // order.
                    wr.uid = BitConverter.ToInt32(lpData1, 0);
                    // The length written into the companion buffer limits how many bytes are
                    // turned into the string.
                    wr.name = Common.GetString(strData3, 0, BitConverter.ToInt32(strLengthData3, 0));
                    wr.unique = Common.GetString(strData4, 0, BitConverter.ToInt32(strLengthData4, 0));
                    wr.dInclude = Common.GetString(strData5, 0, BitConverter.ToInt32(strLengthData5, 0));
                    wr.dRetired = Common.GetString(strData6, 0, BitConverter.ToInt32(strLengthData6, 0));
                    wr.cOffice = Common.GetString(strData7, 0, BitConverter.ToInt32(strLengthData7, 0));
                    wr.nOffice = Common.GetString(strData8, 0, BitConverter.ToInt32(strLengthData8, 0));
                    wr.cPost = Common.GetString(strData9, 0, BitConverter.ToInt32(strLengthData9, 0));
                    wr.nPost = Common.GetString(strData10, 0, BitConverter.ToInt32(strLengthData10, 0));
                    wr.cStaff = Common.GetString(strData11, 0, BitConverter.ToInt32(strLengthData11, 0));
                    wr.nStaff = Common.GetString(strData12, 0, BitConverter.ToInt32(strLengthData12, 0));
                    wr.workDate = Common.GetString(strData13, 0, BitConverter.ToInt32(strLengthData13, 0));
                    wr.cShift = Common.GetString(strData14, 0, BitConverter.ToInt32(strLengthData14, 0));
                    wr.nShift = Common.GetString(strData15, 0, BitConverter.ToInt32(strLengthData15, 0));
                    wr.intime = BitConverter.ToInt32(intData16, 0);
                    wr.outtime = BitConverter.ToInt32(intData17, 0);
                    wr.lacktime = BitConverter.ToInt32(intData18, 0);
                    wr.wtin[0] = BitConverter.ToInt32(intData19, 0);
                    wr.wtlack[0] = BitConverter.ToInt32(intData20, 0);
                    wr.wtin[1] = BitConverter.ToInt32(intData21, 0);
                    wr.wtlack[1] = BitConverter.ToInt32(intData22, 0);
                    wr.wtin[2] = BitConverter.ToInt32(intData23, 0);
                    wr.wtlack[2] = BitConverter.ToInt32(intData24, 0);
                    wr.wtin[3] = BitConverter.ToInt32(intData25, 0);
                    wr.wtlack[3] = BitConverter.ToInt32(intData26, 0);
                    wr.wtin[4] = BitConverter.ToInt32(intData27, 0);
                    wr.wtlack[4] = BitConverter.ToInt32(intData28, 0);
                    wr.wtin[5] = BitConverter.ToInt32(intData29, 0);
                    wr.wtlack[5] = BitConverter.ToInt32(intData30, 0);

                    if (nRet == 0)
                    {
                        // The first visible column becomes the item text and later visible columns
                        // become sub-items. The same order and flag test as RefreshListLayout keep
                        // each cell under its header.
                        bool isFirstCol = true;
                        ListViewItem ltvi = null;
                        for (int i = 0; i < m_cntContent; i++)
                        {
                            if (m_stUseContent[i].fOutput != 0)
                            {
                                strBuf = GetContentString(m_stUseContent[i].nDefIndex, wr);
                                if (isFirstCol)
                                {
                                    ltvi = new ListViewItem(strBuf);
                                    isFirstCol = false;
                                }
                                else
                                    ltvi.SubItems.Add(strBuf);
                            }
                        }
                        lsvResult.Items.Add(ltvi);
                    }
                }
                // An error return is logged once after the loop; rows already added stay in the
                // list.
                if (nRet == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }
            }
            finally { udbClient.dbFetchEnd(); }

            // The count includes only rows added before the loop ended, also after an error
            // return.
            lblStatus.Text = string.Format("{0} : {1}",
                MultiLanguage.GetText(MultiLanUnique.MLU_RECORD_FOUND),
                lsvResult.Items.Count);
        }
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, turning
        /// O'Neil into O''Neil. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string ToSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // An empty Point is (0, 0) in button coordinates, so the menu opens at the button's
            // top-left corner.
            ctmPrint.Show(btnPrint, new Point());
        }
        private void mnuPreview_Click(object sender, EventArgs e)
        {
            // Preview and Print both use the same localized report title.
            lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.MLU_LACK_STATE));
        }
        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvResult.PageSetup();
        }
        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.MLU_LACK_STATE));
        }
        /// <summary>
        /// Saves the list as a CSV file. The default name adds the current time as yyyyMMdd-HHmmss,
        /// so saves made in different seconds get different names. Cancelling the dialog does
        /// nothing, and the result of SaveTextFile decides which message is shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdResult = new SaveFileDialog();
            sfdResult.Filter = "Text Files (*.csv) |*.csv";
            sfdResult.FileName = string.Format("OUTPUT_STATE_LACK{0}.csv", DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            if (sfdResult.ShowDialog(this) == DialogResult.Cancel)
                return;
            if (lsvResult.SaveTextFile(sfdResult.FileName))
            {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_REPORT_SAVE), "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBoxEx.Show("Please, Check file.!!!");
        }
        /// <summary>
        /// Opens the settings dialog with the current column tables, page count and merge flag. The
        /// arrays are passed as references, not copies. Any result other than Cancel takes the
        /// dialog's values, stores them and rebuilds the headers.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SetConfigFm SetConfigFm = new SetConfigFm();
            SetConfigFm.m_nCntContent = m_cntContent;
            SetConfigFm.m_stDefContent = m_stDefContent;
            SetConfigFm.m_stUseContent = m_stUseContent;
            SetConfigFm.m_nPageContent = nPageContent;
            SetConfigFm.m_fSameMerge = fSameMerge;

            // On Cancel this control does not read back any of the dialog's fields.
            if (SetConfigFm.ShowDialog() == DialogResult.Cancel)
                return;

            m_stUseContent = SetConfigFm.m_stUseContent;
            nPageContent = SetConfigFm.m_nPageContent;
            fSameMerge = SetConfigFm.m_fSameMerge;

            // Saving comes before the rebuild. The rebuild clears all rows, so the user has to
            // search again to see data in the new layout.
            SaveUseOutputConfig();
            RefreshListLayout();
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Resizes every column to fit its header text.
            this.lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        /// <summary>
        /// Turns one WorkResult field into display text for the default column idx. Text fields are
        /// returned as stored, dates get dashes, and the weekday comes from SystemConfig.yoil.
        /// Minute values go through WorkUtil, and the lack ones also take the configured minute
        /// digits. An index with no case yields "error".
        /// </summary>
        private string GetContentString(byte idx, WorkResult wr)
        {
            string str;
            string sWeek;
            WorkUtil wu = new WorkUtil();

            switch (idx)
            {
                case (byte)IDX.STATE_LACK_ID:
                     // Pads the uid with leading zeros to uidCipher digits. For example, 42 with a
                     // width of 6 becomes "000042", while a longer uid is left unchanged.
                     str = wr.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    break;

                case (byte)IDX.STATE_LACK_NAME:
                    str = wr.name;
                    break;

                case (byte)IDX.STATE_LACK_UNIQUE:
                    str = wr.unique;
                    break;

                case (byte)IDX.STATE_LACK_OFFICE:
                    str = wr.nOffice;
                    break;

                case (byte)IDX.STATE_LACK_POST:
                    str = wr.nPost;
                    break;

                case (byte)IDX.STATE_LACK_STAFF:
                    str = wr.nStaff;
                    break;

                case (byte)IDX.STATE_LACK_WORKDATE:
                    // Splits characters 0-3, 4-5 and 6-7 of the yyyyMMdd value into a dashed date.
                    // workDate must be at least 8 characters, or Substring throws.
                    str = string.Format("{0}-{1}-{2}", wr.workDate.Substring(0, 4), wr.workDate.Substring(4, 2), wr.workDate.Substring(6, 2));
                    break;

                case (byte)IDX.STATE_LACK_WEEKOFDAY:
                    DateTime dt = new DateTime(Convert.ToInt32(wr.workDate.Substring(0, 4)), Convert.ToInt32(wr.workDate.Substring(4, 2)), Convert.ToInt32(wr.workDate.Substring(6, 2)));
                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so yoil must hold at least
                    // seven entries in that order.
                    sWeek = SystemConfig.yoil[(int)dt.DayOfWeek];
                    str = sWeek;
                    break;

                case (byte)IDX.STATE_LACK_SHIFT:
                    str = wr.nShift;
                    break;

                case (byte)IDX.STATE_LACK_INTIME:
                    // Clock-style values (in, out and each work-time in) use ConvDHHMMfromMinute,
                    // and durations use ConvHHMMfromMinute with minuteDigit.
                    str = wu.ConvDHHMMfromMinute(wr.intime);
                    break;

                case (byte)IDX.STATE_LACK_OUTTIME:
                    str = wu.ConvDHHMMfromMinute(wr.outtime);
                    break;

                case (byte)IDX.STATE_LACK_LACKTIME:
                    str = wu.ConvHHMMfromMinute(wr.lacktime, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.STATE_LACK_WT1IN:
                    str = wu.ConvDHHMMfromMinute(wr.wtin[0]);
                    break;
                case (byte)IDX.STATE_LACK_WT1LACK:
                    str = wu.ConvHHMMfromMinute(wr.wtlack[0], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;

                case (byte)IDX.STATE_LACK_WT2IN:
                    str = wu.ConvDHHMMfromMinute(wr.wtin[1]);
                    break;
                case (byte)IDX.STATE_LACK_WT2LACK:
                    str = wu.ConvHHMMfromMinute(wr.wtlack[1], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;

                case (byte)IDX.STATE_LACK_WT3IN:
                    str = wu.ConvDHHMMfromMinute(wr.wtin[2]);
                    break;
                case (byte)IDX.STATE_LACK_WT3LACK:
                    str = wu.ConvHHMMfromMinute(wr.wtlack[2], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;

                case (byte)IDX.STATE_LACK_WT4IN:
                    str = wu.ConvDHHMMfromMinute(wr.wtin[3]);
                    break;
                case (byte)IDX.STATE_LACK_WT4LACK:
                    str = wu.ConvHHMMfromMinute(wr.wtlack[3], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;

                case (byte)IDX.STATE_LACK_WT5IN:
                    str = wu.ConvDHHMMfromMinute(wr.wtin[4]);
                    break;
                case (byte)IDX.STATE_LACK_WT5LACK:
                    str = wu.ConvHHMMfromMinute(wr.wtlack[4], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;

                case (byte)IDX.STATE_LACK_WT6IN:
                    str = wu.ConvDHHMMfromMinute(wr.wtin[5]);
                    break;
                case (byte)IDX.STATE_LACK_WT6LACK:
                    str = wu.ConvHHMMfromMinute(wr.wtlack[5], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                // Reached only when nDefIndex holds a value with no IDX case, for example from an
                // edited registry string.
                default:
                    str = "error";
                    break;
            }

            return str;
        }
        /// <summary>
        /// Writes the user table back in the format LoadUseOutputConfig reads. "{0:00}{1}{2:000}"
        /// with index 7, flag 2 and width 80 gives "072080". A flag above 9 or a width above 999
        /// would change the segment length, so the next load would no longer match 6 * m_cntContent
        /// and would fall back to the defaults.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            string strRegBuf = "";
            string strBuf = "";
            int i;

            for (i = 0; i < m_cntContent; i++)
            {
                strBuf = string.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput,
                    m_stUseContent[i].nColSize);
                strRegBuf += strBuf;
            }

            // CreateSubKey opens the key for writing, creating it first if it does not exist.
            Microsoft.Win32.RegistryKey regPoint
                = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (regPoint != null)
            {
                regPoint.SetValue("COutputStateLateDlg", strRegBuf);
                regPoint.Close();
            }

            // The page count and merge flag are stored as plain decimal strings, which the next
            // load reads back with int.Parse.
            strRegBuf = string.Format("{0}", nPageContent);
            regPoint = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
            if (regPoint != null)
            {
                regPoint.SetValue("COutputStateLateDlg", strRegBuf);
                regPoint.Close();
            }

            strRegBuf = string.Format("{0}", fSameMerge);
            regPoint = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
            if (regPoint != null)
            {
                regPoint.SetValue("COutputStateLateDlg", strRegBuf);
                regPoint.Close();
            }
        }
    }
}
