/*
 * Registers, changes, searches and deletes employees through the program's forms, against a UDB
 * server and a main server whose ports come from UDB_PORT and SVR_PORT. xUnit builds a new
 * instance for each test: the constructor connects, writes the codes E01, S01 and G01 where
 * absent, loads SystemConfig from the database and logs in operator uid 0 with employee rights,
 * and Dispose undoes all of it. Forms are worked through their private fields and click handlers
 * by reflection, while Answering answers their message boxes from a timer. Every employee ID a
 * test may write is recorded as soon as it is known, so cleanup also covers tests that fail
 * halfway.
 */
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
using dravalix.presentation.view.employee;
using dravalix.presentation.view.employee.mobileKey;
using dravalix.presentation.view.menu;
using dravalix.socket;
using dravalix.socket.client;
using UNIONCOMM.SDK.UCBioBSP;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The employee screens against the stand-ins that scripts/test.sh starts (UDB server with
    /// MariaDB, main server with no terminal connected, the fingerprint SDK stand-in): employees
    /// registered, changed and deleted through the program's own forms and read back through
    /// DBFunction, and the rules those jobs rest on. Message boxes and dialogs are answered as a
    /// user would. Each test takes away the employees and codes it made and closes the forms it
    /// left open.
    /// </summary>
    public partial class EmployeeTests : IDisposable
    {
        /// <summary>
        /// Non-public instance members, used by Field, Click, Answering and the direct handler
        /// calls.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The main-server connection, also installed as SocketManager.Client for the forms;
        /// Dispose closes it.
        /// </summary>
        private readonly ClientManager client;
        /// <summary>
        /// IDs to delete in Dispose. NewEmployee adds each server-given ID before anything is
        /// saved, and a test that types its own ID adds that one too.
        /// </summary>
        private readonly List<int> madeIds = new List<int>();
        /// <summary>
        /// Table and code pairs that AddCode actually wrote, so rows that were there before are
        /// never deleted.
        /// </summary>
        private readonly List<string[]> madeCodes = new List<string[]>();
        /// <summary>
        /// Taken when the instance is built; Dispose deletes the operator's audit rows from this
        /// time onward.
        /// </summary>
        private readonly string started = DateTime.Now.ToString("yyyyMMddHHmmss");

        public EmployeeTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-employee-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            Global.ucBioAPI = new UCBioAPI();
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            // The UDB client is installed first, since AddCode and DBFunction below go through
            // SocketManager.UDBClient.
            SocketManager.UDBClient = Connect("EmployeeTests");
            client = new ClientManager(SocketType.SyncSocket);
            // The port falls back to 9871 when SVR_PORT is not set, and a failed connection fails
            // the test here.
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // A department, a position and an access group besides the "****" rows.
            AddCode("cPost", "E01", "Sales");
            AddCode("cStaff", "S01", "Clerk");
            AddCode("cAccessGroup", "G01", "Lobby");

            // NecessityField is loaded into the server config after that config is read, so the
            // two calls must keep this order.
            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.ServerConfig.NecessityField = db.GetNecessityField();
            // Operator uid 0, the ID Dispose uses to find this test's audit rows, with the rights
            // to add, change, delete and register employees.
            SystemConfig.LogonInfo = new LogonInfo
            {
                uid = 0, sName = "admin", cOffice = "****", cPost = "****",
                auth = new AuthorityItem { mgrScope = 2, EmployeeMgr = true, Emp_add = true, Emp_mod = true, Emp_del = true, Emp_regAdmin = true, Blacklist_change = true }
            };
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.DepartmentInfo = db.GetCodeNameList(DBTable.cPost, "");
            SystemConfig.StaffInfo = db.GetCodeNameList(DBTable.cStaff, "");
            SystemConfig.AuthorityInfo = db.GetCodeNameList(DBTable.cAuthority, "");
            SystemConfig.AccessInfo = db.CreateRestrictAccessGroupList();
            SystemConfig.AntiPassbackInfo = db.GetAntiPassbackList();
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.EmployeeInfo = new Employees(1);
            // As the loader (DravalixContext) does: an exception in a message handler is reported
            // and the forms stay. Without a handler Mono closes every open form (Application.Exit),
            // and the form being shown fails with an ObjectDisposedException.
            Application.ThreadException += OnThreadException;
        }

        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The exception is only printed and not rethrown, so the forms stay open for the test
            // to inspect and close.
            Console.WriteLine(e.Exception);
        }

        public void Dispose()
        {
            // The handler is removed first. OpenForms is copied with ToArray because disposing a
            // form takes it out of that collection.
            Application.ThreadException -= OnThreadException;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            foreach (int id in madeIds)
            {
                // Every table keyed by L_UID is cleared before tUser and tHistoryUser, which are
                // keyed by L_ID.
                foreach (string table in new[] { "tEmploye", "iUserCard", "iUserFinger", "iUserPicture", "iAdminRestrict", "iUserMobileKey", "tAutoDown", "tPasswdHistory" })
                    SocketManager.UDBClient.dbRecordDelete(table, "where L_UID = " + id);
                SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + id);
                SocketManager.UDBClient.dbRecordDelete("tHistoryUser", "where L_ID = " + id);
            }
            // The audit rows of this test's operator (uid 0).
            SocketManager.UDBClient.dbRecordDelete("tAuditServer", string.Format("where L_LogonID = 0 and C_EventTime >= '{0}'", started));
            // Codes are removed after the employees that could refer to them.
            foreach (string[] code in madeCodes)
                SocketManager.UDBClient.dbRecordDelete(code[0], string.Format("where C_Code = '{0}'", code[1]));
            client.Close();
            SocketManager.UDBClient.svrDisconnect();
            // The fonts and bitmaps the forms leave are freed now, while nothing draws:
            // libgdiplus and fontconfig are not safe to call from the finalizer thread meanwhile.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Opens a UDB connection under the given client name in three steps, each of which must
        /// return 0: the server, the data source, then the database, all with the dravalix account.
        /// </summary>
        private static UDBClient Connect(string name)
        {
            UDBClient udb = new UDBClient(name);
            string version = "", source = "";
            Assert.Equal(0, udb.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, udb.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, udb.dbConnect("dravalix", "dravalix", "dravalix"));
            return udb;
        }

        /// <summary>
        /// Writes the code only when no row has it, and only then records it for removal; the
        /// lengths are the character counts of the values.
        /// </summary>
        private void AddCode(string table, string code, string name)
        {
            if (Count(table, string.Format("where C_Code = '{0}'", code)) == 0)
            {
                Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite(table, 2,
                    "C_Code", UDBClient.DefColType.COL_CHAR, code, code.Length,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length));
                madeCodes.Add(new[] { table, code });
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a non-public instance field by name. A wrong name makes GetField return null
            // and causes a NullReferenceException here, and a wrong type causes an
            // InvalidCastException.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            // Calls a handler as the designer wires it, with the owner as sender and empty event
            // data.
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Waits up to five seconds, pumping messages every 20 ms so socket answers and timers
            // reach the UI thread. The condition is checked once more at the end, so a late
            // success still counts.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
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
                    // Copied with ToArray because answering a box closes it and changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // The message box form is found by its type name and read through its
                        // private msgbox_text field.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            // Setting DialogResult on a modal form closes it and lets the call
                            // that showed it return OK.
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.Modal && onDialog != null)
                        {
                            onDialog(form);
                        }
                    }
                };
                timer.Start();
                // The action runs while the timer is live, and a box the action opens is answered
                // on a later tick, from within that box's own loop.
                action();
            }
            return messages;
        }

        private static int Count(string table, string where)
        {
            // Counts the matching rows; the call itself must report 0.
            int count = 0;
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount(table, where, ref count));
            return count;
        }

        private static void Select(ComboBox combo, string code)
        {
            // FindString picks the first item beginning with the code, so "E01" matches "E01 :
            // Sales"; -1 fails the assert with the code as the message.
            combo.SelectedIndex = combo.FindString(code);
            Assert.True(combo.SelectedIndex >= 0, code);
        }

        /// <summary>
        /// A new-employee form filled as an operator would: the ID the server handed out, a name,
        /// the Sales department, the Clerk position and one card (by default "EC" and the ID).
        /// </summary>
        private InfoEmployeeFm NewEmployee(string name, string card = null)
        {
            InfoEmployeeFm form = new InfoEmployeeFm(JOB.ADD);
            form.Show();
            TextBox txtID = Field<TextBox>(form, "txtID");
            // The form asks the server for a free ID when it opens, and the answer arrives later,
            // so the test waits for it.
            Assert.True(WaitFor(() => txtID.Text.Length > 0), "no blank ID from the server");
            // The ID is recorded before saving, so Dispose removes it even if the save or an
            // assert fails.
            madeIds.Add(int.Parse(txtID.Text));
            Field<TextBoxEx>(form, "txtName").Text = name;
            Select(Field<ComboBoxEx>(form, "cbbDept"), "E01");
            Select(Field<ComboBoxEx>(form, "cbbPosition"), "S01");
            Field<CheckBoxEx>(form, "chkCard").Checked = true;
            // The default card is "EC" followed by the ID, for example EC1234 for ID 1234, so each
            // employee's card differs.
            Field<TextBoxEx>(form, "txtCardNumber").Text = card ?? "EC" + ID(form);
            Click(form, "btnAddCard_Click");
            return form;
        }

        /// <summary>
        /// Presses the form's save button, answering its messages. A registration that went
        /// through asks the server for the next blank ID; its answer is awaited here, as it would
        /// otherwise reach the next form while that one is still being built, off its thread.
        /// </summary>
        private static List<string> Save(InfoEmployeeFm form)
        {
            TextBox txtID = Field<TextBox>(form, "txtID");
            // The ID before saving, used to tell when the server's next blank ID has replaced it.
            string id = txtID.Text;
            List<string> messages = Answering(() => Click(form, "btnProcess_Click"));
            // msg6440 is the message after which a registration asks for the next ID; other
            // outcomes send no request, so there is nothing to wait for.
            if (messages.Contains(MultiLanguage.GetText(MultiLanUnique.msg6440)))
                Assert.True(WaitFor(() => txtID.Text != id), "no next blank ID from the server");
            return messages;
        }

        private static int ID(InfoEmployeeFm form)
        {
            return int.Parse(Field<TextBox>(form, "txtID").Text);
        }

        [Fact]
        public void AnEmployeeIsSavedWithCardFingerprintAndPictureAndReadBack()
        {
            InfoEmployeeFm add = NewEmployee("Employee One");
            int id = ID(add);
            Field<CheckBoxEx>(add, "chkFP").Checked = true;
            // The enroll click fills m_curFIR with a text-encoded template, which is read back to
            // compare with what is stored.
            Click(add, "btnEnroll_Click");
            string fir = Field<UCBioAPI.Type.FIR_TEXTENCODE>(add, "m_curFIR").TextFIR;
            Assert.False(string.IsNullOrEmpty(fir));
            Field<PictureBox>(add, "picUserPicture").Image = new Bitmap(320, 240);
            var added = new List<int>();
            // Only ADD notifications are counted; one is expected, carrying this ID.
            add.onUpdate += (job, uid) => { if (job == JOB.ADD) added.Add(uid); };

            List<string> messages = Save(add);
            add.Close();

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, messages);
            Assert.Equal(new[] { id }, added);
            DBFunction db = new DBFunction();
            User user = db.GetUser(id);
            Assert.Equal("Employee One", user.Name);
            USER_PROPERTY auth = new USER_PROPERTY();
            // AuthValue is read back as USER_PROPERTY bits: fingerprint and card on, password off,
            // matching the two checked methods.
            auth.SetByte((byte)user.AuthValue);
            Assert.True(auth.finger && auth.card && !auth.password);
            Employee employee = db.GetEmployee(id);
            Assert.Equal("E01", employee.Post);
            Assert.Equal("S01", employee.Staff);
            Assert.Equal(new[] { "EC" + id }, db.GetUserCard(id).Select(card => card.CardNum));
            Assert.Equal(fir, db.GetUserFinger(id).strTextFIR);
            // The picture is stored as "JPG", the JPEG's length and the JPEG.
            byte[] picture = db.GetUserPictuer(id).Picture;
            Assert.Equal("JPG", Encoding.ASCII.GetString(picture, 0, 3));
            // Worked: after the three letters, the Int32 at bytes 4 to 7 gives the JPEG's length,
            // and the JPEG starts at byte 8.
            using (Bitmap stored = new Bitmap(new MemoryStream(picture, 8, BitConverter.ToInt32(picture, 4))))
            {
                Assert.Equal(new Size(320, 240), stored.Size);
            }
        }

        [Fact]
        public void AnEditIsSavedAndLeavesTheConnectionCommitting()
        {
            InfoEmployeeFm add = NewEmployee("Employee Two");
            int id = ID(add);
            Save(add);
            add.Close();

            // UserID is set before Show; once the form is shown, the fields read below hold that
            // employee's values.
            InfoEmployeeFm edit = new InfoEmployeeFm(JOB.MODIFY) { UserID = id };
            var modified = new List<int>();
            edit.onUpdate += (job, uid) => { if (job == JOB.MODIFY) modified.Add(uid); };
            edit.Show();
            Assert.Equal("Employee Two", Field<TextBoxEx>(edit, "txtName").Text);
            Assert.StartsWith("E01", Field<ComboBoxEx>(edit, "cbbDept").Text);
            ListBox cards = Field<ListBox>(edit, "lsbCard");
            Assert.Equal(new object[] { "EC" + id }, cards.Items.Cast<object>());
            Field<TextBoxEx>(edit, "txtName").Text = "Employee Two B";
            cards.SelectedIndex = 0;
            // The old card is removed and a new one added, so the save has to delete one card row
            // and write another.
            Click(edit, "btnDeleteCard_Click");
            Field<TextBoxEx>(edit, "txtCardNumber").Text = "ED" + id;
            Click(edit, "btnAddCard_Click");
            List<string> messages = Answering(() => Click(edit, "btnProcess_Click"));

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MLU_modify_complete) }, messages);
            Assert.Equal(new[] { id }, modified);
            Assert.Equal(1, Count("tUser", string.Format("where L_ID = {0} and C_Name = 'Employee Two B'", id)));
            Assert.Equal(new[] { "ED" + id }, new DBFunction().GetUserCard(id).Select(card => card.CardNum));

            // A later write on the same connection reaches the other connections: the save ended
            // its transaction and put the connection back to committing each statement.
            Assert.Equal(0, SocketManager.UDBClient.dbExecuteQuery(string.Format("update tUser set C_Notice = 'seen' where L_ID = {0}", id)));
            UDBClient other = Connect("EmployeeTestsOther");
            int count = 0;
            Assert.Equal(0, other.dbGetRecordCount("tUser", string.Format("where L_ID = {0} and C_Notice = 'seen'", id), ref count));
            other.svrDisconnect();
            Assert.Equal(1, count);
        }

        [Fact]
        public void ARequiredFieldLeftEmptyGetsTheProgramsMessage()
        {
            InfoEmployeeFm add = NewEmployee("");
            int id = ID(add);
            // Field 1 of the employee necessity list is the name, left empty by NewEmployee("").
            NeedsField name = SystemConfig.ServerConfig.NecessityField.Employee[1];
            List<string> messages = Save(add);
            // The message is the field's title, a colon and the not-empty text.
            Assert.Equal(new[] { name.Title + ":" + MultiLanguage.GetText(MultiLanUnique.msg_NotEmpty) }, messages);

            // The department (field 4 of the employee list) made compulsory in the settings.
            NeedsField dept = SystemConfig.ServerConfig.NecessityField.Employee[4];
            // Set on the shared config and set back right after the save, so later tests see the
            // default.
            dept.Necessify = true;
            Field<TextBoxEx>(add, "txtName").Text = "Employee Three";
            Select(Field<ComboBoxEx>(add, "cbbDept"), "****");
            messages = Save(add);
            dept.Necessify = false;
            add.Close();

            Assert.Equal(new[] { dept.Title + ":" + MultiLanguage.GetText(MultiLanUnique.msg_NotEmpty) }, messages);
            // Neither attempt wrote the employee.
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
        }

        [Fact]
        public void RegistrationRefusesAnotherUsersCardMissingMethodsAndMissingFingers()
        {
            InfoEmployeeFm first = NewEmployee("Employee Four");
            string card = "EC" + ID(first);
            Save(first);
            first.Close();

            // The second employee is given the first one's card number.
            InfoEmployeeFm add = NewEmployee("Employee Five", card);
            int id = ID(add);
            List<string> messages = Save(add);
            Assert.Single(messages);
            // The duplicate message may carry more text, so only containment is checked; the
            // refused card is taken off the list.
            Assert.Contains(MultiLanguage.GetText(MultiLanUnique.K99_ERR_DUPLICATION_CARD), messages[0]);
            Assert.Empty(Field<ListBox>(add, "lsbCard").Items);

            Field<CheckBoxEx>(add, "chkCard").Checked = false;
            // With no authentication method checked, the save stops before writing.
            messages = Save(add);
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.AuthNoneSelected) }, messages);

            // With the fill-finger setting on, fingerprint authentication needs enrolled fingers.
            SystemConfig.ServerConfig.FingerPrint.fillFingerEmploye = 1;
            Field<CheckBoxEx>(add, "chkFP").Checked = true;
            // The fingerprint method is checked but no finger is enrolled, so the enroll message
            // is expected.
            messages = Save(add);
            SystemConfig.ServerConfig.FingerPrint.fillFingerEmploye = 0;
            add.Close();
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.LID_TEXT_ENROLL_FINGERPRINT_INFO) }, messages);
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
        }

        [Fact]
        public void AdministratorRestrictionsAndVoipAreSavedWithTheEmployee()
        {
            // With adminRestrict on, the restriction button becomes usable once the employee is
            // given an authority.
            SystemConfig.ServerConfig.Gerneral.adminRestrict = 1;
            InfoEmployeeFm add = NewEmployee("Employee Six");
            int id = ID(add);
            ComboBox authority = Field<ComboBoxEx>(add, "cbbAuthority");
            // Picks the first authority not starting with "****", so a real authority is assigned.
            authority.SelectedIndex = authority.Items.Cast<object>().ToList().FindIndex(item => !item.ToString().StartsWith("****"));
            Assert.True(Field<ColorButton>(add, "btnAdminRestrict").Enabled);

            // The dialog gets group G01 checked and is confirmed with its first ribbon button.
            Answering(() => Click(add, "btnAdminRestrict_Click"), dialog =>
            {
                ListView groups = Field<ListView>(dialog, "lsvData");
                groups.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == "G01").Checked = true;
                Click(dialog, "ribbonButton1_Click");
            });
            // VOIP is turned on with login ID 1001, which is checked in tUser after the save.
            Answering(() => Click(add, "btnVoip_Click"), dialog =>
            {
                Field<CheckBox>(dialog, "chkUsed").Checked = true;
                Field<TextBox>(dialog, "txtLoginID1").Text = "1001";
                Click(dialog, "btnApply_Click");
            });
            List<string> messages = Save(add);
            // Set back to the default before the asserts, since SystemConfig is shared by all
            // tests.
            SystemConfig.ServerConfig.Gerneral.adminRestrict = 0;
            add.Close();

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, messages);
            Assert.Equal(1, Count("iAdminRestrict", string.Format("where L_UID = {0} and C_AccessGroup = 'G01'", id)));
            Assert.Equal(1, Count("tUser", string.Format("where L_ID = {0} and L_VOIPUsed = 1 and C_LoginID1 = '1001'", id)));
        }

        [Fact]
        public void AnEmployeeIsDeletedWithCardsAndFingers()
        {
            InfoEmployeeFm add = NewEmployee("Employee Seven");
            int id = ID(add);
            Field<CheckBoxEx>(add, "chkFP").Checked = true;
            Click(add, "btnEnroll_Click");
            Save(add);
            add.Close();
            // The fingerprint row exists before the delete, so its absence afterward is the
            // delete's doing.
            Assert.Equal(1, Count("iUserFinger", string.Format("where L_UID = {0}", id)));

            CodeNames codes = new CodeNames();
            // The delete form takes the IDs to delete as codes; the name is not needed.
            codes.Add(id.ToString(), "");
            DeleteConfirmFm delete = new DeleteConfirmFm(MainClassType.Employee, codes);
            var deleted = new List<int>();
            // onDelete reports each ID with a success flag, and only successes are kept.
            delete.onDelete += (uid, ok) => { if (ok) deleted.Add(uid); };
            delete.Show();
            Answering(() => Click(delete, "btnDelete_Click"));
            delete.Close();

            Assert.Equal(new[] { id }, deleted);
            // The employee leaves the in-memory user list as well as every table checked below.
            Assert.Null(SystemConfig.UserInfo.GetUser(id));
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
            Assert.Equal(0, Count("tEmploye", string.Format("where L_UID = {0}", id)));
            Assert.Equal(0, Count("iUserCard", string.Format("where L_UID = {0}", id)));
            Assert.Equal(0, Count("iUserFinger", string.Format("where L_UID = {0}", id)));
        }

        [Fact]
        public void TheMobileKeyBatchListsKeyHoldersAndShowsTheServicesAnswer()
        {
            InfoEmployeeFm add = NewEmployee("Employee Eight");
            int id = ID(add);
            Field<CheckBoxEx>(add, "chkCard").Checked = false;
            Field<CheckBoxEx>(add, "chkMobileKey").Checked = true;
            Field<TextBoxEx>(add, "txtMobile_CountryCode").Text = "82";
            // The country code and number are stored as the number with a leading 0, so
            // "1012345678" is looked up as 01012345678.
            Field<TextBoxEx>(add, "txtMobile_PhoneNumber").Text = "1012345678";
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, Save(add));
            add.Close();
            Assert.Equal(1, Count("iUserMobileKey", string.Format("where L_UID = {0} and C_MobilePhone = '01012345678'", id)));

            ucMobileKeyBatch batch = new ucMobileKeyBatch();
            // The control is created without a form around it; Destroy at the end releases it.
            batch.CreateControl();
            batch.InitControlText();
            // Keys not yet issued.
            Field<RadioButton>(batch, "rdbNewImKey").Checked = true;
            Click(batch, "btnSearch_Click");
            ListView users = Field<ListView>(batch, "lsvUser");
            // Rows are matched on column 1, the ID padded with zeros to uidCipher digits.
            ListViewItem row = users.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
            row.Checked = true;
            Click(batch, "btnApply_Click");
            // The key service sits behind the main server, which answers that it is not reached.
            Assert.True(WaitFor(() => row.SubItems[7].Text.Length > 0), "no answer from the main server");
            // Column 7 must show the text GetMkeyErrorCode gives for error code 1010.
            Assert.Equal(Common.GetMkeyErrorCode(1010), row.SubItems[7].Text);
            batch.Destroy();
        }

        [Fact]
        public void TheMobileKeyBatchAppliesInTheModeOfItsSearch()
        {
            InfoEmployeeFm add = NewEmployee("Employee Thirteen");
            int id = ID(add);
            Field<CheckBoxEx>(add, "chkCard").Checked = false;
            Field<CheckBoxEx>(add, "chkMobileKey").Checked = true;
            Field<TextBoxEx>(add, "txtMobile_CountryCode").Text = "82";
            Field<TextBoxEx>(add, "txtMobile_PhoneNumber").Text = "1087654321";
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, Save(add));
            add.Close();

            ucMobileKeyBatch batch = new ucMobileKeyBatch();
            batch.CreateControl();
            batch.InitControlText();
            Field<RadioButton>(batch, "rdbNewImKey").Checked = true;
            Click(batch, "btnSearch_Click");
            ListViewItem row = Field<ListView>(batch, "lsvUser").Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
            row.Checked = true;
            // The renewal option picked after a search for keys not issued: Apply still issues them.
            Field<RadioButton>(batch, "rdbLimit1Month").Checked = true;
            int replied = 0;
            // replied stays 0 until a packet arrives, then holds its command. The assert compares
            // it with the issue command, so the apply must follow the search mode and not the
            // renewal option picked afterward.
            EventHandler<SocketReceivedInfoEvent> reply = (s, e) => replied = e.PacketHeader.Command;
            SocketManager.Client.onSocketReceive += reply;
            Click(batch, "btnApply_Click");
            Assert.True(WaitFor(() => replied != 0 && row.SubItems[7].Text.Length > 0), "no answer from the main server");
            // Unhooked before Destroy and the asserts, since SocketManager.Client outlives the
            // batch screen.
            SocketManager.Client.onSocketReceive -= reply;
            batch.Destroy();
            Assert.Equal((int)SocketManager.CMD.MOBILEKEY_NOWISSUE, replied);
            Assert.Equal(Common.GetMkeyErrorCode(1010), row.SubItems[7].Text);
        }

        [Fact]
        public void AMobileNumberHeldByAnotherEmployeeIsRefusedAsItIsStored()
        {
            InfoEmployeeFm first = NewEmployee("Employee Eleven");
            Field<CheckBoxEx>(first, "chkMobileKey").Checked = true;
            Field<TextBoxEx>(first, "txtMobile_CountryCode").Text = "82";
            Field<TextBoxEx>(first, "txtMobile_PhoneNumber").Text = "1055501234";
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, Save(first));
            first.Close();

            // The same number typed again for a new employee: stored with its leading 0, it is
            // already taken.
            InfoEmployeeFm add = NewEmployee("Employee Twelve");
            int id = ID(add);
            Field<CheckBoxEx>(add, "chkMobileKey").Checked = true;
            Field<TextBoxEx>(add, "txtMobile_CountryCode").Text = "82";
            Field<TextBoxEx>(add, "txtMobile_PhoneNumber").Text = "1055501234";
            // The second employee is refused with msg13476, because the stored number is the same.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg13476) }, Save(add));
            Field<CheckBoxEx>(add, "chkMobileKey").Checked = false;
            // Without the mobile key the same form saves, so the employee exists for the change
            // below.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, Save(add));
            add.Close();

            // And given to that employee by a change.
            InfoEmployeeFm edit = new InfoEmployeeFm(JOB.MODIFY) { UserID = id };
            edit.Show();
            Field<CheckBoxEx>(edit, "chkMobileKey").Checked = true;
            Field<TextBoxEx>(edit, "txtMobile_CountryCode").Text = "82";
            Field<TextBoxEx>(edit, "txtMobile_PhoneNumber").Text = "1055501234";
            List<string> messages = Answering(() => Click(edit, "btnProcess_Click"));
            edit.Close();

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MLU_s_already_registered_phone) }, messages);
            // After all attempts, only the first employee holds the number.
            Assert.Equal(1, Count("iUserMobileKey", "where C_MobilePhone = '01055501234'"));
        }

        [Fact]
        public void TheSearchByAuthenticationTypeListsTheEmployeesMethods()
        {
            InfoEmployeeFm add = NewEmployee("Employee Nine");
            int id = ID(add);
            Field<CheckBoxEx>(add, "chkPw").Checked = true;
            // Password 1357 is typed twice; with the default card, the employee has two methods.
            Field<TextBoxEx>(add, "txtTInputPwd").Text = "1357";
            Field<TextBoxEx>(add, "txtTConfirmPwd").Text = "1357";
            Save(add);
            add.Close();

            SearchAuthTypeFm search = new SearchAuthTypeFm { JobType = JOB.JOB_USER };
            search.Show();
            Click(search, "btnSearch_Click");
            ListViewItem row = Field<ListView>(search, "lsvData").Items.Cast<ListViewItem>().Single(item => item.Text == id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
            search.Close();

            // The two methods are listed joined by " or ", password first.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.password) + " or " + MultiLanguage.GetText(MultiLanUnique.card), row.SubItems[3].Text);
            Assert.Equal("Y", row.SubItems[4].Text);
            Assert.Equal("1", row.SubItems[5].Text);
        }

        [Fact]
        public void TheTerminalUserScreenOffersNoTerminalThatIsNotConnected()
        {
            // Loaded from the database, where no terminal is connected, so the terminal box stays
            // empty.
            SystemConfig.TerminalInfo = new DBFunction().GetTerminals();
            TerminalUsrMgrFm manager = new TerminalUsrMgrFm();
            manager.Show();
            Assert.Empty(Field<ComboBox>(manager, "cbbTerminal").Items);
            List<string> messages = Answering(() => Click(manager, "btnLoad_Click"));
            manager.Close();
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT) }, messages);
        }

        [Fact]
        public void AnOperatorWhoMayNotDeleteGetsNoDeleteButtonsAfterALoad()
        {
            // A terminal the server reports connected, and an operator who may change employees
            // but not delete them. The main server answers the load with "not connected".
            SystemConfig.TerminalInfo = new Terminals();
            SystemConfig.TerminalInfo.Add(new Terminal { ID = 7, Name = "Gate", Office = "****", Status = 1 });
            // Only delete is taken away; it is given back before the asserts, since LogonInfo is
            // shared.
            SystemConfig.LogonInfo.auth.Emp_del = false;
            TerminalUsrMgrFm manager = new TerminalUsrMgrFm();
            manager.Show();
            Field<ComboBox>(manager, "cbbTerminal").SelectedIndex = 0;
            Click(manager, "btnLoad_Click");
            // The load button is enabled again once the server's answer has been handled, which
            // marks the end of the load.
            Assert.True(WaitFor(() => Field<Control>(manager, "btnLoad").Enabled), "no answer from the main server");
            bool delete = Field<Control>(manager, "btnDelete").Enabled, deleteAll = Field<Control>(manager, "btnAllDelete").Enabled;
            manager.Close();
            SystemConfig.LogonInfo.auth.Emp_del = true;
            Assert.False(delete);
            Assert.False(deleteAll);
        }

        [Fact]
        public void DeleteWithNothingCheckedOnAnEmptyListAsksForASelectionInsteadOfDeletingAll()
        {
            SystemConfig.TerminalInfo = new Terminals();
            SystemConfig.TerminalInfo.Add(new Terminal { ID = 7, Name = "Gate", Office = "****", Status = 1 });
            TerminalUsrMgrFm manager = new TerminalUsrMgrFm();
            manager.Show();
            Field<ComboBox>(manager, "cbbTerminal").SelectedIndex = 0;
            // Nothing is checked and no rows are listed, so only the no-selection message is
            // expected.
            List<string> messages = Answering(() => Click(manager, "btnDelete_Click"));
            manager.Close();
            // No delete-all question: nothing was checked.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_NOSELECT) }, messages);
        }

        [Fact]
        public void ATerminalUserDeletedFromTheListIsAuditedUnderItsId()
        {
            SystemConfig.TerminalInfo = new Terminals();
            SystemConfig.TerminalInfo.Add(new Terminal { ID = 7, Name = "Gate", Office = "****", Status = 1 });
            TerminalUsrMgrFm manager = new TerminalUsrMgrFm();
            manager.Show();
            Field<ComboBox>(manager, "cbbTerminal").SelectedIndex = 0;
            // Two users as a load lists them; the second is checked.
            ListView users = Field<ListView>(manager, "lsvUser");
            foreach (int uid in new[] { 9601, 9602 })
                users.Items.Add(new ListViewItem(new[] { "", uid.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "User", "", "", "User", "", "" }) { Checked = uid == 9602 });
            Answering(() => Click(manager, "btnDelete_Click"));
            // The main server answers first that the terminal is not connected; the terminal's
            // success reply to the delete follows.
            Assert.True(WaitFor(() => Field<Control>(manager, "btnLoad").Enabled), "no answer from the main server");
            // A reply with error code "0000" for user 9602 on terminal 7, fed straight to the
            // private receive handler as if the client had raised it.
            PACKET_HEADER reply = new PACKET_HEADER { Command = (byte)SocketManager.CMD.SEND_USER3, TerminalID = 7, Param1 = 9602, ErrorCode = Encoding.ASCII.GetBytes("0000") };
            reply.Param3[0] = 2;
            manager.GetType().GetMethod("Client_onSocketReceive", Private).Invoke(manager, new object[] { client, new SocketReceivedInfoEvent { PacketHeader = reply } });
            string[] left = users.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
            manager.Close();

            // Only the checked user has left the list.
            Assert.Equal(new[] { "9601".PadLeft(SystemConfig.ServerConfig.uidCipher, '0') }, left);
            // The audit row names the padded user ID as its target and "AC" with the padded
            // terminal ID as its remark, for example AC0007 when tidCipher is 4.
            Assert.Equal(1, Count("tAuditServer", string.Format("where L_LogonID = 0 and L_Process = {0} and C_Target = '{1}' and C_Remark = 'AC{2}'",
                (int)LOG.PROC_DELETE, "9602".PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), "7".PadLeft(SystemConfig.ServerConfig.tidCipher, '0'))));
        }

        [Fact]
        public void ATypedIdIsAlsoTheUnique()
        {
            // uniquetype 1 (the default): the unique follows the ID.
            InfoEmployeeFm add = NewEmployee("Employee Ten");
            // A typed ID 100 above the server's, recorded for cleanup since the server never
            // handed it out.
            int id = ID(add) + 100;
            madeIds.Add(id);
            Field<TextBox>(add, "txtID").Text = id.ToString();
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg6440) }, Save(add));
            add.Close();
            // C_Unique holds the same digits as L_ID.
            Assert.Equal(1, Count("tUser", string.Format("where L_ID = {0} and C_Unique = '{0}'", id)));
        }

        [Fact]
        public void TheBatchValueListTakesTheOnlyBranch()
        {
            // Only the default branch; all three rights, so the targets sit where the screen reads them.
            SystemConfig.LogonInfo.auth.AccessMgr = SystemConfig.LogonInfo.auth.TNAMgr = SystemConfig.LogonInfo.auth.MealMgr = true;
            SetUserBatchFm batch = new SetUserBatchFm();
            batch.Show();
            ComboBox function = Field<ComboBox>(batch, "cbbFunction");
            function.SelectedIndex = function.Items.IndexOf(MultiLanguage.GetText(MultiLanUnique.LAN_OFFICE));
            ComboBox values = Field<ComboBox>(batch, "cbbSetValue");
            // The office list has a single branch, which ends up selected without any choice being
            // made.
            Assert.Equal(0, values.SelectedIndex);
            batch.Close();
        }

        [Fact]
        public void TheBatchValueListFollowsTheChosenFunctionWithoutTheAccessRight()
        {
            // Without AccessMgr the function list starts with the work type.
            SystemConfig.LogonInfo.auth.TNAMgr = SystemConfig.LogonInfo.auth.MealMgr = true;
            // Saved here and restored after the form closes, since SystemConfig is shared.
            CodeNames workTypes = SystemConfig.WorkTypeInfo;
            SystemConfig.WorkTypeInfo = new DBFunction().GetWorkTypeList();
            SetUserBatchFm batch = new SetUserBatchFm();
            batch.Show();
            ComboBox function = Field<ComboBox>(batch, "cbbFunction");
            function.SelectedIndex = function.Items.IndexOf(MultiLanguage.GetText(MultiLanUnique.LAN_WORKTYPE));
            string[] values = Field<ComboBox>(batch, "cbbSetValue").Items.Cast<string>().ToArray();
            batch.Close();
            // The expected items are "code : name" for each work type, in list order.
            string[] expected = SystemConfig.WorkTypeInfo.GetCodeNames().Select(code => code.Code + " : " + code.Name).ToArray();
            SystemConfig.WorkTypeInfo = workTypes;
            SystemConfig.LogonInfo.auth.TNAMgr = SystemConfig.LogonInfo.auth.MealMgr = false;
            // Without AccessMgr, the work type is the first function.
            Assert.Equal(0, function.SelectedIndex);
            Assert.NotEmpty(expected);
            Assert.Equal(expected, values);
        }

        [Fact]
        public void TheCameraButtonReportsThatNoCameraIsAttached()
        {
            InfoEmployeeFm add = new InfoEmployeeFm(JOB.ADD);
            add.Show();
            Assert.True(WaitFor(() => Field<TextBox>(add, "txtID").Text.Length > 0), "no blank ID from the server");
            List<string> messages = Answering(() => Click(add, "btnCapturePicture_Click"));
            add.Close();

            Assert.Equal(new[] { "No webcam is attached." }, messages);
            // Besides the message, no picture is set when no camera is found.
            Assert.Null(Field<PictureBox>(add, "picUserPicture").Image);
        }
    }
}
