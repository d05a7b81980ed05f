/*
 * Wraps the Oracle managed provider behind IDatabase and IAdoFactory: it builds commands,
 * connections, adapters and parameters, and runs SQL text or prepared commands to get row counts,
 * scalars, readers, mapped objects or filled DataSets. Command timeouts come from AppSettings and
 * are read again for each command created. The methods that take a DbCommand open a connection
 * from the stored connection string only when the command has none, and close only the connection
 * they opened. A connection the caller attached therefore stays open and remains the caller's to
 * close. Methods that return a reader leave the connection they opened to be closed by that
 * reader.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Data.Common;

using System.Data.OleDb;


using Oracle.ManagedDataAccess.Client;
using Oracle.ManagedDataAccess.Types;
namespace DRAROVIO.DB
{
	//Oracle資料庫公用方法物件

	public class DatabaseOracle : IDatabase, IAdoFactory

	{
        #region Member

        private string _ConnectionString;

        /// <summary>
        /// Holds one handler shared by every adapter made with CreateDataAdapter(eventHandler), so
        /// each later call replaces the handler that all earlier adapters forward to.
        /// </summary>
        protected AdapterRowUpdatingEvent _MyRowUpdatingEvent;

        public DatabaseOracle(string connectionString)
        {
            this._ConnectionString = connectionString;
        }
        #endregion

        #region IDatabase 成員
        public CommandHelper CreateSqlProc(string spName)
        {
            return new CommandHelper(this.CreateCommand(spName, CommandType.StoredProcedure));
        }
        public CommandHelper CreateCommand(string commandText)
        {
            return new CommandHelper(this.CreateCommand(commandText, CommandType.Text));
        }
        /// <summary>
        /// Parsed from the CommandTimeout setting on every read; a missing key (int.Parse on null)
        /// or unparsable text such as "abc" both fall back to 60, while "120" gives 120.
        /// </summary>
        public int CommandTimeout
        {
            get
            {
                int defaultValue = 60;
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

        /// <summary>
        /// Same lookup as CommandTimeout with a default of 10, so an absent or non-numeric
        /// ConnectionTimeout setting yields 10.
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                int defaultValue = 10;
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
        /// Values are inserted as given into a TNS descriptor, for example server "db1", port 1521,
        /// dbName "ORCL" gives HOST=db1, PORT=1521 and SERVICE_NAME=ORCL, so dbName must be a
        /// service name, not a SID.
        /// </summary>
        public string BuildConnectionString(string server, int port, string dbName, string uid, string pwd, int timeout = 10)
        {
            return string.Format("Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=(SERVICE_NAME={2})));User Id={3};Password={4};Connection Timeout={5};", server, port, dbName, uid, pwd, timeout);
        }

        public int DefaultPort
        {
            get
            {
                return 1521;
            }
        }

        public System.DateTime GetServerTime()
        {
            // DUAL returns exactly one row, so the scalar is the database server's clock rather
            // than the local machine's.
            return Convert.ToDateTime(this.ExecuteScalar("SELECT SYSDATE FROM DUAL"));
        }

        public Type DateTimeType
        {
            get
            {
                return typeof(OracleDate);
            }
        }

        /// <summary>
        /// Prefix for bind variables in SQL text, so a parameter is referenced as ":name" in Oracle
        /// statements.
        /// </summary>
        public string ParamSymboName
        {
            get
            {
                return ":";
            }
        }

        /// <summary>
        /// SourceColumn ties the parameter to a DataTable column, so an adapter update fills its
        /// value from each row being written.
        /// </summary>
        public DbParameter CreateTimestampParameter(string parameterName, string fieldName)
        {
            return new OracleParameter()
            {
                ParameterName = parameterName,
                DbType = DbType.DateTime,
                Size = 8,
                SourceColumn = fieldName
            };
        }

        #endregion

        #region IAdoFactory 成員


        public string ConnectionString
		{
			get{return this._ConnectionString;}
			set{this._ConnectionString = value;}
		}

        /// <summary>
        /// A null connection is ignored and any error from Close or Dispose is swallowed, which
        /// lets finally blocks call this unconditionally.
        /// </summary>
        public void Close(DbConnection connection)
        {
            if (connection != null)
            {
                try
                {
                    if (connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The command has no connection yet; the Execute and GetDataSet methods attach one when it
        /// is missing, or callers attach their own before running it.
        /// </summary>
        public DbCommand CreateCommand(string commandText, CommandType commandType)
        {
            DbCommand oRet = new OracleCommand(commandText)
            {
                CommandText = commandText,
                CommandType = commandType,
                CommandTimeout = this.CommandTimeout
            };

            return oRet;
        }

        public DbCommandBuilder CreateCommandBuilder()
        {
            return new OracleCommandBuilder();
        }

        public DbDataAdapter CreateDataAdapter()
        {
            return new OracleDataAdapter();
        }

        /// <summary>
        /// Oracle's RowUpdating event is routed through Adp_RowUpdating so the handler receives the
        /// provider-specific event arguments.
        /// </summary>
        public DbDataAdapter CreateDataAdapter(AdapterRowUpdatingEvent eventHandler)
        {
            this._MyRowUpdatingEvent = eventHandler;
            OracleDataAdapter adp = new OracleDataAdapter();

            adp.RowUpdating += new OracleRowUpdatingEventHandler(Adp_RowUpdating);
            return adp;
        }

        private void Adp_RowUpdating(object sender, OracleRowUpdatingEventArgs e)
        {
            if (this._MyRowUpdatingEvent != null)
            {
                _MyRowUpdatingEvent(sender, e);
            }
        }

        public DbParameter CreateParameter(string parameterName, object parameterValue)
        {
            return new OracleParameter
            {
                ParameterName = parameterName,
                Value = parameterValue
            };
        }
		
        public DbConnection CreateConnection()
        {
            return this.CreateConnection(this._ConnectionString);
        }

        /// <summary>
        /// Returns an already opened connection, and the caller owns it and must close it.
        /// </summary>
        public DbConnection CreateConnection(string connectionString)
        {
            DbConnection oRet = new OracleConnection(connectionString);
            oRet.Open();
            return oRet;
        }

        /// <summary>
        /// Each call opens a new connection that only this transaction uses; it stays open until
        /// TransCommit or TransRollback is called with closeConnection set to true, or until it is
        /// closed some other way.
        /// </summary>
        public DbTransaction TransBegin()
        {
            return this.CreateConnection().BeginTransaction();
        }

        /// <summary>
        /// With closeConnection left false the connection stays open, so it can carry further work
        /// after the commit.
        /// </summary>
        public void TransCommit(DbTransaction trans, bool closeConnection = false)
        {
            trans.Commit();

            if (closeConnection)
            {
                this.Close(trans.Connection);
            }

            
        }

        public void TransRollback(DbTransaction trans, bool closeConnection = false)
        {
            trans.Rollback();

            if (closeConnection)
            {
                this.Close(trans.Connection);
            }
        }

        /// <summary>
        /// conn stays null when the command already has a connection, so the finally block closes
        /// only a connection opened here.
        /// </summary>
        public int ExecuteCommand(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    conn = this.CreateConnection(this._ConnectionString);
                    cmd.Connection = conn;
                }

                return cmd.ExecuteNonQuery();
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// CloseConnection ties the new connection to the reader, so closing the returned reader
        /// also closes the connection; on failure the connection is closed here before the
        /// exception is rethrown.
        /// </summary>
        public DbDataReader ExecuteReader(string SQL)
        {
            OracleCommand cmd = null;
            DbDataReader reader = null;
            DbConnection conn = null;

            try
            {
                conn = this.CreateConnection(this._ConnectionString);
                cmd = new OracleCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (OracleConnection)conn;

                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                Close(conn);
                throw e;
            }
            finally
            {
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }
            return reader;
        }

        public DbDataReader ExecuteReader(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                // The reader needs its connection open after return and closes it itself; the
                // connection is closed here only on failure.
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                // With a connection supplied by the caller, closing the reader leaves that
                // connection open.
                return cmd.ExecuteReader();

            }
            catch
            {
                Close(conn);
                throw;
            }
        }

        /// <summary>
        /// Only the first row is mapped; with no rows the result is default(T), which is null for a
        /// reference type.
        /// </summary>
        public T ExecuteReader<T>(DbCommand cmd) where T : new()
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                }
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
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// Opens its own connection and disposes it on return, so the mapped object no longer
        /// depends on the database.
        /// </summary>
        public T ExecuteReader<T>(string SQL) where T : new()
        {
            using (DbConnection cn = this.CreateConnection())
            {
                using (DbCommand cmd = this.CreateCommand(SQL, CommandType.Text))
                {
                    cmd.Connection = cn;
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
        /// Calls action once per row in result order, so an empty result gives an empty list rather
        /// than null.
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
        /// Like the SQL-text overload, but it reuses the connection already on cmd and closes only
        /// the one it had to open.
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
        /// ExecuteScalar returns the first column of the first row, or null when the query yields
        /// no rows.
        /// </summary>
        public object ExecuteScalar(string SQL)
        {
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection(this._ConnectionString);
                using (DbCommand cmd = this.CreateCommand(SQL, CommandType.Text))
                {
                    cmd.Connection = conn;
                    return cmd.ExecuteScalar();
                }
            }
            finally
            {
                Close(conn);
            }
        }

        public object ExecuteScalar(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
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
        /// The caller's connection must be open and is left open; the cast means it has to be an
        /// OracleConnection.
        /// </summary>
        public int ExecuteSQL(string SQL, DbConnection conn)
        {
            OracleCommand cmd = null;
            int iRet = -1;
            try
            {
                cmd = new OracleCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (OracleConnection)conn;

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
        /// Opens a dedicated connection just for this statement and closes it in the finally block
        /// whether or not the statement succeeds.
        /// </summary>
        public int ExecuteSQL(string SQL)
        {
            OracleConnection conn = null;
            try
            {
                conn = new OracleConnection();
                conn.ConnectionString = this._ConnectionString;
                conn.Open();
                return this.ExecuteSQL(SQL, conn);
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// The statement runs on the transaction's own connection and is enlisted in it, so it
        /// takes effect only when the caller commits; the connection stays open for later
        /// statements.
        /// </summary>
        public int ExecuteTrans(DbTransaction trans, string SQL)
        {
            OracleCommand cmd = null;
            int iret = -1;

            try
            {
                cmd = new OracleCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (OracleConnection)trans.Connection;
                cmd.Transaction = (OracleTransaction)trans;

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
        /// The command is disposed when the method ends, so a caller cannot run the same command
        /// object again afterwards.
        /// </summary>
        public DataSet GetDataSet(DbCommand cmd)
        {
            OracleDataAdapter adapter = null;
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    conn = this.CreateConnection(this._ConnectionString);
                    cmd.Connection = conn;
                }

                DataSet dataSet = new DataSet();
                adapter = new OracleDataAdapter();
                adapter.SelectCommand = (OracleCommand)cmd;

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
                Close(conn);
            }
        }

        /// <summary>
        /// The connection is opened here and closed in the finally block after the overload below
        /// has filled the DataSet.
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
        /// Disposes only the command and adapter it created; the caller's connection stays open.
        /// </summary>
        public DataSet GetDataSet(string SQL, DbConnection conn)
        {
            OracleCommand cmd = null;
            OracleDataAdapter adapter = null;

            try
            {
                cmd = new OracleCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = (OracleConnection)conn;

                DataSet dataSet = new DataSet();
                adapter = new OracleDataAdapter();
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
        /// A null paramlist runs the command without parameters. The plain adapter from
        /// CreateDataAdapter is used, so no RowUpdating handler is attached.
        /// </summary>
        public virtual DataSet GetDataSet(string SQL, CommandType type, IDataParameter[] paramlist)
        {
            DbCommand cmd = null;
            DbDataAdapter adp = null;
            DbConnection cnn = null;
            try
            {
                cnn = this.CreateConnection();
                cmd = this.CreateCommand(SQL, type);
                cmd.Connection = cnn;
                if (paramlist != null)
                {
                    cmd.Parameters.AddRange(paramlist);
                }

                DataSet dataSet = new DataSet();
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
                    this.Close(cnn);
                }
            }
        }

        /// <summary>
        /// Fill names its first table "Table", so an empty tableName keeps that name while any
        /// other value replaces it.
        /// </summary>
        public DataTable GetTable(string SQL, string tableName = "")
        {
            DataTable dt = this.GetDataSet(SQL).Tables[0];
            if (tableName != "")
            {
                dt.TableName = tableName;
            }
            return dt;
        }

        public DataTable GetTable(DbCommand cmd, string tableName = "")
        {
            DataTable dt = this.GetDataSet(cmd).Tables[0];
            if (tableName != "")
            {
                dt.TableName = tableName;
            }
            return dt;
        }

        /// <summary>
        /// Returns null when the query has no rows; otherwise the first row is returned, and it is
        /// still attached to its DataTable.
        /// </summary>
        public DataRow GetDataRow(string SQL)
        {
            DataTable dataTable = this.GetDataSet(SQL).Tables[0];
            if (dataTable.Rows.Count > 0)
            {
                return dataTable.Rows[0];
            }
            return null;

        }

        #endregion
    }
}
