/*
 * Prepares one shared setup for every test and then drives the monitor's controls and forms,
 * reading their private list views and labels through reflection. The setup makes a temporary
 * startup folder and a remote config, connects to the UDB server and to the main server, writes
 * one terminal row and its ACU row, and then fills the SystemConfig caches from the database. The
 * constructor's order matters: the rows are written before GetTerminals runs, so the cached
 * terminal list contains Tid. Dispose processes pending window messages, closes the socket and
 * deletes both rows again.
 */
using System;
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
using dravalix.presentation.view.monitor;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The monitor against the stand-ins that scripts/test.sh starts (UDB server with MariaDB, main
    /// server with no terminal connected): the terminal and client lists the server reports, how a
    /// log becomes a line of the authentication list, the event list, and the detail forms.
    /// </summary>
    public class MonitorTests : IDisposable
    {
        /// <summary>
        /// Private instance members reached through reflection: the control fields read by Field,
        /// and the Client_onClientInfo handler.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Terminal ID that the rows are written and deleted under and that the lists are checked
        /// against; Tid + 1 serves as an ID with no registered terminal.
        /// </summary>
        private const int Tid = 7301;
        /// <summary>
        /// Kept so Dispose can close it and so it can be passed as the sender when the packet
        /// handler is invoked directly.
        /// </summary>
        private readonly ClientManager client;

        public MonitorTests()
        {
            // CreateDirectory does nothing for a folder that already exists, so repeated runs
            // reuse the same temporary tree.
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-monitor-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Directory.CreateDirectory(Path.Combine(startup, "config"));
            Global.StartupPath = startup;
            // AuthFailListColor "Orange" is the colour that EachResultCodeHasItsTextAndColour
            // compares against with Color.FromName("Orange").
            SystemConfig.RemoteConfig = new RManager
            {
                General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName, AuthFailListColor = "Orange", ClientMonitor = true, TerminalMonitor = true },
                Connection = new ConnectionConfig(),
                PicturePopup = new PicturePopupConfig(),
                AlarmPopup = new AlarmPopupConfig(),
            };

            SocketManager.UDBClient = new UDBClient("MonitorTests");
            string version = "", source = "";
            // Each UDB call returns 0 on success; the assertions stop the test in its constructor
            // if the server is unreachable. Without UDB_PORT the port is 9872. The version and
            // source strings are filled in but never checked.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            client = new ClientManager(SocketType.SyncSocket);
            // Without SVR_PORT the port is 9871; SocketManager.Client is set only after the
            // connection succeeds.
            Assert.True(client.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            SocketManager.Client = client;

            // One registered terminal, with its ACU status row.
            SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + Tid);
            // Both deletes run before the writes, so the writes start with no row for this ID even
            // if an earlier run left one behind.
            SocketManager.UDBClient.dbRecordDelete("iACUInfo", "where L_TID = " + Tid);
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tTerminal", 5,
                "L_ID", UDBClient.DefColType.COL_LONG, Tid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Gate M", 6,
                "C_IPAddr", UDBClient.DefColType.COL_VCHAR, "10.0.0.31", 9,
                "C_Office", UDBClient.DefColType.COL_VCHAR, "****", 4,
                "C_tzKeyName", UDBClient.DefColType.COL_VCHAR, "UTC", 3));
            // ACUDetailStatusFm reads these strings in the last test. The partition string has
            // three characters, and a fourth partition shows as unknown there.
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("iACUInfo", 4,
                "L_TID", UDBClient.DefColType.COL_LONG, Tid, 4,
                "C_PartitionStatus", UDBClient.DefColType.COL_VCHAR, "012", 3,
                "C_LockStatus", UDBClient.DefColType.COL_VCHAR, "01", 2,
                "C_ReaderVer1", UDBClient.DefColType.COL_VCHAR, "R1.2", 4));

            DBFunction db = new DBFunction();
            // ServerConfig supplies tidCipher and uidCipher, the pad widths that the assertions
            // apply to terminal and user IDs.
            SystemConfig.ServerConfig = db.GetServerConfig();
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", auth = new AuthorityItem { mgrScope = 2, Monitor_authLog = true, Monitor_event = true, Monitor_terminal = true, Monitor_client = true } };
            SystemConfig.BranchInfo = db.GetCodeNameList(DBTable.cOffice, "");
            SystemConfig.AntiPassbackInfo = db.GetAntiPassbackList();
            // User 1 is "Admin" with unique number "A-1"; the authentication list shows these two
            // values for user ID 1.
            SystemConfig.UserInfo = new Users(1);
            SystemConfig.UserInfo.Add(1, "Admin", "A-1");
            SystemConfig.EmployeeInfo = new Employees(1);
            SystemConfig.TerminalInfo = db.GetTerminals();
            Global.LocalIpAddress = "127.0.0.1";
            Global.Version = "1.0";
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this teardown and the constructor run
        /// around every single test.
        /// </summary>
        public void Dispose()
        {
            // Replies still on their way are handed over before the link (and its thread) ends.
            for (int i = 0; i < 15; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The socket is closed first and the rows are deleted afterwards, so the next test's
            // constructor writes them fresh.
            client.Close();
            SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + Tid);
            SocketManager.UDBClient.dbRecordDelete("iACUInfo", "where L_TID = " + Tid);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed field makes the call fail with
        /// NullReferenceException; a wrong T fails the cast instead.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Polls for up to 5 seconds and processes window messages every 20 ms, so events raised by
        /// socket replies reach the controls while it waits.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more after the loop, so one that becomes true right at
            // the deadline still counts.
            return condition();
        }

        /// <summary>
        /// Every log gets the same fixed time, which the list shows as "2024-03-07 09:05:02"; the
        /// enum values are cast to byte to fit the packet fields.
        /// </summary>
        private static Pk_log_data_30 Log(int uid, OffMode mode, MatchingType type, CertifyReturnCode result)
        {
            Pk_log_data_30 log = new Pk_log_data_30 { UserID = uid, Mode = (byte)mode, MatchingType = (byte)type, Result = (byte)result };
            log.TimeInfo = new Time_info { year = 2024, mon = 3, day = 7, hour = 9, min = 5, sec = 2 };
            return log;
        }

        /// <summary>
        /// The newest line of the authentication list, cell by column key.
        /// </summary>
        private static Func<string, string> Line(ucAuthentiLogList list)
        {
            // The cells are addressed by ColumnText, so the tests do not depend on the order of
            // the columns.
            ListViewCustomEx lsv = Field<ListViewCustomEx>(list, "lsvEvent");
            string[] keys = lsv.Columns.Select(c => c.ColumnText).ToArray();
            ListViewItem row = lsv.Items[0];
            // The closure holds this one row, so Line must be called again after each new entry;
            // an unknown key gives index -1, and SubItems then throws.
            return key => row.SubItems[Array.IndexOf(keys, key)].Text;
        }

        private static ucAuthentiLogList AuthList()
        {
            ucAuthentiLogList list = new ucAuthentiLogList();
            list.InitControlText();
            return list;
        }

        [Fact]
        public void TheMonitorListsTheTerminalsAndClientsTheServerReports()
        {
            // The logon is sent before the view exists, so the client list the server reports
            // includes this program's own session.
            new SocketFunction().SendClientLogon();
            ucMonitorView view = new ucMonitorView();
            view.InitControlText();
            view.InitData();

            ucTerminalStatus terminals = Field<ucTerminalStatus>(view, "m_terminal");
            ListView lsvTerminal = Field<ListView>(terminals, "lsvTerminal");
            ListViewItem row = null;
            // The server's terminal list marks the terminal offline with its address and versions;
            // its answer then asks for the clients, which list this program's own logon as Admin.
            Assert.True(WaitFor(() => (row = lsvTerminal.Items[Tid.ToString()]) != null && row.SubItems[3].Text == "(F)0.0(P)0.0(C)0.0"));
            Assert.Equal("10.0.0.31", row.SubItems[2].Text);
            // The ID is zero-padded to tidCipher digits; with tidCipher 6 this would read "007301
            // : Gate M".
            Assert.Equal(Tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0') + " : Gate M", row.Text);
            Assert.Equal(TerminalStatusIcon.Disconnect.ToString(), row.SubItems[1].Text);
            ListViewCustomEx lsvClient = Field<ucClientList>(view, "m_client").lsvClient;
            Assert.True(WaitFor(() => lsvClient.Items.Cast<ListViewItem>().Any(i => i.SubItems[2].Text == "Admin")));

            // A state the server pushes: connected, door closed.
            terminals.UpdateTerminalStatus(Tid, 0x21, "", "", "");
            // The same ListViewItem is updated in place, so the row captured earlier reflects the
            // pushed state.
            Assert.Equal(TerminalStatusIcon.Connect.ToString(), row.SubItems[1].Text);
            // Once the server is reported down, every terminal shows disconnected and the client
            // list is emptied, as the next two assertions check.
            view.UpdateServerStatus(1, false);
            Assert.Equal(TerminalStatusIcon.Disconnect.ToString(), row.SubItems[1].Text);
            Assert.Equal(0, lsvClient.Items.Count);
            view.Destroy();
        }

        [Fact]
        public void AnAccessLogFromTheServerBecomesALineOfTheAuthenticationList()
        {
            ucMonitorView view = new ucMonitorView();
            view.InitControlText();
            // A NOTIFY_ACCESSLOG1 packet is built the way it arrives from the server. The private
            // handler is then invoked directly, so no socket traffic is involved.
            Pk_log_data_30 log = Log(1, OffMode.MMP_AU_RF_IN, MatchingType.CARD, CertifyReturnCode.CR_SUCCESS);
            log.Device = (byte)MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_1;
            // The ASCII bytes fill the start of the log's RFID array and come back as the card
            // serial cell.
            Encoding.ASCII.GetBytes("00A1B2").CopyTo(log.RFID, 0);
            byte[] extra = DataManager.StructToByte(log);
            // ExtraDataLen is taken from the serialized struct, so the header and the payload
            // agree in length.
            PACKET_HEADER ph = new PACKET_HEADER { Start = 0x21, Command = (byte)SocketManager.CMD.NOTIFY_ACCESSLOG1, TerminalID = Tid, ExtraDataLen = (ushort)extra.Length };
            view.GetType().GetMethod("Client_onClientInfo", Private).Invoke(view, new object[] { client, new SocketReceivedInfoEvent { PacketHeader = ph, ExtraData = extra } });

            Func<string, string> cell = Line(Field<ucAuthentiLogList>(view, "m_athenLog"));
            Assert.Equal("2024-03-07 09:05:02", cell("TDS_TIME"));
            Assert.Equal(Tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0') + " : Gate M", cell("TDS_TERMINAL"));
            Assert.Equal("1".PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), cell("TDS_USERID"));
            Assert.Equal("Admin", cell("TDS_NAME"));
            Assert.Equal("A-1", cell("TDC_UNIQUE_NUMBER"));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_USER), cell("TDS_CLASS"));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_RF_IN_POWMODE), cell("TDS_MODE"));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_RF), cell("TDS_TYPE"));
            Assert.Equal("00A1B2", cell("TDS_CARDSERIAL"));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_1), cell("TDS_RESULT"));
            // RS485 port 1 has no reader name on this terminal, so the cell shows the port label
            // followed by the number.
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_REG_RS485_Port_No) + " 1", cell("TDC_EXTERNAL_DEVICE"));
            view.Destroy();
        }

        [Fact]
        public void EachResultCodeHasItsTextAndColour()
        {
            ucAuthentiLogList list = AuthList();
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(Tid);
            // Adds one log with the given result and returns the newest row's result text and text
            // colour.
            Func<CertifyReturnCode, Tuple<string, Color>> add = result =>
            {
                list.AddCertifyResult(t, Log(0, OffMode.MMP_AU_IN, MatchingType.FINGER, result), null, "", "", "", "", 0);
                ListViewItem row = Field<ListViewCustomEx>(list, "lsvEvent").Items[0];
                return Tuple.Create(Line(list)("TDS_RESULT"), row.ForeColor);
            };
            Color fail = Color.FromName("Orange");

            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_2), add(CertifyReturnCode.CR_FAIL_NO_USER).Item1);
            Assert.Equal(fail, add(CertifyReturnCode.CR_FAIL_EXPIRY).Item2);
            // Failures with no credit use red rather than the configured failure colour.
            Assert.Equal(Tuple.Create(MultiLanguage.GetText(MultiLanUnique.TDS_NOCREDIT), Color.Red), add(CertifyReturnCode.CR_FAIL_NO_CREDIT));
            Assert.Equal(Tuple.Create(MultiLanguage.GetText(MultiLanUnique.TDS_SUCCESS_MSG), Color.ForestGreen), add(CertifyReturnCode.CR_SUCCESS_FACE));
            Assert.Equal(Tuple.Create(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_DURESS), fail), add(CertifyReturnCode.CR_FAIL_DURESS));
            // An undefined code such as 200 falls back to the generic result text in the failure
            // colour.
            Assert.Equal(Tuple.Create(MultiLanguage.GetText(MultiLanUnique.TDS_RESULT_TYPE), fail), add((CertifyReturnCode)200));
            // A user ID of 0 shows as "****".
            Assert.Equal("****", Line(list)("TDS_USERID"));
        }

        [Fact]
        public void ModeAndClassFollowTheTerminalsFunctions()
        {
            ucAuthentiLogList list = AuthList();
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(Tid).Clone();
            Func<OffMode, MatchingType, Func<string, string>> add = (mode, type) =>
            {
                Pk_log_data_30 log = Log(1, mode, type, CertifyReturnCode.CR_SUCCESS);
                // dummy = 2 chooses the meal: on a meal terminal it shows as TDS_MealType3 and
                // TDS_MealMode3.
                log.TimeInfo.dummy = 2;
                list.AddCertifyResult(t, log, null, "Admin", "", "", "", 1);
                return Line(list);
            };

            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_FINGER_IN_POWMODE), add(OffMode.MMP_AU_IN, MatchingType.FINGER)("TDS_MODE"));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_GUEST), add(OffMode.MMP_AU_IN, MatchingType.FINGER)("TDS_CLASS"));
            // Mode 105 has no translation, so the cell shows the text key itself.
            Assert.Equal("TDS_AUTH_MODE_EX5", add((OffMode)105, MatchingType.FINGER)("TDS_MODE"));
            Assert.Equal("****", add(OffMode.MMP_NO_DATA_IN, MatchingType.FINGER)("TDS_MODE"));
            // An undefined matching type shows "####", while INSIDE shows the literal "Inside".
            Assert.Equal("####", add(OffMode.MMP_AU_IN, (MatchingType)77)("TDS_TYPE"));
            Assert.Equal("Inside", add(OffMode.MMP_AU_IN, MatchingType.INSIDE)("TDS_TYPE"));

            // Switching the terminal's work function on changes finger-in to its
            // time-and-attendance text.
            t.FnWork = (int)OnOffMode.MODE_ON;
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_TNAInFingerType), add(OffMode.MMP_AU_IN, MatchingType.FINGER)("TDS_MODE"));

            // On a meal terminal the class is the meal of TimeInfo.dummy and the mode its meal
            // mode; meal 3 has no mode text.
            t.FnMeal = (int)OnOffMode.MODE_ON;
            Func<string, string> meal = add(OffMode.MMP_AU_Meal_4, MatchingType.CARD);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_MealType3), meal("TDS_CLASS"));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_MealMode3), meal("TDS_MODE"));
            Assert.Equal("****", add(OffMode.MMP_AU_Meal_3, MatchingType.CARD)("TDS_MODE"));
        }

        [Fact]
        public void TheExternalDeviceCellNamesTheReader()
        {
            ucAuthentiLogList list = AuthList();
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(Tid).Clone();
            // "Back door" is at index 3, and RS485_3 shows "3 : Back door". "Garage" is at index
            // 1, and WIEGAND_EXT_1 shows "2 : Garage".
            t.ReaderName = new[] { "", "", "", "Back door", "", "", "", "" };
            t.WiegandName = new[] { "", "Garage", "", "" };
            Func<MMP_IO_DEVICE_CODE, string> add = device =>
            {
                Pk_log_data_30 log = Log(1, OffMode.MMP_AU_IN, MatchingType.CARD, CertifyReturnCode.CR_SUCCESS);
                log.Device = (byte)device;
                list.AddCertifyResult(t, log, null, "Admin", "", "", "", 0);
                return Line(list)("TDC_EXTERNAL_DEVICE");
            };

            // The main port leaves the cell empty.
            Assert.Equal("", add(MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_MAIN));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_BT5_WiegandReader), add(MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT));
            Assert.Equal("3 : Back door", add(MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_3));
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.TDS_REG_RS485_Port_No) + " 7", add(MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_RS485_7));
            Assert.Equal("2 : Garage", add(MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT_1));
            // WIEGAND_EXT_0 has an empty name entry, so it shows the default "Wiegand 1".
            Assert.Equal("Wiegand 1", add(MMP_IO_DEVICE_CODE.MMP_IO_AC_PORT_WIEGAND_EXT_0));
        }

        [Fact]
        public void APictureThatFollowsItsLogMarksThatLine()
        {
            ucAuthentiLogList list = AuthList();
            Terminal t = SystemConfig.TerminalInfo.GetTerminal(Tid);
            Pk_log_data_30 log = Log(1, OffMode.MMP_AU_IN, MatchingType.FACE, CertifyReturnCode.CR_SUCCESS);
            list.AddCertifyResult(t, log, null, "Admin", "", "", "", 0);
            ListViewItem row = Field<ListViewCustomEx>(list, "lsvEvent").Items[0];
            // An ImageIndex of -1 means no picture mark yet.
            Assert.Equal(-1, row.ImageIndex);

            // The line is found by its time and terminal; another terminal's picture leaves it.
            list.UpdateCertifyResult(Tid + 1, log, new byte[] { 1 });
            Assert.Equal(-1, row.ImageIndex);
            list.UpdateCertifyResult(Tid, log, new byte[] { 1 });
            // With the matching terminal and time, the same row gets image 0.
            Assert.Equal(0, row.ImageIndex);
        }

        [Fact]
        public void AnEventBecomesALineOfTheEventList()
        {
            ucEventList events = new ucEventList();
            events.InitControlText();
            ListViewCustomEx lsv = Field<ListViewCustomEx>(events, "lsvEvent");
            DateTime dt = new DateTime(2024, 3, 7, 18, 30, 0);

            // A system event names the manager behind it.
            events.InsertEventList(dt, Tid, 1, 3, 20);
            ListViewItem row = lsv.Items[0];
            // The first column holds the event time in the same format as the authentication list.
            Assert.Equal("2024-03-07 18:30:00", row.Text);
            Assert.Equal(Tid.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0'), row.SubItems[1].Text);
            Assert.Equal("Gate M", row.SubItems[2].Text);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.NO_SYSTEM), row.SubItems[5].Text);
            // The manager is shown as USER(padded ID:name) in column 9, here with user 1, "Admin".
            Assert.Equal("USER(" + "1".PadLeft(SystemConfig.ServerConfig.uidCipher, '0') + ":Admin)", row.SubItems[9].Text);

            // An event of a terminal not registered here is dropped.
            events.InsertEventList(dt, Tid + 1, 0, 2, 5);
            // Assert.Single checks that the count stays at one, so the second call added nothing.
            Assert.Single(lsv.Items.Cast<ListViewItem>());
        }

        [Fact]
        public void TheDetailFormsShowTheTerminalAndItsAcuStatus()
        {
            // The form is built from the terminal ID alone; its labels are filled in by the time
            // Show returns.
            ShowTerminalDetailFm detail = new ShowTerminalDetailFm(Tid);
            detail.Show();
            Assert.Equal("Gate M", Field<Label>(detail, "txtName").Text);
            Assert.Equal("10.0.0.31", Field<Label>(detail, "txtIP").Text);
            detail.Close();

            // m_terminalID is set before Show, so loading reads the ACU row written in the
            // constructor.
            ACUDetailStatusFm acu = new ACUDetailStatusFm { m_terminalID = Tid };
            acu.Show();
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_EnArm), Field<ColorButton>(acu, "txtPartition1").ButtonText);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_DisArm), Field<ColorButton>(acu, "txtPartition3").ButtonText);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_Normal), Field<ColorButton>(acu, "txtLock2").ButtonText);
            Assert.Equal(MultiLanguage.GetText(MultiLanUnique.MLU_Unknown), Field<ColorButton>(acu, "txtPartition4").ButtonText);
            // The first version entry comes from C_ReaderVer1 of that row.
            Assert.Equal("R1.2", Field<ListBox>(acu, "lsbVersion").Items[0]);
            acu.Close();
        }
    }
}
