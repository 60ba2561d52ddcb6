// DravalixServer: a plain stand-in for the main server, the server that commands the access
// terminals. No terminal ever connects to it, so every terminal is offline. It accepts the
// program's connections (dravalix.socket's SocketManager.Client) and reads each packet as the program writes it:
// the 32-byte PACKET_HEADER, then ExtraDataLen bytes; when Start is 0x23 those are SEED blocks
// (dravalix.common's Seed256) holding a 4-byte length, the data and zero padding. A request sent that way is
// answered that way. The replies carry the request's command:
//   REQUEST_CLIENTLOGON    accepted: ErrorCode "0000" and a new ClientID
//   NOTIFY_CLIENTLOGOFF    no reply; the client leaves the client list
//   REQUEST_TERMINALLIST_2 a Terminal_status_2 for each row of tTerminal, none connected
//   REQUEST_CLIENTLIST_2   the clients logged on here, 76 bytes each (Param2: index of the first)
//   REQUEST_BLANKID        in Param2 the lowest unused ID of tTerminal (Param1 1) or tUser
//   DATABASE_CONFIG        an empty DATABASE_INFO: no other database is set up here
//   BROADCAST_SYNCH_DATA   no reply; passed on to the other clients logged on
//   SEND_USBACCESSLOG      a log record read from a terminal's USB file (Pk_log_data_30, then the
//                          picture, which is not kept here) goes into tEnter with the user's name,
//                          unique ID, office and post from tUser and tEmploye or tVisitor; "0000"
//   MOBILEKEY_ADMIN_LOGIN_INFO  the mobile key service (sign-in and purchase) is not signed in:
//                          Param3[0] 1 and an empty MobileKeySetupInfo, never a key
//   any other command      goes to a terminal or to a service behind the server, none of them
//                          connected: the request's header back with ErrorCode "1010", the code the
//                          program's screens show as not connected (their own timeouts use it);
//                          mobile key commands give their result in Param2, so 1010 goes there too.
// It also stands in for the service manager on SVC_PORT (the ServiceManagerPort of RManager.xml,
// 9874): each request there is a 4-byte length, then a SERVICE_CONTROL packet; the reply is the
// packet alone with a SERVICE_CONTROL_INFO. The only service known here is this main server,
// running; the eight flags last applied are kept while it runs and given in every reply (a query's
// too); an apply starts or stops nothing.
// Settings (environment, as scripts/services.sh sets them): SVR_PORT (the DRAVALIX_ServerPort of
// config/RManager.xml, 9871), SVC_PORT, DB_SOCKET or DB_PORT (MariaDB), DB_NAME, DB_USER,
// DB_PASSWORD. It listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using dravalix.common.converter;
using dravalix.common.crypto;
using dravalix.datamodel;
using MySqlConnector;

namespace DravalixServer
{
    public class Session
    {
        public TcpClient Tcp;
        public NetworkStream Stream;
        public ushort ClientID;
        public int UserID;
        public int IpAddress;
        public bool LoggedOn;

        public Session(TcpClient tcp)
        {
            Tcp = tcp;
            Stream = tcp.GetStream();
        }

        /// <summary>
        /// One packet, its extra data decrypted when Start is 0x23; null when the client has gone.
        /// </summary>
        public PACKET_HEADER Read(out byte[] extra)
        {
            extra = null;
            byte[] head = ReadAll(32);
            if (head == null)
            {
                return null;
            }
            PACKET_HEADER ph = (PACKET_HEADER)DataManager.ByteToStruct(head, new PACKET_HEADER());
            extra = ReadAll(ph.ExtraDataLen);
            if (extra == null)
            {
                return null;
            }
            if (ph.Start == 0x23 && extra.Length > 0)
            {
                for (int i = 0; i + 16 <= extra.Length; i += 16)
                {
                    byte[] block = new byte[16];
                    Buffer.BlockCopy(extra, i, block, 0, 16);
                    Seed256.RNativeAPI_SeedDecrypt(block);
                    Buffer.BlockCopy(block, 0, extra, i, 16);
                }
                int len = BitConverter.ToInt32(extra, 0);
                if (len < 0 || len > extra.Length - 4)
                {
                    throw new InvalidDataException("encrypted length " + len + " in " + extra.Length + " bytes");
                }
                byte[] plain = new byte[len];
                Buffer.BlockCopy(extra, 4, plain, 0, len);
                extra = plain;
            }
            return ph;
        }

