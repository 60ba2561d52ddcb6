/*
 * Lists users who can hold a mobile key and asks the server to issue new keys or renew existing
 * ones, one checked row at a time. The search reads tUser joined with iUserMobileKey through
 * UDBClient and keeps only users whose auth value marks mobile-key support. It also records the
 * chosen mode in m_bSearchLimit1Month. Apply sends one packet per checked row, tagged with that
 * row's position among the checked items, and packets arriving on the shared socket client write a
 * status back into the row at that position. When the reply for the last checked row arrives,
 * SyncUserTerminal queues a user download and rewrites the stored key period, so the checked set
 * must stay unchanged from Apply until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common;
using dravalix.common.crypto;

namespace dravalix.presentation.view.employee.mobileKey
{
    public partial class ucMobileKeyBatch : UserControl, IBasicStyle
    {
        /// <summary>
        /// Sub-item indices of a list row, in the same order as the list view's columns.
        /// </summary>
        enum IDX_MKEY
        {
            /// <summary>
            /// Index 0 is the item's own text, which sits under the checkbox column and is always
            /// left empty.
            /// </summary>
            BATCH_MARK,
            BATCH_ID,
            BATCH_NAME,
            BATCH_UNIQUE,
            BATCH_COUNTRYCODE,
            BATCH_PHONE,
            BATCH_PERIOD,
            BATCH_STATUS,
            /// <summary>
            /// Holds the key number shown in a zero-width column; only Apply reads it, to fill the
            /// renewal packet.
            /// </summary>
            BATCH_KEYNO
        }

        /// <summary>
        /// The mode of the search that listed the rows: true for keys of the last month, false for
        /// users without a key. Apply and the replies follow it, not the radio button as it is now.
        /// </summary>
        bool m_bSearchLimit1Month = false;

        public ucMobileKeyBatch()
        {
            InitializeComponent();

            // The handler is attached to the shared SocketManager.Client, so the client keeps this
            // control reachable until Destroy detaches it.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        #region IBasicStyle 멤버

        /// <summary>
        /// col_keyno gets no caption because its column is hidden at width 0.
        /// </summary>
        public void InitControlText()
        {
            rdbLimit1Month.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_MOBILEKEY_LIMIT_DATE);
            rdbNewImKey.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_MOBILEKEY_NOT_ISSUED);
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_SEARCH);
            lblCondition.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_SEARCH_CONDITION);
            lblLimitDate.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_MOBILEKEY_LIMIT_DATE_MESSAGE);
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_APPLY);
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_CHECK);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_USERID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_USERNAME);
            col_unique.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_UNIQUE);
            col_code.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_NATION);
            col_phone.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_PHONE);
            col_period.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_VALID_PERIOD);
            col_status.Text = MultiLanguage.GetText(MultiLanUnique.UNIQUE_STATUS);
        }

        /// <summary>
        /// Child controls that do not set their own font inherit this one through the normal
        /// WinForms ambient-font rule.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
        }

        public void InitData()
        {

        }

        public void Destroy()
        {
            // Removing a newly built delegate still detaches the one added in the constructor,
            // because delegates compare equal by target and method.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }
        #endregion

        /// <summary>
        /// Param1 comes back as the row position that SendImkeyNowIssue or SendManualRenewal put in
        /// the header, and Param2 carries the result code.
        /// </summary>
        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // 모바일 키 재등록
            if (e.PacketHeader.Command == (int)SocketManager.CMD.MOBILEKEY_NOWISSUE)     // 184
            {
                // The result code is turned into display text once, and every later check on the
                // row, such as SyncUserTerminal's status test, compares against that text.
                string strResult = Common.GetMkeyErrorCode(e.PacketHeader.Param2);

                // The row is found by its position in CheckedItems, so unchecking or re-checking
                // rows before the replies arrive sends the status to a different user.
                SafeCallMethod.SafeInvoke(this, s => lsvUser.CheckedItems[e.PacketHeader.Param1].SubItems[(int)IDX_MKEY.BATCH_STATUS].Text = strResult);
                SafeCallMethod.SafeInvoke(this, s =>
                {
                    // With three checked rows (positions 0 to 2), only the reply with Param1 = 2
                    // satisfies 3 <= 3, so the sync runs once, on the last row's reply.
                    if (lsvUser.CheckedItems.Count <= (e.PacketHeader.Param1 + 1))
                        SyncUserTerminal();
                });
            }
            else if (e.PacketHeader.Command == (int)SocketManager.CMD.MOBILEKEY_MANUAL_RENEWAL) // 183
            {
                string strResult = Common.GetMkeyErrorCode(e.PacketHeader.Param2);

                SafeCallMethod.SafeInvoke(this, s => lsvUser.CheckedItems[e.PacketHeader.Param1].SubItems[(int)IDX_MKEY.BATCH_STATUS].Text = strResult);
                SafeCallMethod.SafeInvoke(this, s =>
                {
                    if (lsvUser.CheckedItems.Count <= (e.PacketHeader.Param1 + 1))
                        SyncUserTerminal();
                });
            }
        }

        /// <summary>
        /// Runs after the last reply of an Apply. It touches only checked rows whose status text
        /// equals the localized in-progress text, and for each it queues a user download and stores
        /// the key period in the database.
        /// </summary>
        private void SyncUserTerminal()
        {
            // " 모바일 키 발급은 서버에서만 동작하기 때문에 모바일 키 유저와 터미널이 동기화 되지 않았다 터미널에 동기화 신호 보냄."
            DBFunction dbf = new DBFunction();
            for (int i = 0; i < lsvUser.CheckedItems.Count; i++)
            {
                // Rows whose reply produced any other status text are skipped, so neither a
                // download nor a period update happens for them.
                if (lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_STATUS].Text == MultiLanguage.GetText(MultiLanUnique.UNIQUE_MOBILEKEY_STATUS_ISSUE_PROCESS))  // "발급 진행"
                {
                    string strTemp = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_ID].Text;
                    // The ID column is zero-padded, e.g. "000042", and Convert.ToInt32 still
                    // yields 42.
                    int nTemp = Convert.ToInt32(strTemp);
                    User user = SystemConfig.UserInfo.GetUser(nTemp);

                    // The user's access group is taken from the cached SystemConfig.UserInfo entry
                    // for this ID.
                    dbf.InsertAutoDownList(JOB.DOWNLOAD_USER, JOB.DOWNLOAD_USER, nTemp, user.AccessGroup, "****");

                    string queryStr = "{0}{1}";
                    string value;
                    // The period value is 24 characters: the start as yyyyMMddHHmm followed by the
                    // end in the same format.
                    if (m_bSearchLimit1Month == true)
                    {
                        // A renewal keeps the row's start and moves its end one year later.
                        string szRowPeriod = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_PERIOD].Text;
                        // Example: row period "202301010900202401010900" has end 2024-01-01 09:00,
                        // so the stored value becomes "202301010900202501010900".
                        System.DateTime renewedEndDt = DateTime.ParseExact(szRowPeriod.Substring(12, 12), "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).AddYears(1);
                        value = String.Format(queryStr, szRowPeriod.Substring(0, 12), renewedEndDt.ToString("yyyyMMddHHmm"));
                    }
                    else
                        value = String.Format(queryStr, dtpStart.Value.ToString("yyyyMMddHHmm"), dtpStart.Value.AddYears(1).ToString("yyyyMMddHHmm"));
                    // In the new-issue branch above, dtpStart is read now, when the reply arrives,
                    // so the picker must still hold the value it had at Apply for the stored
                    // period to match the one sent.
                    queryStr = String.Format("where L_UID = {0}", nTemp);
                    // Updates iUserMobileKey for that single L_UID, writing the 24-character
                    // period into C_ImkeyPeriod.
                    SocketManager.UDBClient.dbRecordUpdate("iUserMobileKey", 1, queryStr,
                        "C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, value, value.Length                
                    );
                }
            }
        }

        /// <summary>
        /// Builds the list from the database in one pass. The rows it produces, and their order,
        /// are what Apply and the replies later index by position.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // adding users to the List.
            lsvUser.Items.Clear();
            // The mode is captured here so that switching the radio button later does not change
            // how Apply and SyncUserTerminal treat the rows already listed.
            m_bSearchLimit1Month = rdbLimit1Month.Checked;

            // Each column gets a fixed data buffer plus a 4-byte length buffer; the period buffer
            // is 25 bytes for the 24-character start+end text.
            byte[] authType = new byte[4];
            byte[] nSeqId = new byte[4];
            byte[] nUserId = new byte[4];
            byte[] nIdLen = new byte[4];
            byte[] szId = new byte[65];
            byte[] nUniqueLen = new byte[4];
            byte[] szUnique = new byte[65];

            byte[] nCountryLen = new byte[4];
            byte[] szCountry = new byte[5];

            byte[] nPhoneLen = new byte[4];
            byte[] szPhone = new byte[13];

            byte[] nPeriodLen = new byte[4];
            byte[] szPeriod = new byte[25];

            byte[] nKeyNoLen = new byte[4];
            byte[] szKeyNo = new byte[19];
            byte[] nFlagLen = new byte[4];

            byte[] attrib = new byte[2];
            USER_PROPERTY_EX property = new USER_PROPERTY_EX();
            // UDBClient 에 데이터 요청
            string queryStr = String.Format("On (a.L_ID = b.L_UID) where a.L_Type = 0 and LEN(b.C_MobilePhone) > 0");
            // The base filter keeps user type 0 with a non-empty mobile phone; this fragment adds
            // the mode-specific condition.
            string querytype;
            // 모바일키 발급 일자가 1개월 이내
            if(rdbLimit1Month.Checked == true)
            {
                System.DateTime dt = DateTime.Now;
                dt = dt.AddMonths(-1);
                // Example: at 2024-03-15 10:00 the cutoff string is "202402151000".
                String dtStr = dt.ToString("yyyyMMddHHmm");
                // Characters 13–24 (1-based) are the period's end, compared as text against the
                // cutoff; for any other dbType no period condition is appended.
                if (SocketManager.UDBClient.dbType == (byte)UDBClient.DefDB.DB_MSSQL)
                {
                    querytype = string.Format(" and Mid(b.C_ImkeyPeriod, 13, 12) < '{0}'", dtStr);
                    queryStr += querytype;
                }
                else if (SocketManager.UDBClient.dbType == (byte)UDBClient.DefDB.DB_MYSQL)
                {
                    querytype = string.Format(" and substring(b.C_ImkeyPeriod, 13, 12) < '{0}'", dtStr);
                    queryStr += querytype;
                }
                else if (SocketManager.UDBClient.dbType == (byte)UDBClient.DefDB.DB_ORACLE || SocketManager.UDBClient.dbType == (byte)UDBClient.DefDB.DB_POSTSQL)
                {
                    querytype = string.Format(" and substr(b.C_ImkeyPeriod, 13, 12) < '{0}'", dtStr);
                    queryStr += querytype;
                }
            }
            // 모바일키가 발급되지 않은 사용자
            else
            {
                // This mode lists users whose key number is empty or NULL.
                querytype = " AND ( LEN(b.C_KeyNo) <= 0 or b.C_KeyNo is NULL )";
                queryStr += querytype;
            }
            // Each column's length buffer is the one passed right after its data buffer, so
            // C_Name's length lands in nUniqueLen, C_Unique's in nCountryLen, and so on; the reads
            // below use that same pairing.
            byte err = SocketManager.UDBClient.dbFetchRead(
                   "tUser a Left outer join iUserMobileKey b",
                   8,                
                   queryStr,
                   "a.L_ID", UDBClient.DefColType.COL_LONG, nUserId, nUserId.Length,                
                   nIdLen, "a.C_Name", UDBClient.DefColType.COL_VCHAR, szId, szId.Length,                
                   nUniqueLen, "a.C_Unique", UDBClient.DefColType.COL_VCHAR, szUnique, szUnique.Length,
                   nCountryLen, "a.L_AuthValue", UDBClient.DefColType.COL_LONG, authType, authType.Length,
                   nSeqId, "b.C_CountryCode", UDBClient.DefColType.COL_VCHAR, szCountry, szCountry.Length,               
                   nPhoneLen, "b.C_MobilePhone", UDBClient.DefColType.COL_VCHAR, szPhone, szPhone.Length,
                   nPeriodLen, "b.C_ImkeyPeriod", UDBClient.DefColType.COL_VCHAR, szPeriod, szPeriod.Length,
                   nKeyNoLen, "b.C_KeyNo", UDBClient.DefColType.COL_VCHAR, szKeyNo, szKeyNo.Length, nFlagLen
               );
            // A non-zero return from dbFetchRead skips the loop, and a non-zero dbFetchGet ends
            // it; dbFetchEnd is called in both cases.
            while (err == 0)
            {
                err = SocketManager.UDBClient.dbFetchGet();
                if (err == 0)
                {
                    // L_ID comes back as a 4-byte integer, decoded with the machine's byte order.
                    int uid = BitConverter.ToInt32(nUserId, 0);
                    // Each text is cut to the length the fetch reported for its column, not to the
                    // buffer size.
                    string sid = Common.GetString(szId, 0, BitConverter.ToInt32(nUniqueLen, 0));
                    string sunique = Common.GetString(szUnique, 0, BitConverter.ToInt32(nCountryLen, 0));                   
                    int seq = BitConverter.ToInt32(authType, 0);
                    string scountry = Common.GetString(szCountry, 0, BitConverter.ToInt32(nPhoneLen, 0));
                    string sphone = Common.GetString(szPhone, 0, BitConverter.ToInt32(nPeriodLen, 0));
                    string speriod = Common.GetString(szPeriod, 0, BitConverter.ToInt32(nKeyNoLen, 0));
                    string skeyno = Common.GetString(szKeyNo, 0, BitConverter.ToInt32(nFlagLen, 0));
                    // When the server flag is 1, name and unique value are decrypted into a
                    // 65-byte buffer and trailing NULs are stripped. The buffer is cleared between
                    // the two calls so the shorter result carries no bytes left over from the
                    // first.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        byte[] out_txt = new byte[65];
                        Seed256.RNativeAPI_DecrytoString(out_txt, sid);
                        sid = Common.GetString(out_txt);
                        sid = sid.Replace("\0", "");
                        System.Array.Clear(out_txt, 0, out_txt.Length);
                        Seed256.RNativeAPI_DecrytoString(out_txt, sunique);
                        sunique = Common.GetString(out_txt);
                        sunique = sunique.Replace("\0", "");
                    }
                    // 모바일 키가 지원되는 사용자만 표시
                    Common.memcpy(attrib, 0, seq);
                    // Only the second byte of the copied auth value is handed to USER_PROPERTY_EX,
                    // and its mobilekey flag decides whether the user is listed.
                    property.SetByte(attrib[1]);
                    if (property.mobilekey)
                    {
                        ListViewItem item = new ListViewItem();
                        // The ID is zero-padded to the configured uidCipher width, e.g. 42 with
                        // width 6 becomes "000042".
                        item.SubItems.Add(uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        item.SubItems.Add(sid);
                        item.SubItems.Add(sunique);
                        item.SubItems.Add(scountry);
                        item.SubItems.Add(sphone);
                        item.SubItems.Add(speriod);
                        // The status starts empty and is filled by Client_onSocketReceive after
                        // Apply.
                        item.SubItems.Add("");
                        // The key number goes into the zero-width column, so it travels with the
                        // row without being shown.
                        item.SubItems.Add(skeyno);

                        lsvUser.Items.Add(item);

                    }
                }
            }
            // The total shown counts only rows that passed the mobile-key check, not every fetched
            // record.
            SocketManager.UDBClient.dbFetchEnd();
            // total count
            lblstatus.Text = String.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.UNIQUE_TOTAL_COUNT), lsvUser.Items.Count);

        }

        /// <summary>
        /// Sends one request per checked row, in CheckedItems order. Rows are numbered 0, 1, 2, …
        /// in the headers so the replies can find them again, and the method returns without
        /// waiting for any reply.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            int nCount = lsvUser.CheckedItems.Count;
            // With nothing checked, only the notice is shown and no audit entry is written.
            if (nCount <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UNIQUE_NOTICE_MKEY_NOT_SELECT_USER));
                return;
            }
            // In the new-issue mode every row shares this start; in renewal mode it is overwritten
            // per row below.
            string szStartDay = dtpStart.Value.ToString("yyyyMMddHHmm");
            for (int i = 0; i < nCount; i++)
            {
                string strID = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_ID].Text;
                string strCountryCode = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_COUNTRYCODE].Text;
                string strPhone = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_PHONE].Text;
                string strKeyNo = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_KEYNO].Text;
                SendMobileKeyInfo sendMKUserInfo = new SendMobileKeyInfo();

                // Country code, phone and ID are copied as bytes and cut to the length of the
                // fixed packet field when longer.
                sendMKUserInfo.nType = 1;
                byte[] contyrycode = Common.GetBytes(strCountryCode);
                Common.memcpy(sendMKUserInfo.szCountryCode, 0, contyrycode, 0, sendMKUserInfo.szCountryCode.Length > contyrycode.Length ? contyrycode.Length : sendMKUserInfo.szCountryCode.Length);
                byte[] phoneno = Common.GetBytes(strPhone);
                Common.memcpy(sendMKUserInfo.szPhoneNo, 0, phoneno, 0, sendMKUserInfo.szPhoneNo.Length > phoneno.Length ? phoneno.Length : sendMKUserInfo.szPhoneNo.Length);
                byte[] userid = Common.GetBytes(strID);
                Common.memcpy(sendMKUserInfo.szUserid, 0, userid, 0, sendMKUserInfo.szUserid.Length > userid.Length ? userid.Length : sendMKUserInfo.szUserid.Length);
                // Both branches compute the end as one year after a date, but the renewal branch
                // starts from the row's stored end, not from the picker.
                if (m_bSearchLimit1Month == true)
                {
                    // The mode follows the search that listed the rows, not the radio button at
                    // Apply time. In this mode szStartDay is replaced with the row's period text.
                    szStartDay = lsvUser.CheckedItems[i].SubItems[(int)IDX_MKEY.BATCH_PERIOD].Text;
                    // The start sent for a renewal is the first 12 characters of the row's current
                    // period, so the key's start date is kept.
                    byte[] day = Common.GetBytes(szStartDay.Substring(0, 12));
                    MobileKeyManualUpdate mkey_manual_update = new MobileKeyManualUpdate();
                    Common.memcpy(mkey_manual_update.keyno, 0, Common.GetBytes(strKeyNo), 0, mkey_manual_update.keyno.Length > Common.GetLength(strKeyNo) ? Common.GetLength(strKeyNo) : mkey_manual_update.keyno.Length);
                    Common.memcpy(mkey_manual_update.bvaliddt, 0, day, 0, mkey_manual_update.bvaliddt.Length > day.Length ? day.Length : mkey_manual_update.bvaliddt.Length);
                    // Characters 12–23 of the period are the current end date; Convert.ToInt32
                    // throws if the row's period is shorter or not numeric.
                    System.DateTime newEndDt = new DateTime(Convert.ToInt32(szStartDay.Substring(12, 4)),
                        Convert.ToInt32(szStartDay.Substring(16, 2)),
                        Convert.ToInt32(szStartDay.Substring(18, 2)),
                        Convert.ToInt32(szStartDay.Substring(20, 2)),
                        Convert.ToInt32(szStartDay.Substring(22, 2)), 0);
                    // Example: end "202401010900" becomes 2025-01-01 09:00, sent as
                    // "202501010900".
                    newEndDt = newEndDt.AddYears(1);
                    day = Common.GetBytes(newEndDt.ToString("yyyyMMddHHmm"));
                    Common.memcpy(mkey_manual_update.evaliddt, 0, day, 0, mkey_manual_update.evaliddt.Length > day.Length ? day.Length : mkey_manual_update.evaliddt.Length);

                    SendManualRenewal(mkey_manual_update, i);
                }
                else
                {
                    byte[] day = Common.GetBytes(szStartDay);
                    Common.memcpy(sendMKUserInfo.szStartDay, 0, day, 0, sendMKUserInfo.szStartDay.Length > day.Length ? day.Length : sendMKUserInfo.szStartDay.Length);
                    // 발급 후 1년
                    System.DateTime newEndDt = new DateTime(Convert.ToInt32(szStartDay.Substring(0, 4)),
                        Convert.ToInt32(szStartDay.Substring(4, 2)),
                        Convert.ToInt32(szStartDay.Substring(6, 2)),
                        Convert.ToInt32(szStartDay.Substring(8, 2)),
                        Convert.ToInt32(szStartDay.Substring(10, 2)), 0);
                    // AddYears keeps the date valid: a start of 2024-02-29 10:30 gives an end of
                    // 2025-02-28 10:30.
                    newEndDt = newEndDt.AddYears(1);
                    day = Common.GetBytes(newEndDt.ToString("yyyyMMddHHmm"));
                    Common.memcpy(sendMKUserInfo.szEndDay, 0, day, 0, sendMKUserInfo.szEndDay.Length > day.Length ? day.Length : sendMKUserInfo.szEndDay.Length);

                    // Passing i ties the eventual reply to this row's position among the checked
                    // items.
                    SendImkeyNowIssue(sendMKUserInfo, i);
                }
            }

            // One audit entry is written per Apply after all requests are sent, regardless of how
            // the server answers.
            DBFunction dbf = new DBFunction();
            dbf.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, (byte)LOG.SECTION_EMPLOYEE, (byte)LOG.DETAIL_MOBILECARD, (byte)LOG.PROC_APPLY, "", "");
            
        }

        /// <summary>
        /// Wraps a new-issue payload in a packet header and hands both to the shared socket client.
        /// Param1 carries the row position that Client_onSocketReceive later uses as an index.
        /// </summary>
        private void SendImkeyNowIssue(SendMobileKeyInfo sendMKUserInfo, int nRow)
        {
            PACKET_HEADER header = new PACKET_HEADER();
            header.Start = SocketManager.START_MARK;
            header.Command = (byte)SocketManager.CMD.MOBILEKEY_NOWISSUE;
            header.ClientID = SystemConfig.CID;
            header.TerminalID = 0;
            header.Param1 = nRow;
            header.Param2 = 0;
            // ExtraDataLen is set before the header checksum so that the checksum covers the final
            // length.
            header.ExtraDataLen = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(sendMKUserInfo);
            // The header checksum is computed from the header as it stands here, before
            // ExtraCheckSum is set, so moving these two lines changes the bytes it covers.
            header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(header));
            header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(dravalix.common.converter.DataManager.StructToByte(sendMKUserInfo));

            SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(header), dravalix.common.converter.DataManager.StructToByte(sendMKUserInfo), false);

        }

        // 모바일 키 재발급
        private void SendManualRenewal(MobileKeyManualUpdate mkey_manual_update, int nRow)
        {
            // Builds the same header layout as SendImkeyNowIssue, but with the renewal command and
            // the renewal payload, so replies take the second branch of Client_onSocketReceive.
            PACKET_HEADER header = new PACKET_HEADER();
            header.Start = SocketManager.START_MARK;
            header.Command = (byte)SocketManager.CMD.MOBILEKEY_MANUAL_RENEWAL;
            header.ClientID = SystemConfig.CID;
            header.TerminalID = 0;
            header.Param1 = nRow;
            header.Param2 = 0;
            // The declared payload length is the marshalled size of the whole struct, which is
            // also the byte array sent below.
            header.ExtraDataLen = (ushort)System.Runtime.InteropServices.Marshal.SizeOf(mkey_manual_update);
            header.HeaderCheckSum = dravalix.common.converter.DataManager.GetHeaderCheckSum(dravalix.common.converter.DataManager.StructToByte(header));
            header.ExtraCheckSum = dravalix.common.converter.DataManager.GetExtraCheckSum(dravalix.common.converter.DataManager.StructToByte(mkey_manual_update));

            SocketManager.Client.SendMessage(dravalix.common.converter.DataManager.StructToByte(header), dravalix.common.converter.DataManager.StructToByte(mkey_manual_update), false);

        }   
    }
}
