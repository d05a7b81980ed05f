using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DRAROVIO.DB
{
    /// <summary>
    /// 数据库类型枚举
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// Member order fixes the underlying values (SqlServer = 0, Oracle = 1, MySQL = 2), because
        /// no values are given explicitly. Inserting a member in the middle shifts every value
        /// after it.
        /// </summary>
        SqlServer,
        Oracle,
        MySQL
    }

    /// <summary>
    /// 数据库接口
    /// </summary>
    public interface IDatabase : IAdoFactory
    {
        /// <summary>
        /// 默认端口
        /// </summary>
        int DefaultPort { get; }

        /// <summary>
        /// 执行超时时间，单位：秒
        /// </summary>
        int CommandTimeout { get; }

        /// <summary>
        /// 连接超时时间，单位：秒
        /// </summary>
        int ConnectionTimeout { get; }

        /// <summary>
        /// 获取时间类型
        /// </summary>
        Type DateTimeType { get; }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        DateTime GetServerTime();

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// 开始一个事务
        /// </summary>
        DbTransaction TransBegin();

        /// <summary>
        /// 提交一个事务
        /// </summary>
        /// <param name="closeConnection">是否关闭事务的连接对象</param>
        void TransCommit(DbTransaction trans, bool closeConnection = false);

        /// <summary>
        /// 回滚事务
        /// </summary>
        /// <param name="closeConnection">是否关闭事务的连接对象</param>
        void TransRollback(DbTransaction trans, bool closeConnection = false);  

        /// <summary>
        /// 取得指定SQL语句的记录集
        /// </summary>
        DataSet GetDataSet(string SQL);

        /// <summary>
        /// 取得指定SQL语句的记录集
        /// </summary>
        DataSet GetDataSet(DbCommand cmd);

        /// <summary>
        /// Overload for a command given as text plus type, so stored procedures and parameterised
        /// text share one entry point; the parameters are the general IDataParameter rather than
        /// DbParameter.
        /// </summary>
        DataSet GetDataSet(string text, CommandType type, IDataParameter[] paras);

        /// <summary>
        /// 取得指定SQL语句的第一个数据表
        /// </summary>
        DataTable GetTable(string SQL, string tableName = "");

        /// <summary>
        /// 取得指定SQL语句的第一个数据表
        /// </summary>
        DataTable GetTable(DbCommand cmd, string tableName = "");

        /// <summary>
        /// 取得单行数据表对象
        /// </summary>
        DataRow GetDataRow(string SQL);

        /// <summary>
        /// 执行命令文本，返回影响的记录数
        /// </summary>
        int ExecuteSQL(string SQL);

        /// <summary>
        /// 执行命令
        /// </summary>
        int ExecuteCommand(DbCommand cmd);

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        object ExecuteScalar(string SQL);

        /// <summary>
        /// 执行命令
        /// </summary>
        object ExecuteScalar(DbCommand cmd);

        /// <summary>
        /// 执行查询,并返回dataReader
        /// </summary>
        DbDataReader ExecuteReader(string SQL);

        /// <summary>
        /// 执行查询,并返回dataReader
        /// </summary>
        DbDataReader ExecuteReader(DbCommand cmd);

        /// <summary>
        /// 查询多条数据
        /// </summary>
        List<T> ExecuteReader<T>(string SQL, Func<DbDataReader, T> action) where T : new();

        /// <summary>
        /// 查询多条数据
        /// </summary>
        List<T> ExecuteReader<T>(DbCommand cmd, Func<DbDataReader, T> action) where T : new();

        /// <summary>
        /// 查询单条数据
        /// </summary>
        T ExecuteReader<T>(DbCommand cmd) where T : new();

        /// <summary>
        /// 查询单条数据
        /// </summary>
        T ExecuteReader<T>(string SQL) where T : new();

        /// <summary>
        /// 执行跟事务有关的SQL语句
        /// </summary>
        int ExecuteTrans(DbTransaction trans, string SQL);

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        void Close(DbConnection connection);
    }

    /// <summary>
    /// 数据库提供接口
    /// </summary>
    public interface IAdoFactory
    {
        /// <summary>
        /// 构造连接字符串
        /// </summary>
        string BuildConnectionString(string server, int port, string dbName, string uid, string pwd, int timeout = 10);

        /// <summary>
        /// Returns the CommandHelper wrapper rather than a bare DbCommand, with spName taken as the
        /// name of a stored procedure to call.
        /// </summary>
        CommandHelper CreateSqlProc(string spName);

        /// <summary>
        /// Same wrapper as CreateSqlProc, but for plain command text. It differs from
        /// CreateCommand(string, CommandType) only by return type and parameter count, so callers
        /// pick the overload by argument count.
        /// </summary>
        CommandHelper CreateCommand(string commandText);

        /// <summary>
        /// 参数占位符，如SqlServer是'@'，Oracle是':'，Oledb是'?'
        /// </summary>
        string ParamSymboName { get; }

        /// <summary>
        /// 时间戳参数(TIMESTAMP)
        /// </summary>
        DbParameter CreateTimestampParameter(string parameterName, string fieldName);

        /// <summary>
        ///  创建新的连接
        /// </summary>
        DbConnection CreateConnection();

        /// <summary>
        /// 创建一个连接
        /// </summary>
        DbConnection CreateConnection(string connectionString);

        /// <summary>
        /// 创建Command对象
        /// </summary>
        DbCommand CreateCommand(string commandText, CommandType commandType);

        /// <summary>
        /// 创建参数
        /// </summary>
        DbParameter CreateParameter(string parameterName, object parameterValue);

        /// <summary>
        /// 创建
        /// </summary>
        DbCommandBuilder CreateCommandBuilder();

        /// <summary>
        /// 创建
        /// </summary>
        DbDataAdapter CreateDataAdapter();

        /// <summary>
        /// 创建
        /// </summary>
        DbDataAdapter CreateDataAdapter(AdapterRowUpdatingEvent eventHandler);
    }

    /// <summary>
    /// 适配器数据更改事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="arg">相关事件状态数据</param>
    public delegate void AdapterRowUpdatingEvent(object sender, RowUpdatingEventArgs arg);

    /// <summary>
    /// Tells whether the data set connection runs over the internal network (LAN) or the public
    /// network (WAN). The values 0 and 1 are given explicitly, so stored or serialised numbers stay
    /// stable if members are reordered.
    /// </summary>
    public enum UserDataSetConnect
    {
        /// <summary>
        /// 在内网中
        /// </summary>
        LAN = 0,
        /// <summary>
        /// 在公用网中
        /// </summary>
        WAN = 1
    }
}
