/*
 * Shows the audit records kept in tAuditTerminal and lets the user search or delete them by an
 * optional time range. MakeConditionQuery turns the checked date pickers into a where clause.
 * btnSearch_Click first counts the matching records through SocketManager.UDBClient, then fetches
 * them row by row into lsvData and turns each row's type code into a localized label.
 * btnDelete_Click sends the same clause to delete records and, on success, writes an entry to the
 * server audit log. btnUploadLogToTerminal_Click opens SyncTerminalFm to receive the log from the
 * devices, and InitControlText sets every caption from MultiLanguage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    public class ucLogAuditTerminal : UserControl, IBasicStyle
    {
        /// <summary>
        /// Owns toolTip, which InitializeComponent creates with this container, so Dispose releases
        /// it along with the container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader col_date;
        private System.Windows.Forms.ColumnHeader col_adminName;
        private System.Windows.Forms.ColumnHeader col_tID;
        /// <summary>
        /// Start of the range, edited to the minute. Its check box decides whether
        /// MakeConditionQuery adds a lower bound.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.ColumnHeader col_adminID;
        /// <summary>
        /// Results grid. Its seven columns take date, device ID, admin ID, admin name, type label,
        /// user ID and user name in that order, so col_content shows the type label.
        /// </summary>
        private dravalix.controls.ListViewEx lsvData;
        private System.Windows.Forms.ColumnHeader col_content;
        private System.Windows.Forms.ColumnHeader col_userID;
        private System.Windows.Forms.ColumnHeader col_userName;
        private System.Windows.Forms.Label lblFromTo;
        private System.Windows.Forms.Label lblPeriod;
        /// <summary>
        /// End of the range. Its check box decides whether MakeConditionQuery adds an upper bound.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        /// <summary>
        /// After a search it shows the listed row count on lsvData, as in "Count: 0".
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private dravalix.controls.ColorButton btnSearch;
        private dravalix.controls.ColorButton btnDelete;
        private dravalix.controls.ColorButton btnUploadLogToTerminal;

        public ucLogAuditTerminal()
        {
            InitializeComponent();

            // Only the administrator with uid 0 may delete; btnDelete_Click checks this again.
            if (SystemConfig.LogonInfo.uid != 0)
                this.btnDelete.Enabled = false;


            // The default range is all of today, from 00:00:00 to 23:59:59.
            DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            // The seconds set here are ignored, because MakeConditionQuery formats the value only
            // down to the minute.
            dtpStartDate.Value = startDate;

            DateTime endDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
            // The picker shows 23:59. The query drops these seconds and appends 59 itself.
            dtpEndDate.Value = endDate;

            // The list view reports its own progress through this event, and onUpdateMsg forwards
            // it to the wait dialog.
            lsvData.onUpdateMsg += new ListViewEx.UpdateMsgDelegate(onUpdateMsg);
        }

        #region IBasicStyle 메서드

        /// <summary>
        /// Replaces the captions set in InitializeComponent with localized text. col_userID and
        /// col_userName get no caption in the designer, so they stay blank until this runs.
        /// </summary>
        public void InitControlText()
        {
            lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Period);
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Select);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Delete);
            this.btnUploadLogToTerminal.Text = MultiLanguage.GetText(MultiLanUnique.MLU_ReceiveDeviceLog);
            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.MLU_SpecificDay);
            this.col_tID.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DeviceID);
            this.col_adminID.Text = MultiLanguage.GetText(MultiLanUnique.MLU_AdminID);
            this.col_adminName.Text = MultiLanguage.GetText(MultiLanUnique.MLU_AdminName);
            this.col_content.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Content);
            this.col_userID.Text = MultiLanguage.GetText(MultiLanUnique.MLU_ID);
            this.col_userName.Text = MultiLanguage.GetText(MultiLanUnique.MLU_Name);
        }
        /// <summary>
        /// Empty, so the font passed in is applied to no control here.
        /// </summary>
        public void InitFont(Font font)
        {
        }
        /// <summary>
        /// Empty: nothing is loaded until the search button is pressed.
        /// </summary>
        public void InitData()
        {
        }
        /// <summary>
        /// Does nothing. The components container is released in Dispose instead.
        /// </summary>
        public void Destroy()
        {
        }

        #endregion

        /// <summary>
        /// Needs the TerminalMgr right. It then checks the range, counts the matching records and
        /// only then fetches them.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.TerminalMgr)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_No_permission), MultiLanguage.GetText(MultiLanUnique.MLU_Search));
                return;
            }

            // Compares the picker values even when a picker's check box is cleared.
            if (this.dtpStartDate.Value > this.dtpEndDate.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_WrongInfo_again));
                return;
            }

            try
            {
                string strQuery = "";
                // The same clause goes to the count and to the fetch, and nCount also serves as
                // the progress total below.
                strQuery = MakeConditionQuery();

                int nCount = 0;
                // Returns a status byte and writes the number of matching records into nCount
                // through ref.
                byte btResult = SocketManager.UDBClient.dbGetRecordCount("tAuditTerminal", strQuery, ref nCount);

                if (btResult == (int)UDBClient.DefRsp.RSP_OK)
                {
                    // The count is checked before any row is read. An empty or oversized result
                    // stops here, and the list keeps the rows from the previous search.
                    if (nCount < 1)
                    {
                        // Resets the tool tip so it no longer shows the previous count, while the
                        // old rows stay in the list.
                        toolTip.SetToolTip(this.lsvData, string.Format("Count: 0"));
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_no_search_result));
                        return;
                    }
                    else if (nCount > SystemConfig.RemoteConfig.General.SearchLstMaxCnt)
                    {
                        // The limit comes from the remote configuration. For example, with
                        // SearchLstMaxCnt set to 1000, a count of 1001 shows the total and fetches
                        // nothing.
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_TotalCount) + " Count: " + nCount);
                        return;
                    }
                }

                this.lsvData.Items.Clear();

                // Shown here and closed in the finally below. Each added row updates it through
                // WaitDialog.Message.
                WaitDialog.Show(true);

                string strData;
                // Holds the 14-digit event time with a byte to spare. The length actually used
                // comes back in bTo.
                byte[] bResult = new byte[15];

                byte[] bTo = new byte[4];
                byte[] bDBLength = new byte[4];
                // bLength and bContentLength receive the byte lengths of the two variable-length
                // names, so only the filled part of each 31-byte buffer becomes text.
                byte[] bLength = new byte[4];
                byte[] bContentLength = new byte[4];

                // Four-byte buffers for the COL_LONG columns. BitConverter.ToInt32 reads them back
                // in the machine's byte order.
                byte[] tID = new byte[4];
                byte[] adminID = new byte[4];
                byte[] typeID = new byte[4];
                byte[] userID = new byte[4];

                // Receive buffers of 31 bytes. adminName takes C_AdminName, and content takes the
                // C_UserName column.
                byte[] adminName = new byte[31];
                byte[] content = new byte[31];

                // Counts the rows actually added and drives the progress shown against nCount.
                int nRealCount = 0;

                try
                {
                    // The 7 must match the number of column entries. Each entry is the column
                    // name, its type, a receive buffer, that buffer's size and a buffer that
                    // receives the value's length. The integer columns share bDBLength because
                    // their length is never read. Every fetched row lands in these same buffers,
                    // so each row must be read out before the next dbFetchGet.
                    btResult = SocketManager.UDBClient.dbFetchRead("tAuditTerminal", 7, strQuery, new object[]
                            {
                                "C_EventTime", UDBClient.DefColType.COL_CHAR, bResult, bResult.Length, bTo
                                , "L_TID", UDBClient.DefColType.COL_LONG, tID, tID.Length, bDBLength
                                , "L_AdminID", UDBClient.DefColType.COL_LONG, adminID, adminID.Length, bDBLength
                                , "C_AdminName", UDBClient.DefColType.COL_VCHAR, adminName, adminName.Length, bLength
                                , "L_Type", UDBClient.DefColType.COL_LONG, typeID, typeID.Length, bDBLength
                                , "L_UserID", UDBClient.DefColType.COL_LONG, userID, userID.Length, bDBLength
                                , "C_UserName", UDBClient.DefColType.COL_VCHAR, content, content.Length, bContentLength
                            });

                    // Each dbFetchGet fills the bound buffers with one row. The loop stops at the
                    // first non-success code, and only RS_OPERATION_FAILURE is reported.
                    while (btResult == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        btResult = SocketManager.UDBClient.dbFetchGet();

                        if (btResult == (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            // Only the first bTo bytes are decoded, so the spare bytes of the
                            // 15-byte buffer are left out.
                            strData = Common.GetString(bResult, 0, BitConverter.ToInt32(bTo, 0));

                            int nTID = BitConverter.ToInt32(tID, 0);
                            int nAdminID = BitConverter.ToInt32(adminID, 0);
                            string strAdminName = Common.GetString(adminName, 0, BitConverter.ToInt32(bLength, 0));
                            int nTypeID = BitConverter.ToInt32(typeID, 0);
                            int otherID = BitConverter.ToInt32(userID, 0);
                            string otherName = Common.GetString(content, 0, BitConverter.ToInt32(bContentLength, 0));

                            // The stored time is 14 digits, yyyyMMddHHmmss, and is shown as
                            // yyyy/MM/dd HH:mm:ss. The inserts run from the rightmost position
                            // leftward so each index still points into digits that have not moved
                            // yet.
                            string strTemp;
                            // 날짜
                            strTemp = strData.Insert(12, ":").Insert(10, ":").Insert(8, " ").Insert(6, "/").Insert(4, "/");
                            // The formatted time becomes the item's own text and so fills the
                            // first column, col_date.
                            ListViewItem lvi = new ListViewItem(strTemp);

                            //단말기ID
                            lvi.SubItems.Add(nTID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));

                            // 관리자ID
                            if (nAdminID > 0)
                            {
                                // PadLeft without a character pads with spaces, unlike the device
                                // ID. Admin IDs of zero or below are masked.
                                strTemp = nAdminID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher);
                            }
                            else
                            {
                                strTemp = "****";
                            }
                            // For example, with uidCipher set to 6, admin 42 shows as four spaces
                            // followed by 42.
                            lvi.SubItems.Add(strTemp);

                            // 관리자
                            lvi.SubItems.Add(strAdminName);

                            // 타입
                            switch (nTypeID)
                            {
                                // A type not listed here adds no sub-item, so the user ID and name
                                // that follow land one column further left.
                                case (int)DefBlackWhiteList.TYPE_BLACKLIST:
                                    // The codes come from DefBlackWhiteList, DefTerminal,
                                    // DefTemplate and DefCard cast to int. C# rejects duplicate
                                    // case values, so these codes must stay distinct.
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_BlackListRegistration));
                                    break;
                                case (int)DefBlackWhiteList.TYPE_WHITELIST:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_WhiteListRegistration));
                                    break;
                                case (int)DefTerminal.TYPE_DEVICE:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_DeviceRegistration));
                                    break;
                                case (int)DefTemplate.TYPE_INFOUSER:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_InfoUesrRegist));
                                    break;
                                case (int)DefTemplate.TYPE_FINGERPRINT:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_FingerInfoRegist));
                                    break;
                                case (int)DefTemplate.TYPE_WI:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_WorkingInfoRegist));
                                    break;
                                case (int)DefTemplate.TYPE_INFOCOMPANY:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_InfoCompanyRegist));
                                    break;
                                case (int)DefCard.TYPE_CARD:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.MLU_CardRegistration));
                                    break;
                                case (int)DefTemplate.TYPE_LOGO:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_CompanyLogoRegist));
                                    break;
                                case (int)DefTemplate.TYPE_AD:
                                    lvi.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.SYS_AdvertisementRegist));
                                    break;
                            }

                            // 로그인ID
                            if (otherID >= 0)
                            {
                                // Unlike the admin ID, an ID of zero is shown here; only negative
                                // IDs are masked.
                                strTemp = otherID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher);
                            }
                            else
                            {
                                strTemp = "****";
                            }
                            // This lands in col_userID only when the type matched one of the cases
                            // above.
                            lvi.SubItems.Add(strTemp);

                            // 사용자 이름
                            lvi.SubItems.Add(otherName);

                            this.lsvData.Items.Add(lvi);

                            nRealCount++;
                            // Reports rows added against the counted total. For example, the third
                            // row of 120 reports 3 and 120.
                            WaitDialog.Message(Global.strProcessing, nRealCount, nCount);
                        }
                    }

                    // Only RSP_ERROR shows a message here. Any other code besides RSP_OK just ends
                    // the loop.
                    if (btResult == (byte)UDBClient.DefRsp.RSP_ERROR)
                    {
                        MessageBoxEx.Show("[FR:tAuditTerminal] Fail to get Log");
                    }
                }
                finally
                {
                    // Runs even when the fetch fails or throws, so the fetch is always ended and
                    // the wait dialog is closed.
                    btResult = SocketManager.UDBClient.dbFetchEnd();

                    // Closed after dbFetchEnd. The tool tip then reports the rows actually listed,
                    // which can be fewer than nCount when the loop stops early.
                    WaitDialog.Close();
                    toolTip.SetToolTip(this.lsvData, string.Format("Count: {0}", this.lsvData.Items.Count));
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from building the clause, the count and the fetch. By this
                // point the finally above has already ended the fetch and closed the wait dialog
                // if it was shown.
                MessageBoxEx.Show("[FR:tAuditTerminal] " + ex.Message);
            }
        }

        /// <summary>
        /// Relays progress from the list view to the wait dialog. The total and current counts
        /// arrive in the opposite order to the one WaitDialog.Message takes.
        /// </summary>
        private void onUpdateMsg(int tCount, int cCount, string msg)
        {
            WaitDialog.Message(msg, cCount, tCount);
        }

        /// <summary>
        /// Needs uid 0, at least one listed row and a confirmation. It then deletes by the picker
        /// range and records the deletion in the server audit log.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.uid != 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_No_permission));
                return;
            }

            // 데이터 카운트
            if (this.lsvData.Items.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_NodataRemove));
                return;
            }

            // 삭제하시겠습니까?
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_wanna_remove), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            WaitDialog.Show(true);

            string strQuery = "";
            // The rows deleted are chosen by the pickers' current values, not by the rows on
            // screen.
            strQuery = MakeConditionQuery();

            // No count is taken first, so the number of records removed is never shown.
            byte btResult = SocketManager.UDBClient.dbRecordDelete("tAuditTerminal", strQuery);

            WaitDialog.Close();

            if (btResult == (byte)UDBClient.DefRsp.RSP_OK)
            {
                // Cleared because its rows may no longer exist in the table.
                this.lsvData.Items.Clear();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_Terminal_Log_delF));

                DBFunction dbF = new DBFunction();
                // The detail field is the start and end days joined as yyyyMMddyyyyMMdd, 16
                // digits.
                dbF.DBSaveAuditServerLog(
                    SystemConfig.LogonInfo.uid,
                    LOG.SECTION_LOG,  //로그인
                    LOG.DETAIL_TERMINAL_AUDIT_LOG,  //%단말기 기록
                    LOG.PROC_DELETE,   //일괄 삭제
                    dtpStartDate.Value.ToString("yyyyMMdd") + dtpEndDate.Value.ToString("yyyyMMdd"),
                    "");
                return;
            }
            // Reached when dbRecordDelete returns anything but RSP_OK, and the list then stays as
            // it was.
            MessageBoxEx.Show("[D:tAuditTerminal] Fail to delete AuditServer");
        }

        /// <summary>
        /// Builds the where clause shared by search and delete. Only checked pickers add a bound.
        /// The pickers stop at minutes, so the start gets "00" seconds and the end gets "59". For
        /// example, an end of 23:59 becomes ...235959, which includes the whole last minute. The
        /// bounds compare as fixed-width digit strings.
        /// </summary>
        private string MakeConditionQuery()
        {
            // Stays empty when neither picker is checked, and callers pass that empty clause on
            // unchanged.
            string strQuery = "";
            string strTemp = "";

            if (dtpStartDate.Checked)
            {
                strTemp = string.Format(" C_EventTime >= '{0}00'", dtpStartDate.Value.ToString("yyyyMMddHHmm"));
                // The first bound opens the clause with "where". strTemp already starts with a
                // space, so the two join as "where C_EventTime...".
                if (strQuery.Equals(""))
                    strQuery += "where";
                strQuery += strTemp;
            }

            if (dtpEndDate.Checked)
            {
                strTemp = string.Format(" C_EventTime <= '{0}59'", dtpEndDate.Value.ToString("yyyyMMddHHmm"));
                // With both pickers checked, the result reads where C_EventTime >= '...00' and
                // C_EventTime <= '...59', with two spaces after "and" because strTemp starts with
                // one.
                if (strQuery.Equals(""))
                    strQuery += "where";
                else
                    strQuery += " and ";
                strQuery += strTemp;
            }

            return strQuery;
        }

        private void btnUploadLogToTerminal_Click(object sender, EventArgs e)
        {
            // Opens the device log dialog modally, set to receive the audit-terminal log type,
            // with the processed count starting at zero.
            SyncTerminalFm fm = new SyncTerminalFm();
            fm.m_LogType = (int)DefAcsLog.LOG_AUDIT_TERMINAL;
            fm.m_SendType = SocketManager.CMD.NOTIFY_AUDITLOG;
            fm.m_ProcessCount = 0;

            // ShowDialog blocks until the form closes. The list is not refreshed afterwards, so
            // received records appear only after another search.
            fm.ShowDialog();
        }

        /// <summary>
        /// Disposes the components container, which owns toolTip, and then the base control, which
        /// disposes its child controls.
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
        /// Creates the controls and wires the three button clicks. The column order given to
        /// lsvData decides where each sub-item from btnSearch_Click appears. The pickers use the
        /// custom format yyyy-MM-dd HH:mm with a check box, matching the minute precision and
        /// optional bounds that MakeConditionQuery uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.col_date = new System.Windows.Forms.ColumnHeader();
            this.col_adminName = new System.Windows.Forms.ColumnHeader();
            this.col_tID = new System.Windows.Forms.ColumnHeader();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.col_adminID = new System.Windows.Forms.ColumnHeader();
            this.lsvData = new dravalix.controls.ListViewEx();
            this.col_content = new System.Windows.Forms.ColumnHeader();
            this.col_userID = new System.Windows.Forms.ColumnHeader();
            this.col_userName = new System.Windows.Forms.ColumnHeader();
            this.lblFromTo = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSearch = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.btnUploadLogToTerminal = new dravalix.controls.ColorButton();
            this.SuspendLayout();
            // 
            // col_date
            // 
            this.col_date.Text = "#지정 날짜";
            this.col_date.Width = 140;
            // 
            // col_adminName
            // 
            this.col_adminName.Text = "#관리자 이름";
            this.col_adminName.Width = 150;
            // 
            // col_tID
            // 
            this.col_tID.Text = "#단말기 아이다";
            this.col_tID.Width = 100;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(90, 10);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.ShowCheckBox = true;
            this.dtpStartDate.Size = new System.Drawing.Size(156, 21);
            this.dtpStartDate.TabIndex = 25;
            // 
            // col_adminID
            // 
            this.col_adminID.Text = "#관리자 아이디";
            this.col_adminID.Width = 140;
            // 
            // lsvData
            // 
            this.lsvData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_date,
            this.col_tID,
            this.col_adminID,
            this.col_adminName,
            this.col_content,
            this.col_userID,
            this.col_userName});
            this.lsvData.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.GridLinesColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.lsvData.Location = new System.Drawing.Point(3, 50);
            this.lsvData.Message = "There are no items to show in this view";
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(932, 422);
            this.lsvData.SortList = true;
            this.lsvData.TabIndex = 30;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            // 
            // col_content
            // 
            this.col_content.Text = "#내용";
            this.col_content.Width = 163;
            // 
            // col_userID
            // 
            this.col_userID.Width = 100;
            // 
            // col_userName
            // 
            this.col_userName.Width = 150;
            // 
            // lblFromTo
            // 
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.Location = new System.Drawing.Point(252, 14);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo.TabIndex = 27;
            this.lblFromTo.Text = "~";
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 14);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(63, 12);
            this.lblPeriod.TabIndex = 26;
            this.lblPeriod.Text = "#기간 지정";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(272, 10);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new System.Drawing.Size(156, 21);
            this.dtpEndDate.TabIndex = 24;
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
            this.btnSearch.TabIndex = 52;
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
            this.btnDelete.TabIndex = 51;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUploadLogToTerminal
            // 
            this.btnUploadLogToTerminal.AccessibleDescription = "";
            this.btnUploadLogToTerminal.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnUploadLogToTerminal.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnUploadLogToTerminal.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnUploadLogToTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnUploadLogToTerminal.ButtonText = "#단말기록받기";
            this.btnUploadLogToTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnUploadLogToTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnUploadLogToTerminal.Location = new System.Drawing.Point(787, 475);
            this.btnUploadLogToTerminal.Name = "btnUploadLogToTerminal";
            this.btnUploadLogToTerminal.Size = new System.Drawing.Size(148, 25);
            this.btnUploadLogToTerminal.TabIndex = 52;
            this.btnUploadLogToTerminal.Click += new System.EventHandler(this.btnUploadLogToTerminal_Click);
            // 
            // ucLogAuditTerminal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnUploadLogToTerminal);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lsvData);
            this.Controls.Add(this.lblFromTo);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.dtpEndDate);
            this.Name = "ucLogAuditTerminal";
            this.Size = new System.Drawing.Size(940, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
