/*
 * Lets an operator search mobile-key auto-renewal entries, change their auto-renewal flag, send
 * renewals, and run a manual sync over users read from the database. Each request is a
 * PACKET_HEADER plus a body, sent through SocketManager.Client. Replies come back through that
 * client's onSocketReceive event, which the constructor subscribes and FormClosing unsubscribes.
 * Client_onSocketReceive routes each reply by command to a handler that fills or updates
 * lsvRenewal, whose column positions are given by the N_ constants. Search results arrive one row
 * per packet, and manual sync sends the next row's request only after the previous reply arrives.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.crypto;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;

namespace dravalix.presentation.view.menu
{
    public partial class SetmobileKeyRenewalListFm : BasicStyle3Fm
    {
        /// <summary>
        /// Column positions in lsvRenewal, in the designer's column order. Position 0 is the item's
        /// own text, which is the checkbox column, so the subitems added after it line up with
        /// these values. The UUID column at position 9 has no constant, and SendManualSynch reads
        /// it by literal index.
        /// </summary>
        const int N_CHECK = 0;
        const int N_ID = 1;
        const int N_NAME = 2;
        const int N_TEL = 3;
        const int N_ISSUE_COUNT = 4;
        const int N_PERIOD = 5;
        const int N_AUTO_RENEWAL = 6;
        const int N_STATUS = 7;
        const int N_KEY = 8;

        /// <summary>
        /// Row index written by btnApply_Click and read by ManualRenewal. The constructor and each search reset it to -1.
        /// </summary>
        int nSelectIndex;
        
        /// <summary>
        /// 생성자
        /// </summary>
        public SetmobileKeyRenewalListFm()
        {
            InitializeComponent();
            // The combo offers only Y and N. btnModify_Click copies its text straight into the
            // auto-renewal column, and btnApply_Click later compares that column with "Y".
            cbbUpdate.Items.Add("Y");
            cbbUpdate.Items.Add("N");
            cbbUpdate.SelectedIndex = 0;
            nSelectIndex = -1;
            // The end date defaults to one day ahead, so the default range runs past today.
            // btnSearch_Click rejects a start that is later than the end.
            dtpEnd.Value = DateTime.Now.AddDays(1);
            // The subscription is on the static SocketManager.Client and stays live until
            // FormClosing removes it. Without that removal, replies would keep reaching this form
            // after it closes.
            SocketManager.Client.onSocketReceive += Client_onSocketReceive;
        }
        /// <summary>
        /// 언어 매니저 언어값 가지고 오기
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTO_RENEWAL_LIST);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LAN_AUTO_RENEWAL_SETTING);

            col_check.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CHECK);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NAME);
            col_tel.Text = MultiLanguage.GetText(MultiLanUnique.LAN_F_PHONE);
            col_issueCnt.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ISSUE_COUNT);
            col_period.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PERIOD);
            col_autoRenewal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTO_RENEWAL);
            col_status.Text = MultiLanguage.GetText(MultiLanUnique.LAN_STATUS);
            // The two zero-width columns hold the key number and the UUID. They get fixed labels
            // instead of translated text.
            col_keyNo.Text = "KeyNo";
            col_uuid.Text = "UUID";

            lblSearchInfo.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SEARCH_CONDITION);
            lblPeriod.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PERIOD_EDIT);
            lblRenewal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTO_RENEWAL);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MODIFY);
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LAN_APPLY);
            lblSetting.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTO_RENEWAL);
            this.btnManualSync.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MANUAL_SYNC);
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SEARCH);

            // This replaces the text given to lblRenewal a few lines above, so the label ends up
            // with the search-condition text.
            lblRenewal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SEARCH_CONDITION);
            lblTel.Text = MultiLanguage.GetText(MultiLanUnique.LAN_F_PHONE);
            this.chkAutoUpdate.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AUTO_RENEWAL);
            // Caps the phone filter at 12 characters before btnSearch_Click copies it into the
            // search packet.
            txtTel.MaxLength = 12;
        }
        /// <summary>
        /// 폰트 설정.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
        }

        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // Only these four reply commands are handled, and any other command is ignored. Each
            // handler is passed to SafeInvoke with the event captured in the lambda, since every
            // handler updates controls on this form.
            if(e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_AUTORENEW_LIST)
                this.SafeInvoke(s => AutoRenewList(e));
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_AUTORENEW_SET)
                this.SafeInvoke(s => SetAutoRenew(e));
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_MANUAL_RENEWAL)
                this.SafeInvoke(s => ManualRenewal(e));
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.MOBILEKEY_MANUAL_SYNC)
                this.SafeInvoke(s => ManualSync(e));
        }
        /// <summary>
        /// 자동 갱신 설정.
        /// </summary>
        /// <param name="e"></param>
        private void SetAutoRenew(SocketReceivedInfoEvent e)
        {
            // Param2 of the reply selects the status text: 0 gives the updated text, and any other
            // value gives the not-updated text.
            string status = "";
            if(e.PacketHeader.Param2 == 0)
                status = MultiLanguage.GetText(MultiLanUnique.LAN_UPDATE);
            else
                status = MultiLanguage.GetText(MultiLanUnique.LAN_NOT_UPDATE);

            // The status goes onto every row that is checked when the reply arrives, not onto a
            // single row. btnApply_Click sends one set request per checked row, so each reply
            // rewrites all checked rows again.
            int chkCount = this.lsvRenewal.CheckedItems.Count;
            for (int n = 0; n < chkCount; n++)
            {
                this.lsvRenewal.CheckedItems[n].SubItems[N_STATUS].Text = status;
            }
        }
        /// <summary>
        /// 수동 갱신 요청.
        /// </summary>
        /// <param name="e"></param>
        private void ManualRenewal(SocketReceivedInfoEvent e)
        {
            // nSelectIndex must point at an existing row. btnApply_Click leaves in it the index of
            // the last row it sent a renewal for, so every renewal reply writes to that row.
            // Common.GetMkeyErrorCode turns Param2 into the display text.
            this.lsvRenewal.EnsureVisible(nSelectIndex);
            this.lsvRenewal.Items[nSelectIndex].SubItems[N_STATUS].Text = Common.GetMkeyErrorCode(e.PacketHeader.Param2);
        }
        /// <summary>
        /// 수동 동기화
        /// </summary>
        /// <param name="e"></param>
        private void ManualSync(SocketReceivedInfoEvent e)
        {
            PACKET_HEADER sRecvHeader = e.PacketHeader;

            MobileKeyManualUpdate sPacketInfo = new MobileKeyManualUpdate();
            int mobile_body_length = Marshal.SizeOf(sPacketInfo);
            byte[] mobileBody = new byte[mobile_body_length];
            // The copy length is the smaller of the struct size and the received data length. A
            // short reply leaves the rest of the buffer zero, and a long one is cut to the struct
            // size.
            Common.memcpy(mobileBody, 0, e.ExtraData, 0, e.ExtraData.Length >= mobile_body_length ? mobile_body_length : e.ExtraData.Length);
            DataManager.ByteToStruct(mobileBody, sPacketInfo);
            // Param2 carries back the row index that SendManualSynch put in the request, so that
            // row must still exist in the list.
            this.lsvRenewal.Items[e.PacketHeader.Param2].SubItems[N_STATUS].Text = MultiLanguage.GetText(MultiLanUnique.LAN_COMPLETE2);
            // The next row's request is sent only from this reply, so sync runs one row at a time.
            // With 3 rows, the replies for rows 0 and 1 trigger rows 1 and 2, and the reply for
            // row 2 stops the chain because 3 is not greater than 3.
            if (lsvRenewal.Items.Count > (sRecvHeader.Param2 + 1))
            {
                SendManualSynch(sRecvHeader.Param2 + 1);
            }
        }       
        /// <summary>
        /// 자동 갱신 리스트.
        /// </summary>
        /// <param name="e"></param>
        private void AutoRenewList(SocketReceivedInfoEvent e)
        {
            MobileKeyAutoRenewList sRecvInfo = new MobileKeyAutoRenewList();
            int recv_body_length = Marshal.SizeOf(sRecvInfo);
            byte[] recvBody = new byte[recv_body_length];
            // Same bounded copy as in ManualSync: the body is cut or zero-padded to the size of
            // MobileKeyAutoRenewList.
            Common.memcpy(recvBody, 0, e.ExtraData, 0, e.ExtraData.Length >= recv_body_length ? recv_body_length : e.ExtraData.Length);
            DataManager.ByteToStruct(recvBody, sRecvInfo);

            // Param1 is the total number of records and Param2 is the zero-based index of this
            // one. A packet whose index is not below the total adds no row and only shows the
            // final count.
            if (e.PacketHeader.Param2 < e.PacketHeader.Param1)
            {
                ListViewItem item;
                string strId;
                item = new ListViewItem();
                // The user id is left-padded with zeros to uidCipher digits, so 42 with uidCipher
                // 6 becomes 000042. int.Parse on the next line drops the zeros again for the name
                // lookup.
                strId = sRecvInfo.userid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                item.SubItems.Add(strId);
                // GetUserName runs a separate database read for every row received.
                item.SubItems.Add(GetUserName(int.Parse(strId)));
                item.SubItems.Add(Common.GetString(sRecvInfo.mobile));
                item.SubItems.Add(sRecvInfo.issuecnt.ToString());
                // The period column is the start and end stamps joined by a dash. btnApply_Click
                // reads the end date back out of this text by character position.
                item.SubItems.Add($"{Common.GetString(sRecvInfo.bvaliddt)}-{Common.GetString(sRecvInfo.evaliddt)}");
                // Only the first character of autorenew is kept. btnApply_Click treats the row as
                // auto-renewing only when this text is exactly Y.
                item.SubItems.Add(Common.GetString(sRecvInfo.autorenew, 0, 1));
                // The empty status here and the empty UUID at position 9 keep these rows in the
                // same column layout as rows from btnManualSync_Click.
                item.SubItems.Add("");
                item.SubItems.Add(Common.GetString(sRecvInfo.keyno));
                item.SubItems.Add("");
                this.lsvRenewal.Items.Add(item);
                // Shows the one-based position: Param2 2 of Param1 5 displays ( 3 / 5 ).
                this.lblStatus.Text = $"{MultiLanguage.GetText(MultiLanUnique.LAN_PROCESSING_STATE)} ( {e.PacketHeader.Param2 + 1} / {e.PacketHeader.Param1} )";
            }
            else
            {
                // Here Param2 is not incremented, so Param2 5 of Param1 5 displays ( 5 / 5 ).
                this.lblStatus.Text = $"{MultiLanguage.GetText(MultiLanUnique.LAN_PROCESSING_STATE)} ( {e.PacketHeader.Param2} / {e.PacketHeader.Param1} )";
            }
            
        }
        /// <summary>
        /// 조회버튼.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A start later than the end is rejected before anything is cleared or sent.
            if(dtpStart.Value > dtpEnd.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_INVALID_DATE_RANGE));
                return;
            }

            // The list, the status line and nSelectIndex are reset here. Rows return later, one
            // per MOBILEKEY_AUTORENEW_LIST reply handled by AutoRenewList.
            this.lsvRenewal.Items.Clear();
            this.lblStatus.Text = "";
            this.nSelectIndex = -1;

            MobileKeyAutorenewSearch sSendInfo = new MobileKeyAutorenewSearch();

            // The period is both dates as yyyyMMdd back to back: 16 characters with no separator.
            string period = $"{ dtpStart.Value.ToString("yyyyMMdd")}{ dtpEnd.Value.ToString("yyyyMMdd")}";
            Common.memcpy(sSendInfo.period, 0, Common.GetBytes(period), 0, Common.GetLength(period));
            // The auto-renew filter is always Y or N, taken from the checkbox.
            if (chkAutoUpdate.Checked)
                Common.memcpy(sSendInfo.autorenew, 0, Common.GetBytes("Y"), 0, Common.GetLength("Y"));
            else
                Common.memcpy(sSendInfo.autorenew, 0, Common.GetBytes("N"), 0, Common.GetLength("N"));
            // An empty phone box copies zero bytes, leaving the phone field as it was created.
            Common.memcpy(sSendInfo.phone, 0, Common.GetBytes(txtTel.Text), 0, Common.GetLength(txtTel.Text));

            PACKET_HEADER sSendHd = new PACKET_HEADER();
            sSendHd.Start = SocketManager.START_MARK;
            sSendHd.Command = (byte)SocketManager.CMD.MOBILEKEY_AUTORENEW_SEARCH;
            sSendHd.ClientID = SystemConfig.CID;
            sSendHd.TerminalID = 0;
            sSendHd.Param1 = 0;
            sSendHd.Param2 = 0;
            sSendHd.Param3[0] = 0;
            // ExtraDataLen is the marshalled size of the whole struct, not the length of the
            // strings copied into it.
            sSendHd.ExtraDataLen = (ushort)Marshal.SizeOf(sSendInfo);
            // The header is serialized for its checksum while ExtraCheckSum is still unset.
            // Reordering these two assignments changes the bytes the header checksum covers.
            sSendHd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(sSendHd));
            sSendHd.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(sSendInfo));
            SocketManager.Client.SendMessage(DataManager.StructToByte(sSendHd), DataManager.StructToByte(sSendInfo), false);
        }
        /// <summary>
        /// 모델에게 전부 체크된 항목만
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // This only changes the auto-renew text in the list. Nothing is sent until
            // btnApply_Click, which reads this column.
            int itemCnt = this.lsvRenewal.Items.Count;
            if (itemCnt <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_NO_RENEWAL_LIST));
                return;
            }

            int chkCount = this.lsvRenewal.CheckedItems.Count;
            if (chkCount <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_NOT_CHECKED_INFO));
                return;
            }
            for (int n = 0; n < chkCount; n++)
            {
                this.lsvRenewal.CheckedItems[n].SubItems[N_AUTO_RENEWAL].Text = cbbUpdate.Text;
                this.lsvRenewal.EnsureVisible(n);
                this.lsvRenewal.CheckedItems[n].Focused = true;
            }
        }
        /// <summary>
        /// 적용
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (this.lsvRenewal.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_NOT_CHECKED_INFO));
                return;
            }
            int itemCount = this.lsvRenewal.Items.Count;
            string autorenew;

            int chkCount = this.lsvRenewal.CheckedItems.Count;
            int nSendCnt = 0;
            string toDay = "";
            string KeyNo;
            string deadLine;
            // The renewal end is computed once, before the loop: today plus 365 days, as yyyyMMdd.
            string renewalEnd = DateTime.Now.AddDays(365).ToString("yyyyMMdd");

            for (int n = 0; n < chkCount; n++)
            {
                autorenew = this.lsvRenewal.CheckedItems[n].SubItems[N_AUTO_RENEWAL].Text;
                KeyNo = lsvRenewal.CheckedItems[n].SubItems[N_KEY].Text;
                // Takes characters 13 to 20 of the period text. When the start stamp is 12
                // characters, like the yyyyMMddHHmm values sent below, index 12 is the dash and
                // these eight characters are the end stamp's date. Period text shorter than 21
                // characters makes Substring throw.
                deadLine = lsvRenewal.CheckedItems[n].SubItems[N_PERIOD].Text.Substring(13, 8);
                toDay = DateTime.Now.ToString("yyyyMMdd");
                // A renewal is sent only for a row that has a key number, auto-renew Y, and an end
                // date equal to today. A row whose end date is not today gets no renewal here.
                if (KeyNo.Length > 0 && autorenew.Equals("Y") && toDay.Equals(deadLine))
                {
                    MobileKeyManualUpdate sSendInfo = new MobileKeyManualUpdate();

                    // Each copy length is the smaller of the field size and the string's byte
                    // length, so over-long text is cut to fit the field.
                    Common.memcpy(sSendInfo.keyno, 0, Common.GetBytes(KeyNo), 0, sSendInfo.keyno.Length > Common.GetLength(KeyNo) ? Common.GetLength(KeyNo) : sSendInfo.keyno.Length);
                    // The new validity runs from today at 0000 to the renewal end at 2359.
                    Common.memcpy(sSendInfo.bvaliddt, 0, Common.GetBytes($"{toDay}0000"), 0, sSendInfo.bvaliddt.Length > Common.GetLength($"{toDay}0000") ? Common.GetLength($"{toDay}0000") : sSendInfo.bvaliddt.Length);
                    Common.memcpy(sSendInfo.evaliddt, 0, Common.GetBytes($"{renewalEnd}2359"), 0, sSendInfo.evaliddt.Length > Common.GetLength($"{renewalEnd}2359") ? Common.GetLength($"{renewalEnd}2359") : sSendInfo.evaliddt.Length);

                    PACKET_HEADER sSendHd = new PACKET_HEADER();
                    sSendHd.Start = SocketManager.START_MARK;
                    sSendHd.Command = (byte)SocketManager.CMD.MOBILEKEY_MANUAL_RENEWAL;
                    // This is overwritten for each renewed row, so after the loop it holds only
                    // the last one, and ManualRenewal uses it for every reply.
                    nSelectIndex = this.lsvRenewal.CheckedItems[n].Index;
                    sSendHd.ClientID = SystemConfig.CID;
                    sSendHd.TerminalID = 0;
                    sSendHd.Param1 = 0;
                    sSendHd.Param2 = 0;
                    sSendHd.ExtraDataLen = (ushort)Marshal.SizeOf(sSendInfo);
                    sSendHd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(sSendHd));
                    sSendHd.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(sSendInfo));
                    SocketManager.Client.SendMessage(DataManager.StructToByte(sSendHd), DataManager.StructToByte(sSendInfo), false);
                }
            }

            // The second pass sends a set request for every checked row, whether or not it was
            // renewed above, carrying the row's current auto-renew text.
            for (int n = 0; n < chkCount; n++)
            {
                autorenew = this.lsvRenewal.CheckedItems[n].SubItems[N_AUTO_RENEWAL].Text;
                KeyNo = lsvRenewal.CheckedItems[n].SubItems[N_KEY].Text;
                deadLine = lsvRenewal.CheckedItems[n].SubItems[N_PERIOD].Text.Substring(13, 8);

                MobileKeyUpdateList sSendBody = new MobileKeyUpdateList();

                Common.memcpy(sSendBody.keyno, 0, Common.GetBytes(KeyNo), 0, sSendBody.keyno.Length > Common.GetLength(KeyNo) ? Common.GetLength(KeyNo) : sSendBody.keyno.Length);
                Common.memcpy(sSendBody.autorenew, 0, Common.GetBytes(autorenew), 0, sSendBody.autorenew.Length > Common.GetLength(autorenew) ? Common.GetLength(autorenew) : sSendBody.autorenew.Length);

                PACKET_HEADER sSendHd = new PACKET_HEADER();
                sSendHd.Start = SocketManager.START_MARK;
                sSendHd.Command = (byte)SocketManager.CMD.MOBILEKEY_AUTORENEW_SET;
                sSendHd.ClientID = SystemConfig.CID;
                sSendHd.TerminalID = 0;
                // Param1 is the number of checked rows and Param2 is this request's sequence
                // number. For example, three checked rows are sent as 0, 1 and 2 of 3.
                sSendHd.Param1 = chkCount;
                sSendHd.Param2 = nSendCnt;
                sSendHd.ExtraDataLen = (ushort)Marshal.SizeOf(sSendBody);
                sSendHd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(sSendHd));
                sSendHd.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(sSendBody));
                SocketManager.Client.SendMessage(DataManager.StructToByte(sSendHd), DataManager.StructToByte(sSendBody), false);
                nSendCnt++;
            }

        }

        /// <summary>
        /// 리스트뷰 선택
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvRenewal_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 수동 동기화 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnManualSync_Click(object sender, EventArgs e)
        {
            // The list is cleared and refilled from the database rather than from a server reply.
            this.lsvRenewal.Items.Clear();

            // Each column gets a value buffer plus a 4-byte length buffer that every fetch fills
            // for the current row. colKeyno receives a.L_ID, the user id.
            byte[] colKeyno = new byte[4];
            byte[] colKeynoLen = new byte[4];
            byte[] colName = new byte[65];
            byte[] colNameLen = new byte[4];
            byte[] colAuthValue = new byte[4];
            byte[] colAuthValueLen = new byte[4];

            byte[] colPhone = new byte[13];
            byte[] colPhoneLen = new byte[4];

            byte[] colIssueCnt = new byte[4];
            byte[] colIssueCntLen = new byte[4];
            byte[] colPeriod = new byte[25];
            byte[] colPeriodLen = new byte[4];

            byte[] colKeyNo = new byte[19];
            byte[] colKeyNoLen = new byte[4];
            byte[] colUuid = new byte[16];
            byte[] colUuidLen = new byte[4];

            int nCount = 0;

            byte[] authValue = new byte[2];

            USER_PROPERTY_EX sTempProperty;
            // Only users with a stored UUID are joined in. The 8 passed to dbFetchRead is the
            // number of column groups that follow it.
            string wQuery = $" On (a.L_ID = b.L_UID) where b.B_UUID is not NULL";
            byte bStatus = SocketManager.UDBClient.dbFetchRead("tUser a left outer join iUserMobileKey b", 8, wQuery, "a.L_ID", UDBClient.DefColType.COL_LONG, colKeyno, colKeyno.Length, colKeynoLen
                                                                                                 , "a.C_Name", UDBClient.DefColType.COL_VCHAR, colName, colName.Length, colNameLen
                                                                                                 , "b.C_MobilePhone", UDBClient.DefColType.COL_VCHAR, colPhone, colPhone.Length, colPhoneLen
                                                                                                 , "b.L_IssueCount", UDBClient.DefColType.COL_LONG, colIssueCnt, colIssueCnt.Length, colIssueCntLen
                                                                                                 , "b.C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, colPeriod, colPeriod.Length, colPeriodLen
                                                                                                 , "a.L_AuthValue", UDBClient.DefColType.COL_LONG, colAuthValue, colAuthValue.Length, colAuthValueLen
                                                                                                 , "b.C_KeyNo", UDBClient.DefColType.COL_VCHAR, colKeyNo, colKeyNo.Length, colKeyNoLen
                                                                                                 , "b.B_UUID", UDBClient.DefColType.COL_LVBINARY, colUuid, colUuid.Length, colUuidLen);

            // The status from dbFetchRead starts the loop. Each dbFetchGet fills the buffers with
            // the next row, and a nonzero status ends the loop.
            while (bStatus == 0)
            {
                bStatus = SocketManager.UDBClient.dbFetchGet();
                if (bStatus == 0)
                {

                    ListViewItem item;
                    int nId;
                    string strId;
                    string strName;
                    string strPhone;
                    int nCnt;
                    string strPeriod;
                    int nAuthValue;
                    string strKeyNo;
                    string strUuid;
                    byte[] bEncData;

                    nId = BitConverter.ToInt32(colKeyno, 0);
                    strId = nId.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                    // String columns are read only up to the length the fetch reported for this
                    // row, not the whole buffer.
                    strName = Common.GetString(colName, 0, BitConverter.ToInt32(colNameLen, 0));
                    strPhone = Common.GetString(colPhone, 0, BitConverter.ToInt32(colPhoneLen, 0));
                    nCnt = BitConverter.ToInt32(colIssueCnt, 0);
                    strPeriod = Common.GetString(colPeriod, 0, BitConverter.ToInt32(colPeriodLen, 0));
                    nAuthValue = BitConverter.ToInt32(colAuthValue, 0);
                    strKeyNo = Common.GetString(colKeyNo, 0, BitConverter.ToInt32(colKeyNoLen, 0));

                    byte[] bConv;
                    // When user info is stored encrypted, the name is decrypted into a 65-byte
                    // buffer and its NUL padding is removed.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        bConv = new byte[65];
                        Seed256.RNativeAPI_DecrytoString(bConv, strName);
                        strName = Common.GetString(bConv);
                        strName = strName.Replace("\0", "");
                    }

                    // Byte 1 of the copied auth value is handed to USER_PROPERTY_EX. A row is
                    // listed only when that sets the mobilekey flag and the UUID is non-empty.
                    Common.memcpy(authValue, 0, nAuthValue);
                    sTempProperty = new USER_PROPERTY_EX();
                    sTempProperty.SetByte(authValue[1]);
                    strUuid = Common.GetString(colUuid, 0, BitConverter.ToInt32(colUuidLen, 0));
                    if (sTempProperty.mobilekey == true)
                    {
                        if (!String.IsNullOrEmpty(strUuid))
                        {
                            item = new ListViewItem();
                            item.SubItems.Add(strId);
                            item.SubItems.Add(strName);
                            item.SubItems.Add(strPhone);
                            item.SubItems.Add(nCnt.ToString());
                            item.SubItems.Add(strPeriod);
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                            item.SubItems.Add(strKeyNo);
                            // The UUID's 16 raw bytes are written as hex text into a 100-byte
                            // buffer, and that text is what SendManualSynch sends as the body.
                            bEncData = new byte[100];
                            Common.HexToStr(bEncData, colUuid, 16);
                            item.SubItems.Add(Common.GetString(bEncData));

                            this.lsvRenewal.Items.Add(item);
                            nCount++;
                        }
                    }
                }
            }

            SocketManager.UDBClient.dbFetchEnd();
            lblStatus.Text = "";
            // Sync starts with row 0 only if at least one row was listed, and ManualSync sends
            // each row after it.
            if (nCount > 0)
            {
                SendManualSynch(0);
            }
        }

        /// <summary>
        /// Builds one sync request from row nIdx: subitem 1 is the zero-padded user id and subitem
        /// 9 is the hex UUID. Param1 is the id as a number, so 000042 becomes 42, and Param2 is the
        /// row index that ManualSync reads back from the reply. The body is the UUID hex text
        /// itself, so ExtraDataLen and the body checksum use its byte length and bytes.
        /// </summary>
        private void SendManualSynch(int nIdx)
        {
            string strKeyNo = this.lsvRenewal.Items[nIdx].SubItems[1].Text;
            string strAuthKey = this.lsvRenewal.Items[nIdx].SubItems[9].Text;

            PACKET_HEADER sSendHd = new PACKET_HEADER();
            sSendHd.Start = SocketManager.START_MARK;
            sSendHd.Command = (byte)SocketManager.CMD.MOBILEKEY_MANUAL_SYNC;
            sSendHd.ClientID = SystemConfig.CID;
            sSendHd.TerminalID = 0;
            sSendHd.Param1 = Convert.ToInt32(strKeyNo);
            sSendHd.Param2 = nIdx;
            sSendHd.ExtraDataLen = (ushort)Common.GetLength(strAuthKey);
            sSendHd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(sSendHd));
            sSendHd.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(strAuthKey));
            SocketManager.Client.SendMessage(DataManager.StructToByte(sSendHd), Common.GetBytes(strAuthKey), false);
        }

        private void SetmobileKeyRenewalListFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler the constructor added to the static client.
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }

        /// <summary>
        /// Reads C_Name of the single tUser record whose L_ID matches, and decrypts it when
        /// encryptedUserinfo is 1. Any nonzero read status returns an empty string.
        /// </summary>
        private string GetUserName(Int64 uid)
        {
            string wQuery;
            byte[] colName = new byte[65];
            byte[] colNameLen = new byte[4];
            string retName = "";

            wQuery = $"where L_ID = {uid}";
            byte bStatus = SocketManager.UDBClient.dbRecordRead("tUser", 1, wQuery, "C_Name", UDBClient.DefColType.COL_VCHAR, colName, colName.Length, colNameLen);
            if (bStatus == 0)
            {
                retName = Common.GetString(colName, 0, BitConverter.ToInt32(colNameLen, 0));
                if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                {
                    byte[] bConv = new byte[65];
                    Seed256.RNativeAPI_DecrytoString(bConv, retName);
                    retName = Common.GetString(bConv);
                    retName = retName.Replace("\0", "");
                }
            }

            return retName;
        }
    }
}
