// Part of the SQL Server stand-in: one client connection, answered in TDS 7.4 as SqlClient reads it:
// pre-login without encryption, login (any user and password), SQL batches, sp_executesql calls and
// transaction requests. Each statement runs in this connection's own SQLite connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    internal class TdsSession
    {
        private const int PacketSize = 4096;

        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;

        /// <summary>
        /// Latin1_General_CI_AS: text goes out as UTF-16, so the collation only has to be well formed.
        /// </summary>
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly TcpClient client;

        private readonly NetworkStream stream;

        private readonly SqliteConnection db;

        private bool fmtOnly, browse, inTran;

        private long tranId;

        private byte packetId;

        public TdsSession(TcpClient client, string dbFile)
        {
            this.client = client;
            stream = client.GetStream();
            db = new SqliteConnection("Data Source=" + dbFile);
        }

        public void Run()
        {
            try
            {
                db.Open();
                byte type, status;
                byte[] m;
                while ((m = ReadMessage(out type, out status)) != null)
                {
                    // RESETCONNECTION or RESETCONNECTIONSKIPTRAN: a pooled connection is reused.
                    if ((status & 0x18) != 0)
                    {
                        // Both reset flags roll back an open transaction here, and only FMTONLY
                        // and NO_BROWSETABLE are cleared. SQL Server keeps the transaction on
                        // RESETCONNECTIONSKIPTRAN and resets the rest of the session state as
                        // well.
                        Rollback();
                        fmtOnly = browse = false;
                    }
                    MemoryStream buffer = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(buffer, Encoding.Unicode);
                    byte doneToken = type == 0x03 ? (byte)0xFE : (byte)0xFD;
                    try
                    {
                        Answer(w, type, m);
                    }
                    catch (Exception e)
                    {
                        // Output from statements that ran before the failing one is dropped here,
                        // while SQL Server would already have sent those results ahead of the
                        // error.
                        buffer.SetLength(0);
                        SqliteException se = e as SqliteException;
                        Error(w, se != null ? se.SqliteErrorCode : 50000, e.Message);
                        Done(w, doneToken, DoneError, 0, 0);
                    }
                    w.Flush();
                    Send(buffer.ToArray());
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                db.Dispose();
                client.Close();
            }
        }

        private void Answer(BinaryWriter w, byte type, byte[] m)
        {
            switch (type)
            {
                case 0x12:
                    // PRELOGIN: VERSION, ENCRYPTION (2: not supported), INSTOPT and MARS, then their data.
                    w.Write(new byte[] { 0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
                        15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
                    break;
                case 0x10:
                    Login(w, m);
                    break;
                case 0x01:
                    {
                        int pos = BitConverter.ToInt32(m, 0);
                        RunStatements(w, Encoding.Unicode.GetString(m, pos, m.Length - pos), new Dictionary<string, object>(), 0xFD);
                        Done(w, 0xFD, 0, 0, 0);
                    }
                    break;
                case 0x03:
                    Rpc(w, m);
                    break;
                case 0x0E:
                    Transaction(w, m);
                    break;
                default:
                    throw new NotSupportedException("TDS message type 0x" + type.ToString("X2") + " is not served.");
            }
        }

        private void Login(BinaryWriter w, byte[] m)
        {
            string user = Text(m, 40), database = Text(m, 68);
            Console.WriteLine("Login as " + user + ", accepted: any user and password is.");
            byte[] none = new byte[] { 0 };
            // Statements always run on the one SQLite file given to the constructor, whichever
            // database the login names, whereas SQL Server would open that database or reject the
            // login.
            EnvChange(w, 1, BVarChar(database == "" ? "master" : database), none);
            EnvChange(w, 7, BVarByte(Collation), none);
            // The packet size is always 4096 here, whatever size the client asked for; SQL Server
            // takes the client's requested size.
            EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
            Token(w, 0xAD, t =>
            {
                t.Write((byte)1);
                t.Write(new byte[] { 0x74, 0, 0, 4 });
                t.Write(BVarChar("SqlServer stand-in"));
                t.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            Done(w, 0xFD, 0, 0, 0);
        }

        /// <summary>
        /// sp_executesql: the statement, the parameter declarations, then the parameters themselves.
        /// </summary>
        private void Rpc(BinaryWriter w, byte[] m)
        {
            int pos = BitConverter.ToInt32(m, 0);
            int nameLength = BitConverter.ToUInt16(m, pos);
            pos += 2;
            string proc = nameLength == 0xFFFF ? "#" + BitConverter.ToUInt16(m, pos) : Encoding.Unicode.GetString(m, pos, nameLength * 2);
            pos += (nameLength == 0xFFFF ? 2 : nameLength * 2) + 2;
            // Any procedure other than sp_executesql is refused, and output parameters are never
            // sent back, whereas SQL Server runs stored procedures called this way and returns
            // their outputs.
            if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Procedure " + proc + " is not served; only sp_executesql is.");
            }
            List<object> values = new List<object>();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            while (pos < m.Length)
            {
                string name;
                object value = ReadParameter(m, ref pos, out name);
                if (values.Count < 2)
                {
                    values.Add(value);
                }
                else
                {
                    parameters[name] = value;
                }
            }
            RunStatements(w, (string)values[0], parameters, 0xFF);
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0, 0, 0);
        }

        private static object ReadParameter(byte[] m, ref int pos, out string name)
        {
            name = Encoding.Unicode.GetString(m, pos + 1, m[pos] * 2);
            pos += 1 + m[pos] * 2 + 1;
            byte type = m[pos++];
            if (type == 0x26 || type == 0x68 || type == 0x6D)
            {
                // INTN, BITN, FLTN: maximum length, then the length of this value (0 for null).
                int length = m[pos + 1];
                pos += 2 + length;
                int at = pos - length;
                if (length == 0)
                {
                    return null;
                }
                if (type == 0x6D)
                {
                    return length == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
                }
                return length == 1 ? m[at] : length == 2 ? BitConverter.ToInt16(m, at) : length == 4 ? BitConverter.ToInt32(m, at) : BitConverter.ToInt64(m, at);
            }
            // Only int, bit, float and nvarchar parameters are read here; SQL Server accepts every
            // type, such as datetime, decimal or varbinary.
            if (type != 0xE7)
            {
                throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not served.");
            }
            // NVARCHAR: maximum length (0xFFFF: nvarchar(max), sent in chunks), collation, value.
            int max = BitConverter.ToUInt16(m, pos);
            pos += 7;
            MemoryStream text = new MemoryStream();
            if (max != 0xFFFF)
            {
                int length = BitConverter.ToUInt16(m, pos);
                pos += 2;
                if (length == 0xFFFF)
                {
                    return null;
                }
                text.Write(m, pos, length);
                pos += length;
            }
            else
            {
                bool isNull = BitConverter.ToUInt64(m, pos) == ulong.MaxValue;
                pos += 8;
                if (isNull)
                {
                    return null;
                }
                for (int chunk = BitConverter.ToInt32(m, pos); chunk != 0; chunk = BitConverter.ToInt32(m, pos))
                {
                    text.Write(m, pos + 4, chunk);
                    pos += 4 + chunk;
                }
                pos += 4;
            }
            return Encoding.Unicode.GetString(text.ToArray());
        }

        /// <summary>
        /// Begin, commit and rollback as SqlTransaction asks for them, on SQLite's own transaction.
        /// </summary>
        private void Transaction(BinaryWriter w, byte[] m)
        {
            // Only begin, commit and rollback are served, and the isolation level and name sent
            // with a begin request are ignored. SQL Server also handles savepoints and applies the
            // requested isolation level.
            int request = BitConverter.ToUInt16(m, BitConverter.ToInt32(m, 0));
            byte[] descriptor = BVarByte(BitConverter.GetBytes(tranId)), none = new byte[] { 0 };
            if (request == 5)
            {
                Execute("BEGIN");
                inTran = true;
                EnvChange(w, 8, BVarByte(BitConverter.GetBytes(++tranId)), none);
            }
            else if (request == 7)
            {
                Execute("COMMIT");
                inTran = false;
                EnvChange(w, 9, none, descriptor);
            }
            else if (request == 8)
            {
                Rollback();
                EnvChange(w, 10, none, descriptor);
            }
            else
            {
                throw new NotSupportedException("Transaction request " + request + " is not served.");
            }
            Done(w, 0xFD, 0, 0, 0);
        }

        private void Rollback()
        {
            if (inTran)
            {
                inTran = false;
                Execute("ROLLBACK");
            }
        }

        private void Execute(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs each statement of text, answering with its rows or its count; a failing statement
        /// throws, which ends the request with an error.
        /// </summary>
        private void RunStatements(BinaryWriter w, string text, Dictionary<string, object> parameters, byte doneToken)
        {
            foreach (string statement in TSql.Split(text))
            {
                string verb = TSql.Verb(statement);
                // SET options other than FMTONLY and NO_BROWSETABLE, such as NOCOUNT, are answered
                // but change nothing here, whereas SQL Server applies them; with NOCOUNT, for
                // example, it leaves out row counts.
                Match set = Regex.Match(statement, @"^\s*set\s+(\w+)\s+(on|off)\s*$", RegexOptions.IgnoreCase);
                if (set.Success)
                {
                    string option = set.Groups[1].Value.ToUpperInvariant();
                    bool on = set.Groups[2].Value.ToUpperInvariant() == "ON";
                    fmtOnly = option == "FMTONLY" ? on : fmtOnly;
                    browse = option == "NO_BROWSETABLE" ? on : browse;
                }
                else if (!fmtOnly || verb == "select")
                {
                    Statement(w, statement, verb, parameters, doneToken);
                    continue;
                }
                Done(w, doneToken, DoneMore, 0, 0);
            }
        }

        private void Statement(BinaryWriter w, string statement, string verb, Dictionary<string, object> parameters, byte doneToken)
        {
            using (SqliteCommand cmd = new SqliteCommand(TSql.Translate(statement), db))
            {
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                }
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0)
                    {
                        Result(w, r, doneToken);
                        return;
                    }
                    ushort curCmd = (ushort)(verb == "insert" ? 0xC3 : verb == "delete" ? 0xC4 : verb == "update" ? 0xC5 : 0);
                    Done(w, doneToken, (ushort)(DoneMore | (curCmd != 0 ? DoneCount : 0)), curCmd, curCmd != 0 ? r.RecordsAffected : 0);
                }
            }
        }

        /// <summary>
        /// A result set: its columns typed by what the values need (by the declared type when there
        /// are none), the base tables and keys when browse mode asks for them, then the rows.
        /// </summary>
        private void Result(BinaryWriter w, SqliteDataReader r, byte doneToken)
        {
            int n = r.FieldCount;
            DataTable schema = r.GetSchemaTable();
            List<object[]> rows = new List<object[]>();
            while (!fmtOnly && r.Read())
            {
                object[] row = new object[n];
                r.GetValues(row);
                rows.Add(row);
            }
            char[] kinds = new char[n];
            List<string> tables = new List<string>();
            w.Write((byte)0x81);
            w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                DataRow column = schema.Rows[i];
                string decl = Convert.ToString(column["DataTypeName"]).ToUpperInvariant();
                string table = Convert.ToString(column["BaseTableName"]);
                if (table != "" && !tables.Contains(table))
                {
                    tables.Add(table);
                }
                bool identity = true.Equals(column["IsAutoIncrement"]) || (true.Equals(column["IsKey"]) && decl == "INTEGER");
                // The type comes from the values returned, so the same column can go out as int in
                // one result and as float or nvarchar in another. SQL Server always sends the
                // declared column type.
                kinds[i] = Kind(decl, rows, i);
                w.Write(0);
                // Nullable (SqlClient reads a column that is not as a fixed-length type), updatable (SqlClient
                // reads only the "unknown" bit of the two), identity.
                w.Write((ushort)(0x01 | (table == "" || identity ? 0 : 0x08) | (identity ? 0x10 : 0)));
                if (kinds[i] == 's')
                {
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    w.Write(Collation);
                }
                else
                {
                    w.Write(kinds[i] == 'f' ? (byte)0x6D : (byte)0x26);
                    w.Write(kinds[i] == 'i' ? (byte)4 : (byte)8);
                }
                w.Write(BVarChar(r.GetName(i)));
            }
            if (browse)
            {
                Token(w, 0xA4, t =>
                {
                    foreach (string table in tables)
                    {
                        t.Write((byte)1);
                        t.Write((ushort)table.Length);
                        t.Write(Encoding.Unicode.GetBytes(table));
                    }
                });
                Token(w, 0xA5, t =>
                {
                    for (int i = 0; i < n; i++)
                    {
                        DataRow column = schema.Rows[i];
                        string table = Convert.ToString(column["BaseTableName"]), baseName = Convert.ToString(column["BaseColumnName"]);
                        bool renamed = table != "" && baseName != r.GetName(i);
                        t.Write((byte)(i + 1));
                        t.Write((byte)(tables.IndexOf(table) + 1));
                        t.Write((byte)((table == "" ? 0x04 : 0) | (true.Equals(column["IsKey"]) ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                        if (renamed)
                        {
                            t.Write(BVarChar(baseName));
                        }
                    }
                });
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++)
                {
                    Value(w, kinds[i], row[i]);
                }
            }
            Done(w, doneToken, (ushort)(DoneMore | (fmtOnly ? 0 : DoneCount)), 0xC1, rows.Count);
        }

        /// <summary>
        /// 'i' int, 'l' bigint, 'f' float, 's' nvarchar(4000), the longest text that SqlClient reads here.
        /// </summary>
        private static char Kind(string decl, List<object[]> rows, int i)
        {
            bool any = false, real = false, wide = decl.Contains("BIGINT");
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v is string || v is byte[])
                {
                    return 's';
                }
                any |= v != DBNull.Value;
                real |= v is double;
                wide |= v is long && ((long)v > int.MaxValue || (long)v < int.MinValue);
            }
            if (any || decl.Contains("INT"))
            {
                return real ? 'f' : wide ? 'l' : 'i';
            }
            return decl.Contains("REAL") || decl.Contains("FLOA") || decl.Contains("DOUB") ? 'f' : 's';
        }

        private static void Value(BinaryWriter w, char kind, object v)
        {
            if (kind == 's')
            {
                if (v == DBNull.Value)
                {
                    w.Write((ushort)0xFFFF);
                    return;
                }
                // Blobs go out as UTF-8 decoded text, and any text is cut to 4000 characters. SQL
                // Server sends binary columns as varbinary and nvarchar(max) values whole.
                string text = v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, CultureInfo.InvariantCulture);
                w.Write((ushort)(Math.Min(text.Length, 4000) * 2));
                w.Write(Encoding.Unicode.GetBytes(text.Substring(0, Math.Min(text.Length, 4000))));
            }
            else if (v == DBNull.Value)
            {
                w.Write((byte)0);
            }
            else if (kind == 'f')
            {
                w.Write((byte)8);
                w.Write(Convert.ToDouble(v));
            }
            else if (kind == 'l')
            {
                w.Write((byte)8);
                w.Write((long)v);
            }
            else
            {
                w.Write((byte)4);
                w.Write((int)(long)v);
            }
        }

        private static void Done(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(count);
        }

        private static void Error(BinaryWriter w, int number, string message)
        {
            // The number is SQLite's error code, or 50000 for any other exception, and state,
            // severity and line are always 1, 16 and 1. SQL Server reports its own message numbers
            // and the actual values.
            Token(w, 0xAA, t =>
            {
                t.Write(number);
                t.Write((byte)1);
                t.Write((byte)16);
                t.Write((ushort)message.Length);
                t.Write(Encoding.Unicode.GetBytes(message));
                t.Write(BVarChar("SqlServer stand-in"));
                t.Write((byte)0);
                t.Write(1);
            });
        }

        private static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            Token(w, 0xE3, t =>
            {
                t.Write(type);
                t.Write(newValue);
                t.Write(oldValue);
            });
        }

        /// <summary>
        /// A token whose body starts with its length in two bytes.
        /// </summary>
        private static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            MemoryStream buffer = new MemoryStream();
            BinaryWriter t = new BinaryWriter(buffer);
            body(t);
            t.Flush();
            w.Write(token);
            w.Write((ushort)buffer.Length);
            w.Write(buffer.ToArray());
        }

        private static byte[] BVarChar(string s)
        {
            byte[] value = new byte[1 + s.Length * 2];
            value[0] = (byte)s.Length;
            Encoding.Unicode.GetBytes(s, 0, s.Length, value, 1);
            return value;
        }

        private static byte[] BVarByte(byte[] data)
        {
            byte[] value = new byte[1 + data.Length];
            value[0] = (byte)data.Length;
            data.CopyTo(value, 1);
            return value;
        }

        /// <summary>
        /// A LOGIN7 string: its offset and its length in characters stand at pos.
        /// </summary>
        private static string Text(byte[] m, int pos)
        {
            return Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, pos), BitConverter.ToUInt16(m, pos + 2) * 2);
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = status = 0;
            do
            {
                if (!ReadFully(header))
                {
                    return null;
                }
                if (message.Length == 0)
                {
                    type = header[0];
                    status = header[1];
                }
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(body))
                {
                    return null;
                }
                message.Write(body, 0, body.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private bool ReadFully(byte[] buffer)
        {
            for (int done = 0, n; done < buffer.Length; done += n)
            {
                if ((n = stream.Read(buffer, done, buffer.Length - done)) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a response as tabular-result packets, the last one marked end of message.
        /// </summary>
        private void Send(byte[] data)
        {
            int offset = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - offset);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            }
            while (offset < data.Length);
        }
    }
}
