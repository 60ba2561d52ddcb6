/*
 * Lists authentication log rows from the tEnter table in a checkable list view and lets the user
 * filter, delete, export, print and inspect them. MakeSearchCondition turns the date pickers and
 * the target, key, result and mode combo boxes into a WHERE clause and, for some targets, a joined
 * table expression. btnSearch_Click checks the row count on the shared UDB client, then runs
 * SearchLog on a background delegate that fetches rows over its own connection and adds items on
 * the UI thread. isChangeSearchCondition, set by combo changes and cleared after each search,
 * decides whether deleting every row may reuse that condition on the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.popup;
using dravalix.presentation.view.menu.log;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.socket.server;

namespace dravalix.presentation.view.menu
{
    public partial class ucLogAuthResult : UserControl, IBasicStyle
    {
        /// <summary>
        /// Matches SearchLog's parameters so btnSearch_Click can start it with BeginInvoke on a
        /// thread-pool thread.
        /// </summary>
        public delegate void SearchLogDelegate(string table, string query, int count);
        public delegate void TabLockDelegate(bool isLock);
        /// <summary>
        /// Raised with true when SearchLog starts and with false when it ends or fails, so a host
        /// can lock its tabs while a search runs; it is raised only when a handler is attached.
        /// </summary>
        public event TabLockDelegate onTabLock;
        /// <summary>
        /// Records connection and fetch failures from SearchLog.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Set by Destroy; SearchLog's fetch loop checks it before reading each row and leaves the
        /// loop when it is true.
        /// </summary>
        private bool stopFlag;
        /// <summary>
        /// True once the target, key, result or mode combo changes, and false again when SearchLog
        /// finishes. btnDelete_Click refuses the delete-by-condition path while it is true, because
        /// the rebuilt WHERE clause would no longer describe the listed rows.
        /// </summary>
        private bool isChangeSearchCondition = false;
        /// <summary>
        /// Per-search connection created in SearchLog; Destroy reaches a running fetch through it.
        /// It is separate from the shared SocketManager.UDBClient used for the row count and for
        /// deletes.
        /// </summary>
        private UDBClient m_udbClient;
        private UDBClient m_udbClient2;

        /// <summary>
        /// Mirrors the Win32 COPYDATASTRUCT with lpData marshalled as an ANSI string pointer;
        /// struct fields keep declaration order by default.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public Int32 cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// Builds the designer controls first, then applies permission and date defaults to them.
        /// </summary>
        public ucLogAuthResult()
        {
            InitializeComponent();

            // The delete button starts disabled without the Log_delRecord right; btnDelete_Click
            // checks the same right again on click.
            if( SystemConfig.LogonInfo.auth.Log_delRecord == false )
                btnDelete.Enabled = false;

            // Both pickers default to the whole current day, 00:00:00 to 23:59:59; their check
            // boxes decide in MakeSearchCondition whether each bound is applied at all.
            dtpStartDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dtpEndDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            // Routes ListViewEx progress reports into the shared WaitDialog through onUpdateMsg.
            lsvData.onUpdateMsg += new ListViewEx.UpdateMsgDelegate(onUpdateMsg);
        }

        /// <summary>
        /// Loads every label, button, menu and column caption from MultiLanguage and fills the
        /// three filter combo boxes. It must run before a search, since the handlers and
        /// MakeSearchCondition compare combo text against these same localized strings.
        /// </summary>
        public void InitControlText()
        {
            this.lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.LBL_PERIOD_ST);/* 기간지정 */
            this.lblCondition.Text = MultiLanguage.GetText(MultiLanUnique.LBL_COND_ST); /* 조건지정 */
            this.lblDetail.Text = MultiLanguage.GetText(MultiLanUnique.LBL_DETAIL_ST); /* 세부지정 */
            this.lblMode.Text = MultiLanguage.GetText(MultiLanUnique.LBL_MODE);/* 모드 */
            this.lblResult.Text = MultiLanguage.GetText(MultiLanUnique.LBL_RESULT); /* 결과 */
            this.lblFind.Text = MultiLanguage.GetText(MultiLanUnique.LBL_SEARCH);

            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.BTN_INQ); /* 조회 */
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.BTN_DELETE); /* 삭제 */
            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.BTN_SAVE); /* 저장 */
            this.btnSaveEx.Text = MultiLanguage.GetText(MultiLanUnique.BTN_SAVEEX);
            this.btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.BTN_PRINT); /* 인쇄 */
            this.btnUploadLogToTerminal.Text = MultiLanguage.GetText(MultiLanUnique.BTN_TERM_SYNC);


            this.mnuPreview.Text = MultiLanguage.GetText(MultiLanUnique.BTN_PREVIEW); /* 인쇄미리보기 */
            this.mnuPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.BTN_PAGESETUP); /* 페이지설정 */
            this.mnuPrint.Text = MultiLanguage.GetText(MultiLanUnique.BTN_PRINT); /* 인쇄 */
            // Target entries depend on the logon's rights, so positions vary between users; only
            // index 0, All, is fixed, which is why the handlers compare Text rather than index for
            // every other entry.
            this.cbbTarget.Items.Clear();
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_ALL)); /* 전체 */
            if ( SystemConfig.LogonInfo.auth.TerminalMgr == true )
                this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_TERMINAL)); /* 단말기 */
            if (SystemConfig.LogonInfo.auth.EmployeeMgr == true)
                this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_EMPLOYEE)); /* 직원 */
            if (SystemConfig.LogonInfo.auth.VisitorMgr == true)
                this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_VISITOR)); /* 손님 */
            if (SystemConfig.LogonInfo.auth.AccessMgr == true)
                this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_ACCESS_GROUP ));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SITE)); /* 사업장 */
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_DEPART)); /* 부서 */
            // Setting index 0 fires cbbTarget_SelectedIndexChanged, which empties and disables the
            // key combo and marks the condition changed; the next line keeps the key combo
            // disabled.
            this.cbbTarget.SelectedIndex = 0;
            this.cbbKey.Enabled = false;

            // MakeSearchCondition maps these by text: the grant entry matches L_Result 0, 32 or 33
            // and the not-granted entry matches every other result.
            this.cbbResult.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_ALL)); /* 전체 */
            this.cbbResult.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_GRANT)); /* 인증 */
            this.cbbResult.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_IGRANT)); /* 비인증 */
            this.cbbResult.SelectedIndex = 0;

            // The order of these mode entries is part of the query: MakeSearchCondition maps index
            // 1 and 2 to L_Mode 1 and 2, index 3 and 4 to L_Mode 4 and 5, and index 5 to 9 to
            // L_Etc 0 to 4. For example TDS_AUTH_MODE6 at index 3 filters L_Mode = 4, which
            // SearchLog shows as TDS_AUTH_MODE6 on a work terminal. Reordering entries changes
            // what each filter selects.
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_ALL)); /* 전체 */
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE1));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDC_PROP_RF_AUTHED));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE6));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE8));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE2));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE7));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE9));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_EX1));
            this.cbbMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_MODE_EX5));
            this.cbbMode.SelectedIndex = 0;

            // Captions follow the designer column order; SearchLog adds subitems in that order and
            // the delete, click and picture handlers read them by position.
            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.TDC_IO_SELECT); /* Check */
            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.TDC_D_DATE); /* 발생일자 */
            this.col_time.Text = MultiLanguage.GetText(MultiLanUnique.TDC_D_TIME); /* 발생시각 */
            this.col_terminal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_T_ID); /* 단말기ID */
            this.col_userID.Text = MultiLanguage.GetText(MultiLanUnique.TDC_U_ID); /* 사용자ID */
            this.col_userName.Text = MultiLanguage.GetText(MultiLanUnique.TDC_NAME); /* 이름 */
            this.col_uniqueID.Text = MultiLanguage.GetText(MultiLanUnique.TDC_UNIQUE); /* 사원번호 */
            this.col_site.Text = MultiLanguage.GetText(MultiLanUnique.LBL_SITE); /* 사업장 */
            this.col_class.Text = MultiLanguage.GetText(MultiLanUnique.TDC_USER_TYPE); /* 구분 */
            this.col_mode.Text = MultiLanguage.GetText(MultiLanUnique.LBL_MODE); /* 모드 */
            this.col_type.Text = MultiLanguage.GetText(MultiLanUnique.TDC_TYPE); /* 타입 */
            this.col_cardNo.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CARD); /* 카드번호 */
            this.col_result.Text = MultiLanguage.GetText(MultiLanUnique.LBL_RESULT); /* 결과 */
            this.col_property.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PROP); /* 속성 */
            this.col_extDevice.Text = MultiLanguage.GetText(MultiLanUnique.TDC_C_ETC); /* 외부 디바이스 */
            this.col_coordinate.Text = MultiLanguage.GetText(MultiLanUnique.TDC_COORDINATE); /* 위성좌표 */
        }

        public void InitFont(System.Drawing.Font font)
        {

        }

        public void InitData()
        {

        }

        /// <summary>
        /// Stops a running search: the flag ends SearchLog's loop before the next row, and
        /// dbFetchEnd on the per-search client closes the open fetch. If no search has run yet the
        /// client is null and only the flag is set.
        /// </summary>
        public void Destroy()
        {
            stopFlag = true;
            if (m_udbClient != null)
                m_udbClient.dbFetchEnd();
        }

        /// <summary>
        /// Rebuilds the key combo for the chosen target. Every change marks the condition as
        /// changed so a later delete-all cannot reuse a filter that no longer matches the listed
        /// rows.
        /// </summary>
        private void cbbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbKey.Items.Clear();
            isChangeSearchCondition = true;
            this.cbbKey.Enabled = true;

            // Index 0 is always All; it needs no key, so the combo stays empty and disabled.
            if (cbbTarget.SelectedIndex == 0)
            {
                this.cbbKey.Enabled = false;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_TERMINAL))
            {
                // Terminal, employee and visitor keys read "ID : Name", and an All entry is
                // inserted first; MakeSearchCondition cuts the ID back out with Common.GetCodeSize
                // and parses it as an integer.
                SystemConfig.TerminalInfo.Sort();
                foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                {
                    cbbKey.Items.Add(string.Format("{0} : {1}", terminal.ID, terminal.Name));
                }

                this.cbbKey.Items.Insert(0, MultiLanguage.GetText(MultiLanUnique.LBL_ALL));
                this.cbbKey.SelectedIndex = 0;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_EMPLOYEE))
            {
                SystemConfig.UserInfo.Sort();
                foreach (User user in SystemConfig.UserInfo.GetUsers(0, 1, 0))
                {
                    cbbKey.Items.Add(string.Format("{0} : {1}", user.ID, user.Name));
                }

                this.cbbKey.Items.Insert(0, MultiLanguage.GetText(MultiLanUnique.LBL_ALL));
                this.cbbKey.SelectedIndex = 0;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_VISITOR))
            {
                SystemConfig.UserInfo.Sort();
                foreach (User user in SystemConfig.UserInfo.GetUsers(1, 1, 0))
                {
                    cbbKey.Items.Add(string.Format("{0} : {1}", user.ID, user.Name));
                }

                this.cbbKey.Items.Insert(0, MultiLanguage.GetText(MultiLanUnique.LBL_ALL));
                this.cbbKey.SelectedIndex = 0;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_ACCESS_GROUP ))
            {
                 SystemConfig.AccessInfo.Sort();
                // Access groups get no All entry; the first group is preselected.
                foreach (CodeName codeName in SystemConfig.AccessInfo.GetCodeNames())
                {
                    cbbKey.Items.Add(Common.GetCodeNameString(codeName));
                }

                this.cbbKey.SelectedIndex = 0;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_SITE))
            {
                // Site keys follow the manager scope: scope 0 sees only its own office with the
                // combo locked, scope 1 gets an HQ entry plus its own office with the office
                // preselected, and any other scope lists all branches sorted.
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                {
                    this.cbbKey.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                    this.cbbKey.SelectedIndex = 0;
                    this.cbbKey.Enabled = false;
                }
                else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                {
                    this.cbbKey.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HQ));
                    this.cbbKey.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                    this.cbbKey.SelectedIndex = 1;
                }
                else
                {
                    SystemConfig.BranchInfo.Sort();
                    CodeName[] codeNames = SystemConfig.BranchInfo.GetCodeNames().ToArray();
                    for (int i = 0; i < codeNames.Length; i++)
                    {
                        this.cbbKey.Items.Add(Common.GetCodeNameString(codeNames[i]));
                    }
                    this.cbbKey.SelectedIndex = 0;
                }
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_DEPART))
            {
                // Department scope 0 gets the "****" department entry, which MakeSearchCondition
                // treats as all departments, plus its own department, preselected; other scopes
                // list every department sorted.
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                {
                    this.cbbKey.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****")));
                    this.cbbKey.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                    this.cbbKey.SelectedIndex = 1;
                }
                else
                {
                    SystemConfig.DepartmentInfo.Sort();
                    foreach (CodeName codeName in SystemConfig.DepartmentInfo.GetCodeNames())
                    {
                        cbbKey.Items.Add(Common.GetCodeNameString(codeName));
                    }
                    this.cbbKey.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Validates the range, builds the condition, checks the row count and starts the
        /// background fetch. The count runs on the shared SocketManager.UDBClient on the UI thread;
        /// only the row fetch moves off it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 유효성 검사
            // 종료일자 - 시작일자 
            if (dtpStartDate.Value > dtpEndDate.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_INJURY_REPORT44));
                return;
            }
            // Old rows are cleared before the count check, so a search that stops on zero or too
            // many rows leaves the list empty.
            lsvData.Items.Clear();

            int nCount = 0;
            string strQuery = "";
            // Starts with a leading space because MakeSearchCondition may replace it with a joined
            // table expression; targets that need no join keep the query on tEnter alone.
            string strTable = " tEnter";
            // Appends the WHERE clause to the empty query and may swap the table text for a join.
            MakeSearchCondition(ref strQuery, ref strTable ); //Logon 정보에 따라 Query 생성

            byte ret = SocketManager.UDBClient.dbGetRecordCount(strTable, strQuery, ref nCount);
            // The limits apply only when the count call succeeds: zero rows sets a count of 0 as
            // tooltip and message, and more than SearchLstMaxCnt rows shows the limit and the
            // total, both without fetching. A nonzero return skips both checks and the search goes
            // ahead with nCount as the call left it.
            if (ret == 0)
            {
                if (nCount < 1)
                {
                    toolTip.SetToolTip(this.lsvData, string.Format("{0}: 0", MultiLanguage.GetText((MultiLanUnique.MSG_SEARCH_COUNT))));
                    MessageBoxEx.Show(string.Format("{0}: 0", MultiLanguage.GetText((MultiLanUnique.MSG_SEARCH_COUNT))));
                    return;
                }
                else if (nCount > SystemConfig.RemoteConfig.General.SearchLstMaxCnt)
                {
                    MessageBoxEx.Show(string.Format( "{0}\r Max:{1} , {2}:{3}"
                        ,MultiLanguage.GetText((MultiLanUnique.MSG_MAX_ROWCNT)),  SystemConfig.RemoteConfig.General.SearchLstMaxCnt, MultiLanguage.GetText((MultiLanUnique.MSG_TOTAL_COUNT)), nCount));
                    return;
                }
            }

            // Newest first: date, then time, both descending; the ORDER BY goes after the WHERE
            // clause so it must be appended last.
            strQuery += " order by tEnter.C_Date desc, tEnter.C_Time desc";

            // BeginInvoke runs SearchLog on a thread-pool thread and returns at once, so SearchLog
            // has to report its own errors and restore the UI by itself.
            SearchLogDelegate callback = new SearchLogDelegate(SearchLog);
            callback.BeginInvoke(strTable, strQuery, nCount, null, null);
        }

        /// <summary>
        /// Background worker for one search. It locks tabs, shows the wait dialog and disables the
        /// controls, opens a dedicated UDB connection, streams rows into the list, and undoes the
        /// UI lock either in finally or in EndFailedSearch. It runs off the UI thread, so control
        /// access goes through SafeCallMethod.SafeInvoke.
        /// </summary>
        private void SearchLog(string strTable, string strQuery, int nCount)
        {
            byte result;
            string strRealAddr;

            // Tabs are locked before any connection work so the user cannot switch views
            // mid-search.
            if (onTabLock != null) onTabLock(true);

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            // Buttons and list are disabled on the UI thread so no second search, delete or export
            // starts while rows are arriving.
            SafeCallMethod.SafeInvoke(this, delegate (ucLogAuthResult s)
            {
                this.btnSearch.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnSaveEx.Enabled = false;
                this.btnPrint.Enabled = false;
                this.btnDelete.Enabled = false;
                this.lsvData.Enabled = false;
            }
            );

            // A fresh client per search keeps a long fetch off the shared SocketManager.UDBClient;
            // Destroy reaches it through this field.
            m_udbClient = new UDBClient("SearchAuthLog");
            strRealAddr = "";
            result = m_udbClient.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref strRealAddr);
            if (result == 0)
            {
                string strConnInfo = "";
                // Getting the data source and connecting to the database each get one retry after
                // a one-second pause; a second failure logs, drops the server link and restores
                // the UI through EndFailedSearch.
                result = m_udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref strConnInfo);
                if (result != 0)
                {
                    System.Threading.Thread.Sleep(1000);
                    result = m_udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref strConnInfo);
                    if (result != 0)
                    {
                        log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");
                        m_udbClient.svrDisconnect();
                        EndFailedSearch();
                        return;
                    }
                }
                result = m_udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd);
                if (result != 0)
                {
                    System.Threading.Thread.Sleep(1000);
                    result = m_udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd);
                    if (result != 0)
                    {
                        log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
                        m_udbClient.svrDisconnect();
                        EndFailedSearch();
                        return;
                    }
                }
            }
            else
            {
                // No server link was made here, so there is nothing to disconnect before restoring
                // the UI.
                log.Error("[C:UDB] Fail to connect UDB_Server!");
                EndFailedSearch();
                return;
            }

            // Column buffers are sized per type: 4 bytes for longs, 8 for doubles, fixed sizes for
            // character columns. Each 4-byte array passed right after a column buffer receives
            // that column's length: the C_Date length is read from lRecvTimeTemp, the C_Time
            // length from lRecvTerminalIDTemp, and the C_Name length from lRecvUniqueIDTemp.
            byte[] btcDateTemp = new byte[18]; byte[] lRecvTimeTemp = new byte[4]; byte[] btcTimeTemp = new byte[16]; byte[] lRecvTerminalIDTemp = new byte[4]; byte[] lTerminalIDTemp = new byte[4]; byte[] lRecvUserIDTemp = new byte[4]; byte[] lUserIDTemp = new byte[4]; byte[] lRecvUserNameTemp = new byte[4]; byte[] lUserNameTemp = new byte[257]; byte[] lRecvUniqueIDTemp = new byte[4]; byte[] lUniqueIDTemp = new byte[257];
            byte[] lRecvPersonCardTemp = new byte[4]; byte[] lPersonCardTemp = new byte[40]; byte[] lRecvUserTypeTemp = new byte[4]; byte[] lUserTypeTemp = new byte[4]; byte[] lRecvModeTemp = new byte[4]; byte[] lModeTemp = new byte[4]; byte[] lRecvModeTypeTemp = new byte[4]; byte[] lModeTypeTemp = new byte[4]; byte[] lRecvResultTemp = new byte[4]; byte[] lResultTemp = new byte[4]; byte[] lRecvPropertyTemp = new byte[4]; byte[] lPropertyTemp = new byte[5];
            byte[] lRecvJobCodeTemp = new byte[4]; byte[] lJobCodeTemp = new byte[4]; byte[] lRecvPictureTemp = new byte[4]; byte[] lPictureTemp = new byte[4]; byte[] lRecvEtcTemp = new byte[4]; byte[] lEtcTemp = new byte[4]; byte[] lRecvDeviceTemp = new byte[4]; byte[] lDeviceTemp = new byte[4]; byte[] lLatitude = new byte[8]; byte[] lRecvLatitude = new byte[4];  byte[] lLongitude = new byte[8]; byte[] lRecvLongitude = new byte[4]; byte[] lRecvEndTemp = new byte[4];
            int nIdx = 0;

            // BeginUpdate suspends repainting while rows arrive; the matching EndUpdate sits in
            // finally so it runs even after an exception.
            SafeCallMethod.SafeInvoke(this, delegate (ucLogAuthResult s)
            {
                this.lsvData.BeginUpdate();
            }
            );
            try
            {
                // Binds 18 columns to the buffers above, and the count must equal the number of
                // column groups that follow. Each later dbFetchGet overwrites these same buffers,
                // so every value is copied out into locals before the next call.
                result = m_udbClient.dbFetchRead(strTable, 18,
                   strQuery,
                   "distinct tEnter.C_Date", UDBClient.DefColType.COL_CHAR, btcDateTemp, btcDateTemp.Length, lRecvTimeTemp,
                   "tEnter.C_Time", UDBClient.DefColType.COL_CHAR, btcTimeTemp, btcTimeTemp.Length, lRecvTerminalIDTemp,
                   "tEnter.L_TID", UDBClient.DefColType.COL_LONG, lTerminalIDTemp, lTerminalIDTemp.Length, lRecvUserIDTemp,
                   "tEnter.L_UID", UDBClient.DefColType.COL_LONG, lUserIDTemp, lUserIDTemp.Length, lRecvUserNameTemp,
                   "tEnter.C_Name", UDBClient.DefColType.COL_VCHAR, lUserNameTemp, lUserNameTemp.Length, lRecvUniqueIDTemp,
                   "tEnter.C_Unique", UDBClient.DefColType.COL_VCHAR, lUniqueIDTemp, lUniqueIDTemp.Length, lRecvPersonCardTemp,
                   "tEnter.C_Card", UDBClient.DefColType.COL_VCHAR, lPersonCardTemp, lPersonCardTemp.Length, lRecvUserTypeTemp,
                   "tEnter.L_UserType", UDBClient.DefColType.COL_LONG, lUserTypeTemp, lUserTypeTemp.Length, lRecvModeTemp,
                   "tEnter.L_Mode", UDBClient.DefColType.COL_LONG, lModeTemp, lModeTemp.Length, lRecvModeTypeTemp,
                   "tEnter.L_MatchingType", UDBClient.DefColType.COL_LONG, lModeTypeTemp, lModeTypeTemp.Length, lRecvResultTemp,
                   "tEnter.L_Result", UDBClient.DefColType.COL_LONG, lResultTemp, lResultTemp.Length, lRecvPropertyTemp,
                   "tEnter.C_Property", UDBClient.DefColType.COL_VCHAR, lPropertyTemp, lPropertyTemp.Length, lRecvJobCodeTemp,
                   "tEnter.L_JobCode", UDBClient.DefColType.COL_LONG, lJobCodeTemp, lJobCodeTemp.Length, lRecvPictureTemp,
                   "tEnter.L_IsPicture", UDBClient.DefColType.COL_LONG, lPictureTemp, lPictureTemp.Length, lRecvEtcTemp,
                   "tEnter.L_Etc", UDBClient.DefColType.COL_LONG, lEtcTemp, lEtcTemp.Length, lRecvDeviceTemp,
                   "tEnter.L_Device", UDBClient.DefColType.COL_LONG, lDeviceTemp, lDeviceTemp.Length, lRecvLatitude,
                    "tEnter.D_Latitude", UDBClient.DefColType.COL_DOUBLE, lLatitude, lLatitude.Length, lRecvLongitude,
                    "tEnter.D_Longitude", UDBClient.DefColType.COL_DOUBLE, lLongitude, lLongitude.Length, lRecvEndTemp);

                // Reads until dbFetchGet returns nonzero or stopFlag is set; a nonzero result ends
                // the loop, and RSP_ERROR is logged after it.
                while (result == 0)
                {
                    if (stopFlag)
                        break;
                    result = m_udbClient.dbFetchGet();
                    if (result == 0)
                    {
                        string _C_Date;
                        string _C_Time;
                        int _L_TID;
                        int _L_UID;
                        string _C_Name;
                        string _C_Unique;
                        string _C_Card;
                        int _L_UserType;
                        int _L_Mode;
                        int _L_MatchingType;
                        int _L_Result;
                        string _C_Property;
                        int _L_JobCode;
                        int _L_IsPicture;
                        int _L_Etc;
                        int _L_Device;

                        // Character columns are cut to their received length, stripped of NULs and
                        // right-padded with zeros, so a 4-character time 0930 becomes 093000 and
                        // the Insert calls below always find enough characters.
                        _C_Date = Common.GetString(btcDateTemp, 0, BitConverter.ToInt32(lRecvTimeTemp, 0));
                        _C_Date = _C_Date.Replace("\0", "");
                        _C_Date = _C_Date.PadRight(8, '0');
                        _C_Time = Common.GetString(btcTimeTemp, 0, BitConverter.ToInt32(lRecvTerminalIDTemp, 0));
                        _C_Time = _C_Time.Replace("\0", "");
                        _C_Time = _C_Time.PadRight(6, '0');
                        _L_TID = BitConverter.ToInt32(lTerminalIDTemp, 0);
                        _L_UID = BitConverter.ToInt32(lUserIDTemp, 0);
                        _C_Name = Common.GetString(lUserNameTemp, 0, BitConverter.ToInt32(lRecvUniqueIDTemp, 0));
                        _C_Unique = Common.GetString(lUniqueIDTemp, 0, BitConverter.ToInt32(lRecvPersonCardTemp, 0));
                        _C_Card = Common.GetString(lPersonCardTemp, 0, BitConverter.ToInt32(lRecvUserTypeTemp, 0));
                        _L_UserType = BitConverter.ToInt32(lUserTypeTemp, 0);
                        _L_Mode = BitConverter.ToInt32(lModeTemp, 0);
                        _L_MatchingType = BitConverter.ToInt32(lModeTypeTemp, 0);
                        _L_Result = BitConverter.ToInt32(lResultTemp, 0);
                        _C_Property = Common.GetString(lPropertyTemp, 0, BitConverter.ToInt32(lRecvJobCodeTemp, 0));
                        _L_JobCode = BitConverter.ToInt32(lJobCodeTemp, 0);
                        _L_IsPicture = BitConverter.ToInt32(lPictureTemp, 0);
                        _L_Etc = BitConverter.ToInt32(lEtcTemp, 0);
                        _L_Device = BitConverter.ToInt32(lDeviceTemp, 0);

                        // With encrypted user info on, name and unique number are decrypted into a
                        // 65-byte buffer; the buffer is cleared between the two so bytes left from
                        // the name cannot trail the unique number.
                        if(SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            // 사용자명,사번 복호화
                            byte[] pHexBuf = new byte[65];
                            Seed256.RNativeAPI_DecrytoString(pHexBuf, _C_Name);
                            _C_Name = Common.GetString(pHexBuf);
                            _C_Name = _C_Name.Replace("\0", "");

                            Array.Clear(pHexBuf, 0, pHexBuf.Length);
                            Seed256.RNativeAPI_DecrytoString(pHexBuf, _C_Unique);
                            _C_Unique = Common.GetString(pHexBuf);
                            _C_Unique = _C_Unique.Replace("\0", "");
                        }
                        // The item's own text stays empty under the check column, so subitem 1 is
                        // the date, 2 the time, 3 the terminal and 4 the user ID; the delete,
                        // double-click and picture handlers read those positions.
                        ListViewItem lvi = new ListViewItem();
                        strRealAddr = "";
                        // Inserting at 6 before 4 keeps the second index valid: YYYYMMDD becomes
                        // YYYYMM-DD and then YYYY-MM-DD. The time gets the same treatment, HHmmss
                        // becoming HH:mm:ss.
                        strRealAddr = _C_Date.Insert(6, "-").Insert(4, "-");
                        lvi.SubItems.Add(strRealAddr);
                        strRealAddr = "";
                        strRealAddr = _C_Time.Insert(4, ":").Insert(2, ":");

                        lvi.SubItems.Add(strRealAddr);
                        // The terminal name comes from the cached terminal list, then from the
                        // database, otherwise only the ID is shown. IDs are zero-padded to
                        // tidCipher digits, so ID 7 with tidCipher 4 shows as 0007. terminalInfo
                        // stays null in the last case, and the later terminal-dependent steps
                        // check for that.
                        Terminal terminalInfo = SystemConfig.TerminalInfo.GetTerminal(_L_TID);
                        if (terminalInfo != null)
                        {
                            strRealAddr = string.Format("{0} : {1}", _L_TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminalInfo.Name);
                            lvi.SubItems.Add(strRealAddr);
                        }
                        else
                        {
                            DBFunction db = new DBFunction();
                            terminalInfo = db.GetTerminalInfo(_L_TID);
                            if (terminalInfo != null)
                            {
                                strRealAddr = string.Format("{0} : {1}", _L_TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminalInfo.Name);
                                lvi.SubItems.Add(strRealAddr);
                            }
                            else
                            {
                                strRealAddr = string.Format("{0} : ", _L_TID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher,'0'));
                                lvi.SubItems.Add(strRealAddr);
                            }
                        }

                        // Negative user IDs show as ****; btnDelete_Click and
                        // RequestPictureToServer turn **** back into -1.
                        if (_L_UID < 0)
                            strRealAddr = "****";
                        else
                            strRealAddr = _L_UID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        lvi.SubItems.Add(strRealAddr);
                        lvi.SubItems.Add(_C_Name);

                        // A granted row with no stored unique number takes the one from the cached
                        // user, or shows empty when the user is not cached.
                        if (_C_Unique.Length == 0 && _L_Result == 0)
                        {
                            lvi.SubItems.Add(SystemConfig.UserInfo.GetUser(_L_UID) != null ? SystemConfig.UserInfo.GetUser(_L_UID).Unique : "");
                        }
                        else
                        {
                            lvi.SubItems.Add(_C_Unique);
                        }
                        // Site is filled only for employee rows with a positive user ID: from the
                        // cached employee's office name when the user is cached, otherwise from
                        // the database; every other row gets an empty site cell.
                        strRealAddr = "";
                        if(_L_UID > 0 && _L_UserType==0)
                        {
                            if (SystemConfig.UserInfo.Contains(_L_UID))
                            {
                                string empOffice = SystemConfig.EmployeeInfo.GetEmployee(_L_UID).Office;
                                if (empOffice.Length > 0)
                                {
                                    strRealAddr = string.Format("{0}", Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(empOffice)));
                                }
                            }
                            else
                            {
                                DBFunction db = new DBFunction();
                                 strRealAddr = db.GetEmployeeOffice(_L_UID);
                            }
                        }
                        
                        lvi.SubItems.Add(strRealAddr);
                        //단말기 종류 알아내기
                        // terminalInfo is nullable and, therfore, might be null
                        int nTermWork = (terminalInfo == null ? 0 : terminalInfo.FnWork);
                        // A terminal that could not be found counts as neither a meal nor a work
                        // terminal.
                        int nTermMeal = (terminalInfo == null ? 0 : terminalInfo.FnMeal);
                        // Meal terminals, FnMeal 1, take their mode text from L_Etc and add a
                        // third text with the meal type from L_Mode; other terminals take their
                        // mode text from L_Mode and add only user type and mode.
                        if (nTermMeal == 1)
                        {
                            //사용자 구분 (0: 직원, 1:방문객)
                            if (_L_UserType == 0)
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_EMPLOYEE));
                            else if (_L_UserType == 1)
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_VISITOR));
                            
                            else 
                                strRealAddr = "****";

                            /// User Type
                            lvi.SubItems.Add(strRealAddr);

                            // L_Etc 0 to 4 maps in the same order as cbbMode entries 5 to 9, which
                            // MakeSearchCondition filters as L_Etc = index - 5.
                            switch (_L_Etc)
                            {
                                case 0:
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE2));
                                    break;
                                case 1:
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE7));
                                    break;
                                case 2:
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE9));
                                    break;
                                case 3:
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE_EX1));
                                    break;
                                case 4:
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE_EX5));
                                    break;
                                default:
                                    strRealAddr = "****";
                                    break;
                            }
                            /// Mode
                            lvi.SubItems.Add(strRealAddr); // mode

                            // Meal types by L_Mode: 1, 2, 3, 4 and 5 each have their own text;
                            // anything else shows ****.
                            if (_L_Mode == 1)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_MEAL_TYPE_BREAKFAST));
                            }
                            else if (_L_Mode == 2)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_MEAL_TYPE_LUNCH));
                            }
                            else if (_L_Mode == 4)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_MEAL_TYPE_SNACK));
                            }
                            else if (_L_Mode == 5)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_MEAL_TYPE_DINNER));
                            }
                            else if (_L_Mode == 3)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_MEAL_TYPE_SNACK2));
                            }
                            else
                                strRealAddr = "****";

                            /// Type 
                            lvi.SubItems.Add(strRealAddr);

                        }
                        else
                        {
                            // User type 0 shows as employee and 1 as visitor, the same values the
                            // employee and visitor filters use; any other value shows ****.
                            if (_L_UserType == 0)
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_EMPLOYEE));
                            else if (_L_UserType == 1)
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_VISITOR));
                            
                            else
                                strRealAddr = "****";

                            lvi.SubItems.Add(strRealAddr);

                            // Modes 1, 2, 4 and 5 have a work-terminal text and an access text
                            // chosen by FnWork; 3 has a single text; 241 and 242 are fixed In and
                            // Out; 48 to 57 and 64 to 73 are attendance types in in/out pairs.
                            if (_L_Mode == 1)
                            {
                                if (nTermWork == 1)
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE1));
                                else
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_ACCESS_MODE1));
                            }
                            else if (_L_Mode == 2)
                            {
                                if (nTermWork == 1)
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDC_PROP_RF_AUTHED));
                                else
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_ACCESS_MODE2));
                            }
                            else if (_L_Mode == 3)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_ACCESS_MODE3));
                            }
                            else if (_L_Mode == 4)
                            {
                                if (nTermWork == 1)
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE6));
                                else
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_ACCESS_MODE4));
                            }
                            else if (_L_Mode == 5)
                            {
                                if (nTermWork == 1)
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_MODE8));
                                else
                                    strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_ACCESS_MODE5));
                            }
                            else if (_L_Mode == 241)
                            {
                                strRealAddr = "In";
                            }
                            else if (_L_Mode == 242)
                            {
                                strRealAddr = "Out";
                            }

                            else if (_L_Mode == 48)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_NORMAL_IN));
                            }
                            else if (_L_Mode == 49)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_NORMAL_OUT));
                            }
                            else if (_L_Mode == 50)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_OVERTIME_IN));
                            }
                            else if (_L_Mode == 51)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_OVERTIME_OUT));
                            }
                            else if (_L_Mode == 52)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_REGULAR_IN));
                            }
                            else if (_L_Mode == 53)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_REGULAR_OUT));
                            }
                            else if (_L_Mode == 54)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_SPECIAL_IN));
                            }
                            else if (_L_Mode == 55)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_SPECIAL_OUT));
                            }
                            else if (_L_Mode == 56)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_OFFICIAL_IN));
                            }
                            else if (_L_Mode == 57)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_OFFICIAL_OUT));
                            }
                            else if (_L_Mode == 64)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_SHIFT_IN));
                            }
                            else if (_L_Mode == 65)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_SHIFT_OUT));
                            }
                            else if (_L_Mode == 66)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_PARTTIME_IN));
                            }
                            else if (_L_Mode == 67)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_PARTTIME_OUT));
                            }
                            else if (_L_Mode == 68)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_DAILY_IN));
                            }
                            else if (_L_Mode == 69)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_DAILY_OUT));
                            }
                            else if (_L_Mode == 70)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_HOLIDAY_IN));
                            }
                            else if (_L_Mode == 71)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_HOLIDAY_OUT));
                            }
                            else if (_L_Mode == 72)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_ETC_IN));
                            }
                            else if (_L_Mode == 73)
                            {
                                strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_TIMEATTEND_TYPE_ETC_OUT));
                            }
                            else if (_L_Mode > 100 && _L_Mode <= 160)
                            {  //확장모드
                                // Extended modes build their text key from the number: L_Mode 105
                                // reads TDS_AUTH_MODE_EX5, so the range covers EX1 to EX60.
                                strRealAddr = MultiLanguage.GetText("TDS_AUTH_MODE_EX" + (_L_Mode - 100).ToString());
                            }
                            else
                                strRealAddr = "****";

                            lvi.SubItems.Add(strRealAddr);

                        }
                        // Matching types 0 to 9 have localized texts, 16 and 240 fixed ones, and
                        // anything else shows ****.
                        if (_L_MatchingType == 0)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_CARD));
                        else if (_L_MatchingType == 1)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_FINGER));
                        else if (_L_MatchingType == 2)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_FINGER_CARD));
                        else if (_L_MatchingType == 3)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_FACE));
                        else if (_L_MatchingType == 4)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_FACE_CARD));
                        else if (_L_MatchingType == 5)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_QRCODE));
                        else if (_L_MatchingType == 6)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_QRCODE_CARD));
                        else if (_L_MatchingType == 7)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_FACE_PIN));
                        else if (_L_MatchingType == 8)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_VEIN));
                        else if (_L_MatchingType == 9)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.LBL_IRIS));
                        else if (_L_MatchingType == 16)
                            strRealAddr = "RFID";
                        else if (_L_MatchingType == 240)
                            strRealAddr = "Inside";
                        else
                            strRealAddr = "****";

                        lvi.SubItems.Add(strRealAddr);

                        lvi.SubItems.Add(_C_Card);

                        // Each listed result code has its own text; any code not listed, 7 and 8
                        // among them, shows the generic not-granted text. Codes 0, 32 and 33 are
                        // those the grant filter in MakeSearchCondition counts as granted.
                        switch (_L_Result)
                        {
                            case 0:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.LBL_GRANT)));
                                break;
                            case 1:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT1)));
                                break;
                            case 2:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT2)));
                                break;
                            case 3:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT3)));
                                break;
                            case 4:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT4)));
                                break;
                            case 5:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT5)));
                                break;
                            case 6:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT6)));
                                break;
                            case 9:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT9)));
                                break;
                            case 10:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.LBL_TEMPERATURE)));
                                break;
                            case 11:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_MASK)));
                                break;
                            case 12:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_TMP_IN_MASK)));
                                break;
                            case 13:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_TMP_OUT_MASK)));
                                break;
                            case 14:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_TEMPER_MASK)));
                                break;
                            case 15:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_TEMPERATURE_LOW)));
                                break;
                            case 16:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_FACE_PIN_OR_CARD)));
                                break;
                            case 17:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.TDS_AUTH_RESULT17)));
                                break;
                            case 18:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_FACE_QRCODE_OR_CARD)));
                                break;
                            case 32:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.LBL_AC_CARD)));
                                break;
                            case 33:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_FACE_OR_CARD)));
                                break;
                            case 34:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_VEIN_OR_CARD)));
                                break;
                            case 35:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_FI_OR_CARD)));
                                break;
                            case 36:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_VF_OR_CARD)));
                                break;
                            case 37:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_FINGER_N_CODE)));
                                break;
                            case 39:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.MSG_STANDING)));
                                break;
                            default:
                                lvi.SubItems.Add(MultiLanguage.GetText((MultiLanUnique.LBL_IGRANT)));
                                break;
                        }

                        // Rows with a stored picture get image 0 of imgListLog; other rows have no
                        // icon.
                        if (_L_IsPicture > 0)
                        {
                            lvi.ImageIndex = 0;
                        }

                        // 2018.10.04 Property
                        lvi.SubItems.Add(_C_Property);

                        // External device: 0 empty, 1 remote, 2 to 9 a sub-reader numbered 0 to 7,
                        // 10 to 13 a Wiegand input numbered 1 to 4. Device 4, for instance, is
                        // sub-reader 2 and shows the terminal's ReaderName[2] when that is set,
                        // otherwise the sub-device label followed by 2.
                        if (_L_Device == 0)
                            strRealAddr = ""; /// 사용 안함
                        else if (_L_Device == 1)
                            strRealAddr = MultiLanguage.GetText((MultiLanUnique.TDS_REMOTE)); /// 원격
                        else if (_L_Device >= 2 && _L_Device < 10)
                        {
                            strRealAddr = "";
                            int nSubDevNum = _L_Device - 2;
                            string strSubDevName = "";
                            if (nSubDevNum <= 7 && terminalInfo != null && terminalInfo.ReaderName.Length > nSubDevNum)
                                strSubDevName = terminalInfo.ReaderName[nSubDevNum];
                            if (strSubDevName.Length == 0)
                                strRealAddr = string.Format("{0} {1}", MultiLanguage.GetText((MultiLanUnique.TDS_SUBDEV)), nSubDevNum);
                            else
                                strRealAddr = string.Format("{0} : {1}", nSubDevNum, strSubDevName);
                        }
                        else if (_L_Device >= 10 && _L_Device <= 13)
                        {
                            // Device 11 gives Wiegand 2 and looks up WiegandName[1]; a missing or
                            // empty name falls back to "Wiegand 2".
                            int nWiegandNum = _L_Device - 9;
                            string strWiegandName = "";
                            if (terminalInfo != null && terminalInfo.WiegandName != null && terminalInfo.WiegandName.Length > nWiegandNum-1)
                                strWiegandName = terminalInfo.WiegandName[nWiegandNum-1];
                            if (strWiegandName.Length == 0)
                                strRealAddr = string.Format("Wiegand {0}", nWiegandNum);
                            else
                                strRealAddr = string.Format("{0} : {1}", nWiegandNum, strWiegandName);
                        }


                        lvi.SubItems.Add(strRealAddr);

                        // Latitude and longitude print as "lat / lon"; a row with both stored as
                        // zero reads "0 / 0", which lsvData_MouseClick treats as no position.
                        strRealAddr = string.Format("{0} / {1}", BitConverter.ToDouble(lLatitude, 0).ToString(), BitConverter.ToDouble(lLongitude, 0).ToString());
                        lvi.SubItems.Add(strRealAddr);
                        // Items are added on the UI thread; lvi is a new object for each row, so
                        // each add sees its own item.
                        SafeCallMethod.SafeInvoke<ucLogAuthResult,ListViewItem>(this, (ucLogAuthResult s) => { return this.lsvData.Items.Add(lvi); });
                        ++nIdx;
                        Application.DoEvents();
                        // Progress is rows added so far against the count from btnSearch_Click.
                        WaitDialog.Message(Global.strProcessing, nIdx, nCount);
                    }
                }
                // Other nonzero fetch results end the loop without a log entry.
                if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:tEnter] Fail to get Result.!!!");
                }
            }
            catch (System.Exception ex)
            {
                // The exception text is shown from this worker thread; finally still runs and
                // restores the UI.
                System.Windows.Forms.MessageBox.Show(Common.ExtractExceptionMsg(ex));
            }
            finally
            {
                // Clean-up runs in this order: end the fetch, clear the changed flag so delete-all
                // becomes allowed for these rows, unfreeze the list, show the total and re-enable
                // controls, then drop the connection, close the dialog and unlock tabs. The
                // tooltip total counts rows actually added, which is below nCount when the loop
                // stopped early.
                m_udbClient.dbFetchEnd();
                isChangeSearchCondition = false;

                SafeCallMethod.SafeInvoke(this, delegate (ucLogAuthResult s)
                {
                    this.lsvData.EndUpdate();
                    toolTip.SetToolTip(this.lsvData, string.Format("{0}: {1}", MultiLanguage.GetText((MultiLanUnique.MSG_TOTAL_COUNT)), nIdx));
                    this.btnSearch.Enabled = true;
                    this.btnSave.Enabled = true;
                    this.btnSaveEx.Enabled = true;
                    this.btnPrint.Enabled = true;
                    this.btnDelete.Enabled = true;
                    this.lsvData.Enabled = true;
                }
                );

                m_udbClient.dbDisconnect();
                m_udbClient.svrDisconnect();
                WaitDialog.Close();
                if (onTabLock != null) onTabLock(false);
            }
        }

        /// <summary>
        /// Restores controls, wait dialog and tab lock after a connection failure in SearchLog; the
        /// list and the changed flag stay as they were.
        /// </summary>
        private void EndFailedSearch()
        {
            SafeCallMethod.SafeInvoke(this, delegate (ucLogAuthResult s)
            {
                this.btnSearch.Enabled = true;
                this.btnSave.Enabled = true;
                this.btnSaveEx.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnDelete.Enabled = true;
                this.lsvData.Enabled = true;
            }
            );
            WaitDialog.Close();
            if (onTabLock != null) onTabLock(false);
        }

        /// <summary>
        /// The list reports total then current, while WaitDialog.Message takes current then total,
        /// hence the swapped order.
        /// </summary>
        void onUpdateMsg(int tCount, int cCount, string msg)
        {
            WaitDialog.Message(msg, cCount, tCount);
        }

        /// <summary>
        /// Deletes the checked rows after confirmation. When every listed row is checked and no
        /// condition changed since the search, one server-side delete reuses the search condition;
        /// otherwise each checked row is deleted by its date, time, terminal and user ID. Each
        /// successful delete writes an audit log entry.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Log_delRecord == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique.MSG_NO_SEARCH_COMMAND)), MultiLanguage.GetText((MultiLanUnique.BTN_DEL)));
                return;
            }
            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ERR_400));
                return;
            }
            string msg = string.Format("[{0} {1}] {2}", lsvData.CheckedItems.Count,
                MultiLanguage.GetText(MultiLanUnique.MSG_LIST_ITEMCOUNT),
                MultiLanguage.GetText(MultiLanUnique.QUERY_DELETE_LOG)
                 );
            if (MessageBoxEx.Show(msg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                WaitDialog.Show(true);
                WaitDialog.Message(Global.strProcessing);

                string strQuery = "";
                string strCondition = "";
                // check all using condition base delete
                if (lsvData.Items.Count == lsvData.CheckedItems.Count)
                {
                    // A changed condition would make the rebuilt WHERE clause select other rows
                    // than those listed, so the bulk path stops with a message and nothing is
                    // deleted.
                    if (isChangeSearchCondition)
                    {
                        WaitDialog.Close();
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_DIFF_SEARCH_DELETE));
                        return;
                    }
                    
                    // Starts empty, unlike the search's " tEnter", so it stays empty unless the
                    // target needs a join.
                    string strTable = "";
                    MakeSearchCondition(ref strCondition, ref strTable);
                    if (strTable.Length > 0)
                    {
                        // With a join, the condition runs inside a subselect over the joined
                        // tables and tEnter rows are deleted when their date, time, terminal and
                        // user ID match a row of it; without a join the WHERE clause applies to
                        // tEnter directly.
                        strQuery = string.Format("delete from tEnter where exists (select 1 from (select tEnter.C_Date, tEnter.C_Time, tEnter.L_TID, tEnter.L_UID from {0} {1}) m where m.C_Date = tEnter.C_Date and m.C_Time = tEnter.C_Time and m.L_TID = tEnter.L_TID and m.L_UID = tEnter.L_UID)", strTable, strCondition);
                    }
                    else
                    {
                        strQuery = string.Format("delete from tEnter {0}", strCondition);
                    }
                        
                    // Runs on the shared client on the UI thread; on success the list is emptied
                    // and one audit entry marked All is written.
                    byte result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
                    WaitDialog.Close();
                    if (result == 0)
                    {
                        lsvData.Items.Clear();
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_DELETE_COMPLETE));

                       DBFunction observer = new DBFunction();
                        observer.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_ACCESS_LOG, LOG.PROC_DELETE, "All", "");
                    }
                    else
                    {
                        MessageBoxEx.Show("[D:tEnter] Fail to Delete Log.!!!");
                    }
                    
                    return;
                }

                // isSuccess turns false on any failed row and stays false; the loop still tries
                // the remaining rows.
                bool isSuccess = true;
                int nTotal = lsvData.CheckedItems.Count;
                int nIdx = 0;
                // Walks the checked rows from last to first because a successful Remove drops the
                // row from CheckedItems; going backwards keeps the lower indices pointing at rows
                // not yet visited.
                for (int i = lsvData.CheckedItems.Count - 1; i >= 0; i--)
                {
                    // Display text is turned back into key values: dashes and colons removed,
                    // terminal code taken from "ID : Name", and **** mapped to -1; padded IDs such
                    // as 0007 parse to 7.
                    string date = lsvData.CheckedItems[i].SubItems[1].Text;
                    date = date.Replace("-", "");
                    string time = lsvData.CheckedItems[i].SubItems[2].Text;
                    time = time.Replace(":", "");
                    string terminal = lsvData.CheckedItems[i].SubItems[3].Text;
                    terminal = Common.GetCode(terminal);
                    string userId = lsvData.CheckedItems[i].SubItems[4].Text;
                    strQuery = string.Format("delete from tEnter where C_Date='{0}' and C_Time='{1}' and l_tid={2} and l_uid={3}", EscapeSqlText(date), EscapeSqlText(time), Convert.ToInt32(terminal), (userId == "****") ? -1 : Convert.ToInt32(userId));
                    byte result = SocketManager.UDBClient.dbExecuteQuery(strQuery);

                    if (result == 0)
                    {
                        lsvData.CheckedItems[i].Remove();
                        nIdx++;
                        WaitDialog.Message(MultiLanguage.GetText(MultiLanUnique.LBL_DELETE), nIdx, nTotal);
                        DBFunction observer = new DBFunction();
                        observer.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_ACCESS_LOG, LOG.PROC_DELETE, date +","+time + "," + terminal + "," + userId, "");
                    }
                    else
                        isSuccess = false;
                }
                WaitDialog.Close();
                // Failed rows stay checked in the list; a single failure anywhere gives the
                // failure message after the loop.
                if (isSuccess)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_DELETE_COMPLETE));
                }
                else
                {
                    MessageBoxEx.Show("[D:tEnter] Fail to Delete Log.!!!");
                }
                
            }
        }

        /// <summary>
        /// Exports checked rows through ListViewEx.SaveTextFile after checking that at least one
        /// row is checked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ERR_400));
                return;
            }

            SaveFileDialog obj = new SaveFileDialog();
            obj.InitialDirectory = @"C:\";
            obj.Filter = "CSV Files (*.csv) |*.csv";
            // The default name is AccessLog_ plus today's yyyyMMdd with a csv extension.
            obj.FileName = string.Format("AccessLog_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            obj.FilterIndex = 1;
            obj.RestoreDirectory = true;
            if (obj.ShowDialog(this) == DialogResult.OK)
            {
                WaitDialog.Show(true);
                // The check is case-sensitive, so a name ending in .CSV is refused; the wait
                // dialog is closed before the message.
                if (!obj.FileName.EndsWith("csv"))
                {
                    WaitDialog.Close();
                    MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique.MSG_ONLY_SUPPORT_CSV)));
                    return;
                }

                bool result = lsvData.SaveTextFile(obj.FileName, 1);
                WaitDialog.Close();
                // A false return from SaveTextFile shows no message.
                if (result)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique.MSG_SAVE_COMPLETE)), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Needs at least one checked row, then opens the print menu at the button's top-left
        /// corner; the menu items call the list's own preview, setup and print.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ERR_400));
                return;
            }

            ctmPrint.Show(btnPrint, new Point());
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            lsvData.Preview(MultiLanguage.GetText(MultiLanUnique.LBL_PRINTLOG)); /* 출력기록 */
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvData.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvData.Print(MultiLanguage.GetText(MultiLanUnique.LBL_PRINTLOG)); /* 출력기록 */
        }

        /// <summary>
        /// 검색조건에 따른 문장을 만드는 부분
        /// </summary>
        /// <param name="strQuery"></param>
        /// <param name="strTable"></param>
        private void MakeSearchCondition(ref string strQuery, ref string strTable )
        {
            // Appends to strQuery a WHERE clause from the pickers and combos, and may replace
            // strTable with a join when the filter needs other tables. Pieces are added in order:
            // period, target, mode, result; key values are quoted through EscapeSqlText or parsed
            // as integers.
            int nIndex;
            string strCondition = ""; //조건문 담을 변수
            // "where 1 = 1" lets each later piece start with " and" whichever pieces apply.
            strQuery = strQuery + " where 1 = 1 ";

            //기간 설정
            if (dtpStartDate.Checked)
            {
                // Dates and times are compared as text: a 09:30 start matches C_Time above 093000
                // on the start day, and an 18:00 end matches up to 180059 on the end day. Other
                // days are decided by C_Date alone.
                strCondition = string.Format(" and  (tEnter.C_Date > '{0}' or (tEnter.C_Date = '{0}' and tEnter.C_Time > '{1}00')) ", dtpStartDate.Value.ToString("yyyyMMdd"), dtpStartDate.Value.ToString("HHmm"));
                strQuery = strQuery + strCondition;
            }

            if (dtpEndDate.Checked)
            {
                strCondition = string.Format(" and (tEnter.C_Date < '{0}' or (tEnter.C_Date = '{0}' and tEnter.C_Time <= '{1}59')) ", dtpEndDate.Value.ToString("yyyyMMdd"), dtpEndDate.Value.ToString("HHmm"));
                strQuery = strQuery + strCondition;
            }

            //조건 세부지정

            //단말기
            if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_TERMINAL))
            {
                if (cbbKey.Text != MultiLanguage.GetText(MultiLanUnique.LBL_ALL))
                {
                    // The terminal ID is the text before " : ", cut with Common.GetCodeSize and
                    // parsed as an integer.
                    nIndex = Convert.ToInt32(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text)));
                    strCondition = string.Format(" and tEnter.L_TID = {0}", nIndex);
                    strQuery = strQuery + strCondition;
                }
                else
                {
                    // With All selected, scopes 0 and 1 restrict rows to the terminals in
                    // SystemConfig.TerminalInfo; other scopes add no terminal filter.
                    if (SystemConfig.LogonInfo.auth.mgrScope == 0 || SystemConfig.LogonInfo.auth.mgrScope == 1)
                    {
                        strCondition = string.Format(" and tEnter.L_TID in (");
                        strQuery = strQuery + strCondition;

                        foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                        {
                            strCondition = string.Format("{0},", terminal.ID);
                            strQuery = strQuery + strCondition;
                        }
                        // Swaps the trailing comma for ")": " in (1,2," becomes " in (1,2)".
                        strQuery = strQuery.Remove(strQuery.Length - 1, 1).Insert(strQuery.Length - 1, ")");
                    }
                }
            }

            //직원
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_EMPLOYEE))
            {
                // All employees filters L_UserType 0, all visitors L_UserType 1; a single person
                // filters by L_UID only.
                if (cbbKey.Text == MultiLanguage.GetText(MultiLanUnique.LBL_ALL))
                {
                    strCondition = string.Format(" and tEnter.L_UserType = 0");
                    strQuery = strQuery + strCondition;
                }
                else
                {
                    nIndex = Convert.ToInt32(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text)));
                    strCondition = string.Format(" and tEnter.L_UID = {0}", nIndex);
                    strQuery = strQuery + strCondition;
                }
            }

            //방문객
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_VISITOR))
            {
                if (cbbKey.Text == MultiLanguage.GetText(MultiLanUnique.LBL_ALL))
                {
                    strCondition = string.Format(" and tEnter.L_UserType = 1");
                    strQuery = strQuery + strCondition;
                }
                else
                {
                    nIndex = Convert.ToInt32(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text)));
                    strCondition = string.Format(" and tEnter.L_UID = {0}", nIndex);
                    strQuery = strQuery + strCondition;
                }
            }
            //접근(권한) 그룹 
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_ACCESS_GROUP))
            {
                // Scope 2 comma-joins tUser and links it in the condition; the group code is the
                // first four characters of the key text.
                if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                {
                    if (cbbKey.Text != MultiLanguage.GetText(MultiLanUnique.LBL_ALL))
                    {
                        strCondition = string.Format(" and tEnter.L_UID = tUser.L_ID and tUser.C_AccessGroup = '{0}'", EscapeSqlText(cbbKey.Text.Remove(4)));
                        strQuery = strQuery + strCondition;
                    }

                    strTable = " tEnter, tUser ";
                }
                else
                {
                    // Other scopes always limit rows to the logon office through employee, visitor
                    // or terminal office; left outer joins let a row qualify through any one of
                    // them, and a group filter is added when a single group is chosen.
                    if (cbbKey.Text != Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****"))) /* 전체 */
                    {
                        strCondition = string.Format(" and  (tEmploye.C_Office = '{0}' or tTerminal.C_Office = '{0}' or tVisitor.C_Office = '{0}') and tUser.C_AccessGroup = '{1}'", EscapeSqlText(SystemConfig.LogonInfo.cOffice), EscapeSqlText(cbbKey.Text.Remove(4)));
                        strQuery = strQuery + strCondition;
                        strTable = "((((tEnter left outer join temploye on tenter.l_uid = temploye.L_UID) left outer join tVisitor on tenter.l_uid = tVisitor.L_UID) left outer join tTerminal on tenter.l_tid = tTerminal.L_ID) left outer join tUser on tEnter.l_uid = tUser.l_id)";
                    }
                    else
                    {
                        strCondition = string.Format(" and  (tEmploye.C_Office = '{0}' or tTerminal.C_Office = '{0}' or tVisitor.C_Office = '{0}')", EscapeSqlText(SystemConfig.LogonInfo.cOffice));
                        strQuery = strQuery + strCondition;
                        strTable = " (((tEnter left outer join temploye on tenter.l_uid = temploye.L_UID) left outer join tVisitor on tenter.l_uid = tVisitor.L_UID) left outer join tTerminal on tenter.l_tid = tTerminal.L_ID) ";
                    }
                }
            }

            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_SITE))
            {
                // A site other than HQ filters on the terminal's office. The HQ entry selects rows
                // whose terminal office differs from the code while the employee office equals it;
                // the code is cut from the key text with Common.GetCodeSize.
                if (cbbKey.Text != MultiLanguage.GetText(MultiLanUnique.LBL_HQ))
                {
                    //단말기기에 로그를 올리는 경우와 사용자기에 로그를 올리는 경우 로그출력 설정에 차이가 발생
                    //현재 소스에서는 어디에 로그를 등록하는지가 명확하지 않아 두 경우를 체크하고 있으나, 소스 통일 작업 후 필요없는 경우 삭제가 필요함.
                    strCondition = string.Format(" and (tTerminal.C_Office = '{0}')", EscapeSqlText(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text))));
                    strQuery = strQuery + strCondition;
                    strTable = " (tEnter left outer join tTerminal on tenter.l_tid = tTerminal.L_ID) ";
                }
                else
                {
                    //단말기기에 로그를 올리는 경우와 사용자기에 로그를 올리는 경우 로그출력 설정에 차이가 발생
                    //현재 소스에서는 어디에 로그를 등록하는지가 명확하지 않아 두 경우를 체크하고 있으나, 소스 통일 작업 후 필요없는 경우 삭제가 필요함.
                    strCondition = string.Format(" and (tTerminal.C_Office <> '{0}' and tEmploye.C_Office = '{0}')", EscapeSqlText(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text))));
                    strQuery = strQuery + strCondition;
                    strTable = " ((tEnter left outer join tTerminal on tenter.l_tid = tTerminal.L_ID) left outer join tEmploye on tEnter.l_uid = tEmploye.l_uid) ";
                }
            }

            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_DEPART))
            {
                // In scope 2, a chosen department matches either the employee's C_Post or the log
                // row's own C_Post.
                if (SystemConfig.LogonInfo.auth.mgrScope == 2)
                {
                    if (cbbKey.Text != MultiLanguage.GetText(MultiLanUnique.LBL_ALL))
                    {
                        strCondition = string.Format(" and tEnter.L_UID = tEmploye.L_UID and (tEmploye.C_Post = '{0}' or tEnter.C_Post = '{0}')", EscapeSqlText(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text))));
                        strQuery = strQuery + strCondition;
                    }

                    strTable = " tEnter, tEmploye ";
                }
                else
                {
                    // Other scopes stay within the logon office; the "****" department entry means
                    // all departments.
                    if (cbbKey.Text != Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****"))) /* 전체 */
                    {
                        strCondition = string.Format(" and  (tEmploye.C_Office = '{0}' or tTerminal.C_Office = '{0}' or tVisitor.C_Office = '{0}') and tEmploye.C_Post = '{1}' ", EscapeSqlText(SystemConfig.LogonInfo.cOffice), EscapeSqlText(cbbKey.Text.Remove(Common.GetCodeSize(cbbKey.Text))));
                        strQuery = strQuery + strCondition;
                    }
                    else
                    {
                        strCondition = string.Format(" and  (tEmploye.C_Office = '{0}' or tTerminal.C_Office = '{0}' or tVisitor.C_Office = '{0}')", EscapeSqlText(SystemConfig.LogonInfo.cOffice));
                        strQuery = strQuery + strCondition;
                    }
                    strTable = " (((tEnter left outer join temploye on tenter.l_uid = temploye.L_UID) left outer join tVisitor on tenter.l_uid = tVisitor.L_UID) left outer join tTerminal on tenter.l_tid = tTerminal.L_ID) ";
                }
            }

            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.LBL_ALL))
            {
                // With target All, scope 1 keeps rows tied to the logon office through employee,
                // visitor or terminal, and scope 0 keeps rows of the logon department by employee
                // or row post; other scopes add nothing here.
                if (SystemConfig.LogonInfo.auth.mgrScope == 1) //사업장
                {
                    strCondition = string.Format(" and  (tEmploye.C_Office = '{0}' or tTerminal.C_Office = '{0}' or tVisitor.C_Office = '{0}')", EscapeSqlText(SystemConfig.LogonInfo.cOffice));
                    strQuery = strQuery + strCondition;
                    strTable = " (((tEnter left outer join temploye on tenter.l_uid = temploye.L_UID) left outer join tVisitor on tenter.l_uid = tVisitor.L_UID) left outer join tTerminal on tenter.l_tid = tTerminal.L_ID) ";

                }
                else if (SystemConfig.LogonInfo.auth.mgrScope == 0) //부서
                {
                    strCondition = string.Format(" and tEnter.L_UID = tEmploye.L_UID and (tEnter.C_POST = '{0}' or tEmploye.C_POST = '{0}') ", EscapeSqlText(SystemConfig.LogonInfo.cPost));
                    
                    strQuery = strQuery + strCondition;
                    strTable = " tEnter, tEmploye ";
                }
            }

            //모드, 결과
            nIndex = cbbMode.SelectedIndex;
            // Index 3 becomes L_Mode 4 and index 7 becomes L_Etc 2, following the entry order
            // built in InitControlText.
            if (nIndex != 0)
            {
                switch (nIndex)
                {
                    case 1:
                    case 2:
                        strCondition = string.Format(" and tEnter.L_Mode = {0}", nIndex);
                        break;
                    case 3:
                    case 4:
                        strCondition = string.Format(" and tEnter.L_Mode = {0}", (nIndex + 1));
                        break;
                    case 5:  // RF 
                    case 6:  // FP
                    case 7:  // FP+RF
                    case 8:  // FACE
                    case 9:  // FACE_CARD
                        strCondition = string.Format(" and tEnter.L_Etc = {0}", (nIndex - 5));
                        break;
                }
                strQuery = strQuery + strCondition;
            }

            // Granted means L_Result 0, 32 or 33; the not-granted entry is the exact complement,
            // and All adds no result filter.
            if (cbbResult.Text == MultiLanguage.GetText(MultiLanUnique.LBL_GRANT))
            {
                strCondition = string.Format(" and (tEnter.L_Result = 0 or tEnter.L_Result = 32 or tEnter.L_Result = 33)", SystemConfig.LogonInfo.cOffice);
                strQuery = strQuery + strCondition;
            }
            else if (cbbResult.Text == MultiLanguage.GetText(MultiLanUnique.LBL_IGRANT))
            {
                strCondition = string.Format(" and (tEnter.L_Result <> 0 and tEnter.L_Result <> 32 and tEnter.L_Result <> 33)", SystemConfig.LogonInfo.cOffice);
                strQuery = strQuery + strCondition;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Clicking the coordinate cell of the selected row opens a map search; "0 / 0" means no
        /// stored position and shows a message instead.
        /// </summary>
        private void lsvData_MouseClick(object sender, MouseEventArgs e)
        {
            if(lsvData.SelectedIndices.Count<1) return;
            int nIndex = lsvData.SelectedIndices[0];

            Point cPoint = this.lsvData.PointToClient(Control.MousePosition);
            ListViewHitTestInfo info = this.lsvData.HitTest(cPoint);
            // IndexOf gives the subitem position under the pointer; 15 is the last column, the
            // coordinates.
            int nColumn = info.Item.SubItems.IndexOf(info.SubItem);
            if (nColumn == 15)
            {
                string strCoordinate = lsvData.Items[nIndex].SubItems[nColumn].Text;

                if (strCoordinate.CompareTo("0 / 0") == 0)
                {
                    System.Windows.Forms.MessageBox.Show("위치정보가 없습니다.");
                }
                else
                {
                    ExecuteJSCall(strCoordinate);
                }
            }
        }                       

        /// <summary>
        /// Double-click opens the DVR player at the row's time: the date text YYYY-MM-DD is cut at
        /// 0, 5 and 8, the time HH:mm:ss at 0, 3 and 6, and the terminal ID is the part before " :
        /// ".
        /// </summary>
        private void lsvData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lsvData.SelectedIndices.Count < 1)
            {
                return;
            }
            int nIndex = lsvData.SelectedIndices[0];
            string  str_Date = lsvData.SelectedItems[0].SubItems[1].Text;
            string str_Time = lsvData.SelectedItems[0].SubItems[2].Text;
            string str_arr = lsvData.SelectedItems[0].SubItems[3].Text;

            int year = Int32.Parse(str_Date.Substring(0, 4));
            int month = Int32.Parse(str_Date.Substring(5, 2));
            int day = Int32.Parse(str_Date.Substring(8, 2));
            ExcuteDVRPlayer(Convert.ToInt32(str_arr.Remove(Common.GetCodeSize(str_arr))), year, month, day
                , Int32.Parse(str_Time.Substring(0, 2))
                , Int32.Parse(str_Time.Substring(3, 2))
                , Int32.Parse(str_Time.Substring(6, 2)));
        }

        /// <summary>
        /// Each selection change sends a picture request for the first selected row, then takes
        /// focus back to the control.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvData.SelectedIndices.Count < 1)
                return;
            int nIndex = lsvData.SelectedIndices[0];

            RequestPictureToServer(nIndex, "Monitor Result");

            this.Focus();
        }

        /// <summary>
        /// 팝업은 서버 요청 후에 실시간 리스트에서 띄우기 때문에 리스트만 바꾸어준다.
        /// </summary>
        /// <param name="nItem"></param>
        /// <param name="pszListName"></param>
        /// <returns></returns>
        bool RequestPictureToServer(int nItem, string pszListName)
        {
            // Only "Monitor Result" reads the row, taking subitems 1 to 5; "Log Search" leaves all
            // fields empty and any other name returns false without sending.
            string strDate = "";
            string strTime = "";
            string strTerminalId = "";
            string strUserId = "";
            string strMatchingType = "";
            
            string _pszListName = pszListName;
            if (_pszListName == "Monitor Result")
            {
                strDate = lsvData.Items[nItem].SubItems[1].Text;
                strTime = lsvData.Items[nItem].SubItems[2].Text;
                strTerminalId = lsvData.Items[nItem].SubItems[3].Text;
                strUserId = lsvData.Items[nItem].SubItems[4].Text;
                strMatchingType = lsvData.Items[nItem].SubItems[5].Text;
            }
            else if (_pszListName == "Log Search")
            {
            }
            else
                return false;

            // The terminal ID comes from "ID : Name"; a **** user becomes 0 for the popup update
            // but -1 in the packet below.
            int iTerminal = Convert.ToInt32(Common.GetCode(strTerminalId));

            int iUser;
            if (strUserId.CompareTo("****") == 0)
                iUser = 0;
            else
                iUser = Convert.ToInt32(strUserId);
            
            // Updates the list-click popup entry and marks it as the last popup before the request
            // goes out.
            PicturePopup.ListClick.Update(iTerminal, iUser, strMatchingType, strDate + " " + strTime, null);

            PicturePopup.LastPopup = (int)PicturePopup.LAST_POPUP.ListClick;

            // The display date and time collapse to 14 digits YYYYMMDDhhmmss, and each field is
            // the slice between two offsets: a time 09:30:15 gives hour 09, minute 30 and second
            // 15.
            string data = strDate + " " + strTime;
            data = data.Replace("-", "");
            data = data.Replace(" ", "");
            data = data.Replace(":", "");

            if (string.IsNullOrEmpty(data))
                return false;

            PICTURE_INFO info = new PICTURE_INFO();
            info.TimeInfo_year = Convert.ToUInt16(data.Remove(4, data.Length - 4));
            info.TimeInfo_mon = Convert.ToByte(data.Remove(6, data.Length - 6).Remove(0, 4));
            info.TimeInfo_day = Convert.ToByte(data.Remove(8, data.Length - 8).Remove(0, 6));
            info.TimeInfo_hour = Convert.ToByte(data.Remove(10, data.Length - 10).Remove(0, 8));
            info.TimeInfo_min = Convert.ToByte(data.Remove(12, data.Length - 12).Remove(0, 10));
            info.TimeInfo_sec = Convert.ToByte(data.Remove(0, 12));
            // Splitting on ':' leaves the padded ID with a trailing space; Convert.ToInt32 accepts
            // surrounding white space.
            info.TerminalID = Convert.ToInt32(strTerminalId.Split(':')[0]);
            info.UserID = Convert.ToInt32(strUserId == "****" ? "-1" : strUserId);
            if (info.UserID == 0)  //탈퇴자는 ~101로 등록 되어 있음.
            {
                info.UserID = -1; //신규 추가 되면 에러가나서 일단 -1로 변경
            }

            // Header fields, ExtraDataLen included, must be set before HeaderCheckSum, since that
            // checksum is computed over the serialized header; the extra checksum covers
            // ExtraDataLen bytes of the serialized PICTURE_INFO.
            PACKET_HEADER head = new PACKET_HEADER();
            head.Start = SocketManager.START_MARK;
            head.Command = (byte)SocketManager.CMD.REQUEST_PICTURE;
            head.ClientID = SystemConfig.CID;
            head.Param3[0] = 1;
            head.ExtraDataLen = (ushort)Marshal.SizeOf(info);
            head.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(head));
            head.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(info), head.ExtraDataLen);

            // Send Data
            Byte[] pBuffer = DataManager.StructToByte(head);
            Byte[] eBuffer = DataManager.StructToByte(info);

            // Header and PICTURE_INFO go out as two buffers through the shared
            // SocketManager.Client.
            SocketManager.Client.SendMessage(pBuffer, eBuffer, false);
            return true;
        }

        /// <summary>
        /// Removes the closed popup form from PicturePopup.RealTime.
        /// </summary>
        private void picPopupDlg_onClose(PicturePopupFm obj)
        {
            PicturePopup.RealTime.Remove(obj);
        }

        /// <summary>
        /// Opens the terminal sync dialog modally, set to send access logs with log type 0 and
        /// process count 0.
        /// </summary>
        private void btnUploadLogToTerminal_Click(object sender, EventArgs e)
         {
            SyncTerminalFm terminalSync = new SyncTerminalFm();

            terminalSync.m_SendType = SocketManager.CMD.SEND_ACCESSLOG;
            terminalSync.m_LogType = 0;
            terminalSync.m_ProcessCount = 0;
            terminalSync.ShowDialog();
        }

        /// <summary>
        /// Selects the first key entry whose text contains the typed text, compared
        /// case-sensitively; an empty box matches the first entry. The selection change marks the
        /// condition as changed.
        /// </summary>
        private void txtDetailFind_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbbKey.Items.Count; i++)
            {
                if(cbbKey.Items[i].ToString().Contains(txtDetailFind.Text))
                {
                    cbbKey.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Splits "lat / lon" at the slash and opens a map search for the two values through the
        /// default URL handler. With "1.5 / 2.5" the parts are "1.5 " and " 2.5", spaces kept.
        /// </summary>
        private void ExecuteJSCall(string strCoordinate)
        {
            //php 없이 구글지도 팝업 애니메이션 제외하고 인터넷 로딩
            int index = strCoordinate.IndexOf("/", 0);
            string spVal1 = strCoordinate.Substring(0, index);
            string spVal2 = strCoordinate.Substring(index);
            spVal2 = spVal2.Replace("/", "");

            string url = string.Format(@"https://www.google.com/maps/search/?api=1&query={0},{1}", spVal1, spVal2);
            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Sequential layout keeps the fields in native COPYDATASTRUCT order; lpData carries a
        /// pointer to unmanaged bytes that ExcuteDVRPlayer allocates and frees.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT_DVR
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Hands a terminal's DVR settings and a playback time to the DVRPlayer window, starting
        /// DVRPlayer.exe from the startup folder when no window with that title exists.
        /// </summary>
        private void ExcuteDVRPlayer( int tid, int year, int month, int day, int hour, int minute, int second)
        {
            Terminal_DvrInfo terDvrInfo = SystemConfig.m_mapTerminalDVRInfo[tid];
            // Nothing is sent unless the terminal has DVR info and its DVR ID is known in
            // m_mapDVRInfo.
            if (terDvrInfo != null)
            {
                if (SystemConfig.m_mapDVRInfo.ContainsKey(terDvrInfo.dvrID))
                {
                    Int32 hwnd = (Int32)WinAPI.FindWindow(null, string.Format("DVRPlayer"));
                    if (hwnd <= 0)
                    {
                        System.Diagnostics.Process LaunchProgram = new System.Diagnostics.Process();
                        LaunchProgram.StartInfo.FileName = string.Format(@"{0}\DVRPlayer.exe", Global.StartupPath);
                        LaunchProgram.Start();
                    }
                    // Polls for the window up to ten times at 500 ms, about five seconds, giving a
                    // newly started process time to open it.
                    for (int i = 0; i < 10; i++)
                    {
                        hwnd = (Int32)WinAPI.FindWindow(null, string.Format("DVRPlayer"));
                        if (hwnd > 0)
                            break;
                        System.Threading.Thread.Sleep(500);
                    }

                    if (hwnd > 0)
                    {
                        DvrInfo dvrInfo = SystemConfig.m_mapDVRInfo[terDvrInfo.dvrID];
                        DVRConfig dvrConfig = new DVRConfig();
                        // IP, login ID and password are copied as bytes into the fixed fields of
                        // DVRConfig.
                        Common.memcpy(dvrConfig.ip, 0, Common.GetBytes(dvrInfo.dvrIP), 0, Common.GetLength(dvrInfo.dvrIP));
                        Common.memcpy(dvrConfig.id, 0, Common.GetBytes(dvrInfo.dvrLoginID), 0, Common.GetLength(dvrInfo.dvrLoginID));
                        Common.memcpy(dvrConfig.pwd, 0, Common.GetBytes(dvrInfo.dvrLoginPW), 0, Common.GetLength(dvrInfo.dvrLoginPW));
                        // Playback starts prevTime seconds before the event: an event at 10:00:00
                        // with prevTime 10 starts at 09:59:50.
                        DateTime _Time = new DateTime(year, month, day, hour, minute, second);
                        _Time = _Time.AddSeconds(-dvrInfo.prevTime);
                        dvrConfig.port = dvrInfo.dvrPort;
                        dvrConfig.ti.year = (UInt16)_Time.Year;
                        dvrConfig.ti.mon = (Byte)_Time.Month;
                        dvrConfig.ti.day = (Byte)_Time.Day;
                        dvrConfig.ti.hour = (Byte)_Time.Hour;
                        dvrConfig.ti.min = (Byte)_Time.Minute;
                        dvrConfig.ti.sec = (Byte)_Time.Second;
                        // The two channel numbers come from the terminal's DVR mapping.
                        dvrConfig.channel[0] = (Byte)terDvrInfo.chnl[0];
                        dvrConfig.channel[1] = (Byte)terDvrInfo.chnl[1];

                        // The config bytes go to one unmanaged block and the COPYDATASTRUCT to
                        // another through IntPtrAlloc. SendMessage waits until the receiving
                        // window has handled the message, so both blocks are freed only
                        // afterwards.
                        COPYDATASTRUCT_DVR cps = new COPYDATASTRUCT_DVR();
                        cps.dwData = (IntPtr)1129;
                        cps.cbData = Marshal.SizeOf(dvrConfig);
                        byte[] lpData = DataManager.StructToByte(dvrConfig);
                        IntPtr cpsStructPtr = Marshal.AllocHGlobal(lpData.Length);
                        Marshal.Copy(lpData, 0, cpsStructPtr, lpData.Length);

                        cps.lpData = cpsStructPtr;
                        IntPtr cpsPtr = IntPtrAlloc(cps);
                        WinAPI.SendMessage((IntPtr)hwnd, 0x004A, IntPtr.Zero, cpsPtr); // WM_COPYDATA

                        Marshal.FreeHGlobal(cps.lpData);
                        Marshal.FreeHGlobal(cpsPtr);
                    }
                    else
                        MessageBoxEx.Show("Not Found DVRPlayer");
                }
            }
        }
        /// <summary>
        /// SendMessage() 함수의 구조체를 포인터로 인식되도록 초기화
        /// </summary>
        /// <typeparam name="T">구조체 타입</typeparam>
        /// <param name="param">구조체 인스턴스</param>
        /// <returns>구조체의 포인터</returns>
        public static IntPtr IntPtrAlloc<T>(T param)
        {
            // Allocates unmanaged memory the size of param and copies it in; the caller owns the
            // block and must free it with Marshal.FreeHGlobal, as ExcuteDVRPlayer does.
            IntPtr retval = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            Marshal.StructureToPtr(param, retval, false);
            return retval;
        }

        /// <summary>
        /// Passes all listed rows, not only checked ones, to the extended save dialog.
        /// </summary>
        private void btnSaveEx_Click(object sender, EventArgs e)
        {
            SaveExLogAuthResult saveEx = new SaveExLogAuthResult();
            saveEx.m_lsvItem = lsvData.Items;
            saveEx.ShowDialog();
        }

        /// <summary>
        /// Key, result and mode changes all mark the condition as changed, blocking delete-all
        /// until the next search clears the flag.
        /// </summary>
        private void cbbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            isChangeSearchCondition = true;
        }

        private void cbbResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            isChangeSearchCondition = true;
        }

        private void cbbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            isChangeSearchCondition = true;
        }
    }
}
