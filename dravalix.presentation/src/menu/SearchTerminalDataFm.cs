/*
 * Queries the active terminals for the user records they store and lists them beside the local
 * user list, marking each row as new, modified or unchanged, and can export checked rows to CSV. A
 * search fills m_terminal, then GetTerminalUser works through it one terminal at a time. It sends
 * a count request; GetUserCount turns the reply into a first page request of up to 10 records, and
 * GetUserInfo parses each page and asks for the next until m_upbase reaches m_upcount, then calls
 * GetTerminalUser again. Replies arrive through Client_onSocketReceive, and timer_event_Tick feeds
 * in a locally built count reply when none comes within the timer interval. The fields
 * m_nSelectedTerminal, m_TerminalID, m_upbase and m_upcount carry this progress between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.common.converter;
using System.Runtime.InteropServices;
using dravalix.presentation.Properties;

namespace dravalix.presentation.view.menu
{
    public partial class SearchTerminalDataFm : BasicStyle3Fm
    {
        /// <summary>
        /// Terminals to query in the current search. btnSearch_Click fills it and
        /// m_nSelectedTerminal indexes it; AddUserList and the progress text read the current entry
        /// from it.
        /// </summary>
        List<Terminal> m_terminal;
        /// <summary>
        /// Index into m_terminal of the terminal being queried. btnSearch_Click sets it to -1 so
        /// that the first GetTerminalUser call advances it to 0.
        /// </summary>
        int m_nSelectedTerminal;
        #region RECEIVE_DATA
        /// <summary>
        /// Serializes Client_onSocketReceive, which is entered both by the socket client's event
        /// and by timer_event_Tick.
        /// </summary>
        readonly object _syncReceivedLock = new object();
        /// <summary>
        /// Total user count from the current terminal's count reply, taken from its Param2.
        /// </summary>
        int m_upcount;
        /// <summary>
        /// Offset of the next user record to request from the current terminal. GetUserInfo
        /// advances it to Param1 + Param2 of each page reply.
        /// </summary>
        int m_upbase;
        #endregion

        #region SEND_DATA
        /// <summary>
        /// ID of the terminal being queried. It is stamped into every request packet, including the
        /// one built locally on timeout.
        /// </summary>
        int m_TerminalID;
        #endregion

        #region PUBLIC_FUNCTION
        public SearchTerminalDataFm()
        {
            this.InitializeComponent();
            
            // Subscribes to the shared socket client so replies reach this form. Every received
            // packet passes through the handler, which acts only on SEND_USER3;
            // SearchTerminalDataFm_FormClosing removes the subscription.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }
        #endregion

        #region DELEGATE_FUNCTION
        private void SearchTerminalDataFm_Load(object sender, EventArgs e)
        {
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                // The ID is left-padded with zeros to tidCipher digits, so ID 7 with tidCipher 4
                // gives "0007". The first column holds only the check box, so the item's own text
                // stays empty.
                string id = terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                string name = terminal.Name;

                ListViewItem item = new ListViewItem();
                // Status above zero is the same test btnSearch_Click uses to pick the terminals to
                // query.
                if (terminal.Status > 0)
                {
                    item.Checked = true;
                }
                item.SubItems.Add(id);
                item.SubItems.Add(name);
                item.SubItems.Add("");

                this.lsvTerminal.Items.Add(item);
            }
        }
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.lan_save_user_info);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.lan_get_user_info);
            this.lblTarget.Text = MultiLanguage.GetText(MultiLanUnique.lan_condition_assignment);
            this.lblDetail.Text = MultiLanguage.GetText(MultiLanUnique.lan_detail_assignment);
            this.lblFind.Text = MultiLanguage.GetText(MultiLanUnique.lan_find_from_result);
            this.btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.lan_search);
            this.btnSaveFile.Text = MultiLanguage.GetText(MultiLanUnique.lan_save_file);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.lan_close_button);
            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.lan_all);
            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.lan_d_s_t_id);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.lan_d_s_t_name);
            this.col_status.Text = MultiLanguage.GetText(MultiLanUnique.lan_terminal_backup_check);
            
            // Clearing the items resets the selection to -1, so setting index 0 below raises
            // SelectedIndexChanged. That handler builds the result columns and fills cbbDetail.
            this.cbbTarget.Items.Clear();
            // Index 0 searches for one user across the terminals; index 1 lists the users of one
            // or all terminals. btnSearch_Click and GetUserInfo branch on these indices.
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.lan_user));
            this.cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.lan_terminal));
            this.cbbTarget.SelectedIndex = 0;
        }
        public override void InitFont()
        {
            base.InitFont();
        }
        /// <summary>
        /// Rebuilds the result list for the chosen target, then refills cbbDetail. The list gets a
        /// 30-pixel check column, then terminal number, terminal name and six user columns, each
        /// 100 pixels wide.
        /// </summary>
        private void cbbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lsvData.Items.Clear();
            this.lsvData.Columns.Clear();
            ArrayList aColumn = new ArrayList();
            aColumn.Clear();
            aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_terminal_number));
            aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_terminal_name));
            // Both targets get the same user columns, which line up with the nine cells
            // AddUserList writes.
            switch (this.cbbTarget.SelectedIndex)
            {
                case 0:
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_user_number));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_d_s_t_name));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_authentication_yn));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_privilege_level));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_unique_number));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_terminal_backup_check));
                    break;
                case 1:
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_user_number));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_d_s_t_name));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_authentication_yn));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_privilege_level));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_unique_number));
                    aColumn.Add(MultiLanguage.GetText(MultiLanUnique.lan_terminal_backup_check));
                    break;
            }
            // Columns are inserted by position, so the check column goes to index 0 and the rest
            // shift to i + 1.
            this.lsvData.Columns.Insert(0, MultiLanguage.GetText(MultiLanUnique.lan_all), 30, HorizontalAlignment.Center);
            for (int i = 0; i < aColumn.Count; i++)
            {
                this.lsvData.Columns.Insert(i + 1, (string)aColumn[i], 100, HorizontalAlignment.Center);
            }

            this.txtFind.Text = "";
            this.txtFind.Focus();

            switch (this.cbbTarget.SelectedIndex)
            {
                case 0:
                    // 사용자 지정
                    this.cbbDetail.Items.Clear();
                    // Entries are formatted "ID : Name", and GetUserInfo parses the ID back from
                    // the text before the colon.
                    foreach(User user in SystemConfig.UserInfo.GetUsers())
                    {
                        this.cbbDetail.Items.Add(string.Format("{0} : {1}", user.ID, user.Name));
                    }
                    // With no users configured, the selection stays at -1.
                    if (this.cbbDetail.Items.Count > 0)
                    {
                        this.cbbDetail.SelectedIndex = 0;
                    }
                    break;
                case 1:
                    // 단말기 지정
                    this.cbbDetail.Items.Clear();
                    // This extra first entry stands for all terminals. btnSearch_Click treats
                    // detail index 0 under this target as every active terminal, and any other
                    // entry as one terminal.
                    this.cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.lan_entire));
                    foreach(Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                    {
                        this.cbbDetail.Items.Add(string.Format("{0} : {1}", terminal.ID, terminal.Name));
                    }
                    this.cbbDetail.SelectedIndex = 0;
                    break;
            }
        }
        /// <summary>
        /// Builds m_terminal and starts the per-terminal request chain. The user target queries
        /// every terminal whose Status is above zero, since the chosen user may be stored on any of
        /// them. The terminal target does the same for its first detail entry, and otherwise
        /// queries only the terminal whose code is taken from the selected "ID : Name" text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            m_terminal = new List<Terminal>();

            if (this.cbbTarget.SelectedIndex == 0 || (this.cbbTarget.SelectedIndex == 1 && this.cbbDetail.SelectedIndex == 0))
            {
                foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                {
                    if (terminal.Status > 0)
                    {
                        m_terminal.Add(terminal);
                    }
                }
            }
            else
            {
                int selectCode = 0;
                if (this.cbbTarget.SelectedIndex == 1)
                {
                    selectCode = Convert.ToInt32(Common.GetCode(this.cbbDetail.Text));
                }
                Terminal terminal = SystemConfig.TerminalInfo.GetTerminal(selectCode);
                m_terminal.Add(terminal);
            }

            if (m_terminal.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.lan_select_target));
            }

            // Clearing lsvData and setting m_nSelectedTerminal to -1 makes GetTerminalUser begin
            // with m_terminal[0]. The wait dialog stays open until the chain reaches the end of
            // the list or a failure closes it.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            this.lsvData.Items.Clear();
            m_nSelectedTerminal = -1;
            GetTerminalUser();
        }
        /// <summary>
        /// Exports the result list to a CSV file the user picks. At least one row must be checked,
        /// and the suggested name is TerminalData_ followed by today's date as yyyyMMdd.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            if (this.lsvData.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.lan_select_step_by_step));
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text Files (*.csv) |*.csv";
            dlg.FileName = String.Format("TerminalData_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            // Only the ending of the name is tested, so a name without the csv ending is rejected
            // with a message instead of being saved.
            if (!dlg.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.lan_current_file_type_is_not_supported));
                return;
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvData.SaveTextFile(dlg.FileName, 1);
            WaitDialog.Close();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Toggles the terminal panel; the designer settings start both the icon and the panel
        /// hidden.
        /// </summary>
        private void picTerminal_Click(object sender, EventArgs e)
        {
            if (this.lsvTerminal.Visible)
            {
                this.lsvTerminal.Visible = false;
            }
            else
            {
                this.lsvTerminal.Visible = true;
            }
        }
        #endregion

        #region FUNCTION
        /// <summary>
        /// Advances to the next terminal in m_terminal and asks it for its user count, resetting
        /// the paging counters first. When the index passes the end of the list, it closes the wait
        /// dialog, shows the number of result rows and ends the search. Param3[0] = 3 marks a count
        /// request, and the timer starts so that a missing reply reaches timer_event_Tick.
        /// </summary>
        private void GetTerminalUser()
        {
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.lan_request_user);

            m_upbase = 0;
            m_upcount = 0;
            m_nSelectedTerminal++;

            if (m_terminal.Count > m_nSelectedTerminal)
            {
                m_TerminalID = m_terminal[m_nSelectedTerminal].ID;
            }
            else
            {
                WaitDialog.Close();
                lblStatus.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.lan_result_count), this.lsvData.Items.Count);
                return;
            }

            #region SENDPACKET
            PACKET_HEADER sendPacket = new PACKET_HEADER();
            sendPacket.Start = SocketManager.START_MARK;
            sendPacket.Command = (byte)SocketManager.CMD.SEND_USER3;
            sendPacket.ClientID = SystemConfig.CID;
            sendPacket.TerminalID = m_TerminalID;
            sendPacket.Param3[0] = 3;  //COUNT요청
            sendPacket.ExtraDataLen = 0;
            // The header checksum is computed over the serialized packet after the other header
            // fields are set, so a field changed after this line would not be covered.
            sendPacket.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(sendPacket));
            sendPacket.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(sendPacket));
            #endregion
            SafeCallMethod.SafeInvoke(this, (frm) => { this.timer_event.Start(); });
        }
        /// <summary>
        /// Handles every packet from the shared client under _syncReceivedLock. For SEND_USER3 it
        /// first stops the reply timer, then dispatches on Param3[0]. Code 3 is a count reply for
        /// GetUserCount and code 4 is a page of user records for GetUserInfo; codes 1 and 2 do
        /// nothing. Both handlers run through SafeCallMethod.SafeInvoke with this form.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            lock (_syncReceivedLock)
            {
                Action<SearchTerminalDataFm> actionUserCount = null;
                Action<SearchTerminalDataFm> actionUserInfo = null;

                PACKET_HEADER packet = e.PacketHeader;
                switch ((SocketManager.CMD)packet.Command)
                {
                    case SocketManager.CMD.SEND_USER3:
                        SafeCallMethod.SafeInvoke(this, (frm) =>
                        {
                            this.timer_event.Stop();
                        });

                        switch (packet.Param3[0])
                        {
                            case 1:
                                break;
                            case 2:
                                break;
                            case 3:
                                SafeCallMethod.SafeInvoke(this, actionUserCount = (frm) =>
                                {
                                    GetUserCount(packet);
                                });
                                break;
                            case 4:     //USER정보 수신
                                SafeCallMethod.SafeInvoke(this, actionUserInfo = (frm) =>
                                {
                                    // e.ExtraData holds the raw user records that follow the
                                    // header.
                                    GetUserInfo(packet, e.ExtraData);
                                });
                                break;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Reads the total from Param2 and, on success, requests the first page: Param1 is the
        /// start offset and Param2 the record count, capped at 10. For a terminal reporting 23
        /// users, the pages are (0, 10), (10, 10) and (20, 3). A count not above m_upbase, such as
        /// zero, moves straight on to the next terminal. Any other error code closes the wait
        /// dialog and sends no further request.
        /// </summary>
        private void GetUserCount(PACKET_HEADER bh)
        {
            m_upcount = bh.Param2;
            if (bh.ErrorCode[0] == (byte)DevErrorCode.SUCCESS)
            {
                if (m_upcount > m_upbase)
                {
                    bh = new PACKET_HEADER();
                    bh.Start = SocketManager.START_MARK;
                    bh.Command = (byte)SocketManager.CMD.SEND_USER3;
                    bh.ClientID = SystemConfig.CID;
                    bh.TerminalID = m_TerminalID;
                    bh.Param1 = m_upbase;
                    if (m_upcount - m_upbase > 10)
                        bh.Param2 = 10;
                    else
                        bh.Param2 = m_upcount - m_upbase;
                    bh.Param3[0] = 4;
                    bh.ExtraDataLen = 0;
                    bh.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(bh));
                    bh.ExtraCheckSum = 0;
                    SocketManager.Client.SendMessage(DataManager.StructToByte(bh));
                    timer_event.Start();
                }
                else
                {
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.lan_success_to_get_user_info);
                    GetTerminalUser();
                }
            }
            else
            {
                WaitDialog.Close();
                lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.lan_fail_to_get_user_info), Common.GetString(bh.ErrorCode));
            }
        }
        
        /// <summary>
        /// Parses one page of user records from exData and adds result rows, then requests the next
        /// page or moves to the next terminal. m_upbase is set from the reply's own Param1 +
        /// Param2, so paging follows what the terminal returned. An error code or any exception
        /// puts a message in lblStatus, closes the wait dialog and sends nothing more.
        /// </summary>
        private void GetUserInfo(PACKET_HEADER bh, byte[] exData)
        {
            try
            {
                if (bh.ErrorCode[0] == (byte)DevErrorCode.SUCCESS)
                {
                    m_upbase = bh.Param1 + bh.Param2;

                    int Offset = 0;

                    //TERMINAL UID DATA로 LIST AddItem
                    for (int i = 0; i < bh.Param2; i++)
                    {
                        PK_USER_INFO userInfo = new PK_USER_INFO();

                        // Records are fixed-size PK_USER_INFO structs laid end to end. Each is
                        // copied into its own buffer and Offset advances by the struct size, so
                        // record i starts at i times that size.
                        byte[] bData = new byte[Marshal.SizeOf(new PK_USER_INFO())];

                        Common.memcpy(bData, 0, exData, Offset, Marshal.SizeOf(new PK_USER_INFO()));

                        userInfo = (PK_USER_INFO)DataManager.ByteToStruct(bData, userInfo);

                        Offset = Offset + Marshal.SizeOf(new PK_USER_INFO());

                        String Name = Common.GetString(userInfo.UserName);

                        // Combines two bytes, Property as the low byte and Property_Ex as the high
                        // byte. Property 5 with Property_Ex 1 gives 5 + 256 = 261.
                        int AuthValue = userInfo.Property;
                        AuthValue += (userInfo.Property_Ex << 8);

                        if (this.cbbTarget.SelectedIndex == 0)
                        {
                            // USER
                            string[] split = this.cbbDetail.Text.Split(new char[] { ':' });
                            // In user mode only the record matching the chosen user is listed. The
                            // ID is read from the text before the colon, so "12 : Alpha" gives 12.
                            int uid = Convert.ToInt32(split[0]);
                            if (userInfo.UserID == uid)
                            {
                                User user = SystemConfig.UserInfo.GetUser(userInfo.UserID);
                                if (user == null)
                                {
                                    user = new User();
                                    user.ID = userInfo.UserID;
                                    user.Name = Name;
                                    user.AuthValue = AuthValue;
                                    AddUserList(user, MultiLanguage.GetText(MultiLanUnique.lan_new_check));
                                }
                                else
                                {
                                    // The local user is marked modified when the name or the
                                    // authority value differs; NUL characters are stripped from
                                    // the received name before comparing. Otherwise the row gets
                                    // an empty status.
                                    if (user.Name != Name.Replace("\0","") || user.AuthValue != AuthValue)
                                    {
                                        AddUserList(user, MultiLanguage.GetText(MultiLanUnique.lan_modify));
                                    }
                                    else
                                    {
                                        AddUserList(user);
                                    }
                                }
                                // Once the user is found on this terminal, its remaining records
                                // are skipped and the search moves to the next terminal.
                                SafeCallMethod.SafeInvoke(this, (frm) =>
                                {
                                    GetTerminalUser();
                                });
                                return;
                            }
                        }
                        else if (this.cbbTarget.SelectedIndex == 1)
                        {
                            //전체
                            User user = SystemConfig.UserInfo.GetUser(userInfo.UserID);
                            // Terminal mode lists every record, comparing each against the local
                            // user list in the same way.
                            if (user == null)
                            {
                                user = new User();
                                user.ID = userInfo.UserID;
                                user.Name = Name;
                                user.AuthValue = AuthValue;
                                AddUserList(user, MultiLanguage.GetText(MultiLanUnique.lan_new_check));
                            }
                            else
                            {
                                if (user.Name != Name.Replace("\0", "") || user.AuthValue != AuthValue)
                                {
                                    AddUserList(user, MultiLanguage.GetText(MultiLanUnique.lan_modify));
                                }
                                else
                                {
                                    AddUserList(user);
                                }
                            }
                        }
                        // Progress shows the terminal being read and the record position, Param1 +
                        // i out of m_upcount.
                        WaitDialog.Message(string.Format("{0} [{1}]", Global.strProcessing, string.Format("{0} : {1}",m_terminal[m_nSelectedTerminal].ID, m_terminal[m_nSelectedTerminal].Name)), bh.Param1 + i, m_upcount);
                    }

                    // Same paging step as in GetUserCount: request up to 10 more records starting
                    // at m_upbase.
                    if (m_upcount > m_upbase)
                    {
                        bh = new PACKET_HEADER();
                        bh.Start = SocketManager.START_MARK;
                        bh.Command = (byte)SocketManager.CMD.SEND_USER3;
                        bh.ClientID = SystemConfig.CID;
                        bh.TerminalID = m_TerminalID;
                        bh.Param1 = m_upbase;
                        if (m_upcount - m_upbase > 10)
                            bh.Param2 = 10;
                        else
                            bh.Param2 = m_upcount - m_upbase;
                        bh.Param3[0] = 4;
                        bh.ExtraDataLen = 0;
                        bh.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(bh));
                        bh.ExtraCheckSum = 0;
                        SocketManager.Client.SendMessage(DataManager.StructToByte(bh));
                        SafeCallMethod.SafeInvoke(this, (frm) =>
                        {
                            timer_event.Start();
                        });
                    }
                    else
                    {
                        SafeCallMethod.SafeInvoke(this, (frm) =>
                        {
                            GetTerminalUser();
                        });
                    }
                }
                else
                {
                    lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.lan_fail_to_get_user_info), Common.GetString(bh.ErrorCode));
                    WaitDialog.Close();
                }
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
                WaitDialog.Close();
            }
        }
        /// <summary>
        /// Runs when no reply arrived within the timer interval. It stops the timer and builds a
        /// count reply for the current terminal with a fixed error code, then passes it through
        /// Client_onSocketReceive. GetUserCount then judges the timeout by that packet's error
        /// code, as it would a terminal's reply.
        /// </summary>
        private void timer_event_Tick(object sender, EventArgs e)
        {
            this.timer_event.Stop();

            PACKET_HEADER bh = new PACKET_HEADER();
            bh.Start = SocketManager.START_MARK;
            bh.Command = (byte)SocketManager.CMD.SEND_USER3;
            bh.ClientID = SystemConfig.CID;
            bh.TerminalID = m_TerminalID;
            bh.Param3[0] = 3;  //COUNT요청
            bh.ErrorCode = Common.GetBytes("1010");
            bh.ExtraDataLen = 0;
            bh.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(bh));
            bh.ExtraCheckSum = 0;
            SocketReceivedInfoEvent e1 = new SocketReceivedInfoEvent();
            e1.PacketHeader = bh;
            Client_onSocketReceive(this, e1);
        }
        /// <summary>
        /// Adds one result row whose cells line up with the columns built in
        /// cbbTarget_SelectedIndexChanged. The empty first cell holds the check box, followed by
        /// the current terminal's ID (zero-padded to tidCipher) and name, then the user ID
        /// zero-padded to uidCipher and the user name. Two empty cells fill the authentication and
        /// privilege columns, then come the unique number and the status text. It reads m_terminal
        /// at m_nSelectedTerminal, so that index must point at a valid entry.
        /// </summary>
        private void AddUserList(User usr, string status = "")
        {
            ListViewItem item = new ListViewItem();
            item.SubItems.Add(m_terminal[m_nSelectedTerminal].ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
            item.SubItems.Add(m_terminal[m_nSelectedTerminal].Name);
            item.SubItems.Add(usr.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
            item.SubItems.Add(usr.Name);
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.SubItems.Add(usr.Unique);
            item.SubItems.Add(status);
            this.lsvData.Items.Add(item);
        }
        
        /// <summary>
        /// Selects the first cbbDetail entry whose text contains the typed text, using a
        /// case-sensitive substring match; empty text matches the first entry.
        /// </summary>
        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.cbbDetail.Items.Count; i++)
            {
                if (this.cbbDetail.Items[i].ToString().Contains(this.txtFind.Text))
                {
                    this.cbbDetail.SelectedIndex = i;
                    return;
                }
            }
        }
        
        /// <summary>
        /// Removing a new delegate with the same target and method detaches the one added in the
        /// constructor, so the shared client stops calling into this form once it closes.
        /// </summary>
        private void SearchTerminalDataFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }
        #endregion

        private void lblFind_Click(object sender, EventArgs e)
        {

        }
    }
}
