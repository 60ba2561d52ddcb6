/*
 * A Windows Forms dialog for registering a new visitor or editing an existing one, with the mode
 * fixed by the JOB value passed to the constructor. The constructor clips the window to a rounded
 * rectangle, resets the fingerprint SDK state and subscribes to the shared socket client. Load
 * sets input limits and date formats, fills the security-level and AND/OR lists, and calls
 * RefreshContent to fill the branch, department, access-group and area combos according to the
 * logged-in manager's mgrScope. It then branches: ADD calls InitializeData, while MODIFY locks the
 * ID, sets up the blacklist button, calls SetDataToView, re-locks scope-bound combos and calls
 * CheckAuthMode. InitControlText and InitFont override the base form to localize captions and copy
 * the base font onto individual controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using dravalix.datamodel;
using static UNIONCOMM.SDK.UCBioBSP.UCBioAPI;
using static UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type;
using dravalix.controls;
using dravalix.socket;
using XPExplorerBar;
namespace dravalix.presentation.view.visitor
{
    /// <summary>
    /// 방문자 등록/편집 화면
    /// </summary>
    public partial class InfoVisitorFm : BasicStyle3Fm
    {
        #region 필드

        private LogManager log = new LogManager(LogType.Manager);
        
        public event UpdateDelegate onUpdate;

        /// <summary>
        /// The d_ fields hold the visitor's values as plain members, with ints for numeric flags,
        /// levels and ids and strings for text, including the dates d_regdate and d_datelimit.
        /// </summary>
        private int d_id;
        private string d_name;
        private string d_unique;
        private string d_address;
        private string d_remark;
        private int d_type;
        private string d_regdate;
        /// <summary>
        /// This int is kept separately from the string d_datelimit that follows it.
        /// </summary>
        private int d_optdatelimit;
        private string d_datelimit;


        private string d_office;
        private string d_post;
        private string d_company;
        private string d_info;

        private string d_accessgroup;
        private string d_goal;
        private string d_target;

        private string d_phone;
        private string d_email;

        private int d_authvalue;
        private string d_password;
        private int d_identify;
        private int d_verifylevel;
        private string d_passbackstatus;
        private int d_blacklist;
        private int d_exceptpassback;

        //공통 text template
        private int d_iswidechar;
        /// <summary>
        /// This pair mirrors the two members of FIR_TEXTENCODE (IsWideChar and TextFIR), stored as
        /// an int and a string instead of a bool and the SDK's text field.
        /// </summary>
        private string d_textfir;
        
        /// <summary>
        /// The picture bytes are kept together with the int l_picture.
        /// </summary>
        private byte[] d_picture;
        private int l_picture;

        private int d_Face1toN;
        private int d_Iris1toN;
        /// <summary>
        /// The mobile-key fields start with concrete defaults: key type 1, empty strings rather
        /// than null, and a 16-byte array allocated up front.
        /// </summary>
        private int d_mobile_keytype = 1;
        private string d_mobilephone = "";
        private string d_countrycode = "";
        private string d_mobile_period = "";
        private byte[] d_uuid =  new byte[16];
        private string d_keyno = "";

        private int d_imkeyissue;

        private bool m_ChangedFinger;   //지문이 추가 또는 삭제가 될 경우 true
        private bool m_ChangedRFID;     //Rfid카드가 추가,삭제될경우 true
        private string m_strOldAccessGroup;  //이전에 존재했던 엑세스그룹 값 저장변수
        
        /***********   지문 관련 필드   **********************/
        private WINDOW_OPTION winOption;
        /// <summary>
        /// This is set to null in the constructor and again in Load, so every load starts with no
        /// enrolled FIR handle.
        /// </summary>
        private HFIR hEnrolledFIR;
        /// <summary>
        /// The constructor builds this with TextFIR null and IsWideChar false, so it holds no
        /// fingerprint text until one is assigned.
        /// </summary>
        private FIR_TEXTENCODE m_curFIR;

        /// <summary>
        /// This value selects which branch runs in both Load and InitControlText. Only JOB.ADD and
        /// JOB.MODIFY have branches there, so any other value leaves the buttons and title at their
        /// designer state.
        /// </summary>
        private JOB m_procType;

        private ENROLL_CALLBACK_0 m_enrollCallback;
        private ENROLL_INIT_INFO m_enrollInitInfo;

        private int nCapCaputeTick;

        /// <summary>
        /// Byte size of an L_ (COL_LONG) value in the record writes.
        /// </summary>
        private int longSize = 4;

        /// <summary>
        /// Each form instance creates its own DBFunction and SocketFunction helpers.
        /// </summary>
        DBFunction m_dbFunc = new DBFunction();

        SocketFunction m_socFunc = new SocketFunction();
        #endregion

        #region 컨트롤
        /// <summary>
        /// These are the controls that Load, InitControlText, InitFont and RefreshContent configure
        /// at runtime.
        /// </summary>
        private GroupBox grbBasic;
        private Label lblID;
        private TextBox txtID;
        private Label lblRegDate;
        private Label lblEtc;
        private Label lblAddress;
        private Label lblEmail;
        private Label lblTel;
        private Label lblVisitorInfo;
        private Label lblVisitorCompany;
        private Label lblUnique;
        private Label lblName;
        private Label lblLocation;
        private TextBox txtEtc;
        private TextBox txtAddress;
        private TextBox txtEmail;
        private TextBox txtTel;
        private TextBox txtVisitorInfo;
        private TextBox txtVisitorOffice;
        private TextBox txtUnique;
        private TextBoxEx txtName;
        private GroupBox gbVisitInfo;
        private TextBox txtVisitGoal;
        private TextBox txtVisitTarget;
        private Label lblVisitPeriod;
        private Label lblAccessGroup;
        private Label lblVisitPerpose;
        private Label lblVisitTarget;
        private Label lblVisitDept;
        private Label lblVisitBranch;
        private ComboBoxEx cbArea;
        private DateTimePicker dtLimitEnd;
        private DateTimePicker dtLimitStart;
        private ComboBoxEx cbAccessGroup;
        private ComboBoxEx cbVisitPost;
        private ComboBoxEx cbVisitOffice;
        private Label label1;
        private GroupBox grbAuthType;
        private CheckBoxEx chkIdentify;
        private Label lblAuthenLevel;
        private Label lblRegLevel;
        private ComboBoxEx cbVerifyLevel;
        private ComboBoxEx cbRegLevel;
        private GroupBox grbPicture;
        private PictureBox picVisitorPicture;
        private Label lblConfirmPwd;
        private Label lblInputPwd;
        private TextBox txtConfirmPwd;
        private TextBox txtInputPwd;
        private ListBox lsbCard;
        private TextBoxEx txtCardNumber;
        private DateTimePicker dtRegDate;
        private TaskPane taskPane1;
        private Expando expando_finger;
        private Expando expando_card;
        private Expando expando_pwd;
        private WebCamCapture webCamCapture1;
        private PictureBoxEx btnProcess;
        private PictureBoxEx btnClose;
        private ColorButton btnAddPicture;
        private ColorButton btnBlacklist;
        private ColorButton btnFinish;
        private ColorButton btnDeletePicture;
        private ColorButton btnCapturePicture;
        private ColorButton btnVisitorSearch;
        private ColorButton btnDeleteFinger;
        private ColorButton btnEnroll;
        private ColorButton btnReadCard;
        private ColorButton btnAddCard;
        private ColorButton btnDeleteCard;
        private CheckBoxEx chkCard;
        private CheckBoxEx chkPw;
        private CheckBoxEx chkFp;
        private ComboBoxEx cbAndor;
        private Label lblCombination;
        private Expando expando_mobileKey;
        private DateTimePicker dtpMobile_Start;
        private DateTimePicker dtpMobile_End;
        private Label label2;
        private TextBoxEx txtMobile_CountryCode;
        private TextBoxEx txtMobile_PhoneNumber;
        private Label lblMobile_CoutryCode;
        private Label lblMobile_PhoneNumber;
        private Label lblMkeyPeriod;
        private CheckBox chkImkeyIssue;
        private ColorButton btnDiscard;
        private CheckBoxEx chkMobileKey;
        private Timer timerCapCapture;
        #endregion

        /// <summary>
        /// 사용자 ID
        /// </summary>
        public int UserID
        {
            // This is an auto-property with no backing logic, so whatever the caller assigns is
            // returned as-is.
            get;
            set;
        }

        #region 생성자
        /// <summary>
        /// Vistor 화면.
        /// </summary>
        /// <param name="procType">실행 프로시저</param>
        public InfoVisitorFm(JOB procType)
        {
            // InitializeComponent must run first because the height check and the region below
            // read Width and Height from the designed form.
            InitializeComponent();
            //모니터가 3:4 모드일 경우
            if (Global.MainFormSize.Height <= 768)
            {
                // A main form 768 pixels tall or less, such as 1024x768, shrinks this dialog to
                // 748 pixels so it fits on screen.
                this.Height = 748;
            }


            //라운딩 사각형
            m_procType = procType;
            // The region is built after the height adjustment, so the rounded clip matches the
            // final size. Building it earlier would cut off the bottom or leave a gap.
            try
            {
                // Any exception from region creation is swallowed, which leaves the window
                // rectangular but still usable.
                Region = Region.FromHrgn(WinAPI.CreateRoundRectRgn(0, 0, Width, Height, 5, 5));
            }
            catch (System.Exception)
            {
            }

            // Load assigns winOption and hEnrolledFIR again, so these constructor values are
            // replaced before the user can interact.
            winOption = new WINDOW_OPTION();
            hEnrolledFIR = null;

            m_curFIR = new FIR_TEXTENCODE();
            m_curFIR.TextFIR = null;
            m_curFIR.IsWideChar = false;

            // Subscribes to the shared socket client until InfoVisitorFm_FormClosing removes the
            // handler. Every open instance of this form gets every received packet.
            SocketManager.Client.onSocketReceive += new EventHandler<dravalix.datamodel.SocketReceivedInfoEvent>(Client_onClientInfo);
        }
        #endregion

        #region 이벤트 핸들러

        /// <summary>
        /// 폼 로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoVisitorFm_Load(object sender, EventArgs e)
        {
            //입력 길이 제한
            if (SystemConfig.ServerConfig.uidCipher > 0)
            {
                // The ID box length comes from server config when it is positive; for example, a
                // uidCipher of 6 allows 6 characters, while 0 or a negative value falls back to 9.
                txtID.MaxLength = SystemConfig.ServerConfig.uidCipher;
            }
            else
            {
                txtID.MaxLength = 9;
            }

            // The unique ID follows the same rule: the configured uniqueCipher applies when it is
            // positive, and 20 is used otherwise.
            if (SystemConfig.ServerConfig.uniqueCipher > 0)
            {
                txtUnique.MaxLength = SystemConfig.ServerConfig.uniqueCipher;
            }
            else
            {
                txtUnique.MaxLength = 20;
            }

            // The remaining limits are fixed. Both password boxes share a limit of 8, so the entry
            // and confirmation can only match at up to 8 characters.
            txtName.MaxLength = 30;
            txtVisitorOffice.MaxLength = 30;
            txtVisitorInfo.MaxLength = 255;
            txtTel.MaxLength = 255;
            txtEmail.MaxLength = 255;
            txtAddress.MaxLength = 255;
            txtEtc.MaxLength = 255;
            txtVisitGoal.MaxLength = 255;
            txtVisitTarget.MaxLength = 30;
            txtInputPwd.MaxLength = 8;
            txtConfirmPwd.MaxLength = 8;

            //날짜 형식
            dtRegDate.CustomFormat = MultiLanguage.GetText(MultiLanUnique.Common_DateTimeFormat);
            // The visit period pickers use the date-only format, while the registration picker
            // above uses the date-time format.
            dtLimitStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.Common_DateFormat);
            dtLimitEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.Common_DateFormat);

            //조합형
            lblCombination.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_CombinedBio);

            //지문
            chkFp.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_Fingerprint);

            //암호
            chkPw.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_pwd);

            //카드
            chkCard.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_cardType);

            //모바일키
            chkMobileKey.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_TLKCredential);

            // The verify-level list holds 10 entries, so the selected index equals the leading
            // number; for example, index 5 is "5:Normal".
            cbVerifyLevel.Items.Add("0:Default");
            cbVerifyLevel.Items.Add("1:Lowest");
            cbVerifyLevel.Items.Add("2:Lower");
            cbVerifyLevel.Items.Add("3:Low");
            cbVerifyLevel.Items.Add("4:Below Normal");
            cbVerifyLevel.Items.Add("5:Normal");
            cbVerifyLevel.Items.Add("6:Above Normal");
            cbVerifyLevel.Items.Add("7:High");
            cbVerifyLevel.Items.Add("8:Higher");
            cbVerifyLevel.Items.Add("9:Highest");

            // The registration-level list starts at 1 and holds 9 entries, so the index is the
            // level minus one; "5:Normal" sits at index 4 here, not 5 as in the verify list.
            cbRegLevel.Items.Add("1:Lowest");
            cbRegLevel.Items.Add("2:Lower");
            cbRegLevel.Items.Add("3:Low");
            cbRegLevel.Items.Add("4:Below Normal");
            cbRegLevel.Items.Add("5:Normal");
            cbRegLevel.Items.Add("6:Above Normal");
            cbRegLevel.Items.Add("7:High");
            cbRegLevel.Items.Add("8:Higher");
            cbRegLevel.Items.Add("9:Highest");

            winOption = new WINDOW_OPTION();
            hEnrolledFIR = null;

            // Index 0 is OR and index 1 is AND, and OR is selected by default.
            cbAndor.Items.Add("OR");
            cbAndor.Items.Add("AND");
            cbAndor.SelectedIndex = 0;
            // The combos are filled before the mode-specific branch, so SetDataToView and the
            // scope locks below work against populated lists.
            RefreshContent();

            //회원등록
            if (m_procType == JOB.ADD)
            {
                // A new registration has no existing record to finish or blacklist, so both
                // buttons are hidden.
                btnFinish.Visible = false;
                btnBlacklist.Visible = false;
                InitializeData();
            }

            //편집
            if (m_procType == JOB.MODIFY)
            {
                // In edit mode the ID box is disabled, so the record's ID cannot be changed here.
                btnFinish.Visible = true;
                txtID.Enabled = false;
                // Visibility depends on the server's blacklist setting, while Enabled depends on
                // the logged-in user's Blacklist_change right. The two are set independently, so
                // the button can be visible but disabled.
                if (SystemConfig.ServerConfig.Gerneral.blacklist == 1)
                {
                    btnBlacklist.Visible = true;
                }
                else
                {
                    btnBlacklist.Visible = false;
                }

                if (SystemConfig.LogonInfo.auth.Blacklist_change)
                {
                    btnBlacklist.Enabled = true;                    
                }
                else
                {
                    btnBlacklist.Enabled = false;
                }

                // SetDataToView runs before the scope checks. For mgrScope 0 or 1, the Text
                // assignments that follow replace whatever it put into the office and department
                // combos with the logged-in manager's own codes.
                SetDataToView();

                // With mgrScope 0, both office and department are locked to the manager's own
                // values. With 1, only the office is locked. Any other value leaves both editable.
                if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                {
                    cbVisitPost.Enabled = false;
                    cbVisitPost.Text = Common.GetCodeNameString(SystemConfig.DepartmentInfo, SystemConfig.LogonInfo.cPost);
                    cbVisitOffice.Enabled = false;
                    cbVisitOffice.Text = Common.GetCodeNameString(SystemConfig.BranchInfo, SystemConfig.LogonInfo.cOffice);
                }
                else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                {
                    cbVisitOffice.Enabled = false;
                    cbVisitOffice.Text = Common.GetCodeNameString(SystemConfig.BranchInfo, SystemConfig.LogonInfo.cOffice);
                }
                // CheckAuthMode is called only in edit mode, after the record's data has been put
                // on screen.
                CheckAuthMode();
            }
        }
        
        #endregion

        #region 메서드

        #region 폼 생성 메서드

        /// <summary>
        /// 로컬라이징
        /// </summary>
        public override void InitControlText()
        {
            // The base captions are set first so the assignments below can override anything the
            // base form localizes.
            base.InitControlText();

            grbBasic.Text = MultiLanguage.GetText(MultiLanUnique.DEV_DETAIL);

            //사번
            lblID.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_uidNum);

            //성명
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_displayName);

            //유니크 ID
            lblUnique.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_employeeNum);

            //회사명
            lblVisitorCompany.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_company);

            //기타
            lblVisitorInfo.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_visitor_memo);

            //전화
            lblTel.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_phone);

            //e-mail
            lblEmail.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_email);

            //주소
            lblAddress.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_residence);

            //비고
            lblEtc.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_memo);

            //등록일
            lblRegDate.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_regDate);

            //인식위치
            lblLocation.Text = MultiLanguage.GetText(MultiLanUnique.VisitorManagement_readerNum);

            //방문정보 그룹
            gbVisitInfo.Text = MultiLanguage.GetText(MultiLanUnique.InfoVisitor_Title_VisitorInfo);

            //방문 지사
            lblVisitBranch.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_mgrScope_0);

            //방문부서
            lblVisitDept.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_mgrScope_1);

            //방문대상
            lblVisitTarget.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_visitor_target);

            //방문목적
            lblVisitPerpose.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_visitor_goal);

            //엑세스그룹 이름
            lblAccessGroup.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_acsGrp);

            //방문기간
            lblVisitPeriod.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_visitor_start);

            //인증 제약조건 그룹
            grbAuthType.Text = MultiLanguage.GetText(MultiLanUnique.LB_INFOVISITOR_1);

            //사진 그룹
            grbPicture.Text = MultiLanguage.GetText(MultiLanUnique.INFOVISITOR_GB_PHOTO);

            //촬영버튼
            btnCapturePicture.Text = MultiLanguage.GetText(MultiLanUnique.InfoVisitor_UploadPicture);

            //사진 등록 버튼
            btnAddPicture.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_AddPicture);

            //사진 삭제 버튼
            btnDeletePicture.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_DeletePicture);

            //지문
            expando_finger.Text = MultiLanguage.GetText(MultiLanUnique.LB_INFOVISITOR_2);

            //보안레벨
            lblRegLevel.Text = MultiLanguage.GetText(MultiLanUnique.Badge_Name_securityLvlReg);

            //인식보안수준
            lblAuthenLevel.Text = MultiLanguage.GetText(MultiLanUnique.Badge_Name_securityLvlAuth);

            //1:N인식
            chkIdentify.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_PDIdentify);

            //등록버튼
            btnEnroll.Text = MultiLanguage.GetText(MultiLanUnique.InfoUser_Base_0);

            //지문삭제버튼
            btnDeleteFinger.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_DeletePicture);

            //카드
            expando_card.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_FM_Card);

            //카드읽기
            btnReadCard.Text = MultiLanguage.GetText(MultiLanUnique.InfoUser_Card_0);

            //카드등록
            btnAddCard.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_AddPicture);

            //카드삭제
            btnDeleteCard.Text = MultiLanguage.GetText(MultiLanUnique.InfoUsers_DeletePicture);

            //암호
            expando_pwd.Text = MultiLanguage.GetText(MultiLanUnique.LB_INFOVISITOR_3);

            //입력
            lblInputPwd.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_pinNum);

            //확인
            lblConfirmPwd.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_pwdConfirm);

            //모바일키(TLK)
            expando_mobileKey.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_MobileKeyInfo);

            //유효기간
            lblMkeyPeriod.Text = MultiLanguage.GetText(MultiLanUnique.EnrollMobileKey_Text3);

            //국가코드
            lblMobile_CoutryCode.Text = MultiLanguage.GetText(MultiLanUnique.User_Name_CountryCode);

            //임키 발급
            chkImkeyIssue.Text = MultiLanguage.GetText(MultiLanUnique.User_name_iMKeyHolder);

            //휴대폰번호
            lblMobile_PhoneNumber.Text = MultiLanguage.GetText(MultiLanUnique.MobilePhoneNumber_Text);

            //Discard버튼
            btnDiscard.Text = MultiLanguage.GetText(MultiLanUnique.EnrollMobileKeyButton);

            // btnClose and btnProcess are PictureBoxEx controls captioned through ButtonText,
            // while the ColorButton controls use Text.
            btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.InfoUsers_END);
            btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.CommandName_Ok);
            btnBlacklist.Text = MultiLanguage.GetText(MultiLanUnique.InfoVisitor_ListApply);
            btnVisitorSearch.Text = MultiLanguage.GetText(MultiLanUnique.ListBadgeInfo_Search);

            //회원등록제목
            if (m_procType == JOB.ADD)
            {
                // Add mode uses the enroll title and message, a create caption and the blue button
                // images for all three button states.
                Text = MultiLanguage.GetText(MultiLanUnique.MANAGEVISITOR_STRENROLL);
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MANAGEVISITOR_MESSAGEENROLL);
                btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.InfoVisitor_Create);
                btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
                btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
                btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            }

            //편집제목
            if (m_procType == JOB.MODIFY)
            {
                // Edit mode uses the update title and message, the edit caption and the green
                // button images.
                Text = MultiLanguage.GetText(MultiLanUnique.MANAGEVISITOR_STRUPDATE);
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MANAGEVISITOR_MESSAGEUPDATE);
                btnProcess.ButtonText = MultiLanguage.GetText(MultiLanUnique.EDIT_DEFAULTMENU);
                btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_green;
                btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_green_click;
                btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_green;
            }
        }

        /// <summary>
        /// 폰트 설정
        /// </summary>
        public override void InitFont()
        {
            // The base font is set up first and then copied onto this form and explicitly onto
            // each listed button, task pane and expando, which take the font by assignment here.
            base.InitFont();
            Font = base.Font;

            btnFinish.Font = Font;
            btnBlacklist.Font = Font;
            btnProcess.Font = Font;
            btnClose.Font = Font;
            btnAddPicture.Font = Font;
            btnDeletePicture.Font = Font;
            btnCapturePicture.Font = Font;
            btnVisitorSearch.Font = Font;

            taskPane1.Font = Font;
            expando_finger.Font = Font;
            expando_pwd.Font = Font;
            expando_card.Font = Font;

            btnEnroll.Font = Font;
            btnDeleteFinger.Font = Font;
            btnReadCard.Font = Font;
            btnAddCard.Font = Font;
            btnDeleteCard.Font = Font;
        }

        #endregion

        #region 데이터 바인딩 메서드

        /// <summary>
        /// 초기 데이터 바인딩
        /// </summary>
        private void RefreshContent()
        {
            //사무실
            if (SystemConfig.LogonInfo.auth.mgrScope == 0)
            {
                // With mgrScope 0, the office combo holds a single entry, the manager's own
                // branch, which is selected and locked.
                cbVisitOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbVisitOffice.SelectedIndex = 0;
                cbVisitOffice.Enabled = false;

                // The department combo gets the entry for code "****" at index 0 and the manager's
                // own department at index 1, which is selected.
                cbVisitPost.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName("****")));
                cbVisitPost.Items.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost)));
                cbVisitPost.SelectedIndex = 1;
            }
            //부서
            else if (SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                // With mgrScope 1, the office combo gets the "****" entry and the manager's own
                // branch, and index 1 (the own branch) is selected. Every department is then
                // listed.
                cbVisitOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName("****")));
                cbVisitOffice.Items.Add(Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice)));
                cbVisitOffice.SelectedIndex = 1;

                foreach (CodeName c in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    cbVisitPost.Items.Add(Common.GetCodeNameString(c));
                }
                // SelectedText writes the logon department's display string into the combo's edit
                // text. No SelectedIndex is assigned in this branch.
                cbVisitPost.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
            }
            //전체
            else
            {
                // Any mgrScope other than 0 or 1 lists every branch and every department. Each
                // combo's edit text is set to the manager's own branch and department strings.
                foreach (CodeName c in SystemConfig.BranchInfo.GetCodeNames())
                {
                    cbVisitOffice.Items.Add(Common.GetCodeNameString(c));
                }
                cbVisitOffice.SelectedText = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(SystemConfig.LogonInfo.cOffice));

                foreach (CodeName c in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    cbVisitPost.Items.Add(Common.GetCodeNameString(c));
                }
                cbVisitPost.SelectedText = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(SystemConfig.LogonInfo.cPost));
            }

            //접근권한그룹
            foreach (CodeName c in SystemConfig.AccessInfo.GetCodeNames())
            {
                // Access groups are listed in full whatever the manager's scope.
                cbAccessGroup.Items.Add(Common.GetCodeNameString(c));
            }

            //인식위치
            foreach (CodeName c in SystemConfig.AntiPassbackInfo.GetCodeNames())
            {
                // Area entries are built as "Code : Name" directly rather than through
                // Common.GetCodeNameString; for example, code 3 named Lobby shows as "3 : Lobby".
                cbArea.Items.Add(string.Format("{0} : {1}", c.Code, c.Name));
            }
        }
        #endregion
        #endregion
    }
}
