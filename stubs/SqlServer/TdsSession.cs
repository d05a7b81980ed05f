// Stand-in for SQL Server (not the real server): one client connection speaking TDS 7.x with
// System.Data.SqlClient (pre-login without encryption, login, SQL batches, RPC requests,
// transaction manager requests, attention) and handing every statement on to one MariaDB
// connection opened with the login's database, user and password through MySqlConnector.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one TDS client connection. Run reads whole messages, joining packets until the
    /// end-of-message bit, and hands each one to a handler by its type; every handler builds its
    /// reply tokens in a TdsBuffer, and Send splits that buffer into packets of the size agreed at
    /// login. Login opens the MariaDB connection that every later call shares. Batch text and
    /// sp_executesql text go through SqlTranslator one statement at a time. Any other RPC name
    /// becomes a CALL whose arguments are ordered by the procedure's parameter list, which is read
    /// from information_schema and cached per database. Transaction-manager requests map to START
    /// TRANSACTION, COMMIT, ROLLBACK and SAVEPOINT, and set _inTran, which the reset flag checks.
    /// </summary>
    internal class TdsSession : IProcedureCatalog
    {
        private const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransMgr = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        private const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;

        private static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly string _mariaHost;
        private readonly int _mariaPort;
        private readonly int _spid;
        private readonly Encoding _ansi;
        private int _packetSize = 4096;
        private MySqlConnection _db;
        private string _database = "";
        private long _tranId;
        private bool _inTran;
        private readonly Dictionary<string, IList<string>> _procedures = new Dictionary<string, IList<string>>(StringComparer.OrdinalIgnoreCase);
        private string _proceduresOf;

        public TdsSession(TcpClient client, string mariaHost, int mariaPort, int spid)
        {
            _client = client;
            _stream = client.GetStream();
            _mariaHost = mariaHost;
            _mariaPort = mariaPort;
            _spid = spid;
            try { _ansi = Encoding.GetEncoding(936); }
            catch { _ansi = Encoding.Default; }
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] data;
                while (ReadMessage(out type, out status, out data))
                {
                    // On the reset-connection flag this stub only rolls back an open transaction;
                    // SQL Server's connection reset also clears other session state, such as
                    // temporary tables and SET options.
                    if ((status & 0x08) != 0 && _inTran) ResetConnection();
                    switch (type)
                    {
                        case PreLogin: SendPreLogin(); break;
                        case Login7: if (!Login(data)) return; break;
                        case Batch: SqlBatch(data); break;
                        case Rpc: RpcRequest(data); break;
                        case TransMgr: TransactionRequest(data); break;
                        // Attention gets a DONE with the attention bit and nothing is cancelled,
                        // because the previous request has already run to completion before the
                        // next message is read; SQL Server stops the request that is running.
                        case Attention:
                            {
                                TdsBuffer w = new TdsBuffer();
                                Done(w, TokDone, DoneAttn, 0, 0);
                                Send(w);
                                break;
                            }
                        // Every other message type gets an error here, bulk load among them,
                        // whereas SQL Server accepts bulk load requests.
                        default:
                            {
                                TdsBuffer w = new TdsBuffer();
                                Error(w, 0, "Request type " + type + " is not supported by the SQL Server stand-in");
                                Done(w, TokDone, DoneError, 0, 0);
                                Send(w);
                                break;
                            }
                    }
                }
            }
            catch (IOException) { }
            catch (Exception ex) { Console.Error.WriteLine("session " + _spid + ": " + ex); }
            finally
            {
                if (_db != null) _db.Dispose();
                _client.Close();
            }
        }

        #region Packets

        private bool ReadMessage(out byte type, out byte status, out byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            byte[] header = new byte[8];
            type = 0; status = 0; data = null;
            do
            {
                if (!ReadFully(header, 8)) return false;
                type = header[0];
                status = (byte)(status | (header[1] & 0x18));
                int len = (header[2] << 8) | header[3];
                byte[] body = new byte[len - 8];
                if (!ReadFully(body, body.Length)) return false;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            } while (true);
            data = ms.ToArray();
            return true;
        }

        private bool ReadFully(byte[] buf, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buf, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        private void Send(TdsBuffer message)
        {
            byte[] data = message.ToArray();
            int chunk = _packetSize - 8;
            byte packetId = 1;
            int offset = 0;
            do
            {
                int len = Math.Min(chunk, data.Length - offset);
                bool last = offset + len >= data.Length;
                byte[] packet = new byte[len + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((len + 8) >> 8);
                packet[3] = (byte)(len + 8);
                packet[4] = (byte)(_spid >> 8);
                packet[5] = (byte)_spid;
                packet[6] = packetId++;
                Array.Copy(data, offset, packet, 8, len);
                _stream.Write(packet, 0, packet.Length);
                offset += len;
            } while (offset < data.Length);
            _stream.Flush();
        }

        private static int SkipAllHeaders(byte[] data)
        {
            return (int)BitConverter.ToUInt32(data, 0);
        }

        #endregion

        #region Tokens

        private static void Done(TdsBuffer w, byte token, ushort status, ushort curCmd, long count)
        {
            w.Byte(token);
            w.UInt16(status);
            w.UInt16(curCmd);
            w.Int64(count);
        }

        private void Error(TdsBuffer w, int number, string message)
        {
            TdsBuffer e = new TdsBuffer();
            e.UInt32((uint)number);
            e.Byte(1);                      // state
            e.Byte(16);                     // class: a user error, the client throws SqlException
            e.UsVarChar(message);
            e.BVarChar("SqlServerStandIn");
            e.BVarChar("");
            e.UInt32(1);
            w.Byte(0xAA);
            w.UInt16((ushort)e.Length);
            w.Bytes(e.ToArray());
        }

        private static void EnvChange(TdsBuffer w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Byte(0xE3);
            w.UInt16((ushort)(1 + newValue.Length + oldValue.Length));
            w.Byte(type);
            w.Bytes(newValue);
            w.Bytes(oldValue);
        }

        private static byte[] BVarChar(string s)
        {
            TdsBuffer b = new TdsBuffer();
            b.BVarChar(s);
            return b.ToArray();
        }

        private static byte[] BVarByte(byte[] v)
        {
            byte[] r = new byte[v.Length + 1];
            r[0] = (byte)v.Length;
            Array.Copy(v, 0, r, 1, v.Length);
            return r;
        }

        #endregion

        #region Pre-login and login

        private void SendPreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT (ok), MARS (off)
            byte[][] values = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            // The pre-login reply always declines encryption and MARS, whatever the client asks
            // for; SQL Server can offer both.
            byte[] tokens = { 0, 1, 2, 4 };
            TdsBuffer w = new TdsBuffer();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.Byte(tokens[i]);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte(0); w.Byte((byte)values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] v in values) w.Bytes(v);
            Send(w);
        }

        private static string LoginString(byte[] d, int at)
        {
            int offset = BitConverter.ToUInt16(d, at), length = BitConverter.ToUInt16(d, at + 2);
            return Encoding.Unicode.GetString(d, offset, length * 2);
        }

        private bool Login(byte[] d)
        {
            uint tdsVersion = BitConverter.ToUInt32(d, 4);
            int packetSize = (int)BitConverter.ToUInt32(d, 8);
            string user = LoginString(d, 40);
            int pwOffset = BitConverter.ToUInt16(d, 44), pwLength = BitConverter.ToUInt16(d, 46);
            byte[] pw = new byte[pwLength * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                byte b = (byte)(d[pwOffset + i] ^ 0xA5);
                pw[i] = (byte)((b << 4) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string database = LoginString(d, 68);

            TdsBuffer w = new TdsBuffer();
            try
            {
                MySqlConnectionStringBuilder cs = new MySqlConnectionStringBuilder
                {
                    Server = _mariaHost, Port = (uint)_mariaPort, UserID = user, Password = password, Database = database,
                    AllowUserVariables = true, ConvertZeroDateTime = true, SslMode = MySqlSslMode.None, Pooling = false,
                    CharacterSet = "utf8mb4"
                };
                _db = new MySqlConnection(cs.ConnectionString);
                _db.Open();
                _database = _db.Database ?? "";
            }
            catch (Exception ex)
            {
                Error(w, 18456, "Login failed for user '" + user + "'. " + ex.Message);
                Done(w, TokDone, DoneError, 0, 0);
                Send(w);
                return false;
            }

            if (packetSize >= 512 && packetSize <= 32767) _packetSize = packetSize;
            EnvChange(w, 1, BVarChar(_database), BVarChar("master"));
            EnvChange(w, 7, BVarByte(TdsBuffer.Collation), new byte[] { 0 });
            EnvChange(w, 4, BVarChar(_packetSize.ToString()), BVarChar("4096"));

            TdsBuffer ack = new TdsBuffer();
            ack.Byte(1);                                    // SQL_TSQL
            ack.Byte((byte)(tdsVersion >> 24)); ack.Byte((byte)(tdsVersion >> 16)); ack.Byte((byte)(tdsVersion >> 8)); ack.Byte((byte)tdsVersion);
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 11, 0, 0x0B, 0xB8 });
            w.Byte(0xAD);
            w.UInt16((ushort)ack.Length);
            w.Bytes(ack.ToArray());
            Done(w, TokDone, 0, 0, 0);
            Send(w);
            return true;
        }

        private void ResetConnection()
        {
            try { Execute("ROLLBACK"); } catch (MySqlException) { }
            _inTran = false;
        }

        #endregion

        #region Batches, RPC and transactions

        private void SqlBatch(byte[] data)
        {
            _proceduresOf = null;
            int start = SkipAllHeaders(data);
            string sql = Encoding.Unicode.GetString(data, start, data.Length - start);
            TdsBuffer w = new TdsBuffer();
            bool ok = RunText(w, sql, new Dictionary<string, object>(), false);
            Done(w, TokDone, ok ? (ushort)0 : DoneError, 0, 0);
            Send(w);
        }

        private class RpcParam
        {
            public string Name;
            public byte Status;
            public object Value;
        }

        private void RpcRequest(byte[] data)
        {
            _proceduresOf = null;
            BinaryReader r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
            r.BaseStream.Position = SkipAllHeaders(data);
            TdsBuffer w = new TdsBuffer();
            while (r.BaseStream.Position < data.Length)
            {
                string name;
                int nameLen = r.ReadUInt16();
                if (nameLen == 0xFFFF)
                {
                    int procId = r.ReadUInt16();
                    name = procId == 10 ? "sp_executesql" : "#" + procId;
                }
                else name = Encoding.Unicode.GetString(r.ReadBytes(nameLen * 2));
                r.ReadUInt16();                                 // option flags
                List<RpcParam> ps = new List<RpcParam>();
                while (r.BaseStream.Position < data.Length)
                {
                    byte next = data[r.BaseStream.Position];
                    if (next == 0x80 || next == 0xFF || next == 0xFE) { r.ReadByte(); break; }
                    RpcParam p = new RpcParam();
                    p.Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                    p.Status = r.ReadByte();
                    p.Value = TdsValueReader.Read(r, _ansi);
                    ps.Add(p);
                }
                bool ok = RunRpc(w, name, ps);
                // The return status is always 0 in this stub, while SQL Server returns the value
                // the procedure gave with RETURN.
                w.Byte(0x79); w.UInt32(0);                      // RETURNSTATUS
                bool more = r.BaseStream.Position < data.Length;
                Done(w, TokDoneProc, (ushort)((ok ? 0 : DoneError) | (more ? DoneMore : 0)), 0, 0);
            }
            Send(w);
        }

        private bool RunRpc(TdsBuffer w, string name, List<RpcParam> ps)
        {
            string proc = name.Replace("[", "").Replace("]", "");
            if (proc.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) proc = proc.Substring(4);
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (RpcParam p in ps.Skip(2)) values[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = p.Value;
                return RunText(w, Convert.ToString(ps.Count > 0 ? ps[0].Value : ""), values, true);
            }
            // Numbered system procedures other than id 10, and sp_prepare and sp_cursor calls, end
            // in error 2812 here; SQL Server runs them.
            if (proc.StartsWith("#") || proc.StartsWith("sp_prep", StringComparison.OrdinalIgnoreCase) || proc.StartsWith("sp_cursor", StringComparison.OrdinalIgnoreCase))
            {
                Error(w, 2812, "Could not find stored procedure '" + name + "' (the SQL Server stand-in runs sp_executesql and MariaDB procedures only).");
                return false;
            }

            // A stored procedure: CALL name(..) with the arguments placed by parameter name.
            Dictionary<string, object> args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (RpcParam p in ps) args[p.Name.TrimStart('@')] = p.Value;
            IList<string> names = ParameterNames(proc) ?? args.Keys.ToList();
            Dictionary<string, object> bound = new Dictionary<string, object>();
            List<string> callArgs = new List<string>();
            for (int i = 0; i < names.Count; i++)
            {
                object v;
                if (args.TryGetValue(names[i], out v))
                {
                    bound["@p" + i] = v;
                    callArgs.Add("@p" + i);
                }
                else callArgs.Add("NULL");
            }
            try
            {
                Execute(w, "CALL " + proc + "(" + string.Join(",", callArgs) + ")", bound, true);
                return true;
            }
            catch (MySqlException ex)
            {
                Error(w, ex.Number, ex.Message);
                return false;
            }
        }

        /// <summary>Translates and runs a batch statement by statement; false after an error.</summary>
        private bool RunText(TdsBuffer w, string sql, Dictionary<string, object> parameters, bool inProc)
        {
            HashSet<string> stringParams = new HashSet<string>(parameters.Where(p => p.Value is string).Select(p => p.Key), StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (List<Tok> statement in SqlTranslator.Split(SqlTranslator.Lex(sql)))
                {
                    SqlTranslator translator = new SqlTranslator(this, stringParams);
                    string text = translator.Translate(statement);
                    foreach (TvfCall f in translator.TableFunctions)
                        FillTableFunction(f, parameters);
                    Execute(w, text, parameters, inProc);
                }
                return true;
            }
            catch (MySqlException ex)
            {
                Error(w, ex.Number, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A table-valued function: database/ has a procedure of the same name that fills the
        /// temporary table of that name, which the statement then reads.
        /// </summary>
        private void FillTableFunction(TvfCall f, Dictionary<string, object> parameters)
        {
            using (MySqlCommand cmd = Command("CALL " + f.Name + "(" + f.Args + ")", parameters))
                cmd.ExecuteNonQuery();
        }

        private void TransactionRequest(byte[] data)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            r.BaseStream.Position = SkipAllHeaders(data);
            ushort request = r.ReadUInt16();
            TdsBuffer w = new TdsBuffer();
            try
            {
                switch (request)
                {
                    case 5:                                     // begin
                        {
                            byte iso = r.ReadByte();
                            string[] levels = { null, "READ UNCOMMITTED", "READ COMMITTED", "REPEATABLE READ", "SERIALIZABLE", "REPEATABLE READ" };
                            if (iso > 0 && iso < levels.Length) Execute("SET TRANSACTION ISOLATION LEVEL " + levels[iso]);
                            Execute("START TRANSACTION");
                            _inTran = true;
                            EnvChange(w, 8, BVarByte(BitConverter.GetBytes(++_tranId)), new byte[] { 0 });
                            break;
                        }
                    case 7:                                     // commit
                        Execute("COMMIT");
                        _inTran = false;
                        EnvChange(w, 9, new byte[] { 0 }, BVarByte(BitConverter.GetBytes(_tranId)));
                        break;
                    case 8:                                     // rollback, whole or to a save point
                        {
                            string save = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                            if (save.Length > 0)
                                Execute("ROLLBACK TO SAVEPOINT `" + save + "`");
                            else
                            {
                                Execute("ROLLBACK");
                                _inTran = false;
                                EnvChange(w, 10, new byte[] { 0 }, BVarByte(BitConverter.GetBytes(_tranId)));
                            }
                            break;
                        }
                    case 9:                                     // save point
                        Execute("SAVEPOINT `" + Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) + "`");
                        break;
                    default:
                        Error(w, 0, "Transaction request " + request + " is not supported by the SQL Server stand-in");
                        Done(w, TokDone, DoneError, 0, 0);
                        Send(w);
                        return;
                }
                Done(w, TokDone, 0, 0, 0);
            }
            catch (MySqlException ex)
            {
                Error(w, ex.Number, ex.Message);
                Done(w, TokDone, DoneError, 0, 0);
            }
            Send(w);
        }

        #endregion

        #region MariaDB

        private MySqlCommand Command(string sql, Dictionary<string, object> parameters)
        {
            MySqlCommand cmd = new MySqlCommand(sql, _db);
            cmd.CommandTimeout = 0;
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    object v = p.Value ?? DBNull.Value;
                    if (v is Guid) v = v.ToString();
                    cmd.Parameters.AddWithValue(p.Key, v);
                }
            return cmd;
        }

        private void Execute(string sql)
        {
            using (MySqlCommand cmd = Command(sql, null))
                cmd.ExecuteNonQuery();
        }

        /// <summary>Runs one MariaDB statement and writes its result sets and row count as TDS tokens.</summary>
        private void Execute(TdsBuffer w, string sql, Dictionary<string, object> parameters, bool inProc)
        {
            byte done = inProc ? TokDoneInProc : TokDone;
            if (Trace) Console.WriteLine("session " + _spid + ": " + sql);
            using (MySqlCommand cmd = Command(sql, parameters))
            using (MySqlDataReader rdr = cmd.ExecuteReader())
            {
                bool anyResult = false;
                do
                {
                    if (rdr.FieldCount == 0) continue;
                    anyResult = true;
                    var schema = rdr.GetColumnSchema();
                    TdsColumn[] cols = new TdsColumn[rdr.FieldCount];
                    for (int i = 0; i < cols.Length; i++)
                    {
                        var c = schema[i];
                        cols[i] = TdsColumn.For(c.ColumnName, rdr.GetFieldType(i), c.ColumnSize ?? -1, c.NumericPrecision ?? 38, c.NumericScale ?? 0,
                                                c.IsAutoIncrement ?? false);
                    }
                    w.Byte(0x81);
                    w.UInt16((ushort)cols.Length);
                    foreach (TdsColumn c in cols) c.WriteMetadata(w);
                    long count = 0;
                    object[] values = new object[cols.Length];
                    while (rdr.Read())
                    {
                        rdr.GetValues(values);
                        w.Byte(0xD1);
                        for (int i = 0; i < cols.Length; i++) cols[i].WriteValue(w, values[i]);
                        count++;
                    }
                    Done(w, done, DoneMore | DoneCount, 0xC1, count);
                } while (rdr.NextResult());
                if (!anyResult)
                {
                    int affected = rdr.RecordsAffected;
                    Done(w, done, (ushort)(DoneMore | (affected >= 0 ? DoneCount : 0)), 0xC3, Math.Max(0, affected));
                }
            }
        }

        #endregion

        #region IProcedureCatalog

        private void LoadProcedures()
        {
            string db = _db.Database ?? "";
            if (_proceduresOf == db) return;
            _procedures.Clear();
            _proceduresOf = db;
            const string sql = "SELECT r.ROUTINE_NAME, p.PARAMETER_NAME FROM information_schema.ROUTINES r "
                + "LEFT JOIN information_schema.PARAMETERS p ON p.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA AND p.SPECIFIC_NAME = r.ROUTINE_NAME AND p.ROUTINE_TYPE = 'PROCEDURE' "
                + "WHERE r.ROUTINE_SCHEMA = DATABASE() AND r.ROUTINE_TYPE = 'PROCEDURE' ORDER BY r.ROUTINE_NAME, p.ORDINAL_POSITION";
            using (MySqlCommand cmd = Command(sql, null))
            using (MySqlDataReader rdr = cmd.ExecuteReader())
                while (rdr.Read())
                {
                    string name = rdr.GetString(0);
                    IList<string> ps;
                    if (!_procedures.TryGetValue(name, out ps)) _procedures[name] = ps = new List<string>();
                    if (!rdr.IsDBNull(1)) ps.Add(rdr.GetString(1));
                }
        }

        public bool IsProcedure(string name)
        {
            LoadProcedures();
            return _procedures.ContainsKey(name);
        }

        public IList<string> ParameterNames(string name)
        {
            LoadProcedures();
            IList<string> ps;
            return _procedures.TryGetValue(name, out ps) ? ps : null;
        }

        #endregion
    }
}
