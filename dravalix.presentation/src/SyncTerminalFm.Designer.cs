using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using UNIONCOMM.SDK.UCBioBSP;
using User = dravalix.datamodel.User;

namespace dravalix.presentation.view
{
    public partial class SyncTerminalFm : BasicStyle3Fm
    {
        /// <summary>
        /// Progress counters for sending users to a terminal, one set per send.
        /// </summary>
        public class SENDUSERSTATUS
        {
            public int nUserCheckIndex;     // userid, 바로 보낼수 있는지 다음거까지 체크해야 되서
            public int nProcessingCount;    // 현재 사용자 처리 카운트
            public int nSkipCount;          // 스킵될 사용자 카운트
            public int nRetryCount;         // 재시도 카운트
        }

        #region Event(Mouse/Keyboard/Others)

        private void lsvTerminal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on empty space leaves no selection, so there is nothing to report.
            if (lsvTerminal.SelectedIndices.Count < 1)
            {
                return;
            }

            ListViewItem selectedItem = lsvTerminal.SelectedItems[0];

            // Per-user details are listed only after a user-data send, and only for rows whose Tag
            // was filled by AddErrorMsg. For other send types, or for a terminal with no recorded
            // errors, a double-click does nothing.
            if (selectedItem.Tag != null && selectedItem.Tag is ErrorInfos && m_SendType == SocketManager.CMD.SEND_USER3)
            {
                InfoBoxFm infoBox = new InfoBoxFm();
                // SubItems[0] is the checkbox column, so indices 1 and 2 are the ID and Name
                // columns set up in InitializeComponent.
                infoBox.Add(string.Format("Terminal(ID:{0} Name:{1}) Transfer Infomation", selectedItem.SubItems[1].Text, selectedItem.SubItems[2].Text));

                ErrorInfos errorInfos = (ErrorInfos)selectedItem.Tag;
                foreach (ErrorInfo errorInfo in errorInfos.Gets())
                {
                    infoBox.Add(string.Format("User ID : {0},  Msg : {1}", errorInfo.ID, errorInfo.Message));
                }

                // Show() is modeless, so each double-click opens another independent list window.
                infoBox.Show();
            }
        }

