/*
 * Tests the program's client side of the main-server protocol against a live server and database,
 * plus its own socket classes against loopback peers. The constructor points the static Global and
 * SystemConfig settings at a temp folder and the local host, opens the UDBClient database link,
 * writes one terminal row and logs a sync ClientManager on. Most tests go through Exchange, which
 * subscribes to onSocketReceive, sends and waits for the first packet with the wanted command. The
 * form tests reach private fields and handlers by reflection and pump messages with WaitFor while
 * replies arrive. Dispose removes the rows the tests write and closes every client opened.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using dravalix.common;
using dravalix.common.converter;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.menu;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The program's link to the main server (ClientManager, SocketFunction) against the stand-in
    /// that scripts/test.sh starts: logon, the lists, a terminal command with no terminal
    /// connected, SEED-encrypted packets (Start 0x23) both ways, the USB log import, the service
    /// manager and the mobile key login state.
    /// </summary>
    public class ServerStandInTests : IDisposable
    {
        /// <summary>
        /// Terminal and user IDs the tests write into tTerminal, tUser, tEmploye and tEnter, and
        /// delete again by these same IDs.
        /// </summary>
        private const int Tid = 9071, Uid = 9072;
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Every ClientManager opened through Connect, so that Dispose can close all of them.
        /// </summary>
        private readonly List<ClientManager> clients = new List<ClientManager>();

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test and
        /// Dispose runs after it.
        /// </summary>
        public ServerStandInTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-server-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            Global.LocalIpAddress = "127.0.0.1";
            Global.Version = "1.0";
            Global.MainFormSize = new Size(1000, 700);
            SystemConfig.RemoteConfig = new RManager
            {
                General = new GeneralConfig { LogLevel = "INFO", FontName = "Tahoma", FontSize = 9, Encoding = Encoding.UTF8.EncodingName },
                Connection = new ConnectionConfig { DRAVALIX_ServerIP = "127.0.0.1", ServiceManagerPort = int.Parse(Environment.GetEnvironmentVariable("SVC_PORT") ?? "9874") }
            };
            // uid 1 is the user ID the client-list test expects to find in this client's record.
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", auth = new AuthorityItem { mgrScope = 2 } };

            SocketManager.UDBClient = new UDBClient("ServerStandInTests");
            string version = "", source = "";
            // The ports come from environment variables when set, otherwise from the defaults
            // shown; each database call must return 0 for setup to go on.
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            // A terminal of the database, at 10.1.2.3.
            SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + Tid);
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tTerminal", 3,
                "L_ID", UDBClient.DefColType.COL_LONG, Tid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Gate", 4,
                "C_IPAddr", UDBClient.DefColType.COL_VCHAR, "10.1.2.3", 8));
            // The first client is clients[0], already logged on when a test starts.
            LogOn(Connect());
        }

        public void Dispose()
        {
            // Rows of every table the tests write are removed by the fixed IDs, so a failed run
            // leaves nothing for the next.
            SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + Tid);
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where L_TID = " + Tid);
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + Uid);
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID = " + Uid);
            clients.ForEach(c => c.Close());
        }

        private ClientManager Connect()
        {
            // The sync client is the one that hands received packets on to onSocketReceive.
            ClientManager c = new ClientManager(SocketType.SyncSocket);
            // Connect must succeed or the test fails here; SVR_PORT defaults to 9871.
            Assert.True(c.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            clients.Add(c);
            return c;
        }

        private static SocketReceivedInfoEvent LogOn(ClientManager c)
        {
            // SocketManager.Client and SystemConfig.CID are static, so whichever client logged on
            // last sets them for every later request.
            SocketManager.Client = c;
            SocketReceivedInfoEvent reply = Exchange(c, SocketManager.CMD.REQUEST_CLIENTLOGON, () => new SocketFunction().SendClientLogon());
            // The server's reply header carries the client ID it assigned; later requests put it
            // in their ClientID.
            SystemConfig.CID = reply.PacketHeader.ClientID;
            return reply;
        }

        /// <summary>
        /// Sends through send and returns the first packet with the command that c receives.
        /// </summary>
        private static SocketReceivedInfoEvent Exchange(ClientManager c, SocketManager.CMD command, Action send)
        {
            BlockingCollection<SocketReceivedInfoEvent> got = new BlockingCollection<SocketReceivedInfoEvent>();
            // Packets with any other command are dropped; the collection is filled from the
            // socket's thread and drained here.
            EventHandler<SocketReceivedInfoEvent> take = (s, e) => { if (e.PacketHeader.Command == (byte)command) got.Add(e); };
            c.onSocketReceive += take;
            try
            {
                // The handler is attached before send runs, so a reply that comes back at once is
                // not missed.
                send();
                SocketReceivedInfoEvent reply;
                // Waits up to 10000 ms; a timeout fails the test with the command's name.
                Assert.True(got.TryTake(out reply, 10000), "no " + command + " from the server");
                return reply;
            }
            finally
            {
                // Detached in finally so that later exchanges on the same client do not feed this
                // call's collection.
                c.onSocketReceive -= take;
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // GetField gives null for a name that is not a non-public instance field, so a wrong
            // name ends in a NullReferenceException.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// Pumps the form's messages until the condition holds (the replies arrive on the socket's
        /// thread), for at most five seconds.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets the form handle the replies that were posted to its thread; the 20
                // ms sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // The condition is checked once more after the deadline, so a change that lands on the
            // last pass still counts.
            return condition();
        }

        private static Pk_log_data_30 LogRecord(int uid, byte sec, byte result, string card)
        {
            // Device 3, Result from the argument and MatchingType 2 are what the import test later
            // reads back from tEnter.
            Pk_log_data_30 r = new Pk_log_data_30 { UserID = uid, Device = 3, Mode = 1, Result = result, MatchingType = 2 };
            // Year 2031, month 2, day 3 and 4:05 with the given second become the stored date
            // "20310203" and time "040506" when sec is 6; sec 7 keeps the second record apart.
            r.TimeInfo = new Time_info { year = 2031, mon = 2, day = 3, hour = 4, min = 5, sec = sec, dummy = 2 };
            // The card's ASCII bytes go to the start of RFID; the empty string copies nothing and
            // leaves the field zero.
            Encoding.ASCII.GetBytes(card).CopyTo(r.RFID, 0);
            return r;
        }

        private static List<Terminal_status_2> TerminalList(SocketReceivedInfoEvent reply)
        {
            // Each record is the marshalled size of Terminal_status_2, and the payload is cut into
            // pieces of exactly that size.
            int size = Marshal.SizeOf(typeof(Terminal_status_2));
            List<Terminal_status_2> list = new List<Terminal_status_2>();
            // A trailing piece shorter than one record is dropped: with size S and ExtraDataLen
            // 2S+3, two records come out.
            for (int i = 0; i + size <= reply.PacketHeader.ExtraDataLen; i += size)
            {
                byte[] rec = new byte[size];
                Buffer.BlockCopy(reply.ExtraData, i, rec, 0, size);
                list.Add((Terminal_status_2)DataManager.ByteToStruct(rec, new Terminal_status_2()));
            }
            return list;
        }

        [Fact]
        public void TheLogonIsAcceptedAndTheClientListShowsThisClient()
        {
            SocketReceivedInfoEvent logon = LogOn(clients[0]);
            // An ErrorCode starting with the character '0' is an accepted logon.
            Assert.Equal((byte)'0', logon.PacketHeader.ErrorCode[0]);
            Assert.NotEqual(0, logon.PacketHeader.ClientID);

            SocketReceivedInfoEvent list = Exchange(clients[0], SocketManager.CMD.REQUEST_CLIENTLIST_2, () => new SocketFunction().SendRequireClientInfo());
            // 76 bytes a client: client ID, user ID, IPv4 address, PC name.
            Assert.Equal(0, list.PacketHeader.Param2);
            Assert.Contains(Enumerable.Range(0, list.PacketHeader.ExtraDataLen / 76).Select(i => list.ExtraData.Skip(i * 76).Take(12).ToArray()),
                r => BitConverter.ToInt32(r, 0) == SystemConfig.CID && BitConverter.ToInt32(r, 4) == 1 && r[8] == 127 && r[11] == 1);
        }

        [Fact]
        public void TheTerminalListIsTheDatabasesTerminalsNoneConnected()
        {
            SocketReceivedInfoEvent reply = Exchange(clients[0], SocketManager.CMD.REQUEST_TERMINALLIST_2, () => new SocketFunction().SendRequireTerminalInfo());
            List<Terminal_status_2> list = TerminalList(reply);

            // Sequence equality: the server must send every terminal in the database, sorted by
            // ascending ID, with none added.
            Assert.Equal(new DBFunction().GetTerminals().GetTerminals().Select(t => t.ID).OrderBy(id => id), list.Select(t => t.TerminalID));
            // With no terminal connected, every conn flag is 0.
            Assert.All(list, t => Assert.Equal(0u, t.GetTerminalStatus().conn));
            // The address comes last octet first.
            Assert.Equal(new byte[] { 3, 2, 1, 10 }, list.Single(t => t.TerminalID == Tid).TerminalIP);
        }

        [Fact]
        public void AReplyAskedForIsTheHeaderFollowedByItsData()
        {
            // The list taken through the event is the data the blocking reply is compared with.
            SocketReceivedInfoEvent listed = Exchange(clients[0], SocketManager.CMD.REQUEST_TERMINALLIST_2, () => new SocketFunction().SendRequireTerminalInfo());
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.START_MARK, Command = (byte)SocketManager.CMD.REQUEST_TERMINALLIST_2 };
            // With true, SendMessage returns the reply's bytes: the header first, then its extra
            // data.
            byte[] reply = clients[0].SendMessage(ph, true);

            PACKET_HEADER header = (PACKET_HEADER)DataManager.ByteToStruct(reply, new PACKET_HEADER());
            Assert.True(header.ExtraDataLen > 0);
            // The reply is the header plus exactly ExtraDataLen bytes, with nothing trailing.
            Assert.Equal(SocketManager.PacketHeadSize + header.ExtraDataLen, reply.Length);
            Assert.Equal(listed.ExtraData, reply.Skip(SocketManager.PacketHeadSize));
        }

        [Fact]
        public void ABlankTerminalIDIsTheLowestTheDatabaseDoesNotHold()
        {
            // As the terminal form asks for it: Param1 1 is a terminal.
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.START_MARK, Command = (byte)SocketManager.CMD.REQUEST_BLANKID, ClientID = SystemConfig.CID, Param1 = 1 };
            // The header is sent as built, with the CID from the logon.
            SocketReceivedInfoEvent reply = Exchange(clients[0], SocketManager.CMD.REQUEST_BLANKID, () => clients[0].SendMessage(ph, false));

            Terminals terminals = new DBFunction().GetTerminals();
            // The reply keeps Param1, so it answers for terminals, and puts the free ID in Param2.
            Assert.Equal(1, reply.PacketHeader.Param1);
            Assert.False(terminals.Contains(reply.PacketHeader.Param2));
            // Every ID below the answer is taken: if Param2 is 5, IDs 1 to 4 must all be in the
            // database; if it is 1, nothing is checked.
            Assert.All(Enumerable.Range(1, reply.PacketHeader.Param2 - 1), id => Assert.True(terminals.Contains(id)));
        }

        [Fact]
        public void ACommandForATerminalIsAnsweredNotConnected()
        {
            // Tid has a database row but no connected terminal, so the server answers for the
            // terminal itself.
            SocketReceivedInfoEvent reply = Exchange(clients[0], SocketManager.CMD.SEND_FACE_REG, () => new SocketFunction().SendRegFace(Tid, 0));

            Assert.Equal(Tid, reply.PacketHeader.TerminalID);
            Assert.Equal(SystemConfig.CID, reply.PacketHeader.ClientID);
            // "1010" is the error code the server returns for a terminal that is not connected.
            Assert.Equal("1010", Common.GetString(reply.PacketHeader.ErrorCode));
        }

        [Fact]
        public void AnEncryptedRequestGetsAReplyTheClientOpens()
        {
            SocketReceivedInfoEvent plain = Exchange(clients[0], SocketManager.CMD.REQUEST_TERMINALLIST_2, () => new SocketFunction().SendRequireTerminalInfo());
            // Same request as the plain one above, only with the SEED start mark and no data.
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.JALROFEN_START_SEED256, Command = (byte)SocketManager.CMD.REQUEST_TERMINALLIST_2 };
            SocketReceivedInfoEvent opened = Exchange(clients[0], SocketManager.CMD.REQUEST_TERMINALLIST_2, () => clients[0].SendMessage(ph, new byte[0], false));

            Assert.Equal(plain.PacketHeader.ExtraDataLen, opened.PacketHeader.ExtraDataLen);
            // Take keeps only the declared length; the rest of ExtraData is block padding.
            // Example: ExtraDataLen 100 gives (100 + 4 + 15) / 16 * 16 = 112 bytes.
            Assert.Equal(plain.ExtraData, opened.ExtraData.Take(opened.PacketHeader.ExtraDataLen));
            // It came as SEED blocks: a 4-byte length, the data, padding to 16 bytes.
            Assert.Equal((opened.PacketHeader.ExtraDataLen + 4 + 15) / 16 * 16, opened.ExtraData.Length);
        }

        [Fact]
        public void AnEncryptedBroadcastReachesTheOtherClientWhole()
        {
            ClientManager first = clients[0];
            ClientManager second = Connect();
            // Logging on the second client moves SocketManager.Client and SystemConfig.CID to it.
            LogOn(second);

            byte[] code = Common.GetBytes("B0001");
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.JALROFEN_START_SEED256, Command = (byte)SocketManager.CMD.BROADCAST_SYNCH_DATA };
            ph.Param1 = (int)JOB.JOB_BRANCH;
            // The length must be set by hand, since the header is sent as built.
            ph.ExtraDataLen = (ushort)code.Length;
            // Sent by the first client but awaited on the second, so only a packet passed on by
            // the server counts.
            SocketReceivedInfoEvent got = Exchange(second, SocketManager.CMD.BROADCAST_SYNCH_DATA, () => first.SendMessage(ph, code, false));

            Assert.Equal((int)JOB.JOB_BRANCH, got.PacketHeader.Param1);
            // The data comes out of the SEED blocks equal to what went in, padding cut off by
            // ExtraDataLen.
            Assert.Equal(code, got.ExtraData.Take(got.PacketHeader.ExtraDataLen));
        }

        [Fact]
        public void AnImportedUsbLogIsStoredWithItsUserAndAReimportFindsItThere()
        {
            // The import reads the server's settings; savemode is set to 0 before the import runs.
            SystemConfig.ServerConfig = new DBFunction().GetServerConfig();
            SystemConfig.ServerConfig.Gerneral.savemode = 0;
            // Rows from an earlier run are cleared so that the counts below start from nothing.
            SocketManager.UDBClient.dbRecordDelete("tEnter", "where L_TID = " + Tid);
            SocketManager.UDBClient.dbRecordDelete("tUser", "where L_ID = " + Uid);
            SocketManager.UDBClient.dbRecordDelete("tEmploye", "where L_UID = " + Uid);
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tUser", 4,
                "L_ID", UDBClient.DefColType.COL_LONG, Uid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Kim", 3,
                "C_Unique", UDBClient.DefColType.COL_VCHAR, "U9072", 5,
                "L_Type", UDBClient.DefColType.COL_LONG, 0, 4));
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tEmploye", 3,
                "L_UID", UDBClient.DefColType.COL_LONG, Uid, 4,
                "C_Office", UDBClient.DefColType.COL_VCHAR, "B001", 4,
                "C_Post", UDBClient.DefColType.COL_VCHAR, "P01", 3));
            // A terminal's USB log file: the user's record, then an unknown user's.
            string folder = Path.Combine(Path.GetTempPath(), "dravalix-server-tests", Tid.ToString("d8"));
            Directory.CreateDirectory(Path.Combine(folder, "log"));
            string file = Path.Combine(folder, "log", "1.dat");
            // Two records in one file: the known user's with card "A1B2" and result 3, and one for
            // user -1 with result 0 and no card.
            File.WriteAllBytes(file, DataManager.StructToByte(LogRecord(Uid, 6, 3, "A1B2")).Concat(DataManager.StructToByte(LogRecord(-1, 7, 0, ""))).ToArray());

            ImportLogFm form = new ImportLogFm();
            form.Show();
            try
            {
                // The folder and terminal are set on the form's private fields, as its own file
                // choice would, before the file is processed.
                typeof(ImportLogFm).GetField("m_strFolderPath", Private).SetValue(form, folder);
                typeof(ImportLogFm).GetField("m_TerminalID", Private).SetValue(form, Tid);
                MethodInfo process = typeof(ImportLogFm).GetMethod("ProcessLogData", Private);
                process.Invoke(form, new object[] { file, Tid.ToString("d8") });
                ListView rows = Field<ListView>(form, "lsvLog");
                // Each record becomes one row in the list.
                Assert.Equal(2, rows.Items.Count);

                // Each row goes when the one before is answered.
                typeof(ImportLogFm).GetMethod("btnSave_Click", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                // Column 9 of the last row is filled only once the server has answered it, so this
                // waits for the whole save.
                Assert.True(WaitFor(() => rows.Items[1].SubItems[9].Text.Length > 0), "no reply to the second record");
                // Every row must show text 2595 of the language table.
                Assert.All(rows.Items.Cast<ListViewItem>(), r => Assert.Equal(MultiLanguage.GetText(2595uL), r.SubItems[9].Text));

                byte[] date = new byte[18], time = new byte[16], name = new byte[65], office = new byte[31], card = new byte[40];
                byte[] type = new byte[4], result = new byte[4], etc = new byte[4], device = new byte[4];
                byte[] l1 = new byte[4], l2 = new byte[4], l3 = new byte[4], l4 = new byte[4], l5 = new byte[4], l6 = new byte[4];
                // l6 is reused as the length output for the four numeric columns, whose length is
                // not checked.
                Assert.Equal(0, SocketManager.UDBClient.dbRecordRead("tEnter", 9, "where L_TID = " + Tid + " and L_UID = " + Uid,
                    "C_Date", UDBClient.DefColType.COL_CHAR, date, date.Length, l1,
                    "C_Time", UDBClient.DefColType.COL_CHAR, time, time.Length, l2,
                    "C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, l3,
                    "C_Office", UDBClient.DefColType.COL_VCHAR, office, office.Length, l4,
                    "C_Card", UDBClient.DefColType.COL_VCHAR, card, card.Length, l5,
                    "L_UserType", UDBClient.DefColType.COL_LONG, type, 4, l6,
                    "L_Result", UDBClient.DefColType.COL_LONG, result, 4, l6,
                    "L_Etc", UDBClient.DefColType.COL_LONG, etc, 4, l6,
                    "L_Device", UDBClient.DefColType.COL_LONG, device, 4, l6));
                // Each text is cut to the length the read returned, so the stored values match the
                // record with no padding.
                Assert.Equal("20310203 040506 Kim B001 A1B2", string.Join(" ", Common.GetString(date, 0, BitConverter.ToInt32(l1, 0)), Common.GetString(time, 0, BitConverter.ToInt32(l2, 0)),
                    Common.GetString(name, 0, BitConverter.ToInt32(l3, 0)), Common.GetString(office, 0, BitConverter.ToInt32(l4, 0)), Common.GetString(card, 0, BitConverter.ToInt32(l5, 0))));
                // The numbers equal the values written above: tUser's L_Type 0, the record's
                // Result 3, MatchingType 2 and Device 3.
                Assert.Equal(new[] { 0, 3, 2, 3 }, new[] { type, result, etc, device }.Select(b => BitConverter.ToInt32(b, 0)));
                int count = 0;
                // The unknown user's record is stored too, under L_UID -1.
                Assert.Equal(0, SocketManager.UDBClient.dbGetRecordCount("tEnter", "where L_TID = " + Tid + " and L_UID = -1", ref count));
                Assert.Equal(1, count);

                // The same file again: both records are found stored and skipped.
                process.Invoke(form, new object[] { file, Tid.ToString("d8") });
                // Still two rows after the second run, not four.
                Assert.Equal(2, rows.Items.Count);
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave the form open for the
                // next test.
                form.Close();
            }
        }

        [Fact]
        public void TheServiceManagerShowsTheMainServerRunningAndAnswersAnApply()
        {
            DravalixServiceControlFm form = new DravalixServiceControlFm();
            form.Show();
            try
            {
                TextBox status = Field<TextBox>(form, "txtDRAVALIX_status");
                // The form asks the service manager at SVC_PORT for the state of the main server
                // once shown.
                Assert.True(WaitFor(() => status.Text == "SERVICE_RUNNING"), "no service state from the service manager");

                CheckBoxEx autoStart = Field<CheckBoxEx>(form, "chkDRAVALIX_AutoStart");
                autoStart.Checked = true;
                CheckBoxEx udbAutoStart = Field<CheckBoxEx>(form, "chkUDB_AutoStart");
                udbAutoStart.Checked = true;
                typeof(DravalixServiceControlFm).GetMethod("btnApply_Click", Private).Invoke(form, new object[] { form, EventArgs.Empty });
                // The status is cleared or changed at once by the click, so the wait below can
                // only pass on a new reply.
                Assert.NotEqual("SERVICE_RUNNING", status.Text);
                // The reply to the apply carries the settings after the header and resets the boxes from them.
                Assert.True(WaitFor(() => status.Text == "SERVICE_RUNNING"), "no reply to the apply");
                // Both boxes stay checked only if the reply sends back what was applied.
                Assert.True(autoStart.Checked);
                // The stand-in keeps what was applied, another service's flags too.
                Assert.True(udbAutoStart.Checked);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheMobileKeyAdminIsNotLoggedInAndGetsNoAccount()
        {
            // As the mobile key login screen asks for it.
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.START_MARK, Command = (byte)SocketManager.CMD.MOBILEKEY_ADMIN_LOGIN_INFO, ClientID = SystemConfig.CID };
            // The header is turned into bytes here and sent with no data.
            SocketReceivedInfoEvent reply = Exchange(clients[0], SocketManager.CMD.MOBILEKEY_ADMIN_LOGIN_INFO, () => clients[0].SendMessage(DataManager.StructToByte(ph), false));

            // The screen reads Param3[0] 0 as logged in, 1 and 3 as not, and the account from the data.
            Assert.Equal(1, reply.PacketHeader.Param3[0]);
            // The data is exactly one MobileKeySetupInfo.
            Assert.Equal(Marshal.SizeOf(typeof(MobileKeySetupInfo)), reply.PacketHeader.ExtraDataLen);
            MobileKeySetupInfo info = (MobileKeySetupInfo)DataManager.ByteToStruct(reply.ExtraData, new MobileKeySetupInfo());
            // Each account field is all zero bytes: no e-mail, password or client secret.
            Assert.All(new[] { info.szUserEMail, info.szUserPassword, info.szClientSecret }, b => Assert.All(b, x => Assert.Equal(0, x)));
        }

        [Fact]
        public void AClientInfoGoesOutAsItsXmlText()
        {
            // Port 0 lets the system pick a free port; LocalEndpoint gives it after Start.
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            SyncSocketClient client = new SyncSocketClient();
            try
            {
                Assert.True(client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                using (System.Net.Sockets.Socket peer = listener.AcceptSocket())
                {
                    // A ClientInfo is sent with its fields left at their defaults.
                    client.SendMessage(new ClientInfo());

                    // Poll takes microseconds, so this waits up to 5 seconds for data.
                    Assert.True(peer.Poll(5000000, System.Net.Sockets.SelectMode.SelectRead) && peer.Available > 0, "nothing sent");
                    byte[] got = new byte[peer.Available];
                    peer.Receive(got);
                    // Only the bytes already there are read, and the text must hold the ClientInfo
                    // element.
                    Assert.Contains("<ClientInfo", Encoding.UTF8.GetString(got));
                }
            }
            finally
            {
                client.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void AClientInfoMessageTheSocketServerReadsIsRaised()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (System.Net.Sockets.TcpClient peer = new System.Net.Sockets.TcpClient())
            {
                peer.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                // The server class wraps the accepted socket; stopping the listener next does not
                // close that socket.
                dravalix.socket.server.AsyncSocketServer server = new dravalix.socket.server.AsyncSocketServer(listener.AcceptSocket(), new ClientInfo());
                listener.Stop();
                System.Threading.ManualResetEvent raised = new System.Threading.ManualResetEvent(false);
                server.onClientInfo += (s, e) => raised.Set();

                // Plain XML is written with no header or length in front of it.
                byte[] message = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><ClientInfo></ClientInfo>");
                peer.GetStream().Write(message, 0, message.Length);
                // The handler runs on the server's thread; the event lets this thread wait up to
                // 5000 ms.
                Assert.True(raised.WaitOne(5000), "no onClientInfo");
                server.Close();
            }
        }

        [Fact]
        public void AClientThatSendsNothingDoesNotKeepTheSyncAndTcpServersFromTheNext()
        {
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><ClientInfo></ClientInfo>");
            // The frame is "yong", the body's length as 4 bytes from BitConverter, the XML body,
            // then "cheon".
            byte[] message = Encoding.ASCII.GetBytes("yong").Concat(BitConverter.GetBytes(body.Length)).Concat(body).Concat(Encoding.ASCII.GetBytes("cheon")).ToArray();
            foreach (dravalix.socket.server.IServer server in new dravalix.socket.server.IServer[] { new dravalix.socket.server.SyncSocket(), new dravalix.socket.server.TcpServer() })
            {
                // A free port is taken from the system and released so the server under test can
                // bind it.
                System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                free.Start();
                int port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                int raised = 0;
                // Interlocked, since the handler runs on the server's thread.
                server.onSocketReceivedInfoEventHandle += (s, e) => System.Threading.Interlocked.Increment(ref raised);
                server.Start(port);
                System.Net.Sockets.TcpClient silent = null;
                try
                {
                    // The first client connects (once the server listens) and sends nothing.
                    Assert.True(WaitFor(() => { try { silent = silent ?? new System.Net.Sockets.TcpClient("127.0.0.1", port); } catch (System.Net.Sockets.SocketException) { } return silent != null; }));
                    using (System.Net.Sockets.TcpClient next = new System.Net.Sockets.TcpClient("127.0.0.1", port))
                    {
                        next.GetStream().Write(message, 0, message.Length);
                        // Receive returns 0 when the server closes the link; the 15000 ms timeout
                        // fails the test if it never does.
                        next.Client.ReceiveTimeout = 15000;
                        // The next client's message is read and its link closed.
                        Assert.Equal(0, next.Client.Receive(new byte[1]));
                    }
                    // Only the TCP server raises the client info.
                    Assert.Equal(server is dravalix.socket.server.TcpServer ? 1 : 0, raised);
                }
                finally
                {
                    // The silent client is closed before Stop, and only if it ever connected.
                    if (silent != null) silent.Close();
                    server.Stop();
                }
            }
        }

        [Fact]
        public void ALinkTheServerClosesIsReportedDownWithNoPacketRaised()
        {
            // A server that takes the link and closes it, as the main server does when it stops.
            System.Net.Sockets.TcpListener server = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            server.Start();
            ClientManager c = new ClientManager(SocketType.SyncSocket);
            int packets = 0;
            // Counts any packet raised; none may come from a link that sent no data.
            c.onSocketReceive += (s, e) => System.Threading.Interlocked.Increment(ref packets);
            Assert.True(c.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port));
            // The server side is closed right after accept, so the client sees the link end.
            server.AcceptSocket().Close();
            server.Stop();

            // MainFm's CheckSocket opens the link again once it is reported down.
            Assert.True(WaitFor(() => !c.IsConnected));
            Assert.Equal(0, packets);
        }
    }
}
