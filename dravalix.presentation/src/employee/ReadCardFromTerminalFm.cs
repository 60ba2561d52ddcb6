/*
 * Asks one terminal, through the shared socket client, for card numbers and collects the replies
 * for the caller in the list box and in CardList. Load fills the combo box with every terminal
 * that is not an MCP040, the selection sets m_TerminalID, the read button sends a
 * REQUEST_CARDNUMBER header, and the socket handler adds each reply and re-enables the button. The
 * handler is attached in the constructor and detached in FormClosing; Finish closes with OK and
 * Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using dravalix.controls;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.socket;

namespace dravalix.presentation.view.employee
{
    public partial class ReadCardFromTerminalFm : BasicStyleFm
    {
        #region 전역 변수
        /// <summary>
        /// Stays 0 until cbbTerminal_SelectedIndexChanged parses an ID from the selected text.
        /// </summary>
        private int m_TerminalID = 0;
        #endregion

        #region 공용 프로퍼티
        /// <summary>
        /// Created in Load and filled by Client_onClientInfo; callers read it after the dialog
        /// returns OK.
        /// </summary>
        public List<string> CardList { get; set; }
        #endregion

        #region 생성자
        public ReadCardFromTerminalFm()
        {
            InitializeComponent();

            // Replies can arrive from the moment the form is constructed; FormClosing removes this
            // same handler.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onClientInfo);
        }
        #endregion

        #region 이벤트 & 델리게이트

        private void ReadCardFromTerminalFm_Load(object sender, EventArgs e)
        {
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                if (terminal.Type != (int)TerminalType.MCP040)
                {
                    // Items read "ID : Name" with the ID zero-padded to tidCipher digits, so ID 7
                    // with tidCipher 4 gives "0007 : Name"; cbbTerminal_SelectedIndexChanged gets
                    // the ID back from this text through Common.GetCode, so both places must keep
                    // the same format.
                    cbbTerminal.Items.Add(string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name));
                    if (SystemConfig.RemoteConfig.General.FPRegTerminal == terminal.ID)
                    {
                        cbbTerminal.Text = string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name);
                    }
                }
            }

            CardList = new List<string>();

            // With no registration terminal configured, the first item is selected so a read can
            // start at once; the combo box is sorted, so this is the lowest entry.
            if (SystemConfig.RemoteConfig.General.FPRegTerminal == 0 && cbbTerminal.Items.Count > 0)
            {
                cbbTerminal.SelectedIndex = 0;
            }
        }
       
        #region InitControlText & InitFont
        /// <summary>
        /// 텍스트 초기화
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();


            this.lblTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL);

            btnRead.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CARDREADING);
            btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FINISH);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.TDM_CANCEL);
        }

        /// <summary>
        /// 폰트 초기화
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
        }
        #endregion

        /// <summary>
        /// 카드 읽기 버튼 클릭 이벤트
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Each read starts empty, so CardList holds only the cards returned since the last
            // click.
            lsbData.Items.Clear();
            if (CardList != null)
            {
                CardList.Clear();
            }

            // With no terminal selected, nothing is sent and the button stays enabled.
            if (this.cbbTerminal.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_SELECTTERMINAL));
                return;
            }

            PACKET_HEADER ndata = new PACKET_HEADER();

            ndata.Start = SocketManager.START_MARK;
            ndata.Command = (byte)SocketManager.CMD.REQUEST_CARDNUMBER;
            ndata.ClientID = SystemConfig.CID;
            ndata.TerminalID = m_TerminalID;
            ndata.Param1 = 0x02;//1:카드없는 경우 복구 모드, 2: 정상 모드
            ndata.Param2 = 0x0A; //카드ID의 길이
            ndata.ExtraDataLen = 0;
            // The checksum is taken over the serialized header; ExtraDataLen is 0, so only the
            // header is sent.
            ndata.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ndata));
            SocketManager.Client.SendMessage(DataManager.StructToByte(ndata), false);

            // The button is enabled again only when a REQUEST_CARDNUMBER reply reaches
            // Client_onClientInfo.
            this.btnRead.Enabled = false;
        }

        /// <summary>
        /// 완료 버튼 클릭 이벤트
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 취소 버튼 클릭 이벤트
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 소켓 수신 이벤트
        /// </summary>
        private void Client_onClientInfo(object sender, SocketReceivedInfoEvent e)
        {
            // Replies are matched by command only, not by terminal ID; list box and button changes
            // go through SafeInvoke, while CardList is changed directly.
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_CARDNUMBER)
            {
                string strCardNo = Common.GetString(e.ExtraData);
                this.SafeInvoke<ReadCardFromTerminalFm, int>(s => lsbData.Items.Add(strCardNo));
                CardList.Add(strCardNo);
                this.SafeInvoke<ReadCardFromTerminalFm, bool>(s => btnRead.Enabled = true);
            }
        }
        #endregion

        private void cbbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cbbTerminal.Text) == false)
            {
                // Convert.ToInt32 throws if the code taken from the text is not numeric.
                m_TerminalID = Convert.ToInt32(Common.GetCode(this.cbbTerminal.Text));
            }
        }

        private void ReadCardFromTerminalFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching keeps the shared client from calling into this form after it has closed.
            SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onClientInfo);
        }
    }
}
