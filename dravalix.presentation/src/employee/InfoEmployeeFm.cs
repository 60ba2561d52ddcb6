/*
 * Creates or edits one employee record in a single form, chosen by the JOB value passed to the
 * constructor. The constructor builds the controls, adjusts the height, rounds the window corners,
 * prepares empty biometric SDK structures and subscribes to socket receive events. On Load, text
 * limits come from server configuration with fixed fallbacks, the level and period-limit combo
 * boxes are filled, RefreshContent runs, and then the form branches: ADD calls InitializeData,
 * MODIFY calls SetDataToView and CheckAuthMode. The many private fields below sit alongside the
 * controls, and OnShown finally scrolls the main panel back to the top.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using UNIONCOMM.SDK.UCBioBSP;
using System.Threading;

namespace dravalix.presentation.view.employee {
    public partial class InfoEmployeeFm : BasicStyle3Fm {
        /// <summary>
        /// Each form instance creates its own log manager, database helper and socket helper when
        /// it is constructed.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        private DBFunction m_dbFunc = new DBFunction();
        private SocketFunction m_socFunc = new SocketFunction();

        /// <summary>
        /// Set once in the constructor and read in Load; a value other than ADD or MODIFY skips
        /// both branches there, so only the shared setup runs.
        /// </summary>
        private JOB m_procType;
        private bool m_bInitRemotePwd;

        #region 사용자 데이터
        /// <summary>
        /// Public and settable from outside the form, unlike the private UID field next to it.
        /// </summary>
        public int UserID { get; set; }
        private int UID;
        private string d_name;
        private string d_unique;
        private int d_type;
        private string d_regdate;
        private int d_optdatelimit;
        private string d_datelimit;

        private string d_office;
        private string d_post;
        private string d_staff;
        private string d_accessgroup;
        private string d_authority;

        private string d_work;
        private string d_meal;
        private string d_money;

        private string d_phone;
        private string d_email;
        private string d_address;
        private int d_accesstype;
        private string d_password;
        private string d_cardnum;
        /// <summary>
        /// Fixed 10-byte buffer, while l_duressfinger and l_AuthValue below are 4 bytes each, the
        /// same as longSize.
        /// </summary>
        private byte[] d_duressfinger = new byte[10];
        private int d_identify;
        private int d_verifylevel;

        private string d_remark;
        private string d_passbackstatus;
        private string d_notice;
        private int d_isnotice;
        private string d_usermsg;

        private int d_blacklist;
        private int d_AuthValue;
        private byte[] l_duressfinger = new byte[4];
        private byte[] l_AuthValue = new byte[4];

        private string d_remotepwd;
        private int d_logonlocked;
        private int d_exceptpassback;
        private int d_Partition;

        private int d_iswidechar;
        private string d_textfir;

        private byte[] d_picture;
        private int l_picture;

        private int d_voipused;
        private int d_dooropen;
        private int d_autoanswer;
        private int d_enablemeta1;
        private int d_enablemeta2;
        private int d_ringcount1;
        private int d_ringcount2;
        private string d_loginid1;
        private string d_loginid2;
        private string d_sipaddr1;
        private string d_sipaddr2;

        private int d_Face1toN;
        /// <summary>
        /// An 80,000-byte buffer is allocated with every form instance, whatever the record holds;
        /// l_faceA is a separate int kept next to it.
        /// </summary>
        private byte[] d_faceA = new byte[80000];
        private int l_faceA;

        private int d_Iris1toN;
        /// <summary>
        /// Same fixed 80,000-byte allocation as the face buffer, with l_iris as its companion int.
        /// </summary>
        private byte[] d_iris = new byte[80000];
        private int l_iris;

        /// <summary>
        /// Starts at 1 rather than the int default of 0, and the mobile-key strings start empty
        /// rather than null.
        /// </summary>
        private int d_mobile_keytype = 1;
        private int d_imkeyissue;//모바일키발급 여부, REG_IMKEYISSUE
        private string d_mobilephone = "";
        private string d_countrycode = "";
        private string d_mobile_period = "";
        /// <summary>
        /// Fixed 16-byte array, allocated up front like the other byte buffers.
        /// </summary>
        private byte[] d_uuid = new byte[16];
        private string d_keyno = "";
        #endregion
        /// <summary>
        /// Holds 4, matching the length of the 4-byte arrays l_duressfinger and l_AuthValue.
        /// </summary>
        private int longSize = 4;

        private string m_szOriginRemotePwd;
        private bool m_ChangedFinger;
        private bool m_ChangedRFID;
        private bool m_fmLoaded;
        /// <summary>
        /// The constructor fills these SDK fields: a fresh window option, a null enrolled handle
        /// and an empty text-encoded record.
        /// </summary>
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.WINDOW_OPTION winOption;
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.HFIR hEnrolledFIR;
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.FIR_TEXTENCODE m_curFIR;
        private List<CodeName> lstUseAG;
        private string m_strOldAccessGroup;
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.ENROLL_CALLBACK_0 m_enrollCallback;
        private UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.ENROLL_INIT_INFO m_enrollInitInfo;
        private byte[] m_templateData;
        private int nCapCaputeTick;
        private FACE_DATA m_fd = new FACE_DATA();
        private IRIS_DATA m_irisd = new IRIS_DATA();

        #region Controls
        private System.ComponentModel.IContainer components;
        private ComboBoxEx cbbMeal;
        private ComboBoxEx cbbTna;
        private ComboBoxEx cbbAccGroup;
        private ComboBoxEx cbbAuthority;
        private ComboBoxEx cbbPosition;
        private ComboBoxEx cbbDept;
        private ComboBoxEx cbbBranch;
        private System.Windows.Forms.TextBox txtUnique;
        private TextBoxEx txtName;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.DateTimePicker dtRegDate;
        private System.Windows.Forms.TextBox txtNotice;
        private System.Windows.Forms.TextBox txtUserMsg;
        private System.Windows.Forms.TextBox txtEtc;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtEmail;
        private CheckBoxEx chkPartition4;
        private CheckBoxEx chkPartition3;
        private CheckBoxEx chkPartition2;
        private CheckBoxEx chkPartition1;
        private CheckBoxEx chkNotice;
        private System.Windows.Forms.DateTimePicker dtLimitEnd;
        private System.Windows.Forms.DateTimePicker dtLimitStart;
        private System.Windows.Forms.ComboBox cbbPeriodLimitType;
        private System.Windows.Forms.GroupBox grbTerminalPwd;
        private TextBoxEx txtTConfirmPwd;
        private TextBoxEx txtTInputPwd;
        private System.Windows.Forms.GroupBox grbPicture;
        private System.Windows.Forms.PictureBox picUserPicture;
        private System.Windows.Forms.Label lblUserMsg;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblRegDate;
        private System.Windows.Forms.Label lblEtc;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblTel;
        private System.Windows.Forms.Label lblMeal;
        private System.Windows.Forms.Label lblTna;
        private System.Windows.Forms.Label lblAccGroup;
        private System.Windows.Forms.Label lblAuthority;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblDept;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblUnique;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblID;
        private CheckBoxEx chkLoginLock;
        private TextBoxEx txtRConfirmPwd;
        private System.Windows.Forms.TextBox txtRInputPwd;
        private System.Windows.Forms.Label lblAcuPartition;
        private CheckBoxEx chkExceptPassback;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblAuthenLevel;
        private System.Windows.Forms.Label lblRegLevel;
        private System.Windows.Forms.Label lblTConfirmPwd;
        private System.Windows.Forms.Label lblTInputPwd;
        private System.Windows.Forms.Label lblRConfirmPwd;
        private System.Windows.Forms.Label lblRInputPwd;
        private XPExplorerBar.TaskPane taskPane1;
        private System.Windows.Forms.Label lblPeriodLimit;
        private XPExplorerBar.Expando expando_finger;
        private XPExplorerBar.Expando expando_pwd;
        private XPExplorerBar.Expando expando_face;
        private CheckBoxEx chkIdentify;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label lblPay;
        private ComboBoxEx cbbPay;
        private ComboBoxEx cbbLocation;
        private WebCamCapture webCamCapture1;
        private System.Windows.Forms.Timer timerCapCapture;
        private ColorButton btnBlackList;
        private ColorButton btnAdminRestrict;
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
        private System.Windows.Forms.Label lblBasicinfo;
        private CheckBoxEx chkFP;
        private CheckBoxEx chkFPCard;
        private CheckBoxEx chkPw;
        private CheckBoxEx chkCard;
        private CheckBoxEx chkFace;
        private CheckBoxEx chkMobileKey;
        private System.Windows.Forms.Label lblAuthCombination;
        private CheckBoxEx chkIris;
        private System.Windows.Forms.Label lblAuthType;
        private System.Windows.Forms.Panel panel1;
        private XPExplorerBar.Expando expando_mobileKey;
        private System.Windows.Forms.DateTimePicker dtpMobile_Start;
        private System.Windows.Forms.DateTimePicker dtpMobile_End;
        private System.Windows.Forms.Label label1;
        private TextBoxEx txtMobile_CountryCode;
        private TextBoxEx txtMobile_PhoneNumber;
        private System.Windows.Forms.Label lblMobile_CoutryCode;
        private System.Windows.Forms.Label lblMobile_PhoneNumber;
        private XPExplorerBar.TaskPane taskPane2;
        private XPExplorerBar.Expando expando_exinfo;
        private XPExplorerBar.Expando expando_restrict;
        private XPExplorerBar.Expando expando_remotePwd;
        private XPExplorerBar.Expando expando_etc;
        private CheckBoxEx chkFaceIndentify;
        private XPExplorerBar.Expando expando_card;
        private TextBoxEx txtCardNumber;
        private System.Windows.Forms.ListBox lsbCard;
        private ColorButton btnAddCard;
        private ColorButton btnDeleteCard;
        private ColorButton btnReadCard;
        private CheckBoxEx chkimmediatelyIssue;
        private ColorButton btnDiscard;
        private System.Windows.Forms.Label lblMkeyPeriod;
        private System.Windows.Forms.Panel pnlMain;
        private ColorButton btnEnrollFromTerminal;
        private System.Windows.Forms.GroupBox groupBox1;
        private ComboBoxEx cbbVerifyLevel;
        private ComboBoxEx cbbRegLevel;
        private ComboBoxEx cbbAuthCombination;
        private ColorButton btnReadCardFromT;
        private XPExplorerBar.Expando expando_iris;
        private ColorButton btnRegIris;
        private ColorButton btnDeleteIris;
        private CheckBoxEx chkIrisIndentify;
        #endregion

        public event UpdateDelegate onUpdate;

        /// <summary>
        /// Builds the designer controls, then fixes the height before the rounded region is cut,
        /// because the region uses the current Width and Height. It stores the job type, resets the
        /// biometric state and subscribes to socket events. Example: when the main form is 768
        /// pixels high or less, Height becomes 748; at 900 the designer height is kept.
        /// </summary>
        public InfoEmployeeFm(JOB procType) {
            InitializeComponent();

            if (Global.MainFormSize.Height <= 768) {
                Height = 748;//초기에 높이 해상도에 따라 커지는 현상 수정
            }
            m_procType = procType;

            try {
                // Cuts corners with a radius of 5 from the final size; if creating the region
                // throws, the exception is ignored and the form simply stays rectangular.
                Region = Region.FromHrgn(WinAPI.CreateRoundRectRgn(0, 0, Width, Height, 5, 5));
            } catch (Exception) {
            }

            this.winOption = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.WINDOW_OPTION();
            // A null handle, a null TextFIR and IsWideChar false together mean no fingerprint
            // template is loaded yet.
            this.hEnrolledFIR = null;

            this.m_curFIR = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.Type.FIR_TEXTENCODE();
            this.m_curFIR.TextFIR = null;
            this.m_curFIR.IsWideChar = false;

            // The handler is attached to the static SocketManager.Client, so the client keeps a
            // reference to this form for as long as the subscription lasts.
            SocketManager.Client.onSocketReceive += new System.EventHandler<dravalix.datamodel.SocketReceivedInfoEvent>(Client_onClientInfo);
        }

        #region Event Handler
        /// <summary>
        /// Order matters here: limits and list items are set first, RefreshContent runs next, and
        /// only then does the ADD or MODIFY branch touch the data. The combo boxes must already be
        /// filled before a branch can select an item in them.
        /// </summary>
        private void InfoEmployeeFm_Load(object sender, EventArgs e) {
            // A positive uidCipher becomes the ID length limit; zero or a negative value falls
            // back to 9. Example: a uidCipher of 6 allows 6 characters, and 0 allows 9.
            if (SystemConfig.ServerConfig.uidCipher > 0) {
                this.txtID.MaxLength = SystemConfig.ServerConfig.uidCipher;
            } else {
                this.txtID.MaxLength = 9;
            }
            // Same rule for the unique field, with a fallback of 20 characters.
            if (SystemConfig.ServerConfig.uniqueCipher > 0) {
                this.txtUnique.MaxLength = SystemConfig.ServerConfig.uniqueCipher;
            } else {
                this.txtUnique.MaxLength = 20;
            }
            txtName.MaxLength = 30;
            txtCardNumber.MaxLength = 24;
            txtTel.MaxLength = 255;
            txtEmail.MaxLength = 255;
            txtAddress.MaxLength = 255;
            txtEtc.MaxLength = 255;
            // The terminal password and its confirmation are both capped at 8 characters.
            txtTInputPwd.MaxLength = 8;
            txtTConfirmPwd.MaxLength = 8;

            // The date pickers take their CustomFormat from the localized text table, so the
            // displayed format depends on the active language.
            dtRegDate.CustomFormat = MultiLanguage.GetText(MultiLanUnique.SLBL_REGISTER_DATE);
            dtLimitStart.CustomFormat = MultiLanguage.GetText(MultiLanUnique.SLBL_PERIOD_LIMIT);
            dtLimitEnd.CustomFormat = MultiLanguage.GetText(MultiLanUnique.SLBL_PERIOD_LIMIT);

            // The admin-restrict button starts disabled, and the four VoIP login and SIP strings
            // start empty instead of null.
            btnAdminRestrict.Enabled = false;
            d_loginid1 = "";
            d_loginid2 = "";
            d_sipaddr1 = "";
            d_sipaddr2 = "";

            // Each item's numeric prefix equals its index, from 0 to 9, so SelectedIndex equals
            // the verify level. Example: "5:Normal" sits at index 5.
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

            // This list starts at 1, so each index is one less than the level. Example: "5:Normal"
            // sits at index 4 here but at index 5 in cbbVerifyLevel.
            cbbRegLevel.Items.Add("1:Lowest");
            cbbRegLevel.Items.Add("2:Lower");
            cbbRegLevel.Items.Add("3:Low");
            cbbRegLevel.Items.Add("4:Below Normal");
            cbbRegLevel.Items.Add("5:Normal");
            cbbRegLevel.Items.Add("6:Above Normal");
            cbbRegLevel.Items.Add("7:High");
            cbbRegLevel.Items.Add("8:Higher");
            cbbRegLevel.Items.Add("9:Highest");

            // Three localized entries in a fixed order: none at index 0, in/out at 1, valid at 2.
            cbbPeriodLimitType.Items.Add(MultiLanguage.GetText(MultiLanUnique.SLBL_PERIOD_LMT_TYPE_NONE));
            cbbPeriodLimitType.Items.Add(MultiLanguage.GetText(MultiLanUnique.SLBL_PERIOD_LMT_TYPE_INOUT));
            cbbPeriodLimitType.Items.Add(MultiLanguage.GetText(MultiLanUnique.SLBL_PERIOD_LMT_TYPE_VALID));

            // Runs for both ADD and MODIFY, before either branch.
            RefreshContent();

            // 등록일 경우 
            if (m_procType == JOB.ADD) {
                // New records never show the blacklist button, and users without the Emp_regAdmin
                // right cannot change the authority selection.
                btnBlackList.Visible = false;
                InitializeData();
                if (!SystemConfig.LogonInfo.auth.Emp_regAdmin) {
                    cbbAuthority.Enabled = false;
                }
            }
            // 수정일 경우
            else if (m_procType == JOB.MODIFY) {
                // The ID cannot be edited when modifying an existing record.
                txtID.Enabled = false;
                // Visibility and enablement come from separate settings, so the button can be
                // visible but disabled when the server enables blacklists and the user lacks
                // Blacklist_change.
                if (SystemConfig.ServerConfig.Gerneral.blacklist == 1) {
                    btnBlackList.Visible = true;
                } else {
                    btnBlackList.Visible = false;
                }
                if (SystemConfig.LogonInfo.auth.Blacklist_change) {
                    btnBlackList.Enabled = true;
                } else {
                    btnBlackList.Enabled = false;
                }
                // Runs before the authority lock and CheckAuthMode, so the chkFPCard and
                // cbbAuthCombination checks below read the control state those calls leave behind.
                SetDataToView();

                if (!SystemConfig.LogonInfo.auth.Emp_regAdmin) {
                    cbbAuthority.Enabled = false;
                }
                CheckAuthMode();

                //카드 필수 인식일 경우 카드 조합 사용불가로 설정
                if (this.chkFPCard.Checked) {
                    // Only index 0 of the combination list disables the combo box; any other
                    // selection leaves it enabled even when chkFPCard is checked.
                    if (cbbAuthCombination.SelectedIndex == 0) {
                        cbbAuthCombination.Enabled = false;
                    }
                }
            }
        }

  
        /// <summary>
        /// Calls the base first so any Shown handlers run, then forces the scroll position after
        /// the layout has settled.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            // Resets the main panel to the top, so the form always opens on its first section
            // whatever scroll position layout left behind.
            this.pnlMain.VerticalScroll.Value = 0;
        }
        #endregion
    }
}
