/*
 * A user control that shows a site map of localized menu buttons and, once text is typed into
 * txtSearch, swaps it for a search panel of clickable labels filtered by that text. The
 * constructor starts with the site map visible. InitControlText fills the button captions, and
 * InitData builds one hidden LabelEx per searchable caption inside pnlSearch, so InitData has to
 * run before a search can show any result. Each text change goes to txtSearch_TextChanged, which
 * picks the visible panel and calls txtSearch_KeyPress to show and lay out the matching labels.
 * Captions and search entries are read from MultiLanguage.GetText at call time, so they follow a
 * language change only after these methods run again.
 */
namespace dravalix.presentation.view
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.presentation;

    public partial class ucSiteMapView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Captions that InitData turns into search labels, kept in the same order the labels are
        /// added to pnlSearch. It stays null until InitData runs and is rebuilt from scratch on
        /// each call. Entries can repeat: the send-to-terminal caption is added twice, which gives
        /// two labels with the same Name and Text.
        /// </summary>
        private List<string> m_searchControlList;

        /// <summary>
        /// The designer controls are created first, and only then can the panels be switched.
        /// Hiding the search panel and showing the site map matches the state txtSearch_TextChanged
        /// restores when the box is cleared. pnlSearch is pinned to (3, 53) whatever its designer
        /// location is.
        /// </summary>
        public ucSiteMapView()
        {
            this.InitializeComponent();
            this.pnlSearch.Visible = false;
            this.pnlSiteMap.Visible = true;
            this.pnlSearch.Location = new Point(3, 53);
        }

        /// <summary>
        /// The body is empty, so calling this releases nothing, and the labels InitData added stay
        /// in pnlSearch.Controls.
        /// </summary>
        public void Destroy()
        {
        }

        /// <summary>
        /// Sets each site map button caption from MultiLanguage.GetText, so it needs the controls
        /// made by InitializeComponent and has to run again after a language change. Several
        /// buttons share one key. Every section's wizard button shows the same TDC_WIZARD text, and
        /// btnEmp_sendTerminal and btnAccess_sendTerminal both show TDS_SEND_TO_TERMINAL.
        /// </summary>
        public void InitControlText()
        {
            this.lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDM_MAINMENU);
            this.btnMonitor.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR);
            this.btnTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL);
            this.btnTerminal_add.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_TERMINAL);
            this.btnTerminal_del.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_TERMINAL);
            this.btnTerminal_sendFirm.Text = MultiLanguage.GetText(MultiLanUnique.TDS_UPGRADE_FIRMWARE);
            this.btnTerminal_setOption.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL);
            this.btnTerminal_setAdmin.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_ADMIN);
            this.btnTerminal_sendFile.Text = MultiLanguage.GetText(MultiLanUnique.TDC_USERFILE_DOWNLOAD);
            this.btnEmployee.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER);
            this.btnEmp_add.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER);
            this.btnEmp_del.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER);
            this.btnEmp_sendTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL);
            this.btnEmp_userMngr.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL_USER_MGR);
            this.btnEmp_mobileIssueKey.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MKEY_MANAGEMENT);
            this.btnEmp_searchType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE);
            this.btnVisitor.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR);
            this.btnVisit_add.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR);
            this.btnVisit_del.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR);
            this.btnVisit_searchType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE);
            this.btnBlacklist.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_BLACKLIST);
            this.btnBlacklist_del.Text = MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DELETE);
            this.btnBlacklist_download.Text = MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DOWNLOAD);
            this.btnAccess.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS);
            this.btnAccess_addTimeZone.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE);
            this.btnAccess_addAccessTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME);
            this.btnAccess_addArea.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA);
            this.btnAccess_addGroup.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP);
            this.btnAccess_sendTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL);
            this.btnAccess_wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            this.btnMap.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION);
            this.btnMap_wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            this.btnMap_setTerminalLoc.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETTERMINAL);
            this.btnMap_setMapLoc.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETDRAWING);
            this.btnTNA.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA);
            this.btnTNA_specialShift.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_SPECIAL_SHIFT);
            this.btnTNA_workState.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE);
            this.btnTNA_exceptResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD);
            this.btnTNA_SendResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT);
            this.btnTNA_ProcEmpWork.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_PROCESS);
            this.btnTNA_ModWorkResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_RESULT);
            this.btnTNA_SearchPeriodResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_RESULT);
            this.btnTNA_SearchPersonResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_RESULT);
            this.btnTNA_ProcWorkSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_SUMMARY);
            this.btnTNA_ModWorkSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_SUMMARY);
            this.btnTNA_SearchPeriodSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_SUMMARY);
            this.btnTNA_SearchPersonSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_SUMMARY);
            this.btnTNA_Wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            this.btnTNA_RegWorkShift.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_SHIFT);
            this.btnTNA_RegWorkType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_TYPE);
            this.btnTNA_SetEmployeeWork.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK);
            this.btnTNA_RegPayMoney.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY);
            this.btnMeal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL);
            this.btnMeal_searchHistory.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY);
            this.btnMeal_searchDept.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_POST);
            this.btnMeal_searchPerson.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_PERSON);
            this.btnMeal_wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            this.btnMeal_setCode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_CODE);
            this.btnMeal_regMealsCode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_MEALCODE);
            this.btnMeal_mealPay.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEALPAY);
        }

        /// <summary>
        /// Builds the search index. It collects localized captions, including entries for TDM_ keys
        /// that InitControlText assigns to no button, and then replaces everything in pnlSearch
        /// with one hidden LabelEx per caption plus one corner label. Calling it again rebuilds
        /// every label from the current language. It also sets btnShwoSlideMenu's visibility from
        /// the remote configuration.
        /// </summary>
        public void InitData()
        {
            this.m_searchControlList = new List<string>();
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_TERMINAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_TERMINAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_UPGRADE_FIRMWARE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_ADMIN));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_USERFILE_DOWNLOAD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL_USER_MGR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MKEY_MANAGEMENT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_VISITOR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_BLACKLIST));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DELETE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DOWNLOAD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL));
            // Wizard entries join the section caption and the wizard caption with no separator, so
            // each of the four wizard labels gets its own text, while the matching buttons in
            // InitControlText all show the bare wizard text.
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETTERMINAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETDRAWING));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SET_SPECIAL_SHIFT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_PROCESS));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_RESULT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_RESULT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_RESULT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_SUMMARY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_SUMMARY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_SUMMARY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_SUMMARY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_SHIFT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_TYPE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_POST));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_PERSON));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_CODE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_MEALCODE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEALPAY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_CHANGE_MASTERPWD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DB_BACKUP));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SERVICE_MANAGER));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_LOG_MNG));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_CREATE_LOG));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MERGE_LOG));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SEARCH_DATA));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_IMPORT_USER));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_IMPORT_LOG));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_INOUT_BOARD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_RESET_EMGCY_STATUS));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_LOCKDOWN));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_RELEASE_LOCKDOWN));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DOOROPEN));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DOORUNLOCK));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DOORLOCK));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SEND_NOTICE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_COMPANY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_HOLIDAY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_AUTHORITY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_ANTIPASSBACK));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_USERBATCH));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_REG_WORKTIME));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_REG_ATTENDANCE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_ATTENDANCE));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_REG_RATEOFPAY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_ENVIRENMENT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_WIEGANDIN));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_CARDLAYOUT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_MOBILEKEY));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_ISSUE_CARD));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_ACCESSGROUP_SHIFT));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_DVR));
            this.m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_INFO));
            // Clearing first keeps repeated calls from stacking a second set of labels on the
            // first. Controls.Clear only removes the controls from the collection and does not
            // dispose them.
            this.pnlSearch.Controls.Clear();
            foreach (string str in this.m_searchControlList)
            {
                // Each label starts hidden at a shared placeholder position (100, 100).
                // txtSearch_KeyPress gives it a real location only when its caption matches the
                // search text.
                LabelEx c = new LabelEx();
                c.AutoSize = true;
                c.ForeColor = Color.FromArgb(230, 0x84, 0x21);
                c.Location = new Point(100, 100);
                // Name takes the caption, so repeated captions give controls with the same Name.
                // The filter works on Text and on collection order, never on Name.
                c.Name = str;
                c.Size = new Size(0x2f, 15);
                c.TabIndex = 0;
                c.TabStop = true;
                c.Text = str;
                c.TextColor = Color.FromArgb(230, 0x84, 0x21);
                c.TextDownColor = Color.FromArgb(2, 0x73, 0xb5);
                c.TextEnterColor = Color.FromArgb(0x40, 0x80, 0x80);
                c.TextLength = 12f;
                c.Visible = false;
                // Every search label shares one Click handler, lblFind_Click, and the sender is
                // the only argument that differs between them.
                c.Click += new EventHandler(this.lblFind_Click);
                this.pnlSearch.Controls.Add(c);
            }
            // A plain Label rather than a LabelEx, so txtSearch_KeyPress skips it and never hides,
            // shows or moves it. It is placed 60 pixels from the right and 20 from the bottom of
            // pnlSearch's size at this moment, and the Bottom|Right anchor keeps that offset when
            // the panel is resized.
            Label label = new Label();
            label.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label.AutoSize = true;
            label.ForeColor = Color.Black;
            label.Location = new Point(this.pnlSearch.Width - 60, this.pnlSearch.Height - 20);
            label.Name = "label1";
            label.Size = new Size(0x24, 12);
            label.TabIndex = 0;
            label.Text = "by jd";
            this.pnlSearch.Controls.Add(label);
            // The slide-menu button's visibility mirrors MenuCollapsed. This method is the only
            // place that sets it, so a configuration change takes effect at the next InitData
            // call.
            if (SystemConfig.RemoteConfig.General.MenuCollapsed)
            {
                this.btnShwoSlideMenu.Visible = true;
            }
            else
            {
                this.btnShwoSlideMenu.Visible = false;
            }
        }

        /// <summary>
        /// Applies the given font to the control and to pnlMain. The title label instead gets a new
        /// Font built from the configured font name, its own current size, and bold only when the
        /// given font is bold, so other style flags such as italic are dropped. pnlTop is
        /// invalidated so it repaints with the new fonts.
        /// </summary>
        public void InitFont(Font font)
        {
            base.Font = font;
            this.pnlMain.Font = font;
            this.lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, this.lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            this.pnlTop.Invalidate();
        }

        /// <summary>
        /// Shows and positions the LabelEx entries whose caption contains the search text, and
        /// hides the rest. Case is ignored by uppercasing both sides. It reads only txtSearch.Text
        /// and never touches e, which is why txtSearch_TextChanged can pass null. With an empty box
        /// it returns at once and leaves the labels as they were; txtSearch_TextChanged hides the
        /// panel in that case.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            string upper = this.txtSearch.Text.ToUpper();
            if (!string.IsNullOrEmpty(upper))
            {
                // Layout cursor: matches fill a column from top to bottom in 30-pixel steps,
                // starting at (20, 10).
                int x = 20;
                int y = 10;
                for (int i = 0; i < this.pnlSearch.Controls.Count; i++)
                {
                    // Controls are visited in the order InitData added them, so matches appear in
                    // the same order as m_searchControlList.
                    Control control = this.pnlSearch.Controls[i];
                    if (control is LabelEx)
                    {
                        // IndexOf > -1 accepts the text anywhere in the caption, not just at the
                        // start. For example, typing "term" matches every caption that contains
                        // TERM after uppercasing.
                        if (control.Text.ToUpper().IndexOf(upper) > -1)
                        {
                            control.Visible = true;
                            control.Location = new Point(x, y);
                            y += 30;
                            // When the next slot would come within 50 pixels of the panel's
                            // bottom, placement wraps to a new column 300 pixels to the right.
                            // Example with a 200-pixel-high panel: labels land at y = 10, 40, 70,
                            // 100 and 130. After the fifth, y becomes 160 and 200 < 210, so the
                            // sixth goes to (320, 30). Later columns start at y = 30, not 10.
                            if (this.pnlSearch.Height < (y + 50))
                            {
                                x += 300;
                                y = 30;
                            }
                        }
                        else
                        {
                            // Non-matches have to be hidden because every label keeps its location
                            // and visibility from the previous search. A hidden label is simply
                            // left at its old spot until it matches again.
                            control.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This handler switches panels and reruns the filtering in txtSearch_KeyPress on the current text.
        /// Clearing the box brings back the site map, and any text at all shows the search panel.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Empty text brings back the site map. The labels inside the hidden search panel keep
            // whatever visibility the last filter gave them.
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                this.pnlSearch.Visible = false;
                this.pnlSiteMap.Visible = true;
            }
            else
            {
                // The search panel is made visible before filtering. Because this runs on every
                // text change, the filter also follows deletions and pasted text, not only typed
                // keys.
                this.pnlSearch.Visible = true;
                this.pnlSiteMap.Visible = false;
                // Passing null for the KeyPressEventArgs works only because txtSearch_KeyPress
                // never reads its e argument. Any use of e there would throw when it is called
                // from here.
                this.txtSearch_KeyPress(sender, null);
            }
        }
    }
}
