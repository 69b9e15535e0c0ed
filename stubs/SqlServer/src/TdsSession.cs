// Stand-in for SQL Server (not available here): one client connection. Reads TDS 7.4 requests from SqlClient
// (PRELOGIN, LOGIN7, SQL batch, RPC, transaction manager, bulk load, attention), runs them on one MariaDB
// connection through MySqlConnector and answers with TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    public class TdsSession
    {
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
        static long lastDescriptor;

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly string mariaDb;
        MySqlConnection db;
        int packetSize = 4096;
        long descriptor;
        string bulkTable;

        public TdsSession(TcpClient client, string mariaDb)
        {
            this.client = client;
            this.mariaDb = mariaDb;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] message;
                while ((message = ReadMessage(out type, out status)) != null)
                {
                    // A request flagged for connection reset only rolls back a transaction opened
                    // by a transaction request, and no reset is reported back. SQL Server also
                    // resets the rest of the session, such as SET options and temporary tables.
                    if ((status & 0x08) != 0 && descriptor != 0)
                        EndTransaction("ROLLBACK", 10);
                    BinaryReader r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
                    switch (type)
                    {
                        case 0x12: Send(PreLoginReply()); break;
                        case 0x10: Send(Login(message)); break;
                        case 0x01: SkipAllHeaders(r); Send(Batch(Encoding.Unicode.GetString(message, (int)r.BaseStream.Position, message.Length - (int)r.BaseStream.Position))); break;
                        case 0x03: SkipAllHeaders(r); Send(Rpc(r)); break;
                        case 0x0E: SkipAllHeaders(r); Send(TransactionRequest(r)); break;
                        case 0x07: Send(BulkLoad(r)); break;
                        // Requests are read and answered one at a time on this thread, so an
                        // attention is seen only after the previous reply has gone out, and then
                        // it is just acknowledged. SQL Server cancels the request that is still
                        // running.
                        case 0x06: Send(Tokens(w => Done(w, TokenDone, DoneAttn, 0, 0))); break;
                        // Any other packet type ends the connection through the catch below rather
                        // than being answered with an error.
                        default: throw new NotSupportedException("TDS packet type " + type);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection closed: " + e);
            }
            finally
            {
                if (db != null)
                    db.Dispose();
                client.Close();
            }
        }

        #region packets

        byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = status = 0;
            for (bool first = true; ; first = false)
            {
                if (!ReadFully(header, 8))
                    return null;
                if (first)
                {
                    type = header[0];
                    status = header[1];
                }
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(body, body.Length))
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        bool ReadFully(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            return true;
        }

        void Send(byte[] payload)
        {
            int chunk = packetSize - 8;
            byte id = 1;
            for (int pos = 0; pos < payload.Length || pos == 0; pos += chunk)
            {
                int len = Math.Min(chunk, payload.Length - pos);
                bool last = pos + len >= payload.Length;
                byte[] packet = new byte[len + 8];
                packet[0] = 0x04;
                packet[1] = last ? (byte)0x01 : (byte)0x00;
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                packet[6] = id++;
                Buffer.BlockCopy(payload, pos, packet, 8, len);
                stream.Write(packet, 0, packet.Length);
                if (last)
                    break;
            }
        }

        static byte[] Tokens(Action<BinaryWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms, Encoding.Unicode);
            write(w);
            w.Flush();
            return ms.ToArray();
        }

        static void SkipAllHeaders(BinaryReader r)
        {
            r.BaseStream.Position = r.ReadUInt32();
        }

        static void BVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        static string ReadBVarChar(BinaryReader r)
        {
            return Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write((ulong)Math.Max(count, 0));
        }

        static void Error(BinaryWriter w, int number, byte cls, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(cls);
            w.Write((ushort)message.Length);
            w.Write(text);
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write(1);
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write((byte)newValue.Length);
            w.Write(newValue);
            w.Write((byte)oldValue.Length);
            w.Write(oldValue);
        }

        static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            byte[] n = Encoding.Unicode.GetBytes(newValue), o = Encoding.Unicode.GetBytes(oldValue);
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + n.Length + o.Length));
            w.Write(type);
            w.Write((byte)newValue.Length);
            w.Write(n);
            w.Write((byte)oldValue.Length);
            w.Write(o);
        }

        #endregion

        #region login

        static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION = NOT_SUP (no TLS), INSTOPT, THREADID (empty), MARS off
            return new byte[]
            {
                0x00, 0x00, 0x1A, 0x00, 0x06, 0x01, 0x00, 0x20, 0x00, 0x01, 0x02, 0x00, 0x21, 0x00, 0x01,
                0x03, 0x00, 0x22, 0x00, 0x00, 0x04, 0x00, 0x22, 0x00, 0x01, 0xFF,
                0x10, 0x00, 0x10, 0x00, 0x00, 0x00, 0x02, 0x00, 0x00
            };
        }

        byte[] Login(byte[] m)
        {
            Func<int, string> field = at =>
                Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            int requested = BitConverter.ToInt32(m, 8);
            string user = field(40), database = field(68);
            byte[] pwd = new byte[BitConverter.ToUInt16(m, 46) * 2];
            for (int i = 0; i < pwd.Length; i++)
            {
                byte b = (byte)(m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5);
                pwd[i] = (byte)((b << 4) | (b >> 4));
            }
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(mariaDb)
            {
                UserID = user,
                Password = Encoding.Unicode.GetString(pwd),
                CharacterSet = "utf8mb4",
                AllowUserVariables = true,
                ConvertZeroDateTime = true,
                Pooling = false,
                DefaultCommandTimeout = 0
            };
            if (database.Length > 0)
                csb.Database = database;
            try
            {
                db = new MySqlConnection(csb.ConnectionString);
                db.Open();
                new MySqlCommand(Program.SessionSetup, db).ExecuteNonQuery();
            }
            catch (MySqlException e)
            {
                db = null;
                return Tokens(w =>
                {
                    Error(w, 18456, 14, "Login failed for user '" + user + "'. " + e.Message);
                    Done(w, TokenDone, DoneError, 0, 0);
                });
            }
            byte[] reply = Tokens(w =>
            {
                EnvChange(w, 1, db.Database, "master");
                EnvChange(w, 7, TdsType.DefaultCollation, new byte[0]);
                EnvChange(w, 2, "us_english", "");
                byte[] prog = Encoding.Unicode.GetBytes("Microsoft SQL Server");
                w.Write((byte)0xAD);
                w.Write((ushort)(1 + 4 + 1 + prog.Length + 4));
                w.Write((byte)1);
                // The version and program name are fixed bytes and are the same on every login.
                w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.Write((byte)(prog.Length / 2));
                w.Write(prog);
                w.Write(new byte[] { 16, 0, 0x10, 0x00 });
                // The packet size the client asks for is taken as it is. SQL Server keeps it
                // within its configured limits.
                EnvChange(w, 4, (requested > 0 ? requested : 4096).ToString(), "4096");
                Done(w, TokenDone, 0, 0, 0);
            });
            if (requested > 0)
                packetSize = requested;
            return reply;
        }

        #endregion

        #region batches and RPC

        static readonly Regex BulkMetadata = new Regex(@"^\s*select\s+@@trancount\s*;\s*set\s+fmtonly\s+on\s+select\s+\*\s+from\s+(.+?)\s+set\s+fmtonly\s+off", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex InsertBulk = new Regex(@"^\s*insert\s+bulk\s+(.+?)\s*\(", RegexOptions.IgnoreCase);

        byte[] Batch(string sql)
        {
            Match m = BulkMetadata.Match(sql);
            if (m.Success)
                return Tokens(w => Guard(w, TokenDone, () => BulkMetadataReply(w, SqlText.TableName(m.Groups[1].Value))));
            m = InsertBulk.Match(sql);
            if (m.Success)
            {
                bulkTable = SqlText.TableName(m.Groups[1].Value);
                return Tokens(w => Done(w, TokenDone, 0, 0, 0));
            }
            return Tokens(w => Guard(w, TokenDone, () =>
            {
                MySqlCommand cmd = new MySqlCommand(SqlText.Rewrite(sql), db);
                Execute(w, cmd, TokenDone);
                Done(w, TokenDone, 0, 0, 0);
            }));
        }

        /// <summary>Runs <paramref name="body"/>; on failure drops what it wrote and answers with the error instead.</summary>
        void Guard(BinaryWriter w, byte doneToken, Action body)
        {
            long start = w.BaseStream.Position;
            try
            {
                body();
            }
            catch (Exception e)
            {
                w.Flush();
                w.BaseStream.SetLength(start);
                MySqlException me = e as MySqlException;
                Console.Error.WriteLine("error: " + e.Message);
                // Every failure is reported with class 16 and MariaDB's own error number, or 50000
                // when MariaDB did not raise it. SqlException.Number therefore holds MariaDB
                // numbers rather than SQL Server's.
                Error(w, me != null ? me.Number : 50000, 16, e.Message);
                Done(w, doneToken, DoneError, 0, 0);
            }
        }

        /// <summary>Runs a command and writes its result sets and row counts.</summary>
        void Execute(BinaryWriter w, MySqlCommand cmd, byte doneToken)
        {
            long reported = 0;
            cmd.CommandTimeout = 0;
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0)
                        continue;
                    if (reader.RecordsAffected > reported)
                    {
                        // Every row count carries the same fixed command code, whatever statement
                        // produced it. SQL Server sends the code of that statement.
                        Done(w, doneToken, DoneMore | DoneCount, 0xC5, reader.RecordsAffected - reported);
                        reported = reader.RecordsAffected;
                    }
                    WriteResult(w, reader, doneToken);
                } while (reader.NextResult());
                reader.Close();
                if (reader.RecordsAffected >= 0)
                    Done(w, doneToken, DoneMore | DoneCount, 0xC5, reader.RecordsAffected - reported);
            }
        }

        static void WriteResult(BinaryWriter w, MySqlDataReader reader, byte doneToken)
        {
            var columns = reader.GetColumnSchema();
            TdsType[] types = new TdsType[columns.Count];
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            for (int i = 0; i < columns.Count; i++)
            {
                MySqlDbColumn c = (MySqlDbColumn)columns[i];
                types[i] = ColumnType(c);
                w.Write(0u);
                // The flags are the same for every column except the auto-increment bit.
                w.Write((ushort)(0x0009 | (c.IsAutoIncrement == true ? 0x0010 : 0)));
                types[i].Write(w);
                BVarChar(w, c.ColumnName);
            }
            long rows = 0;
            while (reader.Read())
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < types.Length; i++)
                    types[i].WriteValue(w, reader.IsDBNull(i) ? null : reader.GetValue(i));
                rows++;
            }
            Done(w, doneToken, DoneMore | DoneCount, 0xC1, rows);
        }

        /// <summary>The SQL Server type a MariaDB column is described with.</summary>
        static TdsType ColumnType(MySqlDbColumn c)
        {
            switch (c.ProviderType)
            {
                case MySqlDbType.Bool: return TdsType.Fixed(0x68, 1);
                case MySqlDbType.Bit: return c.ColumnSize == 1 ? TdsType.Fixed(0x68, 1) : TdsType.Fixed(0x26, 8);
                case MySqlDbType.Byte: case MySqlDbType.UByte: return TdsType.Fixed(0x26, 1);
                case MySqlDbType.Int16: return TdsType.Fixed(0x26, 2);
                case MySqlDbType.UInt16: case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32:
                case MySqlDbType.Year: case MySqlDbType.Null: return TdsType.Fixed(0x26, 4);
                case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64: return TdsType.Fixed(0x26, 8);
                case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                    byte precision = (byte)Math.Min(38, Math.Max(1, c.NumericPrecision ?? 38));
                    return TdsType.Decimal(precision, (byte)Math.Min(precision, c.NumericScale ?? 0));
                case MySqlDbType.Float: return TdsType.Fixed(0x6D, 4);
                case MySqlDbType.Double: return TdsType.Fixed(0x6D, 8);
                case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Newdate: return TdsType.Fixed(0x6F, 8);
                case MySqlDbType.Date: return new TdsType { Type = 0x28 };
                case MySqlDbType.Time: return new TdsType { Type = 0x29, Scale = 7 };
                case MySqlDbType.Guid: return TdsType.Fixed(0x24, 16);
                case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
                case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
                    return TdsType.VarBinary(c.ColumnSize ?? 0);
                default: return TdsType.NVarChar(c.ColumnSize ?? 0);
            }
        }

        class RpcParam
        {
            public string Name;
            public bool Output;
            public TdsType Type;
            public object Value;
        }

        byte[] Rpc(BinaryReader r)
        {
            ushort nameLen = r.ReadUInt16();
            int procId = nameLen == 0xFFFF ? r.ReadUInt16() : 0;
            string proc = nameLen == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(nameLen * 2));
            r.ReadUInt16();
            List<RpcParam> ps = new List<RpcParam>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                RpcParam p = new RpcParam { Name = ReadBVarChar(r), Output = (r.ReadByte() & 0x01) != 0 };
                p.Type = TdsType.Read(r);
                p.Value = p.Type.ReadValue(r);
                ps.Add(p);
            }
            return Tokens(w => Guard(w, TokenDoneProc, () =>
            {
                MySqlCommand cmd;
                // Of the special procedure ids, only this one is handled. The parameter
                // declaration in the second parameter is skipped, and values are bound by name
                // without their declared types.
                if (procId == 10) // sp_executesql @stmt, @params, values...
                {
                    cmd = new MySqlCommand(SqlText.Rewrite((string)ps[0].Value), db);
                    for (int i = 2; i < ps.Count; i++)
                        cmd.Parameters.AddWithValue(ps[i].Name, ps[i].Value);
                }
                else if (proc != null) // CommandType.StoredProcedure: CALL on MariaDB, OUTPUT parameters back
                {
                    // Only the last part of the procedure name is used, so a schema or database
                    // qualifier is dropped.
                    cmd = new MySqlCommand(SqlText.TableName(proc), db) { CommandType = CommandType.StoredProcedure };
                    foreach (RpcParam p in ps)
                        cmd.Parameters.Add(new MySqlParameter(p.Name.TrimStart('@'), p.Value)
                        {
                            Direction = p.Output ? ParameterDirection.InputOutput : ParameterDirection.Input
                        });
                }
                else
                {
                    throw new NotSupportedException("RPC procedure id " + procId + " is not handled by the SQL Server stand-in");
                }
                Execute(w, cmd, TokenDoneInProc);
                w.Write((byte)0x79);
                // The return status is always 0, whereas SQL Server sends the procedure's RETURN
                // value.
                w.Write(0);
                for (int i = 0; i < ps.Count; i++)
                {
                    // Output parameters come back only for named procedures, not for
                    // sp_executesql.
                    if (!ps[i].Output || proc == null)
                        continue;
                    w.Write((byte)0xAC);
                    w.Write((ushort)i);
                    BVarChar(w, ps[i].Name);
                    w.Write((byte)0x01);
                    w.Write(0u);
                    w.Write((ushort)0x0001);
                    ps[i].Type.Write(w);
                    ps[i].Type.WriteValue(w, cmd.Parameters[i].Value);
                }
                Done(w, TokenDoneProc, 0, 0xE0, 0);
            }));
        }

        #endregion

        #region transactions

        byte[] TransactionRequest(BinaryReader r)
        {
            ushort request = r.ReadUInt16();
            return Tokens(w => Guard(w, TokenDone, () =>
            {
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT: isolation level, name
                        string[] levels = { null, "READ UNCOMMITTED", "READ COMMITTED", "REPEATABLE READ", "SERIALIZABLE", "REPEATABLE READ" };
                        // The transaction name that follows the level is not read.
                        string level = levels[Math.Min(r.ReadByte(), (byte)5)];
                        Run((level != null ? "SET TRANSACTION ISOLATION LEVEL " + level + "; " : "") + "START TRANSACTION");
                        descriptor = Interlocked.Increment(ref lastDescriptor);
                        EnvChange(w, 8, BitConverter.GetBytes(descriptor), new byte[0]);
                        break;
                    case 7: // TM_COMMIT_XACT
                        // The flag in commit and rollback requests that asks for a new transaction
                        // to start at once is not read. SQL Server begins one when that flag is
                        // set.
                        EndTransaction("COMMIT", 9, w);
                        break;
                    case 8: // TM_ROLLBACK_XACT
                        EndTransaction("ROLLBACK", 10, w);
                        break;
                    // Save point, promotion and distributed transaction requests are not handled
                    // and are answered with an error.
                    default:
                        throw new NotSupportedException("transaction request " + request + " is not handled by the SQL Server stand-in");
                }
                Done(w, TokenDone, 0, 0, 0);
            }));
        }

        void EndTransaction(string sql, byte envChange, BinaryWriter w = null)
        {
            byte[] old = BitConverter.GetBytes(descriptor);
            descriptor = 0;
            Run(sql);
            if (w != null)
                EnvChange(w, envChange, new byte[0], old);
        }

        void Run(string sql)
        {
            new MySqlCommand(sql, db).ExecuteNonQuery();
        }

        #endregion

        #region bulk copy

        /// <summary>SqlBulkCopy's metadata query: @@trancount, the table's columns, their collations.</summary>
        void BulkMetadataReply(BinaryWriter w, string table)
        {
            w.Write((byte)0x81);
            w.Write((ushort)1);
            w.Write(0u);
            w.Write((ushort)0x0001);
            TdsType.Fixed(0x26, 4).Write(w);
            BVarChar(w, "");
            w.Write((byte)0xD1);
            // @@trancount is 1 while a transaction begun by a transaction request is open and 0
            // otherwise. It is never a nesting depth as on SQL Server.
            TdsType.Fixed(0x26, 4).WriteValue(w, descriptor != 0 ? 1 : 0);
            Done(w, TokenDone, DoneMore | DoneCount, 0xC1, 1);

            List<TdsType> types = new List<TdsType>();
            List<string> names = new List<string>();
            using (MySqlDataReader reader = new MySqlCommand("SELECT * FROM " + SqlText.Quote(table) + " LIMIT 0", db).ExecuteReader())
            {
                foreach (var c in reader.GetColumnSchema())
                {
                    types.Add(ColumnType((MySqlDbColumn)c));
                    names.Add(c.ColumnName);
                }
                WriteResult(w, reader, TokenDone);
            }

            TdsType intType = TdsType.Fixed(0x26, 4), name = TdsType.NVarChar(128), coll = TdsType.VarBinary(5);
            w.Write((byte)0x81);
            w.Write((ushort)4);
            foreach (var col in new[] { Tuple.Create(intType, "colid"), Tuple.Create(name, "name"), Tuple.Create(coll, "tds_collation"), Tuple.Create(name, "collation_name") })
            {
                w.Write(0u);
                w.Write((ushort)0x0001);
                col.Item1.Write(w);
                BVarChar(w, col.Item2);
            }
            for (int i = 0; i < names.Count; i++)
            {
                w.Write((byte)0xD1);
                intType.WriteValue(w, i + 1);
                name.WriteValue(w, names[i]);
                // String columns always report the fixed default collation, whatever MariaDB's own
                // column collation is.
                coll.WriteValue(w, types[i].IsString ? TdsType.DefaultCollation : null);
                name.WriteValue(w, types[i].IsString ? TdsType.DefaultCollationName : null);
            }
            Done(w, TokenDone, DoneCount, 0xC1, names.Count);
        }

        /// <summary>
        /// BULKLOAD: COLMETADATA and ROW tokens for the table named by "insert bulk" (SqlClient leaves identity
        /// columns out unless KeepIdentity); inserted in chunks of 500 rows.
        /// </summary>
        byte[] BulkLoad(BinaryReader r)
        {
            List<TdsType> types = new List<TdsType>();
            List<string> names = new List<string>();
            List<object[]> rows = new List<object[]>();
            for (byte token = r.ReadByte(); token != TokenDone; token = r.ReadByte())
            {
                if (token == 0x81)
                {
                    for (int i = r.ReadUInt16(); i > 0; i--)
                    {
                        r.ReadBytes(6);
                        types.Add(TdsType.Read(r));
                        names.Add(ReadBVarChar(r));
                    }
                }
                else if (token == 0xD1)
                {
                    object[] row = new object[types.Count];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = types[i].ReadValue(r);
                    rows.Add(row);
                }
                else
                {
                    throw new NotSupportedException("bulk load token 0x" + token.ToString("X2"));
                }
            }
            return Tokens(w => Guard(w, TokenDone, () =>
            {
                // The column types and options written in the insert bulk statement are not used.
                // Names and values come from the BULKLOAD metadata alone.
                string insert = "INSERT INTO " + SqlText.Quote(bulkTable) + " (" + string.Join(",", names.ConvertAll(SqlText.Quote)) + ") VALUES ";
                for (int start = 0; start < rows.Count; start += 500)
                {
                    MySqlCommand cmd = new MySqlCommand("", db);
                    StringBuilder sql = new StringBuilder(insert);
                    for (int k = start; k < Math.Min(rows.Count, start + 500); k++)
                    {
                        sql.Append(k > start ? ",(" : "(");
                        for (int i = 0; i < names.Count; i++)
                        {
                            string p = "@b" + k + "_" + i;
                            sql.Append(i > 0 ? "," + p : p);
                            cmd.Parameters.AddWithValue(p, rows[k][i]);
                        }
                        sql.Append(")");
                    }
                    cmd.CommandText = sql.ToString();
                    cmd.ExecuteNonQuery();
                }
                Done(w, TokenDone, DoneCount, 0xC3, rows.Count);
            }));
        }

        #endregion
    }
}
