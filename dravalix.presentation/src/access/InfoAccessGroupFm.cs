/*
 * Shows an editor for one access group: the combo box lists existing group codes and the list view
 * shows every access area with the schedules of its four doors, checked where the area belongs to
 * the selected group. On load the combo box and area list are filled, and then the group held in
 * m_strCode is selected, which loads its name and ticks its areas. Apply writes the group header
 * and replaces its area rows inside one manual transaction, committing only if every write
 * returned 0. After a commit it notifies the owner through onUpdate, broadcasts the change, writes
 * an audit entry and updates the cached group list in SystemConfig.AccessInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access
{
    public partial class InfoAccessGroupFm : BasicStyle3Fm
    {
        /// <summary>
        /// Raised after a successful apply with the group code, its name and the comma-joined list
        /// of checked area codes, which is passed in the remark slot.
        /// </summary>
        public delegate void UpdateDelegate(string code, string name, string remark);
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Lets the owner turn a door's schedule code into a display name: it receives the schedule
        /// code and column 1, writes the name into the ref string and returns a negative value when
        /// the code cannot be resolved.
        /// </summary>
        public delegate int AccessGroupDelegate(String strCode, int col, ref String str);
        public event AccessGroupDelegate onGetScheduleCode;

        /// <summary>
        /// Used after a commit to broadcast the access-group change to other clients.
        /// </summary>
        private SocketFunction m_socFunc = new SocketFunction();
        /// <summary>
        /// Group code to preselect when the form loads, read by GetAccessArea; after a successful
        /// or failed apply it holds the code that was applied.
        /// </summary>
        public string m_strCode;

        public InfoAccessGroupFm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The combo box is filled first and the area list second, because GetAccessArea finishes
        /// by selecting m_strCode, and that selection ticks rows in the list and so needs the rows
        /// to exist.
        /// </summary>
        private void InfoAccessGroupFm_Load(object sender, EventArgs e)
        {
            GetAccessGroup();
            GetAccessArea();
        }
        /// <summary>
        /// Replaces the designer placeholder captions with localized text; each door column header
        /// is built as the door label, the door number and the access-time label, for example door
        /// label, then "1", a space and the access-time label.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            Text = MultiLanguage.GetText(MultiLanUnique.LN_DOOR_GROUP);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_DOOR_GROUP_0);
            btnApply.Text = MultiLanguage.GetText(MultiLanUnique.LN_APPLY);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.LN_CLOSE);
            lbCode.Text = MultiLanguage.GetText(MultiLanUnique.LN_CODE);
            lbName.Text = MultiLanguage.GetText(MultiLanUnique.LN_NAME);
            gbAccessGroup.Text = MultiLanguage.GetText(MultiLanUnique.LN_DOOR_GROUP_ADD);
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.LN_CHECK);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.LN_ID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.LN_NAME);
            col_door1.Text = string.Format("{0}1 {1}", MultiLanguage.GetText(MultiLanUnique.LN_DOOR), MultiLanguage.GetText(MultiLanUnique.LN_ACCESS_TIME));
            col_door2.Text = string.Format("{0}2 {1}", MultiLanguage.GetText(MultiLanUnique.LN_DOOR), MultiLanguage.GetText(MultiLanUnique.LN_ACCESS_TIME));
            col_door3.Text = string.Format("{0}3 {1}", MultiLanguage.GetText(MultiLanUnique.LN_DOOR), MultiLanguage.GetText(MultiLanUnique.LN_ACCESS_TIME));
            col_door4.Text = string.Format("{0}4 {1}", MultiLanguage.GetText(MultiLanUnique.LN_DOOR), MultiLanguage.GetText(MultiLanUnique.LN_ACCESS_TIME));
            btnLiftOption.Text = MultiLanguage.GetText(MultiLanUnique.LN_USER_OPTION_17);
        }
        /// <summary>
        /// Only the apply and close buttons are given the form's font here.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            btnApply.Font = Font;
            btnClose.Font = Font;
        }
        /// <summary>
        /// Rebuilds the combo box from the cached group list, leaving out the "****" code so it
        /// can't be chosen for editing.
        /// </summary>
        private void GetAccessGroup()
        {
            cbAccessGroup.Items.Clear();
            List<CodeName> lstCode = SystemConfig.AccessInfo.GetCodeNames();
            foreach (CodeName code in lstCode)
            {
                if (!code.Code.Equals("****"))
                {
                    cbAccessGroup.Items.Add(code.Code);
                }
            }
        }
        /// <summary>
        /// Reads every row of cAccessArea ordered by C_Code and adds one list row per area. Each
        /// fetch overwrites the same fixed buffers, so each value is decoded straight away using
        /// the length that the client writes into the paired 4-byte buffer.
        /// </summary>
        private void GetAccessArea()
        {
            String strCode;
            String strName;
            String strData = "";

            // Buffer sizes bound what can be read: 5 bytes for the code, 31 for the name and 5 for
            // each door's schedule code.
            byte[] bysCode = new byte[5];
            byte[] bysCodeByteLen = new byte[4];
            byte[] bysName = new byte[31];
            byte[] bysNameByteLen = new byte[4];
            byte[] bysAccessTime1 = new byte[5];
            byte[] bysTid1 = new byte[5];
            byte[] bysAccessTime2 = new byte[5];
            byte[] bysTid2 = new byte[5];
            byte[] bysAccessTime3 = new byte[5];
            byte[] bysTid3 = new byte[5];
            byte[] bysAccessTime4 = new byte[5];
            byte[] bysTid4 = new byte[5];

            try
            {
                // Binds six columns to the buffers; a return of 0 means the query was opened and
                // rows can be pulled with dbFetchGet.
                byte result = SocketManager.UDBClient.dbFetchRead("cAccessArea", 6,
                    "order by C_Code", "C_Code", UDBClient.DefColType.COL_CHAR,
                    bysCode, bysCode.Length, bysCodeByteLen, "C_Name",
                    UDBClient.DefColType.COL_VCHAR, bysName, bysName.Length, bysNameByteLen,
                    "C_AccessTime", UDBClient.DefColType.COL_VCHAR, bysAccessTime1, bysAccessTime1.Length, bysTid1,
                    "C_AccessTime2", UDBClient.DefColType.COL_VCHAR, bysAccessTime2, bysAccessTime2.Length, bysTid2,
                    "C_AccessTime3", UDBClient.DefColType.COL_VCHAR, bysAccessTime3, bysAccessTime3.Length, bysTid3,
                    "C_AccessTime4", UDBClient.DefColType.COL_VCHAR, bysAccessTime4, bysAccessTime4.Length, bysTid4);
                // Shared by every row and door: the handler writes the resolved schedule name
                // here, and if no handler is subscribed it is never assigned and stays empty.
                String strErrorCodeName = "";
                // The loop ends on the first nonzero result from dbFetchGet, which marks the end
                // of rows or a read error.
                while (result == 0)
                {
                    result = SocketManager.UDBClient.dbFetchGet();
                    if (result == 0)
                    {

                        // The byte count comes from the length buffer as a little-endian Int32
                        // read by BitConverter, so a 4-character code with length 4 decodes from
                        // bysCode[0..3].
                        strCode = Common.GetString(bysCode, 0, BitConverter.ToInt32(bysCodeByteLen, 0));
                        strName = Common.GetString(bysName, 0, BitConverter.ToInt32(bysNameByteLen, 0));
                        // Areas with the "****" code are not listed, the same as in the combo box.
                        if (strCode == "****")
                        {
                            continue;
                        }
                        // The item's own text fills the checkbox column, so the code lands in
                        // SubItems[1], the name in SubItems[2] and the four doors in SubItems[3]
                        // to SubItems[6]; the code match in cbAccessGroup_SelectedIndexChanged and
                        // the saving loop in btOK_Click both read SubItems[1].
                        ListViewItem item = new ListViewItem();
                        item.SubItems.Add(strCode);
                        item.SubItems.Add(strName);

                        for (int i = 0; i < 4; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    strData = Common.GetString(bysAccessTime1, 0, BitConverter.ToInt32(bysTid1, 0));
                                    break;
                                case 1:
                                    strData = Common.GetString(bysAccessTime2, 0, BitConverter.ToInt32(bysTid2, 0));
                                    break;
                                case 2:
                                    strData = Common.GetString(bysAccessTime3, 0, BitConverter.ToInt32(bysTid3, 0));
                                    break;
                                case 3:
                                    strData = Common.GetString(bysAccessTime4, 0, BitConverter.ToInt32(bysTid4, 0));
                                    break;
                            }
                            // An empty or "****" schedule is shown as "**** : " followed by the
                            // localized not-configured text.
                            if (strData.Length == 0 || strData.Equals("****"))
                            {
                                strData = String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LN_NOT_CONFIGURATION));
                            }
                            else
                            {
                                // Starting at 0 means that with no handler subscribed the schedule
                                // still counts as resolved and is shown as "code : " with an empty
                                // name.
                                int result1 = 0;
                                if (onGetScheduleCode != null)
                                    result1 = onGetScheduleCode(strData, 1, ref strErrorCodeName);
                                // For example, if the handler returns 0 for schedule code "0003"
                                // and writes its name into the ref string, the cell reads "0003 :
                                // " followed by that name.
                                if (result1 >= 0)
                                {
                                    strData = String.Format("{0} : {1}", strData, strErrorCodeName);
                                }
                                else
                                {
                                    strData = String.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.LN_NOT_CONFIGURATION));
                                }
                            }
                            item.SubItems.Add(strData);
                        }
                        lsvAccessArea.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // A read failure disables Apply so a partly loaded list can't be saved over the
                // group's stored areas.
                btnApply.Enabled = false;
                MessageBoxEx.Show(ex.Message, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The fetch is closed even when the read threw or returned a nonzero result before
                // any row was fetched.
                SocketManager.UDBClient.dbFetchEnd();
            }
            // Called directly after setting the text, so the name box and checks are loaded for
            // m_strCode however the combo box reacts to the assignment.
            cbAccessGroup.Text = m_strCode;
            cbAccessGroup_SelectedIndexChanged(this, new EventArgs());
        }
        /// <summary>
        /// Loads the selected group: clears every check, reads the group's name from cAccessGroup
        /// and then ticks each area whose iAccessGroup row for this group has L_Type 1.
        /// </summary>
        private void cbAccessGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strCode = cbAccessGroup.Text;
            for (int i = 0; i < lsvAccessArea.Items.Count; i++)
            {
                lsvAccessArea.Items[i].Checked = false;
            }
            byte[] bysAccessGroupName = new byte[31];
            byte[] bysAccessGroupNameByteLen = new byte[4];
            byte[] bysType = new byte[4];
            byte[] bysTypeByteLen = new byte[4];
            byte[] bysCode1 = new byte[5];
            byte[] bysCodeByteLen1 = new byte[4];

            // Single quotes in the code are doubled so the value stays inside the SQL string
            // literal, for example O'K becomes 'O''K'.
            string sWhere = string.Format("where C_Code = '{0}'", strCode.Replace("'", "''"));
            byte result = SocketManager.UDBClient.dbRecordRead("cAccessGroup", 1, sWhere,
              "C_Name", UDBClient.DefColType.COL_VCHAR, bysAccessGroupName,
              bysAccessGroupName.Length, bysAccessGroupNameByteLen);
            // If no cAccessGroup record matches, such as a newly typed code, the name box keeps
            // its old text and every area stays unchecked.
            if (result == 0)
            {
                txtName.Text = Common.GetString(bysAccessGroupName, 0, BitConverter.ToInt32(bysAccessGroupNameByteLen, 0));
                try
                {

                    // The same filter on C_Code is used against iAccessGroup, which holds one row
                    // per area linked to the group.
                    result = SocketManager.UDBClient.dbFetchRead("iAccessGroup", 2, sWhere,
                    "L_Type", UDBClient.DefColType.COL_LONG, bysType, bysType.Length, bysTypeByteLen,
                    "C_AccessCode", UDBClient.DefColType.COL_VCHAR, bysCode1, bysCode1.Length, bysCodeByteLen1);
                    if (result == 0)
                    {
                        // Each fetched link is compared with every list row, so the cost grows
                        // with the number of links times the number of areas.
                        while (SocketManager.UDBClient.dbFetchGet() == 0)
                        {
                            for (int nItem = 0; nItem < lsvAccessArea.Items.Count; nItem++)
                            {
                                strCode = lsvAccessArea.Items[nItem].SubItems[1].Text;
                                if (strCode.Equals(Common.GetString(bysCode1, 0, BitConverter.ToInt32(bysCodeByteLen1, 0))))
                                {
                                    // Only links of type 1 tick a row, which matches the type that
                                    // btOK_Click writes.
                                    if (BitConverter.ToInt32(bysType, 0) == 1)
                                    {
                                        lsvAccessArea.Items[nItem].Checked = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    btnApply.Enabled = false;
                    MessageBoxEx.Show(ex.Message, "",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    SocketManager.UDBClient.dbFetchEnd();
                }
            }
        }
        /// <summary>
        /// Saves the group shown in the form: validates the code and name, updates or inserts the
        /// cAccessGroup header, deletes its iAccessGroup links and writes one link per checked
        /// area, all in one transaction.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            m_strCode = cbAccessGroup.Text;
            string sWhere = string.Format("where C_Code = '{0}'", m_strCode.Replace("'", "''"));
            //기본값을 설정한다
            byte[] bysTime = new byte[5];
            byte[] bysTimeByteLen = new byte[4];
            String strCode = "";
            String strName = "";
            String strRemark = "";
            int nType = 0;
            int nLen = 4;

            // Validation runs before autocommit is turned off, so an early return leaves the
            // transaction mode unchanged.
            if (!this.CheckCodeAndName(4, 30))
            {
                return;
            }
            strCode = m_strCode;
            strName = txtName.Text;

            // From here on, writes stay pending until the commit or rollback at the end of the
            // method.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
            bool bSuccess = true;
            bool isInsertAudit = false;
            // The read only tests whether the code already exists; it decides between update and
            // insert and whether the audit entry is logged as an insert or a modify.
            byte result = SocketManager.UDBClient.dbRecordRead("cAccessGroup", 1, sWhere,
                      "C_Code", UDBClient.DefColType.COL_CHAR, bysTime, bysTime.Length,
                      bysTimeByteLen);
            if (result == 0)
            {
                // An existing group gets its name replaced, L_Flag set to 0 and the remark
                // cleared.
                result = SocketManager.UDBClient.dbRecordUpdate("cAccessGroup", 3, sWhere,
                "C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
                "L_Flag", UDBClient.DefColType.COL_LONG, nType, nLen, "C_Remark", UDBClient.DefColType.COL_CHAR,
                strRemark, Common.GetLength(strRemark));
            }
            else
            {
                // Marks the new-group path so a successful commit also adds the code to the combo
                // box and the cached list.
                isInsertAudit = true;
                result = SocketManager.UDBClient.dbRecordWrite("cAccessGroup", 4,
                 "C_Code", UDBClient.DefColType.COL_CHAR, strCode, Common.GetLength(strCode),
                 "C_Name", UDBClient.DefColType.COL_VCHAR, strName, Common.GetLength(strName),
                 "L_Flag", UDBClient.DefColType.COL_LONG, nType, nLen, "C_Remark", UDBClient.DefColType.COL_CHAR,
                 strRemark, Common.GetLength(strRemark));
            }
            if (result != 0)
            {
                bSuccess = false;
            }
            List<int> lstAreaTid = new List<int>();
            String textUser = "";
            // The links are rewritten only when the header write succeeded.
            if (result == 0)
            {
                // Deleting all old links first means the checked rows written below become the
                // group's complete membership, so an area that is unchecked is dropped.
                result = SocketManager.UDBClient.dbRecordDelete("iAccessGroup", sWhere);
                // A failed delete marks the save as failed but the loop still runs, and the
                // rollback at the end discards its writes.
                if (result != 0)
                {
                    bSuccess = false;
                }
                String strData;
                int l_Type = 1;
                byte[] bysType = new byte[4];
                byte[] bysTypeByteLen = new byte[4];
                for (int nItem = 0; nItem < lsvAccessArea.Items.Count; nItem++)
                {
                    strData = lsvAccessArea.Items[nItem].SubItems[1].Text;
                    if (lsvAccessArea.Items[nItem].Checked)
                    {

                        // Each checked area becomes one link row of type 1; the first failed write
                        // stops the loop and leads to a rollback.
                        result = SocketManager.UDBClient.dbRecordWrite("iAccessGroup", 3,
                          "C_Code", UDBClient.DefColType.COL_CHAR, strCode, Common.GetLength(strCode),
                        "L_Type", UDBClient.DefColType.COL_LONG, l_Type, nLen,
                        "C_AccessCode", UDBClient.DefColType.COL_VCHAR, strData, Common.GetLength(strData));
                        if (result != 0)
                        {
                            bSuccess = false;
                            break;
                        }
                        // Builds the list passed to onUpdate, with a trailing separator: checking
                        // "0001" and "0002" gives "0001, 0002, ".
                        textUser += strData + ", ";
                        string search = string.Format("where C_Code = '{0}'", strData.Replace("'", "''"));
                        try
                        {
                            // Collects the L_Tid values recorded in iAccessArea for this area into
                            // lstAreaTid; errors from this lookup are swallowed and don't affect
                            // bSuccess.
                            result = SocketManager.UDBClient.dbFetchRead("iAccessArea", 1, search,
                                    "L_Tid", UDBClient.DefColType.COL_LONG, bysType, bysType.Length, bysTypeByteLen);
                            int nCnt = 0;
                            while (result == 0)
                            {
                                result = SocketManager.UDBClient.dbFetchGet();
                                if (result == 0)
                                {
                                    // nCnt counts the entries visited before the loop stops on a
                                    // match, and the value is appended when that count reaches the
                                    // list's length.
                                    foreach (int b in lstAreaTid)
                                    {
                                        nCnt++;
                                        if (b == Convert.ToInt32(BitConverter.ToInt32(bysType, 0)))
                                        {
                                            break;

                                        }
                                    }
                                    if (nCnt == lstAreaTid.Count)
                                    {
                                        lstAreaTid.Add(Convert.ToInt32(BitConverter.ToInt32(bysType, 0)));
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            SocketManager.UDBClient.dbFetchEnd();
                        }
                    }
                    else
                    {
                        // Unchecked areas get the same L_Tid lookup, so lstAreaTid gathers values
                        // from every listed area, checked or not.
                        string search = string.Format("where C_Code = '{0}'", strData.Replace("'", "''"));
                        try
                        {
                            result = SocketManager.UDBClient.dbFetchRead("iAccessArea", 1, search,
                                    "L_Tid", UDBClient.DefColType.COL_LONG, bysType, bysType.Length, bysTypeByteLen);
                            int nCnt = 0;
                            while (result == 0)
                            {
                                result = SocketManager.UDBClient.dbFetchGet();
                                if (result == 0)
                                {
                                    foreach (int b in lstAreaTid)
                                    {
                                        nCnt++;
                                        if (b == Convert.ToInt32(BitConverter.ToInt32(bysType, 0)))
                                        {
                                            break;

                                        }
                                    }
                                    if (nCnt == lstAreaTid.Count)
                                    {
                                        lstAreaTid.Add(Convert.ToInt32(BitConverter.ToInt32(bysType, 0)));
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            SocketManager.UDBClient.dbFetchEnd();
                        }
                    }
                }
            }
            // Commits only when the header write, the delete and every link write returned 0;
            // otherwise the else branch rolls back and restores autocommit without showing a
            // message.
            if (bSuccess)
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                // Waits after the commit before notifying others, 500 ms for the DB_ACCESS
                // database type and 100 ms for any other.
                if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
                {
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
                if (onUpdate != null)
                {
                    onUpdate(strCode, strName, textUser);
                    
                }
                // Broadcast after onUpdate, so the owner's view is updated before other clients
                // are told about the group code.
                m_socFunc.BroadcastClientModify(JOB.JOB_ACCESSGROUP, JOB.END,
                       strCode);
                CodeName codeName = new CodeName();
                codeName.Code = strCode;
                codeName.Name = strName;
                DBFunction dBFunction = new DBFunction();
                // An insert logs PROC_INSERT and adds the code to both the combo box and the
                // cache, so a second apply of the same code takes the update path.
                if (isInsertAudit)
                {
                   
                    dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSGROUP, LOG.PROC_INSERT, strCode, "");
                    cbAccessGroup.Items.Add(strCode);
                    SystemConfig.AccessInfo.Add(codeName);
                }
                else
                {
                    dBFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, LOG.DETAIL_ACCESSGROUP, LOG.PROC_MODIFY, strCode, "");
                    SystemConfig.AccessInfo.Update(codeName);
                    // When automatic download is on, a modified group queues a user-information
                    // download for each user whose Type is 0 and whose AccessGroup equals this
                    // code.
                    if (SystemConfig.ServerConfig.Gerneral.autodown == 1)
                    {
                        foreach (User user in SystemConfig.UserInfo.GetUsers())
                        {
                            if (user.Type == 0)
                            {
                                if (user.AccessGroup == strCode)
                                {
                                    dBFunction.InsertAutoDownList(JOB.USER_INFO, JOB.END,
                                        user.ID, strCode, "");
                                }
                            }
                        }
                    }
                }
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_SETTING_COMPLETED), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            }
            // The collected L_Tid values are discarded once the save finishes.
            lstAreaTid.Clear();
        }
        /// <summary>
        /// Returns false after showing a message and focusing a control on the first failed check:
        /// the "****" code, a code rejected by Common.IsRightCode, an empty name or one over 30 by
        /// Common.GetLength, then the character-count limits.
        /// </summary>
        private bool CheckCodeAndName(int nCodeLen, int nNameLen)
        {
            String strCode = "";
            String strName = "";
            strCode = cbAccessGroup.Text;
            strName = txtName.Text;
            if (strCode.Equals("****"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_DOOR_GROUP), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cbAccessGroup.Focus();
                return false;
            }

            // Only 2 and 4 are passed through as the required code length; any other value asks
            // Common.IsRightCode to check with 0.
            if (nCodeLen == 2 || nCodeLen == 4)
            {
                if (!Common.IsRightCode(strCode, nCodeLen))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_CODE_1), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cbAccessGroup.Focus();
                    return false;
                }
            }
            else
            {
                if (!Common.IsRightCode(strCode, 0))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_CODE_1), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cbAccessGroup.Focus();
                    return false;
                }
            }
            // This limit is fixed at 30 whatever nNameLen is; CheckNameLength below applies
            // nNameLen to the plain character count.
            if (strName.Length == 0 || Common.GetLength(strName) > 30)
            {

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_NAME), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtName.Focus();
                return false;
            }

            if (!this.CheckCodeLength(nCodeLen))
            {
                return false;
            }
            if (!this.CheckNameLength(nNameLen))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares the code's character count with nSize; btOK_Click passes 4, which matches the
        /// combo box's MaxLength.
        /// </summary>
        private bool CheckCodeLength(int nSize)
        {
            String strCode = cbAccessGroup.Text;
            if (strCode.Length > nSize)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_LENGTH), "",
                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cbAccessGroup.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares the name's character count with nSize; a name longer than that is rejected with
        /// the length message.
        /// </summary>
        private bool CheckNameLength(int nSize)
        {
            String strName = txtName.Text;
            if (strName.Length > nSize)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LN_MESSAGE_LENGTH), "",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cbAccessGroup.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Closing discards any checks or name edits that were not applied.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the lift option dialog for whatever code is in the combo box, whether or not that
        /// group has been saved; an empty code opens nothing.
        /// </summary>
        private void btnLiftOption_Click(object sender, EventArgs e)
        {
            string strCode = cbAccessGroup.Text;
            if (strCode.Length > 0)
            {
                InfoLiftOptionFm dlgliftOption = new InfoLiftOptionFm();
                dlgliftOption.strAccessGroupCode = strCode;
                dlgliftOption.ShowDialog(this);
            }
        }
    }
}
