/*
 * Turns a database type, given as an enum or a name, into an IDatabase bound to a connection
 * string. CreateMDB returns the provider-generic DatabaseMDB, while the other methods pick the
 * dedicated class for SQL Server, MySQL or Oracle. Nothing is cached, so each call builds a new
 * instance.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace DRAROVIO.DB
{
    /// <summary>
    /// 提供创建数据库实例的功能
    /// </summary>
    public static class DatabaseFactory
    {
        /// <summary>
        /// 获取指定数据源类型的数据库实例。
        /// </summary>
        /// <param name="providerType">数据源类型</param>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>数据实例</returns>
        public static IDatabase CreateMDB(DatabaseType providerType, string connectionString)
        {
            // Accepts any DatabaseType, but members of the result that switch on the type, such as
            // DefaultPort, throw for a type other than the three handled there.
            return new DatabaseMDB(providerType, connectionString);
        }

        /// <summary>
        /// 获取访问SqlServer的数据库实例。
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>数据实例</returns>
        public static IDatabase CreateSqlDatabase(string connectionString)
        {
            return new DatabaseMSSQL(connectionString);
        }

        /// <summary>
        /// 获取访问MySql的数据库实例。
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>数据实例</returns>
        public static IDatabase CreateMySqlDatabase(string connectionString)
        {
            return new DatabaseMySQL(connectionString);
        }

        /// <summary>
        /// 获取访问Oracle的数据库实例。
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>数据实例</returns>
        public static IDatabase CreateOracleDatabase(string connectionString)
        {
            return new DatabaseOracle(connectionString);
        }

        /// <summary>
        /// 获取数据库实例。
        /// </summary>
        /// <param name="dbType">数据库类型</param>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>数据实例</returns>
        public static IDatabase CreateDatabase(DatabaseType dbType, string connectionString)
        {
            // Only SqlServer, MySQL and Oracle are handled; any other value reaches the throw
            // below.
            if (dbType == DatabaseType.SqlServer)
                return new DatabaseMSSQL(connectionString);
            else if (dbType == DatabaseType.MySQL)
                return new DatabaseMySQL(connectionString);
            else if (dbType == DatabaseType.Oracle)
                return new DatabaseOracle(connectionString);

            throw new Exception("未支持的数据库类型！");
        }

        /// <summary>
        /// 获取数据库实例。
        /// </summary>
        /// <param name="dbType">数据库类型名称</param>
        /// <param name="connectionString">连接字符串</param>
        /// <returns>数据实例</returns>
        public static IDatabase CreateDatabase(string dbType, string connectionString)
        {
            //因为枚举转换出错时并不会抛出异常，所以以下会去除不含义的值

            DatabaseType _DatabaseType;
            // Matching ignores case, so "mysql" and "MYSQL" both give MySQL. A numeric string also
            // parses, even to a value outside the enum, and such a value then falls through to the
            // final throw.
            if (Enum.TryParse(dbType, true, out _DatabaseType) == false)
                throw new Exception("不支持的数据库类型！");

            if (_DatabaseType == DatabaseType.SqlServer)
                return new DatabaseMSSQL(connectionString);
            else if (_DatabaseType == DatabaseType.MySQL)
                return new DatabaseMySQL(connectionString);
            else if (_DatabaseType == DatabaseType.Oracle)
                return new DatabaseOracle(connectionString);

            throw new Exception("未支持的数据库类型！");
        }

        public static IAdoFactory GetADOFactory(DatabaseType dbType, string connectionString)
        {
            // Returns the same instance CreateDatabase builds, seen through IAdoFactory.
            return DatabaseFactory.CreateDatabase(dbType, connectionString);
        }
    }
}
