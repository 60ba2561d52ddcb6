/*
 * Lists every configured terminal in a checkable list, takes a notice text, a date period and a
 * daily time window, and sends a SEND_ALL_NOTICE packet to the checked terminals one at a time.
 * Apply validates the input, fills the shared m_Notice and starts the chain; Reset starts the same
 * chain with operation byte 1 and whatever m_Notice already holds. Each send remembers the row
 * index and terminal ID, marks the row as processing, disables Apply and Reset and starts the
 * 10-second timer. A matching socket reply, or a timer tick posing as a failed reply, writes the
 * row status and calls SendNoticeMsg for the next checked row until none remain.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.common.converter;

namespace dravalix.presentation.view.menu.tool
{
    public partial class SetNoticeFm : BasicStyle3Fm
    {
        /// <summary>
        /// Reset sends this value as it stands: the message last built by Apply, or this freshly
        /// constructed one if Apply has not run.
        /// </summary>
        private PUBLIC_NOTICE_MESSAGE m_Notice = new PUBLIC_NOTICE_MESSAGE();
        /// <summary>
        /// ID of the terminal whose reply is awaited; replies carrying any other ID are ignored.
        /// </summary>
        private int m_nTerminalID;
        private int ntidx;
        /// <summary>
        /// 0 for Apply and 1 for Reset; it goes out in Param3[0] of every packet in the chain.
        /// </summary>
        private byte m_Operation;
        /// <summary>
        /// Row index of the terminal being served, or -1 when idle, so that the +1 in SendNoticeMsg
        /// makes the next run scan from row 0.
        /// </summary>
        public int m_TerminalCheckedIndex 
        {
            get { return ntidx; }
            set { ntidx = value; }
        }

        public SetNoticeFm()
        {
            InitializeComponent();

            // The loop indexes arrTerminal up to Count, so Count must not exceed the array length.
            int Count = SystemConfig.TerminalInfo.Count;
            Terminal[] arrTerminal = SystemConfig.TerminalInfo.GetTerminals().ToArray();
            string strTerminalID = "";
            string strTerminalNm = "";

            lsvTerminal.Items.Clear();

            for (int i = 0; i < Count; i++)
            {
                strTerminalID = arrTerminal[i].ID.ToString();
                strTerminalNm = arrTerminal[i].Name;
                // The first column only carries the checkbox; sub-items 1, 2 and 3 hold ID, name
                // and status, and SendNoticeMsg parses the ID back from sub-item 1.
                ListViewItem lvItem = new ListViewItem("");

                // Terminals with a positive Status start out checked.
                if (arrTerminal[i].Status > 0)
                {
                    lvItem.Checked = true;
                }
                lvItem.SubItems.Add(strTerminalID);
                lvItem.SubItems.Add(strTerminalNm);
                lvItem.SubItems.Add("");

                lsvTerminal.Items.Add(lvItem);
            }

            m_TerminalCheckedIndex = -1;

            // Detached in SetNoticeFm_FormClosing.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }


        public override void InitControlText()
        {
            /// <summary>
            /// 8275 공지사항 설정
            /// </summary>
            this.Text = MultiLanguage.GetText(MultiLanUnique.MLU_NOTICE_SET);

            /// <summary>
            /// 13844 공지사항은 단말기 기종 AC6000만 지원되며 아래와 같이 공지사항을 입력 후 해당 단말기로 전송하면 LCD 창에 설정된 공지사항이 표시됩니다.
            /// </summary>
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MLU_NOTICE_MSG);

            /// <summary>
            /// 5305 Y-m-d
            /// </summary>
            this.dtPeriodStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_DATE_YMD);
            this.dtPeriodEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.MLU_DATE_YMD);

            /// <summary>
            /// 8270 공지사항
            /// </summary>
            this.lbNotice.Text = MultiLanguage.GetText(MultiLanUnique.MLU_NOTICE_INFO);

            /// <summary>
            /// 10892 기 간
            /// </summary>
            this.lbPeriod.Text = MultiLanguage.GetText(MultiLanUnique.MLU_DURATION);

            /// <summary>
            /// 7320 타임존
            /// </summary>
            this.lbTimeZone.Text = MultiLanguage.GetText(MultiLanUnique.MLU_TIME_ZONE);

            /// <summary>
            /// 345 설 정
            /// </summary>
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.MLU_SET);

            /// <summary>
            /// 146 초기 화
            /// </summary>
            this.btnReset.Text = MultiLanguage.GetText(MultiLanUnique.MLU_CLEAR);

            /// <summary>
            /// 150 닫 기
            /// </summary>
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.MLU_CLOSE);

            /// <summary>
            /// 2135 입력 정보
            /// </summary>
            this.gbNotice.Text = MultiLanguage.GetText(MultiLanUnique.MLU_INPUT_INFO);

            // The time window defaults to the whole day, 00:00 to 23:59; only hour and minute are
            // sent.
            this.dtZoneStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            this.dtZoneEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 0);

            this.dtZoneStart.CustomFormat = "HH:mm";
            this.dtZoneEnd.CustomFormat = "HH:mm";

            /// <summary>
            /// 4555 선 택
            /// </summary>
            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.MLU_SELECT);
            /// <summary>
            /// 1320 단말기ID
            /// </summary>
            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.MLU_TERMINAL_ID);
            /// <summary>
            /// 1330 단말기명
            /// </summary>
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.MLU_TERMINAL_NM);
            /// <summary>
            /// 4295 상 태
            /// </summary>
            this.col_status.Text = MultiLanguage.GetText(MultiLanUnique.MLU_STATUS);
        }

        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// Returns the first checked row at or after nindex, or -1; with rows 1 and 3 checked,
        /// nindex 2 gives 3 and nindex 4 gives -1.
        /// </summary>
        private int GetNextCheckedItem(int nindex)
        {
            if (lsvTerminal.Items.Count < nindex)
            {
                return -1;
            }

            for (int i = nindex; i < lsvTerminal.Items.Count; i++)
            {
                if (lsvTerminal.Items[i].Checked)
                {
                    return i;
                }
            }
            return -1;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            string strNotice = txtNotice.Text;
            // The limit is checked on the encoded byte count, which can be larger than the 128
            // characters the text box allows.
            byte[] bNotice = Common.GetBytes(strNotice);

            if (bNotice.Length > 128)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_STR_SIZE_OVER128));
                return;
            }

            m_Operation = 0;

            if (lsvTerminal.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_SELECT_TERMINAL));
                return;
            }
            // Only the dates of the period are compared, so a start and end on the same day pass.
            if (this.dtPeriodStart.Value.Date > this.dtPeriodEnd.Value.Date)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_INVALID_TIME_PERIOD));
                dtPeriodEnd.Focus();
                return;
            }
            if (this.dtZoneStart.Value > this.dtZoneEnd.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_INVALID_TIME_ZONE));
                dtZoneEnd.Focus();
                return;
            }

            m_Notice = new PUBLIC_NOTICE_MESSAGE();
            // Length and ExtraDataLen both use the marshalled size of the struct.
            m_Notice.Length = (short)System.Runtime.InteropServices.Marshal.SizeOf(new PUBLIC_NOTICE_MESSAGE());
            m_Notice.Year1 = (short)this.dtPeriodStart.Value.Year;
            m_Notice.Month1 = (byte)this.dtPeriodStart.Value.Month;
            m_Notice.Day1 = (byte)this.dtPeriodStart.Value.Day;
            m_Notice.Year2 = (short)this.dtPeriodEnd.Value.Year;
            m_Notice.Month2 = (byte)this.dtPeriodEnd.Value.Month;
            m_Notice.Day2 = (byte)this.dtPeriodEnd.Value.Day;
            m_Notice.Hour1 = (byte)this.dtZoneStart.Value.Hour;
            m_Notice.Minute1 = (byte)this.dtZoneStart.Value.Minute;
            m_Notice.Hour2 = (byte)this.dtZoneEnd.Value.Hour;
            m_Notice.Minute2 = (byte)this.dtZoneEnd.Value.Minute;
            // Only bNotice.Length bytes are copied into the message buffer.
            Common.memcpy(m_Notice.message, 0, bNotice, 0, bNotice.Length);

            SendNoticeMsg();
        }

        private void SendNoticeMsg()
        {
            // Moves past the row just served; starting from -1 this scans from row 0.
            m_TerminalCheckedIndex = GetNextCheckedItem(m_TerminalCheckedIndex + 1);

            // No checked row is left, so the chain ends; the index stays -1, ready for the next
            // run.
            if (m_TerminalCheckedIndex == -1)
            {
                this.btnApply.Enabled = true;
                this.btnReset.Enabled = true;
                return;
            }

            // The status column of this row is what later replies update.
            m_nTerminalID = Int32.Parse(lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[1].Text);

            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.SEND_ALL_NOTICE;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_nTerminalID;
            ph.Param3[0] = m_Operation;
            ph.ExtraDataLen = (byte)System.Runtime.InteropServices.Marshal.SizeOf(new PUBLIC_NOTICE_MESSAGE());
            // The header checksum is taken before ExtraCheckSum is filled, so it covers the header
            // with that field still at its default; reordering these lines changes the checksum.
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0;
            ph.ExtraCheckSum += DataManager.GetExtraCheckSum(DataManager.StructToByte(m_Notice));
            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), DataManager.StructToByte(m_Notice), false);

            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = Global.strProcessing;
            lsvTerminal.Items[m_TerminalCheckedIndex].Selected = true;

            // Kept disabled while a reply is awaited, so a second run cannot start and overwrite
            // the index and terminal ID.
            this.btnApply.Enabled = false;
            this.btnReset.Enabled = false;

            // Acts as the reply timeout; if no matching reply arrives within the interval,
            // timer_sync_Tick fails this row.
            timer_sync.Start();
        }

        private void timer_sync_Tick(object sender, EventArgs e)
        {
            // Builds a reply for the awaited terminal with error code 1010 and feeds it to the
            // normal reply handler, which marks the row as a host failure and moves on.
            timer_sync.Stop();
            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.SEND_ALL_NOTICE;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_nTerminalID;
            ph.ErrorCode = Common.ConvertErrorCode(1010);
            ph.ExtraDataLen = 0;

            Client_onSocketReceive(this, new SocketReceivedInfoEvent { PacketHeader = ph });
        }

        /// <summary>
        /// Handles both real socket replies and the fake one from the timer; only SEND_ALL_NOTICE
        /// packets are processed.
        /// </summary>
        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            PACKET_HEADER ph = e.PacketHeader;
            if (ph.Command == (byte)SocketManager.CMD.SEND_ALL_NOTICE)
            {
                SafeCallMethod.SafeInvoke(this, (l) =>
                    {
                        // Ignore a reply that does not belong to the terminal currently waited on.
                        if (m_TerminalCheckedIndex == -1 || ph.TerminalID != m_nTerminalID)
                        {
                            return;
                        }
                        // Stop the timer so it cannot fire after a real reply and advance
                        // the queue a second time.
                        timer_sync.Stop();
                        // A first error byte of '0' counts as success and is written to the audit
                        // log with the terminal ID zero-padded to tidCipher digits, e.g. 7 with 4
                        // digits becomes "0007".
                        if (ph.ErrorCode[0] == (byte)'0')
                        {
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.MLU_STATUS_COMPLETE);
                            DBFunction dbfun = new DBFunction();
                            dbfun.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL_CONTROL, LOG.DETAIL_SEND_NOTICE, LOG.PROC_SEND,
                                ph.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), Common.GetString(m_Notice.message));
                        }
                        else if (Common.GetString(ph.ErrorCode).Equals("1010"))
                        {
                            // The same code the timer uses, so a timeout shows as a host failure.
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.MLU_HOST_FAIL);
                        }
                        else
                        {
                            // Any other error code.
                            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(MultiLanUnique.MLU_TYPE_FAIL);
                        }
                        // The chain goes on whatever the outcome of this row.
                        SendNoticeMsg();
                    }); 
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Set before the checked-item test, so it stays 1 even when the click is refused;
            // Apply sets it back to 0.
            m_Operation = 1;
            if (lsvTerminal.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MLU_SELECT_TERMINAL));
                return;
            }
            SendNoticeMsg();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetNoticeFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new delegate for the same method and target removes the handler added in the
            // constructor.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

    }
}
