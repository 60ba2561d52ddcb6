/*
 * Drives the visitor screens the way an operator would, against running UDB and main servers, and
 * checks the rows they leave in the database. The constructor connects both clients and loads the
 * global configuration the screens read. Each test builds forms through NewVisit, presses their
 * buttons through reflection inside Answering so that modal message boxes are answered and their
 * texts collected, and then counts rows. IDs and names made along the way are recorded so Dispose
 * can delete them afterwards.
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
using dravalix.presentation.view.visitor;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The visitor screens against the stand-ins that scripts/test.sh starts (UDB server with
    /// MariaDB, main server with no terminal connected): a visit registered through the program's
    /// own form (the ID from the server's blank-ID reply) and finished through DBFunction, and the
    /// rules the registration rests on. Message boxes are answered as a user would. Each test takes
    /// away the visitors, cards, finished visits and audit rows it made.
    /// </summary>
    public class VisitorTests : IDisposable
    {
        /// <summary>
        /// Instance members that are not public, such as designer controls and click handlers; both
        /// Field and Click look up with these flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Main-server connection opened in the constructor and closed in Dispose; it is also
        /// published as SocketManager.Client.
        /// </summary>
        private readonly ClientManager client;
        /// <summary>
        /// IDs handed out by the server in NewVisit, recorded whether or not the visit was saved;
        /// deleting rows that were never written matches nothing.
        /// </summary>
        private readonly List<int> madeIds = new List<int>();
        /// <summary>
        /// Full visitor names, with the ID appended, whose finished visits may sit in tVisited;
        /// those rows are keyed only by name.
        /// </summary>
        private readonly List<string> madeNames = new List<string>();

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and Dispose
        /// after it.
        /// </summary>
        public VisitorTests()
        {
            // Directory.CreateDirectory does nothing when the folder exists, so repeated runs
            // share one temporary startup folder.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-visitor-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            Global.ucBioAPI = new UNIONCOMM.SDK.UCBioBSP.UCBioAPI();
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            SocketManager.UDBClient = new UDBClient("VisitorTests");
            string version = "", source = "";
            // Ports come from UDB_PORT and SVR_PORT, with defaults when the variable is unset;
            // every client call here returns 0 on success.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            // The database session is set up only after the UDB server connection succeeds; a
            // nonzero code fails the test before any form is built.
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            client = new ClientManager(SocketType.SyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // The server config and lookup lists are loaded only after both connections exist, and
            // each test reloads them into the static SystemConfig.
            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            // NecessityField is reassigned here each time, so a test that changes it starts the
            // next test from the stored settings.
            SystemConfig.ServerConfig.NecessityField = db.GetNecessityField();
            // The logged-on user is given the visitor add, modify and blacklist rights the forms
            // check.
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", cPost = "****", auth = new AuthorityItem { mgrScope = 2, VisitorMgr = true, Visitor_add = true, Visitor_mod = true, Blacklist_change = true } };
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.DepartmentInfo = db.GetCodeNameList(DBTable.cPost, "");
            SystemConfig.AccessInfo = db.CreateRestrictAccessGroupList();
            SystemConfig.AntiPassbackInfo = db.GetAntiPassbackList();
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.VisitorInfo = new Visitors(1);
        }

        /// <summary>
        /// Return codes are ignored, so rows already removed, for example by finishing a visit, do
        /// not fail the cleanup.
        /// </summary>
        public void Dispose()
        {
            foreach (int id in madeIds)
            {
                SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + id);
                SocketManager.UDBClient.dbRecordDelete("tVisitor", "where L_UID = " + id);
                SocketManager.UDBClient.dbRecordDelete("iUserCard", "where L_UID = " + id);
                SocketManager.UDBClient.dbRecordDelete("iUserMobileKey", "where L_UID = " + id);
                // Audit rows name their target as the ID zero-padded to uidCipher digits; with ID
                // 42 and a uidCipher of 6 the target is "000042".
                SocketManager.UDBClient.dbRecordDelete("tAuditServer", string.Format("where L_Section = {0} and C_Target = '{1}'",
                    (int)LOG.SECTION_VISITOR, id.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0')));
            }
            // A finished visit no longer has a row under its ID, so tVisited is cleaned by the
            // name that carries the ID.
            foreach (string name in madeNames)
                SocketManager.UDBClient.dbRecordDelete("tVisited", string.Format("where C_Name = '{0}'", name));
            client.Close();
        }

        /// <summary>
        /// GetField on the runtime type with these flags does not return private fields declared in
        /// a base class; an unknown name leaves FieldInfo null and GetValue throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Invokes the named handler with the owner as sender and EventArgs.Empty, as a click
        /// would.
        /// </summary>
        private static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// Polls for up to five seconds while pumping the message queue, so handlers waiting on a
        /// server reply can run on this thread.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checked once more after the loop, so a condition that turns true at the deadline
            // still counts.
            return condition();
        }

        /// <summary>
        /// Runs the action with each message box answered OK as it opens, and any other dialog
        /// handed to onDialog; returns the message texts.
        /// </summary>
        private static List<string> Answering(Action action, Action<Form> onDialog = null)
        {
            // Filled from the timer's Tick handler on the UI thread while a modal dialog's message
            // loop runs.
            var messages = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                // A Windows Forms timer only ticks while messages are pumped; a modal message box
                // runs its own loop, so the tick reaches it while action is blocked.
                timer.Tick += (s, e) =>
                {
                    // The open-form list is copied first, because answering a box closes it and
                    // changes Application.OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // The text is read before DialogResult is set, since setting it ends
                            // the modal loop and closes the box.
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.Modal && onDialog != null)
                        {
                            onDialog(form);
                        }
                    }
                };
                timer.Start();
                // The timer is disposed as soon as action returns, so no later dialog is answered.
                action();
            }
            return messages;
        }

        private static int Count(string table, string where)
        {
            // A nonzero return code fails the test instead of returning a count of 0.
            int count = 0;
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount(table, where, ref count));
            return count;
        }

        /// <summary>
        /// A new-visitor form filled as an operator would, with the ID the server handed out; the
        /// name (when given) and the card carry that ID, so that runs do not meet earlier rows.
        /// </summary>
        private InfoVisitorFm NewVisit(string name, string card = null)
        {
            // Showing the form triggers its load, which asks the server for a blank ID and writes
            // it into txtID.
            InfoVisitorFm form = new InfoVisitorFm(JOB.ADD);
            form.Show();
            TextBox txtID = Field<TextBox>(form, "txtID");
            // Fails after WaitFor's five seconds if no ID arrives; every later step uses this ID.
            Assert.True(WaitFor(() => txtID.Text.Length > 0), "no blank ID from the server");
            madeIds.Add(int.Parse(txtID.Text));
            // The ID is appended to the name, so "Visitor One" with ID 42 becomes "Visitor One
            // 42"; an empty name stays empty so that a test can leave the compulsory field blank
            // or fill it from a finished visit.
            Field<TextBoxEx>(form, "txtName").Text = name.Length > 0 ? name + " " + txtID.Text : "";
            if (name.Length > 0)
                madeNames.Add(name + " " + txtID.Text);
            Field<TextBox>(form, "txtVisitorOffice").Text = "ACME";
            Field<TextBox>(form, "txtVisitTarget").Text = "Kim";
            Field<TextBox>(form, "txtVisitGoal").Text = "Audit";
            // The start and end dates picked here are later read back in the stored C_DateLimit,
            // the two eight-digit dates joined.
            Field<DateTimePicker>(form, "dtLimitStart").Value = new DateTime(2024, 1, 5);
            Field<DateTimePicker>(form, "dtLimitEnd").Value = new DateTime(2024, 2, 1);
            Field<CheckBoxEx>(form, "chkCard").Checked = true;
            Assert.True(Field<TextBoxEx>(form, "txtCardNumber").Enabled, "checking the card method opens the card entry");
            // With no card given, the card number is "VC" and the ID, so ID 42 gives "VC42".
            Field<TextBoxEx>(form, "txtCardNumber").Text = card ?? "VC" + txtID.Text;
            // Adds the typed number to the form's card list, lsbCard, which the later tests
            // inspect.
            Click(form, "btnCardAdd_Click");
            return form;
        }

        [Fact]
        public void VisitIsSavedAndFinished()
        {
            InfoVisitorFm add = NewVisit("Visitor One");
            string card = "VC" + Field<TextBox>(add, "txtID").Text;
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);
            string name = Field<TextBoxEx>(add, "txtName").Text;
            var added = new List<int>();
            // The form reports the new user's ID through onUpdate with JOB.ADD; the list collects
            // it so the test can check that it is reported exactly once.
            add.onUpdate += (job, uid) => { if (job == JOB.ADD) added.Add(uid); };

            List<string> messages = Answering(() => Click(add, "btnProcess_Click"));
            add.Close();

            // Exactly one message box is expected, the registration success.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg_RegistSuccess) }, messages);
            Assert.Equal(new[] { id }, added);
            // One row each in tUser, tVisitor and iUserCard must carry the same ID.
            Assert.Equal(1, Count("tUser", string.Format("where L_ID = {0} and L_Type = 1 and C_DateLimit = '2024010520240201'", id)));
            Assert.Equal(1, Count("tVisitor", string.Format("where L_UID = {0} and C_Target = 'Kim' and C_Goal = 'Audit'", id)));
            Assert.Equal(1, Count("iUserCard", string.Format("where L_UID = {0} and C_CardNum = '{1}'", id, card)));
            Visitor stored = new DBFunction().GetVisitor(id);
            Assert.Equal("ACME", stored.Company);

            // The edit form loads the visitor by UserID when shown, so the name it displays proves
            // the saved row reads back.
            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            var finished = new List<int>();
            edit.onUpdate += (job, uid) => { if (job == JOB.DELETE) finished.Add(uid); };
            edit.Show();
            Assert.Equal(name, Field<TextBoxEx>(edit, "txtName").Text);
            // Finishing a visit reports JOB.DELETE, removes the visitor's user, visitor and card
            // rows, and leaves a single tVisited row under the full name.
            messages = Answering(() => Click(edit, "btnFinish_Click"));

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.LID_TEXT_COMPLETE_PROCESS) }, messages);
            Assert.Equal(new[] { id }, finished);
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
            Assert.Equal(0, Count("tVisitor", string.Format("where L_UID = {0}", id)));
            Assert.Equal(0, Count("iUserCard", string.Format("where L_UID = {0}", id)));
            Assert.Equal(1, Count("tVisited", string.Format("where C_Name = '{0}' and C_Company = 'ACME'", name)));
        }

        [Fact]
        public void FinishingAVisitorWhoseUserRowIsGoneFailsAndKeepsTheForm()
        {
            InfoVisitorFm add = NewVisit("Visitor Eight");
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);
            Answering(() => Click(add, "btnProcess_Click"));
            add.Close();

            // The tUser row goes while the form is open; the program's lists still hold the visitor.
            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            edit.Show();
            // The form has already loaded the visitor, so only the database row is missing when
            // the finish runs.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + id));
            List<string> messages = Answering(() => Click(edit, "btnFinish_Click"));

            // The failure keeps the form open and leaves the tVisitor row, which Dispose deletes
            // later.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MID_COMMON_FailProcess) }, messages);
            Assert.False(edit.IsDisposed);
            Assert.Equal(1, Count("tVisitor", string.Format("where L_UID = {0}", id)));
            edit.Close();
        }

        [Fact]
        public void AVisitorIsListedAndAFinishedOneIsFoundAgain()
        {
            InfoVisitorFm add = NewVisit("Visitor Two");
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);
            string name = Field<TextBoxEx>(add, "txtName").Text;
            Answering(() => Click(add, "btnProcess_Click"));
            add.Close();

            ucVisitorView view = new ucVisitorView();
            view.InitControlText();
            view.InitData();
            ListView list = Field<ListView>(view, "lsvVisitor");
            // List items are keyed by the ID as text, and their third column holds the name.
            Assert.Contains(list.Items.Cast<ListViewItem>(), item => item.Name == id.ToString() && item.SubItems[2].Text == name);

            // The view's search of authentication types lists the visitor with its card.
            var cards = new List<string>();
            // The search dialog is read and closed from inside the timer callback; the visitor's
            // row must appear exactly once, with "1" in its sixth column.
            Answering(() => Click(view, "btnSearchAuthMethod_Click"), dialog =>
            {
                cards = Field<ListView>(dialog, "lsvData").Items.Cast<ListViewItem>().Where(item => item.SubItems[1].Text == name).Select(item => item.SubItems[5].Text).ToList();
                dialog.Close();
            });
            Assert.Equal(new[] { "1" }, cards);

            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            edit.Show();
            Answering(() => Click(edit, "btnFinish_Click"));

            // A new visit of the same person: the search lists the finished visit and fills the form.
            InfoVisitorFm again = new InfoVisitorFm(JOB.ADD);
            again.Show();
            Answering(() => Click(again, "btnVisitorSearch_Click"), dialog =>
            {
                ListView visited = Field<ListView>(dialog, "lsvVisited");
                ListViewItem found = visited.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Text == name);
                // Closing the dialog when the finished visit is missing ends the modal loop, so
                // the test fails on the name assert instead of waiting forever.
                if (found == null)
                {
                    dialog.Close();
                    return;
                }
                found.Selected = true;
                Click(dialog, "btnOk_Click");
            });
            // Picking the finished visit fills the new form with its name and company.
            Assert.Equal(name, Field<TextBoxEx>(again, "txtName").Text);
            Assert.Equal("ACME", Field<TextBox>(again, "txtVisitorOffice").Text);
            again.Close();
        }

        [Fact]
        public void AReturningVisitorPickedFromAFinishedVisitKeepsItsMemo()
        {
            InfoVisitorFm first = NewVisit("Visitor Seven");
            int firstId = int.Parse(Field<TextBox>(first, "txtID").Text);
            string name = Field<TextBoxEx>(first, "txtName").Text;
            // A memo is stored with the first visit, so the second visit can show that a pick
            // carries it over.
            Field<TextBox>(first, "txtVisitorInfo").Text = "Escort to gate 3";
            Answering(() => Click(first, "btnProcess_Click"));
            first.Close();
            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = firstId };
            edit.Show();
            Answering(() => Click(edit, "btnFinish_Click"));

            // The same person again, picked from the finished visit; the pick clears the card.
            InfoVisitorFm again = NewVisit("");
            int id = int.Parse(Field<TextBox>(again, "txtID").Text);
            Answering(() => Click(again, "btnVisitorSearch_Click"), dialog =>
            {
                Field<ListView>(dialog, "lsvVisited").Items.Cast<ListViewItem>().First(item => item.Text == name).Selected = true;
                Click(dialog, "btnOk_Click");
            });
            // The pick cleared the card, so a card is added again before saving; without one the
            // save would be refused for lacking an authentication method.
            Field<CheckBoxEx>(again, "chkCard").Checked = true;
            Field<TextBoxEx>(again, "txtCardNumber").Text = "VC" + id;
            Click(again, "btnCardAdd_Click");
            Answering(() => Click(again, "btnProcess_Click"));
            again.Close();

            // The memo is read from the new ID, not the finished one.
            Assert.Equal("Escort to gate 3", new DBFunction().GetVisitor(id).Info);
        }

        [Fact]
        public void ARequiredFieldLeftEmptyGetsTheProgramsMessage()
        {
            InfoVisitorFm add = NewVisit("");
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);

            // The name (field 1 of the visitor list) is always compulsory.
            NeedsField[] fields = SystemConfig.ServerConfig.NecessityField.Visitor;
            List<string> messages = Answering(() => Click(add, "btnProcess_Click"));
            // The message is the field's title, a colon, then the not-empty text.
            Assert.Equal(new[] { fields[1].Title + ":" + MultiLanguage.GetText(MultiLanUnique.msg_NotEmpty) }, messages);

            // The unique number (field 2) made compulsory in the settings.
            NeedsField unique = fields[2];
            // Field 2 is changed in the shared settings; it is reset right after the save, before
            // any assert can fail.
            unique.Necessify = true;
            Field<TextBoxEx>(add, "txtName").Text = "Visitor Three";
            messages = Answering(() => Click(add, "btnProcess_Click"));
            unique.Necessify = false;
            add.Close();

            Assert.Equal(new[] { unique.Title + ":" + MultiLanguage.GetText(MultiLanUnique.msg_NotEmpty) }, messages);
            // Neither refused save wrote a user row.
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
        }

        [Fact]
        public void RegistrationRefusesBadAuthMethodsAndAnotherUsersCard()
        {
            InfoVisitorFm first = NewVisit("Visitor Four");
            string card = "VC" + Field<TextBox>(first, "txtID").Text;
            Answering(() => Click(first, "btnProcess_Click"));
            first.Close();

            // The second visitor is given the first visitor's card number.
            InfoVisitorFm add = NewVisit("Visitor Five", card);
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);

            // The card of Visitor Four: refused and taken off the list.
            List<string> messages = Answering(() => Click(add, "btnProcess_Click"));
            Assert.Single(messages);
            Assert.Contains(MultiLanguage.GetText(MultiLanUnique.K99_ERR_DUPLICATION_CARD), messages[0]);
            // The refused card is also taken off the form's card list.
            Assert.Empty(Field<ListBox>(add, "lsbCard").Items);

            // With no authentication method checked, the save is refused with its own message.
            Field<CheckBoxEx>(add, "chkCard").Checked = false;
            messages = Answering(() => Click(add, "btnProcess_Click"));
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.LID_TEXT_CHECK_AUTHTYPE) }, messages);

            // Card and mobile key together are refused as a pair, even though the card list is now
            // empty.
            Field<CheckBoxEx>(add, "chkCard").Checked = true;
            Field<CheckBoxEx>(add, "chkMobileKey").Checked = true;
            messages = Answering(() => Click(add, "btnProcess_Click"));
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.LID_TEXT_CAN_NOT_SELECT_MOBILEKEY_AND_CARD) }, messages);
            // None of the three refusals wrote a user row.
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
            add.Close();
        }

        [Fact]
        public void AnEditIsSavedAndBlacklistingTakesTheVisitorOffTheList()
        {
            InfoVisitorFm add = NewVisit("Visitor Six");
            string card = "VC" + Field<TextBox>(add, "txtID").Text;
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);
            Answering(() => Click(add, "btnProcess_Click"));
            add.Close();

            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            edit.Show();
            Field<TextBox>(edit, "txtVisitGoal").Text = "Repair";
            ListBox cards = Field<ListBox>(edit, "lsbCard");
            // The visitor's only card is selected and removed, then a new "VD" card is added in
            // its place.
            cards.SelectedIndex = 0;
            Click(edit, "btnCardDel_Click");
            Field<TextBoxEx>(edit, "txtCardNumber").Text = "VD" + id;
            Click(edit, "btnCardAdd_Click");
            List<string> messages = Answering(() => Click(edit, "btnProcess_Click"));

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg_ModifySuccess) }, messages);
            Assert.Equal(1, Count("tVisitor", string.Format("where L_UID = {0} and C_Goal = 'Repair'", id)));
            // The old card number must be gone from every user, not just this one.
            Assert.Equal(0, Count("iUserCard", string.Format("where C_CardNum = '{0}'", card)));
            Assert.Equal(1, Count("iUserCard", string.Format("where L_UID = {0} and C_CardNum = 'VD{0}'", id)));

            InfoVisitorFm black = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            var jobs = new List<JOB>();
            // Every job reported is collected, so the assert also proves blacklisting reports
            // nothing else.
            black.onUpdate += (job, uid) => jobs.Add(job);
            black.Show();
            Answering(() => Click(black, "btnBlacklist_Click"));
            Assert.Equal(JOB.VISITOR_BLACK, Assert.Single(jobs));
            // The user row stays with L_Blacklist set; Dispose deletes it.
            Assert.Equal(1, Count("tUser", string.Format("where L_ID = {0} and L_Blacklist = 1", id)));
        }

        /// <summary>
        /// Switches the new-visitor form from card to mobile key with the given number.
        /// </summary>
        private static void GiveMobileKey(InfoVisitorFm form, string phone)
        {
            // The card is unchecked first, because a form with both methods checked is refused.
            Field<CheckBoxEx>(form, "chkCard").Checked = false;
            Field<CheckBoxEx>(form, "chkMobileKey").Checked = true;
            Field<TextBoxEx>(form, "txtMobile_CountryCode").Text = "82";
            Field<TextBoxEx>(form, "txtMobile_PhoneNumber").Text = phone;
        }

        [Fact]
        public void AMobileNumberTypedWithoutItsLeadingZeroIsRefusedWhenAnotherVisitorHoldsIt()
        {
            InfoVisitorFm first = NewVisit("Visitor Nine");
            // The number is "10" and the ID padded to eight digits, so ID 42 gives "1000000042".
            string phone = "10" + Field<TextBox>(first, "txtID").Text.PadLeft(8, '0');
            GiveMobileKey(first, phone);
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg_RegistSuccess) }, Answering(() => Click(first, "btnProcess_Click")));
            first.Close();

            // Stored as "0" + phone; the same digits typed again for another visitor.
            InfoVisitorFm add = NewVisit("Visitor Ten");
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);
            GiveMobileKey(add, phone);
            List<string> messages = Answering(() => Click(add, "btnProcess_Click"));
            add.Close();

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg_DuplicateMobilePhone) }, messages);
            Assert.Equal(0, Count("tUser", string.Format("where L_ID = {0}", id)));
            // Only the first visitor's key is stored, under "0" and the typed digits.
            Assert.Equal(1, Count("iUserMobileKey", string.Format("where C_MobilePhone = '0{0}'", phone)));
        }

        [Fact]
        public void ARefusedEditLeavesTheProgramsVisitorListUnchanged()
        {
            InfoVisitorFm first = NewVisit("Visitor Eleven");
            // Here the number already carries its leading zero, "010" and the padded ID.
            string phone = "010" + Field<TextBox>(first, "txtID").Text.PadLeft(8, '0');
            GiveMobileKey(first, phone);
            Answering(() => Click(first, "btnProcess_Click"));
            first.Close();
            InfoVisitorFm add = NewVisit("Visitor Twelve");
            int id = int.Parse(Field<TextBox>(add, "txtID").Text);
            string name = Field<TextBoxEx>(add, "txtName").Text;
            Answering(() => Click(add, "btnProcess_Click"));
            add.Close();

            // A new name and the first visitor's number: the save is refused.
            InfoVisitorFm edit = new InfoVisitorFm(JOB.MODIFY) { UserID = id };
            edit.Show();
            Field<TextBoxEx>(edit, "txtName").Text = "Visitor Renamed";
            GiveMobileKey(edit, phone);
            // Both a rename and the first visitor's mobile number are sent in one save.
            List<string> messages = Answering(() => Click(edit, "btnProcess_Click"));
            edit.Close();

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.msg_DuplicateMobilePhone) }, messages);
            // The program's in-memory user list still carries the old name after the refusal.
            Assert.Equal(name, SystemConfig.UserInfo.GetUser(id).Name);
        }

        [Fact]
        public void TheCameraButtonReportsThatNoCameraIsAttached()
        {
            InfoVisitorFm add = new InfoVisitorFm(JOB.ADD);
            add.Show();
            List<string> messages = Answering(() => Click(add, "btnCamInput_Click"));
            add.Close();

            // The only message is the fixed text about a missing webcam.
            Assert.Equal(new[] { "No webcam is attached." }, messages);
            // The field is read after Close; reflection still reaches it on the disposed form, and
            // no picture was set.
            Assert.Null(Field<PictureBox>(add, "picVisitorPicture").Image);
        }
    }
}
