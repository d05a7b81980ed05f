/*
 * Checks that SQL written for SQL Server, as the data-access classes send it, runs on MariaDB
 * through a SQL Server protocol server listening on TestDb.SqlServerPort. SqlServerScratch is
 * created once per test class; it drops and recreates a dedicated MariaDB database and seeds
 * tables and procedures under the names the SQL uses. Each test then sends T-SQL through the SQL
 * Server provider that SqlServer() builds and checks rows, scalars, types and errors. Because the
 * class's tests share this database, each test works on its own tables, or on rows it adds itself.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DRAROVIO.DB;
using DRAROVIO.Tests.Core;
using Xunit;

namespace DRAROVIO.Tests.SqlServer
{
    /// <summary>
    /// Scratch tables and procedures, named as the program's own SQL names them, in a MariaDB
    /// database of their own (written straight to MariaDB, not through the stand-in).
    /// </summary>
    public class SqlServerScratch
    {
        /// <summary>
        /// The scratch database is dropped and recreated each time the fixture is built, so data
        /// from earlier runs never leaks in.
        /// </summary>
        public const string DB = "drarovio_sqlserver_tests";

        public SqlServerScratch()
        {
            // The inner factory call only supplies BuildConnectionString; the database actually
            // used connects to the server's mysql schema, which exists before the scratch database
            // does.
            IDatabase mysql = DatabaseFactory.CreateMySqlDatabase(DatabaseFactory.CreateMySqlDatabase("").BuildConnectionString(TestDb.Host, TestDb.Port, "mysql", TestDb.User, TestDb.Password));
            mysql.ExecuteSQL("DROP DATABASE IF EXISTS " + DB);
            mysql.ExecuteSQL("CREATE DATABASE " + DB + " CHARACTER SET utf8mb4");
            // The database has just been created, so later statements are switched onto it.
            mysql.ConnectionString = mysql.BuildConnectionString(TestDb.Host, TestDb.Port, DB, TestDb.User, TestDb.Password);
            foreach (string sql in new[]
            {
                "CREATE TABLE sys_MSG_Queue (MessageID CHAR(36), AccountOrGroupID VARCHAR(20), AccountOrGroupType CHAR(1), MessageType VARCHAR(20), Message VARCHAR(200), SendTime DATETIME, SendUser VARCHAR(20))",
                "INSERT INTO sys_MSG_Queue VALUES (UUID(), 'admin', 'U', 'Mail', 'old', NOW() - INTERVAL 5 DAY, 'admin')",
                "CREATE TABLE sys_Message (isid INT AUTO_INCREMENT PRIMARY KEY, Message VARCHAR(200), MessageType VARCHAR(20), PublishDate DATETIME)",
                "INSERT INTO sys_Message (Message, MessageType, PublishDate) VALUES ('older', 'System', '2024-01-01'), ('newest', 'System', '2024-03-01'), ('middle', 'System', '2024-02-01')",
                "CREATE TABLE sys_LogOperation (isid INT AUTO_INCREMENT PRIMARY KEY, OperationType VARCHAR(20), OperationTime DATETIME, Account VARCHAR(20), FormName VARCHAR(50), FormCaption VARCHAR(50), MenuName VARCHAR(50), MSG VARCHAR(200))",
                "CREATE TABLE sys_UpgraderVersion (UpgraderName VARCHAR(50), FileBody LONGBLOB, VersionNo VARCHAR(20), UploadTime DATETIME, UploadUser VARCHAR(20))",
                "CREATE TABLE sys_Period (Period VARCHAR(6), IsCurrentPeriod CHAR(1))",
                "INSERT INTO sys_Period VALUES ('202401', 'N'), ('202402', 'Y'), ('202403', 'N')",
                "CREATE TABLE tb_pack (f_id INT PRIMARY KEY, f_print_qty INT NULL)",
                "INSERT INTO tb_pack VALUES (1, NULL)",
                "CREATE TABLE tb_MyGroup (RowID INT, DataSetID VARCHAR(20), GroupCode VARCHAR(20), GroupName VARCHAR(50), ParentGroupCode VARCHAR(20))",
                "INSERT INTO tb_MyGroup VALUES (1, 'D1', 'G1', '总部', ''), (2, 'D1', 'G2', 'Sales', 'G1'), (3, 'D1', 'G3', 'North', 'G2'), (4, 'D1', 'G4', 'Plant', ''), (5, 'D2', 'G2', 'Other set', 'G1')",
                // the form database/ gives a table-valued function: a procedure filling the temporary table of its name
                @"CREATE PROCEDURE ufn_GetChildGroups(IN GroupCode VARCHAR(20), IN DataSetID VARCHAR(20))
                  BEGIN
                    DROP TEMPORARY TABLE IF EXISTS ufn_GetChildGroups;
                    CREATE TEMPORARY TABLE ufn_GetChildGroups AS
                      WITH RECURSIVE T AS (SELECT G.GroupCode FROM tb_MyGroup G WHERE G.DataSetID = DataSetID AND G.GroupCode = GroupCode
                        UNION SELECT G.GroupCode FROM tb_MyGroup G JOIN T ON G.ParentGroupCode = T.GroupCode WHERE G.DataSetID = DataSetID)
                      SELECT T.GroupCode FROM T;
                  END",
                @"CREATE PROCEDURE sp_sys_GetDataSN(IN DataCode VARCHAR(20), IN AsHeader CHAR(1), IN AsLength VARCHAR(5))
                  SELECT CONCAT(IF(AsHeader = 'Y', DataCode, ''), LPAD('7', IFNULL(AsLength, 3), '0')) AS SN",
                "CREATE TABLE tb_SO (DocNo VARCHAR(20) PRIMARY KEY, CustomerCode VARCHAR(20), Amount DECIMAL(18,2), DocDate DATETIME)",
                "CREATE TABLE tb_SODetail (isid INT AUTO_INCREMENT PRIMARY KEY, DocNo VARCHAR(20), Qty DECIMAL(18,4), Color NVARCHAR(20))",
                "INSERT INTO tb_SO VALUES ('SO1', 'C1', 12.50, '2024-05-06 07:08:09'), ('SO2', 'C2', 1, NULL)",
                "INSERT INTO tb_SODetail (DocNo, Qty, Color) VALUES ('SO1', 1.5, '红'), ('SO1', 2, 'Blue'), ('SO2', 9, 'x')",
                @"CREATE PROCEDURE usp_SO_GetBusiness(IN DocNo VARCHAR(20), IN Factor INT)
                  BEGIN
                    SELECT * FROM tb_SO S WHERE S.DocNo = DocNo;
                    SELECT D.isid, D.DocNo, D.Qty * Factor AS Qty, D.Color FROM tb_SODetail D WHERE D.DocNo = DocNo ORDER BY D.isid;
                  END"
            })
                mysql.ExecuteSQL(sql);
        }

        /// <summary>DatabaseMSSQL on the stand-in, with the connection string the provider builds itself.</summary>
        public IDatabase SqlServer()
        {
            // The provider is created with an empty connection string and then builds its own,
            // pointing at the scratch database on the SQL Server port.
            IDatabase db = DatabaseFactory.CreateDatabase(DatabaseType.SqlServer, "");
            db.ConnectionString = db.BuildConnectionString("127.0.0.1", TestDb.SqlServerPort, DB, TestDb.User, TestDb.Password);
            return db;
        }
    }

    /// <summary>
    /// The program's SQL Server SQL, as the dal classes send it through DatabaseMSSQL, runs on
    /// MariaDB through the SQL Server stand-in (stubs/SqlServer) that .ci/run starts.
    /// </summary>
    public class SqlServerStandInTests : IClassFixture<SqlServerScratch>
    {
        private readonly SqlServerScratch _Scratch;
        private readonly IDatabase _Db;

        public SqlServerStandInTests(SqlServerScratch scratch)
        {
            _Scratch = scratch;
            _Db = scratch.SqlServer();
        }

        /// <summary>
        /// The arguments after sql are read in pairs, a parameter name followed by its value.
        /// </summary>
        private CommandHelper Command(string sql, params object[] nameValues)
        {
            CommandHelper cmd = _Db.CreateCommand(sql);
            for (int i = 0; i < nameValues.Length; i += 2)
                cmd.AddParam((string)nameValues[i], nameValues[i + 1]);
            return cmd;
        }

        /// <summary>dalMessageCenter: NEWID(), GETDATE(), [Message], DATEDIFF(dd,..), TOP 1, DELETE without FROM.</summary>
        [Fact]
        public void MessageCenterStatements()
        {
            CommandHelper send = Command("INSERT INTO sys_MSG_Queue(MessageID,AccountOrGroupID,AccountOrGroupType,MessageType,[Message],SendTime,SendUser) VALUES (NEWID(),@AccountOrGroupID,@AccountOrGroupType,@MessageType,@Message,GETDATE(),@SendUser)",
                "@AccountOrGroupID", "admin", "@AccountOrGroupType", "U", "@MessageType", "Mail", "@Message", "新消息", "@SendUser", "admin");
            // NEWID and GETDATE are evaluated on the server side, and Message is a bracketed
            // column name.
            Assert.Equal(1, _Db.ExecuteCommand(send.Command));

            // Only the message inserted above is less than three days old, so exactly one row
            // comes back.
            DataTable recent = _Db.GetTable("SELECT * FROM sys_MSG_Queue WHERE DATEDIFF(dd,SendTime,GETDATE())<3 ORDER BY SendTime DESC");
            Assert.Single(recent.Rows);
            Assert.Equal("新消息", recent.Rows[0]["Message"]);
            // The CHAR(36) key produced by NEWID comes back typed as Guid.
            Assert.IsType<Guid>(recent.Rows[0]["MessageID"]);
            Assert.True(Math.Abs((Convert.ToDateTime(recent.Rows[0]["SendTime"]) - DateTime.Now).TotalMinutes) < 2);

            Assert.Equal("newest", _Db.ExecuteScalar("SELECT TOP 1 Message FROM sys_Message WHERE MessageType='System' ORDER BY PublishDate DESC"));

            // T-SQL allows DELETE without FROM, and the Guid read back is bound as the key.
            CommandHelper delete = Command("DELETE sys_MSG_Queue WHERE MessageID=@MessageID", "@MessageID", recent.Rows[0]["MessageID"]);
            Assert.Equal(1, _Db.ExecuteCommand(delete.Command));
            // Only the five-day-old seeded message remains.
            Assert.Equal(1, Convert.ToInt32(_Db.ExecuteScalar("SELECT COUNT(*) FROM sys_MSG_Queue")));
        }

        /// <summary>dalLog: '+' joining LIKE patterns, CAST(.. AS VARCHAR) in a DELETE without FROM.</summary>
        [Fact]
        public void LogSearchAndDelete()
        {
            // The table was created by the fixture, so these three rows get isid 1, 2 and 3.
            foreach (string form in new[] { "frmSO", "frmPO", "frmCustomer" })
            {
                CommandHelper write = Command("INSERT INTO sys_LogOperation(OperationType,OperationTime,Account,FormName,FormCaption,MenuName,MSG) VALUES (@OperationType,@OperationTime,@Account,@FormName,@FormCaption,@MenuName,@MSG)",
                    "@OperationType", "Add", "@OperationTime", DateTime.Now, "@Account", "admin", "@FormName", form, "@FormCaption", form + " 单据", "@MenuName", "m" + form, "@MSG", "");
                _Db.ExecuteCommand(write.Command);
            }

            // The + operator joins strings here, giving LIKE patterns of %frmP%; only frmPO and
            // its caption and menu name match, while frmSO and frmCustomer do not.
            CommandHelper search = Command("SELECT * FROM sys_LogOperation WHERE 1=1 AND (FormName LIKE '%'+@Content+'%' OR FormCaption LIKE '%'+@Content+'%' OR MenuName LIKE '%'+@Content+'%') ORDER BY isid", "@Content", "frmP");
            DataTable found = _Db.GetTable(search.Command);
            Assert.Single(found.Rows);
            Assert.Equal("frmPO", found.Rows[0]["FormName"]);

            // Each isid is cast to text and wrapped in commas, so ,1,3, matches %,1,% and %,3,%;
            // the frmSO and frmCustomer rows are deleted and frmPO is kept.
            CommandHelper delete = Command("DELETE sys_LogOperation WHERE @isids LIKE '%,'+CAST(isid AS VARCHAR)+',%'", "@isids", ",1,3,");
            Assert.Equal(2, _Db.ExecuteCommand(delete.Command));
            Assert.Equal("frmPO", _Db.ExecuteScalar("SELECT FormName FROM sys_LogOperation"));
        }

        /// <summary>dalPeriod and dalcustomer_order: CONVERT(VARCHAR(6),..,112), dbo., TOP 1 *, ISNULL(x,0)+1 stays a sum; the provider's server time.</summary>
        [Fact]
        public void PeriodAndPrintCounterStatements()
        {
            // Style 112 formats the date as yyyymmdd, and VARCHAR(6) cuts it to year and month.
            Assert.Equal(DateTime.Now.ToString("yyyyMM"), _Db.ExecuteScalar("SELECT CONVERT(VARCHAR(6),GETDATE(),112) as SystemPeriod"));
            Assert.Equal("202402", _Db.GetDataRow("SELECT TOP 1 * FROM dbo.sys_Period WHERE IsCurrentPeriod='Y'")["Period"]);
            Assert.Equal(3, _Db.GetTable("SELECT * FROM dbo.sys_Period").Rows.Count);

            // The first update turns NULL into 1 and the second turns 1 into 2, so the + must be
            // evaluated as a numeric sum, not string concatenation.
            for (int i = 0; i < 2; i++)
                Assert.Equal(1, _Db.ExecuteCommand(Command("UPDATE dbo.tb_pack SET f_print_qty=ISNULL(f_print_qty,0)+1 WHERE f_id=@Id", "@Id", 1).Command));
            Assert.Equal(2, Convert.ToInt32(_Db.ExecuteScalar("SELECT f_print_qty FROM tb_pack WHERE f_id=1")));

            Assert.True(Math.Abs((_Db.GetServerTime() - DateTime.Now).TotalMinutes) < 2);
        }

        /// <summary>dalFileUpload: an upgrader file of every byte value, longer than one packet, stored and read back with TOP 1.</summary>
        [Fact]
        public void UpgraderFileRoundTrip()
        {
            byte[] body = new byte[70000];
            // Because 7 is odd, i*7 modulo 256 takes every byte value in each run of 256 indices.
            for (int i = 0; i < body.Length; i++) body[i] = (byte)(i * 7);
            CommandHelper upload = Command("INSERT INTO sys_UpgraderVersion(UpgraderName,FileBody,VersionNo,UploadTime,UploadUser) VALUES (@UpgraderName,@FileBody,@VersionNo,@UploadTime,@UploadUser)",
                "@UpgraderName", "Upgrader", "@FileBody", body, "@VersionNo", "1.0.2", "@UploadTime", DateTime.Now, "@UploadUser", "admin");
            Assert.Equal(1, _Db.ExecuteCommand(upload.Command));

            CommandHelper get = Command("SELECT TOP 1 FileBody FROM sys_UpgraderVersion WHERE UpgraderName=@UpgraderName AND VersionNo=@VersionNo", "@UpgraderName", "Upgrader", "@VersionNo", "1.0.2");
            Assert.Equal(body, (byte[])_Db.ExecuteScalar(get.Command));
        }

        /// <summary>dalUserGroup: [brackets], and the table-valued function ufn_GetChildGroups in a subquery.</summary>
        [Fact]
        public void GroupSearchThroughTableFunction()
        {
            // The dbo.-free bracketed name resolves, and the set D1 has four groups.
            Assert.Equal(4, _Db.GetTable("SELECT * from [tb_MyGroup] WHERE DataSetID='D1'").Rows.Count);

            CommandHelper search = Command("SELECT * FROM tb_MyGroup WHERE DataSetID=@DataSetID AND GroupCode IN (SELECT GroupCode FROM dbo.ufn_GetChildGroups(@GroupCode,@DataSetID)) ORDER BY RowID",
                "@DataSetID", "D1", "@GroupCode", "G2");
            DataTable t = _Db.GetTable(search.Command);
            // G2 and its child G3 are returned, but not the parent G1, the unrelated G4, or the G2
            // row of set D2.
            Assert.Equal(new[] { "G2", "G3" }, new[] { t.Rows[0]["GroupCode"], t.Rows[1]["GroupCode"] });
            Assert.Equal(2, t.Rows.Count);
        }

        /// <summary>DocNoTool: a procedure run as text, bare with positional arguments and by EXEC with named ones.</summary>
        [Fact]
        public void ProceduresRunAsText()
        {
            // Run as bare text with positional arguments, the call yields the A prefix followed by
            // 007.
            Assert.Equal("A007", Convert.ToString(_Db.ExecuteScalar(Command("sp_sys_GetDataSN @DataCode,'Y','3'", "@DataCode", "A").Command)));
            // With EXEC, the named arguments are matched by name rather than by position, and the
            // header is left off.
            Assert.Equal("0007", Convert.ToString(_Db.ExecuteScalar(Command("EXEC dbo.sp_sys_GetDataSN @AsLength='4', @DataCode=@Code, @AsHeader='N'", "@Code", "B").Command)));
        }

        /// <summary>A stored procedure request (CreateSqlProc): arguments placed by name, two result sets.</summary>
        [Fact]
        public void StoredProcedureReturnsTwoResultSets()
        {
            CommandHelper cmd = _Db.CreateSqlProc("usp_SO_GetBusiness");
            // The parameters are added in reverse order, and only one has the @ prefix, so they
            // must be matched to the procedure by name.
            cmd.AddParam("@Factor", DbType.Int32, 2);
            cmd.AddParam("DocNo", DbType.String, "SO1");
            DataSet ds = _Db.GetDataSet(cmd.Command);

            Assert.Equal(2, ds.Tables.Count);
            DataRow so = ds.Tables[0].Rows[0];
            Assert.Equal(12.50m, so["Amount"]);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), so["DocDate"]);
            Assert.Equal(2, ds.Tables[1].Rows.Count);
            // The first detail line has Qty 1.5, which Factor 2 turns into 3.
            Assert.Equal(3m, ds.Tables[1].Rows[0]["Qty"]);
            Assert.Equal("红", ds.Tables[1].Rows[0]["Color"]);
            Assert.IsType<int>(ds.Tables[1].Rows[1]["isid"]);
        }

        /// <summary>A DataAdapter save inside a transaction (as dalBase does it): rolled back, then committed.</summary>
        [Fact]
        public void AdapterSaveInTransactionRollsBackAndCommits()
        {
            // The same insert is run twice, first rolled back and then committed, so only the
            // second row may remain.
            foreach (bool commit in new[] { false, true })
            {
                DbTransaction tran = _Db.TransBegin();
                DataTable details = _Db.GetTable("SELECT * FROM tb_SODetail WHERE 1=0");
                // The isid column is auto-increment, so it is given DBNull and the server assigns
                // the value.
                details.Rows.Add(DBNull.Value, "SO3", 4.25m, commit ? "committed" : "rolled back");

                DbCommand insert = _Db.CreateCommand("INSERT INTO tb_SODetail (DocNo, Qty, Color) VALUES (@DocNo, @Qty, @Color)", CommandType.Text);
                foreach (string column in new[] { "DocNo", "Qty", "Color" })
                {
                    // Each parameter takes its value from the row column named in SourceColumn
                    // when the adapter runs the insert.
                    DbParameter p = _Db.CreateParameter("@" + column, null);
                    p.SourceColumn = column;
                    insert.Parameters.Add(p);
                }
                // The command has to run on the transaction's own connection, or the rollback
                // would not cover it.
                insert.Connection = tran.Connection;
                insert.Transaction = tran;
                bool updating = false;
                // The callback records that the adapter raised its updating event before saving
                // the row.
                DbDataAdapter adapter = _Db.CreateDataAdapter((sender, e) => updating = true);
                adapter.InsertCommand = insert;
                Assert.Equal(1, adapter.Update(details));
                Assert.True(updating);

                if (commit) _Db.TransCommit(tran, true);
                else _Db.TransRollback(tran, true);
            }
            DataTable saved = _Db.GetTable("SELECT * FROM tb_SODetail WHERE DocNo='SO3'");
            Assert.Single(saved.Rows);
            Assert.Equal("committed", saved.Rows[0]["Color"]);
            Assert.Equal(4.25m, saved.Rows[0]["Qty"]);
        }

        /// <summary>A MariaDB error comes back as SqlException with its message; the connection stays usable.</summary>
        [Fact]
        public void ErrorComesBackAsSqlException()
        {
            // The statements below share one connection, so the final query shows that the
            // connection still works after two errors.
            using (DbConnection conn = _Db.CreateConnection())
            {
                Func<string, DbCommand> on = sql => { DbCommand c = _Db.CreateCommand(sql).Command; c.Connection = conn; return c; };
                SqlException ex = Assert.Throws<SqlException>(() => _Db.ExecuteCommand(on("INSERT INTO tb_SO (DocNo) VALUES ('SO1')")));
                // 1062 is MariaDB's duplicate-key error number, and it is passed through unchanged
                // as the SqlException number.
                Assert.Equal(1062, ex.Number);
                Assert.Contains("Duplicate entry 'SO1'", ex.Message);

                Assert.Throws<SqlException>(() => _Db.GetDataSet(on("SELECT * FROM no_such_table")));
                // The tb_SO table still holds only its two seeded orders, SO1 and SO2.
                Assert.Equal(2, _Db.GetDataSet(on("SELECT * FROM tb_SO")).Tables[0].Rows.Count);
            }
        }
    }
}
