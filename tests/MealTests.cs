/*
 * Drives the meal forms by reflection against a live database and main server, reached on the
 * ports in UDB_PORT and SVR_PORT (9872 and 9871 when unset). xUnit builds a new instance for each
 * test, so the constructor's setup and Dispose's cleanup run around every test. The constructor
 * connects both clients and fills SystemConfig with the server configuration, branches,
 * departments, fresh user and employee caches and two terminals. It then empties the meal tables,
 * keeping only the '****' meal type. Tests seed rows with Sql, MealSetup, Employee and Log, and
 * act through private fields and handlers with Field, Click and Call. Answering keeps message
 * boxes from blocking, and Rows reads the tables back as '|'-joined strings.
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
using dravalix.datamodel;
using dravalix.presentation.view.meal;
using dravalix.presentation.view.meal.wizard;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The meal screens against the stand-ins that scripts/test.sh starts: meal windows (iMeal),
    /// meal codes (tMealType, tMealInfo), prices (iMealPay), the processing of the terminal logs
    /// into tMealEnter and the searches over it, each driven through its own form. Message boxes are
    /// answered as they open.
    /// </summary>
    public class MealTests : IDisposable
    {
        /// <summary>
        /// Private fields and handlers are looked up with this binding. A name that does not exist
        /// makes GetField or GetMethod return null, so the helper then throws a
        /// NullReferenceException.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Registered below with FnMeal 1. Log writes to this terminal unless another one is given.
        /// </summary>
        private const int Tid = 9931;
        /// <summary>
        /// Registered with FnMeal 0. The first test logs a lunch-time entry here and expects no
        /// meal record for it.
        /// </summary>
        private const int DoorTid = 9932;
        /// <summary>
        /// Kept so Dispose can close the main server connection that SocketManager.Client also
        /// refers to.
        /// </summary>
        private readonly ClientManager client;

        public MealTests()
        {
            // The startup folder and its log folder are created before Global.StartupPath points
            // at them.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-meal-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            // Only the general settings are given: log level, font, size and the UTF-8 encoding
            // name.
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            SocketManager.UDBClient = new UDBClient("MealTests");
            string version = "", source = "";
            // Each UDB step must return 0, and they run in this order: connect to the server, get
            // the data source, then connect the database.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            // An asynchronous client to the main server is installed for the forms to use.
            client = new ClientManager(SocketType.AsyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            // The operator is user 1 in the '****' branch and department with mgrScope 2. The
            // employees that Employee adds carry the same two codes.
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", cPost = "****", auth = new AuthorityItem { mgrScope = 2 } };
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.DepartmentInfo = db.GetCodeNameList(DBTable.cPost, "");
            // The user and employee caches start fresh. Employee adds each test's employee to both
            // of them as well as to tEmploye.
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.EmployeeInfo = new Employees();
            SystemConfig.TerminalInfo = new Terminals();
            // One meal terminal and one non-meal terminal, with the IDs used by Log.
            SystemConfig.TerminalInfo.Add(new Terminal { ID = Tid, Name = "Canteen", FnMeal = 1 });
            SystemConfig.TerminalInfo.Add(new Terminal { ID = DoorTid, Name = "Door", FnMeal = 0 });

            // Meal windows, links, prices and processed meals are emptied, so each test sees only
            // the rows it inserts.
            foreach (string table in new[] { "iMeal", "tMealInfo", "iMealPay", "tMealEnter" })
                Sql("delete from " + table);
            Sql("delete from tMealType where C_Code <> '****'");
            // The meal type cache is reloaded after the delete, so it matches what the table now
            // holds.
            SystemConfig.MealTypeInfo = db.GetMealTypeList();
        }

        /// <summary>
        /// Empties the meal tables again and removes the logs and employee rows of the two user IDs
        /// the tests use. It closes the main server client last.
        /// </summary>
        public void Dispose()
        {
            foreach (string table in new[] { "iMeal", "tMealInfo", "iMealPay", "tMealEnter" })
                Sql("delete from " + table);
            Sql("delete from tMealType where C_Code <> '****'");
            foreach (string table in new[] { "tEnter", "tEmploye" })
                Sql("delete from " + table + " where L_UID in (9301, 9303)");
            client.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name and casts it to T. A wrong T fails the cast.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            // Invokes a private event handler as if the control had raised it, passing the owner
            // as sender and EventArgs.Empty.
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        private static void Call(object owner, string method)
        {
            // Invokes a private parameterless method, such as the wizard's next.
            owner.GetType().GetMethod(method, Private).Invoke(owner, null);
        }

        /// <summary>
        /// Runs the action with each message box answered as it opens; returns their texts.
        /// </summary>
        private static List<string> Answering(Action action)
        {
            var messages = new List<string>();
            // A WinForms timer ticks on this thread only while a message loop runs. A modal
            // message box runs one, so the ticks happen during the action while a box is open.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied to an array first, because answering a box can change
                    // the collection during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // Message boxes are recognised by their runtime type name. Their text
                            // is read from a private field before they close.
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            // Setting DialogResult ends the modal box as pressing OK would. A box
                            // that asks a question also gets OK.
                            form.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                // The action runs inside the using, so the timer is disposed, and stops, as soon
                // as the action returns.
                action();
            }
            // The texts come back in the order the boxes were answered. For example, FinishWizard
            // gets the save failure first and then the settings failure.
            return messages;
        }

        private static void Sql(string sql)
        {
            // Any non-zero return fails the test, with the SQL statement as the assertion message.
            Assert.True(SocketManager.UDBClient.dbExecuteQuery(sql) == 0, sql);
        }

        /// <summary>
        /// Reads the given columns of every row that matches where and joins each row's values with
        /// '|'. For example, C_Code and L_MealType of the lunch window give 'LU01|1'.
        /// </summary>
        private static List<string> Rows(string table, string where, params string[] columns)
        {
            var args = new List<object>();
            var buffers = new List<byte[]>();
            var lengths = new List<byte[]>();
            foreach (string c in columns)
            {
                // Each column gets a 64-byte value buffer and a 4-byte length buffer. Columns
                // whose names start with L_ are fetched as 32-bit integers and only use 4 bytes of
                // their buffer.
                byte[] b = new byte[64], l = new byte[4];
                buffers.Add(b);
                lengths.Add(l);
                // Five arguments per column: name, type, buffer, buffer size and length buffer.
                args.AddRange(new object[] { c, c.StartsWith("L_") ? UDBClient.DefColType.COL_LONG : UDBClient.DefColType.COL_VCHAR, b, c.StartsWith("L_") ? 4 : b.Length, l });
            }
            var rows = new List<string>();
            try
            {
                // A non-zero rc skips the loop and gives an empty list. Otherwise dbFetchGet
                // refills the same buffers for each row until it returns non-zero.
                byte rc = SocketManager.UDBClient.dbFetchRead(table, columns.Length, where, args.ToArray());
                while (rc == 0 && SocketManager.UDBClient.dbFetchGet() == 0)
                {
                    // Integers are read from the buffer's first 4 bytes. Text is decoded for
                    // exactly the length the fetch wrote, so bytes left over from a longer earlier
                    // row are not included.
                    rows.Add(string.Join("|", columns.Select((c, i) => c.StartsWith("L_")
                        ? BitConverter.ToInt32(buffers[i], 0).ToString()
                        : Common.GetString(buffers[i], 0, BitConverter.ToInt32(lengths[i], 0)))));
                }
            }
            finally
            {
                // The fetch is ended even when decoding throws, so the shared client has no open
                // fetch when the next query starts.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return rows;
        }

        /// <summary>
        /// Lunch 11:30-13:30 (type 1, limit 1) and a late snack 22:00 to 02:00 the next day (type 3)
        /// under meal code MC01, with lunch and late-snack prices for the four menus.
        /// </summary>
        private static void MealSetup()
        {
            // Times are five characters: a leading '0' for the same day or '+' for the next day,
            // then HHMM. So '01130' is 11:30 and '+0200' is 02:00 on the following day.
            Sql("insert into iMeal (C_Code, C_Name, L_MealType, L_MealLimit, C_MealTime1, C_MealTime2) values ('LU01', 'Lunch', 1, 1, '01130', '01330')");
            Sql("insert into iMeal (C_Code, C_Name, L_MealType, L_MealLimit, C_MealTime1, C_MealTime2) values ('NI01', 'Night', 3, 1, '02200', '+0200')");
            // Meal code MC01 has a day limit of 2 and a month limit of 40.
            Sql("insert into tMealType (C_Code, C_Name, L_DayLimit, L_MonthLimit, C_Period) values ('MC01', 'Staff', 2, 40, 'N/20240101/20240101')");
            // MC01 is linked to both windows, so an employee with meal code MC01 can eat in either
            // of them.
            Sql("insert into tMealInfo (C_Code1, C_Code2) values ('MC01', 'LU01'), ('MC01', 'NI01')");
            // Prices by meal type and menu. A lunch (type 1) under menu 2 costs 5500, and a late
            // snack (type 3) under menu 4 costs 3300.
            Sql("insert into iMealPay (L_MealType, L_Menu1, L_Menu2, L_Menu3, L_Menu4) values (1, 5000, 5500, 6000, 6500), (3, 3000, 3100, 3200, 3300)");
            // Reloaded so that SystemConfig.MealTypeInfo includes MC01.
            SystemConfig.MealTypeInfo = new DBFunction().GetMealTypeList();
        }

        /// <summary>
        /// Makes uid an employee with the given meal code and adds it to the user and employee
        /// caches. It first removes any logs, processed meals and employee row left for that ID.
        /// </summary>
        private static void Employee(int uid, string meal)
        {
            foreach (string table in new[] { "tEnter", "tMealEnter", "tEmploye" })
                Sql("delete from " + table + " where L_UID = " + uid);
            Sql(string.Format("insert into tEmploye (L_UID, C_Office, C_Post, C_Meal) values ({0}, '****', '****', '{1}')", uid, meal));
            SystemConfig.UserInfo.Add(uid, "Eater " + uid, "U" + uid);
            SystemConfig.EmployeeInfo.Add(new Employee { ID = uid, Office = "****", Post = "****", Meal = meal });
        }

        /// <summary>
        /// Inserts one terminal log, with the date as yyyyMMdd and the time as HHmmss, at the meal
        /// terminal unless tid says otherwise.
        /// </summary>
        private static void Log(int uid, string date, string time, int mode, int result, int tid = Tid)
        {
            Sql(string.Format("insert into tEnter (L_UID, L_TID, C_Date, C_Time, L_Mode, L_Result, C_Office, C_Post) values ({0}, {1}, '{2}', '{3}', {4}, {5}, '****', '****')",
                uid, tid, date, time, mode, result));
        }

        /// <summary>
        /// Processes the employee's logs from the first date to the last with ProcEmployeeMealFm,
        /// as the Process button does with only that employee checked; returns the row's result.
        /// </summary>
        private static string Process(int uid, DateTime from, DateTime to)
        {
            using (ProcEmployeeMealFm form = new ProcEmployeeMealFm())
            {
                ListView list = Field<ListView>(form, "lsvData");
                ListViewItem row = null;
                foreach (ListViewItem item in list.Items)
                {
                    // A row is checked only if its second column equals uid, so no other employee
                    // takes part in the run.
                    item.Checked = int.Parse(item.SubItems[1].Text) == uid;
                    if (item.Checked)
                        row = item;
                }
                // The employee must be listed, which Employee arranges through the employee cache
                // and tEmploye.
                Assert.NotNull(row);
                // Both pickers are set before the click, and the run takes logs from the first
                // date to the last.
                Field<DateTimePicker>(form, "dtpStart").Value = from;
                Field<DateTimePicker>(form, "dtpEnd").Value = to;
                Answering(() => Click(form, "btnProcess_Click"));
                // The sixth column holds the row's result after the run. The first test compares
                // it with the completion text.
                return row.SubItems[5].Text;
            }
        }

        /// <summary>
        /// Runs the meal wizard from a fresh start: meal DI01, then one meal type for each name (MC04,
        /// MC05, ...) with DI01 checked, then Finish; returns the messages Finish showed.
        /// </summary>
        private static List<string> FinishWizard(params string[] typeNames)
        {
            using (WizardMealFm wizard = new WizardMealFm())
            {
                // With the init option chosen, the wizard starts with no meal windows, as the
                // wizard test checks with GetItemsCount.
                Field<ucInitMeal>(wizard, "m_init").rdbInit.Checked = true;
                Call(wizard, "next");
                ucMealCode codes = Field<ucMealCode>(wizard, "m_mealCode");
                Field<TextBox>(codes, "txtCode").Text = "DI01";
                Field<TextBox>(codes, "txtName").Text = "Dinner";
                Field<TextBox>(codes, "txtStartTime").Text = "17:30";
                Field<TextBox>(codes, "txtEndTime").Text = "19:00";
                Answering(() => Click(codes, "btnAdd_Click"));
                Call(wizard, "next");
                ucMealsCode sets = Field<ucMealsCode>(wizard, "m_mealsCode");
                // Names are mapped to codes by position. Two names give MC04 and MC05.
                for (int i = 0; i < typeNames.Length; i++)
                {
                    Field<ComboBox>(sets, "cbbCode").Text = "MC0" + (4 + i);
                    Field<TextBox>(sets, "txtName").Text = typeNames[i];
                    // DI01 is the only window on the page, so the first row is DI01.
                    Field<ListView>(sets, "lsvMeal").Items[0].Checked = true;
                    Answering(() => Click(sets, "btnAdd_Click"));
                }
                // After three calls to next the wizard stands on the price page, which is left
                // empty.
                Call(wizard, "next");
                // Only the messages shown by Finish are returned. Those of the add buttons are
                // answered and dropped.
                return Answering(() => Click(wizard, "btnFinish_Click"));
            }
        }

        [Fact]
        public void AMealInItsWindowIsCountedAndOneOutsideItOrPastItsLimitIsNot()
        {
            MealSetup();
            Employee(9301, "MC01");
            // Meal mode 2 at 12:15 falls inside the lunch window of 11:30 to 13:30.
            Log(9301, "20240304", "121500", 2, 0);
            // Not meals: outside every window, at the end of the lunch window (the end is not in
            // it), and at a terminal that is not a meal terminal.
            Log(9301, "20240304", "150000", 1, 0);
            Log(9301, "20240304", "133000", 1, 0);
            Log(9301, "20240304", "124500", 2, 0, DoorTid);
            // The refusal is stored in L_Result. The expected rows below show that the log still
            // gets a record.
            Log(9301, "20240305", "123000", 2, (int)CertifyReturnCode.CR_MEAL_DISALLOWED_MEALCOUNT);
            Log(9301, "20240306", "013000", 5, 0);

            // The row's result text reports that the run completed.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.ML_ID10361_COMPLETE_JOB), Process(9301, new DateTime(2024, 3, 4), new DateTime(2024, 3, 6)));

            // Ordered by date and time so the three expected rows compare in order. The three logs
            // that are not meals have no record at all.
            var meals = Rows("tMealEnter", "where L_UID = 9301 order by C_Date, C_Time",
                "C_Date", "C_Time", "C_StatsDate", "L_MealType", "L_MealCount", "L_MealPay", "C_Reason", "C_Menu");
            Assert.Equal(new[] {
                // Lunch by meal mode 2: the second menu's price.
                "20240304|121500|20240304|1|1|5500|00|02",
                // Refused by the terminal past the limit: recorded with no meal and no charge.
                "20240305|123000||1|0|0|11|02",
                // 01:30 is in the window from 22:00 the day before, and counts for that day, at the
                // fourth menu's price (meal mode 5).
                "20240306|013000|20240305|3|1|3300|00|05" }, meals);

            // Processing again replaces the records instead of adding to them.
            Process(9301, new DateTime(2024, 3, 4), new DateTime(2024, 3, 6));
            // Three again, not six, so a second run over the same period does not add duplicates.
            Assert.Equal(3, Rows("tMealEnter", "where L_UID = 9301", "L_UID").Count);
        }

        [Fact]
        public void MealWindowsAndMealCodesAreSavedByTheirFormsAndShownAgain()
        {
            using (RegMealCodeFm form = new RegMealCodeFm())
            {
                form.InitControlText();
                Field<TextBox>(form, "txtCode").Text = "BR01";
                Field<TextBox>(form, "txtName").Text = "Breakfast";
                // Index 0 of the meal box is saved as L_MealType 0.
                Field<ComboBox>(form, "cbbMeal").SelectedIndex = 0;
                Field<TextBox>(form, "txtMealLimit").Text = "1";
                Field<TextBox>(form, "txtStartTime").Text = "07:00";
                Field<TextBox>(form, "txtEndTime").Text = "09:00";
                Answering(() => Click(form, "btnApply_Click"));
            }
            // '07:00' becomes '00700': the colon is dropped and the same-day '0' leads.
            Assert.Equal(new[] { "BR01|0|1|00700|00900" }, Rows("iMeal", "where C_Code = 'BR01'", "C_Code", "L_MealType", "L_MealLimit", "C_MealTime1", "C_MealTime2"));

            using (RegMealsCodeFm form = new RegMealsCodeFm())
            {
                ComboBox code = Field<ComboBox>(form, "cbbCode");
                code.Text = "MC02";
                Field<TextBox>(form, "txtName").Text = "Office";
                Field<TextBox>(form, "txtDayLimit").Text = "2";
                Field<TextBox>(form, "txtMonthLimit").Text = "30";
                ListView slots = Field<ListView>(form, "lsvMeal");
                // Only the BR01 row is checked, so tMealInfo gets a single link.
                slots.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "BR01").Checked = true;
                // Apply is public and is called directly instead of through a button handler.
                Answering(form.Apply);
            }
            Assert.Equal(new[] { "MC02|Office|2|30" }, Rows("tMealType", "where C_Code = 'MC02'", "C_Code", "C_Name", "L_DayLimit", "L_MonthLimit"));
            Assert.Equal(new[] { "BR01" }, Rows("tMealInfo", "where C_Code1 = 'MC02'", "C_Code2"));
            // Saving also puts MC02 into the meal type cache.
            Assert.NotNull(SystemConfig.MealTypeInfo.GetMealType("MC02"));

            using (RegMealsCodeFm form = new RegMealsCodeFm())
            {
                ComboBox code = Field<ComboBox>(form, "cbbCode");
                // Picking MC02 from the list, rather than typing it, loads its name and its linked
                // windows back into the form.
                code.SelectedItem = "MC02";
                Assert.Equal("Office", Field<TextBox>(form, "txtName").Text);
                Assert.True(Field<ListView>(form, "lsvMeal").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "BR01").Checked);
            }
        }

        [Fact]
        public void AMealCodeWhoseLimitIsNotANumberIsSavedAndCachedWithALimitOfZero()
        {
            // The day limit is set as text, past the box's key filter.
            using (RegMealsCodeFm form = new RegMealsCodeFm())
            {
                Field<ComboBox>(form, "cbbCode").Text = "MC03";
                Field<TextBox>(form, "txtName").Text = "Guest";
                Field<TextBox>(form, "txtDayLimit").Text = "two";
                Field<TextBox>(form, "txtMonthLimit").Text = "30";
                Answering(form.Apply);
            }
            // The day limit that is not a number is stored as 0, while the month limit keeps 30.
            Assert.Equal(new[] { "MC03|0|30" }, Rows("tMealType", "where C_Code = 'MC03'", "C_Code", "L_DayLimit", "L_MonthLimit"));
            // The cache agrees with the table on both limits.
            MealType type = SystemConfig.MealTypeInfo.GetMealType("MC03");
            Assert.Equal(0, type.DayLimit);
            Assert.Equal(30, type.MonthLimit);
        }

        [Fact]
        public void MealPricesAreSavedAndShownAgain()
        {
            using (RegMealPayFm form = new RegMealPayFm())
            {
                Field<TextBox>(form, "txtLunch1").Text = "5000";
                Field<TextBox>(form, "txtLunch4").Text = "7000";
                Field<TextBox>(form, "txtSnack2").Text = "1200";
                // Only three boxes are filled. Every other price is saved as 0.
                Answering(() => Click(form, "btnSet_Click"));
            }
            // Each row is the meal type followed by the four menu prices. The lunch boxes go to
            // type 1, and txtSnack2 goes to the second menu of type 4.
            Assert.Contains("1|5000|0|0|7000", Rows("iMealPay", "order by L_MealType", "L_MealType", "L_Menu1", "L_Menu2", "L_Menu3", "L_Menu4"));
            Assert.Contains("4|0|1200|0|0", Rows("iMealPay", "order by L_MealType", "L_MealType", "L_Menu1", "L_Menu2", "L_Menu3", "L_Menu4"));

            using (RegMealPayFm form = new RegMealPayFm())
            {
                // A new form reads the saved prices back into its boxes.
                Assert.Equal("7000", Field<TextBox>(form, "txtLunch4").Text);
                Assert.Equal("1200", Field<TextBox>(form, "txtSnack2").Text);
            }
        }

        [Fact]
        public void TheWizardReplacesTheMealSettingsWithWhatItsPagesHold()
        {
            MealSetup();
            using (WizardMealFm wizard = new WizardMealFm())
            {
                Field<ucInitMeal>(wizard, "m_init").rdbInit.Checked = true;
                Call(wizard, "next");

                ucMealCode codes = Field<ucMealCode>(wizard, "m_mealCode");
                // The page is empty even though MealSetup stored LU01 and NI01.
                Assert.Equal(0, codes.GetItemsCount);
                Field<TextBox>(codes, "txtCode").Text = "DI01";
                Field<TextBox>(codes, "txtName").Text = "Dinner";
                // Index 2 is saved as meal type 2, the same type as the dinner price row asserted
                // below.
                Field<ComboBox>(codes, "cbbMeal").SelectedIndex = 2;
                Field<TextBox>(codes, "txtMealLimit").Text = "1";
                Field<TextBox>(codes, "txtStartTime").Text = "17:30";
                // '+01:00' ends the window at 01:00 on the next day and is stored as '+0100'.
                Field<TextBox>(codes, "txtEndTime").Text = "+01:00";
                Answering(() => Click(codes, "btnAdd_Click"));
                Call(wizard, "next");

                ucMealsCode sets = Field<ucMealsCode>(wizard, "m_mealsCode");
                Field<ComboBox>(sets, "cbbCode").Text = "MC03";
                Field<TextBox>(sets, "txtName").Text = "Night staff";
                Field<ListView>(sets, "lsvMeal").Items[0].Checked = true;
                Answering(() => Click(sets, "btnAdd_Click"));
                Call(wizard, "next");

                ucMealPay pay = Field<ucMealPay>(wizard, "m_mealPay");
                pay.txtDinner3.Text = "8000";
                Answering(() => Click(wizard, "btnFinish_Click"));
            }

            // Finish leaves only what the pages held, so LU01 and NI01 are gone.
            Assert.Equal(new[] { "DI01|2|01730|+0100" }, Rows("iMeal", "", "C_Code", "L_MealType", "C_MealTime1", "C_MealTime2"));
            Assert.Equal(new[] { "MC03|DI01" }, Rows("tMealInfo", "", "C_Code1", "C_Code2"));
            // The '****' meal type stays, while MC01 from MealSetup is replaced by MC03.
            Assert.Equal(new[] { "****", "MC03" }, Rows("tMealType", "order by C_Code", "C_Code"));
            // The price typed into the third dinner box lands in type 2's L_Menu3. The menus left
            // untouched are 0.
            Assert.Contains("2|0|0|8000|0", Rows("iMealPay", "", "L_MealType", "L_Menu1", "L_Menu2", "L_Menu3", "L_Menu4"));
        }

        [Fact]
        public void AMealTypeNameTooLongForTheDatabaseCancelsTheWholeWizard()
        {
            MealSetup();
            // The wizard's name box takes more than the 31 characters tMealType.C_Name holds.
            List<string> messages = FinishWizard(new string('N', 40));
            // Exactly two messages, in this order: the wizard's save failure, then the settings
            // failure.
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.Stng_WzrdMea_Msg_SaveFailed), MultiLanguage.GetText(MultiLanUnique.Card_Meg_FailSetting) }, messages);
            // MC01, LU01 and NI01 from MealSetup are still there, so none of the wizard's writes
            // remain.
            Assert.Equal(new[] { "****", "MC01" }, Rows("tMealType", "order by C_Code", "C_Code"));
            Assert.Equal(new[] { "LU01", "NI01" }, Rows("iMeal", "order by C_Code", "C_Code"));
        }

        [Fact]
        public void ACancelledWizardLeavesTheMealTypesCachedAsTheDatabaseHoldsThem()
        {
            MealSetup();
            // MC04 is written and cached before MC05's too long name fails and Finish cancels.
            FinishWizard("Night staff", new string('N', 40));
            // Ordinal order puts '****' before 'MC01' because '*' sorts before letters. MC04 is
            // absent from the cache.
            Assert.Equal(new[] { "****", "MC01" }, SystemConfig.MealTypeInfo.GetMealTypes().Select(t => t.Code).OrderBy(c => c, StringComparer.Ordinal));
            // MC01 keeps the name MealSetup gave it.
            Assert.Equal("Staff", SystemConfig.MealTypeInfo.GetMealType("MC01").Name);
            Assert.Equal(new[] { "****", "MC01" }, Rows("tMealType", "order by C_Code", "C_Code"));
        }

        [Fact]
        public void ProcessedMealsAreSummedByPersonByDepartmentAndOnTheCalendar()
        {
            MealSetup();
            Employee(9303, "MC01");
            // Mode 1 at noon on the 11th is a lunch at menu 1's price, 5000.
            Log(9303, "20240311", "120000", 1, 0);
            // A mode 2 lunch on the 12th costs 5500.
            Log(9303, "20240312", "120000", 2, 0);
            // 23:00 falls in the late-snack window that starts at 22:00 and is charged at menu 1's
            // snack price, 3000.
            Log(9303, "20240312", "230000", 1, 0);
            Process(9303, new DateTime(2024, 3, 11), new DateTime(2024, 3, 12));

            using (SearchPersonFm form = new SearchPersonFm())
            {
                ComboBox person = Field<ComboBox>(form, "cbbPerson");
                // The person is picked by the combo entry that starts with the ID followed by a
                // space.
                person.SelectedIndex = person.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("9303 "));
                Field<DateTimePicker>(form, "dtStart").Value = new DateTime(2024, 3, 11);
                Field<DateTimePicker>(form, "dtEnd").Value = new DateTime(2024, 3, 12);
                Answering(() => Click(form, "btnSearch_Click"));
                List<string> rows = Field<ListView>(form, "lsvResult").Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
                // Date, lunch count and amount, then the late snack; the last row is the total.
                Assert.Contains(rows, r => r.Contains("|2024-03-11|0|0|1|5000|"));
                Assert.Contains(rows, r => r.Contains("|2024-03-12|0|0|1|5500|0|0|1|3000|"));
                // The totals: two lunches, 5000 + 5500 = 10500; one snack, 3000; three meals,
                // 13500.
                Assert.EndsWith("|0|0|2|10500|0|0|1|3000|0|0|3|13500", rows.Last());
            }

            using (SearchDeptFm form = new SearchDeptFm())
            {
                Field<DateTimePicker>(form, "dtStart").Value = new DateTime(2024, 3, 11);
                Field<DateTimePicker>(form, "dtEnd").Value = new DateTime(2024, 3, 12);
                Answering(() => Click(form, "btnSearch_Click"));
                List<string> rows = Field<ListView>(form, "lsvResult").Items.Cast<ListViewItem>()
                    .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
                // With no department set, the search ends on the same totals, since tMealEnter was
                // emptied and this is the only employee with meals.
                Assert.EndsWith("|0|0|2|10500|0|0|1|3000|0|0|3|13500", rows.Last());
            }

            using (ucCalendarMealDay day = new ucCalendarMealDay())
            {
                // SetCount is given 12 March with zero counts. After GetMealCount the labels show
                // 0 and 1, not the counts passed in.
                day.SetCount(new DateTime(2024, 3, 12), 0, 0, 0, "");
                day.GetMealCount();
                Assert.Equal("0", day.lblInResult.Text);
                Assert.Equal("1", day.lblOutResult.Text);
            }
        }
    }
}
