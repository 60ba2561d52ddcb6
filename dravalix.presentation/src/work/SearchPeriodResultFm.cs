/*
 * Shows attendance results for a chosen date range in a list view, filtered by branch and
 * department and optionally limited to incomplete records. The constructor builds a fixed table of
 * 46 possible columns, overlays the user's saved order, visibility and widths from the current
 * user's registry, builds the headers, and then fills the two filter boxes. On Search the form
 * checks the dates, builds a where clause, gets a row count for progress, and streams rows from
 * the wWorkResult table through bound byte buffers. Each row becomes a WorkResult whose fields
 * GetContentString formats cell by cell. The default table, the user table and the shared count
 * m_cntContent tie the loading, layout, search and settings paths together, so all of them walk
 * the same entries in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.work;

using dravalix.controls;

using dravalix.datamodel;

using dravalix.socket;
using dravalix.socket.client;

using Microsoft.Win32;

namespace dravalix.presentation.view.work
{
    public partial class SearchPeriodResultFm : BasicStyle3Fm
    {
        /// <summary>
        /// Used only once, to log a failed fetch at the end of the search.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Number of entries in use in both arrays: 46 after CreateDefaultOutputConfig, within the
        /// 50 slots.
        /// </summary>
        int m_cntContent;                                                           // Content 갯수
        /// <summary>
        /// Built once by CreateDefaultOutputConfig and not changed afterwards. Slot n holds the
        /// column whose IDX value is n, so any nDefIndex can index it directly. RefreshListLayout
        /// reads its titles, and btnSet_Click passes the same array to the settings dialog. Slots
        /// from 46 to 49 stay null.
        /// </summary>
        stDefContent[] m_stDefContent = new stDefContent[50];                       // 기본 Content Data
        /// <summary>
        /// Holds the user's column order, visibility and widths. nDefIndex points back into
        /// m_stDefContent.
        /// </summary>
        stDefContent[] m_stUseContent = new stDefContent[50];                       // 사용 Content Data
        /// <summary>
        /// nPageContent and fSameMerge are only loaded, saved and passed to SetConfigFm in this
        /// class.
        /// </summary>
        byte nPageContent;                                                          // output page content option
        /// <summary>
        /// Defaults to 0 whenever the saved layout is missing or unreadable. After a setting is
        /// accepted it is written back as decimal text.
        /// </summary>
        byte fSameMerge;                                                            // 동일 출력물 합치기 

        /// <summary>
        /// 입력 필드 인덱스
        /// </summary>
        public enum IDX
        {
            /// <summary>
            /// Each value is the nDefIndex of one column and selects its case in GetContentString.
            /// CreateDefaultOutputConfig must add its entries in exactly this order, because a
            /// column title is looked up as m_stDefContent[nDefIndex]. There are 46 values, 0 to
            /// 45.
            /// </summary>
            OUPUT_PERIOD_RESULT_ID = 0,
            /// <summary>
            /// Value 1. Each later value is one more than the one before it, which is why the
            /// default table must add its entries in the same order.
            /// </summary>
            OUPUT_PERIOD_RESULT_NAME,
            OUPUT_PERIOD_RESULT_UNIQUE,
            OUPUT_PERIOD_RESULT_OFFICE,
            OUPUT_PERIOD_RESULT_POST,
            OUPUT_PERIOD_RESULT_STAFF,
            /// <summary>
            /// Value 6. This is the only column whose default flag is eFORMAT.SELECT. Every other
            /// visible default uses BASE.
            /// </summary>
            OUPUT_PERIOD_RESULT_WORKDATE,
            /// <summary>
            /// Value 7. It has no field of its own in the fetch and is worked out from workDate
            /// when the cell is formatted.
            /// </summary>
            OUPUT_PERIOD_RESULT_WEEKOFDAY,
            OUPUT_PERIOD_RESULT_SHIFT,
            /// <summary>
            /// In, out, late and lack for the whole day take values 9 to 12. The headers for late
            /// and lack come from the EVENT_NAME_2 and EVENT_NAME_3 texts.
            /// </summary>
            OUPUT_PERIOD_RESULT_IN,
            OUPUT_PERIOD_RESULT_OUT,
            OUPUT_PERIOD_RESULT_LATE,
            /// <summary>
            /// Value 12, the last of the whole-day columns. The first slot group starts right after
            /// it.
            /// </summary>
            OUPUT_PERIOD_RESULT_LACK,
            OUPUT_PERIOD_RESULT_WT1IN,
            OUPUT_PERIOD_RESULT_WT1OUT,
            /// <summary>
            /// Value 15. Each slot uses five consecutive values: in, out, late, lack and time. Slot
            /// 1 covers 13 to 17, and slot 6 covers 38 to 42.
            /// </summary>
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
            /// <summary>
            /// Slot 6 is the last slot group. GetContentString reads its fields from index 5 of the
            /// WorkResult arrays.
            /// </summary>
            OUPUT_PERIOD_RESULT_WT6IN,
            OUPUT_PERIOD_RESULT_WT6OUT,
            OUPUT_PERIOD_RESULT_WT6LATE,
            OUPUT_PERIOD_RESULT_WT6LACK,
            OUPUT_PERIOD_RESULT_WT6TIME,
            /// <summary>
            /// Value 43. It is formatted as a fixed-point number, not as a time.
            /// </summary>
            OUPUT_PERIOD_RESULT_MONEY,
            /// <summary>
            /// Value 44. Its cell shows a label only for a flag value of 1.
            /// </summary>
            OUPUT_PERIOD_RESULT_MODIFY,
            /// <summary>
            /// Value 45, the highest value. A stored nDefIndex above this reaches the default case
            /// in GetContentString.
            /// </summary>
            OUPUT_PERIOD_RESULT_REMARK,
        };

        /// <summary>
        /// Public, so the opener can set the starting day. InitControlText is the only place that
        /// reads it, so a value set after that call does not move the pickers.
        /// </summary>
        public DateTime m_setDateTime = new DateTime();

        #region Constructor, Initializer

        /// <summary>
        /// Order matters here. The default table must exist before LoadUseOutputConfig copies from
        /// it and checks the stored length against m_cntContent, and the columns must exist before
        /// any rows are added.
        /// </summary>
        public SearchPeriodResultFm()
        {
            // Creates the controls that every later step writes to, including the list view, the
            // combo boxes and the pickers.
            InitializeComponent();

            // Opens at 90% of the main window in each dimension, so 1280 x 800 gives 1152 x 720.
            this.Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));
         
            // Sets m_cntContent to 46. LoadUseOutputConfig uses that count both as its loop bound
            // and to check the length of the stored string.
            CreateDefaultOutputConfig();
            // After this call every use entry from 0 to 45 exists. RefreshListLayout and the
            // search loop read them without checking for null.
            LoadUseOutputConfig();

            // Builds the headers before any row can exist. The list starts empty.
            RefreshListLayout();
            // Fills only the filter boxes. No query runs until Search is pressed.
            RefreshData();
        }

        /// <summary>
        /// Calls the base first, then assigns every localized caption, so these texts are the last
        /// ones set on this form.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            // The window title and the print and preview titles use the same text key, so a
            // printout carries the form's caption.
            this.Text = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_TITLE);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_MESSAGE);
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SEARCH);
            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SAVE);
            this.btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PRINT);
            this.btnSet.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SETTING);
            this.btnReset.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_INITIALIZE);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CLOSE);

            this.lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BRANCH_OFFICE);
            this.lblDept.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_POST);
          
            // The two radio buttons pick the record set. btnSearch_Click adds the completion
            // filter only when the second one is checked.
            this.rdbType0.Text = MultiLanguage.GetText(MultiLanUnique.OUTPUT_PERIOD_RESULT_ALLDATA);
            this.rdbType1.Text = MultiLanguage.GetText(MultiLanUnique.OUTPUT_PERIOD_RESULT_NONCOMLETE);

            // These captions belong to the menu that btnPrint_Click opens below the Print button.
            this.ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PREVIEWFILE);
            this.ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PAGESETUP);
            this.ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PRINT);

            this.grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.TEXT_SEARCHPERIOD); 
            
             // Both pickers use the same localized format string, so start and end always display
             // the same way.
             this.dtpStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.COMMON_DATEFORMAT); 
             this.dtpEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.COMMON_DATEFORMAT); 

            // A caller can set m_setDateTime to open on a given day. A default DateTime has zero
            // ticks, so today is used instead.
            if (m_setDateTime.Ticks > 0)
            {
                // Start and end are set to the same day, so an immediate search covers a single
                // work date.
                this.dtpStart.Value = this.dtpEnd.Value = m_setDateTime;
            }
            else
            {
                // DateTime.Now carries the current time of day. The day-span check in the search
                // counts that time, but the query keeps only the date.
                this.dtpStart.Value = this.dtpEnd.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Calls the base first, then copies the resulting form font onto the buttons and the print
        /// menu, so they follow whatever font the base applied.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            this.btnSearch.Font = this.Font;
            this.btnPrint.Font = this.Font;
            this.btnSet.Font = this.Font;
            this.btnSave.Font = this.Font;
            this.btnClose.Font = this.Font;
            ctmPrint.Font = this.Font;
        }

        #endregion

        #region Database control function

        /// <summary>
        /// Builds the fixed table of all 46 columns, one entry per IDX value and in the same order,
        /// with nDefIndex equal to its position. m_cntContent ends at 46, and both the registry
        /// string length and every loop over columns depend on that count. Entries marked
        /// eFORMAT.NONE start hidden.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            // Restarts at slot 0. Each block below writes the current slot and then advances the
            // counter, so slot position, nDefIndex and IDX value all stay equal.
            m_cntContent = 0;

            // Every block follows the same pattern: a new entry, a localized title, its own
            // position as nDefIndex, a width and a visibility flag. nColSize is a byte in this
            // table, so a default width cannot exceed 255.
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_ID);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_NAME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_UNIQUE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 100;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_BRANCH_OFFICE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_POST);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 90;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_STAFF);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WORKDATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            // SELECT is treated like BASE by both the layout and the row builder, because they
            // only test for NONE.
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.SELECT;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WEEKOFDAY);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_SHIFT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_IN_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_LEAVE_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The late column's header is the EVENT_NAME_2 text, not a dedicated late-time key.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EVENT_NAME_2);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EVENT_NAME_3);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // In each slot group, in, out, late and lack start hidden with NONE, while the slot's
            // time column starts visible. That gives 6 visible time columns and 24 hidden slot
            // columns by default.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT1_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT1_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT1_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT1_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT1_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            // The total time of slot 1 is the only slot 1 column shown by default.
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT2_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT2_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT2_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT2_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT2_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT3_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT3_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT3_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT3_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT3_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT4_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT4_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT4_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT4_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT4_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT5_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT5_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT5_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT5_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT5_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT6_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT6_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT6_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT6_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_WT6_TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The money column is visible by default with width 80. It is formatted with
            // moneyDigit decimals.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_PAY_MONEY);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MODIFYED);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.BASE;
            m_cntContent++;

            // The last entry, value 45, is hidden by default. The increment after it leaves the
            // count at 46.
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_REMARK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)(m_cntContent);
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = (byte)eFORMAT.NONE;
            // With 46 entries, the saved column string must be 276 characters long, and the use
            // array needs 46 non-null entries.
            m_cntContent++;
        }

        /// <summary>
        /// Fills m_stUseContent from the registry. It uses the defaults instead when the stored
        /// string is missing, has the wrong length or cannot be read. Entries are created on first
        /// use and reused on later calls.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            try
            {
                // Starts empty, so when the key is missing the length check fails and the defaults
                // are used.
                string retStr = "";

                // The one-argument OpenSubKey opens the key read-only and returns null when it
                // does not exist. In that case the empty string above is kept.
                RegistryKey subKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
                if (subKey != null)
                {
                    // Convert.ToString turns a missing value into an empty string, which then
                    // fails the length check below.
                    retStr = Convert.ToString(subKey.GetValue("COutputPeriodResultDlg"));
                    // The key is closed as soon as the value is read. The later option keys are
                    // opened separately.
                    subKey.Close();
                }

                // The stored string holds 6 characters per column, so 46 columns need exactly 276.
                // Any other length falls back to the defaults, and so does the empty string from a
                // missing value. This is what happens after columns are added or removed.
                if (retStr.Length == 6 * (m_cntContent))
                {
                    // Position i in the string is display position i, so the user's column order
                    // is the order of the 6-character entries.
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        // Entries are created only when missing. A later call overwrites the same
                        // objects, so anything else holding the array sees the new values.
                        if (m_stUseContent[i] == null)
                        {
                            m_stUseContent[i] = new stDefContent();
                        }
                        // Each 6-character entry is two digits of default index, one digit of
                        // output flag and three digits of width. For example, "071080" gives index
                        // 7, flag 1 and width 80. Widths are cast to byte here, so only 0 to 255
                        // survive a reload.
                        m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(retStr.Substring(6 * i, 2));
                        // The flag is one digit: 0 to 9. A non-digit character makes
                        // Convert.ToInt32 throw, which sends control to the catch and resets the
                        // whole layout.
                        m_stUseContent[i].fOutput = (byte)Convert.ToInt32(retStr.Substring(6 * i + 2, 1));
                        // Three digits allow up to 999, but the byte cast wraps larger values. For
                        // example, a stored 300 becomes 44 pixels after reload.
                        m_stUseContent[i].nColSize = (byte)Convert.ToInt32(retStr.Substring(6 * i + 3, 3));
                    }

                    // These two keys are read only when the column string was valid. Any exception
                    // in this block, such as one from an absent subkey, lands in the catch, which
                    // resets the columns as well as both options.
                    subKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
                    // A missing value under an existing key becomes an empty string here and is
                    // replaced by the default below.
                    retStr = Convert.ToString(subKey.GetValue("COutputPeriodResultDlg"));

                    // An empty value means the setting was never saved. The values 100 and 0 match
                    // the defaults used elsewhere in this method.
                    if (retStr.Equals(""))
                        retStr = "100";

                    // int.Parse throws on non-numeric text, which falls through to the catch. A
                    // number above 255 parses but wraps in the cast, so 256 becomes 0.
                    nPageContent = (byte)int.Parse(retStr);
                    subKey.Close();

                    // Read the same way as the page option, with its own key and the same value
                    // name.
                    subKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
                    retStr = Convert.ToString(subKey.GetValue("COutputPeriodResultDlg"));

                    if (retStr.Equals(""))
                        retStr = "0";

                    // An empty value becomes 0, the same as the default branch. Other text must
                    // parse as an integer, or the catch resets everything.
                    fSameMerge = (byte)int.Parse(retStr);
                    subKey.Close();
                }
                else
                {
                    // Reached when the stored string is missing or has the wrong length. Each use
                    // entry takes the values of the default entry at the same position.
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        if (m_stUseContent[i] == null)
                        {
                            m_stUseContent[i] = new stDefContent();
                        }
                        // Values are copied field by field rather than sharing the default
                        // objects. Later edits to a use entry therefore leave the default table
                        // unchanged.
                        m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                        m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                        m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                    }

                    // Both options go back to their defaults as well, so a bad column string also
                    // discards any saved page and merge settings.
                    nPageContent = 100;
                    fSameMerge = 0;
                }
            }
            catch
            {
                // Applies the same defaults as the else branch, so any failure still leaves a
                // usable layout.
                for (int i = 0; i < m_cntContent; i++)
                {
                    // The catch can run after some entries were already parsed. This loop
                    // overwrites every one of them, so no mix of saved and default values remains.
                    if (m_stUseContent[i] == null)
                    {
                        m_stUseContent[i] = new stDefContent();
                    }
                    m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
                    m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
                    m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
                }

                nPageContent = 100;
                fSameMerge = 0;
            }
        }

        /// <summary>
        /// Rebuilds the headers in the user's chosen order, skipping hidden entries. Rows are built
        /// in btnSearch_Click with the same loop and the same skip rule, so cells line up with
        /// these headers. Clearing the columns also clears the rows, so a new search is needed
        /// after a layout change.
        /// </summary>
        private void RefreshListLayout()
        {
            // Rows are cleared explicitly before the columns go, so no row is left with subitems
            // that no longer match a header.
            this.lsvResult.Items.Clear();
            this.lsvResult.Columns.Clear();

            for (int i = 0; i < m_cntContent; i++)
            {
                // Only NONE hides a column. BASE and SELECT entries are both shown.
                if (m_stUseContent[i].fOutput != (byte)eFORMAT.NONE)
                {
                    ColumnHeader Col = new ColumnHeader();

                    // nDefIndex, not i, picks the title, because the user's order may differ from
                    // the default order.
                    Col.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                    // Header text is centred. The width comes from the user entry, not the default
                    // one, so a saved width applies even after reordering.
                    Col.TextAlign = HorizontalAlignment.Center;
                    Col.Width = m_stUseContent[i].nColSize;
                    // Columns are added in display order, and the first one added is the one that
                    // shows each item's main text.
                    this.lsvResult.Columns.Add(Col);
                }
            }
        }

        /// <summary>
        /// Fills the branch and department boxes according to mgrScope; it loads no results. For
        /// scope 0, both boxes get an "All" entry prefixed with "****" plus the user's own office
        /// or post. The branch box is then locked on "All", and the department box starts on the
        /// user's post. Other scopes list every branch and department.
        /// </summary>
        private void RefreshData()
        {
            // Holds the display text of the "All" entry. Its first four characters must be "****",
            // because the search tests exactly those four.
            string strName;

            // Scope 0 adds only two entries per box: "All" and the user's own office or post.
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                strName = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.COMMON_ALL));
                this.cbbBranch.Items.Add(strName);
                // The user's own office is listed but cannot be chosen, because the box is
                // disabled on "All". In this scope the search therefore never adds an office
                // filter from this box.
                this.cbbBranch.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                this.cbbBranch.SelectedIndex = 0;
                cbbBranch.Enabled = false;

                strName = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.COMMON_ALL));
                this.cbbDept.Items.Add(strName);
                this.cbbDept.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                // Starts on the user's own post, the second entry. Switching to "All" still limits
                // the search to that post, as the search code shows.
                this.cbbDept.SelectedIndex = 1;
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // Scope 1 lists every branch without adding an "All" entry.
                List<CodeName> aryBranch = SystemConfig.BranchInfo.GetCodeNames();

                foreach (CodeName ocnBranch in aryBranch)
                {
                    this.cbbBranch.Items.Add(Common.GetCodeNameString(ocnBranch));
                }
                // Starts on the second listed branch, while the department box below starts on the
                // first.
                this.cbbBranch.SelectedIndex = 1;

                List<CodeName> aryDepartment = SystemConfig.DepartmentInfo.GetCodeNames();
                foreach (CodeName ocnDepartment in aryDepartment)
                {
                    this.cbbDept.Items.Add(Common.GetCodeNameString(ocnDepartment));
                }
                // The first department in the list becomes the starting filter.
                this.cbbDept.SelectedIndex = 0;
            }
            else
            {
                // Any other scope value lists all branches and departments, converting each list
                // to an array first.
                CodeName[] asBranch = SystemConfig.BranchInfo.GetCodeNames().ToArray();

                for (int iIndex = 0; iIndex < asBranch.Length; iIndex++)
                {
                    this.cbbBranch.Items.Add(Common.GetCodeNameString(asBranch[iIndex]));
                }

                // SelectedIndex is set right after this, so it decides which item the box shows.
                // The box opens on the first branch.
                this.cbbBranch.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));
                this.cbbBranch.SelectedIndex = 0;
                
                asBranch = SystemConfig.DepartmentInfo.GetCodeNames().ToArray();

                for (int iIndex = 0; iIndex < asBranch.Length; iIndex++)
                {
                    this.cbbDept.Items.Add(Common.GetCodeNameString(asBranch[iIndex]));
                }

                this.cbbDept.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
                // As with the branch box, the final SelectedIndex leaves the department box on its
                // first entry.
                this.cbbDept.SelectedIndex = 0;
            }
        }

        #endregion

        #region Form control

        /// <summary>
        /// Runs the whole search. It checks the dates, builds one where clause used for both the
        /// count and the fetch, reads every row into the list, and always ends the fetch and closes
        /// the wait dialog.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Moving focus away and back commits a date that is still being typed, so Value below
            // holds what the user sees.
            if (dtpStart.Focused)
            {
                this.TopLevelControl.Focus();
                dtpStart.Focus();
            }
            if (dtpEnd.Focused)
            {
                this.TopLevelControl.Focus();
                dtpEnd.Focus();
            }

            // Equal values pass, so a single-day search is allowed. Only a start later than the
            // end is rejected.
            if (dtpStart.Value > dtpEnd.Value)
            {
                dtpStart.Focus();
                // Focus is moved to the start picker before the message, so the user returns to
                // the field to correct.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMAND_WARNING_INVALID_DATE));
                return;
            }

            // Both pickers keep a time of day, so the span uses full DateTime values while the
            // query uses only the date part. From day 1 to day 1 of the next month, in a 31-day
            // month, the span is 31.0 and passes, covering 32 work dates.
            TimeSpan careDateSpan = dtpEnd.Value - dtpStart.Value;

            // Times of day affect the result. A start of day 1 at 10:00 and an end of day 1 next
            // month at 09:00, in a 31-day month, give 30.96 days and pass. With the times swapped
            // it is 31.04 days, which is rejected.
            if (careDateSpan.TotalDays > 31)
            {
                dtpEnd.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMAND_OVER_PERIOD));
                return;
            }

            // Only the eight date digits reach the query, so the time of day that affected the
            // span check has no effect on the rows returned.
            string strStartDate = dtpStart.Value.ToString("yyyyMMdd");
            string strEndDate = dtpEnd.Value.ToString("yyyyMMdd");

            // The list is cleared only after validation passes, so a rejected period keeps the
            // previous results.
            lsvResult.Items.Clear();
            // The status stays empty until the finally block writes the final row count.
            lblStatus.Text = "";

            string strName;

            // yyyyMMdd strings are fixed width, so comparing them as text orders them by date.
            // Both bounds are inclusive.
            string strQuery = string.Format(" where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", strStartDate, strEndDate);

            // "All data" adds no completion condition. The incomplete view keeps only rows whose
            // L_Complete is 0.
            if (this.rdbType1.Checked == true)      // 미완성 기록 보기
            {
                // The leading and trailing spaces keep this fragment apart from the office and
                // post conditions added next.
                strQuery += " and L_Complete = 0 ";
            }

            // "****" is the prefix of the "All" entry added in RefreshData. Remove(4) needs text
            // of at least four characters and throws on shorter text.
            if (cbbBranch.Text.Remove(4) == "****")
            {
                // With mgrScope 1, choosing "All" still limits the search to the logged-on user's
                // own office.
                if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                    strQuery += string.Format(" and C_OfficeCode = '{0}'", (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
            }
            else
            {
                // Single quotes are doubled so the code can sit inside the quoted SQL literal.
                strQuery += string.Format(" and C_OfficeCode = '{0}'", (Common.GetCode(cbbBranch.Text) ?? "").Replace("'", "''"));
            }

            // Same "****" test as the branch box. Here, too, Remove(4) needs text of at least four
            // characters.
            if (cbbDept.Text.Remove(4) == "****")
            {
                // With mgrScope 0, choosing "All" in the department box still limits the search to
                // the user's own post. The branch box adds no filter in that case.
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                    strQuery += string.Format(" and C_PostCode = '{0}'", (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
            }
            else
            {
                // If Common.GetCode returns null, it becomes an empty string, and the filter then
                // matches only rows with an empty post code.
                strQuery += string.Format(" and C_PostCode = '{0}'", (Common.GetCode(cbbDept.Text) ?? "").Replace("'", "''"));
            }

            // dbGetRecordCount fills cnt through the ref parameter, using the same where clause as
            // the fetch but without the order clause.
            int cnt = 0;
            // The count is taken before the order clause is appended and serves only as the
            // progress total. Its ack is overwritten by the fetch.
            byte ack = SocketManager.UDBClient.dbGetRecordCount("wWorkResult", strQuery, ref cnt);

            // Ordering by L_UID then C_WorkDate keeps each person's days together, in date order.
            strQuery += " order by L_UID, C_WorkDate";

            // Shown before the try, so the finally block that closes it covers every path after
            // this point.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            try
            {
                // These buffers are bound to result columns by dbFetchRead, and each fetched row
                // is written into them in place. The size passed with each buffer is the most the
                // call may write.
                byte[] bUID = new byte[4];
                // Used as the buffer size for every 4-byte integer column in the binding.
                int lenUID = 4;
                // One length buffer shared by all integer columns, the double and the other
                // fixed-size values. Its contents are never read, since those sizes are fixed.
                byte[] blngINT = new byte[4];
                byte[] bNAME = new byte[31]; byte[] blngNAME = new byte[4];
                byte[] bCOUT = new byte[21]; byte[] blngCOUT = new byte[4];
                byte[] bDATE = new byte[9]; byte[] blngDATE = new byte[4];
                byte[] bRDAT = new byte[9]; byte[] blngRDAT = new byte[4];
                byte[] bCST = new byte[31]; byte[] blngCST = new byte[4];
                byte[] bNST = new byte[31]; byte[] blngNST = new byte[4];
                byte[] bCWK = new byte[31]; byte[] blngCWK = new byte[4];
                byte[] bNWK = new byte[31]; byte[] blngNWK = new byte[4];
                byte[] bCSTAFF = new byte[31]; byte[] blngCSTAFF = new byte[4];
                byte[] bNSTAFF = new byte[31]; byte[] blngNSTAFF = new byte[4];
                byte[] bWDAT = new byte[9]; byte[] blngWDAT = new byte[4];
                byte[] bCSH3 = new byte[3]; byte[] blngCSH3 = new byte[4];
                byte[] bNSH = new byte[31]; byte[] blngNSH = new byte[4];
                byte[] bCMPLTE = new byte[4];
                byte[] bWST = new byte[4];
                byte[] bMLTMD = new byte[4];
                byte[] bINT = new byte[4];
                byte[] bOUTT = new byte[4];
                byte[] bLATT = new byte[4];
                byte[] bLCKT = new byte[4];
                byte[] bWIN1 = new byte[4];
                byte[] bWOUT1 = new byte[4];
                byte[] bWLATE1 = new byte[4];
                byte[] bWLACK1 = new byte[4];
                byte[] bWTIME1 = new byte[4];
                byte[] bWIN2 = new byte[4];
                byte[] bWOUT2 = new byte[4];
                byte[] bWLATE2 = new byte[4];
                byte[] bWLACK2 = new byte[4];
                byte[] bWTIME2 = new byte[4];
                byte[] bWIN3 = new byte[4];
                byte[] bWOUT3 = new byte[4];
                byte[] bWLATE3 = new byte[4];
                byte[] bWLACK3 = new byte[4];
                byte[] bWTIME3 = new byte[4];
                byte[] bWIN4 = new byte[4];
                byte[] bWOUT4 = new byte[4];
                byte[] bWLATE4 = new byte[4];
                byte[] bWLACK4 = new byte[4];
                byte[] bWTIME4 = new byte[4];
                byte[] bWIN5 = new byte[4];
                byte[] bWOUT5 = new byte[4];
                byte[] bWLATE5 = new byte[4];
                byte[] bWLACK5 = new byte[4];
                byte[] bWTIME5 = new byte[4];
                byte[] bWIN6 = new byte[4];
                byte[] bWOUT6 = new byte[4];
                byte[] bWLATE6 = new byte[4];
                byte[] bWLACK6 = new byte[4];
                byte[] bWTIME6 = new byte[4];
                byte[] bPM = new byte[8];
                byte[] bFMDY = new byte[4];
                // The largest buffer, for the remark text. Its own length buffer tells the decoder
                // how many bytes are valid.
                byte[] bBYTE = new byte[251]; byte[] blngBYTE = new byte[4];

                // Counts rows added. It is used only for the progress message, not for positioning
                // items.
                int idxRow = 0;

                // There are 51 column groups below, matching the count passed here. Each INT32
                // column uses lenUID (4) as its size, and they all share blngINT as their length
                // buffer. Each STRING or FIXSTRING column has its own length buffer, which is read
                // back to cut the string to size.
                ack = SocketManager.UDBClient.dbFetchRead("wWorkResult", 51, strQuery,
                    "L_UID", UDBClient.DefColType.COL_LONG, bUID, lenUID, blngINT,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, bNAME, bNAME.Length, blngNAME,
                    "C_Unique", UDBClient.DefColType.COL_VCHAR, bCOUT, bCOUT.Length, blngCOUT,
                    "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, bCST, bCST.Length, blngCST,
                    "C_OfficeName", UDBClient.DefColType.COL_CHAR, bNST, bNST.Length, blngNST,
                    "C_PostCode", UDBClient.DefColType.COL_CHAR, bCWK, bCWK.Length, blngCWK,
                    "C_PostName", UDBClient.DefColType.COL_CHAR, bNWK, bNWK.Length, blngNWK,
                    "C_StaffCode", UDBClient.DefColType.COL_CHAR, bCSTAFF, bCSTAFF.Length, blngCSTAFF,
                    "C_StaffName", UDBClient.DefColType.COL_CHAR, bNSTAFF, bNSTAFF.Length, blngNSTAFF,
                    "C_WorkDate", UDBClient.DefColType.COL_CHAR, bWDAT, bWDAT.Length, blngWDAT,
                    "C_ShiftCode", UDBClient.DefColType.COL_CHAR, bCSH3, bCSH3.Length, blngCSH3,
                    "C_ShiftName", UDBClient.DefColType.COL_CHAR, bNSH, bNSH.Length, blngNSH,
                    "L_WorkState", UDBClient.DefColType.COL_LONG, bWST, lenUID, blngINT,
                    "L_Complete", UDBClient.DefColType.COL_LONG, bCMPLTE, lenUID, blngINT,
                    "L_InTime", UDBClient.DefColType.COL_LONG, bINT, lenUID, blngINT,
                    "L_OutTime", UDBClient.DefColType.COL_LONG, bOUTT, lenUID, blngINT,
                    "L_LateTime", UDBClient.DefColType.COL_LONG, bLATT, lenUID, blngINT,
                    "L_LackTime", UDBClient.DefColType.COL_LONG, bLCKT, lenUID, blngINT,
                    "L_WT1In", UDBClient.DefColType.COL_LONG, bWIN1, lenUID, blngINT,
                    "L_WT1Out", UDBClient.DefColType.COL_LONG, bWOUT1, lenUID, blngINT,
                    "L_WT1Late", UDBClient.DefColType.COL_LONG, bWLATE1, lenUID, blngINT,
                    "L_WT1Lack", UDBClient.DefColType.COL_LONG, bWLACK1, lenUID, blngINT,
                    "L_WT1Time", UDBClient.DefColType.COL_LONG, bWTIME1, lenUID, blngINT,
                    "L_WT2In", UDBClient.DefColType.COL_LONG, bWIN2, lenUID, blngINT,
                    "L_WT2Out", UDBClient.DefColType.COL_LONG, bWOUT2, lenUID, blngINT,
                    "L_WT2Late", UDBClient.DefColType.COL_LONG, bWLATE2, lenUID, blngINT,
                    "L_WT2Lack", UDBClient.DefColType.COL_LONG, bWLACK2, lenUID, blngINT,
                    "L_WT2Time", UDBClient.DefColType.COL_LONG, bWTIME2, lenUID, blngINT,
                    "L_WT3In", UDBClient.DefColType.COL_LONG, bWIN3, lenUID, blngINT,
                    "L_WT3Out", UDBClient.DefColType.COL_LONG, bWOUT3, lenUID, blngINT,
                    "L_WT3Late", UDBClient.DefColType.COL_LONG, bWLATE3, lenUID, blngINT,
                    "L_WT3Lack", UDBClient.DefColType.COL_LONG, bWLACK3, lenUID, blngINT,
                    "L_WT3Time", UDBClient.DefColType.COL_LONG, bWTIME3, lenUID, blngINT,
                    "L_WT4In", UDBClient.DefColType.COL_LONG, bWIN4, lenUID, blngINT,
                    "L_WT4Out", UDBClient.DefColType.COL_LONG, bWOUT4, lenUID, blngINT,
                    "L_WT4Late", UDBClient.DefColType.COL_LONG, bWLATE4, lenUID, blngINT,
                    "L_WT4Lack", UDBClient.DefColType.COL_LONG, bWLACK4, lenUID, blngINT,
                    "L_WT4Time", UDBClient.DefColType.COL_LONG, bWTIME4, lenUID, blngINT,
                    "L_WT5In", UDBClient.DefColType.COL_LONG, bWIN5, lenUID, blngINT,
                    "L_WT5Out", UDBClient.DefColType.COL_LONG, bWOUT5, lenUID, blngINT,
                    "L_WT5Late", UDBClient.DefColType.COL_LONG, bWLATE5, lenUID, blngINT,
                    "L_WT5Lack", UDBClient.DefColType.COL_LONG, bWLACK5, lenUID, blngINT,
                    "L_WT5Time", UDBClient.DefColType.COL_LONG, bWTIME5, lenUID, blngINT,
                    "L_WT6In", UDBClient.DefColType.COL_LONG, bWIN6, lenUID, blngINT,
                    "L_WT6Out", UDBClient.DefColType.COL_LONG, bWOUT6, lenUID, blngINT,
                    "L_WT6Late", UDBClient.DefColType.COL_LONG, bWLATE6, lenUID, blngINT,
                    "L_WT6Lack", UDBClient.DefColType.COL_LONG, bWLACK6, lenUID, blngINT,
                    "L_WT6Time", UDBClient.DefColType.COL_LONG, bWTIME6, lenUID, blngINT,
                    "D_PayMoney", UDBClient.DefColType.COL_DOUBLE, bPM, 8, blngINT,
                    "L_Modify", UDBClient.DefColType.COL_LONG, bFMDY, lenUID, blngINT,
                    "C_Remark", UDBClient.DefColType.COL_CHAR, bBYTE, bBYTE.Length, blngBYTE);
                // dbFetchRead and each dbFetchGet return 0 while rows remain. Each successful
                // dbFetchGet refills the bound buffers with the next row, so they are decoded
                // before the next call.
                while (ack == 0)
                {
                    // Each call moves to the next row. Any nonzero return ends the loop, whether
                    // it means no more rows or an error.
                    ack = SocketManager.UDBClient.dbFetchGet();
                    if (ack == 0)
                    {
                        // A fresh object per row. Only the strings built from it are kept in the
                        // list item.
                        WorkResult woc = new WorkResult();

                        // BitConverter reads the buffers in the local machine's byte order.
                        woc.uid = BitConverter.ToInt32(bUID, 0);
                        // The decoded string is limited to the length the fetch reported, so bytes
                        // left from a longer earlier value in the same buffer are ignored.
                        woc.name = Common.GetString(bNAME, 0, BitConverter.ToInt32(blngNAME, 0));
                        woc.unique = Common.GetString(bCOUT, 0, BitConverter.ToInt32(blngCOUT, 0));
                        woc.dInclude = Common.GetString(bDATE, 0, BitConverter.ToInt32(blngDATE, 0));
                        woc.dRetired = Common.GetString(bRDAT, 0, BitConverter.ToInt32(blngRDAT, 0));
                        woc.cOffice = Common.GetString(bCST, 0, BitConverter.ToInt32(blngCST, 0));
                        woc.nOffice = Common.GetString(bNST, 0, BitConverter.ToInt32(blngNST, 0));
                        woc.cPost = Common.GetString(bCWK, 0, BitConverter.ToInt32(blngCWK, 0));
                        woc.nPost = Common.GetString(bNWK, 0, BitConverter.ToInt32(blngNWK, 0));
                        woc.cStaff = Common.GetString(bCSTAFF, 0, BitConverter.ToInt32(blngCSTAFF, 0));
                        woc.nStaff = Common.GetString(bNSTAFF, 0, BitConverter.ToInt32(blngNSTAFF, 0));
                        // Stored as it arrives. GetContentString later slices it as yyyyMMdd for
                        // both the date and the weekday columns.
                        woc.workDate = Common.GetString(bWDAT, 0, BitConverter.ToInt32(blngWDAT, 0));
                        woc.cShift = Common.GetString(bCSH3, 0, BitConverter.ToInt32(blngCSH3, 0));
                        woc.nShift = Common.GetString(bNSH, 0, BitConverter.ToInt32(blngNSH, 0));
                        woc.complete = BitConverter.ToInt32(bCMPLTE, 0);

                        woc.workState = BitConverter.ToInt32(bWST, 0);
                        woc.multiRange = BitConverter.ToInt32(bMLTMD, 0);
                        woc.intime = BitConverter.ToInt32(bINT, 0);
                        woc.outtime = BitConverter.ToInt32(bOUTT, 0);
                        woc.latetime = BitConverter.ToInt32(bLATT, 0);
                        woc.lacktime = BitConverter.ToInt32(bLCKT, 0);
                        // Slot n is read from buffers numbered n and stored at array index n - 1.
                        // This matches the index GetContentString reads for each slot column.
                        woc.wtin[0] = BitConverter.ToInt32(bWIN1, 0);
                        woc.wtout[0] = BitConverter.ToInt32(bWOUT1, 0);
                        woc.wtlate[0] = BitConverter.ToInt32(bWLATE1, 0);
                        woc.wtlack[0] = BitConverter.ToInt32(bWLACK1, 0);
                        woc.wttime[0] = BitConverter.ToInt32(bWTIME1, 0);
                        woc.wtin[1] = BitConverter.ToInt32(bWIN2, 0);
                        woc.wtout[1] = BitConverter.ToInt32(bWOUT2, 0);
                        woc.wtlate[1] = BitConverter.ToInt32(bWLATE2, 0);
                        woc.wtlack[1] = BitConverter.ToInt32(bWLACK2, 0);
                        woc.wttime[1] = BitConverter.ToInt32(bWTIME2, 0);
                        woc.wtin[2] = BitConverter.ToInt32(bWIN3, 0);
                        woc.wtout[2] = BitConverter.ToInt32(bWOUT3, 0);
                        woc.wtlate[2] = BitConverter.ToInt32(bWLATE3, 0);
                        woc.wtlack[2] = BitConverter.ToInt32(bWLACK3, 0);
                        woc.wttime[2] = BitConverter.ToInt32(bWTIME3, 0);
                        woc.wtin[3] = BitConverter.ToInt32(bWIN4, 0);
                        woc.wtout[3] = BitConverter.ToInt32(bWOUT4, 0);
                        woc.wtlate[3] = BitConverter.ToInt32(bWLATE4, 0);
                        woc.wtlack[3] = BitConverter.ToInt32(bWLACK4, 0);
                        woc.wttime[3] = BitConverter.ToInt32(bWTIME4, 0);
                        woc.wtin[4] = BitConverter.ToInt32(bWIN5, 0);
                        woc.wtout[4] = BitConverter.ToInt32(bWOUT5, 0);
                        woc.wtlate[4] = BitConverter.ToInt32(bWLATE5, 0);
                        woc.wtlack[4] = BitConverter.ToInt32(bWLACK5, 0);
                        woc.wttime[4] = BitConverter.ToInt32(bWTIME5, 0);
                        woc.wtin[5] = BitConverter.ToInt32(bWIN6, 0);
                        woc.wtout[5] = BitConverter.ToInt32(bWOUT6, 0);
                        woc.wtlate[5] = BitConverter.ToInt32(bWLATE6, 0);
                        woc.wtlack[5] = BitConverter.ToInt32(bWLACK6, 0);
                        woc.wttime[5] = BitConverter.ToInt32(bWTIME6, 0);

                        // D_PayMoney is fetched into 8 bytes and read as a double.
                        woc.paymoney = BitConverter.ToDouble(bPM, 0);
                        // Read as a 4-byte integer. Only the value 1 produces a label in its cell.
                        woc.fmodify = BitConverter.ToInt32(bFMDY, 0);
                        woc.remark = Common.GetString(bBYTE, 0, BitConverter.ToInt32(blngBYTE, 0));

                        bool fFirst = true;
                        ListViewItem item = null;
                        // Uses the same order and visibility test as RefreshListLayout. The first
                        // visible column becomes the item text and the rest become subitems. If no
                        // column is visible, item stays null.
                        for (int i = 0; i < m_cntContent; i++)
                        {
                            if (m_stUseContent[i].fOutput != (byte)eFORMAT.NONE)
                            {
                                strName = GetContentString(m_stUseContent[i].nDefIndex, woc);
                                if (fFirst == true)
                                {
                                    // Only the first visible column creates the item. Every later
                                    // visible column is appended to it.
                                    item = new ListViewItem(strName);
                                    fFirst = false;
                                }
                                else
                                {
                                    // Subitems are added in the same order as the headers, so the
                                    // k-th visible column fills the k-th header.
                                    item.SubItems.Add(strName);
                                }
                            }
                        }
                        lsvResult.Items.Add(item);

                        // Counted after the item is added, so the progress message shows rows
                        // already in the list.
                        idxRow++;

                        // Progress is the number of rows read against the count from
                        // dbGetRecordCount.
                        WaitDialog.Message(Global.strProcessing, idxRow, cnt);
                    }
                }
                // Any other nonzero ack also ends the loop, but only 153 is logged.
                if (ack == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    // Error
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }
            }
            finally
            {
                // Runs even when decoding throws, so the fetch is always ended and the wait dialog
                // always closed. The status shows how many rows were actually added.
                SocketManager.UDBClient.dbFetchEnd();

                // Closed before the status is written, so the count appears after the dialog has
                // gone.
                WaitDialog.Close();

                // Uses the list's own count, which also covers a fetch that stopped early.
                lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.COMMON_CONTENT), lsvResult.Items.Count);
            }
        }

        /// <summary>
        /// Printing goes through a menu, so preview, page setup and print all act on the list as it
        /// stands.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
             // Opens the print menu at the button's top-left corner.
             ctmPrint.Show(this.btnPrint, new System.Drawing.Point(0, 0));
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            // Preview and print are methods of the list control itself, and both receive the
            // form's localized title as the page heading.
            this.lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_TITLE));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            // 페이지 설치
            this.lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            // Prints the rows currently shown, in the current column order and visibility.
            this.lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.OUPUT_PERIOD_RESULT_TITLE));
        }

        /// <summary>
        /// Writes the list to a file the user names in a save dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
          // The filter lists only .csv files.
          SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "Text Files (*.csv) |*.csv";
            // The name carries the current time to the second, so repeated saves get different
            // default names.
            saveDlg.FileName = string.Format("OUTPUT_PERIOD_RESULT_{0}.csv", DateTime.Now.ToString("yyyyMMdd-HHmmss"));

            // Cancel returns before anything is written. Any other result goes on to the save.
            if (saveDlg.ShowDialog(this) == DialogResult.Cancel)
                return;

            // SaveTextFile writes the list to the chosen path and returns true on success. Either
            // way, one message box reports the result.
            if (this.lsvResult.SaveTextFile(saveDlg.FileName))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMAND_OUT_COMPLETED));
            }
            else
            {
                // When SaveTextFile returns false, this fixed English text is shown instead of a
                // translated message.
                MessageBoxEx.Show("Please, Check file.!!!");
            }
        }

        /// <summary>
        /// Opens the settings dialog with the current layout and options. Only OK applies and
        /// stores the result.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // A new dialog each time. It receives the count and both arrays before it is shown.
            SetConfigFm dlg = new SetConfigFm();

            // The arrays are passed as references, not copies. On Cancel nothing is reassigned or
            // saved.
            dlg.m_nCntContent = m_cntContent;
            dlg.m_stDefContent = m_stDefContent;
            dlg.m_stUseContent = m_stUseContent;
            dlg.m_nPageContent = nPageContent;
            dlg.m_fSameMerge = fSameMerge;

            if (dlg.ShowDialog() == DialogResult.Cancel)
                return;

            // Whatever array the dialog holds replaces the field, which may be the same array
            // object that was passed in.
            m_stUseContent = dlg.m_stUseContent;
            nPageContent = dlg.m_nPageContent;
            fSameMerge = dlg.m_fSameMerge;

            // Saved before the relayout, so the choice persists even if no further search is run.
            SaveUseOutputConfig();

            // Rebuilds the headers from the new settings. This also clears the rows, so results
            // must be searched again.
            RefreshListLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form. The layout was already saved when the settings were accepted, so
            // nothing is stored here.
            Close();
        }

        #endregion

        #region Other function

        /// <summary>
        /// Fits each column to its header text. The new widths are not written to the registry.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Since nColSize stays as it was, the next relayout, such as after changing the
            // settings, brings back the stored widths.
            this.lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Formats one cell from the IDX value held in nDefIndex. An index with no case yields
        /// "error".
        /// </summary>
        string GetContentString(byte idx, WorkResult wr)
        {
            string strName;
            // A new helper for every cell, so each call is independent of earlier ones.
            WorkUtil util = new WorkUtil();

            // IDX values are cast to byte to match the stored nDefIndex, so any byte from 0 to 255
            // can reach this switch.
            switch (idx)
            {
                case (byte)IDX.OUPUT_PERIOD_RESULT_ID:
                    // Zero-padded to uidCipher digits. For example, uid 42 with 8 digits gives
                    // "00000042".
                    strName = wr.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    // A uid with more digits than uidCipher is not cut, because PadLeft never
                    // shortens a string.
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_NAME:
                    strName = wr.name;
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_UNIQUE:
                    strName = wr.unique;
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_OFFICE:
                    strName = wr.nOffice;
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_POST:
                    strName = wr.nPost;
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_STAFF:
                    strName = wr.nStaff;
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WORKDATE:
                    // workDate must be an 8-character yyyyMMdd string, since Substring throws on
                    // shorter text. The d4 and d2 specifiers have no effect on strings, so the
                    // parts are copied as they are, giving yyyy-MM-dd.
                    strName = string.Format("{0:d4}-{1:d2}-{2:d2}", wr.workDate.Substring(0, 4), wr.workDate.Substring(4, 2), wr.workDate.Substring(6, 2));
                    // Gives dashes between year, month and day, with no culture-specific date
                    // formatting.
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WEEKOFDAY:
                    // workDate must form a real calendar date. A month value of 13, for example,
                    // makes the DateTime constructor throw out of the search loop, after which the
                    // finally block still runs.
                    DateTime dTemp = new DateTime(Convert.ToInt32(wr.workDate.Substring(0, 4)), Convert.ToInt32(wr.workDate.Substring(4, 2)), Convert.ToInt32(wr.workDate.Substring(6, 2)));
                    // DayOfWeek counts Sunday as 0, so yoil needs seven names starting with
                    // Sunday.
                    strName = SystemConfig.yoil[(int)dTemp.DayOfWeek];
                    // For example, a Friday has DayOfWeek 5 and shows yoil[5].
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_SHIFT:
                    strName = wr.nShift;
                    break;

                case (byte)IDX.OUPUT_PERIOD_RESULT_IN:
                    // In and out times use ConvDHHMMfromMinute, while late, lack and worked times
                    // use ConvHHMMfromMinute with minuteDigit.
                    strName = util.ConvDHHMMfromMinute(wr.intime);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_OUT:
                    strName = util.ConvDHHMMfromMinute(wr.outtime);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_LATE:
                    // minuteDigit comes from server configuration, so every duration column uses
                    // the same setting.
                    strName = util.ConvHHMMfromMinute(wr.latetime, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_LACK:
                    strName = util.ConvHHMMfromMinute(wr.lacktime, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;

                // Slot columns read their array at slot number minus one, so WT1 uses index 0 and
                // WT6 uses index 5.
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT1IN:
                    strName = util.ConvDHHMMfromMinute(wr.wtin[0]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT1OUT:
                    strName = util.ConvDHHMMfromMinute(wr.wtout[0]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT1LATE:
                    strName = util.ConvHHMMfromMinute(wr.wtlate[0], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT1LACK:
                    strName = util.ConvHHMMfromMinute(wr.wtlack[0], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT1TIME:
                    strName = util.ConvHHMMfromMinute(wr.wttime[0], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT2IN:
                    strName = util.ConvDHHMMfromMinute(wr.wtin[1]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT2OUT:
                    strName = util.ConvDHHMMfromMinute(wr.wtout[1]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT2LATE:
                    strName = util.ConvHHMMfromMinute(wr.wtlate[1], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT2LACK:
                    strName = util.ConvHHMMfromMinute(wr.wtlack[1], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT2TIME:
                    strName = util.ConvHHMMfromMinute(wr.wttime[1], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT3IN:
                    strName = util.ConvDHHMMfromMinute(wr.wtin[2]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT3OUT:
                    strName = util.ConvDHHMMfromMinute(wr.wtout[2]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT3LATE:
                    strName = util.ConvHHMMfromMinute(wr.wtlate[2], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT3LACK:
                    strName = util.ConvHHMMfromMinute(wr.wtlack[2], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT3TIME:
                    strName = util.ConvHHMMfromMinute(wr.wttime[2], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT4IN:
                    strName = util.ConvDHHMMfromMinute(wr.wtin[3]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT4OUT:
                    strName = util.ConvDHHMMfromMinute(wr.wtout[3]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT4LATE:
                    strName = util.ConvHHMMfromMinute(wr.wtlate[3], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT4LACK:
                    strName = util.ConvHHMMfromMinute(wr.wtlack[3], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT4TIME:
                    strName = util.ConvHHMMfromMinute(wr.wttime[3], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT5IN:
                    strName = util.ConvDHHMMfromMinute(wr.wtin[4]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT5OUT:
                    strName = util.ConvDHHMMfromMinute(wr.wtout[4]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT5LATE:
                    strName = util.ConvHHMMfromMinute(wr.wtlate[4], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT5LACK:
                    strName = util.ConvHHMMfromMinute(wr.wtlack[4], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT5TIME:
                    strName = util.ConvHHMMfromMinute(wr.wttime[4], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT6IN:
                    strName = util.ConvDHHMMfromMinute(wr.wtin[5]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT6OUT:
                    strName = util.ConvDHHMMfromMinute(wr.wtout[5]);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT6LATE:
                    strName = util.ConvHHMMfromMinute(wr.wtlate[5], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT6LACK:
                    strName = util.ConvHHMMfromMinute(wr.wtlack[5], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_WT6TIME:
                    strName = util.ConvHHMMfromMinute(wr.wttime[5], SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_MONEY:
                    // Fixed-point with moneyDigit decimals in the current culture. For example,
                    // 1234.5 with 2 digits gives "1234.50".
                    strName = wr.paymoney.ToString(string.Format("f{0}", SystemConfig.ServerConfig.TNA.moneyDigit));
                    // Uses the culture of the current thread, so the decimal separator follows the
                    // machine's settings.
                    break;

                case (byte)IDX.OUPUT_PERIOD_RESULT_MODIFY:
                    // Only the value 1 shows the label; any other value leaves the cell empty.
                    if (wr.fmodify == 1)
                        strName = MultiLanguage.GetText(MultiLanUnique.COMMON_MODIFYED);
                    else
                        strName = "";
                    // The label text is the same key used as this column's header.
                    break;
                case (byte)IDX.OUPUT_PERIOD_RESULT_REMARK:
                    strName = wr.remark;
                    break;

                default:
                    // Reached by any byte outside 0 to 45. The cell then shows the literal text
                    // "error".
                    strName = "error";  // 에러 처리.(String Code error.)
                    break;
            }
            // Every case assigns strName, so the returned value is never unassigned.
            return strName;
        }

        /// <summary>
        /// Writes the layout and both options to the current user's registry. It is called only
        /// after the settings dialog returns OK, and it must produce exactly what
        /// LoadUseOutputConfig expects.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            // Built up by concatenation. With 46 entries it ends at 276 characters, the length
            // LoadUseOutputConfig requires.
            string retStr = "";
            string retTmp = "";

            // Walks display positions in order, so the saved string records the user's column
            // order.
            for (int i = 0; i < m_cntContent; i++)
            {
                // Must produce the same 6-character layout that LoadUseOutputConfig parses.
                // fOutput is written without a width, so it must stay a single digit. nDefIndex
                // must stay below 100 and nColSize below 1000, or the total length changes and the
                // next load discards the whole string.
                retTmp = string.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
                // For example, index 12, flag 0 and width 255 give "120255".
                retStr += retTmp;
            }

            // Key and value names must match those read in LoadUseOutputConfig. CreateSubKey opens
            // the key, or creates it if it is missing.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            // Each of the three keys is opened, written and closed on its own.
            if (key != null)
            {
                // The value name is the same under all three keys. Only the key path tells the
                // column layout and the two options apart.
                key.SetValue("COutputPeriodResultDlg", retStr);
                key.Close();
            }

            // Written as plain decimal text, so the default 100 is stored as "100" and read back
            // with int.Parse.
            retStr = string.Format("{0}", nPageContent);

            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
            if (key != null)
            {
                key.SetValue("COutputPeriodResultDlg", retStr);
                key.Close();
            }

            // Written the same way. A value of 0 is stored as "0", which the loader reads back as
            // 0.
            retStr = string.Format("{0}", fSameMerge);

            // CreateSubKey opens the key with write access, or creates it, so the first save also
            // creates the key the loader opens.
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
            if (key != null)
            {
                key.SetValue("COutputPeriodResultDlg", retStr);
                key.Close();
            }
        }

        #endregion
    }
}
