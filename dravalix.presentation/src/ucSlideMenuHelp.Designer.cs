namespace dravalix.presentation.view
{
    partial class ucSlideMenuHelp
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private dravalix.controls.PictureBoxEx btnTop;
        private dravalix.controls.PictureBoxEx btnDown;
        private System.Windows.Forms.Panel pnlMenuCtrl;
        private System.Windows.Forms.ContextMenuStrip ctmMain;
        private System.Windows.Forms.ToolStripMenuItem mnuStart;
        private System.Windows.Forms.ToolStripMenuItem mnuMainMenu;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMenuCtrl = new System.Windows.Forms.Panel();
            this.ctmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTop = new dravalix.controls.PictureBoxEx();
            this.btnDown = new dravalix.controls.PictureBoxEx();
            this.ctmMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMenuCtrl
            // 
            this.pnlMenuCtrl.Location = new System.Drawing.Point(3, 21);
            this.pnlMenuCtrl.Name = "pnlMenuCtrl";
            this.pnlMenuCtrl.Size = new System.Drawing.Size(211, 61);
            this.pnlMenuCtrl.TabIndex = 2;
            this.pnlMenuCtrl.MouseEnter += new System.EventHandler(this.pnlMenuCtrl_MouseEnter);
            this.pnlMenuCtrl.MouseLeave += new System.EventHandler(this.pnlMenuCtrl_MouseLeave);
            this.pnlMenuCtrl.Resize += new System.EventHandler(this.ucSlideMenu_Resize);
            // 
            // ctmMain
            // 
            this.ctmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStart,
            this.mnuMainMenu});
            this.ctmMain.Name = "contextMenuStrip1";
            this.ctmMain.Size = new System.Drawing.Size(196, 70);
            // 
            // mnuStart
            // 
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.Size = new System.Drawing.Size(195, 22);
            this.mnuStart.Text = "TDM_PROGRAM_INFO";
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(195, 22);
            this.mnuMainMenu.Text = "TDM_PROGRAM_HELP";
            // 
            // btnTop
            // 
            this.btnTop.BackColor = System.Drawing.Color.Transparent;
            this.btnTop.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_menu_up;
            this.btnTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTop.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_menu_up_click;
            this.btnTop.ButtonEnter = null;
            this.btnTop.ButtonLeave = null;
            this.btnTop.ButtonText = "";
            this.btnTop.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTop.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnTop.ButtonTextSize = 1;
            this.btnTop.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_menu_up;
            this.btnTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTop.Location = new System.Drawing.Point(0, 0);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(217, 15);
            this.btnTop.TabIndex = 1;
            this.btnTop.TabStop = false;
            this.btnTop.Visible = false;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            this.btnTop.MouseEnter += new System.EventHandler(this.btnTop_MouseEnter);
            this.btnTop.MouseLeave += new System.EventHandler(this.btnTop_MouseLeave);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_menu_down;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_menu_down_click;
            this.btnDown.ButtonEnter = null;
            this.btnDown.ButtonLeave = null;
            this.btnDown.ButtonText = "";
            this.btnDown.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDown.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnDown.ButtonTextSize = 1;
            this.btnDown.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_menu_down;
            this.btnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDown.Location = new System.Drawing.Point(0, 86);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(217, 15);
            this.btnDown.TabIndex = 1;
            this.btnDown.TabStop = false;
            this.btnDown.Visible = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.btnDown.MouseEnter += new System.EventHandler(this.btnDown_MouseEnter);
            this.btnDown.MouseLeave += new System.EventHandler(this.btnDown_MouseLeave);
            // 
            // ucSlideMenuHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.pnlMenuCtrl);
            this.DoubleBuffered = true;
            this.Name = "ucSlideMenuHelp";
            this.Size = new System.Drawing.Size(217, 101);
            this.Load += new System.EventHandler(this.ucSlideMenu_Load);
            this.Resize += new System.EventHandler(this.ucSlideMenu_Resize);
            this.ctmMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
