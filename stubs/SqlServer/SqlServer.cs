// Stand-in for the program's central Microsoft SQL Server (catalog ACE). Not Microsoft's code: a small server that
// speaks as much TDS 7.4 as Mono's managed SqlClient uses with this project (PRELOGIN without encryption, LOGIN7 with
// any login, except that a login named in Logins must give its password; SQL batches, sp_executesql RPC calls, several
// result sets, BeginTransaction/Commit/Rollback requests) and hands every statement to SQLite (Mono.Data.Sqlite),
// rewriting only the T-SQL the project's queries use: + between strings, getdate() and Datediff(year, a, b). Columns go
// back typed after the tables' declared types.
// Start: mono SqlServerStandIn.exe PORT [DATABASE_FILE]   (127.0.0.1; the database is made from ACE_Server.sql)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class SqlServer
    {
        TcpListener listener;
        string connectionString;
        // 有密码的登录名：登录名 → 密码；不在其中的登录名一律放行
        public readonly Dictionary<string, string> Logins = new Dictionary<string, string>();

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static SqlServer Start(int port, string databaseFile)
        {
            SqlServer server = new SqlServer();
            bool create = !File.Exists(databaseFile);
            server.connectionString = "Data Source=" + databaseFile + ";Version=3";
            if (create)
            {
                using (SqliteConnection db = new SqliteConnection(server.connectionString))
                {
                    db.Open();
                    string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ACE_Server.sql"));
                    new SqliteCommand(schema, db).ExecuteNonQuery();
                }
            }
            server.listener = new TcpListener(IPAddress.Loopback, port);
            server.listener.Start();
            new Thread(server.Accept) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => new Session(client, connectionString, Logins).Run()) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // 已停止
            }
        }

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ACE.db3");
            Start(port, file);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1,{0} ({1})", port, file);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// 一个客户端连接：读 TDS 消息，交给 SQLite，写回令牌流
    /// </summary>
    class Session
    {
        const int PacketSize = 4096;
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly SqliteConnection db;
        readonly Dictionary<string, string> logins;
        SqliteTransaction transaction;
        long transactionId;
        MemoryStream reply;
        BinaryWriter w;

        public Session(TcpClient client, string connectionString, Dictionary<string, string> logins)
        {
            this.client = client;
            this.logins = logins;
            stream = client.GetStream();
            db = new SqliteConnection(connectionString);
            db.Open();
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    NewReply();
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(msg); break;
                        case 0x01: Batch(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), null, false); break;
                        case 0x03: Rpc(msg); break;
                        case 0x0E: TransactionRequest(msg); break;
                        default: Done(0xFD, 0x0020, 0); break;
                    }
                    Send();
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                if (transaction != null) transaction.Rollback();
                db.Close();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type)
        {
            MemoryStream msg = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFull(header, 8)) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadFull(body, body.Length)) return null;
                msg.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return msg.ToArray();
            }
        }

        bool ReadFull(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        void NewReply()
        {
            reply = new MemoryStream();
            w = new BinaryWriter(reply);
        }

        void Send()
        {
            byte[] data = reply.ToArray();
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + n >= data.Length;
                int length = n + 8;
                byte[] header = { 0x04, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0, 0, id++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, n);
                offset += n;
            } while (offset < data.Length);
        }

        static int SkipHeaders(byte[] msg)
        {
            return BitConverter.ToInt32(msg, 0);
        }

        // 预登录：版本、不支持加密、实例名匹配、无 MARS
        void PreLogin()
        {
            // Encryption is answered as not supported (0x02) on every connection, unlike SQL
            // Server, which can negotiate TLS, so a client that demands encryption cannot connect
            // to this stub.
            byte[][] options = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write(tokens[i]);
                w.Write((byte)(offset >> 8)); w.Write((byte)offset);
                w.Write((byte)0); w.Write((byte)options[i].Length);
                offset += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] o in options) w.Write(o);
        }

        // LOGIN7：用户名与密码在偏移表中（40、44 处），密码每字节异或 0xA5 后再交换高低半字节
        void Login(byte[] msg)
        {
            string user = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 40), BitConverter.ToUInt16(msg, 42) * 2);
            int offset = BitConverter.ToUInt16(msg, 44);
            byte[] password = new byte[BitConverter.ToUInt16(msg, 46) * 2];
            for (int i = 0; i < password.Length; i++)
            {
                int b = msg[offset + i] ^ 0xA5;
                password[i] = (byte)((b << 4) | (b >> 4));
            }
            string expected;
            // A login missing from Logins gets in with any password in this stub, unlike SQL
            // Server, which rejects unknown logins with error 18456; only names listed in Logins
            // have their password checked.
            if (logins.TryGetValue(user, out expected) && expected != Encoding.Unicode.GetString(password))
            {
                Error(18456, "Login failed for user '" + user + "'.");
                return;
            }
            // The database is always reported as ace, whatever database LOGIN7 named; SQL Server
            // instead switches to the requested database or fails the login when it cannot open
            // it.
            EnvChange(1, BVarChar("ace"), BVarChar("master"));
            EnvChange(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
            EnvChange(4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
            byte[] prog = BVarChar("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + prog.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(prog);
            w.Write(new byte[] { 11, 0, 0x0C, 0x38 });
            Done(0xFD, 0, 0);
        }

        void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        static byte[] BVarChar(string s)
        {
            byte[] b = new byte[1 + s.Length * 2];
            b[0] = (byte)s.Length;
            Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
            return b;
        }

        void Done(byte token, ushort status, long rows)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0xC1);
            w.Write(rows);
        }

        // 事务管理请求：5 开始，7 提交，8 回滚
        void TransactionRequest(byte[] msg)
        {
            int request = BitConverter.ToUInt16(msg, SkipHeaders(msg));
            byte[] id = BitConverter.GetBytes(transactionId);
            if (request == 5)
            {
                transaction = db.BeginTransaction();
                id = BitConverter.GetBytes(++transactionId);
                EnvChange(8, Prefixed(id), new byte[] { 0 });
            }
            else if (transaction != null)
            {
                // Any request other than 5 and 7 rolls back the open transaction here, a
                // save-point request included, whereas SQL Server handles that request without
                // ending the transaction.
                if (request == 7) transaction.Commit(); else transaction.Rollback();
                transaction = null;
                EnvChange((byte)(request == 7 ? 9 : 10), new byte[] { 0 }, Prefixed(id));
            }
            Done(0xFD, 0, 0);
        }

        static byte[] Prefixed(byte[] b)
        {
            byte[] r = new byte[b.Length + 1];
            r[0] = (byte)b.Length;
            b.CopyTo(r, 1);
            return r;
        }

        // sp_executesql：语句、参数声明、参数值
        void Rpc(byte[] msg)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(msg));
            r.BaseStream.Position = SkipHeaders(msg);
            int nameLength = r.ReadUInt16();
            // The procedure name or id is skipped, so every RPC runs as sp_executesql: parameter 0
            // is the statement, parameter 1 (the declarations) is dropped and the rest bind by
            // name, where SQL Server runs the procedure actually named.
            if (nameLength == 0xFFFF) r.ReadUInt16(); else r.ReadBytes(nameLength * 2);
            r.ReadUInt16();
            string sql = null;
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            int index = 0;
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                object value = ReadValue(r);
                if (index == 0) sql = (string)value;
                else if (index > 1) parameters.Add(new SqliteParameter(name, value is DBNull ? null : value));
                index++;
            }
            Batch(sql, parameters, true);
        }

        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    {
                        r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return DBNull.Value;
                        byte[] b = r.ReadBytes(len);
                        if (type == 0x26) return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                        if (type == 0x68) return b[0] != 0 ? 1 : 0;
                        if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        return DateText(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                    }
                case 0x6A: case 0x6C:
                    {
                        r.ReadByte(); r.ReadByte();
                        int scale = r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return DBNull.Value;
                        bool positive = r.ReadByte() == 1;
                        byte[] m = new byte[16];
                        r.ReadBytes(len - 1).CopyTo(m, 0);
                        decimal d = new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, (byte)scale);
                        return d;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = r.ReadUInt16();
                        bool text = type != 0xA5 && type != 0xAD;
                        if (text) r.ReadBytes(5);
                        byte[] b;
                        if (max == 0xFFFF)
                        {
                            if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                            MemoryStream plp = new MemoryStream();
                            for (int chunk = r.ReadInt32(); chunk > 0; chunk = r.ReadInt32()) plp.Write(r.ReadBytes(chunk), 0, chunk);
                            b = plp.ToArray();
                        }
                        else
                        {
                            int len = r.ReadUInt16();
                            if (len == 0xFFFF) return DBNull.Value;
                            b = r.ReadBytes(len);
                        }
                        if (!text) return b;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Default.GetString(b);
                    }
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
            }
        }

        static string DateText(DateTime d)
        {
            return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        void Batch(string sql, List<SqliteParameter> parameters, bool rpc)
        {
            try
            {
                SqliteCommand command = new SqliteCommand(ToSqlite(sql), db, transaction);
                if (parameters != null) foreach (SqliteParameter p in parameters) command.Parameters.Add(p);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    bool any = false;
                    do
                    {
                        if (reader.FieldCount == 0) continue;
                        ResultSet(reader, rpc);
                        any = true;
                    } while (reader.NextResult());
                    if (!any) Done((byte)(rpc ? 0xFF : 0xFD), (ushort)(rpc ? 0x0011 : 0x0010), Math.Max(reader.RecordsAffected, 0));
                }
                if (rpc) { w.Write((byte)0x79); w.Write(0); Done(0xFE, 0, 0); }
                else Done(0xFD, 0, 0);
            }
            catch (Exception e)
            {
                // Every failure, SQLite syntax and constraint errors included, comes back as error
                // 50000 with SQLite's message, unlike SQL Server, which gives its own numbers such
                // as 2627 for a duplicate key.
                Error(50000, e.Message);
            }
        }

        // 错误令牌与带错误状态的 DONE
        void Error(int number, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            byte[] server = BVarChar("ACE");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
            w.Write(number); w.Write((byte)1); w.Write((byte)16);
            w.Write((ushort)(text.Length / 2)); w.Write(text);
            w.Write(server); w.Write((byte)0); w.Write(1);
            Done(0xFD, 0x0002, 0);
        }

        // 列类型：按表的声明类型，表达式按第一行的值
        void ResultSet(SqliteDataReader reader, bool rpc)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = reader.GetValue(i);
                rows.Add(row);
            }
            int n = reader.FieldCount;
            char[] kinds = new char[n];
            int[] scales = new int[n];
            w.Write((byte)0x81);
            w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                string decl = (reader.GetDataTypeName(i) ?? "").ToLower();
                object first = rows.Count > 0 ? rows[0][i] : null;
                // Types come from the declared type by substring, or for expressions from the
                // first row's value with text as fallback; SQL Server reports each column's real
                // type, whereas here an expression whose first value is null arrives as nvarchar.
                kinds[i] = decl.Contains("int") ? 'i' : decl.Contains("dec") || decl.Contains("num") ? 'd' : decl.Contains("date") || decl.Contains("time") ? 't'
                    : decl.Contains("char") || decl.Contains("text") ? 's' : decl.Contains("float") || decl.Contains("real") || decl.Contains("double") ? 'f'
                    : decl.Contains("bit") ? 'b' : decl.Contains("blob") || decl.Contains("binary") ? 'y'
                    : first is long || first is int ? 'i' : first is double ? 'f' : first is byte[] ? 'y' : 's';
                Match m = Regex.Match(decl, @",\s*(\d+)");
                scales[i] = m.Success ? int.Parse(m.Groups[1].Value) : 0;
                w.Write(0);
                w.Write((ushort)0x0009);
                switch (kinds[i])
                {
                    case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                    // Every decimal goes out with precision 38 and the scale from the declared
                    // type, or 0 when it has none, not the column's own precision as in SQL
                    // Server.
                    case 'd': w.Write(new byte[] { 0x6A, 17, 38, (byte)scales[i] }); break;
                    case 't': w.Write(new byte[] { 0x6F, 8 }); break;
                    case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                    case 'b': w.Write(new byte[] { 0x68, 1 }); break;
                    case 'y': w.Write((byte)0xA5); w.Write((ushort)8000); break;
                    default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                }
                w.Write(BVarChar(reader.GetName(i)));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++) WriteValue(kinds[i], scales[i], row[i]);
            }
            Done((byte)(rpc ? 0xFF : 0xFD), (ushort)(0x0010 | (rpc ? 0 : 0x0001)), rows.Count);
        }

        void WriteValue(char kind, int scale, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (kind)
            {
                case 'i':
                    if (isNull) { w.Write((byte)0); break; }
                    w.Write((byte)4); w.Write(Convert.ToInt32(value)); break;
                case 'b':
                    if (isNull) { w.Write((byte)0); break; }
                    w.Write((byte)1); w.Write((byte)(Convert.ToInt64(value) != 0 ? 1 : 0)); break;
                case 'f':
                    if (isNull) { w.Write((byte)0); break; }
                    w.Write((byte)8); w.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture)); break;
                case 'd':
                    {
                        if (isNull) { w.Write((byte)0); break; }
                        decimal d = Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture), scale);
                        decimal whole = Math.Abs(d) * (decimal)Math.Pow(10, scale);
                        int[] bits = decimal.GetBits(decimal.Truncate(whole));
                        w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1));
                        w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                        break;
                    }
                case 't':
                    {
                        if (isNull) { w.Write((byte)0); break; }
                        DateTime t = value is DateTime ? (DateTime)value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
                        w.Write((byte)8);
                        w.Write((int)(t.Date - new DateTime(1900, 1, 1)).TotalDays);
                        w.Write((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 3 / 10));
                        break;
                    }
                default:
                    {
                        if (isNull) { w.Write((ushort)0xFFFF); break; }
                        byte[] b = value as byte[] ?? (kind == 'y' ? Encoding.UTF8.GetBytes(value.ToString()) : Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture)));
                        w.Write((ushort)b.Length); w.Write(b);
                        break;
                    }
            }
        }

        /// <summary>
        /// 把项目查询用到的 T-SQL 改写为 SQLite：字符串的 +、getdate()、Datediff(year, a, b)
        /// </summary>
        public static string ToSqlite(string sql)
        {
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                // + becomes || only beside a string literal, so + between two string columns or
                // parameters stays numeric addition in SQLite, while T-SQL would concatenate them.
                if (c == '+' && !quoted && (NextNonSpace(sql, i, -1) == '\'' || NextNonSpace(sql, i, 1) == '\''))
                    sb.Append("||");
                else
                    sb.Append(c);
            }
            // getdate() becomes SQLite's local time as text in whole seconds, where SQL Server
            // returns a datetime value carrying milliseconds.
            sql = Regex.Replace(sb.ToString(), @"getdate\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            Match m;
            while ((m = Regex.Match(sql, @"datediff\(\s*year\s*,", RegexOptions.IgnoreCase)).Success)
            {
                int depth = 0, start = m.Index + m.Length, comma = -1, end = start;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && depth-- == 0) break;
                    else if (sql[end] == ',' && depth == 0) comma = end;
                }
                string a = sql.Substring(start, comma - start), b = sql.Substring(comma + 1, end - comma - 1);
                sql = sql.Substring(0, m.Index) + "(CAST(strftime('%Y'," + b + ") AS INTEGER)-CAST(strftime('%Y'," + a + ") AS INTEGER))" + sql.Substring(end + 1);
            }
            return sql;
        }

        static char NextNonSpace(string s, int i, int step)
        {
            for (i += step; i >= 0 && i < s.Length; i += step)
            {
                if (!char.IsWhiteSpace(s[i])) return s[i];
            }
            return ' ';
        }
    }
}
