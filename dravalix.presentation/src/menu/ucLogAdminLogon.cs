/*
 * Lists and deletes client logon log records from the tClientLog table for a date range chosen in
 * two pickers. Both buttons act only when the logon uid is 0, and both build the same WHERE text
 * with MakeConditionQuery from the pickers' state at click time. Search first asks for a record
 * count to reject empty or oversized results. It then opens a fetch with dbFetchRead, pulls rows
 * with dbFetchGet until a non-zero status, and closes with dbFetchEnd. Each row is decoded from
 * fixed byte buffers into one list item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    public partial class ucLogAdminLogon : UserControl, IBasicStyle
    {
        /// <summary>
        /// The pickers default to the whole current day, and progress messages from the list view
        /// are routed to the wait dialog.
        /// </summary>
        public ucLogAdminLogon()
        {
            InitializeComponent();

            // A non-zero uid cannot delete, so the button is disabled up front; the click handler
            // repeats the check.
            if (SystemConfig.LogonInfo.uid != 0)
                btnDelete.Enabled = false;

            dtpStartDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            dtpEndDate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

            // ListViewEx raises this with total and current counts, which onUpdateMsg forwards to
            // WaitDialog.
            lsvData.onUpdateMsg += new controls.ListViewEx.UpdateMsgDelegate(onUpdateMsg);
        }

        #region IBasicStyle 멤버

        /// <summary>
        /// Replaces the designer's '#'-prefixed placeholder texts with localized strings; column
        /// headers are included so the list reads in the current language.
        /// </summary>
        public void InitControlText()
        {
            lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.ML_CommPeriodSelect);
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.ML_Search);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.ML_Delete);

            col_date.Text = MultiLanguage.GetText(MultiLanUnique.ML_CommDate);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.ML_UserID);
            col_type.Text = MultiLanguage.GetText(MultiLanUnique.ML_LogonType);
            col_result.Text = MultiLanguage.GetText(MultiLanUnique.ML_CommResult);
            col_ip.Text = MultiLanguage.GetText(MultiLanUnique.ML_LogonIPAddr);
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
        }

        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_OnlyMaster));
                return;
            }

            // Compares the picker values even when a picker's check box is cleared and it
            // therefore adds no condition.
            if (dtpStartDate.Value > dtpEndDate.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_FirstLastTime));
                return;
            }

            string condition = "";
            condition = MakeConditionQuery();
            int totRecord = 0;

            // The limits below apply only when the count call returns 0; on any other status the
            // fetch still runs with totRecord left at 0.
            byte status = SocketManager.UDBClient.dbGetRecordCount("tClientLog", condition, ref totRecord);

            if (status == 0)
            {
                if (totRecord < 1)
                {
                    toolTip.SetToolTip(lsvData, string.Format("Count: 0"));
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_NoLog));
                    return;
                }
                else if (totRecord > SystemConfig.RemoteConfig.General.SearchLstMaxCnt)
                {
                    MessageBoxEx.Show(string.Format("{0} Count: {1}", MultiLanguage.GetText(MultiLanUnique.ML_TooManyLog), totRecord));
                    return;
                }
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvData.Items.Clear();

            string strDate;
            string userName;
            // The date buffer holds the 14 digits of yyyyMMddHHmmss, and the IP buffer fits a
            // dotted IPv4 text of up to 15 characters; each 4-byte buffer receives one 32-bit
            // value read with BitConverter.
            byte[] byteDate = new byte[15];
            byte[] byteLogon = new byte[4], byteLogonID = new byte[4];
            byte[] byteType = new byte[4], byteConnType = new byte[4];
            byte[] byteResult = new byte[4], byteResultType = new byte[4], byteResultLen = new byte[4];
            byte[] byteIP = new byte[15], byteIPLen = new byte[4];

            int datacnt = 0;

            try
            {

                // Appended after any WHERE text so the newest events come first; with no dates
                // checked the text is just the ORDER BY clause.
                condition += " order by C_EventTime Desc";
                // Binds five columns, each as name, type, row buffer, buffer size, then a 4-byte
                // buffer; byteLogon is later read as the date's length and byteIPLen as the IP's
                // length.
                status = SocketManager.UDBClient.dbFetchRead("tClientLog", 5
                                                       , condition
                                                       , "C_EventTime", UDBClient.DefColType.COL_CHAR, byteDate, byteDate.Length, byteLogon
                                                       , "L_LogonID", UDBClient.DefColType.COL_LONG, byteLogonID, byteLogonID.Length, byteType
                                                       , "L_Type", UDBClient.DefColType.COL_LONG, byteConnType, byteConnType.Length, byteResult
                                                       , "L_Result", UDBClient.DefColType.COL_LONG, byteResultType, byteResultType.Length, byteResultLen
                                                       , "C_IPAddr", UDBClient.DefColType.COL_VCHAR, byteIP, byteIP.Length, byteIPLen);

                while (status == 0)
                {
                    // Each successful call overwrites the bound buffers with the next row, so
                    // values must be decoded before the next call.
                    status = SocketManager.UDBClient.dbFetchGet();

                    if (status == 0)
                    {
                        strDate = Common.GetString(byteDate, 0, BitConverter.ToInt32(byteLogon, 0));
                        // Inserts right to left so the original indices 12, 10, 8, 6 and 4 stay
                        // valid: yyyyMMddHHmmss becomes yyyy/MM/dd HH:mm:ss. A string shorter than
                        // 12 characters makes Insert throw.
                        strDate = strDate.Insert(12, ":").Insert(10, ":").Insert(8, " ").Insert(6, "/").Insert(4, "/");

                        ListViewItem lstItem = new ListViewItem(strDate);

                        int ID = BitConverter.ToInt32(byteLogonID, 0);
                        // A negative ID and 0 get fixed names; positive IDs are looked up, and an
                        // unknown user gives an empty name.
                        if (ID < 0)
                            userName = "Global Master";
                        else if (ID == 0)
                            userName = MultiLanguage.GetText(MultiLanUnique.ML_OperateMaster);
                        else
                        {
                            if (SystemConfig.UserInfo.GetUser(ID) == null)
                                userName = "";
                            else
                                userName = SystemConfig.UserInfo.GetUser(ID).Name;
                        }
                        // The ID is zero-padded to uidCipher digits, so ID 7 with uidCipher 4
                        // shows as "0007 : name".
                        strDate = string.Format("{0} : {1}", ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), userName);
                        lstItem.SubItems.Add(strDate);

                        // The same variable now holds the connection type: values 1 to 4 map to
                        // login, logout, forced logout and session end, and any other value shows
                        // "****".
                        ID = BitConverter.ToInt32(byteConnType, 0);
                        if (ID == 1)
                            strDate = MultiLanguage.GetText(MultiLanUnique.ML_Login);
                        else if (ID == 2)
                            strDate = MultiLanguage.GetText(MultiLanUnique.ML_Logout);
                        else if (ID == 3)
                            strDate = MultiLanguage.GetText(MultiLanUnique.ML_ForcedLogout);
                        else if (ID == 4)
                            strDate = MultiLanguage.GetText(MultiLanUnique.ML_SessionEnd);
                        else
                            strDate = "****";
                        lstItem.SubItems.Add(strDate);

                        ID = BitConverter.ToInt32(byteResultType, 0);
                        if (ID == 1)
                            strDate = MultiLanguage.GetText(MultiLanUnique.ML_CommSuccess);
                        else if (ID == 2)
                            strDate = MultiLanguage.GetText(MultiLanUnique.ML_CommFail);
                        else
                            strDate = "****";
                        lstItem.SubItems.Add(strDate);

                        strDate = Common.GetString(byteIP, 0, BitConverter.ToInt32(byteIPLen, 0));
                        lstItem.SubItems.Add(strDate);

                        lsvData.Items.Add(lstItem);
                        datacnt++;

                        // Shows progress against the earlier count, which is 0 if that count call
                        // failed.
                        WaitDialog.Message(Global.strProcessing, datacnt, totRecord);
                    }
                }

                // Only RSP_ERROR is reported; any other non-zero status is treated as the end of
                // the rows.
                if (status == (byte)UDBClient.DefRsp.RSP_ERROR)
                    MessageBoxEx.Show("[FR:tClientLog] Fail to get Log");
            }
            finally
            {
                // Runs even if decoding throws, so the fetch opened by dbFetchRead is always
                // ended.
                status = SocketManager.UDBClient.dbFetchEnd();
            }

            WaitDialog.Close();

            // Shows loaded rows against the counted total, for example "Count: 120/120".
            toolTip.SetToolTip(lsvData, string.Format("Count: {0}/{1}", lsvData.Items.Count, totRecord));
        }

        void onUpdateMsg(int tCount, int cCount, string msg)
        {
            WaitDialog.Message(msg, cCount, tCount);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_OnlyMaster));
                return;
            }

            if (lsvData.Items.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_NoLogLst));
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_ConfDelAllLog), MultiLanguage.GetText(MultiLanUnique.ML_Delete), MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            string condition = "";
            condition = MakeConditionQuery();
            // Deletes by the pickers' current condition, not by the rows shown; with both pickers
            // unchecked the condition is an empty string.
            byte status = SocketManager.UDBClient.dbRecordDelete("tClientLog", condition);

            WaitDialog.Close();

            if (status == 0)
            {
                lsvData.Items.Clear();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_LogDelSuccess), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                DBFunction db = new DBFunction();
                // Records the deletion in the audit log with the two picker dates joined as 16
                // digits, yyyyMMdd then yyyyMMdd, whether or not the pickers were checked.
                db.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_ADMINLOGON_AUDIT_LOG, LOG.PROC_DELETE, dtpStartDate.Value.ToString("yyyyMMdd") + dtpEndDate.Value.ToString("yyyyMMdd"), "");
            }
            else
                MessageBoxEx.Show("[D:tClientLog] Fail to delete Log");
        }

        /// <summary>
        /// Builds " where ... and ..." from the checked pickers only. The start gets seconds "00"
        /// and the end "59", so the range is inclusive at minute precision: an end of 23:59 gives
        /// &lt;= '...235959'. The comparison is on the fixed-width digit text, so text order
        /// matches time order.
        /// </summary>
        private string MakeConditionQuery()
        {
            string query;
            string condition = "";

            if (dtpStartDate.Checked == true)
            {
                if (condition == "") condition += " where";
                else condition += " and";
                query = string.Format(" C_EventTime >='{0}00'", dtpStartDate.Value.ToString("yyyyMMddHHmm"));
                condition += query;
            }

            if (dtpEndDate.Checked == true)
            {
                if (condition == "") condition += " where";
                else condition += " and";
                query = string.Format(" C_EventTime <='{0}59'", dtpEndDate.Value.ToString("yyyyMMddHHmm"));
                condition += query;
            }

            return condition;
        }
    }
}
