/*
 * Lists the employees held in the SystemConfig user and employee caches as rows of a checkable,
 * paged list view, and opens the dialogs that add, change, delete, send and search them. The
 * column layout read in the constructor drives both the headers built in InitControlText and the
 * cells built in CreateListItem. Dialog results come back through empDlg_onUpdate, which routes
 * each JOB to the insert, modify, blacklist or delete method for one row. Those methods find the
 * row by ID and change the list only through SafeInvoke. Refresh empties both caches, reloads them
 * over a UDB connection of its own, and then rebuilds every row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.file_IO;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.presentation.view.employee;
using dravalix.presentation.view.employee.mobileKey;
using dravalix.socket;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP;

namespace dravalix.presentation.view.user
{
    // The employee folder's list popup, not the one of dravalix.presentation.view.
    using ClickType = dravalix.presentation.view.employee.ClickType;
    using ucListMenuPopup = dravalix.presentation.view.employee.ucListMenuPopup;

    /// <summary>
    /// The employee list (MainClassType.Employee): the registered employees, with the dialogs to
    /// add, change, delete and send them and to manage terminal users and mobile keys.
    /// </summary>
    public class ucEmployee : UserControl, IBasicStyle
    {
        /// <summary>
        /// Default layout, used when the saved layout file is empty or yields fewer than two
        /// entries. The names match the keys that CreateListItem passes to m_colLst.Visible.
        /// </summary>
        private const string m_listColumn = "TDS_NAME/120/true,TDS_UNIQUEID/120/true,TDS_LOCATION/120/true,TDS_BRANCH/120/true,TDS_DEPARTMENT/120/true,TDS_TITLE/120/true,TDS_AUTHORITY/120/true,TDS_ACCESSGROUP/120/true,TDS_CODE_TA/120/true,TDS_CODE_PAYROLL/120/true,TDS_CODE_MEAL/120/true,TDS_FINGERPRINT_COUNT/120/true,TDS_CARD_COUNT/120/true,TDS_FACE_COUNT/120/true,TDS_IRIS_COUNT/120/true,TDS_REG_SERVER/120/true";
        /// <summary>
        /// Records exceptions from the refresh; database connection failures go to udb_log instead.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        private LogManager udb_log = new LogManager(LogType.Database);
        /// <summary>
        /// Current column layout. InitControlText reads it for the headers and CreateListItem reads
        /// it for the cells, so both must see the same state.
        /// </summary>
        private ColumnInfos m_colLst = new ColumnInfos();
        /// <summary>
        /// Content of m_lstMenu. Its clicks come back through ctmPopup_onClick.
        /// </summary>
        private ucListMenuPopup ctmPopup;
        private ContextPopup m_lstMenu;
        /// <summary>
        /// Visible only while InitData loads the rows.
        /// </summary>
        private LoadingCircle m_loadingCircle;

        private System.ComponentModel.IContainer components;
        private Panel pnlTop;
        private PictureBoxEx btnHome;
        private PictureBoxEx btnShwoSlideMenu;
        private Label lblTitle;
        private LabelEx btnFind;
        private LabelEx btnSetColumns;
        private LabelEx btnRefresh;
        private LabelEx btnSave;
        private Panel pnlMain;
        private ListViewCustomEx lsvEmployee;
        private PopupHelpCtrl pophelpCtrl;
        /// <summary>
        /// These are public so other views can trigger them. btnAdd and btnDelete start disabled
        /// and are enabled only when InitData finishes.
        /// </summary>
        public LabelEx btnAdd;
        public LabelEx btnDelete;
        public LabelEx btnSendUserToTerminal;
        public LabelEx btnTerminalUsrMgr;
        public LabelEx btnMobileKeyMgr;
        public LabelEx btnSearchAuthMethod;

        /// <summary>
        /// Raised with JOB.ADD when an employee leaves this list for the blacklist.
        /// </summary>
        public delegate void ChangeBlacklistHandler(JOB type, int uid);
        public event ChangeBlacklistHandler onChangeBlacklist;

        /// <summary>
        /// The column layout and the rows per page come from config\EmployeeListColumn.dat and
        /// config\EmployeeListPerPage.dat; an empty page file is written with 1000.
        /// </summary>
        public ucEmployee()
        {
            // Must run first, because lsvEmployee and pnlMain are used below.
            InitializeComponent();

            FileManager manager = new FileManager();
            string str = manager.ReadToEnd(string.Format("{0}\\config\\EmployeeListColumn.dat", Global.StartupPath));
            // An empty or missing layout file falls back to m_listColumn.
            m_colLst.Set((string.IsNullOrEmpty(str) ? m_listColumn : str).Split(','));
            // A saved file that splits into a single entry, such as one word with no commas, is
            // replaced by the default.
            if (m_colLst.Count < 2)
            {
                m_colLst.Set(m_listColumn.Split(','));
            }
            string perPage = manager.ReadToEnd(string.Format("{0}\\config\\EmployeeListPerPage.dat", Global.StartupPath));
            if (string.IsNullOrEmpty(perPage))
            {
                lsvEmployee.PageRowCount = 1000;
                // FileMode.Create overwrites the file, so the next start reads "1000" instead of
                // an empty file.
                manager.Write(string.Format("{0}\\config\\EmployeeListPerPage.dat", Global.StartupPath), "1000", FileMode.Create);
            }
            else
            {
                // Text that is not a number, such as "abc", makes int.Parse throw FormatException
                // out of the constructor.
                lsvEmployee.PageRowCount = int.Parse(perPage);
            }

            // Only a starting position; ucEmployee_Resize moves the circle whenever the control is
            // resized.
            m_loadingCircle = new LoadingCircle
            {
                Location = new Point(21, 52),
                Size = new Size(50, 50),
                Active = true,
                InnerCircleRadius = 10,
                OuterCircleRadius = 15,
                SpokeThickness = 3
            };
            pnlMain.Controls.Add(m_loadingCircle);
            // Keeps the circle drawn above lsvEmployee, which sits in the same panel.
            m_loadingCircle.BringToFront();

            ctmPopup = new ucListMenuPopup();
            ctmPopup.onClick += new ucListMenuPopup.ClickEvent(ctmPopup_onClick);
            // The popup is built once and reused for every right click.
            m_lstMenu = new ContextPopup(ctmPopup);
        }

        #region IBasicStyle
        /// <summary>
        /// Also called by SetColumns after the layout changes, so it clears the headers before
        /// adding them again.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_USER);
            btnFind.Text = MultiLanguage.GetText(MultiLanUnique.TDC_FIND);
            btnSetColumns.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SETCOLUMNS);
            btnRefresh.Text = MultiLanguage.GetText(MultiLanUnique.TDM_REFRESH);
            btnSave.Text = MultiLanguage.GetText(MultiLanUnique.TDC_SAVE);

            // Cell 0 carries the check box and cell 1 the padded ID; the visible columns of the
            // layout follow in its order, the order CreateListItem fills them.
            lsvEmployee.ClearColumns();
            lsvEmployee.AddColumn(new ColumnHeaderEx { ColumnText = MultiLanguage.GetText(MultiLanUnique.TDS_MARK_ALLCANCEL), Width = 25 });
            lsvEmployee.AddColumn(new ColumnHeaderEx { ColumnText = MultiLanguage.GetText(MultiLanUnique.TDS_ID), Width = 80 });
            foreach (ColumnInfo info in m_colLst.Gets())
            {
                if (info.Visible)
                {
                    lsvEmployee.AddColumn(new ColumnHeaderEx { ColumnText = MultiLanguage.GetText(info.Name), Width = info.Size });
                }
            }
            lsvEmployee.UpdateColumns();
            // The slide-menu button is shown only while the remote config marks the menu as
            // collapsed.
            btnShwoSlideMenu.Visible = SystemConfig.RemoteConfig.General.MenuCollapsed;
        }

        public void InitFont(Font font)
        {
            Font = font;
            pnlTop.Font = font;
            // Takes the family and weight from the new font but keeps the title's own size.
            lblTitle.Font = new Font(font.Name, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            pophelpCtrl.TextFontName = font.Name;
            // The top buttons are laid out right to left from btnSave, with 20 px gaps.
            btnSave.Location = new Point(pnlTop.Width - btnSave.Width - 60, 20);
            btnRefresh.Location = new Point(btnSave.Left - btnRefresh.Width - 20, 20);
            btnSetColumns.Location = new Point(btnRefresh.Left - btnSetColumns.Width - 20, 20);
            btnFind.Location = new Point(btnSetColumns.Left - btnFind.Width - 20, 20);
            // pnlTop_Paint draws the separators from the buttons' Right edges, so it must repaint
            // after they move.
            pnlTop.Invalidate();
        }

        /// <summary>
        /// MainFm calls this on a thread-pool thread once the employees are loaded, so every
        /// control is reached through SafeInvoke.
        /// </summary>
        public void InitData()
        {
            SafeCallMethod.SafeInvoke<ucEmployee, bool>(this, l => l.m_loadingCircle.Visible = true);
            // SetListData builds all rows on the calling thread and hands only the finished array
            // to the UI thread.
            SetListData();
            SafeCallMethod.SafeInvoke<ucEmployee>(this, delegate (ucEmployee l)
            {
                l.m_loadingCircle.Visible = false;
                // Add and Delete become usable only after the first load.
                l.btnAdd.Enabled = true;
                l.btnDelete.Enabled = true;
                // Closes a context menu left open from before the reload.
                l.m_lstMenu.Hide();
                l.btnShwoSlideMenu.Visible = SystemConfig.RemoteConfig.General.MenuCollapsed;
            });
        }

        /// <summary>
        /// Nothing to release here; the control keeps its rows and caches.
        /// </summary>
        public void Destroy()
        {
        }
        #endregion

        #region List
        /// <summary>
        /// Linear scan that parses the padded ID in cell 1, so "000042" matches 42. Returns -1 when
        /// no row has the ID.
        /// </summary>
        private int GetListItemWithID(int id)
        {
            for (int i = 0; i < lsvEmployee.Items.Count; i++)
            {
                if (Convert.ToInt32(lsvEmployee.Items[i].SubItems[1].Text) == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// mgrScope 1 shows the operator's office only, 0 also only the operator's department;
        /// "****" passes either check.
        /// </summary>
        private static bool InScope(Employee employee)
        {
            // Any scope value other than the two named ones shows every employee. For example,
            // under OWNER an operator of office A and department X sees an employee in A/"****"
            // but not one in B/X.
            int scope = SystemConfig.LogonInfo.auth.mgrScope;
            bool office = employee.Office == SystemConfig.LogonInfo.cOffice || employee.Office == "****";
            bool post = employee.Post == SystemConfig.LogonInfo.cPost || employee.Post == "****";
            return scope == (int)Operatorauth.MgrScope.OFFICE ? office : scope != (int)Operatorauth.MgrScope.OWNER || (office && post);
        }

        private ListViewItem CreateListItem(User user, Employee employee)
        {
            // The text stays empty because cell 0 holds only the check box. The second argument is
            // the image key, and Name is the key dlg_onFind looks up with IndexOfKey, so it
            // carries the unpadded ID.
            ListViewItem item = new ListViewItem("", user.ID.ToString()) { Name = user.ID.ToString() };
            // With uidCipher 6, ID 42 becomes "000042". PadLeft never shortens, so a 7-digit ID
            // stays 7 digits.
            item.SubItems.Add(user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
            // Pairs each layout name with its cell text. Only names that m_colLst reports as
            // visible get a cell, added in this table's order.
            string[,] cells =
            {
                { "TDS_NAME", user.Name },
                { "TDS_UNIQUEID", user.Unique },
                { "TDS_LOCATION", Common.GetCodeNameString(SystemConfig.AntiPassbackInfo, user.PassbackStatus) },
                { "TDS_BRANCH", Common.GetCodeNameString(SystemConfig.BranchInfo, employee.Office) },
                { "TDS_DEPARTMENT", Common.GetCodeNameString(SystemConfig.DepartmentInfo, employee.Post) },
                { "TDS_TITLE", Common.GetCodeNameString(SystemConfig.StaffInfo, employee.Staff) },
                { "TDS_AUTHORITY", Common.GetCodeNameString(SystemConfig.AuthorityInfo, employee.Authority) },
                { "TDS_ACCESSGROUP", Common.GetCodeNameString(SystemConfig.AccessInfo, user.AccessGroup) },
                { "TDS_CODE_TA", employee.Work },
                { "TDS_CODE_PAYROLL", employee.Money },
                { "TDS_CODE_MEAL", employee.Meal },
                { "TDS_FINGERPRINT_COUNT", user.FingerCount.ToString() },
                { "TDS_CARD_COUNT", user.CardCount.ToString() },
                { "TDS_FACE_COUNT", user.FaceCount.ToString() },
                { "TDS_IRIS_COUNT", user.IrisCount.ToString() },
                { "TDS_REG_SERVER", user.RegServer.ToString() },
            };
            for (int i = 0; i < cells.GetLength(0); i++)
            {
                if (m_colLst.Visible(cells[i, 0]))
                {
                    item.SubItems.Add(cells[i, 1]);
                }
            }
            // Only fingerprint and card counts decide the colour. A user with a face or iris count
            // but no finger and no card still gets NoAuthUserListColor.
            item.ForeColor = user.FingerCount == 0 && user.CardCount == 0 ? Common.GetColor(SystemConfig.RemoteConfig.General.NoAuthUserListColor) : Color.White;
            return item;
        }

        /// <summary>
        /// Reads the user's credential counts back from the database, after a dialog changed them.
        /// </summary>
        private static void ReadCounts(User user)
        {
            DBFunction dbf = new DBFunction();
            user.CardCount = dbf.GetUserCard(user.ID).Count;
            // Reset first, so a missing or unconvertible fingerprint record leaves 0 instead of an
            // old count.
            user.FingerCount = 0;
            UserFinger finger = dbf.GetUserFinger(user.ID);
            if (finger != null && !string.IsNullOrEmpty(finger.strTextFIR))
            {
                UCBioAPI.Type.INPUT_FIR input = new UCBioAPI.Type.INPUT_FIR { Form = UCBioAPI.Type.INPUT_FIR_FORM.TEXTENCODE };
                input.InputFIR.TextFIR = new UCBioAPI.Type.FIR_TEXTENCODE { IsWideChar = finger.IsWideChar != 0, TextFIR = finger.strTextFIR };
                UCBioAPI.Export.EXPORT_DATA export;
                // A non-zero return from FIRToTemplate, or a null export, keeps the count at 0;
                // otherwise FingerNum becomes the count.
                if (new UCBioAPI.Export(Global.ucBioAPI).FIRToTemplate(input, out export, UCBioAPI.Type.TEMPLATE_TYPE.SIZE400) == 0 && export != null)
                {
                    user.FingerCount = export.FingerNum;
                }
            }
            UserFace face = dbf.GetUserFace(user.ID);
            // Reads a 4-byte integer at byte offset 8. A blob shorter than 12 bytes, or a missing
            // record, counts as 0; the iris blob below is read the same way.
            user.FaceCount = face != null && face.Face != null && face.Face.Length >= 12 ? BitConverter.ToInt32(face.Face, 8) : 0;
            UserIris iris = dbf.GetUserIris(user.ID);
            user.IrisCount = iris != null && iris.Iris != null && iris.Iris.Length >= 12 ? BitConverter.ToInt32(iris.Iris, 8) : 0;
        }

        /// <summary>
        /// Rebuilds the rows from the cached users and employees (employees that are not
        /// blacklisted and lie in the operator's scope).
        /// </summary>
        private void SetListData()
        {
            // Without EmployeeMgr permission the list is left exactly as it was, not cleared.
            if (!SystemConfig.LogonInfo.auth.EmployeeMgr)
            {
                return;
            }
            List<ListViewItem> items = new List<ListViewItem>();
            List<User> users = SystemConfig.UserInfo.GetUsers(0, 1, 0);
            foreach (User user in users)
            {
                Employee employee = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
                // Users with no employee record in the cache are skipped, as are those out of
                // scope.
                if (employee == null || !InScope(employee))
                {
                    continue;
                }
                items.Add(CreateListItem(user, employee));
            }
            SafeCallMethod.SafeInvoke<ucEmployee>(this, delegate (ucEmployee l)
            {
                l.lsvEmployee.ClearItems();
                l.lsvEmployee.BeginUpdate();
                l.lsvEmployee.AddRangeItem(items.ToArray());
                l.lsvEmployee.EndUpdate();
                l.pophelpCtrl.TitleText = MultiLanguage.GetText(MultiLanUnique.TDS_USER_INFO);
                // The total shown is the number of rows just built.
                l.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_REGEMPLOYEELIST), MultiLanguage.GetText(MultiLanUnique.TDS_TOTALCOUNT), items.Count);
            });
        }

        /// <summary>
        /// Reloads the users and employees from the database through a connection of its own.
        /// </summary>
        private void RefreshData()
        {
            // The client is opened and closed entirely inside this method; the finally block
            // disconnects it on every path.
            UDBClient client = new UDBClient("RefreshEmployee");
            try
            {
                string svrInfo = "";
                string dbSource = "";
                // The || chain stops at the first call that returns non-zero, so a failed server
                // connect skips the database steps. Every step must return 0 to go on.
                if (client.svrConnect(SystemConfig.RemoteConfig.Connection.UDBServerIP, SystemConfig.RemoteConfig.Connection.UDBServerPort, ref svrInfo) != 0
                    || client.dbGetsource(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd, ref dbSource) != 0
                    || client.dbConnect(Global.DRAVALIX_Name, Global.DRAVALIX_User, Global.DRAVALIX_Pwd) != 0)
                {
                    udb_log.Error("[C:UDB] Fail to connect DRAVALIX_Database");
                    return;
                }
                // Every cached user and employee is removed before the reload, so records deleted
                // elsewhere disappear from the caches.
                foreach (User item in SystemConfig.UserInfo.GetUsers(0, 0, 0))
                {
                    SystemConfig.UserInfo.Remove(item.ID);
                    SystemConfig.EmployeeInfo.Remove(item.ID);
                }
                DBFunction dbFunction = new DBFunction();
                dbFunction.onUpdateMsg += new DBFunction.UpdateMsgDelegate(dbFunc_onUpdateMsg);
                // Fills both caches through this client and reports progress to
                // dbFunc_onUpdateMsg.
                dbFunction.GetEmployeeListEx(SystemConfig.UserInfo, SystemConfig.EmployeeInfo, client);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown; RefreshList still goes on to rebuild the
                // rows from whatever the caches then hold.
                log.Error(ex);
            }
            finally
            {
                client.dbDisconnect();
                client.svrDisconnect();
            }
        }

        /// <summary>
        /// Shows the translated message with cCount done out of tCount in the wait dialog.
        /// </summary>
        public void dbFunc_onUpdateMsg(string msg, int cCount, int tCount)
        {
            WaitDialog.Message(MultiLanguage.GetText(msg), cCount, tCount);
        }

        /// <summary>
        /// Runs synchronously on the caller's thread. The wait dialog stays up through both the
        /// reload and the rebuild.
        /// </summary>
        private void RefreshList()
        {
            WaitDialog.Show(false);
            WaitDialog.Message(Global.strProcessing);
            RefreshData();
            WaitDialog.Message(MultiLanguage.GetText(MultiLanUnique.TDS_INIT_EMPLOYELIST));
            SetListData();
            WaitDialog.Close();
        }

        /// <summary>
        /// Adds the employee's row at the end; users missing from the caches are read from the
        /// database.
        /// </summary>
        public void InsertViewItemWithID(int uid)
        {
            // An ID already listed is ignored, so repeated ADD notices never produce duplicate
            // rows.
            if (GetListItemWithID(uid) >= 0)
            {
                return;
            }
            DBFunction dbf = new DBFunction();
            User user = SystemConfig.UserInfo.GetUser(uid);
            // A cache miss is read from the database and added to the cache. If the database has
            // no user or no employee record either, no row is added.
            if (user == null)
            {
                user = dbf.GetUser(uid);
                if (user == null) return;
                SystemConfig.UserInfo.Add(user);
            }
            Employee employee = SystemConfig.EmployeeInfo.GetEmployee(uid);
            if (employee == null)
            {
                employee = dbf.GetEmployee(uid);
                if (employee == null) return;
                SystemConfig.EmployeeInfo.Add(employee);
            }
            // The dialog has just saved new credentials, so the counts are read fresh rather than
            // taken from the cache.
            ReadCounts(user);
            ListViewItem item = CreateListItem(user, employee);
            SafeCallMethod.SafeInvoke<ucEmployee>(this, l => l.lsvEmployee.AddItem(item));
        }

        /// <summary>
        /// Rewrites the employee's row from the caches; isFPAndFAUp also re-reads the credential
        /// counts.
        /// </summary>
        public void ModifyViewItemWithID(int id, bool isFPAndFAUp = true)
        {
            // Both records must already be cached; otherwise the call does nothing.
            User user = SystemConfig.UserInfo.GetUser(id);
            Employee employee = SystemConfig.EmployeeInfo.GetEmployee(id);
            if (user == null || employee == null)
            {
                return;
            }
            if (isFPAndFAUp)
            {
                ReadCounts(user);
            }
            ListViewItem item = CreateListItem(user, employee);
            SafeCallMethod.SafeInvoke<ucEmployee>(this, delegate (ucEmployee l)
            {
                int index = l.GetListItemWithID(id);
                // A modify for an unlisted ID appends the row instead, so the list stays
                // consistent with the caches.
                if (index < 0)
                {
                    l.lsvEmployee.AddItem(item);
                    return;
                }
                ListViewItem row = l.lsvEmployee.Items[index];
                // Starts at 1 to leave cell 0 (the check box) alone. It copies only as many cells
                // as both rows share, so a row with fewer cells than the layout keeps its extra
                // cells unchanged.
                for (int i = 1; i < item.SubItems.Count && i < row.SubItems.Count; i++)
                {
                    row.SubItems[i].Text = item.SubItems[i].Text;
                }
                row.ForeColor = item.ForeColor;
            });
        }

        /// <summary>
        /// Removes the row if present and refreshes the total count shown in the help popup.
        /// </summary>
        public void DeleteViewItemWithID(int uid)
        {
            SafeCallMethod.SafeInvoke<ucEmployee>(this, delegate (ucEmployee l)
            {
                int index = l.GetListItemWithID(uid);
                if (index >= 0)
                {
                    l.lsvEmployee.Items[index].Remove();
                }
                l.pophelpCtrl.MessageText = string.Format("{0} \r\r{1}: {2}", MultiLanguage.GetText(MultiLanUnique.TDS_REGEMPLOYEELIST), MultiLanguage.GetText(MultiLanUnique.TDS_TOTALCOUNT), l.lsvEmployee.Items.Count);
            });
            // Runs even when no row was found, so the fast-search index also drops users that were
            // not listed.
            if (SystemConfig.ServerConfig.FingerPrint.InitFastSearch)
            {
                Global.BioAPI_fastSearch.RemoveUser((uint)uid);
            }
        }

        /// <summary>
        /// A blacklisted employee leaves this list; the blacklist view is told through
        /// onChangeBlacklist.
        /// </summary>
        public void ChangeBlacklistWithID(int id)
        {
            DeleteViewItemWithID(id);
            if (onChangeBlacklist != null)
            {
                onChangeBlacklist(JOB.ADD, id);
            }
        }

        /// <summary>
        /// After the ID length (uidCipher) changes, the padded IDs are written again.
        /// </summary>
        public void UpdateIDLen()
        {
            // Changes the list directly, not through SafeInvoke, so it must run on the UI thread.
            // For example, "0042" with uidCipher 6 becomes "000042".
            foreach (ListViewItem item in lsvEmployee.Items)
            {
                item.SubItems[1].Text = Convert.ToInt32(item.SubItems[1].Text).ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0');
            }
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Shared by InfoEmployeeFm and TerminalUsrMgrFm. JOB values other than the four handled
        /// here are ignored.
        /// </summary>
        private void empDlg_onUpdate(JOB info, int id)
        {
            if (info == JOB.ADD)
            {
                InsertViewItemWithID(id);
            }
            else if (info == JOB.MODIFY)
            {
                ModifyViewItemWithID(id, true);
            }
            else if (info == JOB.BLACKLIST)
            {
                ChangeBlacklistWithID(id);
            }
            else if (info == JOB.DELETE)
            {
                DeleteViewItemWithID(id);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Each action checks its own operator permission and shows a message instead of
            // opening the dialog.
            if (!SystemConfig.LogonInfo.auth.Emp_add)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NoPermission), MultiLanguage.GetText(MultiLanUnique.RegistEmployee));
                return;
            }
            InfoEmployeeFm fm = new InfoEmployeeFm(JOB.ADD);
            fm.onUpdate += new InfoEmployeeFm.UpdateDelegate(empDlg_onUpdate);
            fm.ShowDialog();
        }

        private void OpenEmployee(int id)
        {
            if (!SystemConfig.LogonInfo.auth.Emp_mod)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NoPermission), MultiLanguage.GetText(MultiLanUnique.ModifyEmployee));
                return;
            }
            InfoEmployeeFm fm = new InfoEmployeeFm(JOB.MODIFY);
            fm.onUpdate += new InfoEmployeeFm.UpdateDelegate(empDlg_onUpdate);
            fm.UserID = id;
            fm.ShowDialog();
        }

        private void lsvEmployee_DoubleClick(object sender, MouseEventArgs e)
        {
            if (lsvEmployee.SelectedItems.Count >= 1)
            {
                // Only the first selected row opens; its ID is parsed from the padded cell 1.
                OpenEmployee(Convert.ToInt32(lsvEmployee.SelectedItems[0].SubItems[1].Text));
            }
        }

        private void lsvEmployee_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the click point within the list.
                m_lstMenu.Show(lsvEmployee, e.Location);
            }
        }

        private List<string> CheckedIDs()
        {
            // Returns the padded ID texts, such as "000042", in checked order; they are not
            // parsed.
            return lsvEmployee.CheckedItems.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Emp_del)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.NoPermission), MultiLanguage.GetText(MultiLanUnique.TDS_DELETE_USER));
                return;
            }
            CodeNames codes = new CodeNames();
            foreach (string id in CheckedIDs())
            {
                // Keyed by the padded ID with an empty name; DeleteConfirmFm gets only the IDs.
                codes.Add(id, "");
            }
            DeleteConfirmFm fm = new DeleteConfirmFm(MainClassType.Employee, codes);
            fm.onDelete += new DeleteConfirmFm.DeleteDelegate(deleteFm_onDelete);
            fm.ShowDialog();
        }

        /// <summary>
        /// Only a reported success removes the row, so a failed delete leaves it listed.
        /// </summary>
        private void deleteFm_onDelete(int id, bool isSucces)
        {
            if (isSucces)
            {
                DeleteViewItemWithID(id);
            }
        }

        private void btnSendUserToTerminal_Click(object sender, EventArgs e)
        {
            // Needs at least one checked row; selection alone does not count.
            if (lsvEmployee.CheckedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_MsgNoSelData));
                return;
            }
            SyncTerminalFm fm = new SyncTerminalFm();
            fm.m_SelectList = CheckedIDs();
            // The checked IDs are sent with the SEND_USER3 command.
            fm.m_SendType = SocketManager.CMD.SEND_USER3;
            fm.ShowDialog(this);
        }

        private void btnTerminalUsrMgr_Click(object sender, EventArgs e)
        {
            TerminalUsrMgrFm fm = new TerminalUsrMgrFm();
            fm.onUpdate += new TerminalUsrMgrFm.UpdateDelegate(empDlg_onUpdate);
            fm.ShowDialog(this);
        }

        private void btnMobileKeyMgr_Click(object sender, EventArgs e)
        {
            MobileKeyMgrFm fm = new MobileKeyMgrFm();
            fm.ShowDialog(this);
        }

        private void btnSearchAuthMethod_Click(object sender, EventArgs e)
        {
            SearchAuthTypeFm fm = new SearchAuthTypeFm { JobType = JOB.JOB_USER };
            fm.ShowDialog(this);
        }

        private void FindEmployee()
        {
            // The dialog receives the list's page size.
            FindUserFm fm = new FindUserFm(USER_TYPE.EMPLOYEE, lsvEmployee.m_PageRowCount);
            fm.onClick += new FindUserFm.FindUserDelegate(dlg_onFind);
            fm.onDoubleClick += new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
            fm.ShowDialog();
            // The handlers are detached once the modal dialog closes.
            fm.onClick -= new FindUserFm.FindUserDelegate(dlg_onFind);
            fm.onDoubleClick -= new FindUserFm.FindUserDelegate(dlg_onDoubleClick);
        }

        private void dlg_onFind(int id, int page)
        {
            // IndexOfKey matches the item Name, which is the unpadded ID, so 42 is looked up as
            // "42". An ID not among the loaded rows does nothing.
            int index = lsvEmployee.Items.IndexOfKey(id.ToString());
            if (index > -1)
            {
                lsvEmployee.SelectedItems.Clear();
                lsvEmployee.Items[index].EnsureVisible();
                lsvEmployee.Items[index].Selected = true;
                lsvEmployee.Items[index].Focused = true;
            }
        }

        private void dlg_onDoubleClick(int uid, int page)
        {
            // Opens the dialog only for a non-negative ID that is also listed here.
            if (uid >= 0 && lsvEmployee.Items.IndexOfKey(uid.ToString()) >= 0)
            {
                OpenEmployee(uid);
            }
        }

        private void SetColumns()
        {
            SetListColumnFm fm = new SetListColumnFm(ColumnType.Employee);
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // The dialog writes the layout file; it is read back here. An empty file keeps the
                // current layout, and unlike the constructor there is no fallback for fewer than
                // two entries.
                string str = new FileManager().ReadToEnd(string.Format("{0}\\config\\EmployeeListColumn.dat", Global.StartupPath));
                if (!string.IsNullOrEmpty(str))
                {
                    m_colLst.Set(str.Split(','));
                }
                // Headers and rows are both rebuilt so the cell order matches the new header
                // order.
                InitControlText();
                SetListData();
            }
        }

        private void SaveList()
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "CSV Files (*.csv) |*.csv",
                FileName = string.Format("EmployeeViewList_{0}.csv", DateTime.Now.ToString("yyyyMMdd"))
            };
            if (dialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }
            // The check is case-sensitive: "list.CSV" is refused, while any name ending in "csv"
            // passes.
            if (!dialog.FileName.EndsWith("csv"))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_MISMATCH_FILE_FORMAT));
                return;
            }
            WaitDialog.Show(true);
            WaitDialog.Message(Global.strProcessing);
            lsvEmployee.SaveTextFile(dialog.FileName, 1, true);
            WaitDialog.Close();
        }

        private void ctmPopup_onClick(ClickType type)
        {
            // The menu is closed before the chosen action runs, since some actions open modal
            // dialogs.
            m_lstMenu.Hide();
            if (type == ClickType.Refresh) RefreshList();
            else if (type == ClickType.SetColumns) SetColumns();
            else if (type == ClickType.FindUser) FindEmployee();
            else if (type == ClickType.Save) SaveList();
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        private void ucEmployee_Resize(object sender, EventArgs e)
        {
            // pnlMain fills everything below the 60 px top panel.
            pnlMain.Location = new Point(0, pnlTop.Height);
            pnlMain.Size = new Size(Width, Height - pnlTop.Height);
            if (m_loadingCircle != null)
            {
                // Puts the circle's top-left corner at the list's centre. For example, a 560×460
                // list gives (280, 230).
                m_loadingCircle.Location = new Point(lsvEmployee.Width / 2, lsvEmployee.Height / 2);
            }
        }

        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            // A dark and a light 1 px line after each top button, and a band behind the title.
            using (SolidBrush dark = new SolidBrush(Color.FromArgb(87, 78, 71)))
            using (SolidBrush light = new SolidBrush(Color.FromArgb(160, 152, 141)))
            using (SolidBrush band = new SolidBrush(Color.FromArgb(50, 153, 153, 154)))
            {
                foreach (Control button in new Control[] { btnFind, btnSetColumns, btnRefresh, btnSave })
                {
                    // The two 1 px lines sit 10 and 11 px right of each button, from y 22 to 33.
                    // Their positions follow the layout set in InitFont.
                    e.Graphics.FillRectangle(dark, new Rectangle(button.Right + 10, 22, 1, 12));
                    e.Graphics.FillRectangle(light, new Rectangle(button.Right + 11, 22, 1, 12));
                }
                // A 200 px band with alpha 50 lightens the title area.
                e.Graphics.FillRectangle(band, new Rectangle(0, 0, 200, pnlTop.Height));
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposes the components container, whose contents are released with the control.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one top-bar label button anchored top-right, so it keeps its distance from the
        /// right edge on resize.
        /// </summary>
        private LabelEx TopButton(int x, EventHandler click, bool visible)
        {
            LabelEx button = new LabelEx();
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.AutoSize = true;
            button.BackColor = Color.Transparent;
            button.ForeColor = Color.White;
            button.TextColor = Color.White;
            button.TextDownColor = Color.FromArgb(163, 232, 17);
            button.TextLength = 9F;
            button.Location = new Point(x, 24);
            button.Visible = visible;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Builds the top bar, the list panel and the six hidden action buttons; the visible top
        /// buttons call their methods through anonymous delegates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new Panel();
            this.pnlMain = new Panel();
            this.lblTitle = new Label();
            this.btnHome = new PictureBoxEx();
            this.btnShwoSlideMenu = new PictureBoxEx();
            this.lsvEmployee = new ListViewCustomEx();
            this.pophelpCtrl = new PopupHelpCtrl();
            this.btnSave = TopButton(855, delegate { SaveList(); }, true);
            this.btnRefresh = TopButton(785, delegate { RefreshList(); }, true);
            this.btnSetColumns = TopButton(693, delegate { SetColumns(); }, true);
            this.btnFind = TopButton(595, delegate { FindEmployee(); }, true);
            // The actions below are started from the menus and the site map (PerformClick).
            this.btnAdd = TopButton(0, new EventHandler(this.btnAdd_Click), false);
            this.btnDelete = TopButton(0, new EventHandler(this.btnDelete_Click), false);
            this.btnSendUserToTerminal = TopButton(0, new EventHandler(this.btnSendUserToTerminal_Click), false);
            this.btnTerminalUsrMgr = TopButton(0, new EventHandler(this.btnTerminalUsrMgr_Click), false);
            this.btnMobileKeyMgr = TopButton(0, new EventHandler(this.btnMobileKeyMgr_Click), false);
            this.btnSearchAuthMethod = TopButton(0, new EventHandler(this.btnSearchAuthMethod_Click), false);
            this.btnAdd.Enabled = false;
            this.btnDelete.Enabled = false;
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Size = new Size(1013, 60);
            this.pnlTop.Paint += new PaintEventHandler(this.pnlTop_Paint);
            this.pnlTop.Controls.AddRange(new Control[] { this.btnSave, this.btnRefresh, this.btnSetColumns, this.btnFind, this.btnShwoSlideMenu, this.lblTitle, this.btnHome });

            this.btnHome.BackColor = Color.Transparent;
            this.btnHome.BackgroundImage = Resources.bt_icon_home;
            this.btnHome.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHome.ButtonDown = Resources.bt_icon_home_click;
            this.btnHome.ButtonUp = Resources.bt_icon_home;
            this.btnHome.Location = new Point(3, 7);
            this.btnHome.Size = new Size(40, 40);
            this.btnHome.Click += new EventHandler(this.btnHome_Click);

            this.btnShwoSlideMenu.BackColor = Color.Transparent;
            this.btnShwoSlideMenu.BackgroundImage = Resources.bt_right_nev;
            this.btnShwoSlideMenu.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnShwoSlideMenu.ButtonDown = Resources.bt_right_nev_click;
            this.btnShwoSlideMenu.ButtonUp = Resources.bt_right_nev;
            this.btnShwoSlideMenu.Dock = DockStyle.Right;
            this.btnShwoSlideMenu.Size = new Size(50, 60);
            this.btnShwoSlideMenu.Click += new EventHandler(this.btnShwoSlideMenu_Click);

            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(this.Font.FontFamily, 14.25F);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(50, 18);

            this.pnlMain.BackColor = Color.FromArgb(43, 46, 55);
            this.pnlMain.Location = new Point(0, 60);
            this.pnlMain.Size = new Size(600, 500);
            this.pnlMain.Controls.Add(this.lsvEmployee);
            this.pnlMain.Controls.Add(this.pophelpCtrl);

            this.lsvEmployee.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lsvEmployee.BackColor = Color.FromArgb(74, 72, 85);
            this.lsvEmployee.CheckBoxes = true;
            this.lsvEmployee.ColumnHeaderHeight = 30;
            this.lsvEmployee.GridLinesColor = Color.FromArgb(62, 58, 72);
            this.lsvEmployee.HideSelection = false;
            this.lsvEmployee.ListBackColor = Color.FromArgb(43, 46, 55);
            this.lsvEmployee.Location = new Point(20, 20);
            this.lsvEmployee.MultiSelect = true;
            this.lsvEmployee.PageRowCount = 1000;
            this.lsvEmployee.Size = new Size(560, 460);
            this.lsvEmployee.SortList = true;
            this.lsvEmployee.MouseClick += new MouseEventHandler(this.lsvEmployee_MouseClick);
            this.lsvEmployee.MouseDoubleClick += new MouseEventHandler(this.lsvEmployee_DoubleClick);

            this.pophelpCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pophelpCtrl.Location = new Point(565, 3);
            this.pophelpCtrl.Size = new Size(15, 15);

            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Controls.AddRange(new Control[] { this.btnAdd, this.btnDelete, this.btnSendUserToTerminal, this.btnTerminalUsrMgr, this.btnMobileKeyMgr, this.btnSearchAuthMethod });
            this.Name = "ucEmployee";
            this.Size = new Size(1013, 739);
            this.Resize += new EventHandler(this.ucEmployee_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
