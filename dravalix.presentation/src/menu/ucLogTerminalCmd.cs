/*
 * Lists the rows of the tCommandDown table in a list view and lets the user empty that table. The
 * search button checks the logon uid and the row count on the shared UDB client, then runs
 * SearchLog on a background thread through BeginInvoke. SearchLog opens its own UDB connection
 * when there are more than 10000 rows and uses the shared client otherwise, fetches nine columns
 * row by row into fixed byte buffers, and adds each row to the list through SafeInvoke. Its
 * finally block and EndSearchOnError both turn the buttons back on, close the wait dialog and
 * raise onTabLock(false). Destroy sets stopFlag, which the fetch loop checks between rows.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    public class ucLogTerminalCmd : UserControl, IBasicStyle
    {
        /// <summary>
        /// Only SearchLog writes to this logger, when it fails to set up its own connection.
        /// </summary>
        LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Lets SearchLog run through BeginInvoke, so the fetch loop runs off the UI thread.
        /// </summary>
        public delegate void SearchLogDelegate(int count);

        public delegate void TabLockDelegate(bool isLock);

        /// <summary>
        /// Raised with true when SearchLog starts and with false when it ends or fails; both calls
        /// come from the background thread.
        /// </summary>
        public event TabLockDelegate onTabLock;

        /// <summary>
        /// For one search this holds either the dedicated client or the shared SocketManager
        /// client; the cleanup in SearchLog relies on nCount to tell which one it is.
        /// </summary>
        UDBClient m_udbClient = null;
        /// <summary>
        /// Set only by Destroy and never cleared, so after Destroy any later search stops before it
        /// fetches its first row.
        /// </summary>
        bool stopFlag;

        public ucLogTerminalCmd()
        {
            this.InitializeComponent();

            // Only a logon uid of 0 may run search or delete; both click handlers check this
            // again.
            if (SystemConfig.LogonInfo.uid != 0)
                this.btnDelete.Enabled = false;

            // Progress messages from the list view go to the wait dialog through onUpdateMsg.
            lsvData.onUpdateMsg += new ListViewEx.UpdateMsgDelegate(this.onUpdateMsg);
        }

        public void InitControlText()
        {
            // Headers come from MultiLanguage except Index, Command, DataType, DataLen and Retry,
            // which stay fixed English text.
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_BTN_RETRIEVE);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.MLU_BTN_DELETE);
            col_date.Text = MultiLanguage.GetText(MultiLanUnique.MLU_TERM_TIME);
            col_clientID.Text = MultiLanguage.GetText(MultiLanUnique.MLU_1_7);
            col_terminalID.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DE_TID);
            col_index.Text = "Index";
            col_userID.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DE_UID);
            col_command.Text = "Command";
            col_type.Text = "DataType";
            col_dataLen.Text = "DataLen";
            col_retry.Text = "Retry";
        }

        public void InitFont(Font font)
        {
            this.Font = font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {
            this.stopFlag = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NOT_EXECUTE));
                return;
            }

            lsvData.Items.Clear();

            int count = 0;
            // A return value of 0 means the count call succeeded; if the call fails, the empty
            // check is skipped and the search starts with whatever count came back.
            byte ret_count = SocketManager.UDBClient.dbGetRecordCount("tCommandDown", "", ref count);

            if (ret_count == 0)
            {
                if (count < 1)
                {
                    toolTip.SetToolTip(lsvData, String.Format("Count: {0}", 0));
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NO_INFO_DATA));
                    return;
                }
            }

            // Both buttons stay off until SearchLog's finally block or EndSearchOnError turns them
            // back on.
            btnSearch.Enabled   = false;
            btnDelete.Enabled   = false;
            SearchLogDelegate d = new SearchLogDelegate(SearchLog);
            // There is no callback, so nothing calls EndInvoke on this call.
            d.BeginInvoke(count, null, null);
        }

        private void SearchLog(int nCount)
        {            
            if (this.onTabLock != null)
                this.onTabLock(true);

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);            

            // Large tables get their own connection; for example a count of 25000 opens the
            // "SearchTerminalCmdLog" client, while 800 reuses the shared one.
            if (nCount > 10000)
            {
                m_udbClient = new UDBClient("SearchTerminalCmdLog");

                string msg = "";
                if (m_udbClient.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref msg) != 0)
                {
                    log.Error("[C:UDB] Fail to connect UDB_Server!");

                    EndSearchOnError();
                    return;
                }

                string outMsg = "";
                // The data source request is retried once after a one-second pause; a second
                // failure closes the server connection and ends the search.
                if (m_udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref outMsg) != 0)
                {
                    System.Threading.Thread.Sleep(1000);

                    if (m_udbClient.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref outMsg) != 0)
                    {
                        log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");

                        m_udbClient.svrDisconnect();

                        EndSearchOnError();
                        return;
                    }
                }

                // The database connect uses the same retry-once pattern.
                if (m_udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                {
                    System.Threading.Thread.Sleep(1000);

                    if (m_udbClient.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                    {
                        log.Error("[C:UDB] Fail to connect DRAVALIX_Database");

                        m_udbClient.svrDisconnect();

                        EndSearchOnError();
                        return;
                    }
                }
            }
            else
            {
                m_udbClient = SocketManager.UDBClient;
            }

            // Runs on the UI thread and pairs with the EndUpdate in the finally block; the early
            // error returns come before this call, so they need no EndUpdate.
            lsvData.SafeInvoke(x =>
            {
                lsvData.BeginUpdate();
            });

            // Starts as the ORDER BY clause and is later reused to hold the formatted time and
            // command text for each row.
            string strQuery = "order by C_RegTime";

            // dbFetchRead binds these buffers, and each dbFetchGet overwrites them in place, so
            // every row must be read out before the next fetch; each Size buffer gets the byte
            // length of its column.
            byte[] cTime        = new byte[15];
            byte[] cTimeSize    = new byte[4];
            byte[] L_CID        = new byte[4];
            byte[] L_CIDSize    = new byte[4];
            byte[] L_TID        = new byte[4];
            byte[] L_TIDSize    = new byte[4];
            byte[] L_UID        = new byte[4];
            byte[] L_UIDSize    = new byte[4];
            byte[] L_CMD        = new byte[4];
            byte[] L_CMDSize    = new byte[4];
            byte[] L_INDEX      = new byte[4];
            byte[] L_INDEXSize  = new byte[4];
            byte[] L_DATATYPE   = new byte[4];
            byte[] L_DATATYPESIZE = new byte[4];
            byte[] L_DATA       = new byte[4];
            byte[] L_DATALEN    = new byte[4];
            byte[] L_RETRYCOUNT = new byte[4];
            byte[] L_RETRYCOUNTLEN = new byte[4];
            int idx = 0;
            try
            {
                // Nine column groups of five values each: column name, type, target buffer, buffer
                // length and size buffer. The list view shows Index before UID, which is a
                // different order from this one.
                byte ret = m_udbClient.dbFetchRead("tCommandDown", 9, strQuery,
                    new object[] 
                    {
                        "C_RegTime", UDBClient.DefColType.COL_CHAR, cTime, cTime.Length,
                        cTimeSize,
                        "L_CID", UDBClient.DefColType.COL_LONG, L_CID, L_CID.Length,
                        L_CIDSize,
                        "L_TID", UDBClient.DefColType.COL_LONG, L_TID, L_TID.Length,
                        L_TIDSize,
                        "L_Index", UDBClient.DefColType.COL_LONG, L_INDEX, L_INDEX.Length,
                        L_INDEXSize,
                        "L_UID", UDBClient.DefColType.COL_LONG, L_UID, L_UID.Length,
                        L_UIDSize,
                        "L_CMD", UDBClient.DefColType.COL_LONG, L_CMD, L_CMD.Length,
                        L_CMDSize,
                        "L_DataType", UDBClient.DefColType.COL_LONG, L_DATATYPE, L_DATATYPE.Length,
                        L_DATATYPESIZE,
                        "L_DataLen", UDBClient.DefColType.COL_LONG, L_DATA, L_DATA.Length,
                        L_DATALEN,
                        "L_RetryCount", UDBClient.DefColType.COL_LONG, L_RETRYCOUNT, L_RETRYCOUNT.Length
                        , L_RETRYCOUNTLEN
                });

                // The loop ends when a fetch returns nonzero or when Destroy has set stopFlag.
                while (ret == 0)
                {
                    if (stopFlag == true)
                        break;

                    ret = m_udbClient.dbFetchGet();
                    if (ret == 0)
                    {
                        // Only the number of bytes the fetch reported is decoded, so any unused
                        // bytes of the 15-byte buffer are ignored.
                        string regTime  = Common.GetString(cTime, 0, BitConverter.ToInt32(cTimeSize, 0));
                        int cID         = BitConverter.ToInt32(L_CID, 0);
                        int tID         = BitConverter.ToInt32(L_TID, 0);
                        int uid         = BitConverter.ToInt32(L_UID, 0);
                        int index       = BitConverter.ToInt32(L_INDEX, 0);
                        int command     = BitConverter.ToInt32(L_CMD, 0);
                        int dataType    = BitConverter.ToInt32(L_DATATYPE, 0);
                        int dataLen     = BitConverter.ToInt32(L_DATA, 0);
                        int retryCount  = BitConverter.ToInt32(L_RETRYCOUNT, 0);

                        // Inserting from the right keeps the earlier positions valid, so
                        // "YYYYMMDDhhmmss" becomes "YYYY/MM/DD hh:mm:ss"; a value shorter than 12
                        // characters makes Insert throw.
                        strQuery = regTime.Insert(12, ":").Insert(10, ":").Insert(8, " ").Insert(6, "/").Insert(4, "/");
                        ListViewItem listItem = new ListViewItem(strQuery);
                        // IDs are zero-padded to the configured digit counts; for example, with a
                        // count of 6, 42 becomes "000042". The index is always padded to four
                        // digits.
                        listItem.SubItems.Add(cID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        listItem.SubItems.Add(tID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                        listItem.SubItems.Add(index.ToString().PadLeft(4, '0'));
                        listItem.SubItems.Add(uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        // Shows the command as uppercase hex, so 26 becomes "0x1A".
                        strQuery = string.Format("0x{0:X}", command);
                        listItem.SubItems.Add(strQuery);
                        listItem.SubItems.Add(dataType.ToString());
                        listItem.SubItems.Add(dataLen.ToString());
                        listItem.SubItems.Add(retryCount.ToString());

                        lsvData.SafeInvoke(x =>
                        {
                            lsvData.Items.Add(listItem);
                        });

                        ++idx;

                        // Progress is shown as rows added so far out of the count taken before the
                        // search began.
                        WaitDialog.Message(Global.strProcessing, idx, nCount);
                        Application.DoEvents();
                    }
                }

                // Only RSP_ERROR shows a message; any other nonzero code ends the loop without
                // one.
                if (ret == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    MessageBoxEx.Show("[FR:tCommandDown] Fail to get command.!!!");
                }
            }
            finally
            {
                // Runs even when dbFetchRead failed or an exception was thrown, so the fetch is
                // always closed before the connection is released.
                m_udbClient.dbFetchEnd();

                lsvData.SafeInvoke(x =>
                {
                    lsvData.EndUpdate();

                    btnSearch.Enabled = true;
                    btnDelete.Enabled = true;

                    toolTip.SetToolTip(lsvData, String.Format("Count: {0}", idx));
                });

                // Only the dedicated connection is closed here; the shared client stays open for
                // the rest of the application.
                if (nCount > 10000)
                {
                    // UDB 접속 해제
                    m_udbClient.dbDisconnect();
                    m_udbClient.svrDisconnect();
                }

                WaitDialog.Close();

                if (this.onTabLock != null)
                    this.onTabLock(false);
            }
        }

        /// <summary>
        /// Used when setting up the dedicated connection fails; no fetch or BeginUpdate has started
        /// by then, so this only restores the buttons, the dialog and the tab lock.
        /// </summary>
        private void EndSearchOnError()
        {
            lsvData.SafeInvoke(x =>
            {
                btnSearch.Enabled = true;
                btnDelete.Enabled = true;
            });

            WaitDialog.Close();

            if (this.onTabLock != null)
                this.onTabLock(false);
        }

        private void onUpdateMsg(int tCount, int cCount, string msg)
        {
            // The list view's total and current counts are passed to the wait dialog in reverse
            // order, current first.
            WaitDialog.Message(msg, cCount, tCount);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NOT_EXECUTE));
                return;
            }

            // Checks the rows shown in the list, not the table, so the user must search before
            // deleting.
            if (this.lsvData.Items.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NONE_DATA));
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_ASK_DATA_DELETE), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            string strSQL = "delete from tCommandDown";
            // The statement has no WHERE clause, so it removes every row in tCommandDown through
            // the shared client.
            byte ret = SocketManager.UDBClient.dbExecuteQuery(strSQL);

            WaitDialog.Close();

            switch(ret)
            {
                // On success the list is cleared and the delete is recorded in the audit log under
                // the user's uid.
                case 0:
                    this.lsvData.Items.Clear();

                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_COMPLETE_DELETE));

                    DBFunction dbFunc = new DBFunction();
                    dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_TERMINAL_COMMAND, 
                        LOG.PROC_DELETE, "", "");

                    break;
                default:
                    MessageBoxEx.Show("[D:tCommandDown] Fail to delete command data.!!!");
                    break;
            }
        }

#region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Frees the designer components, such as the tooltip, only on an explicit dispose.
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.col_userID = new System.Windows.Forms.ColumnHeader();
            this.col_command = new System.Windows.Forms.ColumnHeader();
            this.col_type = new System.Windows.Forms.ColumnHeader();
            this.col_dataLen = new System.Windows.Forms.ColumnHeader();
            this.col_index = new System.Windows.Forms.ColumnHeader();
            this.col_terminalID = new System.Windows.Forms.ColumnHeader();
            this.lsvData = new dravalix.controls.ListViewEx();
            this.col_date = new System.Windows.Forms.ColumnHeader();
            this.col_clientID = new System.Windows.Forms.ColumnHeader();
            this.col_retry = new System.Windows.Forms.ColumnHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.SuspendLayout();
            // 
            // col_userID
            // 
            this.col_userID.Text = "#작업 내용";
            this.col_userID.Width = 100;
            // 
            // col_command
            // 
            this.col_command.Width = 120;
            // 
            // col_type
            // 
            this.col_type.Width = 100;
            // 
            // col_dataLen
            // 
            this.col_dataLen.Width = 100;
            // 
            // col_index
            // 
            this.col_index.Text = "#작업 대상";
            this.col_index.Width = 80;
            // 
            // col_terminalID
            // 
            this.col_terminalID.Text = "#작업 분류";
            this.col_terminalID.Width = 146;
            // 
            // lsvData
            // 
            this.lsvData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_date,
            this.col_clientID,
            this.col_terminalID,
            this.col_index,
            this.col_userID,
            this.col_command,
            this.col_type,
            this.col_dataLen,
            this.col_retry});
            this.lsvData.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.GridLinesColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lsvData.Location = new System.Drawing.Point(3, 50);
            this.lsvData.Message = "There are no items to show in this view";
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(932, 446);
            this.lsvData.SortList = true;
            this.lsvData.TabIndex = 29;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            // 
            // col_date
            // 
            this.col_date.Text = "#지정 날짜";
            this.col_date.Width = 140;
            // 
            // col_clientID
            // 
            this.col_clientID.Text = "#아이디";
            this.col_clientID.Width = 100;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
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
            this.btnSearch.Location = new System.Drawing.Point(749, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 25);
            this.btnSearch.TabIndex = 48;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(92, 82, 92);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(845, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 47;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ucLogTerminalCmd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lsvData);
            this.Name = "ucLogTerminalCmd";
            this.Size = new System.Drawing.Size(940, 500);
            this.ResumeLayout(false);

        }
#endregion

        /// <summary>
        /// The order of these field declarations does not matter; the column order in the list
        /// comes from the AddRange call in InitializeComponent.
        /// </summary>
        private ColumnHeader col_userID;
        private ColumnHeader col_command;
        private ColumnHeader col_type;
        private ColumnHeader col_dataLen;
        private ColumnHeader col_index;
        private ColumnHeader col_terminalID;
        private ListViewEx lsvData;
        private ColumnHeader col_date;
        private IContainer components;
        private ColumnHeader col_clientID;
        private ColumnHeader col_retry;
        private ToolTip toolTip;
        private ColorButton btnSearch;
        private ColorButton btnDelete;
    }
}
