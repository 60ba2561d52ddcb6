/*
 * Runs a WinForms dialog that enrolls fingerprints captured on a networked terminal: the user
 * picks a connected terminal, each finger slot is scanned twice, and on Finish every captured pair
 * is turned into UCBioBSP templates for the caller to read. Capture is driven by socket packets: a
 * request goes out, the terminal answers with an image-size header and then 1024-byte chunks, and
 * each chunk is acknowledged with the next index until the buffer is full. The two raw images of a
 * slot are compared with VerifyMatch and, when configured, searched against enrolled users with
 * FastSearch before the slot is accepted. The socket handler, the buttons and a 10-second timeout
 * timer share the slot arrays, the enroll step and the processing flag, and the socket handler
 * must be detached when the form closes. Results go back to the caller through m_ErrorCode (0, 5
 * or 9) and m_pExportData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UNIONCOMM.SDK.UCBioBSP;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using Export = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export;
using EXPORT_AUDIT_DATA = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export.EXPORT_AUDIT_DATA;
using EXPORT_DATA = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export.EXPORT_DATA;
using AUDIT_DATA = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export.AUDIT_DATA;
using IMAGE_DATA = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Export.IMAGE_DATA;
using HFIR = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.HFIR;
using INPUT_FIR = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.INPUT_FIR;
using INPUT_FIR_FORM = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.INPUT_FIR_FORM;
using TEMPLATE_TYPE = UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.TEMPLATE_TYPE;
using BITMAPINFO = dravalix.common.WinAPI.BITMAPINFO;
using BITMAPINFOHEADER = dravalix.common.WinAPI.BITMAPINFOHEADER;
using RGBQUAD = dravalix.common.WinAPI.RGBQUAD;

namespace dravalix.presentation.view.employee
{
    /// <summary>
    /// 지문등록을 하는 단말기가 변경된 UI
    /// </summary>
    public class RegErollFromTerminal : BasicStyleFm
    {
        #region 필드 및 속성

        /// <summary>
        /// 단말기 등록 ID
        /// </summary>
        private int m_TerminalID;

        /// <summary>
        /// 등록(1/2지문등록)단계 
        /// </summary>
        private int m_EnrollStep;

        /// <summary>
        /// 현재 지문 번호
        /// </summary>
        private int m_nFingerNumber;

        /// <summary>
        /// 등록된 지문의 총 수.
        /// </summary>
        private int m_nFingerCount;

        /// <summary>
        /// 전송빈도에 의한 데이터 처리중?
        /// </summary>
        private bool m_isProcessing;

        /// <summary>
        /// 단말기의 지문크기
        /// </summary>
        private int m_imgSize;

        /// <summary>
        /// 단말기에서 받은 지문 크기
        /// </summary>
        private int m_recvSize;

        /// <summary>
        /// 단말기에서 읽은 지문이미지의 넓이
        /// </summary>
        private int m_ImageWidth = 304;

        /// <summary>
        /// 단말기에서 읽은 지문이미지의 높이
        /// </summary>
        private int m_ImageHeight = 344;

        /// <summary>
        /// 1단계 지문 이미지 바이트
        /// </summary>
        private byte[][] m_fpimage1 = new byte[10][];

        /// <summary>
        /// 2단계 지문 이미지 바이트
        /// </summary>
        private byte[][] m_fpimage2 = new byte[10][];

        /// <summary>
        /// 화면에 출력할 지문 비트맵
        /// </summary>
        private BMPIMAGE[] BmpImage = new BMPIMAGE[10];

        /// <summary>
        /// 등록할 지문이미지
        /// </summary>
        public EXPORT_AUDIT_DATA m_ExportAuditData = new EXPORT_AUDIT_DATA();

        /// <summary>
        /// 호스트에서 추출한 지문데이터 핸들
        /// </summary>
        public HFIR m_hAuditFIR;

        /// <summary>
        /// 등록한 지문이미지를 디비에 저장하기위한 데이터
        /// </summary>
        public EXPORT_DATA m_pExportData;

        /// <summary>
        /// 등록 결과 코드 (취소 시 9)
        /// </summary>
        public uint m_ErrorCode;
        #endregion

        #region 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public RegErollFromTerminal()
        {
            // InitializeComponent must run first, because the button and label settings below use
            // the controls it creates.
            InitializeComponent();

            // 전역변수 초기화
            m_EnrollStep = 0;
            m_nFingerNumber = 0;
            m_nFingerCount = 0;
            m_ErrorCode = 0;

            // The handler is attached for the form's whole lifetime and removed in
            // RegErollFromTerminal_FormClosing. SocketManager.Client is reached statically, so
            // without that removal it would keep calling into this form after it closes.
            SocketManager.Client.onSocketReceive += Client_onSocketReceive;

            //삭제, 이전, 다음, 종료 버튼은 비활성화
            btnEnroll.Enabled = true;
            // Only Enroll and Cancel start enabled, since there is not yet a captured slot to
            // delete, move away from or finish with.
            btnRemove.Enabled = false;
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            btnFinish.Enabled = false;
            btnCancel.Enabled = true;

            // m_nFingerNumber is zero-based, so slot 0 is shown as "Finger 1".
            lblMsg.Text = string.Format("Finger {0} : Fingerprint registration", m_nFingerNumber + 1);

            // Incoming image packets are ignored until btnEnroll_Click sets this flag.
            m_isProcessing = false;
        }
        #endregion

        #region override 함수

        /// <summary>
        /// 다국어 여기다하세요
        /// </summary>
        public override void InitControlText()
        {
            // Replaces the designer's "#..." placeholder texts with localized strings, so the
            // labels set here are the ones the user sees.
            base.InitControlText();
            lblTerminal.Text = MultiLanguage.GetText(MultiLanUnique.FPMANAGE_FP_TERMINAL);
            btnEnroll.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BTN_REGISTRATION);
            btnRemove.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BTN_DELETE);
            btnBack.Text = MultiLanguage.GetText(MultiLanUnique.PRENEW_ENROLLFPMESSAGE_STRING3);
            btnNext.Text = MultiLanguage.GetText(MultiLanUnique.PRENEW_ENROLLFPMESSAGE_STRING2);
            btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.PRENEW_ENROLLFPMESSAGE_STRING4);
            btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.COMMON_BTN_CANCEL);
            txtFind.WaterMarkContensText = MultiLanguage.GetText(MultiLanUnique.FPMANAGE_FP_FIND);
        }

        /// <summary>
        /// 폰트 바꾸는 곳
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
        }

        /// <summary>
        /// 단말기 목록을 콤보박스에 채워넣어 준다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegErollFromTerminal_Load(object sender, EventArgs e)
        {
            // Fills the terminal combo box with entries of the form "ID : Name", where the ID is
            // zero-padded to tidCipher digits. For example, ID 5 with tidCipher 4 gives "0005 :
            // Name".
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                //출입문은 지문등록이 안됨.
                //단말기가 접속이 되어있어야 지문등록이 됨.
                if (terminal.Type == (int)TerminalType.MCP040 || terminal.Status <= 0)
                {
                    continue;
                }
                this.cbbTerminal.Items.Add(string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name));

                // cbbTerminal is sorted, so the stored terminal is reselected by its text rather
                // than by its insertion index.
                if (SystemConfig.RemoteConfig.General.FPRegTerminal == terminal.ID)
                {
                    this.cbbTerminal.Text = string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name);
                }
            }


            // When no terminal was stored (value 0), the first sorted item is selected. When the
            // stored ID is no longer in the list, nothing is selected and btnEnroll_Click asks the
            // user to pick one.
            if (SystemConfig.RemoteConfig.General.FPRegTerminal == 0 && this.cbbTerminal.Items.Count > 0)
            {
                this.cbbTerminal.SelectedIndex = 0;
            }
        }

        #endregion

        #region 이벤트 처리
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // A packet is accepted only if it is an image reply, a capture is in progress, and it
            // comes from the terminal chosen for this session. Every other packet is dropped
            // silently.
            if (e.PacketHeader.Command != (int)SocketManager.CMD.RECEIVE_FP_IMAGE1)
            {
                return;
            }

            if (!m_isProcessing)
            {
                return;
            }

            if (m_TerminalID != e.PacketHeader.TerminalID)
            {
                return;
            }

            // 0x30 is the ASCII digit '0'. Any other first error byte marks a failed capture; the
            // timeout timer keeps running, so timer_event_Tick later resets the slot.
            if (e.PacketHeader.ErrorCode[0] != 0x30) //Fail
            {
                this.SafeInvoke(s => lblMsg.Text = "Fingerprint Registration Failed!");
                return;
            }
            // The header, payload and declared payload length go through SafeInvoke because
            // ReceiveTerminalData updates controls.
            this.SafeInvoke(s => ReceiveTerminalData(e.PacketHeader, e.ExtraData, e.PacketHeader.ExtraDataLen));
        }
        #endregion

        #region 너무 많은 이벤트 처리

        /// <summary>
        /// 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnroll_Click(object sender, EventArgs e)
        {
            // A terminal must be selected, because m_TerminalID is only set by
            // cbbTerminal_SelectedIndexChanged.
            if (cbbTerminal.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.FPMANAGE_FP_SELECTTERMINAL));
                return;
            }

            this.Text = String.Format("Enroll from terminal id {0} ", m_TerminalID);

            // Stores the chosen terminal so RegErollFromTerminal_Load preselects it the next time
            // the dialog opens.
            SystemConfig.RemoteConfig.General.FPRegTerminal = m_TerminalID; //외관정보 저장

            // The terminal stays locked for the rest of the dialog, because replies are filtered
            // by m_TerminalID.
            cbbTerminal.Enabled = false;

            ClearEnrollWindow();

            // 라이브 이미지를 요청
            GetLiveImageExFromTerminal();

            // This is set after the request is sent; until then Client_onSocketReceive drops image
            // replies.
            m_isProcessing = true;
        }

        /// <summary>
        /// Deletes only the current slot's two captures; see RemoveFpInfo.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveFpInfo();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back stops at slot 0 instead of going negative.
            if (m_nFingerNumber > 0)
            {
                m_nFingerNumber--;
            }

            lblMsg.Text = string.Format("Finger {0} : Fingerprint registration", m_nFingerNumber + 1);

            // A slot counts as enrolled only when both captures exist and are non-empty. In that
            // case both images are redrawn, and the slot cannot be re-enrolled until it is
            // deleted.
            if (m_fpimage1[m_nFingerNumber] != null && m_fpimage1[m_nFingerNumber].Length > 0
                && m_fpimage2[m_nFingerNumber] != null && m_fpimage2[m_nFingerNumber].Length > 0)
            {
                // Both images of a slot share the same BmpImage entry, so each DrawBMP must run
                // before the next LoadRAW overwrites that entry.
                LoadRAW(m_fpimage1[m_nFingerNumber], ref BmpImage[m_nFingerNumber], m_ImageWidth, m_ImageHeight);
                DrawBMP(ptfpimage1, BmpImage[m_nFingerNumber], 0, 0, m_ImageWidth, m_ImageHeight, 0);

                LoadRAW(m_fpimage2[m_nFingerNumber], ref BmpImage[m_nFingerNumber], m_ImageWidth, m_ImageHeight);
                DrawBMP(ptfpimage2, BmpImage[m_nFingerNumber], 0, 0, m_ImageWidth, m_ImageHeight, 0);

                btnEnroll.Enabled = false;
                btnRemove.Enabled = true;
            }
            else
            {
                ClearEnrollWindow();

                btnEnroll.Enabled = true;
                btnRemove.Enabled = false;
            }

            if (m_nFingerNumber == 0)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }

            // Next is disabled on the last allowed slot. For example, with regFpNum 2 it is
            // disabled on slot 1.
            if (m_nFingerNumber >= SystemConfig.ServerConfig.FingerPrint.regFpNum - 1)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            // Finish stays enabled after moving, even onto an empty slot, because
            // AllocExportAuditData skips empty slots.
            btnFinish.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next advances only when the current slot has at least a first capture and the last
            // slot (regFpNum - 1) has not been reached. Otherwise it just refreshes the current
            // slot.
            if (m_fpimage1[m_nFingerNumber] != null && m_nFingerNumber < SystemConfig.ServerConfig.FingerPrint.regFpNum - 1)
            {
                m_nFingerNumber++;
            }

            lblMsg.Text = string.Format("Finger {0} : Fingerprint registration", m_nFingerNumber + 1);

            if (m_fpimage1[m_nFingerNumber] != null && m_fpimage1[m_nFingerNumber].Length > 0
                && m_fpimage2[m_nFingerNumber] != null && m_fpimage2[m_nFingerNumber].Length > 0)
            {
                LoadRAW(m_fpimage1[m_nFingerNumber], ref BmpImage[m_nFingerNumber], m_ImageWidth, m_ImageHeight);
                DrawBMP(ptfpimage1, BmpImage[m_nFingerNumber], 0, 0, m_ImageWidth, m_ImageHeight, 0);

                LoadRAW(m_fpimage2[m_nFingerNumber], ref BmpImage[m_nFingerNumber], m_ImageWidth, m_ImageHeight);
                DrawBMP(ptfpimage2, BmpImage[m_nFingerNumber], 0, 0, m_ImageWidth, m_ImageHeight, 0);

                btnEnroll.Enabled = false;
                btnRemove.Enabled = true;
            }
            else
            {
                ClearEnrollWindow();

                btnEnroll.Enabled = true;
                btnRemove.Enabled = false;
            }

            if (m_nFingerNumber == 0)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }

            if (m_nFingerNumber >= SystemConfig.ServerConfig.FingerPrint.regFpNum - 1)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            btnFinish.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Packs every captured slot into m_ExportAuditData. The images are then converted to
            // an audit FIR, processed, and exported as SIZE400 templates into m_pExportData for
            // the caller.
            AllocExportAuditData();

            Export export = new Export(Global.ucBioAPI);
            uint ret = export.ImageToAuditFIR(m_ExportAuditData, out m_hAuditFIR);

            if (ret == (uint)UCBioAPI_RET_ENUM.UCBioAPIERR_SUCCESS)
            {
                INPUT_FIR inputFIR = new INPUT_FIR();
                inputFIR.Form = INPUT_FIR_FORM.BIR_HANDLE;
                inputFIR.InputFIR.FIRinBSP = m_hAuditFIR;
                HFIR hNewAuditFIR;
                // Process yields a new handle, and the templates are exported from that processed
                // FIR rather than from m_hAuditFIR.
                Global.ucBioAPI.Process(inputFIR, out hNewAuditFIR);

                inputFIR.Form = INPUT_FIR_FORM.BIR_HANDLE;
                inputFIR.InputFIR.FIRinBSP = hNewAuditFIR;
                ret = export.FIRToTemplate(inputFIR, out m_pExportData, TEMPLATE_TYPE.SIZE400);


                if (ret == (uint)UCBioAPI_RET_ENUM.UCBioAPIERR_SUCCESS)
                {
                    // m_ErrorCode is 0 on success and 5 when either the image conversion or the
                    // template export fails; Cancel sets 9.
                    m_ErrorCode = 0;
                }
                else
                {
                    m_ErrorCode = 5;
                }

            }
            else
            {
                m_ErrorCode = 5;
            }
            // The raw images and the audit data are released whatever the result, and the dialog
            // closes with OK even on failure, so callers must check m_ErrorCode.
            RemoveAllFpInfo();
            FreeExportAuditData();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 9 tells the caller the dialog was cancelled rather than failed (5) or completed (0).
            m_ErrorCode = 9;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        /// <summary>
        /// 단말기에서 라이브이미지를 받아옵니다.
        /// </summary>
        private void GetLiveImageExFromTerminal()
        {
            // Builds a RECEIVE_FP_IMAGE1 request with Param3[0] set to 1, the same value
            // ReceiveTerminalData treats as the image-size header.
            PACKET_HEADER requestFromTerminal = new PACKET_HEADER();
            requestFromTerminal.Start = SocketManager.START_MARK;
            requestFromTerminal.Command = (byte)SocketManager.CMD.RECEIVE_FP_IMAGE1;
            requestFromTerminal.ClientID = SystemConfig.CID;
            requestFromTerminal.TerminalID = m_TerminalID;
            requestFromTerminal.Param1 = 0x02;
            requestFromTerminal.Param2 = 0x00;
            requestFromTerminal.Param3[0] = 0x01;
            // The error field is four ASCII '0' characters, the same success code
            // Client_onSocketReceive checks in replies.
            requestFromTerminal.ErrorCode = new byte[] { 0x30, 0x30, 0x30, 0x30 };
            requestFromTerminal.ExtraDataLen = 0;
            // The checksum is computed over the serialized struct, so every other header field
            // must be set before this line.
            requestFromTerminal.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(requestFromTerminal));
            requestFromTerminal.ExtraCheckSum =0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(requestFromTerminal), false);

            // All navigation is locked while a capture is in flight; only Cancel stays usable.
            btnEnroll.Enabled = false;
            btnRemove.Enabled = false;
            btnBack.Enabled = false;
            btnNext.Enabled = false;
            btnFinish.Enabled = false;
            btnCancel.Enabled = true;

            // Starts the timeout, whose Interval is 10000 ms. Each received packet stops the timer
            // and restarts it once the packet is handled.
            timer_event.Start();
        }
        
        /// <summary>
        /// 단말기 변경 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text has the "ID : Name" form built in RegErollFromTerminal_Load. The code
            // parsed from it becomes the terminal that requests are sent to and that replies are
            // filtered by.
            if (!string.IsNullOrEmpty(cbbTerminal.Text))
            {
                m_TerminalID =  Convert.ToInt32(Common.GetCode(cbbTerminal.Text));
            }
        }

        /// <summary>
        /// 서버를 통해서 단말기로부터 이미지를 받습니다.
        /// </summary>
        /// <param name="ph">받은 패킷헤더</param>
        /// <param name="exData">추가데이터</param>
        /// <param name="recvLen">추가데이터 길이</param>
        private void ReceiveTerminalData(PACKET_HEADER ph, byte[] exData, int recvLen)
        {
            // The timeout is stopped while this packet is handled. Exit paths that expect more
            // packets restart it, but a completed second capture leaves it stopped.
            timer_event.Stop();

            int nOffset;
            int nIdx = 0;

            // Param3[0] selects the packet kind: 1 announces the total image size in Param2, and 2
            // carries one chunk whose index is in Param2.
            switch (ph.Param3[0])
            {
                case 1:     // 이미지 사이즈
                    nIdx = 0;
                    nOffset = 0;
                    m_imgSize = ph.Param2;
                    m_recvSize = 0;
                    // Only known sensor sizes are accepted, and each maps to its own width and
                    // height. For example, 74752 bytes (73 * 256 * 4) means a 256 x 292 image, and
                    // 78000 bytes means a 260 x 300 image.
                    if (m_imgSize == 304 * 344)
                    {
                        m_ImageWidth = 304;
                        m_ImageHeight = 344;
                    }
                    else if (m_imgSize == 73 * 256 * 4)
                    {
                        m_ImageWidth = 256;
                        m_ImageHeight = 292;
                    }
                    else if (m_imgSize == 400 * 400)
                    {
                        m_ImageWidth = 400;
                        m_ImageHeight = 400;
                    }
                    else if (m_imgSize == 78 * 1000)
                    {
                        m_ImageWidth = 260;
                        m_ImageHeight = 300;
                    }
                    else if (m_imgSize == 316 * 412)
                    {
                        m_ImageWidth = 316;
                        m_ImageHeight = 412;
                    }
                    else
                    {
                        // An unknown size fails the capture. The timer is restarted, so
                        // timer_event_Tick resets the slot after 10 seconds.
                        lblMsg.Text = "Fingerprint Registration Failed!";
                        timer_event.Start();
                        return;
                    }

                    // The size header allocates a fresh buffer for whichever capture step is
                    // current, discarding any earlier data for that step.
                    if (m_EnrollStep == 0)
                    {
                        m_fpimage1[m_nFingerNumber] = new byte[m_imgSize];
                    }
                    else
                    {
                        m_fpimage2[m_nFingerNumber] = new byte[m_imgSize];
                    }

                    // Goes on to the acknowledgement at the end of the method, which is sent with
                    // nIdx 0.
                    break;
                case 2:     // 이미지 데이터
                    // Param2 is the chunk index, and each chunk is placed at an offset of index *
                    // 1024 bytes.
                    nIdx = ph.Param2;
                    {
                        byte[] chunkBuffer = (m_EnrollStep == 0) ? m_fpimage1[m_nFingerNumber] : m_fpimage2[m_nFingerNumber];
                        long chunkLength = ph.ExtraDataLen;
                        // A chunk is rejected when there is no buffer for this step, the index or
                        // length is negative, the chunk would run past the buffer, the running
                        // total would exceed the buffer, or the payload is shorter than declared.
                        if (chunkBuffer == null || nIdx < 0 || chunkLength < 0
                            || (long)nIdx * 1024 + chunkLength > chunkBuffer.Length
                            || m_recvSize + chunkLength > chunkBuffer.Length
                            || (chunkLength > 0 && (exData == null || exData.Length < chunkLength)))
                        {
                            lblMsg.Text = "Fingerprint Registration Failed!";
                            timer_event.Start();
                            return;
                        }
                    }
                    nOffset = nIdx * 1024;
                    // m_recvSize sums the chunk lengths. For example, a 104576-byte image (304 x
                    // 344) completes with 102 full chunks plus a final 128-byte chunk at index
                    // 102, which lands at offset 104448.
                    m_recvSize += ph.ExtraDataLen;

                    // The image is complete when the summed lengths reach the announced size. That
                    // final chunk is copied inside each branch below, not by the middle-chunk
                    // code.
                    if (m_recvSize == m_imgSize)
                    {
                        if (m_EnrollStep == 0)
                        {
                            Common.memcpy(m_fpimage1[m_nFingerNumber], nOffset, exData, 0, ph.ExtraDataLen);
                            nIdx++;
                            // After the first capture the step flips to 1, and a new live-image
                            // request starts the second capture of the same finger.
                            m_EnrollStep = 1;
                            nOffset = 0;
                            nIdx = 0;

                            LoadRAW(m_fpimage1[m_nFingerNumber], ref BmpImage[m_nFingerNumber], m_ImageWidth, m_ImageHeight);
                            DrawBMP(ptfpimage1, BmpImage[m_nFingerNumber], 0, 0, m_ImageWidth, m_ImageHeight, 0);

                            lblMsg.Text = "Remove your finger on ther sensor.";
                            // Sleep blocks the handler for 500 ms between the two prompts, before
                            // the next request is sent.
                            System.Threading.Thread.Sleep(500);
                            lblMsg.Text = "Place your finger on the sensor.";
                            GetLiveImageExFromTerminal();

                            // Returns before the acknowledgement at the end of the method, because
                            // GetLiveImageExFromTerminal has just sent a new request and restarted
                            // the timer.
                            return;
                        }
                        else  // EnrollStep == 1 
                        {
                            Common.memcpy(m_fpimage2[m_nFingerNumber], nOffset, exData, 0, ph.ExtraDataLen);
                            nIdx++;
                            // The step goes back to 0, so the next Enroll on any slot starts with
                            // a first capture.
                            m_EnrollStep = 0;
                            nOffset = 0;
                            nIdx = 0;

                            LoadRAW(m_fpimage2[m_nFingerNumber], ref BmpImage[m_nFingerNumber], m_ImageWidth, m_ImageHeight);
                            DrawBMP(ptfpimage2, BmpImage[m_nFingerNumber], 0, 0, m_ImageWidth, m_ImageHeight, 0);
                            // Both captures are converted separately into processed FIRs so they
                            // can be compared with VerifyMatch. The m_hAuditFIR declared here is a
                            // local array that shadows the field of the same name.
                            EXPORT_AUDIT_DATA[] ExportAuditData = new EXPORT_AUDIT_DATA[2];
                            UCBioAPI.Type.INPUT_FIR[] InputFIR = new UCBioAPI.Type.INPUT_FIR[2];
                            UCBioAPI.Type.HFIR[] hNewAuditFIR = new HFIR[2];
                            UCBioAPI.Type.HFIR[] m_hAuditFIR = new UCBioAPI.Type.HFIR[2];

                            for (int i = 0; i < 2; i++)
                            {
                                #region // 목적: 호스트에서 생성한 내부지문데이터핸들(hAuditFIR)를 "INPUT_FIR" 타입으로 변경하여
                                //               차후에 생성될 추출 데이터에 대한 "TEMPLATE_TYPE"을 결정하도록 합니다.
                                ExportAuditData[i] = new EXPORT_AUDIT_DATA();

                                // Each temporary audit record holds one finger with one sample,
                                // sized from the current image width and height, and gets FingerID
                                // i + 1.
                                ExportAuditData[i].FingerNum = 1;
                                ExportAuditData[i].SamplesPerFinger = 1;
                                ExportAuditData[i].ImageWidth = (uint)m_ImageWidth;
                                ExportAuditData[i].ImageHeight = (uint)m_ImageHeight;

                                ExportAuditData[i].AuditData = new AUDIT_DATA[ExportAuditData[i].FingerNum];
                                for (int j = 0; j < ExportAuditData[0].FingerNum; j++)
                                {
                                    ExportAuditData[i].AuditData[j].FingerID = (byte)(i + 1);
                                    ExportAuditData[i].AuditData[j].Image = new IMAGE_DATA[ExportAuditData[i].SamplesPerFinger];
                                    ExportAuditData[i].AuditData[j].Image[0] = new IMAGE_DATA();

                                    ExportAuditData[i].AuditData[j].Image[0].Data =
                                        new byte[ExportAuditData[i].ImageWidth * ExportAuditData[i].ImageHeight];
                                    if (i == 0)
                                    {
                                        // The first loop pass copies the first capture and the
                                        // second pass copies the second capture, each exactly
                                        // ImageWidth * ImageHeight bytes.
                                        Common.memcpy(ExportAuditData[i].AuditData[j].Image[0].Data, 0, m_fpimage1[m_nFingerNumber], 0,
                                                           ExportAuditData[i].AuditData[j].Image[0].Data.Length);
                                    }
                                    else
                                    {
                                        Common.memcpy(ExportAuditData[i].AuditData[j].Image[0].Data, 0, m_fpimage2[m_nFingerNumber], 0,
                                                            ExportAuditData[i].AuditData[j].Image[0].Data.Length);
                                    }
                                }

                                Export export = new Export(Global.ucBioAPI);
                                uint nRet = export.ImageToAuditFIR(ExportAuditData[i], out m_hAuditFIR[i]);

                                // InputFIR[i] and hNewAuditFIR[i] are filled only when the
                                // image-to-FIR conversion succeeds.
                                if (nRet == (uint)UCBioAPI_RET_ENUM.UCBioAPIERR_SUCCESS)
                                {
                                    InputFIR[i] = new UCBioAPI.Type.INPUT_FIR();

                                    InputFIR[i].Form = INPUT_FIR_FORM.BIR_HANDLE;
                                    InputFIR[i].InputFIR.FIRinBSP = m_hAuditFIR[i];
                                    Global.ucBioAPI.Process(InputFIR[i], out hNewAuditFIR[i]);
                                }
                                #endregion
                            }

                            // Rebinds both inputs to the processed handles returned by Process;
                            // those are the handles that get compared.
                            for (int i = 0; i < 2; i++)
                            {
                                InputFIR[i].Form = INPUT_FIR_FORM.BIR_HANDLE;
                                InputFIR[i].InputFIR.FIRinBSP = hNewAuditFIR[i];
                            }

                            #region // 목적: 동일지문여부 체크
                            bool result = false;
                            uint FpUserID = 0;
                            // result is true when the two captures of this slot match each other.
                            Global.ucBioAPI.VerifyMatch(InputFIR[0], InputFIR[1], out result, null);

                            if (result == true)
                            {
                                #region 그룹 중 패턴이 동일한 지문확인

                                // The check against already enrolled users runs only when
                                // FastSearch is initialized and regSameFp is 0. It sets
                                // levelSameFp to 5 in the shared configuration before searching
                                // with the first capture.
                                if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch && SystemConfig.ServerConfig.FingerPrint.regSameFp == 0)
                                {
                                    SystemConfig.ServerConfig.FingerPrint.levelSameFp = 5;
                                    UCBioAPI.Type.INPUT_FIR myinputFIR = new UCBioAPI.Type.INPUT_FIR();
                                    myinputFIR.Form = INPUT_FIR_FORM.BIR_HANDLE;
                                    myinputFIR.InputFIR.FIRinBSP = hNewAuditFIR[0];
                                    UCBioAPI.FastSearch.FP_INFO fpInfo;
                                    UCBioAPI.FastSearch.CALLBACK_INFO_0 cbInfo = new UCBioAPI.FastSearch.CALLBACK_INFO_0();
                                    if (Global.BioAPI_fastSearch == null)
                                    {
                                        Global.BioAPI_fastSearch = new UCBioAPI.FastSearch(Global.ucBioAPI);
                                    }
                                    uint nRet = Global.BioAPI_fastSearch.Identify(myinputFIR, (uint)SystemConfig.ServerConfig.FingerPrint.levelSameFp, out fpInfo, cbInfo);
                                    if (nRet == (uint)UCBioAPI_RET_ENUM.UCBioAPIERR_SUCCESS)
                                    {
                                        // A hit on the user being enrolled (EnrollUserID) is
                                        // accepted. A hit on anyone else leads to a lookup of that
                                        // user's name and blacklist flag in tUser.
                                        if (SystemConfig.ServerConfig.FingerPrint.EnrollUserID != fpInfo.ID)
                                        {
                                            string whereStr = string.Format("where L_ID = {0}",
                                                fpInfo.ID);

                                            // name receives up to 31 bytes of C_Name, with its
                                            // actual length in lenName; blacklist receives
                                            // L_Blacklist as a 4-byte integer.
                                            byte[] name = new byte[31];
                                            byte[] lenName = new byte[4];
                                            byte[] blacklist = new byte[4];
                                            byte[] flag = new byte[4];

                                            dravalix.socket.SocketManager.UDBClient.dbRecordRead("tUser", 0x02, whereStr, new object[]{"C_Name", dravalix.socket.client.UDBClient.DefColType.COL_VCHAR, name, name.Length, lenName,
                                "L_Blacklist", dravalix.socket.client.UDBClient.DefColType.COL_LONG, blacklist, blacklist.Length, flag});

                                            //  이름을 읽어온다.  
                                            string UserName = Common.GetString(name, 0, BitConverter.ToInt32(lenName, 0));
                                            // FpUserID is set to 1, which rejects the slot below,
                                            // in two cases: a blacklisted match while the
                                            // blacklist option is on, or otherwise any match on
                                            // another user.
                                            if (SystemConfig.ServerConfig.Gerneral.blacklist != 0  && BitConverter.ToInt32(blacklist, 0) == 1)
                                            {
                                                whereStr = MultiLanguage.GetText(MultiLanUnique.FINDENROLLMESSAGE_STRING16) + 
                                                    fpInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0') + UserName + Common.GetFingerName(fpInfo.FingerID);
                                                whereStr = "\n" + whereStr;
                                                whereStr = MultiLanguage.GetText(MultiLanUnique.FINDENROLLMESSAGE_STRING15) + whereStr;
                                                lblMsg.Text = whereStr;
                                                FpUserID = 1;
                                            }
                                            else if (SystemConfig.ServerConfig.FingerPrint.regSameFp == 0)
                                            {
                                                whereStr = string.Format(MultiLanguage.GetText(MultiLanUnique.FINDENROLLMESSAGE_STRING14),
                                                    fpInfo.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'),
                                                    UserName,
                                                    Common.GetFingerName(fpInfo.FingerID)
                                                    );
                                                whereStr = "\n" + whereStr;
                                                whereStr = MultiLanguage.GetText(MultiLanUnique.COMMON_MSG_17) + whereStr;
                                                lblMsg.Text = whereStr;
                                                FpUserID = 1;
                                            }
                                        }
                                    }
                                    else if (nRet == (uint)UCBioAPI_RET_ENUM.UCBioAPIERR_FASTSEARCH_USERID_NOT_FOUND)
                                    {
                                        // No matching user means the fingerprint is not yet
                                        // enrolled, so the slot is accepted.
                                        FpUserID = 0;
                                    }
                                    else
                                    {
                                        // Any other FastSearch error shows a message box and
                                        // rejects the slot.
                                        BSPErrorMsg("Failed to identify FastSearch !", nRet);
                                        FpUserID = 1;
                                    }

                                }

                                #endregion
                                // FpUserID 0 accepts the slot. The success beep 0x03 sounds, and
                                // the buttons then allow deleting the slot, moving on or
                                // finishing.
                                if (FpUserID == 0)
                                {
                                    m_EnrollStep = 0;

                                    SendBeep(0x03);
                                    lblMsg.Text = "Fingerprint Enrollment Successfully completed!";

                                    btnEnroll.Enabled = false;
                                    btnRemove.Enabled = true;

                                    if (m_nFingerNumber == 0)
                                    {
                                        btnBack.Enabled = false;
                                    }
                                    else
                                    {
                                        btnBack.Enabled = true;
                                    }

                                    if (m_nFingerNumber >= SystemConfig.ServerConfig.FingerPrint.regFpNum - 1)
                                    {
                                        btnNext.Enabled = false;
                                    }
                                    else
                                    {
                                        btnNext.Enabled = true;
                                    }

                                    btnFinish.Enabled = true;
                                    btnCancel.Enabled = true;
                                }
                                else
                                {
                                    // A match on another user clears this slot's captures and
                                    // sounds beep 0x04.
                                    RemoveFpInfo();
                                    SendBeep(0x04);
                                }
                                // Either way the capture sequence is over, so later image packets
                                // are ignored until Enroll is pressed again.
                                m_isProcessing = false;
                            }
                            else
                            {
                                // Captures that don't match each other are discarded the same way,
                                // with the failure beep.
                                RemoveFpInfo();
                                SendBeep(0x04);
                                lblMsg.Text = "Fingerprint Matching Failed!";
                                m_isProcessing = false;
                            }
                            #endregion
                            // Drops the references to the temporary image arrays once the
                            // comparison is done.
                            for (int i = 0; i < 2; ++i)
                            {
                                if (ExportAuditData[i].AuditData != null)
                                {
                                    for (int j = 0; j < ExportAuditData[i].FingerNum; ++j)
                                    {
                                        if (ExportAuditData[i].AuditData[j].Image != null)
                                        {
                                            for (int k = 0; k < ExportAuditData[i].SamplesPerFinger; ++k)
                                            {
                                                if (ExportAuditData[i].AuditData[j].Image[k].Data != null)
                                                {
                                                    ExportAuditData[i].AuditData[j].Image[k].Data = null;
                                                }
                                            }
                                            ExportAuditData[i].AuditData[j].Image = null;
                                        }
                                    }
                                    ExportAuditData[i].AuditData = null;
                                }
                            }
                            // Returns without acknowledging and without restarting the timer,
                            // since no more chunks are expected for this slot.
                            return;
                        }
                    }
                    else
                    {
                        // A chunk that doesn't complete the image is copied at its offset into the
                        // current step's buffer.
                        if (m_EnrollStep == 0)
                        {
                            Common.memcpy(m_fpimage1[m_nFingerNumber], nOffset, exData, 0, ph.ExtraDataLen);
                        }
                        else
                        {
                            Common.memcpy(m_fpimage2[m_nFingerNumber], nOffset, exData, 0, ph.ExtraDataLen);
                        }

                        // The acknowledgement below then carries this chunk's index + 1.
                        nIdx++;
                    }
                    break;
                default:			/* reserved */
                    break;
            }
            // Reuses the received header as the acknowledgement, with Param3[0] = 2 and Param2 =
            // nIdx. nIdx is 0 after a size header and the next index after a middle chunk; for
            // example, after chunk 5 it sends 6.
            ph.Command = (byte)SocketManager.CMD.RECEIVE_FP_IMAGE1;
            ph.Param1 = 0x02;
            ph.Param2 = nIdx;
            ph.Param3[0] = 0x02;
            ph.ErrorCode = new byte[] { 0x30, 0x30, 0x30, 0x30 };
            ph.ExtraDataLen = 0;
            // The checksum is recomputed only after every other field has been rewritten.
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0;

            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
            // Restarts the 10-second timeout while waiting for the next packet.
            timer_event.Start();
        }

        /// <summary>
        /// 지문데이터를 로드한다.
        /// </summary>
        /// <param name="buffer">지문데이터</param>
        /// <param name="pBmpImage"></param>
        private void LoadRAW(byte[] buffer, ref BMPIMAGE pBmpImage, int w, int h)
        {
            // Turns a raw 8-bit grayscale buffer into BMPIMAGE form: a BITMAPINFOHEADER, a
            // 256-entry gray palette, and a row-reversed copy of the pixels.
            int i;
            int k;
            // Rows are widened by w % 4 bytes when the width is not a multiple of 4. For every
            // width ReceiveTerminalData sets (304, 256, 400, 260, 316), w % 4 is 0, so imagesize
            // is w * h and k equals w.
            int imagesize = w * h;
            if (w % 4 > 0)
            {
                imagesize = (w + w % 4) * h;
            }

            if (pBmpImage.images != null)
            {
                pBmpImage.images = null;
            }

            pBmpImage.bi.bmiHeader.biSize = (uint)Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            pBmpImage.bi.bmiHeader.biHeight = h;
            pBmpImage.bi.bmiHeader.biWidth = w;
            pBmpImage.bi.bmiHeader.biPlanes = 1;
            pBmpImage.bi.bmiHeader.biBitCount = 8;
            pBmpImage.bi.bmiHeader.biCompression = 0;
            pBmpImage.bi.bmiHeader.biSizeImage = (uint)imagesize;
            pBmpImage.bi.bmiHeader.biXPelsPerMeter = 0;
            pBmpImage.bi.bmiHeader.biYPelsPerMeter = 0;
            pBmpImage.bi.bmiHeader.biClrUsed = 256;
            pBmpImage.bi.bmiHeader.biClrImportant = 0;
            k = pBmpImage.bi.bmiHeader.biWidth + (w % 4);

            if (pBmpImage.bi.bmiHeader.biClrUsed == 0)
            {
                pBmpImage.bi.bmiHeader.biClrUsed = (uint)(1 << pBmpImage.bi.bmiHeader.biBitCount);
            }

            if (pBmpImage.bi.bmiHeader.biBitCount <= 8)
            {
                pBmpImage.rgb = new RGBQUAD[256];
                // Palette entry i is the gray (i, i, i), so each byte value maps directly to a
                // brightness.
                for (i = 0; i < 256; i++)
                {
                    RGBQUAD pal = new RGBQUAD();
                    pal.rgbRed = (byte)(i);
                    pal.rgbGreen = (byte)(i);
                    pal.rgbBlue = (byte)(i);
                    pBmpImage.rgb[i] = pal;
                }

                pBmpImage.bi.bmiColors = pBmpImage.rgb[0];
            }
            // Every call allocates a new pixel array, replacing the one previously held by this
            // slot's BMPIMAGE.
            pBmpImage.images = new byte[pBmpImage.bi.bmiHeader.biSizeImage];

            // Source row i is written to row h - i - 1, the bottom-up order a DIB with positive
            // biHeight uses. For example, with h = 344, row 0 lands at row 343.
            for (i = 0; i < pBmpImage.bi.bmiHeader.biHeight; i++)
            {
                Common.memcpy(pBmpImage.images, (pBmpImage.bi.bmiHeader.biHeight - i - 1) * k, buffer, i * k, w);
            }
        }

        /// <summary>
        /// 단말기에서 받아온 데이터를 출력한다.
        /// </summary>
        /// <param name="picBox"></param>
        /// <param name="pBmpImage"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="flag"></param>
        private void DrawBMP(PictureBox picBox, BMPIMAGE pBmpImage, int x, int y, int w, int h, byte flag)
        {
            // Does nothing when no pixels have been loaded or no picture box is given. Otherwise
            // the box gets a new Bitmap from ConvertBitmap.
            if (pBmpImage.images == null || picBox == null) return;
            if (pBmpImage.images == null) return;
            picBox.Image = ConvertBitmap(pBmpImage.images, pBmpImage.bi.bmiHeader.biWidth, pBmpImage.bi.bmiHeader.biHeight);
        }

        /// <summary>
        /// Builds the display bitmap in three steps. The raw bytes go into a 32bpp bitmap of width
        /// x height; its top-left area of width / 4 by height / 4 (76 x 86 for a 304 x 344 image)
        /// is drawn into a small bitmap and flipped vertically; that result is scaled with bicubic
        /// interpolation to ptfpimage1's size.
        /// </summary>
        private Bitmap ConvertBitmap(byte[] frame, int width, int height)
        {
            Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppRgb);
            BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            // Copies frame.Length bytes from the start of the locked bits. At 4 bytes per pixel, a
            // 304 x 344 frame of 104576 bytes fills 26144 pixels, which is 86 rows of 304.
            Marshal.Copy(frame, 0, bitmapData.Scan0, frame.Length);
            image.UnlockBits(bitmapData);

            Rectangle r = new Rectangle(0, 0, image.Width / 4, image.Height / 4);

            Bitmap srcImage = image; // 원본(해상도 낮춘 후)
            Bitmap dstImage = new Bitmap(r.Width, r.Height); // 결과(해상도 낮춘 후)

            using (Graphics g = Graphics.FromImage(dstImage))
            {
                g.DrawImage(srcImage, new Rectangle(0, 0, dstImage.Width, dstImage.Height), r, GraphicsUnit.Pixel);
            }

            // Rotate180FlipX amounts to a vertical flip.
            dstImage.RotateFlip(RotateFlipType.Rotate180FlipX);

            // Both picture boxes have the same designer size (195 x 174), so ptfpimage1's size
            // serves for either target.
            Bitmap destImage = new Bitmap(ptfpimage1.Width, ptfpimage1.Height);
            using (Graphics gr = Graphics.FromImage(destImage))
            {
                gr.SmoothingMode = SmoothingMode.HighQuality;
                gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
                gr.DrawImage(dstImage, new Rectangle(0, 0, ptfpimage1.Width, ptfpimage1.Height));
            }


            return destImage;
        }

        /// <summary>
        /// 지문정보를 지운다.
        /// </summary>
        private void RemoveFpInfo()
        {
            // Clears both captures of the current slot only, and resets the step so the next
            // Enroll starts over with a first capture.
            m_fpimage1[m_nFingerNumber] = null;
            m_fpimage2[m_nFingerNumber] = null;

            m_EnrollStep = 0;

            ClearEnrollWindow();

            btnEnroll.Enabled = true;
            btnRemove.Enabled = false;

            if (m_nFingerNumber == 0)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }

            if (m_nFingerNumber >= SystemConfig.ServerConfig.FingerPrint.regFpNum - 1)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            // Finish is disabled here, unlike after Back, Next or a timeout.
            btnFinish.Enabled = false;
            btnCancel.Enabled = true;
        }

        private void AllocExportAuditData()
        {
            // Builds the single EXPORT_AUDIT_DATA that btnFinish_Click converts, with one
            // AUDIT_DATA per captured slot and that slot's two captures as its two samples.
            m_nFingerCount = 0;

            // Only the first-image array is counted, and the captured fingers are then copied in
            // array order, skipping empty slots. regFpNum must not exceed 10, the arrays' length.
            for (int i = 0; i < SystemConfig.ServerConfig.FingerPrint.regFpNum; i++)
            {
                if (m_fpimage1[i] != null && m_fpimage1[i].Length > 0)
                {
                    m_nFingerCount++;
                }
            }
            m_ExportAuditData = new EXPORT_AUDIT_DATA();

            // FingerNum is a byte, and every record uses the width and height of the most recent
            // capture. For example, with slots 0 and 2 captured, FingerNum is 2.
            m_ExportAuditData.FingerNum = (byte)m_nFingerCount;
            m_ExportAuditData.SamplesPerFinger = 2;
            m_ExportAuditData.ImageWidth = (uint)m_ImageWidth;
            m_ExportAuditData.ImageHeight = (uint)m_ImageHeight;

            m_ExportAuditData.AuditData = new AUDIT_DATA[m_ExportAuditData.FingerNum];

            int nSrc = 0;
            for (int i = 0; i < m_ExportAuditData.FingerNum; i++)
            {
                // nSrc skips empty slots. With slots 0 and 2 captured, record 0 takes slot 0 and
                // record 1 takes slot 2, and their FingerIDs are numbered 1 and 2 in that order.
                while (m_fpimage1[nSrc] == null || m_fpimage1[nSrc].Length == 0)
                {
                    nSrc++;
                }

                m_ExportAuditData.AuditData[i] = new AUDIT_DATA();
                m_ExportAuditData.AuditData[i].FingerID = (byte)(i + 1);
                m_ExportAuditData.AuditData[i].Image = new IMAGE_DATA[m_ExportAuditData.SamplesPerFinger];

                int nDataSize = (int)(m_ExportAuditData.ImageWidth * m_ExportAuditData.ImageHeight);

                m_ExportAuditData.AuditData[i].Image[0].Data = new byte[nDataSize];
                // Each sample copies exactly width * height bytes, first from the slot's first
                // capture and then from its second.
                Common.memcpy(m_ExportAuditData.AuditData[i].Image[0].Data, 0, m_fpimage1[nSrc], 0, nDataSize);

                m_ExportAuditData.AuditData[i].Image[1].Data = new byte[nDataSize];
                Common.memcpy(m_ExportAuditData.AuditData[i].Image[1].Data, 0, m_fpimage2[nSrc], 0, nDataSize);
                nSrc++;
            }
        }

        /// <summary>
        /// 지문등록하기전에 있던걸 다 지움
        /// </summary>
        private void ClearEnrollWindow()
        {
            // Only the displayed images are cleared; the captured buffers are kept.
            ptfpimage1.Image = null;
            ptfpimage2.Image = null;
        }

        /// <summary>
        /// Sends a SET_BUZZER packet with the beep code in Param2. This dialog sends 0x03 after an
        /// accepted slot and 0x04 after a rejected one, with TerminalID 0 rather than m_TerminalID.
        /// </summary>
        private void SendBeep(byte bBeep)
        {
            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.SET_BUZZER;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = 0;
            ph.Param1 = 0x03;
            ph.Param2 = bBeep;
            ph.ErrorCode = new byte[] { 0x30, 0x30, 0x30, 0x30 };
            ph.ExtraDataLen = 0;
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0;
            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);
        }


        /// <summary>
        /// 일단 이 윈도우한테 모든 등록된 지문정보를 지우라고 하는 함수
        /// </summary>
        private void RemoveAllFpInfo()
        {
            // Clears slots 0 through regFpNum - 1, the same range Back and Next let the user move
            // through.
            for (int i = 0; i < SystemConfig.ServerConfig.FingerPrint.regFpNum; i++)
            {
                m_fpimage1[i] = null;
                m_fpimage2[i] = null;
            }
        }

        private void FreeExportAuditData()
        {
            //처리 후 생성된 지문 데이터 해제
            if (m_ExportAuditData.AuditData != null)
            {
                // Nulls every nested image array, then replaces the struct with a fresh empty one
                // so a later Finish starts from nothing.
                for (byte i = 0; i < m_ExportAuditData.FingerNum; ++i)
                {
                    if (m_ExportAuditData.AuditData[i].Image != null)
                    {
                        for (byte j = 0; j < m_ExportAuditData.SamplesPerFinger; ++j)
                        {
                            if (m_ExportAuditData.AuditData[i].Image[j].Data != null)
                            {
                                m_ExportAuditData.AuditData[i].Image[j].Data = null;
                            }
                        }
                        m_ExportAuditData.AuditData[i].Image = null;
                    }
                }
                m_ExportAuditData.AuditData = null;
            }
            m_ExportAuditData = new EXPORT_AUDIT_DATA();
        }

        /// <summary>
        /// 에러코드 메세지
        /// </summary>
        /// <param name="msg">출력할 메세지</param>
        /// <param name="err">에러코드</param>
        private void BSPErrorMsg(string msg, uint err)
        {
            // For example: "Failed to identify FastSearch ! (Error : 3)".
            string strMessage = string.Format("{0} (Error : {1})", msg, err);

            MessageBoxEx.Show(strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fires 10 seconds after a request or acknowledgement with no reply, and also after a
        /// failed packet, since those paths restart the timer. The current slot's captures are
        /// discarded and the buttons are reset so the user can enroll again.
        /// </summary>
        private void timer_event_Tick(object sender, EventArgs e)
        {
            timer_event.Stop();
            m_fpimage1[m_nFingerNumber] = null;
            m_fpimage2[m_nFingerNumber] = null;
            m_EnrollStep = 0;
            ClearEnrollWindow();
            lblMsg.Text = "Fingerprint registration fail!";
            btnEnroll.Enabled = true;
            btnRemove.Enabled = false;

            if (m_nFingerNumber == 0)
            {
                btnBack.Enabled = false;
            }
            else
            {
                btnBack.Enabled = true;
            }

            if (m_nFingerNumber >= SystemConfig.ServerConfig.FingerPrint.regFpNum - 1)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }

            btnFinish.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void RegErollFromTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveAllFpInfo();
            // Must be detached here so the shared socket client stops calling this form after it
            // closes.
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            // Selects the first terminal whose text contains the typed string. An empty search
            // text selects the first item, because every string contains the empty string.
            for (int i = 0; i < cbbTerminal.Items.Count; i++)
            {
                if (cbbTerminal.Items[i].ToString().Contains(txtFind.Text))
                {
                    cbbTerminal.SelectedIndex = i;
                    return;                    
                }
            }
        }

        /// <summary>
        /// 단말기에서받은 FirData가 같은 지문이면 팝업을띄우고 트루주고 아니면 펄스준다.
        /// </summary>
        /// <param name="ExportData"></param>
        /// <param name="templateType"></param>
        /// <returns></returns>
        private bool IsSameFingerInFIR(EXPORT_DATA ExportData, UCBioAPI.Type.TEMPLATE_TYPE templateType)
        {
            // Compares every pair of fingers in ExportData (i before j) and stops at the first
            // match, showing which two fingers match. Returns true if any pair matched.
            bool nRet = false;
            byte[] FIRData = new byte[20001];
            uint nFIRLength;
            INPUT_FIR inputFIR = new INPUT_FIR();
            HFIR hAuditFIR = null;

            INPUT_FIR inputFIR1 = new INPUT_FIR();
            HFIR hAuditFIR1 = null;
            //새로 등록되는 지문중 패턴이 같은 것 도 확인작업
            for (int i = 0; nRet == false && i < ExportData.FingerNum - 1; i++)
            {
                nFIRLength = 0;

                // Each finger's two templates are concatenated into FIRData and imported as a
                // VERIFY FIR. The numeric value of templateType serves as each template's byte
                // length.
                Common.memcpy(FIRData, (int)nFIRLength, ExportData.FingerInfo[i].Template[0].Data, 0, (int)templateType);
                nFIRLength += (uint)templateType;
                Common.memcpy(FIRData, (int)nFIRLength, ExportData.FingerInfo[i].Template[1].Data, 0, (int)templateType);
                nFIRLength += (uint)templateType;

                Export export = new Export(Global.ucBioAPI);
                export.TemplateToFIREx(FIRData, nFIRLength, templateType, UCBioAPI.Type.FIR_PURPOSE.VERIFY, out hAuditFIR);

                inputFIR.Form = INPUT_FIR_FORM.BIR_HANDLE;
                inputFIR.InputFIR.FIRinBSP = hAuditFIR;

                for (int j = i + 1; nRet == false && j < ExportData.FingerNum; j++)
                {
                    nFIRLength = 0;

                    Common.memcpy(FIRData, (int)nFIRLength, ExportData.FingerInfo[j].Template[0].Data, 0, (int)templateType);
                    nFIRLength += (uint)templateType;
                    Common.memcpy(FIRData, (int)nFIRLength, ExportData.FingerInfo[j].Template[1].Data, 0, (int)templateType);
                    nFIRLength += (uint)templateType;

                    export.TemplateToFIREx(FIRData, nFIRLength, templateType, UCBioAPI.Type.FIR_PURPOSE.VERIFY, out hAuditFIR1);

                    inputFIR1.Form = INPUT_FIR_FORM.BIR_HANDLE;
                    inputFIR1.InputFIR.FIRinBSP = hAuditFIR1;

                    bool bMatch;

                    try
                    {
                        // An exception from VerifyMatch counts as no match.
                        Global.ucBioAPI.VerifyMatch(inputFIR, inputFIR1, out bMatch, null);
                    }
                    catch (Exception)
                    {
                        bMatch = false;
                    }

                    if (bMatch == true)
                    {
                        nRet = true;

                        String str = MultiLanguage.GetText(MultiLanUnique.FINDENROLLMESSAGE_STRING22);
                        str += "\r\n";
                        str += "[";
                        str += Common.GetFingerName(ExportData.FingerInfo[i].FingerID);
                        str += " , ";
                        str += Common.GetFingerName(ExportData.FingerInfo[j].FingerID);
                        str += "]";

                        MessageBoxEx.Show(str);
                    }
                }
            }
            return nRet;
        }

        #region 디자이너

        /// <summary>
        /// Container that disposes timer_event together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox ptfpimage1;
        private System.Windows.Forms.PictureBox ptfpimage2;
        private dravalix.controls.ColorButton btnEnroll;
        private dravalix.controls.ColorButton btnRemove;
        private dravalix.controls.ColorButton btnBack;
        private dravalix.controls.ColorButton btnNext;
        private dravalix.controls.ColorButton btnFinish;
        private dravalix.controls.ColorButton btnCancel;
        private System.Windows.Forms.Label lblMsg;
        /// <summary>
        /// Drives the capture timeout; its Interval is 10000 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer_event;
        /// <summary>
        /// Sorted, so item indices follow text order rather than the order terminals were added.
        /// </summary>
        private dravalix.controls.ComboBoxEx cbbTerminal;
        private System.Windows.Forms.Label lblTerminal;
        private dravalix.controls.TextBoxEx txtFind;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, including the timer, only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the designer controls. The two 195 x 174 picture boxes sit side by side for the
        /// first and second capture, and the six buttons form a column at x 448. The timer, combo
        /// box and search box are wired to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ptfpimage1 = new System.Windows.Forms.PictureBox();
            this.ptfpimage2 = new System.Windows.Forms.PictureBox();
            this.btnEnroll = new dravalix.controls.ColorButton();
            this.btnRemove = new dravalix.controls.ColorButton();
            this.btnBack = new dravalix.controls.ColorButton();
            this.btnNext = new dravalix.controls.ColorButton();
            this.btnFinish = new dravalix.controls.ColorButton();
            this.btnCancel = new dravalix.controls.ColorButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.timer_event = new System.Windows.Forms.Timer(this.components);
            this.cbbTerminal = new dravalix.controls.ComboBoxEx();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.txtFind = new dravalix.controls.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.ptfpimage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptfpimage2)).BeginInit();
            this.SuspendLayout();
            // 
            // ptfpimage1
            // 
            this.ptfpimage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptfpimage1.Location = new System.Drawing.Point(25, 81);
            this.ptfpimage1.Name = "ptfpimage1";
            this.ptfpimage1.Size = new System.Drawing.Size(195, 174);
            this.ptfpimage1.TabIndex = 0;
            this.ptfpimage1.TabStop = false;
            // 
            // ptfpimage2
            // 
            this.ptfpimage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ptfpimage2.Location = new System.Drawing.Point(232, 81);
            this.ptfpimage2.Name = "ptfpimage2";
            this.ptfpimage2.Size = new System.Drawing.Size(195, 174);
            this.ptfpimage2.TabIndex = 0;
            this.ptfpimage2.TabStop = false;
            // 
            // btnEnroll
            // 
            this.btnEnroll.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnEnroll.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnEnroll.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnEnroll.ButtonText = "#등록";
            this.btnEnroll.ButtonTextColor = System.Drawing.Color.White;
            this.btnEnroll.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnEnroll.ForeColor = System.Drawing.Color.White;
            this.btnEnroll.Location = new System.Drawing.Point(448, 81);
            this.btnEnroll.Name = "btnEnroll";
            this.btnEnroll.Size = new System.Drawing.Size(100, 24);
            this.btnEnroll.TabIndex = 1;
            this.btnEnroll.Click += new System.EventHandler(this.btnEnroll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRemove.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnRemove.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnRemove.ButtonText = "#삭제";
            this.btnRemove.ButtonTextColor = System.Drawing.Color.White;
            this.btnRemove.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(448, 111);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 24);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnBack.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnBack.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnBack.ButtonText = "#이전";
            this.btnBack.ButtonTextColor = System.Drawing.Color.White;
            this.btnBack.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(448, 141);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 24);
            this.btnBack.TabIndex = 1;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnNext.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnNext.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnNext.ButtonText = "#다음";
            this.btnNext.ButtonTextColor = System.Drawing.Color.White;
            this.btnNext.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(448, 171);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnFinish.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnFinish.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnFinish.ButtonText = "#완료";
            this.btnFinish.ButtonTextColor = System.Drawing.Color.White;
            this.btnFinish.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(448, 201);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(100, 24);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnCancel.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnCancel.ButtonDownColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCancel.ButtonText = "#취소";
            this.btnCancel.ButtonTextColor = System.Drawing.Color.White;
            this.btnCancel.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(448, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMsg.Location = new System.Drawing.Point(3, 296);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(53, 12);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "[Ready]";
            // 
            // timer_event
            // 
            this.timer_event.Interval = 10000;
            this.timer_event.Tick += new System.EventHandler(this.timer_event_Tick);
            // 
            // cbbTerminal
            // 
            this.cbbTerminal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTerminal.FormattingEnabled = true;
            this.cbbTerminal.Location = new System.Drawing.Point(90, 43);
            this.cbbTerminal.Name = "cbbTerminal";
            this.cbbTerminal.Size = new System.Drawing.Size(168, 20);
            this.cbbTerminal.Sorted = true;
            this.cbbTerminal.TabIndex = 3;
            this.cbbTerminal.SelectedIndexChanged += new System.EventHandler(this.cbbTerminal_SelectedIndexChanged);
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Location = new System.Drawing.Point(27, 46);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(47, 12);
            this.lblTerminal.TabIndex = 4;
            this.lblTerminal.Text = "#단말기";
            // 
            // txtFind
            // 
            this.txtFind.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtFind.ExceptChar = null;
            this.txtFind.Location = new System.Drawing.Point(264, 43);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(100, 21);
            this.txtFind.TabIndex = 5;
            this.txtFind.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFind.WaterMarkContensText = "Terminal Find";
            this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
            // 
            // RegErollFromTerminal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(568, 311);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.cbbTerminal);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEnroll);
            this.Controls.Add(this.ptfpimage2);
            this.Controls.Add(this.ptfpimage1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegErollFromTerminal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eroll from terminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegErollFromTerminal_FormClosing);
            this.Load += new System.EventHandler(this.RegErollFromTerminal_Load);
            this.Controls.SetChildIndex(this.ptfpimage1, 0);
            this.Controls.SetChildIndex(this.ptfpimage2, 0);
            this.Controls.SetChildIndex(this.btnEnroll, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.btnBack, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.cbbTerminal, 0);
            this.Controls.SetChildIndex(this.lblTerminal, 0);
            this.Controls.SetChildIndex(this.txtFind, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ptfpimage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptfpimage2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 화면 출력용 지문 비트맵 정보
        /// </summary>
        public struct BMPIMAGE
        {
            /// <summary>
            /// Pixel rows in bottom-up order as written by LoadRAW, biSizeImage bytes long.
            /// </summary>
            public byte[] images;
            /// <summary>
            /// Header filled by LoadRAW with the image's width, height, 8-bit depth and palette
            /// size.
            /// </summary>
            public BITMAPINFO bi;
            /// <summary>
            /// The 256-entry gray palette built by LoadRAW.
            /// </summary>
            public RGBQUAD[] rgb;
        }
    }
}
