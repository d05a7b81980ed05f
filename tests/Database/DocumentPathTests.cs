/*
 * Runs each kind of document through its business class against the business database and checks
 * the side effects of approval. Kinds yields one Case per kind as an xUnit MemberData row. A Case
 * says how to create the business object, how to fill a new document's head and its single detail
 * line, how to search for it and how to approve it. The theory drives every Case through the same
 * save, search, load, approve and delete steps. Line writes detail rows into the business object's
 * in-memory DataSet, and Find picks a result row by key. Two facts check that an approved PO
 * raises a customer's stock and shows in the detail report, and that a dye plan's totals are
 * computed from its lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRAROVIO.Business;
using DRAROVIO.Common;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using DRAROVIO.Tests.Business;
using Xunit;

namespace DRAROVIO.Tests.Database
{
    /// <summary>
    /// Each kind of document the way the program handles it: the business class over its dal
    /// class, through the SQL Server stand-in, onto the procedures of database/: a new document is
    /// numbered and saved with a detail line, found by its search, loaded by its key, approved and
    /// deleted. (The sales order is covered by tests/Business. The customer order is left out: its
    /// save keeps the "*自动生成*" order code and writes the order's f_id over its lines' f_id,
    /// so its lines cannot be found again; see BusinessProcedureTests for its procedures.)
    /// </summary>
    public class DocumentPathTests
    {
        /// <summary>
        /// A Case holds the per-kind delegates that the theory calls in a fixed order: Make, then
        /// Fill, Search and Approve. Detail names the detail table, which must hold exactly the one
        /// line that Fill adds.
        /// </summary>
        public class Case
        {
            public string Kind;
            public Func<bllBaseBusiness> Make;
            public Action<bllBaseBusiness> Fill;
            public Func<bllBaseBusiness, string, DataTable> Search;
            public Action<bllBaseBusiness, DataRow> Approve;
            public string Detail;
            public override string ToString() { return Kind; }
        }

        /// <summary>
        /// Both search bounds are today's date, so every search relies on a newly saved document
        /// being dated today.
        /// </summary>
        static readonly DateTime From = DateTime.Today, To = DateTime.Today;

        /// <summary>
        /// Appends a row to the named table of CurrentBusiness, so NewBusiness must have run first.
        /// nameValues alternates column name and value, and columns not named keep the defaults
        /// that NewRow gives. A column name the table lacks throws.
        /// </summary>
        static void Line(bllBaseBusiness bll, string table, params object[] nameValues)
        {
            DataTable t = bll.CurrentBusiness.Tables[table];
            DataRow row = t.NewRow();
            for (int i = 0; i < nameValues.Length; i += 2) row[(string)nameValues[i]] = nameValues[i + 1];
            t.Rows.Add(row);
        }

        /// <summary>
        /// MemberData rows are argument arrays, so each Case is wrapped as the theory's single
        /// argument.
        /// </summary>
        static object[] C(Case c) { return new object[] { c }; }

        /// <summary>
        /// Case.ToString returns Kind, so each theory row is told apart by its kind in test names.
        /// </summary>
        public static IEnumerable<object[]> Kinds()
        {
            // Sets the PO head's customer and adds one wool line of 10. The search narrows by
            // document number, today and that customer.
            yield return C(new Case { Kind = "PO", Make = () => new bllPO(), Detail = tb_PODetail.__TableName,
                Fill = b => { b.DataBindRow[tb_PO.CustomerCode] = "C900"; Line(b, tb_PODetail.__TableName, tb_PODetail.WoolSpec, "W1", tb_PODetail.WT, 10m); },
                Search = (b, k) => ((bllPO)b).Query(new QueryPO { DocNo = k, FromDocDate = From, EndDocDate = To, CustomerCode = "C900" }),
                Approve = (b, r) => ((bllPO)b).Approval(r) });
            // A transfer needs an out customer and an in customer, here C900 and C901, plus one
            // line of 4.
            yield return C(new Case { Kind = "Transfer", Make = () => new bllTransfer(), Detail = tb_Transfers.__TableName,
                Fill = b => { b.DataBindRow[tb_Transfer.CustomerCodeO] = "C900"; b.DataBindRow[tb_Transfer.CustomerCodeI] = "C901";
                              Line(b, tb_Transfers.__TableName, tb_Transfers.WoolSpec, "W1", tb_Transfers.WT, 4m); },
                Search = (b, k) => ((bllTransfer)b).Query(new QueryTransfer { DocNo = k, FromDocDate = From, EndDocDate = To }),
                Approve = (b, r) => ((bllTransfer)b).Approval(r) });
            // The ST head gets no fields, and the customer goes on the line. Its search takes no
            // DocNo, so it lists the day's ST documents, and Find picks the saved one by key.
            yield return C(new Case { Kind = "ST", Make = () => new bllST(), Detail = tb_STS.__TableName,
                Fill = b => Line(b, tb_STS.__TableName, tb_STS.CustomerCode, "C900", tb_STS.WoolSpec, "W1", tb_STS.RIQty, 5m, tb_STS.Qty, 6m),
                Search = (b, k) => ((bllST)b).Query(new QueryST { FromDocDate = From, EndDocDate = To }),
                Approve = (b, r) => ((bllST)b).Approval(r) });
            yield return C(new Case { Kind = "ReturnBack", Make = () => new bllReturnBack(), Detail = tb_ReturnBacks.__TableName,
                Fill = b => { b.DataBindRow[tb_ReturnBack.CustomerCode] = "C900"; Line(b, tb_ReturnBacks.__TableName, tb_ReturnBacks.WoolSpec, "W1", tb_ReturnBacks.WT, 1m); },
                Search = (b, k) => ((bllReturnBack)b).Query(new QueryReturnBack { DocNo = k, FromDocDate = From, EndDocDate = To, CustomerCode = "" }),
                Approve = (b, r) => ((bllReturnBack)b).Approval(r) });
            // DyeSI lines name a dye instead of a wool spec.
            yield return C(new Case { Kind = "DyeSI", Make = () => new bllDyeSI(), Detail = tb_DyeSIs.__TableName,
                Fill = b => Line(b, tb_DyeSIs.__TableName, tb_DyeSIs.DyeName, "D1", tb_DyeSIs.Qty, 3m),
                Search = (b, k) => ((bllDyeSI)b).Query(new QueryDyeSI { DocNo = k, FromDocDate = From, EndDocDate = To }),
                Approve = (b, r) => ((bllDyeSI)b).Approval(r) });
            // PlaneSI refers to plan PL-T on its head, and its line carries a VatRowID as well as
            // customer and weight.
            yield return C(new Case { Kind = "PlaneSI", Make = () => new bllPlaneSI(), Detail = tb_PlaneSIs.__TableName,
                Fill = b => { b.DataBindRow[tb_PlaneSI.RefPlaneID] = "PL-T"; Line(b, tb_PlaneSIs.__TableName, tb_PlaneSIs.CustomerCode, "C900", tb_PlaneSIs.VatRowID, "V-T", tb_PlaneSIs.WT, 8m); },
                Search = (b, k) => ((bllPlaneSI)b).Query(new QueryPlaneSI { DocNo = k, FromDocDate = From, EndDocDate = To, RefPlaneID = "" }),
                Approve = (b, r) => ((bllPlaneSI)b).Approval(r) });
            yield return C(new Case { Kind = "Inventory", Make = () => new bllInventory(), Detail = tb_InventoryDetail.__TableName,
                Fill = b => { b.DataBindRow[tb_Inventory.CustomerCode] = "C900"; Line(b, tb_InventoryDetail.__TableName, tb_InventoryDetail.WoolSpec, "W1", tb_InventoryDetail.WT, 2m); },
                Search = (b, k) => ((bllInventory)b).Query(new QueryInventory { DocNo = k, FromDocDate = From, EndDocDate = To, CustomerCode = "" }),
                Approve = (b, r) => ((bllInventory)b).Approval(r) });
            // The Finance line's Amount 6 is its WT 2 times its Price 3, so the line is
            // self-consistent.
            yield return C(new Case { Kind = "Finance", Make = () => new bllFinance(), Detail = tb_FinanceDetail.__TableName,
                Fill = b => { b.DataBindRow[tb_Finance.CustomerCode] = "C900"; Line(b, tb_FinanceDetail.__TableName, tb_FinanceDetail.WoolSpec, "W1", tb_FinanceDetail.WT, 2m, tb_FinanceDetail.Price, 3m, tb_FinanceDetail.Amount, 6m); },
                Search = (b, k) => ((bllFinance)b).Query(new QueryFinance { DocNo = k, FromDocDate = From, EndDocDate = To, CustomerCode = "C900" }),
                Approve = (b, r) => ((bllFinance)b).Approval(r) });
            // The customer colour is searched by its ColorID T-COLOR, not by the saved key. The
            // saved key must still match the row's key field for Find to succeed.
            yield return C(new Case { Kind = "CustomerColor", Make = () => new bllCustomerColor(), Detail = tb_CustomerColorDetail.__TableName,
                Fill = b => { b.DataBindRow[tb_CustomerColor.ColorID] = "T-COLOR"; b.DataBindRow[tb_CustomerColor.ColorName] = "Red";
                              Line(b, tb_CustomerColorDetail.__TableName, tb_CustomerColorDetail.Queue, 1m, tb_CustomerColorDetail.DyeName, "D1", tb_CustomerColorDetail.WT, 2m); },
                Search = (b, k) => ((bllCustomerColor)b).Query(new QueryCustomerColor { ColorID = "T-COLOR", CustomerCode = "" }),
                Approve = (b, r) => ((bllCustomerColor)b).Approval(r) });
            // Each plan line gets its own RowID from Globals.NewRowID, a vat and sort order, and a
            // Status of 1, along with customer and weight.
            yield return C(new Case { Kind = "DyePlaneNew", Make = () => new bllDyePlaneNew(), Detail = tb_DyePlaneNewDetail.__TableName,
                Fill = b => { b.DataBindRow[tb_DyePlaneNew.WorkType] = "白班";
                              Line(b, tb_DyePlaneNewDetail.__TableName, tb_DyePlaneNewDetail.RowID, Globals.NewRowID(), tb_DyePlaneNewDetail.VatID, "1#",
                                   tb_DyePlaneNewDetail.VatSort, 1, tb_DyePlaneNewDetail.CustomerCode, "C900", tb_DyePlaneNewDetail.WT, 20m, tb_DyePlaneNewDetail.Status, 1); },
                Search = (b, k) => ((bllDyePlaneNew)b).Query(new QueryDyePlaneNew { PlaneID = k, FromDocDate = From, EndDocDate = To }),
                Approve = (b, r) => ((bllDyePlaneNew)b).Approval(r) });
        }

        /// <summary>
        /// Compares each row's key field, converted by ConvertEx.ToString, with an ordinal string
        /// equality. It returns the first match, or null when no row matches.
        /// </summary>
        static DataRow Find(DataTable t, string keyField, string key)
        {
            return t.Rows.Cast<DataRow>().FirstOrDefault(r => ConvertEx.ToString(r[keyField]) == key);
        }

        /// <summary>
        /// One round trip per Case, and each step reads back what the step before it wrote. A
        /// document that fails an assertion before Delete stays in the database.
        /// </summary>
        [Theory]
        [MemberData(nameof(Kinds))]
        public void DocumentIsSavedFoundLoadedApprovedAndDeleted(Case c)
        {
            Session.Start();
            bllBaseBusiness bll = c.Make();
            // Every test here calls GetDataByKey with "-" before NewBusiness. Fill and Line then
            // write into DataBindRow and CurrentBusiness.
            bll.GetDataByKey("-", true);
            bll.NewBusiness();
            c.Fill(bll);
            // The key comes back as result.DocNo, so the test never predicts the number that the
            // document numbering assigns.
            SaveResult result = bll.Update(bll.CreateSaveData(bll.CurrentBusiness));
            Assert.True(result.Success);
            string key = result.DocNo;
            Assert.False(string.IsNullOrEmpty(key));

            // The document is found through its own search and is not yet approved.
            DataRow found = Find(c.Search(bll, key), bll.KeyFieldName, key);
            Assert.NotNull(found);
            Assert.False(bll.IsApproved(found));

            // Loading by key must return the head row and exactly the one detail line that Fill
            // added.
            DataSet doc = bll.GetDataByKey(key, false);
            Assert.NotNull(Find(doc.Tables[bll.SummaryTableName], bll.KeyFieldName, key));
            Assert.Single(doc.Tables[c.Detail].Rows);

            // Approval takes the row from the search. The test then searches again, because the
            // row found earlier still shows the state before approval.
            c.Approve(bll, found);
            Assert.True(bll.IsApproved(Find(c.Search(bll, key), bll.KeyFieldName, key)));

            // After a successful Delete, the same search no longer returns the key.
            Assert.True(bll.Delete(key));
            Assert.Null(Find(c.Search(bll, key), bll.KeyFieldName, key));
        }
        /// <summary>
        /// Customer C950 and spec W-RPT are not used by the theory, so the stock starts at 0 and
        /// follows only this PO.
        /// </summary>
        [Fact]
        public void ApprovedStockInReachesTheCustomersStockAndTheReport()
        {
            Session.Start();
            var po = new bllPO();
            po.GetDataByKey("-", true);
            po.NewBusiness();
            po.DataBindRow[tb_PO.CustomerCode] = "C950";
            Line(po, tb_PODetail.__TableName, tb_PODetail.WoolSpec, "W-RPT", tb_PODetail.WT, 40m);
            // The save result is not checked here, and only its DocNo is kept for approval and
            // deletion.
            string docNo = po.Update(po.CreateSaveData(po.CurrentBusiness)).DocNo;
            var spec = new bllWoolSpec();
            try
            {
                // Saving alone does not move stock: the quantity stays 0 until approval.
                Assert.Equal(0m, spec.GetWoolSpecQty("", "C950", "W-RPT", ""));
                po.Approval(Find(po.Query(new QueryPO { DocNo = docNo, FromDocDate = From, EndDocDate = To, CustomerCode = "" }), tb_PO.DocNo, docNo));
                Assert.Equal(40m, spec.GetWoolSpecQty("", "C950", "W-RPT", ""));

                // The report is narrowed to today, this customer and this spec, so exactly one
                // line is expected: this PO's 40.
                DataTable report = po.Report_PODetail(new QueryReportPO { StartDate = From, EndDate = To, CutomerCode = "C950", WoolSpec = "W-RPT" });
                DataRow line = Assert.Single(report.Rows.Cast<DataRow>());
                Assert.Equal(docNo, line["DocNo"]);
                Assert.Equal(40m, ConvertEx.ToDecimal(line["WT"]));
            }
            finally { po.Delete(docNo); }
            // This runs after the finally block. Deleting the approved PO must take the 40 back
            // out of the customer's stock.
            Assert.Equal(0m, spec.GetWoolSpecQty("", "C950", "W-RPT", ""));
        }

        /// <summary>
        /// Two lines of 15 on vats 1# and 2# must add up to a head total of 30, with none yet
        /// counted as OkWT.
        /// </summary>
        [Fact]
        public void PlanTotalsAreSyncedFromItsLines()
        {
            Session.Start();
            var plan = new bllDyePlaneNew();
            plan.GetDataByKey("-", true);
            plan.NewBusiness();
            plan.DataBindRow[tb_DyePlaneNew.WorkType] = "夜班";
            foreach (var vat in new[] { "1#", "2#" })
                Line(plan, tb_DyePlaneNewDetail.__TableName, tb_DyePlaneNewDetail.RowID, Globals.NewRowID(), tb_DyePlaneNewDetail.VatID, vat,
                     tb_DyePlaneNewDetail.VatSort, 1, tb_DyePlaneNewDetail.CustomerCode, "C950", tb_DyePlaneNewDetail.WT, 15m, tb_DyePlaneNewDetail.Status, 1);
            string planeID = plan.Update(plan.CreateSaveData(plan.CurrentBusiness)).DocNo;
            try
            {
                // The totals are written only by SyncPlance_summary, so it runs before the head is
                // read back through Query.
                plan.SyncPlance_summary(planeID);
                DataRow head = Find(plan.Query(new QueryDyePlaneNew { PlaneID = planeID, FromDocDate = From, EndDocDate = To }), tb_DyePlaneNew.PlaneID, planeID);
                Assert.Equal(30m, ConvertEx.ToDecimal(head[tb_DyePlaneNew.TotalWT]));
                Assert.Equal(0m, ConvertEx.ToDecimal(head[tb_DyePlaneNew.OkWT]));
                // Summary joins vat:WT pairs with ";", and each weight has four decimals:
                // 1#:15.0000;2#:15.0000.
                Assert.Equal("1#:15.0000;2#:15.0000", head[tb_DyePlaneNew.Summary]);
            }
            finally { plan.Delete(planeID); }
        }
    }
}
