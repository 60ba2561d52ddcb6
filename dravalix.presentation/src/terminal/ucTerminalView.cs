/*
 * Shows the terminal list: headers come from a saved column layout, rows come from
 * SystemConfig.TerminalInfo filtered by the logon's management scope, and rows are then kept
 * current from edit dialogs and from socket notices (firmware version replies and logons).
 * m_colLst is the state all of this shares: a row gets a cell only for each visible optional
 * column, appended in the fixed order of m_listColumn, so any code that writes a cell must count
 * the visible columns before it, either with GetCellIndex or with a running index. A row can be
 * found in two ways: by its unpadded ID, stored as the item Name and used by the find dialog, or
 * by its zero-padded ID in subitem 1. RefreshData reloads the cache and must be followed by
 * InitData to rebuild the rows. After the column layout changes, InitControlText must run before
 * InitData so that headers and cells line up. Most commands check a permission flag of the
 * logged-on user before they open their dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using dravalix.presentation.Properties;

using dravalix.common;
using dravalix.common.file_IO;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;


namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Raised after a dialog adds or modifies a terminal, with its ID and current name, and
        /// with JOB.DELETE and an empty name when a row is removed.
        /// </summary>
        public event UpdateTerminalHandler onUpdateTerminal;
        public delegate void UpdateTerminalHandler(JOB job, int tid, string name);

        /// <summary>
        /// Default layout, each entry "column/width/visible". It is used when no saved layout
        /// exists, and its order also fixes where each optional cell sits in a row.
        /// </summary>
        const string m_listColumn = "TDS_NAME/120/true,TDS_BRANCH/100/true,TDC_INSTALL_TYPE/100/true,TDS_FUNCTION/80/true,TDS_ZONE_ENTER/80/true,TDS_ZONE_EXIT/120/true,TDC_REMOTE_CONTROL/120/true,TDS_LOCATION/120/true,TDS_IPADDRESS/155/true,TDS_MACADDR/120/true,TDS_VERSION/155/true,TDS_TIMEZONE/120/true,TDC_TYPE/120/true";
        /// <summary>
        /// ID = 1 matches the ID cell, which is always subitem 1 because it is added before any
        /// optional cell. The later values equal the cell positions only when all 13 optional
        /// columns are visible.
        /// </summary>
        private enum TNL
        {
            ID = 1, NAME, OFFICE, INSTALL, FUNCTION, AREAIN, AREAOUT, REMOTE, PLACE,
            IPADDR, MACADDR, VERSION, TIMEZONE, TYPE
        }
        LogManager log = new LogManager();
        /// <summary>
        /// Visibility and width for each optional column, loaded from TerminalListColumn.dat or
        /// from m_listColumn.
        /// </summary>
        private ColumnInfos m_colLst;
        /// <summary>
        /// Context menu host that shows ctmPopup; ctmPopup_onClick hides it before it acts.
        /// </summary>
        private ContextPopup m_lstMenu;
        private ucListMenuPopup ctmPopup;


        /// <summary>
        /// Loads the column layout, subscribes to socket traffic and builds the context menu.
        /// Headers and rows are filled later by InitControlText and InitData.
        /// </summary>
        public ucTerminalView()
        {
            InitializeComponent();

            m_colLst = new ColumnInfos();
            FileManager file = new FileManager();
            // An empty or missing read falls back to the built-in layout below.
            string Columnlst = file.ReadToEnd(string.Format("{0}\\config\\TerminalListColumn.dat", Global.StartupPath));
            if (string.IsNullOrEmpty(Columnlst))
                m_colLst.Set(m_listColumn.Split(','));
            else
            {
                m_colLst.Set(Columnlst.Split(','));
                // A saved layout with fewer than two entries is treated as unusable and the
                // default is used instead.
                if (m_colLst.Count < 2)
                    m_colLst.Set(m_listColumn.Split(','));
            }
            // The handler reaches the list only through SafeCallMethod.SafeInvoke.
            SocketManager.Client.onSocketReceive += new EventHandler<SocketReceivedInfoEvent>(Client_onSocketReceive);

            ctmPopup = new ucListMenuPopup();
            ctmPopup.onClick += ctmPopup_onClick;
            m_lstMenu = new ContextPopup(ctmPopup);
        }
        /// <summary>
        /// Sets localized captions and rebuilds every header. There are two fixed columns first,
        /// then one per visible entry of m_colLst. Hidden entries add no header, just as
        /// AddTerminalToList adds no cell for them.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalManagementTitle);
            btnFind.Text = MultiLanguage.GetText(MultiLanUnique.dravalix_DBFind);
            btnSetColumns.Text = MultiLanguage.GetText(MultiLanUnique.dravalix_SetColumns);
            btnRefresh.Text = MultiLanguage.GetText(MultiLanUnique.dravalix_Refresh);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.dravalix_Conf_Save);

            int nRemove = 0;
            lsvTerminal.ClearColumns();
            // This column sits over subitem 0: the empty item text that carries the row checkbox.
            var column1 = new ColumnHeaderEx()
            {
                ColumnText = MultiLanguage.GetText(MultiLanUnique.dravalix_DBauthNum),
                Width = 25
            };
            lsvTerminal.AddColumn(column1);
            ColumnHeaderEx column2 = new ColumnHeaderEx()
            {
                ColumnText = MultiLanguage.GetText(MultiLanUnique.dravalix_DBauthID),
                Width = 80
            };
            lsvTerminal.AddColumn(column2);

            foreach (ColumnInfo col in m_colLst.Gets())
            {
                string name = col.Name;
                Int32 size = col.Size;
                bool visible = col.Visible;
                if (visible)
                {
                    ColumnHeaderEx columnHeader = new ColumnHeaderEx()
                    {
                        ColumnText = MultiLanguage.GetText(name),
                        Width = size
                    };
                    lsvTerminal.AddColumn(columnHeader);
                }
                else
                {
                    nRemove++;
                }
            }
            // Applies the header set built above to the list control.
            lsvTerminal.UpdateColumns();
        }

        /// <summary>
        /// Applies the font and then lays out the four toolbar buttons from right to left, 20 px
        /// apart. With pnlTop 1013 wide and button widths 35, 35, 59 and 35, the X positions are
        /// Save 918, Refresh 863, SetColumns 784 and Find 729.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            pnlTop.Font = font;
            // Only the style comes from the new font; the family comes from the configured font
            // name, and the title keeps its own size.
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            btnAdd.Font = font;
            btnDelete.Font = font;
            btnFirmware.Font = font;
            btnSetOption.Font = font;
            btnSetAdmin.Font = font;
            btnSendUserFileToTerminal.Font = font;
            this.ctmPopup.Font = font;
            this.pophelpCtrl.TextFontName = font.Name;

            btnSave.Location = new Point(pnlTop.Width - btnSave.Size.Width - 60, 20);
            btnRefresh.Location = new Point(btnSave.Location.X - btnRefresh.Size.Width - 20, 20);
            btnSetColumns.Location = new Point(btnRefresh.Location.X - btnSetColumns.Size.Width - 20, 20);
            btnFind.Location = new Point(btnSetColumns.Location.X - btnFind.Size.Width - 20, 20);
            // pnlTop_Paint places its separators from the button positions, so the panel is
            // repainted after they move.
            pnlTop.Invalidate();
        }
        /// <summary>
        /// Rebuilds every row and SystemConfig.m_mapTerminalDVRInfo from the cached terminals,
        /// running through SafeCallMethod.SafeInvoke.
        /// </summary>
        public void InitData()
        {
            SafeCallMethod.SafeInvoke<ucTerminalView>(this, (l) =>
            {
                // Without terminal-management rights nothing is cleared or loaded, and the current
                // rows remain.
                if (!SystemConfig.LogonInfo.auth.TerminalMgr)
                    return;
                lsvTerminal.ClearItems();
                if (SystemConfig.m_mapTerminalDVRInfo == null)
                    SystemConfig.m_mapTerminalDVRInfo = new Dictionary<int, Terminal_DvrInfo>();
                SystemConfig.m_mapTerminalDVRInfo.Clear();

                lsvTerminal.BeginUpdate();
                var terminalData = SystemConfig.TerminalInfo.GetTerminals();
                // Runs backwards because AddTerminalToList inserts at index 0, so the rows keep
                // the cache order until the sort below is applied.
                for (int i = terminalData.Count - 1; i >= 0; i--)
                {
                    var t = terminalData[i];
                    // Scope 1 keeps only terminals of the user's office or of the "****" office.
                    // Scope 0 keeps none. Any other value keeps all terminals.
                    if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                    {
                        if ((SystemConfig.LogonInfo.cOffice != t.Office) && (t.Office != "****"))
                            continue;
                    }
                    else if (SystemConfig.LogonInfo.auth.mgrScope == 0)
                        continue;

                    AddTerminalToList(t);

                    Terminal_DvrInfo dvrInfo = new Terminal_DvrInfo();
                    dvrInfo.dvrID = t.DVRID;
                    dvrInfo.chnl[0] = t.DVRChannel1;
                    dvrInfo.chnl[1] = t.DVRChannel2;
                    // Dictionary.Add accepts each key once, so each terminal ID may occur only
                    // once in the cached data.
                    SystemConfig.m_mapTerminalDVRInfo.Add(t.ID, dvrInfo);
                }
                lsvTerminal.EndUpdate();
                // Sorts by the padded ID cell. Padding keeps the text order the same as the
                // numeric order, for example "0009" before "0010".
                lsvTerminal.SortColumn((Int32)TNL.ID, true);
                this.pophelpCtrl.TitleText = MultiLanguage.GetText(MultiLanUnique.dravalix_DVRHelpTitle);
                // The help popup shows the help text and the current row count. Every add and
                // delete path below rewrites this message.
                this.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.dravalix_DBF1HelpText), MultiLanguage.GetText(MultiLanUnique.dravalix_DBCurTotalCount), lsvTerminal.Items.Count);
                this.m_lstMenu.Hide();

                // The slide-menu button is shown only while the main menu is collapsed.
                if (SystemConfig.RemoteConfig.General.MenuCollapsed)
                    this.btnShwoSlideMenu.Visible = true;
                else this.btnShwoSlideMenu.Visible = false;
            });
        }
        public void Destroy()
        {
        }
        /// <summary>
        /// For REQUEST_FWVERSION it writes the reported version into the row and the cache. For
        /// NOTIFY_LOGON it redraws that terminal's row from the cache.
        /// </summary>
        void Client_onSocketReceive(object sender, SocketReceivedInfoEvent e)
        {
            PACKET_HEADER ph = e.PacketHeader;
            if (e.PacketHeader.Command == (byte)SocketManager.CMD.REQUEST_FWVERSION)
            {
                int nItem = -1;
                // The row lookup reads the list, so it also goes through SafeInvoke, and its
                // result is written into nItem.
                SafeCallMethod.SafeInvoke(this, (l) => nItem = GetListItemWithID(ph.TerminalID));
                if (nItem >= 0)
                {
                    // The version text is decoded from the first ExtraDataLen bytes of the extra
                    // data.
                    string strVer = Common.GetString(e.ExtraData, 0, ph.ExtraDataLen);
                    // The version cell's position depends on which columns before it are visible.
                    if (m_colLst.Visible("TDS_VERSION"))
                        SafeCallMethod.SafeInvoke(this, (l) => lsvTerminal.Items[nItem].SubItems[GetCellIndex("TDS_VERSION")].Text = strVer);

                    // The cache is updated only when the terminal has a row in the list.
                    Terminal t = SystemConfig.TerminalInfo.GetTerminal(ph.TerminalID);
                    t.Version = strVer;
                    SystemConfig.TerminalInfo.Update(t);
                }
            }
            else if (e.PacketHeader.Command == (byte)SocketManager.CMD.NOTIFY_LOGON)
            {
                // ModifyTerminalToList returns at once if the cache has no such terminal.
                Terminal t = SystemConfig.TerminalInfo.GetTerminal(e.PacketHeader.TerminalID);
                SafeCallMethod.SafeInvoke(this, (l) => this.ModifyTerminalToList(t));
            }
        }
        /// <summary>
        /// Replaces the cached terminals with a fresh database read. It does not touch the list;
        /// callers then run InitData.
        /// </summary>
        private void RefreshData()
        {
            SystemConfig.TerminalInfo.Clear();
            DBFunction dbf = new DBFunction();
            SystemConfig.TerminalInfo = dbf.GetTerminals();
        }
        /// <summary>
        /// Re-pads every ID cell to the current tidCipher. Each cell is parsed first, so both
        /// growing and shrinking work: "7" becomes "0007" at width 4, and "0007" becomes "07" at
        /// width 2. PadLeft never truncates, so longer IDs stay unchanged.
        /// </summary>
        public void UpdateIDLen()
        {
            int nocl = lsvTerminal.Items.Count;
            for (int i = 0; i < nocl; i++)
            {
                Int32 nid = Convert.ToInt32(lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text);
                lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text = nid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
            }
        }
        /// <summary>
        /// Builds one row from a Terminal and inserts it at the top. An ID already in the list is
        /// ignored. Cells are appended only for visible columns, in m_listColumn order, which is
        /// the same layout GetCellIndex and ModifyTerminalToList assume.
        /// </summary>
        public void AddTerminalToList(Terminal t)
        {
            if (GetListItemWithID(t.ID) >= 0)
                return;

            string strValue = null;
            ListViewItem ltvItem = new ListViewItem();
            // The unpadded ID is the item key that IndexOfKey uses in dlg_onFind and
            // dlg_onDoubleClick.
            ltvItem.Name = t.ID.ToString();
            // The padded ID in subitem 1 is what the lookups by TNL.ID compare against.
            ltvItem.SubItems.Add(t.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
            if (m_colLst.Visible("TDS_NAME"))
                ltvItem.SubItems.Add(t.Name);

            if (m_colLst.Visible("TDS_BRANCH"))
                ltvItem.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, t.Office));
            if (m_colLst.Visible("TDC_INSTALL_TYPE"))
            {
                if (t.InstallType == 0)
                    ltvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.dravalix_HALLINSTALL));
                else ltvItem.SubItems.Add(MultiLanguage.GetText(MultiLanUnique.dravalix_RBATHINSTALL));
            }
            // Joins the enabled functions with commas. FnWork = 1 with FnSchool = 1 gives
            // "<function 1>,<function 3>". With no flag set the cell is empty.
            strValue = "";
            if (m_colLst.Visible("TDS_FUNCTION"))
            {
                if (t.FnWork == 1)
                    strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction1);
                if (t.FnMeal == 1)
                {
                    if (strValue.Length > 0) strValue += "," + MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction2);
                    else strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction2);
                }
                if (t.FnSchool == 1)
                {
                    if (strValue.Length > 0) strValue += "," + MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction3);
                    else strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction3);
                }
                ltvItem.SubItems.Add(strValue);
            }

            if (m_colLst.Visible("TDS_ZONE_ENTER"))
                ltvItem.SubItems.Add(t.AreaIn);
            if (m_colLst.Visible("TDS_ZONE_EXIT"))
                ltvItem.SubItems.Add(t.AreaOut);

            if (m_colLst.Visible("TDC_REMOTE_CONTROL"))
            {
                strValue = t.RemoteCtrl.ToString();
                ltvItem.SubItems.Add(strValue);
            }

            if (m_colLst.Visible("TDS_LOCATION"))
                ltvItem.SubItems.Add(t.Place);
            if (m_colLst.Visible("TDS_IPADDRESS"))
                ltvItem.SubItems.Add(t.IPAddr);
            if (m_colLst.Visible("TDS_MACADDR"))
                ltvItem.SubItems.Add(t.MacAddr);
            if (m_colLst.Visible("TDS_VERSION"))
                ltvItem.SubItems.Add(t.Version);

            // An empty key, or one FindSystemTimeZoneById rejects, falls back to the local zone's
            // display name.
            TimeZoneInfo curTZ;
            if (m_colLst.Visible("TDS_TIMEZONE"))
            {
                try
                {
                    if (string.IsNullOrEmpty(t.tzKeyName))
                        curTZ = TimeZoneInfo.Local;
                    else
                        curTZ = TimeZoneInfo.FindSystemTimeZoneById(t.tzKeyName);
                }
                catch { curTZ = TimeZoneInfo.Local; }
                ltvItem.SubItems.Add(curTZ.DisplayName);
            }

            if (m_colLst.Visible("TDC_TYPE"))
            {
                if (t.Type == (int)TerminalType.NORMAL)
                    strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_terminal);
                else if (t.Type == (int)TerminalType.MCP040)
                    strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_terminal_category_unimcp200);
                else if (t.Type == (int)TerminalType.DUMMY)
                    strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_terminal_category_facetouch);
                ltvItem.SubItems.Add(strValue);
            }
            // Inserted at index 0, so a terminal added through a dialog appears at the top until
            // the next sort.
            lsvTerminal.InsertItem(0, ltvItem);
            this.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.dravalix_DBF1HelpText), MultiLanguage.GetText(MultiLanUnique.dravalix_DBCurTotalCount), lsvTerminal.Items.Count);
        }
        /// <summary>
        /// Handles the context-menu commands. Each branch repeats the matching toolbar handler
        /// below.
        /// </summary>
        private void ctmPopup_onClick(ClickType type)
        {
            m_lstMenu.Hide();

            if (type == ClickType.Refresh)
            {   // 새로고침 
                RefreshData();
                InitData();
            }
            else if (type == ClickType.SetColumns)
            {   // 컬럼설정 
                // After the dialog returns OK, the layout is read again from the file that the
                // dialog writes. An empty file leaves m_colLst as it was.
                SetListColumnFm slst = new SetListColumnFm(ColumnType.Terminal);
                if (slst.ShowDialog(this) == DialogResult.OK)
                {
                    FileManager file = new FileManager();
                    string Columnlst = file.ReadToEnd(string.Format("{0}\\config\\TerminalListColumn.dat", Global.StartupPath));
                    if (!string.IsNullOrEmpty(Columnlst))
                    {
                        m_colLst.Set(Columnlst.Split(','));
                    }
                    // Headers first, then rows, so the cells match the new layout.
                    InitControlText();
                    InitData();
                }
            }
            else if (type == ClickType.FindTerminal)
            {   // 찾기 
                FindTerminalFm dlg = new FindTerminalFm();
                dlg.onFind += new FindTerminalFm.FindUserDelegate(dlg_onFind);
                dlg.onDoubleClick += new FindTerminalFm.FindUserDelegate(dlg_onDoubleClick);
                dlg.ShowDialog(this);
                // The handlers are attached only while the modal dialog is open.
                dlg.onFind -= dlg_onFind;
                dlg.onDoubleClick -= dlg_onDoubleClick;
            }
            else if (type == ClickType.Save)
            {   // 파일로 저장 
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Filter = "CSV Files (*.csv) |*.csv";
                saveFile.FileName = string.Format("TerminalViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
                if (saveFile.ShowDialog(this) == DialogResult.Cancel) return;
                // A name that does not end in "csv" is refused with a message and nothing is
                // written.
                if (!saveFile.FileName.EndsWith("csv"))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_AuthSaveMessage));
                    return;
                }

                WaitDialog.Show(true);
                WaitDialog.Message(Global.strProcessing);
                lsvTerminal.SaveTextFile(saveFile.FileName, 1, true);
                WaitDialog.Close();
            }
        }

        /// <summary>
        /// Same steps as btnRefresh_Click: reload the cache, then rebuild the rows.
        /// </summary>
        private void mnuRefresh_Click(object sender, EventArgs e)
        {   // 새로고침 
            RefreshData();
            InitData();
        }
        /// <summary>
        /// Same steps as btnSetColumns_Click.
        /// </summary>
        private void mnuSetColumn_Click(object sender, EventArgs e)
        {   // 컬럼설정 
            SetListColumnFm slst = new SetListColumnFm(ColumnType.Terminal);
            if (slst.ShowDialog(this) == DialogResult.OK)
            {
                FileManager file = new FileManager();
                string Columnlst = file.ReadToEnd(string.Format("{0}\\config\\TerminalListColumn.dat", Global.StartupPath));
                if (!string.IsNullOrEmpty(Columnlst))
                {
                    m_colLst.Set(Columnlst.Split(','));
                }
                InitControlText();
                InitData();
            }
        }
        private void mnuPreview_Click(object sender, EventArgs e)
        {
            lsvTerminal.Preview("Terminal List");
        }
        private void mnuPageSetup_Click(object sender, EventArgs e)
        {
            lsvTerminal.PageSetup();
        }
        private void mnuPrint_Click(object sender, EventArgs e)
        {
            lsvTerminal.Print("Terminal LIst");
        }



        /// <summary>
        /// Opens the terminal form in add mode when the user may add terminals. A saved terminal
        /// comes back through itf_onUpdate.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_add)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DBB1Text));
                return;
            }
            InfoTerminalFm_Basic frm = new InfoTerminalFm_Basic(JOB.ADD);
            frm.onUpdate += new InfoTerminalFm_Basic.UpdateDelegate(itf_onUpdate);
            frm.ShowDialog(this);
        }
        private void lsvTerminal_MouseClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Opens the selected terminal in modify mode, using the first selected row's ID cell. With
        /// no selection, or an ID below 1, nothing happens.
        /// </summary>
        private void lsvTerminal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_mod)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DravalixFMTitle2));
                return;
            }
            if (lsvTerminal.SelectedItems.Count < 1) return;
            Int32 nId = Convert.ToInt32(lsvTerminal.SelectedItems[0].SubItems[(Int32)TNL.ID].Text);
            if (nId < 1) return;

            InfoTerminalFm_Basic frm = new InfoTerminalFm_Basic(JOB.MODIFY);
            frm.onUpdate += new InfoTerminalFm_Basic.UpdateDelegate(itf_onUpdate);
            frm.TID = nId;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Called by the terminal form after a save. It reads the terminal from the cache, so when
        /// the ID is not cached no event is raised and the list is left as it is.
        /// </summary>
        private void itf_onUpdate(JOB type, int tid)
        {
            var t = SystemConfig.TerminalInfo.GetTerminal(tid);
            if (t == null) return;
            // Subscribers hear of the change before the list is updated.
            onUpdateTerminal.Invoke(type, tid, t.Name);

            // An add inserts a new row; a modify rewrites the existing row in place.
            if (type == JOB.ADD)
            {
                AddTerminalToList(t);
            }
            else if (type == JOB.MODIFY)
            {
                SafeCallMethod.SafeInvoke(this, (l) => ModifyTerminalToList(t));
            }
        }
        /// <summary>
        /// Rewrites every optional cell of the row whose padded ID matches. It walks a running
        /// index from 2 upward, taking one step for each visible column, in the same order
        /// AddTerminalToList appended them.
        /// </summary>
        public void ModifyTerminalToList(Terminal t)
        {
            if (t == null) return;
            int nocl = lsvTerminal.Items.Count;
            int index;
            for (int i = 0; i < nocl; i++)
            {
                index = 1;
                // The post-increment compares subitem 1 and leaves index at 2, the first optional
                // cell.
                if (lsvTerminal.Items[i].SubItems[index++].Text == t.ID.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'))
                {
                    if (m_colLst.Visible("TDS_NAME"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.Name;
                    if (m_colLst.Visible("TDS_BRANCH"))
                        lsvTerminal.Items[i].SubItems[index++].Text = Common.GetCodeNameString(SystemConfig.BranchInfo, t.Office);
                    if (m_colLst.Visible("TDC_INSTALL_TYPE"))
                    {
                        if (t.InstallType == 0)
                            lsvTerminal.Items[i].SubItems[index++].Text = MultiLanguage.GetText(MultiLanUnique.dravalix_HALLINSTALL);
                        else lsvTerminal.Items[i].SubItems[index++].Text = MultiLanguage.GetText(MultiLanUnique.dravalix_RBATHINSTALL);
                    }
                    string strValue = "";
                    if (m_colLst.Visible("TDS_FUNCTION"))
                    {
                        if (t.FnWork == 1)
                            strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction1);
                        if (t.FnMeal == 1)
                        {
                            if (strValue.Length > 0) strValue += "," + MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction2);
                            else strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction2);
                        }
                        if (t.FnSchool == 1)
                        {
                            if (strValue.Length > 0) strValue += "," + MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction3);
                            else strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_TerminalDetailFunction3);
                        }
                        lsvTerminal.Items[i].SubItems[index++].Text = strValue;
                    }
                    if (m_colLst.Visible("TDS_ZONE_ENTER"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.AreaIn;
                    if (m_colLst.Visible("TDS_ZONE_EXIT"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.AreaOut;

                    if (m_colLst.Visible("TDC_REMOTE_CONTROL"))
                    {
                        strValue = t.RemoteCtrl.ToString();
                        lsvTerminal.Items[i].SubItems[index++].Text = strValue;
                    }

                    if (m_colLst.Visible("TDS_LOCATION"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.Place;
                    if (m_colLst.Visible("TDS_IPADDRESS"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.IPAddr;
                    if (m_colLst.Visible("TDS_MACADDR"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.MacAddr;
                    if (m_colLst.Visible("TDS_VERSION"))
                        lsvTerminal.Items[i].SubItems[index++].Text = t.Version;
                    if (m_colLst.Visible("TDS_TIMEZONE"))
                    {
                        // An empty key is replaced in the Terminal object itself with the local
                        // zone's Id before the lookup.
                        if (string.IsNullOrEmpty(t.tzKeyName))
                        {
                            TimeZoneInfo curTZ = TimeZoneInfo.Local;
                            t.tzKeyName = curTZ.Id;
                        }
                        // As in AddTerminalToList, a key FindSystemTimeZoneById rejects shows the
                        // local zone's display name instead.
                        TimeZoneInfo tz;
                        try { tz = TimeZoneInfo.FindSystemTimeZoneById(t.tzKeyName); }
                        catch { tz = TimeZoneInfo.Local; }
                        lsvTerminal.Items[i].SubItems[index++].Text = tz.DisplayName;
                    }
                    if (m_colLst.Visible("TDC_TYPE"))
                    {
                        if (t.Type == (int)TerminalType.NORMAL)
                            strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_terminal);
                        else if (t.Type == (int)TerminalType.MCP040)
                            strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_terminal_category_unimcp200);
                        else if (t.Type == (int)TerminalType.DUMMY)
                            strValue = MultiLanguage.GetText(MultiLanUnique.dravalix_terminal_category_facetouch);
                        lsvTerminal.Items[i].SubItems[index++].Text = strValue;
                    }
                    // Only the first row with a matching ID is updated.
                    break;
                }
            }
        }

        /// <summary>
        /// Applies a change to an office code to the branch cells. Only the branch column is
        /// handled. Its index is 2 when the name column is hidden and 3 when it is shown. Every row
        /// whose branch code matches is rewritten, not only the first.
        /// </summary>
        public void ModifyViewItemWithCode(JOB job, MultiLanUnique col, string code, string name)
        {
            int nocl = lsvTerminal.Items.Count;
            int index;
            for (int i = 0; i < nocl; i++)
            {
                // Reset for each row; the index is only counted here, never compared.
                index = 1;
                if (m_colLst.Visible("TDS_NAME"))
                    index++;
                if (m_colLst.Visible("TDS_BRANCH"))
                {
                    index++;
                    if (col == MultiLanUnique.dravalix_DBauthOffice)
                    {
                        // The code is read back from the displayed "code : name" text of the cell.
                        if (code == Common.GetCode(lsvTerminal.Items[i].SubItems[index].Text))
                        {
                            if (job == JOB.ADD || job == JOB.MODIFY)
                                lsvTerminal.Items[i].SubItems[index].Text = string.Format("{0} : {1}", code, name);
                            else if (job == JOB.DELETE)
                                lsvTerminal.Items[i].SubItems[index].Text = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.dravalix_All));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Partial update of one row. Only arguments that are not empty, and only visible columns,
        /// are written. Each cell position comes from GetCellIndex.
        /// </summary>
        public void ModifyTerminalToList(int tId, string tName, string strIP, string ver, string macAddr)
        {
            int nocl = lsvTerminal.Items.Count;
            for (int i = 0; i < nocl; i++)
            {
                if (lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text == tId.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'))
                {
                    Int32 index;
                    if (m_colLst.Visible("TDS_NAME") && !string.IsNullOrEmpty(tName))
                    {
                        index = GetCellIndex("TDS_NAME");
                        lsvTerminal.Items[i].SubItems[index].Text = tName;
                    }
                    if (m_colLst.Visible("TDS_IPADDRESS") && !string.IsNullOrEmpty(strIP))
                    {
                        index = GetCellIndex("TDS_IPADDRESS");
                        // The cell index skips subitem 0, the ID cell and every visible cell
                        // added before this one.
                        lsvTerminal.Items[i].SubItems[index].Text = strIP;
                    }
                    if (m_colLst.Visible("TDS_MACADDR") && !string.IsNullOrEmpty(macAddr))
                    {
                        index = GetCellIndex("TDS_MACADDR");
                        lsvTerminal.Items[i].SubItems[index].Text = macAddr;
                    }
                    if (m_colLst.Visible("TDS_VERSION") && !string.IsNullOrEmpty(ver))
                    {
                        index = GetCellIndex("TDS_VERSION");
                        lsvTerminal.Items[i].SubItems[index].Text = ver;
                    }
                    // Stops after the first row with a matching ID.
                    return;
                }
            }
        }
        /// <summary>
        /// Removes the first row with the padded ID, raises onUpdateTerminal and refreshes the
        /// count. It returns false when no row matches.
        /// </summary>
        public bool DeleteTerminalToList(int tid)
        {
            int nocl = lsvTerminal.Items.Count;
            for (int i = 0; i < nocl; i++)
            {
                if (lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text == tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'))
                {
                    lsvTerminal.Items.RemoveAt(i);
                    onUpdateTerminal.Invoke(JOB.DELETE, tid, "");
                    this.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.dravalix_DBF1HelpText), MultiLanguage.GetText(MultiLanUnique.dravalix_DBCurTotalCount), lsvTerminal.Items.Count);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Collects the padded IDs of all checked rows, not the selected ones, and passes them to
        /// the delete confirmation dialog. Each result comes back through dletefm_onDelete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_del)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DBB2Text));
                return;
            }

            CodeNames codename = new CodeNames();
            Int32 noc = lsvTerminal.Items.Count;
            for (int i = 0; i < noc; i++)
            {
                if (lsvTerminal.Items[i].Checked)
                    codename.Add(lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text, "");
            }
            DeleteConfirmFm dlg = new DeleteConfirmFm(MainClassType.Terminal, codename);
            dlg.onDelete += new DeleteConfirmFm.DeleteDelegate(dletefm_onDelete);
            dlg.ShowDialog(this);
        }
        /// <summary>
        /// Handles one delete result. The row is removed only on success, but the DELETE event is
        /// raised and the count refreshed in both cases.
        /// </summary>
        private void dletefm_onDelete(Int32 id, bool isSucces)
        {
            int nocl = lsvTerminal.Items.Count;
            for (int i = 0; i < nocl; i++)
            {
                // The padded cell is parsed as a number, so "0007" matches an id of 7.
                if (Convert.ToInt32(lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text) == id)
                {
                    if (isSucces)
                    {
                        lsvTerminal.Items[i].Remove();
                        break;
                    }
                }
            }
            onUpdateTerminal.Invoke(JOB.DELETE, id, "");
            this.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.dravalix_DBF1HelpText), MultiLanguage.GetText(MultiLanUnique.dravalix_DBCurTotalCount), lsvTerminal.Items.Count);
        }

        /// <summary>
        /// Lets the user pick a firmware file and opens the upgrade form for it. An exception
        /// thrown by either dialog is shown in a message box.
        /// </summary>
        private void btnFirmware_Click(object sender, EventArgs e)
        {   // 펌웨어 전송 
            if (!SystemConfig.LogonInfo.auth.Terminal_upgrade)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DBB5Text));
                return;
            }
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.RestoreDirectory = true;
                dlg.Filter = "bin file(*.bin)|*.bin|All File(*.*)|*.*";
                // FilterIndex counts from 1, so the dialog opens on "All File(*.*)" rather than on
                // *.bin.
                dlg.FilterIndex = 2;
                dlg.Multiselect = false;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    FirmwareUpgradeFm fuf = new FirmwareUpgradeFm(dlg.FileName);
                    fuf.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }
        /// <summary>
        /// Opens the terminal-admin form when the user has the Terminal_admin right.
        /// </summary>
        private void btnSetAdmin_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_admin)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DBBadmin));
                return;
            }

            SetAdminTerminalFm sfm = new SetAdminTerminalFm();
            sfm.ShowDialog(this);
        }
        /// <summary>
        /// Opens the user-file send form when the user has the Terminal_sendfile right.
        /// </summary>
        private void btnSendUserFileToTerminal_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_sendfile)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DBR3Title));
                return;
            }

            SendUserFileToTerminalFm ientfm = new SendUserFileToTerminalFm();
            ientfm.ShowDialog(this);
        }
        /// <summary>
        /// Returns the row index whose ID cell equals the padded tid, or -1 when there is none.
        /// AddTerminalToList uses it to skip duplicates.
        /// </summary>
        private Int32 GetListItemWithID(Int32 tid)
        {
            int nocl = lsvTerminal.Items.Count;
            for (int i = 0; i < nocl; i++)
            {
                if (lsvTerminal.Items[i].SubItems[(Int32)TNL.ID].Text == tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Returns the subitem position of a column, or -1 when the name is not in m_listColumn.
        /// Counting starts at 2, after the item text and the ID cell. With all columns visible,
        /// TDS_VERSION has ten entries before it and gets 12. With TDS_BRANCH and TDS_FUNCTION
        /// hidden it gets 10.
        /// </summary>
        private int GetCellIndex(string colName)
        {
            // Cells follow the fixed order of m_listColumn, as in AddTerminalToList.
            int index = 2;
            foreach (string entry in m_listColumn.Split(','))
            {
                string name = entry.Split('/')[0];
                if (name == colName)
                    return index;
                if (m_colLst.Visible(name))
                    index++;
            }
            return -1;
        }
        /// <summary>
        /// Switches the main window back to the main view.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }
        /// <summary>
        /// Opens the option form for the selected terminal. A terminal of type MCP040 gets its own
        /// form. With no selection, or any other type, the general form opens, preselected only
        /// when a row is selected.
        /// </summary>
        private void btnSetOption_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Terminal_option)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_DBR1MessageAccessDenied), MultiLanguage.GetText(MultiLanUnique.dravalix_DBB3Text));
                return;
            }

            Int32 terminalID = -1;
            if (lsvTerminal.SelectedItems.Count > 0)
            {
                terminalID = Convert.ToInt32(lsvTerminal.SelectedItems[0].SubItems[(Int32)TNL.ID].Text);
                Terminal t = SystemConfig.TerminalInfo.GetTerminal(terminalID);
                if (t.Type == (int)TerminalType.MCP040)
                {
                    var optfm = new SetTerminalMCPOptionFm();
                    if (lsvTerminal.SelectedItems.Count > 0)
                        optfm.m_selectTerminal = lsvTerminal.SelectedItems[0].SubItems[1].Text;
                    optfm.ShowDialog(this);
                    return;
                }
            }


            var frm = new SetTerminalOptionFm();
            if (lsvTerminal.SelectedItems.Count > 0)
                frm.m_selectTerminal = lsvTerminal.SelectedItems[0].SubItems[1].Text;
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Scrolls to the row of the found terminal and makes it the only selected and focused row.
        /// An ID with no row is ignored.
        /// </summary>
        private void dlg_onFind(Int32 id)
        {
            // The key is the unpadded ID stored in the item Name by AddTerminalToList.
            int nIndex = lsvTerminal.Items.IndexOfKey(id.ToString());
            if (nIndex > -1)
            {
                lsvTerminal.SelectedItems.Clear();
                lsvTerminal.Items[nIndex].EnsureVisible();
                lsvTerminal.Items[nIndex].Selected = true;
                lsvTerminal.Items[nIndex].Focused = true;
            }
        }
        /// <summary>
        /// Opens the found terminal in modify mode, but only if it has a row in the list and its ID
        /// is at least 1.
        /// </summary>
        private void dlg_onDoubleClick(Int32 tid)
        {
            if (lsvTerminal.Items.IndexOfKey(tid.ToString()) < 0)
                return;

            if (tid < 1)
                return;

            InfoTerminalFm_Basic frm = new InfoTerminalFm_Basic(JOB.MODIFY);
            frm.onUpdate += new InfoTerminalFm_Basic.UpdateDelegate(itf_onUpdate);
            frm.TID = tid;
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Paints the separators between the toolbar buttons and shades the title area.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            Brush forwardBrush1 = new SolidBrush(Color.FromArgb(87, 78, 71));
            Brush backwardBrush1 = new SolidBrush(Color.FromArgb(160, 152, 141));
            // Each separator is a dark and a light one-pixel line, 12 px tall at y 22, 10 and 11
            // px to the right of a button.
            e.Graphics.FillRectangle(forwardBrush1, new Rectangle(this.btnFind.Location.X + this.btnFind.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(backwardBrush1, new Rectangle(this.btnFind.Location.X + this.btnFind.Size.Width + 11, 22, 1, 12));
            e.Graphics.FillRectangle(forwardBrush1, new Rectangle(this.btnSetColumns.Location.X + this.btnSetColumns.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(backwardBrush1, new Rectangle(this.btnSetColumns.Location.X + this.btnSetColumns.Size.Width + 11, 22, 1, 12));
            e.Graphics.FillRectangle(forwardBrush1, new Rectangle(this.btnRefresh.Location.X + this.btnRefresh.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(backwardBrush1, new Rectangle(this.btnRefresh.Location.X + this.btnRefresh.Size.Width + 11, 22, 1, 12));
            e.Graphics.FillRectangle(forwardBrush1, new Rectangle(this.btnSave.Location.X + this.btnSave.Size.Width + 10, 22, 1, 12));
            e.Graphics.FillRectangle(backwardBrush1, new Rectangle(this.btnSave.Location.X + this.btnSave.Size.Width + 11, 22, 1, 12));

            // A translucent gray (alpha 50) is painted over the left 200 px of the panel, behind
            // the home button and the title.
            Brush topPanelBackBrush = new SolidBrush(Color.FromArgb(50, 153, 153, 154));
            e.Graphics.FillRectangle(topPanelBackBrush, new Rectangle(0, 0, 200, pnlTop.Height));
        }
        /// <summary>
        /// Keeps pnlMain below pnlTop, filling the rest of the control. At the designer size of
        /// 1013 by 739 with a 60 px top panel, pnlMain is 1013 by 679 at y 60.
        /// </summary>
        private void ucTerminalView_Resize(object sender, EventArgs e)
        {
            this.pnlMain.Location = new Point(0, this.pnlTop.Height);
            this.pnlMain.Size = new Size(this.Width, this.Size.Height - this.pnlTop.Height);
        }
        /// <summary>
        /// Asks the main control to show the slide menu.
        /// </summary>
        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        /// <summary>
        /// Opens the find dialog. Its events select a row or open the terminal for editing.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            FindTerminalFm dlg = new FindTerminalFm();
            dlg.onFind += new FindTerminalFm.FindUserDelegate(dlg_onFind);
            dlg.onDoubleClick += new FindTerminalFm.FindUserDelegate(dlg_onDoubleClick);
            dlg.ShowDialog(this);
            dlg.onFind -= dlg_onFind;
            dlg.onDoubleClick -= dlg_onDoubleClick;
        }

        /// <summary>
        /// Reloads the terminal cache from the database, then rebuilds the rows.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
            InitData();
        }

        /// <summary>
        /// Opens the column dialog, then reloads the layout and rebuilds the headers and rows.
        /// </summary>
        private void btnSetColumns_Click(object sender, EventArgs e)
        {
            SetListColumnFm slst = new SetListColumnFm(ColumnType.Terminal);
            if (slst.ShowDialog(this) == DialogResult.OK)
            {
                FileManager file = new FileManager();
                string Columnlst = file.ReadToEnd(string.Format("{0}\\config\\TerminalListColumn.dat", Global.StartupPath));
                if (!string.IsNullOrEmpty(Columnlst))
                {
                    m_colLst.Set(Columnlst.Split(','));
                }
                InitControlText();
                InitData();
            }
        }

        /// <summary>
        /// Exports the list to a CSV file chosen by the user, with a wait dialog shown during the
        /// write.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "CSV Files (*.csv) |*.csv";
            // The default name carries today's date, for example TerminalViewList_20240131.csv.
            saveFile.FileName = string.Format("TerminalViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"));
            if (saveFile.ShowDialog(this) == DialogResult.Cancel) return;
            if (!saveFile.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.dravalix_AuthSaveMessage));
                return;
            }

            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvTerminal.SaveTextFile(saveFile.FileName, 1, true);
            WaitDialog.Close();
        }
    }
}
