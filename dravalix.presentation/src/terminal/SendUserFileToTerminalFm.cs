/*
 * Sends one user-chosen file in fixed 32768-byte chunks to each checked terminal in the list, one
 * terminal after another, over the shared socket client. btnFind_Click sets the type code and file
 * name, and btnOk_Click then checks the extension, records the file size and chunk count,
 * subscribes to socket replies and reveals the terminal list. btnSend_Click starts
 * SendUserFileData, which finds the next checked row after m_TerminalCheckedIndex and sends it a
 * step-1 request. Client_onSocketReceive answers each reply with the chunk the terminal asks for;
 * on completion, an error reply or a timer1 timeout it moves on by calling SendUserFileData again.
 * These methods share the current row index, terminal ID, file size and chunk count, so Apply must
 * run before Send; FormClosing removes the reply handler.
 */
#region Reference

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.datamodel.flashobject;
using dravalix.socket;
using LangID = dravalix.datamodel.MultiLanUnique;

#endregion

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// 단말기 사용자 파일 전송
    /// </summary>
    public partial class SendUserFileToTerminalFm : BasicStyle3Fm
    {
        #region Private Global Variable

        /// <summary>
        /// Low 창크기
        /// </summary>
        private Size m_orSize = new Size(616, 235);

        /// <summary>
        /// High 창크기
        /// </summary>
        private Size m_exSize = new Size(616, 686);

        /// <summary>
        /// 전체 파일경로
        /// </summary>
        public string m_filePath = "";

        /// <summary>
        /// 파일 이름 - xxx.yyy
        /// </summary>
        public string m_FileName = "";

        /// <summary>
        /// 전송하고자하는 파일 크기
        /// </summary>
        private int m_FileSize = 0;

        /// <summary>
        /// 한 번에 보내는 패킷 크기의 배수 (32k 단위)
        /// </summary>
        private int m_ResizePacket = 1;

        /// <summary>
        /// 보내야 할 Count
        /// </summary>
        private int m_ProcessCount = 0;

        /// <summary>
        /// 터미널 선택 Index
        /// </summary>
        private int m_TerminalCheckedIndex = 0;

        /// <summary>
        /// 보낸 Count
        /// </summary>
        int m_ProcessingCount = 0;

        /// <summary>
        /// 현재 보내는 터미널 ID
        /// </summary>
        private int m_TerminalID = 0;

        /// <summary>
        /// 어떤 종류의 파일인지?
        /// </summary>
        private int m_nTypeIndex = 0;

        #endregion


        #region Constructor

        /// <summary>
        /// 사용자 파일 전송창 생성자
        /// </summary>
        public SendUserFileToTerminalFm()
        {
            InitializeComponent();

            // The form starts at the short size so only the file selection area shows; btnOk_Click
            // switches to m_exSize to show the terminal list and Send button.
            this.ClientSize = m_orSize;

            // The order of these items matters, because btnFind_Click maps the selected position
            // to a type code; for example, position 2 (PNG) becomes type 6 and position 4 (sound)
            // becomes type 2, so reordering or inserting items changes the code sent to the
            // terminal.
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_XmlFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_FrameFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_FramePngFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_FrameGifFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_SoundFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_AccessSoundFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_MovieFile));
            cbbType.Items.Add(MultiLanguage.GetText(LangID.Log_GeneralFile));
            cbbType.SelectedIndex = 0;
            // This keeps the type code in step with the preselected first item, so the code
            // matches the combo box before Find is used.
            m_nTypeIndex = 0;

            this.txtFile.WaterMarkContensText = "Select user file";

            // Rows are built once, at construction, from the terminal list held at that moment.
            SetTerminalToList();

            
        }

        #endregion


        #region Override Method

        /// <summary>
        /// 컨트롤에 대한 다국어 처리
        /// </summary>
        public override void InitControlText()
        {
            // The base class sets its own texts first, and this form then replaces its captions
            // with the current language's texts.
            base.InitControlText();

            this.Text = MultiLanguage.GetText(LangID.Comm_SendFileToTerminalFm);
            this.BasicStyleMessage = MultiLanguage.GetText(LangID.Comm_SendFileToTerminalFmInfo);
            this.btnClose.Text = MultiLanguage.GetText(LangID.Close);
            this.btnFind.Text = MultiLanguage.GetText(LangID.Find);

            this.lblType.Text = MultiLanguage.GetText(LangID.Comm_Type);
            this.lblFile.Text = MultiLanguage.GetText(LangID.Log_File);
            this.btnOk.Text = MultiLanguage.GetText(LangID.Apply);
            
            this.grbTerminal.Text = MultiLanguage.GetText(LangID.TerminalSelect);
            this.lblFind.Text = MultiLanguage.GetText(LangID.Find);
            this.txtFind.WaterMarkContensText = MultiLanguage.GetText(LangID.ID_NAME_IP);
            // The Send button's caption comes from the All text, while its handler sends to every
            // checked terminal.
            this.btnSend.Text = MultiLanguage.GetText(LangID.All);

            this.col_check.Text = MultiLanguage.GetText(LangID.Comm_Check);
            this.col_id.Text = MultiLanguage.GetText(LangID.Comm_ID);
            this.col_name.Text = MultiLanguage.GetText(LangID.Comm_Name);
            this.col_result.Text = MultiLanguage.GetText(LangID.Comm_Result);
        }

        /// <summary>
        /// 폼 폰트 설정
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            this.Font = this.Font;
            this.grbFind.Font = this.Font;
            this.grbTerminal.Font = this.Font;
            this.btnOk.Font = this.Font;
            this.btnClose.Font = this.Font;
            // The Find button gets its own font from the remote config font name at 9 points, not
            // the form font used by the other controls.
            this.btnFind.Font = new Font(SystemConfig.RemoteConfig.General.FontName, 9, FontStyle.Regular);
        }

        /// <summary>
        /// 파일검색 유형 변경에 대한 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 파일찾기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFind_Click(object sender, EventArgs e)
        {
            string _FileTitle = string.Empty;            
            string _Filter = string.Empty;
            
            // Maps the combo position to the type code: 0→0 CSV, 1→1 JPG, 2→6 PNG, 3→7 GIF, 4→2
            // WAV, 5→3 WAV, 6→4 MP4, 7→5 any file. The code is set before the dialog opens, so
            // cancelling the dialog still changes the type that btnOk_Click checks and
            // SendUserFileData sends.
            if (cbbType.SelectedIndex == 0)
            {
                m_nTypeIndex = 0;

                _FileTitle = "CSV";
                _Filter = "Text files (*.csv)|*.csv|All files (*.*)|*.*";
            }
            else if (cbbType.SelectedIndex == 1)
            {
                m_nTypeIndex = 1;

                _FileTitle = "JPG";
                _Filter = "Image files (*.jpg)|*.jpg";
            }
            else if (cbbType.SelectedIndex == 2)
            {
                m_nTypeIndex = 6;

                _FileTitle = "PNG";
                _Filter = "Image files (*.png)|*.png";
            }
            else if (cbbType.SelectedIndex == 3)
            {
                m_nTypeIndex = 7;

                _FileTitle = "GIF";
                _Filter = "Image files (*.gif)|*.gif";
            }
            else if (cbbType.SelectedIndex == 4)
            {
                m_nTypeIndex = 2;

                _FileTitle = "WAV";
                _Filter = "Sound files (*.wav)|*.wav";
            }
            else if (cbbType.SelectedIndex == 5)
            {
                m_nTypeIndex = 3;

                _FileTitle = "WAV";
                _Filter = "Sound files (*.wav)|*.wav";
            }
            else if (cbbType.SelectedIndex == 6)
            {
                m_nTypeIndex = 4;

                _FileTitle = "MP4";
                _Filter = "Movie files (*.mp4)|*.mp4";
            }
            else if (cbbType.SelectedIndex == 7)
            {
                m_nTypeIndex = 5;

                _FileTitle = "All files";
                _Filter = "All files (*.*)|*.*";
            }
            else
                return;

            OpenFileDialog _OpenFileDialog = new OpenFileDialog();
            _OpenFileDialog.RestoreDirectory = true;
            _OpenFileDialog.Title = _FileTitle;
            _OpenFileDialog.Filter = _Filter;
            // FilterIndex is 1-based, so this preselects the first filter pair in the string built
            // above.
            _OpenFileDialog.FilterIndex = 1;
            _OpenFileDialog.Multiselect = false;
            _OpenFileDialog.RestoreDirectory = true;

            if (_OpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {                
                // txtFile is read-only, so a path gets into it only here. m_FileName keeps just
                // the lower-cased name without its folder, for the packet's extra data and the
                // audit log.
                txtFile.Text = _OpenFileDialog.FileName;
                m_FileName = _OpenFileDialog.SafeFileName.ToLower();
            }
        }

        /// <summary>
        /// 터미널리스트에 표시
        /// </summary>
        private void SetTerminalToList()
        {
            // The list is sorted before it is read, so rows appear in that sorted order.
            SystemConfig.TerminalInfo.Sort();
            List<Terminal> _GetAll = SystemConfig.TerminalInfo.GetTerminals();

            for (int i = 0; i < _GetAll.Count; i++)
            {
                ListViewItem lvi = new ListViewItem();
                // The ID is zero-padded to tidCipher digits, for example ID 12 with a width of 4
                // shows "0012"; SendUserFileData parses this text back with Convert.ToInt32, so
                // the padding does not change the ID sent.
                lvi.SubItems.Add(_GetAll[i].ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
                lvi.SubItems.Add(_GetAll[i].Name);
                // Any nonzero status starts the row checked; status 0 starts it unchecked.
                bool bChk = (_GetAll[i].Status == 0) ? false : true;
                lvi.Checked = bChk;
                // The empty fourth column (SubItems[3]) is the result cell that the send and reply
                // code writes into for each terminal.
                lvi.SubItems.Add("");
                this.lsvTerminal.Items.Add(lvi);
            }
        }

        /// <summary>
        /// 팝업창 나누어 지는 부분 선처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendUserFileToTerminalFm_Paint(object sender, PaintEventArgs e)
        {
            // Draws a fixed divider at y = 177 across the full form width on each paint.
            Pen _Pen = new Pen(Color.LightGray, 1);
            e.Graphics.DrawLine(_Pen, 0, 177, this.Width, 177);
            _Pen.Dispose();
        }

        /// <summary>
        /// 파일 확장자를 확인하여 확장자가 틀린경우 메시지 박스를 출력한다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The path is lower-cased so the extension tests below also accept names such as
            // "PIC.JPG".
            string _FilePath = txtFile.Text.ToLower();            

            // With no file chosen, the button does nothing and the form stays in its short layout.
            if (string.IsNullOrEmpty(_FilePath))
                return;
         
            // Remove(0, Length - 4) keeps only the last four characters, so "c:\a\b.jpg" gives
            // ".jpg". Types 0 (CSV) and 5 (any file) have no branch here, so their extension is
            // not checked.
            if (m_nTypeIndex == 1)
            {
                if (_FilePath.Remove(0, _FilePath.Length - 4) != ".jpg")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(LangID.ExtensionCheck));
                    return;
                }
            }           
            else if (m_nTypeIndex == 2)
            {
                if (_FilePath.Remove(0, _FilePath.Length - 4) != ".wav")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(LangID.ExtensionCheck));
                    return;
                }
            }
            else if (m_nTypeIndex == 3)
            {
                if (_FilePath.Remove(0, _FilePath.Length - 4) != ".wav")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(LangID.ExtensionCheck));
                    return;
                }
            }
            else if (m_nTypeIndex == 4)
            {
                if (_FilePath.Remove(0, _FilePath.Length - 4) != ".mp4")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(LangID.ExtensionCheck));
                    return;
                }
            }
            else if (m_nTypeIndex == 6)
            {
                if (_FilePath.Remove(0, _FilePath.Length - 4) != ".png")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(LangID.ExtensionCheck));
                    return;
                }
            }
            else if (m_nTypeIndex == 7)
            {
                if (_FilePath.Remove(0, _FilePath.Length - 4) != ".gif")
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(LangID.ExtensionCheck));
                    return;
                }
            }        

            // The path is stored here because Client_onSocketReceive reopens this file to read
            // each chunk.
            m_filePath = txtFile.Text;
            
            System.IO.FileInfo _File = new System.IO.FileInfo(txtFile.Text);
            // FileInfo.Length is a long; it is cast to int for the size and chunk math used later.
            m_FileSize = (int)(_File.Length);
            
            // The multiplier is reset to 1 each time, so every chunk holds 32768 bytes.
            m_ResizePacket = 1;

            // Rounds the chunk count up. For example, 70000 bytes gives 70000 / 32768 = 2,
            // remainder 4464, so 3 chunks; 65536 bytes gives exactly 2, and a 0-byte file gives 0.
            if (m_FileSize % (32768 * this.m_ResizePacket) == 0)
            {
                m_ProcessCount = m_FileSize / (32768 * this.m_ResizePacket);
            }
            else
            {
                m_ProcessCount = (m_FileSize / (32768 * this.m_ResizePacket)) + 1;
            }

            // The reply handler is added here and removed only in FormClosing; hiding btnOk just
            // below keeps it from being added twice.
            SocketManager.Client.onSocketReceive += Client_onSocketReceive;

            // Disabling the selection area fixes the file and type code for the rest of the
            // session.
            grbFind.Enabled = false;
            btnOk.Visible = false;

            // Grows the form so the terminal list and the Send button become visible.
            this.ClientSize = m_exSize;
        }

        /// <summary>
        /// 창닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a pending tick from marking a row or starting another
            // send while the form closes.
            timer1.Stop();
            this.Close();
        }

        /// <summary>
        /// 터미널에 파일전송
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // A size of 0 means Apply was not pressed yet, or the chosen file is empty; either way
            // nothing is sent.
            if (m_FileSize == 0)
            {
                MessageBoxEx.Show("File size", "File Size = 0");
                return;
            }          

            m_TerminalCheckedIndex = -1; // 저장을 위해 한개만 선택되도록 처리
            m_ProcessingCount = 0;

            int nSelectCount = 0;
            for (int i = 0; i < lsvTerminal.Items.Count; i++)
            {
                // Every row's result text is cleared, checked or not, before the new run.
                lsvTerminal.Items[i].SubItems[3].Text = "";
                if (lsvTerminal.Items[i].Checked)
                    nSelectCount++;
            }

            if (nSelectCount == 0)
            {
                MessageBoxEx.Show("No select", "There is no selected terminal.");
                return;
            }
            
            // Only the first checked terminal is started here; each later terminal is started from
            // the reply handler or the timeout.
            SendUserFileData();
        }

        /// <summary>
        /// 단말기에 사용자 파일을 보낸다.
        /// </summary>
        private void SendUserFileData()
        {
            try
            {
                bool bSendingStart = false;

                //////////////////////////////////////////////////////////////////////////
                // 1. 단말기 ID 취득

                int i = 0;
                // The search starts one row after the last terminal handled, so each checked row
                // is visited once per run. Checks are read now, so checking a row below the
                // current one during a run still includes it.
                for (i = m_TerminalCheckedIndex + 1; i < lsvTerminal.Items.Count; i++)
                {
                    if (lsvTerminal.Items[i].Checked)
                    {
                        // Column 1 holds the padded ID text, which parses back to the number, for
                        // example "0012" becomes 12.
                        m_TerminalID = Convert.ToInt32(lsvTerminal.Items[i].SubItems[1].Text);
                        // Scrolls to the row just above the chosen one, or to row 0 when the
                        // chosen row is the first.
                        lsvTerminal.Items[i == 0 ? i : i - 1].EnsureVisible();
                        bSendingStart = true;
                        m_TerminalCheckedIndex = i;
                        break;
                    }
                }

                // No checked row remains after the current index, so the run ends here without
                // starting the timer.
                if (!bSendingStart)
                    return;


                //////////////////////////////////////////////////////////////////////////
                // 2. 송신 패킷 만들기

                /*
                    1) 송신자 : SetUserFile요청
                    DST		Terminal ID
                    CMD		Command Phaser
                    VAL1	Process Count
                    VAL2	Process Curretion ( 초기 요청시 '0', 파일 전송 '1' ~ '65535')
                    VAL3[0]	Process Step
                        1 : Ready Info 전송
                        2 : Srcoll Data 전송
                    EXTRA_DATA_LEN			

                    2) 수신자
                    ErrorCode[0]			
                        1010 : Socket Send Error
                        1040 : 파일 읽기 에러(없는경우 포함)
                    VAL3[0]	Process Step
                        1 : Ready Info 전송
                        2 : Srcoll Data 전송
				
                    파일 분할 전송(VAL1이 1보다 큰경우)
	                    1. 송신자가 Param1(Packet값), Param2(0), Param3[0](1)을 수신자에게 전송한다.
	                    2. 수신자 Param1(작업갯수)값을 확인한다. => 정상일경우 Packet값을 Param2에 넣어주고 EXTRA_DATA_LEN값에 보낼 패킷의 크기를 설정한다.
	                    3. 송신자는 수신자로부터 확인된 Packet(Param2)으로 파일데이터를 읽는다. 참고로 송수신자간 합의된 파일크기로 나누어야 한다.
	                    4. 그리고 Param3[0]에 2로 한다음 작업을 수행하면 파일 분할 전송이 가능하다.
                
                    Extra Data(20 byte)에는 파일 종류(0 ~ 3)와 파일명(4 ~ 18)을 설정한다.
                */

                PACKET_HEADER _SendPacket = new PACKET_HEADER();
                // Step-1 request: Param1 carries the chunk count and Param2 the file size; for
                // example, a 70000-byte file sends Param1 = 3 and Param2 = 70000.
                _SendPacket.Start = SocketManager.START_MARK;
                _SendPacket.Command = Constant.REQ_SET_USER_FILE;
                _SendPacket.ClientID = SystemConfig.CID;
                _SendPacket.TerminalID = m_TerminalID;
                _SendPacket.Param1 = m_ProcessCount; // 처리할 count
                _SendPacket.Param2 = m_FileSize; // 파일 사이즈
                _SendPacket.Param3[0] = 1;

                // The step-1 extra data is a 20-byte block holding the type code and the file
                // name.
                _SendPacket.ExtraDataLen = 20;
                byte[] _ExtraData = new byte[_SendPacket.ExtraDataLen];
                IntPtr _strExtr = (IntPtr)(m_nTypeIndex + 1);
                // The type code written here is m_nTypeIndex + 1, e.g. PNG (index 6) is sent as 7,
                // in bytes 0 to 3; the file name below is copied from byte 4.
                Common.memcpy(_ExtraData, 0, (int)_strExtr);

                // The name is encoded with the system default code page, and at most 15 bytes are
                // copied at offset 4, filling bytes 4 to 18 and leaving byte 19 zero; a 20-byte
                // name keeps only its first 15 bytes.
                byte[] _ExtraExt = System.Text.Encoding.Default.GetBytes(m_FileName);
                Buffer.BlockCopy(_ExtraExt, 0, _ExtraData, 4, ((_ExtraExt.Length < 15) ? _ExtraExt.Length : 15));

                
                // The extra checksum is set before the header is turned into bytes, so the header
                // checksum is taken over a header that already holds it.
                _SendPacket.ExtraCheckSum = DataManager.GetExtraCheckSum(_ExtraData, _SendPacket.ExtraDataLen);

                _SendPacket.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(_SendPacket));

                //////////////////////////////////////////////////////////////////////////
                // 3. 파일 송신
                SocketManager.Client.SendMessage(DataManager.StructToByte(_SendPacket), _ExtraData, _SendPacket.ExtraDataLen, false);
                // The row shows the processing text until a reply or the timeout replaces it.
                lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = Global.strProcessing;

                // Starts the 10000 ms wait set in the designer; if no reply for this command
                // arrives in time, timer1_Tick marks the row and moves on.
                timer1.Start();
                //////////////////////////////////////////////////////////////////////////
            }
            catch { }
        }

        /// <summary>
        /// 수신 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            //////////////////////////////////////////////////////////////////////////
            // 1. command 확인
            if (e.PacketHeader.Command != Constant.REQ_SET_USER_FILE)
                return;

            // Any reply for this command, success or error, stops the timeout before it is
            // handled.
            timer1.Stop();

            //////////////////////////////////////////////////////////////////////////
            // 2. header 취득
            PACKET_HEADER _PacketHeader = new PACKET_HEADER();
            // The reply is built from the received header, so fields not set below keep the values
            // the terminal sent.
            _PacketHeader = e.PacketHeader;

            //////////////////////////////////////////////////////////////////////////
            // 수신구조체 바이트는 최대 64k 이므로 파일전송은 최대 (65503 -1 - 8(Encrypt) - 20(Header) - 20(Hash)) = 65454
            byte[] _SendScroolDataByte = new byte[65503]; 
            // This stays 0 unless a chunk is read; it holds the byte count of the chunk to send
            // and becomes ExtraDataLen.
            int _ScroolDataLength = 0; // 전송할 파일 크기
            int _nPosition = 0;

                     
            //////////////////////////////////////////////////////////////////////////
            // 3. 수신 패킷 처리
            /*
                1) 송신자 : SetUserFile요청
                DST		Terminal ID
                CMD		Command Phaser
                VAL1	Process Count
                VAL2	Process Curretion ( 초기 요청시 '0', 파일 전송 '1' ~ '65535')
                VAL3[0]	Process Step
                    1 : Ready Info 전송
                    2 : Srcoll Data 전송
                EXTRA_DATA_LEN			
                
                2) 수신자
                ErrorCode[0]			
                    1010 : Socket Send Error
                    1040 : 파일 읽기 에러(없는경우 포함)
                VAL3[0]	Process Step
                    1 : Ready Info 전송
                    2 : Srcoll Data 전송
            */

            if (e.PacketHeader.ErrorCode[0] == (byte)ERR.SUCCESS)
            {
                //////////////////////////////////////////////////////////////////////////
                // 3-1. 수신된 Step 확인
                if (e.PacketHeader.Param3[0] == 1)
                {
                    // A step-1 reply means the terminal is ready, so the first chunk is always
                    // chunk 0 at offset 0. Its length is the file size capped at 32768: 70000
                    // bytes gives 32768, and 20000 bytes gives 20000.
                    m_ProcessingCount = 0;
                    _nPosition = m_ProcessingCount * (32768 * this.m_ResizePacket);
                    _ScroolDataLength = m_FileSize - _nPosition;

                    if (_ScroolDataLength > 32768 * this.m_ResizePacket)
                        _ScroolDataLength = 32768 * this.m_ResizePacket;

                    // fileread
                    try
                    {
                        // The file is opened for each chunk and closed after the read. A read of
                        // under 1 byte, or an exception, marks the row red and returns without
                        // restarting the timer or calling SendUserFileData.
                        System.IO.FileStream _fs = new System.IO.FileStream(m_filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                        // Seeks to the chunk's byte offset, which is 0 for this first chunk.
                        _fs.Seek(_nPosition, System.IO.SeekOrigin.Begin);

                        if (_fs.Read(_SendScroolDataByte, 0, _ScroolDataLength) < 1)
                        {
                            _fs.Close();
                            this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = String.Format("{0}(Error:{1})", MultiLanguage.GetText(LangID.FileNotRead), ERR.Err_1040));
                            this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.OrangeRed);
                            return;
                        }
                        _fs.Close();
                    }
                    catch
                    {
                        this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(LangID.FileNotRead));
                        this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.OrangeRed);
                        return;
                    }

                    // The status shows the chunk number sent over the total, for example "0/3" for
                    // the first chunk of a 70000-byte file.
                    String strStatus = String.Format("{0}/{1}", this.m_ProcessingCount, this.m_ProcessCount);
                    this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus);

                    //////////////////////////////////////////////////////////////////////////
                    // 3-2. 송신 패킷 만들기 2
                    _PacketHeader.ClientID = SystemConfig.CID;
                    // Step-2 packet: Param2 tells the terminal which chunk the data belongs to,
                    // and the chunk length, at most 32768, fits the ushort ExtraDataLen.
                    _PacketHeader.Param1 = m_ProcessCount; // 처리할 count
                    _PacketHeader.Param2 = m_ProcessingCount; // 처리된 count
                    _PacketHeader.Param3[0] = 2;
                    _PacketHeader.ExtraDataLen = (ushort)_ScroolDataLength;

                    _PacketHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(_PacketHeader));
                    _PacketHeader.ExtraCheckSum = 0;
                    // ExtraCheckSum is zeroed and then added to, so it ends up equal to the
                    // checksum of just this chunk's bytes.
                    _PacketHeader.ExtraCheckSum += DataManager.GetExtraCheckSum(_SendScroolDataByte, _ScroolDataLength);

                    //////////////////////////////////////////////////////////////////////////
                    // 3-3. 송신 패킷 송신
                    SocketManager.Client.SendMessage(DataManager.StructToByte(_PacketHeader), _SendScroolDataByte, _ScroolDataLength, false);
                    // The timer is restarted through SafeInvoke to wait for the terminal's next
                    // request.
                    this.SafeInvoke(s => timer1.Start());
                }
                else if (e.PacketHeader.Param3[0] == 2)
                {
                    // In a step-2 reply, Param2 = 0 means the file is done; any other value is the
                    // chunk the terminal wants next. For a 70000-byte file the terminal asks for
                    // 1, then 2, then sends 0.
                    if (e.PacketHeader.Param2 == 0)
                    {
                        this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(LangID.TDS_SUCCESS));
                        this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.LightSkyBlue);

                        //aud0050 : 파일 전송
                        DBFunction _Query = new DBFunction();
                        // A finished transfer is written to the audit log with the logged-on user,
                        // the padded terminal ID and the file name.
                        _Query.DBSaveAuditServerLog(
                            SystemConfig.LogonInfo.uid,
                            LOG.SECTION_TERMINAL,
                            LOG.DETAIL_USERFILE,
                            LOG.PROC_SEND,
                            _PacketHeader.TerminalID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'),
                            m_FileName);

                        // Starts the next checked terminal through SafeInvoke; the return skips
                        // the chunk code below.
                        this.SafeInvoke(s => SendUserFileData());

                        return;
                    }
                    else
                    {
                        // The requested chunk index comes straight from the terminal's Param2.
                        m_ProcessingCount = _PacketHeader.Param2;

                        // The offset is the chunk index times 32768. For chunk 2 of a 70000-byte
                        // file it is 65536, and the length is 70000 − 65536 = 4464.
                        _nPosition = m_ProcessingCount * (32768 * m_ResizePacket);
                        _ScroolDataLength = m_FileSize - _nPosition;

                        if (_ScroolDataLength > 32768 * m_ResizePacket)
                            _ScroolDataLength = 32768 * m_ResizePacket;

                        // fileread
                        try
                        {
                            System.IO.FileStream _fs = new System.IO.FileStream(m_filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                            _fs.Seek(_nPosition, System.IO.SeekOrigin.Begin);

                            if (_fs.Read(_SendScroolDataByte, 0, _ScroolDataLength) < 1)
                            {
                                _fs.Close();
                                this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = String.Format("{0}(Error:{1})", MultiLanguage.GetText(LangID.FileNotRead), ERR.Err_1040));
                                this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.OrangeRed);
                                return;
                            }
                            _fs.Close();
                        }
                        catch
                        {
                            this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(LangID.FileNotRead));
                            this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.OrangeRed);
                            return;
                        }

                        String strStatus = String.Format("{0}/{1}", this.m_ProcessingCount, this.m_ProcessCount);
                        this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = strStatus);

                        //////////////////////////////////////////////////////////////////////////
                        // 3-2. 송신 패킷 만들기 2

                        _PacketHeader.ClientID = SystemConfig.CID;
                        // The current terminal's ID is written into the reused header before it is
                        // sent back.
                        _PacketHeader.TerminalID = m_TerminalID;
                        _PacketHeader.Param1 = m_ProcessCount; // 처리할 count
                        _PacketHeader.Param2 = m_ProcessingCount; // 처리된 count
                        _PacketHeader.Param3[0] = 2;
                        _PacketHeader.ExtraDataLen = (ushort)_ScroolDataLength;

                        _PacketHeader.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(_PacketHeader));
                        _PacketHeader.ExtraCheckSum = 0;
                        _PacketHeader.ExtraCheckSum += DataManager.GetExtraCheckSum(_SendScroolDataByte, _ScroolDataLength);

                        //////////////////////////////////////////////////////////////////////////
                        // 3-3. 송신 패킷 송신
                        SocketManager.Client.SendMessage(DataManager.StructToByte(_PacketHeader), _SendScroolDataByte, _ScroolDataLength, false);
                        this.SafeInvoke(s => timer1.Start());
                    }
                }
            }
            else
            {
                //////////////////////////////////////////////////////////////////////////
                // 3-3. 에러코드 처리

                if (Common.IsErrorCode(_PacketHeader.ErrorCode, (int)ERR.Err_5007))
                    this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = "Version Error");
                else
                {
                    // Error codes other than 5007 show the code text and turn the row red; 5007
                    // only sets the "Version Error" text.
                    this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = String.Format("Failed(Error:{0})", Common.GetString(e.PacketHeader.ErrorCode)));
                    this.SafeInvoke(l => lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.OrangeRed);
                }

                // After any error reply the run continues with the next checked terminal.
                this.SafeInvoke(s => SendUserFileData());
            }            
        }

        /// <summary>
        /// 응답에 실패한 경우 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stops the timer first so it cannot tick again while the next send is set up.
            timer1.Stop();
            // A terminal that did not answer in time is shown with the FileNotRead text and a red
            // row.
            lsvTerminal.Items[m_TerminalCheckedIndex].SubItems[3].Text = MultiLanguage.GetText(LangID.FileNotRead);
            lsvTerminal.Items[m_TerminalCheckedIndex].BackColor = Color.OrangeRed;

            // As after a failed reply, the next checked terminal gets its own Ready request;
            // SendUserFileData restarts the timer, so a terminal that also does not answer gets
            // the same handling after another interval.
            SendUserFileData();
        }

        /// <summary>
        /// 터미널 찾기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key searches. The text must equal the ID column exactly, including
            // its padding, or the name column; for example "12" does not match "0012".
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                for (int i = 0; i < this.lsvTerminal.Items.Count; i++)
                {
                    if (this.lsvTerminal.Items[i].SubItems[1].Text == this.txtFind.Text ||
                        this.lsvTerminal.Items[i].SubItems[2].Text == this.txtFind.Text)
                    {
                        // Every matching row is selected and scrolled into view, not just the
                        // first, so several rows can end up selected.
                        lsvTerminal.Items[i].EnsureVisible();
                        lsvTerminal.Items[i].Selected = true;
                        lsvTerminal.Items[i].Focused = true;
                    }
                }
            }
        }

        private void SendUserFileToTerminalFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the handler added in btnOk_Click, so replies that arrive after closing no
            // longer reach this form.
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }

        #endregion
    }
}
