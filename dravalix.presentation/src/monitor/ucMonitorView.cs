/*
 * Turns packets from the shared socket client into live monitoring state: a client list, terminal
 * status, an authentication log, an event list, photo and alarm popups, and server and database
 * lamps. The constructor builds and docks the four child lists and subscribes Client_onClientInfo
 * to the socket. InitControlText, InitFont and InitData then pass language, font and layout down
 * to each child, and InitData sends the terminal info request that starts the refresh chain.
 * Client_onClientInfo decodes each packet's header fields and extra bytes and routes the result to
 * the matching list or popup. UpdateServerStatus stores link state in two flags that
 * InitControlText reads back, and Destroy detaches the socket handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using dravalix.datamodel;
using dravalix.common;
using dravalix.common.converter;
using dravalix.socket;

using dravalix.controls;
using dravalix.presentation.popup;

namespace dravalix.presentation.view.monitor
{
    /// <summary>
    /// Monitoring screen: client list and terminal status on the left, authentication log and event
    /// list on the right, with server and database lamps in the top panel. It is fed by packets
    /// from SocketManager.Client.
    /// </summary>
    public class ucMonitorView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Last known authentication server link state. UpdateServerStatus sets it and
        /// InitControlText reads it, so it starts as disconnected until the first status call.
        /// </summary>
        private bool m_isServerConnect=false;
        /// <summary>
        /// Last known database link state, kept the same way as the server flag, so a language
        /// change can rebuild lblUDB without a new status call.
        /// </summary>
        private bool m_isUDBConnect = false;

#region Log 및 delegate
        /// <summary>
        /// Signature of onUpdateMonitor. The first JOB argument is the class of change, and
        /// m_terminal_onUpdateTerminalMonitor always passes ENTIRE_REFRESH in it.
        /// </summary>
        public delegate void UpdateTerminalHandler(JOB cls,JOB job, int id, string etc);
        public event UpdateTerminalHandler onUpdateMonitor;
        /// <summary>
        /// Matches ucTerminalStatus.UpdateTerminalStatus so that the method can be started with
        /// BeginInvoke from the notify handler.
        /// </summary>
        public delegate void AsyncUpdateTerminalMethodCaller(int tid,UInt32 state,string strIP,string ver, string macAddr);
        /// <summary>
        /// Matches the five-argument ucEventList.InsertEventList so that the insert can be started
        /// asynchronously. The alarm path calls a six-argument overload directly instead.
        /// </summary>
        public delegate void AsyncInsertEventMethodCaller(DateTime dt, int tid, int uid, int log_class, int log_detail);

        private LogManager log = new LogManager(LogType.Manager);
#endregion
        public ucMonitorView()
        {
            // The designer controls must exist before the child lists are added to the split
            // panels below.
            InitializeComponent();

            #region create client list, terminal list
            m_client = new ucClientList();
            m_client.Dock = DockStyle.Fill;

            m_terminal = new ucTerminalStatus();
            // Terminal list changes are passed up through onUpdateMonitor by
            // m_terminal_onUpdateTerminalMonitor.
            m_terminal.onUpdateTerminalMonitor +=new ucTerminalStatus.UpdateTerminalHandler(m_terminal_onUpdateTerminalMonitor);
            m_terminal.Dock = DockStyle.Fill;

            m_athenLog = new ucAuthentiLogList();
            m_athenLog.Dock = DockStyle.Fill;

            m_event = new ucEventList();
            m_event.Dock = DockStyle.Fill;


            // Both object and event containers are split horizontally, so Panel1 is the upper area
            // and Panel2 the lower: clients sit above terminals.
            splitContainer_object.Panel1.Controls.Add(m_client);
            splitContainer_object.Panel2.Controls.Add(m_terminal);

            // The authentication log sits above the event list in the right column.
            splitContainer_event.Panel1.Controls.Add(m_athenLog);
            splitContainer_event.Panel2.Controls.Add(m_event);
            #endregion
            // The shared socket client holds a reference to this view until Destroy removes the
            // handler.
            SocketManager.Client.onSocketReceive +=new EventHandler<SocketReceivedInfoEvent>(Client_onClientInfo);
        }

        #region 속성
        ucClientList m_client;
        ucTerminalStatus m_terminal;
        ucEventList m_event;
        ucAuthentiLogList m_athenLog;
        #endregion
        private void ucMonitorView_Load(object sender, EventArgs e)
        {
        }

        #region init control text, init font, init data
        /// <summary>
        /// Sets the title text and lets each child list reload its own texts. It must run after the
        /// constructor, because the child fields are created there.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR);
			
            m_client.InitControlText();
            m_terminal.InitControlText();
            m_event.InitControlText();
            m_athenLog.InitControlText();
            
            // Label text is rebuilt from the stored link state, so changing the language keeps the
            // current connection text.
            if (m_isUDBConnect)
                lblUDB.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CONNECT_UDBSERVER);
            else
                lblUDB.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DISCONNECTED_UDBSERVER);

            if (m_isServerConnect)
                lblServer.Text = MultiLanguage.GetText(MultiLanUnique.TDC_AUTHENTICATION_SERVER);
            else
                lblServer.Text = MultiLanguage.GetText(MultiLanUnique.TDC_AUTHENTICATION_SERVER);
        }
        /// <summary>
        /// Applies one font to the view, the top panel, the four child lists and both status
        /// labels.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            pnlTop.Font = font;

            m_client.InitFont(font);
            m_terminal.InitFont(font);
            m_event.InitFont(font);
            m_athenLog.InitFont(font);
            lblServer.Font = font;
            lblUDB.Font = font;
            // The title keeps its own size and takes only the configured font name and the bold
            // flag from the given font.
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            // Repaints the top panel so pnlTop_Paint redraws its band under the new font layout.
            pnlTop.Invalidate();
        }
        /// <summary>
        /// Loads each child's data, lays out the left column from the remote config and operator
        /// rights, and then asks the server for terminal info. It should run after InitControlText,
        /// since it only sets visibility and splitter positions.
        /// </summary>
        public void InitData()
        {
            m_client.InitData();
            m_terminal.InitData();
            m_event.InitData();
            m_athenLog.InitData();

            // With both monitors disabled, the main splitter goes to 0 and the whole left column
            // collapses.
            if (!SystemConfig.RemoteConfig.General.ClientMonitor && !SystemConfig.RemoteConfig.General.TerminalMonitor)
            {
                // Panel1MinSize of the main splitter is 0, which lets the distance drop to 0.
                splitContainer_main.SplitterDistance = 0;
                m_client.Visible = false;
                m_terminal.Visible = false;
            }            
            else
            {
                // 335 is the designer's width for the left column, so re-enabling a monitor
                // restores the default width.
                splitContainer_main.SplitterDistance = 335;
                if (!SystemConfig.RemoteConfig.General.ClientMonitor)
                {
                    // Panel1MinSize of the object splitter is 0, so the client panel can shrink to
                    // nothing and leave only terminals.
                    splitContainer_object.SplitterDistance = 0;
                    m_terminal.Visible = true;
                    m_client.Visible = false;
                }
                else if (!SystemConfig.RemoteConfig.General.TerminalMonitor)
                {
                    // Moving the splitter to the full height collapses the terminal panel;
                    // Panel2MinSize is 0, which allows this.
                    splitContainer_object.SplitterDistance = splitContainer_object.Height;
                    m_client.Visible = true;
                    m_terminal.Visible = false;                    
                }
                else
                {
                    // With both monitors on, the client list gets the upper 170 px and the
                    // terminal list the rest.
                    splitContainer_object.SplitterDistance = 170;
                    m_client.Visible = true;
                    m_terminal.Visible = true;
                }
            }

            // Operator permission is applied after the config layout, so lacking terminal rights
            // hides terminals even when the config enables them.
            if (!SystemConfig.LogonInfo.auth.Monitor_terminal)
            {
                // Same collapse as the terminal-off case above. It overrides any earlier distance,
                // including 170.
                splitContainer_object.SplitterDistance = splitContainer_object.Height;
                m_terminal.Visible = false;
            }

            // The terminal info request starts the refresh chain; its status reply then requests
            // client info.
            SocketFunction socket = new SocketFunction();
            socket.SendRequireTerminalInfo();

            // The slide-menu button is visible only while the menu is collapsed, because it is the
            // way to reopen the menu.
            if (SystemConfig.RemoteConfig.General.MenuCollapsed)
                btnShwoSlideMenu.Visible = true;
            else
                btnShwoSlideMenu.Visible = false;
        }
        /// <summary>
        /// Detaches this view from the shared socket client. After this, no more packets reach
        /// Client_onClientInfo.
        /// </summary>
        public void Destroy()
        {
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            dravalix.socket.SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onClientInfo);
        }
        #endregion

        #region events
        private void btnHome_Click(object sender, EventArgs e)
        {
            // Switches the main window back to the main view with no sub view.
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }
        /// <summary>
        /// Dispatches one received packet by its command. Commands not listed here are ignored.
        /// </summary>
        private void Client_onClientInfo(object sender, SocketReceivedInfoEvent e)
        {
            // The header command is cast to the CMD enum. A value that matches no case falls out
            // of the switch with no effect.
            switch ((SocketManager.CMD)e.PacketHeader.Command)
            {
                #region event
                case SocketManager.CMD.NOTIFY_TO_CLIENT:
                    Time_info tmpTime = new Time_info();
                    // The six time fields arrive packed in Param3 and are read into Time_info
                    // before the DateTime is built.
                    DataManager.ByteToStruct(e.PacketHeader.Param3, tmpTime);
                    // The DateTime constructor throws ArgumentOutOfRangeException for out-of-range
                    // fields, such as a month of 0.
                    DateTime dt = new DateTime(tmpTime.year, tmpTime.mon, tmpTime.day, tmpTime.hour, tmpTime.min, tmpTime.sec);
                    // Param2 packs the log class in its upper 16 bits and the detail in its lower
                    // 16. For example, 0x00020005 gives class 2, detail 5.
                    int log_class = Common.HIWORD(e.PacketHeader.Param2);
                    int log_detail = Common.LOWORD(e.PacketHeader.Param2);

                    // Class 3, and class 4 with detail 48, skip the terminal status update. Every
                    // notification, those included, still reaches the event list below.
                    if (log_class != 3) // 인식
                        if (!(log_class == 4 && log_detail == 48)) // 작동실패
                        {
                            // Both updates run through delegate BeginInvoke on thread-pool
                            // threads, so this handler returns at once. The called methods run off
                            // the UI thread, and the two calls may finish in either order.
                            AsyncUpdateTerminalMethodCaller caller = new AsyncUpdateTerminalMethodCaller(m_terminal.UpdateTerminalStatus);
                            // Param1 goes in as the terminal state here and as the user id to the
                            // event list below. IP, version and MAC are passed as empty strings.
                            caller.BeginInvoke(e.PacketHeader.TerminalID, (UInt32)e.PacketHeader.Param1, "", "", "", null, null);
                        }

                    // The event insert is also started with BeginInvoke and carries the decoded
                    // time, the terminal id and the split class and detail.
                    AsyncInsertEventMethodCaller caller2 = new AsyncInsertEventMethodCaller(m_event.InsertEventList);
                    caller2.BeginInvoke(dt, e.PacketHeader.TerminalID, e.PacketHeader.Param1, log_class, log_detail, null, null);
                    break;

                case SocketManager.CMD.NOTIFY_ACU_ALARM:
                    Time_info tmpTime1 = new Time_info();
                    DataManager.ByteToStruct(e.PacketHeader.Param3, tmpTime1);
                    // This is built the same way as the notify time above, so an out-of-range
                    // field throws here too.
                    DateTime dt1 = new DateTime(tmpTime1.year, tmpTime1.mon, tmpTime1.day, tmpTime1.hour, tmpTime1.min, tmpTime1.sec);

                    Alarm_data tmpAlm = new Alarm_data();
                    // ExtraData carries the alarm record, and only its Source is used below.
                    DataManager.ByteToStruct(e.ExtraData, tmpAlm);

                    // This is the same HIWORD/LOWORD split as for notifications.
                    int log_class2 = Common.HIWORD(e.PacketHeader.Param2);
                    int log_detail2 = Common.LOWORD(e.PacketHeader.Param2);

                    // Alarm events are inserted synchronously with user id 0 and carry the alarm
                    // source from ExtraData.
                    m_event.InsertEventList(dt1, e.PacketHeader.TerminalID, 0, log_class2, log_detail2, tmpAlm.Source);
                    break;

                case SocketManager.CMD.REQUEST_TERMINALLIST_2:
                    // ExtraData is an array of fixed-size Terminal_status_2 records. A partial
                    // record at the end stops the loop. For example, 3 records plus 2 bytes are
                    // read as 3 records.
                    for (int loop = 0; loop < GetExtraDataLength(e); )
                    {
                        Terminal_status_2 term = new Terminal_status_2();
                        // The record size comes from Marshal.SizeOf of Terminal_status_2, so a
                        // change to that struct's layout changes how the buffer is stepped
                        // through.
                        if (loop + Marshal.SizeOf(term) > GetExtraDataLength(e))
                            break;
                        byte[] termBuff_2 = new byte[Marshal.SizeOf(term)];
                        Buffer.BlockCopy(e.ExtraData, loop, termBuff_2, 0, Marshal.SizeOf(term));
                        DataManager.ByteToStruct(termBuff_2, term);

                        string strIP = string.Format("{0}.{1}.{2}.{3}", term.TerminalIP[3], term.TerminalIP[2], term.TerminalIP[1], term.TerminalIP[0]);
                        // Major and minor pairs for firmware, protocol and card reader. For
                        // example, 1/2, 3/4 and 5/6 give "(F)1.2(P)3.4(C)5.6".
                        string strVer = string.Format("(F){0}.{1}(P){2}.{3}(C){4}.{5}", term.Firmware.MajorVer, term.Firmware.MinorVer, term.Protocol.MajorVer, term.Protocol.MinorVer, term.CardReader.MajorVer, term.CardReader.MinorVer);
                        // The terminal state comes from the record's own GetTerminalStatus. No MAC
                        // address is carried in this list.
                        m_terminal.SetTerminalStatus(JOB.REFRESH, term.TerminalID, null, term.GetTerminalStatus(), strIP, strVer, "");
                        loop += Marshal.SizeOf(term);
                    }
                    // After the terminal list is refreshed, the client list is requested, so the
                    // two lists are filled in that order.
                    SocketFunction tmpFunc = new SocketFunction();
                    tmpFunc.SendRequireClientInfo();
                    break;

#endregion
                #region client

                // This case only adds or updates rows and never clears the list, so clients that
                // are gone stay listed until removed.
                case SocketManager.CMD.REQUEST_CLIENTLIST:
                    #region client 전체 리스트 받기.
                    // Each client record is 76 bytes: client id at 0, user id at 4, four IP bytes
                    // at 8, and a 64-byte PC name at 12 (4 + 4 + 4 + 64 = 76). A trailing partial
                    // record is skipped, so 160 bytes yield two records and 8 ignored bytes.
                    for (int loopCnt = 0; loopCnt + 76 <= GetExtraDataLength(e); loopCnt += 76)
                    {
                        // One 4-byte buffer is reused for both integer fields of a record.
                        byte[] tmp_Int = new byte[4];                        

                        Buffer.BlockCopy(e.ExtraData, loopCnt, tmp_Int, 0, 4);
                        int tmpClID = BitConverter.ToInt32(tmp_Int, 0);
                        Buffer.BlockCopy(e.ExtraData, loopCnt + 4, tmp_Int, 0, 4);
                        int tmpID = BitConverter.ToInt32(tmp_Int, 0);
                        string strName = "";
                        // User id 0 is shown with the master admin text instead of a cache lookup.
                        if (tmpID == 0)
                        {
                            strName = MultiLanguage.GetText(MultiLanUnique.TDS_MASTER_ADMIN);
                        }
                        else
                        {
                            User tmpUser = SystemConfig.UserInfo.GetUser(tmpID);

                            // An unknown user skips this record. The loop header still adds 76, so
                            // the next record is read.
                            if (tmpUser == null)
                                continue;
                            strName = tmpUser.Name;
                        }

                        // The PC name is read from its fixed 64-byte slot at offset 12.
                        string strPcName = dravalix.common.Common.GetString(e.ExtraData, loopCnt + 12, 64);
                        // The IP bytes are in display order here, unlike the reversed terminal
                        // IPs.
                        string strIP = string.Format("{0}.{1}.{2}.{3}", e.ExtraData[loopCnt + 8], e.ExtraData[loopCnt + 9], e.ExtraData[loopCnt + 10], e.ExtraData[loopCnt + 11]);

                        // Status 1 adds or updates the client row. Status 2, used by the off and
                        // logoff cases, removes it.
                        m_client.SetClientStatus(1, tmpClID, tmpID, strName, strIP, strPcName);
                    }
                    #endregion
                    break;

                // Unlike REQUEST_CLIENTLIST, this list can start with a clear, so clients missing
                // from a new full list disappear.
                case SocketManager.CMD.REQUEST_CLIENTLIST_2:
                    #region client 전체 상태 변경
                    // Param2 of 0 marks the first packet of a full list, so the list is cleared
                    // only then and later packets append to it.
                    if (e.PacketHeader.Param2 == 0)
                    {
                        m_client.ListClear();
                    }
                    // Same 76-byte record layout as the full client list. A user id missing from
                    // the user cache skips only that record and moves on to the next.
                    for (int loopCnt = 0; loopCnt + 76 <= GetExtraDataLength(e); )
                    {
                        byte[] tmp_Int = new byte[4];
                        Buffer.BlockCopy(e.ExtraData, loopCnt, tmp_Int, 0, 4);
                        int tmpClID = BitConverter.ToInt32(tmp_Int, 0);
                        Buffer.BlockCopy(e.ExtraData, loopCnt + 4, tmp_Int, 0, 4);
                        int tmpID = BitConverter.ToInt32(tmp_Int, 0);
                        string strName = "";
                        if (tmpID == 0)
                        {
                            strName = MultiLanguage.GetText(MultiLanUnique.TDS_MASTER_ADMIN);
                        }
                        else
                        {
                            User tmpUser = SystemConfig.UserInfo.GetUser(tmpID);
                            if (tmpUser == null)
                            {
                                // The increment is in the loop body here, so a skipped record must
                                // advance loopCnt itself, or the same record would be read again
                                // without end.
                                loopCnt += 76;
                                continue;
                            }
                            strName = tmpUser.Name;
                        }

                        string strIP = string.Format("{0}.{1}.{2}.{3}", e.ExtraData[loopCnt + 8], e.ExtraData[loopCnt + 9], e.ExtraData[loopCnt + 10], e.ExtraData[loopCnt + 11]);
                        string strPcName = dravalix.common.Common.GetString(e.ExtraData, loopCnt + 12, 64);

                        m_client.SetClientStatus(1, tmpClID, tmpID, strName, strIP, strPcName);
                        loopCnt += 76;
                    }
                    #endregion
                    break;

                #region 클라이언트 상태 변경 및 삭제.
                case SocketManager.CMD.BROADCAST_CLIENT_ONOFF:
                    #region Client End
                    // Param3[0] of 0 removes the client (status 2). Any other value adds or
                    // updates it from the header fields.
                    if (e.PacketHeader.Param3[0]== 0)
                    {
                        // Only the client id is needed to remove the row, so the other fields are
                        // empty.
                        m_client.SetClientStatus(2, e.PacketHeader.ClientID, 0, "", "", "");
                    }
                    else
                    {
                        string strName = "";
                        int tmpClID = e.PacketHeader.ClientID;
                        // Param1 holds the user id for this broadcast.
                        int tmpID = e.PacketHeader.Param1;
                        if (tmpID == 0)
                        {
                            strName = MultiLanguage.GetText(MultiLanUnique.TDS_MASTER_ADMIN);
                        }
                        else
                        {
                            User tmpUser = SystemConfig.UserInfo.GetUser(tmpID);
                            // An unknown user returns from the whole handler, so no row is added
                            // for this client.
                            if (tmpUser == null)
                                return;
                            strName = tmpUser.Name;
                        }
                        byte[] tmp_ip = new byte[4];
                        IntPtr tmpIp = (IntPtr)e.PacketHeader.Param2;
                        BitConverter.GetBytes((int)tmpIp).CopyTo(tmp_ip, 0);

                        string strIP = string.Format("{0}.{1}.{2}.{3}", tmp_ip[0], tmp_ip[1], tmp_ip[2], tmp_ip[3]);
                        string strPcName = "";
                        // The PC name is capped at 64 bytes. Shorter extra data is read in full.
                        if (e.ExtraData != null && e.ExtraData.Length < 64)
                        {
                            strPcName = dravalix.common.Common.GetString(e.ExtraData, 0, e.ExtraData.Length);
                        }
                        else if (e.ExtraData != null)
                        {
                            strPcName = dravalix.common.Common.GetString(e.ExtraData, 0, 64);
                        }
                        
                        m_client.SetClientStatus(1, tmpClID, tmpID, strName, strIP, strPcName);
                    }
                    #endregion
                    break;

                // This is decoded the same way as the on-broadcast, except that the PC name length
                // is bounded by GetExtraDataLength and 64.
                case SocketManager.CMD.REQUEST_CLIENTLOGON:
                    #region client status
                    string strName2 = "";
                    int tmpClID2 = e.PacketHeader.ClientID;
                    int tmpID2 = e.PacketHeader.Param1;
                    if (tmpID2 == 0)
                    {
                        strName2 = MultiLanguage.GetText(MultiLanUnique.TDS_MASTER_ADMIN);
                    }
                    else
                    {
                        User tmpUser = SystemConfig.UserInfo.GetUser(tmpID2);
                        // Returns from the whole handler, so a logon by a user missing from the
                        // cache adds no row.
                        if (tmpUser == null)
                        {
                            return;
                        }
                        strName2 = tmpUser.Name;
                    }
                    byte[] tmp_ip2 = new byte[4];
                    IntPtr tmpIp2 = (IntPtr)e.PacketHeader.Param2;
                    // Same byte split of Param2 as in the on-broadcast, printed in the same order.
                    BitConverter.GetBytes((int)tmpIp2).CopyTo(tmp_ip2, 0);
                    string strIP2 = string.Format("{0}.{1}.{2}.{3}", tmp_ip2[0], tmp_ip2[1], tmp_ip2[2], tmp_ip2[3]);
                    string strPcName2 = "";
                    // GetExtraDataLength returns 0 for null extra data, so an absent name leaves
                    // the PC name empty.
                    int pcNameLen2 = Math.Min(64, GetExtraDataLength(e));
                    if (pcNameLen2 > 0)
                    {
                        strPcName2 = dravalix.common.Common.GetString(e.ExtraData, 0, pcNameLen2);
                    }
                    
                    // The logon adds or updates the row with status 1. A later NOTIFY_CLIENTLOGOFF
                    // removes it.
                    m_client.SetClientStatus(1, tmpClID2, tmpID2, strName2, strIP2, strPcName2);
                    #endregion
                    break;
                #endregion
                #region client connection close
                case SocketManager.CMD.NOTIFY_CLIENTLOGOFF:
                    // Removes the client by its id, the same way as the off-broadcast.
                    m_client.SetClientStatus(2, e.PacketHeader.ClientID, 0, "", "", "");
                    break;
                #endregion
#endregion
                #region terminal
                case SocketManager.CMD.NOTIFY_TERMINAL_STATE:
                    // Only an error code of "0000" updates the terminal. Any other reply is
                    // ignored.
                    if (Common.GetString(e.PacketHeader.ErrorCode) == "0000") // 정상
                    {
                        string strIP = "";
                        string strVer = "";
                        string strMacAddr = "";
                        
                        byte[] tmp_ip = new byte[4];
                        IntPtr tmpIp = (IntPtr)e.PacketHeader.Param1;
                        BitConverter.GetBytes((int)tmpIp).CopyTo(tmp_ip, 0);

                        strIP = string.Format("{0}.{1}.{2}.{3}", tmp_ip[3], tmp_ip[2], tmp_ip[1], tmp_ip[0]);
                        // Param3[2] to [7] hold the firmware, protocol and card reader versions.
                        // Param3[0] and [1] carry lock and door below.
                        strVer = string.Format("(F){0}.{1}(P){2}.{3}(C){4}.{5}", e.PacketHeader.Param3[2], e.PacketHeader.Param3[3], e.PacketHeader.Param3[4], e.PacketHeader.Param3[5], e.PacketHeader.Param3[6], e.PacketHeader.Param3[7]);
                        // A MAC address needs six bytes. With fewer, it stays empty.
                        if (GetExtraDataLength(e) > 5)
                            strMacAddr = string.Format("{0:x2}{1:x2}{2:x2}{3:x2}{4:x2}{5:x2}", e.ExtraData[0], e.ExtraData[1], e.ExtraData[2], e.ExtraData[3], e.ExtraData[4], e.ExtraData[5]);

                        // A fresh state is filled for each packet, and conn 1 marks the terminal
                        // as connected in both branches.
                        Terminal_state term = new Terminal_state();
                        TERMINAL_TYPE type = new TERMINAL_TYPE();
                        byte[] tmp_TmType = new byte[4];

                        tmpIp = (IntPtr)e.PacketHeader.Param2;
                        BitConverter.GetBytes((int)tmpIp).CopyTo(tmp_TmType, 0);
                        // The four bytes of Param2 are read into TERMINAL_TYPE to pick the branch
                        // below.
                        DataManager.ByteToStruct(tmp_TmType, type);

                        // For terminal type 2, the lock byte is not read and the door is always
                        // shown as closed (2). Other types take lock and door from Param3[0] and
                        // Param3[1].
                        if (type.Type == 2) //WTM-N이면
                        {
                            term.conn = 1;
                            term.door = 2; //door close
                        }
                        else
                        {
                            term.conn = 1;
                            term.tlock = e.PacketHeader.Param3[0];
                            term.door = e.PacketHeader.Param3[1];
                        }

                        m_terminal.SetTerminalStatus(JOB.REFRESH, e.PacketHeader.TerminalID, null, term, strIP, strVer, strMacAddr);
                    }
                    
                    break;
                case SocketManager.CMD.NOTIFY_LOGON: // 터미널 연결정보
                    // A logon notice refreshes the terminal with a default state and leaves out
                    // IP, version and MAC.
                    m_terminal.SetTerminalStatus(JOB.REFRESH, e.PacketHeader.TerminalID, null, new Terminal_state());
                    break;
                #endregion
                #region log
                case SocketManager.CMD.REQUEST_PICTURE:
                    {
                        // The photo is used only when the declared length matches the bytes
                        // actually received and the data passes the picture check. A truncated
                        // image is dropped.
                        if (e.PacketHeader.ExtraDataLen > 0 && GetExtraDataLength(e) == e.PacketHeader.ExtraDataLen && Common.IsValidPicture(e.ExtraData, e.PacketHeader.ExtraDataLen))
                        {
                            // LastPopup 0 sends the photo to the real-time popup; any other value
                            // sends it to the popup opened from a list click.
                            if (PicturePopup.LastPopup == 0)
                            {
                                // The real-time popup at index 0 receives the photo. When it
                                // returns null, the photo is dropped.
                                PicturePopupFm fm = PicturePopup.RealTime.Get(0);
                                if (fm != null)
                                {
                                    if (fm.DataBuff == null)
                                        fm.DataBuff = new byte[e.ExtraData.Length];
                                    // The popup keeps a reference to the received array rather
                                    // than a copy.
                                    fm.DataBuff = e.ExtraData;
                                    // Showing goes through SafeInvoke, the same route
                                    // UpdateServerStatus uses for calls from any thread.
                                    SafeCallMethod.SafeInvoke(this, (ucMonitorView l) =>
                                    {
                                        PicturePopup.RealTime.Show();
                                    });
                                }
                            }
                            else
                            {
                                // The list-click popup gets the received array directly.
                                PicturePopup.ListClick.DataBuff = e.ExtraData;
                                SafeCallMethod.SafeInvoke(this, (ucMonitorView l) =>
                                {
                                    PicturePopup.ListClick.Show();
                                    // Focus moves back to this view after the popup is shown.
                                    this.Focus();
                                });
                            }
                        }
                    }
                    break;
                case SocketManager.CMD.NOTIFY_ACCESSLOG1:
                    {
                        Pk_log_data_30 logData = new Pk_log_data_30();
                        // The fixed log struct size sets both the minimum record length and where
                        // any photo bytes start.
                        int structLen = Marshal.SizeOf(logData);
                        byte[] tmpLog = new byte[structLen];
                        // Extra data shorter than the fixed log struct drops the whole record.
                        if (e.ExtraData == null || e.ExtraData.Length < structLen)
                            break;
                        Common.memcpy(tmpLog, 0, e.ExtraData, 0, structLen);
                        // Only the first structLen bytes are read into the log struct. Bytes
                        // beyond that matter only when the photo flag is set.
                        DataManager.ByteToStruct(tmpLog, logData);

                        byte[] pPictureData = null;
                        // When flag byte 3 is 1, every byte after the fixed log struct is taken as
                        // the photo. If it fails the picture check, the log is shown without one.
                        if ((Convert.ToInt32(e.PacketHeader.Param3[3])) == 1)
                        {
                            // The photo length is the extra data length minus the struct size. If
                            // the struct took 100 bytes, 1000 bytes of extra data would give a
                            // 900-byte photo.
                            pPictureData = new byte[(e.ExtraData.Length - structLen)];

                            for (int i = 0; i < e.ExtraData.Length - structLen; i++)
                            {
                                pPictureData[i] = e.ExtraData[structLen + i];
                            }

                            int dataLen = e.ExtraData.Length - structLen;
                            if (!Common.IsValidPicture(pPictureData, dataLen))
                                pPictureData = null;
                        }

                        // When flag byte 5 is 1, the record updates an existing authentication row
                        // rather than adding one, and no alarm popup is raised.
                        if ((Convert.ToInt32(e.PacketHeader.Param3[5])) == 1)
                        {
                            // The update is marshalled through SafeInvoke, and the lambda captures
                            // logData and the photo for that later call.
                            SafeCallMethod.SafeInvoke(this, (ucMonitorView l) => { m_athenLog.UpdateCertifyResult(e.PacketHeader.TerminalID, logData, pPictureData); });
                            return;
                        }
                        
                        // These defaults hold when no user is found. bDBUpdateState becomes false
                        // only when the user comes from the database lookup.
                        bool bDBUpdateState = true;
                        String sUserName = "****";
                        long   iUserType = 1;
                        String sUnique = "";
                        String sStatus = "****";
                        String sAccess = "";

                        // An unknown terminal id gives null, and then no log row or popup is
                        // produced below.
                        Terminal term = SystemConfig.TerminalInfo.GetTerminal(e.PacketHeader.TerminalID);

                        // The user cache is tried first, then the database. A user id of 0 or less
                        // shows an empty name, and an id found nowhere shows "****".
                        if (logData.UserID > 0)
                        {
                            User tmpUser = SystemConfig.UserInfo.GetUser(logData.UserID);
                            if (tmpUser != null)
                            {
                                iUserType = tmpUser.Type;
                                sUserName = tmpUser.Name;
                                sUnique = tmpUser.Unique;
                                // Passback status and access group are turned into display names
                                // through the code tables in SystemConfig.
                                sStatus = Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, tmpUser.PassbackStatus);
                                sAccess = Common.GetCodeNameString(SystemConfig.AccessInfo, tmpUser.AccessGroup);
                            }
                            else
                            {
                                // A cache miss triggers a database lookup on this handler's thread
                                // for each such record.
                                DBFunction dbFunction = new DBFunction();
                                User dbUser = dbFunction.GetUser(logData.UserID);
                                if (dbUser != null)
                                {
                                    bDBUpdateState = false;
                                    iUserType = dbUser.Type;
                                    sUserName = dbUser.Name;
                                    sUnique = dbUser.Unique;
                                    sStatus = Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, dbUser.PassbackStatus);
                                    sAccess = Common.GetCodeNameString(SystemConfig.AccessInfo, dbUser.AccessGroup);
                                }
                                else
                                {
                                    sUserName = "****";
                                    sUnique = "";
                                    sAccess = "";
                                }
                            }
                        }
                        else
                        {
                            // A user id of 0 or less resets the fields to empty, so the row shows
                            // no name.
                            iUserType = 1;
                            sUserName = "";
                            sUnique = "";
                            sAccess = "";
                        }

                        if (term != null)
                        {
                            // A user found only through the database lookup ends handling here,
                            // with no log row and no popup.
                            if (!bDBUpdateState)
                                return;

                            // The row is added with whatever name, status and access fields were
                            // resolved above.
                            m_athenLog.AddCertifyResult(term, logData, pPictureData, sUserName, sUnique, sStatus, sAccess, iUserType);
                            if (SystemConfig.RemoteConfig.AlarmPopup.MatchingFail)
                            {
                                // Only these three result codes raise a popup, and only when
                                // failure popups are enabled in the remote config.
                                if (logData.Result == 0 || logData.Result == 32 || logData.Result == 33)
                                {
                                    // Zero-padded time, for example year 5, month 3 and hour 7
                                    // print as 0005-03-.. 07:.., in the same field order as the
                                    // struct.
                                    string strEventTime = string.Format("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}", logData.TimeInfo.year, logData.TimeInfo.mon, logData.TimeInfo.day, logData.TimeInfo.hour, logData.TimeInfo.min, logData.TimeInfo.sec);
                                    SafeCallMethod.SafeInvoke(this, (ucMonitorView l) =>
                                    {
                                        // The popup count is held at PopupMax. When that many are
                                        // open, the one at index PopupMax - 1 is closed before
                                        // inserting. For example, with a max of 5 and 5 open,
                                        // index 4 closes and the count stays 5.
                                        if (AlarmPopup.Count >= SystemConfig.RemoteConfig.AlarmPopup.PopupMax)
                                        {
                                            AlarmPopup.Close(SystemConfig.RemoteConfig.AlarmPopup.PopupMax - 1);
                                        }

                                        string sResult = Common.GetAuthResultText(logData.Result);

                                        // The popup shows the terminal, the user, the event time,
                                        // the matching-fail title and the result text from
                                        // GetAuthResultText.
                                        AlarmPopupFm alarmPopupDlg = new AlarmPopupFm(e.PacketHeader.TerminalID, logData.UserID, strEventTime, MultiLanguage.GetText(MultiLanUnique.TDC_MATCHING_FAIL), sResult);
                                        // Closing a popup runs alarmPopupDlg_onClose, which
                                        // removes it and lays out the rest.
                                        alarmPopupDlg.onClose += new AlarmPopupFm.CloseDelegate(alarmPopupDlg_onClose);
                                        AlarmPopup.Insert(alarmPopupDlg);
                                        AlarmPopup.Show();
                                    });

                                }
                            }
                        }
                        break;
                    }
#endregion

                #region 서버 모니터링 리스트
                // Status packets go through the same photo check and popup routing as
                // REQUEST_PICTURE. A packet that fails the check does nothing.
                case SocketManager.CMD.NOTIFY_STATUS:

                    if (e.PacketHeader.ExtraDataLen > 0 && GetExtraDataLength(e) == e.PacketHeader.ExtraDataLen && Common.IsValidPicture(e.ExtraData, e.PacketHeader.ExtraDataLen))
                        {
                            if (PicturePopup.LastPopup == 0)
                            {
                                PicturePopupFm fm = PicturePopup.RealTime.Get(0);
                                if (fm != null)
                                {
                                    if (fm.DataBuff == null)
                                        fm.DataBuff = new byte[e.ExtraData.Length];

                                    fm.DataBuff = e.ExtraData;
                                    SafeCallMethod.SafeInvoke(this, (ucMonitorView l) =>
                                    {
                                        PicturePopup.RealTime.Show();
                                    });
                                }
                            }
                            else
                            {
                                PicturePopup.ListClick.DataBuff = e.ExtraData;
                                SafeCallMethod.SafeInvoke(this, (ucMonitorView l) =>
                                {
                                    PicturePopup.ListClick.Show();
                                    this.Focus();
                                });
                            }
                        }

                    break;
                #endregion
            }
        }
        /// <summary>
        /// Removes the closed popup and repositions the remaining ones.
        /// </summary>
        static void alarmPopupDlg_onClose(AlarmPopupFm obj)
        {            
            // Static, so it needs no view instance and still works after the view that opened the
            // popup is gone.
            AlarmPopup.Remove(obj);
            AlarmPopup.SetAutoLocation();
        }
        /// <summary>
        /// Returns how many extra bytes can be read: the smaller of the declared and received
        /// lengths, or 0 when none arrived. For example, declared 100 and received 80 gives 80.
        /// </summary>
        private static int GetExtraDataLength(SocketReceivedInfoEvent e)
        {
            if (e.ExtraData == null)
                return 0;
            // Taking the smaller length keeps the record loops within the received array even when
            // the header declares more bytes.
            return (int)Math.Min(e.PacketHeader.ExtraDataLen, (long)e.ExtraData.Length);
        }
        /// <summary>
        /// Type 0 is the database link and type 1 is the server link. Other values change nothing.
        /// The body runs through SafeInvoke, so this can be called from any thread.
        /// </summary>
        public void UpdateServerStatus(int type, bool isConnect)
        {
            // The link type and state are captured by the lambda and applied on the UI side.
            SafeCallMethod.SafeInvoke(this, (ucMonitorView l) =>
                {
                    if (type == 0)
                    {
                        m_isUDBConnect = isConnect;
                        if (isConnect)
                        {
                            lblUDB.Text = MultiLanguage.GetText(MultiLanUnique.TDC_CONNECT_UDBSERVER);
                            // Green and red lamp images show the database link state.
                            picDB.BackgroundImage = global::dravalix.presentation.Properties.Resources.icon_green_light;
                        }
                        else
                        {
                            lblUDB.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DISCONNECTED_UDBSERVER);
                            picDB.BackgroundImage = global::dravalix.presentation.Properties.Resources.icon_red_light;
                        }
                    }
                    else if (type == 1)
                    {
                        m_isServerConnect = isConnect;
                        if (isConnect)
                        {
                            lblServer.Text = MultiLanguage.GetText(MultiLanUnique.TDC_AUTHENTICATION_SERVER);
                            picServer.BackgroundImage = global::dravalix.presentation.Properties.Resources.icon_green_light;
                        }
                        else
                        {
                            lblServer.Text = MultiLanguage.GetText(MultiLanUnique.TDC_AUTHENTICATION_SERVER);
                            // Losing the server clears the client list and marks every terminal
                            // disconnected, since their shown state can no longer be refreshed.
                            m_client.lsvClient.ClearItems();

                            // Every terminal gets the disconnect icon at once.
                            m_terminal.UpdateAllTerminalStatus(TerminalStatusIcon.Disconnect);
                            picServer.BackgroundImage = global::dravalix.presentation.Properties.Resources.icon_red_light;
                        }
                    }
                });            
        }
        /// <summary>
        /// Unlike the socket paths, this call sets the terminal's name and passes a default state
        /// with empty IP, version and MAC.
        /// </summary>
        public void UpdateTerminalStatus(JOB type, int tid, string name)
        {
            m_terminal.SetTerminalStatus(type, tid, name, new Terminal_state(), "", "", "");
        }
        #endregion
        #region event
        /// <summary>
        /// Forwards the terminal list's change with ENTIRE_REFRESH as the class argument.
        /// </summary>
        void m_terminal_onUpdateTerminalMonitor(JOB job, int id, string etc)
        {
            // Without subscribers the change is dropped.
            if (onUpdateMonitor != null)
                onUpdateMonitor(JOB.ENTIRE_REFRESH, job, id, etc);
        }
        #endregion

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            // Reopens the slide menu that InitData made reachable through this button.
            MainControl.ShowSlideMenu();
        }

        private void netStatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking either lamp opens the network status dialog modally, so the call
            // blocks until it is closed.
            NetworkStatusFm fm = new NetworkStatusFm();
            fm.ShowDialog();
        }

        private void ucMonitorView_Resize(object sender, EventArgs e)
        {
            // Keeps the main split area filling everything below the top panel.
            splitContainer_main.Size = new Size(this.Width, this.Height - pnlTop.Height);
        }
        
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // Draws a translucent band (alpha 50) 200 px wide at the left of the top panel, behind
            // the title.
            Brush brush = new SolidBrush(Color.FromArgb(50, 153, 153, 154));
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, 200, pnlTop.Height));
        }

        #region Component Designer generated code
        /// <summary>
        /// Holds the context menu so that Dispose can release it with the view.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls are disposed by the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 60 px top panel with title, lamps, home and slide buttons, and
        /// below it the main splitter holding the object and event splitters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTerminalView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEventView = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblUDB = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splitContainer_main = new System.Windows.Forms.SplitContainer();
            this.splitContainer_object = new System.Windows.Forms.SplitContainer();
            this.splitContainer_event = new System.Windows.Forms.SplitContainer();
            this.btnShwoSlideMenu = new dravalix.controls.PictureBoxEx();
            this.picDB = new System.Windows.Forms.PictureBox();
            this.picServer = new System.Windows.Forms.PictureBox();
            this.btnHome = new dravalix.controls.PictureBoxEx();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.splitContainer_main.Panel1.SuspendLayout();
            this.splitContainer_main.Panel2.SuspendLayout();
            this.splitContainer_main.SuspendLayout();
            this.splitContainer_object.SuspendLayout();
            this.splitContainer_event.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShwoSlideMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClientView,
            this.mnuTerminalView,
            this.mnuEventView});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // mnuClientView
            // 
            this.mnuClientView.Name = "mnuClientView";
            this.mnuClientView.Size = new System.Drawing.Size(150, 22);
            this.mnuClientView.Text = "&Client View";
            // 
            // mnuTerminalView
            // 
            this.mnuTerminalView.Name = "mnuTerminalView";
            this.mnuTerminalView.Size = new System.Drawing.Size(150, 22);
            this.mnuTerminalView.Text = "&Terminal View";
            // 
            // mnuEventView
            // 
            this.mnuEventView.Name = "mnuEventView";
            this.mnuEventView.Size = new System.Drawing.Size(150, 22);
            this.mnuEventView.Text = "&Event View";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.btnShwoSlideMenu);
            this.pnlTop.Controls.Add(this.picDB);
            this.pnlTop.Controls.Add(this.picServer);
            this.pnlTop.Controls.Add(this.btnHome);
            this.pnlTop.Controls.Add(this.lblUDB);
            this.pnlTop.Controls.Add(this.lblServer);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1013, 60);
            this.pnlTop.TabIndex = 5;
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // lblUDB
            // 
            this.lblUDB.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblUDB.AutoSize = true;
            this.lblUDB.ForeColor = System.Drawing.Color.White;
            this.lblUDB.Location = new System.Drawing.Point(792, 35);
            this.lblUDB.Name = "lblUDB";
            this.lblUDB.Size = new System.Drawing.Size(57, 12);
            this.lblUDB.TabIndex = 2;
            this.lblUDB.Text = "디비 연결";
            // 
            // lblServer
            // 
            this.lblServer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblServer.AutoSize = true;
            this.lblServer.ForeColor = System.Drawing.Color.White;
            this.lblServer.Location = new System.Drawing.Point(792, 13);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(57, 12);
            this.lblServer.TabIndex = 1;
            this.lblServer.Text = "서버 연결";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(49, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(85, 19);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "모니터링";
            // 
            // splitContainer_main
            // 
            this.splitContainer_main.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.splitContainer_main.BackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.splitContainer_main.Location = new System.Drawing.Point(0, 60);
            this.splitContainer_main.Name = "splitContainer_main";
            this.splitContainer_main.Panel1.Controls.Add(this.splitContainer_object);
            this.splitContainer_main.Panel1MinSize = 0;
            this.splitContainer_main.Panel2.Controls.Add(this.splitContainer_event);
            this.splitContainer_main.Size = new System.Drawing.Size(1007, 669);
            this.splitContainer_main.SplitterDistance = 335;
            this.splitContainer_main.TabIndex = 6;
            // 
            // splitContainer_object
            // 
            this.splitContainer_object.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_object.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_object.Name = "splitContainer_object";
            this.splitContainer_object.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_object.Panel1.BackColor = System.Drawing.Color.FromArgb(71, 67, 82);
            this.splitContainer_object.Panel1MinSize = 0;
            this.splitContainer_object.Panel2.BackColor = System.Drawing.Color.FromArgb(82, 77, 97);
            this.splitContainer_object.Panel2MinSize = 0;
            this.splitContainer_object.Size = new System.Drawing.Size(335, 669);
            this.splitContainer_object.SplitterDistance = 168;
            this.splitContainer_object.TabIndex = 0;
            // 
            // splitContainer_event
            // 
            this.splitContainer_event.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_event.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_event.Name = "splitContainer_event";
            this.splitContainer_event.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_event.Panel1.BackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.splitContainer_event.Panel2.BackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.splitContainer_event.Size = new System.Drawing.Size(668, 669);
            this.splitContainer_event.SplitterDistance = 388;
            this.splitContainer_event.TabIndex = 0;
            // 
            // btnShwoSlideMenu
            // 
            this.btnShwoSlideMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnShwoSlideMenu.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShwoSlideMenu.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_right_nev_click;
            this.btnShwoSlideMenu.ButtonEnter = null;
            this.btnShwoSlideMenu.ButtonLeave = null;
            this.btnShwoSlideMenu.ButtonText = "";
            this.btnShwoSlideMenu.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShwoSlideMenu.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnShwoSlideMenu.ButtonTextSize = 1;
            this.btnShwoSlideMenu.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShwoSlideMenu.Location = new System.Drawing.Point(963, 0);
            this.btnShwoSlideMenu.Name = "btnShwoSlideMenu";
            this.btnShwoSlideMenu.Size = new System.Drawing.Size(50, 60);
            this.btnShwoSlideMenu.TabIndex = 6;
            this.btnShwoSlideMenu.TabStop = false;
            this.btnShwoSlideMenu.Click += new System.EventHandler(this.btnShwoSlideMenu_Click);
            // 
            // picDB
            // 
            this.picDB.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.picDB.BackgroundImage = global::dravalix.presentation.Properties.Resources.icon_red_light;
            this.picDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picDB.Location = new System.Drawing.Point(778, 35);
            this.picDB.Name = "picDB";
            this.picDB.Size = new System.Drawing.Size(12, 12);
            this.picDB.TabIndex = 4;
            this.picDB.TabStop = false;
            this.picDB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.netStatus_MouseDoubleClick);
            // 
            // picServer
            // 
            this.picServer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.picServer.BackgroundImage = global::dravalix.presentation.Properties.Resources.icon_red_light;
            this.picServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picServer.Location = new System.Drawing.Point(778, 13);
            this.picServer.Name = "picServer";
            this.picServer.Size = new System.Drawing.Size(12, 12);
            this.picServer.TabIndex = 4;
            this.picServer.TabStop = false;
            this.picServer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.netStatus_MouseDoubleClick);
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Transparent;
            this.btnHome.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHome.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_icon_home_click;
            this.btnHome.ButtonEnter = null;
            this.btnHome.ButtonLeave = null;
            this.btnHome.ButtonText = "";
            this.btnHome.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHome.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnHome.ButtonTextSize = 1;
            this.btnHome.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.Location = new System.Drawing.Point(3, 7);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(40, 40);
            this.btnHome.TabIndex = 3;
            this.btnHome.TabStop = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // ucMonitorView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer_main);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Name = "ucMonitorView";
            this.Size = new System.Drawing.Size(1013, 739);
            this.Load += new System.EventHandler(this.ucMonitorView_Load);
            this.Resize += new System.EventHandler(this.ucMonitorView_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.splitContainer_main.Panel1.ResumeLayout(false);
            this.splitContainer_main.Panel2.ResumeLayout(false);
            this.splitContainer_main.ResumeLayout(false);
            this.splitContainer_object.ResumeLayout(false);
            this.splitContainer_event.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnShwoSlideMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Context menu with a View submenu for client, terminal and event views.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuClientView;
        private System.Windows.Forms.ToolStripMenuItem mnuTerminalView;
        private System.Windows.Forms.ToolStripMenuItem mnuEventView;
        /// <summary>
        /// Docked to the top at 60 px high. The resize handler subtracts this height.
        /// </summary>
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUDB;
        private dravalix.controls.PictureBoxEx btnHome;
        /// <summary>
        /// Splits the left column from the right. Its Panel1MinSize of 0 allows InitData to
        /// collapse the left side.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer_main;
        /// <summary>
        /// Splits clients above terminals, with both minimum sizes at 0 so either panel can
        /// collapse.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer_object;
        /// <summary>
        /// Splits the authentication log above the event list.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer_event;
        /// <summary>
        /// Starts red and turns green when UpdateServerStatus reports a server connection.
        /// </summary>
        private System.Windows.Forms.PictureBox picServer;
        /// <summary>
        /// Starts red and follows the database link state reported to UpdateServerStatus.
        /// </summary>
        private System.Windows.Forms.PictureBox picDB;
        /// <summary>
        /// Shown only while the menu is collapsed and docked to the right edge of the top panel.
        /// </summary>
        private dravalix.controls.PictureBoxEx btnShwoSlideMenu;
        #endregion
    }    
}
