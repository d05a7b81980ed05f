/*
 * Runs SQL Server queries and commands through System.Data.SqlClient, using one stored connection
 * string to open a fresh connection for most calls. CreateConnection returns an already open
 * SqlConnection. The Execute, GetDataSet and GetTable helpers either open their own connection and
 * close it in finally, or use the connection already set on a caller's command and leave it open.
 * Transactions go through TransBegin, then ExecuteTrans calls, then TransCommit or TransRollback,
 * all on the transaction's connection. Command timeouts are read from AppSettings each time a
 * command is built.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Data.Common;

using System.Data.OleDb;

using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace DRAROVIO.DB
{
	//MSSQL資料庫公用方法物件

	public class DatabaseMSSQL : IDatabase, IAdoFactory

	{
		#region Member

        /// <summary>
        /// Read by CreateConnection() and by every helper that opens its own connection. Changing
        /// it through ConnectionString affects only connections opened afterwards.
        /// </summary>
        private string _ConnectionString;

        /// <summary>
        /// Shared by all adapters made through CreateDataAdapter(eventHandler). Adp_RowUpdating
        /// reads it when an update fires, not when the adapter is created.
        /// </summary>
        protected AdapterRowUpdatingEvent _MyRowUpdatingEvent;

        /// <summary>
        /// Nothing is opened or checked here, so a bad connection string only shows up in
        /// CreateConnection.
        /// </summary>
        public DatabaseMSSQL(string connectionString)
        {
            this._ConnectionString = connectionString;
        }


		#endregion

        #region IDatabase 成員

        /// <summary>
        /// The result is only returned, not stored. Assign it to ConnectionString to use it. Values
        /// are inserted by string.Format as given, with no quoting or escaping.
        /// </summary>
        public string BuildConnectionString(string server, int port,string dbName, string uid, string pwd, int timeout = 10)
        {
            string connStr = "";
            // Example: server "db1" on 1433 gives "Data Source=db1". On 1444 it gives "Data
            // Source=db1,1444", because a non-default port is appended after a comma.
            if (port == DefaultPort)
            {
                // The timeout argument becomes Connect Timeout in seconds.
                connStr = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password ={3};Persist Security Info=True;Connect Timeout={4};", server, dbName, uid, pwd, timeout);
            }
            else
            {
                // A comma followed by a port is the SqlClient Data Source form for an explicit TCP
                // port.
                connStr = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password ={3};Persist Security Info=True;Connect Timeout={4};", server + "," + port.ToString(), dbName, uid, pwd, timeout);
            }
            return connStr;
        }

        /// <summary>
        /// BuildConnectionString compares its port argument with this value to decide whether the
        /// port is written out.
        /// </summary>
        public int DefaultPort
        {
            get { return 1433; }
        }

        /// <summary>
        /// The wrapped command is created without a connection, so a connection must be set before
        /// it runs.
        /// </summary>
        public CommandHelper CreateSqlProc(string spName)
        {
            return new CommandHelper(this.CreateCommand(spName, CommandType.StoredProcedure));
        }
        /// <summary>
        /// Same as CreateSqlProc, but with CommandType.Text, so commandText runs as a SQL batch.
        /// </summary>
        public CommandHelper CreateCommand(string commandText)
        {
            return new CommandHelper(this.CreateCommand(commandText, CommandType.Text));
        }

        /// <summary>
        /// The value is in seconds and goes to SqlCommand.CommandTimeout, where 0 means no time
        /// limit.
        /// </summary>
        public int CommandTimeout
        {
            get
            {
                int defaultValue = 60;
                // A missing key (null) or a non-numeric value makes int.Parse throw, so either
                // case falls back to 60 seconds.
                try
                {
                    return int.Parse(AppSettings.Current["CommandTimeout"]);
                }
                catch
                {
                    return defaultValue;
                }
            }
        }

        public int ConnectionTimeout
        {
            get
            {
                int defaultValue = 10;
                // Same fallback rule as CommandTimeout, with a default of 10 seconds.
                try
                {
                    return int.Parse(AppSettings.Current["ConnectionTimeout"]);
                }
                catch
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// Runs a one-off query on a new connection, so the value comes from the database server's
        /// clock, not the local machine's.
        /// </summary>
        public System.DateTime GetServerTime()
        {
            // Convert.ToDateTime turns a null scalar into DateTime.MinValue.
            return Convert.ToDateTime(this.ExecuteScalar("SELECT GETDATE() AS SERVER_DATE"));
        }

        /// <summary>
        /// Tells callers which SqlTypes structure holds date-time values for this provider.
        /// </summary>
        public Type DateTimeType
        {
            get
            {
                return typeof(SqlDateTime);
            }
        }

        public string ParamSymboName
        {
            get
            {
                return "@";
            }
        }

        /// <summary>
        /// Builds an 8-byte Timestamp (rowversion) parameter bound to fieldName through
        /// SourceColumn, so an adapter update reads the row's current value from that column. No
        /// Value is set here.
        /// </summary>
        public DbParameter CreateTimestampParameter(string parameterName, string fieldName)
        {
            return new SqlParameter()
            {
                ParameterName = parameterName,
                SqlDbType = SqlDbType.Timestamp,
                Size = 8,
                SourceColumn = fieldName
            };
        }

        #endregion

        #region IAdoFactory 成員


        /// <summary>
        /// Connections that are already open keep the string they were opened with.
        /// </summary>
        public string ConnectionString
		{
			get{return this._ConnectionString;}
			set{this._ConnectionString = value;}
		}

        /// <summary>
        /// Null is accepted, so finally blocks can pass a connection that was never opened.
        /// </summary>
        public void Close(DbConnection connection)
        {
            // Unlike the Oracle version, errors from Close or Dispose propagate to the caller.
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Uses the ConnectionString value current at the time of the call.
        /// </summary>
        public DbConnection CreateConnection()
        {
            return this.CreateConnection(this._ConnectionString);
        }

        public DbConnection CreateConnection(string connectionString)
        {
            // The connection is returned already open, and the caller owns it.
            DbConnection oRet = new SqlConnection(connectionString);
            oRet.Open();
            return oRet;
        }

        /// <summary>
        /// The SqlCommand has no connection and no transaction yet, so callers must set Connection
        /// before it runs.
        /// </summary>
        public DbCommand CreateCommand(string commandText, CommandType commandType)
        {
            // The timeout is re-read from configuration each time a command is built.
            DbCommand oRet = new SqlCommand(commandText)
            {
                CommandText = commandText,
                CommandType = commandType,
                CommandTimeout = this.CommandTimeout
            };
            return oRet;
        }

        /// <summary>
        /// The SqlDbType is inferred from the runtime type of parameterValue. To send SQL NULL,
        /// pass DBNull.Value, because SqlClient does not send a parameter whose Value is null.
        /// </summary>
        public DbParameter CreateParameter(string parameterName, object parameterValue)
        {
            return new SqlParameter
            {
                ParameterName = parameterName,
                Value = parameterValue
            };
        }

        /// <summary>
        /// Returned with no DataAdapter attached. The caller must set DataAdapter before it can
        /// generate commands.
        /// </summary>
        public DbCommandBuilder CreateCommandBuilder()
        {
            return new SqlCommandBuilder();
        }

        /// <summary>
        /// A plain adapter with no RowUpdating forwarding.
        /// </summary>
        public DbDataAdapter CreateDataAdapter()
        {
            return new SqlDataAdapter();
        }

        public DbDataAdapter CreateDataAdapter(AdapterRowUpdatingEvent eventHandler)
        {
            // Only one handler is kept per instance. A later call replaces it for every adapter
            // this instance has already made.
            this._MyRowUpdatingEvent = eventHandler;
            SqlDataAdapter adp = new SqlDataAdapter();

            // Each adapter subscribes the same instance method, so the handler that runs is
            // whatever _MyRowUpdatingEvent holds at update time.
            adp.RowUpdating += new SqlRowUpdatingEventHandler(Adp_RowUpdating);
            return adp;
        }

        /// <summary>
        /// Passes SqlRowUpdatingEventArgs to the stored delegate. With no handler set, the event is
        /// ignored.
        /// </summary>
        private void Adp_RowUpdating(object sender, SqlRowUpdatingEventArgs e)
        {
            if (this._MyRowUpdatingEvent != null)
            {
                _MyRowUpdatingEvent(sender, e);
            }
        }

        public DbTransaction TransBegin()
        {
            // The opened connection belongs to whoever holds the transaction. Pass closeConnection
            // = true on commit or rollback to release it.
            return this.CreateConnection().BeginTransaction();
        }

        public void TransCommit(DbTransaction trans, bool closeConnection = false)
        {
            // The connection is closed only after Commit succeeds. If Commit throws, the
            // connection stays open.
            DbConnection conn = trans.Connection;
            // conn was read above because a finished SqlTransaction reports a null Connection.
            // Reading it after Commit would give Close nothing to close.
            trans.Commit();

            if (closeConnection)
            {
                this.Close(conn);
            }
        }

        public void TransRollback(DbTransaction trans, bool closeConnection = false)
        {
            // Read before Rollback for the same reason as in TransCommit: the transaction's
            // Connection is null once it has completed.
            DbConnection conn = trans.Connection;
            trans.Rollback();

            if (closeConnection)
            {
                this.Close(conn);
            }
        }

        /// <summary>
        /// Returns the rows affected, or -1 for statements that report no count. A connection
        /// already set on cmd must be open, because nothing here opens it.
        /// </summary>
        public int ExecuteCommand(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    // Assigned to conn too, so only a connection opened here is closed. A
                    // caller-supplied connection stays open.
                    cmd.Connection = conn = this.CreateConnection(this._ConnectionString);
                }
                
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                // conn is null when the caller supplied the connection, and Close ignores null.
                Close(conn);
            }
        }

        /// <summary>
        /// Opens its own connection for a text query and returns a live reader tied to that
        /// connection.
        /// </summary>
        public DbDataReader ExecuteReader(string SQL)
        {
            DbCommand cmd = null;
            DbDataReader reader = null;
            DbConnection conn = null;

            try
            {
                cmd = new SqlCommand();
                cmd.CommandText = SQL;
                // This SqlCommand is built by hand, so it keeps SqlClient's default timeout rather
                // than the configured CommandTimeout.
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn = this.CreateConnection(this._ConnectionString);
                
                // With CloseConnection, the reader owns the connection. The caller must dispose
                // the reader to release it.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                // If execution fails there is no reader to close the connection, so it is closed
                // here.
                Close(conn);
                throw e;
            }
            finally
            {
                if (cmd != null)
                {
                    // Disposing the command does not close the reader it produced.
                    cmd.Dispose();
                }
            }
            return reader;
        }

        /// <summary>
        /// When cmd already has a connection, the reader is opened without CloseConnection, so
        /// disposing it leaves that connection open for the caller.
        /// </summary>
        public DbDataReader ExecuteReader(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    // The reader needs its connection open after return. conn stays null, so the
                    // finally block closes nothing.
                    cmd.Connection = this.CreateConnection();
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                return cmd.ExecuteReader();
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// Only the first row is mapped. With no rows the result is default(T).
        /// </summary>
        public T ExecuteReader<T>(DbCommand cmd) where T : new()
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    // A connection opened here is closed in finally after the single row has been
                    // mapped.
                    cmd.Connection = conn = this.CreateConnection();
                }
                T t = default(T);
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // Convert2Object receives the reader positioned on the first row. No later
                        // rows are read.
                        t = Common.DataConvert.Convert2Object<T>(reader);
                    }
                }
                return t;
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// The nested using blocks dispose the reader, then the command, then the connection, even
        /// if mapping throws.
        /// </summary>
        public T ExecuteReader<T>(string SQL) where T : new()
        {
            using (DbConnection cn = this.CreateConnection())
            {
                using (DbCommand cmd = this.CreateCommand(SQL, CommandType.Text))
                {
                    cmd.Connection = cn;
                    // Stays default(T) when reader.Read() finds no row, as in the DbCommand
                    // overload.
                    T t = default(T);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            t = Common.DataConvert.Convert2Object<T>(reader);
                        }
                    }
                    return t;
                }
            }
        }

        /// <summary>
        /// action runs once per row and must copy values out rather than keep the reader. An empty
        /// result gives an empty list.
        /// </summary>
        public List<T> ExecuteReader<T>(string SQL, Func<DbDataReader, T> action) where T : new()
        {
            using (DbConnection cn = this.CreateConnection())
            {
                using (DbCommand cmd = this.CreateCommand(SQL, CommandType.Text))
                {
                    cmd.Connection = cn;

                    List<T> lst = new List<T>();

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lst.Add(action(reader));
                        }
                    }

                    return lst;
                }
            }
        }


        /// <summary>
        /// Same per-row loop as the SQL overload, but a connection already set on cmd stays open
        /// and must already be open.
        /// </summary>
        public List<T> ExecuteReader<T>(DbCommand cmd, Func<DbDataReader, T> action) where T : new()
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                }

                List<T> lst = new List<T>();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        lst.Add(action(reader));
                    }
                }
                return lst;
            }
            finally
            {
                Close(conn);
            }
        }


        /// <summary>
        /// Returns the first column of the first row. The result is null when there are no rows and
        /// DBNull.Value for a SQL NULL.
        /// </summary>
        public object ExecuteScalar(string SQL)
        {
            DbConnection conn = null;
            DbCommand cmd = null;

            try
            {
                // CreateCommand applies the configured CommandTimeout, unlike the hand-built
                // SqlCommands in ExecuteReader(string) and ExecuteSQL.
                cmd = CreateCommand(SQL, CommandType.Text);
                cmd.Connection = conn = this.CreateConnection();

                return cmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }

                // The command is disposed before the connection it uses is closed.
                Close(conn);

            }

        }

        /// <summary>
        /// A connection already set on cmd must be open and is left open.
        /// </summary>
        public object ExecuteScalar(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    // Assigned to conn as well, so only a connection opened here is closed
                    // afterwards.
                    cmd.Connection = conn = this.CreateConnection();
                }
                return cmd.ExecuteScalar();
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// The given connection is left open. The caller owns it.
        /// </summary>
        public int ExecuteSQL(string SQL, DbConnection conn)
        {
            // conn must already be open. No Transaction is set, so if conn has a pending local
            // transaction, SqlClient refuses to run the command.
            DbCommand cmd = null;
            // Replaced by the result of ExecuteNonQuery. If that call throws, the exception is
            // rethrown and this value is never returned.
            int iRet = -1;
            try
            {
                cmd = new SqlCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                iRet = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
            return iRet;
        }

        /// <summary>
        /// Opens a connection, runs the statement through the two-argument overload, and closes the
        /// connection in finally.
        /// </summary>
        public int ExecuteSQL(string SQL)
        {
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection();
                return this.ExecuteSQL(SQL, conn);
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// trans must still be active. After a commit or rollback its Connection is null, so the
        /// command would have no connection.
        /// </summary>
        public int ExecuteTrans(DbTransaction trans, string SQL)
        {
            DbCommand cmd = null;
            int iret = -1;

            try
            {
                cmd = new SqlCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                // Uses the transaction's own connection so the statement runs inside that
                // transaction. Nothing is committed here.
                cmd.Connection = trans.Connection;
                // Without this assignment SqlClient rejects a command on a connection that has a
                // pending transaction.
                cmd.Transaction = trans;

                iret = cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
            return iret;
        }

        /// <summary>
        /// A caller-supplied connection may be open or closed. Fill opens a closed one and closes
        /// it again, and leaves an open one open.
        /// </summary>
        public DataSet GetDataSet(DbCommand cmd)
        {
            DbDataAdapter adapter = null;
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection(this._ConnectionString);
                }

                DataSet dataSet = new DataSet();
                adapter = new SqlDataAdapter();
                adapter.SelectCommand = cmd;

                // Fill adds one DataTable per result set. Example: a batch with two SELECTs gives
                // two tables, named Table and Table1.
                adapter.Fill(dataSet);
                return dataSet;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (adapter != null)
                {
                    adapter.Dispose();
                }
                if (cmd != null)
                {
                    // The caller's command is disposed here, so it cannot be reused after this
                    // call.
                    cmd.Dispose();
                }
                Close(conn);
            }
        }

        /// <summary>
        /// The connection is opened here, so Fill inside GetDataSet(SQL, conn) leaves it open, and
        /// this method's finally closes it.
        /// </summary>
        public DataSet GetDataSet(string SQL)
        {
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection(this._ConnectionString);
                return GetDataSet(SQL, conn);
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// conn is left in the state it was given. A closed connection is opened and closed again
        /// by Fill.
        /// </summary>
        public DataSet GetDataSet(string SQL, DbConnection conn)
        {
            DbCommand cmd = null;
            DbDataAdapter adapter = null;

            try
            {
                cmd = new SqlCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                DataSet dataSet = new DataSet();
                adapter = new SqlDataAdapter();
                adapter.SelectCommand = cmd;

                adapter.Fill(dataSet);
                return dataSet;

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (adapter != null)
                {
                    adapter.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds the command through CreateCommand, so the configured timeout applies. type
        /// decides whether SQL is text or a stored procedure name.
        /// </summary>
        public virtual DataSet GetDataSet(string SQL, CommandType type, IDataParameter[] paramlist)
        {
            DbCommand cmd = null;
            DbDataAdapter adp = null;
            DbConnection cnn = null;
            try
            {
                cmd = this.CreateCommand(SQL, type);
                cmd.Connection = cnn = this.CreateConnection();
                if (paramlist != null)
                {
                    // An ADO.NET parameter can belong to only one collection, so these parameter
                    // objects cannot be added to another command while this one holds them.
                    cmd.Parameters.AddRange(paramlist);
                }

                DataSet dataSet = new DataSet();
                // The plain adapter from CreateDataAdapter(), so no RowUpdating handler is
                // attached.
                adp = this.CreateDataAdapter();
                adp.SelectCommand = cmd;

                adp.Fill(dataSet);

                return dataSet;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (adp != null)
                {
                    adp.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
                if (cnn != null)
                {
                    // The connection was opened in this method, so it is closed here whether Fill
                    // succeeds or throws.
                    this.Close(cnn);
                }
            }
        }

        public DataTable GetTable(string SQL, string tableName = "")
        {
            // Tables[0] requires at least one result set. Zero rows still yields an empty table.
            DataTable dt = this.GetDataSet(SQL).Tables[0];
            // An empty tableName keeps the adapter's default name.
            if (tableName != "")
            {
                dt.TableName = tableName;
            }
            return dt;
        }

        public DataTable GetTable(DbCommand cmd, string tableName = "")
        {
            // Example: a command returning two result sets gives only the first here. The second
            // is filled and then dropped with the DataSet.
            DataTable dt = this.GetDataSet(cmd).Tables[0];
            if (tableName != "")
            {
                dt.TableName = tableName;
            }
            return dt;
        }

        /// <summary>
        /// Runs on a new connection through GetDataSet(SQL). With several result sets, only the
        /// first row of the first set is considered, and the row stays attached to its DataTable.
        /// </summary>
        public DataRow GetDataRow(string SQL)
        {
            DataTable dataTable = this.GetDataSet(SQL).Tables[0];
            // Returns null when the query returns no rows.
            if (dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0];
            }
            return null;

        }

        #endregion

	}
}