        /// <summary>
        /// Sends ph and data, as SEED blocks under Start 0x23 when seed is set, else under 0x21.
        /// </summary>
        public void Send(PACKET_HEADER ph, byte[] data, bool seed)
        {
            data = data ?? new byte[0];
            if (seed && data.Length > 0)
            {
                byte[] sealedData = new byte[(4 + data.Length + 15) / 16 * 16];
                BitConverter.GetBytes(data.Length).CopyTo(sealedData, 0);
                Buffer.BlockCopy(data, 0, sealedData, 4, data.Length);
                for (int i = 0; i < sealedData.Length; i += 16)
                {
                    byte[] block = new byte[16];
                    Buffer.BlockCopy(sealedData, i, block, 0, 16);
                    Seed256.RNativeAPI_SeedEncrypt(block);
                    Buffer.BlockCopy(block, 0, sealedData, i, 16);
                }
                data = sealedData;
            }
            ph.Start = seed ? (byte)0x23 : (byte)0x21;
            ph.ExtraDataLen = (ushort)data.Length;
            ph.ExtraCheckSum = DataManager.GetExtraCheckSum(data);
            ph.HeaderCheckSum = DataManager.GetHeaderCheckSum(DataManager.StructToByte(ph));
            byte[] head = DataManager.StructToByte(ph);
            byte[] packet = new byte[head.Length + data.Length];
            head.CopyTo(packet, 0);
            data.CopyTo(packet, head.Length);
            lock (this)
            {
                Stream.Write(packet, 0, packet.Length);
            }
        }

