/*
 * Shows the access control records as four lists (time zones, access times, access areas and
 * access groups), loads them from the database and keeps them in step with the edit dialogs.
 * InitData fills each list through Fetch and SetItem. Every list item's Name is its code, so the
 * dialogs' save callbacks and Delete can find a row by code and change it in place. Delete removes
 * a record and its link rows in one manual transaction. Only when that succeeds does it update the
 * list, the audit log, the other clients and the shared user and access data in SystemConfig.
 * InitializeComponent must run before InitControlText, because the column headers it renames are
 * created there by NewList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.access.wizard;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.access
{
    /// <summary>
    /// The access control view (MainClassType.Access): time zones, access times, access areas and
    /// access groups, one list each. The add buttons and a double-click open the record's dialog,
    /// the list menu modifies or deletes the selected record, and the records go to the terminals
    /// through SyncTerminalFm.
    /// </summary>
    public class ucAccess : UserControl, IBasicStyle
    {
        /// <summary>
        /// Raised for each user whose access group was reset to "****" because the group was
        /// deleted; MainFm refreshes that user's row.
        /// </summary>
        public delegate void UpdateDelegate(JOB type, int uid);
        public event UpdateDelegate onUpdate;

        private Panel pnlTop;
        private PictureBoxEx btnHome;
        private Label lblTitle;
        private FlowLayoutPanel pnlButtons;
        public LabelEx btnWizard;
        public LabelEx btnTimeZoneAdd;
        public LabelEx btnScheduleAdd;
        public LabelEx btnAreaAdd;
        public LabelEx btnGroupAdd;
        public LabelEx btnSendToTerminal;
        private PictureBoxEx btnShwoSlideMenu;
        private TableLayoutPanel pnlMain;
        private GroupBox gbTimeZone;
        private GroupBox gbAccessTime;
        private GroupBox gbAccessArea;
        private GroupBox gbAccessGroup;
        private ListView lsvTimeZone;
        private ListView lsvAccessTime;
        private ListView lsvAccessArea;
        private ListView lsvAccessGroup;
        private ContextMenuStrip ctmList;
        private ToolStripMenuItem ctmModify;
        private ToolStripMenuItem ctmDelete;

        public ucAccess()
        {
            InitializeComponent();
        }

        #region IBasicStyle

        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESS_CONTROL);
            btnWizard.Text = MultiLanguage.GetText(MultiLanUnique.TDC_WIZARD);
            btnTimeZoneAdd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_TIMEZONE);
            btnScheduleAdd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSTIME);
            btnAreaAdd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSAREA);
            btnGroupAdd.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ADD_AC_ACCESSGROUP);
            btnSendToTerminal.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SEND_TO_TERMINAL);
            gbTimeZone.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TIMEZONE);
            gbAccessTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSTIME);
            gbAccessArea.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSAREA);
            gbAccessGroup.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSGROUP);
            ctmModify.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MODIFY);
            ctmDelete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);

            // All four lists are built by NewList with the code and name columns first, so indexes
            // 0 and 1 exist in each of them.
            foreach (ListView lsv in new ListView[] { lsvTimeZone, lsvAccessTime, lsvAccessArea, lsvAccessGroup })
            {
                lsv.Columns[0].Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE);
                lsv.Columns[1].Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            }
            // Only these two lists get a third column (NewList with remark true), so index 2 is
            // valid only here.
            lsvAccessArea.Columns[2].Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSTIME);
            lsvAccessGroup.Columns[2].Text = MultiLanguage.GetText(MultiLanUnique.TDS_ACCESSAREA);
        }

        public void InitFont(Font font)
        {
            this.Font = font;
            pnlTop.Font = font;
            // The title keeps the size it already has and takes the configured font name; only the
            // bold flag comes from the passed font.
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            pnlMain.Font = font;
        }

        /// <summary>
        /// Reloads the four lists from the database; "****" default rows are not listed.
        /// </summary>
        public void InitData()
        {
            // The list is cleared first because SetItem only adds or updates rows, so a record
            // deleted elsewhere would otherwise stay listed.
            lsvTimeZone.Items.Clear();
            foreach (string[] row in Fetch("cTimezone", "order by C_Code", "C_Code", "C_Name"))
                SetItem(lsvTimeZone, row[0], row[1], null);

            lsvAccessTime.Items.Clear();
            foreach (string[] row in Fetch("cAccessTime", "order by C_Code", "C_Code", "C_Name"))
                SetItem(lsvAccessTime, row[0], row[1], null);

            // The third column holds what the dialogs report on save: the four door schedules of
            // an area, the areas of a group.
            lsvAccessArea.Items.Clear();
            // The four schedule codes are joined with bare commas, for example "T1,T2,T3,T4"; an
            // empty schedule still leaves its comma in place.
            foreach (string[] row in Fetch("cAccessArea", "order by C_Code", "C_Code", "C_Name", "C_AccessTime", "C_AccessTime2", "C_AccessTime3", "C_AccessTime4"))
                SetItem(lsvAccessArea, row[0], row[1], string.Format("{0},{1},{2},{3}", row[2], row[3], row[4], row[5]));

            // Collects each group's area codes into one text, keyed by group code. For example,
            // the rows (G1,A1) and (G1,A2) give G1 the text "A1, A2, ", with the separator left
            // after the last code.
            Dictionary<string, string> areas = new Dictionary<string, string>();
            foreach (string[] row in Fetch("iAccessGroup", "where L_Type = 1 order by C_AccessCode", "C_Code", "C_AccessCode"))
            {
                string text;
                // For a group seen for the first time, text comes back null, and null plus a
                // string in C# is just that string.
                areas.TryGetValue(row[0], out text);
                areas[row[0]] = text + row[1] + ", ";
            }
            lsvAccessGroup.Items.Clear();
            foreach (string[] row in Fetch("cAccessGroup", "order by C_Code", "C_Code", "C_Name"))
            {
                string text;
                areas.TryGetValue(row[0], out text);
                // A group with no area rows gets "" instead of null, because a null remark would
                // leave the third column as it was.
                SetItem(lsvAccessGroup, row[0], row[1], text ?? "");
            }

            btnShwoSlideMenu.Visible = SystemConfig.RemoteConfig.General.MenuCollapsed;
        }

        public void Destroy()
        {
        }

        #endregion

        /// <summary>
        /// Reads every row of the table matching the where text, returning the requested columns as
        /// strings in the order they are given. Rows whose first column is "****" are dropped.
        /// </summary>
        private static List<string[]> Fetch(string table, string where, params string[] columns)
        {
            List<string[]> rows = new List<string[]>();
            byte[][] bufs = new byte[columns.Length][];
            byte[][] lens = new byte[columns.Length][];
            // Five arguments per column: name, type, receive buffer, buffer size and a 4-byte
            // field for the length read. Two columns give ten arguments.
            object[] args = new object[columns.Length * 5];
            for (int i = 0; i < columns.Length; i++)
            {
                bufs[i] = new byte[32];
                lens[i] = new byte[4];
                args[i * 5] = columns[i];
                // The first column, the code used as the row key, is read as a fixed char column
                // and the rest as varchar columns.
                args[i * 5 + 1] = i == 0 ? UDBClient.DefColType.COL_CHAR : UDBClient.DefColType.COL_VCHAR;
                args[i * 5 + 2] = bufs[i];
                args[i * 5 + 3] = bufs[i].Length;
                args[i * 5 + 4] = lens[i];
            }
            try
            {
                // A return of 0 means the read started. After that, each call to dbFetchGet that
                // returns 0 has placed one more row into the buffers.
                if (SocketManager.UDBClient.dbFetchRead(table, columns.Length, where, args) == 0)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        string[] row = new string[columns.Length];
                        for (int i = 0; i < columns.Length; i++)
                            row[i] = Common.GetString(bufs[i], 0, BitConverter.ToInt32(lens[i], 0));
                        if (row[0] != "****")
                            rows.Add(row);
                    }
                }
            }
            finally
            {
                // The fetch is ended in every case, including when dbFetchRead fails or a read
                // throws.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return rows;
        }

        /// <summary>
        /// Adds the code's row or updates it in place; a null remark keeps the third column.
        /// </summary>
        private static void SetItem(ListView lsv, string code, string name, string remark)
        {
            // The item is looked up by key, which matches the Name set to the code below, so each
            // code gives at most one row.
            ListViewItem item = lsv.Items[code];
            if (item == null)
            {
                item = new ListViewItem(code);
                item.Name = code;
                // Empty cells are added for every column so that SubItems[1] and SubItems[2] can
                // be assigned directly.
                for (int i = 1; i < lsv.Columns.Count; i++)
                    item.SubItems.Add("");
                lsv.Items.Add(item);
            }
            item.SubItems[1].Text = name;
            // Lists without a third column ignore the remark.
            if (remark != null && item.SubItems.Count > 2)
                item.SubItems[2].Text = remark;
        }

        /// <summary>
        /// InfoAccessGroupFm asks for an access time by its code: the row index, with the text of
        /// column col, or -1 when no such access time is listed.
        /// </summary>
        private int GetAccessTime(string strCode, int col, ref string str)
        {
            ListViewItem item = lsvAccessTime.Items[strCode];
            if (item == null)
                return -1;
            // str is left as it was when no row matches.
            str = item.SubItems[col].Text;
            return item.Index;
        }

        #region Dialogs

        private void OpenTimeZone(string code)
        {
            InfoTimeZoneFm frm = new InfoTimeZoneFm();
            frm.m_strCode = code;
            // The dialog reports each saved code and name, and SetItem adds that row or updates it
            // in place.
            frm.onUpdate += (c, n) => SetItem(lsvTimeZone, c, n, null);
            frm.ShowDialog(this);
        }

        private void OpenAccessTime(string code)
        {
            // The access time page picks from the time zones and needs at least one.
            if (lsvTimeZone.Items.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDT_ADD_AC_TIMEZONE));
                return;
            }
            InfoAccessTimeFm frm = new InfoAccessTimeFm();
            frm.m_strCode = code;
            frm.onUpdate += (c, n) => SetItem(lsvAccessTime, c, n, null);
            frm.ShowDialog(this);
        }

        private void OpenAccessArea(string code)
        {
            InfoAccessAreaFm frm = new InfoAccessAreaFm();
            frm.m_strCode = code;
            // Area and group dialogs also pass the text for the third column.
            frm.onUpdate += (c, n, r) => SetItem(lsvAccessArea, c, n, r);
            frm.ShowDialog(this);
        }

        private void OpenAccessGroup(string code)
        {
            InfoAccessGroupFm frm = new InfoAccessGroupFm();
            frm.m_strCode = code;
            frm.onUpdate += (c, n, r) => SetItem(lsvAccessGroup, c, n, r);
            // Lets the group dialog look up access times in this view's list instead of reading
            // them itself.
            frm.onGetScheduleCode += new InfoAccessGroupFm.AccessGroupDelegate(GetAccessTime);
            frm.ShowDialog(this);
        }

        private void Open(ListView lsv, string code)
        {
            // Choice is by list reference; any list other than the first three opens the group
            // dialog.
            if (lsv == lsvTimeZone)
                OpenTimeZone(code);
            else if (lsv == lsvAccessTime)
                OpenAccessTime(code);
            else if (lsv == lsvAccessArea)
                OpenAccessArea(code);
            else
                OpenAccessGroup(code);
        }

        private void btnTimeZoneAdd_Click(object sender, EventArgs e)
        {
            // The add buttons pass an empty code, while Open passes the selected row's code.
            OpenTimeZone("");
        }

        private void btnScheduleAdd_Click(object sender, EventArgs e)
        {
            OpenAccessTime("");
        }

        private void btnAreaAdd_Click(object sender, EventArgs e)
        {
            OpenAccessArea("");
        }

        private void btnGroupAdd_Click(object sender, EventArgs e)
        {
            OpenAccessGroup("");
        }

        private void btnWizard_Click(object sender, EventArgs e)
        {
            WizardAccessFm frm = new WizardAccessFm();
            // Only access times, areas and groups are hooked here; nothing from the wizard updates
            // the time zone list.
            frm.onAccessTimeUpdate += (c, n) => SetItem(lsvAccessTime, c, n, null);
            frm.onAccesAreaUpdate += (c, n, r) => SetItem(lsvAccessArea, c, n, r);
            frm.onAccessGroupUpdate += (c, n, r) => SetItem(lsvAccessGroup, c, n, r);
            frm.ShowDialog(this);
        }

        private void btnSendToTerminal_Click(object sender, EventArgs e)
        {
            SyncTerminalFm frm = new SyncTerminalFm();
            // The send type must be set before the dialog is shown.
            frm.m_SendType = SocketManager.CMD.SEND_ACCESSINFO;
            frm.ShowDialog(this);
        }

        private void lsv_DoubleClick(object sender, EventArgs e)
        {
            ListView lsv = (ListView)sender;
            // Every list has MultiSelect off, so the first selected item is the only one.
            if (lsv.SelectedItems.Count > 0)
                Open(lsv, lsv.SelectedItems[0].Name);
        }

        private void ctmModify_Click(object sender, EventArgs e)
        {
            // All four lists share ctmList, so SourceControl is the list the menu was opened on,
            // and the double-click path is reused.
            lsv_DoubleClick(ctmList.SourceControl, e);
        }

        private void ctmDelete_Click(object sender, EventArgs e)
        {
            ListView lsv = (ListView)ctmList.SourceControl;
            if (lsv.SelectedItems.Count > 0)
                Delete(lsv, lsv.SelectedItems[0].Name);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        #endregion

        /// <summary>
        /// Deletes the record with its link rows in one transaction. Users of a deleted access
        /// group fall back to the "****" group.
        /// </summary>
        private void Delete(ListView lsv, string code)
        {
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CONF_DEL_ACCESS), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Single quotes are doubled so the code cannot end the SQL string early: O'K becomes
            // O''K.
            string where = string.Format("where C_Code = '{0}'", code.Replace("'", "''"));
            string[] tables;
            LOG detail;
            JOB job;
            // Each record type lists its main table first, and that first table is named in the
            // failure message.
            if (lsv == lsvTimeZone)
            {
                tables = new string[] { "cTimezone", "iTimezone" };
                detail = LOG.DETAIL_TIMEZONE;
                job = JOB.Def_Job_BrdTz;
            }
            else if (lsv == lsvAccessTime)
            {
                tables = new string[] { "cAccessTime" };
                detail = LOG.DETAIL_ACCESSTIME;
                job = JOB.JOB_ACCESSGROUP;
            }
            else if (lsv == lsvAccessArea)
            {
                tables = new string[] { "cAccessArea", "iAccessArea" };
                detail = LOG.DETAIL_ACCESSAREA;
                job = JOB.ACCESSAREA;
            }
            else
            {
                tables = new string[] { "cAccessGroup", "iAccessGroup", "cAccessLiftOption" };
                detail = LOG.DETAIL_ACCESSGROUP;
                job = JOB.JOB_ACCESSGROUP;
            }

            // Autocommit is off from here, so every delete and the user update below commit or
            // roll back together.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
            bool bSuccess = true;
            foreach (string table in tables)
            {
                // The loop still tries the remaining tables after a failure; any nonzero result
                // marks the whole transaction for rollback.
                if (SocketManager.UDBClient.dbRecordDelete(table, where) != 0)
                    bSuccess = false;
            }
            // Users are moved to the "****" group only when every delete has succeeded, inside the
            // same transaction.
            if (lsv == lsvAccessGroup && bSuccess)
            {
                string strDefault = "****";
                bSuccess = SocketManager.UDBClient.dbRecordUpdate("tUser", 1,
                    string.Format("where C_AccessGroup = '{0}'", code.Replace("'", "''")),
                    "C_AccessGroup", UDBClient.DefColType.COL_CHAR, strDefault, Common.GetLength(strDefault)) == 0;
            }
            SocketManager.UDBClient.dbExecuteTransact(bSuccess ? (byte)UDBClient.TransacMode.SQL_COMMIT : (byte)UDBClient.TransacMode.SQL_ROLLBACK);
            // Autocommit is switched back on whether the transaction committed or rolled back.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
            // After a rollback the list, the log and the in-memory data are left untouched.
            if (!bSuccess)
            {
                MessageBoxEx.Show(string.Format("[D:{0}] Fail to delete {1}", tables[0], code));
                return;
            }

            // The row key is the code, so RemoveByKey takes out exactly the deleted row.
            lsv.Items.RemoveByKey(code);
            new DBFunction().DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_ACCESS, detail, LOG.PROC_DELETE, code, "");
            new SocketFunction().BroadcastClientModify(job, JOB.DELETE, code);

            if (lsv == lsvAccessGroup)
            {
                // The shared in-memory data is updated to match the database: the group entry is
                // removed and affected users get the default group.
                SystemConfig.AccessInfo.Remove(code);
                foreach (User user in SystemConfig.UserInfo.GetUsers())
                {
                    if (user.AccessGroup == code)
                    {
                        user.AccessGroup = "****";
                        if (onUpdate != null)
                            onUpdate(JOB.MODIFY, user.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one details list inside the group box with the code and name columns and, when
        /// remark is true, a third column. The header texts here are placeholders until
        /// InitControlText replaces them. The list uses ctmList and the shared double-click
        /// handler, so ctmList must already exist when this runs.
        /// </summary>
        private ListView NewList(GroupBox gb, bool remark)
        {
            ListView lsv = new ListView();
            lsv.Dock = DockStyle.Fill;
            lsv.View = View.Details;
            lsv.FullRowSelect = true;
            lsv.GridLines = true;
            lsv.HideSelection = false;
            lsv.MultiSelect = false;
            lsv.ContextMenuStrip = ctmList;
            lsv.Columns.Add("#코드", 80);
            lsv.Columns.Add("#이름", 150);
            if (remark)
                lsv.Columns.Add("", 250);
            lsv.DoubleClick += new EventHandler(lsv_DoubleClick);
            gb.Dock = DockStyle.Fill;
            gb.ForeColor = Color.White;
            gb.Controls.Add(lsv);
            return lsv;
        }

        /// <summary>
        /// pnlButtons flows right to left, so the first button added ends up rightmost. The order
        /// of calls in InitializeComponent sets the on-screen order, with the wizard button
        /// leftmost.
        /// </summary>
        private LabelEx NewButton(string name, EventHandler click)
        {
            LabelEx btn = new LabelEx();
            btn.AutoSize = true;
            btn.BackColor = Color.Transparent;
            btn.TextColor = Color.White;
            btn.TextDownColor = Color.FromArgb(163, 232, 17);
            btn.Margin = new Padding(10, 23, 10, 0);
            btn.Name = name;
            btn.Text = name;
            btn.Click += click;
            pnlButtons.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Docked controls added later are laid out first. pnlTop is added after pnlMain, so it
        /// takes the top strip and pnlMain fills the rest. Likewise, inside pnlTop the slide-menu
        /// button docks right before pnlButtons fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.btnHome = new PictureBoxEx();
            this.lblTitle = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnShwoSlideMenu = new PictureBoxEx();
            this.pnlMain = new TableLayoutPanel();
            this.gbTimeZone = new GroupBox();
            this.gbAccessTime = new GroupBox();
            this.gbAccessArea = new GroupBox();
            this.gbAccessGroup = new GroupBox();
            this.ctmList = new ContextMenuStrip();
            this.ctmModify = new ToolStripMenuItem();
            this.ctmDelete = new ToolStripMenuItem();
            this.SuspendLayout();

            this.btnHome.BackColor = Color.Transparent;
            this.btnHome.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHome.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_icon_home_click;
            this.btnHome.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.ButtonText = "";
            this.btnHome.Location = new Point(3, 7);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(40, 40);
            this.btnHome.Click += new EventHandler(this.btnHome_Click);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("굴림", 14.25F);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(49, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "#출입 관리";
            this.btnShwoSlideMenu.BackColor = Color.Transparent;
            this.btnShwoSlideMenu.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnShwoSlideMenu.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_right_nev_click;
            this.btnShwoSlideMenu.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.ButtonText = "";
            this.btnShwoSlideMenu.Dock = DockStyle.Right;
            this.btnShwoSlideMenu.Name = "btnShwoSlideMenu";
            this.btnShwoSlideMenu.Size = new Size(50, 60);
            this.btnShwoSlideMenu.Click += new EventHandler(this.btnShwoSlideMenu_Click);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.WrapContents = false;
            this.btnSendToTerminal = NewButton("btnSendToTerminal", this.btnSendToTerminal_Click);
            this.btnGroupAdd = NewButton("btnGroupAdd", this.btnGroupAdd_Click);
            this.btnAreaAdd = NewButton("btnAreaAdd", this.btnAreaAdd_Click);
            this.btnScheduleAdd = NewButton("btnScheduleAdd", this.btnScheduleAdd_Click);
            this.btnTimeZoneAdd = NewButton("btnTimeZoneAdd", this.btnTimeZoneAdd_Click);
            this.btnWizard = NewButton("btnWizard", this.btnWizard_Click);
            this.pnlTop.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlTop.Controls.Add(this.pnlButtons);
            this.pnlTop.Controls.Add(this.btnShwoSlideMenu);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.btnHome);
            this.pnlTop.Dock = DockStyle.Top;
            // The buttons fill what is left right of the home button and the title, as the
            // monitor view keeps its first 200 px for them.
            this.pnlTop.Padding = new Padding(200, 0, 0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(1013, 60);

            this.ctmModify.Name = "ctmModify";
            this.ctmModify.Text = "#수정";
            this.ctmModify.Click += new EventHandler(this.ctmModify_Click);
            this.ctmDelete.Name = "ctmDelete";
            this.ctmDelete.Text = "#삭제";
            this.ctmDelete.Click += new EventHandler(this.ctmDelete_Click);
            this.ctmList.Items.AddRange(new ToolStripItem[] { this.ctmModify, this.ctmDelete });
            this.ctmList.Name = "ctmList";

            this.lsvTimeZone = NewList(this.gbTimeZone, false);
            this.lsvAccessTime = NewList(this.gbAccessTime, false);
            this.lsvAccessArea = NewList(this.gbAccessArea, true);
            this.lsvAccessGroup = NewList(this.gbAccessGroup, true);
            this.pnlMain.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlMain.ColumnCount = 2;
            this.pnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.pnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.pnlMain.RowCount = 2;
            this.pnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.pnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.pnlMain.Controls.Add(this.gbTimeZone, 0, 0);
            this.pnlMain.Controls.Add(this.gbAccessTime, 1, 0);
            this.pnlMain.Controls.Add(this.gbAccessArea, 0, 1);
            this.pnlMain.Controls.Add(this.gbAccessGroup, 1, 1);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(10);

            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucAccess";
            this.Size = new Size(1013, 739);
            this.ResumeLayout(false);
        }
    }
}
