/*
 * Implements database access for one provider type and connection string, creating every command,
 * parameter, adapter and connection through DataProviderFactory.GetFactory(_ProviderType).
 * Overloads without a connection argument open a new connection with CreateConnection and close it
 * in finally. Overloads that take a connection use it and leave it open. Overloads taking a
 * DbCommand reuse cmd.Connection when it is set, otherwise open one, and close only the one they
 * opened. SQL text, port, parameter prefix and timestamp parameters that differ per database are
 * chosen by switching on _ProviderType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Oracle.ManagedDataAccess.Client;
using Oracle.ManagedDataAccess.Types;
using DRAROVIO.DB.Common;

namespace DRAROVIO.DB
{
    public class DatabaseMDB : IDatabase, IAdoFactory
    {

        #region 变量

        /// <summary>
        /// Chooses the provider factory and every per-database branch; it is fixed at construction.
        /// </summary>
        private DatabaseType _ProviderType;
        /// <summary>
        /// Read by the parameterless CreateConnection, so changing ConnectionString affects only
        /// connections opened afterwards.
        /// </summary>
        private string _ConnectionString = "";

        #endregion

        #region 构造函数和析构函数

        /// <summary>
        /// 构造一个数据库实例
        /// </summary>
        /// <param name="providerType">数据源类型</param>
        /// <param name="connectionString">连接字符串</param>
        public DatabaseMDB(DatabaseType providerType, string connectionString)
        {
            _ProviderType = providerType;
            _ConnectionString = connectionString;
        }
        #endregion

        #region 命令帮助

        /// <summary>
        /// 创建一个执行存储过程的命令帮助对象
        /// </summary>
        /// <param name="spName">存储过程名称</param>
        /// <returns>命令帮助对象</returns>
        public CommandHelper CreateSqlProc(string spName)
        {
            // The command has no connection yet. ExecuteCommand, GetDataSet(DbCommand) and the
            // other DbCommand overloads open one when Connection is null.
            return new CommandHelper(CreateCommand(spName, CommandType.StoredProcedure));
        }

        /// <summary>
        /// 创建一个执行SQL语句的命令帮助对象
        /// </summary>
        /// <param name="commandText">SQL语句</param>
        /// <returns>命令帮助对象</returns>
        public CommandHelper CreateCommand(string commandText)
        {
            // Same as CreateSqlProc but for plain SQL text; the command also has no connection.
            return new CommandHelper(CreateCommand(commandText, CommandType.Text));
        }
        #endregion

        #region 参数设置

        /// <summary>
        /// 获取执行命令的超时参数
        /// </summary>
        public int CommandTimeout //60s
        {
            // Re-read on every get. A missing or non-numeric setting, or any failure reading it,
            // gives 60; for example "abc" gives 60 and "120" gives 120.
            get { int defaulttime = 60; try { return int.Parse(AppSettings.Current["CommandTimeout"]); } catch { return defaulttime; } }
        }

        /// <summary>
        /// 获取打开数据库连接的超时参数
        /// </summary>
        public int ConnectionTimeout//10s
        {
            // Falls back to 10 in the same way CommandTimeout falls back to 60.
            get { int defaulttime = 10; try { return int.Parse(AppSettings.Current["ConnectionTimeout"]); } catch { return defaulttime; } }
        }

        /// <summary>
        /// 获取或设置数据库连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return _ConnectionString; }
            set { _ConnectionString = value; }
        }

        /// <summary>
        /// 获取数据库当前时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetServerTime()
        {
            // Picks the current-time query for the provider and runs it through
            // ExecuteScalar(string) on a fresh connection. An unsupported type throws before any
            // connection is opened.
            string sql = "";
            if (_ProviderType == DatabaseType.SqlServer)
            {
                sql = "SELECT GETDATE() AS SERVER_DATE;";
            }
            else if (DatabaseType.MySQL == _ProviderType)
            {
                sql = "SELECT NOW();";
            }
            else if (DatabaseType.Oracle == _ProviderType)
            {
                // No trailing semicolon: the text goes to the Oracle provider unchanged, and
                // Oracle refuses one.
                sql = @"SELECT SYSDATE FROM DUAL";
            }
            else
            {
                throw new Exception("请扩展" + this.GetType().Name + ".GetServerTime方法！");
            }
            return Convert.ToDateTime(this.ExecuteScalar(sql));
        }

        /// <summary>
        /// 组装适用于当前数据库的连接字符串
        /// </summary>
        /// <param name="server">数据库服务器Ip地址</param>
        /// <param name="port">数据库服务器端口（为空则使用SqlServer的默认端口）</param>
        /// <param name="dbName">数据库名称</param>
        /// <param name="uid">用户名</param>
        /// <param name="pwd">密码</param>
        /// <returns></returns>
        public string BuildConnectionString(string server, int port, string dbName, string uid, string pwd, int timeout = 10)
        {
            // Delegates to the dedicated class for the provider, built only to produce the string.
            // The result is returned and not stored in ConnectionString.
            if (_ProviderType == DatabaseType.SqlServer)
                return new DatabaseMSSQL("").BuildConnectionString(server, port, dbName, uid, pwd, timeout);
            else if (_ProviderType == DatabaseType.MySQL)
                return new DatabaseMySQL("").BuildConnectionString(server, port, dbName, uid, pwd, timeout);
            else if (_ProviderType == DatabaseType.Oracle)
                return new DatabaseOracle("").BuildConnectionString(server, port, dbName, uid, pwd, timeout);
            else
                throw new Exception("数据库类型不支持！");
        }

        /// <summary>
        /// 获取当前数据库类型的默认端口
        /// </summary>
        public int DefaultPort
        {
            get
            {
                // Unlike DateTimeType and ParamSymboName, an unsupported type throws here instead
                // of falling back to a SQL Server value.
                if (_ProviderType == DatabaseType.SqlServer)
                    return 1433;
                else if (_ProviderType == DatabaseType.MySQL)
                    return 3306;
                else if (_ProviderType == DatabaseType.Oracle)
                    return 1521;
                else
                    throw new Exception("数据库类型不支持！");
            }
        }

        /// <summary>
        /// 创建一个时间戳类型的数据参数（增加日期之类的索引的时候会用到这个参数）
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        /// <param name="fieldName">字段名称</param>
        /// <returns></returns>
        public DbParameter CreateTimestampParameter(string parameterName, string fieldName)
        {
            // Built from the provider's concrete parameter class rather than the factory, because
            // the timestamp type is set through a provider-specific property. SourceColumn ties it
            // to fieldName for data-adapter updates, and no value is set.
            DbParameter parameter;
            if (_ProviderType == DatabaseType.SqlServer)
            {
                parameter = new SqlParameter();
                (parameter as SqlParameter).SqlDbType = SqlDbType.Timestamp;
            }
            else if (DatabaseType.MySQL == _ProviderType)
            {
                parameter = new MySqlParameter();
                (parameter as MySqlParameter).MySqlDbType = MySqlDbType.Timestamp;
            }
            else if (DatabaseType.Oracle == _ProviderType)
            {
                parameter = new OracleParameter();
                (parameter as OracleParameter).OracleDbType = OracleDbType.TimeStamp;
            }
            else
            {
                throw new Exception("请扩展" + this.GetType().Name + ".CreateTimestampParameter方法！");
            }
            parameter.ParameterName = parameterName;
            parameter.SourceColumn = fieldName;
            return parameter;
        }

        /// <summary>
        /// 获取时间参数类型
        /// </summary>
        public Type DateTimeType
        {
            get
            {
                // Starts as SqlDateTime, so a type outside the switch gets the SQL Server type
                // rather than an exception.
                Type type = typeof(SqlDateTime);
                switch (_ProviderType)
                {
                    case DatabaseType.SqlServer:
                        type = typeof(SqlDateTime);
                        break;
                    case DatabaseType.MySQL:
                        type = typeof(MySqlDateTime);
                        break;
                    case DatabaseType.Oracle:
                        type = typeof(OracleDate);
                        break;
                }
                return type;
            }
        }

        /// <summary>
        /// 获取参数名称中使用的符号
        /// </summary>
        public string ParamSymboName
        {
            get
            {
                // MySQL parameters get the "p_" prefix here, SQL Server uses "@" and Oracle ":".
                // Callers that build parameter names must use this value rather than a fixed "@".
                string symbo = "@";
                // The switch only overrides the "@" default, so an unhandled type keeps "@".
                switch (_ProviderType)
                {
                    case DatabaseType.SqlServer:
                        symbo = "@";
                        break;
                    case DatabaseType.MySQL:
                        symbo = "p_";
                        break;
                    case DatabaseType.Oracle:
                        symbo = ":";
                        break;
                }
                return symbo;
            }
        }
        #endregion

        #region IDatabase 成员

        public DbCommand CreateCommand(string commandText, CommandType commandType)
        {
            // The command has no connection. CommandTimeout is read once here, so a later change
            // to the setting does not affect commands already created. If the provider could not
            // be resolved, GetFactory returns the cached null and this line throws
            // NullReferenceException.
            DbCommand command = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType;
            command.CommandTimeout = this.CommandTimeout;

            return command;
        }

        public DbParameter CreateParameter(string parameterName, object parameterValue)
        {
            // Only name and value are set; DbType, direction and size keep the provider's
            // defaults.
            DbParameter parameter = DataProviderFactory.GetFactory(_ProviderType).CreateParameter();
            //设置参数名称
            parameter.ParameterName = parameterName;
            //设置参数值
            parameter.Value = parameterValue;
            return parameter;
        }

        public DbCommandBuilder CreateCommandBuilder()
        {
            return DataProviderFactory.GetFactory(_ProviderType).CreateCommandBuilder();
        }

        public DbDataAdapter CreateDataAdapter()
        {
            return DataProviderFactory.GetFactory(_ProviderType).CreateDataAdapter();
        }

        public DbDataAdapter CreateDataAdapter(AdapterRowUpdatingEvent eventHandler)
        {
            return DataProviderFactory.GetFactory(_ProviderType).CreateDataAdapter();
        }

        public DbConnection CreateConnection()
        {
            // The returned connection is already open; the caller owns it and should pass it to
            // Close.
            return CreateConnection(_ProviderType, _ConnectionString);
        }

        public DbConnection CreateConnection(string connectionString)
        {
            return CreateConnection(_ProviderType, connectionString);
        }

        /// <summary>
        /// 创建一个数据库连接
        /// </summary>
        /// <param name="providerType">数据源类型</param>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>返回一个数据库连接的对象</returns>
        public DbConnection CreateConnection(DatabaseType providerType, string connectionString)
        {
            // The provider type here may differ from this instance's own. Open is called before
            // returning, so every connection handed out by this class is already open.
            DbConnection cdn = DataProviderFactory.GetFactory(providerType).CreateConnection();
            //设置连接字符串
            cdn.ConnectionString = connectionString;
            cdn.Open();
            return cdn;
        }

        /// <summary>
        /// 创建一个新的Command对象
        /// </summary>
        /// <param name="conn">数据库连接对象</param>
        /// <param name="SQL">SQL语句</param>
        /// <returns>返回一个新的Command对象</returns>
        public DbCommand CreateCommand(DbConnection conn, string SQL)
        {
            // Attaches conn without opening it or taking ownership; closing it stays with the
            // caller.
            DbCommand cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
            cmd.CommandText = SQL;
            cmd.CommandType = CommandType.Text;
            cmd.Connection = conn;
            cmd.CommandTimeout = this.CommandTimeout;
            return cmd;
        }

        /// <summary>
        /// 创建一个新的Command对象
        /// </summary>
        /// <param name="conn">数据库连接对象</param>
        /// <param name="SQL">SQL语句</param>
        /// <param name="type">SQL类型</param>
        /// <returns>返回一个新的Command对象</returns>
        public DbCommand CreateCommand(DbConnection conn, string SQL, CommandType type)
        {
            DbCommand cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
            cmd.CommandText = SQL;
            cmd.CommandType = type;
            cmd.Connection = conn;
            cmd.CommandTimeout = this.CommandTimeout;
            return cmd;
        }

        /// <summary>
        /// 开始事物处理
        /// </summary>
        /// <returns>DbTransaction类型的事物</returns>
        public DbTransaction TransBegin()
        {
            // The connection is opened here and held only by the transaction. It is closed only
            // when TransCommit or TransRollback is called with closeConnection true.
            return CreateConnection().BeginTransaction();
        }

        /// <summary>
        /// 提交事物
        /// </summary>
        /// <param name="trans">DbTransaction类型的事物</param>
        public void TransCommit(DbTransaction trans, bool closeConnection = false)
        {
            // The connection is taken before Commit, since a provider may clear trans.Connection
            // on a completed transaction.
            DbConnection conn = trans.Connection;
            trans.Commit();
            // Closing is opt-in, so a caller can keep the connection for more work by passing
            // false.
            if (closeConnection)
                Close(conn);
        }

        /// <summary>
        /// 事物处理出错时回滚
        /// </summary>
        /// <param name="trans">DbTransaction类型的事物</param>
        public void TransRollback(DbTransaction trans, bool closeConnection = false)
        {
            // Taken before Rollback for the same reason as in TransCommit.
            DbConnection conn = trans.Connection;
            trans.Rollback();
            if (closeConnection)
                Close(conn);
        }

        /// <summary>
        /// 根据传入的SQL语句返回一个DataSet
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string SQL)
        {
            // The connection opened here is closed in finally, both after the delegated call has
            // returned the DataSet and when that call throws.
            DbConnection conn = null;
            try
            {
                conn = CreateConnection();

                return GetDataSet(SQL, conn);
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// 根据传入的SQL语句、connection返回一个DataSet
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string SQL, DbConnection conn)
        {
            // conn is only used, never closed. The command and adapter are disposed in finally,
            // and the returned DataSet does not depend on them.
            DbCommand cmd = null;
            DbDataAdapter da = null;
            try
            {
                cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();

                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                // Fill adds one table per result set, named Table, Table1 and so on; GetTable and
                // GetDataRow read only the first.
                DataSet redt = new DataSet();
                da = DataProviderFactory.GetFactory(_ProviderType).CreateDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(redt);
                return redt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (da != null)
                    da.Dispose();

                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// 根据SQL获取DataSet
        /// </summary>
        /// <param name="SQL"></param>
        /// <param name="type"></param>
        /// <param name="paramlist"></param>
        /// <returns></returns>
        public virtual DataSet GetDataSet(string SQL, CommandType type, IDataParameter[] paramlist)
        {
            // paramlist entries are added to the command as they are, so they must be parameters
            // of this provider, for example from CreateParameter. A null paramlist runs the SQL
            // without parameters.
            DbCommand cmd = null;
            DbDataAdapter da = null;
            DbConnection conn = null;
            try
            {
                conn = CreateConnection();
                cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();

                cmd.CommandText = SQL;
                cmd.CommandType = type;
                cmd.Connection = conn;

                if (paramlist != null)
                {
                    cmd.Parameters.AddRange(paramlist);
                }

                DataSet redt = new DataSet();
                da = DataProviderFactory.GetFactory(_ProviderType).CreateDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(redt);
                return redt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (da != null)
                    da.Dispose();

                if (cmd != null)
                    cmd.Dispose();

                Close(conn);
            }
        }

        /// <summary>
        /// 根据传入的Command对象返回一个DataSet
        /// </summary>
        /// <param name="cmd">Command对象</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(DbCommand cmd)
        {
            // The caller's command is disposed in finally even when it brought its own connection;
            // that connection is left open.
            DbDataAdapter da = null;
            DbConnection conn = null;
            try
            {
                // conn is set only when the connection is opened here, so finally closes only a
                // connection this call created.
                if (cmd.Connection == null)
                    cmd.Connection = conn = CreateConnection();

                DataSet redt = new DataSet();
                da = DataProviderFactory.GetFactory(_ProviderType).CreateDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(redt);
                return redt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (da != null)
                    da.Dispose();

                if (cmd != null)
                    cmd.Dispose();

                Close(conn);
            }
        }
        /// <summary>
        /// 根据传入的SQL语句返回一个DataTable
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="tableName">查询出来的DataTeble名称</param>
        /// <returns>DataTable</returns>
        public DataTable GetTable(string SQL, string tableName = "")
        {
            // A statement that returns no result set leaves Tables empty, and Tables[0] throws. An
            // empty tableName keeps the name Fill gave, Table.
            DataTable dttable = GetDataSet(SQL).Tables[0];
            if (tableName != "")
                dttable.TableName = tableName;
            return dttable;
        }

        /// <summary>
        /// 根据传入的Command对象返回一个DataTable
        /// </summary>
        /// <param name="cmd">Command对象</param>
        /// <param name="tableName">查询出来的DataTeble名称</param>
        /// <returns>DataTable</returns>
        public DataTable GetTable(DbCommand cmd, string tableName = "")
        {
            // Same naming rule as the SQL overload; the command is disposed by GetDataSet(cmd).
            DataTable dttable = GetDataSet(cmd).Tables[0];
            if (tableName != "")
                dttable.TableName = tableName;
            return dttable;
        }

        /// <summary>
        /// 根据传入的SQL语句返回一个DataRow
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <returns>DataRow对象</returns>
        public DataRow GetDataRow(string SQL)
        {
            // Returns null when the query gives no rows. With several rows, only the first is
            // returned.
            DataTable dttable = GetDataSet(SQL).Tables[0];
            if (dttable.Rows.Count > 0)
            {
                return dttable.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 根据传入的SQL语句返回一个DataTable
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>DataTable</returns>
        public DataTable GetTable(string SQL, DbConnection conn)
        {
            // conn stays open after the call.
            return GetDataSet(SQL, conn).Tables[0];
        }

        /// <summary>
        /// 根据传入的SQL语句执行SQL命令
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>执行SQL命令后影响的行数</returns>
        public int ExecuteSQL(string SQL, DbConnection conn)
        {
            // conn must already be open, which holds for any connection from CreateConnection, and
            // it is left open afterwards.
            DbCommand cmd = null;
            int sqlcount = -1;
            try
            {
                cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                sqlcount = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            return sqlcount;
        }

        /// <summary>
        /// 根据传入的SQL语句执行SQL命令
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <returns>执行SQL命令后影响的行数</returns>
        public int ExecuteSQL(string SQL)
        {
            // Opens its own connection, delegates, and closes the connection in finally whether or
            // not the statement fails.
            DbConnection conn = null;
            try
            {
                conn = CreateConnection();
                return ExecuteSQL(SQL, conn);
            }
            finally
            {
                Close(conn);
            }
        }
        /// <summary>
        /// 根据传入的Command对象执行SQL命令
        /// </summary>
        /// <param name="cmd">Command对象</param>
        /// <returns>执行SQL命令后影响的行数</returns>
        public int ExecuteCommand(DbCommand cmd)
        {
            // The command is not disposed here. When the connection was opened here,
            // cmd.Connection still refers to it after finally has closed it.
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                    cmd.Connection = conn = CreateConnection();

                return cmd.ExecuteNonQuery();
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// 根据传入的SQL语句执行SQL命令并返回一个Object，一般可用于执行类似count（）的命令
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>执行SQL命令后返回的一个Object</returns>
        public object ExecuteScalar(string SQL, DbConnection conn)
        {
            // Returns the first column of the first row, and conn is left open. Unlike
            // ExecuteScalar(string), the command does not get CommandTimeout, so the provider's
            // default applies.
            DbCommand cmd = null;
            object dc = null;
            try
            {
                cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                dc = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            return dc;
        }

        /// <summary>
        /// 根据传入的SQL语句执行SQL命令并返回一个Object，一般可用于执行类似count（）的命令
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <returns>执行SQL命令后返回的一个Object</returns>
        public object ExecuteScalar(string SQL)
        {
            // Builds the command with CreateCommand(conn, SQL), which sets CommandTimeout. The
            // command is disposed before the connection is closed.
            DbConnection conn = null;
            DbCommand cmd = null;
            try
            {
                conn = CreateConnection();
                cmd = CreateCommand(conn, SQL);
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();

                Close(conn);
            }
        }

        /// <summary>
        /// 根据传入的Command对象执行SQL命令并返回一个Object，一般可用于执行类似count（）的命令
        /// </summary>
        /// <param name="cmd">Command对象</param>
        /// <returns>执行SQL命令后返回的一个Object</returns>
        public object ExecuteScalar(DbCommand cmd)
        {
            // Same connection rule as ExecuteCommand: only a connection opened here is closed.
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                    cmd.Connection = conn = CreateConnection();

                return cmd.ExecuteScalar();
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// 根据传入的SQL命令返回一个可以读取数据在的DbDataReader对象
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <param name="conn">数据库连接</param>
        /// <returns>DbDataReader</returns>
        public DbDataReader ExecuteReader(string SQL, DbConnection conn)
        {
            // The reader runs on the caller's connection. Closing the reader leaves conn open, so
            // the caller closes both.
            DbCommand cmd = null;
            DbDataReader dr = null;
            try
            {
                cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;

                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            return dr;
        }
        /// <summary>
        /// 根据传入的SQL命令返回一个可以读取数据在的DbDataReader对象，关闭读取器时同时关闭连接
        /// </summary>
        /// <param name="SQL">SQL语句</param>
        /// <returns>DbDataReader</returns>
        public DbDataReader ExecuteReader(string SQL)
        {
            // The returned reader owns the connection through CommandBehavior.CloseConnection, so
            // disposing the reader closes it. If anything fails before a reader exists, catch
            // closes the connection and rethrows with the original stack.
            DbConnection conn = null;
            try
            {
                conn = CreateConnection();

                DbCommand cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = conn;
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                Close(conn);
                throw;
            }
        }

        /// <summary>
        /// 根据传入的Command对象返回一个可以读取数据在的DbDataReader对象
        /// </summary>
        /// <param name="cmd">Command对象</param>
        /// <returns>DbDataReader</returns>
        public DbDataReader ExecuteReader(DbCommand cmd)
        {
            DbConnection conn = null;
            try
            {
                // conn stays null, so the finally block closes nothing. A connection opened here
                // is closed with the reader.
                if (cmd.Connection == null)
                {
                    cmd.Connection = CreateConnection();
                    return cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                // A connection the caller supplied is left open after the reader closes.
                return cmd.ExecuteReader();
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// 根据传入的SQL命令返回强类型对象
        /// </summary>
        public T ExecuteReader<T>(DbCommand cmd)
            where T : new()
        {
            // Only the first row is read. Convert2Object maps it by matching column names to
            // public properties, ignoring case. No rows gives default(T), which is null for a
            // class.
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                    cmd.Connection = conn = CreateConnection();

                T model = default(T);
                // The reader is disposed inside the try, before finally closes a connection opened
                // here.
                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                        model = dr.Convert2Object<T>();
                }
                return model;
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// 根据SQL转强类型对象
        /// </summary>
        public T ExecuteReader<T>(string SQL) where T : new()
        {
            // CreateCommand(SQL, CommandType.Text) makes the command without a connection, so the
            // connection is attached on the next line before executing. The using blocks dispose
            // the reader, then the command, then the connection.
            using (DbConnection conn = CreateConnection())
            {
                using (DbCommand cmd = CreateCommand(SQL, CommandType.Text))
                {
                    cmd.Connection = conn;
                    T model = default(T);
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                            model = dr.Convert2Object<T>();
                    }
                    return model;
                }
            }
        }

        /// <summary>
        /// 根据SQL转强类型对象
        /// </summary>
        public List<T> ExecuteReader<T>(string SQL, Func<DbDataReader, T> action)
             where T : new()
        {
            // action is called once per row while the reader sits on it, so it must copy the
            // values it needs and not keep dr. No rows gives an empty list, never null.
            using (DbConnection conn = CreateConnection())
            {
                using (DbCommand cmd = CreateCommand(conn, SQL, CommandType.Text))
                {
                    List<T> model = new List<T>();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            model.Add(action(dr));
                        }
                    }
                    return model;
                }
            }
        }

        /// <summary>
        /// 根据SQL转强类型对象
        /// </summary>
        public List<T> ExecuteReader<T>(DbCommand cmd, Func<DbDataReader, T> action)
             where T : new()
        {
            // Same per-row contract as the SQL overload. Only a connection opened here is closed,
            // after the list is built.
            DbConnection conn = null;
            try
            {
                if (cmd.Connection == null)
                    cmd.Connection = conn = CreateConnection();

                List<T> model = new List<T>();
                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        model.Add(action(dr));
                    }
                }
                return model;
            }
            finally
            {
                Close(conn);
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="connection">数据库连接</param>
        public void Close(DbConnection connection)
        {
            // A null connection is ignored, so finally blocks can call this when no connection was
            // opened here.
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// 在事物处理过程中使用的执行SQL的方法
        /// </summary>
        /// <param name="trans">事物</param>
        /// <param name="SQL">Sql语句</param>
        /// <returns>执行后影响行数</returns>
        public int ExecuteTrans(DbTransaction trans, string SQL)
        {
            // The command joins trans and its connection. A failure is rethrown without rolling
            // back, so the caller decides with TransRollback.
            DbCommand cmd = null;
            int sqlcount = -1;
            try
            {
                cmd = DataProviderFactory.GetFactory(_ProviderType).CreateCommand();
                cmd.CommandText = SQL;
                cmd.CommandType = CommandType.Text;
                cmd.Connection = trans.Connection;
                cmd.Transaction = trans;

                sqlcount = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
            return sqlcount;
        }
        #endregion
    }
}
