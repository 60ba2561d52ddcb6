/*
 * Runs each UDBClient command of one connection on that connection's own MariaDB connection.
 * Handle switches on the packet type and reads the string, integer and column-layout parameters.
 * It turns MySqlException, UdbError and any other exception into an RSP_ERROR packet whose one
 * parameter carries the code, typed with the error kind. A connect must come first, since every
 * query goes through Command, which fails with NHDBC while no connection is open. A fetch read
 * loads the whole result for later fetch gets to hand out one row at a time, and a fetch write
 * keeps the SQL and layout that each fetch put binds to; fetch end, a new connect or CloseDb
 * clears both. ToColumn and FromColumn convert between the client's C buffer layouts and
 * MySqlConnector's values, and Bind turns binary values aimed at integer columns into integers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace UdbServer
{
    // One client connection of UDBClient: its MariaDB connection, fetch cursor and pending fetch insert.
    public class Session
    {
        // UDBClient.DefCmd
        const byte CMD_SVRCONNECT = 1, CMD_ODBCGETSOURCE = 17, CMD_ODBCSETENTRY = 18, CMD_CONNECTOPT = 32,
            CMD_DBCONNECT = 33, CMD_DISCONNECT = 34, CMD_SETTRANSACTMODE = 35, CMD_RECORDREAD = 49,
            CMD_RECORDWRITE = 50, CMD_RECORDUPDATE = 51, CMD_RECORDDELETE = 52, CMD_FETCHREAD = 53,
            CMD_FETCHGET = 54, CMD_FETCHWRITE = 55, CMD_FETCHPUT = 56, CMD_FETCHEND = 57,
            CMD_GETRECORDCOUNT = 80, CMD_EXECUTEQUERY = 144, CMD_EXECUTETRANSACT = 145, CMD_BACKUPDB = 146,
            CMD_TESTFUNC = 153;
        // UDBClient.DefParamType
        const byte PMT_STRING = 0x11, PMT_VALUE4 = 0x14, PMT_COLDATA = 0x21,
            PMT_ERRORSYS = 0x91, PMT_ERRORDB = 0x93, PMT_ERRORETC = 0x94, PMT_ERRORCMD = 0x95;
        // UDBClient.DefRsp
        const byte RSP_OK = 0, RSP_NODATA = 1, RSP_ERROR = 0x99;
        // UDBClient.DefColType
        const byte COL_BINARY = 4, COL_VBINARY = 5, COL_LVBINARY = 6, COL_BYTE = 7, COL_SHORT = 8,
            COL_LONG = 9, COL_DOUBLE = 0x10, COL_TIMESTAMP = 0x11;
        // UDBClient.DefDB.DB_MYSQL
        const int DB_MYSQL = 4;

        // The client's Common.GetBytes/GetString use Encoding.Default unless its settings name another.
        static readonly Encoding Text = Encoding.Default;

        class Column
        {
            public byte Type;
            public int Size;
            public byte[] Data;
        }

        class UdbError : Exception
        {
            public byte Kind;
            public string Code;

            public UdbError(byte kind, string code, string message) : base(message)
            {
                Kind = kind;
                Code = code;
            }
        }

        // The integer columns of each database.table, for binary values bound to them.
        static readonly Dictionary<string, HashSet<string>> intColumns = new Dictionary<string, HashSet<string>>();

        MySqlConnection db;
        List<Column> fetchCols;
        List<object[]> fetchRows;
        int fetchNext;
        string putSql;
        List<Column> putCols;
        string lastSql;

        public Packet Handle(Packet req)
        {
            lastSql = null;
            try
            {
                switch (req.Type)
                {
                    case CMD_SVRCONNECT:
                        return new Packet(RSP_OK, Str("UdbServer (MariaDB stand-in)"));
                    case CMD_ODBCGETSOURCE:
                        using (MySqlConnection c = Open(Program.DbName))
                        {
                            return new Packet(RSP_OK, Int(DB_MYSQL), Str("MySQL " + c.ServerVersion));
                        }
                    case CMD_ODBCSETENTRY:
                    case CMD_CONNECTOPT:
                        // The data source is the one the settings name: there is no entry or option to keep.
                        return new Packet(RSP_OK);
                    case CMD_DBCONNECT:
                        CloseDb();
                        db = Open(Database(GetStr(req, 0)));
                        return new Packet(RSP_OK);
                    case CMD_DISCONNECT:
                        CloseDb();
                        return new Packet(RSP_OK);
                    case CMD_SETTRANSACTMODE:
                        Execute(GetInt(req, 0) == 0 ? "SET autocommit=0" : "SET autocommit=1", null);
                        return new Packet(RSP_OK);
                    case CMD_EXECUTETRANSACT:
                        Execute(GetInt(req, 0) == 1 ? "ROLLBACK" : "COMMIT", null);
                        return new Packet(RSP_OK);
                    case CMD_RECORDREAD:
                        {
                            List<Column> cols = Layout(req.Params[1].Data, false);
                            List<object[]> rows = Query(GetStr(req, 0), 1);
                            if (rows.Count == 0)
                            {
                                return new Packet(RSP_NODATA);
                            }
                            return new Packet(RSP_OK, RowData(cols, rows[0]));
                        }
                    case CMD_FETCHREAD:
                        fetchCols = Layout(req.Params[1].Data, false);
                        fetchRows = null;
                        fetchRows = Query(GetStr(req, 0), 0);
                        fetchNext = 0;
                        return new Packet(RSP_OK);
                    case CMD_FETCHGET:
                        if (fetchRows == null)
                        {
                            throw new UdbError(PMT_ERRORETC, "ERFET", "fetch get without fetch read");
                        }
                        if (fetchNext >= fetchRows.Count)
                        {
                            return new Packet(RSP_NODATA);
                        }
                        return new Packet(RSP_OK, RowData(fetchCols, fetchRows[fetchNext++]));
                    case CMD_FETCHWRITE:
                        putCols = Layout(req.Params[1].Data, false);
                        putSql = GetStr(req, 0);
                        return new Packet(RSP_OK);
                    case CMD_FETCHPUT:
                        if (putSql == null)
                        {
                            throw new UdbError(PMT_ERRORETC, "ERFET", "fetch put without fetch write");
                        }
                        Execute(putSql, Bind(putSql, PutValues(req.Params[0].Data)));
                        return new Packet(RSP_OK);
                    case CMD_FETCHEND:
                        fetchCols = putCols = null;
                        fetchRows = null;
                        putSql = null;
                        return new Packet(RSP_OK);
                    case CMD_RECORDWRITE:
                    case CMD_RECORDUPDATE:
                        {
                            List<object> values = new List<object>();
                            foreach (Column c in Layout(req.Params[1].Data, true))
                            {
                                values.Add(FromColumn(c.Type, c.Data));
                            }
                            Execute(GetStr(req, 0), Bind(GetStr(req, 0), values));
                            return new Packet(RSP_OK);
                        }
                    case CMD_RECORDDELETE:
                    case CMD_EXECUTEQUERY:
                        Execute(GetStr(req, 0), null);
                        return new Packet(RSP_OK);
                    case CMD_GETRECORDCOUNT:
                        {
                            List<object[]> rows = Query("select count(*) from " + GetStr(req, 0) + " " + GetStr(req, 1), 1);
                            return new Packet(RSP_OK, Int((int)ToLong(rows[0][0])));
                        }
                    case CMD_BACKUPDB:
                        Backup(GetStr(req, 0));
                        return new Packet(RSP_OK);
                    case CMD_TESTFUNC:
                        if (db != null && !db.Ping())
                        {
                            throw new UdbError(PMT_ERRORDB, "08S01", "database connection lost");
                        }
                        return new Packet(RSP_OK);
                    default:
                        throw new UdbError(PMT_ERRORCMD, "ERCMD", "command " + req.Type + " is not one UDBClient sends");
                }
            }
            catch (MySqlException e)
            {
                return Error(req, PMT_ERRORDB, e.SqlState ?? "HY000", e.Message);
            }
            catch (UdbError e)
            {
                return Error(req, e.Kind, e.Code, e.Message);
            }
            catch (Exception e)
            {
                return Error(req, PMT_ERRORSYS, "ERFMT", e.ToString());
            }
        }

        Packet Error(Packet req, byte kind, string code, string message)
        {
            Program.Log("cmd " + req.Type + " error " + code + ": " + message + (lastSql != null ? " | " + lastSql : ""));
            Param p = Str(code);
            p.Type = kind;
            return new Packet(RSP_ERROR, p);
        }

        public void CloseDb()
        {
            fetchCols = putCols = null;
            fetchRows = null;
            putSql = null;
            if (db != null)
            {
                db.Dispose();
                db = null;
            }
        }

        static MySqlConnection Open(string database)
        {
            MySqlConnection c = new MySqlConnection(new MySqlConnectionStringBuilder(Program.ConnectionString) { Database = database }.ConnectionString);
            c.Open();
            // The program's SQL quotes literals as SQL Server, Access and Oracle do: a backslash is a plain character.
            using (MySqlCommand cmd = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", c))
            {
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        // The ODBC name the program is set up with is DB_NAME; any other ODBC name is a database of
        // that name, made with DB_NAME's tables when it is first connected.
        static string Database(string odbcName)
        {
            if (string.Equals(odbcName, Program.DbName, StringComparison.OrdinalIgnoreCase))
            {
                return Program.DbName;
            }
            string name = "`" + odbcName.Replace("`", "``") + "`";
            lock (intColumns)
            using (MySqlConnection c = Open(Program.DbName))
            using (MySqlCommand cmd = new MySqlCommand("CREATE DATABASE IF NOT EXISTS " + name + " CHARACTER SET utf8mb4", c))
            {
                if (cmd.ExecuteNonQuery() > 0)
                {
                    cmd.CommandText = "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE'";
                    List<string> tables = new List<string>();
                    using (MySqlDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            tables.Add(r.GetString(0));
                        }
                    }
                    foreach (string t in tables)
                    {
                        cmd.CommandText = "CREATE TABLE " + name + ".`" + t + "` LIKE `" + t + "`";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            return odbcName;
        }

        // As ODBC does, a binary value bound to an integer column of an insert or update is the
        // integer its little-endian bytes hold.
        List<object> Bind(string sql, List<object> values)
        {
            Match m = Regex.Match(sql, @"^\s*(?:insert\s+into\s+(\w+)\s*\(([^)]*)\)|update\s+(\w+)\s+set\s+(.*))",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success || !values.Exists(v => v is byte[]))
            {
                return values;
            }
            string table = (m.Groups[1].Value + m.Groups[3].Value).ToLowerInvariant();
            List<string> names = new List<string>();
            foreach (Match n in Regex.Matches(m.Groups[2].Value + "," + m.Groups[4].Value, @"(\w+)\s*(?:,|=\s*\?)"))
            {
                names.Add(n.Groups[1].Value);
            }
            HashSet<string> ints;
            lock (intColumns)
            {
                if (!intColumns.TryGetValue(db.Database + "." + table, out ints))
                {
                    ints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (MySqlCommand c = Command("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() " +
                        "AND TABLE_NAME = ? AND DATA_TYPE LIKE '%int'", new List<object> { table }))
                    using (MySqlDataReader r = c.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            ints.Add(r.GetString(0));
                        }
                    }
                    intColumns[db.Database + "." + table] = ints;
                }
            }
            for (int i = 0; i < values.Count && i < names.Count; i++)
            {
                if (values[i] is byte[] && ints.Contains(names[i]))
                {
                    values[i] = FromColumn(COL_LONG, (byte[])values[i]);
                }
            }
            return values;
        }

        MySqlCommand Command(string sql, List<object> values)
        {
            if (db == null)
            {
                throw new UdbError(PMT_ERRORETC, "NHDBC", "no database connection");
            }
            lastSql = sql;
            MySqlCommand c = new MySqlCommand(sql, db);
            if (values != null)
            {
                foreach (object v in values)
                {
                    c.Parameters.Add(new MySqlParameter { Value = v ?? DBNull.Value });
                }
            }
            return c;
        }

        void Execute(string sql, List<object> values)
        {
            using (MySqlCommand c = Command(sql, values))
            {
                c.ExecuteNonQuery();
            }
        }

        // max 0 reads every row.
        List<object[]> Query(string sql, int max)
        {
            List<object[]> rows = new List<object[]>();
            using (MySqlCommand c = Command(sql, null))
            using (MySqlDataReader r = c.ExecuteReader())
            {
                while ((max == 0 || rows.Count < max) && r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        void Backup(string file)
        {
            if (file.Length == 0)
            {
                string dir = Program.DbSocket.Length > 0 ? Path.GetDirectoryName(Path.GetFullPath(Program.DbSocket)) : Environment.CurrentDirectory;
                file = Path.Combine(dir, Program.DbName + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".sql");
            }
            string where = Program.DbSocket.Length > 0 ? "--socket=\"" + Program.DbSocket + "\"" : "-h 127.0.0.1 -P " + Program.DbPort;
            ProcessStartInfo psi = new ProcessStartInfo("mysqldump",
                "--no-defaults --single-transaction " + where + " -u \"" + Program.DbUser +
                "\" --result-file=\"" + file + "\" \"" + Program.DbName + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["MYSQL_PWD"] = Program.DbPassword;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new UdbError(PMT_ERRORETC, "ERRFL", "mysqldump: " + err);
                }
            }
            Program.Log("backup written to " + file);
        }

        #region packet items
        static Param Str(string s)
        {
            byte[] b = Text.GetBytes(s);
            Param p = new Param { Type = PMT_STRING, Data = new byte[b.Length + 1] };
            Buffer.BlockCopy(b, 0, p.Data, 0, b.Length);
            return p;
        }

        static Param Int(int v)
        {
            return new Param { Type = PMT_VALUE4, Data = BitConverter.GetBytes(v) };
        }

        static string GetStr(Packet req, int i)
        {
            byte[] d = req.Params[i].Data;
            return Text.GetString(d, 0, Zero(d, 0, d.Length));
        }

        static int GetInt(Packet req, int i)
        {
            return BitConverter.ToInt32(req.Params[i].Data, 0);
        }

        // Length up to the first zero byte.
        static int Zero(byte[] d, int off, int len)
        {
            int z = Array.IndexOf<byte>(d, 0, off, len);
            return z < 0 ? len : z - off;
        }

        // Column layout: [byte type][int size] and, for writes and updates, size bytes of data.
        static List<Column> Layout(byte[] d, bool withData)
        {
            List<Column> cols = new List<Column>();
            int j = 0;
            while (j + 5 <= d.Length)
            {
                Column c = new Column { Type = d[j], Size = BitConverter.ToInt32(d, j + 1) };
                j += 5;
                if (withData)
                {
                    c.Data = new byte[c.Size];
                    Buffer.BlockCopy(d, j, c.Data, 0, c.Size);
                    j += c.Size;
                }
                cols.Add(c);
            }
            return cols;
        }

        // Fetch put data: [int len][len bytes] for each column of the fetch write layout.
        List<object> PutValues(byte[] d)
        {
            List<object> values = new List<object>();
            int j = 0;
            foreach (Column c in putCols)
            {
                int len = BitConverter.ToInt32(d, j);
                byte[] v = new byte[len];
                Buffer.BlockCopy(d, j + 4, v, 0, len);
                j += 4 + len;
                values.Add(FromColumn(c.Type, v));
            }
            return values;
        }

        // Row data: [int len][len bytes] for each column of the layout.
        static Param RowData(List<Column> cols, object[] row)
        {
            MemoryStream m = new MemoryStream();
            for (int i = 0; i < cols.Count; i++)
            {
                byte[] v = ToColumn(i < row.Length ? row[i] : null, cols[i]);
                m.Write(BitConverter.GetBytes(v.Length), 0, 4);
                m.Write(v, 0, v.Length);
            }
            return new Param { Type = PMT_COLDATA, Data = m.ToArray() };
        }
        #endregion

        #region column values
        // A value as the client's buffer of that column type holds it (the ODBC C layouts).
        static byte[] ToColumn(object v, Column c)
        {
            switch (c.Type)
            {
                case COL_BYTE:
                    return new byte[] { (byte)ToLong(v) };
                case COL_SHORT:
                    return BitConverter.GetBytes((short)ToLong(v));
                case COL_LONG:
                    return BitConverter.GetBytes((int)ToLong(v));
                case COL_DOUBLE:
                    return BitConverter.GetBytes(ToDouble(v));
                case COL_TIMESTAMP:
                    return Timestamp(v);
                case COL_BINARY:
                case COL_VBINARY:
                case COL_LVBINARY:
                    {
                        // ODBC hands an integer column to a binary buffer as the integer's own bytes.
                        TypeCode t = v == null ? TypeCode.Empty : Type.GetTypeCode(v.GetType());
                        if (t >= TypeCode.SByte && t <= TypeCode.UInt64)
                        {
                            return Cut(BitConverter.GetBytes(ToLong(v)), c.Size);
                        }
                        byte[] b = v == null ? new byte[0] : v as byte[] ?? Text.GetBytes(ToText(v));
                        return Cut(b, c.Size);
                    }
                default:
                    // Text leaves room for the zero the client puts after it.
                    if (v == null)
                    {
                        return new byte[0];
                    }
                    if (v is byte[])
                    {
                        return Cut((byte[])v, c.Size - 1);
                    }
                    return Fit(ToText(v), c.Size - 1);
            }
        }

        static object FromColumn(byte type, byte[] d)
        {
            switch (type)
            {
                case COL_BYTE:
                    return d.Length > 0 ? d[0] : (byte)0;
                case COL_SHORT:
                    return (short)LittleEndian(d, 2);
                case COL_LONG:
                    return (int)LittleEndian(d, 4);
                case COL_DOUBLE:
                    return d.Length >= 8 ? BitConverter.ToDouble(d, 0) : 0.0;
                case COL_TIMESTAMP:
                    if (d.Length < 12)
                    {
                        return null;
                    }
                    return new DateTime(BitConverter.ToInt16(d, 0), BitConverter.ToUInt16(d, 2), BitConverter.ToUInt16(d, 4),
                        BitConverter.ToUInt16(d, 6), BitConverter.ToUInt16(d, 8), BitConverter.ToUInt16(d, 10));
                case COL_BINARY:
                case COL_VBINARY:
                case COL_LVBINARY:
                    return d;
                default:
                    return Text.GetString(d, 0, Zero(d, 0, d.Length));
            }
        }

        static long LittleEndian(byte[] d, int width)
        {
            long v = 0;
            for (int i = Math.Min(width, d.Length) - 1; i >= 0; i--)
            {
                v = (v << 8) | d[i];
            }
            return v;
        }

        static byte[] Cut(byte[] b, int max)
        {
            if (max < 0)
            {
                max = 0;
            }
            if (b.Length <= max)
            {
                return b;
            }
            byte[] r = new byte[max];
            Buffer.BlockCopy(b, 0, r, 0, max);
            return r;
        }

        // The text's bytes, cut at a character boundary to at most max bytes.
        static byte[] Fit(string s, int max)
        {
            int n = 0, bytes = 0;
            while (n < s.Length)
            {
                int w = char.IsHighSurrogate(s[n]) && n + 1 < s.Length ? 2 : 1;
                int c = Text.GetByteCount(s.Substring(n, w));
                if (bytes + c > max)
                {
                    break;
                }
                bytes += c;
                n += w;
            }
            return Text.GetBytes(s.Substring(0, n));
        }

        static string ToText(object v)
        {
            if (v is DateTime)
            {
                return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (v is IFormattable)
            {
                return ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            }
            return v.ToString();
        }

        static long ToLong(object v)
        {
            if (v == null || v is byte[] || v is DateTime || v is TimeSpan)
            {
                return 0;
            }
            if (v is string)
            {
                double d;
                return double.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (long)d : 0;
            }
            if (v is ulong)
            {
                return unchecked((long)(ulong)v);
            }
            return Convert.ToInt64(v, CultureInfo.InvariantCulture);
        }

        static double ToDouble(object v)
        {
            if (v == null || v is byte[] || v is DateTime || v is TimeSpan)
            {
                return 0;
            }
            if (v is string)
            {
                double d;
                return double.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        // year (short), month, day, hour, minute, second (ushort) and fraction in nanoseconds (uint).
        static byte[] Timestamp(object v)
        {
            byte[] b = new byte[16];
            DateTime t;
            if (v is DateTime)
            {
                t = (DateTime)v;
            }
            else if (v == null || !DateTime.TryParse(ToText(v), CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
            {
                return b;
            }
            ushort[] parts = { (ushort)t.Year, (ushort)t.Month, (ushort)t.Day, (ushort)t.Hour, (ushort)t.Minute, (ushort)t.Second };
            for (int i = 0; i < parts.Length; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes(parts[i]), 0, b, i * 2, 2);
            }
            Buffer.BlockCopy(BitConverter.GetBytes((uint)(t.Ticks % TimeSpan.TicksPerSecond * 100)), 0, b, 12, 4);
            return b;
        }
        #endregion
    }
}
