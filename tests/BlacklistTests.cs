using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view;
using dravalix.presentation.view.blacklist;
using dravalix.presentation.view.visitor;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The blacklist screens against the stand-ins that scripts/test.sh starts (UDB server with
    /// MariaDB, main server with no terminal connected): a visitor blacklisted in its form joins the
    /// list, a listed employee is released back to an access group, the list is sent to a terminal,
    /// and the rules these rest on. Employees come from the database through DBFunction, as at the
    /// program's start. Message boxes are answered as a user would. Each test takes away the users,
    /// group and audit rows it made.
    /// </summary>
    public class BlacklistTests : IDisposable
    {
        /// <summary>
        /// Used to reach the private fields and handlers of the forms under test.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// This terminal exists only in the cache, so the server answers sends to it with 1010.
        /// </summary>
        private const int Tid = 7501;
        private readonly ClientManager client;
        private readonly List<int> madeVisitors = new List<int>();

        public BlacklistTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-blacklist-tests");
            // The log and config folders must exist under the startup path before anything writes
            // there.
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            Global.ucBioAPI = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI();
            Global.BioAPI_fastSearch = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI.FastSearch(Global.ucBioAPI);
            Global.BioAPI_fastSearch.InitEngine();
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            SocketManager.UDBClient = new UDBClient("BlacklistTests");
            string version = "", source = "";
            // The ports come from the environment, with 9872 and 9871 as defaults. Every UDB call
            // returns 0 on success.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            client = new ClientManager(SocketType.SyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // Two blacklisted employees in offices B1 and B2, one who is not, and the access group
            // a release may give back.
            SocketManager.UDBClient.dbRecordDelete("cAccessGroup", "where C_Code = '0751'");
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("cAccessGroup", 2,
                "C_Code", UDBClient.DefColType.COL_CHAR, "0751", 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Night", 5));
            AddEmployee(7511, "B1", 1);
            AddEmployee(7512, "B2", 1);
            // 7513 is not blacklisted and must stay off the list.
            AddEmployee(7513, "B1", 0);

            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.ServerConfig.NecessityField = db.GetNecessityField();
            // The blacklist is switched on because the list stays empty when it is 0.
            SystemConfig.ServerConfig.Gerneral.blacklist = 1;
            // xUnit builds a new instance for each test, so rights and scope lowered by one test
            // are restored here for the next.
            SystemConfig.LogonInfo = new LogonInfo
            {
                uid = 1, cOffice = "****", cPost = "****",
                auth = new AuthorityItem { mgrScope = 2, VisitorMgr = true, Visitor_add = true, Visitor_mod = true, TerminalMgr = true,
                    BlacklistMgr = true, Blacklist_change = true, Blacklist_release = true, Blacklist_mod = true }
            };
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.DepartmentInfo = db.GetCodeNameList(DBTable.cPost, "");
            SystemConfig.AccessInfo = db.CreateRestrictAccessGroupList();
            SystemConfig.AntiPassbackInfo = db.GetAntiPassbackList();
            SystemConfig.TerminalInfo = new Terminals();
            SystemConfig.TerminalInfo.Add(new Terminal { ID = Tid, Name = "Gate B" });
            // Loaded after the employees are written, so the caches hold them.
            LoadUsers();
        }

        public void Dispose()
        {
            foreach (int id in new[] { 7511, 7512, 7513 })
            {
                SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + id);
                SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID = " + id);
                // Audit targets are the user ID padded with zeros to uidCipher digits.
                SocketManager.UDBClient.dbRecordDelete("tAuditServer", string.Format("where L_Section = {0} and C_Target = '{1}'",
                    (int)LOG.SECTION_BLACKLIST, id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0')));
            }
            SocketManager.UDBClient.dbRecordDelete("cAccessGroup", "where C_Code = '0751'");
            foreach (int id in madeVisitors)
            {
                SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + id);
                SocketManager.UDBClient.dbRecordDelete("tVisitor", "where L_UID = " + id);
                SocketManager.UDBClient.dbRecordDelete("iUserCard", "where L_UID = " + id);
                SocketManager.UDBClient.dbRecordDelete("tAuditServer", string.Format("where L_Section = {0} and C_Target = '{1}'",
                    (int)LOG.SECTION_VISITOR, id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0')));
            }
            client.Close();
        }

        private static void AddEmployee(int id, string office, int blacklist)
        {
            // Clearing first lets a test run again after a failed run.
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + id);
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID = " + id);
            string name = "Employee " + id;
            // The type column is also written as 0. The unique code is 5 characters because the
            // IDs have 4 digits. The registration date is yyyyMMddHHmmss and shows as 2024-01-05
            // 09:30:00.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tUser", 7,
                "L_ID", UDBClient.DefColType.COL_LONG, id, 4,
                "L_Type", UDBClient.DefColType.COL_LONG, 0, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length,
                "C_Unique", UDBClient.DefColType.COL_VCHAR, "E" + id, 5,
                "C_Regdate", UDBClient.DefColType.COL_CHAR, "20240105093000", 14,
                "C_AccessGroup", UDBClient.DefColType.COL_CHAR, "****", 4,
                "L_Blacklist", UDBClient.DefColType.COL_LONG, blacklist, 4));
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tEmploye", 4,
                "L_UID", UDBClient.DefColType.COL_LONG, id, 4,
                "C_Office", UDBClient.DefColType.COL_VCHAR, office, office.Length,
                "C_Post", UDBClient.DefColType.COL_VCHAR, "****", 4,
                "C_Authority", UDBClient.DefColType.COL_CHAR, "****", 4));
        }

        /// <summary>
        /// The user caches as the program fills them after logon.
        /// </summary>
        private static void LoadUsers()
        {
            // Fresh caches drop any changes left by another test.
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.EmployeeInfo = new Employees(1);
            SystemConfig.VisitorInfo = new Visitors(1);
            // Only the user and employee caches are filled. A visitor has to be read through
            // DBFunction.
            new DBFunction().GetEmployeeListEx(SystemConfig.UserInfo, SystemConfig.EmployeeInfo, SocketManager.UDBClient);
        }

        private static T Field<T>(object owner, string name)
        {
            // A missing field gives a NullReferenceException rather than a clear failure.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            // Handlers get the owner as sender and EventArgs.Empty, as for a click.
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            // Pumping messages lets the form handle server replies while the test holds the UI
            // thread. The wait gives up after 10 seconds.
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more, so a result reached on the last pass still
            // counts.
            return condition();
        }

        /// <summary>
        /// Runs the action with each message box answered OK as it opens, and any other dialog
        /// handed to onDialog; returns the message texts.
        /// </summary>
        private static List<string> Answering(Action action, Action<Form> onDialog = null)
        {
            var messages = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The forms are copied first, because answering a box closes it and changes
                    // OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            // Every box is answered OK whatever its buttons, so confirmations go
                            // ahead.
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.Modal && onDialog != null)
                        {
                            onDialog(form);
                        }
                    }
                };
                timer.Start();
                // Runs on this thread. The timer fires inside any modal loop the action opens.
                action();
            }
            return messages;
        }

        private static int Count(string table, string where)
        {
            int count = 0;
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount(table, where, ref count));
            return count;
        }

        private static ucBlacklistView NewView()
        {
            ucBlacklistView view = new ucBlacklistView();
            view.InitControlText();
            view.InitData();
            return view;
        }

        private static ListView List(ucBlacklistView view)
        {
            return Field<ListView>(view, "lsvBlacklist");
        }

        private static ListViewItem Row(ucBlacklistView view, int id)
        {
            // Column 1 holds the zero-padded user ID. null means the user is not listed.
            return List(view).Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
        }

        [Fact]
        public void AVisitorBlacklistedInItsFormJoinsTheList()
        {
            InfoVisitorFm add = new InfoVisitorFm(JOB.ADD);
            add.Show();
            TextBox txtID = Field<TextBox>(add, "txtID");
            // The form gets its blank ID from the server after it opens, so the test waits for it.
            Assert.True(WaitFor(() => txtID.Text.Length > 0), "no blank ID from the server");
            int id = int.Parse(txtID.Text);
            madeVisitors.Add(id);
            Field<TextBoxEx>(add, "txtName").Text = "Visitor " + id;
            Field<CheckBoxEx>(add, "chkCard").Checked = true;
            Field<TextBoxEx>(add, "txtCardNumber").Text = "BC" + id;
            Click(add, "btnCardAdd_Click");
            // Registering shows exactly one box, the success message.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg_RegistSuccess) }, Answering(() => Click(add, "btnProcess_Click")));
            add.Close();

            ucBlacklistView view = NewView();
            Assert.Null(Row(view, id));

            // The visitor list hands the blacklisted ID on, and MainFm gives it to this view. The
            // view reads a user it does not hold through DBFunction.
            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            // Caches are reloaded before the view inserts the visitor.
            edit.onUpdate += (job, uid) => { if (job == JOB.VISITOR_BLACK) { LoadUsers(); view.InsertViewItemWithID(uid); } };
            edit.Show();
            Answering(() => Click(edit, "btnBlacklist_Click"));

            ListViewItem row = Row(view, id);
            Assert.NotNull(row);
            Assert.Equal("Visitor " + id, row.SubItems[2].Text);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_VISITOR), row.SubItems[4].Text);
            string regDate = new DBFunction().GetUser(id).RegDate;
            // Column 6 shows the stored yyyyMMddHHmmss date as yyyy-MM-dd HH:mm:ss.
            Assert.Equal(DateTime.ParseExact(regDate, "yyyyMMddHHmmss", null).ToString("yyyy-MM-dd HH:mm:ss"), row.SubItems[6].Text);
            Assert.Equal(1, Count("tUser", string.Format("where L_ID = {0} and L_Blacklist = 1", id)));
            Assert.True(SystemConfig.VisitorInfo.Contains(id));
        }

        [Fact]
        public void AListedEmployeeIsReleasedToTheChosenGroup()
        {
            ucBlacklistView view = NewView();
            var released = new List<KeyValuePair<int, int>>();
            view.onChangeBlacklist += (type, uid) => released.Add(new KeyValuePair<int, int>(type, uid));
            Form main = new Form();
            main.Controls.Add(view);
            main.Show();
            Row(view, 7511).Selected = true;

            Form info = null;
            DateTime end = DateTime.Now.AddSeconds(20);
            // The double-click handler is called with no mouse arguments. It opens the release
            // dialog for the selected row.
            List<string> messages = Answering(() => view.GetType().GetMethod("lsvBlacklist_MouseDoubleClick", Private).Invoke(view, new object[] { view, null }), dialog =>
            {
                // A dialog still open after 20 seconds is closed so the test cannot hang.
                if (info != null && DateTime.Now > end)
                    dialog.Close();
                // Only the first release dialog is filled in, because later ticks call this again.
                if (info != null || !(dialog is InfoBlacklistFm))
                    return;
                info = dialog;
                ComboBox groups = Field<ComboBox>(dialog, "cbbAccessGoup");
                Assert.Equal("Employee 7511", Field<TextBox>(dialog, "txtName").Text);
                groups.SelectedItem = groups.Items.Cast<string>().First(text => text.StartsWith("0751"));
                // Queued so this callback returns first, and later ticks answer the confirmation
                // that Release opens.
                dialog.BeginInvoke((Action)(() => Click(dialog, "btnRelease_Click")));
            });

            Assert.NotNull(info);
            // A release shows only the confirmation, with no box afterwards.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.블랙리스트해제하시겠습니까) }, messages);
            Assert.Null(Row(view, 7511));
            Assert.NotNull(Row(view, 7512));
            // onChangeBlacklist reports the user type and ID of each released user.
            Assert.Equal(new[] { new KeyValuePair<int, int>((int)Users.UserType.Employee, 7511) }, released);
            Assert.Equal(1, Count("tUser", "where L_ID = 7511 and L_Blacklist = 0 and C_AccessGroup = '0751'"));
            Assert.Equal(1, Count("tAuditServer", string.Format("where L_Section = {0} and L_Process = {1} and C_Target = '{2}'",
                (int)LOG.SECTION_BLACKLIST, (int)LOG.PROC_BLACKLIST_RELEASE, "7511".PadLeft(SystemConfig.ServerConfig.uidCipher, '0'))));
            Assert.Equal(0, SystemConfig.UserInfo.GetUser(7511).Blacklist);
            // A form shown modally is not disposed when it closes.
            info.Dispose();
            main.Close();
        }

        [Fact]
        public void TheCheckedRowsAreSentToATerminalThatIsNotConnected()
        {
            // 7511 signs in with a password and is sent; 7512 has no way to sign in and is skipped.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordUpdate("tUser", 1, "where L_ID = 7511",
                new object[] { "L_AuthValue", UDBClient.DefColType.COL_LONG, 4, 4 }));
            ucBlacklistView view = NewView();
            Row(view, 7511).Checked = true;
            Row(view, 7512).Checked = true;

            SyncTerminalFm sync = null;
            string result = null;
            bool sendEnabled = false;
            DateTime end = DateTime.Now.AddSeconds(20);
            Answering(() => Click(view, "btnDownload_Click"), dialog =>
            {
                if (!(dialog is SyncTerminalFm))
                    return;
                ListView terminals = Field<ListView>(dialog, "lsvTerminal");
                if (sync == null)
                {
                    sync = (SyncTerminalFm)dialog;
                    // Gate B is the only terminal in the cache, so it is the first row.
                    terminals.Items[0].Checked = true;
                    dialog.BeginInvoke((Action)(() => Click(dialog, "btnProcess_Click")));
                }
                // Both users' error replies are counted on the row, and then Send is enabled again.
                else if (terminals.Items[0].SubItems[3].Text.StartsWith("2/2") && Field<Control>(dialog, "btnProcess").Enabled || DateTime.Now > end)
                {
                    result = terminals.Items[0].SubItems[3].Text;
                    sendEnabled = Field<Control>(dialog, "btnProcess").Enabled;
                    dialog.Close();
                }
            });

            Assert.NotNull(sync);
            sync.Dispose();
            Assert.Equal(SocketManager.CMD.SEND_USER3, sync.m_SendType);
            // The select list holds both IDs, including the user with no sign-in who is skipped.
            // They are sorted before comparing.
            Assert.Equal(new[] { 7511, 7512 }.Select(id => id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0')), sync.m_SelectList.OrderBy(id => id));
            Assert.StartsWith("2/2", result);
            Assert.Contains("1010", result);
            // The row text is the failure message if Send stays disabled.
            Assert.True(sendEnabled, result);
        }

        [Fact]
        public void TheListHoldsTheBlacklistedUsersOfTheOperatorsScope()
        {
            ucBlacklistView view = NewView();
            Assert.NotNull(Row(view, 7511));
            Assert.NotNull(Row(view, 7512));
            Assert.Null(Row(view, 7513));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_Employee), Row(view, 7511).SubItems[4].Text);
            Assert.Equal("2024-01-05 09:30:00", Row(view, 7511).SubItems[6].Text);

            // An operator with office scope sees the users of the own office only.
            SystemConfig.LogonInfo.auth.mgrScope = (int)Operatorauth.MgrScope.OFFICE;
            SystemConfig.LogonInfo.cOffice = "B1";
            view = NewView();
            Assert.NotNull(Row(view, 7511));
            Assert.Null(Row(view, 7512));

            // With the blacklist switched off in the server settings the list stays empty.
            SystemConfig.LogonInfo.auth.mgrScope = 2;
            SystemConfig.ServerConfig.Gerneral.blacklist = 0;
            view = NewView();
            Assert.Empty(List(view).Items);
        }

        [Fact]
        public void ReleaseNeedsTheRightAndAnotherGroupTheModifyRight()
        {
            InfoBlacklistFm form = new InfoBlacklistFm(7512);
            form.Show();
            ComboBox groups = Field<ComboBox>(form, "cbbAccessGoup");
            groups.SelectedItem = groups.Items.Cast<string>().First(text => text.StartsWith("0751"));

            // With the release right kept, the confirmation comes first. Choosing another group is
            // then refused without Blacklist_mod.
            SystemConfig.LogonInfo.auth.Blacklist_mod = false;
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.블랙리스트해제하시겠습니까), MultiLanguage.GetText(MultiLanUnique.계정_권한이_없습니다) },
                Answering(() => Click(form, "btnRelease_Click")));

            // Without the release right the attempt is refused before any confirmation.
            SystemConfig.LogonInfo.auth.Blacklist_release = false;
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.계정_권한이_없습니다) }, Answering(() => Click(form, "btnRelease_Click")));
            form.Close();
            // Neither refused attempt changed the user.
            Assert.Equal(1, Count("tUser", "where L_ID = 7512 and L_Blacklist = 1 and C_AccessGroup = '****'"));
        }

        [Fact]
        public void SendingNeedsTheRightsAndACheckedRow()
        {
            ucBlacklistView view = NewView();
            // With no row checked, sending stops at Alert_136.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.TDS_Alert_136) }, Answering(() => Click(view, "btnDownload_Click")));

            Row(view, 7511).Checked = true;
            // With a row checked, lacking Blacklist_change gives Alert_30.
            SystemConfig.LogonInfo.auth.Blacklist_change = false;
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.TDS_Alert_30) }, Answering(() => Click(view, "btnDownload_Click")));
        }
    }
}
