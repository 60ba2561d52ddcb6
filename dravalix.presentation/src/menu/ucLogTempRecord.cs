/*
 * A WinForms user control lists and bulk-deletes the rows of the tEnter table in the DRAVALIX_Temp
 * database, which it reaches through a UDBClient socket connection. Search connects, counts the
 * rows, fetches them ordered by date and time into bound byte buffers, turns each row into a
 * ListViewItem and then disconnects. Delete connects, deletes every row, writes an audit entry and
 * clears the list. Each click opens and closes its own connection, so no connection state is kept
 * between calls. Both actions require the logged-on uid to be 0, and the constructor disables the
 * delete button for any other uid.
 */
namespace dravalix.presentation.view.menu
{
    using System.Windows.Forms;

    using dravalix.presentation;
    using dravalix.controls;
    using dravalix.socket;
    using dravalix.datamodel;
    using dravalix.common;
    using dravalix.socket.client;
    using System;
    using System.ComponentModel;
    using dravalix.common.crypto;
    // <summary>
    // 임시보관 로그
    // </summary>
    public class ucLogTempRecord : UserControl, IBasicStyle
    {
        // NOTE : 대화 상자 설계기 지원에 필요합니다
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One list row per fetched record; its onUpdateMsg progress events are forwarded to the
        /// wait dialog.
        /// </summary>
        private dravalix.controls.ListViewEx lsvData;
        private System.Windows.Forms.ColumnHeader col_date;
        private System.Windows.Forms.ColumnHeader col_tid;
        private System.Windows.Forms.ColumnHeader col_uid;
        private System.Windows.Forms.ColumnHeader col_name;
        private System.Windows.Forms.ColumnHeader col_uniqueID;
        private System.Windows.Forms.ColumnHeader col_class;
        private System.Windows.Forms.ColumnHeader col_mode;
        private ColumnHeader col_type;
        private ColumnHeader col_result;
        private ToolTip toolTip;
        private ColorButton btnSearch;
        private ColorButton btnDelete;
        /// <summary>
        /// InitializeComponent must run first because lsvData and btnDelete do not exist until it
        /// has created them.
        /// </summary>
        public ucLogTempRecord()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();

            // 사용자 권한 체크
            if (SystemConfig.LogonInfo.uid != 0)
            {
                // Only the button is disabled here; both click handlers check the uid again
                // themselves.
                this.btnDelete.Enabled = false;
            }

            // Progress raised by the list control is routed to onUpdateMsg, which shows it in the
            // wait dialog.
            this.lsvData.onUpdateMsg += new ListViewEx.UpdateMsgDelegate(onUpdateMsg);

        }

