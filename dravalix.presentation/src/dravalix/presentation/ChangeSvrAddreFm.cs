/*
 * Edits the database and authentication server connection settings kept in
 * SystemConfig.RemoteConfig.Connection. The constructor builds the controls first and then copies
 * the stored values into them. Each dotted address part is padded to three digits. Two check boxes
 * switch between a fixed address and a DDNS number, each clearing the other and enabling the
 * matching inputs. A small label expands or collapses the extra database rows by resizing the form
 * and moving the lower groups. Apply checks both ports before writing any field back and closes
 * with DialogResult.OK, while Cancel closes without writing.
 */
namespace dravalix.presentation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.presentation.Properties;
    using dravalix.presentation.view;

    /// <summary>
    /// Dialog that loads the database and authentication server settings from
    /// SystemConfig.RemoteConfig.Connection into its controls and writes them back only on Apply.
    /// </summary>
    public class ChangeSvrAddreFm : BasicStyle2Fm
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null and skips it.
        /// </summary>
        private IContainer components;
        private GroupBox grbUDBServer;
        private GroupBox grbServer;
        private Label lblDBLogonID;
        private Label lblDBLogonPw;
        private Label lblODBCName;
        private Label lblUDBIp;
        private Label lblUDBPort;
        public IPAddressControl txtIp;
        private TextBox txtPort;
        public IPAddressControl txtUDBIp;
        private TextBoxEx txtDBLogonPw;
        private TextBox txtUDBPort;
        private PictureBoxEx btnCancel;
        private PictureBoxEx btnApply;
        private TextBoxEx txtLogonID;
        private Label lblPort;
        private Label lblIp;
        private Label lblDDNS;
        private Label lblUDBEx;
        private TextBoxEx txtODBCName;
        private TextBox txtDDNSnum;
        private CheckBoxEx chkIPAddr;
        private GroupBox grbDDNS;
        private CheckBoxEx chk_DDNS;
        private Label lblDDNSAddr;

        public ChangeSvrAddreFm()
        {
            // Must run first, because every following line writes into controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            string[] strArray = SystemConfig.RemoteConfig.Connection.UDBServerIP.Split(new char[] { '.' });
            if (strArray.Length == 4)
            {
                this.txtUDBIp.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { strArray[0].PadLeft(3, '0'), strArray[1].PadLeft(3, '0'), strArray[2].PadLeft(3, '0'), strArray[3].PadLeft(3, '0') });
            }
            else
            {
                this.txtUDBIp.Text = "127.000.000.001";
            }
            // Shown through ToString, and Apply parses it back with int.TryParse.
            this.txtUDBPort.Text = SystemConfig.RemoteConfig.Connection.UDBServerPort.ToString();
            strArray = SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP.Split(new char[] { '.' });
            if (strArray.Length == 4)
            {
                // The zeros come from PadLeft, as for the database address.
                this.txtIp.Text = string.Format("{0:000}.{1:000}.{2:000}.{3:000}", new object[] { strArray[0].PadLeft(3, '0'), strArray[1].PadLeft(3, '0'), strArray[2].PadLeft(3, '0'), strArray[3].PadLeft(3, '0') });
            }
            else
            {
                this.txtIp.Text = "127.000.000.001";
            }
            this.txtPort.Text = SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerPort.ToString();
            this.txtODBCName.Text = SystemConfig.RemoteConfig.Connection.UdbAccount.OdbcName;
            this.txtLogonID.Text = SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccId;
            this.txtDBLogonPw.Text = SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccPwd;

            // Only 0 selects the fixed address; any other value selects DDNS.
            int DRAVALIX_UseDDNS = SystemConfig.RemoteConfig.Connection.DRAVALIX_UseDDNS;
            if (DRAVALIX_UseDDNS == 0)
            {
                // Only the DDNS box is disabled here. The address and port boxes keep their
                // default enabled state, since the designer never sets Enabled.
                chkIPAddr.Checked = true;
                chk_DDNS.Checked = false;
                txtDDNSnum.Enabled = false;
            }
            else
            {
                chk_DDNS.Checked = true;
                chkIPAddr.Checked = false;
                // txtDDNSnum keeps its default enabled state, so in this mode only the DDNS number
                // is editable.
                txtIp.Enabled = false;
                txtPort.Enabled = false;
            }
            // The DDNS number is loaded in both modes.
            txtDDNSnum.Text = SystemConfig.RemoteConfig.Connection.DRAVALIX_DDNSnumber;
        }


        public override void InitControlText()
        {
            // The base call runs first so that the texts set below replace anything the base form
            // assigns.
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NETWORK);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_RESET_CONNECT);

            this.grbUDBServer.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DATABASE_SERVER);
            this.lblUDBIp.Text = MultiLanguage.GetText(MultiLanUnique.TDS_IPADDRESS);
            this.lblUDBPort.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TCPPORT);
            this.lblODBCName.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ODBC_NAME);
            this.lblDBLogonID.Text = MultiLanguage.GetText(MultiLanUnique.TDC_LOGON_ID);
            this.lblDBLogonPw.Text = MultiLanguage.GetText(MultiLanUnique.TDC_LOGON_PWD);

            this.grbServer.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_SERVER);
            this.lblIp.Text = MultiLanguage.GetText(MultiLanUnique.TDS_IPADDRESS);
            this.lblPort.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TCPPORT);

            this.btnApply.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_APPLY);
            this.btnCancel.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_CANCEL);

            // This group takes the same caption key as grbServer, and both check boxes below share
            // one key, so the two groups differ only by their contents. lblDDNSAddr and lblUDBEx
            // are left untouched and keep their designer text.
            this.grbDDNS.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTH_SERVER);
            this.chkIPAddr.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_USE);
            this.chk_DDNS.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_USE);
            this.lblDDNS.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DDNS_CONFIGRATION);
        }
        public override void InitFont()
        {
            base.InitFont();
            // grbDDNS gets no explicit font and takes the form's font through ambient inheritance.
            this.Font = base.Font;
            this.grbUDBServer.Font = base.Font;
            this.grbServer.Font = base.Font;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Both ports are parsed before anything is written; an invalid port leaves the
            // configuration untouched and the dialog open.
            int udbPort, svrPort;
            // TryParse rejects only text that is not an integer, so values such as 70000 or -1
            // pass and are stored.
            if (!int.TryParse(this.txtUDBPort.Text, out udbPort))
            {
                this.txtUDBPort.Focus();
                return;
            }
            if (!int.TryParse(this.txtPort.Text, out svrPort))
            {
                this.txtPort.Focus();
                return;
            }
            SystemConfig.RemoteConfig.Connection.UDBServerIP = this.txtUDBIp.Text;
            SystemConfig.RemoteConfig.Connection.UDBServerPort = udbPort;
            SystemConfig.RemoteConfig.Connection.UdbAccount.OdbcName = this.txtODBCName.Text;
            SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccId = this.txtLogonID.Text;
            SystemConfig.RemoteConfig.Connection.UdbAccount.UDBAccPwd = this.txtDBLogonPw.Text;
            // This is written even in DDNS mode, when the box is disabled and still holds whatever
            // the constructor loaded.
            SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerIP = this.txtIp.Text;
            SystemConfig.RemoteConfig.Connection.DRAVALIX_ServerPort = svrPort;
            // Stored as 0 whenever DDNS is unchecked, including when both boxes are unchecked.
            SystemConfig.RemoteConfig.Connection.DRAVALIX_UseDDNS = chk_DDNS.Checked == false ? 0 : 1;
            // Written in both modes; the box holds the stored number unless the user edited it.
            SystemConfig.RemoteConfig.Connection.DRAVALIX_DDNSnumber = txtDDNSnum.Text;


            // DialogResult is set before Close so that a caller using ShowDialog sees OK. Cancel
            // leaves it unset.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Writes nothing to the configuration and does not set DialogResult to OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void lblUDBEx_Click(object sender, EventArgs e)
        {
            // The arrow text is the only record of expanded or collapsed state. Both branches must
            // use the same deltas so toggling restores the layout. The group grows 88 to show the
            // ODBC and logon rows, and the groups below move 85, e.g. grbServer goes from y 171 to
            // 256 and back.
            if (lblUDBEx.Text == ">")
            {
                // The width is pinned to 382 in both branches, so toggling resets any width
                // change. The form grows 80 while the group grows 88.
                this.Size = new System.Drawing.Size(382, this.Size.Height + 80);
                lblUDBEx.Text = "<";
                grbUDBServer.Size = new System.Drawing.Size(360, this.grbUDBServer.Size.Height + 88);
                this.grbServer.Location = new System.Drawing.Point(9, this.grbServer.Location.Y + 85);
                grbDDNS.Location = new System.Drawing.Point(9, this.grbDDNS.Location.Y + 85);
                
            }
            else
            {
                this.Size = new System.Drawing.Size(382, this.Size.Height - 80);
                lblUDBEx.Text = ">";
                grbUDBServer.Size = new System.Drawing.Size(360, this.grbUDBServer.Size.Height - 88);
                this.grbServer.Location = new System.Drawing.Point(9, this.grbServer.Location.Y - 85);
                grbDDNS.Location = new System.Drawing.Point(9, this.grbDDNS.Location.Y - 85);
            }
        }
        /// <summary>
        /// Checking one mode clears the other, so at most one is checked. Unchecking this one also
        /// leaves the DDNS box disabled.
        /// </summary>
        private void chkIPAddr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIPAddr.Checked == true)
            {
                txtIp.Enabled = true;
                txtPort.Enabled = true;

                chk_DDNS.Checked = false;
                txtDDNSnum.Enabled = false;
            }
            else
            {
                // Disabled boxes keep their text, and Apply still writes that text back.
                txtIp.Enabled = false;
                txtPort.Enabled = false;
                txtDDNSnum.Enabled = false;
            }
           
        }
        /// <summary>
        /// Unchecking DDNS does not re-enable the address and port fields.
        /// </summary>
        private void chk_DDNS_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_DDNS.Checked == true)
            {
                txtDDNSnum.Enabled = true;

                chkIPAddr.Checked = false;
                txtIp.Enabled = false;
                txtPort.Enabled = false;
            }
            else
            {
                // Only the DDNS box changes here. To edit the address again, the user must check
                // chkIPAddr, whose handler enables txtIp and txtPort.
                txtDDNSnum.Enabled = false;
            }

        }
      
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal. Base.Dispose then
            // disposes the form, including its child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended, the controls are created, placed and wired to their Click and
        /// CheckedChanged handlers, and then layout is resumed. grbUDBServer starts 86 high, which
        /// shows only the IP and port rows. The ODBC, logon ID and password rows at y 91 to 166 lie
        /// outside it until lblUDBEx adds 88. Both check boxes start unchecked, and the constructor
        /// then picks one. The SetChildIndex calls each move a group or button to the front, so
        /// grbDDNS, added last, ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbUDBServer = new System.Windows.Forms.GroupBox();
            this.lblUDBEx = new System.Windows.Forms.Label();
            this.txtODBCName = new dravalix.controls.TextBoxEx();
            this.txtDBLogonPw = new dravalix.controls.TextBoxEx();
            this.lblODBCName = new System.Windows.Forms.Label();
            this.lblDBLogonPw = new System.Windows.Forms.Label();
            this.lblDBLogonID = new System.Windows.Forms.Label();
            this.txtLogonID = new dravalix.controls.TextBoxEx();
            this.lblUDBPort = new System.Windows.Forms.Label();
            this.txtUDBIp = new dravalix.controls.IPAddressControl();
            this.txtUDBPort = new System.Windows.Forms.TextBox();
            this.lblUDBIp = new System.Windows.Forms.Label();
            this.grbServer = new System.Windows.Forms.GroupBox();
            this.chkIPAddr = new dravalix.controls.CheckBoxEx();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIp = new dravalix.controls.IPAddressControl();
            this.btnCancel = new dravalix.controls.PictureBoxEx();
            this.btnApply = new dravalix.controls.PictureBoxEx();
            this.grbDDNS = new System.Windows.Forms.GroupBox();
            this.lblDDNSAddr = new System.Windows.Forms.Label();
            this.chk_DDNS = new dravalix.controls.CheckBoxEx();
            this.lblDDNS = new System.Windows.Forms.Label();
            this.txtDDNSnum = new System.Windows.Forms.TextBox();
            this.grbUDBServer.SuspendLayout();
            this.grbServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            this.grbDDNS.SuspendLayout();
            this.SuspendLayout();
            // grbUDBServer
            this.grbUDBServer.Controls.Add(this.lblUDBEx);
            this.grbUDBServer.Controls.Add(this.txtODBCName);
            this.grbUDBServer.Controls.Add(this.txtDBLogonPw);
            this.grbUDBServer.Controls.Add(this.lblODBCName);
            this.grbUDBServer.Controls.Add(this.lblDBLogonPw);
            this.grbUDBServer.Controls.Add(this.lblDBLogonID);
            this.grbUDBServer.Controls.Add(this.txtLogonID);
            this.grbUDBServer.Controls.Add(this.lblUDBPort);
            this.grbUDBServer.Controls.Add(this.txtUDBIp);
            this.grbUDBServer.Controls.Add(this.txtUDBPort);
            this.grbUDBServer.Controls.Add(this.lblUDBIp);
            this.grbUDBServer.Location = new System.Drawing.Point(9, 76);
            this.grbUDBServer.Name = "grbUDBServer";
            this.grbUDBServer.Size = new System.Drawing.Size(360, 86);
            this.grbUDBServer.TabIndex = 0;
            this.grbUDBServer.TabStop = false;
            this.grbUDBServer.Text = "#데이터베이스 서버";
            // lblUDBEx
            this.lblUDBEx.AutoSize = true;
            this.lblUDBEx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUDBEx.Location = new System.Drawing.Point(342, 69);
            this.lblUDBEx.Name = "lblUDBEx";
            this.lblUDBEx.Size = new System.Drawing.Size(13, 12);
            this.lblUDBEx.TabIndex = 9;
            this.lblUDBEx.Text = ">";
            this.lblUDBEx.Click += new System.EventHandler(lblUDBEx_Click);
            // txtODBCName
            this.txtODBCName.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtODBCName.ExceptChar = null;
            this.txtODBCName.Location = new System.Drawing.Point(132, 91);
            this.txtODBCName.MaxLength = 32;
            this.txtODBCName.Name = "txtODBCName";
            this.txtODBCName.Size = new System.Drawing.Size(212, 21);
            this.txtODBCName.TabIndex = 6;
            this.txtODBCName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtODBCName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtODBCName.WaterMarkContensText = "";
            // txtDBLogonPw
            this.txtDBLogonPw.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtDBLogonPw.ExceptChar = null;
            this.txtDBLogonPw.Location = new System.Drawing.Point(132, 145);
            this.txtDBLogonPw.MaxLength = 24;
            this.txtDBLogonPw.Name = "txtDBLogonPw";
            this.txtDBLogonPw.PasswordChar = '*';
            this.txtDBLogonPw.Size = new System.Drawing.Size(212, 21);
            this.txtDBLogonPw.TabIndex = 7;
            this.txtDBLogonPw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDBLogonPw.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDBLogonPw.WaterMarkContensText = "";
            // lblODBCName
            this.lblODBCName.AutoSize = true;
            this.lblODBCName.Location = new System.Drawing.Point(18, 95);
            this.lblODBCName.Name = "lblODBCName";
            this.lblODBCName.Size = new System.Drawing.Size(83, 12);
            this.lblODBCName.TabIndex = 3;
            this.lblODBCName.Text = "#ODBC Name";
            // lblDBLogonPw
            this.lblDBLogonPw.AutoSize = true;
            this.lblDBLogonPw.Location = new System.Drawing.Point(18, 149);
            this.lblDBLogonPw.Name = "lblDBLogonPw";
            this.lblDBLogonPw.Size = new System.Drawing.Size(68, 12);
            this.lblDBLogonPw.TabIndex = 4;
            this.lblDBLogonPw.Text = "#Logon Pw";
            // lblDBLogonID
            this.lblDBLogonID.AutoSize = true;
            this.lblDBLogonID.Location = new System.Drawing.Point(18, 122);
            this.lblDBLogonID.Name = "lblDBLogonID";
            this.lblDBLogonID.Size = new System.Drawing.Size(61, 12);
            this.lblDBLogonID.TabIndex = 5;
            this.lblDBLogonID.Text = "#Logon ID";
            // txtLogonID
            this.txtLogonID.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtLogonID.ExceptChar = null;
            this.txtLogonID.Location = new System.Drawing.Point(132, 118);
            this.txtLogonID.MaxLength = 24;
            this.txtLogonID.Name = "txtLogonID";
            this.txtLogonID.Size = new System.Drawing.Size(212, 21);
            this.txtLogonID.TabIndex = 8;
            this.txtLogonID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLogonID.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLogonID.WaterMarkContensText = "";
            // lblUDBPort
            this.lblUDBPort.AutoSize = true;
            this.lblUDBPort.Location = new System.Drawing.Point(18, 45);
            this.lblUDBPort.Name = "lblUDBPort";
            this.lblUDBPort.Size = new System.Drawing.Size(91, 12);
            this.lblUDBPort.TabIndex = 0;
            this.lblUDBPort.Text = "#UDB 서버 포트";
            // txtUDBIp
            this.txtUDBIp.AllowInternalTab = false;
            this.txtUDBIp.AutoHeight = true;
            this.txtUDBIp.BackColor = System.Drawing.SystemColors.Window;
            this.txtUDBIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtUDBIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUDBIp.FieldCount = 4;
            this.txtUDBIp.Location = new System.Drawing.Point(132, 20);
            this.txtUDBIp.Name = "txtUDBIp";
            this.txtUDBIp.ReadOnly = false;
            this.txtUDBIp.Size = new System.Drawing.Size(212, 21);
            this.txtUDBIp.TabIndex = 1;
            this.txtUDBIp.Text = "...";
            // txtUDBPort
            this.txtUDBPort.Location = new System.Drawing.Point(132, 47);
            this.txtUDBPort.Name = "txtUDBPort";
            this.txtUDBPort.Size = new System.Drawing.Size(212, 21);
            this.txtUDBPort.TabIndex = 2;
            this.txtUDBPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // lblUDBIp
            this.lblUDBIp.AutoSize = true;
            this.lblUDBIp.Location = new System.Drawing.Point(18, 23);
            this.lblUDBIp.Name = "lblUDBIp";
            this.lblUDBIp.Size = new System.Drawing.Size(78, 12);
            this.lblUDBIp.TabIndex = 0;
            this.lblUDBIp.Text = "#UDB 서버 IP";
            // grbServer
            this.grbServer.Controls.Add(this.chkIPAddr);
            this.grbServer.Controls.Add(this.lblPort);
            this.grbServer.Controls.Add(this.lblIp);
            this.grbServer.Controls.Add(this.txtPort);
            this.grbServer.Controls.Add(this.txtIp);
            this.grbServer.Location = new System.Drawing.Point(9, 171);
            this.grbServer.Name = "grbServer";
            this.grbServer.Size = new System.Drawing.Size(360, 108);
            this.grbServer.TabIndex = 0;
            this.grbServer.TabStop = false;
            this.grbServer.Text = "#인증 서버";
            // chkIPAddr
            this.chkIPAddr.AutoSize = true;
            this.chkIPAddr.BackColor = System.Drawing.Color.Transparent;
            this.chkIPAddr.Checked = false;
            this.chkIPAddr.CheckedImg = null;
            this.chkIPAddr.CheckText = "사용";
            this.chkIPAddr.Location = new System.Drawing.Point(20, 21);
            this.chkIPAddr.Name = "chkIPAddr";
            this.chkIPAddr.NotCheckedImg = null;
            this.chkIPAddr.Size = new System.Drawing.Size(51, 19);
            this.chkIPAddr.TabIndex = 44;
            this.chkIPAddr.CheckedChanged += new System.EventHandler(this.chkIPAddr_CheckedChanged);
            // lblPort
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(18, 71);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(63, 12);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "#서버 포트";
            // lblIp
            this.lblIp.AutoSize = true;
            this.lblIp.Location = new System.Drawing.Point(18, 49);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(75, 12);
            this.lblIp.TabIndex = 0;
            this.lblIp.Text = "#서버 아이피";
            // txtPort
            this.txtPort.Location = new System.Drawing.Point(132, 73);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(212, 21);
            this.txtPort.TabIndex = 4;
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // txtIp
            this.txtIp.AllowInternalTab = false;
            this.txtIp.AutoHeight = true;
            this.txtIp.BackColor = System.Drawing.SystemColors.Window;
            this.txtIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtIp.FieldCount = 4;
            this.txtIp.Location = new System.Drawing.Point(132, 46);
            this.txtIp.Name = "txtIp";
            this.txtIp.ReadOnly = false;
            this.txtIp.Size = new System.Drawing.Size(212, 21);
            this.txtIp.TabIndex = 3;
            this.txtIp.Text = "...";
            // btnCancel
            this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnCancel.ButtonEnter = null;
            this.btnCancel.ButtonLeave = null;
            this.btnCancel.ButtonText = "#취소";
            this.btnCancel.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnCancel.ButtonTextColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.btnCancel.ButtonTextSize = 9;
            this.btnCancel.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnCancel.Location = new Point(0x117, 0x18f);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 0x1b);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.TabStop = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // btnApply
            this.btnApply.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnApply.ButtonEnter = null;
            this.btnApply.ButtonLeave = null;
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnApply.ButtonTextColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.btnApply.ButtonTextSize = 9;
            this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.Location = new Point(0xb7, 0x18f);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(90, 0x1b);
            this.btnApply.TabIndex = 0x13;
            this.btnApply.TabStop = false;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);

            // grbDDNS
            this.grbDDNS.Controls.Add(this.lblDDNSAddr);
            this.grbDDNS.Controls.Add(this.chk_DDNS);
            this.grbDDNS.Controls.Add(this.lblDDNS);
            this.grbDDNS.Controls.Add(this.txtDDNSnum);
            this.grbDDNS.Location = new System.Drawing.Point(9, 302);
            this.grbDDNS.Name = "grbDDNS";
            this.grbDDNS.Size = new System.Drawing.Size(360, 82);
            this.grbDDNS.TabIndex = 21;
            this.grbDDNS.TabStop = false;
            this.grbDDNS.Text = "#인증 서버";
            // lblDDNSAddr
            this.lblDDNSAddr.AutoSize = true;
            this.lblDDNSAddr.Location = new System.Drawing.Point(224, 54);
            this.lblDDNSAddr.Name = "lblDDNSAddr";
            this.lblDDNSAddr.Size = new System.Drawing.Size(108, 12);
            this.lblDDNSAddr.TabIndex = 46;
            this.lblDDNSAddr.Text = ".devicehost.example";
            // chk_DDNS
            this.chk_DDNS.AutoSize = true;
            this.chk_DDNS.BackColor = System.Drawing.Color.Transparent;
            this.chk_DDNS.Checked = false;
            this.chk_DDNS.CheckedImg = null;
            this.chk_DDNS.CheckText = "사용";
            this.chk_DDNS.Location = new System.Drawing.Point(20, 20);
            this.chk_DDNS.Name = "chk_DDNS";
            this.chk_DDNS.NotCheckedImg = null;
            this.chk_DDNS.Size = new System.Drawing.Size(51, 19);
            this.chk_DDNS.TabIndex = 45;
            this.chk_DDNS.CheckedChanged += new System.EventHandler(this.chk_DDNS_CheckedChanged);
            // lblDDNS
            this.lblDDNS.AutoSize = true;
            this.lblDDNS.Location = new System.Drawing.Point(18, 48);
            this.lblDDNS.Name = "lblDDNS";
            this.lblDDNS.Size = new System.Drawing.Size(93, 12);
            this.lblDDNS.TabIndex = 0;
            this.lblDDNS.Text = "#DDNS Number";
            // txtDDNSnum
            this.txtDDNSnum.Location = new System.Drawing.Point(132, 47);
            this.txtDDNSnum.Name = "txtDDNSnum";
            this.txtDDNSnum.Size = new System.Drawing.Size(86, 21);
            this.txtDDNSnum.TabIndex = 4;
            this.txtDDNSnum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // ChangeSvrAddreFm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "#UDB 서버 및 인증 서버 접속 정보를 설정합니다.";
            this.BasicStyleSeparationLine = new System.Drawing.Point(20, 260);
            this.BasicStyleTopSize = new System.Drawing.Size(376, 45);
            this.ClientSize = new System.Drawing.Size(382, 438);
            this.Controls.Add(this.grbDDNS);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.grbUDBServer);
            this.Controls.Add(this.grbServer);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ChangeSvrAddreFm";
            this.Text = "";
            this.Controls.SetChildIndex(this.grbServer, 0);
            this.Controls.SetChildIndex(this.grbUDBServer, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grbDDNS, 0);
            this.grbUDBServer.ResumeLayout(false);
            this.grbUDBServer.PerformLayout();
            this.grbServer.ResumeLayout(false);
            this.grbServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            this.grbDDNS.ResumeLayout(false);
            this.grbDDNS.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
