/*
 * Edits the repeating access shift cycle for each access group, kept in the tAccessShiftSchedule
 * table, and sends it to terminals. On construction the table is read into the upper list, one row
 * per group, with the columns code, yyyy-MM-dd start, "N <day text>" and a code set like
 * "0001,0002,". Selecting a row loads the editors, and any editor change rebuilds the lower list
 * with one row per day of the cycle. Add and Modify check the lower list, turning it into a code
 * set, and write it to the upper row. Save and Send take their data only from the upper list's
 * display text, so all of these methods must keep the same text formats.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu.tool
{
    public partial class AccessGroupShiftFm : BasicStyle3Fm
    {
        /// <summary>
        /// Database log that receives the error line when clearing tAccessShiftSchedule fails
        /// during a save.
        /// </summary>
        LogManager udb_log = new LogManager(LogType.Database);
        /// <summary>
        /// Used only after a successful save, to broadcast a modify notice for the access group
        /// shift job.
        /// </summary>
        SocketFunction m_socFunc = new SocketFunction();

        /// <summary>
        /// Zero-based cycle length, taken from the cbRepeat index, so 6 means a 7-day cycle; Add
        /// and Modify store it plus one.
        /// </summary>
        private int m_nSpinCount = 0;
        /// <summary>
        /// Set by Add, Modify and Delete; while it is true, sending to terminals saves first.
        /// </summary>
        private bool m_bModify = false;

        /// <summary>
        /// Receive buffers bound to the four fetched columns: each d_ array takes a column's bytes
        /// and the l_ array beside it a 4-byte length, of which only l_accessgroup is read.
        /// </summary>
        byte[] d_accessgroup = new byte[5];
        byte[] l_accessgroup = new byte[4];
        byte[] d_basicdate = new byte[9];
        byte[] l_basicdate = new byte[4];
        byte[] d_spinday = new byte[4];
        byte[] l_spinday = new byte[4];
        byte[] d_shiftcode = new byte[256];
        byte[] l_shiftcode = new byte[4];

        /// <summary>
        /// Comma-terminated code list built by GetAccessShiftScheduleData, e.g. "0001,0002,"; Add
        /// and Modify copy it into the row's fourth column.
        /// </summary>
        private string m_strAccessGroup = "";

        public AccessGroupShiftFm()
        {
            this.InitializeComponent();
            // RefreshControl fills controls created by InitializeComponent, so it has to run after
            // it.
            this.RefreshControl();
        }

        /// <summary>
        /// Replaces the designer's "#" button texts and empty headers with texts from
        /// MultiLanguage; the start date and repeat headers reuse the label texts.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            // 윈도우 캡션바' 텍스트초기화
            this.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_Menu_Tools_AccessGroupShift);

            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_Message);

            this.lbSetAccessGroup.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_LABEL_SetAccessGroup);
            this.lbStartDate.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_LABEL_StartDate);
            this.lbRepeat.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_LABEL_RepeatAfter);

            this.btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BUTTON_1_Add);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BUTTON_1_Modify);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BUTTON_1_Delete);
            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BUTTON_1_Save);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BUTTON_1_Close);
            this.btnSendToTerminal.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SendToTeminal);

            this.col_accGroup.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_HeaderText_AccessGroup);
            this.col_startDate.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_LABEL_StartDate);
            this.col_spinCount.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_LABEL_RepeatAfter);
            this.col_shiftCode.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_HeaderText_ShiftCode);

            this.col_date.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_HeaderText_Date);
            this.col_dayWeek.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_HeaderText_Day);
            this.col_accShift.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_HeaderText_ShiftCode);
            this.col_dirInput.Text = MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_HeaderText_Enter);
        }

        public override void InitFont()
        {
            base.InitFont();
        }

        private void RefreshControl()
        {
            // 그리드 리스트 초기화 부분
            this.lsvSchedule.AddSubItem = true;
            // The same code-name strings feed the schedule list's combo cells in column 2 and,
            // below, cbAccessGroup; column 3 is an editable cell for typing a code directly.
            StringCollection myCollection = new StringCollection();
            foreach (CodeName cd in SystemConfig.AccessInfo.GetCodeNames())
            {
                myCollection.Add(Common.GetCodeNameString(cd));
            }
            this.lsvSchedule.AddComboBoxCell(-1, 2, myCollection, ListViewEx.SubItemType.COMBOBOX);
            this.lsvSchedule.AddEditableCell(-1, 3);

            this.dtStartDate.CustomFormat = "yyyy-MM-dd";

            foreach (CodeName cd in SystemConfig.AccessInfo.GetCodeNames())
            {
                this.cbAccessGroup.Items.Add(Common.GetCodeNameString(cd));
            }
            // Throws if GetCodeNames returned nothing, because index 0 must exist.
            this.cbAccessGroup.SelectedIndex = 0;

            string strRepeatAfter = "";
            // Item i-1 reads "i <day text>", so a combo index is always the day count minus one;
            // the load and row-select code rely on this.
            for (int i = 1; i <= 30; i++)
            {
                strRepeatAfter = string.Format("{0} {1}", i, MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY));
                this.cbRepeat.Items.Add(strRepeatAfter);
            }
            // This runs after cbRepeat is filled because it selects index 6, which needs at least
            // seven items. A schedule that could not be read is not saved or sent over, since the
            // list would not hold all of it.
            if (this.LoadAccessShiftSchedule() == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_COMMON_FailProcess), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.btnSave.Enabled = false;
                this.btnSendToTerminal.Enabled = false;
            }
        }

        private bool LoadAccessShiftSchedule()
        {
            bool bRet = true;
            string strAccessGroup;
            string strStartDate = "";
            string strSpinCount = "";
            string strAccessShiftCode = "";
            string strShiftCode = "";
            int i = 0;
            int nSpinCount = 0;

            try
            {
                // Opens a fetch with an empty condition string and binds the four columns to the
                // field buffers; each dbFetchGet that returns 0 fills them with the next row, and
                // any other value ends the loop.
                byte u_result = SocketManager.UDBClient.dbFetchRead("tAccessShiftSchedule", 4, "",
                                        "C_AccessGroup", UDBClient.DefColType.COL_CHAR, d_accessgroup, d_accessgroup.Length, l_accessgroup,
                                        "C_BasicDate", UDBClient.DefColType.COL_VCHAR, d_basicdate, d_basicdate.Length, l_basicdate,
                                        "L_SpinDays", UDBClient.DefColType.COL_LONG, d_spinday, d_spinday.Length, l_spinday,
                                        "C_ShiftCode", UDBClient.DefColType.COL_CHAR, d_shiftcode, d_shiftcode.Length, l_shiftcode);
                while (u_result == 0)
                {
                    u_result = SocketManager.UDBClient.dbFetchGet();
                    if (u_result == 0)
                    {
                        // The group code is cut to the byte length the server reported in
                        // l_accessgroup.
                        strAccessGroup = Common.GetString(d_accessgroup, 0, BitConverter.ToInt32(l_accessgroup, 0));

                        ListViewItem item = new ListViewItem(strAccessGroup);

                        // The stored date is eight digits with no separators, rewritten as
                        // yyyy-MM-dd at offsets 0, 5 and 8; the s4/s2 specifiers have no effect on
                        // strings, so Substring does all the cutting.
                        strStartDate = Common.GetString(d_basicdate);
                        strStartDate = string.Format("{0:s4}-{1:s2}-{2:s2}", strStartDate.Substring(0, 4), strStartDate.Substring(4, 2), strStartDate.Substring(6, 2));
                        item.SubItems.Add(strStartDate);

                        // BitConverter reads the four spin-day bytes in the machine's byte order.
                        nSpinCount = Convert.ToInt32(BitConverter.ToInt32(d_spinday, 0));
                        strSpinCount = string.Format("{0} {1}", nSpinCount, MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY));
                        item.SubItems.Add(strSpinCount);

                        // Stored codes are packed at four characters each and split into
                        // comma-terminated parts: two days "00010002" become "0001,0002,".
                        // Substring throws if the text is shorter than 4 times the spin count.
                        strAccessShiftCode = Common.GetString(d_shiftcode);
                        strShiftCode = "";
                        for (i = 0; i < nSpinCount; i++)
                        {
                            strShiftCode += string.Format("{0},", strAccessShiftCode.Substring(i * 4, 4));
                        }
                        item.SubItems.Add(strShiftCode);

                        this.lsvAccessGroupShift.Items.Add(item);
                    }
                }

                // Only RSP_ERROR counts as failure; other non-zero codes end the loop as the
                // normal end of data.
                if (u_result == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    bRet = false;
                }
            }

            finally
            {
                // The fetch is closed even when decoding throws; the exception then still reaches
                // the constructor.
                SocketManager.UDBClient.dbFetchEnd();
            }

            // Defaults the editor to a 7-day cycle and redraws the lower list. The explicit call
            // is needed because setting SelectedIndex raises the event only when the index
            // actually changes.
            this.cbRepeat.SelectedIndex = 6;
            this.m_nSpinCount = 6;
            cbRepeat_SelectedIndexChanged(this, new EventArgs());

            return bRet;
        }

        /// <summary>
        /// Also wired to dtStartDate.ValueChanged, so a new start date or cycle length both rebuild
        /// the lower list from scratch.
        /// </summary>
        private void cbRepeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lsvSchedule.Items.Clear();

            string strData = "";
            DateTime dtTemp = this.dtStartDate.Value;
            this.m_nSpinCount = this.cbRepeat.SelectedIndex;
            string strAccessShiftCode = "";
            string strCode = "";
            // Codes come from the selected upper row; with no selection every day shows the
            // placeholder.
            if (this.lsvAccessGroupShift.SelectedItems.Count > 0)
            {
                strAccessShiftCode = this.lsvAccessGroupShift.SelectedItems[0].SubItems[3].Text;
            }

            // Runs m_nSpinCount + 1 times, so index 6 gives 7 rows a day apart from the picker
            // date; with nothing selected, index -1 gives no rows.
            for (int i = 0; i < this.m_nSpinCount + 1; i++)
            {
                strData = string.Format("{0:d4}-{1:d2}-{2:d2}", dtTemp.Year, dtTemp.Month, dtTemp.Day);
                ListViewItem item = new ListViewItem(strData);

                strData = SystemConfig.yoil[(int)dtTemp.DayOfWeek];
                item.SubItems.Add(strData);

                // Each code in "AAAA,BBBB," takes five characters, so day i starts at i*5: day 2
                // reads characters 10 to 13. Days past the stored set get a "****" placeholder,
                // which GetAccessShiftScheduleData rejects.
                if ((i * 4 + i) < strAccessShiftCode.Length)
                {
                    strCode = strAccessShiftCode.Substring(i * 4 + i, 4);
                    strData = Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(strCode));
                }
                else
                {
                    strData = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MID_FRM_ShiftGroupShift_NothingToUse));
                }

                item.SubItems.Add(strData);
                // Column 3 starts empty; it is the direct-input cell that can override the combo
                // choice.
                item.SubItems.Add("");
                dtTemp = dtTemp.AddDays(1);
                this.lsvSchedule.Items.Add(item);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The first four characters of the combo text are the group code; "****" means no code
            // is chosen.
            string strCode = this.cbAccessGroup.Text.Substring(0, 4);

            if (strCode.Equals("****"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SelectCode));
                this.cbAccessGroup.Focus();
                return;
            }

            // Keeps one row per group by refusing a code already found in the upper list.
            if (this.lsvAccessGroupShift.FindItemWithText(strCode) != null)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_ExistCode));
                this.cbAccessGroup.Focus();
                return;
            }

            // Returns false after showing its own message if any day lacks a valid code; on true,
            // m_strAccessGroup holds the cycle.
            if (!GetAccessShiftScheduleData())
            {
                return;
            }

            string strTemp = "";
            ListViewItem item = new ListViewItem(strCode);
            strTemp = string.Format("{0:d4}-{1:d2}-{2:d2}", this.dtStartDate.Value.Year, this.dtStartDate.Value.Month, this.dtStartDate.Value.Day);
            item.SubItems.Add(strTemp);
            // Shows m_nSpinCount + 1, the same count as lower-list rows and codes in
            // m_strAccessGroup.
            strTemp = string.Format("{0} {1}", m_nSpinCount + 1, MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY));
            item.SubItems.Add(strTemp);
            item.SubItems.Add(this.m_strAccessGroup);

            this.lsvAccessGroupShift.Items.Add(item);

            this.m_bModify = true;
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Rewrites the row whose first column equals the code exactly, so the group must
            // already be listed.
            string strCode = this.cbAccessGroup.Text.Substring(0, 4);

            if (strCode.Equals("****"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SelectCode));
                this.cbAccessGroup.Focus();
                return;
            }

            int nRow = -1;
            for (int i = 0; i < this.lsvAccessGroupShift.Items.Count; i++)
            {
                if (this.lsvAccessGroupShift.Items[i].SubItems[0].Text.Equals(strCode))
                {
                    nRow = i;
                    break;
                }
            }

            if (nRow < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_ExistCode));
                this.cbAccessGroup.Focus();
                return;
            }

            if (!GetAccessShiftScheduleData())
            {
                return;
            }

            string strTemp = "";
            this.lsvAccessGroupShift.Items[nRow].SubItems[0].Text = strCode;
            strTemp = string.Format("{0:d4}-{1:d2}-{2:d2}", this.dtStartDate.Value.Year, this.dtStartDate.Value.Month, this.dtStartDate.Value.Day);
            this.lsvAccessGroupShift.Items[nRow].SubItems[1].Text = strTemp;
            strTemp = string.Format("{0} {1}", m_nSpinCount + 1, MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY));
            this.lsvAccessGroupShift.Items[nRow].SubItems[2].Text = strTemp;
            this.lsvAccessGroupShift.Items[nRow].SubItems[3].Text = this.m_strAccessGroup;

            this.m_bModify = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the matching row from the list only; the table changes at the next Save.
            string strCode = this.cbAccessGroup.Text.Substring(0, 4);
            if (strCode.Equals("****"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SelectCode));
                this.cbAccessGroup.Focus();
                return;
            }

            int nRow = -1;
            for (int i = 0; i < this.lsvAccessGroupShift.Items.Count; i++)
            {
                if (this.lsvAccessGroupShift.Items[i].SubItems[0].Text.Equals(strCode))
                {
                    nRow = i;
                    break;
                }
            }

            if (nRow < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_ExistCode));
                this.cbAccessGroup.Focus();
                return;
            }

            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_COMMON_DeleteConfirmMessage), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            this.lsvAccessGroupShift.Items[nRow].Remove();
            this.m_bModify = true;
        }

        /// <summary>
        /// Runs two passes over the lower list: first it applies typed codes, then it requires a
        /// real code on every day and builds m_strAccessGroup.
        /// </summary>
        private bool GetAccessShiftScheduleData()
        {
            int nLength = this.lsvSchedule.Items.Count;
            string strData = "";
            string strCode = "";

            for (int i = 0; i < nLength; i++)
            {
                // A typed code must pass IsRightCode for four characters and resolve to a code
                // name. It then replaces the column 2 text and column 3 is cleared. Rows converted
                // before a failing row stay converted.
                strData = this.lsvSchedule.Items[i].SubItems[3].Text;

                if (strData.Length > 0)
                {
                    if (Common.IsRightCode(strData, 4) == false)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_NotExist));
                        this.lsvSchedule.Items[i].Selected = true;
                        return false;
                    }

                    strCode = Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(strData));
                    if (strCode == "")
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_NotExist));
                        this.lsvSchedule.Items[i].Selected = true;
                        return false;
                    }
                    this.lsvSchedule.Items[i].SubItems[2].Text = strCode;
                    this.lsvSchedule.Items[i].SubItems[3].Text = "";
                }
            }

            // Three valid days build "0001,0002,0001,". On failure the string is partial, but both
            // callers return without reading it.
            this.m_strAccessGroup = "";
            for (int i = 0; i < nLength; i++)
            {
                strCode = this.lsvSchedule.Items[i].SubItems[2].Text;
                if ((strCode.Length < 4) || (strCode.Substring(0, 4) == "****"))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_NotExist));
                    this.lsvSchedule.Items[i].Selected = true;
                    this.lsvSchedule.Focus();
                    return false;
                }
                this.m_strAccessGroup += strCode.Substring(0, 4);
                this.m_strAccessGroup += ",";
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.SaveAccessShiftSchedule() == true)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_COMMON_CompleteSaveMessage), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_COMMON_FailProcess), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private bool SaveAccessShiftSchedule()
        {
            bool bRet = true;
            // Manual mode starts before the delete and covers it and the record writes, so a
            // failed write rolls the cleared table back too. Every path below puts the client back
            // in auto mode, so later calls through SocketManager.UDBClient are not left in a
            // manual transaction.
            dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            // Deletes with an empty condition and then writes every list row back; with an empty
            // list the commit leaves only the delete.
            byte result = dravalix.socket.SocketManager.UDBClient.dbRecordDelete("tAccessShiftSchedule", "");

            if (result != (byte)UDBClient.DefRsp.RSP_OK)
            {
                udb_log.Error("[D:tAccessShiftSchedule] Fail to Save Access Shift Schedule.!!!");
                dravalix.socket.SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                return false;
            }

            string strAccessGroup = "";
            string strAccessDate = "";
            string strAccessDateTemp = "";
            string strSpinCount = "";
            string strShiftCodeSet = "";

            int nLineCount = this.lsvAccessGroupShift.Items.Count;
            int j = 0, nCount = 0;
            string strTrim = "";

            for (int n = 0; n < nLineCount; n++)
            {
                strAccessGroup = this.lsvAccessGroupShift.Items[n].SubItems[0].Text;

                // Date를 19990309 형식으로 만든다.
                strAccessDateTemp = this.lsvAccessGroupShift.Items[n].SubItems[1].Text;
                // Turns yyyy-MM-dd into the eight-digit form the load code expects, taking offsets
                // 0, 5 and 8.
                strAccessDate = string.Format("{0}{1}{2}", strAccessDateTemp.Substring(0, 4), strAccessDateTemp.Substring(5, 2), strAccessDateTemp.Substring(8, 2));


                // Strips the day text; int.Parse accepts the leftover space, so "7 <day text>"
                // gives 7.
                strSpinCount = this.lsvAccessGroupShift.Items[n].SubItems[2].Text.Replace(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY), "");
                nCount = int.Parse(strSpinCount);

                strShiftCodeSet = this.lsvAccessGroupShift.Items[n].SubItems[3].Text;
                strTrim = "";
                // Takes four characters at every fifth offset, dropping the commas: "0001,0002,"
                // becomes "00010002", the reverse of the load split.
                for (j = 0; j < nCount; j++)
                {
                    strTrim += strShiftCodeSet.Substring(j * 5, 4);
                }
                strShiftCodeSet = strTrim;

                result = dravalix.socket.SocketManager.UDBClient.dbRecordWrite("tAccessShiftSchedule", 4,
                    "C_AccessGroup", UDBClient.DefColType.COL_CHAR, strAccessGroup, Common.GetLength(strAccessGroup),
                    "C_BasicDate", UDBClient.DefColType.COL_VCHAR, strAccessDate, Common.GetLength(strAccessDate),
                    "L_SpinDays", UDBClient.DefColType.COL_LONG, nCount, 4,
                    "C_ShiftCode", UDBClient.DefColType.COL_CHAR, strShiftCodeSet, Common.GetLength(strShiftCodeSet));

                // The first failed write stops the loop; the rollback below also undoes the
                // delete.
                if (result != (byte)UDBClient.DefRsp.RSP_OK)
                {
                    bRet = false;
                    break;
                }
            }

            if (bRet == true)
            {
                // On success, after the commit, an audit entry is written under the logged-on user
                // and other clients are told the schedule changed.
                dravalix.socket.SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                // 로그를 남긴다.
                dravalix.socket.DBFunction enc = new DBFunction();
                enc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SETTING, LOG.DETAIL_SET_ACCESSGROUP_SHIFT, LOG.PROC_INSERT, "", "");

                m_socFunc.BroadcastClientModify(JOB.ACCESSGROUPSHIFT, JOB.MODIFY, "");
            }
            else
            {
                dravalix.socket.SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                dravalix.socket.SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            }

            return bRet;
        }

        private void btnSendToTerminal_Click(object sender, EventArgs e)
        {
            // Unsaved list changes are saved first so the table and the terminals get the same
            // data; a failed save cancels the send.
            if (this.m_bModify == true)
            {
                if (this.SaveAccessShiftSchedule() == false)
                {
                    return;
                }
            }

            // Each row becomes 12 + 4*N bytes: 4 code bytes, 2 year, 1 month, 1 day, 1 spin count,
            // 3 zero bytes, then N four-character codes. A 7-day cycle takes 40 bytes and 30 days
            // take 132; all rows must fit in the 65000-byte buffer.
            int nLength = 0;
            byte[] pSynchData = new byte[65000];
            byte[] strNodeID = new byte[5];
            int nCodeCount = this.lsvAccessGroupShift.Items.Count;
            int nSpinCount = 0;
            Time_info timeInfo = new Time_info();
            string xxx;
            string xxx1;
            for (int i = 0; i < nCodeCount; i++)
            {
                xxx = this.lsvAccessGroupShift.Items[i].SubItems[0].Text;
                strNodeID = System.Text.Encoding.Default.GetBytes(xxx);
                // Only the first four bytes of the encoded group code are copied.
                Common.memcpy(pSynchData, nLength, (object)strNodeID, 0, 4);
                nLength += 4;

                xxx = this.lsvAccessGroupShift.Items[i].SubItems[1].Text;
                timeInfo.year = Convert.ToUInt16(xxx.Substring(0, 4));
                timeInfo.mon = Convert.ToByte(xxx.Substring(5, 2));
                timeInfo.day = Convert.ToByte(xxx.Substring(8, 2));
                Common.memcpy(pSynchData, nLength, timeInfo.year, 0, 2);
                nLength += 2;
                Common.memcpy(pSynchData, nLength, timeInfo.mon, 0, 1);
                nLength += 1;
                Common.memcpy(pSynchData, nLength, timeInfo.day, 0, 1);
                nLength += 1;

                xxx = this.lsvAccessGroupShift.Items[i].SubItems[2].Text.Replace(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY), "");
                nSpinCount = int.Parse(xxx);
                // The spin count fits one byte, since cbRepeat offers at most 30 days.
                pSynchData[nLength] = (byte)nSpinCount;
                nLength += 1;

                // These three bytes are skipped and stay zero from the array allocation.
                nLength += 3;

                xxx = this.lsvAccessGroupShift.Items[i].SubItems[3].Text;
                xxx1 = "";
                for (int j = 0; j < nSpinCount; ++j)
                {
                    xxx1 += xxx.Substring(j * 5, 4);
                }
                // This assigns the packed codes to the d_shiftcode field, the same field
                // LoadAccessShiftSchedule binds as its fetch buffer.
                d_shiftcode = Common.GetBytes(xxx1);
                Common.memcpy(pSynchData, nLength, (object)d_shiftcode, 0, 4 * nSpinCount);
                nLength += 4 * nSpinCount;
            }

            // The sync dialog receives the packet, its length and the row count, starts with a
            // processed count of 0, and runs modally.
            SyncTerminalFm fm = new SyncTerminalFm();
            fm.m_SendType = SocketManager.CMD.SEND_GROUPSHIFT;
            fm.m_nShiftCount = nCodeCount;
            fm.m_ProcessCount = 0;
            fm.m_pSynchData = pSynchData;
            fm.m_nSynchLen = nLength;
            fm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the selected row into the editors; setting the date and repeat may already raise
        /// their change events.
        /// </summary>
        private void lsvAccessGroupShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvAccessGroupShift.SelectedItems.Count <= 0)
            {
                return;
            }

            int nIndex = this.lsvAccessGroupShift.SelectedIndices[0];

            // Access Group
            string strTemp = this.lsvAccessGroupShift.Items[nIndex].SubItems[0].Text;
            // FindString matches by prefix, so the four-character code finds the combo entry that
            // starts with it.
            int nTemp = this.cbAccessGroup.FindString(strTemp);
            if (nTemp >= 0)
            {
                this.cbAccessGroup.SelectedIndex = nTemp;
            }

            // 시작일
            strTemp = this.lsvAccessGroupShift.Items[nIndex].SubItems[1].Text;
            // Parses the yyyy-MM-dd text at offsets 0, 5 and 8.
            DateTime myTime = new DateTime(int.Parse(strTemp.Substring(0, 4)), int.Parse(strTemp.Substring(5, 2)), int.Parse(strTemp.Substring(8, 2)), 0, 0, 0);
            this.dtStartDate.Value = myTime;

            // Spin Count
            strTemp = this.lsvAccessGroupShift.Items[nIndex].SubItems[2].Text;
            // Finds the "N <day text>" item, whose index is N-1.
            nTemp = this.cbRepeat.FindString(strTemp);
            if (nTemp >= 0)
            {
                this.cbRepeat.SelectedIndex = nTemp;
            }
            int nSpinCount = int.Parse(strTemp.Replace(MultiLanguage.GetText(MultiLanUnique.MID_FRM_AccessGroupShift_SPINDAY), ""));
            this.m_nSpinCount = nSpinCount - 1; // SpinCount를 설정하기 때문에 하나를 더 Spin해야 한다.

            // Time Code
            strTemp = this.lsvAccessGroupShift.Items[nIndex].SubItems[3].Text;

            string strCodes = "";
            for (int i = 0; i < nSpinCount; i++)
            {
                strCodes += strTemp.Substring(i * 5, 4);
            }
            // Rebuilds explicitly because the change events fire only on real changes; picking
            // another row with the same date and cycle must still show that row's codes.
            this.cbRepeat_SelectedIndexChanged(this, new EventArgs());
        }
    }
}
