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
using dravalix.presentation.view.access;
using dravalix.presentation.view.access.wizard;
using dravalix.presentation.view.menu.tool;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The access screens against the stand-ins that scripts/test.sh starts: time zones, access
    /// times, areas, groups and lift floors saved through their own dialogs and read back by
    /// opening the dialogs again, as a user would. Message boxes are answered as they open.
    /// </summary>
    public partial class AccessTests : IDisposable
    {
        /// <summary>
        /// Flags for the private instance fields and handlers of the dialogs, and for the message
        /// box's text field.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Terminal ID added to TerminalInfo below; SaveArea ticks it in an area's terminal list,
        /// and iAccessArea rows are checked against it.
        /// </summary>
        private const int Tid = 9961;
        /// <summary>
        /// Access time code to name. It is static, so entries saved by one test stay for the rest
        /// of the run even though xUnit builds a new instance for each test.
        /// </summary>
        private static readonly Dictionary<string, string> accessTimes = new Dictionary<string, string>();
        private readonly ClientManager client;

        public AccessTests()
        {
            // StartupPath points at a fixed temp folder, with its log subfolder created
            // beforehand.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-access-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            SocketManager.UDBClient = new UDBClient("AccessTests");
            string version = "", source = "";
            // The port falls back to 9872, the UdbServer default. Each UDBClient call returns 0 on
            // success, which the asserts require.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            // The ODBC name, user and password are all "dravalix", which UdbServer maps to its
            // DB_NAME database and account.
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            client = new ClientManager(SocketType.SyncSocket);
            // The application server's port comes from SVR_PORT, with 9871 as the fallback.
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            DBFunction db = new DBFunction();
            // DBFunction reads through SocketManager, so the connections above must already be
            // set.
            SystemConfig.ServerConfig = db.GetServerConfig();
            // "****" is the default code, the same one the dialogs refuse as a new code.
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", cPost = "****", auth = new AuthorityItem { mgrScope = 2 } };
            SystemConfig.AccessInfo = db.CreateRestrictAccessGroupList();
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.TerminalInfo = new Terminals();
            // The terminal is registered so the area dialog lists it under Tid.
            SystemConfig.TerminalInfo.Add(new Terminal { ID = Tid, Name = "Main door" });
        }

        /// <summary>
        /// xUnit calls this after every test, including one that failed partway. Deleting by code
        /// keeps reruns from finding leftovers.
        /// </summary>
        public void Dispose()
        {
            // The records the tests saved go with them: their codes (the wizard's start with W)
            // in every access table, and the user.
            const string codes = "where C_Code like 'W%' or C_Code in ('T101', 'T102', 'T106', 'T107', 'T108', 'T109', 'T110', 'S101', 'S107', "
                + "'A101', 'A103', 'A104', 'A107', 'A108', 'A109', 'G101', 'G103', 'G104', 'G107', 'G108')";
            // The same where clause is used for every table, so codes that never reached a given
            // table simply match no rows.
            foreach (string table in new[] { "cTimezone", "iTimezone", "cAccessTime", "cAccessArea", "iAccessArea", "cAccessGroup", "iAccessGroup", "cAccessLiftOption" })
                SocketManager.UDBClient.dbRecordDelete(table, codes);
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = 99108");
            // The database connection stays open, because UDBClient is a shared static and the
            // next test's constructor connects it again.
            client.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a mistyped control name fails here
            // with a NullReferenceException, not a lookup error.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            // The handler is called with the form as sender and empty arguments. Exceptions arrive
            // wrapped in TargetInvocationException.
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action with each message box answered as it opens; returns their texts.
        /// </summary>
        private static List<string> Answering(Action action, DialogResult answer = DialogResult.OK)
        {
            // Messages are kept in the order they were answered, so callers can assert an exact
            // sequence or take the last one.
            var messages = new List<string>();
            // This is a Windows Forms timer, so Tick runs on the UI thread and only while a
            // message loop pumps, such as the modal loop of an open message box.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because closing a form changes that collection
                    // during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // The box is recognised by its type name alone, since its type is never
                        // referenced here.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            // Setting DialogResult on a modal form ends its modal loop, so the
                            // handler that opened it carries on with this answer.
                            form.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // When the action shows no box, the timer never fires and the list comes back
                // empty.
                action();
            }
            return messages;
        }

        private static int Count(string table, string where)
        {
            int count = 0;
            // Counting goes straight to the database, not through the dialogs, so it checks what
            // was actually stored.
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount(table, where, ref count));
            return count;
        }

        private static string Text(string code)
        {
            // Enum.Parse throws for a name that is not in MultiLanUnique. The result is in the
            // current language, so assertions never hard-code the texts.
            return MultiLanguage.GetText((MultiLanUnique)Enum.Parse(typeof(MultiLanUnique), code));
        }

        private static void SaveTimeZone(string code, string name, params string[] ranges)
        {
            InfoTimeZoneFm form = new InfoTimeZoneFm();
            form.Show();
            Field<ComboBox>(form, "cbbTimeZoneCode").Text = code;
            Field<TextBox>(form, "txtName").Text = name;
            // Ranges fill txtTimeRange1, txtTimeRange2 and so on, in argument order.
            for (int i = 0; i < ranges.Length; i++)
                Field<StartEndTimeControl>(form, "txtTimeRange" + (i + 1)).Text = ranges[i];
            // Only the first zone and card authentication are ticked. The reading test later
            // expects every other box to stay clear.
            Field<CheckBoxEx>(form, "chkTimeZone1").Checked = true;
            Field<CheckBoxEx>(form, "chkCard").Checked = true;
            // The assert needs exactly one box with the change-complete text; any warning before
            // it makes the arrays differ.
            Assert.Equal(new[] { Text("LAN_CHANGE_COMPLETE") }, Answering(() => Click(form, "btOK_Click")));
            form.Close();
        }

        private static void SaveAccessTime(string code, string name, string mondayZone)
        {
            InfoAccessTimeFm form = new InfoAccessTimeFm();
            form.Show();
            Field<ComboBox>(form, "cbCode").Text = code;
            Field<TextBox>(form, "txtName").Text = name;
            ComboBox monday = Field<ComboBox>(Field<ucSetAccTime>(form, "m_accTime"), "cbMonday");
            // FindString returns the first item starting with "T101 : ", or -1 when none does,
            // which leaves Monday unselected.
            monday.SelectedIndex = monday.FindString(mondayZone + " : ");
            Assert.Equal(new[] { Text("SaveComplete") }, Answering(() => Click(form, "btnOK_Click")));
            // The name is recorded only after the save succeeds, for OpenGroup's callback to
            // return later.
            accessTimes[code] = name;
            form.Close();
        }

        private static void SaveArea(string code, string name, string accessTime)
        {
            InfoAccessAreaFm form = new InfoAccessAreaFm();
            form.Show();
            Field<ComboBox>(form, "cbAreaCode").Text = code;
            Field<TextBox>(form, "txtName").Text = name;
            ComboBox door1 = Field<ComboBox>(form, "cbAccessTime1");
            // Passing "****" picks the default access time entry, as several tests do.
            door1.SelectedIndex = door1.FindString(accessTime + " : ");
            ListView terminals = Field<ListView>(form, "lsvTerminal");
            // Items are keyed by the terminal ID padded with zeros to tidCipher digits. With a
            // tidCipher of 6, the key would be "009961". A missing key returns null and fails on
            // Checked.
            terminals.Items[Tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')].Checked = true;
            Assert.Equal(new[] { Text("SaveComplete") }, Answering(() => Click(form, "btnOK_Click")));
            form.Close();
        }

        /// <summary>
        /// Opens the group dialog on a code. It asks for the access time names while it reads the
        /// areas, as ucAccess answers them from its list: here from the ones this test saved.
        /// </summary>
        private static InfoAccessGroupFm OpenGroup(string code)
        {
            // m_strCode is set before Show, so the dialog loads that group's record. An empty code
            // opens it blank.
            InfoAccessGroupFm form = new InfoAccessGroupFm { m_strCode = code };
            form.onGetScheduleCode += (string time, int col, ref string name) =>
            {
                // -1 tells the dialog the code is unknown; 0 means the name has been filled in.
                if (!accessTimes.ContainsKey(time))
                    return -1;
                name = accessTimes[time];
                return 0;
            };
            form.Show();
            return form;
        }

        private static void SaveGroup(string code, string name, params string[] areas)
        {
            InfoAccessGroupFm form = OpenGroup(code);
            Field<ComboBox>(form, "cbAccessGroup").Text = code;
            Field<TextBox>(form, "txtName").Text = name;
            foreach (ListViewItem row in Field<ListView>(form, "lsvAccessArea").Items)
                row.Checked = areas.Contains(row.SubItems[1].Text);
            Assert.Equal(new[] { Text("LN_SETTING_COMPLETED") }, Answering(() => Click(form, "btOK_Click")));
            form.Close();
        }

        [Fact]
        public void AnAccessGroupWithItsTimeZoneAccessTimeAndAreaIsSavedAndReadBack()
        {
            // Each record refers to the one before it by code, so the order of these four saves
            // matters.
            SaveTimeZone("T101", "Morning", "08:30~12:00");
            SaveAccessTime("S101", "Office hours", "T101");
            SaveArea("A101", "Lobby", "S101");
            SaveGroup("G101", "Staff", "A101");

            // Opening with m_strCode reads the saved record back, as a user reopening it would.
            InfoTimeZoneFm zone = new InfoTimeZoneFm { m_strCode = "T101" };
            zone.Show();
            Assert.Equal("Morning", Field<TextBox>(zone, "txtName").Text);
            Assert.Equal("08:30~12:00", Field<StartEndTimeControl>(zone, "txtTimeRange1").Text);
            Assert.True(Field<CheckBoxEx>(zone, "chkTimeZone1").Checked);
            Assert.False(Field<CheckBoxEx>(zone, "chkTimeZone2").Checked);
            Assert.True(Field<CheckBoxEx>(zone, "chkCard").Checked);
            Assert.False(Field<CheckBoxEx>(zone, "chkPW").Checked);
            zone.Close();

            InfoAccessTimeFm time = new InfoAccessTimeFm { m_strCode = "S101" };
            time.Show();
            Assert.Equal("Office hours", Field<TextBox>(time, "txtName").Text);
            Assert.StartsWith("T101 : Morning", Field<ComboBox>(Field<ucSetAccTime>(time, "m_accTime"), "cbMonday").Text);
            time.Close();

            InfoAccessGroupFm group = OpenGroup("G101");
            Assert.Equal("Staff", Field<TextBox>(group, "txtName").Text);
            ListViewItem area = Field<ListView>(group, "lsvAccessArea").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "A101");
            Assert.True(area.Checked);
            Assert.Equal("Lobby", area.SubItems[2].Text);
            // The group dialog builds this text from the onGetScheduleCode answer, which is code
            // and name joined by " : ".
            Assert.Equal("S101 : Office hours", area.SubItems[3].Text);
            group.Close();

            Assert.Equal(1, Count("iAccessArea", "where C_Code = 'A101' and L_Tid = " + Tid));
            // The range "08:30~12:00" is stored as its four start digits followed by its four end
            // digits: '08301200'.
            Assert.Equal(1, Count("iTimezone", "where C_Code = 'T101' and C_Timezone = '08301200'"));
            // The shared access group list is updated by the save itself, without being reloaded
            // here.
            Assert.Equal("Staff", SystemConfig.AccessInfo.GetCodeName("G101").Name);
        }

        [Fact]
        public void ATimeZoneBreakingTheAuthOrRangeRulesIsNotSaved()
        {
            InfoTimeZoneFm form = new InfoTimeZoneFm();
            form.Show();
            Field<ComboBox>(form, "cbbTimeZoneCode").Text = "T102";
            Field<TextBox>(form, "txtName").Text = "Night";
            Field<StartEndTimeControl>(form, "txtTimeRange1").Text = "20:00~23:00";
            // Password with two other methods cannot be combined with OR.
            List<string> messages = Answering(() =>
            {
                Field<CheckBoxEx>(form, "chkPW").Checked = true;
                Field<CheckBoxEx>(form, "chkCard").Checked = true;
                Field<CheckBoxEx>(form, "chkFP").Checked = true;
                Click(form, "btOK_Click");
            });
            Assert.Equal(Text("LAN_IMPOSSIBLE_ORCOMBINATION_W_3AUTH"), messages.Last());

            // A range that ends before it starts is refused.
            Field<CheckBoxEx>(form, "chkFP").Checked = false;
            Field<CheckBoxEx>(form, "chkPW").Checked = false;
            Field<StartEndTimeControl>(form, "txtTimeRange1").Text = "23:00~20:00";
            Assert.Equal(new[] { Text("LAN_INVALDE_BEGINTIME_ENDTIME") }, Answering(() => Click(form, "btOK_Click")));
            form.Close();

            // Neither attempt may leave a header row behind.
            Assert.Equal(0, Count("cTimezone", "where C_Code = 'T102'"));
        }

        [Fact]
        public void TheDefaultCodeAndMalformedCodesAreRefused()
        {
            InfoAccessAreaFm area = new InfoAccessAreaFm();
            area.Show();
            Field<TextBox>(area, "txtName").Text = "Yard";
            // The default code is refused before its format is checked; "A1" is then refused as
            // malformed.
            Field<ComboBox>(area, "cbAreaCode").Text = "****";
            Assert.Equal(new[] { Text("CannotUseDefaultCode") }, Answering(() => Click(area, "btnOK_Click")));
            Field<ComboBox>(area, "cbAreaCode").Text = "A1";
            Assert.Equal(new[] { Text("InvalidCode") }, Answering(() => Click(area, "btnOK_Click")));
            area.Close();

            // An empty code opens the group dialog for a new group.
            InfoAccessGroupFm group = OpenGroup("");
            Field<TextBox>(group, "txtName").Text = "Guests";
            Field<ComboBox>(group, "cbAccessGroup").Text = "****";
            Assert.Equal(new[] { Text("LN_MESSAGE_DOOR_GROUP") }, Answering(() => Click(group, "btOK_Click")));
            group.Close();

            SaveTimeZone("T102", "Noon", "12:00~13:00"); // the access time form lists at least one zone
            InfoAccessTimeFm time = new InfoAccessTimeFm();
            time.Show();
            Field<ComboBox>(time, "cbCode").Text = "S-1";
            Field<TextBox>(time, "txtName").Text = "Weekend";
            Assert.Equal(new[] { Text("InvalidCode") }, Answering(() => Click(time, "btnOK_Click")));
            time.Close();

            // Both refused codes are checked together, narrowed by the name typed here.
            Assert.Equal(0, Count("cAccessArea", "where C_Code in ('A1', '****') and C_Name = 'Yard'"));
            Assert.Equal(0, Count("cAccessTime", "where C_Code = 'S-1'"));
        }

        [Fact]
        public void AModifiedGroupKeepsOnlyTheAreasStillChecked()
        {
            // "****" gives both areas the default access time, so no time zone or access time is
            // needed.
            SaveArea("A103", "Lab", "****");
            SaveArea("A104", "Store", "****");
            SaveGroup("G103", "Research", "A103", "A104");
            // Two rows for G103, one for each checked area.
            Assert.Equal(2, Count("iAccessGroup", "where C_Code = 'G103' and L_Type = 1"));

            SaveGroup("G103", "Research team", "A104");

            // The second save removes the row for the unchecked area and keeps the one still
            // checked.
            Assert.Equal(0, Count("iAccessGroup", "where C_Code = 'G103' and C_AccessCode = 'A103'"));
            Assert.Equal(1, Count("iAccessGroup", "where C_Code = 'G103' and C_AccessCode = 'A104'"));
            Assert.Equal(1, Count("cAccessGroup", "where C_Code = 'G103' and C_Name = 'Research team'"));
            Assert.Equal("Research team", SystemConfig.AccessInfo.GetCodeName("G103").Name);
        }

        [Fact]
        public void LiftFloorsAreStoredOneBitAFloorAndReadBack()
        {
            // 2 basement floors plus 10 ground floors give the 12 checkboxes asserted below.
            SystemConfig.ServerConfig.Gerneral.BasementFloorCount = 2;
            SystemConfig.ServerConfig.Gerneral.GroundFloorCount = 10;

            InfoLiftOptionFm form = new InfoLiftOptionFm { strAccessGroupCode = "G104" };
            form.Show();
            CheckBox[] floors = Field<CheckBox[]>(form, "chkBox");
            Assert.Equal(12, floors.Length);
            // Basements come first, deepest first: B2, B1, then G1, G2, G3, so G3 is index 4.
            Assert.Equal("B2", floors[0].Text);
            Assert.Equal("G3", floors[4].Text);
            floors[0].Checked = true;
            floors[4].Checked = true;
            floors[11].Checked = true;
            Click(form, "btnOK_Click");

            byte[] bits = new byte[8], len = new byte[4];
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("cAccessLiftOption", 1, "where C_Code = 'G104'",
                "B_LiftFloor", UDBClient.DefColType.COL_LVBINARY, bits, bits.Length, len));
            // Floor i is bit i%8 of byte i/8. Indexes 0 and 4 give 0x01|0x10 = 0x11 in byte 0, and
            // index 11 gives 0x08 in byte 1.
            Assert.Equal(new byte[] { 0x11, 0x08 }, bits.Take(2).ToArray());

            InfoLiftOptionFm again = new InfoLiftOptionFm { strAccessGroupCode = "G104" };
            again.Show();
            // The checked indexes after reopening must be exactly the three that were saved.
            Assert.Equal(new[] { 0, 4, 11 }, Field<CheckBox[]>(again, "chkBox").Select((c, i) => c.Checked ? i : -1).Where(i => i >= 0).ToArray());
            again.Close();
            // Saving the floors leaves one option row for the group.
            Assert.Equal(1, Count("cAccessLiftOption", "where C_Code = 'G104'"));
        }

        [Fact]
        public void AReopenedTimeZoneWithTwoMethodsIsSavedAgain()
        {
            InfoTimeZoneFm form = new InfoTimeZoneFm();
            form.Show();
            Field<ComboBox>(form, "cbbTimeZoneCode").Text = "T108";
            Field<TextBox>(form, "txtName").Text = "Gate";
            Field<StartEndTimeControl>(form, "txtTimeRange1").Text = "07:00~09:00";
            Field<CheckBoxEx>(form, "chkTimeZone1").Checked = true;
            Field<CheckBoxEx>(form, "chkFP").Checked = true;
            Field<CheckBoxEx>(form, "chkCard").Checked = true;
            // Fingerprint plus card is the pair the reopened dialog has to accept again.
            Assert.Equal(new[] { Text("LAN_CHANGE_COMPLETE") }, Answering(() => Click(form, "btOK_Click")));
            form.Close();

            // Fingerprint or card, as loaded, is two methods and saves again unchanged.
            InfoTimeZoneFm again = new InfoTimeZoneFm { m_strCode = "T108" };
            // Show runs inside Answering too, in case loading the record raises a box. The assert
            // then expects only the save message.
            List<string> messages = Answering(() =>
            {
                again.Show();
                Field<TextBox>(again, "txtName").Text = "Front gate";
                Click(again, "btOK_Click");
            });
            again.Close();
            Assert.Equal(new[] { Text("LAN_CHANGE_COMPLETE") }, messages);
            Assert.Equal(1, Count("cTimezone", "where C_Code = 'T108' and C_Name = 'Front gate'"));
        }

        [Fact]
        public void CheckingATerminalInAnAreaQueuesItsDownload()
        {
            SystemConfig.ServerConfig.Gerneral.autodown = 1;
            // The filter covers download jobs registered from one second before the save, stamped
            // in the yyyyMMddHHmmss form, so rows queued earlier are not counted.
            string queued = string.Format("where L_Target = {0} and C_RegTime >= '{1}'", (int)JOB.SEND_SERVERDATA, DateTime.Now.AddSeconds(-1).ToString("yyyyMMddHHmmss"));
            int before = Count("tAutoDown", queued);
            try
            {
                SaveArea("A108", "Gate", "****");
                // Ticking the terminal with autodown on adds exactly one queued job.
                Assert.Equal(before + 1, Count("tAutoDown", queued));
            }
            finally
            {
                // The queued jobs are removed even if the assert fails.
                SocketManager.UDBClient.dbRecordDelete("tAutoDown", queued);
            }
        }

        [Fact]
        public void AShiftScheduleThatCouldNotBeReadCannotBeSavedOrSent()
        {
            UDBClient connected = SocketManager.UDBClient;
            AccessGroupShiftFm form = null;
            List<string> messages;
            try
            {
                // A client that was never connected makes the schedule read fail while the form is
                // being built.
                SocketManager.UDBClient = new UDBClient("AccessTestsUnconnected");
                // The form is assigned inside the lambda, because its constructor shows the
                // failure box.
                messages = Answering(() => form = new AccessGroupShiftFm());
            }
            finally
            {
                // The connected client is restored even on failure, so later reads and Dispose use
                // the right connection.
                SocketManager.UDBClient = connected;
            }
            Assert.Equal(new[] { Text("MID_COMMON_FailProcess") }, messages);
            Assert.False(Field<Control>(form, "btnSave").Enabled);
            Assert.False(Field<Control>(form, "btnSendToTerminal").Enabled);

            // Read as usual, the schedule can be saved and sent.
            AccessGroupShiftFm read = new AccessGroupShiftFm();
            // Built again with the connected client, the same form enables both buttons.
            Assert.True(Field<Control>(read, "btnSave").Enabled);
            Assert.True(Field<Control>(read, "btnSendToTerminal").Enabled);
        }

        [Fact]
        public void TheWizardNumbersItsGroupsAfterTheHighestWCode()
        {
            string name = "Night";
            // All W groups are removed first, so W941 below is the highest W code.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordDelete("cAccessGroup", "where C_Code like 'W%'"));
            // Two columns are written, each given as name, type, value and length.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("cAccessGroup", 2,
                "C_Code", UDBClient.DefColType.COL_CHAR, "W941", 4, "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length));
            AccGroup group = new AccGroup { AccTime = new AccTime { Sun = "0000", Mon = "0000", Tue = "0000", Wed = "0000", Thu = "0000", Fri = "0000", Sat = "0000", Hol = "0000", HolGroup = "****" } };

            // Every day on the all-day zone shares time code 0000; the area and group take the next number.
            ucSetAccGroup page = new ucSetAccGroup();
            // W941 is the highest code, so this page's area and group take W942.
            Assert.True(page.SetAccInfo(group, 1));
            page.txtAccName.Text = name;
            Assert.Equal("0000 - Night", page.txtAccTime.Text);
            Assert.Equal("W942 - Night", page.txtAccArea.Text);
            Assert.Equal("W942 - Night", page.txtAccGroup.Text);

            // A day on its own zone gets the numbered time code too.
            group.AccTime.Mon = "T101";
            page = new ucSetAccGroup();
            // With 1 giving W942 and 2 giving W943, the number follows W941 plus the second
            // argument.
            Assert.True(page.SetAccInfo(group, 2));
            page.txtAccName.Text = name;
            Assert.Equal("W943 - Night", page.txtAccTime.Text);

            // Past W999 the wizard stops with a warning.
            page = new ucSetAccGroup();
            bool accepted = true;
            // By that step, 60 would reach W1001, beyond W999. Exactly one warning box appears and
            // the page is refused.
            Assert.Single(Answering(() => accepted = page.SetAccInfo(group, 60)));
            Assert.False(accepted);
        }
    }
}
