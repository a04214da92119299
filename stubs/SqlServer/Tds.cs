// Stand-in for SQL Server: one client connection speaking TDS (prelogin, login, SQL batch, RPC, attention).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    partial class TdsSession
    {
        static readonly Regex s_use = new Regex(@"^use (?:\[((?:[^\]]|\]\])+)\]|([^\s\[;]+)) ?;?$", RegexOptions.IgnoreCase);
        readonly TcpClient m_client;
        readonly Stream m_stream;
        readonly Server m_server;
        readonly int m_spid;
        Database m_db;
        int m_packetSize = 4096;

        public TdsSession(TcpClient client, Server server, int spid)
        {
            m_client = client;
            m_stream = client.GetStream();
            m_server = server;
            m_spid = spid;
        }

        public void Run()
        {
            try
            {
                using (m_client)
                {
                    byte type;
                    byte[] msg;
                    while ((msg = Read(out type)) != null)
                    {
                        if (type == 0x12)
                            Send(PreLoginReply());
                        else if (type == 0x10)
                        {
                            if (!Login(msg))
                                return;
                        }
                        else if (m_db == null)
                            return;
                        else if (type == 0x01)
                            Execute(SqlText(msg), false);
                        else if (type == 0x03)
                            Rpc(msg);
                        else if (type == 0x06)
                            Send(new Tokens().Done(0xFD, 0x20, 0, 0));
                        else
                            Send(new Tokens().Error(40000, 16, string.Format("Unsupported TDS request type 0x{0:X2}.", type)).Done(0xFD, 0x02, 0, 0));
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }

        byte[] Read(out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(header))
                    return null;
                type = header[0];
                byte[] part = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(part))
                    return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0)
                    return body.ToArray();
            }
        }

        bool ReadFully(byte[] buffer)
        {
            for (int got = 0, n; got < buffer.Length; got += n)
                if ((n = m_stream.Read(buffer, got, buffer.Length - got)) <= 0)
                    return false;
            return true;
        }

        // Sends a reply (packet type 0x04), split into packets of the negotiated size.
        void Send(Tokens tokens)
        {
            byte[] payload = tokens.ToArray();
            int pos = 0;
            byte packetId = 0;
            do
            {
                int len = Math.Min(m_packetSize - 8, payload.Length - pos);
                byte[] packet = new byte[len + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(pos + len >= payload.Length ? 0x01 : 0x00);
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                packet[4] = (byte)(m_spid >> 8);
                packet[5] = (byte)m_spid;
                packet[6] = ++packetId;
                Buffer.BlockCopy(payload, pos, packet, 8, len);
                m_stream.Write(packet, 0, packet.Length);
                pos += len;
            } while (pos < payload.Length);
        }

        // PRELOGIN options: VERSION 13.0.4001, ENCRYPTION 0x02 (not supported), INSTOPT 0, THREADID (empty), MARS off.
        static Tokens PreLoginReply()
        {
            Tokens t = new Tokens();
            int[][] options = { new[] { 0, 6 }, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 3, 0 }, new[] { 4, 1 } };
            int offset = options.Length * 5 + 1;
            foreach (int[] o in options)
            {
                t.Byte(o[0]).BigEndian16(offset).BigEndian16(o[1]);
                offset += o[1];
            }
            return t.Byte(0xFF).Bytes(new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 }).Byte(0x02).Byte(0).Byte(0);
        }

        bool Login(byte[] m)
        {
            string user = LoginString(m, 40), database = LoginString(m, 68);
            byte[] pwd = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0; i < pwd.Length; i++)
            {
                int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5;
                pwd[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            Tokens t = new Tokens();
            // Only the server's single configured login is accepted.
            if (!string.Equals(user, m_server.Login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pwd) != m_server.Password)
            {
                Send(t.Error(18456, 14, "Login failed for user '" + user + "'.").Done(0xFD, 0x02, 0, 0));
                return false;
            }
            // An empty database name means master here, while SQL Server uses the login's default
            // database.
            Database db = m_server.Find(database.Length == 0 ? "master" : database);
            if (db == null)
            {
                Send(t.Error(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.").Done(0xFD, 0x02, 0, 0));
                return false;
            }
            m_db = db;
            int size = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            t.EnvChange(1, db.Name, "master");
            // The collation sent is the same fixed one for every database, where SQL Server sends
            // the collation of the database being opened.
            t.Byte(0xE3).Prefixed(new Tokens().Byte(7).Byte(5).Bytes(Tokens.Collation).Byte(0));
            t.EnvChange(4, size.ToString(), m_packetSize.ToString());
            // The LOGINACK echoes the TDS version the client asked for, bytes 4 to 7 reversed, so
            // any requested version is accepted. SQL Server answers with the version it agrees to.
            Tokens ack = new Tokens().Byte(1).Bytes(new byte[] { m[7], m[6], m[5], m[4] }).BVarChar("Microsoft SQL Server").Bytes(new byte[] { 13, 0, 0x0F, 0xA1 });
            Send(t.Byte(0xAD).Prefixed(ack).Done(0xFD, 0, 0, 0));
            m_packetSize = size;
            return true;
        }

        static string LoginString(byte[] m, int pos)
        {
            return Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, pos), BitConverter.ToUInt16(m, pos + 2) * 2);
        }

        // SQL batch: ALL_HEADERS (its first 4 bytes are its total length), then the UTF-16 text.
        static string SqlText(byte[] m)
        {
            int headers = BitConverter.ToInt32(m, 0);
            return Encoding.Unicode.GetString(m, headers, m.Length - headers);
        }

        void Execute(string sql, bool rpc)
        {
            Tokens t = new Tokens();
            string text = Queries.Normalize(sql);
            int status = 0, command = 0, count = 0;
            try
            {
                Match use = s_use.Match(text);
                if (use.Success)
                {
                    string name = use.Groups[1].Success ? use.Groups[1].Value.Replace("]]", "]") : use.Groups[2].Value;
                    Database db = m_server.Find(name);
                    if (db == null)
                        throw new SqlError(911, 16, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                    t.EnvChange(1, db.Name, m_db.Name);
                    m_db = db;
                }
                else if (!RunScript(sql, t))
                {
                    Result r = Queries.Answer(m_server, m_db, text);
                    t.Result(r);
                    status = 0x10;
                    command = 0xC1;
                    count = r.Rows.Count;
                }
            }
            catch (SqlError e)
            {
                Console.Error.WriteLine("error {0}: {1}", e.Number, e.Message);
                t.Error(e.Number, e.Class, e.Message);
                status = 0x02;
            }
            if (rpc)
                t.Done(0xFF, status | 0x01, command, count).Byte(0x79).Int(0).Done(0xFE, status & 0x02, 0xE0, 0);
            else
                t.Done(0xFD, status, command, count);
            Send(t);
        }

        // RPC: sp_executesql (by name or proc id 10) runs its statement; sp_reset_connection only answers DONE.
        void Rpc(byte[] m)
        {
            int p = BitConverter.ToInt32(m, 0);
            int nameLength = BitConverter.ToUInt16(m, p);
            p += 2;
            string proc;
            if (nameLength == 0xFFFF)
            {
                int id = BitConverter.ToUInt16(m, p);
                p += 2;
                // sp_executesql is the only procedure recognized by id. Any other id fails with
                // error 2812.
                proc = id == 10 ? "sp_executesql" : "procedure id " + id;
            }
            else
            {
                proc = Encoding.Unicode.GetString(m, p, nameLength * 2);
                p += nameLength * 2;
            }
            p += 2;
            string name = proc.Substring(proc.LastIndexOf('.') + 1).ToLowerInvariant();
            // Only sp_executesql's first parameter, the statement text, is read. Its parameter
            // definitions and values are ignored, so @parameters in the statement are never bound,
            // unlike SQL Server.
            string statement = name == "sp_executesql" ? StatementParameter(m, p) : null;
            if (name == "sp_reset_connection")
                Send(new Tokens().Done(0xFE, 0, 0xE0, 0));
            else if (statement != null)
                Execute(statement, true);
            else
                Send(new Tokens().Error(2812, 16, "Could not find stored procedure '" + proc + "'.").Done(0xFE, 0x02, 0xE0, 0));
        }

        // The first RPC parameter as text (NVARCHAR, NVARCHAR(MAX) as PLP chunks, or NTEXT), else null.
        static string StatementParameter(byte[] m, int p)
        {
            p += 1 + m[p] * 2 + 1;
            byte type = m[p++];
            if (type == 0x63)
            {
                int len = BitConverter.ToInt32(m, p + 9);
                return len < 0 ? null : Encoding.Unicode.GetString(m, p + 13, len);
            }
            if (type != 0xE7)
                return null;
            int max = BitConverter.ToUInt16(m, p);
            p += 7;
            if (max != 0xFFFF)
            {
                int len = BitConverter.ToUInt16(m, p);
                return len == 0xFFFF ? null : Encoding.Unicode.GetString(m, p + 2, len);
            }
            if (BitConverter.ToInt64(m, p) == -1)
                return null;
            MemoryStream text = new MemoryStream();
            for (p += 8; ; )
            {
                int chunk = BitConverter.ToInt32(m, p);
                p += 4;
                if (chunk == 0)
                    return Encoding.Unicode.GetString(text.ToArray());
                text.Write(m, p, chunk);
                p += chunk;
            }
        }
    }

    // A reply's token stream (little-endian).
    class Tokens
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        readonly MemoryStream m_data = new MemoryStream();

        public byte[] ToArray() { return m_data.ToArray(); }
        public Tokens Bytes(byte[] b) { m_data.Write(b, 0, b.Length); return this; }
        public Tokens Byte(int b) { m_data.WriteByte((byte)b); return this; }
        public Tokens UShort(int v) { return Bytes(BitConverter.GetBytes((ushort)v)); }
        public Tokens Int(int v) { return Bytes(BitConverter.GetBytes(v)); }
        public Tokens Long(long v) { return Bytes(BitConverter.GetBytes(v)); }
        public Tokens BigEndian16(int v) { return Byte(v >> 8).Byte(v); }
        public Tokens BVarChar(string s) { return Byte(s.Length).Bytes(Encoding.Unicode.GetBytes(s)); }
        public Tokens UsVarChar(string s) { return UShort(s.Length).Bytes(Encoding.Unicode.GetBytes(s)); }
        public Tokens Prefixed(Tokens body) { byte[] b = body.ToArray(); return UShort(b.Length).Bytes(b); }

        public Tokens Done(int token, int status, int command, long count)
        {
            return Byte(token).UShort(status).UShort(command).Long(count);
        }

        public Tokens EnvChange(int type, string newValue, string oldValue)
        {
            return Byte(0xE3).Prefixed(new Tokens().Byte(type).BVarChar(newValue).BVarChar(oldValue));
        }

        public Tokens Error(int number, int severity, string message)
        {
            return Byte(0xAA).Prefixed(new Tokens().Int(number).Byte(1).Byte(severity).UsVarChar(message).BVarChar(Dns.GetHostName()).BVarChar("").Int(1));
        }

        // COLMETADATA (NVARCHAR(MAX) with collation, INTN 4, BITN 1; all nullable), then one ROW per row.
        public Tokens Result(Result r)
        {
            Byte(0x81).UShort(r.Names.Length);
            for (int i = 0; i < r.Names.Length; i++)
            {
                Int(0).UShort(0x0001);
                if (r.Types[i] == 'n')
                    Byte(0xE7).UShort(0xFFFF).Bytes(Collation);
                else
                    Byte(r.Types[i] == 'i' ? 0x26 : 0x68).Byte(r.Types[i] == 'i' ? 4 : 1);
                BVarChar(r.Names[i]);
            }
            foreach (object[] row in r.Rows)
            {
                Byte(0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    if (r.Types[i] == 'n')
                    {
                        if (row[i] == null)
                        {
                            Long(-1);
                            continue;
                        }
                        byte[] text = Encoding.Unicode.GetBytes((string)row[i]);
                        Long(text.Length);
                        if (text.Length > 0)
                            Int(text.Length).Bytes(text);
                        Int(0);
                    }
                    else if (row[i] == null)
                        Byte(0);
                    else if (r.Types[i] == 'i')
                        Byte(4).Int((int)row[i]);
                    else
                        Byte(1).Byte((bool)row[i] ? 1 : 0);
                }
            }
            return this;
        }
    }
}
