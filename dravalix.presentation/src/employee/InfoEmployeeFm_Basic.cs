/*
 * Builds and runs a Windows Forms dialog that registers a new employee or edits an existing one,
 * depending on the JOB value given to the constructor. The constructor creates the controls, sizes
 * and rounds the window, prepares the fingerprint SDK structures and subscribes to socket receive
 * events. When the form loads, it sets input lengths from the server configuration, fills the
 * fixed combo-box lists and calls RefreshContent, then runs either the add path (InitializeData)
 * or the modify path (SetDataToView, CheckAuthMode). InitControlText fills every caption from the
 * language tables and picks the caption and button look from the same JOB value. The many d_
 * fields hold one employee's values, with l_ fields holding lengths of the binary ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.common;
using dravalix.controls;
using System.Drawing;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// Subscribers receive a work-type code and an employee UID through this signature.
        /// </summary>
        public delegate void UpdateDelegate(int workType, int nUID);

        /// <summary>
        /// Handlers attached here receive the work type and UID defined by UpdateDelegate.
        /// </summary>
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Each dialog instance creates its own logger, database helper and socket helper when it
        /// is constructed.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        private DBFunction m_dbFunc = new DBFunction();
        private SocketFunction m_socFunc = new SocketFunction();

        //DB test 용 ID
        public int UserID
        {
            // Auto-property with no validation; any int can be stored, including zero or negative
            // values.
            get;
            set;
        }

        //사원 등록 관련 변수
        private JOB m_procType;
        /// <summary>
        /// Starts false on every new dialog; nothing in this part sets it to true.
        /// </summary>
        private bool m_bInitRemotePwd = false;

        /// <summary>
        /// Separate from the text typed into txtID; this holds the numeric key of the record.
        /// </summary>
        private int UID;                                //순수 DB UID
        private string d_name;                          //이름
        private string d_unique;                        //사원 또는 학번
        private int d_type;                             //사원 or 학생
        private string d_regdate;                       //등록일
        /// <summary>
        /// Stored as an int flag next to the string d_datelimit, so the switch and the date value
        /// are kept separately.
        /// </summary>
        private int d_optdatelimit;                     //기간제어 설정 버튼
        private string d_datelimit;                     //기간제어 날짜
        private string d_office;                        //근무지
        private string d_post;                          //직급
        private string d_staff;                         //직무
        private string d_accessgroup;                   //출입그룹
        private string d_authority;                     //등록권한 
        private string d_work;                          //근무조
        private string d_meal;                          //식단정보
        private string d_money;                         //지급형태
        private string d_phone;                         //전화번호
        private string d_email;                         // 이메일
        private string d_address;                       // 주소
        private int d_accesstype;                       // 출입조합방식
        private string d_password;                      // 비밀번호(입력시)
        private string d_cardnum;                       // 카드 번호
        private int d_identify;                         // 지문n:1 허용 여부
        private int d_verifylevel;                      // 지문 인증 보안레벨
        private string d_remark;                        // 특이사항
        private string d_passbackstatus;                // 안티패스백 초기화
        private string d_notice;                        // 공지사항
        private int d_isnotice;                         // 한줄 공지사항(유무)
        private string d_usermsg;                       // 개인별 화면메세지
        private int d_blacklist;                        // 블랙리스트 여부
        /// <summary>
        /// The byte buffer l_AuthValue below is four bytes long, the size of one 32-bit int like
        /// this value.
        /// </summary>
        private int d_AuthValue;                        // 권한(입력시:0-공란, 0보다 크면 해당 숫자)
        private string d_remotepwd;                     // 원격접속 비밀번호
        private int d_logonlocked;                      // 원격 로그온 제어

        private int d_exceptpassback;                   // 안티패스백 제외대상
        /// <summary>
        /// Four partition check boxes (chkPartition1 to chkPartition4) exist on the form alongside
        /// this single int.
        /// </summary>
        private int d_Partition;                        // 아날로그 10가지 적외선 장치
        private int d_iswidechar;                       // 중국 2바이트 문자 지원여부
        private string d_textfir;                       // 중국 2바이트 문자 값
        /// <summary>
        /// Starts null; l_picture holds the number of valid bytes once a picture is present.
        /// </summary>
        private byte[] d_picture;                       // 사원 사진 데이터
        private int l_picture;                          //사원 사진 데이터 길이

        private int d_voipused;                         // VOIP
        private int d_dooropen;                         // 화면의 문 열기 버튼 사용자
        private int d_autoanswer;                       // 자동응답 사용

        /// <summary>
        /// These paired 1 and 2 fields keep one setting per phone slot, matching loginid1/loginid2
        /// and sipaddr1/sipaddr2.
        /// </summary>
        private int d_enablemeta1;                      // VOIP
        private int d_enablemeta2;                      // VOIP
        private int d_ringcount1;                       // 벨 울림 횟수
        private int d_ringcount2;                       // 벨 울림 횟수
        private string d_loginid1;                      // VOIP 첫번째 전화기 로그인 ID
        private string d_loginid2;                      // VOIP 두번째 전화기 로그인 ID
        private string d_sipaddr1;                      // 첫번째 SIP Addr
        private string d_sipaddr2;                      // 두번째 SIP Addr

        private int d_Face1toN;                         // 페이스 1:N
        /// <summary>
        /// Allocated once at 80000 bytes per dialog; l_faceA, not the array length, says how much
        /// of it holds face data.
        /// </summary>
        private byte[] d_faceA = new byte[80000];           // FaceData
        private int l_faceA;                            // FaceData Length

        /// <summary>
        /// Starts at 1 rather than 0, and the mobile strings start empty rather than null.
        /// </summary>
        private int d_mobile_keytype = 1;               // 모바일 카드 타입                
        private string d_mobilephone = "";              // 모바일 폰 번호
        private string d_countrycode = "";              // 모바일 카드 국가코드
        private string d_mobile_period = "";            // 모바일 카드 Period
        /// <summary>
        /// Fixed at 16 bytes, the size of a standard UUID.
        /// </summary>
        private byte[] d_uuid = new byte[16];           // UUID

        /// <summary>
        /// Starts at 0, so immediate key issue is off until something sets it.
        /// </summary>
        private int d_imkeyissue = 0;                   // IMKEY 즉시 발급

        private string d_keyno = "";                    // key no
        /// <summary>
        /// Holds 4, the byte size of a 32-bit int, the same size as the l_duressfinger and
        /// l_AuthValue buffers.
        /// </summary>
        private int longSize = 4;

        //지문Enroll 관련
        private bool m_ChangedFinger = false;
        /// <summary>
        /// Starts at 0 on each new dialog; timerCapCapture is the form's timer that counts capture
        /// time.
        /// </summary>
        private int nCapCaputeTick = 0;

        // 블랙리스트
        private byte[] d_duressfinger = new byte[10];     // 10바이트
        /// <summary>
        /// Four bytes, sized for one 32-bit length value, while d_duressfinger above holds ten
        /// bytes.
        /// </summary>
        private byte[] l_duressfinger = new byte[4];

        /// <summary>
        /// Four-byte buffer, the size of one 32-bit int such as d_AuthValue.
        /// </summary>
        private byte[] l_AuthValue = new byte[4];
        private string m_szOriginRemotePwd;

        //카드관련
        private bool m_ChangedRFID = false;

        //FM 이 최초 출력시 체크
        private bool m_fmLoaded = false;

        /// <summary>
        /// A new FACE_DATA is created for each dialog, so face data never carries over between
        /// instances.
        /// </summary>
        FACE_DATA m_fd = new FACE_DATA();

        // CaptureWindow 표시를 위한 구조체
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.WINDOW_OPTION winOption;

        // Enroll 항목에 필요한 변수들 정의.
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.HFIR hEnrolledFIR;

        /// <summary>
        /// Set up in the constructor with TextFIR null and IsWideChar false, so it starts empty.
        /// </summary>
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.FIR_TEXTENCODE m_curFIR;

        // Enroll Callback 표시를 위한 delegate를 선언.
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.ENROLL_CALLBACK_0 m_enrollCallback;

        // 지문장치 Enroll Capture Window 표시를 위한 Option 설정.
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.ENROLL_INIT_INFO m_enrollInitInfo;

        // 지문 템플릿 추출에 사용할 변수를 선언.
        private byte[] m_templateData;

        // 인증 정책 
        List<CodeName> lstUseAG;

        // 원래의 AG Index
        string m_strOldAccessGroup;

        // 화면 컨트롤
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These control references are assigned by InitializeComponent, which the constructor
        /// calls first, so they can be used from Load and InitControlText.
        /// </summary>
        private ComboBoxEx cbbMeal;
        private ComboBoxEx cbbTna;
        private ComboBoxEx cbbAccGroup;
        private ComboBoxEx cbbAuthority;
        private ComboBoxEx cbbPosition;
        private ComboBoxEx cbbDept;
        private ComboBoxEx cbbBranch;
        private TextBox txtUnique;
        private TextBoxEx txtName;
        private TextBox txtID;
        private DateTimePicker dtRegDate;
        private TextBox txtNotice;
        private TextBox txtUserMsg;
        private TextBox txtEtc;
        private TextBox txtAddress;
        private TextBox txtEmail;
        private CheckBoxEx chkPartition4;
        private CheckBoxEx chkPartition3;
        private CheckBoxEx chkPartition2;
        private CheckBoxEx chkPartition1;
        private CheckBoxEx chkNotice;
        private DateTimePicker dtLimitEnd;
        private DateTimePicker dtLimitStart;
        private ComboBox cbbPeriodLimitType;
        private GroupBox grbTerminalPwd;
        private TextBoxEx txtTConfirmPwd;
        private TextBoxEx txtTInputPwd;
        private GroupBox grbPicture;
        private PictureBox picUserPicture;
        private Label lblUserMsg;
        private Label lblLocation;
        private Label lblRegDate;
        private Label lblEtc;
        private Label lblAddress;
        private Label lblEmail;
        private Label lblTel;
        private Label lblMeal;
        private Label lblTna;
        private Label lblAccGroup;
        private Label lblAuthority;
        private Label lblPosition;
        private Label lblDept;
        private Label lblBranch;
        private Label lblUnique;
        private Label lblName;
        private Label lblID;
        private CheckBoxEx chkLoginLock;
        private TextBoxEx txtRConfirmPwd;
        private TextBox txtRInputPwd;
        private Label lblAcuPartition;
        private Label label23;
        private Label lblAuthenLevel;
        private Label lblRegLevel;
        private Label lblTConfirmPwd;
        private Label lblTInputPwd;
        private Label lblRConfirmPwd;
        private Label lblRInputPwd;
        private XPExplorerBar.TaskPane taskPane1;
        private Label lblPeriodLimit;
        private XPExplorerBar.Expando expando_finger;
        private XPExplorerBar.Expando expando_pwd;
        private XPExplorerBar.Expando expando_face;
        private CheckBoxEx chkIdentify;
        private TextBox txtTel;
        private Label lblPay;
        private ComboBoxEx cbbPay;
        private ComboBoxEx cbbLocation;
        private WebCamCapture webCamCapture1;
        private System.Windows.Forms.Timer timerCapCapture;
        private ColorButton btnBlackList;
        private ColorButton btnVoip;
        private PictureBoxEx btnClose;
        private PictureBoxEx btnProcess;
        private ColorButton btnAddPicture;
        private ColorButton btnCapturePicture;
        private ColorButton btnDeletePicture;
        private ColorButton btnEnroll;
        private ColorButton btnDeleteFinger;
        private ColorButton btnDuress;
        private ColorButton btnInitRemotePwd;
        private ColorButton btnRegFace;
        private ColorButton btnAddFace;
        private ColorButton btnDeleteFace;
        private Label lblBasicinfo;
        private CheckBoxEx chkFP;
        private CheckBoxEx chkFPCard;
        private CheckBoxEx chkPw;
        private CheckBoxEx chkCard;
        private CheckBoxEx chkFace;
        private CheckBoxEx chkMobileKey;
        private Label lblAuthCombination;
        private CheckBoxEx chkIRIS;
        private Label lblAuthType;
        private Panel panel1;
        private XPExplorerBar.Expando expando_mobileKey;
        private DateTimePicker dtpMobile_Start;
        private DateTimePicker dtpMobile_End;
        private Label label1;
        private TextBoxEx txtMobile_CountryCode;
        private TextBoxEx txtMobile_PhoneNumber;
        private Label lblMobile_CoutryCode;
        private Label lblMobile_PhoneNumber;
        private XPExplorerBar.TaskPane taskPane2;
        private XPExplorerBar.Expando expando_exinfo;
        private XPExplorerBar.Expando expando_restrict;
        private XPExplorerBar.Expando expando_remotePwd;
        private XPExplorerBar.Expando expando_etc;
        private CheckBoxEx chkFaceIndentify;
        private XPExplorerBar.Expando expando_card;
        private TextBoxEx txtCardNumber;
        private ListBox lsbCard;
        private ColorButton btnAddCard;
        private ColorButton btnDeleteCard;
        private ColorButton btnReadCard;
        private CheckBoxEx chkimmediatelyIssue;
        private ColorButton btnDiscard;
        private Label lblMkeyPeriod;
        private Panel pnlMain;
        private ColorButton btnEnrollFromTerminal;
        private GroupBox groupBox1;
        private ComboBoxEx cbbVerifyLevel;
        private ComboBoxEx cbbRegLevel;
        private ComboBoxEx cbbAuthCombination;
        private ColorButton btnReadCardFromT;

        /// <summary>
        /// procType decides the whole mode of the dialog; it is stored once here and read later by
        /// the Load handler and InitControlText.
        /// </summary>
        public InfoEmployeeFm_Basic(JOB procType)
        {
            // Must run first: the height check and the rounded region below read Width and Height,
            // which the designer code sets here.
            this.InitializeComponent();

            // 해상도 4 일 경우 Height 수정
            if (Global.MainFormSize.Height <= 768)
            {
                // For example, with a main form 768 pixels high the dialog becomes 748 pixels
                // high; this runs before the region is built so the rounded shape matches the
                // final size.
                this.Height = 748;
            }

            // Stored before anything else reads it; both the Load handler and InitControlText
            // branch on this value.
            m_procType = procType;
            // Any exception while creating the rounded region is ignored, and the window keeps its
            // normal rectangular outline.
            try
            {
                // 창 모양 둥글게
                this.Region = System.Drawing.Region.FromHrgn(WinAPI.CreateRoundRectRgn(0, 0, this.Width, this.Height, 5, 5));
            }
            catch (System.Exception)
            {
            }

            // 지문 Capture Window 용 구조체 선언
            this.winOption = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.WINDOW_OPTION();
            // No enrolled fingerprint exists yet, so the handle starts null and the text-encoded
            // FIR starts empty and narrow-character.
            this.hEnrolledFIR = null;
            this.m_curFIR = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.FIR_TEXTENCODE();
            this.m_curFIR.TextFIR = null;
            this.m_curFIR.IsWideChar = false;

            // SOCKET 수신 EVENT 추가
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onClientInfo);
        }

        /// <summary>
        /// Runs once when the form is first shown. It sets limits and list items first, then calls
        /// RefreshContent, then runs the add or modify path chosen by m_procType.
        /// </summary>
        private void InfoEmployeeFm_Load(object sender, EventArgs e)
        {
            // A positive configured length wins; zero or less falls back to a default. For example
            // uidCipher = 6 allows six characters, while uidCipher = 0 allows nine.
            if (SystemConfig.ServerConfig.uidCipher > 0)
                txtID.MaxLength = SystemConfig.ServerConfig.uidCipher;
            else
                txtID.MaxLength = 9;

            // Same rule as the ID box, with a default of twenty characters when uniqueCipher is
            // zero or negative.
            if (SystemConfig.ServerConfig.uniqueCipher > 0)
                txtUnique.MaxLength = SystemConfig.ServerConfig.uniqueCipher;
            else
                txtUnique.MaxLength = 20;

            // Fixed limits that do not come from the server configuration; the card number box
            // allows 24 characters.
            txtName.MaxLength = 30;
            txtCardNumber.MaxLength = 24;
            txtTel.MaxLength = 255;
            txtEmail.MaxLength = 255;
            txtAddress.MaxLength = 255;
            txtEtc.MaxLength = 255;
            // Both terminal password boxes share the same eight-character limit.
            txtTInputPwd.MaxLength = 8;
            txtTConfirmPwd.MaxLength = 8;

            // 등록일자 날짜 포멧 변경
            this.dtRegDate.CustomFormat = MultiLanguage.GetText(MultiLanUnique.LAN_RegisterDateFormat);
            this.dtLimitStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.LAN_Period_limit);
            this.dtLimitEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.LAN_Period_limit);

            // Reset to empty strings on every load so the four VOIP values are never null when
            // read later.
            d_loginid1 = "";
            d_loginid2 = "";
            d_sipaddr1 = "";
            d_sipaddr2 = "";

            // Verify level
            cbbVerifyLevel.Items.Add("0:Default");
            cbbVerifyLevel.Items.Add("1:Lowest");
            cbbVerifyLevel.Items.Add("2:Lower");
            cbbVerifyLevel.Items.Add("3:Low");
            cbbVerifyLevel.Items.Add("4:Below Normal");
            cbbVerifyLevel.Items.Add("5:Normal");
            cbbVerifyLevel.Items.Add("6:Above Normal");
            cbbVerifyLevel.Items.Add("7:High");
            cbbVerifyLevel.Items.Add("8:Higher");
            cbbVerifyLevel.Items.Add("9:Highest");

            // This list has no 0 entry and starts at "1:Lowest", so the index is one less than the
            // level: "5:Normal" is index 4 here but index 5 in cbbVerifyLevel.
            cbbRegLevel.Items.Add("1:Lowest");
            cbbRegLevel.Items.Add("2:Lower");
            cbbRegLevel.Items.Add("3:Low");
            cbbRegLevel.Items.Add("4:Below Normal");
            cbbRegLevel.Items.Add("5:Normal");
            cbbRegLevel.Items.Add("6:Above Normal");
            cbbRegLevel.Items.Add("7:High");
            cbbRegLevel.Items.Add("8:Higher");
            cbbRegLevel.Items.Add("9:Highest");

            // 다국어 지원
            cbbPeriodLimitType.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_Expirationdate_Unlimited));
            cbbPeriodLimitType.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_Expirationdate_Setup));
            cbbPeriodLimitType.Items.Add(MultiLanguage.GetText(MultiLanUnique.LAN_Expirationdate_Expired));

            //초기화
            RefreshContent();

            //사원등록이면 Default setting 셋팅    
            if (m_procType == JOB.ADD) // 사원 등록이면
            {
                // Add mode hides the black-list button, calls InitializeData, and disables the
                // authority box for operators without the Emp_regAdmin right. A JOB value other
                // than ADD or MODIFY runs neither branch, so only RefreshContent has run.
                btnBlackList.Visible = false; // 사용자 등록시에는 블랙리스트 등록 버튼 숨김

                // Comes after RefreshContent, so data initialization runs once the combo lists
                // above are already filled.
                InitializeData();  // 사원 등록 창이 팝업될 때 Data 초기화

                // 기본 값은 layout 적용
                if (!SystemConfig.LogonInfo.auth.Emp_regAdmin)
                {
                    // Only this control is locked; the operator can still fill every other field.
                    cbbAuthority.Enabled = false;
                }
            }

            else if (m_procType == JOB.MODIFY) // 사원 수정이면
            {
                // In modify mode the ID box is disabled, so the employee ID cannot be changed
                // during an edit.
                this.txtID.Enabled = false;

                // Only the value 1 shows the button; any other setting value hides it.
                if (SystemConfig.ServerConfig.Gerneral.blacklist == 1) // 블랙리스트 설정이 ON인 경우
                    this.btnBlackList.Visible = true;
                else
                    this.btnBlackList.Visible = false; // OFF 면 버튼 숨김

                // Visibility and enabled state are set separately: the button can be shown by the
                // server setting yet still be disabled when the operator lacks the
                // Blacklist_change right.
                if (SystemConfig.LogonInfo.auth.Blacklist_change)
                    this.btnBlackList.Enabled = true;
                else
                    this.btnBlackList.Enabled = false;

                // Runs after the black-list button state is set and before the authority lock and
                // CheckAuthMode, so those two act on the view once it has been filled.
                SetDataToView();

                // 운영자 권한
                if (!SystemConfig.LogonInfo.auth.Emp_regAdmin)
                    cbbAuthority.Enabled = false;

                // Called only in modify mode, after the record's values have been shown.
                CheckAuthMode();
            }
        }

        /// <summary>
        /// Sets every visible caption from MultiLanguage for the current language, then picks the
        /// window caption and main-button look from m_procType.
        /// </summary>
        public override void InitControlText()
        {
            // The base class sets its own captions first; the assignments below then set this
            // form's controls.
            base.InitControlText();

            // Each label, check box, group box and expando title gets its text from the language
            // table, so a missing key shows in whatever form GetText returns it.
            lblBasicinfo.Text = MultiLanguage.GetText(MultiLanUnique.LAN_BasicInfomation);

            this.lblID.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ID);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Name);
            this.lblUnique.Text = MultiLanguage.GetText(MultiLanUnique.LAN_SecurityNo);
            this.lblBranch.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Branch);
            this.lblDept.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Dept);
            this.lblPosition.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Position);
            this.lblAuthority.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Authority);
            this.lblTna.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TnAProject);
            this.lblMeal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MealType);
            this.lblPay.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Pay);
            this.lblRegDate.Text = MultiLanguage.GetText(MultiLanUnique.LAN_RegisterDate);
            this.lblTel.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Phone);
            this.lblEmail.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Email);
            this.lblAddress.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Address);
            this.lblEtc.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Etc);
            this.lblAccGroup.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AccessGroup_Short);
            this.lblLocation.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Location);
            this.chkNotice.Text = MultiLanguage.GetText(MultiLanUnique.LAN_OnelineMessage);
            this.lblUserMsg.Text = MultiLanguage.GetText(MultiLanUnique.LAN_UserMessage);
            this.lblPeriodLimit.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AccessPeriodControl);
            this.lblAcuPartition.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AnalogIRSystem);

            // 원격 비밀번호 관련 AG 명칭 번경
            this.btnVoip.Text = MultiLanguage.GetText(MultiLanUnique.LAN_RemoteIRSettings);
            // btnVoip gets the remote IR settings text, which is not a VOIP key, and each expando
            // caption comes from its own key.
            this.expando_exinfo.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ExtrInfo);
            this.expando_restrict.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Restrictions);
            this.expando_remotePwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_RemotePasswordSetting);
            this.expando_etc.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ETCInfo);

            // The picture group and its three buttons get the capture, add and delete captions.
            this.grbPicture.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Picture);
            this.btnCapturePicture.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CAPTURE);
            this.btnAddPicture.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ADD);
            this.btnDeletePicture.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DELETE);

            // Captions for each authentication-method check box and the fingerprint section,
            // including its level labels and enroll, delete, duress and terminal buttons.
            this.lblAuthType.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AuthenticationMethod);
            this.lblAuthCombination.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AuthenticationCombination);
            this.chkFP.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FINGERPRINTONLY);
            this.chkFPCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FINGERPRINTCARD);
            this.chkPw.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AuthPassword);
            this.chkCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AuthCard);
            this.chkFace.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AuthFace);
            this.chkMobileKey.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MOBILEKEY);
            this.chkIRIS.Text = MultiLanguage.GetText(MultiLanUnique.LAN_IRIS);
            this.expando_finger.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Fingerprint);
            this.lblRegLevel.Text = MultiLanguage.GetText(MultiLanUnique.LAN_RegLevel);
            this.lblAuthenLevel.Text = MultiLanguage.GetText(MultiLanUnique.LAN_AuthLevel);
            this.chkIdentify.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FINGERIDENNO);
            this.btnEnroll.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ENROLL);
            this.btnDeleteFinger.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DELETE);
            this.btnDuress.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Duress);
            this.btnEnrollFromTerminal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_GetTerminalFinger);
            this.expando_pwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PasswordInfo);
            this.grbTerminalPwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_TerminalPW);
            this.lblTInputPwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Password);
            this.lblTConfirmPwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Confirm);
            this.lblRInputPwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Password);
            this.lblRConfirmPwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Confirm);
            this.chkLoginLock.Text = MultiLanguage.GetText(MultiLanUnique.LAN_RemoteLogonControl);
            this.btnInitRemotePwd.Text = MultiLanguage.GetText(MultiLanUnique.LAN_InitRemotePwd);
            this.expando_card.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Card);
            this.btnReadCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Register);
            this.btnAddCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ADD);
            this.btnDeleteCard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DELETE);
            this.btnReadCardFromT.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Readfromterminal);

            this.expando_face.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Face);
            this.chkFaceIndentify.Text = MultiLanguage.GetText(MultiLanUnique.LAN_FaceIdentifyNO);
            this.btnRegFace.Text = MultiLanguage.GetText(MultiLanUnique.LAN_REG);
            this.btnAddFace.Text = MultiLanguage.GetText(MultiLanUnique.LAN_ADD);
            this.btnDeleteFace.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DeleteFace);

            // Partition captions are literal digits and are not translated.
            this.chkPartition1.Text = "1";
            this.chkPartition2.Text = "2";
            this.chkPartition3.Text = "3";
            this.chkPartition4.Text = "4";

            // Mobile key section captions, including the validity period, country code, phone
            // number, immediate issue and discard button.
            this.expando_mobileKey.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MobileKeyInfo);
            this.lblMkeyPeriod.Text = MultiLanguage.GetText(MultiLanUnique.LAN_Key_Validity_Period);
            this.lblMobile_CoutryCode.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CountryCode);
            this.lblMobile_PhoneNumber.Text = MultiLanguage.GetText(MultiLanUnique.LAN_PhoneNumber);
            this.chkimmediatelyIssue.Text = MultiLanguage.GetText(MultiLanUnique.LAN_IMMEDIATELYISSUE);
            this.btnDiscard.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DISCARD);

            // btnClose is a PictureBoxEx, so its caption goes through ButtonText rather than Text.
            this.btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.LAN_CANCEL);
            this.btnBlackList.Text = MultiLanguage.GetText(MultiLanUnique.LAN_BlackList);

            // Only JOB.ADD gets the create caption and the blue "add" button. Any other job value
            // falls through to the edit caption and the green "change" button.
            if (m_procType == JOB.ADD)
            {
                // Text sets the window caption, and BasicStyleMessage takes the lowercase variant
                // of the same menu caption.
                Text = MultiLanguage.GetText(MultiLanUnique.LAN_CreateMenu);
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LAN_CreateMenu_lowercase);
                this.btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.LAN_ADD);
                // The resting, pressed and released images are set together so the button keeps
                // one colour, blue here, in all its states.
                this.btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
                this.btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
                this.btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            }
            else
            {
                // The edit caption uses the same pattern as the add caption, with its own
                // lowercase variant.
                Text = MultiLanguage.GetText(MultiLanUnique.LAN_EditMenu);
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LAN_EditMenu_lowercase);
                this.btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.LAN_CHANGE);
                // The green image set replaces all three images, so the change button looks
                // consistent when pressed and released.
                this.btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_green;
                this.btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_green_click;
                this.btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_green;
            }
        }
    }
}
