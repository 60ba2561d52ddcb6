/*
 * Lets a manager look up daily work-result rows in wWorkResult for a date range of at most 31 days
 * and show them in an editable ListViewEx. Rows are filtered by the manager's scope, a branch, a
 * department and, optionally, incomplete records only. The columns, their order and their widths
 * come from a layout stored in the registry. The column definitions in m_stDefContent, the display
 * order in m_stUseContent and the col* positions computed by RefreshListLayout are shared by
 * search, save, recalculation and reload, which all walk the visible columns in the same order to
 * match cells to columns. Save turns marked cells into one UPDATE per row and copies In and Out
 * edits into wTempWorkResult, while Process recalculates rows whose In or Out was edited through
 * UWorkProc and reads them back with ReloadGridItem. Load must run first, and a search must fill
 * the grid before Save or Process do anything.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using dravalix.common;
using dravalix.common.work;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.work
{
    /// <summary>
    /// Derives from BasicStyle3Fm: InitControlText and InitFont override its members,
    /// InitializeComponent sets its BasicStyleTopSize and IsResize, and InitControlText sets its
    /// BasicStyleMessage.
    /// </summary>
    public class ModWorkResultFm : BasicStyle3Fm
    {
        /// <summary>
        /// Each value equals the nDefIndex that CreateDefaultOutputConfig gives its entry, which is
        /// that entry's position in the creation order. Stored layouts save these numbers too.
        /// Adding or moving a column therefore changes the enum, the creation order and the meaning
        /// of already stored settings together.
        /// </summary>
        private enum IDX		/* Idx. For m_DefContent[] */
        {
            /// <summary>
            /// The user ID column; RefreshListLayout records its visible position in colUserID,
            /// which Save, Process and the edit handler all need.
            /// </summary>
            MODIFY_WORKRESULT_ID = 0,
            MODIFY_WORKRESULT_NAME = 1,
            MODIFY_WORKRESULT_UNIQUE = 2,
            MODIFY_WORKRESULT_OFFICE = 3,
            MODIFY_WORKRESULT_POST = 4,
            MODIFY_WORKRESULT_STAFF = 5,
            /// <summary>
            /// The work date column; its visible position becomes colWorkDate, which Save and
            /// Process use to build the yyyyMMdd key of each row.
            /// </summary>
            MODIFY_WORKRESULT_WORKDATE = 6,
            MODIFY_WORKRESULT_WEEKOFDAY = 7,
            MODIFY_WORKRESULT_SHIFT = 8,
            /// <summary>
            /// The In column; its position becomes colWorkIn, and an edit in it marks the row for
            /// recalculation.
            /// </summary>
            MODIFY_WORKRESULT_IN = 9,
            /// <summary>
            /// The Out column; its position becomes colWorkOut, with the same role as In for
            /// marking and recalculation.
            /// </summary>
            MODIFY_WORKRESULT_OUT = 10,
            MODIFY_WORKRESULT_LATE = 11,
            MODIFY_WORKRESULT_LACK = 12,
            /// <summary>
            /// Each of the six slots takes five consecutive values in the order In, Out, Late,
            /// Lack, Time, so slot n's In is 13 + 5 times (n - 1); slot 3 gives 23 and slot 6 gives
            /// 38.
            /// </summary>
            MODIFY_WORKRESULT_WT1IN = 13,
            MODIFY_WORKRESULT_WT1OUT = 14,
            MODIFY_WORKRESULT_WT1LATE = 15,
            MODIFY_WORKRESULT_WT1LACK = 16,
            MODIFY_WORKRESULT_WT1TIME = 17,
            MODIFY_WORKRESULT_WT2IN = 18,
            MODIFY_WORKRESULT_WT2OUT = 19,
            MODIFY_WORKRESULT_WT2LATE = 20,
            MODIFY_WORKRESULT_WT2LACK = 21,
            MODIFY_WORKRESULT_WT2TIME = 22,
            MODIFY_WORKRESULT_WT3IN = 23,
            MODIFY_WORKRESULT_WT3OUT = 24,
            MODIFY_WORKRESULT_WT3LATE = 25,
            MODIFY_WORKRESULT_WT3LACK = 26,
            MODIFY_WORKRESULT_WT3TIME = 27,
            MODIFY_WORKRESULT_WT4IN = 28,
            MODIFY_WORKRESULT_WT4OUT = 29,
            MODIFY_WORKRESULT_WT4LATE = 30,
            MODIFY_WORKRESULT_WT4LACK = 31,
            MODIFY_WORKRESULT_WT4TIME = 32,
            MODIFY_WORKRESULT_WT5IN = 33,
            MODIFY_WORKRESULT_WT5OUT = 34,
            MODIFY_WORKRESULT_WT5LATE = 35,
            MODIFY_WORKRESULT_WT5LACK = 36,
            MODIFY_WORKRESULT_WT5TIME = 37,
            MODIFY_WORKRESULT_WT6IN = 38,
            MODIFY_WORKRESULT_WT6OUT = 39,
            MODIFY_WORKRESULT_WT6LATE = 40,
            MODIFY_WORKRESULT_WT6LACK = 41,
            MODIFY_WORKRESULT_WT6TIME = 42,
            /// <summary>
            /// The last three values follow the six slots: 13 + 6 times 5 = 43 for money, then 44
            /// for the modify flag and 45 for the remark.
            /// </summary>
            MODIFY_WORKRESULT_MONEY = 43,
            /// <summary>
            /// The modify column; its position becomes colModify, where Save and Process write
            /// their status texts.
            /// </summary>
            MODIFY_WORKRESULT_MODIFY = 44,
            MODIFY_WORKRESULT_REMARK = 45
        };

        /// <summary>
        /// In this file these two are only handed to the settings dialog and written to the
        /// registry.
        /// </summary>
        private byte nPageContent;
        private byte fSameMerge;
        /// <summary>
        /// Only slots 0 to m_cntContent - 1 (46 of them) are filled. m_stDefContent is indexed by
        /// nDefIndex. m_stUseContent is in display order, and each entry points back to its
        /// definition through nDefIndex.
        /// </summary>
        private stDefContent[] m_stDefContent = new stDefContent[100];
        private stDefContent[] m_stUseContent = new stDefContent[100];
        /// <summary>
        /// Set back to 0 and counted up to 46 by CreateDefaultOutputConfig. Every loop over either
        /// array stops at this count, and LoadUseOutputConfig uses it to check the length of the
        /// stored layout string.
        /// </summary>
        private int m_cntContent = 0;

        /// <summary>
        /// These hold positions among the visible ListView columns, not nDefIndex values. Load sets
        /// them to -1 before RefreshListLayout assigns them.
        /// </summary>
        private int colUserID = 0;
        private int colWorkDate = 0;
        private int colModify = 0;
        private int colWorkIn = 0;
        private int colWorkOut = 0;

        private string m_strLastSearchDate = "";

        private System.ComponentModel.IContainer components = null;
        private dravalix.controls.ComboBoxEx cbbBranch;
        private dravalix.controls.ComboBoxEx cbbDept;
        private System.Windows.Forms.GroupBox grbPeriod;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private dravalix.controls.ColorButton btnSave;
        private dravalix.controls.ColorButton btnSearch;
        private dravalix.controls.ColorButton btnClose;
        private dravalix.controls.ColorButton btnSetting;
        private dravalix.controls.ListViewEx lsvResult;
        private dravalix.controls.ColorButton btnReset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.RadioButton rdbType0;
        private System.Windows.Forms.RadioButton rdbType1;
        private dravalix.controls.ColorButton btnProcess;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlTop;

        /// <summary>
        /// Builds the controls and sizes the form; the database, the registry and the column layout
        /// are not touched until Load.
        /// </summary>
        public ModWorkResultFm()
        {
            // Must come first so that the controls exist; the Size set next then overrides the
            // 1024x700 ClientSize given there.
            InitializeComponent();
            // 90% of the main form in each direction; e.g. 1280x800 gives 1152x720. The 800x500
            // MinimumSize set in InitializeComponent still applies.
            this.Size = new Size((int)(dravalix.common.Global.MainFormSize.Width * 0.9), (int)(dravalix.common.Global.MainFormSize.Height * 0.9));
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once before the form first appears. The
        /// steps go from layout to data: definitions, stored layout, columns, filter boxes, then
        /// the pickers and the edit handler.
        /// </summary>
        private void ModWorkSummaryFm_Load(object sender, EventArgs e)
        {
            // The defaults must exist first. LoadUseOutputConfig copies from them and reads
            // bEditable through the stored indexes.
            CreateDefaultOutputConfig();
            // Afterwards each of the first m_cntContent slots of m_stUseContent holds a definition
            // index, a visibility flag, a width and the editability copied from the definition it
            // points to.
            LoadUseOutputConfig();

            // -1 marks "not yet placed" until RefreshListLayout assigns the positions.
            colUserID = colWorkDate = colModify = -1;
            colWorkIn = colWorkOut = -1;

            // Creates the headers, registers the editable columns and fills colUserID,
            // colWorkDate, colModify, colWorkIn and colWorkOut with visible positions, or leaves
            // them at -1 when a column is hidden.
            RefreshListLayout();
            // Fills the branch and department boxes and selects their first entries, which the
            // first search then reads.
            RefreshData();

            // Both pickers start at midnight today, so a search made without changing them covers
            // that single day.
            dtpStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dtpEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);

            // Every text change in the grid reaches lsvResult_onTextChanged, which marks rows
            // whose In or Out cell was edited so that btnProcess_Click recalculates them.
            lsvResult.onTextChanged += new ListViewEx.TextChangedDelegate(lsvResult_onTextChanged);

            // Replaces the designer's placeholder status text; btnSearch_Click later writes the
            // row count here.
            lblStatus.Text = "";
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with texts looked up through MultiLanguage,
        /// after the base class has handled its own.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            // The window title; the Text set in InitializeComponent is only a placeholder.
            Text = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_UNIQUE);

            // Note text handed to the base form through BasicStyleMessage.
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_NOTE);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SEARCH);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SAVE);
            btnSetting.Text = MultiLanguage.GetText(MultiLanUnique.CONFIG_TITLE);
            btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PROCESS);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CLOSE);
            btnReset.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_RESET);

            grbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_PERIOD_RANGE);

            lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_OFFICE);
            lblDept.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_POST);

            // 재설정 2009-07-10
            rdbType0.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SHOW_COUNT);
            // rdbType0 leaves the query unfiltered, while rdbType1 makes btnSearch_Click add
            // L_Complete = 0.
            rdbType1.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_SHOW_COUNT2);
        }

        /// <summary>
        /// Adds nothing to the base font setup.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// Validates the range, then builds a WHERE clause from the dates, the record type, the
        /// manager scope and the two filter boxes. It fetches every matching wWorkResult row and
        /// appends one item per row, laid out in the current column order. Both range checks run
        /// before the grid is cleared, so a refused search leaves the earlier results and their
        /// unsaved edits in place. The status label ends with the number of items shown.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Taking focus away and giving it back makes a picker that is still being typed into
            // commit its text. Value below is then current.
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

            // Equal dates pass and give a one-day search; only a start after the end is refused.
            if (dtpStart.Value > dtpEnd.Value)
            {
                MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(MultiLanUnique.COMMON_PERIOD_ERROR));
                return;
            }

            // A range for which Common.GetDiffDays returns more than 31 is refused, and the list
            // is left as it was.
            if (Common.GetDiffDays(dtpStart.Value.ToString("yyyyMMdd"), dtpEnd.Value.ToString("yyyyMMdd")) > 31)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_MAX_SEARCH_RANGE));
                return;
            }

            // Clearing drops any unsaved edits and the Tags that marked them, including rows still
            // waiting for recalculation.
            lsvResult.Items.Clear();
            lblStatus.Text = "";

            string strQuery;
            // Dates are compared as yyyyMMdd text, which sorts in the same order as the dates.
            string strDateRange = " where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'";
            // With start and end on the same day, both placeholders receive the same eight-digit
            // text, so exactly that day matches.
            strQuery = string.Format(strDateRange, dtpStart.Value.ToString("yyyyMMdd"), dtpEnd.Value.ToString("yyyyMMdd"));

            // record type 재설정 2009-07-10
            if (rdbType1.Checked == true)
            {
                // The "incomplete" option keeps only rows with L_Complete = 0.
                strQuery += " and L_Complete = 0";
            }
            

            string strAdd;
            // mgrScope 2 sees every row. 1 is limited to its own office, and 0 or any other value
            // to its own post. Rows coded "****" stay visible at both limited levels.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2)
            {
                strAdd = "";
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {//level 1
                // Example: a level-1 manager whose office code is A01 adds " and (C_OfficeCode =
                // '****' or C_OfficeCode = 'A01')". The post branch below has the same shape with
                // C_PostCode and the logon post.
                strAdd = string.Format(" and (C_OfficeCode = '{0}' or C_OfficeCode = '{1}')", "****", SystemConfig.LogonInfo.cOffice);
            }
            else
            {//level 0
                strAdd = string.Format(" and (C_PostCode = '{0}' or C_PostCode = '{1}')", "****", SystemConfig.LogonInfo.cPost);
            }
            // For scope 2 strAdd is empty, so the query is unchanged.
            strQuery += strAdd;

            // "****" from the combo means no filter. Branch and department filters are ANDed onto
            // the scope limit, so a filter outside the manager's own office or post returns no
            // rows.
            if (Common.GetCode(cbbBranch.Text) != "****")
            {
                // Common.GetCode takes the code out of the combo text that RefreshData built with
                // GetCodeNameString. EscapeSql doubles any quote in it before the code is placed
                // between quotes.
                strAdd = string.Format(" and C_OfficeCode = '{0}'", EscapeSql(Common.GetCode(cbbBranch.Text)));
                strQuery += strAdd;
            }

            if (Common.GetCode(cbbDept.Text) != "****")
            {
                // Same handling as the branch filter, applied to C_PostCode.
                strAdd = string.Format(" and C_PostCode = '{0}'", EscapeSql(Common.GetCode(cbbDept.Text)));
                strQuery += strAdd;
            }

            // Rows come sorted by user, then date, so each employee's days sit together.
            strQuery += " order by L_UID, C_WorkDate";


            string strValue;
            // These buffers are bound once below and refilled by every dbFetchGet. Each row's
            // values therefore have to be copied into a WorkResult before the next get overwrites
            // them.
            byte[] nID = new byte[4];
            byte[] strName = new byte[31];
            byte[] nNameLen = new byte[4];
            byte[] strUniq = new byte[21];
            byte[] nUniqLen = new byte[4];
            byte[] strOffice = new byte[31];
            byte[] nOfficeLen = new byte[4];
            byte[] strNamOfc = new byte[31];
            byte[] nNamOfcLen = new byte[4];
            byte[] strPost = new byte[31];
            byte[] nPostLen = new byte[4];
            byte[] strNamPost = new byte[31];
            byte[] nNamPostLen = new byte[4];
            byte[] strStaff = new byte[31];
            byte[] nStaffLen = new byte[4];
            byte[] strNamStaff = new byte[31];
            byte[] nNamStaffLen = new byte[4];
            // Nine bytes for a work date whose text is the eight characters yyyyMMdd.
            byte[] strWorkDate = new byte[9];
            byte[] nWorkDateLen = new byte[4];
            byte[] strShift = new byte[3];
            byte[] nShiftLen = new byte[4];
            byte[] strNamShift = new byte[31];
            byte[] nNamShiftLen = new byte[4];
            byte[] nWorkState = new byte[4];
            byte[] nComplete = new byte[4];
            byte[] nInTime = new byte[4];
            byte[] nOutTime = new byte[4];
            byte[] nLateTime = new byte[4];
            byte[] nLackTime = new byte[4];
            byte[] nWT1In = new byte[4];
            byte[] nWT1Out = new byte[4];
            byte[] nWT1Late = new byte[4];
            byte[] nWT1Lack = new byte[4];
            byte[] nWT1Time = new byte[4];
            byte[] nWT2In = new byte[4];
            byte[] nWT2Out = new byte[4];
            byte[] nWT2Late = new byte[4];
            byte[] nWT2Lack = new byte[4];
            byte[] nWT2Time = new byte[4];
            byte[] nWT3In = new byte[4];
            byte[] nWT3Out = new byte[4];
            byte[] nWT3Late = new byte[4];
            byte[] nWT3Lack = new byte[4];
            byte[] nWT3Time = new byte[4];
            byte[] nWT4In = new byte[4];
            byte[] nWT4Out = new byte[4];
            byte[] nWT4Late = new byte[4];
            byte[] nWT4Lack = new byte[4];
            byte[] nWT4Time = new byte[4];
            byte[] nWT5In = new byte[4];
            byte[] nWT5Out = new byte[4];
            byte[] nWT5Late = new byte[4];
            byte[] nWT5Lack = new byte[4];
            byte[] nWT5Time = new byte[4];
            byte[] nWT6In = new byte[4];
            byte[] nWT6Out = new byte[4];
            byte[] nWT6Late = new byte[4];
            byte[] nWT6Lack = new byte[4];
            byte[] nWT6Time = new byte[4];
            byte[] nPayMoney = new byte[8];
            byte[] nModify = new byte[4];
            byte[] strRemark = new byte[251];
            byte[] nRemarkLen = new byte[4];
            byte[] nValueLen = new byte[4];

            // The size passed for every COL_LONG binding, which is the four bytes
            // BitConverter.ToInt32 reads.
            int nLenSize = 4;

            // 51 matches the number of column bindings passed after the query. Keep the count, the
            // bindings and the buffers in step. Each binding gives the column name, its type, the
            // receiving buffer, the buffer size and a buffer for the length written back. String
            // columns each get their own length buffer. The fixed-size columns all share
            // nValueLen, whose contents are never read.
            byte reqCode = SocketManager.UDBClient.dbFetchRead("wWorkResult",
                                                                51,
                                                                strQuery,
                                                                "L_UID", UDBClient.DefColType.COL_LONG, nID, nID.Length, nValueLen,
                                                                "C_Name", UDBClient.DefColType.COL_VCHAR, strName, strName.Length, nNameLen,
                                                                "C_Unique", UDBClient.DefColType.COL_VCHAR, strUniq, strUniq.Length, nUniqLen,
                                                                "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, strOffice, strOffice.Length, nOfficeLen,
                                                                "C_OfficeName", UDBClient.DefColType.COL_CHAR, strNamOfc, strNamOfc.Length, nNamOfcLen,
                                                                "C_PostCode", UDBClient.DefColType.COL_CHAR, strPost, strPost.Length, nPostLen,
                                                                "C_PostName", UDBClient.DefColType.COL_CHAR, strNamPost, strNamPost.Length, nNamPostLen,
                                                                "C_StaffCode", UDBClient.DefColType.COL_CHAR, strStaff, strStaff.Length, nStaffLen,
                                                                "C_StaffName", UDBClient.DefColType.COL_CHAR, strNamStaff, strNamStaff.Length, nNamStaffLen,
                                                                "C_WorkDate", UDBClient.DefColType.COL_CHAR, strWorkDate, strWorkDate.Length, nWorkDateLen,
                                                                "C_ShiftCode", UDBClient.DefColType.COL_CHAR, strShift, strShift.Length, nShiftLen,
                                                                "C_ShiftName", UDBClient.DefColType.COL_CHAR, strNamShift, strNamShift.Length, nNamShiftLen,
                                                                "L_WorkState", UDBClient.DefColType.COL_LONG, nWorkState, nLenSize, nValueLen,
                                                                "L_Complete", UDBClient.DefColType.COL_LONG, nComplete, nLenSize, nValueLen,
                                                                "L_InTime", UDBClient.DefColType.COL_LONG, nInTime, nLenSize, nValueLen,
                                                                "L_OutTime", UDBClient.DefColType.COL_LONG, nOutTime, nLenSize, nValueLen,
                                                                "L_LateTime", UDBClient.DefColType.COL_LONG, nLateTime, nLenSize, nValueLen,
                                                                "L_LackTime", UDBClient.DefColType.COL_LONG, nLackTime, nLenSize, nValueLen,
                                                                "L_WT1In", UDBClient.DefColType.COL_LONG, nWT1In, nLenSize, nValueLen,
                                                                "L_WT1Out", UDBClient.DefColType.COL_LONG, nWT1Out, nLenSize, nValueLen,
                                                                "L_WT1Late", UDBClient.DefColType.COL_LONG, nWT1Late, nLenSize, nValueLen,
                                                                "L_WT1Lack", UDBClient.DefColType.COL_LONG, nWT1Lack, nLenSize, nValueLen,
                                                                "L_WT1Time", UDBClient.DefColType.COL_LONG, nWT1Time, nLenSize, nValueLen,
                                                                "L_WT2In", UDBClient.DefColType.COL_LONG, nWT2In, nLenSize, nValueLen,
                                                                "L_WT2Out", UDBClient.DefColType.COL_LONG, nWT2Out, nLenSize, nValueLen,
                                                                "L_WT2Late", UDBClient.DefColType.COL_LONG, nWT2Late, nLenSize, nValueLen,
                                                                "L_WT2Lack", UDBClient.DefColType.COL_LONG, nWT2Lack, nLenSize, nValueLen,
                                                                "L_WT2Time", UDBClient.DefColType.COL_LONG, nWT2Time, nLenSize, nValueLen,
                                                                "L_WT3In", UDBClient.DefColType.COL_LONG, nWT3In, nLenSize, nValueLen,
                                                                "L_WT3Out", UDBClient.DefColType.COL_LONG, nWT3Out, nLenSize, nValueLen,
                                                                "L_WT3Late", UDBClient.DefColType.COL_LONG, nWT3Late, nLenSize, nValueLen,
                                                                "L_WT3Lack", UDBClient.DefColType.COL_LONG, nWT3Lack, nLenSize, nValueLen,
                                                                "L_WT3Time", UDBClient.DefColType.COL_LONG, nWT3Time, nLenSize, nValueLen,
                                                                "L_WT4In", UDBClient.DefColType.COL_LONG, nWT4In, nLenSize, nValueLen,
                                                                "L_WT4Out", UDBClient.DefColType.COL_LONG, nWT4Out, nLenSize, nValueLen,
                                                                "L_WT4Late", UDBClient.DefColType.COL_LONG, nWT4Late, nLenSize, nValueLen,
                                                                "L_WT4Lack", UDBClient.DefColType.COL_LONG, nWT4Lack, nLenSize, nValueLen,
                                                                "L_WT4Time", UDBClient.DefColType.COL_LONG, nWT4Time, nLenSize, nValueLen,
                                                                "L_WT5In", UDBClient.DefColType.COL_LONG, nWT5In, nLenSize, nValueLen,
                                                                "L_WT5Out", UDBClient.DefColType.COL_LONG, nWT5Out, nLenSize, nValueLen,
                                                                "L_WT5Late", UDBClient.DefColType.COL_LONG, nWT5Late, nLenSize, nValueLen,
                                                                "L_WT5Lack", UDBClient.DefColType.COL_LONG, nWT5Lack, nLenSize, nValueLen,
                                                                "L_WT5Time", UDBClient.DefColType.COL_LONG, nWT5Time, nLenSize, nValueLen,
                                                                "L_WT6In", UDBClient.DefColType.COL_LONG, nWT6In, nLenSize, nValueLen,
                                                                "L_WT6Out", UDBClient.DefColType.COL_LONG, nWT6Out, nLenSize, nValueLen,
                                                                "L_WT6Late", UDBClient.DefColType.COL_LONG, nWT6Late, nLenSize, nValueLen,
                                                                "L_WT6Lack", UDBClient.DefColType.COL_LONG, nWT6Lack, nLenSize, nValueLen,
                                                                "L_WT6Time", UDBClient.DefColType.COL_LONG, nWT6Time, nLenSize, nValueLen,
                                                                "D_PayMoney", UDBClient.DefColType.COL_DOUBLE, nPayMoney, 8, nValueLen,
                                                                "L_Modify", UDBClient.DefColType.COL_LONG, nModify, nLenSize, nValueLen,
                                                                "C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, strRemark.Length, nRemarkLen);

            // A 0 from dbFetchRead opens the fetch. Each dbFetchGet that returns 0 has refilled
            // every buffer with the next row. The first nonzero code ends the loop.
            while (reqCode == 0)
            {
                // The get comes first in each pass, so no buffer is read before a dbFetchGet has
                // returned 0.
                reqCode = SocketManager.UDBClient.dbFetchGet();
                if (reqCode == 0)
                {
                    // A fresh object per row. The wt arrays hold slots 1 to 6 at indexes 0 to 5,
                    // so slot n is index n - 1.
                    WorkResult wr = new WorkResult();
                    // Integers and the double are decoded with BitConverter in this machine's byte
                    // order. Each string buffer is cut to the length written into its matching
                    // ...Len buffer.
                    wr.uid = BitConverter.ToInt32(nID, 0);
                    // Common.GetString is given the byte count from the matching length buffer.
                    // For example, a 5 in nNameLen keeps the first five bytes of strName and
                    // ignores the rest of the 31-byte buffer.
                    wr.name = Common.GetString(strName, 0, BitConverter.ToInt32(nNameLen, 0));
                    wr.unique = Common.GetString(strUniq, 0, BitConverter.ToInt32(nUniqLen, 0));
                    wr.cOffice = Common.GetString(strOffice, 0, BitConverter.ToInt32(nOfficeLen, 0));
                    wr.nOffice = Common.GetString(strNamOfc, 0, BitConverter.ToInt32(nNamOfcLen, 0));
                    wr.cPost = Common.GetString(strPost, 0, BitConverter.ToInt32(nPostLen, 0));
                    wr.nPost = Common.GetString(strNamPost, 0, BitConverter.ToInt32(nNamPostLen, 0));
                    wr.cStaff = Common.GetString(strStaff, 0, BitConverter.ToInt32(nStaffLen, 0));
                    wr.nStaff = Common.GetString(strNamStaff, 0, BitConverter.ToInt32(nNamStaffLen, 0));
                    // workDate has to be the eight-digit text, because both the date display and
                    // the save key slice it by position.
                    wr.workDate = Common.GetString(strWorkDate, 0, BitConverter.ToInt32(nWorkDateLen, 0));
                    wr.cShift = Common.GetString(strShift, 0, BitConverter.ToInt32(nShiftLen, 0));
                    wr.nShift = Common.GetString(strNamShift, 0, BitConverter.ToInt32(nNamShiftLen, 0));

                    wr.complete = BitConverter.ToInt32(nComplete, 0);
                    wr.workState = BitConverter.ToInt32(nWorkState, 0);
                    // multiRange is not among the bound columns and is set to 0 for every row.
                    wr.multiRange = 0;
                    wr.intime = BitConverter.ToInt32(nInTime, 0);
                    wr.outtime = BitConverter.ToInt32(nOutTime, 0);
                    wr.latetime = BitConverter.ToInt32(nLateTime, 0);
                    wr.lacktime = BitConverter.ToInt32(nLackTime, 0);
                    wr.wtin[0] = BitConverter.ToInt32(nWT1In, 0);
                    wr.wtout[0] = BitConverter.ToInt32(nWT1Out, 0);
                    wr.wtlate[0] = BitConverter.ToInt32(nWT1Late, 0);
                    wr.wtlack[0] = BitConverter.ToInt32(nWT1Lack, 0);
                    wr.wttime[0] = BitConverter.ToInt32(nWT1Time, 0);
                    wr.wtin[1] = BitConverter.ToInt32(nWT2In, 0);
                    wr.wtout[1] = BitConverter.ToInt32(nWT2Out, 0);
                    wr.wtlate[1] = BitConverter.ToInt32(nWT2Late, 0);
                    wr.wtlack[1] = BitConverter.ToInt32(nWT2Lack, 0);
                    wr.wttime[1] = BitConverter.ToInt32(nWT2Time, 0);
                    wr.wtin[2] = BitConverter.ToInt32(nWT3In, 0);
                    wr.wtout[2] = BitConverter.ToInt32(nWT3Out, 0);
                    wr.wtlate[2] = BitConverter.ToInt32(nWT3Late, 0);
                    wr.wtlack[2] = BitConverter.ToInt32(nWT3Lack, 0);
                    wr.wttime[2] = BitConverter.ToInt32(nWT3Time, 0);
                    wr.wtin[3] = BitConverter.ToInt32(nWT4In, 0);
                    wr.wtout[3] = BitConverter.ToInt32(nWT4Out, 0);
                    wr.wtlate[3] = BitConverter.ToInt32(nWT4Late, 0);
                    wr.wtlack[3] = BitConverter.ToInt32(nWT4Lack, 0);
                    wr.wttime[3] = BitConverter.ToInt32(nWT4Time, 0);
                    wr.wtin[4] = BitConverter.ToInt32(nWT5In, 0);
                    wr.wtout[4] = BitConverter.ToInt32(nWT5Out, 0);
                    wr.wtlate[4] = BitConverter.ToInt32(nWT5Late, 0);
                    wr.wtlack[4] = BitConverter.ToInt32(nWT5Lack, 0);
                    wr.wttime[4] = BitConverter.ToInt32(nWT5Time, 0);
                    wr.wtin[5] = BitConverter.ToInt32(nWT6In, 0);
                    wr.wtout[5] = BitConverter.ToInt32(nWT6Out, 0);
                    wr.wtlate[5] = BitConverter.ToInt32(nWT6Late, 0);
                    wr.wtlack[5] = BitConverter.ToInt32(nWT6Lack, 0);
                    wr.wttime[5] = BitConverter.ToInt32(nWT6Time, 0);
                    // D_PayMoney arrives as a double, the only non-integer numeric column in the
                    // binding list.
                    wr.paymoney = BitConverter.ToDouble(nPayMoney, 0);
                    wr.fmodify = BitConverter.ToInt32(nModify, 0);
                    wr.remark = Common.GetString(strRemark, 0, BitConverter.ToInt32(nRemarkLen, 0));

                    // Stays null until the first visible column produces text.
                    ListViewItem item = null;

                    // Cells are built from m_stUseContent in the same order, and with the same
                    // fOutput test, that RefreshListLayout used for the headers. That keeps cell j
                    // under column j. The first visible value becomes the item text and the rest
                    // become sub-items.
                    for (int i = 0; i < m_cntContent; i++)
                    {
                        if (m_stUseContent[i].fOutput != 0)
                        {
                            strValue = GetContentString(m_stUseContent[i].nDefIndex, wr);

                            if (item == null)
                            {
                                item = new ListViewItem(strValue);
                                // Turned off so each cell keeps its own BackColor. ReloadGridItem
                                // and btnProcess_Click tint single cells.
                                item.UseItemStyleForSubItems = false;
                            }
                            else
                            {
                                item.SubItems.Add(strValue);
                            }
                        }
                    }

                    // Items are appended in the order the rows were fetched, so one employee's
                    // days follow one another.
                    lsvResult.Items.Add(item);
                }
            }
            // 153 is the only code that raises a message. Any other nonzero code ends the loop
            // without one.
            if (reqCode == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                MessageBoxEx.Show("[FR:wWorkResult] Fail to get Work_Result.!!!");
            }
            // Reached and called even when dbFetchRead itself returned nonzero.
            SocketManager.UDBClient.dbFetchEnd();

            // The list was cleared before the fetch, so this count equals the number of rows
            // fetched. For example, 12 rows show as the query-count label followed by " : 12".
            lblStatus.Text = string.Format("{0} : {1}", MultiLanguage.GetText(MultiLanUnique.COMMON_QUERY_COUNT), lsvResult.Items.Count);
       }

        /// <summary>
        /// For every row whose Tag marks a change, this joins one SET fragment per marked cell and
        /// runs one UPDATE of wWorkResult keyed by user ID and work date, which also sets L_Modify
        /// to 1. Edited In and Out values are then copied into wTempWorkResult as
        /// delete-then-insert pairs. Rows are handled in list order. A conversion failure or a
        /// failed UPDATE ends the save at that row, and the rows before it are already written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing has been searched, so there is nothing to save.
            if (lsvResult.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_NO_SEARCH_DATA));
                return;
            }
            
            // The WHERE clause of each UPDATE is built from these two cells, so a layout that
            // hides either column cannot save.
            if (colUserID < 0 || colWorkDate < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_SAVE_ERROR));
                return;
            }

            int i, j;

            // Both counts are taken once; the loop changes cell text but never adds or removes
            // items or columns.
            int cntItems = lsvResult.Items.Count;
            int cntCols = lsvResult.Columns.Count;

            string strQuery;
            string strSql;
            int intValue;

            for (i = 0; i < cntItems; i++)
            {
                // Row and cell Tags are read as boxed ints. A row is written only when its own Tag
                // is a nonzero int, and within it only the cells whose Tag is a nonzero int.
                if (lsvResult.Items[i].Tag != null && (int)lsvResult.Items[i].Tag != 0)
                {
                    // Holds the fragments for this row only; each row starts with an empty string.
                    strQuery = "";
                    
                    // The sub-item and the header at the same j belong to one column, which
                    // AddQueryForModifyContent relies on when it reads the header Tag.
                    for (j = 0; j < cntCols; j++)
                    {
                        // The user-ID cell's Tag is the recalculation mark, set to 2 in
                        // lsvResult_onTextChanged and cleared in btnProcess_Click. It is not an
                        // edit mark, so this column is never turned into a SET fragment.
                        if (j != colUserID)
                        {
                            if (lsvResult.Items[i].SubItems[j].Tag != null && (int)lsvResult.Items[i].SubItems[j].Tag != 0)
                            {
                                // A false return means the cell's column has no SET mapping or its
                                // text did not convert. The save stops at this row and scrolls it
                                // into view. Rows earlier in the list have already been written,
                                // and the completion message is not shown.
                                if (AddQueryForModifyContent(i, j, ref strQuery) == false)
                                {
                                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_SAVE_ERROR));
                                    lsvResult.Items[i].EnsureVisible();
                                    lsvResult.Items[i].Focused = true;
                                    return;
                                }
                            }
                        }
                    }

                    // A row marked as changed but with no marked cell outside the user-ID column
                    // writes nothing, not even L_Modify.
                    if (string.IsNullOrEmpty(strQuery) == true)
                        continue;

                    // The user ID comes from the grid cell, so that cell must still show the ID
                    // the row was fetched with.
                    string strUID = lsvResult.Items[i].SubItems[colUserID].Text;
                    string strTemp = lsvResult.Items[i].SubItems[colWorkDate].Text;
                    // The date cell shows yyyy-MM-dd, as written by GetContentString. Dropping the
                    // dashes at positions 4 and 7 gives the yyyyMMdd text that C_WorkDate is
                    // compared with.
                    string strDate = string.Format("{0}{1}{2}", strTemp.Substring(0, 4), strTemp.Substring(5, 2), strTemp.Substring(8, 2));
                    string strInTime;
                    string strOutTime;

                    // L_Modify = 1 is always set, and each fragment brings its own leading comma.
                    // The statement reads "set L_Modify = 1 , L_InTime = 540 where ...". The row
                    // is picked by user ID and work date, so both of those columns have to be
                    // among the visible ones.
                    strSql = string.Format("update wWorkResult set L_Modify = 1 {0} where L_UID = {1} and C_WorkDate = '{2}'",
                                                strQuery, Convert.ToInt32(strUID), strDate);

                    // A failed update ends the whole save at this row. Rows before it stay
                    // written.
                    byte reqCode = SocketManager.UDBClient.dbExecuteQuery(strSql);

                    // Success puts the completion text in the modify cell, the same text
                    // GetContentString shows when L_Modify is 1.
                    if (reqCode == 0)
                    {
                        // colModify is -1 until RefreshListLayout assigns it. The check keeps that
                        // value from being used as a sub-item index.
                        if (colModify >= 0)
                            lsvResult.Items[i].SubItems[colModify].Text = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_COMPLETE);
                    }
                    else
                    {
                        // Returning here also skips the wTempWorkResult steps for this row, every
                        // later row and the completion message.
                        MessageBoxEx.Show("[E:wWorkSummary] Fail to Update Work Summary.!!!");
                        return;
                    }

                    // The in and out times are read back out of the SET text just built, not from
                    // the grid. So wTempWorkResult receives the same minute count that was written
                    // to wWorkResult. Only In and Out edits touch wTempWorkResult: L_Mode 1 for
                    // in, 2 for out.
                    int startIdx = strQuery.IndexOf("L_InTime");
                    int valueIdx;
                    int endIdx;

                    if (startIdx >= 0)
                    {
                        // The delete is keyed on the same date, user and mode as the insert that
                        // follows, so that insert replaces what was there. A failed delete only
                        // shows a message, and the insert still runs.
                        strSql = string.Format("delete from wTempWorkResult where C_WorkDate = '{0}' and L_UID = {1} and L_Mode = {2}",
                                                    strDate, int.Parse(strUID), 1);

                        reqCode = SocketManager.UDBClient.dbExecuteQuery(strSql);
                        if (reqCode != 0)
                        {
                            // The second argument is the caption, so the box title shows the
                            // yyyyMMdd date that failed.
                            System.Windows.Forms.MessageBox.Show("wTempWorkResult InTime delete Fail!", strDate);
                        }

                        // "L_InTime = " is 11 characters: 8 for the name and 3 for " = ". So
                        // valueIdx lands on the first digit. The value ends at the next comma,
                        // because every fragment from AddQueryForModifyContent starts with ", ",
                        // or else at the end of the string. Example: from ", L_InTime = 540,
                        // L_OutTime = 1080" the slice is "540".
                        valueIdx = startIdx + 11;
                        // Starting the search at valueIdx finds the comma that opens the next
                        // fragment, not one that comes before the value.
                        endIdx = strQuery.IndexOf(',', valueIdx);
                        if (endIdx < 0)
                            endIdx = strQuery.Length;
                        strInTime = strQuery.Substring(valueIdx, endIdx - valueIdx);
                        // The slice is the non-negative integer AddQueryForModifyContent
                        // formatted, so int.Parse reads back the same minute count.
                        intValue = int.Parse(strInTime);

                        // The minute count goes into L_AccessTime, and L_Mode 1 marks it as the
                        // in-time entry for that user and day.
                        strSql = string.Format("Insert into wTempWorkResult (C_WorkDate, L_UID, L_AccessTime, L_Mode) values('{0}', {1}, {2}, {3})",
                                                    new object[] {strDate, int.Parse(strUID), intValue, 1});

                        // A failed insert only shows a message; the save goes on to the Out block
                        // and to later rows.
                        reqCode = SocketManager.UDBClient.dbExecuteQuery(strSql);

                        if (reqCode != 0)
                        {
                            System.Windows.Forms.MessageBox.Show("wTempWorkResult InTime Insert Fail!");
                        }
                    }

                    // This text does not occur inside slot fragments such as L_WT1Out, so only an
                    // edit of the main Out column leads into this block. The block runs whether or
                    // not the In block above ran.
                    startIdx = strQuery.IndexOf("L_OutTime");
                    if (startIdx >= 0)
                    {
                        strSql = string.Format("delete from wTempWorkResult where C_WorkDate = '{0}' and L_UID = {1} and L_Mode = {2}",
                                                    strDate, int.Parse(strUID), 2);

                        reqCode = SocketManager.UDBClient.dbExecuteQuery(strSql);
                        if (reqCode != 0)
                        {
                            System.Windows.Forms.MessageBox.Show("wTempWorkResult OutTime delete Fail!", strDate);
                        }

                        // "L_OutTime = " is 12 characters: 9 for the name and 3 for " = ". From ",
                        // L_OutTime = 1080" the slice is "1080". Both offsets depend on the exact
                        // text of the format strings in AddQueryForModifyContent and must change
                        // with them.
                        valueIdx = startIdx + 12;
                        endIdx = strQuery.IndexOf(',', valueIdx);
                        if (endIdx < 0)
                            endIdx = strQuery.Length;
                        strOutTime = strQuery.Substring(valueIdx, endIdx - valueIdx);
                        intValue = int.Parse(strOutTime);

                        // Mode 2 marks the out-time entry. Apart from the mode, the offset and the
                        // message texts, this block mirrors the In block above.
                        strSql = string.Format("insert into wTempWorkResult (C_WorkDate, L_UID, L_AccessTime, L_Mode) values('{0}', {1}, {2}, {3})",
                                                    new object[] {strDate, int.Parse(strUID), intValue, 2});

                        reqCode = SocketManager.UDBClient.dbExecuteQuery(strSql);
                        if (reqCode != 0)
                        {
                            System.Windows.Forms.MessageBox.Show("wTempWorkResult OutTime Insert Fail!");
                        }
                    }
                }
            }

            // Reached only when the loop finished without returning. Failed wTempWorkResult steps
            // have already shown their own messages but still end here.
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_PROC_COMPELTE));
        }

        /// <summary>
        /// Hands the current layout to SetConfigFm. On OK it takes back the display order, the page
        /// content and the merge option, stores them in the registry and rebuilds the columns.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            SetConfigFm fm = new SetConfigFm();
            // The dialog receives the number of filled slots, which is 46 after
            // CreateDefaultOutputConfig.
            fm.m_nCntContent = m_cntContent;

            // The dialog receives these arrays themselves, not copies.
            fm.m_stDefContent = m_stDefContent;
            fm.m_stUseContent = m_stUseContent;
            // Passed in so the dialog starts from the current values; they are taken back only on
            // OK.
            fm.m_nPageContent = nPageContent;
            fm.m_fSameMerge = fSameMerge;

            // On Cancel nothing is written to the registry and the grid is not rebuilt.
            if (fm.ShowDialog() == DialogResult.Cancel)
                return;

            // Whichever array the dialog ends with becomes the display order read by every later
            // layout, search, save and reload.
            m_stUseContent = fm.m_stUseContent;
            nPageContent = fm.m_nPageContent;
            fSameMerge = fm.m_fSameMerge;

            // Stored before the rebuild, so the registry already matches the layout that the next
            // Load will read.
            SaveUseOutputConfig();
            // Rebuilding the layout also empties the grid.
            RefreshListLayout();
        }

        /// <summary>
        /// Recalculates each row whose user-ID cell carries the mark 2. For each such row it
        /// converts the displayed In and Out to minutes and builds an EmployeeInfo from the cached
        /// user and employee records. Both go to UWorkProc.ProcWorkTimeForModify, and on success
        /// the row is reloaded from wWorkResult. Rows are independent, so a missing user or a
        /// failed calculation is reported on that row and the loop goes on.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            // The marks live on grid rows, so an empty grid leaves nothing to recalculate.
            if (lsvResult.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_NO_SEARCH_DATA));
                return;
            }

            // The range is checked again because the pickers may have changed since the search
            // that filled the grid.
            if (dtpStart.Value > dtpEnd.Value)
            {
                MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(MultiLanUnique.COMMON_PERIOD_ERROR));
                return;
            }

            if (Common.GetDiffDays(dtpStart.Value.ToString("yyyyMMdd"), dtpEnd.Value.ToString("yyyyMMdd")) > 31)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_MAX_SEARCH_RANGE));
                return;
            }

            // All four positions are read for every marked row: the ID to find the user, the date
            // for the day, and In and Out for the times.
            if (colUserID < 0 || colWorkDate < 0 || colWorkIn < 0 || colWorkOut < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_PROC_ERROR));
                return;
            }

            // One processor serves every row, and its environment is set for the picker range
            // once, before any row is processed.
            UWorkProc pUp = new UWorkProc();

            // The recalculation range comes from the pickers, not from the rows shown.
            if (pUp.SetProcResultEnv(dtpStart.Value.ToString("yyyyMMdd"), dtpEnd.Value.ToString("yyyyMMdd")) == false)
            {
                MessageBoxEx.Show(pUp.LastErrorMessage);
                return;
            }

            // This flag only picks the final message. A failed row never stops the loop.
            bool result = true;

            int i;
            int cntItems = lsvResult.Items.Count;
            int cntCols = lsvResult.Columns.Count;

            int workIn, workOut;
            string strIn, strOut;
            string strUID;
            string strTemp;
            string strDate;
            
            EmployeeInfo ei;
            User user;
            Employee emp;

            // One converter reads In and Out for all rows.
            WorkUtil wu = new WorkUtil();

            for (i = 0; i < cntItems; i++)
            {
                // Only rows whose user-ID cell Tag is 2 are recalculated. That value is set only
                // when an In or Out cell is edited, so edits to other columns never queue a row
                // here.
                if (lsvResult.Items[i].SubItems[colUserID].Tag != null && (int)lsvResult.Items[i].SubItems[colUserID].Tag == 2)
                {
                    strIn = lsvResult.Items[i].SubItems[colWorkIn].Text;
                    // In and Out are taken from the displayed text, so an edited time is
                    // recalculated even if Save has not been pressed.
                    workIn = wu.ConvDHHMMtoMinute(strIn);

                    strOut = lsvResult.Items[i].SubItems[colWorkOut].Text;
                    workOut = wu.ConvDHHMMtoMinute(strOut);

                    strTemp = lsvResult.Items[i].SubItems[colWorkDate].Text;
                    // Same yyyy-MM-dd to yyyyMMdd conversion as in btnSave_Click: the dashes at
                    // positions 4 and 7 are dropped.
                    strDate = string.Format("{0}{1}{2}", strTemp.Substring(0, 4), strTemp.Substring(5, 2), strTemp.Substring(8, 2));

                    strUID = lsvResult.Items[i].SubItems[colUserID].Text;

                    // The user is taken from the cached user list, not from the name stored on the
                    // row.
                    user = SystemConfig.UserInfo.GetUser(Convert.ToInt32(strUID));
                    if (user == null)
                    {
                        if (colModify >= 0)
                            lsvResult.Items[i].SubItems[colModify].Text = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_NO_USER);
                        lsvResult.Items[i].BackColor = Color.PaleVioletRed;

                        // The row still counts as failed in the final message, even though its
                        // mark is cleared.
                        result = false;

                        // The mark is cleared so a later click does not retry a user who is
                        // missing. The red row is left as the only sign.
                        lsvResult.Items[i].SubItems[colUserID].Tag = 0;
                        continue;
                    }

                    // EmployeeInfo is built from the current caches, so the office, post and staff
                    // stored on the row are not used for the calculation.
                    ei = new EmployeeInfo();
                    ei.uid = Convert.ToInt32(strUID);
                    ei.name = user.Name;
                    ei.unique = user.Unique;

                    // Looked up by user.ID, the ID of the user record just found.
                    emp = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
                    if (emp == null || string.IsNullOrEmpty(emp.Office) == true)
                    {
                        // "****" is the code this screen uses for "none", and the branch and
                        // department boxes also use it as "no filter". It is filled in when there
                        // is no employee record or the field is empty.
                        ei.cOffice = "****";
                        // For the placeholder office the display name is a MultiLanguage text
                        // rather than a looked-up name.
                        ei.nOffice = MultiLanguage.GetText(MultiLanUnique.COMMON_NO_OFFICE);
                    }
                    else
                    {
                        ei.cOffice = emp.Office;
                        // Keeps the code and takes its display name from the branch list.
                        ei.nOffice = SystemConfig.BranchInfo.GetCodeName(emp.Office).Name;
                    }

                    if (emp == null || string.IsNullOrEmpty(emp.Post) == true)
                    {
                        ei.cPost = "****";
                        ei.nPost = MultiLanguage.GetText(MultiLanUnique.COMMON_NO_OFFICE);
                    }
                    else
                    {
                        ei.cPost = emp.Post;
                        ei.nPost = SystemConfig.DepartmentInfo.GetCodeName(emp.Post).Name;
                    }

                    if (emp == null || string.IsNullOrEmpty(emp.Staff) == true)
                    {
                        ei.cStaff = "****";
                        ei.nStaff = MultiLanguage.GetText(MultiLanUnique.COMMON_NO_OFFICE);
                    }
                    else
                    {
                        ei.cStaff = emp.Staff;
                        ei.nStaff = SystemConfig.StaffInfo.GetCodeName(emp.Staff).Name;
                    }

                    if (emp == null || string.IsNullOrEmpty(emp.Work) == true)
                    {
                        ei.cWork = "****";
                        ei.nWork = MultiLanguage.GetText(MultiLanUnique.COMMON_NO_OFFICE);
                    }
                    else
                    {
                        ei.cWork = emp.Work;
                        ei.nWork = SystemConfig.WorkTypeInfo.GetCodeName(emp.Work).Name;
                    }

                    // Money gets a code only; no name is looked up for it.
                    if ( emp == null || string.IsNullOrEmpty(emp.Money) == true )
                    {
                        ei.cMoney = "****";
                    }
                    else
                    {
                        ei.cMoney = emp.Money;
                    }

                    // On success the row is read back from wWorkResult, so the grid shows the
                    // stored result rather than the text the user typed.
                    if (pUp.ProcWorkTimeForModify(ei, strDate, workIn, workOut) == true)
                    {
                        // ReloadGridItem shows its own message if the read fails, and the row
                        // counts as done here either way.
                        ReloadGridItem(i, ei.uid, strDate);

                        // Clearing the mark keeps a second click from recalculating the same row.
                        // On failure the mark stays 2, so the row is tried again next time.
                        lsvResult.Items[i].SubItems[colUserID].Tag = 0;
                        continue;
                    }
                    else
                    {
                        // One message box per failing row, so several failures show several boxes
                        // before the summary.
                        MessageBoxEx.Show(pUp.LastErrorMessage);
                        if (colModify >= 0)
                        {
                            lsvResult.Items[i].SubItems[colModify].Text = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_PROC_ERROR);
                            lsvResult.Items[i].SubItems[colModify].BackColor = Color.PaleVioletRed;
                        }

                        result = false;
                        continue;
                    }
                }
            }

            // true only if no marked row had a missing user or a failed calculation. With no
            // marked rows at all it stays true, and the completion message appears.
            if (result == true)
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_PROC_COMPELTE));
            else
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.COMMON_PROC_ERROR));
        }

        /// <summary>
        /// Closes the form; grid edits that were not saved are not written.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills slots 0 to 45 of m_stDefContent in IDX order. Each slot gets a localised title,
        /// its own index, a default width and a default visibility, and In, Out and Remark also get
        /// the editable flag. m_cntContent ends at 46. Titles come from MultiLanguage, so they
        /// follow the language that is active when the form loads.
        /// </summary>
        private void CreateDefaultOutputConfig()
        {
            // The same 100 and 0 are applied again in LoadUseOutputConfig whenever no stored
            // layout is used.
            nPageContent = 100;
            fSameMerge = 0;

            //순서의 번호에 의존적인 코드가 존재함으로 반드시 순서를 지켜 생성한다.
            m_cntContent = 0;
            // Every entry is a new object, so a later call does not share entries with an earlier
            // one.
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_UID);
            // The index equals the slot, and the same value is written into the registry layout
            // string as two digits.
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            // nColSize is a byte, so widths stay within 0 to 255, which also fits the three-digit
            // width field of the stored layout.
            m_stDefContent[m_cntContent].nColSize = 80;
            // Any nonzero fOutput shows a column, and this file never tells 1 from 2. The user ID
            // and work date default to 2 and are read directly by Save and Process.
            m_stDefContent[m_cntContent].fOutput = 2;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_NAME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_UNIQUE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_OFFICE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_POST);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_STAFFCODE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WORKDATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 2;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The weekday column is narrow, 40, because it shows one entry of SystemConfig.yoil.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WEEKOFDAY);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The shift column; GetContentString shows the shift name here.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WORKNAME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The first of the three columns that are editable by default.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 1;
            // By default only In, Out and Remark are editable. LoadUseOutputConfig always takes
            // bEditable from these definitions.
            m_stDefContent[m_cntContent].bEditable = true;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_stDefContent[m_cntContent].bEditable = true;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT1IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            // Each slot's in, out, late and lack columns start hidden. Only its total time is
            // shown by default.
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT1OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT1LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT1LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT1TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            // Each slot's total time is shown and is 60 wide, wider than the 40 of its hidden
            // neighbours.
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT2IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT2OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT2LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT2LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT2TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT3IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT3OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT3LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT3LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT3TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT4IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT4OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT4LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT4LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT4TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT5IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT5OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT5LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT5LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT5TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT6IN);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT6OUT);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT6LATE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;
            
            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT6LACK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 0;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.EMPLMOD_COL_WT6TIME);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The money column; GetContentString formats it with the server's money digits.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.COMMON_MONEY);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 60;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            // The modify column's title is the same completion text that GetContentString writes
            // into its cells when L_Modify is 1.
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_COMPLETE);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 40;
            m_stDefContent[m_cntContent].fOutput = 1;
            m_cntContent++;

            m_stDefContent[m_cntContent] = new stDefContent();
            m_stDefContent[m_cntContent].strTitle = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_REMARK);
            m_stDefContent[m_cntContent].nDefIndex = (byte)m_cntContent;
            m_stDefContent[m_cntContent].nColSize = 80;
            // Editable but hidden by default. RefreshListLayout registers editable cells only for
            // visible columns, so Remark must be turned on in the settings dialog before it can be
            // edited.
            m_stDefContent[m_cntContent].fOutput = 0;
            m_stDefContent[m_cntContent].bEditable = true;
            // m_cntContent is now 46, one past REMARK's value of 45.
            m_cntContent++;
        }

        /// <summary>
        /// Restores the display order, visibility and widths from the registry value for this
        /// dialog, then reads the page content and the merge option. When the stored layout is
        /// absent or has the wrong length, it copies the definitions instead and uses 100 and 0.
        /// CreateDefaultOutputConfig must already have run, because both branches read
        /// m_stDefContent.
        /// </summary>
        private void LoadUseOutputConfig()
        {
            string strResult = "";

            // OpenSubKey opens the key read-only and returns null when it does not exist.
            // strResult then stays empty and the code takes the default branch.
            RegistryKey keyResult = Registry.CurrentUser.OpenSubKey("SOFTWARE\\UnionCommunity\\Remote Manager\\Column Width");
            if (keyResult != null)
            {
                // Convert.ToString turns a missing value, returned as null, into an empty string.
                strResult = Convert.ToString(keyResult.GetValue("CModifyWorkResultDlg"));
                keyResult.Close();
            }

			int i;

			// Each column takes six characters: a two-digit nDefIndex, a one-digit fOutput and a
			// three-digit width. With 46 columns the stored value must be exactly 276 characters.
			// Any other length, including a missing or empty value, falls back to the defaults in
			// the else branch. Example: "091040" is the In column (index 9), shown, 40 wide.
			if ( strResult.Length == m_cntContent * 6 )
			{//이전 버전과 데이타 형식이 다름
				for ( i = 0; i < m_cntContent; i++ )
				{
                    // Slot objects are created on first use and reused afterwards.
                    if (m_stUseContent[i] == null)
                        m_stUseContent[i] = new stDefContent();

					// The stored index is used to index m_stDefContent here and again in
					// RefreshListLayout. It therefore has to be below m_cntContent.
					m_stUseContent[i].nDefIndex = (byte)Convert.ToInt32(strResult.Substring(6*i, 2));
					// Tracing "091040": Substring(2, 1) is "1", the flag, and Substring(3, 3) is
					// "040", which is read as width 40.
					m_stUseContent[i].fOutput = (byte)Convert.ToInt32(strResult.Substring(6*i+2, 1));
					m_stUseContent[i].nColSize = (byte)Convert.ToInt32(strResult.Substring(6*i+3, 3));
					// Editability follows the definition that the stored index points to, never
					// the stored string. Registry settings cannot make a column editable or
					// read-only.
					m_stUseContent[i].bEditable = m_stDefContent[m_stUseContent[i].nDefIndex].bEditable;
				}

                string strTemp;
                keyResult = Registry.CurrentUser.OpenSubKey("SOFTWARE\\UnionCommunity\\Remote Manager\\PageContent");
				// A missing value comes back as an empty string through Convert.ToString and is
				// replaced on the next line.
				strTemp = Convert.ToString(keyResult.GetValue("CModifyWorkResultDlg"));
                // An empty value gives the same 100 and 0 that the default branch uses.
                if (strTemp.Equals(""))
					strTemp = "100";

                // Values from 0 to 255 pass the byte cast unchanged.
                nPageContent = (byte)int.Parse(strTemp);
				keyResult.Close();

                keyResult = Registry.CurrentUser.OpenSubKey("SOFTWARE\\UnionCommunity\\Remote Manager\\SameMerge Option");
                strTemp = Convert.ToString(keyResult.GetValue("CModifyWorkResultDlg"));
                if (strTemp.Equals(""))
					strTemp = "0";

                fSameMerge = (byte)int.Parse(strTemp);
				keyResult.Close();
			}
			else
			{//최초 생성 시 설정
				// Copies each definition into the same display position, so the display order is
				// the IDX order.
				for ( i = 0; i < m_cntContent; i++ )
				{
                    if (m_stUseContent[i] == null)
                        m_stUseContent[i] = new stDefContent();

                    // nDefIndex equals i here, because CreateDefaultOutputConfig stores each
                    // slot's own position.
                    m_stUseContent[i].nDefIndex = m_stDefContent[i].nDefIndex;
					m_stUseContent[i].fOutput = m_stDefContent[i].fOutput;
					m_stUseContent[i].nColSize = m_stDefContent[i].nColSize;
					m_stUseContent[i].bEditable = m_stDefContent[i].bEditable;
				}

				nPageContent = 100;
				fSameMerge = 0;
			}
        }

        /// <summary>
        /// Clears the grid and removes the old columns and editable-cell registrations. It then
        /// adds one header per visible entry of m_stUseContent in display order, records where the
        /// ID, date, modify, In and Out columns land, and registers the editable columns. It runs
        /// from Load and after the settings dialog.
        /// </summary>
        private void RefreshListLayout()
        {
            // Items go with the columns because existing cells would no longer line up with the
            // new headers. After a layout change the user has to search again.
            lsvResult.Items.Clear();
            lsvResult.Columns.Clear();

            // Editable cells are registered by column position, so old registrations would point
            // at the wrong columns once positions change.
            lsvResult.RemoveAllEditableCell();

            // idx counts only visible columns, so it is the ListView column index.
            int idx = 0;
            // Reset here as well, so a column that the new layout hides reads -1. Save and Process
            // then refuse to run instead of using an old position.
            colUserID = colWorkDate = colModify = -1;
            colWorkIn = colWorkOut = -1;
            for (int i = 0; i < m_cntContent; i++ )
            {
                // Hidden entries take no position, so every later visible column moves one place
                // left.
                if (m_stUseContent[i].fOutput == 0)
                    continue;

                // Example: with ID and Name hidden and Unique shown first, Unique becomes column 0
                // and colUserID stays -1.
                if (m_stUseContent[i].nDefIndex == (int)IDX.MODIFY_WORKRESULT_ID)
                    colUserID = idx;

                if (m_stUseContent[i].nDefIndex == (int)IDX.MODIFY_WORKRESULT_WORKDATE)
                    colWorkDate = idx;

                if (m_stUseContent[i].nDefIndex == (int)IDX.MODIFY_WORKRESULT_MODIFY)
                    colModify = idx;

                if (m_stUseContent[i].nDefIndex == (int)IDX.MODIFY_WORKRESULT_IN)
                    colWorkIn = idx;

                if (m_stUseContent[i].nDefIndex == (int)IDX.MODIFY_WORKRESULT_OUT)
                    colWorkOut = idx;

                if (m_stUseContent[i].fOutput != 0)
                {
                    ColumnHeader ch = new ColumnHeader();
                    // The title comes from the definition the entry points to, so a moved column
                    // keeps its own title.
                    ch.Text = m_stDefContent[m_stUseContent[i].nDefIndex].strTitle;
                    ch.TextAlign = HorizontalAlignment.Center;
                    // The width comes from the user layout, which may differ from the definition's
                    // default.
                    ch.Width = m_stUseContent[i].nColSize;
                    // The header Tag carries the nDefIndex. AddQueryForModifyContent reads it back
                    // to learn which database column a cell belongs to.
                    ch.Tag = m_stDefContent[m_stUseContent[i].nDefIndex].nDefIndex;

                    // Added at position idx, the same value the col* fields have just recorded for
                    // this entry.
                    lsvResult.Columns.Add(ch);

                    // The column index passed is the one the header was just added at.
                    if ( m_stUseContent[i].bEditable == true )
                        lsvResult.AddEditableCell(-1, idx);

                    // Counts only columns actually added, keeping idx equal to the ListView column
                    // count.
                    idx++;
                }
            }
        }

        /// <summary>
        /// Loads the cached branch and department code lists into the two filter boxes.
        /// </summary>
        private void RefreshData()
        {
            // Entries are appended, not replaced. In this file it runs once, from Load.
            // SelectedIndex 0 needs at least one entry in each list.
            foreach (CodeName cn in SystemConfig.BranchInfo.GetCodeNames())
            {
                cbbBranch.Items.Add(Common.GetCodeNameString(cn));
            }
            // The first entry becomes the selection, so the box holds a value before the first
            // search reads it.
            cbbBranch.SelectedIndex = 0;

            foreach (CodeName cn in SystemConfig.DepartmentInfo.GetCodeNames())
            {
                cbbDept.Items.Add(Common.GetCodeNameString(cn));
            }
            // Same for the department box.
            cbbDept.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps one definition index to display text for a fetched row. In and out times use
        /// ConvDHHMMfromMinute and durations use ConvHHMMfromMinute. AddQueryForModifyContent
        /// parses each column back with the matching ...toMinute call, so the two pairs must stay
        /// matched per column.
        /// </summary>
        private string GetContentString(byte idx, WorkResult wr)
        {
            string strText = "";
            // A new converter for each call; only the time and duration cases use it.
            WorkUtil wu = new WorkUtil();
            string strFormat;

            switch (idx)
            {
                case (byte)IDX.MODIFY_WORKRESULT_ID:
                    // Zero-padded to uidCipher digits. For example, uid 12 with uidCipher 6 shows
                    // "000012". Convert.ToInt32 in Save and Process reads the padded text back as
                    // 12.
                    strText = wr.uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    break;

                // Name and unique number are shown as stored; office, post and staff show the name
                // fields, not the codes.
                case (int)IDX.MODIFY_WORKRESULT_NAME:
                    strText = wr.name;
                    break;
                case (int)IDX.MODIFY_WORKRESULT_UNIQUE:
                    strText = wr.unique;
                    break;
                case (int)IDX.MODIFY_WORKRESULT_OFFICE:
                    strText = wr.nOffice;
                    break;
                case (int)IDX.MODIFY_WORKRESULT_POST:
                    strText = wr.nPost;
                    break;
                case (int)IDX.MODIFY_WORKRESULT_STAFF:
                    strText = wr.nStaff;
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WORKDATE:
                    // workDate is expected as eight characters, yyyyMMdd. Shorter text makes
                    // Substring throw.
                    strText = string.Format("{0}-{1}-{2}",
                        wr.workDate.Substring(0, 4), wr.workDate.Substring(4, 2), wr.workDate.Substring(6, 2));
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WEEKOFDAY:
                    // Built from the same yyyyMMdd text. A date the calendar does not have, such
                    // as month 13, makes the DateTime constructor throw.
                    DateTime dt = new DateTime(Convert.ToInt32(wr.workDate.Substring(0, 4)), Convert.ToInt32(wr.workDate.Substring(4, 2)), Convert.ToInt32(wr.workDate.Substring(6, 2)));
                    // DayOfWeek runs from Sunday = 0 to Saturday = 6, so yoil needs seven entries
                    // in that order.
                    strText = SystemConfig.yoil[(int)dt.DayOfWeek];
                    break;

                case (int)IDX.MODIFY_WORKRESULT_SHIFT:
                    // Shows the shift name, not its code.
                    strText = wr.nShift;
                    break;

                case (int)IDX.MODIFY_WORKRESULT_IN:
                    strText = wu.ConvDHHMMfromMinute(wr.intime);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.outtime);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_LATE:
                    strText = wu.ConvHHMMfromMinute(wr.latetime);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_LACK:
                    strText = wu.ConvHHMMfromMinute(wr.lacktime);
                    break;

                // The slot cases repeat the main pattern with array index slot number minus one:
                // In and Out as clock times, and Late, Lack and Time as durations.
                case (int)IDX.MODIFY_WORKRESULT_WT1IN:
                    strText = wu.ConvDHHMMfromMinute(wr.wtin[0]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.wtout[0]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1LATE:
                    strText = wu.ConvHHMMfromMinute(wr.wtlate[0]);
                    break;
                case (int)IDX.MODIFY_WORKRESULT_WT1LACK:
                    strText = wu.ConvHHMMfromMinute(wr.wtlack[0]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1TIME:
                    strText = wu.ConvHHMMfromMinute(wr.wttime[0]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2IN:
                    strText = wu.ConvDHHMMfromMinute(wr.wtin[1]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.wtout[1]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2LATE:
                    strText = wu.ConvHHMMfromMinute(wr.wtlate[1]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2LACK:
                    strText = wu.ConvHHMMfromMinute(wr.wtlack[1]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2TIME:
                    strText = wu.ConvHHMMfromMinute(wr.wttime[1]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3IN:
                    strText = wu.ConvDHHMMfromMinute(wr.wtin[2]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.wtout[2]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3LATE:
                    strText = wu.ConvHHMMfromMinute(wr.wtlate[2]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3LACK:
                    strText = wu.ConvHHMMfromMinute(wr.wtlack[2]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3TIME:
                    strText = wu.ConvHHMMfromMinute(wr.wttime[2]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4IN:
                    strText = wu.ConvDHHMMfromMinute(wr.wtin[3]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.wtout[3]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4LATE:
                    strText = wu.ConvHHMMfromMinute(wr.wtlate[3]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4LACK:
                    strText = wu.ConvHHMMfromMinute(wr.wtlack[3]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4TIME:
                    strText = wu.ConvHHMMfromMinute(wr.wttime[3]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5IN:
                    strText = wu.ConvDHHMMfromMinute(wr.wtin[4]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.wtout[4]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5LATE:
                    strText = wu.ConvHHMMfromMinute(wr.wtlate[4]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5LACK:
                    strText = wu.ConvHHMMfromMinute(wr.wtlack[4]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5TIME:
                    strText = wu.ConvHHMMfromMinute(wr.wttime[4]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6IN:
                    strText = wu.ConvDHHMMfromMinute(wr.wtin[5]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6OUT:
                    strText = wu.ConvDHHMMfromMinute(wr.wtout[5]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6LATE:
                    strText = wu.ConvHHMMfromMinute(wr.wtlate[5]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6LACK:
                    strText = wu.ConvHHMMfromMinute(wr.wtlack[5]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6TIME:
                    strText = wu.ConvHHMMfromMinute(wr.wttime[5]);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_MONEY:
                    // The pattern is built in pieces so its braces do not clash with the outer
                    // Format call. With moneyDigit 2 it becomes "{0:F2}", and 1234.5 shows as
                    // 1234.50 in the current culture's notation.
                    strFormat = string.Format("0:F{0}", SystemConfig.ServerConfig.TNA.moneyDigit);
                    strFormat = "{" + strFormat;
                    strFormat += "}";
                    // Format uses the current culture, so the decimal separator follows the
                    // machine's settings.
                    strText = string.Format(strFormat, wr.paymoney);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_MODIFY:
                    // Only the value 1 shows the completion text. Any other value leaves the cell
                    // blank.
                    if (wr.fmodify == 1)
                        strText = MultiLanguage.GetText(MultiLanUnique.MODWORKRESULT_COMPLETE);
                    else
                        strText = "";
                    break;

                case (int)IDX.MODIFY_WORKRESULT_REMARK:
                    strText = wr.remark;
                    break;

                default:
                    // An index with no case shows "error".
                    strText = "error";
                    break;
            }

            return strText;
        }

        /// <summary>
        /// Appends one ", COLUMN = value" fragment for the edited cell. It returns false when the
        /// column has no case here (name, date, shift and the like) or when a time converts to a
        /// negative number. Times and durations are written as minute counts.
        /// </summary>
        private bool AddQueryForModifyContent(int nRow, int nCol, ref string strQuery)
        {
            string temp;
            string sign;
            int value;

            WorkUtil wu = new WorkUtil();


            // The cell text as the user left it, parsed below according to the column.
            sign = lsvResult.Items[nRow].SubItems[nCol].Text;

            // Convert.ToInt32 is used because the Tag holds a boxed byte, and a direct (int) cast
            // of a boxed byte throws.
            int idx = Convert.ToInt32(lsvResult.Columns[nCol].Tag);

            temp = "";
            // Cases exist only for the time, duration, money and remark columns; any other column
            // leaves temp empty.
            switch (idx)
            {
                case (int)IDX.MODIFY_WORKRESULT_IN:
                    // The assignment inside the condition keeps the converted minutes for the
                    // format on the next line.
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_InTime = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_OutTime = {0}", value);
                    break;

                // Late and Lack use the duration converter, matching their HHMM display.
                case (int)IDX.MODIFY_WORKRESULT_LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_LateTime = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_LackTime = {0}", value);
                    break;

                // The slot cases mirror the four main ones; an edit of slot 1 In yields ", L_WT1In
                // = n".
                case (int)IDX.MODIFY_WORKRESULT_WT1IN:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT1In = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT1Out = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT1Late = {0}", value);

                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT1Lack = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT1TIME:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT1Time = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2IN:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT2In = {0}", value);
                    break;
                case (int)IDX.MODIFY_WORKRESULT_WT2OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT2Out = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT2Late = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT2Lack = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT2TIME:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT2Time = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3IN:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT3In = {0}", value);
                    break;
                case (int)IDX.MODIFY_WORKRESULT_WT3OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT3Out = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT3Late = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT3Lack = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT3TIME:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT3Time = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4IN:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT4In = {0}", value);
                    break;
                case (int)IDX.MODIFY_WORKRESULT_WT4OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT4Out = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT4Late = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT4Lack = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT4TIME:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT4Time = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5IN:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT5In = {0}", value);
                    break;
                case (int)IDX.MODIFY_WORKRESULT_WT5OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT5Out = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT5Late = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT5Lack = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT5TIME:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT5Time = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6IN:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT6In = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6OUT:
                    if ((value = wu.ConvDHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT6Out = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6LATE:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT6Late = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6LACK:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT6Lack = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_WT6TIME:
                    if ((value = wu.ConvHHMMtoMinute(sign)) >= 0)
                        temp = string.Format(", L_WT6Time = {0}", value);
                    break;

                case (int)IDX.MODIFY_WORKRESULT_MONEY:
                    temp = string.Format(", D_PayMoney = {0}", Convert.ToDouble(sign));
                    break;

                case (int)IDX.MODIFY_WORKRESULT_REMARK:
                    // Remark is the only quoted value, so it alone goes through EscapeSql.
                    temp = string.Format(", C_Remark = '{0}'", EscapeSql(sign));
                    break;
            }

            // An empty fragment makes btnSave_Click stop the save at this row.
            if (temp == "")
                return false;

            // Fragments accumulate in column order. For example, In 540 followed by the Remark ok
            // gives ", L_InTime = 540, C_Remark = 'ok'".
            strQuery = strQuery + temp;

            return true;
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside a SQL string literal, e.g. it's
        /// becomes it''s. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value == null) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the layout as six characters per entry, plus the page content and the merge
        /// option, to three registry subkeys under the current user. LoadUseOutputConfig reads the
        /// same three values back.
        /// </summary>
        private void SaveUseOutputConfig()
        {
            string strResult = "";
            string strTemp = "";
            int i;

            for (i = 0; i < m_cntContent; i++)
            {
                // Written as {0:00}{1}{2:000}. For example, index 9, flag 1 and width 40 give
                // "091040". A value that prints wider than its slot lengthens the whole string,
                // and the next LoadUseOutputConfig then ignores the entire stored layout.
                strTemp = string.Format("{0:00}{1}{2:000}", m_stUseContent[i].nDefIndex, m_stUseContent[i].fOutput, m_stUseContent[i].nColSize);
                // Example: index 0, flag 2 and width 80, followed by index 1, flag 1 and width 80,
                // give "002080011080".
                strResult = strResult + strTemp;
            }

            // CreateSubKey opens the key for writing and creates it if it is missing.
            RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\UnionCommunity\\Remote Manager\\Column Width");
            if (key != null)
            {
                key.SetValue("CModifyWorkResultDlg", strResult);
                key.Close();
            }

            // Stored as decimal text. LoadUseOutputConfig parses it with int.Parse and casts it to
            // byte.
            strResult = string.Format("{0}", nPageContent);
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\UnionCommunity\\Remote Manager\\PageContent");
            // Written as decimal text, for example 100.
            key.SetValue("CModifyWorkResultDlg", strResult);
            key.Close();

            strResult = string.Format("{0}", fSameMerge);
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\UnionCommunity\\Remote Manager\\SameMerge Option");
            key.SetValue("CModifyWorkResultDlg", strResult);
            key.Close();
        }

        /// <summary>
        /// Puts the recalculation mark (Tag 2) on the row's user-ID cell when an In or Out cell
        /// changes. btnProcess_Click acts only on rows carrying that mark.
        /// </summary>
        void lsvResult_onTextChanged(int row, int col, string txt)
        {
            // The mark is kept on the user-ID cell, so nothing is marked while that column is
            // hidden.
            if (colUserID >= 0)
            {
                if ((colWorkIn > 0 && col == colWorkIn) ||
                    (colWorkOut > 0 && col == colWorkOut))
                {
                    // Stored as a boxed int, which the (int) casts in btnProcess_Click and
                    // btnSave_Click unbox.
                    lsvResult.Items[row].SubItems[colUserID].Tag = 2;
                }
            }
        }

        /// <summary>
        /// Reads one wWorkResult row by user and date and rewrites every visible cell of nRow,
        /// tinting each cell to show it was recalculated. It returns false only on code 153. Other
        /// nonzero codes leave the row as it was and still return true.
        /// </summary>
        private bool ReloadGridItem(int nRow, int uid, string strDate)
        {
            string strValue;
            // The same user and date key that btnSave_Click updates by.
            string strQuery = string.Format(" where L_UID = {0} and C_WorkDate = '{1}'", uid, strDate);

            int colSize;
            int nLenSize = 4;
            bool bResult = true;

            byte[] nID = new byte[4];
            byte[] strName = new byte[31];
            byte[] nNameLen = new byte[4];
            byte[] strUniq = new byte[21];
            byte[] nUniqLen = new byte[4];
            byte[] strOffice = new byte[31];
            byte[] nOfficeLen = new byte[4];
            byte[] strNamOfc = new byte[31];
            byte[] nNamOfcLen = new byte[4];
            byte[] strPost = new byte[31];
            byte[] nPostLen = new byte[4];
            byte[] strNamPost = new byte[31];
            byte[] nNamPostLen = new byte[4];
            byte[] strStaff = new byte[31];
            byte[] nStaffLen = new byte[4];
            byte[] strNamStaff = new byte[31];
            byte[] nNamStaffLen = new byte[4];
            byte[] strWorkDate = new byte[9];
            byte[] nWorkDateLen = new byte[4];

            byte[] strShift = new byte[3];
            byte[] nShiftLen = new byte[4];
            byte[] strNamShift = new byte[31];
            byte[] nNamShiftLen = new byte[4];
            byte[] nWorkState = new byte[4];
            byte[] nComplete = new byte[4];
            byte[] nInTime = new byte[4];
            byte[] nOutTime = new byte[4];
            byte[] nLateTime = new byte[4];
            byte[] nLackTime = new byte[4];
            byte[] nWT1In = new byte[4];
            byte[] nWT1Out = new byte[4];
            byte[] nWT1Late = new byte[4];
            byte[] nWT1Lack = new byte[4];
            byte[] nWT1Time = new byte[4];
            byte[] nWT2In = new byte[4];
            byte[] nWT2Out = new byte[4];
            byte[] nWT2Late = new byte[4];
            byte[] nWT2Lack = new byte[4];
            byte[] nWT2Time = new byte[4];
            byte[] nWT3In = new byte[4];
            byte[] nWT3Out = new byte[4];
            byte[] nWT3Late = new byte[4];
            byte[] nWT3Lack = new byte[4];
            byte[] nWT3Time = new byte[4];
            byte[] nWT4In = new byte[4];
            byte[] nWT4Out = new byte[4];
            byte[] nWT4Late = new byte[4];
            byte[] nWT4Lack = new byte[4];
            byte[] nWT4Time = new byte[4];
            byte[] nWT5In = new byte[4];
            byte[] nWT5Out = new byte[4];
            byte[] nWT5Late = new byte[4];
            byte[] nWT5Lack = new byte[4];
            byte[] nWT5Time = new byte[4];
            byte[] nWT6In = new byte[4];
            byte[] nWT6Out = new byte[4];
            byte[] nWT6Late = new byte[4];
            byte[] nWT6Lack = new byte[4];
            byte[] nWT6Time = new byte[4];
            byte[] nPayMoney = new byte[8];
            byte[] nModify = new byte[4];
            byte[] strRemark = new byte[251];
            byte[] nRemarkLen = new byte[4];
            byte[] nValueLen = new byte[4];


            // Same 51 bindings as the search, read as a single record.
            byte reqCode = SocketManager.UDBClient.dbRecordRead("wWorkResult", 51,
                                                                    strQuery,
                                                                    "L_UID", UDBClient.DefColType.COL_LONG, nID, nID.Length, nValueLen,
                                                                    "C_Name", UDBClient.DefColType.COL_VCHAR, strName, strName.Length, nNameLen,
                                                                    "C_Unique", UDBClient.DefColType.COL_VCHAR, strUniq, strUniq.Length, nUniqLen,
                                                                    "C_OfficeCode", UDBClient.DefColType.COL_VCHAR, strOffice, strOffice.Length, nOfficeLen,
                                                                    "C_OfficeName", UDBClient.DefColType.COL_CHAR, strNamOfc, strNamOfc.Length, nNamOfcLen,
                                                                    "C_PostCode", UDBClient.DefColType.COL_CHAR, strPost, strPost.Length, nPostLen,
                                                                    "C_PostName", UDBClient.DefColType.COL_CHAR, strNamPost, strNamPost.Length, nNamPostLen,
                                                                    "C_StaffCode", UDBClient.DefColType.COL_CHAR, strStaff, strStaff.Length, nStaffLen,
                                                                    "C_StaffName", UDBClient.DefColType.COL_CHAR, strNamStaff, strNamStaff.Length, nNamStaffLen,
                                                                    "C_WorkDate", UDBClient.DefColType.COL_CHAR, strWorkDate, strWorkDate.Length, nWorkDateLen,
                                                                    "C_ShiftCode", UDBClient.DefColType.COL_CHAR, strShift, strShift.Length, nShiftLen,
                                                                    "C_ShiftName", UDBClient.DefColType.COL_CHAR, strNamShift, strNamShift.Length, nNamShiftLen,
                                                                    "L_WorkState", UDBClient.DefColType.COL_LONG, nWorkState, nLenSize, nValueLen,
                                                                    "L_Complete", UDBClient.DefColType.COL_LONG, nComplete, nLenSize, nValueLen,
                                                                    "L_InTime", UDBClient.DefColType.COL_LONG, nInTime, nLenSize, nValueLen,
                                                                    "L_OutTime", UDBClient.DefColType.COL_LONG, nOutTime, nLenSize, nValueLen,
                                                                    "L_LateTime", UDBClient.DefColType.COL_LONG, nLateTime, nLenSize, nValueLen,
                                                                    "L_LackTime", UDBClient.DefColType.COL_LONG, nLackTime, nLenSize, nValueLen,
                                                                    "L_WT1In", UDBClient.DefColType.COL_LONG, nWT1In, nLenSize, nValueLen,
                                                                    "L_WT1Out", UDBClient.DefColType.COL_LONG, nWT1Out, nLenSize, nValueLen,
                                                                    "L_WT1Late", UDBClient.DefColType.COL_LONG, nWT1Late, nLenSize, nValueLen,
                                                                    "L_WT1Lack", UDBClient.DefColType.COL_LONG, nWT1Lack, nLenSize, nValueLen,
                                                                    "L_WT1Time", UDBClient.DefColType.COL_LONG, nWT1Time, nLenSize, nValueLen,
                                                                    "L_WT2In", UDBClient.DefColType.COL_LONG, nWT2In, nLenSize, nValueLen,
                                                                    "L_WT2Out", UDBClient.DefColType.COL_LONG, nWT2Out, nLenSize, nValueLen,
                                                                    "L_WT2Late", UDBClient.DefColType.COL_LONG, nWT2Late, nLenSize, nValueLen,
                                                                    "L_WT2Lack", UDBClient.DefColType.COL_LONG, nWT2Lack, nLenSize, nValueLen,
                                                                    "L_WT2Time", UDBClient.DefColType.COL_LONG, nWT2Time, nLenSize, nValueLen,
                                                                    "L_WT3In", UDBClient.DefColType.COL_LONG, nWT3In, nLenSize, nValueLen,
                                                                    "L_WT3Out", UDBClient.DefColType.COL_LONG, nWT3Out, nLenSize, nValueLen,
                                                                    "L_WT3Late", UDBClient.DefColType.COL_LONG, nWT3Late, nLenSize, nValueLen,
                                                                    "L_WT3Lack", UDBClient.DefColType.COL_LONG, nWT3Lack, nLenSize, nValueLen,
                                                                    "L_WT3Time", UDBClient.DefColType.COL_LONG, nWT3Time, nLenSize, nValueLen,
                                                                    "L_WT4In", UDBClient.DefColType.COL_LONG, nWT4In, nLenSize, nValueLen,
                                                                    "L_WT4Out", UDBClient.DefColType.COL_LONG, nWT4Out, nLenSize, nValueLen,
                                                                    "L_WT4Late", UDBClient.DefColType.COL_LONG, nWT4Late, nLenSize, nValueLen,
                                                                    "L_WT4Lack", UDBClient.DefColType.COL_LONG, nWT4Lack, nLenSize, nValueLen,
                                                                    "L_WT4Time", UDBClient.DefColType.COL_LONG, nWT4Time, nLenSize, nValueLen,
                                                                    "L_WT5In", UDBClient.DefColType.COL_LONG, nWT5In, nLenSize, nValueLen,
                                                                    "L_WT5Out", UDBClient.DefColType.COL_LONG, nWT5Out, nLenSize, nValueLen,
                                                                    "L_WT5Late", UDBClient.DefColType.COL_LONG, nWT5Late, nLenSize, nValueLen,
                                                                    "L_WT5Lack", UDBClient.DefColType.COL_LONG, nWT5Lack, nLenSize, nValueLen,
                                                                    "L_WT5Time", UDBClient.DefColType.COL_LONG, nWT5Time, nLenSize, nValueLen,
                                                                    "L_WT6In", UDBClient.DefColType.COL_LONG, nWT6In, nLenSize, nValueLen,
                                                                    "L_WT6Out", UDBClient.DefColType.COL_LONG, nWT6Out, nLenSize, nValueLen,
                                                                    "L_WT6Late", UDBClient.DefColType.COL_LONG, nWT6Late, nLenSize, nValueLen,
                                                                    "L_WT6Lack", UDBClient.DefColType.COL_LONG, nWT6Lack, nLenSize, nValueLen,
                                                                    "L_WT6Time", UDBClient.DefColType.COL_LONG, nWT6Time, nLenSize, nValueLen,
                                                                    "D_PayMoney", UDBClient.DefColType.COL_DOUBLE, nPayMoney, 8, nValueLen,
                                                                    "L_Modify", UDBClient.DefColType.COL_LONG, nModify, nLenSize, nValueLen,
                                                                    "C_Remark", UDBClient.DefColType.COL_CHAR, strRemark, strRemark.Length, nRemarkLen);

            // 0 means the single record was read into the buffers.
            if (reqCode == 0)
            {
                WorkResult wr = new WorkResult();
                wr.uid = BitConverter.ToInt32(nID, 0);
                wr.name = Common.GetString(strName, 0, BitConverter.ToInt32(nNameLen, 0));
                wr.unique = Common.GetString(strUniq, 0, BitConverter.ToInt32(nUniqLen, 0));
                wr.cOffice = Common.GetString(strOffice, 0, BitConverter.ToInt32(nOfficeLen, 0));
                wr.nOffice = Common.GetString(strNamOfc, 0, BitConverter.ToInt32(nNamOfcLen, 0));
                wr.cPost = Common.GetString(strPost, 0, BitConverter.ToInt32(nPostLen, 0));
                wr.nPost = Common.GetString(strNamPost, 0, BitConverter.ToInt32(nNamPostLen, 0));
                wr.cStaff = Common.GetString(strStaff, 0, BitConverter.ToInt32(nStaffLen, 0));
                wr.nStaff = Common.GetString(strNamStaff, 0, BitConverter.ToInt32(nNamStaffLen, 0));
                wr.workDate = Common.GetString(strWorkDate, 0, BitConverter.ToInt32(nWorkDateLen, 0));
                wr.cShift = Common.GetString(strShift, 0, BitConverter.ToInt32(nShiftLen, 0));
                wr.nShift = Common.GetString(strNamShift, 0, BitConverter.ToInt32(nNamShiftLen, 0));
                // workState and multiRange are not set here; GetContentString reads neither of
                // them.
                wr.complete = BitConverter.ToInt32(nComplete, 0);
                wr.intime = BitConverter.ToInt32(nInTime, 0);
                wr.outtime = BitConverter.ToInt32(nOutTime, 0);
                wr.latetime = BitConverter.ToInt32(nLateTime, 0);
                wr.lacktime = BitConverter.ToInt32(nLackTime, 0);
                wr.wtin[0] = BitConverter.ToInt32(nWT1In, 0);
                wr.wtout[0] = BitConverter.ToInt32(nWT1Out, 0);
                wr.wtlate[0] = BitConverter.ToInt32(nWT1Late, 0);
                wr.wtlack[0] = BitConverter.ToInt32(nWT1Lack, 0);
                wr.wttime[0] = BitConverter.ToInt32(nWT1Time, 0);
                wr.wtin[1] = BitConverter.ToInt32(nWT2In, 0);
                wr.wtout[1] = BitConverter.ToInt32(nWT2Out, 0);
                wr.wtlate[1] = BitConverter.ToInt32(nWT2Late, 0);
                wr.wtlack[1] = BitConverter.ToInt32(nWT2Lack, 0);
                wr.wttime[1] = BitConverter.ToInt32(nWT2Time, 0);
                wr.wtin[2] = BitConverter.ToInt32(nWT3In, 0);
                wr.wtout[2] = BitConverter.ToInt32(nWT3Out, 0);
                wr.wtlate[2] = BitConverter.ToInt32(nWT3Late, 0);
                wr.wtlack[2] = BitConverter.ToInt32(nWT3Lack, 0);
                wr.wttime[2] = BitConverter.ToInt32(nWT3Time, 0);
                wr.wtin[3] = BitConverter.ToInt32(nWT4In, 0);
                wr.wtout[3] = BitConverter.ToInt32(nWT4Out, 0);
                wr.wtlate[3] = BitConverter.ToInt32(nWT4Late, 0);
                wr.wtlack[3] = BitConverter.ToInt32(nWT4Lack, 0);
                wr.wttime[3] = BitConverter.ToInt32(nWT4Time, 0);
                wr.wtin[4] = BitConverter.ToInt32(nWT5In, 0);
                wr.wtout[4] = BitConverter.ToInt32(nWT5Out, 0);
                wr.wtlate[4] = BitConverter.ToInt32(nWT5Late, 0);
                wr.wtlack[4] = BitConverter.ToInt32(nWT5Lack, 0);
                wr.wttime[4] = BitConverter.ToInt32(nWT5Time, 0);
                wr.wtin[5] = BitConverter.ToInt32(nWT6In, 0);
                wr.wtout[5] = BitConverter.ToInt32(nWT6Out, 0);
                wr.wtlate[5] = BitConverter.ToInt32(nWT6Late, 0);
                wr.wtlack[5] = BitConverter.ToInt32(nWT6Lack, 0);
                wr.wttime[5] = BitConverter.ToInt32(nWT6Time, 0);
                wr.paymoney = BitConverter.ToDouble(nPayMoney, 0);
                wr.fmodify = BitConverter.ToInt32(nModify, 0);
                wr.remark = Common.GetString(strRemark, 0, BitConverter.ToInt32(nRemarkLen, 0));

                colSize = 0;
                for (int i = 0; i < m_cntContent; i++)
                {
                    if (m_stUseContent[i].fOutput != 0)
                    {
                        strValue = GetContentString(m_stUseContent[i].nDefIndex, wr);
                        // colSize walks the visible columns in the same order as the search and
                        // RefreshListLayout, so it is the sub-item index.
                        lsvResult.Items[nRow].SubItems[colSize].Text = strValue;
                        // Every rewritten cell is tinted, whether its value changed or not; the
                        // tint stays until the next search rebuilds the items.
                        lsvResult.Items[nRow].SubItems[colSize].BackColor = Color.PaleVioletRed;
                        colSize++;
                    }
                }
            }
            else if (reqCode == (byte)UDBClient.DefRsp.RSP_ERROR)
            {
                // Only code 153 shows this message and returns false, and btnProcess_Click treats
                // the row as done anyway.
                MessageBoxEx.Show("[R:wWorkResult] Fail to get Work_Result for process.!!!");
                
                bResult = false;
            }

            // true unless the read returned code 153.
            return bResult;
        }

        /// <summary>
        /// Disposes the components container when there is one, then the base form.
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
        /// Creates the controls and places the filters, buttons, grid and status label. It wires
        /// the Click handlers for search, save, settings, process and close, and the form's Load.
        /// Captions set here are placeholders that InitControlText replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbbBranch = new dravalix.controls.ComboBoxEx();
            this.cbbDept = new dravalix.controls.ComboBoxEx();
            this.grbPeriod = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.btnSave = new dravalix.controls.ColorButton();
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnSetting = new dravalix.controls.ColorButton();
            this.lsvResult = new dravalix.controls.ListViewEx();
            this.btnReset = new dravalix.controls.ColorButton();
            this.rdbType0 = new System.Windows.Forms.RadioButton();
            this.rdbType1 = new System.Windows.Forms.RadioButton();
            this.btnProcess = new dravalix.controls.ColorButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grbPeriod.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbbBranch
            // 
            this.cbbBranch.FormattingEnabled = true;
            this.cbbBranch.Location = new System.Drawing.Point(95, 10);
            this.cbbBranch.Name = "cbbBranch";
            this.cbbBranch.Size = new System.Drawing.Size(170, 20);
            this.cbbBranch.TabIndex = 1;
            // 
            // cbbDept
            // 
            this.cbbDept.FormattingEnabled = true;
            this.cbbDept.Location = new System.Drawing.Point(95, 36);
            this.cbbDept.Name = "cbbDept";
            this.cbbDept.Size = new System.Drawing.Size(170, 20);
            this.cbbDept.TabIndex = 2;
            // 
            // grbPeriod
            // 
            this.grbPeriod.Controls.Add(this.label1);
            this.grbPeriod.Controls.Add(this.dtpEnd);
            this.grbPeriod.Controls.Add(this.dtpStart);
            this.grbPeriod.Location = new System.Drawing.Point(275, 9);
            this.grbPeriod.Name = "grbPeriod";
            this.grbPeriod.Size = new System.Drawing.Size(230, 48);
            this.grbPeriod.TabIndex = 0;
            this.grbPeriod.TabStop = false;
            this.grbPeriod.Text = "#조회 기간 지정";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(108, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "~";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(126, 20);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(100, 21);
            this.dtpEnd.TabIndex = 4;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(5, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(100, 21);
            this.dtpStart.TabIndex = 3;
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(5, 14);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(47, 12);
            this.lblBranch.TabIndex = 0;
            this.lblBranch.Text = "#사업장";
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Location = new System.Drawing.Point(5, 40);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(63, 12);
            this.lblDept.TabIndex = 0;
            this.lblDept.Text = "#소속 부서";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSave.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSave.ButtonText = "#저장";
            this.btnSave.ButtonTextColor = System.Drawing.Color.White;
            this.btnSave.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(756, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSearch.ButtonText = "#조회";
            this.btnSearch.ButtonTextColor = System.Drawing.Color.White;
            this.btnSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(660, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(852, 37);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSetting.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSetting.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSetting.ButtonText = "#설정";
            this.btnSetting.ButtonTextColor = System.Drawing.Color.White;
            this.btnSetting.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnSetting.ForeColor = System.Drawing.Color.White;
            this.btnSetting.Location = new System.Drawing.Point(852, 5);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(90, 25);
            this.btnSetting.TabIndex = 0;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lsvResult
            // 
            this.lsvResult.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.lsvResult.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvResult.FullRowSelect = true;
            this.lsvResult.GridLines = true;
            this.lsvResult.GridLinesColor = System.Drawing.Color.FromArgb(222, 222, 222);
            this.lsvResult.Location = new System.Drawing.Point(40, 192);
            this.lsvResult.Message = null;
            this.lsvResult.MultiSelect = false;
            this.lsvResult.Name = "lsvResult";
            this.lsvResult.Size = new System.Drawing.Size(946, 478);
            this.lsvResult.SortList = true;
            this.lsvResult.TabIndex = 16;
            this.lsvResult.UseCompatibleStateImageBehavior = false;
            this.lsvResult.View = System.Windows.Forms.View.Details;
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
            this.btnReset.Location = new System.Drawing.Point(720, 42);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(30, 20);
            this.btnReset.TabIndex = 0;
            this.btnReset.Visible = false;
            // 
            // rdbType0
            // 
            this.rdbType0.AutoSize = true;
            this.rdbType0.Checked = true;
            this.rdbType0.Location = new System.Drawing.Point(514, 14);
            this.rdbType0.Name = "rdbType0";
            this.rdbType0.Size = new System.Drawing.Size(109, 16);
            this.rdbType0.TabIndex = 5;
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
            this.rdbType1.TabIndex = 6;
            this.rdbType1.Text = "#미완성 기록 보기";
            this.rdbType1.UseVisualStyleBackColor = true;
            // 
            // btnProcess
            // 
            this.btnProcess.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnProcess.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnProcess.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnProcess.ButtonText = "#근태처리";
            this.btnProcess.ButtonTextColor = System.Drawing.Color.White;
            this.btnProcess.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnProcess.ForeColor = System.Drawing.Color.White;
            this.btnProcess.Location = new System.Drawing.Point(756, 36);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(90, 25);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(40, 673);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(52, 12);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.Text = "[Status]";
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.pnlTop.AutoScroll = true;
            this.pnlTop.Controls.Add(this.lblBranch);
            this.pnlTop.Controls.Add(this.cbbBranch);
            this.pnlTop.Controls.Add(this.rdbType1);
            this.pnlTop.Controls.Add(this.cbbDept);
            this.pnlTop.Controls.Add(this.rdbType0);
            this.pnlTop.Controls.Add(this.grbPeriod);
            this.pnlTop.Controls.Add(this.btnReset);
            this.pnlTop.Controls.Add(this.lblDept);
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.btnProcess);
            this.pnlTop.Controls.Add(this.btnSearch);
            this.pnlTop.Controls.Add(this.btnSetting);
            this.pnlTop.Location = new System.Drawing.Point(40, 124);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(945, 65);
            this.pnlTop.TabIndex = 18;
            // 
            // ModWorkResultFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(944, 65);
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lsvResult);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "ModWorkResultFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ModWorkSummaryFm";
            this.Load += new System.EventHandler(this.ModWorkSummaryFm_Load);
            this.Controls.SetChildIndex(this.lsvResult, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.grbPeriod.ResumeLayout(false);
            this.grbPeriod.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
