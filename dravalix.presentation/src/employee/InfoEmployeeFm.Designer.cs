using System;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm : BasicStyle3Fm
    {
        private void btnRegIris_Click(object sender, System.EventArgs e)
        {
            RegIrisFm regIrisFm = new RegIrisFm();
            if (regIrisFm.ShowDialog(this) == DialogResult.OK)
            {
                if (regIrisFm.m_irisLen > 0)
                {
                    d_iris = (byte[])regIrisFm.m_pIrisData.Clone();
                    l_iris = regIrisFm.m_irisLen;
                }
                byte[] temp = new byte[4];

                //登记完成后，再读取虹膜数据，同刷新功能
                Common.memcpy(temp, 0, d_iris, 8, 4);
                m_irisd.IrisNumber = BitConverter.ToInt32(temp, 0);

                if (m_irisd.IrisNumber == 0)
                {
                    this.btnRegIris.Enabled = true;
                    this.btnDeleteIris.Enabled = false;
                }
                if (m_irisd.IrisNumber >= 6)
                {
                    this.btnRegIris.Enabled = true;
                    this.btnDeleteIris.Enabled = true;
                }
                else
                {
                    this.btnRegIris.Enabled = true;
                    this.btnDeleteIris.Enabled = true;
                }
            }
        }

        private void btnDeleteIris_Click(object sender, System.EventArgs e)
        {
            m_irisd = new IRIS_DATA();
            d_iris = new byte[80000];
            this.l_iris = 0;
            this.btnRegIris.Enabled = true;
            this.btnDeleteIris.Enabled = false;
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_DELETE), MultiLanguage.GetText(MultiLanUnique.TDS_IRIS_INFO));
        }

        #region Windows Form Designer generated code
        private static void Place(Control parent, Control control, int x, int y, int width, int height)
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, height);
            parent.Controls.Add(control);
        }

        private static void AddLabel(Control parent, Label label, int x, int y)
        {
            label.AutoSize = true;
            Place(parent, label, x, y, 90, 12);
        }

        private static void AddCombo(Control parent, ComboBox combo, int x, int y, int width)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.FlatStyle = FlatStyle.Flat;
            combo.FormattingEnabled = true;
            Place(parent, combo, x, y, width, 20);
        }

        private static void AddCheck(Control parent, CheckBoxEx check, int x, int y, int width)
        {
            check.AutoSize = true;
            check.BackColor = System.Drawing.Color.Transparent;
            Place(parent, check, x, y, width, 18);
        }

        private static void AddButton(Control parent, ColorButton button, int x, int y, int width, System.EventHandler click)
        {
            button.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            button.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            button.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            button.ButtonTextColor = System.Drawing.Color.White;
            button.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 200, 24);
            button.ForeColor = System.Drawing.Color.White;
            Place(parent, button, x, y, width, 25);
            if (click != null)
            {
                button.Click += click;
            }
        }

        /// <summary>
        /// A pane tall enough for all its expandos expanded; pnlMain scrolls the form.
        /// </summary>
        private static void AddPane(XPExplorerBar.TaskPane pane, int x, int y, int height, params XPExplorerBar.Expando[] expandos)
        {
            pane.Location = new System.Drawing.Point(x, y);
            pane.Size = new System.Drawing.Size(415, height);
            foreach (XPExplorerBar.Expando expando in expandos)
            {
                expando.Animate = true;
                expando.Height = expando.ExpandedHeight;
            }
            pane.Expandos.AddRange(expandos);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbbMeal = new ComboBoxEx();
            this.cbbTna = new ComboBoxEx();
            this.cbbAccGroup = new ComboBoxEx();
            this.cbbAuthority = new ComboBoxEx();
            this.cbbPosition = new ComboBoxEx();
            this.cbbDept = new ComboBoxEx();
            this.cbbBranch = new ComboBoxEx();
            this.txtUnique = new System.Windows.Forms.TextBox();
            this.txtName = new TextBoxEx();
            this.txtID = new System.Windows.Forms.TextBox();
            this.dtRegDate = new System.Windows.Forms.DateTimePicker();
            this.txtNotice = new System.Windows.Forms.TextBox();
            this.txtUserMsg = new System.Windows.Forms.TextBox();
            this.txtEtc = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.chkPartition4 = new CheckBoxEx();
            this.chkPartition3 = new CheckBoxEx();
            this.chkPartition2 = new CheckBoxEx();
            this.chkPartition1 = new CheckBoxEx();
            this.chkNotice = new CheckBoxEx();
            this.dtLimitEnd = new System.Windows.Forms.DateTimePicker();
            this.dtLimitStart = new System.Windows.Forms.DateTimePicker();
            this.cbbPeriodLimitType = new System.Windows.Forms.ComboBox();
            this.grbTerminalPwd = new System.Windows.Forms.GroupBox();
            this.txtTConfirmPwd = new TextBoxEx();
            this.txtTInputPwd = new TextBoxEx();
            this.grbPicture = new System.Windows.Forms.GroupBox();
            this.picUserPicture = new System.Windows.Forms.PictureBox();
            this.lblUserMsg = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblRegDate = new System.Windows.Forms.Label();
            this.lblEtc = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblTel = new System.Windows.Forms.Label();
            this.lblMeal = new System.Windows.Forms.Label();
            this.lblTna = new System.Windows.Forms.Label();
            this.lblAccGroup = new System.Windows.Forms.Label();
            this.lblAuthority = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblDept = new System.Windows.Forms.Label();
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblUnique = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.chkLoginLock = new CheckBoxEx();
            this.txtRConfirmPwd = new TextBoxEx();
            this.txtRInputPwd = new System.Windows.Forms.TextBox();
            this.lblAcuPartition = new System.Windows.Forms.Label();
            this.chkExceptPassback = new CheckBoxEx();
            this.label23 = new System.Windows.Forms.Label();
            this.lblAuthenLevel = new System.Windows.Forms.Label();
            this.lblRegLevel = new System.Windows.Forms.Label();
            this.lblTConfirmPwd = new System.Windows.Forms.Label();
            this.lblTInputPwd = new System.Windows.Forms.Label();
            this.lblRConfirmPwd = new System.Windows.Forms.Label();
            this.lblRInputPwd = new System.Windows.Forms.Label();
            this.taskPane1 = new XPExplorerBar.TaskPane();
            this.lblPeriodLimit = new System.Windows.Forms.Label();
            this.expando_finger = new XPExplorerBar.Expando();
            this.expando_pwd = new XPExplorerBar.Expando();
            this.expando_face = new XPExplorerBar.Expando();
            this.chkIdentify = new CheckBoxEx();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.lblPay = new System.Windows.Forms.Label();
            this.cbbPay = new ComboBoxEx();
            this.cbbLocation = new ComboBoxEx();
            this.webCamCapture1 = new WebCamCapture();
            this.btnBlackList = new ColorButton();
            this.btnAdminRestrict = new ColorButton();
            this.btnVoip = new ColorButton();
            this.btnClose = new PictureBoxEx();
            this.btnProcess = new PictureBoxEx();
            this.btnAddPicture = new ColorButton();
            this.btnCapturePicture = new ColorButton();
            this.btnDeletePicture = new ColorButton();
            this.btnEnroll = new ColorButton();
            this.btnDeleteFinger = new ColorButton();
            this.btnDuress = new ColorButton();
            this.btnInitRemotePwd = new ColorButton();
            this.btnRegFace = new ColorButton();
            this.btnAddFace = new ColorButton();
            this.btnDeleteFace = new ColorButton();
            this.lblBasicinfo = new System.Windows.Forms.Label();
            this.chkFP = new CheckBoxEx();
            this.chkFPCard = new CheckBoxEx();
            this.chkPw = new CheckBoxEx();
            this.chkCard = new CheckBoxEx();
            this.chkFace = new CheckBoxEx();
            this.chkMobileKey = new CheckBoxEx();
            this.lblAuthCombination = new System.Windows.Forms.Label();
            this.chkIris = new CheckBoxEx();
            this.lblAuthType = new System.Windows.Forms.Label();
            this.expando_mobileKey = new XPExplorerBar.Expando();
            this.dtpMobile_Start = new System.Windows.Forms.DateTimePicker();
            this.dtpMobile_End = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMobile_CountryCode = new TextBoxEx();
            this.txtMobile_PhoneNumber = new TextBoxEx();
            this.lblMobile_CoutryCode = new System.Windows.Forms.Label();
            this.lblMobile_PhoneNumber = new System.Windows.Forms.Label();
            this.taskPane2 = new XPExplorerBar.TaskPane();
            this.expando_exinfo = new XPExplorerBar.Expando();
            this.expando_restrict = new XPExplorerBar.Expando();
            this.expando_remotePwd = new XPExplorerBar.Expando();
            this.expando_etc = new XPExplorerBar.Expando();
            this.chkFaceIndentify = new CheckBoxEx();
            this.expando_card = new XPExplorerBar.Expando();
            this.txtCardNumber = new TextBoxEx();
            this.lsbCard = new System.Windows.Forms.ListBox();
            this.btnAddCard = new ColorButton();
            this.btnDeleteCard = new ColorButton();
            this.btnReadCard = new ColorButton();
            this.chkimmediatelyIssue = new CheckBoxEx();
            this.btnDiscard = new ColorButton();
            this.lblMkeyPeriod = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnEnrollFromTerminal = new ColorButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbbVerifyLevel = new ComboBoxEx();
            this.cbbRegLevel = new ComboBoxEx();
            this.cbbAuthCombination = new ComboBoxEx();
            this.btnReadCardFromT = new ColorButton();
            this.expando_iris = new XPExplorerBar.Expando();
            this.btnRegIris = new ColorButton();
            this.btnDeleteIris = new ColorButton();
            this.chkIrisIndentify = new CheckBoxEx();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.timerCapCapture = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            this.pnlMain.AutoScroll = true;
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Place(this, this.pnlMain, 16, 145, 868, 550);

            // Basic information: two columns of fields and the picture.
            this.lblBasicinfo.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            AddLabel(this.pnlMain, this.lblBasicinfo, 10, 8);
            Label[] leftLabels = { this.lblID, this.lblName, this.lblUnique, this.lblBranch, this.lblDept, this.lblPosition, this.lblAuthority };
            Label[] rightLabels = { this.lblAccGroup, this.lblTna, this.lblMeal, this.lblPay, this.lblRegDate, this.lblLocation, this.lblPeriodLimit };
            for (int i = 0; i < leftLabels.Length; i++)
            {
                AddLabel(this.pnlMain, leftLabels[i], 15, 38 + 28 * i);
                AddLabel(this.pnlMain, rightLabels[i], 300, 38 + 28 * i);
            }
            Place(this.pnlMain, this.txtID, 125, 35, 160, 21);
            Place(this.pnlMain, this.txtName, 125, 63, 160, 21);
            Place(this.pnlMain, this.txtUnique, 125, 91, 160, 21);
            AddCombo(this.pnlMain, this.cbbBranch, 125, 119, 160);
            AddCombo(this.pnlMain, this.cbbDept, 125, 147, 160);
            AddCombo(this.pnlMain, this.cbbPosition, 125, 175, 160);
            AddCombo(this.pnlMain, this.cbbAuthority, 125, 203, 160);
            AddCombo(this.pnlMain, this.cbbAccGroup, 430, 35, 160);
            AddCombo(this.pnlMain, this.cbbTna, 430, 63, 160);
            AddCombo(this.pnlMain, this.cbbMeal, 430, 91, 160);
            AddCombo(this.pnlMain, this.cbbPay, 430, 119, 160);
            this.dtRegDate.Format = DateTimePickerFormat.Custom;
            Place(this.pnlMain, this.dtRegDate, 430, 147, 160, 21);
            AddCombo(this.pnlMain, this.cbbLocation, 430, 175, 160);
            AddCombo(this.pnlMain, this.cbbPeriodLimitType, 430, 203, 160);
            this.dtLimitStart.Format = DateTimePickerFormat.Custom;
            this.dtLimitEnd.Format = DateTimePickerFormat.Custom;
            Place(this.pnlMain, this.dtLimitStart, 430, 231, 75, 21);
            this.label23.Text = "~";
            AddLabel(this.pnlMain, this.label23, 507, 235);
            Place(this.pnlMain, this.dtLimitEnd, 515, 231, 75, 21);
            this.txtName.ExceptChar = new char[] { ',' };

            Place(this.pnlMain, this.grbPicture, 600, 30, 245, 195);
            this.picUserPicture.BorderStyle = BorderStyle.FixedSingle;
            this.picUserPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            Place(this.grbPicture, this.picUserPicture, 45, 20, 160, 120);
            AddButton(this.grbPicture, this.btnAddPicture, 8, 155, 75, new System.EventHandler(this.btnAddPicture_Click));
            AddButton(this.grbPicture, this.btnCapturePicture, 87, 155, 75, new System.EventHandler(this.btnCapturePicture_Click));
            AddButton(this.grbPicture, this.btnDeletePicture, 166, 155, 75, new System.EventHandler(this.btnDeletePicture_Click));

            // Authentication methods and their combination.
            Place(this.pnlMain, this.groupBox1, 10, 262, 835, 82);
            AddLabel(this.groupBox1, this.lblAuthType, 10, 18);
            Place(this.groupBox1, this.panel1, 120, 12, 705, 44);
            CheckBoxEx[] authTypes = { this.chkFP, this.chkFPCard, this.chkPw, this.chkCard, this.chkFace, this.chkIris, this.chkMobileKey };
            foreach (CheckBoxEx authType in authTypes)
            {
                AddCheck(this.panel1, authType, 0, 0, 95);
                authType.CheckedChanged += new System.EventHandler(this.chkAuthType_CheckedChanged);
            }
            AddLabel(this.groupBox1, this.lblAuthCombination, 10, 61);
            AddCombo(this.groupBox1, this.cbbAuthCombination, 125, 57, 90);
            this.cbbAuthCombination.Items.AddRange(new object[] { "OR", "AND" });

            // Left pane: the data of each authentication method.
            AddLabel(this.expando_finger, this.lblRegLevel, 10, 35);
            AddCombo(this.expando_finger, this.cbbRegLevel, 95, 32, 110);
            AddLabel(this.expando_finger, this.lblAuthenLevel, 210, 35);
            AddCombo(this.expando_finger, this.cbbVerifyLevel, 285, 32, 95);
            AddCheck(this.expando_finger, this.chkIdentify, 10, 62, 200);
            AddButton(this.expando_finger, this.btnEnroll, 10, 90, 110, new System.EventHandler(this.btnEnroll_Click));
            AddButton(this.expando_finger, this.btnDeleteFinger, 125, 90, 110, new System.EventHandler(this.btnDeleteFinger_Click));
            AddButton(this.expando_finger, this.btnDuress, 240, 90, 110, null);
            AddButton(this.expando_finger, this.btnEnrollFromTerminal, 10, 120, 225, new System.EventHandler(this.btnEnrollFromTerminal_Click));

            Place(this.expando_pwd, this.grbTerminalPwd, 10, 30, 360, 75);
            AddLabel(this.grbTerminalPwd, this.lblTInputPwd, 10, 22);
            AddLabel(this.grbTerminalPwd, this.lblTConfirmPwd, 10, 48);
            this.txtTInputPwd.PasswordChar = '*';
            this.txtTConfirmPwd.PasswordChar = '*';
            Place(this.grbTerminalPwd, this.txtTInputPwd, 110, 19, 150, 21);
            Place(this.grbTerminalPwd, this.txtTConfirmPwd, 110, 45, 150, 21);

            Place(this.expando_card, this.txtCardNumber, 10, 32, 180, 21);
            Place(this.expando_card, this.lsbCard, 10, 60, 180, 80);
            AddButton(this.expando_card, this.btnReadCard, 195, 30, 85, new System.EventHandler(this.btnReadCard_Click));
            AddButton(this.expando_card, this.btnAddCard, 285, 30, 85, new System.EventHandler(this.btnAddCard_Click));
            AddButton(this.expando_card, this.btnDeleteCard, 195, 60, 85, new System.EventHandler(this.btnDeleteCard_Click));
            AddButton(this.expando_card, this.btnReadCardFromT, 195, 90, 175, new System.EventHandler(this.btnReadCardFromT_Click));

            AddCheck(this.expando_face, this.chkFaceIndentify, 10, 32, 200);
            AddButton(this.expando_face, this.btnRegFace, 10, 60, 110, new System.EventHandler(this.btnRegFace_Click));
            AddButton(this.expando_face, this.btnAddFace, 125, 60, 110, new System.EventHandler(this.btnAddFace_Click));
            AddButton(this.expando_face, this.btnDeleteFace, 240, 60, 110, new System.EventHandler(this.btnDeleteFace_Click));

            AddCheck(this.expando_iris, this.chkIrisIndentify, 10, 32, 200);
            AddButton(this.expando_iris, this.btnRegIris, 10, 60, 110, new System.EventHandler(this.btnRegIris_Click));
            AddButton(this.expando_iris, this.btnDeleteIris, 125, 60, 110, new System.EventHandler(this.btnDeleteIris_Click));

            AddLabel(this.expando_mobileKey, this.lblMkeyPeriod, 10, 35);
            this.dtpMobile_Start.Format = DateTimePickerFormat.Short;
            this.dtpMobile_End.Format = DateTimePickerFormat.Short;
            Place(this.expando_mobileKey, this.dtpMobile_Start, 110, 32, 110, 21);
            this.label1.Text = "~";
            AddLabel(this.expando_mobileKey, this.label1, 224, 35);
            Place(this.expando_mobileKey, this.dtpMobile_End, 238, 32, 110, 21);
            AddLabel(this.expando_mobileKey, this.lblMobile_CoutryCode, 10, 63);
            Place(this.expando_mobileKey, this.txtMobile_CountryCode, 110, 60, 60, 21);
            AddLabel(this.expando_mobileKey, this.lblMobile_PhoneNumber, 178, 63);
            Place(this.expando_mobileKey, this.txtMobile_PhoneNumber, 258, 60, 110, 21);
            AddCheck(this.expando_mobileKey, this.chkimmediatelyIssue, 10, 92, 200);
            AddButton(this.expando_mobileKey, this.btnDiscard, 258, 90, 110, new System.EventHandler(this.btnDiscard_Click));

            AddPane(this.taskPane1, 5, 350, 880, this.expando_finger, this.expando_pwd, this.expando_card, this.expando_face, this.expando_iris, this.expando_mobileKey);
            this.pnlMain.Controls.Add(this.taskPane1);

            // Right pane: contact, restrictions, remote password, notice.
            Label[] infoLabels = { this.lblTel, this.lblEmail, this.lblAddress, this.lblEtc };
            TextBox[] infoBoxes = { this.txtTel, this.txtEmail, this.txtAddress, this.txtEtc };
            for (int i = 0; i < infoLabels.Length; i++)
            {
                AddLabel(this.expando_exinfo, infoLabels[i], 10, 35 + 28 * i);
                Place(this.expando_exinfo, infoBoxes[i], 110, 32 + 28 * i, 255, 21);
            }

            AddCheck(this.expando_restrict, this.chkExceptPassback, 10, 32, 250);
            AddLabel(this.expando_restrict, this.lblAcuPartition, 10, 62);
            CheckBoxEx[] partitions = { this.chkPartition1, this.chkPartition2, this.chkPartition3, this.chkPartition4 };
            for (int i = 0; i < partitions.Length; i++)
            {
                AddCheck(this.expando_restrict, partitions[i], 130 + 55 * i, 60, 50);
            }
            AddButton(this.expando_restrict, this.btnAdminRestrict, 10, 90, 175, new System.EventHandler(this.btnAdminRestrict_Click));
            AddButton(this.expando_restrict, this.btnVoip, 190, 90, 175, new System.EventHandler(this.btnVoip_Click));

            AddLabel(this.expando_remotePwd, this.lblRInputPwd, 10, 35);
            AddLabel(this.expando_remotePwd, this.lblRConfirmPwd, 10, 63);
            this.txtRInputPwd.PasswordChar = '*';
            this.txtRConfirmPwd.PasswordChar = '*';
            Place(this.expando_remotePwd, this.txtRInputPwd, 110, 32, 150, 21);
            Place(this.expando_remotePwd, this.txtRConfirmPwd, 110, 60, 150, 21);
            AddCheck(this.expando_remotePwd, this.chkLoginLock, 10, 92, 180);
            AddButton(this.expando_remotePwd, this.btnInitRemotePwd, 195, 90, 170, new System.EventHandler(this.btnInitRemotePwd_Click));

            AddCheck(this.expando_etc, this.chkNotice, 10, 32, 200);
            Place(this.expando_etc, this.txtNotice, 10, 55, 355, 21);
            AddLabel(this.expando_etc, this.lblUserMsg, 10, 85);
            Place(this.expando_etc, this.txtUserMsg, 10, 103, 355, 21);

            AddPane(this.taskPane2, 430, 350, 620, this.expando_exinfo, this.expando_restrict, this.expando_remotePwd, this.expando_etc);
            this.pnlMain.Controls.Add(this.taskPane2);

            // Bottom buttons.
            AddButton(this, this.btnBlackList, 16, 705, 110, new System.EventHandler(this.btnBlackList_Click));
            PictureBoxEx[] mainButtons = { this.btnProcess, this.btnClose };
            System.Drawing.Image[] images = { dravalix.presentation.Properties.Resources.bt_blue, dravalix.presentation.Properties.Resources.bt_gry };
            System.Drawing.Image[] downImages = { dravalix.presentation.Properties.Resources.bt_blue_click, dravalix.presentation.Properties.Resources.bt_gry_click };
            for (int i = 0; i < mainButtons.Length; i++)
            {
                mainButtons[i].BackColor = System.Drawing.Color.Transparent;
                mainButtons[i].BackgroundImage = images[i];
                mainButtons[i].BackgroundImageLayout = ImageLayout.Stretch;
                mainButtons[i].ButtonUp = images[i];
                mainButtons[i].ButtonDown = downImages[i];
                mainButtons[i].ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                mainButtons[i].ButtonTextColor = System.Drawing.Color.White;
                mainButtons[i].ButtonTextSize = 9F;
                mainButtons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                Place(this, mainButtons[i], 658 + 116 * i, 705, 110, 25);
            }
            this.btnBlackList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            // Events of the pieces.
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.chkIdentify.CheckedChanged += new System.EventHandler(this.chkIdentify_CheckedChanged);
            this.cbbRegLevel.SelectedIndexChanged += new System.EventHandler(this.cbbRegLevel_SelectedIndexChanged);
            this.cbbPeriodLimitType.SelectedIndexChanged += new System.EventHandler(this.cbbPeriodLimitType_SelectedIndexChanged);
            this.cbbAuthority.SelectedIndexChanged += new System.EventHandler(this.cbbAuthority_SelectedIndexChanged);
            this.cbbAuthCombination.SelectedIndexChanged += new System.EventHandler(this.cbbAuthCombination_SelectedIndexChanged);
            this.lsbCard.Click += new System.EventHandler(this.lsbCard_Click);
            this.expando_finger.SizeChanged += new System.EventHandler(this.expando_finger_SizeChanged);
            this.expando_pwd.SizeChanged += new System.EventHandler(this.expando_pwd_SizeChanged);
            this.expando_card.SizeChanged += new System.EventHandler(this.expando_card_SizeChanged);
            this.expando_face.SizeChanged += new System.EventHandler(this.expando_face_SizeChanged);
            this.expando_mobileKey.SizeChanged += new System.EventHandler(this.expando_mobileKey_SizeChanged);
            this.expando_remotePwd.SizeChanged += new System.EventHandler(this.expando_remotePwd_SizeChanged);
            this.expando_etc.SizeChanged += new System.EventHandler(this.expando_etc_SizeChanged);
            this.txtRInputPwd.TextChanged += new System.EventHandler(this.txtRInputPwd_TextChanged);
            this.txtRConfirmPwd.TextChanged += new System.EventHandler(this.txtRConfirmPwd_TextChanged);
            this.txtTInputPwd.TextChanged += new System.EventHandler(this.txtTInputPwd_TextChanged);
            this.txtTInputPwd.KeyPress += new KeyPressEventHandler(this.txtTInputPwd_KeyPress);
            this.txtTConfirmPwd.TextChanged += new System.EventHandler(this.txtTConfirmPwd_TextChanged);
            this.txtTConfirmPwd.KeyPress += new KeyPressEventHandler(this.txtTConfirmPwd_KeyPress);
            this.dtpMobile_Start.ValueChanged += new System.EventHandler(this.dtpMobile_Start_ValueChanged);
            this.webCamCapture1.ImageCaptured += new WebCamCapture.WebCamEventHandler(this.webCamCapture1_ImageCaptured);
            this.timerCapCapture.Interval = 1000;
            this.timerCapCapture.Tick += new System.EventHandler(this.timerCapCapture_Tick);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(820, 65);
            this.ClientSize = new System.Drawing.Size(900, 760);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "InfoEmployeeFm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.InfoEmployeeFm_Load);
            this.FormClosed += new FormClosedEventHandler(this.InfoEmployeeFm_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
