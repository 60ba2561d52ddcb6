using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using dravalix.common;
using dravalix.common.converter;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using Xunit;

namespace Dravalix.Tests
{
    /// <summary>
    /// The program's link to the main server (ClientManager, SocketFunction) against the stand-in
    /// that scripts/test.sh starts: logon, the lists, a terminal command with no terminal
    /// connected, and SEED-encrypted packets (Start 0x23) both ways.
    /// </summary>
    public class ServerStandInTests : IDisposable
    {
        private const int Tid = 9071;
        private readonly List<ClientManager> clients = new List<ClientManager>();

        public ServerStandInTests()
        {
            string startup = Path.Combine(Path.GetTempPath(), "dravalix-server-tests");
            Directory.CreateDirectory(Path.Combine(startup, "log"));
            Global.StartupPath = startup;
            Global.LocalIpAddress = "127.0.0.1";
            Global.Version = "1.0";
            SystemConfig.RemoteConfig = new RManager { General = new GeneralConfig { LogLevel = "INFO", Encoding = Encoding.UTF8.EncodingName } };
            SystemConfig.LogonInfo = new LogonInfo { uid = 1, cOffice = "****", auth = new AuthorityItem { mgrScope = 2 } };

            SocketManager.UDBClient = new UDBClient("ServerStandInTests");
            string version = "", source = "";
            Assert.Equal(0, SocketManager.UDBClient.svrConnect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("UDB_PORT") ?? "9872"), ref version));
            Assert.Equal(0, SocketManager.UDBClient.dbGetsource("dravalix", "dravalix", "dravalix", ref source));
            Assert.Equal(0, SocketManager.UDBClient.dbConnect("dravalix", "dravalix", "dravalix"));
            // A terminal of the database, at 10.1.2.3.
            SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + Tid);
            Assert.Equal(0, SocketManager.UDBClient.dbRecordWrite("tTerminal", 3,
                "L_ID", UDBClient.DefColType.COL_LONG, Tid, 4,
                "C_Name", UDBClient.DefColType.COL_VCHAR, "Gate", 4,
                "C_IPAddr", UDBClient.DefColType.COL_VCHAR, "10.1.2.3", 8));
            LogOn(Connect());
        }

        public void Dispose()
        {
            SocketManager.UDBClient.dbRecordDelete("tTerminal", "where L_ID = " + Tid);
            clients.ForEach(c => c.Close());
        }

        private ClientManager Connect()
        {
            // The sync client is the one that hands received packets on to onSocketReceive.
            ClientManager c = new ClientManager(SocketType.SyncSocket);
            Assert.True(c.Connect("127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("SVR_PORT") ?? "9871")));
            clients.Add(c);
            return c;
        }

        private static SocketReceivedInfoEvent LogOn(ClientManager c)
        {
            SocketManager.Client = c;
            SocketReceivedInfoEvent reply = Exchange(c, SocketManager.CMD.REQUEST_CLIENTLOGON, () => new SocketFunction().SendClientLogon());
            SystemConfig.CID = reply.PacketHeader.ClientID;
            return reply;
        }

        /// <summary>
        /// Sends through send and returns the first packet with the command that c receives.
        /// </summary>
        private static SocketReceivedInfoEvent Exchange(ClientManager c, SocketManager.CMD command, Action send)
        {
            BlockingCollection<SocketReceivedInfoEvent> got = new BlockingCollection<SocketReceivedInfoEvent>();
            EventHandler<SocketReceivedInfoEvent> take = (s, e) => { if (e.PacketHeader.Command == (byte)command) got.Add(e); };
            c.onSocketReceive += take;
            try
            {
                send();
                SocketReceivedInfoEvent reply;
                Assert.True(got.TryTake(out reply, 10000), "no " + command + " from the server");
                return reply;
            }
            finally
            {
                c.onSocketReceive -= take;
            }
        }

        private static List<Terminal_status_2> TerminalList(SocketReceivedInfoEvent reply)
        {
            int size = Marshal.SizeOf(typeof(Terminal_status_2));
            List<Terminal_status_2> list = new List<Terminal_status_2>();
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

            Assert.Equal(new DBFunction().GetTerminals().GetTerminals().Select(t => t.ID).OrderBy(id => id), list.Select(t => t.TerminalID));
            Assert.All(list, t => Assert.Equal(0u, t.GetTerminalStatus().conn));
            // The address comes last octet first.
            Assert.Equal(new byte[] { 3, 2, 1, 10 }, list.Single(t => t.TerminalID == Tid).TerminalIP);
        }

        [Fact]
        public void ABlankTerminalIDIsTheLowestTheDatabaseDoesNotHold()
        {
            // As the terminal form asks for it: Param1 1 is a terminal.
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.START_MARK, Command = (byte)SocketManager.CMD.REQUEST_BLANKID, ClientID = SystemConfig.CID, Param1 = 1 };
            SocketReceivedInfoEvent reply = Exchange(clients[0], SocketManager.CMD.REQUEST_BLANKID, () => clients[0].SendMessage(ph, false));

            Terminals terminals = new DBFunction().GetTerminals();
            Assert.Equal(1, reply.PacketHeader.Param1);
            Assert.False(terminals.Contains(reply.PacketHeader.Param2));
            Assert.All(Enumerable.Range(1, reply.PacketHeader.Param2 - 1), id => Assert.True(terminals.Contains(id)));
        }

        [Fact]
        public void ACommandForATerminalIsAnsweredNotConnected()
        {
            SocketReceivedInfoEvent reply = Exchange(clients[0], SocketManager.CMD.SEND_FACE_REG, () => new SocketFunction().SendRegFace(Tid, 0));

            Assert.Equal(Tid, reply.PacketHeader.TerminalID);
            Assert.Equal(SystemConfig.CID, reply.PacketHeader.ClientID);
            Assert.Equal("1010", Common.GetString(reply.PacketHeader.ErrorCode));
        }

        [Fact]
        public void AnEncryptedRequestGetsAReplyTheClientOpens()
        {
            SocketReceivedInfoEvent plain = Exchange(clients[0], SocketManager.CMD.REQUEST_TERMINALLIST_2, () => new SocketFunction().SendRequireTerminalInfo());
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.JALROFEN_START_SEED256, Command = (byte)SocketManager.CMD.REQUEST_TERMINALLIST_2 };
            SocketReceivedInfoEvent opened = Exchange(clients[0], SocketManager.CMD.REQUEST_TERMINALLIST_2, () => clients[0].SendMessage(ph, new byte[0], false));

            Assert.Equal(plain.PacketHeader.ExtraDataLen, opened.PacketHeader.ExtraDataLen);
            Assert.Equal(plain.ExtraData, opened.ExtraData.Take(opened.PacketHeader.ExtraDataLen));
            // It came as SEED blocks: a 4-byte length, the data, padding to 16 bytes.
            Assert.Equal((opened.PacketHeader.ExtraDataLen + 4 + 15) / 16 * 16, opened.ExtraData.Length);
        }

        [Fact]
        public void AnEncryptedBroadcastReachesTheOtherClientWhole()
        {
            ClientManager first = clients[0];
            ClientManager second = Connect();
            LogOn(second);

            byte[] code = Common.GetBytes("B0001");
            PACKET_HEADER ph = new PACKET_HEADER { Start = SocketManager.JALROFEN_START_SEED256, Command = (byte)SocketManager.CMD.BROADCAST_SYNCH_DATA };
            ph.Param1 = (int)JOB.JOB_BRANCH;
            ph.ExtraDataLen = (ushort)code.Length;
            SocketReceivedInfoEvent got = Exchange(second, SocketManager.CMD.BROADCAST_SYNCH_DATA, () => first.SendMessage(ph, code, false));

            Assert.Equal((int)JOB.JOB_BRANCH, got.PacketHeader.Param1);
            Assert.Equal(code, got.ExtraData.Take(got.PacketHeader.ExtraDataLen));
        }
    }
}
