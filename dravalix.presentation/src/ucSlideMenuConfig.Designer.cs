namespace dravalix.presentation.view
{
    partial class ucSlideMenuConfig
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
            this.pnlMenuCtrl = new System.Windows.Forms.Panel();
            this.ctmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tDMCONFIGURATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tDCALSCONFIGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSADDTERMINALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDTDELETETERMINALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSUPGRADEFIRMWAREToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSSETUPADMINToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDTUSERFILEDOWNLOADToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSSETUPTERMINALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMMNGANTIPASSBACKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDCMANAGEMENTLOCATIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSTITLEMAPSETDRAWINGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setTerminalPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDTWIZARDMAPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMSETWIEGANDINToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMSETCARDLAYOUTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMSETMOBILEKEYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMSETDVRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMSETUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSSETTINGAREATIMEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSTIMEZONEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDCACCESSSHIFTSCHEDULEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSACCESSAREAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSACCESSGROUPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDTWIZARDACCESSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSSENDTOTERMINALToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMGROUPSHIFTSETTINSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDMMNGAUTHORITYToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTop = new dravalix.controls.PictureBoxEx();
            this.btnDown = new dravalix.controls.PictureBoxEx();
            this.tDMMNGHOLIDAYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tDMCONFIGURATIONToolStripMenuItem,
            this.tDMSETUPToolStripMenuItem});
            this.ctmMain.Name = "contextMenuStrip1";
            this.ctmMain.Size = new System.Drawing.Size(199, 70);
            // 
            // tDMCONFIGURATIONToolStripMenuItem
            // 
            this.tDMCONFIGURATIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStart,
            this.mnuMainMenu,
            this.tDCALSCONFIGToolStripMenuItem,
            this.tDMMNGANTIPASSBACKToolStripMenuItem,
            this.tDCMANAGEMENTLOCATIONToolStripMenuItem,
            this.tDMSETWIEGANDINToolStripMenuItem,
            this.tDMSETCARDLAYOUTToolStripMenuItem,
            this.tDMSETMOBILEKEYToolStripMenuItem,
            this.tDMSETDVRToolStripMenuItem,
            this.tDMMNGHOLIDAYToolStripMenuItem});
            this.tDMCONFIGURATIONToolStripMenuItem.Name = "tDMCONFIGURATIONToolStripMenuItem";
            this.tDMCONFIGURATIONToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.tDMCONFIGURATIONToolStripMenuItem.Text = "TDM_SETUP";
            // 
            // mnuStart
            // 
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.Size = new System.Drawing.Size(247, 22);
            this.mnuStart.Text = "TDM_ENVIRONMENT_SETTINGS";
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(247, 22);
            this.mnuMainMenu.Text = "TDM_MNG_COMPANY";
            // 
            // tDCALSCONFIGToolStripMenuItem
            // 
            this.tDCALSCONFIGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tDSADDTERMINALToolStripMenuItem,
            this.tDTDELETETERMINALToolStripMenuItem,
            this.tDSUPGRADEFIRMWAREToolStripMenuItem,
            this.tDSSETUPADMINToolStripMenuItem,
            this.tDTUSERFILEDOWNLOADToolStripMenuItem,
            this.tDSSETUPTERMINALToolStripMenuItem});
            this.tDCALSCONFIGToolStripMenuItem.Name = "tDCALSCONFIGToolStripMenuItem";
            this.tDCALSCONFIGToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDCALSCONFIGToolStripMenuItem.Text = "TDC_ALS_CONFIG";
            // 
            // tDSADDTERMINALToolStripMenuItem
            // 
            this.tDSADDTERMINALToolStripMenuItem.Name = "tDSADDTERMINALToolStripMenuItem";
            this.tDSADDTERMINALToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.tDSADDTERMINALToolStripMenuItem.Text = "TDS_ADD_TERMINAL";
            // 
            // tDTDELETETERMINALToolStripMenuItem
            // 
            this.tDTDELETETERMINALToolStripMenuItem.Name = "tDTDELETETERMINALToolStripMenuItem";
            this.tDTDELETETERMINALToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.tDTDELETETERMINALToolStripMenuItem.Text = "TDS_DELETE_TERMINAL";
            // 
            // tDSUPGRADEFIRMWAREToolStripMenuItem
            // 
            this.tDSUPGRADEFIRMWAREToolStripMenuItem.Name = "tDSUPGRADEFIRMWAREToolStripMenuItem";
            this.tDSUPGRADEFIRMWAREToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.tDSUPGRADEFIRMWAREToolStripMenuItem.Text = "TDS_UPGRADE_FIRMWARE";
            // 
            // tDSSETUPADMINToolStripMenuItem
            // 
            this.tDSSETUPADMINToolStripMenuItem.Name = "tDSSETUPADMINToolStripMenuItem";
            this.tDSSETUPADMINToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.tDSSETUPADMINToolStripMenuItem.Text = "TDS_SETUP_ADMIN";
            // 
            // tDTUSERFILEDOWNLOADToolStripMenuItem
            // 
            this.tDTUSERFILEDOWNLOADToolStripMenuItem.Name = "tDTUSERFILEDOWNLOADToolStripMenuItem";
            this.tDTUSERFILEDOWNLOADToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.tDTUSERFILEDOWNLOADToolStripMenuItem.Text = "TDT_USERFILE_DOWNLOAD";
            // 
            // tDSSETUPTERMINALToolStripMenuItem
            // 
            this.tDSSETUPTERMINALToolStripMenuItem.Name = "tDSSETUPTERMINALToolStripMenuItem";
            this.tDSSETUPTERMINALToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.tDSSETUPTERMINALToolStripMenuItem.Text = "TDS_SETUP_TERMINAL";
            // 
            // tDMMNGANTIPASSBACKToolStripMenuItem
            // 
            this.tDMMNGANTIPASSBACKToolStripMenuItem.Name = "tDMMNGANTIPASSBACKToolStripMenuItem";
            this.tDMMNGANTIPASSBACKToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDMMNGANTIPASSBACKToolStripMenuItem.Text = "TDM_MNG_ANTIPASSBACK";
            // 
            // tDCMANAGEMENTLOCATIONToolStripMenuItem
            // 
            this.tDCMANAGEMENTLOCATIONToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tDSTITLEMAPSETDRAWINGToolStripMenuItem,
            this.setTerminalPositionToolStripMenuItem,
            this.tDTWIZARDMAPToolStripMenuItem});
            this.tDCMANAGEMENTLOCATIONToolStripMenuItem.Name = "tDCMANAGEMENTLOCATIONToolStripMenuItem";
            this.tDCMANAGEMENTLOCATIONToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDCMANAGEMENTLOCATIONToolStripMenuItem.Text = "TDC_MANAGEMENT_LOCATION";
            // 
            // tDSTITLEMAPSETDRAWINGToolStripMenuItem
            // 
            this.tDSTITLEMAPSETDRAWINGToolStripMenuItem.Name = "tDSTITLEMAPSETDRAWINGToolStripMenuItem";
            this.tDSTITLEMAPSETDRAWINGToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.tDSTITLEMAPSETDRAWINGToolStripMenuItem.Text = "TDS_TITLE_MAPSETDRAWING";
            // 
            // setTerminalPositionToolStripMenuItem
            // 
            this.setTerminalPositionToolStripMenuItem.Name = "setTerminalPositionToolStripMenuItem";
            this.setTerminalPositionToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.setTerminalPositionToolStripMenuItem.Text = "TDS_TITLE_MAPSETTERMINAL";
            // 
            // tDTWIZARDMAPToolStripMenuItem
            // 
            this.tDTWIZARDMAPToolStripMenuItem.Name = "tDTWIZARDMAPToolStripMenuItem";
            this.tDTWIZARDMAPToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.tDTWIZARDMAPToolStripMenuItem.Text = "TDT_WIZARDMAP";
            // 
            // tDMSETWIEGANDINToolStripMenuItem
            // 
            this.tDMSETWIEGANDINToolStripMenuItem.Name = "tDMSETWIEGANDINToolStripMenuItem";
            this.tDMSETWIEGANDINToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDMSETWIEGANDINToolStripMenuItem.Text = "TDM_SET_WIEGANDIN";
            // 
            // tDMSETCARDLAYOUTToolStripMenuItem
            // 
            this.tDMSETCARDLAYOUTToolStripMenuItem.Name = "tDMSETCARDLAYOUTToolStripMenuItem";
            this.tDMSETCARDLAYOUTToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDMSETCARDLAYOUTToolStripMenuItem.Text = "TDM_SET_CARDLAYOUT";
            // 
            // tDMSETMOBILEKEYToolStripMenuItem
            // 
            this.tDMSETMOBILEKEYToolStripMenuItem.Name = "tDMSETMOBILEKEYToolStripMenuItem";
            this.tDMSETMOBILEKEYToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDMSETMOBILEKEYToolStripMenuItem.Text = "TDM_SET_MOBILEKEY";
            // 
            // tDMSETDVRToolStripMenuItem
            // 
            this.tDMSETDVRToolStripMenuItem.Name = "tDMSETDVRToolStripMenuItem";
            this.tDMSETDVRToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDMSETDVRToolStripMenuItem.Text = "TDM_SET_DVR";
            // 
            // tDMSETUPToolStripMenuItem
            // 
            this.tDMSETUPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tDSSETTINGAREATIMEToolStripMenuItem,
            this.tDMGROUPSHIFTSETTINSToolStripMenuItem,
            this.tDMMNGAUTHORITYToolStripMenuItem1});
            this.tDMSETUPToolStripMenuItem.Name = "tDMSETUPToolStripMenuItem";
            this.tDMSETUPToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.tDMSETUPToolStripMenuItem.Text = "TDM_CONFIGURATION";
            // 
            // tDSSETTINGAREATIMEToolStripMenuItem
            // 
            this.tDSSETTINGAREATIMEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tDSTIMEZONEToolStripMenuItem,
            this.tDCACCESSSHIFTSCHEDULEToolStripMenuItem,
            this.tDSACCESSAREAToolStripMenuItem,
            this.tDSACCESSGROUPToolStripMenuItem,
            this.tDTWIZARDACCESSToolStripMenuItem,
            this.tDSSENDTOTERMINALToolStripMenuItem});
            this.tDSSETTINGAREATIMEToolStripMenuItem.Name = "tDSSETTINGAREATIMEToolStripMenuItem";
            this.tDSSETTINGAREATIMEToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.tDSSETTINGAREATIMEToolStripMenuItem.Text = "TDS_SETTING_AREA_TIME";
            // 
            // tDSTIMEZONEToolStripMenuItem
            // 
            this.tDSTIMEZONEToolStripMenuItem.Name = "tDSTIMEZONEToolStripMenuItem";
            this.tDSTIMEZONEToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.tDSTIMEZONEToolStripMenuItem.Text = "TDS_TIMEZONE";
            // 
            // tDCACCESSSHIFTSCHEDULEToolStripMenuItem
            // 
            this.tDCACCESSSHIFTSCHEDULEToolStripMenuItem.Name = "tDCACCESSSHIFTSCHEDULEToolStripMenuItem";
            this.tDCACCESSSHIFTSCHEDULEToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.tDCACCESSSHIFTSCHEDULEToolStripMenuItem.Text = "TDS_ACCESSTIME";
            // 
            // tDSACCESSAREAToolStripMenuItem
            // 
            this.tDSACCESSAREAToolStripMenuItem.Name = "tDSACCESSAREAToolStripMenuItem";
            this.tDSACCESSAREAToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.tDSACCESSAREAToolStripMenuItem.Text = "TDS_ACCESSAREA";
            // 
            // tDSACCESSGROUPToolStripMenuItem
            // 
            this.tDSACCESSGROUPToolStripMenuItem.Name = "tDSACCESSGROUPToolStripMenuItem";
            this.tDSACCESSGROUPToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.tDSACCESSGROUPToolStripMenuItem.Text = "TDS_ACCESSGROUP";
            // 
            // tDTWIZARDACCESSToolStripMenuItem
            // 
            this.tDTWIZARDACCESSToolStripMenuItem.Name = "tDTWIZARDACCESSToolStripMenuItem";
            this.tDTWIZARDACCESSToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.tDTWIZARDACCESSToolStripMenuItem.Text = "TDT_WIZARD_ACCESS";
            // 
            // tDSSENDTOTERMINALToolStripMenuItem
            // 
            this.tDSSENDTOTERMINALToolStripMenuItem.Name = "tDSSENDTOTERMINALToolStripMenuItem";
            this.tDSSENDTOTERMINALToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.tDSSENDTOTERMINALToolStripMenuItem.Text = "TDS_TITLE_ACCESSINFOSEND";
            // 
            // tDMGROUPSHIFTSETTINSToolStripMenuItem
            // 
            this.tDMGROUPSHIFTSETTINSToolStripMenuItem.Name = "tDMGROUPSHIFTSETTINSToolStripMenuItem";
            this.tDMGROUPSHIFTSETTINSToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.tDMGROUPSHIFTSETTINSToolStripMenuItem.Text = "TDM_GROUP_SHIFT_SETTINS";
            // 
            // tDMMNGAUTHORITYToolStripMenuItem1
            // 
            this.tDMMNGAUTHORITYToolStripMenuItem1.Name = "tDMMNGAUTHORITYToolStripMenuItem1";
            this.tDMMNGAUTHORITYToolStripMenuItem1.Size = new System.Drawing.Size(229, 22);
            this.tDMMNGAUTHORITYToolStripMenuItem1.Text = "TDM_MNG_AUTHORITY";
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
            // tDMMNGHOLIDAYToolStripMenuItem
            // 
            this.tDMMNGHOLIDAYToolStripMenuItem.Name = "tDMMNGHOLIDAYToolStripMenuItem";
            this.tDMMNGHOLIDAYToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tDMMNGHOLIDAYToolStripMenuItem.Text = "TDM_MNG_HOLIDAY";
            // 
            // ucSlideMenuConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.pnlMenuCtrl);
            this.DoubleBuffered = true;
            this.Name = "ucSlideMenuConfig";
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
        private System.Windows.Forms.ToolStripMenuItem tDMCONFIGURATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMSETUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSSETTINGAREATIMEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMGROUPSHIFTSETTINSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMMNGAUTHORITYToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuStart;
        private System.Windows.Forms.ToolStripMenuItem mnuMainMenu;
        private System.Windows.Forms.ToolStripMenuItem tDCALSCONFIGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSSETUPADMINToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSUPGRADEFIRMWAREToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDTDELETETERMINALToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMMNGANTIPASSBACKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDCMANAGEMENTLOCATIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSTITLEMAPSETDRAWINGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setTerminalPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDTWIZARDMAPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMSETWIEGANDINToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMSETCARDLAYOUTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMSETMOBILEKEYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMSETDVRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSTIMEZONEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSACCESSAREAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSACCESSGROUPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDCACCESSSHIFTSCHEDULEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDTWIZARDACCESSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSSENDTOTERMINALToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDTUSERFILEDOWNLOADToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSADDTERMINALToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSSETUPTERMINALToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDMMNGHOLIDAYToolStripMenuItem;
    }
}