        private void errorCodeHelper_Click(object sender, EventArgs e)
        {
            InfoBoxFm infoBox = new InfoBoxFm();
            infoBox.Add("Error Code (Terminal <-> Server)");
            infoBox.Add("");

            int language = SystemConfig.RemoteConfig.General.Language;
            string codeText;

            // Only language 1 gets the tables with Korean notes. Every other value gets the
            // English tables.
            if (language == 1)
            {
                // The first table lists codes exchanged between terminal and server. The second
                // lists codes between server and client, and some numbers in it carry different
                // meanings.
                codeText = " General\r\n0000\tNone\r\n1010\tResponse timeout\r\n1020\tLength or format of extra data: Server <- terminal\r\n1022\tInvalid parameter: Server <- terminal Protocol의 param3[0] value Error\r\n1030\tCheckSum\r\n1040\tFile error\r\n2003\tDB Access Error : Server -> terminal (미사용) 인증 결과 DB 저장 실패 시 발생.\r\n2010\tProcess Timeout 단말기측 프로세서 타임아웃\r\n2090\tUser cancel 사용자에 의한 프로세서 취소\r\n Terminal logon related\r\n3001\tInvalid Terminal : Server -> terminal 서버에 등록되지 않은 단말기가 서버로 로그 온 시 단말기로 에러를 전송.\r\n3002\tDuplicated Terminal : Server -> terminal 이미 연결된 단말기 ID로 로그 온 요청 시 단말기로 에러 전송 (미사용)\r\n Authentication related\r\n3004\tInvalid User: Server -> terminal 미등록 사용자 인증 요청 시 단말기로 에러 전송.\r\n3005\tMatching Failed: Server to terminal 인증 실패 시 단말기로 에러 전송\r\n3006\tNo Permission: Server to terminal 인증 권한이 없는 사용자 인증 시 에러.\r\n3007\tFake Finger (미사용)\r\n3008\tFace detection error 얼굴 인식 실패\r\n3009\tServer busy\r\n3010\tBlack list\r\n4000\tPassback 오류: Server -> Terminal 패스백 에러\r\n4003\tSoft passback\r\n5003\tDuplicated authentication: Server <-> Terminal 중복인증 방지 기능 사용 시 발생.\r\n5100\tInvalid issue count 발급차수 낮음(모바일키)\r\n5101\tPeriod expire 기간 만료(모바일키)\r\n5102\tDiscard phone number 전화번호 불일치(모바일키)\r\n Meal management\r\n3011\tFail mealpay 식단가 미등록\r\n3012\tFail mealtime 식단 시간 불가\r\n3013\tFail not exists meal code 식수 코드 미등록\r\n3014\tFail period 식수 기간 제한\r\n3015\tFail meal limit 끼니 제한\r\n3016\tFail day limit 일제한\r\n3017\tFail month limit 월제한\r\n Terminal user management related\r\n5001\tUser add failed : Server <- Terminal 단말에 사용자 추가 시 에러\r\n5002\tNot enough memory: Server <- Terminal 데이터 다운로드 시 단말의 메모리가 부족한 경우\r\n5006\tInvalid user information requested: Server <- Terminal 미등록 사용자 정보 요청\r\n5007\tVersion error\r\n7006\tSimilar fingerprint: Server <- Terminal 지문 사용자 등록 시 유사지문 검출 시 발생.\r\n Supported function related\r\n5004\tNot supported function: Server <- Terminal 지원하지 않는 protocol 사용 시 발생.\r\n Firmware upgrade\r\n5005\tFlash writing: Server <- Terminal Flash에 이미 쓰기 중 일 때 또 다른 data download를 요청한 경우 발생\r\n5007\tFirmware version: Server <- Terminal Firmware upgrade 시 version mismatched 발생.\r\n Unknown\r\n6000\t기타 에러";
                infoBox.Add(codeText);
                infoBox.Add("");
                infoBox.Add("");
                infoBox.Add("Error Code (Server <-> Client)");
                infoBox.Add("");
                codeText = "0000\t정상\r\n2003\tDB Access Error\r\n2004\tDB Insert Error\r\n3001\t연결 시도한 단말의 ID가 등록되어있지 않음\r\n3002\t연결 시도한 단말의 ID가 이미 등록되어 있음\r\n3004\t미등록 사용자\r\n3005\t인증 실패\r\n3006\t출입권한 없음\r\n3007\tVerify fake\r\n3020\t이미 등록된 사용자 ID\r\n3021\t이미 등록된 RFID\r\n5001\t단말에 사용자 추가 실패\r\n5002\t데이타 다운로드시 단말의 메모리가 부족한 경우\r\n5005\t플래쉬에 이미 쓰기중일때 또다른 데이타 다운로드를 요청한 경우\r\n5006\t서버에서 요구한 사용자를 찾을 수 없는 경우\r\n5007\t펌웨어 업그레이드중 버전이 맞지않아 업그레이드 할 수 없는 경우\r\n5010\t단말기에서 주장치로 사용자 동기화 실패\r\n6000\t기타 에러\r\n6001\t카드 등록 시 카드번호 중복 발생";
                infoBox.Add(codeText);
                infoBox.Show();
                return;
            }

            codeText = " General\r\n0000\tNone\r\n1010\tTimeOut (Network Error)\r\n1020\tFile Length or Format Error : Server <- terminal\r\n1022\tInvalid Parameter: Server <- terminal Protocol의 param3[0] value Error\r\n1030\tCheckSum\r\n1040\tFile error\r\n2003\tDB Access Error : Server -> terminal : Authentication Result Saving Failed\r\n2010\tProcess Timeout : Terminal Timeout\r\n2090\tUser cancel : User Cancelled\r\n Terminal logon related\r\n3001\tInvalid Terminal : Server -> terminal Invalid Terminal ID\r\n3002\tDuplicated Terminal : Server -> terminal Duplicated Terminal ID (Not use)\r\n Authentication related\r\n3004\tInvalid User: Server -> terminal Not Registered User\r\n3005\tMatching Failed: Server to terminal Matching Failed\r\n3006\tNo Permission: Server to terminal No Permission to access\r\n3007\tFake Finger (Verified Fake Finger)\r\n3008\tFace detection error : Face Detection Error\r\n3009\tServer busy\r\n3010\tBlack list\r\n4000\tPassback error: Server -> Terminal : Passback Error\r\n4003\tSoft passback\r\n5003\tDuplicated authentication: Server <-> Terminal Duplicated Authentication\r\n5100\tInvalid issue count : No Mobile Card Left\r\n5101\tPeriod expire : Mobile Card Expired\r\n5102\tDiscard phone number : Phone Number Error (Mobile Card)\r\n Meal management\r\n3011\tFail mealpay : Not Registered Meal Pay\r\n3012\tFail mealtime : Not Meal Time\r\n3013\tFail not exists meal code : Not Exist Meal Code\r\n3014\tFail period : Meal Period Error\r\n3015\tFail meal limit : Meal Limited Exceeded\r\n3016\tFail day limit : Daily Meal Limited Exceeded\r\n3017\tFail month limit : Monthly Meal Limited Exceeded\r\n Terminal user management related\r\n5001\tUser add failed : Server <- Terminal Failed to Send Users\r\n5002\tNot enough memory: Server <- Terminal User exceeds on terminal\r\n5006\tInvalid user information requested: Server <- Terminal Terminal Requests Unregistered User to Server\r\n5007\tVersion error\r\n7006\tSimilar fingerprint: Server <- Terminal Similar Fingerprint When Registering User\r\n Supported function related\r\n5004\tNot supported function: Server <- Terminal Not Supported Function\r\n Firmware upgrade\r\n5005\tFlash writing: Server <- Terminal Flash writing error when it is already writing by other accessing\r\n5007\tFirmware version: Server <- Terminal Firmware Version Error\r\n Unknown\r\n6000\tUnknown";
            infoBox.Add(codeText);
            infoBox.Add("");
            infoBox.Add("");
            infoBox.Add("Error Code (Server <-> Client)");
            infoBox.Add("");
            codeText = "0000\tNone\r\n2003\tDB Access Error\r\n2004\tDB Insert Error\r\n3001\tInvalid Terminal ID which is trying to connect to the server\r\n3002\tDuplicated Terminal ID which is trying to connect to the server\r\n3004\tNot registered user who attempts to authenticate\r\n3005\tMatching fail\r\n3006\tNo Permission to access for an user who attempts to authenticate\r\n3007\tVerified Fake Finger\r\n3020\tDuplicated User ID whose attempts to authenticate\r\n3021\tDuplicated RFID whose attempts to authenticate\r\n5001\tfail to add the user to terminal\r\n5002\tInsufficient memory on terminal when downloading the data from the server\r\n5005\tFlash writing error when it is already writing by other accessing\r\n5006\tInvalid User ID whose asks on the server\r\n5007\tNot suitable firmware version when upgrading terminal\r\n5010\tSynchronization Fail from terminal to ACU\r\n6000\tOther Errors\r\n6001\tDuplicated RFID when registering";
            infoBox.Add(codeText);
            infoBox.Show();
        }

