namespace dravalix.presentation.view
{
    partial class ucSlideMenuReport
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMenuCtrl = new System.Windows.Forms.Panel();
            this.ctmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSSEARCHAUDITSERVERToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSOUTPUTWORKSTATEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSOUTPUTMEALHISTORYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSSEARCHAUDITTERMINALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.mnuMainMenu,
            this.tDSSEARCHAUDITSERVERToolStripMenuItem,
            this.tDSOUTPUTWORKSTATEToolStripMenuItem,
            this.tDSOUTPUTMEALHISTORYToolStripMenuItem,
            this.tDSSEARCHAUDITTERMINALToolStripMenuItem});
            this.ctmMain.Name = "contextMenuStrip1";
            this.ctmMain.Size = new System.Drawing.Size(242, 158);
            // 
            // mnuStart
            // 
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.Size = new System.Drawing.Size(241, 22);
            this.mnuStart.Text = "TDM_LOG_MNG";
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(241, 22);
            this.mnuMainMenu.Text = "TDM_INOUT_BOARD";
            // 
            // tDSSEARCHAUDITSERVERToolStripMenuItem
            // 
            this.tDSSEARCHAUDITSERVERToolStripMenuItem.Name = "tDSSEARCHAUDITSERVERToolStripMenuItem";
            this.tDSSEARCHAUDITSERVERToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.tDSSEARCHAUDITSERVERToolStripMenuItem.Text = "TDS_SEARCH_AUDITSERVER";
            // 
            // tDSOUTPUTWORKSTATEToolStripMenuItem
            // 
            this.tDSOUTPUTWORKSTATEToolStripMenuItem.Name = "tDSOUTPUTWORKSTATEToolStripMenuItem";
            this.tDSOUTPUTWORKSTATEToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.tDSOUTPUTWORKSTATEToolStripMenuItem.Text = "TDS_OUTPUT_WORK_STATE";
            // 
            // tDSOUTPUTMEALHISTORYToolStripMenuItem
            // 
            this.tDSOUTPUTMEALHISTORYToolStripMenuItem.Name = "tDSOUTPUTMEALHISTORYToolStripMenuItem";
            this.tDSOUTPUTMEALHISTORYToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.tDSOUTPUTMEALHISTORYToolStripMenuItem.Text = "TDS_OUTPUT_MEAL_HISTORY";
            // 
            // tDSSEARCHAUDITTERMINALToolStripMenuItem
            // 
            this.tDSSEARCHAUDITTERMINALToolStripMenuItem.Name = "tDSSEARCHAUDITTERMINALToolStripMenuItem";
            this.tDSSEARCHAUDITTERMINALToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
            this.tDSSEARCHAUDITTERMINALToolStripMenuItem.Text = "TDS_SEARCH_AUDITTERMINAL";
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
            // ucSlideMenuReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.pnlMenuCtrl);
            this.DoubleBuffered = true;
            this.Name = "ucSlideMenuReport";
            this.Size = new System.Drawing.Size(217, 101);
            this.Load += new System.EventHandler(this.ucSlideMenu_Load);
            this.Resize += new System.EventHandler(this.ucSlideMenu_Resize);
            this.ctmMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private dravalix.controls.PictureBoxEx btnTop;
        private dravalix.controls.PictureBoxEx btnDown;
        private System.Windows.Forms.Panel pnlMenuCtrl;
        private System.Windows.Forms.ContextMenuStrip ctmMain;
        private System.Windows.Forms.ToolStripMenuItem mnuStart;
        private System.Windows.Forms.ToolStripMenuItem mnuMainMenu;
        private System.Windows.Forms.ToolStripMenuItem tDSSEARCHAUDITSERVERToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSOUTPUTWORKSTATEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSOUTPUTMEALHISTORYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSSEARCHAUDITTERMINALToolStripMenuItem;
    }
}
