// Stand-in for Oracle.ManagedDataAccess (ODP.NET managed driver): only the client classes the
// program calls. Every call is handed on to MariaDB through MySqlConnector. An Oracle connect
// descriptor (HOST, PORT, SERVICE_NAME) becomes the MariaDB server, port and database, and
// `:name` parameters are sent as `@name`.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// ODP.NET's OracleDbType has many more members than these three, so code that names any other
    /// Oracle type cannot use this stub.
    /// </summary>
    public enum OracleDbType
    {
        Varchar2,
        Date,
        TimeStamp
    }

    public delegate void OracleRowUpdatingEventHandler(object sender, OracleRowUpdatingEventArgs e);

    public class OracleRowUpdatingEventArgs : RowUpdatingEventArgs
    {
        public OracleRowUpdatingEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping) { }
    }

    internal static class OracleSql
    {
        /// <summary>`:name` outside quotes becomes `@name`.</summary>
        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            StringBuilder sb = new StringBuilder(sql.Length);
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                {
                    quote = c;
                }
                else if (c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_')
                         && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == ':')))
                {
                    c = '@';
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        public static string ParameterName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            if (name[0] == ':' || name[0] == '@') return "@" + name.Substring(1);
            return "@" + name;
        }

        /// <summary>Turns an Oracle connect descriptor into a MariaDB connection string.</summary>
        public static string ConnectionString(string oracle)
        {
            if (string.IsNullOrEmpty(oracle)) return oracle;
            Match host = Regex.Match(oracle, @"\(HOST=([^)]*)\)", RegexOptions.IgnoreCase);
            if (!host.Success) return oracle;
            Match port = Regex.Match(oracle, @"\(PORT=([^)]*)\)", RegexOptions.IgnoreCase);
            Match service = Regex.Match(oracle, @"\((?:SERVICE_NAME|SID)=([^)]*)\)", RegexOptions.IgnoreCase);
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            b.Server = host.Groups[1].Value;
            if (port.Success) b.Port = uint.Parse(port.Groups[1].Value);
            if (service.Success) b.Database = service.Groups[1].Value;
            string rest = Regex.Replace(oracle, @"(SERVER|DATA SOURCE)\s*=\s*\(DESCRIPTION=.*\)\)\)\s*;?", "", RegexOptions.IgnoreCase);
            // Only User Id and Password are carried over from the keys outside the descriptor.
            // ODP.NET also honours other keys, such as Pooling and Connection Timeout, which this
            // stub drops.
            foreach (string part in rest.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = part.Substring(0, eq).Trim().ToUpperInvariant();
                string value = part.Substring(eq + 1).Trim();
                if (key == "USER ID") b.UserID = value;
                else if (key == "PASSWORD") b.Password = value;
            }
            return b.ConnectionString;
        }
    }

    public sealed class OracleClientFactory : DbProviderFactory
    {
        public static readonly OracleClientFactory Instance = new OracleClientFactory();

        public override DbCommand CreateCommand() { return new OracleCommand(); }
        public override DbCommandBuilder CreateCommandBuilder() { return new OracleCommandBuilder(); }
        public override DbConnection CreateConnection() { return new OracleConnection(); }
        public override DbDataAdapter CreateDataAdapter() { return new OracleDataAdapter(); }
        public override DbParameter CreateParameter() { return new OracleParameter(); }
    }

    public class OracleConnection : DbConnection
    {
        private string _ConnectionString = "";
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public OracleConnection() { }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                _ConnectionString = value ?? "";
                Inner.ConnectionString = OracleSql.ConnectionString(_ConnectionString);
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Close() { Inner.Close(); }
        public override void Open() { Inner.Open(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new OracleTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection _Connection;
        internal readonly MySqlTransaction Inner;

        internal OracleTransaction(OracleConnection connection, MySqlTransaction inner)
        {
            _Connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return _Connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public class OracleParameter : DbParameter
    {
        private DbType _DbType = DbType.String;
        private OracleDbType _OracleDbType = OracleDbType.Varchar2;

        public OracleParameter() { Direction = ParameterDirection.Input; SourceVersion = DataRowVersion.Current; }

        public override DbType DbType
        {
            get { return _DbType; }
            // Setting DbType here leaves OracleDbType unchanged, whereas ODP.NET infers
            // OracleDbType from it. Only the other direction is kept in step here, and only for
            // Date and TimeStamp.
            set { _DbType = value; }
        }

        public OracleDbType OracleDbType
        {
            get { return _OracleDbType; }
            set
            {
                _OracleDbType = value;
                if (value == OracleDbType.TimeStamp || value == OracleDbType.Date) _DbType = DbType.DateTime;
            }
        }

        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType() { _DbType = DbType.String; }
    }

    public class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> _Items = new List<OracleParameter>();

        public override int Count { get { return _Items.Count; } }
        public override object SyncRoot { get { return ((ICollection)_Items).SyncRoot; } }

        public override int Add(object value) { _Items.Add((OracleParameter)value); return _Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { _Items.Clear(); }
        public override bool Contains(object value) { return _Items.Contains((OracleParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)_Items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return _Items.GetEnumerator(); }
        public override int IndexOf(object value) { return _Items.IndexOf((OracleParameter)value); }
        public override int IndexOf(string parameterName)
        {
            string name = OracleSql.ParameterName(parameterName);
            return _Items.FindIndex(p => string.Equals(OracleSql.ParameterName(p.ParameterName), name, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { _Items.Insert(index, (OracleParameter)value); }
        public override void Remove(object value) { _Items.Remove((OracleParameter)value); }
        public override void RemoveAt(int index) { _Items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { _Items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return _Items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return _Items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { _Items[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { _Items[IndexOf(parameterName)] = (OracleParameter)value; }
    }

    public class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection _Parameters = new OracleParameterCollection();
        private OracleConnection _Connection;
        private OracleTransaction _Transaction;

        public OracleCommand() { CommandType = CommandType.Text; CommandTimeout = 30; UpdatedRowSource = UpdateRowSource.Both; }

        public OracleCommand(string commandText) : this() { CommandText = commandText; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OracleConnection Connection
        {
            get { return _Connection; }
            set { _Connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _Connection; }
            set { _Connection = (OracleConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return _Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return _Transaction; }
            set { _Transaction = (OracleTransaction)value; }
        }

        /// <summary>
        /// Cancel does nothing in this stub, while ODP.NET asks the server to stop the running
        /// command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() { return new OracleParameter(); }

        /// <summary>Builds the MySqlConnector command that really runs this one.</summary>
        private MySqlCommand CreateInner()
        {
            if (_Connection == null) throw new InvalidOperationException("Connection property has not been initialized.");
            MySqlCommand cmd = new MySqlCommand(CommandType == CommandType.StoredProcedure ? CommandText : OracleSql.Translate(CommandText), _Connection.Inner);
            cmd.CommandType = CommandType;
            cmd.CommandTimeout = CommandTimeout;
            if (_Transaction != null) cmd.Transaction = _Transaction.Inner;
            foreach (OracleParameter p in _Parameters)
            {
                // Parameters are matched to placeholders by name here. ODP.NET binds them by
                // position unless BindByName is set.
                MySqlParameter mp = new MySqlParameter(OracleSql.ParameterName(p.ParameterName), p.Value ?? DBNull.Value);
                mp.DbType = p.DbType;
                if (p.Value == null || p.Value == DBNull.Value) mp.Value = DBNull.Value;
                mp.Direction = p.Direction;
                if (p.Size > 0) mp.Size = p.Size;
                cmd.Parameters.Add(mp);
            }
            return cmd;
        }

        private void CopyOutput(MySqlCommand cmd)
        {
            for (int i = 0; i < _Parameters.Count; i++)
            {
                OracleParameter p = (OracleParameter)_Parameters[i];
                if (p.Direction != ParameterDirection.Input) p.Value = cmd.Parameters[i].Value;
            }
        }

        public override int ExecuteNonQuery()
        {
            using (MySqlCommand cmd = CreateInner())
            {
                int n = cmd.ExecuteNonQuery();
                CopyOutput(cmd);
                return n;
            }
        }

        public override object ExecuteScalar()
        {
            using (MySqlCommand cmd = CreateInner())
            {
                object o = cmd.ExecuteScalar();
                CopyOutput(cmd);
                return o;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            MySqlCommand cmd = CreateInner();
            // Callers get MySqlConnector's reader, or ClosingReader around it, rather than
            // ODP.NET's OracleDataReader.
            MySqlDataReader reader = cmd.ExecuteReader(behavior);
            if ((behavior & CommandBehavior.CloseConnection) != 0)
                return new ClosingReader(reader, _Connection);
            return reader;
        }

        /// <summary>Closes the outer connection with the reader when CloseConnection was asked for.</summary>
        private sealed class ClosingReader : DbDataReader
        {
            private readonly MySqlDataReader _Reader;
            private readonly OracleConnection _Connection;

            public ClosingReader(MySqlDataReader reader, OracleConnection connection)
            {
                _Reader = reader;
                _Connection = connection;
            }

            public override void Close() { _Reader.Close(); _Connection.Close(); }
            protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
            public override object this[int ordinal] { get { return _Reader[ordinal]; } }
            public override object this[string name] { get { return _Reader[name]; } }
            public override int Depth { get { return _Reader.Depth; } }
            public override int FieldCount { get { return _Reader.FieldCount; } }
            public override bool HasRows { get { return _Reader.HasRows; } }
            public override bool IsClosed { get { return _Reader.IsClosed; } }
            public override int RecordsAffected { get { return _Reader.RecordsAffected; } }
            public override bool GetBoolean(int ordinal) { return _Reader.GetBoolean(ordinal); }
            public override byte GetByte(int ordinal) { return _Reader.GetByte(ordinal); }
            public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _Reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override char GetChar(int ordinal) { return _Reader.GetChar(ordinal); }
            public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _Reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
            public override string GetDataTypeName(int ordinal) { return _Reader.GetDataTypeName(ordinal); }
            public override DateTime GetDateTime(int ordinal) { return _Reader.GetDateTime(ordinal); }
            public override decimal GetDecimal(int ordinal) { return _Reader.GetDecimal(ordinal); }
            public override double GetDouble(int ordinal) { return _Reader.GetDouble(ordinal); }
            public override IEnumerator GetEnumerator() { return ((IEnumerable)_Reader).GetEnumerator(); }
            public override Type GetFieldType(int ordinal) { return _Reader.GetFieldType(ordinal); }
            public override float GetFloat(int ordinal) { return _Reader.GetFloat(ordinal); }
            public override Guid GetGuid(int ordinal) { return _Reader.GetGuid(ordinal); }
            public override short GetInt16(int ordinal) { return _Reader.GetInt16(ordinal); }
            public override int GetInt32(int ordinal) { return _Reader.GetInt32(ordinal); }
            public override long GetInt64(int ordinal) { return _Reader.GetInt64(ordinal); }
            public override string GetName(int ordinal) { return _Reader.GetName(ordinal); }
            public override int GetOrdinal(string name) { return _Reader.GetOrdinal(name); }
            public override DataTable GetSchemaTable() { return _Reader.GetSchemaTable(); }
            public override string GetString(int ordinal) { return _Reader.GetString(ordinal); }
            public override object GetValue(int ordinal) { return _Reader.GetValue(ordinal); }
            public override int GetValues(object[] values) { return _Reader.GetValues(values); }
            public override bool IsDBNull(int ordinal) { return _Reader.IsDBNull(ordinal); }
            public override bool NextResult() { return _Reader.NextResult(); }
            public override bool Read() { return _Reader.Read(); }
        }
    }

    public class OracleDataAdapter : DbDataAdapter
    {
        public event OracleRowUpdatingEventHandler RowUpdating;

        public OracleDataAdapter() { }

        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OracleRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            if (RowUpdating != null) RowUpdating(this, (OracleRowUpdatingEventArgs)value);
        }
    }

    public class OracleCommandBuilder : DbCommandBuilder
    {
        /// <summary>
        /// Identifiers are quoted with backticks for MariaDB, whereas ODP.NET's builder uses double
        /// quotes.
        /// </summary>
        public OracleCommandBuilder() { QuotePrefix = "`"; QuoteSuffix = "`"; }

        /// <summary>
        /// Both this method and SetRowUpdatingHandler have empty bodies. Parameter types are
        /// therefore not taken from the schema row, and the builder never attaches to the adapter's
        /// RowUpdating event, unlike ODP.NET's builder, which does both.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter) { }
    }
}

namespace Oracle.ManagedDataAccess.Types
{
    /// <summary>Oracle DATE value; only its type is used by the program.</summary>
    public struct OracleDate
    {
    }
}
