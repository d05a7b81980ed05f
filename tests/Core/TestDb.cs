using System;
using DRAROVIO.DB;

namespace DRAROVIO.Tests.Core
{
    /// <summary>
    /// Where the tests reach MariaDB (and the SQL Server stand-in): 127.0.0.1 unless the
    /// environment says otherwise. Scratch tables live in the database drarovio_tests.
    /// </summary>
    internal static class TestDb
    {
        public static readonly string Host = Environment.GetEnvironmentVariable("DRAROVIO_DB_HOST") ?? "127.0.0.1";
        public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("DRAROVIO_DB_PORT") ?? "3306");
        public static readonly int SqlServerPort = int.Parse(Environment.GetEnvironmentVariable("SQLPORT") ?? "14330");
        public const string User = "drarovio";
        public const string Password = "drarovio";
        public const string Scratch = "drarovio_tests";

        private static bool _Created;

        /// <summary>The connection string the provider's own BuildConnectionString gives for a MariaDB database
        /// (SqlServer reaches it through the stand-in).</summary>
        public static string ConnectionString(DatabaseType type, string dbName)
        {
            if (!_Created)
            {
                DatabaseFactory.CreateMySqlDatabase(DatabaseFactory.CreateMySqlDatabase("").BuildConnectionString(Host, Port, "mysql", User, Password))
                    .ExecuteSQL("CREATE DATABASE IF NOT EXISTS " + Scratch);
                _Created = true;
            }
            int port = type == DatabaseType.SqlServer ? SqlServerPort : Port;
            return DatabaseFactory.CreateDatabase(type, "").BuildConnectionString(Host, port, dbName, User, Password);
        }
    }
}