        public byte[] ReadAll(int count)
        {
            byte[] buf = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = Stream.Read(buf, got, count - got);
                if (n <= 0)
                {
                    return null;
                }
                got += n;
            }
            return buf;
        }
    }

    public static class Program
    {
        // The SocketManager.CMD values answered here.
        const byte REQUEST_CLIENTLOGON = 0xC1, NOTIFY_CLIENTLOGOFF = 0xC2, REQUEST_TERMINALLIST_2 = 0xC6,
            REQUEST_CLIENTLIST_2 = 0xC7, REQUEST_BLANKID = 0xC8, DATABASE_CONFIG = 0xCE,
            BROADCAST_SYNCH_DATA = 0xD0, SET_MOBILEKEY = 0xB1, MOBILEKEY_ADMIN_LOGIN_INFO = 0xBC,
            SERVICE_CONTROL = 0xCF, SEND_USBACCESSLOG = 0xD6;
        const int NotConnected = 1010;
        // Room left in one packet for the records, after the header and the SEED length and padding.
        const int RecordRoom = 65535 - 32 - 20;

        static readonly List<Session> sessions = new List<Session>();
        static int lastClientID;
        static string connectionString;

        static string Env(string name, string def)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? def : v;
        }

        public static void Main()
        {
            int port = int.Parse(Env("SVR_PORT", "9871"));
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            string socket = Env("DB_SOCKET", "");
            if (socket.Length > 0)
            {
                b.Server = socket;
                b.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
            }
            else
            {
                b.Server = "127.0.0.1";
                b.Port = uint.Parse(Env("DB_PORT", "3307"));
            }
            b.Database = Env("DB_NAME", "dravalix");
            b.UserID = Env("DB_USER", "dravalix");
            b.Password = Env("DB_PASSWORD", "dravalix");
            connectionString = b.ConnectionString;

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread manager = new Thread(ServiceManager);
            manager.IsBackground = true;
            manager.Start();
            Log("listening on 127.0.0.1:" + port + ", terminals from " + b.Database + ".tTerminal");
            while (true)
            {
                Session s = new Session(listener.AcceptTcpClient());
                lock (sessions)
                {
                    sessions.Add(s);
                }
                Thread t = new Thread(() => Serve(s));
                t.IsBackground = true;
                t.Start();
            }
        }

        static void Serve(Session s)
        {
            string peer = s.Tcp.Client.RemoteEndPoint.ToString();
            try
            {
                byte[] extra;
                PACKET_HEADER ph;
                while ((ph = s.Read(out extra)) != null)
                {
                    Handle(s, ph, extra);
                }
                Log(peer + " closed");
            }
            catch (Exception e)
            {
                Log(peer + " closed: " + e.Message);
            }
            finally
            {
                lock (sessions)
                {
                    sessions.Remove(s);
                }
                s.Tcp.Close();
            }
        }

        static void Handle(Session s, PACKET_HEADER req, byte[] extra)
        {
            bool seed = req.Start == 0x23;
            PACKET_HEADER rep = (PACKET_HEADER)DataManager.ByteToStruct(DataManager.StructToByte(req), new PACKET_HEADER());
            rep.ErrorCode = Encoding.ASCII.GetBytes("0000");
            switch (req.Command)
            {
                case REQUEST_CLIENTLOGON:
                    s.ClientID = (ushort)Interlocked.Increment(ref lastClientID);
                    s.UserID = req.Param1;
                    s.IpAddress = req.Param2;
                    s.LoggedOn = true;
                    rep.ClientID = s.ClientID;
                    Log(string.Format("client {0}: user {1} logged on", s.ClientID, s.UserID));
                    s.Send(rep, null, seed);
                    break;
                case NOTIFY_CLIENTLOGOFF:
                    s.LoggedOn = false;
                    Log(string.Format("client {0}: logged off", s.ClientID));
                    break;
                case REQUEST_TERMINALLIST_2:
                    SendRecords(s, rep, TerminalList(), seed);
                    break;
                case REQUEST_CLIENTLIST_2:
                    SendRecords(s, rep, ClientList(), seed);
                    break;
                case REQUEST_BLANKID:
                    rep.Param2 = BlankID(req.Param1 == 1 ? "tTerminal" : "tUser");
                    s.Send(rep, null, seed);
                    break;
                case DATABASE_CONFIG:
                    s.Send(rep, DataManager.StructToByte(new DATABASE_INFO()), seed);
                    break;
                case BROADCAST_SYNCH_DATA:
                    foreach (Session other in LoggedOn())
                    {
                        try
                        {
                            if (other != s)
                            {
                                other.Send(req, extra, seed);
                            }
                        }
                        catch (Exception e)
                        {
                            // A client that has gone is dropped by its own thread.
                            Log(string.Format("client {0}: {1}", other.ClientID, e.Message));
                        }
                    }
                    break;
                case SEND_USBACCESSLOG:
                    // The program's own timeout notice carries no record: it gets the default answer.
                    if (extra.Length < Marshal.SizeOf(typeof(Pk_log_data_30)))
                    {
                        goto default;
                    }
                    SaveUsbLog(req.TerminalID, extra);
                    s.Send(rep, null, seed);
                    break;
                case MOBILEKEY_ADMIN_LOGIN_INFO:
                    // Param3[0] 1: not logged in, as the login screen reads it.
                    rep.Param3[0] = 1;
                    s.Send(rep, DataManager.StructToByte(new MobileKeySetupInfo()), seed);
                    break;
                default:
                    rep.ErrorCode = Encoding.ASCII.GetBytes(NotConnected.ToString());
                    if (req.Command >= SET_MOBILEKEY && req.Command <= MOBILEKEY_ADMIN_LOGIN_INFO)
                    {
                        rep.Param2 = NotConnected;
                    }
                    s.Send(rep, null, seed);
                    break;
            }
        }

        /// <summary>
        /// Sends the records in as few packets as they fit in, each with the index of its first
        /// record in Param2; no records still give one empty reply.
        /// </summary>
        static void SendRecords(Session s, PACKET_HEADER rep, List<byte[]> records, bool seed)
        {
            int i = 0;
            do
            {
                MemoryStream data = new MemoryStream();
                rep.Param2 = i;
                while (i < records.Count && data.Length + records[i].Length <= RecordRoom)
                {
                    data.Write(records[i], 0, records[i].Length);
                    i++;
                }
                s.Send(rep, data.ToArray(), seed);
            } while (i < records.Count);
        }

        static void ServiceManager()
        {
            int port = int.Parse(Env("SVC_PORT", "9874"));
            TcpListener services = new TcpListener(IPAddress.Loopback, port);
            try
            {
                services.Start();
            }
            catch (SocketException e)
            {
                // Another stand-in holds the port: the main server still runs.
                Log("service manager not started on " + port + ": " + e.Message);
                return;
            }
            Log("service manager on 127.0.0.1:" + port);
            while (true)
            {
                Session s = new Session(services.AcceptTcpClient());
                new Thread(() => ServeServices(s)) { IsBackground = true }.Start();
            }
        }

        /// <summary>The service flags last applied; none ("N") until the first apply.</summary>
        static readonly SERVICE_CONTROL_INFO applied = new SERVICE_CONTROL_INFO();

        static char Flag(char flag)
        {
            return flag == 'Y' ? 'Y' : 'N';
        }

        /// <summary>
        /// The service manager's side: answers each SERVICE_CONTROL request until the client goes.
        /// </summary>
        static void ServeServices(Session s)
        {
            try
            {
                byte[] extra;
                PACKET_HEADER req;
                while (s.ReadAll(4) != null && (req = s.Read(out extra)) != null)
                {
                    if (req.Command != SERVICE_CONTROL)
                    {
                        continue;
                    }
                    // Param3[0] 1 applies the flags sent: they are kept while this runs, and every
                    // reply, a query's too, gives the flags last applied. Param3[1] goes back as it came.
                    SERVICE_CONTROL_INFO rep = new SERVICE_CONTROL_INFO();
                    lock (applied)
                    {
                        if (req.Param3[0] == 1 && extra.Length >= Marshal.SizeOf(applied))
                        {
                            DataManager.ByteToStruct(extra, applied);
                        }
                        rep.UServer_AutoStart = Flag(applied.UServer_AutoStart);
                        rep.UServer_SetStop = Flag(applied.UServer_SetStop);
                        rep.UDBServer_AutoStart = Flag(applied.UDBServer_AutoStart);
                        rep.UDBServer_SetStop = Flag(applied.UDBServer_SetStop);
                        rep.UWORKServer_AutoStart = Flag(applied.UWORKServer_AutoStart);
                        rep.UWORKServer_SetStop = Flag(applied.UWORKServer_SetStop);
                        rep.CMDServer_AutoStart = Flag(applied.CMDServer_AutoStart);
                        rep.CMDServer_SetStop = Flag(applied.CMDServer_SetStop);
                    }
                    rep.UServer_Status = '4';
                    // The other services are not known here: status 0 (shown empty).
                    rep.UDBServer_Status = rep.UWORKServer_Status = rep.CMDServer_Status = '0';
                    req.ErrorCode = Encoding.ASCII.GetBytes("0000");
                    s.Send(req, DataManager.StructToByte(rep), false);
                }
            }
            catch (Exception e)
            {
                Log("service manager client closed: " + e.Message);
            }
            finally
            {
                s.Tcp.Close();
            }
        }

        /// <summary>
        /// One log record of a terminal's USB file into tEnter, with what the database holds of
        /// its user, the way the log screens read it back.
        /// </summary>
        static void SaveUsbLog(int terminalID, byte[] extra)
        {
            byte[] record = new byte[Marshal.SizeOf(typeof(Pk_log_data_30))];
            Buffer.BlockCopy(extra, 0, record, 0, record.Length);
            Pk_log_data_30 log = (Pk_log_data_30)DataManager.ByteToStruct(record, new Pk_log_data_30());
            Time_info t = log.TimeInfo;
            string card = Encoding.ASCII.GetString(log.RFID);
            const string sql = "INSERT INTO tEnter (C_Date, C_Time, L_TID, L_UID, C_Name, C_Unique, C_Office, C_Post, " +
                "C_Card, L_UserType, L_Mode, L_MatchingType, L_Result, L_Device, L_Etc) " +
                "SELECT @date, @time, @tid, @uid, IFNULL(u.C_Name, ''), IFNULL(u.C_Unique, ''), " +
                "IFNULL(IF(u.L_Type = 0, e.C_Office, v.C_Office), ''), IFNULL(IF(u.L_Type = 0, e.C_Post, v.C_Post), ''), " +
                "@card, IFNULL(u.L_Type, 1), @mode, @matching, @result, @device, @etc " +
                "FROM (SELECT 1) one LEFT JOIN tUser u ON u.L_ID = @uid " +
                "LEFT JOIN tEmploye e ON e.L_UID = @uid LEFT JOIN tVisitor v ON v.L_UID = @uid";
            using (MySqlConnection c = Open())
            using (MySqlCommand cmd = new MySqlCommand(sql, c))
            {
                cmd.Parameters.AddWithValue("@date", string.Format("{0:d4}{1:d2}{2:d2}", t.year, t.mon, t.day));
                cmd.Parameters.AddWithValue("@time", string.Format("{0:d2}{1:d2}{2:d2}", t.hour, t.min, t.sec));
                cmd.Parameters.AddWithValue("@tid", terminalID);
                cmd.Parameters.AddWithValue("@uid", log.UserID);
                cmd.Parameters.AddWithValue("@card", card.Substring(0, (card + "\0").IndexOf('\0')));
                cmd.Parameters.AddWithValue("@mode", (int)log.Mode);
                cmd.Parameters.AddWithValue("@matching", (int)log.MatchingType);
                cmd.Parameters.AddWithValue("@result", (int)log.Result);
                cmd.Parameters.AddWithValue("@device", (int)log.Device);
                // The meal index of a meal terminal, read back from L_Etc.
                cmd.Parameters.AddWithValue("@etc", (int)t.dummy);
                cmd.ExecuteNonQuery();
            }
        }

        static List<byte[]> TerminalList()
        {
            List<byte[]> list = new List<byte[]>();
            using (MySqlConnection c = Open())
            using (MySqlCommand cmd = new MySqlCommand("SELECT L_ID, C_IPAddr FROM tTerminal ORDER BY L_ID", c))
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    // nTS stays 0: the terminal is not connected.
                    Terminal_status_2 t = new Terminal_status_2();
                    t.TerminalID = r.GetInt32(0);
                    string[] ip = r.IsDBNull(1) ? new string[0] : r.GetString(1).Trim().Split('.');
                    for (int k = 0; ip.Length == 4 && k < 4; k++)
                    {
                        byte.TryParse(ip[k], out t.TerminalIP[3 - k]);
                    }
                    list.Add(DataManager.StructToByte(t));
                }
            }
            return list;
        }

        static List<byte[]> ClientList()
        {
            List<byte[]> list = new List<byte[]>();
            foreach (Session s in LoggedOn())
            {
                // Client ID, user ID, IPv4 address as the logon sent it, 64 bytes of PC name.
                byte[] rec = new byte[76];
                BitConverter.GetBytes((int)s.ClientID).CopyTo(rec, 0);
                BitConverter.GetBytes(s.UserID).CopyTo(rec, 4);
                BitConverter.GetBytes(s.IpAddress).CopyTo(rec, 8);
                list.Add(rec);
            }
            return list;
        }

        static int BlankID(string table)
        {
            string sql = string.Format("SELECT MIN(a.id) FROM (SELECT 1 AS id UNION SELECT L_ID + 1 FROM {0}) a " +
                "WHERE a.id > 0 AND NOT EXISTS (SELECT 1 FROM {0} b WHERE b.L_ID = a.id)", table);
            using (MySqlConnection c = Open())
            using (MySqlCommand cmd = new MySqlCommand(sql, c))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        static List<Session> LoggedOn()
        {
            lock (sessions)
            {
                return sessions.FindAll(x => x.LoggedOn);
            }
        }

        static MySqlConnection Open()
        {
            MySqlConnection c = new MySqlConnection(connectionString);
            c.Open();
            return c;
        }

        static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + text);
        }
    }
}
