/*
 * Shows a site map of the program's management screens as clickable labels, with a search box that
 * swaps the map for a filtered list of menu names. The host drives it through the IBasicStyle
 * calls: InitControlText sets the localized captions on the map, InitFont applies the font, and
 * InitData builds the searchable names and one label per name inside pnlSearch. Typing fills and
 * shows pnlSearch and hides pnlSiteMap, and clearing the box brings the map back. A clicked search
 * result is routed by its text either to the matching map label's click handler or to SubMenu.
 * Every route checks the logged-on user's rights in SystemConfig.LogonInfo and then calls
 * MainControl.ChangeView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;

namespace dravalix.presentation.view
{
    public partial class ucSiteMapView_Basic : UserControl, IBasicStyle
    {
        /// <summary>
        /// Localized menu names, one per search label, filled by InitData; the field stays null
        /// until InitData has run. lblFind_Click later compares a clicked label's text with
        /// captions looked up again at click time, so both must come from the same language; after
        /// a language change InitData has to run again for clicks to match.
        /// </summary>
        private List<string> m_searchControlList;

        /// <summary>
        /// Builds the child controls from the layout and starts in map mode with the search panel
        /// hidden.
        /// </summary>
        public ucSiteMapView_Basic()
        {
            InitializeComponent();

            // Only one of the two inner panels is shown at a time, and txtSearch_TextChanged is
            // what flips them.
            pnlSearch.Visible = false;
            pnlSiteMap.Visible = true;

            // Moving pnlSearch to pnlSiteMap's own position (3, 53) makes the two panels overlap,
            // so toggling their visibility swaps one for the other in the same area of pnlMain.
            pnlSearch.Location = new System.Drawing.Point(3, 53);
        }

        #region IBasicStyle 멤버

        /// <summary>
        /// Replaces every caption set in the layout with the text for the current language, using
        /// the same keys InitData puts in the search list. The access, location, attendance and
        /// meal wizard labels all receive the same plain wizard caption; only the search list
        /// prefixes them with their section name.
        /// </summary>
        public void InitControlText()
        {
            // The title bar caption comes from the menu-tree key, not from the site-map text set
            // in the layout.
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDM_MENUTREE);

            // Section headings and their entries follow the columns of the map: monitoring,
            // terminal, employee, visitor and blacklist along the top row, then access,
            // attendance, meal and location further down.
            btnMonitor.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR);
            btnTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL);
            btnTerminal_add.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_TERMINAL);
            btnTerminal_del.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_TERMINAL);
            btnTerminal_sendFirm.Text = MultiLanguage.GetText(MultiLanUnique.TDS_UPGRADE_FIRMWARE);
            btnTerminal_setOption.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL);
            btnTerminal_setAdmin.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_ADMIN);
            btnTerminal_sendFile.Text = MultiLanguage.GetText(MultiLanUnique.TDC_USERFILE_DOWNLOAD);

            btnEmployee.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER);
            btnEmp_add.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER);
            btnEmp_del.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER);
            btnEmp_sendTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL);
            btnEmp_userMngr.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL_USER_MGR);
            btnEmp_mobileIssueKey.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MKEY_MANAGEMENT);
            btnEmp_searchType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE);

            btnVisitor.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR);
            btnVisit_add.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR);
            btnVisit_del.Text = MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR);
            btnVisit_searchType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE);

            btnBlacklist.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_BLACKLIST);
            btnBlacklist_del.Text = MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DELETE);
            btnBlacklist_download.Text = MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DOWNLOAD);

            btnAccess.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS);
            btnAccess_addTimeZone.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE);
            btnAccess_addAccessTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME);
            btnAccess_addArea.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA);
            btnAccess_addGroup.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP);
            btnAccess_sendTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL);
            btnAccess_wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);

            btnMap.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION);
            btnMap_wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            btnMap_setTerminalLoc.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETTERMINAL);
            btnMap_setMapLoc.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETDRAWING);

            // Attendance has the most entries; the wizard, shift, type, employee-work and
            // pay-amount labels among them are hidden in the layout but still get captions here.
            btnTNA.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA);
            btnTNA_specialShift.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_SPECIAL_SHIFT);
            btnTNA_workState.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE);
            btnTNA_exceptResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD);
            btnTNA_SendResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT);
            btnTNA_ProcEmpWork.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_PROCESS);
            btnTNA_ModWorkResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_RESULT);
            btnTNA_SearchPeriodResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_RESULT);
            btnTNA_SearchPersonResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_RESULT);
            btnTNA_ProcWorkSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_SUMMARY);
            btnTNA_ModWorkSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_SUMMARY);
            btnTNA_SearchPeriodSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_SUMMARY);
            btnTNA_SearchPersonSummary.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_SUMMARY);
            btnTNA_Wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            btnTNA_RegWorkShift.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_SHIFT);
            btnTNA_RegWorkType.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_TYPE);
            btnTNA_SetEmployeeWork.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK);
            btnTNA_RegPayMoney.Text = MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY);

            btnMeal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL);
            btnMeal_searchHistory.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY);
            btnMeal_searchDept.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_POST);
            btnMeal_searchPerson.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_PERSON);
            btnMeal_wizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            btnMeal_setCode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_CODE);
            btnMeal_regMealsCode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_MEALCODE);
            btnMeal_mealPay.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEALPAY);
        }

        /// <summary>
        /// Applies the host's font to the control and to pnlMain. Child controls with no font of
        /// their own take it from their parent, so the map and search labels follow without being
        /// set one by one.
        /// </summary>
        public void InitFont(System.Drawing.Font font)
        {
            this.Font = font;
            pnlMain.Font = font;
            // lblTitle has its own font from the layout, so it would not follow the parent. It is
            // rebuilt with the configured font name, its current size, and bold only when the
            // given font is bold. For example, a bold 9 pt font leaves the title at 14.25 pt but
            // turns it bold.
            lblTitle.Font = new System.Drawing.Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

            // Repaint the top bar so pnlTop_Paint draws its translucent strip again behind the new
            // title.
            pnlTop.Invalidate();
        }

        /// <summary>
        /// Rebuilds the search names and their labels, then shows or hides the slide-menu button
        /// from configuration. Calling it again is allowed, because pnlSearch is emptied before the
        /// new labels are added, and the list itself is replaced.
        /// </summary>
        public void InitData()
        {
            m_searchControlList = new List<string>();
            // The order of entries here fixes the order of search results, because the filter
            // places matching labels in the order they were added to pnlSearch.
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_TERMINAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_TERMINAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_UPGRADE_FIRMWARE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_ADMIN));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_USERFILE_DOWNLOAD));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL_USER_MGR));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MKEY_MANAGEMENT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_VISITOR));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_BLACKLIST));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DELETE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DOWNLOAD));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL));
            // Wizard entries are the section caption followed directly by the wizard caption, with
            // no separator. lblFind_Click builds the same concatenation to recognise them, so both
            // places must join the same two keys in the same order.
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION));
            // The location wizard is told apart from the access, attendance and meal wizards only
            // by its section prefix.
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETTERMINAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETDRAWING));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SET_SPECIAL_SHIFT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_PROCESS));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_RESULT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_RESULT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_RESULT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_SUMMARY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_SUMMARY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_SUMMARY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_SUMMARY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_SHIFT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_TYPE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_POST));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_PERSON));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_CODE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_MEALCODE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEALPAY));

            // From here on the names are for screens with no label on the map. Their search labels
            // fall through every branch of lblFind_Click to SubMenu, which compares them against
            // its own set of captions.
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_CHANGE_MASTERPWD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DB_BACKUP));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SERVICE_MANAGER));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_LOG_MNG));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_CREATE_LOG));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MERGE_LOG));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SEARCH_DATA));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_IMPORT_USER));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_IMPORT_LOG));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_INOUT_BOARD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_RESET_EMGCY_STATUS));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_LOCKDOWN));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_RELEASE_LOCKDOWN));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DOOROPEN));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DOORUNLOCK));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_DOORLOCK));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SEND_NOTICE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_COMPANY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_HOLIDAY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_AUTHORITY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_ANTIPASSBACK));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_MNG_USERBATCH));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_REG_WORKTIME));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_REG_ATTENDANCE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_ATTENDANCE));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_REG_RATEOFPAY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_ENVIRENMENT));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_WIEGANDIN));

            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_CARDLAYOUT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_MOBILEKEY));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_ISSUE_CARD));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_ACCESSGROUP_SHIFT));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_SET_DVR));
            m_searchControlList.Add(MultiLanguage.GetText(MultiLanUnique.TDM_INFO));
            

            // Clearing first is what lets a second InitData call replace the earlier labels
            // instead of adding a second set next to them.
            pnlSearch.Controls.Clear();
            // Duplicate names produce duplicate labels: TDS_SEND_TO_TERMINAL is added twice, so
            // two labels carry the same text and Name.
            foreach (string s in m_searchControlList)
            {
                dravalix.controls.LabelEx lbl = new dravalix.controls.LabelEx();
                lbl.AutoSize = true;
                lbl.ForeColor = System.Drawing.Color.FromArgb(230, 132, 33);
                // Every label starts at (100, 100) and hidden. txtSearch_KeyPress later gives the
                // matching labels real positions and makes them visible.
                lbl.Location = new System.Drawing.Point(100, 100);
                // The caption doubles as the control Name, so names are not unique when a caption
                // repeats.
                lbl.Name = s;
                lbl.Size = new System.Drawing.Size(47, 15);
                lbl.TabIndex = 0;
                lbl.TabStop = true;
                // The text is the only link back to a screen, since lblFind_Click compares it
                // against captions.
                lbl.Text = s;
                // These colours match the section headings on the map: orange at rest, a lighter
                // orange on hover, blue while pressed.
                lbl.TextColor = System.Drawing.Color.FromArgb(230, 132, 33);
                lbl.TextDownColor = System.Drawing.Color.FromArgb(2, 115, 181);
                lbl.TextEnterColor = System.Drawing.Color.FromArgb(240, 142, 43);
                lbl.TextLength = 12f;
                lbl.Visible = false;
                // All search labels share one handler, which tells them apart only by their Text.
                lbl.Click += new EventHandler(lblFind_Click);
                pnlSearch.Controls.Add(lbl);
            }

            // A plain Label rather than a LabelEx, so the filter loop in txtSearch_KeyPress skips
            // it and it stays visible whatever the query.
            Label label2 = new Label();
            // Anchored to the bottom right and placed 60 px from the right edge and 20 px from the
            // bottom, so it keeps that corner offset when ucSiteMapView_Resize changes pnlSearch's
            // size.
            label2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(pnlSearch.Width - 60, pnlSearch.Height - 20);
            label2.Name = "label1";
            label2.Size = new System.Drawing.Size(36, 12);
            label2.TabIndex = 0;
            label2.Text = "by dev";
            pnlSearch.Controls.Add(label2);


            // With a collapsed menu configured, the button that opens the slide menu is shown in
            // the top bar; otherwise it is hidden. The setting is read only here, so later changes
            // need another InitData call.
            if (SystemConfig.RemoteConfig.General.MenuCollapsed == true)
            {
                this.btnShwoSlideMenu.Visible = true;
            }
            else
            {
                this.btnShwoSlideMenu.Visible = false;
            }
        }

        public void Destroy()
        {
            // 해제할 컨트롤이 없으나 로딩/해제방식을 위해 구현해둠
        }

        #endregion

        /// <summary>
        /// Runs on every edit and chooses map or search mode from whether any text remains.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // An empty or cleared box returns to the map without touching the search labels. Their
            // visibility and positions stay as the last query left them until the next query
            // rewrites them.
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                pnlSearch.Visible = false;
                pnlSiteMap.Visible = true;

                return;
            }
            // Search mode hides the map before the filter runs, so the results appear in the same
            // area.
            pnlSearch.Visible = true;
            pnlSiteMap.Visible = false;
            // Re-runs the filter now that Text includes the latest edit. The filter reads neither
            // of its arguments, so passing null for the event data has no effect.
            txtSearch_KeyPress(sender, null);
        }

        /// <summary>
        /// KeyPress runs before the typed character reaches Text, so the filter uses the text as it
        /// stood before this key; txtSearch_TextChanged runs it again on the current text.
        /// picEnter replays a key press so the current text can be filtered. KeyChar is never read.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Upper-casing both the query and each caption makes the match ignore case. IndexOf
            // then accepts the query anywhere in the caption, for example "term" finds every
            // caption containing "TERM" in any case.
            string strText = this.txtSearch.Text.ToUpper();
            // An empty query lays out nothing, which leaves the labels as they were; TextChanged
            // has already switched back to the map in that case.
            if (string.IsNullOrEmpty(strText))
            {
                return;
            }

            // Despite their names, nRowNum is the x coordinate of the current column and
            // nColumnNum the y coordinate of the next slot. Layout starts at (20, 10) inside
            // pnlSearch and moves down 30 px per match.
            int nRowNum = 20;
            int nColumnNum = 10;
            // Walks pnlSearch's children in the order they were added, so matches are listed in
            // the order of InitData's list.
            for (int i = 0; i < pnlSearch.Controls.Count; i++)
            {
                Control ctrl2 = pnlSearch.Controls[i];

                // Skips the plain Label added after the search labels, leaving it untouched.
                if (!(ctrl2 is dravalix.controls.LabelEx))
                {
                    continue;
                }

                if (ctrl2.Text.ToUpper().IndexOf(strText) > -1)
                {
                    ctrl2.Visible = true;
                    ctrl2.Location = new System.Drawing.Point(nRowNum, nColumnNum);
                    // Each match takes the next slot 30 px further down.
                    nColumnNum += 30;

                    // A new column starts 300 px to the right, again at y = 30, once the next slot
                    // comes within 50 px of the panel's bottom. With pnlSearch 231 high, matches
                    // land at y = 10, 40, 70, 100, 130 and 160; then y is 190 and 231 < 240, so
                    // the seventh goes to (320, 30). The second column fills y = 30 to 180 before
                    // the third column starts at x = 620.
                    if (pnlSearch.Height < nColumnNum + 50)
                    {
                        nRowNum += 300;
                        nColumnNum = 30;
                    }
                }
                else
                {
                    // Labels that do not match are hidden but keep their last location, which the
                    // next match overwrites.
                    ctrl2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Maps a clicked search label back to a screen by comparing its text with each caption in
        /// turn. Entries that exist on the map are forwarded with PerformClick to that map label,
        /// so its click handler, and the rights check inside it, runs exactly as for a direct
        /// click. Comparisons run top to bottom and the first equal caption wins, so a caption
        /// shared by two entries always takes the earlier branch. Text is compared exactly, case
        /// included, against captions looked up at click time.
        /// </summary>
        private void lblFind_Click(object sender, EventArgs e)
        {
            dravalix.controls.LabelEx lbl = (dravalix.controls.LabelEx)sender;
            if (lbl == null)
            {
                return;
            }

            //모니터링
            if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MONITOR))
            {
                // Monitoring is reached through the heading label, whose handler needs MonitorMgr.
                btnMonitor.PerformClick();
            }
            //단말기 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL))
            {
                // Section headings forward to heading labels, whose handlers check only the
                // section right and open the section with no sub-view.
                btnTerminal.PerformClick();
            }
            //단말기 추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_TERMINAL))
            {
                // Terminal entries forward to labels whose handlers need both their own right and
                // TerminalMgr.
                btnTerminal_add.PerformClick();
            }
            //단말기 삭제 
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_TERMINAL))
            {
                btnTerminal_del.PerformClick();
            }
            //펌 웨어 전송
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_UPGRADE_FIRMWARE))
            {
                btnTerminal_sendFirm.PerformClick();
            }
            //단말기 옵션 설정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_TERMINAL))
            {
                btnTerminal_setOption.PerformClick();
            }
            //단말기 관리자 지정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SETUP_ADMIN))
            {
                btnTerminal_setAdmin.PerformClick();
            }
            //사용자 파일 전송
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_USERFILE_DOWNLOAD))
            {
                btnTerminal_sendFile.PerformClick();
            }
            //사원 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER))
            {
                btnEmployee.PerformClick();
            }
            //사원추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_USER))
            {
                // Employee entries forward to labels whose handlers need both their own right and
                // EmployeeMgr.
                btnEmp_add.PerformClick();
            }
            //사원삭제
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER))
            {
                btnEmp_del.PerformClick();
            }
            //단말기 전송
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL))
            {
                btnEmp_sendTerminal.PerformClick();
            }
            //단말기 사용자 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TERMINAL_USER_MGR))
            {
                btnEmp_userMngr.PerformClick();
            }
            //모바일키 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MKEY_MANAGEMENT))
            {
                btnEmp_mobileIssueKey.PerformClick();
            }
            //사용자 인증수단 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_EMPLOYE))
            {
                // This label is hidden on the map, but PerformClick still targets it, and its
                // handler has no rights check.
                btnEmp_searchType.PerformClick();
            }
            //방문객 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR))
            {
                btnVisitor.PerformClick();
            }
            //방문객 추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR))
            {
                btnVisit_add.PerformClick();
            }
            //방문객 삭제
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR))
            {
                btnVisit_del.PerformClick();
            }
            //방문객 인증수단 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEARCH_METHOD_VISITOR))
            {
                btnVisit_searchType.PerformClick();
            }
            //블랙리스트 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_BLACKLIST))
            {
                btnBlacklist.PerformClick();
            }
            //블랙리스트 삭제
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DELETE))
            {
                btnBlacklist_del.PerformClick();
            }
            //블랙리스트 다운로드
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_BLACKLIST_DOWNLOAD))
            {
                btnBlacklist_download.PerformClick();
            }
            //출입통제 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS))
            {
                btnAccess.PerformClick();
            }
            //타임존 추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE))
            {
                btnAccess_addTimeZone.PerformClick();
            }
            //출입시간 추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME))
            {
                btnAccess_addAccessTime.PerformClick();
            }
            //출입구역 추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA))
            {
                btnAccess_addArea.PerformClick();
            }
            //출입그룹 추가
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP))
            {
                btnAccess_addGroup.PerformClick();
            }
            //출입통제 단말기전송
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL))
            {
                btnAccess_sendTerminal.PerformClick();
            }
            //출입통제 설정마법사
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_ACCESS)+MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD))
            {
                // Only the concatenated wizard text built in InitData reaches this branch; the
                // plain wizard caption on its own matches none of the branches here.
                btnAccess_wizard.PerformClick();
            }
            //위치 형상화
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION))
            {
                // Location entries forward to map labels; whatever happens next is decided by
                // those labels' own click handlers.
                btnMap.PerformClick();
            }
            //설정 마법사
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_LOCATION) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD))
            {
                btnMap_wizard.PerformClick();
            }
            //단말기 위치 설정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETTERMINAL))
            {
                btnMap_setTerminalLoc.PerformClick();
            }
            //도면 위치 설정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TITLE_MAPSETDRAWING))
            {
                btnMap_setMapLoc.PerformClick();
            }
            //근태 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA))
            {
                btnTNA.PerformClick();
            }
            //특별 근무 지정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SET_SPECIAL_SHIFT))
            {
                btnTNA_specialShift.PerformClick();
            }
            //근무 현황 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE))
            {
                btnTNA_workState.PerformClick();
            }
            //제외 기록 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD))
            {
                btnTNA_exceptResult.PerformClick();
            }
            //근태 결과 전송
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT))
            {
                btnTNA_SendResult.PerformClick();
            }
            //사원 근태 처리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_PROCESS))
            {
                btnTNA_ProcEmpWork.PerformClick();
            }
            //근태 결과 수정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_RESULT))
            {
                btnTNA_ModWorkResult.PerformClick();
            }
            //기간별 근태 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_RESULT))
            {
                btnTNA_SearchPeriodResult.PerformClick();
            }
            //개인별 근태 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_RESULT))
            {
                btnTNA_SearchPersonResult.PerformClick();
            }
            //근태 집계 처리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_EXEC_WORK_SUMMARY))
            {
                btnTNA_ProcWorkSummary.PerformClick();
            }
            //근태 집계 수정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY_WORK_SUMMARY))
            {
                btnTNA_ModWorkSummary.PerformClick();
            }
            //기간별 집계 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERIOD_SUMMARY))
            {
                btnTNA_SearchPeriodSummary.PerformClick();
            }
            //개인별 집계 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_PERSON_SUMMARY))
            {
                btnTNA_SearchPersonSummary.PerformClick();
            }
            //근태관리 설정마법사
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD))
            {
                // The attendance setup entries from here to the pay amount forward to hidden map
                // labels whose handlers check only Tna_set.
                btnTNA_Wizard.PerformClick();
            }
            //근태 시간 등록
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_SHIFT))
            {
                btnTNA_RegWorkShift.PerformClick();
            }
            //근태 형태 등록
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_REG_WORK_TYPE))
            {
                btnTNA_RegWorkType.PerformClick();
            }
            //사원 근태 지정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SET_EMPLOYE_WORK))
            {
                btnTNA_SetEmployeeWork.PerformClick();
            }
            //근태 지급액 지정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_REG_PAYMONEY))
            {
                btnTNA_RegPayMoney.PerformClick();
            }
            //식수 관리
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL))
            {
                // Meal entries forward to labels whose handlers need MealMgr, plus either a
                // per-report right or Meal_set.
                btnMeal.PerformClick();
            }
            //식수 기록 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY))
            {
                btnMeal_searchHistory.PerformClick();
            }
            //부서별 식수 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_POST))
            {
                btnMeal_searchDept.PerformClick();
            }
            //개인별 식수 조회
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_MEAL_PERSON))
            {
                btnMeal_searchPerson.PerformClick();
            }
            //식수 설정마법사
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_MEAL) + MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD))
            {
                btnMeal_wizard.PerformClick();
            }
            //끼니 코드
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_CODE))
            {
                btnMeal_setCode.PerformClick();
            }
            //식수 코드
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_ADD_MEALCODE))
            {
                btnMeal_regMealsCode.PerformClick();
            }
            //식단가 설정
            else if (lbl.Text == MultiLanguage.GetText(MultiLanUnique.TDS_SET_MEALPAY))
            {
                btnMeal_mealPay.PerformClick();
            }
            else
            {
                // Any text not matched above, such as the system menu names added at the end of
                // InitData, is handed to SubMenu.
                SubMenu(lbl.Text);
            }
        }

        /// <summary>
        /// Opens system screens that have no label on the map, choosing by exact match of the text
        /// against captions looked up by enum name through the string overload of GetText. Each
        /// branch checks one right, shows the refusal message and returns if it is missing, and
        /// otherwise calls ChangeView with MainClassType.SubMenu. Text that matches none of the
        /// captions does nothing.
        /// </summary>
        private void SubMenu(string text)
        {
            //비밀번호변경
            if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_CHANGEPW.ToString()))
            {
                // Only user id 0 may change the master password; any other logged-on id is
                // refused. The same id rule guards database restore and the other-settings screen
                // below.
                if (SystemConfig.LogonInfo.uid != 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ChangeMasterPwd);
            }
            //DB백업
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_DBBACKUP.ToString()))
            {
                // Backup needs the DataBackup right and reports a refusal under the data-backup
                // title.
                if (SystemConfig.LogonInfo.auth.DataBackup == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_DATA_BACKUP));
                    return;
                }

                //DB의 동작환경이 로컬인지 확인한다.
                if (SocketManager.UDBClient.dbType != (int)dravalix.socket.client.UDBClient.DefDB.DB_ACCESS)
                {
                    // Backup runs only on the Access file database type; with any other type this
                    // message is shown and nothing is backed up.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ONLYMDBBACKUP), MultiLanguage.GetText(MultiLanUnique.TDS_DATA_BACKUP));
                    return;
                }

                // A result of 0 means success; any other value is treated as failure.
                byte result = SocketManager.UDBClient.dbBackup("");
                if (result == 0)
                {
                    // After a successful backup the client disconnects and then connects again
                    // before confirming. The confirmation is a fixed English string rather than a
                    // localized one.
                    SocketManager.UDBClient.dbDisconnect();
                    SocketManager.UDBClient.dbConnect("DRAVALIX", "unisuser", "DB_PASSWORD_PLACEHOLDER");
                    MessageBoxEx.Show("Database backup is completed !!!");
                }
                else
                {
                    // On failure the generic failure text is shown and the connection is left as
                    // it was.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL));
                }
            }
            //DB 복원
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_DBRESTORE.ToString()))
            {
                // Restore follows the same rule as the password change: only user id 0.
                if (SystemConfig.LogonInfo.uid != 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_DBRESTORE);
            }
            //시스템 로그
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_SYSTEMLOG.ToString()))
            {                
                // The system, terminal access, visitor and report log views all need LogMgr and
                // refuse under the log-management title.
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDM_LOG_MNG));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SYSTEMLOG);    
            }
            //단말기 액세스 로그
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_TERMINALLOG.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDM_LOG_MNG));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_LOG);
            }
            //방문자 로그
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_VISITORLOG.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDM_LOG_MNG));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_VISITOR_LOG);
            }
            //보고서 로그
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_REPORTLOG.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDM_LOG_MNG));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_REPORT_LOG);
            }
            //연동프로그램 로그 조회
            else if (text == MultiLanguage.GetText(MultiLanUnique.IE_SYSTEM_EXTERNLOG_SEARCH.ToString()))
            {
                // Both entries for the external program, the log search and the data-file
                // creation, need RegInfo and refuse under the information-management title.
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_EXTERNLOG_SEARCH);
            }
            //연동파일 만들기
            else if (text == MultiLanguage.GetText(MultiLanUnique.IE_SYSTEM_CREATE_EXTERNDATA.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_CREATE_EXTERNDATA);
            }
            //간편읽기내역조회
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_SIMPLEREADING.ToString()))
            {
                // The simple-reading history needs LogMgr, but its refusal uses the in/out board
                // title.
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDM_INOUT_BOARD));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_SIMPLEREADINGLOG_SEARCH);
            }
            //서버환경설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_SERVERSETTING.ToString()))
            {
                // Server settings need TerminalMgr and refuse under the terminal-data search
                // title.
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDM_SEARCH_TERMINAL_DATA));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_SERVERSETTING);
            }
            //기본정보
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_BASICINFORMATION.ToString()))
            {
                // Basic information opens only when the management scope is exactly 2; any other
                // value is refused under the management-scope title.
                if (SystemConfig.LogonInfo.auth.mgrScope != 2)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_MANAGEMENT_SCOPE));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_BASICINFORMATION);
            }
            //단말기 정보
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_TERMINALINFORMAITON.ToString()))
            {
                // Terminal information, download, terminal search and the gate, gather and
                // recovery histories all need TerminalMgr and refuse under the terminal-management
                // title.
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_INFORMATION);
            }
            //다운로드
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_DOWNLOAD.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_DOWNLOAD);
            }
            //원하는 단말기 찾기
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_TERMINAL_INFOSEARCH.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_INFOSEARCH);
            }
            //단말기 이동이력 조회
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_TERMINAL_GATEHISTORY.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_GATEHISTORY);
            }
            //단말기 습득이력 조회
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_TERMINAL_GATHERHISTORY.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_GATHERHISTORY);
            }  
            //단말기 복구이력 조회
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_TERMINAL_RECOVERHISTORY.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TERMINAL));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINAL_RECOVERHISTORY);
            }

            //제품사용 신청현황 조회
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_LICANDIDATEMNG.ToString()))
            {
                // The product-use request status and the ActiveX check both need RegInfo.
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_LICANDIDATEMNG);
            }
            //사용자  ActiveX확인 솔류션  
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_ACTXCHECK.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_ACTXCHECK);
            }
            //기타환경 설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_ETCCONFIG.ToString()))
            {
                // Other settings are limited to user id 0, like the password change and restore.
                if (SystemConfig.LogonInfo.uid != 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_ETCCONFIG);
            }
            //단말기 사원환경설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_TERMINALEMPLOYEEOPTION.ToString()))
            {
                // From here through the third-party entry, every branch needs RegInfo and refuses
                // under the information-management title.
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMIANLEMPLOYEEOPTION);
            }
            //단말기 방문자환경설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_TERMINALVISITOROPTION.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_TERMINALVISITOROPTION);
            }
            //연동 위탁환경설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_LINKAGETRUSTCONFIG.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_LINKAGETRUSTCONFIG);
            }
            //배치설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_BATCH.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_BATCH);
            }
            //DLL 사용환경 설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_DLLMODE.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_DLLMODE);
            }
            //SDK 웹캠 설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_VIDEOCONFIG.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_DEVICECONFIG);
            }
            //SSO확장 프로그램 설정
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_SSOCONFIG.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_SSOCONFIG);
            }
            //3rd Party 인증 및 UI
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_INTERFACECOMPONENT.ToString()))
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_INFO_MANAGEMENT));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_INTERFACECOMPONENT);
            }
            else if (text == MultiLanguage.GetText(MultiLanUnique.MENU_LOG_POWERUP.ToString()))
            {
                // The power-up and MSSQL backup entries open their views with no rights check in
                // this method.
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_POWER_UP_CONFIG);
            }
            else if (text == MultiLanguage.GetText(MultiLanUnique.BTN_SYSTEM_MSSQLBACKUP.ToString()))
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_SITEMAP_MSSQL_BACKUP);
            }
        }
        #region event
        /// <summary>
        /// Each section heading checks only its section right, then opens that section with
        /// SubClassType.None.
        /// </summary>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.MonitorMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            // Monitoring opens the Main view, the same target as btnHome, but only once MonitorMgr
            // passes.
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnTerminal_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Terminal, SubClassType.None);
        }

        private void btnTerminal_Add_Click(object sender, EventArgs e)
        {
            // Each terminal sub-item needs its own right and TerminalMgr; if either is false the
            // refusal is shown and the current view stays.
            if (SystemConfig.LogonInfo.auth.Terminal_add == false || SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Terminal, SubClassType.Add);
        }

        private void btnTerminal_del_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Terminal_del == false || SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Terminal, SubClassType.Delete);
        }

        private void btnTerminal_sendFirm_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Terminal_upgrade == false || SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            // Firmware sending has its own Terminal_upgrade right on top of the section right.
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.SendFirmware);
        }

        private void btnTerminal_setOption_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Terminal_option == false || SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Terminal, SubClassType.TerminalOption);
        }

        private void btnTerminal_setAdmin_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Terminal_admin == false || SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            // Admin assignment and user-file sending each have a separate right, so a user can
            // hold one without the other.
            MainControl.ChangeView(MainClassType.Terminal, SubClassType.TerminalAdmin);
        }

        private void btnTerminal_sendFile_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Terminal_sendfile == false || SystemConfig.LogonInfo.auth.TerminalMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Terminal, SubClassType.SendUserFile);
        }

        private void btnEmployee_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.EmployeeMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));                
                return;
            }

            MainControl.ChangeView(MainClassType.Employee, SubClassType.None);
        }

        private void btnEmp_add_Click(object sender, EventArgs e)
        {
            // Employee sub-items follow the same two-right rule with EmployeeMgr as the section
            // right.
            if (SystemConfig.LogonInfo.auth.Emp_add == false || SystemConfig.LogonInfo.auth.EmployeeMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Employee, SubClassType.Add);
        }

        private void btnEmp_del_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Emp_del == false || SystemConfig.LogonInfo.auth.EmployeeMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Employee, SubClassType.Delete);
        }

        private void btnEmp_sendTerminal_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Emp_send == false || SystemConfig.LogonInfo.auth.EmployeeMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Employee, SubClassType.SendUserToTerminal);
        }

        private void btnEmp_userMngr_Click(object sender, EventArgs e)
        {
            // The terminal-user manager is gated by Emp_terminalMgm together with EmployeeMgr.
            if (SystemConfig.LogonInfo.auth.Emp_terminalMgm == false || SystemConfig.LogonInfo.auth.EmployeeMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Employee, SubClassType.TerminalUserMgr);
        }

        /// <summary>
        /// This entry needs EmployeeMgr. The two authentication-search entries below open their
        /// views without a permission check here.
        /// </summary>
        private void btnEmp_mobileKeyIssueMgr_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.EmployeeMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Employee, SubClassType.MobileKeyIssueManagements);
        }

        private void btnEmp_searchType_Click(object sender, EventArgs e)
        {
            // Shares SubClassType.SearchUserAuthType with the visitor version; only the main class
            // differs, so the target view decides whose methods are listed.
            MainControl.ChangeView(MainClassType.Employee, SubClassType.SearchUserAuthType);
        }

        private void btnVisitor_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.VisitorMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Visitor, SubClassType.None);
        }

        private void btnVisit_add_Click(object sender, EventArgs e)
        {
            // Visitor sub-items follow the two-right rule with VisitorMgr.
            if (SystemConfig.LogonInfo.auth.Visitor_add == false || SystemConfig.LogonInfo.auth.VisitorMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Visitor, SubClassType.Add);
        }

        private void btnVisit_del_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Visitor_del == false || SystemConfig.LogonInfo.auth.VisitorMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Visitor, SubClassType.Delete);
        }

        private void btnVisit_searchType_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Visitor, SubClassType.SearchUserAuthType);
        }

        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.BlacklistMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Blacklist, SubClassType.None);
        }

        private void btnBlacklist_del_Click(object sender, EventArgs e)
        {
            // Deletion needs Blacklist_del together with BlacklistMgr.
            if (SystemConfig.LogonInfo.auth.Blacklist_del == false || SystemConfig.LogonInfo.auth.BlacklistMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Blacklist, SubClassType.Delete);
        }

        private void btnBlacklist_download_Click(object sender, EventArgs e)
        {
            // Download needs only BlacklistMgr, unlike deletion, which also needs its own right.
            if (SystemConfig.LogonInfo.auth.BlacklistMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Blacklist, SubClassType.BlacklistDownload);
        }

        private void btnAccess_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.None);
        }

        private void btnAccess_addTimeZone_Click(object sender, EventArgs e)
        {
            // The access sub-items from time zone to wizard all share the single Access_set right
            // together with AccessMgr.
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.TimeZone);
        }

        private void btnAccess_addAccessTime_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessTime);
        }

        private void btnAccess_addArea_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessArea);
        }

        private void btnAccess_addGroup_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessGroup);
        }

        private void btnAccess_del_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.Delete);
        }

        private void btnAccess_sendTerminal_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            // Sending access data to terminals is gated by the same Access_set right as editing
            // it.
            MainControl.ChangeView(MainClassType.Access, SubClassType.SendAccessToTerminal);
        }

        private void btnAccess_wizard_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Access_set == false || SystemConfig.LogonInfo.auth.AccessMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Access, SubClassType.AccessWizard);
        }

        private void btnMap_Click(object sender, EventArgs e)
        {
        }

        private void btnMap_searchLog_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.MapMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Location, SubClassType.SearchEventLog);
        }

        private void btnMap_setTerminalLoc_Click(object sender, EventArgs e)
        {

        }

        private void btnMap_setMapLoc_Click(object sender, EventArgs e)
        {

        }

        private void btnTNA_Click(object sender, EventArgs e)
        {
            // The attendance heading needs only TNAMgr.
            if (SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.None);
        }

        private void btnTNA_specialShift_Click(object sender, EventArgs e)
        {
            // Special shifts have their own Tna_special right on top of TNAMgr.
            if (SystemConfig.LogonInfo.auth.Tna_special == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SpecialShift);
        }

        private void btnTNA_ProcEmpWork_Click(object sender, EventArgs e)
        {
            // Processing, modifying and the period and person result searches share Tna_work with
            // TNAMgr.
            if (SystemConfig.LogonInfo.auth.Tna_work == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ProcEmpWork);
        }

        private void btnTNA_ModWorkResult_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_work == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ModWorkResult);
        }

        private void btnTNA_SearchPeriodResult_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_work == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPeriodResult);
        }

        private void btnTNA_SearchPersonResult_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_work == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPersonResult);
        }

        private void btnTNA_workState_Click(object sender, EventArgs e)
        {
            // The work-state view and the except-record view each have their own output right.
            if (SystemConfig.LogonInfo.auth.Tna_outWorkState == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.WorkState);
        }

        private void btnTNA_exceptResult_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_outExceptRecord == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ExceptResult);
        }

        private void btnTNA_ProcWorkSummary_Click(object sender, EventArgs e)
        {
            // Summary processing, modifying and both summary searches share Tna_summary with
            // TNAMgr.
            if (SystemConfig.LogonInfo.auth.Tna_summary == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ProcWorkSummary);
        }

        private void btnTNA_ModWorkSummary_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_summary == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.ModWorkSummary);
        }

        private void btnTNA_SearchPeriodSummary_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_summary == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPeriodSummary);
        }

        private void btnTNA_SearchPersonSummary_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_summary == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SearchPersonSummary);
        }

        private void btnTNA_SendResult_Click(object sender, EventArgs e)
        {
            // Sending results needs Tna_sendResult and TNAMgr.
            if (SystemConfig.LogonInfo.auth.Tna_sendResult == false || SystemConfig.LogonInfo.auth.TNAMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SendResult);
        }

        private void btnTNA_Wizard_Click(object sender, EventArgs e)
        {
            // The setup entries from the wizard through pay amount check only Tna_set, not TNAMgr,
            // so holding the setup right alone is enough to open them.
            if (SystemConfig.LogonInfo.auth.Tna_set == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }
            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.WizardWork);            
        }

        private void btnTNA_RegWorkShift_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_set == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.RegWorkShift);           
        }

        private void btnTNA_RegWorkType_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_set == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.RegWorkType);            
        }

        private void btnTNA_SetEmployeeWork_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_set == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SetEmployeeWork);   
        }

        private void btnTNA_RegPayMoney_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Tna_set == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.RegPayMoney);    
        }

        private void btnMeal_Click(object sender, EventArgs e)
        {
            // The meal heading needs only MealMgr.
            if (SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.None);
        }

        private void btnMeal_searchHistory_Click(object sender, EventArgs e)
        {
            // Each meal search has its own output right: history, department and person are
            // checked separately, each together with MealMgr.
            if (SystemConfig.LogonInfo.auth.Meal_outRecord == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SearchMealHistory);
        }

        private void btnMeal_searchDept_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Meal_outDept == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SearchDeptMeal);
        }

        private void btnMeal_searchPerson_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Meal_outPerson == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SearchPersonMeal);
        }

        private void btnMeal_wizard_Click(object sender, EventArgs e)
        {
            // The meal wizard, meal-time code, meal code and meal price entries share Meal_set
            // with MealMgr.
            if (SystemConfig.LogonInfo.auth.Meal_set == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.WizardMeal);
        }

        private void btnMeal_setCode_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Meal_set == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealCode);
        }

        private void btnMeal_regMealsCode_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Meal_set == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealsCode);
        }

        private void btnMeal_mealPay_Click(object sender, EventArgs e)
        {
            if (SystemConfig.LogonInfo.auth.Meal_set == false || SystemConfig.LogonInfo.auth.MealMgr == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY));
                return;
            }

            MainControl.ChangeView(MainClassType.Meal, SubClassType.SetMealPay);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Home goes straight to the Main view with no rights check.
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            // Opens the slide menu; the button is visible only when InitData found the menu
            // configured as collapsed.
            MainControl.ShowSlideMenu();
        }
        #endregion

        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // A translucent grey, alpha 50 of 255, filled as a strip 200 px wide and the full
            // height of the bar at its left end, behind the home button and title.
            System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(50, 153, 153, 154));
            e.Graphics.FillRectangle(b, new System.Drawing.Rectangle(0, 0, 200, this.pnlTop.Height));
        }


        private void ucSiteMapView_Resize(object sender, EventArgs e)
        {
            // Lays out by hand instead of docking: pnlMain sits directly under pnlTop and takes
            // the remaining height.
            pnlMain.Location = new System.Drawing.Point(0, this.pnlTop.Height);
            pnlMain.Size = new System.Drawing.Size(this.Width, this.Height - pnlTop.Height);
            // Both inner panels get the same size, so they keep overlapping after a resize. At
            // 1017 x 644 with a 60 px top bar, pnlMain is 1017 x 584 and both inner panels are 997
            // x 514. The search layout reads pnlSearch's height, so new column breaks appear at
            // the next filter run.
            pnlSiteMap.Size = new System.Drawing.Size(pnlMain.Width - 20, pnlMain.Height - 70);
            pnlSearch.Size = new System.Drawing.Size(pnlMain.Width - 20, pnlMain.Height - 70);
        }

        private void pnlMain_Paint(object sender, PaintEventArgs e)
        {
           
        }

        /// <summary>
        /// Draws a short blue diagonal ending just above and to the left of each of the seven
        /// section headings, computed from each heading's current location, so moving a heading
        /// moves its line with it. For example, btnMonitor at (37, 45) gives a line from (7, 25) to
        /// (32, 40). The location heading gets no line.
        /// </summary>
        private void pnlSiteMap_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(2, 115, 181));

            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnMonitor.Location.X-30, btnMonitor.Location.Y-20), new System.Drawing.Point(btnMonitor.Location.X-5, btnMonitor.Location.Y - 5));
            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnTerminal.Location.X-30, btnTerminal.Location.Y-20), new System.Drawing.Point(btnTerminal.Location.X-5, btnTerminal.Location.Y - 5));
            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnEmployee.Location.X-30, btnEmployee.Location.Y-20), new System.Drawing.Point(btnEmployee.Location.X-5, btnEmployee.Location.Y - 5));
            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnVisitor.Location.X-30, btnVisitor.Location.Y-20), new System.Drawing.Point(btnVisitor.Location.X-5, btnVisitor.Location.Y - 5));
            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnAccess.Location.X-30, btnAccess.Location.Y-20), new System.Drawing.Point(btnAccess.Location.X-5, btnAccess.Location.Y - 5));
            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnTNA.Location.X-30, btnTNA.Location.Y-20), new System.Drawing.Point(btnTNA.Location.X-5, btnTNA.Location.Y - 5));
            e.Graphics.DrawLine(pen, new System.Drawing.Point(btnMeal.Location.X-30, btnMeal.Location.Y-20), new System.Drawing.Point(btnMeal.Location.X-5, btnMeal.Location.Y - 5));
        }

        private void picEnter_MouseClick(object sender, MouseEventArgs e)
        {
            // Because TextChanged already filters on every edit, this redraws the same result for
            // unchanged text, and only a resize since the last run can move the columns.
            txtSearch_KeyPress(this, new KeyPressEventArgs((char)(int)(Keys.Enter)));
        }
    }
}
