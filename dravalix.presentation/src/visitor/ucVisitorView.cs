/*
 * Shows visitors as a list inside a user control, keeps the rows in step with results from the
 * add, edit, delete and blacklist dialogs, and exports the list to CSV. The column layout is read
 * from VisitorListColumn.dat into m_colLst. InitControlText builds the headers from it, while
 * SetListData, InsertViewItemWithID and ModifyViewItemWithID fill cells in one fixed order after a
 * blank cell and a padded ID cell. RefreshData reloads the shared SystemConfig user and visitor
 * caches through the UDB server, and SetListData then redraws every row from those caches. Rows
 * are found again by parsing cell 1, and fingerprint templates go into the fast-search index when
 * it is enabled.
 */
namespace dravalix.presentation.view.visitor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.common.file_IO;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.presentation.Properties;
    using dravalix.presentation.view.employee;
    using dravalix.socket;
    using dravalix.socket.client;
    using UNIONCOMM.SDK.UCBioBSP;

    /// <summary>
    /// A host sets text and font from outside through InitControlText and InitFont. InitData then
    /// fills the list and enables the add and delete buttons, which InitializeComponent leaves
    /// disabled.
    /// </summary>
    public class ucVisitorView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Matches the fallback layout written out in the constructor: twelve entries, each 120 px
        /// wide and visible, in the same order that the row builders add their cells.
        /// </summary>
        private const string m_listColumn = "TDS_NAME/120/true,TDS_SOCIALID/120/true,TDS_LOCATION/120/true,TDS_VISITOR_COMPANY/120/true,TDS_VISITOR_INFO/120/true,TDS_ACCESSGROUP/120/true,TDS_VISIT_BRANCH/120/true,TDS_VISIT_DEPARTMENT/120/true,TDS_VISIT_PERSON/120/true,TDS_VISIT_PURPOSE/120/true,TDS_FINGERPRINT_COUNT/120/true,TDS_CARD_COUNT/120/true";
        /// <summary>
        /// Wraps ctmPopup. ctmPopup_onClick and InitData both hide it, so it does not stay open
        /// over dialogs or over a freshly loaded list.
        /// </summary>
        private dravalix.controls.ContextPopup m_lstMenu;
        /// <summary>
        /// The current column layout. Its Visible checks decide which cells each row gets and which
        /// headers InitControlText adds, so both must read the same state or cells and headers fall
        /// out of step.
        /// </summary>
        private ColumnInfos m_colLst;
        /// <summary>
        /// Receives exceptions caught in RefreshData, while connection failures go to udb_log.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        private ucListMenuPopup ctmPopup;
        private ImageList m_imglst;
        /// <summary>
        /// Receives the server, source and database connection failure messages from RefreshData.
        /// </summary>
        private LogManager udb_log = new LogManager(LogType.Database);
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, so it is null until the
        /// constructor gets past the page-size setup.
        /// </summary>
        private LoadingCircle m_loadingCircle;
        private Panel pnlTop;
        private PictureBoxEx btnShwoSlideMenu;
        private PopupHelpCtrl pophelpCtrl;
        private PictureBoxEx btnHome;
        private ImageList imageList1;
        private Label lblTitle;
        public LabelEx btnFind;
        public LabelEx btnSearchAuthMethod;
        public LabelEx btnSetColumns;
        public LabelEx btnDelete;
        public LabelEx btnAdd;
        public LabelEx btnRefresh;
        public LabelEx btnSave;
        private Panel pnlMain;
        /// <summary>
        /// Cell 0 of each row is blank and carries the check box, cell 1 is the ID padded to
        /// uidCipher digits, and Name holds the unpadded ID, which is the key for IndexOfKey.
        /// </summary>
        private ListViewCustomEx lsvVisitor;
        public LabelEx labelEx2;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised by ChangeBlacklistWithID after the row is removed. It is checked for null first,
        /// so with no subscriber only the row removal happens.
        /// </summary>
        public event ChangeBlacklistHandler onChangeBlacklist;

        /// <summary>
        /// Loads the column layout and the rows-per-page value from files under config. When the
        /// page-size file is empty it is created with 1000.
        /// </summary>
        public ucVisitorView()
        {
            // Must run first, because lsvVisitor and pnlMain are used below and are only created
            // inside InitializeComponent.
            this.InitializeComponent();
            this.m_colLst = new ColumnInfos();
            FileManager manager = new FileManager();
            // Both config files are found under the config folder of Global.StartupPath. An empty
            // or missing read result leads to the built-in layout.
            string str = manager.ReadToEnd(string.Format("{0}\\config\\VisitorListColumn.dat", Global.StartupPath));
            // Each entry has the form NAME/width/visible. For example, "TDS_NAME/120/true" shows
            // the name column at 120 px wide.
            if (string.IsNullOrEmpty(str))
            {
                this.m_colLst.Set("TDS_NAME/120/true,TDS_SOCIALID/120/true,TDS_LOCATION/120/true,TDS_VISITOR_COMPANY/120/true,TDS_VISITOR_INFO/120/true,TDS_ACCESSGROUP/120/true,TDS_VISIT_BRANCH/120/true,TDS_VISIT_DEPARTMENT/120/true,TDS_VISIT_PERSON/120/true,TDS_VISIT_PURPOSE/120/true,TDS_FINGERPRINT_COUNT/120/true,TDS_CARD_COUNT/120/true".Split(new char[] { ',' }));
            }
            else
            {
                // Each comma-separated piece becomes one layout entry. For example, a file holding
                // only "TDS_NAME/150/true" gives one entry, which falls under the short-file rule
                // below.
                this.m_colLst.Set(str.Split(new char[] { ',' }));
                // A file with fewer than two entries is treated as unusable, and the built-in
                // layout is used instead.
                if (this.m_colLst.Count < 2)
                {
                    this.m_colLst.Set("TDS_NAME/120/true,TDS_SOCIALID/120/true,TDS_LOCATION/120/true,TDS_VISITOR_COMPANY/120/true,TDS_VISITOR_INFO/120/true,TDS_ACCESSGROUP/120/true,TDS_VISIT_BRANCH/120/true,TDS_VISIT_DEPARTMENT/120/true,TDS_VISIT_PERSON/120/true,TDS_VISIT_PURPOSE/120/true,TDS_FINGERPRINT_COUNT/120/true,TDS_CARD_COUNT/120/true".Split(new char[] { ',' }));
                }
            }
            string pageRowCountText = manager.ReadToEnd(string.Format("{0}\\config\\VisitorListPerPage.dat", Global.StartupPath));
            if (string.IsNullOrEmpty(pageRowCountText))
            {
                // 0x3e8 is 1000, the same value written back so the next start reads it from the
                // file.
                this.lsvVisitor.PageRowCount = 0x3e8;
                manager.Write(string.Format("{0}\\config\\VisitorListPerPage.dat", Global.StartupPath), "1000", FileMode.Create);
            }
            else
            {
                // The file is expected to hold only an integer such as "1000". The whole text goes
                // to int.Parse, so any other content makes the constructor throw.
                this.lsvVisitor.PageRowCount = int.Parse(pageRowCountText);
            }
            // (21, 52) is only a starting position. ucVisitorView_Resize later moves the circle
            // relative to the list size.
            this.m_loadingCircle = new LoadingCircle
            {
                Location = new Point(0x15, 0x34),
                Size = new Size(50, 50),
                Active = true,
                InnerCircleRadius = 10,
                OuterCircleRadius = 15,
                SpokeThickness = 3
            };
            // The loading circle sits over the list until InitData hides it.
            this.pnlMain.Controls.Add(this.m_loadingCircle);
            this.m_loadingCircle.BringToFront();
            // The right-click popup reports the chosen item back as a ClickType through
            // ctmPopup_onClick, and m_lstMenu is the wrapper that shows and hides it.
            this.ctmPopup = new ucListMenuPopup();
            this.ctmPopup.onClick += new ucListMenuPopup.ClickEvent(this.ctmPopup_onClick);
            this.m_lstMenu = new dravalix.controls.ContextPopup(this.ctmPopup);
        }

        /// <summary>
        /// Handles results from the add dialog. Only JOB.ADD leads to a new row, and
        /// InsertViewItemWithID ignores an ID that is already listed.
        /// </summary>
        private void addDlg_onUpdate(JOB info, int id)
        {
            if (info == JOB.ADD)
            {
                this.InsertViewItemWithID(id);
            }
        }

        /// <summary>
        /// The Visitor_add right is checked on every click, so a change in the logon rights applies
        /// at once. A saved visitor comes back through addDlg_onUpdate as a new top row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Visitor_add)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_ADD_VISITOR));
            }
            else
            {
                InfoVisitorFm fm = new InfoVisitorFm(JOB.ADD);
                fm.onUpdate += new InfoVisitorFm.UpdateDelegate(this.addDlg_onUpdate);
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// The Visitor_del right is checked before any rows are gathered. A user without it never
        /// reaches the confirm dialog.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Visitor_del)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_VISITOR));
            }
            else
            {
                // Collects the padded IDs from cell 1 of every checked row. With none checked, the
                // dialog opens with an empty list.
                CodeNames par = new CodeNames();
                // The IDs are passed as cell text, leading zeros included, with an empty second
                // value for each entry.
                for (int i = 0; i < this.lsvVisitor.Items.Count; i++)
                {
                    if (this.lsvVisitor.Items[i].Checked)
                    {
                        par.Add(this.lsvVisitor.Items[i].SubItems[1].Text, "");
                    }
                }
                DeleteConfirmFm fm = new DeleteConfirmFm(MainClassType.Visitor, par);
                // Rows are removed only for IDs the dialog reports as deleted.
                fm.onDelete += new DeleteConfirmFm.DeleteDelegate(this.dletefm_onDelete);
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// The search dialog gets the list's page row count. A single click on a result selects the
        /// row through dlg_onFind, and a double click opens it for editing through
        /// dlg_onDoubleClick.
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            FindUserFm fm = new FindUserFm(1, this.lsvVisitor.m_PageRowCount);
            fm.onClick += new FindUserFm.FindUserDelegate(this.dlg_onFind);
            fm.onDoubleClick += new FindUserFm.FindUserDelegate(this.dlg_onDoubleClick);
            fm.ShowDialog();
            // ShowDialog blocks until the dialog closes, so detaching here ends the callbacks once
            // the search is over.
            fm.onClick -= new FindUserFm.FindUserDelegate(this.dlg_onFind);
            fm.onDoubleClick -= new FindUserFm.FindUserDelegate(this.dlg_onDoubleClick);
        }

        /// <summary>
        /// Switches the main window back to the main view with no sub view.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnMethodSearch_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread with the wait dialog open across both the reload and the redraw.
        /// The message changes between the steps so the user can see which one is running.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Show is called here with false, and in btnSave_Click with true. Close at the end is
            // reached only if RefreshData and SetListData return normally.
            WaitDialog.Show(false);
            WaitDialog.Message(Global.strProcessing);
            // The caches must be reloaded before SetListData rebuilds rows from them.
            this.RefreshData();
            WaitDialog.Message(MultiLanguage.GetText(MultiLanUnique.TDS_INIT_VISITORLIST));
            this.SetListData();
            WaitDialog.Close();
        }

        /// <summary>
        /// The suggested file name carries the current date in yyyyMMdd form, so exports from
        /// different days do not overwrite each other by default.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog {
                Filter = "CSV Files (*.csv) |*.csv",
                FileName = string.Format("VisitorViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"))
            };
            // Only Cancel stops the export. Any other dialog result goes on to the extension
            // check.
            if (dialog.ShowDialog(this) != DialogResult.Cancel)
            {
                // This test is case-sensitive, so only names ending in lower-case "csv" go on to
                // the export.
                if (!dialog.FileName.EndsWith("csv"))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MISMATCH_FILE_FORMAT));
                }
                else
                {
                    // The wait dialog stays open while SaveTextFile writes the rows to the chosen
                    // path.
                    WaitDialog.Show(true);
                    WaitDialog.Message(Global.strProcessing);
                    this.lsvVisitor.SaveTextFile(dialog.FileName, 1, true);
                    WaitDialog.Close();
                }
            }
        }

        /// <summary>
        /// Opens the authentication-type search with the visitor job type. The button starts hidden
        /// and disabled in InitializeComponent, and InitData does not enable it.
        /// </summary>
        private void btnSearchAuthMethod_Click(object sender, EventArgs e)
        {
            SearchAuthTypeFm fm = new SearchAuthTypeFm {
                JobType = JOB.JOB_VISITOR
            };
            fm.ShowDialog();
        }

        /// <summary>
        /// The new layout reaches the list only through the column file, which is read back here
        /// once the dialog returns OK. Cancel leaves headers and rows as they are.
        /// </summary>
        private void btnSetColumns_Click(object sender, EventArgs e)
        {
            SetListColumnFm fm = new SetListColumnFm(ColumnType.Visitor);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                FileManager manager = new FileManager();
                // The layout is re-read from the file after OK. Headers and rows are then rebuilt
                // together so the cells match the new columns.
                string str = manager.ReadToEnd(string.Format("{0}\\config\\VisitorListColumn.dat", Global.StartupPath));
                this.m_colLst.Set(str.Split(new char[] { ',' }));
                this.InitControlText();
                this.SetListData();
            }
        }

        /// <summary>
        /// Opens the slide menu. InitControlText and InitData make this button visible only when
        /// MenuCollapsed is set.
        /// </summary>
        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        /// <summary>
        /// A blacklisted visitor leaves this list. Subscribers are told with JOB.ADD and the ID.
        /// </summary>
        public void ChangeBlacklistWithID(int id)
        {
            // A missing row gives -1, and the event is still raised with the ID, so subscribers
            // hear about every blacklisting.
            int listItemWithID = this.GetListItemWithID(id);
            if (listItemWithID >= 0)
            {
                this.lsvVisitor.Items[listItemWithID].Remove();
            }
            if (this.onChangeBlacklist != null)
            {
                this.onChangeBlacklist(JOB.ADD, id);
            }
        }

        /// <summary>
        /// Covers the popup's Refresh, SetColumns, FindUser and Save choices with the same steps as
        /// the matching toolbar buttons. Any other ClickType only hides the popup.
        /// </summary>
        private void ctmPopup_onClick(ClickType type)
        {
            // The popup is hidden first so it is not left over the dialogs opened below.
            this.m_lstMenu.Hide();
            // The Refresh branch reloads the caches before redrawing, for the same reason as in
            // btnRefresh_Click.
            if (type == ClickType.Refresh)
            {
                WaitDialog.Show(false);
                WaitDialog.Message(Global.strProcessing);
                this.RefreshData();
                WaitDialog.Message(MultiLanguage.GetText(MultiLanUnique.TDS_INIT_VISITORLIST));
                this.SetListData();
                WaitDialog.Close();
            }
            else if (type == ClickType.SetColumns)
            {
                SetListColumnFm fm = new SetListColumnFm(ColumnType.Visitor);
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    FileManager manager = new FileManager();
                    string str = manager.ReadToEnd(string.Format("{0}\\config\\VisitorListColumn.dat", Global.StartupPath));
                    this.m_colLst.Set(str.Split(new char[] { ',' }));
                    this.InitControlText();
                    this.SetListData();
                }
            }
            else if (type == ClickType.FindUser)
            {
                FindUserFm fm2 = new FindUserFm(1, this.lsvVisitor.m_PageRowCount);
                fm2.onClick += new FindUserFm.FindUserDelegate(this.dlg_onFind);
                fm2.onDoubleClick += new FindUserFm.FindUserDelegate(this.dlg_onDoubleClick);
                fm2.ShowDialog();
                fm2.onClick -= new FindUserFm.FindUserDelegate(this.dlg_onFind);
                fm2.onDoubleClick -= new FindUserFm.FindUserDelegate(this.dlg_onDoubleClick);
            }
            else if (type == ClickType.Save)
            {
                SaveFileDialog dialog = new SaveFileDialog {
                    Filter = "CSV Files (*.csv) |*.csv",
                    FileName = string.Format("VisitorViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"))
                };
                if (dialog.ShowDialog(this) != DialogResult.Cancel)
                {
                    if (!dialog.FileName.EndsWith("csv"))
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MISMATCH_FILE_FORMAT));
                    }
                    else
                    {
                        WaitDialog.Show(true);
                        WaitDialog.Message(Global.strProcessing);
                        this.lsvVisitor.SaveTextFile(dialog.FileName, 1, true);
                        WaitDialog.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Same reload and redraw as btnRefresh_Click, with one wait message kept through both
        /// steps.
        /// </summary>
        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            WaitDialog.Show(false);
            WaitDialog.Message(Global.strProcessing);
            this.RefreshData();
            this.SetListData();
            WaitDialog.Close();
        }

        /// <summary>
        /// An empty column file leaves the current layout in place, but the headers and rows are
        /// still rebuilt from it.
        /// </summary>
        private void mnuSetColumn_Click(object sender, EventArgs e)
        {
            SetListColumnFm fm = new SetListColumnFm(ColumnType.Visitor);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                FileManager manager = new FileManager();
                string str = manager.ReadToEnd(string.Format("{0}\\config\\VisitorListColumn.dat", Global.StartupPath));
                if (!string.IsNullOrEmpty(str))
                {
                    this.m_colLst.Set(str.Split(new char[] { ',' }));
                }
                this.InitControlText();
                this.SetListData();
            }
        }

        /// <summary>
        /// Passes 0 as the dialog's second argument and attaches only the single-click handler, so
        /// a double click on a result opens nothing from here.
        /// </summary>
        private void mnu_findUser_Click(object sender, EventArgs e)
        {
            FindUserFm fm = new FindUserFm(1, 0);
            fm.onClick += new FindUserFm.FindUserDelegate(this.dlg_onFind);
            fm.ShowDialog();
            fm.onClick -= new FindUserFm.FindUserDelegate(this.dlg_onFind);
        }

        /// <summary>
        /// Removes the row and, when fast search is on, the user's templates, then shows the
        /// remaining row count.
        /// </summary>
        public void DeleteViewItemWithID(int uid)
        {
            // The fast-search removal uses uid even when no row was found, so the index is cleared
            // for users that were not on screen.
            int listItemWithID = this.GetListItemWithID(uid);
            if (listItemWithID >= 0)
            {
                this.lsvVisitor.Items[listItemWithID].Remove();
            }
            if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
            {
                Global.BioAPI_fastSearch.RemoveUser((uint) uid);
            }
            // Shows the localized list title and total-count label, followed by the number of rows
            // left after the removal.
            this.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_REGVISITORLIST), MultiLanguage.GetText(MultiLanUnique.TDS_TOTALCOUNT), this.lsvVisitor.Items.Count);
        }

        /// <summary>
        /// A failed delete leaves the row and its fast-search entry in place.
        /// </summary>
        private void dletefm_onDelete(int id, bool isSucces)
        {
            if (isSucces)
            {
                this.DeleteViewItemWithID(id);
            }
        }

        /// <summary>
        /// Opens the edit dialog for a double-clicked search result. page is not read. For example,
        /// without paging, uid 42 opens only when a row with Name "42" exists.
        /// </summary>
        private void dlg_onDoubleClick(int uid, int page)
        {
            if (!SystemConfig.LogonInfo.auth.Visitor_mod)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_MOD_VISITOR));
                return;
            }
            // With paging the ID may sit on another page, so only its sign is checked. Without
            // paging it must be a loaded row.
            if ((this.lsvVisitor.Paging || (this.lsvVisitor.Items.IndexOfKey(uid.ToString()) >= 0)) && (uid >= 0))
            {
                InfoVisitorFm fm = new InfoVisitorFm(JOB.MODIFY);
                fm.onUpdate += new InfoVisitorFm.UpdateDelegate(this.upDlg_onUpdate);
                fm.UserID = uid;
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// Moves the selection to the matching row. The old selection is cleared first so only the
        /// found row ends up selected. page is not read.
        /// </summary>
        private void dlg_onFind(int id, int page)
        {
            // Only loaded rows can be found by key, so nothing happens while paging.
            if (!this.lsvVisitor.Paging)
            {
                int index = this.lsvVisitor.Items.IndexOfKey(id.ToString());
                if (index > -1)
                {
                    this.lsvVisitor.SelectedItems.Clear();
                    this.lsvVisitor.Items[index].EnsureVisible();
                    this.lsvVisitor.Items[index].Selected = true;
                    this.lsvVisitor.Items[index].Focused = true;
                }
            }
        }

        /// <summary>
        /// Shows the localized step message with current and total counts on the wait dialog.
        /// </summary>
        public void dbFunc_onUpdateMsg(string msg, int cCount, int tCount)
        {
            WaitDialog.Message(MultiLanguage.GetText(msg), cCount, tCount);
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base control releases
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Linear search over cell 1 that returns the row index, or -1 when the ID is absent. Cost
        /// grows with the row count, and SetListData calls it once per user.
        /// </summary>
        private int GetListItemWithID(int id)
        {
            int count = this.lsvVisitor.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (Convert.ToInt32(this.lsvVisitor.Items[i].SubItems[1].Text) == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Sets the localized title and button text, then rebuilds every header from m_colLst.
        /// Callers that change the layout run SetListData right after, so the rows get cells for
        /// the new headers.
        /// </summary>
        public void InitControlText()
        {
            this.lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_VISITOR);
            this.btnFind.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FIND);
            this.btnSetColumns.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SETCOLUMNS);
            this.btnRefresh.Text = MultiLanguage.GetText(MultiLanUnique.TDM_REFRESH);
            this.btnSave.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SAVE);
            this.lsvVisitor.ClearColumns();
            // The first two headers match cell 0 (blank, carrying the check box, 25 px) and cell 1
            // (padded ID, 80 px). Every row fills these two, whatever the column file says.
            ColumnHeaderEx column = new ColumnHeaderEx {
                ColumnText = MultiLanguage.GetText(MultiLanUnique.TDS_MARK_ALLCANCEL),
                Width = 0x19
            };
            this.lsvVisitor.AddColumn(column);
            column = new ColumnHeaderEx {
                ColumnText = MultiLanguage.GetText(MultiLanUnique.TDS_ID),
                Width = 0x50
            };
            this.lsvVisitor.AddColumn(column);
            // Headers are added in the order of the column file, while rows fill their cells in
            // the fixed order in code. The file must keep that order for headers and cells to line
            // up. Hidden entries get neither a header nor a cell.
            foreach (ColumnInfo info in this.m_colLst.Gets())
            {
                string unique = info.Name;
                int size = info.Size;
                bool visible = info.Visible;
                if (visible)
                {
                    column = new ColumnHeaderEx {
                        ColumnText = MultiLanguage.GetText(unique),
                        Width = size
                    };
                    this.lsvVisitor.AddColumn(column);
                }
            }
            // Called once, after all headers are added, so the control applies the whole header
            // set in one step.
            this.lsvVisitor.UpdateColumns();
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
        /// The loading circle is hidden and add and delete are enabled only after the rows are
        /// built.
        /// </summary>
        public void InitData()
        {
            // The circle is turned on before SetListData starts, so it stays visible while the
            // rows are built.
            dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView, bool>(this, l => l.m_loadingCircle.Visible = true);
            this.SetListData();
            dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView>(this, delegate (ucVisitorView l) {
                l.m_loadingCircle.Visible = false;
                l.btnAdd.Enabled = true;
                l.btnDelete.Enabled = true;
                l.m_lstMenu.Hide();
                if (SystemConfig.RemoteConfig.General.MenuCollapsed)
                {
                    l.btnShwoSlideMenu.Visible = true;
                }
                else
                {
                    l.btnShwoSlideMenu.Visible = false;
                }
            });
        }

        /// <summary>
        /// Applies the font to the panel, title, add and delete buttons and the help popup, then
        /// lays the toolbar out again from the right edge.
        /// </summary>
        public void InitFont(System.Drawing.Font font)
        {
            this.Font = font;
            this.pnlTop.Font = font;
            // The title keeps its own point size and takes only the configured font name and the
            // bold flag of the given font.
            this.lblTitle.Font = new System.Drawing.Font(SystemConfig.RemoteConfig.General.FontName, this.lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            this.btnAdd.Font = font;
            this.btnDelete.Font = font;
            this.pophelpCtrl.TextFontName = font.Name;
            // Buttons are laid out right to left from btnSave, 60 px from the panel edge with 20
            // px gaps. With a 1013 px panel and 35 px buttons, btnSave lands at x 918 and
            // btnRefresh at x 863.
            this.btnSave.Location = new System.Drawing.Point(this.pnlTop.Width - this.btnSave.Size.Width - 60, 20);
            this.btnRefresh.Location = new System.Drawing.Point(this.btnSave.Location.X - this.btnRefresh.Size.Width - 20, 20);
            this.btnSetColumns.Location = new System.Drawing.Point(this.btnRefresh.Location.X - this.btnSetColumns.Size.Width - 20, 20);
            this.btnFind.Location = new System.Drawing.Point(this.btnSetColumns.Location.X - this.btnFind.Size.Width - 20, 20);
            // Repaints so the separators drawn in pnlTop_Paint follow the moved buttons.
            this.pnlTop.Invalidate();
        }

        /// <summary>
        /// Builds the top toolbar panel and the main panel that holds lsvVisitor and the help
        /// popup. btnAdd, btnDelete and btnSearchAuthMethod sit on the control itself and start
        /// hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucVisitorView));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnSave = new dravalix.controls.LabelEx();
            this.btnRefresh = new dravalix.controls.LabelEx();
            this.btnSetColumns = new dravalix.controls.LabelEx();
            this.btnFind = new dravalix.controls.LabelEx();
            this.btnShwoSlideMenu = new dravalix.controls.PictureBoxEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnHome = new dravalix.controls.PictureBoxEx();
            this.btnSearchAuthMethod = new dravalix.controls.LabelEx();
            this.btnDelete = new dravalix.controls.LabelEx();
            this.btnAdd = new dravalix.controls.LabelEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelEx2 = new dravalix.controls.LabelEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lsvVisitor = new dravalix.controls.ListViewCustomEx();
            this.pophelpCtrl = new dravalix.controls.PopupHelpCtrl();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShwoSlideMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.btnSave);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.btnSetColumns);
            this.pnlTop.Controls.Add(this.btnFind);
            this.pnlTop.Controls.Add(this.btnShwoSlideMenu);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.btnHome);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1013, 60);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(855, 24);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(35, 12);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "#저장";
            this.btnSave.TextColor = System.Drawing.Color.White;
            this.btnSave.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnSave.TextEnterColor = System.Drawing.Color.Empty;
            this.btnSave.TextLength = 9F;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(785, 24);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(35, 12);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.Text = "#갱신";
            this.btnRefresh.TextColor = System.Drawing.Color.White;
            this.btnRefresh.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnRefresh.TextEnterColor = System.Drawing.Color.Empty;
            this.btnRefresh.TextLength = 9F;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSetColumns
            // 
            this.btnSetColumns.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSetColumns.AutoSize = true;
            this.btnSetColumns.BackColor = System.Drawing.Color.Transparent;
            this.btnSetColumns.ForeColor = System.Drawing.Color.White;
            this.btnSetColumns.Location = new System.Drawing.Point(693, 24);
            this.btnSetColumns.Name = "btnSetColumns";
            this.btnSetColumns.Size = new System.Drawing.Size(59, 12);
            this.btnSetColumns.TabIndex = 8;
            this.btnSetColumns.Text = "#컬럼설정";
            this.btnSetColumns.TextColor = System.Drawing.Color.White;
            this.btnSetColumns.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnSetColumns.TextEnterColor = System.Drawing.Color.Empty;
            this.btnSetColumns.TextLength = 9F;
            this.btnSetColumns.Click += new System.EventHandler(this.btnSetColumns_Click);
            // 
            // btnFind
            // 
            this.btnFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnFind.AutoSize = true;
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(595, 24);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(35, 12);
            this.btnFind.TabIndex = 7;
            this.btnFind.Text = "#찾기";
            this.btnFind.TextColor = System.Drawing.Color.White;
            this.btnFind.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnFind.TextEnterColor = System.Drawing.Color.Empty;
            this.btnFind.TextLength = 9F;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnShwoSlideMenu
            // 
            this.btnShwoSlideMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnShwoSlideMenu.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShwoSlideMenu.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_right_nev_click;
            this.btnShwoSlideMenu.ButtonEnter = null;
            this.btnShwoSlideMenu.ButtonLeave = null;
            this.btnShwoSlideMenu.ButtonText = "";
            this.btnShwoSlideMenu.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShwoSlideMenu.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnShwoSlideMenu.ButtonTextSize = 1;
            this.btnShwoSlideMenu.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShwoSlideMenu.Location = new System.Drawing.Point(963, 0);
            this.btnShwoSlideMenu.Name = "btnShwoSlideMenu";
            this.btnShwoSlideMenu.Size = new System.Drawing.Size(50, 60);
            this.btnShwoSlideMenu.TabIndex = 6;
            this.btnShwoSlideMenu.TabStop = false;
            this.btnShwoSlideMenu.Click += new System.EventHandler(this.btnShwoSlideMenu_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(50, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(129, 19);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "방문객 리스트";
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Transparent;
            this.btnHome.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHome.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_icon_home_click;
            this.btnHome.ButtonEnter = null;
            this.btnHome.ButtonLeave = null;
            this.btnHome.ButtonText = "";
            this.btnHome.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHome.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnHome.ButtonTextSize = 1;
            this.btnHome.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.Location = new System.Drawing.Point(3, 7);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(40, 40);
            this.btnHome.TabIndex = 4;
            this.btnHome.TabStop = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // btnSearchAuthMethod
            // 
            this.btnSearchAuthMethod.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnSearchAuthMethod.AutoSize = true;
            this.btnSearchAuthMethod.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchAuthMethod.Enabled = false;
            this.btnSearchAuthMethod.ForeColor = System.Drawing.Color.White;
            this.btnSearchAuthMethod.Location = new System.Drawing.Point(672, 100);
            this.btnSearchAuthMethod.Name = "btnSearchAuthMethod";
            this.btnSearchAuthMethod.Size = new System.Drawing.Size(131, 12);
            this.btnSearchAuthMethod.TabIndex = 2;
            this.btnSearchAuthMethod.Text = "#방문객 인증 수단 조회";
            this.btnSearchAuthMethod.TextColor = System.Drawing.Color.White;
            this.btnSearchAuthMethod.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnSearchAuthMethod.TextEnterColor = System.Drawing.Color.Empty;
            this.btnSearchAuthMethod.TextLength = 9F;
            this.btnSearchAuthMethod.Visible = false;
            this.btnSearchAuthMethod.Click += new System.EventHandler(this.btnSearchAuthMethod_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnDelete.AutoSize = true;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Enabled = false;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(868, 100);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 12);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "#방문객 삭제";
            this.btnDelete.TextColor = System.Drawing.Color.White;
            this.btnDelete.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnDelete.TextEnterColor = System.Drawing.Color.Empty;
            this.btnDelete.TextLength = 9F;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Enabled = false;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(868, 124);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 12);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "#방문객 추가";
            this.btnAdd.TextColor = System.Drawing.Color.White;
            this.btnAdd.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.btnAdd.TextEnterColor = System.Drawing.Color.Empty;
            this.btnAdd.TextLength = 9F;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(30, 30);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.ForeColor = System.Drawing.Color.White;
            this.labelEx2.Location = new System.Drawing.Point(13, 12);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(121, 19);
            this.labelEx2.TabIndex = 0;
            this.labelEx2.Text = "#방문객 추가";
            this.labelEx2.TextColor = System.Drawing.Color.White;
            this.labelEx2.TextDownColor = System.Drawing.Color.FromArgb(163, 232, 17);
            this.labelEx2.TextEnterColor = System.Drawing.Color.Empty;
            this.labelEx2.TextLength = 9F;
            this.labelEx2.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.pnlMain.Controls.Add(this.lsvVisitor);
            this.pnlMain.Controls.Add(this.pophelpCtrl);
            this.pnlMain.Location = new System.Drawing.Point(0, 60);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(600, 500);
            this.pnlMain.TabIndex = 2;
            // 
            // lsvVisitor
            // 
            this.lsvVisitor.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right;
            this.lsvVisitor.AutoScroll = true;
            this.lsvVisitor.BackColor = System.Drawing.Color.FromArgb(74, 72, 85);
            this.lsvVisitor.CheckBoxes = true;
            this.lsvVisitor.ColumnHeaderHeight = 30;
            this.lsvVisitor.Columns = new dravalix.controls.ColumnHeaderEx[0];
            this.lsvVisitor.GridLinesColor = System.Drawing.Color.FromArgb(62, 58, 72);
            this.lsvVisitor.HideSelection = false;
            this.lsvVisitor.ListBackColor = System.Drawing.Color.FromArgb(43, 46, 55);
            this.lsvVisitor.ListContextMenu = null;
            this.lsvVisitor.Location = new System.Drawing.Point(20, 20);
            this.lsvVisitor.MouseHoverRecEvent = false;
            this.lsvVisitor.MultiSelect = true;
            this.lsvVisitor.Name = "lsvVisitor";
            this.lsvVisitor.PageRowCount = 1000;
            this.lsvVisitor.Paging = false;
            this.lsvVisitor.Size = new System.Drawing.Size(560, 460);
            this.lsvVisitor.SmallImageList = this.imageList1;
            this.lsvVisitor.SortList = true;
            this.lsvVisitor.TabIndex = 0;
            this.lsvVisitor.Visitor = true;
            this.lsvVisitor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsvVisitor_MouseClick);
            this.lsvVisitor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lsvVisitor_DoubleClick);
            // 
            // pophelpCtrl
            // 
            this.pophelpCtrl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            // The .resx never came with the first commit: a blank placeholder.
            this.pophelpCtrl.BackgroundImage = new System.Drawing.Bitmap(16, 16);
            this.pophelpCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pophelpCtrl.F1HelpText = "";
            this.pophelpCtrl.Location = new System.Drawing.Point(565, 3);
            this.pophelpCtrl.MaximumSize = new System.Drawing.Size(25, 25);
            this.pophelpCtrl.Name = "pophelpCtrl";
            this.pophelpCtrl.Size = new System.Drawing.Size(15, 15);
            this.pophelpCtrl.TabIndex = 5;
            this.pophelpCtrl.TextFontName = "Segoe UI";
            // 
            // ucVisitorView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.btnSearchAuthMethod);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Name = "ucVisitorView";
            this.Size = new System.Drawing.Size(1013, 739);
            this.Resize += new System.EventHandler(this.ucVisitorView_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShwoSlideMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The same cell-1 linear search as GetListItemWithID, returning the row index or -1.
        /// </summary>
        private int LIstIndex(int id)
        {
            for (int i = 0; i < this.lsvVisitor.Items.Count; i++)
            {
                if (Convert.ToInt32(this.lsvVisitor.Items[i].SubItems[1].Text) == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Rewrites code cells after a code table changes. In each row, the cell whose current code
        /// equals code, in the column chosen by col, becomes "code : name" on ADD or MODIFY.
        /// Common.GetCode is given the cell text to compare. Other job values leave a matched cell
        /// untouched.
        /// </summary>
        public void ModifyViewItemWithCode(JOB job, MultiLanUnique col, string code, string name)
        {
            for (int i = 0; i < this.lsvVisitor.Items.Count; i++)
            {
                // index starts at the ID cell and is bumped for each visible column before that
                // column is checked, mirroring the cell order used when rows are built. Hidden
                // columns have no cell and are not counted.
                int index = 1;
                // With every column visible, the location cell is 4, access group 7, branch 8 and
                // department 9. Hiding TDS_NAME moves each of them down by one.
                if (this.m_colLst.Visible("TDS_NAME"))
                {
                    index++;
                }
                if (this.m_colLst.Visible("TDS_SOCIALID"))
                {
                    index++;
                }
                if (this.m_colLst.Visible("TDS_LOCATION"))
                {
                    index++;
                    // A cell is rewritten only when its current code equals code. col picks which
                    // of the four code columns is meant.
                    if (((long) col == 0x5f5L) && (code == Common.GetCode(this.lsvVisitor.Items[i].SubItems[index].Text)))
                    {
                        if ((job == JOB.ADD) || (job == JOB.MODIFY))
                        {
                            // For example, code "01" with name "Lobby" turns the cell into "01 :
                            // Lobby".
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", code, name);
                        }
                        else if (job == JOB.DELETE)
                        {
                            // A deleted code is shown as "****" with a placeholder text, so the
                            // stale name does not stay on screen.
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE));
                        }
                        // Each col value names one column, so once it is handled the rest of this
                        // row is skipped.
                        continue;
                    }
                }
                if (this.m_colLst.Visible("TDS_VISITOR_COMPANY"))
                {
                    index++;
                }
                if (this.m_colLst.Visible("TDS_VISITOR_INFO"))
                {
                    index++;
                }
                if (this.m_colLst.Visible("TDS_ACCESSGROUP"))
                {
                    index++;
                    if (((long) col == 0x550L) && (code == Common.GetCode(this.lsvVisitor.Items[i].SubItems[index].Text)))
                    {
                        if ((job == JOB.ADD) || (job == JOB.MODIFY))
                        {
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", code, name);
                        }
                        else if (job == JOB.DELETE)
                        {
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE));
                        }
                        continue;
                    }
                }
                if (this.m_colLst.Visible("TDS_VISIT_BRANCH"))
                {
                    index++;
                    if (((long) col == 0x541L) && (code == Common.GetCode(this.lsvVisitor.Items[i].SubItems[index].Text)))
                    {
                        if ((job == JOB.ADD) || (job == JOB.MODIFY))
                        {
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", code, name);
                        }
                        else if (job == JOB.DELETE)
                        {
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE));
                        }
                        continue;
                    }
                }
                if (this.m_colLst.Visible("TDS_VISIT_DEPARTMENT"))
                {
                    index++;
                    // The department block is the last code column, so a match here needs no
                    // continue and the loop moves to the next row.
                    if (((long) col == 0x546L) && (code == Common.GetCode(this.lsvVisitor.Items[i].SubItems[index].Text)))
                    {
                        if ((job == JOB.ADD) || (job == JOB.MODIFY))
                        {
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", code, name);
                        }
                        else if (job == JOB.DELETE)
                        {
                            this.lsvVisitor.Items[i].SubItems[index].Text = string.Format("{0} : {1}", "****", MultiLanguage.GetText(MultiLanUnique.TDS_UNASSIGNED_CODE));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one visitor at the top of the list and does nothing if the ID is already shown.
        /// User or visitor records missing from the caches are read from the database and added, so
        /// later lookups find them.
        /// </summary>
        public void InsertViewItemWithID(int uid)
        {
            // The duplicate check scans every row first, so each insert into a long list costs one
            // full pass before any database work.
            if (this.GetListItemWithID(uid) < 0)
            {
                // DBFunction serves the cache misses below and also the card and fingerprint
                // reads, which always go to the database.
                DBFunction dbFunction = new DBFunction();
                dravalix.datamodel.User user = SystemConfig.UserInfo.GetUser(uid);
                if (user == null)
                {
                    user = dbFunction.GetUser(uid);
                    SystemConfig.UserInfo.Add(user);
                }
                Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(uid);
                if (visitor == null)
                {
                    visitor = dbFunction.GetVisitor(uid);
                    SystemConfig.VisitorInfo.Add(visitor);
                }
                // Name holds the unpadded ID, which IndexOfKey uses in the find handlers. Cell 1
                // holds the ID padded to uidCipher digits, so uidCipher 8 turns 42 into
                // "00000042". GetListItemWithID reads that cell back with Convert.ToInt32, which
                // accepts the leading zeros.
                ListViewItem item = new ListViewItem("", user.ID.ToString()) {
                    Name = user.ID.ToString()
                };
                item.SubItems.Add(user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                if (this.m_colLst.Visible("TDS_NAME"))
                {
                    item.SubItems.Add(user.Name);
                }
                if (this.m_colLst.Visible("TDS_SOCIALID"))
                {
                    item.SubItems.Add(user.Unique);
                }
                if (this.m_colLst.Visible("TDS_LOCATION"))
                {
                    // GetCodeNameString is given a code table and the record's code. The same call
                    // shape fills the access group, branch and department cells.
                    item.SubItems.Add(Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, user.PassbackStatus));
                }
                if (this.m_colLst.Visible("TDS_VISITOR_COMPANY"))
                {
                    item.SubItems.Add(visitor.Company);
                }
                if (this.m_colLst.Visible("TDS_VISITOR_INFO"))
                {
                    item.SubItems.Add(visitor.Info);
                }
                if (this.m_colLst.Visible("TDS_ACCESSGROUP"))
                {
                    item.SubItems.Add(Common.GetCodeNameString(SystemConfig.AccessInfo, user.AccessGroup));
                }
                if (this.m_colLst.Visible("TDS_VISIT_BRANCH"))
                {
                    item.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, visitor.Office));
                }
                if (this.m_colLst.Visible("TDS_VISIT_DEPARTMENT"))
                {
                    item.SubItems.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo, visitor.Post));
                }
                if (this.m_colLst.Visible("TDS_VISIT_PERSON"))
                {
                    item.SubItems.Add(visitor.Target);
                }
                if (this.m_colLst.Visible("TDS_VISIT_PURPOSE"))
                {
                    item.SubItems.Add(visitor.Goal);
                }
                int fingerCount = 0;
                int cardCount = 0;
                // Cards are counted even when their column is hidden, because the colour rule
                // below needs the number.
                cardCount = dbFunction.GetUserCard(user.ID).Count;
                // The fingerprint record is read even when its column is hidden, but it is used
                // only inside the visible branch.
                UserFinger finger = dbFunction.GetUserFinger(uid);
                if (this.m_colLst.Visible("TDS_FINGERPRINT_COUNT"))
                {
                    if ((finger == null) || string.IsNullOrEmpty(finger.strTextFIR))
                    {
                        item.SubItems.Add("0");
                    }
                    else
                    {
                        // The stored text-encoded FIR is turned into templates only to read
                        // FingerNum. The same input is then added to the fast-search index under
                        // finger.ID.
                        UCBioAPI.Type.FIR_TEXTENCODE fir_textencode = new UCBioAPI.Type.FIR_TEXTENCODE {
                            IsWideChar = finger.IsWideChar != 0
                        };
                        fir_textencode.TextFIR = finger.strTextFIR;
                        UCBioAPI.Type.INPUT_FIR p = new UCBioAPI.Type.INPUT_FIR {
                            Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE
                        };
                        p.InputFIR.TextFIR = fir_textencode;
                        UCBioAPI.Export.EXPORT_DATA export = new UCBioAPI.Export.EXPORT_DATA();
                        UCBioAPI.Export exporter = new UCBioAPI.Export(Global.ucBioAPI);
                        // SIZE400 sets the template size for the conversion. Only FingerNum is
                        // taken from the result.
                        exporter.FIRToTemplate(p, out export, UCBioAPI.Type.TEMPLATE_TYPE.SIZE400);
                        fingerCount = export.FingerNum;
                        item.SubItems.Add(fingerCount.ToString());
                        if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                        {
                            UCBioAPI.FastSearch.FP_INFO[] fp_infoArray;
                            // The out array filled by AddFIR is not read after the call.
                            Global.BioAPI_fastSearch.AddFIR(p, (uint) finger.ID, out fp_infoArray);
                        }
                    }
                }
                if (this.m_colLst.Visible("TDS_CARD_COUNT"))
                {
                    item.SubItems.Add(cardCount.ToString());
                }
                // fingerCount stays 0 when the fingerprint column is hidden, so then only cards decide the
                // colour.
                if ((fingerCount == 0) && (cardCount == 0))
                {
                    item.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.NoAuthUserListColor);
                }
                // Index 0 puts the new visitor above every row that SetListData built.
                this.lsvVisitor.InsertItem(0, item);
                this.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_REGVISITORLIST), MultiLanguage.GetText(MultiLanUnique.TDS_TOTALCOUNT), this.lsvVisitor.Items.Count);
            }
        }

        /// <summary>
        /// The Visitor_mod right is checked before the selection, so a user without it gets the
        /// message on any double click. A saved edit comes back through upDlg_onUpdate.
        /// </summary>
        private void lsvVisitor_DoubleClick(object sender, MouseEventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Visitor_mod)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_AUTHORITY), MultiLanguage.GetText(MultiLanUnique.TDS_MOD_VISITOR));
            }
            else if (this.lsvVisitor.SelectedItems.Count >= 1)
            {
                // Only the first selected row is opened, and its ID comes from cell 1.
                int id = Convert.ToInt32(this.lsvVisitor.SelectedItems[0].SubItems[1].Text);
                // Negative IDs open no dialog.
                if (id >= 0)
                {
                    InfoVisitorFm fm = new InfoVisitorFm(JOB.MODIFY);
                    fm.onUpdate += new InfoVisitorFm.UpdateDelegate(this.upDlg_onUpdate);
                    fm.UserID = id;
                    fm.ShowDialog();
                }
            }
        }

        private void lsvVisitor_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Rewrites an existing row from the caches. The user and visitor must already be cached,
        /// because this method reads no fallback from the database. isFPAndFAUp decides whether
        /// fingerprints are read again and re-indexed.
        /// </summary>
        public void ModifyViewItemWithID(int id, bool isFPAndFAUp = true)
        {
            dravalix.datamodel.User user = SystemConfig.UserInfo.GetUser(id);
            Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(id);
            UserFinger finger = null;
            if (isFPAndFAUp)
            {
                DBFunction dbFunction = new DBFunction();
                finger = dbFunction.GetUserFinger(id);
            }
            // Cells follow the same fixed order as in InsertViewItemWithID and SetListData. Cell 0
            // is blank, cell 1 holds the padded ID, and then there is one cell for each visible
            // column. Any branch that skips a write must still advance index, or later values land
            // in the wrong columns.
            int index = 1;
            // A row that is not found is handled by the else branch at the end, which inserts
            // instead.
            int listItemWithID = this.GetListItemWithID(id);
            if (listItemWithID > -1)
            {
                // Cell 1 is rewritten with the padded ID, and index then points at the first
                // optional cell.
                this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
                if (this.m_colLst.Visible("TDS_NAME"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = user.Name;
                }
                if (this.m_colLst.Visible("TDS_SOCIALID"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = user.Unique;
                }
                if (this.m_colLst.Visible("TDS_LOCATION"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, user.PassbackStatus);
                }
                if (this.m_colLst.Visible("TDS_VISITOR_COMPANY"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = visitor.Company;
                }
                if (this.m_colLst.Visible("TDS_VISITOR_INFO"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = visitor.Info;
                }
                if (this.m_colLst.Visible("TDS_ACCESSGROUP"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = Common.GetCodeNameString(SystemConfig.AccessInfo, user.AccessGroup);
                }
                if (this.m_colLst.Visible("TDS_VISIT_BRANCH"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = Common.GetCodeNameString(SystemConfig.BranchInfo, visitor.Office);
                }
                if (this.m_colLst.Visible("TDS_VISIT_DEPARTMENT"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = Common.GetCodeNameString(SystemConfig.DepartmentInfo, visitor.Post);
                }
                if (this.m_colLst.Visible("TDS_VISIT_PERSON"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = visitor.Target;
                }
                if (this.m_colLst.Visible("TDS_VISIT_PURPOSE"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = visitor.Goal;
                }
                int fingerCount = 0;
                int numFromUser = 0;
                DBFunction dbFunction = new DBFunction();
                // Cards are read on every call, whatever isFPAndFAUp says, because both the card
                // cell and the colour rule use the count.
                numFromUser = dbFunction.GetUserCard(user.ID).Count;
                if (this.m_colLst.Visible("TDS_FINGERPRINT_COUNT") && isFPAndFAUp)
                {
                    if ((finger == null) || string.IsNullOrEmpty(finger.strTextFIR))
                    {
                        this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = "0";
                        // With no enrolled fingerprint the user is also taken out of the
                        // fast-search index, so an old template can no longer match.
                        if (Global.BioAPI_fastSearch != null)
                        {
                            Global.BioAPI_fastSearch.RemoveUser((uint) id);
                        }
                    }
                    else
                    {
                        UCBioAPI.Type.FIR_TEXTENCODE fir_textencode = new UCBioAPI.Type.FIR_TEXTENCODE {
                            IsWideChar = finger.IsWideChar != 0
                        };
                        fir_textencode.TextFIR = finger.strTextFIR;
                        UCBioAPI.Type.INPUT_FIR p = new UCBioAPI.Type.INPUT_FIR {
                            Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE
                        };
                        p.InputFIR.TextFIR = fir_textencode;
                        UCBioAPI.Export.EXPORT_DATA export = new UCBioAPI.Export.EXPORT_DATA();
                        UCBioAPI.Export exporter = new UCBioAPI.Export(Global.ucBioAPI);
                        exporter.FIRToTemplate(p, out export, UCBioAPI.Type.TEMPLATE_TYPE.SIZE400);
                        fingerCount = export.FingerNum;
                        this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = fingerCount.ToString();
                        if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
                        {
                            UCBioAPI.FastSearch.FP_INFO[] fp_infoArray;
                            // The user's old templates are dropped before the new ones are added,
                            // so the fast-search index holds only the current set.
                            Global.BioAPI_fastSearch.RemoveUser((uint) id);
                            Global.BioAPI_fastSearch.AddFIR(p, (uint) finger.ID, out fp_infoArray);
                        }
                    }
                }
                else if (this.m_colLst.Visible("TDS_FINGERPRINT_COUNT"))
                {
                    // The fingerprint cell keeps its old text when fingerprints are not re-read.
                    // index still steps past it so the card count lands in its own cell.
                    index++;
                }
                if (this.m_colLst.Visible("TDS_CARD_COUNT"))
                {
                    this.lsvVisitor.Items[listItemWithID].SubItems[index++].Text = numFromUser.ToString();
                }
                // fingerCount stays 0 when fingerprints were not re-read or the column is hidden, so the
                // colour then rests on the card count alone. The else branch resets a row that has
                // gained a credential.
                if ((fingerCount == 0) && (numFromUser == 0))
                {
                    this.lsvVisitor.Items[listItemWithID].ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.NoAuthUserListColor);
                }
                else
                {
                    // White is the normal row text colour, put back here once the user has at
                    // least one counted credential.
                    this.lsvVisitor.Items[listItemWithID].ForeColor = Color.White;
                }
            }
            else
            {
                // A visitor with no row yet gets a new one instead of an update.
                this.InsertViewItemWithID(id);
            }
        }

        /// <summary>
        /// Draws a separator after each toolbar button, plus a band at the left. Positions are read
        /// from the buttons' current locations, so the lines follow any layout change once the
        /// panel repaints.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(Color.FromArgb(0x57, 0x4e, 0x47));
            SolidBrush brush2 = new SolidBrush(Color.FromArgb(160, 0x98, 0x8d));
            // Each button gets a dark line and a light line, each 1 px wide and 12 px tall from y
            // 22. They sit 10 and 11 px past the button's right edge, taken from its current
            // location.
            e.Graphics.FillRectangle(brush, new Rectangle((this.btnFind.Location.X + this.btnFind.Size.Width) + 10, 0x16, 1, 12));
            e.Graphics.FillRectangle(brush2, new Rectangle((this.btnFind.Location.X + this.btnFind.Size.Width) + 11, 0x16, 1, 12));
            e.Graphics.FillRectangle(brush, new Rectangle((this.btnSetColumns.Location.X + this.btnSetColumns.Size.Width) + 10, 0x16, 1, 12));
            e.Graphics.FillRectangle(brush2, new Rectangle((this.btnSetColumns.Location.X + this.btnSetColumns.Size.Width) + 11, 0x16, 1, 12));
            e.Graphics.FillRectangle(brush, new Rectangle((this.btnRefresh.Location.X + this.btnRefresh.Size.Width) + 10, 0x16, 1, 12));
            e.Graphics.FillRectangle(brush2, new Rectangle((this.btnRefresh.Location.X + this.btnRefresh.Size.Width) + 11, 0x16, 1, 12));
            // For example, btnSave at x 918 with a width of 35 gets its dark line at x 963 and its
            // light line at x 964.
            e.Graphics.FillRectangle(brush, new Rectangle((this.btnSave.Location.X + this.btnSave.Size.Width) + 10, 0x16, 1, 12));
            e.Graphics.FillRectangle(brush2, new Rectangle((this.btnSave.Location.X + this.btnSave.Size.Width) + 11, 0x16, 1, 12));
            SolidBrush brush3 = new SolidBrush(Color.FromArgb(50, 0x99, 0x99, 0x9a));
            // Draws a translucent band over the left 200 px, behind the home button and title.
            e.Graphics.FillRectangle(brush3, new Rectangle(0, 0, 200, this.pnlTop.Height));
        }

        /// <summary>
        /// Reloads all visitors from the database through the UDB server into the shared caches.
        /// Failures are only logged, so callers then show whatever the caches hold.
        /// </summary>
        private void RefreshData()
        {
            UDBClient client = new UDBClient("RefreshVisitor");
			try
			{
				string svrInfo = "";
				// svrInfo is filled by svrConnect but not read afterwards.
				switch (client.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref svrInfo))
				{
					// 0 means the server connection succeeded; any other result ends the refresh.
					case 0:
						{
							string dbSource = "";
							// The source lookup must succeed before the database connect is tried.
							if (client.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dbSource) == 0)
							{
								if (client.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
								{
									udb_log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
									client.svrDisconnect();
									return;
								}
							}
							else
							{
								udb_log.Error("[C:UDB] Fail to get DRAVALIX_Database Source.");
								client.svrDisconnect();
								return;
							}
							break;
						}
					default:
						udb_log.Error("[C:UDB] Fail to connect UDB_Server!");
						return;
				}

				// The same GetUsers(1, 1, 0) call that SetListData uses for the rows, so the users
				// cleared here are those the list would show.
				System.Collections.Generic.List<User> users = SystemConfig.UserInfo.GetUsers(1, 1, 0);
				// Visitors are dropped from both caches before the reload, so records deleted on
				// the server do not linger.
				foreach (User item in users)
				{
					SystemConfig.UserInfo.Remove(item.ID);
					SystemConfig.VisitorInfo.Remove(item.ID);
				}

				DBFunction dbFunction = new DBFunction();
				// Progress messages go to the wait dialog through dbFunc_onUpdateMsg.
				dbFunction.onUpdateMsg += new DBFunction.UpdateMsgDelegate(dbFunc_onUpdateMsg);
				// The client connected above is passed in, so the loader reads through the link
				// opened in this method.
				dbFunction.GetVisitorListEx(SystemConfig.UserInfo, SystemConfig.VisitorInfo, client);
			}
			catch (System.Exception ex)
			{
				// The exception is logged and not rethrown, so the caller still goes on to
				// SetListData with whatever the caches hold.
				log.Error(ex);
			}
			finally
			{
				// finally also runs after the early returns above, so both links are always
				// closed.
				client.dbDisconnect();
				client.svrDisconnect();
			}
		}

        /// <summary>
        /// Rebuilds every row from the cached user and visitor data. Nothing is shown unless the
        /// logon has visitor-management rights. Control access goes through SafeInvoke so this can
        /// be called from a worker thread.
        /// </summary>
        private void SetListData()
        {
            if (SystemConfig.LogonInfo.auth.VisitorMgr)
            {
                dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView>(this, delegate (ucVisitorView l) {
                    // The old rows are cleared and the list repainted before the user list is
                    // read, so stale rows disappear at once.
                    l.lsvVisitor.ClearItems();
                    l.lsvVisitor.Refresh();
                });
                System.Collections.Generic.List<User> users = SystemConfig.UserInfo.GetUsers(1, 1, 0);
                // Without paging, all rows go in with one AddRangeItem between BeginUpdate and
                // EndUpdate, so the list repaints once. With paging, each row is handed to the
                // control's data table as it is built.
                if (!this.lsvVisitor.Paging)
                {
                    dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView>(this, l => l.lsvVisitor.BeginUpdate());
                }
                // nCount is the number of users returned by GetUsers. It is also passed to
                // AddDatatable and shown as the total at the end.
                int nCount = users.Count<User>();
                System.Collections.Generic.List<User> list = users;
                DBFunction dbFunction = new DBFunction();
                List<ListViewItem> lviList = new List<ListViewItem>();
                for (int i = 0; i < nCount; i++)
                {
                    int uidtmp = list[i].ID;
                    int itmpidx = -1;
                    // GetListItemWithID reads the control's items, so it also runs through
                    // SafeInvoke, and its result comes back in the captured itmpidx.
                    dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView, int>(this, l => itmpidx = l.GetListItemWithID(uidtmp));
                    // IDs already shown are skipped so a user is listed once.
                    if (itmpidx < 0)
                    {
                        Visitor visitor = SystemConfig.VisitorInfo.GetVisitor(list[i].ID);
                        // mgrScope 1 limits the list to the operator's office, and mgrScope 0
                        // requires both office and department to match. A visitor whose office or
                        // department is "****" passes that part of the check. Any other scope
                        // shows every visitor.
                        if (SystemConfig.LogonInfo.auth.mgrScope == 1)
                        {
                            // For example, with mgrScope 1 and cOffice "A", a visitor in office
                            // "B" is skipped, while one in office "A" or "****" is kept.
                            if ((SystemConfig.LogonInfo.cOffice != visitor.Office) && (visitor.Office != "****"))
                            {
                                continue;
                            }
                        }
                        else if ((SystemConfig.LogonInfo.auth.mgrScope == 0) && (((SystemConfig.LogonInfo.cOffice != visitor.Office) && (visitor.Office != "****")) || ((SystemConfig.LogonInfo.cPost != visitor.Post) && (visitor.Post != "****"))))
                        {
                            continue;
                        }
                        // Built the same way as in InsertViewItemWithID: Name is the unpadded ID
                        // and the image key is the ID text.
                        ListViewItem item = new ListViewItem("", uidtmp.ToString()) {
                            Name = uidtmp.ToString()
                        };
                        item.SubItems.Add(uidtmp.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                        if (this.m_colLst.Visible("TDS_NAME"))
                        {
                            item.SubItems.Add(list[i].Name);
                        }
                        if (this.m_colLst.Visible("TDS_SOCIALID"))
                        {
                            item.SubItems.Add(list[i].Unique);
                        }
                        if (this.m_colLst.Visible("TDS_LOCATION"))
                        {
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, list[i].PassbackStatus));
                        }
                        if (this.m_colLst.Visible("TDS_VISITOR_COMPANY"))
                        {
                            item.SubItems.Add(visitor.Company);
                        }
                        if (this.m_colLst.Visible("TDS_VISITOR_INFO"))
                        {
                            item.SubItems.Add(visitor.Info);
                        }
                        if (this.m_colLst.Visible("TDS_ACCESSGROUP"))
                        {
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.AccessInfo, list[i].AccessGroup));
                        }
                        if (this.m_colLst.Visible("TDS_VISIT_BRANCH"))
                        {
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.BranchInfo, visitor.Office));
                        }
                        if (this.m_colLst.Visible("TDS_VISIT_DEPARTMENT"))
                        {
                            item.SubItems.Add(Common.GetCodeNameString(SystemConfig.DepartmentInfo, visitor.Post));
                        }
                        if (this.m_colLst.Visible("TDS_VISIT_PERSON"))
                        {
                            item.SubItems.Add(visitor.Target);
                        }
                        if (this.m_colLst.Visible("TDS_VISIT_PURPOSE"))
                        {
                            item.SubItems.Add(visitor.Goal);
                        }
                        // Cards are counted with one database query per row, while the fingerprint
                        // count comes from the cached user.
                        int numFromUser = 0;
                        numFromUser = dbFunction.GetUserCard(list[i].ID).Count;
                        if (this.m_colLst.Visible("TDS_FINGERPRINT_COUNT"))
                        {
                            item.SubItems.Add(list[i].FingerCount.ToString());
                        }
                        if (this.m_colLst.Visible("TDS_CARD_COUNT"))
                        {
                            item.SubItems.Add(numFromUser.ToString());
                        }
                        // TDS_FACE_COUNT is checked after the card cell, so when the column file
                        // marks it visible, its cell comes last in the row.
                        if (this.m_colLst.Visible("TDS_FACE_COUNT"))
                        {
                            item.SubItems.Add(list[i].FaceCount.ToString());
                        }
                        // Rows with no fingerprint and no card get the configured no-credential
                        // colour.
                        if ((list[i].FingerCount == 0) && (numFromUser == 0))
                        {
                            item.ForeColor = Common.GetColor(SystemConfig.RemoteConfig.General.NoAuthUserListColor);
                        }
                        lviList.Add(item);
                        // In paging mode the rows are still collected in lviList, but only the
                        // AddDatatable calls pass them to the control.
                        if (this.lsvVisitor.Paging)
                        {
                            this.lsvVisitor.AddDatatable(item, i, nCount, true);
                        }
                    }
                }
                if (!this.lsvVisitor.Paging)
                {
                    // ToArray turns the collected rows into the array that AddRangeItem takes, all
                    // in one call on the control's thread.
                    dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView>(this, l => l.lsvVisitor.AddRangeItem(lviList.ToArray()));
                }
                if (!this.lsvVisitor.Paging)
                {
                    dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView>(this, delegate (ucVisitorView l) {
                        l.lsvVisitor.EndUpdate();
                    });
                }
                // The help popup's title and count are set last, after the rows are in place.
                dravalix.common.SafeCallMethod.SafeInvoke<ucVisitorView>(this, delegate (ucVisitorView l) {
                    l.pophelpCtrl.TitleText = MultiLanguage.GetText(MultiLanUnique.TDS_USER_INFO);
                    l.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_REGVISITORLIST), MultiLanguage.GetText(MultiLanUnique.TDS_TOTALCOUNT), nCount);
                });
            }
        }

        /// <summary>
        /// Reads a picture blob in which bytes 4 to 7 hold the image length, as read by
        /// BitConverter.ToInt32, and the image bytes start at offset 8. For a length of 1200, bytes
        /// 8 through 1207 are copied. A length of 0 adds nothing, and any exception ends the method
        /// with no image added.
        /// </summary>
        private void SetUserPictureImgList(UserPicture up)
        {
            try
            {
                byte[] src = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    src[i] = up.Picture[i + 4];
                }
                // The length comes straight from the blob and sizes the copy, so a blob shorter
                // than 8 bytes plus that length throws, and the catch below absorbs it.
                int pictureLen = BitConverter.ToInt32(src, 0);
                byte[] pictureBytes = new byte[pictureLen];
                for (int j = 0; j < pictureBytes.Length; j++)
                {
                    pictureBytes[j] = up.Picture[j + 8];
                }
                if (pictureBytes.Length > 0)
                {
                    MemoryStream stream = new MemoryStream(pictureBytes);
                    System.Drawing.Bitmap image = new System.Drawing.Bitmap(stream);
                    this.m_imglst.Images.Add(up.ID.ToString(), image);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Routes the edit dialog's result. Blacklisting removes the row, a modification re-reads
        /// fingerprints, and a delete removes the row and its index entry.
        /// </summary>
        private void upDlg_onUpdate(JOB info, int id)
        {
            // Job values other than these three are ignored.
            if (info == JOB.VISITOR_BLACK)
            {
                this.ChangeBlacklistWithID(id);
            }
            else if (info == JOB.MODIFY)
            {
                this.ModifyViewItemWithID(id, true);
            }
            else if (info == JOB.DELETE)
            {
                this.DeleteViewItemWithID(id);
            }
        }

        /// <summary>
        /// pnlMain fills everything below pnlTop, and lsvVisitor follows it through its four
        /// anchors. At 1013 by 739 with a 60 px pnlTop, pnlMain sits at y 60 and is 1013 by 679.
        /// With a 560 by 460 list, the circle's corner goes to (280, 230).
        /// </summary>
        private void ucVisitorView_Resize(object sender, EventArgs e)
        {
            this.pnlMain.Location = new Point(0, this.pnlTop.Height);
            this.pnlMain.Size = new Size(base.Width, base.Size.Height - this.pnlTop.Height);
            // m_loadingCircle is created only after InitializeComponent returns, so it can still
            // be null here.
            if (this.m_loadingCircle != null)
            {
                // This places the circle's top-left corner, not its centre, at the middle of the
                // list.
                this.m_loadingCircle.Location = new Point(this.lsvVisitor.Width / 2, this.lsvVisitor.Height / 2);
            }
        }

        /// <summary>
        /// The signature of onChangeBlacklist: the job type and the visitor's ID.
        /// </summary>
        public delegate void ChangeBlacklistHandler(JOB type, int uid);
    }
}
