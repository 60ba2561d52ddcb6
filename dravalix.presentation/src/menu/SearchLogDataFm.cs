/*
 * Hosts seven log-view user controls in one tabbed dialog, one control per tab. The constructor
 * adds the controls in the same order as the tab buttons in the designer's Tabs array, so a tab
 * index, its button and its control all line up. The form then passes captions and fonts down to
 * each child. It swaps the help message when a tab is clicked and disables the tab strip while a
 * child reports a lock. It also records its own size and position in Global, and calls Destroy on
 * every child when closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.menu
{
    public partial class SearchLogDataFm : BasicStyle3Fm
    {
        /// <summary>
        /// 출입인증 로그
        /// </summary>
        ucLogAuthResult m_logAccess;
        /// <summary>
        /// 서버 감사로그
        /// </summary>
        ucLogAuditServer m_logAuditServer;
        /// <summary>
        /// 단말기 감사로그
        /// </summary>
        ucLogAuditTerminal m_logAuditTerminal;
        /// <summary>
        /// 관리자 로그인 로그
        /// </summary>
        ucLogAdminLogon m_logAdminLogon;
        /// <summary>
        /// 단말기 이벤트
        /// </summary>
        ucLogTerminalEvent m_logEvent;
        /// <summary>
        /// 임시 인증로그 리스트
        /// </summary>
        ucLogTempRecord m_logTempRecord;
        /// <summary>
        /// 단말기 명령 전송 로그
        /// </summary>
        ucLogTerminalCmd m_logTerminalCmd;

        public SearchLogDataFm()
        {
            InitializeComponent();
            
            // Sizes the dialog to 90% of the main form, e.g. a 1600x1000 main form gives 1440x900.
            // MinimumSize is already set to 1024x768 by InitializeComponent, so a smaller result
            // is raised to that minimum.
            Size = new Size((int)(Global.MainFormSize.Width * 0.9), (int)(Global.MainFormSize.Height * 0.9));

            m_logAccess = new ucLogAuthResult();
            // Only this control and m_logTerminalCmd raise onTabLock, and both feed the same
            // handler, so either can freeze tab switching.
            m_logAccess.onTabLock += new ucLogAuthResult.TabLockDelegate(m_logAccess_onTabLock);
            m_logAccess.Dock = DockStyle.Fill;
            // The Add order here must match the Tabs array order and the index checks in
            // customTabControl1_onClickTab, or a tab button will show another tab's control and
            // message.
            this.customTabControl1.Items.Add(m_logAccess);

            m_logAuditServer = new ucLogAuditServer();
            m_logAuditServer.Dock = DockStyle.Fill;
            this.customTabControl1.Items.Add(m_logAuditServer);

            m_logAuditTerminal = new ucLogAuditTerminal();
            m_logAuditTerminal.Dock = DockStyle.Fill;
            this.customTabControl1.Items.Add(m_logAuditTerminal);

            m_logAdminLogon = new ucLogAdminLogon();
            m_logAdminLogon.Dock = DockStyle.Fill;
            this.customTabControl1.Items.Add(m_logAdminLogon);

            m_logEvent = new ucLogTerminalEvent();
            m_logEvent.Dock = DockStyle.Fill;
            this.customTabControl1.Items.Add(m_logEvent);

            m_logTempRecord = new ucLogTempRecord();
            m_logTempRecord.Dock = DockStyle.Fill;
            this.customTabControl1.Items.Add(m_logTempRecord);

            m_logTerminalCmd = new ucLogTerminalCmd();
            m_logTerminalCmd.onTabLock += new ucLogTerminalCmd.TabLockDelegate(m_logAccess_onTabLock);
            m_logTerminalCmd.Dock = DockStyle.Fill;
            this.customTabControl1.Items.Add(m_logTerminalCmd);
        }

        /// <summary>
        /// idx is the zero-based position in the Add order above: 0 is the auth-result log and 6 is
        /// the terminal command log. No range check is done here.
        /// </summary>
        public void SelectTabIndex(int idx)
        {
            customTabControl1.SelectedIndex = idx;
        }

        /// <summary>
        /// The lock is one flag with no counting, so if both lockable children report, the last
        /// call wins. true disables the whole tab control so the user cannot leave the current tab,
        /// and false re-enables it.
        /// </summary>
        private void m_logAccess_onTabLock(bool isLock)
        {
            SafeCallMethod.SafeInvoke(this, (form) => (customTabControl1.Enabled = !isLock));
        }

        public override void InitControlText()
        {
            base.InitControlText();
            // The default message set here matches the one shown for tab 0, which is selected by
            // the designer at startup.
            Text = MultiLanguage.GetText(MultiLanUnique.MENU_APP_161);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_162);
            
            //탭 버튼 이름
            tab_authResult.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_167);
            tab_auditServer.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_168);            
            tab_auditTerminal.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_169);
            tab_adminLogon.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_170);
            tab_terminalEvent.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_171);
            tab_tempRecord.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_172);
            tab_terminalCmd.TabButtonText = MultiLanguage.GetText(MultiLanUnique.MENU_APP_173);

            //각 로그 인터페이스
            m_logAccess.InitControlText();
            // Each child sets its own texts; the form only sets the tab captions above.
            m_logAuditServer.InitControlText();
            m_logAuditTerminal.InitControlText();
            m_logAdminLogon.InitControlText();
            m_logEvent.InitControlText();
            m_logTempRecord.InitControlText();
            m_logTerminalCmd.InitControlText();
        }

        public override void InitFont()
        {
            base.InitFont();

            // Each child gets this form's Font as it stands after base.InitFont has run.
            m_logAccess.InitFont(Font);
            m_logAuditServer.InitFont(Font);
            m_logAuditTerminal.InitFont(Font);
            m_logAdminLogon.InitFont(Font);
            m_logEvent.InitFont(Font);
            m_logTempRecord.InitFont(Font);
            m_logTerminalCmd.InitFont(Font);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void customTabControl1_onClickTab(int index, string name)
        {
            // Picks the help message for the clicked tab index; an index outside 0 to 6 leaves the
            // current message unchanged.
            if (index == 0)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_162);
            else if (index == 1)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_163);
            else if (index == 2)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_164);
            else if (index == 3)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_165);
            else if (index == 4)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_166);
            else if (index == 5)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_174);
            else if (index == 6)
                BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.MENU_APP_175);
        }

        private void SearchLogDataFm_Resize(object sender, EventArgs e)
        {
            // Overwritten on every resize, so Global always holds the last size.
            Global.ParentDlgSize = Size;
        }

        private void SearchLogDataFm_Move(object sender, EventArgs e)
        {
            // Overwritten on every move, so Global always holds the last location.
            Global.ParentDlgPoint = Location;
        }

        private void SearchLogDataFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every one of the seven children gets Destroy before the form closes; a control added
            // to the constructor needs a matching call here.
            m_logAccess.Destroy();
            m_logTerminalCmd.Destroy();
            m_logTempRecord.Destroy();
            m_logAuditServer.Destroy();
            m_logAuditTerminal.Destroy();
            m_logAdminLogon.Destroy();
            m_logEvent.Destroy();
        }

        #region [폼 디자인 변경에 의한 중복으로 인한 코드]
        private CustomTabControl customTabControl1;
        private CustomTabButton tab_authResult;
        private CustomTabButton tab_auditServer;
        private CustomTabButton tab_auditTerminal;
        private CustomTabButton tab_adminLogon;
        private CustomTabButton tab_terminalEvent;
        private CustomTabButton tab_tempRecord;
        private CustomTabButton tab_terminalCmd;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here. The child controls and tab
            // buttons are released through the Controls hierarchy in base.Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.customTabControl1 = new dravalix.controls.CustomTabControl();
            this.tab_authResult = new dravalix.controls.CustomTabButton();
            this.tab_auditServer = new dravalix.controls.CustomTabButton();
            this.tab_auditTerminal = new dravalix.controls.CustomTabButton();
            this.tab_adminLogon = new dravalix.controls.CustomTabButton();
            this.tab_terminalEvent = new dravalix.controls.CustomTabButton();
            this.tab_tempRecord = new dravalix.controls.CustomTabButton();
            this.tab_terminalCmd = new dravalix.controls.CustomTabButton();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.customTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.customTabControl1.Location = new System.Drawing.Point(40, 110);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(943, 628);
            this.customTabControl1.TabColor = System.Drawing.Color.FromArgb(198, 203, 209);
            this.customTabControl1.TabColor_BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.customTabControl1.TabColor_BackColorClick = System.Drawing.Color.Black;
            this.customTabControl1.TabColor_textColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.customTabControl1.TabColor_textColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
            this.customTabControl1.TabColor_TopColor = System.Drawing.Color.FromArgb(103, 103, 103);
            this.customTabControl1.TabColor_TopColorClick = System.Drawing.Color.FromArgb(0, 205, 0);
            this.customTabControl1.TabHeight = 30;
            this.customTabControl1.TabIndex = 7;
            this.customTabControl1.Tabs = new dravalix.controls.CustomTabButton[] {
        this.tab_authResult,
        this.tab_auditServer,
        this.tab_auditTerminal,
        this.tab_adminLogon,
        this.tab_terminalEvent,
        this.tab_tempRecord,
        this.tab_terminalCmd};
            this.customTabControl1.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.customTabControl1.TabWidth = 135;
            this.customTabControl1.onClickTab += new dravalix.controls.CustomTabControl.ClickTabDelegate(this.customTabControl1_onClickTab);
            // 
            // tab_authResult
            // 
            this.tab_authResult.BackColor = System.Drawing.Color.Black;
            this.tab_authResult.IsClick = true;
            this.tab_authResult.Location = new System.Drawing.Point(0, 0);
            this.tab_authResult.Name = "tab_authResult";
            this.tab_authResult.Size = new System.Drawing.Size(135, 30);
            this.tab_authResult.TabButtonText = "Text";
            this.tab_authResult.TabIndex = 0;
            this.tab_authResult.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_authResult.Tag = 0;
            // 
            // tab_auditServer
            // 
            this.tab_auditServer.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_auditServer.IsClick = false;
            this.tab_auditServer.Location = new System.Drawing.Point(135, 0);
            this.tab_auditServer.Name = "tab_auditServer";
            this.tab_auditServer.Size = new System.Drawing.Size(135, 30);
            this.tab_auditServer.TabButtonText = "Text";
            this.tab_auditServer.TabIndex = 0;
            this.tab_auditServer.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_auditServer.Tag = 1;
            // 
            // tab_auditTerminal
            // 
            this.tab_auditTerminal.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_auditTerminal.IsClick = false;
            this.tab_auditTerminal.Location = new System.Drawing.Point(270, 0);
            this.tab_auditTerminal.Name = "tab_auditTerminal";
            this.tab_auditTerminal.Size = new System.Drawing.Size(135, 30);
            this.tab_auditTerminal.TabButtonText = "Text";
            this.tab_auditTerminal.TabIndex = 0;
            this.tab_auditTerminal.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_auditTerminal.Tag = 2;
            // 
            // tab_adminLogon
            // 
            this.tab_adminLogon.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_adminLogon.IsClick = false;
            this.tab_adminLogon.Location = new System.Drawing.Point(405, 0);
            this.tab_adminLogon.Name = "tab_adminLogon";
            this.tab_adminLogon.Size = new System.Drawing.Size(135, 30);
            this.tab_adminLogon.TabButtonText = "Text";
            this.tab_adminLogon.TabIndex = 0;
            this.tab_adminLogon.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_adminLogon.Tag = 3;
            // 
            // tab_terminalEvent
            // 
            this.tab_terminalEvent.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_terminalEvent.IsClick = false;
            this.tab_terminalEvent.Location = new System.Drawing.Point(540, 0);
            this.tab_terminalEvent.Name = "tab_terminalEvent";
            this.tab_terminalEvent.Size = new System.Drawing.Size(135, 30);
            this.tab_terminalEvent.TabButtonText = "Text";
            this.tab_terminalEvent.TabIndex = 0;
            this.tab_terminalEvent.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_terminalEvent.Tag = 4;
            // 
            // tab_tempRecord
            // 
            this.tab_tempRecord.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_tempRecord.IsClick = false;
            this.tab_tempRecord.Location = new System.Drawing.Point(675, 0);
            this.tab_tempRecord.Name = "tab_tempRecord";
            this.tab_tempRecord.Size = new System.Drawing.Size(135, 30);
            this.tab_tempRecord.TabButtonText = "Text";
            this.tab_tempRecord.TabIndex = 0;
            this.tab_tempRecord.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_tempRecord.Tag = 5;
            // 
            // tab_terminalCmd
            // 
            this.tab_terminalCmd.BackColor = System.Drawing.Color.FromArgb(65, 65, 65);
            this.tab_terminalCmd.IsClick = false;
            this.tab_terminalCmd.Location = new System.Drawing.Point(810, 0);
            this.tab_terminalCmd.Name = "tab_terminalCmd";
            this.tab_terminalCmd.Size = new System.Drawing.Size(135, 30);
            this.tab_terminalCmd.TabButtonText = "Text";
            this.tab_terminalCmd.TabIndex = 0;
            this.tab_terminalCmd.TabSeparationColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tab_terminalCmd.Tag = 6;
            // 
            // SearchLogDataFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BasicStyleTopSize = new System.Drawing.Size(944, 50);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.customTabControl1);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.IsResize = true;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "SearchLogDataFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SearchLogDataFm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchLogDataFm_FormClosing);
            this.Move += new System.EventHandler(this.SearchLogDataFm_Move);
            this.Resize += new System.EventHandler(this.SearchLogDataFm_Resize);
            this.Controls.SetChildIndex(this.customTabControl1, 0);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
