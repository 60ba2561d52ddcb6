/*
 * Shows the blacklisted employees and visitors in a checkbox list and keeps that list in step with
 * the local user cache, the database and socket messages from other clients. The constructor loads
 * the column layout from a config file, and InitControlText builds the headers from it. InitData
 * and InitializeData then fill the rows, filtered by the logged-on operator's management scope.
 * Socket messages, the info and delete dialogs and the find dialog all add, update or remove
 * single rows through InsertViewItem, ModifyViewItemWithID and dletefm_onDelete. Rows are found by
 * their zero-padded ID text. Each subitem's position depends on which configured columns are
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.file_IO;
using dravalix.datamodel;
using dravalix.controls;
using dravalix.socket;

namespace dravalix.presentation.view.blacklist
{
    public partial class ucBlacklistView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Fallback column layout passed to m_colLst.Set when BlacklistListColumn.dat is empty or
        /// yields fewer than two columns. The same names are the keys that InsertViewItem,
        /// ModifyViewItemWithID and SubItemIndex test with m_colLst.Visible.
        /// </summary>
        private const string m_listColumn = "TDS_NAME/120/true,TDC_UNIQUE_NUMBER/120/true,TDS_CLASS/120/true," +
                                      "TDS_ACCESSGROUP/120/true,TDS_REGDATE/120/true";
        /// <summary>
        /// Current column layout. InitControlText builds headers from it, and every row builder
        /// asks it which subitems to add or update, so it must be set before either runs.
        /// </summary>
        private ColumnInfos m_colLst;

        /// <summary>
        /// Logical column order. MARK is subitem 0 and ID is subitem 1 in every row. From NAME
        /// onward the value is only the position when every earlier optional column is visible, so
        /// those columns go through SubItemIndex.
        /// </summary>
        private enum COL
        {
            MARK,           //체크마크
            ID,
            NAME,
            UNIQUE,
            CLASS,
            ACCESS,
            REGDATE
        }

        /// <summary>
        /// type carries a Users.UserType value (employee or visitor) and uid is the released user's
        /// ID.
        /// </summary>
        public delegate void ChangeBlacklistHandler(int type, Int32 uid);

        /// <summary>
        /// Raised by ReleaseBlacklistWithID just before the released row is removed. It is raised
        /// only when the row's class text matches the localized employee or visitor label.
        /// </summary>
        public event ChangeBlacklistHandler onChangeBlacklist;
        private ContextPopup m_lstMenu;
        private LoadingCircle m_loadingCircle;
        /// <summary>
        /// Menu content wrapped by m_lstMenu. Its clicks are routed to ctmPopup_onClick.
        /// </summary>
        private ucListMenuPopup ctmPopup;

        public ucBlacklistView()
	{
	    // Creates the designer controls first, because the loading circle below is added into
	    // pnlMain.
	    InitializeComponent();

            // COLUMN 정리
            m_colLst = new ColumnInfos();
            // An empty or missing config file, or one giving fewer than two columns, falls back to
            // m_listColumn. The list therefore always has a layout before InitControlText runs.
            FileManager m_file = new FileManager();
            string columns = m_file.ReadToEnd(string.Format("{0}\\config\\BlacklistListColumn.dat",
                                                             Global.StartupPath));
            if (string.IsNullOrEmpty(columns))
                m_colLst.Set(m_listColumn.Split(','));
            else
            {
                m_colLst.Set(columns.Split(','));
                if (m_colLst.Count < 2)
                    m_colLst.Set(m_listColumn.Split(','));
            }
            
            // Loading 표시줄 생성
            m_loadingCircle = new LoadingCircle();
            // Initial placement only. ucBlacklistView_Resize later moves the circle to the list's
            // centre.
            m_loadingCircle.Location = new Point(21, 52);
            m_loadingCircle.Size = new Size(50, 50);
            m_loadingCircle.Active = true;
            m_loadingCircle.InnerCircleRadius = 10;
            m_loadingCircle.OuterCircleRadius = 15;
            m_loadingCircle.SpokeThickness = 3;
            pnlMain.Controls.Add(m_loadingCircle);
            m_loadingCircle.BringToFront();
            
            // Every client socket message reaches Client_onSocketReceive. That handler does its
            // own filtering and pushes its UI changes through SafeInvoke.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);

            ctmPopup = new ucListMenuPopup();
            ctmPopup.onClick += new ucListMenuPopup.ClickEvent(ctmPopup_onClick);
            // The popup is created hidden. InitData and ctmPopup_onClick hide it again after use.
            m_lstMenu = new ContextPopup(ctmPopup);
        }

        /// <summary>
        /// Rebuilds every header from scratch. First come a 25 px tag (check) column and an 80 px
        /// ID column, then one header per visible entry of m_colLst, in m_colLst order, with the
        /// entry's name used as the language key. Call it again after m_colLst changes, as
        /// btnSetColumns_Click does.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_BlackList);
            btnFind.Text = MultiLanguage.GetText(MultiLanUnique.TDS_Find);
            btnSetColumns.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SetColumnText);
            btnRefresh.Text = MultiLanguage.GetText(MultiLanUnique.TDS_Refresh);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.TDS_FILE_SAVE);

            lsvBlacklist.ClearColumns();
            ColumnHeaderEx colHead = new ColumnHeaderEx();
            colHead.ColumnText = MultiLanguage.GetText(MultiLanUnique.TDS_TAG);
            colHead.Width = 25;
            lsvBlacklist.AddColumn(colHead);

            colHead = new ColumnHeaderEx();
            colHead.ColumnText = MultiLanguage.GetText(MultiLanUnique.TDS_ID);
            colHead.Width = 80;
            lsvBlacklist.AddColumn(colHead);

            String name;
            int width;
            foreach (ColumnInfo col in m_colLst.Gets())
            {
                name = col.Name;
                width = col.Size;
                bool visible = col.Visible;

                if (visible)
                {
                    colHead = new ColumnHeaderEx();
                    colHead.ColumnText = MultiLanguage.GetText(name);
                    colHead.Width = width;
                    lsvBlacklist.AddColumn(colHead);
                }
            }

            // Applies the headers added above to the custom list.
            lsvBlacklist.UpdateColumns();

            pophelpCtrl.TitleText = MultiLanguage.GetText(MultiLanUnique.TDS_BlackListHelp);

            // The slide-menu button only appears when the main menu is collapsed. InitData repeats
            // this check after each reload.
            if(SystemConfig.RemoteConfig.General.MenuCollapsed)
                btnShwoSlideMenu.Visible = true;
            else
                btnShwoSlideMenu.Visible = false;
        }

        /// <summary>
        /// Applies the font and then lays the header buttons out from the right edge of pnlTop.
        /// Save sits 60 px from the edge, and each earlier button sits 20 px left of the next. For
        /// example, a width of 1013 and button widths of 35, 35, 59 and 35 put Save at 918, Refresh
        /// at 863, SetColumns at 784 and Find at 729.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            pnlTop.Font = font;
            // Keeps the title's own size but takes the configured font family, and copies only the
            // bold flag from the given font.
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, (font.Bold ? FontStyle.Bold : FontStyle.Regular));
            btnDelete.Font = font;
            btnDownload.Font = font;
            pophelpCtrl.TextFontName = font.Name;
            btnSave.Location = new Point(pnlTop.Width - btnSave.Size.Width - 60, 20);
            btnRefresh.Location = new Point(btnSave.Location.X - btnRefresh.Size.Width - 20, 20);
            btnSetColumns.Location = new Point(btnRefresh.Location.X - btnSetColumns.Size.Width - 20, 20);
            btnFind.Location = new Point(btnSetColumns.Location.X - btnFind.Size.Width - 20, 20);
            // Forces pnlTop_Paint to redraw the separators next to the buttons' new positions.
            pnlTop.Invalidate();
        }

        /// <summary>
        /// Full reload wrapped by the loading indicator. The indicator is shown before
        /// InitializeData and hidden after it, and the delete button is re-enabled at the end.
        /// </summary>
        public void InitData()
        {
            this.SafeInvoke(l => { return m_loadingCircle.Visible = true; });
            InitializeData();
            this.SafeInvoke(l =>
            {
                m_loadingCircle.Visible = false;
                btnDelete.Enabled = true;
                m_lstMenu.Hide();
                if (SystemConfig.RemoteConfig.General.MenuCollapsed)
                    btnShwoSlideMenu.Visible = true;
                else
                    btnShwoSlideMenu.Visible = false;
            });
        }

        public void Destroy()
        {
        }

        #region Socket API 관련 이벤트
        /// <summary>
        /// Handles blacklist changes broadcast by other clients. Only SEND_USER3 packets whose
        /// Param1 is BLACKLIST are acted on, and Param2 chooses add, modify, delete or release.
        /// </summary>
        private void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            if (e.PacketHeader.Command != (byte)SocketManager.CMD.SEND_USER3)
                return;

            PACKET_HEADER pkt = e.PacketHeader;

            // Messages carrying this client's own ID are ignored, because the change they describe
            // was made locally.
            if (pkt.ClientID == SystemConfig.CID)
                return;

            if (pkt.Param1 == (int)JOB.BLACKLIST)
            {
                // The affected user ID is the first four bytes of Param3. The user is fetched from
                // the database and written into the shared cache before the list row is touched.
                var Uid = BitConverter.ToInt32(pkt.Param3, 0);
                var ud = new DBFunction();
                var usr = ud.GetUser(Uid);
                SystemConfig.UserInfo.Update(usr);

                if (pkt.Param2 == (int)JOB.ADD)
                {
                    this.SafeInvoke(l =>
                    {
                        InsertViewItem(usr);
                    });
                }
                else if (pkt.Param2 == (int)JOB.MODIFY)
                {
                    this.SafeInvoke(l =>
                    {
                        ModifyViewItemWithID(usr);
                    });
                }
                else if (pkt.Param2 == (int)JOB.DELETE)
                {
                    this.SafeInvoke(l =>
                    {
                        return DeleteViewItemWithID(usr.ID);
                    });
                }
                else if (pkt.Param2 == (int)JOB.UncheckBlacklistGuest)
                {
                    this.SafeInvoke(l =>
                    {
                        return ReleaseBlacklistWithID(usr.ID);
                    });
                }
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// Clears the list and refills it from the cached users, keeping only users inside the
        /// operator's scope. If the server has the blacklist feature off (value 0), it shows a
        /// notice instead and adds no rows.
        /// </summary>
        private void InitializeData()
        {
            this.SafeInvoke(l =>
            {
                lsvBlacklist.ClearItems();
            });

            if (SystemConfig.ServerConfig.Gerneral.blacklist == 0)
            {
                pophelpCtrl.MessageText = MultiLanguage.GetText(MultiLanUnique.TDS_Alert_BlacklistNotUsed);
                return;
            }

            if (SystemConfig.UserInfo == null)
                return;

            // Scope filter. OFFICE requires a matching office, and OWNER requires a matching
            // office and post. Any other scope adds every user. The check looks up the user's
            // Employee or Visitor record by type, and users of any other type are not filtered.
            List<User> userLst = SystemConfig.UserInfo.GetUsers(1);
            foreach (User usr in userLst)
            {
                if (usr.Type == (int)Users.UserType.Employee)
                {
                    Employee emp = SystemConfig.EmployeeInfo.GetEmployee(usr.ID);
                    if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OFFICE)
                    {
                        // Constant.ALL acts as a wildcard. An operator whose office equals it sees
                        // every office.
                        if (SystemConfig.LogonInfo.cOffice != emp.Office && SystemConfig.LogonInfo.cOffice != Constant.ALL)
                            continue;
                    }
                    else if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OWNER)
                    {
                        if (SystemConfig.LogonInfo.cOffice != emp.Office && SystemConfig.LogonInfo.cOffice != Constant.ALL)
                            continue;
                        if (SystemConfig.LogonInfo.cPost != emp.Post && SystemConfig.LogonInfo.cPost != Constant.ALL)
                            continue;
                    }
                }
                else if (usr.Type == (int)Users.UserType.Visitor)
                {
                    Visitor vsr = SystemConfig.VisitorInfo.GetVisitor(usr.ID);
                    if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OFFICE)
                    {
                        if (SystemConfig.LogonInfo.cOffice != vsr.Office && SystemConfig.LogonInfo.cOffice != Constant.ALL)
                            continue;
                    }
                    else if (SystemConfig.LogonInfo.auth.mgrScope == (int)Operatorauth.MgrScope.OWNER)
                    {
                        // Same office and post test as the employee OWNER branch, written as one
                        // condition.
                        if ((SystemConfig.LogonInfo.cOffice != vsr.Office && SystemConfig.LogonInfo.cOffice != Constant.ALL) ||
                            (SystemConfig.LogonInfo.cPost != vsr.Post && SystemConfig.LogonInfo.cPost != Constant.ALL))
                            continue;
                    }
                }

                InsertViewItem(usr);
            }
            // Sets the status text to the final row count once the loop has finished.
            pophelpCtrl.MessageText = String.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_Alert_20), MultiLanguage.GetText(MultiLanUnique.TDS_COUNT), lsvBlacklist.Items.Count);
        }

        /// <summary>
        /// Adds a row for a user that may not be cached yet. On a cache miss, the user is loaded
        /// from the database and cached. The matching Employee (type 0) or Visitor (type 1) record
        /// is also loaded and cached, so later scope checks can find it.
        /// </summary>
        public void InsertViewItemWithID(Int32 uid)
        {
            User user = SystemConfig.UserInfo.GetUser(uid);
            if (user == null)
            {
                DBFunction dbFun = new DBFunction();
                user = dbFun.GetUser(uid);
                SystemConfig.UserInfo.Add(user);
                if (user.Type == 0)
                {
                    Employee emp = dbFun.GetEmployee(uid);
                    SystemConfig.EmployeeInfo.Add(emp);
                }
                else if (user.Type == 1)
                {
                    Visitor vsr = dbFun.GetVisitor(uid);
                    SystemConfig.VisitorInfo.Add(vsr);
                }
            }

           
            InsertViewItem(user);
        }

        /// <summary>
        /// Adds one row unless a row with the same ID already exists, which makes repeated add
        /// messages harmless. Subitems are appended in a fixed order (ID, name, unique number,
        /// class, access group, registration date), and hidden columns are skipped. This skipping
        /// is why SubItemIndex has to count the visible columns.
        /// </summary>
        private void InsertViewItem(User user)
        {
            String type;
            int idx = -1;
            this.SafeInvoke(l =>
            {
                return idx = GetListItemWithID(user.ID);
            });
            if (idx >= 0)
                return;

            ListViewItem lvi = new ListViewItem();
            // The ID is left-padded with zeros to uidCipher digits: with uidCipher 6, ID 42
            // becomes "000042". GetListItemWithID compares against this same form.
            lvi.SubItems.Add(user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
            if (m_colLst.Visible("TDS_NAME"))
                lvi.SubItems.Add(user.Name);

            if (m_colLst.Visible("TDC_UNIQUE_NUMBER"))
                lvi.SubItems.Add(user.Unique);

            // Type 0 is shown as employee and type 1 as visitor. Any other type gets empty class
            // text, which ReleaseBlacklistWithID later treats as neither.
            if (user.Type == 0)
                type = MultiLanguage.GetText(MultiLanUnique.TDS_Employee);
            else if (user.Type == 1)
                type = MultiLanguage.GetText(MultiLanUnique.TDS_VISITOR);
            else
                type = "";

            if (m_colLst.Visible("TDS_CLASS"))
                lvi.SubItems.Add(type);

            if (m_colLst.Visible("TDS_ACCESSGROUP"))
                lvi.SubItems.Add(Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(user.AccessGroup)));

            // Splits RegDate by position into characters 0–3, 4–5, 6–7, 8–9, 10–11 and 12 onward,
            // joined as "a-b-c d:e:f". This runs even when the column is hidden, so RegDate must
            // hold at least 12 characters or Remove throws.
            type = string.Format("{0}-{1}-{2} {3}:{4}:{5}", user.RegDate.Remove(4), user.RegDate.Remove(6).Remove(0, 4), user.RegDate.Remove(8).Remove(0, 6),
                                                            user.RegDate.Remove(10).Remove(0, 8), user.RegDate.Remove(12).Remove(0, 10), user.RegDate.Remove(0, 12));
            if (m_colLst.Visible("TDS_REGDATE"))
                lvi.SubItems.Add(type);

            this.SafeInvoke(l => { lsvBlacklist.AddItem(lvi); });
            this.SafeInvoke(l =>
            {
                // Refreshes the status count after each single insert.
                return pophelpCtrl.MessageText = String.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_Alert_20), MultiLanguage.GetText(MultiLanUnique.TDS_COUNT), lsvBlacklist.Items.Count);
            });
        }

        /// <summary>
        /// Looks up the user in the cache and delegates to the User overload.
        /// </summary>
        public void ModifyViewItemWithID(Int32 uid)
        {
            User user = SystemConfig.UserInfo.GetUser(uid);
            ModifyViewItemWithID(user);
        }

        /// <summary>
        /// Updates the row for this user in place. If no row exists yet, it inserts one, so a
        /// modify message also works as an add. Only visible columns are written, and each goes to
        /// the subitem position worked out by SubItemIndex.
        /// </summary>
        private void ModifyViewItemWithID(User user)
        {
            String type;

            int nidx = -1;
            this.SafeInvoke(l =>
            {
                return nidx = GetListItemWithID(user.ID);
            });
            if (nidx < 0)
            {
                InsertViewItem(user);
                return;
            }

            if (m_colLst.Visible("TDS_NAME"))
                lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.NAME)].Text = user.Name;
            if (m_colLst.Visible("TDC_UNIQUE_NUMBER"))
                lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.UNIQUE)].Text = user.Unique;
            if (m_colLst.Visible("TDS_CLASS"))
            {
                if (user.Type == 0)
                    lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.CLASS)].Text = MultiLanguage.GetText(MultiLanUnique.TDS_Employee);
                else if (user.Type == 1)
                    lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.CLASS)].Text = MultiLanguage.GetText(MultiLanUnique.TDS_VISITOR);
                else
                    lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.CLASS)].Text = "";
            }
            if (m_colLst.Visible("TDS_ACCESSGROUP"))
                lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.ACCESS)].Text = Common.GetCodeNameString(SystemConfig.AccessInfo.GetCodeName(user.AccessGroup));

            if (m_colLst.Visible("TDS_REGDATE"))
            {
                type = string.Format("{0}-{1}-{2} {3}:{4}:{5}", user.RegDate.Remove(4), user.RegDate.Remove(6).Remove(0, 4), user.RegDate.Remove(8).Remove(0, 6),
                                                                user.RegDate.Remove(10).Remove(0, 8), user.RegDate.Remove(12).Remove(0, 10), user.RegDate.Remove(0, 12));
                lsvBlacklist.Items[nidx].SubItems[SubItemIndex(COL.REGDATE)].Text = type;
            }
            // Leaves the updated row checked.
            lsvBlacklist.Items[nidx].Checked = true;
        }

        /// <summary>
        /// Removes the row as if the delete confirmation had succeeded. It always returns true.
        /// </summary>
        public bool DeleteViewItemWithID(int id)
        {
            dletefm_onDelete(id, true);

            return true;
        }

        #region 해지 액션, 이벤트
        /// <summary>
        /// Takes a user off the blacklist view. The class column text tells which user type to
        /// report to onChangeBlacklist, and then the row is removed. If the class column is hidden,
        /// the type is empty and no event is raised, but the row is still removed. It returns true
        /// even when no row matches.
        /// </summary>
        public bool ReleaseBlacklistWithID(int id)
        {
            bool ret = true;

            int idx = GetListItemWithID(id);
            if (idx >= 0)
            {
                String type = m_colLst.Visible("TDS_CLASS") ? lsvBlacklist.Items[idx].SubItems[SubItemIndex(COL.CLASS)].Text : "";
                if (type == MultiLanguage.GetText(MultiLanUnique.TDS_Employee))
                {
                    if (onChangeBlacklist != null)
                        onChangeBlacklist((int)Users.UserType.Employee, id);
                }
                else if (type == MultiLanguage.GetText(MultiLanUnique.TDS_VISITOR))
                {
                    if (onChangeBlacklist != null)
                        onChangeBlacklist((int)Users.UserType.Visitor, id);
                }

                dletefm_onDelete(id, true);
            }

            return ret;
        }
        #endregion
        #endregion

        #region 방문객 삭제 관련 이벤트
        /// <summary>
        /// Collects the ID text of every checked row and passes it to the delete confirmation
        /// dialog. That dialog reports back through dletefm_onDelete.
        /// </summary>
        private void DeleteCheckedBlacklist()
        {
            CodeNames cdn = new CodeNames();
            for (int i = 0; i < lsvBlacklist.Items.Count; i++)
            {
                if (lsvBlacklist.Items[i].Checked)                    
                    cdn.Add(lsvBlacklist.Items[i].SubItems[(int)(COL.ID)].Text, "");
            }

            DeleteConfirmFm dletefm = new DeleteConfirmFm(MainClassType.Blacklist, cdn);
            dletefm.onDelete += new DeleteConfirmFm.DeleteDelegate(dletefm_onDelete);
            dletefm.ShowDialog(this);
        }

        /// <summary>
        /// Callback for deletions. When isSucces is true, it removes rows whose ID parses to the
        /// given value. Comparing as integers makes the zero padding irrelevant here.
        /// </summary>
        private void dletefm_onDelete(int id, bool isSucces)
        {
            for (int i = 0; i < lsvBlacklist.Items.Count; i++)
            {
                if (Convert.ToInt32(lsvBlacklist.Items[i].SubItems[(int)(COL.ID)].Text) == id)
                {
                    if (isSucces)
                        lsvBlacklist.Items[i].Remove();
                }
            }
            // Removes the user from the fast biometric search even when isSucces is false, and
            // then updates the count text.
            Global.BioAPI_fastSearch.RemoveUser((uint)id);
            pophelpCtrl.MessageText = String.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_Alert_20), MultiLanguage.GetText(MultiLanUnique.TDS_COUNT), lsvBlacklist.Items.Count);
        }

        /// <summary>
        /// Returns the index of the first row whose ID text equals the zero-padded uid, or -1 if
        /// there is none. The padding must match InsertViewItem's, or lookups fail.
        /// </summary>
        private Int32 GetListItemWithID(Int32 uid)
        {
            int count = lsvBlacklist.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (lsvBlacklist.Items[i].SubItems[(int)(COL.ID)].Text == uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the subitem position of a column, counting only the visible columns added
        /// before it in InsertViewItem.
        /// </summary>
        private int SubItemIndex(COL col)
        {
            // Must list the optional columns in the same order as COL from NAME onward and as
            // InsertViewItem appends them.
            string[] names = { "TDS_NAME", "TDC_UNIQUE_NUMBER", "TDS_CLASS", "TDS_ACCESSGROUP", "TDS_REGDATE" };
            int idx = (int)COL.NAME;
            // Counts the visible columns before the requested one. For example, for CLASS with
            // NAME hidden and UNIQUE visible, only UNIQUE counts, giving 2 + 1 = 3.
            for (int i = 0; i < (int)col - (int)COL.NAME; i++)
            {
                if (m_colLst.Visible(names[i]))
                    idx++;
            }
            return idx;
        }
        #endregion

        #region 이벤트 핸들러
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletion requires the operator's Blacklist_del right. Without it, a notice is shown
            // and nothing is removed.
            if (!SystemConfig.LogonInfo.auth.Blacklist_del)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_Alert_30), MultiLanguage.GetText(MultiLanUnique.TDS_DELETE));
                return;
            }
            DeleteCheckedBlacklist();
        }

        private void lsvBlacklist_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lsvBlacklist_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the info dialog for the first selected row. It reads SelectedItems[0]
            // directly, so it relies on the double-click having selected a row.
            Int32 uid = Convert.ToInt32(lsvBlacklist.SelectedItems[0].SubItems[(int)(COL.ID)].Text);

            if (uid < 1) return;

            InfoBlacklistFm fm = new InfoBlacklistFm(uid);
            fm.onUpdate += new InfoBlacklistFm.UpdateDelegate(ibf_onUpdate);
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Of the info dialog's updates, only a blacklist release changes this view, by removing
        /// the row and raising onChangeBlacklist.
        /// </summary>
        private void ibf_onUpdate(JOB type, int id)
        {
            if (type == JOB.UncheckBlacklistGuest)
            {
                ReleaseBlacklistWithID(id);
            }
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }
        #endregion

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Sending to terminals requires both the terminal-management right and the
            // blacklist-change right.
            if (!SystemConfig.LogonInfo.auth.TerminalMgr || !SystemConfig.LogonInfo.auth.Blacklist_change)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_Alert_30), MultiLanguage.GetText(MultiLanUnique.TDS_Download));
                return;
            }

            if (lsvBlacklist.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_Alert_136));
                return;
            }

            SyncTerminalFm fm = new SyncTerminalFm();
            fm.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TERMGROUP);
            // Hands the sync dialog the zero-padded ID text of every checked row, with SEND_USER3
            // as the command to send.
            fm.m_SelectList = lsvBlacklist.CheckedItems.Cast<ListViewItem>().Select(item => item.SubItems[(int)COL.ID].Text).ToList();
            fm.m_SendType = SocketManager.CMD.SEND_USER3;
            fm.ShowDialog(this);
        }

        /// <summary>
        /// The context menu's actions mirror the header buttons. The menu is hidden before any
        /// action runs, because some actions open modal dialogs.
        /// </summary>
        private void ctmPopup_onClick(ClickType type)
        {
            m_lstMenu.Hide();
            if (type == ClickType.Refresh)
            {
                WaitDialog.Show(false);
                WaitDialog.Message(Global.strProcessing);
                InitializeData();
                WaitDialog.Close();
            }
            else if (type == ClickType.SetColumns)
            {
                // Unlike btnSetColumns_Click, the menu's set-columns action only shows this
                // notice.
                MessageBoxEx.Show("This feature is not available in blacklist.");
            }
            else if (type == ClickType.Find)
            {
                FindUserFm dlg = new FindUserFm((int)JOB.FindOptionBlacklist, lsvBlacklist.m_PageRowCount);
                dlg.onClick += new FindUserFm.FindUserDelegate(dlg_onFind);
                dlg.onDoubleClick += new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
                // The handlers are attached only while the modal find dialog is open and are
                // detached once ShowDialog returns.
                dlg.ShowDialog(this);

                // Event 이용후 Release Event
                dlg.onClick -= new FindUserFm.FindUserDelegate(dlg_onFind);
                dlg.onDoubleClick -= new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
            }
            else if (type == ClickType.Save)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "CSV Files (*.csv) |*.csv";
                dialog.FileName = string.Format("BlacklistViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
                DialogResult retValue = dialog.ShowDialog(this);

                if (retValue == DialogResult.Cancel) // 저장 취소 클릭.
                    return;

                if (!dialog.FileName.EndsWith("csv"))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_EXPORT_FILE_INVALIDATE_MSG));
                    return;
                }
                WaitDialog.Show(true);
                WaitDialog.Message(Global.strProcessing);
                lsvBlacklist.SaveTextFile(dialog.FileName, 1, true);
                WaitDialog.Close();
            }
        }

        #region 찾기 관련 이벤트
        /// <summary>
        /// Scrolls to and selects the row of the user picked in the find dialog. IDs with no row
        /// are ignored, and the page value is not used.
        /// </summary>
        private void dlg_onFind(int id, int page)
        {
            int idx = GetListItemWithID(id);
            if (idx > -1)
            {
                lsvBlacklist.SelectedItems.Clear();
                lsvBlacklist.Items[idx].EnsureVisible();
                lsvBlacklist.Items[idx].Selected = true;
                lsvBlacklist.Items[idx].Focused = true;
            }
        }

        /// <summary>
        /// Opens the info dialog only for users that already have a row in this list.
        /// </summary>
        private void dlg_onDoubleClick(int uid, int page)
        {
            if (GetListItemWithID(uid) < 0)
                return;

            if (uid < 0)
                return;

            InfoBlacklistFm fm = new InfoBlacklistFm(uid);
            fm.onUpdate += new InfoBlacklistFm.UpdateDelegate(ibf_onUpdate);
            fm.ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// Keeps pnlMain filling the area below pnlTop. It then moves the loading circle so its
        /// top-left corner sits at the list's centre.
        /// </summary>
        private void ucBlacklistView_Resize(object sender, EventArgs e)
        {
            pnlMain.Location = new Point(0, pnlTop.Height);
            pnlMain.Size = new Size(this.Width, this.Size.Height - pnlTop.Height);

            if (m_loadingCircle != null)
                m_loadingCircle.Location = new Point(lsvBlacklist.Width / 2, lsvBlacklist.Height / 2);
        }

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            Brush sp = new SolidBrush(Color.FromArgb(87, 78, 71));
            Brush sp2 = new SolidBrush(Color.FromArgb(160, 152, 141));

            e.Graphics.FillRectangle(sp, new Rectangle(btnFind.Location.X + btnFind.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(sp2, new Rectangle(btnFind.Location.X + btnFind.Size.Width + 11, 22, 1, 12));
            e.Graphics.FillRectangle(sp, new Rectangle(btnSetColumns.Location.X + btnSetColumns.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(sp2, new Rectangle(btnSetColumns.Location.X + btnSetColumns.Size.Width + 11, 22, 1, 12));
            e.Graphics.FillRectangle(sp, new Rectangle(btnRefresh.Location.X + btnRefresh.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(sp2, new Rectangle(btnRefresh.Location.X + btnRefresh.Size.Width + 11, 22, 1, 12));
            e.Graphics.FillRectangle(sp, new Rectangle(btnSave.Location.X + btnSave.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(sp2, new Rectangle(btnSave.Location.X + btnSave.Size.Width + 11, 22, 1, 12));

            // Alpha 50 makes this a faint overlay across the left 200 px of the header, behind the
            // home button and title.
            Brush bg = new SolidBrush(Color.FromArgb(50, 153, 153, 154));
            e.Graphics.FillRectangle(bg, new Rectangle(0, 0, 200, pnlTop.Height));
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Same find flow as the context menu's Find action. The handlers are attached only
            // while the dialog is open.
            FindUserFm dlg = new FindUserFm((int)JOB.FindOptionBlacklist, lsvBlacklist.m_PageRowCount);
            dlg.onClick += new FindUserFm.FindUserDelegate(dlg_onFind);
            dlg.onDoubleClick += new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
            dlg.ShowDialog(this);

            // Event 이용후 Release Event
            dlg.onClick -= new FindUserFm.FindUserDelegate(dlg_onFind);
            dlg.onDoubleClick -= new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
        }

        private void btnSetColumns_Click(object sender, EventArgs e)
        {
            // On OK, the layout is re-read from the config file and the headers and rows are
            // rebuilt. If the file is empty, the current layout is kept rather than the defaults.
            SetListColumnFm dlg = new SetListColumnFm(ColumnType.Blacklist);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                FileManager m_file = new FileManager();
                string columns = m_file.ReadToEnd(string.Format("{0}\\config\\BlacklistListColumn.dat",
                                                                 Global.StartupPath));
                if (!string.IsNullOrEmpty(columns))
                {
                    m_colLst.Set(columns.Split(','));
                }
                InitControlText();
                InitData();
            }
        }

        /// <summary>
        /// Reloads rows only, and the headers are left as they are. WaitDialog shows progress
        /// during the load and is closed afterwards.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            WaitDialog.Show(false);
            WaitDialog.Message(Global.strProcessing);
            InitializeData();
            WaitDialog.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV Files (*.csv) |*.csv";
            dialog.FileName = string.Format("BlacklistViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            DialogResult retValue = dialog.ShowDialog(this);

            if (retValue == DialogResult.Cancel) // 저장 취소 클릭.
                return;

            // Rejects any chosen name that does not end in "csv" before the list is written.
            if (!dialog.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_EXPORT_FILE_INVALIDATE_MSG));
                return;
            }
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);

            lsvBlacklist.SaveTextFile(dialog.FileName, 1, true);
            WaitDialog.Close();
        }
    }
}
