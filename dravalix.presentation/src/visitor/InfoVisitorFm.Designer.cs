#region

using System.Drawing;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.presentation.Properties;

#endregion

namespace dravalix.presentation.view.visitor
{
    public partial class InfoVisitorFm : BasicStyle3Fm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbBasic = new System.Windows.Forms.GroupBox();
            this.txtVisitorInfo = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtName = new dravalix.controls.TextBoxEx();
            this.txtUnique = new System.Windows.Forms.TextBox();
            this.txtVisitorOffice = new System.Windows.Forms.TextBox();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.cbArea = new dravalix.controls.ComboBoxEx();
            this.dtRegDate = new System.Windows.Forms.DateTimePicker();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtEtc = new System.Windows.Forms.TextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblRegDate = new System.Windows.Forms.Label();
            this.lblEtc = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblVisitorInfo = new System.Windows.Forms.Label();
            this.lblVisitorCompany = new System.Windows.Forms.Label();
            this.lblUnique = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.gbVisitInfo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtLimitEnd = new System.Windows.Forms.DateTimePicker();
            this.dtLimitStart = new System.Windows.Forms.DateTimePicker();
            this.cbAccessGroup = new dravalix.controls.ComboBoxEx();
            this.cbVisitPost = new dravalix.controls.ComboBoxEx();
            this.cbVisitOffice = new dravalix.controls.ComboBoxEx();
            this.txtVisitGoal = new System.Windows.Forms.TextBox();
            this.txtVisitTarget = new System.Windows.Forms.TextBox();
            this.lblVisitPeriod = new System.Windows.Forms.Label();
            this.lblAccessGroup = new System.Windows.Forms.Label();
            this.lblVisitPerpose = new System.Windows.Forms.Label();
            this.lblVisitTarget = new System.Windows.Forms.Label();
            this.lblVisitDept = new System.Windows.Forms.Label();
            this.lblVisitBranch = new System.Windows.Forms.Label();
            this.grbAuthType = new System.Windows.Forms.GroupBox();
            this.chkMobileKey = new dravalix.controls.CheckBoxEx();
            this.chkCard = new dravalix.controls.CheckBoxEx();
            this.chkPw = new dravalix.controls.CheckBoxEx();
            this.chkFp = new dravalix.controls.CheckBoxEx();
            this.cbAndor = new dravalix.controls.ComboBoxEx();
            this.lblCombination = new System.Windows.Forms.Label();
            this.chkIdentify = new dravalix.controls.CheckBoxEx();
            this.lblAuthenLevel = new System.Windows.Forms.Label();
            this.lblRegLevel = new System.Windows.Forms.Label();
            this.cbVerifyLevel = new dravalix.controls.ComboBoxEx();
            this.cbRegLevel = new dravalix.controls.ComboBoxEx();
            this.grbPicture = new System.Windows.Forms.GroupBox();
            this.btnDeletePicture = new dravalix.controls.ColorButton();
            this.btnCapturePicture = new dravalix.controls.ColorButton();
            this.btnAddPicture = new dravalix.controls.ColorButton();
            this.picVisitorPicture = new System.Windows.Forms.PictureBox();
            this.txtConfirmPwd = new System.Windows.Forms.TextBox();
            this.txtInputPwd = new System.Windows.Forms.TextBox();
            this.lblConfirmPwd = new System.Windows.Forms.Label();
            this.lblInputPwd = new System.Windows.Forms.Label();
            this.lsbCard = new System.Windows.Forms.ListBox();
            this.txtCardNumber = new dravalix.controls.TextBoxEx();
            this.taskPane1 = new XPExplorerBar.TaskPane();
            this.expando_finger = new XPExplorerBar.Expando();
            this.btnDeleteFinger = new dravalix.controls.ColorButton();
            this.btnEnroll = new dravalix.controls.ColorButton();
            this.expando_pwd = new XPExplorerBar.Expando();
            this.expando_card = new XPExplorerBar.Expando();
            this.btnReadCard = new dravalix.controls.ColorButton();
            this.btnAddCard = new dravalix.controls.ColorButton();
            this.btnDeleteCard = new dravalix.controls.ColorButton();
            this.expando_mobileKey = new XPExplorerBar.Expando();
            this.dtpMobile_Start = new System.Windows.Forms.DateTimePicker();
            this.dtpMobile_End = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMobile_CountryCode = new dravalix.controls.TextBoxEx();
            this.txtMobile_PhoneNumber = new dravalix.controls.TextBoxEx();
            this.lblMobile_CoutryCode = new System.Windows.Forms.Label();
            this.lblMobile_PhoneNumber = new System.Windows.Forms.Label();
            this.lblMkeyPeriod = new System.Windows.Forms.Label();
            this.chkImkeyIssue = new System.Windows.Forms.CheckBox();
            this.btnDiscard = new dravalix.controls.ColorButton();
            this.webCamCapture1 = new dravalix.controls.WebCamCapture();
            this.btnProcess = new dravalix.controls.PictureBoxEx();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.btnBlacklist = new dravalix.controls.ColorButton();
            this.btnFinish = new dravalix.controls.ColorButton();
            this.btnVisitorSearch = new dravalix.controls.ColorButton();
            this.timerCapCapture = new System.Windows.Forms.Timer(this.components);
            this.grbBasic.SuspendLayout();
            this.gbVisitInfo.SuspendLayout();
            this.grbAuthType.SuspendLayout();
            this.grbPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVisitorPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskPane1)).BeginInit();
            this.taskPane1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_finger)).BeginInit();
            this.expando_finger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_pwd)).BeginInit();
            this.expando_pwd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_card)).BeginInit();
            this.expando_card.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_mobileKey)).BeginInit();
            this.expando_mobileKey.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // grbBasic
            // 
            this.grbBasic.Controls.Add(this.txtVisitorInfo);
            this.grbBasic.Controls.Add(this.txtID);
            this.grbBasic.Controls.Add(this.txtName);
            this.grbBasic.Controls.Add(this.txtUnique);
            this.grbBasic.Controls.Add(this.txtVisitorOffice);
            this.grbBasic.Controls.Add(this.txtTel);
            this.grbBasic.Controls.Add(this.cbArea);
            this.grbBasic.Controls.Add(this.dtRegDate);
            this.grbBasic.Controls.Add(this.txtEmail);
            this.grbBasic.Controls.Add(this.txtAddress);
            this.grbBasic.Controls.Add(this.txtEtc);
            this.grbBasic.Location = new System.Drawing.Point(41, 127);
            this.grbBasic.Name = "grbBasic";
            this.grbBasic.Size = new System.Drawing.Size(288, 330);
            this.grbBasic.TabIndex = 0;
            this.grbBasic.TabStop = false;
            this.grbBasic.Text = "#기본 정보";
            // 
            // txtVisitorInfo
            // 
            this.txtVisitorInfo.Location = new System.Drawing.Point(127, 131);
            this.txtVisitorInfo.Name = "txtVisitorInfo";
            this.txtVisitorInfo.Size = new System.Drawing.Size(150, 21);
            this.txtVisitorInfo.TabIndex = 5;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(127, 19);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(150, 21);
            this.txtID.TabIndex = 1;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            // 
            // txtName
            // 
            this.txtName.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyChar;
            this.txtName.ExceptChar = new char[] {
        ','};
            this.txtName.Location = new System.Drawing.Point(127, 47);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 2;
            this.txtName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtName.WaterMarkContensText = "";
            // 
            // txtUnique
            // 
            this.txtUnique.Location = new System.Drawing.Point(127, 75);
            this.txtUnique.Name = "txtUnique";
            this.txtUnique.Size = new System.Drawing.Size(150, 21);
            this.txtUnique.TabIndex = 3;
            // 
            // txtVisitorOffice
            // 
            this.txtVisitorOffice.Location = new System.Drawing.Point(127, 103);
            this.txtVisitorOffice.Name = "txtVisitorOffice";
            this.txtVisitorOffice.Size = new System.Drawing.Size(150, 21);
            this.txtVisitorOffice.TabIndex = 4;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(127, 159);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(150, 21);
            this.txtTel.TabIndex = 6;
            // 
            // cbArea
            // 
            this.cbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbArea.FormattingEnabled = true;
            this.cbArea.Location = new System.Drawing.Point(127, 302);
            this.cbArea.Name = "cbArea";
            this.cbArea.Size = new System.Drawing.Size(150, 20);
            this.cbArea.TabIndex = 11;
            // 
            // dtRegDate
            // 
            this.dtRegDate.Location = new System.Drawing.Point(127, 271);
            this.dtRegDate.Name = "dtRegDate";
            this.dtRegDate.Size = new System.Drawing.Size(150, 21);
            this.dtRegDate.TabIndex = 10;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(127, 187);
            this.txtEmail.MaxLength = 200;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(150, 21);
            this.txtEmail.TabIndex = 7;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(127, 215);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 21);
            this.txtAddress.TabIndex = 8;
            // 
            // txtEtc
            // 
            this.txtEtc.Location = new System.Drawing.Point(127, 243);
            this.txtEtc.Name = "txtEtc";
            this.txtEtc.Size = new System.Drawing.Size(150, 21);
            this.txtEtc.TabIndex = 9;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(53, 432);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(29, 12);
            this.lblLocation.TabIndex = 0;
            this.lblLocation.Text = "위치";
            // 
            // lblRegDate
            // 
            this.lblRegDate.AutoSize = true;
            this.lblRegDate.Location = new System.Drawing.Point(53, 404);
            this.lblRegDate.Name = "lblRegDate";
            this.lblRegDate.Size = new System.Drawing.Size(57, 12);
            this.lblRegDate.TabIndex = 0;
            this.lblRegDate.Text = "등록 일시";
            // 
            // lblEtc
            // 
            this.lblEtc.AutoSize = true;
            this.lblEtc.Location = new System.Drawing.Point(53, 376);
            this.lblEtc.Name = "lblEtc";
            this.lblEtc.Size = new System.Drawing.Size(57, 12);
            this.lblEtc.TabIndex = 0;
            this.lblEtc.Text = "기타 사항";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(53, 348);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(53, 12);
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "거주주소";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(53, 320);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(65, 12);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email 주소";
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.Location = new System.Drawing.Point(53, 292);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(53, 12);
            this.lblTel.TabIndex = 0;
            this.lblTel.Text = "전화번호";
            // 
            // lblVisitorInfo
            // 
            this.lblVisitorInfo.AutoSize = true;
            this.lblVisitorInfo.Location = new System.Drawing.Point(53, 264);
            this.lblVisitorInfo.Name = "lblVisitorInfo";
            this.lblVisitorInfo.Size = new System.Drawing.Size(69, 12);
            this.lblVisitorInfo.TabIndex = 0;
            this.lblVisitorInfo.Text = "방문객 정보";
            // 
            // lblVisitorCompany
            // 
            this.lblVisitorCompany.AutoSize = true;
            this.lblVisitorCompany.Location = new System.Drawing.Point(53, 236);
            this.lblVisitorCompany.Name = "lblVisitorCompany";
            this.lblVisitorCompany.Size = new System.Drawing.Size(69, 12);
            this.lblVisitorCompany.TabIndex = 0;
            this.lblVisitorCompany.Text = "방문객 회사";
            // 
            // lblUnique
            // 
            this.lblUnique.AutoSize = true;
            this.lblUnique.Location = new System.Drawing.Point(53, 208);
            this.lblUnique.Name = "lblUnique";
            this.lblUnique.Size = new System.Drawing.Size(63, 12);
            this.lblUnique.TabIndex = 0;
            this.lblUnique.Text = "* 고유번호";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(53, 180);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "* 이 름";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(53, 152);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(30, 12);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "* I D";
            // 
            // gbVisitInfo
            // 
            this.gbVisitInfo.Controls.Add(this.label1);
            this.gbVisitInfo.Controls.Add(this.dtLimitEnd);
            this.gbVisitInfo.Controls.Add(this.dtLimitStart);
            this.gbVisitInfo.Controls.Add(this.cbAccessGroup);
            this.gbVisitInfo.Controls.Add(this.cbVisitPost);
            this.gbVisitInfo.Controls.Add(this.cbVisitOffice);
            this.gbVisitInfo.Controls.Add(this.txtVisitGoal);
            this.gbVisitInfo.Controls.Add(this.txtVisitTarget);
            this.gbVisitInfo.Controls.Add(this.lblVisitPeriod);
            this.gbVisitInfo.Controls.Add(this.lblAccessGroup);
            this.gbVisitInfo.Controls.Add(this.lblVisitPerpose);
            this.gbVisitInfo.Controls.Add(this.lblVisitTarget);
            this.gbVisitInfo.Controls.Add(this.lblVisitDept);
            this.gbVisitInfo.Controls.Add(this.lblVisitBranch);
            this.gbVisitInfo.Location = new System.Drawing.Point(335, 211);
            this.gbVisitInfo.Name = "gbVisitInfo";
            this.gbVisitInfo.Size = new System.Drawing.Size(304, 206);
            this.gbVisitInfo.TabIndex = 0;
            this.gbVisitInfo.TabStop = false;
            this.gbVisitInfo.Text = "#방문 정보";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "-";
            // 
            // dtLimitEnd
            // 
            this.dtLimitEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLimitEnd.Location = new System.Drawing.Point(208, 176);
            this.dtLimitEnd.Name = "dtLimitEnd";
            this.dtLimitEnd.Size = new System.Drawing.Size(88, 21);
            this.dtLimitEnd.TabIndex = 23;
            // 
            // dtLimitStart
            // 
            this.dtLimitStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtLimitStart.Location = new System.Drawing.Point(91, 176);
            this.dtLimitStart.Name = "dtLimitStart";
            this.dtLimitStart.Size = new System.Drawing.Size(88, 21);
            this.dtLimitStart.TabIndex = 22;
            // 
            // cbAccessGroup
            // 
            this.cbAccessGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccessGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAccessGroup.FormattingEnabled = true;
            this.cbAccessGroup.Location = new System.Drawing.Point(136, 147);
            this.cbAccessGroup.Name = "cbAccessGroup";
            this.cbAccessGroup.Size = new System.Drawing.Size(160, 20);
            this.cbAccessGroup.TabIndex = 21;
            // 
            // cbVisitPost
            // 
            this.cbVisitPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitPost.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVisitPost.FormattingEnabled = true;
            this.cbVisitPost.Location = new System.Drawing.Point(136, 54);
            this.cbVisitPost.Name = "cbVisitPost";
            this.cbVisitPost.Size = new System.Drawing.Size(160, 20);
            this.cbVisitPost.TabIndex = 18;
            // 
            // cbVisitOffice
            // 
            this.cbVisitOffice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitOffice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVisitOffice.FormattingEnabled = true;
            this.cbVisitOffice.Location = new System.Drawing.Point(136, 21);
            this.cbVisitOffice.Name = "cbVisitOffice";
            this.cbVisitOffice.Size = new System.Drawing.Size(160, 20);
            this.cbVisitOffice.TabIndex = 17;
            // 
            // txtVisitGoal
            // 
            this.txtVisitGoal.Location = new System.Drawing.Point(136, 116);
            this.txtVisitGoal.Name = "txtVisitGoal";
            this.txtVisitGoal.Size = new System.Drawing.Size(160, 21);
            this.txtVisitGoal.TabIndex = 20;
            // 
            // txtVisitTarget
            // 
            this.txtVisitTarget.Location = new System.Drawing.Point(136, 85);
            this.txtVisitTarget.Name = "txtVisitTarget";
            this.txtVisitTarget.Size = new System.Drawing.Size(160, 21);
            this.txtVisitTarget.TabIndex = 19;
            // 
            // lblVisitPeriod
            // 
            this.lblVisitPeriod.AutoSize = true;
            this.lblVisitPeriod.Location = new System.Drawing.Point(12, 181);
            this.lblVisitPeriod.Name = "lblVisitPeriod";
            this.lblVisitPeriod.Size = new System.Drawing.Size(57, 12);
            this.lblVisitPeriod.TabIndex = 0;
            this.lblVisitPeriod.Text = "방문 기간";
            // 
            // lblAccessGroup
            // 
            this.lblAccessGroup.AutoSize = true;
            this.lblAccessGroup.Location = new System.Drawing.Point(12, 150);
            this.lblAccessGroup.Name = "lblAccessGroup";
            this.lblAccessGroup.Size = new System.Drawing.Size(57, 12);
            this.lblAccessGroup.TabIndex = 0;
            this.lblAccessGroup.Text = "출입 그룹";
            // 
            // lblVisitPerpose
            // 
            this.lblVisitPerpose.AutoSize = true;
            this.lblVisitPerpose.Location = new System.Drawing.Point(12, 119);
            this.lblVisitPerpose.Name = "lblVisitPerpose";
            this.lblVisitPerpose.Size = new System.Drawing.Size(57, 12);
            this.lblVisitPerpose.TabIndex = 0;
            this.lblVisitPerpose.Text = "방문 목적";
            // 
            // lblVisitTarget
            // 
            this.lblVisitTarget.AutoSize = true;
            this.lblVisitTarget.Location = new System.Drawing.Point(12, 88);
            this.lblVisitTarget.Name = "lblVisitTarget";
            this.lblVisitTarget.Size = new System.Drawing.Size(57, 12);
            this.lblVisitTarget.TabIndex = 0;
            this.lblVisitTarget.Text = "방문 대상";
            // 
            // lblVisitDept
            // 
            this.lblVisitDept.AutoSize = true;
            this.lblVisitDept.Location = new System.Drawing.Point(12, 57);
            this.lblVisitDept.Name = "lblVisitDept";
            this.lblVisitDept.Size = new System.Drawing.Size(57, 12);
            this.lblVisitDept.TabIndex = 0;
            this.lblVisitDept.Text = "방문 부서";
            // 
            // lblVisitBranch
            // 
            this.lblVisitBranch.AutoSize = true;
            this.lblVisitBranch.Location = new System.Drawing.Point(12, 26);
            this.lblVisitBranch.Name = "lblVisitBranch";
            this.lblVisitBranch.Size = new System.Drawing.Size(69, 12);
            this.lblVisitBranch.TabIndex = 0;
            this.lblVisitBranch.Text = "방문 사업장";
            // 
            // grbAuthType
            // 
            this.grbAuthType.Controls.Add(this.chkMobileKey);
            this.grbAuthType.Controls.Add(this.chkCard);
            this.grbAuthType.Controls.Add(this.chkPw);
            this.grbAuthType.Controls.Add(this.chkFp);
            this.grbAuthType.Controls.Add(this.cbAndor);
            this.grbAuthType.Controls.Add(this.lblCombination);
            this.grbAuthType.Location = new System.Drawing.Point(335, 127);
            this.grbAuthType.Name = "grbAuthType";
            this.grbAuthType.Size = new System.Drawing.Size(479, 76);
            this.grbAuthType.TabIndex = 0;
            this.grbAuthType.TabStop = false;
            this.grbAuthType.Text = "#인증 방식";
            // 
            // chkMobileKey
            // 
            this.chkMobileKey.AutoSize = true;
            this.chkMobileKey.BackColor = System.Drawing.Color.Transparent;
            this.chkMobileKey.Checked = false;
            this.chkMobileKey.CheckedImg = null;
            this.chkMobileKey.CheckText = "MobileKey";
            this.chkMobileKey.Location = new System.Drawing.Point(320, 50);
            this.chkMobileKey.Name = "chkMobileKey";
            this.chkMobileKey.NotCheckedImg = null;
            this.chkMobileKey.Size = new System.Drawing.Size(87, 18);
            this.chkMobileKey.TabIndex = 16;
            this.chkMobileKey.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkCard
            // 
            this.chkCard.AutoSize = true;
            this.chkCard.BackColor = System.Drawing.Color.Transparent;
            this.chkCard.Checked = false;
            this.chkCard.CheckedImg = null;
            this.chkCard.CheckText = "Card";
            this.chkCard.Location = new System.Drawing.Point(221, 50);
            this.chkCard.Name = "chkCard";
            this.chkCard.NotCheckedImg = null;
            this.chkCard.Size = new System.Drawing.Size(54, 18);
            this.chkCard.TabIndex = 16;
            this.chkCard.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkPw
            // 
            this.chkPw.AutoSize = true;
            this.chkPw.BackColor = System.Drawing.Color.Transparent;
            this.chkPw.Checked = false;
            this.chkPw.CheckedImg = null;
            this.chkPw.CheckText = "Password";
            this.chkPw.Location = new System.Drawing.Point(115, 50);
            this.chkPw.Name = "chkPw";
            this.chkPw.NotCheckedImg = null;
            this.chkPw.Size = new System.Drawing.Size(84, 18);
            this.chkPw.TabIndex = 15;
            this.chkPw.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // chkFp
            // 
            this.chkFp.AutoSize = true;
            this.chkFp.BackColor = System.Drawing.Color.Transparent;
            this.chkFp.Checked = false;
            this.chkFp.CheckedImg = null;
            this.chkFp.CheckText = "Fingerprint";
            this.chkFp.Location = new System.Drawing.Point(14, 51);
            this.chkFp.Name = "chkFp";
            this.chkFp.NotCheckedImg = null;
            this.chkFp.Size = new System.Drawing.Size(86, 18);
            this.chkFp.TabIndex = 13;
            this.chkFp.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            // 
            // cbAndor
            // 
            this.cbAndor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAndor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAndor.FormattingEnabled = true;
            this.cbAndor.Location = new System.Drawing.Point(112, 17);
            this.cbAndor.Name = "cbAndor";
            this.cbAndor.Size = new System.Drawing.Size(85, 20);
            this.cbAndor.TabIndex = 12;
            this.cbAndor.SelectedIndexChanged += new System.EventHandler(this.cbAndor_SelectedIndexChanged);
            // 
            // lblCombination
            // 
            this.lblCombination.AutoSize = true;
            this.lblCombination.Location = new System.Drawing.Point(12, 22);
            this.lblCombination.Name = "lblCombination";
            this.lblCombination.Size = new System.Drawing.Size(76, 12);
            this.lblCombination.TabIndex = 0;
            this.lblCombination.Text = "Combination";
            // 
            // chkIdentify
            // 
            this.chkIdentify.AutoSize = true;
            this.chkIdentify.BackColor = System.Drawing.Color.Transparent;
            this.chkIdentify.Checked = false;
            this.chkIdentify.CheckedImg = null;
            this.chkIdentify.CheckText = "";
            this.chkIdentify.Enabled = false;
            this.chkIdentify.Location = new System.Drawing.Point(444, 39);
            this.chkIdentify.Name = "chkIdentify";
            this.chkIdentify.NotCheckedImg = null;
            this.chkIdentify.Size = new System.Drawing.Size(113, 19);
            this.chkIdentify.TabIndex = 26;
            // 
            // lblAuthenLevel
            // 
            this.lblAuthenLevel.AutoSize = true;
            this.lblAuthenLevel.Location = new System.Drawing.Point(228, 41);
            this.lblAuthenLevel.Name = "lblAuthenLevel";
            this.lblAuthenLevel.Size = new System.Drawing.Size(59, 13);
            this.lblAuthenLevel.TabIndex = 0;
            this.lblAuthenLevel.Text = "인증 Level";
            // 
            // lblRegLevel
            // 
            this.lblRegLevel.AutoSize = true;
            this.lblRegLevel.Location = new System.Drawing.Point(14, 41);
            this.lblRegLevel.Name = "lblRegLevel";
            this.lblRegLevel.Size = new System.Drawing.Size(59, 13);
            this.lblRegLevel.TabIndex = 0;
            this.lblRegLevel.Text = "등록 Level";
            // 
            // cbVerifyLevel
            // 
            this.cbVerifyLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVerifyLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVerifyLevel.FormattingEnabled = true;
            this.cbVerifyLevel.Location = new System.Drawing.Point(297, 37);
            this.cbVerifyLevel.Name = "cbVerifyLevel";
            this.cbVerifyLevel.Size = new System.Drawing.Size(126, 21);
            this.cbVerifyLevel.TabIndex = 25;
            // 
            // cbRegLevel
            // 
            this.cbRegLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRegLevel.FormattingEnabled = true;
            this.cbRegLevel.Location = new System.Drawing.Point(82, 37);
            this.cbRegLevel.Name = "cbRegLevel";
            this.cbRegLevel.Size = new System.Drawing.Size(126, 21);
            this.cbRegLevel.TabIndex = 24;
            this.cbRegLevel.SelectedIndexChanged += new System.EventHandler(this.cbRegLevel_SelectedIndexChanged);
            // 
            // grbPicture
            // 
            this.grbPicture.Controls.Add(this.btnDeletePicture);
            this.grbPicture.Controls.Add(this.btnCapturePicture);
            this.grbPicture.Controls.Add(this.btnAddPicture);
            this.grbPicture.Controls.Add(this.picVisitorPicture);
            this.grbPicture.Location = new System.Drawing.Point(647, 211);
            this.grbPicture.Name = "grbPicture";
            this.grbPicture.Size = new System.Drawing.Size(167, 207);
            this.grbPicture.TabIndex = 0;
            this.grbPicture.TabStop = false;
            this.grbPicture.Text = "#사진 등록";
            // 
            // btnDeletePicture
            // 
            this.btnDeletePicture.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDeletePicture.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDeletePicture.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDeletePicture.ButtonText = "#삭제";
            this.btnDeletePicture.ButtonTextColor = System.Drawing.Color.White;
            this.btnDeletePicture.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDeletePicture.ForeColor = System.Drawing.Color.White;
            this.btnDeletePicture.Location = new System.Drawing.Point(88, 152);
            this.btnDeletePicture.Name = "btnDeletePicture";
            this.btnDeletePicture.Size = new System.Drawing.Size(70, 23);
            this.btnDeletePicture.TabIndex = 18;
            this.btnDeletePicture.Click += new System.EventHandler(this.btnDeletePicture_Click);
            // 
            // btnCapturePicture
            // 
            this.btnCapturePicture.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnCapturePicture.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnCapturePicture.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnCapturePicture.ButtonText = "#영상 입력";
            this.btnCapturePicture.ButtonTextColor = System.Drawing.Color.White;
            this.btnCapturePicture.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnCapturePicture.ForeColor = System.Drawing.Color.White;
            this.btnCapturePicture.Location = new System.Drawing.Point(9, 180);
            this.btnCapturePicture.Name = "btnCapturePicture";
            this.btnCapturePicture.Size = new System.Drawing.Size(149, 23);
            this.btnCapturePicture.TabIndex = 18;
            this.btnCapturePicture.Click += new System.EventHandler(this.btnCamInput_Click);
            // 
            // btnAddPicture
            // 
            this.btnAddPicture.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnAddPicture.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnAddPicture.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnAddPicture.ButtonText = "#추가";
            this.btnAddPicture.ButtonTextColor = System.Drawing.Color.White;
            this.btnAddPicture.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnAddPicture.ForeColor = System.Drawing.Color.White;
            this.btnAddPicture.Location = new System.Drawing.Point(9, 152);
            this.btnAddPicture.Name = "btnAddPicture";
            this.btnAddPicture.Size = new System.Drawing.Size(70, 23);
            this.btnAddPicture.TabIndex = 18;
            this.btnAddPicture.Click += new System.EventHandler(this.btnAddPicture_Click);
            // 
            // picVisitorPicture
            // 
            this.picVisitorPicture.Location = new System.Drawing.Point(9, 18);
            this.picVisitorPicture.Name = "picVisitorPicture";
            this.picVisitorPicture.Size = new System.Drawing.Size(150, 128);
            this.picVisitorPicture.TabIndex = 5;
            this.picVisitorPicture.TabStop = false;
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.Location = new System.Drawing.Point(138, 67);
            this.txtConfirmPwd.MaxLength = 30;
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.PasswordChar = '*';
            this.txtConfirmPwd.Size = new System.Drawing.Size(170, 21);
            this.txtConfirmPwd.TabIndex = 34;
            // 
            // txtInputPwd
            // 
            this.txtInputPwd.Location = new System.Drawing.Point(138, 38);
            this.txtInputPwd.MaxLength = 30;
            this.txtInputPwd.Name = "txtInputPwd";
            this.txtInputPwd.PasswordChar = '*';
            this.txtInputPwd.Size = new System.Drawing.Size(170, 21);
            this.txtInputPwd.TabIndex = 33;
            // 
            // lblConfirmPwd
            // 
            this.lblConfirmPwd.AutoSize = true;
            this.lblConfirmPwd.Location = new System.Drawing.Point(14, 70);
            this.lblConfirmPwd.Name = "lblConfirmPwd";
            this.lblConfirmPwd.Size = new System.Drawing.Size(82, 13);
            this.lblConfirmPwd.TabIndex = 0;
            this.lblConfirmPwd.Text = "비밀번호 확인";
            // 
            // lblInputPwd
            // 
            this.lblInputPwd.AutoSize = true;
            this.lblInputPwd.Location = new System.Drawing.Point(14, 41);
            this.lblInputPwd.Name = "lblInputPwd";
            this.lblInputPwd.Size = new System.Drawing.Size(82, 13);
            this.lblInputPwd.TabIndex = 0;
            this.lblInputPwd.Text = "비밀번호 입력";
            // 
            // lsbCard
            // 
            this.lsbCard.FormattingEnabled = true;
            this.lsbCard.Location = new System.Drawing.Point(360, 37);
            this.lsbCard.Name = "lsbCard";
            this.lsbCard.ScrollAlwaysVisible = true;
            this.lsbCard.Size = new System.Drawing.Size(197, 69);
            this.lsbCard.TabIndex = 6;
            this.lsbCard.Click += new System.EventHandler(this.lsbCard_Click);
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtCardNumber.ExceptChar = null;
            this.txtCardNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCardNumber.Location = new System.Drawing.Point(16, 37);
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.Size = new System.Drawing.Size(178, 21);
            this.txtCardNumber.TabIndex = 29;
            this.txtCardNumber.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCardNumber.WaterMarkContensText = "";
            // 
            // taskPane1
            // 
            this.taskPane1.AutoScroll = true;
            this.taskPane1.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.taskPane1.CustomSettings.GradientEndColor = System.Drawing.Color.Gainsboro;
            this.taskPane1.CustomSettings.GradientStartColor = System.Drawing.Color.Gainsboro;
            this.taskPane1.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.expando_finger,
            this.expando_pwd,
            this.expando_card,
            this.expando_mobileKey});
            this.taskPane1.Location = new System.Drawing.Point(42, 470);
            this.taskPane1.Name = "taskPane1";
            this.taskPane1.Size = new System.Drawing.Size(769, 211);
            this.taskPane1.TabIndex = 0;
            this.taskPane1.Text = "taskPane1";
            // 
            // expando_finger
            // 
            this.expando_finger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expando_finger.Animate = true;
            this.expando_finger.Collapsed = true;
            this.expando_finger.CustomHeaderSettings.NormalBackColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.NormalBorderColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.SpecialBackColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_finger.CustomHeaderSettings.SpecialGradientEndColor = System.Drawing.Color.WhiteSmoke;
            this.expando_finger.CustomHeaderSettings.SpecialGradientStartColor = System.Drawing.Color.Silver;
            this.expando_finger.CustomHeaderSettings.SpecialTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.expando_finger.CustomHeaderSettings.SpecialTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(0)))));
            this.expando_finger.CustomHeaderSettings.TitleGradient = true;
            this.expando_finger.CustomSettings.NormalBorderColor = System.Drawing.Color.WhiteSmoke;
            this.expando_finger.CustomSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_finger.ExpandedHeight = 74;
            this.expando_finger.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando_finger.ForeColor = System.Drawing.SystemColors.ControlText;
            this.expando_finger.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lblRegLevel,
            this.cbVerifyLevel,
            this.lblAuthenLevel,
            this.cbRegLevel,
            this.chkIdentify,
            this.btnDeleteFinger,
            this.btnEnroll});
            this.expando_finger.Location = new System.Drawing.Point(12, 12);
            this.expando_finger.Name = "expando_finger";
            this.expando_finger.Size = new System.Drawing.Size(745, 73);
            this.expando_finger.SpecialGroup = true;
            this.expando_finger.TabIndex = 0;
            this.expando_finger.Text = "지문정보";
            this.expando_finger.SizeChanged += new System.EventHandler(this.expando_finger_SizeChanged);
            // 
            // btnDeleteFinger
            // 
            this.btnDeleteFinger.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDeleteFinger.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDeleteFinger.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDeleteFinger.ButtonText = "#삭제";
            this.btnDeleteFinger.ButtonTextColor = System.Drawing.Color.White;
            this.btnDeleteFinger.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDeleteFinger.ForeColor = System.Drawing.Color.White;
            this.btnDeleteFinger.Location = new System.Drawing.Point(641, 37);
            this.btnDeleteFinger.Name = "btnDeleteFinger";
            this.btnDeleteFinger.Size = new System.Drawing.Size(70, 23);
            this.btnDeleteFinger.TabIndex = 18;
            this.btnDeleteFinger.Click += new System.EventHandler(this.btnFingerDel_Click);
            // 
            // btnEnroll
            // 
            this.btnEnroll.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnEnroll.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnEnroll.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnEnroll.ButtonText = "#지문 등록";
            this.btnEnroll.ButtonTextColor = System.Drawing.Color.White;
            this.btnEnroll.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnEnroll.ForeColor = System.Drawing.Color.White;
            this.btnEnroll.Location = new System.Drawing.Point(565, 37);
            this.btnEnroll.Name = "btnEnroll";
            this.btnEnroll.Size = new System.Drawing.Size(70, 23);
            this.btnEnroll.TabIndex = 18;
            this.btnEnroll.Click += new System.EventHandler(this.btnFingerEnroll_Click);
            // 
            // expando_pwd
            // 
            this.expando_pwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expando_pwd.Animate = true;
            this.expando_pwd.Collapsed = true;
            this.expando_pwd.CustomHeaderSettings.NormalBackColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.NormalBorderColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.SpecialBackColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_pwd.CustomHeaderSettings.SpecialGradientEndColor = System.Drawing.Color.WhiteSmoke;
            this.expando_pwd.CustomHeaderSettings.SpecialGradientStartColor = System.Drawing.Color.Silver;
            this.expando_pwd.CustomHeaderSettings.SpecialTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.expando_pwd.CustomHeaderSettings.SpecialTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(0)))));
            this.expando_pwd.CustomHeaderSettings.TitleGradient = true;
            this.expando_pwd.CustomSettings.NormalBorderColor = System.Drawing.Color.WhiteSmoke;
            this.expando_pwd.CustomSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_pwd.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando_pwd.Items.AddRange(new System.Windows.Forms.Control[] {
            this.txtInputPwd,
            this.lblInputPwd,
            this.lblConfirmPwd,
            this.txtConfirmPwd});
            this.expando_pwd.Location = new System.Drawing.Point(12, 47);
            this.expando_pwd.Name = "expando_pwd";
            this.expando_pwd.Size = new System.Drawing.Size(745, 23);
            this.expando_pwd.SpecialGroup = true;
            this.expando_pwd.TabIndex = 0;
            this.expando_pwd.Text = "계정정보";
            this.expando_pwd.SizeChanged += new System.EventHandler(this.expando_pwd_SizeChanged);
            // 
            // expando_card
            // 
            this.expando_card.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expando_card.Animate = true;
            this.expando_card.Collapsed = true;
            this.expando_card.CustomHeaderSettings.NormalBackColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.NormalBorderColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.SpecialBackColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_card.CustomHeaderSettings.SpecialGradientEndColor = System.Drawing.Color.WhiteSmoke;
            this.expando_card.CustomHeaderSettings.SpecialGradientStartColor = System.Drawing.Color.Silver;
            this.expando_card.CustomHeaderSettings.SpecialTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.expando_card.CustomHeaderSettings.SpecialTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(0)))));
            this.expando_card.CustomHeaderSettings.TitleGradient = true;
            this.expando_card.CustomSettings.NormalBorderColor = System.Drawing.Color.WhiteSmoke;
            this.expando_card.CustomSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_card.ExpandedHeight = 116;
            this.expando_card.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando_card.Items.AddRange(new System.Windows.Forms.Control[] {
            this.txtCardNumber,
            this.lsbCard,
            this.btnReadCard,
            this.btnAddCard,
            this.btnDeleteCard});
            this.expando_card.Location = new System.Drawing.Point(12, 82);
            this.expando_card.Name = "expando_card";
            this.expando_card.Size = new System.Drawing.Size(745, 23);
            this.expando_card.SpecialGroup = true;
            this.expando_card.TabIndex = 0;
            this.expando_card.Text = "카드정보";
            this.expando_card.SizeChanged += new System.EventHandler(this.expando_card_SizeChanged);
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnReadCard.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnReadCard.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnReadCard.ButtonText = "#카드 읽기";
            this.btnReadCard.ButtonTextColor = System.Drawing.Color.White;
            this.btnReadCard.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnReadCard.ForeColor = System.Drawing.Color.White;
            this.btnReadCard.Location = new System.Drawing.Point(200, 37);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(116, 23);
            this.btnReadCard.TabIndex = 18;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // btnAddCard
            // 
            this.btnAddCard.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnAddCard.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnAddCard.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnAddCard.ButtonText = "#추가";
            this.btnAddCard.ButtonTextColor = System.Drawing.Color.White;
            this.btnAddCard.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnAddCard.ForeColor = System.Drawing.Color.White;
            this.btnAddCard.Location = new System.Drawing.Point(565, 37);
            this.btnAddCard.Name = "btnAddCard";
            this.btnAddCard.Size = new System.Drawing.Size(70, 23);
            this.btnAddCard.TabIndex = 18;
            this.btnAddCard.Click += new System.EventHandler(this.btnCardAdd_Click);
            // 
            // btnDeleteCard
            // 
            this.btnDeleteCard.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDeleteCard.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDeleteCard.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDeleteCard.ButtonText = "#삭제";
            this.btnDeleteCard.ButtonTextColor = System.Drawing.Color.White;
            this.btnDeleteCard.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDeleteCard.ForeColor = System.Drawing.Color.White;
            this.btnDeleteCard.Location = new System.Drawing.Point(641, 37);
            this.btnDeleteCard.Name = "btnDeleteCard";
            this.btnDeleteCard.Size = new System.Drawing.Size(70, 23);
            this.btnDeleteCard.TabIndex = 18;
            this.btnDeleteCard.Click += new System.EventHandler(this.btnCardDel_Click);
            // 
            // expando_mobileKey
            // 
            this.expando_mobileKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.expando_mobileKey.Animate = true;
            this.expando_mobileKey.Collapsed = true;
            this.expando_mobileKey.CustomHeaderSettings.NormalBackColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.NormalBorderColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.NormalGradientEndColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.NormalGradientStartColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.NormalTitleColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.NormalTitleHotColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.SpecialBackColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.SpecialBorderColor = System.Drawing.Color.White;
            this.expando_mobileKey.CustomHeaderSettings.SpecialGradientEndColor = System.Drawing.Color.WhiteSmoke;
            this.expando_mobileKey.CustomHeaderSettings.SpecialGradientStartColor = System.Drawing.Color.Silver;
            this.expando_mobileKey.CustomHeaderSettings.SpecialTitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.expando_mobileKey.CustomHeaderSettings.SpecialTitleHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(0)))));
            this.expando_mobileKey.CustomHeaderSettings.TitleGradient = true;
            this.expando_mobileKey.CustomSettings.NormalBorderColor = System.Drawing.Color.WhiteSmoke;
            this.expando_mobileKey.CustomSettings.SpecialBorderColor = System.Drawing.Color.LightGray;
            this.expando_mobileKey.ExpandedHeight = 130;
            this.expando_mobileKey.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expando_mobileKey.Items.AddRange(new System.Windows.Forms.Control[] {
            this.dtpMobile_Start,
            this.dtpMobile_End,
            this.label2,
            this.txtMobile_CountryCode,
            this.txtMobile_PhoneNumber,
            this.lblMobile_CoutryCode,
            this.lblMobile_PhoneNumber,
            this.lblMkeyPeriod,
            this.chkImkeyIssue,
            this.btnDiscard});
            this.expando_mobileKey.Location = new System.Drawing.Point(12, 117);
            this.expando_mobileKey.Name = "expando_mobileKey";
            this.expando_mobileKey.Size = new System.Drawing.Size(745, 23);
            this.expando_mobileKey.SpecialGroup = true;
            this.expando_mobileKey.TabIndex = 5;
            this.expando_mobileKey.Text = "#모바일키";
            this.expando_mobileKey.SizeChanged += new System.EventHandler(this.expando_mobileKey_SizeChanged);
            // 
            // dtpMobile_Start
            // 
            this.dtpMobile_Start.CustomFormat = "yyyy-MM-dd";
            this.dtpMobile_Start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMobile_Start.Location = new System.Drawing.Point(128, 36);
            this.dtpMobile_Start.Name = "dtpMobile_Start";
            this.dtpMobile_Start.Size = new System.Drawing.Size(124, 21);
            this.dtpMobile_Start.TabIndex = 1;
            // 
            // dtpMobile_End
            // 
            this.dtpMobile_End.CustomFormat = "yyyy-MM-dd";
            this.dtpMobile_End.Enabled = false;
            this.dtpMobile_End.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMobile_End.Location = new System.Drawing.Point(287, 36);
            this.dtpMobile_End.Name = "dtpMobile_End";
            this.dtpMobile_End.Size = new System.Drawing.Size(127, 21);
            this.dtpMobile_End.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "~";
            // 
            // txtMobile_CountryCode
            // 
            this.txtMobile_CountryCode.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMobile_CountryCode.ExceptChar = null;
            this.txtMobile_CountryCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMobile_CountryCode.Location = new System.Drawing.Point(127, 63);
            this.txtMobile_CountryCode.MaxLength = 4;
            this.txtMobile_CountryCode.Name = "txtMobile_CountryCode";
            this.txtMobile_CountryCode.Size = new System.Drawing.Size(100, 21);
            this.txtMobile_CountryCode.TabIndex = 3;
            this.txtMobile_CountryCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMobile_CountryCode.WaterMarkContensText = "";
            // 
            // txtMobile_PhoneNumber
            // 
            this.txtMobile_PhoneNumber.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMobile_PhoneNumber.ExceptChar = null;
            this.txtMobile_PhoneNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMobile_PhoneNumber.Location = new System.Drawing.Point(127, 91);
            this.txtMobile_PhoneNumber.MaxLength = 12;
            this.txtMobile_PhoneNumber.Name = "txtMobile_PhoneNumber";
            this.txtMobile_PhoneNumber.Size = new System.Drawing.Size(100, 21);
            this.txtMobile_PhoneNumber.TabIndex = 3;
            this.txtMobile_PhoneNumber.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMobile_PhoneNumber.WaterMarkContensText = "";
            // 
            // lblMobile_CoutryCode
            // 
            this.lblMobile_CoutryCode.AutoSize = true;
            this.lblMobile_CoutryCode.Location = new System.Drawing.Point(19, 66);
            this.lblMobile_CoutryCode.Name = "lblMobile_CoutryCode";
            this.lblMobile_CoutryCode.Size = new System.Drawing.Size(66, 13);
            this.lblMobile_CoutryCode.TabIndex = 2;
            this.lblMobile_CoutryCode.Text = "#국가 코드";
            // 
            // lblMobile_PhoneNumber
            // 
            this.lblMobile_PhoneNumber.AutoSize = true;
            this.lblMobile_PhoneNumber.Location = new System.Drawing.Point(19, 94);
            this.lblMobile_PhoneNumber.Name = "lblMobile_PhoneNumber";
            this.lblMobile_PhoneNumber.Size = new System.Drawing.Size(75, 13);
            this.lblMobile_PhoneNumber.TabIndex = 2;
            this.lblMobile_PhoneNumber.Text = "#모바일번호";
            // 
            // lblMkeyPeriod
            // 
            this.lblMkeyPeriod.AutoSize = true;
            this.lblMkeyPeriod.Location = new System.Drawing.Point(19, 36);
            this.lblMkeyPeriod.Name = "lblMkeyPeriod";
            this.lblMkeyPeriod.Size = new System.Drawing.Size(63, 13);
            this.lblMkeyPeriod.TabIndex = 2;
            this.lblMkeyPeriod.Text = "#출입기간";
            // 
            // chkImkeyIssue
            // 
            this.chkImkeyIssue.AutoSize = true;
            this.chkImkeyIssue.Location = new System.Drawing.Point(287, 68);
            this.chkImkeyIssue.Name = "chkImkeyIssue";
            this.chkImkeyIssue.Size = new System.Drawing.Size(121, 17);
            this.chkImkeyIssue.TabIndex = 4;
            this.chkImkeyIssue.Text = "#저장시 즉시발급";
            this.chkImkeyIssue.UseVisualStyleBackColor = true;
            // 
            // btnDiscard
            // 
            this.btnDiscard.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDiscard.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDiscard.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDiscard.ButtonText = "#폐기";
            this.btnDiscard.ButtonTextColor = System.Drawing.Color.White;
            this.btnDiscard.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnDiscard.ForeColor = System.Drawing.Color.White;
            this.btnDiscard.Location = new System.Drawing.Point(286, 90);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(100, 27);
            this.btnDiscard.TabIndex = 17;
            this.btnDiscard.Click += new System.EventHandler(this.btnDiscard_Click);
            // 
            // webCamCapture1
            // 
            this.webCamCapture1.CaptureHeight = 240;
            this.webCamCapture1.CaptureWidth = 320;
            this.webCamCapture1.FrameNumber = ((ulong)(0ul));
            this.webCamCapture1.Location = new System.Drawing.Point(0, 0);
            this.webCamCapture1.Name = "WebCamCapture";
            this.webCamCapture1.Size = new System.Drawing.Size(223, 155);
            this.webCamCapture1.TabIndex = 0;
            this.webCamCapture1.TimeToCapture_milliseconds = 100;
            this.webCamCapture1.ImageCaptured += new dravalix.controls.WebCamCapture.WebCamEventHandler(this.webCamCapture1_ImageCaptured);
            // 
            // btnProcess
            // 
            this.btnProcess.BackColor = System.Drawing.Color.Transparent;
            this.btnProcess.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnProcess.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnProcess.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnProcess.ButtonEnter = null;
            this.btnProcess.ButtonLeave = null;
            this.btnProcess.ButtonText = "#프로세스";
            this.btnProcess.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProcess.ButtonTextColor = System.Drawing.Color.White;
            this.btnProcess.ButtonTextSize = 9;
            this.btnProcess.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnProcess.Location = new System.Drawing.Point(582, 709);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(110, 25);
            this.btnProcess.TabIndex = 11;
            this.btnProcess.TabStop = false;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnClose.ButtonEnter = null;
            this.btnClose.ButtonLeave = null;
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextSize = 9;
            this.btnClose.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.Location = new System.Drawing.Point(698, 709);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 25);
            this.btnClose.TabIndex = 11;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBlacklist
            // 
            this.btnBlacklist.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnBlacklist.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnBlacklist.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnBlacklist.ButtonText = "#블랙리스트";
            this.btnBlacklist.ButtonTextColor = System.Drawing.Color.White;
            this.btnBlacklist.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnBlacklist.ForeColor = System.Drawing.Color.White;
            this.btnBlacklist.Location = new System.Drawing.Point(464, 709);
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.Size = new System.Drawing.Size(110, 25);
            this.btnBlacklist.TabIndex = 18;
            this.btnBlacklist.Click += new System.EventHandler(this.btnBlacklist_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnFinish.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnFinish.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnFinish.ButtonText = "#방문 완료";
            this.btnFinish.ButtonTextColor = System.Drawing.Color.White;
            this.btnFinish.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(42, 709);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(110, 25);
            this.btnFinish.TabIndex = 18;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnVisitorSearch
            // 
            this.btnVisitorSearch.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnVisitorSearch.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnVisitorSearch.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnVisitorSearch.ButtonText = "#방문자 조회";
            this.btnVisitorSearch.ButtonTextColor = System.Drawing.Color.White;
            this.btnVisitorSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            this.btnVisitorSearch.ForeColor = System.Drawing.Color.White;
            this.btnVisitorSearch.Location = new System.Drawing.Point(335, 430);
            this.btnVisitorSearch.Name = "btnVisitorSearch";
            this.btnVisitorSearch.Size = new System.Drawing.Size(478, 27);
            this.btnVisitorSearch.TabIndex = 18;
            this.btnVisitorSearch.Click += new System.EventHandler(this.btnVisitorSearch_Click);
            // 
            // timerCapCapture
            // 
            this.timerCapCapture.Interval = 1000;
            // 
            // InfoVisitorFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(776, 65);
            this.ClientSize = new System.Drawing.Size(856, 763);
            this.Controls.Add(this.btnVisitorSearch);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnBlacklist);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.taskPane1);
            this.Controls.Add(this.grbAuthType);
            this.Controls.Add(this.grbPicture);
            this.Controls.Add(this.gbVisitInfo);
            this.Controls.Add(this.lblVisitorInfo);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblRegDate);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblEtc);
            this.Controls.Add(this.lblTel);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVisitorCompany);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblUnique);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.grbBasic);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MaximumSize = new System.Drawing.Size(856, 763);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "InfoVisitorFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InfoVisitorFm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InfoVisitorFm_FormClosing);
            this.Load += new System.EventHandler(this.InfoVisitorFm_Load);
            this.Controls.SetChildIndex(this.grbBasic, 0);
            this.Controls.SetChildIndex(this.lblEmail, 0);
            this.Controls.SetChildIndex(this.lblUnique, 0);
            this.Controls.SetChildIndex(this.lblAddress, 0);
            this.Controls.SetChildIndex(this.lblVisitorCompany, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblTel, 0);
            this.Controls.SetChildIndex(this.lblEtc, 0);
            this.Controls.SetChildIndex(this.lblID, 0);
            this.Controls.SetChildIndex(this.lblRegDate, 0);
            this.Controls.SetChildIndex(this.lblLocation, 0);
            this.Controls.SetChildIndex(this.lblVisitorInfo, 0);
            this.Controls.SetChildIndex(this.gbVisitInfo, 0);
            this.Controls.SetChildIndex(this.grbPicture, 0);
            this.Controls.SetChildIndex(this.grbAuthType, 0);
            this.Controls.SetChildIndex(this.taskPane1, 0);
            this.Controls.SetChildIndex(this.btnProcess, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnBlacklist, 0);
            this.Controls.SetChildIndex(this.btnFinish, 0);
            this.Controls.SetChildIndex(this.btnVisitorSearch, 0);
            this.grbBasic.ResumeLayout(false);
            this.grbBasic.PerformLayout();
            this.gbVisitInfo.ResumeLayout(false);
            this.gbVisitInfo.PerformLayout();
            this.grbAuthType.ResumeLayout(false);
            this.grbAuthType.PerformLayout();
            this.grbPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVisitorPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskPane1)).EndInit();
            this.taskPane1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expando_finger)).EndInit();
            this.expando_finger.ResumeLayout(false);
            this.expando_finger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_pwd)).EndInit();
            this.expando_pwd.ResumeLayout(false);
            this.expando_pwd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_card)).EndInit();
            this.expando_card.ResumeLayout(false);
            this.expando_card.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando_mobileKey)).EndInit();
            this.expando_mobileKey.ResumeLayout(false);
            this.expando_mobileKey.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
