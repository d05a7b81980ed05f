/*
 * Integration tests that call the business stored procedures in the order and shape the
 * data-access layer uses, against a live business database. Each test opens a connection and
 * starts a transaction, seeds customers and documents with raw SQL, and calls procedures with
 * alternating parameter names and values. It then asserts on the returned tables or on
 * affected-row counts, and rolls back so nothing persists. A data source of document cases drives
 * one generic theory through search, get-by-key, approval and delete. Separate facts trace the
 * stock, plan, vat, finance and customer-order rules with worked quantities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using Xunit;

namespace DRAROVIO.Tests.Database
{
    /// <summary>
    /// The business procedures, called as the dal classes call them: each document kind through
    /// save (the rows the ORM writes), search, get-by-key, approval and delete, then the rules
    /// behind stock, plans, orders, reports and syncs. Every test rolls its transaction back.
    /// </summary>
    public class BusinessProcedureTests : DbTestBase
    {
        /// <summary>
        /// Taken once when the class is loaded and used both for the Period text and as the end of
        /// every search range. Rows inserted with CURDATE() only fall inside these ranges while the
        /// test runs on the same calendar day.
        /// </summary>
        static readonly DateTime Day = DateTime.Today;

        /// <summary>
        /// One document kind as the generic theory sees it: the SQL that seeds it and the
        /// procedures and parameter names used to reach it. ToString returns Kind so each theory
        /// case is labelled by its kind.
        /// </summary>
        public class DocCase
        {
            /// <summary>
            /// Key is the value HeaderRow looks for in the header's key column. Header and Detail
            /// are raw SQL executed in that order. The CustomerColor case packs two statements into
            /// Detail.
            /// </summary>
            public string Kind, Key, Header, Detail;
            /// <summary>
            /// KeyParam is prefixed with "@" for the get and delete calls, while ApprovalKeyParam
            /// is passed bare. The two can differ, as in the DyePlaneNew case, where get uses
            /// PlaneID but approval keeps the DocNo default.
            /// </summary>
            public string Search, Get, Approval, Delete, KeyParam = "DocNo", ApprovalKeyParam = "DocNo";
            /// <summary>
            /// DeleteExtra is appended after the key pair on both delete calls, so it must itself
            /// hold name/value pairs. It defaults to empty.
            /// </summary>
            public object[] SearchArgs, DeleteExtra = new object[0];
            /// <summary>
            /// The number of result sets the get procedure must return, for both a real key and an
            /// unknown one.
            /// </summary>
            public int Sets = 2;
            /// <summary>
            /// When set, the search row must carry the joined name of customer TC01 ("Alpha") in
            /// this column. When null, the name check is skipped.
            /// </summary>
            public string NameColumn;
            public override string ToString() { return Kind; }
        }

        /// <summary>
        /// Builds search arguments that start the date range at 1753-01-01 and end it at Day, then
        /// appends any extra name/value pairs. The range therefore covers every document dated up
        /// to today.
        /// </summary>
        static object[] Dates(params object[] more)
        {
            return new object[] { "FromDocDate", new DateTime(1753, 1, 1), "EndDocDate", Day }.Concat(more).ToArray();
        }

        /// <summary>
        /// Each yielded array holds one DocCase, the form MemberData needs.
        /// CustomerStockCountsApprovedDocumentsOnly also reuses these cases for their seed SQL, so
        /// changing quantities here changes its expected stock.
        /// </summary>
        public static IEnumerable<object[]> Documents()
        {
            // Period as a four-digit year and two-digit month, already wrapped in single quotes so
            // it can be pasted straight into the INSERT text.
            string p = "'" + Day.ToString("yyyyMM") + "'";
            // SO takes 30 of spec TW out of TC01's stock. The stock test relies on that figure.
            yield return new object[] { new DocCase { Kind = "SO", Key = "TSO1",
                Header = "INSERT INTO tb_SO(DocNo,DocDate,Period,CustomerCode,Status,FlagApp) VALUES('TSO1',CURDATE()," + p + ",'TC01',1,'N')",
                Detail = "INSERT INTO tb_SODetail(DocNo,WoolSpec,WT,Price,BatchNo) VALUES('TSO1','TW',30,2,'B1')",
                Search = "usp_SO_Search", SearchArgs = Dates("DocNo", "TSO", "CustomerCode", "TC01"),
                Get = "usp_SO_GetBusiness", Approval = "usp_SO_Approval", Delete = "usp_SO_Delete", NameColumn = "CustomerName" } };
            // PO brings in 100 of spec TW for TC01. The empty CustomerCode in the search arguments
            // leaves the customer filter open.
            yield return new object[] { new DocCase { Kind = "PO", Key = "TPO1",
                Header = "INSERT INTO tb_PO(DocNo,DocDate,Period,CustomerCode,POType) VALUES('TPO1',CURDATE()," + p + ",'TC01','1')",
                Detail = "INSERT INTO tb_PODetail(DocNo,WoolSpec,WT,RowIndex) VALUES('TPO1','TW',100,'R1')",
                Search = "usp_PO_Search", SearchArgs = Dates("DocNo", "TPO", "CustomerCode", ""),
                Get = "usp_PO_GetBusiness", Approval = "usp_PO_Approval", Delete = "usp_PO_Delete", NameColumn = "CustomerName" } };
            // Transfer moves 20 from customer TC01 (out) to TC02 (in). Its search row names the
            // outgoing customer in CustomerNameOut.
            yield return new object[] { new DocCase { Kind = "Transfer", Key = "TTR1",
                Header = "INSERT INTO tb_Transfer(DocNo,DocDate,Period,CustomerCodeO,CustomerCodeI,DocType) VALUES('TTR1',CURDATE()," + p + ",'TC01','TC02','1')",
                Detail = "INSERT INTO tb_Transfers(DocNo,WoolSpec,WT) VALUES('TTR1','TW',20)",
                Search = "usp_Transfer_Search", SearchArgs = Dates("DocNo", "TTR"),
                Get = "usp_Transfer_GetBusiness", Approval = "usp_Transfer_Approval", Delete = "usp_Transfer_Delete", NameColumn = "CustomerNameOut" } };
            // Stock-take line: TC01 is booked at 80 (RIQty) and counted at 75 (Qty). There is no
            // customer on the header, so NameColumn stays null.
            yield return new object[] { new DocCase { Kind = "ST", Key = "TST1",
                Header = "INSERT INTO tb_ST(DocNo,DocDate,Period) VALUES('TST1',CURDATE()," + p + ")",
                Detail = "INSERT INTO tb_STS(DocNo,CustomerCode,WoolSpec,RIQty,Qty) VALUES('TST1','TC01','TW',80,75)",
                Search = "usp_ST_Search", SearchArgs = Dates(),
                Get = "usp_ST_GetBusiness", Approval = "usp_ST_Approval", Delete = "usp_ST_Delete" } };
            yield return new object[] { new DocCase { Kind = "ReturnBack", Key = "TRT1",
                Header = "INSERT INTO tb_ReturnBack(DocNo,DocDate,Period,CustomerCode) VALUES('TRT1',CURDATE()," + p + ",'TC01')",
                Detail = "INSERT INTO tb_ReturnBacks(DocNo,WoolSpec,WT) VALUES('TRT1','TW',5)",
                Search = "usp_ReturnBack_Search", SearchArgs = Dates("DocNo", "TRT", "CustomerCode", "TC01"),
                Get = "usp_ReturnBack_GetBusiness", Approval = "usp_ReturnBack_Approval", Delete = "usp_ReturnBack_Delete", NameColumn = "CustomerName" } };
            yield return new object[] { new DocCase { Kind = "DyeSI", Key = "TDI1",
                Header = "INSERT INTO tb_DyeSI(DocNo,DocDate,Period) VALUES('TDI1',CURDATE()," + p + ")",
                Detail = "INSERT INTO tb_DyeSIs(DocNo,DyeName,Qty) VALUES('TDI1','TDye',10)",
                Search = "usp_DyeSI_Search", SearchArgs = Dates("DocNo", "TDI"),
                Get = "usp_DyeSI_GetBusiness", Approval = "usp_DyeSI_Approval", Delete = "usp_DyeSI_Delete" } };
            // The plan ID TPL1 and line TROW1 referenced here are never seeded in the theory. The
            // search still finds the header by RefDocNo alone.
            yield return new object[] { new DocCase { Kind = "PlaneSI", Key = "TQR1",
                Header = "INSERT INTO tb_PlaneSI(DocNo,DocDate,Period,RefPlaneID) VALUES('TQR1',CURDATE()," + p + ",'TPL1')",
                Detail = "INSERT INTO tb_PlaneSIs(DocNo,CustomerCode,VatRowID,WT) VALUES('TQR1','TC01','TROW1',50)",
                Search = "usp_PlaneSI_Search", SearchArgs = Dates("DocNo", "TQR", "RefDocNo", "TPL1"),
                Get = "usp_PlaneSI_GetBusiness", Approval = "usp_PlaneSI_Approval", Delete = "usp_PlaneSI_Delete" } };
            // Inventory uses Query and GetDataByKey names rather than Search and GetBusiness, but
            // follows the same argument shapes.
            yield return new object[] { new DocCase { Kind = "Inventory", Key = "TIA1",
                Header = "INSERT INTO tb_Inventory(DocNo,DocDate,Period,CustomerCode) VALUES('TIA1',CURDATE()," + p + ",'TC01')",
                Detail = "INSERT INTO tb_InventoryDetail(DocNo,WoolSpec,WT) VALUES('TIA1','TW',7)",
                Search = "usp_Inventory_Query", SearchArgs = Dates("DocNo", "TIA", "CustomerCode", ""),
                Get = "usp_Inventory_GetDataByKey", Approval = "usp_Inventory_Approval", Delete = "usp_Inventory_Delete", NameColumn = "CustomerName" } };
            // Finance header refers to an SO (TSO9) that is never inserted. The document cycle
            // does not depend on that reference.
            yield return new object[] { new DocCase { Kind = "Finance", Key = "TFI1",
                Header = "INSERT INTO tb_Finance(DocNo,DocDate,Period,CustomerCode,RefDocNo,Price) VALUES('TFI1',CURDATE()," + p + ",'TC01','TSO9',2)",
                Detail = "INSERT INTO tb_FinanceDetail(DocNo,WoolSpec,WT,Price,Amount) VALUES('TFI1','TW',30,2,60)",
                Search = "usp_Finance_Search", SearchArgs = Dates("DocNo", "TFI", "CustomerCode", "TC01"),
                Get = "usp_Finance_GetBuseinss", Approval = "usp_Finance_Approval", Delete = "usp_Finance_Delete", NameColumn = "CustomerName" } };
            // Keyed by GUID with three result sets. The search filters on TC02, which appears only
            // in the tb_CustomerColors row from Detail, so the match comes through that linked
            // customer rather than the header's TC01.
            yield return new object[] { new DocCase { Kind = "CustomerColor", Key = "TGUID1", Sets = 3,
                Header = "INSERT INTO tb_CustomerColor(GUID,ColorID,ColorName,CustomerCode) VALUES('TGUID1','TCOL','Red','TC01')",
                Detail = "INSERT INTO tb_CustomerColorDetail(GUID,Queue,DyeName,WT) VALUES('TGUID1',1,'TDye',2); INSERT INTO tb_CustomerColors(GUID,CustomerCode) VALUES('TGUID1','TC02')",
                Search = "usp_CustomerColor_Search", SearchArgs = new object[] { "ColorID", "TCOL", "CustomerCode", "TC02" },
                Get = "usp_CustomerColor_GetBusiness", Approval = "usp_CustomerColor_Approval", Delete = "usp_CustomerColor_Delete" } };
            // Key is the order's f_id (TF1), not its order code TOD1, even though the parameter is
            // named f_order_code. Delete additionally needs @UserName.
            yield return new object[] { new DocCase { Kind = "customer_order", Key = "TF1", KeyParam = "f_order_code", ApprovalKeyParam = "f_order_code",
                Header = "INSERT INTO tb_customer_order(f_id,f_order_code,f_order_date,f_customer_code,f_is_expedite) VALUES('TF1','TOD1',CURDATE(),'TC01',1)",
                Detail = "INSERT INTO tb_customer_order_detail(f_id,f_order_id,f_order_code,f_product_id,f_wt) VALUES('TFD1','TF1','TF1','TCW1',12)",
                Search = "usp_customer_order_Query", SearchArgs = new object[] { "Start_order_date", new DateTime(1753, 1, 1), "End_order_date", Day, "f_order_code", "TOD", "f_customer_code", "TC01" },
                Get = "usp_customer_order_GetDataByKey", Approval = "usp_customer_order_Approval", Delete = "usp_customer_order_Delete",
                DeleteExtra = new object[] { "@UserName", "admin" }, NameColumn = "CustomerName" } };
            // Four result sets with the header second, which is why the theory shifts its header
            // index by one for this kind. Approval goes through usp_DyePlane_Approval with the
            // default DocNo parameter.
            yield return new object[] { new DocCase { Kind = "DyePlaneNew", Key = "TPL1", KeyParam = "PlaneID", Sets = 4,
                Header = "INSERT INTO tb_DyePlaneNew(PlaneID,DocDate,Period,WorkType) VALUES('TPL1',CURDATE()," + p + ",'白班')",
                Detail = "INSERT INTO tb_DyePlaneNewDetail(PlaneID,RowID,VatID,VatSort,CustomerCode,WT,ColorGUID,Status) VALUES('TPL1','TROW1','1#',1,'TC01',50,'TGUID9',1)",
                Search = "usp_DyePlaneNew_Search", SearchArgs = Dates("PlaneID", "TPL"),
                Get = "usp_DyePlaneNew_GetBusiness", Approval = "usp_DyePlane_Approval", Delete = "usp_DyePlaneNew_Delete" } };
        }

        /// <summary>
        /// Seeds the two customers every test expects: TC01 named Alpha and TC02 named Beta. It
        /// also adds one wool product TCW1 for TC01 with a standard weight of 1.5, which the
        /// customer-order test reads back.
        /// </summary>
        static void AddCustomers(Conn conn, DbTransaction tran)
        {
            Exec(conn, tran, "INSERT INTO dt_Customer(CustomerCode,CustomerName,f_id) VALUES('TC01','Alpha','TCF1'),('TC02','Beta','TCF2')");
            Exec(conn, tran, "INSERT INTO dt_customer_wool(f_id,f_customer_code,f_WoolSpec,f_stand_wt) VALUES('TCW1','TC01','TW',1.5)");
        }

        /// <summary>
        /// Finds the header row for a case in any returned table, or null when it is absent. The
        /// null result is what the delete assertions use.
        /// </summary>
        static DataRow HeaderRow(DataTable t, DocCase c)
        {
            // Picks the first of these columns the table actually has, in this order. First throws
            // if none is present. SingleOrDefault on the next line throws if two rows share the
            // key.
            string keyColumn = new[] { "PlaneID", "GUID", "DocNo", "f_id" }.First(t.Columns.Contains);
            return t.Rows.Cast<DataRow>().SingleOrDefault(r => Convert.ToString(r[keyColumn]) == c.Key);
        }

        [Theory]
        [MemberData(nameof(Documents))]
        public void DocumentGoesThroughSearchLoadApprovalAndDelete(DocCase c)
        {
            // Every seeded row lives only inside this transaction, which is rolled back at the
            // end, and all calls pass tran.
            using (var conn = Open(BusinessDB))
            using (var tran = conn.BeginTransaction())
            {
                AddCustomers(conn, tran);
                Exec(conn, tran, c.Header);
                Exec(conn, tran, c.Detail);

                // Search must return the freshly saved header before any approval, matched on its
                // key.
                DataRow found = HeaderRow(Table(Proc(conn, tran, c.Search, c.SearchArgs)), c);
                Assert.NotNull(found);
                if (c.NameColumn != null) Assert.Equal("Alpha", found[c.NameColumn]);

                // Get-by-key returns the header in table header and its lines in table header + 1.
                // Each seeded document has exactly one line.
                DataSet doc = Tables(Proc(conn, tran, c.Get, "@" + c.KeyParam, c.Key));
                Assert.Equal(c.Sets, doc.Tables.Count);
                int header = c.Kind == "DyePlaneNew" ? 1 : 0;
                Assert.NotNull(HeaderRow(doc.Tables[header], c));
                Assert.Equal(1, doc.Tables[header + 1].Rows.Count);
                // An unknown key still gives every result set with its columns (a new document).
                DataSet empty = Tables(Proc(conn, tran, c.Get, "@" + c.KeyParam, "-"));
                Assert.Equal(c.Sets, empty.Tables.Count);
                Assert.Equal(0, empty.Tables[header].Rows.Count);
                Assert.Equal(doc.Tables[header + 1].Columns.Count, empty.Tables[header + 1].Columns.Count);

                // Approval is called with Y and then with N. Each time the search is re-run,
                // because the flag, user and date are read back from the search row rather than
                // from the get call.
                Proc(conn, tran, c.Approval, c.ApprovalKeyParam, c.Key, "AppUser", "admin", "FlagApp", "Y").ExecuteNonQuery();
                DataRow approved = HeaderRow(Table(Proc(conn, tran, c.Search, c.SearchArgs)), c);
                Assert.Equal("Y", approved["FlagApp"]);
                Assert.Equal("admin", approved["AppUser"]);
                Assert.NotEqual(DBNull.Value, approved["AppDate"]);
                Proc(conn, tran, c.Approval, c.ApprovalKeyParam, c.Key, "AppUser", "admin", "FlagApp", "N").ExecuteNonQuery();
                Assert.Equal("N", HeaderRow(Table(Proc(conn, tran, c.Search, c.SearchArgs)), c)["FlagApp"]);

                // The dal takes a non-zero affected-row count as success.
                int deleted = Proc(conn, tran, c.Delete, new object[] { "@" + c.KeyParam, c.Key }.Concat(c.DeleteExtra).ToArray()).ExecuteNonQuery();
                Assert.NotEqual(0, deleted);
                // After deletion, search no longer finds the header and get returns no lines. A
                // repeated delete affects zero rows, which the data-access layer would read as
                // failure.
                Assert.Null(HeaderRow(Table(Proc(conn, tran, c.Search, c.SearchArgs)), c));
                Assert.Equal(0, Tables(Proc(conn, tran, c.Get, "@" + c.KeyParam, c.Key)).Tables[header + 1].Rows.Count);
                Assert.Equal(0, Proc(conn, tran, c.Delete, new object[] { "@" + c.KeyParam, c.Key }.Concat(c.DeleteExtra).ToArray()).ExecuteNonQuery());
                tran.Rollback();
            }
        }

        /// <summary>
        /// Reads the Qty column of the first row for spec TW. This assumes the procedure returns a
        /// row even when nothing has moved, as the 0 check right after seeding requires.
        /// </summary>
        static decimal Stock(Conn conn, DbTransaction tran, string customer)
        {
            DataTable t = Tables(Proc(conn, tran, "usp_GetCustomerRIQty", "CustomerCode", customer, "WoolSpec", "TW")).Tables[0];
            return Convert.ToDecimal(t.Rows[0]["Qty"]);
        }

        [Fact]
        public void CustomerStockCountsApprovedDocumentsOnly()
        {
            // Reuses the seed SQL from Documents keyed by Kind. ToDictionary throws if two cases
            // ever share a Kind.
            var docs = Documents().Select(o => (DocCase)o[0]).ToDictionary(c => c.Kind);
            using (var conn = Open(BusinessDB))
            using (var tran = conn.BeginTransaction())
            {
                AddCustomers(conn, tran);
                // All four documents are saved unapproved. Stock must ignore them until they are
                // approved.
                foreach (var kind in new[] { "PO", "SO", "Transfer", "ST" }) { Exec(conn, tran, docs[kind].Header); Exec(conn, tran, docs[kind].Detail); }
                // All four approval procedures take a DocNo key, so a single helper covers them.
                Action<string, string, string> approve = (proc, key, flag) =>
                    Proc(conn, tran, proc, "DocNo", key, "AppUser", "admin", "FlagApp", flag).ExecuteNonQuery();

                Assert.Equal(0m, Stock(conn, tran, "TC01"));
                approve("usp_PO_Approval", "TPO1", "Y");
                // PO approved: 0 + 100 = 100 in for TC01.
                Assert.Equal(100m, Stock(conn, tran, "TC01"));
                approve("usp_SO_Approval", "TSO1", "Y");
                approve("usp_Transfer_Approval", "TTR1", "Y");
                // SO out 30 and Transfer out 20 give 100 − 30 − 20 = 50 for TC01. The transfer's
                // 20 lands on TC02.
                Assert.Equal(50m, Stock(conn, tran, "TC01"));
                Assert.Equal(20m, Stock(conn, tran, "TC02"));
                approve("usp_SO_Approval", "TSO1", "N");
                // Withdrawing the SO approval restores its 30: 100 − 20 = 80.
                Assert.Equal(80m, Stock(conn, tran, "TC01"));
                // Stock-take: counted 75 against a book of 80.
                approve("usp_ST_Approval", "TST1", "Y");
                // The stock-take approval replaces the book of 80 with the counted 75, so the
                // stock becomes the count rather than adding to it.
                Assert.Equal(75m, Stock(conn, tran, "TC01"));

                // The period quantity for TC01/TW with an empty product code must agree with the
                // running stock of 75.
                var qty = Table(Proc(conn, tran, "usp_Get_CustomerRI", "Period", Day.ToString("yyyyMM"), "CustomerCode", "TC01", "Spec", "TW", "ProductCode", ""));
                Assert.Equal(75m, Convert.ToDecimal(qty.Rows[0]["Qty"]));
                // Both date bounds are the same early day, yet the movement list is expected to
                // hold the three approved movements.
                var list = Table(Proc(conn, tran, "usp_GetCustomerRIList", "CustomerCode", "TC01", "Wool", "TW",
                                      "FromDocDate", new DateTime(1753, 1, 1), "EndDocDate", new DateTime(1753, 1, 1)));
                // Types are sorted before comparing, so the row order is free. The unapproved SO
                // does not appear.
                Assert.Equal(new[] { "PD", "PO", "TR" }, list.Rows.Cast<DataRow>().Select(r => (string)r["DocType"]).OrderBy(s => s));
                // The last row's BalanceWT, in the order the procedure returns rows, must be the
                // closing 75.
                Assert.Equal(75m, list.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["BalanceWT"])).Last());
                var ri = Table(Proc(conn, tran, "usp_GetCustomerRI", "CustomerCode", "TC01", "Period", Day.ToString("yyyyMM")));
                DataRow line = Assert.Single(ri.Rows.Cast<DataRow>());
                // Period summary: nothing at the start, 100 in, 25 out (the transfer's 20 plus the
                // stock-take shortfall of 80 − 75 = 5), and 0 + 100 − 25 = 75 at the end.
                Assert.Equal(new[] { 0m, 100m, 25m, 75m }, new[] { "BeginWT", "InWT", "OutWT", "EndWT" }.Select(k => Convert.ToDecimal(line[k])));
                tran.Rollback();
            }
        }

        [Fact]
        public void PlanDyesStatusAndTotalsFollowItsLines()
        {
            using (var conn = Open(BusinessDB))
            using (var tran = conn.BeginTransaction())
            {
                AddCustomers(conn, tran);
                // One color recipe TGUID9 needs 2 of TDyeA and 0.5 of TDyeB per 100 of wool.
                Exec(conn, tran, "INSERT INTO tb_CustomerColor(GUID,ColorID,ColorName,CustomerCode) VALUES('TGUID9','TCOL','Red','TC01')");
                Exec(conn, tran, "INSERT INTO tb_CustomerColorDetail(GUID,Queue,DyeName,WT) VALUES('TGUID9',1,'TDyeA',2),('TGUID9',2,'TDyeB',0.5)");
                Exec(conn, tran, "INSERT INTO tb_DyePlaneNew(PlaneID,DocDate,Period,WorkType) VALUES('TPL1',CURDATE(),'" + Day.ToString("yyyyMM") + "','白班')");
                // Three plan lines: two live lines for TC01 at status 1 (100 and 50), and one TC02
                // line of 40 at status 4. Only the first line refers to an order line.
                Exec(conn, tran, "INSERT INTO tb_DyePlaneNewDetail(PlaneID,RowID,VatID,VatSort,CustomerCode,WT,ColorGUID,Status,f_related_order_rowIndex) VALUES " +
                                 "('TPL1','TROW1','1#',1,'TC01',100,'TGUID9',1,'TFD1'),('TPL1','TROW2','2#',1,'TC01',50,'TGUID9',1,NULL),('TPL1','TROW3','3#',1,'TC02',40,'TGUID9',4,NULL)");

                // Rebuilds the plan's dye rows from its lines' recipes before the plan is read
                // back.
                Proc(conn, tran, "usp_dyePlaneNew_RefreshColorDetail", "DocNo", "TPL1").ExecuteNonQuery();
                DataSet plan = Tables(Proc(conn, tran, "usp_DyePlaneNew_GetBusiness", "PlaneID", "TPL1"));
                // Result set 0 comes before the header for this procedure and must hold six rows
                // after the refresh.
                Assert.Equal(6, plan.Tables[0].Rows.Count);
                // Dyes per 100 of wool weight over the live lines (150): A 3, B 0.75; the cancelled line needs none.
                var sum = plan.Tables[3].Rows.Cast<DataRow>().ToDictionary(r => (string)r["DyeName"], r => Convert.ToDecimal(r["WT"]));
                Assert.Equal(3m, sum["TDyeA"]);
                Assert.Equal(0.75m, sum["TDyeB"]);
                // Line rows are in table 2. They carry the joined customer name, the recipe's
                // ColorID and a status name for status 1.
                DataRow first = plan.Tables[2].Select("RowID='TROW1'")[0];
                Assert.Equal("Alpha", first["CustomerName"]);
                Assert.Equal("TCOL", first["ColorID"]);
                Assert.Equal("已排缸", first["StatusName"]);
                // The recipe behind a plan line can be fetched by the line's RowID and has both
                // dye rows.
                Assert.Equal(2, Table(Proc(conn, tran, "usp_CustomerColor_Detail", "RowID", "TROW1")).Rows.Count);

                // Status updates address a line by its isid, which is read from the plan rather
                // than chosen by the test.
                long isid = Convert.ToInt64(first["isid"]);
                DataTable changed = Table(Proc(conn, tran, "usp_DyePlaneNewDetail_UpdateStatus", "isid", isid, "Status", 2));
                Assert.Equal("完成", changed.Rows[0]["StatusName"]);
                // Recomputes the header totals after the status change. It must run before the
                // search reads TotalWT and OkWT.
                Proc(conn, tran, "usp_SyncPlanceNew_Summary", "PlanceID", "TPL1").ExecuteNonQuery();
                DataRow header = Table(Proc(conn, tran, "usp_DyePlaneNew_Search", "PlaneID", "TPL1", "FromDocDate", Day, "EndDocDate", Day)).Rows[0];
                // TotalWT counts the two live lines (100 + 50 = 150). OkWT counts only TROW1, now
                // at status 2 (100). The header status stays 1.
                Assert.Equal(150m, Convert.ToDecimal(header["TotalWT"]));
                Assert.Equal(100m, Convert.ToDecimal(header["OkWT"]));
                Assert.Equal(1, Convert.ToInt32(header["Status"]));
                tran.Rollback();
            }
        }

        [Fact]
        public void ConfirmedVatIsShippedAtTheCustomersLastPrice()
        {
            using (var conn = Open(BusinessDB))
            using (var tran = conn.BeginTransaction())
            {
                AddCustomers(conn, tran);
                // The plan line TROW1 holds 50 of TW for TC01 in vat 1#. The PlaneSI document
                // refers to that line through VatRowID.
                Exec(conn, tran, "INSERT INTO tb_DyePlaneNew(PlaneID,DocDate,WorkType) VALUES('TPL1',CURDATE(),'白班')");
                Exec(conn, tran, "INSERT INTO tb_DyePlaneNewDetail(PlaneID,RowID,VatID,VatSort,CustomerCode,WoolSpec,WT,Status) VALUES('TPL1','TROW1','1#',1,'TC01','TW',50,1)");
                Exec(conn, tran, "INSERT INTO tb_PlaneSI(DocNo,DocDate,RefPlaneID) VALUES('TQR1',CURDATE(),'TPL1')");
                Exec(conn, tran, "INSERT INTO tb_PlaneSIs(DocNo,BatchNo,CustomerCode,WoolSpec,VatName,VatRowID,WT) VALUES('TQR1','B1','TC01','TW','1#','TROW1',50)");

                // Before the PlaneSI is approved, the customer has no vat on offer.
                Assert.Empty(Table(Proc(conn, tran, "usp_GetCustomerVat", "CustomerCode", "TC01")).Rows);
                // Approving the PlaneSI moves the plan line to status 2.
                Proc(conn, tran, "usp_PlaneSI_Approval", "DocNo", "TQR1", "AppUser", "admin", "FlagApp", "Y").ExecuteNonQuery();
                Func<int> status = () => Convert.ToInt32(Scalar(conn, tran, "SELECT Status FROM tb_DyePlaneNewDetail WHERE RowID='TROW1'"));
                Assert.Equal(2, status());

                // An SO saved with 30 of the vat at price 2.5 sets the customer's price (sync inside the save).
                Exec(conn, tran, "INSERT INTO tb_SO(DocNo,DocDate,CustomerCode,Status) VALUES('TSO1',CURDATE(),'TC01',1)");
                Exec(conn, tran, "INSERT INTO tb_SODetail(DocNo,BatchNo,WoolSpec,VatRowID,WT,Price) VALUES('TSO1','B1','TW','TROW1',30,2.5)");
                Proc(conn, tran, "usp_Sync_UpdateCustomerPrice", "DocNo", "TSO1").ExecuteNonQuery();
                // One vat remains for TC01: 50 − 30 = 20, priced at the 2.5 just synced.
                DataRow left = Table(Proc(conn, tran, "usp_GetCustomerVat", "CustomerCode", "TC01")).Rows.Cast<DataRow>().Single();
                Assert.Equal(20m, Convert.ToDecimal(left["WT"]));
                Assert.Equal(2.5m, Convert.ToDecimal(left["Price"]));

                // Approving a partial SO does not change the plan line's status.
                Proc(conn, tran, "usp_SO_Approval", "DocNo", "TSO1", "AppUser", "admin", "FlagApp", "Y").ExecuteNonQuery();
                Assert.Equal(2, status());
                // Shipped in part, the vat is still unshipped with what is left of what was confirmed out.
                Assert.Equal(20m, Convert.ToDecimal(Table(Proc(conn, tran, "usp_GetCustomerNSU", "CustomerCode", "TC01")).Rows[0]["NSUWT"]));
                // Raising the SO line to the full 50 and re-running the status update sets the
                // line to status 8. The vat then drops out of both the offer list and the
                // unshipped list.
                Exec(conn, tran, "UPDATE tb_SODetail SET WT=50 WHERE DocNo='TSO1'");
                Proc(conn, tran, "usp_SO_UpdateDyePlaneStatus", "VatRowID", "TROW1").ExecuteNonQuery();
                Assert.Equal(8, status());
                Assert.Empty(Table(Proc(conn, tran, "usp_GetCustomerVat", "CustomerCode", "TC01")).Rows);
                Assert.Empty(Table(Proc(conn, tran, "usp_GetCustomerNSU", "CustomerCode", "TC01")).Rows);

                // Finance releases the SO its receipt refers to, and denies it again.
                Exec(conn, tran, "INSERT INTO tb_Finance(DocNo,DocDate,CustomerCode,RefDocNo) VALUES('TFI1',CURDATE(),'TC01','TSO1')");
                // Releasing sets the SO's Status to 2 and affects one row. Deny also touches one
                // row. An unknown finance document affects none.
                Assert.Equal(1, Proc(conn, tran, "usp_Finance_OKSO", "DocNo", "TFI1").ExecuteNonQuery());
                Assert.Equal(2, Convert.ToInt32(Scalar(conn, tran, "SELECT Status FROM tb_SO WHERE DocNo='TSO1'")));
                Assert.Equal(1, Proc(conn, tran, "usp_Finance_SODeny", "DocNo", "TFI1").ExecuteNonQuery());
                Assert.Equal(0, Proc(conn, tran, "usp_Finance_OKSO", "DocNo", "none").ExecuteNonQuery());

                // The delivery report keeps to the spec asked for.
                Exec(conn, tran, "INSERT INTO tb_SODetail(DocNo,WoolSpec,WT) VALUES('TSO1','OTHER',1)");
                // Only the TW line of 50 may come back, with the customer's name joined in.
                var report = Table(Proc(conn, tran, "usp_Report_SODetail", "StartDate", Day, "EndDate", Day, "CustomerCode", "TC01", "Spec", "TW"));
                DataRow r = Assert.Single(report.Rows.Cast<DataRow>());
                Assert.Equal("Alpha", r["CustomerName"]);
                Assert.Equal(50m, Convert.ToDecimal(r["WT"]));
                tran.Rollback();
            }
        }

        [Fact]
        public void CustomerOrderIsKeyedByItsIdAndShowsItsState()
        {
            using (var conn = Open(BusinessDB))
            using (var tran = conn.BeginTransaction())
            {
                AddCustomers(conn, tran);
                // Order TF1 has code TOD1, is flagged expedite, and has one line for product TCW1
                // of weight 12.
                Exec(conn, tran, "INSERT INTO tb_customer_order(f_id,f_order_code,f_order_date,f_customer_code,f_is_expedite) VALUES('TF1','TOD1',CURDATE(),'TC01',1)");
                Exec(conn, tran, "INSERT INTO tb_customer_order_detail(f_id,f_order_id,f_order_code,f_product_id,f_wt) VALUES('TFD1','TF1','TF1','TCW1',12)");
                // Today-only date range with empty code and customer filters, shared by the query
                // and report calls.
                var args = new object[] { "Start_order_date", Day, "End_order_date", Day, "f_order_code", "", "f_customer_code", "" };

                // The parameter named f_order_code carries the order's f_id.
                Assert.Equal(0, Tables(Proc(conn, tran, "usp_customer_order_GetDataByKey", "@f_order_code", "TOD1")).Tables[0].Rows.Count);
                DataSet order = Tables(Proc(conn, tran, "usp_customer_order_GetDataByKey", "@f_order_code", "TF1"));
                Assert.Equal("TW", order.Tables[1].Rows[0]["f_WoolSpec"]);
                DataRow row = Table(Proc(conn, tran, "usp_customer_order_Query", args)).Select("f_id='TF1'")[0];
                // The query returns display text for the expedite flag and for the order state
                // before approval.
                Assert.Equal("加急", row["f_is_expedite"]);
                Assert.Equal("待确认", row["f_current_state"]);

                // Approval is keyed by f_id through the f_order_code parameter and changes the
                // displayed state.
                Proc(conn, tran, "usp_customer_order_Approval", "f_order_code", "TF1", "AppUser", "admin", "FlagApp", "Y").ExecuteNonQuery();
                Assert.Equal("已确认", Table(Proc(conn, tran, "usp_customer_order_Query", args)).Select("f_id='TF1'")[0]["f_current_state"]);
                // The progress report shows an unchecked flag and the product's standard weight of
                // 1.5 set up in AddCustomers.
                DataRow progress = Table(Proc(conn, tran, "usp_Report_customer_order", args)).Select("f_id='TF1'")[0];
                Assert.Equal("N", progress["FlagCheck"]);
                Assert.Equal(1.5m, Convert.ToDecimal(progress["StandWT"]));
                // A single order can also be fetched by f_id directly.
                Assert.Equal("TF1", Table(Proc(conn, tran, "usp_GetCustomerOrder", "f_id", "TF1")).Rows[0]["f_id"]);
                tran.Rollback();
            }
        }
    }
}
