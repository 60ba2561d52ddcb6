/*
 * A WinForms user control for a terminal's network options: its own IP address, subnet mask and
 * gateway, an authentication server address and port, an authentication mode, an operation mode
 * and a meal printing text. The constructor fills the authentication mode list, and InitData fills
 * the operation mode list and selects the first entry of both, so InitData must run after
 * construction. InitControlText swaps the designer's placeholder captions for localized strings.
 * ChangeControlStatus enables or disables the whole panel but keeps the terminal IP group locked.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;

/// <summary>
/// 네트워크 설정 정보 처리
/// </summary>
namespace dravalix.presentation.view.terminal
{
    public class ucTerminalOption_Network : UserControl, IBasicStyle
    {
        private System.ComponentModel.IContainer components;
        private dravalix.controls.GradationGroupBox grbFPLevel;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lblTerminalIp;
        /// <summary>
        /// Public so callers can read and set the network mode; the designer creates both radio
        /// buttons disabled.
        /// </summary>
        public System.Windows.Forms.RadioButton rdbNetMode1;
        public System.Windows.Forms.RadioButton rdbNetMode2;
        private dravalix.controls.GradationGroupBox grbSetFunc;
        private System.Windows.Forms.Label lblOperationMode;
        private System.Windows.Forms.Label lblAuthMode;
        public System.Windows.Forms.TextBox txtMealText;
        private System.Windows.Forms.Label lblPrintText;
        /// <summary>
        /// The address and text inputs are public so callers read and write the values directly;
        /// this control has no load or save logic.
        /// </summary>
        public dravalix.controls.IPAddressControl txtTerminalIp;
        public dravalix.controls.IPAddressControl txtGateway;
        public dravalix.controls.IPAddressControl txtSubnetMask;
        private System.Windows.Forms.Label lblGateway;
        private dravalix.controls.GradationGroupBox grbAuthServer;
        public System.Windows.Forms.TextBox txtServerPort;
        public dravalix.controls.IPAddressControl txtServerIp;
        private System.Windows.Forms.Label lblSocketPort;
        private System.Windows.Forms.Label lblServerIp;
        public dravalix.controls.CustomComboBox cbbAuthMode;
        public dravalix.controls.CustomComboBox cbbOperationMode;

        public ucTerminalOption_Network()
        {
            this.InitializeComponent();

            // The four mode codes are fixed text, not localized, and are added here so that
            // InitData's SelectedIndex = 0 has an entry to select.
            this.cbbAuthMode.Items.Add("NS");
            this.cbbAuthMode.Items.Add("SN");
            this.cbbAuthMode.Items.Add("NO");
            this.cbbAuthMode.Items.Add("SO");
        }

        #region 인터페이스 구현
        /// <summary>
        /// Overwrites the designer's '#' placeholder captions; grbFPLevel's group title is left
        /// empty.
        /// </summary>
        public void InitControlText()
        {

            this.rdbNetMode1.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001769);
            this.rdbNetMode2.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001770);
            this.lblTerminalIp.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001944);
            this.lblSubnetMask.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001945);
            this.lblGateway.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001947);
            this.lblAuthMode.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001948);
            this.lblOperationMode.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001950);
            this.lblPrintText.Text = MultiLanguage.GetText(MultiLanUnique.EC_00001952);

            this.lblServerIp.Text = MultiLanguage.GetText(MultiLanUnique.EC_00000291);
            this.lblSocketPort.Text = MultiLanguage.GetText(MultiLanUnique.EC_00000292);

            
            this.grbAuthServer.GroupTitle = MultiLanguage.GetText(MultiLanUnique.EC_00000494);
            this.grbSetFunc.GroupTitle = MultiLanguage.GetText(MultiLanUnique.EC_00001041);

        }

        public void InitFont(System.Drawing.Font font)
        {
            this.cbbAuthMode.Font = font;
            this.cbbOperationMode.Font = font;
        }

        /// <summary>
        /// Each call appends five operation mode entries, so a second call leaves each entry twice
        /// in the list.
        /// </summary>
        public void InitData()
        {
            this.cbbOperationMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.EC_00000107));
            this.cbbOperationMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.EC_00000112));
            this.cbbOperationMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.EC_00000117));
            // "Shift" is added as fixed text and reads the same in every language.
            this.cbbOperationMode.Items.Add("Shift");
            this.cbbOperationMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.EC_00000127));

            cbbAuthMode.SelectedIndex = 0;
            cbbOperationMode.SelectedIndex = 0;
            // Replaces the designer's empty "..." address with the loopback address as the default
            // server IP.
            this.txtServerIp.Text = "127.0.0.1";
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Setting this.Enabled cascades to children only while their own Enabled is true, so
        /// grbAuthServer, disabled in the designer, stays disabled here, and grbFPLevel is forced
        /// off after the cascade.
        /// </summary>
        public void ChangeControlStatus(bool status)
        {
            this.Enabled = status;
            this.grbFPLevel.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer added components to it; disposing it
            // releases them with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbNetMode1 = new System.Windows.Forms.RadioButton();
            this.rdbNetMode2 = new System.Windows.Forms.RadioButton();
            this.grbSetFunc = new dravalix.controls.GradationGroupBox();
            this.cbbOperationMode = new dravalix.controls.CustomComboBox();
            this.txtMealText = new System.Windows.Forms.TextBox();
            this.cbbAuthMode = new dravalix.controls.CustomComboBox();
            this.lblPrintText = new System.Windows.Forms.Label();
            this.lblOperationMode = new System.Windows.Forms.Label();
            this.lblAuthMode = new System.Windows.Forms.Label();
            this.grbFPLevel = new dravalix.controls.GradationGroupBox();
            this.txtTerminalIp = new dravalix.controls.IPAddressControl();
            this.txtGateway = new dravalix.controls.IPAddressControl();
            this.txtSubnetMask = new dravalix.controls.IPAddressControl();
            this.lblGateway = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lblTerminalIp = new System.Windows.Forms.Label();
            this.grbAuthServer = new dravalix.controls.GradationGroupBox();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.txtServerIp = new dravalix.controls.IPAddressControl();
            this.lblSocketPort = new System.Windows.Forms.Label();
            this.lblServerIp = new System.Windows.Forms.Label();
            this.grbSetFunc.SuspendLayout();
            this.grbFPLevel.SuspendLayout();
            this.grbAuthServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbNetMode1
            // 
            this.rdbNetMode1.AutoSize = true;
            this.rdbNetMode1.Enabled = false;
            this.rdbNetMode1.ForeColor = System.Drawing.Color.Black;
            this.rdbNetMode1.Location = new System.Drawing.Point(12, 13);
            this.rdbNetMode1.Name = "rdbNetMode1";
            this.rdbNetMode1.Size = new System.Drawing.Size(148, 16);
            this.rdbNetMode1.TabIndex = 12;
            this.rdbNetMode1.TabStop = true;
            this.rdbNetMode1.Text = "#자동으로 IP 주소 받기";
            this.rdbNetMode1.UseVisualStyleBackColor = true;
            // 
            // rdbNetMode2
            // 
            this.rdbNetMode2.AutoSize = true;
            this.rdbNetMode2.Enabled = false;
            this.rdbNetMode2.ForeColor = System.Drawing.Color.Black;
            this.rdbNetMode2.Location = new System.Drawing.Point(12, 35);
            this.rdbNetMode2.Name = "rdbNetMode2";
            this.rdbNetMode2.Size = new System.Drawing.Size(124, 16);
            this.rdbNetMode2.TabIndex = 12;
            this.rdbNetMode2.TabStop = true;
            this.rdbNetMode2.Text = "#다음 IP 주소 사용";
            this.rdbNetMode2.UseVisualStyleBackColor = true;
            // 
            // grbSetFunc
            // 
            this.grbSetFunc.BackgroundColor = System.Drawing.Color.White;
            this.grbSetFunc.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grbSetFunc.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.Vertical;
            this.grbSetFunc.BorderColor = System.Drawing.Color.Silver;
            this.grbSetFunc.BorderThickness = 1F;
            this.grbSetFunc.Controls.Add(this.cbbOperationMode);
            this.grbSetFunc.Controls.Add(this.txtMealText);
            this.grbSetFunc.Controls.Add(this.cbbAuthMode);
            this.grbSetFunc.Controls.Add(this.lblPrintText);
            this.grbSetFunc.Controls.Add(this.lblOperationMode);
            this.grbSetFunc.Controls.Add(this.lblAuthMode);
            this.grbSetFunc.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grbSetFunc.GroupImage = null;
            this.grbSetFunc.GroupTitle = "#기능 설정";
            this.grbSetFunc.Location = new System.Drawing.Point(375, 35);
            this.grbSetFunc.Name = "grbSetFunc";
            this.grbSetFunc.Padding = new System.Windows.Forms.Padding(20);
            this.grbSetFunc.PaintGroupBox = false;
            this.grbSetFunc.RoundCorners = 5;
            this.grbSetFunc.ShadowColor = System.Drawing.Color.Silver;
            this.grbSetFunc.ShadowControl = true;
            this.grbSetFunc.ShadowThickness = 3;
            this.grbSetFunc.Size = new System.Drawing.Size(359, 145);
            this.grbSetFunc.TabIndex = 11;
            // 
            // cbbOperationMode
            // 
            this.cbbOperationMode.BackColor = System.Drawing.Color.White;
            this.cbbOperationMode.CheckText = "";
            this.cbbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbOperationMode.Location = new System.Drawing.Point(161, 66);
            this.cbbOperationMode.Name = "cbbOperationMode";
            this.cbbOperationMode.SelectedIndex = -1;
            this.cbbOperationMode.Size = new System.Drawing.Size(179, 25);
            this.cbbOperationMode.TabIndex = 37;
            this.cbbOperationMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtMealText
            // 
            this.txtMealText.Location = new System.Drawing.Point(161, 97);
            this.txtMealText.MaxLength = 30;
            this.txtMealText.Name = "txtMealText";
            this.txtMealText.Size = new System.Drawing.Size(179, 21);
            this.txtMealText.TabIndex = 3;
            // 
            // cbbAuthMode
            // 
            this.cbbAuthMode.BackColor = System.Drawing.Color.White;
            this.cbbAuthMode.CheckText = "";
            this.cbbAuthMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAuthMode.Location = new System.Drawing.Point(161, 35);
            this.cbbAuthMode.Name = "cbbAuthMode";
            this.cbbAuthMode.SelectedIndex = -1;
            this.cbbAuthMode.Size = new System.Drawing.Size(179, 25);
            this.cbbAuthMode.TabIndex = 37;
            this.cbbAuthMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // lblPrintText
            // 
            this.lblPrintText.AutoSize = true;
            this.lblPrintText.Location = new System.Drawing.Point(26, 102);
            this.lblPrintText.Name = "lblPrintText";
            this.lblPrintText.Size = new System.Drawing.Size(119, 12);
            this.lblPrintText.TabIndex = 1;
            this.lblPrintText.Text = "#식수프린팅용텍스트";
            // 
            // lblOperationMode
            // 
            this.lblOperationMode.AutoSize = true;
            this.lblOperationMode.Location = new System.Drawing.Point(26, 73);
            this.lblOperationMode.Name = "lblOperationMode";
            this.lblOperationMode.Size = new System.Drawing.Size(59, 12);
            this.lblOperationMode.TabIndex = 1;
            this.lblOperationMode.Text = "#운영모드";
            // 
            // lblAuthMode
            // 
            this.lblAuthMode.AutoSize = true;
            this.lblAuthMode.Location = new System.Drawing.Point(26, 40);
            this.lblAuthMode.Name = "lblAuthMode";
            this.lblAuthMode.Size = new System.Drawing.Size(59, 12);
            this.lblAuthMode.TabIndex = 1;
            this.lblAuthMode.Text = "#인증모드";
            // 
            // grbFPLevel
            // 
            this.grbFPLevel.BackgroundColor = System.Drawing.Color.White;
            this.grbFPLevel.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grbFPLevel.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.Vertical;
            this.grbFPLevel.BorderColor = System.Drawing.Color.Silver;
            this.grbFPLevel.BorderThickness = 1F;
            this.grbFPLevel.Controls.Add(this.txtTerminalIp);
            this.grbFPLevel.Controls.Add(this.txtGateway);
            this.grbFPLevel.Controls.Add(this.txtSubnetMask);
            this.grbFPLevel.Controls.Add(this.lblGateway);
            this.grbFPLevel.Controls.Add(this.lblSubnetMask);
            this.grbFPLevel.Controls.Add(this.lblTerminalIp);
            this.grbFPLevel.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grbFPLevel.Enabled = false;
            this.grbFPLevel.GroupImage = null;
            this.grbFPLevel.GroupTitle = "";
            this.grbFPLevel.Location = new System.Drawing.Point(10, 35);
            this.grbFPLevel.Name = "grbFPLevel";
            this.grbFPLevel.Padding = new System.Windows.Forms.Padding(20);
            this.grbFPLevel.PaintGroupBox = false;
            this.grbFPLevel.RoundCorners = 5;
            this.grbFPLevel.ShadowColor = System.Drawing.Color.Silver;
            this.grbFPLevel.ShadowControl = true;
            this.grbFPLevel.ShadowThickness = 3;
            this.grbFPLevel.Size = new System.Drawing.Size(348, 145);
            this.grbFPLevel.TabIndex = 11;
            // 
            // txtTerminalIp
            // 
            this.txtTerminalIp.AllowInternalTab = false;
            this.txtTerminalIp.AutoHeight = true;
            this.txtTerminalIp.BackColor = System.Drawing.SystemColors.Window;
            this.txtTerminalIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTerminalIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtTerminalIp.FieldCount = 4;
            this.txtTerminalIp.Location = new System.Drawing.Point(113, 35);
            this.txtTerminalIp.Name = "txtTerminalIp";
            this.txtTerminalIp.ReadOnly = false;
            this.txtTerminalIp.Size = new System.Drawing.Size(212, 21);
            this.txtTerminalIp.TabIndex = 3;
            this.txtTerminalIp.Text = "...";
            // 
            // txtGateway
            // 
            this.txtGateway.AllowInternalTab = false;
            this.txtGateway.AutoHeight = true;
            this.txtGateway.BackColor = System.Drawing.SystemColors.Window;
            this.txtGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtGateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtGateway.FieldCount = 4;
            this.txtGateway.Location = new System.Drawing.Point(113, 89);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.ReadOnly = false;
            this.txtGateway.Size = new System.Drawing.Size(212, 21);
            this.txtGateway.TabIndex = 3;
            this.txtGateway.Text = "...";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.AllowInternalTab = false;
            this.txtSubnetMask.AutoHeight = true;
            this.txtSubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.txtSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubnetMask.FieldCount = 4;
            this.txtSubnetMask.Location = new System.Drawing.Point(113, 62);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.ReadOnly = false;
            this.txtSubnetMask.Size = new System.Drawing.Size(212, 21);
            this.txtSubnetMask.TabIndex = 3;
            this.txtSubnetMask.Text = "...";
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(26, 92);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(71, 12);
            this.lblGateway.TabIndex = 1;
            this.lblGateway.Text = "#게이트웨이";
            // 
            // lblSubnetMask
            // 
            this.lblSubnetMask.AutoSize = true;
            this.lblSubnetMask.Location = new System.Drawing.Point(26, 66);
            this.lblSubnetMask.Name = "lblSubnetMask";
            this.lblSubnetMask.Size = new System.Drawing.Size(83, 12);
            this.lblSubnetMask.TabIndex = 1;
            this.lblSubnetMask.Text = "#서브넷마스크";
            // 
            // lblTerminalIp
            // 
            this.lblTerminalIp.AutoSize = true;
            this.lblTerminalIp.Location = new System.Drawing.Point(26, 38);
            this.lblTerminalIp.Name = "lblTerminalIp";
            this.lblTerminalIp.Size = new System.Drawing.Size(87, 12);
            this.lblTerminalIp.TabIndex = 1;
            this.lblTerminalIp.Text = "#단말기 아이피";
            // 
            // grbAuthServer
            // 
            this.grbAuthServer.BackgroundColor = System.Drawing.Color.White;
            this.grbAuthServer.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grbAuthServer.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.Vertical;
            this.grbAuthServer.BorderColor = System.Drawing.Color.Silver;
            this.grbAuthServer.BorderThickness = 1F;
            this.grbAuthServer.Controls.Add(this.txtServerPort);
            this.grbAuthServer.Controls.Add(this.txtServerIp);
            this.grbAuthServer.Controls.Add(this.lblSocketPort);
            this.grbAuthServer.Controls.Add(this.lblServerIp);
            this.grbAuthServer.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grbAuthServer.Enabled = false;
            this.grbAuthServer.GroupImage = null;
            this.grbAuthServer.GroupTitle = "#인증 서버";
            this.grbAuthServer.Location = new System.Drawing.Point(10, 186);
            this.grbAuthServer.Name = "grbAuthServer";
            this.grbAuthServer.Padding = new System.Windows.Forms.Padding(20);
            this.grbAuthServer.PaintGroupBox = false;
            this.grbAuthServer.RoundCorners = 5;
            this.grbAuthServer.ShadowColor = System.Drawing.Color.Silver;
            this.grbAuthServer.ShadowControl = true;
            this.grbAuthServer.ShadowThickness = 3;
            this.grbAuthServer.Size = new System.Drawing.Size(348, 105);
            this.grbAuthServer.TabIndex = 11;
            // 
            // txtServerPort
            // 
            this.txtServerPort.Location = new System.Drawing.Point(113, 62);
            this.txtServerPort.MaxLength = 4;
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(212, 21);
            this.txtServerPort.TabIndex = 3;
            this.txtServerPort.Text = "9870";
            this.txtServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtServerIp
            // 
            this.txtServerIp.AllowInternalTab = false;
            this.txtServerIp.AutoHeight = true;
            this.txtServerIp.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtServerIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtServerIp.FieldCount = 4;
            this.txtServerIp.Location = new System.Drawing.Point(113, 35);
            this.txtServerIp.Name = "txtServerIp";
            this.txtServerIp.ReadOnly = false;
            this.txtServerIp.Size = new System.Drawing.Size(212, 21);
            this.txtServerIp.TabIndex = 3;
            this.txtServerIp.Text = "...";
            // 
            // lblSocketPort
            // 
            this.lblSocketPort.AutoSize = true;
            this.lblSocketPort.Location = new System.Drawing.Point(26, 66);
            this.lblSocketPort.Name = "lblSocketPort";
            this.lblSocketPort.Size = new System.Drawing.Size(63, 12);
            this.lblSocketPort.TabIndex = 1;
            this.lblSocketPort.Text = "#접속 포트";
            // 
            // lblServerIp
            // 
            this.lblServerIp.AutoSize = true;
            this.lblServerIp.Location = new System.Drawing.Point(26, 38);
            this.lblServerIp.Name = "lblServerIp";
            this.lblServerIp.Size = new System.Drawing.Size(75, 12);
            this.lblServerIp.TabIndex = 1;
            this.lblServerIp.Text = "#아이피 주소";
            // 
            // ucTerminalOption_Network
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.rdbNetMode2);
            this.Controls.Add(this.rdbNetMode1);
            this.Controls.Add(this.grbSetFunc);
            this.Controls.Add(this.grbAuthServer);
            this.Controls.Add(this.grbFPLevel);
            this.Name = "ucTerminalOption_Network";
            this.Size = new System.Drawing.Size(800, 400);
            this.grbSetFunc.ResumeLayout(false);
            this.grbSetFunc.PerformLayout();
            this.grbFPLevel.ResumeLayout(false);
            this.grbFPLevel.PerformLayout();
            this.grbAuthServer.ResumeLayout(false);
            this.grbAuthServer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }   // end of public class ucTerminalOption_Network : UserControl, IBasicStyle

}   // end of namespace dravalix.presentation.view.terminal
