/*
 * Gives the database tests one way to call procedures and plain SQL. A test opens a Conn for a
 * database name, may begin one transaction on it, and passes that transaction or null to every
 * helper. Proc and the SQL helpers build a command, Bind attaches it to the transaction, and
 * Table, Tables or the Call methods run it. Rolling the transaction back before the Conn is
 * disposed leaves the database as it was.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.DB;
using DRAROVIO.Tests.Core;

namespace DRAROVIO.Tests.Database
{
    /// <summary>
    /// Calls procedures of database/ as the dal classes do: DRAROVIO.DB's MySQL provider,
    /// CreateSqlProc with the callers' parameter names and types, then GetTable, GetDataSet,
    /// ExecuteCommand or ExecuteScalar; against the MariaDB that .ci/run starts (user drarovio).
    /// </summary>
    public abstract class DbTestBase
    {
        /// <summary>
        /// These are the names given to Open: the tests read tb_MyUser, data sets and menus from
        /// SystemDB, and documents and sys_Period from BusinessDB.
        /// </summary>
        protected const string SystemDB = "belsano5_System";
        protected const string BusinessDB = "DyeingFactory_Business";

        /// <summary>One database; a transaction begun here holds its own connection, closed on Dispose.</summary>
        protected sealed class Conn : IDisposable
        {
            public readonly IDatabase Db;
            /// <summary>
            /// Only the last transaction begun is held, and Dispose closes only that transaction's
            /// connection.
            /// </summary>
            DbTransaction _Tran;
            public Conn(string dbName)
            {
                // The empty connection string is replaced on the next line, before any command is
                // made from Db.
                Db = DatabaseFactory.CreateDatabase(DatabaseType.MySQL, "");
                Db.ConnectionString = Db.BuildConnectionString(TestDb.Host, TestDb.Port, dbName, TestDb.User, TestDb.Password);
            }
            public DbTransaction BeginTransaction() { return _Tran = Db.TransBegin(); }
            /// <summary>
            /// If no transaction was begun, or it no longer reports a connection, Dispose closes
            /// nothing.
            /// </summary>
            public void Dispose() { if (_Tran != null && _Tran.Connection != null) _Tran.Connection.Close(); }
        }

        /// <summary>A prepared call; runs the way the dal classes run their commands.</summary>
        protected sealed class Call
        {
            public readonly IDatabase Db;
            public readonly DbCommand Command;
            public Call(IDatabase db, DbCommand cmd) { Db = db; Command = cmd; }
            public int ExecuteNonQuery() { return Db.ExecuteCommand(Command); }
            public object ExecuteScalar() { return Db.ExecuteScalar(Command); }
        }

        protected static Conn Open(string db) { return new Conn(db); }

        static Call Bind(Conn conn, DbTransaction tran, CommandHelper cmd)
        {
            // With a transaction, the command is moved onto the transaction's connection and
            // enlisted in it. Otherwise it would not see the transaction's uncommitted rows, and
            // the rollback would not undo its writes. With null, the command keeps the connection
            // the database gave it.
            if (tran != null)
            {
                cmd.Command.Connection = tran.Connection;
                cmd.Command.Transaction = tran;
            }
            return new Call(conn.Db, cmd.Command);
        }

        protected static Call Proc(Conn conn, DbTransaction tran, string name, params object[] nameValues)
        {
            CommandHelper cmd = conn.Db.CreateSqlProc(name);
            // nameValues alternates parameter name and value, so ("@DocNoName", "PL") gives one
            // parameter. Names are passed exactly as given, with or without @, because the
            // procedures are called with the names their callers use.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                object v = nameValues[i + 1];
                // The value's runtime type picks the DbType. Anything else, strings and null
                // included, goes as String, so "3" given for AsLength is a string parameter.
                DbType type = v is DateTime ? DbType.DateTime : v is int ? DbType.Int32 : v is long ? DbType.Int64
                            : v is decimal ? DbType.Decimal : DbType.String;
                cmd.AddParam((string)nameValues[i], type, v, ParameterDirection.Input);
            }
            return Bind(conn, tran, cmd);
        }

        protected static DataTable Table(Call call) { return call.Db.GetTable(call.Command); }

        protected static DataSet Tables(Call call) { return call.Db.GetDataSet(call.Command); }

        protected static DataTable Query(Conn conn, DbTransaction tran, string sql)
        {
            return Table(Bind(conn, tran, conn.Db.CreateCommand(sql)));
        }

        protected static void Exec(Conn conn, DbTransaction tran, string sql)
        {
            Bind(conn, tran, conn.Db.CreateCommand(sql)).ExecuteNonQuery();
        }

        protected static object Scalar(Conn conn, DbTransaction tran, string sql)
        {
            return Bind(conn, tran, conn.Db.CreateCommand(sql)).ExecuteScalar();
        }
    }
}
