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
        /// One entry per searchable function, in display order. Each entry becomes one LabelEx in
        /// pnlSearch, with the text as both its Name and its Text. Null until InitData runs, so
        /// searching relies on InitData having run first.
        /// </summary>
        private List<string> m_searchControlList;

        /// <summary>
        /// The site map and the search panel are toggled so that exactly one is visible; the map is
        /// shown first. pnlSearch is moved to (3, 53) so that it takes the map's place when it
        /// appears.
        /// </summary>
        public ucSiteMapView()
        {
            this.InitializeComponent();
            this.pnlSearch.Visible = false;
            this.pnlSiteMap.Visible = true;
            this.pnlSearch.Location = new Point(3, 53);
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Uses the same text keys that InitData puts into the search list, so a link found by
        /// search reads the same as its site map button. Wizard buttons are the exception, since
        /// the list prefixes them with the section title. Changing a key here without changing it
        /// there makes the two disagree.
        /// </summary>
        public void InitControlText()
        {
            this.lblTitle.Text = MultiLanguage.GetText((MultiLanUnique)13580L);
            this.btnMonitor.Text = MultiLanguage.GetText((MultiLanUnique)13504L);
            this.btnTerminal.Text = MultiLanguage.GetText((MultiLanUnique)13505L);
            this.btnTerminal_add.Text = MultiLanguage.GetText((MultiLanUnique)0xbaeL);
            this.btnTerminal_del.Text = MultiLanguage.GetText((MultiLanUnique)0xbb8L);
            this.btnTerminal_sendFirm.Text = MultiLanguage.GetText((MultiLanUnique)0xbc2L);
            this.btnTerminal_setOption.Text = MultiLanguage.GetText((MultiLanUnique)0xbbdL);
            this.btnTerminal_setAdmin.Text = MultiLanguage.GetText((MultiLanUnique)0xbc7L);
            this.btnTerminal_sendFile.Text = MultiLanguage.GetText((MultiLanUnique)0x2a49L);
            this.btnEmployee.Text = MultiLanguage.GetText((MultiLanUnique)13506L);
            this.btnEmp_add.Text = MultiLanguage.GetText((MultiLanUnique)0xbafL);
            this.btnEmp_del.Text = MultiLanguage.GetText((MultiLanUnique)0xbb9L);
            this.btnEmp_sendTerminal.Text = MultiLanguage.GetText((MultiLanUnique)0xbccL);
            this.btnEmp_userMngr.Text = MultiLanguage.GetText((MultiLanUnique)0xbd1L);
            this.btnEmp_mobileIssueKey.Text = MultiLanguage.GetText((MultiLanUnique)13486L);
            this.btnEmp_searchType.Text = MultiLanguage.GetText((MultiLanUnique)0x2b06L);
            this.btnVisitor.Text = MultiLanguage.GetText((MultiLanUnique)13507L);
            this.btnVisit_add.Text = MultiLanguage.GetText((MultiLanUnique)0xbb0L);
            this.btnVisit_del.Text = MultiLanguage.GetText((MultiLanUnique)0xbbaL);
            this.btnVisit_searchType.Text = MultiLanguage.GetText((MultiLanUnique)0x2b06L);
            this.btnBlacklist.Text = MultiLanguage.GetText((MultiLanUnique)0x2a64L);
            this.btnBlacklist_del.Text = MultiLanguage.GetText((MultiLanUnique)0x2a68L);
            this.btnBlacklist_download.Text = MultiLanguage.GetText((MultiLanUnique)0x2b0dL);
            this.btnAccess.Text = MultiLanguage.GetText((MultiLanUnique)13508L);
            this.btnAccess_addTimeZone.Text = MultiLanguage.GetText((MultiLanUnique)0xbe5L);
            this.btnAccess_addAccessTime.Text = MultiLanguage.GetText((MultiLanUnique)0xbeaL);
            this.btnAccess_addArea.Text = MultiLanguage.GetText((MultiLanUnique)0xbefL);
            this.btnAccess_addGroup.Text = MultiLanguage.GetText((MultiLanUnique)0xbf4L);
            this.btnAccess_sendTerminal.Text = MultiLanguage.GetText((MultiLanUnique)0xbccL);
            // All four wizard buttons share one text key, so on the map only their section tells
            // them apart.
            this.btnAccess_wizard.Text = MultiLanguage.GetText((MultiLanUnique)13910L);
            this.btnMap.Text = MultiLanguage.GetText((MultiLanUnique)13509L);
            this.btnMap_wizard.Text = MultiLanguage.GetText((MultiLanUnique)13910L);
            this.btnMap_setTerminalLoc.Text = MultiLanguage.GetText((MultiLanUnique)0x2009L);
            this.btnMap_setMapLoc.Text = MultiLanguage.GetText((MultiLanUnique)0x200aL);
            this.btnTNA.Text = MultiLanguage.GetText((MultiLanUnique)13510L);
            this.btnTNA_specialShift.Text = MultiLanguage.GetText((MultiLanUnique)0x2725L);
            this.btnTNA_workState.Text = MultiLanguage.GetText((MultiLanUnique)0x2729L);
            this.btnTNA_exceptResult.Text = MultiLanguage.GetText((MultiLanUnique)0x272aL);
            this.btnTNA_SendResult.Text = MultiLanguage.GetText((MultiLanUnique)0x2905L);
            this.btnTNA_ProcEmpWork.Text = MultiLanguage.GetText((MultiLanUnique)0x2726L);
            this.btnTNA_ModWorkResult.Text = MultiLanguage.GetText((MultiLanUnique)0x2727L);
            this.btnTNA_SearchPeriodResult.Text = MultiLanguage.GetText((MultiLanUnique)0x2b1dL);
            this.btnTNA_SearchPersonResult.Text = MultiLanguage.GetText((MultiLanUnique)0x2b1eL);
            this.btnTNA_ProcWorkSummary.Text = MultiLanguage.GetText((MultiLanUnique)0x272bL);
            this.btnTNA_ModWorkSummary.Text = MultiLanguage.GetText((MultiLanUnique)0x272cL);
            this.btnTNA_SearchPeriodSummary.Text = MultiLanguage.GetText((MultiLanUnique)0x2b1fL);
            this.btnTNA_SearchPersonSummary.Text = MultiLanguage.GetText((MultiLanUnique)0x2b20L);
            this.btnTNA_Wizard.Text = MultiLanguage.GetText((MultiLanUnique)13910L);
            this.btnTNA_RegWorkShift.Text = MultiLanguage.GetText((MultiLanUnique)0x271bL);
            this.btnTNA_RegWorkType.Text = MultiLanguage.GetText((MultiLanUnique)0x271cL);
            this.btnTNA_SetEmployeeWork.Text = MultiLanguage.GetText((MultiLanUnique)0x271dL);
            this.btnTNA_RegPayMoney.Text = MultiLanguage.GetText((MultiLanUnique)0x2761L);
            this.btnMeal.Text = MultiLanguage.GetText((MultiLanUnique)13511L);
            this.btnMeal_searchHistory.Text = MultiLanguage.GetText((MultiLanUnique)0x2a86L);
            this.btnMeal_searchDept.Text = MultiLanguage.GetText((MultiLanUnique)0x2aa0L);
            this.btnMeal_searchPerson.Text = MultiLanguage.GetText((MultiLanUnique)0x2b2eL);
            this.btnMeal_wizard.Text = MultiLanguage.GetText((MultiLanUnique)13910L);
            this.btnMeal_setCode.Text = MultiLanguage.GetText((MultiLanUnique)0x2ab3L);
            this.btnMeal_regMealsCode.Text = MultiLanguage.GetText((MultiLanUnique)0x2ab4L);
            this.btnMeal_mealPay.Text = MultiLanguage.GetText((MultiLanUnique)0x2a92L);
        }

        public void InitData()
        {
            // Rebuilt from MultiLanguage on every call, so calling InitData again after a language
            // change gives links in the new language.
            this.m_searchControlList = new List<string>();
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13504L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13505L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbaeL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbb8L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbc2L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbbdL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbc7L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2a49L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13506L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbafL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbb9L));
            // Same text key as the employee entry's send-to-terminal, added again for the access
            // section below. The duplicate gives two links with the same Name and Text, and both
            // show for a matching term.
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbccL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbd1L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13486L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b06L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13507L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbb0L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbbaL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b07L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2a64L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2a68L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b0dL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13508L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbe5L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbeaL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbefL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbf4L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0xbccL));
            // Wizard entries join the section title and the shared wizard text. The site map
            // buttons show only the wizard text, which is the same for every section, so without
            // the prefix the search would list several identical wizard links that could not be
            // told apart.
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13508L) + MultiLanguage.GetText((MultiLanUnique)13910L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13509L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13509L) + MultiLanguage.GetText((MultiLanUnique)13910L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2009L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x200aL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13510L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2725L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2729L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x272aL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2905L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2726L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2727L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b1dL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b1eL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x272bL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x272cL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b1fL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b20L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13510L) + MultiLanguage.GetText((MultiLanUnique)13910L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x271bL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x271cL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x271dL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2761L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13511L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2a86L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2aa0L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2b2eL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)13511L) + MultiLanguage.GetText((MultiLanUnique)13910L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2ab3L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2ab4L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x2a92L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3515L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3516L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3517L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3518L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x351aL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x351bL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x351cL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x351dL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x351eL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x351fL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3521L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3522L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3523L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3524L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3525L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3526L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3527L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3529L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x352aL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x352bL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x352cL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x352dL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x352eL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x352fL));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3530L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3531L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3532L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3533L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3535L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3539L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3536L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3537L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x3538L));
            this.m_searchControlList.Add(MultiLanguage.GetText((MultiLanUnique)0x353aL));
            // Removes the links from any earlier call so repeated InitData calls do not stack a
            // second set of labels.
            this.pnlSearch.Controls.Clear();
            foreach (string str in this.m_searchControlList)
            {
                LabelEx c = new LabelEx();
                c.AutoSize = true;
                c.ForeColor = Color.FromArgb(230, 0x84, 0x21);
                // Every link starts hidden at a placeholder position; txtSearch_KeyPress sets the
                // real Location and Visible for each match.
                c.Location = new Point(100, 100);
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
                // Every link shares one click handler; the clicked label's Name and Text are the
                // list entry it was made from.
                c.Click += new EventHandler(this.lblFind_Click);
                this.pnlSearch.Controls.Add(c);
            }
            Label label = new Label();
            label.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label.AutoSize = true;
            label.ForeColor = Color.Black;
            // Placed 60 pixels in from the right and 20 up from the bottom of pnlSearch's size at
            // this moment. The bottom-right anchor keeps that offset when the panel is resized
            // later.
            label.Location = new Point(this.pnlSearch.Width - 60, this.pnlSearch.Height - 20);
            label.Name = "label1";
            label.Size = new Size(0x24, 12);
            label.TabIndex = 0;
            label.Text = "by jd";
            this.pnlSearch.Controls.Add(label);
            // The slide-menu button is shown only when the remote configuration has the menu
            // collapsed, so the user still has a way to open the menu.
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
        /// The control and pnlMain take the passed font as given. The title keeps its own size and
        /// takes the configured font family. It is bold only if the passed font is bold, and any
        /// other style of that font is dropped.
        /// </summary>
        public void InitFont(Font font)
        {
            base.Font = font;
            this.pnlMain.Font = font;
            this.lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, this.lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            // Repaints the top panel so the new fonts show at once instead of at its next paint.
            this.pnlTop.Invalidate();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The term and every label text are both upper-cased before IndexOf, so matching
            // ignores letter case and finds the term anywhere in the text, not only at its start.
            // An empty term returns at once and leaves the labels as they were; TextChanged hides
            // the whole search panel in that case.
            string upper = this.txtSearch.Text.ToUpper();
            if (!string.IsNullOrEmpty(upper))
            {
                // Layout cursor for matches: the first column starts at x = 20, y = 10 and each
                // match moves 30 pixels down. When the next row would come within 50 pixels of the
                // panel bottom, a new column starts 300 pixels to the right at y = 30. With a
                // panel 200 high, matches sit at y = 10, 40, 70, 100 and 130; then 200 < 160 + 50
                // starts the next column at x = 320.
                int num = 20;
                int num2 = 10;
                for (int i = 0; i < this.pnlSearch.Controls.Count; i++)
                {
                    Control control = this.pnlSearch.Controls[i];
                    // Only the LabelEx links built in InitData are filtered and placed. The plain
                    // footer Label added there is never a LabelEx, so it keeps its place and stays
                    // visible.
                    if (control is LabelEx)
                    {
                        if (control.Text.ToUpper().IndexOf(upper) > -1)
                        {
                            control.Visible = true;
                            control.Location = new Point(num, num2);
                            num2 += 30;
                            if (this.pnlSearch.Height < (num2 + 50))
                            {
                                num += 300;
                                num2 = 30;
                            }
                        }
                        else
                        {
                            // Non-matching links are hidden but keep their old Location; the next
                            // match list moves only the visible ones.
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
            if (string.IsNullOrEmpty(this.txtSearch.Text))
            {
                this.pnlSearch.Visible = false;
                this.pnlSiteMap.Visible = true;
            }
            else
            {
                this.pnlSearch.Visible = true;
                this.pnlSiteMap.Visible = false;
                this.txtSearch_KeyPress(sender, null);
            }
        }
    }
}
