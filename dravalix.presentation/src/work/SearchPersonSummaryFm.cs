/*
 * Shows one employee's stored work-summary rows for a chosen summary month, plus a week slot when
 * the server's summary period is weekly or half-monthly, in a list whose columns the user can
 * choose, reorder and save. At construction it builds a fixed table of 31 column definitions,
 * overlays the user's layout read from the current-user registry, builds the list columns, fills
 * the employee combo and sets the period from the server's last summary date. The search button
 * queries the wWorkSummary table through SocketManager.UDBClient, decodes each fetched row into a
 * WorkSummary and turns it into cells via GetContentString in layout order. The settings button
 * edits the layout with SetConfigFm, writes it back to the registry and rebuilds the columns,
 * while print and save hand the list to ListViewEx.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using dravalix.common;
using dravalix.common.work;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using Microsoft.Win32;
using dravalix.socket.client;

namespace dravalix.presentation.view.work
{
    /// <summary>
    ///    개인 작업 집계 기간별 조회 폼.(SearchPersonSummaryFm.cs)
    /// </summary>
	public class SearchPersonSummaryFm : BasicStyle3Fm
	{
        #region [Variable]
        /// <summary>
        /// Column identifiers. Each value must equal the nDefIndex that CreateDefaultOutputConfig
        /// gives the matching entry (ID = 0 through REMARK = 30), because GetContentString casts a
        /// stored nDefIndex to IDX to pick the field it shows.
        /// </summary>
        public enum IDX
        {
            OUPUT_PERIOD_SUMMARY_ID,
            OUPUT_PERIOD_SUMMARY_NAME,
            OUPUT_PERIOD_SUMMARY_UNIQUE,
            OUPUT_PERIOD_SUMMARY_OFFICE,
            OUPUT_PERIOD_SUMMARY_POST,
            OUPUT_PERIOD_SUMMARY_STAFF,
            OUPUT_PERIOD_SUMMARY_WORKTYPE,
            OUPUT_PERIOD_SUMMARY_PERIOD,
            OUPUT_PERIOD_SUMMARY_LATE,                              // 지각합계
            OUPUT_PERIOD_SUMMARY_LACK,                              // 조퇴합계
            OUPUT_PERIOD_SUMMARY_ST1LATE,                           // 스케쥴1 지각
            OUPUT_PERIOD_SUMMARY_ST1LACK,                           // 스케쥴1 조퇴
            OUPUT_PERIOD_SUMMARY_ST1TIME,                           // 스케쥴1 근무시간
            OUPUT_PERIOD_SUMMARY_ST2LATE,                           // 스케쥴2 지각
            OUPUT_PERIOD_SUMMARY_ST2LACK,                           // 스케쥴2 조퇴
            OUPUT_PERIOD_SUMMARY_ST2TIME,                           // 스케쥴2 근무시간
            OUPUT_PERIOD_SUMMARY_ST3LATE,                           // 스케쥴3 지각
            OUPUT_PERIOD_SUMMARY_ST3LACK,                           // 스케쥴3 조퇴
            OUPUT_PERIOD_SUMMARY_ST3TIME,                           // 스케쥴3 근무시간
            OUPUT_PERIOD_SUMMARY_ST4LATE,                           // 스케쥴4 지각
            OUPUT_PERIOD_SUMMARY_ST4LACK,                           // 스케쥴4 조퇴
            OUPUT_PERIOD_SUMMARY_ST4TIME,                           // 스케쥴4 근무시간
            OUPUT_PERIOD_SUMMARY_ST5LATE,                           // 스케쥴5 지각
            OUPUT_PERIOD_SUMMARY_ST5LACK,                           // 스케쥴5 조퇴
            OUPUT_PERIOD_SUMMARY_ST5TIME,                           // 스케쥴5 근무시간
            OUPUT_PERIOD_SUMMARY_ST6LATE,                           // 스케쥴6 지각
            OUPUT_PERIOD_SUMMARY_ST6LACK,                           // 스케쥴6 조퇴
            OUPUT_PERIOD_SUMMARY_ST6TIME,                           // 스케쥴6 근무시간
            OUPUT_PERIOD_SUMMARY_MONEY,
            OUPUT_PERIOD_SUMMARY_MODIFY,
            OUPUT_PERIOD_SUMMARY_REMARK
        };

        /// <summary>
        /// Used only to record the RSP_NODATA outcome at the end of a search.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Set to 31 by CreateDefaultOutputConfig and used as the bound of every loop over both
        /// content arrays; a stored registry layout must be exactly three times this long.
        /// </summary>
        int m_cntContent;                                           // Output Contents Count
        /// <summary>
        /// Indexed by nDefIndex: title, default pixel width and default visibility per column. Only
        /// the first m_cntContent of the 50 slots are filled; the rest stay null.
        /// </summary>
        stDefContent[] m_stDefContent = new stDefContent[50];       // Output Contents Default
        /// <summary>
        /// Indexed by display position: entry i names the definition (nDefIndex) shown i-th and
        /// whether it is visible (fOutput nonzero). RefreshListLayout, btnSearch_Click,
        /// LoadGridColumnWidth and SaveUseOutputConfig all walk it in this order.
        /// </summary>
        stDefContent[] m_stUseContent = new stDefContent[50];       // Output Contents Define(Registry Load)
        /// <summary>
        /// Loaded from and saved to the registry and passed to and from SetConfigFm; this form does
        /// not otherwise read it. It defaults to 100 when nothing usable is stored.
        /// </summary>
        byte nPageContent;                                          // 출력시 페이지 구분(Output Contents Define(Registry Load))
        /// <summary>
        /// Like nPageContent, only stored, restored and exchanged with SetConfigFm here; it
        /// defaults to 0.
        /// </summary>
        byte fSameMerge;                                            // 동일 개인 Merge Option(0: No Merge, 1: Merge)

        private System.ComponentModel.IContainer components = null;
        private ComboBoxEx cbbEmployee;
        private GroupBox grbPeriod;
        private DateTimePicker dtpStart;
        private Label lblEmployee;
        private Button btnReset;
        private ContextMenuStrip ctmPrint;
        private ToolStripMenuItem ctmPreview;
        private ToolStripMenuItem ctmPageSetup;
        private ToolStripMenuItem ctmPagePrint;
        private ComboBoxEx cbbWeek;
        private Label lblWeek;
        private ColorButton btnSearch;
        private ColorButton btnClose;
        private ColorButton btnSet;
        private ColorButton btnPrint;
        private ColorButton btnSave;
        private ListViewEx lsvResult;
        private Label lblStatus;
        private Label lblFind;
        private TextBox txtFind;
        private Panel pnlTop;

        #endregion

        #region [Constructor]

        /// <summary>
        /// Order matters here: the defaults must exist before LoadUseOutputConfig copies from them,
        /// the columns must exist before LoadGridColumnWidth sets their widths, and the week combo
        /// must hold its five items before its SelectedIndex is set at the end.
        /// </summary>
        public SearchPersonSummaryFm()
        {
            InitializeComponent();

            // Search Form의 크기 : Main Form의 90%
            this.Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));

            // WorkNo.
            cbbWeek.Items.Add("1");
            cbbWeek.Items.Add("2");
            cbbWeek.Items.Add("3");
            cbbWeek.Items.Add("4");
            cbbWeek.Items.Add("5");

            // Week selection only applies to weekly and half-monthly summaries, so both week
            // controls are disabled when the server summarises by month.
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Month) {
                lblWeek.Enabled = false;
                cbbWeek.Enabled = false;
            } else {
                lblWeek.Enabled = true;
                cbbWeek.Enabled = true;
            }

            // Both arrays must be filled before RefreshListLayout runs, because it reads
            // m_stUseContent entries and indexes m_stDefContent through them.
            CreateDefaultOutputConfig();                            // Output Contents Default Setting
            LoadUseOutputConfig();                                  // Output Contents Define(Registry Load)

            // List View
            RefreshListLayout();

            // Combo Box Data
            RefreshData();

            // Column Width(Registry Load)
            if (LoadGridColumnWidth("COutputPersonSummaryDlg") == false) {
                // Reached when LoadGridColumnWidth returns false, meaning the stored value is the
                // column layout rather than widths; the click runs btnReset_Click, which sizes
                // every column to its header text.
                btnReset.PerformClick();
            }

            // Year,Month Combobox
            String strSummary = SystemConfig.ServerConfig.TNA.wLastSumDate;
            // wLastSumDate is read as YYYYMMDD: characters 0-3 give the year, 4-5 the month, 6-7
            // the day. A shorter string, non-digits or an impossible date make Substring, ToInt32
            // or the DateTime constructor throw, and the form is not created.
            int nYear = Convert.ToInt32(strSummary.Substring(0, 4));
            int nMonth = Convert.ToInt32(strSummary.Substring(4, 2));
            int nDay = Convert.ToInt32(strSummary.Substring(6, 2));
            // The picker displays only year and month, and btnSearch_Click reads only Year and
            // Month, so the day merely has to be valid.
            dtpStart.Value = new DateTime(nYear, nMonth, nDay);

            // Week Combobox
            if (SystemConfig.ServerConfig.TNA.sumPeriodType != (int)SumPeriod.Month)      // 주간,반월단위 집계인 경우만....
                cbbWeek.SelectedIndex = SystemConfig.ServerConfig.TNA.wLastSumWeek;
        }
        #endregion

        #region [Language]
        /// <summary>
        /// Replaces the designer's placeholder texts (those starting with #) with MultiLanguage
        /// strings. The form title uses SCH1030, the same text that preview and print pass as their
        /// title.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            Text = MultiLanguage.GetText(MultiLanUnique.SCH1030);
            BasicStyleMessage = MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.SCH1030_MESSAGE);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.MSG210);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.MSG165);
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.MSG546);
            btnSet.Text = MultiLanguage.GetText(MultiLanUnique.MSG707);
            btnReset.Text = MultiLanguage.GetText(MultiLanUnique.PNL021);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.MSG205);
            lblEmployee.Text = MultiLanguage.GetText(MultiLanUnique.PNL029);
            lblWeek.Text = MultiLanguage.GetText(MultiLanUnique.GRP712);
            lblFind.Text = MultiLanguage.GetText(MultiLanUnique.PNL07);
            ctmPreview.Text = MultiLanguage.GetText(MultiLanUnique.MSG711);
            ctmPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.MSG712);
            ctmPrint.Text = MultiLanguage.GetText(MultiLanUnique.MSG546);
            grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.PNL028);
        }

        /// <summary>
        /// Gives the five ColorButton controls the form's own font once base.InitFont has run.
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

        #region [Method] CreateDefaultOutputConfig(Output Contents Default Setting)
        /// <summary>
        /// Fills slots 0-30 of m_stDefContent in IDX order, each with a MultiLanguage title, a
        /// default pixel width and a default visibility flag. nDefIndex is just the slot number, so
        /// reordering these blocks would change which data GetContentString puts under each title.
        /// With these defaults 16 columns are visible: ID through ST1TIME, then ST3LACK, ST5LATE
        /// and ST6TIME. m_cntContent ends at 31.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            // OUTPUT_PERIOD_SUMMARY_ID
            this.m_cntContent = 0;
            // m_cntContent serves as the write position here, and it becomes the entry count once
            // the method ends.
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.UKM010);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 100;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_NAME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.UKM020);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 100;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_UNIQUE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.UKM025);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 100;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_OFFICE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MSG540);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 80;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_POST
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MSG541);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 80;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_STAFF
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.PNL030);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 80;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_WORKTYPE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MSG542);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 80;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_PERIOD
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.SCH1033);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 130;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.SCH1028);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.SCH1029);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST1LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST1LATE);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST1LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST1LACK);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST1TIME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST1TIME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST2LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST2LATE);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            // From here on the per-schedule columns start hidden (fOutput 0), except ST3LACK,
            // ST5LATE and ST6TIME, which are set to 1 below.
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST2LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST2LACK);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST2TIME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST2TIME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST3LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST3LATE);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST3LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST3LACK);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            // Visible by default, unlike the other schedule 2 to 4 columns.
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST3TIME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST3TIME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST4LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST4LATE);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST4LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST4LACK);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST4TIME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST4TIME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST5LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST5LATE);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST5LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST5LACK);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST5TIME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST5TIME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST6LATE
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST6LATE);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST6LACK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST6LACK);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_ST6TIME
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.ST6TIME);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            // ST6TIME is the last column that is visible by default; MONEY, MODIFY and REMARK
            // below all start hidden.
            this.m_stDefContent[this.m_cntContent].fOutput = 1;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_MONEY
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.SCH1032);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 60;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_MODIFY
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            // MODIFY's title reuses SCH1024, the same text GetContentString writes into the cell
            // when fmodify is 1.
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.SCH1024);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

            // OUTPUT_PERIOD_SUMMARY_REMARK
            this.m_stDefContent[this.m_cntContent] = new stDefContent();
            this.m_stDefContent[this.m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.PNL066);
            this.m_stDefContent[this.m_cntContent].nDefIndex = (byte)this.m_cntContent;
            this.m_stDefContent[this.m_cntContent].nColSize = 40;
            this.m_stDefContent[this.m_cntContent].fOutput = 0;
            this.m_cntContent++;

        }
        #endregion

        #region [Method] LoadUseOutputConfig(Output Contents Define(Registry Load))
        /// <summary>
        /// Reads the user's layout from the Column Width value under the current-user registry key.
        /// It holds three characters per display position, two digits of nDefIndex and one digit of
        /// fOutput, so 93 characters for 31 columns. Any other length, a missing key or any
        /// exception falls back to a copy of the defaults, with page content 100 and no merge.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            try
            {
                string strValue = "";

                // OpenSubKey returns null when the key does not exist. strValue then stays empty,
                // its length 0 differs from 93, and the defaults branch is taken.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
                if (key != null)
                {
                    strValue = Convert.ToString(key.GetValue("COutputPersonSummaryDlg"));
                    key.Close();
                }

                // Only a string of exactly 3 × m_cntContent characters is parsed as a layout.
                if (strValue.Length == (3 * this.m_cntContent))
                {
                    for (int i = 0; i < this.m_cntContent; i++)
                    {
                        if (this.m_stUseContent[i] == null)
                            this.m_stUseContent[i] = new stDefContent();

                        // Example: the chunk "061" at position i gives nDefIndex 6 (WORKTYPE) and
                        // fOutput 1, so the work type is shown as the i-th column.
                        this.m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strValue.Substring(3 * i, 2));
                        this.m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strValue.Substring((3 * i + 2), 1));
                    }

                    // PageContent and SameMerge are read only after the layout has parsed. An
                    // empty value falls back to 100 or 0 respectively.
                    key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
                    strValue = Convert.ToString(key.GetValue("COutputPersonSummaryDlg"));
                    if (strValue.Equals(""))
                        strValue = "100";                                   // 기본값 100라인
                    this.nPageContent = (byte)int.Parse(strValue);
                    key.Close();

                    key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
                    strValue = Convert.ToString(key.GetValue("COutputPersonSummaryDlg"));
                    if (strValue.Equals(""))
                        strValue = "0";                                     // 기본값 0(No Merge)
                    this.fSameMerge = (byte)int.Parse(strValue);
                    key.Close();

                }
                else
                {
                    // Copies the defaults in their natural order, so position i shows definition i
                    // with its default visibility.
                    for (int i = 0; i < this.m_cntContent; i++)
                    {
                        if (this.m_stUseContent[i] == null)
                            this.m_stUseContent[i] = new stDefContent();

                        this.m_stUseContent[i].nDefIndex = this.m_stDefContent[i].nDefIndex;
                        this.m_stUseContent[i].fOutput = this.m_stDefContent[i].fOutput;
                    }

                    this.nPageContent = 100;                                // 기본값 각 단말기당 100라인
                    this.fSameMerge = 0;                                    // 기본값 0(No Merge)
                }
            }
            catch (Exception)
            {
                // Any failure lands here, such as a non-digit chunk in the layout or a null key
                // from the OpenSubKey calls above. Every position is reset to the defaults, which
                // discards anything parsed before the exception.
                for (int i = 0; i < this.m_cntContent; i++)
                {
                    if (this.m_stUseContent[i] == null)
                        this.m_stUseContent[i] = new stDefContent();

                    this.m_stUseContent[i].nDefIndex = this.m_stDefContent[i].nDefIndex;
                    this.m_stUseContent[i].fOutput = this.m_stDefContent[i].fOutput;
                }

                this.nPageContent = 100;                                    // 기본값 각 단말기당 100라인
                this.fSameMerge = 0;                                        // 기본값 0(No Merge)
            }
        }
        #endregion

        #region [Method] RefreshListLayout
        /// <summary>
        /// Rebuilds the list columns from m_stUseContent, one column per visible position in
        /// display order. It also clears all rows, so results from an earlier search disappear
        /// whenever the layout changes.
        /// </summary>
        private void RefreshListLayout()
        {
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            for (int i = 0; i < this.m_cntContent; i++)
            {
                // Hidden positions get no column, so a list column index is not the position
                // index. For example, with position 2 hidden, position 3 becomes list column 2.
                if (this.m_stUseContent[i].fOutput != 0)
                {
                    ColumnHeader col = new ColumnHeader();
                    // The title and width come from the definition the position points at, not
                    // from m_stDefContent[i].
                    col.Text = this.m_stDefContent[this.m_stUseContent[i].nDefIndex].strTitle;
                    col.TextAlign = HorizontalAlignment.Center;
                    col.Width = m_stDefContent[m_stUseContent[i].nDefIndex].nColSize;

                    lsvResult.Columns.Add(col);
                }
            }
        }
        #endregion

        /// <summary>
        /// Fills the employee combo with "ID : name" entries, with the ID zero-padded to uidCipher
        /// digits; for example, ID 42 with uidCipher 6 gives "000042 : " followed by the name.
        /// btnSearch_Click later derives the user id from this text through Common.GetCode, and
        /// txtFind_TextChanged searches it.
        /// </summary>
        private void RefreshData()
        {
            //Employee Combo Box
            cbbEmployee.Items.Clear();
            List<User> users = SystemConfig.UserInfo.GetUsers((int)Users.UserType.Employee, 1, 0);

            foreach (User user in users)
            {
                cbbEmployee.Items.Add(string.Format("{0} : {1}", user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), user.Name));
            }
        }

        #region [Method] LoadGridColumnWidth
        /// <summary>
        /// Sets each list column's width from a string of three-digit widths stored under regValue.
        /// Columns past the end of the string, or all columns when the value is missing or empty,
        /// get 50 pixels. It returns false without touching the widths when the value equals the
        /// current layout string, and the constructor then auto-sizes the columns instead.
        /// </summary>
        private bool LoadGridColumnWidth(string regValue)
        {
            string strValue = null;

            try
            {
                // This is the same key and value name that LoadUseOutputConfig reads the layout
                // from and SaveUseOutputConfig writes it to.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
                if (key != null)
                {
                    strValue = Convert.ToString(key.GetValue(regValue));

                    key.Close();
                }
            }
            catch (Exception) {}

            // The same value also holds the column layout written by SaveUseOutputConfig; that
            // text is not a list of widths.
            string strLayout = "";
            // Rebuilds the string exactly as SaveUseOutputConfig formats it ({0:00}{1} per
            // position) so the comparison can recognise it. Without this check the default layout,
            // which begins "001011", would be read as widths of 1 and 11 pixels.
            for (int i = 0; i < this.m_cntContent; i++)
                strLayout = strLayout + string.Format("{0:00}{1}", this.m_stUseContent[i].nDefIndex, this.m_stUseContent[i].fOutput);
            if (strLayout.Equals(strValue))
                return false;

            int cx;
            int maxCol = this.lsvResult.Columns.Count;

            for (int i = 0; i < maxCol; i++)
            {
                // Example: "100080" gives the first list column 100 pixels and the second 80; a
                // third column would get 50.
                if (!string.IsNullOrEmpty(strValue) && i * 3 < strValue.Length)
                {
                    cx = int.Parse(strValue.Substring(i * 3, 3));
                    this.lsvResult.Columns[i].Width = cx;
                }
                else
                {
                    this.lsvResult.Columns[i].Width = 50;
                }
            }
            return true;
        }
        #endregion
        #region 집계처리 테이블(wWorkSummary) 서치
        /// <summary>
        /// Queries wWorkSummary for the selected employee and summary period and fills the list.
        /// The summary key is YYYYMM followed by a literal 9 and the week number (1-5) for weekly
        /// or half-monthly summaries, or by 99 for any other period type; the picker's day is
        /// ignored. A record count is fetched first only to drive the wait dialog's progress, and
        /// the rows are then fetched with the same condition plus ordering.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Moves focus off the date picker and back before its Value is read below.
            if (dtpStart.Focused)
            {
                TopLevelControl.Focus();
                dtpStart.Focus();
            }
            // With no employee chosen, focus goes to the combo, MSG230 is shown, and the previous
            // results are left untouched.
            if (string.IsNullOrEmpty(cbbEmployee.Text))
            {
                cbbEmployee.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG230));
                return;
            }

            lsvResult.Items.Clear();
            lblStatus.Text = "";

            //날짜와 주를 문자로 변경
            string strSummary;
            // Example: with the third week item selected, SelectedIndex + 1 is 3 and the key ends
            // in "93". With no week selected, SelectedIndex is -1 and the key ends in "90".
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Week ||
                SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Half )
                strSummary = string.Format("{0:d4}{1:d2}9{2:d1}", dtpStart.Value.Year, dtpStart.Value.Month,cbbWeek.SelectedIndex + 1);
            else
                strSummary = string.Format("{0:d4}{1:d2}99", dtpStart.Value.Year, dtpStart.Value.Month);
            

            //Text로 조건 만들어 냄
            string strValue = " where C_SumDate = " + "'" + strSummary + "'";

            // Employee
            strValue = strValue + " and L_UID = " + Common.GetCode(cbbEmployee.Text);
            // cntList receives the matching row count; it only feeds the wait dialog's progress
            // text.
            int cntList = 0;
            byte fEOF = SocketManager.UDBClient.dbGetRecordCount("wWorkSummary", strValue, ref cntList);

            // The ordering is appended after the count call, so the count query receives only the
            // where clause.
            strValue = strValue + " order by L_UID";

            // Fetch
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            // Bind buffers: each column gets a data array and a 4-byte array whose value the loop
            // reads back as that column's length. Numeric columns share lenBytes because their
            // size is fixed.
            byte[] lenBytes = new byte[4];
            int longBytes = 4;
            byte[] uid = new byte[4];
            byte[] username = new byte[31];
            byte[] nameBytes = new byte[4];
            byte[] unique = new byte[21];
            byte[] uniqueBytes = new byte[4];
            byte[] cOffice = new byte[31];
            byte[] cOfficeBytes = new byte[4];
            byte[] nOffice = new byte[31];
            byte[] nOfficeBytes = new byte[4];
            byte[] cPost = new byte[31];
            byte[] cPostBytes = new byte[4];
            byte[] nPost = new byte[31];
            byte[] nPostBytes = new byte[4];
            byte[] cStaff = new byte[31];
            byte[] cStaffBytes = new byte[4];
            byte[] nStaff = new byte[31];
            byte[] nStaffBytes = new byte[4];
            byte[] cWork = new byte[5];
            byte[] cWorkBytes = new byte[4];
            byte[] nWork = new byte[31];
            byte[] nWorkBytes = new byte[4];
            byte[] period1 = new byte[9];
            byte[] period1Bytes = new byte[4];
            byte[] period2 = new byte[9];
            byte[] period2Bytes = new byte[4];
            byte[] fLate = new byte[4]; byte[] fLack = new byte[4];
            byte[] fStLate1 = new byte[4]; byte[] fStLack1 = new byte[4]; byte[] fWorkTime1 = new byte[4];
            byte[] fStLate2 = new byte[4]; byte[] fStLack2 = new byte[4]; byte[] fWorkTime2 = new byte[4];
            byte[] fStLate3 = new byte[4]; byte[] fStLack3 = new byte[4]; byte[] fWorkTime3 = new byte[4];
            byte[] fStLate4 = new byte[4]; byte[] fStLack4 = new byte[4]; byte[] fWorkTime4 = new byte[4];
            byte[] fStLate5 = new byte[4]; byte[] fStLack5 = new byte[4]; byte[] fWorkTime5 = new byte[4];
            byte[] fStLate6 = new byte[4]; byte[] fStLack6 = new byte[4]; byte[] fWorkTime6 = new byte[4];
            byte[] fMoney = new byte[8];
            byte[] fModify = new byte[4];
            byte[] remark = new byte[251];
            byte[] remarkBytes = new byte[4];

            int cntAdd = 0;
            byte nResult;

            try
            {
                // Opens the fetch with 36 columns, each described by five items: name, type, data
                // buffer, buffer size and length buffer. The count must match the list. The
                // returned code decides whether the loop below runs at all.
                nResult = SocketManager.UDBClient.dbFetchRead("wWorkSummary", 36, strValue, new object[] {
                    "L_UID", UDBClient.DefColType.COL_LONG, uid, longBytes, lenBytes,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, username, username.Length, nameBytes,
                    "C_Unique", UDBClient.DefColType.COL_VCHAR, unique, unique.Length, uniqueBytes,
                    "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, cOffice, cOffice.Length, cOfficeBytes,
                    "C_OfficeName", UDBClient.DefColType.COL_CHAR, nOffice, nOffice.Length, nOfficeBytes,
                    "C_PostCode", UDBClient.DefColType.COL_CHAR, cPost, cPost.Length, cPostBytes,
                    "C_PostName", UDBClient.DefColType.COL_CHAR, nPost, nPost.Length, nPostBytes,
                    "C_StaffCode", UDBClient.DefColType.COL_CHAR, cStaff, cStaff.Length, cStaffBytes,
                    "C_StaffName", UDBClient.DefColType.COL_CHAR, nStaff, nStaff.Length, nStaffBytes,
                    "C_WorkCode", UDBClient.DefColType.COL_CHAR, cWork, cWork.Length, cWorkBytes,
                    "C_WorkName", UDBClient.DefColType.COL_VCHAR, nWork, nWork.Length, nWorkBytes,
                    "C_Period1", UDBClient.DefColType.COL_CHAR, period1, period1.Length, period1Bytes,
                    "C_Period2", UDBClient.DefColType.COL_CHAR, period2, period2.Length, period2Bytes,
                    "L_LateTime", UDBClient.DefColType.COL_LONG, fLate, longBytes, lenBytes,
                    "L_LackTime", UDBClient.DefColType.COL_LONG, fLack, longBytes, lenBytes,
                    "L_ST1Late", UDBClient.DefColType.COL_LONG, fStLate1, longBytes, lenBytes,
                    "L_ST1Lack", UDBClient.DefColType.COL_LONG, fStLack1, longBytes, lenBytes,
                    "L_ST1Time", UDBClient.DefColType.COL_LONG, fWorkTime1, longBytes, lenBytes,
                    "L_ST2Late", UDBClient.DefColType.COL_LONG, fStLate2, longBytes, lenBytes,
                    "L_ST2Lack", UDBClient.DefColType.COL_LONG, fStLack2, longBytes, lenBytes,
                    "L_ST2Time", UDBClient.DefColType.COL_LONG, fWorkTime2, longBytes, lenBytes,
                    "L_ST3Late", UDBClient.DefColType.COL_LONG, fStLate3, longBytes, lenBytes,
                    "L_ST3Lack", UDBClient.DefColType.COL_LONG, fStLack3, longBytes, lenBytes,
                    "L_ST3Time", UDBClient.DefColType.COL_LONG, fWorkTime3, longBytes, lenBytes,
                    "L_ST4Late", UDBClient.DefColType.COL_LONG, fStLate4, longBytes, lenBytes,
                    "L_ST4Lack", UDBClient.DefColType.COL_LONG, fStLack4, longBytes, lenBytes,
                    "L_ST4Time", UDBClient.DefColType.COL_LONG, fWorkTime4, longBytes, lenBytes,
                    "L_ST5Late", UDBClient.DefColType.COL_LONG, fStLate5, longBytes, lenBytes,
                    "L_ST5Lack", UDBClient.DefColType.COL_LONG, fStLack5, longBytes, lenBytes,
                    "L_ST5Time", UDBClient.DefColType.COL_LONG, fWorkTime5, longBytes, lenBytes,
                    "L_ST6Late", UDBClient.DefColType.COL_LONG, fStLate6, longBytes, lenBytes,
                    "L_ST6Lack", UDBClient.DefColType.COL_LONG, fStLack6, longBytes, lenBytes,
                    "L_ST6Time", UDBClient.DefColType.COL_LONG, fWorkTime6, longBytes, lenBytes,
                    "D_PayMoney", UDBClient.DefColType.COL_DOUBLE, fMoney, 8, lenBytes,
                    "L_Modify", UDBClient.DefColType.COL_LONG, fModify, longBytes, lenBytes,
                    "C_Remark", UDBClient.DefColType.COL_CHAR, remark, remark.Length, remarkBytes
                });

                // Each pass asks for the next row and decodes the bound buffers before checking
                // the result. A row reaches the list only when dbFetchGet returned RSP_OK, and the
                // first non-OK result ends the loop.
                while (nResult == (int)UDBClient.DefRsp.RSP_OK)
                {
                    nResult = SocketManager.UDBClient.dbFetchGet();

                    // Data
                    WorkSummary wr = new WorkSummary();
                    // BitConverter decodes the 4-byte integer in the machine's byte order.
                    wr.uid = BitConverter.ToInt32(uid, 0);
                    // Strings are cut to the length reported in the paired length buffer, not to
                    // the buffer size.
                    wr.name = Common.GetString(username, 0, BitConverter.ToInt32(nameBytes, 0));
                    wr.unique = Common.GetString(unique, 0, BitConverter.ToInt32(uniqueBytes, 0));
                    wr.cOffice = Common.GetString(cOffice, 0, BitConverter.ToInt32(cOfficeBytes, 0));
                    wr.nOffice = Common.GetString(nOffice, 0, BitConverter.ToInt32(nOfficeBytes, 0));
                    wr.cPost = Common.GetString(cPost, 0, BitConverter.ToInt32(cPostBytes, 0));
                    wr.nPost = Common.GetString(nPost, 0, BitConverter.ToInt32(nPostBytes, 0));
                    wr.cStaff = Common.GetString(cStaff, 0, BitConverter.ToInt32(cStaffBytes, 0));
                    wr.nStaff = Common.GetString(nStaff, 0, BitConverter.ToInt32(nStaffBytes, 0));
                    wr.nWork = Common.GetString(nWork, 0, BitConverter.ToInt32(nWorkBytes, 0));
                    wr.cWork = Common.GetString(cWork, 0, BitConverter.ToInt32(cWorkBytes, 0));
                    wr.period1 = Common.GetString(period1, 0, BitConverter.ToInt32(period1Bytes, 0));
                    wr.period2 = Common.GetString(period2, 0, BitConverter.ToInt32(period2Bytes, 0));
                    wr.latetime = BitConverter.ToInt32(fLate, 0);
                    wr.lacktime = BitConverter.ToInt32(fLack, 0);
                    wr.st1late = BitConverter.ToInt32(fStLate1, 0);
                    wr.st2late = BitConverter.ToInt32(fStLate2, 0);
                    wr.st3late = BitConverter.ToInt32(fStLate3, 0);
                    wr.st4late = BitConverter.ToInt32(fStLate4, 0);
                    wr.st5late = BitConverter.ToInt32(fStLate5, 0);
                    wr.st6late = BitConverter.ToInt32(fStLate6, 0);
                    wr.st1lack = BitConverter.ToInt32(fStLack1, 0);
                    wr.st2lack = BitConverter.ToInt32(fStLack2, 0);
                    wr.st3lack = BitConverter.ToInt32(fStLack3, 0);
                    wr.st4lack = BitConverter.ToInt32(fStLack4, 0);
                    wr.st5lack = BitConverter.ToInt32(fStLack5, 0);
                    wr.st6lack = BitConverter.ToInt32(fStLack6, 0);
                    wr.st1time = BitConverter.ToInt32(fWorkTime1, 0);
                    wr.st2time = BitConverter.ToInt32(fWorkTime2, 0);
                    wr.st3time = BitConverter.ToInt32(fWorkTime3, 0);
                    wr.st4time = BitConverter.ToInt32(fWorkTime4, 0);
                    wr.st5time = BitConverter.ToInt32(fWorkTime5, 0);
                    wr.st6time = BitConverter.ToInt32(fWorkTime6, 0);
                    wr.paymoney = BitConverter.ToDouble(fMoney, 0);
                    wr.fmodify = BitConverter.ToInt32(fModify, 0);
                    wr.remark = Common.GetString(remark, 0, BitConverter.ToInt32(remarkBytes, 0));

                    // This check keeps the values decoded from a non-OK fetch out of the list.
                    if (nResult == (int)UDBClient.DefRsp.RSP_OK)
                    {
                        // The first visible column becomes the item text and each later visible
                        // column a sub-item, in m_stUseContent order, which matches the column
                        // order RefreshListLayout built.
                        bool fFirstItem = true;
                        ListViewItem item = null;

                        for (int i = 0; i < this.m_cntContent; i++)
                        {
                            if (this.m_stUseContent[i].fOutput != 0)
                            {
                                // strValue is reused for the cell text here; the query string is
                                // not needed again after dbFetchRead.
                                strValue = GetContentString(this.m_stUseContent[i].nDefIndex, wr);
                                if (fFirstItem)
                                {
                                    item = new ListViewItem(strValue);
                                    fFirstItem = false;
                                }
                                else
                                    item.SubItems.Add(strValue);
                            }
                        }
                        lsvResult.Items.Add(item);
                        cntAdd++;
                        // Shows the rows added so far against cntList from the count query.
                        WaitDialog.Message(Global.strProcessing, cntAdd, cntList);
                    }
                }
                // Only an RSP_NODATA ending is logged; other result codes end the loop without a
                // log entry.
                if (nResult == (int)UDBClient.DefRsp.RSP_NODATA)
                {
                    log.Error("[FR:wWorkResult] Fail to get Period Result.!!!");
                }
            }
            finally
            {
                // Runs even when fetching or decoding throws: the fetch is closed, the wait dialog
                // dismissed, and the status shows how many rows are actually in the list.
                SocketManager.UDBClient.dbFetchEnd();
                WaitDialog.Close();

                // Search Count
                lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.STT150), lsvResult.Items.Count);
            }

        }
        #endregion

        #region [Print] contextMenu

        /// <summary>
        /// Opens the print menu at the button's top-left corner (Point 0,0 relative to btnPrint).
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ctmPrint.Show(btnPrint, new Point());
        }

        /// <summary>
        /// Preview and print both pass SCH1030 as the title, while ListViewEx does the rendering
        /// and the page setup.
        /// </summary>
        private void mnuPreview_Click(object sender, EventArgs e)
        {
            lsvResult.Preview(MultiLanguage.GetText(MultiLanUnique.SCH1030));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvResult.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvResult.Print(MultiLanguage.GetText(MultiLanUnique.SCH1030));
        }

        #endregion

        #region [Save]
        /// <summary>
        /// Writes the list through ListViewEx.SaveTextFile to a chosen .csv file whose default name
        /// carries the current time as yyyyMMdd-HHmmss. Success shows MSG646, and failure shows a
        /// fixed English message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text Files (*.csv) |*.csv";
            dlg.FileName = string.Format("OUTPUT_PERSON_SUMMARY_{0}.csv", DateTime.Now.ToString("yyyyMMdd-HHmmss"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                return;

            if (lsvResult.SaveTextFile(dlg.FileName))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG646));
            }
            else
            {
                MessageBoxEx.Show("Please, Check file.!!!");
            }
        }
        #endregion

        #region [Set]
        /// <summary>
        /// Hands the layout arrays and options to SetConfigFm. On OK it takes back the use array
        /// and both options, saves all three to the registry and rebuilds the columns. Cancel
        /// returns before anything is copied back or saved.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SetConfigFm fm = new SetConfigFm();
            fm.m_nCntContent = this.m_cntContent;
            // Arrays are reference types, so the dialog receives these same array objects, not
            // copies.
            fm.m_stDefContent = this.m_stDefContent;
            fm.m_stUseContent = this.m_stUseContent;
            fm.m_nPageContent = this.nPageContent;
            fm.m_fSameMerge = this.fSameMerge;

            if (fm.ShowDialog() == DialogResult.Cancel)
                return;

            this.m_stUseContent = fm.m_stUseContent;
            this.nPageContent = fm.m_nPageContent;
            this.fSameMerge = fm.m_fSameMerge;

            this.SaveUseOutputConfig();
            // Rebuilding clears the rows, and each column width returns to its definition's
            // nColSize.
            this.RefreshListLayout();
        }
        #endregion

        #region [Close]
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sizes every column to fit its header text. The constructor also triggers this when
        /// LoadGridColumnWidth returns false.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            lsvResult.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        #endregion

        #region [String] GetContentString(byte idx, WorkSummary ws)
        /// <summary>
        /// Turns one field of a fetched row into cell text, chosen by a definition index cast to
        /// IDX. Identifiers, names and the remark pass through as text. Time fields go to
        /// WorkUtil.ConvHHMMfromMinute with the server's minuteDigit setting. An index outside IDX
        /// yields "error".
        /// </summary>
        private string GetContentString(byte idx, WorkSummary ws)
        {
            string strReturn;
            // A new WorkUtil is created for every cell.
            WorkUtil workUtil = new WorkUtil();

            switch ((IDX)idx)
            {
                case IDX.OUPUT_PERIOD_SUMMARY_ID:
                    // Uses the same zero-padding as the employee combo, e.g. 42 with uidCipher 6
                    // gives 000042. PadLeft never shortens a longer ID.
                    strReturn = ws.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_NAME:
                    strReturn = ws.name;
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_UNIQUE:
                    strReturn = ws.unique;
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_OFFICE:
                    // Office, post, staff and work type show the name fields, not the code fields.
                    strReturn = ws.nOffice;
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_POST:
                    strReturn = ws.nPost;
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_STAFF:
                    strReturn = ws.nStaff;
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_WORKTYPE:
                    strReturn = ws.nWork;
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_PERIOD:
                    // period1 and period2 must each hold at least eight characters in YYYYMMDD
                    // form, else Substring throws; the result reads YYYY/MM/DD~YYYY/MM/DD. The
                    // arguments are strings, so the d4 and d2 specifiers do not reformat them.
                    strReturn = string.Format("{0:d4}/{1:d2}/{2:d2}~{3:d4}/{4:d2}/{5:d2}",
                                                    ws.period1.Substring(0, 4), ws.period1.Substring(4, 2), ws.period1.Substring(6, 2),
                                                    ws.period2.Substring(0, 4), ws.period2.Substring(4, 2), ws.period2.Substring(6, 2));
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.latetime, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.lacktime, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST1LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st1late, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST1LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st1lack, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST1TIME:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st1time, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST2LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st2late, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST2LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st2lack, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST2TIME:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st2time, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST3LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st3late, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST3LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st3lack, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST3TIME:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st3time, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST4LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st4late, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST4LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st4lack, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST4TIME:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st4time, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST5LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st5late, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST5LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st5lack, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST5TIME:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st5time, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST6LATE:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st6late, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST6LACK:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st6lack, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_ST6TIME:
                    strReturn = workUtil.ConvHHMMfromMinute(ws.st6time, SystemConfig.ServerConfig.TNA.minuteDigit);
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_MONEY:
                    // Takes the double's default ToString and pads it with zeros to moneyDigit.
                    // For example, 1500 with moneyDigit 8 gives "00001500", and 12.5 keeps its
                    // current-culture separator, giving "00012.5".
                    strReturn = ws.paymoney.ToString().PadLeft(SystemConfig.ServerConfig.TNA.moneyDigit, '0');
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_MODIFY:
                    // Only the value 1 marks a row; any other value gives an empty cell.
                    if (ws.fmodify == 1)
                        strReturn = MultiLanguage.GetText(MultiLanUnique.SCH1024);
                    else
                        strReturn = "";
                    break;
                case IDX.OUPUT_PERIOD_SUMMARY_REMARK:
                    strReturn = ws.remark;
                    break;
                default:
                    // Reached for nDefIndex values of 31 and above.
                    strReturn = "error";
                    break;
            }
            return strReturn;
        }
        #endregion

        #region [Save] SaveUseOutputConfig
        /// <summary>
        /// Writes the layout as three characters per position into the Column Width value that
        /// LoadUseOutputConfig and LoadGridColumnWidth read; for example, nDefIndex 6 with fOutput
        /// 1 becomes "061", giving 93 characters for 31 positions. The page content and merge flag
        /// go to their own keys as decimal text. CreateSubKey opens each key or creates it when
        /// missing.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            string strValue = "";
            string strTemp = "";
            for (int i = 0; i < m_cntContent; i++)
            {
                strTemp = string.Format("{0:00}{1}", this.m_stUseContent[i].nDefIndex, this.m_stUseContent[i].fOutput);
                strValue = strValue + strTemp;
            }

            // Writing the layout here replaces any width list under this value name, so on the
            // next start LoadGridColumnWidth recognises the layout and returns false.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\Column Width");
            if (key != null)
            {
                key.SetValue("COutputPersonSummaryDlg", strValue);
                key.Close();
            }

            strValue = string.Format("{0}", this.nPageContent);
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\PageContent");
            if (key != null)
            {
                key.SetValue("COutputPersonSummaryDlg", strValue);
                key.Close();
            }

            strValue = string.Format("{0}", this.fSameMerge);
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RalbeTor\\Remote Manager\\SameMerge Option");
            if (key != null)
            {
                key.SetValue("COutputPersonSummaryDlg", strValue);
                key.Close();
            }
        }

        /// <summary>
        /// Selects the first employee entry that contains the typed text anywhere, in the ID or the
        /// name part, using a case-sensitive Contains. An empty box matches the first entry, and no
        /// match leaves the selection unchanged.
        /// </summary>
        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbbEmployee.Items.Count; i++)
            {
                if (cbbEmployee.Items[i].ToString().Contains(txtFind.Text))
                {
                    cbbEmployee.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion

        #region [Designer]
        /// <summary>
        /// Disposes the designer container, which owns ctmPrint, then lets the base form dispose
        /// the rest.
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
        /// Designer layout: the search controls sit in pnlTop above lsvResult, which is anchored on
        /// all four sides so it grows with the form. dtpStart shows only year and month name
        /// (yyyy/MMMM). Texts starting with # are placeholders that InitControlText replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbbEmployee = new ComboBoxEx();
            this.grbPeriod = new GroupBox();
            this.lblWeek = new Label();
            this.dtpStart = new DateTimePicker();
            this.cbbWeek = new ComboBoxEx();
            this.lblEmployee = new Label();
            this.btnReset = new Button();
            this.ctmPrint = new ContextMenuStrip(this.components);
            this.ctmPreview = new ToolStripMenuItem();
            this.ctmPageSetup = new ToolStripMenuItem();
            this.ctmPagePrint = new ToolStripMenuItem();
            this.lsvResult = new ListViewEx();
            this.btnSearch = new ColorButton();
            this.btnClose = new ColorButton();
            this.btnSet = new ColorButton();
            this.btnPrint = new ColorButton();
            this.btnSave = new ColorButton();
            this.lblStatus = new Label();
            this.lblFind = new Label();
            this.txtFind = new TextBox();
            this.pnlTop = new Panel();
            this.grbPeriod.SuspendLayout();
            this.ctmPrint.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbbEmployee
            // 
            this.cbbEmployee.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbEmployee.FlatStyle = FlatStyle.Flat;
            this.cbbEmployee.FormattingEnabled = true;
            this.cbbEmployee.Location = new Point(105, 10);
            this.cbbEmployee.Name = "cbbEmployee";
            this.cbbEmployee.Size = new Size(160, 20);
            this.cbbEmployee.TabIndex = 8;
            // 
            // grbPeriod
            // 
            this.grbPeriod.Controls.Add(this.lblWeek);
            this.grbPeriod.Controls.Add(this.dtpStart);
            this.grbPeriod.Controls.Add(this.cbbWeek);
            this.grbPeriod.Location = new Point(275, 9);
            this.grbPeriod.Name = "grbPeriod";
            this.grbPeriod.Size = new Size(254, 48);
            this.grbPeriod.TabIndex = 9;
            this.grbPeriod.TabStop = false;
            this.grbPeriod.Text = "#조회 기간 지정";
            // 
            // lblWeek
            // 
            this.lblWeek.AutoSize = true;
            this.lblWeek.Location = new Point(202, 25);
            this.lblWeek.Name = "lblWeek";
            this.lblWeek.Size = new Size(23, 12);
            this.lblWeek.TabIndex = 16;
            this.lblWeek.Text = "#주";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "     yyyy/MMMM";
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.Location = new Point(5, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(132, 21);
            this.dtpStart.TabIndex = 10;
            // 
            // cbbWeek
            // 
            this.cbbWeek.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbWeek.FlatStyle = FlatStyle.Flat;
            this.cbbWeek.FormattingEnabled = true;
            this.cbbWeek.Location = new Point(141, 21);
            this.cbbWeek.Name = "cbbWeek";
            this.cbbWeek.Size = new Size(57, 20);
            this.cbbWeek.TabIndex = 15;
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Location = new Point(5, 14);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new Size(63, 12);
            this.lblEmployee.TabIndex = 13;
            this.lblEmployee.Text = "#사원 선택";
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = FlatStyle.Popup;
            this.btnReset.Font = new Font("굴림", 7F);
            this.btnReset.Location = new Point(720, 43);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(30, 17);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "<>";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            // 
            // ctmPrint
            // 
            this.ctmPrint.Items.AddRange(new ToolStripItem[] {
            this.ctmPreview,
            this.ctmPageSetup,
            this.ctmPagePrint});
            this.ctmPrint.Name = "contextMenuStrip1";
            this.ctmPrint.Size = new Size(132, 70);
            // 
            // ctmPreview
            // 
            this.ctmPreview.Image = Resources.page_preview;
            this.ctmPreview.Name = "ctmPreview";
            this.ctmPreview.Size = new Size(131, 22);
            this.ctmPreview.Text = "Pre&View";
            this.ctmPreview.Click += new EventHandler(this.mnuPreview_Click);
            // 
            // ctmPageSetup
            // 
            this.ctmPageSetup.Image = Resources.page_setup;
            this.ctmPageSetup.Name = "ctmPageSetup";
            this.ctmPageSetup.Size = new Size(131, 22);
            this.ctmPageSetup.Text = "Page&Setup";
            this.ctmPageSetup.Click += new EventHandler(this.mnuPageSetup_Click);
            // 
            // ctmPagePrint
            // 
            this.ctmPagePrint.Image = Resources.printer;
            this.ctmPagePrint.Name = "ctmPagePrint";
            this.ctmPagePrint.Size = new Size(131, 22);
            this.ctmPagePrint.Text = "&Print";
            this.ctmPagePrint.Click += new EventHandler(this.mnuPrint_Click);
            // 
            // lsvResult
            // 
            this.lsvResult.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right);
            this.lsvResult.CurRectSize = new Rectangle(0, 0, 0, 0);
            this.lsvResult.FullRowSelect = true;
            this.lsvResult.GridLines = true;
            this.lsvResult.GridLinesColor = Color.FromArgb(240, 240, 240);
            this.lsvResult.Location = new Point(40, 192);
            this.lsvResult.Message = null;
            this.lsvResult.Name = "lsvResult";
            this.lsvResult.Size = new Size(944, 478);
            this.lsvResult.SortList = true;
            this.lsvResult.TabIndex = 12;
            this.lsvResult.UseCompatibleStateImageBehavior = false;
            this.lsvResult.View = View.Details;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "";
            this.btnSearch.BackColor = Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonColor = Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonDownColor = Color.FromArgb(109, 60, 123);
            this.btnSearch.ButtonText = "#조회";
            this.btnSearch.ButtonTextColor = Color.White;
            this.btnSearch.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnSearch.Location = new Point(660, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(90, 25);
            this.btnSearch.TabIndex = 51;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = Color.FromArgb(124, 124, 126);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = Color.White;
            this.btnClose.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new Point(852, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 25);
            this.btnClose.TabIndex = 50;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = "";
            this.btnSet.BackColor = Color.FromArgb(109, 70, 123);
            this.btnSet.ButtonColor = Color.FromArgb(109, 70, 123);
            this.btnSet.ButtonDownColor = Color.FromArgb(109, 60, 123);
            this.btnSet.ButtonText = "#설정";
            this.btnSet.ButtonTextColor = Color.White;
            this.btnSet.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnSet.Location = new Point(852, 5);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(90, 25);
            this.btnSet.TabIndex = 48;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleDescription = "";
            this.btnPrint.BackColor = Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonColor = Color.FromArgb(109, 70, 123);
            this.btnPrint.ButtonDownColor = Color.FromArgb(109, 60, 123);
            this.btnPrint.ButtonText = "#인쇄";
            this.btnPrint.ButtonTextColor = Color.White;
            this.btnPrint.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnPrint.Location = new Point(756, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(90, 25);
            this.btnPrint.TabIndex = 47;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = "";
            this.btnSave.BackColor = Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonColor = Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonDownColor = Color.FromArgb(109, 60, 123);
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextColor = Color.White;
            this.btnSave.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnSave.Location = new Point(756, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 25);
            this.btnSave.TabIndex = 49;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(40, 675);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(13, 12);
            this.lblStatus.TabIndex = 52;
            this.lblStatus.Text = "..";
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new Point(97, 40);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new Size(35, 12);
            this.lblFind.TabIndex = 56;
            this.lblFind.Text = "#Find";
            // 
            // txtFind
            // 
            this.txtFind.Location = new Point(141, 36);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(124, 21);
            this.txtFind.TabIndex = 55;
            this.txtFind.TextChanged += new EventHandler(this.txtFind_TextChanged);
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right);
            this.pnlTop.AutoScroll = true;
            this.pnlTop.Controls.Add(this.lblEmployee);
            this.pnlTop.Controls.Add(this.lblFind);
            this.pnlTop.Controls.Add(this.cbbEmployee);
            this.pnlTop.Controls.Add(this.txtFind);
            this.pnlTop.Controls.Add(this.grbPeriod);
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.btnSet);
            this.pnlTop.Location = new Point(40, 124);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(945, 65);
            this.pnlTop.TabIndex = 57;
            // 
            // SearchPersonSummaryFm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BasicStyleMessage = "집계 처리한 결과를 기간별로 조회 합니다. 조회된 내용을 파일로 저장, 인쇄 할 수 있습니다.";
            this.BasicStyleTopSize = new Size(944, 65);
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lsvResult);
            this.Font = new Font("굴림", 9F);
            this.ForeColor = SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new Size(800, 500);
            this.Name = "SearchPersonSummaryFm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SearchPeriodSummary";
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
