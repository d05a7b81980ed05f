/*
 * Runs one write-and-read round trip on SQL Server, MySQL and Oracle through both factory entry
 * points, the one taking a type name and the one taking the enum. Each driver gets the parameter
 * marker it expects (@ or :). Each test drops and recreates its own table in the scratch database,
 * so a rerun starts empty. Further tests pin the messages for refused type names and check that a
 * MySQL rollback discards its insert.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.DB;
using Xunit;

namespace DRAROVIO.Tests.Core
{
    public class DatabaseFactoryTests
    {
        /// <summary>Writes two rows through a parameterised command and reads them back with a query.</summary>
        private static void WriteAndReadBack(IDatabase db, string table, string marker)
        {
            db.ExecuteSQL("DROP TABLE IF EXISTS " + table);
            db.ExecuteSQL("CREATE TABLE " + table + " (ID INT, Name VARCHAR(20), Qty DECIMAL(18,4), DocDate DATETIME)");
            // One row carries a non-ASCII name to test the string round trip; the other carries a
            // zero quantity.
            foreach (var row in new[] { new object[] { 1, "甲", 2.5m }, new object[] { 2, "B", 0m } })
            {
                // The marker goes both into the SQL text and into each AddParam name, so a wrong
                // marker fails the insert.
                CommandHelper cmd = db.CreateCommand("INSERT INTO " + table + " (ID, Name, Qty, DocDate) VALUES (" + marker + "ID, " + marker + "Name, " + marker + "Qty, " + marker + "DocDate)");
                cmd.AddParam(marker + "ID", DbType.Int32, row[0]);
                cmd.AddParam(marker + "Name", DbType.String, row[1]);
                cmd.AddParam(marker + "Qty", DbType.Decimal, row[2]);
                cmd.AddParam(marker + "DocDate", DbType.DateTime, new DateTime(2024, 1, 31));
                Assert.Equal(1, db.ExecuteCommand(cmd.Command));
            }

            CommandHelper query = db.CreateCommand("SELECT ID, Name, Qty, DocDate FROM " + table + " WHERE ID >= " + marker + "From ORDER BY ID");
            query.AddParam(marker + "From", DbType.Int32, 1);
            DataTable t = db.GetTable(query.Command, "T");
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal("甲", t.Rows[0]["Name"]);
            Assert.Equal(2.5m, Convert.ToDecimal(t.Rows[0]["Qty"]));
            Assert.Equal(new DateTime(2024, 1, 31), Convert.ToDateTime(t.Rows[1]["DocDate"]));
            // Convert.ToInt64 accepts whichever numeric type the driver returns for COUNT(*).
            Assert.Equal(2L, Convert.ToInt64(db.ExecuteScalar("SELECT COUNT(*) FROM " + table)));
        }

        [Theory]
        [InlineData("SqlServer", "@")]
        [InlineData("MySQL", "@")]
        [InlineData("oracle", ":")]
        public void CreateDatabaseRunsParameterisedCommandAndQuery(string type, string marker)
        {
            // The parse ignores case, so "oracle" matches Oracle; the raw string is what
            // CreateDatabase receives.
            DatabaseType t = (DatabaseType)Enum.Parse(typeof(DatabaseType), type, true);
            IDatabase db = DatabaseFactory.CreateDatabase(type, TestDb.ConnectionString(t, TestDb.Scratch));
            WriteAndReadBack(db, "t_factory_" + t, marker);
        }

        [Theory]
        [InlineData(DatabaseType.SqlServer, "@")]
        [InlineData(DatabaseType.MySQL, "@")]
        [InlineData(DatabaseType.Oracle, ":")]
        public void CreateMDBRunsParameterisedCommandAndQuery(DatabaseType type, string marker)
        {
            IDatabase db = DatabaseFactory.CreateMDB(type, TestDb.ConnectionString(type, TestDb.Scratch));
            WriteAndReadBack(db, "t_mdb_" + type, marker);

            // The connection a transaction or a reader opened is closed when it ends.
            DbTransaction trans = db.TransBegin();
            DbConnection conn = trans.Connection;
            // Commit and rollback are called with true, and the connection is expected to be
            // closed afterwards.
            db.TransCommit(trans, true);
            Assert.Equal(ConnectionState.Closed, conn.State);
            trans = db.TransBegin();
            conn = trans.Connection;
            db.TransRollback(trans, true);
            Assert.Equal(ConnectionState.Closed, conn.State);
            DbCommand cmd = db.CreateCommand("SELECT COUNT(*) FROM t_mdb_" + type, CommandType.Text);
            // Closing the reader is expected to close the connection the command was given.
            db.ExecuteReader(cmd).Close();
            Assert.Equal(ConnectionState.Closed, cmd.Connection.State);
        }

        [Theory]
        [InlineData("Access", "不支持的数据库类型！")]
        [InlineData("7", "未支持的数据库类型！")]
        public void UnsupportedTypeIsRefused(string type, string message)
        {
            // A name and a number are refused with different messages, and the test pins each
            // message exactly.
            Exception ex = Assert.Throws<Exception>(() => DatabaseFactory.CreateDatabase(type, ""));
            Assert.Equal(message, ex.Message);
        }

        [Fact]
        public void TransactionRollbackDiscardsTheWrite()
        {
            IDatabase db = DatabaseFactory.CreateDatabase(DatabaseType.MySQL, TestDb.ConnectionString(DatabaseType.MySQL, TestDb.Scratch));
            db.ExecuteSQL("DROP TABLE IF EXISTS t_trans");
            // InnoDB is named because MySQL's MyISAM engine does not roll back.
            db.ExecuteSQL("CREATE TABLE t_trans (ID INT) ENGINE=InnoDB");
            var trans = db.TransBegin();
            db.ExecuteTrans(trans, "INSERT INTO t_trans VALUES (1)");
            db.TransRollback(trans, true);
            trans = db.TransBegin();
            db.ExecuteTrans(trans, "INSERT INTO t_trans VALUES (2)");
            db.TransCommit(trans, true);
            // The sum is 2 only if the rolled-back row 1 is gone; a kept row 1 would make it 3.
            Assert.Equal(2, Convert.ToInt32(db.ExecuteScalar("SELECT SUM(ID) FROM t_trans")));
        }
    }
}
