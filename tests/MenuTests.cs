/*
 * Drives the menu screens by reflection against a live database and main server. It covers the CSV
 * user import, the export, merge and deletion of authentication logs, the terminal audit list, the
 * log save options, the user export and the terminals' notice, and also branch, department,
 * position and DVR settings. The constructor connects the UDB client and a synchronous main server
 * client, and resets LogonInfo. Dispose removes every record, cache entry and option file the
 * tests may leave, selected by the IDs, codes and 1999 dates the tests use. Tests act through
 * private fields and handlers with Field and Click, answer file dialogs and message boxes with
 * Dialogs, and read results back with ReadText or DBFunction.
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
using dravalix.presentation.view.menu;
using dravalix.presentation.view.menu.log;
using dravalix.presentation.view.menu.tool;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The menu screens against the database that scripts/test.sh starts (UDB stand-in and MariaDB
    /// with db/schema.sql): the CSV user import, the authentication log export and merge, the
    /// organisation codes, the DVR list and the terminals' notice (sent through the main server's
    /// stand-in), each through the screen's own handlers. File dialogs and message boxes are
    /// answered as a user would.
    /// </summary>
    public class MenuTests : IDisposable
    {
        /// <summary>
        /// A name that does not exist makes the lookup return null and the helper throw a
        /// NullReferenceException.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The folder holds the CSV format file, the save options file, the users CSV and the
        /// exported and merged log files.
        /// </summary>
        private readonly string startup = Path.Combine(Path.GetTempPath(), "dravalix-menu-tests");

        public MenuTests()
        {
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            // The tests write UserCSVFormat.dat here, and Dispose deletes AuthResultSaveOption.xml
            // from here.
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName, SearchLstMaxCnt = 1000 } };

            SocketManager.UDBClient = new UDBClient("MenuTests");
            string version = "", source = "";
            int port = int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872");
            // Each UDB step must return 0, in this order: server, data source, database.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", port, ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            // The editors tell the other clients through the main server (its stand-in).
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            // The connection must succeed. The notice test waits for the failure text each
            // terminal row gets after the send.
            Assert.True(SocketManager.Client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));

            DBFunction dbFunc = new DBFunction();
            SystemConfig.ServerConfig = dbFunc.GetServerConfig();
            // LogonInfo starts empty. Tests that need rights or a department assign their own
            // before they create the screen.
            SystemConfig.LogonInfo = new LogonInfo();
        }

        /// <summary>
        /// Removes what the tests made, in the database and in SystemConfig's lists.
        /// </summary>
        public void Dispose()
        {
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID in (9101, 9102, 9103)");
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID in (9101, 9102, 9103, 9201)");
            SocketManager.UDBClient.dbRecordDelete("iUserCard", "where C_CardNum = 'C9103'");
            // The empty code is included in case the refused-branch test wrote a row.
            SocketManager.UDBClient.dbRecordDelete("cOffice", "where c_code in ('T91', 'T92', '')");
            SocketManager.UDBClient.dbRecordDelete("cStaff", "where c_code = 'T93'");
            SocketManager.UDBClient.dbRecordDelete("cPost", "where c_code = 'T96'");
            // Every log and audit row the tests write carries a 1999 date, so a prefix match
            // removes them all.
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where C_Date like '1999%'");
            SocketManager.UDBClient.dbRecordDelete("tAuditTerminal", "where C_EventTime like '1999%'");
            File.Delete(Path.Combine(startup, "config", "AuthResultSaveOption.xml"));
            // Cache entries are removed too, because the editors add their codes to SystemConfig
            // as well as to the tables.
            SystemConfig.BranchInfo.Remove("T91");
            SystemConfig.BranchInfo.Remove("T92");
            SystemConfig.BranchInfo.Remove("");
            SystemConfig.StaffInfo.Remove("T93");
            SystemConfig.DepartmentInfo.Remove("T96");
            SocketManager.Client.Close();
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name and casts it to T.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            // Invokes a private event handler with the owner as sender and EventArgs.Empty.
            owner.GetType().GetMethod(handler, Private).Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// The company screen as MainFm opens it, with its update event subscribed.
        /// </summary>
        private static T Editor<T>(string field, List<string> updates)
        {
            // A new company screen on each call, so every editor has its own subscription.
            InfoCompanyFm company = new InfoCompanyFm();
            // Each update is recorded as 'class type code'. For example, adding branch T91 records
            // JOB_BRANCH, ADD and T91.
            company.onUpdate += (clss, type, code) => updates.Add(string.Format("{0} {1} {2}", clss, type, code));
            // The editor is a private field of the company screen, such as m_branch.
            return Field<T>(company, field);
        }

        /// <summary>
        /// Reads one text column of the first record that matches where. A failed read returns
        /// null, which the tests use to show that a record is absent.
        /// </summary>
        private static string ReadText(string table, string column, string where)
        {
            // 256 bytes for the value and 4 for its length.
            byte[] data = new byte[256], length = new byte[4];
            if (SocketManager.UDBClient.dbRecordRead(table, 1, where, column, UDBClient.DefColType.COL_VCHAR, data, data.Length, length) != 0)
                return null;
            // Only as many bytes as the length says are decoded.
            return Common.GetString(data, 0, BitConverter.ToInt32(length, 0));
        }

        /// <summary>
        /// While it lives, the next file dialog is answered with a path and every message box with
        /// its first button (or the answer given); the texts of the message boxes are kept.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Ticks every 100 ms, but only while a message loop runs, such as the one a modal
            /// dialog runs.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 100 };
            public readonly List<string> Messages = new List<string>();

            public Dialogs(string file, DialogResult answer = DialogResult.OK)
            {
                // Each tick checks every open form and answers the kinds it recognises.
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // The message box text is read from a private field before the box
                            // closes.
                            Messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            // Setting DialogResult closes the modal box with the chosen answer,
                            // for example Yes for the delete confirmation.
                            form.DialogResult = answer;
                        }
                        else if (form.GetType().Name == "DialogForm" && file != null)
                        {
                            // The FileDialog behind the form is taken from its owner field. Its
                            // name box is then filled and its open/save button pressed.
                            FileDialog dialog = (FileDialog)form.GetType().GetField("owner", Private).GetValue(form);
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = file;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                            // Clearing the path means only the first file dialog is answered.
                            file = null;
                        }
                    }
                };
                // Started in the constructor, so answers apply from creation until Dispose.
                timer.Start();
            }

            public void Dispose()
            {
                // Disposing the timer stops it, so boxes that open afterwards are not answered.
                timer.Dispose();
            }
        }

        [Fact]
        public void ImportUserReadsTheCsvColumnsOfItsFormatAndSavesNewUsersOnly()
        {
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID in (9101, 9102)");
            // Old rows of both IDs are deleted so that both count as new users.
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID in (9101, 9102)");
            // New IDs are pre-checked: IDs another class left in SystemConfig.UserInfo would not be.
            SystemConfig.UserInfo.Remove(9101);
            SystemConfig.UserInfo.Remove(9102);
            // The columns: user ID, name, unique ID and branch (TNU 1 to 4).
            File.WriteAllText(Path.Combine(startup, "config", "UserCSVFormat.dat"), "1,2,3,4");
            string csv = Path.Combine(startup, "users.csv");
            // A header line, then one branch written as code and name separated by ':' and one
            // branch written as a bare code.
            File.WriteAllLines(csv, new[] { "ID,Name,Unique,Branch", "9101,Kim Minsu,E9101,0001 : Head office", "9102,Lee Jiwon,E9102,****" });

            ImportUserFm form = new ImportUserFm();
            ListView lsvUser = Field<ListView>(form, "lsvUser");
            // The open dialog is answered with the CSV path while the file button handler runs.
            using (new Dialogs(csv))
                Click(form, "btnGetFile_Click");

            // The header line is skipped; the No. cell leads each row.
            Assert.Equal(2, lsvUser.Items.Count);
            Assert.Equal("Kim Minsu", lsvUser.Items[0].SubItems[2].Text);
            // The second row, a new ID, is checked and ready to be saved.
            Assert.True(lsvUser.Items[1].Checked);

            // Saving writes the checked rows to tUser and tEmploye.
            Click(form, "btnSave_Click");
            Assert.Equal("Kim Minsu", ReadText("tUser", "C_Name", "where L_ID = 9101"));
            Assert.Equal("E9102", ReadText("tUser", "C_Unique", "where L_ID = 9102"));
            // Only the code before ':' is kept.
            Assert.Equal("0001", ReadText("tEmploye", "C_Office", "where L_UID = 9101"));
            // A row that was saved is unchecked afterwards.
            Assert.False(lsvUser.Items[0].Checked);

            // A user ID already on record is marked and not written again.
            lsvUser.Items[0].Checked = true;
            // The name is changed so that a second write would show up in tUser.
            lsvUser.Items[0].SubItems[2].Text = "Someone else";
            Click(form, "btnSave_Click");
            // The sixth column holds the text asserted here, and tUser keeps the first name.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.IDS_0030_0282), lsvUser.Items[0].SubItems[5].Text);
            Assert.Equal("Kim Minsu", ReadText("tUser", "C_Name", "where L_ID = 9101"));
        }

        [Fact]
        public void AnImportedRowWithAnotherUsersCardIsReportedAndNotSaved()
        {
            SystemConfig.UserInfo.Remove(9103);
            // Card C9103 is held by user 9104.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("iUserCard", 2,
                "C_CardNum", UDBClient.DefColType.COL_VCHAR, "C9103", 5,
                "L_UID", UDBClient.DefColType.COL_LONG, 9104, 4));
            // The columns: user ID, name and card (TNU 1, 2 and 19).
            File.WriteAllText(Path.Combine(startup, "config", "UserCSVFormat.dat"), "1,2,19");
            string csv = Path.Combine(startup, "users.csv");
            // A single data row whose card is the one held by user 9104.
            File.WriteAllLines(csv, new[] { "9103,Park Sora,C9103" });

            ImportUserFm form = new ImportUserFm();
            using (new Dialogs(csv))
                Click(form, "btnGetFile_Click");
            Click(form, "btnSave_Click");

            // The fifth column carries the text asserted here, and neither tUser nor tEmploye gets
            // a row for 9103.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.IDS_0005_0187), Field<ListView>(form, "lsvUser").Items[0].SubItems[4].Text);
            Assert.Null(ReadText("tUser", "C_Name", "where L_ID = 9103"));
            Assert.Null(ReadText("tEmploye", "C_Office", "where L_UID = 9103"));
        }

        /// <summary>
        /// Writes one authentication log with the given date, user, name and result. The time
        /// 09:30:00, terminal 3, office 0001 and mode 1 are the same for every log.
        /// </summary>
        private static void AddLog(string date, int uid, string name, int result)
        {
            // Eight columns, each given as name, type, value and byte length. The name's length
            // comes from Common.GetLength.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tEnter", 8,
                "C_Date", UDBClient.DefColType.COL_CHAR, date, 8,
                "C_Time", UDBClient.DefColType.COL_CHAR, "093000", 6,
                "L_TID", UDBClient.DefColType.COL_LONG, 3, 4,
                "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, name, Common.GetLength(name),
                "C_Office", UDBClient.DefColType.COL_VCHAR, "0001", 4,
                "L_Mode", UDBClient.DefColType.COL_LONG, 1, 4,
                "L_Result", UDBClient.DefColType.COL_LONG, result, 4));
        }

        /// <summary>
        /// Exports March 1999 to file with the result filter at the given index, and returns the
        /// status text.
        /// </summary>
        private string Export(string file, int result)
        {
            ExportAthenLogFm form = new ExportAthenLogFm();
            form.InitControlText();
            Field<DateTimePicker>(form, "dtpStart").Value = new DateTime(1999, 3, 1);
            Field<DateTimePicker>(form, "dtpEnd").Value = new DateTime(1999, 3, 31);
            Field<ComboBox>(form, "cbbResult").SelectedIndex = result;
            // The old file is deleted first, so the checks read only this export.
            File.Delete(file);
            // The save dialog is answered with the target path.
            using (new Dialogs(file))
                Click(form, "btnCreate_Click");
            return Field<Label>(form, "lblStatus").Text;
        }

        [Fact]
        public void ExportAuthLogWritesTheRecordsOfThePeriodAndResult()
        {
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where C_Date like '1999%'");
            AddLog("19990305", 11, "Park", 0);
            AddLog("19990306", 12, "Choi", 5);
            // Two logs fall in March and one in April, so only the March logs are in the period.
            AddLog("19990410", 13, "Out of range", 0);

            // dat: the count, 184-byte records, then the byte sum of both.
            string dat = Path.Combine(startup, "log_export.dat");
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_Complete), Export(dat, 0));
            byte[] bytes = File.ReadAllBytes(dat);
            // 4 + 2 × 184 + 1 = 373 bytes.
            Assert.Equal(4 + 2 * 184 + 1, bytes.Length);
            Assert.Equal(2, BitConverter.ToInt32(bytes, 0));
            // The last byte is the sum of all the other bytes cut to one byte, that is, modulo
            // 256.
            Assert.Equal((byte)bytes.Take(bytes.Length - 1).Sum(b => b), bytes[bytes.Length - 1]);
            // Records start at offsets 4 and 188. Their order is not assumed, hence Contains.
            string[] dates = { Encoding.ASCII.GetString(bytes, 4, 8), Encoding.ASCII.GetString(bytes, 4 + 184, 8) };
            Assert.Contains("19990305", dates);
            Assert.Contains("19990306", dates);

            // xml, successes only.
            string xml = Path.Combine(startup, "log_export.xml");
            // Index 1 of the result filter leaves out the log with result 5.
            Export(xml, 1);
            // The XML file deserializes back into AthenticationLogs.
            AthenticationLogs logs = (AthenticationLogs)dravalix.common.converter.XmlManager.XMLDeserialize(xml, typeof(AthenticationLogs));
            Assert.Single(logs);
            Assert.Equal("Park", logs[0].Name);
            Assert.Equal(11, logs[0].UID);
        }

        [Fact]
        public void MergingACreatedDatFileStoresItsRowsAsTheyWere()
        {
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where C_Date like '1999%'");
            AddLog("19990312", 14, "Kang", 0);
            AddLog("19990313", 15, "Yoon", 0);
            string dat = Path.Combine(startup, "log_merge.dat");
            // The logs are exported first and the originals deleted afterwards, so only the merge
            // can bring them back.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_Complete), Export(dat, 0));
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where C_Date like '1999%'");

            ImportAthenLogFm form = new ImportAthenLogFm();
            Field<TextBox>(form, "txtFile").Text = dat;
            // The import reads the file named in the text box, without a dialog.
            Click(form, "btnImport_Click");
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_Complete), Field<Label>(form, "lblStatus").Text);
            Assert.Equal("093000", ReadText("tEnter", "C_Time", "where C_Date = '19990312' and L_UID = 14"));
            // The name is found by date and time only, so the merge restored both columns from the
            // file.
            Assert.Equal("Yoon", ReadText("tEnter", "C_Name", "where C_Date = '19990313' and C_Time = '093000'"));
        }

        [Fact]
        public void DeletingAllListedLogsOfADepartmentKeepsTheOtherLogs()
        {
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where C_Date like '1999%'");
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID in (9101, 9102)");
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tEmploye", 2,
                "L_UID", UDBClient.DefColType.COL_LONG, 9101, 4, "C_Post", UDBClient.DefColType.COL_VCHAR, "T94", 3));
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tEmploye", 2,
                "L_UID", UDBClient.DefColType.COL_LONG, 9102, 4, "C_Post", UDBClient.DefColType.COL_VCHAR, "T95", 3));
            AddLog("19990320", 9101, "Han", 0);
            AddLog("19990320", 9102, "Seo", 0);

            // An operator of department T94 lists its one log of March 1999 and deletes all of the list.
            SystemConfig.LogonInfo = new LogonInfo { cPost = "T94", auth = new AuthorityItem { mgrScope = 0, Log_delRecord = true } };
            ucLogAuthResult view = new ucLogAuthResult();
            view.InitControlText();
            DateTimePicker start = Field<DateTimePicker>(view, "dtpStartDate"), end = Field<DateTimePicker>(view, "dtpEndDate");
            start.Value = new DateTime(1999, 3, 1);
            // Both pickers are checked so that the period applies.
            start.Checked = true;
            // The end is 23:59 on 31 March.
            end.Value = new DateTime(1999, 3, 31, 23, 59, 0);
            end.Checked = true;
            // The row is added as a search would list it, with date, time, terminal 3, user 9101
            // and name, and is checked.
            Field<ListView>(view, "lsvData").Items.Add(new ListViewItem(new[] { "", "1999-03-20", "09:30:00", "3", "9101", "Han" }) { Checked = true });
            // The flag is set to false, as it would be right after a search with these conditions.
            view.GetType().GetField("isChangeSearchCondition", Private).SetValue(view, false);
            // The confirmation is answered Yes.
            using (new Dialogs(null, DialogResult.Yes))
                Click(view, "btnDelete_Click");

            Assert.Null(ReadText("tEnter", "C_Name", "where C_Date = '19990320' and L_UID = 9101"));
            // The log of the T95 employee on the same day stays.
            Assert.Equal("Seo", ReadText("tEnter", "C_Name", "where C_Date = '19990320' and L_UID = 9102"));
        }

        [Fact]
        public void TheTerminalAuditListShowsTheUserIdAndNameUnderTheirColumns()
        {
            SocketManager.UDBClient.dbRecordDelete("tAuditTerminal", "where C_EventTime like '1999%'");
            // One 1999 audit record of card type for user 9101, in seven columns.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tAuditTerminal", 7,
                "C_EventTime", UDBClient.DefColType.COL_VCHAR, "19990320093000", 14,
                "L_TID", UDBClient.DefColType.COL_LONG, 3, 4,
                "L_AdminID", UDBClient.DefColType.COL_LONG, 1, 4,
                "C_AdminName", UDBClient.DefColType.COL_VCHAR, "admin", 5,
                "L_Type", UDBClient.DefColType.COL_LONG, (int)DefCard.TYPE_CARD, 4,
                "L_UserID", UDBClient.DefColType.COL_LONG, 9101, 4,
                "C_UserName", UDBClient.DefColType.COL_VCHAR, "Han", 3));
            // The only right granted is TerminalMgr.
            SystemConfig.LogonInfo = new LogonInfo { auth = new AuthorityItem { TerminalMgr = true } };
            ucLogAuditTerminal view = new ucLogAuditTerminal();
            view.InitControlText();
            DateTimePicker start = Field<DateTimePicker>(view, "dtpStartDate"), end = Field<DateTimePicker>(view, "dtpEndDate");
            start.Value = new DateTime(1999, 3, 1);
            start.Checked = true;
            end.Value = new DateTime(1999, 3, 31, 23, 59, 0);
            end.Checked = true;
            using (Dialogs dialogs = new Dialogs(null))
            {
                Click(view, "btnSearch_Click");
                Assert.Empty(dialogs.Messages);
            }

            // Each of the row's seven values has its column: the user ID under MLU_ID, the name under MLU_Name.
            ListView lsvData = Field<ListView>(view, "lsvData");
            ListViewItem row = lsvData.Items.Cast<ListViewItem>().Single();
            // The row has as many values as the list has columns, so no value lands under the
            // wrong heading.
            Assert.Equal(lsvData.Columns.Count, row.SubItems.Count);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_ID), lsvData.Columns[5].Text);
            // The ID is trimmed before comparing, so padding in the cell does not matter.
            Assert.Equal("9101", row.SubItems[5].Text.Trim());
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_Name), lsvData.Columns[6].Text);
            Assert.Equal("Han", row.SubItems[6].Text);
        }

        /// <summary>
        /// The log's save dialog as ucLogAuthResult opens it on its list, with no saved options.
        /// </summary>
        private SaveExLogAuthResult OpenSaveEx()
        {
            // With no saved options, the dialog opens with its defaults.
            File.Delete(Path.Combine(startup, "config", "AuthResultSaveOption.xml"));
            ListView log = new ListView();
            // One log row whose time, 08:30:15, is its third value.
            log.Items.Add(new ListViewItem(new[] { "", "1999-03-20", "08:30:15", "3", "9101", "Han" }));
            // The dialog works on the given ListView's items.
            SaveExLogAuthResult form = new SaveExLogAuthResult { m_lsvItem = log.Items };
            // Show raises the form's Load event before the test acts.
            form.Show();
            return form;
        }

        [Fact]
        public void SavingLogTimesWithMinutesOnlyGivesTheMinutes()
        {
            SaveExLogAuthResult form = OpenSaveEx();
            // The item keyed '1' in the available list is selected and moved to the other list.
            Field<ListView>(form, "lsvAble").Items["1"].Selected = true;
            Click(form, "btnRight_Click");
            Field<CheckBox>(form, "chkHour").Checked = false;
            // Hours off, minutes on.
            Field<CheckBox>(form, "chkMin").Checked = true;
            Click(form, "btnApply_Click");

            // Only the minutes, 30, remain from 08:30:15.
            Assert.Equal("30", Field<ListView>(form, "lsvData").Items[0].Text);
            form.Close();
        }

        [Fact]
        public void SavingTheLogWithoutApplyWritesTheFile()
        {
            SaveExLogAuthResult form = OpenSaveEx();
            string file = Path.Combine(startup, "log_saveex.txt");
            File.Delete(file);
            // The save dialog is answered with the path, and Apply is never pressed.
            using (new Dialogs(file))
                Click(form, "btnSave_Click");

            Assert.True(File.Exists(file));
            form.Close();
        }

        [Fact]
        public void AUserExportToAFileThatCannotBeWrittenIsReportedAsFailed()
        {
            SystemConfig.LogonInfo = new LogonInfo { auth = new AuthorityItem { EmployeeMgr = true } };
            SearchUserDataFm form = new SearchUserDataFm();
            form.Show();
            ListView lsvData = Field<ListView>(form, "lsvData");
            // One checked row with 'N' in every column, so the export has a row to write.
            lsvData.Items.Add(new ListViewItem(Enumerable.Repeat("N", lsvData.Columns.Count).ToArray()) { Checked = true });
            // The name picked is a folder's: no file can be made under it.
            string taken = Path.Combine(startup, "taken.csv");
            // A folder takes the file's name, so no file can be created there.
            Directory.CreateDirectory(taken);
            using (Dialogs dialogs = new Dialogs(taken))
            {
                Click(form, "btnSaveFile_Click");
                // Exactly one message, the failure notice.
                Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MID_COMMON_FailProcess) }, dialogs.Messages);
            }
            form.Close();
        }

        [Fact]
        public void ExportAuthLogRefusesAPeriodOfMoreThanHundredDays()
        {
            ExportAthenLogFm form = new ExportAthenLogFm();
            form.InitControlText();
            Field<DateTimePicker>(form, "dtpStart").Value = new DateTime(1999, 1, 1);
            // 1 January to 11 April 1999 is 100 days apart (31 + 28 + 31 + 10), or 101 counting
            // both ends.
            Field<DateTimePicker>(form, "dtpEnd").Value = new DateTime(1999, 4, 11);
            using (Dialogs dialogs = new Dialogs(null))
            {
                Click(form, "btnCreate_Click");
                // Dialogs has no path, so the test relies on no save dialog opening before the
                // refusal.
                Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MLU_OverLime) }, dialogs.Messages);
            }
        }

        [Fact]
        public void ANoticeIsSentWithTheDefaultPeriodAndAStartAfterTheEndIsRefused()
        {
            // The terminal cache is swapped for two test terminals and restored in finally,
            // whatever happens.
            Terminals terminals = SystemConfig.TerminalInfo;
            SystemConfig.TerminalInfo = new Terminals();
            SystemConfig.TerminalInfo.Add(new Terminal { ID = 9301, Name = "Gate A" });
            SystemConfig.TerminalInfo.Add(new Terminal { ID = 9302, Name = "Gate B" });
            try
            {
                SetNoticeFm form = new SetNoticeFm();
                form.Show();
                Field<TextBox>(form, "txtNotice").Text = "Closed on Friday";
                ListView lsvTerminal = Field<ListView>(form, "lsvTerminal");
                foreach (ListViewItem item in lsvTerminal.Items)
                    item.Checked = true;
                using (Dialogs dialogs = new Dialogs(null))
                {
                    // Sent with the period as the form opens; the stand-in answers "not connected".
                    Click(form, "btnApply_Click");
                    // The result arrives after the click. Events are pumped every 20 ms, at most
                    // 100 times (about 2 s), until the second terminal shows the host failure
                    // text.
                    for (int i = 0; i < 100 && lsvTerminal.Items[1].SubItems[3].Text != MultiLanguage.GetText(MultiLanUnique.MLU_HOST_FAIL); i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    Assert.Empty(dialogs.Messages);
                    // Every row, not only the one waited on, has the failure text in its fourth
                    // column.
                    Assert.All(lsvTerminal.Items.Cast<ListViewItem>(), item => Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_HOST_FAIL), item.SubItems[3].Text));

                    // The start is moved to tomorrow.
                    Field<DateTimePicker>(form, "dtPeriodStart").Value = DateTime.Today.AddDays(1);
                    Click(form, "btnApply_Click");
                    // The second click is refused with the invalid period message. The list holds
                    // only this message, so the first send raised none.
                    Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MLU_INVALID_TIME_PERIOD) }, dialogs.Messages);
                }
                form.Close();
            }
            finally
            {
                SystemConfig.TerminalInfo = terminals;
            }
        }

        [Fact]
        public void BranchCodeIsSavedReadBackAndRenamed()
        {
            // Any T91 left by an earlier run is removed, so the add is new.
            SocketManager.UDBClient.dbRecordDelete("cOffice", "where c_code = 'T91'");
            List<string> updates = new List<string>();
            ucRegBranch branch = Editor<ucRegBranch>("m_branch", updates);
            Field<TextBox>(branch, "txtCode").Text = "T91";
            Field<TextBox>(branch, "txtName").Text = "Test branch";
            // Adding writes cOffice, puts the code into BranchInfo and raises one update event.
            Click(branch, "btnAdd_Click");

            CodeNames offices = new DBFunction().GetCodeNameList(DBTable.cOffice, "");
            Assert.Equal("Test branch", offices.GetCodeName("T91").Name);
            Assert.True(SystemConfig.BranchInfo.Contains("T91"));
            Assert.Equal(new[] { string.Format("{0} {1} T91", JOB.JOB_BRANCH, JOB.ADD) }, updates);

            // Modify asks first; the name is rewritten under the same code.
            Field<TextBox>(branch, "txtCode").Text = "T91";
            Field<TextBox>(branch, "txtName").Text = "Renamed branch";
            // The modify confirmation is answered OK.
            using (new Dialogs(null))
                Click(branch, "btnModify_Click");
            Assert.Equal("Renamed branch", new DBFunction().GetCodeNameList(DBTable.cOffice, "").GetCodeName("T91").Name);
        }

        [Fact]
        public void ABranchWithAnEmptyCodeIsRefused()
        {
            ucRegBranch branch = Editor<ucRegBranch>("m_branch", new List<string>());
            Field<TextBox>(branch, "txtCode").Text = "";
            Field<TextBox>(branch, "txtName").Text = "No code";
            using (Dialogs dialogs = new Dialogs(null))
            {
                Click(branch, "btnAdd_Click");
                // Refused with the message for a missing code.
                Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.Notfound_Code) }, dialogs.Messages);
            }
            // Nothing was written for the empty code.
            Assert.Null(ReadText("cOffice", "c_name", "where c_code = ''"));
        }

        [Fact]
        public void DeletingABranchMovesItsEmployeesToTheDefaultCode()
        {
            SocketManager.UDBClient.dbRecordDelete("cOffice", "where c_code = 'T92'");
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID = 9201");
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tEmploye", 2,
                "L_UID", UDBClient.DefColType.COL_LONG, 9201, 4,
                "C_Office", UDBClient.DefColType.COL_VCHAR, "T92", 3));
            ucRegBranch branch = Editor<ucRegBranch>("m_branch", new List<string>());
            Field<TextBox>(branch, "txtCode").Text = "T92";
            Field<TextBox>(branch, "txtName").Text = "Closing branch";
            // T92 is added through the editor, so the delete has a row to remove.
            Click(branch, "btnAdd_Click");

            Field<TextBox>(branch, "txtCode").Text = "T92";
            // The delete confirmation is answered OK.
            using (new Dialogs(null))
                Click(branch, "btnDelete_Click");

            Assert.Null(new DBFunction().GetCodeNameList(DBTable.cOffice, "").GetCodeName("T92"));
            // The employee's office becomes '****'.
            Assert.Equal("****", ReadText("tEmploye", "C_Office", "where L_UID = 9201"));
        }

        [Fact]
        public void DeletingADepartmentIsReportedAsADelete()
        {
            SocketManager.UDBClient.dbRecordDelete("cPost", "where c_code = 'T96'");
            // Both the row and the cache entry are removed, so the add starts from neither.
            SystemConfig.DepartmentInfo.Remove("T96");
            List<string> updates = new List<string>();
            ucRegDepartment department = Editor<ucRegDepartment>("m_dept", updates);
            Field<TextBox>(department, "txtCode").Text = "T96";
            Field<TextBox>(department, "txtName").Text = "Test department";
            Click(department, "btnAdd_Click");

            Field<TextBox>(department, "txtCode").Text = "T96";
            using (new Dialogs(null))
                Click(department, "btnDelete_Click");

            Assert.Null(ReadText("cPost", "c_name", "where c_code = 'T96'"));
            // The department editor reports with JOB_OFFICE: one ADD, then one DELETE, for T96.
            Assert.Equal(new[] { string.Format("{0} {1} T96", JOB.JOB_OFFICE, JOB.ADD), string.Format("{0} {1} T96", JOB.JOB_OFFICE, JOB.DELETE) }, updates);
        }

        [Fact]
        public void ADvrWithoutAPortIsRefusedAndNotWritten()
        {
            SocketManager.UDBClient.dbRecordDelete("iDVRInfo", "where L_DVRID = 16");
            SetDVRConfigFm form = new SetDVRConfigFm();
            // Index 15 is DVR ID 16, the ID cleared above and checked below.
            Field<ComboBox>(form, "cbbDvrID").SelectedIndex = 15;
            Field<TextBox>(form, "txtDvrIP").Text = "10.0.0.16";
            Field<TextBox>(form, "txtDvrPort").Text = "";
            Field<TextBox>(form, "txtDvrLogID").Text = "admin";
            using (Dialogs dialogs = new Dialogs(null))
            {
                Click(form, "btnAdd_Click");
                // The empty port is refused with the DVR port message.
                Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.STRING_REC_DVRPORT) }, dialogs.Messages);
            }
            Assert.Null(ReadText("iDVRInfo", "C_DVRIP", "where L_DVRID = 16"));
        }

        [Fact]
        public void DefaultAndDuplicateCodesAreRefused()
        {
            SocketManager.UDBClient.dbRecordDelete("cStaff", "where c_code = 'T93'");
            ucRegPosition position = Editor<ucRegPosition>("m_post", new List<string>());
            Field<TextBox>(position, "txtCode").Text = "T93";
            Field<TextBox>(position, "txtName").Text = "Manager";
            // The first add of T93 succeeds and its name is saved.
            Click(position, "btnAdd_Click");
            Assert.Equal("Manager", new DBFunction().GetCodeNameList(DBTable.cStaff, "").GetCodeName("T93").Name);

            using (Dialogs dialogs = new Dialogs(null))
            {
                Field<TextBox>(position, "txtCode").Text = "T93";
                Field<TextBox>(position, "txtName").Text = "Another";
                // The same code T93 again is refused.
                Click(position, "btnAdd_Click");
                Field<TextBox>(position, "txtCode").Text = "****";
                // '****' is refused as a code as well.
                Click(position, "btnAdd_Click");
                // Two messages in order: the duplicate first, then the '****' refusal.
                Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique._6115), MultiLanguage.GetText(MultiLanUnique._6700) }, dialogs.Messages);
            }
            // T93 keeps its first name, so the refused add did not overwrite it.
            Assert.Equal("Manager", new DBFunction().GetCodeNameList(DBTable.cStaff, "").GetCodeName("T93").Name);
        }
    }
}
