/*
 * Lists users who have a mobile key record and shows the key issue history of the one the user
 * picks. The search button reads users straight from the database through a fetch cursor and fills
 * lsvLog, keeping only users whose auth flags include the mobile key bit. The issue-history button
 * takes the selected row's UUID, sends a MOBILEKEY_ISSUE_LOG request over the shared socket and
 * clears the list. The reply comes back through the socket receive handler and refills lsvLog with
 * one row per log record. The name and phone saved at request time are shown on each reply row.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using dravalix.socket;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;

using System.Runtime.InteropServices;

namespace dravalix.presentation.view.employee.mobileKey
{
    public partial class ucMobileKeyHistory : UserControl, IBasicStyle
    {
        /// <summary>
        /// Index of the selected row in lsvLog, or -1 when nothing is selected; it is reset
        /// whenever the list is cleared so it cannot point at a row that no longer exists.
        /// </summary>
        private int m_nSelectIndex;
        /// <summary>
        /// SubItem indexes for lsvLog rows, in the same order as the designer's columns; LOG_UUID
        /// is only present on rows built by the user search.
        /// </summary>
        private enum IDX_MKEY
        {
            LOG_ID,
            LOG_NAME,
            LOG_PHONE,
            LOG_PERIOD,
            LOG_EMAIL,
            LOG_STATUS,
            LOG_UUID
        }

        /// <summary>
        /// Copied from the selected row when history is requested, because the log records in the
        /// reply carry no name or phone of their own.
        /// </summary>
        private string m_userID;
        private string m_userName;
        private string m_userPhone;


        public ucMobileKeyHistory()
        {
            InitializeComponent();

            // The handler stays attached to the shared socket client until Destroy removes it, so
            // Destroy must be called when the control is discarded.
            SocketManager.Client.onSocketReceive += Client_onSocketReceive;
        }

        public void InitControlText()
        {            
            lblCondition.Text = MultiLanguage.GetText(MultiLanUnique.LNG_READ_ONLY_DESC);
            lblPhone.Text = MultiLanguage.GetText(MultiLanUnique.LNG_DEVICEINFO_MOBILEPHONE);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.LNG_NAME);
            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.LNG_SEARCH);
            btnIssueHistory.Text = MultiLanguage.GetText(MultiLanUnique.LNG_AUTH);

            this.col_period.Text = MultiLanguage.GetText(MultiLanUnique.LNG_TIME);
            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.LNG_ID_SHORT);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.LNG_NAME);
            this.col_pheon.Text = MultiLanguage.GetText(MultiLanUnique.LNG_DEVICEINFO_MOBILEPHONE);
            this.col_email.Text = MultiLanguage.GetText(MultiLanUnique.LNG_GROUP_EMAIL);
            this.col_status.Text = MultiLanguage.GetText(MultiLanUnique.LNG_AUTHTYPE);
            this.col_uuid.Text = "UUID";

            // Input limits for the search text boxes; resetting the selection here starts the
            // control with no row chosen.
            txtPhone.MaxLength = 12;
            txtName.MaxLength = 30;
            m_nSelectIndex = -1;
        }

        public void InitFont(Font font)
        {
        }
        public void InitData()
        {
        }

        public void Destroy()
        {
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }

        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // Only issue-log replies are handled; IssueLog runs through SafeInvoke, so lsvLog is
            // touched via the control's invoke path and not directly from the socket callback.
            if (e.PacketHeader.Command == (int)SocketManager.CMD.MOBILEKEY_ISSUE_LOG)
            {
                this.SafeInvoke(s => {
                    IssueLog(e);
                });
            }
        }

        private void IssueLog(SocketReceivedInfoEvent e)
        {
            PACKET_HEADER dh = e.PacketHeader;
            if (dh.Command == (int)SocketManager.CMD.MOBILEKEY_ISSUE_LOG)
            {
                // The reply payload is an array of fixed-size records; the count in Param1 is
                // clamped to what the payload can hold, e.g. record size 100, 250 payload bytes
                // and Param1 5 give nAvail 2 and nCount 2, and a negative Param1 gives 0.
                int nSize = Marshal.SizeOf(new MobileKeyIssueLog());
                int nAvail = (e.ExtraData == null || nSize <= 0) ? 0 : e.ExtraData.Length / nSize;
                int nCount = dh.Param1 < 0 ? 0 : (dh.Param1 > nAvail ? nAvail : dh.Param1);
                MobileKeyIssueLog[] LogList = new MobileKeyIssueLog[nCount];
                string action;
                
                for (int i = 0; i < nCount; i++)
                {
                    if (LogList[i] == null)
                        LogList[i] = new MobileKeyIssueLog();
                    byte[] pktData = new byte[nSize];
                    Common.memcpy(pktData, 0, e.ExtraData, nSize * i, nSize);
                    DataManager.ByteToStruct(pktData, LogList[i]);
                    // The user id is zero-padded to uidCipher digits, e.g. 42 with uidCipher 6
                    // becomes "000042".
                    ListViewItem item = new ListViewItem(LogList[i].uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                    item.SubItems.Add(m_userName);
                    item.SubItems.Add(m_userPhone);
                    item.SubItems.Add(Common.GetString(LogList[i].eventdt));
                    item.SubItems.Add(Common.GetString(LogList[i].email));
                    // The first byte of the action field picks the label: 'C' is issue, 'U' is
                    // update, 'D' is revoke, and anything else is unknown.
                    switch (Convert.ToChar(LogList[i].action[0]))
                    {
                        case 'C':
                            action = MultiLanguage.GetText(MultiLanUnique.LNG_ISSUE_KEY);
                            break;
                        case 'U':
                            action = MultiLanguage.GetText(MultiLanUnique.LNG_UPD);
                            break;
                        case 'D':
                            action = MultiLanguage.GetText(MultiLanUnique.LNG_REVOKE_KEY);
                            break;
                        default:
                            action = MultiLanguage.GetText(MultiLanUnique.LNG_UNKNOWN);
                            break;
                    }
                    // Rows built here have six cells and no UUID cell, so RequestImkeyLog returns
                    // early if one of them is selected.
                    item.SubItems.Add(action);
                    lsvLog.Items.Add(item);
                }
                lblstatus.Text = $"{MultiLanguage.GetText(MultiLanUnique.LNG_TOTAL)} {lsvLog.Items.Count}";

            }
        }    

        private void btnSearch_Click(object sender, EventArgs e)
        {            
            lsvLog.Items.Clear();
            m_nSelectIndex = -1;

            // The join links each user to its mobile key row, and "1=1" lets every optional filter
            // be appended with a leading "and"; users without a UUID are excluded.
            string Conditions = "On (a.L_ID = b.L_UID) where 1=1 and b.B_UUID is not null";
            if (!string.IsNullOrEmpty(this.txtPhone.Text))
                Conditions += $" and b.C_MobilePhone like '{"%"}{this.txtPhone.Text.Replace("'", "''")}{"%"}'";
            if (!string.IsNullOrEmpty(this.txtName.Text))
                Conditions += $" and a.C_Name like '{"%"}{this.txtName.Text.Replace("'", "''")}{"%"}'";
            
            // Each fetched column gets a fixed receive buffer plus a 4-byte length buffer;
            // dbFetchGet writes every row into these same arrays, so values must be read out
            // before the next fetch.
            byte[] left = new byte[4];
            byte[] right = new byte[4];
            byte[] name = new byte[65];
            byte[] namelen = new byte[4];
            byte[] type = new byte[4];
            byte[] typelen = new byte[4];
            byte[] value = new byte[13];
            byte[] valuelen = new byte[4];
            byte[] uid = new byte[16];
            byte[] uidStrlen = new byte[4];
            byte[] auth = new byte[2];
            byte authbyte;

            USER_PROPERTY_EX authStruct = new USER_PROPERTY_EX();

            // Five column descriptors follow, each given as column name, column type, buffer,
            // buffer size and length output.
            authbyte = SocketManager.UDBClient.dbFetchRead("tUser a left outer join iUserMobileKey b"
                                            , 5                // 속성 갯수
                                            , Conditions // 읽을 자료에 대한 조건절
                                            ,
                                            "a.L_ID", dravalix.socket.client.UDBClient.DefColType.COL_LONG,    left, left.Length,  right, "a.C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR,  name,        name.Length,     namelen,
                                            "a.L_AuthValue",  dravalix.socket.client.UDBClient.DefColType.COL_LONG,    type,        type.Length,    typelen,  "b.C_MobilePhone" , dravalix.socket.client.UDBClient.DefColType.COL_VCHAR,   value,  value.Length,  valuelen, 
                                            "b.B_UUID", dravalix.socket.client.UDBClient.DefColType.COL_LVBINARY,    uid,  uid.Length,    uidStrlen);

            // dbFetchGet returning 0 means a row was delivered; any other value ends the loop, and
            // dbFetchEnd is called afterwards even when dbFetchRead itself failed.
            while (authbyte == 0)
            {
                authbyte = SocketManager.UDBClient.dbFetchGet();
                if (authbyte == 0)
                {
                    int    ldata         = BitConverter.ToInt32(left, 0);
                    string nameStr       = Common.GetString(name, 0, BitConverter.ToInt32(namelen, 0));
                    int    rdata         = BitConverter.ToInt32(type, 0);
                    string valueStr      = Common.GetString(value, 0, BitConverter.ToInt32(valuelen, 0));
                    int    uidStrLenInt  = BitConverter.ToInt32(uid, 0);
                    // When user info is stored encrypted, the name is decrypted into a 65-byte
                    // buffer and trailing NUL characters are removed.
                    if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                    {
                        byte[] namedecrypt = new byte[65];
                        dravalix.common.crypto.Seed256.RNativeAPI_DecrytoString(namedecrypt, nameStr);
                        nameStr = Common.GetString(namedecrypt);
                        nameStr = nameStr.Replace("\0", "");
                    }
                    // The second byte of auth is decoded into flags, and only users with the
                    // mobile key flag set are listed.
                    Common.memcpy(auth, 0, rdata);
                    authStruct.SetByte(auth[1]);
                    if(authStruct.mobilekey)
                    {
                        ListViewItem item = new ListViewItem(ldata.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        item.SubItems.Add(nameStr);
                        item.SubItems.Add(valueStr);
                        // Time, email and status stay blank for user rows; they are filled only by
                        // history rows.
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        item.SubItems.Add("");
                        byte[] strUID = new byte[33];
                        // The 16 UUID bytes become 32 hex characters, with the 33rd byte left for
                        // the terminator.
                        Common.HexToStr(strUID, uid, 16);
                        item.SubItems.Add(Common.GetString(strUID));
                        lsvLog.Items.Add(item);
                    }

                }
            }
            SocketManager.UDBClient.dbFetchEnd();
            lblstatus.Text = $"{MultiLanguage.GetText(MultiLanUnique.LNG_TOTAL)} {lsvLog.Items.Count}";
        }

        private void RequestImkeyLog(int nIdx)
        {
            int nCount = lsvLog.Items.Count;
            // Rows with no UUID cell (history rows have six cells, so index 6 is absent) cannot
            // start a request.
            if (lsvLog.Items[nIdx].SubItems.Count <= (int)IDX_MKEY.LOG_UUID)
                return;
            string uuid = lsvLog.Items[nIdx].SubItems[(int)IDX_MKEY.LOG_UUID].Text;
            m_userID = lsvLog.Items[nIdx].SubItems[(int)IDX_MKEY.LOG_ID].Text;
            m_userName = lsvLog.Items[nIdx].SubItems[(int)IDX_MKEY.LOG_NAME].Text;
            m_userPhone = lsvLog.Items[nIdx].SubItems[(int)IDX_MKEY.LOG_PHONE].Text;
         
            PACKET_HEADER cmd = new PACKET_HEADER();
            cmd.Start = SocketManager.START_MARK;
            cmd.Command = (byte)SocketManager.CMD.MOBILEKEY_ISSUE_LOG;
            cmd.ClientID = SystemConfig.CID;
            cmd.TerminalID = 0;
            // Param1 carries the current row count and Param2 the selected index, and the UUID
            // text travels as the extra data.
            cmd.Param1 = nCount;
            cmd.Param2 = nIdx;
            cmd.ExtraDataLen = (UInt16)Common.GetLength(uuid);
            // The header checksum is computed over the header before ExtraCheckSum is filled in,
            // so swapping these two lines changes the checksum that is sent.
            cmd.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(cmd));
            cmd.ExtraCheckSum = DataManager.GetExtraCheckSum(Common.GetBytes(uuid));
            SocketManager.Client.SendMessage(DataManager.StructToByte(cmd), Common.GetBytes(uuid), false);
            // The list is emptied right after sending; IssueLog repopulates it when the reply
            // arrives.
            lsvLog.Items.Clear();
        }

        private void btnIssueHistory_Click(object sender, EventArgs e)
        {
            if (m_nSelectIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LNG_NOTI_NOT_SELECTED));
                return;
            }
            RequestImkeyLog(m_nSelectIndex);
            // The selection is cleared because the request empties the list.
            m_nSelectIndex = -1;
        }

        private void lsvLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when a selection is removed; the saved index is kept
            // in that case.
            if (lsvLog.SelectedItems.Count <= 0)
                return;
            m_nSelectIndex = lsvLog.SelectedItems[0].Index;
        }
    }
}
