/*
 * Reads per-period work summary records from the remote "wWorkSummary" table and shows them in a
 * list view whose visible columns, their order and their widths come from a per-user layout stored
 * in the current user's registry. The constructor's order matters: CreateDefaultOutputConfig
 * builds the default column table, LoadUseOutputConfig builds the user layout from it,
 * RefreshListLayout creates the headers, and RefreshData fills the branch and department filters.
 * btnSearch_Click builds a where clause from the chosen month, week, branch and department. It
 * then fetches rows into fixed byte buffers, copies each row into a WorkSummary and turns every
 * visible column into text through GetContentString. btnSet_Click lets SetConfigFm edit the
 * layout, which is then written back by SaveUseOutputConfig and applied again; the list can also
 * be previewed, printed or saved as CSV.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.work;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;
using DefColType = dravalix.socket.client.UDBClient.DefColType;

namespace dravalix.presentation.view.work
{
    public partial class SearchPeriodSummaryFm : BasicStyle3Fm
    {
        #region define column index
        /// <summary>
        /// Column identifiers used as positions in m_stDefContent. CreateDefaultOutputConfig adds
        /// its entries in exactly this order and gives each entry its own position as nDefIndex, so
        /// a member's value equals the nDefIndex of its column; GetContentString switches on these
        /// values. Inserting or reordering a member without changing both places moves every later
        /// column onto the wrong data.
        /// </summary>
        public enum IDX
        {
            /// <summary>
            /// Counting from 0, the 31 members run from 0 to 30, matching the 31 entries in
            /// CreateDefaultOutputConfig.
            /// </summary>
            OUPUT_PERIOD_SUMMARY_ID = 0,
            OUPUT_PERIOD_SUMMARY_NAME,
            OUPUT_PERIOD_SUMMARY_UNIQUE,
            OUPUT_PERIOD_SUMMARY_OFFICE,
            OUPUT_PERIOD_SUMMARY_POST,
            OUPUT_PERIOD_SUMMARY_STAFF,
            OUPUT_PERIOD_SUMMARY_WORKTYPE,
            OUPUT_PERIOD_SUMMARY_PERIOD,
            OUPUT_PERIOD_SUMMARY_LATE,
            OUPUT_PERIOD_SUMMARY_LACK,
            OUPUT_PERIOD_SUMMARY_ST1LATE,
            OUPUT_PERIOD_SUMMARY_ST1LACK,
            OUPUT_PERIOD_SUMMARY_ST1TIME,
            OUPUT_PERIOD_SUMMARY_ST2LATE,
            OUPUT_PERIOD_SUMMARY_ST2LACK,
            OUPUT_PERIOD_SUMMARY_ST2TIME,
            OUPUT_PERIOD_SUMMARY_ST3LATE,
            OUPUT_PERIOD_SUMMARY_ST3LACK,
            OUPUT_PERIOD_SUMMARY_ST3TIME,
            OUPUT_PERIOD_SUMMARY_ST4LATE,
            OUPUT_PERIOD_SUMMARY_ST4LACK,
            OUPUT_PERIOD_SUMMARY_ST4TIME,
            OUPUT_PERIOD_SUMMARY_ST5LATE,
            OUPUT_PERIOD_SUMMARY_ST5LACK,
            OUPUT_PERIOD_SUMMARY_ST5TIME,
            OUPUT_PERIOD_SUMMARY_ST6LATE,
            OUPUT_PERIOD_SUMMARY_ST6LACK,
            OUPUT_PERIOD_SUMMARY_ST6TIME,
            OUPUT_PERIOD_SUMMARY_MONEY,
            OUPUT_PERIOD_SUMMARY_MODIFY,
            OUPUT_PERIOD_SUMMARY_REMARK,
        }
        #endregion

        #region create form
        /// <summary>
        /// Used here only to log a failed fetch in btnSearch_Click.
        /// </summary>
        private readonly LogManager log = new LogManager(LogType.Manager);
        public SearchPeriodSummaryFm()
        {
            InitializeComponent();
            // Replaces the designer's client size with 90% of the main form in each dimension; for
            // example, a 1280×800 main form gives 1152×720, truncated to whole pixels.
            Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));
            InitControlText();

            // Week choices 1 to 5; btnSearch_Click uses the selected index plus one as the week
            // digit of the query key.
            cbbWeek.Items.Add("1");
            cbbWeek.Items.Add("2");
            cbbWeek.Items.Add("3");
            cbbWeek.Items.Add("4");
            cbbWeek.Items.Add("5");
            // A sumPeriodType of 0 means the summary is per month, so the week choice is disabled;
            // btnSearch_Click also ignores the week for any type other than 1 or 2.
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == 0)
            {
                lblWeek.Enabled = false;
                cbbWeek.Enabled = false;
            }
            else
            {
                lblWeek.Enabled = true;
                cbbWeek.Enabled = true;
            }

            // CreateDefaultOutputConfig must run first, because LoadUseOutputConfig checks the
            // stored string's length against 6 × m_cntContent and falls back to the default
            // entries, and RefreshListLayout reads the entries that LoadUseOutputConfig fills.
            CreateDefaultOutputConfig();
            LoadUseOutputConfig();
            RefreshListLayout();

            // Fills the branch and department filters before any search can read their text.
            RefreshData();
            // wLastSumDate is read as year, month and day digits in positions 0–3, 4–5 and 6–7, so
            // it must be at least eight digits long; Substring or Convert.ToInt32 throws
            // otherwise, and nothing in the constructor catches it.
            String strLastSumDate = SystemConfig.ServerConfig.TNA.wLastSumDate;
            int nYear = Convert.ToInt32(strLastSumDate.Substring(0, 4));
            int nMonth = Convert.ToInt32(strLastSumDate.Substring(4, 2));
            int nDay = Convert.ToInt32(strLastSumDate.Substring(6, 2));
            dtpStart.Value = new DateTime(nYear, nMonth, nDay);
	        // The last summarized week is only applied when weeks are in use; it is taken as a
	        // zero-based index into the five items, so a stored 0 selects week "1".
	        if (SystemConfig.ServerConfig.TNA.sumPeriodType != 0)
	        {
				cbbWeek.SelectedIndex = SystemConfig.ServerConfig.TNA.wLastSumWeek;
	        }
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with text from MultiLanguage; the base
        /// class version runs first, so anything set here takes precedence over it.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.COUTPUT_PERIOD_SUMMARY_ID);

            // BasicStyleMessage is the form's description text, which the designer also sets
            // directly.
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.COUTPUT_PERIOD_SUMMARY_MESSAGE);
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_SEARCH);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_SAVE);
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_PRINT);
            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_SET);
            btnReset.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_RESET);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_CLOSE);

            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_OFFICE);
            lblDept.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_POST);
            lblWeek.Text = MultiLanguage.GetText(MultiLanUnique.COUTPUT_PERIOD_SUMMARY_FRAME_WEEK);
            grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.COUTPUT_PERIOD_SUMMARY_FRAME_RANGE);

            ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_PREVIEW);
            ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_PAGE_SETUP);
            ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_PRINT);
        }

        /// <summary>
        /// Runs the base font setup first, then gives the five ColorButton controls the form's
        /// resulting font.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.btnSearch.Font = this.Font;
            this.btnPrint.Font = this.Font;
            this.btnSave.Font = this.Font;
            this.btnSet.Font = this.Font;
            this.btnClose.Font = this.Font;
        }
        #endregion
        #region Member Variable
        /// <summary>
        /// Number of filled entries in both content arrays; 31 after CreateDefaultOutputConfig,
        /// which leaves unused room in the 50-element arrays.
        /// </summary>
        int m_cntContent = 0;
        /// <summary>
        /// Default column definitions indexed by IDX: localized title, own index, default width and
        /// a default visibility flag (1 shown, 0 hidden).
        /// </summary>
        stDefContent[] m_stDefContent = new stDefContent[50];
        /// <summary>
        /// User layout: entry i is the i-th display slot, and its nDefIndex points into
        /// m_stDefContent for the title and data. This array is handed to SetConfigFm by reference.
        /// </summary>
        stDefContent[] m_stUseContent = new stDefContent[50];
        /// <summary>
        /// Page content and same-merge options: loaded from and saved to the registry and exchanged
        /// with SetConfigFm; they fall back to 100 and 0.
        /// </summary>
        byte nPageContent;
        byte fSameMerge;
        #endregion
        #region Utility Method
        /// <summary>
        /// Builds the 31 default columns in IDX order. Titles are looked up when the form is
        /// constructed, so they follow the language active at that moment. Adding a column means
        /// adding an IDX member, an entry here, a case in GetContentString and a fetched field in
        /// btnSearch_Click. Once the column count changes, stored layouts of the old length fail
        /// the length check in LoadUseOutputConfig and fall back to these defaults.
        /// </summary>
        void CreateDefaultOutputConfig()
        {
            m_cntContent = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_ID);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            // The post-increment on the last assignment moves m_cntContent to the next free slot,
            // so after the final entry it holds the count.
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_UNIQUE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_OFFICE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_POST);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_STAFF);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_WORKTYPE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_PERIOD);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 130;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST1LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST1LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST1TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST2LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            // From here on most columns are hidden by default; counting the flags, 16 of the 31
            // are shown: entries 0 to 12 plus ST3LACK, ST5LATE and ST6TIME.
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST2LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST2TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST3LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST3LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST3TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent; 
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST4LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST4LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST4TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST5LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST5LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST5TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST6LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST6LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_ST6TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 1;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_PAYMONEY);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_MODIFY);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_REMARK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent++].fOutput = 0;
        }

        /// <summary>
        /// Loads the user layout. The "Column Width" value is a run of six-character records
        /// "IIFSSS": two digits of definition index, one digit of visibility flag and three digits
        /// of width. For example, "081040" means column 8 (LATE), shown, 40 pixels wide. Records
        /// are parsed only when the string is exactly 6 × 31 = 186 characters long; otherwise every
        /// slot gets the defaults. Any exception, such as a non-digit character, resets all slots
        /// and options to the defaults, including slots already parsed.
        /// </summary>
        void LoadUseOutputConfig()
        {
            try
            {
                // Stays empty when the key is missing, so the length check fails and the defaults
                // are used.
                string nColOption = "";
                Microsoft.Win32.RegistryKey myKey
                    = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
                if (myKey != null)
                {
                    nColOption = Convert.ToString(myKey.GetValue("COutputPeriodSummaryDlg"));
                    myKey.Close();
                }
                // Length is the only validity test; a layout stored for a different column count
                // is rejected as a whole rather than partly applied.
                if (nColOption.Length == 6 * m_cntContent)
                {
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        // Slot objects are created only when still null, so a second load reuses
                        // the existing objects.
                        if (m_stUseContent[i] == null)
                            m_stUseContent[i] = new stDefContent();
                        m_stUseContent[i].nDefIndex = (byte)(Convert.ToInt32(nColOption.Substring(6 * i, 2)));
                        m_stUseContent[i].fOutput = (byte)(Convert.ToInt32(nColOption.Substring((6 * i) + 2, 1)));
                        // The width is narrowed to a byte; in C#'s default unchecked context the
                        // low eight bits are kept, so a stored 300 would become 44.
                        // SaveUseOutputConfig writes byte values, so layouts it saved stay within
                        // 0 to 255.
                        m_stUseContent[i].nColSize = (byte)(Convert.ToInt32(nColOption.Substring((6 * i) + 3, 3)));
                    }

                    // The page content and merge options are read only when the column layout was
                    // valid. If either subkey is absent, OpenSubKey returns null, the following
                    // GetValue throws, and the catch block resets everything to the defaults.
                    myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
                    nColOption = Convert.ToString(myKey.GetValue("COutputPeriodSummaryDlg"));
                    // An empty stored value is treated as 100.
                    if (nColOption.Equals("")) nColOption = "100";
                    nPageContent = (byte)int.Parse(nColOption);
                    myKey.Close();

                    myKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
                    nColOption = Convert.ToString(myKey.GetValue("COutputPeriodSummaryDlg"));
                    // An empty stored value is treated as 0.
                    if (nColOption.Equals("")) nColOption = "0";
                    fSameMerge = (byte)int.Parse(nColOption);
                    myKey.Close();
                }
                else
                {
                    // Copies the default fields value by value, so later edits to the user layout
                    // do not change m_stDefContent.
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
            catch (Exception)
            {
                // Same fallback as the invalid-length case, also used when reading or parsing the
                // registry values throws.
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
        /// Rebuilds the headers from the user layout. Clearing Items as well means any search
        /// results disappear after a layout change and must be searched again. Each shown slot, in
        /// slot order, becomes one column with the title of the definition it points to and the
        /// slot's own width. btnSearch_Click adds cells in this same order.
        /// </summary>
        void RefreshListLayout()
        {
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            for (int i = 0; i < m_cntContent; i++)
            {
                if (m_stUseContent[i].fOutput != 0)
                {
                    ColumnHeader hdr = new ColumnHeader();
                    hdr.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                    hdr.TextAlign = HorizontalAlignment.Center;
                    hdr.Width = m_stUseContent[i].nColSize;
                    lsvResult.Columns.Add(hdr);
                }
            }
        }
        /// <summary>
        /// Fills the branch and department filters according to the logged-on manager's scope. Each
        /// entry starts with a four-character code; btnSearch_Click compares the first four
        /// characters with "****" to decide whether to filter. Scope 0 locks the branch to the
        /// "****" entry, so there is no branch filter, and preselects the user's own department
        /// (index 1). Scope 1 offers "****" and the user's own office, preselecting the office, and
        /// lists every department. Any other scope lists every branch and department and selects
        /// the first of each.
        /// </summary>
        void RefreshData()
        {
            string str;

            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // Built as "**** : " followed by a localized "none" text, so its first four
                // characters match the no-filter test in btnSearch_Click.
                str = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_NONE));
                cbbBranch.Items.Add(str);
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;

                str = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_NONE));
                cbbDept.Items.Add(str);
                cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
                cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbbBranch.SelectedIndex = 1;
                foreach (CodeName codeName in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(codeName));
                }
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
            }
            else
            {
                CodeName[] branchNames = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                for (int i = 0; i < branchNames.Length; i++)
                {
                    cbbBranch.Items.Add(Common.GetCodeNameString(branchNames[i]));
                }
                cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                // Because SelectedIndex is set after SelectedText, the first branch in the list
                // ends up selected.
                cbbBranch.SelectedIndex = 0;

                CodeName[] deptNames = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();
                for (int i = 0; i < deptNames.Length; i++)
                {
                    cbbDept.Items.Add(Common.GetCodeNameString(deptNames[i]));
                }
                cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                cbbDept.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 조회버튼 클릭
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            // If the date picker has focus, focus is moved to the top-level control and back to
            // the picker before its Value is read below.
            if (dtpStart.Focused)
            {
                TopLevelControl.Focus();
                dtpStart.Focus();
            }
            
            string strCondition;

            // Clears the previous results and status so the list only ever holds the current
            // search's rows.
            lsvResult.Items.Clear();
            lblStatus.Text = "";

			// The summary key is four digits of year and two of month followed by two more digits.
			// For weekly types 1 and 2 these are '9' and the week (selected index + 1), so the
			// third week gives the suffix "93". Every other type uses "99".
			if (SystemConfig.ServerConfig.TNA.sumPeriodType == 1 || SystemConfig.ServerConfig.TNA.sumPeriodType == 2)
            {
                strCondition = string.Format("{0:d4}{1:d2}9{2:d1}", dtpStart.Value.Year, dtpStart.Value.Month, cbbWeek.SelectedIndex + 1);
            }
            else
            {
                strCondition = string.Format("{0:d4}{1:d2}99", dtpStart.Value.Year, dtpStart.Value.Month);
            }
            // The key is built only from formatted numbers, so it is placed in the quotes without
            // escaping.
            string strWhere = string.Format(" where C_SumDate = '{0}'", strCondition);
            // The branch filter is added only when the combo text does not start with "****". The
            // code part is taken with Common.GetCode, a null result becomes an empty string, and
            // single quotes are doubled so the value stays inside the SQL string literal.
            if (cbbBranch.Text.Remove(4) != "****")
            {
                strWhere += string.Format(" and C_OfficeCode = '{0}'", (Common.GetCode(cbbBranch.Text) ?? "").Replace("'", "''"));
            }
            // The Length check skips the department filter when nothing is selected; otherwise it
            // follows the same "****" rule and escaping as the branch filter.
            if (cbbDept.Text.Length > 0 && cbbDept.Text.Remove(4) != "****")
            {
                strWhere += string.Format(" and C_PostCode = '{0}'", (Common.GetCode(cbbDept.Text) ?? "").Replace("'", "''"));
            }

            //총 Count 구하기 시작
            int count = 0;
            // The total count is used only as the denominator of the wait dialog's progress; its
            // result code is overwritten by dbFetchRead below.
            byte nResVal = SocketManager.UDBClient.dbGetRecordCount("wWorkSummary", strWhere, ref count);
            //총 Count 구하기 종료
            strWhere += " order by L_UID";

            // The wait dialog is opened before the try block, and its finally closes it again even
            // if the fetch or row building throws.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            try
            {
                // Receive buffers for the fetch: one data buffer per column, plus a four-byte
                // length buffer for each text column, which BitConverter reads as an Int32. The
                // numeric columns below all pass nUIDLen as their length slot, and only their
                // fixed-size values are read back.
                byte[] pUID = new byte[4];
                byte[] nUIDLen = new byte[4];
                byte[] pName = new byte[31];
                byte[] nNameLen = new byte[4];
                byte[] pUnique = new byte[21];
                byte[] nUniqueLen = new byte[4];
                byte[] pcOffice = new byte[31];
                byte[] pcOfficeLen = new byte[4];
                byte[] pnOffice = new byte[31];
                byte[] pnOfficeLen = new byte[4];
                byte[] pcPost = new byte[31];
                byte[] pcPostLen = new byte[4];
                byte[] pnPost = new byte[31];
                byte[] pnPostLen = new byte[4];
                byte[] pcStaff = new byte[31];
                byte[] pcStaffLen = new byte[4];
                byte[] pnStaff = new byte[31];
                byte[] pnStaffLen = new byte[4];
                byte[] pnWork = new byte[31];
                byte[] pnWorkLen = new byte[4];
                byte[] pcWork = new byte[5];
                byte[] pcWorkLen = new byte[4];
                byte[] ppseriod1 = new byte[9];
                byte[] ppseriod1Len = new byte[4];
                byte[] ppseriod2 = new byte[9];
                byte[] ppseriod2Len = new byte[4];
                byte[] nLate = new byte[4];
                byte[] nLack = new byte[4];
                byte[] nST1Late = new byte[4];
                byte[] nST2Late = new byte[4];
                byte[] nST3Late = new byte[4];
                byte[] nST4Late = new byte[4];
                byte[] nST5Late = new byte[4];
                byte[] nST6Late = new byte[4];
                byte[] nST1Lack = new byte[4];
                byte[] nST2Lack = new byte[4];
                byte[] nST3Lack = new byte[4];
                byte[] nST4Lack = new byte[4];
                byte[] nST5Lack = new byte[4];
                byte[] nST6Lack = new byte[4];
                byte[] nST1Time = new byte[4];
                byte[] nST2Time = new byte[4];
                byte[] nST3Time = new byte[4];
                byte[] nST4Time = new byte[4];
                byte[] nST5Time = new byte[4];
                byte[] nST6Time = new byte[4];
                byte[] pdPay = new byte[8];
                byte[] nModify = new byte[4];
                byte[] pRemark = new byte[251];
                byte[] nRemarkLen = new byte[4];

                int nRecvRecCnt = 0;
                // Binds each listed table column to its buffer and passes the where clause with
                // the ordering. The buffers are reused for every row, so each row must be copied
                // out into a WorkSummary before the next dbFetchGet overwrites them.
                nResVal = SocketManager.UDBClient.dbFetchRead("wWorkSummary", 36, strWhere,
                    "L_UID", DefColType.COL_LONG, pUID, nUIDLen.Length, nUIDLen,
                    "C_Name", DefColType.COL_VCHAR, pName, pName.Length, nNameLen,
                    "C_Unique", DefColType.COL_VCHAR, pUnique, pUnique.Length, nUniqueLen,
                    "C_OfficeCode", DefColType.COL_VCHAR, pcOffice, pcOffice.Length, pcOfficeLen,
                    "C_OfficeName", DefColType.COL_CHAR, pnOffice, pnOffice.Length, pnOfficeLen,
                    "C_PostCode", DefColType.COL_CHAR, pcPost, pcPost.Length, pcPostLen,
                    "C_PostName", DefColType.COL_CHAR, pnPost, pnPost.Length, pnPostLen,
                    "C_StaffCode", DefColType.COL_CHAR, pcStaff, pcStaff.Length, pcStaffLen,
                    "C_StaffName", DefColType.COL_CHAR, pnStaff, pnStaff.Length, pnStaffLen,
                    "C_WorkCode", DefColType.COL_CHAR, pcWork, pcWork.Length, pcWorkLen,
                    "C_WorkName", DefColType.COL_VCHAR, pnWork, pnWork.Length, pnWorkLen,
                    "C_Period1", DefColType.COL_CHAR, ppseriod1, ppseriod1.Length, ppseriod1Len,
                    "C_Period2", DefColType.COL_CHAR, ppseriod2, ppseriod2.Length, ppseriod2Len,

                    "L_LateTime", DefColType.COL_LONG, nLate, nLate.Length, nUIDLen,
                    "L_LackTime", DefColType.COL_LONG, nLack, nLack.Length, nUIDLen,
                    "L_ST1Late", DefColType.COL_LONG, nST1Late, nST1Late.Length, nUIDLen,
                    "L_ST1Lack", DefColType.COL_LONG, nST1Lack, nST1Lack.Length, nUIDLen,
                    "L_ST1Time", DefColType.COL_LONG, nST1Time, nST1Time.Length, nUIDLen,
                    "L_ST2Late", DefColType.COL_LONG, nST2Late, nST2Late.Length, nUIDLen,
                    "L_ST2Lack", DefColType.COL_LONG, nST2Lack, nST2Lack.Length, nUIDLen,
                    "L_ST2Time", DefColType.COL_LONG, nST2Time, nST2Time.Length, nUIDLen,
                    "L_ST3Late", DefColType.COL_LONG, nST3Late, nST3Late.Length, nUIDLen,
                    "L_ST3Lack", DefColType.COL_LONG, nST3Lack, nST3Lack.Length, nUIDLen,
                    "L_ST3Time", DefColType.COL_LONG, nST3Time, nST3Time.Length, nUIDLen,
                    "L_ST4Late", DefColType.COL_LONG, nST4Late, nST4Late.Length, nUIDLen,
                    "L_ST4Lack", DefColType.COL_LONG, nST4Lack, nST4Lack.Length, nUIDLen,
                    "L_ST4Time", DefColType.COL_LONG, nST4Time, nST4Time.Length, nUIDLen,
                    "L_ST5Late", DefColType.COL_LONG, nST5Late, nST5Late.Length, nUIDLen,
                    "L_ST5Lack", DefColType.COL_LONG, nST5Lack, nST5Lack.Length, nUIDLen,
                    "L_ST5Time", DefColType.COL_LONG, nST5Time, nST5Time.Length, nUIDLen,
                    "L_ST6Late", DefColType.COL_LONG, nST6Late, nST6Late.Length, nUIDLen,
                    "L_ST6Lack", DefColType.COL_LONG, nST6Lack, nST6Lack.Length, nUIDLen,
                    "L_ST6Time", DefColType.COL_LONG, nST6Time, nST6Time.Length, nUIDLen,
                    "D_PayMoney", DefColType.COL_DOUBLE, pdPay, 8, nUIDLen,
                    "L_Modify", DefColType.COL_LONG, nModify, nModify.Length, nUIDLen,
                    "C_Remark", DefColType.COL_CHAR, pRemark, pRemark.Length, nRemarkLen
                );

                // Runs while the last call reported RSP_OK. Each pass calls dbFetchGet first and
                // then reads the buffers. The row is added only if that call also returned RSP_OK,
                // so the final call that ends the loop adds nothing. If dbFetchRead itself did not
                // return RSP_OK, the loop body never runs.
                while (nResVal == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    nResVal = SocketManager.UDBClient.dbFetchGet();
                    
                    WorkSummary work = new WorkSummary();
                    work.uid = BitConverter.ToInt32(pUID, 0);
                    // Text columns are decoded by Common.GetString using only as many bytes as the
                    // server reported in the matching length buffer.
                    work.name = Common.GetString(pName, 0, BitConverter.ToInt32(nNameLen, 0));
                    work.unique = Common.GetString(pUnique, 0, BitConverter.ToInt32(nUniqueLen, 0));
                    work.cOffice = Common.GetString(pcOffice, 0, BitConverter.ToInt32(pcOfficeLen, 0));
                    work.nOffice = Common.GetString(pnOffice, 0, BitConverter.ToInt32(pnOfficeLen, 0));
                    work.cPost = Common.GetString(pcPost, 0, BitConverter.ToInt32(pcPostLen, 0));
                    work.nPost = Common.GetString(pnPost, 0, BitConverter.ToInt32(pnPostLen, 0));
                    work.cStaff = Common.GetString(pcStaff, 0, BitConverter.ToInt32(pcStaffLen, 0));
                    work.nStaff = Common.GetString(pnStaff, 0, BitConverter.ToInt32(pnStaffLen, 0));
                    work.nWork = Common.GetString(pnWork, 0, BitConverter.ToInt32(pnWorkLen, 0));
                    work.cWork = Common.GetString(pcWork, 0, BitConverter.ToInt32(pcWorkLen, 0));
                    work.period1 = Common.GetString(ppseriod1, 0, BitConverter.ToInt32(ppseriod1Len, 0));
                    work.period2 = Common.GetString(ppseriod2, 0, BitConverter.ToInt32(ppseriod2Len, 0));
                    work.latetime = BitConverter.ToInt32(nLate, 0);
                    work.lacktime = BitConverter.ToInt32(nLack, 0);
                    work.st1late = BitConverter.ToInt32(nST1Late, 0);
                    work.st2late = BitConverter.ToInt32(nST2Late, 0);
                    work.st3late = BitConverter.ToInt32(nST3Late, 0);
                    work.st4late = BitConverter.ToInt32(nST4Late, 0);
                    work.st5late = BitConverter.ToInt32(nST5Late, 0);
                    work.st6late = BitConverter.ToInt32(nST6Late, 0);
                    work.st1lack = BitConverter.ToInt32(nST1Lack, 0);
                    work.st2lack = BitConverter.ToInt32(nST2Lack, 0);
                    work.st3lack = BitConverter.ToInt32(nST3Lack, 0);
                    work.st4lack = BitConverter.ToInt32(nST4Lack, 0);
                    work.st5lack = BitConverter.ToInt32(nST5Lack, 0);
                    work.st6lack = BitConverter.ToInt32(nST6Lack, 0);
                    work.st1time = BitConverter.ToInt32(nST1Time, 0);
                    work.st2time = BitConverter.ToInt32(nST2Time, 0);
                    work.st3time = BitConverter.ToInt32(nST3Time, 0);
                    work.st4time = BitConverter.ToInt32(nST4Time, 0);
                    work.st5time = BitConverter.ToInt32(nST5Time, 0);
                    work.st6time = BitConverter.ToInt32(nST6Time, 0);
                    // D_PayMoney is fetched as an eight-byte double, not as one of the four-byte
                    // integers.
                    work.paymoney = BitConverter.ToDouble(pdPay, 0);
                    work.fmodify = BitConverter.ToInt32(nModify, 0);
                    work.remark = Common.GetString(pRemark, 0, BitConverter.ToInt32(nRemarkLen, 0));

                    // Converts the row into one ListViewItem: the first shown column becomes the
                    // item text and each later shown column a sub-item, in the same slot order
                    // that RefreshListLayout used for the headers.
                    if (nResVal == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        bool firstFill = true;
                        ListViewItem lvwIt = null;
                        for (int i = 0; i < m_cntContent; i++)
                        {
                            if (m_stUseContent[i].fOutput != 0)
                            {
                                string str = GetContentString(m_stUseContent[i].nDefIndex, work);
                                if (firstFill)
                                {
                                    lvwIt = new ListViewItem(str);
                                    firstFill = false;
                                }
                                else
                                {
                                    lvwIt.SubItems.Add(str);
                                }
                            }
                        }
                        lsvResult.Items.Add(lvwIt);
                        nRecvRecCnt++;
                        // Updates the wait dialog with the rows received so far against the total
                        // count.
                        WaitDialog.Message(Global.strProcessing, nRecvRecCnt, count);
                    }
                }
                // Only an RSP_ERROR end code is logged; any other non-OK result simply ends the
                // loop with the rows gathered so far.
                if (nResVal == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }
            }
            finally
            {
                // Runs on both success and exception: it ends the fetch on the client, closes the
                // wait dialog and shows how many rows the list now holds.
                SocketManager.UDBClient.dbFetchEnd();
                WaitDialog.Close();
                lblStatus.Text = String.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_RESULT_COUNT), lsvResult.Items.Count);
            }
        }
        /// <summary>
        /// 인쇄 버튼 클릭
        /// </summary>
        void btnPrint_Click(object sender, EventArgs e)
        {
            // The print menu opens at the button's top-left corner, since a default Point is (0,
            // 0) relative to btnPrint.
            ctmPrint.Show(btnPrint, new Point());
        }

        void mnuPreview_Click(object sender, EventArgs e)
        {
            // Preview and print both use the form's localized title as the page heading.
            lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.COUTPUT_PERIOD_SUMMARY_ID));
        }

        void mnuPageSetup_Click(object sender, EventArgs e)
        {
            // Page setup is handled entirely by the list view control.
            lsvResult.PageSetup();
        }

        void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.COUTPUT_PERIOD_SUMMARY_ID));
        }

        /// <summary>
        /// 파일 저장
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            // Proposes a file name stamped with the current local time as "yyyyMMdd-HHmmss".
            // Cancelling the dialog leaves without writing anything; otherwise SaveTextFile's
            // return value chooses the success or failure message.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Text Files (*.csv) |*.csv";
            saveFile.FileName = string.Format("OUTPUT_PERIOD_SUMMARY_{0}.csv", DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            if (saveFile.ShowDialog(this) == DialogResult.Cancel)
                return;
            if (lsvResult.SaveTextFile(saveFile.FileName))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_SUCCESS_FILE_SAVE));
            }
            else
            {
                MessageBoxEx.Show("Please, Check file.!!!");
            }
        }
        /// <summary>
        /// 환경 설정 버튼 클릭
        /// </summary>
        void btnSet_Click(object sender, EventArgs e)
        {
            // The dialog receives the column count, both arrays by reference and the two options.
            // On OK the layout array and options are taken back, written to the registry and
            // applied to the headers; on Cancel nothing is saved or rebuilt here.
            SetConfigFm setConfigFm = new SetConfigFm();
            setConfigFm.m_nCntContent = m_cntContent;
            setConfigFm.m_stDefContent = m_stDefContent;
            setConfigFm.m_stUseContent = m_stUseContent;
            setConfigFm.m_nPageContent = nPageContent;
            setConfigFm.m_fSameMerge = fSameMerge;
            if (setConfigFm.ShowDialog() == DialogResult.Cancel)
                return;
            m_stUseContent = setConfigFm.m_stUseContent;
            nPageContent = setConfigFm.m_nPageContent;
            fSameMerge = setConfigFm.m_fSameMerge;

            // Saving happens before RefreshListLayout, and RefreshListLayout also clears the
            // current results.
            SaveUseOutputConfig();
            RefreshListLayout();
        }
        /// <summary>
        /// 닫기버튼 클릭
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void btnReset_Click(object sender, EventArgs e)
        {
            // Sizes every column to fit its header text. The new widths are not stored in
            // m_stUseContent or the registry, so the next layout rebuild restores the saved
            // widths.
            lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Returns the cell text for one column definition of a fetched row. A new WorkUtil is
        /// created on every call, which means once per shown cell. The ID is zero-padded to
        /// uidCipher characters, so uid 42 with a cipher of 8 gives "00000042". An index that
        /// matches no IDX member, such as one read from a bad registry record, gives the text
        /// "error".
        /// </summary>
        private string GetContentString(byte idx, WorkSummary ws)
        {
            string str;
            WorkUtil workUtil = new WorkUtil();

            switch(idx)
			{
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ID:
				str = ws.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_NAME:
				str = ws.name;
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_UNIQUE:
				str = ws.unique;
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_OFFICE:
				str = ws.nOffice;
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_POST:
				str = ws.nPost;
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_STAFF:
				str = ws.nStaff;
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_WORKTYPE:
				str = ws.nWork;
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_PERIOD:
                // Period1 and period2 are cut into year, month and day parts and joined as
                // "year/month/day~year/month/day". Both must be at least eight characters long, or
                // Substring throws. The arguments are strings, so the d4 and d2 specifiers do not
                // pad them and the text is copied unchanged.
                str = String.Format("{0:d4}/{1:d2}/{2:d2}~{3:d4}/{4:d2}/{5:d2}", ws.period1.Substring(0, 4), ws.period1.Substring(4, 2), ws.period1.Substring(6, 2), ws.period2.Substring(0, 4), ws.period2.Substring(4, 2), ws.period2.Substring(6, 2));
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_LATE:
				// Minute totals are converted by WorkUtil.ConvHHMMfromMinute using the server's
				// minuteDigit setting; every lateness, shortfall and time column below is handled
				// the same way.
				str = workUtil.ConvHHMMfromMinute(ws.latetime, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_LACK:
				str = workUtil.ConvHHMMfromMinute(ws.lacktime, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST1LATE:
				str = workUtil.ConvHHMMfromMinute(ws.st1late, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST1LACK:
				str = workUtil.ConvHHMMfromMinute(ws.st1lack, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST1TIME:
				str = workUtil.ConvHHMMfromMinute(ws.st1time, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST2LATE:
				str = workUtil.ConvHHMMfromMinute(ws.st2late, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST2LACK:
				str = workUtil.ConvHHMMfromMinute(ws.st2lack, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST2TIME:
				str = workUtil.ConvHHMMfromMinute(ws.st2time, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST3LATE:
				str = workUtil.ConvHHMMfromMinute(ws.st3late, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST3LACK:
				str = workUtil.ConvHHMMfromMinute(ws.st3lack, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST3TIME:
				str = workUtil.ConvHHMMfromMinute(ws.st3time, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST4LATE:
				str = workUtil.ConvHHMMfromMinute(ws.st4late, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST4LACK:
				str = workUtil.ConvHHMMfromMinute(ws.st4lack, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST4TIME:
				str = workUtil.ConvHHMMfromMinute(ws.st4time, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST5LATE:
				str = workUtil.ConvHHMMfromMinute(ws.st5late, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST5LACK:
				str = workUtil.ConvHHMMfromMinute(ws.st5lack, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST5TIME:
				str = workUtil.ConvHHMMfromMinute(ws.st5time, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST6LATE:
				str = workUtil.ConvHHMMfromMinute(ws.st6late, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST6LACK:
				str = workUtil.ConvHHMMfromMinute(ws.st6lack, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_ST6TIME:
				str = workUtil.ConvHHMMfromMinute(ws.st6time, SystemConfig.ServerConfig.TNA.minuteDigit);
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_MONEY:
				// The amount uses double.ToString in the current culture and is left-padded with
				// zeros to moneyDigit characters, so 1500 with a moneyDigit of 8 gives "00001500".
				// Longer values are not truncated.
				str = ws.paymoney.ToString().PadLeft(SystemConfig.ServerConfig.TNA.moneyDigit, '0');
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_MODIFY:
				// Only a flag of exactly 1 shows the localized label; every other value leaves the
				// cell empty.
				if (ws.fmodify == 1) str = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_COLUMN_MODIFY);
                else str = "";
				break;
			case (byte)IDX.OUPUT_PERIOD_SUMMARY_REMARK:
				str = ws.remark;
				break;
			default:
				str = "error";
				break;
			}
            return str;
        }

        /// <summary>
        /// Writes the layout in the format LoadUseOutputConfig expects. Each slot becomes
        /// "{index:00}{flag}{width:000}", so index 8, flag 1 and width 40 give "081040", and 31
        /// slots give the 186 characters the loader checks for. Each record stays six characters
        /// only while the index is below 100 and the flag is a single digit; a byte width of at
        /// most 255 always fits the three width digits.
        /// </summary>
        void SaveUseOutputConfig()
        {
            String strOptionString = "";
            String strCellString = "";
            int i;

            for (i = 0; i < m_cntContent; i++)
            {
                strCellString = string.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
                strOptionString += strCellString;
            }

            Microsoft.Win32.RegistryKey myKey
                = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (myKey != null)
            {
                myKey.SetValue("COutputPeriodSummaryDlg", strOptionString);
                myKey.Close();
            }

            // Both options are written as plain decimal text, which LoadUseOutputConfig reads back
            // with int.Parse.
            strOptionString = String.Format("{0}", nPageContent);
            myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
            if (myKey != null)
            {
                myKey.SetValue("COutputPeriodSummaryDlg", strOptionString);
                myKey.Close();
            }

            strOptionString = String.Format("{0}", fSameMerge);
            myKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
            if (myKey != null)
            {
                myKey.SetValue("COutputPeriodSummaryDlg", strOptionString);
                myKey.Close();
            }
        }
        #endregion
    }
}