        private void SyncTerminalFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The socket client outlives this form. Without removing the handler, its event would
            // keep calling Client_onSocketReceive on a closed form and keep the form in memory.
            SocketManager.Client.onSocketReceive -= Client_onSocketReceive;
        }

        #endregion

        #region Method

        /// <summary>
        /// 단말기 항목에 사용자별 오류 메시지 추가
        /// </summary>
        /// <param name="tindex">단말기 List 인덱스</param>
        /// <param name="uid">사용자 ID (0 이면 현재 사용자)</param>
        /// <param name="msg">오류 메시지</param>
        private void AddErrorMsg(int tindex, int uid, string msg)
        {
            // The first error for a terminal creates the ErrorInfos list and stores it in the
            // row's Tag. Later errors are appended to that same list, in arrival order. Duplicate
            // user IDs are kept as separate entries. tindex must be a valid row index, or Items
            // throws.
            if (lsvTerminal.Items[tindex].Tag == null)
            {
                ErrorInfos newInfos = new ErrorInfos();
                ErrorInfo newInfo = new ErrorInfo();
                // A uid of 0 records the error against the user currently being sent (m_UserID),
                // so a real user ID of 0 cannot be stored.
                newInfo.ID = uid == 0 ? m_UserID : uid;
                newInfo.Message = msg;
                newInfos.Add(newInfo);
                lsvTerminal.Items[tindex].Tag = newInfos;
                return;
            }

            // Any non-null Tag on a terminal row is assumed to be an ErrorInfos. Another type
            // stored there would make this cast throw.
            ErrorInfos errorInfos = (ErrorInfos)lsvTerminal.Items[tindex].Tag;
            ErrorInfo errorInfo = new ErrorInfo();
            errorInfo.ID = uid == 0 ? m_UserID : uid;
            errorInfo.Message = msg;
            errorInfos.Add(errorInfo);
            lsvTerminal.Items[tindex].Tag = errorInfos;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Releases the designer container, which also disposes the three timers created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order check, id, name, result, version fixes the SubItems indices that the
        /// double-click handler reads. The version column has width 0, so it holds data without
        /// being visible. All three timers tick every 60000 ms, which is one minute. chkPicture and
        /// chkReAllReceive share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SyncTerminalFm));
            this.lsvTerminal = new ListViewEx();
            this.column_check = new ColumnHeader();
            this.column_id = new ColumnHeader();
            this.column_name = new ColumnHeader();
            this.column_result = new ColumnHeader();
            this.lblFind = new Label();
            this.btnFind = new Button();
            this.grbTerminal = new GroupBox();
            this.errorCodeHelper = new PopupHelpCtrl();
            this.txtFind = new TextBoxEx();
            this.chkReAllReceive = new CheckBoxEx();
            this.chkSetPeriod = new CheckBoxEx();
            this.dtpStart = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.lblFromTo = new Label();
            this.timer_sync = new System.Windows.Forms.Timer(this.components);
            this.timer_log = new System.Windows.Forms.Timer(this.components);
            this.timer_errFpId = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new PictureBoxEx();
            this.btnProcess = new PictureBoxEx();
            this.btnReTry = new ColorButton();
            this.chkPicture = new CheckBoxEx();
            this.column_version = new ColumnHeader();
            this.grbTerminal.SuspendLayout();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            ((ISupportInitialize)(this.btnProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvTerminal
            // 
            this.lsvTerminal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lsvTerminal.CheckBoxes = true;
            this.lsvTerminal.Columns.AddRange(new ColumnHeader[] {
            this.column_check,
            this.column_id,
            this.column_name,
            this.column_result,
            this.column_version});
            this.lsvTerminal.CurRectSize = new Rectangle(0, 0, 0, 0);
            this.lsvTerminal.FullRowSelect = true;
            this.lsvTerminal.GridLines = true;
            this.lsvTerminal.GridLinesColor = Color.White;
            this.lsvTerminal.Location = new Point(6, 41);
            this.lsvTerminal.Message = null;
            this.lsvTerminal.Name = "lsvTerminal";
            this.lsvTerminal.Size = new Size(395, 364);
            this.lsvTerminal.SortList = true;
            this.lsvTerminal.TabIndex = 5;
            this.lsvTerminal.UseCompatibleStateImageBehavior = false;
            this.lsvTerminal.View = View.Details;
            this.lsvTerminal.SelectedIndexChanged += new EventHandler(this.lsvTerminal_SelectedIndexChanged);
            this.lsvTerminal.KeyDown += new KeyEventHandler(this.lsvTerminal_KeyDown);
            this.lsvTerminal.MouseDoubleClick += new MouseEventHandler(this.lsvTerminal_MouseDoubleClick);
            // 
            // column_check
            // 
            this.column_check.Width = 20;
            // 
            // column_id
            // 
            this.column_id.TextAlign = HorizontalAlignment.Center;
            this.column_id.Width = 85;
            // 
            // column_name
            // 
            this.column_name.TextAlign = HorizontalAlignment.Center;
            this.column_name.Width = 128;
            // 
            // column_result
            // 
            this.column_result.TextAlign = HorizontalAlignment.Center;
            this.column_result.Width = 133;
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new Point(11, 17);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new Size(35, 12);
            this.lblFind.TabIndex = 7;
            this.lblFind.Text = "#찾기";
            // 
            // btnFind
            // 
            this.btnFind.Location = new Point(301, 14);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(75, 23);
            this.btnFind.TabIndex = 8;
            this.btnFind.Text = "#찾기";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            // 
            // grbTerminal
            // 
            this.grbTerminal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.grbTerminal.Controls.Add(this.errorCodeHelper);
            this.grbTerminal.Controls.Add(this.txtFind);
            this.grbTerminal.Controls.Add(this.lsvTerminal);
            this.grbTerminal.Controls.Add(this.btnFind);
            this.grbTerminal.Controls.Add(this.lblFind);
            this.grbTerminal.Location = new Point(40, 127);
            this.grbTerminal.Name = "grbTerminal";
            this.grbTerminal.Size = new Size(410, 411);
            this.grbTerminal.TabIndex = 10;
            this.grbTerminal.TabStop = false;
            // 
            // errorCodeHelper
            // 
            this.errorCodeHelper.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.errorCodeHelper.BackgroundImage = Resources.worktime_info;
            this.errorCodeHelper.BackgroundImageLayout = ImageLayout.Stretch;
            this.errorCodeHelper.F1HelpText = "";
            this.errorCodeHelper.Location = new Point(389, 20);
            this.errorCodeHelper.MaximumSize = new Size(25, 25);
            this.errorCodeHelper.MessageText = "Error Code";
            this.errorCodeHelper.Name = "errorCodeHelper";
            this.errorCodeHelper.Size = new Size(15, 15);
            this.errorCodeHelper.TabIndex = 69;
            this.errorCodeHelper.TextFontName = "Segoe UI";
            this.errorCodeHelper.TitleText = "Click";
            this.errorCodeHelper.Click += new EventHandler(this.errorCodeHelper_Click);
            // 
            // txtFind
            // 
            this.txtFind.Location = new Point(66, 14);
            this.txtFind.MaxLength = 30;
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new Size(229, 21);
            this.txtFind.TabIndex = 9;
            this.txtFind.WaterMarkColor = Color.Gray;
            this.txtFind.WaterMarkContensText = "";
            this.txtFind.KeyDown += new KeyEventHandler(this.txtFind_KeyDown);
            this.txtFind.KeyPress += new KeyPressEventHandler(this.txtFind_KeyPress);
            // 
            // chkReAllReceive
            // 
            this.chkReAllReceive.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkReAllReceive.AutoSize = true;
            this.chkReAllReceive.BackColor = Color.Transparent;
            this.chkReAllReceive.Checked = false;
            this.chkReAllReceive.CheckedImg = null;
            this.chkReAllReceive.CheckText = "#모든 로그 다시 받기";
            this.chkReAllReceive.Location = new Point(46, 541);
            this.chkReAllReceive.Name = "chkReAllReceive";
            this.chkReAllReceive.NotCheckedImg = null;
            this.chkReAllReceive.Size = new Size(141, 19);
            this.chkReAllReceive.TabIndex = 11;
            this.chkReAllReceive.Visible = false;
            this.chkReAllReceive.CheckedChanged += new EventHandler(this.chkReAllReceive_CheckedChanged);
            // 
            // chkSetPeriod
            // 
            this.chkSetPeriod.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkSetPeriod.AutoSize = true;
            this.chkSetPeriod.BackColor = Color.Transparent;
            this.chkSetPeriod.Checked = false;
            this.chkSetPeriod.CheckedImg = null;
            this.chkSetPeriod.CheckText = "#기간 설정";
            this.chkSetPeriod.Enabled = false;
            this.chkSetPeriod.Location = new Point(196, 541);
            this.chkSetPeriod.Name = "chkSetPeriod";
            this.chkSetPeriod.NotCheckedImg = null;
            this.chkSetPeriod.Size = new Size(85, 19);
            this.chkSetPeriod.TabIndex = 11;
            this.chkSetPeriod.Visible = false;
            this.chkSetPeriod.CheckedChanged += new EventHandler(this.chkSetPeriod_CheckedChanged);
            // 
            // dtpStart
            // 
            this.dtpStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Enabled = false;
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.Location = new Point(334, 539);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(101, 21);
            this.dtpStart.TabIndex = 12;
            this.dtpStart.Visible = false;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Enabled = false;
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(454, 539);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(101, 21);
            this.dtpEnd.TabIndex = 12;
            this.dtpEnd.Visible = false;
            // 
            // lblFromTo
            // 
            this.lblFromTo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.Enabled = false;
            this.lblFromTo.Location = new Point(438, 543);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new Size(14, 12);
            this.lblFromTo.TabIndex = 13;
            this.lblFromTo.Text = "~";
            this.lblFromTo.Visible = false;
            // 
            // timer_sync
            // 
            this.timer_sync.Interval = 60000;
            this.timer_sync.Tag = "";
            this.timer_sync.Tick += new EventHandler(this.timer_sync_Tick);
            // 
            // timer_log
            // 
            this.timer_log.Interval = 60000;
            this.timer_log.Tick += new EventHandler(this.timer_log_Tick);
            // 
            // timer_errFpId
            // 
            this.timer_errFpId.Interval = 60000;
            this.timer_errFpId.Tick += new EventHandler(this.timer_errFpId_Tick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Resources.bt_gry;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.ButtonDown = Resources.bt_gry_click;
            this.btnClose.ButtonEnter = null;
            this.btnClose.ButtonLeave = null;
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnClose.ButtonTextColor = Color.White;
            this.btnClose.ButtonTextSize = 9;
            this.btnClose.ButtonUp = Resources.bt_gry;
            this.btnClose.Location = new Point(455, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 27);
            this.btnClose.TabIndex = 36;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.BackColor = Color.Transparent;
            this.btnProcess.BackgroundImage = Resources.bt_blue;
            this.btnProcess.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnProcess.ButtonDown = Resources.bt_blue_click;
            this.btnProcess.ButtonEnter = null;
            this.btnProcess.ButtonLeave = null;
            this.btnProcess.ButtonText = "#처리";
            this.btnProcess.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnProcess.ButtonTextColor = Color.White;
            this.btnProcess.ButtonTextSize = 9;
            this.btnProcess.ButtonUp = Resources.bt_blue;
            this.btnProcess.Location = new Point(455, 137);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new Size(100, 27);
            this.btnProcess.TabIndex = 35;
            this.btnProcess.TabStop = false;
            this.btnProcess.Click += new EventHandler(this.btnProcess_Click);
            // 
            // btnReTry
            // 
            this.btnReTry.AccessibleDescription = "";
            this.btnReTry.BackColor = Color.FromArgb(109, 70, 123);
            this.btnReTry.ButtonColor = Color.FromArgb(109, 70, 123);
            this.btnReTry.ButtonDownColor = Color.FromArgb(109, 60, 123);
            this.btnReTry.ButtonText = "#다시 받기";
            this.btnReTry.ButtonTextColor = Color.White;
            this.btnReTry.ButtonTextDownColor = Color.FromArgb(146, 205, 25);
            this.btnReTry.Location = new Point(455, 230);
            this.btnReTry.Name = "btnReTry";
            this.btnReTry.Size = new Size(100, 27);
            this.btnReTry.TabIndex = 68;
            this.btnReTry.Visible = false;
            this.btnReTry.Click += new EventHandler(this.btnReTry_Click);
            // 
            // chkPicture
            // 
            this.chkPicture.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkPicture.AutoSize = true;
            this.chkPicture.BackColor = Color.Transparent;
            this.chkPicture.Checked = false;
            this.chkPicture.CheckedImg = null;
            this.chkPicture.CheckText = "#사진 이미지 받기";
            this.chkPicture.Location = new Point(46, 559);
            this.chkPicture.Name = "chkPicture";
            this.chkPicture.NotCheckedImg = null;
            this.chkPicture.Size = new Size(141, 19);
            this.chkPicture.TabIndex = 11;
            this.chkPicture.Visible = false;
            this.chkPicture.CheckedChanged += new EventHandler(this.chkReAllReceive_CheckedChanged);
            // 
            // column_version
            // 
            this.column_version.Width = 0;
            // 
            // SyncTerminalFm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BasicStyleTopSize = new Size(515, 65);
            this.ClientSize = new Size(595, 590);
            this.Controls.Add(this.btnReTry);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.lblFromTo);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.chkSetPeriod);
            this.Controls.Add(this.chkPicture);
            this.Controls.Add(this.chkReAllReceive);
            this.Controls.Add(this.grbTerminal);
            this.Font = new Font("굴림", 9F);
            this.ForeColor = SystemColors.ControlText;
            this.IsResize = true;
            this.MaximumSize = new Size(595, 1000);
            this.Name = "SyncTerminalFm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SyncTerminalFm";
            this.FormClosing += new FormClosingEventHandler(this.SyncTerminalFm_FormClosing);
            this.Load += new EventHandler(this.SyncTerminalFm_Load);
            this.Controls.SetChildIndex(this.grbTerminal, 0);
            this.Controls.SetChildIndex(this.chkReAllReceive, 0);
            this.Controls.SetChildIndex(this.chkPicture, 0);
            this.Controls.SetChildIndex(this.chkSetPeriod, 0);
            this.Controls.SetChildIndex(this.dtpStart, 0);
            this.Controls.SetChildIndex(this.dtpEnd, 0);
            this.Controls.SetChildIndex(this.lblFromTo, 0);
            this.Controls.SetChildIndex(this.btnProcess, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnReTry, 0);
            this.grbTerminal.ResumeLayout(false);
            this.grbTerminal.PerformLayout();
            ((ISupportInitialize)(this.btnClose)).EndInit();
            ((ISupportInitialize)(this.btnProcess)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// One user that a terminal refused, with the reason.
        /// </summary>
        private class ErrorInfo
        {
            public int ID;
            public string Message;
        }

        /// <summary>
        /// The refused users of one terminal row, in the order they came.
        /// </summary>
        private class ErrorInfos
        {
            private List<ErrorInfo> m_list = new List<ErrorInfo>();

            public void Add(ErrorInfo info)
            {
                m_list.Add(info);
            }

            public List<ErrorInfo> Gets()
            {
                return m_list;
            }
        }

        /// <summary>
        /// A window that shows lines of text, one Add a line.
        /// </summary>
        private class InfoBoxFm : Form
        {
            private TextBox txtInfo = new TextBox();

            public InfoBoxFm()
            {
                txtInfo.Dock = DockStyle.Fill;
                txtInfo.Multiline = true;
                txtInfo.ReadOnly = true;
                txtInfo.ScrollBars = ScrollBars.Both;
                Controls.Add(txtInfo);
                ClientSize = new Size(480, 320);
                StartPosition = FormStartPosition.CenterParent;
            }

            public void Add(string line)
            {
                txtInfo.AppendText(line + Environment.NewLine);
            }
        }
    }
}