        /// <summary>
        /// Replaces the designer's "#"-prefixed placeholder texts with localized strings;
        /// col_class, col_mode, col_type and col_result have no designer text, so they stay blank
        /// until this runs.
        /// </summary>
        public void InitControlText()
        {
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.IDS_SEARCH);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.IDS_DELETE);
            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.IDS_TIME);
            this.col_tid.Text = MultiLanguage.GetText(MultiLanUnique.IDS_TID);
            this.col_uid.Text = MultiLanguage.GetText(MultiLanUnique.IDS_UID);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.IDS_NAME);
            this.col_uniqueID.Text = MultiLanguage.GetText(MultiLanUnique.IDS_ID);
            this.col_class.Text = MultiLanguage.GetText(MultiLanUnique.IDS_FIND_TYPE);
            this.col_mode.Text = MultiLanguage.GetText(MultiLanUnique.IDS_MODE);
            this.col_type.Text = MultiLanguage.GetText(MultiLanUnique.IDS_TYPE);
            this.col_result.Text = MultiLanguage.GetText(MultiLanUnique.IDS_RESULT);
        }

        public void InitFont(System.Drawing.Font font)
        {
            this.Font = font;
        }

        public void InitData()
        {
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Loads every tEnter row into lsvData, clearing the list first, and shows a progress
        /// dialog while rows arrive.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_ONLY_ADMINISTRATOR));
                return;
            }
            // A new client is made per click, and every exit path below disconnects both the
            // database and the server.
            UDBClient udb = new UDBClient("Temp Log Record");
            bool bUDB = true;
            byte bRet;

            string strLog = "";

            //*********************** Connect
            if (udb.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref strLog) == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                if (udb.dbConnect("DRAVALIX_Temp", "unisuser", "<db-password>") == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    bUDB = true;
                }
                else
                {
                    MessageBoxEx.Show("[DRAVALIX_Work] Fail to connect Database.!!!");
                    bUDB = false;
                }
            }
            else
            {
                MessageBoxEx.Show("[C:UDB] Fail to connect UDB_Server");
                bUDB = false;
            }

            // Both disconnects run even when only the server connect failed, so a partly opened
            // client is always released.
            if (bUDB == false)
            {
                udb.dbDisconnect();
                udb.svrDisconnect();
                return;
            }
            //*********************** Select
            this.lsvData.Items.Clear();

            int totalCount = 0;
            // The count serves two purposes: an early exit when the table is empty, and the total
            // for the progress dialog. When the count call does not return RSP_OK, the fetch still
            // runs, with totalCount left at 0.
            bRet = udb.dbGetRecordCount("tEnter", "", ref totalCount);
            if (bRet == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                if (totalCount < 1)
                {
                    this.toolTip.SetToolTip(this.lsvData, string.Format("Count: 0"));
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NO_EXISTS_TEMPORARY_STORAGE));
                    udb.dbDisconnect();
                    udb.svrDisconnect();
                    return;
                }
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            // strLog is reused here as the ordering clause passed to dbFetchRead.
            strLog = "order by C_Date, C_Time";
            // Each value buffer has a 4-byte companion that receives the Int32 length of the data
            // actually fetched; the 9-byte date and 7-byte time buffers fit the 8- and 6-character
            // forms that the formatting below expects.
            byte[] C_Date = new byte[9];
            byte[] C_Date_Len = new byte[4];
            byte[] C_Time = new byte[7];
            byte[] C_Time_Len = new byte[4];
            byte[] tid = new byte[4];
            byte[] tid_Len = new byte[4];
            byte[] uid = new byte[4];
            byte[] uid_Len = new byte[4];
            byte[] C_Name = new byte[65];
            byte[] C_Name_Len = new byte[4];
            byte[] C_Unique = new byte[65];
            byte[] C_Unique_Len = new byte[4];
            byte[] C_Card = new byte[25];
            byte[] C_Card_Len = new byte[4];
            byte[] L_UserType = new byte[4];
            byte[] L_UserType_Len = new byte[4];
            byte[] L_Mode = new byte[4];
            byte[] L_Mode_Len = new byte[4];
            byte[] L_MatchingType = new byte[4];
            byte[] L_MatchingType_Len = new byte[4];
            byte[] L_Result = new byte[4];
            byte[] L_Result_Len = new byte[4];

            int resCnt = 0;

            string strDate, strTime;

            string tValue;


            // Binds 11 columns, each given as name, type, buffer, capacity and length buffer; the
            // count must equal the number of groups. Each dbFetchGet overwrites these same
            // buffers, so a row must be read fully before the next fetch.
            bRet = udb.dbFetchRead("tEnter", 11, strLog,
                                                  "C_Date", UDBClient.DefColType.COL_VCHAR, C_Date, C_Date.Length, C_Date_Len,
                                                  "C_Time", UDBClient.DefColType.COL_VCHAR, C_Time, C_Time.Length, C_Time_Len,
                                                  "L_TID", UDBClient.DefColType.COL_LONG, tid, tid.Length, tid_Len,
                                                  "L_UID", UDBClient.DefColType.COL_LONG, uid, uid.Length, uid_Len,
                                                  "C_Name", UDBClient.DefColType.COL_VCHAR, C_Name, C_Name.Length, C_Name_Len,
                                                  "C_Unique", UDBClient.DefColType.COL_VCHAR, C_Unique, C_Unique.Length, C_Unique_Len,
                                                  "C_Card", UDBClient.DefColType.COL_VCHAR, C_Card, C_Card.Length, C_Card_Len,
                                                  "L_UserType", UDBClient.DefColType.COL_LONG, L_UserType, 4, L_UserType_Len,
                                                  "L_Mode", UDBClient.DefColType.COL_LONG, L_Mode, 4, L_Mode_Len,
                                                  "L_MatchingType", UDBClient.DefColType.COL_LONG, L_MatchingType, 4, L_MatchingType_Len,
                                                  "L_Result", UDBClient.DefColType.COL_LONG, L_Result, 4, L_Result_Len);

            // Any result other than RSP_OK from dbFetchGet ends the loop; only RSP_ERROR is
            // reported to the user afterwards.
            while (bRet == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                bRet = udb.dbFetchGet();
                if (bRet == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    // Only the number of bytes given in the length buffer is decoded, so leftover
                    // bytes from a longer earlier row are ignored. BitConverter reads the bytes in
                    // the machine's byte order.
                    strDate = Common.GetString(C_Date, 0, BitConverter.ToInt32(C_Date_Len, 0));
                    strTime = Common.GetString(C_Time, 0, BitConverter.ToInt32(C_Time_Len, 0));
                    int rtid = BitConverter.ToInt32(tid, 0);
                    int ruid = BitConverter.ToInt32(uid, 0);
                    string rname = Common.GetString(C_Name, 0, BitConverter.ToInt32(C_Name_Len, 0));
                    string runique = Common.GetString(C_Unique, 0, BitConverter.ToInt32(C_Unique_Len, 0));
                    int rUserType = BitConverter.ToInt32(L_UserType, 0);
                    int rMode = BitConverter.ToInt32(L_Mode, 0);
                    int rMachingType = BitConverter.ToInt32(L_MatchingType, 0);
                    int rResult = BitConverter.ToInt32(L_Result, 0);
                    byte[] m_byTempSalt;

                    // When user info is stored encrypted, name and unique ID are decrypted into a
                    // 65-byte buffer, and the trailing NUL padding is stripped from each.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        m_byTempSalt = new byte[65];

                        Seed256.RNativeAPI_DecrytoString(m_byTempSalt, rname);
                        rname = Common.GetString(m_byTempSalt);
                        rname = rname.Replace("\0", "");

                        // The buffer is cleared between the two decryptions so bytes left over
                        // from a longer name cannot trail the unique ID.
                        Array.Clear(m_byTempSalt, 0, m_byTempSalt.Length);
                        Seed256.RNativeAPI_DecrytoString(m_byTempSalt, runique);
                        runique = Common.GetString(m_byTempSalt);
                        runique = runique.Replace("\0", "");
                    }

                    // The later index is inserted first, so the earlier index still points into
                    // the original text. For example, time "123456" becomes "1234:56" and then
                    // "12:34:56", and date "abcdefgh" becomes "abcd-ef-gh". Strings shorter than 6
                    // or 4 characters make Insert throw.
                    strDate = string.Format("{0} {1}", strDate.Insert(6, "-").Insert(4, "-"), strTime.Insert(4, ":").Insert(2,":"));

                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(strDate);
                    // The value is padded with spaces to the configured width; for example, tid 7
                    // with a width of 4 becomes "   7".
                    item.SubItems.Add(rtid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher));


                    // A negative uid is shown masked as "****" instead of as a number.
                    if (ruid < 0)
                        tValue = "****";
                    else
                        tValue = ruid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher);

                    item.SubItems.Add(tValue);

                    item.SubItems.Add(rname);
                    item.SubItems.Add(runique);

                    // Fills the column headed by col_class: 0 is administrator, 1 is general, and
                    // any other value is masked.
                    if (rUserType == 0)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_ADMINISTRATOR);
                    else if (rUserType == 1)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_GENERAL);
                    else
                        tValue = "****";

                    item.SubItems.Add(tValue);
                    // Mode is shown as the raw number, without translation.
                    item.SubItems.Add(rMode.ToString());

                    // Matching type codes 0–4 map to localized iris and fingerprint modes, 16 maps
                    // to RFID, and any other code is masked.
                    if (rMachingType == 0)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_ENROLL_MODE_IRIS_SINGLE_VERIFICATTION);
                    else if (rMachingType == 1)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_ENROLL_MODE_MULTI_IRISIDENTIFICATION);
                    else if (rMachingType == 2)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_ENROLL_MODE_IRIS_SINGLE_IDENTIFICATION);
                    else if (rMachingType == 3)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_ENROLL_MODE_FINGERPRINT_IDENTIFICATION);
                    else if (rMachingType == 4)
                        tValue = MultiLanguage.GetText(MultiLanUnique.IDS_ENROLL_MODE_FINGERPRINT_VERIFICATION);
                    else if (rMachingType == 16)
                        tValue = "RFID";
                    else
                        tValue = "****";
                    item.SubItems.Add(tValue);

                    // Codes with no case here (for example 7, 8 or 11–31) fall to the default and
                    // show IDS_NONE.
                    switch (rResult)
                    {
                        case 0:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_SUCCESS);
                            break;
                        case 1:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_FAKE_TAKE);
                            break;
                        case 2:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_NOID);
                            break;
                        case 3:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_NOMORE);
                            break;
                        case 4:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_FAIL);
                            break;
                        case 5:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_CANCEL);
                            break;
                        case 6:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_TIMEOUT);
                            break;
                        case 9:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_TOOFAR);
                            break;
                        case 10:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_ATHENTICATION_FAIL);
                            break;
                        case 32:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_CODE_32);
                            break;
                        case 33:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_OUTPUT_RESULT_JUDGE_CODE_33);
                            break;
                        default:
                            tValue = MultiLanguage.GetText(MultiLanUnique.IDS_NONE);
                            break;
                    }
                    item.SubItems.Add(tValue);

                    // SubItems are added in the same order as the columns: date, tid, uid, name,
                    // unique ID, user type, mode, matching type and result.
                    this.lsvData.Items.Add(item);
                    resCnt++;

                    // Progress is shown against totalCount, which can differ from the number of
                    // rows actually fetched.
                    WaitDialog.Message(Global.strProcessing, resCnt, totalCount);
                }
            }
            if (bRet == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                MessageBoxEx.Show("[DRAVALIX_TEMP FR:tEnter] Fail to get dravalix_temp record");

            // The fetch is ended even after an error, before the database and server connections
            // are closed.
            bRet = udb.dbFetchEnd();
            udb.dbDisconnect();
            udb.svrDisconnect();

            WaitDialog.Close();

            // The tooltip shows how many rows were loaded, not the count returned by the server.
            this.toolTip.SetToolTip(this.lsvData, string.Format("Count: {0}", resCnt));
        }

        /// <summary>
        /// The list passes the total first and the current count second; WaitDialog.Message takes
        /// them in the opposite order.
        /// </summary>
        void onUpdateMsg(int tCount, int cCount, string msg)
        {
            WaitDialog.Message(msg, cCount, tCount);
        }

        /// <summary>
        /// Deletes all tEnter rows after confirmation and records the deletion in the audit server
        /// log.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // 사용자 권한 체크
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_ONLY_ADMINISTRATOR));
                return;
            }
            // This check looks only at the list, yet the delete below removes every row in the
            // table, not just the rows shown.
            if(this.lsvData.Items.Count <1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_NO_ITEM_TO_DELETE));
                return;
            }
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_DELETE_ALL_TEMPORARY_STORAGE), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // The wait dialog is opened before connecting, so each path that follows must close
            // it.
            WaitDialog.Show(true);

            UDBClient udb = new UDBClient("Temp log record");
            bool bUDB = true;
            byte bRet;

            string strLog = "";

            //*********************** Connect
            if (udb.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref strLog) == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                if (udb.dbConnect("DRAVALIX_Temp", "unisuser", "<db-password>") == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    bUDB = true;
                }
                else
                {
                    MessageBoxEx.Show("[DRAVALIX_Work] Fail to connect Database.!!!");
                    bUDB = false;
                }
            }
            else
            {
                MessageBoxEx.Show("[C:UDB] Fail to connect UDB_Server");
                bUDB = false;
            }

            if (bUDB == false)
            {
                udb.dbDisconnect();
                udb.svrDisconnect();
                WaitDialog.Close();
                return;
            }

            // The variable holds the whole statement, and it has no WHERE clause, so it removes
            // every row in tEnter.
            string tablename = "delete from tEnter";

            bRet = udb.dbExecuteQuery(tablename);
            // The dialog is closed as soon as the query returns, before any message box is shown.
            WaitDialog.Close();

            if (bRet == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                // An audit entry is written only when the delete succeeded, attributed to the
                // logged-on uid.
                DBFunction dbFunc = new DBFunction();

                dbFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid,
                                            dravalix.datamodel.LOG.SECTION_LOG,
                                            dravalix.datamodel.LOG.DETAIL_TEMP_RECORD,
                                            dravalix.datamodel.LOG.PROC_DELETE,
                                            "", "");

                // The list is cleared only on success, so after a failure it still shows the old
                // rows.
                this.lsvData.Items.Clear();

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.IDS_COMPLETE_ALL_DELETE_TEMPORARY_STORAGE));
            }
            else
                MessageBoxEx.Show("[DRAVALIX_TEMP D:tEnter] Fail to delete dravalix_temp record");

            // Disconnects on both the success and the failure path.
            udb.dbDisconnect();
            udb.svrDisconnect();

            return;
        }

        #region 구성요소 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The "#"-prefixed designer texts are placeholders that InitControlText overwrites with
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lsvData = new dravalix.controls.ListViewEx();
            this.col_date = new System.Windows.Forms.ColumnHeader();
            this.col_tid = new System.Windows.Forms.ColumnHeader();
            this.col_uid = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_uniqueID = new System.Windows.Forms.ColumnHeader();
            this.col_class = new System.Windows.Forms.ColumnHeader();
            this.col_mode = new System.Windows.Forms.ColumnHeader();
            this.col_type = new System.Windows.Forms.ColumnHeader();
            this.col_result = new System.Windows.Forms.ColumnHeader();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.SuspendLayout();
            // 
            // lsvData
            // 
            this.lsvData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_date,
            this.col_tid,
            this.col_uid,
            this.col_name,
            this.col_uniqueID,
            this.col_class,
            this.col_mode,
            this.col_type,
            this.col_result});
            this.lsvData.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.GridLinesColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lsvData.Location = new System.Drawing.Point(3, 50);
            this.lsvData.Message = "There are no items to show in this view";
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(932, 446);
            this.lsvData.SortList = true;
            this.lsvData.TabIndex = 26;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            // 
            // col_date
            // 
            this.col_date.Text = "#지정 날짜";
            this.col_date.Width = 140;
            // 
            // col_tid
            // 
            this.col_tid.Text = "#아이디";
            this.col_tid.Width = 100;
            // 
            // col_uid
            // 
            this.col_uid.Text = "#작업 분류";
            this.col_uid.Width = 100;
            // 
            // col_name
            // 
            this.col_name.Text = "#작업 대상";
            this.col_name.Width = 120;
            // 
            // col_uniqueID
            // 
            this.col_uniqueID.Text = "#작업 내용";
            this.col_uniqueID.Width = 100;
            // 
            // col_class
            // 
            this.col_class.Width = 100;
            // 
            // col_mode
            // 
            this.col_mode.Width = 100;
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
            this.btnSearch.TabIndex = 50;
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
            this.btnDelete.TabIndex = 49;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ucLogTempRecord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lsvData);
            this.Name = "ucLogTempRecord";
            this.Size = new System.Drawing.Size(940, 500);
            this.ResumeLayout(false);

        }


        #endregion

    }
}
