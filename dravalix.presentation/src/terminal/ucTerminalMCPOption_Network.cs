/*
 * A WinForms panel that edits a terminal's network settings held in an MCP_NetInfo. UpdateTab
 * copies m_netInfo into the controls as dotted text, and GetValue reads the controls back into a
 * new MCP_NetInfo, one byte per address field. Both radio buttons route their CheckedChanged
 * events through ChangeNetworkMode, which enables or disables the static address boxes. m_netInfo
 * must be assigned before UpdateTab runs, and InitControlText replaces the placeholder "#" texts
 * of the radios and visible labels with localized strings.
 */
namespace dravalix.presentation.view.terminal
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;

    public class ucTerminalMCPOption_Network : UserControl, IBasicStyle
    {
        private IContainer components;
        private GradationGroupBox grbAccessLevel;
        private Label lblGateway;
        private Label lblSubnet;
        public IPAddressControl txtTerminalIP;
        private TextBoxEx txtPort;
        public IPAddressControl txtSip;
        public IPAddressControl txtDHCPGateway;
        public IPAddressControl txtGateway;
        public IPAddressControl txtDHCPSubnet;
        public IPAddressControl txtSubnet;
        public IPAddressControl txtDHCPAddress;
        private Label lblPort;
        private Label lblDHCPGateway;
        private Label lblSip;
        private Label lblDHCPAddress;
        private Label lblDHCPSubnet;
        private Label lblTerminalIP;
        private RadioButton rdbDHCP;
        private RadioButton rdbStatic;
        /// <summary>
        /// Source read by UpdateTab; GetValue neither reads nor updates it and returns a fresh
        /// object instead.
        /// </summary>
        public MCP_NetInfo m_netInfo;

        public ucTerminalMCPOption_Network()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the terminal IP, subnet and gateway boxes follow the mode; server IP and port stay
        /// enabled either way. The outcome depends only on rdbDHCP.Checked, so the double call
        /// caused by both radios firing on one switch is harmless.
        /// </summary>
        private void ChangeNetworkMode()
        {
            if (this.rdbDHCP.Checked)
            {
                this.txtTerminalIP.Enabled = false;
                this.txtSubnet.Enabled = false;
                this.txtGateway.Enabled = false;
                this.txtSip.Enabled = true;
                this.txtPort.Enabled = true;
            }
            else
            {
                this.txtTerminalIP.Enabled = true;
                this.txtSubnet.Enabled = true;
                this.txtGateway.Enabled = true;
                this.txtSip.Enabled = true;
                this.txtPort.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Destroy()
        {
        }

        public MCP_NetInfo GetValue()
        {
            MCP_NetInfo info = new MCP_NetInfo();
            // Static maps to 0 and DHCP to 1, the same encoding UpdateTab reads back.
            info.nettype = this.rdbStatic.Checked ? ((byte) 0) : ((byte) 1);
            // An empty port box makes int.Parse throw, since the digit-only setting does not stop
            // an empty box.
            info.sport = int.Parse(this.txtPort.Text);
            for (int i = 0; i < 4; i++)
            {
                info.addr_cip.uc[i] = Convert.ToByte(this.txtTerminalIP.GetFieldText(i));
                info.addr_subnet.uc[i] = Convert.ToByte(this.txtSubnet.GetFieldText(i));
                info.addr_gw.uc[i] = Convert.ToByte(this.txtGateway.GetFieldText(i));
                info.addr_sip.uc[i] = Convert.ToByte(this.txtSip.GetFieldText(i));
                // The hidden DHCP boxes are still read, so their fields must hold numbers from 0
                // to 255 or Convert.ToByte throws.
                info.dhcp_addr_cip.uc[i] = Convert.ToByte(this.txtDHCPAddress.GetFieldText(i));
                info.dhcp_addr_subnet.uc[i] = Convert.ToByte(this.txtDHCPSubnet.GetFieldText(i));
                info.dhcp_addr_gw.uc[i] = Convert.ToByte(this.txtDHCPGateway.GetFieldText(i));
            }
            return info;
        }

        public void InitControlText()
        {
            this.rdbDHCP.Text = MultiLanguage.GetText(MultiLanUnique._7050);
            this.rdbStatic.Text = MultiLanguage.GetText(MultiLanUnique._7055);
            this.lblTerminalIP.Text = MultiLanguage.GetText(MultiLanUnique._7245);
            this.lblSubnet.Text = MultiLanguage.GetText(MultiLanUnique._7250);
            this.lblGateway.Text = MultiLanguage.GetText(MultiLanUnique._7255);
            this.lblSip.Text = MultiLanguage.GetText(MultiLanUnique._11760);
            this.lblPort.Text = MultiLanguage.GetText(MultiLanUnique._11770);
        }

        /// <summary>
        /// Aligns the enabled state of the address boxes with whichever radio is currently checked.
        /// </summary>
        public void InitData()
        {
            this.ChangeNetworkMode();
        }

        public void InitFont(System.Drawing.Font font)
        {
        }

        /// <summary>
        /// The DHCP address, subnet and gateway boxes and their labels are created hidden, and
        /// rdbDHCP starts checked, so the static boxes begin disabled once ChangeNetworkMode runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbAccessLevel = new GradationGroupBox();
            this.txtPort = new TextBoxEx();
            this.txtSip = new IPAddressControl();
            this.txtDHCPGateway = new IPAddressControl();
            this.txtGateway = new IPAddressControl();
            this.txtDHCPSubnet = new IPAddressControl();
            this.txtSubnet = new IPAddressControl();
            this.txtDHCPAddress = new IPAddressControl();
            this.txtTerminalIP = new IPAddressControl();
            this.lblPort = new Label();
            this.lblDHCPGateway = new Label();
            this.lblSip = new Label();
            this.lblDHCPAddress = new Label();
            this.lblGateway = new Label();
            this.lblDHCPSubnet = new Label();
            this.lblTerminalIP = new Label();
            this.lblSubnet = new Label();
            this.rdbDHCP = new RadioButton();
            this.rdbStatic = new RadioButton();
            this.grbAccessLevel.SuspendLayout();
            base.SuspendLayout();
            this.grbAccessLevel.BackgroundColor = Color.White;
            this.grbAccessLevel.BackgroundGradientColor = Color.LightGray;
            this.grbAccessLevel.BackgroundGradientMode = GradationGroupBox.GroupBoxGradientMode.Vertical;
            this.grbAccessLevel.BorderColor = Color.Silver;
            this.grbAccessLevel.BorderThickness = 1f;
            this.grbAccessLevel.Controls.Add(this.txtPort);
            this.grbAccessLevel.Controls.Add(this.txtSip);
            this.grbAccessLevel.Controls.Add(this.txtDHCPGateway);
            this.grbAccessLevel.Controls.Add(this.txtGateway);
            this.grbAccessLevel.Controls.Add(this.txtDHCPSubnet);
            this.grbAccessLevel.Controls.Add(this.txtSubnet);
            this.grbAccessLevel.Controls.Add(this.txtDHCPAddress);
            this.grbAccessLevel.Controls.Add(this.txtTerminalIP);
            this.grbAccessLevel.Controls.Add(this.lblPort);
            this.grbAccessLevel.Controls.Add(this.lblDHCPGateway);
            this.grbAccessLevel.Controls.Add(this.lblSip);
            this.grbAccessLevel.Controls.Add(this.lblDHCPAddress);
            this.grbAccessLevel.Controls.Add(this.lblGateway);
            this.grbAccessLevel.Controls.Add(this.lblDHCPSubnet);
            this.grbAccessLevel.Controls.Add(this.lblTerminalIP);
            this.grbAccessLevel.Controls.Add(this.lblSubnet);
            this.grbAccessLevel.CustomGroupBoxColor = Color.White;
            this.grbAccessLevel.GroupImage = null;
            this.grbAccessLevel.GroupTitle = "";
            this.grbAccessLevel.Location = new Point(5, 0x30);
            this.grbAccessLevel.Name = "grbAccessLevel";
            this.grbAccessLevel.Padding = new Padding(20);
            this.grbAccessLevel.PaintGroupBox = false;
            this.grbAccessLevel.RoundCorners = 1;
            this.grbAccessLevel.ShadowColor = Color.Silver;
            this.grbAccessLevel.ShadowControl = false;
            this.grbAccessLevel.ShadowThickness = 3;
            this.grbAccessLevel.Size = new Size(0x316, 0x16d);
            this.grbAccessLevel.TabIndex = 40;
            this.txtPort.Location = new Point(0xb2, 140);
            this.txtPort.Name = "txtPort";
            this.txtPort.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtPort.Size = new Size(0xd4, 0x15);
            this.txtPort.TabIndex = 0x13;
            this.txtPort.Text = "0";
            this.txtPort.TextAlign = HorizontalAlignment.Center;
            this.txtSip.AllowInternalTab = false;
            this.txtSip.AutoHeight = true;
            this.txtSip.BackColor = SystemColors.Window;
            this.txtSip.BorderStyle = BorderStyle.Fixed3D;
            this.txtSip.Cursor = Cursors.IBeam;
            this.txtSip.FieldCount = 4;
            this.txtSip.Location = new Point(0xb2, 0x71);
            this.txtSip.Name = "txtSip";
            this.txtSip.ReadOnly = false;
            this.txtSip.Size = new Size(0xd4, 0x15);
            this.txtSip.TabIndex = 0x12;
            this.txtSip.Text = "...";
            this.txtDHCPGateway.AllowInternalTab = false;
            this.txtDHCPGateway.AutoHeight = true;
            this.txtDHCPGateway.BackColor = SystemColors.Window;
            this.txtDHCPGateway.BorderStyle = BorderStyle.Fixed3D;
            this.txtDHCPGateway.Cursor = Cursors.IBeam;
            this.txtDHCPGateway.FieldCount = 4;
            this.txtDHCPGateway.Location = new Point(0x22b, 0x56);
            this.txtDHCPGateway.Name = "txtDHCPGateway";
            this.txtDHCPGateway.ReadOnly = false;
            this.txtDHCPGateway.Size = new Size(0xd4, 0x15);
            this.txtDHCPGateway.TabIndex = 0x12;
            this.txtDHCPGateway.Text = "...";
            this.txtDHCPGateway.Visible = false;
            this.txtGateway.AllowInternalTab = false;
            this.txtGateway.AutoHeight = true;
            this.txtGateway.BackColor = SystemColors.Window;
            this.txtGateway.BorderStyle = BorderStyle.Fixed3D;
            this.txtGateway.Cursor = Cursors.IBeam;
            this.txtGateway.FieldCount = 4;
            this.txtGateway.Location = new Point(0xb2, 0x56);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.ReadOnly = false;
            this.txtGateway.Size = new Size(0xd4, 0x15);
            this.txtGateway.TabIndex = 0x12;
            this.txtGateway.Text = "...";
            this.txtDHCPSubnet.AllowInternalTab = false;
            this.txtDHCPSubnet.AutoHeight = true;
            this.txtDHCPSubnet.BackColor = SystemColors.Window;
            this.txtDHCPSubnet.BorderStyle = BorderStyle.Fixed3D;
            this.txtDHCPSubnet.Cursor = Cursors.IBeam;
            this.txtDHCPSubnet.FieldCount = 4;
            this.txtDHCPSubnet.Location = new Point(0x22b, 0x3b);
            this.txtDHCPSubnet.Name = "txtDHCPSubnet";
            this.txtDHCPSubnet.ReadOnly = false;
            this.txtDHCPSubnet.Size = new Size(0xd4, 0x15);
            this.txtDHCPSubnet.TabIndex = 0x12;
            this.txtDHCPSubnet.Text = "...";
            this.txtDHCPSubnet.Visible = false;
            this.txtSubnet.AllowInternalTab = false;
            this.txtSubnet.AutoHeight = true;
            this.txtSubnet.BackColor = SystemColors.Window;
            this.txtSubnet.BorderStyle = BorderStyle.Fixed3D;
            this.txtSubnet.Cursor = Cursors.IBeam;
            this.txtSubnet.FieldCount = 4;
            this.txtSubnet.Location = new Point(0xb2, 0x3b);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.ReadOnly = false;
            this.txtSubnet.Size = new Size(0xd4, 0x15);
            this.txtSubnet.TabIndex = 0x12;
            this.txtSubnet.Text = "...";
            this.txtDHCPAddress.AllowInternalTab = false;
            this.txtDHCPAddress.AutoHeight = true;
            this.txtDHCPAddress.BackColor = SystemColors.Window;
            this.txtDHCPAddress.BorderStyle = BorderStyle.Fixed3D;
            this.txtDHCPAddress.Cursor = Cursors.IBeam;
            this.txtDHCPAddress.FieldCount = 4;
            this.txtDHCPAddress.Location = new Point(0x22b, 0x20);
            this.txtDHCPAddress.Name = "txtDHCPAddress";
            this.txtDHCPAddress.ReadOnly = false;
            this.txtDHCPAddress.Size = new Size(0xd4, 0x15);
            this.txtDHCPAddress.TabIndex = 0x12;
            this.txtDHCPAddress.Text = "...";
            this.txtDHCPAddress.Visible = false;
            this.txtTerminalIP.AllowInternalTab = false;
            this.txtTerminalIP.AutoHeight = true;
            this.txtTerminalIP.BackColor = SystemColors.Window;
            this.txtTerminalIP.BorderStyle = BorderStyle.Fixed3D;
            this.txtTerminalIP.Cursor = Cursors.IBeam;
            this.txtTerminalIP.FieldCount = 4;
            this.txtTerminalIP.Location = new Point(0xb2, 0x20);
            this.txtTerminalIP.Name = "txtTerminalIP";
            this.txtTerminalIP.ReadOnly = false;
            this.txtTerminalIP.Size = new Size(0xd4, 0x15);
            this.txtTerminalIP.TabIndex = 0x12;
            this.txtTerminalIP.Text = "...";
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(0x15, 0x8f);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(0x3b, 12);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "#서버포트";
            this.lblDHCPGateway.AutoSize = true;
            this.lblDHCPGateway.Location = new Point(0x18e, 0x5b);
            this.lblDHCPGateway.Name = "lblDHCPGateway";
            this.lblDHCPGateway.Size = new Size(0x6c, 12);
            this.lblDHCPGateway.TabIndex = 1;
            this.lblDHCPGateway.Text = "#DHCP 게이트웨이";
            this.lblDHCPGateway.Visible = false;
            this.lblSip.AutoSize = true;
            this.lblSip.Location = new Point(0x15, 0x74);
            this.lblSip.Name = "lblSip";
            this.lblSip.Size = new Size(0x4b, 12);
            this.lblSip.TabIndex = 1;
            this.lblSip.Text = "#서버 아이피";
            this.lblDHCPAddress.AutoSize = true;
            this.lblDHCPAddress.Location = new Point(0x18e, 0x29);
            this.lblDHCPAddress.Name = "lblDHCPAddress";
            this.lblDHCPAddress.Size = new Size(0x48, 12);
            this.lblDHCPAddress.TabIndex = 1;
            this.lblDHCPAddress.Text = "#DHCP 주소";
            this.lblDHCPAddress.Visible = false;
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new Point(0x15, 0x5b);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new Size(0x47, 12);
            this.lblGateway.TabIndex = 1;
            this.lblGateway.Text = "#게이트웨이";
            this.lblDHCPSubnet.AutoSize = true;
            this.lblDHCPSubnet.Location = new Point(0x18e, 0x44);
            this.lblDHCPSubnet.Name = "lblDHCPSubnet";
            this.lblDHCPSubnet.Size = new Size(0x7c, 12);
            this.lblDHCPSubnet.TabIndex = 1;
            this.lblDHCPSubnet.Text = "#DHCP 서브넷 마스크";
            this.lblDHCPSubnet.Visible = false;
            this.lblTerminalIP.AutoSize = true;
            this.lblTerminalIP.Location = new Point(0x15, 0x29);
            this.lblTerminalIP.Name = "lblTerminalIP";
            this.lblTerminalIP.Size = new Size(0x3e, 12);
            this.lblTerminalIP.TabIndex = 1;
            this.lblTerminalIP.Text = "#단말기 IP";
            this.lblSubnet.AutoSize = true;
            this.lblSubnet.Location = new Point(0x15, 0x44);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Size = new Size(0x53, 12);
            this.lblSubnet.TabIndex = 1;
            this.lblSubnet.Text = "#서브넷마스크";
            this.rdbDHCP.AutoSize = true;
            this.rdbDHCP.Checked = true;
            this.rdbDHCP.Location = new Point(13, 14);
            this.rdbDHCP.Name = "rdbDHCP";
            this.rdbDHCP.Size = new Size(0x94, 0x10);
            this.rdbDHCP.TabIndex = 0x29;
            this.rdbDHCP.TabStop = true;
            this.rdbDHCP.Text = "#자동으로 IP 주소 받기";
            this.rdbDHCP.UseVisualStyleBackColor = true;
            this.rdbDHCP.CheckedChanged += new EventHandler(this.rdbDHCP_CheckedChanged);
            this.rdbStatic.AutoSize = true;
            this.rdbStatic.Location = new Point(13, 0x24);
            this.rdbStatic.Name = "rdbStatic";
            this.rdbStatic.Size = new Size(0x7c, 0x10);
            this.rdbStatic.TabIndex = 0x29;
            this.rdbStatic.Text = "#다음 IP 주소 사용";
            this.rdbStatic.UseVisualStyleBackColor = true;
            this.rdbStatic.CheckedChanged += new EventHandler(this.rdbStatic_CheckedChanged);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.rdbStatic);
            base.Controls.Add(this.rdbDHCP);
            base.Controls.Add(this.grbAccessLevel);
            base.Name = "ucTerminalMCPOption_Network";
            base.Size = new Size(800, 400);
            this.grbAccessLevel.ResumeLayout(false);
            this.grbAccessLevel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void rdbDHCP_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeNetworkMode();
        }

        private void rdbStatic_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeNetworkMode();
        }

        public void UpdateTab()
        {
            // Setting Checked here raises CheckedChanged, which refreshes the enabled state
            // through ChangeNetworkMode. Any nonzero nettype shows as DHCP, yet GetValue always
            // writes it back as 1.
            this.rdbStatic.Checked = this.m_netInfo.nettype == 0;
            this.rdbDHCP.Checked = this.m_netInfo.nettype != 0;
            this.txtPort.Text = this.m_netInfo.sport.ToString();
            this.txtTerminalIP.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.addr_cip.uc[0], this.m_netInfo.addr_cip.uc[1], this.m_netInfo.addr_cip.uc[2], this.m_netInfo.addr_cip.uc[3] });
            this.txtSubnet.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.addr_subnet.uc[0], this.m_netInfo.addr_subnet.uc[1], this.m_netInfo.addr_subnet.uc[2], this.m_netInfo.addr_subnet.uc[3] });
            this.txtGateway.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.addr_gw.uc[0], this.m_netInfo.addr_gw.uc[1], this.m_netInfo.addr_gw.uc[2], this.m_netInfo.addr_gw.uc[3] });
            this.txtSip.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.addr_sip.uc[0], this.m_netInfo.addr_sip.uc[1], this.m_netInfo.addr_sip.uc[2], this.m_netInfo.addr_sip.uc[3] });
            this.txtDHCPAddress.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.dhcp_addr_cip.uc[0], this.m_netInfo.dhcp_addr_cip.uc[1], this.m_netInfo.dhcp_addr_cip.uc[2], this.m_netInfo.dhcp_addr_cip.uc[3] });
            this.txtDHCPSubnet.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.dhcp_addr_subnet.uc[0], this.m_netInfo.dhcp_addr_subnet.uc[1], this.m_netInfo.dhcp_addr_subnet.uc[2], this.m_netInfo.dhcp_addr_subnet.uc[3] });
            this.txtDHCPGateway.Text = string.Format("{0}.{1}.{2}.{3}", new object[] { this.m_netInfo.dhcp_addr_gw.uc[0], this.m_netInfo.dhcp_addr_gw.uc[1], this.m_netInfo.dhcp_addr_gw.uc[2], this.m_netInfo.dhcp_addr_gw.uc[3] });
        }
    }
}
