/*
 * Calls the system procedures directly through DbTestBase and checks their results against the
 * seeded data of both databases. Read-only checks pass a null transaction. Tests that write begin
 * one on their Conn and pass it to every Exec, Scalar and Proc call, so the procedures see the
 * test's own rows, and the rollback at the end discards both those rows and any counters the
 * procedures moved on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRAROVIO.Core.Common;
using Xunit;

namespace DRAROVIO.Tests.Database
{
    /// <summary>
    /// The system procedures (data sets, numbers, menus and rights). Every test that writes works
    /// inside a transaction that it rolls back.
    /// </summary>
    public class SystemProcedureTests : DbTestBase
    {
        [Fact]
        public void AdminDataSetsLeadToTheBusinessDatabase()
        {
            // The first connection checks the login side in SystemDB. The second connection checks
            // the period that the business database holds.
            using (var conn = Open(SystemDB))
            {
                // The administrator logs in with "admin", stored the way the program's login compares it.
                Assert.Equal(KeyProvider.Default.Encrypt("admin"), Scalar(conn, null, "SELECT Password FROM tb_MyUser WHERE Account='admin' AND FlagAdmin='Y'"));
                // Login reads tb_MyUser.DataSets; DatabaseProvider.LoadDatabase passes it as DBIDs.
                string dbids = Convert.ToString(Scalar(conn, null, "SELECT DataSets FROM tb_MyUser WHERE Account='admin'"));
                // The admin's DataSets value goes in unchanged as DBIDs and must select exactly
                // the DyeingFactory set, whose database is BusinessDB.
                DataTable sets = Table(Proc(conn, null, "sp_sys_GetDataSet", "DBIDs", dbids));
                DataRow row = Assert.Single(sets.Rows.Cast<DataRow>());
                Assert.Equal("DyeingFactory", row["DataSetID"]);
                Assert.Equal("SqlServer", row["DatabaseType"]);
                Assert.Equal("127.0.0.1", row["LocalServerIP"]);
                Assert.Equal(14330, Convert.ToInt32(row["LocalServerPort"]));
                Assert.Equal(BusinessDB, row["DBName"]);

                // A list naming other data sets only (quoted, with blanks) finds none of them.
                Assert.Equal(0, Table(Proc(conn, null, "sp_sys_GetDataSet", "DBIDs", "'Other', 'Else'")).Rows.Count);
            }
            using (var conn = Open(BusinessDB))
            {
                // The business database holds the current period the new documents copy.
                var periods = Query(conn, null, "SELECT Period, DATE_FORMAT(StartDate, '%Y%m') AS StartMonth FROM sys_Period WHERE IsCurrentPeriod='Y'");
                DataRow current = Assert.Single(periods.Rows.Cast<DataRow>());
                // The current period's code equals its start date formatted as yyyyMM.
                Assert.Equal(current["StartMonth"], current["Period"]);
            }
        }

        [Fact]
        public void DocumentAndSerialNumbersFollowTheirRules()
        {
            using (var conn = Open(BusinessDB))
            using (var tran = conn.BeginTransaction())
            {
                // The prefix is "PL" plus the current yyyyMM, eight characters, so a PL number has
                // twelve characters, four of them the counter.
                string prefix = "PL" + DateTime.Now.ToString("yyyyMM");
                string first = Convert.ToString(Proc(conn, tran, "sp_sys_GetDocNo", "@DocNoName", "PL").ExecuteScalar());
                string second = Convert.ToString(Proc(conn, tran, "sp_sys_GetDocNo", "@DocNoName", "PL").ExecuteScalar());
                Assert.StartsWith(prefix, first);
                Assert.Equal(prefix.Length + 4, first.Length);
                // Two calls in a row give consecutive counters.
                Assert.Equal(int.Parse(first.Substring(prefix.Length)) + 1, int.Parse(second.Substring(prefix.Length)));

                // A per-customer code without a rule gets one (code + yyMM + 4 digits) and counts on.
                string p1 = Convert.ToString(Proc(conn, tran, "sp_sys_GetDocNo", "@DocNoName", "P999").ExecuteScalar());
                string p2 = Convert.ToString(Proc(conn, tran, "sp_sys_GetDocNo", "@DocNoName", "P999").ExecuteScalar());
                // The counter starts at 0001 on every run, because the rule created for P999 is
                // rolled back with the transaction.
                Assert.Equal("P999" + DateTime.Now.ToString("yyMM") + "0001", p1);
                Assert.Equal("P999" + DateTime.Now.ToString("yyMM") + "0002", p2);

                // The count starts again when the date part changes (rule reset '归零').
                Exec(conn, tran, "UPDATE sys_DocNoRule SET LastPrefix='PL190001' WHERE DocCode='PL'");
                // Once the stored LastPrefix differs from the current prefix, the next PL number
                // starts again at 0001.
                Assert.Equal(prefix + "0001", Convert.ToString(Proc(conn, tran, "sp_sys_GetDocNo", "@DocNoName", "PL").ExecuteScalar()));

                // Serial codes: with header and a minimum length (customers), without header (dyes).
                string c1 = Convert.ToString(Proc(conn, tran, "sp_sys_GetDataSN", "@DataCode", "C", "AsHeader", "Y", "AsLength", "3").ExecuteScalar());
                string c2 = Convert.ToString(Proc(conn, tran, "sp_sys_GetDataSN", "@DataCode", "C", "AsHeader", "Y", "AsLength", "3").ExecuteScalar());
                Assert.Matches("^C\\d{3,}$", c1);
                Assert.Equal(int.Parse(c1.Substring(1)) + 1, int.Parse(c2.Substring(1)));
                // With AsHeader N, the code is digits only.
                Assert.Matches("^\\d{3,}$", Convert.ToString(Proc(conn, tran, "sp_sys_GetDataSN", "@DataCode", "RL", "AsHeader", "N", "AsLength", "3").ExecuteScalar()));
                // The vat counter continues after the vats there are (other tests may have taken numbers since).
                int vats = Convert.ToInt32(Scalar(conn, tran, "SELECT MAX(CAST(SUBSTRING(DocNo, 3) AS UNSIGNED)) FROM dt_Vat"));
                string va = Convert.ToString(Proc(conn, tran, "sp_sys_GetDataSN", "@DataCode", "VA", "AsHeader", "Y", "AsLength", "6").ExecuteScalar());
                Assert.Matches("^VA\\d{6}$", va);
                // The test checks only for a greater number, not the next one, since other tests
                // may take vat numbers in between.
                Assert.True(int.Parse(va.Substring(2)) > vats, va + " is not after the vats there are");
                // The rollback comes before the Conn is disposed, and disposing then closes the
                // transaction's connection.
                tran.Rollback();
            }
        }

        [Fact]
        public void AdminMenuTreeHoldsEveryModuleMenuWithItsActions()
        {
            using (var conn = Open(SystemDB))
            {
                DataTable menus = Table(Proc(conn, null, "usp_GetMenuByUser", "@DatasetID", "DyeingFactory", "@Account", "admin"));
                // ToDictionary throws on a repeated MenuName, so each menu must appear only once.
                var byName = menus.Rows.Cast<DataRow>().ToDictionary(r => (string)r["MenuName"]);
                Assert.Equal(37, byName.Count);
                foreach (DataRow r in menus.Rows)
                {
                    string parent = Convert.ToString(r["ParentMenuName"]);
                    // Every parent a menu names must itself be among the returned menus, so the
                    // tree has no branch hanging from a menu the user lacks.
                    if (parent != "") Assert.Contains(parent, byName.Keys);
                }
                // These are the exact Actions values seeded for the administrator.
                Assert.Equal(65647, Convert.ToInt32(byName["menuCustomer"]["Actions"]));
                Assert.Equal(69759, Convert.ToInt32(byName["menuSO"]["Actions"]));
                Assert.Equal(96, Convert.ToInt32(byName["menuReportSODetail"]["Actions"]));
                Assert.Equal("menuMainBusinessCenter", byName["menuSO"]["ParentMenuName"]);
                Assert.Equal(3, Convert.ToInt32(byName["menuSO"]["ModuleID"]));
                Assert.Contains("menuItemRole", byName.Keys);
            }
        }

        [Fact]
        public void UserRightsComeFromRolesAndGroupsWithinTheMenusActions()
        {
            using (var conn = Open(SystemDB))
            using (var tran = conn.BeginTransaction())
            {
                // A non-admin account in DyeingFactory with no rights of its own. All its rights
                // come from the rows below.
                Exec(conn, tran, "INSERT INTO tb_MyUser(Account,UserName,FlagAdmin,DataSets) VALUES ('t_clerk','Clerk','N','DyeingFactory')");
                Exec(conn, tran, "INSERT INTO tb_MyRole(RowID,DataSetID,RoleID,RoleName) VALUES ('t1','DyeingFactory','t_sales','Sales'),('t2','DyeingFactory','t_stock','Stock')");
                Exec(conn, tran, "INSERT INTO tb_MyRoleActions(DataSetID,RoleID,MenuName,Actions) VALUES " +
                                 "('DyeingFactory','t_sales','menuSO',5),('DyeingFactory','t_stock','menuSO',138),('DyeingFactory','t_stock','menuSI',1)");
                // t_sales directly (expired yesterday), t_stock through the group t_G2 below t_G1.
                Exec(conn, tran, "INSERT INTO tb_MyUserRoles(DataSetID,Account,RoleID,ExpireDate) VALUES ('DyeingFactory','t_clerk','t_sales',CURDATE() - INTERVAL 1 DAY)");
                // t_boss owns the group t_G1, and t_G2 hangs below t_G1 through ParentGroupCode.
                Exec(conn, tran, "INSERT INTO tb_MyGroup(RowID,DataSetID,GroupCode,ParentGroupCode,Owner1) VALUES ('g1','DyeingFactory','t_G1','','t_boss'),('g2','DyeingFactory','t_G2','t_G1',NULL)");
                Exec(conn, tran, "INSERT INTO tb_MyGroupUser(DataSetID,GroupCode,Account) VALUES ('DyeingFactory','t_G2','t_clerk')");
                Exec(conn, tran, "INSERT INTO tb_MyGroupRole(DataSetID,GroupCode,RoleID) VALUES ('DyeingFactory','t_G2','t_stock')");

                var menus = Table(Proc(conn, tran, "usp_GetMenuByUser", "@DatasetID", "DyeingFactory", "@Account", "t_clerk"))
                    .Rows.Cast<DataRow>().ToDictionary(r => (string)r["MenuName"], r => Convert.ToInt32(r["Actions"]));
                // The expired role gives nothing; 128 is not an action of menuSO and is dropped.
                Assert.Equal(new[] { "menuMainBusinessCenter", "menuSI", "menuSO" }, menus.Keys.OrderBy(k => k, StringComparer.Ordinal));
                // Only t_stock counts here, and its 138 for menuSO leaves 10 once 128 is dropped.
                Assert.Equal(10, menus["menuSO"]);
                Assert.Equal(1, menus["menuSI"]);

                Exec(conn, tran, "UPDATE tb_MyUserRoles SET ExpireDate=NULL WHERE Account='t_clerk'");
                var again = Table(Proc(conn, tran, "usp_GetMenuByUser", "@DatasetID", "DyeingFactory", "@Account", "t_clerk"));
                // With the expiry cleared, t_sales's 5 and the 10 left from t_stock make 15.
                Assert.Equal(15, Convert.ToInt32(again.Select("MenuName='menuSO'")[0]["Actions"]));

                // A role held only through group membership still counts as belonging to the user.
                Assert.Equal(1, Table(Proc(conn, tran, "usp_IsUserBelongRole", "@DataSetID", "DyeingFactory", "@Account", "t_clerk", "@RoleID", "t_stock")).Rows.Count);
                // t_boss owns t_G1, and t_clerk is in t_G2 below it, so t_boss is the leader of
                // t_clerk's documents. Swapping the two accounts returns no row.
                Assert.Equal(1, Table(Proc(conn, tran, "usp_IsOwner", "@DataSetID", "DyeingFactory", "@DocUser", "t_clerk", "@Leader", "t_boss")).Rows.Count);
                Assert.Equal(0, Table(Proc(conn, tran, "usp_IsOwner", "@DataSetID", "DyeingFactory", "@DocUser", "t_boss", "@Leader", "t_clerk")).Rows.Count);
                tran.Rollback();
            }
        }
    }
}
