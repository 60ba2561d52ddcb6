/*
 * Shows the terminal state log stored in the tTerminalStateLog table and lets the user filter,
 * delete, save, and print its rows, talking to the database through SocketManager.UDBClient. The
 * search handler builds a WHERE clause from the date pickers and the two combo boxes, checks the
 * record count against the configured maximum, then fetches rows into bound byte buffers and
 * passes each to AddListControl, which formats one list row and packs class and detail into its
 * Tag. The delete handler later rebuilds a per-row condition from those displayed texts and that
 * Tag, so the row layout and the delete parsing must stay in step. InitControlText must run before
 * searching, because it fills cbbTarget, whose selection event in turn fills cbbDetail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    public partial class ucLogTerminalEvent : UserControl, IBasicStyle
    {
        public ucLogTerminalEvent()
        {
            InitializeComponent();
            // Any logged-on user whose uid is not 0 starts with delete disabled; btnDelete_Click
            // repeats the same uid test, so both places must change together.
            if (SystemConfig.LogonInfo.uid != 0)
                btnDelete.Enabled = false;


            //// Default Date
            DateTime dtStartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // The default range covers all of today, from 00:00:00 to 23:59:59, though the search
            // only reads the pickers to the minute.
            dtpStartDate.Value = dtStartDate;
            DateTime dtEndDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            dtpEndDate.Value = dtEndDate;

            // update msg handler
            lsvData.onUpdateMsg += onUpdateMsg;
        }

        #region IBasicStyle 멤버
        public void InitControlText()
        {
            // Labels, buttons, menu items and column headers are replaced with localized text,
            // overriding the designer's placeholder strings.
            lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.ID_PeriodSettings);
            lblCondition.Text = MultiLanguage.GetText(MultiLanUnique.ID_ConditionSettings);
            lblDetail.Text = MultiLanguage.GetText(MultiLanUnique.ID_DetailSettings);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.ID_Search);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.ID_Delete);
            btnPrint.Text = MultiLanguage.GetText(MultiLanUnique.ID_Print);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.ID_Save);
            this.mnuPreview.Text = MultiLanguage.GetText(MultiLanUnique.ID_Preview);
            this.mnuPageSetup.Text = MultiLanguage.GetText(MultiLanUnique.ID_PageSetup);
            this.mnuPrint.Text = MultiLanguage.GetText(MultiLanUnique.ID_Print);

            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.ID_Item);
            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.ID_Date);
            this.col_time.Text = MultiLanguage.GetText(MultiLanUnique.ID_Time);
            this.col_tid.Text = MultiLanguage.GetText(MultiLanUnique.ID_Tid);
            this.col_tname.Text = MultiLanguage.GetText(MultiLanUnique.ID_TName);
            this.col_partition.Text = MultiLanguage.GetText(MultiLanUnique.ID_PartitionName);
            this.col_account.Text = MultiLanguage.GetText(MultiLanUnique.ID_Account);
            this.col_class.Text = MultiLanguage.GetText(MultiLanUnique.ID_Class);
            this.col_event.Text = MultiLanguage.GetText(MultiLanUnique.ID_Event);
            this.col_qualifier.Text = MultiLanguage.GetText(MultiLanUnique.ID_Qualifier);
            this.col_targetid.Text = MultiLanguage.GetText(MultiLanUnique.ID_Check);
            this.col_remark.Text = MultiLanguage.GetText(MultiLanUnique.ID_Property);

            // Selecting index 0 below raises cbbTarget_SelectedIndexChanged, which resets
            // cbbDetail to a single disabled All entry; that handler compares against these same
            // localized strings, so the two lists of texts must match.
            this.cbbTarget.Items.Clear();
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Access));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Auth));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Alarm));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_System));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_TerminalConnect));
            this.cbbTarget.SelectedIndex = 0;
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

        #region Event
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Searching needs the TerminalMgr right; the date check below also runs when a picker
            // is unchecked, because it compares Value and ignores Checked.
            if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_NoAuth), MultiLanguage.GetText(MultiLanUnique.ID_Info));
                return;
            }

            if (dtpStartDate.Value > dtpEndDate.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_CheckTime));
                return;
            }

            string strSql = "";
            string strTemp = "";

            // Each clause starts the string with " where" when it is the first one and adds " and"
            // otherwise; the start clause is always first, so it never needs the " and" branch.
            if (dtpStartDate.Checked == true)
            {
                if (strSql == "")
                    strSql += " where";
                // C_EventTime is compared as a 14-character yyyyMMddHHmmss string, so the minute
                // from the picker gets a seconds suffix; for a start of 09:30 the bound ends in
                // "093000", and because the test is a strict greater-than, a row stamped exactly
                // 09:30:00 is left out.
                strTemp = string.Format(" C_EventTime > '{0}00' ", dtpStartDate.Value.ToString("yyyyMMddHHmm"));
                strSql += strTemp;
            }

            if (dtpEndDate.Checked == true)
            {
                if (strSql == "")
                    strSql += " where";
                else
                    strSql += " and";
                // The end bound is widened to second 59 and uses <=, so an end of 23:59 takes in
                // rows up to "235959".
                strTemp = string.Format(" C_EventTime <= '{0}59' ", dtpEndDate.Value.ToString("yyyyMMddHHmm"));
                strSql += strTemp;
            }

            int nClass = 0;

            int nDetail = 0;

            MapFunc mFunc = new MapFunc();
            // The combo texts, not their indexes, are mapped to numeric class and detail codes; a
            // code of 0 from the mapping means no filter for that field.
            mFunc.GetMapEventCode(cbbTarget.Text, cbbDetail.Text, ref nClass, ref nDetail);
            if (nClass != 0)
            {
                if (strSql == "")
                    strSql += " where";
                else
                    strSql += " and";
                strTemp = string.Format(" L_Class = {0}", nClass);
                strSql += strTemp;
            }
            if (nDetail != 0)
            {
                if (strSql == "")
                    strSql += " where";
                else
                    strSql += " and";
                strTemp = string.Format(" L_Detail = {0}", nDetail);
                strSql += strTemp;
            }


            int nCount = 0;
            // The count is taken with the same condition before any rows are fetched; if the count
            // request itself does not return RSP_OK, both checks are skipped and the fetch below
            // still runs.
            byte bResult = SocketManager.UDBClient.dbGetRecordCount("tTerminalStateLog", strSql, ref nCount);
            if (bResult == (byte)UDBClient.DefRsp.RSP_OK)
            {
                // An empty result clears the old rows and sets the tooltip to 0, so the list never
                // keeps stale data from a previous search.
                if (nCount < 1)
                {
                    lsvData.Items.Clear();
                    toolTip.SetToolTip(lsvData, string.Format("Count: 0"));
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_NoInformation));
                    return;
                }
                // Over the configured maximum the search stops and leaves the current list
                // untouched; the fetch loop below also stops at that same maximum.
                if (nCount > SystemConfig.RemoteConfig.General.SearchLstMaxCnt)
                {
                    MessageBoxEx.Show(string.Format("{0} Count: {1}", MultiLanguage.GetText(MultiLanUnique.ID_ExceedsItems), nCount));
                    return;
                }                    
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            lsvData.Items.Clear();
            // Newest events come first; the delete handler walks the list by index and does not
            // depend on this order.
            strSql += " order by C_EventTime desc";

            int nItem = 0;
            // These buffers are bound to columns once and refilled by every dbFetchGet; d_Date
            // holds 15 bytes for the 14-character time stamp, and l_eventinfo holds up to 16 bytes
            // of event text.
            byte[] d_Date = new byte[15];
            byte[] l_eventinfo = new byte[16];
            byte[] l_TID = new byte[4];
            byte[] l_UID = new byte[4];
            byte[] l_Class = new byte[4];
            byte[] l_Detail = new byte[4];
            byte[] l_SNum = new byte[4];
            byte[] l_Account = new byte[4];
            byte[] l_TargetID = new byte[4];
            byte[] l_Partition = new byte[4];
            byte[] l_Qualifier = new byte[4];

            // Each p_ret buffer receives the byte length returned for its column; the date and
            // event-info lengths are read back to cut the strings, while L_Account, L_TargetID,
            // L_Partition and L_Qualifier all share p_ret and their lengths are never read.
            byte[] p_retDate = new byte[4];
            byte[] p_retEventInfo = new byte[4];
            byte[] p_retTID = new byte[4];
            byte[] p_retUID = new byte[4];
            byte[] p_retClass = new byte[4];
            byte[] p_retDetail = new byte[4];
            byte[] p_retSNum = new byte[4];
            byte[] p_ret = new byte[4];
            string strClass = "";
            string strEvent = "";

            try
            {
                // The 11 passed as the second argument matches the eleven column groups that
                // follow, each given as name, type, target buffer, buffer size and length buffer.
                bResult = SocketManager.UDBClient.dbFetchRead("tTerminalStateLog", 11, strSql,
                    "C_EventTime", UDBClient.DefColType.COL_CHAR, d_Date, d_Date.Length, p_retDate,
                    "L_TID", UDBClient.DefColType.COL_LONG, l_TID, l_TID.Length, p_retTID,
                    "L_UID", UDBClient.DefColType.COL_LONG, l_UID, l_UID.Length, p_retUID,
                    "L_Class", UDBClient.DefColType.COL_LONG, l_Class, l_Class.Length, p_retClass,
                    "L_Detail", UDBClient.DefColType.COL_LONG, l_Detail, l_Detail.Length, p_retDetail,
                    "L_SensorNo", UDBClient.DefColType.COL_LONG, l_SNum, l_SNum.Length, p_retSNum,
                    "L_Account", UDBClient.DefColType.COL_LONG, l_Account, l_Account.Length, p_ret,
                    "L_TargetID", UDBClient.DefColType.COL_LONG, l_TargetID, l_TargetID.Length, p_ret,
                    "L_Partition", UDBClient.DefColType.COL_LONG, l_Partition, l_Partition.Length, p_ret,
                    "L_Qualifier", UDBClient.DefColType.COL_LONG, l_Qualifier, l_Qualifier.Length, p_ret,
                    "C_EventInfo", UDBClient.DefColType.COL_VCHAR, l_eventinfo, l_eventinfo.Length, p_retEventInfo);
                // Rows are pulled one at a time until the client reports something other than
                // RSP_OK or the maximum count is reached.
                while (bResult == (byte)UDBClient.DefRsp.RSP_OK && nItem < SystemConfig.RemoteConfig.General.SearchLstMaxCnt)
                {
                    bResult = SocketManager.UDBClient.dbFetchGet();
                    if (bResult == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        // The numeric columns are decoded with BitConverter, so they follow the
                        // machine's byte order.
                        string date = Common.GetString(d_Date, 0, BitConverter.ToInt32(p_retDate, 0));
                        string virtualInfo = Common.GetString(l_eventinfo, 0, BitConverter.ToInt32(p_retEventInfo, 0));
                        int tid = BitConverter.ToInt32(l_TID, 0);
                        int uid = BitConverter.ToInt32(l_UID, 0);
                        int nclass = BitConverter.ToInt32(l_Class, 0);
                        int detail = BitConverter.ToInt32(l_Detail, 0);
                        int nSNum = BitConverter.ToInt32(l_SNum, 0);
                        int nAccount = BitConverter.ToInt32(l_Account, 0);
                        int nTargetID = BitConverter.ToInt32(l_TargetID, 0);
                        int nPartition = BitConverter.ToInt32(l_Partition, 0);
                        int nQualifier = BitConverter.ToInt32(l_Qualifier, 0);
                        try
                        {
                            // strClass and strEvent are reused across rows and filled by the
                            // mapping inside AddListControl; any exception while building a row is
                            // swallowed so one bad row does not end the fetch.
                            AddListControl(mFunc, l_eventinfo, p_retEventInfo, ref strClass, ref strEvent,
                                date, tid, uid, nclass, detail, nAccount, nTargetID, nPartition, nQualifier);
                        }
                        catch { }
                        // nItem counts fetched rows, not added ones, so rows skipped for an
                        // unknown terminal still advance the progress and the maximum.
                        nItem++;

                        WaitDialog.Message(Global.strProcessing, nItem, nCount);
                    }
                }
                // Only RSP_ERROR is reported; any other non-OK result simply ends the loop as the
                // end of the data.
                if (bResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    MessageBoxEx.Show("[FR:tTerminalStateLog] Fail to get event log.!!!");
                }
            }
            finally
            {
                // The finally block always ends the fetch, closes the wait dialog and shows the
                // number of rows actually listed, even when an exception leaves the try block
                // early.
                SocketManager.UDBClient.dbFetchEnd();
                WaitDialog.Close();
                toolTip.SetToolTip(lsvData, string.Format("Count: {0}", lsvData.Items.Count));
            }
        }

        /// <summary>
        /// d_EventInfo gets the raw event-info bytes and l_eventinfo gets the four-byte length
        /// returned for them, as the caller passes them; the other numbers are the decoded column
        /// values of one row.
        /// </summary>
        private void AddListControl(MapFunc mFunc,byte[] d_EventInfo, byte[] l_eventinfo,
            ref string strClass, ref string strEvent, string strTime, int nTid, 
            int nUid, int nClass, int nDetail, int nAccount, int nTargetID, int nPartition, int nQualifier)
        {
            // Rows whose TID has no terminal in SystemConfig.TerminalInfo are dropped without a
            // message.
            Terminal tmnl = SystemConfig.TerminalInfo.GetTerminal(nTid);
            if (tmnl == null)
                return;

            // The item is created with no text, so SubItems[0] is the check column and the values
            // added next land at indexes 1 to 11, matching the twelve column headers;
            // btnDelete_Click reads indexes 1, 2 and 3 by position.
            ListViewItem item = new ListViewItem();
            // From a yyyyMMddHHmmss stamp, removing six characters at 8 leaves yyyyMMdd, and
            // inserting at 6 then at 4 gives yyyy/MM/dd.
            string strDateTemp = strTime.Remove(8, 6).Insert(6, "/").Insert(4, "/");
            item.SubItems.Add(strDateTemp);

            // Removing the first eight characters leaves HHmmss; the inserts at 2 and then at 5
            // turn "093015" into "09:30:15".
            strDateTemp = strTime.Remove(0, 8).Insert(2, ":").Insert(5, ":");
            item.SubItems.Add(strDateTemp);

            // The TID is zero-padded to tidCipher digits, so 12 with a cipher of 4 shows as
            // "0012"; the delete handler parses it back with Convert.ToInt32, which accepts the
            // leading zeros.
            item.SubItems.Add(nTid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
            item.SubItems.Add(tmnl.Name);

            // A partition of 0 or less is shown as an empty cell.
            if (nPartition <= 0)
                strDateTemp = "";
            else
                strDateTemp = string.Format("{0}", nPartition);
            item.SubItems.Add(strDateTemp);

            // An account above 0 is padded to at least four digits, so 7 shows as "0007".
            if (nAccount <= 0)
                strDateTemp = "";
            else
                strDateTemp = string.Format("{0:d4}", nAccount);
            item.SubItems.Add(strDateTemp);

            mFunc.GetMapEventString(nClass, nDetail, ref strClass, ref strEvent, d_EventInfo, BitConverter.ToInt32(l_eventinfo,0));
            item.SubItems.Add(strClass);
            item.SubItems.Add(strEvent);

            // The qualifier column only shows text for LOG.Work and LOG.UnWork and stays empty for
            // any other value.
            if (nQualifier == (int)LOG.Work)
                strDateTemp = MultiLanguage.GetText(MultiLanUnique.ID_Work);
            else if (nQualifier == (int)LOG.UnWork)
                strDateTemp = MultiLanguage.GetText(MultiLanUnique.ID_UnWork);
            else
                strDateTemp = "";
            item.SubItems.Add(strDateTemp);

            // A negative target ID gives an empty cell, while 0 is still shown as "0".
            if (nTargetID < 0)
                strDateTemp = "";
            else
                strDateTemp = string.Format("{0}", nTargetID);
            item.SubItems.Add(strDateTemp);
            #region // item add
            // Access-control rows and system-trouble rows with the RFID-register detail show the
            // user ID padded to uidCipher digits; every other row shows the event-info text cut to
            // its returned length.
            if ((nClass == Global.ALARM_CLASS_ACCESS_CONTROL) ||
                ((nClass == Global.ALARM_CLASS_SYSTEM_TROUBLE) && (nDetail == (int)TDSLogEnum.SYSTEM_CATEGORY_RFID_REGIST)))
                strDateTemp = nUid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
            else
                strDateTemp = Common.GetString(d_EventInfo, 0, BitConverter.ToInt32(l_eventinfo,0));

            item.SubItems.Add(strDateTemp);

            // The Tag packs the detail into the low word and the class into the high word, which
            // btnDelete_Click reads back with LOWORD and HIWORD to rebuild the row's delete
            // condition.
            item.Tag = Common.MAKELONG((ushort)nDetail, (ushort)nClass);            

            lsvData.Items.Add(item);

            #endregion
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only uid 0 may delete; the constructor disables the button for everyone else, and
            // this check repeats that rule here.
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_NoAuth));
                return;
            }

            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_NoSelected));
                return;
            }

            bool flag = false;
            int wItemIndex = 0;
            // This loop counts the same checked rows that CheckedItems already holds, so after the
            // check above, flag is true whenever there is a list to count.
            for (int i = 0; i < lsvData.Items.Count; i++)
            {
                if (lsvData.Items[i].Checked == true)
                {
                    flag = true;
                    wItemIndex++;
                }
            }

            string msg;
            if (flag == true)
            {
                msg = string.Format("[{0} {1}] {2}", wItemIndex,
                    MultiLanguage.GetText(MultiLanUnique.ID_Items),
                    MultiLanguage.GetText(MultiLanUnique.ID_Delete));
                if (MessageBoxEx.Show(msg, "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_SelectDeleteItem));
                return;
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            string strSql;
            int total = lsvData.CheckedItems.Count;

            // When every listed row is checked, the table is cleared with an empty condition,
            // which removes all rows in tTerminalStateLog, not only those matching the current
            // search.
            if (lsvData.Items.Count == lsvData.CheckedItems.Count)
            {
                if (SocketManager.UDBClient.dbRecordDelete("tTerminalStateLog", "") == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    lsvData.Items.Clear();
                }
                else
                {
                    MessageBoxEx.Show("[D:tTerminalStateLog] Fail to delete event log.!!!");
                }
            }
            else
            {
                string stime = "";
                int dwTID;
                int SubSession;
                int wType, wEvent;
                int dwItemIndex = 0;
                // The loop runs from the last index down so that RemoveAt does not shift rows that
                // have not been visited yet.
                for (int lstIndex = lsvData.Items.Count - 1; lstIndex >= 0; lstIndex--)
                {
                    if (lsvData.Items[lstIndex].Checked == true)
                    {
                        msg = lsvData.Items[lstIndex].SubItems[1].Text;
                        // Stripping the separators from the shown date and time rebuilds the
                        // 14-character C_EventTime key; for example, a row showing 09:30:15 gives
                        // a key ending in "093015".
                        stime = string.Format("{0}{1}",
                            lsvData.Items[lstIndex].SubItems[1].Text.Replace("/", "").Replace(" ", ""),
                            lsvData.Items[lstIndex].SubItems[2].Text.Replace(":", "").Replace(" ", ""));
                        dwTID = Convert.ToInt32(lsvData.Items[lstIndex].SubItems[3].Text);

                        SubSession = (int)lsvData.Items[lstIndex].Tag;
                        wType = Common.HIWORD(SubSession);
                        wEvent = Common.LOWORD(SubSession);
                        // Each row is matched by event time, TID, class and detail; several stored
                        // rows that share all four values are deleted together.
                        strSql = string.Format("where C_EventTime = '{0}' and L_TID = {1} and L_Class = {2} and L_Detail = {3}",
                            stime, dwTID, wType, wEvent);

                        if (SocketManager.UDBClient.dbRecordDelete("tTerminalStateLog", strSql) != (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            MessageBoxEx.Show("[D:tTerminalStateLog] Fail to delete event log.!!!");
                        }
                        // The row is removed from the list even when its delete fails, after the
                        // failure message has been shown.
                        lsvData.Items.RemoveAt(lstIndex);

                        dwItemIndex++;
                        WaitDialog.Message(Global.strProcessing, dwItemIndex, total);
                    }
                }
            }
            WaitDialog.Close();
            DBFunction df = new DBFunction();
            // The audit entry records the picker range as two yyyyMMdd strings joined into 16
            // characters, whatever rows were actually deleted.
            df.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_LOG, LOG.DETAIL_TERMINAL_EVENT_LOG, LOG.PROC_DELETE,
                (dtpStartDate.Value.ToString("yyyyMMdd") + dtpEndDate.Value.ToString("yyyyMMdd")), "");
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_DeleteFinish));
        }

        /// <summary>
        /// ListViewEx reports progress with the total first and the current count second;
        /// WaitDialog.Message takes current before total, so the order is swapped here.
        /// </summary>
        private void onUpdateMsg(int tCount, int cCount, string msg)
        {
            WaitDialog.Message(msg, cCount, tCount);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving requires at least one checked row.
            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_NoSelected));
                return;
            }

            // create a SaveFileDialog to request a path and file name to save to.
            SaveFileDialog saveFile1 = new SaveFileDialog();
            saveFile1.InitialDirectory = @"C:\";
            saveFile1.Filter = "CSV Files (*.csv) |*.csv";
            // The suggested file name carries the current day as yyyyMMdd.
            saveFile1.FileName = string.Format("TerminalEventLog_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            saveFile1.FilterIndex = 1;
            saveFile1.RestoreDirectory = true;

            // If the file name is not an empty string open it for saving.
            if (saveFile1.ShowDialog(this) == DialogResult.OK)
            {
                WaitDialog.Show(true);
                WaitDialog.Message(Global.strProcessing);

                // The check only looks at the last three characters, so a name ending in "csv"
                // without a dot still passes.
                if (saveFile1.FileName.EndsWith("csv") == false)
                {
                    WaitDialog.Close();
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_FileNameCSV));
                    return;
                }
                if (lsvData.SaveTextFile(saveFile1.FileName, 1) == true)
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_SaveOK), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                WaitDialog.Close();
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ID_NoSelected));
                return;
            }
            // The print menu opens at the button's own top-left corner, since an empty Point is
            // relative to btnPrint.
            ctmPrint.Show(btnPrint, new Point());
        }

        private void mnuPreview_Click(object sender, EventArgs e)
        {
            // Preview and Print hand the localized event-log title to the list view, which draws
            // its own rows.
            this.lsvData.Preview(MultiLanguage.GetText(MultiLanUnique.ID_EventLog));
        }

        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            this.lsvData.PageSetup();
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            this.lsvData.Print(MultiLanguage.GetText(MultiLanUnique.ID_EventLog));
        }

        /// <summary>
        /// The detail choices depend on the target category, and All in either box maps to no
        /// filter in the search; with target All the detail box is locked to All.
        /// </summary>
        private void cbbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.ID_All))
            {
                cbbDetail.Items.Clear();
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
                cbbDetail.SelectedIndex = 0;
                cbbDetail.Enabled = false;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.ID_Access))
            {
                // The search handler passes cbbTarget.Text and cbbDetail.Text to
                // MapFunc.GetMapEventCode rather than indexes, so any change to these entries
                // changes which codes get queried.
                cbbDetail.Items.Clear();
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Pass));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Fail));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Tamper));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_DeviceFail));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Condition));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_DoorLeftOpen));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Duress));
                cbbDetail.SelectedIndex = 0;
                cbbDetail.Enabled = true;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.ID_Auth))
            {
                cbbDetail.Items.Clear();
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Fans));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Iris));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_FPCard));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Card));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Pass));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Pin));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_IrisFans));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_FaceFansCard));

                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_FacePinCard));
                // Every branch resets the detail to its first entry, All, so a category change
                // never keeps a detail chosen for another category.
                cbbDetail.SelectedIndex = 0;
                cbbDetail.Enabled = true;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.ID_Alarm))
            {
                cbbDetail.Items.Clear();
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_InputAlarm));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_OutputControl));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_TamperAlarm));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_PowerOn));
                cbbDetail.SelectedIndex = 0;
                cbbDetail.Enabled = true;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.ID_System))
            {
                cbbDetail.Items.Clear();
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_LoadData));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Formatting));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_SoftwareUpdate));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_CloseApplication));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Upgrade));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_WriteRFCard));
                cbbDetail.SelectedIndex = 0;
                cbbDetail.Enabled = true;
            }
            else if (cbbTarget.Text == MultiLanguage.GetText(MultiLanUnique.ID_TerminalConnect))
            {
                cbbDetail.Items.Clear();
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_All));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Connect));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Disconnect));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Reset));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_Reboot));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_TimeSync));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.ID_DBVersionControl));
                cbbDetail.SelectedIndex = 0;
                cbbDetail.Enabled = true;
            }
        }
        #endregion
    }
}
