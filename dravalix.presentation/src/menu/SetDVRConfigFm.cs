/*
 * Lists, adds, changes and removes the per-ID DVR connection records (address, port, login ID,
 * password and previous time) held in the iDVRInfo table through SocketManager.UDBClient. The
 * constructor fills the ID combo and then ReadData loads every row into the list view, with each
 * item's Name set to its ID text. Add, Modify and Delete each send the database call first, and
 * only when it returns zero do they update the list view, the shared SystemConfig.m_mapDVRInfo map
 * and the audit log. Selecting a list row copies its values back into the editors, which moves the
 * combo to that row's ID for the next Modify or Delete. The list view also serves as the form's
 * record of existing IDs for the duplicate check on Add.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.socket;
using dravalix.datamodel;
using dravalix.socket.client;
using DefColType = dravalix.socket.client.UDBClient.DefColType;

namespace dravalix.presentation.view.menu
{
    public partial class SetDVRConfigFm : BasicStyleFm
    {
        public SetDVRConfigFm()
        {
            // The combo and list view exist only after this call, so the ID loop and ReadData must
            // come after it.
            InitializeComponent();
            // The combo holds every ID from 1 to DravalixMaxDVR, whether or not a record exists
            // for it.
            for (int i = 1; i <= SystemConfig.DravalixMaxDVR; i++)
            {
                cbbDvrID.Items.Add(string.Format("{0}", i));
            }
            // Starting on the first entry means the handlers see index 0, which is ID 1, until the
            // user picks another ID.
            cbbDvrID.SelectedIndex = 0;
            ReadData();
        }

        /// <summary>
        /// Controls 의 Text 에 언어 텍스트 설정
        /// </summary>
        public override void InitControlText()
        {
            // The base runs first and its texts are then replaced for this form; each column
            // header uses the same text key as its matching label, so a column reads like the
            // editor it fills.
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.FM_DVRCONFIGURATION);
            this.lblID.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRID);
            this.lblIP.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRIPORDOMAIN);
            this.lblPort.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRPORT);
            this.lblLoginID.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRLOGINID);
            this.lblPwd.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRLOGINPASSWORD);
            this.lblPreTime.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_PREVTIME);
            this.btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_ADD);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CHANGE);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_DELETE);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_CLOSE);

            this.col_No.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRID);
            this.col_IpAddress.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRIPORDOMAIN);
            this.col_PortNo.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRPORT);
            this.col_LogID.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRLOGINID);
            this.col_LogPwd.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRLOGINPASSWORD);
            this.col_PlayTime.Text = MultiLanguage.GetText(MultiLanUnique.STRING_REC_PREVTIME);
        }

        public override void InitFont()
        {
            // Nothing beyond the base font setup is done here.
            base.InitFont();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // DVR IDs are the combo index plus one, because the combo holds "1".."DravalixMaxDVR"
            // in order, so index 0 means ID 1.
            int dvrID = cbbDvrID.SelectedIndex + 1;
            // CheckListExist has already shown a message when it returns false, so Add just stops;
            // the duplicate test looks at the list view rows, not the database.
            if (!CheckListExist(dvrID))
            {
                return;
            }

            if (!CheckValidate())
            {
                return;
            }

            // The count 6 must match the number of column groups that follow, each given as name,
            // type, value, size; text columns pass Common.GetLength of the text and numeric ones
            // pass SIZE_OF_LONG. CheckValidate has already confirmed that the port text parses as
            // an int.
            byte ret = SocketManager.UDBClient.dbRecordWrite("iDVRInfo", 6,
                "L_DVRID", DefColType.COL_LONG, dvrID, COL_SIZE.SIZE_OF_LONG,
                "C_DVRIP", DefColType.COL_CHAR, this.txtDvrIP.Text, Common.GetLength(this.txtDvrIP.Text),
                "L_DVRPort", DefColType.COL_LONG, Convert.ToInt32(this.txtDvrPort.Text), COL_SIZE.SIZE_OF_LONG,
                "C_DVRLoginID", DefColType.COL_CHAR, this.txtDvrLogID.Text, Common.GetLength(this.txtDvrLogID.Text),
                "C_DVRLoginPW", DefColType.COL_CHAR, this.txtDvrPwd.Text, Common.GetLength(this.txtDvrPwd.Text),
                "L_PrevTime", DefColType.COL_LONG, (int)txtPrevTime.Value, COL_SIZE.SIZE_OF_LONG);
            // Any nonzero result stops the method before the view, map or audit log change, so
            // they reflect only rows the database accepted.
            if (ret != 0)
            {
                MessageBoxEx.Show("iDVRInfo Write Fail");
                return;
            }

            // update view
            ListViewItem item = new ListViewItem(dvrID.ToString());
            // The item's Name is the ID text so that Items.Find in Modify and RemoveByKey in
            // Delete can locate the row by key.
            item.Name = dvrID.ToString();
            item.SubItems.Add(this.txtDvrIP.Text);
            item.SubItems.Add(this.txtDvrPort.Text);
            item.SubItems.Add(this.txtDvrLogID.Text);
            item.SubItems.Add(this.txtDvrPwd.Text);
            item.SubItems.Add(this.txtPrevTime.Value.ToString());
            this.lsvDVR.Items.Add(item);

            // update local hashtable
            DvrInfo DVR = new DvrInfo();
            DVR.dvrID = dvrID;
            DVR.dvrIP = this.txtDvrIP.Text;
            DVR.dvrPort = Convert.ToInt32(this.txtDvrPort.Text);
            DVR.dvrLoginID = this.txtDvrLogID.Text;
            DVR.dvrLoginPW = this.txtDvrPwd.Text;
            DVR.prevTime = (int)this.txtPrevTime.Value;
            // Other code reading SystemConfig sees the new DVR through this map, keyed by the same
            // ID as the database row.
            SystemConfig.m_mapDVRInfo.Add(dvrID, DVR);

            // DB에 감사로그 저장
            DBFunction func = new DBFunction();
            // The audit entry records the insert with the DVR ID as text, written only after the
            // database write succeeded.
            func.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_DVR_CONFIG, LOG.PROC_INSERT, dvrID.ToString(), "");
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.cbbDvrID.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STRING_SEL_DVR));
                return;
            }

            if (!CheckValidate())
            {
                return;
            }

            // Same index-to-ID mapping as Add: index 2 gives ID 3 and the clause "where L_DVRID =
            // 3".
            int dvrID = this.cbbDvrID.SelectedIndex + 1;
            string where = string.Format("where L_DVRID = {0}", dvrID);

            // Only five columns are sent because the ID picks the row through the where clause and
            // is not itself changed; the count must match the groups that follow.
            byte ret = SocketManager.UDBClient.dbRecordUpdate("iDVRInfo", 5, where,
                "C_DVRIP", DefColType.COL_CHAR, this.txtDvrIP.Text, Common.GetLength(this.txtDvrIP.Text),
                "L_DVRPort", DefColType.COL_LONG, Convert.ToInt32(this.txtDvrPort.Text), COL_SIZE.SIZE_OF_LONG,
                "C_DVRLoginID", DefColType.COL_CHAR, this.txtDvrLogID.Text, Common.GetLength(this.txtDvrLogID.Text),
                "C_DVRLoginPW", DefColType.COL_CHAR, this.txtDvrPwd.Text, Common.GetLength(this.txtDvrPwd.Text),
                "L_PrevTime", DefColType.COL_LONG, (int)this.txtPrevTime.Value, COL_SIZE.SIZE_OF_LONG);
            if (ret != 0)
            {
                MessageBoxEx.Show("iDVRInfo DB Update Fail");
                return;
            }

            // Find with false matches item Names only; when no list row carries this ID, the view
            // and map are left unchanged even though the database update went through.
            ListViewItem[] items = this.lsvDVR.Items.Find(dvrID.ToString(), false);
            if (items != null && items.Length > 0)
            {
                items[0].SubItems[1].Text = this.txtDvrIP.Text;
                items[0].SubItems[2].Text = this.txtDvrPort.Text;
                items[0].SubItems[3].Text = this.txtDvrLogID.Text;
                items[0].SubItems[4].Text = this.txtDvrPwd.Text;
                items[0].SubItems[5].Text = this.txtPrevTime.Value.ToString();

                // An existing map entry is replaced by a new object; an ID not already in the map
                // gets no entry here.
                if (SystemConfig.m_mapDVRInfo.ContainsKey(dvrID))
                {
                    DvrInfo DVR = new DvrInfo();
                    DVR.dvrID = dvrID;
                    DVR.dvrIP = this.txtDvrIP.Text;
                    DVR.dvrPort = Convert.ToInt32(this.txtDvrPort.Text);
                    DVR.dvrLoginID = this.txtDvrLogID.Text;
                    DVR.dvrLoginPW = this.txtDvrPwd.Text;
                    DVR.prevTime = (int)this.txtPrevTime.Value;

                    SystemConfig.m_mapDVRInfo[dvrID] = DVR;
                }
            }

            // DB에 감사로그 저장
            DBFunction func = new DBFunction();
            // This runs whether or not a list row was found, as long as the database update
            // succeeded.
            func.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_DVR_CONFIG, LOG.PROC_MODIFY, dvrID.ToString(), "");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.cbbDvrID.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STRING_SEL_DVR));
                return;
            }

            int dvrID = this.cbbDvrID.SelectedIndex + 1;
            string where = string.Format("where L_DVRID = {0}", dvrID);

            // Deletion is sent for the selected ID regardless of whether the list holds that ID.
            byte ret = SocketManager.UDBClient.dbRecordDelete("iDVRInfo", where);
            if (ret == 0)
            {
                // RemoveByKey removes the item whose Name equals the ID text set in Add or
                // ReadData.
                this.lsvDVR.Items.RemoveByKey(dvrID.ToString());

                // update local hashtable
                if (SystemConfig.m_mapDVRInfo.ContainsKey(dvrID))
                {
                    SystemConfig.m_mapDVRInfo.Remove(dvrID);
                }

                // DB에 감사로그 저장
                DBFunction func = new DBFunction();
                // The delete is audited only in the success branch.
                func.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_DVR_CONFIG, LOG.PROC_DELETE, dvrID.ToString(), "");
            }
            else
            {
                MessageBoxEx.Show("iDVRInfo DB Delete Fail");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The checks run in order (address, port, login ID) and return at the first failure, so
        /// one click shows at most one message; an empty port text fails TryParse, while a value
        /// such as 65000 passes.
        /// </summary>
        private bool CheckValidate()
        {
            // The address, a numeric port and the login ID are required. The password may be
            // empty.
            if (this.txtDvrIP.Text.Length <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STRING_SET_DVR_IP));
                return false;
            }

            if (!int.TryParse(this.txtDvrPort.Text, out _))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRPORT));
                return false;
            }

            if (this.txtDvrLogID.Text.Length <= 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.STRING_SET_DVRID));
                return false;
            }

            return true;
        }

        private void ReadData()
        {
            this.lsvDVR.Items.Clear();

            // Each column gets a value buffer and a length buffer; the three text columns get 101
            // bytes each, and the length buffers receive the byte count actually used for the
            // current row.
            byte[] yDVR = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yDVRLen = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yIP = new byte[101];
            byte[] yIPLen = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yPort = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yPortLen = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yLogID = new byte[101];
            byte[] yLogIDLen = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yLogPwd = new byte[101];
            byte[] yLogPwdLen = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yPlayTime = new byte[COL_SIZE.SIZE_OF_LONG];
            byte[] yPlayTimeLen = new byte[COL_SIZE.SIZE_OF_LONG];

            try
            {
                // Ordering by L_DVRID makes the list show rows in ascending ID.
                string order = " order by L_DVRID";
                // dbFetchRead binds the buffers and returns zero when the query started; each
                // later dbFetchGet overwrites the same buffers with the next row.
                byte ret = SocketManager.UDBClient.dbFetchRead("iDVRInfo", 6, order,
                    "L_DVRID", DefColType.COL_LONG, yDVR, yDVR.Length, yDVRLen,
                    "C_DVRIP", DefColType.COL_CHAR, yIP, yIP.Length, yIPLen,
                    "L_DVRPort", DefColType.COL_LONG, yPort, yPort.Length, yPortLen,
                    "C_DVRLoginID", DefColType.COL_CHAR, yLogID, yLogID.Length, yLogIDLen,
                    "C_DVRLoginPW", DefColType.COL_CHAR, yLogPwd, yLogPwd.Length, yLogPwdLen,
                    "L_PrevTime", DefColType.COL_LONG, yPlayTime, yPlayTime.Length, yPlayTimeLen);
                while (ret == 0)
                {
                    // The loop ends at the first nonzero result from either the start or a fetch,
                    // and the finally block then ends the fetch even if reading a row throws.
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret != 0)
                        break;

                    // read value
                    int dvrID = BitConverter.ToInt32(yDVR, 0);
                    // Only the first N bytes are decoded, N taken from the length buffer, so a
                    // stored length of 11 turns bytes 0 to 10 into the address.
                    string ip = Common.GetString(yIP, 0, BitConverter.ToInt32(yIPLen, 0));
                    int port = BitConverter.ToInt32(yPort, 0);
                    string logID = Common.GetString(yLogID, 0, BitConverter.ToInt32(yLogIDLen, 0));
                    string logPwd = Common.GetString(yLogPwd, 0, BitConverter.ToInt32(yLogPwdLen, 0));
                    int playTime = BitConverter.ToInt32(yPlayTime, 0);

                    // update view
                    ListViewItem item = new ListViewItem(dvrID.ToString());
                    item.Name = dvrID.ToString();
                    item.SubItems.Add(ip);
                    item.SubItems.Add(port.ToString());
                    item.SubItems.Add(logID);
                    item.SubItems.Add(logPwd);
                    item.SubItems.Add(playTime.ToString());
                    this.lsvDVR.Items.Add(item);
                }
            }
            finally
            {
                // end of read
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        private bool CheckListExist(int dvrID)
        {
            // The first column text is parsed back to an int, so the row text "7" matches ID 7.
            int count = lsvDVR.Items.Count;
            for (int i = 0; i < count; i++)
            {
                string id = lsvDVR.Items[i].SubItems[0].Text;
                if (Convert.ToInt32(id) == dvrID)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.FM_ALREADY_EXIST));
                    return false;
                }
            }

            return true;
        }

        private void lsvDVR_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting fires this event with no selection, in which case the editors keep their
            // current values.
            if (this.lsvDVR.SelectedItems.Count < 1)
            {
                return;
            }

            // In a DropDownList combo, setting Text selects the item with that text, so the ID
            // text "3" selects index 2, which Modify and Delete turn back into ID 3.
            this.cbbDvrID.Text = this.lsvDVR.SelectedItems[0].SubItems[0].Text;
            this.txtDvrIP.Text = this.lsvDVR.SelectedItems[0].SubItems[1].Text;
            this.txtDvrPort.Text = this.lsvDVR.SelectedItems[0].SubItems[2].Text;
            this.txtDvrLogID.Text = this.lsvDVR.SelectedItems[0].SubItems[3].Text;
            this.txtDvrPwd.Text = this.lsvDVR.SelectedItems[0].SubItems[4].Text;
            // The stored previous time is turned back into the NumericUpDown value, whose range is
            // 0 to 1800.
            this.txtPrevTime.Value = Convert.ToInt32(this.lsvDVR.SelectedItems[0].SubItems[5].Text);
        }
    }
}
