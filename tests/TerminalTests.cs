/*
 * Runs the terminal screens against a live database client and a connected sync socket client. The
 * constructor opens both links and fills the SystemConfig statics the forms read. Each test then
 * drives a form by reflection on its private fields and handlers, or feeds it packets as the
 * socket would. Register is the common starting point and records every ID it takes, so Dispose
 * can remove those terminals with their audit, admin and anti-passback rows. Several tests swap
 * SocketManager.Client for an unconnected client so a send goes nowhere, and put the connected one
 * back before closing the form.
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
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view;
using dravalix.presentation.view.terminal;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The terminal screens against the stand-ins that scripts/test.sh starts (UDB server with
    /// MariaDB, main server with no terminal connected): a terminal registered, modified and
    /// deleted through the program's own form and DBFunction, and the option packets the option
    /// dialogs send and read. Message boxes are answered as a user would.
    /// </summary>
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// Instance and non-public together, so Field, Call and Answering reach the forms' private
        /// instance members; static members are not matched.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The connected sync client. Tests subscribe to its onSocketReceive, and after swapping
        /// SocketManager.Client they restore it from here; Dispose closes it.
        /// </summary>
        private readonly ClientManager client;
        /// <summary>
        /// Every ID Register takes is added before the form saves, so Dispose cleans up even when a
        /// later assertion fails.
        /// </summary>
        private readonly List<int> registered = new List<int>();

        public TerminalTests()
        {
            // The program's startup path points at a throwaway temp folder whose log subfolder is
            // created before anything runs.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-terminal-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            Global.MainFormSize = new Size(1000, 700);
            // General settings the forms read for logging, font and text encoding; EncodingName
            // passes the encoding's display name, not its web name.
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName } };

            SocketManager.UDBClient = new UDBClient("TerminalTests");
            string version = "", source = "";
            // Every database step must return 0 or the fixture fails at once; the ports come from
            // UDB_PORT and SVR_PORT, falling back to 9872 and 9871.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            // The sync client, as the loader opens it: it hands the server's replies on to the screens.
            client = new ClientManager(SocketType.SyncSocket);
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // NecessityField is assigned after GetServerConfig because it is stored on the object
            // that call returns.
            DBFunction db = new DBFunction();
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.ServerConfig.NecessityField = db.GetNecessityField();
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", auth = new AuthorityItem { mgrScope = 2 } };
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.AntiPassbackInfo = db.GetAntiPassbackList();
            SystemConfig.AuthorityInfo = db.GetCodeNameList(DBTable.cAuthority, "");
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.EmployeeInfo = new Employees(1);
            SystemConfig.m_mapDVRInfo = new Dictionary<int, DvrInfo>();
            // The cached terminal list the screens read. A test that writes tTerminal directly, as
            // the time zone test does, must reload it.
            SystemConfig.TerminalInfo = db.GetTerminals();
            // As the loader does: an exception in a message handler is printed and the forms stay
            // (without a handler Mono closes every open form).
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// Only prints the exception, so a failing handler shows up in the test output instead of
        /// stopping the run.
        /// </summary>
        private static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Console.WriteLine(e.Exception);
        }

        public void Dispose()
        {
            // The handler is detached first so nothing from this instance is printed after cleanup
            // starts.
            Application.ThreadException -= OnThreadException;
            // Replies still on their way are handed over before the link (and its thread) ends.
            for (int i = 0; i < 15; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            client.Close();
            // For each registered ID, for example 7 with tidCipher 4, the audit rows matched are
            // those whose target is "0007" and those whose remark is "AC0007".
            foreach (int tid in registered)
            {
                new DBFunction().DBDeleteTerminal(tid);
                SocketManager.UDBClient.dbRecordDelete("tAuditServer", string.Format("where L_Section = {0} and C_Target = '{1}'",
                    (int)LOG.SECTION_TERMINAL, tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')));
                SocketManager.UDBClient.dbRecordDelete("tAuditServer", string.Format("where C_Remark = 'AC{0}'",
                    tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')));
                SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", "where L_TID = " + tid);
            }
            // The anti-passback rows the MCP console test writes for terminal 9951; that test also
            // clears them before it starts.
            SocketManager.UDBClient.dbRecordDelete("iPassback", "where L_TID = 9951");
        }

        /// <summary>
        /// A misspelled name makes GetField return null, so the test stops with a
        /// NullReferenceException instead of reading a default.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// The parameter types come from the arguments' runtime types, so no argument may be null.
        /// The default binder still matches a handler declared with (object, EventArgs) when it is
        /// given a form and EventArgs.Empty.
        /// </summary>
        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Private, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
        }

        /// <summary>
        /// Pumps the form's messages until the condition holds (the server's replies arrive on the
        /// socket's thread), for at most the given seconds.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int seconds = 5)
        {
            // The deadline is fixed once; a condition that never holds costs the full number of
            // seconds.
            DateTime end = DateTime.Now.AddSeconds(seconds);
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
            var messages = new List<string>();
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which a
            // message box's modal loop does, so boxes opened inside the action are answered.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // A snapshot is taken because closing a box changes OpenForms while it is
                    // being walked.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // Message boxes are recognised by type name only; their text is read from
                        // the private msgbox_text field before the box closes.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add((string)form.GetType().GetField("msgbox_text", Private).GetValue(form));
                            // Setting DialogResult on a modal form ends its modal loop, so the
                            // call that opened the box returns OK.
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (form.Modal && onDialog != null)
                        {
                            onDialog(form);
                        }
                    }
                };
                timer.Start();
                // The action runs synchronously. The timer is disposed when it returns, so a box
                // that opens afterwards goes unanswered.
                action();
            }
            return messages;
        }

        private static int Count(string table, string where)
        {
            // A nonzero return from the count call fails the test instead of returning 0.
            int count = 0;
            Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount(table, where, ref count));
            return count;
        }

        /// <summary>
        /// Registers a terminal through InfoTerminalFm_Basic as a user would: the form takes the ID
        /// the server offers, the reader names come back from SetReaderNameFm's OK.
        /// </summary>
        private int Register(string name, string place)
        {
            // On Show, a form in ADD mode asks the server for a free ID, which arrives later on
            // the socket's thread; hence the wait on txtID.
            InfoTerminalFm_Basic form = new InfoTerminalFm_Basic(JOB.ADD);
            form.Show();
            TextBox txtID = Field<TextBox>(form, "txtID");
            Assert.True(WaitFor(() => txtID.Text.Length > 0), "the server's blank ID");
            // The ID box holds the zero-padded form, for example "0012", which Convert.ToInt32
            // reads as 12.
            int tid = Convert.ToInt32(txtID.Text);
            registered.Add(tid);

            Field<TextBox>(form, "txtName").Text = name;
            Field<TextBox>(form, "txtLocation").Text = place;
            Field<CheckBoxEx>(form, "chkWork").Checked = true;
            // The reader dialog's onUpdate is routed into the form's private itf_onUpdate, so OK
            // hands the names to the form as the real flow would.
            SetReaderNameFm readers = new SetReaderNameFm();
            readers.onUpdate += (type, r, w) => Call(form, "itf_onUpdate", type, r, w);
            Field<TextBox>(readers, "txtReader0").Text = "Front door";
            // The fourth Wiegand box; it comes back as WiegandName[3], as the first test checks.
            Field<TextBox>(readers, "txtWiegand4").Text = "Garage";
            Call(readers, "btnOk_Click", readers, EventArgs.Empty);
            readers.Dispose();

            // Saving must produce exactly one message, REGIST_DONE; an extra error box would make
            // the array differ.
            List<string> messages = Answering(() => Call(form, "btnProcess_Click", form, EventArgs.Empty));
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.REGIST_DONE) }, messages);
            // The form stays open for the next terminal and asks for the next ID; its answer is
            // awaited so that it does not reach a closed form.
            Assert.True(WaitFor(() => txtID.Text != tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')), "the next blank ID");
            form.Close();
            return tid;
        }

        [Fact]
        public void ARegisteredTerminalIsSavedWithItsReaderNamesAndListed()
        {
            int tid = Register("Gate A", "Lobby");

            // Read back from the database, not from the form, so the stored row is what is
            // checked.
            Terminal t = new DBFunction().GetTerminal(tid);
            Assert.Equal("Gate A", t.Name);
            Assert.Equal("Lobby", t.Place);
            Assert.Equal(1, t.FnWork);
            Assert.Equal("****", t.Office);
            Assert.Equal((int)TerminalType.NORMAL, t.Type);
            Assert.Equal("Front door", t.ReaderName[0]);
            Assert.Equal("Garage", t.WiegandName[3]);
            // Only the first eight characters are compared: the day in yyyyMMdd form.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), t.RegDate.Substring(0, 8));
            // The cached list already holds the new name, so the save also updated
            // SystemConfig.TerminalInfo.
            Assert.Equal("Gate A", SystemConfig.TerminalInfo.GetTerminal(tid).Name);
        }

        [Fact]
        public void AnIdInUseIsRefusedWithOneMessageAndNoWrite()
        {
            int tid = Register("Gate G", "Lobby");

            // The form stops at EXISTING_TID: no write is tried, so no second (write error) box.
            InfoTerminalFm_Basic again = new InfoTerminalFm_Basic(JOB.ADD);
            again.Show();
            TextBox txtID = Field<TextBox>(again, "txtID");
            // Only waits for the offered ID so that it does not overwrite what is typed next; the
            // result is not asserted.
            WaitFor(() => txtID.Text.Length > 0);
            // The ID is typed unpadded, and the form still recognises it as taken.
            txtID.Text = tid.ToString();
            Field<TextBox>(again, "txtName").Text = "Gate B";
            List<string> messages = Answering(() => Call(again, "btnProcess_Click", again, EventArgs.Empty));
            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.EXISTING_TID) }, messages);
            // The first terminal's name is unchanged, which confirms no write happened.
            Assert.Equal("Gate G", new DBFunction().GetTerminal(tid).Name);
            again.Close();
        }

        [Fact]
        public void SendWithNoTerminalCheckedLeavesTheSendButtonUsable()
        {
            // As MainFm opens door open: no row checked, Send says 5915 and stays usable.
            SyncTerminalFm form = new SyncTerminalFm { m_SendType = SocketManager.CMD.SEND_OPENDOOR };
            form.Show();
            // Unchecks every row the form listed, so nothing is selected when Send is pressed.
            foreach (ListViewItem row in Field<ListView>(form, "lsvTerminal").Items)
                row.Checked = false;
            List<string> messages = Answering(() => Call(form, "btnProcess_Click", form, EventArgs.Empty));
            Assert.Equal(new[] { MultiLanguage.GetText((MultiLanUnique)5915) }, messages);
            // The Send button stays enabled after the refusal.
            Assert.True(Field<PictureBoxEx>(form, "btnProcess").Enabled);
            form.Close();
        }

        [Fact]
        public void AModifiedTerminalIsReadBackWithItsChanges()
        {
            int tid = Register("Gate C", "Hall");

            // TID is set before Show so the form loads that terminal's stored values into its
            // boxes.
            InfoTerminalFm_Basic form = new InfoTerminalFm_Basic(JOB.MODIFY) { TID = tid };
            int updated = 0;
            // onUpdate reports the job and the terminal ID; only the ID is kept.
            form.onUpdate += (job, id) => updated = id;
            form.Show();
            Assert.Equal("Gate C", Field<TextBox>(form, "txtName").Text);
            Field<TextBox>(form, "txtName").Text = "Gate C2";
            Field<TextBox>(form, "txtRemark").Text = "Side entrance";
            // Index 1 of the remote-control list is stored as RemoteCtrl 1.
            Field<ComboBoxEx>(form, "cbbRemoteCtrl").SelectedIndex = 1;
            List<string> messages = Answering(() => Call(form, "btnProcess_Click", form, EventArgs.Empty));

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MODIFY_DONE) }, messages);
            Assert.Equal(tid, updated);
            Terminal t = new DBFunction().GetTerminal(tid);
            Assert.Equal("Gate C2", t.Name);
            Assert.Equal("Side entrance", t.Remark);
            Assert.Equal(1, t.RemoteCtrl);
            // Fields left alone, the place and a reader name, must survive the modify.
            Assert.Equal("Hall", t.Place);
            Assert.Equal("Front door", t.ReaderName[0]);
        }

        [Fact]
        public void ADeletedTerminalLeavesNoRecordBehind()
        {
            int tid = Register("Gate D", "Yard");
            // Registering wrote one iACUInfo row for the terminal; the delete must remove it as
            // well as the tTerminal row.
            Assert.Equal(1, Count("iACUInfo", "where L_TID = " + tid));

            Assert.True(new DBFunction().DBDeleteTerminal(tid));

            Assert.Null(new DBFunction().GetTerminal(tid));
            Assert.Equal(0, Count("iACUInfo", "where L_TID = " + tid));
            Assert.Equal(0, Count("tTerminal", "where L_ID = " + tid));
        }

        [Fact]
        public void AnOptionReadAndAnApplyToOtherTerminalsShowTheServersAnswer()
        {
            int tid = Register("Gate E", "Dock");
            int other = Register("Gate F", "Dock");
            int replies = 0;
            // Counts every packet the shared client receives from now on, whatever its command or
            // terminal.
            client.onSocketReceive += (s, e) => replies++;
            // The form takes the selected terminal as the zero-padded ID string.
            SetTerminalOptionFm form = new SetTerminalOptionFm { m_selectTerminal = tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0') };
            form.Show();
            Label lblMsg = Field<Label>(form, "lblMsg");

            // Selecting the terminal reads its options; the server answers 1010, not connected,
            // well before the form's own 5-second timeout, which reports 1010 too.
            string answer = string.Format(MultiLanguage.GetText((MultiLanUnique)5415), "1010");
            // The 3-second limit is shorter than the form's own 5-second timeout, so the text must
            // come from the server's reply.
            Assert.True(WaitFor(() => lblMsg.Text == answer, 3), lblMsg.Text);

            // The meal tab reads its times too. With the three reads answered, the meal times are
            // applied to two other terminals: each is sent, and each row shows the server's answer.
            Field<CustomTabControl>(form, "customTabControl1").SelectedIndex = 5;
            Assert.True(WaitFor(() => replies >= 3), "the reads' answers");
            // Rows in the other-terminals dialog show the padded ID in column 1, so the IDs are
            // padded the same way.
            string[] ids = { tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), other.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0') };
            // The text a row shows when the server answers 1010: the LAN_989 text followed by
            // "(Error:1010)".
            string failed = string.Format("{0}(Error:1010)", MultiLanguage.GetText(MultiLanUnique.LAN_989));
            string[] results = null;
            // At most about four seconds for both rows to show the server's answer before the
            // dialog is closed regardless.
            DateTime end = DateTime.Now.AddSeconds(4);
            // The other-terminals dialog is modal, so it is handled from the timer. On the first
            // tick it checks the two rows and presses process; each later tick reads column 3;
            // closing it ends the modal call.
            Answering(() => Call(form, "btnOtherSet_Click", form, EventArgs.Empty), dialog =>
            {
                ListViewItem[] rows = Field<ListView>(dialog, "lsvTerminal").Items.Cast<ListViewItem>().Where(row => ids.Contains(row.SubItems[1].Text)).ToArray();
                // A null results marks the first visit, so the rows are checked and sent only
                // once.
                if (results == null)
                {
                    Array.ForEach(rows, row => row.Checked = true);
                    Call(dialog, "btnProcess_Click", dialog, EventArgs.Empty);
                }
                results = rows.Select(row => row.SubItems[3].Text).ToArray();
                // Closing on the deadline keeps the test from hanging; the assertion below then
                // reports the rows' actual text.
                if (results.All(r => r == failed) || DateTime.Now > end)
                    dialog.Close();
            });
            Assert.Equal(new[] { failed, failed }, results);
            form.Close();
        }

        [Fact]
        public void AConfigReplyFillsTheOptionTabsWithWhatAWriteCarries()
        {
            // The form is never shown; InitData alone builds the tabs, which are reached through
            // the form's private fields.
            SetTerminalOptionFm writer = new SetTerminalOptionFm();
            writer.InitData();
            var network = Field<ucTerminalOption_Network>(writer, "m_network");
            var general = Field<ucTerminalOption_General>(writer, "m_general");
            var lockTab = Field<ucTerminalOption_Lock>(writer, "m_lock");
            var holiday = Field<ucTerminalOption_Holiday>(writer, "m_holiday");
            network.rdbNetMode2.Checked = true;
            network.txtTerminalIp.Text = "192.168.10.21";
            network.txtSubnetMask.Text = "255.255.255.0";
            network.txtGateway.Text = "192.168.10.1";
            network.txtServerIp.Text = "10.0.0.7";
            network.txtServerPort.Text = "9871";
            network.cbbAuthMode.SelectedIndex = 1;
            network.cbbOperationMode.SelectedIndex = 1;
            network.txtMealText.Text = "Lunch";
            general.cbbIdentifyLevel.SelectedIndex = 2;
            general.cbbVerifyLevel.SelectedIndex = 4;
            general.cbbSoundVolume.SelectedIndex = 3;
            general.txtIdLength.Text = "6";
            general.cbbAntipassbackLevel.SelectedIndex = 2;
            general.cbbUserKey.SelectedIndex = 1;
            general.cbbLimitedLevel.SelectedIndex = 1;
            lockTab.txtDoorSec.Text = "7";
            // One schedule byte and three holiday bytes are set directly in the tabs' arrays, so
            // the round trip covers them too.
            lockTab.m_scheduletmp[31] = 8;
            holiday.m_holidaytmp[3] = 12;
            holiday.m_holidaytmp[4] = 25;
            holiday.m_holidaytmp[5] = 2;

            var tc = new Terminal_Config();
            var tx = new Terminal_Config_Ex1();
            var tx2 = new Terminal_Config_Ex2();
            var sx = new Schedule_Config_Ex();
            // These fill the config objects from the tab controls, the way a write builds its
            // packet.
            Call(writer, "SetBasicOption", tc);
            Call(writer, "SetExpandOption", tx, tx2, sx);
            // The write's extra data: Ex1, Ex2, Terminal_Config, Schedule_Config_Ex back to back.
            byte[] extra = new[] { tx, tx2, tc, (object)sx }.SelectMany(o => DataManager.StructToByte(o)).ToArray();

            SetTerminalOptionFm reader = new SetTerminalOptionFm();
            reader.InitData();
            // Error code "0000" marks a successful reply, so the form applies the extra data to
            // its tabs.
            PACKET_HEADER ph = new PACKET_HEADER { Start = 0x21, Command = (byte)SocketManager.CMD.SEND_CONFIG_EX, ErrorCode = Encoding.ASCII.GetBytes("0000"), ExtraDataLen = (ushort)extra.Length };
            // The private receive handler is called directly with a built packet, as the socket
            // thread would call it.
            Call(reader, "Client_onSocketReceive", reader, new SocketReceivedInfoEvent { PacketHeader = ph, ExtraData = extra });

            // Read again from the reader form, so the assertions look at its own tabs.
            network = Field<ucTerminalOption_Network>(reader, "m_network");
            general = Field<ucTerminalOption_General>(reader, "m_general");
            Assert.True(network.rdbNetMode2.Checked);
            Assert.Equal("192.168.10.21", network.txtTerminalIp.Text);
            Assert.Equal("255.255.255.0", network.txtSubnetMask.Text);
            Assert.Equal("192.168.10.1", network.txtGateway.Text);
            Assert.Equal("10.0.0.7", network.txtServerIp.Text);
            Assert.Equal("9871", network.txtServerPort.Text);
            Assert.Equal(1, network.cbbOperationMode.SelectedIndex);
            Assert.Equal("Lunch", network.txtMealText.Text);
            Assert.Equal(2, general.cbbIdentifyLevel.SelectedIndex);
            Assert.Equal(4, general.cbbVerifyLevel.SelectedIndex);
            Assert.Equal("6", general.txtIdLength.Text);
            Assert.Equal(2, general.cbbAntipassbackLevel.SelectedIndex);
            Assert.Equal(1, general.cbbLimitedLevel.SelectedIndex);
            Assert.Equal("7", Field<ucTerminalOption_Lock>(reader, "m_lock").txtDoorSec.Text);
            Assert.Equal(8, Field<ucTerminalOption_Lock>(reader, "m_lock").m_scheduletmp[31]);
            byte[] holidays = Field<ucTerminalOption_Holiday>(reader, "m_holiday").m_holidaytmp;
            // Holiday bytes 3 to 5 come back as 12, 25 and 2, as written.
            Assert.Equal(new byte[] { 12, 25, 2 }, holidays.Skip(3).Take(3).ToArray());
            writer.Dispose();
            reader.Dispose();
        }

        [Fact]
        public void AnMcpOptionReadFillsTheTabsAndAConsoleWriteSavesTheAntiPassback()
        {
            // 9951 is also the ID Dispose clears from iPassback; the delete here removes rows left
            // by an earlier run.
            int tid = 9951;
            SocketManager.UDBClient.dbRecordDelete("iPassback", "where L_TID = " + tid);
            MCP040_Appconfig config = new MCP040_Appconfig();
            config.netSettings = new MCP_NetInfo { nettype = 0, sport = 9871 };
            config.netSettings.addr_cip.uc = new byte[] { 10, 1, 2, 3 };
            config.reader = new ReaderOptions[12];
            // Each of the 12 readers gets a one-byte partlock and four-byte entry and exit codes.
            for (int i = 0; i < 12; i++)
            {
                config.reader[i].partlock = new byte[1];
                config.reader[i].pb.entry = Encoding.ASCII.GetBytes("****");
                config.reader[i].pb.exit = Encoding.ASCII.GetBytes("****");
            }
            config.reader[0].openTime = 5;
            // Per the assertions below, 0x21 reads back as chkLock1 and chkPartition2 checked and
            // chkLock2 unchecked.
            config.reader[0].partlock[0] = 0x21;
            config.reader[0].pb.type = 1;
            config.reader[0].pb.time_hour = 1;
            // One hour and five minutes, stored below as C_LockoutTime "010500".
            config.reader[0].pb.time_min = 5;

            SetTerminalMCPOptionFm form = new SetTerminalMCPOptionFm();
            PACKET_HEADER ph = new PACKET_HEADER { Start = 0x21, Command = (byte)SocketManager.CMD.SET_MCP040, TerminalID = tid, ErrorCode = Encoding.ASCII.GetBytes("0000") };
            // config.Get() serializes the whole block as the reply's extra data under SET_MCP040.
            Call(form, "Client_onSocketReceive", form, new SocketReceivedInfoEvent { PacketHeader = ph, ExtraData = config.Get() });

            var readerTab = Field<ucTerminalMCPOption_Reader>(form, "m_reader");
            Assert.Equal("5", Field<TextBoxEx>(readerTab, "txtOpenTime").Text);
            Assert.True(Field<CheckBoxEx>(readerTab, "chkLock1").Checked);
            Assert.False(Field<CheckBoxEx>(readerTab, "chkLock2").Checked);
            Assert.True(Field<CheckBoxEx>(readerTab, "chkPartition2").Checked);
            Assert.Equal("10.1.2.3", Field<ucTerminalMCPOption_Network>(form, "m_network").txtTerminalIP.Text);

            // Applying the console tab rewrites the terminal's anti-passback rows, one a reader,
            // and sends the block to the terminal, which the server reports as not connected.
            form.GetType().GetField("m_TerminalID", Private).SetValue(form, tid);
            Call(form, "SetTerminalOption");
            // One row per reader: 12 rows for the 12 readers in the block.
            Assert.Equal(12, Count("iPassback", "where L_TID = " + tid));
            byte[] lockout = new byte[256], length = new byte[4], type = new byte[4];
            // Two columns are read for reader 0: the lockout time as text into a 256-byte buffer
            // with its length, and the type as a 4-byte integer.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("iPassback", 2, "where L_TID = " + tid + " and L_RID = 0",
                "C_LockoutTime", UDBClient.DefColType.COL_VCHAR, lockout, lockout.Length, length,
                "L_Type", UDBClient.DefColType.COL_LONG, type, 4, new byte[4]));
            // The text length is taken from the length buffer, so only the written characters are
            // compared.
            Assert.Equal("010500", Common.GetString(lockout, 0, BitConverter.ToInt32(length, 0)));
            Assert.Equal(1, BitConverter.ToInt32(type, 0));
            Label lblMsg = Field<Label>(form, "lblMsg");
            string answer = string.Format(MultiLanguage.GetText((MultiLanUnique)5415), "1010");
            Assert.True(WaitFor(() => lblMsg.Text == answer, 3), lblMsg.Text);
            form.Dispose();
        }

        [Fact]
        public void AnMcpSystemWriteWithTheTerminalIdClearedKeepsTheIdRead()
        {
            MCP040_Appconfig config = new MCP040_Appconfig();
            config.reader = new ReaderOptions[12];
            // Every reader gets its one-byte partlock array.
            for (int i = 0; i < 12; i++)
                config.reader[i].partlock = new byte[1];
            // The terminal ID 42 read here is what the write must keep.
            config.sysOpt = new MCP_SystemOptions { term_id = 42, LineTestTime = 30 };
            SetTerminalMCPOptionFm form = new SetTerminalMCPOptionFm();
            PACKET_HEADER ph = new PACKET_HEADER { Start = 0x21, Command = (byte)SocketManager.CMD.SET_MCP040, TerminalID = 9953, ErrorCode = Encoding.ASCII.GetBytes("0000") };
            Call(form, "Client_onSocketReceive", form, new SocketReceivedInfoEvent { PacketHeader = ph, ExtraData = config.Get() });
            // The system tab is selected, as a user would select it before pressing Set.
            Field<CustomTabControl>(form, "customTabControl1").SelectedIndex = 6;
            form.GetType().GetField("m_TerminalID", Private).SetValue(form, 9953);

            // The system tab's ID box emptied, other fields changed, and Set pressed.
            var system = Field<ucTerminalMCPOption_System>(form, "m_system");
            // The emptied ID box must not replace the 42 that was read.
            Field<TextBoxEx>(system, "txtTerminalID").Text = "";
            Field<TextBoxEx>(system, "txtLineTestTime").Text = "7";
            Field<CheckBoxEx>(system, "chkForceArm").Checked = true;
            List<string> messages = Answering(() => Call(form, "btnSet_Click", form, EventArgs.Empty));

            // No message box: the empty ID is not refused.
            Assert.Empty(messages);
            // m_appConfig holds the block as sent, so its system options show what went out.
            MCP_SystemOptions sent = Field<MCP040_Appconfig>(form, "m_appConfig").sysOpt;
            Assert.Equal(42, sent.term_id);
            Assert.Equal(7, sent.LineTestTime);
            // The checked force-arm box is sent as 1.
            Assert.Equal(1, sent.ForceArm);
            Label lblMsg = Field<Label>(form, "lblMsg");
            string answer = string.Format(MultiLanguage.GetText((MultiLanUnique)5415), "1010");
            Assert.True(WaitFor(() => lblMsg.Text == answer, 3), lblMsg.Text);
            form.Dispose();
        }

        [Fact]
        public void ATimedOutMcpOptionReadLeavesSetOffAndTheTerminalChoiceOpen()
        {
            SetTerminalMCPOptionFm form = new SetTerminalMCPOptionFm();
            form.Show();
            // A read goes out and no answer comes within the form's 5 seconds: the timer's tick
            // reports the failure before the server's answer is handed to the form.
            form.GetType().GetField("m_TerminalID", Private).SetValue(form, 9952);
            // A real read is sent over the connected client, so the server's 1010 answer does
            // arrive later.
            Call(form, "GetTerminalOption");
            // The tick is called directly instead of waiting out the form's timeout.
            Call(form, "timer_event_Tick", form, EventArgs.Empty);

            // Nothing was read, so Set stays off; another terminal can be chosen, or Get tried again.
            Assert.False(Field<Control>(form, "btnSet").Enabled);
            Assert.True(Field<Control>(form, "cbbTerminal").Enabled);
            Assert.True(Field<Control>(form, "btnGet").Enabled);
            Assert.True(Field<Control>(form, "btnClose").Enabled);
            Label lblMsg = Field<Label>(form, "lblMsg");
            string answer = string.Format(MultiLanguage.GetText((MultiLanUnique)5415), "1010");
            // Waits up to 3 s for the late answer so it is handled before the form closes; its
            // result is not asserted.
            WaitFor(() => lblMsg.Text == answer, 3);
            form.Close();
        }

        [Fact]
        public void AnEmptyLogBatchWhileRecordsRemainStopsWithARetry()
        {
            int tid = Register("Gate H", "Gatehouse");
            SyncTerminalFm form = new SyncTerminalFm { m_SendType = SocketManager.CMD.SEND_ACCESSLOG };
            form.Show();
            // The row for the new terminal is found by its padded ID in column 1.
            ListViewItem row = Field<ListView>(form, "lsvTerminal").Items.Cast<ListViewItem>()
                .First(r => r.SubItems[1].Text == tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
            // The terminal reported 10 records and none is read yet; its first batch comes back empty.
            form.GetType().GetField("m_TerminalCheckedIndex", Private).SetValue(form, row.Index);
            form.GetType().GetField("m_TerminalID", Private).SetValue(form, tid);
            form.GetType().GetField("m_LogCount", Private).SetValue(form, 10);
            form.GetType().GetField("m_LogBase", Private).SetValue(form, 0);
            // Params 1 and 2 are zero, so the batch carries no records.
            PACKET_HEADER ph = new PACKET_HEADER { Start = 0x21, Command = (byte)SocketManager.CMD.SEND_ACCESSLOG, TerminalID = tid, ErrorCode = Encoding.ASCII.GetBytes("0000"), Param1 = 0, Param2 = 0 };
            ph.Param3[0] = 2;
            Call(form, "Client_onSocketReceive", form, new SocketReceivedInfoEvent { PacketHeader = ph });

            // Zero records read out of 10, followed by the error text.
            Assert.Equal("0/10(Error:EmptyRecord)", row.SubItems[3].Text);
            // The retry button is shown after the stop.
            Assert.True(Field<Control>(form, "btnReTry").Visible);
            form.Close();
        }

        [Fact]
        public void AFailedUserIsResentAfterTheUserBeforeItUsedUpItsRetries()
        {
            int tid = Register("Gate I", "Annex");
            // Two selected users, both "1", so the counter runs to 2/2.
            SyncTerminalFm form = new SyncTerminalFm { m_SendType = SocketManager.CMD.SEND_USER3, m_SelectList = new List<string> { "1", "1" } };
            form.Show();
            // The form's sends go over a link that is not connected; the terminal's replies are given here.
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            ListViewItem row = Field<ListView>(form, "lsvTerminal").Items.Cast<ListViewItem>()
                .First(r => r.SubItems[1].Text == tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'));
            // The selected terminals, mapping each ID to its row index; here only the new
            // terminal.
            form.GetType().GetField("m_SelectTerminalList", Private).SetValue(form, new Dictionary<int, int> { { tid, row.Index } });
            Action<string, byte> reply = (error, result) =>
            {
                // Param1 1 is the user the reply is for; the error code and the result byte vary
                // per call.
                PACKET_HEADER ph = new PACKET_HEADER { Start = 0x21, Command = (byte)SocketManager.CMD.SEND_USER3, TerminalID = tid, ErrorCode = Encoding.ASCII.GetBytes(error), Param1 = 1 };
                ph.Param3[0] = result;
                Call(form, "Client_onSocketReceive", form, new SocketReceivedInfoEvent { PacketHeader = ph });
            };

            // The first user fails three times, is resent each time, and is then taken.
            for (int i = 0; i < 3; i++)
                reply("5001", 0);
            reply("0000", 1);
            // The row's text after the first user, kept to show the second user's failure does not
            // change it.
            string taken = row.SubItems[3].Text;
            // The second user's first failure is resent too, not given up; its resend is taken.
            reply("5001", 0);
            Assert.Equal(taken, row.SubItems[3].Text);
            reply("0000", 1);
            // After the second user is taken, the row starts with "2/2 ".
            Assert.StartsWith("2/2 ", row.SubItems[3].Text);
            // The connected client goes back before the form closes, so later tests and Dispose
            // use it.
            SocketManager.Client = client;
            form.Close();
        }

        [Fact]
        public void AUsersFaceIsPackedWithItsTwoByteLength()
        {
            int uid = 99952;
            // Clears a face row left by an earlier run.
            SocketManager.UDBClient.dbRecordDelete("iUserFace", "where L_UID = " + uid);
            // The stored blob: size, dsize, count, then each face as length, 4 bytes, data.
            byte[] face = new byte[] { 7, 8, 9 };
            // Each of the five integers becomes four bytes through BitConverter.GetBytes, and the
            // three face bytes follow.
            byte[] blob = new[] { 27, 15, 1, face.Length, 0 }.SelectMany(BitConverter.GetBytes).Concat(face).ToArray();
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("iUserFace", 2,
                "L_UID", UDBClient.DefColType.COL_LONG, uid, 4,
                "B_Face", UDBClient.DefColType.COL_LVBINARY, blob, blob.Length));
            try
            {
                SyncTerminalFm form = new SyncTerminalFm();
                byte[] packed = new byte[100];
                // MakeFaceData writes into the buffer and returns how many bytes it used.
                int length = (int)Call(form, "MakeFaceData", uid, packed);
                // Six bytes: the face type byte, the length 3 as two bytes with the low byte
                // first, then the face bytes 7, 8 and 9.
                Assert.Equal(new byte[] { (byte)GetUserDataType.Face, 3, 0, 7, 8, 9 }, packed.Take(length).ToArray());
                form.Dispose();
            }
            finally
            {
                // Runs even when an assertion fails, so the face row never outlives the test.
                SocketManager.UDBClient.dbRecordDelete("iUserFace", "where L_UID = " + uid);
            }
        }

        [Fact]
        public void ATerminalWithAnUnknownTimeZoneOpensFilledAndKeepsItsReadersAndAdminOnSave()
        {
            int tid = Register("Gate J", "Wing");
            // The stored zone is not one this machine knows; user 1 administers the terminal.
            string zone = "Atlantis Standard Time";
            // The zone is written straight to tTerminal, bypassing the form.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordUpdate("tTerminal", 1, "where L_ID = " + tid,
                new object[] { "C_tzKeyName", UDBClient.DefColType.COL_VCHAR, zone, zone.Length }));
            // Makes user 1 an administrator of the terminal.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("iTerminalAdmin", 2,
                "L_TID", UDBClient.DefColType.COL_LONG, tid, 4,
                "L_UID", UDBClient.DefColType.COL_LONG, 1, 4));
            // Reloaded because both writes went around the form and the cache would not reflect
            // them.
            SystemConfig.TerminalInfo = new DBFunction().GetTerminals();

            InfoTerminalFm_Basic form = new InfoTerminalFm_Basic(JOB.MODIFY) { TID = tid };
            form.Show();
            // The admin list shows user 1 padded to uidCipher digits.
            Assert.Equal(new[] { "1".PadLeft(SystemConfig.ServerConfig.uidCipher, '0') },
                Field<ListView>(form, "lsvSelect").Items.Cast<ListViewItem>().Select(row => row.Text));
            Field<TextBox>(form, "txtRemark").Text = "Far gate";
            List<string> messages = Answering(() => Call(form, "btnProcess_Click", form, EventArgs.Empty));

            Assert.Equal(new[] { MultiLanguage.GetText(MultiLanUnique.MODIFY_DONE) }, messages);
            Terminal t = new DBFunction().GetTerminal(tid);
            Assert.Equal("Far gate", t.Remark);
            // The reader names and the admin row must survive the save even though the zone could
            // not be resolved.
            Assert.Equal("Front door", t.ReaderName[0]);
            Assert.Equal("Garage", t.WiegandName[3]);
            Assert.Equal(1, Count("iTerminalAdmin", "where L_TID = " + tid));
        }

        [Fact]
        public void AFaceOnlyUserIsSkippedByATerminalWithoutFace()
        {
            // The terminal's auth type has no face (L_AuthType 0); face is the user's only method.
            int tid = Register("Gate M", "Lab");
            int uid = 99953;
            // Clears a user row left by an earlier run.
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + uid);
            // Four columns are written: ID, name, access group and auth value.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tUser", 4,
                "L_ID", UDBClient.DefColType.COL_LONG, uid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Face only", 9,
                "C_AccessGroup", UDBClient.DefColType.COL_CHAR, "****", 4,
                "L_AuthValue", UDBClient.DefColType.COL_LONG, 0x100, 4));
            try
            {
                // The server stand-in sends each request's header back, so it shows what was sent.
                PACKET_HEADER sent = null;
                client.onSocketReceive += (s, e) =>
                {
                    // Only this terminal's user requests are kept; the handler stays attached to
                    // the shared client.
                    if (e.PacketHeader.Command == (byte)SocketManager.CMD.SEND_USER3 && e.PacketHeader.TerminalID == tid)
                        sent = e.PacketHeader;
                };
                SyncTerminalFm form = new SyncTerminalFm { m_SendType = SocketManager.CMD.SEND_USER3, m_SelectList = new List<string> { uid.ToString() } };
                form.Show();
                foreach (ListViewItem row in Field<ListView>(form, "lsvTerminal").Items)
                    row.Checked = row.SubItems[1].Text == tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                Call(form, "btnProcess_Click", form, EventArgs.Empty);

                Assert.True(WaitFor(() => sent != null), "the user's request");
                // The header for this terminal carries the user's ID and result byte 2.
                Assert.Equal(uid, sent.Param1);
                Assert.Equal(2, sent.Param3[0]);
                form.Close();
            }
            finally
            {
                // Runs even when an assertion fails, so the user row never outlives the test.
                SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + uid);
            }
        }

        [Fact]
        public void AFileSendGivesTheNextTerminalAReadyRequestWhenOneDoesNotAnswer()
        {
            int first = Register("Gate K", "Store");
            int second = Register("Gate L", "Store");
            // The file sits in the startup temp folder, which the constructor has already created.
            string file = Path.Combine(Path.GetTempPath(), "dravalix-terminal-tests", "notice.csv");
            // One hundred zero bytes; the same 100 is expected as Param2 of the request.
            File.WriteAllBytes(file, new byte[100]);
            PACKET_HEADER sent = null;
            client.onSocketReceive += (s, e) =>
            {
                // Keeps the last file-ready request header, whichever terminal it is for.
                if (e.PacketHeader.Command == Constant.REQ_SET_USER_FILE)
                    sent = e.PacketHeader;
            };
            // As the terminal view opens it: a file applied, then the two terminals checked.
            SendUserFileToTerminalFm form = new SendUserFileToTerminalFm();
            form.Show();
            Field<TextBoxEx>(form, "txtFile").Text = file;
            // OK applies the chosen file before any terminals are checked.
            Call(form, "btnOk_Click", form, EventArgs.Empty);
            string[] ids = new[] { first, second }.Select(id => id.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0')).ToArray();
            ListViewItem[] rows = Field<ListView>(form, "lsvTerminal").Items.Cast<ListViewItem>().ToArray();
            foreach (ListViewItem row in rows)
                row.Checked = ids.Contains(row.SubItems[1].Text);
            // Only the checked rows are kept, in list order, so rows[0] is the first terminal
            // asked.
            rows = rows.Where(row => row.Checked).ToArray();

            // The first terminal's request is lost on a link that is down, so it never answers;
            // when the wait runs out, the next terminal is asked to get ready for the file.
            SocketManager.Client = new ClientManager(SocketType.SyncSocket);
            Call(form, "btnSend_Click", form, EventArgs.Empty);
            // Restored before the tick, so the request to the next terminal reaches the server.
            SocketManager.Client = client;
            // The tick is called directly, standing for the wait running out.
            Call(form, "timer1_Tick", form, EventArgs.Empty);

            // The server answers it as not connected.
            Assert.True(WaitFor(() => rows[1].SubItems[3].Text == "Failed(Error:1010)"), rows[1].SubItems[3].Text);
            // The terminal that never answered shows FileNotRead.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.FileNotRead), rows[0].SubItems[3].Text);
            // The request went to the second terminal, with Param3[0] 1 and Param2 equal to the
            // file's 100-byte length.
            Assert.Equal(Convert.ToInt32(rows[1].SubItems[1].Text), sent.TerminalID);
            Assert.Equal(1, sent.Param3[0]);
            Assert.Equal(100, sent.Param2);
            form.Close();
        }
    }
}
