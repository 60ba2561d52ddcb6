// UdbServer: a stand-in for the UDB database server, on MariaDB.
// It reads the packets that dravalix.socket's UDBClient (over MySocket) writes to TCP, runs each command on
// MariaDB through MySqlConnector and answers in the layout UDBClient reads back.
// Settings (environment, as scripts/services.sh sets them): UDB_PORT (port to listen on, 9872),
// DB_SOCKET or DB_PORT (MariaDB), DB_NAME, DB_USER, DB_PASSWORD. The ODBC name the program is set
// up with (config/RManager.xml) is DB_NAME, any other names a database of its own (Session.Database);
// the user and password it sends map to that account. It listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MySqlConnector;

namespace UdbServer
{
    // One packet: [int size, counting these 4 bytes][byte type] then params [byte type][int len][len bytes].
    public class Packet
    {
        public byte Type;
        public List<Param> Params = new List<Param>();

        public Packet(byte type, params Param[] items)
        {
            Type = type;
            Params.AddRange(items);
        }

        public static Packet Read(Stream s)
        {
            byte[] head = ReadAll(s, 4);
            if (head == null)
            {
                return null;
            }
            int size = BitConverter.ToInt32(head, 0);
            if (size < 5)
            {
                throw new InvalidDataException("packet size " + size);
            }
            byte[] body = ReadAll(s, size - 4);
            if (body == null)
            {
                return null;
            }
            Packet p = new Packet(body[0]);
            int j = 1;
            while (j < body.Length)
            {
                Param pr = new Param();
                pr.Type = body[j];
                int len = BitConverter.ToInt32(body, j + 1);
                j += 5;
                pr.Data = new byte[len];
                Buffer.BlockCopy(body, j, pr.Data, 0, len);
                j += len;
                p.Params.Add(pr);
            }
            return p;
        }

        public void Write(Stream s)
        {
            int size = 5;
            foreach (Param pr in Params)
            {
                size += 5 + pr.Data.Length;
            }
            MemoryStream m = new MemoryStream(size);
            m.Write(BitConverter.GetBytes(size), 0, 4);
            m.WriteByte(Type);
            foreach (Param pr in Params)
            {
                m.WriteByte(pr.Type);
                m.Write(BitConverter.GetBytes(pr.Data.Length), 0, 4);
                m.Write(pr.Data, 0, pr.Data.Length);
            }
            s.Write(m.GetBuffer(), 0, size);
        }

        static byte[] ReadAll(Stream s, int n)
        {
            byte[] buf = new byte[n];
            int j = 0;
            while (j < n)
            {
                int r = s.Read(buf, j, n - j);
                if (r <= 0)
                {
                    return null;
                }
                j += r;
            }
            return buf;
        }
    }

    public class Param
    {
        public byte Type;
        public byte[] Data;
    }

    public static class Program
    {
        public static string ConnectionString;
        public static string DbName, DbUser, DbPassword, DbSocket, DbPort;

        static string Env(string name, string def)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? def : v;
        }

        public static void Main()
        {
            int port = int.Parse(Env("UDB_PORT", "9872"));
            DbSocket = Env("DB_SOCKET", "");
            DbPort = Env("DB_PORT", "3307");
            DbName = Env("DB_NAME", "dravalix");
            DbUser = Env("DB_USER", "dravalix");
            DbPassword = Env("DB_PASSWORD", "dravalix");

            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            if (DbSocket.Length > 0)
            {
                b.Server = DbSocket;
                b.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
            }
            else
            {
                b.Server = "127.0.0.1";
                b.Port = uint.Parse(DbPort);
            }
            b.Database = DbName;
            b.UserID = DbUser;
            b.Password = DbPassword;
            b.CharacterSet = "utf8mb4";
            b.AllowUserVariables = true;
            // Session.Open sets sql_mode NO_BACKSLASH_ESCAPES; parameters are quoted to match.
            b.NoBackslashEscapes = true;
            b.ConvertZeroDateTime = true;
            b.TreatTinyAsBoolean = false;
            b.GuidFormat = MySqlGuidFormat.None;
            b.DefaultCommandTimeout = 170;
            ConnectionString = b.ConnectionString;

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("listening on 127.0.0.1:" + port + ", database " + DbName + " as " + DbUser);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread t = new Thread(() => Serve(client));
                t.IsBackground = true;
                t.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            string peer = client.Client.RemoteEndPoint.ToString();
            Session session = new Session();
            try
            {
                using (client)
                using (NetworkStream s = client.GetStream())
                {
                    Packet req;
                    while ((req = Packet.Read(s)) != null)
                    {
                        session.Handle(req).Write(s);
                    }
                }
            }
            catch (Exception e)
            {
                Log(peer + " closed: " + e.Message);
            }
            finally
            {
                session.CloseDb();
            }
        }

        public static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + text);
        }
    }
}
