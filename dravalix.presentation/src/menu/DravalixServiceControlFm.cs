/*
 * Shows and edits the auto-start flag, stop flag and run status of four services, which it gets
 * from a remote service manager over a socket. On load the form connects, subscribes to replies
 * only if the connection succeeds, and sends a full query. A 3-second timer then sends status-only
 * queries, but only while chkAutoRefresh is checked. Replies come in on the socket's thread and
 * are moved to the form's thread: a full reply also overwrites the checkboxes, while a status-only
 * reply changes just the status boxes. Apply sends the checkbox values back, and closing
 * unsubscribes, closes the connection and stops the timer.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.datamodel.ext;
using dravalix.datamodel.view;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// DRAVALIX 서버
    /// </summary>
    public partial class DravalixServiceControlFm : BasicStyleFm
    {
        /// <summary>
        /// Created in the Load handler and closed in FormClosing, so GetServiceStatus and
        /// btnApply_Click rely on Load having run first.
        /// </summary>
        private IClientManager m_svManager;

        public DravalixServiceControlFm()
        {
            InitializeComponent();
        }

        #region ControlEvent 

        //문서 로드시
        private void DravalixServiceControlFm_Load(object sender, EventArgs e)
        {
            m_svManager = new ClientManager(SocketType.SyncSocket);
            // A configured port below 1 falls back to 9874; for example, ServiceManagerPort 0
            // connects on 9874.
            if (m_svManager.Connect(SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP, SystemConfig.RemoteConfig.Connection.ServiceManagerPort < 1 ? 9874 : SystemConfig.RemoteConfig.Connection.ServiceManagerPort))
            {
                // 서버 리치버 이벤트 등록
                m_svManager.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
            }
            // Passing 0 asks for a full reply, so the checkboxes start from the server's stored
            // flags.
            GetServiceStatus(0);
            timer_refresh.Start();
        }

        /// <summary>
        /// Builds a packet that has a header and no extra data. Param3[0] = 0 marks a query, as
        /// opposed to 1 for Apply. Param3[1] carries OnlyStatus, and Client_onSocketReceive reads
        /// that slot in the reply to decide whether to overwrite the checkboxes.
        /// </summary>
        private void GetServiceStatus(int OnlyStatus)
        {
            PACKET_HEADER header = new PACKET_HEADER();
            header.Start = SocketManager.START_MARK;
            header.Command = (byte)SocketManager.CMD.SERVICE_CONTROL;
            header.ClientID = SystemConfig.CID;
            header.Param3[0] = 0;
            header.Param3[1] = (byte)(OnlyStatus);
            // The checksum is taken over the header bytes after every other field is set, so it
            // covers the command, client ID and Param3 values.
            header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(header));

            byte[] buf1 = DataManager.StructToByte(header);
            // The header is copied in at offset 4, so the packet is 4 bytes longer than the
            // header; a 40-byte header, for example, gives a 44-byte buffer.
            byte[] buf = new byte[4 + buf1.Length];
            Common.memcpy(buf, 0, buf.Length);
            Common.memcpy(buf, 4, buf1, 0, buf1.Length);
            m_svManager.SendMessage(buf, false);
        }

        // 언어팩 적용
        public override void InitControlText()
        {
            // Replaces the "#" placeholder texts set in the designer with localized strings,
            // reusing the same three keys for each service group.
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.FM_LOGSERVICE);

            this.chkAutoRefresh.Text = MultiLanguage.GetText(MultiLanUnique.FM_AUTO_REFRESH);
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.HANDLER_BTN_APPLY);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.HANDLER_BTN_CLOSE);

            this.chkDRAVALIX_AutoStart.Text = MultiLanguage.GetText(MultiLanUnique.FM_AUTOSTART);
            this.chkDRAVALIX_Stop.Text = MultiLanguage.GetText(MultiLanUnique.FM_SETSTOP);
            this.lblDRAVALIX_Status.Text = MultiLanguage.GetText(MultiLanUnique.FM_STATUS);

            this.chkUDB_AutoStart.Text = MultiLanguage.GetText(MultiLanUnique.FM_AUTOSTART);
            this.chkUDB_Stop.Text = MultiLanguage.GetText(MultiLanUnique.FM_SETSTOP);
            this.lblUDB_Status.Text = MultiLanguage.GetText(MultiLanUnique.FM_STATUS);

            this.chkUwork_AutoStart.Text = MultiLanguage.GetText(MultiLanUnique.FM_AUTOSTART);
            this.chkUWork_Stop.Text = MultiLanguage.GetText(MultiLanUnique.FM_SETSTOP);
            this.lblUwork_Status.Text = MultiLanguage.GetText(MultiLanUnique.FM_STATUS);

            this.chkCmd_AutoStart.Text = MultiLanguage.GetText(MultiLanUnique.FM_AUTOSTART);
            this.chkCmd_Stop.Text = MultiLanguage.GetText(MultiLanUnique.FM_SETSTOP);
            this.lblCmd_Status.Text = MultiLanguage.GetText(MultiLanUnique.FM_STATUS);
        }

        //폰트 적용
        public override void InitFont()
        {
            base.InitFont();
        }

        //수신 이벤트
        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // Replies with any command other than SERVICE_CONTROL are ignored.
            switch (e.PacketHeader.Command)
            {
                case (byte)SocketManager.CMD.SERVICE_CONTROL:
                    {
                        SERVICE_CONTROL_INFO scinfo = new SERVICE_CONTROL_INFO();
                        // Takes exactly the marshalled size of SERVICE_CONTROL_INFO from the start
                        // of the reply's extra data and unpacks it into scinfo.
                        int nStructSize = Marshal.SizeOf(scinfo);
                        byte[] temp = new byte[nStructSize];
                        Common.memcpy(temp, 0, e.ExtraData, 0, nStructSize);
                        DataManager.ByteToStruct(temp, scinfo);

                        // Only a reply with Param3[1] equal to 0 (a full query) overwrites the
                        // checkboxes. Timer polls send 1, so edits not yet applied survive each
                        // refresh. Like the status boxes below, they are set on the form's thread (the
                        // reply comes on the socket's; under Mono that raced the form's own text layout).
                        if (e.PacketHeader.Param3[1] == 0) SafeCallMethod.SafeInvoke<DravalixServiceControlFm>(this, delegate(DravalixServiceControlFm s)
                        {
                            // Only 'Y' checks a box; any other character unchecks it.
                            chkDRAVALIX_AutoStart.Checked = scinfo.UServer_AutoStart == 'Y';
                            chkDRAVALIX_Stop.Checked = scinfo.UServer_SetStop == 'Y';
                            chkUDB_AutoStart.Checked = scinfo.UDBServer_AutoStart == 'Y';
                            chkUDB_Stop.Checked = scinfo.UDBServer_SetStop == 'Y';
                            chkUwork_AutoStart.Checked = scinfo.UWORKServer_AutoStart == 'Y';
                            chkUWork_Stop.Checked = scinfo.UWORKServer_SetStop == 'Y';
                            chkCmd_AutoStart.Checked = scinfo.CMDServer_AutoStart == 'Y';
                            chkCmd_Stop.Checked = scinfo.CMDServer_SetStop == 'Y';
                        });
                        // The status boxes are updated on every reply, full or status-only, each
                        // through its own invoke onto the form's thread.
                        SafeCallMethod.SafeInvoke<DravalixServiceControlFm, string>(this, delegate(DravalixServiceControlFm s) { return txtDRAVALIX_status.Text = GetStatusStr(scinfo.UServer_Status); });
                        SafeCallMethod.SafeInvoke<DravalixServiceControlFm, string>(this, delegate(DravalixServiceControlFm s) { return txtUDB_status.Text = GetStatusStr(scinfo.UDBServer_Status); });
                        SafeCallMethod.SafeInvoke<DravalixServiceControlFm, string>(this, delegate(DravalixServiceControlFm s) { return txtUWork_status.Text = GetStatusStr(scinfo.UWORKServer_Status); });
                        SafeCallMethod.SafeInvoke<DravalixServiceControlFm, string>(this, delegate(DravalixServiceControlFm s) { return txtCmd_status.Text = GetStatusStr(scinfo.CMDServer_Status); });
                    }
                    break;
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            SERVICE_CONTROL_INFO scinfo = new SERVICE_CONTROL_INFO();
            // Flags are encoded as the same 'Y'/'N' characters that the receive handler compares
            // against.
            scinfo.UServer_AutoStart = chkDRAVALIX_AutoStart.Checked ? 'Y' : 'N';
            scinfo.UServer_SetStop = chkDRAVALIX_Stop.Checked ? 'Y' : 'N';
            scinfo.UDBServer_AutoStart = chkUDB_AutoStart.Checked ? 'Y' : 'N';
            scinfo.UDBServer_SetStop = chkUDB_Stop.Checked ? 'Y' : 'N';
            scinfo.UWORKServer_AutoStart = chkUwork_AutoStart.Checked ? 'Y' : 'N';
            scinfo.UWORKServer_SetStop = chkUWork_Stop.Checked ? 'Y' : 'N';
            scinfo.CMDServer_AutoStart = chkCmd_AutoStart.Checked ? 'Y' : 'N';
            scinfo.CMDServer_SetStop = chkCmd_Stop.Checked ? 'Y' : 'N';

            PACKET_HEADER header = new PACKET_HEADER();

            header.Start = SocketManager.START_MARK;
            header.Command = (byte)SocketManager.CMD.SERVICE_CONTROL;
            header.ClientID = SystemConfig.CID;
            // 1 marks this packet as a request to store settings rather than a query; Param3[1] is
            // not set here.
            header.Param3[0] = 1;
            header.ExtraDataLen = (ushort)Marshal.SizeOf(scinfo);
            // The header checksum is taken while ExtraCheckSum is still unset, so it covers
            // ExtraDataLen but not the extra checksum; swapping these two lines would change the
            // value that is sent.
            header.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(header));
            header.ExtraCheckSum = DataManager.GetExtraCheckSum(DataManager.StructToByte(scinfo));

            byte[] bufh = DataManager.StructToByte(header);
            byte[] bufe = DataManager.StructToByte(scinfo);
            // The layout is 4 leading bytes, then the header at offset 4, then the settings struct
            // at offset 4 + header length.
            byte[] buf = new byte[4 + bufh.Length + bufe.Length];
            Common.memcpy(buf, 0, buf.Length);
            Common.memcpy(buf, 4, bufh, 0, bufh.Length);
            Common.memcpy(buf, 4 + bufh.Length, bufe, 0, bufe.Length);
            m_svManager.SendMessage(buf, false);
            // The status boxes show the processing text until the next reply overwrites them. They
            // are set directly because a click runs on the form's thread.
            txtDRAVALIX_status.Text = Global.strProcessing;
            txtUDB_status.Text = Global.strProcessing;
            txtUWork_status.Text = Global.strProcessing;
            txtCmd_status.Text = Global.strProcessing;

            DBFunction db = new DBFunction();
            // The audit entry is written once the packet is handed to SendMessage, whether or not
            // a reply ever arrives.
            db.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_SYSTEM, LOG.DETAIL_SERVICE_MANAGER, LOG.PROC_APPLY, "", "");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion


        #region Extend Event

        /// <summary>
        /// Starting or stopping the timer here works together with the check in the Tick handler: a
        /// poll is sent only while the timer runs and this box is checked.
        /// </summary>
        private void chkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoRefresh.Checked)
            {
                timer_refresh.Start();
            }
            else
            {
                timer_refresh.Stop();
            }
        }

        private void timer_refresh_Tick(object sender, EventArgs e)
        {
            // Sending 1 requests a status-only reply, so unsaved checkbox edits are not
            // overwritten.
            if(chkAutoRefresh.Checked)
                GetServiceStatus(1);
        }

        private string GetStatusStr(char stus)
        {
            // The character is read as a digit; '4' becomes 4 and returns SERVICE_RUNNING. '0',
            // '8' and '9' return an empty string, and a non-digit character makes Convert.ToInt32
            // throw a FormatException.
            int code = Convert.ToInt32(stus.ToString());
            if (code == 1)
            {
                return "SERVICE_STOPPED";
            }
            else if (code == 2)
            {
                return "SERVICE_START_PENDING";
            }
            else if (code == 3)
            {
                return "SERVICE_STOP_PENDING";
            }
            else if (code == 4)
            {
                return "SERVICE_RUNNING";
            }
            else if (code == 5)
            {
                return "SERVICE_CONTINUE_PENDING";
            }
            else if (code == 6)
            {
                return "SERVICE_PAUSE_PENDING";
            }
            else if (code == 7)
            {
                return "SERVICE_PAUSED";
            }
            else
            {
                return "";
            }
        }

        private void DravalixServiceControlFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Delegate equality compares target and method, so a new delegate instance removes the
            // handler added in Load. After this line, replies no longer reach
            // Client_onSocketReceive.
            m_svManager.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
            m_svManager.Close();
            timer_refresh.Stop();
        }
        #endregion



    }
}
