/*
 * Lists employees or visitors in a checkbox grid, filtered by a category code, a name and their
 * auth types. The operator can delete rows, save them as CSV, pass them to USB-export or
 * terminal-send dialogs, or read a terminal's user list and compare it with memory. cbbTarget
 * drives the layout: its handler rebuilds the headers, cbbDetail and cbbName, and each cbbDetail
 * change refills cbbCode. Memory searches run through GetTargetUsers or GetTargetVisitors into
 * AddUserList. A terminal read is a packet exchange: GetTerminalUser asks for a count,
 * Client_onSocketReceive routes replies to GetUserCount and GetUserInfo, and timer_event fakes a
 * failed reply on timeout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using dravalix.common;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;

using DefColType = dravalix.socket.client.UDBClient.DefColType;

namespace dravalix.presentation.view.menu
{
    /// <summary>
    /// The paging fields m_upcount, m_upbase and m_TerminalID are shared by the terminal-read
    /// handlers and the timer tick. Rows, export and delete all address grid cells by fixed index,
    /// so the header order, the SubItems order in AddUserList and the TNU and TNV values have to
    /// change together.
    /// </summary>
    public class SearchUserDataFm : BasicStyle3Fm
    {
        #region Member Enums

        //Enums of ListView Column Indexes.
        enum TNU
        {
            /// <summary>
            /// Positions must follow the SubItems.Add order in AddUserList and the header order in
            /// cbbTarget_SelectedIndexChanged, with 0 as the checkbox column. Members from AUTH_FP
            /// (16) up exist only when authdata is 1; otherwise the status text sits at index 16,
            /// not at STATUS.
            /// </summary>
            CHECK = 0,
            USERID = 1,
            NAME = 2,
            UNIQUEID = 3,
            BRANCH = 4,
            DEPARTMENT = 5,
            TITLE = 6,
            AUTHORITY = 7,
            ACCESSGROUP = 8,
            /// <summary>
            /// Work-type cell. When the employee record or the code is missing, AddUserList shows
            /// "**** :" followed by the no-info text instead of a code name.
            /// </summary>
            CODE_TA = 9,
            CODE_MEAL = 10,
            CODE_PAYROLL = 11,
            EXCEPTPASSBACK = 12,
            /// <summary>
            /// Filled with User.RemotePW, while AUTH_PWD (18) gets User.Password.
            /// </summary>
            LOGON_PWD = 13,
            /// <summary>
            /// Shows Y/N on screen; SaveTextFile replaces it with the picture as Base64 in the
            /// exported copy of the row.
            /// </summary>
            PICTURE = 14,
            /// <summary>
            /// Text produced by DataManager.GetAuthTypeFromAuthValue from User.AuthValue. It is the
            /// last user cell that is present whatever authdata is set to.
            /// </summary>
            AUTH_TYPE = 15,
            AUTH_FP = 16,
            FP_IDENTIFY = 17,
            AUTH_PWD = 18,
            AUTH_CARD = 19,
            /// <summary>
            /// Shows a Y/N face flag on screen and holds Base64 face data in the CSV; FACE_IDENTIFY
            /// holds the face-identify label.
            /// </summary>
            AUTH_FACE = 20,
            FACE_IDENTIFY = 21,
            /// <summary>
            /// Gets MobilePhone from GetUserMobileKey in AddUserList, or an empty string when no
            /// mobile key record exists, so the later cells keep their positions.
            /// </summary>
            MOBILENUMBER = 22,
            /// <summary>
            /// Y/N iris flag from User.IrisCount on screen. SaveTextFile replaces it with the
            /// stored iris blob as Base64 in the exported copy.
            /// </summary>
            AUTH_IRIS = 23,
            IRIS_IDENTIFY = 24,
            STATUS = 25,
        };
        //Enums of ListView Column Indexes.
        enum TNV
        {
            /// <summary>
            /// Visitor rows follow the visitor branch of AddUserList. There is no STATUS member:
            /// the status is at 18 when authdata is 1, otherwise at 13.
            /// </summary>
            CHECK = 0,
            USERID = 1,
            NAME = 2,
            SOCIALID = 3,
            ACCESSGROUP = 4,
            VISITOR_COMPANY = 5,
            VISITOR_INFO = 6,
            VISIT_BRANCH = 7,
            VISIT_DEPARTMENT = 8,
            VISIT_PERSON = 9,
            VISIT_PURPOSE = 10,
            /// <summary>
            /// PICTURE (11) and AUTH_FP (13) are the visitor columns SaveTextFile replaces with
            /// stored data.
            /// </summary>
            PICTURE = 11,
            /// <summary>
            /// With authdata 0 this is the last visitor data cell, and the status text follows at
            /// 13.
            /// </summary>
            AUTH_TYPE = 12,
            AUTH_FP = 13,
            FP_IDENTIFY = 14,
            AUTH_PWD = 15,
            AUTH_CARD = 16,
            /// <summary>
            /// SaveTextFile tests record length against MOBILENUMBER + 1 (18). A visitor row with
            /// auth columns has 19 cells (0 to 18, status last), so only such rows pass the test.
            /// </summary>
            MOBILENUMBER = 17,
        }


        /// <summary>
        /// clss names the kind of record (user or visitor) and type the operation, both taken from
        /// the JOB values.
        /// </summary>
        public delegate void UpdateDelegate(datamodel.JOB clss, datamodel.JOB type, int uid);
        /// <summary>
        /// Invoked only after a database delete succeeds, with (JOB.JOB_USER or JOB.JOB_VISITOR,
        /// JOB.DELETE, uid).
        /// </summary>
        public event UpdateDelegate onUpdate;

        #endregion Member Enums

        #region Member Variants

        //Common Classes
        LogManager log = new LogManager(LogType.Manager);
        
        /// <summary>
        /// Scratch buffers shared by every record in SaveTextFile. The array length is the capacity
        /// passed to dbRecordRead, and each buffer is cleared before a read so a shorter result
        /// never carries bytes from the previous user.
        /// </summary>
        byte[] len = new byte[4];

        /// <summary>
        /// Each d_ buffer is paired with an l_ buffer. dbRecordRead fills the d_ buffer with the
        /// column value and the l_ buffer with its length as a 4-byte int, which
        /// BitConverter.ToInt32 reads back.
        /// </summary>
        byte[] d_picture = new byte[30000];
        byte[] l_picture = new byte[4];

        /// <summary>
        /// Bound to c.L_isWideChar in SaveTextFile. Its returned length goes to the len field
        /// rather than l_iswidechar.
        /// </summary>
        byte[] d_iswidechar = new byte[4];
        byte[] l_iswidechar = new byte[4];

        /// <summary>
        /// Fingerprint text capacity. GetString uses only the first l_textfir bytes, so the zeroed
        /// remainder never reaches the export.
        /// </summary>
        byte[] d_textfir = new byte[20001];
        byte[] l_textfir = new byte[4];

        /// <summary>
        /// Face and iris share the 80000-byte capacity. Convert.ToBase64String is given the
        /// returned length, so only the filled part is encoded.
        /// </summary>
        byte[] d_faceA = new byte[80000];
        byte[] l_faceA = new byte[4];

        byte[] d_iris = new byte[80000];
        byte[] l_iris = new byte[4];

        /// <summary>
        /// Header captions in column order, without the checkbox column. It is refilled on every
        /// target change, and caption i is inserted at grid column i + 1.
        /// </summary>
        private ArrayList m_strColArray = null;//리스트 뷰 헤더 ArrayList.
        /// <summary>
        /// Total user count reported by the terminal, taken from Param2 of the count reply in
        /// GetUserCount.
        /// </summary>
        private int m_upcount = 0;//총 명령수.
        /// <summary>
        /// Both counters are reset by GetTerminalUser. GetUserInfo moves m_upbase to Param1 +
        /// Param2 after each page, and paging stops once it reaches m_upcount.
        /// </summary>
        private int m_upbase = 0;//진행된 명령수.
        /// <summary>
        /// Parsed from the leading code of cbbCode when a terminal read starts. Every follow-up
        /// request and the timeout packet reuse it.
        /// </summary>
        private int m_TerminalID = 0;//단말ID.
        /// <summary>
        /// Serialises Client_onSocketReceive, which both socket callbacks and timer_event_Tick can
        /// enter.
        /// </summary>
        private readonly object _syncReceivedLock = new object();

        #endregion Member Variants

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbbTarget;
        private dravalix.controls.ComboBoxEx cbbDetail;
        /// <summary>
        /// Sorted is set in InitializeComponent, so entries appear in text order rather than in the
        /// order they were added.
        /// </summary>
        private dravalix.controls.ComboBoxEx cbbCode;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Label lblCode;
        /// <summary>
        /// CheckBoxes is on. CheckedItems and CheckedIndices decide which rows delete, CSV export,
        /// USB export and terminal send act on.
        /// </summary>
        private dravalix.controls.ListViewEx lsvData;
        private System.Windows.Forms.Label lblStatus;
        private dravalix.controls.ColorButton btnDelete;
        private dravalix.controls.ColorButton btnExportToUSB;
        private dravalix.controls.ColorButton btnSaveFile;
        private dravalix.controls.ColorButton btnSearch;
        private dravalix.controls.ColorButton btnSendTerminal;
        private dravalix.controls.ColorButton btnClose;
        private System.Windows.Forms.GroupBox grbAuthType;
        private System.Windows.Forms.CheckBox chkMobileKey;
        private System.Windows.Forms.CheckBox chkCard;
        private System.Windows.Forms.CheckBox chkFpCard;
        private System.Windows.Forms.CheckBox chkFace;
        private System.Windows.Forms.CheckBox chkPW;
        private System.Windows.Forms.CheckBox chkFP;
        private System.Windows.Forms.Label lblCombination;
        private System.Windows.Forms.ComboBox cbAndor;
        private System.Windows.Forms.CheckBox chkAllSearch;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Not a DropDownList, so typed text also acts as a name filter in AddUserList alongside
        /// the listed names.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbName;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Interval is 20000 ms. It is started after each request to the terminal and stopped by
        /// any SEND_USER3 reply or by its own tick.
        /// </summary>
        private System.Windows.Forms.Timer timer_event;
        private System.Windows.Forms.CheckBox chkIncludeAuthData;
        private System.Windows.Forms.CheckBox chkIris;

        #endregion Controls

        #region Initialize

        public SearchUserDataFm()
        {
            // Creates the controls and wires the handlers that the Load sequence below triggers.
            InitializeComponent();
            // Starts at 90% of the main form; for example, 1280x1024 gives 1152x921, since the
            // cast truncates 921.6.
            this.Size = new System.Drawing.Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));

            // Receives every message the shared client gets, not only replies to this screen, and
            // Client_onSocketReceive filters by command. Unsubscribed in
            // SearchUserDataFm_FormClosing.
            dravalix.socket.SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        /// <summary>
        /// The order of steps matters, because each assignment raises a handler that reads state
        /// set by earlier steps.
        /// </summary>
        private void SearchDataFm_Load(object sender, EventArgs e)
        {
            // Runs while cbbTarget has no selection, so it adds nothing. The lists are filled by
            // the SelectedIndexChanged raised by the next line.
            InitializeCbDetail();
            // Raises cbbTarget_SelectedIndexChanged, which builds the columns, cbbDetail and
            // cbbName for users.
            cbbTarget.SelectedIndex = 0;

            // Filled after the target is selected. The first cbbName list is therefore built while
            // cbAndor has no selection and chkAllSearch is still unticked, with every auth box
            // unchecked.
            cbAndor.Items.Add("OR");
            cbAndor.Items.Add("AND");
            cbAndor.SelectedIndex = 0;
            // Raises chkAllSearch_CheckedChanged, which clears and disables the auth checkboxes
            // until the box is unticked.
            chkAllSearch.Checked = true;
            
            // Setting Checked raises chkIncludeAuthData_CheckedChanged, which writes the same
            // value back to the shared config.
            chkIncludeAuthData.Checked = SystemConfig.ServerConfig.Gerneral.authdata == 1 ? true : false;
        }

        /// <summary>
        /// Sets every caption through MultiLanguage. Several handlers later compare control text
        /// with fresh MultiLanguage lookups of the same keys, so a caption changed here must keep
        /// the same key.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.FORM_UserDataSearch);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MSG_CommSearch);

            lblTarget.Text = MultiLanguage.GetText(MultiLanUnique.lblSearchValue);
            lblDetail.Text = MultiLanguage.GetText(MultiLanUnique.lblSearchDetail);
            lblCode.Text = MultiLanguage.GetText(MultiLanUnique.LBL_Code);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.LBL_Name);

            // Index 0 is users and index 1 is visitors, and every switch on
            // cbbTarget.SelectedIndex depends on this order.
            cbbTarget.Items.Clear();
            // Clearing and refilling cbbTarget removes any current selection, so SelectedIndex has
            // to be set again afterwards for the grid to be rebuilt.
            cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.CHK_User)); //Converter

            cbbTarget.Items.Add(MultiLanguage.GetText(MultiLanUnique.RDO_Visitor)); //Converter

            lblCombination.Text = MultiLanguage.GetText(MultiLanUnique.LBL_Combination);
            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.lblStatus);

            chkAllSearch.Text = MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition);
            chkFP.Text = MultiLanguage.GetText(MultiLanUnique.CHK_Finger);
            chkFpCard.Text = MultiLanguage.GetText(MultiLanUnique.CHK_FPCard);
            chkPW.Text = MultiLanguage.GetText(MultiLanUnique.CHK_PWD);
            chkCard.Text = MultiLanguage.GetText(MultiLanUnique.CHK_Card);
            chkFace.Text = MultiLanguage.GetText(MultiLanUnique.CHK_Face);
            chkIris.Text = MultiLanguage.GetText(MultiLanUnique.CHK_Iris);
            chkMobileKey.Text = MultiLanguage.GetText(MultiLanUnique.CHK_MobileKey);

            btnSearch.Text = MultiLanguage.GetText(MultiLanUnique.BTN_Search);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.BTN_Delete);
            btnSaveFile.Text = MultiLanguage.GetText(MultiLanUnique.BTN_SaveFile);
            btnSendTerminal.Text = MultiLanguage.GetText(MultiLanUnique.BTN_SendTerminal);
            btnExportToUSB.Text = MultiLanguage.GetText(MultiLanUnique.BTN_ExportToUSB);
            btnClose.Text = MultiLanguage.GetText(MultiLanUnique.BTN_Close);
            chkIncludeAuthData.Text = MultiLanguage.GetText(MultiLanUnique.CHK_YesAuthenticationdata);
        }

        public override void InitFont()
        {
            base.InitFont();
            // Copies the base form's font onto this form, so child controls that inherit the form
            // font pick it up.
            this.Font = base.Font;
        }

        /// <summary>
        /// Entries depend on the operator's permissions, so an entry's index shifts with which
        /// earlier entries are present. InitializeCbCode and btnSearch_Click match entries by text,
        /// while GetTargetUsers and MakeSearchCondition_User map the index back to its entry
        /// through GetDetailCode.
        /// </summary>
        private void InitializeCbDetail()
        {
            // Cleared on each call, so the list always reflects the current target and the
            // operator's current permissions.
            cbbDetail.Items.Clear();

            if (cbbTarget.SelectedIndex == 0)
            {   // User
                // The no-condition entry is always first, at index 0, for both targets.
                // InitializeCbCode disables cbbCode when it is selected.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_CompanyInformation));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_DepartmentInformation));
                // Example: with AccessMgr and MealMgr but not TNAMgr, the entries are none,
                // company, department, access, authority and meal, so the meal entry sits at index
                // 5 instead of 6.
                if (SystemConfig.LogonInfo.auth.AccessMgr == true)
                {
                    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_AccesssInformation));
                }
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_Authority));
                // TNAMgr adds both the work-type and work-money entries, with the meal entry
                // between them.
                if (SystemConfig.LogonInfo.auth.TNAMgr == true)
                {
                    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_Worktype));
                }
                if (SystemConfig.LogonInfo.auth.MealMgr == true)
                {
                    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_Mealtype));
                }
                if (SystemConfig.LogonInfo.auth.TNAMgr == true)
                {
                    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_WorkMoney));
                }
                // Terminal entry, added last when present. btnSearch_Click recognises it by text
                // and starts a terminal read instead of a memory search.
                if (SystemConfig.LogonInfo.auth.TerminalMgr == true)
                {
                    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.LBL_TerminalInfo2));
                }
            }
            else if (cbbTarget.SelectedIndex == 1)
            { // Visitor
                // Visitor entries 0 to 2 are always present and access is only appended. Because
                // of this, visitor indexes never shift, and MakeSearchCondition_Visitor and
                // GetTargetVisitors use the raw index.
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_VisitOffice));
                cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.TVI_VisitDepart));
                if (SystemConfig.LogonInfo.auth.AccessMgr == true)
                {
                    cbbDetail.Items.Add(MultiLanguage.GetText(MultiLanUnique.MNU_AccesssInformation));
                }
            }

            // Selecting index 0 raises cbbDetail_SelectedIndexChanged, which refills cbbCode.
            if (cbbDetail.Items.Count > 0)
            {
                cbbDetail.SelectedIndex = 0;
            }
        }

        #endregion Initialize

        #region Event Handlers Group Data

        /// <summary>
        /// Rebuilds the grid for the chosen target. The header order here must stay in step with
        /// AddUserList and with TNU and TNV.
        /// </summary>
        private void cbbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            lsvData.Items.Clear();
            // Old rows are cleared along with the columns because the two targets use different
            // layouts.
            lsvData.Columns.Clear();

            // Created on first use and reused after that, cleared each time before the headers are
            // added.
            if (m_strColArray == null)
            {
                m_strColArray = new ArrayList();
            }
            m_strColArray.Clear();
            // ID and name are the first two headers for both targets, which is why TNU and TNV
            // both start with USERID 1 and NAME 2.
            m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SearchUserID)); //Converter
            m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_Name)); //Converter
            switch (cbbTarget.SelectedIndex)
            {
                case 0:

                    // User-only headers, from column 3 (TNU.UNIQUEID) through 15 (TNU.AUTH_TYPE).
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SearchSocialID)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_CompanyInformation)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_DepartmentInformation)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SearchTitle)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_Authority)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.MNU_AccesssInformation)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_Worktype)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_Mealtype)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_WorkMoney)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.ExceptPassback)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.CID_CommuPW)); //Converter

                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HasPicture)); //Converter

                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_AuthType)); //Converter
                    // The header set follows authdata as it stands now. Ticking chkIncludeAuthData
                    // later changes what AddUserList adds, but the columns are not rebuilt until
                    // the target changes.
                    if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
                    {
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HasFP)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.FingerIdentifyValues)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.CHK_Password)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_CardNum)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HasFaceData)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.CHK_FaceIdentifyValues)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_MobilePhone)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HasIrisData)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.CHK_IrisIdentifyValues)); //Converter
                    }
                    break;
                case 1:
                    // Visitor-only headers, at columns 3 to 12 (TNV.SOCIALID through
                    // TNV.AUTH_TYPE).
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_SocialID)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.MNU_AccesssInformation)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_Company)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_Info)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_VisitOffice)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.TVI_VisitDepart)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_Target)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_Goal)); //Converter
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HasPicture)); //Converter

                    // Visitors get five optional auth headers and users get nine, so the status
                    // column lands at 18 for visitors and at 25 for users.
                    m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_AuthType)); //Converter
                    if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
                    {
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_HasFP)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.FingerIdentifyValues)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.CHK_Password)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_CardNum)); //Converter
                        m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.LBL_MobilePhone)); //Converter
                    }
                    break;
            }

            // Appended after any auth headers for both targets, matching the final
            // SubItems.Add(status) in AddUserList.
            m_strColArray.Add(MultiLanguage.GetText(MultiLanUnique.columnStatus)); //Converter

            // Insert a check box column at the first position
            lsvData.Columns.Insert(0, MultiLanguage.GetText(MultiLanUnique.columnSel), 30, HorizontalAlignment.Center);

            // Header i lands at column i + 1 after the checkbox column, which SaveTextFile skips
            // with startColIdx 1.
            for (int i = 0; i < m_strColArray.Count; i++)
            {
                lsvData.Columns.Insert(i + 1, (string)m_strColArray[i], 100, HorizontalAlignment.Center);
            }
            // These selections run before InitializeCbDetail below, so they act on the detail and
            // code lists of the previous target until those lists are rebuilt.
            if (cbbDetail.Items.Count > 0)
            {
                cbbDetail.SelectedIndex = 0;
            }
            if (cbbCode.Items.Count > 0)
            {
                cbbCode.SelectedIndex = 0;
            }

            switch (cbbTarget.SelectedIndex)
            {
                case 0:
                    // Rebuilds cbbDetail for the new target and selects index 0. Through
                    // cbbDetail_SelectedIndexChanged this also refills cbbCode.
                    InitializeCbDetail();

                    // Send and USB export are enabled only for operators with EmployeeMgr; the
                    // visitor branch disables them.
                    if (SystemConfig.LogonInfo.auth.EmployeeMgr)
                    {
                        btnSendTerminal.Enabled = true;
                        btnExportToUSB.Enabled = true;
                    }

                    // The name list is rebuilt per target, so the names offered always belong to
                    // the kind of record being shown.
                    cbbName.Items.Clear();
                    cbbName.Items.Add(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition));
                    // Filled from detail index 0 with the auth filter current at this moment. The
                    // names only feed the text filter in AddUserList.
                    foreach (User data in GetTargetUsers(cbbDetail.SelectedIndex))
                    {
                        cbbName.Items.Add(data.Name);
                    }
                    // Index 0 is the no-condition entry, which AddUserList treats as no name
                    // filter.
                    cbbName.SelectedIndex = 0;
                    break;
                case 1:
                    InitializeCbDetail();

                    btnSendTerminal.Enabled = false;
                    btnExportToUSB.Enabled = false;

                    cbbName.Items.Clear();
                    cbbName.Items.Add(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition));
                    // Visitor names come from GetTargetVisitors with detail index 0, which keeps
                    // only GUEST users.
                    foreach (User data in GetTargetVisitors(cbbDetail.SelectedIndex))
                    {
                        cbbName.Items.Add(data.Name);
                    }
                    cbbName.SelectedIndex = 0;
                    break;
                case 2:
                    cbbCode.Enabled = false;
                    btnExportToUSB.Enabled = false;
                    break;
            }
        }
        #endregion Event Handlers Group Data

        #region Event Handlers Group View Control
        /// <summary>
        /// Each detail change rebuilds cbbCode and selects its first entry, so the previous code
        /// choice is dropped.
        /// </summary>
        private void cbbDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitializeCbCode();
        }

        #endregion Event Handlers Group View Control

        #region Event Handlers Group Control

        /// <summary>
        /// Fills cbbCode with the codes of the category named in cbbDetail, matched by its
        /// localized text. The no-condition entry leaves cbbCode empty and disabled.
        /// </summary>
        private void InitializeCbCode()
        {
            // Enabled is reset first, so the no-condition branch is the only path that leaves
            // cbbCode disabled.
            cbbCode.Enabled = true;
            cbbCode.Items.Clear();

            // Categories are told apart by comparing cbbDetail.Text with fresh lookups, so two
            // categories with the same localized text would always take the first matching branch.
            if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition))
            {
                cbbCode.Enabled = false;
                return;
            }

            string temp;
            // Each branch lists every code of one table as "code : name" text. The later searches
            // cut the code back out with Common.GetCodeSize.
            if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TVI_CompanyInformation))
            { //Converter
                // Items are "code : name" strings, and readers later cut the leading code back out
                // of the text.
                foreach (CodeName codeName in SystemConfig.BranchInfo.GetCodeNames())
                {
                    temp = Common.GetCodeNameString(codeName);
                    cbbCode.Items.Add(temp);
                }
            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TVI_DepartmentInformation))
            { //Converter
                foreach (CodeName codeName in SystemConfig.DepartmentInfo.GetCodeNames())
                {
                    temp = Common.GetCodeNameString(codeName);
                    cbbCode.Items.Add(temp);
                }
            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.MNU_AccesssInformation))
            { //Converter
                foreach (CodeName codeName in SystemConfig.AccessInfo.GetCodeNames())
                {
                    temp = Common.GetCodeNameString(codeName);
                    cbbCode.Items.Add(temp);
                }
            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TVI_Authority))
            { //Converter
                foreach (CodeName codeName in SystemConfig.AuthorityInfo.GetCodeNames())
                {
                    temp = Common.GetCodeNameString(codeName);
                    cbbCode.Items.Add(temp);
                }
            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TVI_Worktype))
            { //Converter
                foreach (CodeName codeName in SystemConfig.WorkTypeInfo.GetCodeNames())
                {
                    temp = Common.GetCodeNameString(codeName);
                    cbbCode.Items.Add(temp);
                }
            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TVI_Mealtype))
            { //Converter
                // Meal types come from GetMealTypes rather than GetCodeNames, but they go through
                // the same GetCodeNameString formatting.
                foreach (MealType mealType in SystemConfig.MealTypeInfo.GetMealTypes())
                {
                    temp = Common.GetCodeNameString(mealType);
                    cbbCode.Items.Add(temp);
                }
            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.TVI_WorkMoney))
            { //Converter
                foreach (CodeName codeName in SystemConfig.WorkMoneyInfo.GetCodeNames())
                {
                    temp = Common.GetCodeNameString(codeName);
                    cbbCode.Items.Add(temp);
                }

            }
            else if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_TerminalInfo2))
            { //Converter
                // The terminal entry builds its own "ID : name" text instead of using
                // GetCodeNameString. GetTerminalUser later reads the ID back with Common.GetCode.
                foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
                {
                    // IDs are zero-padded to tidCipher so the Sorted combo orders them
                    // numerically; for example, with tidCipher 4, terminal 7 shows as "0007 :
                    // name" ahead of "0012 : name".
                    temp = string.Format("{0} : {1}", terminal.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), terminal.Name);
                    cbbCode.Items.Add(temp);
                }
            }

            // Selecting index 0 makes a code available at once. An empty table leaves cbbCode
            // enabled but without a selection.
            if (cbbCode.Items.Count > 0)
            {
                cbbCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Appends SQL conditions for the user join to strQuery. The detail index is mapped through
        /// GetDetailCode so shifted entries still pick their column. Branch filtering is applied
        /// only for SYSTEM-scope operators. When all-search is unticked, the auth condition built
        /// from the checkboxes is appended as well.
        /// </summary>
        private void MakeSearchCondition_User(ref string strQuery)
        {
            string column = null;
            // Codes 0 (no condition) and 8 (terminal) leave column null, so AppendCodeCondition
            // adds nothing for them.
            switch (GetDetailCode(cbbDetail.SelectedIndex))
            {
                case 1:
                    if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.SYSTEM)
                        column = "b.C_Office";
                    break;
                case 2: column = "b.C_Post"; break;
                // The prefix a refers to tUser and b to tEmploye or tVisitor, matching the table
                // lists used with these conditions.
                case 3: column = "a.C_AccessGroup"; break;
                case 4: column = "b.C_Authority"; break;
                case 5: column = "b.C_Work"; break;
                case 6: column = "b.C_Meal"; break;
                case 7: column = "b.C_Money"; break;
            }
            AppendCodeCondition(ref strQuery, column);

            if (!chkAllSearch.Checked)
            {
                USER_PROPERTY auth = new USER_PROPERTY();
                USER_PROPERTY_EX auth_ex = new USER_PROPERTY_EX();

                auth.finger = chkFP.Checked;
                auth.fpcard = chkFpCard.Checked;
                auth.password = chkPW.Checked;
                auth.card = chkCard.Checked;
                // Index 1 is AND and index 0 is OR, in the order Load adds them. AND sets bit 5
                // (32) in GetAuthValue.
                if (cbAndor.SelectedIndex == 1)
                {
                    auth.operation = true;
                }
                else if (cbAndor.SelectedIndex == 0)
                {
                    auth.operation = false;
                }

                auth_ex.face = chkFace.Checked;
                auth_ex.iris = chkIris.Checked;
                auth_ex.mobilekey = chkMobileKey.Checked;

                AppendAuthCondition(ref strQuery, GetAuthValue(auth, auth_ex));
            }
        }

        /// <summary>
        /// Appends visitor conditions. The raw detail index is used, because visitor entries never
        /// shift position. auth_ex is passed with none of its fields assigned, so face, iris and
        /// mobile key are not taken from the checkboxes here.
        /// </summary>
        private void MakeSearchCondition_Visitor(ref string strQuery)
        {
            string column = null;
            switch (cbbDetail.SelectedIndex)
            {
                case 1:
                    if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.SYSTEM)
                        column = "b.C_Office";
                    break;
                case 2: column = "b.C_Post"; break;
                case 3: column = "a.C_AccessGroup"; break;
            }
            AppendCodeCondition(ref strQuery, column);

            if (!chkAllSearch.Checked)
            {
                USER_PROPERTY auth = new USER_PROPERTY();
                USER_PROPERTY_EX auth_ex = new USER_PROPERTY_EX();

                auth.finger = chkFP.Checked;
                auth.fpcard = chkFpCard.Checked;
                auth.password = chkPW.Checked;
                auth.card = chkCard.Checked;
                if (cbAndor.SelectedIndex == 1)
                {
                    auth.operation = true;
                }
                else if (cbAndor.SelectedIndex == 0)
                {
                    auth.operation = false;
                }

                AppendAuthCondition(ref strQuery, GetAuthValue(auth, auth_ex));
            }
        }

        /// <summary>
        /// Adds "column = 'code'", opening with "where" when strQuery is empty and "and" otherwise.
        /// A null column adds nothing.
        /// </summary>
        private void AppendCodeCondition(ref string strQuery, string column)
        {
            if (column == null)
                return;

            strQuery += (strQuery == "") ? " where" : " and";
            string codeString = cbbCode.Text;
            // Remove keeps the first GetCodeSize characters. For example, if GetCodeSize returns 4
            // for "0012 : Sales", the value is "0012", and the condition becomes " and b.C_Post =
            // '0012'".
            string strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
            // Single quotes are doubled, so a quote inside the code stays part of the SQL string
            // literal.
            strQuery += string.Format(" {0} = '{1}'", column, strVal.Replace("'", "''"));
        }

        /// <summary>
        /// Matches authValue whether bits 6 (64) and 7 (128) of the low byte are set or clear, by
        /// listing all four combinations. Example: 41 gives 41, 169, 105 and 233.
        /// </summary>
        private void AppendAuthCondition(ref string strQuery, int authValue)
        {
            strQuery += (strQuery == "") ? " where" : " and";
            strQuery += string.Format(" (a.L_AuthValue = {0} or a.L_AuthValue = {1} or a.L_AuthValue = {2} or a.L_AuthValue = {3})",
                authValue, authValue + 128, authValue + 64, authValue + 128 + 64);
        }

        #endregion Event Handlers Group Control

        #region Event Handlers Group Button

        /// <summary>
        /// Checks the permission for the chosen target first. Any exception from the search is only
        /// logged, so the grid keeps whatever rows were added before it.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The permission depends on the target: EmployeeMgr for users, VisitorMgr for
            // visitors. A refusal shows a message and searches nothing.
            if (cbbTarget.SelectedIndex == 0)
            { // User
                if (!SystemConfig.LogonInfo.auth.EmployeeMgr)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_Msg_Permission), MultiLanguage.GetText(MultiLanUnique.LBL_UserMgr));
                    return;
                }
            }
            else
            {
                if (!SystemConfig.LogonInfo.auth.VisitorMgr)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_Msg_Permission), MultiLanguage.GetText(MultiLanUnique.TVI_VisitMgr));
                    return;
                }
            }

            try
            {
                // The terminal entry reads the list from a terminal instead of from memory.
                if (cbbDetail.Text == MultiLanguage.GetText(MultiLanUnique.LBL_TerminalInfo2))
                {
                    GetTerminalUser();
                }
                else
                {
                    SearchFromMemory();
                }
            }
            catch (Exception t)
            {
                // Only the message is logged. The wait dialog opened by SearchFromMemory or
                // GetTerminalUser is not closed on this path.
                log.Error(t.Message);
            }
        }

        /// <summary>
        /// Maps a cbbDetail index to its position in the full user list (0 no condition through 8
        /// terminal) by matching the entry's text. Example: without AccessMgr, index 3 holds the
        /// authority text, which is position 4 in texts, so 4 is returned. An out-of-range index or
        /// an unmatched text comes back unchanged.
        /// </summary>
        private int GetDetailCode(int detail)
        {
            // Covers -1, the value while nothing is selected, and indexes past the end.
            if (detail < 0 || detail >= cbbDetail.Items.Count)
                return detail;
            string[] texts = {
                MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCondition),
                MultiLanguage.GetText(MultiLanUnique.TVI_CompanyInformation),
                MultiLanguage.GetText(MultiLanUnique.TVI_DepartmentInformation),
                MultiLanguage.GetText(MultiLanUnique.MNU_AccesssInformation),
                MultiLanguage.GetText(MultiLanUnique.TVI_Authority),
                MultiLanguage.GetText(MultiLanUnique.TVI_Worktype),
                MultiLanguage.GetText(MultiLanUnique.TVI_Mealtype),
                MultiLanguage.GetText(MultiLanUnique.TVI_WorkMoney),
                MultiLanguage.GetText(MultiLanUnique.LBL_TerminalInfo2) };
            int code = Array.IndexOf(texts, cbbDetail.Items[detail].ToString());
            return code >= 0 ? code : detail;
        }

        /// <summary>
        /// Builds the grid directly from the database. It counts the matching rows, fetches each
        /// row into fixed buffers and adds one grid row per record. With authdata 1, a second pass
        /// then reads fingerprint, card, face, mobile and iris data for each row by its ID.
        /// </summary>
        private void SearchFromUDB()
        {
            // Each scope branch below replaces this string. SYSTEM sees every record of the target
            // type, OFFICE only the operator's branch, and any other scope only the operator's
            // department.
            string strQuery = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID", cbbTarget.SelectedIndex);
            if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.SYSTEM)
            {
                strQuery = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID", cbbTarget.SelectedIndex);
            }
            else if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OFFICE)
            {
                strQuery = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID and b.C_Office = '{1}'", USER_TYPE.EMPLOYEE, (SystemConfig.LogonInfo.cOffice ?? "").Replace("'", "''"));
            }
            else
            {
                strQuery = string.Format("where a.L_Type = {0} and a.L_ID = b.L_UID and b.C_Post = '{1}'", USER_TYPE.EMPLOYEE, (SystemConfig.LogonInfo.cPost ?? "").Replace("'", "''"));
            }

            // The category and auth conditions are added after the scope filter, so they always
            // join with "and".
            switch (cbbTarget.SelectedIndex)
            {
                case 0:
                    MakeSearchCondition_User(ref strQuery);
                    break;
                case 1:
                    MakeSearchCondition_Visitor(ref strQuery);
                    break;
            }
            lsvData.Items.Clear();

            // count only feeds the progress display. The fetch loop stops on the first non-zero
            // result, whatever count says.
            int count = 0;
            if (cbbTarget.SelectedIndex == 0)
                SocketManager.UDBClient.dbGetRecordCount("tUser a, tEmploye b", strQuery, ref count);
            else
                SocketManager.UDBClient.dbGetRecordCount("tUser a, tVisitor b", strQuery, ref count);

            // Added after the count query, so only the fetch is ordered by L_ID.
            strQuery += " order by a.L_ID";

            // Every c_ buffer is the capacity passed for its column, and every l_ buffer receives
            // the returned length as a 4-byte int.
            byte[] c_PASSWD = new byte[9];
            byte[] l_PASSWD = new byte[4];

            byte[] c_REMOTEPW = new byte[65];
            byte[] l_REMOTEPW = new byte[4];

            byte[] c_UID = new byte[4];
            byte[] l_UID = new byte[4];

            byte[] c_NAME = new byte[65];
            byte[] l_NAME = new byte[4];

            byte[] c_UNIQUE = new byte[65];
            byte[] l_UNIQUE = new byte[4];

            byte[] c_ACCESSGROUP = new byte[5];
            byte[] l_ACCESSGROUP = new byte[4];

            byte[] c_BRANCH = new byte[31];
            byte[] l_BRANCH = new byte[4];

            byte[] c_DEPART = new byte[31];
            byte[] l_DEPART = new byte[4];

            byte[] c_STAFF = new byte[31];
            byte[] l_STAFF = new byte[4];

            byte[] c_AUTH = new byte[5];
            byte[] l_AUTH = new byte[4];

            byte[] c_WORK = new byte[5];
            byte[] l_WORK = new byte[4];

            byte[] c_MEAL = new byte[5];
            byte[] l_MEAL = new byte[4];

            byte[] c_MONEY = new byte[5];
            byte[] l_MONEY = new byte[4];

            byte[] c_AUTHVALUE = new byte[4];
            byte[] l_AUTHVALUE = new byte[4];
            byte[] c_FACEIDENTIFY = new byte[4];
            byte[] l_FACEIDENTIFY = new byte[4];
            byte[] c_IRISIDENTIFY = new byte[4];
            byte[] l_IRISIDENTIFY = new byte[4];
            byte[] c_IDENTIFY = new byte[4];
            byte[] l_IDENTIFY = new byte[4];
            byte[] c_EXCEPTPASS = new byte[4];
            byte[] l_EXCEPTPASS = new byte[4];

            byte[] c_COMPANY = new byte[31];
            byte[] l_COMPANY = new byte[4];
            byte[] c_INFO = new byte[256];
            byte[] l_INFO = new byte[4];
            byte[] c_TARGET = new byte[31];
            byte[] l_TARGET = new byte[4];
            byte[] c_GOAL = new byte[256];
            byte[] l_GOAL = new byte[4];

            // count2 counts the rows added and drives the progress display against count.
            int count2 = 0;
            byte res;

            // Repainting stays off through both the fetch and the auth-data pass, until the
            // EndUpdate at the end of the method.
            lsvData.BeginUpdate();

            try
            {
                if (cbbTarget.SelectedIndex == 0)
                {
                    // 18 is the number of column specs that follow. Each spec is a column name,
                    // its type, the buffer, the buffer capacity and the length buffer.
                    res = SocketManager.UDBClient.dbFetchRead(
                        "tUser a, tEmploye b", 18, strQuery,
                        "a.L_ID", DefColType.COL_LONG, c_UID, c_UID.Length, l_UID,
                        "a.C_Name", DefColType.COL_VCHAR, c_NAME, Common.GetLength(c_NAME), l_NAME,
                        "a.C_Unique", DefColType.COL_VCHAR, c_UNIQUE, Common.GetLength(c_UNIQUE), l_UNIQUE,
                        "a.C_Password", DefColType.COL_VCHAR, c_PASSWD, Common.GetLength(c_PASSWD), l_PASSWD,
                        "a.C_RemotePW", DefColType.COL_VCHAR, c_REMOTEPW, Common.GetLength(c_REMOTEPW), l_REMOTEPW,
                        "a.L_AuthValue", DefColType.COL_LONG, c_AUTHVALUE, Common.GetLength(c_AUTHVALUE), l_AUTHVALUE,
                        "a.L_FaceIdentify", DefColType.COL_LONG, c_FACEIDENTIFY, Common.GetLength(c_FACEIDENTIFY), l_FACEIDENTIFY,
                        "a.L_IrisIdentify", DefColType.COL_LONG, c_IRISIDENTIFY, Common.GetLength(c_IRISIDENTIFY), l_IRISIDENTIFY,
                        "a.L_Identify", DefColType.COL_LONG, c_IDENTIFY, Common.GetLength(c_IDENTIFY), l_IDENTIFY,
                        "a.C_AccessGroup", DefColType.COL_CHAR, c_ACCESSGROUP, Common.GetLength(c_ACCESSGROUP), l_ACCESSGROUP,
                        "b.C_Office", DefColType.COL_VCHAR, c_BRANCH, Common.GetLength(c_BRANCH), l_BRANCH,
                        "b.C_Post", DefColType.COL_VCHAR, c_DEPART, Common.GetLength(c_DEPART), l_DEPART,
                        "b.C_Staff", DefColType.COL_VCHAR, c_STAFF, Common.GetLength(c_STAFF), l_STAFF,
                        "b.C_Authority", DefColType.COL_CHAR, c_AUTH, Common.GetLength(c_AUTH), l_AUTH,
                        "b.C_Work", DefColType.COL_CHAR, c_WORK, Common.GetLength(c_WORK), l_WORK,
                        "b.C_Meal", DefColType.COL_CHAR, c_MEAL, Common.GetLength(c_MEAL), l_MEAL,
                        "b.C_Money", DefColType.COL_CHAR, c_MONEY, Common.GetLength(c_MONEY), l_MONEY,
                        "a.L_ExceptPassback", DefColType.COL_LONG, c_EXCEPTPASS, c_EXCEPTPASS.Length, l_EXCEPTPASS);
                }
                else
                {
                    // The visitor fetch binds 14 columns. It has no face-identify, iris-identify,
                    // staff, authority, work, meal, money or except-passback columns, but it adds
                    // target, goal, company and info.
                    res = SocketManager.UDBClient.dbFetchRead(
                        "tUser a, tVisitor b", 14, strQuery,
                        "a.L_ID", DefColType.COL_LONG, c_UID, Common.GetLength(c_UID), l_UID,
                        "a.C_Name", DefColType.COL_VCHAR, c_NAME, Common.GetLength(c_NAME), l_NAME,
                        "a.C_Unique", DefColType.COL_VCHAR, c_UNIQUE, Common.GetLength(c_UNIQUE), l_UNIQUE,
                        "a.C_Password", DefColType.COL_VCHAR, c_PASSWD, Common.GetLength(c_PASSWD), l_PASSWD,
                        "a.C_RemotePW", DefColType.COL_VCHAR, c_REMOTEPW, Common.GetLength(c_REMOTEPW), l_REMOTEPW,
                        "a.L_AuthValue", DefColType.COL_LONG, c_AUTHVALUE, Common.GetLength(c_AUTHVALUE), l_AUTHVALUE,
                        "a.L_Identify", DefColType.COL_LONG, c_IDENTIFY, Common.GetLength(c_IDENTIFY), l_IDENTIFY,
                        "a.C_AccessGroup", DefColType.COL_CHAR, c_ACCESSGROUP, Common.GetLength(c_ACCESSGROUP), l_ACCESSGROUP,
                        "b.C_Office", DefColType.COL_VCHAR, c_BRANCH, Common.GetLength(c_BRANCH), l_BRANCH,
                        "b.C_Post", DefColType.COL_VCHAR, c_DEPART, Common.GetLength(c_DEPART), l_DEPART,
                        "b.C_Target", DefColType.COL_CHAR, c_TARGET, Common.GetLength(c_TARGET), l_TARGET,
                        "b.C_Goal", DefColType.COL_CHAR, c_GOAL, Common.GetLength(c_GOAL), l_GOAL,
                        "b.C_Company", DefColType.COL_CHAR, c_COMPANY, Common.GetLength(c_COMPANY), l_COMPANY,
                        "b.C_Info", DefColType.COL_CHAR, c_INFO, Common.GetLength(c_INFO), l_INFO);
                }

                count2 = 0;
                // dbFetchRead returning 0 opens the fetch. The loop treats each 0 from dbFetchGet
                // as a delivered row and stops on any other value.
                while (res == 0)
                {
                    res = SocketManager.UDBClient.dbFetchGet();

                    if (res == 0)
                    {
                        // The buffers are overwritten by every dbFetchGet, so each value is copied
                        // out into a string before the next call.
                        int uid = BitConverter.ToInt32(c_UID, 0);
                        string id = uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                        // Only the returned length is decoded, so stale bytes past it from a
                        // longer earlier value are ignored.
                        string name = Common.GetString(c_NAME, 0, BitConverter.ToInt32(l_NAME, 0));
                        string social_id = Common.GetString(c_UNIQUE, 0, BitConverter.ToInt32(l_UNIQUE, 0));
                        // Stored codes are turned into "code : name" text through the shared code
                        // tables.
                        string strbranch = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(Common.GetString(c_BRANCH, 0, BitConverter.ToInt32(l_BRANCH, 0))));
                        string strdepartment = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(Common.GetString(c_DEPART, 0, BitConverter.ToInt32(l_DEPART, 0))));
                        string strstaff = Common.GetCodeNameString(SystemConfig.StaffInfo.GetCodeName(Common.GetString(c_STAFF, 0, BitConverter.ToInt32(l_STAFF, 0))));
                        string strauth = Common.GetCodeNameString(SystemConfig.AuthorityInfo.GetCodeName(Common.GetString(c_AUTH, 0, BitConverter.ToInt32(l_AUTH, 0))));
                        string straccess = Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(Common.GetString(c_ACCESSGROUP, 0, BitConverter.ToInt32(l_ACCESSGROUP, 0))));
                        // A stored 0 shows N and any other value shows Y, the same rule
                        // AddUserList uses.
                        string strexceptpass = BitConverter.ToInt32(c_EXCEPTPASS, 0) == 0 ? "N" : "Y";

                        string strenterpass = Common.GetString(c_PASSWD, 0, BitConverter.ToInt32(l_PASSWD, 0));
                        string strexitpass = Common.GetString(c_REMOTEPW, 0, BitConverter.ToInt32(l_REMOTEPW, 0));

                        // With encryptedUserinfo 1, the name, unique ID and both passwords are
                        // stored encrypted. Each is decrypted into a 65-byte buffer, trailing NULs
                        // are removed, and the buffer is cleared before the next value.
                        if (SystemConfig.ServerConfig.Gerneral.encryptedUserinfo == 1)
                        {
                            byte[] buf = new byte[65];
                            Seed256.RNativeAPI_DecrytoString(buf, name);
                            name = Common.GetString(buf);
                            name = name.Replace("\0", "");
                            Array.Clear(buf, 0, buf.Length);

                            Seed256.RNativeAPI_DecrytoString(buf, social_id);
                            social_id = Common.GetString(buf);
                            social_id = social_id.Replace("\0", "");
                            Array.Clear(buf, 0, buf.Length);

                            Seed256.RNativeAPI_DecrytoString(buf, strenterpass);
                            strenterpass = Common.GetString(buf);
                            strenterpass = strenterpass.Replace("\0", "");
                            Array.Clear(buf, 0, buf.Length);

                            Seed256.RNativeAPI_DecrytoString(buf, strexitpass);
                            strexitpass = Common.GetString(buf);
                            strexitpass = strexitpass.Replace("\0", "");
                            Array.Clear(buf, 0, buf.Length);
                        }

                        // A code that matches no entry in the table is shown as "****" followed by
                        // the no-info text, the same fallback AddUserList uses.
                        string strworktypecode = Common.GetString(c_WORK, 0, BitConverter.ToInt32(l_WORK, 0));
                        CodeName worktype = SystemConfig.WorkTypeInfo.GetCodeName(strworktypecode);
                        string strworktype = "****";
                        if (worktype == null)
                            strworktype = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                        else
                            strworktype = Common.GetCodeNameString(worktype);

                        string strmealcode = Common.GetString(c_MEAL, 0, BitConverter.ToInt32(l_MEAL, 0));
                        MealType mealType = SystemConfig.MealTypeInfo.GetMealType(strmealcode);
                        string strmeal = "";
                        if (mealType == null)
                            strmeal = string.Format("**** : {0}", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                        else
                            strmeal = string.Format("{0} : {1}", mealType.Code, mealType.Name);

                        string strmoneycode = Common.GetString(c_MONEY, 0, BitConverter.ToInt32(l_MONEY, 0));
                        CodeName wkmoney = SystemConfig.WorkMoneyInfo.GetCodeName(strmoneycode);
                        string strwkmoney = "";
                        if (wkmoney == null || SystemConfig.WorkMoneyInfo == null)
                            strwkmoney = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                        else
                            strwkmoney = Common.GetCodeNameString(wkmoney);

                        string strPassback = "";

                        // L_Identify 0 selects the all-identify label and any other value the
                        // finger-identify label, as in AddUserList.
                        if (BitConverter.ToInt32(c_IDENTIFY, 0) == 0)
                        {
                            strPassback = MultiLanguage.GetText(MultiLanUnique.LBL_AllFaceIden);//Converter
                        }
                        else
                        {
                            strPassback = MultiLanguage.GetText(MultiLanUnique.FingerIdentifyValues);
                        }

                        // For users these visitor columns are not bound, so their length buffers
                        // stay zero and the strings come out empty.
                        string strvisitorcompany = Common.GetString(c_COMPANY, 0, BitConverter.ToInt32(l_COMPANY, 0));
                        string strvisitorinfo = Common.GetString(c_INFO, 0, BitConverter.ToInt32(l_INFO, 0));
                        string strvisitortarget = Common.GetString(c_TARGET, 0, BitConverter.ToInt32(l_TARGET, 0));
                        string strvisitorgoal = Common.GetString(c_GOAL, 0, BitConverter.ToInt32(l_GOAL, 0));

                        // User
                        if (cbbTarget.SelectedIndex == 0)
                        {
                            // Cell order follows the user headers. Column 0 is the item's own
                            // text, left empty as the checkbox column.
                            ListViewItem item = new ListViewItem();
                            item.SubItems.Add(id);
                            item.SubItems.Add(name);
                            item.SubItems.Add(social_id);
                            item.SubItems.Add(strbranch);
                            item.SubItems.Add(strdepartment);
                            item.SubItems.Add(strstaff);
                            item.SubItems.Add(strauth);
                            item.SubItems.Add(straccess);
                            item.SubItems.Add(strworktype);
                            item.SubItems.Add(strmeal);
                            item.SubItems.Add(strwkmoney);
                            item.SubItems.Add(strexceptpass);
                            item.SubItems.Add(strexitpass);
                            // The picture cell is blank here, whereas AddUserList shows Y or N
                            // after a count query.
                            item.SubItems.Add("");
                            item.SubItems.Add(DataManager.GetAuthTypeFromAuthValue(BitConverter.ToInt32(c_AUTHVALUE, 0)));
                            if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
                            {
                                // Blank cells keep later values at their positions. The second
                                // pass below writes fingerprint, card, face, mobile and iris cells
                                // by index.
                                item.SubItems.Add("");
                                item.SubItems.Add(strPassback);
                                item.SubItems.Add(strenterpass);
                                item.SubItems.Add("");
                                item.SubItems.Add("");
                                if (BitConverter.ToInt32(c_FACEIDENTIFY, 0) == 0)
                                {
                                    item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.LBL_ExceptFace));
                                }
                                else
                                {
                                    item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.CHK_FaceIdentifyValues));
                                }

                                if (BitConverter.ToInt32(c_IRISIDENTIFY, 0) == 0)
                                {
                                    item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.HavaIris));
                                }
                                else
                                {
                                    item.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.HavntIris));
                                }

                                item.SubItems.Add("");
                            }

                            lsvData.Items.Add(item);
                        }
                        else
                        {
                            ListViewItem item = new ListViewItem();
                            item.SubItems.Add(id);
                            item.SubItems.Add(name);
                            item.SubItems.Add(social_id);
                            // Visitor cells follow the visitor headers, with access group before
                            // company, info and the visit fields.
                            item.SubItems.Add(straccess);

                            item.SubItems.Add(strvisitorcompany);
                            item.SubItems.Add(strvisitorinfo);
                            item.SubItems.Add(strbranch);
                            item.SubItems.Add(strdepartment);
                            item.SubItems.Add(strvisitortarget);
                            item.SubItems.Add(strvisitorgoal);
                            // The picture cell is blank for visitors too.
                            item.SubItems.Add("");
                            item.SubItems.Add(DataManager.GetAuthTypeFromAuthValue(BitConverter.ToInt32(c_AUTHVALUE, 0)));
                            if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
                            {
                                item.SubItems.Add("");
                                item.SubItems.Add(strPassback);
                                item.SubItems.Add(strenterpass);
                                item.SubItems.Add("");
                                item.SubItems.Add("");
                            }

                            lsvData.Items.Add(item);
                        }

                        count2++;
                        WaitDialog.Message(Global.strProcessing, count2, count);
                    }
                }
                // Only RSP_ERROR is logged. Any other non-zero value ends the fetch without a log
                // entry.
                if (res == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[R:tUser,tEmploye] Fail to get Employe List.!!!");
                }
            }
            finally
            {
                // Runs even if building a row throws, so the fetch opened above is ended before
                // the auth pass starts its own reads.
                SocketManager.UDBClient.dbFetchEnd();
            }


            // The second pass runs only when authdata is 1. It does one fingerprint read, one card
            // fetch and one face, mobile and iris read per row.
            if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
            {
                int col_id = (int)TNU.USERID;
                int col_finger, col_card, col_mobile;
                int col_face = (int)TNU.FACE_IDENTIFY;
                int col_iris = (int)TNU.IRIS_IDENTIFY;

                if (cbbTarget.SelectedIndex == 0)
                {
                    col_finger = (int)TNU.AUTH_FP;
                    col_card = (int)TNU.AUTH_CARD;
                    col_face = (int)TNU.AUTH_FACE;
                    col_iris = (int)TNU.AUTH_IRIS;
                    col_mobile = (int)TNU.MOBILENUMBER;
                }
                else
                {
                    col_finger = (int)TNV.AUTH_FP;
                    col_card = (int)TNV.AUTH_CARD;
                    col_mobile = (int)TNV.MOBILENUMBER;
                }

                byte[] UID = new byte[25];
                byte[] uid_psize = new byte[4];
                byte[] fp = new byte[20001];
                byte[] fp_psz = new byte[4];

                // Taken once. This pass only rewrites cells and never adds or removes rows.
                int lsvItemsCount = lsvData.Items.Count;

                for (count2 = 0; count2 < lsvItemsCount; count2++)
                {
                    string fpData = "";
                    // The ID cell holds zero-padded text such as "000042", which goes into the
                    // query as a numeric literal.
                    strQuery = string.Format("where L_UID = {0}", lsvData.Items[count2].SubItems[col_id].Text);

                    // dbRecordRead reads a single record, whereas cards use a fetch loop because a
                    // user can have several.
                    res = SocketManager.UDBClient.dbRecordRead(
                        "iUserFinger", 1, strQuery,
                        "B_TextFIR", DefColType.COL_LVBINARY, fp, fp.Length, fp_psz);

                    // On any failure fpData stays empty, so the cell is cleared rather than left
                    // with its placeholder.
                    if (res == 0)
                    {
                        fpData = Common.GetString(fp, 0, BitConverter.ToInt32(fp_psz, 0));
                    }
                    else if (res == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                    {
                        log.Error("[R:iUserFinger] Fail to get FP Data.!!!");
                    }
                    lsvData.Items[count2].SubItems[col_finger].Text = fpData;

                    string cardData = "";
                    strQuery = string.Format("where L_UID = {0}", lsvData.Items[count2].SubItems[col_id].Text);
                    try
                    {
                        res = SocketManager.UDBClient.dbFetchRead(
                            "iUserCard", 1, strQuery,
                            "C_CardNum", DefColType.COL_VCHAR, UID, UID.Length, uid_psize);

                        // Only card numbers made of ASCII letters and digits are kept, and others
                        // are logged at info level. The * also matches an empty number, which adds
                        // a bare ":". Example: cards "A1B2" and "C3" give "A1B2:C3:".
                        string pattern = "^[a-zA-Z0-9]*$";  // 대소문자 영어와 숫자만 허용

                        while (res == 0)
                        {
                            res = SocketManager.UDBClient.dbFetchGet();

                            if (res == 0)
                            {
                                // NULs are stripped before the pattern test, so padding does not
                                // make a valid number fail.
                                string tmpStr = Common.GetString(UID, 0, BitConverter.ToInt32(uid_psize, 0)).Replace("\0", "");
                                bool bol = Regex.IsMatch(tmpStr, pattern);
                                if (bol == true)
                                {
                                    cardData += tmpStr;
                                    cardData += ":";
                                }
                                else
                                {
                                    log.Info(string.Format("[SearchUserDataFm] Invalid card value : {0}, User ID :{1}", tmpStr, lsvData.Items[count2].SubItems[col_id].Text));
                                }
                            }
                        }
                        if (res == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                        {
                            log.Error("[FR:iUserCard] Fail to get Card Data.!!!");
                        }
                    }
                    finally
                    {
                        // Each card fetch is ended before the next single-record read, so fetches
                        // never overlap.
                        SocketManager.UDBClient.dbFetchEnd();
                    }

                    // Written after the fetch ends. A failed fetch still writes whatever was
                    // gathered, possibly an empty string.
                    lsvData.Items[count2].SubItems[col_card].Text = cardData;

                    byte[] facedata = new byte[80000];
                    byte[] data_psize = new byte[4];

                    string strEncFace = "";

                    strQuery = string.Format("where L_UID = {0}", lsvData.Items[count2].SubItems[col_id].Text);
                    res = SocketManager.UDBClient.dbRecordRead(
                        "iUserFace", 1, strQuery,
                        "B_Face", DefColType.COL_LVBINARY, facedata, facedata.Length, data_psize);

                    if (res == 0)
                    {
                        strEncFace = Convert.ToBase64String(facedata);
                    }
                    lsvData.Items[count2].SubItems[col_face].Text = strEncFace;

                    byte[] mobile = new byte[12];
                    byte[] cc_psize = new byte[4];
                    byte[] cc = new byte[4];
                    byte[] cc_d_psize = new byte[4];

                    strQuery = string.Format("where L_UID = {0}", lsvData.Items[count2].SubItems[col_id].Text);

                    string countrycode = "";

                    // Reads two columns of one record in a single call, country code and phone,
                    // each with its own length buffer.
                    res = SocketManager.UDBClient.dbRecordRead(
                        "iUserMobileKey", 2, strQuery,
                        "C_CountryCode", DefColType.COL_VCHAR, cc, cc.Length, cc_d_psize,
                        "C_MobilePhone", DefColType.COL_VCHAR, mobile, mobile.Length, cc_psize);

                    if (res == 0)
                    {
                        countrycode = Common.GetString(cc, 0, BitConverter.ToInt32(cc_d_psize, 0));
                    }
                    lsvData.Items[count2].SubItems[col_mobile].Text = countrycode;

                    byte[] irisdata = new byte[80000];
                    byte[] iris_d_psize = new byte[4];

                    string strEncIris = "";

                    strQuery = string.Format("where L_UID = {0}", lsvData.Items[count2].SubItems[col_id].Text);
                    res = SocketManager.UDBClient.dbRecordRead(
                        "iUserIris", 1, strQuery,
                        "B_Iris", DefColType.COL_LVBINARY, irisdata, irisdata.Length, iris_d_psize);

                    if (res == 0)
                    {
                        strEncIris = Convert.ToBase64String(irisdata);
                    }
                    lsvData.Items[count2].SubItems[col_iris].Text = strEncIris;
                    // Progress counts from 0 up to lsvItemsCount - 1.
                    WaitDialog.Message(MultiLanguage.GetText(MultiLanUnique.MSG_ResultPreview), count2, lsvItemsCount);
                }
            }

            // Pairs with the BeginUpdate before the fetch and repaints all the rows added and
            // changed in both passes.
            lsvData.EndUpdate();
        }

        /// <summary>
        /// Returns in-memory users of the chosen category, ordered by ID. Outside case 0, a user
        /// appears only if the employee dictionary holds an entry with the same ID.
        /// </summary>
        private List<User> GetTargetUsers(int detail)
        {
            string codeString = "";
            string strVal = "";
            int authValue = 0;
            // The auth filter is built the same way as in MakeSearchCondition_User, but here it is
            // applied to the in-memory list through GetUsers.
            if (!chkAllSearch.Checked)
            {
                USER_PROPERTY auth = new USER_PROPERTY();
                USER_PROPERTY_EX auth_ex = new USER_PROPERTY_EX();

                auth.finger = chkFP.Checked;
                auth.fpcard = chkFpCard.Checked;
                auth.password = chkPW.Checked;
                auth.card = chkCard.Checked;
                if (cbAndor.SelectedIndex == 1)
                {
                    auth.operation = true;
                }
                else if (cbAndor.SelectedIndex == 0)
                {
                    auth.operation = false;
                }

                auth_ex.face = chkFace.Checked;
                auth_ex.iris = chkIris.Checked;
                auth_ex.mobilekey = chkMobileKey.Checked;

                // authValue stays 0 when the all-search box is ticked.
                authValue = GetAuthValue(auth, auth_ex);
            }

            // The user list is narrowed by authValue before the category filter below runs.
            // authValue 0 is passed both for all-search and for no box checked.
            List<User> users = SystemConfig.UserInfo.GetUsers(0, 0, authValue);
            // Keyed by user ID, so a.emp.Key == a.user.ID links each user to its own employee
            // record.
            Dictionary<int, Employee> employees = SystemConfig.EmployeeInfo.GetEmployees();
            List<Visitor> visitors = SystemConfig.VisitorInfo.GetVisitors();

            List<User> targetUsers = new List<User>();
            // GetDetailCode maps the shifted index back, so case numbers match the full entry
            // list. Code 8 (terminal) matches no case and returns an empty list.
            switch (GetDetailCode(detail))
            {
                case 0: // 정보없음
                    // Keeps only USER_TYPE.EMPLOYEE users.
                    targetUsers = users
                        .Where(user => user.Type == USER_TYPE.EMPLOYEE)
                        .OrderBy(user => user.ID)
                        .ToList();
                    break;

                case 1: // 근무지
                    codeString = cbbCode.Text;
                    // Keeps the leading code (Common.GetCodeSize characters) of the "code : name"
                    // text, so it compares against stored codes.
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    // Pairs every user with every employee and keeps the pairs with the same ID.
                    // Dictionary keys are unique, so each user is returned at most once.
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.emp.Value.Office == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 2: // 부서
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.emp.Value.Post == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 3: // 출입지정
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    // Matches the user's own AccessGroup, but the user is still kept only if an
                    // employee record with the same ID exists.
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.user.AccessGroup == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 4: // 권한종류(권한그룹)
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    // Example: with code "A001" selected, only users whose employee Authority is
                    // "A001" remain, ordered by ID.
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.emp.Value.Authority == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 5: // 근무형태
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.emp.Value.Work == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 6: // 식사종류(식사형태)
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.emp.Value.Meal == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 7: // 임금형태
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    targetUsers = users.SelectMany(user => employees, (user, emp) => new { user, emp })
                        .Where(a => (a.emp.Value.Money == strVal) && (a.user.ID == a.emp.Key))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;
            }

            // For case 0 the list holds only EMPLOYEE users. For the other cases, a user without
            // an employee record never appears.
            return targetUsers;
        }

        /// <summary>
        /// Same scheme as GetTargetUsers but for visitors. Cases 1 and 2 match against the visitor
        /// list by ID.
        /// </summary>
        private List<User> GetTargetVisitors(int detail)
        {
            string codeString = "";
            string strVal = "";
            int authValue = 0;
            if (!chkAllSearch.Checked)
            {
                USER_PROPERTY auth = new USER_PROPERTY();
                USER_PROPERTY_EX auth_ex = new USER_PROPERTY_EX();

                auth.finger = chkFP.Checked;
                auth.fpcard = chkFpCard.Checked;
                auth.password = chkPW.Checked;
                auth.card = chkCard.Checked;
                if (cbAndor.SelectedIndex == 1)
                {
                    auth.operation = true;
                }
                else if (cbAndor.SelectedIndex == 0)
                {
                    auth.operation = false;
                }

                auth_ex.face = chkFace.Checked;
                auth_ex.iris = chkIris.Checked;
                auth_ex.mobilekey = chkMobileKey.Checked;

                authValue = GetAuthValue(auth, auth_ex);
            }

            // The first argument is 1 here and 0 in GetTargetUsers. The type check in case 0 still
            // keeps only GUEST users.
            List<User> users = SystemConfig.UserInfo.GetUsers(1, 0, authValue);
            Dictionary<int, Employee> employees = SystemConfig.EmployeeInfo.GetEmployees();
            List<Visitor> visitors = SystemConfig.VisitorInfo.GetVisitors();

            List<User> targetVisitors = new List<User>();
            // The raw index is used, since visitor entries 0 to 3 always keep their positions.
            switch (detail)
            {
                case 0: // 정보없음
                    // Keeps only USER_TYPE.GUEST users.
                    targetVisitors = users
                        .Where(user => user.Type == USER_TYPE.GUEST)
                        .OrderBy(user => user.ID)
                        .ToList();
                    break;

                case 1: // 방문지점
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    // Visitors are in a list, not a dictionary, so a visitor ID listed twice would
                    // return the same user twice.
                    targetVisitors = users.SelectMany(user => visitors, (user, vst) => new { user, vst })
                        .Where(a => (a.vst.Office == strVal) && (a.user.ID == a.vst.ID))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 2: // 방문부서
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    targetVisitors = users.SelectMany(user => visitors, (user, vst) => new { user, vst })
                        .Where(a => (a.vst.Post == strVal) && (a.user.ID == a.vst.ID))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;

                case 3: // 출입지정
                    codeString = cbbCode.Text;
                    strVal = codeString.Remove(Common.GetCodeSize(codeString), codeString.Length - Common.GetCodeSize(codeString));
                    // Like the user version, the user's own access group is matched, but only
                    // users with a visitor record of the same ID are kept.
                    targetVisitors = users.SelectMany(user => visitors, (user, vst) => new { user, vst })
                        .Where(a => (a.user.AccessGroup == strVal) && (a.user.ID == a.vst.ID))
                        .OrderBy(a => a.user.ID)
                        .Select(a => a.user)
                        .ToList();
                    break;
            }

            return targetVisitors;
        }

        /// <summary>
        /// Reads fingerprint, face, iris and picture for every matching record through one
        /// outer-join fetch, only when authdata is 1. The where clause is built by the condition
        /// methods starting from an empty string, so its first condition opens with "where". With
        /// no condition at all, the whole join is read.
        /// </summary>
        private void GetUserAuthData(int type)
        {
            byte[] uid = new byte[4];
            byte[] uid_psize = new byte[4];
            byte[] buffer_picture = new byte[30000];
            byte[] buffer_picture_psize = new byte[4];
            byte[] buffer_iswidechar = new byte[4];
            byte[] buffer_iswidechar_psize = new byte[4];

            byte[] textfir_fi = new byte[20001];
            byte[] textfir_psize_fi = new byte[4];

            byte[] buffer_faceA = new byte[80000];
            byte[] buffer_faceA_psize = new byte[4];

            byte[] buffer_iris = new byte[80000];
            byte[] buffer_iris_psize = new byte[4];

            if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
            {
                string findIDss = "";
                string sQuery = "";
                if (type == 0)
                {
                    MakeSearchCondition_User(ref findIDss);
                    // Left outer joins keep records with no fingerprint, face, iris or picture
                    // row. The length checks below then skip the missing parts.
                    sQuery = "((((tEmploye a left outer join tUser b on a.L_UID=b.L_ID) left outer join iUserFinger c on a.L_UID = c.L_UID) left outer join iUserFace d on a.L_UID=d.L_UID) left outer join iUserIris f on a.L_UID=f.L_UID) left outer join iUserPicture e on a.L_UID=e.L_UID";
                }
                else
                {
                    MakeSearchCondition_Visitor(ref findIDss);
                    sQuery = "((((tVisitor a left outer join tUser b on a.L_UID=b.L_ID) left outer join iUserFinger c on a.L_UID = c.L_UID) left outer join iUserFace d on a.L_UID=d.L_UID) left outer join iUserIris f on a.L_UID=f.L_UID) left outer join iUserPicture e on a.L_UID=e.L_UID";
                }

                // Six columns, each bound with its full buffer length as capacity.
                byte res = SocketManager.UDBClient.dbFetchRead(
                    sQuery, 6, findIDss,
                    "a.L_UID", DefColType.COL_LONG, uid, uid.Length, uid_psize,
                    "c.L_isWideChar", DefColType.COL_LONG, buffer_iswidechar, buffer_iswidechar.Length, buffer_iswidechar_psize,
                    "c.B_textFIR", DefColType.COL_LVBINARY, textfir_fi, textfir_fi.Length, textfir_psize_fi,
                    "d.B_Face", DefColType.COL_LVBINARY, buffer_faceA, buffer_faceA.Length, buffer_faceA_psize,
                    "f.B_Iris", DefColType.COL_LVBINARY, buffer_iris, buffer_iris.Length, buffer_iris_psize,
                    "e.B_Picture", DefColType.COL_BINARY, buffer_picture, buffer_picture.Length, buffer_picture_psize
                    );

                int count = 0;
                while (res == 0)
                {
                    res = SocketManager.UDBClient.dbFetchGet();
                    if (res == 0)
                    {
                        // A returned length above 0 is the test for whether each part is present
                        // for this record.
                        if (BitConverter.ToInt32(textfir_psize_fi, 0) > 0)
                        {
                            UserFinger uFinger = new UserFinger();
                            uFinger.ID = BitConverter.ToInt32(uid, 0);
                            uFinger.IsWideChar = BitConverter.ToInt32(buffer_iswidechar, 0);
                            uFinger.strTextFIR = Common.GetString(textfir_fi, 0, BitConverter.ToInt32(textfir_psize_fi, 0));
                        }
                        if (BitConverter.ToInt32(buffer_faceA_psize, 0) > 0)
                        {
                            UserFace uFace = new UserFace { ID = BitConverter.ToInt32(uid, 0) };
                            Common.memcpy(uFace.Face, 0, buffer_faceA, 0, BitConverter.ToInt32(buffer_faceA_psize, 0));
                        }
                        if (BitConverter.ToInt32(buffer_iris_psize, 0) > 0)
                        {
                            UserIris uIris = new UserIris { ID = BitConverter.ToInt32(uid, 0) };
                            Common.memcpy(uIris.Iris, 0, buffer_iris, 0, BitConverter.ToInt32(buffer_iris_psize, 0));
                        }
                        if (BitConverter.ToInt32(buffer_picture_psize, 0) > 0)
                        {
                            UserPicture uPicture = new UserPicture { ID = BitConverter.ToInt32(uid, 0) };
                            Common.memcpy(uPicture.Picture, 0, buffer_picture, 0, BitConverter.ToInt32(buffer_picture_psize, 0));
                        }
                    }

                    // Cleared after every fetch, including the final one that returns no row, so a
                    // record without a blob never shows the previous record's bytes.
                    Array.Clear(textfir_fi, 0, textfir_fi.Length);
                    Array.Clear(textfir_psize_fi, 0, textfir_psize_fi.Length);
                    Array.Clear(buffer_faceA, 0, buffer_faceA.Length);
                    Array.Clear(buffer_faceA_psize, 0, buffer_faceA_psize.Length);
                    Array.Clear(buffer_iris, 0, buffer_iris.Length);
                    Array.Clear(buffer_iris_psize, 0, buffer_iris_psize.Length);
                    Array.Clear(buffer_picture, 0, buffer_picture.Length);
                    Array.Clear(buffer_picture_psize, 0, buffer_picture_psize.Length);
                    count++;
                    // The count also includes the final fetch that ends the loop.
                    Trace.WriteLine(count);
                }

                // Called once the loop ends, closing the fetch opened by dbFetchRead.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        #endregion Event Handlers Group Button

        #region Event Handlers Group Search

        /// <summary>
        /// Rebuilds the grid from the in-memory caches. Name filtering happens per row in
        /// AddUserList, so lblStatus shows the rows kept rather than users.Count.
        /// </summary>
        private void SearchFromMemory()
        {
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            // Read once, so both the list source and the detail case match the selection at the
            // time of the click.
            int target = cbbTarget.SelectedIndex;
            int detail = cbbDetail.SelectedIndex;
            int count = 0;

            // Old rows are cleared before the lists are built, so a search that finds nothing
            // leaves an empty grid.
            lsvData.Items.Clear();

            List<User> users;
            if (target == 0)
            { // User
                users = GetTargetUsers(detail);
            }
            else
            { // Visitor
                users = GetTargetVisitors(detail);
            }

            // count2 advances for every user, including those AddUserList drops by name, so
            // progress reaches count.
            count = users.Count;
            int count2 = 0;

            // Holds off repainting the grid until all rows are in.
            lsvData.BeginUpdate();
            foreach (User user in users)
            {
                AddUserList(user);

                count2++;
                WaitDialog.Message(Global.strProcessing, count2, count);
                // Lets the wait dialog repaint during long lists. Other queued UI input is handled
                // here too, so event handlers may run before the loop ends.
                Application.DoEvents();
            }
            // Closes the update started before the loop, so the rows repaint once.
            lsvData.EndUpdate();

            WaitDialog.Close();
            // Uses lsvData.Items.Count after filtering, so the number shown can be lower than
            // users.Count.
            lblStatus.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.LBL_Totalusers), lsvData.Items.Count);
        }

        /// <summary>
        /// Appends one row for user in the column layout of the current target. A non-empty status
        /// goes in the last column and turns the row dark red. It marks terminal users that are
        /// missing from memory or differ from it, and visitors without a visitor record. Each row
        /// costs one picture-count query, plus card and mobile-key reads when authdata is 1.
        /// </summary>
        private void AddUserList(User user, string status = "")
        {
            // Name filter. Index 0 keeps everyone. With another entry chosen or text typed, only
            // names containing that text, ignoring case, are kept. An empty box keeps only users
            // whose name is empty.
            if ((cbbName.SelectedIndex != 0 && !string.IsNullOrEmpty(cbbName.Text) && user.Name.ToUpper().IndexOf(cbbName.Text.ToUpper()) < 0) ||
                (cbbName.Text == "" && !string.IsNullOrEmpty(user.Name)))
            {
                return;
            }

            // Zero-padded to uidCipher; for example, ID 42 with uidCipher 6 gives "000042", and
            // Convert.ToInt32 in btnDelete_Click turns it back into 42.
            string uid = user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
            // The name is shown as stored in memory. AddUserList does not decrypt it, unlike
            // SearchFromUDB.
            string name = user.Name;
            string social_id = user.Unique;
            string strbranch = "";
            string strdepartment = "";
            string strstaff = "";
            string strauth = "";
            // Uses the AccessInfo table and the user's access code directly, for both users and
            // visitors.
            string straccess = Common.GetCodeNameString(SystemConfig.AccessInfo, user.AccessGroup);
            string strexceptpass = user.ExceptPassback == 0 ? "N" : "Y";

            string strPassback = "";

            // Same Identify-to-label mapping as SearchFromUDB. The variable is reused later for
            // the face and iris labels.
            if (user.Identify == 0)
            {
                strPassback = MultiLanguage.GetText(MultiLanUnique.LBL_AllFaceIden);//Converter
            }
            else
            {
                strPassback = MultiLanguage.GetText(MultiLanUnique.FingerIdentifyValues);
            }

            //Converter
            string strenterpass = user.Password;
            // RemotePW fills the column at TNU.LOGON_PWD, while Password goes into the auth
            // section at TNU.AUTH_PWD.
            string strexitpass = user.RemotePW;

            string strPicture = "N";
            // Uses the numeric ID, not the padded text.
            string strSQuery = string.Format("where L_UID={0}", user.ID);
            int pictureCount = 0;
            // The Y/N picture flag comes from a database count, and a failed count leaves it at N.
            byte res = SocketManager.UDBClient.dbGetRecordCount("iUserPicture", strSQuery, ref pictureCount);
            if (res == 0)
            {
                if (pictureCount > 0)
                    strPicture = "Y";
            }

            // The item's own text is checkbox column 0, so the first SubItems.Add fills column 1.
            ListViewItem item = new ListViewItem();
            // The branch follows the grid's current target, so the row shape always matches the
            // current headers.
            if (cbbTarget.SelectedIndex == 0)
            {
                strbranch = "";
                strdepartment = "";
                strstaff = "";
                strauth = "";
                // Defaults for a user with no employee record. "****" also stands in for codes not
                // found in the code tables.
                string strworktype = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                string strmeal = string.Format("**** : {0}", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                string strwkmoney = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                // Without an employee record, branch, department, title and authority stay empty,
                // and work, meal and money keep the "****" defaults.
                Employee emp = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
                if (emp != null)
                {
                    strbranch = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(emp.Office));
                    strdepartment = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(emp.Post));
                    strstaff = Common.GetCodeNameString(SystemConfig.StaffInfo.GetCodeName(emp.Staff));
                    strauth = Common.GetCodeNameString(SystemConfig.AuthorityInfo.GetCodeName(emp.Authority));

                    string strworktypecode = emp.Work;
                    CodeName worktype = SystemConfig.WorkTypeInfo.GetCodeName(strworktypecode);
                    if (worktype == null)
                        strworktype = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                    else
                        strworktype = Common.GetCodeNameString(worktype);

                    string strmealcode = emp.Meal;
                    // Meal types are looked up in their own table and formatted as "code : name"
                    // here, rather than through GetCodeNameString.
                    MealType mealType = SystemConfig.MealTypeInfo.GetMealType(strmealcode);
                    if (mealType == null)
                        strmeal = string.Format("**** : {0}", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                    else
                        strmeal = string.Format("{0} : {1}", mealType.Code, mealType.Name);

                    string strmoneycode = emp.Money;
                    CodeName wkmoney = SystemConfig.WorkMoneyInfo.GetCodeName(strmoneycode);
                    if (string.IsNullOrEmpty(strwkmoney) || SystemConfig.WorkMoneyInfo == null)
                        strwkmoney = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.MSG_MsgTNANoneInfo2));
                    else
                        strwkmoney = Common.GetCodeNameString(wkmoney);
                }

                // These 15 SubItems fill columns 1 to 15, in TNU order.
                item.SubItems.Add(uid);
                item.SubItems.Add(name);
                item.SubItems.Add(social_id);
                item.SubItems.Add(strbranch);
                item.SubItems.Add(strdepartment);
                item.SubItems.Add(strstaff);
                item.SubItems.Add(strauth);
                item.SubItems.Add(straccess);
                item.SubItems.Add(strworktype);
                item.SubItems.Add(strmeal);
                item.SubItems.Add(strwkmoney);
                item.SubItems.Add(strexceptpass);
                item.SubItems.Add(strexitpass);
                item.SubItems.Add(strPicture);
                item.SubItems.Add(DataManager.GetAuthTypeFromAuthValue(user.AuthValue));

                if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
                {
                    // Y/N flags taken from the counts on the User. SaveTextFile reads these flags
                    // to decide whether to fetch credential data.
                    item.SubItems.Add(user.FingerCount > 0 ? "Y" : "N");
                    item.SubItems.Add(strPassback);
                    item.SubItems.Add(strenterpass);
                    // A new DBFunction and a database query are made for every row, so auth
                    // columns add several round trips per user.
                    DBFunction ucf = new DBFunction();
                    List<UserCard> uc = ucf.GetUserCard(user.ID);
                    string strCard = "";
                    foreach (UserCard ec in uc)
                    {
                        // Each card number gets a trailing ':'; for example, two cards give
                        // "A1:B2:".
                        strCard += ec.CardNum;
                        strCard += ":";
                    }
                    item.SubItems.Add(strCard);
                    item.SubItems.Add(user.FaceCount > 0 ? "Y" : "N");
                    // FaceIdentify 0 selects the except-face text. The label goes into
                    // TNU.FACE_IDENTIFY, just after the Y/N face flag.
                    if (user.FaceIdentify == 0)
                    {
                        strPassback = MultiLanguage.GetText(MultiLanUnique.LBL_ExceptFace);//Converter
                    }
                    else
                    {
                        strPassback = MultiLanguage.GetText(MultiLanUnique.CHK_FaceIdentifyValues);
                    }
                    item.SubItems.Add(strPassback);

                    // A missing mobile key record yields an empty cell, so the iris cells keep
                    // their positions.
                    var mobileInfo = new DBFunction().GetUserMobileKey(user.ID);
                    if (mobileInfo == null)
                        item.SubItems.Add("");
                    else
                        item.SubItems.Add(mobileInfo.MobilePhone);

                    // Iris flag from IrisCount, then the iris label chosen by IrisIdentify.
                    item.SubItems.Add(user.IrisCount > 0 ? "Y" : "N");
                    if (user.IrisIdentify == 0)
                    {
                        strPassback = MultiLanguage.GetText(MultiLanUnique.HavaIris);//Converter
                    }
                    else
                    {
                        strPassback = MultiLanguage.GetText(MultiLanUnique.HavntIris);
                    }
                    item.SubItems.Add(strPassback);
                }
                // The status is always the last column, after the optional auth columns.
                item.SubItems.Add(status);

                if (!string.IsNullOrEmpty(status))
                {
                    item.ForeColor = Color.DarkRed;
                }
            }
            else
            {
                string strvisitorcompany = "";
                string strvisitorinfo = "";
                string strtargetbranch = "";
                string strtargetdepartment = "";
                string strtargetperson = "";
                string strtargetpurpose = "";

                // Visit fields come from the visitor cache. Branch and department are turned into
                // "code : name" text, while company, info, target and goal are shown as stored.
                Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(user.ID);
                if (visitor != null)
                {
                    strvisitorcompany = visitor.Company;
                    strtargetbranch = Common.GetCodeNameString(SystemConfig.BranchInfo.GetCodeName(visitor.Office));
                    strtargetdepartment = Common.GetCodeNameString(SystemConfig.DepartmentInfo.GetCodeName(visitor.Post));
                    strvisitorinfo = visitor.Info;
                    strtargetperson = visitor.Target;
                    strtargetpurpose = visitor.Goal;
                }
                else
                {
                    // A visitor without a visitor record is still listed, with blank visit fields
                    // and this status.
                    status = MultiLanguage.GetText(MultiLanUnique.MSG_ExceptPersonInfo);
                }

                // These 12 SubItems fill columns 1 to 12, in TNV order.
                item.SubItems.Add(uid);
                item.SubItems.Add(name);
                item.SubItems.Add(social_id);
                item.SubItems.Add(straccess);
                item.SubItems.Add(strvisitorcompany);
                item.SubItems.Add(strvisitorinfo);
                item.SubItems.Add(strtargetbranch);
                item.SubItems.Add(strtargetdepartment);
                item.SubItems.Add(strtargetperson);
                item.SubItems.Add(strtargetpurpose);
                // Visitors get the same Y/N picture flag from the count query above.
                item.SubItems.Add(strPicture);
                item.SubItems.Add(DataManager.GetAuthTypeFromAuthValue(user.AuthValue));

                // The visitor auth section holds fingerprint, identify, password, card and mobile
                // cells, with no face or iris, matching TNV 13 to 17.
                if (SystemConfig.ServerConfig.Gerneral.authdata == 1)
                {
                    item.SubItems.Add(user.FingerCount > 0 ? "Y" : "N");
                    item.SubItems.Add(strPassback);
                    item.SubItems.Add(strenterpass);
                    DBFunction ucf = new DBFunction();
                    List<UserCard> uc = ucf.GetUserCard(user.ID);
                    string strCard = "";
                    foreach (UserCard ec in uc)
                    {
                        strCard += ec.CardNum;
                        strCard += ":";
                    }
                    item.SubItems.Add(strCard);

                    var mobileInfo = new DBFunction().GetUserMobileKey(user.ID);
                    if (mobileInfo == null)
                        item.SubItems.Add("");
                    else
                        item.SubItems.Add(mobileInfo.MobilePhone);
                }
                // The status goes last, at 18 with authdata 1 and at 13 otherwise, which is why
                // TNV has no STATUS member.
                item.SubItems.Add(status);

                if (!string.IsNullOrEmpty(status))
                {
                    item.ForeColor = Color.DarkRed;
                }
            }

            // Rows are appended in call order, so they keep the order of the list given to
            // AddUserList.
            lsvData.Items.Add(item);
        }

        #endregion Event Handlers Group Search

        #region Event Handlers Group Data control
        /// <summary>
        /// Deletes checked rows one at a time, each from the database first. Only after a
        /// successful delete is onUpdate raised and the row and cache entries removed. The first
        /// failure stops the loop, leaves the remaining rows checked and skips the finish message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // CheckedIndices counts ticked rows, not selected ones.
            if (lsvData.CheckedIndices.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoSelData));
                return;
            }

            string str;
            if (cbbTarget.SelectedIndex == 0)
            { // User
                str = string.Format("[Selected User: {0}] {1}", lsvData.CheckedIndices.Count, MultiLanguage.GetText(MultiLanUnique.MSG_MsgAskDeleteUser));//Converter
            }
            else
            { // Visitor
                str = string.Format("[Selected Visitor: {0}] {1}", lsvData.CheckedIndices.Count, MultiLanguage.GetText(MultiLanUnique.MSG_MsgAskDeleteVisitor));
            }

            // Only OK continues. Closing the box in any other way that does not return Cancel also
            // proceeds.
            if (MessageBoxEx.Show(str, "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // msg stays true only if every checked row is deleted. The finish message depends on
            // it.
            bool msg = true;
            int index = 0;

            DBFunction DBFunc = new DBFunction();
            // Always takes the first checked index. Removing that row drops it from
            // CheckedIndices, so the loop ends when no checked rows remain or a delete fails.
            while (lsvData.CheckedIndices.Count > 0 && (index = lsvData.CheckedIndices[0]) >= 0)
            {
                // Column 1 holds the padded ID for both targets, since TNU.USERID and TNV.USERID
                // are both 1.
                int uid = System.Convert.ToInt32(lsvData.Items[index].SubItems[(int)TNU.USERID].Text);
                if (cbbTarget.SelectedIndex == 0)
                {
                    // The database delete comes first. The grid and caches are touched only when
                    // it returns true.
                    if (DBFunc.DBDeleteEmploye(uid))
                    {
                        if (onUpdate != null)
                        {
                            onUpdate(JOB.JOB_USER, JOB.DELETE, uid);
                        }
                        // RemoveAt shifts the rows, so the next pass reads CheckedIndices[0]
                        // again.
                        lsvData.Items.RemoveAt(index);
                        SystemConfig.UserInfo.Remove(uid);
                        // Both caches are updated so a later in-memory search no longer lists this
                        // user.
                        SystemConfig.EmployeeInfo.Remove(uid);
                    }
                    else
                    {
                        msg = false;
                        break;
                    }
                }
                else
                {
                    // The visitor path removes the row, the user cache entry and the visitor cache
                    // entry, and raises JOB_VISITOR.
                    if (DBFunc.DBDeleteVisitor(uid))
                    {
                        if (onUpdate != null)
                        {
                            onUpdate(JOB.JOB_VISITOR, JOB.DELETE, uid);
                        }
                        lsvData.Items.RemoveAt(index);
                        SystemConfig.UserInfo.Remove(uid);
                        SystemConfig.VisitorInfo.Remove(uid);
                    }
                    else
                    {
                        msg = false;
                        break;
                    }
                }
            }
            // Shown only when the loop ended because no checked rows remained.
            if (msg == true)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_DataDelFinish), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        #endregion Event Handlers Group Data control

        #region Event Handlers Group File I/O

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            // Export works on checked rows only. Nothing is written when none are checked.
            if (lsvData.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCheckedData));
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Text Files (*.csv) |*.csv";
            // The default name carries the current date as yyyyMMdd.
            dlg.FileName = string.Format("User_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));

            // Cancel ends here without a message. Any other result goes on to the extension check.
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            // EndsWith is case-sensitive, so a name ending in .CSV is refused here.
            if (!dlg.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoCSV));
                return;
            }
            WaitDialog.Show(true);
            WaitDialog.Message(dravalix.common.Global.strProcessing);
            // Start column 1 skips the checkbox column in both the header and the rows.
            bool saved = SaveTextFile(dlg.FileName, 1, true);
            WaitDialog.Close();
            // A false result means SaveTextFile logged an exception. The wait dialog is already
            // closed at this point.
            if (!saved)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MID_COMMON_FailProcess));
            }
        }

        /// <summary>
        /// Writes the header row and the checked rows as comma-joined text, starting at column
        /// startColIdx (1 skips the checkbox column). Values are written as the grid shows them,
        /// except that with authdata 1 the fingerprint, face, iris and picture columns are replaced
        /// by stored data. Exceptions are logged and false is returned; a file already opened may
        /// be left partly written.
        /// </summary>
        public bool SaveTextFile(string path, int startColIdx, bool ignoreCheckBox)
        {
            // Set to null after a successful close, so the finally block closes only a writer left
            // open by an exception.
            StreamWriter sw = null;
            try
            {
                // The code page is chosen once and used for both the header write and the row
                // writes.
                Encoding enc = null;
                // The code page follows the language setting. Other values use Encoding.Default,
                // which is the machine's ANSI code page on .NET Framework.
                if (dravalix.datamodel.SystemConfig.RemoteConfig.General.Language == 1)
                {
                    enc = Encoding.GetEncoding("ks_c_5601-1987");
                }
                else if (dravalix.datamodel.SystemConfig.RemoteConfig.General.Language == 2)
                {
                    enc = Encoding.GetEncoding("shift_jis");
                }
                else
                {
                    enc = Encoding.Default;
                }

                // FileMode.Create makes a new file or truncates an existing one before the header
                // is written.
                sw = new StreamWriter(new FileStream(path, FileMode.Create), enc);
                // Headers are trimmed and lowercased for the file only; the grid keeps its
                // captions.
                string[] headers = lsvData.Columns.OfType<ColumnHeader>()
                                    .Select(header => header.Text.Trim().ToLower()).ToArray();

                // Copies the cell texts of the checked rows into arrays, so later writes into a
                // record never touch the grid.
                string[][] contents = lsvData.CheckedItems.OfType<ListViewItem>()
                                    .Select(lvi => lvi.SubItems.OfType<ListViewItem.ListViewSubItem>()
                                    .Select(si => si.Text).ToArray()).ToArray();

                //Converter
                string s = string.Join(",", headers, startColIdx, headers.Length - startColIdx);
                // FileMode.Create above truncates any existing file. The header is written and the
                // file closed, then the file is reopened in Append mode for the rows.
                sw.WriteLine(s);
                sw.Close();
                sw.Dispose();


                // buf collects row text between writes to the append stream.
                string buf = "";
                // The same encoding is used again. Append mode places the rows after the header
                // line.
                sw = new StreamWriter(new FileStream(path, FileMode.Append), enc);
                // ii counts rows handled, for the progress display.
                int ii = 0;
                foreach (string[] record in contents)
                {
                    // Auth cells are swapped only when authdata is 1 and the record is long enough
                    // to hold the auth columns. Shorter rows are written as shown on screen.
                    if (SystemConfig.ServerConfig.Gerneral.authdata == 1 &&
                        record.Length > (cbbTarget.SelectedIndex == 0 ? (int)TNU.STATUS : (int)TNV.MOBILENUMBER + 1))
                    {
                        // These stay empty unless a fetch succeeds, and empty strings are what
                        // replace the Y/N flags otherwise.
                        string Localfp1 = "";
                        string faceData = "";
                        string irisData = "";
                        string picture1 = "";

                        // The indexes are TNU.AUTH_FP, AUTH_FACE, AUTH_IRIS and PICTURE (16, 20,
                        // 23, 14) for users, and TNV.AUTH_FP and PICTURE (13, 11) for visitors.
                        // Data is fetched only when one of those flags is Y.
                        if ((cbbTarget.SelectedIndex == 0 && (record[16] == "Y" || record[20] == "Y" || record[23] == "Y" || record[14] == "Y")) ||
                         (cbbTarget.SelectedIndex == 1 && (record[13] == "Y" || record[11] == "Y")))
                        {
                            // The member buffers are shared across records, and clearing them
                            // keeps a previous user's bytes out of this one.
                            Array.Clear(len, 0, 4);

                            Array.Clear(d_picture, 0, 30000);
                            Array.Clear(l_picture, 0, 4);
                            Array.Clear(d_iswidechar, 0, 4);
                            Array.Clear(l_iswidechar, 0, 4);
                            Array.Clear(d_textfir, 0, 20001);
                            Array.Clear(l_textfir, 0, 4);
                            Array.Clear(d_faceA, 0, 80000);
                            Array.Clear(l_faceA, 0, 4);
                            Array.Clear(d_iris, 0, 80000);
                            Array.Clear(l_iris, 0, 4);

                            // record[1] is the zero-padded ID text, used here as the L_ID value.
                            string strQuery = string.Format("where a.L_ID={0}", record[1]);
                            // The join starts from tuser for both targets and matches on L_ID.
                            // Five columns are read in one record read.
                            byte res = SocketManager.UDBClient.dbRecordRead(
                                "((((tuser a left outer join tEmploye b on a.L_ID=b.L_UID) left outer join iUserFinger c on a.L_ID = c.L_UID) left outer join iUserFace d on a.L_ID=d.L_UID) left outer join iUserIris f on a.L_ID=f.L_UID) left outer join iUserPicture e on a.L_ID=e.L_UID", 5, strQuery,
                                "c.L_isWideChar", DefColType.COL_LONG, d_iswidechar, d_iswidechar.Length, len,
                                "c.B_textFIR", DefColType.COL_LVBINARY, d_textfir, d_textfir.Length, l_textfir,
                                "d.B_Face", DefColType.COL_LVBINARY, d_faceA, d_faceA.Length, l_faceA,
                                "f.B_Iris", DefColType.COL_LVBINARY, d_iris, d_iris.Length, l_iris,
                                "B_Picture", DefColType.COL_BINARY, d_picture, d_picture.Length, l_picture
                                );
                            // Each part is taken only up to its returned length, and a length of 0
                            // leaves the field empty.
                            if (res == 0)
                            {
                                // Each part is used only when its returned length is above 0. The
                                // fingerprint text is decoded up to that length and the binary
                                // parts are Base64-encoded.
                                if (BitConverter.ToInt32(l_textfir, 0) > 0)
                                {
                                    Localfp1 = Common.GetString(d_textfir, 0, BitConverter.ToInt32(l_textfir, 0));
                                }
                                if (BitConverter.ToInt32(l_faceA, 0) > 0)
                                {
                                    // Base64 output contains no commas, so binary data stays
                                    // within one CSV field.
                                    faceData = Convert.ToBase64String(d_faceA, 0, BitConverter.ToInt32(l_faceA, 0));
                                }
                                if (BitConverter.ToInt32(l_iris, 0) > 0)
                                {
                                    irisData = Convert.ToBase64String(d_iris, 0, BitConverter.ToInt32(l_iris, 0));
                                }
                                if (BitConverter.ToInt32(l_picture, 0) > 0)
                                {
                                    picture1 = Convert.ToBase64String(d_picture, 0, BitConverter.ToInt32(l_picture, 0));
                                }
                            }
                        }

                        // These cells are overwritten even when nothing was fetched, so an
                        // exported row never keeps the on-screen Y/N flags in them.
                        if (cbbTarget.SelectedIndex == 0)
                        {
                            record[(int)TNU.AUTH_FP] = Localfp1;
                            record[(int)TNU.AUTH_FACE] = faceData;
                            record[(int)TNU.AUTH_IRIS] = irisData;
                            record[(int)TNU.PICTURE] = picture1;
                        }
                        else if (cbbTarget.SelectedIndex == 1)
                        {
                            record[(int)TNV.AUTH_FP] = Localfp1;
                            record[(int)TNV.PICTURE] = picture1;
                        }
                    }

                    // Each row is cut to the header's column count, so a record must have at least
                    // as many cells as there are columns.
                    buf += string.Join(",", record, startColIdx, headers.Length - startColIdx) + Environment.NewLine;
                    // ii is incremented before the progress call, so progress runs from 1 to
                    // contents.Length.
                    ii++;
                    // Rows collect in buf and are written once it passes 10000 characters, rather
                    // than one write per row.
                    if (buf.Length > 10000)
                    {
                        sw.Write(buf);
                        buf = "";
                    }

                    // Progress runs once per exported row.
                    WaitDialog.Message(MultiLanguage.GetText(MultiLanUnique.LBL_ExportingGoing), ii, contents.Length);

                    // Clears only the copied strings; the grid is unaffected.
                    Array.Clear(record, 0, record.Length);
                }
                // Drops the final line break so the file does not end with an empty row.
                buf = buf.TrimEnd(new char[] { '\r', '\n' });
                // Writes the last batch, which may be under 10000 characters or empty.
                sw.Write(buf);

                // Closed here so the file is complete before true is returned, and set to null so
                // finally does not close it again.
                sw.Close(); sw = null;
                return true;
            }
            catch (Exception e)
            {
                // Any exception, from the file or the database, is logged and reported as false.
                // Rows already written stay in the file.
                log.Error(e);
                return false;
            }
            finally
            {
                // Closes a writer left open by an exception. After the header stage this is the
                // append stream.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        #endregion Event Handlers Group File I/O

        #region Event Handlers Group Export to USB

        /// <summary>
        /// Passes the live CheckedItems collection of lsvData, not a copy, so it follows the grid's
        /// check state while the dialog is open.
        /// </summary>
        private void btnExportToUSB_Click(object sender, EventArgs e)
        {
            // Only checked rows are exported. Nothing happens without at least one.
            if (lsvData.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoSelData));
                return;
            }

            ExportUserToUSBFm form = new ExportUserToUSBFm();

            // ExportUserToUSBFm receives the collection itself, so unchecking rows while the
            // dialog is open changes what it sees.
            form.m_list = lsvData.CheckedItems;
            form.ShowDialog();
        }

        #endregion Event Handlers Group Export to USB

        #region Event Handlers Group Sync UDB to Terminal

        private void btnSendTerminal_Click(object sender, EventArgs e)
        {
            if (lsvData.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoSelData));
                return;
            }

            // The dialog gets ID strings, not User objects, so it works from the padded text in
            // column 1.
            SyncTerminalFm form = new SyncTerminalFm();

            // Sends the padded ID text from column 1 of each checked row.
            form.m_SelectList = (from ListViewItem item in lsvData.CheckedItems
                                 select item.SubItems[1].Text).ToList();
            // The same SEND_USER3 command value is used for the terminal read in GetTerminalUser.
            form.m_SendType = SocketManager.CMD.SEND_USER3;
            form.ShowDialog();
        }

        /// <summary>
        /// Closing raises FormClosing, which removes the socket subscription.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion Event Handlers Group Sync UDB to Terminal

        /// <summary>
        /// Ticking clears and disables every auth box and the AND/OR choice, so the search ignores
        /// auth type. Clearing raises chkAuthType_CheckedChanged once for each box that was
        /// checked.
        /// </summary>
        private void chkAllSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking only re-enables the boxes. It does not restore earlier checks, so the
            // boxes stay cleared.
            if (chkAllSearch.Checked)
            {
                // Boxes are cleared before they are disabled. Each cleared box raises
                // chkAuthType_CheckedChanged, which sees a lower count and changes nothing.
                chkFP.Checked = false;
                chkFpCard.Checked = false;
                chkPW.Checked = false;
                chkCard.Checked = false;
                chkFace.Checked = false;
                chkIris.Checked = false;
                chkMobileKey.Checked = false;

                chkFP.Enabled = false;
                chkFpCard.Enabled = false;
                chkPW.Enabled = false;
                chkCard.Enabled = false;
                chkFace.Enabled = false;
                chkIris.Enabled = false;
                chkMobileKey.Enabled = false;

                cbAndor.Enabled = false;
            }
            else
            {
                // cbAndor is re-enabled together with the boxes. It keeps its last AND or OR
                // choice.
                chkFP.Enabled = true;
                chkFpCard.Enabled = true;
                chkPW.Enabled = true;
                chkCard.Enabled = true;
                chkFace.Enabled = true;
                chkIris.Enabled = true;
                chkMobileKey.Enabled = true;

                cbAndor.Enabled = true;
            }
        }

        /// <summary>
        /// Packs the auth checkboxes into the bit layout of User.AuthValue. In the low byte, bit 0
        /// is finger, bit 1 fp+card, bit 2 password, bit 3 card, bit 4 cardid, bit 5 operation
        /// (AND) and bit 6 identify. In the second byte, bit 0 is face and bit 1 is mobile key.
        /// Example: finger and card with AND give 1 + 8 + 32 = 41, and adding face gives 41 + 256 =
        /// 297.
        /// </summary>
        private int GetAuthValue(USER_PROPERTY up, USER_PROPERTY_EX up_ex)
        {
            // Four bytes, of which only bytes 0 and 1 are written. The upper two stay 0, so the
            // result fits in 16 bits.
            byte[] authvalue = new byte[4];

            // Each shift is at most 6, so every (byte) cast keeps the full value.
            authvalue[0] |= (byte)(((up.identify) ? 1 : 0) << 6);
            // Operation (AND) is bit 5, value 32. AppendAuthCondition keeps it in all four values
            // it compares.
            authvalue[0] |= (byte)(((up.operation) ? 1 : 0) << 5);
            authvalue[0] |= (byte)(((up.cardid) ? 1 : 0) << 4);
            authvalue[0] |= (byte)(((up.card) ? 1 : 0) << 3);
            authvalue[0] |= (byte)(((up.password) ? 1 : 0) << 2);
            authvalue[0] |= (byte)(((up.fpcard) ? 1 : 0) << 1);
            // Finger is bit 0, value 1. FP+Card is bit 1, value 2.
            authvalue[0] |= (byte)((up.finger) ? 1 : 0);

            // Face is bit 0 of the second byte, value 256 in the result.
            authvalue[1] |= (byte)((up_ex.face) ? 1 : 0);
            // Mobile key is bit 1 of the second byte, value 512 in the result.
            authvalue[1] |= (byte)(((up_ex.mobilekey) ? 1 : 0) << 1);
            authvalue[1] |= (byte)(((up_ex.iris) ? 1 : 0) >> 3);

            // BitConverter follows the machine byte order, which is little-endian for .NET
            // Framework on Windows, so authvalue[0] is the low byte. This has to agree with
            // Property + (Property_Ex << 8) in GetUserInfo, or terminal values and memory values
            // never compare equal.
            return BitConverter.ToInt32(authvalue, 0);
        }

        private void SearchUserDataFm_Move(object sender, EventArgs e)
        {
            // Rewritten on every move of this form.
            Global.ParentDlgPoint = Location;
        }

        private void SearchUserDataFm_Resize(object sender, EventArgs e)
        {
            // Rewritten on every resize of this form.
            Global.ParentDlgSize = Size;
        }

        /// <summary>
        /// Reads the user list of the terminal chosen in cbbCode. The exchange is a count request
        /// (Param3[0] 3), then requests for pages of up to 10 users (Param3[0] 4) until m_upcount
        /// is reached. Replies arrive in Client_onSocketReceive. timer_event is started after each
        /// request, and its tick fakes a failed count reply.
        /// </summary>
        private void GetTerminalUser()
        {
            // Without a terminal entry selected, nothing is sent and the grid is left as it is.
            if (cbbCode.SelectedIndex < 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoSelData));
                return;
            }

            // The wait dialog stays open until GetUserCount or GetUserInfo closes it, or until the
            // timeout reply goes through GetUserCount.
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.WI3_GetUser);//Converter
            // Clearing rows and resetting m_upbase and m_upcount makes each read start from offset
            // 0 with an empty grid.
            lsvData.Items.Clear();
            m_upbase = 0;
            m_upcount = 0;
            // Common.GetCode takes the leading code of a "0007 : name" entry, which
            // Convert.ToInt32 reads as 7.
            m_TerminalID = Convert.ToInt32(Common.GetCode(cbbCode.Text));

            // The request carries only a header. ExtraDataLen 0 means no body follows.
            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.SEND_USER3;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_TerminalID;
            // Param3[0] 3 asks for the count. The reply comes back with the same Param3 value,
            // which selects GetUserCount.
            ph.Param3[0] = 3;
            ph.ExtraDataLen = 0;
            // The checksum is taken over the header as filled so far, so every field it should
            // cover must be set before this line.
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0;

            // Sent through the same shared client whose onSocketReceive delivers the reply to
            // Client_onSocketReceive.
            SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);

            // If no command-39 reply arrives within the 20000 ms interval of timer_event,
            // timer_event_Tick reports a timeout.
            SafeCallMethod.SafeInvoke(this, new Action<SearchUserDataFm>(l => { this.timer_event.Start(); }));
        }

        /// <summary>
        /// Called for every message the shared client receives, and directly by timer_event_Tick.
        /// UI work goes through SafeCallMethod.SafeInvoke.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            // The lock covers the whole handler, so a socket callback and a timer-raised call
            // never run it at the same time.
            lock (_syncReceivedLock)
            {
                // The header is a local copy, so the lambdas below capture this message's values.
                PACKET_HEADER ph = e.PacketHeader;
                byte[] exData = null;
                // ExtraData can be null, as in the timeout packet, so it is cloned only when
                // present.
                if (e.ExtraData != null)
                    exData = (byte[])e.ExtraData.Clone();

                // 응답 Command가 여러개인 경우(like CMD_UG), 개별 처리하기 위해 param3의 값을 switch~case 문으로 체크하도록 작성.
                if (ph.Command == (byte)SocketManager.CMD.SEND_USER3_FACE) // Terminal이 offline 상태에서 요청이 왔을 때
                {
                }
                else if (ph.Command == (byte)SocketManager.CMD.SEND_USER3)
                {
                    // Any command-39 reply cancels the pending timeout, whatever its Param3.
                    SafeCallMethod.SafeInvoke(this, new Action<SearchUserDataFm>(l => { this.timer_event.Stop(); }));
                    // Param3[0] selects the step: 3 is the count reply and 4 a page of users. 1, 2
                    // and other values are ignored.
                    switch (ph.Param3[0])
                    {
                        //receive userinfo count.
                        case 1:
                        case 2:
                            break;
                        case 3:
                            // The handlers run through SafeInvoke because they change controls and
                            // may be entered from a socket callback.
                            SafeCallMethod.SafeInvoke(this, new Action<SearchUserDataFm>(l => { this.GetUserCount(ph); }));
                            break;
                        case 4:
                            // e.ExtraData holds the page's user records back to back.
                            SafeCallMethod.SafeInvoke(this, new Action<SearchUserDataFm>(l => { this.GetUserInfo(ph, e.ExtraData); }));
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the count reply. ErrorCode[0] 0x30 is ASCII '0' and counts as success. Anything
        /// else, including the '1' of the timeout packet, closes the wait dialog and shows the
        /// error code text. When there are users to read, it asks for the first page starting at
        /// m_upbase.
        /// </summary>
        private void GetUserCount(PACKET_HEADER ph)
        {
            // Taken from Param2 before the error check, so a failure reply also overwrites it.
            m_upcount = ph.Param2;
            if (ph.ErrorCode[0] == 0x30)
            {
                // m_upbase is 0 after GetTerminalUser, so any positive count starts the first
                // page.
                if (m_upcount > m_upbase)
                {
                    ph = new PACKET_HEADER();
                    ph.Start = SocketManager.START_MARK;
                    ph.Command = (byte)SocketManager.CMD.SEND_USER3;
                    ph.ClientID = SystemConfig.CID;
                    ph.TerminalID = m_TerminalID;
                    // Pages for 25 users: (Param1 0, Param2 10), then (10, 10), then (20, 5).
                    ph.Param1 = m_upbase;
                    if (m_upcount - m_upbase > 10)//한번에 10명의 데이터 전송을 요청
                        ph.Param2 = 10;
                    else
                        ph.Param2 = m_upcount - m_upbase;
                    // Param3[0] 4 asks for Param2 users starting at offset Param1.
                    ph.Param3[0] = 4;
                    ph.ExtraDataLen = 0;
                    ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                    ph.ExtraCheckSum = 0;

                    SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);

                    // Each request gets its own 20000 ms timeout window.
                    timer_event.Start();
                }
                else
                {
                    // m_upcount 0 means the terminal has no users, and nothing more is requested.
                    lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoData);//Converter
                    WaitDialog.Close();
                }
            }
            else
            {
                WaitDialog.Close();
                lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.WI3_GetFail), Common.GetString(ph.ErrorCode));
            }
        }

        /// <summary>
        /// Handles one page: ExtraData holds Param2 PK_USER_INFO records back to back. Each record
        /// is compared with the in-memory user by name (NULs trimmed) and by auth value. A user
        /// missing from memory, or one that differs, is listed with a status rather than skipped.
        /// Afterwards it either requests the next page or finishes the read.
        /// </summary>
        private void GetUserInfo(PACKET_HEADER ph, byte[] exData)
        {
            try
            {
                // 0x30 is ASCII '0', the success code. Any other first byte shows the error code
                // text.
                if (ph.ErrorCode[0] == 0x30)
                {
                    // Set before parsing so the next request starts after this page; for example,
                    // Param1 10 and Param2 10 give 20.
                    m_upbase = ph.Param1 + ph.Param2;
                    int read = 0;
                    // One record-sized scratch buffer is reused for every record in the page.
                    byte[] bufData = new byte[Marshal.SizeOf(new PK_USER_INFO())];
                    // Reads Param2 records. Param2 is the page size requested, at most 10.
                    for (int i = 0; i < ph.Param2; i++)
                    {
                        PK_USER_INFO ui = new PK_USER_INFO();
                        // Records are read at fixed Marshal.SizeOf steps. If ExtraData holds fewer
                        // than Param2 records, the read ends in the catch below, which shows the
                        // exception text and closes the wait dialog.
                        Common.memcpy(bufData, 0, exData, read, Marshal.SizeOf(new PK_USER_INFO()));
                        // Converts the raw record bytes into the PK_USER_INFO layout.
                        ui = (PK_USER_INFO)DataManager.ByteToStruct(bufData, ui);
                        read += Marshal.SizeOf(new PK_USER_INFO());
                        // NULs are stripped only in the comparison below. The new User built for
                        // an unknown ID gets this string as it is.
                        string user_name = Common.GetString(ui.UserName);
                        // Same layout as GetAuthValue: Property is the low byte and Property_Ex
                        // the second byte.
                        int user_auth = ui.Property + (ui.Property_Ex << 8);

                        // Looked up by the terminal's UserID in the in-memory cache.
                        User user = SystemConfig.UserInfo.GetUser(ui.UserID);
                        if (user == null)
                        {
                            user = new User();
                            user.ID = ui.UserID;
                            user.Name = user_name;
                            user.AuthValue = user_auth;

                            // A temporary User for display only; it is not added to
                            // SystemConfig.UserInfo.
                            AddUserList(user, MultiLanguage.GetText(MultiLanUnique.MSG_ExceptPersonInfo));
                        }
                        else
                        {
                            // Example: memory AuthValue 41 against terminal Property 41 with
                            // Property_Ex 1 gives 41 + 256 = 297, which differs, so the row gets
                            // the mismatch status.
                            if ((user.Name != user_name.Replace("\0", "")) ||
                                (user.AuthValue != user_auth))
                            {
                                AddUserList(user, MultiLanguage.GetText(MultiLanUnique.GetMismatch));
                            }
                            else
                            {
                                AddUserList(user);
                            }
                        }

                        // Progress counts from Param1, the offset of this page.
                        WaitDialog.Message(Global.strProcessing, ph.Param1 + i, m_upcount);
                    }

                    // Pages continue while users remain. Example: 25 users give pages at offsets
                    // 0, 10 and 20, and m_upbase reaching 25 ends the read.
                    if (m_upcount > m_upbase)
                    {
                        ph = new PACKET_HEADER();
                        ph.Start = SocketManager.START_MARK;
                        ph.Command = (byte)SocketManager.CMD.SEND_USER3;
                        ph.ClientID = SystemConfig.CID;
                        ph.TerminalID = m_TerminalID;
                        ph.Param1 = m_upbase;
                        if (m_upcount - m_upbase > 10)//한번에 10명의 데이터 전송을 요청
                            ph.Param2 = 10;
                        else
                            ph.Param2 = m_upcount - m_upbase;
                        ph.Param3[0] = 4;
                        ph.ExtraDataLen = 0;
                        ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
                        ph.ExtraCheckSum = 0;

                        SocketManager.Client.SendMessage(DataManager.StructToByte(ph), false);

                        SafeCallMethod.SafeInvoke(this, new Action<SearchUserDataFm>(l => { this.timer_event.Start(); }));
                    }
                    else
                    {
                        // The status and wait dialog are closed only after the last page, so
                        // partial reads keep the dialog open.
                        lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.LBL_SuccessGetUserlist);//Converter
                        WaitDialog.Close();
                        // Replaces the success text set just above with the row count, and that
                        // count reflects the name filter applied in AddUserList.
                        lblStatus.Text = string.Format("{0} {1}", MultiLanguage.GetText(MultiLanUnique.LBL_Totalusers), lsvData.Items.Count);
                    }
                }
                else
                {
                    // A failed page stops the read. Rows already added stay in the grid.
                    lblStatus.Text = string.Format(MultiLanguage.GetText(MultiLanUnique.WI3_GetFail), Common.GetString(ph.ErrorCode));
                    WaitDialog.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from parsing or from AddUserList end the read with the message in
                // lblStatus.
                lblStatus.Text = ex.Message;
                WaitDialog.Close();
            }
        }

        /// <summary>
        /// Fires when no command-39 reply arrived in time. It builds a count reply whose ErrorCode
        /// starts with '1' and passes it through Client_onSocketReceive. GetUserCount then takes
        /// its failure path and closes the wait dialog.
        /// </summary>
        private void timer_event_Tick(object sender, EventArgs e)
        {
            // Stopped first so the fake reply is raised only once.
            timer_event.Stop();

            // Built like a real count reply, with the current m_TerminalID, so it goes through the
            // same dispatch.
            PACKET_HEADER ph = new PACKET_HEADER();
            ph.Start = SocketManager.START_MARK;
            ph.Command = (byte)SocketManager.CMD.SEND_USER3;
            ph.ClientID = SystemConfig.CID;
            ph.TerminalID = m_TerminalID;
            ph.Param3[0] = 3;
            // ErrorCode[0] becomes '1' instead of 0x30, so GetUserCount shows this code through
            // WI3_GetFail.
            ph.ErrorCode = Common.GetBytes("1010");//Timeout 에러
            ph.ExtraDataLen = 0;
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            ph.ExtraCheckSum = 0;

            SocketReceivedInfoEvent ev = new SocketReceivedInfoEvent();

            // No ExtraData is set. The count path does not read it, and the clone in
            // Client_onSocketReceive is skipped.
            ev.PacketHeader = ph;

            // Called on the UI thread. The lock in Client_onSocketReceive keeps it from running
            // during a socket callback.
            Client_onSocketReceive(this, ev);
        }

        /// <summary>
        /// Enforces combination limits on each change. Under OR, password plus two other types is
        /// refused, and four or more types are refused in any mode. A refused change is undone by
        /// toggling the box, which raises this handler again with a lower count. FP+Card is not
        /// counted; once checked, it clears and disables every other type.
        /// </summary>
        private void chkAuthType_CheckedChanged(object sender, EventArgs e)
        {
            // sender is whichever auth box changed, and a refused change is undone on that box.
            CheckBox chk = (CheckBox)sender;

            // Counts the boxes that are ticked after this change, FP+Card excluded.
            int count = 0;
            if (chkFP.Checked) count++;
            if (chkPW.Checked) count++;
            if (chkCard.Checked) count++;
            if (chkFace.Checked) count++;
            if (chkIris.Checked) count++;
            if (chkMobileKey.Checked) count++;

            // Example: with fingerprint and card checked under OR, ticking password makes the
            // count 3 with password included, so the tick is undone.
            if (count >= 3 && chkPW.Checked && cbAndor.SelectedIndex == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgDoesntAuthPwd));
                // Toggling back re-raises this handler with one box fewer, so neither limit trips
                // and the recursion stops after one level.
                chk.Checked = !chk.Checked;
                return;
            }

            // Example: under AND with fingerprint, card and face ticked, ticking mobile key makes
            // the count 4, so it is undone.
            if (count >= 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgOverFourAuth));
                chk.Checked = !chk.Checked;
                return;
            }

            // Boxes are identified by their localized captions, so the captions set in
            // InitControlText must stay distinct.
            if (chk.Text == MultiLanguage.GetText(MultiLanUnique.CHK_Finger))
            {
                return;
            }

            // Only FP+Card changes other boxes. The other boxes need nothing beyond the limits
            // above.
            if (chk.Text == MultiLanguage.GetText(MultiLanUnique.CHK_FPCard))
            {
                if (chkFpCard.Checked == true)
                {
                    // Each box cleared here raises this handler again with a lower count, which
                    // changes nothing more.
                    chkFP.Checked = false;
                    chkPW.Checked = false;
                    chkCard.Checked = false;
                    chkFace.Checked = false;
                    chkIris.Checked = false;
                    chkMobileKey.Checked = false;

                    chkFP.Enabled = false;
                    chkPW.Enabled = false;
                    chkCard.Enabled = false;
                    chkFace.Enabled = false;
                    chkIris.Enabled = false;
                    chkMobileKey.Enabled = false;
                }
                else
                {
                    // Unticking FP+Card re-enables the other boxes but does not re-tick any of
                    // them.
                    chkFP.Enabled = true;
                    chkPW.Enabled = true;
                    chkCard.Enabled = true;
                    chkFace.Enabled = true;
                    chkIris.Enabled = true;
                    chkMobileKey.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Raised both by the operator and by Load, which sets the box from the current config.
        /// </summary>
        private void chkIncludeAuthData_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the shared server config, which AddUserList, SaveTextFile and
            // cbbTarget_SelectedIndexChanged read. The column layout picks it up on the next
            // target change.
            SystemConfig.ServerConfig.Gerneral.authdata = chkIncludeAuthData.Checked ? 1 : 0;
        }

        /// <summary>
        /// After the handler is removed, replies reaching the shared client no longer reach this
        /// form.
        /// </summary>
        private void SearchUserDataFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method.
            dravalix.socket.SocketManager.Client.onSocketReceive -= new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);
        }

        #region Designer

        /// <summary>
        /// components holds timer_event, so disposing it also stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the controls. Six auth boxes share chkAuthType_CheckedChanged,
        /// and chkIris has no CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbbTarget = new System.Windows.Forms.ComboBox();
            this.cbbDetail = new dravalix.controls.ComboBoxEx();
            this.cbbCode = new dravalix.controls.ComboBoxEx();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lblDetail = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grbAuthType = new System.Windows.Forms.GroupBox();
            this.chkMobileKey = new System.Windows.Forms.CheckBox();
            this.chkCard = new System.Windows.Forms.CheckBox();
            this.chkFpCard = new System.Windows.Forms.CheckBox();
            this.chkFace = new System.Windows.Forms.CheckBox();
            this.chkPW = new System.Windows.Forms.CheckBox();
            this.chkFP = new System.Windows.Forms.CheckBox();
            this.lblCombination = new System.Windows.Forms.Label();
            this.cbAndor = new System.Windows.Forms.ComboBox();
            this.chkAllSearch = new System.Windows.Forms.CheckBox();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnSendTerminal = new dravalix.controls.ColorButton();
            this.btnExportToUSB = new dravalix.controls.ColorButton();
            this.btnSaveFile = new dravalix.controls.ColorButton();
            this.btnSearch = new dravalix.controls.ColorButton();
            this.lsvData = new dravalix.controls.ListViewEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkIncludeAuthData = new System.Windows.Forms.CheckBox();
            this.cbbName = new System.Windows.Forms.ComboBox();
            this.lblName = new System.Windows.Forms.Label();
            this.timer_event = new System.Windows.Forms.Timer(this.components);
            this.chkIris = new System.Windows.Forms.CheckBox();
            this.grbAuthType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbbTarget
            // 
            this.cbbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTarget.FormattingEnabled = true;
            this.cbbTarget.Location = new System.Drawing.Point(102, 10);
            this.cbbTarget.Name = "cbbTarget";
            this.cbbTarget.Size = new System.Drawing.Size(121, 20);
            this.cbbTarget.TabIndex = 5;
            this.cbbTarget.SelectedIndexChanged += new System.EventHandler(this.cbbTarget_SelectedIndexChanged);
            // 
            // cbbDetail
            // 
            this.cbbDetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDetail.FormattingEnabled = true;
            this.cbbDetail.Location = new System.Drawing.Point(102, 39);
            this.cbbDetail.Name = "cbbDetail";
            this.cbbDetail.Size = new System.Drawing.Size(121, 20);
            this.cbbDetail.TabIndex = 5;
            this.cbbDetail.SelectedIndexChanged += new System.EventHandler(this.cbbDetail_SelectedIndexChanged);
            // 
            // cbbCode
            // 
            this.cbbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCode.FormattingEnabled = true;
            this.cbbCode.Location = new System.Drawing.Point(286, 39);
            this.cbbCode.Name = "cbbCode";
            this.cbbCode.Size = new System.Drawing.Size(182, 20);
            this.cbbCode.Sorted = true;
            this.cbbCode.TabIndex = 5;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(7, 14);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(63, 12);
            this.lblTarget.TabIndex = 6;
            this.lblTarget.Text = "#조건 지정";
            // 
            // lblDetail
            // 
            this.lblDetail.AutoSize = true;
            this.lblDetail.Location = new System.Drawing.Point(7, 42);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new System.Drawing.Size(63, 12);
            this.lblDetail.TabIndex = 6;
            this.lblDetail.Text = "#세부 지정";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(238, 43);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 12);
            this.lblCode.TabIndex = 6;
            this.lblCode.Text = "#코드";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(40, 740);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(41, 12);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Ready";
            // 
            // grbAuthType
            // 
            this.grbAuthType.Controls.Add(this.chkIris);
            this.grbAuthType.Controls.Add(this.chkMobileKey);
            this.grbAuthType.Controls.Add(this.chkCard);
            this.grbAuthType.Controls.Add(this.chkFpCard);
            this.grbAuthType.Controls.Add(this.chkFace);
            this.grbAuthType.Controls.Add(this.chkPW);
            this.grbAuthType.Controls.Add(this.chkFP);
            this.grbAuthType.Controls.Add(this.lblCombination);
            this.grbAuthType.Controls.Add(this.cbAndor);
            this.grbAuthType.Controls.Add(this.chkAllSearch);
            this.grbAuthType.Location = new System.Drawing.Point(477, 3);
            this.grbAuthType.Name = "grbAuthType";
            this.grbAuthType.Size = new System.Drawing.Size(533, 72);
            this.grbAuthType.TabIndex = 62;
            this.grbAuthType.TabStop = false;
            // 
            // chkMobileKey
            // 
            this.chkMobileKey.AutoSize = true;
            this.chkMobileKey.Location = new System.Drawing.Point(396, 50);
            this.chkMobileKey.Name = "chkMobileKey";
            this.chkMobileKey.Size = new System.Drawing.Size(84, 16);
            this.chkMobileKey.TabIndex = 3;
            this.chkMobileKey.Text = "MobileKey";
            this.chkMobileKey.UseVisualStyleBackColor = true;
            this.chkMobileKey.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkCard
            // 
            this.chkCard.AutoSize = true;
            this.chkCard.Location = new System.Drawing.Point(342, 50);
            this.chkCard.Name = "chkCard";
            this.chkCard.Size = new System.Drawing.Size(51, 16);
            this.chkCard.TabIndex = 3;
            this.chkCard.Text = "Card";
            this.chkCard.UseVisualStyleBackColor = true;
            this.chkCard.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkFpCard
            // 
            this.chkFpCard.AutoSize = true;
            this.chkFpCard.Location = new System.Drawing.Point(258, 50);
            this.chkFpCard.Name = "chkFpCard";
            this.chkFpCard.Size = new System.Drawing.Size(72, 16);
            this.chkFpCard.TabIndex = 3;
            this.chkFpCard.Text = "FP_Card";
            this.chkFpCard.UseVisualStyleBackColor = true;
            this.chkFpCard.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkFace
            // 
            this.chkFace.AutoSize = true;
            this.chkFace.Location = new System.Drawing.Point(192, 50);
            this.chkFace.Name = "chkFace";
            this.chkFace.Size = new System.Drawing.Size(52, 16);
            this.chkFace.TabIndex = 3;
            this.chkFace.Text = "Face";
            this.chkFace.UseVisualStyleBackColor = true;
            this.chkFace.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkPW
            // 
            this.chkPW.AutoSize = true;
            this.chkPW.Location = new System.Drawing.Point(102, 50);
            this.chkPW.Name = "chkPW";
            this.chkPW.Size = new System.Drawing.Size(81, 16);
            this.chkPW.TabIndex = 3;
            this.chkPW.Text = "Password";
            this.chkPW.UseVisualStyleBackColor = true;
            this.chkPW.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkFP
            // 
            this.chkFP.AutoSize = true;
            this.chkFP.Location = new System.Drawing.Point(16, 50);
            this.chkFP.Name = "chkFP";
            this.chkFP.Size = new System.Drawing.Size(83, 16);
            this.chkFP.TabIndex = 3;
            this.chkFP.Text = "Fingerprint";
            this.chkFP.UseVisualStyleBackColor = true;
            this.chkFP.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // lblCombination
            // 
            this.lblCombination.AutoSize = true;
            this.lblCombination.Location = new System.Drawing.Point(14, 26);
            this.lblCombination.Name = "lblCombination";
            this.lblCombination.Size = new System.Drawing.Size(35, 12);
            this.lblCombination.TabIndex = 2;
            this.lblCombination.Text = "#조합";
            // 
            // cbAndor
            // 
            this.cbAndor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAndor.FormattingEnabled = true;
            this.cbAndor.Location = new System.Drawing.Point(110, 22);
            this.cbAndor.Name = "cbAndor";
            this.cbAndor.Size = new System.Drawing.Size(84, 20);
            this.cbAndor.TabIndex = 1;
            // 
            // chkAllSearch
            // 
            this.chkAllSearch.AutoSize = true;
            this.chkAllSearch.Location = new System.Drawing.Point(17, 3);
            this.chkAllSearch.Name = "chkAllSearch";
            this.chkAllSearch.Size = new System.Drawing.Size(98, 16);
            this.chkAllSearch.TabIndex = 0;
            this.chkAllSearch.Text = "chkAllSearch";
            this.chkAllSearch.UseVisualStyleBackColor = true;
            this.chkAllSearch.CheckedChanged += new System.EventHandler(this.chkAllSearch_CheckedChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(943, 261);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(115, 25);
            this.btnDelete.TabIndex = 60;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(92, 92, 92);
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(114, 114, 116);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnClose.Location = new System.Drawing.Point(943, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(115, 25);
            this.btnClose.TabIndex = 59;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSendTerminal
            // 
            this.btnSendTerminal.AccessibleDescription = "";
            this.btnSendTerminal.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSendTerminal.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSendTerminal.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSendTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSendTerminal.ButtonText = "#단말로 전송";
            this.btnSendTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnSendTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSendTerminal.Location = new System.Drawing.Point(943, 354);
            this.btnSendTerminal.Name = "btnSendTerminal";
            this.btnSendTerminal.Size = new System.Drawing.Size(115, 25);
            this.btnSendTerminal.TabIndex = 59;
            this.btnSendTerminal.Click += new System.EventHandler(this.btnSendTerminal_Click);
            // 
            // btnExportToUSB
            // 
            this.btnExportToUSB.AccessibleDescription = "";
            this.btnExportToUSB.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnExportToUSB.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnExportToUSB.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnExportToUSB.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnExportToUSB.ButtonText = "#USB로 내보내기";
            this.btnExportToUSB.ButtonTextColor = System.Drawing.Color.White;
            this.btnExportToUSB.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnExportToUSB.Location = new System.Drawing.Point(943, 323);
            this.btnExportToUSB.Name = "btnExportToUSB";
            this.btnExportToUSB.Size = new System.Drawing.Size(115, 25);
            this.btnExportToUSB.TabIndex = 59;
            this.btnExportToUSB.Click += new System.EventHandler(this.btnExportToUSB_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.AccessibleDescription = "";
            this.btnSaveFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSaveFile.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSaveFile.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSaveFile.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSaveFile.ButtonText = "#파일 저장";
            this.btnSaveFile.ButtonTextColor = System.Drawing.Color.White;
            this.btnSaveFile.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSaveFile.Location = new System.Drawing.Point(943, 292);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(115, 25);
            this.btnSaveFile.TabIndex = 58;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = "";
            this.btnSearch.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnSearch.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnSearch.ButtonText = "#조회";
            this.btnSearch.ButtonTextColor = System.Drawing.Color.White;
            this.btnSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnSearch.Location = new System.Drawing.Point(943, 230);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(115, 25);
            this.btnSearch.TabIndex = 61;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lsvData
            // 
            this.lsvData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.lsvData.CheckBoxes = true;
            this.lsvData.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.GridLinesColor = System.Drawing.Color.White;
            this.lsvData.Location = new System.Drawing.Point(40, 229);
            this.lsvData.Message = null;
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(897, 509);
            this.lsvData.SortList = true;
            this.lsvData.TabIndex = 7;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.chkIncludeAuthData);
            this.panel1.Controls.Add(this.grbAuthType);
            this.panel1.Controls.Add(this.lblDetail);
            this.panel1.Controls.Add(this.cbbName);
            this.panel1.Controls.Add(this.cbbTarget);
            this.panel1.Controls.Add(this.lblTarget);
            this.panel1.Controls.Add(this.cbbCode);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.cbbDetail);
            this.panel1.Location = new System.Drawing.Point(40, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 107);
            this.panel1.TabIndex = 63;
            // 
            // chkIncludeAuthData
            // 
            this.chkIncludeAuthData.AutoSize = true;
            this.chkIncludeAuthData.Location = new System.Drawing.Point(9, 71);
            this.chkIncludeAuthData.Name = "chkIncludeAuthData";
            this.chkIncludeAuthData.Size = new System.Drawing.Size(222, 16);
            this.chkIncludeAuthData.TabIndex = 63;
            this.chkIncludeAuthData.Text = "# 데이터 내보내기 시 인증 메체 포함";
            this.chkIncludeAuthData.UseVisualStyleBackColor = true;
            this.chkIncludeAuthData.CheckedChanged += new System.EventHandler(this.chkIncludeAuthData_CheckedChanged);
            // 
            // cbbName
            // 
            this.cbbName.FormattingEnabled = true;
            this.cbbName.Location = new System.Drawing.Point(286, 10);
            this.cbbName.Name = "cbbName";
            this.cbbName.Size = new System.Drawing.Size(182, 20);
            this.cbbName.TabIndex = 5;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(238, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "#이름";
            // 
            // timer_event
            // 
            this.timer_event.Interval = 20000;
            this.timer_event.Tick += new System.EventHandler(this.timer_event_Tick);
            // 
            // chkIris
            // 
            this.chkIris.AutoSize = true;
            this.chkIris.Location = new System.Drawing.Point(481, 50);
            this.chkIris.Name = "chkIris";
            this.chkIris.Size = new System.Drawing.Size(41, 16);
            this.chkIris.TabIndex = 4;
            this.chkIris.Text = "Iris";
            this.chkIris.UseVisualStyleBackColor = true;
            // 
            // SearchUserDataFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(1017, 65);
            this.ClientSize = new System.Drawing.Size(1097, 768);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSendTerminal);
            this.Controls.Add(this.btnExportToUSB);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lsvData);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "SearchUserDataFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchDataFm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchUserDataFm_FormClosing);
            this.Load += new System.EventHandler(this.SearchDataFm_Load);
            this.Move += new System.EventHandler(this.SearchUserDataFm_Move);
            this.Resize += new System.EventHandler(this.SearchUserDataFm_Resize);
            this.Controls.SetChildIndex(this.lsvData, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnSaveFile, 0);
            this.Controls.SetChildIndex(this.btnExportToUSB, 0);
            this.Controls.SetChildIndex(this.btnSendTerminal, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.grbAuthType.ResumeLayout(false);
            this.grbAuthType.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
