/*
 * Drives the business-centre query and report forms through the running program's UI. Each test
 * saves documents through a bll under the test customer and the run's wool spec, then clicks the
 * module button after login to open the form. It sets the filters, clicks the query button, checks
 * the rows the grid shows, and deletes what it saved in a finally block. Save has to follow
 * Session.Start and come before Check, because Check opens the form on data already stored. The
 * pack test also drives the label preview through a timer.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.BusinessCenter;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;
using DRAROVIO.DataAccess;
using DRAROVIO.Interfaces;
using DRAROVIO.Library;
using DRAROVIO.Library.CommonClass;
using DRAROVIO.Library.Entry;
using DRAROVIO.Models;
using DRAROVIO.ReportFastReport;
using DRAROVIO.Tests.Business;
using Xunit;
using static DRAROVIO.Tests.FormDriver;

namespace DRAROVIO.Tests.BusinessCenterQueries
{
    /// <summary>
    /// The empty class only carries the collection name that [Collection] refers to; turning
    /// parallelization off keeps these form tests from running alongside other tests.
    /// </summary>
    [CollectionDefinition("BusinessCenterQueries", DisableParallelization = true)]
    public class BusinessCenterQueriesCollection { }

    /// <summary>
    /// The BusinessCenter module's query and report forms, each opened with its button on the
    /// module's page after the program's login, on documents saved through their bll: a filter
    /// that matches shows the saved rows, one that matches nothing an empty grid. Each run works
    /// on a wool spec of its own.
    /// Run apart from the other tests: forms and the label preview's modal window.
    /// </summary>
    [Collection("BusinessCenterQueries")]
    public class BusinessCenterQueryTests
    {
        /// <summary>
        /// Customer owns every saved document and OtherCustomer receives the transfer. NoCustomer
        /// has nothing saved, so filtering by it must give an empty grid.
        /// </summary>
        const string Customer = "C970", OtherCustomer = "C971", NoCustomer = "C979";
        /// <summary>
        /// Set once, when the class is first used, so every test of one run shares the spec; at
        /// 14:03:05.123 it reads Q140305123.
        /// </summary>
        static readonly string Spec = "Q" + DateTime.Now.ToString("HHmmssfff");

        /// <summary>Clicks the form's query button; the rows its grid then shows.</summary>
        static DataTable Query(Form form, string grid = "gcSummary")
        {
            // The grid is read as soon as PerformClick returns, so the query must have filled it
            // by then.
            Field<SimpleButton>(form, "btnQuery").PerformClick();
            GridControl gc = Field<GridControl>(form, grid);
            DataTable rows = gc.DataSource as DataTable;
            Assert.NotNull(rows);
            // The view must show every row of the table, so no view filter may hide one.
            Assert.Equal(rows.Rows.Count, ((GridView)gc.MainView).RowCount);
            return rows;
        }

        /// <summary>
        /// Logs in as the program does (the main window is kept for the tests after) and opens the
        /// form with the button of the business-centre module's page; works it, then empties its
        /// filters (its 清空 button) and disposes it: leaving a customer editor validates its code
        /// against dt_Customer, where the test customers are not.
        /// </summary>
        static void Check<TForm>(string moduleButton, Action<TForm> work) where TForm : Form
        {
            // The main window holds one module container; its tab page tagged with a frmModuleMain
            // carries the module's buttons.
            frmMain main = Login();
            frmModuleContainer container = main.MdiChildren.OfType<frmModuleContainer>().Single();
            DevExpress.XtraTab.XtraTabPage page = container.xtraTabControl1.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Single(p => p.Tag is frmModuleMain);
            container.xtraTabControl1.SelectedTabPage = page;
            SimpleButton button = Field<SimpleButton>(page.Tag, moduleButton);
            // The button must be visible and enabled before it is clicked.
            Assert.True(button.Visible && button.Enabled);
            button.PerformClick();
            // The click must have opened exactly one MDI child of the form type; the using block
            // disposes it after the finally has emptied the filters.
            using (TForm form = main.MdiChildren.OfType<TForm>().Single())
            {
                try { work(form); }
                finally { Field<SimpleButton>(form, "btnEmpty").PerformClick(); }
            }
        }

        static string Save(bllBaseBusiness bll, Action<bllBaseBusiness> fill)
        {
            // The key "-" is loaded and then NewBusiness runs, giving the head row and tables that
            // fill sets. Update then saves what CreateSaveData takes from CurrentBusiness and
            // reports the document number.
            bll.GetDataByKey("-", true);
            bll.NewBusiness();
            fill(bll);
            SaveResult result = bll.Update(bll.CreateSaveData(bll.CurrentBusiness));
            Assert.True(result.Success);
            return result.DocNo;
        }

        static void Line(bllBaseBusiness bll, string table, params object[] nameValues)
        {
            DataTable t = bll.CurrentBusiness.Tables[table];
            DataRow row = t.NewRow();
            // nameValues alternates column names and values: (WoolSpec, Spec, WT, 40m) sets two
            // columns of one new row. An odd count fails on its last name.
            for (int i = 0; i < nameValues.Length; i += 2) row[(string)nameValues[i]] = nameValues[i + 1];
            t.Rows.Add(row);
        }

        static string SaveStockIn(bllPO po, bool approve, DateTime? docDate = null)
        {
            string docNo = Save(po, b =>
            {
                b.DataBindRow[tb_PO.CustomerCode] = Customer;
                // Without docDate the document keeps the date NewBusiness gave it.
                if (docDate != null) b.DataBindRow[tb_PO.DocDate] = docDate;
                Line(b, tb_PODetail.__TableName, tb_PODetail.WoolSpec, Spec, tb_PODetail.WT, 40m);
            });
            // The head is read back from the database so that the stored document is the one
            // approved.
            if (approve) po.Approval(po.GetDataByKey(docNo, false).Tables[tb_PO.__TableName].Rows[0]);
            return docNo;
        }

        static string SavePlan(bllDyePlaneNew plan)
        {
            // Saves one plan line for the test customer: vat 1#, 20 of the spec, a fresh RowID
            // from Globals.NewRowID and status 1.
            return Save(plan, b => Line(b, tb_DyePlaneNewDetail.__TableName, tb_DyePlaneNewDetail.RowID, Globals.NewRowID(), tb_DyePlaneNewDetail.VatID, "1#",
                tb_DyePlaneNewDetail.VatSort, 1, tb_DyePlaneNewDetail.CustomerCode, Customer, tb_DyePlaneNewDetail.WoolSpec, Spec,
                tb_DyePlaneNewDetail.WT, 20m, tb_DyePlaneNewDetail.Status, 1));
        }

        static DataRow Single(DataTable rows, string field, object value)
        {
            // Both sides are compared as ConvertEx strings, so a typed column value matches the
            // value given; finding no match, or more than one, fails the test.
            return Assert.Single(rows.Rows.Cast<DataRow>().Where(r => ConvertEx.ToString(r[field]) == ConvertEx.ToString(value)));
        }

        [Fact]
        public void FinanceReportShowsTheCustomersReceiptUnderItsSpecColumn()
        {
            Session.Start();
            // Two stock-ins of the spec at the day's start, before the receipt of the day.
            var po = new bllPO();
            // Each stock-in weighs 40, so the two give the 80 the report shows as received.
            string[] stockIns = { SaveStockIn(po, false, DateTime.Today), SaveStockIn(po, false, DateTime.Today) };
            var finance = new bllFinance();
            string docNo = Save(finance, b =>
            {
                b.DataBindRow[tb_Finance.CustomerCode] = Customer;
                b.DataBindRow[tb_Finance.Price] = 3m;
                // Two lines of the spec at the receipt's price and one at a price of its own.
                Line(b, tb_FinanceDetail.__TableName, tb_FinanceDetail.WoolSpec, Spec, tb_FinanceDetail.WT, 6m, tb_FinanceDetail.Price, 3m, tb_FinanceDetail.Amount, 18m);
                Line(b, tb_FinanceDetail.__TableName, tb_FinanceDetail.WoolSpec, Spec, tb_FinanceDetail.WT, 4m, tb_FinanceDetail.Price, 3m, tb_FinanceDetail.Amount, 12m);
                Line(b, tb_FinanceDetail.__TableName, tb_FinanceDetail.WoolSpec, Spec, tb_FinanceDetail.WT, 5m, tb_FinanceDetail.Price, 12.5m, tb_FinanceDetail.Amount, 62.5m);
            });
            try
            {
                Check<frmFinanceReport>("btnFinanceReport", form =>
                {
                    Set(form, "txtCustomerCode", Customer);
                    // Only this receipt's rows are taken, sorted by price: the two lines at 3 come
                    // back as one row and the 12.5 line as another.
                    DataRow[] rows = Query(form).Select("DocNo = '" + docNo + "'", "Price");
                    Assert.Equal(new[] { 3m, 12.5m }, rows.Select(r => ConvertEx.ToDecimal(r["Price"])));
                    // Amounts add up within a price: 18 + 12 = 30 at price 3, and 62.5 at price
                    // 12.5.
                    Assert.Equal(new[] { 30m, 62.5m }, rows.Select(r => ConvertEx.ToDecimal(r["Amount"])));
                    GridColumn shipped = Field<GridView>(form, "gvSummary").Columns.Cast<GridColumn>().Single(c => c.Caption == Spec + " 出库");
                    // The shipped column is captioned with the spec and holds each row's weight: 6
                    // + 4 = 10 at price 3 and 5 at price 12.5.
                    Assert.Equal(new[] { 10m, 5m }, rows.Select(r => ConvertEx.ToDecimal(r[shipped.FieldName])));
                    DataRow row = rows[0];
                    GridColumn received = Field<GridView>(form, "gvSummary").Columns.Cast<GridColumn>().Single(c => c.Caption == Spec + " 入库");
                    // The received weight counts both stock-ins: 2 × 40 = 80.
                    Assert.Equal(80m, ConvertEx.ToDecimal(row[received.FieldName]));

                    Set(form, "txtCustomerCode", NoCustomer);
                    Assert.Empty(Query(form).Rows);
                    // With no row found, the spec's shipped column is gone as well.
                    Assert.DoesNotContain(Field<GridView>(form, "gvSummary").Columns.Cast<GridColumn>(), c => c.Caption == Spec + " 出库");
                });
            }
            finally
            {
                finance.Delete(docNo);
                foreach (string stockIn in stockIns) po.Delete(stockIn);
            }
        }

        [Fact]
        public void CustomerNSOShowsThePlannedVatNotShipped()
        {
            Session.Start();
            var plan = new bllDyePlaneNew();
            string planeID = SavePlan(plan);
            try
            {
                Check<frmCustomerNSO>("btnCustomerDyeRI", form =>
                {
                    Set(form, "txtCustomerCode", Customer);
                    // The plan shows by its PlaneID with the line's full 20 not yet shipped, since
                    // nothing was delivered against it.
                    DataRow row = Single(Query(form), "PlaneID", planeID);
                    Assert.Equal(Spec, row["WoolSpec"]);
                    Assert.Equal(20m, ConvertEx.ToDecimal(row["NSUWT"]));

                    Set(form, "txtCustomerCode", NoCustomer);
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally { plan.Delete(planeID); }
        }

        [Fact]
        public void CustomerRIShowsTheApprovedStockInOfThePeriod()
        {
            Session.Start();
            var po = new bllPO();
            string docNo = SaveStockIn(po, true);
            try
            {
                Check<frmCustomerRI>("btnCustomerRI", form =>
                {
                    // The period filter opens on the current period, and the stock-in saved today
                    // must fall within it.
                    Assert.Equal(CommonData.Current_Period, Field<TextEdit>(form, "txtPeriod").Text);
                    Set(form, "txtCustomerCode", Customer);
                    DataRow row = Single(Query(form), "WoolSpec", Spec);
                    // With nothing shipped, the end weight equals the 40 received.
                    Assert.Equal(40m, ConvertEx.ToDecimal(row["InWT"]));
                    Assert.Equal(40m, ConvertEx.ToDecimal(row["EndWT"]));

                    Set(form, "txtCustomerCode", NoCustomer);
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally { po.Delete(docNo); }
        }

        [Fact]
        public void CustomerRIListShowsTheStockInWithItsBalance()
        {
            Session.Start();
            var po = new bllPO();
            // The balance at today's stock-in counts yesterday's, which is before the From date.
            string earlier = SaveStockIn(po, true, DateTime.Today.AddDays(-1));
            string docNo = SaveStockIn(po, true);
            try
            {
                Check<frmGetCustomerRIList>("btnCustomerRIlist", form =>
                {
                    Set(form, "txtCustomerCode", Customer);
                    Set(form, "txtWoolSpec", Spec);
                    Field<DateEdit>(form, "txtFromDate").DateTime = DateTime.Today;
                    // Only today's stock-in is a row; its BalanceWT of 80 is yesterday's 40 plus
                    // today's 40.
                    DataRow row = Assert.Single(Query(form).Rows.Cast<DataRow>());
                    Assert.Equal(docNo, row["DocNo"]);
                    Assert.Equal(80m, ConvertEx.ToDecimal(row["BalanceWT"]));

                    // No document has this spec, so there are no rows.
                    Set(form, "txtWoolSpec", Spec + "X");
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally
            {
                po.Delete(docNo);
                po.Delete(earlier);
            }
        }

        [Fact]
        public void DyeStatisticsShowThePlannedColoursAndTheDyeTotals()
        {
            Session.Start();
            var plan = new bllDyePlaneNew();
            string planeID = SavePlan(plan);
            try
            {
                // The plan line's RowID is read back from the saved plan, because the colour
                // detail is keyed by it.
                string rowID = ConvertEx.ToString(plan.GetDataByKey(planeID, false).Tables[tb_DyePlaneNewDetail.__TableName].Rows[0][tb_DyePlaneNewDetail.RowID]);
                DataTable colors = plan.GetColorDetail(rowID);
                DataRow dye = colors.NewRow();
                dye[tb_DyePlaneNewDetailColor.PlaneID] = planeID;
                dye[tb_DyePlaneNewDetailColor.RowID] = rowID;
                dye[tb_DyePlaneNewDetailColor.DyeName] = "D" + Spec;
                dye[tb_DyePlaneNewDetailColor.TotalWT] = 1.5m;
                colors.Rows.Add(dye);
                // The 1.5 dye row is saved against the plan and its line before the form opens.
                Assert.True(plan.UpdateDetailColor(colors));

                Check<frmGetDyePlaneNewColor>("btnDyeCount", form =>
                {
                    DataRow row = Single(Query(form), "WoolSpec", Spec);
                    Assert.Equal(Customer, row["CustomerCode"]);
                    Assert.Equal(20m, ConvertEx.ToDecimal(row["WT"]));
                    // Query clicks the query button again and then reads the second grid, gcDye,
                    // which holds the dye totals by name.
                    Assert.Equal(1.5m, ConvertEx.ToDecimal(Single(Query(form, "gcDye"), "DyeName", "D" + Spec)["TotalWT"]));

                    // A January 2000 range leaves the plan saved today out of both grids.
                    Field<DateEdit>(form, "txtFromDate").DateTime = new DateTime(2000, 1, 1);
                    Field<DateEdit>(form, "txtEndDate").DateTime = new DateTime(2000, 1, 31);
                    Assert.Empty(Query(form).Rows);
                    Assert.Empty(Query(form, "gcDye").Rows);
                });
            }
            finally { plan.Delete(planeID); }
        }

        [Fact]
        public void PODetailReportShowsTheStockInLine()
        {
            Session.Start();
            var po = new bllPO();
            // The stock-in is left unapproved, and the detail report must still list it.
            string docNo = SaveStockIn(po, false);
            try
            {
                Check<frmReportPODetail>("btnReportPODetail", form =>
                {
                    Set(form, "txtCustomerCode", Customer);
                    Set(form, "txtWoolSpec", Spec);
                    DataRow row = Assert.Single(Query(form).Rows.Cast<DataRow>());
                    Assert.Equal(docNo, row["DocNo"]);
                    Assert.Equal(40m, ConvertEx.ToDecimal(row["WT"]));

                    Set(form, "txtCustomerCode", NoCustomer);
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally { po.Delete(docNo); }
        }

        [Fact]
        public void SODetailReportShowsTheDeliveryLine()
        {
            Session.Start();
            var so = new bllSO();
            // One delivery line of 5 of the spec for the test customer.
            string docNo = Save(so, b => { b.DataBindRow[tb_SO.CustomerCode] = Customer; Line(b, tb_SODetail.__TableName, tb_SODetail.WoolSpec, Spec, tb_SODetail.WT, 5m); });
            try
            {
                Check<frmReportSODetai>("btnReportSODetail", form =>
                {
                    Set(form, "txtCustomerCode", Customer);
                    Set(form, "txtWoolSpec", Spec);
                    DataRow row = Assert.Single(Query(form).Rows.Cast<DataRow>());
                    Assert.Equal(docNo, row["DocNo"]);
                    Assert.Equal(5m, ConvertEx.ToDecimal(row["WT"]));

                    Set(form, "txtWoolSpec", Spec + "X");
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally { so.Delete(docNo); }
        }

        [Fact]
        public void TransferDetailReportShowsTheTransferFromOneCustomerToTheOther()
        {
            Session.Start();
            var transfer = new bllTransfer();
            string docNo = Save(transfer, b =>
            {
                b.DataBindRow[tb_Transfer.CustomerCodeO] = Customer;
                b.DataBindRow[tb_Transfer.CustomerCodeI] = OtherCustomer;
                Line(b, tb_Transfers.__TableName, tb_Transfers.WoolSpec, Spec, tb_Transfers.WT, 4m);
            });
            try
            {
                Check<frmReportTransferDetail>("btnReportTransferDetail", form =>
                {
                    Set(form, "txtCustomerF", Customer);
                    Set(form, "txtCustomerT", OtherCustomer);
                    Set(form, "txtWoolSpec", Spec);
                    DataRow row = Assert.Single(Query(form).Rows.Cast<DataRow>());
                    Assert.Equal(docNo, row["DocNo"]);
                    Assert.Equal(4m, ConvertEx.ToDecimal(row["WT"]));

                    // Once the source customer is changed to the receiving one, the transfer no
                    // longer matches.
                    Set(form, "txtCustomerF", OtherCustomer);
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally { transfer.Delete(docNo); }
        }

        [Fact]
        public void PackLabelPrintedFromTheListCountsAndLeavesTheUnprintedList()
        {
            Session.Start();
            IDatabase db = DatabaseProvider.GetDatabase(Session.DataSet);
            // The pack row is written with plain SQL through the session's database and keyed by
            // the spec, so the run's row can be found and deleted again.
            CommandHelper insert = db.CreateCommand("INSERT INTO tb_pack (f_id, f_order_date, f_customer_id, f_color_code, f_pack_wt) VALUES (@Id, @Date, @Customer, @Color, @WT)");
            insert.AddParam("@Id", DbType.String, Spec, ParameterDirection.Input);
            insert.AddParam("@Date", DbType.DateTime, DateTime.Now, ParameterDirection.Input);
            insert.AddParam("@Customer", DbType.String, Customer, ParameterDirection.Input);
            insert.AddParam("@Color", DbType.String, "R1", ParameterDirection.Input);
            insert.AddParam("@WT", DbType.Decimal, 12.5m, ParameterDirection.Input);
            db.ExecuteCommand(insert.Command);
            try
            {
                Check<frmReportPack>("btnPack", form =>
                {
                    // Only unprinted labels are shown, and the new row must be among them with
                    // FlagCheck N.
                    Field<CheckEdit>(form, "chkNoPrint").Checked = true;
                    DataRow row = Single(Query(form), "f_id", Spec);
                    Assert.Equal("N", row["FlagCheck"]);
                    Assert.Equal(12.5m, ConvertEx.ToDecimal(row["f_pack_wt"]));

                    // Ticked and printed from the label preview (the stand-in's window, its 打印 button).
                    // Under the test runner Application.StartupPath is the runner's folder; the
                    // layouts stand beside the test assembly as they stand beside the program.
                    typeof(bllRptPack).GetField("reprtFile", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(bllRptPack.Current, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "pack.frx"));
                    // This ticks the row in the grid's own table, since it came from the
                    // DataSource that Query returned, so the print takes it.
                    row["FlagCheck"] = "Y";
                    bool printed = false;
                    // btnPrint's click stays inside the preview's modal window until that window
                    // closes. A WinForms timer does the printing from there, because its Tick runs
                    // on the UI thread while the modal loop pumps messages.
                    var printer = new Timer { Interval = 50 };
                    printer.Tick += (s, e) =>
                    {
                        Form preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PreviewWindow" && f.Visible
                            && f.Controls.OfType<TextBox>().Any(t => t.Text.Contains(Spec)));
                        if (preview == null) return;
                        // The timer is stopped first so that a later tick cannot click again while
                        // the print runs.
                        printer.Stop();
                        // The first item of the preview's only tool strip is its print button;
                        // closing the preview afterwards lets btnPrint's click return.
                        preview.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();
                        printed = true;
                        preview.Close();
                    };
                    printer.Start();
                    try { Field<SimpleButton>(form, "btnPrint").PerformClick(); }
                    finally { printer.Dispose(); }
                    // This fails if the click returned without a preview that showed the spec
                    // having appeared.
                    Assert.True(printed);

                    DataTable unprinted = (DataTable)Field<GridControl>(form, "gcSummary").DataSource;
                    // After printing, the unprinted list no longer holds the row.
                    Assert.DoesNotContain(unprinted.Rows.Cast<DataRow>(), r => ConvertEx.ToString(r["f_id"]) == Spec);
                    Field<CheckEdit>(form, "chkNoPrint").Checked = false;
                    // With all labels shown again, the row counts as printed once.
                    Assert.Equal(1, ConvertEx.ToInt(Single(Query(form), "f_id", Spec)["f_print_qty"]));

                    Field<DateEdit>(form, "txtFromDate").DateTime = new DateTime(2000, 1, 1);
                    Field<DateEdit>(form, "txtEndDate").DateTime = new DateTime(2000, 1, 31);
                    Assert.Empty(Query(form).Rows);
                });
            }
            finally
            {
                CommandHelper delete = db.CreateCommand("DELETE FROM tb_pack WHERE f_id = @Id");
                delete.AddParam("@Id", DbType.String, Spec, ParameterDirection.Input);
                // Removes the pack row even when the test has failed.
                db.ExecuteCommand(delete.Command);
            }
        }
    }
}
