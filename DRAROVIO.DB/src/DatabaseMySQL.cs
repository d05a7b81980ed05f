/*
 * MySQL implementation of the database and ADO factory contracts. It builds MySqlClient commands,
 * parameters, adapters and open connections, and runs SQL that returns row counts, scalars,
 * readers, mapped objects, lists or DataSets. When a command arrives without a connection, the
 * method opens one from the stored connection string and closes it before returning, or hands it
 * to the returned reader. A connection or transaction supplied by the caller stays the caller's to
 * close. A transaction from TransBegin owns a fresh connection until it is committed or rolled
 * back with closeConnection set to true.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using MySql.Data.MySqlClient;

namespace DRAROVIO.DB
{
    public class DatabaseMySQL : IDatabase, IAdoFactory
    {
        /// <summary>
        /// Every overload that opens its own connection reads this string. It is set by the
        /// constructor or by the ConnectionString property.
        /// </summary>
        private string _ConnectionString = "";
        /// <summary>
        /// Holds the handler from the latest CreateDataAdapter(eventHandler) call. Every adapter
        /// created that way by this instance forwards to this one field, so a later call also
        /// changes the handler that earlier adapters invoke.
        /// </summary>
        protected AdapterRowUpdatingEvent _MyRowUpdatingEvent;
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="connectionString">返回一个所建立的数据库连接的数据库连接字符串</param>
        public DatabaseMySQL(string connectionString)
        {
            this._ConnectionString = connectionString;
        }

        /// <summary>
        /// 构造一个存储过程或带有参数传递的SQL查询语句
        /// </summary>
        /// <param name="spName">存储过程或者有参数设置的SQL查询语句</param>
        /// <returns>CommandHelper对象</returns>
        public CommandHelper CreateSqlProc(string spName)
        {
            // The text is sent as a stored procedure name. The command has no connection yet, so
            // the Execute overloads that take a DbCommand open one for it.
            DbCommand command = CreateCommand(spName, CommandType.StoredProcedure);
            return new CommandHelper(command);
        }
        public CommandHelper CreateCommand(string commandText)
        {
            // Same as CreateSqlProc, except the text runs as plain SQL.
            DbCommand command = CreateCommand(commandText, CommandType.Text);
            return new CommandHelper(command);
        }

        /// <summary>
        /// 生成连接字符串
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="dbName"> </param>
        /// <param name="uid"></param>
        /// <param name="pwd"></param>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public string BuildConnectionString(string server, int port, string dbName, string uid, string pwd, int timeout = 10)
        {
            string ret = "";

            // When the port is 3306, the Port key is left out of the string. Any other port is
            // written in; for example 3307 gives "Server=h;Port=3307;...".
            if (port == DefaultPort)
            {
                // Pooling is on, with up to 500 connections. Allow Zero Datetime lets zero dates
                // be read back, which matches the MySqlDateTime type that DateTimeType reports.
                ret = string.Format("Server={0};Database={1};User ID={2};Password={3};Connection TimeOut={4};Allow Zero Datetime=True;Charset=utf8;Pooling=true;Min Pool Size=0;Max Pool Size=500;" + "Connection Lifetime=0;", server, dbName, uid, pwd, timeout);  //能适应.net 4.0                
            }
            else
            {
                ret = string.Format("Server={0};Port={1};Database={2};User ID={3};Password={4};Connection TimeOut={5};Allow Zero Datetime=True;Charset=utf8;Pooling=true;Min Pool Size=0;Max Pool Size=500;" + "Connection Lifetime=0;", server, port.ToString(), dbName, uid, pwd, timeout);  //能适应.net 4.0
            }
            return ret;
        }

        #region "private properties"

        public int DefaultPort
        {
            get { return 3306; }
        }

        /// <summary>
        /// 命令容许的最大执行时间.
        /// </summary>
        public int CommandTimeout
        {
            get
            {
                // Read from the CommandTimeout setting on every access. A missing or non-integer
                // value, or any exception from the lookup, leaves 60 seconds.
                int ret = 60;
                try
                {
                    ret = int.Parse(DRAROVIO.DB.AppSettings.Current["CommandTimeout"]);
                }
                catch
                {
                }

                return ret;
            }
        }

        /// <summary>
        /// 容许建立连接的等待时间.
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                // Falls back to 10 seconds the same way CommandTimeout falls back to 60.
                int ret = 10;
                try
                {
                    ret = int.Parse(DRAROVIO.DB.AppSettings.Current["ConnectionTimeout"]);
                }
                catch
                {
                }

                return ret;
            }
        }
        #endregion

        #region Utility Method
        /// <summary>
        /// 获取服务器时间
        /// </summary>   
        public DateTime GetServerTime()
        {
            // NOW() runs on the server, so the result reflects the server's clock rather than the
            // local one. ExecuteScalar(string) opens and closes its own connection for this call.
            return Convert.ToDateTime(ExecuteScalar("SELECT NOW();"));
        }
        /// <summary>
        /// 取数据库返回的时间类型
        /// </summary>
        public Type DateTimeType
        {
            get { return typeof(MySql.Data.Types.MySqlDateTime); }
        }

        public string ParamSymboName
        {
            // Prefix used for MySQL parameter names.
            get { return "p_"; /*MySql的参数前缀*/ }
        }

        public DbParameter CreateTimestampParameter(string parameterName, string fieldName)
        {
            // SourceColumn binds the parameter to a DataRow column, so an adapter update takes the
            // value from that field of each row.
            return new MySqlParameter()
            {
                ParameterName = parameterName,
                MySqlDbType = MySqlDbType.Timestamp,
                Size = 8,
                SourceColumn = fieldName
            };
        }

        #endregion

        /// <summary>
        /// 数据库连接字符串.
        /// </summary>
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                _ConnectionString = value;
            }
        }

        #region 通用数据处理方法

        /// <summary>
        /// 释放连接资源
        /// </summary>
        /// <param name="connection">连接对象</param>
        public void Close(DbConnection connection)
        {
            // Accepts null, so the finally blocks can call it even when no connection was opened.
            // With Pooling=true, closing returns the physical connection to the pool.
            if (connection != null)
            {
                //已经添加了连接的池功能，直接关闭
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// 创建与命令对象关联参数实例.
        /// </summary>
        /// <param name="commandText">命令的树.</param>
        /// <param name="commandType">命令类型.</param>
        /// <returns></returns>
        public DbCommand CreateCommand(string commandText, CommandType commandType)
        {
            MySqlCommand cmd = new MySqlCommand(commandText);
            cmd.CommandText = commandText;
            cmd.CommandType = commandType;
            // The timeout is read from settings each time a command is created, so a changed
            // setting affects only later commands.
            cmd.CommandTimeout = this.CommandTimeout; //MySql不支持设置连接的等待时间(连接字符串中使用'Connection TimeOut')
            return cmd;
        }

        /// <summary>
        /// 创建可传递给此实施中的命令对象的参数.
        /// </summary>
        /// <remarks>
        /// 从提供程序返回的DbParameter应该用任何合适的参数信息填充.
        /// </remarks>
        /// <param name="parameterName"></param>
        /// <param name="parameterValue"></param>
        /// <returns></returns>
        public DbParameter CreateParameter(string parameterName, object parameterValue)
        {
            // No DbType is set, so the provider infers the type from the value.
            MySqlParameter parm = new MySqlParameter();
            parm.ParameterName = parameterName;
            parm.Value = parameterValue;
            return parm;
        }

        public System.Data.Common.DbCommandBuilder CreateCommandBuilder()
        {
            // The builder has no DataAdapter attached; the caller must set one before it can
            // generate commands.
            return new MySql.Data.MySqlClient.MySqlCommandBuilder();
        }

        public System.Data.Common.DbDataAdapter CreateDataAdapter()
        {
            return new MySql.Data.MySqlClient.MySqlDataAdapter();
        }

        public System.Data.Common.DbDataAdapter CreateDataAdapter(AdapterRowUpdatingEvent eventHandler)
        {
            this._MyRowUpdatingEvent = eventHandler;
            MySql.Data.MySqlClient.MySqlDataAdapter adp = new MySql.Data.MySqlClient.MySqlDataAdapter();
            // The adapter is wired to the private forwarder instead of the handler itself, so the
            // handler stored at event time is the one invoked.
            adp.RowUpdating += this.Adp_RowUpdating;
            return adp;
        }

        private void Adp_RowUpdating(object sender, MySql.Data.MySqlClient.MySqlRowUpdatingEventArgs e)
        {
            // A null handler turns row-updating events into no-ops.
            if(_MyRowUpdatingEvent != null)
                _MyRowUpdatingEvent(sender, e);
        }
        #endregion

        /// <summary>
        /// 尝试建立数据库连接，并返回连接对象
        /// </summary>
        /// <returns></returns>
        public DbConnection CreateConnection()
        {
            return CreateConnection(this._ConnectionString);
        }
        /// <summary>
        /// 尝试建立数据库连接，并返回连接对象
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public DbConnection CreateConnection(string connectionString)
        {
            DbConnection conn = null;
            conn = new MySqlConnection(connectionString);

            // Returns an already open connection. Each caller must pass it to Close or otherwise
            // dispose it.
            conn.Open();

            return conn;
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        /// <returns></returns>
        public DbTransaction TransBegin()
        {
            // Opens a new connection for the transaction alone. That connection is released only
            // through TransCommit or TransRollback with closeConnection true.
            return CreateConnection().BeginTransaction();
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void TransCommit(DbTransaction trans, bool closeConnection = false)
        {
            trans.Commit();
            if (closeConnection)
            {
                this.Close(trans.Connection);
            }
        }

        /// <summary>
        /// 事务回滚
        /// </summary>
        public void TransRollback(DbTransaction trans, bool closeConnection = false)
        {
            trans.Rollback();
            if (closeConnection)
            {
                this.Close(trans.Connection);
            }
        }

        /// <summary>
        /// 执行非查询命令
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public int ExecuteCommand(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                // A connection is opened only when the command has none, and only that connection
                // is closed. Afterwards the command still references the closed connection, so
                // passing the same command again skips the open step.
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = CreateConnection(this._ConnectionString);
                }

                return cmd.ExecuteNonQuery();
            }
            finally
            {
                this.Close(conn);
            }
        }

        /// <summary>
        /// 创建一个DataReader对象
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public DbDataReader ExecuteReader(string SQL)
        {
            DbCommand dbCmd = null;
            DbDataReader result = null;
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection(this._ConnectionString);
                dbCmd = new MySqlCommand();
                dbCmd.CommandText = SQL;
                dbCmd.CommandType = CommandType.Text;
                dbCmd.Connection = conn;
                // CloseConnection ties the connection to the reader: disposing the returned reader
                // closes the connection, so the caller must always dispose it.
                result = dbCmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch (Exception ex)
            {
                // On failure the connection opened here is closed before the exception is
                // rethrown, because no reader exists to own it.
                this.Close(conn);
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    dbCmd.Dispose();
                }
            }
            return result;
        }

        public DbDataReader ExecuteReader(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                return cmd.ExecuteReader();
            }
            catch
            {
                // conn is still null when the caller supplied the connection, so only a connection
                // opened here is closed.
                this.Close(conn);
                throw;
            }
        }

        /// <summary>
        /// 快速读取单行数据方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public T ExecuteReader<T>(DbCommand cmd)
            where T : new()
        {
            DbConnection conn = null;

            try
            {
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                }

                // Returns default(T), which is null for reference types, when there are no rows.
                // Only the first row is mapped; any further rows are ignored.
                T model = default(T);

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        model = DRAROVIO.DB.Common.DataConvert.Convert2Object<T>(reader);
                    }
                }

                return model;
            }
            finally
            {
                this.Close(conn);
            }
        }

        public T ExecuteReader<T>(string SQL) where T : new()
        {
            // The using blocks dispose the connection and the command even if mapping throws.
            using (DbConnection conn = this.CreateConnection())
            {
                using (DbCommand cmd = this.CreateCommand(SQL, System.Data.CommandType.Text))
                {
                    cmd.Connection = conn;

                    T model = default(T);

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            model = DRAROVIO.DB.Common.DataConvert.Convert2Object<T>(reader);
                        }
                    }

                    return model;
                }
            }
        }

        public List<T> ExecuteReader<T>(string SQL, Func<DbDataReader, T> action) where T : new()
        {
            using (DbConnection conn = this.CreateConnection())
            {
                using (DbCommand cmd = this.CreateCommand(SQL, System.Data.CommandType.Text))
                {
                    cmd.Connection = conn;

                    // Each row goes through the caller's delegate in read order. No rows yields an
                    // empty list, not null.
                    List<T> retList = new List<T>();
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            retList.Add(action(reader));
                        }
                    }
                    return retList;
                }
            }
        }

        public List<T> ExecuteReader<T>(DbCommand cmd, Func<DbDataReader, T> action) where T : new()
        {
            DbConnection conn = null;

            try
            {
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                }

                List<T> retList = new List<T>();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        retList.Add(action(reader));
                    }
                }
                return retList;
            }
            finally
            {
                this.Close(conn);
            }
        }

        /// <summary>
        /// 执行指定数据库连接字符串的命令,直接返回结果
        /// </summary>
        /// <param name="SQL">一个存储过程或是针对调用方法修改的相应语法的T-SQL语句</param>
        /// <returns>返回结果中的第一行第一列</returns>
        public object ExecuteScalar(string SQL)
        {
            DbConnection conn = null;
            DbCommand dbCmd = null;
            try
            {
                dbCmd = this.CreateCommand(SQL, CommandType.Text);
                dbCmd.Connection = conn = this.CreateConnection();

                // Returns the first column of the first row. Under standard ADO.NET behavior that
                // is null when no rows come back, and DBNull when the value itself is NULL.
                return dbCmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    dbCmd.Dispose();
                }
                this.Close(conn);
            }
        }

        /// <summary>
        /// 执行指定数据库连接字符串的命令,直接返回结果
        /// </summary>
        /// <param name="cmd">命令对象</param>
        /// <returns>返回结果中的第一行第一列</returns>
        public object ExecuteScalar(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                // Opens and closes a connection only when the command arrives without one; a
                // caller's connection stays open.
                if (cmd.Connection == null)
                {
                    cmd.Connection = conn = this.CreateConnection();
                }

                return cmd.ExecuteScalar();
            }
            finally
            {
                this.Close(conn);
            }
        }

        /// <summary>
        /// 执行SQL语句，在指定的数据库连接执行
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteSQL(string SQL, DbConnection conn)
        {
            DbCommand dbCmd = null;
            // Stays -1 only if execution never completes. Otherwise it holds the affected-row
            // count from ExecuteNonQuery. The caller's connection is not closed here.
            int result = -1;
            try
            {
                dbCmd = new MySqlCommand();
                dbCmd.CommandText = SQL;
                dbCmd.CommandType = CommandType.Text;
                dbCmd.Connection = conn;
                result = dbCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    dbCmd.Dispose();
                }
            }
            return result;
        }

        public int ExecuteSQL(string SQL)
        {
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection(this._ConnectionString);
                // Delegates to the connection overload, then closes the connection it opened.
                return this.ExecuteSQL(SQL, conn);
            }
            finally
            {
                this.Close(conn);
            }
        }

        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="trans">Sql事务</param>
        /// <param name="SQL">要执行的SQL语句、或SP</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteTrans(DbTransaction trans, string SQL)
        {
            DbCommand dbCmd = null;
            int result = -1;
            try
            {
                dbCmd = new MySqlCommand();
                dbCmd.CommandText = SQL;
                dbCmd.CommandType = CommandType.Text;
                dbCmd.Connection = trans.Connection;
                // Connection and Transaction both come from trans and are left open. Repeated
                // calls therefore share one transaction until TransCommit or TransRollback ends
                // it.
                dbCmd.Transaction = trans;
                result = dbCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbCmd != null)
                {
                    dbCmd.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 执行命令返回数据
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public DataSet GetDataSet(DbCommand cmd)
        {
            DbDataAdapter dbDA = null;
            DbConnection conn = null;
            try
            {
                // As in ExecuteCommand, a connection is opened only when the command has none.
                if (cmd.Connection == null)
                {
                    conn = this.CreateConnection(this._ConnectionString);
                    cmd.Connection = conn;
                }

                DataSet ds = new DataSet();
                dbDA = new MySqlDataAdapter();
                dbDA.SelectCommand = cmd;
                // Fill adds one table per result set, in order. GetTable and GetDataRow read only
                // the first.
                dbDA.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbDA != null)
                {
                    dbDA.Dispose();
                }

                if (cmd != null)
                {
                    // The caller's command is disposed here, so it cannot be reused after this
                    // call.
                    cmd.Dispose();
                }

                this.Close(conn);
            }
        }

        /// <summary>
        /// 执行指定数据库连接字符串的命令，返回DataSet.
        /// </summary>
        /// <param name="SQL">一个存储过程或是针对调用方法修改的相应语法的T-SQL语句</param>
        /// <returns>返回一个包含结果集的DataSet</returns>
        public DataSet GetDataSet(string SQL)
        {
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection(this._ConnectionString);
                // Delegates to the connection overload and closes the connection afterwards.
                return this.GetDataSet(SQL, conn);
            }
            finally
            {
                this.Close(conn);
            }
        }

        /// <summary>
        /// 在指定的数据库连接上执行命令，返回DataSet
        /// </summary>
        /// <param name="SQL">一个存储过程或是针对调用方法修改的相应语法的T-SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>返回一个包含结果集的DataSet</returns>
        public DataSet GetDataSet(string SQL, DbConnection conn)
        {
            DbCommand dbCmd = null;
            DbDataAdapter dbDA = null;
            try
            {
                dbCmd = new MySqlCommand();
                dbCmd.CommandText = SQL;
                dbCmd.CommandType = CommandType.Text;
                // Runs on the caller's connection, which stays open; only the command and adapter
                // are disposed.
                dbCmd.Connection = conn;
                DataSet result = new DataSet();
                dbDA = new MySqlDataAdapter();
                dbDA.SelectCommand = dbCmd;
                dbDA.Fill(result);
                return result;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbDA != null)
                {
                    dbDA.Dispose();
                }
                if (dbCmd != null)
                {
                    dbCmd.Dispose();
                }
            }
        }

        /// <summary>
        /// 执行带参数的命令，返回DataSet
        /// </summary>
        /// <param name="SQL">存储过程名或T-SQL命令行</param>
        /// <param name="type">命令类型</param>
        /// <param name="paramlist">执行命令所用参数的集合</param>
        /// <returns>返回一个包含结果集的DataSet</returns>
        public virtual DataSet GetDataSet(string SQL, CommandType type, IDataParameter[] paramlist)
        {
            DbCommand dbCmd = null;
            DbDataAdapter dbDA = null;
            DbConnection conn = null;
            try
            {
                conn = this.CreateConnection();

                dbCmd = this.CreateCommand(SQL, type);
                dbCmd.Connection = conn;

                if (paramlist != null)
                {
                    // A null paramlist runs the command with no parameters.
                    dbCmd.Parameters.AddRange(paramlist);
                }

                DataSet dss = new DataSet();
                // Uses the plain adapter, so no row-updating handler is attached.
                dbDA = this.CreateDataAdapter();
                dbDA.SelectCommand = dbCmd;
                dbDA.Fill(dss);

                return dss;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (dbDA != null)
                {
                    dbDA.Dispose();
                }

                if (dbCmd != null)
                {
                    dbCmd.Dispose();
                }

                this.Close(conn);
            }
        }

        /// <summary>
        /// 取数据表
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public DataTable GetTable(string SQL, string tableName = "")
        {
            // A statement that returns no result set leaves Tables empty, and indexing it throws.
            // An empty tableName keeps the name the adapter assigned.
            DataTable DT = this.GetDataSet(SQL).Tables[0];

            if (tableName != "")
            {
                DT.TableName = tableName;
            }

            return DT;
        }

        /// <summary>
        /// 取数据表
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public DataTable GetTable(DbCommand cmd, string tableName = "")
        {
            // Same rules as the SQL overload; the command is disposed inside GetDataSet.
            DataTable DT = this.GetDataSet(cmd).Tables[0];

            if (tableName != "")
            {
                DT.TableName = tableName;
            }

            return DT;
        }

        /// <summary>
        /// 取数据行
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public DataRow GetDataRow(string SQL)
        {
            DataTable DT = this.GetDataSet(SQL).Tables[0];
            // Returns null when the query finds no rows. Otherwise it returns the first row, which
            // still belongs to its DataTable.
            if (DT.Rows.Count <= 0)
            {
                return null;
            }
            else
            {
                return DT.Rows[0];
            }
        }
    }
}
