namespace dravalix.presentation.view
{
    partial class ucMainView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMainView));
            this.pnlMainBtn = new dravalix.controls.PanelEx();
            this.picDravalixText = new System.Windows.Forms.PictureBox();
            this.picLog = new System.Windows.Forms.PictureBox();
            this.m_monitor = new dravalix.controls.ucMainBtn();
            this.m_terminal = new dravalix.controls.ucMainBtn();
            this.m_user = new dravalix.controls.ucMainBtn();
            this.m_visitor = new dravalix.controls.ucMainBtn();
            this.m_blacklist = new dravalix.controls.ucMainBtn();
            this.m_access = new dravalix.controls.ucMainBtn();
            this.m_location = new dravalix.controls.ucMainBtn();
            this.m_tna = new dravalix.controls.ucMainBtn();
            this.m_meal = new dravalix.controls.ucMainBtn();
            this.timer_msg = new System.Windows.Forms.Timer(this.components);
            this.lblNotice = new System.Windows.Forms.Label();
            this.pnlMsg = new dravalix.controls.PanelEx();
            this.btnConversion = new dravalix.controls.PictureBoxEx();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.picLoginUser = new System.Windows.Forms.PictureBox();
            this.lblAccUser = new System.Windows.Forms.Label();
            this.pnlMainBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDravalixText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLog)).BeginInit();
            this.pnlMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnConversion)).BeginInit();
            this.pnlLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoginUser)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainBtn
            // 
            this.pnlMainBtn.Controls.Add(this.picDravalixText);
            this.pnlMainBtn.Controls.Add(this.picLog);
            this.pnlMainBtn.Controls.Add(this.m_monitor);
            this.pnlMainBtn.Controls.Add(this.m_terminal);
            this.pnlMainBtn.Controls.Add(this.m_user);
            this.pnlMainBtn.Controls.Add(this.m_visitor);
            this.pnlMainBtn.Controls.Add(this.m_blacklist);
            this.pnlMainBtn.Controls.Add(this.m_access);
            this.pnlMainBtn.Controls.Add(this.m_location);
            this.pnlMainBtn.Controls.Add(this.m_tna);
            this.pnlMainBtn.Controls.Add(this.m_meal);
            this.pnlMainBtn.DoubleBuffered = true;
            this.pnlMainBtn.Location = new System.Drawing.Point(140, 188);
            this.pnlMainBtn.Name = "pnlMainBtn";
            this.pnlMainBtn.ShowScrollbar = false;
            this.pnlMainBtn.Size = new System.Drawing.Size(744, 374);
            this.pnlMainBtn.TabIndex = 11;
            this.pnlMainBtn.MouseEnter += new System.EventHandler(this.button_onEnter);
            // 
            // picDravalixText
            // 
            this.picDravalixText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picDravalixText.Image = global::dravalix.presentation.Properties.Resources.text_dravalix_s1;
            this.picDravalixText.Location = new System.Drawing.Point(248, 0);
            this.picDravalixText.Name = "picDravalixText";
            this.picDravalixText.Size = new System.Drawing.Size(372, 99);
            this.picDravalixText.TabIndex = 10;
            this.picDravalixText.TabStop = false;
            // 
            // picLog
            // 
            this.picLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLog.Location = new System.Drawing.Point(0, 124);
            this.picLog.Name = "picLog";
            this.picLog.Size = new System.Drawing.Size(248, 124);
            this.picLog.TabIndex = 9;
            this.picLog.TabStop = false;
            // 
            // m_monitor
            // 
            this.m_monitor.BackColor = System.Drawing.SystemColors.Control;
            this.m_monitor.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_monitoring;
            this.m_monitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_monitor.Location = new System.Drawing.Point(0, 0);
            this.m_monitor.Name = "m_monitor";
            this.m_monitor.Size = new System.Drawing.Size(124, 124);
            this.m_monitor.TabIndex = 0;
            this.m_monitor.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_monitor.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_terminal
            // 
            this.m_terminal.BackColor = System.Drawing.SystemColors.Control;
            this.m_terminal.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_terminal;
            this.m_terminal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_terminal.Location = new System.Drawing.Point(124, 0);
            this.m_terminal.Name = "m_terminal";
            this.m_terminal.Size = new System.Drawing.Size(124, 124);
            this.m_terminal.TabIndex = 1;
            this.m_terminal.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_terminal.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_user
            // 
            this.m_user.BackColor = System.Drawing.SystemColors.Control;
            this.m_user.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_user;
            this.m_user.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_user.Location = new System.Drawing.Point(248, 124);
            this.m_user.Name = "m_user";
            this.m_user.Size = new System.Drawing.Size(124, 124);
            this.m_user.TabIndex = 2;
            this.m_user.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_user.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_visitor
            // 
            this.m_visitor.BackColor = System.Drawing.SystemColors.Control;
            this.m_visitor.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_visitor;
            this.m_visitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_visitor.Location = new System.Drawing.Point(372, 124);
            this.m_visitor.Name = "m_visitor";
            this.m_visitor.Size = new System.Drawing.Size(124, 124);
            this.m_visitor.TabIndex = 3;
            this.m_visitor.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_visitor.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_blacklist
            // 
            this.m_blacklist.BackColor = System.Drawing.SystemColors.Control;
            this.m_blacklist.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blacklist;
            this.m_blacklist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_blacklist.Location = new System.Drawing.Point(496, 124);
            this.m_blacklist.Name = "m_blacklist";
            this.m_blacklist.Size = new System.Drawing.Size(124, 124);
            this.m_blacklist.TabIndex = 4;
            this.m_blacklist.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_blacklist.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_access
            // 
            this.m_access.BackColor = System.Drawing.SystemColors.Control;
            this.m_access.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_accesscontrol;
            this.m_access.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_access.Location = new System.Drawing.Point(620, 124);
            this.m_access.Name = "m_access";
            this.m_access.Size = new System.Drawing.Size(124, 124);
            this.m_access.TabIndex = 5;
            this.m_access.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_access.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_location
            // 
            this.m_location.BackColor = System.Drawing.SystemColors.Control;
            this.m_location.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_locationmap;
            this.m_location.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_location.Location = new System.Drawing.Point(0, 248);
            this.m_location.Name = "m_location";
            this.m_location.Size = new System.Drawing.Size(124, 124);
            this.m_location.TabIndex = 6;
            this.m_location.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_location.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_tna
            // 
            this.m_tna.BackColor = System.Drawing.SystemColors.Control;
            this.m_tna.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_tna;
            this.m_tna.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tna.Location = new System.Drawing.Point(248, 248);
            this.m_tna.Name = "m_tna";
            this.m_tna.Size = new System.Drawing.Size(124, 124);
            this.m_tna.TabIndex = 7;
            this.m_tna.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_tna.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // m_meal
            // 
            this.m_meal.BackColor = System.Drawing.SystemColors.Control;
            this.m_meal.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_meal;
            this.m_meal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_meal.Location = new System.Drawing.Point(372, 248);
            this.m_meal.Name = "m_meal";
            this.m_meal.Size = new System.Drawing.Size(124, 124);
            this.m_meal.TabIndex = 8;
            this.m_meal.onClick += new dravalix.controls.ucMainBtn.ClickDelegate(this.mb_onClick);
            this.m_meal.onEnter += new dravalix.controls.ucMainBtn.CtrEnterDelegate(this.button_onEnter);
            // 
            // timer_msg
            // 
            this.timer_msg.Enabled = true;
            this.timer_msg.Tick += new System.EventHandler(this.timer_msg_Tick);
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(8, 82);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(49, 11);
            this.lblNotice.TabIndex = 13;
            this.lblNotice.Text = "공지사항";
            // 
            // pnlMsg
            // 
            this.pnlMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMsg.Controls.Add(this.lblNotice);
            this.pnlMsg.DoubleBuffered = true;
            this.pnlMsg.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.pnlMsg.Location = new System.Drawing.Point(750, 604);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.ShowScrollbar = false;
            this.pnlMsg.Size = new System.Drawing.Size(271, 100);
            this.pnlMsg.TabIndex = 14;
            // 
            // btnConversion
            // 
            this.btnConversion.BackColor = System.Drawing.Color.Transparent;
            this.btnConversion.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_conversion;
            this.btnConversion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConversion.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_conversion;
            this.btnConversion.ButtonEnter = global::dravalix.presentation.Properties.Resources.bt_conversion_enter;
            this.btnConversion.ButtonLeave = global::dravalix.presentation.Properties.Resources.bt_conversion;
            this.btnConversion.ButtonText = "";
            this.btnConversion.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConversion.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnConversion.ButtonTextSize = 1;
            this.btnConversion.ButtonUp = null;
            this.btnConversion.Location = new System.Drawing.Point(5, 5);
            this.btnConversion.Name = "btnConversion";
            this.btnConversion.Size = new System.Drawing.Size(50, 50);
            this.btnConversion.TabIndex = 12;
            this.btnConversion.TabStop = false;
            this.btnConversion.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pnlLogin
            // 
            this.pnlLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLogin.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLogin.BackgroundImage = global::dravalix.presentation.Properties.Resources.login_tap;
            this.pnlLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLogin.Controls.Add(this.picLoginUser);
            this.pnlLogin.Controls.Add(this.lblAccUser);
            this.pnlLogin.Location = new System.Drawing.Point(760, 5);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(125, 165);
            this.pnlLogin.TabIndex = 8;
            // 
            // picLoginUser
            // 
            this.picLoginUser.BackColor = System.Drawing.Color.Transparent;
            this.picLoginUser.Location = new System.Drawing.Point(28, 61);
            this.picLoginUser.Name = "picLoginUser";
            this.picLoginUser.Size = new System.Drawing.Size(70, 70);
            this.picLoginUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoginUser.TabIndex = 13;
            this.picLoginUser.TabStop = false;
            // 
            // lblAccUser
            // 
            this.lblAccUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccUser.BackColor = System.Drawing.Color.Transparent;
            this.lblAccUser.ForeColor = System.Drawing.Color.White;
            this.lblAccUser.Location = new System.Drawing.Point(3, 140);
            this.lblAccUser.Name = "lblAccUser";
            this.lblAccUser.Size = new System.Drawing.Size(119, 20);
            this.lblAccUser.TabIndex = 7;
            this.lblAccUser.Text = "#Master";
            this.lblAccUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucMainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.btnConversion);
            this.Controls.Add(this.pnlMainBtn);
            this.DoubleBuffered = true;
            this.Name = "ucMainView";
            this.Size = new System.Drawing.Size(1024, 768);
            this.Resize += new System.EventHandler(this.ucMainView_Resize);
            this.pnlMainBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDravalixText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLog)).EndInit();
            this.pnlMsg.ResumeLayout(false);
            this.pnlMsg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnConversion)).EndInit();
            this.pnlLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoginUser)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblAccUser;
        private System.Windows.Forms.Panel pnlLogin;
        private dravalix.controls.PanelEx pnlMainBtn;
        private dravalix.controls.ucMainBtn m_monitor;
        private dravalix.controls.ucMainBtn m_terminal;
        private dravalix.controls.ucMainBtn m_user;
        private dravalix.controls.ucMainBtn m_visitor;
        private dravalix.controls.ucMainBtn m_blacklist;
        private dravalix.controls.ucMainBtn m_access;
        private dravalix.controls.ucMainBtn m_location;
        private dravalix.controls.ucMainBtn m_tna;
        private dravalix.controls.ucMainBtn m_meal;
        private dravalix.controls.PictureBoxEx btnConversion;
        private System.Windows.Forms.PictureBox picLoginUser;
        private System.Windows.Forms.PictureBox picLog;
        private System.Windows.Forms.PictureBox picDravalixText;
        private System.Windows.Forms.Label lblNotice;
        private dravalix.controls.PanelEx pnlMsg;
        private System.Windows.Forms.Timer timer_msg;
    }
}
